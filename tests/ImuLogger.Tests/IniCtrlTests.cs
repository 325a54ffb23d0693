/*
 * Checks ImuLib.IniCtrl against a copy of the shipped ImuLogger.ini. Values set in the static
 * sections must survive Save and a later Open, and SetSectionModelData must fill
 * IniCtrl._sectionModel for the model held in ProductInfo.ID. All the sections are static, so each
 * Open overwrites whatever earlier tests left, and a test has to open a file before it relies on
 * any value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ImuLib;
using Xunit;

namespace ImuLogger.Tests
{
    /// <summary>
    /// The settings file read and written by ImuLib.IniCtrl, starting from the shipped one.
    /// </summary>
    public class IniCtrlTests
    {
        /// <summary>
        /// The shipped settings file is looked for next to the test binaries.
        /// </summary>
        private static readonly string Shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImuLogger.ini");

        [Fact]
        public void SaveThenOpen_BringsBackTheSettingsAndKeepsTheModelData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imu-ini-" + Guid.NewGuid().ToString("N"));
            string name = Path.Combine(dir, "settings");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Directory.CreateDirectory(dir);
            File.Copy(Shipped, name + ".ini");
            try
            {
                // A decimal comma culture must not change what the file holds.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                IniCtrl ini = new IniCtrl();
                // Open takes the name without its .ini extension, as the copy made just above
                // shows.
                ini.Open(name);
                DateTime start = new DateTime(2031, 2, 3, 4, 5, 6);
                IniCtrl._sectLog.DevideSamples = 1234;
                IniCtrl._sectLog.Comment = "run=2; x";
                IniCtrl._sectLog.Delimiter = LogDelimiterType.Tab;
                IniCtrl._sectImuConfig.DataOutputRate = 62.5f;
                IniCtrl._sectMeasureControl.Enable = true;
                IniCtrl._sectMeasureControl.StartTime = start;
                IniCtrl._sectIMU[3].OriPos = 17;
                IniCtrl._sectSerial[2].Parity = "even";
                ini.Save();
                // Opening the shipped file in between overwrites every static section, so the
                // checks below prove the values came back from the saved file and did not simply
                // stay in memory.
                new IniCtrl().Open(Path.ChangeExtension(Shipped, null));  // back to the shipped values
                new IniCtrl().Open(name);

                Assert.Equal(1234, IniCtrl._sectLog.DevideSamples);
                Assert.Equal("run=2; x", IniCtrl._sectLog.Comment);
                Assert.Equal(62.5f, IniCtrl._sectImuConfig.DataOutputRate);
                Assert.True(IniCtrl._sectMeasureControl.Enable);
                Assert.Equal(start, IniCtrl._sectMeasureControl.StartTime);
                Assert.Equal(LogDelimiterType.Tab, IniCtrl._sectLog.Delimiter);
                Assert.Equal(17, IniCtrl._sectIMU[3].OriPos);
                // Index 2 keeping 0 shows that the OriPos write went to index 3 alone.
                Assert.Equal(0, IniCtrl._sectIMU[2].OriPos);
                Assert.Equal("even", IniCtrl._sectSerial[2].Parity);
                // Everything from the first [Model_ line on, with blank lines dropped, must match
                // the shipped file line for line, so Save keeps the model data as it was.
                Func<string, string[]> models = path => File.ReadAllLines(path).SkipWhile(l => !l.StartsWith("[Model_")).Where(l => l.Trim() != "").ToArray();
                Assert.Equal(models(Shipped), models(name + ".ini"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData(ImuProductID.G364PDCA, "G364PDCA", 0.00757576, 0.125, LogEnableDisableType.Disable)]
        [InlineData(ImuProductID.G370PDG0BL02, "G370PDG0", 0.0151515, 0.4, LogEnableDisableType.Enable)]
        [InlineData(ImuProductID.V340, "before", 1.0, 2.0, LogEnableDisableType.Enable)]
        public void SetSectionModelData_FillsTheModelOfProductInfoID(ImuProductID id, string model, double gyroSF, double acclSF, LogEnableDisableType euler)
        {
            IniCtrl ini = new IniCtrl();
            ini.Open("ImuLogger");
            IniCtrl._sectionModel.Model = "before";
            IniCtrl._sectionModel.Gyro_SF = 1.0;
            IniCtrl._sectionModel.Accl_SF = 2.0;
            IniCtrl._sectionModel.Euler = LogEnableDisableType.Enable;
            ProductInfo.ID = id;
            // Gyro_SF and Accl_SF are compared exactly, so the file's figures must parse to these
            // very doubles. G370PDG0BL02 is expected to take the G370PDG0 data, while V340 leaves
            // all four fields as they were set above.
            ini.SetSectionModelData();
            Assert.Equal(model, IniCtrl._sectionModel.Model);
            Assert.Equal(gyroSF, IniCtrl._sectionModel.Gyro_SF);
            Assert.Equal(acclSF, IniCtrl._sectionModel.Accl_SF);
            Assert.Equal(euler, IniCtrl._sectionModel.Euler);
        }
    }
}
