/*
 * Enumerations for connection modes, connection error outcomes and the progress states of
 * calibration-style operations, all with implicit sequential values.
 */
namespace ImuLogger
{
    public enum ConnectMode { Sampling, Calibration, CalibrationReset, SelfTest, ImuSetting, Register, DetectModel, ProdIDMode, DumpRegister , Initialization};

    public enum ConnectError { NoErr, OpenErr, CheckOff, AllCheckOff };
    public enum CalibrationTestStatus
    {
        Init = 0,
        Running,
        Done,
        /// <summary>
        /// Ok and NG share a line but still take consecutive values 3 and 4.
        /// </summary>
        Ok, NG,
        ReadReg,
        InitializationRunningStep1,
        InitializationRunningStep2,
    }
}
