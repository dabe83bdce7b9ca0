using System;
using System.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Protocols
{
    /// <summary>
    /// Modbus RTU master talking to the DVR over the comm device: reads holding registers (function 0x03) and
    /// writes multiple registers (function 0x10). Each register is two bytes, high byte first; each frame ends
    /// with the Modbus CRC-16, low byte first.
    /// </summary>
    public class ModbusRTU : Protocol
    {
        #region Constants

        public const byte SLAVE_ADDRESS = 1;
        public const byte READ_HOLDING_REGISTERS = 0x03;
        public const byte WRITE_MULTIPLE_REGISTERS = 0x10;
        public const byte EXCEPTION = 0x80;                 // set in the function code of an exception answer
        public const byte ILLEGAL_DATA_ADDRESS = 0x02;

        private const int MIN_ANSWER_LENGTH = 5;            // an exception answer: address, function, code, CRC

        #endregion // Constants

        #region Private Members

        private string _deviceStatus = string.Empty;
        private byte _errorCode;
        private bool _errorMessageReceived;
        private int _numberOfCommandsSent;

        #endregion // Private Members

        #region Constructor

        public ModbusRTU(CommViewModel commDevice)
        {
            CommDevice = commDevice;
        }

        #endregion // Constructor

        #region Properties

        public override CommViewModel CommDevice { get; set; }

        public override bool IsConnected => CommDevice.IsConnected;

        public override string CommErrorMessage => CommDevice.ErrorMessage;

        public override string DeviceStatus => _deviceStatus;

        public override byte ErrorCode => _errorCode;

        public override bool ErrorMessageReceived => _errorMessageReceived;

        public override int NumberOfCommandsSent => _numberOfCommandsSent;

        #endregion // Properties

        #region Methods

        public override bool Connect()
        {
            bool connected = CommDevice.Connect();
            UpdateDeviceStatus(connected ? "Connected" : CommErrorMessage);
            return connected;
        }

        public override bool Disconnect()
        {
            bool disconnected = CommDevice.Disconnect();
            UpdateDeviceStatus(disconnected ? "Disconnected" : CommErrorMessage);
            return disconnected;
        }

        /// <summary>
        /// Reads the registers: byte[NumberOfRegistersToRead, 2], high byte at [i, 0]. An empty image when the DVR
        /// answers with an exception or a damaged frame; a TimeoutException when it does not answer.
        /// </summary>
        public override byte[,] Read(ushort RegisterStartAddress, ushort NumberOfRegistersToRead)
        {
            byte[] request = { SLAVE_ADDRESS, READ_HOLDING_REGISTERS, (byte)(RegisterStartAddress >> 8), (byte)RegisterStartAddress,
                               (byte)(NumberOfRegistersToRead >> 8), (byte)NumberOfRegistersToRead, 0, 0 };
            byte[] answer = SendRequest(request, 5 + 2 * NumberOfRegistersToRead);

            if (answer == null)
            {
                return new byte[0, 2];
            }

            byte[,] registers = new byte[NumberOfRegistersToRead, 2];

            for (int i = 0; i < NumberOfRegistersToRead; i++)
            {
                registers[i, 0] = answer[3 + 2 * i];
                registers[i, 1] = answer[4 + 2 * i];
            }

            return registers;
        }

        /// <summary>
        /// Writes the registers; true when the DVR has taken them, a TimeoutException when it does not answer.
        /// </summary>
        public override bool Write(ushort RegisterStartAddress, byte[,] DataToWrite)
        {
            int numberOfRegisters = DataToWrite.GetLength(0);
            byte[] request = new byte[9 + 2 * numberOfRegisters];

            request[0] = SLAVE_ADDRESS;
            request[1] = WRITE_MULTIPLE_REGISTERS;
            request[2] = (byte)(RegisterStartAddress >> 8);
            request[3] = (byte)RegisterStartAddress;
            request[4] = (byte)(numberOfRegisters >> 8);
            request[5] = (byte)numberOfRegisters;
            request[6] = (byte)(2 * numberOfRegisters);

            for (int i = 0; i < numberOfRegisters; i++)
            {
                request[7 + 2 * i] = DataToWrite[i, 0];
                request[8 + 2 * i] = DataToWrite[i, 1];
            }

            return SendRequest(request, 8) != null;
        }

        public override void Dispose()
        {
            Disconnect();
        }

        public override void UpdateDeviceStatus(String Status)
        {
            _deviceStatus = Status;
        }

        /// <summary>
        /// Sends the request and returns the DVR's answer of the length expected, or null when the DVR answered
        /// with an exception (reported through ErrorCode, ErrorMessageReceived and DeviceStatus) or a damaged frame.
        /// </summary>
        private byte[] SendRequest(byte[] request, int answerLength)
        {
            SetCRC(request);
            _errorCode = 0;
            _errorMessageReceived = false;

            // what is still waiting is a late answer to an earlier request
            if (CommDevice.BytesToRead > 0)
            {
                CommDevice.Read(CommDevice.BytesToRead);
            }

            if (!CommDevice.Write(request))
            {
                UpdateDeviceStatus(CommErrorMessage);
                return null;
            }

            _numberOfCommandsSent++;

            byte[] answer;

            try
            {
                answer = CommDevice.Read(MIN_ANSWER_LENGTH);

                if (answer[1] == request[1])
                {
                    answer = answer.Concat(CommDevice.Read(answerLength - MIN_ANSWER_LENGTH)).ToArray();
                }
            }
            catch (TimeoutException)
            {
                UpdateDeviceStatus("The DVR did not answer.");
                throw;
            }

            if (!CheckCRC(answer))
            {
                UpdateDeviceStatus("The answer of the DVR was damaged (CRC error).");
                return null;
            }

            if (answer[1] == (request[1] | EXCEPTION))
            {
                _errorCode = answer[2];
                _errorMessageReceived = true;
                UpdateDeviceStatus(String.Format("The DVR answered with exception code {0}.", _errorCode));
                return null;
            }

            UpdateDeviceStatus("OK");
            return answer;
        }

        /// <summary>
        /// The Modbus CRC-16 (polynomial 0xA001 reflected, start 0xFFFF) of the first bytes of the frame.
        /// </summary>
        private static ushort CRC16(byte[] frame, int length)
        {
            ushort crc = 0xFFFF;

            for (int i = 0; i < length; i++)
            {
                crc ^= frame[i];

                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }

            return crc;
        }

        /// <summary>
        /// Puts the CRC of the frame in its last two bytes, low byte first.
        /// </summary>
        public static void SetCRC(byte[] frame)
        {
            ushort crc = CRC16(frame, frame.Length - 2);

            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        public static bool CheckCRC(byte[] frame)
        {
            ushort crc = CRC16(frame, frame.Length - 2);

            return frame[frame.Length - 2] == (byte)crc && frame[frame.Length - 1] == (byte)(crc >> 8);
        }

        #endregion // Methods
    }
}
