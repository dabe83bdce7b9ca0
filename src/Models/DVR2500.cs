/*
 * Maps the raw register bytes of a DVR2500 onto typed readings and settings on top of the base DVR
 * class. Most members read or write one 16-bit register as a high byte and a low byte, combined as
 * (b0 << 8) + b1, in the `_Group0xNNXX` arrays, indexed by preset, register, then byte. Every
 * preset-indexed member uses the slot chosen by `CFG_PS_ACTIVE`, which is itself stored at
 * `_Group0x53XX[0, 0]`. Changing `CFG_PS_ACTIVE` therefore redirects all of those getters and
 * setters to another preset's bytes. Scaled values multiply the raw number on read and divide it
 * out with `Math.Round` on write. For example, register bytes 0x12 and 0x34 give 4660, which
 * `REG_IA` reports as 4.66; setting `PROT_LEVEL_NCA_BAT_LOW` to 12.34 stores 1234 as bytes 0x04
 * and 0xD2. Flag and status members pass fixed positional arguments to the base class's
 * `GetBitField` and `SetBitField`.
 */
using System;

namespace DVR_Portal_2_0
{
    namespace Models
    {
        /// <summary>
        /// DVR2500段
        /// </summary>
        public class DVR2500 : DVR
        {
            #region Property

            /// <summary>
            /// Unlike the three-dimensional preset groups, this group is a plain two-dimensional
            /// byte array with no preset index. The setter replaces the whole array reference, so
            /// the register count below follows whatever array was last assigned.
            /// </summary>
            public override byte[,] Group0x80XX { get => _Group0x80XX; set => _Group0x80XX = value; }

            #endregion Property
            #region Method

            /// <summary>
            /// The first register address of the 0x80XX group, paired with
            /// `Group0x80XXNumberOfRegisters` to describe the span of registers this array holds.
            /// </summary>
            public override ushort Group0x80XXStartAddress => 0x8000;

            /// <summary>
            /// `Length` on a two-dimensional array counts every element, so halving it treats each
            /// register as two bytes. For example, a `byte[40, 2]` gives 80 / 2 = 40 registers, and
            /// integer division drops a leftover byte, so 81 elements also give 40. A null
            /// `_Group0x80XX` makes this property throw.
            /// </summary>
            public override ushort Group0x80XXNumberOfRegisters => (ushort)(_Group0x80XX.Length / 2);

            /// <summary>
            /// 发动机线电流
            /// </summary>
            public override ushort GEN_IA => (ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 8, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 8, 1]);
            /// <summary>
            /// 发动机相电流
            /// </summary>
            public override ushort GEN_IC => (ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 10, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 10, 1]);
            /// <summary>
            /// 发动机平均线电压
            /// </summary>
            public override double GEN_VUTIL => UIValueBasedOnGeneratorVoltageUnits((uint)((_Group0x10XX[(int)CFG_PS_ACTIVE, 12, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 12, 1]));
            /// <summary>
            /// 调整器线电流 [A]
            /// </summary>
            public override double REG_IA => (UInt16)((_Group0x20XX[(int)CFG_PS_ACTIVE, 8, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 8, 1]) * 0.001;
            /// <summary>
            /// 调整器相电流 [A]
            /// </summary>
            public override double REG_IC => (UInt16)((_Group0x20XX[(int)CFG_PS_ACTIVE, 10, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 10, 1]) * 0.001;
            /// <summary>
            /// 调整器线电压
            /// </summary>
            public override double REG_VUTIL => (UInt16)((_Group0x20XX[(int)CFG_PS_ACTIVE, 24, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 24, 1]) * 0.1;
            /// <summary>
            /// DVR直流电压
            /// </summary>
            public override double M_DVR_VBAT => (UInt16)((_Group0x30XX[(int)CFG_PS_ACTIVE, 11, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 11, 1]) * 0.01;
            /// <summary>
            /// 数字输入10 - IND_DIGITAL_IN_10
            /// </summary>
            public override DigitalInputStatus IND_DIGITAL_IN_10 => (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 10, 1);
            /// <summary>
            /// 数字输入9 - IND_DIGITAL_IN_09
            /// </summary>
            public override DigitalInputStatus IND_DIGITAL_IN_09 => (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 9, 1);
            /// <summary>
            /// 数字输入8 - IND_DIGITAL_IN_08
            /// </summary>
            public override DigitalInputStatus IND_DIGITAL_IN_08 => (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 8, 1);
            /// <summary>
            /// 数字输入7 - IND_DIGITAL_IN_07
            /// </summary>
            public override DigitalInputStatus IND_DIGITAL_IN_07 => (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 7, 1);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_ST09
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_ST09 => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 9, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_AUX_LOS
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_AUX_LOS => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 7, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_BAT_LOW
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_BAT_LOW => (GeneratorStatus)GetBitField(_Group0x31XX, 7, 5, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT1
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT1 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 15, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT2
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT2 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 13, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT3
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT3 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 11, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT4
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT4 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 9, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT5
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT5 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 7, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT6
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT6 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 5, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT7
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT7 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 3, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_OCKT8
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_OCKT8 => (GeneratorStatus)GetBitField(_Group0x31XX, 8, 1, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT1
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT1 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 15, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT2
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT2 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 13, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT3
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT3 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 11, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT4
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT4 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 9, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT5
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT5 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 7, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT6
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT6 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 5, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT7
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT7 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 3, 2);
            /// <summary>
            /// 发电机状态 - PROT_IND_NCA_SCKT8
            /// </summary>
            public override GeneratorStatus PROT_IND_NCA_SCKT8 => (GeneratorStatus)GetBitField(_Group0x31XX, 9, 1, 2);
            /// <summary>
            /// DVR活动预设
            /// </summary>
            public override ActivePreset CFG_PS_ACTIVE { get => (ActivePreset)((_Group0x53XX[0, 0, 0] << 8) + _Group0x53XX[0, 0, 1]); set { int tmp = (int)value; _Group0x53XX[0, 0, 0] = (byte)((tmp >> 8) & 0xFF); _Group0x53XX[0, 0, 1] = (byte)((tmp) & 0xFF); } }
            /// <summary>
            /// 预设编辑模式
            /// </summary>
            public override PresetEditMode CFG_PS_EDIT_MODE { get => (PresetEditMode)((_Group0x53XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x53XX[(int)CFG_PS_ACTIVE, 1, 1]); set { int tmp = (int)value; _Group0x53XX[(int)CFG_PS_ACTIVE, 1, 0] = (byte)((tmp >> 8) & 0xFF); _Group0x53XX[(int)CFG_PS_ACTIVE, 1, 1] = (byte)((tmp) & 0xFF); } }
            /// <summary>
            /// 启用 IFOC 保护
            /// </summary>
            public override EnableStatus PROT_EN_NCS_IFOC { get => (EnableStatus)GetBitField(_Group0x54XX, 2, 12, 1); set => SetBitField(_Group0x54XX, 2, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_ST09 启用发电机停止保护 [2/3 相线电压 / 400]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_ST09 { get => (EnableStatus)GetBitField(_Group0x54XX, 7, 12, 1); set => SetBitField(_Group0x54XX, 7, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_AUX_LOS 启用发电机停止保护 [CT 线路丢失]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_AUX_LOS { get => (EnableStatus)GetBitField(_Group0x54XX, 7, 11, 1); set => SetBitField(_Group0x54XX, 7, 11, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_BAT_LOW 启用发电机停止保护 [直流电压偏低]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_BAT_LOW { get => (EnableStatus)GetBitField(_Group0x54XX, 7, 10, 1); set => SetBitField(_Group0x54XX, 7, 10, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT1 启用发电机停止保护 [短路保护，永久性，区域 1]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT1 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 15, 1); set => SetBitField(_Group0x54XX, 8, 15, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT2 启用发电机停止保护 [短路保护，临时，区域 1]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT2 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 14, 1); set => SetBitField(_Group0x54XX, 8, 14, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT3 启用发电机停止保护 [短路，永久性，区域 2]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT3 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 13, 1); set => SetBitField(_Group0x54XX, 8, 13, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT4 启用发电机停止保护 [短路保护，临时，区域 2]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT4 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 12, 1); set => SetBitField(_Group0x54XX, 8, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT5 启用发电机停止保护 [短路保护，永久性，区域 3]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT5 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 11, 1); set => SetBitField(_Group0x54XX, 8, 11, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT6 启用发电机停止保护 [过流保护，临时，区域 3]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT6 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 10, 1); set => SetBitField(_Group0x54XX, 8, 10, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT7 启用发电机停止保护 [短路，永久性，区域 4]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT7 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 9, 1); set => SetBitField(_Group0x54XX, 8, 9, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT8 启用发电机停止保护 [过流保护，临时，区域 4]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT8 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 8, 1); set => SetBitField(_Group0x54XX, 8, 8, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT1 启用发电机停止保护 [发电机短路，区域 1]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT1 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 7, 1); set => SetBitField(_Group0x54XX, 8, 7, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT2 启用发电机停止保护 [发电机短路，区域 1]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT2 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 6, 1); set => SetBitField(_Group0x54XX, 8, 6, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT3 启用发电机停止保护 [发电机短路，区域 2]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT3 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 5, 1); set => SetBitField(_Group0x54XX, 8, 5, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT4 启用发电机停止保护 [发电机短路，区域 2]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT4 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 4, 1); set => SetBitField(_Group0x54XX, 8, 4, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT5 启用发电机停止保护 [发电机短路，区域 3]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT5 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 3, 1); set => SetBitField(_Group0x54XX, 8, 3, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT6 启用发电机停止保护 [发电机短路，区域 3]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT6 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 2, 1); set => SetBitField(_Group0x54XX, 8, 2, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT7 启用发电机停止保护 [发电机短路，区域 4]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT7 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 1, 1); set => SetBitField(_Group0x54XX, 8, 1, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT8 启用发电机停止保护 [发电机短路，区域 4]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT8 { get => (EnableStatus)GetBitField(_Group0x54XX, 8, 0, 1); set => SetBitField(_Group0x54XX, 8, 0, (ushort)value, 1); }
            /// <summary>
            /// 启用 IFOC 保护遮罩
            /// </summary>
            public override EnableStatus PROT_EN_NCS_IFOC_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 2, 12, 1); set => SetBitField(_Group0x55XX, 2, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_ST09 启用发电机停止保护遮罩 [2/3 相线电压 / 400 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_ST09_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 7, 12, 1); set => SetBitField(_Group0x55XX, 7, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_AUX_LOS 启用发电机停止保护遮罩 [CT 线路丢失遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_AUX_LOS_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 7, 11, 1); set => SetBitField(_Group0x55XX, 7, 11, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_BAT_LOW 启用发电机停止保护遮罩 [直流电压偏低遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_BAT_LOW_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 7, 10, 1); set => SetBitField(_Group0x55XX, 7, 10, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT1 启用发电机停止保护遮罩 [短路保护，永久性，区域 1 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT1_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 15, 1); set => SetBitField(_Group0x55XX, 8, 15, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT2 启用发电机停止保护遮罩 [短路保护，临时，区域 1 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT2_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 14, 1); set => SetBitField(_Group0x55XX, 8, 14, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT3 启用发电机停止保护遮罩 [短路，永久性，区域 2 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT3_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 13, 1); set => SetBitField(_Group0x55XX, 8, 13, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT4 启用发电机停止保护遮罩 [短路保护，临时，区域 2 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT4_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 12, 1); set => SetBitField(_Group0x55XX, 8, 12, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT5 启用发电机停止保护遮罩 [短路保护，永久性，区域 3 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT5_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 11, 1); set => SetBitField(_Group0x55XX, 8, 11, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT6 启用发电机停止保护遮罩 [过流保护，临时，区域 3 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT6_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 10, 1); set => SetBitField(_Group0x55XX, 8, 10, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT7 启用发电机停止保护遮罩 [短路，永久性，区域 4 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT7_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 9, 1); set => SetBitField(_Group0x55XX, 8, 9, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_OCKT8 启用发电机停止保护遮罩 [过流保护，临时，区域 4 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_OCKT8_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 8, 1); set => SetBitField(_Group0x55XX, 8, 8, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT1 启用发电机停止保护遮罩 [发电机短路，区域 1 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT1_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 7, 1); set => SetBitField(_Group0x55XX, 8, 7, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT2 启用发电机停止保护遮罩 [发电机短路，区域 1 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT2_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 6, 1); set => SetBitField(_Group0x55XX, 8, 6, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT3 启用发电机停止保护遮罩 [发电机短路，区域 2 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT3_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 5, 1); set => SetBitField(_Group0x55XX, 8, 5, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT4 启用发电机停止保护遮罩 [发电机短路，区域 2 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT4_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 4, 1); set => SetBitField(_Group0x55XX, 8, 4, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT5 启用发电机停止保护遮罩 [发电机短路，区域 3 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT5_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 3, 1); set => SetBitField(_Group0x55XX, 8, 3, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT6 启用发电机停止保护遮罩 [发电机短路，区域 3 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT6_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 2, 1); set => SetBitField(_Group0x55XX, 8, 2, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT7 启用发电机停止保护遮罩 [发电机短路，区域 4 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT7_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 1, 1); set => SetBitField(_Group0x55XX, 8, 1, (ushort)value, 1); }
            /// <summary>
            /// PROT_EN_NCA_SCKT8 启用发电机停止保护遮罩 [发电机短路，区域 4 遮罩]
            /// </summary>
            public override EnableStatus PROT_EN_NCA_SCKT8_MASK { get => (EnableStatus)GetBitField(_Group0x55XX, 8, 0, 1); set => SetBitField(_Group0x55XX, 8, 0, (ushort)value, 1); }
            /// <summary>
            /// 电压匹配系统输入极性
            /// </summary>
            public override SignalPolarity POL_V_MATCH { get => (SignalPolarity)GetBitField(_Group0x63XX, 0, 11, 1); set => SetBitField(_Group0x63XX, 0, 11, (ushort)value, 1); }
            /// <summary>
            /// 电压匹配系统带宽
            /// </summary>
            public override double CFG_VMATCH_BAND { get => ((_Group0x63XX[(int)CFG_PS_ACTIVE, 30, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 1]) * 0.1d; set { _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 0] = (byte)((((ushort)Math.Round(value * 10d)) >> 8) & 0xFF); _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 1] = (byte)((((ushort)Math.Round(value * 10d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_ST09 启用发电机停止保护 [2/3 相线电压 / 400 设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_ST09 { get => ((_Group0x70XX[(int)CFG_PS_ACTIVE, 13, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 1]) * 0.1d; set { _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 0] = (byte)((((ushort)Math.Round(value * 10d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 1] = (byte)((((ushort)Math.Round(value * 10d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_AUX_LOS 启用发电机停止保护 [CT 线路丢失设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_AUX_LOS { get => ((_Group0x70XX[(int)CFG_PS_ACTIVE, 14, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 1]) * 0.001d; set { _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 0] = (byte)((((ushort)Math.Round(value * 1000d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 1] = (byte)((((ushort)Math.Round(value * 1000d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_BAT_LOW 启用发电机停止保护 [直流电压偏低设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_BAT_LOW { get => ((_Group0x70XX[(int)CFG_PS_ACTIVE, 15, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 1]) * 0.01d; set { _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 0] = (byte)((((ushort)Math.Round(value * 100d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 1] = (byte)((((ushort)Math.Round(value * 100d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_OCKT 启用发电机停止保护 [过负荷保护率设置]
            /// </summary>
            public override short PROT_LEVEL_NCA_OCKT { get => (short)((_Group0x70XX[(int)CFG_PS_ACTIVE, 16, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 1]); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 0] = (byte)(((ushort)value >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 1] = (byte)(((ushort)value) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_SCKT 启用发电机停止保护 [发电机短路保护率设置]
            /// </summary>
            public override short PROT_LEVEL_NCA_SCKT { get => (short)((_Group0x70XX[(int)CFG_PS_ACTIVE, 17, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 1]); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 0] = (byte)(((ushort)value >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 1] = (byte)(((ushort)value) & 0xFF); } }
            #endregion Method
        }
    }
}
