/*
 * Regulator models whose numeric values, 24 and 25, match the model numbers in their names.
 */
namespace DVR_Portal_2_0
{
    public enum RegulatorType
    {
        DVR2400 = 24,
        DVR2500 = 25
    }
}
