namespace Obmemex.MBED.Registers
{
    /// <summary>
    /// Register commands for the OV7670 as text for the board: a verb, then register and value as
    /// three decimal digits each, like the accelerometer's "w_reg" commands.
    /// </summary>
    public static class OVReg
    {
        /// <summary>
        /// Writes the value: WriteReg(0x55, 0x18) gives "ov_w085024".
        /// </summary>
        public static string WriteReg(int iReg, int iValue)
        {
            return "ov_w" + string.Format("{0:d3}", iReg) + string.Format("{0:d3}", iValue);
        }

        /// <summary>
        /// Sets the bits of the mask.
        /// </summary>
        public static string WriteBit1Reg(int iReg, int iMask)
        {
            return "ov_s" + string.Format("{0:d3}", iReg) + string.Format("{0:d3}", iMask);
        }

        /// <summary>
        /// Clears the bits of the mask.
        /// </summary>
        public static string WriteBit0Reg(int iReg, int iMask)
        {
            return "ov_c" + string.Format("{0:d3}", iReg) + string.Format("{0:d3}", iMask);
        }
    }
}
