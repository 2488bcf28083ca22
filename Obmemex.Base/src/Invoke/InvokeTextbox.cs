namespace Obmemex.Base.Invoke
{
    using System.Windows.Forms;
    /// <summary>
    /// Writes to a TextBox (StampOnTextbox: to any control's Text) from any thread: a call from
    /// another thread is posted to the thread that owns the control.
    /// </summary>
    public static class InvokeTextbox
    {
        public static void AppendOnTextbox(string sText, TextBox oTextBox)
        {
            if (oTextBox.InvokeRequired)
                oTextBox.BeginInvoke(new MethodInvoker(() => oTextBox.AppendText(sText)));
            else
                oTextBox.AppendText(sText);
        }

        public static void StampOnTextbox(string sText, Control oControl)
        {
            if (oControl.InvokeRequired)
                oControl.BeginInvoke(new MethodInvoker(() => oControl.Text = sText));
            else
                oControl.Text = sText;
        }
    }
}
