/*
 * Drives the whole program through its main window, one job per test, against IMUs played by the
 * simulator. Each test builds a Harness, optionally editing the static IniCtrl sections before the
 * program starts, and adds simulated IMUs with Sim, giving the IMU number and simulator options.
 * Inside Run, the test clicks and reads controls by name and waits with Harness.Pump, whose result
 * tells whether the condition came true within its time limit. IniCtrl and ProductInfo are static,
 * so tests also change them mid-run to steer the program. After Run, the checks turn to the log
 * folder, the ini file and the frames each IMU received, as returned by Sent.
 */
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
        /// <summary>
        /// The counter may show thousands separators; with the invariant culture, 1,234 reads as
        /// 1234 whatever the machine's culture.
        /// </summary>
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
                // asked becomes true only when the dialog shown is the License form and pressing
                // the row's button succeeds.
                h.OnDialog = form => asked = form is License && Harness.Press(form, answer);
                h.Run(() =>
                {
                    h.Start();
                    // Waits until the main window either goes away or shows a data output rate.
                    Harness.Pump(() => !h.Main.Visible || h.Text("txDataOutputRate") != "");
                    Assert.True(asked);
                    Assert.Equal(agree == 311, h.Main.Visible);
                });
                // Agreeing stores 311 and disagreeing stores 0, both in the static section and in
                // the ini file by the time Run has returned.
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
                    h.StartIdentified();
                    Assert.Equal("G370PDF1", h.Text("lblModelName"));
                    Assert.Equal("G370", IniCtrl._sectionModel.Pict);
                    Assert.Equal("200", h.Text("txDataOutputRate"));
                    Assert.Equal("TAP16(Moving-Ave.)", h.Text("txTap"));
                    Assert.Equal("0.0151515", h.Text("lblGyroScaleFactor"));
                    Assert.Equal("10000", h.Text("lblAcclRange"));
                    // An empty Messages list shows that the start-up reported nothing, so a
                    // warning fails this test even when every field is right.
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
            // A fresh model state, as at the program's start: no model is known yet.
            using (Harness h = new Harness(ini => { IniCtrl._sectSerial[1].Connect = imu2 == null ? 0 : 1; IniCtrl._sectionModel = new IniCtrl.SectionModel(); }))
            {
                // A null imu1 starts no simulator, which gives the not-found case; the other rows
                // pass their options to the simulator, such as --code 0x77, a model code the
                // program does not support.
                if (imu1 != null)
                {
                    h.Sim(1, imu1);
                }
                if (imu2 != null)
                {
                    h.Sim(2, imu2);
                }
                bool config = false;
                // The dialog opens without its IMU page, as the rate shows "-".
                h.OnDialog = form => config = form is Config && !Harness.Field<TabControl>(form, "tabControl1").TabPages.Contains(Harness.Field<TabPage>(form, "tabpImu"))
                    && Harness.Press(form, "Cancel");
                h.Run(() =>
                {
                    h.Start();
                    // The twenty-second limit leaves room for the communication timeout row.
                    Assert.True(Harness.Pump(() => h.Messages.Count > 0, 20000));
                    Assert.Contains(message, h.Messages[0]);
                    Assert.Equal("-", h.Text("txDataOutputRate"));
                    Assert.Equal(1, h.Get<TabControl>("tabcMain").SelectedIndex);
                    // The Config dialog is expected within three seconds only when some IMU
                    // answered; with no simulator it never opens, so Pump gives false, matching
                    // imu1 being null.
                    Assert.Equal(imu1 != null, Harness.Pump(() => config, 3000));
                });
            }
        }

        [Fact]
        public void SamplingShowsTheReadingsUntilStopped()
        {
            // SaveOn set to 0 keeps this run from writing log files.
            using (Harness h = new Harness(ini => IniCtrl._sectLog.SaveOn = 0))
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Click("BtnSampling");
                    Assert.Equal("Stop", h.Text("BtnSampling"));
                    Assert.True(Harness.Pump(() => Samples(h) > 50));
                    string gyro = h.Text("txGxdps");
                    // Gx must move away from the value read after 50 samples, so the field is
                    // refreshed while sampling runs, and the temperature must appear as well.
                    Assert.True(Harness.Pump(() => h.Text("txGxdps") != gyro && h.Text("txTempdegC") != ""));
                    Assert.NotEqual("0", h.Text("txElapsedTime"));
                    // Changing the static range mid-run must by itself turn the Gx group away from
                    // white, which shows the display reads the range while sampling.
                    IniCtrl._sectionModel.Gyro_Range = 1;
                    Assert.True(Harness.Pump(() => h.Get<GroupBox>("GrpGxDisp").ForeColor != Color.White));
                    h.Click("BtnSampling");
                    Assert.Equal("Start", h.Text("BtnSampling"));
                    // The first wait lets samples already on their way be counted; the count must
                    // then hold still over the next half second, showing that Stop ended the
                    // intake.
                    Harness.Pump(() => false, 500);
                    int samples = Samples(h);
                    Harness.Pump(() => false, 500);
                    Assert.Equal(samples, Samples(h));
                });
            }
        }

        /// <summary>Data rows of a log file: the lines after the column titles (Sample No.).</summary>
        private static string[][] Rows(string file, char delimiter)
        {
            return File.ReadLines(file).SkipWhile(l => !l.StartsWith("Sample No.")).Skip(1).Select(l => l.Split(delimiter)).ToArray();
        }

        [Theory]
        [InlineData(LogDataFormat.Mode0, LogEnableDisableType.Enable, LogUnitType.Scale, LogDelimiterType.Comma)]
        [InlineData(LogDataFormat.Mode1, LogEnableDisableType.Disable, LogUnitType.Physical, LogDelimiterType.Tab)]
        public void LoggingWritesTheHeaderAndOneRowASample(LogDataFormat format, LogEnableDisableType checkSum, LogUnitType unit, LogDelimiterType delimiter)
        {
            // The two rows together cover both data formats, checksum on and off, scaled and
            // physical units, and comma and tab delimiters.
            using (Harness h = new Harness(ini =>
            {
                IniCtrl._sectLog.DataFormat = format;
                IniCtrl._sectLog.CheckSum = checkSum;
                IniCtrl._sectLog.Unit = unit;
                IniCtrl._sectLog.Delimiter = delimiter;
                IniCtrl._sectLog.Comment = "bench";
            }))
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Click("BtnSampling");
                    Assert.True(Harness.Pump(() => Samples(h) > 100));
                    h.Click("BtnSampling");
                });
                char sep = delimiter == LogDelimiterType.Comma ? ',' : '\t';
                // Single fails unless the run wrote exactly one log file.
                string file = Directory.GetFiles(h.LogFolder).Single();
                string[] lines = File.ReadAllLines(file);
                Assert.StartsWith("PROD_ID:" + sep + "G370PDF1" + sep + "VERSION:" + sep + "0101", lines[1]);
                Assert.StartsWith("COM:" + sep + "1" + sep + "Sampling Rate[Sps]:" + sep + "200" + sep + "Filter Type:" + sep + "Moving-Ave." + sep + "Filter TAP:" + sep + "16", lines[2]);
                Assert.StartsWith("Comment:" + sep + "bench", lines[4]);
                string[][] rows = Rows(file, sep);
                Assert.True(rows.Length > 100);
                // Every data row must have as many fields as the title line, so a missing or extra
                // delimiter shows up here.
                Assert.All(rows, row => Assert.Equal(lines[5].Split(sep).Length, row.Length));
                for (int i = 1; i < rows.Length; i++)
                {
                    // Sample numbers in the first column must rise by exactly one from row to row,
                    // so no sample is lost or repeated.
                    Assert.Equal((int.Parse(rows[i - 1][0]) + 1).ToString(), rows[i][0]);
                }
                if (unit == LogUnitType.Scale)
                {
                    Assert.StartsWith("Gyro SF[dps/LSB]:" + sep + "0.0151515" + sep + "Accl SF[mG/LSB]:" + sep + "0.4", lines[3]);
                    // The checksum the simulated IMU sent covers the digits logged with it.
                    Assert.All(rows, row => Assert.Equal(row[10], (new[] { 8, 2, 3, 4, 5, 6, 7, 9 }.Sum(c => int.Parse(row[c]) & 0xFFFF) & 0xFFFF).ToString("X4")));
                }
                else
                {
                    // Physical units rename the columns: column 2 becomes Gyro X[dps] and column 8
                    // the total acceleration in mG.
                    Assert.Equal("Gyro X[dps]", lines[5].Split(sep)[2]);
                    Assert.Equal("Accl Total[mG]", lines[5].Split(sep)[8]);
                    // The simulated IMU holds Z near 1 G (2500 LSB of 0.4 mG) at about 25 degC.
                    Assert.All(rows, row => Assert.InRange(double.Parse(row[7], CultureInfo.InvariantCulture), 950, 1050));
                    Assert.All(rows, row => Assert.InRange(double.Parse(row[9], CultureInfo.InvariantCulture), 24, 26));
                }
            }
        }

        [Fact]
        public void LoggingSplitsFilesAndMarksThoseWithLostSamples()
        {
            using (Harness h = new Harness(ini => IniCtrl._sectLog.DevideSamples = 100))
            {
                // With 100 samples a file and the simulator run with --drop 60, the run spreads
                // over several parts and at least one of them has a gap.
                h.Sim(1, "--drop", "60");
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Click("BtnSampling");
                    // More than 365 samples at 100 a file means three full parts and a fourth
                    // already started, hence the check for four files or more.
                    Assert.True(Harness.Pump(() => Samples(h) > 365));
                    h.Click("BtnSampling");
                });
                // Sorting on the name without _E keeps the parts in their numbered order, whether
                // or not a part is marked.
                string[] files = Directory.GetFiles(h.LogFolder).OrderBy(f => f.Replace("_E", "")).ToArray();
                Assert.True(files.Length >= 4);
                for (int part = 0; part < files.Length; part++)
                {
                    // Only the first part carries the header; later parts hold data rows from
                    // their first line.
                    string[][] rows = part == 0 ? Rows(files[part], ',') : File.ReadAllLines(files[part]).Select(l => l.Split(',')).ToArray();
                    // A row with an empty third field stands for a lost sample.
                    bool lost = rows.Any(row => row[2] == "");
                    Assert.Equal(lost, files[part].EndsWith("_E.csv"));
                    // Parts are numbered from 1 after IMU number 1, and a part holding a lost
                    // sample gets _E; for example, a third part with a gap ends in _1_3_E.csv.
                    Assert.EndsWith(string.Format("_1_{0}{1}.csv", part + 1, lost ? "_E" : ""), files[part]);
                    if (part < files.Length - 1)
                    {
                        // Every part except the last is cut at exactly DevideSamples rows.
                        Assert.Equal(100, rows.Length);
                    }
                }
                Assert.Contains(files, f => f.EndsWith("_E.csv"));
            }
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 200)]
        public void MeasureControlWaitsForTheStartTimeAndEndsTheRun(short terminationType, int condition)
        {
            using (Harness h = new Harness(ini => IniCtrl._sectLog.SaveOn = 0))
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    // The schedule is changed in the static section after start-up, the way the
                    // Config dialog would save it, with the start two seconds ahead.
                    IniCtrl._sectMeasureControl.Enable = true;
                    IniCtrl._sectMeasureControl.StartControl = true;
                    IniCtrl._sectMeasureControl.StartTime = DateTime.Now.AddSeconds(2);
                    IniCtrl._sectMeasureControl.TerminationControl = true;
                    IniCtrl._sectMeasureControl.TerminationType = terminationType;
                    IniCtrl._sectMeasureControl.TerminationCondition = condition;
                    TabControl tabs = h.Get<TabControl>("tabcMain");
                    // Leaving the main tab and coming back is the step that makes the main window
                    // take up the edited schedule.
                    tabs.SelectedIndex = 1;
                    tabs.SelectedIndex = 0;
                    // Until the start time the window counts down and Start stays disabled.
                    Assert.Equal("Waiting Time :", h.Text("label4"));
                    Assert.False(h.Get<Button>("BtnSampling").Enabled);
                    // Sampling starts by itself, not before the scheduled time, and the label then
                    // counts the remaining time.
                    Assert.True(Harness.Pump(() => h.Text("BtnSampling") == "Stop"));
                    Assert.True(DateTime.Now >= IniCtrl._sectMeasureControl.StartTime);
                    Assert.Equal("Remaining Time :", h.Text("label4"));
                    Assert.True(Harness.Pump(() => h.Text("BtnSampling") == "Start", 3000));
                    // Both rows must end the run by themselves at between 150 and 260 samples,
                    // which is about one second of data at the 200 Sps the simulated IMU reports
                    // at start-up.
                    Assert.InRange(Samples(h), 150, 260);
                    // A scheduled start whose port does not open is tried once.
                    File.Delete(Path.Combine(h.Folder, "COM1"));
                    IniCtrl._sectMeasureControl.StartControl = true;
                    IniCtrl._sectMeasureControl.StartTime = DateTime.Now.AddSeconds(1);
                    tabs.SelectedIndex = 1;
                    tabs.SelectedIndex = 0;
                    Harness.Pump(() => false, 2000);
                    // A single message after two seconds shows the open was tried only once, and
                    // Start is usable again afterwards.
                    Assert.Equal(new[] { "COM port open error. IMU No1" }, h.Messages);
                    Assert.True(h.Get<Button>("BtnSampling").Enabled);
                });
            }
        }

        [Fact]
        public void GraphWindowsPlotTheSelectedImu()
        {
            using (Harness h = new Harness(ini =>
            {
                IniCtrl._sectLog.SaveOn = 0;
                // A second port is connected, and both simulated IMUs report G365PDF0, so the
                // graphs can switch between them.
                IniCtrl._sectSerial[1].Connect = 1;
            }))
            {
                h.Sim(1, "--model", "G365PDF0");
                h.Sim(2, "--model", "G365PDF0");
                h.Run(() =>
                {
                    h.StartIdentified();
                    // What the Config page saves when its angle output box is checked.
                    ProductInfo.IsAngleOutput = true;
                    ProductInfo.IsEuler = true;
                    TabControl tabs = h.Get<TabControl>("tabcMain");
                    tabs.SelectedIndex = 1;
                    tabs.SelectedIndex = 0;
                    h.Click("BtnGraph");
                    h.Click("BtnAccl");
                    h.Click("BtnEuler");
                    h.Click("BtnSampling");
                    // The casts below show _g, _ga and _ge are the gyro, acceleration and Euler
                    // graph windows.
                    Form[] graphs = { h.Get<Form>("_g"), h.Get<Form>("_ga"), h.Get<Form>("_ge") };
                    // Each graph is checked through the points of its chart's first series; these
                    // are live collections, so Pump sees them grow.
                    var series = graphs.Zip(new[] { "chartGyro", "chartAccl", "chartEuler" },
                        (graph, chart) => Harness.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(graph, chart).Series[0].Points).ToArray();
                    Assert.All(graphs, graph => Assert.True(graph.Visible));
                    // Waits for more than 20 points in every graph and a roll value away from
                    // 0.0000, which shows the Euler graph receives angles once angle output is on.
                    Assert.True(Harness.Pump(() => series.All(points => points.Count > 20)
                        && Harness.Field<Label>(graphs[2], "lblRollDeg").Text != "0.0000"));
                    ComboBox select = Harness.Field<ComboBox>(graphs[0], "cmbImuSelect");
                    select.SelectedIndex = 1;
                    // WinForms raises SelectionChangeCommitted only on a user's choice, not when
                    // SelectedIndex is set from code, so the handler is called directly to act as
                    // the user.
                    Harness.Call(graphs[0], "cmbImuSelect_SelectionChangeCommitted", select, EventArgs.Empty);
                    // Choosing IMU 2 in the gyro graph must carry over to the main window's
                    // selector and to the Euler graph.
                    Assert.Equal(1, h.Get<ComboBox>("CmbImuSelect").SelectedIndex);
                    Assert.Equal(1, Harness.Field<ComboBox>(graphs[2], "cmbImuSelect").SelectedIndex);
                    h.Click("BtnSampling");
                    // More samples than a graph buffers arrive before its refresh tick.
                    for (int i = 0; i <= 100; i++)
                    {
                        // The values 0 to 100, 101 samples in all, are pushed in while sampling is
                        // stopped; the labels must end showing 100, the last one pushed.
                        SensorVal sample = new SensorVal { GXDps = i, AXmg = i, RollValue = i };
                        ((GraphG)graphs[0]).InputData(sample);
                        ((GraphA)graphs[1]).InputData(sample);
                        ((GraphE)graphs[2]).InputData(sample);
                    }
                    Assert.True(Harness.Pump(() => Harness.Field<Label>(graphs[0], "lbGxDps").Text.StartsWith("100.")
                        && Harness.Field<Label>(graphs[1], "lbAxMg").Text.StartsWith("100.")
                        && Harness.Field<Label>(graphs[2], "lblRollDeg").Text.StartsWith("100.")));
                });
            }
        }

        [Theory]
        [InlineData("btnSelfTest", null, "_lblSelfTests", "OK")]
        [InlineData("btnSelfTest", "--selftest-ng", "_lblSelfTests", "NG")]
        [InlineData("btnCalibration", null, "_lblCalibrations", "OK")]
        [InlineData("btnCalibration", "--cal-ng", "_lblCalibrations", "NG")]
        [InlineData("btnCalibrationReset", null, "_lblCalibrations", "-")]
        public void CalibrationAndSelfTestShowTheirResult(string button, string option, string labels, string result)
        {
            using (Harness h = new Harness())
            {
                h.Sim(1, option ?? "");
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Get<TabControl>("tabcMain").SelectedIndex = 1;
                    // The first result label is set to ? so that the check below sees only a
                    // result written by this run.
                    h.Get<Label[]>(labels)[0].Text = "?";
                    h.Click(button);
                    // Exactly one message, the confirmation, may appear; any error message makes
                    // Single fail.
                    Assert.StartsWith("Are you sure", h.Messages.Single());
                    // The job is over once timCalibrationTest stops; the reset row expects - in
                    // place of OK or NG.
                    Assert.True(Harness.Pump(() => !h.Get<System.Windows.Forms.Timer>("timCalibrationTest").Enabled));
                    Assert.Equal(result, h.Get<Label[]>(labels)[0].Text);
                });
            }
        }

        [Fact]
        public void RegisterDumpWritesBothWindowsAsSRecords()
        {
            // The folder as the Browse dialog gives it, with no separator at its end.
            using (Harness h = new Harness(ini => IniCtrl._sectLog.FilePath = "Log"))
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Get<TabControl>("tabcMain").SelectedIndex = 1;
                    h.Click("btnRegisterSave");
                    // Up to 25 seconds are allowed for OK to appear.
                    Assert.True(Harness.Pump(() => h.Text("lblOption1") == "OK", 25000));
                });
                // The dump lands in the log folder as DUMP_1_ with a .mot extension, even though
                // FilePath has no separator at its end.
                string[] records = File.ReadAllLines(Directory.GetFiles(h.LogFolder, "DUMP_1_*.mot").Single());
                // Sixteen S1 records of 16 data bytes each make up the 256-byte image: records 0
                // to 7 hold window 0 at 0x00 to 0x70, and records 8 to 15 hold window 1 from 0x80.
                Assert.Equal(16, records.Length);
                byte[] image = new byte[256];
                for (int r = 0; r < 16; r++)
                {
                    Assert.StartsWith("S113" + (r * 16).ToString("X4"), records[r]);
                    // The 20 bytes after S1 are the count 0x13, two address bytes, 16 data bytes
                    // and the checksum. Summed, they must end in 0xFF, as S-records require, and
                    // the data begins at byte 3.
                    byte[] bytes = Enumerable.Range(0, 20).Select(i => Convert.ToByte(records[r].Substring(2 + 2 * i, 2), 16)).ToArray();
                    Assert.Equal(0xFF, bytes.Sum(b => b) & 0xFF);
                    Array.Copy(bytes, 3, image, r * 16, 16);
                }
                // Offset 0x4E of window 0 holds VER low byte first: version 0x01, then model code
                // 0x31, the register the DeviceController tests answer as 4E 31 01.
                Assert.Equal(new byte[] { 0x01, 0x31 }, image.Skip(0x4E).Take(2));
                // Window 1 holds the product ID as eight ASCII characters at 0x6A.
                Assert.Equal("G370PDF1", System.Text.Encoding.ASCII.GetString(image, 128 + 0x6A, 8));
            }
        }

        [Fact]
        public void RegisterInitializationSendsItsSequence()
        {
            using (Harness h = new Harness())
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Get<TabControl>("tabcMain").SelectedIndex = 1;
                    // The tick after the one that sets Ok would show the result and restart the
                    // program; this handler runs after the program's own and stops the timer first,
                    // so the test shows the result without the restart.
                    System.Windows.Forms.Timer timer = h.Get<System.Windows.Forms.Timer>("timCalibrationTest");
                    CalibrationTestStatus[] status = h.Get<CalibrationTestStatus[]>("_calibrationTestStatus");
                    timer.Tick += (s, e) => { if (status[0] == CalibrationTestStatus.Ok) timer.Enabled = false; };
                    h.Click("btnInitialSetting");
                    Assert.True(Harness.Pump(() => status[0] == CalibrationTestStatus.Ok && !timer.Enabled));
                    // With the timer stopped, the step its tick would have run is called directly
                    // to put the result on screen.
                    Harness.Call(h.Main, "FinishCalibrationTest");
                    Assert.Equal("OK", h.Text("lblOption1"));
                });
                string[] sent = h.Sent(1);
                // Writes carry the register address with its top bit set, and reads carry the bare
                // address. The sequence must therefore be 10 written to 0A, then a later read of
                // 0A, then 80 written to it, and the first write must not be the first frame.
                int write = Array.IndexOf(sent, "8A 10 00");
                int read = Array.IndexOf(sent, "0A 00 00", write + 1);
                Assert.True(write > 0 && read > write && Array.IndexOf(sent, "8A 80 00", read + 1) > read);
            }
        }

        [Theory]
        [InlineData("OK", 100f)]
        [InlineData("Cancel", 200f)]
        public void ConfigDialogSavesAndSendsTheSettings(string button, float rate)
        {
            using (Harness h = new Harness(ini => IniCtrl._sectLog.SaveOn = 0))
            {
                h.Sim(1);
                // The dialog picks 100 Sps, tap entry 5, tomorrow's date and a time of 08:30, then
                // presses OK or Cancel as the row says.
                Func<Form, bool> dialog = form =>
                {
                    ComboBox rates = Harness.Field<ComboBox>(form, "cmbDataOutputRate");
                    rates.SelectedIndex = rates.FindStringExact("100");
                    Harness.Field<ComboBox>(form, "cmbTap").SelectedIndex = 5;
                    Harness.Field<DateTimePicker>(form, "dtpDate").Value = DateTime.Today.AddDays(1);
                    Harness.Field<DateTimePicker>(form, "dtpTime").Value = DateTime.Today.AddHours(8.5);
                    return Harness.Press(form, button);
                };
                h.OnDialog = dialog;
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Get<TabControl>("tabcMain").SelectedIndex = 1;
                    h.Click("btnConfig");
                    // OK applies 100 at once, while Cancel leaves the 200 read at start-up.
                    Assert.Equal(rate, IniCtrl._sectImuConfig.DataOutputRate);
                    Assert.Equal(rate.ToString(CultureInfo.InvariantCulture), h.Text("txDataOutputRate"));
                    // Tap entry 5 shows as TAP32, against the TAP16 the IMU starts with.
                    Assert.Equal(rate == 100 ? "TAP32(Moving-Ave.)" : "TAP16(Moving-Ave.)", h.Text("txTap"));
                    // The start time is the date picker's date at the time picker's time.
                    Assert.Equal(rate == 100 ? DateTime.Today.AddDays(1).AddHours(8.5) : new DateTime(2026, 1, 1), IniCtrl._sectMeasureControl.StartTime);
                    // Each OK reads the product information again, from the first IMU.
                    h.OnDialog = dialog;
                    h.Click("btnConfig");
                    // The 6A reads are one at start-up plus one per OK, so two OKs give 3, while
                    // the Cancel row, which cancels both times, stays at 1.
                    Assert.True(Harness.Pump(() => h.Sent(1).Count(line => line == "6A 00 00") == (rate == 100 ? 3 : 1)));
                });
                // SMPL_CTRL and FILTER_CTRL writes of 100 Sps and TAP32 reach the IMU only on OK.
                Assert.Equal(rate == 100, h.Sent(1).Contains("85 0A 00") && h.Sent(1).Contains("86 05 00"));
            }
        }

        [Fact]
        public void RegisterTabReadsAndWritesRegisters()
        {
            using (Harness h = new Harness())
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    // Tab 2 is the register page.
                    h.Get<TabControl>("tabcMain").SelectedIndex = 2;
                    ListView list = h.Get<ListView>("lvRegister");
                    Func<bool> idle = () => h.Get<RegisterMode>("_registerMode") == RegisterMode.None;
                    Func<string, ListViewItem> row = name => list.Items.Cast<ListViewItem>().Single(i => i.Text == name);
                    // Each action must finish, with _registerMode back to None, before the next
                    // one is clicked.
                    h.Click("btnRegConnect");
                    h.Click("btnRegAllRead");
                    Assert.True(Harness.Pump(idle));
                    // VER shows its high byte 31 and its low byte 01 in columns 3 and 4.
                    Assert.Equal(new[] { "31", "01" }, new[] { row("VER").SubItems[3].Text, row("VER").SubItems[4].Text });
                    h.Get<ComboBox>("cmbWindowID").SelectedIndex = 1;
                    row("FILTER_CTRL").Selected = true;
                    h.Click("btnRegRead");
                    // FILTER_CTRL is read from window 1 and shows low byte 04 before the write.
                    Assert.True(Harness.Pump(() => h.Text("txRegValLow") == "04"));
                    h.Get<TextBox>("txRegValLow").Text = "07";
                    h.Click("btnRegWriteLow");
                    Assert.True(Harness.Pump(() => idle() && row("FILTER_CTRL").SubItems[4].Text == "07"));
                    Assert.Equal("07", h.Text("txRegValLow"));
                    h.Click("btnRegDisconnect");
                });
                // The write of 07 to the low byte reaches the IMU as the frame 86 07 00.
                Assert.Contains("86 07 00", h.Sent(1));
            }
        }

        [Fact]
        public void LogModeKeepsLoggingWithTheReadingsStill()
        {
            using (Harness h = new Harness())
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    CheckBox logMode = h.Get<CheckBox>("chkLogMode");
                    Assert.True(logMode.Visible);
                    // Log mode shrinks the main window to 560 by 294, and clearing it brings back
                    // 972 by 768.
                    logMode.Checked = true;
                    Assert.Equal(new Size(560, 294), h.Main.Size);
                    h.Click("BtnSampling");
                    Assert.True(Harness.Pump(() => Samples(h) > 100));
                    // FileInfo caches its length, so Refresh runs before each comparison as the
                    // single log file grows.
                    FileInfo log = new DirectoryInfo(h.LogFolder).GetFiles().Single();
                    long size = log.Length;
                    Assert.True(Harness.Pump(() => { log.Refresh(); return log.Length > size; }, 5000));
                    // In log mode the readings stay empty even though the file keeps growing.
                    Assert.Equal("", h.Text("txGxdps"));
                    h.Click("BtnSampling");
                    logMode.Checked = false;
                    Assert.Equal(new Size(972, 768), h.Main.Size);
                });
            }
        }

        [Fact]
        public void ExitSavesTheSettingsButNotWhileSampling()
        {
            using (Harness h = new Harness())
            {
                h.Sim(1);
                h.Run(() =>
                {
                    h.StartIdentified();
                    h.Get<CheckBox>("chkSave").Checked = false;
                    h.Click("BtnSampling");
                    // Closing while sampling is refused; the window stays until sampling stops and
                    // Exit is pressed.
                    h.Main.Close();
                    Assert.True(h.Main.Visible);
                    h.Click("BtnSampling");
                    h.Click("BtnExit");
                    Assert.False(h.Main.Visible);
                });
                // The settings are still written on exit with chkSave cleared, and the file
                // records that choice as SaveOn=0.
                Assert.Contains("SaveOn=0", File.ReadAllLines(h.IniPath));
            }
        }
    }
}
