/*
 * Three int-backed enums, each with three members valued 0, 1 and 2 in order.
 */
namespace ImuLogger
{
    public enum ChartTypeA : int
    {
        AcclX = 0,
        AcclY,
        AcclZ,
    }
    public enum ChartTypeG : int
    {
        GyroX = 0,
        GyroY,
        GyroZ,
    }
    public enum ChartTypeE : int
    {
        Roll = 0,
        Pitch,
        Yaw
    }
}
