using System;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        /// <summary>
        /// Register offsets of the protection levels, hysteresis and timers in group 0x54XX.
        /// </summary>
        protected enum OPREG
        {
            CS_OVPL = 9,
            CS_UVPL,
            CS_OEPL,
            CS_UEPL,
            CS_VIMBPL,
            CS_RPPL,
            CS_OVPH,
            CS_UVPH,
            CS_OEPH,
            CS_UEPH,
            CS_VIMBPH,
            CS_RPPH,
            CS_OVTH,
            CS_UVTH,
            CS_OETH,
            CS_UETH,
            CS_VIMBTH,
            CS_RPTH,
            CS_OT1PL,
            CS_OT2PL,
            CS_OT3PL,
            CS_OT4PL,
            CS_OT5PL,
            CS_OT6PL,
            CS_OT7PL,
            CS_OT8PL,
            CS_OT1PH,
            CS_OT2PH,
            CS_OT3PH,
            CS_OT4PH,
            CS_OT5PH,
            CS_OT6PH,
            CS_OT7PH,
            CS_OT8PH,
            CS_OT1TH,
            CS_OT2TH,
            CS_OT3TH,
            CS_OT4TH,
            CS_OT5TH,
            CS_OT6TH,
            CS_OT7TH,
            CS_OT8TH,
            LIM_FCLPL,
            LIM_UFPL,
            LIM_PLPL,
            CA_LOCATH,
            CA_TPA1L,
            CA_TPA2L,
            CA_TPA3L,
            CA_TPA4L,
            CA_TPA5L,
            CA_TPA6L,
            CA_TPA7L,
            CA_TPA8L,
            CA_TPA1H,
            CA_TPA2H,
            CA_TPA3H,
            CA_TPA4H,
            CA_TPA5H,
            CA_TPA6H,
            CA_TPA7H
        }

        /// <summary>
        /// Event record, group 0x80XX: the event selected by EVENT_INDEX and fetched by EVENT_CMD.
        /// </summary>
        protected byte[,] _Group0x80XX = new byte[44, 2];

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
        public double EVENT_DATA_00 => ((_Group0x80XX[11, 0] << 8) + _Group0x80XX[11, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_01
        /// </summary>
        public double EVENT_DATA_01 => ((_Group0x80XX[12, 0] << 8) + _Group0x80XX[12, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_02
        /// </summary>
        public double EVENT_DATA_02 => ((_Group0x80XX[13, 0] << 8) + _Group0x80XX[13, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_03
        /// </summary>
        public double EVENT_DATA_03 => ((_Group0x80XX[14, 0] << 8) + _Group0x80XX[14, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_04
        /// </summary>
        public double EVENT_DATA_04 => ((_Group0x80XX[15, 0] << 8) + _Group0x80XX[15, 1]) * 0.001d;
        /// <summary>
        /// EVENT_DATA_05
        /// </summary>
        public ushort EVENT_DATA_05 => (ushort)((_Group0x80XX[16, 0] << 8) + _Group0x80XX[16, 1]);
        /// <summary>
        /// EVENT_DATA_06
        /// </summary>
        public double EVENT_DATA_06 => ((_Group0x80XX[17, 0] << 8) + _Group0x80XX[17, 1]) * 0.001d;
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
        public double EVENT_DATA_16 => ((_Group0x80XX[27, 0] << 8) + _Group0x80XX[27, 1]) * 0.01d;
        /// <summary>
        /// EVENT_DATA_17
        /// </summary>
        public double EVENT_DATA_17 => UIValueBasedOnRegulationMode((UInt16)((_Group0x80XX[28, 0] << 8) + _Group0x80XX[28, 1]));
        /// <summary>
        /// EVENT_DATA_18
        /// </summary>
        public double EVENT_DATA_18 => ((_Group0x80XX[29, 0] << 8) + _Group0x80XX[29, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_19
        /// </summary>
        public double EVENT_DATA_19 => ((_Group0x80XX[30, 0] << 8) + _Group0x80XX[30, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_20
        /// </summary>
        public double EVENT_DATA_20 => ((_Group0x80XX[31, 0] << 8) + _Group0x80XX[31, 1]) * 0.001d;
        /// <summary>
        /// EVENT_DATA_21
        /// </summary>
        public double EVENT_DATA_21 => UIValueBasedOnRegulationMode((UInt16)((_Group0x80XX[32, 0] << 8) + _Group0x80XX[32, 1]));
        /// <summary>
        /// EVENT_DATA_22
        /// </summary>
        public double EVENT_DATA_22 => ((_Group0x80XX[33, 0] << 8) + _Group0x80XX[33, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_23
        /// </summary>
        public double EVENT_DATA_23 => ((_Group0x80XX[34, 0] << 8) + _Group0x80XX[34, 1]) * 0.01d;
        /// <summary>
        /// EVENT_DATA_24
        /// </summary>
        public double EVENT_DATA_24 => ((_Group0x80XX[35, 0] << 8) + _Group0x80XX[35, 1]) * 0.1d;
        /// <summary>
        /// EVENT_DATA_25
        /// </summary>
        public double EVENT_DATA_25 => ((_Group0x80XX[36, 0] << 8) + _Group0x80XX[36, 1]) * 0.01d;
        /// <summary>
        /// EVENT_DATA_26
        /// </summary>
        public double EVENT_DATA_26 => ((_Group0x80XX[37, 0] << 8) + _Group0x80XX[37, 1]) * 0.1d;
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
        /// EVENT_DATA_30, in the high word, where the event log takes the threshold value from
        /// </summary>
        public int EVENT_DATA_30 => (_Group0x80XX[41, 0] << 24) + (_Group0x80XX[41, 1] << 16);
        /// <summary>
        /// EVENT_DATA_31
        /// </summary>
        public short EVENT_DATA_31 => (short)((_Group0x80XX[42, 0] << 8) + _Group0x80XX[42, 1]);
        /// <summary>
        /// EVENT_DATA_32
        /// </summary>
        public ActivePreset EVENT_DATA_32 => (ActivePreset)((_Group0x80XX[43, 0] << 8) + _Group0x80XX[43, 1]);

        //
        // Members that only the DVR2500 has: a DVR2400 reports them as disabled or inactive and keeps no setting
        // for them. It has a single preset, so its active preset is always the first one.
        //

        public virtual DigitalInputStatus IND_DIGITAL_IN_10 => DigitalInputStatus.INACTIVE;
        public virtual DigitalInputStatus IND_DIGITAL_IN_09 => DigitalInputStatus.INACTIVE;
        public virtual DigitalInputStatus IND_DIGITAL_IN_08 => DigitalInputStatus.INACTIVE;
        public virtual DigitalInputStatus IND_DIGITAL_IN_07 => DigitalInputStatus.INACTIVE;
        public virtual GeneratorStatus PROT_IND_NCA_ST09 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_AUX_LOS => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_BAT_LOW => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT1 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT2 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT3 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT4 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT5 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT6 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT7 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_OCKT8 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT1 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT2 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT3 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT4 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT5 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT6 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT7 => GeneratorStatus.DISABLED;
        public virtual GeneratorStatus PROT_IND_NCA_SCKT8 => GeneratorStatus.DISABLED;
        public virtual ActivePreset CFG_PS_ACTIVE { get => ActivePreset.PRESET1; set { } }
        public virtual PresetEditMode CFG_PS_EDIT_MODE { get => PresetEditMode.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCS_IFOC { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_ST09 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_AUX_LOS { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_BAT_LOW { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT1 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT2 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT3 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT4 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT5 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT6 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT7 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT8 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT1 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT2 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT3 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT4 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT5 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT6 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT7 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT8 { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCS_IFOC_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_ST09_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_AUX_LOS_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_BAT_LOW_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT1_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT2_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT3_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT4_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT5_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT6_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT7_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_OCKT8_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT1_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT2_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT3_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT4_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT5_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT6_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT7_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual EnableStatus PROT_EN_NCA_SCKT8_MASK { get => EnableStatus.DISABLED; set { } }
        public virtual SignalPolarity POL_V_MATCH { get => SignalPolarity.ACTIVE_LOW; set { } }
        public virtual double CFG_VMATCH_BAND { get => 0; set { } }
        public virtual double PROT_LEVEL_NCA_ST09 { get => 0; set { } }
        public virtual double PROT_LEVEL_NCA_AUX_LOS { get => 0; set { } }
        public virtual double PROT_LEVEL_NCA_BAT_LOW { get => 0; set { } }
        public virtual short PROT_LEVEL_NCA_OCKT { get => 0; set { } }
        public virtual short PROT_LEVEL_NCA_SCKT { get => 0; set { } }
    }
}
