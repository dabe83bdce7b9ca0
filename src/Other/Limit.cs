/*
 * Mutable pair of doubles for a minimum and maximum; ordering isn't enforced.
 */
namespace DVR_Portal_2_0.Other
{
    public struct Limit
    {
        public double Min;
        public double Max;

        public Limit(double min, double max)
        {
            Min = min;
            Max = max;
        }
    }
}
