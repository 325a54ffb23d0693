namespace ImuLogger
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    /// <summary> グラフウインドウ クラス </summary>
    public partial class GraphE
    {
        /// <summary> 必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing"> マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP003:Dispose previous before re-assigning.", Justification = "<保留中>")]
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP018:A disposable local is not returned or disposed.", Justification = "<保留中>")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods")]
        [SuppressMessage("Microsoft.Design", "CA1008:MembersShouldNotExposeCertainConcreteTypes")]
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP004:Don't ignore created IDisposable.", Justification = "<保留中>")]
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP016:Don't use disposed instance.", Justification = "<保留中>")]
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP017:Prefer using.", Justification = "<保留中>")]
        [SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP002:Dispose member.", Justification = "<保留中>")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
ChartArea chartArea1 = new ChartArea();
            this.timRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblRollDeg = new System.Windows.Forms.Label();
            this.lblPitchDeg = new System.Windows.Forms.Label();
            this.lblYawDeg = new System.Windows.Forms.Label();
            this.lblRoll = new System.Windows.Forms.Label();
            this.lblPitch = new System.Windows.Forms.Label();
            this.lblYaw = new System.Windows.Forms.Label();
            this.lblRollColor = new System.Windows.Forms.Label();
            this.lblPitchColor = new System.Windows.Forms.Label();
            this.lblYawColor = new System.Windows.Forms.Label();
            this.lblRollUnit = new System.Windows.Forms.Label();
            this.lblPitchUnit = new System.Windows.Forms.Label();
            this.lblYawUnit = new System.Windows.Forms.Label();
            this.cmbImuSelect = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblBasicOrientation = new System.Windows.Forms.Label();
            this.chartEuler = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.trkBarEuler = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartEuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarEuler)).BeginInit();
            this.SuspendLayout();
            // 
            // timRefresh
            // 
            this.timRefresh.Interval = 250;
            this.timRefresh.Tick += new System.EventHandler(this.timRefresh_Tick);
            // 
            // lblRollDeg
            // 
            this.lblRollDeg.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblRollDeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblRollDeg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRollDeg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRollDeg.ForeColor = System.Drawing.Color.White;
            this.lblRollDeg.Location = new System.Drawing.Point(368, 9);
            this.lblRollDeg.Name = "lblRollDeg";
            this.lblRollDeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRollDeg.Size = new System.Drawing.Size(140, 31);
            this.lblRollDeg.TabIndex = 1;
            this.lblRollDeg.Text = "0.0000";
            this.lblRollDeg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPitchDeg
            // 
            this.lblPitchDeg.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPitchDeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblPitchDeg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPitchDeg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPitchDeg.ForeColor = System.Drawing.Color.White;
            this.lblPitchDeg.Location = new System.Drawing.Point(368, 40);
            this.lblPitchDeg.Name = "lblPitchDeg";
            this.lblPitchDeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPitchDeg.Size = new System.Drawing.Size(140, 31);
            this.lblPitchDeg.TabIndex = 3;
            this.lblPitchDeg.Text = "0.0000";
            this.lblPitchDeg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYawDeg
            // 
            this.lblYawDeg.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblYawDeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblYawDeg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYawDeg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYawDeg.ForeColor = System.Drawing.Color.White;
            this.lblYawDeg.Location = new System.Drawing.Point(368, 71);
            this.lblYawDeg.Name = "lblYawDeg";
            this.lblYawDeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblYawDeg.Size = new System.Drawing.Size(140, 31);
            this.lblYawDeg.TabIndex = 5;
            this.lblYawDeg.Text = "0.0000";
            this.lblYawDeg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoll
            // 
            this.lblRoll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblRoll.AutoSize = true;
            this.lblRoll.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoll.ForeColor = System.Drawing.Color.White;
            this.lblRoll.Location = new System.Drawing.Point(309, 14);
            this.lblRoll.Name = "lblRoll";
            this.lblRoll.Size = new System.Drawing.Size(48, 24);
            this.lblRoll.TabIndex = 28;
            this.lblRoll.Text = "Roll";
            // 
            // lblPitch
            // 
            this.lblPitch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPitch.AutoSize = true;
            this.lblPitch.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPitch.ForeColor = System.Drawing.Color.White;
            this.lblPitch.Location = new System.Drawing.Point(307, 45);
            this.lblPitch.Name = "lblPitch";
            this.lblPitch.Size = new System.Drawing.Size(61, 24);
            this.lblPitch.TabIndex = 29;
            this.lblPitch.Text = "Pitch";
            // 
            // lblYaw
            // 
            this.lblYaw.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblYaw.AutoSize = true;
            this.lblYaw.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYaw.ForeColor = System.Drawing.Color.White;
            this.lblYaw.Location = new System.Drawing.Point(309, 76);
            this.lblYaw.Name = "lblYaw";
            this.lblYaw.Size = new System.Drawing.Size(49, 24);
            this.lblYaw.TabIndex = 30;
            this.lblYaw.Text = "Yaw";
            // 
            // lblRollColor
            // 
            this.lblRollColor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblRollColor.BackColor = System.Drawing.Color.Red;
            this.lblRollColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRollColor.ForeColor = System.Drawing.Color.White;
            this.lblRollColor.Location = new System.Drawing.Point(274, 21);
            this.lblRollColor.Name = "lblRollColor";
            this.lblRollColor.Size = new System.Drawing.Size(29, 12);
            this.lblRollColor.TabIndex = 34;
            // 
            // lblPitchColor
            // 
            this.lblPitchColor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPitchColor.BackColor = System.Drawing.Color.Green;
            this.lblPitchColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPitchColor.ForeColor = System.Drawing.Color.White;
            this.lblPitchColor.Location = new System.Drawing.Point(274, 49);
            this.lblPitchColor.Name = "lblPitchColor";
            this.lblPitchColor.Size = new System.Drawing.Size(29, 12);
            this.lblPitchColor.TabIndex = 35;
            // 
            // lblYawColor
            // 
            this.lblYawColor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblYawColor.BackColor = System.Drawing.Color.Blue;
            this.lblYawColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblYawColor.ForeColor = System.Drawing.Color.White;
            this.lblYawColor.Location = new System.Drawing.Point(274, 80);
            this.lblYawColor.Name = "lblYawColor";
            this.lblYawColor.Size = new System.Drawing.Size(29, 12);
            this.lblYawColor.TabIndex = 36;
            // 
            // lblRollUnit
            // 
            this.lblRollUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblRollUnit.AutoSize = true;
            this.lblRollUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRollUnit.ForeColor = System.Drawing.Color.White;
            this.lblRollUnit.Location = new System.Drawing.Point(514, 18);
            this.lblRollUnit.Name = "lblRollUnit";
            this.lblRollUnit.Size = new System.Drawing.Size(38, 19);
            this.lblRollUnit.TabIndex = 46;
            this.lblRollUnit.Text = "deg";
            // 
            // lblPitchUnit
            // 
            this.lblPitchUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPitchUnit.AutoSize = true;
            this.lblPitchUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPitchUnit.ForeColor = System.Drawing.Color.White;
            this.lblPitchUnit.Location = new System.Drawing.Point(514, 49);
            this.lblPitchUnit.Name = "lblPitchUnit";
            this.lblPitchUnit.Size = new System.Drawing.Size(38, 19);
            this.lblPitchUnit.TabIndex = 47;
            this.lblPitchUnit.Text = "deg";
            // 
            // lblYawUnit
            // 
            this.lblYawUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblYawUnit.AutoSize = true;
            this.lblYawUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYawUnit.ForeColor = System.Drawing.Color.White;
            this.lblYawUnit.Location = new System.Drawing.Point(514, 80);
            this.lblYawUnit.Name = "lblYawUnit";
            this.lblYawUnit.Size = new System.Drawing.Size(38, 19);
            this.lblYawUnit.TabIndex = 48;
            this.lblYawUnit.Text = "deg";
            // 
            // cmbImuSelect
            // 
            this.cmbImuSelect.BackColor = System.Drawing.Color.Black;
            this.cmbImuSelect.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImuSelect.ForeColor = System.Drawing.Color.White;
            this.cmbImuSelect.FormattingEnabled = true;
            this.cmbImuSelect.Location = new System.Drawing.Point(178, 14);
            this.cmbImuSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbImuSelect.Name = "cmbImuSelect";
            this.cmbImuSelect.Size = new System.Drawing.Size(84, 26);
            this.cmbImuSelect.TabIndex = 74;
            this.cmbImuSelect.Text = "IMU1";
            this.cmbImuSelect.SelectionChangeCommitted += new System.EventHandler(this.cmbImuSelect_SelectionChangeCommitted);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(12, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(160, 19);
            this.label21.TabIndex = 121;
            this.label21.Text = "IMU Display Select :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(13, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 19);
            this.label22.TabIndex = 121;
            this.label22.Text = "Basic Orientation :";
            // 
            // lblBasicOrientation
            // 
            this.lblBasicOrientation.AutoSize = true;
            this.lblBasicOrientation.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasicOrientation.ForeColor = System.Drawing.Color.White;
            this.lblBasicOrientation.Location = new System.Drawing.Point(80, 81);
            this.lblBasicOrientation.Name = "lblBasicOrientation";
            this.lblBasicOrientation.Size = new System.Drawing.Size(53, 16);
            this.lblBasicOrientation.TabIndex = 121;
            this.lblBasicOrientation.Text = "X/Y/Z";
            // 
            // chartEuler
            // 
            this.chartEuler.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chartEuler.ChartAreas.Add(chartArea1);
            this.chartEuler.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartEuler.Location = new System.Drawing.Point(24, 110);
            this.chartEuler.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartEuler.Name = "chartEuler";
            this.chartEuler.Size = new System.Drawing.Size(541, 324);
            this.chartEuler.TabIndex = 4;
            this.chartEuler.TabStop = false;
            this.chartEuler.Text = "chart1";
            // 
            // trkBarEuler
            // 
            this.trkBarEuler.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.trkBarEuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.trkBarEuler.LargeChange = 1;
            this.trkBarEuler.Location = new System.Drawing.Point(29, 318);
            this.trkBarEuler.Maximum = 5;
            this.trkBarEuler.Minimum = 1;
            this.trkBarEuler.Name = "trkBarEuler";
            this.trkBarEuler.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkBarEuler.Size = new System.Drawing.Size(45, 100);
            this.trkBarEuler.TabIndex = 51;
            this.trkBarEuler.Value = 5;
            this.trkBarEuler.Scroll += new System.EventHandler(this.trkBarEuler_Scroll);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(57, 323);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 14);
            this.label1.TabIndex = 53;
            this.label1.Text = "MIn";
            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(57, 399);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 14);
            this.label17.TabIndex = 61;
            this.label17.Text = "Max";
            // 
            // GraphE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(588, 452);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblBasicOrientation);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trkBarEuler);
            this.Controls.Add(this.chartEuler);
            this.Controls.Add(this.cmbImuSelect);
            this.Controls.Add(this.lblYaw);
            this.Controls.Add(this.lblYawUnit);
            this.Controls.Add(this.lblPitch);
            this.Controls.Add(this.lblRoll);
            this.Controls.Add(this.lblPitchUnit);
            this.Controls.Add(this.lblRollUnit);
            this.Controls.Add(this.lblYawColor);
            this.Controls.Add(this.lblPitchColor);
            this.Controls.Add(this.lblYawDeg);
            this.Controls.Add(this.lblRollColor);
            this.Controls.Add(this.lblPitchDeg);
            this.Controls.Add(this.lblRollDeg);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1024, 738);
            this.MinimizeBox = false;
            this.Name = "GraphE";
            this.Text = "Attitude";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_FormClosing);
            this.Load += new System.EventHandler(this.Graph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartEuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarEuler)).EndInit();
this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timRefresh;
        private System.Windows.Forms.Label lblRollDeg;
        private System.Windows.Forms.Label lblPitchDeg;
        private System.Windows.Forms.Label lblYawDeg;
        private System.Windows.Forms.Label lblRoll;
        private System.Windows.Forms.Label lblPitch;
        private System.Windows.Forms.Label lblYaw;
        private System.Windows.Forms.Label lblRollColor;
        private System.Windows.Forms.Label lblPitchColor;
        private System.Windows.Forms.Label lblYawColor;
        private System.Windows.Forms.Label lblRollUnit;
        private System.Windows.Forms.Label lblPitchUnit;
        private System.Windows.Forms.Label lblYawUnit;
        private System.Windows.Forms.ComboBox cmbImuSelect;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblBasicOrientation;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartEuler;
        private System.Windows.Forms.TrackBar trkBarEuler;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
    }
}
