using System;
using System.Globalization;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using Xunit;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.Tests
{
    public class DVRModelTests
    {
        // A register group as the protocol returns it: byte[registers, 2], high byte first.
        private static byte[,] Registers(int count, params (int index, int value)[] values)
        {
            var image = new byte[count, 2];
            foreach (var (index, value) in values)
            {
                image[index, 0] = (byte)(value >> 8);
                image[index, 1] = (byte)value;
            }
            return image;
        }

        [Fact]
        public void RegisterImageReadFromTheDvrGivesScaledBitFieldAndStringValues()
        {
            var dvr = new DVR2500();
            dvr.Group0x63XX = Registers(dvr.Group0x63XXNumberOfRegisters, (0, 0x8800), (3, 4805));
            dvr.Group0x51XX = Registers(dvr.Group0x51XXNumberOfRegisters, (32, 'L' << 8 | 'P'), (33, 'N' << 8 | 'A'), (34, 'T' << 8));

            Assert.Equal(480.5, dvr.CFG_AVR_SP, 3);
            Assert.Equal(SignalPolarity.ACTIVE_HIGH, dvr.POL_DROOP_OFF);   // bit 15
            Assert.Equal(SignalPolarity.ACTIVE_LOW, dvr.POL_EXC_OFF);      // bit 14
            Assert.Equal(SignalPolarity.ACTIVE_HIGH, dvr.POL_V_MATCH);     // bit 11, DVR2500 only
            Assert.Equal("PLANT", dvr.ID_PLANT);
        }

        [Fact]
        public void ValuesWrittenToTheModelGoOutInTheRegisterImage()
        {
            var dvr = new DVR2500();
            dvr.GAIN_AVR_KP = -12.75;
            dvr.POL_VAR_PF_OFF = SignalPolarity.ACTIVE_HIGH;
            dvr.ID_CUSTOMER_TAG1 = "TAG";
            dvr.PROT_LEVEL_CS_OE = 1.001;   // scaled, 1000.999...: the register holds 1001, not 1000
            dvr.CFG_PT_RATIO = 1.15;

            Assert.Equal(-12.75, new DVR2500 { Group0x62XX = dvr.Group0x62XX }.GAIN_AVR_KP, 3);
            Assert.Equal(1.001, new DVR2500 { Group0x54XX = dvr.Group0x54XX }.PROT_LEVEL_CS_OE, 3);
            var copy = new DVR2500 { Group0x63XX = dvr.Group0x63XX, Group0x51XX = dvr.Group0x51XX };
            Assert.Equal(SignalPolarity.ACTIVE_HIGH, copy.POL_VAR_PF_OFF);
            Assert.Equal(SignalPolarity.ACTIVE_LOW, copy.POL_DROOP_OFF);
            Assert.Equal("TAG", copy.ID_CUSTOMER_TAG1);
            Assert.Equal(1.15, copy.CFG_PT_RATIO, 3);
        }

        [Fact]
        public void EachOfTheFourPresetsKeepsItsOwnSettings()
        {
            var dvr = new DVR2500();
            foreach (ActivePreset preset in Enum.GetValues(typeof(ActivePreset)))
            {
                dvr.CFG_PS_ACTIVE = preset;
                dvr.CFG_AVR_SP = 100 + (int)preset;
                dvr.PROT_EN_NCA_OCKT1 = preset == ActivePreset.PRESET3 ? EnableStatus.ENABLED : EnableStatus.DISABLED;
            }
            foreach (ActivePreset preset in Enum.GetValues(typeof(ActivePreset)))
            {
                dvr.CFG_PS_ACTIVE = preset;
                Assert.Equal(preset, dvr.CFG_PS_ACTIVE);
                Assert.Equal(100 + (int)preset, dvr.CFG_AVR_SP, 3);
                Assert.Equal(preset == ActivePreset.PRESET3 ? EnableStatus.ENABLED : EnableStatus.DISABLED, dvr.PROT_EN_NCA_OCKT1);
            }
        }

        [Fact]
        public void AnEventRecordReadFromTheDvrBuildsADVREvent()
        {
            var dvr = new DVR2500();
            dvr.Group0x80XX = Registers(dvr.Group0x80XXNumberOfRegisters, (3, 107), (4, 7), (5, 19), (6, 3), (7, 28), (8, 14), (9, 5), (10, 9), (11, 4801), (13, 12345));

            var ev = new DVREvent();
            ev.Items["Event Code"].Value = dvr.EVENT_INDEX;
            ev.Items["Year"].Value = dvr.EVENT_YEAR;
            ev.Items["Month"].Value = dvr.EVENT_MONTH;
            ev.Items["Day"].Value = dvr.EVENT_DAY;
            ev.Items["Hour"].Value = dvr.EVENT_HOUR;
            ev.Items["Minute"].Value = dvr.EVENT_MINUTE;
            ev.Items["Second"].Value = dvr.EVENT_SECOND;

            Assert.Equal(0x8000, dvr.Group0x80XXStartAddress);
            Assert.Equal(107, dvr.EVENT_CODE);
            Assert.Equal(480.1, dvr.EVENT_DATA_00, 3);
            Assert.Equal("03/28/19 14:05:09", ev.DateTime());

            // the CSV shows the real power as a whole number, whatever the decimal separator of the culture
            ev.Items["Real Power"].Value = dvr.EVENT_DATA_02;
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("1234", ev.Items["Real Power"].GetStringRepresentation("Real Power"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
