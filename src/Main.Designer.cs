namespace ImuLogger
{
    partial class Main
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timElapsed = new System.Windows.Forms.Timer(this.components);
            this.timCalibrationTest = new System.Windows.Forms.Timer(this.components);
            this.timImuSetting = new System.Windows.Forms.Timer(this.components);
            this.timDetectModel = new System.Windows.Forms.Timer(this.components);
            this.timRefresh = new System.Windows.Forms.Timer(this.components);
            this.timProdIDCheck = new System.Windows.Forms.Timer(this.components);
            this.tabcMain = new System.Windows.Forms.TabControl();
            this.tabpMain = new System.Windows.Forms.TabPage();
            this.grpSamplingControl = new System.Windows.Forms.GroupBox();
            this.BtnSampling = new System.Windows.Forms.Button();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.chkLogMode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txSamples = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txElapsedTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txStartTime = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.CmbImuSelect = new System.Windows.Forms.ComboBox();
            this.BtnGraph = new System.Windows.Forms.Button();
            this.BtnAccl = new System.Windows.Forms.Button();
            this.BtnEuler = new System.Windows.Forms.Button();
            this.lblDataErrDisp = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.GrpGyro = new System.Windows.Forms.GroupBox();
            this.GrpGxDisp = new System.Windows.Forms.GroupBox();
            this.txGxdec = new System.Windows.Forms.TextBox();
            this.txGxdps = new System.Windows.Forms.TextBox();
            this.lblGxdps = new System.Windows.Forms.Label();
            this.GrpGyDisp = new System.Windows.Forms.GroupBox();
            this.txGydec = new System.Windows.Forms.TextBox();
            this.txGydps = new System.Windows.Forms.TextBox();
            this.lblGydps = new System.Windows.Forms.Label();
            this.GrpGzDisp = new System.Windows.Forms.GroupBox();
            this.txGzdec = new System.Windows.Forms.TextBox();
            this.txGzdps = new System.Windows.Forms.TextBox();
            this.lblGzdps = new System.Windows.Forms.Label();
            this.GrpTemp = new System.Windows.Forms.GroupBox();
            this.txTempdec = new System.Windows.Forms.TextBox();
            this.txTempdegC = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txTempdegF = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.GrpAccl = new System.Windows.Forms.GroupBox();
            this.GrpAxDisp = new System.Windows.Forms.GroupBox();
            this.txAxdec = new System.Windows.Forms.TextBox();
            this.txAxmg = new System.Windows.Forms.TextBox();
            this.RtbAxmg = new System.Windows.Forms.RichTextBox();
            this.lblAxmg = new System.Windows.Forms.Label();
            this.GrpAyDisp = new System.Windows.Forms.GroupBox();
            this.txAydec = new System.Windows.Forms.TextBox();
            this.txAymg = new System.Windows.Forms.TextBox();
            this.RtbAymg = new System.Windows.Forms.RichTextBox();
            this.lblAymg = new System.Windows.Forms.Label();
            this.GrpAzDisp = new System.Windows.Forms.GroupBox();
            this.txAzdec = new System.Windows.Forms.TextBox();
            this.txAzmg = new System.Windows.Forms.TextBox();
            this.RtbAzmg = new System.Windows.Forms.RichTextBox();
            this.lblAzmg = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txATotal = new System.Windows.Forms.TextBox();
            this.RtbTotal = new System.Windows.Forms.RichTextBox();
            this.lblAtotal = new System.Windows.Forms.Label();
            this.GrpEuler = new System.Windows.Forms.GroupBox();
            this.GrpRollDisp = new System.Windows.Forms.GroupBox();
            this.txRollDec = new System.Windows.Forms.TextBox();
            this.txRollDeg = new System.Windows.Forms.TextBox();
            this.lblRolldeg = new System.Windows.Forms.Label();
            this.GrpPitchDisp = new System.Windows.Forms.GroupBox();
            this.txPitchDec = new System.Windows.Forms.TextBox();
            this.txPitchDeg = new System.Windows.Forms.TextBox();
            this.lblPitchdeg = new System.Windows.Forms.Label();
            this.GrpYawDisp = new System.Windows.Forms.GroupBox();
            this.txYawDec = new System.Windows.Forms.TextBox();
            this.txYawDeg = new System.Windows.Forms.TextBox();
            this.lblYawdeg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblModelName = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txDataOutputRate = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txTap = new System.Windows.Forms.TextBox();
            this.lblGyroScaleUnit = new System.Windows.Forms.Label();
            this.lblGyroScaleFactor = new System.Windows.Forms.Label();
            this.lblGyroRangeUnit = new System.Windows.Forms.Label();
            this.lblGyroRange = new System.Windows.Forms.Label();
            this.lblAcclScaleUnit = new System.Windows.Forms.Label();
            this.lblAcclScaleFactor = new System.Windows.Forms.Label();
            this.lblAcclRangeUnit = new System.Windows.Forms.Label();
            this.lblAcclRange = new System.Windows.Forms.Label();
            this.grDebug = new System.Windows.Forms.GroupBox();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.BtnExit = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.tabpConfig = new System.Windows.Forms.TabPage();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnSelfTest = new System.Windows.Forms.Button();
            this.btnCalibration = new System.Windows.Forms.Button();
            this.btnCalibrationReset = new System.Windows.Forms.Button();
            this.btnRegisterSave = new System.Windows.Forms.Button();
            this.btnInitialSetting = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoImu1 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest1 = new System.Windows.Forms.Label();
            this.lblOption1 = new System.Windows.Forms.Label();
            this.rdoImu2 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest2 = new System.Windows.Forms.Label();
            this.lblOption2 = new System.Windows.Forms.Label();
            this.rdoImu3 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest3 = new System.Windows.Forms.Label();
            this.lblOption3 = new System.Windows.Forms.Label();
            this.rdoImu4 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest4 = new System.Windows.Forms.Label();
            this.lblOption4 = new System.Windows.Forms.Label();
            this.rdoImu5 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest5 = new System.Windows.Forms.Label();
            this.lblOption5 = new System.Windows.Forms.Label();
            this.rdoImu6 = new System.Windows.Forms.RadioButton();
            this.lblSelfTest6 = new System.Windows.Forms.Label();
            this.lblOption6 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lblCalibration1 = new System.Windows.Forms.Label();
            this.lblCalibration2 = new System.Windows.Forms.Label();
            this.lblCalibration3 = new System.Windows.Forms.Label();
            this.lblCalibration4 = new System.Windows.Forms.Label();
            this.lblCalibration5 = new System.Windows.Forms.Label();
            this.lblCalibration6 = new System.Windows.Forms.Label();
            this.tabpRegister = new System.Windows.Forms.TabPage();
            this.pnlRegister = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbRegImuSelect = new System.Windows.Forms.ComboBox();
            this.btnRegConnect = new System.Windows.Forms.Button();
            this.btnRegDisconnect = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbWindowID = new System.Windows.Forms.ComboBox();
            this.btnRegAllRead = new System.Windows.Forms.Button();
            this.lvRegister = new System.Windows.Forms.ListView();
            this.label29 = new System.Windows.Forms.Label();
            this.txRegName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txRegAdrHigh = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txRegAdrLow = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txRegValHigh = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txRegValLow = new System.Windows.Forms.TextBox();
            this.btnRegRead = new System.Windows.Forms.Button();
            this.btnRegWriteHigh = new System.Windows.Forms.Button();
            this.btnRegWriteLow = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabcMain.SuspendLayout();
            this.tabpMain.SuspendLayout();
            this.grpSamplingControl.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.GrpGyro.SuspendLayout();
            this.GrpGxDisp.SuspendLayout();
            this.GrpGyDisp.SuspendLayout();
            this.GrpGzDisp.SuspendLayout();
            this.GrpTemp.SuspendLayout();
            this.GrpAccl.SuspendLayout();
            this.GrpAxDisp.SuspendLayout();
            this.GrpAyDisp.SuspendLayout();
            this.GrpAzDisp.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.GrpEuler.SuspendLayout();
            this.GrpRollDisp.SuspendLayout();
            this.GrpPitchDisp.SuspendLayout();
            this.GrpYawDisp.SuspendLayout();
            this.grDebug.SuspendLayout();
            this.tabpConfig.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabpRegister.SuspendLayout();
            this.pnlRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timElapsed
            // 
            this.timElapsed.Tick += new System.EventHandler(this.timElapsed_Tick);
            // 
            // timCalibrationTest
            // 
            this.timCalibrationTest.Tick += new System.EventHandler(this.timCalibrationTest_Tick);
            // 
            // timImuSetting
            // 
            this.timImuSetting.Tick += new System.EventHandler(this.timImuSetting_Tick);
            // 
            // timDetectModel
            // 
            this.timDetectModel.Tick += new System.EventHandler(this.timDetectModel_Tick);
            // 
            // timRefresh
            // 
            this.timRefresh.Tick += new System.EventHandler(this.timRefresh_Tick);
            // 
            // timProdIDCheck
            // 
            this.timProdIDCheck.Interval = 500;
            this.timProdIDCheck.Tick += new System.EventHandler(this.timProdIDCheck_Tick);
            // 
            // tabcMain
            // 
            this.tabcMain.Controls.Add(this.tabpMain);
            this.tabcMain.Controls.Add(this.tabpConfig);
            this.tabcMain.Controls.Add(this.tabpRegister);
            this.tabcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcMain.Name = "tabcMain";
            this.tabcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabcMain_Selecting);
            this.tabcMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabcMain_Selected);
            this.tabcMain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabcMain_PreviewKeyDown);
            // 
            // tabpMain
            // 
            this.tabpMain.Controls.Add(this.grpSamplingControl);
            this.tabpMain.Controls.Add(this.groupBox15);
            this.tabpMain.Controls.Add(this.pictureBox1);
            this.tabpMain.Controls.Add(this.label22);
            this.tabpMain.Controls.Add(this.txDataOutputRate);
            this.tabpMain.Controls.Add(this.label23);
            this.tabpMain.Controls.Add(this.txTap);
            this.tabpMain.Controls.Add(this.lblGyroScaleUnit);
            this.tabpMain.Controls.Add(this.lblGyroScaleFactor);
            this.tabpMain.Controls.Add(this.lblGyroRangeUnit);
            this.tabpMain.Controls.Add(this.lblGyroRange);
            this.tabpMain.Controls.Add(this.lblAcclScaleUnit);
            this.tabpMain.Controls.Add(this.lblAcclScaleFactor);
            this.tabpMain.Controls.Add(this.lblAcclRangeUnit);
            this.tabpMain.Controls.Add(this.lblAcclRange);
            this.tabpMain.Controls.Add(this.grDebug);
            this.tabpMain.Controls.Add(this.BtnExit);
            this.tabpMain.Controls.Add(this.lblVersion);
            this.tabpMain.Controls.Add(this.lblCopyright);
            this.tabpMain.Name = "tabpMain";
            this.tabpMain.Text = "Measure";
            // 
            // grpSamplingControl
            // 
            this.grpSamplingControl.Controls.Add(this.BtnSampling);
            this.grpSamplingControl.Controls.Add(this.chkSave);
            this.grpSamplingControl.Controls.Add(this.chkLogMode);
            this.grpSamplingControl.Controls.Add(this.label2);
            this.grpSamplingControl.Controls.Add(this.txSamples);
            this.grpSamplingControl.Controls.Add(this.label4);
            this.grpSamplingControl.Controls.Add(this.txElapsedTime);
            this.grpSamplingControl.Controls.Add(this.label3);
            this.grpSamplingControl.Controls.Add(this.txStartTime);
            this.grpSamplingControl.Controls.Add(this.label24);
            this.grpSamplingControl.Controls.Add(this.CmbImuSelect);
            this.grpSamplingControl.Controls.Add(this.BtnGraph);
            this.grpSamplingControl.Controls.Add(this.BtnAccl);
            this.grpSamplingControl.Controls.Add(this.BtnEuler);
            this.grpSamplingControl.Controls.Add(this.lblDataErrDisp);
            this.grpSamplingControl.Location = new System.Drawing.Point(6, 6);
            this.grpSamplingControl.Name = "grpSamplingControl";
            this.grpSamplingControl.Size = new System.Drawing.Size(476, 190);
            this.grpSamplingControl.Text = "Sampling";
            // 
            // BtnSampling
            // 
            this.BtnSampling.Image = global::ImuLogger.Properties.Resources.start;
            this.BtnSampling.Location = new System.Drawing.Point(8, 20);
            this.BtnSampling.Name = "BtnSampling";
            this.BtnSampling.Size = new System.Drawing.Size(100, 40);
            this.BtnSampling.Text = "Start";
            this.BtnSampling.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnSampling.Click += new System.EventHandler(this.BtnSampling_Click);
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Location = new System.Drawing.Point(116, 22);
            this.chkSave.Name = "chkSave";
            this.chkSave.Text = "Save";
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // chkLogMode
            // 
            this.chkLogMode.AutoSize = true;
            this.chkLogMode.Location = new System.Drawing.Point(116, 42);
            this.chkLogMode.Name = "chkLogMode";
            this.chkLogMode.Text = "Log Mode";
            this.chkLogMode.Visible = false;
            this.chkLogMode.CheckedChanged += new System.EventHandler(this.chkLogMode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Text = "Samples :";
            // 
            // txSamples
            // 
            this.txSamples.Location = new System.Drawing.Point(116, 72);
            this.txSamples.Name = "txSamples";
            this.txSamples.ReadOnly = true;
            this.txSamples.Size = new System.Drawing.Size(84, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 101);
            this.label4.Name = "label4";
            this.label4.Text = "Elapsed Time :";
            // 
            // txElapsedTime
            // 
            this.txElapsedTime.Location = new System.Drawing.Point(116, 98);
            this.txElapsedTime.Name = "txElapsedTime";
            this.txElapsedTime.ReadOnly = true;
            this.txElapsedTime.Size = new System.Drawing.Size(84, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 127);
            this.label3.Name = "label3";
            this.label3.Text = "Start Time :";
            // 
            // txStartTime
            // 
            this.txStartTime.Location = new System.Drawing.Point(116, 124);
            this.txStartTime.Name = "txStartTime";
            this.txStartTime.ReadOnly = true;
            this.txStartTime.Size = new System.Drawing.Size(84, 20);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 153);
            this.label24.Name = "label24";
            this.label24.Text = "IMU :";
            // 
            // CmbImuSelect
            // 
            this.CmbImuSelect.Location = new System.Drawing.Point(116, 150);
            this.CmbImuSelect.Name = "CmbImuSelect";
            this.CmbImuSelect.Size = new System.Drawing.Size(84, 21);
            this.CmbImuSelect.SelectionChangeCommitted += new System.EventHandler(this.cmbImuSelect_SelectionChangeCommitted);
            this.CmbImuSelect.SelectedIndexChanged += new System.EventHandler(this.cmbImuSelect_SelectedIndexChanged);
            // 
            // BtnGraph
            // 
            this.BtnGraph.Location = new System.Drawing.Point(220, 20);
            this.BtnGraph.Name = "BtnGraph";
            this.BtnGraph.Size = new System.Drawing.Size(120, 30);
            this.BtnGraph.Text = "Gyro Graph";
            this.BtnGraph.Click += new System.EventHandler(this.BtnGraph_Click);
            // 
            // BtnAccl
            // 
            this.BtnAccl.Location = new System.Drawing.Point(346, 20);
            this.BtnAccl.Name = "BtnAccl";
            this.BtnAccl.Size = new System.Drawing.Size(120, 30);
            this.BtnAccl.Text = "Accl Graph";
            this.BtnAccl.Click += new System.EventHandler(this.BtnAccl_Click);
            // 
            // BtnEuler
            // 
            this.BtnEuler.Location = new System.Drawing.Point(480, 20);
            this.BtnEuler.Name = "BtnEuler";
            this.BtnEuler.Size = new System.Drawing.Size(120, 30);
            this.BtnEuler.Text = "Attitude Graph";
            this.BtnEuler.Click += new System.EventHandler(this.BtnEuler_Click);
            // 
            // lblDataErrDisp
            // 
            this.lblDataErrDisp.AutoSize = true;
            this.lblDataErrDisp.ForeColor = System.Drawing.Color.Red;
            this.lblDataErrDisp.Location = new System.Drawing.Point(220, 60);
            this.lblDataErrDisp.Name = "lblDataErrDisp";
            this.lblDataErrDisp.Text = "Data Error";
            this.lblDataErrDisp.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.GrpGyro);
            this.groupBox15.Controls.Add(this.GrpTemp);
            this.groupBox15.Controls.Add(this.GrpAccl);
            this.groupBox15.Controls.Add(this.GrpEuler);
            this.groupBox15.Location = new System.Drawing.Point(6, 200);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(528, 356);
            this.groupBox15.Text = "Measurement";
            // 
            // GrpGyro
            // 
            this.GrpGyro.Controls.Add(this.GrpGxDisp);
            this.GrpGyro.Controls.Add(this.GrpGyDisp);
            this.GrpGyro.Controls.Add(this.GrpGzDisp);
            this.GrpGyro.Location = new System.Drawing.Point(8, 18);
            this.GrpGyro.Name = "GrpGyro";
            this.GrpGyro.Size = new System.Drawing.Size(252, 178);
            this.GrpGyro.Text = "Gyro";
            // 
            // GrpGxDisp
            // 
            this.GrpGxDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpGxDisp.Controls.Add(this.txGxdec);
            this.GrpGxDisp.Controls.Add(this.txGxdps);
            this.GrpGxDisp.Controls.Add(this.lblGxdps);
            this.GrpGxDisp.ForeColor = System.Drawing.Color.White;
            this.GrpGxDisp.Location = new System.Drawing.Point(8, 18);
            this.GrpGxDisp.Name = "GrpGxDisp";
            this.GrpGxDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpGxDisp.Text = "X";
            // 
            // txGxdec
            // 
            this.txGxdec.Location = new System.Drawing.Point(6, 18);
            this.txGxdec.Name = "txGxdec";
            this.txGxdec.Size = new System.Drawing.Size(60, 20);
            // 
            // txGxdps
            // 
            this.txGxdps.Location = new System.Drawing.Point(70, 18);
            this.txGxdps.Name = "txGxdps";
            this.txGxdps.Size = new System.Drawing.Size(96, 20);
            // 
            // lblGxdps
            // 
            this.lblGxdps.Location = new System.Drawing.Point(170, 21);
            this.lblGxdps.Name = "lblGxdps";
            this.lblGxdps.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpGyDisp
            // 
            this.GrpGyDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpGyDisp.Controls.Add(this.txGydec);
            this.GrpGyDisp.Controls.Add(this.txGydps);
            this.GrpGyDisp.Controls.Add(this.lblGydps);
            this.GrpGyDisp.ForeColor = System.Drawing.Color.White;
            this.GrpGyDisp.Location = new System.Drawing.Point(8, 70);
            this.GrpGyDisp.Name = "GrpGyDisp";
            this.GrpGyDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpGyDisp.Text = "Y";
            // 
            // txGydec
            // 
            this.txGydec.Location = new System.Drawing.Point(6, 18);
            this.txGydec.Name = "txGydec";
            this.txGydec.Size = new System.Drawing.Size(60, 20);
            // 
            // txGydps
            // 
            this.txGydps.Location = new System.Drawing.Point(70, 18);
            this.txGydps.Name = "txGydps";
            this.txGydps.Size = new System.Drawing.Size(96, 20);
            // 
            // lblGydps
            // 
            this.lblGydps.Location = new System.Drawing.Point(170, 21);
            this.lblGydps.Name = "lblGydps";
            this.lblGydps.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpGzDisp
            // 
            this.GrpGzDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpGzDisp.Controls.Add(this.txGzdec);
            this.GrpGzDisp.Controls.Add(this.txGzdps);
            this.GrpGzDisp.Controls.Add(this.lblGzdps);
            this.GrpGzDisp.ForeColor = System.Drawing.Color.White;
            this.GrpGzDisp.Location = new System.Drawing.Point(8, 122);
            this.GrpGzDisp.Name = "GrpGzDisp";
            this.GrpGzDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpGzDisp.Text = "Z";
            // 
            // txGzdec
            // 
            this.txGzdec.Location = new System.Drawing.Point(6, 18);
            this.txGzdec.Name = "txGzdec";
            this.txGzdec.Size = new System.Drawing.Size(60, 20);
            // 
            // txGzdps
            // 
            this.txGzdps.Location = new System.Drawing.Point(70, 18);
            this.txGzdps.Name = "txGzdps";
            this.txGzdps.Size = new System.Drawing.Size(96, 20);
            // 
            // lblGzdps
            // 
            this.lblGzdps.Location = new System.Drawing.Point(170, 21);
            this.lblGzdps.Name = "lblGzdps";
            this.lblGzdps.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpTemp
            // 
            this.GrpTemp.Controls.Add(this.txTempdec);
            this.GrpTemp.Controls.Add(this.txTempdegC);
            this.GrpTemp.Controls.Add(this.label18);
            this.GrpTemp.Controls.Add(this.txTempdegF);
            this.GrpTemp.Controls.Add(this.label20);
            this.GrpTemp.Location = new System.Drawing.Point(8, 200);
            this.GrpTemp.Name = "GrpTemp";
            this.GrpTemp.Size = new System.Drawing.Size(252, 76);
            this.GrpTemp.Text = "Temperature";
            // 
            // txTempdec
            // 
            this.txTempdec.Location = new System.Drawing.Point(14, 20);
            this.txTempdec.Name = "txTempdec";
            this.txTempdec.Size = new System.Drawing.Size(60, 20);
            // 
            // txTempdegC
            // 
            this.txTempdegC.Location = new System.Drawing.Point(78, 20);
            this.txTempdegC.Name = "txTempdegC";
            this.txTempdegC.Size = new System.Drawing.Size(96, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(178, 23);
            this.label18.Name = "label18";
            this.label18.Text = "degC";
            // 
            // txTempdegF
            // 
            this.txTempdegF.Location = new System.Drawing.Point(78, 46);
            this.txTempdegF.Name = "txTempdegF";
            this.txTempdegF.Size = new System.Drawing.Size(96, 20);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(178, 49);
            this.label20.Name = "label20";
            this.label20.Text = "degF";
            // 
            // GrpAccl
            // 
            this.GrpAccl.Controls.Add(this.GrpAxDisp);
            this.GrpAccl.Controls.Add(this.GrpAyDisp);
            this.GrpAccl.Controls.Add(this.GrpAzDisp);
            this.GrpAccl.Controls.Add(this.groupBox12);
            this.GrpAccl.Location = new System.Drawing.Point(268, 18);
            this.GrpAccl.Name = "GrpAccl";
            this.GrpAccl.Size = new System.Drawing.Size(252, 230);
            this.GrpAccl.Text = "Accl";
            // 
            // GrpAxDisp
            // 
            this.GrpAxDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpAxDisp.Controls.Add(this.txAxdec);
            this.GrpAxDisp.Controls.Add(this.txAxmg);
            this.GrpAxDisp.Controls.Add(this.RtbAxmg);
            this.GrpAxDisp.Controls.Add(this.lblAxmg);
            this.GrpAxDisp.ForeColor = System.Drawing.Color.White;
            this.GrpAxDisp.Location = new System.Drawing.Point(8, 18);
            this.GrpAxDisp.Name = "GrpAxDisp";
            this.GrpAxDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpAxDisp.Text = "X";
            // 
            // txAxdec
            // 
            this.txAxdec.Location = new System.Drawing.Point(6, 18);
            this.txAxdec.Name = "txAxdec";
            this.txAxdec.Size = new System.Drawing.Size(60, 20);
            // 
            // txAxmg
            // 
            this.txAxmg.Location = new System.Drawing.Point(70, 18);
            this.txAxmg.Name = "txAxmg";
            this.txAxmg.Size = new System.Drawing.Size(96, 20);
            // 
            // RtbAxmg
            // 
            this.RtbAxmg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.RtbAxmg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAxmg.ForeColor = System.Drawing.Color.White;
            this.RtbAxmg.Location = new System.Drawing.Point(170, 21);
            this.RtbAxmg.Multiline = false;
            this.RtbAxmg.Name = "RtbAxmg";
            this.RtbAxmg.ReadOnly = true;
            this.RtbAxmg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAxmg.Size = new System.Drawing.Size(60, 20);
            this.RtbAxmg.Visible = false;
            // 
            // lblAxmg
            // 
            this.lblAxmg.Location = new System.Drawing.Point(170, 21);
            this.lblAxmg.Name = "lblAxmg";
            this.lblAxmg.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpAyDisp
            // 
            this.GrpAyDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpAyDisp.Controls.Add(this.txAydec);
            this.GrpAyDisp.Controls.Add(this.txAymg);
            this.GrpAyDisp.Controls.Add(this.RtbAymg);
            this.GrpAyDisp.Controls.Add(this.lblAymg);
            this.GrpAyDisp.ForeColor = System.Drawing.Color.White;
            this.GrpAyDisp.Location = new System.Drawing.Point(8, 70);
            this.GrpAyDisp.Name = "GrpAyDisp";
            this.GrpAyDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpAyDisp.Text = "Y";
            // 
            // txAydec
            // 
            this.txAydec.Location = new System.Drawing.Point(6, 18);
            this.txAydec.Name = "txAydec";
            this.txAydec.Size = new System.Drawing.Size(60, 20);
            // 
            // txAymg
            // 
            this.txAymg.Location = new System.Drawing.Point(70, 18);
            this.txAymg.Name = "txAymg";
            this.txAymg.Size = new System.Drawing.Size(96, 20);
            // 
            // RtbAymg
            // 
            this.RtbAymg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.RtbAymg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAymg.ForeColor = System.Drawing.Color.White;
            this.RtbAymg.Location = new System.Drawing.Point(170, 21);
            this.RtbAymg.Multiline = false;
            this.RtbAymg.Name = "RtbAymg";
            this.RtbAymg.ReadOnly = true;
            this.RtbAymg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAymg.Size = new System.Drawing.Size(60, 20);
            this.RtbAymg.Visible = false;
            // 
            // lblAymg
            // 
            this.lblAymg.Location = new System.Drawing.Point(170, 21);
            this.lblAymg.Name = "lblAymg";
            this.lblAymg.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpAzDisp
            // 
            this.GrpAzDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpAzDisp.Controls.Add(this.txAzdec);
            this.GrpAzDisp.Controls.Add(this.txAzmg);
            this.GrpAzDisp.Controls.Add(this.RtbAzmg);
            this.GrpAzDisp.Controls.Add(this.lblAzmg);
            this.GrpAzDisp.ForeColor = System.Drawing.Color.White;
            this.GrpAzDisp.Location = new System.Drawing.Point(8, 122);
            this.GrpAzDisp.Name = "GrpAzDisp";
            this.GrpAzDisp.Size = new System.Drawing.Size(236, 48);
            this.GrpAzDisp.Text = "Z";
            // 
            // txAzdec
            // 
            this.txAzdec.Location = new System.Drawing.Point(6, 18);
            this.txAzdec.Name = "txAzdec";
            this.txAzdec.Size = new System.Drawing.Size(60, 20);
            // 
            // txAzmg
            // 
            this.txAzmg.Location = new System.Drawing.Point(70, 18);
            this.txAzmg.Name = "txAzmg";
            this.txAzmg.Size = new System.Drawing.Size(96, 20);
            // 
            // RtbAzmg
            // 
            this.RtbAzmg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.RtbAzmg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAzmg.ForeColor = System.Drawing.Color.White;
            this.RtbAzmg.Location = new System.Drawing.Point(170, 21);
            this.RtbAzmg.Multiline = false;
            this.RtbAzmg.Name = "RtbAzmg";
            this.RtbAzmg.ReadOnly = true;
            this.RtbAzmg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAzmg.Size = new System.Drawing.Size(60, 20);
            this.RtbAzmg.Visible = false;
            // 
            // lblAzmg
            // 
            this.lblAzmg.Location = new System.Drawing.Point(170, 21);
            this.lblAzmg.Name = "lblAzmg";
            this.lblAzmg.Size = new System.Drawing.Size(60, 20);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txATotal);
            this.groupBox12.Controls.Add(this.RtbTotal);
            this.groupBox12.Controls.Add(this.lblAtotal);
            this.groupBox12.Location = new System.Drawing.Point(8, 174);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(236, 48);
            this.groupBox12.Text = "Total";
            // 
            // txATotal
            // 
            this.txATotal.Location = new System.Drawing.Point(70, 18);
            this.txATotal.Name = "txATotal";
            this.txATotal.Size = new System.Drawing.Size(96, 20);
            // 
            // RtbTotal
            // 
            this.RtbTotal.BackColor = System.Drawing.SystemColors.Control;
            this.RtbTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbTotal.Location = new System.Drawing.Point(170, 21);
            this.RtbTotal.Multiline = false;
            this.RtbTotal.Name = "RtbTotal";
            this.RtbTotal.ReadOnly = true;
            this.RtbTotal.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbTotal.Size = new System.Drawing.Size(60, 20);
            this.RtbTotal.Visible = false;
            // 
            // lblAtotal
            // 
            this.lblAtotal.Location = new System.Drawing.Point(170, 21);
            this.lblAtotal.Name = "lblAtotal";
            this.lblAtotal.Size = new System.Drawing.Size(60, 20);
            // 
            // GrpEuler
            // 
            this.GrpEuler.Controls.Add(this.GrpRollDisp);
            this.GrpEuler.Controls.Add(this.GrpPitchDisp);
            this.GrpEuler.Controls.Add(this.GrpYawDisp);
            this.GrpEuler.Location = new System.Drawing.Point(8, 356);
            this.GrpEuler.Name = "GrpEuler";
            this.GrpEuler.Size = new System.Drawing.Size(512, 76);
            this.GrpEuler.Text = "Attitude";
            this.GrpEuler.Visible = false;
            // 
            // GrpRollDisp
            // 
            this.GrpRollDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpRollDisp.Controls.Add(this.txRollDec);
            this.GrpRollDisp.Controls.Add(this.txRollDeg);
            this.GrpRollDisp.Controls.Add(this.lblRolldeg);
            this.GrpRollDisp.ForeColor = System.Drawing.Color.White;
            this.GrpRollDisp.Location = new System.Drawing.Point(6, 18);
            this.GrpRollDisp.Name = "GrpRollDisp";
            this.GrpRollDisp.Size = new System.Drawing.Size(164, 48);
            this.GrpRollDisp.Text = "Roll";
            // 
            // txRollDec
            // 
            this.txRollDec.Location = new System.Drawing.Point(6, 18);
            this.txRollDec.Name = "txRollDec";
            this.txRollDec.Size = new System.Drawing.Size(52, 20);
            // 
            // txRollDeg
            // 
            this.txRollDeg.Location = new System.Drawing.Point(60, 18);
            this.txRollDeg.Name = "txRollDeg";
            this.txRollDeg.Size = new System.Drawing.Size(72, 20);
            // 
            // lblRolldeg
            // 
            this.lblRolldeg.Location = new System.Drawing.Point(134, 21);
            this.lblRolldeg.Name = "lblRolldeg";
            this.lblRolldeg.Size = new System.Drawing.Size(28, 20);
            // 
            // GrpPitchDisp
            // 
            this.GrpPitchDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpPitchDisp.Controls.Add(this.txPitchDec);
            this.GrpPitchDisp.Controls.Add(this.txPitchDeg);
            this.GrpPitchDisp.Controls.Add(this.lblPitchdeg);
            this.GrpPitchDisp.ForeColor = System.Drawing.Color.White;
            this.GrpPitchDisp.Location = new System.Drawing.Point(174, 18);
            this.GrpPitchDisp.Name = "GrpPitchDisp";
            this.GrpPitchDisp.Size = new System.Drawing.Size(164, 48);
            this.GrpPitchDisp.Text = "Pitch";
            // 
            // txPitchDec
            // 
            this.txPitchDec.Location = new System.Drawing.Point(6, 18);
            this.txPitchDec.Name = "txPitchDec";
            this.txPitchDec.Size = new System.Drawing.Size(52, 20);
            // 
            // txPitchDeg
            // 
            this.txPitchDeg.Location = new System.Drawing.Point(60, 18);
            this.txPitchDeg.Name = "txPitchDeg";
            this.txPitchDeg.Size = new System.Drawing.Size(72, 20);
            // 
            // lblPitchdeg
            // 
            this.lblPitchdeg.Location = new System.Drawing.Point(134, 21);
            this.lblPitchdeg.Name = "lblPitchdeg";
            this.lblPitchdeg.Size = new System.Drawing.Size(28, 20);
            // 
            // GrpYawDisp
            // 
            this.GrpYawDisp.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GrpYawDisp.Controls.Add(this.txYawDec);
            this.GrpYawDisp.Controls.Add(this.txYawDeg);
            this.GrpYawDisp.Controls.Add(this.lblYawdeg);
            this.GrpYawDisp.ForeColor = System.Drawing.Color.White;
            this.GrpYawDisp.Location = new System.Drawing.Point(342, 18);
            this.GrpYawDisp.Name = "GrpYawDisp";
            this.GrpYawDisp.Size = new System.Drawing.Size(164, 48);
            this.GrpYawDisp.Text = "Yaw";
            // 
            // txYawDec
            // 
            this.txYawDec.Location = new System.Drawing.Point(6, 18);
            this.txYawDec.Name = "txYawDec";
            this.txYawDec.Size = new System.Drawing.Size(52, 20);
            // 
            // txYawDeg
            // 
            this.txYawDeg.Location = new System.Drawing.Point(60, 18);
            this.txYawDeg.Name = "txYawDeg";
            this.txYawDeg.Size = new System.Drawing.Size(72, 20);
            // 
            // lblYawdeg
            // 
            this.lblYawdeg.Location = new System.Drawing.Point(134, 21);
            this.lblYawdeg.Name = "lblYawdeg";
            this.lblYawdeg.Size = new System.Drawing.Size(28, 20);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.lblModelName);
            this.pictureBox1.Location = new System.Drawing.Point(620, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblModelName
            // 
            this.lblModelName.AutoSize = true;
            this.lblModelName.Location = new System.Drawing.Point(0, 0);
            this.lblModelName.Name = "lblModelName";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(620, 221);
            this.label22.Name = "label22";
            this.label22.Text = "Data Output Rate :";
            // 
            // txDataOutputRate
            // 
            this.txDataOutputRate.Location = new System.Drawing.Point(780, 218);
            this.txDataOutputRate.Name = "txDataOutputRate";
            this.txDataOutputRate.ReadOnly = true;
            this.txDataOutputRate.Size = new System.Drawing.Size(100, 20);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(620, 247);
            this.label23.Name = "label23";
            this.label23.Text = "Filter Tap :";
            // 
            // txTap
            // 
            this.txTap.Location = new System.Drawing.Point(780, 244);
            this.txTap.Name = "txTap";
            this.txTap.ReadOnly = true;
            this.txTap.Size = new System.Drawing.Size(100, 20);
            // 
            // lblGyroScaleUnit
            // 
            this.lblGyroScaleUnit.AutoSize = true;
            this.lblGyroScaleUnit.Location = new System.Drawing.Point(620, 540);
            this.lblGyroScaleUnit.Name = "lblGyroScaleUnit";
            this.lblGyroScaleUnit.Text = "Gyro Scale Factor(dps/LSB) :";
            // 
            // lblGyroScaleFactor
            // 
            this.lblGyroScaleFactor.AutoSize = true;
            this.lblGyroScaleFactor.Location = new System.Drawing.Point(800, 540);
            this.lblGyroScaleFactor.Name = "lblGyroScaleFactor";
            // 
            // lblGyroRangeUnit
            // 
            this.lblGyroRangeUnit.AutoSize = true;
            this.lblGyroRangeUnit.Location = new System.Drawing.Point(620, 564);
            this.lblGyroRangeUnit.Name = "lblGyroRangeUnit";
            this.lblGyroRangeUnit.Text = "Gyro Range(dps) :";
            // 
            // lblGyroRange
            // 
            this.lblGyroRange.AutoSize = true;
            this.lblGyroRange.Location = new System.Drawing.Point(800, 564);
            this.lblGyroRange.Name = "lblGyroRange";
            // 
            // lblAcclScaleUnit
            // 
            this.lblAcclScaleUnit.AutoSize = true;
            this.lblAcclScaleUnit.Location = new System.Drawing.Point(620, 588);
            this.lblAcclScaleUnit.Name = "lblAcclScaleUnit";
            this.lblAcclScaleUnit.Text = "Accl Scale Factor(mG/LSB) :";
            // 
            // lblAcclScaleFactor
            // 
            this.lblAcclScaleFactor.AutoSize = true;
            this.lblAcclScaleFactor.Location = new System.Drawing.Point(800, 588);
            this.lblAcclScaleFactor.Name = "lblAcclScaleFactor";
            // 
            // lblAcclRangeUnit
            // 
            this.lblAcclRangeUnit.AutoSize = true;
            this.lblAcclRangeUnit.Location = new System.Drawing.Point(620, 612);
            this.lblAcclRangeUnit.Name = "lblAcclRangeUnit";
            this.lblAcclRangeUnit.Text = "Accl Range(mG) :";
            // 
            // lblAcclRange
            // 
            this.lblAcclRange.AutoSize = true;
            this.lblAcclRange.Location = new System.Drawing.Point(800, 612);
            this.lblAcclRange.Name = "lblAcclRange";
            // 
            // grDebug
            // 
            this.grDebug.Controls.Add(this.txtDebug);
            this.grDebug.Location = new System.Drawing.Point(620, 640);
            this.grDebug.Name = "grDebug";
            this.grDebug.Size = new System.Drawing.Size(200, 44);
            this.grDebug.Text = "Debug";
            // 
            // txtDebug
            // 
            this.txtDebug.Location = new System.Drawing.Point(6, 18);
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.Size = new System.Drawing.Size(188, 20);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(840, 650);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(100, 30);
            this.BtnExit.Text = "Exit";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(10, 676);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(120, 676);
            this.lblCopyright.Name = "lblCopyright";
            // 
            // tabpConfig
            // 
            this.tabpConfig.Controls.Add(this.btnConfig);
            this.tabpConfig.Controls.Add(this.btnSelfTest);
            this.tabpConfig.Controls.Add(this.btnCalibration);
            this.tabpConfig.Controls.Add(this.btnCalibrationReset);
            this.tabpConfig.Controls.Add(this.btnRegisterSave);
            this.tabpConfig.Controls.Add(this.btnInitialSetting);
            this.tabpConfig.Controls.Add(this.label25);
            this.tabpConfig.Controls.Add(this.label6);
            this.tabpConfig.Controls.Add(this.rdoImu1);
            this.tabpConfig.Controls.Add(this.lblSelfTest1);
            this.tabpConfig.Controls.Add(this.lblOption1);
            this.tabpConfig.Controls.Add(this.rdoImu2);
            this.tabpConfig.Controls.Add(this.lblSelfTest2);
            this.tabpConfig.Controls.Add(this.lblOption2);
            this.tabpConfig.Controls.Add(this.rdoImu3);
            this.tabpConfig.Controls.Add(this.lblSelfTest3);
            this.tabpConfig.Controls.Add(this.lblOption3);
            this.tabpConfig.Controls.Add(this.rdoImu4);
            this.tabpConfig.Controls.Add(this.lblSelfTest4);
            this.tabpConfig.Controls.Add(this.lblOption4);
            this.tabpConfig.Controls.Add(this.rdoImu5);
            this.tabpConfig.Controls.Add(this.lblSelfTest5);
            this.tabpConfig.Controls.Add(this.lblOption5);
            this.tabpConfig.Controls.Add(this.rdoImu6);
            this.tabpConfig.Controls.Add(this.lblSelfTest6);
            this.tabpConfig.Controls.Add(this.lblOption6);
            this.tabpConfig.Controls.Add(this.groupBox14);
            this.tabpConfig.Name = "tabpConfig";
            this.tabpConfig.Text = "Config";
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(20, 20);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(160, 32);
            this.btnConfig.Text = "Config";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnSelfTest
            // 
            this.btnSelfTest.Location = new System.Drawing.Point(20, 60);
            this.btnSelfTest.Name = "btnSelfTest";
            this.btnSelfTest.Size = new System.Drawing.Size(160, 32);
            this.btnSelfTest.Text = "Self Test";
            this.btnSelfTest.Click += new System.EventHandler(this.btnSelfTest_Click);
            // 
            // btnCalibration
            // 
            this.btnCalibration.Location = new System.Drawing.Point(20, 100);
            this.btnCalibration.Name = "btnCalibration";
            this.btnCalibration.Size = new System.Drawing.Size(160, 32);
            this.btnCalibration.Text = "Calibration";
            this.btnCalibration.Click += new System.EventHandler(this.btnCalibration_Click);
            // 
            // btnCalibrationReset
            // 
            this.btnCalibrationReset.Location = new System.Drawing.Point(20, 140);
            this.btnCalibrationReset.Name = "btnCalibrationReset";
            this.btnCalibrationReset.Size = new System.Drawing.Size(160, 32);
            this.btnCalibrationReset.Text = "Calibration Reset";
            this.btnCalibrationReset.Click += new System.EventHandler(this.btnCalibrationReset_Click);
            // 
            // btnRegisterSave
            // 
            this.btnRegisterSave.Location = new System.Drawing.Point(20, 180);
            this.btnRegisterSave.Name = "btnRegisterSave";
            this.btnRegisterSave.Size = new System.Drawing.Size(160, 32);
            this.btnRegisterSave.Text = "Register Dump";
            this.btnRegisterSave.Click += new System.EventHandler(this.btnRegisterSave_Click);
            // 
            // btnInitialSetting
            // 
            this.btnInitialSetting.Location = new System.Drawing.Point(20, 220);
            this.btnInitialSetting.Name = "btnInitialSetting";
            this.btnInitialSetting.Size = new System.Drawing.Size(160, 32);
            this.btnInitialSetting.Text = "Register Initialization";
            this.btnInitialSetting.Click += new System.EventHandler(this.btnInitialSetting_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(300, 30);
            this.label25.Name = "label25";
            this.label25.Text = "Self Test";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(370, 30);
            this.label6.Name = "label6";
            this.label6.Text = "Dump / Init";
            // 
            // rdoImu1
            // 
            this.rdoImu1.AutoCheck = false;
            this.rdoImu1.Location = new System.Drawing.Point(220, 50);
            this.rdoImu1.Name = "rdoImu1";
            this.rdoImu1.Size = new System.Drawing.Size(70, 20);
            this.rdoImu1.Text = "IMU1";
            // 
            // lblSelfTest1
            // 
            this.lblSelfTest1.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest1.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest1.Location = new System.Drawing.Point(300, 50);
            this.lblSelfTest1.Name = "lblSelfTest1";
            this.lblSelfTest1.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest1.Text = "-";
            this.lblSelfTest1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption1
            // 
            this.lblOption1.BackColor = System.Drawing.Color.Black;
            this.lblOption1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption1.ForeColor = System.Drawing.Color.White;
            this.lblOption1.Location = new System.Drawing.Point(370, 50);
            this.lblOption1.Name = "lblOption1";
            this.lblOption1.Size = new System.Drawing.Size(60, 20);
            this.lblOption1.Text = "-";
            this.lblOption1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoImu2
            // 
            this.rdoImu2.AutoCheck = false;
            this.rdoImu2.Location = new System.Drawing.Point(220, 80);
            this.rdoImu2.Name = "rdoImu2";
            this.rdoImu2.Size = new System.Drawing.Size(70, 20);
            this.rdoImu2.Text = "IMU2";
            // 
            // lblSelfTest2
            // 
            this.lblSelfTest2.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest2.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest2.Location = new System.Drawing.Point(300, 80);
            this.lblSelfTest2.Name = "lblSelfTest2";
            this.lblSelfTest2.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest2.Text = "-";
            this.lblSelfTest2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption2
            // 
            this.lblOption2.BackColor = System.Drawing.Color.Black;
            this.lblOption2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption2.ForeColor = System.Drawing.Color.White;
            this.lblOption2.Location = new System.Drawing.Point(370, 80);
            this.lblOption2.Name = "lblOption2";
            this.lblOption2.Size = new System.Drawing.Size(60, 20);
            this.lblOption2.Text = "-";
            this.lblOption2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoImu3
            // 
            this.rdoImu3.AutoCheck = false;
            this.rdoImu3.Location = new System.Drawing.Point(220, 110);
            this.rdoImu3.Name = "rdoImu3";
            this.rdoImu3.Size = new System.Drawing.Size(70, 20);
            this.rdoImu3.Text = "IMU3";
            // 
            // lblSelfTest3
            // 
            this.lblSelfTest3.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest3.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest3.Location = new System.Drawing.Point(300, 110);
            this.lblSelfTest3.Name = "lblSelfTest3";
            this.lblSelfTest3.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest3.Text = "-";
            this.lblSelfTest3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption3
            // 
            this.lblOption3.BackColor = System.Drawing.Color.Black;
            this.lblOption3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption3.ForeColor = System.Drawing.Color.White;
            this.lblOption3.Location = new System.Drawing.Point(370, 110);
            this.lblOption3.Name = "lblOption3";
            this.lblOption3.Size = new System.Drawing.Size(60, 20);
            this.lblOption3.Text = "-";
            this.lblOption3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoImu4
            // 
            this.rdoImu4.AutoCheck = false;
            this.rdoImu4.Location = new System.Drawing.Point(220, 140);
            this.rdoImu4.Name = "rdoImu4";
            this.rdoImu4.Size = new System.Drawing.Size(70, 20);
            this.rdoImu4.Text = "IMU4";
            // 
            // lblSelfTest4
            // 
            this.lblSelfTest4.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest4.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest4.Location = new System.Drawing.Point(300, 140);
            this.lblSelfTest4.Name = "lblSelfTest4";
            this.lblSelfTest4.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest4.Text = "-";
            this.lblSelfTest4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption4
            // 
            this.lblOption4.BackColor = System.Drawing.Color.Black;
            this.lblOption4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption4.ForeColor = System.Drawing.Color.White;
            this.lblOption4.Location = new System.Drawing.Point(370, 140);
            this.lblOption4.Name = "lblOption4";
            this.lblOption4.Size = new System.Drawing.Size(60, 20);
            this.lblOption4.Text = "-";
            this.lblOption4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoImu5
            // 
            this.rdoImu5.AutoCheck = false;
            this.rdoImu5.Location = new System.Drawing.Point(220, 170);
            this.rdoImu5.Name = "rdoImu5";
            this.rdoImu5.Size = new System.Drawing.Size(70, 20);
            this.rdoImu5.Text = "IMU5";
            // 
            // lblSelfTest5
            // 
            this.lblSelfTest5.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest5.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest5.Location = new System.Drawing.Point(300, 170);
            this.lblSelfTest5.Name = "lblSelfTest5";
            this.lblSelfTest5.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest5.Text = "-";
            this.lblSelfTest5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption5
            // 
            this.lblOption5.BackColor = System.Drawing.Color.Black;
            this.lblOption5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption5.ForeColor = System.Drawing.Color.White;
            this.lblOption5.Location = new System.Drawing.Point(370, 170);
            this.lblOption5.Name = "lblOption5";
            this.lblOption5.Size = new System.Drawing.Size(60, 20);
            this.lblOption5.Text = "-";
            this.lblOption5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoImu6
            // 
            this.rdoImu6.AutoCheck = false;
            this.rdoImu6.Location = new System.Drawing.Point(220, 200);
            this.rdoImu6.Name = "rdoImu6";
            this.rdoImu6.Size = new System.Drawing.Size(70, 20);
            this.rdoImu6.Text = "IMU6";
            // 
            // lblSelfTest6
            // 
            this.lblSelfTest6.BackColor = System.Drawing.Color.Black;
            this.lblSelfTest6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelfTest6.ForeColor = System.Drawing.Color.White;
            this.lblSelfTest6.Location = new System.Drawing.Point(300, 200);
            this.lblSelfTest6.Name = "lblSelfTest6";
            this.lblSelfTest6.Size = new System.Drawing.Size(60, 20);
            this.lblSelfTest6.Text = "-";
            this.lblSelfTest6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOption6
            // 
            this.lblOption6.BackColor = System.Drawing.Color.Black;
            this.lblOption6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOption6.ForeColor = System.Drawing.Color.White;
            this.lblOption6.Location = new System.Drawing.Point(370, 200);
            this.lblOption6.Name = "lblOption6";
            this.lblOption6.Size = new System.Drawing.Size(60, 20);
            this.lblOption6.Text = "-";
            this.lblOption6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.lblCalibration1);
            this.groupBox14.Controls.Add(this.lblCalibration2);
            this.groupBox14.Controls.Add(this.lblCalibration3);
            this.groupBox14.Controls.Add(this.lblCalibration4);
            this.groupBox14.Controls.Add(this.lblCalibration5);
            this.groupBox14.Controls.Add(this.lblCalibration6);
            this.groupBox14.Location = new System.Drawing.Point(440, 30);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(76, 200);
            this.groupBox14.Text = "Calibration";
            // 
            // lblCalibration1
            // 
            this.lblCalibration1.BackColor = System.Drawing.Color.Black;
            this.lblCalibration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration1.ForeColor = System.Drawing.Color.White;
            this.lblCalibration1.Location = new System.Drawing.Point(8, 20);
            this.lblCalibration1.Name = "lblCalibration1";
            this.lblCalibration1.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration1.Text = "-";
            this.lblCalibration1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibration2
            // 
            this.lblCalibration2.BackColor = System.Drawing.Color.Black;
            this.lblCalibration2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration2.ForeColor = System.Drawing.Color.White;
            this.lblCalibration2.Location = new System.Drawing.Point(8, 50);
            this.lblCalibration2.Name = "lblCalibration2";
            this.lblCalibration2.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration2.Text = "-";
            this.lblCalibration2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibration3
            // 
            this.lblCalibration3.BackColor = System.Drawing.Color.Black;
            this.lblCalibration3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration3.ForeColor = System.Drawing.Color.White;
            this.lblCalibration3.Location = new System.Drawing.Point(8, 80);
            this.lblCalibration3.Name = "lblCalibration3";
            this.lblCalibration3.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration3.Text = "-";
            this.lblCalibration3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibration4
            // 
            this.lblCalibration4.BackColor = System.Drawing.Color.Black;
            this.lblCalibration4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration4.ForeColor = System.Drawing.Color.White;
            this.lblCalibration4.Location = new System.Drawing.Point(8, 110);
            this.lblCalibration4.Name = "lblCalibration4";
            this.lblCalibration4.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration4.Text = "-";
            this.lblCalibration4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibration5
            // 
            this.lblCalibration5.BackColor = System.Drawing.Color.Black;
            this.lblCalibration5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration5.ForeColor = System.Drawing.Color.White;
            this.lblCalibration5.Location = new System.Drawing.Point(8, 140);
            this.lblCalibration5.Name = "lblCalibration5";
            this.lblCalibration5.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration5.Text = "-";
            this.lblCalibration5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibration6
            // 
            this.lblCalibration6.BackColor = System.Drawing.Color.Black;
            this.lblCalibration6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalibration6.ForeColor = System.Drawing.Color.White;
            this.lblCalibration6.Location = new System.Drawing.Point(8, 170);
            this.lblCalibration6.Name = "lblCalibration6";
            this.lblCalibration6.Size = new System.Drawing.Size(60, 20);
            this.lblCalibration6.Text = "-";
            this.lblCalibration6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabpRegister
            // 
            this.tabpRegister.Controls.Add(this.pnlRegister);
            this.tabpRegister.Name = "tabpRegister";
            this.tabpRegister.Text = "Register";
            // 
            // pnlRegister
            // 
            this.pnlRegister.Controls.Add(this.label28);
            this.pnlRegister.Controls.Add(this.cmbRegImuSelect);
            this.pnlRegister.Controls.Add(this.btnRegConnect);
            this.pnlRegister.Controls.Add(this.btnRegDisconnect);
            this.pnlRegister.Controls.Add(this.label9);
            this.pnlRegister.Controls.Add(this.cmbWindowID);
            this.pnlRegister.Controls.Add(this.btnRegAllRead);
            this.pnlRegister.Controls.Add(this.lvRegister);
            this.pnlRegister.Controls.Add(this.label29);
            this.pnlRegister.Controls.Add(this.txRegName);
            this.pnlRegister.Controls.Add(this.label30);
            this.pnlRegister.Controls.Add(this.txRegAdrHigh);
            this.pnlRegister.Controls.Add(this.label31);
            this.pnlRegister.Controls.Add(this.txRegAdrLow);
            this.pnlRegister.Controls.Add(this.label32);
            this.pnlRegister.Controls.Add(this.txRegValHigh);
            this.pnlRegister.Controls.Add(this.label33);
            this.pnlRegister.Controls.Add(this.txRegValLow);
            this.pnlRegister.Controls.Add(this.btnRegRead);
            this.pnlRegister.Controls.Add(this.btnRegWriteHigh);
            this.pnlRegister.Controls.Add(this.btnRegWriteLow);
            this.pnlRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRegister.Name = "pnlRegister";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 13);
            this.label28.Name = "label28";
            this.label28.Text = "IMU :";
            // 
            // cmbRegImuSelect
            // 
            this.cmbRegImuSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegImuSelect.Location = new System.Drawing.Point(80, 10);
            this.cmbRegImuSelect.Name = "cmbRegImuSelect";
            this.cmbRegImuSelect.Size = new System.Drawing.Size(100, 21);
            this.cmbRegImuSelect.SelectedIndexChanged += new System.EventHandler(this.cmbRegImuSelect_SelectedIndexChanged);
            // 
            // btnRegConnect
            // 
            this.btnRegConnect.Location = new System.Drawing.Point(190, 8);
            this.btnRegConnect.Name = "btnRegConnect";
            this.btnRegConnect.Size = new System.Drawing.Size(90, 25);
            this.btnRegConnect.Text = "Connect";
            this.btnRegConnect.Click += new System.EventHandler(this.btnRegConnect_Click);
            // 
            // btnRegDisconnect
            // 
            this.btnRegDisconnect.Location = new System.Drawing.Point(290, 8);
            this.btnRegDisconnect.Name = "btnRegDisconnect";
            this.btnRegDisconnect.Size = new System.Drawing.Size(90, 25);
            this.btnRegDisconnect.Text = "Disconnect";
            this.btnRegDisconnect.Enabled = false;
            this.btnRegDisconnect.Click += new System.EventHandler(this.btnRegDisconnect_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 45);
            this.label9.Name = "label9";
            this.label9.Text = "Window :";
            // 
            // cmbWindowID
            // 
            this.cmbWindowID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindowID.Location = new System.Drawing.Point(80, 42);
            this.cmbWindowID.Name = "cmbWindowID";
            this.cmbWindowID.Size = new System.Drawing.Size(100, 21);
            this.cmbWindowID.SelectedIndexChanged += new System.EventHandler(this.cmbWindowID_SelectedIndexChanged);
            // 
            // btnRegAllRead
            // 
            this.btnRegAllRead.Location = new System.Drawing.Point(190, 40);
            this.btnRegAllRead.Name = "btnRegAllRead";
            this.btnRegAllRead.Size = new System.Drawing.Size(90, 25);
            this.btnRegAllRead.Text = "Read All";
            this.btnRegAllRead.Click += new System.EventHandler(this.btnRegAllRead_Click);
            // 
            // lvRegister
            // 
            this.lvRegister.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvRegister.FullRowSelect = true;
            this.lvRegister.GridLines = true;
            this.lvRegister.HideSelection = false;
            this.lvRegister.Location = new System.Drawing.Point(10, 75);
            this.lvRegister.MultiSelect = false;
            this.lvRegister.Name = "lvRegister";
            this.lvRegister.Size = new System.Drawing.Size(560, 560);
            this.lvRegister.View = System.Windows.Forms.View.Details;
            this.lvRegister.SelectedIndexChanged += new System.EventHandler(this.lvRegister_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(590, 78);
            this.label29.Name = "label29";
            this.label29.Text = "Name :";
            // 
            // txRegName
            // 
            this.txRegName.Location = new System.Drawing.Point(680, 75);
            this.txRegName.Name = "txRegName";
            this.txRegName.ReadOnly = true;
            this.txRegName.Size = new System.Drawing.Size(150, 20);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(590, 104);
            this.label30.Name = "label30";
            this.label30.Text = "Address(H) :";
            // 
            // txRegAdrHigh
            // 
            this.txRegAdrHigh.Location = new System.Drawing.Point(680, 101);
            this.txRegAdrHigh.Name = "txRegAdrHigh";
            this.txRegAdrHigh.ReadOnly = true;
            this.txRegAdrHigh.Size = new System.Drawing.Size(60, 20);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(590, 130);
            this.label31.Name = "label31";
            this.label31.Text = "Address(L) :";
            // 
            // txRegAdrLow
            // 
            this.txRegAdrLow.Location = new System.Drawing.Point(680, 127);
            this.txRegAdrLow.Name = "txRegAdrLow";
            this.txRegAdrLow.ReadOnly = true;
            this.txRegAdrLow.Size = new System.Drawing.Size(60, 20);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(590, 156);
            this.label32.Name = "label32";
            this.label32.Text = "Value(H) :";
            // 
            // txRegValHigh
            // 
            this.txRegValHigh.Location = new System.Drawing.Point(680, 153);
            this.txRegValHigh.MaxLength = 2;
            this.txRegValHigh.Name = "txRegValHigh";
            this.txRegValHigh.Size = new System.Drawing.Size(60, 20);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(590, 182);
            this.label33.Name = "label33";
            this.label33.Text = "Value(L) :";
            // 
            // txRegValLow
            // 
            this.txRegValLow.Location = new System.Drawing.Point(680, 179);
            this.txRegValLow.MaxLength = 2;
            this.txRegValLow.Name = "txRegValLow";
            this.txRegValLow.Size = new System.Drawing.Size(60, 20);
            // 
            // btnRegRead
            // 
            this.btnRegRead.Location = new System.Drawing.Point(590, 214);
            this.btnRegRead.Name = "btnRegRead";
            this.btnRegRead.Size = new System.Drawing.Size(90, 25);
            this.btnRegRead.Text = "Read";
            this.btnRegRead.Click += new System.EventHandler(this.btnRegRead_Click);
            // 
            // btnRegWriteHigh
            // 
            this.btnRegWriteHigh.Location = new System.Drawing.Point(686, 214);
            this.btnRegWriteHigh.Name = "btnRegWriteHigh";
            this.btnRegWriteHigh.Size = new System.Drawing.Size(90, 25);
            this.btnRegWriteHigh.Text = "Write High";
            this.btnRegWriteHigh.Click += new System.EventHandler(this.btnRegWriteHigh_Click);
            // 
            // btnRegWriteLow
            // 
            this.btnRegWriteLow.Location = new System.Drawing.Point(782, 214);
            this.btnRegWriteLow.Name = "btnRegWriteLow";
            this.btnRegWriteLow.Size = new System.Drawing.Size(90, 25);
            this.btnRegWriteLow.Text = "Write Low";
            this.btnRegWriteLow.Click += new System.EventHandler(this.btnRegWriteLow_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Address(H)";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Address(L)";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value(H)";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value(L)";
            this.columnHeader5.Width = 90;
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Size = new System.Drawing.Size(972, 768);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMU Logger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.tabcMain.ResumeLayout(false);
            this.tabpMain.ResumeLayout(false);
            this.tabpMain.PerformLayout();
            this.grpSamplingControl.ResumeLayout(false);
            this.grpSamplingControl.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.GrpGyro.ResumeLayout(false);
            this.GrpGyro.PerformLayout();
            this.GrpGxDisp.ResumeLayout(false);
            this.GrpGxDisp.PerformLayout();
            this.GrpGyDisp.ResumeLayout(false);
            this.GrpGyDisp.PerformLayout();
            this.GrpGzDisp.ResumeLayout(false);
            this.GrpGzDisp.PerformLayout();
            this.GrpTemp.ResumeLayout(false);
            this.GrpTemp.PerformLayout();
            this.GrpAccl.ResumeLayout(false);
            this.GrpAccl.PerformLayout();
            this.GrpAxDisp.ResumeLayout(false);
            this.GrpAxDisp.PerformLayout();
            this.GrpAyDisp.ResumeLayout(false);
            this.GrpAyDisp.PerformLayout();
            this.GrpAzDisp.ResumeLayout(false);
            this.GrpAzDisp.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.GrpEuler.ResumeLayout(false);
            this.GrpEuler.PerformLayout();
            this.GrpRollDisp.ResumeLayout(false);
            this.GrpRollDisp.PerformLayout();
            this.GrpPitchDisp.ResumeLayout(false);
            this.GrpPitchDisp.PerformLayout();
            this.GrpYawDisp.ResumeLayout(false);
            this.GrpYawDisp.PerformLayout();
            this.grDebug.ResumeLayout(false);
            this.grDebug.PerformLayout();
            this.tabpConfig.ResumeLayout(false);
            this.tabpConfig.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabpRegister.ResumeLayout(false);
            this.tabpRegister.PerformLayout();
            this.pnlRegister.ResumeLayout(false);
            this.pnlRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
