/*
 * Declares the state of a WinForms window that tracks up to six IMU devices at once. Per-device
 * arrays are sized by IMU_NUM, and every one of them is indexed the same way, so slot i in the
 * serial, parser, controller, label and log-file arrays always refers to the same device. The
 * class also holds two kinds of register name tables (one flat list and one split by window), EKF
 * output bit masks, layout sizes, error texts and the designer-created control fields. Field
 * initializers allocate all of the arrays and tables before the constructor body runs
 * InitializeComponent. createCustomLabel adds a status label at runtime and leaves MessageLabel
 * pointing at it.
 */
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using ImuLib;

namespace ImuLogger
{
    /// <summary>
    /// Summary description for Main.
    /// </summary>
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the length of every per-device array declared below, so valid slot indexes are 0 to
        /// 5. It matches the six numbered control sets (rdoImu1–6, lblCalibration1–6,
        /// lblSelfTest1–6, lblErr1–6, lblOption1–6). Raising it also needs matching controls, or
        /// some array slots would have no label or radio button to hold.
        /// </summary>
        private const int IMU_NUM = 6;
        /// <summary>
        /// None of the arrays declared in this class is sized by this constant; only IMU_NUM is
        /// used for that.
        /// </summary>
        private const int GPIO_NUM = 3;
        /// <summary>
        /// The three graph fields start null and stay null until a graph object is assigned to
        /// them, so code that reads them must expect null.
        /// </summary>
        private GraphG _g;
        private GraphA _ga;
        private GraphE _ge;
        /// <summary>
        /// Starts null; this class creates no IniCtrl instance at construction.
        /// </summary>
        private IniCtrl _iniCtrl;

        /// <summary>
        /// The counters and tick fields all start at zero. The tick and refresh fields are long, so
        /// they can hold values beyond the int range used by _counter.
        /// </summary>
        private int _counter;
        private long _startTicks;
        private long _endTicks;
        private long _refreshCounter;
        /// <summary>
        /// The three device arrays and the label and radio arrays below are allocated with IMU_NUM
        /// slots, but every slot starts null. The array exists at once, while each Serial, Parser
        /// or DeviceController in it must be created before it is used.
        /// </summary>
        private Serial[] _serials = new Serial[IMU_NUM];
        private Parser[] _parsers = new Parser[IMU_NUM];
        private DeviceController[] _deviceControllers = new DeviceController[IMU_NUM];
        /// <summary>
        /// These three label arrays and _rdoImus each have six slots, one per numbered designer
        /// control (lblCalibration1–6, lblSelfTest1–6, lblOption1–6, rdoImu1–6). Their slots start
        /// null, so they must be filled with those controls before they are indexed.
        /// </summary>
        private Label[] _lblCalibrations = new Label[IMU_NUM];
        private Label[] _lblSelfTests = new Label[IMU_NUM];
        private Label[] _lblOptions = new Label[IMU_NUM];
        private RadioButton[] _rdoImus = new RadioButton[IMU_NUM];

        /// <summary>
        /// These four arrays hold the per-device log state, all indexed by the same slot number as
        /// the device arrays. Writer and file-name slots start null, and the two int arrays start
        /// at zero for every slot.
        /// </summary>
        private StreamWriter[] _streamFile = new StreamWriter[IMU_NUM];
        private int[] _divideNumber = new int[IMU_NUM];
        private string[] _logFileName = new string[IMU_NUM];
        private int[] _fileWriteSamples = new int[IMU_NUM];

        /// <summary>
        /// Both int fields start at zero.
        /// </summary>
        private int _refreshValue;
        private int _displayUpdate;
        /// <summary>
        /// Two fields of the same ConnectMode type, the current mode and a mode kept for returning
        /// to. Being enum fields, both start at the enum member whose value is 0.
        /// </summary>
        private ConnectMode _nowMode;
        private ConnectMode _returnMode;
        /// <summary>
        /// Null until a CultureInfo is assigned, so number formatting that depends on it cannot run
        /// before then.
        /// </summary>
        private CultureInfo _cult;
        private bool _rangeOverSettingFlag;
        private int _connectedImuNo;
        /// <summary>
        /// These byte fields all start at 0 until a value is stored in them.
        /// </summary>
        private byte _getDataOutputRateCommand;
        private byte _getTapCommand;
        private byte _getBurstOutput;
        private byte _getBurstBitLength;
        private byte _getEkfOutput;
        private byte _getEkfOrientation;
        /// <summary>
        /// Filled once per form instance by ImuCommon.GetBitMask while the fields are initialised,
        /// before the constructor body runs. Every method of this instance shares that same array.
        /// </summary>
        private byte[] _bitmask = ImuCommon.GetBitMask();
        private byte _getAttProfile;
        private byte _getAcclRange;

        /// <summary>
        /// The four EKF flags take separate bits: ANGLE is 0x01, QUATERNION 0x02, ENABLE 0x04 and
        /// MODE 0x08. Because none of them overlap, they can be combined with OR and tested with
        /// AND. For example, ENABLE | QUATERNION is 0x06, and (0x06 &amp; EKF_OUTPUT_ENABLE_BIT) !=
        /// 0 is true.
        /// </summary>
        private const byte EKF_OUTPUT_ENABLE_BIT        = (1 << 2);
        private const byte EKF_OUTPUT_MODE_BIT          = (1 << 3);
        private const byte EKF_OUTPUT_ANGLE_BIT         = (1 << 0);
        private const byte EKF_OUTPUT_QUATERNION_BIT    = (1 << 1);
        /// <summary>
        /// Unlike the flags above, this constant is the plain value 3 and is not a shifted bit. As
        /// a mask it covers bits 0 and 1, which are the same bits as ANGLE | QUATERNION (0x01 |
        /// 0x02).
        /// </summary>
        private const byte EKF_OUTPUT_LENGTH_BIT        = 3;

        private int _keikajikan;

        /// <summary>
        /// One entry per device slot, indexed like the other per-IMU arrays.
        /// </summary>
        private CalibrationTestStatus[] _calibrationTestStatus = new CalibrationTestStatus[IMU_NUM];
        private ImuSettingStatus _imuSettingStatus;
        private bool _detectModelStatus;

        /// <summary>
        /// Typed by the IDetectModel interface, so it can hold any implementation of it. It starts
        /// null.
        /// </summary>
        private IDetectModel _detectModelObj;

        /// <summary>
        /// One byte per device slot. Because a byte ranges from 0 to 255 and RegBuffSize is 256,
        /// any value stored here is a valid second index into _rdregister.
        /// </summary>
        private byte[] _rddumpaddr = new byte[IMU_NUM];
        private const int RegBuffSize = 256;
        /// <summary>
        /// Buffer of 6 × 256 = 1,536 bytes, with one row per device slot. Its column count covers
        /// every register address in the tables below, which go no higher than 126.
        /// </summary>
        private byte[,] _rdregister = new byte[IMU_NUM, RegBuffSize];

        /// <summary>
        /// One byte per device slot, indexed like _rddumpaddr.
        /// </summary>
        private byte[] _rddumpwind = new byte[IMU_NUM];

        private int _keikajikan_to;
        private int _cmbSelectedIndex;
        private int _usableItems;
        private int _configSelectedTab;
        /// <summary>
        /// The only bool field here that starts true; all the others start false.
        /// </summary>
        private bool keepTab= true ;
        /// <summary>
        /// The only byte field with a non-zero starting value (3). Every other byte field starts at
        /// 0.
        /// </summary>
        private byte _bSampDat = 3;
        private byte _bDispOR;
        /// <summary>
        /// A Keys field starts at Keys.None, whose value is 0.
        /// </summary>
        private Keys keepKey;

        /// <summary>
        /// One flag per device slot, all false at construction.
        /// </summary>
        private bool[] ErrorHappen = new bool[IMU_NUM];

        /// <summary>
        /// These start at 0, so an IMU index of 0 refers to the first device slot and not to
        /// "none".
        /// </summary>
        private byte ProdAddNum;
        private byte ProdRegAdd;
        private int IMUIndexforSearch;
        /// <summary>
        /// Two arrays with the same 6 × 18 shape (108 bytes each), one row per device slot. Because
        /// the shapes match, the element at [i, j] in one always has a counterpart at [i, j] in the
        /// other for element-wise copy or comparison.
        /// </summary>
        private byte[,] ProdInfoData = new byte[IMU_NUM, 18];
        private byte[,] ProdInfoDataInit = new byte[IMU_NUM, 18];

        /// <summary>
        /// The error texts are instance fields, not constants. Each one splits its lines with \n
        /// escapes, so a message box shows it on several lines.
        /// </summary>
        private string ErrorMessageNoIMU = "Application Start error. \n The IMU is not found. \n Please check the communication port setting on the CONFIG screen.";
        private string ErrorMessageUnsupportedIMU = "Application Start error. \n Unsupported IMU is connected. \n Check IMU and connect again.";
        private string ErrorMessageTimeoutConnecting = "Application Start error. \n Communication timeout with IMU. \n Check IMU and connect again.";
        /// <summary>
        /// The \" escapes put quotation marks around the two setting names inside the message.
        /// </summary>
        private string ErrorMessageFilterSettingError = "Application error. \n Filter Setting Error!! \n Please Check \"Data Output Rate\" and \"Filter Tap Number\" \n on CONFIG screen.";
        private string ErrorMessageMultiIMU = "Application error. \n Multiple IMUs with different models found. \n Please check the communication port setting on the CONFIG screen.";

        /// <summary>
        /// A single RegisterList labelled "-" with number 0 and 53 name/address pairs in ascending
        /// address order. It has gaps and no placeholder entries: after COUNT at 18 it resumes at
        /// BURST 32, and after BURST_CTRL2 at 98 it resumes at PROD_ID_1 106. Position in the array
        /// therefore does not give the address, so look a register up by name or by its address
        /// value.
        /// </summary>
        private RegisterList[] _itemListV340 = {
            new RegisterList("-", 0, new Register[] { new Register("FLAG",0),
                                                new Register("TEMP_OUT",1),
                                                new Register("XGYRO_OUT",4),
                                                new Register("YGYRO_OUT",6),
                                                new Register("ZGYRO_OUT",8),
                                                new Register("XACCL_OUT",10),
                                                new Register("YACCL_OUT",12),
                                                new Register("ZACCL_OUT",14),
                                                new Register("GPIO",16),
                                                new Register("COUNT",18),

                                                new Register("BURST",32),
                                                new Register("MM_CMD",34),
                                                new Register("MM_DATAL",36),
                                                new Register("MM_DATAH",38),
                                                new Register("MM_ADDRL",40),
                                                new Register("MM_ADDRH",42),
                                                new Register("XG_OFFSET",44),
                                                new Register("YG_OFFSET",46),
                                                new Register("ZG_OFFSET",48),
                                                new Register("SIG_CTRL",50),
                                                new Register("MSC_CTRL",52),
                                                new Register("SMPL_CTRL",54),
                                                new Register("MODE_CTRL",56),
                                                new Register("UART_CTRL",58),
                                                new Register("DIAG_STAT",60),
                                                new Register("GLOB_CMD",62),
                                                new Register("NVM_CMD",64),
                                                new Register("NVM_DATA",66),
                                                new Register("NVM_ADDR",68),
                                                new Register("FSA_CTRL",70),
                                                new Register("MSIF_CTRL1",72),
                                                new Register("MSIF_CTRL2",74),
                                                new Register("ID_READ",76),
                                                new Register("VER",78),
                                                new Register("COUNT_CTRL",80),
                                                new Register("TEMP_LOW",82),
                                                new Register("X_GYRO_LOW",84),
                                                new Register("Y_GYRO_LOW",86),
                                                new Register("Z_GYRO_LOW",88),
                                                new Register("X_ACCL_LOW",90),
                                                new Register("Y_ACCL_LOW",92),
                                                new Register("Z_ACCL_LOW",94),
                                                new Register("BURST_CTRL1",96),
                                                new Register("BURST_CTRL2",98),
                                                new Register("PROD_ID_1",106),
                                                new Register("PROD_ID_2",108),
                                                new Register("PROD_ID_3",110),
                                                new Register("PROD_ID_4",112),
                                                new Register("VER_2",114),
                                                new Register("SERIAL_NUM_1",116),
                                                new Register("SERIAL_NUM_2",118),
                                                new Register("SERIAL_NUM_3",120),
                                                new Register("SERIAL_NUM_4",122)
                                                                }) };

        /// <summary>
        /// Three RegisterLists, labelled WindowID 0, 1 and 11 and numbered 0, 1 and 17 (17 is
        /// 0x11). Each list has exactly 64 entries covering the even addresses 0 to 126 in order,
        /// with "-" filling unnamed slots and WINDOW_ID at 126 in all three. Array position k
        /// therefore always holds address 2k; for example, entry 38 of window 0 is ID_READ at 76.
        /// Keep this when editing: inserting or removing an entry shifts every later address
        /// against its position.
        /// </summary>
        private RegisterList[] _itemListG320 = {
            new RegisterList("WindowID 0", 0, new Register[] { 
                                                new Register("BURST", 0),
                                                new Register("MODE_CTRL", 2),
                                                new Register("DIAG_STAT", 4),
                                                new Register("FLAG", 6),
                                                new Register("GPIO", 8),
                                                new Register("COUNT",10),
                                                new Register("RANGE_OVER",12),
                                                new Register("TEMP_HIGH",14),
                                                new Register("TEMP_LOW",16),
                                                new Register("X_GYRO_HIGH",18),
                                                new Register("X_GYRO_LOW",20),
                                                new Register("Y_GYRO_HIGH",22),
                                                new Register("Y_GYRO_LOW",24),
                                                new Register("Z_GYRO_HIGH",26),
                                                new Register("Z_GYRO_LOW",28),
                                                new Register("X_ACCL_HIGH",30),
                                                new Register("X_ACCL_LOW",32),
                                                new Register("Y_ACCL_HIGH",34),
                                                new Register("Y_ACCL_LOW",36),
                                                new Register("Z_ACCL_HIGH",38),
                                                new Register("Z_ACCL_LOW",40),
                                                new Register("-",42),
                                                new Register("-",44),
                                                new Register("-",46),
                                                new Register("-",48),
                                                new Register("-",50),
                                                new Register("-",52),
                                                new Register("-",54),
                                                new Register("-",56),
                                                new Register("-",58),
                                                new Register("-",60),
                                                new Register("-",62),
                                                new Register("-",64),
                                                new Register("-",66),
                                                new Register("-",68),
                                                new Register("-",70),
                                                new Register("-",72),
                                                new Register("-",74),
                                                new Register("ID_READ",76),
                                                new Register("VER",78),
                                                new Register("QTN0_H",80),
                                                new Register("QTN0_L",82),
                                                new Register("QTN1_H",84),
                                                new Register("QTN1_L",86),
                                                new Register("QTN2_H",88),
                                                new Register("QTN2_L",90),
                                                new Register("QTN3_H",92),
                                                new Register("QTN3_L",94),
                                                new Register("-",96),
                                                new Register("-",98),
                                                new Register("X_DELTANG_HIGH",100),
                                                new Register("X_DELTANG_LOW",102),
                                                new Register("Y_DELTANG_HIGH",104),
                                                new Register("Y_DELTANG_LOW",106),
                                                new Register("Z_DELTANG_HIGH",108),
                                                new Register("Z_DELTANG_LOW",110),
                                                new Register("X_DELTVEL_HIGH",112),
                                                new Register("X_DELTVEL_LOW",114),
                                                new Register("Y_DELTVEL_HIGH",116),
                                                new Register("Y_DELTVEL_LOW",118),
                                                new Register("Z_DELTVEL_HIGH",120),
                                                new Register("Z_DELTVEL_LOW",122),
                                                new Register("-",124),
                                                new Register("WINDOW_ID",126)
                                                }),
            new RegisterList("WindowID 1", 1, new Register[] {
                                                new Register("SIG_CTRL",0),
                                                new Register("MSC_CTRL",2),
                                                new Register("SMPL_CTRL",4),
                                                new Register("FILTER_CTRL",6),
                                                new Register("UART_CTRL",8),
                                                new Register("GLOB_CMD",10),
                                                new Register("BURST_CTRL1",12),
                                                new Register("BURST_CTRL2",14),
                                                new Register("POLARITY_CTRL",16),
                                                new Register("DELTA_CTRL",18),
                                                new Register("EKF_CTRL",20),
                                                new Register("EKF_CTRL2",22),
                                                new Register("GYRO_ACC_LPF_CTRL",24),
                                                new Register("-",26),
                                                new Register("-",28),
                                                new Register("-",30),
                                                new Register("OFFSET_XG_HIGH",32),
                                                new Register("OFFSET_XG_LOW",34),
                                                new Register("OFFSET_YG_HIGH",36),
                                                new Register("OFFSET_YG_LOW",38),
                                                new Register("OFFSET_ZG_HIGH",40),
                                                new Register("OFFSET_ZG_LOW",42),
                                                new Register("OFFSET_XA_HIGH",44),
                                                new Register("OFFSET_XA_LOW",46),
                                                new Register("OFFSET_YA_HIGH",48),
                                                new Register("OFFSET_YA_LOW",50),
                                                new Register("OFFSET_ZA_HIGH",52),
                                                new Register("OFFSET_ZA_LOW",54),
                                                new Register("R_MATRIX_G_M11",56),
                                                new Register("R_MATRIX_G_M12",58),
                                                new Register("R_MATRIX_G_M13",60),
                                                new Register("R_MATRIX_G_M21",62),
                                                new Register("R_MATRIX_G_M22",64),
                                                new Register("R_MATRIX_G_M23",66),
                                                new Register("R_MATRIX_G_M31",68),
                                                new Register("R_MATRIX_G_M32",70),
                                                new Register("R_MATRIX_G_M33",72),
                                                new Register("R_MATRIX_A_M11",74),
                                                new Register("R_MATRIX_A_M12",76),
                                                new Register("R_MATRIX_A_M13",78),
                                                new Register("R_MATRIX_A_M21",80),
                                                new Register("R_MATRIX_A_M22",82),
                                                new Register("R_MATRIX_A_M23",84),
                                                new Register("R_MATRIX_A_M31",86),
                                                new Register("R_MATRIX_A_M32",88),
                                                new Register("R_MATRIX_A_M33",90),
                                                new Register("-",92),
                                                new Register("-",94),
                                                new Register("-",96),
                                                new Register("-",98),
                                                new Register("-",100),
                                                new Register("-",102),
                                                new Register("-",104),
                                                new Register("PROD_ID_1",106),
                                                new Register("PROD_ID_2",108),
                                                new Register("PROD_ID_3",110),
                                                new Register("PROD_ID_4",112),
                                                new Register("FW_REV",114),
                                                new Register("SERIAL_NUM_1",116),
                                                new Register("SERIAL_NUM_2",118),
                                                new Register("SERIAL_NUM_3",120),
                                                new Register("SERIAL_NUM_4",122),
                                                new Register("-",124),
                                                new Register("WINDOW_ID",126)
                                                }),
            new RegisterList("WindowID 11", 17, new Register[] {
                                                new Register("MM_CMD",0),
                                                new Register("MM_DATAL",2),
                                                new Register("MM_DATAH",4),
                                                new Register("MM_ADDRL",6),
                                                new Register("MM_ADDRH",8),
                                                new Register("NVM_CMD",10),
                                                new Register("NVM_DATA",12),
                                                new Register("NVM_ADDR",14),
                                                new Register("FSA_CTRL",16),
                                                new Register("MSIF_CTRL1",18),
                                                new Register("MSIF_CTRL2",20),
                                                new Register("EKF_CTRL3",22),
                                                new Register("EKF_AX_BIAS_HIGH",24),
                                                new Register("EKF_AX_BIAS_LOW",26),
                                                new Register("EKF_AY_BIAS_HIGH",28),
                                                new Register("EKF_AY_BIAS_LOW",30),
                                                new Register("EKF_AZ_BIAS_HIGH",32),
                                                new Register("EKF_AZ_BIAS_LOW",34),
                                                new Register("GYRO_ACCL_REG_CMD",36),
                                                new Register("GYRO_REG_DATA",38),
                                                new Register("GYRO_REG_ADDR",40),
                                                new Register("ACCL_REG_DATA",42),
                                                new Register("ACCL_REG_ADDR",44),
                                                new Register("-",46),
                                                new Register("-",48),
                                                new Register("-",50),
                                                new Register("-",52),
                                                new Register("-",54),
                                                new Register("-",56),
                                                new Register("-",58),
                                                new Register("-",60),
                                                new Register("-",62),
                                                new Register("-",64),
                                                new Register("-",66),
                                                new Register("-",68),
                                                new Register("-",70),
                                                new Register("-",72),
                                                new Register("-",74),
                                                new Register("-",76),
                                                new Register("-",78),
                                                new Register("-",80),
                                                new Register("-",82),
                                                new Register("-",84),
                                                new Register("-",86),
                                                new Register("-",88),
                                                new Register("-",90),
                                                new Register("-",92),
                                                new Register("-",94),
                                                new Register("-",96),
                                                new Register("-",98),
                                                new Register("-",100),
                                                new Register("-",102),
                                                new Register("-",104),
                                                new Register("-",106),
                                                new Register("-",108),
                                                new Register("-",110),
                                                new Register("-",112),
                                                new Register("-",114),
                                                new Register("-",116),
                                                new Register("-",118),
                                                new Register("-",120),
                                                new Register("-",122),
                                                new Register("-",124),
                                                new Register("WINDOW_ID",126)
                                                }) };
        /// <summary>
        /// Same element type as the arrays passed to each RegisterList above. It starts null until
        /// a register table is assigned.
        /// </summary>
        private Register[] _targetRegs;

        /// <summary>
        /// Byte field starting at 0. That is also the number of the first G320 list, so the unset
        /// value matches an existing window.
        /// </summary>
        private byte _paramWindowID;
        /// <summary>
        /// Paired sizes for the two layouts: the log-mode form is 560 × 294 and the normal form is
        /// 972 × 768. The control width goes from 210 in log mode to 476 in normal mode, and to 610
        /// with the Euler view, which is 134 wider than normal.
        /// </summary>
        private const int LOG_MODE_FORM_WIDTH   = 560;
        private const int LOG_MODE_FORM_HEIGHT  = 294;
        private const int NORMAL_FORM_WIDTH     = 972;
        private const int NORMAL_FORM_HEIGHT    = 768;
        private const int LOG_MODE_CONTROL_WIDTH    = 210;
        private const int NORMAL_CONTROL_WIDTH      = 476;
        private const int NORMAL_CONTROL_EULER_WIDTH = 610;
        /// <summary>
        /// The Euler measure height (466) is 110 pixels taller than the normal one (356).
        /// </summary>
        private const int EULER_MODE_MEASURE_HEIGHT = 466;
        private const int NORMAL_MEASURE_HEIGHT = 356;
        private int _cmbRegSelectedIndex;

        private RegisterMode _registerMode;

        private const int IMU_WRONG_SETTING_VALUE = 32496;
        #region "Logmode"
        //LogMode Sampling Process
        private bool LogMode = false;
        /// <summary>
        /// Stays null until createCustomLabel runs. The constructor does not call it, so
        /// MessageLabel is still null when construction finishes.
        /// </summary>
        private System.Windows.Forms.Label MessageLabel = null;
        /// <summary>
        /// Int counter that starts at 0.
        /// </summary>
        private int FirstConnectIMU = 0;

        // add method for creating label at runtime
        private void createCustomLabel()
        {
            // create label
            MessageLabel = new System.Windows.Forms.Label();
            // A white background with a single-line border sets the label apart from the controls
            // around it.
            MessageLabel.BackColor = System.Drawing.Color.White;
            MessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // With this location and the 330 × 250 size below, the label covers x 580–910 and y
            // 300–550. That fits inside the 972 × 768 normal form, but the left edge at 580
            // already lies beyond the 560 width of the log-mode form.
            MessageLabel.Location = new System.Drawing.Point(580, 300);
            MessageLabel.Name = "MessageLabel";
            // Large enough for the multi-line text and messages set on this label to wrap inside
            // it, shown in a 12-point bold font.
            MessageLabel.Size = new System.Drawing.Size(330, 250);
            MessageLabel.TabIndex = 3;
            MessageLabel.Text = "Connecting to the IMU and setting it up";
            // A new Font object is created on each call, since each call builds a new label.
            MessageLabel.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            MessageLabel.ForeColor = System.Drawing.Color.Black;
            MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;  // 表示位置の指定

            // add label to form's control.
            Controls.Add(MessageLabel);
        }
        #endregion

        /// <summary>
        /// Starts null until a SensorVal is assigned.
        /// </summary>
        private SensorVal _dispSensorValues;

        /// <summary>
        /// Designer-style container field. It is typed as IContainer and starts null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txAxdec;
        private System.Windows.Forms.TextBox txAymg;
        private System.Windows.Forms.Label lblAymg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txAydec;
        private System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox GrpTemp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txTempdec;
        private System.Windows.Forms.TextBox txTempdegC;
        private System.Windows.Forms.Label lblAxmg;
        private System.Windows.Forms.Button BtnGraph;
        private System.Windows.Forms.TextBox txAxmg;
        private System.Windows.Forms.TextBox txGzdps;
        private System.Windows.Forms.GroupBox GrpAxDisp;
        private System.Windows.Forms.Label lblGzdps;
        private System.Windows.Forms.GroupBox GrpGzDisp;
        private System.Windows.Forms.TextBox txGzdec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox GrpGyDisp;
        private System.Windows.Forms.TextBox txGydps;
        private System.Windows.Forms.Label lblGydps;
        private System.Windows.Forms.TextBox txGydec;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox GrpGyro;
        private System.Windows.Forms.GroupBox GrpGxDisp;
        private System.Windows.Forms.TextBox txGxdps;
        private System.Windows.Forms.Label lblGxdps;
        private System.Windows.Forms.TextBox txGxdec;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txElapsedTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txSamples;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnSampling;
        private System.Windows.Forms.Label lblAzmg;
        private System.Windows.Forms.TextBox txAzdec;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox GrpAyDisp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txAzmg;
        private System.Windows.Forms.GroupBox GrpAzDisp;
        private System.Windows.Forms.GroupBox GrpAccl;
        /// <summary>
        /// One of six WinForms Timer fields, along with timCalibrationTest, timImuSetting,
        /// timRefresh, timDetectModel and timProdIDCheck. System.Windows.Forms.Timer raises Tick on
        /// the UI thread, so its handlers can update controls directly, but a long handler blocks
        /// the window.
        /// </summary>
        private System.Windows.Forms.Timer timElapsed;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txTempdegF;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label lblAtotal;
        private System.Windows.Forms.TextBox txATotal;
        private System.Windows.Forms.TextBox txDataOutputRate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txTap;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timCalibrationTest;
        private System.Windows.Forms.TabControl tabcMain;
        private System.Windows.Forms.TabPage tabpMain;
        private System.Windows.Forms.TabPage tabpConfig;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txStartTime;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Its selected index can be kept in the int field _cmbSelectedIndex declared above.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbImuSelect;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnSelfTest;
        private System.Windows.Forms.Button btnCalibrationReset;
        private System.Windows.Forms.Button btnCalibration;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// Six numbered sets of radio buttons and calibration and self-test labels, one per device
        /// slot. Their numbering runs 1–6, while the arrays that can hold them run 0–5, so control
        /// n belongs in slot n − 1.
        /// </summary>
        private System.Windows.Forms.Label lblSelfTest6;
        private System.Windows.Forms.Label lblCalibration6;
        private System.Windows.Forms.RadioButton rdoImu6;
        private System.Windows.Forms.Label lblSelfTest5;
        private System.Windows.Forms.Label lblCalibration5;
        private System.Windows.Forms.RadioButton rdoImu5;
        private System.Windows.Forms.Label lblSelfTest4;
        private System.Windows.Forms.Label lblCalibration4;
        private System.Windows.Forms.RadioButton rdoImu4;
        private System.Windows.Forms.Label lblSelfTest3;
        private System.Windows.Forms.Label lblCalibration3;
        private System.Windows.Forms.RadioButton rdoImu3;
        private System.Windows.Forms.Label lblSelfTest2;
        private System.Windows.Forms.Label lblCalibration2;
        private System.Windows.Forms.RadioButton rdoImu2;
        private System.Windows.Forms.Label lblSelfTest1;
        private System.Windows.Forms.Label lblCalibration1;
        private System.Windows.Forms.RadioButton rdoImu1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtDebug;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Timer timImuSetting;
        /// <summary>
        /// Error labels numbered 1–6, one per device slot. No array field here holds them, unlike
        /// the calibration, self-test and option labels.
        /// </summary>
        private System.Windows.Forms.Label lblErr6;
        private System.Windows.Forms.Label lblErr5;
        private System.Windows.Forms.Label lblErr4;
        private System.Windows.Forms.Label lblErr3;
        private System.Windows.Forms.Label lblErr2;
        private System.Windows.Forms.Label lblErr1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabPage tabpRegister;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbRegImuSelect;
        private System.Windows.Forms.TextBox txRegAdrHigh;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txRegAdrLow;
        private System.Windows.Forms.TextBox txRegValHigh;
        private System.Windows.Forms.TextBox txRegName;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnRegWriteLow;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnRegRead;
        private System.Windows.Forms.TextBox txRegValLow;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnRegWriteHigh;
        /// <summary>
        /// The register list view has five ColumnHeader fields.
        /// </summary>
        private System.Windows.Forms.ListView lvRegister;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnRegAllRead;
        private System.Windows.Forms.Button btnRegDisconnect;
        private System.Windows.Forms.Button btnRegConnect;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grDebug;
        private System.Windows.Forms.Panel pnlRegister;
        private System.Windows.Forms.Timer timRefresh;
        private System.Windows.Forms.Label lblFinishDisp;
        private System.Windows.Forms.Label lblPOSTDisp;
        private System.Windows.Forms.Label lblDataErrDisp;
        private System.Windows.Forms.Label lblStableDisp;
        private System.Windows.Forms.Label lblModeDisp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblModelName;
        /// <summary>
        /// The window selector for the register screen. Its choices line up with the three G320
        /// lists, which have the labels WindowID 0, 1 and 11.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWindowID;
        private System.Windows.Forms.Timer timDetectModel;
        private System.Windows.Forms.Button BtnAccl;
        private System.Windows.Forms.GroupBox GrpEuler;
        private System.Windows.Forms.GroupBox GrpYawDisp;
        private System.Windows.Forms.TextBox txYawDeg;
        private System.Windows.Forms.Label lblYawdeg;
        private System.Windows.Forms.TextBox txYawDec;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox GrpPitchDisp;
        private System.Windows.Forms.TextBox txPitchDeg;
        private System.Windows.Forms.Label lblPitchdeg;
        private System.Windows.Forms.TextBox txPitchDec;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox GrpRollDisp;
        private System.Windows.Forms.TextBox txRollDeg;
        private System.Windows.Forms.Label lblRolldeg;
        private System.Windows.Forms.TextBox txRollDec;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button BtnEuler;
        private System.Windows.Forms.Label lblAcclRangeUnit;
        private System.Windows.Forms.Label lblGyroRangeUnit;
        private System.Windows.Forms.Label lblAcclScaleUnit;
        private System.Windows.Forms.Label lblGyroScaleUnit;
        private System.Windows.Forms.GroupBox grpSamplingControl;
        private System.Windows.Forms.Label lblAcclRange;
        private System.Windows.Forms.Label lblGyroRange;
        private System.Windows.Forms.Label lblAcclScaleFactor;
        private System.Windows.Forms.Label lblGyroScaleFactor;
        private System.Windows.Forms.CheckBox chkLogMode;
        /// <summary>
        /// The acceleration and total values have RichTextBox fields as well as plain TextBox
        /// fields (txAxmg, txAymg, txAzmg, txATotal).
        /// </summary>
        private System.Windows.Forms.RichTextBox RtbAymg;
        private System.Windows.Forms.RichTextBox RtbAzmg;
        private System.Windows.Forms.RichTextBox RtbTotal;
        private System.Windows.Forms.RichTextBox RtbAxmg;
        private System.Windows.Forms.Timer timProdIDCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRegisterSave;
        /// <summary>
        /// Option labels numbered 1–6. They match the six slots of _lblOptions, with control n in
        /// slot n − 1.
        /// </summary>
        private System.Windows.Forms.Label lblOption6;
        private System.Windows.Forms.Button btnInitialSetting;
        private System.Windows.Forms.Label lblOption1;
        private System.Windows.Forms.Label lblOption2;
        private System.Windows.Forms.Label lblOption5;
        private System.Windows.Forms.Label lblOption3;
        private System.Windows.Forms.Label lblOption4;

        /// <summary>
        /// All field initializers above have run before this body, so every per-device array,
        /// buffer and register table already exists when InitializeComponent starts. The
        /// constructor does nothing else: device slots, the graphs and MessageLabel stay null until
        /// later code fills them.
        /// </summary>
        public Main()
        {
            //
            // required for windows form designer support
            //
            InitializeComponent();
        }
    }
}
