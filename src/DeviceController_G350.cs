/*
 * Drives the G350-family register set through the shared command helpers: each register has a Send
 * helper that builds a three-byte command, and some also have a Read decoder for the reply. The
 * Request* methods chain writes and reads in a fixed order, and the configuration routines all
 * begin by writing 0x02 to MODE_CTRL's high byte. ParseBytes routes replies by their first byte to
 * the decoders and falls back to the base detection decoders. Calibration and self-test replies
 * are interpreted by _nowMode, which the start routines set before sending.
 */
using System;

using ImuLib;

namespace ImuLogger
{
    /// <summary>
    /// Created by CreateDeviceController when ProductInfo.ID is G350 or G365.
    /// </summary>
    internal class DeviceController_G350 : DeviceController
    {
        /// <summary>
        /// The burst address 0x20 is stored on both the controller and the serial port, but only
        /// when a port is attached; without one, _burstAddr keeps its prior value.
        /// </summary>
        public override void Setup()
        {
            base.Setup();

            if (_serial != null)
            {
                _burstAddr = 0x20;
                _serial._burstAddr = _burstAddr;
            }
        }

        /// <summary>
        /// Writes 0x02 to MODE_CTRL high, then reads SMPL_CTRL low. The reply, whose first byte is
        /// 0x36, reaches ReadImuSMPL_CTRL through ParseBytes.
        /// </summary>
        public override void RequestReadDataOutputRate()
        {
            SendImuMODE_CTRL(true, 0x02, true);
            SendImuSMPL_CTRL(false, 0x00, false);
        }

        /// <summary>
        /// Reads MODE_CTRL low without the preceding mode write; ReadImuMODE_CTRL decodes the
        /// reply.
        /// </summary>
        public override void RequestReadTap()
        {
            SendImuMODE_CTRL(false, 0x00, false);
        }

        /// <summary>
        /// These five operations do nothing on this model.
        /// </summary>
        public override void RequestReadBurst1() { }
        public override void RequestReadBurst2() { }
        public override void RequestReadEkf() { }
        public override void RequestReadGlob2() { }
        public override void RequestReadGlob3() { }

        /// <summary>
        /// Reads MSC_CTRL low. What the reply means depends on the _nowMode left by the last start
        /// routine.
        /// </summary>
        public override void RequestReadCalibration()
        {
            SendImuMSC_CTRL(false, 0x00, false);
        }

        /// <summary>
        /// Reads DIAG_STAT; ReadImuDIAG_STAT decodes the reply by the current _nowMode.
        /// </summary>
        public override void RequestReadDiagnosticsState()
        {
            SendImuDIAG_STAT();
        }

        /// <summary>
        /// Each routine first writes 0x02 to MODE_CTRL high. It then sets its MSC_CTRL high bit
        /// (0x10 calibration, 0x20 reset, 0x04 self-test) and reads MSC_CTRL back. _nowMode is set
        /// before anything is sent, and ReadImuMSC_CTRL and ReadImuDIAG_STAT decode replies by it.
        /// </summary>
        public override void RequestStartCalibration()
        {
            _nowMode = ConnectMode.Calibration;
            SendImuMODE_CTRL(true, 0x02, true);
            SendImuMSC_CTRL(true, 0x10, true);
            SendImuMSC_CTRL(false, 0x00, false);
        }

        public override void RequestStartCalibrationReset()
        {
            _nowMode = ConnectMode.CalibrationReset;
            SendImuMODE_CTRL(true, 0x02, true);
            SendImuMSC_CTRL(true, 0x20, true);
            SendImuMSC_CTRL(false, 0x00, false);
        }

        public override void RequestStartSelfTest()
        {
            _nowMode = ConnectMode.SelfTest;
            SendImuMODE_CTRL(true, 0x02, true);
            SendImuMSC_CTRL(true, 0x04, true);
            SendImuMSC_CTRL(false, 0x00, false);
        }

        public override void RequestDumpRegister(byte wind, byte addr) { }
        public override void RequestInitialization(byte mode) { }

        /// <summary>
        /// Writes in a fixed order: MODE_CTRL high 0x02 first, then MSC_CTRL low, SMPL_CTRL high
        /// with the rate, MODE_CTRL low with the tap, COUNT_CTRL 0x01 and UART_CTRL low 0x01.
        /// </summary>
        public override void RequestStartSampling(byte dataOutputRate, byte tap, byte range)
        {
            SendImuMODE_CTRL(true, 0x02, true);

            // An exact, case-sensitive match on the config string chooses 0x46; any other value,
            // including null, chooses 0x06.
            if (IniCtrl._sectImuConfig.ResetCount == "ResetCount")
            {
                SendImuMSC_CTRL(false, 0x46, true);
            }
            else
            {
                SendImuMSC_CTRL(false, 0x06, true);
            }

            SendImuSMPL_CTRL(true, dataOutputRate, true);
            // Only the low three bits of tap are kept, so 0x0B becomes 0x03. ReadImuMODE_CTRL
            // applies the same mask when reading the tap back.
            tap = (byte)(tap & 0x07);
            SendImuMODE_CTRL(false, tap, true);
            SendImuCOUNT_CTRL(0x01, true);
            SendImuUART_CTRL(false, 0x01, true);
        }

        /// <summary>
        /// Writes 0x01 to MODE_CTRL high through the WaitZero serial path instead of the plain
        /// write.
        /// </summary>
        public override void RequestStartCommand()
        {
            SendImuMODE_CTRL_WaitZero(true, 0x01, true);
        }

        /// <summary>
        /// Sends the same MODE_CTRL high 0x02 write that every configuration routine begins with.
        /// </summary>
        public override void RequestStopSampling()
        {
            SendImuMODE_CTRL(true, 0x02, true);
        }

        /// <summary>
        /// The cases are the low addresses, which match the read helpers because every read here
        /// passes bHighAddr false. Any other first byte goes to the base detection decoders.
        /// </summary>
        public override Response ParseBytes(byte[] msg)
        {
            Response response = Response.Unknown;

            string.Format("@@@@[ReadImu340]win:{0} com:{1}", _window, BitConverter.ToString(msg, 0, 4));

            switch (msg[0])
            {
                case 0x34:
                    response = ReadImuMSC_CTRL(msg);
                    break;
                case 0x36:
                    response = ReadImuSMPL_CTRL(msg);
                    break;
                case 0x38:
                    response = ReadImuMODE_CTRL(msg);
                    break;
                case 0x3C:
                    response = ReadImuDIAG_STAT(msg);
                    break;
                default:
                    response = base.ParseBytes(msg);
                    break;
            }

            return response;
        }

        /// <summary>
        /// Builds a command for any register: addr+1 selects the high byte and 0x80 marks a write.
        /// For example, addr 0x38 as a high-byte write gives 0xB9.
        /// </summary>
        protected void SendImuRegister(byte wind, bool bHighAddr, byte addr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = addr;
            writeCmd[1] = param;

            if (bHighAddr)
            {
                writeCmd[0] = (byte)(addr + 1);
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// Same layout as SendImuRegister, fixed at 0x34; a high-byte write becomes 0xB5.
        /// </summary>
        protected void SendImuMSC_CTRL(bool bHighAddr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x34;
            writeCmd[1] = param;

            if (bHighAddr)
            {
                writeCmd[0] = 0x35;
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// In the calibration modes, bits 4 and 5 of msg[1] are read: either bit alone means
        /// running, both clear means done, and both set stays Unknown. In self-test mode, bit 2 set
        /// means running and clear means done. Any other mode returns Unknown.
        /// </summary>
        protected Response ReadImuMSC_CTRL(byte[] msg)
        {
            Response response = Response.Unknown;

            if (_nowMode == ConnectMode.Calibration || _nowMode == ConnectMode.CalibrationReset)
            {
                if ((msg[1] & 0x30) == 0x10)
                {
                    response = Response.CalibrationRunning;
                }
                else if ((msg[1] & 0x30) == 0x20)
                {
                    response = Response.CalibrationRunning;
                }
                else if ((msg[1] & 0x30) == 0x00)
                {
                    response = Response.CalibrationDone;
                }
            }
            else if (_nowMode == ConnectMode.SelfTest)
            {
                if ((msg[1] & 0x04) == 0x04)
                {
                    response = Response.SelfTestRunning;
                }
                else if ((msg[1] & 0x04) == 0x00)
                {
                    response = Response.SelfTestDone;
                }
            }
            return response;
        }

        protected void SendImuSMPL_CTRL(bool bHighAddr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x36;
            writeCmd[1] = param;

            if (bHighAddr)
            {
                writeCmd[0] = 0x37;
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// Keeps the low three bits of msg[1] as the rate and all of msg[2], and always returns
        /// DataOutputRate.
        /// </summary>
        protected Response ReadImuSMPL_CTRL(byte[] msg)
        {
            _outputRateCommand = (byte)(msg[1] & 0x07);
            _bSampDat = msg[2];

            return Response.DataOutputRate;
        }

        protected void SendImuMODE_CTRL(bool bHighAddr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x38;         //MODE_CTRL
            writeCmd[1] = param;

            if (bHighAddr)
            {
                writeCmd[0] = 0x39;     //MODE_CTRL HighByte
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// Matches SendImuMODE_CTRL except that the bytes go through SendImuCommand_Wait_ZERO.
        /// </summary>
        protected void SendImuMODE_CTRL_WaitZero(bool bHighAddr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x38;         //MODE_CTRL
            writeCmd[1] = param;


            if (bHighAddr)
            {
                writeCmd[0] = 0x39;     //MODE_CTRL HighByte
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand_Wait_ZERO(writeCmd);
        }

        /// <summary>
        /// Keeps the low three bits of msg[2] as the tap and returns Tap whatever the value.
        /// </summary>
        protected Response ReadImuMODE_CTRL(byte[] msg)
        {
            //array [2]の上位1byteは、MODE_CTRLで使用していない 2019/11/11
            _getTapCommand = (byte)(msg[2] & 0x07);
            return Response.Tap;
        }

        /// <summary>
        /// UART_CTRL is 0x3A low and 0x3B high; a low-byte write becomes 0xBA.
        /// </summary>
        protected void SendImuUART_CTRL(bool bHighAddr, byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x3A;
            writeCmd[1] = param;

            if (bHighAddr)
            {
                writeCmd[0] = 0x3B;
            }

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// Always a read: the write bit is never set.
        /// </summary>
        protected void SendImuDIAG_STAT()
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x3C;
            writeCmd[1] = 0x00;

            SendImuCommand(writeCmd);
        }

        /// <summary>
        /// Bit 7 of msg[2] decides calibration results and bit 1 decides self-test results; a clear
        /// bit means OK. Modes other than those three return Unknown.
        /// </summary>
        protected Response ReadImuDIAG_STAT(byte[] msg)
        {
            Response response = Response.Unknown;

            if (_nowMode == ConnectMode.Calibration || _nowMode == ConnectMode.CalibrationReset)
            {
                if ((msg[2] & 0x80) == 0x00)
                {
                    response = Response.CalibrationOk;
                }
                else if ((msg[2] & 0x80) == 0x80)
                {
                    response = Response.CalibrationNG;
                }
            }
            else if (_nowMode == ConnectMode.SelfTest)
            {
                if ((msg[2] & 0x02) == 0x00)
                {
                    response = Response.SelfTestOk;
                }
                else if ((msg[2] & 0x02) == 0x02)
                {
                    response = Response.SelfTestNG;
                }
            }
            return response;
        }

        /// <summary>
        /// Has no high-byte option; a write goes to 0xD0.
        /// </summary>
        protected void SendImuCOUNT_CTRL(byte param, bool bWrite)
        {
            byte[] writeCmd = new byte[3];

            writeCmd[0] = 0x50;
            writeCmd[1] = param;

            if (bWrite)
            {
                writeCmd[0] |= 0x80;
            }

            SendImuCommand(writeCmd);
        }
    }
}
