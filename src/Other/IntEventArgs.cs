using System;

namespace DVR_Portal_2_0.Other
{
    public class IntEventArgs : EventArgs
    {
        public IntEventArgs(int value)
        {
            IntValue = value;
        }

        public int IntValue { get; private set; }
    }
}
