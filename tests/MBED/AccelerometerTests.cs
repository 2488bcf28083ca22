/*
 * Collects the command strings that AccelerometerRegUserControl raises through DataReceived when
 * its controls are used, with no device attached. Checkboxes are changed through Checked, and
 * radio buttons through their private click handler.
 */
namespace Obmemex.Tests.MBED
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Obmemex.Base.Events;
    using Obmemex.MBED.Accelerometer;
    using Obmemex.Tests.Base;
    using Xunit;

    public class AccelerometerTests
    {
        /// <summary>
        /// The list is subscribed before any interaction. The assertions made right after each
        /// action rely on the events being raised during that action, on the test thread.
        /// </summary>
        private static List<string> Commands(AccelerometerRegUserControl oControl)
        {
            var lCommands = new List<string>();
            oControl.DataReceived += (s, e) => lCommands.Add(((DataStreamEventArgs)e).Data);
            return lCommands;
        }

        [Fact]
        public void SampleRateButtonSendsRegisterEight()
        {
            var oControl = new AccelerometerRegUserControl();
            var lCommands = Commands(oControl);

            ShowImageTests.Click(oControl, "radioButtonSample16_Click");

            Assert.Equal(new[] { "w_reg008003" }, lCommands);
        }

        [Fact]
        public void ShakeEnableWritesItsRegistersAndLocksTheRest()
        {
            var oControl = new AccelerometerRegUserControl();
            var lCommands = Commands(oControl);

            ((CheckBox)oControl.Controls.Find("checkBoxShakeEnable", true)[0]).Checked = true;

            // Enabling shake sends these four register writes in exactly this order and disables
            // the interrupt-enable and sample-rate controls.
            Assert.Equal(new[] { "w_reg006224", "w_reg009134", "w_reg010000", "w_reg007193" }, lCommands);
            Assert.False(oControl.Controls.Find("checkBoxInterruptEnable", true)[0].Enabled);
            Assert.False(oControl.Controls.Find("radioButtonSample16", true)[0].Enabled);
        }
    }
}
