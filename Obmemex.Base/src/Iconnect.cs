/*
 * Contract for a connection object that also carries a file name and path. It raises data, error
 * and info events, connects and disconnects, and writes text or byte ranges.
 */
namespace Obmemex.Base
{
    using Obmemex.Base.Events;
    using System.ComponentModel;
    public interface IConnect : IFile
    {
        [Browsable(true)]
        [Description(""), Category("IConnect")]
        event VariousEventsHandler.DataReceivedHandler DataReceived;
        [Category("IConnect"), Browsable(true), Description("")]
        event VariousEventsHandler.ErrorReceivedHandler ErrorReceived;
        [Description(""), Browsable(true), Category("IConnect")]
        event VariousEventsHandler.InfoReceivedHandler InfoReceived;

        bool InitObject();

        string Name { get; set; }

        int Connect();
        int Disconnect();
        bool IsConnected { get; }
        int WriteString(object oChar);
        /// <summary>
        /// Writes lenght bytes of send_buffer starting at offset.
        /// </summary>
        int WriteByte(byte[] send_buffer, int offset, int lenght);
        void SaveXMLFormClosing();

    }
}
