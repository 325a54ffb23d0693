namespace ImuLogger
{
    /// <summary>
    /// Roll, Pitch and Yaw are 0, 1 and 2; reordering changes every index.
    /// </summary>
    public enum ChartTypeE : int
    {
        Roll = 0,
        Pitch,
        Yaw
    }
}
