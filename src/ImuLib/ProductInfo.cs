namespace ImuLib
{
    /// <summary>
    /// Every model name the program knows. ID_ReadFail and ID_ReadTimeout are the values Unknown
    /// and Timeout under the names the detection code sets them by.
    /// </summary>
    public enum ImuProductID
    {
        Unknown,
        ID_ReadFail = Unknown,
        Timeout,
        ID_ReadTimeout = Timeout,
        notSupported,
        ID1, ID2, ID3, ID6, ID7, ID9, ID11, ID12, ID13, ID14, ID16, ID18,
        ADIS16364, ADIS16477, ADIS16495, ADIS16497_1, ADIS16500, ADIS16505, ADIS16507,
        G1_V34_232C, G1_V34_422, G1_V37_E1, USB_G1_V34, USB_G1_V34_US,
        G330PDG0, G370PDC0, V340, G330, G366PDG0, G366PDG1, G770, G770PDF,
        G320, G320PDG, G350, G354, G354PDC0, G354PDCA, G354PDH0,
        G364PDC, G364PDC0, G364PDCA, G364PDG, G364PDG0, G364PDH0, G364PRIR,
        G365, G365PDF0, G370PDF1, G370PDG0, G370PDG0BL01, G370PDG0BL02, G370PDS0,
    }

    /// <summary>
    /// The connected model and the output it is set to.
    /// </summary>
    public static class ProductInfo
    {
        public static ImuProductID ID;
        public static byte Version;
        public static int Mode;
        public static int Profile;
        public static bool IsEuler;
        public static bool IsAngleOutput;
        public static bool IsQuaternionOutput;
        public static bool IsFormat32bit;
        public static bool IsFormat32bitEuler;
        public static bool IsEKFProfile;
        public static bool IsSwitchingRange;
    }

    public enum LogEnableDisableType { Disable = 0, Enable = 1, ON = Enable }

    /// <summary>Mode0 is the sampling count, Mode1 the reset count.</summary>
    public enum LogCountFormat { Mode0 = 0, Mode1 = 1 }

    /// <summary>Mode0 is the 16-bit format, Mode1 the 32-bit one.</summary>
    public enum LogDataFormat { Mode0 = 0, Mode1 = 1, DATAFORMAT_32BIT = Mode1 }

    public enum LogDelimiterType { Comma = 0, Tab = 1 }

    /// <summary>Scale logs the raw digits (with the scale factors in the header), Physical the
    /// values in the display units.</summary>
    public enum LogUnitType { Scale = 0, Physical = 1 }

    public static class ImuCommon
    {
        public static byte[] GetBitMask()
        {
            return new byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
        }

        /// <summary>
        /// Length of a burst frame with the current settings: header 0x80, temperature, gyro and
        /// accl (2 bytes each, 4 in 32-bit format), quaternion and angles when output, count,
        /// checksum when on, and 0x0D.
        /// </summary>
        public static int SensByteNum
        {
            get
            {
                int basic = ProductInfo.IsFormat32bit ? 4 : 2;
                int attitude = (ProductInfo.IsEuler && ProductInfo.IsFormat32bitEuler) ? 4 : 2;
                int length = 1 + 7 * basic + 2 + 1;
                if (ProductInfo.IsQuaternionOutput)
                {
                    length += 4 * attitude;
                }
                if (ProductInfo.IsAngleOutput)
                {
                    length += 3 * attitude;
                }
                if (IniCtrl._sectLog.CheckSum == LogEnableDisableType.Enable)
                {
                    length += 2;
                }
                return length;
            }
        }
    }
}
