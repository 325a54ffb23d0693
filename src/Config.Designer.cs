namespace ImuLogger
{
    partial class Config
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabpSerial = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbBaud460800 = new System.Windows.Forms.RadioButton();
            this.rbBaud230400 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDatabit1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbStopbit2 = new System.Windows.Forms.ComboBox();
            this.cmbParity6 = new System.Windows.Forms.ComboBox();
            this.cmbStopbit1 = new System.Windows.Forms.ComboBox();
            this.cmbDatabit6 = new System.Windows.Forms.ComboBox();
            this.cmbStopbit3 = new System.Windows.Forms.ComboBox();
            this.cmbParity5 = new System.Windows.Forms.ComboBox();
            this.cmbDatabit2 = new System.Windows.Forms.ComboBox();
            this.cmbDatabit5 = new System.Windows.Forms.ComboBox();
            this.cmbParity1 = new System.Windows.Forms.ComboBox();
            this.cmbParity4 = new System.Windows.Forms.ComboBox();
            this.cmbStopbit4 = new System.Windows.Forms.ComboBox();
            this.cmbDatabit4 = new System.Windows.Forms.ComboBox();
            this.cmbParity2 = new System.Windows.Forms.ComboBox();
            this.cmbStopbit6 = new System.Windows.Forms.ComboBox();
            this.cmbStopbit5 = new System.Windows.Forms.ComboBox();
            this.cmbParity3 = new System.Windows.Forms.ComboBox();
            this.cmbDatabit3 = new System.Windows.Forms.ComboBox();
            this.Ver6 = new System.Windows.Forms.Label();
            this.Ver5 = new System.Windows.Forms.Label();
            this.Ver4 = new System.Windows.Forms.Label();
            this.Ver3 = new System.Windows.Forms.Label();
            this.Ver2 = new System.Windows.Forms.Label();
            this.Ver1 = new System.Windows.Forms.Label();
            this.gpSerial6 = new System.Windows.Forms.GroupBox();
            this.cmbPort6 = new System.Windows.Forms.ComboBox();
            this.chkConnect6 = new System.Windows.Forms.CheckBox();
            this.lblModel6 = new System.Windows.Forms.Label();
            this.gpSerial5 = new System.Windows.Forms.GroupBox();
            this.cmbPort5 = new System.Windows.Forms.ComboBox();
            this.chkConnect5 = new System.Windows.Forms.CheckBox();
            this.lblModel5 = new System.Windows.Forms.Label();
            this.gpSerial4 = new System.Windows.Forms.GroupBox();
            this.cmbPort4 = new System.Windows.Forms.ComboBox();
            this.chkConnect4 = new System.Windows.Forms.CheckBox();
            this.lblModel4 = new System.Windows.Forms.Label();
            this.gpSerial3 = new System.Windows.Forms.GroupBox();
            this.cmbPort3 = new System.Windows.Forms.ComboBox();
            this.chkConnect3 = new System.Windows.Forms.CheckBox();
            this.lblModel3 = new System.Windows.Forms.Label();
            this.gpSerial2 = new System.Windows.Forms.GroupBox();
            this.cmbPort2 = new System.Windows.Forms.ComboBox();
            this.chkConnect2 = new System.Windows.Forms.CheckBox();
            this.lblModel2 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.gpSerial1 = new System.Windows.Forms.GroupBox();
            this.cmbPort1 = new System.Windows.Forms.ComboBox();
            this.chkConnect1 = new System.Windows.Forms.CheckBox();
            this.lblModel1 = new System.Windows.Forms.Label();
            this.tabpImu = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkDeltVel = new System.Windows.Forms.CheckBox();
            this.rdoDeltOutput = new System.Windows.Forms.RadioButton();
            this.chkDeltAng = new System.Windows.Forms.CheckBox();
            this.grpEulerOutput = new System.Windows.Forms.GroupBox();
            this.chkQuaternion = new System.Windows.Forms.CheckBox();
            this.chkAngle = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbEulerDataFormat = new System.Windows.Forms.ComboBox();
            this.cmbProfile = new System.Windows.Forms.ComboBox();
            this.cmbAngleOutput = new System.Windows.Forms.ComboBox();
            this.cmbCountFormat = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbDataFormat = new System.Windows.Forms.ComboBox();
            this.grpBasicOrientations = new System.Windows.Forms.GroupBox();
            this.panelBasicOrientation = new System.Windows.Forms.Panel();
            this.cmbBO1 = new System.Windows.Forms.ComboBox();
            this.cmbBO2 = new System.Windows.Forms.ComboBox();
            this.cmbBO6 = new System.Windows.Forms.ComboBox();
            this.cmbBO3 = new System.Windows.Forms.ComboBox();
            this.cmbBO4 = new System.Windows.Forms.ComboBox();
            this.cmbBO5 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblIMU1 = new System.Windows.Forms.Label();
            this.lblIMU2 = new System.Windows.Forms.Label();
            this.lblIMU3 = new System.Windows.Forms.Label();
            this.lblIMU4 = new System.Windows.Forms.Label();
            this.lblIMU5 = new System.Windows.Forms.Label();
            this.lblIMU6 = new System.Windows.Forms.Label();
            this.cmbTap = new System.Windows.Forms.ComboBox();
            this.cmbIMUType = new System.Windows.Forms.ComboBox();
            this.cmbDataOutputRate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabpLog = new System.Windows.Forms.TabPage();
            this.txDivideSamples = new System.Windows.Forms.MaskedTextBox();
            this.txConditionCount = new System.Windows.Forms.MaskedTextBox();
            this.panelMeasureStart = new System.Windows.Forms.Panel();
            this.chkStartTime = new System.Windows.Forms.CheckBox();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.chkTerminationCondition = new System.Windows.Forms.CheckBox();
            this.grpUnitsSetting = new System.Windows.Forms.GroupBox();
            this.cmbEulerUnit = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbGyroUnit = new System.Windows.Forms.ComboBox();
            this.cmbAcclUnit = new System.Windows.Forms.ComboBox();
            this.txComment = new System.Windows.Forms.TextBox();
            this.cmbSelectCondition = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lblTerminationConditionUnit = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbCheckSumOutput = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txSaveFolder = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabpGraph = new System.Windows.Forms.TabPage();
            this.cmbRangeAccl = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbRangeGyro = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbAcclRange = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabpSerial.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpSerial6.SuspendLayout();
            this.gpSerial5.SuspendLayout();
            this.gpSerial4.SuspendLayout();
            this.gpSerial3.SuspendLayout();
            this.gpSerial2.SuspendLayout();
            this.gpSerial1.SuspendLayout();
            this.tabpImu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.grpEulerOutput.SuspendLayout();
            this.grpBasicOrientations.SuspendLayout();
            this.panelBasicOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabpLog.SuspendLayout();
            this.panelMeasureStart.SuspendLayout();
            this.grpUnitsSetting.SuspendLayout();
            this.tabpGraph.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabpSerial);
            this.tabControl1.Controls.Add(this.tabpImu);
            this.tabControl1.Controls.Add(this.tabpLog);
            this.tabControl1.Controls.Add(this.tabpGraph);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(200, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(995, 504);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_Selecting);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tab_Selected);
            // 
            // tabpSerial
            // 
            this.tabpSerial.BackColor = System.Drawing.Color.Black;
            this.tabpSerial.Controls.Add(this.groupBox4);
            this.tabpSerial.Controls.Add(this.groupBox1);
            this.tabpSerial.Controls.Add(this.Ver6);
            this.tabpSerial.Controls.Add(this.Ver5);
            this.tabpSerial.Controls.Add(this.Ver4);
            this.tabpSerial.Controls.Add(this.Ver3);
            this.tabpSerial.Controls.Add(this.Ver2);
            this.tabpSerial.Controls.Add(this.Ver1);
            this.tabpSerial.Controls.Add(this.gpSerial6);
            this.tabpSerial.Controls.Add(this.gpSerial5);
            this.tabpSerial.Controls.Add(this.gpSerial4);
            this.tabpSerial.Controls.Add(this.gpSerial3);
            this.tabpSerial.Controls.Add(this.gpSerial2);
            this.tabpSerial.Controls.Add(this.label27);
            this.tabpSerial.Controls.Add(this.label26);
            this.tabpSerial.Controls.Add(this.label1);
            this.tabpSerial.Controls.Add(this.label11);
            this.tabpSerial.Controls.Add(this.gpSerial1);
            this.tabpSerial.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpSerial.Location = new System.Drawing.Point(4, 34);
            this.tabpSerial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpSerial.Name = "tabpSerial";
            this.tabpSerial.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpSerial.Size = new System.Drawing.Size(987, 466);
            this.tabpSerial.TabIndex = 0;
            this.tabpSerial.Text = "Serial Setting";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.rbBaud460800);
            this.groupBox4.Controls.Add(this.rbBaud230400);
            this.groupBox4.Location = new System.Drawing.Point(616, 40);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(199, 93);
            this.groupBox4.TabIndex = 51;
            this.groupBox4.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 51;
            this.label2.Text = "Baud Rate";
            // 
            // rbBaud460800
            // 
            this.rbBaud460800.AutoSize = true;
            this.rbBaud460800.Location = new System.Drawing.Point(21, 56);
            this.rbBaud460800.Name = "rbBaud460800";
            this.rbBaud460800.Size = new System.Drawing.Size(110, 21);
            this.rbBaud460800.TabIndex = 50;
            this.rbBaud460800.TabStop = true;
            this.rbBaud460800.Text = "460,800baud";
            this.rbBaud460800.UseVisualStyleBackColor = true;
            // 
            // rbBaud230400
            // 
            this.rbBaud230400.AutoSize = true;
            this.rbBaud230400.Location = new System.Drawing.Point(21, 24);
            this.rbBaud230400.Name = "rbBaud230400";
            this.rbBaud230400.Size = new System.Drawing.Size(110, 21);
            this.rbBaud230400.TabIndex = 49;
            this.rbBaud230400.TabStop = true;
            this.rbBaud230400.Text = "230,400baud";
            this.rbBaud230400.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbDatabit1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbStopbit2);
            this.groupBox1.Controls.Add(this.cmbParity6);
            this.groupBox1.Controls.Add(this.cmbStopbit1);
            this.groupBox1.Controls.Add(this.cmbDatabit6);
            this.groupBox1.Controls.Add(this.cmbStopbit3);
            this.groupBox1.Controls.Add(this.cmbParity5);
            this.groupBox1.Controls.Add(this.cmbDatabit2);
            this.groupBox1.Controls.Add(this.cmbDatabit5);
            this.groupBox1.Controls.Add(this.cmbParity1);
            this.groupBox1.Controls.Add(this.cmbParity4);
            this.groupBox1.Controls.Add(this.cmbStopbit4);
            this.groupBox1.Controls.Add(this.cmbDatabit4);
            this.groupBox1.Controls.Add(this.cmbParity2);
            this.groupBox1.Controls.Add(this.cmbStopbit6);
            this.groupBox1.Controls.Add(this.cmbStopbit5);
            this.groupBox1.Controls.Add(this.cmbParity3);
            this.groupBox1.Controls.Add(this.cmbDatabit3);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(616, 246);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 189);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 17);
            this.label3.TabIndex = 26;
            this.label3.Text = "Data Bit";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "Stop Bit";
            // 
            // cmbDatabit1
            // 
            this.cmbDatabit1.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit1.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit1.FormattingEnabled = true;
            this.cmbDatabit1.Location = new System.Drawing.Point(15, 32);
            this.cmbDatabit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit1.Name = "cmbDatabit1";
            this.cmbDatabit1.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 17);
            this.label4.TabIndex = 28;
            this.label4.Text = "Parity";
            // 
            // cmbStopbit2
            // 
            this.cmbStopbit2.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit2.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit2.FormattingEnabled = true;
            this.cmbStopbit2.Location = new System.Drawing.Point(212, 55);
            this.cmbStopbit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit2.Name = "cmbStopbit2";
            this.cmbStopbit2.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit2.TabIndex = 5;
            // 
            // cmbParity6
            // 
            this.cmbParity6.BackColor = System.Drawing.Color.Black;
            this.cmbParity6.ForeColor = System.Drawing.Color.White;
            this.cmbParity6.FormattingEnabled = true;
            this.cmbParity6.Location = new System.Drawing.Point(113, 147);
            this.cmbParity6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity6.Name = "cmbParity6";
            this.cmbParity6.Size = new System.Drawing.Size(93, 25);
            this.cmbParity6.TabIndex = 16;
            // 
            // cmbStopbit1
            // 
            this.cmbStopbit1.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit1.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit1.FormattingEnabled = true;
            this.cmbStopbit1.Location = new System.Drawing.Point(212, 32);
            this.cmbStopbit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit1.Name = "cmbStopbit1";
            this.cmbStopbit1.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit1.TabIndex = 2;
            // 
            // cmbDatabit6
            // 
            this.cmbDatabit6.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit6.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit6.FormattingEnabled = true;
            this.cmbDatabit6.Location = new System.Drawing.Point(15, 147);
            this.cmbDatabit6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit6.Name = "cmbDatabit6";
            this.cmbDatabit6.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit6.TabIndex = 15;
            // 
            // cmbStopbit3
            // 
            this.cmbStopbit3.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit3.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit3.FormattingEnabled = true;
            this.cmbStopbit3.Location = new System.Drawing.Point(212, 78);
            this.cmbStopbit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit3.Name = "cmbStopbit3";
            this.cmbStopbit3.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit3.TabIndex = 8;
            // 
            // cmbParity5
            // 
            this.cmbParity5.BackColor = System.Drawing.Color.Black;
            this.cmbParity5.ForeColor = System.Drawing.Color.White;
            this.cmbParity5.FormattingEnabled = true;
            this.cmbParity5.Location = new System.Drawing.Point(113, 124);
            this.cmbParity5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity5.Name = "cmbParity5";
            this.cmbParity5.Size = new System.Drawing.Size(93, 25);
            this.cmbParity5.TabIndex = 13;
            // 
            // cmbDatabit2
            // 
            this.cmbDatabit2.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit2.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit2.FormattingEnabled = true;
            this.cmbDatabit2.Location = new System.Drawing.Point(15, 55);
            this.cmbDatabit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit2.Name = "cmbDatabit2";
            this.cmbDatabit2.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit2.TabIndex = 3;
            // 
            // cmbDatabit5
            // 
            this.cmbDatabit5.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit5.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit5.FormattingEnabled = true;
            this.cmbDatabit5.Location = new System.Drawing.Point(15, 124);
            this.cmbDatabit5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit5.Name = "cmbDatabit5";
            this.cmbDatabit5.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit5.TabIndex = 12;
            // 
            // cmbParity1
            // 
            this.cmbParity1.BackColor = System.Drawing.Color.Black;
            this.cmbParity1.ForeColor = System.Drawing.Color.White;
            this.cmbParity1.FormattingEnabled = true;
            this.cmbParity1.Location = new System.Drawing.Point(113, 32);
            this.cmbParity1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity1.Name = "cmbParity1";
            this.cmbParity1.Size = new System.Drawing.Size(93, 25);
            this.cmbParity1.TabIndex = 1;
            // 
            // cmbParity4
            // 
            this.cmbParity4.BackColor = System.Drawing.Color.Black;
            this.cmbParity4.ForeColor = System.Drawing.Color.White;
            this.cmbParity4.FormattingEnabled = true;
            this.cmbParity4.Location = new System.Drawing.Point(113, 101);
            this.cmbParity4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity4.Name = "cmbParity4";
            this.cmbParity4.Size = new System.Drawing.Size(93, 25);
            this.cmbParity4.TabIndex = 10;
            // 
            // cmbStopbit4
            // 
            this.cmbStopbit4.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit4.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit4.FormattingEnabled = true;
            this.cmbStopbit4.Location = new System.Drawing.Point(212, 101);
            this.cmbStopbit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit4.Name = "cmbStopbit4";
            this.cmbStopbit4.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit4.TabIndex = 11;
            // 
            // cmbDatabit4
            // 
            this.cmbDatabit4.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit4.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit4.FormattingEnabled = true;
            this.cmbDatabit4.Location = new System.Drawing.Point(15, 101);
            this.cmbDatabit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit4.Name = "cmbDatabit4";
            this.cmbDatabit4.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit4.TabIndex = 9;
            // 
            // cmbParity2
            // 
            this.cmbParity2.BackColor = System.Drawing.Color.Black;
            this.cmbParity2.ForeColor = System.Drawing.Color.White;
            this.cmbParity2.FormattingEnabled = true;
            this.cmbParity2.Location = new System.Drawing.Point(113, 55);
            this.cmbParity2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity2.Name = "cmbParity2";
            this.cmbParity2.Size = new System.Drawing.Size(93, 25);
            this.cmbParity2.TabIndex = 4;
            // 
            // cmbStopbit6
            // 
            this.cmbStopbit6.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit6.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit6.FormattingEnabled = true;
            this.cmbStopbit6.Location = new System.Drawing.Point(212, 147);
            this.cmbStopbit6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit6.Name = "cmbStopbit6";
            this.cmbStopbit6.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit6.TabIndex = 17;
            // 
            // cmbStopbit5
            // 
            this.cmbStopbit5.BackColor = System.Drawing.Color.Black;
            this.cmbStopbit5.ForeColor = System.Drawing.Color.White;
            this.cmbStopbit5.FormattingEnabled = true;
            this.cmbStopbit5.Location = new System.Drawing.Point(212, 124);
            this.cmbStopbit5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStopbit5.Name = "cmbStopbit5";
            this.cmbStopbit5.Size = new System.Drawing.Size(93, 25);
            this.cmbStopbit5.TabIndex = 14;
            // 
            // cmbParity3
            // 
            this.cmbParity3.BackColor = System.Drawing.Color.Black;
            this.cmbParity3.ForeColor = System.Drawing.Color.White;
            this.cmbParity3.FormattingEnabled = true;
            this.cmbParity3.Location = new System.Drawing.Point(113, 78);
            this.cmbParity3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbParity3.Name = "cmbParity3";
            this.cmbParity3.Size = new System.Drawing.Size(93, 25);
            this.cmbParity3.TabIndex = 7;
            // 
            // cmbDatabit3
            // 
            this.cmbDatabit3.BackColor = System.Drawing.Color.Black;
            this.cmbDatabit3.ForeColor = System.Drawing.Color.White;
            this.cmbDatabit3.FormattingEnabled = true;
            this.cmbDatabit3.Location = new System.Drawing.Point(15, 78);
            this.cmbDatabit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDatabit3.Name = "cmbDatabit3";
            this.cmbDatabit3.Size = new System.Drawing.Size(93, 25);
            this.cmbDatabit3.TabIndex = 6;
            // 
            // Ver6
            // 
            this.Ver6.AutoSize = true;
            this.Ver6.Location = new System.Drawing.Point(513, 410);
            this.Ver6.Name = "Ver6";
            this.Ver6.Size = new System.Drawing.Size(44, 17);
            this.Ver6.TabIndex = 22;
            this.Ver6.Text = "XXXX";
            this.Ver6.Visible = false;
            // 
            // Ver5
            // 
            this.Ver5.AutoSize = true;
            this.Ver5.Location = new System.Drawing.Point(513, 339);
            this.Ver5.Name = "Ver5";
            this.Ver5.Size = new System.Drawing.Size(44, 17);
            this.Ver5.TabIndex = 22;
            this.Ver5.Text = "XXXX";
            this.Ver5.Visible = false;
            // 
            // Ver4
            // 
            this.Ver4.AutoSize = true;
            this.Ver4.Location = new System.Drawing.Point(513, 271);
            this.Ver4.Name = "Ver4";
            this.Ver4.Size = new System.Drawing.Size(44, 17);
            this.Ver4.TabIndex = 22;
            this.Ver4.Text = "XXXX";
            this.Ver4.Visible = false;
            // 
            // Ver3
            // 
            this.Ver3.AutoSize = true;
            this.Ver3.Location = new System.Drawing.Point(513, 203);
            this.Ver3.Name = "Ver3";
            this.Ver3.Size = new System.Drawing.Size(44, 17);
            this.Ver3.TabIndex = 22;
            this.Ver3.Text = "XXXX";
            this.Ver3.Visible = false;
            // 
            // Ver2
            // 
            this.Ver2.AutoSize = true;
            this.Ver2.Location = new System.Drawing.Point(513, 135);
            this.Ver2.Name = "Ver2";
            this.Ver2.Size = new System.Drawing.Size(44, 17);
            this.Ver2.TabIndex = 22;
            this.Ver2.Text = "XXXX";
            this.Ver2.Visible = false;
            // 
            // Ver1
            // 
            this.Ver1.AutoSize = true;
            this.Ver1.Location = new System.Drawing.Point(513, 65);
            this.Ver1.Name = "Ver1";
            this.Ver1.Size = new System.Drawing.Size(44, 17);
            this.Ver1.TabIndex = 22;
            this.Ver1.Text = "XXXX";
            this.Ver1.Visible = false;
            // 
            // gpSerial6
            // 
            this.gpSerial6.Controls.Add(this.cmbPort6);
            this.gpSerial6.Controls.Add(this.chkConnect6);
            this.gpSerial6.Controls.Add(this.lblModel6);
            this.gpSerial6.Location = new System.Drawing.Point(67, 380);
            this.gpSerial6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial6.Name = "gpSerial6";
            this.gpSerial6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial6.Size = new System.Drawing.Size(420, 65);
            this.gpSerial6.TabIndex = 5;
            this.gpSerial6.TabStop = false;
            // 
            // cmbPort6
            // 
            this.cmbPort6.BackColor = System.Drawing.Color.Black;
            this.cmbPort6.ForeColor = System.Drawing.Color.White;
            this.cmbPort6.FormattingEnabled = true;
            this.cmbPort6.Location = new System.Drawing.Point(153, 22);
            this.cmbPort6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort6.Name = "cmbPort6";
            this.cmbPort6.Size = new System.Drawing.Size(93, 25);
            this.cmbPort6.TabIndex = 1;
            // 
            // chkConnect6
            // 
            this.chkConnect6.AutoSize = true;
            this.chkConnect6.Location = new System.Drawing.Point(35, 26);
            this.chkConnect6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect6.Name = "chkConnect6";
            this.chkConnect6.Size = new System.Drawing.Size(59, 21);
            this.chkConnect6.TabIndex = 0;
            this.chkConnect6.Text = "IMU6";
            this.chkConnect6.UseVisualStyleBackColor = true;
            this.chkConnect6.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel6
            // 
            this.lblModel6.AutoSize = true;
            this.lblModel6.Location = new System.Drawing.Point(297, 27);
            this.lblModel6.Name = "lblModel6";
            this.lblModel6.Size = new System.Drawing.Size(83, 17);
            this.lblModel6.TabIndex = 22;
            this.lblModel6.Text = "G365PDC0";
            // 
            // gpSerial5
            // 
            this.gpSerial5.Controls.Add(this.cmbPort5);
            this.gpSerial5.Controls.Add(this.chkConnect5);
            this.gpSerial5.Controls.Add(this.lblModel5);
            this.gpSerial5.Location = new System.Drawing.Point(67, 312);
            this.gpSerial5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial5.Name = "gpSerial5";
            this.gpSerial5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial5.Size = new System.Drawing.Size(420, 65);
            this.gpSerial5.TabIndex = 4;
            this.gpSerial5.TabStop = false;
            // 
            // cmbPort5
            // 
            this.cmbPort5.BackColor = System.Drawing.Color.Black;
            this.cmbPort5.ForeColor = System.Drawing.Color.White;
            this.cmbPort5.FormattingEnabled = true;
            this.cmbPort5.Location = new System.Drawing.Point(153, 22);
            this.cmbPort5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort5.Name = "cmbPort5";
            this.cmbPort5.Size = new System.Drawing.Size(93, 25);
            this.cmbPort5.TabIndex = 1;
            // 
            // chkConnect5
            // 
            this.chkConnect5.AutoSize = true;
            this.chkConnect5.Location = new System.Drawing.Point(35, 26);
            this.chkConnect5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect5.Name = "chkConnect5";
            this.chkConnect5.Size = new System.Drawing.Size(59, 21);
            this.chkConnect5.TabIndex = 0;
            this.chkConnect5.Text = "IMU5";
            this.chkConnect5.UseVisualStyleBackColor = true;
            this.chkConnect5.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel5
            // 
            this.lblModel5.AutoSize = true;
            this.lblModel5.Location = new System.Drawing.Point(297, 25);
            this.lblModel5.Name = "lblModel5";
            this.lblModel5.Size = new System.Drawing.Size(83, 17);
            this.lblModel5.TabIndex = 22;
            this.lblModel5.Text = "G365PDC0";
            // 
            // gpSerial4
            // 
            this.gpSerial4.Controls.Add(this.cmbPort4);
            this.gpSerial4.Controls.Add(this.chkConnect4);
            this.gpSerial4.Controls.Add(this.lblModel4);
            this.gpSerial4.Location = new System.Drawing.Point(67, 244);
            this.gpSerial4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial4.Name = "gpSerial4";
            this.gpSerial4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial4.Size = new System.Drawing.Size(420, 65);
            this.gpSerial4.TabIndex = 3;
            this.gpSerial4.TabStop = false;
            // 
            // cmbPort4
            // 
            this.cmbPort4.BackColor = System.Drawing.Color.Black;
            this.cmbPort4.ForeColor = System.Drawing.Color.White;
            this.cmbPort4.FormattingEnabled = true;
            this.cmbPort4.Location = new System.Drawing.Point(153, 22);
            this.cmbPort4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort4.Name = "cmbPort4";
            this.cmbPort4.Size = new System.Drawing.Size(93, 25);
            this.cmbPort4.TabIndex = 1;
            // 
            // chkConnect4
            // 
            this.chkConnect4.AutoSize = true;
            this.chkConnect4.Location = new System.Drawing.Point(35, 26);
            this.chkConnect4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect4.Name = "chkConnect4";
            this.chkConnect4.Size = new System.Drawing.Size(59, 21);
            this.chkConnect4.TabIndex = 0;
            this.chkConnect4.Text = "IMU4";
            this.chkConnect4.UseVisualStyleBackColor = true;
            this.chkConnect4.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel4
            // 
            this.lblModel4.AutoSize = true;
            this.lblModel4.Location = new System.Drawing.Point(297, 27);
            this.lblModel4.Name = "lblModel4";
            this.lblModel4.Size = new System.Drawing.Size(83, 17);
            this.lblModel4.TabIndex = 22;
            this.lblModel4.Text = "G365PDC0";
            // 
            // gpSerial3
            // 
            this.gpSerial3.Controls.Add(this.cmbPort3);
            this.gpSerial3.Controls.Add(this.chkConnect3);
            this.gpSerial3.Controls.Add(this.lblModel3);
            this.gpSerial3.Location = new System.Drawing.Point(67, 176);
            this.gpSerial3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial3.Name = "gpSerial3";
            this.gpSerial3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial3.Size = new System.Drawing.Size(420, 65);
            this.gpSerial3.TabIndex = 2;
            this.gpSerial3.TabStop = false;
            // 
            // cmbPort3
            // 
            this.cmbPort3.BackColor = System.Drawing.Color.Black;
            this.cmbPort3.ForeColor = System.Drawing.Color.White;
            this.cmbPort3.FormattingEnabled = true;
            this.cmbPort3.Location = new System.Drawing.Point(153, 22);
            this.cmbPort3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort3.Name = "cmbPort3";
            this.cmbPort3.Size = new System.Drawing.Size(93, 25);
            this.cmbPort3.TabIndex = 1;
            // 
            // chkConnect3
            // 
            this.chkConnect3.AutoSize = true;
            this.chkConnect3.Location = new System.Drawing.Point(35, 26);
            this.chkConnect3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect3.Name = "chkConnect3";
            this.chkConnect3.Size = new System.Drawing.Size(59, 21);
            this.chkConnect3.TabIndex = 0;
            this.chkConnect3.Text = "IMU3";
            this.chkConnect3.UseVisualStyleBackColor = true;
            this.chkConnect3.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel3
            // 
            this.lblModel3.AutoSize = true;
            this.lblModel3.Location = new System.Drawing.Point(297, 25);
            this.lblModel3.Name = "lblModel3";
            this.lblModel3.Size = new System.Drawing.Size(83, 17);
            this.lblModel3.TabIndex = 22;
            this.lblModel3.Text = "G365PDC0";
            // 
            // gpSerial2
            // 
            this.gpSerial2.Controls.Add(this.cmbPort2);
            this.gpSerial2.Controls.Add(this.chkConnect2);
            this.gpSerial2.Controls.Add(this.lblModel2);
            this.gpSerial2.Location = new System.Drawing.Point(67, 108);
            this.gpSerial2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial2.Name = "gpSerial2";
            this.gpSerial2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial2.Size = new System.Drawing.Size(420, 65);
            this.gpSerial2.TabIndex = 1;
            this.gpSerial2.TabStop = false;
            // 
            // cmbPort2
            // 
            this.cmbPort2.BackColor = System.Drawing.Color.Black;
            this.cmbPort2.ForeColor = System.Drawing.Color.White;
            this.cmbPort2.FormattingEnabled = true;
            this.cmbPort2.Location = new System.Drawing.Point(153, 22);
            this.cmbPort2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort2.Name = "cmbPort2";
            this.cmbPort2.Size = new System.Drawing.Size(93, 25);
            this.cmbPort2.TabIndex = 1;
            // 
            // chkConnect2
            // 
            this.chkConnect2.AutoSize = true;
            this.chkConnect2.Location = new System.Drawing.Point(35, 26);
            this.chkConnect2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect2.Name = "chkConnect2";
            this.chkConnect2.Size = new System.Drawing.Size(59, 21);
            this.chkConnect2.TabIndex = 0;
            this.chkConnect2.Text = "IMU2";
            this.chkConnect2.UseVisualStyleBackColor = true;
            this.chkConnect2.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel2
            // 
            this.lblModel2.AutoSize = true;
            this.lblModel2.Location = new System.Drawing.Point(297, 27);
            this.lblModel2.Name = "lblModel2";
            this.lblModel2.Size = new System.Drawing.Size(83, 17);
            this.lblModel2.TabIndex = 22;
            this.lblModel2.Text = "G365PDC0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(505, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 17);
            this.label27.TabIndex = 22;
            this.label27.Text = "Version";
            this.label27.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(364, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 17);
            this.label26.TabIndex = 22;
            this.label26.Text = "IMU model";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 17);
            this.label1.TabIndex = 22;
            this.label1.Text = "Port";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(99, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 17);
            this.label11.TabIndex = 47;
            this.label11.Text = "Connect";
            // 
            // gpSerial1
            // 
            this.gpSerial1.Controls.Add(this.cmbPort1);
            this.gpSerial1.Controls.Add(this.chkConnect1);
            this.gpSerial1.Controls.Add(this.lblModel1);
            this.gpSerial1.Location = new System.Drawing.Point(67, 40);
            this.gpSerial1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial1.Name = "gpSerial1";
            this.gpSerial1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpSerial1.Size = new System.Drawing.Size(420, 65);
            this.gpSerial1.TabIndex = 0;
            this.gpSerial1.TabStop = false;
            // 
            // cmbPort1
            // 
            this.cmbPort1.BackColor = System.Drawing.Color.Black;
            this.cmbPort1.ForeColor = System.Drawing.Color.White;
            this.cmbPort1.FormattingEnabled = true;
            this.cmbPort1.Location = new System.Drawing.Point(153, 22);
            this.cmbPort1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPort1.Name = "cmbPort1";
            this.cmbPort1.Size = new System.Drawing.Size(93, 25);
            this.cmbPort1.TabIndex = 1;
            // 
            // chkConnect1
            // 
            this.chkConnect1.AutoSize = true;
            this.chkConnect1.Location = new System.Drawing.Point(35, 26);
            this.chkConnect1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConnect1.Name = "chkConnect1";
            this.chkConnect1.Size = new System.Drawing.Size(59, 21);
            this.chkConnect1.TabIndex = 0;
            this.chkConnect1.Text = "IMU1";
            this.chkConnect1.UseVisualStyleBackColor = true;
            this.chkConnect1.CheckedChanged += new System.EventHandler(this.chkConnects_CheckedChanged);
            // 
            // lblModel1
            // 
            this.lblModel1.AutoSize = true;
            this.lblModel1.Location = new System.Drawing.Point(297, 27);
            this.lblModel1.Name = "lblModel1";
            this.lblModel1.Size = new System.Drawing.Size(83, 17);
            this.lblModel1.TabIndex = 22;
            this.lblModel1.Text = "G365PDC0";
            // 
            // tabpImu
            // 
            this.tabpImu.BackColor = System.Drawing.Color.Black;
            this.tabpImu.Controls.Add(this.cmbAcclRange);
            this.tabpImu.Controls.Add(this.pictureBox2);
            this.tabpImu.Controls.Add(this.groupBox7);
            this.tabpImu.Controls.Add(this.grpEulerOutput);
            this.tabpImu.Controls.Add(this.cmbCountFormat);
            this.tabpImu.Controls.Add(this.label29);
            this.tabpImu.Controls.Add(this.label13);
            this.tabpImu.Controls.Add(this.label12);
            this.tabpImu.Controls.Add(this.cmbDataFormat);
            this.tabpImu.Controls.Add(this.grpBasicOrientations);
            this.tabpImu.Controls.Add(this.cmbTap);
            this.tabpImu.Controls.Add(this.cmbIMUType);
            this.tabpImu.Controls.Add(this.cmbDataOutputRate);
            this.tabpImu.Controls.Add(this.label6);
            this.tabpImu.Controls.Add(this.label21);
            this.tabpImu.Controls.Add(this.label7);
            this.tabpImu.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpImu.ForeColor = System.Drawing.Color.White;
            this.tabpImu.Location = new System.Drawing.Point(4, 34);
            this.tabpImu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpImu.Name = "tabpImu";
            this.tabpImu.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpImu.Size = new System.Drawing.Size(987, 466);
            this.tabpImu.TabIndex = 1;
            this.tabpImu.Text = "IMU Setting";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ImuLogger.Properties.Resources.RATE_TAP;
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(27, 94);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(392, 257);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkDeltVel);
            this.groupBox7.Controls.Add(this.rdoDeltOutput);
            this.groupBox7.Controls.Add(this.chkDeltAng);
            this.groupBox7.Location = new System.Drawing.Point(736, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(170, 86);
            this.groupBox7.TabIndex = 25;
            this.groupBox7.TabStop = false;
            this.groupBox7.Visible = false;
            // 
            // chkDeltVel
            // 
            this.chkDeltVel.AutoSize = true;
            this.chkDeltVel.Location = new System.Drawing.Point(21, 51);
            this.chkDeltVel.Name = "chkDeltVel";
            this.chkDeltVel.Size = new System.Drawing.Size(95, 21);
            this.chkDeltVel.TabIndex = 0;
            this.chkDeltVel.Text = "DELT VEL";
            this.chkDeltVel.UseVisualStyleBackColor = true;
            // 
            // rdoDeltOutput
            // 
            this.rdoDeltOutput.AutoSize = true;
            this.rdoDeltOutput.Location = new System.Drawing.Point(5, -3);
            this.rdoDeltOutput.Name = "rdoDeltOutput";
            this.rdoDeltOutput.Size = new System.Drawing.Size(111, 21);
            this.rdoDeltOutput.TabIndex = 26;
            this.rdoDeltOutput.Text = "DELT Output";
            this.rdoDeltOutput.UseVisualStyleBackColor = true;
            // 
            // chkDeltAng
            // 
            this.chkDeltAng.AutoSize = true;
            this.chkDeltAng.Location = new System.Drawing.Point(21, 24);
            this.chkDeltAng.Name = "chkDeltAng";
            this.chkDeltAng.Size = new System.Drawing.Size(97, 21);
            this.chkDeltAng.TabIndex = 0;
            this.chkDeltAng.Text = "DELT ANG";
            this.chkDeltAng.UseVisualStyleBackColor = true;
            // 
            // grpEulerOutput
            // 
            this.grpEulerOutput.Controls.Add(this.chkQuaternion);
            this.grpEulerOutput.Controls.Add(this.chkAngle);
            this.grpEulerOutput.Controls.Add(this.label28);
            this.grpEulerOutput.Controls.Add(this.label14);
            this.grpEulerOutput.Controls.Add(this.cmbEulerDataFormat);
            this.grpEulerOutput.Controls.Add(this.cmbProfile);
            this.grpEulerOutput.Controls.Add(this.cmbAngleOutput);
            this.grpEulerOutput.ForeColor = System.Drawing.Color.White;
            this.grpEulerOutput.Location = new System.Drawing.Point(425, 9);
            this.grpEulerOutput.Name = "grpEulerOutput";
            this.grpEulerOutput.Size = new System.Drawing.Size(292, 169);
            this.grpEulerOutput.TabIndex = 22;
            this.grpEulerOutput.TabStop = false;
            this.grpEulerOutput.Text = "Attitude Output";
            // 
            // chkQuaternion
            // 
            this.chkQuaternion.AutoSize = true;
            this.chkQuaternion.ForeColor = System.Drawing.Color.White;
            this.chkQuaternion.Location = new System.Drawing.Point(21, 82);
            this.chkQuaternion.Name = "chkQuaternion";
            this.chkQuaternion.Size = new System.Drawing.Size(99, 21);
            this.chkQuaternion.TabIndex = 0;
            this.chkQuaternion.Text = "Quaternion";
            this.chkQuaternion.UseVisualStyleBackColor = true;
            this.chkQuaternion.Visible = false;
            this.chkQuaternion.CheckedChanged += new System.EventHandler(this.ChangeCommandLength);
            this.chkQuaternion.MouseLeave += new System.EventHandler(this.chkQuaternion_MouseLeave);
            this.chkQuaternion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkQuaternion_MouseMove);
            // 
            // chkAngle
            // 
            this.chkAngle.AutoSize = true;
            this.chkAngle.BackColor = System.Drawing.Color.Black;
            this.chkAngle.ForeColor = System.Drawing.Color.White;
            this.chkAngle.Location = new System.Drawing.Point(21, 56);
            this.chkAngle.Name = "chkAngle";
            this.chkAngle.Size = new System.Drawing.Size(222, 21);
            this.chkAngle.TabIndex = 0;
            this.chkAngle.Text = "angle(Basic Orientation Base)";
            this.chkAngle.UseVisualStyleBackColor = false;
            this.chkAngle.CheckedChanged += new System.EventHandler(this.ChangeCommandLength);
            this.chkAngle.MouseLeave += new System.EventHandler(this.chkAngle_MouseLeave);
            this.chkAngle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkAngle_MouseMove);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(21, 137);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(151, 17);
            this.label28.TabIndex = 19;
            this.label28.Text = "Attitude Motion Profile:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(21, 108);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 17);
            this.label14.TabIndex = 19;
            this.label14.Text = "Data Format:";
            // 
            // cmbEulerDataFormat
            // 
            this.cmbEulerDataFormat.BackColor = System.Drawing.Color.Black;
            this.cmbEulerDataFormat.ForeColor = System.Drawing.Color.White;
            this.cmbEulerDataFormat.FormattingEnabled = true;
            this.cmbEulerDataFormat.Location = new System.Drawing.Point(142, 105);
            this.cmbEulerDataFormat.Name = "cmbEulerDataFormat";
            this.cmbEulerDataFormat.Size = new System.Drawing.Size(125, 25);
            this.cmbEulerDataFormat.TabIndex = 18;
            this.cmbEulerDataFormat.Text = "32bit";
            this.cmbEulerDataFormat.SelectedIndexChanged += new System.EventHandler(this.ChangeCommandLength);
            // 
            // cmbProfile
            // 
            this.cmbProfile.BackColor = System.Drawing.Color.Black;
            this.cmbProfile.ForeColor = System.Drawing.Color.White;
            this.cmbProfile.FormattingEnabled = true;
            this.cmbProfile.Location = new System.Drawing.Point(175, 134);
            this.cmbProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbProfile.Name = "cmbProfile";
            this.cmbProfile.Size = new System.Drawing.Size(92, 25);
            this.cmbProfile.TabIndex = 3;
            this.cmbProfile.Text = "mode A";
            // 
            // cmbAngleOutput
            // 
            this.cmbAngleOutput.BackColor = System.Drawing.Color.Black;
            this.cmbAngleOutput.ForeColor = System.Drawing.Color.White;
            this.cmbAngleOutput.FormattingEnabled = true;
            this.cmbAngleOutput.Location = new System.Drawing.Point(21, 24);
            this.cmbAngleOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbAngleOutput.Name = "cmbAngleOutput";
            this.cmbAngleOutput.Size = new System.Drawing.Size(246, 25);
            this.cmbAngleOutput.TabIndex = 3;
            this.cmbAngleOutput.Text = "Absolute Inclinometer Mode";
            // 
            // cmbCountFormat
            // 
            this.cmbCountFormat.BackColor = System.Drawing.Color.Black;
            this.cmbCountFormat.ForeColor = System.Drawing.Color.White;
            this.cmbCountFormat.FormattingEnabled = true;
            this.cmbCountFormat.Location = new System.Drawing.Point(261, 398);
            this.cmbCountFormat.Name = "cmbCountFormat";
            this.cmbCountFormat.Size = new System.Drawing.Size(158, 25);
            this.cmbCountFormat.TabIndex = 21;
            this.cmbCountFormat.Text = "Sampling Count";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 401);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 17);
            this.label13.TabIndex = 20;
            this.label13.Text = "Count Function:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 367);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 17);
            this.label12.TabIndex = 19;
            this.label12.Text = "Data Format:";
            // 
            // cmbDataFormat
            // 
            this.cmbDataFormat.BackColor = System.Drawing.Color.Black;
            this.cmbDataFormat.ForeColor = System.Drawing.Color.White;
            this.cmbDataFormat.FormattingEnabled = true;
            this.cmbDataFormat.Location = new System.Drawing.Point(261, 364);
            this.cmbDataFormat.Name = "cmbDataFormat";
            this.cmbDataFormat.Size = new System.Drawing.Size(158, 25);
            this.cmbDataFormat.TabIndex = 18;
            this.cmbDataFormat.Text = "16bit";
            this.cmbDataFormat.SelectedIndexChanged += new System.EventHandler(this.ChangeCommandLength);
            // 
            // grpBasicOrientations
            // 
            this.grpBasicOrientations.Controls.Add(this.panelBasicOrientation);
            this.grpBasicOrientations.Controls.Add(this.pictureBox1);
            this.grpBasicOrientations.Controls.Add(this.lblIMU1);
            this.grpBasicOrientations.Controls.Add(this.lblIMU2);
            this.grpBasicOrientations.Controls.Add(this.lblIMU3);
            this.grpBasicOrientations.Controls.Add(this.lblIMU4);
            this.grpBasicOrientations.Controls.Add(this.lblIMU5);
            this.grpBasicOrientations.Controls.Add(this.lblIMU6);
            this.grpBasicOrientations.ForeColor = System.Drawing.Color.White;
            this.grpBasicOrientations.Location = new System.Drawing.Point(425, 188);
            this.grpBasicOrientations.Name = "grpBasicOrientations";
            this.grpBasicOrientations.Size = new System.Drawing.Size(533, 266);
            this.grpBasicOrientations.TabIndex = 12;
            this.grpBasicOrientations.TabStop = false;
            this.grpBasicOrientations.Text = "Basic Orientation( Front /  Left /  Up )";
            // 
            // panelBasicOrientation
            // 
            this.panelBasicOrientation.Controls.Add(this.cmbBO1);
            this.panelBasicOrientation.Controls.Add(this.cmbBO2);
            this.panelBasicOrientation.Controls.Add(this.cmbBO6);
            this.panelBasicOrientation.Controls.Add(this.cmbBO3);
            this.panelBasicOrientation.Controls.Add(this.cmbBO4);
            this.panelBasicOrientation.Controls.Add(this.cmbBO5);
            this.panelBasicOrientation.Location = new System.Drawing.Point(65, 24);
            this.panelBasicOrientation.Name = "panelBasicOrientation";
            this.panelBasicOrientation.Size = new System.Drawing.Size(238, 234);
            this.panelBasicOrientation.TabIndex = 13;
            // 
            // cmbBO1
            // 
            this.cmbBO1.BackColor = System.Drawing.Color.Black;
            this.cmbBO1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO1.ForeColor = System.Drawing.Color.White;
            this.cmbBO1.FormattingEnabled = true;
            this.cmbBO1.Location = new System.Drawing.Point(3, 4);
            this.cmbBO1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO1.Name = "cmbBO1";
            this.cmbBO1.Size = new System.Drawing.Size(232, 24);
            this.cmbBO1.TabIndex = 1;
            // 
            // cmbBO2
            // 
            this.cmbBO2.BackColor = System.Drawing.Color.Black;
            this.cmbBO2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO2.ForeColor = System.Drawing.Color.White;
            this.cmbBO2.FormattingEnabled = true;
            this.cmbBO2.Location = new System.Drawing.Point(3, 44);
            this.cmbBO2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO2.Name = "cmbBO2";
            this.cmbBO2.Size = new System.Drawing.Size(232, 24);
            this.cmbBO2.TabIndex = 1;
            // 
            // cmbBO6
            // 
            this.cmbBO6.BackColor = System.Drawing.Color.Black;
            this.cmbBO6.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO6.ForeColor = System.Drawing.Color.White;
            this.cmbBO6.FormattingEnabled = true;
            this.cmbBO6.Location = new System.Drawing.Point(3, 204);
            this.cmbBO6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO6.Name = "cmbBO6";
            this.cmbBO6.Size = new System.Drawing.Size(232, 24);
            this.cmbBO6.TabIndex = 1;
            // 
            // cmbBO3
            // 
            this.cmbBO3.BackColor = System.Drawing.Color.Black;
            this.cmbBO3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO3.ForeColor = System.Drawing.Color.White;
            this.cmbBO3.FormattingEnabled = true;
            this.cmbBO3.Location = new System.Drawing.Point(3, 84);
            this.cmbBO3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO3.Name = "cmbBO3";
            this.cmbBO3.Size = new System.Drawing.Size(232, 24);
            this.cmbBO3.TabIndex = 1;
            // 
            // cmbBO4
            // 
            this.cmbBO4.BackColor = System.Drawing.Color.Black;
            this.cmbBO4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO4.ForeColor = System.Drawing.Color.White;
            this.cmbBO4.FormattingEnabled = true;
            this.cmbBO4.Location = new System.Drawing.Point(3, 124);
            this.cmbBO4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO4.Name = "cmbBO4";
            this.cmbBO4.Size = new System.Drawing.Size(232, 24);
            this.cmbBO4.TabIndex = 1;
            // 
            // cmbBO5
            // 
            this.cmbBO5.BackColor = System.Drawing.Color.Black;
            this.cmbBO5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBO5.ForeColor = System.Drawing.Color.White;
            this.cmbBO5.FormattingEnabled = true;
            this.cmbBO5.Location = new System.Drawing.Point(3, 164);
            this.cmbBO5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBO5.Name = "cmbBO5";
            this.cmbBO5.Size = new System.Drawing.Size(232, 24);
            this.cmbBO5.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ImuLogger.Properties.Resources.Direction;
            this.pictureBox1.Location = new System.Drawing.Point(311, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(206, 179);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // lblIMU1
            // 
            this.lblIMU1.AutoSize = true;
            this.lblIMU1.BackColor = System.Drawing.Color.Black;
            this.lblIMU1.ForeColor = System.Drawing.Color.White;
            this.lblIMU1.Location = new System.Drawing.Point(14, 31);
            this.lblIMU1.Name = "lblIMU1";
            this.lblIMU1.Size = new System.Drawing.Size(48, 17);
            this.lblIMU1.TabIndex = 11;
            this.lblIMU1.Text = "IMU1 :";
            // 
            // lblIMU2
            // 
            this.lblIMU2.AutoSize = true;
            this.lblIMU2.Location = new System.Drawing.Point(14, 71);
            this.lblIMU2.Name = "lblIMU2";
            this.lblIMU2.Size = new System.Drawing.Size(48, 17);
            this.lblIMU2.TabIndex = 11;
            this.lblIMU2.Text = "IMU2 :";
            // 
            // lblIMU3
            // 
            this.lblIMU3.AutoSize = true;
            this.lblIMU3.Location = new System.Drawing.Point(14, 111);
            this.lblIMU3.Name = "lblIMU3";
            this.lblIMU3.Size = new System.Drawing.Size(48, 17);
            this.lblIMU3.TabIndex = 11;
            this.lblIMU3.Text = "IMU3 :";
            // 
            // lblIMU4
            // 
            this.lblIMU4.AutoSize = true;
            this.lblIMU4.Location = new System.Drawing.Point(14, 151);
            this.lblIMU4.Name = "lblIMU4";
            this.lblIMU4.Size = new System.Drawing.Size(48, 17);
            this.lblIMU4.TabIndex = 11;
            this.lblIMU4.Text = "IMU4 :";
            // 
            // lblIMU5
            // 
            this.lblIMU5.AutoSize = true;
            this.lblIMU5.Location = new System.Drawing.Point(14, 191);
            this.lblIMU5.Name = "lblIMU5";
            this.lblIMU5.Size = new System.Drawing.Size(48, 17);
            this.lblIMU5.TabIndex = 11;
            this.lblIMU5.Text = "IMU5 :";
            // 
            // lblIMU6
            // 
            this.lblIMU6.AutoSize = true;
            this.lblIMU6.Location = new System.Drawing.Point(14, 231);
            this.lblIMU6.Name = "lblIMU6";
            this.lblIMU6.Size = new System.Drawing.Size(48, 17);
            this.lblIMU6.TabIndex = 11;
            this.lblIMU6.Text = "IMU6 :";
            // 
            // cmbTap
            // 
            this.cmbTap.BackColor = System.Drawing.Color.Black;
            this.cmbTap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTap.ForeColor = System.Drawing.Color.White;
            this.cmbTap.FormattingEnabled = true;
            this.cmbTap.Location = new System.Drawing.Point(207, 62);
            this.cmbTap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTap.Name = "cmbTap";
            this.cmbTap.Size = new System.Drawing.Size(212, 23);
            this.cmbTap.TabIndex = 1;
            this.cmbTap.Text = "2";
            // 
            // cmbIMUType
            // 
            this.cmbIMUType.BackColor = System.Drawing.Color.Black;
            this.cmbIMUType.ForeColor = System.Drawing.Color.White;
            this.cmbIMUType.FormattingEnabled = true;
            this.cmbIMUType.Location = new System.Drawing.Point(736, 115);
            this.cmbIMUType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbIMUType.Name = "cmbIMUType";
            this.cmbIMUType.Size = new System.Drawing.Size(158, 25);
            this.cmbIMUType.TabIndex = 0;
            this.cmbIMUType.Text = "G1-300";
            this.cmbIMUType.Visible = false;
            // 
            // cmbDataOutputRate
            // 
            this.cmbDataOutputRate.BackColor = System.Drawing.Color.Black;
            this.cmbDataOutputRate.ForeColor = System.Drawing.Color.White;
            this.cmbDataOutputRate.FormattingEnabled = true;
            this.cmbDataOutputRate.Location = new System.Drawing.Point(207, 22);
            this.cmbDataOutputRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDataOutputRate.Name = "cmbDataOutputRate";
            this.cmbDataOutputRate.Size = new System.Drawing.Size(212, 25);
            this.cmbDataOutputRate.TabIndex = 0;
            this.cmbDataOutputRate.Text = "1000";
            this.cmbDataOutputRate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbDataOutputRate_MouseMove);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 17);
            this.label6.TabIndex = 11;
            this.label6.Text = "Filter TAP Number :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(906, 118);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 17);
            this.label21.TabIndex = 10;
            this.label21.Text = "IMU Type :";
            this.label21.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 17);
            this.label7.TabIndex = 10;
            this.label7.Text = "Data Output Rate(Sps) :";
            // 
            // tabpLog
            // 
            this.tabpLog.BackColor = System.Drawing.Color.Black;
            this.tabpLog.Controls.Add(this.txDivideSamples);
            this.tabpLog.Controls.Add(this.txConditionCount);
            this.tabpLog.Controls.Add(this.panelMeasureStart);
            this.tabpLog.Controls.Add(this.chkTerminationCondition);
            this.tabpLog.Controls.Add(this.grpUnitsSetting);
            this.tabpLog.Controls.Add(this.txComment);
            this.tabpLog.Controls.Add(this.cmbSelectCondition);
            this.tabpLog.Controls.Add(this.label24);
            this.tabpLog.Controls.Add(this.lblTerminationConditionUnit);
            this.tabpLog.Controls.Add(this.label25);
            this.tabpLog.Controls.Add(this.label19);
            this.tabpLog.Controls.Add(this.label15);
            this.tabpLog.Controls.Add(this.cmbCheckSumOutput);
            this.tabpLog.Controls.Add(this.label16);
            this.tabpLog.Controls.Add(this.btnOpenFolder);
            this.tabpLog.Controls.Add(this.cmbUnit);
            this.tabpLog.Controls.Add(this.cmbDelimiter);
            this.tabpLog.Controls.Add(this.label8);
            this.tabpLog.Controls.Add(this.label9);
            this.tabpLog.Controls.Add(this.txSaveFolder);
            this.tabpLog.Controls.Add(this.label10);
            this.tabpLog.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpLog.Location = new System.Drawing.Point(4, 34);
            this.tabpLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpLog.Name = "tabpLog";
            this.tabpLog.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpLog.Size = new System.Drawing.Size(987, 466);
            this.tabpLog.TabIndex = 2;
            this.tabpLog.Text = "Log Setting";
            // 
            // txDivideSamples
            // 
            this.txDivideSamples.AllowPromptAsInput = false;
            this.txDivideSamples.BackColor = System.Drawing.Color.Black;
            this.txDivideSamples.ForeColor = System.Drawing.Color.White;
            this.txDivideSamples.HidePromptOnLeave = true;
            this.txDivideSamples.Location = new System.Drawing.Point(164, 311);
            this.txDivideSamples.Mask = "999999";
            this.txDivideSamples.Name = "txDivideSamples";
            this.txDivideSamples.Size = new System.Drawing.Size(70, 25);
            this.txDivideSamples.TabIndex = 20;
            this.txDivideSamples.Text = "0";
            this.txDivideSamples.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txDivideSamples_TypeValidationCompleted);
            // 
            // txConditionCount
            // 
            this.txConditionCount.AllowPromptAsInput = false;
            this.txConditionCount.BackColor = System.Drawing.Color.Black;
            this.txConditionCount.ForeColor = System.Drawing.Color.White;
            this.txConditionCount.HidePromptOnLeave = true;
            this.txConditionCount.Location = new System.Drawing.Point(441, 358);
            this.txConditionCount.Mask = "999999";
            this.txConditionCount.Name = "txConditionCount";
            this.txConditionCount.Size = new System.Drawing.Size(70, 25);
            this.txConditionCount.TabIndex = 20;
            this.txConditionCount.Text = "1000";
            this.txConditionCount.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txConditionCount_TypeValidationCompleted);
            // 
            // panelMeasureStart
            // 
            this.panelMeasureStart.Controls.Add(this.chkStartTime);
            this.panelMeasureStart.Controls.Add(this.dtpTime);
            this.panelMeasureStart.Controls.Add(this.dtpDate);
            this.panelMeasureStart.Location = new System.Drawing.Point(144, 390);
            this.panelMeasureStart.Name = "panelMeasureStart";
            this.panelMeasureStart.Size = new System.Drawing.Size(419, 43);
            this.panelMeasureStart.TabIndex = 19;
            this.panelMeasureStart.Visible = false;
            // 
            // chkStartTime
            // 
            this.chkStartTime.AutoSize = true;
            this.chkStartTime.Location = new System.Drawing.Point(14, 13);
            this.chkStartTime.Name = "chkStartTime";
            this.chkStartTime.Size = new System.Drawing.Size(102, 21);
            this.chkStartTime.TabIndex = 0;
            this.chkStartTime.Text = "Start Time :";
            this.chkStartTime.UseVisualStyleBackColor = true;
            // 
            // dtpTime
            // 
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTime.Location = new System.Drawing.Point(295, 8);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(84, 25);
            this.dtpTime.TabIndex = 15;
            // 
            // dtpDate
            // 
            this.dtpDate.CalendarForeColor = System.Drawing.Color.Red;
            this.dtpDate.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dtpDate.CalendarTitleForeColor = System.Drawing.Color.White;
            this.dtpDate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(128, 8);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(145, 25);
            this.dtpDate.TabIndex = 16;
            // 
            // chkTerminationCondition
            // 
            this.chkTerminationCondition.AutoSize = true;
            this.chkTerminationCondition.Location = new System.Drawing.Point(158, 360);
            this.chkTerminationCondition.Name = "chkTerminationCondition";
            this.chkTerminationCondition.Size = new System.Drawing.Size(172, 21);
            this.chkTerminationCondition.TabIndex = 0;
            this.chkTerminationCondition.Text = "Termination condition :";
            this.chkTerminationCondition.UseVisualStyleBackColor = true;
            // 
            // grpUnitsSetting
            // 
            this.grpUnitsSetting.Controls.Add(this.cmbEulerUnit);
            this.grpUnitsSetting.Controls.Add(this.label20);
            this.grpUnitsSetting.Controls.Add(this.label22);
            this.grpUnitsSetting.Controls.Add(this.label23);
            this.grpUnitsSetting.Controls.Add(this.cmbGyroUnit);
            this.grpUnitsSetting.Controls.Add(this.cmbAcclUnit);
            this.grpUnitsSetting.ForeColor = System.Drawing.Color.White;
            this.grpUnitsSetting.Location = new System.Drawing.Point(139, 143);
            this.grpUnitsSetting.Name = "grpUnitsSetting";
            this.grpUnitsSetting.Size = new System.Drawing.Size(450, 58);
            this.grpUnitsSetting.TabIndex = 18;
            this.grpUnitsSetting.TabStop = false;
            this.grpUnitsSetting.Text = "Select Units";
            // 
            // cmbEulerUnit
            // 
            this.cmbEulerUnit.BackColor = System.Drawing.Color.Black;
            this.cmbEulerUnit.ForeColor = System.Drawing.Color.White;
            this.cmbEulerUnit.FormattingEnabled = true;
            this.cmbEulerUnit.Location = new System.Drawing.Point(359, 21);
            this.cmbEulerUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbEulerUnit.Name = "cmbEulerUnit";
            this.cmbEulerUnit.Size = new System.Drawing.Size(80, 25);
            this.cmbEulerUnit.TabIndex = 2;
            this.cmbEulerUnit.Text = "deg";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 17);
            this.label20.TabIndex = 10;
            this.label20.Text = "Gyro:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(157, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 17);
            this.label22.TabIndex = 10;
            this.label22.Text = "Accl:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(299, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 17);
            this.label23.TabIndex = 10;
            this.label23.Text = "Attitude:";
            // 
            // cmbGyroUnit
            // 
            this.cmbGyroUnit.BackColor = System.Drawing.Color.Black;
            this.cmbGyroUnit.ForeColor = System.Drawing.Color.White;
            this.cmbGyroUnit.FormattingEnabled = true;
            this.cmbGyroUnit.Location = new System.Drawing.Point(61, 21);
            this.cmbGyroUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbGyroUnit.Name = "cmbGyroUnit";
            this.cmbGyroUnit.Size = new System.Drawing.Size(80, 25);
            this.cmbGyroUnit.TabIndex = 2;
            this.cmbGyroUnit.Text = "dps";
            // 
            // cmbAcclUnit
            // 
            this.cmbAcclUnit.BackColor = System.Drawing.Color.Black;
            this.cmbAcclUnit.ForeColor = System.Drawing.Color.White;
            this.cmbAcclUnit.FormattingEnabled = true;
            this.cmbAcclUnit.Location = new System.Drawing.Point(203, 21);
            this.cmbAcclUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbAcclUnit.Name = "cmbAcclUnit";
            this.cmbAcclUnit.Size = new System.Drawing.Size(80, 25);
            this.cmbAcclUnit.TabIndex = 2;
            this.cmbAcclUnit.Text = "mG";
            // 
            // txComment
            // 
            this.txComment.BackColor = System.Drawing.Color.Black;
            this.txComment.ForeColor = System.Drawing.Color.White;
            this.txComment.Location = new System.Drawing.Point(139, 222);
            this.txComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txComment.Name = "txComment";
            this.txComment.Size = new System.Drawing.Size(755, 25);
            this.txComment.TabIndex = 4;
            // 
            // cmbSelectCondition
            // 
            this.cmbSelectCondition.BackColor = System.Drawing.Color.Black;
            this.cmbSelectCondition.ForeColor = System.Drawing.Color.White;
            this.cmbSelectCondition.FormattingEnabled = true;
            this.cmbSelectCondition.Location = new System.Drawing.Point(331, 358);
            this.cmbSelectCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbSelectCondition.Name = "cmbSelectCondition";
            this.cmbSelectCondition.Size = new System.Drawing.Size(92, 25);
            this.cmbSelectCondition.TabIndex = 2;
            this.cmbSelectCondition.Text = "Time";
            this.cmbSelectCondition.SelectedIndexChanged += new System.EventHandler(this.cmbSelectCondition_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(249, 314);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(502, 17);
            this.label24.TabIndex = 14;
            this.label24.Text = "samples (specify maximum entries for CSV file. Setting value 0 is unlimited.)";
            // 
            // lblTerminationConditionUnit
            // 
            this.lblTerminationConditionUnit.AutoSize = true;
            this.lblTerminationConditionUnit.Location = new System.Drawing.Point(529, 361);
            this.lblTerminationConditionUnit.Name = "lblTerminationConditionUnit";
            this.lblTerminationConditionUnit.Size = new System.Drawing.Size(64, 17);
            this.lblTerminationConditionUnit.TabIndex = 10;
            this.lblTerminationConditionUnit.Text = "seconds";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(33, 360);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 17);
            this.label25.TabIndex = 14;
            this.label25.Text = "MeasureControl :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(33, 314);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(125, 17);
            this.label19.TabIndex = 14;
            this.label19.Text = "MaximumEntries :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(33, 267);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 17);
            this.label15.TabIndex = 14;
            this.label15.Text = "CheckSum :";
            // 
            // cmbCheckSumOutput
            // 
            this.cmbCheckSumOutput.BackColor = System.Drawing.Color.Black;
            this.cmbCheckSumOutput.ForeColor = System.Drawing.Color.White;
            this.cmbCheckSumOutput.FormattingEnabled = true;
            this.cmbCheckSumOutput.Location = new System.Drawing.Point(139, 265);
            this.cmbCheckSumOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbCheckSumOutput.Name = "cmbCheckSumOutput";
            this.cmbCheckSumOutput.Size = new System.Drawing.Size(80, 25);
            this.cmbCheckSumOutput.TabIndex = 2;
            this.cmbCheckSumOutput.Text = "OFF";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(33, 226);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 17);
            this.label16.TabIndex = 14;
            this.label16.Text = "Comment :";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.ForeColor = System.Drawing.Color.Black;
            this.btnOpenFolder.Location = new System.Drawing.Point(927, 14);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(47, 29);
            this.btnOpenFolder.TabIndex = 1;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // cmbUnit
            // 
            this.cmbUnit.BackColor = System.Drawing.Color.Black;
            this.cmbUnit.ForeColor = System.Drawing.Color.White;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(139, 107);
            this.cmbUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(140, 25);
            this.cmbUnit.TabIndex = 3;
            this.cmbUnit.Text = "Digit";
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.BackColor = System.Drawing.Color.Black;
            this.cmbDelimiter.ForeColor = System.Drawing.Color.White;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Location = new System.Drawing.Point(139, 62);
            this.cmbDelimiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(140, 25);
            this.cmbDelimiter.TabIndex = 2;
            this.cmbDelimiter.Text = "Comma";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 17);
            this.label8.TabIndex = 10;
            this.label8.Text = "Unit :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 17);
            this.label9.TabIndex = 9;
            this.label9.Text = "Delimiter :";
            // 
            // txSaveFolder
            // 
            this.txSaveFolder.BackColor = System.Drawing.Color.Black;
            this.txSaveFolder.ForeColor = System.Drawing.Color.White;
            this.txSaveFolder.Location = new System.Drawing.Point(139, 16);
            this.txSaveFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txSaveFolder.Name = "txSaveFolder";
            this.txSaveFolder.Size = new System.Drawing.Size(755, 25);
            this.txSaveFolder.TabIndex = 0;
            this.txSaveFolder.Text = "C:\\workfolder";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 17);
            this.label10.TabIndex = 7;
            this.label10.Text = "Folder :";
            // 
            // tabpGraph
            // 
            this.tabpGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabpGraph.Controls.Add(this.cmbRangeAccl);
            this.tabpGraph.Controls.Add(this.label18);
            this.tabpGraph.Controls.Add(this.cmbRangeGyro);
            this.tabpGraph.Controls.Add(this.label17);
            this.tabpGraph.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpGraph.Location = new System.Drawing.Point(4, 34);
            this.tabpGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpGraph.Name = "tabpGraph";
            this.tabpGraph.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabpGraph.Size = new System.Drawing.Size(987, 466);
            this.tabpGraph.TabIndex = 3;
            this.tabpGraph.Text = "Graph Setting";
            // 
            // cmbRangeAccl
            // 
            this.cmbRangeAccl.BackColor = System.Drawing.Color.Black;
            this.cmbRangeAccl.ForeColor = System.Drawing.Color.White;
            this.cmbRangeAccl.FormattingEnabled = true;
            this.cmbRangeAccl.Location = new System.Drawing.Point(150, 77);
            this.cmbRangeAccl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbRangeAccl.Name = "cmbRangeAccl";
            this.cmbRangeAccl.Size = new System.Drawing.Size(140, 25);
            this.cmbRangeAccl.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(33, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 17);
            this.label18.TabIndex = 16;
            this.label18.Text = "Range Accl :";
            // 
            // cmbRangeGyro
            // 
            this.cmbRangeGyro.BackColor = System.Drawing.Color.Black;
            this.cmbRangeGyro.ForeColor = System.Drawing.Color.White;
            this.cmbRangeGyro.FormattingEnabled = true;
            this.cmbRangeGyro.Location = new System.Drawing.Point(150, 27);
            this.cmbRangeGyro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbRangeGyro.Name = "cmbRangeGyro";
            this.cmbRangeGyro.Size = new System.Drawing.Size(140, 25);
            this.cmbRangeGyro.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(33, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 17);
            this.label17.TabIndex = 14;
            this.label17.Text = "Range Gyro :";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Gray;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(638, 10);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(880, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.Color.Gray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.Location = new System.Drawing.Point(759, 10);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 29);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(995, 40);
            this.panel1.TabIndex = 120;
            // 
            // label34
            // 
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(836, 4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(126, 15);
            this.label34.TabIndex = 114;
            this.label34.Text = "IMU Logger Software";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(134, 40);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(885, 23);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(53, 15);
            this.lblVersion.TabIndex = 113;
            this.lblVersion.Text = "Version:";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.lblCopyright);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.btnApply);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Location = new System.Drawing.Point(-1, 544);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(993, 45);
            this.panel2.TabIndex = 131;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(29, 14);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(64, 15);
            this.lblCopyright.TabIndex = 114;
            this.lblCopyright.Text = "Copyright:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(35, 435);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 17);
            this.label29.TabIndex = 20;
            this.label29.Text = "Accelerometer Range";
            // 
            // cmbAcclRange
            // 
            this.cmbAcclRange.BackColor = System.Drawing.Color.Black;
            this.cmbAcclRange.ForeColor = System.Drawing.Color.White;
            this.cmbAcclRange.FormattingEnabled = true;
            this.cmbAcclRange.Location = new System.Drawing.Point(261, 432);
            this.cmbAcclRange.Name = "cmbAcclRange";
            this.cmbAcclRange.Size = new System.Drawing.Size(158, 25);
            this.cmbAcclRange.TabIndex = 27;
            this.cmbAcclRange.Text = "8G";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(992, 588);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Config";
            this.Text = "Config";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Config_FormClosing);
            this.Load += new System.EventHandler(this.Config_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabpSerial.ResumeLayout(false);
            this.tabpSerial.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpSerial6.ResumeLayout(false);
            this.gpSerial6.PerformLayout();
            this.gpSerial5.ResumeLayout(false);
            this.gpSerial5.PerformLayout();
            this.gpSerial4.ResumeLayout(false);
            this.gpSerial4.PerformLayout();
            this.gpSerial3.ResumeLayout(false);
            this.gpSerial3.PerformLayout();
            this.gpSerial2.ResumeLayout(false);
            this.gpSerial2.PerformLayout();
            this.gpSerial1.ResumeLayout(false);
            this.gpSerial1.PerformLayout();
            this.tabpImu.ResumeLayout(false);
            this.tabpImu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpEulerOutput.ResumeLayout(false);
            this.grpEulerOutput.PerformLayout();
            this.grpBasicOrientations.ResumeLayout(false);
            this.grpBasicOrientations.PerformLayout();
            this.panelBasicOrientation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabpLog.ResumeLayout(false);
            this.tabpLog.PerformLayout();
            this.panelMeasureStart.ResumeLayout(false);
            this.panelMeasureStart.PerformLayout();
            this.grpUnitsSetting.ResumeLayout(false);
            this.grpUnitsSetting.PerformLayout();
            this.tabpGraph.ResumeLayout(false);
            this.tabpGraph.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabpSerial;
        private System.Windows.Forms.TabPage tabpImu;
        private System.Windows.Forms.CheckBox chkConnect1;
        private System.Windows.Forms.ComboBox cmbStopbit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbParity1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDatabit1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPort1;
        private System.Windows.Forms.TabPage tabpLog;
        private System.Windows.Forms.ComboBox cmbTap;
        private System.Windows.Forms.ComboBox cmbDataOutputRate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ComboBox cmbDelimiter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txSaveFolder;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkConnect2;
        private System.Windows.Forms.ComboBox cmbStopbit2;
        private System.Windows.Forms.ComboBox cmbPort2;
        private System.Windows.Forms.ComboBox cmbParity2;
        private System.Windows.Forms.ComboBox cmbDatabit2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txComment;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox gpSerial1;
        private System.Windows.Forms.TabPage tabpGraph;
        private System.Windows.Forms.ComboBox cmbRangeAccl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbRangeGyro;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox gpSerial2;
        private System.Windows.Forms.GroupBox gpSerial3;
        private System.Windows.Forms.ComboBox cmbStopbit3;
        private System.Windows.Forms.ComboBox cmbPort3;
        private System.Windows.Forms.ComboBox cmbDatabit3;
        private System.Windows.Forms.ComboBox cmbParity3;
        private System.Windows.Forms.CheckBox chkConnect3;
        private System.Windows.Forms.GroupBox gpSerial4;
        private System.Windows.Forms.ComboBox cmbStopbit4;
        private System.Windows.Forms.ComboBox cmbPort4;
        private System.Windows.Forms.ComboBox cmbDatabit4;
        private System.Windows.Forms.ComboBox cmbParity4;
        private System.Windows.Forms.CheckBox chkConnect4;
        private System.Windows.Forms.GroupBox gpSerial5;
        private System.Windows.Forms.ComboBox cmbStopbit5;
        private System.Windows.Forms.ComboBox cmbPort5;
        private System.Windows.Forms.ComboBox cmbDatabit5;
        private System.Windows.Forms.ComboBox cmbParity5;
        private System.Windows.Forms.CheckBox chkConnect5;
        private System.Windows.Forms.GroupBox gpSerial6;
        private System.Windows.Forms.ComboBox cmbStopbit6;
        private System.Windows.Forms.ComboBox cmbPort6;
        private System.Windows.Forms.ComboBox cmbDatabit6;
        private System.Windows.Forms.ComboBox cmbParity6;
        private System.Windows.Forms.CheckBox chkConnect6;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.ComboBox cmbBO6;
        private System.Windows.Forms.ComboBox cmbBO5;
        private System.Windows.Forms.ComboBox cmbBO4;
        private System.Windows.Forms.ComboBox cmbBO3;
        private System.Windows.Forms.ComboBox cmbBO2;
        private System.Windows.Forms.ComboBox cmbBO1;
        private System.Windows.Forms.Label lblIMU6;
        private System.Windows.Forms.Label lblIMU5;
        private System.Windows.Forms.Label lblIMU4;
        private System.Windows.Forms.Label lblIMU3;
        private System.Windows.Forms.Label lblIMU2;
        private System.Windows.Forms.Label lblIMU1;
        private System.Windows.Forms.GroupBox grpBasicOrientations;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbIMUType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbBaud460800;
        private System.Windows.Forms.RadioButton rbBaud230400;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbDataFormat;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbCountFormat;
        private System.Windows.Forms.RadioButton rdoDeltOutput;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkDeltVel;
        private System.Windows.Forms.CheckBox chkDeltAng;
        private System.Windows.Forms.GroupBox grpEulerOutput;
        private System.Windows.Forms.CheckBox chkQuaternion;
        private System.Windows.Forms.CheckBox chkAngle;
        private System.Windows.Forms.ComboBox cmbAngleOutput;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.ComboBox cmbSelectCondition;
        private System.Windows.Forms.Label lblTerminationConditionUnit;
        private System.Windows.Forms.ComboBox cmbEulerUnit;
        private System.Windows.Forms.ComboBox cmbAcclUnit;
        private System.Windows.Forms.ComboBox cmbGyroUnit;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox grpUnitsSetting;
        private System.Windows.Forms.CheckBox chkTerminationCondition;
        private System.Windows.Forms.CheckBox chkStartTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbEulerDataFormat;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbCheckSumOutput;
        private System.Windows.Forms.Panel panelBasicOrientation;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panelMeasureStart;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.MaskedTextBox txDivideSamples;
        private System.Windows.Forms.MaskedTextBox txConditionCount;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblModel6;
        private System.Windows.Forms.Label lblModel5;
        private System.Windows.Forms.Label lblModel4;
        private System.Windows.Forms.Label lblModel3;
        private System.Windows.Forms.Label lblModel2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblModel1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label Ver6;
        private System.Windows.Forms.Label Ver5;
        private System.Windows.Forms.Label Ver4;
        private System.Windows.Forms.Label Ver3;
        private System.Windows.Forms.Label Ver2;
        private System.Windows.Forms.Label Ver1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbProfile;
        private System.Windows.Forms.ComboBox cmbAcclRange;
        private System.Windows.Forms.Label label29;
    }
}
