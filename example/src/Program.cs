/*
 * Starts the Windows Forms message loop on MainForm after routing unhandled UI-thread exceptions
 * to a dialog.
 */
namespace Obmemex.Example
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Attached before Run, so it covers exceptions from the first message on.
            Application.ThreadException += Application_ThreadException;
            Application.Run(new MainForm());
        }

        // What .NET Framework does by itself; Mono without an interactive session ends the program instead
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            using (ThreadExceptionDialog oDialog = new ThreadExceptionDialog(e.Exception))
            {
                // Quit in the dialog returns Abort and ends the application; Continue lets it go
                // on.
                if (oDialog.ShowDialog() == DialogResult.Abort)
                    Application.Exit();
            }
        }
    }
}
