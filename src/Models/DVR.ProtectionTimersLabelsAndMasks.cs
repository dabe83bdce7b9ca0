/*
 * Maps fields of the class's byte buffers _Group0x54XX, _Group0x55XX and _Group0x60XX onto typed
 * properties for protection timers, a hysteresis value, labels, enable masks and CAN addresses.
 * Numeric properties index a buffer by the active parameter set (CFG_PS_ACTIVE cast to int), then
 * by an entry number. They store each value as two bytes, with the high byte at position 0 and the
 * low byte at position 1. Labels go through GetStringValue and SetStringValue, and enable flags go
 * through GetBitField and SetBitField, with each property passing its own word index, start bit
 * and width. No setter validates its input, and every getter reads the buffer directly, so a read
 * returns whatever was last written to that slot.
 */
namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        #region === PROT ===

        #region --- HYST CONSTS ---

        /// <summary>
        /// Entry 70 of the active set, exposed as int although only 16 bits are stored. The setter
        /// keeps just the low 16 bits, so 70000 (0x11170) is written as 0x11, 0x70 and reads back
        /// as 4464. Likewise -1 is written as 0xFF, 0xFF and reads back as 65535, because the
        /// getter never sign-extends.
        /// </summary>
        public int PROT_HYST_CA_TPA8
        {
            // Shifting the high byte left by 8 and adding the low byte rebuilds the value; both
            // bytes are promoted to int, so the result always lies between 0 and 65535.
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, 70, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 70, 1]; }
            set
            {
                // The & 0xFF masks make each cast keep exactly one byte, and byte 0 must hold the
                // high half to match the getter.
                _Group0x54XX[(int)CFG_PS_ACTIVE, 70, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 70, 1] = (byte)((value)& 0xFF);
            }
        }

        #endregion

        #region --- TIMER CONSTS ---

        /// <summary>
        /// The TPA1 to TPA8 timers occupy consecutive entries 71 to 78 of the active set, one per
        /// property, with the same high-then-low byte layout. For example, 1000 (0x03E8) is stored
        /// as 0x03 at position 0 and 0xE8 at position 1, and the getter returns 3 * 256 + 232 =
        /// 1000.
        /// </summary>
        public ushort PROT_TIMER_CA_TPA1
        {
            // The cast back to ushort is needed because the shift and addition produce an int; it
            // never loses bits, since two bytes cannot exceed 65535.
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 71, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 71, 1]); }
            set
            {
                // A ushort input always fits in two bytes, so unlike the int-typed hysteresis
                // value no bits are dropped here.
                _Group0x54XX[(int)CFG_PS_ACTIVE, 71, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 71, 1] = (byte)((value)& 0xFF);
            }
        }

        /// <summary>
        /// Entry 72, the entry after TPA1, with the same layout.
        /// </summary>
        public ushort PROT_TIMER_CA_TPA2
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 72, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 72, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 72, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 72, 1] = (byte)((value)& 0xFF);
            }
        }

        public ushort PROT_TIMER_CA_TPA3
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 73, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 73, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 73, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 73, 1] = (byte)((value)& 0xFF);
            }
        }

        public ushort PROT_TIMER_CA_TPA4
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 74, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 74, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 74, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 74, 1] = (byte)((value)& 0xFF);
            }
        }

        public ushort PROT_TIMER_CA_TPA5
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 75, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 75, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 75, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 75, 1] = (byte)((value)& 0xFF);
            }
        }

        public ushort PROT_TIMER_CA_TPA6
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 76, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 76, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 76, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 76, 1] = (byte)((value)& 0xFF);
            }
        }

        public ushort PROT_TIMER_CA_TPA7
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 77, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 77, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 77, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 77, 1] = (byte)((value)& 0xFF);
            }
        }

        /// <summary>
        /// Entry 78, the last timer entry before the LOS value at entry 79.
        /// </summary>
        public ushort PROT_TIMER_CA_TPA8
        {
            get { return (ushort)((_Group0x54XX[(int)CFG_PS_ACTIVE, 78, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 78, 1]); }
            set
            {
                _Group0x54XX[(int)CFG_PS_ACTIVE, 78, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 78, 1] = (byte)((value)& 0xFF);
            }
        }

        /// <summary>
        /// Stored as the same two-byte integer at entry 79 but typed as double, so fractions cannot
        /// be kept. The setter truncates toward zero, so 2.9 becomes 2, and -1.5 becomes -1, which
        /// is written as 0xFF, 0xFF and reads back as 65535.
        /// </summary>
        public double PROT_TIMER_LOS
        {
            // The int sum is converted implicitly to double, so the getter always returns a whole
            // number between 0 and 65535.
            get { return (_Group0x54XX[(int)CFG_PS_ACTIVE, 79, 0] << 8) + _Group0x54XX[(int)CFG_PS_ACTIVE, 79, 1]; }
            set
            {
                // The value is cast to int before shifting because C# has no shift operator for
                // double.
                _Group0x54XX[(int)CFG_PS_ACTIVE, 79, 0] = (byte)(((int)value >> 8) & 0xFF);
                _Group0x54XX[(int)CFG_PS_ACTIVE, 79, 1] = (byte)(((int)value)& 0xFF);
            }
        }
        #endregion

        #region --- LABEL CONSTS ---

        /// <summary>
        /// Label start indices step by 4 (80, 84, up to 108), matching the count of 4 passed to
        /// GetStringValue, so the eight labels sit in back-to-back, non-overlapping index ranges
        /// from 80 to 111. Unlike the numeric properties above, these calls pass no parameter-set
        /// index.
        /// </summary>
        public string PROT_LABEL_1
        {
            get { return GetStringValue(_Group0x54XX, 80, 4); }
            // PadRight(8) fills shorter text with spaces up to 8 characters but does not shorten
            // longer text; a null value throws NullReferenceException before SetStringValue runs.
            set { SetStringValue(_Group0x54XX, 80, value.PadRight(8)); }
        }

        /// <summary>
        /// Starts at 84, directly after the four entries of label 1.
        /// </summary>
        public string PROT_LABEL_2
        {
            get { return GetStringValue(_Group0x54XX, 84, 4); }
            set { SetStringValue(_Group0x54XX, 84, value.PadRight(8)); }
        }

        public string PROT_LABEL_3
        {
            get { return GetStringValue(_Group0x54XX, 88, 4); }
            set { SetStringValue(_Group0x54XX, 88, value.PadRight(8)); }
        }

        public string PROT_LABEL_4
        {
            get { return GetStringValue(_Group0x54XX, 92, 4); }
            set { SetStringValue(_Group0x54XX, 92, value.PadRight(8)); }
        }

        public string PROT_LABEL_5
        {
            get { return GetStringValue(_Group0x54XX, 96, 4); }
            set { SetStringValue(_Group0x54XX, 96, value.PadRight(8)); }
        }

        public string PROT_LABEL_6
        {
            get { return GetStringValue(_Group0x54XX, 100, 4); }
            set { SetStringValue(_Group0x54XX, 100, value.PadRight(8)); }
        }

        public string PROT_LABEL_7
        {
            get { return GetStringValue(_Group0x54XX, 104, 4); }
            set { SetStringValue(_Group0x54XX, 104, value.PadRight(8)); }
        }

        /// <summary>
        /// Starts at 108, the final slot of the 80 to 111 label range.
        /// </summary>
        public string PROT_LABEL_8
        {
            get { return GetStringValue(_Group0x54XX, 108, 4); }
            set { SetStringValue(_Group0x54XX, 108, value.PadRight(8)); }
        }
        #endregion

        #region --- DETECT EN FLAGS ---

        /// <summary>
        /// Each flag is a one-bit field of _Group0x55XX, and the arguments give the word index, the
        /// bit position and the width. Word 0 holds six flags at bits 15 down to 10. The enum is
        /// cast to ushort on write, and the result read back is cast to EnableStatus.
        /// </summary>
        public EnableStatus PROT_EN_CS_OV_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 15, 1); } set { SetBitField(_Group0x55XX, 0, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_UV_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 14, 1); } set { SetBitField(_Group0x55XX, 0, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OE_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 13, 1); } set { SetBitField(_Group0x55XX, 0, 13, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_UE_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 12, 1); } set { SetBitField(_Group0x55XX, 0, 12, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_VIMB_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 11, 1); } set { SetBitField(_Group0x55XX, 0, 11, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_RP_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 0, 10, 1); } set { SetBitField(_Group0x55XX, 0, 10, (ushort)value, 1); } }

        /// <summary>
        /// Reads and writes an 8-bit field of word 0 with start bit 7, returned as a plain byte
        /// rather than an enum; the byte is passed straight to SetBitField without a cast.
        /// </summary>
        public byte PROT_EN_CS_MASKS { get { return GetBitField(_Group0x55XX, 0, 7, 8); } set { SetBitField(_Group0x55XX, 0, 7, value, 8); } }

        /// <summary>
        /// Word 1 holds eight flags, OT1 at bit 15 down to OT8 at bit 8, one bit each.
        /// </summary>
        public EnableStatus PROT_EN_CS_OT1_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 15, 1); } set { SetBitField(_Group0x55XX, 1, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT2_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 14, 1); } set { SetBitField(_Group0x55XX, 1, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT3_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 13, 1); } set { SetBitField(_Group0x55XX, 1, 13, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT4_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 12, 1); } set { SetBitField(_Group0x55XX, 1, 12, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT5_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 11, 1); } set { SetBitField(_Group0x55XX, 1, 11, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT6_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 10, 1); } set { SetBitField(_Group0x55XX, 1, 10, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT7_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 9, 1); } set { SetBitField(_Group0x55XX, 1, 9, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CS_OT8_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 1, 8, 1); } set { SetBitField(_Group0x55XX, 1, 8, (ushort)value, 1); } }

        /// <summary>
        /// The same 8-bit field with start bit 7 as PROT_EN_CS_MASKS, but in word 1.
        /// </summary>
        public byte PROT_EN_CS_OT_MASK { get { return GetBitField(_Group0x55XX, 1, 7, 8); } set { SetBitField(_Group0x55XX, 1, 7, value, 8); } }

        /// <summary>
        /// Word 2 uses only bits 15 to 13, for three flags.
        /// </summary>
        public EnableStatus PROT_EN_NCS_LOS_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 2, 15, 1); } set { SetBitField(_Group0x55XX, 2, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_PAR_START_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 2, 14, 1); } set { SetBitField(_Group0x55XX, 2, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_PAR_SHUT_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 2, 13, 1); } set { SetBitField(_Group0x55XX, 2, 13, (ushort)value, 1); } }

        /// <summary>
        /// Word 3 holds eight flags at bits 15 to 8, with ST01 to ST07 following the OT flag in the
        /// top bit.
        /// </summary>
        public EnableStatus PROT_EN_NCS_OT_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 15, 1); } set { SetBitField(_Group0x55XX, 3, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST01_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 14, 1); } set { SetBitField(_Group0x55XX, 3, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST02_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 13, 1); } set { SetBitField(_Group0x55XX, 3, 13, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST03_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 12, 1); } set { SetBitField(_Group0x55XX, 3, 12, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST04_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 11, 1); } set { SetBitField(_Group0x55XX, 3, 11, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST05_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 10, 1); } set { SetBitField(_Group0x55XX, 3, 10, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST06_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 9, 1); } set { SetBitField(_Group0x55XX, 3, 9, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCS_ST07_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 3, 8, 1); } set { SetBitField(_Group0x55XX, 3, 8, (ushort)value, 1); } }

        /// <summary>
        /// Word 4 holds three flags at bits 15 to 13.
        /// </summary>
        public EnableStatus PROT_EN_LIM_FCL_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 4, 15, 1); } set { SetBitField(_Group0x55XX, 4, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_LIM_UF_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 4, 14, 1); } set { SetBitField(_Group0x55XX, 4, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_LIM_PL_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 4, 13, 1); } set { SetBitField(_Group0x55XX, 4, 13, (ushort)value, 1); } }

        /// <summary>
        /// Word 5 holds a single flag at bit 15.
        /// </summary>
        public EnableStatus PROT_EN_CA_LOCAN_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 5, 15, 1); } set { SetBitField(_Group0x55XX, 5, 15, (ushort)value, 1); } }

        /// <summary>
        /// Word 6 holds eight flags, TPA1 at bit 15 down to TPA8 at bit 8.
        /// </summary>
        public EnableStatus PROT_EN_CA_TPA1_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 15, 1); } set { SetBitField(_Group0x55XX, 6, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA2_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 14, 1); } set { SetBitField(_Group0x55XX, 6, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA3_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 13, 1); } set { SetBitField(_Group0x55XX, 6, 13, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA4_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 12, 1); } set { SetBitField(_Group0x55XX, 6, 12, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA5_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 11, 1); } set { SetBitField(_Group0x55XX, 6, 11, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA6_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 10, 1); } set { SetBitField(_Group0x55XX, 6, 10, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA7_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 9, 1); } set { SetBitField(_Group0x55XX, 6, 9, (ushort)value, 1); } }
        public EnableStatus PROT_EN_CA_TPA8_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 6, 8, 1); } set { SetBitField(_Group0x55XX, 6, 8, (ushort)value, 1); } }

        /// <summary>
        /// Word 7, the highest word index used here, holds three flags at bits 15 to 13.
        /// </summary>
        public EnableStatus PROT_EN_NCA_SWD_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 7, 15, 1); } set { SetBitField(_Group0x55XX, 7, 15, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCA_HWD_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 7, 14, 1); } set { SetBitField(_Group0x55XX, 7, 14, (ushort)value, 1); } }
        public EnableStatus PROT_EN_NCA_ST08_MASK { get { return (EnableStatus)GetBitField(_Group0x55XX, 7, 13, 1); } set { SetBitField(_Group0x55XX, 7, 13, (ushort)value, 1); } }
        #endregion

        #endregion

        #region === Service1 ===

        /// <summary>
        /// CAN addresses use _Group0x60XX with the same active-set, two-byte, high-byte-first
        /// layout as the timers, at entries 0, 1 and 2. For example, 0x0123 is stored as 0x01 at
        /// position 0 and 0x23 at position 1.
        /// </summary>
        public ushort CAN_DVR_ADDR
        {
            get { return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0, 1]); }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0, 1] = (byte)((value) & 0xFF);
            }
        }

        /// <summary>
        /// Entry 1 of the active set in _Group0x60XX.
        /// </summary>
        public ushort CAN_ECU_ADDR01
        {
            get { return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 1, 1]); }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 1, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 1, 1] = (byte)((value) & 0xFF);
            }
        }

        /// <summary>
        /// Entry 2, the last _Group0x60XX entry used here.
        /// </summary>
        public ushort CAN_ECU_ADDR02
        {
            get { return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 2, 1]); }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 2, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 2, 1] = (byte)((value) & 0xFF);
            }
        }
        #endregion
    }
}
