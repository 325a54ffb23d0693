/*
 * Checks that ImuLib.Parser decodes burst frames under each mix of ProductInfo and IniCtrl
 * settings. SetFlags and Setup write those shared static settings, and Frame, Put and Attitude
 * read the same settings to build the bytes. Each test therefore calls Setup first, then builds a
 * frame and feeds it to ParseBytes. The tests then read the result back through Sens,
 * LostDataCounter, JoinStrings, ErrorStrings and GetLogHeader.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ImuLib;
using Xunit;

namespace ImuLogger.Tests
{
    /// <summary>
    /// Burst frames built here as RequestStartSampling sets the IMU up, decoded by ImuLib.Parser.
    /// </summary>
    public class ParserTests
    {
        /// <summary>
        /// Numbers are written and parsed with the invariant culture, so the expected strings
        /// always use "." as the decimal point, whatever the machine's locale.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>Temperature, gyro X/Y/Z, accl X/Y/Z as 16-bit readings.</summary>
        private static readonly int[] Plain = { 2364, -1000, 0, 0, 0, 0, 2500 };

        /// <summary>
        /// Turns on the ProductInfo flags named (32bit angle quat euler 32euler mode1 range profile),
        /// checksum (sum) and ResetCount (reset), and turns the others off.
        /// </summary>
        internal static void SetFlags(string flags)
        {
            // Every flag is reassigned on each call, so settings from an earlier test never carry
            // over through the shared statics. An empty string splits to one empty entry, which
            // matches no name, so everything is turned off.
            string[] on = flags.Split(' ');
            ProductInfo.IsFormat32bit = on.Contains("32bit");
            ProductInfo.IsAngleOutput = on.Contains("angle");
            ProductInfo.IsQuaternionOutput = on.Contains("quat");
            ProductInfo.IsEuler = on.Contains("euler");
            ProductInfo.IsFormat32bitEuler = on.Contains("32euler");
            ProductInfo.Mode = on.Contains("mode1") ? 1 : 0;
            ProductInfo.IsSwitchingRange = on.Contains("range");
            ProductInfo.IsEKFProfile = on.Contains("profile");
            // Profile is fixed at 2 whatever the flags say.
            ProductInfo.Profile = 2;
            IniCtrl._sectLog.CheckSum = on.Contains("sum") ? LogEnableDisableType.Enable : LogEnableDisableType.Disable;
            IniCtrl._sectImuConfig.ResetCount = on.Contains("reset") ? "ResetCount" : "SamplingCount";
        }

        private static Parser Setup(string flags, string units = "dps mG deg")
        {
            string[] unit = units.Split(' ');
            // Flags go in before Init, and before any Frame or Attitude call, because all of them
            // read these statics.
            SetFlags(flags);
            IniCtrl._sectDisplay.UnitGyro = unit[0];
            IniCtrl._sectDisplay.UnitAccl = unit[1];
            IniCtrl._sectDisplay.UnitEuler = unit[2];
            IniCtrl._sectionModel.Gyro_SF = 0.0151515;
            IniCtrl._sectionModel.Accl_SF = 0.4;
            // Frames start with the byte 0x80 to match BurstAddr, and row fields are joined with a
            // comma.
            Parser parser = new Parser { BurstAddr = 0x80, Kugiri = "," };
            parser.Init(200f);
            return parser;
        }

        /// <summary>
        /// The frame for the settings Setup made: values (4 bytes in 32-bit format), quaternion and
        /// angles (4 bytes with 32-bit Euler), COUNT, checksum when on.
        /// </summary>
        private static byte[] Frame(int count, int[] values, params int[] attitude)
        {
            List<byte> body = new List<byte>();
            // Attitude words widen to 4 bytes only when Euler and 32-bit Euler are both on.
            int attSize = ProductInfo.IsEuler && ProductInfo.IsFormat32bitEuler ? 4 : 2;
            foreach (int v in values) Put(body, v, ProductInfo.IsFormat32bit ? 4 : 2);
            foreach (int v in attitude) Put(body, v, attSize);
            Put(body, count, 2);
            if (IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable)
            {
                int sum = 0;
                // The checksum adds the body as big-endian 16-bit words and keeps only the low 16
                // bits in Put. It is computed before the 0x80 header is inserted, so the header is
                // not part of the sum.
                for (int i = 0; i < body.Count; i += 2) sum += body[i] << 8 | body[i + 1];
                Put(body, sum, 2);
            }
            body.Insert(0, 0x80);
            body.Add(0x0D);
            return body.ToArray();
        }

        private static void Put(List<byte> body, int value, int size)
        {
            // Writes the most significant byte first. Casting to byte keeps the low 8 bits, so
            // negative values come out in two's complement; for example, -1000 at size 2 gives
            // 0xFC 0x18.
            for (int i = size - 1; i >= 0; i--) body.Add((byte)(value >> 8 * i));
        }

        private static int[] Attitude()
        {
            // Returns 4 zero slots for the quaternion and 3 for the angles, each part counted only
            // when its flag is on.
            return new int[(ProductInfo.IsQuaternionOutput ? 4 : 0) + (ProductInfo.IsAngleOutput ? 3 : 0)];
        }

        [Theory]
        [InlineData("", "", 0)]
        [InlineData("sum", "", 0)]
        [InlineData("32bit angle quat euler 32euler sum", "", 0)]
        [InlineData("", "short", -1)]
        [InlineData("", "header", -1)]
        [InlineData("", "end", -1)]
        [InlineData("sum", "checksum", -1)]
        public void Framing_TakesOnlyWholeFramesWithTheirChecksum(string flags, string fault, int result)
        {
            Parser parser = Setup(flags);
            int[] values = { 2364, -1000, 30000, 32000, -2500, 31000, -31000 };
            // Gives each attitude word its own value: -20000, -11000, -2000 and so on.
            int[] attitude = Attitude().Select((v, i) => -20000 + i * 9000).ToArray();
            // In 32-bit format each reading moves to the high 16 bits, with 0xABC as a fraction in
            // the low bits. The assert below shifts it back down with an arithmetic shift, which
            // recovers exactly -1000.
            List<byte> frame = Frame(7, values.Select(v => ProductInfo.IsFormat32bit ? v << 16 | 0xABC : v).ToArray(), attitude).ToList();
            switch (fault)
            {
                // Removes the two bytes just before the 0x0D, so the frame still ends correctly
                // but is too short.
                case "short": frame.RemoveRange(frame.Count - 3, 2); break;
                case "header": frame[0] = 0x81; break;
                case "end": frame[frame.Count - 1] = 0x0A; break;
                // Bumps the low byte of the checksum. This case runs only with "sum" on, where the
                // checksum is the last word before 0x0D.
                case "checksum": frame[frame.Count - 2]++; break;
            }
            int ret = parser.ParseBytes(frame.ToArray(), frame.Count);
            if (result == 0)
            {
                Assert.Equal(0, ret);
                Assert.Equal(-1000, parser.Sens.GXDec >> (ProductInfo.IsFormat32bit ? 16 : 0));
            }
            else
            {
                Assert.NotEqual(0, ret);
                // 1 is the return for a frame that follows a COUNT gap, so a broken frame must
                // give neither 0 nor 1.
                Assert.NotEqual(1, ret);
            }
        }

        /// <summary>Gyro X -1000 and accl Z 2500 (32-bit: -1000.5 and 2500.25), temperature 25 degC.</summary>
        [Theory]
        [InlineData("", "dps mG deg", -15.1515, 1000.0)]
        [InlineData("32bit", "dps mG deg", -15.15907575, 1000.1)]
        [InlineData("", "rad/s m/s2 rad", -0.26444356161592, 9.80665)]
        public void Values_ScaleToTheDisplayUnits(string flags, string units, double gyroX, double acclZ)
        {
            Parser parser = Setup(flags, units);
            // -65568768 is -1000.5 times 65536, and 163856384 is 2500.25 times 65536. With the
            // scale factors set in Setup, -1000.5 × 0.0151515 = -15.15907575 and 2500.25 × 0.4 =
            // 1000.1.
            int[] values = ProductInfo.IsFormat32bit ? new[] { 2364 << 16, -65568768, 0, 0, 0, 0, 163856384 } : Plain;
            byte[] frame = Frame(1, values);
            Assert.Equal(0, parser.ParseBytes(frame, frame.Length));
            Assert.Equal(gyroX, parser.Sens.GXDps, 6);
            // Gyro Y/Z and accl X/Y are all read from zero words.
            Assert.Equal(0, parser.Sens.GYDps + parser.Sens.GZDps + parser.Sens.AXmg + parser.Sens.AYmg);
            Assert.Equal(acclZ, parser.Sens.AZmg, 6);
            // With accl X and Y at zero, the total equals accl Z.
            Assert.Equal(acclZ, parser.Sens.ATotal, 6);
            Assert.Equal(25, parser.Sens.TempDegreeC, 6);
        }

        /// <summary>Roll and -pitch read 1000 (1000.5 in 32-bit Euler): RollDec is on the 32-bit
        /// scale, the Scale row shows the reading.</summary>
        [Theory]
        [InlineData("angle euler", "deg", 6.99411)]
        [InlineData("angle euler 32euler", "deg", 6.997607055)]
        [InlineData("32bit angle euler", "deg", 6.99411)]
        [InlineData("angle 32euler", "rad", 0.12207)]
        public void AttitudeAngles_UseThe32BitScale(string flags, string unit, double roll)
        {
            Parser parser = Setup(flags, "dps mG " + unit);
            bool wide = ProductInfo.IsFormat32bitEuler && ProductInfo.IsEuler;
            // 65568768 is 1000.5 times 65536. A 16-bit reading of 1000 is widened to 1000 << 16 =
            // 65536000, so both formats end up on the same 32-bit scale.
            int reading = wide ? 65568768 : 1000;
            int[] values = Plain.Select(v => ProductInfo.IsFormat32bit ? v << 16 : v).ToArray();
            byte[] frame = Frame(1, values, reading, -reading, 0);
            Assert.Equal(0, parser.ParseBytes(frame, frame.Length));
            Assert.Equal(wide ? reading : reading << 16, parser.Sens.RollDec);
            Assert.Equal(roll, parser.Sens.RollValue, 6);
            Assert.Equal(-roll, parser.Sens.PitchValue, 6);
            Assert.Equal(0, parser.Sens.YawValue);
            // Column 9 of the Scale row carries the raw roll word as sent, not the shifted
            // RollDec.
            Assert.Equal(reading.ToString(Inv), parser.JoinStrings(LogUnitType.Scale).Split(',')[9]);
        }

        /// <summary>A COUNT gap: filler rows for the lost samples, numbered before the sample.</summary>
        [Theory]
        [InlineData(10, 13, 2)]
        [InlineData(65535, 0, 0)]
        [InlineData(65534, 1, 2)]
        public void LostData_IsCountedAndFilledIn(int first, int second, int gap)
        {
            Parser parser = Setup("");
            byte[] frame = Frame(first, Plain);
            Assert.Equal(0, parser.ParseBytes(frame, frame.Length));
            frame = Frame(second, Plain);
            // Going from 10 to 13 loses 11 and 12. Going from 65535 to 0 is a wrap with no loss.
            // Going from 65534 to 1 loses 65535 and 0.
            Assert.Equal(gap > 0 ? 1 : 0, parser.ParseBytes(frame, frame.Length));
            Assert.Equal(gap, parser.LostDataCounter);
            for (int k = 1; k <= gap; k++)
            {
                // Each ErrorStrings call produces one filler row and lowers LostDataCounter by
                // one.
                string[] filler = parser.ErrorStrings(LogUnitType.Scale).Split(',');
                Assert.Equal(gap - k, parser.LostDataCounter);
                // Filler k gets index k, a time of k × 0.005 (one 200th per row, matching
                // Init(200f)) and the missing COUNT wrapped to 16 bits. All of its fields in
                // between are empty.
                Assert.Equal(new[] { k.ToString(Inv), (k * 0.005).ToString("F6", Inv), ((first + k) & 0xFFFF).ToString(Inv) },
                             new[] { filler[0], filler[1], filler[filler.Length - 1] });
                Assert.All(filler.Skip(2).Take(filler.Length - 3), Assert.Empty);
            }
            string[] row = parser.JoinStrings(LogUnitType.Scale).Split(',');
            // The real sample follows the fillers as row gap + 1. Its Scale gyro X is the raw
            // -1000, and it keeps its own COUNT.
            Assert.Equal(new[] { (gap + 1).ToString(Inv), "-1000", second.ToString(Inv) }, new[] { row[0], row[2], row[row.Length - 1] });
        }

        /// <summary>
        /// The rows line up with the column titles Main.WriteHeader writes and adds units to.
        /// </summary>
        [Theory]
        [InlineData("", LogUnitType.Scale)]
        [InlineData("", LogUnitType.Physical)]
        [InlineData("angle quat euler", LogUnitType.Physical)]
        [InlineData("angle quat euler sum", LogUnitType.Scale)]
        [InlineData("angle euler sum", LogUnitType.Physical)]
        public void LogRows_MatchTheHeader(string flags, LogUnitType unit)
        {
            Parser parser = Setup(flags);
            parser.Kugiri = "\t";
            bool sum = IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable;
            int[] attitude = Attitude().Select(v => 3000).ToArray();
            byte[] frame = Frame(4321, Plain, attitude);
            Assert.Equal(0, parser.ParseBytes(frame, frame.Length));
            string[] titles = parser.GetLogHeader(unit == LogUnitType.Scale ? LogHeaderType.ScaleHeaderBase : LogHeaderType.PhysicalHeaderBase);
            string[] row = parser.JoinStrings(unit).Split('\t');
            Assert.Equal(titles.Length, row.Length);
            // With the checksum on, two columns come after COUNT. Otherwise COUNT is the last
            // column.
            int countAt = titles.Length - (sum ? 3 : 1);
            Assert.Contains("Count", titles[countAt]);
            Assert.Equal("4321", row[countAt]);
            if (unit == LogUnitType.Scale)
            {
                Assert.Equal("-1000", row[2]);
                return;
            }
            // In Physical rows, columns 2 to 4 are gyro and 5 to 8 are accl, where 8 is the total.
            // When angles are on, roll, pitch and yaw sit at 11 to 13.
            Assert.All(titles.Skip(2).Take(3), t => Assert.StartsWith("Gyro", t));
            Assert.All(titles.Skip(5).Take(4), t => Assert.StartsWith("Accl", t));
            Assert.Equal(parser.Sens.GXDps, double.Parse(row[2], Inv), 6);
            Assert.Equal(parser.Sens.AZmg, double.Parse(row[7], Inv), 6);
            Assert.Equal(parser.Sens.ATotal, double.Parse(row[8], Inv), 6);
            if (ProductInfo.IsAngleOutput)
            {
                Assert.Equal(new[] { "Roll", "Pitch", "Yaw" }, titles.Skip(11).Take(3));
                Assert.Equal(parser.Sens.RollValue, double.Parse(row[11], Inv), 6);
                Assert.Equal(parser.Sens.YawValue, double.Parse(row[13], Inv), 6);
            }
        }
    }
}
