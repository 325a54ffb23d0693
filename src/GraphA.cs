// ------------------------------------------------------------------
// OpenG1AHRS Loggerアプリケーション　グラフウィンドウ(A)コントロール
// ------------------------------------------------------------------
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using ImuLib;
using System.Globalization;

namespace ImuLogger
{
    #region グラフウィンドウ(A)クラス定義
    /// <summary>
    /// Accelerometer graph window. Samples arrive through InputData, are buffered, and are drawn in
    /// batches by the refresh timer. The form also keeps per-IMU over-range flags and shows the
    /// flags of the selected IMU as three status icons.
    /// </summary>
    public class GraphA : Form
    {
        #region フィールド変数およびプロパティ
        /// <summary>
        /// Sizes _boverrange, so it caps how many IMUs can hold over-range flags.
        /// </summary>
        private const int IMU_NUM = 6;
        /// <summary>
        /// Number of points each series keeps. The tick removes points from the front once a series
        /// holds more than this; InitChart overwrites the default of 100.
        /// </summary>
        private int _acclPoints;		//加速度最大表示個数
        /// <summary>
        /// Numeric format string built by FormatDigit2String in InitChart and used for the four
        /// value labels on each tick.
        /// </summary>
        private string _acclKetaFormat;						//表示小数点
        /// <summary>
        /// These are divisors of the 16-bit full scale 32767, indexed by slider Maximum minus
        /// Value. The array length must stay equal to the number of slider positions.
        /// </summary>
        private int[] _chartAcclVerScale = { 1, 4, 16, 64, 256 };	//グラフ縦軸レンジ値
        /// <summary>
        /// Samples received since the last tick, oldest first, with capacity 100. InputData fills
        /// it and timRefresh_Tick drains it.
        /// </summary>
        private ImuLib.SensorVal[] sensorValues;					//格納センサ値
        /// <summary>
        /// Count of valid entries at the front of sensorValues. It is reset to 0 only at the end of
        /// timRefresh_Tick.
        /// </summary>
        private int _inputCounter;							//格納センサデータ数
        private double _xPointCounter;
        /// <summary>
        /// The invariant culture keeps number text and the IMU combo labels independent of the
        /// machine's regional settings, for example always using '.' as the decimal separator.
        /// </summary>
        private CultureInfo _cult;
        /// <summary>
        /// Index of the IMU whose flags OverRange reads and writes; it is kept equal to the combo's
        /// selected index.
        /// </summary>
        private int _iSelectImu;							//表示IMU選択
        /// <summary>
        /// One byte of flags per IMU, using bits 0x8, 0x10 and 0x20 for the X, Y and Z axes.
        /// </summary>
        private byte[] _boverrange;			//上限値オーバー情報
        /// <summary>
        /// Flags last drawn into the icons, so OverRangeShow can skip work when nothing changed.
        /// </summary>
        private byte _bDispOR;								//オーバレンジ表示情報

        // イベント
        public event selectImuDelegate SelectImuEvent;

        // プロパティ
        public string UnitAccl { get; set; }    //単位系
        /// <summary>
        /// The tick ORs each sample's flags into whichever slot is selected at that moment.
        /// </summary>
        public byte OverRange
        {
            // Both get and set act only on the currently selected IMU's slot.
            get { return _boverrange[_iSelectImu]; }
            set { _boverrange[_iSelectImu] = value; }
        }
        #endregion

        // ****************************************
        //	初期化部分
        // ****************************************
        #region コンストラクタ
        public GraphA()
        {
            InitializeComponent();
            // This must run after InitializeComponent. Its 150 ms interval replaces the 250 ms set
            // by the designer.
            InitializeParts();
        }
        #endregion

        #region グラフの初期化
        /// <summary>
        /// Sets up the sample buffer, chart styling, the three series, the IMU combo and the flag
        /// array. Later methods depend on series 0, 1 and 2 standing for X, Y and Z in that order.
        /// </summary>
        private void InitializeParts()
        {
            //格納用配列準備
            sensorValues = new ImuLib.SensorVal[100];
            _inputCounter = 0;

            //Timer初期化
            timRefresh.Interval = 150;

            //表示データ数
            _acclPoints = 100;

            //小数点数
            _acclKetaFormat = string.Empty;

            //カルチャー
            _cult = CultureInfo.InvariantCulture;

            //--------- 加速度値グラフ準備 ----------
            chartAccl.Titles.Add(new System.Windows.Forms.DataVisualization.Charting.Title());
            // Titles[0] is the title added just above; the designer adds none.
            chartAccl.Titles[0].Text = "Acceleration (IMU output)";
            chartAccl.Titles[0].Font = new Font("Arial", 12);
            chartAccl.Titles[0].ForeColor = Color.White;
            chartAccl.BackColor = Color.FromArgb(66, 66, 66);
            chartAccl.BorderSkin.SkinStyle = BorderSkinStyle.Sunken;
            chartAccl.BorderSkin.PageColor = Color.FromArgb(66, 66, 66);
            // ChartAreas[0] is the single area the designer adds.
            chartAccl.ChartAreas[0].BackColor = Color.Black;
            chartAccl.ChartAreas[0].BorderColor = Color.Yellow;

            chartAccl.ChartAreas[0].CursorX.AutoScroll = false;//スクロールさせない
            chartAccl.ChartAreas[0].CursorX.LineColor = System.Drawing.Color.White;
            chartAccl.ChartAreas[0].CursorY.LineColor = System.Drawing.Color.White;
            // Turning Auto off makes the percentages below apply. X = 18 leaves about 97 px on the
            // left of the 541 px designed chart width, where the slider and its Min/Max labels sit
            // over the chart.
            chartAccl.ChartAreas[0].InnerPlotPosition.Auto = false;
            chartAccl.ChartAreas[0].InnerPlotPosition.Height = 92;
            chartAccl.ChartAreas[0].InnerPlotPosition.Width = 90;
            chartAccl.ChartAreas[0].InnerPlotPosition.X = 18;
            chartAccl.ChartAreas[0].InnerPlotPosition.Y = 0;

            // Axes[0] is the X axis and Axes[1] is the Y axis of the chart area.
            chartAccl.ChartAreas[0].Axes[0].MajorGrid.LineColor = Color.FromArgb(255, 255, 192);
            chartAccl.ChartAreas[0].Axes[0].MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartAccl.ChartAreas[0].Axes[0].LabelStyle.ForeColor = Color.White;
            chartAccl.ChartAreas[0].Axes[0].TitleForeColor = Color.White;
            chartAccl.ChartAreas[0].Axes[0].TitleAlignment = System.Drawing.StringAlignment.Center;
            chartAccl.ChartAreas[0].Axes[0].TextOrientation = TextOrientation.Auto;

            chartAccl.ChartAreas[0].Axes[1].MajorGrid.LineColor = Color.FromArgb(255, 255, 192);
            chartAccl.ChartAreas[0].Axes[1].MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartAccl.ChartAreas[0].Axes[1].LabelStyle.ForeColor = Color.White;
            chartAccl.ChartAreas[0].Axes[1].IntervalAutoMode = IntervalAutoMode.VariableCount;

            // The Y axis shows raw decimal counts, not converted units, which is why its range is
            // built from 32767.
            chartAccl.ChartAreas[0].Axes[1].Title = "DEC";
            chartAccl.ChartAreas[0].Axes[1].TitleForeColor = Color.White;
            chartAccl.ChartAreas[0].Axes[1].TitleAlignment = System.Drawing.StringAlignment.Center;
            chartAccl.ChartAreas[0].Axes[1].TextOrientation = TextOrientation.Auto;

            // Three series are added: index 0 for X, 1 for Y and 2 for Z. timRefresh_Tick and
            // ChangeLineColor both rely on this order.
            chartAccl.Series.Add(new Series());
            chartAccl.Series.Add(new Series());
            chartAccl.Series.Add(new Series());

            chartAccl.Series[0].ChartType = SeriesChartType.FastLine;
            chartAccl.Series[0].MarkerBorderWidth = 3;
            chartAccl.Series[0].BackSecondaryColor = System.Drawing.Color.Black;			//背景
            chartAccl.Series[0].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);	//境界色
            // These colors hold until ChangeLineColor sets a series color and its swatch label
            // together.
            chartAccl.Series[0].Color = System.Drawing.Color.Red;							//折れ線色
            chartAccl.Series[0].BorderWidth = 2;											//折れ線太さ

            chartAccl.Series[1].ChartType = SeriesChartType.FastLine;
            chartAccl.Series[1].MarkerBorderWidth = 3;
            chartAccl.Series[1].BackSecondaryColor = System.Drawing.Color.Black;			//背景
            chartAccl.Series[1].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);	//境界色
            chartAccl.Series[1].Color = System.Drawing.Color.FromArgb(0, 255, 0);			//折れ線色
            chartAccl.Series[1].BorderWidth = 2;											//折れ線太さ

            chartAccl.Series[2].ChartType = SeriesChartType.FastLine;
            chartAccl.Series[2].MarkerBorderWidth = 3;
            chartAccl.Series[2].BackSecondaryColor = System.Drawing.Color.Black;			//背景
            chartAccl.Series[2].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);	//境界色
            chartAccl.Series[2].Color = System.Drawing.Color.Blue;							//折れ線色
            chartAccl.Series[2].BorderWidth = 2;											//折れ線太さ

            //範囲オーバー"InRange"
            pbOverRangeAx.Image = ImuLogger.Properties.Resources.InRange;
            // All three icons start as in-range, matching _bDispOR = 0 below.
            pbOverRangeAy.Image = ImuLogger.Properties.Resources.InRange;
            pbOverRangeAz.Image = ImuLogger.Properties.Resources.InRange;

            // Because the icons already show no over-range, the first OverRangeShow redraws only
            // if some flag is set.
            _bDispOR = 0;
            _iSelectImu = 0;

            //IMU表示選択コンボボックス初期化
            cmbImuSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            // The list has one entry per configured connection. Setting SelectedIndex to 0 below
            // requires at least one entry.
            for (int i = 0; i < IniCtrl._sectSerialConfig.ConnectNumber; i++)
            {
                // Labels are numbered from 1, while the combo index and _iSelectImu count from 0.
                // "IMU1" is index 0.
                cmbImuSelect.Items.Add(string.Format(_cult, "IMU{0:D}", i + 1));
            }
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
            // SelectImuEvent is not fired during setup.
            cmbImuSelect.SelectedIndex = _iSelectImu;

            // One flag byte per IMU. Any selected index must stay below IMU_NUM, or OverRange
            // indexes past the array.
            _boverrange = new byte[IMU_NUM];
            // Every IMU starts with no over-range flags.
            for (int i = 0; i < IMU_NUM; i++)
            {
                _boverrange[i] = 0;
            }
        }
        #endregion

        #region フォーム
        /// <summary>
        /// Runs when the form is first shown. Since closing only hides the form, the unit boxes
        /// below are filled once.
        /// </summary>
        private void Graph_Load(object sender, EventArgs e)
        {
            // 単位はmG
            lbAxMgUnit.Text = "mG";
            lbAyMgUnit.Text = "mG";
            lbAzMgUnit.Text = "mG";
            lbAtotalMgUnit.Text = "mG";

            // m/s2の2の部分だけべき乗状にする
            // -------------- 加速度(X) ----------------
            RtbAxMgUnit.SelectedText = "m/s";
            // The offset applies to text inserted after it, so it must be set before "2" is added
            // to raise only that character.
            RtbAxMgUnit.SelectionCharOffset = 5;
            RtbAxMgUnit.SelectedText = "2";

            // 不要な設定をもとに戻す
            RtbAxMgUnit.SelectionCharOffset = 0;


            // -------------- 加速度(y) ----------------
            RtbAyMgUnit.SelectedText = "m/s";
            RtbAyMgUnit.SelectionCharOffset = 5;
            RtbAyMgUnit.SelectedText = "2";

            // 不要な設定をもとに戻す
            RtbAyMgUnit.SelectionCharOffset = 0;


            // -------------- 加速度(z) ----------------
            RtbAzMgUnit.SelectedText = "m/s";
            RtbAzMgUnit.SelectionCharOffset = 5;
            RtbAzMgUnit.SelectedText = "2";

            // 不要な設定をもとに戻す
            RtbAzMgUnit.SelectionCharOffset = 0;


            // -------------- 加速度(total) ----------------
            RtbTotal.SelectedText = "m/s";
            RtbTotal.SelectionCharOffset = 5;
            RtbTotal.SelectedText = "2";

            // 不要な設定をもとに戻す
            RtbTotal.SelectionCharOffset = 0;


            // Visibility depends on an exact match with "m/s2". These boxes overlap the "mG"
            // labels and are added to Controls earlier, so when visible they cover them.
            if (IniCtrl._sectDisplay.UnitAccl == "m/s2")
            {
                RtbAxMgUnit.Visible = true;
                RtbAyMgUnit.Visible = true;
                RtbAzMgUnit.Visible = true;
                RtbTotal.Visible = true;
            }
            else
            {
                RtbAxMgUnit.Visible = false;
                RtbAyMgUnit.Visible = false;
                RtbAzMgUnit.Visible = false;
                RtbTotal.Visible = false;
            }

            // 識別用ロゴ表示
            Icon = ImuLogger.Properties.Resources.G1logo2;
        }

        // * 閉じるボタンで閉じずに隠す
        private void Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form and its chart data alive, so it can be shown again with
            // its points intact.
            e.Cancel = true;
            // Hiding the form stops it from drawing, but the timer and InputData keep running.
            this.Hide();
        }
        #endregion

        #region グラフ画面制御
        /// <summary>
        /// グラフの初期化
        /// </summary>
        /// <param name="acclPoints">加速度データ表示数</param>
        /// <param name="acclKeta">加速度データ表示桁数</param>
        public void InitChart(int acclPoints, int acclKeta)
        {
            //グラフの初期化用にデータを格納
            chartAccl.Series[0].Points.Clear();
            // All three series are cleared together so their point counts stay equal. The trimming
            // loop in the tick counts only series 0.
            chartAccl.Series[1].Points.Clear();
            chartAccl.Series[2].Points.Clear();
            // Each series restarts with one zero point. That point counts toward _acclPoints when
            // old points are trimmed.
            chartAccl.Series[0].Points.AddY(0);
            chartAccl.Series[1].Points.AddY(0);
            chartAccl.Series[2].Points.AddY(0);

            // Stored here so the next tick trims to the new count.
            _acclPoints = acclPoints;

            //初期データ表示
            lbAxMg.Text = "0.000";
            // These placeholders use three decimals whatever acclKeta is, and stay until the next
            // tick writes the newest sample.
            lbAyMg.Text = "0.000";
            lbAzMg.Text = "0.000";

            //表示桁数変更
            _acclKetaFormat = FormatDigit2String(acclKeta);

            //加速度スケール
            int scaleIndex = trkBarAccl.Maximum - trkBarAccl.Value;
            // scaleIndex runs 0 to 4 while the slider stays between 1 and 5. Value 5 gives 32767/1
            // and a range of ±40000. Value 1 gives 32767/256 = 127 in integer division, which
            // becomes ±200.
            Round2Integer(32767 / _chartAcclVerScale[scaleIndex], out int rangeMax, out int rangeMin);
            chartAccl.ChartAreas[0].AxisY.Maximum = rangeMax;
            chartAccl.ChartAreas[0].AxisY.Minimum = rangeMin;
            // This gives four grid steps on each side of zero, e.g. 10000 for ±40000.
            chartAccl.ChartAreas[0].AxisY.Interval = rangeMax / 4;
            // The X axis spans exactly the number of points kept, so the trace fills the width
            // once trimming starts.
            chartAccl.ChartAreas[0].AxisX.Maximum = acclPoints;
            chartAccl.ChartAreas[0].AxisX.Minimum = 0;

            // This repeats the unit check from Graph_Load, so a unit setting changed before
            // InitChart is applied without reloading the form.
            if (IniCtrl._sectDisplay.UnitAccl == "m/s2")
            {
                RtbAxMgUnit.Visible = true;
                RtbAyMgUnit.Visible = true;
                RtbAzMgUnit.Visible = true;
                RtbTotal.Visible = true;
            }
            else
            {
                RtbAxMgUnit.Visible = false;
                RtbAyMgUnit.Visible = false;
                RtbAzMgUnit.Visible = false;
                RtbTotal.Visible = false;
            }
        }

        /// <summary>
        /// 値を10^x * y に丸めた場合の値を求める
        /// </summary>
        /// <param name="max">元の値</param>
        /// <param name="rangeMax">yの値(座標の上限)</param>
        /// <param name="rangeMin">yの値*-1(座標の下限)</param>
        static private void Round2Integer(int max, out int rangeMax, out int rangeMin)
        {
            // Precondition: max must be at least 1, because Log10 of zero or less gives no usable
            // exponent. Example: 32767 gives exponent 4 and leading digit 3. The remainder 2767
            // rounds that up to 4, so the range is ±40000.
            int exponent = (int)Math.Log10(max);
            // Dividing by 10^exponent and truncating keeps the first digit. For 2047 this gives
            // exponent 3 and digit 2.
            int leadingDigit = (int)(max / Math.Pow(10, exponent));

            // 余りが0でない、もしくは、leadingDigitが9だったら、繰り上げ
            if (max % Math.Pow(10, exponent) != 0 || leadingDigit == 9)
            {
                // Rounding up keeps the range above max. For example, 2047 becomes 3000 and 8191
                // becomes 9000. An exact 9000 still rounds up, to 10000.
                leadingDigit += 1;
            }

            // rangeMin mirrors rangeMax, so the Y axis is always symmetric around zero.
            rangeMax = leadingDigit * (int)Math.Pow(10, exponent);
            rangeMin = rangeMax * -1;     // yの値*-1(座標の下限)
        }

        /// <summary>
        /// 表示する小数の桁数を、表示用の書式文字列に変換
        /// </summary>
        /// <param name="digit">表示数値(0-4)</param>
        /// <returns>表示用書式文字列</returns>
        private string FormatDigit2String(int digit)
        {
            // Values outside 0 to 4 are clamped, not rejected.
            if (digit < 0)
            {
                // With this clamping, any int gives a valid "F0n" format.
                digit = 0;
            }
            else if (digit > 4)
            {
                digit = 4;
            }
            // For example, 3 gives "F03", which formats with three decimal places.
            return string.Format(_cult, "F0{0}", digit);
        }

        /// <summary>
        /// Sets a series' line color and width and gives its swatch label the same color. A type
        /// value without a case does nothing. Color.FromArgb throws ArgumentException if a
        /// component is outside 0 to 255.
        /// </summary>
        public void ChangeLineColor(ChartTypeA type, int red, int green, int blue, int size)
        {
            switch (type)
            {
                case ChartTypeA.AcclX:
                    chartAccl.Series[0].Color = Color.FromArgb(red, green, blue);
                    chartAccl.Series[0].BorderWidth = size;
                    lbAxColor.BackColor = Color.FromArgb(red, green, blue);
                    break;

                case ChartTypeA.AcclY:
                    chartAccl.Series[1].Color = Color.FromArgb(red, green, blue);
                    chartAccl.Series[1].BorderWidth = size;
                    lbAyColor.BackColor = Color.FromArgb(red, green, blue);
                    break;

                case ChartTypeA.AcclZ:
                    chartAccl.Series[2].Color = Color.FromArgb(red, green, blue);
                    chartAccl.Series[2].BorderWidth = size;
                    lbAzColor.BackColor = Color.FromArgb(red, green, blue);
                    break;
            }

        }
        #endregion

        #region timer処理
        /// <summary>
        /// Plots each buffered sample on all three series, accumulates over-range flags, shows the
        /// newest values, trims old points and refreshes the icons. InputData enables the timer and
        /// this handler does not disable it, so an empty buffer returns early.
        /// </summary>
        private void timRefresh_Tick(object sender, EventArgs e)
        {
            if (_inputCounter == 0)
            {
                return;
            }

            // Samples are plotted oldest first, so points keep their arrival order.
            for (int i = 0; i < _inputCounter; i++)
            {
                // In 32-bit format, the shift keeps only the upper 16 bits, so plotted points
                // share the ±32767 scale the Y axis is built from.
                int shiftNum = ProductInfo.IsFormat32bit ? 16 : 0; //16bit桁ずらし量

                // The 16-bit values are written back into the buffered sample before plotting.
                sensorValues[i].AX16Dec = (Int16)(sensorValues[i].AXDec >> shiftNum);
                sensorValues[i].AY16Dec = (Int16)(sensorValues[i].AYDec >> shiftNum);
                sensorValues[i].AZ16Dec = (Int16)(sensorValues[i].AZDec >> shiftNum);

                chartAccl.Series[0].Points.AddY(sensorValues[i].AX16Dec);//DEC値
                chartAccl.Series[1].Points.AddY(sensorValues[i].AY16Dec);//DEC値
                chartAccl.Series[2].Points.AddY(sensorValues[i].AZ16Dec);//DEC値

                // Flags are ORed in and never reset here. An over-range stays latched for the
                // selected IMU until OverRangeClear runs.
                OverRange |= bCheckOverRange(sensorValues[i]);
            }
            // This is valid because the early return guarantees at least one stored sample.
            int lastIdx = _inputCounter - 1;

            // Only the newest sample of the batch reaches the labels; earlier ones appear only as
            // chart points.
            lbAxMg.Text = sensorValues[lastIdx].AXmg.ToString(_acclKetaFormat, _cult);
            lbAyMg.Text = sensorValues[lastIdx].AYmg.ToString(_acclKetaFormat, _cult);
            lbAzMg.Text = sensorValues[lastIdx].AZmg.ToString(_acclKetaFormat, _cult);
            lbAtotal.Text = sensorValues[lastIdx].ATotal.ToString(_acclKetaFormat, _cult);

            //データ数超える分、古いものから削除
            int removalNum = chartAccl.Series[0].Points.Count - _acclPoints;
            for (int i = 0; i < removalNum; i++)
            {
                chartAccl.Series[0].Points.RemoveAt(0);
                chartAccl.Series[1].Points.RemoveAt(0);
                chartAccl.Series[2].Points.RemoveAt(0);
            }
            // This runs after all samples are checked, so the icons reflect the whole batch.
            OverRangeShow();
            // Stored samples are drawn once and discarded, so the next tick plots only what
            // arrived after this one.
            _inputCounter = 0;
        }
        #endregion

        /// <summary>
        /// Takes one sample per call and buffers it for the next timer tick.
        /// </summary>
        internal void InputData(SensorVal sensorVal)
        {
            //格納
            // A full buffer drops its oldest sample, as the chart keeps only the newest _acclPoints
            // anyway.
            if (_inputCounter == sensorValues.Length)
            {
                // For example, when all 100 slots are full, the count drops to 99, entries 1 to 99
                // move to 0 to 98, and the new sample goes into slot 99.
                _inputCounter--;
                Array.Copy(sensorValues, 1, sensorValues, 0, _inputCounter);
            }
            // The buffer stores the Clone result, not the caller's instance.
            sensorValues[_inputCounter] = (SensorVal)sensorVal.Clone();
            _inputCounter++;

            //複数回の転送で汚くならないようXも増やす
            _xPointCounter += 0.1;

            //格納して0.1秒以上で描画処理
            timRefresh.Enabled = true;
        }

        #region  スライダー描画Changeイベント ＣＨＡＮＧＥ
        private void trkBarAccl_Scroll(object sender, EventArgs e)
        {
            // The slider's Minimum is 1 and its Maximum is 5, so this index runs from 0 to 4,
            // matching the length of _chartAcclVerScale.
            int scaleIndex = trkBarAccl.Maximum - trkBarAccl.Value;
            // From Value 5 down to Value 1, the Y ranges are ±40000, ±9000, ±3000, ±600 and ±200.
            // Only the Y axis changes; plotted points stay as they are.
            Round2Integer(32767 / _chartAcclVerScale[scaleIndex], out int rangeMax, out int rangeMin);
            chartAccl.ChartAreas[0].AxisY.Maximum = rangeMax;
            chartAccl.ChartAreas[0].AxisY.Minimum = rangeMin;
            chartAccl.ChartAreas[0].AxisY.Interval = rangeMax / 4;
        }
        #endregion

        #region 表示IMU選択コンボボックスChangeイベント
        /// <summary>
        /// Handles a selection the user commits in the combo.
        /// </summary>
        private void cmbImuSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            // SelectionChangeCommitted fires only on user choice, not when ImuSelectChange sets
            // SelectedIndex, so an external change is not echoed back through SelectImuEvent.
            if (_iSelectImu != cmb.SelectedIndex)
            {
                _iSelectImu = cmb.SelectedIndex;
                // Passes the new 0-based index to the event's subscribers.
                SelectImuEvent(cmb.SelectedIndex);
                OverRangeShow();
            }
        }

        /// <summary>IMU選択：外部Changeイベント処理</summary>
        public void ImuSelectChange(int iSelectIndex)
        {
            // The combo's current index is compared, so a repeated request for the shown IMU does
            // nothing.
            if (cmbImuSelect.SelectedIndex != iSelectIndex)
            {
                // _iSelectImu is updated before OverRangeShow, so the icons read the newly
                // selected IMU's flags.
                _iSelectImu = iSelectIndex;
                cmbImuSelect.SelectedIndex = iSelectIndex;
                OverRangeShow();
            }
        }
        #endregion

        #region オーバレンジ処理
        /// <summary> 上限値オーバー表示 </summary>
        private void OverRangeShow()
        {
            // Icons are redrawn only when the flags differ from those last shown. After switching
            // IMUs, this compares the new IMU's flags.
            if (OverRange != _bDispOR)
            {
                // Bit 0x8 is X, 0x10 is Y and 0x20 is Z. These must match the bits set in
                // bCheckOverRange.
                if ((OverRange & 0x8) != 0) pbOverRangeAx.Image = ImuLogger.Properties.Resources.outRange;
                else pbOverRangeAx.Image = ImuLogger.Properties.Resources.InRange;

                // Bit 0x10 is the Y axis.
                if ((OverRange & 0x10) != 0) pbOverRangeAy.Image = ImuLogger.Properties.Resources.outRange;
                else pbOverRangeAy.Image = ImuLogger.Properties.Resources.InRange;

                // Bit 0x20 is the Z axis.
                if ((OverRange & 0x20) != 0) pbOverRangeAz.Image = ImuLogger.Properties.Resources.outRange;
                else pbOverRangeAz.Image = ImuLogger.Properties.Resources.InRange;

                // Records what the icons now show, so the next call redraws only on a change.
                _bDispOR = OverRange;
            }
        }

        /// <summary>
        /// Returns a fresh flag byte for one sample, built from the configured model range and
        /// scale factor and from the display unit.
        /// </summary>
        private static byte bCheckOverRange(SensorVal sVal)
        {
            byte bOverRange = 0;
            // The limit sits one Accl_SF below Accl_Range, so a reading is flagged just before it
            // reaches the range end.
            double overrange_dband = IniCtrl._sectionModel.Accl_Range - IniCtrl._sectionModel.Accl_SF;
            // Only the exact string "mG" selects this branch; any other unit setting takes the
            // scaled branch.
            if (IniCtrl._sectDisplay.UnitAccl == "mG")
            {
                if (Math.Abs(sVal.AXmg) > overrange_dband) bOverRange |= 0x8;
                if (Math.Abs(sVal.AYmg) > overrange_dband) bOverRange |= 0x10;
                if (Math.Abs(sVal.AZmg) > overrange_dband) bOverRange |= 0x20;
            }
            else
            {
                // 1 mG is 0.00980665 m/s², so in m/s² mode the mG limit is scaled to match. For
                // example, 1000 mG becomes 9.80665 m/s².
                if (Math.Abs(sVal.AXmg) >= overrange_dband * 0.00980665) bOverRange |= 0x8;
                if (Math.Abs(sVal.AYmg) >= overrange_dband * 0.00980665) bOverRange |= 0x10;
                if (Math.Abs(sVal.AZmg) >= overrange_dband * 0.00980665) bOverRange |= 0x20;
            }
            // A result of zero means no axis passed its limit.
            return bOverRange;
        }

        /// <summary>
        /// This clears every IMU but does not redraw. Icons change at the next OverRangeShow whose
        /// flags differ from those shown.
        /// </summary>
        public void OverRangeClear()
        {
            // Clears the flags of every IMU slot, not just the selected one.
            for (int i = 0; i < IMU_NUM; i++)
            {
                _boverrange[i] = 0;
            }
        }
        #endregion

        #region フォームデザイナー
        /// <summary>
        /// Container that holds components such as timRefresh, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all the controls and wires the timer, slider, combo, Load and
        /// FormClosing handlers. It sets the slider range to 1 to 5, starting at 5 (the widest Y
        /// range), and a 250 ms timer interval that InitializeParts later overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphA));
            this.chartAccl = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timRefresh = new System.Windows.Forms.Timer(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.trkBarAccl = new System.Windows.Forms.TrackBar();
            this.label18 = new System.Windows.Forms.Label();
            this.lbAxMg = new System.Windows.Forms.Label();
            this.lbAyMg = new System.Windows.Forms.Label();
            this.lbAzMg = new System.Windows.Forms.Label();
            this.lbAx = new System.Windows.Forms.Label();
            this.lbAy = new System.Windows.Forms.Label();
            this.lbAz = new System.Windows.Forms.Label();
            this.lbAxColor = new System.Windows.Forms.Label();
            this.lbAyColor = new System.Windows.Forms.Label();
            this.lbAzColor = new System.Windows.Forms.Label();
            this.lbAxMgUnit = new System.Windows.Forms.Label();
            this.lbAyMgUnit = new System.Windows.Forms.Label();
            this.lbAzMgUnit = new System.Windows.Forms.Label();
            this.lbAtotal = new System.Windows.Forms.Label();
            this.lbAtotalMgUnit = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbImuSelect = new System.Windows.Forms.ComboBox();
            this.pbOverRangeAx = new System.Windows.Forms.PictureBox();
            this.pbOverRangeAy = new System.Windows.Forms.PictureBox();
            this.pbOverRangeAz = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.RtbAxMgUnit = new System.Windows.Forms.RichTextBox();
            this.RtbAyMgUnit = new System.Windows.Forms.RichTextBox();
            this.RtbAzMgUnit = new System.Windows.Forms.RichTextBox();
            this.RtbTotal = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartAccl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarAccl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAz)).BeginInit();
            this.SuspendLayout();
            // 
            // chartAccl
            // 
            this.chartAccl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chartAccl.ChartAreas.Add(chartArea1);
            this.chartAccl.Location = new System.Drawing.Point(24, 110);
            this.chartAccl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartAccl.Name = "chartAccl";
            this.chartAccl.Size = new System.Drawing.Size(541, 324);
            this.chartAccl.TabIndex = 5;
            this.chartAccl.TabStop = false;
            this.chartAccl.Text = "chart2";
            // 
            // timRefresh
            // 
            this.timRefresh.Interval = 250;
            this.timRefresh.Tick += new System.EventHandler(this.timRefresh_Tick);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(57, 325);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 14);
            this.label16.TabIndex = 57;
            this.label16.Text = "Min";
            // 
            // trkBarAccl
            // 
            this.trkBarAccl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trkBarAccl.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.trkBarAccl.LargeChange = 1;
            this.trkBarAccl.Location = new System.Drawing.Point(29, 320);
            this.trkBarAccl.Maximum = 5;
            this.trkBarAccl.Minimum = 1;
            this.trkBarAccl.Name = "trkBarAccl";
            this.trkBarAccl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkBarAccl.Size = new System.Drawing.Size(45, 100);
            this.trkBarAccl.TabIndex = 52;
            this.trkBarAccl.Value = 5;
            this.trkBarAccl.Scroll += new System.EventHandler(this.trkBarAccl_Scroll);
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(57, 397);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 14);
            this.label18.TabIndex = 62;
            this.label18.Text = "Max";
            // 
            // lbAxMg
            // 
            this.lbAxMg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAxMg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.lbAxMg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAxMg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAxMg.ForeColor = System.Drawing.Color.White;
            this.lbAxMg.Location = new System.Drawing.Point(350, 9);
            this.lbAxMg.Name = "lbAxMg";
            this.lbAxMg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbAxMg.Size = new System.Drawing.Size(140, 31);
            this.lbAxMg.TabIndex = 1;
            this.lbAxMg.Text = "0.0000";
            this.lbAxMg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAyMg
            // 
            this.lbAyMg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAyMg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.lbAyMg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAyMg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAyMg.ForeColor = System.Drawing.Color.White;
            this.lbAyMg.Location = new System.Drawing.Point(350, 40);
            this.lbAyMg.Name = "lbAyMg";
            this.lbAyMg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbAyMg.Size = new System.Drawing.Size(140, 31);
            this.lbAyMg.TabIndex = 3;
            this.lbAyMg.Text = "0.0000";
            this.lbAyMg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAzMg
            // 
            this.lbAzMg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAzMg.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.lbAzMg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAzMg.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAzMg.ForeColor = System.Drawing.Color.White;
            this.lbAzMg.Location = new System.Drawing.Point(350, 71);
            this.lbAzMg.Name = "lbAzMg";
            this.lbAzMg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbAzMg.Size = new System.Drawing.Size(140, 31);
            this.lbAzMg.TabIndex = 5;
            this.lbAzMg.Text = "0.0000";
            this.lbAzMg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAx
            // 
            this.lbAx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAx.AutoSize = true;
            this.lbAx.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAx.ForeColor = System.Drawing.Color.White;
            this.lbAx.Location = new System.Drawing.Point(309, 14);
            this.lbAx.Name = "lbAx";
            this.lbAx.Size = new System.Drawing.Size(37, 24);
            this.lbAx.TabIndex = 31;
            this.lbAx.Text = "Ax";
            // 
            // lbAy
            // 
            this.lbAy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAy.AutoSize = true;
            this.lbAy.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAy.ForeColor = System.Drawing.Color.White;
            this.lbAy.Location = new System.Drawing.Point(309, 45);
            this.lbAy.Name = "lbAy";
            this.lbAy.Size = new System.Drawing.Size(35, 24);
            this.lbAy.TabIndex = 32;
            this.lbAy.Text = "Ay";
            // 
            // lbAz
            // 
            this.lbAz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAz.AutoSize = true;
            this.lbAz.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAz.ForeColor = System.Drawing.Color.White;
            this.lbAz.Location = new System.Drawing.Point(309, 76);
            this.lbAz.Name = "lbAz";
            this.lbAz.Size = new System.Drawing.Size(36, 24);
            this.lbAz.TabIndex = 33;
            this.lbAz.Text = "Az";
            // 
            // lbAxColor
            // 
            this.lbAxColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAxColor.BackColor = System.Drawing.Color.Red;
            this.lbAxColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbAxColor.ForeColor = System.Drawing.Color.White;
            this.lbAxColor.Location = new System.Drawing.Point(274, 21);
            this.lbAxColor.Name = "lbAxColor";
            this.lbAxColor.Size = new System.Drawing.Size(29, 12);
            this.lbAxColor.TabIndex = 37;
            // 
            // lbAyColor
            // 
            this.lbAyColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAyColor.BackColor = System.Drawing.Color.Green;
            this.lbAyColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbAyColor.ForeColor = System.Drawing.Color.White;
            this.lbAyColor.Location = new System.Drawing.Point(274, 49);
            this.lbAyColor.Name = "lbAyColor";
            this.lbAyColor.Size = new System.Drawing.Size(29, 12);
            this.lbAyColor.TabIndex = 38;
            // 
            // lbAzColor
            // 
            this.lbAzColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAzColor.BackColor = System.Drawing.Color.Blue;
            this.lbAzColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbAzColor.ForeColor = System.Drawing.Color.White;
            this.lbAzColor.Location = new System.Drawing.Point(274, 80);
            this.lbAzColor.Name = "lbAzColor";
            this.lbAzColor.Size = new System.Drawing.Size(29, 12);
            this.lbAzColor.TabIndex = 39;
            // 
            // lbAxMgUnit
            // 
            this.lbAxMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAxMgUnit.AutoSize = true;
            this.lbAxMgUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAxMgUnit.ForeColor = System.Drawing.Color.White;
            this.lbAxMgUnit.Location = new System.Drawing.Point(496, 18);
            this.lbAxMgUnit.Name = "lbAxMgUnit";
            this.lbAxMgUnit.Size = new System.Drawing.Size(35, 19);
            this.lbAxMgUnit.TabIndex = 49;
            this.lbAxMgUnit.Text = "mG";
            // 
            // lbAyMgUnit
            // 
            this.lbAyMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAyMgUnit.AutoSize = true;
            this.lbAyMgUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAyMgUnit.ForeColor = System.Drawing.Color.White;
            this.lbAyMgUnit.Location = new System.Drawing.Point(496, 49);
            this.lbAyMgUnit.Name = "lbAyMgUnit";
            this.lbAyMgUnit.Size = new System.Drawing.Size(35, 19);
            this.lbAyMgUnit.TabIndex = 50;
            this.lbAyMgUnit.Text = "mG";
            // 
            // lbAzMgUnit
            // 
            this.lbAzMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAzMgUnit.AutoSize = true;
            this.lbAzMgUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAzMgUnit.ForeColor = System.Drawing.Color.White;
            this.lbAzMgUnit.Location = new System.Drawing.Point(496, 80);
            this.lbAzMgUnit.Name = "lbAzMgUnit";
            this.lbAzMgUnit.Size = new System.Drawing.Size(35, 19);
            this.lbAzMgUnit.TabIndex = 51;
            this.lbAzMgUnit.Text = "mG";
            // 
            // lbAtotal
            // 
            this.lbAtotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAtotal.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.lbAtotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAtotal.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAtotal.ForeColor = System.Drawing.Color.White;
            this.lbAtotal.Location = new System.Drawing.Point(81, 71);
            this.lbAtotal.Name = "lbAtotal";
            this.lbAtotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbAtotal.Size = new System.Drawing.Size(140, 31);
            this.lbAtotal.TabIndex = 6;
            this.lbAtotal.Text = "0.0000";
            this.lbAtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAtotalMgUnit
            // 
            this.lbAtotalMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAtotalMgUnit.AutoSize = true;
            this.lbAtotalMgUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAtotalMgUnit.ForeColor = System.Drawing.Color.White;
            this.lbAtotalMgUnit.Location = new System.Drawing.Point(227, 80);
            this.lbAtotalMgUnit.Name = "lbAtotalMgUnit";
            this.lbAtotalMgUnit.Size = new System.Drawing.Size(35, 19);
            this.lbAtotalMgUnit.TabIndex = 72;
            this.lbAtotalMgUnit.Text = "mG";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(16, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 19);
            this.label23.TabIndex = 73;
            this.label23.Text = "Total";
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
            // pbOverRangeAx
            // 
            this.pbOverRangeAx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeAx.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeAx.Image")));
            this.pbOverRangeAx.Location = new System.Drawing.Point(540, 9);
            this.pbOverRangeAx.Name = "pbOverRangeAx";
            this.pbOverRangeAx.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeAx.TabIndex = 75;
            this.pbOverRangeAx.TabStop = false;
            // 
            // pbOverRangeAy
            // 
            this.pbOverRangeAy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeAy.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeAy.Image")));
            this.pbOverRangeAy.Location = new System.Drawing.Point(540, 40);
            this.pbOverRangeAy.Name = "pbOverRangeAy";
            this.pbOverRangeAy.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeAy.TabIndex = 75;
            this.pbOverRangeAy.TabStop = false;
            // 
            // pbOverRangeAz
            // 
            this.pbOverRangeAz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeAz.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeAz.Image")));
            this.pbOverRangeAz.Location = new System.Drawing.Point(540, 71);
            this.pbOverRangeAz.Name = "pbOverRangeAz";
            this.pbOverRangeAz.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeAz.TabIndex = 75;
            this.pbOverRangeAz.TabStop = false;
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
            // RtbAxMgUnit
            // 
            this.RtbAxMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RtbAxMgUnit.BackColor = System.Drawing.Color.Black;
            this.RtbAxMgUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAxMgUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.RtbAxMgUnit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtbAxMgUnit.ForeColor = System.Drawing.SystemColors.Window;
            this.RtbAxMgUnit.HideSelection = false;
            this.RtbAxMgUnit.Location = new System.Drawing.Point(496, 14);
            this.RtbAxMgUnit.MaxLength = 6;
            this.RtbAxMgUnit.Multiline = false;
            this.RtbAxMgUnit.Name = "RtbAxMgUnit";
            this.RtbAxMgUnit.ReadOnly = true;
            this.RtbAxMgUnit.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAxMgUnit.Size = new System.Drawing.Size(42, 24);
            this.RtbAxMgUnit.TabIndex = 132;
            this.RtbAxMgUnit.TabStop = false;
            this.RtbAxMgUnit.Text = "";
            this.RtbAxMgUnit.WordWrap = false;
            // 
            // RtbAyMgUnit
            // 
            this.RtbAyMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RtbAyMgUnit.BackColor = System.Drawing.Color.Black;
            this.RtbAyMgUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAyMgUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.RtbAyMgUnit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtbAyMgUnit.ForeColor = System.Drawing.SystemColors.Window;
            this.RtbAyMgUnit.HideSelection = false;
            this.RtbAyMgUnit.Location = new System.Drawing.Point(496, 50);
            this.RtbAyMgUnit.MaxLength = 6;
            this.RtbAyMgUnit.Multiline = false;
            this.RtbAyMgUnit.Name = "RtbAyMgUnit";
            this.RtbAyMgUnit.ReadOnly = true;
            this.RtbAyMgUnit.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAyMgUnit.Size = new System.Drawing.Size(42, 24);
            this.RtbAyMgUnit.TabIndex = 133;
            this.RtbAyMgUnit.TabStop = false;
            this.RtbAyMgUnit.Text = "";
            this.RtbAyMgUnit.WordWrap = false;
            // 
            // RtbAzMgUnit
            // 
            this.RtbAzMgUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RtbAzMgUnit.BackColor = System.Drawing.Color.Black;
            this.RtbAzMgUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbAzMgUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.RtbAzMgUnit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtbAzMgUnit.ForeColor = System.Drawing.SystemColors.Window;
            this.RtbAzMgUnit.HideSelection = false;
            this.RtbAzMgUnit.Location = new System.Drawing.Point(496, 81);
            this.RtbAzMgUnit.MaxLength = 6;
            this.RtbAzMgUnit.Multiline = false;
            this.RtbAzMgUnit.Name = "RtbAzMgUnit";
            this.RtbAzMgUnit.ReadOnly = true;
            this.RtbAzMgUnit.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbAzMgUnit.Size = new System.Drawing.Size(42, 24);
            this.RtbAzMgUnit.TabIndex = 134;
            this.RtbAzMgUnit.TabStop = false;
            this.RtbAzMgUnit.Text = "";
            this.RtbAzMgUnit.WordWrap = false;
            // 
            // RtbTotal
            // 
            this.RtbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RtbTotal.BackColor = System.Drawing.Color.Black;
            this.RtbTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.RtbTotal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtbTotal.ForeColor = System.Drawing.SystemColors.Window;
            this.RtbTotal.HideSelection = false;
            this.RtbTotal.Location = new System.Drawing.Point(226, 81);
            this.RtbTotal.MaxLength = 6;
            this.RtbTotal.Multiline = false;
            this.RtbTotal.Name = "RtbTotal";
            this.RtbTotal.ReadOnly = true;
            this.RtbTotal.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RtbTotal.Size = new System.Drawing.Size(42, 24);
            this.RtbTotal.TabIndex = 134;
            this.RtbTotal.TabStop = false;
            this.RtbTotal.Text = "";
            this.RtbTotal.WordWrap = false;
            // 
            // GraphA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(588, 452);
            this.Controls.Add(this.RtbTotal);
            this.Controls.Add(this.RtbAzMgUnit);
            this.Controls.Add(this.RtbAyMgUnit);
            this.Controls.Add(this.RtbAxMgUnit);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.pbOverRangeAz);
            this.Controls.Add(this.pbOverRangeAy);
            this.Controls.Add(this.pbOverRangeAx);
            this.Controls.Add(this.lbAz);
            this.Controls.Add(this.cmbImuSelect);
            this.Controls.Add(this.lbAy);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.lbAx);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbAtotalMgUnit);
            this.Controls.Add(this.lbAtotal);
            this.Controls.Add(this.lbAzMgUnit);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbAzColor);
            this.Controls.Add(this.lbAyMgUnit);
            this.Controls.Add(this.lbAxMgUnit);
            this.Controls.Add(this.lbAyColor);
            this.Controls.Add(this.lbAzMg);
            this.Controls.Add(this.lbAxColor);
            this.Controls.Add(this.lbAyMg);
            this.Controls.Add(this.trkBarAccl);
            this.Controls.Add(this.lbAxMg);
            this.Controls.Add(this.chartAccl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1024, 738);
            this.MinimizeBox = false;
            this.Name = "GraphA";
            this.Text = "Accl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_FormClosing);
            this.Load += new System.EventHandler(this.Graph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartAccl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarAccl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeAz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Drives the batch drawing in timRefresh_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timRefresh;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAccl;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Y-range slider whose Maximum minus Value indexes _chartAcclVerScale.
        /// </summary>
        private System.Windows.Forms.TrackBar trkBarAccl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbAxMg;
        private System.Windows.Forms.Label lbAyMg;
        private System.Windows.Forms.Label lbAzMg;
        private System.Windows.Forms.Label lbAx;
        private System.Windows.Forms.Label lbAy;
        private System.Windows.Forms.Label lbAz;
        private System.Windows.Forms.Label lbAxColor;
        private System.Windows.Forms.Label lbAyColor;
        private System.Windows.Forms.Label lbAzColor;
        private System.Windows.Forms.Label lbAxMgUnit;
        private System.Windows.Forms.Label lbAyMgUnit;
        private System.Windows.Forms.Label lbAzMgUnit;
        private System.Windows.Forms.Label lbAtotal;
        private System.Windows.Forms.Label lbAtotalMgUnit;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Its items are built from the connection count in InitializeParts.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbImuSelect;
        private System.Windows.Forms.PictureBox pbOverRangeAx;
        private System.Windows.Forms.PictureBox pbOverRangeAy;
        private System.Windows.Forms.PictureBox pbOverRangeAz;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Rich text boxes show "m/s²" with a raised "2"; they are visible only when the unit
        /// setting is "m/s2".
        /// </summary>
        private System.Windows.Forms.RichTextBox RtbAxMgUnit;
        private System.Windows.Forms.RichTextBox RtbAyMgUnit;
        private System.Windows.Forms.RichTextBox RtbAzMgUnit;
        private System.Windows.Forms.RichTextBox RtbTotal;
        #endregion
    }
    #endregion
}
