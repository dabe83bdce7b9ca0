using System;

namespace DVR_Portal_2_0.Other
{
    public class DoubleEventArgs : EventArgs
    {
        public DoubleEventArgs(double value)
        {
            DoubleValue = value;
        }

        public double DoubleValue { get; private set; }
    }
}
