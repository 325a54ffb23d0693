using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImuLib;
using Xunit;

namespace ImuLogger.Tests
{
    /// <summary>
    /// One test a job of the program, run through its main window against simulated IMUs.
    /// </summary>
    public class JobTests
    {
        private static int Samples(Harness h)
        {
            return int.Parse(h.Text("txSamples"), NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        [Theory]
        [InlineData("Agree", 311)]
        [InlineData("Disagree", 0)]
        public void LicenceIsAskedAtFirstStart(string answer, int agree)
        {
            using (Harness h = new Harness(ini => IniCtrl._sectLog.Agree = 0))
            {
                h.Sim(1);
                bool asked = false;
                h.OnDialog = form => asked = form is License && Harness.Press(form, answer);
                h.Run(() =>
                {
                    h.Start();
                    h.WaitIdentified();
                    Assert.True(asked);
                    Assert.Equal(agree == 311, h.Main.Visible);
                });
                Assert.Equal(agree, IniCtrl._sectLog.Agree);
                Assert.Contains("Agree=" + agree, File.ReadAllLines(h.IniPath));
            }
        }

        [Fact]
        public void StartUpIdentifiesTheImu()
        {
            using (Harness h = new Harness())
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.Start();
                    h.WaitIdentified();
                    Assert.Equal("G370PDF1", h.Text("lblModelName"));
                    Assert.Equal("G370", IniCtrl._sectionModel.Pict);
                    Assert.Equal("200", h.Text("txDataOutputRate"));
                    Assert.Equal("TAP16(Moving-Ave.)", h.Text("txTap"));
                    Assert.Equal("0.0151515", h.Text("lblGyroScaleFactor"));
                    Assert.Equal("10000", h.Text("lblAcclRange"));
                    Assert.Empty(h.Messages);
                });
            }
        }

        [Theory]
        [InlineData(null, null, "The IMU is not found")]
        [InlineData("--code 0x77", null, "Unsupported IMU")]
        [InlineData("--silent", null, "Communication timeout")]
        [InlineData("--model G370PDF1", "--model G365PDF0", "Multiple IMUs with different models")]
        public void StartUpErrorsShowTheirMessage(string imu1, string imu2, string message)
        {
            using (Harness h = new Harness(ini => IniCtrl._sectSerial[1].Connect = imu2 == null ? 0 : 1))
            {
                if (imu1 != null)
                {
                    h.Sim(1, imu1);
                }
                if (imu2 != null)
                {
                    h.Sim(2, imu2);
                }
                bool config = false;
                h.OnDialog = form => config = form is Config && Harness.Press(form, "Cancel");
                h.Run(() =>
                {
                    h.Start();
                    Assert.True(Harness.Pump(() => h.Messages.Count > 0, 20000));
                    Assert.Contains(message, h.Messages[0]);
                    Assert.Equal("-", h.Text("txDataOutputRate"));
                    Assert.Equal(1, h.Get<TabControl>("tabcMain").SelectedIndex);
                    Assert.Equal(imu1 != null, Harness.Pump(() => config, 3000));
                });
            }
        }

        [Fact]
        public void SamplingShowsTheReadingsUntilStopped()
        {
            using (Harness h = new Harness(ini => IniCtrl._sectLog.SaveOn = 0))
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.Start();
                    h.WaitIdentified();
                    h.Click("BtnSampling");
                    Assert.Equal("Stop", h.Text("BtnSampling"));
                    Assert.True(Harness.Pump(() => Samples(h) > 50));
                    string gyro = h.Text("txGxdps");
                    Assert.True(Harness.Pump(() => h.Text("txGxdps") != gyro && h.Text("txTempdegC") != ""));
                    Assert.NotEqual("0", h.Text("txElapsedTime"));
                    IniCtrl._sectionModel.Gyro_Range = 1;
                    Assert.True(Harness.Pump(() => h.Get<GroupBox>("GrpGxDisp").ForeColor != Color.White));
                    h.Click("BtnSampling");
                    Assert.Equal("Start", h.Text("BtnSampling"));
                    Harness.Pump(() => false, 500);
                    int samples = Samples(h);
                    Harness.Pump(() => false, 500);
                    Assert.Equal(samples, Samples(h));
                });
            }
        }
    }
}
