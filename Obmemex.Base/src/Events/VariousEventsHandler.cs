/*
 * Groups four delegate types, each taking a sender and plain EventArgs, that event declarations
 * elsewhere use.
 */
namespace Obmemex.Base.Events
{
    using System;
    public class VariousEventsHandler : EventArgs
    {

        public VariousEventsHandler() { }
        
        public delegate void DataReceivedHandler(object sender, EventArgs e);
        public delegate void ErrorReceivedHandler(object sender, EventArgs e);
        public delegate void FrameEndHandler(object sender, EventArgs e);
        public delegate void InfoReceivedHandler(object sender, EventArgs e);
    }
}
