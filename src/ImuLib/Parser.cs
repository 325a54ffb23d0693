/*
 * Turns each burst frame of one IMU into a sample and each sample into a delimited log row.
 * ParseBytes checks a frame against ImuCommon.SensByteNum, BurstAddr, the end byte and, when the
 * log settings ask for it, the checksum. It then reads the values into Sens, and Scale converts
 * them to the display units chosen in IniCtrl. ParseBytes also follows the 16-bit COUNT to number
 * samples and count the lost ones. JoinStrings gives the row of the sample, and after a gap
 * ErrorStrings gives one filler row for each lost sample. Init sets the interval and restarts the
 * numbering before a stream's first frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ImuLib
{
    /// <summary>
    /// The Base and Filter kinds of each header give the same titles; GetLogHeader treats any kind
    /// other than the label and Scale kinds as physical.
    /// </summary>
    public enum LogHeaderType { Entry, ProdInfo, Config, Scaling, Comment, ScaleHeaderBase, ScaleHeaderFilter, PhysicalHeaderBase, PhysicalHeaderFilter }

    /// <summary>
    /// Decodes the burst frames of one IMU and makes its log rows. A frame is laid out as
    /// RequestStartSampling sets the IMU up: 0x80, temperature, gyro X/Y/Z, accl X/Y/Z,
    /// [quaternion 0..3], [angles roll/pitch/yaw], COUNT, [checksum], 0x0D; big-endian, each value
    /// 2 bytes or 4 in 32-bit format. The checksum is the 16-bit sum of the words between the
    /// header and itself.
    /// </summary>
    public class Parser
    {
        /// <summary>Temperature: 25 degC at this reading, and its scale per LSB.</summary>
        private const double TempOffset = 2364;
        private const double TempScale = -0.0037918;
        /// <summary>Attitude angle per LSB of the 16-bit reading, in deg and rad.</summary>
        private const double AngleDeg = 0.00699411;
        private const double AngleRad = 0.00012207;
        /// <summary>Quaternion per LSB of the 16-bit reading.</summary>
        private const double QuaternionScale = 1.0 / 16384;
        /// <summary>
        /// 2^16, the step between the 32-bit and 16-bit scales of a reading.
        /// </summary>
        private const double Wide = 65536.0;
        private static readonly CultureInfo Cult = CultureInfo.InvariantCulture;

        public byte BurstAddr;
        /// <summary>
        /// The separator placed between the fields of each row.
        /// </summary>
        public string Kugiri = ",";
        /// <summary>
        /// Seconds per sample, 1 / rate; a row's time is its sample number times this.
        /// </summary>
        public float Interval;
        /// <summary>
        /// Set by ParseBytes to the samples lost before the last one; ErrorStrings counts it down.
        /// </summary>
        public int LostDataCounter;
        public SensorVal Sens = new SensorVal();

        /// <summary>
        /// Number of the last sample; lost samples take numbers too, so it can jump.
        /// </summary>
        private long _sampleNo;
        private int _count;
        /// <summary>
        /// Stays false until the first frame after Init, so that frame counts no gap.
        /// </summary>
        private bool _counted;
        /// <summary>
        /// The last checksum word read, shown in the log row.
        /// </summary>
        private int _checkSum;
        /// <summary>Quaternion readings on the 32-bit scale.</summary>
        private readonly int[] _quaternion = new int[4];

        public void Init(float rate)
        {
            // A rate of 0 gives an infinite interval rather than an exception, since this is float
            // division.
            Interval = 1f / rate;
            LostDataCounter = 0;
            // Starts at -1 because the first frame adds 1, which makes it sample 0.
            _sampleNo = -1;
            _counted = false;
        }

        /// <summary>
        /// Returns 0 for a sample, 1 for a sample after a gap in COUNT (LostDataCounter samples
        /// lost), and -1 for a frame of the wrong length, header, end byte or checksum.
        /// </summary>
        public int ParseBytes(byte[] msg, int length)
        {
            bool checkSum = IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable;
            if (length != ImuCommon.SensByteNum || msg[0] != BurstAddr || msg[length - 1] != 0x0D)
            {
                return -1;
            }
            int pos = 1;
            if (checkSum)
            {
                int sum = 0;
                // Adds the big-endian words from byte 1 up to the one before the checksum, COUNT
                // included. For example, words 0x8000 and 0x9234 sum to 0x11234, which matches a
                // checksum of 0x1234.
                for (int i = 1; i < length - 3; i += 2)
                {
                    sum += (msg[i] << 8) | msg[i + 1];
                }
                _checkSum = (msg[length - 3] << 8) | msg[length - 2];
                if ((sum & 0xFFFF) != _checkSum)
                {
                    return -1;
                }
            }
            int size = ProductInfo.IsFormat32bit ? 4 : 2;
            // The attitude values are 4 bytes only when both flags are set; otherwise they are 2
            // bytes, even in 32-bit format.
            int attitude = (ProductInfo.IsEuler && ProductInfo.IsFormat32bitEuler) ? 4 : 2;
            // The order of these reads follows the frame layout, since each read moves pos
            // forward.
            Sens.TempDec = Read(msg, ref pos, size);
            Sens.GXDec = Read(msg, ref pos, size);
            Sens.GYDec = Read(msg, ref pos, size);
            Sens.GZDec = Read(msg, ref pos, size);
            Sens.AXDec = Read(msg, ref pos, size);
            Sens.AYDec = Read(msg, ref pos, size);
            Sens.AZDec = Read(msg, ref pos, size);
            if (ProductInfo.IsQuaternionOutput)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The shift puts a 16-bit reading on the 32-bit scale, so 16384 becomes 16384
                    // << 16, which Row turns back into 1.0.
                    _quaternion[i] = Read(msg, ref pos, attitude) << (32 - 8 * attitude);
                }
            }
            if (ProductInfo.IsAngleOutput)
            {
                Sens.RollDec = Read(msg, ref pos, attitude) << (32 - 8 * attitude);
                Sens.PitchDec = Read(msg, ref pos, attitude) << (32 - 8 * attitude);
                Sens.YawDec = Read(msg, ref pos, attitude) << (32 - 8 * attitude);
            }
            // COUNT is always two unsigned bytes, whatever the format.
            int count = (msg[pos] << 8) | msg[pos + 1];
            // In 32-bit format the readings are divided by 65536 so the per-LSB factors of the
            // 16-bit format apply; a reading of 65536 counts as 1 LSB.
            Scale(size == 4 ? Wide : 1.0);

            // The 16-bit count wraps: after 65535, a count of 1 gives (1 - 65535 - 1) & 0xFFFF = 1
            // lost sample. A repeated count gives 65535.
            int gap = _counted ? (count - _count - 1) & 0xFFFF : 0;
            _counted = true;
            _count = count;
            // With a last sample of 9 and a gap of 2, this sample is 12, and 10 and 11 are the
            // lost ones.
            _sampleNo += gap + 1;
            LostDataCounter = gap;
            return gap > 0 ? 1 : 0;
        }

        /// <summary>
        /// The log row of the last sample: raw digits (Scale) or values in the display units.
        /// </summary>
        public string JoinStrings(LogUnitType unit)
        {
            // Uses the values of the last accepted frame; a rejected frame returns before any
            // value is read, so it changes none of them.
            return string.Join(Kugiri, Row(unit, _sampleNo, _count, true));
        }

        /// <summary>
        /// The filler row of the oldest sample still counted as lost; lowers LostDataCounter.
        /// </summary>
        public string ErrorStrings(LogUnitType unit)
        {
            // Gives the oldest lost sample first: with _sampleNo 12 and LostDataCounter 2, the
            // rows are 10 and then 11. The count is masked to 16 bits, as COUNT is.
            string row = string.Join(Kugiri, Row(unit, _sampleNo - LostDataCounter, (_count - LostDataCounter) & 0xFFFF, false));
            LostDataCounter--;
            return row;
        }

        /// <summary>
        /// Label rows put an empty cell after each label; the column titles come from Titles.
        /// </summary>
        public string[] GetLogHeader(LogHeaderType type)
        {
            switch (type)
            {
                case LogHeaderType.Entry:
                    return new[] { "Date:", "", "Time:", "", "", "", "", "", "", "", "", "", "" };
                case LogHeaderType.ProdInfo:
                    return new[] { "PROD_ID:", "", "VERSION:", "", "SERIAL_NUM:", "" };
                case LogHeaderType.Config:
                    return new[] { "COM:", "", "Sampling Rate[Sps]:", "", "Filter Type:", "", "Filter TAP:", "" };
                case LogHeaderType.Scaling:
                    return new[] { "Gyro SF[dps/LSB]:", "", "Accl SF[mG/LSB]:", "", "", "" };
                case LogHeaderType.Comment:
                    return new[] { "Comment:", "" };
                case LogHeaderType.ScaleHeaderBase:
                case LogHeaderType.ScaleHeaderFilter:
                    return Titles(LogUnitType.Scale);
                default:
                    return Titles(LogUnitType.Physical);
            }
        }

        private static int Read(byte[] msg, ref int pos, int size)
        {
            // A 2-byte value is sign-extended through short, so 0xFF 0xFE reads as -2; a 4-byte
            // value fills the int, and its top bit becomes the sign.
            int value = (size == 4) ? (msg[pos] << 24) | (msg[pos + 1] << 16) | (msg[pos + 2] << 8) | msg[pos + 3]
                                    : (short)((msg[pos] << 8) | msg[pos + 1]);
            pos += size;
            return value;
        }

        private void Scale(double div)
        {
            IniCtrl.SectDisplay display = IniCtrl._sectDisplay;
            // rad/s multiplies by pi/180, which turns dps into rad/s.
            double gyro = IniCtrl._sectionModel.Gyro_SF / div * (display.UnitGyro == display.GyroUnitType[1] ? Math.PI / 180 : 1);
            // m/s2 multiplies by 0.00980665, the size of 1 mG in m/s² with standard gravity at
            // 9.80665 m/s².
            double accl = IniCtrl._sectionModel.Accl_SF / div * (display.UnitAccl == display.AcclUnitType[1] ? 0.00980665 : 1);
            // Angles are always on the 32-bit scale, hence the division by Wide in any format. A
            // 16-bit roll of 256, stored as 256 << 16, gives 256 * AngleDeg, about 1.79 deg.
            double angle = (display.UnitEuler == display.EulerUnitType[1] ? AngleRad : AngleDeg) / Wide;
            Sens.GXDps = Sens.GXDec * gyro;
            Sens.GYDps = Sens.GYDec * gyro;
            Sens.GZDps = Sens.GZDec * gyro;
            Sens.AXmg = Sens.AXDec * accl;
            Sens.AYmg = Sens.AYDec * accl;
            Sens.AZmg = Sens.AZDec * accl;
            // The magnitude of the acceleration vector, in the chosen acceleration unit.
            Sens.ATotal = Math.Sqrt(Sens.AXmg * Sens.AXmg + Sens.AYmg * Sens.AYmg + Sens.AZmg * Sens.AZmg);
            // For example, a 16-bit reading of 2100 gives (2100 - 2364) * -0.0037918 + 25, about
            // 26.0 degC and 78.8 degF.
            Sens.TempDegreeC = (Sens.TempDec / div - TempOffset) * TempScale + 25;
            Sens.TempDegreeF = Sens.TempDegreeC * 1.8 + 32;
            Sens.RollValue = Sens.RollDec * angle;
            Sens.PitchValue = Sens.PitchDec * angle;
            Sens.YawValue = Sens.YawDec * angle;
        }

        private static string[] Titles(LogUnitType unit)
        {
            // The columns here follow the same order as Row, with the angles before the
            // quaternion, although the frame carries the quaternion first.
            List<string> titles = new List<string> { "Sample No.", "Time[s]", "Gyro X", "Gyro Y", "Gyro Z", "Accl X", "Accl Y", "Accl Z" };
            // Scale rows have one raw temperature column; Physical rows add the total acceleration
            // and both temperatures instead.
            titles.AddRange(unit == LogUnitType.Scale ? new[] { "Temp" } : new[] { "Accl Total", "Temp[degC]", "Temp[degF]" });
            if (ProductInfo.IsAngleOutput)
            {
                titles.AddRange(new[] { "Roll", "Pitch", "Yaw" });
            }
            if (ProductInfo.IsQuaternionOutput)
            {
                titles.AddRange(new[] { "Q0", "Q1", "Q2", "Q3" });
            }
            titles.Add("SamplingCount");
            if (IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable)
            {
                titles.AddRange(new[] { "CheckSum", "CheckSum Result" });
            }
            return titles.ToArray();
        }

        /// <summary>
        /// The fields of a row under the titles above; a lost sample has its number, time and
        /// count only.
        /// </summary>
        private List<string> Row(LogUnitType unit, long sampleNo, int count, bool received)
        {
            // For example, sample 3 at 200 Sps has the time 3 * 0.005 = 0.015000.
            List<string> row = new List<string> { sampleNo.ToString(Cult), (sampleNo * (double)Interval).ToString("F6", Cult) };
            bool digits = unit == LogUnitType.Scale;
            // Shifting back by 16 bits restores a 16-bit attitude reading for the raw columns; the
            // arithmetic shift keeps the sign.
            int attitudeShift = (ProductInfo.IsEuler && ProductInfo.IsFormat32bitEuler) ? 0 : 16;
            List<object> values = new List<object>();
            if (digits)
            {
                values.AddRange(new object[] { Sens.GXDec, Sens.GYDec, Sens.GZDec, Sens.AXDec, Sens.AYDec, Sens.AZDec, Sens.TempDec });
            }
            else
            {
                values.AddRange(new object[] { Sens.GXDps, Sens.GYDps, Sens.GZDps, Sens.AXmg, Sens.AYmg, Sens.AZmg, Sens.ATotal, Sens.TempDegreeC, Sens.TempDegreeF });
            }
            if (ProductInfo.IsAngleOutput)
            {
                values.AddRange(digits ? new object[] { Sens.RollDec >> attitudeShift, Sens.PitchDec >> attitudeShift, Sens.YawDec >> attitudeShift }
                                       : new object[] { Sens.RollValue, Sens.PitchValue, Sens.YawValue });
            }
            if (ProductInfo.IsQuaternionOutput)
            {
                // In physical units a 16-bit quaternion reading of 16384, stored as 16384 << 16,
                // gives 16384 * QuaternionScale = 1.0.
                values.AddRange(_quaternion.Select(q => digits ? (object)(q >> attitudeShift) : q / Wide * QuaternionScale));
            }
            // For a lost sample every value cell is empty, so the row keeps the same number of
            // columns as the titles.
            row.AddRange(values.Select(v => !received ? "" : v is double ? ((double)v).ToString("F6", Cult) : ((int)v).ToString(Cult)));
            row.Add(count.ToString(Cult));
            if (IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable)
            {
                // ParseBytes rejects a frame whose sum differs, so a received row is written with
                // OK.
                row.Add(received ? _checkSum.ToString("X4", Cult) : "");
                row.Add(received ? "OK" : "");
            }
            return row;
        }
    }
}
