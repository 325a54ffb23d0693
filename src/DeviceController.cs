/*
 * Builds and decodes the three-byte register commands shared by the IMU controllers, and detects
 * which sensor model is attached. Static Request* helpers wrap a throwaway
 * DeviceController_Minimum around a given Serial and send a window-select command followed by a
 * read; they return nothing. The reply is later handed to ParseBytes, which dispatches on its
 * first byte and records the detected product in _ID. CreateDeviceController then picks a
 * model-specific subclass from ProductInfo.ID and attaches the serial port, and that subclass's
 * Setup and overridden ParseBytes handle its own registers.
 */
using ImuLib;

#pragma warning disable IDE1006 // 命名スタイル

namespace ImuLogger
{
    /// <summary>
    /// Base for the model controllers. It holds the serial port, the mirrored window and the values
    /// decoded from replies, which subclasses fill and callers read back through the public
    /// properties.
    /// </summary>
    internal abstract class DeviceController
    {
        #region special for G364PDC0
        /// <summary>
        /// Outcome codes returned by every ParseBytes path; Unknown (-1) means the reply's first
        /// byte or data matched no case.
        /// </summary>
        public enum Response : int
        {
            DetectModel = 0,
            DetectProdId = 1,
            DetectG364ProdId = 2,
            DetectSwitchReg = 3,
            DataOutputRate = 4,
            Tap = 5,
            BurstControl2 = 6,
            BurstControl1 = 7,
            EkfControl = 8,
            GlobCommand2 = 9,
            GlobCommand3 = 10,
            CalibrationRunning = 11,
            CalibrationDone = 12,
            CalibrationOk = 13,
            CalibrationNG = 14,
            SelfTestRunning = 15,
            SelfTestDone = 16,
            SelfTestOk = 17,
            SelfTestNG = 18,
            Unknown = -1
        }

        /// <summary>
        /// Registry address for G364PDC0
        /// </summary>
        public static byte[] _defaultRegAddrG364PD = new byte[]
        {
            0x00, 0x02, 0x04, 0x06, 0x08, 0x0A, 0x0C, 0x0E, 0x10, 0x12
        };

        /// <summary>
        /// Data sent to registry for G364PDC0
        /// </summary>
        public static int[] _defaultRegDataG364PD = new int[]
        {
            0xFE00,  //0x00,
            0x0006,  //0x02,
            0x0103,  //0x04,
            0x0001,  //0x06,
            0x0000,  //0x08,
            0x0000,  //0x0A,
            0xF006,  //0x0C,
            0x0000,  //0x0E,
            0x0000,  //0x10,
            0x000C   //0x12
        };
        #endregion


        #region special for G354PDH0
        /// <summary>
        /// Registry address for G354PDH0
        /// </summary>
        public static byte[] _defaultRegAddrG354PDH0 = new byte[]
        {
            0x00, 0x02, 0x04, 0x06, 0x08, 0x0A, 0x0C, 0x0E, 0x10, 0x12
        };

        /// <summary>
        /// Data sent to registry for G354PDH0
        /// </summary>
        public static int[] _defaultRegDataG354PDH0 = new int[]
        {
            0xFE00,  //0x00,
            0x0006,  //0x02,
            0x0103,  //0x04,
            0x0001,  //0x06,
            0x0000,  //0x08,
            0x0000,  //0x0A,
            0xF006,  //0x0C,
            0x0000,  //0x0E,
            0x0000,  //0x10,
            0x000C   //0x12
        };
        #endregion

        #region special for G320PDGB1
        /// <summary>
        /// Registry address for G320PDG
        /// </summary>
        public static byte[] _defaultRegAddrG320PDG = new byte[]
        {
            0x00, 0x02, 0x04, 0x06, 0x08, 0x0A, 0x0C, 0x0E, 0x10, 0x12
        };

        /// <summary>
        /// Data sent to registry for G320PDG
        /// </summary>
        public static int[] _defaultRegDataG320PDG = new int[]
        {
            0xFE00,  //0x00,
            0x0006,  //0x02,
            0x0103,  //0x04,
            0x0001,  //0x06,
            0x0000,  //0x08,
            0x0000,  //0x0A,
            0xF006,  //0x0C,
            0x0000,  //0x0E,
            0x0000,  //0x10,
            0x000C   //0x12
        };
        #endregion

        /// <summary>
        /// Exposes the data byte that ReadImuVER stored; it stays 0 until a version reply has been
        /// parsed on this instance.
        /// </summary>
        public byte getVersion => _getVersion;
        public abstract void RequestReadDataOutputRate();
        public abstract void RequestReadTap();
        public abstract void RequestReadBurst1();
        public abstract void RequestReadBurst2();
        public abstract void RequestReadEkf();

        public abstract void RequestReadGlob2();
        public abstract void RequestReadGlob3();

        public abstract void RequestReadCalibration();
        public abstract void RequestReadDiagnosticsState();

        public abstract void RequestStartCalibration();
        public abstract void RequestStartCalibrationReset();
        public abstract void RequestStartSelfTest();

        public abstract void RequestDumpRegister(byte wind, byte addr);
        public abstract void RequestInitialization(byte mode);
        public abstract void RequestStartSampling(byte dataOutputRate, byte tap, byte range);
        public abstract void RequestStartCommand();
        public abstract void RequestStopSampling();
        /// <summary>
        /// Null until CreateDeviceController or a static helper assigns it; while null, every
        /// SendImuCommand variant returns without sending anything.
        /// </summary>
        protected Serial _serial { get; set; } = null;
        /// <summary>
        /// Mirrors the window last selected with 0xFE; G320's ParseBytes picks its decoder by it.
        /// 0xFF is a value none of the helpers here ever selects.
        /// </summary>
        protected byte _window { get; set; }
        /// <summary>
        /// Set by the three detection decoders. ReadSwitchingG330G366 also reads its previous
        /// value, so its G370 branch applies only after a version reply has been parsed on the same
        /// instance.
        /// </summary>
        public ImuProductID _ID { get; set; }
        public byte _outputRateCommand { get; set; }
        public byte _bSampDat { get; set; }
        public byte _getTapCommand { get; set; }
        /// <summary>
        /// Decides how the G350 controller decodes MSC_CTRL and DIAG_STAT replies.
        /// </summary>
        public ConnectMode _nowMode { get; set; }
        public byte _burstAddr { get; set; }
        public byte _getBurstOutput { get; set; }
        public byte _getBurstBitLength { get; set; }
        public byte _getAcclRange { get; set; }
        public byte _getEkfOutput { get; set; }
        public byte _getEkfOrientation { get; set; }
        public byte _getAttProfile { get; set; }
        private byte _getVersion { get; set; }
        /// <summary>
        /// Sends three commands in order: window 0 is selected first so that the two following
        /// writes reach that window, and serial.ReadDust runs only after the last write. The
        /// _window assignments only mirror state, because SendImuCommand does not read them.
        /// </summary>
        public static void RequestResetConfigMode(Serial serial)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            byte[] readCmd = new byte[3];

            devCon._serial = serial;
            devCon._window = 0xFF;

            readCmd[0] = 0xFE;
            readCmd[1] = 0x0;
            devCon.SendImuCommand(readCmd);

            devCon._window = 0x00;
            readCmd[0] = 0x83;
            readCmd[1] = 0x02;
            devCon.SendImuCommand(readCmd);

            readCmd[0] = 0xB9;
            readCmd[1] = 0x02;
            devCon.SendImuCommand(readCmd);
            serial.ReadDust();
        }

        /// <summary>
        /// Sends the version read through SendImuVER; the reply starts with 0x4E and is decoded by
        /// ReadImuVER.
        /// </summary>
        public static void RequestDetectModel(Serial serial)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            devCon._serial = serial;
            devCon._window = 0xFF;
            devCon.SendImuVER();
        }

        /// <summary>
        /// Selects window 0 and reads 0x4A; ReadSwitchingG330G366 decodes the reply.
        /// </summary>
        public static void RequestDetectModelG330G366(Serial serial)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            devCon._serial = serial;
            devCon._window = 0xFF;
            devCon.SendReadSwitchingG330G366();
        }

        /// <summary>
        /// Reads 0x6C in window 1; ReadImuPRODID2 decodes the reply.
        /// </summary>
        public static void RequestDetectProdId(Serial serial)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            devCon._serial = serial;
            devCon._window = 0xFF;
            devCon.SendImuPRODID2();
        }

        /// <summary>
        /// Goes through the ProdSENYO write path; see SendImuPRODInfo for how index picks the
        /// register.
        /// </summary>
        public static void RequestProdInfo(Serial serial, byte index)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            devCon._serial = serial;
            devCon._window = 0xFF;
            devCon.SendImuPRODInfo(index);
        }
        /// <summary>
        /// Reads 0x70 in window 1; ReadImuPRODID4 decodes the reply.
        /// </summary>
        public static void RequestG364DetectProdId(Serial serial)
        {
            DeviceController_Minimum devCon = new DeviceController_Minimum();
            devCon._serial = serial;
            devCon._window = 0xFF;
            devCon.SendImuPRODID4();
        }

        /// <summary>
        /// Chooses the subclass from the static ProductInfo.ID, not from anything read over this
        /// serial port. G350 and G365 get DeviceController_G350, and every other value,
        /// notSupported included, gets DeviceController_G320. Setup is not called here and is left
        /// to the caller.
        /// </summary>
        public static DeviceController CreateDeviceController(Serial serial)
        {
            DeviceController devCon = null;

            switch (ProductInfo.ID)
            {
                case ImuProductID.G350:
                case ImuProductID.G365:
                    devCon = new DeviceController_G350();
                    break;
                default:
                    devCon = new DeviceController_G320();
                    break;
            }

            devCon._serial = serial;
            return devCon;
        }

        /// <summary>
        /// Overrides such as DeviceController_G350.Setup call this before their own steps, so no
        /// window is assumed current after setup.
        /// </summary>
        public virtual void Setup()
        {
            _window = 0xFF;
        }

        /// <summary>
        /// The three Send variants differ only in which Serial write method they call; each one
        /// drops the command silently when no port is attached.
        /// </summary>
        public void SendImuCommand(byte[] cmd)
        {
            if (_serial != null)
            {
                _serial.Write(cmd);
            }
        }
        public void SendImuCommand_Wait_ZERO(byte[] cmd)
        {
            if (_serial != null)
            {
                _serial.WriteWaitZero(cmd);
            }
        }
        public void SendImuCommand_ProdSENYO(byte[] cmd)
        {
            if (_serial != null)
            {
                _serial.WriteProdSENYO(cmd);
            }
        }
        /// <summary>
        /// A window select is always 0xFE followed by the window number. The read that follows is
        /// the register byte with a zero data byte, and the third byte of every command stays 0
        /// from the array's default.
        /// </summary>
        protected void SendImuVER()
        {
            byte[] readCmd = new byte[3];
            _window = 0x00;
            readCmd[0] = 0xFE;
            readCmd[1] = _window;
            SendImuCommand(readCmd);
            readCmd[0] = 0x4E;
            readCmd[1] = 0x00;
            SendImuCommand(readCmd);
        }

        protected void SendReadSwitchingG330G366()
        {
            byte[] readCmd = new byte[3];

            _window = 0x00;
            readCmd[0] = 0xFE;
            readCmd[1] = _window;
            SendImuCommand(readCmd);
            readCmd[0] = 0x4A;
            readCmd[1] = 0x00;
            SendImuCommand(readCmd);
        }

        protected void SendImuPRODID4()
        {
            byte[] readCmd = new byte[3];

            _window = 0x01;
            readCmd[0] = 0xFE;
            readCmd[1] = _window;
            SendImuCommand(readCmd);
            readCmd[0] = 0x70;
            readCmd[1] = 0x00;
            SendImuCommand(readCmd);
        }

        protected void SendImuPRODID2()
        {
            byte[] readCmd = new byte[3];

            _window = 0x01;
            readCmd[0] = 0xFE;
            readCmd[1] = _window;
            SendImuCommand(readCmd);
            readCmd[0] = 0x6C;
            readCmd[1] = 0x00;
            SendImuCommand(readCmd);
        }

        /// <summary>
        /// Index 0 first selects window 1; any larger index sends only the read, without selecting
        /// a window. The register is 0x6A plus index, so index 2 gives 0x6C. The byte cast wraps,
        /// so index 0x96 gives 0x00.
        /// </summary>
        protected void SendImuPRODInfo(byte index)
        {
            byte[] readCmd = new byte[3];

            if (index < 1)
            {
                readCmd[0] = 0xFE;
                _window = 0x01;
                readCmd[1] = _window;
                SendImuCommand_ProdSENYO(readCmd);
            }

            readCmd[0] = (byte)(0x6A + index);
            readCmd[1] = 0x00;
            SendImuCommand_ProdSENYO(readCmd);
        }

        /// <summary>
        /// msg[2] alone picks the product; msg[0] is the 0x6C that routed the reply here. Any byte
        /// other than the three listed sets _ID to notSupported and returns Unknown.
        /// </summary>
        protected Response ReadImuPRODID2(byte[] msg)
        {
            Response response = Response.Unknown;

            switch (msg[2])
            {
                case 0x35:  // '5'
                    _ID = ImuProductID.G354;
                    response = Response.DetectProdId;
                    break;
                case 0x36:  // '6'
                    _ID = ImuProductID.G364PDC0;
                    response = Response.DetectProdId;
                    break;
                case 0x32:  // '2'
                    _ID = ImuProductID.G320;
                    response = Response.DetectProdId;
                    break;
                default:
                    _ID = ImuProductID.notSupported;
                    response = Response.Unknown;
                    break;
            }

            return response;
        }

        /// <summary>
        /// Matches msg[1] and msg[2] as a pair; for example, 0x41 with 0x43 gives G364PDCA. Every
        /// unmatched pair falls to G370PDG0 and still reports DetectG364ProdId, so this decoder
        /// never returns Unknown.
        /// </summary>
        protected Response ReadImuPRODID4(byte[] msg)
        {
            Response response = Response.Unknown;

            if (msg[2] == 0x43 && msg[1] == 0x30)
            {
                _ID = ImuProductID.G364PDC0;
                response = Response.DetectG364ProdId;
            }
            else if (msg[2] == 0x43 && msg[1] == 0x41)
            {
                _ID = ImuProductID.G364PDCA;
                response = Response.DetectG364ProdId;
            }
            else if (msg[2] == 0x53 && msg[1] == 0x30)
            {
                _ID = ImuProductID.G364PDH0;
                response = Response.DetectG364ProdId;
            }
            else
            {
                _ID = ImuProductID.G370PDG0;
                response = Response.DetectG364ProdId;
            }

            return response;
        }

        /// <summary>
        /// Only bit 0 of msg[2] is tested, and the result depends on the _ID set earlier. With
        /// G370PDG0BL01, a set bit upgrades it to BL02 and a clear bit keeps it. For any other
        /// prior _ID, a set bit gives G354PDH0 and a clear bit gives G354PDC0. It always returns
        /// DetectSwitchReg.
        /// </summary>
        protected Response ReadSwitchingG330G366(byte[] msg)
        {
            if ((msg[2] & 0x01) == 0x01)
            {
                if (_ID == ImuProductID.G370PDG0BL01)
                {
                    _ID = ImuProductID.G370PDG0BL02;
                }
                else
                {
                    _ID = ImuProductID.G354PDH0;
                }
            }
            else
            {
                if (_ID == ImuProductID.G370PDG0BL01)
                {
                    _ID = ImuProductID.G370PDG0BL01;
                }
                else
                {
                    _ID = ImuProductID.G354PDC0;
                }
            }

            return Response.DetectSwitchReg;
        }

        /// <summary>
        /// The version byte msg[2] is stored before the model switch, so it is kept even when
        /// msg[1] is unrecognised and _ID becomes notSupported.
        /// </summary>
        protected Response ReadImuVER(byte[] msg)
        {
            Response response = Response.Unknown;

            _getVersion = msg[2];

            switch (msg[1])
            {
                case 0x25:  // '%'
                    _ID = ImuProductID.G320;
                    response = Response.DetectModel;
                    break;
                case 0x28:  // '('
                    _ID = ImuProductID.G365PDF0;
                    response = Response.DetectModel;
                    break;
                case 0x29:  // ')'
                    _ID = ImuProductID.G370PDG0;
                    response = Response.DetectModel;
                    break;
                case 0x30:  // '0'
                    _ID = ImuProductID.G354PDCA;
                    response = Response.DetectModel;
                    break;
                case 0x31:  // '1'
                    _ID = ImuProductID.G370PDF1;
                    response = Response.DetectModel;
                    break;
                case 0x32:  // '2'
                    _ID = ImuProductID.G370PDS0;
                    response = Response.DetectModel;
                    break;
                case 0x37:  // '7'
                    _ID = ImuProductID.G370PDG0BL01;
                    response = Response.DetectModel;
                    break;
                case 0x38:  // '8'
                    _ID = ImuProductID.G354PDC0;
                    response = Response.DetectModel;
                    break;
                case 0x44:  // 'D'
                    _ID = ImuProductID.G364PDG0;
                    response = Response.DetectModel;
                    break;
                case 0x46:  // 'F'
                    _ID = ImuProductID.G364PRIR;
                    response = Response.DetectModel;
                    break;
                default:
                    _ID = ImuProductID.notSupported;
                    response = Response.Unknown;
                    break;
            }

            return response;
        }

        /// <summary>
        /// Routes a reply by its first byte to the matching detection decoder. Each decoder indexes
        /// up to msg[2], so replies shorter than three bytes throw. Any other first byte returns
        /// Unknown with no state changed. Subclasses call this as their fallback.
        /// </summary>
        public virtual Response ParseBytes(byte[] msg)
        {
            Response response = Response.Unknown;

            switch (msg[0])
            {
                case 0x4A:
                    response = ReadSwitchingG330G366(msg);
                    break;
                case 0x4E:
                    response = ReadImuVER(msg);
                    break;
                case 0x6C:
                    response = ReadImuPRODID2(msg);
                    break;
                case 0x70:
                    response = ReadImuPRODID4(msg);
                    break;
                default:
                    break;
            }

            return response;
        }
    }


    /// <summary>
    /// Supplies empty bodies for every abstract operation, so the static detection helpers can
    /// reuse the protected send methods without a model-specific controller.
    /// </summary>
    internal class DeviceController_Minimum : DeviceController
    {
        public override void RequestReadDataOutputRate() { }
        public override void RequestReadTap() { }
        public override void RequestReadBurst1() { }
        public override void RequestReadBurst2() { }
        public override void RequestReadEkf() { }
        public override void RequestReadGlob2() { }
        public override void RequestReadGlob3() { }
        public override void RequestReadCalibration() { }
        public override void RequestReadDiagnosticsState() { }
        public override void RequestStartCalibration() { }
        public override void RequestStartCalibrationReset() { }
        public override void RequestStartSelfTest() { }
        public override void RequestDumpRegister(byte wind, byte addr) { }
        public override void RequestInitialization(byte mode) { }
        public override void RequestStartSampling(byte dataOutputRate, byte tap, byte range) { }
        public override void RequestStartCommand() { }
        public override void RequestStopSampling() { }
    }
}
