/*
 * Each property here exposes one 16-bit setting held as two cells of _Group0x54XX, using the
 * layout [CFG_PS_ACTIVE, OPREG member, 0 or 1]. Cell 0 is the high byte and cell 1 the low byte,
 * so every word is stored big-endian. Double properties scale the raw word by 0.1 or 0.001, and
 * most treat it as unsigned; PROT_LEVEL_CS_UE and PROT_LEVEL_CS_RP read it as signed. The int and
 * ushort properties pass the raw word through unscaled. No accessor validates its input.
 * CFG_PS_ACTIVE is read on every access, so its value at that moment picks which slice a get or
 * set touches.
 */
using System;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        /// <summary>
        /// Holds tenths as an unsigned word. With byte-valued cells, as the setters write them, it
        /// reads from 0.0 to 6553.5.
        /// </summary>
        public double PROT_LEVEL_CS_OV
        {
            // Rebuilds the word as (high << 8) + low, then scales it. For example, cells 0x09 and
            // 0x01 give 2305, which reads as about 230.5. The result is a double, so binary
            // rounding can show through: raw 3 reads as 0.30000000000000004. If CFG_PS_ACTIVE
            // changes between a set and this get, the get reads a different slice and will not
            // return the value just set.
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPL, 1]) * 0.1; }
            // Multiplies by 10, rounds with Math.Round's default midpoint-to-even rule (0.25 gives
            // 2.5, which rounds to 2), then keeps 16 bits. The expression value >> 8 & 0xFF shifts
            // before masking. Inputs of 6553.6 or more wrap: 65536 stores 0x00 0x00 and reads back
            // as 0.0. A negative input such as -1.0 becomes -10, is stored as 0xFF 0xF6, and reads
            // back as 6552.6.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Same unsigned tenths encoding as PROT_LEVEL_CS_OV. Only the OPREG index differs, so
        /// editing one OPREG member moves just this property's cells.
        /// </summary>
        public double PROT_LEVEL_CS_UV
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPL, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Holds thousandths, which gives a readable range of 0.000 to 65.535. Setting 1.234 stores
        /// 1234, which is 0x04D2, as cells 0x04 and 0xD2.
        /// </summary>
        public double PROT_LEVEL_CS_OE
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPL, 1]) * 0.001; }
            // Scales by 1000 before rounding, so any precision finer than 0.001 is lost: 0.0004
            // becomes 0.4, rounds to 0, and reads back as 0.0. Inputs of 65.536 or more wrap past
            // 16 bits.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPL, 0] = (byte)(((int)Math.Round(value * 1000)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPL, 1] = (byte)(((int)Math.Round(value * 1000)) & 0xFF); }
        }
        /// <summary>
        /// This word is signed: the getter casts it to short before scaling, so it reads from
        /// -3276.8 to 3276.7.
        /// </summary>
        public double PROT_LEVEL_CS_UE
        {
            // The short cast sign-extends the word. Cells 0xFF and 0xF6 give 65526, which becomes
            // -10 and reads as -1.0. Without the cast, the same cells would read as 6552.6.
            get { return ((short)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPL, 1])) * 0.1; }
            // Since -10 as an int is 0xFFFFFFF6 and >> is arithmetic on int, a negative input
            // yields high byte 0xFF and low byte 0xF6, so negatives round-trip through the getter.
            // Inputs above 3276.7 read back negative: 3276.8 stores 0x80 0x00, which reads as
            // -3276.8.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// Unsigned tenths, encoded the same way as PROT_LEVEL_CS_OV, so it reads from 0.0 to
        /// 6553.5.
        /// </summary>
        public double PROT_LEVEL_CS_VIMB
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPL, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Signed tenths like PROT_LEVEL_CS_UE, read through a short cast over a range of -3276.8
        /// to 3276.7.
        /// </summary>
        public double PROT_LEVEL_CS_RP
        {
            // The cast to short comes before the multiplication by 0.1. Moving it after the
            // scaling would lose the sign extension.
            get { return ((short)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPL, 1])) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// The hysteresis block repeats the six level properties on the registers ending in PH.
        /// This one holds unsigned tenths.
        /// </summary>
        public double PROT_HYST_CS_OV
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVPH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Unsigned tenths, from 0.0 to 6553.5.
        /// </summary>
        public double PROT_HYST_CS_UV
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVPH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Uses thousandths, the same scale as PROT_LEVEL_CS_OE, so values map one-to-one between
        /// the two. Its range is 0.000 to 65.535.
        /// </summary>
        public double PROT_HYST_CS_OE
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPH, 1]) * 0.001; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPH, 0] = (byte)(((int)Math.Round(value * 1000)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OEPH, 1] = (byte)(((int)Math.Round(value * 1000)) & 0xFF); }
        }
        /// <summary>
        /// Unlike PROT_LEVEL_CS_UE, this getter has no short cast. It reads from 0.0 to 6553.5, and
        /// setting -1.0 stores 0xFF 0xF6, which reads back as 6552.6.
        /// </summary>
        public double PROT_HYST_CS_UE
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UEPH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Unsigned tenths, from 0.0 to 6553.5.
        /// </summary>
        public double PROT_HYST_CS_VIMB
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBPH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Read unsigned, from 0.0 to 6553.5, even though PROT_LEVEL_CS_RP is read signed.
        /// </summary>
        public double PROT_HYST_CS_RP
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPPH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// The timer block repeats the six groups on the registers ending in TH. Each holds
        /// unsigned tenths readable from 0.0 to 6553.5, and the code fixes no unit.
        /// </summary>
        public double PROT_TIMER_CS_OV
        {
            // Same big-endian rebuild and 0.1 scaling as the level getters.
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVTH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVTH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVTH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OVTH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        public double PROT_TIMER_CS_UV
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVTH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVTH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVTH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UVTH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// This timer scales by 0.1, not the 0.001 used by PROT_LEVEL_CS_OE and PROT_HYST_CS_OE.
        /// Setting 12.3 here stores 123.
        /// </summary>
        public double PROT_TIMER_CS_OE
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OETH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OETH, 1]) * 0.1; }
            // Setter inputs of 6553.6 or more wrap past 16 bits, and negative inputs read back as
            // large positives.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OETH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OETH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        public double PROT_TIMER_CS_UE
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UETH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UETH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UETH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_UETH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        public double PROT_TIMER_CS_VIMB
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBTH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBTH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBTH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_VIMBTH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Unsigned tenths, like the other timers in this block.
        /// </summary>
        public double PROT_TIMER_CS_RP
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPTH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPTH, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPTH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_RPTH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// The OT levels are unscaled ints. The getter returns 0 to 65535 with byte cells, and the
        /// setter keeps only the low 16 bits of its int. Setting 70000 (0x11170) stores 0x11 and
        /// 0x70, which reads back as 4464. Setting -1 stores 0xFF 0xFF, which reads back as 65535.
        /// </summary>
        public int PROT_LEVEL_CS_OT1
        {
            // With byte cells the sum is at most 65535, so it fits in an int. Nothing sign-extends
            // it, so words of 32768 and above stay positive.
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PL, 1]; }
            // The & binds after the shift, so the high byte is bits 8 to 15 of value. Bits above
            // 15 are dropped with no error.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT2
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT3
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT4
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PL, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// Same raw int encoding as PROT_LEVEL_CS_OT1. The eight OT levels differ only in their
        /// OPREG member.
        /// </summary>
        public int PROT_LEVEL_CS_OT5
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT6
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT7
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PL, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PL, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CS_OT8
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PL, 1]; }
            // Values outside 0 to 65535 wrap, as described at PROT_LEVEL_CS_OT1.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PL, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PL, 1] = (byte)(value & 0xFF); }
        }


        /// <summary>
        /// The OT hysteresis properties use the same unscaled int encoding as the OT levels, on the
        /// PH registers. Setter inputs are truncated to 16 bits.
        /// </summary>
        public int PROT_HYST_CS_OT1
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT2
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT3
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT4
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4PH, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// The raw word is read unsigned, giving 0 to 65535.
        /// </summary>
        public int PROT_HYST_CS_OT5
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT6
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT7
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PH, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7PH, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CS_OT8
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PH, 1]; }
            // Only the low 16 bits of value are written. A negative int reads back as 65536 plus
            // that value.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8PH, 1] = (byte)(value & 0xFF); }
        }

        /// <summary>
        /// The OT timers are typed ushort. Every setter input already fits in 16 bits, so each
        /// value round-trips exactly.
        /// </summary>
        public ushort PROT_TIMER_CS_OT1
        {
            // The sum is computed as an int, so it needs an explicit cast back to ushort. C# has
            // no implicit narrowing conversion from int.
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1TH, 1]); }
            // The ushort is promoted to int before the shift. For example, 0x1234 splits into 0x12
            // and 0x34.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT1TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT2
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT2TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT3
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT3TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT4
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT4TH, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// Same ushort encoding as PROT_TIMER_CS_OT1, on its own TH register.
        /// </summary>
        public ushort PROT_TIMER_CS_OT5
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT5TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT6
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT6TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT7
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7TH, 1]); }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT7TH, 1] = (byte)(value & 0xFF); }
        }
        public ushort PROT_TIMER_CS_OT8
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8TH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8TH, 1]); }
            // Exact round trip over 0 to 65535, like the other OT timers.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8TH, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CS_OT8TH, 1] = (byte)(value & 0xFF); }
        }

        /// <summary>
        /// Holds thousandths, readable from 0.000 to 65.535. Setting 0.5 stores 500, which is
        /// 0x01F4.
        /// </summary>
        public double PROT_LEVEL_LIM_FCL
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_FCLPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_FCLPL, 1]) * 0.001; }
            // Rounding at 1000 discards anything finer than 0.001. Inputs of 65.536 or more wrap
            // to small values.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_FCLPL, 0] = (byte)(((int)Math.Round(value * 1000)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_FCLPL, 1] = (byte)(((int)Math.Round(value * 1000)) & 0xFF); }
        }
        /// <summary>
        /// Unsigned tenths, from 0.0 to 6553.5. Setting 49.5 stores 495.
        /// </summary>
        public double PROT_LEVEL_LIM_UF
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_UFPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_UFPL, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_UFPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_UFPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }
        /// <summary>
        /// Unsigned tenths, from 0.0 to 6553.5. Out-of-range inputs wrap in the same way as
        /// PROT_LEVEL_CS_OV.
        /// </summary>
        public double PROT_LEVEL_LIM_PL
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_PLPL, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_PLPL, 1]) * 0.1; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_PLPL, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.LIM_PLPL, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// Unsigned tenths stored in the CA_LOCATH register, readable from 0.0 to 6553.5.
        /// </summary>
        public double PROT_TIMER_CA_LOCAN
        {
            get { return ((_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_LOCATH, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_LOCATH, 1]) * 0.1; }
            // Math.Round rounds midpoints to even: 0.05 times 10 is not exactly 0.5 in binary, so
            // such edge inputs may land on either neighbour.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_LOCATH, 0] = (byte)(((int)Math.Round(value * 10)) >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_LOCATH, 1] = (byte)(((int)Math.Round(value * 10)) & 0xFF); }
        }

        /// <summary>
        /// The TPA levels use unscaled ints on the registers ending in L. The getter returns 0 to
        /// 65535, and the setter keeps the low 16 bits.
        /// </summary>
        public int PROT_LEVEL_CA_TPA1
        {
            // The word is rebuilt unsigned, and no cast is applied.
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA2
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA3
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA4
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4L, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// Same raw int encoding as PROT_LEVEL_CA_TPA1, on its own OPREG member.
        /// </summary>
        public int PROT_LEVEL_CA_TPA5
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA6
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA7
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7L, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7L, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_LEVEL_CA_TPA8
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA8L, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA8L, 1]; }
            // Inputs outside 0 to 65535 wrap. For example, 65536 stores 0x00 0x00 and reads back
            // as 0.
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA8L, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA8L, 1] = (byte)(value & 0xFF); }
        }

        /// <summary>
        /// The TPA hysteresis properties use the same unscaled int encoding on the registers ending
        /// in H, and the setter truncates to 16 bits.
        /// </summary>
        public int PROT_HYST_CA_TPA1
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA1H, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CA_TPA2
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA2H, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CA_TPA3
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA3H, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CA_TPA4
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA4H, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// The raw word is read unsigned, giving 0 to 65535.
        /// </summary>
        public int PROT_HYST_CA_TPA5
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA5H, 1] = (byte)(value & 0xFF); }
        }
        public int PROT_HYST_CA_TPA6
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA6H, 1] = (byte)(value & 0xFF); }
        }
        /// <summary>
        /// Same raw int encoding. Like every accessor in this file, it addresses the slice chosen
        /// by CFG_PS_ACTIVE at the moment of the call.
        /// </summary>
        public int PROT_HYST_CA_TPA7
        {
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7H, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7H, 1]; }
            set { _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7H, 0] = (byte)(value >> 8 & 0xFF); _Group0x54XX[(int)CFG_PS_ACTIVE, (int)OPREG.CA_TPA7H, 1] = (byte)(value & 0xFF); }
        }
    }
}
