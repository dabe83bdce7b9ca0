using System;
using System.Linq;

namespace DVR_Portal_2_0.Models
{
    public abstract partial class DVR
    {
        public byte[,] Group0x55XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x55XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x55XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x55XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x55XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }
            
            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x55XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x55XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x55XXStartAddress
        {
            get
            {
                return 0x5500;
            }
        }

        public ushort Group0x55XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x55XX.Length / 8);
            }
        }

        public byte[,] Group0x60XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x60XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x60XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x60XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x60XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x60XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x60XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x60XXStartAddress
        {
            get
            {
                return 0x6000;
            }
        }

        public ushort Group0x60XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x60XX.Length / 8);
            }
        }

        public byte[,] Group0x61XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x61XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x61XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x61XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x61XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x61XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x61XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x61XXStartAddress
        {
            get
            {
                return 0x6100;
            }
        }

        public ushort Group0x61XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x61XX.Length / 8);
            }
        }

        public byte[,] Group0x62XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x62XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x62XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x62XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x62XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x62XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x62XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x62XXStartAddress
        {
            get
            {
                return 0x6200;
            }
        }

        public ushort Group0x62XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x62XX.Length / 8);
            }
        }

        public byte[,] Group0x63XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x63XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x63XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x63XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x63XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x63XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x63XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x63XXStartAddress
        {
            get
            {
                return 0x6300;
            }
        }

        public ushort Group0x63XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x63XX.Length / 8);
            }
        }

        public byte[,] Group0x70XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x70XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x70XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x70XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x70XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x70XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x70XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x70XXStartAddress
        {
            get
            {
                return 0x7000;
            }
        }

        public ushort Group0x70XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x70XX.Length / 8);
            }
        }

        public byte[,] Group0x71XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x71XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x71XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x71XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x71XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x71XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x71XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x71XXStartAddress
        {
            get
            {
                return 0x7100;
            }
        }

        public ushort Group0x71XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x71XX.Length / 8);
            }
        }

        public byte[,] Group0x72XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x72XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x72XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x72XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x72XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x72XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x72XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x72XXStartAddress
        {
            get
            {
                return 0x7200;
            }
        }

        public ushort Group0x72XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x72XX.Length / 8);
            }
        }

        public byte[,] Group0x73XX
        {
            get
            {
                byte[,] returnArray = new byte[_Group0x73XX.Length / 8, 2];

                // Convert 3D array into 2D array based on active preset

                for (int i = 0; i < (_Group0x73XX.Length / 8); i++)
                {
                    returnArray[i, 0] = _Group0x73XX[(int)CFG_PS_ACTIVE, i, 0];
                    returnArray[i, 1] = _Group0x73XX[(int)CFG_PS_ACTIVE, i, 1];
                }

                return returnArray;
            }

            set
            {
                for (int i = 0; i < (value.Length / 2); i++)
                {
                    _Group0x73XX[(int)CFG_PS_ACTIVE, i, 0] = value[i, 0];
                    _Group0x73XX[(int)CFG_PS_ACTIVE, i, 1] = value[i, 1];
                }
            }
        }

        public ushort Group0x73XXStartAddress
        {
            get
            {
                return 0x7300;
            }
        }

        public ushort Group0x73XXNumberOfRegisters
        {
            get
            {
                return (ushort)(_Group0x73XX.Length / 8);
            }
        }

        public abstract byte[,] Group0x80XX { get; set; }

        public abstract ushort Group0x80XXStartAddress { get; }

        public abstract ushort Group0x80XXNumberOfRegisters { get; }

        /// <summary>
        /// GENERATOR BUS VOLTAGE LL-A
        /// 
        /// Displayed on the Net-Comm interface as GEN_VBA
        /// </summary>
        /// <returns>Generator bus (line-to-line) voltage vector A</returns>
        public double GEN_VBA
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 0, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE LL-B
        /// 
        /// Displayed on the Net-Comm interface as GEN_VBC
        /// </summary>
        /// <returns>Generator bus (line-to-line) voltage vector B</returns>
        public double GEN_VBC
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 1, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE LL-C
        /// 
        /// Displayed on the Net-Comm interface as GEN_VCA
        /// </summary>
        /// <returns>Generator bus (line-to-line) voltage vector C</returns>
        public double GEN_VCA
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 2, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE AVERAGE
        /// 
        /// Displayed on the Net-Comm interface as GEN_VAVG
        /// </summary>
        /// <returns>Generator bus (line-to-line) voltage average</returns>
        public double GEN_VAVG
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 3, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE L-A
        /// 
        /// Displayed on the Net-Comm interface as GEN_VA
        /// </summary>
        /// <returns>Generator bus (line-to-neutral) voltage vector A</returns>
        public double GEN_VA
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 4, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE L-B
        /// 
        /// Displayed on the Net-Comm interface as GEN_VB
        /// </summary>
        /// <returns>Generator bus (line-to-neutral) voltage vector B</returns>
        public double GEN_VB
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 5, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE L-C
        /// 
        /// Displayed on the Net-Comm interface as GEN_VC
        /// </summary>
        /// <returns>Generator bus (line-to-neutral) voltage vector C</returns>
        public double GEN_VC
        {
            get
            {
                return UIValueBasedOnGeneratorVoltageUnits((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 6, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS VOLTAGE UNITS
        /// 
        /// Displayed on the Net-Comm interface as GEN_VUNITS where (LL) = Line-to-line, (LN) = Line-to-neutral
        /// </summary>
        /// <returns>Generator bus (line-to-line)=0x0451, Generator bus (line-to-neutral)=0x452</returns>
        public GeneratorVoltageUnits GEN_VUNITS
        {
            get
            {
                return (GeneratorVoltageUnits)((ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 7, 1]));
            }
        }

        /// <summary>
        /// GENERATOR BUS CURRENT B
        /// 
        /// The CAN bus frame 0x1101 BYTE (1 relative to 0) BIT 7 (MSB, relative to 0) to BYTE (2 relative to 0) BIT 0 (LSB) is a 6-bit unsigned integer
        /// It is not really a bit field so it appears on the Net-Comm interface between the generator utility voltages and the generator real power,
        /// reactive power, apparent power, and power factor (described in frame 0x1102). Perhaps it would be better handled as a bit-field.
        /// 
        /// Displayed on the Net-Comm interface as GEN_IB and the value is based on the preset CTRL_I_RATED. For example, if CTRL_I_RATED=G then the
        /// actual current measurement is this unsigned 6-bit number (value="x" from Net-Comm interface) multiplied by MULTIGEN4's 400 A CT rating potentially multiplied
        /// by the 1 or 5 A CT rating of the Woodword MSLC as entered by the technician in the DVR Portal. That resulting CT product is separated from x and divided by 512.
        /// </summary>
        /// <returns>Unsigned integer, resolution in Net-Comm interface is 0.00001536 Amps based on a 1A CT</returns>
        public ushort GEN_IB
        {
            get
            {
                return (ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 9, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 9, 1]);
            }
        }

        /// <summary>
        /// GENERATOR BUS CURRENT AVERAGE
        /// 
        /// The CAN bus frame 0x1101 BYTE (1 relative to 0) BIT 7 (MSB, relative to 0) to BYTE (2 relative to 0) BIT 0 (LSB) is a 6-bit unsigned integer
        /// It is not really a bit field so it appears on the Net-Comm interface between the generator utility voltages and the generator real power,
        /// reactive power, apparent power, and power factor (described in frame 0x1102). Perhaps it would be better handled as a bit-field.
        /// 
        /// Displayed on the Net-Comm interface as GEN_IAVG and the value is based on the preset CTRL_I_RATED. For example, if CTRL_I_RATED=G then the
        /// actual current measurement is this signed 8-bit number (value="x" from Net-Comm interface) multiplied by MULTIGEN4's 400 A CT rating potentially multiplied
        /// by the 1 or 5 A CT rating of the Woodword MSLC as entered by the technician in the DVR Portal. That resulting CT product is separated from x and divided by 512.
        /// </summary>
        /// <returns>Unsigned integer, resolution in Net-Comm interface is 0.00001536 Amps based on a 1A CT</returns>
        public ushort GEN_IAVG
        {
            get
            {
                return (ushort)((_Group0x10XX[(int)CFG_PS_ACTIVE, 11, 0] << 8) + _Group0x10XX[(int)CFG_PS_ACTIVE, 11, 1]);
            }
        }

        /// <summary>
        /// GENERATOR BUS CURRENT A
        /// 
        /// The CAN bus frame 0x1101 BYTE (0 relative to 0) signed 8-bit integer 1's complement.
        /// 
        /// The derived classes from class DVR are now responsible for handling this because it is a signed byte but
        /// it can be measured in two different units.
        /// </summary>
        /// <returns>Signed integer, resolution is 0.02 amps or 0.1 amps (depending on which derived class and preset are selected)</returns>
        public abstract ushort GEN_IA { get; }

        /// <summary>
        /// GENERATOR BUS CURRENT C
        /// 
        /// The CAN bus frame 0x1101 BYTE (1 relative to 0) signed 8-bit integer 1's complement.
        /// 
        /// The derived classes from class DVR are now responsible for handling this because it is a signed byte but
        /// it can be measured in two different units.
        /// </summary>
        /// <returns>Signed integer, resolution is 0.02 amps or 0.1 amps (depending on which derived class and preset are selected)</returns>
        public abstract ushort GEN_IC { get; }

        /// <summary>
        /// Generator utility voltage limits
        /// 
        /// This is a combination of preset-specific CAN values with other values defined and handled by derived classes.
        /// 
        /// The CAN bus frame 0x1101 BYTE (2 relative to 0) MSB carries the preset-specific CAN bus value of generator utility voltage.
        /// The constant portion on the LSB is 0x65 on the DVR-2000 and MULTIGEN4-0.1
        /// The constant portion on the LSB is 0x91 on the MULTIGEN4-0.1
        /// Therefore the DVR has to know which derived class it represents so this generic class is made virtual
        /// </summary>
        /// <returns>Signed integer, when using the DVR-2000 resolution is 0.25% and when using the MULTIGEN4-0.1 resolution is 0.001%</returns>
        /// <remarks>
        /// CAN bus frame 0x1101 BYTE(2) GEN_VUTIL_LIMIT
        /// Byte 2 BIT 7 (relative to 0) - BYTE 2 BIT 0 (relative to 0)
        /// DVR-2000 = -200 to 200 or -50% to 50%
        /// MULTIGEN4-0.1 = -95 to 105 or -9.5% to 10.5%
        /// Also precedes prefix letters L and R found in preset numbers (e.g. L0SEPA4-114F110x and R0SEPA4-114F110x)
        /// </remarks>
        public abstract double GEN_VUTIL { get; }

        /// <summary>
        /// GENERATOR REAL POWER
        /// 
        /// The CAN bus frame 0x1102 BYTE (0 relative to 0) &  BYTE (1 relative to 0) are a 2x 16-bit signed integer 1's complement
        /// 
        /// Displayed on the Net-Comm interface as GEN_P and the value is multiplied by 0.1
        /// </summary>
        /// <returns>Signed integer, resolution is 0.1 kW</returns>
        public double GEN_P
        {
            get
            {
                return ((_Group0x11XX[(int)CFG_PS_ACTIVE, 1, 0] << 24) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 1, 1] << 16) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x11XX[(int)CFG_PS_ACTIVE, 0, 1]) * 0.1;
            }
        }

        /// <summary>
        /// GENERATOR APPARENT POWER
        /// 
        /// The CAN bus frame 0x1102 BYTE (2 relative to 0) & BYTE (3 relative to 0) are a 2x 16-bit signed integer 1's complement
        /// 
        /// Displayed on the Net-Comm interface as GEN_S and the value is multiplied by 0.1
        /// </summary>
        /// <returns>Signed integer, resolution is 0.1 kVA</returns>
        public double GEN_S
        {
            get
            {
                return ((_Group0x11XX[(int)CFG_PS_ACTIVE, 3, 0] << 24) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 3, 1] << 16) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x11XX[(int)CFG_PS_ACTIVE, 2, 1]) * 0.1;
            }
        }
        /// <summary>
        /// GENERATOR REACTIVE POWER
        /// 
        /// The CAN bus frame 0x1102 BYTE (4 relative to 0) & BYTE (5 relative to 0) are a 2x 16-bit signed integer 1's complement
        /// 
        /// Displayed on the Net-Comm interface as GEN_Q and the value is multiplied by 0.1
        /// </summary>
        /// <returns>Signed integer, resolution is 0.1 kVar</returns>
        public double GEN_Q
        {
            get
            {
                return ((_Group0x11XX[(int)CFG_PS_ACTIVE, 5, 0] << 24) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 5, 1] << 16) + (_Group0x11XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x11XX[(int)CFG_PS_ACTIVE, 4, 1]) * 0.1;
            }
        }

        /// <summary>
        /// GENERATOR POWER FACTOR
        /// 
        /// The CAN bus frame 0x1102 BYTE (6 relative to 0) & BYTE (7 relative to 0) are a 16-bit signed integer 1's complement
        /// 
        /// Displayed on the Net-Comm interface as GEN_PF and the value is multiplied by 0.001
        /// </summary>
        /// <returns>Signed integer, resolution is 0.001</returns>
        public double GEN_PF
        {
            get
            {
                return (short)((_Group0x11XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x11XX[(int)CFG_PS_ACTIVE, 6, 1]) * 0.001;
            }
        }

        public void Set20xxBias(int offset, byte byte1, byte byte2)
        {
            _Group0x20XX[(int)CFG_PS_ACTIVE, offset, 0] = byte1;
            _Group0x20XX[(int)CFG_PS_ACTIVE, offset, 1] = byte2;
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE LL-A
        /// 
        /// Displayed on the Net-Comm interface as REG_VBA
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VBA
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 0,0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 0, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE LL-B
        /// 
        /// Displayed on the Net-Comm interface as REG_VBC
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VBC
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 1, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE LL-C
        /// 
        /// Displayed on the Net-Comm interface as REG_VCA
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VCA
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 2, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE AVERAGE
        /// 
        /// Displayed on the Net-Comm interface as REG_VAVG
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VAVG
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 3, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE L-A
        /// 
        /// Displayed on the Net-Comm interface as REG_VA
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VA
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 4, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE L-B
        /// 
        /// Displayed on the Net-Comm interface as REG_VB
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VB
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 5, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS VOLTAGE L-C
        /// 
        /// Displayed on the Net-Comm interface as REG_VC
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        public double REG_VC
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 6, 1]) * 0.1;
            }
        }

        /// <summary>
        /// PMG VOLTAGE
        /// 
        /// Displayed on the Net-Comm interface as REG_V_PMG
        /// </summary>
        /// <returns>Double, resolution is 0.1</returns>
        /// <remarks>
        /// DVR-0.1-2 firmware rev 1.46 and earlier always outputs 0.0
        /// </remarks>
        public double REG_V_PMG
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 7, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR BUS CURRENT B AKA "IB CAN RX"
        /// 
        /// Displayed on the Net-Comm interface as REG_IB (with the caption "REG_IB CAN RX" found in preset 550)
        /// </summary>
        /// <returns>Unsigned 16-bit integer (actually scaled value derived from CAN bus 8-bit signed integer based on CFG_I_RATED) , 0.001 Amps resolution</returns>
        public double REG_IB
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 9, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 9, 1]) * 0.001;
            }
        }

        /// <summary>
        /// REGULATOR BUS CURRENT AVERAGE
        /// 
        /// Displayed on the Net-Comm interface as REG_IAVG
        /// </summary>
        /// <returns>Unsigned 16-bit integer (actually scaled value derived from CAN bus 8-bit signed integer based on CFG_I_RATED) , 0.001 Amps resolution</returns>
        public double REG_IAVG
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 11, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 11, 1]) * 0.001;
            }
        }

        /// <summary>
        /// REGULATOR REAL POWER
        /// 
        /// Displayed on the Net-Comm interface as REG_P
        /// </summary>
        /// <returns>Signed 32-bit integer (1's complement), 0.1 kW resolution</returns>
        public double REG_P
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 13, 0] << 24) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 13, 1] << 16) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 12, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 12, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR APPARENT POWER
        /// 
        /// Displayed on the Net-Comm interface as REG_S
        /// </summary>
        /// <returns>Signed 32-bit integer (1's complement), 0.1 kVA resolution</returns>
        public double REG_S
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 15, 0] << 24) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 15, 1] << 16) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 14, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 14, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR REACTIVE POWER
        /// 
        /// Displayed on the Net-Comm interface as REG_Q
        /// </summary>
        /// <returns>Signed 32-bit integer (1's complement), 0.1 kVar resolution</returns>
        public double REG_Q
        {
            get
            {
                return ((_Group0x20XX[(int)CFG_PS_ACTIVE, 17, 0] << 24) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 17, 1] << 16) + (_Group0x20XX[(int)CFG_PS_ACTIVE, 16, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 16, 1]) * 0.1;
            }
        }

        /// <summary>
        /// REGULATOR AUX BIAS
        /// 
        /// Displayed on the Net-Comm interface as REG_AUX_BIAS
        /// </summary>
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_AUX_BIAS
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 18, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 18, 1]));
            }
        }

        /// <summary>
        /// REGULATOR CAN BIAS
        /// 
        /// Displayed on the Net-Comm interface as REG_CAN_BIAS (NOTE: this is not the same as preset parameter CAN_BIAS that appears in preset 240)
        /// </summary>
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_CAN_BIAS
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 19, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 19, 1]));
            }
        }

        /// <summary>
        /// REGULATOR CONT BIAS
        /// 
        /// Displayed on the Net-Comm interface as REG_CONT_BIAS
        /// </summary>
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_CONT_BIAS
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 20, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 20, 1]));
            }
        }

        /// <summary>
        /// REGULATOR DROOP BIAS
        /// 
        /// Displayed on the Net-Comm interface as REG_DROOP_BIAS
        /// </summary>
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_DROOP_BIAS
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 21, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 21, 1]));
            }
        }

        /// <summary>
        /// REGULATOR STEP BIAS
        /// </summary>
        /// 
        /// Displayed on the Net-Comm interface as REG_STEP_BIAS
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_STEP_BIAS
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 22, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 22, 1]));
            }
            
            set
            {
                short temp = (short)DVRValueBasedOnRegulationMode(value);
                _Group0x20XX[(int)CFG_PS_ACTIVE, 22, 0] = (byte)((temp >> 8) & 255);
                _Group0x20XX[(int)CFG_PS_ACTIVE, 22, 1] = (byte)(temp & 255);
            }
        }

        /// <summary>
        /// REGULATOR CNTRL IN
        /// 
        /// Displayed on the Net-Comm interface as REG_CNTRL_IN
        /// </summary>
        /// <returns>Double, value dependent on preset REG_MODE (either %, V, Hz, A, mA, or PF)</returns>
        public double REG_CNTRL_IN
        {
            get
            {
                return UIValueBasedOnRegulationMode((short)((_Group0x20XX[(int)CFG_PS_ACTIVE, 23, 0] << 8) + _Group0x20XX[(int)CFG_PS_ACTIVE, 23, 1]));
            }
        }

        /// <summary>
        /// REGULATOR BUS CURRENT A AKA "IA CAN RX"
        /// 
        /// Displayed on the Net-Comm interface as REG_IA (with the caption "IA CAN RX" found in preset 550)
        /// </summary>
        /// <returns>Scaled value derived from CAN bus 8-bit signed integer based on CFG_I_RATED</returns>
        /// <remarks>
        /// The <param name="Derived Classes"/> are now responsible for handling this because it is a signed byte and
        /// the unit derived from Group0x10XX[x, 9, z] is also used in calculating but that could be measured in two different units
        /// so it is left as a double because MULTIGEN derived classes will use mA units when they implement this.
        /// </remarks>
        /// <returns>Double, resolution is based on derived class and selected units</returns>
        public abstract double REG_IA { get; }

        /// <summary>
        /// REGULATOR BUS CURRENT C AKA "IC CAN RX"
        /// 
        /// Displayed on the Net-Comm interface as REG_IC (with the caption "IC CAN RX" found in preset 550)
        /// </summary>
        /// <returns>Scaled value derived from CAN bus 8-bit signed integer based on CFG_I_RATED</returns>
        /// <remarks>
        /// The <param name="Derived Classes"/> are now responsible for handling this because it is a signed byte and
        /// the unit derived from Group0x10XX[x, 9, z] is also used in calculating but that could be measured in two different units
        /// so it is left as a double because MULTIGEN derived classes will use mA units when they implement this.
        /// </remarks>
        /// <returns>Double, resolution is based on derived class and selected units</returns>
        public abstract double REG_IC { get; }


        /// <summary>
        /// REGULATOR BUS VOLTAGE UTIL
        /// 
        /// The CAN bus frame 0x1206 is a 16-bit signed integer 1's complement. However it is only used by the regulator for DVR generators
        /// and always contains 0.0 when used with all MULTIGEN generators so this generic class is made virtual.
        /// 
        /// Displayed on the Net-Comm interface as REG_VUTIL
        /// </summary>
        /// <returns>The utility machine voltage as obtained from the DVR CAN message obtained from other gensets only when the genset is paralleled in network mode.</returns>
        /// <remarks>
        /// According to the Modbus/CAN Aug 09 2013 .pdf document we have a CAN bus frame 8 in the range 0x1210 to 0x121F that returns the same data
        /// </remarks>
        public abstract double REG_VUTIL { get; }

        /// <summary>
        /// FIELD EXCITER CURRENT
        /// 
        /// Displayed on the Net-Comm interface as M_I_FIELD
        /// </summary>
        public double M_I_FIELD
        {
            get
            {
                return ((_Group0x30XX[(int)CFG_PS_ACTIVE, 0, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 0, 1]) * 0.001;
            }
        }

        /// <summary>
        /// GENERATOR FIELD VOLTAGE
        /// 
        /// Displayed on the Net-Comm interface as M_V_FIELD
        /// </summary>
        public double M_V_FIELD
        {
            get
            {
                return ((_Group0x30XX[(int)CFG_PS_ACTIVE, 1, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 1, 1]) * 0.1;
            }
        }

        /// <summary>
        /// AUXILIARY VOLTAGE
        /// 
        /// Displayed on the Net-Comm interface as M_V_AUX
        /// </summary>
        public double M_V_AUX
        {
            get
            {
                return (short)((_Group0x30XX[(int)CFG_PS_ACTIVE, 2, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 2, 1]) * 0.001;
            }
        }

        public short M_DVR_TEMP
        {
            get
            {
                return (short)((_Group0x30XX[(int)CFG_PS_ACTIVE, 3, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 3, 1]);
            }
        }

        public ushort M_GEN_SPEED
        {
            get
            {
                return (ushort)((_Group0x30XX[(int)CFG_PS_ACTIVE, 4, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 4, 1]);
            }
        }

        /// <summary>
        /// GENERATOR FREQUENCY
        /// 
        /// Displayed on the Net-Comm interface as M_GEN_FREQ
        /// </summary>
        public double M_GEN_FREQ
        {
            get
            {
                return ((ushort)((_Group0x30XX[(int)CFG_PS_ACTIVE, 5, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 5, 1])) * 0.1;
            }
        }

        /// <summary>
        /// EXCITER FREQUENCY
        /// 
        /// Displayed on the Net-Comm interface as M_EX_FREQ
        /// </summary>
        public double M_EX_FREQ
        {
            get
            {
                return ((ushort)((_Group0x30XX[(int)CFG_PS_ACTIVE, 6, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 6, 1])) * 0.1;
            }
        }

        /// <summary>
        /// VOLTAGE PHASE SEQUENCING
        /// 
        /// Displayed on the Net-Comm interface as M_PHASE_SEQ and we pull this apart here
        /// </summary>
        public PhaseSequencing M_PHASE_SEQ
        {
            get
            {
                return (PhaseSequencing)((_Group0x30XX[(int)CFG_PS_ACTIVE, 7, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 7, 1]);
            }
        }

        /// <summary>
        /// Configured unit 3.3V
        /// 
        /// Displayed on the Net-Comm interface as DVR3.3 (with the caption "M_DVR_V3.3")
        /// </summary>
        public double M_DVR_V3_3
        {
            get
            {
                return ((_Group0x30XX[(int)CFG_PS_ACTIVE, 8, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 8, 1]) * 0.01;
            }
        }

        /// <summary>
        /// Configured unit 5.0V
        /// 
        /// Displayed on the Net-Comm interface as DVR5.0 (with the caption "M_DVR_V5.0")
        /// </summary>
        public double M_DVR_V5_0
        {
            get
            {
                return ((_Group0x30XX[(int)CFG_PS_ACTIVE, 9, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 9, 1]) * 0.01;
            }
        }

        /// <summary>
        /// Configured unit 9.0V
        /// 
        /// Displayed on the Net-Comm interface as DVR9.0 (with the caption "M_DVR_V9.0")
        /// </summary>
        public double M_DVR_V9_0
        {
            get
            {
                return ((_Group0x30XX[(int)CFG_PS_ACTIVE, 10, 0] << 8) + _Group0x30XX[(int)CFG_PS_ACTIVE, 10, 1]) * 0.01;
            }
        }

        /// <summary>
        /// BATTERY VOLTAGE
        /// 
        /// Displayed on the Net-Comm interface as DVR_VBAT (with the caption "M_DVR_VBAT")
        /// </summary>
        /// <remarks>
        /// The <param name="derived class 2k"/> handles this by returning a factory value of 0.0 since it lacks a battery
        /// while <param name="class MULTIGEN4_0_1"/> for example handles it by a CAN bus conversion of the counts to voltage.
        /// </remarks>
        /// <returns>Double, resolution is derived class specific</returns>
        public abstract double M_DVR_VBAT { get; }

        public void SetDigitalInputs(byte byte1, byte byte2)
        {
            _Group0x31XX[(int)CFG_PS_ACTIVE, 0, 0] = byte1;
            _Group0x31XX[(int)CFG_PS_ACTIVE, 0, 1] = byte2;
        }

        /// <summary>
        /// Digital input 15
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_15
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 15, 1);
            }      
        }

        /// <summary>
        /// Digital input 14
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_14
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 14, 1);
            }
        }

        /// <summary>
        /// Digital input 13
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_13
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 13, 1);
            }
        }

        /// <summary>
        /// Digital input 12
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_12
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 12, 1);
            }
        }

        /// <summary>
        /// Digital input 11
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_11
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 11, 1);
            }
        }

        /// <summary>
        /// Digital input 6
        /// </summary>
        public DigitalInputStatus IND_DIGITAL_IN_06
        {
            get
            {
                return (DigitalInputStatus)GetBitField(_Group0x31XX, 0, 6, 1);
            }
        }

        /// <summary>
        /// Protection CS overvoltage
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OV
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 15, 2);
            }
        }

        /// <summary>
        /// Protection CS undervoltage
        /// </summary>
        public GeneratorStatus PROT_IND_CS_UV
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 13, 2);
            }
        }

        /// <summary>
        /// Protection CS overexcitation
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OE
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 11, 2);
            }
        }

        /// <summary>
        /// Protection CS underexcitation
        /// </summary>
        public GeneratorStatus PROT_IND_CS_UE
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 9, 2);
            }
        }

        /// <summary>
        /// Protection CS V/Hz breakdown
        /// </summary>
        public GeneratorStatus PROT_IND_CS_VIMB
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 7, 2);
            }
        }

        /// <summary>
        /// Protection CS reverse power
        /// </summary>
        public GeneratorStatus PROT_IND_CS_RP
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 1, 5, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 1
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT1
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 15, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 2
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT2
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 13, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 3
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT3
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 11, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 4
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT4
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 9, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 5
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT5
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 7, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 6
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT6
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 5, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 7
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT7
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 3, 2);
            }
        }

        /// <summary>
        /// Protection CS overtime 8
        /// </summary>
        public GeneratorStatus PROT_IND_CS_OT8
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 2, 1, 2);
            }
        }

        /// <summary>
        /// Protection NCS loss of speed signal
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_LOS
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 3, 15, 2);
            }
        }

        /// <summary>
        /// Protection NCS parallel start
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_PAR_START
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 3, 13, 2);
            }
        }

        /// <summary>
        /// Protection NCS parallel shut
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_PAR_SHUT
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 3, 11, 2);
            }
        }

        /// <summary>
        /// Protection NCS iFOC trip
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_IFOC
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 3, 9, 2);
            }
        }

        /// <summary>
        /// Protection NCS health status
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_HEALTH
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 3, 7, 2);
            }
        }

        /// <summary>
        /// Protection NCS DVR OT trip
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_DVR_OT
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 15, 2);
            }
        }
        /// <summary>
        /// Protection NCS Comm timeout 1
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST01
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 13, 2);
            }
        }
        /// <summary>
        /// Protection NCS Comm timeout 2
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST02
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 11, 2);
            }
        }

        /// <summary>
        /// Protection NCS Comm timeout 3
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST03
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 9, 2);
            }
        }

        /// <summary>
        /// Protection NCS Comm timeout 4
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST04
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 7, 2);
            }
        }

        /// <summary>
        /// Protection NCS Comm timeout 5
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST05
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 5, 2);
            }
        }

        /// <summary>
        /// Protection NCS Comm timeout 6
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST06
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 3, 2);
            }
        }

        /// <summary>
        /// Protection NCS Comm timeout 7
        /// </summary>
        public GeneratorStatus PROT_IND_NCS_ST07
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 4, 1, 2);
            }
        }

        /// <summary>
        /// Protection CA local CAN error flag
        /// </summary>
        public GeneratorStatus PROT_IND_CA_LOCAN
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 5, 15, 2);
            }
        }

        /// <summary>
        /// Protection TPA1 enabled, temperature flag
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA1
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 6, 15, 2);
            }
        }

        /// <summary>
        /// Protection TPA2 enabled, temperature flag
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA2
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 6, 13, 2);
            }
        }

        /// <summary>
        /// Protection TPA3 enabled, temperature flag
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA3
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 6, 11, 2);
            }
        }

        /// <summary>
        /// Protection TPA4 enabled, temperature flag
        /// </summary>
        public GeneratorStatus PROT_IND_CA_TPA4
        {
            get
            {
                return (GeneratorStatus)GetBitField(_Group0x31XX, 6, 9, 2);
            }
        }
    }
}
