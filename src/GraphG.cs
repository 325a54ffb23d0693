/*
 * Plots the three angular-rate channels of one selected IMU as scrolling line series, shows the
 * newest value of each channel, and shows an in-range or out-of-range icon per axis. InputData
 * buffers incoming samples and enables the refresh timer. Each tick that has data moves the
 * buffered samples onto the chart, trims each series to the configured point count, updates the
 * value labels, ORs per-sample over-range bits into the selected IMU's flag byte, and then empties
 * the buffer. InitChart resets the series, point count, number format and Y range before plotting.
 * IMU selection comes from the combo box, which raises SelectImuEvent, or from ImuSelectChange,
 * and it switches which flag byte OverRange reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;

namespace ImuLogger
{
	public class GraphG : Form
	{
		/// <summary>
		/// Sizes _boverrange, one flag byte for each IMU index 0 to 5.
		/// </summary>
		private const int IMU_NUM = 6;

		/// <summary>
		/// Number of points each series keeps after a tick trims it; InitChart sets it and it
		/// defaults to 100.
		/// </summary>
		int _gyroPoints;
		/// <summary>
		/// Format string built by FormatDigit2String, such as "F03"; it stays empty until InitChart
		/// runs, and an empty format prints the value in general format.
		/// </summary>
		string _gyroKetaFormat;

		/// <summary>
		/// Samples waiting for the next tick; only the first _inputCounter slots hold current data.
		/// </summary>
		ImuLib.SensorVal[] sensorValues;

		int _inputCounter;
		double _xPointCounter;
		CultureInfo _cult;
		int _iSelectImu;
		/// <summary>
		/// Bit flags per IMU: 0x01 for X, 0x02 for Y and 0x04 for Z. Bits only accumulate until
		/// OverRangeClear zeroes them.
		/// </summary>
		byte[] _boverrange;
		/// <summary>
		/// Flag byte the icons currently show, so OverRangeShow swaps images only when the selected
		/// IMU's flags differ from it.
		/// </summary>
		byte _bDispOR;

		private System.Windows.Forms.Timer timRefresh;
		private System.ComponentModel.IContainer components;
		private Label lbGxDps;
		private Label lbGyDps;
		private Label lbGzDps;
		private Label lbGx;
		private Label lbGy;
		private Label lbGz;
		private Label lbGxColor;
		private Label lbGyColor;
		private Label lbGzColor;
		private Label lbGxDpsUnit;
		private Label lbGyDpsUnit;
		private Label lbGzDpsUnit;
		private ComboBox cmbImuSelect;
		private PictureBox pbOverRangeGx;
		private PictureBox pbOverRangeGy;
		private PictureBox pbOverRangeGz;
		private Label label21;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartGyro;
		private TrackBar trkBarGyro;
		/// <summary>
		/// Divisors of 32767, one per track bar position; a larger divisor gives a narrower Y
		/// range.
		/// </summary>
		private int[] _chartGyroVerScale = { 1, 4, 16, 64 ,256};
		private Label label1;
		private Label label17;

		public event selectImuDelegate SelectImuEvent;

		public string UnitGyro { get; set; }

		/// <summary>
		/// Reads and writes the byte of the currently selected IMU, so changing _iSelectImu points
		/// it at another IMU's flags.
		/// </summary>
		public byte OverRange
		{ 
			get { return _boverrange[_iSelectImu];} 
			set { _boverrange[_iSelectImu] = value; }
		}

		public GraphG()
		{
			InitializeComponent();
			InitializeParts();
		}

		private void InitializeParts()
		{
			// Holds at most 100 pending samples; InputData drops the oldest when the buffer is
			// full.
			sensorValues = new ImuLib.SensorVal[100];

			_inputCounter = 0;

			// Replaces the 250 ms interval that InitializeComponent set, so this line must run
			// after it.
			timRefresh.Interval = 150;	// 150ms
			_gyroPoints = 100;
			_gyroKetaFormat = string.Empty;

			_cult = CultureInfo.InvariantCulture;

			this.chartGyro.Titles.Add(new System.Windows.Forms.DataVisualization.Charting.Title());

			chartGyro.Titles[0].Text = "Angular Rate (IMU output)";
			chartGyro.Titles[0].Font = new System.Drawing.Font("Arial", 12f);
			chartGyro.Titles[0].ForeColor = Color.White;

			chartGyro.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			chartGyro.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Sunken;
			chartGyro.BorderSkin.PageColor = System.Drawing.Color.FromArgb(66, 66, 66);

			chartGyro.ChartAreas[0].BackColor = Color.Black;
			chartGyro.ChartAreas[0].BorderColor = Color.Yellow;
			chartGyro.ChartAreas[0].CursorX.AutoScroll = false;
			chartGyro.ChartAreas[0].CursorX.LineColor = Color.White;
			chartGyro.ChartAreas[0].CursorY.LineColor = Color.White;
			chartGyro.ChartAreas[0].InnerPlotPosition.Auto = false;
			chartGyro.ChartAreas[0].InnerPlotPosition.Height = 92F;
			chartGyro.ChartAreas[0].InnerPlotPosition.Width = 90F;
			chartGyro.ChartAreas[0].InnerPlotPosition.X = 18F;
			chartGyro.ChartAreas[0].InnerPlotPosition.Y = 0F;

			chartGyro.ChartAreas[0].Axes[0].MajorGrid.LineColor = System.Drawing.Color.FromArgb(255, 255, 192);
			chartGyro.ChartAreas[0].Axes[0].MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartGyro.ChartAreas[0].Axes[0].LabelStyle.ForeColor = Color.White;
			chartGyro.ChartAreas[0].Axes[0].TitleForeColor = Color.White;
			chartGyro.ChartAreas[0].Axes[0].TitleAlignment = System.Drawing.StringAlignment.Center;
			chartGyro.ChartAreas[0].Axes[0].TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Auto;

			chartGyro.ChartAreas[0].Axes[1].MajorGrid.LineColor = System.Drawing.Color.FromArgb(255, 255, 192);
			chartGyro.ChartAreas[0].Axes[1].MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartGyro.ChartAreas[0].Axes[1].LabelStyle.ForeColor = Color.White;
			chartGyro.ChartAreas[0].Axes[1].IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartGyro.ChartAreas[0].Axes[1].Title = "DEC";
			chartGyro.ChartAreas[0].Axes[1].TitleForeColor = Color.White;
			chartGyro.ChartAreas[0].Axes[1].TitleAlignment = System.Drawing.StringAlignment.Center;
			chartGyro.ChartAreas[0].Axes[1].TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Auto;

			//
			// series1
			//
			this.chartGyro.Series.Add(new Series());
			this.chartGyro.Series.Add(new Series());
			this.chartGyro.Series.Add(new Series());
			this.chartGyro.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			this.chartGyro.Series[0].MarkerBorderWidth = 3;
			this.chartGyro.Series[0].BackSecondaryColor = System.Drawing.Color.Black;
			this.chartGyro.Series[0].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.chartGyro.Series[0].Color = System.Drawing.Color.Red;
			this.chartGyro.Series[0].BorderWidth = 2;
			//
			// Series2
			//
			this.chartGyro.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			this.chartGyro.Series[1].MarkerBorderWidth = 3;
			this.chartGyro.Series[1].BackSecondaryColor = System.Drawing.Color.Black;
			this.chartGyro.Series[1].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.chartGyro.Series[1].Color = System.Drawing.Color.FromArgb(0, 255, 0);
			this.chartGyro.Series[1].BorderWidth = 2;
			//
			// Series3
			//
			this.chartGyro.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			this.chartGyro.Series[2].MarkerBorderWidth = 3;
			this.chartGyro.Series[2].BackSecondaryColor = System.Drawing.Color.Black;
			this.chartGyro.Series[2].BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.chartGyro.Series[2].Color = System.Drawing.Color.Blue;
			this.chartGyro.Series[2].BorderWidth = 2;

			pbOverRangeGx.Image = Properties.Resources.InRange;
			pbOverRangeGy.Image = Properties.Resources.InRange;
			pbOverRangeGz.Image = Properties.Resources.InRange;
			_bDispOR = 0;

			_iSelectImu = 0;
			cmbImuSelect.DropDownStyle = ComboBoxStyle.DropDownList;
			// Adds one entry per configured connection; setting SelectedIndex to 0 below needs at
			// least one entry.
			for (int i = 0; i < ImuLib.IniCtrl._sectSerialConfig.ConnectNumber; i++)
			{
				cmbImuSelect.Items.Add(string.Format(_cult, "IMU{0:D}", i + 1));
			}
			cmbImuSelect.SelectedIndex = _iSelectImu;

			// SelectionChangeCommitted is raised only by user action, so setting SelectedIndex
			// above does not reach OverRange before this array exists.
			_boverrange = new byte[IMU_NUM];
			for (int i = 0; i < IMU_NUM; i++)
			{
				_boverrange[i] = 0;
			}
		}

		/// <summary>
		/// Copies UnitGyro onto the three unit labels, so UnitGyro should be set before the form is
		/// first shown.
		/// </summary>
		private void Graph_Load(object sender, EventArgs e)
		{
			lbGxDpsUnit.Text = UnitGyro;
			lbGyDpsUnit.Text = UnitGyro;
			lbGzDpsUnit.Text = UnitGyro;

			Icon = Properties.Resources.G1logo2;
		}

		/// <summary>
		/// Cancels the close and hides the form instead, so the form keeps its chart and flag state
		/// and can be shown again.
		/// </summary>
		private void Graph_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}

		/// <summary>
		/// Each series restarts with a single zero point. gyroKeta sets the decimals of the value
		/// labels and is clamped to 0 to 4.
		/// </summary>
		public void InitChart(int gyroPoints, int gyroKeta)
		{
			this.chartGyro.Series[0].Points.Clear();
			this.chartGyro.Series[1].Points.Clear();
			this.chartGyro.Series[2].Points.Clear();
			this.chartGyro.Series[0].Points.AddY( 0.0);
			this.chartGyro.Series[1].Points.AddY(0.0);
			this.chartGyro.Series[2].Points.AddY(0.0);

			_gyroPoints = gyroPoints;

			lbGxDps.Text = "0.0000";
			lbGyDps.Text = "0.0000";
			lbGzDps.Text = "0.0000";

			_gyroKetaFormat = FormatDigit2String(gyroKeta);

			// Value runs from 1 to 5 against Maximum 5, so scaleIndex is 0 to 4 and stays inside
			// _chartGyroVerScale. Value 5 picks scale 1, which is the widest range.
			Int32 scaleIndex = trkBarGyro.Maximum - trkBarGyro.Value;
			// Example: at track bar value 5 the index is 0, 32767/1 rounds up to a range of ±40000
			// with an interval of 10000. At value 1 the index is 4, 32767/256 = 127 rounds up to
			// ±200 with an interval of 50.
			Round2Integer(32767/ _chartGyroVerScale[scaleIndex], out Int32 rangeMax, out Int32 rangeMin);
			chartGyro.ChartAreas[0].AxisY.Maximum = rangeMax;
			chartGyro.ChartAreas[0].AxisY.Minimum = rangeMin;
			chartGyro.ChartAreas[0].AxisY.Interval = rangeMax / 4;
			chartGyro.ChartAreas[0].AxisX.Maximum = gyroPoints;
			chartGyro.ChartAreas[0].AxisX.Minimum = 0.0;

			lbGxDpsUnit.Text = UnitGyro;
			lbGyDpsUnit.Text = UnitGyro;
			lbGzDpsUnit.Text = UnitGyro;
		}

		/// <summary>
		/// Rounds max up to the next multiple of its leading power of ten and returns it with its
		/// negative. Examples: 8191 gives 9000, 2047 gives 3000 and 511 gives 600.
		/// </summary>
		static void Round2Integer(int max, out Int32 rangeMax, out Int32 rangeMin)
		{
			// The truncated base-10 logarithm is the digit count minus one, so 8191 gives 3 and
			// 1000 gives 3.
			UInt32 exponent = (UInt32)Math.Log10(max);
			UInt32 leadingDigit = (UInt32)(max / Math.Pow(10D, exponent));
			// An exact multiple keeps its leading digit unless that digit is 9: 3000 stays 3000,
			// but 9000 becomes 10000.
			if ((UInt32)max % (UInt32)Math.Pow(10D, exponent) != 0 || leadingDigit == 9)
			{
				leadingDigit++;
			}
			rangeMax = (Int32)(leadingDigit * Math.Pow(10D, exponent));
			rangeMin = rangeMax * -1;
		}

		/// <summary>
		/// Clamps digit to 0..4 and appends it to "F0", so 3 gives "F03", which prints three
		/// decimals.
		/// </summary>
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
			return string.Format(_cult, "F0{0}", digit);
		}

		/// <summary>
		/// Keeps the colour swatch label matched to its series; size becomes the line width. A type
		/// that matches no case changes nothing.
		/// </summary>
		public void ChangeLineColor(ChartTypeG type, int red, int green, int blue, int size)
		{
			switch (type)
			{
				case ChartTypeG.GyroX:
					chartGyro.Series[0].Color = Color.FromArgb(red, green, blue);
					chartGyro.Series[0].BorderWidth = size;
					lbGxColor.BackColor = Color.FromArgb(red, green, blue);
					break;

				case ChartTypeG.GyroY:
					chartGyro.Series[1].Color = Color.FromArgb(red, green, blue);
					chartGyro.Series[1].BorderWidth = size;
					lbGyColor.BackColor = Color.FromArgb(red, green, blue);
					break;

				case ChartTypeG.GyroZ:
					chartGyro.Series[2].Color = Color.FromArgb(red, green, blue);
					chartGyro.Series[2].BorderWidth = size;
					lbGzColor.BackColor = Color.FromArgb(red, green, blue);
					break;
			}
		}

		private void timRefresh_Tick(object sender, EventArgs e)
		{
			if (_inputCounter == 0)
			{
				return;
			}

			for (int i = 0; i < _inputCounter; i++)
			{
				// In 32-bit format the right shift by 16 keeps the upper half of each value for
				// plotting, so the values match the 32767-based Y scales.
				Int32 shiftNum = ImuLib.ProductInfo.IsFormat32bit ? 16 : 0;
				sensorValues[i].GX16Dec = (Int16)(sensorValues[i].GXDec >> shiftNum);
				sensorValues[i].GY16Dec = (Int16)(sensorValues[i].GYDec >> shiftNum);
				sensorValues[i].GZ16Dec = (Int16)(sensorValues[i].GZDec >> shiftNum);
				this.chartGyro.Series[0].Points.AddY(sensorValues[i].GX16Dec);
				this.chartGyro.Series[1].Points.AddY(sensorValues[i].GY16Dec);
				this.chartGyro.Series[2].Points.AddY(sensorValues[i].GZ16Dec);
				// ORs each sample's bits in, so one out-of-range sample in the batch sets the bit,
				// and the bit stays set on later ticks.
				OverRange |= bCheckOverRange(sensorValues[i]);
			}

			// The labels show only the newest sample of the batch.
			int lastIdx = _inputCounter - 1;
			lbGxDps.Text = sensorValues[lastIdx].GXDps.ToString(_gyroKetaFormat, _cult);
			lbGyDps.Text = sensorValues[lastIdx].GYDps.ToString(_gyroKetaFormat, _cult);
			lbGzDps.Text = sensorValues[lastIdx].GZDps.ToString(_gyroKetaFormat, _cult);

			// Drops the oldest points so each series holds at most _gyroPoints. A negative removalNum
			// skips the loop.
			int removalNum = chartGyro.Series[0].Points.Count - _gyroPoints;
			for (int i =0; i < removalNum; i++)
			{
				this.chartGyro.Series[0].Points.RemoveAt(0);
				this.chartGyro.Series[1].Points.RemoveAt(0);
				this.chartGyro.Series[2].Points.RemoveAt(0);
			}
			OverRangeShow();

			// Resetting the count makes the next InputData fill from slot 0 again.
			_inputCounter = 0;
		}

		/// <summary>
		/// Buffers one sample and enables the timer; samples reach the chart only when
		/// timRefresh_Tick runs.
		/// </summary>
		internal void InputData(ImuLib.SensorVal sensorVal)
		{
			// A full buffer drops its oldest sample, as the chart keeps only the newest _gyroPoints
			// anyway.
			if (_inputCounter == sensorValues.Length)
			{
				// Example: with 100 samples buffered, the count drops to 99, slots 1..99 move to
				// 0..98, and the new sample lands in slot 99, which brings the count back to 100.
				_inputCounter--;
				Array.Copy(sensorValues, 1, sensorValues, 0, _inputCounter);
			}
			sensorValues[_inputCounter] = (ImuLib.SensorVal)sensorVal.Clone();
			_inputCounter++;
			_xPointCounter += 0.1;

			timRefresh.Enabled = true;
		}

		/// <summary>
		/// Repeats the Y range calculation from InitChart for the new track bar position; the X
		/// axis is left as it is.
		/// </summary>
		private void trkBarGyro_Scroll(object sender, EventArgs e)
		{
			Int32 scaleIndex = trkBarGyro.Maximum - trkBarGyro.Value;
			Round2Integer(32767 / _chartGyroVerScale[scaleIndex], out Int32 rangeMax, out Int32 rangeMin);
			chartGyro.ChartAreas[0].AxisY.Maximum = rangeMax;
			chartGyro.ChartAreas[0].AxisY.Minimum = rangeMin;
			chartGyro.ChartAreas[0].AxisY.Interval = rangeMax / 4;
		}

		/// <summary>
		/// Acts only on a real change: it notifies SelectImuEvent listeners with the new index,
		/// then redraws the icons from that IMU's flags.
		/// </summary>
		private void cmbImuSelect_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ComboBox cmb = (ComboBox)sender;

			if (_iSelectImu != cmb.SelectedIndex)
			{
				_iSelectImu = cmb.SelectedIndex;
				SelectImuEvent(cmb.SelectedIndex);
				OverRangeShow();
			}
		}

		/// <summary>
		/// Selects an IMU from outside the form. Setting SelectedIndex from code does not raise
		/// SelectionChangeCommitted, so SelectImuEvent is not raised again.
		/// </summary>
		public void ImuSelectChange(int iSelectIndex)
		{
			if (cmbImuSelect.SelectedIndex != iSelectIndex)
			{
				_iSelectImu = iSelectIndex;
				cmbImuSelect.SelectedIndex = iSelectIndex;
				OverRangeShow();
			}
		}
		private void OverRangeShow()
		{
			// Comparing with the byte already displayed means a selection change redraws the icons
			// only when the two IMUs' flags differ.
			if (OverRange != _bDispOR)
			{
				if ((OverRange & 0x01) != 0)
				{
					pbOverRangeGx.Image = Properties.Resources.outRange;
				}
				else
				{
					pbOverRangeGx.Image = Properties.Resources.InRange;
				}

				if ((OverRange & 0x02) != 0)
				{
					pbOverRangeGy.Image = Properties.Resources.outRange;
				}
				else
				{
					pbOverRangeGy.Image = Properties.Resources.InRange;
				}

				if ((OverRange & 0x04) != 0)
				{
					pbOverRangeGz.Image = Properties.Resources.outRange;
				}
				else
				{
					pbOverRangeGz.Image = Properties.Resources.InRange;
				}

				_bDispOR = OverRange;
			}
		}

		/// <summary>
		/// The threshold is Gyro_Range minus Gyro_SF. When the display unit is not "dps", the
		/// threshold is converted with pi/180 before comparing, so a threshold of 180 becomes about
		/// 3.1416.
		/// </summary>
		private static byte bCheckOverRange(ImuLib.SensorVal sVal)
		{
			byte bOverRange = 0;
			double overrange_dband = ImuLib.IniCtrl._sectionModel.Gyro_Range - ImuLib.IniCtrl._sectionModel.Gyro_SF;
			if (ImuLib.IniCtrl._sectDisplay.UnitGyro == "dps")
			{
				if (Math.Abs(sVal.GXDps) > overrange_dband)
				{
					bOverRange |= 0x01;
				}
				if (Math.Abs(sVal.GYDps) > overrange_dband)
				{
					bOverRange |= 0x02;
				}
				if (Math.Abs(sVal.GZDps) > overrange_dband)
				{
					bOverRange |= 0x04;
				}
			}
			else
			{
				if (Math.Abs(sVal.GXDps) > overrange_dband * (Math.PI / 180))
				{
					bOverRange |= 0x01;
				}
				if (Math.Abs(sVal.GYDps) > overrange_dband * (Math.PI / 180))
				{
					bOverRange |= 0x02;
				}
				if (Math.Abs(sVal.GZDps) > overrange_dband * (Math.PI / 180))
				{
					bOverRange |= 0x04;
				}
			}
			return bOverRange;
		}

		/// <summary>
		/// Zeroes the flags of every IMU but does not redraw the icons; they change on the next
		/// OverRangeShow call, from a tick with data or a selection change.
		/// </summary>
		public void OverRangeClear()
		{
			for (int i = 0; i < IMU_NUM; i++)
			{
				_boverrange[i] = 0;
			}
		}

		/// <summary>
		/// components owns timRefresh, so disposing it also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls; the track bar runs from 1 to 5 and starts at 5, which selects the
		/// widest Y range.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImuLogger.GraphG));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.timRefresh = new System.Windows.Forms.Timer(this.components);
            this.lbGxDps = new System.Windows.Forms.Label();
            this.lbGyDps = new System.Windows.Forms.Label();
            this.lbGzDps = new System.Windows.Forms.Label();
            this.lbGx = new System.Windows.Forms.Label();
            this.lbGy = new System.Windows.Forms.Label();
            this.lbGz = new System.Windows.Forms.Label();
            this.lbGxColor = new System.Windows.Forms.Label();
            this.lbGyColor = new System.Windows.Forms.Label();
            this.lbGzColor = new System.Windows.Forms.Label();
            this.lbGxDpsUnit = new System.Windows.Forms.Label();
            this.lbGyDpsUnit = new System.Windows.Forms.Label();
            this.lbGzDpsUnit = new System.Windows.Forms.Label();
            this.cmbImuSelect = new System.Windows.Forms.ComboBox();
            this.pbOverRangeGx = new System.Windows.Forms.PictureBox();
            this.pbOverRangeGy = new System.Windows.Forms.PictureBox();
            this.pbOverRangeGz = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chartGyro = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.trkBarGyro = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartGyro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarGyro)).BeginInit();
            this.SuspendLayout();
            // 
            // timRefresh
            // 
            this.timRefresh.Interval = 250;
            this.timRefresh.Tick += new System.EventHandler(this.timRefresh_Tick);
            // 
            // lbGxDps
            // 
            this.lbGxDps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGxDps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lbGxDps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbGxDps.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGxDps.ForeColor = System.Drawing.Color.White;
            this.lbGxDps.Location = new System.Drawing.Point(350, 9);
            this.lbGxDps.Name = "lbGxDps";
            this.lbGxDps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbGxDps.Size = new System.Drawing.Size(140, 31);
            this.lbGxDps.TabIndex = 1;
            this.lbGxDps.Text = "0.0000";
            this.lbGxDps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGyDps
            // 
            this.lbGyDps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGyDps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lbGyDps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbGyDps.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGyDps.ForeColor = System.Drawing.Color.White;
            this.lbGyDps.Location = new System.Drawing.Point(350, 40);
            this.lbGyDps.Name = "lbGyDps";
            this.lbGyDps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbGyDps.Size = new System.Drawing.Size(140, 31);
            this.lbGyDps.TabIndex = 3;
            this.lbGyDps.Text = "0.0000";
            this.lbGyDps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGzDps
            // 
            this.lbGzDps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGzDps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lbGzDps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbGzDps.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGzDps.ForeColor = System.Drawing.Color.White;
            this.lbGzDps.Location = new System.Drawing.Point(350, 71);
            this.lbGzDps.Name = "lbGzDps";
            this.lbGzDps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbGzDps.Size = new System.Drawing.Size(140, 31);
            this.lbGzDps.TabIndex = 5;
            this.lbGzDps.Text = "0.0000";
            this.lbGzDps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGx
            // 
            this.lbGx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGx.AutoSize = true;
            this.lbGx.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGx.ForeColor = System.Drawing.Color.White;
            this.lbGx.Location = new System.Drawing.Point(309, 14);
            this.lbGx.Name = "lbGx";
            this.lbGx.Size = new System.Drawing.Size(38, 24);
            this.lbGx.TabIndex = 28;
            this.lbGx.Text = "Gx";
            // 
            // lbGy
            // 
            this.lbGy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGy.AutoSize = true;
            this.lbGy.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGy.ForeColor = System.Drawing.Color.White;
            this.lbGy.Location = new System.Drawing.Point(309, 45);
            this.lbGy.Name = "lbGy";
            this.lbGy.Size = new System.Drawing.Size(37, 24);
            this.lbGy.TabIndex = 29;
            this.lbGy.Text = "Gy";
            // 
            // lbGz
            // 
            this.lbGz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGz.AutoSize = true;
            this.lbGz.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGz.ForeColor = System.Drawing.Color.White;
            this.lbGz.Location = new System.Drawing.Point(309, 76);
            this.lbGz.Name = "lbGz";
            this.lbGz.Size = new System.Drawing.Size(37, 24);
            this.lbGz.TabIndex = 30;
            this.lbGz.Text = "Gz";
            // 
            // lbGxColor
            // 
            this.lbGxColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGxColor.BackColor = System.Drawing.Color.Red;
            this.lbGxColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbGxColor.ForeColor = System.Drawing.Color.White;
            this.lbGxColor.Location = new System.Drawing.Point(274, 21);
            this.lbGxColor.Name = "lbGxColor";
            this.lbGxColor.Size = new System.Drawing.Size(29, 12);
            this.lbGxColor.TabIndex = 34;
            // 
            // lbGyColor
            // 
            this.lbGyColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGyColor.BackColor = System.Drawing.Color.Green;
            this.lbGyColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbGyColor.ForeColor = System.Drawing.Color.White;
            this.lbGyColor.Location = new System.Drawing.Point(274, 49);
            this.lbGyColor.Name = "lbGyColor";
            this.lbGyColor.Size = new System.Drawing.Size(29, 12);
            this.lbGyColor.TabIndex = 35;
            // 
            // lbGzColor
            // 
            this.lbGzColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGzColor.BackColor = System.Drawing.Color.Blue;
            this.lbGzColor.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbGzColor.ForeColor = System.Drawing.Color.White;
            this.lbGzColor.Location = new System.Drawing.Point(274, 80);
            this.lbGzColor.Name = "lbGzColor";
            this.lbGzColor.Size = new System.Drawing.Size(29, 12);
            this.lbGzColor.TabIndex = 36;
            // 
            // lbGxDpsUnit
            // 
            this.lbGxDpsUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGxDpsUnit.AutoSize = true;
            this.lbGxDpsUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGxDpsUnit.ForeColor = System.Drawing.Color.White;
            this.lbGxDpsUnit.Location = new System.Drawing.Point(496, 18);
            this.lbGxDpsUnit.Name = "lbGxDpsUnit";
            this.lbGxDpsUnit.Size = new System.Drawing.Size(38, 19);
            this.lbGxDpsUnit.TabIndex = 46;
            this.lbGxDpsUnit.Text = "dps";
            // 
            // lbGyDpsUnit
            // 
            this.lbGyDpsUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGyDpsUnit.AutoSize = true;
            this.lbGyDpsUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGyDpsUnit.ForeColor = System.Drawing.Color.White;
            this.lbGyDpsUnit.Location = new System.Drawing.Point(496, 49);
            this.lbGyDpsUnit.Name = "lbGyDpsUnit";
            this.lbGyDpsUnit.Size = new System.Drawing.Size(38, 19);
            this.lbGyDpsUnit.TabIndex = 47;
            this.lbGyDpsUnit.Text = "dps";
            // 
            // lbGzDpsUnit
            // 
            this.lbGzDpsUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGzDpsUnit.AutoSize = true;
            this.lbGzDpsUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGzDpsUnit.ForeColor = System.Drawing.Color.White;
            this.lbGzDpsUnit.Location = new System.Drawing.Point(496, 80);
            this.lbGzDpsUnit.Name = "lbGzDpsUnit";
            this.lbGzDpsUnit.Size = new System.Drawing.Size(38, 19);
            this.lbGzDpsUnit.TabIndex = 48;
            this.lbGzDpsUnit.Text = "dps";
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
            // pbOverRangeGx
            // 
            this.pbOverRangeGx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeGx.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeGx.Image")));
            this.pbOverRangeGx.Location = new System.Drawing.Point(540, 9);
            this.pbOverRangeGx.Name = "pbOverRangeGx";
            this.pbOverRangeGx.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeGx.TabIndex = 75;
            this.pbOverRangeGx.TabStop = false;
            // 
            // pbOverRangeGy
            // 
            this.pbOverRangeGy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeGy.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeGy.Image")));
            this.pbOverRangeGy.Location = new System.Drawing.Point(540, 40);
            this.pbOverRangeGy.Name = "pbOverRangeGy";
            this.pbOverRangeGy.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeGy.TabIndex = 75;
            this.pbOverRangeGy.TabStop = false;
            // 
            // pbOverRangeGz
            // 
            this.pbOverRangeGz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOverRangeGz.Image = ((System.Drawing.Image)(resources.GetObject("pbOverRangeGz.Image")));
            this.pbOverRangeGz.Location = new System.Drawing.Point(540, 71);
            this.pbOverRangeGz.Name = "pbOverRangeGz";
            this.pbOverRangeGz.Size = new System.Drawing.Size(31, 31);
            this.pbOverRangeGz.TabIndex = 75;
            this.pbOverRangeGz.TabStop = false;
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
            // chartGyro
            // 
            this.chartGyro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chartGyro.ChartAreas.Add(chartArea1);
            this.chartGyro.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartGyro.Location = new System.Drawing.Point(24, 110);
            this.chartGyro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartGyro.Name = "chartGyro";
            this.chartGyro.Size = new System.Drawing.Size(541, 324);
            this.chartGyro.TabIndex = 4;
            this.chartGyro.TabStop = false;
            this.chartGyro.Text = "chart1";
            // 
            // trkBarGyro
            // 
            this.trkBarGyro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trkBarGyro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.trkBarGyro.LargeChange = 1;
            this.trkBarGyro.Location = new System.Drawing.Point(29, 318);
            this.trkBarGyro.Maximum = 5;
            this.trkBarGyro.Minimum = 1;
            this.trkBarGyro.Name = "trkBarGyro";
            this.trkBarGyro.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkBarGyro.Size = new System.Drawing.Size(45, 100);
            this.trkBarGyro.TabIndex = 51;
            this.trkBarGyro.Value = 5;
            this.trkBarGyro.Scroll += new System.EventHandler(this.trkBarGyro_Scroll);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(57, 323);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 14);
            this.label1.TabIndex = 53;
            this.label1.Text = "Min";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(57, 393);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 14);
            this.label17.TabIndex = 61;
            this.label17.Text = "Max";
            // 
            // GraphG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(588, 452);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trkBarGyro);
            this.Controls.Add(this.chartGyro);
            this.Controls.Add(this.pbOverRangeGz);
            this.Controls.Add(this.pbOverRangeGy);
            this.Controls.Add(this.pbOverRangeGx);
            this.Controls.Add(this.cmbImuSelect);
            this.Controls.Add(this.lbGz);
            this.Controls.Add(this.lbGzDpsUnit);
            this.Controls.Add(this.lbGy);
            this.Controls.Add(this.lbGx);
            this.Controls.Add(this.lbGyDpsUnit);
            this.Controls.Add(this.lbGxDpsUnit);
            this.Controls.Add(this.lbGzColor);
            this.Controls.Add(this.lbGyColor);
            this.Controls.Add(this.lbGzDps);
            this.Controls.Add(this.lbGxColor);
            this.Controls.Add(this.lbGyDps);
            this.Controls.Add(this.lbGxDps);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1024, 738);
            this.MinimizeBox = false;
            this.Name = "GraphG";
            this.Text = "Gyro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_FormClosing);
            this.Load += new System.EventHandler(this.Graph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverRangeGz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartGyro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarGyro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
