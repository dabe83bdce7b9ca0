// Stand-in for a DVR2400/DVR2500 on the serial line: no DVR is attached here. It is a Comm at whose far end a DVR
// answers the portal's Modbus RTU requests (read holding registers 0x03, write multiple registers 0x10, slave 1)
// from an in-memory register map. The map holds every register group of the DVR model (the groups and their sizes
// are taken from the model it is given, their first values too) and keeps what is written. A request for an
// address outside the map gets an exception answer (illegal data address); a damaged request, or one for another
// slave or function, gets no answer, and nothing is answered while the DVR is switched off: reading then gives the TimeoutException a serial port gives.
// It does not act on what is written (command registers such as the RTC or event-log controls stay as written).
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Protocols;

namespace DvrSimulator
{
    public class SimulatedDvr : Comm
    {
        private readonly Dictionary<ushort, ushort> _registers = new Dictionary<ushort, ushort>();
        private readonly Queue<byte> _answers = new Queue<byte>();
        private byte[] _dataReadFromPort = new byte[0];
        private string _errorMessage = string.Empty;
        private bool _isConnected;

        /// <summary>
        /// A DVR whose registers are the register groups of the model given, with the model's values.
        /// </summary>
        public SimulatedDvr(DVR dvr)
        {
            foreach (var group in typeof(DVR).GetProperties().Where(property => property.PropertyType == typeof(byte[,])))
            {
                ushort startAddress = (ushort)typeof(DVR).GetProperty(group.Name + "StartAddress").GetValue(dvr);
                byte[,] registers = (byte[,])group.GetValue(dvr);

                for (int i = 0; i < registers.GetLength(0); i++)
                {
                    _registers[(ushort)(startAddress + i)] = (ushort)((registers[i, 0] << 8) | registers[i, 1]);
                }
            }
        }

        public bool SwitchedOn { get; set; } = true;

        // The line settings are taken as given: the far end follows them.
        public override string Port { get; set; }
        public override string[] PortsAvailable => new[] { Port };
        public override int BaudRate { get; set; }
        public override int[] BaudRatesAvailable => new[] { BaudRate };
        public override ushort DataBits { get; set; }
        public override ushort[] DataBitsAvailable => new[] { DataBits };
        public override StopBits StopBits { get; set; }
        public override string[] StopBitsAvailable => new[] { StopBits.ToString() };
        public override Parity Parity { get; set; }
        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }

        public override bool IsConnected => _isConnected;
        public override int BytesToRead => _answers.Count;
        public override byte[] DataReadFromPort => _dataReadFromPort;
        public override string ErrorMessage => _errorMessage;

        public override bool Connect()
        {
            _isConnected = true;
            return true;
        }

        public override bool Disconnect()
        {
            _isConnected = false;
            return true;
        }

        public override byte[] Read(int NumberOfBytesToRead)
        {
            if (_answers.Count < NumberOfBytesToRead)
            {
                throw new TimeoutException("The operation has timed out.");
            }

            _dataReadFromPort = Enumerable.Range(0, NumberOfBytesToRead).Select(i => _answers.Dequeue()).ToArray();
            return _dataReadFromPort;
        }

        public override bool Write(byte[] DataToWrite)
        {
            if (!_isConnected)
            {
                _errorMessage = "The port is closed.";
                return false;
            }

            if (SwitchedOn && DataToWrite.Length >= 8 && DataToWrite[0] == ModbusRTU.SLAVE_ADDRESS && ModbusRTU.CheckCRC(DataToWrite) &&
                (DataToWrite[1] == ModbusRTU.READ_HOLDING_REGISTERS || DataToWrite[1] == ModbusRTU.WRITE_MULTIPLE_REGISTERS))
            {
                byte[] answer = Answer(DataToWrite);

                ModbusRTU.SetCRC(answer);
                foreach (byte b in answer)
                {
                    _answers.Enqueue(b);
                }
            }

            return true;
        }

        public override void Dispose()
        {
            Disconnect();
        }

        // The answer to a request, its last two bytes left for the CRC.
        private byte[] Answer(byte[] request)
        {
            byte function = request[1];
            ushort startAddress = (ushort)((request[2] << 8) | request[3]);
            int numberOfRegisters = (request[4] << 8) | request[5];

            if (!Enumerable.Range(startAddress, numberOfRegisters).All(address => _registers.ContainsKey((ushort)address)))
            {
                return new byte[] { request[0], (byte)(function | ModbusRTU.EXCEPTION), ModbusRTU.ILLEGAL_DATA_ADDRESS, 0, 0 };
            }

            if (function == ModbusRTU.READ_HOLDING_REGISTERS)
            {
                byte[] answer = new byte[5 + 2 * numberOfRegisters];

                answer[0] = request[0];
                answer[1] = function;
                answer[2] = (byte)(2 * numberOfRegisters);
                for (int i = 0; i < numberOfRegisters; i++)
                {
                    ushort value = _registers[(ushort)(startAddress + i)];
                    answer[3 + 2 * i] = (byte)(value >> 8);
                    answer[4 + 2 * i] = (byte)value;
                }

                return answer;
            }

            // write multiple registers: the answer repeats the address, function, start address and number of registers
            for (int i = 0; i < numberOfRegisters; i++)
            {
                _registers[(ushort)(startAddress + i)] = (ushort)((request[7 + 2 * i] << 8) | request[8 + 2 * i]);
            }

            return request.Take(6).Concat(new byte[2]).ToArray();
        }
    }
}
