using System;

using ImuLib;

namespace ImuLogger {
	/// <summary>
	/// IMUプログラムが利用するコマンド群の送信クラス。このファイルはG320以降の製品用。
	/// </summary>
	class DeviceController_G320 : DeviceController {
		/// <summary>
		/// 初期化
		/// </summary>
		public override void Setup() {
			base.Setup();
			if( _serial != null ) {
				// The burst address is copied into the serial object so both sides use 0x80.
				// Nothing is set when _serial is null.
				_burstAddr = 0x80;
				_serial._burstAddr = _burstAddr;
			}
		}
		/// <summary>
		/// IMUのレジスタからDOUT_RTを2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadDataOutputRate() {
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			// MODE_CTRL lives in window 0, so this must come after the window 0 write and before
			// the switch to window 1.
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			SendImuSMPL_CTRL( false, 0x00, false );  // SMPL_CTRLを最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからFILTER_CTRLを2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadTap() {
			SendImuFILTER_CTRL( false, 0x00, false );  // FILTER_CTRLを最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからBURST_CTRL1を2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadBurst1() {
			SendImuBURST_CTRL1( false, 0x00, false );  // BURST_CTRL1を最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからBURST_CTRL2を2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadBurst2() {
			SendImuBURST_CTRL2( false, 0x00, false );  // BURST_CTRL2を最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからEKF_CTRLを2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadEkf() {
			SendImuEKF_CTRL( false, 0x00, false );  // EKF_CTRLを最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからGLOB_CMD2を2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadGlob2() {
			SendImuGLOB2_CTRL( false, 0x00, false );  // GLOB_CMD2を最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUのレジスタからGLOB_CMD3を2バイト読み出して、DeviceController.cs.ParseBytesを呼び出す。
		/// </summary>
		public override void RequestReadGlob3() {
			SendImuGLOB3_CTRL( false, 0x00, false );  // GLOB_CMD3を最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUの感度系レジスタをリードする。
		/// </summary>
		public override void RequestReadCalibration() {
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			SendImuMSC_CTRL( false, 0x00, false );  // MSC_CTRLを最下位バイトから読み出して（読み出しモード）2バイトを読み出す
		}
		/// <summary>
		/// IMUの自己診断レジスタをリードする。
		/// </summary>
		public override void RequestReadDiagnosticsState() {
			// The explicit window write always goes out, even when the cache already says 0,
			// whereas SendImuDIAG_STAT alone would skip it.
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuDIAG_STAT();
		}
		/// <summary>
		/// ジャイロ系の感度自動調整をスタートする。
		/// </summary>
		public override void RequestStartCalibration() {
			// Replies to DIAG_STAT and MSC_CTRL are interpreted through _nowMode, so it must be
			// set before those reads are sent.
			_nowMode = ConnectMode.Calibration;  // 客先でも誤動作しないように、ソフトを終了してもセンサーを止めないようにModeを設定
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			// Writing 0x10 to the MSC_CTRL high byte starts the run. The next call has bWrite
			// false, so it goes out as a read of address 0x02 with param 0.
			SendImuMSC_CTRL( true, 0x10, true );     // MSC_CTRLの書き込みモードに最上位バイトから書き込んで停止
			SendImuMSC_CTRL( false, 0x00, false );   // 下位バイトを書き込み
		}
		/// <summary>
		/// すべて初期化して、ジャイロ系の感度自動調整をスタートする。
		/// </summary>
		public override void RequestStartCalibrationReset() {
			_nowMode = ConnectMode.CalibrationReset; // 客先でも誤動作しないように、ソフトを終了してもセンサーを止めないようにModeを設定
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			SendImuMSC_CTRL( true, 0x20, true );     // MSC_CTRLの書き込みモードに最上位バイトから書き込んで停止
			SendImuMSC_CTRL( false, 0x00, false );   // 下位バイトを書き込み
		}
		/// <summary>
		/// 自己診断のスタートする。
		/// </summary>
		public override void RequestStartSelfTest() {
			_nowMode = ConnectMode.SelfTest;     // 客先でも誤動作しないように、ソフトを終了してもセンサーを止めないようにModeを設定
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			SendImuMSC_CTRL( true, 0x04, true );     // MSC_CTRLの書き込みモードに最上位バイトから書き込んで停止
			SendImuMSC_CTRL( false, 0x00, false );   // 下位バイトを書き込み
		}
		/// <summary>
		/// すべてのレジスタをリードする。
		/// </summary>
		public override void RequestDumpRegister( byte wind, byte addr ) {
			SendImuWIN_CTRL( wind, true );             // WIN_CTRLにwind番を書き込み
			// This is a read of the low byte at addr, with param 0.
			SendImuRegister( wind, false, addr, 0, false ); // addr番のレジスタを2バイトリード
			_nowMode = ConnectMode.DumpRegister;     // 客先でも誤動作しないように、ソフトを終了してもセンサーを止めないようにModeを設定
		}
		/// <summary>
		/// IMUを初期化する。
		/// </summary>
		/// <param name="mode"></param>
		public override void RequestInitialization( byte mode ) {
			byte wType = 0;
			byte[] regAddr = new byte[0];
			int[] defaultData = new int[0];
			// Modes outside 0 to 4 send nothing but still set _nowMode to Initialization.
			if( mode == 0 ) {
				// 試作機化
				SendImuRegister( 0, false, 0x03, 0x02, true );    // Global Commandウィンドウ / 最上位バイト / GLOB_CMDのアドレス / AUTO_NULLビット / set

				if( ProductInfo.ID == ImuProductID.G364PDC
					|| ProductInfo.ID == ImuProductID.G364PDG ) {
					regAddr = _defaultRegAddrG364PD;
					defaultData = _defaultRegDataG364PD;
				} else if( ProductInfo.ID == ImuProductID.G354PDH0 ) {
					regAddr = _defaultRegAddrG354PDH0;
					defaultData = _defaultRegDataG354PDH0;
				} else if( ProductInfo.ID == ImuProductID.G320PDG ) {
					regAddr = _defaultRegAddrG320PDG;
					defaultData = _defaultRegDataG320PDG;
				} else {
					// Products without a default table take the wType 1 path and skip the register
					// copy.
					wType = 1;
				}
				if( wType == 0 ) {
					// 記録するデータが増えたときは、追加してください。
					for( int i = 0; i < regAddr.Length; i++ ) {
						// Each default value is split low byte first, then high byte at addr+1.
						// For example, 0x1234 writes 0x34 and then 0x12. defaultData must be at
						// least as long as regAddr.
						SendImuRegister( 0x01, false, regAddr[i], ( byte )( defaultData[i] & 0xFF ), true );
						SendImuRegister( 0x01, true, regAddr[i], ( byte )( defaultData[i] >> 8 ), true );
					}
					// 送り出し
					SendImuRegister( 0x01, false, 0x0A, 0x08, true );  // USER_CTRL0ウィンドウ / 下位バイト  /  FLASH_MEM_WRITEのアドレス / FACTORY_RESTOREビット / set
					// This has bWrite false, so it goes out as a read of FLASH_MEM_WRITE low byte
					// after the command bit was written.
					SendImuRegister( 0x01, false, 0x0A, 0x00, false ); // 
				} else {
					// 搬出前チェック
					SendImuRegister( 0x01, false, 0x0A, 0x10, true ); // USER_CTRL0ウィンドウ / 下位バイト  /  FLASH_MEM_WRITEのアドレス /  FIRST_STARTUP_CMD_BITビット / set
					SendImuRegister( 0x01, false, 0x0A, 0x00, false ); // 
				}
			} else if( mode == 1 ) {
				// 客先
				SendImuRegister( 0x01, false, 0x0A, 0x00, false ); // USER_CTRL0ウィンドウ / 下位バイト  /  FLASH_MEM_WRITEのアドレス / lowを送る /
			} else if( mode == 2 ) {
				// 初回立上試験後、客先
				SendImuRegister( 0x00, false, 0x04, 0x00, false ); // Global Commandウィンドウ / 最上位バイト / SIG_CTRL_USR_DECIMATIONのアドレス / rstの初期値 / 
			} else if( mode == 3 ) {
				// 仮設置
				SendImuRegister( 0x01, false, 0x0A, 0x00, false ); // USER_CTRL0ウィンドウ / 下位バイト  /  FLASH_MEM_WRITEのアドレス / lowを送る /
			} else if( mode == 4 ) {
				// Mode 4 only writes RST_FACT_DEF_BIT and sends no follow-up read.
				SendImuRegister( 0x01, false, 0x0A, 0x80, true );  // USER_CTRL0ウィンドウ / 下位バイト  /  FLASH_MEM_WRITEのアドレス / RST_FACT_DEF_BITビット / 
			}
			_nowMode = ConnectMode.Initialization;
		}
		/// <summary>
		/// IMUのレジスタにデータ出力レート、タップ数、ダイナミックレンジを設定する。
		/// </summary>
		/// <param name="dataOutputRate">9はRESERVED、10以上は作らない予定。</param>
		/// <param name="tap"></param>
		/// <param name="range">ADIS16495のみ設定する；0=±2g(default)、1=±8g</param>
		public override void RequestStartSampling( byte dataOutputRate, byte tap, byte range ) {
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
			SendImuWIN_CTRL( 1, true );          // WIN_CTRLをUSER_CTRL2にして
			// 測定前の基本パラメータ
			if( IniCtrl._sectImuConfig.ResetCount == "ResetCount" ) {
				SendImuMSC_CTRL( false, 0x46, true );    // USER_CTRL2ウィンドウ / 下位バイト / MSC_CTRLのアドレス / res, SENS_CHG, SENS_VALを送る
			} else {
				SendImuMSC_CTRL( false, 0x06, true );    // USER_CTRL2ウィンドウ / 下位バイト / MSC_CTRLのアドレス / res, SENS_CHG, SENS_VALを送る
			}

			// BURST出力設定
			byte tempLow = 0x60 | 0x10;  // temp_out
			if( ProductInfo.IsAngleOutput ) {
				tempLow |= 0x01;                     // delta_angle
			}
			if( ProductInfo.IsQuaternionOutput ) {
				tempLow |= 0x02;                     // delta_velocity
			}
			SendImuBURST_CTRL1( true, tempLow, true );   // USER_CTRL2ウィンドウ / 下位バイト / BURST_CTRL1のアドレス / 

			// バースト送信の設定（CHECKSUMビット）
			tempLow = ( byte )( IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable ? 0x03 : 0x02 );
			SendImuBURST_CTRL1( false, tempLow, true );

			// 32bit出力設定
			tempLow = 0;
			if( ProductInfo.IsEuler && ProductInfo.IsFormat32bitEuler ) {
				tempLow = ( 1 << 1 ) | ( 1 << 0 );
			}
			if( ProductInfo.IsFormat32bit ) {
				// 0x70 | tempLow, so at most 0x73 when the 32-bit Euler format is also on. The
				// 16-bit path sends tempLow alone.
				SendImuBURST_CTRL2( true, ( byte )( ( 1 << 6 ) | ( 1 << 5 ) | ( 1 << 4 ) | tempLow ), true );    // USER_CTRL2ウィンドウ / 下位バイト / BURST_CTRL2のアドレス / 下位バイトをRESERVED_03,BURST_32,GRAVITY_VECTORを送る
			} else {
				SendImuBURST_CTRL2( true, ( byte )( ( 0 << 6 ) | ( 0 << 5 ) | ( 0 << 4 ) | tempLow ), true );    // USER_CTRL2ウィンドウ / 下位バイト / BURST_CTRL2のアドレス / 下位バイトをRESERVED_03,BURST_32,GRAVITY_VECTORを送る
			}

			// ゴールデンベータ機のパラメータを入れる
			tempLow = ( byte )( ProductInfo.IsEuler ? 0x04 : 0x00 );                                         // オイラー角有無
			// Bit 2 is set for Euler output and bit 3 when Mode is nonzero. For example, Euler
			// with Mode 1 gives 0x0C.
			tempLow |= ( byte )( ( ProductInfo.Mode == 0 ) ? 0x00 : 0x08 );
			SendImuEKF_CTRL( true, tempLow, true );  // USER_CTRL2ウィンドウ / 下位バイト / EKF_CTRLのアドレス / profile=medium;PROFILE_SELECT=1
			if( ProductInfo.IsEuler ) {
				// OriPos is truncated to its low 8 bits. The per-device section is chosen by the
				// serial link's sequence ID.
				tempLow = ( byte )( IniCtrl._sectIMU[ _serial.GetSeqID() ].OriPos );
			}
			SendImuEKF_CTRL( false, tempLow, true );     // USER_CTRL2ウィンドウ / 下位バイト / EKF_CTRLのアドレス /  (OriPos)
			if( ProductInfo.IsEuler && ProductInfo.IsEKFProfile ) {
				// Shift binds tighter than AND, so this is (Profile << 4) & 0x30. Only two profile
				// bits survive; for example, Profile 2 gives 0x20 and Profile 5 gives 0x10.
				tempLow = ( byte )( ProductInfo.Profile << 4 & 0x30 );    //(Glob2.Profile)
				SendImuGLOB2_CTRL( false, tempLow, true ); // USER_CTRL2ウィンドウ / 下位バイト / GLOB_CMD2のアドレス /  (Glob2.Profile)
			}
			// 測定パラメータ設定
			if( ProductInfo.IsSwitchingRange ) {
				// The range byte is written only for products that can switch range. Otherwise
				// GLOB_CMD3 is left as it is.
				SendImuGLOB3_CTRL( true, range, true );      // USER_CTRL2ウィンドウ / 上位バイト / GLOB_CMD3のアドレス / レンジ
			}
			SendImuSMPL_CTRL( true, dataOutputRate, true );  // USER_CTRL2ウィンドウ / 上位バイト / SMPL_CTRLのアドレス / no decimation
			SendImuFILTER_CTRL( false, tap, true );      // USER_CTRL2ウィンドウ / 下位バイト / FILTER_CTRLのアドレス / 10のステージ
			SendImuUART_CTRL( false, 0x01, true );       // USER_CTRL2ウィンドウ / 下位バイト / UART_CTRLのアドレス / 
			// Ending in window 0 means the MODE_CTRL frame in RequestStartCommand needs no extra
			// window switch.
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
		}
		/// <summary>
		/// IMUのBURSTリード命令を送り出す。
		/// </summary>
		public override void RequestStartCommand() {
			// This sends 0x83 0x01, the same frame as SendImuMODE_CTRL(0x01, true), but through
			// the Wait_ZERO sender.
			SendImuMODE_CTRLWaitZero( 0x01, true );      // GLOBAL MODEを1にして　(スタートaddrにWaitを入れる

		}
		/// <summary>
		/// IMUのデータ出力を停止する。
		/// </summary>
		public override void RequestStopSampling() {
			SendImuWIN_CTRL( 0, true );          // WIN_CTRLをGLOB_CMD
			SendImuMODE_CTRL( 0x02, true );      // GLOBAL MODEを2にして　(SLEEPを無効にする)
		}
		/// <summary>
		/// 受信したバイト群を分析する。
		/// </summary>
		/// <param name="msg">JP4で受信したバイト群</param>
		/// <returns>Response</returns>
		public override Response ParseBytes( byte[] msg ) {
			// msg must hold at least four bytes, because BitConverter.ToString(msg, 0, 4) throws
			// on a shorter array before any dispatch.
			var ret = Response.Unknown;
			string.Format( "@@@@[ReadImu320]win:{0} com:{1}", _window, BitConverter.ToString( msg, 0, 4 ) );
			// Replies are decoded by the window cached at parse time. Addresses overlap between
			// windows (0x04 is DIAG_STAT in window 0 but SMPL_CTRL in window 1), so a reply must
			// be parsed before another window is written. Any other window returns Unknown.
			if( _window == 0 ) {
				if( msg[ 0 ] == 0x04 ) {     // DIAG_STAT
					ret = ReadImuDIAG_STAT( msg );
				} else {
					ret = base.ParseBytes( msg );
				}
			} else if( _window == 1 ) {
				switch( msg[ 0 ] ) {
					case 0x02: // MSC_CTRL (Sensitivity)
						ret = ReadImuMSC_CTRL( msg );
						break;
					case 0x04: // SMPL_CTRL
						ret = ReadImuSMPL_CTRL( msg );
						break;
					case 0x06: // FILTER_CTRL
						ret = ReadImuFILTER_CTRL( msg );
						break;
					case 0x0C: // BURST_CTRL1
						ret = ReadImuBURST_CTRL1( msg );
						break;
					case 0x0E: // BURST_CTRL2
						ret = ReadImuBURST_CTRL2( msg );
						break;
					case 0x12: // GLOB_CMD3
						ret = ReadImuGLOB3_CTRL( msg );
						break;
					case 0x14: // EKF_CTRL
						ret = ReadImuEKF_CTRL( msg );
						break;
					case 0x16: // GLOB_CMD2
						ret = ReadImuGLOB2_CTRL( msg );
						break;
					default:
						ret = base.ParseBytes( msg );
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// wind=0の時に送れるMode_CTRLバイトを送る
		/// </summary>
		/// <param name="param">ModeControlレジスター</param>
		/// <param name="bWrite">レジスターを操作するか</param>
		protected void SendImuMODE_CTRL( byte param, bool bWrite ) {
			// Every frame is three bytes. The third byte is always 0 in this class.
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 0 );			// 送る前に、ウィンドウIDを0にして

			msg[ 0 ] = 0x03;     // MODE_CTRL
			msg[ 1 ] = param;

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				// 0x03 | 0x80 = 0x83. Without the top bit, the frame is a read of MODE_CTRL.
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// wind=0の時に送れるMode_CTRLバイトを送り、Waitが終わるまで待つ
		/// </summary>
		/// <param name="param">ModeControlレジスター</param>
		/// <param name="bWrite">レジスターを操作するか</param>
		protected void SendImuMODE_CTRLWaitZero( byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 0 );			// 送る前に、ウィンドウIDを0にして

			msg[ 0 ] = 0x03;     // MODE_CTRL
			msg[ 1 ] = param;

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand_Wait_ZERO( msg );
		}

		/// <summary>
		/// wind=0の時に送れるDIAG_STAT（自己診断）バイトを送る。
		/// </summary>
		protected void SendImuDIAG_STAT() {
			// This is a read only (address 0x04 without bit 7). The reply is decoded by
			// ReadImuDIAG_STAT through ParseBytes.
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded(0);			// 送る前に、ウィンドウIDを0にして

			msg[ 0 ] = 0x04;     // DIAG_STAT
			msg[ 1 ] = 0;

			SendImuCommand(msg);
		}

		/// <summary>
		/// wind=0の時に送られるDIAG_STATの読み出し ※G320以降の分析バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト群</param>
		/// <returns>Response</returns>
		protected Response ReadImuDIAG_STAT( byte[] msg ) {
			var ret = Response.Unknown;
			switch( _nowMode ) {
				case ConnectMode.Calibration:
				case ConnectMode.CalibrationReset:
					// In DIAG_STAT, bit 7 of the third byte reports the calibration result and bit
					// 1 reports the self-test result. Any mode other than these three returns
					// Unknown.
					if( ( msg[ 2 ] & 0x80 ) == 0x00 ) {
						ret = Response.CalibrationOk;
					} else if( ( msg[ 2 ] & 0x80 ) == 0x80 ) {
						ret = Response.CalibrationNG;
					}
					break;
				case ConnectMode.SelfTest:
					if( ( msg[ 2 ] & 0x02 ) == 0x00 ) {
						ret = Response.SelfTestOk;
					} else if( ( msg[ 2 ] & 0x02 ) == 0x02 ) {
						ret = Response.SelfTestNG;
					}
					break;
			}
			return ret;
		}

		/// <summary>
		/// 指定アドレスのレジスターを読み書きする
		/// </summary>
		/// <param name="wind">送信するウィンドウNo(前もって送信）</param>
		/// <param name="bHighAddr">上位ビットを送るときはTrueを入れる</param>
		/// <param name="addr">レジスターアドレス</param>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuRegister( byte wind, bool bHighAddr, byte addr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( wind );

			// メモリーアドレスを書き込んで、
			msg[ 0 ] = addr;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				// The high byte of a register sits one address above the low byte, and the write
				// flag is ORed in after that. For example, addr 0x0C with bHighAddr and bWrite
				// gives 0x0D | 0x80 = 0x8D.
				msg[ 0 ] = ( byte )( addr + 1 );
			}

			// 読み込むか、書き込むか
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// MSC_CTRLレジスターを書き込む　ウィンドウ1へ書く前に、事前にウィンドウ1に書いておくこと
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuMSC_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x02;     // MSC_CTRL
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// wind=1, MSC_CTRLの読み出し結果を分析して、感度調整・自己診断の状態を調べる ※G320以降の分析バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuMSC_CTRL( byte[] msg ) {
			var ret = Response.Unknown;
			switch( _nowMode ) {
				case ConnectMode.Calibration:
					// Bits 5:4 of the high byte mirror the command written by
					// RequestStartCalibration (0x10) or RequestStartCalibrationReset (0x20). If
					// both bits are set (0x30), no branch matches and the result stays Unknown.
					if( ( msg[ 1 ] & 0x30 ) == 0x10 ) {
						ret = Response.CalibrationRunning;
					} else if( ( msg[ 1 ] & 0x30 ) == 0x20 ) {
						ret = Response.CalibrationRunning;
					} else if( ( msg[ 1 ] & 0x30 ) == 0x00 ) {
						ret = Response.CalibrationDone;
					}
					break;
				case ConnectMode.CalibrationReset:
					if( ( msg[ 1 ] & 0x30 ) == 0x10 ) {
						ret = Response.CalibrationRunning;
					} else if( ( msg[ 1 ] & 0x30 ) == 0x20 ) {
						ret = Response.CalibrationRunning;
					} else if( ( msg[ 1 ] & 0x30 ) == 0x00 ) {
						ret = Response.CalibrationDone;
					}
					break;
				case ConnectMode.SelfTest:
					if( ( msg[ 1 ] & 0x04 ) == 0x04 ) {
						ret = Response.SelfTestRunning;
					} else if( ( msg[ 1 ] & 0x04 ) == 0x00 ) {
						ret = Response.SelfTestDone;
					}
					break;
			}
			return ret;
		}

		/// <summary>
		/// wind=1のSMPLCTRLレジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuSMPL_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x04;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}
			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// SMPLCTRLレジスターの読み出し結果を分析する　※サンプルレートの分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuSMPL_CTRL( byte[] msg ) {
			// Only the low nibble of the second byte is the rate command. The third byte is kept
			// whole.
			_outputRateCommand = ( byte )( msg[ 1 ] & 0x0F );
			_bSampDat = msg[ 2 ];
			return Response.DataOutputRate;
		}

		/// <summary>
		/// wind=1のFILTERレジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuFILTER_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x06;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// FILTERレジスターの読み出し結果を分析する　※タップ数の分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuFILTER_CTRL( byte[] msg ) {
			// The tap setting is the low 5 bits of the third byte, so 0 to 31.
			_getTapCommand = ( byte )( msg[ 2 ] & 0x1F );
			return Response.Tap;
		}

		/// <summary>
		/// wind=1のUART_CTRLレジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuUART_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x08;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// wind=1のBURST_CTRL1ビット下位レジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuBURST_CTRL1( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x0C;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// BURST_CTRL1レジスターの読み出し結果を分析する　※BURSTセレクトビットの分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuBURST_CTRL1( byte[] msg ) {
			_getBurstOutput = msg[ 1 ];
			return Response.BurstControl1;
		}

		/// <summary>
		/// wind=1のBURST_CTRL2レジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuBURST_CTRL2( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x0E;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// BURST_CTRL2レジスターの読み出し結果を分析する　※BURST32、グラビティベクター、レジスト03の分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuBURST_CTRL2( byte[] msg ) {
			// Bit 7 of the second byte is dropped.
			_getBurstBitLength = ( byte )( msg[ 1 ] & 0x7F );
			return Response.BurstControl2;
		}

		/// <summary>
		/// wind=1のEKF_CTRLレジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuEKF_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x14;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}
			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// EKF_CTRLレジスターの読み出し結果を分析する　※EKF_OUTPUT,EKF_ORIENTATIONの分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuEKF_CTRL( byte[] msg ) {
			_getEkfOutput = msg[ 1 ];
			// The whole second byte is kept as output flags. Only the low 5 bits of the third byte
			// are the orientation.
			_getEkfOrientation = ( byte )( msg[ 2 ] & 0x1F );
			return Response.EkfControl;
		}

		/// <summary>
		/// wind=1のGLOB_CMD2レジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuGLOB2_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x16;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// GLOB_CMD2レジスターの読み出し結果を分析する　※ATT_PROFILEの分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuGLOB2_CTRL( byte[] msg ) {
			// Field value 3 is reported as profile 0, so callers only ever see 0, 1 or 2.
			_getAttProfile = ( byte )( ( msg[ 2 ] & 0x30 ) >> 4 );
			if( _getAttProfile == 0x03 ) {
				_getAttProfile = 0x00;
			}
			return Response.GlobCommand2;
		}

		/// <summary>
		/// wind=1のGLOB_CMD3レジスターを書き込む
		/// </summary>
		/// <param name="param">送信する数値</param>
		/// <param name="bWrite">読み込むか、書き込むか 【false】の場合は読み込む</param>
		protected void SendImuGLOB3_CTRL( bool bHighAddr, byte param, bool bWrite ) {
			byte[] msg = new byte[ 3 ];
			UpdateImuWindowIDIfNeeded( 1 );

			msg[ 0 ] = 0x12;
			msg[ 1 ] = param;
			if( bHighAddr ) {
				msg[ 0 ] = ( byte )( msg[ 0 ] + 1 );
			}

			// 「読み出し要求」 か 「書き出し要求」 の最上位ビットを0/1をする
			if( bWrite ) {
				msg[ 0 ] |= 0x80;            // 最上位ビットを1にして、相手（IMU)に書き込みの命令をする（リードもある
			}
			SendImuCommand( msg );
		}

		/// <summary>
		/// GLOB_CMD3レジスターの読み出し結果を分析する　ADIS16495、ADIS16497のレンジ設定の分析用バイト
		/// </summary>
		/// <param name="msg">JP4で受け取ったバイト</param>
		/// <returns>Response</returns>
		protected Response ReadImuGLOB3_CTRL( byte[] msg ) {
			// Only bit 0 carries the range, so the result is 0 or 1.
			_getAcclRange = ( byte )( msg[ 1 ] & 0x01 );
			return Response.GlobCommand3;
		}

		/// <summary>
		/// WIN_ID(8BIT)でウィンドウIDを送信し、使用するウィンドウを指定する
		/// </summary>
		/// <param name="window"></param>
		/// <param name="bWrite"></param>
		protected void SendImuWIN_CTRL( byte window, bool bWrite ) {
			byte[] msg = new byte[ 3 ];

			// WIN_CTRL is at 0x7E, so a write sends 0xFE followed by the window number.
			msg[ 0 ] = 0x7E;
			msg[ 1 ] = window;
			if( bWrite ) {
				msg[ 0 ] |= 0x80;
			}
			SendImuCommand( msg );
			if( bWrite ) {
				// The cached window changes only on a write. A read of WIN_CTRL leaves _window
				// alone, and every skip in UpdateImuWindowIDIfNeeded relies on this cache matching
				// the device.
				_window = window;
			}
		}

		/// <summary>
		/// ウィンドウIDを送る。ただし、IDが前と違っていた時だけ送る。
		/// </summary>
		/// <param name="window">送信するウィンドウID</param>
		protected void UpdateImuWindowIDIfNeeded( byte window ) {
			// A frame is sent only when the cached window differs. Explicit SendImuWIN_CTRL calls
			// in the Request methods always send, even when the window is already current.
			if( _window != window ) {
				SendImuWIN_CTRL( window, true );
			}
		}
	}
}
