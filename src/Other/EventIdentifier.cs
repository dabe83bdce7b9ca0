/*
 * Holds an event's category, type, code, code string and description. The constructor sets them,
 * and the private setters stop code outside the class from changing them.
 */
namespace DVR_Portal_2_0.Other
{
    public class EventIdentifier
    {
        public EventIdentifier(string category, string type, string code, string codestring, string description)
        {
            EventCode = code;
            EventCategory = category;
            EventType = type;
            EventCodeString = codestring;
            EventCodeDescription = description;
        }

        public string EventCategory { get; private set; }

        public string EventType { get; private set; }

        public string EventCode { get; private set; }

        public string EventCodeString { get; private set; }

        public string EventCodeDescription { get; private set; }
    }
}
