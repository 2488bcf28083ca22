namespace Obmemex.Base.IO.Serial
{
    using System.ComponentModel;
    using System.IO.Ports;
    /// <summary>
    /// Offers the property grid the serial ports of this machine.
    /// </summary>
    public class PortEnum : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(SerialPort.GetPortNames());
        }
    }

    /// <summary>
    /// Offers the property grid the usual baud rates; any other value can still be typed.
    /// </summary>
    public class BaudEnum : StringConverter
    {
        private static readonly string[] sBaudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(sBaudRates);
        }
    }
}
