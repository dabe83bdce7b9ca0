/*
 * Exposes fixed positions in the DVR model's per-group register buffers as typed properties. Group
 * 0x31 status fields and group 0x40 readings are read-only, while clock, identification, user,
 * configuration and protection-enable values in groups 0x50 to 0x54 can also be written. Each
 * 16-bit value read or written directly here is two array elements, high byte first, in a
 * three-dimensional array indexed by the active parameter set (CFG_PS_ACTIVE), a register index
 * and the byte position. Every such access therefore depends on CFG_PS_ACTIVE at the moment of the
 * call. Bit fields go through GetBitField/SetBitField and strings through
 * GetStringValue/SetStringValue, each given the group array and fixed numeric arguments.
 */
namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        //
        // GROUP 0x31
        // ==========
        //

        public GeneratorStatus PROT_IND_CA_TPA5
            => (GeneratorStatus)GetBitField(_Group0x31XX, 6, 7, 2);

        /// <summary>
        /// This uses the same word 6 as PROT_IND_CA_TPA5, with a third argument two lower. Across
        /// this run the third argument steps down by 2, which equals the last (width) argument of
        /// 2, so the four fields use positions 7, 5, 3 and 1 and none repeats.
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA6
            => (GeneratorStatus)GetBitField(_Group0x31XX, 6, 5, 2);

        public GeneratorStatus PROT_IND_CA_TPA7
            => (GeneratorStatus)GetBitField(_Group0x31XX, 6, 3, 2);

        /// <summary>
        /// Position 1 is the lowest in this run. With width argument 2 it is the last field listed
        /// for word 6.
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA8
            => (GeneratorStatus)GetBitField(_Group0x31XX, 6, 1, 2);

        /// <summary>
        /// Word 7 starts a new run from position 15 downward in steps of 2. The word indices 6 and
        /// 7 also hold the enable bits of the same names in group 0x54 (PROT_EN_CA_TPA* and
        /// PROT_EN_NCA_*).
        /// </summary>
        public GeneratorStatus PROT_IND_NCA_SWD
            => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 15, 2);

        public GeneratorStatus PROT_IND_NCA_HWD
            => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 13, 2);

        public GeneratorStatus PROT_IND_NCA_ST08
            => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 11, 2);

        /// <summary>
        /// LimitStatus fields sit in word 10 at positions 15, 13, 11 and 9. Their enable bits in
        /// group 0x54 are in word 4, so for the limiters the word index is not shared between the
        /// two groups.
        /// </summary>
        public LimitStatus PROT_IND_LIM_FCL
            => (LimitStatus)GetBitField(_Group0x31XX, 10, 15, 2);

        public LimitStatus PROT_IND_LIM_UF
            => (LimitStatus)GetBitField(_Group0x31XX, 10, 13, 2);

        public LimitStatus PROT_IND_LIM_PL
            => (LimitStatus)GetBitField(_Group0x31XX, 10, 11, 2);

        public LimitStatus PROT_IND_LIM_V_MATCH
            => (LimitStatus)GetBitField(_Group0x31XX, 10, 9, 2);

        //
        // GROUP 0x40
        // ==========
        //

        public short M_RTD_T1
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 0, 1]);

        /// <summary>
        /// Each reading joins byte index 0 as the high byte with byte index 1 as the low byte. For
        /// example, bytes 0xFF and 0x38 give 0xFF38 = 65336 as an int, which the cast to short
        /// turns into -200 in the default unchecked context, so negative readings are carried as
        /// two's complement.
        /// </summary>
        public short M_RTD_T2
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 1, 1]);

        public short M_RTD_T3
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 2, 1]);

        public short M_RTD_T4
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 3, 1]);

        public short M_RTD_T5
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 4, 1]);

        public short M_RTD_T6
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 5, 1]);

        public short M_RTD_T7
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 6, 1]);

        /// <summary>
        /// Register 7 ends the run of eight readings. T1 to T8 map to registers 0 to 7 in order,
        /// and none of them has a setter.
        /// </summary>
        public short M_RTD_T8
            => (short)((_Group0x40XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x40XX[(int)CFG_PS_ACTIVE, 7, 1]);

        //
        // GROUP 0x50
        // ==========
        //

        public RTCControl RTC_CONTROL
        {
            // The two bytes are joined high byte first and the resulting int is cast straight to
            // RTCControl. A number with no named member still produces an enum value instead of
            // failing.
            get => (RTCControl)((_Group0x50XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 0, 1]);
            // Writing splits the enum's int value back into the same two bytes. Only the low 16
            // bits survive, because anything above is shifted or masked away.
            set
            {
                var v = (int)value;
                // The high byte is stored at byte index 0, matching the getter's << 8 on index 0.
                // If the two stores were swapped, a written value would read back byte-swapped.
                _Group0x50XX[(int)CFG_PS_ACTIVE, 0, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 0, 1] = (byte)(v & 0xFF);
            }
        }

        public RTCStatus RTC_STATUS
        {
            get => (RTCStatus)((_Group0x50XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 1, 1]);
            // The status word in register 1 is writable in the same way as the control word. A
            // value set here goes into the slot for whatever CFG_PS_ACTIVE is at that moment.
            set
            {
                var v = (int)value;
                _Group0x50XX[(int)CFG_PS_ACTIVE, 1, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 1, 1] = (byte)(v & 0xFF);
            }
        }

        public ushort RTC_YEAR
        {
            // Year through second occupy registers 2 to 7, each as a full 16-bit big-endian value
            // even when the number fits in one byte. For example, 300 (0x012C) is stored as 0x01
            // followed by 0x2C.
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 2, 1]);
            // The ushort is promoted to int for the shift, so (value >> 8) & 0xFF is the upper
            // byte and value & 0xFF the lower. There is no range check, so any ushort is accepted.
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 2, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 2, 1] = (byte)(value & 0xFF);
            }
        }

        public ushort RTC_MONTH
        {
            // For values under 256 the setter writes 0 as the high byte, and the getter returns
            // the low byte unchanged.
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 3, 1]);
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 3, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 3, 1] = (byte)(value & 0xFF);
            }
        }

        public ushort RTC_DAY
        {
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 4, 1]);
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 4, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 4, 1] = (byte)(value & 0xFF);
            }
        }

        public ushort RTC_HOUR
        {
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 5, 1]);
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 5, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 5, 1] = (byte)(value & 0xFF);
            }
        }

        public ushort RTC_MINUTE
        {
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 6, 1]);
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 6, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 6, 1] = (byte)(value & 0xFF);
            }
        }

        public ushort RTC_SECOND
        {
            // Register 7 closes group 0x50. Changing CFG_PS_ACTIVE between setting the time fields
            // and reading them back switches to another slot, so a consistent time needs all seven
            // fields written under the same active set.
            get => (ushort)((_Group0x50XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x50XX[(int)CFG_PS_ACTIVE, 7, 1]);
            set
            {
                _Group0x50XX[(int)CFG_PS_ACTIVE, 7, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x50XX[(int)CFG_PS_ACTIVE, 7, 1] = (byte)(value & 0xFF);
            }
        }

        //
        // GROUP 0x51
        // ==========
        //

        public string ID_DVR_UNIT_TYPE
        {
            // Group 0x51 fields start at offsets 0, 8, 16 and so on up to 80, in steps of 8. That
            // step equals the count each getter passes, so the eleven fields follow one another
            // with no gaps in those numbers.
            get => GetStringValue(_Group0x51XX, 0, 8);
            // The setter pads with spaces to at least 16 characters. PadRight leaves a longer
            // string unchanged, and a null value throws before SetStringValue is reached.
            set => SetStringValue(_Group0x51XX, 0, value.PadRight(16));
        }

        public string ID_DVR_ID_SN
        {
            get => GetStringValue(_Group0x51XX, 8, 8);
            set => SetStringValue(_Group0x51XX, 8, value.PadRight(16));
        }

        public string ID_DVR_FIRMWARE
        {
            get => GetStringValue(_Group0x51XX, 16, 8);
            set => SetStringValue(_Group0x51XX, 16, value.PadRight(16));
        }

        public string ID_DVR_SETTINGS
        {
            get => GetStringValue(_Group0x51XX, 24, 8);
            set => SetStringValue(_Group0x51XX, 24, value.PadRight(16));
        }

        public string ID_PLANT
        {
            get => GetStringValue(_Group0x51XX, 32, 8);
            set => SetStringValue(_Group0x51XX, 32, value.PadRight(16));
        }

        public string ID_ORDER
        {
            get => GetStringValue(_Group0x51XX, 40, 8);
            set => SetStringValue(_Group0x51XX, 40, value.PadRight(16));
        }

        public string ID_GEN_SN
        {
            get => GetStringValue(_Group0x51XX, 48, 8);
            set => SetStringValue(_Group0x51XX, 48, value.PadRight(16));
        }

        public string ID_DVR_BORN_DATE
        {
            get => GetStringValue(_Group0x51XX, 56, 8);
            // Date fields are held as text with the same offset step and padding as the other
            // fields. No date format is checked here.
            set => SetStringValue(_Group0x51XX, 56, value.PadRight(16));
        }

        public string ID_DVR_PROG_DATE
        {
            get => GetStringValue(_Group0x51XX, 64, 8);
            set => SetStringValue(_Group0x51XX, 64, value.PadRight(16));
        }

        public string ID_CUSTOMER_TAG1
        {
            get => GetStringValue(_Group0x51XX, 72, 8);
            set => SetStringValue(_Group0x51XX, 72, value.PadRight(16));
        }

        public string ID_CUSTOMER_TAG2
        {
            get => GetStringValue(_Group0x51XX, 80, 8);
            set => SetStringValue(_Group0x51XX, 80, value.PadRight(16));
        }

        //
        // GROUP 0x52
        // ==========
        //

        public string USER_PASSWORD
        {
            // The password getter reads with a count of 4, half the 8 used by the identification
            // fields.
            get => GetStringValue(_Group0x52XX, 0, 4);
            // Unlike the identification setters, this passes the value without PadRight, so its
            // length reaches SetStringValue unchanged.
            set => SetStringValue(_Group0x52XX, 0, value);
        }

        public AccessLevel USER_ACCESS_LEVEL
        {
            // The access level is a byte pair at register 4 of the active parameter set, read high
            // byte first and cast to AccessLevel.
            get => (AccessLevel)((_Group0x52XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x52XX[(int)CFG_PS_ACTIVE, 4, 1]);
            set
            {
                var v = (int)value;
                _Group0x52XX[(int)CFG_PS_ACTIVE, 4, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x52XX[(int)CFG_PS_ACTIVE, 4, 1] = (byte)(v & 0xFF);
            }
        }

        //
        // GROUP 0x53
        // ==========
        //

        public RegulationMode CFG_REG_MODE
        {
            // Group 0x53 properties use registers 2 to 5. Registers 0 and 1 of this group are not
            // touched by these properties.
            get => (RegulationMode)((_Group0x53XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x53XX[(int)CFG_PS_ACTIVE, 2, 1]);
            set
            {
                var v = (int)value;
                // As in the clock setters, the enum's int value is split into high and low bytes,
                // and bits above 16 are dropped.
                _Group0x53XX[(int)CFG_PS_ACTIVE, 2, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x53XX[(int)CFG_PS_ACTIVE, 2, 1] = (byte)(v & 0xFF);
            }
        }

        public InputPowerSource CFG_EX_SOURCE
        {
            get => (InputPowerSource)((_Group0x53XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x53XX[(int)CFG_PS_ACTIVE, 3, 1]);
            set
            {
                var v = (int)value;
                _Group0x53XX[(int)CFG_PS_ACTIVE, 3, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x53XX[(int)CFG_PS_ACTIVE, 3, 1] = (byte)(v & 0xFF);
            }
        }

        public FrameSize CFG_FSIZE
        {
            get => (FrameSize)((_Group0x53XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x53XX[(int)CFG_PS_ACTIVE, 4, 1]);
            set
            {
                var v = (int)value;
                _Group0x53XX[(int)CFG_PS_ACTIVE, 4, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x53XX[(int)CFG_PS_ACTIVE, 4, 1] = (byte)(v & 0xFF);
            }
        }

        public ExcitationStatus CFG_EX_EN
        {
            // Excitation enable is kept as a whole 16-bit enum value in register 5. This differs
            // from the single-bit enables in group 0x54.
            get => (ExcitationStatus)((_Group0x53XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x53XX[(int)CFG_PS_ACTIVE, 5, 1]);
            set
            {
                var v = (int)value;
                _Group0x53XX[(int)CFG_PS_ACTIVE, 5, 0] = (byte)((v >> 8) & 0xFF);
                _Group0x53XX[(int)CFG_PS_ACTIVE, 5, 1] = (byte)(v & 0xFF);
            }
        }

        //
        // GROUP 0x54
        // ==========
        //

        public EnableStatus PROT_EN_CS_OV
        {
            // Enable flags are single-bit fields with width argument 1. Word 0 uses positions 15
            // down to 10 for the six CS flags, one position per flag.
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 15, 1);
            // The setter casts the enum to ushort and passes the same word, position and width as
            // the getter, so get and set address the same field. Each property below repeats this
            // pairing, and a setter whose numbers differed from its getter's would not read back
            // what it wrote.
            set => SetBitField(_Group0x54XX, 0, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_UV
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 14, 1);
            set => SetBitField(_Group0x54XX, 0, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OE
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 13, 1);
            set => SetBitField(_Group0x54XX, 0, 13, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_UE
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 12, 1);
            set => SetBitField(_Group0x54XX, 0, 12, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_VIMB
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 11, 1);
            set => SetBitField(_Group0x54XX, 0, 11, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_RP
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 0, 10, 1);
            set => SetBitField(_Group0x54XX, 0, 10, (ushort)value, 1);
        }

        /// <summary>
        /// Word 1 holds OT1 to OT8 at positions 15 down to 8.
        /// </summary>
        public EnableStatus PROT_EN_CS_OT1
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 15, 1);
            set => SetBitField(_Group0x54XX, 1, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT2
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 14, 1);
            set => SetBitField(_Group0x54XX, 1, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT3
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 13, 1);
            set => SetBitField(_Group0x54XX, 1, 13, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT4
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 12, 1);
            set => SetBitField(_Group0x54XX, 1, 12, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT5
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 11, 1);
            set => SetBitField(_Group0x54XX, 1, 11, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT6
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 10, 1);
            set => SetBitField(_Group0x54XX, 1, 10, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT7
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 9, 1);
            set => SetBitField(_Group0x54XX, 1, 9, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CS_OT8
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 1, 8, 1);
            set => SetBitField(_Group0x54XX, 1, 8, (ushort)value, 1);
        }

        /// <summary>
        /// Word 2 holds three NCS flags at positions 15, 14 and 13. Word 3 then starts again at 15
        /// with PROT_EN_NCS_OT, followed by ST01 to ST07 down to position 8.
        /// </summary>
        public EnableStatus PROT_EN_NCS_LOS
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 2, 15, 1);
            set => SetBitField(_Group0x54XX, 2, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_PAR_START
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 2, 14, 1);
            set => SetBitField(_Group0x54XX, 2, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_PAR_SHUT
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 2, 13, 1);
            set => SetBitField(_Group0x54XX, 2, 13, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_OT
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 15, 1);
            set => SetBitField(_Group0x54XX, 3, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST01
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 14, 1);
            set => SetBitField(_Group0x54XX, 3, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST02
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 13, 1);
            set => SetBitField(_Group0x54XX, 3, 13, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST03
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 12, 1);
            set => SetBitField(_Group0x54XX, 3, 12, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST04
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 11, 1);
            set => SetBitField(_Group0x54XX, 3, 11, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST05
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 10, 1);
            set => SetBitField(_Group0x54XX, 3, 10, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST06
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 9, 1);
            set => SetBitField(_Group0x54XX, 3, 9, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCS_ST07
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 3, 8, 1);
            set => SetBitField(_Group0x54XX, 3, 8, (ushort)value, 1);
        }

        /// <summary>
        /// Limiter enables in word 4 use positions 15, 14 and 13 for FCL, UF and PL.
        /// PROT_IND_LIM_V_MATCH in group 0x31 has no matching enable property here.
        /// </summary>
        public EnableStatus PROT_EN_LIM_FCL
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 4, 15, 1);
            set => SetBitField(_Group0x54XX, 4, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_LIM_UF
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 4, 14, 1);
            set => SetBitField(_Group0x54XX, 4, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_LIM_PL
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 4, 13, 1);
            set => SetBitField(_Group0x54XX, 4, 13, (ushort)value, 1);
        }

        /// <summary>
        /// LOCAN is the only flag defined in word 5.
        /// </summary>
        public EnableStatus PROT_EN_CA_LOCAN
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 5, 15, 1);
            set => SetBitField(_Group0x54XX, 5, 15, (ushort)value, 1);
        }

        /// <summary>
        /// Word 6 holds TPA1 to TPA8 at positions 15 down to 8. Group 0x31 word 6 carries status
        /// fields for TPA5 to TPA8 under the same names.
        /// </summary>
        public EnableStatus PROT_EN_CA_TPA1
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 15, 1);
            set => SetBitField(_Group0x54XX, 6, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA2
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 14, 1);
            set => SetBitField(_Group0x54XX, 6, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA3
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 13, 1);
            set => SetBitField(_Group0x54XX, 6, 13, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA4
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 12, 1);
            set => SetBitField(_Group0x54XX, 6, 12, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA5
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 11, 1);
            set => SetBitField(_Group0x54XX, 6, 11, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA6
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 10, 1);
            set => SetBitField(_Group0x54XX, 6, 10, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA7
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 9, 1);
            set => SetBitField(_Group0x54XX, 6, 9, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_CA_TPA8
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 6, 8, 1);
            set => SetBitField(_Group0x54XX, 6, 8, (ushort)value, 1);
        }

        /// <summary>
        /// Word 7 closes the group with SWD, HWD and ST08 at positions 15, 14 and 13, matching the
        /// three status fields in group 0x31 word 7.
        /// </summary>
        public EnableStatus PROT_EN_NCA_SWD
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 7, 15, 1);
            set => SetBitField(_Group0x54XX, 7, 15, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCA_HWD
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 7, 14, 1);
            set => SetBitField(_Group0x54XX, 7, 14, (ushort)value, 1);
        }

        public EnableStatus PROT_EN_NCA_ST08
        {
            get => (EnableStatus)GetBitField(_Group0x54XX, 7, 13, 1);
            set => SetBitField(_Group0x54XX, 7, 13, (ushort)value, 1);
        }
    }
}
