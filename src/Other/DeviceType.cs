/*
 * Supported device models, numbered 0 to 3 in declaration order.
 */
namespace DVR_Portal_2_0.Other
{
    public enum DeviceType
    {
        DVR2400_2500 = 0,
        DVR2000ECPlus = 1,
        DVR2000EPlus = 2,
        DVR2000EPlusRev = 3
    }
}
