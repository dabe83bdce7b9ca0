using System;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Protocols;
using DVR_Portal_2_0.ViewModels;
using DvrSimulator;
using Xunit;

namespace DVR_Portal_2_0.Tests
{
    public class ProtocolTests
    {
        private readonly DVR2500 _dvr = new DVR2500();
        private readonly SimulatedDvr _simulatedDvr = new SimulatedDvr(new DVR2500 { CFG_AVR_SP = 480.5 });
        private readonly ModbusRTU _modbus;
        private readonly ProtocolViewModel _protocol;

        public ProtocolTests()
        {
            _modbus = new ModbusRTU(new CommViewModel(_simulatedDvr));
            _protocol = new ProtocolViewModel(_modbus);
            _protocol.Connect();
        }

        [Fact]
        public void GroupReadLandsInTheModel()
        {
            _dvr.Group0x63XX = _protocol.Read(_dvr.Group0x63XXStartAddress, _dvr.Group0x63XXNumberOfRegisters);

            Assert.Equal(480.5, _dvr.CFG_AVR_SP, 3);
        }

        [Fact]
        public void WriteReadsBack()
        {
            var data = new byte[,] { { 0x12, 0x34 }, { 0x56, 0x78 } };

            Assert.True(_protocol.Write(0x5405, data));
            Assert.Equal(data, _protocol.Read(0x5405, 2));
        }

        [Fact]
        public void ExceptionAnswerIsReportedAndNotTakenForData()
        {
            _dvr.CFG_AVR_SP = 100;
            _dvr.Group0x63XX = _protocol.Read(_dvr.Group0x63XXStartAddress, (ushort)(_dvr.Group0x63XXNumberOfRegisters + 1));

            Assert.Equal(100, _dvr.CFG_AVR_SP, 3);
            Assert.True(_modbus.ErrorMessageReceived);
            Assert.Equal(ModbusRTU.ILLEGAL_DATA_ADDRESS, _modbus.ErrorCode);
            Assert.Contains("exception code 2", _modbus.DeviceStatus);
            Assert.False(_protocol.Write(0x9000, new byte[1, 2]));
        }

        [Fact]
        public void SilentDvrGivesTimeout()
        {
            _simulatedDvr.SwitchedOn = false;

            Assert.Throws<TimeoutException>(() => _protocol.Read(_dvr.Group0x61XXStartAddress, _dvr.Group0x61XXNumberOfRegisters));
        }

        [Fact]
        public void FrameEndsWithModbusCrcLowByteFirst()
        {
            var frame = new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0, 0 };

            ModbusRTU.SetCRC(frame);

            Assert.Equal(new byte[] { 0xC5, 0xCD }, new[] { frame[6], frame[7] });
        }
    }
}
