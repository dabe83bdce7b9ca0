/*
 * Keeps a local register image of a regulator. Each register group is a byte array of two-byte,
 * high-byte-first registers for each of four presets, and every accessor reads or writes only the
 * slice chosen by CFG_PS_ACTIVE. The constructor allocates and seeds the arrays, then builds the
 * name lists for alarms, limiters and generator frame sizes. The GroupXX properties copy the
 * active slice out as a registers-by-two array and copy such an array back in. Each group also
 * reports its base address and register count, so whole blocks can be moved at once. Helpers scale
 * raw counts by regulation mode or voltage units, pack and unpack bit fields and
 * two-character-per-register strings, and split a double into a mantissa word and a binary
 * exponent word.
 */
using DVR_Portal_2_0.Utilities;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR 
    {

        #region Private Variables

        /// <summary>
        /// Each group is indexed [preset, register, byte]. The first index is the preset 0 to 3
        /// chosen through CFG_PS_ACTIVE, the middle one is the offset from the group's base
        /// address, and byte 0 holds the high half and byte 1 the low half of the 16-bit register.
        /// The outer and inner dimensions are always 4 and 2, so Length / 8 gives the register
        /// count; for group 0x10XX that is 4 × 13 × 2 = 104, and 104 / 8 = 13.
        /// </summary>
        protected byte[,,] _Group0x10XX = new byte[4, 13, 2];
        protected byte[,,] _Group0x11XX = new byte[4, 7, 2];
        protected byte[,,] _Group0x20XX = new byte[4, 24, 2];
        protected byte[,,] _Group0x30XX = new byte[4, 12, 2];
        protected byte[,,] _Group0x31XX = new byte[4, 11, 2];
        protected byte[,,] _Group0x40XX = new byte[4, 8, 2];
        protected byte[,,] _Group0x50XX = new byte[4, 8, 2];
        protected byte[,,] _Group0x51XX = new byte[4, 88, 2];
        protected byte[,,] _Group0x52XX = new byte[4, 5, 2];
        protected byte[,,] _Group0x53XX = new byte[4, 6, 2];
        protected byte[,,] _Group0x54XX = new byte[4, 112, 2];
        protected byte[,,] _Group0x55XX = new byte[4, 9, 2];
        protected byte[,,] _Group0x60XX = new byte[4, 29, 2];
        protected byte[,,] _Group0x61XX = new byte[4, 5, 2];
        protected byte[,,] _Group0x62XX = new byte[4, 30, 2];
        protected byte[,,] _Group0x63XX = new byte[4, 31, 2];
        protected byte[,,] _Group0x70XX = new byte[4, 18, 2];
        protected byte[,,] _Group0x71XX = new byte[4, 4, 2];
        protected byte[,,] _Group0x72XX = new byte[4, 33, 2];
        protected byte[,,] _Group0x73XX = new byte[4, 1, 2];
        #endregion

        #region Public Variables
        /// <summary>
        /// This is public and defaults to DVR2500. AnyAlarmActive reads it to decide whether the
        /// AUX_LOS, ST09, BAT_LOW and LOCAN flags count, so set it before relying on that property.
        /// </summary>
        public RegulatorType regulatorType = RegulatorType.DVR2500;
        #endregion

        /// <summary>
        /// Order matters here: the register arrays are rebuilt and seeded first, then the three
        /// name lists are created. The lists have private setters, so these calls are the only
        /// place they are assigned. InitializeData is virtual, so an override in a derived class
        /// runs here, before that class's own constructor body.
        /// </summary>
        public DVR()
        {
            InitializeData();
            SetupAlarms();
            SetupLimiters();
            SetupGeneratorFrameSizes();
        }


        /// <summary>
        /// Sets register 0 of group 0x31XX to 0xFFFF in every preset, so each IND_DIGITAL_IN_xx bit
        /// reads 1 until real data arrives. For example, input 11 on 0xFFFF gives 1, which makes
        /// UIValueBasedOnRegulationMode take its 0.001 branch in PF mode.
        /// </summary>
        public virtual void InitializeDigitalInputs()
        {
            _Group0x31XX[0, 0, 0] = 0xFF;
            _Group0x31XX[0, 0, 1] = 0xFF;
            _Group0x31XX[1, 0, 0] = 0xFF;
            _Group0x31XX[1, 0, 1] = 0xFF;
            _Group0x31XX[2, 0, 0] = 0xFF;
            _Group0x31XX[2, 0, 1] = 0xFF;
            _Group0x31XX[3, 0, 0] = 0xFF;
            _Group0x31XX[3, 0, 1] = 0xFF;

        }

        /// <summary>
        /// Discards all stored register data by allocating fresh zero-filled arrays. The
        /// constructor calls this after the field initializers run, so the sizes given here are the
        /// ones that hold after construction and the ones GroupXXNumberOfRegisters reports. If a
        /// group's register count changes, keep this list and the field declarations in step.
        /// </summary>
        public virtual void InitializeData()
        {
            _Group0x10XX = new byte[4, 13, 2];
            _Group0x11XX = new byte[4, 7, 2];
            _Group0x20XX = new byte[4, 24, 2];
            _Group0x30XX = new byte[4, 12, 2];

            _Group0x31XX = new byte[4, 11, 2];
            // This call must follow the reallocation of _Group0x31XX just above; called earlier,
            // it would seed the array that is about to be replaced.
            InitializeDigitalInputs();
            _Group0x40XX = new byte[4, 8, 2];
            _Group0x50XX = new byte[4, 8, 2];
            _Group0x51XX = new byte[4, 88, 2];
            _Group0x52XX = new byte[4, 5, 2];
            _Group0x53XX = new byte[4, 6, 2];
            _Group0x54XX = new byte[4, 112, 2];
            _Group0x55XX = new byte[4, 9, 2];
            _Group0x60XX = new byte[4, 29, 2];
            _Group0x61XX = new byte[4, 5, 2];
            _Group0x62XX = new byte[4, 30, 2];
            _Group0x63XX = new byte[4, 31, 2];


            // Register 1 of group 0x63XX starts as 0xFFFF in all four presets rather than as zero.
            _Group0x63XX[0, 1, 0] = 0xFF;
            _Group0x63XX[0, 1, 1] = 0xFF;
            _Group0x63XX[1, 1, 0] = 0xFF;
            _Group0x63XX[1, 1, 1] = 0xFF;
            _Group0x63XX[2, 1, 0] = 0xFF;
            _Group0x63XX[2, 1, 1] = 0xFF;
            _Group0x63XX[3, 1, 0] = 0xFF;
            _Group0x63XX[3, 1, 1] = 0xFF;


            _Group0x70XX = new byte[4, 18, 2];
            _Group0x71XX = new byte[4, 4, 2];
            _Group0x72XX = new byte[4, 33, 2];
            _Group0x73XX = new byte[4, 1, 2];
        }

        /// <summary>
        /// Each string names a status property of this class. The list itself does not depend on
        /// regulatorType, whereas AnyAlarmActive skips some of these names for certain regulator
        /// types.
        /// </summary>
        protected void SetupAlarms()
        {
            Alarms = new List<string>();
            Alarms.Add("PROT_IND_CS_OE");
            Alarms.Add("PROT_IND_CS_UE");
            Alarms.Add("PROT_IND_CS_OV");
            Alarms.Add("PROT_IND_CS_UV");
            Alarms.Add("PROT_IND_CS_VIMB");
            Alarms.Add("PROT_IND_NCS_LOS");
            Alarms.Add("PROT_IND_NCS_IFOC");
            Alarms.Add("PROT_IND_NCS_DVR_OT");
            Alarms.Add("PROT_IND_CS_RP");
            Alarms.Add("PROT_IND_NCS_PAR_SHUT");
            Alarms.Add("PROT_IND_NCS_PAR_START");
            Alarms.Add("PROT_IND_NCA_AUX_LOS");
            Alarms.Add("PROT_IND_NCA_ST09");
            Alarms.Add("PROT_IND_NCA_BAT_LOW");
            Alarms.Add("PROT_IND_CA_LOCAN");
            Alarms.Add("PROT_IND_CS_OT1");
            Alarms.Add("PROT_IND_CA_TPA1");
            Alarms.Add("PROT_IND_NCA_SCKT1");
            Alarms.Add("PROT_IND_NCA_OCKT1");
            Alarms.Add("PROT_IND_CS_OT2");
            Alarms.Add("PROT_IND_CA_TPA2");
            Alarms.Add("PROT_IND_NCA_SCKT2");
            Alarms.Add("PROT_IND_NCA_OCKT2");
            Alarms.Add("PROT_IND_CS_OT3");
            Alarms.Add("PROT_IND_CA_TPA3");
            Alarms.Add("PROT_IND_NCA_SCKT3");
            Alarms.Add("PROT_IND_NCA_OCKT3");
            Alarms.Add("PROT_IND_CS_OT4");
            Alarms.Add("PROT_IND_CA_TPA4");
            Alarms.Add("PROT_IND_NCA_SCKT4");
            Alarms.Add("PROT_IND_NCA_OCKT4");
            Alarms.Add("PROT_IND_CS_OT5");
            Alarms.Add("PROT_IND_CA_TPA5");
            Alarms.Add("PROT_IND_NCA_SCKT5");
            Alarms.Add("PROT_IND_NCA_OCKT5");
            Alarms.Add("PROT_IND_CS_OT6");
            Alarms.Add("PROT_IND_CA_TPA6");
            Alarms.Add("PROT_IND_NCA_SCKT6");
            Alarms.Add("PROT_IND_NCA_OCKT6");
            Alarms.Add("PROT_IND_CS_OT7");
            Alarms.Add("PROT_IND_CA_TPA7");
            Alarms.Add("PROT_IND_NCA_SCKT7");
            Alarms.Add("PROT_IND_NCA_OCKT7");
            Alarms.Add("PROT_IND_CS_OT8");
            Alarms.Add("PROT_IND_CA_TPA8");
            Alarms.Add("PROT_IND_NCA_SCKT8");
            Alarms.Add("PROT_IND_NCA_OCKT8");
            Alarms.Add("PROT_IND_NCS_ST01");

            Alarms.Add("PROT_IND_NCS_ST02");
            Alarms.Add("PROT_IND_NCS_ST03");
            Alarms.Add("PROT_IND_NCS_ST04");
            Alarms.Add("PROT_IND_NCS_ST05");
            Alarms.Add("PROT_IND_NCS_ST06");
            Alarms.Add("PROT_IND_NCS_ST07");
            Alarms.Add("PROT_IND_NCA_SWD");
            Alarms.Add("PROT_IND_NCA_ST08");




            Alarms.Add("PROT_IND_NCS_HEALTH");
            Alarms.Add("PROT_IND_NCA_HWD");
        }

        /// <summary>
        /// These are the three LimitStatus properties that AnyAlarmActive also checks for LIMITING.
        /// </summary>
        protected void SetupLimiters()
        {
            Limiters = new List<string>();
            Limiters.Add("PROT_IND_LIM_FCL");
            Limiters.Add("PROT_IND_LIM_UF");
            Limiters.Add("PROT_IND_LIM_PL");
        }


        /// <summary>
        /// Every entry is a string, and the last one, CUSTOM, is not numeric, so consumers cannot
        /// parse every entry as a number.
        /// </summary>
        protected void SetupGeneratorFrameSizes()
        {
            GeneratorFrameSizes = new List<string>();
            GeneratorFrameSizes.Add("281");
            GeneratorFrameSizes.Add("282");
            GeneratorFrameSizes.Add("283");
            GeneratorFrameSizes.Add("284");
            GeneratorFrameSizes.Add("285");
            GeneratorFrameSizes.Add("286");
            GeneratorFrameSizes.Add("287");
            GeneratorFrameSizes.Add("361");
            GeneratorFrameSizes.Add("362");
            GeneratorFrameSizes.Add("363");
            GeneratorFrameSizes.Add("364");
            GeneratorFrameSizes.Add("431");
            GeneratorFrameSizes.Add("432");
            GeneratorFrameSizes.Add("433");
            GeneratorFrameSizes.Add("500");
            GeneratorFrameSizes.Add("571");
            GeneratorFrameSizes.Add("572");
            GeneratorFrameSizes.Add("573");
            GeneratorFrameSizes.Add("574");
            GeneratorFrameSizes.Add("575");
            GeneratorFrameSizes.Add("740");
            GeneratorFrameSizes.Add("741");
            GeneratorFrameSizes.Add("742");
            GeneratorFrameSizes.Add("743");
            GeneratorFrameSizes.Add("744");
            GeneratorFrameSizes.Add("861");
            GeneratorFrameSizes.Add("862");
            GeneratorFrameSizes.Add("863");
            GeneratorFrameSizes.Add("1020");
            GeneratorFrameSizes.Add("1030");
            GeneratorFrameSizes.Add("1040");
            GeneratorFrameSizes.Add("CUSTOM");



        }



        #region Utility Functions
        /// <summary>
        /// Converts a user value into raw register counts for the current CFG_REG_MODE: × 10 for
        /// VAR, AVR1 and AVR3, × 1000 for FCR and PF, and unchanged otherwise. For example, a step
        /// bias of 2.5 in AVR1 becomes 25. REG_STEP_BIAS casts the result to short, so it must stay
        /// within −32768 to 32767. Unlike UIValueBasedOnRegulationMode, the PF case here does not
        /// look at digital input 11.
        /// </summary>
        protected double DVRValueBasedOnRegulationMode(double valueToAdjust)
        {
            switch (CFG_REG_MODE)
            {
                case RegulationMode.VAR:
                case RegulationMode.AVR1:
                case RegulationMode.AVR3:
                    return valueToAdjust * 10;
                case RegulationMode.FCR:
                case RegulationMode.PF:
                    return valueToAdjust * 1000;
                default:
                    return valueToAdjust;

            }

        }
        /// <summary>
        /// Scales raw counts for display. VAR, AVR1 and AVR3 use × 0.1, and FCR uses × 0.001. PF
        /// uses × 0.1 when digital input 11 reads 0 and × 0.001 otherwise. For example, a raw short
        /// of −150 in AVR3 shows as −15.0. The bias properties pass a signed short, so negative
        /// registers keep their sign.
        /// </summary>
        protected double UIValueBasedOnRegulationMode(double valueToAdjust)
        {
            switch (CFG_REG_MODE)
            {
                case RegulationMode.VAR:
                case RegulationMode.AVR1:
                case RegulationMode.AVR3:
                    return valueToAdjust * .1;
                case RegulationMode.FCR:
                    return valueToAdjust * .001;
                case RegulationMode.PF:
                    // Comparing with the literal 0 relies on C#'s implicit conversion of zero to
                    // any enum type, so this tests for the DigitalInputStatus value numbered 0.
                    if (IND_DIGITAL_IN_11 == 0x00)
                        return valueToAdjust * 0.1;
                    else
                        return valueToAdjust * 0.001;



                default:
                    return valueToAdjust;
            }
        }
        /// <summary>
        /// Scales generator voltage counts by the unit code in register 7 of group 0x10XX for the
        /// active preset. V gives × 0.1, kV2 gives × 0.01, and any other code leaves the value
        /// unchanged. For example, 4805 counts with V gives 480.5.
        /// </summary>
        protected double UIValueBasedOnGeneratorVoltageUnits(double valueToAdjust)
        {
            switch (GEN_VUNITS)
            {

                case GeneratorVoltageUnits.V:
                    return valueToAdjust * .1;
                case GeneratorVoltageUnits.kV2:
                    return valueToAdjust * .01;
                default:
                    return valueToAdjust;
            }
        }
        /// <summary>
        /// Reads a field whose highest bit is bitPositionToGet and which extends numberOfBitsToGet
        /// bits downward, from a register assembled as high byte then low byte. For example, bit 15
        /// with 2 bits on 0x8000 shifts right by 14 and masks with 0x3, giving 2. This static
        /// overload works on a two-dimensional copy such as a GroupXX getter returns.
        /// </summary>
        protected static byte GetBitField(byte[,] groupArray, ushort addressToGet, ushort bitPositionToGet, ushort numberOfBitsToGet = 1)
        {

            UInt16 value = (UInt16)((groupArray[addressToGet, 0] << 8) + groupArray[addressToGet, 1]);
            // For n bits the mask has the low n bits set; for two bits, 0xFFFF >> 14 = 0x3.
            uint mask = 0xFFFFu >> (16 - numberOfBitsToGet);
            return (byte)((value >> (bitPositionToGet - numberOfBitsToGet + 1)) & mask);
        }

        /// <summary>
        /// Writes newBitValue into the field whose highest bit is bitPositionToUpdate and leaves
        /// the rest of the register intact. For example, bit 13 with 2 bits and value 2 on 0xFFFF
        /// clears 0x3000 to give 0xCFFF, then ORs in 2 &lt;&lt; 12 = 0x2000 for 0xEFFF. newBitValue
        /// is not masked, so it must fit in numberOfBitsToUpdate bits or its extra bits land in the
        /// neighbouring field.
        /// </summary>
        protected static void SetBitField(byte[,] groupArray, ushort addressToUpdate, ushort bitPositionToUpdate, ushort newBitValue, ushort numberOfBitsToUpdate = 1)
        {

            // 0000 0000 0000 0000
            UInt16 valueTemp = 0;
            UInt16 mask = 0;

            // create mask to isolate to bits of concern from the register
            for (int lI = 0; lI < numberOfBitsToUpdate; lI++)
            {
                // Sets bits bitPositionToUpdate down to bitPositionToUpdate − n + 1; the XOR below
                // inverts this into a clearing mask.
                mask = (UInt16)(mask | (UInt16)(Math.Pow(2, bitPositionToUpdate - lI)));


            }
            mask = (UInt16)(mask ^ 0xFFFF);

            newBitValue = (UInt16)(newBitValue << bitPositionToUpdate - numberOfBitsToUpdate + 1);
            // & binds tighter than |, so the old field is cleared before the shifted value is
            // merged in.
            valueTemp = (UInt16)(((groupArray[addressToUpdate, 0] << 8) + (groupArray[addressToUpdate, 1])) & mask | newBitValue);
            groupArray[addressToUpdate, 0] = (byte)((valueTemp >> 8) & 0xFF);
            groupArray[addressToUpdate, 1] = (byte)(valueTemp & 0xFF);

        }

        //******** Active Control Set Level
        protected byte GetBitField(byte[,,] groupArray, ushort addressToGet, ushort bitPositionToGet, ushort numberOfBitsToGet = 1)
        {

            // This uses the same field rules as the static overload but reads the live array at
            // the active preset, so the result follows CFG_PS_ACTIVE. The IND_ and PROT_IND_
            // properties use this overload; for example, PROT_IND_CS_OV reads bits 15 and 14 of
            // register 1 of group 0x31XX.
            UInt16 value = (UInt16)((groupArray[(int)CFG_PS_ACTIVE, addressToGet, 0] << 8) + groupArray[(int)CFG_PS_ACTIVE, addressToGet, 1]);
            uint mask = 0xFFFFu >> (16 - numberOfBitsToGet);
            return (byte)((value >> (bitPositionToGet - numberOfBitsToGet + 1)) & mask);
        }

        /// <summary>
        /// This is the live-array counterpart of the static SetBitField. It changes only the active
        /// preset's copy of the register, and newBitValue again has to fit within the field width.
        /// </summary>
        protected void SetBitField(byte[,,] groupArray, ushort addressToUpdate, ushort bitPositionToUpdate, ushort newBitValue, ushort numberOfBitsToUpdate = 1)
        {

            // 0000 0000 0000 0000
            UInt16 valueTemp = 0;
            UInt16 mask = 0;

            // create mask to isolate the bits of concern from the register
            for (int lI = 0; lI < numberOfBitsToUpdate; lI++)
            {
                mask = (UInt16)(mask | (UInt16)(Math.Pow(2, bitPositionToUpdate - lI)));


            }
            mask = (UInt16)(mask ^ 0xFFFF);

            // The shift puts the value's lowest bit at bitPositionToUpdate − n + 1, the bottom of
            // the field.
            newBitValue = (UInt16)(newBitValue << bitPositionToUpdate - numberOfBitsToUpdate + 1);
            valueTemp = (UInt16)(((groupArray[(int)CFG_PS_ACTIVE, addressToUpdate, 0] << 8) + (groupArray[(int)CFG_PS_ACTIVE, addressToUpdate, 1])) & mask | newBitValue);
            groupArray[(int)CFG_PS_ACTIVE, addressToUpdate, 0] = (byte)((valueTemp >> 8) & 0xFF);
            groupArray[(int)CFG_PS_ACTIVE, addressToUpdate, 1] = (byte)(valueTemp & 0xFF);

        }



        #region String Manipulation

        /// <summary>
        /// Builds a string from numberOfRegisters registers of the active preset, taking the low
        /// byte before the high byte, so a register holding 0x4241 yields the character for 0x41
        /// first, then 0x42. Each character is converted alone and dropped if it is NUL, so padding
        /// is removed wherever it sits. The final Trim then strips leading and trailing whitespace.
        /// </summary>
        protected string GetStringValue(byte[,,] groupArray, ushort startingAddress, ushort numberOfRegisters)
        {
            string returnString = string.Empty;
            for (ushort lI = 0; lI < numberOfRegisters; lI++)
            {
                returnString += Convert.ToChar(groupArray[(int)CFG_PS_ACTIVE, startingAddress + lI, 1]).ToString().TrimEnd((char)0x00);
                returnString += Convert.ToChar(groupArray[(int)CFG_PS_ACTIVE, startingAddress + lI, 0]).ToString().TrimEnd((char)0x00);
            }

            return returnString.Trim();
        }

        /// <summary>
        /// Writes a string into consecutive registers of the active preset, in the same
        /// low-byte-first order GetStringValue reads. Only ceil(length / 2) registers are cleared
        /// first. With 3 characters, 2 registers are cleared, the high byte of the second stays 0,
        /// and any registers beyond keep their previous contents. Characters outside ASCII become
        /// '?' through Encoding.ASCII.
        /// </summary>
        protected void SetStringValue(byte[,,] groupArray, ushort startingAddress, string stringValue)
        {

            // initialize to all null base on input string length
            int stringLength = (stringValue.Length % 2 == 0) ? stringValue.Length : stringValue.Length + 1;
            for (int lI = 0; lI < (stringLength / 2); lI++)
            {
                groupArray[(int)CFG_PS_ACTIVE, lI + startingAddress, 0] = 0x00;
                groupArray[(int)CFG_PS_ACTIVE, lI + startingAddress, 1] = 0x00;
            }

            // Convert string to byte array and copy
            var bytes = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, Encoding.Unicode.GetBytes(stringValue));
            // A space in the last character position is stored as 0 instead, so GetStringValue
            // drops it. The index treats the ASCII bytes as one per character.
            if (stringValue.Length > 0 && bytes[stringValue.Length - 1] == 0x20)
                bytes[stringValue.Length - 1] = 0x00;
            // bytePosition starts at 1 and flips after each byte. The register index advances only
            // after the high byte, position 0, is written, which gives the low-then-high order.
            int registerPosition = startingAddress;
            int bytePosition = 1;
            foreach (byte b in bytes)
            {
                groupArray[(int)CFG_PS_ACTIVE, registerPosition, bytePosition] = b;
                bytePosition = (bytePosition == 0) ? 1 : 0;
                registerPosition = (bytePosition == 1) ? registerPosition + 1 : registerPosition;
            }
        }
        #endregion

        #region Fix Low word High Word Floating point
        /// <summary>
        /// Splits a double into a mantissa word and a binary exponent word such that value ≈
        /// firstWord × 2^−secondWord; GetSignedFixedValue reverses this. secondWord is the
        /// truncated magnitude of log2(|value| / 32767), so the scaled mantissa fills most of the
        /// signed 16-bit range. For example, 100 gives log2(100 / 32767) ≈ −8.36, so secondWord = 8
        /// and firstWord = round(100 × 256) = 25600.
        /// </summary>
        protected static void GetSignedFixedWords(double value, ref short firstWord, ref short secondWord)
        {

            secondWord = (Int16)(Math.Abs((Math.Log10(Math.Abs(value)) - Math.Log10(32767)) / Math.Log10(2)));

            firstWord = (Int16)Math.Round(value * Math.Pow(2, secondWord));

        }

        protected static double GetSignedFixedValue(Int16 firstWord, Int16 secondWord)
        {

           // Multiplying by 2 to the negated exponent undoes the scaling of GetSignedFixedWords;
           // for example, (25600, 8) gives 25600 / 256 = 100.0.
           return firstWord * Math.Pow(2, (secondWord * -1));
        }
        #endregion
        #endregion


        #region  Public Properties
        /// <summary>
        /// SetupAlarms assigns this once; callers can change the list's contents but cannot replace
        /// the list.
        /// </summary>
        public List<string> Alarms { get; private set; }
        public bool AnyAlarmActive
        {
            get
            {
                // Returns true when any listed protection flag reads ALARM or any limiter reads
                // LIMITING for the active preset. AUX_LOS, ST09 and BAT_LOW count only on a
                // DVR2500. LOCAN counts only on a DVR2500, or on a DVR2400 when USER_ACCESS_LEVEL
                // is SUPERUSER. The || chain stops at the first match, so later properties are not
                // read once one is active.
                if (PROT_IND_CS_OE == GeneratorStatus.ALARM
                   || PROT_IND_CS_UE == GeneratorStatus.ALARM
                   || PROT_IND_CS_OV == GeneratorStatus.ALARM
                   || PROT_IND_CS_UV == GeneratorStatus.ALARM
                   || PROT_IND_CS_VIMB == GeneratorStatus.ALARM
                   || PROT_IND_NCS_LOS == GeneratorStatus.ALARM
                   || PROT_IND_NCS_IFOC == GeneratorStatus.ALARM
                   || PROT_IND_NCS_DVR_OT == GeneratorStatus.ALARM
                   || PROT_IND_CS_RP == GeneratorStatus.ALARM
                   || PROT_IND_NCS_PAR_SHUT == GeneratorStatus.ALARM
                   || PROT_IND_NCS_PAR_START == GeneratorStatus.ALARM
                   || (regulatorType == RegulatorType.DVR2500 &&
                       (PROT_IND_NCA_AUX_LOS == GeneratorStatus.ALARM
                       || PROT_IND_NCA_ST09 == GeneratorStatus.ALARM
                       || PROT_IND_NCA_BAT_LOW == GeneratorStatus.ALARM
                       )
                   )
                   || ((regulatorType == RegulatorType.DVR2500 ||
                       (regulatorType == RegulatorType.DVR2400 &&
                        USER_ACCESS_LEVEL == AccessLevel.SUPERUSER)
                       ) &&
                       PROT_IND_CA_LOCAN == GeneratorStatus.ALARM)
                   || PROT_IND_CS_OT1 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA1 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT1 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT1 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT2 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA2 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT2 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT2 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT3 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA3 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT3 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT3 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT4 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA4 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT4 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT4 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT5 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA5 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT5 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT5 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT6 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA6 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT6 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT6 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT7 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA7 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT7 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT7 == GeneratorStatus.ALARM
                   || PROT_IND_CS_OT8 == GeneratorStatus.ALARM
                   || PROT_IND_CA_TPA8 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SCKT8 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_OCKT8 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST01 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST02 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST03 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST04 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST05 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST06 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_ST07 == GeneratorStatus.ALARM
                   || PROT_IND_NCA_SWD == GeneratorStatus.ALARM
                   || PROT_IND_NCA_ST08 == GeneratorStatus.ALARM
                   || PROT_IND_NCS_HEALTH == GeneratorStatus.ALARM
                   || PROT_IND_NCA_HWD == GeneratorStatus.ALARM
                   || PROT_IND_LIM_UF == LimitStatus.LIMITING
                    || PROT_IND_LIM_FCL == LimitStatus.LIMITING
                     || PROT_IND_LIM_PL == LimitStatus.LIMITING
                  )
                    return true;
                else
                    return false;

            }
        }



        public List<string> Limiters { get; private set; }

        public bool IsOffline { get; set; }

        public List<string> GeneratorFrameSizes { get; private set; }

        /// <summary>
        /// The getter copies the active preset's registers into a new [registers, 2] array, so
        /// edits to the returned array leave stored data alone. The setter copies value.Length / 2
        /// rows back into the active preset only; a value with fewer rows updates just the leading
        /// registers. The other GroupXX properties follow the same rules.
        /// </summary>
        public byte[,] Group0x10XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x10XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x10XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x10XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x10XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x10XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x10XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }

        /// <summary>
        /// Row i of the Group0x10XX array maps to register 0x1000 + i; for example, row 7 is
        /// 0x1007, the register GEN_VUNITS reads.
        /// </summary>
        public UInt16 Group0x10XXStartAddress { get { return 0x1000; } }
        public UInt16 Group0x10XXNumberOfRegisters { get { return (UInt16)(_Group0x10XX.Length / 8); } }

        public byte[,] Group0x11XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x11XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x11XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x11XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x11XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x11XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x11XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }

        public UInt16 Group0x11XXStartAddress { get { return 0x1100; } }
        public UInt16 Group0x11XXNumberOfRegisters { get { return (UInt16)(_Group0x11XX.Length / 8); } }

        /// <summary>
        /// This group holds 24 registers, of which REG_STEP_BIAS writes register 22 of the active
        /// preset directly rather than through this setter.
        /// </summary>
        public byte[,] Group0x20XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x20XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x20XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x20XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x20XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x20XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x20XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }

        public UInt16 Group0x20XXStartAddress { get { return 0x2000; } }
        public UInt16 Group0x20XXNumberOfRegisters { get { return (UInt16)(_Group0x20XX.Length / 8); } }

        public byte[,] Group0x30XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x30XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x30XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x30XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x30XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x30XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x30XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x30XXStartAddress { get { return 0x3000; } }
        public UInt16 Group0x30XXNumberOfRegisters { get { return (UInt16)(_Group0x30XX.Length / 8); } }

        /// <summary>
        /// Register 0 holds the digital input bits and registers 1 to 6 the two-bit protection
        /// states read through GetBitField. Writing through this setter replaces them for the
        /// active preset, including the 0xFFFF seeded by InitializeDigitalInputs.
        /// </summary>
        public byte[,] Group0x31XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x31XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x31XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x31XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x31XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x31XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x31XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x31XXStartAddress { get { return 0x3100; } }
        public UInt16 Group0x31XXNumberOfRegisters { get { return (UInt16)(_Group0x31XX.Length / 8); } }

        public byte[,] Group0x40XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x40XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x40XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x40XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x40XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x40XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x40XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x40XXStartAddress { get { return 0x4000; } }
        public UInt16 Group0x40XXNumberOfRegisters { get { return (UInt16)(_Group0x40XX.Length / 8); } }

        public byte[,] Group0x50XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x50XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x50XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x50XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x50XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x50XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x50XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }

        public UInt16 Group0x50XXStartAddress { get { return 0x5000; } }
        public UInt16 Group0x50XXNumberOfRegisters { get { return (UInt16)(_Group0x50XX.Length / 8); } }

        public byte[,] Group0x51XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x51XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x51XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x51XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x51XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x51XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x51XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x51XXStartAddress { get { return 0x5100; } }
        public UInt16 Group0x51XXNumberOfRegisters { get { return (UInt16)(_Group0x51XX.Length / 8); } }

        public byte[,] Group0x52XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x52XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x52XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x52XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x52XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x52XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x52XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x52XXStartAddress { get { return 0x5200; } }
        public UInt16 Group0x52XXNumberOfRegisters { get { return (UInt16)(_Group0x52XX.Length / 8); } }

        public byte[,] Group0x53XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x53XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x53XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x53XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x53XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x53XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x53XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }

        public UInt16 Group0x53XXStartAddress { get { return 0x5300; } }
        public UInt16 Group0x53XXNumberOfRegisters { get { return (UInt16)(_Group0x53XX.Length / 8); } }

        public byte[,] Group0x54XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x54XX.Length / 8, 2];
                for (int lI = 0; lI < _Group0x54XX.Length / 8; lI++)
                {
                    returnArray[lI, 0] = _Group0x54XX[(int)CFG_PS_ACTIVE, lI, 0];
                    returnArray[lI, 1] = _Group0x54XX[(int)CFG_PS_ACTIVE, lI, 1];
                }
                return returnArray;
            }

            set
            {

                for (int lI = 0; lI < value.Length / 2; lI++)
                {
                    _Group0x54XX[(int)CFG_PS_ACTIVE, lI, 0] = value[lI, 0];
                    _Group0x54XX[(int)CFG_PS_ACTIVE, lI, 1] = value[lI, 1];

                }

            }
        }
        public UInt16 Group0x54XXStartAddress { get { return 0x5400; } }
        public UInt16 Group0x54XXNumberOfRegisters { get { return (UInt16)(_Group0x54XX.Length / 8); } }

        #endregion
    }
}
