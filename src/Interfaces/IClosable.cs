/*
 * Contract for an object that can be asked to close through one Close method.
 */
namespace DVR_Portal_2_0.Interfaces
{
    public interface IClosable
    {
        void Close();
    }
}
