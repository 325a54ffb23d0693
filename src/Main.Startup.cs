/*
 * Startup half of the main form. On load it reads the settings file and asks for licence agreement
 * if none is stored. It then builds one serial port, parser and device controller per port, sets
 * up labels, units and the three graphs, and tries to connect the first IMU that answers. Reading
 * the device settings is a polled state machine: ExecuteImuSetting sends the model query and
 * starts timImuSetting, Main_ReadEventImuSetting parses each reply into fields and sets a "Done"
 * status, and timImuSetting_Tick turns each Done into the next request until product info arrives,
 * a read fails or 10 s pass. SetIMUData applies model-dependent flags, picture, name and scale
 * factors on the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ImuLib;

namespace ImuLogger
{
    public partial class Main : Form
    {
        #region [Main_Load]
        /// <summary>
        /// Runs once when the form loads. All setup sits in one try, so any exception shows the
        /// start error and closes the form. The finally block runs on every path, including errors
        /// and a declined licence.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                #region Parameter初期化
                // Counters and cached register values start from fixed values, so nothing from an
                // earlier run is kept before the device is read.
                _counter = 0;
                _startTicks = 0;
                _refreshCounter = 0;
                _refreshValue = 0x00;

                _getDataOutputRateCommand = _defaultValue;
                _getTapCommand = _defaultValue;
                _getBurstOutput = _defaultValue;
                _getBurstBitLength = _defaultValue;
                _getEkfOutput = _defaultValue;
                _getEkfOrientation = _defaultValue;
                _getAttProfile = _defaultValue;
                _getAcclRange = _defaultValue;

                _connectedImuNo = 0x00;
                #endregion

                // The settings file is named after the executable without its extension. Opening
                // it fills the static IniCtrl sections that the rest of this method reads.
                _iniCtrl = new IniCtrl();
                string iniFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                _iniCtrl.Open(iniFileName);
                // Agree 0 means no agreement is stored yet. Accepting stores 311 and saves, so the
                // dialog is skipped on the next start. Declining closes the form, and because
                // Agree stays 0 the setup block below is skipped.
                if (IniCtrl._sectLog.Agree == 0)
                {
                    License license = new License();
                    license.ShowDialog();
                    if (license.isAgree == true)
                    {
                        IniCtrl._sectLog.Agree = 311;
                        _iniCtrl.Save();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                // Setup runs only when the stored agreement value is exactly 311. Any other value
                // skips it, and only the finally block runs.
                if (IniCtrl._sectLog.Agree == 311)
                {
                    // _usableItems caps how many ports ExecuteImuSetting tries, in order from port
                    // 0.
                    _usableItems = IniCtrl._sectSerialConfig.ConnectNumber;
                    // The log folder is created up front so later log writes find it.
                    // CreateDirectory also creates any missing parent folders.
                    if (!Directory.Exists(IniCtrl._sectLog.FilePath))
                    {
                        Directory.CreateDirectory(IniCtrl._sectLog.FilePath);
                    }

                    #region Serial classのインスタンスを6つ生成する
                    // All IMU_NUM slots are filled whatever ConnectNumber is, so code indexing
                    // these arrays by port never meets null. The minimal controllers are replaced
                    // by model-specific ones once the model is detected in timImuSetting_Tick.
                    for (int portNo = 0; portNo < IMU_NUM; portNo++)
                    {
                        _serials[portNo] = new Serial(portNo);
                        _parsers[portNo] = new Parser();
                        _deviceControllers[portNo] = new DeviceController_Minimum();
                    }
                    #endregion
                    #region Graph classのインスタンスを生成する
                    _g = new GraphG();
                    _ga = new GraphA();
                    _ge = new GraphE();
                    // All three graphs share one handler, so scrolling in any of them selects the
                    // same IMU in the combo box.
                    _g.SelectImuEvent += _g_SelectIMUEvent;                     // スクロールで見るIMUを指定させる処理
                    _ga.SelectImuEvent += _g_SelectIMUEvent;                     // スクロールで見るIMUを指定させる処理
                    _ge.SelectImuEvent += _g_SelectIMUEvent;                     // スクロールで見るIMUを指定させる処理
                    #endregion

                    BtnSampling.Text = SamplingLabel.Start;
                    BtnSampling.ForeColor = Color.Blue;
                    StartPosition = FormStartPosition.CenterScreen;
                    // Intervals are in milliseconds. timImuSetting's interval is also what
                    // timImuSetting_Tick adds to its elapsed-time counter for the 10 s timeout.
                    timElapsed.Interval = 100;                           //タイマー周期
                    timCalibrationTest.Interval = 100;
                    timImuSetting.Interval = 100;
                    timDetectModel.Interval = 100;
                    timRefresh.Interval = 150;

                    // The register tab stays only when Register is exactly 1. LogMode 1 shows the
                    // log-mode check box.
                    if (IniCtrl._sectSensing.Register != 1)
                    {
                        tabcMain.TabPages.Remove(tabpRegister);
                    }
                    if (IniCtrl._sectSensing.LogMode == 1)
                    {
                        chkLogMode.Visible = true;
                    }

                    //ラベル合わせ
                    lblGxdps.Text = IniCtrl._sectDisplay.UnitGyro;
                    // Gyro and Euler unit labels show the configured unit strings as they are.
                    // Accelerometer labels are always set to mG first.
                    lblGydps.Text = IniCtrl._sectDisplay.UnitGyro;
                    lblGzdps.Text = IniCtrl._sectDisplay.UnitGyro;

                    lblAxmg.Text = "mG";
                    lblAymg.Text = "mG";
                    lblAzmg.Text = "mG";
                    lblAtotal.Text = "mG";
                    // SelectedText inserts at the caret, so the order matters: "m/s" at the normal
                    // baseline, then a 5-pixel raise for "2", then a reset to 0 so later text is
                    // not raised.
                    RtbAxmg.SelectedText = "m/s";
                    RtbAxmg.SelectionCharOffset = 5;       // SuperScript
                    RtbAxmg.SelectedText = "2";
                    RtbAxmg.SelectionCharOffset = 0;

                    RtbAymg.SelectedText = "m/s";
                    RtbAymg.SelectionCharOffset = 5;       // SuperScript
                    RtbAymg.SelectedText = "2";
                    RtbAymg.SelectionCharOffset = 0;

                    RtbAzmg.SelectedText = "m/s";
                    RtbAzmg.SelectionCharOffset = 5;       // SuperScript
                    RtbAzmg.SelectedText = "2";
                    RtbAzmg.SelectionCharOffset = 0;

                    RtbTotal.SelectedText = "m/s";
                    RtbTotal.SelectionCharOffset = 5;       // SuperScript
                    RtbTotal.SelectedText = "2";
                    RtbTotal.SelectionCharOffset = 0;
                    // Exact, case-sensitive match. Only "m/s2" shows the superscript boxes; any
                    // other unit string hides them.
                    if (IniCtrl._sectDisplay.UnitAccl == "m/s2")
                    {
                        RtbAxmg.Visible = true;
                        RtbAymg.Visible = true;
                        RtbAzmg.Visible = true;
                        RtbTotal.Visible = true;
                    }
                    else
                    {
                        RtbAxmg.Visible = false;
                        RtbAymg.Visible = false;
                        RtbAzmg.Visible = false;
                        RtbTotal.Visible = false;
                    }


                    lblRolldeg.Text = IniCtrl._sectDisplay.UnitEuler;
                    lblPitchdeg.Text = IniCtrl._sectDisplay.UnitEuler;
                    lblYawdeg.Text = IniCtrl._sectDisplay.UnitEuler;

                    // The graphs get the same unit strings as the labels, so plotted values and
                    // labels agree.
                    _g.UnitGyro = IniCtrl._sectDisplay.UnitGyro;
                    _ga.UnitAccl = IniCtrl._sectDisplay.UnitAccl;
                    _ge.UnitEuler = IniCtrl._sectDisplay.UnitEuler;


                    //Version情報
                    lblVersion.Text = "Version : " + Assembly.GetExecutingAssembly().GetName().Version.ToString(2);

                    AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                    lblCopyright.Text = copyright.Copyright;

                    AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                    this.Text = title.Title;
                    Icon = ImuLogger.Properties.Resources.G1logo2;


                    // Invariant culture is used for formatting in this form, so numbers are
                    // written with '.' whatever the machine's locale.
                    _cult = System.Globalization.CultureInfo.InvariantCulture;

                    // Only SaveOn 1 checks the save box; any other value clears it.
                    if (IniCtrl._sectLog.SaveOn == 1)
                    {
                        chkSave.Checked = true;
                    }
                    else
                    {
                        chkSave.Checked = false;
                    }


                    _cmbSelectedIndex = 0;
                    CmbImuSelect.DropDownStyle = ComboBoxStyle.DropDownList;


                    // One entry per configured IMU, numbered from 1: ConnectNumber 3 gives "IMU1",
                    // "IMU2", "IMU3". With ConnectNumber 0 the list is empty, and setting index 0
                    // throws, which the catch turns into the start error.
                    for (int i = 0; i < IniCtrl._sectSerialConfig.ConnectNumber; i++)
                    {
                        CmbImuSelect.Items.Add(string.Format(_cult, "IMU{0:D}", i + 1));
                    }
                    CmbImuSelect.SelectedIndex = _cmbSelectedIndex;


                    //--- Calibration Label ---
                    #region Label1-6 & Calibration1-6 & SelfTest1-6
                    _lblCalibrations[0] = lblCalibration1;
                    _lblCalibrations[1] = lblCalibration2;
                    _lblCalibrations[2] = lblCalibration3;
                    _lblCalibrations[3] = lblCalibration4;
                    _lblCalibrations[4] = lblCalibration5;
                    _lblCalibrations[5] = lblCalibration6;
                    _lblSelfTests[0] = lblSelfTest1;
                    _lblSelfTests[1] = lblSelfTest2;
                    _lblSelfTests[2] = lblSelfTest3;
                    _lblSelfTests[3] = lblSelfTest4;
                    _lblSelfTests[4] = lblSelfTest5;
                    _lblSelfTests[5] = lblSelfTest6;
                    #endregion

                    #region rdoImu1-rdoImu6
                    // The arrays map port index 0–5 to its controls, so the loop below can show or
                    // hide port i's controls by index. Each array must hold at least IMU_NUM
                    // entries.
                    _rdoImus[0] = rdoImu1;
                    _rdoImus[1] = rdoImu2;
                    _rdoImus[2] = rdoImu3;
                    _rdoImus[3] = rdoImu4;
                    _rdoImus[4] = rdoImu5;
                    _rdoImus[5] = rdoImu6;
                    #endregion

                    #region lblOption
                    _lblOptions[0] = lblOption1;
                    _lblOptions[1] = lblOption2;
                    _lblOptions[2] = lblOption3;
                    _lblOptions[3] = lblOption4;
                    _lblOptions[4] = lblOption5;
                    _lblOptions[5] = lblOption6;
                    #endregion

                    // The debug group and text box are both hidden and disabled.
                    grDebug.Enabled = false;
                    grDebug.Visible = false;
                    txtDebug.Enabled = false;
                    txtDebug.Visible = false;

                    _bDispOR = 0;

                    // Ports below ConnectNumber show their radio button, calibration label and
                    // self-test label; the rest are hidden. For example, ConnectNumber 2 shows
                    // them for ports 0 and 1 only. The option labels are not touched here.
                    for (int i = 0; i < IMU_NUM; i++)
                    {
                        bool bEnable;

                        if (i < IniCtrl._sectSerialConfig.ConnectNumber)
                        {
                            bEnable = true;
                        }
                        else
                        {
                            bEnable = false;
                        }
                        _rdoImus[i].Visible = bEnable;
                        _lblCalibrations[i].Visible = bEnable;
                        _lblSelfTests[i].Visible = bEnable;
                    }

                    // The layout starts without the Euler display, at the normal measurement
                    // height and control width.
                    GrpEuler.Visible = false;
                    BtnEuler.Visible = false;
                    groupBox15.Height = NORMAL_MEASURE_HEIGHT;
                    grpSamplingControl.Width = NORMAL_CONTROL_WIDTH;

                    // On failure the placeholders show "-", the second tab is selected and the
                    // no-IMU message appears. On success, detection goes on asynchronously through
                    // timImuSetting, and the custom label is created and brought to the front.
                    if (!ExecuteImuSetting())
                    {
                        txDataOutputRate.Text = "-";
                        txTap.Text = "-";
                        lblModelName.Hide();
                        tabcMain.SelectedIndex = 1;
                        MessageBox.Show(String.Format(_cult, ErrorMessageNoIMU), string.Empty,
                                        MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
                    }
                    else
                    {
                        createCustomLabel();
                        MessageLabel.BringToFront();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(_cult, "Application Start error.\n{0}", ex.Message), string.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
                this.Close();
            }
            finally
            {
                // Unless Cal is exactly 1, calibration buttons, their group and the six per-port
                // calibration labels are hidden. This also hides labels made visible by the port
                // loop above.
                if (IniCtrl._sectCal.Cal != 1)
                {
                    btnCalibration.Visible = false;
                    btnCalibrationReset.Visible = false;
                    groupBox14.Visible = false;

                    lblCalibration1.Visible = false;
                    lblCalibration2.Visible = false;
                    lblCalibration3.Visible = false;
                    lblCalibration4.Visible = false;
                    lblCalibration5.Visible = false;
                    lblCalibration6.Visible = false;
                }
            }
        }
        #endregion

        #region [DispIMUScaleFactorRangeData]
        /// <summary>
        /// Shows the current model's gyro and accelerometer scale factor and range in the
        /// configured units. Values come from IniCtrl._sectionModel, which SetSectionModelData
        /// fills and CheckAcclRange may overwrite, so this runs after either.
        /// </summary>
        private void DispIMUScaleFactorRangeData()
        {
            if (IniCtrl._sectDisplay.UnitGyro == "rad/s")
            {
                // pi/180 converts degrees to radians. Example: 0.016 dps/LSB gives 0.00027925
                // rad/s/LSB, and a 450 dps range shows 7.85398163.
                double gyroScale = IniCtrl._sectionModel.Gyro_SF * (Math.PI / 180);
                lblGyroScaleFactor.Text = gyroScale.ToString("F8", _cult);
                lblGyroScaleUnit.Text = "Gyro Scale Factor(rad/s/LSB) :";
                lblGyroRangeUnit.Text = "Gyro Range(rad/s) :";
                gyroScale = IniCtrl._sectionModel.Gyro_Range * (Math.PI / 180);
                lblGyroRange.Text = gyroScale.ToString("F8", _cult);
            }
            else
            {
                lblGyroScaleUnit.Text = "Gyro Scale Factor(dps/LSB) :";
                lblGyroRangeUnit.Text = "Gyro Range(dps) :";
                // The unconverted branches call ToString without the invariant culture, so their
                // decimal separator follows the machine's locale, unlike the converted values.
                lblGyroScaleFactor.Text = IniCtrl._sectionModel.Gyro_SF.ToString();
                lblGyroRange.Text = IniCtrl._sectionModel.Gyro_Range.ToString();
            }

            if (IniCtrl._sectDisplay.UnitAccl == "m/s2")
            {
                // 0.00980665 is standard gravity (9.80665 m/s²) divided by 1000, turning mG into
                // m/s². Example: 0.25 mG/LSB gives 0.00245166, and 8000 mG gives 78.45320000.
                double acclScale = IniCtrl._sectionModel.Accl_SF * 0.00980665;
                lblAcclScaleFactor.Text = acclScale.ToString("F8", _cult);
                lblAcclScaleUnit.Text = "Accl Scale Factor(m/s2/LSB) :";
                lblAcclRangeUnit.Text = "Accl Range(m/s2) :";
                acclScale = IniCtrl._sectionModel.Accl_Range * 0.00980665;
                lblAcclRange.Text = acclScale.ToString("F8", _cult);
            }
            else
            {
                lblAcclScaleUnit.Text = "Accl Scale Factor(mG/LSB) :";
                lblAcclRangeUnit.Text = "Accl Range(mG) :";
                lblAcclScaleFactor.Text = IniCtrl._sectionModel.Accl_SF.ToString();
                lblAcclRange.Text = IniCtrl._sectionModel.Accl_Range.ToString();
            }
        }
        #endregion

        #region [SetIMUData]
        /// <summary>
        /// メインスレッド経由で呼ばれるデバイス依存情報の反映処理
        /// </summary>
        private void SetIMUData()
        {
            // Off the UI thread, the method re-runs itself there through Invoke, which waits for
            // it to finish. Any exception, whether from Invoke or from the re-run body, is
            // dropped, and the call returns.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new SetIMUSettingDelegate(SetIMUData));
                }
                catch
                {
                }
                return;
            }

            // SetSectionModelData refreshes IniCtrl._sectionModel, which the picture, name and
            // scale display read afterwards, so it must come first.
            if (_iniCtrl != null)
            {
                _iniCtrl.SetSectionModelData();

                // IsEKFProfile is true for ID6 and ID9 from version 20, for ID11 from version 19,
                // and for ID12 or ID13 at any version. Example: ID11 at version 19 is true, ID6 at
                // version 19 is false. timImuSetting_Tick uses it to keep quaternion output and to
                // decide whether to read GlobCommand2.
                if ((ProductInfo.ID == ImuProductID.ID6 &&
                                  ProductInfo.Version >= 20) ||
                    (ProductInfo.ID == ImuProductID.ID9 &&
                                  ProductInfo.Version >= 20) ||
                    (ProductInfo.ID == ImuProductID.ID11 &&
                                  ProductInfo.Version >= 19) ||
                    (ProductInfo.ID == ImuProductID.ID12 ||
                     ProductInfo.ID == ImuProductID.ID13))
                {
                    ProductInfo.IsEKFProfile = true;
                }
                else
                {
                    ProductInfo.IsEKFProfile = false;
                }

                // Only these five IDs mark a switchable range. For them, timImuSetting_Tick reads
                // GlobCommand3 and CheckAcclRange resets the accelerometer scale.
                if (ProductInfo.ID == ImuProductID.ID12 ||
                    ProductInfo.ID == ImuProductID.ID13 ||
                    ProductInfo.ID == ImuProductID.ID18 ||
                    ProductInfo.ID == ImuProductID.ID14 ||
                    ProductInfo.ID == ImuProductID.ID16)
                {
                    ProductInfo.IsSwitchingRange = true;
                }
                else
                {
                    ProductInfo.IsSwitchingRange = false;
                }

                SetIMUImage();
                SetModelName();
                DispIMUScaleFactorRangeData();
            }
        }
        #endregion

        #region [SetIMUImage]
        /// <summary>
        /// IMU製品画像の反映
        /// </summary>
        void SetIMUImage()
        {
            // The picture is chosen by matching Pict against fixed resource names. Any name that
            // matches none gets the generic G3xx picture.
            if (IniCtrl._sectionModel.Pict.CompareTo("V2") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.V2;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G365") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G365;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G370") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G370;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G366") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G366;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G330") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G330;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G370G") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G370G;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G370T") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G370T;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G570") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G570;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G355") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G355;
            }
            else if (IniCtrl._sectionModel.Pict.CompareTo("G325") == 0)
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G325;
            }
            else
            {
                this.pictureBox1.Image = ImuLogger.Properties.Resources.G3xx;
            }
        }
        #endregion

        #region [SetModelName]
        /// <summary>
        /// ModelNameとして表示する文字列を変更する
        /// </summary>
        void SetModelName()
        {
            // Making the picture box the parent makes the transparent background show the picture
            // and the Location relative to it. AutoSize and Text are set before measuring, so the
            // width below fits the text.
            lblModelName.BackColor = Color.Transparent;
            lblModelName.Parent = pictureBox1;
            lblModelName.AutoSize = true;
            lblModelName.Text = IniCtrl._sectionModel.Model;
            lblModelName.ForeColor = Color.Black;

            // The name is right-aligned on the picture. For example, a 200-pixel picture with an
            // 80-pixel label gives x = 120. A label wider than the picture is clipped to its width
            // at x = 0. A ClientRectangle's Y is always 0, so the label sits on the top edge.
            int parentX = 0;
            if (this.pictureBox1.ClientRectangle.Width < lblModelName.ClientRectangle.Width)
            {
                lblModelName.AutoSize = false;
                lblModelName.Width = this.pictureBox1.ClientRectangle.Width;
            }
            else
            {
                parentX = this.pictureBox1.ClientRectangle.Width - lblModelName.ClientRectangle.Width;
            }

            int parentY = lblModelName.ClientRectangle.Y;
            // Any failure to place the label is ignored, and the label is shown anyway.
            try
            {
                lblModelName.Location = new Point(parentX, parentY);
            }
            catch
            {
            }
            lblModelName.Show();
        }
        #endregion


        /// <summary>
        /// Keeps the combo box and the cached index in step. SelectIMU must be below the combo's
        /// item count (ConnectNumber), or the SelectedIndex setter throws.
        /// </summary>
        private void _g_SelectIMUEvent(int SelectIMU)
        {
            CmbImuSelect.SelectedIndex = SelectIMU;
            _cmbSelectedIndex = SelectIMU;
        }


        #region [Main_ReadEventImuSetting]
        /// <summary>
        /// Tries ports in order and uses only the first that connects for the settings read,
        /// storing it as both _connectedImuNo and FirstConnectIMU. It returns false if none
        /// connects, or after an IOException, which disconnects. It returns true as soon as the
        /// model query is sent; the answers are handled later by Main_ReadEventImuSetting and
        /// timImuSetting_Tick.
        /// </summary>
        bool ExecuteImuSetting()
        {
            bool isFound = false;
            _getDataOutputRateCommand = _defaultValue;
            _getTapCommand = _defaultValue;

            _connectedImuNo = 0x00;

            try
            {

                for (int i = 0; i < _usableItems; i++)
                {
                    if (Connecting(i, ConnectMode.ImuSetting) == ConnectError.NoErr)
                    {
                        _connectedImuNo = i;
                        FirstConnectIMU = i;
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    return false;
                }

                // Mode and status are set before the query is sent, so a reply that arrives at
                // once passes the mode check in Main_ReadEventImuSetting.
                _nowMode = ConnectMode.ImuSetting;
                _imuSettingStatus = ImuSettingStatus.Init;

                #region 
                // CountFormat decides which counter name string goes into ResetCount.
                if (IniCtrl._sectLog.CountFormat == LogCountFormat.Mode1)
                {
                    IniCtrl._sectImuConfig.ResetCount = "ResetCount";
                }
                else
                {
                    IniCtrl._sectImuConfig.ResetCount = "SamplingCount";
                }

                // The Euler-related flags are cleared so that values from an earlier detection do
                // not carry over. They are set again from the device registers at EkfCtrlDone.
                if (IniCtrl._sectLog.DataFormat == LogDataFormat.Mode1)
                {
                    ProductInfo.IsFormat32bit = true;
                }
                else
                {
                    ProductInfo.IsFormat32bit = false;
                }
                ProductInfo.IsEuler = false;
                ProductInfo.Mode = 0;
                ProductInfo.IsAngleOutput = false;
                ProductInfo.IsQuaternionOutput = false;
                ProductInfo.IsFormat32bitEuler = false;
                #endregion

                DeviceController.RequestDetectModel(_serials[_connectedImuNo]);

                EnabledButtons(ConnectMode.ImuSetting, false);

                timImuSetting.Enabled = true;

                // _keikajikan is the elapsed-time counter for the 10 s timeout in
                // timImuSetting_Tick, so resetting it here starts that timeout.
                _keikajikan = 0;


                return true;
            }
            catch (IOException)
            {
                DisconnectImus(ConnectMode.ImuSetting);
            }

            return false;
        }

        /// <summary>
        /// Received-data handler. It does nothing unless the form is in ImuSetting mode, and it
        /// always parses with the controller of _connectedImuNo, whatever id says. Each case copies
        /// the parsed values into fields and sets a status that the timer acts on; only the
        /// model-detection cases send a follow-up query directly.
        /// </summary>
        void Main_ReadEventImuSetting(int id, byte[] msg, int length)
        {
            if (_nowMode != ConnectMode.ImuSetting)
            {
                return;
            }
            DeviceController deviceController = _deviceControllers[_connectedImuNo];
            switch (deviceController.ParseBytes(msg))
            {
                // For ID2, ID7, ID12 and ID14 the first answer is not final, and a second
                // identification query is sent, whose reply is handled by a later case. Other IDs
                // are final: the ID is stored, the status becomes DetectModelDone and the model
                // data is applied.
                case DeviceController.Response.DetectModel:
                    {
                        ProductInfo.Version = deviceController.getVersion;
                        if (deviceController._ID == ImuProductID.ID2)
                        {
                            DeviceController.RequestDetectProdId(_serials[_connectedImuNo]);
                        }
                        else if (deviceController._ID == ImuProductID.ID7)
                        {
                            DeviceController.RequestG364DetectProdId(_serials[_connectedImuNo]);
                        }
                        else if (deviceController._ID == ImuProductID.ID12 ||
                                 deviceController._ID == ImuProductID.ID14)
                        {
                            DeviceController.RequestDetectModelG330G366(_serials[_connectedImuNo]);
                        }
                        else
                        {
                            ProductInfo.ID = deviceController._ID;

                            _imuSettingStatus = ImuSettingStatus.DetectModelDone;
                            SetIMUData();
                        }
                        break;
                    }
                // ID3 needs one more query. Any other ID is final, as in the cases below.
                case DeviceController.Response.DetectProdId:
                    {
                        if (deviceController._ID == ImuProductID.ID3)
                        {
                            DeviceController.RequestG364DetectProdId(_serials[_connectedImuNo]);
                        }
                        else
                        {
                            ProductInfo.ID = deviceController._ID;
                            _imuSettingStatus = ImuSettingStatus.DetectModelDone;
                            SetIMUData();
                        }
                        break;
                    }

                case DeviceController.Response.DetectG364ProdId:
                case DeviceController.Response.DetectSwitchReg:
                    {
                        ProductInfo.ID = deviceController._ID;
                        _imuSettingStatus = ImuSettingStatus.DetectModelDone;

                        SetIMUData();

                        break;
                    }



                // SamplingRate takes the device's sample setting, but ID1 is forced to 1. If the
                // model has Euler disabled, the Euler flags are cleared again.
                case DeviceController.Response.DataOutputRate:
                    {
                        _getDataOutputRateCommand = deviceController._outputRateCommand;
                        _bSampDat = deviceController._bSampDat;
                        IniCtrl._sectImuConfig.SamplingRate = _bSampDat;

                        if (ProductInfo.ID == ImuProductID.ID1)
                        {
                            IniCtrl._sectImuConfig.SamplingRate = 1;
                        }

                        if (IniCtrl._sectionModel.Euler == LogEnableDisableType.Disable)
                        {
                            ProductInfo.IsEuler = false;
                            ProductInfo.Mode = 0;
                            ProductInfo.IsAngleOutput = false;
                            ProductInfo.IsQuaternionOutput = false;
                            ProductInfo.IsFormat32bitEuler = false;
                        }

                        _imuSettingStatus = ImuSettingStatus.DataOutputRateDone;
                        break;
                    }
                case DeviceController.Response.Tap:
                    {
                        _getTapCommand = deviceController._getTapCommand;
                        _imuSettingStatus = ImuSettingStatus.TapDone;
                        break;
                    }
                case DeviceController.Response.BurstControl2:
                    {
                        _getBurstBitLength = deviceController._getBurstBitLength;
                        _imuSettingStatus = ImuSettingStatus.BurstCtrl2Done;
                        break;
                    }
                case DeviceController.Response.BurstControl1:
                    {
                        _getBurstOutput = deviceController._getBurstOutput;

                        _imuSettingStatus = ImuSettingStatus.BurstCtrl1Done;
                        break;
                    }
                case DeviceController.Response.EkfControl:
                    {
                        _getEkfOutput = deviceController._getEkfOutput;
                        _getEkfOrientation = deviceController._getEkfOrientation;

                        _imuSettingStatus = ImuSettingStatus.EkfCtrlDone;
                        break;
                    }
                case DeviceController.Response.GlobCommand2:
                    {
                        _getAttProfile = deviceController._getAttProfile;
                        _imuSettingStatus = ImuSettingStatus.GlobCmd2Done;
                        break;
                    }
                case DeviceController.Response.GlobCommand3:
                    {
                        _getAcclRange = deviceController._getAcclRange;

                        _imuSettingStatus = ImuSettingStatus.GlobCmd3Done;
                        break;
                    }
                // An unreadable reply is marked as a read failure but still reported as
                // DetectModelDone. The timer then sees ID_ReadFail, sends nothing more and
                // finishes.
                case DeviceController.Response.Unknown:
                    {
                        ProductInfo.ID = ImuProductID.ID_ReadFail;
                        _imuSettingStatus = ImuSettingStatus.DetectModelDone;
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Called only after the GlobCommand3 reply. A range value of 0 gives 0.25 mG/LSB and 8000
        /// mG; any other value gives 0.5 mG/LSB and 16000 mG. These overwrite the model values, and
        /// the display is refreshed.
        /// </summary>
        private void CheckAcclRange()
        {
            if (_getAcclRange == 0)
            {
                IniCtrl._sectionModel.Accl_SF = 0.25;
                IniCtrl._sectionModel.Accl_Range = 8000d;
            }
            else
            {
                IniCtrl._sectionModel.Accl_SF = 0.5;
                IniCtrl._sectionModel.Accl_Range = 16000d;
            }

            DispIMUScaleFactorRangeData();
        }

        /// <summary>
        /// Drives the settings read, one step per tick. Each tick adds the 100 ms interval, so the
        /// 101st tick (10100 &gt; 10000) sets ID_ReadTimeout and finishes whatever the status.
        /// </summary>
        private void timImuSetting_Tick(object sender, EventArgs e)
        {
            bool finishSuccess = true;            // true…成功で終了, false…通信中 or 失敗で終了

            _keikajikan += timImuSetting.Interval;
            if (_keikajikan > 10000)
            {
                ProductInfo.ID = ImuProductID.ID_ReadTimeout;
                FinishImuSetting(sender, e);
                return;
            }

            if (_imuSettingStatus == ImuSettingStatus.DetectModelDone)
            {
                if (ProductInfo.ID == ImuProductID.ID_ReadFail)
                {
                }
                else
                {

                    // Every port gets a model-specific controller from the factory, and its parser
                    // takes that controller's burst address, so all parsers match the detected
                    // model.
                    for (int i = 0; i < IMU_NUM; i++)
                    {
                        _deviceControllers[i] =
                            DeviceController.CreateDeviceController(_serials[i]);
                        _deviceControllers[i].Setup();
                        _parsers[i].BurstAddr = _deviceControllers[i]._burstAddr;
                    }

                    // From here on, each Done state moves to its Wait state, then sends the next
                    // read, so an answer that comes at once is not overwritten. Wait states fall
                    // through to the final else and keep polling. The order is output rate, then
                    // tap, then either the burst/EKF chain or the range read, then product info.
                    _imuSettingStatus = ImuSettingStatus.DataOutputRateWait;
                    _deviceControllers[_connectedImuNo].RequestReadDataOutputRate();
                    finishSuccess = false;
                }
            }
            else if (_imuSettingStatus == ImuSettingStatus.DataOutputRateDone)
            {
                _imuSettingStatus = ImuSettingStatus.TapWait;
                _deviceControllers[_connectedImuNo].RequestReadTap();
                finishSuccess = false;
            }
            else if (_imuSettingStatus == ImuSettingStatus.TapDone)
            {
                // Euler enabled goes through the burst and EKF reads. Otherwise, a switchable
                // range reads only the range. Otherwise, the port is closed and product info is
                // read.
                if (IniCtrl._sectionModel.Euler == LogEnableDisableType.Enable)
                {
                    _imuSettingStatus = ImuSettingStatus.BurstCtrl2Wait;
                    _deviceControllers[_connectedImuNo].RequestReadBurst2();
                }
                else if (ProductInfo.IsSwitchingRange)
                {
                    _imuSettingStatus = ImuSettingStatus.GlobCmd3Wait;
                    _deviceControllers[_connectedImuNo].RequestReadGlob3();
                }
                else
                {
                    // The port is closed before ProdIDRead starts. The status then stays at
                    // ProdInfoWait, which falls to the final else, until it becomes ProdInfo.
                    Disconnecting(_connectedImuNo, _nowMode);

                    _imuSettingStatus = ImuSettingStatus.ProdInfoWait;
                    ProdIDRead();
                }
                finishSuccess = false;

            }
            else if (_imuSettingStatus == ImuSettingStatus.BurstCtrl2Done)
            {
                _imuSettingStatus = ImuSettingStatus.BurstCtrl1Wait;
                _deviceControllers[_connectedImuNo].RequestReadBurst1();
                finishSuccess = false;
            }
            else if (_imuSettingStatus == ImuSettingStatus.BurstCtrl1Done)
            {
                _imuSettingStatus = ImuSettingStatus.EkfCtrlWait;
                _deviceControllers[_connectedImuNo].RequestReadEkf();
                finishSuccess = false;
            }

            else if (_imuSettingStatus == ImuSettingStatus.EkfCtrlDone)
            {
                // IsEuler is set again below from the angle and quaternion flags, and that later
                // value is the one kept.
                ProductInfo.IsEuler = (_getEkfOutput & EKF_OUTPUT_ENABLE_BIT) != 0x00;              //Euler格納
                ProductInfo.Mode = ((_getEkfOutput & EKF_OUTPUT_MODE_BIT) == 0x00) ? 0 : 1;
                ProductInfo.IsAngleOutput = (_getBurstOutput & EKF_OUTPUT_ANGLE_BIT) != 0x00;          //3軸角度・四元数フラグ
                ProductInfo.IsQuaternionOutput = (_getBurstOutput & EKF_OUTPUT_QUATERNION_BIT) != 0x00; //3軸角度・四元数フラグ

                // Quaternion output is kept only if Special is nonzero or the model has the EKF
                // profile; otherwise it is cleared even when the device bit is set.
                if ((IniCtrl._sectSensing.Special != 0) ||
                    ProductInfo.IsEKFProfile)
                {
                    // 方位角基準オプション有効or 要求レベルの適用条件
                }
                else
                {
                    ProductInfo.IsQuaternionOutput = false;
                }

                ProductInfo.IsEuler = ProductInfo.IsAngleOutput || ProductInfo.IsQuaternionOutput;
                // 32-bit Euler format comes from the burst bit-length register read at
                // BurstControl2.
                ProductInfo.IsFormat32bitEuler = (_getBurstBitLength & EKF_OUTPUT_LENGTH_BIT) != 0x00;

                // Only EKF-profile models read GlobCommand2 for the attitude profile; the rest go
                // straight to closing the port and reading product info.
                if (ProductInfo.IsEKFProfile)
                {
                    _imuSettingStatus = ImuSettingStatus.GlobCmd2Wait;
                    _deviceControllers[_connectedImuNo].RequestReadGlob2();
                }
                else
                {
                    Disconnecting(_connectedImuNo, _nowMode);

                    _imuSettingStatus = ImuSettingStatus.ProdInfoWait;
                    ProdIDRead();
                }

                finishSuccess = false;
            }
            else if (_imuSettingStatus == ImuSettingStatus.GlobCmd2Done)
            {
                // The attitude profile from GlobCommand2 becomes ProductInfo.Profile before the
                // optional range read.
                ProductInfo.Profile = _getAttProfile;

                if (ProductInfo.IsSwitchingRange)
                {
                    _imuSettingStatus = ImuSettingStatus.GlobCmd3Wait;
                    _deviceControllers[_connectedImuNo].RequestReadGlob3();
                }
                else
                {
                    Disconnecting(_connectedImuNo, _nowMode);

                    _imuSettingStatus = ImuSettingStatus.ProdInfoWait;
                    ProdIDRead();
                }

                finishSuccess = false;
            }
            else if (_imuSettingStatus == ImuSettingStatus.GlobCmd3Done)
            {
                // The range is applied to the scale factors before the port is closed.
                CheckAcclRange();

                Disconnecting(_connectedImuNo, _nowMode);

                _imuSettingStatus = ImuSettingStatus.ProdInfoWait;
                ProdIDRead();
                finishSuccess = false;
            }
            else if (_imuSettingStatus == ImuSettingStatus.ProdInfo)
            {

            }
            else
            {
                finishSuccess = false;
            }

            // The tick reaches FinishImuSetting only when the status is ProdInfo, or
            // DetectModelDone with a read failure. Every other status keeps the timer polling
            // until the timeout.
            if (!finishSuccess)
            {
                return;
            }

            FinishImuSetting(sender, e);

            IMUIndexforSearch = 0;
        }

        /// <summary>
        /// Shows a failure: it removes MessageLabel from the form, resets the placeholders,
        /// re-enables the ImuSetting buttons and selects the second tab. Message is used as a
        /// format string with no arguments, so any literal brace in it must be doubled.
        /// </summary>
        private void DisplayMessage(string Message)
        {
            this.Controls.Remove(MessageLabel);

            txDataOutputRate.Text = "-";
            txTap.Text = "-";
            lblModelName.Hide();

            EnabledButtons(ConnectMode.ImuSetting, true);
            tabcMain.SelectedIndex = 1;
            MessageBox.Show(String.Format(_cult, Message), string.Empty,
                           MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }
        #endregion

        /// <summary>
        /// Returns false if any port marked Connect 1 differs from the first such port in
        /// product-info bytes 0–7. For example, ports 0 and 2 connected with byte 3 differing gives
        /// false. With zero or one connected port it returns true.
        /// </summary>
        private bool checkMultiIMUConnect()
        {
            bool connectMultiIMU = true;
            // IMU_NUM marks that no connected port has been found yet. The first one found
            // becomes the reference.
            int referencePort = IMU_NUM;

            // The first connected port becomes the reference, and later ports are compared with
            // it. The first difference stops both loops.
            for (int i = 0x00; i < IMU_NUM; i++)
            {
                if (IniCtrl._sectSerial[i].Connect == 1)
                {
                    if (referencePort == IMU_NUM)
                    {
                        referencePort = i;
                    }
                    else if (referencePort != i)
                    {
                        for (int k = 0x00; k < 0x08; k++)
                        {
                            if (ProdInfoData[referencePort, k] != ProdInfoData[i, k])
                            {
                                connectMultiIMU = false;
                                break;
                            }
                        }
                        if (!connectMultiIMU)
                        {
                            break;
                        }
                    }
                }

            }
            return connectMultiIMU;
        }

        /// <summary>
        /// Returns false if any port marked Connect 1 still has all 18 product-info bytes equal to
        /// their initial values, meaning nothing was read for it. One differing byte breaks out
        /// early, so that port counts as read.
        /// </summary>
        private bool checkIMUConnect()
        {
            bool checkData = true;

            for (int n = 0; n < IMU_NUM; n++)
            {
                if (IniCtrl._sectSerial[n].Connect == 1)
                {
                    // checkData is cleared only at m == 17, which is reached only when bytes 0–16
                    // matched and byte 17 matches too. With no connected port, the result stays
                    // true.
                    for (int m = 0; m < 18; m++)
                    {
                        if (ProdInfoData[n, m] != ProdInfoDataInit[n, m])
                        {
                            break;
                        }
                        else if (m == 17)
                        {
                            checkData = false;
                        }
                    }
                }
            }
            return checkData;
        }
    }
}
