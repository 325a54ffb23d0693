/*
 * Shows live roll, pitch and yaw for one IMU as three line traces plus numeric labels. InputData
 * queues clones of incoming samples in a 100-slot buffer and starts the refresh timer. Each tick
 * plots the queued samples, shows the newest values, trims every series to _eulerPoints, and
 * empties the queue. InitChart resets the traces, the label format and the axis ranges, and the
 * track bar rescales the Y axis through Round2Integer. The IMU combo box raises SelectImuEvent on
 * a user change, while ImuSelectChange applies a selection from outside; closing only hides the
 * window, so the same instance keeps receiving data.
 */
namespace ImuLogger
{
    using ImuLib;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class GraphE : Form
    {
        public GraphE()
        {
            // InitializeParts styles chartEuler and fills cmbImuSelect, so the controls must
            // already exist; this order cannot be swapped.
            this.InitializeComponent();
            this.InitializeParts();
        }

        //制御用
        private const int IMU_NUM = 6;
        private int _eulerPoints;
        private string _eulerKetaFormat;
        /// <summary>
        /// Queue of samples waiting for the next timer tick; _inputCounter is how many of its slots
        /// are filled.
        /// </summary>
        private SensorVal[] sensorValues;
        private int _inputCounter;
        private double _xPointCounter;
        private System.Globalization.CultureInfo _cult;
        private int _iSelectImu;
        public string UnitEuler { get; set; }


        // Eulerのレンジの幅の候補
        private int[] _chartEulerVerScale = new int[] { 1, 4, 16, 64, 256 };

        //--------------------------------------------------
        //  コンポーネントの初期化処理
        //--------------------------------------------------
        private void InitializeParts()
        {
            this.sensorValues = new SensorVal[100];

            this._inputCounter = 0;
            // Overrides the designer's 250 ms, so the chart redraws every 150 ms while samples
            // arrive.
            this.timRefresh.Interval = 150;
            // Default window width in points until InitChart supplies one; it also sets the X-axis
            // maximum there.
            this._eulerPoints = 100;
            this._eulerKetaFormat = string.Empty;
            this._cult = System.Globalization.CultureInfo.InvariantCulture;

            #region Euler Graph

            this.chartEuler.Titles.Add(new Title());
            this.chartEuler.Titles[0].Text = "Angle (IMU output)";
            this.chartEuler.Titles[0].Font = new Font("Arial", 12);
            this.chartEuler.Titles[0].ForeColor = Color.White;

            this.chartEuler.BackColor = Color.FromArgb(66, 66, 66);    // Form

            this.chartEuler.BorderSkin.SkinStyle = BorderSkinStyle.Sunken;
            this.chartEuler.BorderSkin.PageColor = Color.FromArgb(66, 66, 66);   // Chart

            this.chartEuler.ChartAreas[0].BackColor = Color.Black;    // ChartArea
            this.chartEuler.ChartAreas[0].BorderColor = Color.Yellow;
            this.chartEuler.ChartAreas[0].CursorX.AutoScroll = false;                       // カーソルのスクロール
            this.chartEuler.ChartAreas[0].CursorX.LineColor = Color.White;                       // カーソルの色
            this.chartEuler.ChartAreas[0].CursorY.LineColor = Color.White;                       // カーソルの色
            this.chartEuler.ChartAreas[0].InnerPlotPosition.Auto = false;
            this.chartEuler.ChartAreas[0].InnerPlotPosition.Height = 92;
            this.chartEuler.ChartAreas[0].InnerPlotPosition.Width = 90;
            this.chartEuler.ChartAreas[0].InnerPlotPosition.X = 18;
            this.chartEuler.ChartAreas[0].InnerPlotPosition.Y = 0;

            this.chartEuler.ChartAreas[0].Axes[0].MajorGrid.LineColor = Color.FromArgb(255, 255, 192);       // 上下の目盛りの線の色
            this.chartEuler.ChartAreas[0].Axes[0].MajorGrid.LineDashStyle = ChartDashStyle.Dash;               // 上下の目盛りの線の種類
            this.chartEuler.ChartAreas[0].Axes[0].LabelStyle.ForeColor = Color.White;
            this.chartEuler.ChartAreas[0].Axes[0].TitleForeColor = Color.White;
            this.chartEuler.ChartAreas[0].Axes[0].TitleAlignment = StringAlignment.Center;
            this.chartEuler.ChartAreas[0].Axes[0].TextOrientation = TextOrientation.Auto;
            this.chartEuler.ChartAreas[0].Axes[1].MajorGrid.LineColor = Color.FromArgb(255, 255, 192);       // 左右の目盛りの線の色
            this.chartEuler.ChartAreas[0].Axes[1].MajorGrid.LineDashStyle = ChartDashStyle.Dash;               // 左右の目盛りの線の種類
            this.chartEuler.ChartAreas[0].Axes[1].LabelStyle.ForeColor = Color.White;
            this.chartEuler.ChartAreas[0].Axes[1].IntervalAutoMode = IntervalAutoMode.VariableCount;
            this.chartEuler.ChartAreas[0].Axes[1].Title = "DEC";
            this.chartEuler.ChartAreas[0].Axes[1].TitleForeColor = Color.White;
            this.chartEuler.ChartAreas[0].Axes[1].TitleAlignment = StringAlignment.Center;
            this.chartEuler.ChartAreas[0].Axes[1].TextOrientation = TextOrientation.Auto;

            this.chartEuler.Series.Add(new Series());
            this.chartEuler.Series.Add(new Series());
            this.chartEuler.Series.Add(new Series());
            this.chartEuler.Series[0].ChartType = SeriesChartType.FastLine;
            this.chartEuler.Series[0].MarkerBorderWidth = 3;
            this.chartEuler.Series[0].BackSecondaryColor = Color.Black;
            this.chartEuler.Series[0].BorderColor = Color.FromArgb(66, 66, 66);
            this.chartEuler.Series[0].Color = Color.Red;
            this.chartEuler.Series[0].BorderWidth = 2;
            this.chartEuler.Series[1].ChartType = SeriesChartType.FastLine;
            this.chartEuler.Series[1].MarkerBorderWidth = 3;
            this.chartEuler.Series[1].BackSecondaryColor = Color.Black;
            this.chartEuler.Series[1].BorderColor = Color.FromArgb(66, 66, 66);
            this.chartEuler.Series[1].Color = Color.FromArgb(0, 255, 0);
            this.chartEuler.Series[1].BorderWidth = 2;
            this.chartEuler.Series[2].ChartType = SeriesChartType.FastLine;
            this.chartEuler.Series[2].MarkerBorderWidth = 3;
            this.chartEuler.Series[2].BackSecondaryColor = Color.Black;
            this.chartEuler.Series[2].BorderColor = Color.FromArgb(66, 66, 66);
            this.chartEuler.Series[2].Color = Color.Blue;
            this.chartEuler.Series[2].BorderWidth = 2;
            #endregion

            this._iSelectImu = 0;
            this.cmbImuSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            // Adds one entry per connected unit, named IMU1 to IMUn. At least one unit is needed,
            // or setting SelectedIndex to 0 below throws.
            for (int i = 0; i < IniCtrl._sectSerialConfig.ConnectNumber; i++)
            {
                this.cmbImuSelect.Items.Add(string.Format(this._cult, "IMU{0:D}", i + 1));
            }
            this.cmbImuSelect.SelectedIndex = this._iSelectImu;
            // The orientation text is looked up by the selected index, so IniCtrl._sectIMU must
            // hold an entry for each combo item.
            this.lblBasicOrientation.Text = BasicOrientation.strAttitude[IniCtrl._sectIMU[this.cmbImuSelect.SelectedIndex].OriPos];
        }
        //--------------------------------------------------
        //  FormLoadイベントハンドラ
        //--------------------------------------------------
        private void Graph_Load(object sender, EventArgs e)
        {
            // UnitEuler must be set before the form is first shown, or the unit labels receive
            // null.
            this.lblRollUnit.Text = this.UnitEuler;
            this.lblPitchUnit.Text = this.UnitEuler;
            this.lblYawUnit.Text = this.UnitEuler;

            this.Icon = Properties.Resources.G1logo2;
        }
        //--------------------------------------------------
        //  FormClosingイベントハンドラ
        //--------------------------------------------------
        private void Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // formcloseしたい時にhideして再度表示 dispose使わず破棄しないように...
            e.Cancel = true;
            // Cancelling the close keeps the form and its controls alive, so later InputData,
            // InitChart and Show calls keep working on this object.
            this.Hide();
        }

        //--------------------------------------------------
        //  チャート情報の初期化
        //--------------------------------------------------
        public void InitChart(int eulerPoints, int eulerKeta)
        {
            // Euler
            this.chartEuler.Series[0].Points.Clear();
            // Every series is cleared and then seeded with one zero point, so all three start with
            // equal counts. The trim in timRefresh_Tick relies on this, since it counts only
            // series 0.
            this.chartEuler.Series[1].Points.Clear();
            this.chartEuler.Series[2].Points.Clear();

            this.chartEuler.Series[0].Points.AddY(0);
            this.chartEuler.Series[1].Points.AddY(0);
            this.chartEuler.Series[2].Points.AddY(0);

            // Euler
            this._eulerPoints = eulerPoints;
            this.lblRollDeg.Text = "0.0000";
            this.lblPitchDeg.Text = "0.0000";
            this.lblYawDeg.Text = "0.0000";
            // Example: eulerKeta 2 gives "F02", which .NET reads as fixed-point with two decimals.
            // Values below 0 or above 4 are clamped first.
            this._eulerKetaFormat = this.FormatDigit2String(eulerKeta);
            // Track bar at 5, its maximum, gives index 0, divisor 1 and range ±40000. At 1 it
            // gives index 4, divisor 256, and 32767/256 = 127, which rounds to ±200.
            int scaleIndex = this.trkBarEuler.Maximum - trkBarEuler.Value;
            Round2Integer(32767 / this._chartEulerVerScale[scaleIndex], out int rangeMax, out int rangeMin);
            this.chartEuler.ChartAreas[0].AxisY.Maximum = rangeMax;
            this.chartEuler.ChartAreas[0].AxisY.Minimum = rangeMin;
            // Integer division splits the half range into four grid steps, for example 40000/4 =
            // 10000 or 200/4 = 50.
            this.chartEuler.ChartAreas[0].AxisY.Interval = rangeMax / 4;   // 縦軸のグリッド間隔を設定
            this.chartEuler.ChartAreas[0].AxisX.Maximum = eulerPoints;
            this.chartEuler.ChartAreas[0].AxisX.Minimum = 0;

            this.lblRollUnit.Text = this.UnitEuler;
            this.lblPitchUnit.Text = this.UnitEuler;
            this.lblYawUnit.Text = this.UnitEuler;
        }

        // 16740 なら 20000/-20000を返す
        private static void Round2Integer(int max, out int rangeMax, out int rangeMin)
        {
            // Input must be positive, since Log10 is undefined for zero and negatives. The
            // exponent is the number of digits minus one, for example 4 for 32767.
            int exponent = (int)Math.Log10(max);
            int leadingDigit = (int)(max / Math.Pow(10, exponent));
            // Any remainder below the leading digit rounds up. A leading 9 is bumped even when
            // exact, so 9000 becomes 10 × 1000 = 10000. Example: 8191 has lead 8 and a remainder,
            // giving 9000. 2047 gives 3000, and 511 gives 600.
            if (max % Math.Pow(10, exponent) != 0 || leadingDigit == 9)
            {
                leadingDigit += 1;
            }
            rangeMax = leadingDigit * (int)Math.Pow(10, exponent);
            // The range is always symmetric around zero.
            rangeMin = rangeMax * -1;
        }

        // 数値桁数（0-4）を""F0?"に変換
        private string FormatDigit2String(int digit)
        {
            if (digit < 0)
            {
                digit = 0;
            }
            else if (digit > 4)
            {
                digit = 4;
            }

            // The leading zero is part of the precision, so the output is always three characters,
            // "F00" to "F04".
            return string.Format(this._cult, "F0{0}", digit);
        }

        //--------------------------------------------------
        //  グラフの線の色の変更
        //--------------------------------------------------
        public void ChangeLineColor(ChartTypeE type, int red, int green, int blue, int size)
        {
            Color c;
            switch (type)
            {
                case ChartTypeE.Roll:
                    // Color.FromArgb throws when a component lies outside 0 to 255. Size becomes
                    // the line width in pixels, and the small swatch label beside each name
                    // follows the same color.
                    c = Color.FromArgb(red, green, blue);
                    this.chartEuler.Series[0].Color = c;
                    this.chartEuler.Series[0].BorderWidth = size;
                    this.lblRollColor.BackColor = c;
                    break;
                case ChartTypeE.Pitch:
                    c = Color.FromArgb(red, green, blue);
                    this.chartEuler.Series[1].Color = c;
                    this.chartEuler.Series[1].BorderWidth = size;
                    this.lblPitchColor.BackColor = c;
                    break;
                case ChartTypeE.Yaw:
                    c = Color.FromArgb(red, green, blue);
                    this.chartEuler.Series[2].Color = c;
                    this.chartEuler.Series[2].BorderWidth = size;
                    this.lblYawColor.BackColor = c;
                    break;
                default:
                    // Any other chart type changes nothing.
                    break;
            }
        }

        //--------------------------------------------------
        //  グラフ描画処理(タイマーイベント)
        //--------------------------------------------------
        private void timRefresh_Tick(object sender, EventArgs e)
        {
            if (this._inputCounter == 0)
            {
                // The timer stays enabled and simply idles until InputData queues more samples.
                return;
            }

            // グラフ描画
            for (int i = 0; i < this._inputCounter; i++)
            {
                int shiftNum = 16; // (1 << 16 = 65536);
                // Shifting right by 16 divides by 65536 and rounds down, so 196608 becomes 3. The
                // quotient is then narrowed to short for plotting, while the labels below show the
                // separate RollValue, PitchValue and YawValue fields.
                sensorValues[i].Roll16Dec = (short)(sensorValues[i].RollDec >> shiftNum);
                sensorValues[i].Pitch16Dec = (short)(sensorValues[i].PitchDec >> shiftNum);
                sensorValues[i].Yaw16Dec = (short)(sensorValues[i].YawDec >> shiftNum);
                //# Euler
                this.chartEuler.Series[0].Points.AddY(this.sensorValues[i].Roll16Dec);
                this.chartEuler.Series[1].Points.AddY(this.sensorValues[i].Pitch16Dec);
                this.chartEuler.Series[2].Points.AddY(this.sensorValues[i].Yaw16Dec);
            }

            // Euler値表示
            int lastIdx = this._inputCounter - 1;
            // Only the newest sample of this batch reaches the labels; earlier ones appear only as
            // points on the chart.
            this.lblRollDeg.Text = this.sensorValues[lastIdx].RollValue.ToString(this._eulerKetaFormat, this._cult);
            this.lblPitchDeg.Text = this.sensorValues[lastIdx].PitchValue.ToString(this._eulerKetaFormat, this._cult);
            this.lblYawDeg.Text = this.sensorValues[lastIdx].YawValue.ToString(this._eulerKetaFormat, this._cult);

            // Dotを削減
            // All three series receive the same number of points, so trimming by the roll count
            // keeps each at most _eulerPoints long, matching the X axis width.
            int removalNum = this.chartEuler.Series[0].Points.Count - this._eulerPoints;
            // A negative or zero difference skips the loop. Removing from the front scrolls the
            // traces left, so the newest _eulerPoints samples stay visible.
            for (int i = 0; i < removalNum; i++)
            {
                this.chartEuler.Series[0].Points.RemoveAt(0);
                this.chartEuler.Series[1].Points.RemoveAt(0);
                this.chartEuler.Series[2].Points.RemoveAt(0);
            }

            // Resetting the count marks the whole queue as drawn, so the next tick plots only
            // samples that arrive after this one.
            this._inputCounter = 0;

        }

        internal void InputData(SensorVal sensorVal)
        {
            // Stores a clone rather than the caller's instance. Samples wait here until the next
            // tick draws them. A full buffer drops its oldest sample, as the chart keeps only the
            // newest _eulerPoints anyway.
            if (this._inputCounter == this.sensorValues.Length)
            {
                // Example: with 100 queued, the count drops to 99 and slots 1 to 99 shift down to
                // 0 to 98. The new clone then lands in slot 99, and the count returns to 100.
                this._inputCounter--;
                Array.Copy(this.sensorValues, 1, this.sensorValues, 0, this._inputCounter);
            }
            this.sensorValues[this._inputCounter] = (SensorVal)sensorVal.Clone();
            this._inputCounter++;
            this._xPointCounter += 0.1;

            // Enabling a timer that already runs leaves it running, so calling this for every
            // sample is harmless.
            this.timRefresh.Enabled = true;     // chartの描画はtimerで行っている
        }

        private void trkBarEuler_Scroll(object sender, EventArgs e)
        {
            // Same scale rule as InitChart, so dragging the track bar and reinitialising give
            // equal Y ranges; only the X axis and data are left untouched.
            int scaleIndex = this.trkBarEuler.Maximum - trkBarEuler.Value;
            Round2Integer(32767 / this._chartEulerVerScale[scaleIndex], out int rangeMax, out int rangeMin);
            this.chartEuler.ChartAreas[0].AxisY.Maximum = rangeMax;
            this.chartEuler.ChartAreas[0].AxisY.Minimum = rangeMin;
            this.chartEuler.ChartAreas[0].AxisY.Interval = rangeMax / 4;   // 縦軸のグリッド間隔を設定
        }

        private void cmbImuSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // SelectionChangeCommitted fires only for user actions. The guard raises
            // SelectImuEvent once per real change, passing the new zero-based index, and leaves
            // the orientation label as it is.
            if (this._iSelectImu != cmb.SelectedIndex)
            {
                this._iSelectImu = cmb.SelectedIndex;
                this.SelectImuEvent(cmb.SelectedIndex);
            }
        }
        public event selectImuDelegate SelectImuEvent;

        public void ImuSelectChange(int iSelectIndex)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so this
            // sync cannot fire SelectImuEvent again. The index must lie within the combo's items,
            // or the setter throws.
            if (this.cmbImuSelect.SelectedIndex != iSelectIndex)
            {
                this._iSelectImu = iSelectIndex;
                this.cmbImuSelect.SelectedIndex = iSelectIndex;
            }
            // Refreshed on every call, even when the index was already selected.
            this.lblBasicOrientation.Text = BasicOrientation.strAttitude[IniCtrl._sectIMU[this.cmbImuSelect.SelectedIndex].OriPos];
        }
    }
}
