/*
 * Runs the form's path from reading the IMU's settings to starting and stopping logged sampling.
 * FinishImuSetting checks the detected product and connection state after the settings read, then
 * turns the read-back rate and tap codes into display text and config values. ProdIDRead and
 * Main_ReadEventProdID scan serial slots 0 to 5 in turn, reading product information registers two
 * bytes per reply into ProdInfoData, then close the ports and restore the mode saved before the
 * scan. BtnSampling_Click toggles between start and stop; on start it creates the log folder,
 * writes file headers through WriteHeader (which reads ProdInfoData), connects, resets counters
 * and charts, sends commands through StartSampling and computes the end time.
 * DataOutputRate2Command and Tap2Command turn config values back into device command codes, with a
 * fallback code when nothing matches.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ImuLogger.Properties;
using ImuLib;

namespace ImuLogger
{
    public partial class Main : Form
    {
        /// <summary>
        /// The timer is stopped and the connection closed before any check, so every exit below
        /// leaves the port closed. Each failed check shows its message, reopens configuration
        /// through btnConfig_Click and returns without re-enabling the buttons.
        /// </summary>
        private void FinishImuSetting(object sender, EventArgs e)
        {
            timImuSetting.Enabled = false;
            Disconnecting(_connectedImuNo, _nowMode);
            if (ProductInfo.ID == ImuProductID.Unknown)
            {
                DisplayMessage(ErrorMessageUnsupportedIMU);
                btnConfig_Click(sender, e);
                return;
            }
            if (ProductInfo.ID == ImuProductID.Timeout)
            {
                DisplayMessage(ErrorMessageTimeoutConnecting);
                btnConfig_Click(sender, e);
                return;
            }
            if (!checkIMUConnect())
            {
                DisplayMessage(ErrorMessageNoIMU);
                btnConfig_Click(sender, e);
                return;
            }
            if (!checkMultiIMUConnect())
            {
                DisplayMessage(ErrorMessageMultiIMU);
                btnConfig_Click(sender, e);
                return;
            }
            // The read-back rate command is looked up in the product's command table. With no
            // match the rate stays 0, the box shows "-" and the stored config rate is left
            // unchanged. The loop has no break, so a later matching entry overrides an earlier
            // one.
            float valOutputRate = 0.0f;
            double[] DataOutputRateValue;
            byte[] DataOutputRateCommand;
            GetDataOutputRateInfo(out DataOutputRateValue, out DataOutputRateCommand);
            for (byte i = 0; i < DataOutputRateCommand.Length; i++)
            {
                if (_getDataOutputRateCommand == DataOutputRateCommand[i])
                {
                    valOutputRate = (float)DataOutputRateValue[i];
                }
            }
            if (valOutputRate != 0.0f)
            {
                IniCtrl._sectImuConfig.DataOutputRate = valOutputRate;
                txDataOutputRate.Text = valOutputRate.ToString(_cult);
            }
            else
            {
                txDataOutputRate.Text = "-";
            }
            // For V340 the read tap code is lowered by 2 before the lookup, the inverse of
            // Tap2Command, which raises codes 0 to 5 by 2. For example, a read code of 4 is
            // matched as 2 against _tapCommand.
            if (ProductInfo.ID == ImuProductID.V340)
            {
                _getTapCommand -= 2;
            }
            string tapString = "";
            for (byte i = 0; i < _tapCommand.Length; i++)
            {
                if (_getTapCommand == _tapCommand[i])
                {
                    tapString = _tapValue[i];
                }
            }
            // Because && binds tighter than ||, this covers G770PDF at any version, and G770 at
            // version 19 or later. For these products the same codes are matched against the
            // second value table, replacing any string found by the first lookup.
            if (ProductInfo.ID == ImuProductID.G770PDF || ProductInfo.ID == ImuProductID.G770 && ProductInfo.Version >= 19)
            {
                for (byte i = 0; i < _tapCommand.Length; i++)
                {
                    if (_getTapCommand == _tapCommand[i])
                    {
                        tapString = _tapValue_G370_0x2913[i];
                    }
                }
            }
            // An empty tapString means no table entry matched, so the config tap is left unchanged
            // and "-" is shown.
            if (tapString != "")
            {
                IniCtrl._sectImuConfig.Tap = tapString;
                txTap.Text = tapString;
            }
            else
            {
                txTap.Text = "-";
            }
            // Angle-capable products get the Euler group and button and the wider layout. Nothing
            // here hides them when the flag is false.
            if (ProductInfo.IsAngleOutput)
            {
                this.GrpEuler.Visible = true;
                this.BtnEuler.Visible = true;
                this.groupBox15.Height = EULER_MODE_MEASURE_HEIGHT;
                this.grpSamplingControl.Width = NORMAL_CONTROL_EULER_WIDTH;
            }
            Controls.Remove(MessageLabel);
            EnabledButtons(ConnectMode.ImuSetting, true);
        }
        /// <summary>
        /// Starts or continues the product information scan at slot IMUIndexforSearch. A slot that
        /// is not connected, or whose port fails to open, is skipped by calling this method again
        /// with the next index. A slot that opens sends its first request, and the scan then
        /// continues from Main_ReadEventProdID.
        /// </summary>
        private void ProdIDRead()
        {
            // ProdAddNum is the register address to request next; ProdRegAdd is the byte column in
            // ProdInfoData where the next reply is stored.
            ProdAddNum = 0;
            ProdRegAdd = 0;
            if (IMUIndexforSearch == 0)
            {
                // At the start of a scan the whole ProdInfoData array is refilled from
                // ProdInfoDataInit, so no bytes from an earlier scan remain for any slot.
                Array.Copy(ProdInfoDataInit, ProdInfoData, ProdInfoDataInit.Length);
            }
            if (IniCtrl._sectSerial[IMUIndexforSearch].Connect == 1)
            {
                // _returnMode is saved only on entry from another mode. Recursive calls are already
                // in ProdIDMode and must not overwrite the mode to return to.
                if (_nowMode != ConnectMode.ProdIDMode)
                {
                    _returnMode = _nowMode;
                }
                _nowMode = ConnectMode.ProdIDMode;
                // A Connecting result of NoErr means the port opened. The first request reads
                // address 0, and Main_ReadEventProdID receives the reply.
                if (Connecting(IMUIndexforSearch, ConnectMode.ProdIDMode) == ConnectError.NoErr)
                {
                    DeviceController.RequestProdInfo(_serials[IMUIndexforSearch], ProdAddNum);
                }
                else
                {
                    // Slot indices run from 0 to 5, so the recursion goes no further than slot 5.
                    if (IMUIndexforSearch < 5)
                    {
                        IMUIndexforSearch++;
                        ProdIDRead();
                    }
                    return;
                }
            }
            else
            {
                // A skipped slot at index 5 ends the scan here, with nothing further requested.
                if (IMUIndexforSearch > 4)
                {
                    return;
                }
                IMUIndexforSearch++;
                ProdIDRead();
            }
        }
        /// <summary>
        /// Handles each reply during the scan, storing msg[2] then msg[1] as a byte pair. While
        /// ProdAddNum is below 16, each reply fills two columns and requests the next even address:
        /// addresses 0, 2, up to 14 fill columns 0 to 15. The reply for address 16 fills columns 16
        /// and 17. With Euler logging enabled an EKF read follows, and its reply sets OriPos. After
        /// that the scan moves on to the next slot.
        /// </summary>
        private void Main_ReadEventProdID(int id, byte[] msg, int length)
        {
            if (ProdAddNum < 16)
            {
                ProdInfoData[IMUIndexforSearch, ProdRegAdd] = msg[2];
                ProdRegAdd++;
                ProdInfoData[IMUIndexforSearch, ProdRegAdd] = msg[1];
                ProdRegAdd++;
                if (ProdAddNum < 16)
                {
                    ProdAddNum += 2;
                    DeviceController.RequestProdInfo(_serials[IMUIndexforSearch], ProdAddNum);
                    return;
                }
            }
            else if (ProdRegAdd < 18)
            {
                ProdInfoData[IMUIndexforSearch, ProdRegAdd] = msg[2];
                ProdRegAdd++;
                ProdInfoData[IMUIndexforSearch, ProdRegAdd] = msg[1];
                ProdRegAdd++;
                if (IniCtrl._sectionModel.Euler == LogEnableDisableType.Enable)
                {
                    _deviceControllers[IMUIndexforSearch].RequestReadEkf();
                    return;
                }
            }
            else
            {
                // Only the low 5 bits are kept, giving 0 to 31, and anything above 23 becomes 0.
                // OriPos therefore stays within 0 to 23 for the BasicOrientation.strAttitude
                // lookup in WriteHeader. For example, 0x3A masks to 26 and is set to 0.
                IniCtrl._sectIMU[IMUIndexforSearch].OriPos = msg[2] & 31;
                if (IniCtrl._sectIMU[IMUIndexforSearch].OriPos > 23)
                {
                    IniCtrl._sectIMU[IMUIndexforSearch].OriPos = 0;
                }
            }
            // fromLast is taken before the index advances, so it is true only when this reply
            // belonged to slot 5. When the recursive ProdIDRead opens another slot, that slot's
            // replies come back here later.
            bool fromLast = IMUIndexforSearch >= 5;
            if (IMUIndexforSearch < 5)
            {
                IMUIndexforSearch++;
                ProdIDRead();
            }
            // Once the last slot is done, or has no read going on, every connected port is closed
            // and the mode saved before the scan is restored.
            if (fromLast || (IMUIndexforSearch >= 5 && !_serials[5].IsOpen()))
            {
                // Every connected slot is closed, _nowMode returns to the mode saved by
                // ProdIDRead, and the status records that product information has been read.
                for (int i = 0; i < _usableItems; i++)
                {
                    if (IniCtrl._sectSerial[i].Connect == 1)
                    {
                        Disconnecting(i, _nowMode);
                    }
                }
                _nowMode = _returnMode;
                _imuSettingStatus = ImuSettingStatus.ProdInfo;
            }
        }
        /// <summary>
        /// The button's text decides the action: the Start label begins sampling and any other text
        /// stops it.
        /// </summary>
        private void BtnSampling_Click(object sender, EventArgs e)
        {
            if (BtnSampling.Text == SamplingLabel.Start)
            {
                // Directory.CreateDirectory does nothing when the folder already exists. Any of
                // the four caught exception types shows the path and message, and the start is
                // abandoned before any log file is opened.
                if (IniCtrl._sectLog.SaveOn == 1)
                {
                    string resultMsg = string.Empty;
                    try
                    {
                        Directory.CreateDirectory(IniCtrl._sectLog.FilePath);
                    }
                    catch (IOException ex)
                    {
                        resultMsg = ex.Message;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        resultMsg = ex.Message;
                    }
                    catch (ArgumentException ex)
                    {
                        resultMsg = ex.Message;
                    }
                    catch (NotSupportedException ex)
                    {
                        resultMsg = ex.Message;
                    }
                    if (!string.IsNullOrEmpty(resultMsg))
                    {
                        MessageBox.Show(string.Format(_cult, "Create directory error.\n{0}\n{1}", IniCtrl._sectLog.FilePath, resultMsg));
                        return;
                    }
                }
                // WriteHeader opens the log files and sets up the parsers, and it must run before
                // connecting and starting.
                if (!WriteHeader())
                {
                    return;
                }
                // When connecting fails, the files opened by WriteHeader are closed and set to
                // null. WriteHeader only opens a file for a slot whose stream is null, so the next
                // start creates fresh files.
                if (!ConnectImus(ConnectMode.Sampling))
                {
                    for (int j = 0; j < _usableItems; j++)
                    {
                        if (_streamFile[j] != null)
                        {
                            _streamFile[j].Close();
                            _streamFile[j].Dispose();
                            _streamFile[j] = null;
                        }
                    }
                    BtnSampling.Text = SamplingLabel.Start;
                    BtnSampling.ForeColor = Color.Blue;
                    BtnSampling.Image = Resources.start;
                    return;
                }
                if (IniCtrl._sectMeasureControl.TerminationControl)
                {
                    label4.Text = "Remaining Time :";
                }
                else
                {
                    label4.Text = "Elapsed Time :";
                }
                BtnSampling.Text = SamplingLabel.Stop;
                BtnSampling.ForeColor = Color.Red;
                BtnSampling.Image = Resources.stop;
                EnabledButtons(ConnectMode.Sampling, false);
                lblDataErrDisp.Visible = false;
                txSamples.Text = "0";
                txElapsedTime.Text = "0";
                _rangeOverSettingFlag = false;
                _counter = 0;
                _refreshCounter = 0;
                _displayUpdate = 20;
                // _refreshValue is the number of samples between display refreshes at 20 refreshes
                // per second, truncated to an int. For example, 1000 Hz gives 50, and any rate
                // under 20 gives 0.
                _refreshValue = (int)(IniCtrl._sectImuConfig.DataOutputRate / _displayUpdate);
                timElapsed.Tag = "";
                timElapsed.Enabled = true;
                _g.InitChart(100, 5);
                _ga.InitChart(100, 5);
                _ge.InitChart(100, 5);
                _g.ChangeLineColor(ChartTypeG.GyroX, 255, 0, 0, 2);
                _g.ChangeLineColor(ChartTypeG.GyroY, 0, 255, 0, 2);
                _g.ChangeLineColor(ChartTypeG.GyroZ, 0, 0, 255, 2);
                _ga.ChangeLineColor(ChartTypeA.AcclX, 255, 0, 0, 2);
                _ga.ChangeLineColor(ChartTypeA.AcclY, 0, 255, 0, 2);
                _ga.ChangeLineColor(ChartTypeA.AcclZ, 0, 0, 255, 2);
                _ge.ChangeLineColor(ChartTypeE.Roll, 255, 0, 0, 2);
                _ge.ChangeLineColor(ChartTypeE.Pitch, 0, 255, 0, 2);
                _ge.ChangeLineColor(ChartTypeE.Yaw, 0, 0, 255, 2);
                // Over-range marks are cleared on the gyro and accel charts, and all six axis
                // group boxes are set back to regular white text.
                _g.OverRangeClear();
                _ga.OverRangeClear();
                _bDispOR = 0;
                GrpGxDisp.Font = new Font(GrpGxDisp.Font, FontStyle.Regular);
                GrpGxDisp.ForeColor = Color.White;
                GrpGyDisp.Font = new Font(GrpGyDisp.Font, FontStyle.Regular);
                GrpGyDisp.ForeColor = Color.White;
                GrpGzDisp.Font = new Font(GrpGzDisp.Font, FontStyle.Regular);
                GrpGzDisp.ForeColor = Color.White;
                GrpAxDisp.Font = new Font(GrpAxDisp.Font, FontStyle.Regular);
                GrpAxDisp.ForeColor = Color.White;
                GrpAyDisp.Font = new Font(GrpAyDisp.Font, FontStyle.Regular);
                GrpAyDisp.ForeColor = Color.White;
                GrpAzDisp.Font = new Font(GrpAzDisp.Font, FontStyle.Regular);
                GrpAzDisp.ForeColor = Color.White;
                // Start ticks are taken after the start commands have been sent.
                StartSampling();
                DateTime now = DateTime.Now;
                _startTicks = now.Ticks;
                // An end time is set only when measure control and termination are both on. Type 0
                // treats the condition as seconds; any other type treats it as a sample count
                // divided by the rate. Both add 50 ms. For example, 10 s gives now + 10050 ms, and
                // 2000 samples at 200 Hz gives 2000 * 1000 / 200 + 50 = 10050 ms.
                if (IniCtrl._sectMeasureControl.Enable && IniCtrl._sectMeasureControl.TerminationControl)
                {
                    if (IniCtrl._sectMeasureControl.TerminationType == 0)
                    {
                        _endTicks = now.AddMilliseconds(IniCtrl._sectMeasureControl.TerminationCondition * 1000L + 50L).Ticks;
                    }
                    else
                    {
                        long timeout = (long)(IniCtrl._sectMeasureControl.TerminationCondition * 1000L / IniCtrl._sectImuConfig.DataOutputRate) + 50L;
                        _endTicks = now.AddMilliseconds(timeout).Ticks;
                    }
                }
                // The escaped separators keep the colons and point literal, so the text shows
                // hours, minutes, seconds and tenths.
                txStartTime.Text = now.ToString("HH\\:mm\\:ss\\.f", _cult);
                return;
            }
            // Stop path. TerminationControl is cleared, so a later start shows "Elapsed Time"
            // unless something sets it again.
            StopSampling();
            IniCtrl._sectMeasureControl.TerminationControl = false;
            timElapsed.Enabled = false;
            BtnSampling.Text = SamplingLabel.Start;
            BtnSampling.ForeColor = Color.Blue;
            BtnSampling.Image = Resources.start;
            EnabledButtons(ConnectMode.Sampling, true);
        }
        /// <summary>
        /// Counts the angle and quaternion data columns. The count is 0 unless the product is
        /// Euler-capable, and then 3 for angles plus 4 for quaternions, so at most 7.
        /// </summary>
        private int GetColumnNum()
        {
            int columns = 0;
            if (ProductInfo.IsEuler)
            {
                if (ProductInfo.IsAngleOutput)
                {
                    columns += 3;
                }
                if (ProductInfo.IsQuaternionOutput)
                {
                    columns += 4;
                }
            }
            return columns;
        }
        /// <summary>
        /// Gives how far from the end of a column-title row the ResetCount name goes. It is 1, or 3
        /// when checksum logging is on and the product is neither G330 nor V340. For example, with
        /// 3 the third-from-last entry is replaced.
        /// </summary>
        private int getResetCountOffset()
        {
            int offset = 1;
            if (IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable && ProductInfo.ID != ImuProductID.G330 && ProductInfo.ID != ImuProductID.V340)
            {
                offset += 2;
            }
            return offset;
        }
        /// <summary>
        /// For every connected slot the parser is set up for rate, burst address, delimiter and
        /// sample interval. When saving is on and no file is open, a new file is created and header
        /// rows are written in order: Entry, ProdInfo (not for G330), Config, Scaling, Comment and
        /// the column titles. The first file-creation failure returns false and stops the loop,
        /// leaving later slots untouched.
        /// </summary>
        private bool WriteHeader()
        {
            bool success = true;
            int extraColumns = 0;
            for (int i = 0; i < _usableItems; i++)
            {
                if (IniCtrl._sectSerial[i].Connect == 1)
                {
                    _parsers[i].Init(IniCtrl._sectImuConfig.DataOutputRate);
                    _parsers[i].BurstAddr = _deviceControllers[i]._burstAddr;
                    // Kugiri is the field delimiter, a comma or a tab. Interval is the sample
                    // period, for example 1 / 200 Hz = 0.005 s.
                    _parsers[i].Kugiri = IniCtrl._sectLog.Delimiter == LogDelimiterType.Comma ? "," : "\t";
                    _parsers[i].Interval = 1f / IniCtrl._sectImuConfig.DataOutputRate;
                    if (IniCtrl._sectLog.SaveOn == 1 && _streamFile[i] == null)
                    {
                        string[] header = null;
                        DateTime now = DateTime.Now;
                        // The name is the log path, the date and time, and the one-based slot
                        // number. With division on, ".csv" is cut off and a part number appended,
                        // so ..._1.csv becomes ..._1_1.csv, and _divideNumber becomes 2 for the
                        // next part. A _divideNumber of 0 marks an undivided log.
                        string fileName = IniCtrl._sectLog.FilePath + "\\" + now.ToString("yyyyMMdd", _cult) + "_" + now.ToString("HHmmss", _cult) + string.Format(_cult, "_{0:D}.csv", i + 1);
                        if (IniCtrl._sectLog.DevideSamples != 0)
                        {
                            _divideNumber[i] = 1;
                            fileName = fileName.Substring(0, fileName.Length - 4) + string.Format(_cult, "_{0:D}.csv", _divideNumber[i]++);
                        }
                        else
                        {
                            _divideNumber[i] = 0;
                        }
                        _fileWriteSamples[i] = 0;
                        _logFileName[i] = fileName;
                        string resultMsg = string.Empty;
                        try
                        {
                            // The false argument overwrites any file of the same name instead of
                            // appending to it.
                            _streamFile[i] = new StreamWriter(fileName, false, Encoding.Default);
                            ErrorHappen[i] = false;
                        }
                        catch (IOException ex)
                        {
                            resultMsg = ex.Message;
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            resultMsg = ex.Message;
                        }
                        catch (ArgumentException ex)
                        {
                            resultMsg = ex.Message;
                        }
                        if (!string.IsNullOrEmpty(resultMsg))
                        {
                            MessageBox.Show(string.Format(_cult, "Create file error.\n{0}\n{1}", fileName, resultMsg));
                            success = false;
                            break;
                        }
                        // Extra data columns: angle/quaternion columns, plus 2 in physical units,
                        // plus 1 for V340 and G330. Header rows are padded to extraColumns + 10
                        // fields, and null entries join as empty strings, so the header field
                        // count follows the data column count.
                        extraColumns = GetColumnNum();
                        if (IniCtrl._sectLog.Unit == LogUnitType.Physical)
                        {
                            extraColumns += 2;
                        }
                        if (ProductInfo.ID == ImuProductID.V340 || ProductInfo.ID == ImuProductID.G330)
                        {
                            extraColumns++;
                        }
                        header = _parsers[i].GetLogHeader(LogHeaderType.Entry);
                        // Fields at even indices keep the parser's labels, and fields at odd
                        // indices get values. header[4] carries the hundredths of the second that
                        // header[3] leaves out.
                        header[1] = now.ToString("yyyy/MM/dd", _cult);
                        header[3] = now.ToString("HH:mm:ss", _cult);
                        header[4] = now.ToString("0.ff", _cult);
                        header[5] = "LoggerVersion:";
                        // Version.ToString(2) gives only major.minor.
                        header[6] = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
                        if (ProductInfo.IsAngleOutput || ProductInfo.IsQuaternionOutput)
                        {
                            header[7] = "Basic Orientation:";
                            // OriPos was kept within 0 to 23 by the product information scan.
                            header[8] = BasicOrientation.strAttitude[IniCtrl._sectIMU[i].OriPos];
                            if (ProductInfo.IsAngleOutput)
                            {
                                header[9] = "Angle Mode:";
                                // Mode 0 is written as Inclinometer and any other mode as Euler
                                // Angle. Profile 1 maps to mode B, profile 2 to mode C, and every
                                // other value to mode A.
                                header[10] = ProductInfo.Mode == 0 ? "Inclinometer" : "Euler Angle";
                                if (ProductInfo.IsEKFProfile)
                                {
                                    header[11] = "Attitude Motion Profile:";
                                    if (ProductInfo.Profile == 1)
                                    {
                                        header[12] = "mode B";
                                    }
                                    else if (ProductInfo.Profile == 2)
                                    {
                                        header[12] = "mode C";
                                    }
                                    else
                                    {
                                        header[12] = "mode A";
                                    }
                                }
                            }
                        }
                        // The Entry row is padded only when extraColumns exceeds 2, while the
                        // later rows are padded whenever it is not 0. Array.Copy needs the header
                        // to have no more than extraColumns + 10 entries.
                        if (extraColumns > 2)
                        {
                            string[] padded = new string[extraColumns + 10];
                            Array.Copy(header, padded, header.Length);
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, padded));
                        }
                        else
                        {
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                        if (ProductInfo.ID != ImuProductID.G330)
                        {
                            // Columns 0 to 7 are appended as characters to header[1], columns 9
                            // then 8 as two-digit hex to header[3], and columns 10 to 17 as
                            // characters to header[5]. For example, column 9 = 0x12 and column 8 =
                            // 0x34 give "1234".
                            header = _parsers[i].GetLogHeader(LogHeaderType.ProdInfo);
                            for (int j = 0; j < 8; j++)
                            {
                                header[1] += (char)ProdInfoData[i, j];
                            }
                            header[3] += string.Format("{0:X2}", ProdInfoData[i, 9]);
                            header[3] += string.Format("{0:X2}", ProdInfoData[i, 8]);
                            for (int k = 10; k < 18; k++)
                            {
                                header[5] += (char)ProdInfoData[i, k];
                            }
                            // When the first eight bytes equal this fixed pattern, the row shows
                            // "prototype" and fields 4 and 5 are emptied.
                            if (
                                ProdInfoData[i, 0] == 0xAA && 
                                ProdInfoData[i, 1] == 0xBB && 
                                ProdInfoData[i, 2] == 0xCC && 
                                ProdInfoData[i, 3] == 0xDD && 
                                ProdInfoData[i, 4] == 0xEE && 
                                ProdInfoData[i, 5] == 0xFF && 
                                ProdInfoData[i, 6] == 0xAA && 
                                ProdInfoData[i, 7] == 0xBB)
                            {
                                header[1] = "prototype";
                                header[4] = header[5] = "";
                            }
                            if (extraColumns != 0)
                            {
                                string[] padded = new string[extraColumns + 10];
                                Array.Copy(header, padded, header.Length);
                                _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, padded));
                            }
                            else
                            {
                                _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                            }
                        }
                        // A tap string of the form TAP<digits>(<text>) gives the tap count and the
                        // filter type, so "TAP16(ABC)" gives 16 and ABC. Without a match the
                        // defaults "No Filter" and "1" remain. The greedy .* runs to the last
                        // closing parenthesis.
                        string filterType = "No Filter";
                        string tapNumber = "1";
                        Match match = Regex.Match(IniCtrl._sectImuConfig.Tap, "TAP(?<number>\\d+)\\((?<type>.*)\\)");
                        if (match.Success)
                        {
                            filterType = match.Groups["type"].Value;
                            tapNumber = match.Groups["number"].Value;
                        }
                        // For these products, when the full pattern fails, the digits after TAP
                        // are used on their own. The filter comes from "SetA:Fc<digits>" at 2000,
                        // 400 or 80 Hz and from "SetB:Fc<digits>" at other rates, written as
                        // Fc<digits>-Kaiser8. If no Set part matches, "No Filter" stays.
                        if (ProductInfo.ID == ImuProductID.G770PDF || ProductInfo.ID == ImuProductID.G770 && ProductInfo.Version >= 19)
                        {
                            if (!match.Success)
                            {
                                Match tapMatch = Regex.Match(IniCtrl._sectImuConfig.Tap, "TAP(?<number>\\d+)");
                                if (tapMatch.Success)
                                {
                                    tapNumber = tapMatch.Groups["number"].Value;
                                }
                                if (IniCtrl._sectImuConfig.DataOutputRate == 2000f || IniCtrl._sectImuConfig.DataOutputRate == 400f || IniCtrl._sectImuConfig.DataOutputRate == 80f)
                                {
                                    Match setAMatch = Regex.Match(IniCtrl._sectImuConfig.Tap, "SetA:Fc(?<type>\\d+)");
                                    if (setAMatch.Success)
                                    {
                                        filterType = "Fc" + setAMatch.Groups["type"].Value + "-Kaiser8";
                                    }
                                }
                                else
                                {
                                    Match setBMatch = Regex.Match(IniCtrl._sectImuConfig.Tap, "SetB:Fc(?<type>\\d+)");
                                    if (setBMatch.Success)
                                    {
                                        filterType = "Fc" + setBMatch.Groups["type"].Value + "-Kaiser8";
                                    }
                                }
                            }
                        }
                        // "/2^16" is appended to the gyro and accel scale factors for 32-bit
                        // output. angleScaleSuffix does the same for the angle factor with 32-bit
                        // Euler output.
                        string scaleSuffix = "";
                        if (ProductInfo.IsFormat32bit)
                        {
                            scaleSuffix = "/2^16";
                        }
                        header = _parsers[i].GetLogHeader(LogHeaderType.Config);
                        header[1] = IniCtrl._sectSerial[i].Port.ToString(_cult);
                        header[3] = IniCtrl._sectImuConfig.DataOutputRate.ToString(_cult);
                        header[5] = filterType;
                        header[7] = tapNumber;
                        if (extraColumns != 0)
                        {
                            string[] padded = new string[extraColumns + 10];
                            Array.Copy(header, padded, header.Length);
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, padded));
                        }
                        else
                        {
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                        string angleScaleSuffix = "";
                        if (ProductInfo.IsFormat32bitEuler)
                        {
                            angleScaleSuffix = "/2^16";
                        }
                        // In scale units, labels 0 and 2 switch to the alternate gyro or accel
                        // label when the second unit type is selected. Fields 1 and 3 take the
                        // scale factor text shown on the form, and angle products get a fixed
                        // factor chosen by the Euler unit. In physical units labels 0 and 2 are
                        // blanked.
                        header = _parsers[i].GetLogHeader(LogHeaderType.Scaling);
                        if (IniCtrl._sectLog.Unit == LogUnitType.Scale)
                        {
                            if (IniCtrl._sectDisplay.UnitGyro == IniCtrl._sectDisplay.GyroUnitType[1])
                            {
                                header[0] = _gyrolabel[1];
                            }
                            if (IniCtrl._sectDisplay.UnitAccl == IniCtrl._sectDisplay.AcclUnitType[1])
                            {
                                header[2] = _accllabel[1];
                            }
                            header[1] = lblGyroScaleFactor.Text + scaleSuffix;
                            header[3] = lblAcclScaleFactor.Text + scaleSuffix;
                            if (ProductInfo.IsAngleOutput)
                            {
                                if (IniCtrl._sectDisplay.UnitEuler == IniCtrl._sectDisplay.EulerUnitType[1])
                                {
                                    header[4] = _attitudelabel[1];
                                    header[5] = "0.00012207" + angleScaleSuffix;
                                }
                                else
                                {
                                    header[4] = _attitudelabel[0];
                                    header[5] = "0.00699411" + angleScaleSuffix;
                                }
                            }
                        }
                        else
                        {
                            header[0] = "";
                            header[2] = "";
                        }
                        if (extraColumns != 0)
                        {
                            string[] padded = new string[extraColumns + 10];
                            Array.Copy(header, padded, header.Length);
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, padded));
                        }
                        else
                        {
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                        // The user's comment is written as a single field after the label.
                        header = _parsers[i].GetLogHeader(LogHeaderType.Comment);
                        header[1] = IniCtrl._sectLog.Comment;
                        if (extraColumns != 0)
                        {
                            string[] padded = new string[extraColumns + 10];
                            Array.Copy(header, padded, header.Length);
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, padded));
                        }
                        else
                        {
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                        // The column-title row is never padded, since it defines the data columns.
                        // OriPos 0 selects the Base variant and any other orientation the Filter
                        // variant. The ResetCount name is placed only when the config value is
                        // exactly "ResetCount" and the product is neither G366PDG0 nor G366PDG1.
                        if (IniCtrl._sectLog.Unit == LogUnitType.Scale)
                        {
                            if (IniCtrl._sectIMU[i].OriPos == 0)
                            {
                                header = _parsers[i].GetLogHeader(LogHeaderType.ScaleHeaderBase);
                            }
                            else
                            {
                                header = _parsers[i].GetLogHeader(LogHeaderType.ScaleHeaderFilter);
                            }
                            if (ProductInfo.ID != ImuProductID.G366PDG0 && ProductInfo.ID != ImuProductID.G366PDG1 && IniCtrl._sectImuConfig.ResetCount == "ResetCount")
                            {
                                header[header.Length - getResetCountOffset()] = "ResetCount";
                            }
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                        else
                        {
                            if (IniCtrl._sectIMU[i].OriPos == 0)
                            {
                                header = _parsers[i].GetLogHeader(LogHeaderType.PhysicalHeaderBase);
                            }
                            else
                            {
                                header = _parsers[i].GetLogHeader(LogHeaderType.PhysicalHeaderFilter);
                            }
                            // Units go in brackets after the titles: the gyro unit on entries 2 to
                            // 4 and the accel unit on entries 5 to 8.
                            header[2] += "[" + IniCtrl._sectDisplay.UnitGyro + "]";
                            header[3] += "[" + IniCtrl._sectDisplay.UnitGyro + "]";
                            header[4] += "[" + IniCtrl._sectDisplay.UnitGyro + "]";
                            header[5] += "[" + IniCtrl._sectDisplay.UnitAccl + "]";
                            header[6] += "[" + IniCtrl._sectDisplay.UnitAccl + "]";
                            header[7] += "[" + IniCtrl._sectDisplay.UnitAccl + "]";
                            header[8] += "[" + IniCtrl._sectDisplay.UnitAccl + "]";
                            // extraColumns is 5 with angles only (3 + 2) and over 6 with angles
                            // and quaternions (7 + 2), in both cases plus 1 for V340 or G330.
                            // Quaternion-only output (4 + 2 = 6) gets no angle units. The third
                            // angle column is marked only when Mode is not 0.
                            if (extraColumns == 5 || extraColumns > 6)
                            {
                                header[11] += "[" + IniCtrl._sectDisplay.UnitEuler + "]";
                                header[12] += "[" + IniCtrl._sectDisplay.UnitEuler + "]";
                                if (ProductInfo.Mode != 0)
                                {
                                    header[13] += "[" + IniCtrl._sectDisplay.UnitEuler + "]";
                                }
                            }
                            if (ProductInfo.ID != ImuProductID.G366PDG0 && ProductInfo.ID != ImuProductID.G366PDG1 && IniCtrl._sectImuConfig.ResetCount == "ResetCount")
                            {
                                header[header.Length - getResetCountOffset()] = "ResetCount";
                            }
                            _streamFile[i].WriteLine(string.Join(_parsers[i].Kugiri, header));
                        }
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// In Sampling mode the sampling, graph, accel and Euler buttons keep their state, so the
        /// start/stop button stays usable while logging runs. Configuration, calibration,
        /// self-test, exit, save and register controls follow status in every mode, and keepTab
        /// mirrors it.
        /// </summary>
        private void EnabledButtons(ConnectMode cType, bool status)
        {
            if (cType != ConnectMode.Sampling)
            {
                BtnSampling.Enabled = status;
                BtnGraph.Enabled = status;
                BtnAccl.Enabled = status;
                BtnEuler.Enabled = status;
                BtnAccl.Enabled = status;
                BtnEuler.Enabled = status;
            }
            btnConfig.Enabled = status;
            btnCalibration.Enabled = status;
            btnCalibrationReset.Enabled = status;
            btnSelfTest.Enabled = status;
            BtnExit.Enabled = status;
            btnInitialSetting.Enabled = status;
            btnRegisterSave.Enabled = status;
            chkSave.Enabled = status;
            pnlRegister.Enabled = status;
            keepTab = status;
            pnlRegister.Refresh();
        }
        /// <summary>
        /// Returns the displayed rate text, which is "-" when FinishImuSetting found no matching
        /// rate.
        /// </summary>
        public string GetDataOutputRate()
        {
            return txDataOutputRate.Text;
        }
        /// <summary>
        /// Writes the current rate and tap with the given range to each connected device, without
        /// the start command that StartSampling also sends. It then disconnects and restarts the
        /// product information scan at slot 0, which runs through ProdIDRead and
        /// Main_ReadEventProdID.
        /// </summary>
        public void RequestSettingofSampling(byte range)
        {
            if (ConnectImus(ConnectMode.Sampling))
            {
                for (int i = 0; i < _usableItems; i++)
                {
                    if (IniCtrl._sectSerial[i].Connect == 1)
                    {
                        _deviceControllers[i].RequestStartSampling(DataOutputRate2Command(IniCtrl._sectImuConfig.DataOutputRate), Tap2Command(IniCtrl._sectImuConfig.Tap), range);
                    }
                }
                DisconnectImus(ConnectMode.Sampling);
                // The product information of every slot is read again, from the first.
                IMUIndexforSearch = 0;
                ProdIDRead();
            }
        }
        /// <summary>
        /// Two passes: every connected device receives its rate, tap and accel range settings
        /// before any of them is told to start. Each started port is then switched to subscribe
        /// mode for streamed data.
        /// </summary>
        private void StartSampling()
        {
            for (int i = 0; i < _usableItems; i++)
            {
                if (IniCtrl._sectSerial[i].Connect == 1)
                {
                    _deviceControllers[i].RequestStartSampling(DataOutputRate2Command(IniCtrl._sectImuConfig.DataOutputRate), Tap2Command(IniCtrl._sectImuConfig.Tap), _getAcclRange);
                }
            }
            for (int j = 0; j < _usableItems; j++)
            {
                if (IniCtrl._sectSerial[j].Connect == 1)
                {
                    _deviceControllers[j].RequestStartCommand();
                    _serials[j].Mode = SerialReadMode.Subscribe;
                }
            }
        }
        /// <summary>
        /// Compares the float rate exactly against the product's table, with the last match
        /// winning. 255 marks no match and is replaced by command 7, so an unlisted rate still
        /// yields a command.
        /// </summary>
        private static byte DataOutputRate2Command(float rate)
        {
            byte result = 255;
            double[] DataOutputRateValue;
            byte[] DataOutputRateCommand;
            GetDataOutputRateInfo(out DataOutputRateValue, out DataOutputRateCommand);
            for (byte i = 0; i < DataOutputRateValue.Length; i++)
            {
                if (rate == DataOutputRateValue[i])
                {
                    result = DataOutputRateCommand[i];
                }
            }
            if (result == 255)
            {
                result = 7;
            }
            return result;
        }
        /// <summary>
        /// Matches the tap string exactly against _tapValue. For V340, codes 0 to 5 are raised by 2
        /// (0 becomes 2 and 5 becomes 7), mirroring the subtraction in FinishImuSetting, and other
        /// codes are kept. For the G770 variants a match in the second value table overrides the
        /// result. No match at all gives 0.
        /// </summary>
        private static byte Tap2Command(string selectedVal)
        {
            byte result = 255;
            for (byte i = 0; i < _tapValue.Length; i++)
            {
                if (selectedVal == _tapValue[i])
                {
                    result = _tapCommand[i];
                }
            }
            if (ProductInfo.ID == ImuProductID.V340)
            {
                switch (result)
                {
                    case 0:
                        result = 2;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 6;
                        break;
                    case 5:
                        result = 7;
                        break;
                }
            }
            if (ProductInfo.ID == ImuProductID.G770PDF || ProductInfo.ID == ImuProductID.G770 && ProductInfo.Version >= 19)
            {
                for (byte i = 0; i < _tapValue.Length; i++)
                {
                    if (selectedVal == _tapValue_G370_0x2913[i])
                    {
                        result = _tapCommand[i];
                    }
                }
            }
            if (result == 255)
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Products default to the G320 rate tables; G330 and V340 use the V340 tables.
        /// FinishImuSetting and DataOutputRate2Command both read through this method, so they
        /// always use the same pair of tables.
        /// </summary>
        private static void GetDataOutputRateInfo(out double[] value, out byte[] command)
        {
            value = _dataOutputRateValueG320;
            command = _dataOutputRateCommandG320;
            if (ProductInfo.ID == ImuProductID.G330 || ProductInfo.ID == ImuProductID.V340)
            {
                value = _dataOutputRateValueV340;
                command = _dataOutputRateCommandV340;
            }
        }
    }
}
