/*
 * Drives the serial IMUs from the main form. It opens and closes each port whose Connect flag is
 * 1, attaching the read handler that suits the ConnectMode. It runs calibration, calibration
 * reset, self-test, register dump and initialization as timer-polled exchanges, detects the IMU
 * model, and writes sampled data to log files split by sample count. Connecting and Disconnecting
 * must be called with the same mode so that the handler added is the one removed. During a job the
 * read handlers only set per-IMU status, and the timer ticks act on that status, send the next
 * request and end the job by calling the matching Finish method; _nowMode routes replies and
 * _keikajikan holds the elapsed milliseconds for both job timers.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ImuLib;

namespace ImuLogger
{
    /// <summary>
    /// Main処理
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// StopSamplingメソッド
        /// </summary>
        private void StopSampling()
        {
            // Stops every IMU among the first _usableItems slots whose serial section has Connect
            // set to 1. The device is asked to stop and the port's read mode goes back to None.
            // Any open log file is closed, so it can be renamed and a later run can open a new
            // one.
            for (int imu = 0; imu < _usableItems; imu++)
            {
                if (IniCtrl._sectSerial[imu].Connect == 1)
                {
                    _deviceControllers[imu].RequestStopSampling();
                    _serials[imu].Mode = ImuLib.SerialReadMode.None;
                    if (_streamFile[imu] != null)
                    {
                        // The writer is closed and disposed before the move below, because the
                        // file cannot be renamed while this writer still holds it.
                        _streamFile[imu].Close();
                        _streamFile[imu].Dispose();
                        _streamFile[imu] = null;
                        // 20230626 #46765対応->
                        if (ErrorHappen[imu])
                        {
                            // The last four characters, the extension, are replaced by "_E.csv" to
                            // mark a log that received lost-data rows; for example log_1.csv
                            // becomes log_1_E.csv.
                            System.IO.File.Move(_logFileName[imu], _logFileName[imu].Substring(0, _logFileName[imu].Length - 4) + "_E.csv");
                        }
                        // 20230626 <-#46765対応
                    }
                }
            }
            // Runs after the loop. Passing Sampling makes Disconnecting remove the Main_ReadEvent
            // handler that Connecting added for sampling; unchecked slots are skipped there.
            DisconnectImus(ConnectMode.Sampling);
        }

        /// <summary>
        /// btnCalibration_Clickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibration_Click(object sender, EventArgs e)
        {
            // A Cancel answer, which is also what closing the dialog returns, ends here before any
            // port is opened.
            if (MessageBox.Show("Are you sure you want to execute calibration?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }
            // Calibration, reset and self-test share one connect, request and poll sequence; only
            // the mode passed differs.
            ExecuteCalibrationTest(ConnectMode.Calibration);
        }

        /// <summary>
        /// btnCalibrationReset_Clickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibrationReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to reset calibration?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }
            ExecuteCalibrationTest(ConnectMode.CalibrationReset);
        }

        /// <summary>
        /// btnSelfTest_Clickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelfTest_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to execute Self-Test?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }
            ExecuteCalibrationTest(ConnectMode.SelfTest);
        }

        /// <summary>
        /// ExecuteCalibrationTestメソッド
        /// </summary>
        /// <param name="cType"></param>
        private void ExecuteCalibrationTest(ConnectMode cType)
        {
            // Only the five modes known to the poll timer and to Main_ReadEventCalibrationSelfTest
            // are accepted. Any other mode returns before a port is touched.
            if ((cType != ConnectMode.Calibration) && (cType != ConnectMode.CalibrationReset) && (cType != ConnectMode.SelfTest) && (cType != ConnectMode.DumpRegister) && (cType != ConnectMode.Initialization))
            {
                return;
            }

            // ConnectImus shows its own message on failure and closes any port it had opened, so a
            // plain return is enough here.
            if (!this.ConnectImus(cType))
            {
                return;
            }

            // The radio buttons are set for all IMU_NUM slots from the Connect flags, not only for
            // the usable ones.
            for (int imu = 0; imu < IMU_NUM; imu++)
            {
                if (ImuLib.IniCtrl._sectSerial[imu].Connect == 1)
                {
                    _rdoImus[imu].Checked = true;
                }
                else
                {
                    _rdoImus[imu].Checked = false;
                }
            }

            // Buttons for this mode stay disabled until FinishCalibrationTest enables them again.
            this.EnabledButtons(cType, false);

            // Every slot starts at Init, and its result label is reset to a black "-". A slot that
            // gets no Ok or NG before the job ends therefore keeps showing "-".
            for (int imu = 0; imu < IMU_NUM; imu++)
            {
                this._calibrationTestStatus[imu] = CalibrationTestStatus.Init;
                switch (cType)
                {
                    case ConnectMode.Calibration:
                    case ConnectMode.CalibrationReset:
                        // Calibration and calibration reset share the calibration label.
                        this._lblCalibrations[imu].Text = "-";
                        this._lblCalibrations[imu].BackColor = Color.Black;
                        break;
                    case ConnectMode.SelfTest:
                        this._lblSelfTests[imu].Text = "-";
                        this._lblSelfTests[imu].BackColor = Color.Black;
                        break;
                    case ConnectMode.DumpRegister:
                        this._lblOptions[imu].Text = "-";
                        this._lblOptions[imu].BackColor = Color.Black;
                        // Refresh repaints the label at once, before the requests below are sent.
                        this._lblOptions[imu].Refresh();
                        break;
                    case ConnectMode.Initialization:
                        this._lblOptions[imu].Text = "-";
                        this._lblOptions[imu].BackColor = Color.Black;
                        this._lblOptions[imu].Refresh();
                        break;
                }
            }

            // _nowMode is set before any request goes out, because
            // Main_ReadEventCalibrationSelfTest chooses how to parse by this value. The tick and
            // FinishCalibrationTest use it too.
            this._nowMode = cType;
            // _keikajikan_to is the timeout in seconds, which the tick compares with _keikajikan
            // in milliseconds. It is 10 s by default and raised to 20 s below for a register dump,
            // which needs one request per two bytes across two windows.
            this._keikajikan_to = 10;
            // Requests go to every slot below _usableItems; the Connect flag is not checked in
            // this loop.
            for (int imu = 0; imu < _usableItems; imu++)
            {
                switch (cType)
                {
                    case ConnectMode.Calibration:
                        this._deviceControllers[imu].RequestStartCalibration();
                        break;
                    case ConnectMode.CalibrationReset:
                        this._deviceControllers[imu].RequestStartCalibrationReset();
                        break;
                    case ConnectMode.SelfTest:
                        this._deviceControllers[imu].RequestStartSelfTest();
                        break;
                    case ConnectMode.DumpRegister:
                        this._keikajikan_to = 20;
                        // A dump starts at address 0 of window 0. The tick advances the address,
                        // and the read handler switches to window 1.
                        _rddumpaddr[imu] = 0;
                        _rddumpwind[imu] = 0;
                        this._deviceControllers[imu].RequestDumpRegister(_rddumpwind[imu], _rddumpaddr[imu]);
                        break;
                    case ConnectMode.Initialization:
                        // 20250909 V3.11.7 #50433修正->
                        this._deviceControllers[imu].RequestInitialization(0);
                        // 20250909 V3.11.7 <-#50433修正
                        break;
                }
            }

            // The poll timer starts and the elapsed counter restarts from zero; each tick then
            // adds its interval.
            this.timCalibrationTest.Enabled = true;

            this._keikajikan = 0;
        }

        /// <summary>
        /// Main_ReadEventCalibrationSelfTestメソッド
        /// </summary>
        /// <param name="id"></param>
        /// <param name="msg"></param>
        /// <param name="length"></param>
        private void Main_ReadEventCalibrationSelfTest(int id, byte[] msg, int length)
        {
            // Runs for each reply on a port that Connecting subscribed for calibration, reset,
            // self-test, dump or initialization. It only updates _calibrationTestStatus and the
            // dump buffers; the tick acts on them.
            DeviceController deviceController = this._deviceControllers[id];
            // 20250730 V3.11.5 #50414対応->
            switch (this._nowMode)
            {
                case ConnectMode.Calibration:
                case ConnectMode.CalibrationReset:
                case ConnectMode.SelfTest:
                    {
                        // The parsed response moves the slot to Running, Done, Ok or NG. Any other
                        // response leaves the status unchanged.
                        switch (deviceController.ParseBytes(msg))
                        {
                            case DeviceController.Response.CalibrationRunning:
                            case DeviceController.Response.SelfTestRunning:
                                this._calibrationTestStatus[id] = CalibrationTestStatus.Running;
                                break;
                            case DeviceController.Response.CalibrationDone:
                            case DeviceController.Response.SelfTestDone:
                                this._calibrationTestStatus[id] = CalibrationTestStatus.Done;
                                break;
                            case DeviceController.Response.CalibrationOk:
                            case DeviceController.Response.SelfTestOk:
                                this._calibrationTestStatus[id] = CalibrationTestStatus.Ok;
                                break;
                            case DeviceController.Response.CalibrationNG:
                            case DeviceController.Response.SelfTestNG:
                                this._calibrationTestStatus[id] = CalibrationTestStatus.NG;
                                break;
                        }
                        break;
                    }
                // 20230329 V3.6.2 #46043対応->
                case ConnectMode.DumpRegister:
                    {
                        // A dump reply is used only when it is four bytes long. msg[0] is the
                        // address within the window, and msg[2] and msg[1] go to that address and
                        // the next one in _rdregister, with window 1 shifted up by 128. For
                        // example, window 1 with msg[0] = 4 stores msg[2] at 132 and msg[1] at
                        // 133.
                        if (length == 4)
                        {
                            _rdregister[id, msg[0] + (_rddumpwind[id] == 0? 0 : 128)] = msg[2]; 
                            _rdregister[id, msg[0] + 1 + (_rddumpwind[id] == 0 ? 0 : 128) ] = msg[1];
                            // An address of 126 or more ends a window. After window 0 the address
                            // is reset and window 1 is read the same way. After window 1 the slot
                            // is Ok, with entries 0 to 255 that WriteDumpRegisterFile reads.
                            if (msg[0] >= 126)
                            {
                                if (_rddumpwind[id] == 0)
                                {
                                    this._calibrationTestStatus[id] = CalibrationTestStatus.ReadReg;
                                    _rddumpaddr[id] = 0;
                                    _rddumpwind[id] = 1;
                                }
                                else { this._calibrationTestStatus[id] = CalibrationTestStatus.Ok; }
                            }
                            else
                            {
                                // Any lower address keeps the slot in ReadReg, so the next tick
                                // asks for the following pair.
                                this._calibrationTestStatus[id] = CalibrationTestStatus.ReadReg;
                            }
                        }
                        break;
                    }
                // 20230329 V3.6.2 <-#46043対応
                case ConnectMode.Initialization:
                    // For the four product IDs listed, a reply starting with 10 sets step 1 while
                    // bit 3 (mask 8) of msg[1] is set, and step 2 once it is clear. A reply
                    // starting with 4 gives the result: bit 0 set means NG, clear means Ok.
                    if ((ImuLib.ProductInfo.ID == ImuProductID.ADIS16500) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16505) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16507) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16495))
                    {
                        if (msg[0] == 10)
                        {
                            if ((msg[1] & 8) == 8)
                            {
                                this._calibrationTestStatus[id] = CalibrationTestStatus.InitializationRunningStep1;
                            }
                            else
                            {
                                this._calibrationTestStatus[id] = CalibrationTestStatus.InitializationRunningStep2;
                            }
                        }
                        else if (msg[0] == 4)
                        {
                            if ((msg[1] & 1) == 1)
                            {
                                this._calibrationTestStatus[id] = CalibrationTestStatus.NG;
                            }
                            else
                            {
                                this._calibrationTestStatus[id] = CalibrationTestStatus.Ok;
                            }
                        }
                    }
                    else if (msg[0] == 10)
                    {
                        // Other products test bit 4 (mask 16) instead and never reach Ok in this
                        // handler; the tick marks them Ok after sending the step 2 request.
                        if ((msg[1] & 16) == 16)
                        {
                            this._calibrationTestStatus[id] = CalibrationTestStatus.InitializationRunningStep1;
                        }
                        else
                        {
                            this._calibrationTestStatus[id] = CalibrationTestStatus.InitializationRunningStep2;
                        }
                    }
                    break;
            }
            // 20250730 V3.11.5 <-#50414対応
        }

        /// <summary>
        /// timCalibrationTest_Tickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timCalibrationTest_Tick(object sender, EventArgs e)
        {
            // timeStop stays true only when no slot is in Running, Done, ReadReg or one of the two
            // initialization steps. A slot still in Init, or already at Ok or NG, does not keep
            // the job going.
            bool timeStop = true;
            // Elapsed milliseconds are counted from the timer interval, not read from the clock.
            this._keikajikan += this.timCalibrationTest.Interval;
            // Timeout example: with _keikajikan_to = 10 and a 100 ms interval, the 101st tick
            // reaches 10100 > 10000 and ends the job with whatever status each slot holds.
            if (this._keikajikan > this._keikajikan_to * 1000)
            {
                this.FinishCalibrationTest();
                return;
            }

            // Each slot's status chooses the next request: Running asks for the calibration state
            // and Done for the diagnostics state. The replies then move the status on.
            for (int id = 0; id < _usableItems; id++)
            {
                if (this._calibrationTestStatus[id] == CalibrationTestStatus.Running)
                {
                    this._deviceControllers[id].RequestReadCalibration();
                    timeStop = false;
                }
                else if (this._calibrationTestStatus[id] == CalibrationTestStatus.Done)
                {
                    this._deviceControllers[id].RequestReadDiagnosticsState();
                    timeStop = false;
                }
                // 20230329 V3.6.2 #46043対応->
                else if (this._calibrationTestStatus[id] == CalibrationTestStatus.ReadReg)
                {
                    // Requests the current pair and then advances by 2, since each reply carries
                    // two bytes. The read handler resets the address when it switches windows.
                    this._deviceControllers[id].RequestDumpRegister(_rddumpwind[id], _rddumpaddr[id]);
                    _rddumpaddr[id] += 2;
                    timeStop = false;
                }
                // 20230329 V3.6.2 <-#46043対応
                else if (this._calibrationTestStatus[id] == CalibrationTestStatus.InitializationRunningStep1)
                {
                    // Step 1 re-sends its request on every tick until a reply moves the slot to
                    // step 2. The argument is 0x01 for the listed product IDs and 0x03 for the
                    // others.
                    if ((ImuLib.ProductInfo.ID == ImuProductID.ADIS16500) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16505) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16507) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16495))
                    {
                        this._deviceControllers[id].RequestInitialization(0x01);
                    }
                    else
                    {
                        this._deviceControllers[id].RequestInitialization(0x03);
                    }
                    timeStop = false;
                }
                else if (this._calibrationTestStatus[id] == CalibrationTestStatus.InitializationRunningStep2)
                {
                    if ((ImuLib.ProductInfo.ID == ImuProductID.ADIS16500) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16505) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16507) || (ImuLib.ProductInfo.ID == ImuProductID.ADIS16495))
                    {
                        this._deviceControllers[id].RequestInitialization(0x02);
                    }
                    else
                    {
                        // For other products the 0x04 request ends the sequence, and the slot is
                        // set to Ok without waiting for a reply. The listed IDs wait for the reply
                        // starting with 4 instead.
                        this._deviceControllers[id].RequestInitialization(0x04);
                        this._calibrationTestStatus[id] = CalibrationTestStatus.Ok;
                    }
                    timeStop = false;
                }
            }

            // A slot is still in progress, so the timer keeps running.
            if ( !timeStop )
            {
                return;
            }
            // All slots are settled, so the job ends before the timeout.
            this.FinishCalibrationTest();
            if (this._nowMode == ConnectMode.Initialization)
            {
                // After initialization of a product outside the listed IDs, the results are shown
                // and then the whole application is restarted with Application.Restart.
                if ((ImuLib.ProductInfo.ID != ImuProductID.ADIS16500) && (ImuLib.ProductInfo.ID != ImuProductID.ADIS16505) && (ImuLib.ProductInfo.ID != ImuProductID.ADIS16507) && (ImuLib.ProductInfo.ID != ImuProductID.ADIS16495))
                {
                    Application.Restart();
                }
            }
        }

        /// <summary>
        /// FinishCalibrationTestメソッド
        /// </summary>
        private void FinishCalibrationTest()
        {
            // The timer is stopped first so that no further tick sends requests. The ports are
            // disconnected with _nowMode, so the handler that Connecting added is removed.
            this.timCalibrationTest.Enabled = false;
            this.DisconnectImus(this._nowMode);
            // Only Ok and NG change a label. Any other final status, for example after a timeout,
            // leaves the black "-" set when the job started.
            for (int id = 0; id < _usableItems; id++)
            {
                switch (this._nowMode)
                {
                    case ConnectMode.Calibration:
                        if (this._calibrationTestStatus[id] == CalibrationTestStatus.Ok)
                        {
                            this._lblCalibrations[id].Text = "OK";
                            this._lblCalibrations[id].BackColor = Color.Blue;
                        }
                        else if (this._calibrationTestStatus[id] == CalibrationTestStatus.NG)
                        {
                            this._lblCalibrations[id].Text = "NG";
                            this._lblCalibrations[id].BackColor = Color.Red;
                        }
                        break;
                    case ConnectMode.CalibrationReset:
                        if (this._calibrationTestStatus[id] == CalibrationTestStatus.Ok)
                        {
                            // A successful reset shows "-" rather than OK and keeps the black
                            // background.
                            this._lblCalibrations[id].Text = "-";
                        }
                        else if (this._calibrationTestStatus[id] == CalibrationTestStatus.NG)
                        {
                            this._lblCalibrations[id].Text = "NG";
                            this._lblCalibrations[id].BackColor = Color.Red;
                        }
                        break;
                    case ConnectMode.SelfTest:
                        if (this._calibrationTestStatus[id] == CalibrationTestStatus.Ok)
                        {
                            this._lblSelfTests[id].Text = "OK";
                            this._lblSelfTests[id].BackColor = Color.Blue;
                        }
                        else if (this._calibrationTestStatus[id] == CalibrationTestStatus.NG)
                        {
                            this._lblSelfTests[id].Text = "NG";
                            this._lblSelfTests[id].BackColor = Color.Red;
                        }
                        break;
                    // 20230329 V3.6.2 #46043対応->
                    case ConnectMode.DumpRegister:
                        if (this._calibrationTestStatus[id] == CalibrationTestStatus.Ok)
                        {
                            // The dump file is written only for an Ok slot. Its boolean result is
                            // not used here, because a write error is already reported by its own
                            // message box.
                            this.WriteDumpRegisterFile(id,this._rdregister);
                            this._lblOptions[id].Text = "OK";
                            this._lblOptions[id].BackColor = Color.Blue;
                        }
                        else if (this._calibrationTestStatus[id] == CalibrationTestStatus.NG)
                        {
                            this._lblOptions[id].Text = "NG";
                            this._lblOptions[id].BackColor = Color.Red;
                        }
                        
                        break;
                    // 20230329 V3.6.2 <-#46043対応
                    case ConnectMode.Initialization:
                        // Initialization results appear in the options label, the same label the
                        // dump uses.
                        if (this._calibrationTestStatus[id] == CalibrationTestStatus.Ok)
                        {
                            this._lblOptions[id].Text = "OK";
                            this._lblOptions[id].BackColor = Color.Blue;
                        }
                        else if (this._calibrationTestStatus[id] == CalibrationTestStatus.NG)
                        {
                            this._lblOptions[id].Text = "NG";
                            this._lblOptions[id].BackColor = Color.Red;
                        }
                        break;
                }
            }
            // Buttons disabled by ExecuteCalibrationTest are enabled again.
            this.EnabledButtons(this._nowMode, true);
        }


        //20230329 V3.6.2 #46043対応->
        private bool WriteDumpRegisterFile(int id, byte[,] regdata)
        {
            // Writes one IMU's 256 dump bytes as S-record text: 16 S1 records of 16 bytes each, at
            // addresses 0x0000 to 0x00F0, with no header or end record. Returns false after a
            // message box if the file cannot be created or written.
            bool success = true;
            // The local time of the call, to the second, becomes part of the file name.
            DateTime now = System.DateTime.Now;
            int address = 0;
            int checksum = 0;
            // The file goes inside the FilePath folder. IMU 0 gives a name starting "DUMP_1_", and
            // an existing file of the same name is overwritten.
            string fileName = Path.Combine(ImuLib.IniCtrl._sectLog.FilePath, "DUMP_" + (id + 1).ToString("d") + "_" + now.ToString("yyMMdd_HHmmss") + ".mot");
            string errorMessage = string.Empty;
            try
            {
                using (StreamWriter sW = new StreamWriter(fileName, false, System.Text.Encoding.Default))
                {
                    for (int i = 0; i < 16; i++)
                    {
                        // 19 (0x13) is the S1 byte count: two address bytes, sixteen data bytes
                        // and one checksum byte. The same value also starts the checksum sum.
                        checksum = 19;
                        string record = "S1" + checksum.ToString("X2") + address.ToString("X4");
                        checksum += (address >> 8);
                        // Both address bytes join the sum. The address keeps counting across
                        // records, so record i starts at i * 16.
                        checksum += (address & 0xFF);
                        for (int j = 0; j < 16; j++)
                        {
                            record += regdata[id, address].ToString("X2");
                            checksum += regdata[id, address];

                            address++;
                        }
                        // The checksum is the one's complement of the low byte of the sum. For a
                        // record at 0x0000 with all data zero, the sum is 19 and the checksum is
                        // 0xEC, so the line reads S1130000, then 32 zeros, then EC.
                        checksum = ~(checksum & 0xFF) & 0xFF;

                        record += checksum.ToString("X2");

                        sW.WriteLine(record);
                    }


                    sW.Close();
                }

            }
            catch (IOException ex)
            {
                // Only these three exception types become a message; any other exception leaves
                // the method.
                errorMessage = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                errorMessage = ex.Message;
            }
            catch (ArgumentException ex)
            {
                errorMessage = ex.Message;
            }




            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(string.Format(this._cult, "Create file error.\n{0}\n{1}", fileName, errorMessage), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// ExecuteDetectModelメソッド
        /// </summary>
        public bool ExecuteDetectModel(IDetectModel detectModelObj)
        {
            try
            {
                // The found flag is cleared and the caller's object is kept, because
                // FinishDetectModel reports back to it when the timer ends detection.
                this._detectModelStatus = false;
                this._detectModelObj = detectModelObj;
                bool isFound = false;
                // Only one IMU is used: the first slot below _usableItems that connects with the
                // DetectModel handler becomes _connectedImuNo. Unchecked slots and slots whose
                // port fails to open are passed over.
                for (int imu = 0; imu < _usableItems; imu++)
                {
                    if (Connecting(imu, ConnectMode.DetectModel) == ConnectError.NoErr)
                    {
                        this._connectedImuNo = imu;
                        isFound = true;
                        break;
                    }
                }

                // No IMU could be connected. False is returned without a message, and no port is
                // left open.
                if (!isFound)
				{
                    return false;
				}

                // _nowMode must be DetectModel before the request is sent, because
                // Main_ReadEventDetectModel ignores replies in any other mode.
                this._nowMode = ConnectMode.DetectModel;
                DeviceController.RequestDetectModel(this._serials[this._connectedImuNo]);

                detectModelObj.EnabledButtonsDetectModel(false);

                // timDetectModel polls _detectModelStatus and ends detection after 8 s at most.
                this.timDetectModel.Enabled = true;

                this._keikajikan = 0;
                return true;

            }
            catch (IOException)
            {
                // An IOException while connecting or sending closes every port opened for
                // detection and returns false; the timer is not started in that case.
                DisconnectImus(ConnectMode.DetectModel);
            }
            return false;

        }

        /// <summary>
        /// Main_ReadEventDetectModelメソッド
        /// </summary>
        /// <param name="id"></param>
        /// <param name="msg"></param>
        /// <param name="length"></param>
        private void Main_ReadEventDetectModel(int id, byte[] msg, int length)
        {

            // Replies that arrive after the mode has changed are dropped.
            if (this._nowMode != ConnectMode.DetectModel)
            {
                return;
            }

            // The controller of _connectedImuNo is used whatever id the event carries, because
            // detection talks to one IMU only.
            DeviceController deviceController = this._deviceControllers[this._connectedImuNo];
            DeviceController.Response response = deviceController.ParseBytes(msg);
            // Detection can take several steps. For some IDs the first answer is not final, so a
            // further query goes out on the same port, and its reply arrives here again as a
            // different response type. Responses of any other type are ignored.
            if (response == DeviceController.Response.DetectModel)
            {
                if (deviceController._ID == ImuProductID.ADIS16495)
                {
                    DeviceController.RequestDetectProdId(this._serials[this._connectedImuNo]);
                    return;
                }
                else if (deviceController._ID == ImuProductID.ADIS16364)
                {
                    DeviceController.RequestG364DetectProdId(this._serials[this._connectedImuNo]);
                    return;
                }
                else if (deviceController._ID == ImuProductID.ADIS16477 || deviceController._ID == ImuProductID.ADIS16497_1)
                {
					DeviceController.RequestDetectModelG330G366(this._serials[_connectedImuNo]);        
                    return;
                }
                else
                {
                    // A final ID is copied to ProductInfo.ID and the model's ini data is loaded.
                    // Setting _detectModelStatus afterwards lets the next tick end detection.
                    ProductInfo.ID = deviceController._ID;
                    this._iniCtrl.SetSectionModelData();
                    this._detectModelStatus = true;
                    return;
                }
            }
            else if (response == DeviceController.Response.DetectProdId)
            {
                // This ID needs one more query on the same port before it is final.
                if (deviceController._ID == ImuProductID.ADIS16500)
                {
                    DeviceController.RequestG364DetectProdId(this._serials[this._connectedImuNo]);
                    return;
                }
                else
                {
                    ProductInfo.ID = deviceController._ID;
                    this._iniCtrl.SetSectionModelData();
                    this._detectModelStatus = true;
                    return;
                }
            }
            else if (response == DeviceController.Response.DetectG364ProdId || response == DeviceController.Response.DetectSwitchReg)
            {
                // These two reply types are final for every ID.
                ProductInfo.ID = deviceController._ID;
                this._iniCtrl.SetSectionModelData();
                this._detectModelStatus = true;
                return;
            }
        }

        /// <summary>
        /// timDetectModel_Tick
        /// </summary>
        private void timDetectModel_Tick(object sender, EventArgs e)
        {
            // Timeout is 8000 ms, counted by tick intervals. With 100 ms ticks, the 81st tick
            // (8100 ms) ends detection even without a result, and ProductInfo.ID then keeps its
            // earlier value.
            int timeoutSpan = 8000;

            // _keikajikan is the same counter the calibration timer uses; ExecuteDetectModel
            // resets it.
            this._keikajikan += this.timDetectModel.Interval;
            if (this._keikajikan > timeoutSpan)
            {
                this.FinishDetectModel();
                return;
            }

            // Once the read handler sets the flag, detection ends on the next tick.
            if (!this._detectModelStatus)
            {
                return;
            }
            this.FinishDetectModel();
        }

        /// <summary>
        /// FinishDetectModel
        /// </summary>
        private void FinishDetectModel()
        {
            // Only the one IMU used for detection is disconnected, with the DetectModel mode so
            // that its handler is removed.
            this.timDetectModel.Enabled = false;
            this.Disconnecting(this._connectedImuNo, this._nowMode);
            if (this._detectModelObj != null)
            {
                // The caller's buttons are enabled again, and it is told that detection has ended.
                this._detectModelObj.EnabledButtonsDetectModel(true);
                this._detectModelObj.FinishDetectModel();
            }
        }

        /// <summary>
        /// ConnectImusメソッド
        /// </summary>
        /// <param name="cmode"></param>
        /// <returns></returns>
        private bool ConnectImus(ConnectMode cmode)
        {
            bool result = false;
            ConnectError portErr = ConnectError.NoErr;
            ConnectError connectErr = ConnectError.NoErr; 
            int errorImuNo = 0;
            bool isConnectOk = false;
            // Each slot is connected in turn. Unchecked slots return CheckOff and are skipped, and
            // the first OpenErr stops the loop with its 1-based IMU number. For example, if slots
            // 0 and 1 are checked and slot 1 fails, errorImuNo = 2, and slot 0, already open, is
            // closed again below.
            for (int imu = 0; imu < _usableItems; imu++)
            {
                portErr = this.Connecting(imu, cmode);
                if (portErr != ConnectError.CheckOff)
                {
                    if (portErr == ConnectError.OpenErr)
                    {
                        errorImuNo = imu + 1;
                        break;
                    }
                    else
                    {
                        isConnectOk = true;
                    }
                }
            }
            // portErr holds the last result, and it is OpenErr only when the loop broke on it.
            // Otherwise the result is AllCheckOff if no slot connected, or NoErr if at least one
            // did, even when a later slot was unchecked.
            if (portErr == ConnectError.OpenErr)
            {
                connectErr = ConnectError.OpenErr;
            }
            else if( !isConnectOk)
            {
                connectErr = ConnectError.AllCheckOff;
            }
            else
            {
                connectErr = ConnectError.NoErr;
            }

            switch (connectErr)
            {
                case ConnectError.NoErr:
                    result = true;
                    break;
                case ConnectError.OpenErr:
                    // Ports opened earlier in the loop are closed before the message is shown.
                    this.DisconnectImus(cmode);
                    MessageBox.Show(string.Format(this._cult, "COM port open error. IMU No{0}", errorImuNo), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    result = false;
                    break;
                case ConnectError.CheckOff:
                case ConnectError.AllCheckOff:
                    MessageBox.Show("without connect IMU.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Connectingメソッド
        /// </summary>
        /// <param name="imu"></param>
        /// <param name="delegateType"></param>
        /// <returns></returns>
        private ConnectError Connecting(int imu, ConnectMode delegateType)
        {
            // An unchecked slot is left alone and reports CheckOff.
            if (IniCtrl._sectSerial[imu].Connect != 1)
            {
                return ConnectError.CheckOff;
            }

            // Port, data bits, parity and stop bits come from the IMU's own section, while the
            // baud rate is one shared setting for all IMUs.
            this._serials[imu].Init(IniCtrl._sectSerial[imu].Port, IniCtrl._sectSerialConfig.Baudrate, IniCtrl._sectSerial[imu].Databit, IniCtrl._sectSerial[imu].Parity, IniCtrl._sectSerial[imu].Stopbit);

            // The handler added here must be removed by Disconnecting with the same mode. Dump and
            // initialization share the calibration handler, and a mode not listed subscribes
            // nothing.
            switch (delegateType)
            {
                case ConnectMode.Sampling:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEvent);
                    break;
                case ConnectMode.Calibration:
                case ConnectMode.CalibrationReset:
                case ConnectMode.SelfTest:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventCalibrationSelfTest);
                    break;
                case ConnectMode.ImuSetting:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventImuSetting);
                    break;
                case ConnectMode.Register:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventRegisterSetting);
                    break;
                case ConnectMode.DetectModel:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventDetectModel);
                    break;
                case ConnectMode.ProdIDMode:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventProdID);
                    break;
                case ConnectMode.DumpRegister:
                case ConnectMode.Initialization:
                    this._serials[imu].ReadEvent += new ReadDelegate(Main_ReadEventCalibrationSelfTest);
                    break;
            }

            this._serials[imu].Mode = ImuLib.SerialReadMode.None;

            // On failure the handler is removed again, so a retry does not subscribe it twice.
            if (!this._serials[imu].Open())
            {
                this.Disconnecting(imu, delegateType);
                return ConnectError.OpenErr;
            }
            // After a successful open, the reset request goes out before the read thread starts,
            // so every job begins with this request on the port.
            DeviceController.RequestResetConfigMode(this._serials[imu]);
            this._serials[imu].StartReadThread();
            return ConnectError.NoErr;
        }

        /// <summary>
        /// DisconnectImusメソッド
        /// </summary>
        /// <param name="cmode"></param>
        private void DisconnectImus(ConnectMode cmode)
        {
            // Passes each slot below _usableItems to Disconnecting, which skips unchecked ones.
            for (int imu = 0; imu < _usableItems; imu++)
            {
                Disconnecting(imu, cmode);
            }
        }

        /// <summary>
        /// Disconnectingメソッド
        /// </summary>
        /// <param name="imu"></param>
        /// <param name="delegateType"></param>
        private void Disconnecting(int imu, ConnectMode delegateType)
        {
            // Unchecked slots were never opened by Connecting, so they are skipped here.
            if (IniCtrl._sectSerial[imu].Connect != 1 )
            {
                return;
            }
            // 20220627 #44263再クローズしないように->
            if (_serials[imu].IsOpen())
            {
                this._serials[imu].Close();
            }
            // 20220627 #44263再クローズしないようにに<-
            switch (delegateType)
            {
                case ConnectMode.Sampling:
                    // A delegate with the same target and method equals the one Connecting added,
                    // so -= removes that subscription.
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEvent);
                    break;
                case ConnectMode.Calibration:
                case ConnectMode.CalibrationReset:
                case ConnectMode.SelfTest:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventCalibrationSelfTest);
                    break;
                case ConnectMode.ImuSetting:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventImuSetting);
                    break;
                case ConnectMode.Register:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventRegisterSetting);
                    break;
                case ConnectMode.DetectModel:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventDetectModel);
                    break;
                case ConnectMode.ProdIDMode:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventProdID);
                    break;
                case ConnectMode.DumpRegister:
                case ConnectMode.Initialization:
                    this._serials[imu].ReadEvent -= new ReadDelegate(Main_ReadEventCalibrationSelfTest);
                    break;
            }
        }

        /// <summary>
        /// ファイル分割を行う
        /// </summary>
        /// <param name="id">装着位置</param>
        private void DivideFile(int id)
        {
            // Runs before every write. When splitting is active (_divideNumber above 0) and the
            // current file already holds DevideSamples rows, it closes that file and opens the
            // next one. With DevideSamples = 1000, the 1001st row is the first row of the new
            // file.
            if (_divideNumber[id] > 0 && _fileWriteSamples[id] >= IniCtrl._sectLog.DevideSamples)
            {
                _streamFile[id].Close();
                _streamFile[id].Dispose();
                _streamFile[id] = null;

                // 20230626 #46765対応->
                if (ErrorHappen[id])
                {
                    // The finished part is marked with _E.csv if lost-data rows went into it. The
                    // flag is then cleared, so the next part starts unmarked.
                    System.IO.File.Move(_logFileName[id], _logFileName[id].Substring(0, _logFileName[id].Length - 4) + "_E.csv");
                    ErrorHappen[id] = false;
                }
                // 20230626 <-#46765対応

                // 連番の桁数を取得する
                int number = _divideNumber[id] - 1;
                // The name is taken to end in "_", the previous number and ".csv": 6 characters
                // for a one-digit number and one more per extra digit. Example: _divideNumber = 11
                // gives number = 10 and suffixLength = 7, so "..._10.csv" becomes "..._11.csv" and
                // _divideNumber becomes 12.
                int suffixLength = 6;
                while (number > 9)
                {
                    number /= 10;
                    suffixLength++;
                }

                // 元々のファイル名の後ろ(ファイルの若番から)を連番に置き換える
                _logFileName[id] = _logFileName[id].Substring(0, _logFileName[id].Length - suffixLength) + string.Format(this._cult, "_{0:D}.csv", _divideNumber[id]++);

                // The row count restarts for the new part, which is created fresh and overwrites
                // any file of that name.
                _fileWriteSamples[id] = 0;

                _streamFile[id] = new StreamWriter(_logFileName[id], false, Encoding.Default);
            }
        }

        /// <summary>
        /// Main_ReadEventメソッド
        /// </summary>
        /// <param name="id"></param>
        /// <param name="msg"></param>
        /// <param name="length"></param>
        private void Main_ReadEvent(int id, byte[] msg, int length)
        {
            // Replies come from the port's read thread. Invoke re-runs this method on the UI
            // thread and waits for it, so parsing, file writes and control updates all happen on
            // the UI thread.
            if ( this.txSamples.InvokeRequired )
            {
                Invoke(new Main_ReadEventCallback(Main_ReadEvent), new object[] { id, msg, length });
            }
            else
            {
                this._counter++;        // 360時間で漸く20億！
                // ret decides what is written: 0 writes the parsed sample, 1 writes lost-data rows
                // and then the sample, and any other value writes nothing and only shows the
                // data-error label.
                int ret = this._parsers[id].ParseBytes(msg, length);
                string sensstr;
                if (ImuLib.IniCtrl._sectLog.SaveOn == 1)
                {
                    LogUnitType unit = IniCtrl._sectLog.Unit;
                    // With saving on but no file open, the message ends here, and the display
                    // below is not updated either.
                    if (this._streamFile[id] == null)
                    {
                        return;
                    }
                    else if (ret == 0)
                    {
                        // The row is formatted in the unit chosen in the log settings. DivideFile
                        // is called before each write, so a part can end between any two rows,
                        // even between lost-data rows and the sample that follows.
                        sensstr = this._parsers[id].JoinStrings(unit);
                        // 20221219 V3.4.6 UI3の不具合不具合対応 ->
                        DivideFile(id);
                        this._streamFile[id].WriteLine(sensstr);
                        // 20221219 V3.4.6 UI3の不具合不具合対応 <-
                        _fileWriteSamples[id]++;
                    }
                    else if( ret == 1)
                    {
                        if (!this.lblDataErrDisp.Visible)
                        {
                            this.lblDataErrDisp.Visible = true;
                        }

                        // Unless the ResetCount setting holds the text "ResetCount", one
                        // ErrorStrings row is written until LostDataCounter reaches 0. ErrorHappen
                        // marks the file for the _E rename.
                        if (IniCtrl._sectImuConfig.ResetCount != "ResetCount")
                        {
                            while (this._parsers[id].LostDataCounter > 0)
                            {
                                sensstr = this._parsers[id].ErrorStrings(unit);
                                // 20221219 V3.4.6 UI3の不具合不具合対応 ->
                                DivideFile(id);
                                ErrorHappen[id] = true;
                                this._streamFile[id].WriteLine(sensstr);
                                // 20221219 V3.4.6 UI3の不具合不具合対応 <-
                                _fileWriteSamples[id]++;
                            }
                        }
                        sensstr = this._parsers[id].JoinStrings(unit);
                        // 20221219 V3.4.6 UI3の不具合不具合対応 ->
                        DivideFile(id);
                        this._streamFile[id].WriteLine(sensstr);
                        // 20221219 V3.4.6 UI3の不具合不具合対応 <-
                        _fileWriteSamples[id]++;
                    }
                    else
                    {
                        if (!this.lblDataErrDisp.Visible)
                        {
                            this.lblDataErrDisp.Visible = true;
                        }
                    }
                }
                // For 32-bit output the upper 16 bits of the gyro X value are taken (shift of 16);
                // otherwise the value is cast to short unchanged.
                int shift = ProductInfo.IsFormat32bit ? 0x10 : 0;
                this._parsers[id].Sens.GX16Dec = (short)(this._parsers[id].Sens.GXDec >> shift);
                // The filter-setting warning appears only when X, Y and Z all equal
                // IMU_WRONG_SETTING_VALUE. Y and Z are converted only after X matches, and
                // _rangeOverSettingFlag keeps the warning from showing again.
                if (!this._rangeOverSettingFlag && this._parsers[id].Sens.GX16Dec == IMU_WRONG_SETTING_VALUE)
                {
                    this._parsers[id].Sens.GY16Dec = (short)(this._parsers[id].Sens.GYDec >> shift);
                    this._parsers[id].Sens.GZ16Dec = (short)(this._parsers[id].Sens.GZDec >> shift);
                    if ((this._parsers[id].Sens.GY16Dec == IMU_WRONG_SETTING_VALUE) && (this._parsers[id].Sens.GZ16Dec == IMU_WRONG_SETTING_VALUE))
                    {
                        this._rangeOverSettingFlag = true;
                        MessageBox.Show(string.Format(this._cult, this.ErrorMessageFilterSettingError), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    }
                }
                // Only the IMU selected in the combo box updates the sample count and the graphs;
                // the others stop here after logging.
                if (id != this._cmbSelectedIndex)
                {
                    // 20200909 V3.0.5 全部表示グラフがおかしい対応 元に戻す
                    return;
                }
                // The display is throttled. With _refreshValue = 9, the counter passes 9 on every
                // 10th message of the selected IMU, and then the count text is refreshed and the
                // counter reset.
                this._refreshCounter++;
                if (this._refreshCounter > this._refreshValue)
                {
                    // _counter counts messages from all IMUs and is shown with group separators in
                    // _cult.
                    this.txSamples.Text = this._counter.ToString("N0", this._cult);
                    this._refreshCounter = 0;
                    // 20180904 データ送信からグラフ表示までのリードタイムを短くする ->
                    if (!this.LogMode )
                    {
                        // In log mode the numeric display and the three graph windows get no new
                        // values.
                        InputData(this._parsers[this._cmbSelectedIndex].Sens);
                        this._g.InputData(this._parsers[this._cmbSelectedIndex].Sens);
                        this._ga.InputData(this._parsers[this._cmbSelectedIndex].Sens);
                        this._ge.InputData(this._parsers[this._cmbSelectedIndex].Sens);
                    }
                    // 20180904 データ送信からグラフ表示までのリードタイムを短くする <-
                }
            }
        }
        /// <summary>
        /// InputDataメソッド
        /// </summary>
        /// <param name="sensorVal"></param>
        private void InputData(ImuLib.SensorVal sensorVal)
        {
            // Only the latest values are kept; enabling timRefresh lets its handler show them.
            _dispSensorValues = sensorVal;
            timRefresh.Enabled = true;
        }

        /// <summary>
        /// BtnExit_Clickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Settings are saved before Close, even if FormClosing then cancels the close.
            this._iniCtrl.Save();
            this.Close();
        }

        /// <summary>
        /// Main_FormClosingメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while sampling runs (the button then shows the stop label), while
            // a ReadAll register read is in progress, or while keepTab is false. Only an allowed
            // close saves the settings.
            if (this.BtnSampling.Text == SamplingLabel.Stop)
            {
                e.Cancel = true;
                return;
            }
            if (this._registerMode == RegisterMode.ReadAll)
            {
                e.Cancel = true;
                return;
            }
            if (!keepTab)
            {
                e.Cancel = true;
                return;
            }
            // 20200622 V3.0.4 PC終了時、 Com Portを閉じる->
            this._iniCtrl.Save();
            // 20200622 V3.0.4 <-PC終了時、 Com Portを閉じる
        }

        /// <summary>
        /// BtnGraph_Clickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGraph_Click(object sender, EventArgs e)
        {
            // The graph form is shown without blocking this form and is brought to the front.
            this._g.StartPosition = FormStartPosition.CenterParent;
            this._g.Show();
            this._g.Activate();
        }

        /// <summary>
        /// timElapsed_Tickメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timElapsed_Tick(object sender, EventArgs e)
        {
            // 20140627 #36329 対応->
            if (timElapsed.Tag.ToString() == "") {
                // An empty Tag means a run is under way: with termination control the box counts
                // down to _endTicks, otherwise it counts up from _startTicks. A non-empty Tag
                // means the run is waiting for StartTime.
                if (IniCtrl._sectMeasureControl.TerminationControl)
                {
                    // Format example: 1 day, 2 h, 3 min and 4.5 s shows as 1.02:03:04.5.
                    TimeSpan ts = new TimeSpan(_endTicks - System.DateTime.Now.Ticks);
                    // 20221006 #45688修正->
                    txElapsedTime.Text = ts.ToString("d\\.hh\\:mm\\:ss\\.f", this._cult);
                    // 20221006 #45688修正<-
                    //終了時刻を迎えた場合
                    if (System.DateTime.Now.Ticks > _endTicks)
                    {
                        // Once the end time has passed, the sampling button handler is called, the
                        // same as a click while sampling.
                        BtnSampling_Click(sender, e);
                    }
                }
                else
                {
                    // Without an end time, only the time elapsed since _startTicks is shown.
                    TimeSpan ts = new TimeSpan(System.DateTime.Now.Ticks - this._startTicks);
                    // 20221006 #45688修正->
                    txElapsedTime.Text = ts.ToString("d\\.hh\\:mm\\:ss\\.f", this._cult);
                    // 20221006 #45688修正<-
                }
                // 20140627 #36329 <-
            } else {
                //取得は開始時刻
                TimeSpan ts = new TimeSpan(IniCtrl._sectMeasureControl.StartTime.Ticks - System.DateTime.Now.Ticks);
                // 20221006 #45688修正->
                txElapsedTime.Text = ts.ToString("d\\.hh\\:mm\\:ss\\.f", this._cult);
                // 20221006 #45688修正<-

                //開始時刻を迎えた場合
                if (IniCtrl._sectMeasureControl.StartTime <= System.DateTime.Now) {
                    // Tried once: a start that fails leaves the wait, and one that works restarts
                    // the timer.
                    timElapsed.Tag = "";
                    timElapsed.Enabled = false;
                    BtnSampling_Click(sender, e);
                    // The sampling button is enabled again after the start attempt, whatever its
                    // outcome.
                    BtnSampling.Enabled = true;
                }
            }
        }
    }
}
