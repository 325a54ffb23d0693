/*
 * Event handlers for the main IMU logging window. They open a modal configuration dialog seeded
 * with each connected port's model name and version, switch saving and log mode, refresh the
 * sensor readouts on a timer, decide whether a tab change is allowed, and colour the axes that
 * report over-range. State is shared through the IniCtrl sections, through _cmbSelectedIndex (kept
 * in step with the three graph windows _g, _ga and _ge) and through the _bDispOR cache of
 * over-range bits already drawn. timProdIDCheck is held off while the configuration dialog is open
 * and turned back on when it closes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ImuLib;

namespace ImuLogger
{
    public partial class Main : Form
    {
        // ==============================================================
        // Class Name : Main
        // Method     : btnConfig_Click
        // Summary    : Config form open
        //              Set up each parameter on the main form.
        // ==============================================================
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Create config class
            Config config = new Config();

            // Set parameters in config fuorm
            timProdIDCheck.Enabled = false;
            // The product-ID timer was just disabled because its tick handler can itself open this
            // dialog. That would reopen it while it is already showing.
            config.SelectedTab = _configSelectedTab;
            config.VersionInfo = lblVersion.Text;
            config.CopyrightInfo = lblCopyright.Text;
            config.ShowInTaskbar = false;
            config.MaximizeBox = false;
            config.MinimizeBox = false;
            config.StartPosition = FormStartPosition.CenterParent;
            config.MainObj = this;
            // The acceleration range goes into the dialog here and is read back after ShowDialog
            // returns, so the user's choice survives the dialog.
            config.AcclRange = _getAcclRange;
            {
                // One 8-byte buffer is reused for every port. Bytes 0 to 7 of each ProdInfoData
                // row hold the model name, and bytes 8 and 9 hold the version.
                byte[] Buf = new byte[8];
                for (int port = 0; port < IMU_NUM; port++)
                {
                    // Only ports whose ini Connect flag is 1 are filled in. The dialog's entries
                    // for other ports are left as the Config class sets them.
                    if (IniCtrl._sectSerial[port].Connect == 1)
                    {
                        for (int cnt = 0; cnt < 8; cnt++)
                        {
                            Buf[cnt] = ProdInfoData[port, cnt];
                        }
                        // All 8 bytes are decoded as ASCII, so any trailing zero bytes become NUL
                        // characters in the name.
                        config.ConnectIMUModelName[port] = Encoding.ASCII.GetString(Buf);
                        // The version is written high byte first. For example, byte 9 = 0x01 and
                        // byte 8 = 0x2A give "012A".
                        config.ConnectIMUVersion[port] = ProdInfoData[port, 9].ToString("X2", _cult) + ProdInfoData[port, 8].ToString("X2", _cult);
                    }
                }
            }

            // Config form dialog open
            config.ShowDialog();

            // Save config form infomation to main form and set it .
            _configSelectedTab = config.SelectedTab;
            // The values are read back before Dispose, because the form's properties are still
            // needed at this point.
            _getAcclRange = config.AcclRange;  // Acquire accelration range from config form
            config.Dispose();
            // Only models that support range switching reapply the acceleration range the dialog
            // returned.
            if (ProductInfo.IsSwitchingRange)
            {
                CheckAcclRange();
            }

            // "-" in the rate box marks the case where no rate was shown. Only when a real rate is
            // displayed are the rate and tap refreshed from the ini values the dialog may have
            // changed.
            if (txDataOutputRate.Text != "-")
            {
                txDataOutputRate.Text = IniCtrl._sectImuConfig.DataOutputRate.ToString(_cult);
                txTap.Text = IniCtrl._sectImuConfig.Tap.ToString(_cult);
            }

            // The timer is turned back on here. This is also what restarts it after
            // timProdIDCheck_Tick disables itself and calls this handler.
            timProdIDCheck.Enabled = true;
        }

        // ==============================================================
        // Class Name : Main
        // Method     : chkSave_CheckedChanged
        // Summary    : If chkSave is checked then Logging on.
        //              Else off.
        // ==============================================================
        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            // The ini SaveOn flag mirrors the box as 1 when checked and 0 when not.
            if (((CheckBox)sender).Checked)
            {
                IniCtrl._sectLog.SaveOn = 1;
            }
            else
            {
                IniCtrl._sectLog.SaveOn = 0;
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : cmbImuSelect_SelectionChangeCommitted
        // ==============================================================
        private void cmbImuSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox selectObj = (ComboBox)sender;
            // Forwarding happens only on a real change. This keeps the three graph windows showing
            // the same IMU, and a second event for the same selection does nothing.
            if (_cmbSelectedIndex != selectObj.SelectedIndex)
            {
                _cmbSelectedIndex = selectObj.SelectedIndex;
                _g.ImuSelectChange(selectObj.SelectedIndex);
                _ga.ImuSelectChange(selectObj.SelectedIndex);
                _ge.ImuSelectChange(selectObj.SelectedIndex);
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : timRefresh_Tick
        // ==============================================================
        private void timRefresh_Tick(object sender, EventArgs e)
        {
            // In log mode the live readout is not updated at all.
            if (!this.LogMode)
            {
                // For 32-bit output, an arithmetic shift right by 16 keeps the signed upper half
                // for the 16-bit decimal display. For example, 0x00018000 becomes 1 and 0xFFFF0000
                // (-65536) becomes -1. For 16-bit output the shift is 0, so the value is only
                // cast.
                int shift = ProductInfo.IsFormat32bit ? 16 : 0;
                _dispSensorValues.GX16Dec = (short)(_dispSensorValues.GXDec >> shift);
                _dispSensorValues.GY16Dec = (short)(_dispSensorValues.GYDec >> shift);
                _dispSensorValues.GZ16Dec = (short)(_dispSensorValues.GZDec >> shift);
                _dispSensorValues.AX16Dec = (short)(_dispSensorValues.AXDec >> shift);
                _dispSensorValues.AY16Dec = (short)(_dispSensorValues.AYDec >> shift);
                _dispSensorValues.AZ16Dec = (short)(_dispSensorValues.AZDec >> shift);
                _dispSensorValues.Temp16Dec = (short)(_dispSensorValues.TempDec >> shift);

                // Raw counts are shown as integers. Scaled values use four decimals and
                // temperatures two, all formatted with the shared culture _cult.
                txGxdec.Text = _dispSensorValues.GX16Dec.ToString(_cult);
                txGxdps.Text = _dispSensorValues.GXDps.ToString("F4", _cult);
                txGydec.Text = _dispSensorValues.GY16Dec.ToString(_cult);
                txGydps.Text = _dispSensorValues.GYDps.ToString("F4", _cult);
                txGzdec.Text = _dispSensorValues.GZ16Dec.ToString(_cult);
                txGzdps.Text = _dispSensorValues.GZDps.ToString("F4", _cult);
                txAxdec.Text = _dispSensorValues.AX16Dec.ToString(_cult);
                txAxmg.Text = _dispSensorValues.AXmg.ToString("F4", _cult);
                txAydec.Text = _dispSensorValues.AY16Dec.ToString(_cult);
                txAymg.Text = _dispSensorValues.AYmg.ToString("F4", _cult);
                txAzdec.Text = _dispSensorValues.AZ16Dec.ToString(_cult);
                txAzmg.Text = _dispSensorValues.AZmg.ToString("F4", _cult);
                txATotal.Text = _dispSensorValues.ATotal.ToString("F4", _cult);
                txTempdec.Text = _dispSensorValues.Temp16Dec.ToString(_cult);
                txTempdegC.Text = _dispSensorValues.TempDegreeC.ToString("F2", _cult);
                txTempdegF.Text = _dispSensorValues.TempDegreeF.ToString("F2", _cult);

                // Euler raw values are always shifted by 16, whatever the sensor format flag says.
                if (ProductInfo.IsEuler)
                {
                    shift = 16;
                    _dispSensorValues.Roll16Dec = (short)(_dispSensorValues.RollDec >> shift);
                    _dispSensorValues.Pitch16Dec = (short)(_dispSensorValues.PitchDec >> shift);
                    _dispSensorValues.Yaw16Dec = (short)(_dispSensorValues.YawDec >> shift);

                    txRollDec.Text = _dispSensorValues.Roll16Dec.ToString(_cult);
                    txRollDeg.Text = _dispSensorValues.RollValue.ToString("F4", _cult);
                    txPitchDec.Text = _dispSensorValues.Pitch16Dec.ToString(_cult);
                    txPitchDeg.Text = _dispSensorValues.PitchValue.ToString("F4", _cult);
                    txYawDec.Text = _dispSensorValues.Yaw16Dec.ToString(_cult);
                    txYawDeg.Text = _dispSensorValues.YawValue.ToString("F4", _cult);
                }

                //Display Overrange label
                if (_g.OverRange != (_bDispOR & 0x07))
                {
                    // _bDispOR caches what is already drawn: bits 0x07 hold gyro X/Y/Z and bits
                    // 0x38 hold accelerometer X/Y/Z. The labels are redrawn only when the gyro
                    // bits differ from the cached ones.
                    showGyroOverRangeLabel();
                    // The accelerometer half is kept and the gyro half replaced. For example,
                    // cache 0x09 with gyro flags 0x02 gives 0x08 | 0x02 = 0x0A.
                    _bDispOR = (byte)((_bDispOR & 0x38) | (_g.OverRange & 0x07));
                }
                // The accelerometer flags are compared without shifting, because _ga.OverRange
                // already uses bits 0x08, 0x10 and 0x20.
                if (_ga.OverRange != (_bDispOR & 0x38))
                {
                    showAcclOverRangeLabel();
                    _bDispOR = (byte)((_bDispOR & 0x07) | (_ga.OverRange & 0x38));
                }
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : tabcMain_Selecting
        // ==============================================================
        private void tabcMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //if IMU Model Number does not exist, cancel.
            if((keepKey == Keys.Left) || (keepKey == Keys.Right))
            {
                // A Left or Right key recorded by PreviewKeyDown cancels this change, so arrow
                // keys cannot flip tabs. The key is then reset to Space so the next selection goes
                // through. Up and Down are recorded too but do not cancel.
                e.Cancel = true;
                keepKey = Keys.Space;
            }

            // The change is refused while SelectedIndex is 0 and the rate box still shows "-".
            if ((tabcMain.SelectedIndex == 0) && (txDataOutputRate.Text == "-"))
            {
                e.Cancel = true;
            }
            //if logging now or DUT status is running, cancel.
            if(tabcMain.SelectedIndex == 1)
            {
                // Index 1 is locked while logging is on or sampling is running, which is shown by
                // the button reading the stop label.
                if (LogMode || BtnSampling.Text == SamplingLabel.Stop)
                {
                    e.Cancel = true;
                }
            }
            // keepTab works as a master lock. While it is false every tab change is cancelled,
            // whatever the checks above decided.
            if (!this.keepTab)
            {
                e.Cancel = true;
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : tabcMain_PreviewKeyDown
        // ==============================================================
        private void tabcMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)  // key pressed
            {
            // Tab key pushed
            case Keys.Tab:
                // Marking Tab as an input key hands it to the tab control instead of using it to
                // move focus.
                e.IsInputKey = true;
                break;
            // Arrow key pushed
            case Keys.Left:
            case Keys.Right:
            case Keys.Up:
            case Keys.Down:
                e.IsInputKey = true;
                // The arrow key is stored so that tabcMain_Selecting can cancel the tab change
                // this key would cause.
                this.keepKey = e.KeyCode;
                break;
            default:
                break;
            }

        }

        // ==============================================================
        // Class Name : Main
        // Method     : showGyroOverRangeLabel
        // ==============================================================
        private void showGyroOverRangeLabel()
        {
            //Gyro X
            if ((_g.OverRange & 0x01) != 0)
            {
                // A flagged axis gets a bold group title in red-orange, and a clear axis gets
                // regular white. Each call builds a new Font from the current one.
                GrpGxDisp.Font = new Font(GrpGxDisp.Font, FontStyle.Bold);
                GrpGxDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpGxDisp.Font = new Font(GrpGxDisp.Font, FontStyle.Regular);
                GrpGxDisp.ForeColor = Color.White;
            }
            //Gyro Y
            if ((_g.OverRange & 0x02) != 0)
            {
                GrpGyDisp.Font = new Font(GrpGyDisp.Font, FontStyle.Bold);
                GrpGyDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpGyDisp.Font = new Font(GrpGyDisp.Font, FontStyle.Regular);
                GrpGyDisp.ForeColor = Color.White;
            }
            //Gyro Z
            if ((_g.OverRange & 0x04) != 0)
            {
                GrpGzDisp.Font = new Font(GrpGzDisp.Font, FontStyle.Bold);
                GrpGzDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpGzDisp.Font = new Font(GrpGzDisp.Font, FontStyle.Regular);
                GrpGzDisp.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Uses the accelerometer bits 0x08, 0x10 and 0x20 for X, Y and Z, matching the layout of
        /// the _bDispOR cache.
        /// </summary>
        private void showAcclOverRangeLabel()
        {
            //Accl X
            if ((_ga.OverRange & 0x08) != 0)
            {
                GrpAxDisp.Font = new Font(GrpAxDisp.Font, FontStyle.Bold);
                GrpAxDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpAxDisp.Font = new Font(GrpAxDisp.Font, FontStyle.Regular);
                GrpAxDisp.ForeColor = Color.White;
            }
            //Accl Y
            if ((_ga.OverRange & 0x10) != 0)
            {
                GrpAyDisp.Font = new Font(GrpAyDisp.Font, FontStyle.Bold);
                GrpAyDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpAyDisp.Font = new Font(GrpAyDisp.Font, FontStyle.Regular);
                GrpAyDisp.ForeColor = Color.White;
            }
            //Accl Z
            if ((_ga.OverRange & 0x20) != 0)
            {
                GrpAzDisp.Font = new Font(GrpAzDisp.Font, FontStyle.Bold);
                GrpAzDisp.ForeColor = Color.FromArgb(211, 58, 43);
            }
            else
            {
                GrpAzDisp.Font = new Font(GrpAzDisp.Font, FontStyle.Regular);
                GrpAzDisp.ForeColor = Color.White;
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : cmbImuSelect_SelectedIndexChanged
        // ==============================================================
        private void cmbImuSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox selectObj = (ComboBox)sender;
            // The over-range styling is redrawn on every index change, including changes made from
            // code, before the graph windows are told.
            showGyroOverRangeLabel();
            showAcclOverRangeLabel();
            // The same guard as in the committed handler applies. Whichever of the two events runs
            // first updates _cmbSelectedIndex, so the windows are told only once.
            if (_cmbSelectedIndex != selectObj.SelectedIndex)
            {
                _cmbSelectedIndex = selectObj.SelectedIndex;
                _g.ImuSelectChange(selectObj.SelectedIndex);
                _ga.ImuSelectChange(selectObj.SelectedIndex);
                _ge.ImuSelectChange(selectObj.SelectedIndex);
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : BtnAccl_Click
        // ==============================================================
        private void BtnAccl_Click(object sender, EventArgs e)
        {
            // The window is pointed at the current IMU before it is shown. Activate brings it to
            // the front if it was already open.
            _ga.StartPosition = FormStartPosition.CenterParent;
            _ga.ImuSelectChange(_cmbSelectedIndex);
            _ga.Show();
            _ga.Activate();
        }

        // ==============================================================
        // Class Name : Main
        // Method     : BtnEuler_Click
        // ==============================================================
        private void BtnEuler_Click(object sender, EventArgs e)
        {
            // Works the same way for the Euler window: select the current IMU, show it modelessly,
            // then bring it forward.
            _ge.StartPosition = FormStartPosition.CenterParent;
            _ge.ImuSelectChange(_cmbSelectedIndex);
            _ge.Show();
            _ge.Activate();
        }

        // ==============================================================
        // Class Name : Main
        // Method     : chkLogMode_CheckedChanged
        // ==============================================================
        private void chkLogMode_CheckedChanged(object sender, EventArgs e)
        {
            // Log mode switches to a compact window and a different width for the sampling group.
            // Normal mode widens the group further when the device outputs angles.
            if (chkLogMode.Checked)
            {
                this.Height = LOG_MODE_FORM_HEIGHT;
                this.Width = LOG_MODE_FORM_WIDTH;
                grpSamplingControl.Width = LOG_MODE_CONTROL_WIDTH;
            }
            else
            {
                this.Height = NORMAL_FORM_HEIGHT;
                this.Width = NORMAL_FORM_WIDTH;
                if (ProductInfo.IsAngleOutput)
                {
                    grpSamplingControl.Width = NORMAL_CONTROL_EULER_WIDTH;
                }
                else
                {
                    grpSamplingControl.Width = NORMAL_CONTROL_WIDTH;
                }
            }
            // LogMode is set after the resize. timRefresh_Tick reads it to skip the readout
            // updates.
            this.LogMode = chkLogMode.Checked;
        }

        // ==============================================================
        // Class Name : Main
        // Method     : tabcMain_Selected
        // ==============================================================
        private void tabcMain_Selected(object sender, TabControlEventArgs e)
        {
            // Index 0 is the measure page. Its unit labels and layout are rebuilt from the ini
            // display section on every visit, so changes made on other tabs or in the dialog are
            // picked up.
            if (tabcMain.SelectedIndex == 0)    // Measure Mode
            {
                // Set each member value about units label
                _g.UnitGyro = IniCtrl._sectDisplay.UnitGyro;
                _ge.UnitEuler = IniCtrl._sectDisplay.UnitEuler;
                lblGxdps.Text = IniCtrl._sectDisplay.UnitGyro;
                lblGydps.Text = IniCtrl._sectDisplay.UnitGyro;
                lblGzdps.Text = IniCtrl._sectDisplay.UnitGyro;
                // The m/s² boxes are shown only for the exact string "m/s2". Any other
                // accelerometer unit hides them.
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

                // Devices with angle output show the Euler group and button and use the taller
                // measure layout.
                if (ProductInfo.IsAngleOutput)
                {
                    GrpEuler.Visible = true;
                    BtnEuler.Visible = true;
                    groupBox15.Height = EULER_MODE_MEASURE_HEIGHT;
                    grpSamplingControl.Width = NORMAL_CONTROL_EULER_WIDTH;
                }
                else
                {
                    GrpEuler.Visible = false;
                    BtnEuler.Visible = false;
                    groupBox15.Height = NORMAL_MEASURE_HEIGHT;
                    grpSamplingControl.Width = NORMAL_CONTROL_WIDTH;
                }

                // If the first connected IMU's Connect flag is now 0, the application is restarted
                // rather than left showing a port that is no longer connected.
                if (IniCtrl._sectSerial[this.FirstConnectIMU].Connect == 0)
                {
                    Application.Restart();
                }

                // Shows the scale-factor and range data for the connected IMU on the measure page.
                DispIMUScaleFactorRangeData();

                // The Euler window is told which IMU is selected whenever it exists.
                if (_ge != null)
                {
                    _ge.ImuSelectChange(CmbImuSelect.SelectedIndex);
                }

                // measure control check box checked
                if (IniCtrl._sectMeasureControl.StartControl)
                {
                    // The scheduled start is a one-shot: the flag is cleared so that coming back
                    // to this tab does not trigger it again.
                    IniCtrl._sectMeasureControl.StartControl = false;
                    // If the start time has already passed, sampling starts at once. Otherwise the
                    // button is disabled and timElapsed runs with Tag "wait", counting toward the
                    // start time. For example, a start set one minute ahead gives the wait path.
                    if (IniCtrl._sectMeasureControl.StartTime < System.DateTime.Now)
                    {
                        BtnSampling_Click(sender, e);
                        BtnSampling.Enabled = true;
                    }
                    else
                    {
                        this.BtnSampling.Enabled = false;
                        this.timElapsed.Tag = "wait";
                        timElapsed.Enabled = true;
                        this.label4.Text = "Waiting Time :";
                    }
                }
                else
                {
                    BtnSampling.Enabled = true;
                }
            }
            else
            {
                // Leaving the measure page stops any pending timed start and clears its "wait"
                // tag.
                if (timElapsed.Enabled)
                {
                    timElapsed.Tag = "";
                    timElapsed.Enabled = false;
                }

                // The register page is loaded only when it becomes the selected page. Selecting
                // any other non-measure page unloads it.
                if (e.TabPage.Equals(tabpRegister))
                {
                    Register_Load();
                }
                else
                {
                    Register_Unload();
                }
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : timProdIDCheck_Tick
        // ==============================================================
        private void timProdIDCheck_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first so the checks and any dialog cannot re-enter the
            // handler. In DetectModel mode a passing check leaves it off. A failing check opens
            // the config dialog, which turns it back on when it closes. In any other mode the
            // timer keeps polling.
            timProdIDCheck.Enabled = false;
            if (this._nowMode == ConnectMode.DetectModel)
            {
                //Check IMU connection
                if (!checkIMUConnect())
                {
                    // With no IMU detected, the user is told and then sent to the config dialog.
                    DisplayMessage(ErrorMessageNoIMU);
                    //Open Config dialog and make user select IMU version.
                    btnConfig_Click(sender, e);
                }
                //Check Multi IMU connection
                else if (!checkMultiIMUConnect())
                {
                    // A second check flags a problem with the multi-IMU connection and leads to
                    // the same message-then-dialog path.
                    DisplayMessage(ErrorMessageMultiIMU);
                    //Open Config dialog and make user select IMU version.
                    btnConfig_Click(sender, e);
                }
            }
            else
            {
                timProdIDCheck.Enabled = true;
            }
        }

        // ==============================================================
        // Class Name : Main
        // Method     : btnRegisterSave_Click
        // ==============================================================
        private void btnRegisterSave_Click(object sender, EventArgs e)
        {
            // OK or Cancel confirmation. Cancel returns before any device access.
            if (MessageBox.Show("Are you sure you want to execute register dump?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0) == DialogResult.Cancel)
            {
                return;
            }
            // The register dump runs through the same calibration/test routine as initialisation,
            // with only the mode changed.
            ExecuteCalibrationTest(ConnectMode.DumpRegister);
        }

        // ==============================================================
        // Class Name : Main
        // Method     : btnInitialSetting_Click
        // ==============================================================
        private void btnInitialSetting_Click(object sender, EventArgs e)
        {
            // The same confirmation guard protects register initialisation.
            if (MessageBox.Show("Are you sure you want to execute register initialization?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0) == DialogResult.Cancel)
            {
                return;
            }
            ExecuteCalibrationTest(ConnectMode.Initialization);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are released only on an
            // explicit dispose, and the base form is always disposed after them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
