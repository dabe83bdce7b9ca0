using System;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// View model of the comm port the DVR is on. Its port, baud rate, data bits and stop bits come from the
    /// settings store and go back there when changed; the port is empty (or "COMxyz") while none is chosen.
    /// </summary>
    public class CommViewModel : ViewModelBase
    {
        #region Private Members

        private readonly Comm _comm;

        #endregion // Private Members

        #region Constructor

        public CommViewModel(Comm comm)
        {
            _comm = comm;
            _comm.Port = Storage.SettingSelectedPort;
            _comm.BaudRate = int.Parse(Storage.SettingSelectedBaudRate);
            _comm.DataBits = ushort.Parse(Storage.SettingSelectedDataBits);
            _comm.StopBits = ToStopBits(Storage.SettingSelectedStopBits);
            _comm.ReadTimeout = Storage.CommReadTimeout;
            _comm.WriteTimeout = Storage.CommWriteTimeout;
        }

        #endregion // Constructor

        #region Properties

        public string[] PortsAvailable => _comm.PortsAvailable;

        public int[] BaudRatesAvailable => _comm.BaudRatesAvailable;

        public ushort[] DataBitsAvailable => _comm.DataBitsAvailable;

        public string[] StopBitsAvailable => _comm.StopBitsAvailable;

        public string CommPort
        {
            get { return _comm.Port; }
            set
            {
                _comm.Port = value;
                Storage.SettingSelectedPort = value;
                OnPropertyChanged("CommPort");
            }
        }

        public int BaudRate
        {
            get { return _comm.BaudRate; }
            set
            {
                _comm.BaudRate = value;
                Storage.SettingSelectedBaudRate = value.ToString();
                OnPropertyChanged("BaudRate");
            }
        }

        public ushort DataBits
        {
            get { return _comm.DataBits; }
            set
            {
                _comm.DataBits = value;
                Storage.SettingSelectedDataBits = value.ToString();
                OnPropertyChanged("DataBits");
            }
        }

        /// <summary>
        /// One of StopBitsAvailable ("One", "OnePointFive", "Two").
        /// </summary>
        public string StopBits
        {
            get { return _comm.StopBits.ToString(); }
            set
            {
                _comm.StopBits = ToStopBits(value);
                Storage.SettingSelectedStopBits = value;
                OnPropertyChanged("StopBits");
            }
        }

        public bool IsConnected => _comm.IsConnected;

        public int BytesToRead => _comm.BytesToRead;

        public string ErrorMessage => _comm.ErrorMessage;

        #endregion // Properties

        #region Methods

        public bool Connect() => _comm.Connect();

        public bool Disconnect() => _comm.Disconnect();

        public byte[] Read(int numberOfBytesToRead) => _comm.Read(numberOfBytesToRead);

        public bool Write(byte[] dataToWrite) => _comm.Write(dataToWrite);

        private static System.IO.Ports.StopBits ToStopBits(string stopBits)
        {
            return (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), stopBits);
        }

        #endregion // Methods
    }
}
