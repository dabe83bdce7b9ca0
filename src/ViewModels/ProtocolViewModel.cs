using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// View model of the protocol the portal talks to the DVR with: connects to the DVR and reads and writes its
    /// registers as the register images (byte[count, 2], high byte at [i, 0]) that the DVR model's groups take.
    /// </summary>
    public class ProtocolViewModel : ViewModelBase
    {
        #region Private Members

        private readonly Protocol _protocol;

        #endregion // Private Members

        #region Constructor

        public ProtocolViewModel(Protocol protocol)
        {
            _protocol = protocol;
        }

        #endregion // Constructor

        #region Properties

        public CommViewModel CommDevice => _protocol.CommDevice;

        public bool IsConnected => _protocol.IsConnected;

        #endregion // Properties

        #region Methods

        public bool Connect()
        {
            bool connected = _protocol.Connect();
            OnPropertyChanged("IsConnected");
            return connected;
        }

        public bool Disconnect()
        {
            bool disconnected = _protocol.Disconnect();
            OnPropertyChanged("IsConnected");
            return disconnected;
        }

        /// <summary>
        /// Reads the registers; an empty image when the DVR answers with an exception, a TimeoutException when it
        /// does not answer.
        /// </summary>
        public byte[,] Read(ushort registerStartAddress, ushort numberOfRegistersToRead)
        {
            return _protocol.Read(registerStartAddress, numberOfRegistersToRead);
        }

        /// <summary>
        /// Writes the registers; true when the DVR has taken them.
        /// </summary>
        public bool Write(ushort registerStartAddress, byte[,] dataToWrite)
        {
            return _protocol.Write(registerStartAddress, dataToWrite);
        }

        #endregion // Methods
    }
}
