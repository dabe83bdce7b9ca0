/*
 * Converts a legacy settings export into a settings document built on a default settings file.
 * ConvertLegacyData reads the legacy XML into a DataSet and treats each row of its second table as
 * a name in column 0 plus a value in a column chosen by device type. Recognised values go into two
 * static, case-insensitive dictionaries, which every call clears. The default file is then loaded,
 * and captured values are copied into the first row of matching tables. Because the dictionaries
 * are static, overlapping calls share them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DVR_Portal_2_0.Utilities;

namespace DVR_Portal_2_0.Other
{
    public static class InputFileConverter
    {
        //List of parameters to be filled from input file
        private static readonly string[] _newParameters = new[]
        {
                "CustomerTag1", "CustomerTag2", "RegulationMode",
                "GeneratorFrameSize", "AVRKp", "AVRKi", "AVRKd", "FCRKp", "FCRKi", "KWKp", "KWKi", "KWKd",
                "KVARKp", "KVARKi", "KVARKd", "PFKp", "PFKi", "PFKd", "RegulatorVoltageSetPoint",
                "FieldCurrentSetPoint", "VarsSetPoint", "PowerFactorSetPoint", "UnderfrequencyKnee", "UnderfrequencySlope",
                "Droop", "PTRatio", "CTRatio", "AuxInputType", "RatedPower", "RatedPowerFactor", "OVLevel",
                "OVTimer", "UVLevel", "UVTimer", "OELevel", "OETimer", "UnderExcitationFault", "UnderExcitationTimer",
                "ReversePowerThreshold", "ReversePowerTimer", "VoltageImbalance", "VoltageImbalanceTimer",
                "FieldCurrentLimit", "SoftStartRampTime", "EnablePowerLimit", "PowerLimit", "RegulatorCANAddress",
                "ECU1SrcAd", "ECU2SrcAd", "ECU3SrcAd"
        };

        //List of parameters whose names changed
        private static IDictionary<string, string> _paramMapping = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
                {"CurrentSensingPhases","SensingPhases"},
                {"AuxInputScaleFactor","AuxControlScaleFactor"},
                {"LossOfCANCommunicationEnable","EnableCANMessageTimeout"},
                {"LossOfCANCommunicationTimer","MessageTimeoutTime"},
                {"GeneratorMetering","MeteringMessageTime"},
                {"GeneratorAndRegulatorStatus","GeneratorStatusMessageTime"},
                {"GeneratorMeteringPriority","MeterPriority"},
                {"GeneratorAndRegulatorStatusPriority","GeneratorStatusPriority"},
                {"MaximumExternalContact","MaximumVoltageAdjust"}

        };

        //List of unique parameters in DVR16
        private static string[] _dvr16_UniqParm = new[]
        {         
                "SensingPhases",
                "AuxControlScaleFactor",
                "EnableCANMessageTimeout",
                "MessageTimeoutTime",
                "MeteringMessageTime",
                "GeneratorStatusMessageTime",
                "MeterPriority",
                "GeneratorStatusPriority",
                "MaximumVoltageAdjust"                  
        };

        /// <summary>
        /// Values for names in _newParameters, keyed as spelled in the input. The case-insensitive
        /// comparer lets later lookups by table name match regardless of letter case.
        /// </summary>
        private static IDictionary<string, string> newParameterValues = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Values for names in _dvr16_UniqParm. The values of _paramMapping are these same names,
        /// which is how each value is found again from a table name in the default file.
        /// </summary>
        private static IDictionary<string, string> newUniqParameterValues = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// XmlData is null whenever IsSuccess is false. The reading phase and the merge phase catch
        /// exceptions separately and report different messages, so ErrorMsg shows which input was
        /// rejected.
        /// </summary>
        public static(bool IsSuccess, string ErrorMsg, XDocument XmlData) ConvertLegacyData(DeviceType sourceDataType, XDocument inputData, string defaultSettingsFile)
        {

            // This check runs before the dictionaries are cleared, so a missing default file
            // leaves the previous call's values in place.
            if (!File.Exists(defaultSettingsFile))
            {
                return (IsSuccess:false, ErrorMsg: $"Could not find the default settings file '{defaultSettingsFile}'.", XmlData: null);
            }
            // Prevents values from an earlier conversion from leaking into this one.
            newParameterValues.Clear();
            newUniqParameterValues.Clear();
            try
            {
                var dataSet = new DataSet();
                // DataSet infers tables from the XML structure. An input with fewer than two
                // inferred tables throws IndexOutOfRangeException at Tables[1], and the catch
                // turns that into the generic error.
                dataSet.ReadXml(inputData.CreateReader());

                foreach (DataRow row in dataSet.Tables[1].Rows)
                {
                    string parameterName = row.ItemArray.GetValue(0).ToString();
                    // The two membership checks are independent, but the lists share no names, so
                    // a row lands in at most one dictionary. If a name repeats, the later row's
                    // value overwrites the earlier one.
                    if (_newParameters.Contains(parameterName, StringComparer.InvariantCultureIgnoreCase))
                    {
                        // AuxInputType and ReversePowerThreshold choose their column with a plain
                        // else, so any device type other than the two named ones reads column 4.
                        // The general branch below reads column 4 only for DVR2000EPlusRev and
                        // skips all other types.
                        if (string.Equals(parameterName, "AuxInputType", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string aux;
                            if (sourceDataType == DeviceType.DVR2000ECPlus)
                            {
                                aux = row.ItemArray.GetValue(2).ToString();
                            }
                            else if (sourceDataType == DeviceType.DVR2000EPlus)
                            {
                                aux = row.ItemArray.GetValue(3).ToString();
                            }
                            else
                            {
                                aux = row.ItemArray.GetValue(4).ToString();
                            }

                            // The plain control option becomes Auxillary-Control1 and the 4-20mA
                            // option becomes Auxillary-Control2. Any other text, including an
                            // empty cell, becomes Auxillary-OFF.
                            if (string.Equals(aux, "Auxillary-Control", StringComparison.InvariantCultureIgnoreCase))
                            {
                                newParameterValues[parameterName] = "Auxillary-Control1";
                            }
                            else if (string.Equals(aux, "Auxillary-Control4-20mA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                newParameterValues[parameterName] = "Auxillary-Control2";
                            }
                            else
                            {
                                newParameterValues[parameterName] = "Auxillary-OFF";
                            }
                        }
                        else if (string.Equals(parameterName, "ReversePowerThreshold", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string val;
                            if (sourceDataType == DeviceType.DVR2000ECPlus)
                            {
                                val = row.ItemArray.GetValue(2).ToString();
                            }
                            else if (sourceDataType == DeviceType.DVR2000EPlus)
                            {
                                val = row.ItemArray.GetValue(3).ToString();
                            }
                            else
                            {
                                val = row.ItemArray.GetValue(4).ToString();
                            }
                            float valfloat;
                            // Text that does not parse leaves ReversePowerThreshold out of the
                            // dictionary, so the default file keeps its own value for it.
                            if (float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out valfloat))
                            {
                                // For example, 5.678 becomes -5.68; the rounding is done in double
                                // and cast back to float.
                                valfloat = (float)Math.Round(valfloat, 2) * -1; //negate and round off to 2 decimal places
                                newParameterValues[parameterName] = valfloat.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        else if (sourceDataType == DeviceType.DVR2000ECPlus)
                        {
                            newParameterValues[parameterName] = row.ItemArray.GetValue(2).ToString();
                        }
                        else if (sourceDataType == DeviceType.DVR2000EPlus)
                        {
                            newParameterValues[parameterName] = row.ItemArray.GetValue(3).ToString();
                        }
                        else if (sourceDataType == DeviceType.DVR2000EPlusRev)
                        {
                            newParameterValues[parameterName] = row.ItemArray.GetValue(4).ToString();
                        }
                    }
                    // These values are placed later through _paramMapping. For device types other
                    // than the three listed, they are not captured.
                    if (_dvr16_UniqParm.Contains(parameterName, StringComparer.InvariantCultureIgnoreCase))
                    {
                        if (sourceDataType == DeviceType.DVR2000ECPlus)
                        {
                            newUniqParameterValues[parameterName] = row.ItemArray.GetValue(2).ToString();
                        }
                        else if (sourceDataType == DeviceType.DVR2000EPlus)
                        {
                            newUniqParameterValues[parameterName] = row.ItemArray.GetValue(3).ToString();
                        }
                        else if (sourceDataType == DeviceType.DVR2000EPlusRev)
                        {
                            newUniqParameterValues[parameterName] = row.ItemArray.GetValue(4).ToString();
                        }
                    }
                }
                // Success requires at least one value from _newParameters; unique parameters alone
                // do not count.
                if (newParameterValues.Count == 0)
                {
                    return (IsSuccess: false, ErrorMsg: "A problem was encountered while processing DVR 1.6.3 setting file.  Please ensure that the selected file matches the selected data source.", XmlData: null);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoadConfiguration. Error: " + ex.Message);
                return (IsSuccess: false, ErrorMsg: "A problem was encountered while processing DVR 1.6.3 setting file.  Please ensure that the selected file matches the selected data source.", XmlData: null);
            }

            try
            {
                var ds = new DataSet();
                // ReadXml names the DataSet after the file's root element, and WriteXml writes
                // that name back as the root.
                ds.ReadXml(defaultSettingsFile);
                // Each default table is checked against every parameter name. A matching table
                // with no rows makes Rows[0] throw, and the conversion fails with the default-file
                // error.
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    DataTable dt = ds.Tables[i];
                    string tableName = dt.TableName;
                    for (int j = 0; j < _newParameters.Length; j++)
                    {
                        // The customer tags are columns of the Identification table, not tables of
                        // their own, so they go into its first row when the outer loop reaches
                        // that table.
                        if (string.Equals(_newParameters[j], "CustomerTag1", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (string.Equals(tableName, "Identification", StringComparison.InvariantCultureIgnoreCase) && newParameterValues.ContainsKey("CustomerTag1"))
                            {
                                ds.Tables["Identification"].Rows[0]["CustomerTag1"] = newParameterValues["CustomerTag1"];
                            }
                        }
                        else if (string.Equals(_newParameters[j], "CustomerTag2", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (string.Equals(tableName, "Identification", StringComparison.InvariantCultureIgnoreCase) && newParameterValues.ContainsKey("CustomerTag2"))
                            {
                                ds.Tables["Identification"].Rows[0]["CustomerTag2"] = newParameterValues["CustomerTag2"];
                            }
                        }
                        else
                        {
                            // The == comparison is ordinal and case-sensitive, so the table name
                            // must match the array entry exactly, even though the dictionary
                            // lookup next to it ignores case.
                            if (_newParameters[j] == tableName && newParameterValues.ContainsKey(tableName))
                            {
                                // All four preset columns receive the same value. A table missing
                                // any column from Preset1 to Preset4 makes the indexer throw, and
                                // the conversion fails.
                                dt.Rows[0]["Preset1"] = newParameterValues[tableName];
                                dt.Rows[0]["Preset2"] = newParameterValues[tableName];
                                dt.Rows[0]["Preset3"] = newParameterValues[tableName];
                                dt.Rows[0]["Preset4"] = newParameterValues[tableName];
                                // Leaves only the inner loop, so the renamed-parameter check below
                                // still runs for this table.
                                break;
                            }
                        }
                    }
                    // The key of _paramMapping is the table name in the default file and its value
                    // is the legacy name. For example, a legacy SensingPhases value fills the four
                    // presets of the CurrentSensingPhases table.
                    if (_paramMapping.ContainsKey(tableName) && newUniqParameterValues.ContainsKey(_paramMapping[tableName]))
                    {
                        dt.Rows[0]["Preset1"] = newUniqParameterValues[_paramMapping[tableName]];
                        dt.Rows[0]["Preset2"] = newUniqParameterValues[_paramMapping[tableName]];
                        dt.Rows[0]["Preset3"] = newUniqParameterValues[_paramMapping[tableName]];
                        dt.Rows[0]["Preset4"] = newUniqParameterValues[_paramMapping[tableName]];
                    }
                }
                // The GUID gives each conversion its own file name in the temp directory, and the
                // path is logged.
                var tempFile = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.xml");
                Logger.Info($"The file generated from 1.6.3 settings has been written to {tempFile}");
                ds.WriteXml(tempFile);
                // Reloading yields the merged settings in the shape that DataSet.WriteXml
                // produces.
                var modDoc = XDocument.Load(tempFile);
                // Element finds the root only if the default file's root is named VRDOCUMENT.
                // Otherwise it returns null, Add throws, and the catch reports failure.
                modDoc.Element("VRDOCUMENT").Add(new XAttribute("UnitType", "DVR2500"));
                return (IsSuccess: true,  ErrorMsg: string.Empty, XmlData: modDoc);
            }
            catch (Exception ex)
            {
                Logger.Error("LoadConfiguration. Error: " + ex.Message);
                return (IsSuccess: false, ErrorMsg: "A problem was encountered while processing the default DVR settings file.  Please ensure that the selected file matches the selected data source.", XmlData: null);
            }
        }

    }

}
