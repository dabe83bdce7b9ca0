/*
 * Exposes device settings as typed properties over 16-bit register words held in the byte arrays
 * _Group0x62XX, _Group0x63XX, _Group0x70XX and _Group0x71XX, each indexed as [parameter set,
 * register, byte]. Byte 0 is the high byte and byte 1 the low byte, so every getter rebuilds a
 * word as (b0 << 8) + b1, then either scales it by 0.1, 0.01 or 0.001, casts it to an enum, or
 * returns it raw. Setters reverse this: they multiply, round, and split the result back into two
 * bytes. Apart from the four bit-field polarity flags, every property indexes the slot chosen by
 * CFG_PS_ACTIVE, so changing that value changes which set all of them read and write. The setters
 * here only write into the arrays.
 */
using System;

namespace DVR_Portal_2_0.Models
{
    // Represents the DVR
    public abstract partial class DVR
    {
        // Gain -------------------
        #region Gain
        public Double GAIN_PF_KI
        {
            // Reads registers 20 and 21 of the active set as two signed words and passes them in
            // that order to GetSignedFixedValue, which combines them into one Double.
            get
            {
                // The Int16 cast makes a word with its top bit set negative: bytes 0xFF, 0x38 give
                // 0xFF38, which becomes -200 rather than 65336.
                Int16 p1 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 20, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 20, 1]);
                Int16 p2 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 21, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 21, 1]);
                return GetSignedFixedValue(p1, p2);
            }
            // hp and lp start at 0 and are filled through ref by GetSignedFixedWords. hp goes to
            // register 20 and lp to register 21, matching the order the getter hands them back, so
            // a round trip depends on the two helpers agreeing on that order.
            set
            {
                Int16 hp = 0;
                Int16 lp = 0;
                GetSignedFixedWords(value, ref hp, ref lp);
                // Shifting right by 8 and masking with 0xFF takes the high byte. For hp = -200
                // (0xFF38), byte 0 becomes 0xFF and byte 1 becomes 0x38; the mask keeps only 8
                // bits, although the shift of a negative value fills with ones.
                _Group0x62XX[(int)CFG_PS_ACTIVE, 20, 0] = (byte)((hp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 20, 1] = (byte)((hp >> 0) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 21, 0] = (byte)((lp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 21, 1] = (byte)((lp >> 0) & 0xFF);
            }
        }

        /// <summary>
        /// Uses the same two-word layout in registers 22 and 23. The five gains fill the
        /// consecutive pairs 20–21 through 28–29 with no gaps, so moving one pair would overlap a
        /// neighbour.
        /// </summary>
        public Double GAIN_PF_KD
        {
            get
            {
                Int16 p1 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 22, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 22, 1]);
                Int16 p2 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 23, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 23, 1]);
                return GetSignedFixedValue(p1, p2);
            }
            set
            {
                Int16 hp = 0;
                Int16 lp = 0;
                GetSignedFixedWords(value, ref hp, ref lp);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 22, 0] = (byte)((hp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 22, 1] = (byte)((hp >> 0) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 23, 0] = (byte)((lp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 23, 1] = (byte)((lp >> 0) & 0xFF);
            }
        }

        /// <summary>
        /// Registers 24 and 25 of the active set hold the high and low words for this gain, in the
        /// same order as the other gains.
        /// </summary>
        public Double GAIN_PL_KP
        {
            get
            {
                Int16 p1 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 24, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 24, 1]);
                Int16 p2 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 25, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 25, 1]);
                return GetSignedFixedValue(p1, p2);
            }
            set
            {
                Int16 hp = 0;
                Int16 lp = 0;
                GetSignedFixedWords(value, ref hp, ref lp);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 24, 0] = (byte)((hp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 24, 1] = (byte)((hp >> 0) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 25, 0] = (byte)((lp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 25, 1] = (byte)((lp >> 0) & 0xFF);
            }
        }

        /// <summary>
        /// Registers 26 and 27 hold this gain, using the same signed fixed-point pair encoding.
        /// </summary>
        public Double GAIN_PL_KI
        {
            get
            {
                Int16 p1 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 26, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 26, 1]);
                Int16 p2 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 27, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 27, 1]);
                return GetSignedFixedValue(p1, p2);
            }
            set
            {
                Int16 hp = 0;
                Int16 lp = 0;
                GetSignedFixedWords(value, ref hp, ref lp);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 26, 0] = (byte)((hp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 26, 1] = (byte)((hp >> 0) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 27, 0] = (byte)((lp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 27, 1] = (byte)((lp >> 0) & 0xFF);
            }
        }

        /// <summary>
        /// Registers 28 and 29 hold this gain, the last pair in this region.
        /// </summary>
        public Double GAIN_PL_KD
        {
            get
            {
                Int16 p1 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 28, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 28, 1]);
                Int16 p2 = (Int16)((_Group0x62XX[(int)CFG_PS_ACTIVE, 29, 0] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 29, 1]);
                return GetSignedFixedValue(p1, p2);
            }
            set
            {
                Int16 hp = 0;
                Int16 lp = 0;
                GetSignedFixedWords(value, ref hp, ref lp);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 28, 0] = (byte)((hp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 28, 1] = (byte)((hp >> 0) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 29, 0] = (byte)((lp >> 8) & 0xFF);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 29, 1] = (byte)((lp >> 0) & 0xFF);
            }
        }
        #endregion

        // CFG 40 -------------------
        #region CFG 40
        public SignalPolarity POL_DROOP_OFF
        {
            // Unlike the rest of this file, the array is handed whole to GetBitField instead of
            // being indexed here with CFG_PS_ACTIVE. The four polarity flags all pass register 0
            // and differ only in the third argument (15, 14, 13, 12). The helper's result is cast
            // to SignalPolarity.
            get { return (SignalPolarity)GetBitField(_Group0x63XX, 0, 15, 1); }
            // SetBitField takes the new value as its fourth argument, with the same register,
            // position and width arguments as the getter. The value is cast to UInt16 before being
            // passed.
            set { SetBitField(_Group0x63XX, 0, 15, (UInt16)value, 1); }
        }

        public SignalPolarity POL_EXC_OFF
        {
            // Same register 0 as the other polarity flags, with position argument 14.
            get { return (SignalPolarity)GetBitField(_Group0x63XX, 0, 14, 1); }
            set { SetBitField(_Group0x63XX, 0, 14, (UInt16)value, 1); }
        }

        public SignalPolarity POL_VAR_PF_OFF
        {
            // Same register 0 as the other polarity flags, with position argument 13.
            get { return (SignalPolarity)GetBitField(_Group0x63XX, 0, 13, 1); }
            set { SetBitField(_Group0x63XX, 0, 13, (UInt16)value, 1); }
        }

        public SignalPolarity POL_OUT_CONT
        {
            // Same register 0 as the other polarity flags, with position argument 12. The
            // full-word CFG 41 settings start at register 1.
            get { return (SignalPolarity)GetBitField(_Group0x63XX, 0, 12, 1); }
            set { SetBitField(_Group0x63XX, 0, 12, (UInt16)value, 1); }
        }
        #endregion

        // CFG 41 -------------------
        #region CFG 41
        public SimulatedPowerStatus CFG_SIM_PF_MODE
        {
            // The whole word at register 1 is cast to the enum. It is read unsigned, so any value
            // from 0 to 65535 comes back, whether or not SimulatedPowerStatus names it.
            get { return (SimulatedPowerStatus)((_Group0x63XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 1, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 1, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 1, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }

        public Double CFG_SIM_PF_SP
        {
            // Values appear to be real as X.XXX
            get { return ((Int16)((_Group0x63XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 2, 1])) * 0.001; }
            // Stored as signed thousandths. For -0.8, Math.Round gives -800 (0xFFFFFCE0 as Int32),
            // so the bytes are 0xFC and 0xE0. The getter's Int16 cast turns 0xFCE0 back into -800,
            // which gives -0.8.
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 2, 0] = (byte)(((Int32)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 2, 1] = (byte)(((Int32)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }

        public Double CFG_AVR_SP
        {
            // Read without an Int16 cast, so the word is unsigned and the readable range is 0 to
            // 6553.5. Bytes 0x04, 0xB0 give 1200, which reads as 120.0.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 3, 1])) * 0.1; }
            // Math.Round with no mode rounds halves to even. 12.25 * 10 = 122.5 rounds to 122, so
            // the value reads back as 12.2 rather than 12.3.
            set
            {
                // The rounded Int32 is computed once per byte, and only its low 16 bits reach the
                // array. The stored word is therefore the rounded value modulo 65536.
                _Group0x63XX[(int)CFG_PS_ACTIVE, 3, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 3, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_FCR_SP
        {
            // Unsigned thousandths, readable from 0 to 65.535. Setting 1.5 stores 1500 as bytes
            // 0x05, 0xDC.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 4, 1])) * 0.001; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 4, 0] = (byte)(((Int32)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 4, 1] = (byte)(((Int32)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }

        public Double CFG_VAR_SP
        {
            // The Int16 cast makes this signed tenths, from -3276.8 to 3276.7. Setting -5.0 stores
            // -50 as bytes 0xFF, 0xCE, and the getter turns 0xFFCE back into -50, which reads as
            // -5.0.
            get { return (((Int16)((_Group0x63XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 5, 1]))) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 5, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 5, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_PF_SP
        {
            // Values appear to be real as X.XXX

            get { return (((Int16)((_Group0x63XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 6, 1]))) * 0.001; }
            // Signed thousandths, like CFG_SIM_PF_SP. The getter's Int16 cast is what lets a
            // negative setpoint such as -0.8 (bytes 0xFC, 0xE0) read back as negative.
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 6, 0] = (byte)(((Int32)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 6, 1] = (byte)(((Int32)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }

        public Double CFG_EXT_CONT_MAX
        {
            // Unsigned tenths at register 7, readable from 0 to 6553.5.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 7, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 7, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 7, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public AdjustMode CFG_EXT_CONT_MODE
        {
            // The full word at register 8 is cast to AdjustMode. The setter writes the enum's
            // numeric value through a UInt16 cast.
            get { return (AdjustMode)((_Group0x63XX[(int)CFG_PS_ACTIVE, 8, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 8, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 8, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 8, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }

        public Double CFG_EXT_CONT_RAMP
        {
            // Unsigned tenths at register 9, encoded the same way as CFG_EXT_CONT_MAX.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 9, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 9, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 9, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 9, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }
        public SignalPolarity POL_DYNAMIC_SLOPE
        {
            // This polarity is a whole word at register 10 of the active set, cast to
            // SignalPolarity. It is not a bit of register 0 like the CFG 40 polarity flags.
            get { return (SignalPolarity)((_Group0x63XX[(int)CFG_PS_ACTIVE, 10, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 10, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 10, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 10, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }

        public Double CFG_PT_RATIO
        {
            // Unsigned hundredths. Setting 120.5 stores 12050 as bytes 0x2F, 0x12, and (0x2F << 8)
            // + 0x12 = 12050 reads back as 120.5. The readable maximum is 655.35.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 11, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 11, 1])) * 0.01; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 11, 0] = (byte)(((Int32)Math.Round(value * 100) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 11, 1] = (byte)(((Int32)Math.Round(value * 100) >> 0) & 0xFF);
            }
        }

        public Double CFG_CT_RATIO
        {
            // Tenths rather than the hundredths used by the two PT ratios around it, so the
            // readable maximum is 6553.5.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 12, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 12, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 12, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 12, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_UTIL_PT_RATIO
        {
            // Unsigned hundredths at register 13, with the same encoding as CFG_PT_RATIO.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 13, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 13, 1])) * 0.01; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 13, 0] = (byte)(((Int32)Math.Round(value * 100) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 13, 1] = (byte)(((Int32)Math.Round(value * 100) >> 0) & 0xFF);
            }
        }

        public Double CFG_MIN_START_VOLTAGE
        {
            // Unsigned tenths at register 14.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 14, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 14, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 14, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 14, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_UF_SLOPE
        {
            // Unsigned hundredths at register 15, readable from 0 to 655.35.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 15, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 15, 1])) * 0.01; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 15, 0] = (byte)(((Int32)Math.Round(value * 100) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 15, 1] = (byte)(((Int32)Math.Round(value * 100) >> 0) & 0xFF);
            }
        }

        public UInt16 CFG_AVR_RAMP_TIME
        {
            // Raw unsigned word with no scaling. The number written is the number read back.
            get { return (UInt16)(((_Group0x63XX[(int)CFG_PS_ACTIVE, 16, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 16, 1])); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 16, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 16, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public Double CFG_DROOP_PERCENT
        {
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 17, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 17, 1])) * 0.1; }
            set
            {
                // Here the rounded value is cast to UInt16 instead of Int32 before being split.
                // For values from 0 to 6553.5 the stored bytes are the same as with the Int32
                // form: 4.5 gives 45, stored as 0x00, 0x2D.
                _Group0x63XX[(int)CFG_PS_ACTIVE, 17, 0] = (byte)((((UInt16)Math.Round(value * 10)) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 17, 1] = (byte)((((UInt16)Math.Round(value * 10)) >> 0) & 0xFF);
            }
        }

        public AuxiliaryInputType CFG_AUX_TYPE
        {
            // The full word at register 18 is cast to AuxiliaryInputType.
            get { return (AuxiliaryInputType)((_Group0x63XX[(int)CFG_PS_ACTIVE, 18, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 18, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 18, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 18, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }

        public Double CFG_AUX_SCALE
        {
            // Unsigned tenths at register 19.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 19, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 19, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 19, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 19, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_SS_CUTIN
        {
            // Unsigned tenths at register 20. This is register 20 of _Group0x63XX, not the gain
            // registers in _Group0x62XX.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 20, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 20, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 20, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 20, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_RUN_COUT
        {
            // Unsigned tenths at register 21.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 21, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 21, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 21, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 21, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_RATED_KW
        {
            // Unsigned tenths at register 22, readable from 0 to 6553.5.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 22, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 22, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 22, 0] = (byte)(((Int32)Math.Round(value * 10) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 22, 1] = (byte)(((Int32)Math.Round(value * 10) >> 0) & 0xFF);
            }
        }

        public Double CFG_RATED_PF
        {
            // Unsigned thousandths. Unlike CFG_PF_SP, there is no Int16 cast, so the readable
            // range is 0 to 65.535. Setting 0.8 stores 800 as bytes 0x03, 0x20.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 23, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 23, 1])) * 0.001; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 23, 0] = (byte)(((Int32)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 23, 1] = (byte)(((Int32)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }

        public NumberOfCurrentTransformers CFG_NUM_CT
        {
            // The full word at register 24 is cast to NumberOfCurrentTransformers.
            get { return (NumberOfCurrentTransformers)((_Group0x63XX[(int)CFG_PS_ACTIVE, 24, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 24, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 24, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 24, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }

        public Int32 CFG_GEN_POLES
        {
            // Exposed as Int32 but backed by a 16-bit word, so reads range from 0 to 65535.
            // Setting 70000 (0x11170) stores bytes 0x11 and 0x70, which read back as 0x1170, or
            // 4464.
            get { return ((_Group0x63XX[(int)CFG_PS_ACTIVE, 25, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 25, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 25, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 25, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public Int32 CFG_PMG_POLES
        {
            // Same 16-bit Int32 encoding as CFG_GEN_POLES, at register 26.
            get { return ((_Group0x63XX[(int)CFG_PS_ACTIVE, 26, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 26, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 26, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 26, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public Double CFG_IDLE_CUTIN
        {
            // Unsigned tenths at register 27. Like CFG_DROOP_PERCENT, the setter casts to UInt16
            // before splitting.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 27, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 27, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 27, 0] = (byte)((((UInt16)Math.Round(value * 10)) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 27, 1] = (byte)((((UInt16)Math.Round(value * 10)) >> 0) & 0xFF);
            }
        }

        public Double CFG_IDLE_COUT
        {
            // Unsigned tenths at register 28, with the same encoding as CFG_IDLE_CUTIN.
            get { return (((_Group0x63XX[(int)CFG_PS_ACTIVE, 28, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 28, 1])) * 0.1; }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 28, 0] = (byte)((((UInt16)Math.Round(value * 10)) >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 28, 1] = (byte)((((UInt16)Math.Round(value * 10)) >> 0) & 0xFF);
            }
        }

        public AuxiliaryVoltageRangeSelection CFG_AUX_RANGE
        {
            // The full word at register 29, the last register used in _Group0x63XX here, is cast
            // to AuxiliaryVoltageRangeSelection.
            get { return (AuxiliaryVoltageRangeSelection)((_Group0x63XX[(int)CFG_PS_ACTIVE, 29, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 29, 1]); }
            set
            {
                _Group0x63XX[(int)CFG_PS_ACTIVE, 29, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x63XX[(int)CFG_PS_ACTIVE, 29, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }
        #endregion

        // Group 0x70 ------------------
        #region Group 0x70
        public Double PROT_LEVEL_NCS_LOS_AVR1
        {
            // The Group 0x70 settings start at register 0 of _Group0x70XX for the active set. This
            // one is unsigned tenths, readable from 0 to 6553.5.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 0, 1])) * 0.1; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 0, 0] = (byte)((((UInt16)Math.Round(value * 10)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 0, 1] = (byte)((((UInt16)Math.Round(value * 10)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_LOS_AVR3
        {
            // Unsigned tenths at register 1, with the same encoding as the property above.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 1, 1])) * 0.1; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 1, 0] = (byte)((((UInt16)Math.Round(value * 10)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 1, 1] = (byte)((((UInt16)Math.Round(value * 10)) >> 0) & 0xFF);
            }
        }

        public UInt16 PROT_LEVEL_NCS_DVR_OTA
        {
            // Raw unsigned word at register 2 with no scaling.
            get { return (UInt16)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 2, 1])); }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 2, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 2, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public UInt16 PROT_LEVEL_NCS_DVR_OTS
        {
            // Raw unsigned word at register 3 with no scaling.
            get { return (UInt16)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 3, 1])); }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 3, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 3, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST01_LO
        {
            // Unsigned hundredths. The LO/HI pairs for ST01 to ST03 take consecutive registers 4
            // through 9. Setting 5.25 stores 525 as bytes 0x02, 0x0D, which reads back as 5.25.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 4, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 4, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 4, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST01_HI
        {
            // Hundredths at register 5, paired with the LO value at register 4.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 5, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 5, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 5, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST02_LO
        {
            // Hundredths at register 6.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 6, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 6, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 6, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST02_HI
        {
            // Hundredths at register 7, paired with the LO value at register 6.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 7, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 7, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 7, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST03_LO
        {
            // Hundredths at register 8.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 8, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 8, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 8, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 8, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST03_HI
        {
            // Hundredths at register 9, paired with the LO value at register 8.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 9, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 9, 1])) * 0.01; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 9, 0] = (byte)((((UInt16)Math.Round(value * 100)) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 9, 1] = (byte)((((UInt16)Math.Round(value * 100)) >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCS_ST06
        {
            // Unsigned thousandths at register 10, readable from 0 to 65.535.
            get { return (((_Group0x70XX[(int)CFG_PS_ACTIVE, 10, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 10, 1])) * 0.001; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 10, 0] = (byte)(((UInt16)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 10, 1] = (byte)(((UInt16)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }

        public UInt16 PROT_LEVEL_NCS_ST07
        {
            // Raw unsigned word at register 11.
            get { return (UInt16)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 11, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 11, 1])); }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 11, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 11, 1] = (byte)((value >> 0) & 0xFF);
            }
        }

        public Double PROT_LEVEL_NCA_ST08
        {
            // Thousandths at register 12. The formula is the same as ST06, only without the extra
            // parentheses.
            get { return ((_Group0x70XX[(int)CFG_PS_ACTIVE, 12, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 12, 1]) * 0.001; }
            set
            {
                _Group0x70XX[(int)CFG_PS_ACTIVE, 12, 0] = (byte)(((UInt16)Math.Round(value * 1000) >> 8) & 0xFF);
                _Group0x70XX[(int)CFG_PS_ACTIVE, 12, 1] = (byte)(((UInt16)Math.Round(value * 1000) >> 0) & 0xFF);
            }
        }
        #endregion

        // Group 0x71 ------------------
        #region Group 0x71
        public TestCalibrationControl TEST_CAL_CONTROL
        {
            // The single Group 0x71 setting is the full word at register 0 of _Group0x71XX for the
            // active set, cast to TestCalibrationControl.
            get { return (TestCalibrationControl)((_Group0x71XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x71XX[(int)CFG_PS_ACTIVE, 0, 1]); }
            set
            {
                // The enum is written through a UInt16 cast, high byte first, like every other
                // full-word enum property in this file.
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0, 0] = (byte)(((UInt16)value >> 8) & 0xFF);
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0, 1] = (byte)(((UInt16)value >> 0) & 0xFF);
            }
        }
        #endregion
    }
}
