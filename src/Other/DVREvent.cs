/*
 * Models one recorded event as a table of labelled values, and formats the event's timestamp.
 * Construction fills a static list of field names and builds an instance dictionary of 48
 * EventValue entries. Seven entries hold the timestamp parts and one entry is added per field
 * name; each starts at a boxed float zero with a description and a unit. Values are replaced
 * through Items. GetStringRepresentation renders one value, choosing the conversion by field name,
 * and DateTime and DateTimeTimestamp read the six timestamp entries back as integers. The static
 * field list is shared by every instance and is set only when an instance is constructed.
 */
using System;
using System.Collections.Generic;

namespace DVR_Portal_2_0.Other
{
    public class DVREvent
    {
        /// <summary>
        /// Holds one entry's display label, raw value and unit. Value is typed object, so any boxed
        /// type may be stored, and conversion happens only when it is formatted or parsed.
        /// </summary>
        public class EventValue
        {
            /// <summary>
            /// The label may differ from the dictionary key; for example, key PhaseCurrent has the
            /// description Phase Current - Ib.
            /// </summary>
            public string Description { get; set; }
            /// <summary>
            /// Starts as a boxed float 0 from the DVREvent constructor. A null Value makes the
            /// ToString-based paths throw NullReferenceException, while the Real Power path turns
            /// it into "0", because Convert.ToString gives an empty string that fails to parse.
            /// </summary>
            public object Value { get; set; }
            /// <summary>
            /// Unit suffix such as V, A or rpm, or an empty string where the quantity has none.
            /// </summary>
            public string Unit { get; set; }

            /// <summary>
            /// Chooses the conversion by eventName rather than by the runtime type of Value.
            /// eventName is compared case-sensitively with the literal field names.
            /// </summary>
            public string GetStringRepresentation(string eventName)
            {
                switch (eventName)
                {
                    // Real Power is shown as a whole number: the value is parsed as a double and
                    // cast to int, which truncates toward zero, so 1234.7 gives "1234" and -2.9
                    // gives "-2".
                    case "Real Power":
                        double outvalue;
                        // Using the invariant culture for both the conversion and the parse keeps
                        // '.' as the decimal separator, so 12.5 round-trips the same way under any
                        // current culture.
                        if (double.TryParse(Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out outvalue))
                        {
                            return ((int)outvalue).ToString();
                        }
                        // A value that does not parse as a double falls out of the switch and is
                        // shown as "0".
                        break;

                    // Threshold Value must read as a 16-bit integer. Value.ToString() uses the
                    // current culture, and short.TryParse accepts only whole numbers from -32768
                    // to 32767. So 40000 or 12.5 end up as "0", while the default 0f prints "0"
                    // and parses.
                    case "Threshold Value":
                        short shortValue;
                        if (short.TryParse(Value.ToString(), out shortValue))
                        {
                            return shortValue.ToString();
                        }
                        break;

                    default:
                        // Every other field, including Threshold Timer, uses the value's own
                        // ToString, so a float such as 3.25 keeps its decimals, formatted under
                        // the current culture.
                        return Value.ToString();
                }

                // Reached only when one of the two parse attempts above fails.
                return "0";
            }
        }

        /// <summary>
        /// Each construction replaces the shared static list with a fresh list of the same 41
        /// names, then creates a dictionary owned by this instance alone.
        /// </summary>
        public DVREvent()
        {
            // The list must be assigned before the dictionary below, because that initializer
            // reads EventFields by position. Index 0 to 40 must keep pointing at the name whose
            // description and unit it carries, so inserting or reordering names shifts labels onto
            // the wrong keys.
            _eventFields = new List<string>
            {
                "Current Preset Active",
                "AverageLineToLineVoltage",
                "PhaseCurrent",
                "Real Power",
                "Apparent Power",
                "Field Current",
                "Generator Speed",
                "Auxiliary Input",
                "Generator Temp1",
                "Generator Temp2",
                "Generator Temp3",
                "Generator Temp4",
                "Generator Temp5",
                "Generator Temp6",
                "Generator Temp7",
                "Generator Temp8",
                "Internal Power Supply 9V",
                "Internal Power Supply 5V",
                "Battery Power Supply",
                "TotalSetpointContribution",
                "Permanent Magnet Voltage",
                "Rated Power",
                "Rated Power Factor",
                "Regulation Setpoint",
                "Under Frequency Knee",
                "Under Frequency Slope",
                "Droop Percentage",
                "PTTransformerTurns",
                "CTTransformerTurns",
                "Regulation Mode",
                "DigitalIOUP",
                "DigitalIODOWN",
                "DigitalIOExcitationOFF",
                "DigitalIODroopOFF",
                "DigitalIOVARPFOFF",
                "DigitalIORESET",
                "DigitalIOVoltageMatch",
                "DigitalIOOutputContact",
                "Generator Frame Size",
                "Threshold Value",                  // V2 Event
                "Threshold Timer"                   // V2 Event
            };

            // The collection initializer calls Add, which throws ArgumentException on a duplicate
            // key, so a new field name must not repeat any existing key, including Year or Hour.
            // Every Value starts as 0f, which prints as "0" and so parses in DateTime().
            _items = new Dictionary<string, EventValue>
            {
                {
                    "Event Code",
                    new EventValue
                    {
                        Description = "Event Code",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    "Year",
                    new EventValue
                    {
                        Description = "Year",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    "Month",
                    new EventValue
                    {
                        Description = "Month",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    "Day",
                    new EventValue
                    {
                        Description = "Day",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    "Hour",
                    new EventValue
                    {
                        Description = "Hour",
                        Value       = 0f,
                        Unit        = "H"
                    }
                },
                {
                    "Minute",
                    new EventValue
                    {
                        Description = "Minute",
                        Value       = 0f,
                        Unit        = "M"
                    }
                },
                {
                    "Second",
                    new EventValue
                    {
                        Description = "Second",
                        Value       = 0f,
                        Unit        = "S"
                    }
                },
                {
                    EventFields[0],
                    new EventValue
                    {
                        Description = "Current Preset",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[1],
                    new EventValue
                    {
                        Description = "Average Line-to-Line Voltage",
                        Value       = 0f,
                        Unit        = "V"
                    }
                },
                {
                    EventFields[2],
                    new EventValue
                    {
                        Description = "Phase Current - Ib",
                        Value       = 0f,
                        Unit        = "A"
                    }
                },
                {
                    EventFields[3],
                    new EventValue
                    {
                        Description = "Real Power",
                        Value       = 0f,
                        Unit        = "W"
                    }
                },
                {
                    EventFields[4],
                    new EventValue
                    {
                        Description = "Apparent Power",
                        Value       = 0f,
                        Unit        = "VA"
                    }
                },
                {
                    EventFields[5],
                    new EventValue
                    {
                        Description = "Field Current",
                        Value       = 0f,
                        Unit        = "A"
                    }
                },
                {
                    EventFields[6],
                    new EventValue
                    {
                        Description = "Generator Speed",
                        Value       = 0f,
                        Unit        = "rpm"
                    }
                },
                {
                    EventFields[7],
                    new EventValue
                    {
                        Description = "Auxiliary Input",
                        Value       = 0f,
                        Unit        = "V"
                    }
                },
                {
                    EventFields[8],
                    new EventValue
                    {
                        Description = "Generator Temperature #1",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[9],
                    new EventValue
                    {
                        Description = "Generator Temperature #2",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[10],
                    new EventValue
                    {
                        Description = "Generator Temperature #3",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[11],
                    new EventValue
                    {
                        Description = "Generator Temperature #4",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[12],
                    new EventValue
                    {
                        Description = "Generator Temperature #5",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[13],
                    new EventValue
                    {
                        Description = "Generator Temperature #6",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[14],
                    new EventValue
                    {
                        Description = "Generator Temperature #7",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[15],
                    new EventValue
                    {
                        Description = "Generator Temperature #8",
                        Value       = 0f,
                        Unit        = "C"
                    }
                },
                {
                    EventFields[16],
                    new EventValue
                    {
                        Description = "DVR Internal Power Supply (9.0 Volts)",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[17],
                    new EventValue
                    {
                        Description = "DVR Internal Power Supply (5.0 Volts)",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[18],
                    new EventValue
                    {
                        Description = "DVR Battery Power Supply",
                        Value       = 0f,
                        Unit        = "V"
                    }
                },
                {
                    EventFields[19],
                    new EventValue
                    {
                        Description = "DVR Total Setpoint Contribution",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[20],
                    new EventValue
                    {
                        Description = "Permanent Magnet Voltage",
                        Value       = 0f,
                        Unit        = "V"
                    }
                },
                {
                    EventFields[21],
                    new EventValue
                    {
                        Description = "Rated Power",
                        Value       = 0f,
                        Unit        = "kW"
                    }
                },
                {
                    EventFields[22],
                    new EventValue
                    {
                        Description = "Rated Power Factor",
                        Value       = 0f,
                        Unit        = "Pu"
                    }
                },
                {
                    EventFields[23],
                    new EventValue
                    {
                        Description = "Regulation Setpoint",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[24],
                    new EventValue
                    {
                        Description = "Under Frequency Knee",
                        Value       = 0f,
                        Unit        = "Hz"
                    }
                },
                {
                    EventFields[25],
                    new EventValue
                    {
                        Description = "Under Frequency Slope",
                        Value       = 0f,
                        Unit        = "Pu"
                    }
                },
                {
                    EventFields[26],
                    new EventValue
                    {
                        Description = "Droop Percentage",
                        Value       = 0f,
                        Unit        = "%"
                    }
                },
                {
                    EventFields[27],
                    new EventValue
                    {
                        Description = "PT Transformer Turns Ratio",
                        Value       = 0f,
                        Unit        = "V"
                    }
                },
                {
                    EventFields[28],
                    new EventValue
                    {
                        Description = "CT Transformer Turns Ratio",
                        Value       = 0f,
                        Unit        = "A"
                    }
                },
                {
                    EventFields[29],
                    new EventValue
                    {
                        Description = "Regulation Mode",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[30],
                    new EventValue
                    {
                        Description = "Digital IO UP",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[31],
                    new EventValue
                    {
                        Description = "Digital IO DOWN",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[32],
                    new EventValue
                    {
                        Description = "Digital IO Excitation OFF",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[33],
                    new EventValue
                    {
                        Description = "Digital IO Droop OFF",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[34],
                    new EventValue
                    {
                        Description = "Digital IO VAR/PF OFF",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[35],
                    new EventValue
                    {
                        Description = "Digital IO Reset",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[36],
                    new EventValue
                    {
                        Description = "Digital IO Voltage Match",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[37],
                    new EventValue
                    {
                        Description = "Digital IO Output Contact",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[38],
                    new EventValue
                    {
                        Description = "Generator Frame Size",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                // Following Events are specific to V2 Tool
                {
                    EventFields[39],
                    new EventValue
                    {
                        Description = "Threshold Value for Event",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                },
                {
                    EventFields[40],
                    new EventValue
                    {
                        Description = "Threshold Timer Value for event",
                        Value       = 0f,
                        Unit        = string.Empty
                    }
                }
            };
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so a Value changed through it is what
        /// DateTime and DateTimeTimestamp read afterwards.
        /// </summary>
        public Dictionary<string, EventValue> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// The ordered field names. The list stays null until the first DVREvent is constructed,
        /// and its order is what the positional keys in Items depend on.
        /// </summary>
        public static IList<string> EventFields
        {
            get { return _eventFields; }
        }

        /// <summary>
        /// Each timestamp Value is printed, parsed back with int.Parse and padded with D2 to at
        /// least two digits, so Month 3 gives 03 and Second 45 stays 45; the year is printed as
        /// stored. A value with decimals, such as 3.5, makes int.Parse throw FormatException. With
        /// the constructor defaults the result is 00/00/00 00:00:00.
        /// </summary>
        public string DateTime()
        {
            return int.Parse(Items["Month"].Value.ToString()).ToString("D2") + "/" +
                   int.Parse(Items["Day"].Value.ToString()).ToString("D2") + "/" +
                   int.Parse(Items["Year"].Value.ToString()).ToString("D2") + " " +
                   int.Parse(Items["Hour"].Value.ToString()).ToString("D2") + ":" +
                   int.Parse(Items["Minute"].Value.ToString()).ToString("D2") + ":" +
                   int.Parse(Items["Second"].Value.ToString()).ToString("D2");
        }

        /// <summary>
        /// Gives the event time as elapsed hours:minutes:seconds since a fixed reference instant.
        /// The stored Year is treated as an offset added to 2000.
        /// </summary>
        public string DateTimeTimestamp
        {
            get
            {
                // The six parts must form a valid calendar time, or the DateTime constructor
                // throws ArgumentOutOfRangeException. The all-zero defaults give Month 0 and Day
                // 0, so, unlike DateTime(), this property throws until real values are stored.
                var t = new DateTime(int.Parse(Items["Year"].Value.ToString()) + 2000, int.Parse(Items["Month"].Value.ToString()),
                        int.Parse(Items["Day"].Value.ToString()), int.Parse(Items["Hour"].Value.ToString()),
                        int.Parse(Items["Minute"].Value.ToString()), int.Parse(Items["Second"].Value.ToString())) - new DateTime(2017, 1, 1, 0, 0, 0);
                // TotalHours folds whole days into the hour count. For example, an elapsed span of
                // 1 day 2 h 3 min 4 s has TotalHours of about 26.05, which casts to 26, and the
                // result is "26:03:04". D2 only pads, so 100 hours or more print in full.
                var hours = (int)t.TotalHours;

                // Before the reference instant the span is negative. The cast truncates toward
                // zero, and Minutes and Seconds are negative too, so each part carries its own
                // sign: -1 h 3 min gives "-01:-03:00".
                return hours.ToString("D2") + ":" + t.Minutes.ToString("D2") + ":" + t.Seconds.ToString("D2");
            }
        }

        /// <summary>
        /// readonly prevents replacing the dictionary, but not editing its entries.
        /// </summary>
        private readonly Dictionary<string, EventValue> _items;
        /// <summary>
        /// Shared by all instances, and reassigned by every constructor call with identical
        /// contents.
        /// </summary>
        private static IList<string> _eventFields;
    }
}
