/*
 * Backs the settings dialog for up to six serial IMUs. Config_Load fills each tab's controls from
 * the IniCtrl sections and ProductInfo, and SaveValues writes them back when OK or Apply is
 * pressed. Per-IMU controls are gathered into index-aligned arrays, so one loop can treat row i
 * the same way across ports, frame settings and orientations. The data-output-rate list is rebuilt
 * from the burst byte length the current options produce: faster rates drop out as the payload
 * grows, and the filter TAP may be raised to match. OK, and Cancel after Apply, hand off to
 * Main.ExecuteDetectModel; the form closes at once when that returns false, otherwise
 * FinishDetectModel refreshes the lists and closes it. EnabledButtonsDetectModel(false) locks the
 * controls and clears _keepTab, which blocks tab changes and closing until it is called with true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ImuLib;
using System.Globalization;
using System.ComponentModel;

namespace ImuLogger
{
    public partial class Config : Form, IDetectModel
    {
        /// <summary>
        /// Size of every per-IMU array and loop. The designer supplies exactly six of each row
        /// control, and the arrays are filled by explicit index 0 to 5, so a larger value would
        /// leave null entries.
        /// </summary>
        private const int IMU_NUM = 6;

        /// <summary>
        /// Rate choices in samples per second for the two USB product IDs. Saved rates are matched
        /// by exact text, so a saved 62.5f, formatted with the invariant culture as "62.5", finds
        /// its item only because the spelling here is the same.
        /// </summary>
        private static string[] SPS_LIST_TYPEV340 = {
            "15.625",
            "31.25",
            "62.5",
            "125",
            "250",
            "500",
            "1000"
        };

        /// <summary>
        /// Rate choices for every other product, in ascending order. The rebuild methods trim from
        /// the end of the list, so removing the last item always drops the fastest rate still
        /// offered.
        /// </summary>
        private static string[] SPS_LIST_TYPEG320 = {
            "15.625",
            "20",
            "25",
            "31.25",
            "40",
            "50",
            "62.5",
            "80",
            "100",
            "125",
            "200",
            "250",
            "400",
            "500",
            "1000",
            "2000"
        };

        /// <summary>
        /// Copied into lblVersion and lblCopyright during Config_Load, so both must be set before
        /// the form is shown.
        /// </summary>
        public string VersionInfo { get; set; }
        public string CopyrightInfo { get; set; }

        /// <summary>
        /// Config_Load calls GetDataOutputRate on this without a null check, so it must be set
        /// before the form loads; ExecuteDetectModel is the only member that tests it for null.
        /// </summary>
        public Main MainObj { get; set; }

        /// <summary>
        /// Tab index applied in Config_Load and recorded again in Config_FormClosing, so reopening
        /// the dialog returns to the tab that was open when it last closed.
        /// </summary>
        public int SelectedTab { get; set; }

        /// <summary>
        /// Accelerometer range as a combo index: 0 is the "8G" item and 1 is "16G".
        /// InitImuConfigPage reads it, SaveValues writes the chosen index back, and
        /// FinishDetectModel passes it to RequestSettingofSampling.
        /// </summary>
        public byte AcclRange { get; set; }

        /// <summary>
        /// Index-aligned control arrays, where slot i belongs to IMU i+1.
        /// chkConnects_CheckedChanged relies on each check box's Tag holding that same slot number.
        /// </summary>
        private CheckBox[] _chkConnects;
        private GroupBox[] _grpSerials;

        private ComboBox[] _cmbPorts;
        private ComboBox[] _cmbDatabits;
        private ComboBox[] _cmbParitys;
        private ComboBox[] _cmbStopbits;
        private Label[] _lblIMUmodel;
        private Label[] _lblVersion;
        /// <summary>
        /// Invariant culture used when saved numbers are formatted for FindStringExact, so 15.625
        /// becomes "15.625" whatever the user's locale.
        /// </summary>
        private CultureInfo _cult;
        private ComboBox[] _cmbBasicOrientation;
        private Label[] _lblIMUBOTitle;

        /// <summary>
        /// Cleared by EnabledButtonsDetectModel(false). While it is false, tab_Selecting and
        /// Config_FormClosing cancel their events, which pins the dialog on its current tab and
        /// keeps it open.
        /// </summary>
        bool _keepTab = true;

        /// <summary>
        /// Tells FinishDetectModel to restart or request sampling and then close. OK, and Cancel
        /// after Apply, set it before they call ExecuteDetectModel.
        /// </summary>
        bool _closeFormDetectModelDone = true;
        /// <summary>
        /// Burst byte length last acted on. TempUpdateDataOutputRateComboboxItems rebuilds the rate
        /// list only when a newly computed length differs from this value, or when forced.
        /// </summary>
        private int _burstLength;
        /// <summary>
        /// Set by Apply. A later Cancel then treats the settings as already saved and runs model
        /// detection instead of simply closing.
        /// </summary>
        private bool _applyDone;
        /// <summary>
        /// True while the pointer is over the angle or quaternion check box, as set by their
        /// MouseMove and MouseLeave handlers. A Checked change arriving while it is true makes
        /// TempUpdateDataOutputRateComboboxItems force 200 sps and TAP16. Changes made from code,
        /// as at load time, normally arrive with it false.
        /// </summary>
        private bool _angleCheck = false;
        /// <summary>
        /// Filled by the caller before the form loads, one entry per IMU row. InitSerialPage copies
        /// them into the model and version labels.
        /// </summary>
        public string[] ConnectIMUModelName;
        public string[] ConnectIMUVersion;

        /// <summary>
        /// Builds the controls and sizes both info arrays to IMU_NUM. Their entries stay null until
        /// a caller fills them.
        /// </summary>
        public Config()
        {
            InitializeComponent();
            ConnectIMUModelName = new string[IMU_NUM];
            ConnectIMUVersion = new string[IMU_NUM];
        }

        private void Config_Load(object sender, EventArgs e)
        {
            // Invisibled tabpGraph
            tabControl1.TabPages.Remove(tabpGraph);

            // _cult must be set before the Init calls below, because they format saved numbers
            // with it. Those calls also depend on their order: InitSerialPage builds the
            // orientation arrays that InitImuConfigPage fills, and InitLogConfigPage fills the
            // checksum combo that CalcBurstCommandLength reads.
            _cult = CultureInfo.InvariantCulture;
            // Seeded before InitImuConfigPage runs. That method sets check boxes and combos whose
            // change events reach ChangeCommandLength, which compares the newly computed length
            // against this value.
            _burstLength = ImuCommon.SensByteNum;

            // Serial Setting
            InitSerialPage();

            // Log Setting
            InitLogConfigPage();

            // IMU Setting
            InitImuConfigPage();

            // Graph Setting
            InitGraphConfigPage();

            this.lblVersion.Text = this.VersionInfo;
            this.lblCopyright.Text = this.CopyrightInfo;
            // Restores the tab recorded the last time the form closed.
            this.tabControl1.SelectedIndex = this.SelectedTab;
            this.txSaveFolder.MaxLength = 226;
            this.txComment.MaxLength = 128;

            this.Icon = Properties.Resources.G1logo2;

            // Frame-setting and baud-rate groups are hidden and disabled. The data bit, parity,
            // stop bit and baud values loaded by InitSerialPage stay in place and are still saved,
            // but cannot be edited here.
            this.groupBox1.Enabled = false;
            this.groupBox1.Visible = false;
            this.groupBox4.Enabled = false;
            this.groupBox4.Visible = false;
            // A freshly opened dialog has had no Apply, so Cancel just closes until Apply is
            // pressed.
            _applyDone = false;

            // USB-IMUの場合はIMU Settingは非表示
            if (this.MainObj.GetDataOutputRate() == "-")
            {
                // Removing the page only hides it; its controls were already built and filled
                // above, and SaveValues still reads them.
                tabControl1.TabPages.Remove(tabpImu);
            }

            /* Set validation type of MaskedTextBox*/
            this.txDivideSamples.ValidatingType = typeof(int);
            // With an int validating type, the TypeValidationCompleted handlers receive
            // IsValidInput telling whether the masked text parses as an integer.
            this.txConditionCount.ValidatingType = typeof(int);
        }

        #region serial
        /// <summary>
        /// Builds the per-row control arrays and fills their choice lists. It then selects the
        /// saved values from IniCtrl._sectSerial and finally enables only the first ConnectNumber
        /// rows. Every array must exist before the saved-value loops run, because setting Checked
        /// fires an event that indexes them.
        /// </summary>
        private void InitSerialPage()
        {
            // Serial connectionパラメータ
            _chkConnects = new CheckBox[IMU_NUM];
            _chkConnects[0] = chkConnect1;
            _chkConnects[1] = chkConnect2;
            _chkConnects[2] = chkConnect3;
            _chkConnects[3] = chkConnect4;
            _chkConnects[4] = chkConnect5;
            _chkConnects[5] = chkConnect6;

            for (int i = 0; i < _chkConnects.Length; i++)
            {
                // The Tag carries the row index to chkConnects_CheckedChanged, which casts it back
                // with (int).
                _chkConnects[i].Tag = i;
            }

            _grpSerials = new GroupBox[IMU_NUM];
            _grpSerials[0] = this.gpSerial1;
            _grpSerials[1] = this.gpSerial2;
            _grpSerials[2] = this.gpSerial3;
            _grpSerials[3] = this.gpSerial4;
            _grpSerials[4] = this.gpSerial5;
            _grpSerials[5] = this.gpSerial6;

            _cmbPorts = new ComboBox[IMU_NUM];
            _cmbPorts[0] = cmbPort1;
            _cmbPorts[1] = cmbPort2;
            _cmbPorts[2] = cmbPort3;
            _cmbPorts[3] = cmbPort4;
            _cmbPorts[4] = cmbPort5;
            _cmbPorts[5] = cmbPort6;

            _lblIMUmodel = new Label[IMU_NUM];
            _lblIMUmodel[0] = lblModel1;
            _lblIMUmodel[1] = lblModel2;
            _lblIMUmodel[2] = lblModel3;
            _lblIMUmodel[3] = lblModel4;
            _lblIMUmodel[4] = lblModel5;
            _lblIMUmodel[5] = lblModel6;

            _lblVersion = new Label[IMU_NUM];
            _lblVersion[0] = Ver1;
            _lblVersion[1] = Ver2;
            _lblVersion[2] = Ver3;
            _lblVersion[3] = Ver4;
            _lblVersion[4] = Ver5;
            _lblVersion[5] = Ver6;

            for (int i = 0; i < IMU_NUM; i++)
            {
                _lblIMUmodel[i].Text = "";
                _lblVersion[i].Text = "";
            }

            // The version column appears only when the special flag is 1. Otherwise the labels
            // stay hidden, even though their text is filled below.
            if (IniCtrl._sectSensing.Special == 1)
            {
                label27.Visible = true;
                for (int i = 0; i < IMU_NUM; i++)
                {
                    _lblVersion[i].Visible = true;
                }
            }
            for (int i = 0; i < IMU_NUM; i++)
            {
                _lblIMUmodel[i].Text = ConnectIMUModelName[i];
                _lblVersion[i].Text = ConnectIMUVersion[i];
            }

            // Any stored rate other than 230400 selects 460800; for example, a stored 115200 shows
            // as 460800 and is kept as that choice.
            if (IniCtrl._sectSerialConfig.Baudrate == 230400)
            {
                rbBaud230400.Checked = true;
            }
            else
            {
                rbBaud460800.Checked = true;
            }

            /* Port */
            for (int i = 0; i < _cmbPorts.Length; i++)        // Initialize.
            {
                // DropDownList restricts each row to the listed names. Sorted orders them as
                // strings, so "COM10" comes before "COM2".
                _cmbPorts[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _cmbPorts[i].Sorted = true;
                // The port list is fetched again for each row, so every combo gets its own set of
                // names.
                string[] Ports_list = Serial.GetPorts();
                foreach (string strport in Ports_list)
                {
                    _cmbPorts[i].Items.Add(strport);
                }
                // When no ports are found, "COM1" is offered so that every row still has an item
                // to select.
                if (Ports_list.Length == 0)
                {
                    _cmbPorts[i].Items.Add("COM1");
                }
            }

            /* Data Bit */
            _cmbDatabits = new ComboBox[IMU_NUM];
            _cmbDatabits[0] = cmbDatabit1;
            _cmbDatabits[1] = cmbDatabit2;
            _cmbDatabits[2] = cmbDatabit3;
            _cmbDatabits[3] = cmbDatabit4;
            _cmbDatabits[4] = cmbDatabit5;
            _cmbDatabits[5] = cmbDatabit6;

            for (int i = 0; i < _cmbDatabits.Length; i++)        // Initialize.
            {
                _cmbDatabits[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Data bit choices; index 1 ("8") is the fallback used when the saved value is not
                // listed.
                _cmbDatabits[i].Items.Add("7");
                _cmbDatabits[i].Items.Add("8");
            }

            /* Parity */
            _cmbParitys = new ComboBox[IMU_NUM];
            _cmbParitys[0] = cmbParity1;
            _cmbParitys[1] = cmbParity2;
            _cmbParitys[2] = cmbParity3;
            _cmbParitys[3] = cmbParity4;
            _cmbParitys[4] = cmbParity5;
            _cmbParitys[5] = cmbParity6;

            for (int i = 0; i < _cmbParitys.Length; i++)        // Initialize.
            {
                _cmbParitys[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _cmbParitys[i].Items.Add("none");
                _cmbParitys[i].Items.Add("even");
                _cmbParitys[i].Items.Add("odd");
            }

            /* Stop Bit */
            _cmbStopbits = new ComboBox[IMU_NUM];
            _cmbStopbits[0] = cmbStopbit1;
            _cmbStopbits[1] = cmbStopbit2;
            _cmbStopbits[2] = cmbStopbit3;
            _cmbStopbits[3] = cmbStopbit4;
            _cmbStopbits[4] = cmbStopbit5;
            _cmbStopbits[5] = cmbStopbit6;

            for (int i = 0; i < _cmbStopbits.Length; i++)        // Initialize.
            {
                _cmbStopbits[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _cmbStopbits[i].Items.Add("1");
                _cmbStopbits[i].Items.Add("2");
            }

            _cmbBasicOrientation = new ComboBox[IMU_NUM];
            _cmbBasicOrientation[0] = cmbBO1;
            _cmbBasicOrientation[1] = cmbBO2;
            _cmbBasicOrientation[2] = cmbBO3;
            _cmbBasicOrientation[3] = cmbBO4;
            _cmbBasicOrientation[4] = cmbBO5;
            _cmbBasicOrientation[5] = cmbBO6;

            for (int i = 0; i < _cmbBasicOrientation.Length; i++)        // Initialize.
            {
                _cmbBasicOrientation[i].DropDownStyle = ComboBoxStyle.DropDownList;

                // Orientation choices are added in BasicOrientation.strAttitude order, so a saved
                // OriPos is an index into that array.
                for (int j = 0; j < BasicOrientation.strAttitude.Length; j++)
                {
                    _cmbBasicOrientation[i].Items.Add(BasicOrientation.strAttitude[j]);
                }
            }

            _lblIMUBOTitle = new Label[IMU_NUM];
            _lblIMUBOTitle[0] = lblIMU1;
            _lblIMUBOTitle[1] = lblIMU2;
            _lblIMUBOTitle[2] = lblIMU3;
            _lblIMUBOTitle[3] = lblIMU4;
            _lblIMUBOTitle[4] = lblIMU5;
            _lblIMUBOTitle[5] = lblIMU6;




            /*
             * Load Saved Configuration data
             */

            int value;
            bool enable;

            // Setting Checked raises chkConnects_CheckedChanged, which indexes the arrays built
            // above, so this loop must come after them. The explicit Enabled writes matter when
            // Checked does not change, for example false on a fresh box, because then no event
            // fires.
            for (int i = 0; i < IMU_NUM; i++)
            {
                value = IniCtrl._sectSerial[i].Connect;
                if (value == 1)
                {
                    _chkConnects[i].Checked = true;
                    _cmbPorts[i].Enabled = true;
                    _cmbDatabits[i].Enabled = true;
                    _cmbParitys[i].Enabled = true;
                    _cmbStopbits[i].Enabled = true;
                }
                else
                {
                    _chkConnects[i].Checked = false;
                    _cmbPorts[i].Enabled = false;
                    _cmbDatabits[i].Enabled = false;
                    _cmbParitys[i].Enabled = false;
                    _cmbStopbits[i].Enabled = false;
                }
            }

            /* Port */
            for (int i = 0; i < IMU_NUM; i++)
            {
                // The saved port number is rebuilt into a name, so 3 becomes "COM3". If that port
                // is absent now, the first sorted item is chosen instead.
                string comName = "COM" + IniCtrl._sectSerial[i].Port;
                value = _cmbPorts[i].FindStringExact(comName);

                if (value != -1)
                {
                    _cmbPorts[i].SelectedIndex = value;
                }
                else
                {
                    // Set Default
                    if (_cmbPorts[i].Items.Count > 0)
                    {
                        _cmbPorts[i].SelectedIndex = 0;
                    }
                }
            }

            /* Data Bit */
            for (int i = 0; i < IMU_NUM; i++)
            {
                // A saved data bit of 8 formats as "8" and finds index 1; an unlisted value such
                // as 0 also falls back to index 1.
                value = _cmbDatabits[i].FindStringExact(IniCtrl._sectSerial[i].Databit.ToString(_cult));

                if (value != -1)
                {
                    _cmbDatabits[i].SelectedIndex = value;
                }
                else
                {
                    // Set Default
                    _cmbDatabits[i].SelectedIndex = 1;
                }
            }

            /* Parity */
            for (int i = 0; i < IMU_NUM; i++)
            {
                // Parity is stored as the item text itself, so "even" selects index 1; unknown
                // text falls back to index 0, "none".
                value = _cmbParitys[i].FindStringExact(IniCtrl._sectSerial[i].Parity);

                if (value != -1)
                {
                    _cmbParitys[i].SelectedIndex = value;
                }
                else
                {
                    // Set Default
                    _cmbParitys[i].SelectedIndex = 0;
                }
            }

            /* Stop Bit */
            for (int i = 0; i < IMU_NUM; i++)
            {
                // A stop bit of 2 finds "2" at index 1; anything unlisted falls back to "1".
                value = _cmbStopbits[i].FindStringExact(IniCtrl._sectSerial[i].Stopbit.ToString(_cult));

                if (value != -1)
                {
                    _cmbStopbits[i].SelectedIndex = value;
                }
                else
                {
                    // Set Default
                    _cmbStopbits[i].SelectedIndex = 0;
                }
            }

            /* Enable/Disable control                       */
            for (int i = 0; i < IMU_NUM; i++)
            {
                // Rows from ConnectNumber upward are disabled. With ConnectNumber 2, rows 0 and 1
                // stay usable and rows 2 to 5 are greyed out.
                if (i < IniCtrl._sectSerialConfig.ConnectNumber)
                {
                    enable = true;
                }
                else
                {
                    enable = false;
                }

                _grpSerials[i].Enabled = enable;

                if (!enable)
                {
                    // Clearing the selection leaves the port text empty. SaveValues parses the
                    // port only from non-empty text, so the stored port of an unused row stays as
                    // it was.
                    _cmbPorts[i].SelectedIndex = -1;
                }

                // The frame combos of unused rows are hidden as well as disabled.
                _cmbDatabits[i].Visible = enable;
                _cmbParitys[i].Visible = enable;
                _cmbStopbits[i].Visible = enable;
            }


        }

        #endregion

        /// <summary>
        /// Fills the rate, TAP, count, data format, accelerometer range and attitude controls from
        /// IniCtrl and ProductInfo, then picks the diagram image shown in pictureBox2. Many of
        /// these assignments fire ChangeCommandLength, whose effect depends on _burstLength having
        /// been seeded in Config_Load.
        /// </summary>
        private void InitImuConfigPage()
        {
            cmbDataOutputRate.DropDownStyle = ComboBoxStyle.DropDownList;
            if ((ProductInfo.ID == ImuProductID.USB_G1_V34_US) || (ProductInfo.ID == ImuProductID.USB_G1_V34))
            {
                // This list is replaced right after by UpdateDataOutputRateComboboxItems. Filling
                // it first lets the saved rate be selected, so the rebuild can carry it over
                // through its previous-text lookup.
                cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEV340);
            }
            else
            {
                cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEG320);
            }
            // A saved rate of 62.5 formats as "62.5" and is selected; an unmatched rate selects
            // the slowest item.
            int value = cmbDataOutputRate.FindStringExact(IniCtrl._sectImuConfig.DataOutputRate.ToString(_cult));
            if (value != -1)
            {
                cmbDataOutputRate.SelectedIndex = value;
            }
            else
            {
                cmbDataOutputRate.SelectedIndex = 0;
            }
            // The rebuild trims the list by burst length, Rate_Max and attitude output. It then
            // reselects the earlier rate if that rate is still listed, or the fastest remaining
            // item if not.
            UpdateDataOutputRateComboboxItems();
            UpdateTapComboboxItems();
            UpdateCountComboboxItems();
            // The count function is hidden for the two IDs tested here. Its combo is still filled,
            // and SaveValues still saves it.
            if (ProductInfo.ID == ImuProductID.G1_V34_232C || ProductInfo.ID == ImuProductID.G1_V34_422)
            {
                cmbCountFormat.Visible = false;
                label13.Visible = false;
            }
            else
            {
                cmbCountFormat.Visible = true;
                label13.Visible = true;
            }
            // Must follow UpdateCountComboboxItems, because it also selects the count format index
            // and needs that combo's items in place.
            UpdateDataFormatComboboxItems();
            // Range switching offers two fixed items. AcclRange 1 selects "16G"; any other value
            // selects "8G".
            if (ProductInfo.IsSwitchingRange)
            {
                cmbAcclRange.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbAcclRange.Items.Clear();
                cmbAcclRange.Items.Add("8G");
                cmbAcclRange.Items.Add("16G");
                if (AcclRange == 1)
                {
                    cmbAcclRange.SelectedIndex = 1;
                }
                else
                {
                    cmbAcclRange.SelectedIndex = 0;
                }
                cmbAcclRange.Visible = true;
                label29.Visible = true;
            }
            else
            {
                cmbAcclRange.Visible = false;
                label29.Visible = false;
            }

            // The attitude combos need their items before the block below assigns SelectedIndex
            // values from ProductInfo.
            UpdateEulerComboboxItems();

            // These assignments raise CheckedChanged and SelectedIndexChanged on the attitude
            // controls, which call ChangeCommandLength. The rate list is rebuilt only if the
            // resulting burst length differs from _burstLength.
            if (IniCtrl._sectionModel.Euler == LogEnableDisableType.ON)
            {
                grpEulerOutput.Visible = true;
                grpBasicOrientations.Visible = true;
                panelBasicOrientation.Enabled = ProductInfo.IsEuler;
                chkAngle.Checked = ProductInfo.IsAngleOutput;
                chkQuaternion.Checked = ProductInfo.IsQuaternionOutput;
                cmbAngleOutput.SelectedIndex = ProductInfo.Mode;
                cmbEulerDataFormat.SelectedIndex = ProductInfo.IsFormat32bitEuler ? 1 : 0;
                cmbProfile.SelectedIndex = ProductInfo.Profile;

                for (int i = 0; i < IMU_NUM; i++)
                {
                    // OriPos indexes the strAttitude items added in InitSerialPage. Orientation
                    // rows beyond ConnectNumber are hidden together with their labels.
                    _cmbBasicOrientation[i].SelectedIndex = IniCtrl._sectIMU[i].OriPos;

                    bool enable;
                    if (i < IniCtrl._sectSerialConfig.ConnectNumber)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                    _cmbBasicOrientation[i].Visible = enable;
                    _lblIMUBOTitle[i].Visible = enable;
                }
                // The quaternion box and the profile label and combo are shown only with the EKF
                // profile flag; the special flag below can show the quaternion box regardless.
                if (ProductInfo.IsEKFProfile)
                {
                    chkQuaternion.Visible = true;
                    label28.Visible = true;
                    cmbProfile.Visible = true;
                }
                else
                {
                    chkQuaternion.Visible = false;
                    label28.Visible = false;
                    cmbProfile.Visible = false;
                }

                if (IniCtrl._sectSensing.Special == 1)
                    chkQuaternion.Visible = true;
            }
            else
            {
                grpEulerOutput.Visible = false;
                grpBasicOrientations.Visible = false;
            }
            // The diagram image is chosen from whether attitude output is on and from product ID
            // and version tests. TempUpdateDataOutputRateComboboxItems makes a similar choice
            // whenever the burst length changes.
            if (ProductInfo.IsAngleOutput || ProductInfo.IsQuaternionOutput)
            {
                if (ProductInfo.ID == ImuProductID.G370PDG0 || ProductInfo.ID == ImuProductID.G370PDC0
                    || (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x02)
                   )
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF_G370;
                else if (ProductInfo.ID == ImuProductID.G366PDG0 || ProductInfo.ID == ImuProductID.G330PDG0)
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF_G366_G330;
                else
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF;
            }
            else
            {
                if (ProductInfo.ID == ImuProductID.G370PDG0 ||
                    (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x02)
                   )
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_G370;
                else
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP;
                // This test runs after the one above and can replace the image it chose.
                if (ProductInfo.ID == ImuProductID.G370PDC0 ||
                    (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version >= 0x13)
                   )
                    pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_G370_0x2913;
            }
        }

        /// <summary>
        /// Rebuilds the TAP list for the current product ID and reselects the saved TAP by its
        /// text. The default list has 8 moving-average entries. One USB ID trims it to 6, other
        /// non-USB IDs get 12 windowed entries added for 20 in all, and the IDs in the last test
        /// replace it with a different 20-entry list. In every variant, indexes 1, 2 and 4 are
        /// TAP2, TAP4 and TAP16 moving-average, which TempUpdateDataOutputRateComboboxItems relies
        /// on when it forces those indexes.
        /// </summary>
        private void UpdateTapComboboxItems()
        {
            this.cmbTap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTap.Items.Clear();
            this.cmbTap.Items.Add("No-Filter / TAP1");
            this.cmbTap.Items.Add("TAP2(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP4(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP8(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP16(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP32(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP64(Moving-Ave.)");
            this.cmbTap.Items.Add("TAP128(Moving-Ave.)");
            if (ProductInfo.ID == ImuProductID.USB_G1_V34_US)
            {
                this.cmbTap.Items.Clear();
                this.cmbTap.Items.Add("No-Filter / TAP1");
                this.cmbTap.Items.Add("TAP2(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP4(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP8(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP16(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP32(Moving-Ave.)");
            }
            else if (ProductInfo.ID != ImuProductID.USB_G1_V34)
            {
                this.cmbTap.Items.Add("TAP32(Fc50-Kaiser8)");
                this.cmbTap.Items.Add("TAP32(Fc100-Kaiser8)");
                this.cmbTap.Items.Add("TAP32(Fc200-Kaiser8)");
                this.cmbTap.Items.Add("TAP32(Fc400-Kaiser8)");
                this.cmbTap.Items.Add("TAP64(Fc50-Kaiser8)");
                this.cmbTap.Items.Add("TAP64(Fc100-Kaiser8)");
                this.cmbTap.Items.Add("TAP64(Fc200-Kaiser8)");
                this.cmbTap.Items.Add("TAP64(Fc400-Kaiser8)");
                this.cmbTap.Items.Add("TAP128(Fc50-Kaiser8)");
                this.cmbTap.Items.Add("TAP128(Fc100-Kaiser8)");
                this.cmbTap.Items.Add("TAP128(Fc200-Kaiser8)");
                this.cmbTap.Items.Add("TAP128(Fc400-Kaiser8)");
            }
            if (ProductInfo.ID == ImuProductID.G370PDC0 ||
                (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version >= 0x13)
               )
            {
                this.cmbTap.Items.Clear();
                this.cmbTap.Items.Add("No-Filter / TAP1");
                this.cmbTap.Items.Add("TAP2(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP4(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP8(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP16(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP32(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP64(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP128(Moving-Ave.)");
                this.cmbTap.Items.Add("TAP32-k(SetA:Fc50, SetB:Fc25)");
                this.cmbTap.Items.Add("TAP32-k(SetA:Fc100, SetB:Fc50)");
                this.cmbTap.Items.Add("TAP32-k(SetA:Fc200, SetB:Fc100)");
                this.cmbTap.Items.Add("TAP32-k(SetA:Fc400, SetB:Fc200)");
                this.cmbTap.Items.Add("TAP64-k(SetA:Fc50, SetB:Fc25)");
                this.cmbTap.Items.Add("TAP64-k(SetA:Fc100, SetB:Fc50)");
                this.cmbTap.Items.Add("TAP64-k(SetA:Fc200, SetB:Fc100)");
                this.cmbTap.Items.Add("TAP64-k(SetA:Fc400, SetB:Fc200)");
                this.cmbTap.Items.Add("TAP128-k(SetA:Fc50, SetB:Fc25)");
                this.cmbTap.Items.Add("TAP128-k(SetA:Fc100, SetB:Fc50)");
                this.cmbTap.Items.Add("TAP128-k(SetA:Fc200, SetB:Fc100)");
                this.cmbTap.Items.Add("TAP128-k(SetA:Fc400, SetB:Fc200)");
            }

            // Tap is saved as the full item text. Text from an entry the current product's list
            // lacks falls back to index 0, "No-Filter / TAP1".
            int value = cmbTap.FindStringExact(IniCtrl._sectImuConfig.Tap.ToString(_cult));

            if (value != -1)
            {
                cmbTap.SelectedIndex = value;
            }
            else
            {
                cmbTap.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Fills the log-page lists in an order that SaveValues' enum casts depend on. The
        /// delimiter index is the LogDelimiterType value and the unit index is the LogUnitType
        /// value; checksum OFF is 0 and ON is 1, and the termination condition is Time 0 and Count
        /// 1. It then loads the saved log and measure-control values.
        /// </summary>
        private void InitLogConfigPage()
        {
            /* Delimiter */
            this.cmbDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDelimiter.Items.Add("Comma");
            this.cmbDelimiter.Items.Add("Tab");
            /* Unit */
            this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnit.Items.Add("Digit");
            this.cmbUnit.Items.Add("Scale");
            /* Select Display Unit */
            this.cmbGyroUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGyroUnit.Items.Add("dps");
            this.cmbGyroUnit.Items.Add("rad/s");
            this.cmbAcclUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAcclUnit.Items.Add("mG");
            this.cmbAcclUnit.Items.Add("m/s2");
            this.cmbEulerUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEulerUnit.Items.Add("deg");
            this.cmbEulerUnit.Items.Add("rad");
            /* Termination Condition */
            this.cmbSelectCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelectCondition.Items.Add("Time");
            this.cmbSelectCondition.Items.Add("Count");
            //* CheckSum */
            this.cmbCheckSumOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCheckSumOutput.Items.Add("OFF");
            this.cmbCheckSumOutput.Items.Add("ON");

            // A width of 298 ends just before the Attitude label and combo, which start at x 299.
            // The attitude unit is therefore cut off when Euler output is off.
            if (IniCtrl._sectionModel.Euler == LogEnableDisableType.ON)
            {
                grpUnitsSetting.Width = 450;
            }
            else
            {
                grpUnitsSetting.Width = 298;
            }

            if (IniCtrl._sectMeasureControl.StartControl)
            {
                chkStartTime.Checked = true;
            }
            else
            {
                chkStartTime.Checked = false;
            }
            if (IniCtrl._sectMeasureControl.TerminationControl)
            {
                chkTerminationCondition.Checked = true;
            }
            else
            {
                chkTerminationCondition.Checked = false;
            }
            // TerminationType is the combo index, 0 for Time and 1 for Count. The change fires
            // cmbSelectCondition_SelectedIndexChanged, which sets the unit label.
            cmbSelectCondition.SelectedIndex = IniCtrl._sectMeasureControl.TerminationType;

            txConditionCount.Text = IniCtrl._sectMeasureControl.TerminationCondition.ToString();
            // Both pickers receive the same DateTime; one shows its date and the other its time of
            // day, and SaveValues puts them back together.
            dtpDate.Value = IniCtrl._sectMeasureControl.StartTime;
            dtpTime.Value = IniCtrl._sectMeasureControl.StartTime;

            /* Set File Name */
            this.txSaveFolder.Text = IniCtrl._sectLog.FilePath;
            /* Select Delimiter */
            this.cmbDelimiter.SelectedIndex = (int)IniCtrl._sectLog.Delimiter;
            /* Select Unit */
            this.cmbUnit.SelectedIndex = (int)IniCtrl._sectLog.Unit;
            /* Input Comment*/
            this.txComment.Text = IniCtrl._sectLog.Comment;
            /* Select Display Unit */
            this.cmbGyroUnit.Text = IniCtrl._sectDisplay.UnitGyro;
            // Display units are saved and restored as item text, such as "rad/s" or "m/s2".
            this.cmbAcclUnit.Text = IniCtrl._sectDisplay.UnitAccl;
            this.cmbEulerUnit.Text = IniCtrl._sectDisplay.UnitEuler;
            //* Select CheckSum Output */
            this.cmbCheckSumOutput.SelectedIndex = IniCtrl._sectLog.CheckSum == LogEnableDisableType.ON ? 1 : 0;

            /* Input DevideSamples */
            this.txDivideSamples.Text = IniCtrl._sectLog.DevideSamples.ToString();

            /* Show Measure Control start time only in special mode */
            if (IniCtrl._sectSensing.Special == 1)
                this.panelMeasureStart.Visible = true;


            // The checksum option is hidden for the two USB IDs; CalcBurstCommandLength returns a
            // fixed 22 for them, so the checksum would not change the length anyway.
            if ((ProductInfo.ID == ImuProductID.USB_G1_V34_US) || (ProductInfo.ID == ImuProductID.USB_G1_V34))
            {
                this.label15.Visible = false;
                this.cmbCheckSumOutput.Visible = false;
            }
        }

        /// <summary>
        /// Offers "16bit" always and "32bit" only for non-USB IDs, then selects the saved index
        /// when it fits. A stored 32-bit index of 1 on a one-item USB list falls back to 0.
        /// Changing the selection fires ChangeCommandLength.
        /// </summary>
        private void UpdateDataFormatComboboxItems()
        {
            this.cmbDataFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataFormat.Items.Clear();
            this.cmbDataFormat.Items.Add("16bit");
            if (ProductInfo.ID != ImuProductID.USB_G1_V34_US && ProductInfo.ID != ImuProductID.USB_G1_V34)
            {
                this.cmbDataFormat.Items.Add("32bit");
            }
            if (this.cmbDataFormat.Items.Count > (int)IniCtrl._sectLog.DataFormat)
            {
                this.cmbDataFormat.SelectedIndex = (int)IniCtrl._sectLog.DataFormat;
            }
            else
            {
                this.cmbDataFormat.SelectedIndex = 0;
            }
            // Uses the count items added by UpdateCountComboboxItems, so callers run that method
            // first.
            if (this.cmbCountFormat.Items.Count > (int)IniCtrl._sectLog.CountFormat)
            {
                this.cmbCountFormat.SelectedIndex = (int)IniCtrl._sectLog.CountFormat;
            }
            else
            {
                this.cmbCountFormat.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The graph tab is removed in Config_Load, but its range combos are still filled here and
        /// set to x1.
        /// </summary>
        private void InitGraphConfigPage()
        {
            /* Range Gyro */
            this.cmbRangeGyro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRangeGyro.Items.Add("x1");
            this.cmbRangeGyro.Items.Add("x2");
            this.cmbRangeGyro.Items.Add("x4");
            this.cmbRangeGyro.Items.Add("x8");
            this.cmbRangeGyro.Items.Add("x16");
            this.cmbRangeGyro.Items.Add("x32");
            /* Range Accl */
            this.cmbRangeAccl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRangeAccl.Items.Add("x1");
            this.cmbRangeAccl.Items.Add("x2");
            this.cmbRangeAccl.Items.Add("x4");
            this.cmbRangeAccl.Items.Add("x8");
            this.cmbRangeAccl.Items.Add("x16");
            this.cmbRangeAccl.Items.Add("x32");

            this.cmbRangeGyro.SelectedIndex = 0;
            this.cmbRangeAccl.SelectedIndex = 0;
        }

        /// <summary>
        /// Values are written to IniCtrl and ProductInfo before detection starts. If
        /// ExecuteDetectModel returns false, including when MainObj is null, the form closes here;
        /// otherwise it stays open and FinishDetectModel closes it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveValues();
            _closeFormDetectModelDone = true;

            if (!ExecuteDetectModel())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Writes every tab's controls back into the IniCtrl sections and ProductInfo, including
        /// controls that are hidden or on removed tabs. Parse failures store 0 rather than stopping
        /// the save.
        /// </summary>
        private void SaveValues()
        {
            /* SerialPort */
            int temp;
            for (int i = 0; i < IMU_NUM; i++)
            {
                // The connect flag is stored as 1 or 0.
                if (_chkConnects[i].Checked) temp = 1;
                else temp = 0;
                IniCtrl._sectSerial[i].Connect = temp;

                if (_cmbPorts[i].Text.Length > 0)
                {
                    // Skips the "COM" prefix, so "COM12" stores 12; text that does not parse
                    // stores 0.
                    int.TryParse(_cmbPorts[i].Text.Substring(3), out temp);
                    IniCtrl._sectSerial[i].Port = temp;
                }

                // TryParse stores 0 when the data bit or stop bit text does not parse.
                int.TryParse(_cmbDatabits[i].Text, out temp);
                IniCtrl._sectSerial[i].Databit = temp;

                IniCtrl._sectSerial[i].Parity = _cmbParitys[i].Text;
                int.TryParse(_cmbStopbits[i].Text, out temp);
                IniCtrl._sectSerial[i].Stopbit = temp;
            }

            IniCtrl._sectImuConfig.Tap = cmbTap.Text;
            IniCtrl._sectLog.DataFormat = (LogDataFormat)cmbDataFormat.SelectedIndex;
            // Index 1 means 32-bit; the ProductInfo flag mirrors the choice made in the combo.
            ProductInfo.IsFormat32bit = (IniCtrl._sectLog.DataFormat == LogDataFormat.DATAFORMAT_32BIT);
            // Orientation indexes are saved only when Euler output is on; otherwise the stored
            // OriPos values stay unchanged.
            if (IniCtrl._sectionModel.Euler == LogEnableDisableType.ON)
            {
                for (int i = 0; i < IMU_NUM; i++)
                {
                    IniCtrl._sectIMU[i].OriPos = _cmbBasicOrientation[i].SelectedIndex;
                }
            }
            IniCtrl._sectImuConfig.ResetCount = cmbCountFormat.Text;
            // The combo index maps directly to the byte, so "16G" at index 1 stores 1.
            AcclRange = (byte)cmbAcclRange.SelectedIndex;
            // Euler output counts as on when either the angle box or the quaternion box is
            // checked.
            ProductInfo.IsEuler = chkAngle.Checked || chkQuaternion.Checked;
            ProductInfo.Mode = cmbAngleOutput.SelectedIndex;
            ProductInfo.IsAngleOutput = chkAngle.Checked;
            ProductInfo.IsQuaternionOutput = chkQuaternion.Checked;
            ProductInfo.IsFormat32bitEuler = cmbEulerDataFormat.SelectedIndex == 1;
            ProductInfo.Profile = cmbProfile.SelectedIndex;

            // The list is rebuilt before the rate is read, so the stored rate is one the current
            // list offers. The rebuild keeps the previous text if it survives and otherwise takes
            // the top item.
            UpdateDataOutputRateComboboxItems();
            float rate;
            // A rate that fails to parse is stored as 0.
            float.TryParse(cmbDataOutputRate.Text, out rate);
            IniCtrl._sectImuConfig.DataOutputRate = rate;

            /* Input Folder Name */
            IniCtrl._sectLog.FilePath = txSaveFolder.Text;
            // A missing folder is created at save time; CreateDirectory also creates any missing
            // parent folders.
            if (!Directory.Exists(txSaveFolder.Text))
            {
                Directory.CreateDirectory(txSaveFolder.Text);
            }
            /* Select Delimiter */
            IniCtrl._sectLog.Delimiter = (LogDelimiterType)cmbDelimiter.SelectedIndex;
            /* Select Unit */
            IniCtrl._sectLog.Unit = (LogUnitType)cmbUnit.SelectedIndex;
            /* Select Display Unit */
            IniCtrl._sectDisplay.UnitGyro = this.cmbGyroUnit.Text;
            IniCtrl._sectDisplay.UnitAccl = this.cmbAcclUnit.Text;
            IniCtrl._sectDisplay.UnitEuler = this.cmbEulerUnit.Text;
            /* Select Count Function */
            IniCtrl._sectLog.CountFormat = (LogCountFormat)cmbCountFormat.SelectedIndex;
            /* Input Comment */
            IniCtrl._sectLog.Comment = this.txComment.Text;
            /* CheckSum */
            IniCtrl._sectLog.CheckSum = (LogEnableDisableType)this.cmbCheckSumOutput.SelectedIndex;

            /* Input DevideSamples */
            IniCtrl._sectLog.DevideSamples = int.Parse(txDivideSamples.Text);
            /* MeasureControl */
            IniCtrl._sectMeasureControl.Enable = chkStartTime.Checked || chkTerminationCondition.Checked;
            // Measure control counts as enabled when either the start-time box or the termination
            // box is checked.
            IniCtrl._sectMeasureControl.StartControl = chkStartTime.Checked;
            IniCtrl._sectMeasureControl.StartTime = dtpDate.Value;
            // Combines the date part from dtpDate with the time of day from dtpTime. The time goes
            // through its long-time string, which keeps hours, minutes and seconds, so a time
            // picker showing 14:30:05 yields the chosen day at 14:30:05.
            IniCtrl._sectMeasureControl.StartTime = IniCtrl._sectMeasureControl.StartTime.Date + DateTime.Parse(dtpTime.Value.ToLongTimeString()).TimeOfDay;
            IniCtrl._sectMeasureControl.TerminationControl = chkTerminationCondition.Checked;
            // Index 0 is Time and 1 is Count, matching the order of the items in
            // InitLogConfigPage.
            IniCtrl._sectMeasureControl.TerminationType = (short)cmbSelectCondition.SelectedIndex;
            IniCtrl._sectMeasureControl.TerminationCondition = int.Parse(this.txConditionCount.Text);

        }

        /// <summary>
        /// Rebuilds the rate list using ImuCommon.SensByteNum, Rate_Max and the attitude boxes,
        /// then reselects the earlier rate. For a non-USB ID with SensByteNum 30, Rate_Max 1000 and
        /// angle checked, 2000 is removed, then 1000 is removed by the 500 cap, leaving 15.625 to
        /// 500.
        /// </summary>
        private void UpdateDataOutputRateComboboxItems()
        {
            string previousRate = this.cmbDataOutputRate.Text;
            this.cmbDataOutputRate.Items.Clear();
            if ((ProductInfo.ID == ImuProductID.USB_G1_V34_US) || (ProductInfo.ID == ImuProductID.USB_G1_V34))
            {
                this.cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEV340);
                // The first USB variant drops the slowest item, "15.625".
                if (ProductInfo.ID == ImuProductID.USB_G1_V34_US) this.cmbDataOutputRate.Items.RemoveAt(0);
            }
            else
            {
                this.cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEG320);
                // The trimming here uses the length ImuCommon reports, not CalcBurstCommandLength.
                // A value of 30 drops "2000", and 50 drops both "2000" and "1000".
                if (ImuCommon.SensByteNum > 21) this.cmbDataOutputRate.Items.RemoveAt(this.cmbDataOutputRate.Items.Count - 1);
                if (ImuCommon.SensByteNum > 43) this.cmbDataOutputRate.Items.RemoveAt(this.cmbDataOutputRate.Items.Count - 1);
            }
            int index = this.cmbDataOutputRate.Items.Count - 1;
            double rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
            // Removes items from the top while the top item exceeds Rate_Max; with Rate_Max 500 it
            // removes 1000 and stops at 500.
            while (rate > IniCtrl._sectionModel.Rate_Max)
            {
                this.cmbDataOutputRate.Items.RemoveAt(index);
                index--;
                rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
            }

            if (chkAngle.Checked || chkQuaternion.Checked)
            {
                // Attitude output caps the rate at 500 sps.
                while (rate > 500) // 1000
                {
                    this.cmbDataOutputRate.Items.RemoveAt(index);
                    index--;
                    rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                }
                if (ProductInfo.ID == ImuProductID.G370PDC0 || ProductInfo.ID == ImuProductID.G370PDG0 ||
                    (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x2)
                   )
                {
                    // For the listed IDs the cap is 200, and then item 7 is removed. After the cap
                    // the list runs 15.625 to 200 in 11 items, so index 7 is "80". Decrementing
                    // index keeps it pointing at the last item, "200".
                    while (rate > 200) // G370Angle 200sps
                    {
                        this.cmbDataOutputRate.Items.RemoveAt(index);
                        index--;
                        rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                    }
                    this.cmbDataOutputRate.Items.RemoveAt(7);
                    index -= 1;
                }
            }

            // The previous text is kept if it is still listed; otherwise the last, fastest item is
            // selected.
            int findIndex = this.cmbDataOutputRate.FindStringExact(previousRate);
            if (findIndex == -1)
                findIndex = index;
            this.cmbDataOutputRate.SelectedIndex = findIndex;

        }

        private void tab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Blocks tab changes while the controls are locked for model detection.
            if (!this._keepTab)
                e.Cancel = true;
        }

        private void tab_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Apply saves without running detection; _applyDone makes a later Cancel run it.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.SaveValues();
            _applyDone = true;
        }

        /// <summary>
        /// After Apply, Cancel follows the same detection path as OK but does not save again, so
        /// edits made after Apply are not written.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_applyDone)
            {
                _closeFormDetectModelDone = true;

                if (!ExecuteDetectModel())
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The dialog opens at the current folder text, and the text box changes only when the
        /// dialog returns OK.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select Folder";

            // Default path
            dialog.SelectedPath = txSaveFolder.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // 選択されたフォルダ名を表示する
                this.txSaveFolder.Text = dialog.SelectedPath;
            }
        }

        private void chkConnects_CheckedChanged(object sender, EventArgs e)
        {
            // The row index comes from the Tag set in InitSerialPage. The row's port and frame
            // combos are enabled or disabled to follow the box.
            CheckBox cb = (CheckBox)sender;
            int index = (int)cb.Tag;

            if (cb.Checked)
            {
                _cmbPorts[index].Enabled = true;
                _cmbDatabits[index].Enabled = true;
                _cmbParitys[index].Enabled = true;
                _cmbStopbits[index].Enabled = true;
            }
            else
            {
                _cmbPorts[index].Enabled = false;
                _cmbDatabits[index].Enabled = false;
                _cmbParitys[index].Enabled = false;
                _cmbStopbits[index].Enabled = false;
            }
        }

        private void Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the controls are locked; otherwise the open tab is recorded
            // for the next Config_Load.
            if (!this._keepTab)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                this.SelectedTab = this.tabControl1.SelectedIndex;
            }
        }

        /// <summary>
        /// Returns false when MainObj is null, and the OK and Cancel handlers then close the form
        /// at once.
        /// </summary>
        public bool ExecuteDetectModel()
        {
            bool ret = false;

            if (this.MainObj != null)
            {
                ret = this.MainObj.ExecuteDetectModel(this);
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the rate, TAP, count and data-format lists from ProductInfo, which may have
        /// changed. When _closeFormDetectModelDone is set, a "-" rate from MainObj restarts the
        /// application, and any other rate sends AcclRange to RequestSettingofSampling before the
        /// form closes.
        /// </summary>
        public void FinishDetectModel()
        {
            UpdateDataOutputRateComboboxItems();
            UpdateTapComboboxItems();
            UpdateCountComboboxItems();
            UpdateDataFormatComboboxItems();
            if (_closeFormDetectModelDone)
            {
                if (MainObj.GetDataOutputRate() == "-")
                {
                    System.Windows.Forms.Application.Restart();
                }
                else
                {
                    MainObj.RequestSettingofSampling(AcclRange);
                }
                this.Close();
            }
        }

        /// <summary>
        /// False locks the buttons and all editable settings; true enables them again. True enables
        /// every row's group and combos, whatever its connect box or ConnectNumber. _keepTab
        /// follows status, so tab changes and closing are blocked while status is false.
        /// </summary>
        public void EnabledButtonsDetectModel(bool status)
        {
            this.btnOk.Enabled = status;
            this.btnApply.Enabled = status;
            this.btnCancel.Enabled = status;

            for (int i = 0; i < IMU_NUM; i++)
            {
                _chkConnects[i].Enabled = status;
                _grpSerials[i].Enabled = status;
                _cmbPorts[i].Enabled = status;
                _cmbDatabits[i].Enabled = status;
                _cmbParitys[i].Enabled = status;
                _cmbStopbits[i].Enabled = status;
            }
            this.rbBaud230400.Enabled = status;
            this.rbBaud460800.Enabled = status;
            for (int i = 0; i < _cmbDatabits.Length; i++)
            {
                _cmbDatabits[i].Enabled = status;
            }
            this.tabpSerial.Refresh();

            this.cmbDataOutputRate.Enabled = status;
            this.cmbTap.Enabled = status;
            this.cmbDataFormat.Enabled = status;
            this.cmbCountFormat.Enabled = status;
            this.cmbAngleOutput.Enabled = status;
            this.chkAngle.Enabled = status;
            this.chkQuaternion.Enabled = status;
            this.cmbEulerDataFormat.Enabled = status;
            this.cmbProfile.Enabled = status;
            this.cmbAcclRange.Enabled = status;
            if (IniCtrl._sectionModel.Euler == LogEnableDisableType.ON)
            {
                for (int i = 0; i < IMU_NUM; i++)
                {
                    _cmbBasicOrientation[i].Enabled = status;
                }
            }
            this.tabpImu.Refresh();

            this.cmbDelimiter.Enabled = status;
            this.cmbUnit.Enabled = status;
            this.cmbGyroUnit.Enabled = status;
            this.cmbAcclUnit.Enabled = status;
            this.cmbEulerUnit.Enabled = status;
            this.cmbCheckSumOutput.Enabled = status;
            this.cmbSelectCondition.Enabled = status;
            this.txDivideSamples.Enabled = status;
            this.txConditionCount.Enabled = status;
            this.dtpDate.Enabled = status;
            this.dtpTime.Enabled = status;
            this.chkTerminationCondition.Enabled = status;
            this.chkStartTime.Enabled = status;
            this.tabpLog.Refresh();

            this.cmbRangeGyro.Enabled = status;
            this.cmbRangeGyro.Enabled = status;
            this.cmbRangeAccl.Enabled = status;
            this.tabpGraph.Refresh();

            _keepTab = status;
        }

        /// <summary>
        /// ResetCount holds item text, and SaveValues writes cmbCountFormat.Text into it.
        /// "ResetCount" reselects index 1; anything unmatched selects index 0, "SamplingCount".
        /// </summary>
        private void UpdateCountComboboxItems()
        {
            this.cmbCountFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountFormat.Items.Clear();
            this.cmbCountFormat.Items.Add("SamplingCount");
            this.cmbCountFormat.Items.Add("ResetCount");

            int value = cmbCountFormat.FindStringExact(IniCtrl._sectImuConfig.ResetCount.ToString(_cult));

            if (value != -1)
            {
                cmbCountFormat.SelectedIndex = value;
            }
            else
            {
                cmbCountFormat.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The item order defines the indexes stored in ProductInfo. Mode 0 is inclinometer and 1
        /// is Euler angle, Profile 0 to 2 are mode A to C, and Euler format index 1 is 32-bit.
        /// </summary>
        private void UpdateEulerComboboxItems()
        {
            this.cmbAngleOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAngleOutput.Items.Clear();
            this.cmbAngleOutput.Items.Add("Absolute Inclinometer Mode");
            this.cmbAngleOutput.Items.Add("Euler Angle Mode");

            this.cmbEulerDataFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEulerDataFormat.Items.Clear();
            this.cmbEulerDataFormat.Items.Add("16bit");
            this.cmbEulerDataFormat.Items.Add("32bit");

            this.cmbProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProfile.Items.Clear();
            this.cmbProfile.Items.Add("mode A");
            this.cmbProfile.Items.Add("mode B");
            this.cmbProfile.Items.Add("mode C");

            this.cmbAngleOutput.SelectedIndex = ProductInfo.Mode;
            this.cmbProfile.SelectedIndex = ProductInfo.Profile;

            if (ProductInfo.IsFormat32bitEuler)
                this.cmbEulerDataFormat.SelectedIndex = 1;
            else
                this.cmbEulerDataFormat.SelectedIndex = 0;
        }

        private void cmbSelectCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "Time" shows seconds; every other selection shows samples.
            if (cmbSelectCondition.Text == "Time")
            {
                lblTerminationConditionUnit.Text = "seconds";
            }
            else
            {
                lblTerminationConditionUnit.Text = "samples";
            }
        }

        private void txConditionCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字とBack Spaceキー以外の入力を無効にする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void txConditionCount_Validating(object sender, CancelEventArgs e)
        {
            // 数字以外は無効にする
            int count;
            // Text that does not parse as an int, such as empty text, is replaced with "1".
            if (!int.TryParse(txConditionCount.Text, out count))
            {
                this.txConditionCount.Text = "1";
            }
        }

        private void cmbDataOutputRate_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns the burst byte length for the current selections. The two USB IDs return a fixed
        /// 22. Otherwise the checksum adds 2, and a base length is chosen from the data format
        /// (index 1 is 32-bit), the angle and quaternion boxes, and the Euler format. With 16-bit
        /// data, angle only, 16-bit Euler and checksum ON, the result is 2 + 24 = 26.
        /// </summary>
        private int CalcBurstCommandLength()
        {
            int length = 0;

            if (ProductInfo.ID == ImuProductID.USB_G1_V34_US || ProductInfo.ID == ImuProductID.USB_G1_V34)
                return 22;

            if (cmbCheckSumOutput.SelectedIndex != 0)
            {
                length += 2;
            }

            if (this.cmbDataFormat.SelectedIndex == 1)
            {
                if (chkAngle.Checked)
                {
                    if (chkQuaternion.Checked)
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 60 : 46;
                    }
                    else
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 44 : 38;
                    }
                }
                else
                {
                    if (chkQuaternion.Checked)
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 48 : 40;
                    }
                    else
                    {
                        // 32-bit data with no attitude output is 32 bytes; adding the checksum
                        // gives 34, which is below the 43 threshold, so only 2000 sps is dropped.
                        length += 32;
                    }
                }
            }
            else
            {
                if (chkAngle.Checked)
                {
                    if (chkQuaternion.Checked)
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 46 : 32;
                    }
                    else
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 30 : 24;
                    }
                }
                else
                {
                    if (chkQuaternion.Checked)
                    {
                        length += (cmbEulerDataFormat.SelectedIndex == 1) ? 34 : 26;
                    }
                    else
                    {
                        // 16-bit data with no attitude output is 18 bytes; even with the checksum
                        // it is 20, not over 21, so the full rate list is kept.
                        length += 18;
                    }
                }
            }
            return length;
        }

        /// <summary>
        /// Recomputes the burst length and rebuilds the rate list only when the length changed or
        /// force is set. Unlike UpdateDataOutputRateComboboxItems, it trims by the computed length,
        /// may raise the TAP selection, updates the orientation panel and diagram, and reports any
        /// forced change in a single message box.
        /// </summary>
        private void TempUpdateDataOutputRateComboboxItems(bool force)
        {
            string message = "";
            int length = CalcBurstCommandLength();
            if (force || length != _burstLength)
            {
                _burstLength = length;
                string previousRate = this.cmbDataOutputRate.Text;
                this.cmbDataOutputRate.Items.Clear();
                if ((ProductInfo.ID == ImuProductID.USB_G1_V34_US) || (ProductInfo.ID == ImuProductID.USB_G1_V34))
                {
                    this.cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEV340);
                    if (ProductInfo.ID == ImuProductID.USB_G1_V34_US) this.cmbDataOutputRate.Items.RemoveAt(0);
                }
                else
                {
                    this.cmbDataOutputRate.Items.AddRange(SPS_LIST_TYPEG320);
                    // A length of 26 drops 2000 sps and moves TAP index 0 up to 1. A length of 46
                    // also drops 1000 and raises any TAP below index 2 to 2, and that message
                    // replaces the first one.
                    if (length > 21)
                    {
                        this.cmbDataOutputRate.Items.RemoveAt(this.cmbDataOutputRate.Items.Count - 1);
                        if (this.cmbTap.SelectedIndex == 0)
                        {
                            this.cmbTap.SelectedIndex = 1;
                            message = "Filter TAP Number changed to TAP2(Moving-Ave.)";
                        }
                    }
                    if (length > 43)
                    {
                        this.cmbDataOutputRate.Items.RemoveAt(this.cmbDataOutputRate.Items.Count - 1);
                        if (this.cmbTap.SelectedIndex < 2)
                        {
                            this.cmbTap.SelectedIndex = 2;
                            message = "Filter TAP Number changed to TAP4(Moving-Ave.)";
                        }
                    }
                }
                int index = this.cmbDataOutputRate.Items.Count - 1;
                double rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                while (rate > IniCtrl._sectionModel.Rate_Max)
                {
                    this.cmbDataOutputRate.Items.RemoveAt(index);
                    index--;
                    rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                }

                if (chkAngle.Checked || chkQuaternion.Checked)
                {
                    while (rate > 500) // 1000
                    {
                        this.cmbDataOutputRate.Items.RemoveAt(index);
                        index--;
                        rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                    }
                    if (ProductInfo.ID == ImuProductID.G370PDC0 || ProductInfo.ID == ImuProductID.G370PDG0 ||
                        (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x2)
                       )
                    {
                        while (rate > 200) // G370Angle 200sps
                        {
                            this.cmbDataOutputRate.Items.RemoveAt(index);
                            index--;
                            rate = double.Parse((string)this.cmbDataOutputRate.Items[index]);
                        }
                        this.cmbDataOutputRate.Items.RemoveAt(7);
                        index -= 1;
                    }
                    // With the pointer over a box, the rate is forced to 200 and TAP to index 4.
                    // Earlier messages are cleared first so that only these changes are reported.
                    // If Rate_Max has already removed "200", the lookup below falls back to the
                    // top item.
                    if (_angleCheck)
                    {
                        message = "";
                        if (previousRate != "200")
                        {
                            message = "Data Output Rate changed to 200sps";
                            previousRate = "200";
                        }
                        if (this.cmbTap.SelectedIndex != 4)
                        {
                            this.cmbTap.SelectedIndex = 4;
                            if (message != "")
                                message += "\n";
                            message += "Filter TAP Number changed to TAP16(Moving-Ave.)";
                        }
                    }
                    // The orientation panel is editable only while attitude output is on.
                    panelBasicOrientation.Enabled = true;
                    if (ProductInfo.ID == ImuProductID.G370PDG0 ||
                        (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x02)
                       )
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF_G370;
                    else if (ProductInfo.ID == ImuProductID.G366PDG0 || ProductInfo.ID == ImuProductID.G330PDG0)
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF_G366_G330;
                    else
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_EKF;
                }
                else
                {
                    panelBasicOrientation.Enabled = false;
                    if (ProductInfo.ID == ImuProductID.G370PDG0 ||
                        (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version > 0x02)
                       )
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_G370;
                    else
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP;
                    if (ProductInfo.ID == ImuProductID.G370PDC0 ||
                        (ProductInfo.ID == ImuProductID.G1_V37_E1 && ProductInfo.Version >= 0x13)
                       )
                        pictureBox2.Image = ImuLogger.Properties.Resources.RATE_TAP_G370_0x2913;
                }
                // If the previous rate is no longer listed, the fastest remaining item is
                // selected.
                int findIndex = this.cmbDataOutputRate.FindStringExact(previousRate);
                if (findIndex == -1)
                    findIndex = index;
                this.cmbDataOutputRate.SelectedIndex = findIndex;
                // All changes are shown in one box, with their lines joined by a newline.
                if (message != "")
                    System.Windows.Forms.MessageBox.Show(message);
            }
            // Cleared after every call, even when nothing was rebuilt; the next MouseMove over a
            // box sets it again.
            _angleCheck = false;
        }

        /// <summary>
        /// Wired to the angle, quaternion, Euler-format and data-format controls. It is not forced,
        /// so only a real change in length rebuilds the list.
        /// </summary>
        private void ChangeCommandLength(object sender, EventArgs e)
        {
            TempUpdateDataOutputRateComboboxItems(false);
        }

        private void txDivideSamples_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Values from 1 to 99 are replaced with 100, while 0 is kept as unlimited. Non-numeric
            // input shows a message and cancels validation.
            if (e.IsValidInput)
            {
                // Verify that there is not too few input data.
                if (int.Parse(txDivideSamples.Text) < 100 && int.Parse(txDivideSamples.Text) != 0)
                {
                    System.Windows.Forms.MessageBox.Show("The minimum input value is 100.");
                    txDivideSamples.Text = "100";
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please enter a numerical value.");
                e.Cancel = true;
            }
        }

        private void txConditionCount_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Non-numeric input shows a message; setting Cancel fails the control's validation so
            // the value is not accepted as is.
            if (!e.IsValidInput)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a numerical value.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Entering the angle box with the pointer arms _angleCheck for the next CheckedChanged,
        /// and MouseLeave disarms it.
        /// </summary>
        private void chkAngle_MouseMove(object sender, MouseEventArgs e)
        {
            _angleCheck = true;
        }

        private void chkAngle_MouseLeave(object sender, EventArgs e)
        {
            _angleCheck = false;
        }

        /// <summary>
        /// Same arming for the quaternion box, so either box can trigger the 200 sps and TAP16
        /// defaults.
        /// </summary>
        private void chkQuaternion_MouseMove(object sender, MouseEventArgs e)
        {
            _angleCheck = true;
        }

        private void chkQuaternion_MouseLeave(object sender, EventArgs e)
        {
            _angleCheck = false;
        }
    }
}
