/*
 * Feeds hand-made register answers into DeviceController.ParseBytes and checks both the response
 * name it returns, through ToString, and the fields it decodes into the controller. A second kind
 * of test runs RequestStartSampling against the Python IMU simulator and compares the frames the
 * simulator logged. How an answer is read depends on what came before it: a VER answer, a read
 * request for a window, or a calibration or self-test mode each change the decoding of the next
 * answer, so every test issues its requests first. ProductInfo.ID, IniCtrl._sectIMU and the flags
 * set through ParserTests are static and shared with the other test classes, so each test sets
 * what it needs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ImuLib;
using Xunit;

namespace ImuLogger.Tests
{
    /// <summary>
    /// The register answers [addr, high, low, 0x0D] the controllers decode, and the frames
    /// RequestStartSampling sends to the IMU stand-in.
    /// </summary>
    public class DeviceControllerTests
    {
        /// <summary>
        /// The address byte comes first, then the high and low data bytes, and every answer ends in
        /// 0x0D; for example, Answer(0x4E, 0x31, 0x0B) gives 4E 31 0B 0D.
        /// </summary>
        private static byte[] Answer(int addr, int high, int low)
        {
            return new byte[] { (byte)addr, (byte)high, (byte)low, 0x0D };
        }

        /// <summary>A G320-family controller on a serial link that is never opened.</summary>
        private static DeviceController G320()
        {
            ProductInfo.ID = ImuProductID.G370PDF1;
            DeviceController devCon = DeviceController.CreateDeviceController(new Serial(0));
            devCon.Setup();
            return devCon;
        }

        [Theory]
        [InlineData(0x25, ImuProductID.G320)]
        [InlineData(0x28, ImuProductID.G365PDF0)]
        [InlineData(0x29, ImuProductID.G370PDG0)]
        [InlineData(0x30, ImuProductID.G354PDCA)]
        [InlineData(0x31, ImuProductID.G370PDF1)]
        [InlineData(0x32, ImuProductID.G370PDS0)]
        [InlineData(0x37, ImuProductID.G370PDG0BL01)]
        [InlineData(0x38, ImuProductID.G354PDC0)]
        [InlineData(0x44, ImuProductID.G364PDG0)]
        [InlineData(0x46, ImuProductID.G364PRIR)]
        [InlineData(0x77, ImuProductID.notSupported)]
        public void VersionAnswer_MapsModelCodeAndKeepsVersion(int code, ImuProductID id)
        {
            // No Setup is needed here. A VER answer from 0x4E carries the model code in its high
            // byte and the version in its low byte, so code 0x31 sets G370PDF1 and getVersion
            // 0x0B. An unknown code such as 0x77 answers Unknown and sets notSupported, but it
            // still keeps the version.
            DeviceController devCon = new DeviceController_Minimum();
            string response = devCon.ParseBytes(Answer(0x4E, code, 0x0B)).ToString();
            Assert.Equal(id == ImuProductID.notSupported ? "Unknown" : "DetectModel", response);
            Assert.Equal(id, devCon._ID);
            Assert.Equal(0x0B, devCon.getVersion);
        }

        /// <summary>code: the VER answer parsed first (0: none).</summary>
        [Theory]
        [InlineData(0, 0x6C, 0x00, 0x35, ImuProductID.G354, "DetectProdId")]
        [InlineData(0, 0x6C, 0x00, 0x36, ImuProductID.G364PDC0, "DetectProdId")]
        [InlineData(0, 0x6C, 0x00, 0x32, ImuProductID.G320, "DetectProdId")]
        [InlineData(0, 0x6C, 0x32, 0x37, ImuProductID.notSupported, "Unknown")]
        [InlineData(0, 0x70, 0x30, 0x43, ImuProductID.G364PDC0, "DetectG364ProdId")]
        [InlineData(0, 0x70, 0x41, 0x43, ImuProductID.G364PDCA, "DetectG364ProdId")]
        [InlineData(0, 0x70, 0x30, 0x53, ImuProductID.G364PDH0, "DetectG364ProdId")]
        [InlineData(0, 0x70, 0x41, 0x53, ImuProductID.G370PDG0, "DetectG364ProdId")]
        [InlineData(0x37, 0x4A, 0x00, 0x03, ImuProductID.G370PDG0BL02, "DetectSwitchReg")]
        [InlineData(0x37, 0x4A, 0x00, 0xFE, ImuProductID.G370PDG0BL01, "DetectSwitchReg")]
        [InlineData(0x31, 0x4A, 0x00, 0x01, ImuProductID.G354PDH0, "DetectSwitchReg")]
        [InlineData(0x31, 0x4A, 0x01, 0x00, ImuProductID.G354PDC0, "DetectSwitchReg")]
        [InlineData(0x31, 0x0C, 0x25, 0x35, ImuProductID.G370PDF1, "Unknown")]
        public void FollowUpAnswers_SettleTheModel(int code, int addr, int high, int low, ImuProductID id, string response)
        {
            DeviceController devCon = new DeviceController_Minimum();
            // A nonzero code first feeds a VER answer with version 0x01, so the follow-up answer
            // is read against that model code; with code 0, the product ID answers from 0x6C and
            // 0x70 stand on their own.
            if (code != 0)
            {
                devCon.ParseBytes(Answer(0x4E, code, 0x01));
            }
            // After code 0x37, a 0x4A answer with low byte 0x03 gives G370PDG0BL02, while 0xFE
            // keeps G370PDG0BL01. After code 0x31, an answer from 0x0C is not taken as a
            // follow-up: it gives Unknown and leaves the G370PDF1 that the VER answer set.
            Assert.Equal(response, devCon.ParseBytes(Answer(addr, high, low)).ToString());
            Assert.Equal(id, devCon._ID);
        }

        /// <summary>value: the decoded fields, the first one shifted left by 8 where two.</summary>
        [Theory]
        [InlineData(0x04, 0xA5, 0x7E, "DataOutputRate", 0x057E)]
        [InlineData(0x06, 0xFF, 0xE9, "Tap", 0x09)]
        [InlineData(0x0C, 0x71, 0x03, "BurstControl1", 0x71)]
        [InlineData(0x0E, 0xF3, 0x00, "BurstControl2", 0x73)]
        [InlineData(0x14, 0x0C, 0xE5, "EkfControl", 0x0C05)]
        [InlineData(0x16, 0xFF, 0x20, "GlobCommand2", 2)]
        [InlineData(0x16, 0x00, 0x30, "GlobCommand2", 0)]
        [InlineData(0x12, 0x03, 0xFE, "GlobCommand3", 1)]
        public void Window1Answers_DecodeTheSettings(int addr, int high, int low, string response, int value)
        {
            DeviceController devCon = G320();
            devCon.RequestReadDataOutputRate();     // ends in window 1
            // The expected values show which bits survive decoding. For 0x04 with A5 7E the result
            // is 0x057E, so the high byte keeps only 0x05 and the low byte stays whole. For 0x0E,
            // F3 00 gives 0x73. For 0x16, low byte 0x20 gives 2 and 0x30 gives 0.
            Assert.Equal(response, devCon.ParseBytes(Answer(addr, high, low)).ToString());
            switch (addr)
            {
                case 0x04: Assert.Equal(value, devCon._outputRateCommand << 8 | devCon._bSampDat); break;
                case 0x06: Assert.Equal(value, devCon._getTapCommand); break;
                case 0x0C: Assert.Equal(value, devCon._getBurstOutput); break;
                case 0x0E: Assert.Equal(value, devCon._getBurstBitLength); break;
                case 0x14: Assert.Equal(value, devCon._getEkfOutput << 8 | devCon._getEkfOrientation); break;
                case 0x16: Assert.Equal(value, devCon._getAttProfile); break;
                default: Assert.Equal(value, devCon._getAcclRange); break;
            }
        }

        /// <summary>MSC_CTRL (0x02) is read in window 1, DIAG_STAT (0x04) in window 0.</summary>
        [Theory]
        [InlineData("Calibration", 0x02, 0x10, 0x00, "CalibrationRunning")]
        [InlineData("Calibration", 0x02, 0x00, 0xFF, "CalibrationDone")]
        [InlineData("CalibrationReset", 0x02, 0x20, 0x00, "CalibrationRunning")]
        [InlineData("CalibrationReset", 0x02, 0x04, 0x00, "CalibrationDone")]
        [InlineData("SelfTest", 0x02, 0x04, 0x00, "SelfTestRunning")]
        [InlineData("SelfTest", 0x02, 0x30, 0x00, "SelfTestDone")]
        [InlineData("Calibration", 0x04, 0x00, 0x80, "CalibrationNG")]
        [InlineData("Calibration", 0x04, 0xFF, 0x7F, "CalibrationOk")]
        [InlineData("CalibrationReset", 0x04, 0x00, 0x80, "CalibrationNG")]
        [InlineData("SelfTest", 0x04, 0x00, 0x02, "SelfTestNG")]
        [InlineData("SelfTest", 0x04, 0xFF, 0xFD, "SelfTestOk")]
        [InlineData("Sampling", 0x04, 0x05, 0x82, "Unknown")]
        public void CalibrationAndSelfTestAnswers_ReadByMode(string mode, int addr, int high, int low, string response)
        {
            DeviceController devCon = G320();
            if (mode == "Calibration") devCon.RequestStartCalibration();
            if (mode == "CalibrationReset") devCon.RequestStartCalibrationReset();
            if (mode == "SelfTest") devCon.RequestStartSelfTest();
            // The read request picks the window the answer is read from, and the mode request
            // before it picks which bits count. For example, the same MSC_CTRL high byte 0x04
            // reads as CalibrationDone after a calibration reset but as SelfTestRunning after a
            // self test.
            if (addr == 0x02) devCon.RequestReadCalibration();
            else devCon.RequestReadDiagnosticsState();
            // The Sampling row makes none of the three mode requests, so its DIAG_STAT answer is
            // expected to give Unknown.
            Assert.Equal(response, devCon.ParseBytes(Answer(addr, high, low)).ToString());
        }

        /// <summary>
        /// Walks up from the test binaries' folder to the first ancestor that holds
        /// stubs/imu_sim.py and returns it; reaching the root without finding one throws
        /// DirectoryNotFoundException.
        /// </summary>
        private static string Repo()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "stubs", "imu_sim.py")))
                {
                    return dir.FullName;
                }
            }
            throw new DirectoryNotFoundException("stubs/imu_sim.py");
        }

        /// <summary>
        /// flags: as ParserTests.SetFlags; frames: those between the window 1 select and UART_CTRL,
        /// without their zero third byte.
        /// </summary>
        [Theory]
        [InlineData("", 9, 4, 5, "82 06|8D 70|8C 02|8F 00|95 00|94 00|85 04|86 05")]
        [InlineData("32bit sum reset range", 0, 2, 10, "82 46|8D 70|8C 03|8F 70|95 00|94 00|93 01|85 02|86 0A")]
        [InlineData("32bit angle quat euler 32euler mode1 profile", 5, 1, 4, "82 06|8D 73|8C 02|8F 73|95 0C|94 05|96 20|85 01|86 04")]
        [InlineData("angle euler", 3, 3, 1, "82 06|8D 71|8C 02|8F 00|95 04|94 03|85 03|86 01")]
        [InlineData("quat 32euler profile", 7, 6, 2, "82 06|8D 72|8C 02|8F 00|95 00|94 00|85 06|86 02")]
        public void StartSampling_SendsTheSettings(string flags, int oriPos, int rate, int tap, string frames)
        {
            // These statics decide the frames. The rows show OriPos reaching register 0x94 only
            // when the angle flag is set: oriPos 3 with angle gives 94 03, while oriPos 9 without
            // it gives 94 00. Likewise, profile adds 96 20 only together with angle.
            ProductInfo.ID = ImuProductID.G370PDF1;
            ParserTests.SetFlags(flags);
            IniCtrl._sectIMU[0].OriPos = oriPos;

            string dir = Path.Combine(Path.GetTempPath(), "imu-dc-" + Guid.NewGuid().ToString("N"));
            string log = Path.Combine(dir, "sent.log");
            string cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(dir);
            Process sim = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --link \"{1}\" --log \"{2}\"", Path.Combine(Repo(), "stubs", "imu_sim.py"), Path.Combine(dir, "COM9"), log))
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Waiting for the simulator's ready line keeps the port from being opened before
                // the simulator has set up its COM9 link in the folder.
                Assert.Equal("ready", sim.StandardOutput.ReadLine());
                // The working directory moves into the folder holding the COM9 link before port 9
                // is opened, and the finally block moves it back.
                Environment.CurrentDirectory = dir;
                Serial serial = new Serial(0);
                serial.Init(9, 460800, 8, "none", 1);
                Assert.True(serial.Open());
                DeviceController devCon = DeviceController.CreateDeviceController(serial);
                devCon.Setup();
                // Rate and tap are cast to bytes and sent unchanged as the low bytes of frames 85
                // and 86; for example, rate 2 and tap 10 give 85 02 and 86 0A.
                devCon.RequestStartSampling((byte)rate, (byte)tap, 1);
                serial.Close();

                // The expected log is FE 00, 83 02 and FE 01, then the row's frames, then 88 01
                // and FE 00, each with its zero third byte added back; for the first row that
                // makes thirteen lines.
                string[] want = ("FE 00|83 02|FE 01|" + frames + "|88 01|FE 00").Split('|').Select(f => f + " 00").ToArray();
                string[] sent = new string[0];
                // The log is polled every 50 ms for about five seconds at most, stopping once it
                // has as many lines as expected; the exact comparison afterwards still fails on
                // extra, missing or reordered frames.
                for (int i = 0; i < 100 && sent.Length < want.Length; i++)
                {
                    Thread.Sleep(50);
                    sent = File.Exists(log) ? File.ReadAllLines(log) : sent;
                }
                Assert.Equal(want, sent);
            }
            finally
            {
                // The working directory is restored, and the simulator is killed and waited for,
                // before Directory.Delete runs, so that the folder and its log are no longer in
                // use.
                Environment.CurrentDirectory = cwd;
                if (!sim.HasExited) sim.Kill();
                sim.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
