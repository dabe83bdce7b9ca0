/*
 * Static read-only properties returning two fixed version strings, always the same values.
 */
namespace DVR_Portal_2_0.Other
{
    public class Globals
    {
        public static string CURRENT_PRODUCT_SPEC
        {
            get { return "1.E"; }
        }

        public static string CURRENT_XML_DOCUMENT_VERSION
        {
            get { return "1.0"; }
        }
       
    }
}
