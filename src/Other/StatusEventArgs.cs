using System;

namespace DVR_Portal_2_0.Other
{
    /// <summary>
    /// Carries back to the raiser of an event whether its handler succeeded.
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; set; }
    }
}
