/*
 * Keeps the program's settings in static section objects and moves them to and from an INI-style
 * file. Open reads the file into a dictionary of sections, each one a dictionary from key to text.
 * It then fills every bound object by reflection, converting each text to its field's type. Save
 * writes the bound objects' fields back into those dictionaries and rewrites the whole file. The
 * section objects are static and are read directly elsewhere, for example by Parser and
 * ImuCommon.SensByteNum, while the path and the sections read belong to the instance, so Open has
 * to run before Save or SetSectionModelData.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ImuLib
{
    /// <summary>
    /// The settings file: plain "[Section]" and "key=value" lines beside the program. Each section
    /// object below is filled from the section of its name, field by field, and written back by
    /// Save. Sections the program does not bind, such as the model data, are kept as read.
    /// </summary>
    public class IniCtrl
    {
        public class SectLog
        {
            public int Agree;
            public int SaveOn;
            public string FilePath;
            public string Comment;
            public int DevideSamples;
            public LogCountFormat CountFormat;
            public LogDataFormat DataFormat;
            public LogDelimiterType Delimiter;
            public LogUnitType Unit;
            /// <summary>
            /// Enable adds two bytes to each burst frame in ImuCommon.SensByteNum, makes Parser
            /// check the sum, and adds two checksum columns to the log.
            /// </summary>
            public LogEnableDisableType CheckSum;
        }

        public class SectSerialConfig
        {
            public int ConnectNumber;
            public int Baudrate;
        }

        public class SectSerial
        {
            public int Connect;
            public int Port;
            public int Databit;
            public string Parity;
            public int Stopbit;
        }

        public class SectSensing
        {
            public int Register;
            public int LogMode;
            public int Special;
        }

        public class SectCal
        {
            public int Cal;
        }

        /// <summary>
        /// The unit types are the texts the Config combo boxes offer, in their order.
        /// </summary>
        public class SectDisplay
        {
            /// <summary>
            /// Parser.Scale converts only when this text equals GyroUnitType[1]; any other text,
            /// unknown ones included, leaves the values in dps. The other two units work the same
            /// way against index 1 of their lists.
            /// </summary>
            public string UnitGyro;
            public string UnitAccl;
            public string UnitEuler;
            /// <summary>
            /// These are readonly, so Fields skips them and they are never read from or written to
            /// the file.
            /// </summary>
            public readonly string[] GyroUnitType = { "dps", "rad/s" };
            public readonly string[] AcclUnitType = { "mG", "m/s2" };
            public readonly string[] EulerUnitType = { "deg", "rad" };
        }

        public class SectionModel
        {
            public string Model;
            public string Pict;
            /// <summary>
            /// Gyro_SF and Accl_SF are the scale factors per 16-bit LSB; Parser divides them by
            /// 65536 for 32-bit readings.
            /// </summary>
            public double Gyro_SF;
            public double Gyro_Range;
            public double Accl_SF;
            public double Accl_Range;
            // Until a model is identified, the highest rate of the models' data, so that the
            // rate list of the Config dialog keeps its entries.
            public double Rate_Max = 2000;
            public LogEnableDisableType Euler;
        }

        public class SectImuConfig
        {
            public float DataOutputRate;
            public string Tap;
            public string ResetCount;
            public int SamplingRate;
        }

        public class SectMeasureControl
        {
            public bool Enable;
            public bool StartControl;
            public bool TerminationControl;
            /// <summary>
            /// Stored as yyyy/MM/dd HH:mm:ss, so fractions of a second are lost on a save and
            /// reload, and a value in any other layout makes Open throw.
            /// </summary>
            public DateTime StartTime;
            public short TerminationType;
            public int TerminationCondition;
        }

        public class SectIMU
        {
            public int OriPos;
        }

        public static SectLog _sectLog = new SectLog();
        public static SectSerialConfig _sectSerialConfig = new SectSerialConfig();
        /// <summary>
        /// Slot i is bound to section "Serial" + (i + 1), so these six entries are Serial1 to
        /// Serial6; the array length sets how many sections are read and written.
        /// </summary>
        public static SectSerial[] _sectSerial = { new SectSerial(), new SectSerial(), new SectSerial(), new SectSerial(), new SectSerial(), new SectSerial() };
        public static SectSensing _sectSensing = new SectSensing();
        public static SectDisplay _sectDisplay = new SectDisplay();
        public static SectionModel _sectionModel = new SectionModel();
        public static SectImuConfig _sectImuConfig = new SectImuConfig();
        public static SectMeasureControl _sectMeasureControl = new SectMeasureControl();
        /// <summary>
        /// Bound to IMU1 to IMU6 in the same way as the serial slots.
        /// </summary>
        public static SectIMU[] _sectIMU = { new SectIMU(), new SectIMU(), new SectIMU(), new SectIMU(), new SectIMU(), new SectIMU() };
        public static SectCal _sectCal = new SectCal();

        private const string DateFormat = "yyyy/MM/dd HH:mm:ss";
        private static readonly CultureInfo Cult = CultureInfo.InvariantCulture;

        /// <summary>
        /// Set by Open; Save writes back to this same file.
        /// </summary>
        private string _path;
        private Dictionary<string, Dictionary<string, string>> _sections;

        /// <summary>
        /// Reads name + ".ini" from the program's folder (a rooted name is used as it is).
        /// </summary>
        public void Open(string name)
        {
            _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".ini");
            _sections = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            // A missing file throws here, after _path and an empty _sections are set but before
            // any section is filled.
            foreach (string raw in File.ReadAllLines(_path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                // The section test comes before the key test, so a line such as "[a=b]" opens a
                // section.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Dictionary<string, string>();
                    // A repeated section name replaces the earlier dictionary, so only the keys
                    // after its last header survive.
                    _sections[line.Substring(1, line.Length - 2)] = section;
                }
                else if (section != null && eq > 0 && !line.StartsWith(";"))
                {
                    // Lines before the first header, lines starting with ';', lines without '='
                    // and lines whose '=' comes first are ignored, and a repeated key keeps its
                    // last value. Key and value are trimmed, so "Port = 3" gives "Port" and "3".
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            // A field whose key is missing keeps its current value, whether that is its default or
            // one set earlier.
            foreach (KeyValuePair<string, object> bound in Bindings())
            {
                Fill(bound.Key, bound.Value);
            }
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> bound in Bindings())
            {
                // Creates any section the file lacked, for example Serial6 when only five serial
                // sections were read.
                Dictionary<string, string> section = GetSection(bound.Key);
                foreach (FieldInfo field in Fields(bound.Value))
                {
                    // Overwrites the text read for each bound field; other keys of the section
                    // stay as they were read.
                    section[field.Name] = Format(field.GetValue(bound.Value));
                }
            }
            // Comment and blank lines that Open skipped are not written back; one empty line
            // follows each section.
            foreach (KeyValuePair<string, Dictionary<string, string>> section in _sections)
            {
                lines.Add("[" + section.Key + "]");
                foreach (KeyValuePair<string, string> entry in section.Value)
                {
                    lines.Add(entry.Key + "=" + entry.Value);
                }
                lines.Add("");
            }
            File.WriteAllLines(_path, lines);
        }

        /// <summary>
        /// Fills _sectionModel from the model data of ProductInfo.ID, section "Model_" + its name.
        /// A model without data leaves the section as it was.
        /// </summary>
        public void SetSectionModelData()
        {
            // The enum name gives the section, so ID G370PDF1 reads Model_G370PDF1. Keys missing
            // from that section keep the values of the model read before it.
            Fill("Model_" + ProductInfo.ID, _sectionModel);
        }

        /// <summary>
        /// Pairs each section name with its static object. Open and Save both walk this list, so a
        /// section object not yielded here is neither read nor written.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, object>> Bindings()
        {
            yield return new KeyValuePair<string, object>("Log", _sectLog);
            yield return new KeyValuePair<string, object>("SerialConfig", _sectSerialConfig);
            for (int i = 0; i < _sectSerial.Length; i++)
            {
                yield return new KeyValuePair<string, object>("Serial" + (i + 1), _sectSerial[i]);
            }
            yield return new KeyValuePair<string, object>("Sensing", _sectSensing);
            yield return new KeyValuePair<string, object>("Cal", _sectCal);
            yield return new KeyValuePair<string, object>("Display", _sectDisplay);
            yield return new KeyValuePair<string, object>("ImuConfig", _sectImuConfig);
            yield return new KeyValuePair<string, object>("MeasureControl", _sectMeasureControl);
            for (int i = 0; i < _sectIMU.Length; i++)
            {
                yield return new KeyValuePair<string, object>("IMU" + (i + 1), _sectIMU[i]);
            }
        }

        private Dictionary<string, string> GetSection(string name)
        {
            Dictionary<string, string> section;
            if (!_sections.TryGetValue(name, out section))
            {
                section = new Dictionary<string, string>();
                _sections[name] = section;
            }
            return section;
        }

        private static IEnumerable<FieldInfo> Fields(object target)
        {
            // Works on the runtime type, so every public field that is not readonly becomes a key
            // under its field name; renaming a field changes its key in the file.
            foreach (FieldInfo field in target.GetType().GetFields())
            {
                if (!field.IsInitOnly)
                {
                    yield return field;
                }
            }
        }

        private void Fill(string name, object target)
        {
            Dictionary<string, string> section;
            if (!_sections.TryGetValue(name, out section))
            {
                return;
            }
            foreach (FieldInfo field in Fields(target))
            {
                string text;
                if (section.TryGetValue(field.Name, out text))
                {
                    // A text that does not parse as the field's type throws here, and the fields
                    // filled before it stay set.
                    field.SetValue(target, Parse(text, field.FieldType));
                }
            }
        }

        private static object Parse(string text, Type type)
        {
            if (type.IsEnum)
            {
                // Accepts a member name or its number, such as "Enable" or "1"; Format writes the
                // number.
                return Enum.Parse(type, text);
            }
            if (type == typeof(bool))
            {
                // Only "1", or "true" in any letter case, gives true; any other text gives false.
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.ParseExact(text, DateFormat, Cult);
            }
            // Uses the invariant culture, so "1.5" parses with a dot whatever the system locale;
            // an int field given "1.5" throws.
            return Convert.ChangeType(text, type, Cult);
        }

        private static string Format(object value)
        {
            if (value is Enum)
            {
                return Convert.ToInt32(value).ToString(Cult);
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(DateFormat, Cult);
            }
            // A null string is written as an empty value, which reads back as an empty string.
            return Convert.ToString(value, Cult);
        }
    }
}
