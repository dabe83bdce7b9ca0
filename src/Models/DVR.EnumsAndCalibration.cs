/*
 * Declares the numeric codes for register fields passed between the HMI side and the DVR side, and
 * exposes calibration and test registers as typed properties over byte arrays. Each property reads
 * or writes 16-bit words stored big-endian, high byte at index 0 and low byte at index 1. The
 * words live in the row of _Group0x71XX, _Group0x72XX or _Group0x73XX picked by CFG_PS_ACTIVE, so
 * every accessor follows whichever preset index is current at the moment of the call. Slope
 * coefficients span two consecutive words and go to and from double through GetSignedFixedValue
 * and GetSignedFixedWords, while offsets and test values are single words. The properties only
 * read and edit the arrays, and a concrete DVR2400 subclass sets the regulator type when
 * constructed.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Xml.Serialization;
using NLog;
using System.Windows.Forms;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        //bit fields of the register array
        #region HMI to DVR bit fields

        //preset parameters
        public enum ActivePreset
        {
            /// <summary>
            /// Members are zero-based, so PRESET1 is 0 and PRESET4 is 3. The Description text is
            /// display wording reachable by reflection and is separate from the numeric value.
            /// </summary>
            [Description("Preset 1")]
            PRESET1 = 0,
            [Description("Preset 2")]
            PRESET2 = 1,
            [Description("Preset 3")]
            PRESET3 = 2,
            [Description("Preset 4")]
            PRESET4 = 3
        }

        //control/config parameters [0x71XX]
        public enum TestCalibrationControl
        {
            /// <summary>
            /// Command codes are grouped by their high byte. 0x00xx selects a measurement standard,
            /// starting with CAL_BEGIN at 0, and 0x01xx, 0x02xx and 0x03xx load, clear and save a
            /// calibration set. WAIT_FOR_CAL_CMD sits apart at 0xFFFF.
            /// </summary>
            CAL_BEGIN = 0x00,
            IFIELD_STANDARD_1 = 0x01,
            IFIELD_STANDARD_2 = 0x02,
            VBA_STANDARD = 0x10,
            VBC_STANDARD = 0x11,
            VCA_STANDARD = 0x12,
            VPMG_STANDARD = 0x13,
            VUTIL_STANDARD = 0x14,
            IA_STANDARD = 0x20,
            IB_STANDARD = 0x21,
            IC_STANDARD = 0x22,
            P_STANDARD = 0x30,
            AUX_STANDARD_1 = 0x40,
            AUX_STANDARD_2 = 0x41,
            RTD_STANDARD_1 = 0x50,
            RTD_STANDARD_2 = 0x51,
            BAT_STANDARD_1 = 0x60,
            BAT_STANDARD_2 = 0x61,
            /// <summary>
            /// The load, clear and save codes carry the same numbers as the LOADED_, CLEARED_ and
            /// SAVED_ members of TestCalibrationStatus; for example, 0x0101 is both LOAD_VAP_CAL
            /// and LOADED_VAP. Only these groups map by name through a plain cast between the two
            /// enums.
            /// </summary>
            LOAD_IFIELD_CAL = 0x0100,
            LOAD_VAP_CAL = 0x0101,
            LOAD_RTD_CAL = 0x102,
            LOAD_AUX_CAL = 0x103,
            LOAD_BAT_CAL = 0x104,
            CLEAR_IFIELD_CAL = 0x200,
            CLEAR_VAP_CAL = 0x201,
            CLEAR_RTD_CAL = 0x202,
            CLEAR_AUX_CAL = 0x203,
            CLEAR_BAT_CAL = 0x204,       
            SAVE_IFIELD_CAL = 0x300,
            SAVE_VAP_CAL = 0x301,
            SAVE_RTD_CAL = 0x302,
            /// <summary>
            /// A single save code, 0x303, covers both the aux and battery sets, while load and
            /// clear each have separate aux (0x..3) and battery (0x..4) codes.
            /// </summary>
            SAVE_AUX_BAT_CAL = 0x303,  
            WAIT_FOR_CAL_CMD = 0xFFFF
        }     

        /// <summary>
        /// Values stored in word 0x03 of the 0x71XX group by TEST_DVR_OP_MODE. OP_MODE_ERR is
        /// 0xFFFF, which is what the word reads as when both bytes are 0xFF.
        /// </summary>
        public enum TestDVROperatingMode
        {
            OP_MODE_STANDARD = 0x0000,
            OP_MODE_TEST = 0x0001,
            OP_MODE_FCT = 0x0002,
            OP_MODE_ERR = 0xFFFF
        }

        //status [0x73XX]
        public enum TestCalibrationStatus
        {
            /// <summary>
            /// Status codes read back through TEST_CAL_STATUS. The underlying type is int, so a
            /// status word of 0xFFFF becomes 65535 and matches CAL_END. A word that matches no
            /// member still casts without error and simply has no name.
            /// </summary>
            READY_TO_CAL = 0x0000,      
            BUSY_CAL = 0x0001,

            /// <summary>
            /// The received-standard codes do not line up with the command codes that select them.
            /// IFIELD_STANDARD_1 is 0x01 as a command, but RX_IFIELD_STD_1 is 0x10 as a status, and
            /// VBA_STANDARD 0x10 pairs with RX_VBA_STD 0x20. A cast between the enums therefore
            /// lands on a different member for these codes.
            /// </summary>
            RX_IFIELD_STD_1 = 0x0010,
            RX_IFIELD_STD_2 = 0x0011,
            RX_VBA_STD = 0x0020,
            RX_VBC_STD = 0x0021,
            RX_VCA_STD = 0x0022,
            RX_VPMG_STD = 0x0023,
            RX_VUTIL_STD = 0x0024,
            RX_IA_STD = 0x0030,
            RX_IB_STD = 0x0031,
            RX_IC_STD = 0x0032,
            RX_P_STD = 0x0033,
            RX_AUX_STD_1 = 0x0040,
            RX_AUX_STD_2 = 0x0041,
            RX_RTD_STD_1 = 0x0050,
            RX_RTD_STD_2 = 0x0051,
            RX_BAT_STD_1 = 0x0060,
            RX_BAT_STD_2 = 0x0061,
            LOADED_IFIELD = 0x0100,
            LOADED_VAP = 0x0101,
            LOADED_RTD = 0x0102,
            LOADED_AUX = 0x0103,
            LOADED_BAT = 0x0104,
            CLEARED_IFIELD = 0x0200,
            CLEARED_VAP = 0x0201,
            CLEARED_RTD = 0x0202,
            CLEARED_AUX = 0x0203,       
            CLEARED_BAT = 0x0204,       
            SAVED_IFIELD = 0x0300,     
            SAVED_VAP = 0x0301,        
            SAVED_RTD = 0x0302,
            SAVED_AUX_BAT = 0x303,    
            /// <summary>
            /// The error codes sit above the 0x03xx save band. 0x01000 is written with an extra
            /// leading zero but equals 0x1000 (4096), below the handshake and saturation codes at
            /// 0x2000 and 0x2001.
            /// </summary>
            CAL_TIMEOUT = 0x01000,
            CAL_HANDSHAKE_ERR = 0x2000,
            CAL_SATURATED = 0x2001,
            CAL_END = 0xFFFF
        }

        /// <summary>
        /// Read-only view of word 0x01 in the 0x71XX group for the active preset. The high byte is
        /// shifted left 8 and added to the low byte as an int, so bytes 0x03, 0x01 give 0x0301 and
        /// read as SAVED_VAP. No sign handling applies because the result is never narrowed to a
        /// 16-bit type.
        /// </summary>
        public TestCalibrationStatus TEST_CAL_STATUS
        {
            get
            {
                return (TestCalibrationStatus)((_Group0x71XX[(int)CFG_PS_ACTIVE, 0x01, 0] << 8) + _Group0x71XX[(int)CFG_PS_ACTIVE, 0x01, 1]);
            }
        }

        /// <summary>
        /// Word 0x02 of the 0x71XX group as a signed 16-bit value. The int sum is narrowed to
        /// short, so bytes 0xFF, 0xFF give 65535, which wraps to -1 in the default unchecked
        /// context. Any word above 0x7FFF therefore reads back negative.
        /// </summary>
        public short TEST_CAL_STANDARD
        {
            get
            {
                return (short)((_Group0x71XX[(int)CFG_PS_ACTIVE, 0x02, 0] << 8) + _Group0x71XX[(int)CFG_PS_ACTIVE, 0x02, 1]);
            }
            set
            {
                // The right shift of a short is arithmetic and keeps the sign. For -1 the high
                // byte is (-1 >> 8) & 0xFF = 0xFF and the low byte is 0xFF, which the getter turns
                // back into -1. The masks limit each result to 0..255 before the byte cast.
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0x02, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0x02, 1] = (byte)(value & 0x00FF);
            }
        }


        /// <summary>
        /// Word 0x03 of the 0x71XX group as a TestDVROperatingMode. The getter builds an int from
        /// the two bytes, so bytes 0x00, 0x02 read as OP_MODE_FCT.
        /// </summary>
        public TestDVROperatingMode TEST_DVR_OP_MODE
        {
            get
            {
                return (TestDVROperatingMode)((_Group0x71XX[(int)CFG_PS_ACTIVE, 0x03, 0] << 8) + _Group0x71XX[(int)CFG_PS_ACTIVE, 0x03, 1]);
            
            }
            set
            {
                // The ushort cast keeps the low 16 bits of the enum value before shifting.
                // OP_MODE_ERR (0xFFFF) splits into high byte 0xFF and low byte 0xFF, and the
                // getter rebuilds 65535 from them.
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0x03, 0] = (byte)(((ushort)value >> 8) & 0xFF);
                _Group0x71XX[(int)CFG_PS_ACTIVE, 0x03, 1] = (byte)((ushort)value & 0x00FF);
            }
        }
        #endregion

        #region DVR to HMI bit fields
        //command requests
        public enum DVRInterfaceControl
        {
            /// <summary>
            /// Codes run from 0 to 11 with no gaps, and NONE is 0. Because the enum relies on that
            /// order, a new code has to take an unused number rather than shift the existing ones.
            /// </summary>
            NONE = 0,
            DVR_RESET = 1,
            UPDATE_FROM_HMI = 2,
            SAVE_USER_SETTINGS = 3,
            LOAD_FACTORY_SETTINGS = 4,
            LOAD_EVENT_COUNT = 5,
            SAVE_SERIAL_NUMBER = 6,
            PRESET_SAVED = 7,             // informs HMI that preset has been saved
            SAVE_CAL_COEFF = 8,
            SAVE_GEN_ID = 9,
            GEN_ID_SAVED = 10,    // informs HMI that gen ID has been saved
            CONTROL_ERR = 11
        }

        //witness group variables
        public enum DVRInterfaceStatus
        {
            READY = 0,
            BUSY = 1
        }

        #endregion

        #region interface configuration state bit fields
        //config states
        public enum NumberOfCurrentTransformers
        {
            /// <summary>
            /// Each value equals the number in its member name. There is no member for 2, so a
            /// stored 2 casts to an unnamed value.
            /// </summary>
            [Description("None")]
            _0 = 0,
            [Description("Single Phase")]
            _1 = 1,
            [Description("Three Phase")]
            _3 = 3
        }

        public enum RegulationMode
        {
            /// <summary>
            /// Mode numbers run 0 through 4 in declaration order, and each Description repeats its
            /// member name.
            /// </summary>
            [Description("AVR3")]
            AVR3 = 0,
            [Description("AVR1")]
            AVR1 = 1,
            [Description("FCR")]
            FCR = 2,
            [Description("VAR")]
            VAR = 3,
            [Description("PF")]
            PF = 4
        }

        public enum PresetEditMode
        {
            DISABLED = 0,
            ENABLED = 1
        }

        public enum SignalPolarity
        {
            [Description("Active Low")]
            ACTIVE_LOW = 0,
            [Description("Active High")]
            ACTIVE_HIGH = 1
        }

        public enum AdjustMode
        {
            [Description("Retain")]
            RETAIN = 0,
            [Description("Reset")]
            RESET = 1
        }

        public enum PhaseSequencing
        {
            /// <summary>
            /// Neither member has an explicit value, so A_B_C is 0 and C_B_A is 1. Reordering these
            /// members would change the numbers they are stored as.
            /// </summary>
            A_B_C,
            C_B_A
        }

        public enum AccessLevel
        {
            CUSTOMER = 0,
            SUPERUSER = 1
        }

        [Flags]
        public enum DVRState
        {
            OFF = 0x0,
            BOOT = 0x1,
            STBY = 0x2,
            IDLE = 0x3,
            FLSH = 0x4,
            STRT = 0x5,
            RUN_V = 0x6,
            RUN_I = 0x7,
            RUN_P = 0x8,
            FAULT = 0x9
        }

        //hmi state status bit field
        public enum RTCStatus
        {
            /// <summary>
            /// STATUS_ERR is 0xFFFF, well outside the working codes 0..2. This follows the same
            /// error convention as OP_MODE_ERR and ExcitationStatus.ERROR.
            /// </summary>
            READY = 0,
            BUSY = 1,
            SETTING_TIME = 2,
            STATUS_ERR = 0xFFFF
        }

        //hmi machine state control register bit field
        public enum InputPowerSource
        {
            /// <summary>
            /// Only PMG has an explicit value, and SHUNT and DC follow implicitly as 1 and 2.
            /// Inserting a member before them would renumber both.
            /// </summary>
            [Description("PMG")]
            PMG = 0,
            [Description("SHUNT")]
            SHUNT,
            [Description("DC")]
            DC
        }

        //hmi control register bit field
        public enum RTCControl
        {
            /// <summary>
            /// These codes only partly mirror RTCStatus. Code 1 is GET_TIME here but BUSY there,
            /// while code 2 is SET_TIME here and SETTING_TIME there.
            /// </summary>
            WAIT_RTC_CMD = 0,
            GET_TIME = 1,
            SET_TIME = 2
        }

        public enum LimitStatus
        {
            /// <summary>
            /// Same 0..3 layout as GeneratorStatus, with 0 as DISABLED and 3 as OK.
            /// </summary>
            DISABLED = 0,
            LIMITING = 1,
            NOTIMPLEMENTED = 2,
            OK = 3
        }

        public enum EnableStatus
        {
            /// <summary>
            /// Zero means enabled here, the opposite of SimulatedPowerStatus and PresetEditMode,
            /// where 0 is DISABLED. Values of these enums must not be converted into one another by
            /// casting.
            /// </summary>
            [Description("Enabled")]
            ENABLED = 0,
            [Description("Disabled")]
            DISABLED = 1
        }

        public enum SimulatedPowerStatus
        {
            [Description("Disabled")]
            DISABLED = 0,
            [Description("Enabled")]
            ENABLED = 1
        }

        public enum AuxiliaryVoltageRangeSelection
        {
            /// <summary>
            /// A zero field reads as Unknown. The other values are the listed codes and are not
            /// sequential, so a word of 4 or 10 matches no member.
            /// </summary>
            [Description("Unknown")]
            Unknown = 0,
            [Description("+/- 3V")]
            BIPOLAR3V = 3,
            [Description("+/- 5V")]
            BIPOLAR5V = 5,
            [Description("+/- 10V")]
            BIPOLAR10V = 16

        }

        public enum ExcitationStatus
        {
            /// <summary>
            /// ON is 0 and OFF is 1, with ERROR at 0xFFFF like the other error codes in this file.
            /// </summary>
            [Description("Excitation ON")]
            ON = 0,
            [Description("Excitation OFF")]
            OFF = 1,
            [Description("Excitation ERROR")]
            ERROR = 0xFFFF
        }

        public enum GeneratorStatus
        {
            /// <summary>
            /// Values run from DISABLED (0) through ALARM and FAULT to OK (3).
            /// </summary>
            [Description("DISABLED")]
            DISABLED = 0,
            [Description("ALARM")]
            ALARM = 1,
            [Description("FAULT")]
            FAULT = 2,
            [Description("OK")]
            OK = 3
        }

        public enum DigitalInputStatus
        {
            [Description("ACTIVE")]
            ACTIVE = 0,
            [Description("INACTIVE")]
            INACTIVE = 1
        }

        public enum AuxiliaryInputType
        {
            /// <summary>
            /// Values 0..3 follow declaration order. The Description strings differ from the member
            /// names, so code that maps display text back to a member has to compare against these
            /// strings rather than the names.
            /// </summary>
            [Description("Auxillary-OFF")]
            OFF = 0,
            [Description("Auxillary-Control1")]
            CONTROL_MODE_1 = 1,
            [Description("Auxillary-Control2")]
            CONTROL_MODE_2 = 2,
            [Description("Auxillary-Dynamic-Slope")]
            SLOPE_CONTROL = 3
        }

        //dvr generator units
        public enum GeneratorVoltageUnits
        {
            /// <summary>
            /// V is 0 and kV2 follows implicitly as 1.
            /// </summary>
            V = 0,
            kV2
        }

        public enum FrameSize
        {
            /// <summary>
            /// Each value equals the number in its member name and Description, so the enum value
            /// can be used directly as that number. _CUST is 5000, outside the 281..1040 span of
            /// the others.
            /// </summary>
            [Description("_281")]
            _281 = 281,
            [Description("_282")]
            _282 = 282,
            [Description("_283")]
            _283 = 283,
            [Description("_284")]
            _284 = 284,
            [Description("_285")]
            _285 = 285,
            [Description("_286")]
            _286 = 286,
            [Description("_287")]
            _287 = 287,
            [Description("_361")]
            _361 = 361,
            [Description("_362")]
            _362 = 362,
            [Description("_363")]
            _363 = 363,
            [Description("_364")]
            _364 = 364,
            [Description("_431")]
            _431 = 431,
            [Description("_432")]
            _432 = 432,
            [Description("_433")]
            _433 = 433,
            [Description("_500")]
            _500 = 500,
            [Description("_571")]
            _571 = 571,
            [Description("_572")]
            _572 = 572,
            [Description("_573")]
            _573 = 573,
            [Description("_574")]
            _574 = 574,
            [Description("_575")]
            _575 = 575,
            [Description("_740")]
            _740 = 740,
            [Description("_741")]
            _741 = 741,
            [Description("_742")]
            _742 = 742,
            [Description("_743")]
            _743 = 743,
            [Description("_744")]
            _744 = 744,
            [Description("_861")]
            _861 = 861,
            [Description("_862")]
            _862 = 862,
            [Description("_863")]
            _863 = 863,
            [Description("_1020")]
            _1020 = 1020,
            [Description("_1030")]
            _1030 = 1030,
            [Description("_1040")]
            _1040 = 1040,
            [Description("_CUST")]
            _CUST = 5000
        }

        //calibration coefficients
        public double CAL_VBA_SLOPE
        {
            // Each slope occupies two consecutive words of the 0x72XX group for the active preset,
            // here 0x00 and 0x01. Each word is rebuilt big-endian and narrowed to short, so a high
            // byte of 0x80 or more gives a negative part; for example, 0x80, 0x00 becomes -32768.
            // GetSignedFixedValue combines the two parts into the double.
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x00, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x00, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x01, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x01, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                // The locals start at 0 because C# requires ref arguments to be definitely
                // assigned. Whatever GetSignedFixedWords leaves in them is then written high byte
                // first for each word, mirroring the getter's layout.
                short vba_slope_part = 0;
                short vba_slope_frac_part = 0;
                GetSignedFixedWords(value, ref vba_slope_part, ref vba_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x00, 0] = (byte)((vba_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x00, 1] = (byte)(vba_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x01, 0] = (byte)((vba_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x01, 1] = (byte)(vba_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x02 and 0x03. The conversion is the same as in CAL_VBA_SLOPE, and the getter and
        /// setter must name the same pair, or a read and a write would silently touch different
        /// words.
        /// </summary>
        public double CAL_VBC_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x02, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x02, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x03, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x03, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short vbc_slope_part = 0;
                short vbc_slope_frac_part = 0;
                GetSignedFixedWords(value, ref vbc_slope_part, ref vbc_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x02, 0] = (byte)((vbc_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x02, 1] = (byte)(vbc_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x03, 0] = (byte)((vbc_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x03, 1] = (byte)(vbc_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x04 and 0x05, the last of the three voltage slope pairs that fill words 0x00
        /// through 0x05.
        /// </summary>
        public double CAL_VCA_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x04, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x04, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x05, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x05, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short vca_slope_part = 0;
                short vca_slope_frac_part = 0;
                GetSignedFixedWords(value, ref vca_slope_part, ref vca_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x04, 0] = (byte)((vca_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x04, 1] = (byte)(vca_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x05, 0] = (byte)((vca_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x05, 1] = (byte)(vca_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x06 and 0x07; the IA, IB and IC slopes together take words 0x06 through 0x0B, two
        /// words each.
        /// </summary>
        public double CAL_IA_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x06, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x06, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x07, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x07, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short ia_slope_part = 0;
                short ia_slope_frac_part = 0;
                GetSignedFixedWords(value, ref ia_slope_part, ref ia_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x06, 0] = (byte)((ia_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x06, 1] = (byte)(ia_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x07, 0] = (byte)((ia_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x07, 1] = (byte)(ia_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x08 and 0x09.
        /// </summary>
        public double CAL_IB_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x08, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x08, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x09, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x09, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short ib_slope_part = 0;
                short ib_slope_frac_part = 0;
                GetSignedFixedWords(value, ref ib_slope_part, ref ib_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x08, 0] = (byte)((ib_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x08, 1] = (byte)(ib_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x09, 0] = (byte)((ib_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x09, 1] = (byte)(ib_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x0A and 0x0B.
        /// </summary>
        public double CAL_IC_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0A, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0A, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0B, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0B, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short ic_slope_part = 0;
                short ic_slope_frac_part = 0;
                GetSignedFixedWords(value, ref ic_slope_part, ref ic_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0A, 0] = (byte)((ic_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0A, 1] = (byte)(ic_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0B, 0] = (byte)((ic_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0B, 1] = (byte)(ic_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x0C and 0x0D.
        /// </summary>
        public double CAL_P_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0C, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0C, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0D, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0D, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short p_slope_part = 0;
                short p_slope_frac_part = 0;
                GetSignedFixedWords(value, ref p_slope_part, ref p_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0C, 0] = (byte)((p_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0C, 1] = (byte)(p_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0D, 0] = (byte)((p_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0D, 1] = (byte)(p_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x0E and 0x0F.
        /// </summary>
        public double CAL_PMG_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0E, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0E, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x0F, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0F, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short pmg_slope_part = 0;
                short pmg_slope_frac_part = 0;
                GetSignedFixedWords(value, ref pmg_slope_part, ref pmg_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0E, 0] = (byte)((pmg_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0E, 1] = (byte)(pmg_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0F, 0] = (byte)((pmg_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x0F, 1] = (byte)(pmg_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x10 and 0x11.
        /// </summary>
        public double CAL_VUTIL_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x10, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x10, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x11, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x11, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short vutil_slope_part = 0;
                short vutil_slope_frac_part = 0;
                GetSignedFixedWords(value, ref vutil_slope_part, ref vutil_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x10, 0] = (byte)((vutil_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x10, 1] = (byte)(vutil_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x11, 0] = (byte)((vutil_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x11, 1] = (byte)(vutil_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x12 and 0x13.
        /// </summary>
        public double CAL_AUX_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x12, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x12, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x13, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x13, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short aux_slope_part = 0;
                short aux_slope_frac_part = 0;
                GetSignedFixedWords(value, ref aux_slope_part, ref aux_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x12, 0] = (byte)((aux_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x12, 1] = (byte)(aux_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x13, 0] = (byte)((aux_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x13, 1] = (byte)(aux_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x14 and 0x15.
        /// </summary>
        public double CAL_IFIELD_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x14, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x14, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x15, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x15, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short ifield_slope_part = 0;
                short ifield_slope_frac_part = 0;
                GetSignedFixedWords(value, ref ifield_slope_part, ref ifield_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x14, 0] = (byte)((ifield_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x14, 1] = (byte)(ifield_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x15, 0] = (byte)((ifield_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x15, 1] = (byte)(ifield_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x16 and 0x17, with RTD2 following directly at 0x18.
        /// </summary>
        public double CAL_RTD1_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x16, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x16, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x17, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x17, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short rtd1_slope_part = 0;
                short rtd1_slope_frac_part = 0;
                GetSignedFixedWords(value, ref rtd1_slope_part, ref rtd1_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x16, 0] = (byte)((rtd1_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x16, 1] = (byte)(rtd1_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x17, 0] = (byte)((rtd1_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x17, 1] = (byte)(rtd1_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x18 and 0x19.
        /// </summary>
        public double CAL_RTD2_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x18, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x18, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x19, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x19, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short rtd2_slope_part = 0;
                short rtd2_slope_frac_part = 0;
                GetSignedFixedWords(value, ref rtd2_slope_part, ref rtd2_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x18, 0] = (byte)((rtd2_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x18, 1] = (byte)(rtd2_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x19, 0] = (byte)((rtd2_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x19, 1] = (byte)(rtd2_slope_frac_part & 0xFF);
            }
        }
        /// <summary>
        /// Words 0x1A and 0x1B, the last slope pair. The offsets start right after at 0x1C, so a
        /// further slope pair cannot take 0x1C without overlapping CAL_AUX_OFFSET.
        /// </summary>
        public double CAL_BAT_SLOPE
        {
            get
            {
                short fixed_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1A, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1A, 1]);
                short fixed_frac_part = (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1B, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1B, 1]);
                return GetSignedFixedValue(fixed_part, fixed_frac_part);
            }
            set
            {
                short bat_slope_part = 0;
                short bat_slope_frac_part = 0;
                GetSignedFixedWords(value, ref bat_slope_part, ref bat_slope_frac_part);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1A, 0] = (byte)((bat_slope_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1A, 1] = (byte)(bat_slope_part & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1B, 0] = (byte)((bat_slope_frac_part >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1B, 1] = (byte)(bat_slope_frac_part & 0xFF);
            }
        }
        
        /// <summary>
        /// Offsets are single signed words at 0x1C through 0x20 of the 0x72XX group, with no
        /// fixed-point conversion. Bytes 0xFF, 0x38 read as 65336, which narrows to -200.
        /// </summary>
        public short CAL_AUX_OFFSET
        {
            get //int16 calibration between [-32768:32767]
            {
                return (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1C, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1C, 1]);
            }
            set //int16 calibration between [-32768:32767]
            {
                // The setter splits -200 into (-200 >> 8) & 0xFF = 0xFF and -200 & 0xFF = 0x38,
                // the exact inverse of the getter.
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1C, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1C, 1] = (byte)(value & 0xFF);
            }
        }
        /// <summary>
        /// Word 0x1D, using the same signed single-word encoding as CAL_AUX_OFFSET.
        /// </summary>
        public short CAL_IFIELD_OFFSET
        {
            get
            {
                return (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1D, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1D, 1]);
            }
            set
            {
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1D, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1D, 1] = (byte)(value & 0xFF);
            }
        }
        /// <summary>
        /// Word 0x1E.
        /// </summary>
        public short CAL_RTD1_OFFSET
        {
            get
            {
                return (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1E, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1E, 1]);
            }
            set
            {
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1E, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1E, 1] = (byte)(value & 0xFF);
            }
        }
        /// <summary>
        /// Word 0x1F.
        /// </summary>
        public short CAL_RTD2_OFFSET
        {
            get
            {
                return (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x1F, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1F, 1]);
            }
            set
            {
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1F, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x1F, 1] = (byte)(value & 0xFF);
            }
        }
        /// <summary>
        /// Word 0x20, the highest word of the 0x72XX group that these properties touch.
        /// </summary>
        public short CAL_BAT_OFFSET
        {
            get
            {
                return (short)((_Group0x72XX[(int)CFG_PS_ACTIVE, 0x20, 0] << 8) + _Group0x72XX[(int)CFG_PS_ACTIVE, 0x20, 1]);
            }
            set
            {
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x20, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x72XX[(int)CFG_PS_ACTIVE, 0x20, 1] = (byte)(value & 0xFF);
            }
        }

        
        /// <summary>
        /// Word 0x00 of the 0x73XX group, read as unsigned. Unlike the short properties, the full
        /// 0..65535 range reads back unchanged; bytes 0xFF, 0xFF give 65535 rather than -1.
        /// </summary>
        public ushort CAN_TEST_VALUE
        {
            get
            {
                return (ushort)((_Group0x73XX[(int)CFG_PS_ACTIVE, 0x00, 0] << 8) + _Group0x73XX[(int)CFG_PS_ACTIVE, 0x00, 1]);
            }
            set
            {
                _Group0x73XX[(int)CFG_PS_ACTIVE, 0x00, 0] = (byte)((value >> 8) & 0xFF);
                _Group0x73XX[(int)CFG_PS_ACTIVE, 0x00, 1] = (byte)(value & 0xFF);
            }
        }


        #endregion
    }

    public partial class DVR2400 : DVR
    {
        /// <summary>
        /// Concrete subclass of the abstract DVR. The constructor's only step is to set
        /// regulatorType to RegulatorType.DVR2400.
        /// </summary>
        public DVR2400()
        {
            regulatorType = RegulatorType.DVR2400;
        }
    }
}
