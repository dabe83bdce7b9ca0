using System;
using System.IO.Ports;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.Protocols
{
    /// <summary>
    /// The serial port the DVR is connected to.
    /// </summary>
    public class SerialComm : Comm
    {
        #region Private Members

        private readonly SerialPort _serialPort = new SerialPort();
        private string _port = string.Empty;
        private byte[] _dataReadFromPort = new byte[0];
        private string _errorMessage = string.Empty;

        #endregion // Private Members

        #region Properties

        public override string[] PortsAvailable => SerialPort.GetPortNames();

        // The port name is taken when the port is opened: a closed port may be given any name, or none yet.
        public override string Port { get => _port; set => _port = value; }

        public override int[] BaudRatesAvailable => new[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        public override int BaudRate { get => _serialPort.BaudRate; set => _serialPort.BaudRate = value; }

        public override ushort[] DataBitsAvailable => new ushort[] { 5, 6, 7, 8 };

        public override ushort DataBits { get => (ushort)_serialPort.DataBits; set => _serialPort.DataBits = value; }

        public override string[] StopBitsAvailable => new[] { nameof(StopBits.One), nameof(StopBits.OnePointFive), nameof(StopBits.Two) };

        public override StopBits StopBits { get => _serialPort.StopBits; set => _serialPort.StopBits = value; }

        public override Parity Parity { get => _serialPort.Parity; set => _serialPort.Parity = value; }

        public override int ReadTimeout { get => _serialPort.ReadTimeout; set => _serialPort.ReadTimeout = value; }

        public override int WriteTimeout { get => _serialPort.WriteTimeout; set => _serialPort.WriteTimeout = value; }

        public override bool IsConnected => _serialPort.IsOpen;

        public override int BytesToRead => _serialPort.BytesToRead;

        public override byte[] DataReadFromPort => _dataReadFromPort;

        public override string ErrorMessage => _errorMessage;

        #endregion // Properties

        #region Methods

        public override bool Connect()
        {
            try
            {
                _serialPort.PortName = _port;
                _serialPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                return false;
            }
        }

        public override bool Disconnect()
        {
            try
            {
                _serialPort.Close();
                return true;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Waits for the number of bytes asked for; a TimeoutException when none comes within the read timeout.
        /// </summary>
        public override byte[] Read(int NumberOfBytesToRead)
        {
            byte[] data = new byte[NumberOfBytesToRead];

            for (int bytesRead = 0; bytesRead < NumberOfBytesToRead; )
            {
                bytesRead += _serialPort.Read(data, bytesRead, NumberOfBytesToRead - bytesRead);
            }

            _dataReadFromPort = data;
            return data;
        }

        public override bool Write(byte[] DataToWrite)
        {
            try
            {
                _serialPort.Write(DataToWrite, 0, DataToWrite.Length);
                return true;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                return false;
            }
        }

        public override void Dispose()
        {
            _serialPort.Dispose();
        }

        #endregion // Methods
    }
}
