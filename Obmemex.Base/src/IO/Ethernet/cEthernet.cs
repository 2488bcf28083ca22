/*
 * Wraps a TCP or UDP link as a designer component whose settings live in an EthernetSetup object
 * that is loaded from and saved to an XML file. Connect opens a TcpClient and its stream, or
 * prepares a UdpClient, and then starts a background thread running ListenForInMex. That thread
 * decodes incoming bytes as ASCII and raises DataReceived. WriteString and WriteByte send through
 * the transport chosen by Protocol, and Disconnect stops the thread, closes the transport and
 * writes the settings back to XML. The listen thread and callers share the client, stream and UDP
 * flag fields, and most methods return 0 on success, -1 for the wrong connection state and -2 for
 * a caught exception.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using System.Windows.Forms.Design;
using System.Drawing.Design;


using Obmemex.Logger;
using Obmemex.Base.Events;
using Obmemex.Base.XML;
using System.Reflection;

namespace Obmemex.Base.IO.Ethernet
{
    public class cEthernet : System.ComponentModel.Component, IConnect, IFile
    {
        #region PRIVATE property
        /// <summary>
        /// Non-null only between a TCP Connect and Disconnect; the listen loop and IsConnected both
        /// test it.
        /// </summary>
        TcpClient myClient = null;
        NetworkStream stream;
        Thread ListenThread;

        /// <summary>
        /// UDP state: bUDPlisten false keeps the UDP branch of the listen loop running, while
        /// bUDPisActive gates writes and blocks a second Connect.
        /// </summary>
        UdpClient udp;
        IPEndPoint udp_ep;
        bool bUDPisActive;
        bool bUDPlisten = true;

        object thisLock = new object();

        /// <summary>
        /// Receive buffers, written only by the listen thread and reused on each read.
        /// </summary>
        byte[] dataReceive = null;
        string responseData = null;
        /// <summary>
        /// A struct, so each DataReceived call passes a boxed copy of its current values as the
        /// sender.
        /// </summary>
        DataReceivedStruct DataRec = new DataReceivedStruct();
        int bytesread;



        #endregion

        #region CLASS STRUCTURE

        /// <summary>
        /// Snapshot of one read: decoded text, raw bytes and the byte count.
        /// </summary>
        public struct DataReceivedStruct
        {
            public string DataString { get; set; }
            public byte[] DataByteArray { get; set; }
            public int NumReceived { get; set; }
        }
        #endregion

        #region VISUAL PROPERTY

        /// <summary>
        /// Holds every connection setting; the public properties below forward to it, so it must
        /// never be null, which is why both constructors create one.
        /// </summary>
        [TypeConverterAttribute(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false), Category("Setup")]
        public EthernetSetup oEthernetSetup { get; set; }

        [Description("Ip Address"), Browsable(true), Category("Setup")]
        public string IPAddr
        {
            get { return oEthernetSetup.IPAddr; }
            set { oEthernetSetup.IPAddr = value; }
        }

        [Browsable(true), Category("Setup"), Description("Port name")]
        public int Port
        {
            get { return oEthernetSetup.Port; }
            set { oEthernetSetup.Port = value; }
        }

        [Browsable(false), Category("Setup"), Description("Internet protocol suite")]
        public EthernetSetup.eProtocol Protocol
        {
            get { return oEthernetSetup.Protocol; }
            set { oEthernetSetup.Protocol = value; }
        }


        [Category("Setup Transmission"), Browsable(true), Description("")]
        public EthernetSetup.Newline Tx_LineEnd
        {
            get { return oEthernetSetup.TxNewline; }
            set { oEthernetSetup.TxNewline = value; }
        }

        [Category("Setup Transmission"), Browsable(true), Description("")]
        public EthernetSetup.Newline Rx_LineEnd
        {
            get { return oEthernetSetup.RxNewline; }
            set { oEthernetSetup.RxNewline = value; }
        }

        [Category("Ethernet"), Description("Raised eact time when data is received from the Ethernet"), Browsable(true)]
        public event VariousEventsHandler.DataReceivedHandler DataReceived;

        [Browsable(true), Description("Raised eact time when error is received from the Ethernet"), Category("Ethernet")]
        public event VariousEventsHandler.ErrorReceivedHandler ErrorReceived;

        [Browsable(true), Category("Ethernet"), Description("Raised eact time when information is received from the Ethernet")]
        public event VariousEventsHandler.InfoReceivedHandler InfoReceived;

        /// <summary>
        /// Label for the component, set to "Ethernet" by both constructors.
        /// </summary>
        [Description("Name assigned to the object oConnect"), Browsable(false), Category("Ethernet")]
        public string Name { get; set; }
        #endregion

        #region SETUP XML VIEW



        [Browsable(true), Category("Setup File"), ReadOnly(false), Description("")]
        public string NameFile { get; set; }

        [Description(""), ReadOnly(false), Browsable(true), Category("Setup File"), EditorAttribute(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string Path { get; set; }

        /// <summary>
        /// File name handed to XmlDumper by InitObject, Disconnect and SaveXMLFormClosing.
        /// </summary>
        [Browsable(true), ReadOnly(false), RefreshProperties(RefreshProperties.All), Category("Setup XML"), Description("Name XML File")]
        public string sNameXML { get; set; }

        #endregion

        #region IMPLEMENTATION OF IFILE INTERFACE

        /// <summary>
        /// Loads settings from the XML file named by sNameXML and locks that property outside
        /// design mode; failures are logged and raised through ErrorReceived, but the result is
        /// still true.
        /// </summary>
        public bool InitObject()
        {
            try
            {
                // GetType is called on the current instance, so the default object from the
                // constructor must still be present when this runs.
                oEthernetSetup = (EthernetSetup)XmlDumper.XmlConfigDeserialize(sNameXML, oEthernetSetup.GetType());

                // When nothing could be read, defaults are created and written straight back, so
                // the next load finds a file.
                if (oEthernetSetup == null)
                {
                    oEthernetSetup = new EthernetSetup();
                    XmlDumper.XmlConfigSerialize(sNameXML, oEthernetSetup);
                }

                //Set ReadOnly flag on element sNameXML outside design mode
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())["sNameXML"];
                // Reflection sets the private isReadOnly field of the ReadOnlyAttribute attached
                // to sNameXML, making it editable in the designer and read-only at run time.
                ReadOnlyAttribute attrib = (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];
                FieldInfo isReadOnly = attrib.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                isReadOnly.SetValue(attrib, !DesignMode);

            }
            catch (Exception e)
            {
                Logger.Logger.LogInformation("XML: " + e.Message);
                if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs("XML: " + e.Message));

            }
            return true;
        }

        #endregion

        #region IMPLEMENTATION OF ICONNECT INTERFACE

        /// <summary>
        /// Opens the transport chosen by Protocol and starts the listener; returns 0 on success, -1
        /// if already open and -2 if opening threw.
        /// </summary>
        public int Connect()
        {
            // Check the connection status
            if (myClient != null && myClient.Connected || bUDPisActive)
            {
                // A repeated call leaves the existing client untouched and reports the state
                // instead.
                Logger.Logger.LogWarning("Already connected");
                if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs("Already connected"));
                return -1;
            }

            try
            {
                // The TcpClient constructor connects synchronously, so an unreachable host throws
                // here and the method returns -2.
                if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                {
                    // Try to connect
                    myClient = new TcpClient(oEthernetSetup.IPAddr, oEthernetSetup.Port);

                    // Setup stream
                    stream = myClient.GetStream();
                }
                else
                {
                    // Initialize object for UDP
                    udp_ep = new IPEndPoint(IPAddress.Parse(oEthernetSetup.IPAddr), oEthernetSetup.Port);
                    // UDP sets up no connection; IPAddress.Parse accepts only a numeric address,
                    // so a host name throws and leads to -2.
                    udp = new UdpClient();
                    // Cleared before the thread starts; otherwise the loop condition is false on
                    // its first check and the UDP listener exits at once.
                    bUDPlisten = false;
                    bUDPisActive = true;

                }

                // Dispatch a new task to listen the incoming Mex
                ListenThread = new Thread(ListenForInMex);
                ListenThread.Priority = ThreadPriority.Normal;
                // A background thread does not keep the process alive once the host has closed.
                ListenThread.IsBackground = true;
                // The thread starts only after the client or UDP flags are set, because
                // ListenForInMex tests them on entry.
                ListenThread.Start();
                Logger.Logger.LogInformation("Ethernet Connected. " + oEthernetSetup.Protocol + " - " + oEthernetSetup.IPAddr + ":" + oEthernetSetup.Port);
                if (InfoReceived != null) InfoReceived(this, new DataStreamEventArgs("Ethernet Connected. " + oEthernetSetup.Protocol + " - " + oEthernetSetup.IPAddr + ":" + oEthernetSetup.Port));
            }
            catch (Exception e)
            {
                Logger.Logger.LogError("Exception: " + e.Message);
                if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs("Exception: " + e.Message));
                return -2;
            }

            return 0;

        }

        /// <summary>
        /// Stops the listener, closes the open transport and saves the settings; returns 0, or -1
        /// with only a warning logged when nothing is open.
        /// </summary>
        public int Disconnect()
        {
            if (myClient != null || (oEthernetSetup.Protocol == EthernetSetup.eProtocol.UDP && udp != null))
            {
                // Disconnct from remote host
                // Abort Thread
                ListenThread.Abort();

                // Initi variable bUPDlisten
                bUDPlisten = true;

                // Branches on the current Protocol value rather than on the transport Connect
                // actually opened.
                if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                {
                    // Delete reference
                    stream.Close();
                    stream = null;
                    myClient = null;
                }
                else
                {
                    bUDPlisten = true;
                    bUDPisActive = false;

                    Thread.Sleep(100);

                    // Dispose Object
                    udp.Close();
                    udp = null;
                }

                // Each successful disconnect also persists the current settings to XML.
                XmlDumper.XmlConfigSerialize(sNameXML, this.oEthernetSetup);

                Logger.Logger.LogInformation("Ethernet Disconnected.");

                if (InfoReceived != null) InfoReceived(this, new DataStreamEventArgs("Ethernet Disconnected."));

                return 0;
            }
            else
            {
                // Unlike Connect, this path does not raise ErrorReceived.
                Logger.Logger.LogWarning("Already Disconnected.");

                return -1;
            }

        }

        // ListenForInMex
        // Running on a parallel task - waits for a incoming Message
        // Once the Message has arrived - raises the DataReceived event
        void ListenForInMex()
        {
            // The TCP case runs while the client reports connected, and the UDP case runs while
            // bUDPlisten is false, which Disconnect sets back to true.
            while ((myClient != null && myClient.Connected) || bUDPlisten == false)
            {
                if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                {

                    // Data Arrived async
                    dataReceive = new byte[oEthernetSetup.MemoryRx];
                    responseData = String.Empty;

                    // Read the stream - if data -> arises triggers the data recived event. A read of
                    // 0 bytes means the peer closed the link; a reset ends the loop as well.
                    try
                    {
                        // Blocks until data arrives; one read returns up to MemoryRx bytes, so a
                        // message may be split over several events or several messages may share
                        // one.
                        bytesread = stream.Read(dataReceive, 0, dataReceive.Length);
                    }
                    catch (System.IO.IOException e)
                    {
                        Logger.Logger.LogError(e.Message);
                        break;
                    }
                    // Zero bytes means the peer closed the link, so the thread ends without
                    // raising an event.
                    if (bytesread == 0) break;
                    // Only the bytes actually read are decoded; ASCII turns any byte above 127
                    // into '?'.
                    responseData = Encoding.ASCII.GetString(dataReceive, 0, bytesread);

                    DataRec.NumReceived = bytesread;
                    DataRec.DataString = responseData;
                    // The whole buffer is passed on: with MemoryRx 1024 and 5 bytes read, the
                    // array length is 1024 and NumReceived is 5.
                    DataRec.DataByteArray = dataReceive;

                    // Raised on the listen thread, so handlers run off the UI thread; the event
                    // text has RxLineEnd appended.
                    if (DataReceived != null) DataReceived(DataRec, new DataStreamEventArgs(responseData + oEthernetSetup.RxLineEnd));
                }
                else if (udp.Available > 0)
                {

                    // Data Arrived async
                    dataReceive = new byte[oEthernetSetup.MemoryRx];
                    // This branch reads only when Available is above zero; otherwise the loop
                    // spins again without blocking, and Receive replaces the preallocated array.
                    responseData = String.Empty;

                    // Read the stream - if data -> arises triggers the data recived event
                    dataReceive = udp.Receive(ref udp_ep);
                    // Receive rewrites udp_ep with the sender's endpoint.
                    responseData = Encoding.ASCII.GetString(dataReceive, 0, dataReceive.Length);

                    // Build Struct
                    bytesread = responseData.Length;
                    // For ASCII the decoded length equals the datagram byte count.
                    DataRec.NumReceived = bytesread;
                    DataRec.DataString = responseData;
                    DataRec.DataByteArray = dataReceive;

                    // Notify the outside world that a data has been arrived
                    if (DataReceived != null) DataReceived(DataRec, new DataStreamEventArgs(responseData + oEthernetSetup.RxLineEnd));



                }
            }
        }

        // Part active to write an output Mex
        // Returns an error if the device is non still connected
        public int WriteString(object oChar)
        {
            // Check the connection status
            if (stream != null || bUDPisActive)
            {
                try
                {
                    // The object's ToString plus TxLineEnd is sent as ASCII; for example, "ABC"
                    // with a "\r\n" line end gives 5 bytes.
                    byte[] buffer = Encoding.ASCII.GetBytes(oChar.ToString() + this.oEthernetSetup.TxLineEnd);

                    if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                    {
                        // Send it
                        stream.Write(buffer, 0, buffer.Length);
                    }
                    else
                    {
                        // Send it
                        udp.Send(buffer, buffer.Length, oEthernetSetup.IPAddr, oEthernetSetup.Port);

                    }
                }
                catch (Exception e)
                {
                    // A send that throws is caught here, so WriteString never lets a socket
                    // exception reach the caller.
                    Logger.Logger.LogError(e.Message);
                    if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs(e.Message));
                    // A send that threw is logged, raised through ErrorReceived and returns -2.
                    return -2;
                }


                return 0;
            }
            else
            {
                // Neither a TCP stream nor an active UDP client exists.
                Logger.Logger.LogWarning("Check Connection");
                if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs("Check Connection"));
                return -1;
            }
        }


        // Part active to write an output Mex
        // Returns an error if the device is non still connected
        public int WriteByte(byte[] send_buffer, int offset, int lenght)
        {
            // Check the connection status
            if (stream != null || bUDPisActive)
            {
                // Send it
                if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                {
                    // No try/catch here, so unlike WriteString a write error propagates to the
                    // caller.
                    stream.Write(send_buffer, offset, lenght);
                }
                else
                {
                    // Each UDP send builds a fresh endpoint from the current IPAddr and Port
                    // settings.
                    udp.Client.SendTo(send_buffer, offset, lenght, SocketFlags.None, new IPEndPoint(IPAddress.Parse(oEthernetSetup.IPAddr), oEthernetSetup.Port));
                }

                return 0;
            }
            else
            {
                Logger.Logger.LogWarning("Check Connection");
                if (ErrorReceived != null) ErrorReceived(this, new DataStreamEventArgs("Check Connection"));
                return -1;
            }

        }

        [Browsable(false)]
        public bool IsConnected
        {
            get
            {
                // Reports whether a client object exists, not the socket state, so a TCP client
                // whose peer closed still counts until Disconnect runs.
                if (myClient != null || udp != null)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region EXPORTED SERVICE - Save on shutdown
        // Save in memory
        public void SaveXMLFormClosing()
        {
            // Disconnect
            Disconnect();

            // Save to XML
            XmlDumper.XmlConfigSerialize(this.sNameXML, this.oEthernetSetup);
        }
        #endregion

        #region COSTRUTTORI

        /// <summary>
        /// Default settings are created before anything else so the forwarding properties work;
        /// InitObject later replaces them from XML.
        /// </summary>
        public cEthernet()
            : base()
        {
            Name = "Ethernet";
            oEthernetSetup = new EthernetSetup();

            InitializeComponent();
        }

        public cEthernet(System.ComponentModel.IContainer container)
            : base()
        {
            Name = "Ethernet";
            oEthernetSetup = new EthernetSetup();

            // Registering with the container makes the container dispose this component along with
            // the others.
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases only the designer components container; the link itself is closed by Disconnect
        /// or SaveXMLFormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null because InitializeComponent is empty, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
