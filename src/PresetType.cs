/*
 * Preset selectors where ALL is 0, and presets one to four take values equal to their names.
 */
namespace DVR_Portal_2_0
{
    public enum PresetType
    {
        ALL = 0,
        ONE = 1,
        TWO = 2,
        THREE = 3,
        FOUR = 4
    }
}
