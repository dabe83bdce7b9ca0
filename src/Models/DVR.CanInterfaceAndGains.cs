/*
 * Presents the bytes of three register groups, _Group0x60XX, _Group0x61XX and _Group0x62XX, as
 * typed properties of DVR. Each register is two bytes addressed as [parameter set, register,
 * byte], with byte 0 the high byte and byte 1 the low byte. Getters join the pair and setters
 * split a value back into it. Every direct array access uses CFG_PS_ACTIVE as the first index, so
 * these properties read and write only the active parameter set's copy of a register, and changing
 * CFG_PS_ACTIVE changes what all of them return. Flags go through GetBitField and SetBitField, and
 * gains use two registers each via GetSignedFixedValue and GetSignedFixedWords.
 */
using System;
using System.Linq.Expressions;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        #region 0x60xx
        /// <summary>
        /// CAN_ECU_ADDR03 through CAN_ECU_ADDR16 each map one whole register, 0x03 through 0x10, so
        /// the register index is the number in the name written in hex.
        /// </summary>
        public  ushort CAN_ECU_ADDR03
        {
            get
            {
                // The bytes are promoted to int before the shift, so the high byte moves into bits
                // 8 to 15 without loss, and adding the low byte cannot carry. For bytes 0x12 and
                // 0x34 this gives 0x1200 + 0x34 = 0x1234, which is 4660 and always fits the ushort
                // cast.
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x03, 0x01]);
            }
            set
            {
                // Shifting right by 8 and masking keeps the high byte, and the low byte is written
                // next. Writing 4660 stores 0x12 in byte 0 and 0x34 in byte 1, the same order the
                // getter reads them. The two writes are separate statements, so between them the
                // register holds the new high byte with the old low byte.
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x03, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR04
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x04, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x04, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR05
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x05, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x05, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x05, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x05, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR06
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x06, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x06, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x06, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x06, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR07
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x07, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x07, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x07, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x07, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR08
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x08, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x08, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x08, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x08, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR09
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x09, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x09, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x09, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x09, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR10
        {
            get
            {
                // From here on the hex register index differs in spelling from the decimal number
                // in the name: ADDR10 is register 0x0A.
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0A, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0A, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0A, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0A, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR11
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0B, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0B, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0B, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0B, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR12
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0C, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0C, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0C, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0C, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR13
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0D, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0D, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0D, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0D, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR14
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0E, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0E, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0E, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0E, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR15
        {
            get
            {
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x0F, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0F, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0F, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x0F, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        public ushort CAN_ECU_ADDR16
        {
            get
            {
                // ADDR16 is register 0x10, the last address slot; register 0x11 holds the message
                // enable flags instead.
                return (ushort)((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x10, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x10, 0x01]);
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x10, 0x00] = (byte)(((value) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x10, 0x01] = (byte)(((value)) & 0xff);
            }
        }
        /// <summary>
        /// CAN_MSG1_EN to CAN_MSG8_EN share register 0x11, and each passes a width of 1. The
        /// position argument goes down from 0xF for message 1 to 0x8 for message 8, one step per
        /// message, so message n uses position 0x10 minus n.
        /// </summary>
        public EnableStatus CAN_MSG1_EN
        {
            get
            {
                // The raw field is cast straight to EnableStatus, and an enum cast does not check
                // that a matching member exists, so a number with no named member comes back
                // without error.
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xF, 0x1);
            }
            set
            {
                // The enum is narrowed to ushort before the call. The width argument 1 is passed
                // alongside it, and how any wider value is trimmed is left to SetBitField.
                SetBitField(_Group0x60XX, 0x11, 0xF, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG2_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xE, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0xE, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG3_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xD, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0xD, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG4_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xC, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0xC, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG5_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xB, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0xB, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG6_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0xA, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0xA, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG7_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0x9, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0x9, (ushort)value, 0x1);
            }
        }
        public EnableStatus CAN_MSG8_EN
        {
            get
            {
                return (EnableStatus)GetBitField(_Group0x60XX, 0x11, 0x8, 0x1);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x11, 0x8, (ushort)value, 0x1);
            }
        }
        /// <summary>
        /// CAN_MSG_TIME_1 to CAN_MSG_TIME_7 use registers 0x12 to 0x18. Each holds an unsigned
        /// 16-bit count scaled by 0.001, so the readable range is 0 to 65.535 in steps of 0.001.
        /// </summary>
        public double CAN_MSG_TIME_1
        {
            get
            {
                // Raw 250 (bytes 0x00, 0xFA) reads back as 250 * 0.001 = 0.25. The result is a
                // double, so it may not be an exact decimal.
                return  ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x12, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x12, 0x01])*.001;
            }
            set
            {
                // Math.Round picks the nearest count before the split, so 0.2504 stores 250 and
                // 0.2506 stores 251. Without a rounding mode, halfway results go to the even
                // count. Only the low 16 bits survive the masks: 70 becomes 70000, stored as 70000
                // - 65536 = 4464 and read back as 4.464, and -1 becomes -1000, stored as 0xFC18
                // and read back as 64.536.
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x12, 0x00] = (byte)((((int)Math.Round(value*1000d)) >> 8) & 0xff);
                // The product is computed and rounded again for the low byte. Both calls give the
                // same count for the same value, so the two bytes agree.
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x12, 0x01] = (byte)((((int)Math.Round(value*1000d)))     & 0xff);
            }
        }
        public double CAN_MSG_TIME_2
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x13, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x13, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x13, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x13, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        public double CAN_MSG_TIME_3
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x14, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x14, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x14, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x14, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        public double CAN_MSG_TIME_4
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x15, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x15, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x15, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x15, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        public double CAN_MSG_TIME_5
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x16, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x16, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x16, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x16, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        public double CAN_MSG_TIME_6
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x17, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x17, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x17, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x17, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        public double CAN_MSG_TIME_7
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x18, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x18, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x18, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x18, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        /// <summary>
        /// CAN_MSG1_PRI to CAN_MSG5_PRI fill register 0x19 at positions 0xF, 0xC, 0x9, 0x6 and 0x3.
        /// CAN_MSG6_PRI to CAN_MSG8_PRI use register 0x1A. Each step of 3 between positions matches
        /// the width argument 3.
        /// </summary>
        public int CAN_MSG1_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x19, 0xF, 0x3);
            }
            set
            {
                // In the default unchecked context the int is cast to ushort, so a negative
                // priority such as -1 arrives as 0xFFFF. What survives of it depends on how
                // SetBitField applies the width 3.
                SetBitField(_Group0x60XX, 0x19, 0xF, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG2_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x19, 0xC, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x19, 0xC, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG3_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x19, 0x9, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x19, 0x9, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG4_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x19, 0x6, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x19, 0x6, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG5_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x19, 0x3, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x19, 0x3, (ushort)value, 0x3);
            }
        }
        /// <summary>
        /// Message 6 starts a new register, 0x1A, back at position 0xF, because register 0x19 has
        /// no room for a sixth field at the step of 3.
        /// </summary>
        public int CAN_MSG6_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1A, 0xF, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1A, 0xF, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG7_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1A, 0xC, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1A, 0xC, (ushort)value, 0x3);
            }
        }
        public int CAN_MSG8_PRI
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1A, 0x9, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1A, 0x9, (ushort)value, 0x3);
            }
        }
        /// <summary>
        /// The four bit-timing fields share register 0x1B: CAN_BIT_RJW at 0xF with width 2, then
        /// CAN_BIT_PHASE_SEG2 at 0xD, CAN_BIT_PHASE_SEG1 at 0xA and CAN_BIT_PROP_SEG at 0x7, each
        /// with width 3. Each position is the previous one minus the previous field's width, as in
        /// 0xF - 2 = 0xD and 0xD - 3 = 0xA.
        /// </summary>
        public int CAN_BIT_RJW
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1B, 0xF, 0x2);
            }
            set
            {
                // The int is narrowed to ushort before SetBitField, so, as with the priorities,
                // negative input arrives as a large unsigned number.
                SetBitField(_Group0x60XX, 0x1B, 0xF, (ushort)value, 0x2);
            }
        }
        public int CAN_BIT_PHASE_SEG2
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1B, 0xD, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1B, 0xD, (ushort)value, 0x3);
            }
        }
        public int CAN_BIT_PHASE_SEG1
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1B, 0xA, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1B, 0xA, (ushort)value, 0x3);
            }
        }
        public int CAN_BIT_PROP_SEG
        {
            get
            {
                return GetBitField(_Group0x60XX, 0x1B, 0x7, 0x3);
            }
            set
            {
                SetBitField(_Group0x60XX, 0x1B, 0x7, (ushort)value, 0x3);
            }
        }
        /// <summary>
        /// CAN_MSG_TIME_8 uses register 0x1C, after the bit-timing register, rather than following
        /// CAN_MSG_TIME_7 at 0x18. Its scaling, rounding and 16-bit wrap are the same as the other
        /// message times.
        /// </summary>
        public double CAN_MSG_TIME_8
        {
            get
            {
                return ((_Group0x60XX[(int)CFG_PS_ACTIVE, 0x1C, 0x00] << 8) + _Group0x60XX[(int)CFG_PS_ACTIVE, 0x1C, 0x01]) * .001;
            }
            set
            {
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x1C, 0x00] = (byte)((((int)Math.Round(value * 1000d)) >> 8) & 0xff);
                _Group0x60XX[(int)CFG_PS_ACTIVE, 0x1C, 0x01] = (byte)((((int)Math.Round(value * 1000d))) & 0xff);
            }
        }
        #endregion
        #region 0x61xx
        /// <summary>
        /// The 0x61 properties read registers 0x00 to 0x04, each as one 16-bit number.
        /// </summary>
        public DVRInterfaceControl UNIT_IFACE_CONTROL
        {
            get
            {
                // The combined number, 0 to 65535, is cast directly to DVRInterfaceControl.
                // Combinations or values without a named member are kept as they are, because enum
                // casts do not check.
                return (DVRInterfaceControl)((_Group0x61XX[(int)CFG_PS_ACTIVE, 0x00, 0x00] << 8) + _Group0x61XX[(int)CFG_PS_ACTIVE, 0x00, 0x01]);
            }
            set
            {
                // The enum is widened to int, and only its low 16 bits are stored. Any higher bits
                // of the value are dropped, so such a value reads back different.
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x00, 0x00] = (byte)((((int)value) >> 8) & 0xff);
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x00, 0x01] = (byte)((((int)value)) & 0xff);
            }
        }
        /// <summary>
        /// This uses the same 16-bit layout as UNIT_IFACE_CONTROL, on register 0x01, cast to
        /// DVRInterfaceStatus.
        /// </summary>
        public DVRInterfaceStatus UNIT_IFACE_STATUS
        {
            get
            {
                return (DVRInterfaceStatus)((_Group0x61XX[(int)CFG_PS_ACTIVE, 0x01, 0x00] << 8) + _Group0x61XX[(int)CFG_PS_ACTIVE, 0x01, 0x01]);
            }
            set
            {
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x01, 0x00] = (byte)((((int)value) >> 8) & 0xff);
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x01, 0x01] = (byte)((((int)value)) & 0xff);
            }
        }
        public int UNIT_EVENT_HIST_INDEX
        {
            get
            {
                // The property is declared as int but is built from two bytes, so the getter only
                // yields 0 to 65535.
                return (_Group0x61XX[(int)CFG_PS_ACTIVE, 0x02, 0x00] << 8) + _Group0x61XX[(int)CFG_PS_ACTIVE, 0x02, 0x01];
            }
            set
            {
                // The masks keep the low 16 bits. Setting 65536 stores 0, and setting -1 stores
                // 0xFFFF, which reads back as 65535.
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x02, 0x00] = (byte)((value >> 8) & 0xff);
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x02, 0x01] = (byte)((value) & 0xff);
            }
        }
        /// <summary>
        /// Register 0x03 uses the same int mapping as UNIT_EVENT_HIST_INDEX, with the same 0 to
        /// 65535 range and the same wrap on write.
        /// </summary>
        public int UNIT_EVENT_HIST_COUNT
        {
            get
            {
                return (_Group0x61XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] << 8) + _Group0x61XX[(int)CFG_PS_ACTIVE, 0x03, 0x01];
            }
            set
            {
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] = (byte)((value >> 8) & 0xff);
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x03, 0x01] = (byte)((value) & 0xff);
            }
        }
        public DVRState UNIT_STATE
        {
            get
            {
                // Register 0x04 is read as one 16-bit number and cast to DVRState without a range
                // check.
                return (DVRState)((_Group0x61XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] << 8) + _Group0x61XX[(int)CFG_PS_ACTIVE, 0x04, 0x01]);
            }
            set
            {
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] = (byte)((((int)value) >> 8) & 0xff);
                _Group0x61XX[(int)CFG_PS_ACTIVE, 0x04, 0x01] = (byte)((((int)value)    ) & 0xff);
            }
        }
        #endregion
        #region 0x62xx

        /// <summary>
        /// Each gain spans two consecutive registers: the even register holds word l and the odd
        /// one holds word r, both high byte first. GAIN_AVR_KP uses 0x00 and 0x01, and the later
        /// gains follow in steps of two up to GAIN_PF_KP at 0x12 and 0x13.
        /// </summary>
        public double GAIN_AVR_KP
        {
            get
            {
                // Casting the joined int to short reinterprets it as signed 16-bit: bytes 0xFF,
                // 0xFE make 65534, which becomes -2, while 0x00, 0x05 stay 5. Both words then go
                // to GetSignedFixedValue, which produces the double.
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x00, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x00, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x01, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x01, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                // l and r start at 0 and are filled through ref by GetSignedFixedWords, so the
                // four array writes must come after that call.
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                // For a negative word the right shift keeps the sign, and the mask still takes the
                // correct byte. For l = -2, (l >> 8) & 0xff is 0xFF and l & 0xff is 0xFE, which
                // the getter turns back into -2.
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x00, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x00, 0x01] = (byte)((l) & 0xff);
                // r goes into the odd register, in the same high-then-low byte order as l.
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x01, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x01, 0x01] = (byte)((r) & 0xff);
            }
        }
        /// <summary>
        /// KI uses registers 0x02 and 0x03, with the same signed-word decoding as KP.
        /// </summary>
        public double GAIN_AVR_KI
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x02, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x02, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x03, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                // Whatever words GetSignedFixedWords returns are stored unchanged, so any limit on
                // the value's range is set inside that call.
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x02, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x02, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x03, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x03, 0x01] = (byte)((r) & 0xff);
            }
        }
        /// <summary>
        /// KD takes registers 0x04 and 0x05, completing the AVR set of three gains.
        /// </summary>
        public double GAIN_AVR_KD
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x04, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x05, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x05, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x04, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x04, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x05, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x05, 0x01] = (byte)((r) & 0xff);
            }
        }
        /// <summary>
        /// The FCR gains use registers 0x06 to 0x0B in KP, KI, KD order, two registers per gain.
        /// </summary>
        public double GAIN_FCR_KP
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x06, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x06, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x07, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x07, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x06, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x06, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x07, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x07, 0x01] = (byte)((r) & 0xff);
            }
        }
        public double GAIN_FCR_KI
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x08, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x08, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x09, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x09, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x08, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x08, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x09, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x09, 0x01] = (byte)((r) & 0xff);
            }
        }
        public double GAIN_FCR_KD
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0A, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0A, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0B, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0B, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0A, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0A, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0B, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0B, 0x01] = (byte)((r) & 0xff);
            }
        }
        /// <summary>
        /// The VAR gains take registers 0x0C to 0x11 in the same KP, KI, KD order.
        /// </summary>
        public double GAIN_VAR_KP
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0C, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0C, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0D, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0D, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0C, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0C, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0D, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0D, 0x01] = (byte)((r) & 0xff);
            }
        }
        public double GAIN_VAR_KI
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0E, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0E, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x0F, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0F, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0E, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0E, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0F, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x0F, 0x01] = (byte)((r) & 0xff);
            }
        }
        public double GAIN_VAR_KD
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x10, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x10, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x11, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x11, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x10, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x10, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x11, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x11, 0x01] = (byte)((r) & 0xff);
            }
        }
        /// <summary>
        /// GAIN_PF_KP uses registers 0x12 and 0x13 and is decoded and encoded the same way as the
        /// other gains.
        /// </summary>
        public double GAIN_PF_KP
        {
            get
            {
                short l = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x12, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x12, 0x01]);
                short r = (short)((_Group0x62XX[(int)CFG_PS_ACTIVE, 0x13, 0x00] << 8) + _Group0x62XX[(int)CFG_PS_ACTIVE, 0x13, 0x01]);
                return GetSignedFixedValue(l, r);
            }
            set
            {
                short l = 0;
                short r = 0;
                GetSignedFixedWords(value, ref l, ref r);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x12, 0x00] = (byte)((l >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x12, 0x01] = (byte)((l) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x13, 0x00] = (byte)((r >> 8) & 0xff);
                _Group0x62XX[(int)CFG_PS_ACTIVE, 0x13, 0x01] = (byte)((r) & 0xff);
            }
        }
        #endregion
    }
}
