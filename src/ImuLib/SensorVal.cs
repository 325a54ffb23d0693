using System;

namespace ImuLib
{
    /// <summary>
    /// One sample. The Dec members are the raw readings (in 32-bit format the whole 32-bit
    /// value; the attitude angles always on the 32-bit scale), the 16Dec members their upper 16
    /// bits as the callers fill them, and the others the values in the display units.
    /// </summary>
    public class SensorVal : ICloneable
    {
        public int GXDec, GYDec, GZDec, AXDec, AYDec, AZDec, TempDec, RollDec, PitchDec, YawDec;
        public short GX16Dec, GY16Dec, GZ16Dec, AX16Dec, AY16Dec, AZ16Dec, Temp16Dec, Roll16Dec, Pitch16Dec, Yaw16Dec;
        public double GXDps, GYDps, GZDps, AXmg, AYmg, AZmg, ATotal, TempDegreeC, TempDegreeF, RollValue, PitchValue, YawValue;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
