/*
 * Declares three delegate types sharing one int-parameter signature, plus a two-method interface
 * for implementers.
 */
namespace ImuLogger
{
    public delegate void selectImuDelegate(int SelectIMU);
    public delegate void selectImuDelegateA(int SelectIMU);
    public delegate void selectImuDelegateE(int SelectIMU);

    public interface IDetectModel
    {
        void EnabledButtonsDetectModel(bool status);
        void FinishDetectModel();
    }
}
