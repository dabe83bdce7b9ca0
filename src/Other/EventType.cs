/*
 * Event codes: null, read and histogram-time read run in sequence, and error stands apart at 255.
 */
namespace DVR_Portal_2_0.Other
{
    public enum EventType
    {
        EVENT_NULL = 0,
        EVENT_READ = 1,
        EVENT_READ_HISTOGRAM_TIME = 2,

        EVENT_ERROR = 255,
    }
}
