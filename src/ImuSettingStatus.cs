/*
 * Enumerates setting steps with implicit values matching the trailing comments, so stored or
 * compared numbers map directly to these names.
 */
namespace ImuLogger
{
    public enum ImuSettingStatus
    {
        Init = 0,
        DetectModelDone,            // 1
        /// <summary>
        /// From here, each Wait has an even value and its Done is the next odd one, so Done equals
        /// Wait plus one.
        /// </summary>
        DataOutputRateWait,         // 2
        DataOutputRateDone,         // 3
        TapWait,                    // 4
        TapDone,                    // 5
        BurstCtrl2Wait,             // 6
        BurstCtrl2Done,             // 7
        BurstCtrl1Wait,             // 8
        BurstCtrl1Done,             // 9
        EkfCtrlWait,                // 10
        EkfCtrlDone,                // 11
        GlobCmd2Wait,               // 12
        GlobCmd2Done,               // 13
        GlobCmd3Wait,               // 14
        GlobCmd3Done,               // 15
        ProdInfoWait,               // 16
        /// <summary>
        /// ProdInfo breaks the Wait/Done naming but still follows ProdInfoWait as 17.
        /// </summary>
        ProdInfo,                    // 17
    }
}
