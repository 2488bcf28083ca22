/*
 * Event arguments carrying text, given directly or decoded from bytes.
 */
namespace Obmemex.Base.Events
{
    using System;
    using System.Text;

    public class DataStreamEventArgs : EventArgs
    {
        public DataStreamEventArgs(byte[] bytes)
        {
            // Bytes are decoded with the platform's default encoding, not a fixed one.
            Data = Encoding.Default.GetString(bytes);
        }

        public DataStreamEventArgs(string data)
        {
            Data = data;
        }

        public string Data { get; set; }
    }
}
