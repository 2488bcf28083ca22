/*
 * Checks that BluetoothCMDUserControl fills the placeholders of a chosen AT template from the
 * parameter boxes and raises the assembled command through DataReceived. It also checks that an
 * empty parameter stops the send and is reported in the serial output box, and that a reply
 * written to the control shows in that box.
 */
namespace Obmemex.Tests.MBED
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Obmemex.Base.Events;
    using Obmemex.MBED.Bluetooth;
    using Obmemex.Tests.Base;
    using Xunit;

    public class BluetoothTests
    {
        [Fact]
        public void ParametersFillTheCommandAndEmptyOnesBlockIt()
        {
            var oControl = new BluetoothCMDUserControl();
            var lCommands = new List<string>();
            // Each command the control sends out is collected here, in order; the cast expects the
            // event arguments to be DataStreamEventArgs.
            oControl.DataReceived += (s, e) => lCommands.Add(((DataStreamEventArgs)e).Data);
            // Find searches nested controls too, and [0] takes the first match, so a misspelt name
            // throws instead of returning null.
            System.Func<string, Control> find = sName => oControl.Controls.Find(sName, true)[0];

            find("comboBoxTextAT").Text = "AT+UART = <Param>,<Param2>,<Param3>";
            Assert.Equal("Set the serial port parameters <Baud>,<Stop bit>,<Parity>", find("textBoxINFO").Text);
            find("textBoxATparam").Text = "9600";
            find("textBoxATparam2").Text = "0";
            find("textBoxATparam3").Text = "0";
            ShowImageTests.Click(oControl, "buttonATCmd_Click");
            // The spaces around '=' in the template do not reach the output: "AT+UART =
            // <Param>,<Param2>,<Param3>" becomes "AT+UART=9600,0,0".
            Assert.Equal(new[] { "AT+UART=9600,0,0" }, lCommands);

            find("textBoxATparam").Text = "";
            ShowImageTests.Click(oControl, "buttonATCmd_Click");
            // Still one entry, so the empty first parameter raised no second command.
            Assert.Single(lCommands);
            Assert.Contains("<Param> Required", find("textBoxSerialOUT").Text);

            oControl.WriteData("+UART:9600,0,0\r\nOK\r\n");
            Assert.Contains("+UART:9600,0,0", find("textBoxSerialOUT").Text);
        }
    }
}
