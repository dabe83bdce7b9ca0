/*
 * Exposes the protection, limits, preset and CAN bus settings of the shared _dvr model to the
 * configuration view as properties. Each property reads from and writes to _dvr directly, so the
 * model holds the only copy of every value and this class stores none of it. Most properties pass
 * values through unchanged. Protection levels and hysteresis are cast to Int16 on read, the preset
 * flags are worked out from CFG_PS_ACTIVE and cannot be set, and the CAN message enables translate
 * between Boolean and the model's EnableStatus. SetupCommands, overriding the base class hook,
 * builds the command objects for the configuration tabs and ties each one to its handler.
 */
using DVR_Portal_2_0.Models;
using GalaSoft.MvvmLight.Command;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DVR_Portal_2_0.ViewModels
{
    partial class ConfigurationViewModel : ViewModelBase
    {
        #region Protection Tab Data
        /// <summary>
        /// Timer for the CA_TPA8 entry. The UInt16 passes through both ways unchanged, so the only
        /// range limit here is the one the type sets, 0 to 65535. The setter raises no change
        /// notification of its own, and that holds for every setter in this file.
        /// </summary>
        public UInt16 PROT_TIMER_CA_TPA8
        {
            get => _dvr.PROT_TIMER_CA_TPA8;
            set => _dvr.PROT_TIMER_CA_TPA8 = value;
        }
        /// <summary>
        /// Reads the model value through an explicit Int16 cast and hands the Int16 from the setter
        /// straight back, so the model's own type may be wider than Int16. The same cast-on-read
        /// pattern repeats for CA_TPA1 to CA_TPA8.
        /// </summary>
        public Int16 PROT_HYST_CA_TPA1
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA1;
            set => _dvr.PROT_HYST_CA_TPA1 = value;
        }
        public Int16 PROT_HYST_CA_TPA2
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA2;
            set => _dvr.PROT_HYST_CA_TPA2 = value;
        }
        public Int16 PROT_HYST_CA_TPA3
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA3;
            set => _dvr.PROT_HYST_CA_TPA3 = value;
        }
        public Int16 PROT_HYST_CA_TPA4
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA4;
            set => _dvr.PROT_HYST_CA_TPA4 = value;
        }
        public Int16 PROT_HYST_CA_TPA5
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA5;
            set => _dvr.PROT_HYST_CA_TPA5 = value;
        }
        public Int16 PROT_HYST_CA_TPA6
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA6;
            set => _dvr.PROT_HYST_CA_TPA6 = value;
        }
        public Int16 PROT_HYST_CA_TPA7
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA7;
            set => _dvr.PROT_HYST_CA_TPA7 = value;
        }
        public Int16 PROT_HYST_CA_TPA8
        {
            get => (Int16)_dvr.PROT_HYST_CA_TPA8;
            set => _dvr.PROT_HYST_CA_TPA8 = value;
        }
        /// <summary>
        /// Labels 1 to 8 pass string references through both ways. There is no trimming, length
        /// limit or null check at this level, so whatever the model holds, null included, reaches
        /// the binding unchanged.
        /// </summary>
        public String PROT_LABEL_1
        {
            get => _dvr.PROT_LABEL_1;
            set => _dvr.PROT_LABEL_1 = value;
        }
        public String PROT_LABEL_2
        {
            get => _dvr.PROT_LABEL_2;
            set => _dvr.PROT_LABEL_2 = value;
        }
        public String PROT_LABEL_3
        {
            get => _dvr.PROT_LABEL_3;
            set => _dvr.PROT_LABEL_3 = value;
        }
        public String PROT_LABEL_4
        {
            get => _dvr.PROT_LABEL_4;
            set => _dvr.PROT_LABEL_4 = value;
        }
        public String PROT_LABEL_5
        {
            get => _dvr.PROT_LABEL_5;
            set => _dvr.PROT_LABEL_5 = value;
        }
        public String PROT_LABEL_6
        {
            get => _dvr.PROT_LABEL_6;
            set => _dvr.PROT_LABEL_6 = value;
        }
        public String PROT_LABEL_7
        {
            get => _dvr.PROT_LABEL_7;
            set => _dvr.PROT_LABEL_7 = value;
        }
        public String PROT_LABEL_8
        {
            get => _dvr.PROT_LABEL_8;
            set => _dvr.PROT_LABEL_8 = value;
        }
        /// <summary>
        /// CS_OT levels 1 to 8 follow the same cast-on-read pattern as the hysteresis values.
        /// Because the type is signed, negative values are accepted on write.
        /// </summary>
        public Int16 PROT_LEVEL_CS_OT1
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT1;
            set => _dvr.PROT_LEVEL_CS_OT1 = value;
        }
        public Int16 PROT_LEVEL_CS_OT2
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT2;
            set => _dvr.PROT_LEVEL_CS_OT2 = value;
        }
        public Int16 PROT_LEVEL_CS_OT3
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT3;
            set => _dvr.PROT_LEVEL_CS_OT3 = value;
        }
        public Int16 PROT_LEVEL_CS_OT4
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT4;
            set => _dvr.PROT_LEVEL_CS_OT4 = value;
        }
        public Int16 PROT_LEVEL_CS_OT5
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT5;
            set => _dvr.PROT_LEVEL_CS_OT5 = value;
        }
        public Int16 PROT_LEVEL_CS_OT6
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT6;
            set => _dvr.PROT_LEVEL_CS_OT6 = value;
        }
        public Int16 PROT_LEVEL_CS_OT7
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT7;
            set => _dvr.PROT_LEVEL_CS_OT7 = value;
        }
        public Int16 PROT_LEVEL_CS_OT8
        {
            get => (Int16)_dvr.PROT_LEVEL_CS_OT8;
            set => _dvr.PROT_LEVEL_CS_OT8 = value;
        }
        /// <summary>
        /// Unlike the levels and hysteresis beside them, the CS_OT timers are unsigned. A bound
        /// text such as "-1" therefore fails the binding's conversion to UInt16 and never reaches
        /// this setter.
        /// </summary>
        public UInt16 PROT_TIMER_CS_OT1
        {
            get => _dvr.PROT_TIMER_CS_OT1;
            set => _dvr.PROT_TIMER_CS_OT1 = value;
        }
        public UInt16 PROT_TIMER_CS_OT2
        {
            get => _dvr.PROT_TIMER_CS_OT2;
            set => _dvr.PROT_TIMER_CS_OT2 = value;
        }
        public UInt16 PROT_TIMER_CS_OT3
        {
            get => _dvr.PROT_TIMER_CS_OT3;
            set => _dvr.PROT_TIMER_CS_OT3 = value;
        }
        public UInt16 PROT_TIMER_CS_OT4
        {
            get => _dvr.PROT_TIMER_CS_OT4;
            set => _dvr.PROT_TIMER_CS_OT4 = value;
        }
        public UInt16 PROT_TIMER_CS_OT5
        {
            get => _dvr.PROT_TIMER_CS_OT5;
            set => _dvr.PROT_TIMER_CS_OT5 = value;
        }
        public UInt16 PROT_TIMER_CS_OT6
        {
            get => _dvr.PROT_TIMER_CS_OT6;
            set => _dvr.PROT_TIMER_CS_OT6 = value;
        }
        public UInt16 PROT_TIMER_CS_OT7
        {
            get => _dvr.PROT_TIMER_CS_OT7;
            set => _dvr.PROT_TIMER_CS_OT7 = value;
        }
        public UInt16 PROT_TIMER_CS_OT8
        {
            get => _dvr.PROT_TIMER_CS_OT8;
            set => _dvr.PROT_TIMER_CS_OT8 = value;
        }
        /// <summary>
        /// The CS_OT hysteresis values are Int16 read through an explicit cast and written back as
        /// given, matching the CA_TPA hysteresis group above.
        /// </summary>
        public Int16 PROT_HYST_CS_OT1
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT1;
            set => _dvr.PROT_HYST_CS_OT1 = value;
        }
        public Int16 PROT_HYST_CS_OT2
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT2;
            set => _dvr.PROT_HYST_CS_OT2 = value;
        }
        public Int16 PROT_HYST_CS_OT3
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT3;
            set => _dvr.PROT_HYST_CS_OT3 = value;
        }
        public Int16 PROT_HYST_CS_OT4
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT4;
            set => _dvr.PROT_HYST_CS_OT4 = value;
        }
        public Int16 PROT_HYST_CS_OT5
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT5;
            set => _dvr.PROT_HYST_CS_OT5 = value;
        }
        public Int16 PROT_HYST_CS_OT6
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT6;
            set => _dvr.PROT_HYST_CS_OT6 = value;
        }
        public Int16 PROT_HYST_CS_OT7
        {
            get => (Int16)_dvr.PROT_HYST_CS_OT7;
            set => _dvr.PROT_HYST_CS_OT7 = value;
        }
        public Int16 PROT_HYST_CS_OT8
        {
            get => (Int16) _dvr.PROT_HYST_CS_OT8;
            set => _dvr.PROT_HYST_CS_OT8 = value;
        }
        #endregion

        #region Limits Tab
        /// <summary>
        /// The Limits tab values are Double pass-throughs with no clamping here. A negative number
        /// or NaN set through the binding is handed to the model exactly as given.
        /// </summary>
        public Double CFG_EXT_CONT_MAX
        {
            get => _dvr.CFG_EXT_CONT_MAX;
            set => _dvr.CFG_EXT_CONT_MAX = value;
        }

        /// <summary>
        /// The ramp value is forwarded the same way as CFG_EXT_CONT_MAX, and nothing at this level
        /// checks it against the maximum.
        /// </summary>
        public Double CFG_EXT_CONT_RAMP
        {
            get => _dvr.CFG_EXT_CONT_RAMP;
            set => _dvr.CFG_EXT_CONT_RAMP = value;
        }
        #endregion

        #region Preset Tab
        /// <summary>
        /// The four preset flags are all derived from the single CFG_PS_ACTIVE value. Preset1Active
        /// is true only when that value equals PRESET1, and any other value, including another
        /// preset, gives false.
        /// </summary>
        public Boolean Preset1Active
        {
            get
            {
                if (_dvr.CFG_PS_ACTIVE == Models.DVR.ActivePreset.PRESET1)
                {
                    return true;
                }
                return false;
            }
            // The setter ignores the incoming value. A two-way binding, such as a toggle, can
            // write here without effect, and the flag changes only when CFG_PS_ACTIVE changes in
            // the model.
            set
            {
                return;
            }
        }

        /// <summary>
        /// True only when CFG_PS_ACTIVE equals PRESET2. As with the other flags, the setter
        /// discards what is written.
        /// </summary>
        public Boolean Preset2Active
        {
            get
            {
                if (_dvr.CFG_PS_ACTIVE == Models.DVR.ActivePreset.PRESET2)
                {
                    return true;
                }
                return false;
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// True only when CFG_PS_ACTIVE equals PRESET3, and writes are ignored.
        /// </summary>
        public Boolean Preset3Active
        {
            get
            {
                if (_dvr.CFG_PS_ACTIVE == Models.DVR.ActivePreset.PRESET3)
                {
                    return true;
                }
                return false;
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// True only when CFG_PS_ACTIVE equals PRESET4, and writes are ignored.
        /// </summary>
        public Boolean Preset4Active
        {
            get
            {
                if (_dvr.CFG_PS_ACTIVE == Models.DVR.ActivePreset.PRESET4)
                {
                    return true;
                }
                return false;
            }
            set
            {
                return;
            }
        }
        #endregion

        #region CAN Data
        /// <summary>
        /// CAN_DVR_ADDR is a ushort pass-through, so its range is limited only by the type, 0 to
        /// 65535. No narrower address range is enforced at this level.
        /// </summary>
        public ushort CAN_DVR_ADDR
        {
            get => _dvr.CAN_DVR_ADDR;
            set => _dvr.CAN_DVR_ADDR = value;
        }

        /// <summary>
        /// There are sixteen ECU address slots, CAN_ECU_ADDR01 through CAN_ECU_ADDR16, and each is
        /// a separate pass-through. This layer does not reject the same address appearing in two
        /// slots, or one slot matching CAN_DVR_ADDR.
        /// </summary>
        public ushort CAN_ECU_ADDR01
        {
            get => _dvr.CAN_ECU_ADDR01;
            set => _dvr.CAN_ECU_ADDR01 = value;
        }

        public ushort CAN_ECU_ADDR02
        {
            get => _dvr.CAN_ECU_ADDR02;
            set => _dvr.CAN_ECU_ADDR02 = value;
        }

        public ushort CAN_ECU_ADDR03
        {
            get => _dvr.CAN_ECU_ADDR03;
            set => _dvr.CAN_ECU_ADDR03 = value;
        }

        public ushort CAN_ECU_ADDR04
        {
            get => _dvr.CAN_ECU_ADDR04;
            set => _dvr.CAN_ECU_ADDR04 = value;
        }

        public ushort CAN_ECU_ADDR05
        {
            get => _dvr.CAN_ECU_ADDR05;
            set => _dvr.CAN_ECU_ADDR05 = value;
        }

        public ushort CAN_ECU_ADDR06
        {
            get => _dvr.CAN_ECU_ADDR06;
            set => _dvr.CAN_ECU_ADDR06 = value;
        }

        public ushort CAN_ECU_ADDR07
        {
            get => _dvr.CAN_ECU_ADDR07;
            set => _dvr.CAN_ECU_ADDR07 = value;
        }

        public ushort CAN_ECU_ADDR08
        {
            get => _dvr.CAN_ECU_ADDR08;
            set => _dvr.CAN_ECU_ADDR08 = value;
        }

        public ushort CAN_ECU_ADDR09
        {
            get => _dvr.CAN_ECU_ADDR09;
            set => _dvr.CAN_ECU_ADDR09 = value;
        }

        public ushort CAN_ECU_ADDR10
        {
            get => _dvr.CAN_ECU_ADDR10;
            set => _dvr.CAN_ECU_ADDR10 = value;
        }

        public ushort CAN_ECU_ADDR11
        {
            get => _dvr.CAN_ECU_ADDR11;
            set => _dvr.CAN_ECU_ADDR11 = value;
        }

        public ushort CAN_ECU_ADDR12
        {
            get => _dvr.CAN_ECU_ADDR12;
            set => _dvr.CAN_ECU_ADDR12 = value;
        }

        public ushort CAN_ECU_ADDR13
        {
            get => _dvr.CAN_ECU_ADDR13;
            set => _dvr.CAN_ECU_ADDR13 = value;
        }

        public ushort CAN_ECU_ADDR14
        {
            get => _dvr.CAN_ECU_ADDR14;
            set => _dvr.CAN_ECU_ADDR14 = value;
        }

        public ushort CAN_ECU_ADDR15
        {
            get => _dvr.CAN_ECU_ADDR15;
            set => _dvr.CAN_ECU_ADDR15 = value;
        }

        public ushort CAN_ECU_ADDR16
        {
            get => _dvr.CAN_ECU_ADDR16;
            set => _dvr.CAN_ECU_ADDR16 = value;
        }
        
        /// <summary>
        /// Turns the model's EnableStatus into a Boolean for a check box. The getter is true only
        /// for ENABLED, so any other status reads as false. The setter writes only ENABLED or
        /// DISABLED. For example, if the model holds any status other than ENABLED, the box shows
        /// false, and writing false back stores DISABLED in its place.
        /// </summary>
        public Boolean CAN_MSG1_EN
        {
            get => _dvr.CAN_MSG1_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG1_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG1_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }
        
        /// <summary>
        /// Same EnableStatus-to-Boolean mapping as message 1, for message 2. The getter is true
        /// only for ENABLED, and a write stores ENABLED or DISABLED.
        /// </summary>
        public Boolean CAN_MSG2_EN
        {
            get => _dvr.CAN_MSG2_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG2_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG2_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 3 uses the same Boolean mapping: any status other than ENABLED reads as false.
        /// </summary>
        public Boolean CAN_MSG3_EN
        {
            get => _dvr.CAN_MSG3_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG3_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG3_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 4 uses the same Boolean mapping, and writing true or false always stores ENABLED
        /// or DISABLED.
        /// </summary>
        public Boolean CAN_MSG4_EN
        {
            get => _dvr.CAN_MSG4_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG4_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG4_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 5 uses the same Boolean mapping as the other messages.
        /// </summary>
        public Boolean CAN_MSG5_EN
        {
            get => _dvr.CAN_MSG5_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG5_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG5_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 6 uses the same Boolean mapping as the other messages.
        /// </summary>
        public Boolean CAN_MSG6_EN
        {
            get => _dvr.CAN_MSG6_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG6_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG6_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 7 uses the same Boolean mapping as the other messages.
        /// </summary>
        public Boolean CAN_MSG7_EN
        {
            get => _dvr.CAN_MSG7_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG7_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG7_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// Message 8 uses the same Boolean mapping as the other messages.
        /// </summary>
        public Boolean CAN_MSG8_EN
        {
            get => _dvr.CAN_MSG8_EN == Models.DVR.EnableStatus.ENABLED;
            set
            {
                if (value == true)
                {
                    _dvr.CAN_MSG8_EN = Models.DVR.EnableStatus.ENABLED;
                }
                else
                {
                    _dvr.CAN_MSG8_EN = Models.DVR.EnableStatus.DISABLED;
                }
            }
        }

        /// <summary>
        /// The message times are Double pass-throughs for messages 1 to 8. Nothing here rounds or
        /// range-checks them, so their unit and limits are whatever the model applies.
        /// </summary>
        public Double CAN_MSG_TIME_1
        {
            get => _dvr.CAN_MSG_TIME_1;

            set
            {
                _dvr.CAN_MSG_TIME_1 = value;
            }
        }

        public Double CAN_MSG_TIME_2
        {
            get => _dvr.CAN_MSG_TIME_2;

            set
            {
                _dvr.CAN_MSG_TIME_2 = value;
            }
        }

        public Double CAN_MSG_TIME_3
        {
            get => _dvr.CAN_MSG_TIME_3;

            set
            {
                _dvr.CAN_MSG_TIME_3 = value;
            }
        }

        public Double CAN_MSG_TIME_4
        {
            get => _dvr.CAN_MSG_TIME_4;

            set
            {
                _dvr.CAN_MSG_TIME_4 = value;
            }
        }

        public Double CAN_MSG_TIME_5
        {
            get => _dvr.CAN_MSG_TIME_5;

            set
            {
                _dvr.CAN_MSG_TIME_5 = value;
            }
        }

        public Double CAN_MSG_TIME_6
        {
            get => _dvr.CAN_MSG_TIME_6;

            set
            {
                _dvr.CAN_MSG_TIME_6 = value;
            }
        }

        public Double CAN_MSG_TIME_7
        {
            get => _dvr.CAN_MSG_TIME_7;

            set
            {
                _dvr.CAN_MSG_TIME_7 = value;
            }
        }

        public Double CAN_MSG_TIME_8
        {
            get => _dvr.CAN_MSG_TIME_8;

            set
            {
                _dvr.CAN_MSG_TIME_8 = value;
            }
        }

        /// <summary>
        /// The bit-timing fields carry the CAN bit segment names: propagation segment, phase
        /// segments 1 and 2, and resynchronization jump width. Each is an Int32 pass-through, and
        /// this layer does not check the four values against one another.
        /// </summary>
        public Int32 CAN_BIT_PROP_SEG
        {
            get => _dvr.CAN_BIT_PROP_SEG;

            set
            {
                _dvr.CAN_BIT_PROP_SEG = value;
            }
        }

        /// <summary>
        /// Phase segment 1 is forwarded unchanged, like the propagation segment.
        /// </summary>
        public Int32 CAN_BIT_PHASE_SEG1
        {
            get => _dvr.CAN_BIT_PHASE_SEG1;

            set
            {
                _dvr.CAN_BIT_PHASE_SEG1 = value;
            }
        }

        /// <summary>
        /// Phase segment 2 is forwarded unchanged.
        /// </summary>
        public Int32 CAN_BIT_PHASE_SEG2
        {
            get => _dvr.CAN_BIT_PHASE_SEG2;

            set
            {
                _dvr.CAN_BIT_PHASE_SEG2 = value;
            }
        }

        /// <summary>
        /// The jump width is forwarded unchanged, with no comparison against the phase segments at
        /// this level.
        /// </summary>
        public Int32 CAN_BIT_RJW
        {
            get => _dvr.CAN_BIT_RJW;

            set
            {
                _dvr.CAN_BIT_RJW = value;
            }
        }

        /// <summary>
        /// Priorities for messages 1 to 8 are Int32 pass-throughs. Two messages can be given the
        /// same priority without any check here.
        /// </summary>
        public Int32 CAN_MSG1_PRI
        {
            get => _dvr.CAN_MSG1_PRI;
            set => _dvr.CAN_MSG1_PRI = value;
        }

        public Int32 CAN_MSG2_PRI
        {
            get => _dvr.CAN_MSG2_PRI;
            set => _dvr.CAN_MSG2_PRI = value;
        }

        public Int32 CAN_MSG3_PRI
        {
            get => _dvr.CAN_MSG3_PRI;
            set => _dvr.CAN_MSG3_PRI = value;
        }

        public Int32 CAN_MSG4_PRI
        {
            get => _dvr.CAN_MSG4_PRI;
            set => _dvr.CAN_MSG4_PRI = value;
        }

        public Int32 CAN_MSG5_PRI
        {
            get => _dvr.CAN_MSG5_PRI;
            set => _dvr.CAN_MSG5_PRI = value;
        }

        public Int32 CAN_MSG6_PRI
        {
            get => _dvr.CAN_MSG6_PRI;
            set => _dvr.CAN_MSG6_PRI = value;
        }

        public Int32 CAN_MSG7_PRI
        {
            get => _dvr.CAN_MSG7_PRI;
            set => _dvr.CAN_MSG7_PRI = value;
        }

        public Int32 CAN_MSG8_PRI
        {
            get => _dvr.CAN_MSG8_PRI;
            set => _dvr.CAN_MSG8_PRI = value;
        }
        #endregion

        /// <summary>
        /// Creates a fresh command object for each command property and assigns it, so calling this
        /// again replaces every command instance. The properties and handlers it refers to are
        /// members of this partial class. Most commands are built with Relay from a lambda that
        /// ignores its argument.
        /// </summary>
        protected override void SetupCommands()
        {
            // Each Relay lambda discards param, so a CommandParameter set in the view never
            // reaches these handlers. The operating-modes tab gets only refresh and undo here,
            // with no apply.
            OperatingModesRefreshCommand = new Relay(param => OperatingModesRefreshCommandClicked());
            OperatingModesUndoCommand = new Relay(param => OperatingModesUndoCommandClicked());

            // Each controller gets a single apply command, with no undo or refresh pair like the
            // tabs below have.
            AutomaticVoltageControllerApplyCommand = new Relay(param => AutomaticVoltageControllerApplyCommandClicked());

            VARControllerApplyCommand = new Relay(param => VARControllerApplyCommandClicked());

            FieldCurrentControllerApplyCommand = new Relay(param => FieldCurrentControllerApplyCommandClicked());

            PowerFactorControllerApplyCommand = new Relay(param => PowerFactorControllerApplyCommandClicked());

            PowerLimitControllerApplyCommand = new Relay(param => PowerLimitControllerApplyCommandClicked());

            // These mode and selection commands each call a parameterless handler, so any choice
            // the view makes must reach the handler through bound properties rather than the
            // command argument.
            RegulationModeCommand = new Relay(param => RegulationModeCommandClicked());

            NumberOfCTsCommand = new Relay(param => NumberOfCTsCommandClicked());

            VRExcitationCommand = new Relay(param => VRExcitationCommandClicked());

            ExcitationPowerSourceCommand = new Relay(param => ExcitationPowerSourceCommandClicked());

            VRModeCommand = new Relay(param => VRModeCommandClicked());

            FrameSizeSelectionChangedCommand = new Relay(param => FrameSizeSelectionChanged());

            // The set-points tab gets an apply, undo and refresh trio. Each is a separate handler,
            // and none of them depends on the others having run first.
            SetPointsApplyCommand = new Relay(param => SetPointsApplyCommandClicked());

            SetPointsUndoCommand = new Relay(param => SetPointsUndoCommandClicked());

            SetPointsRefreshCommand = new Relay(param => SetPointsRefreshCommandClicked());

            // The auxiliary input type selection has its own command, separate from the auxiliary
            // control apply and undo pair that follows.
            AuxInputTypeCommand = new Relay(param => AuxInputTypeCommandClicked());

            AuxControlApplyCommand = new Relay(param => AuxControlApplyCommandClicked());

            AuxControlUndoCommand = new Relay(param => AuxControlUndoCommandClicked());

            // This protection trio serves the properties in the Protection Tab Data region above.
            ProtectionsApplyCommand = new Relay(param => ProtectionsApplyCommandClicked());

            ProtectionsUndoCommand = new Relay(param => ProtectionsUndoCommandClicked());

            ProtectionsRefreshCommand = new Relay(param => ProtectionsRefreshCommandClicked());

            // This limits trio serves CFG_EXT_CONT_MAX and CFG_EXT_CONT_RAMP.
            LimitsApplyCommand = new Relay(param => LimitsApplyCommandClicked());

            LimitsUndoCommand = new Relay(param => LimitsUndoCommandClicked());

            LimitsRefreshCommand = new Relay(param => LimitsRefreshCommandClicked());

            // Thermal protections get their own apply, undo and refresh commands, separate from
            // the general protections trio.
            ThermalProtectionsApplyCommand = new Relay(param => ThermalProtectionsApplyCommandClicked());

            ThermalProtectionsUndoCommand = new Relay(param => ThermalProtectionsUndoCommandClicked());

            ThermalProtectionsRefreshCommand = new Relay(param => ThermalProtectionsRefreshCommandClicked());

            // The digital I/O tab follows the same apply, undo and refresh pattern.
            DigitalIOsApplyCommand = new Relay(param => DigitalIOsApplyCommandClicked());

            DigitalIOsUndoCommand = new Relay(param => DigitalIOsUndoCommandClicked());

            DigitalIOsRefreshCommand = new Relay(param => DigitalIOsRefreshCommandClicked());

            // Unlike the Relay commands, this uses MvvmLight's RelayCommand<int>. The command
            // parameter is handed to PresetTypeCommandChanged as an int, so the view can choose
            // the preset type through CommandParameter.
            PresetTypeCommand = new RelayCommand<int>(PresetTypeCommandChanged);

            // The advanced configuration tab gets an apply, undo and refresh trio.
            AdvancedConfigurationApplyCommand = new Relay(param => AdvancedConfigurationApplyCommandClicked());

            AdvancedConfigurationUndoCommand = new Relay(param => AdvancedConfigurationUndoCommandClicked());

            AdvancedConfigurationRefreshCommand = new Relay(param => AdvancedConfigurationRefreshCommandClicked());

            // Also uses MvvmLight's generic command, this time passing a Boolean parameter to
            // AdvancedConfigurationShowRpmCommandClicked. This lets one command serve both the on
            // and off states.
            AdvancedConfigurationShowRPMCommand = new RelayCommand<Boolean>(AdvancedConfigurationShowRpmCommandClicked);

            // The poles-changed handler takes no argument, so the new pole count has to come from
            // the bound model value.
            AdvancedConfigurationPolesChangedCommand = new Relay(param => AdvancedConfigurationPolesChanged());

            // The CAN bus trio serves the CAN Data region above: addresses, enables, times, bit
            // timing and priorities.
            CANBusConfigurationApplyCommand = new Relay(param => CANBusConfigurationApplyCommandClicked());

            CANBusConfigurationUndoCommand = new Relay(param => CANBusConfigurationUndoCommandClicked());

            CANBusConfigurationRefreshCommand = new Relay(param => CANBusConfigurationRefreshCommandClicked());
        }
    }
}
