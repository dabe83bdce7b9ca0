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
            #region Field
            /// <summary>
            /// 集群0x80XX数据数组
            /// </summary>
            protected byte[,] _Group0x80XX = new byte[44, 2];

            #endregion Field
            #region Property

            public override byte[,] Group0x80XX { get => _Group0x80XX; set => _Group0x80XX = value; }

            #endregion Property
            #region Method

            public override ushort Group0x80XXStartAddress => 0x8000;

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
            public override double CFG_VMATCH_BAND { get => (double)(((_Group0x63XX[(int)CFG_PS_ACTIVE, 30, 0] << 8) + _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 1]) * 0.1d); set { _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 0] = (byte)((((ushort)(value * 10d)) >> 8) & 0xFF); _Group0x63XX[(int)CFG_PS_ACTIVE, 30, 1] = (byte)((((ushort)(value * 10d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_ST09 启用发电机停止保护 [2/3 相线电压 / 400 设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_ST09 { get => (double)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 13, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 1]) * 0.1d); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 0] = (byte)((((ushort)(value * 10d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 13, 1] = (byte)((((ushort)(value * 10d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_AUX_LOS 启用发电机停止保护 [CT 线路丢失设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_AUX_LOS { get => (double)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 14, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 1]) * 0.001d); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 0] = (byte)((((ushort)(value * 1000d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 14, 1] = (byte)((((ushort)(value * 1000d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_BAT_LOW 启用发电机停止保护 [直流电压偏低设置]
            /// </summary>
            public override double PROT_LEVEL_NCA_BAT_LOW { get => (double)(((_Group0x70XX[(int)CFG_PS_ACTIVE, 15, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 1]) * 0.01d); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 0] = (byte)((((ushort)(value * 100d)) >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 15, 1] = (byte)((((ushort)(value * 100d))) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_OCKT 启用发电机停止保护 [过负荷保护率设置]
            /// </summary>
            public override short PROT_LEVEL_NCA_OCKT { get => (short)((_Group0x70XX[(int)CFG_PS_ACTIVE, 16, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 1]); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 0] = (byte)(((ushort)value >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 16, 1] = (byte)(((ushort)value) & 0xFF); } }
            /// <summary>
            /// PROT_LEVEL_NCA_SCKT 启用发电机停止保护 [发电机短路保护率设置]
            /// </summary>
            public override short PROT_LEVEL_NCA_SCKT { get => (short)((_Group0x70XX[(int)CFG_PS_ACTIVE, 17, 0] << 8) + _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 1]); set { _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 0] = (byte)(((ushort)value >> 8) & 0xFF); _Group0x70XX[(int)CFG_PS_ACTIVE, 17, 1] = (byte)(((ushort)value) & 0xFF); } }
            /// <summary>
            /// EVENT_CMD
            /// </summary>
            public ushort EVENT_CMD => (ushort)((_Group0x80XX[0, 0] << 8) + _Group0x80XX[0, 1]);
            /// <summary>
            /// EVENT_OLDEST
            /// </summary>
            public ushort EVENT_OLDEST { get => (ushort)((_Group0x80XX[1, 0] << 8) + _Group0x80XX[1, 1]); set { _Group0x80XX[1, 0] = (byte)((value >> 8) & 0xFF); _Group0x80XX[1, 1] = (byte)((value) & 0xFF); } }
            /// <summary>
            /// EVENT_NEWEST
            /// </summary>
            public ushort EVENT_NEWEST => (ushort)((_Group0x80XX[2, 0] << 8) + _Group0x80XX[2, 1]);
            /// <summary>
            /// EVENT_CODE
            /// </summary>
            public ushort EVENT_CODE => (ushort)((_Group0x80XX[3, 0] << 8) + _Group0x80XX[3, 1]);
            /// <summary>
            /// EVENT_INDEX
            /// </summary>
            public ushort EVENT_INDEX => (ushort)((_Group0x80XX[4, 0] << 8) + _Group0x80XX[4, 1]);
            /// <summary>
            /// EVENT_YEAR
            /// </summary>
            public ushort EVENT_YEAR => (ushort)((_Group0x80XX[5, 0] << 8) + _Group0x80XX[5, 1]);
            /// <summary>
            /// EVENT_MONTH
            /// </summary>
            public ushort EVENT_MONTH => (ushort)((_Group0x80XX[6, 0] << 8) + _Group0x80XX[6, 1]);
            /// <summary>
            /// EVENT_DAY
            /// </summary>
            public ushort EVENT_DAY => (ushort)((_Group0x80XX[7, 0] << 8) + _Group0x80XX[7, 1]);
            /// <summary>
            /// EVENT_HOUR
            /// </summary>
            public ushort EVENT_HOUR => (ushort)((_Group0x80XX[8, 0] << 8) + _Group0x80XX[8, 1]);
            /// <summary>
            /// EVENT_MINUTE
            /// </summary>
            public ushort EVENT_MINUTE => (ushort)((_Group0x80XX[9, 0] << 8) + _Group0x80XX[9, 1]);
            /// <summary>
            /// EVENT_SECOND
            /// </summary>
            public ushort EVENT_SECOND => (ushort)((_Group0x80XX[10, 0] << 8) + _Group0x80XX[10, 1]);
            /// <summary>
            /// EVENT_DATA_00
            /// </summary>
            public double EVENT_DATA_00 => (double)(((_Group0x80XX[11, 0] << 8) + _Group0x80XX[11, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_01
            /// </summary>
            public double EVENT_DATA_01 => (double)(((_Group0x80XX[12, 0] << 8) + _Group0x80XX[12, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_02
            /// </summary>
            public double EVENT_DATA_02 => (double)(((_Group0x80XX[13, 0] << 8) + _Group0x80XX[13, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_03
            /// </summary>
            public double EVENT_DATA_03 => (double)(((_Group0x80XX[14, 0] << 8) + _Group0x80XX[14, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_04
            /// </summary>
            public double EVENT_DATA_04 => (double)(((_Group0x80XX[15, 0] << 8) + _Group0x80XX[15, 1]) * 0.001d);
            /// <summary>
            /// EVENT_DATA_05
            /// </summary>
            public ushort EVENT_DATA_05 => (ushort)((_Group0x80XX[16, 0] << 8) + _Group0x80XX[16, 1]);
            /// <summary>
            /// EVENT_DATA_06
            /// </summary>
            public double EVENT_DATA_06 => (double)(((_Group0x80XX[17, 0] << 8) + _Group0x80XX[17, 1]) * 0.001d);
            /// <summary>
            /// EVENT_DATA_07
            /// </summary>
            public short EVENT_DATA_07 => (short)((_Group0x80XX[18, 0] << 8) + _Group0x80XX[18, 1]);
            /// <summary>
            /// EVENT_DATA_08
            /// </summary>
            public short EVENT_DATA_08 => (short)((_Group0x80XX[19, 0] << 8) + _Group0x80XX[19, 1]);
            /// <summary>
            /// EVENT_DATA_09
            /// </summary>
            public short EVENT_DATA_09 => (short)((_Group0x80XX[20, 0] << 8) + _Group0x80XX[20, 1]);
            /// <summary>
            /// EVENT_DATA_10
            /// </summary>
            public short EVENT_DATA_10 => (short)((_Group0x80XX[21, 0] << 8) + _Group0x80XX[21, 1]);
            /// <summary>
            /// EVENT_DATA_11
            /// </summary>
            public short EVENT_DATA_11 => (short)((_Group0x80XX[22, 0] << 8) + _Group0x80XX[22, 1]);
            /// <summary>
            /// EVENT_DATA_12
            /// </summary>
            public short EVENT_DATA_12 => (short)((_Group0x80XX[23, 0] << 8) + _Group0x80XX[23, 1]);
            /// <summary>
            /// EVENT_DATA_13
            /// </summary>
            public short EVENT_DATA_13 => (short)((_Group0x80XX[24, 0] << 8) + _Group0x80XX[24, 1]);
            /// <summary>
            /// EVENT_DATA_14
            /// </summary>
            public short EVENT_DATA_14 => (short)((_Group0x80XX[25, 0] << 8) + _Group0x80XX[25, 1]);
            /// <summary>
            /// EVENT_DATA_15
            /// </summary>
            public ushort EVENT_DATA_15 => (ushort)((_Group0x80XX[26, 0] << 8) + _Group0x80XX[26, 1]);
            /// <summary>
            /// EVENT_DATA_16
            /// </summary>
            public double EVENT_DATA_16 => (double)(((_Group0x80XX[27, 0] << 8) + _Group0x80XX[27, 1]) * 0.01d);
            /// <summary>
            /// EVENT_DATA_17
            /// </summary>
            public double EVENT_DATA_17 => UIValueBasedOnRegulationMode((UInt16)((_Group0x80XX[28, 0] << 8) + _Group0x80XX[28, 1]));
            /// <summary>
            /// EVENT_DATA_18
            /// </summary>
            public double EVENT_DATA_18 => (double)(((_Group0x80XX[29, 0] << 8) + _Group0x80XX[29, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_19
            /// </summary>
            public double EVENT_DATA_19 => (double)(((_Group0x80XX[30, 0] << 8) + _Group0x80XX[30, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_20
            /// </summary>
            public double EVENT_DATA_20 => (double)(((_Group0x80XX[31, 0] << 8) + _Group0x80XX[31, 1]) * 0.001d);
            /// <summary>
            /// EVENT_DATA_21
            /// </summary>
            public double EVENT_DATA_21 => UIValueBasedOnRegulationMode((UInt16)((_Group0x80XX[32, 0] << 8) + _Group0x80XX[32, 1]));
            /// <summary>
            /// EVENT_DATA_22
            /// </summary>
            public double EVENT_DATA_22 => (double)(((_Group0x80XX[33, 0] << 8) + _Group0x80XX[33, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_23
            /// </summary>
            public double EVENT_DATA_23 => (double)(((_Group0x80XX[34, 0] << 8) + _Group0x80XX[34, 1]) * 0.01d);
            /// <summary>
            /// EVENT_DATA_24
            /// </summary>
            public double EVENT_DATA_24 => (double)(((_Group0x80XX[35, 0] << 8) + _Group0x80XX[35, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_25
            /// </summary>
            public double EVENT_DATA_25 => (double)(((_Group0x80XX[36, 0] << 8) + _Group0x80XX[36, 1]) * 0.01d);
            /// <summary>
            /// EVENT_DATA_26
            /// </summary>
            public double EVENT_DATA_26 => (double)(((_Group0x80XX[37, 0] << 8) + _Group0x80XX[37, 1]) * 0.1d);
            /// <summary>
            /// EVENT_DATA_27
            /// </summary>
            public RegulationMode EVENT_DATA_27 => (RegulationMode)((_Group0x80XX[38, 0] << 8) + _Group0x80XX[38, 1]);
            /// <summary>
            /// EVENT_DATA_28 高
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_UP => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 15, 1);
            /// <summary>
            /// EVENT_DATA_28 低
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_DOWN => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 14, 1);
            /// <summary>
            /// EVENT_DATA_28 励磁
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_EXCITATION_OFF => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 13, 1);
            /// <summary>
            /// EVENT_DATA_28 下垂
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_DROOP_OFF => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 12, 1);
            /// <summary>
            /// EVENT_DATA_28 PF变功率因数
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_VAR_PF_OFF => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 11, 1);
            /// <summary>
            /// EVENT_DATA_28 重新启动DVR
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_DVR_RESET => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 10, 1);
            /// <summary>
            /// EVENT_DATA_28 电压匹配系统
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_VOLTAGE_MATCH => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 9, 1);
            /// <summary>
            /// EVENT_DATA_28 输出触点
            /// </summary>
            public DigitalInputStatus EVENT_DATA_28_OUTPUT_CONTACT => (DigitalInputStatus)DVR.GetBitField(_Group0x80XX, 39, 8, 1);
            /// <summary>
            /// EVENT_DATA_29
            /// </summary>
            public FrameSize EVENT_DATA_29 => (FrameSize)((_Group0x80XX[40, 0] << 8) + _Group0x80XX[40, 1]);
            /// <summary>
            /// EVENT_DATA_30
            /// </summary>
            public int EVENT_DATA_30 => (_Group0x80XX[41, 0] << 24) + (_Group0x80XX[41, 1] << 16) + (_Group0x80XX[42, 0] << 8) + _Group0x80XX[42, 1];
            /// <summary>
            /// EVENT_DATA_31
            /// </summary>
            public short EVENT_DATA_31 => (short)((_Group0x80XX[42, 0] << 8) + _Group0x80XX[42, 1]);
            /// <summary>
            /// EVENT_DATA_32
            /// </summary>
            public ActivePreset EVENT_DATA_32 => (ActivePreset)((_Group0x80XX[43, 0] << 8) + _Group0x80XX[43, 1]);

            #endregion Method
        }
    }
}
