/*
 * Runs a TCP or UDP server on the configured port, chosen by EthernetSetup.Protocol, and reports
 * received text, information and errors through events. InitObject loads the settings from the XML
 * file named by sNameXML, writing defaults if none come back. Connect starts a background listener
 * thread, and Disconnect stops it. In TCP mode each accepted client gets its own background reader
 * thread, while WriteString and WriteByte send through one shared stream. In UDP mode a single
 * thread polls the socket, and WriteString replies to the endpoint of the last datagram received.
 * Event handlers run on these worker threads.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Reflection;
using Obmemex.Logger;
using Obmemex.Base.XML;
using Obmemex.Base.Events;

namespace Obmemex.Base.IO.EthernetServer
{
    public class cEthernetServer : Component, IConnect, IFile
    {
        /// <summary>
        /// Created on the first TCP Connect and kept after Disconnect, so later Connect calls
        /// restart this same instance on the port it was first bound to.
        /// </summary>
        TcpListener listener;
        /// <summary>
        /// Each client thread overwrites this with its own client's stream, so writes go to the
        /// client that connected last.
        /// </summary>
        NetworkStream stream;
        TcpClient tcpClient;

        Thread ListenThread = null;

        private bool bIsOpen;

        //UDP
        private UdpClient udp_server = null;
        /// <summary>
        /// Starts as any address with port 0. Each UDP Receive overwrites it with the sender's
        /// endpoint, and WriteString sends UDP data there.
        /// </summary>
        private IPEndPoint udp_ep;
        /// <summary>
        /// True between a UDP Connect and Disconnect. It lets WriteString send without a TCP
        /// stream.
        /// </summary>
        private bool bUDPisActive;
        /// <summary>
        /// Stop flag for the UDP loop: false keeps ListenForInMexUDP running and true ends it.
        /// Connect clears it and Disconnect sets it.
        /// </summary>
        private bool bUDPlisten = true;
        private Thread ListenThreadUDP = null;
        /// <summary>
        /// Only the UDP thread touches these three fields, because HandleClientComm declares locals
        /// with the same names.
        /// </summary>
        private byte[] dataReceive;
        private string responseData;
        private int bytesread;

        private System.ComponentModel.IContainer components = null;

        #region [Define]
        public enum Newline
        {
            None,
            LF,
            CR,
            CRLF,
        }

        private Newline Rx_temp_value;
        private Newline Tx_temp_value;
        #endregion

        public cEthernetServer()
        {
            // Both constructors start from default settings, which InitObject later replaces with
            // those loaded from XML.
            Name = "Ethernet Server";
            oEthernetSetup = new EthernetSetup();
            InitializeComponent();
        }

        public cEthernetServer(System.ComponentModel.IContainer container) 
        {
            Name = "Ethernet Server";
            oEthernetSetup = new EthernetSetup();
            // Registering with the container means the container's disposal also disposes this
            // component.
            container.Add(this);
            InitializeComponent();
        }

        #region [Setup]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Setup"), Browsable(false)]
        public EthernetSetup oEthernetSetup
        {
            get;
            set;
        }
        #endregion

        #region [Properties]

        [Category("Setup"), Browsable(true)]
        [Description("Port name")]
        public int Port
        {
            get { return oEthernetSetup.Port; }
            set { oEthernetSetup.Port = value; }
        }

        [Category("Setup"), Browsable(true)]
        [Description("Internet protocol suite")]
        public EthernetSetup.eProtocol Protocol
        {
            get { return oEthernetSetup.Protocol; }
            set { oEthernetSetup.Protocol = value; }
        }

        [Description("Rx line terminator")]
        [Category("Setup Transmission"), Browsable(true)]
        public Newline RxNewline
        {
            // RxLineEnd is refreshed when this getter runs, and the setter runs it.
            get 
            {
                switch (Rx_temp_value)
                {
                    case Newline.None: RxLineEnd = "";
                        break;
                    case Newline.LF: RxLineEnd = "\n";
                        break;
                    case Newline.CR: RxLineEnd = "\r";
                        break;
                    case Newline.CRLF: RxLineEnd = "\r\n";
                        break;
                }
                return Rx_temp_value;
            }
            // Reading RxNewline back runs the getter's switch, so setting CRLF leaves RxLineEnd as
            // "\r\n". Until either accessor runs, RxLineEnd is null, which string concatenation
            // treats as empty.
            set { Rx_temp_value = value; Rx_temp_value = RxNewline; } 
        }

        [Browsable(false)]
        public string RxLineEnd
        {
            get;
            set;
        }

        [Description("Tx line terminator")]
        [Category("Setup Transmission"), Browsable(true)]
        public Newline TxNewline
        {
            // TxLineEnd is refreshed when this getter runs, and the setter runs it. WriteString
            // appends TxLineEnd.
            get 
            {
                switch (Tx_temp_value)
                {
                    case Newline.None: TxLineEnd = "";
                        break;
                    case Newline.LF: TxLineEnd = "\n";
                        break;
                    case Newline.CR: TxLineEnd = "\r";
                        break;
                    case Newline.CRLF: TxLineEnd = "\r\n";
                        break;
                }
                return Tx_temp_value; 
            }
            // Same pattern as RxNewline, so setting LF makes every WriteString end its data with a
            // line feed.
            set { Tx_temp_value = value; Tx_temp_value = TxNewline; } 
        }

        [Browsable(false)]
        public string TxLineEnd
        {
            get;
            set;
        }
        #endregion
        #region [Events]
        /// <summary>
        /// Property DataReceived
        /// </summary>
        [Description("Raised eact time when data is received from the Ethernet")]
        [Browsable(true)]
        [Category("Ethernet")]
        public event VariousEventsHandler.DataReceivedHandler DataReceived;
        /// <summary>
        /// Property ErrorReceived
        /// </summary>
        [Description("Raised eact time when error is received from the Ethernet")]
        [Browsable(true)]
        [Category("Ethernet")]
        public event VariousEventsHandler.ErrorReceivedHandler ErrorReceived;
        /// <summary>
        /// Property InfoReceived
        /// </summary>
        [Description("Raised eact time when information is received from the Ethernet")]
        [Browsable(true)]
        [Category("Ethernet")]
        public event VariousEventsHandler.InfoReceivedHandler InfoReceived;
        #endregion
        #region [File] 

        /// <summary>
        ///NameFile 
        /// </summary>
        [Description("")]
        [Browsable(true)]
        [Category("Setup File")]
        [ReadOnly(false)]
        public string NameFile
        {
            get;
            set;
        }

        /// <summary>
        ///Path 
        /// </summary>
        [Description("")]
        [Browsable(true)]
        [Category("Setup File")]
        [ReadOnly(false)]
        [Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        ///sNameXML 
        /// </summary>
        [Description("Name XML File")]
        [Browsable(true)]
        [Category("Setup XML")]
        [RefreshProperties(RefreshProperties.All), ReadOnly(false)]
        public string sNameXML
        {
            get;
            set;
        }
        #endregion
        #region [LogFile]
        [Description("Name assigned to the object oConnect")]
        [Browsable(false)]
        [Category("Ethernet")]
        public string Name
        {
            get;
            set;
        }
        #endregion

        #region [Función]

        /// <summary>
        /// This method includes all the initial code that must be executed for the proper first functioning.
        /// </summary>
        /// <returns></returns>
        public bool InitObject()
        {
            // Start Object
            try
            {
                // Cleared so that the next TCP Connect builds a new listener on the port loaded
                // below.
                listener = null;

                //Load
                oEthernetSetup = (EthernetSetup)XmlDumper.XmlConfigDeserialize(sNameXML, oEthernetSetup.GetType());

                //Create XML
                if (oEthernetSetup == null)
                {
                    // When deserialization yields null, the defaults are used and written to
                    // sNameXML, so they can be read on the next load.
                    oEthernetSetup = new EthernetSetup();
                    XmlDumper.XmlConfigSerialize(sNameXML, oEthernetSetup);
                }

                // Read Only Shell
                var descriptor = TypeDescriptor.GetProperties(this.GetType())["sNameXML"];
                // Uses reflection to set the private isReadOnly field of sNameXML's
                // ReadOnlyAttribute. The XML file name is then read-only in the property grid at
                // run time and editable in design mode.
                ReadOnlyAttribute attribute = (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];
                FieldInfo fld = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                fld.SetValue(attribute, !DesignMode);
            }
            catch (Exception ex)
            {
                // Failures are only logged and reported. InitObject still returns true and keeps
                // whatever settings were assigned before the failure.
                Logger.Logger.LogInformation("XML: " + ex.Message);
                if (ErrorReceived != null)
                    ErrorReceived(this, new DataStreamEventArgs("XML: " + ex.Message));
            }

            return true;
        }

        /// <summary>
        /// Connect to the Ethernet.
        /// </summary>
        /// <returns>0= OK, -2= Error</returns>
        public int Connect()
        {
            // Connect to Ethernet
            try
            {   
                // Disconnect chooses its branch from Protocol at its own call, so it stops this
                // listener only if Protocol has not changed in between.
                if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)//TCP
                {
                    if (listener == null)
                        listener = new TcpListener(IPAddress.Any, oEthernetSetup.Port);

                    // Listens with a backlog of 5 pending connections. If the port is already in
                    // use, this throws and Connect returns -2.
                    listener.Start(5);
                    // Must be set before the thread starts, because ListenForClients loops only
                    // while bIsOpen is true.
                    bIsOpen = true;

                    ListenThread = new Thread(new ThreadStart(ListenForClients));
                    ListenThread.Priority = ThreadPriority.Normal;
                    // Background threads do not keep the process alive once the host has closed.
                    ListenThread.IsBackground = true;
                    ListenThread.Start();
                }
                else//UDP
                {
                    udp_ep  = new IPEndPoint(IPAddress.Any, 0);
                    // Binds the UDP socket to Port on all interfaces. A bind failure also lands in
                    // the catch and returns -2.
                    udp_server = new System.Net.Sockets.UdpClient(oEthernetSetup.Port);

                    // Must be false before the thread starts, otherwise ListenForInMexUDP exits at
                    // once.
                    bUDPlisten = false;
                    bUDPisActive = true;

                    ListenThreadUDP = new Thread(new ThreadStart(ListenForInMexUDP));
                    ListenThreadUDP.Priority = ThreadPriority.Normal;
                    ListenThreadUDP.IsBackground = true;
                    ListenThreadUDP.Start();
                }

                // Log
                Logger.Logger.LogInformation("Ethernet Connected. " + oEthernetSetup.Protocol + " - " + IPAddress.Any + " - " + oEthernetSetup.Port);
                if (InfoReceived != null)
                    InfoReceived(this, new DataStreamEventArgs("Ethernet Connected. " + oEthernetSetup.Protocol + " - " + IPAddress.Any + " - " + oEthernetSetup.Port));
            }
            catch (Exception e)
            {
                Logger.Logger.LogError("Exception: " + e.Message);
                if (ErrorReceived != null)
                    ErrorReceived(this, new DataStreamEventArgs("Exception: " + e.Message));

                return -2;
            }

            return 0;
        }

        /// <summary>
        /// Terminates the communication. 
        /// </summary>
        /// <returns>0= OK, -1= Inter serial with problems</returns>
        public int Disconnect()
        {
            if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
            {
                if (listener != null)
                {
                    // Stopping the listener and clearing bIsOpen ends the ListenForClients loop
                    // and makes WriteString refuse TCP sends. Client reader threads that are
                    // already running keep their connections.
                    listener.Stop();
                    bIsOpen = false;
                    // Only the TCP path saves the settings here; the UDP path saves nothing.
                    XmlDumper.XmlConfigSerialize(sNameXML, oEthernetSetup);

                    // Log
                    Logger.Logger.LogInformation("Ethernet Disconnected.");

                    if (InfoReceived != null)
                        InfoReceived(this, new DataStreamEventArgs("Ethernet Disconnected."));

                    return 0;
                }

                return -1;
            }
            else
            {
                // Returned when Connect was never called for UDP.
                if (udp_server == null)
                    return -1;

                // Aborts the UDP thread, also sets its stop flag, and waits 100 ms before closing
                // the socket. Clearing udp_server makes IsConnected report false and makes a
                // second Disconnect return -1.
                ListenThreadUDP.Abort();
                bUDPlisten = true;
                bUDPisActive = false;

                System.Threading.Thread.Sleep(100);
                udp_server.Close();
                udp_server = null;
                return 0;
            }
        }

        /// <summary>
        /// Is the Check-In Connection
        /// </summary>
        [Browsable(false)]
        public bool IsConnected
        {
            get 
            {
                // True while TCP is listening or a UDP socket exists. A connected TCP client is
                // not required.
                if (bIsOpen || udp_server != null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Send the char. 
        /// </summary>
        /// <param name="oChar">String to send to Ethernet</param>
        /// <returns>0=Sent , -1= Inter serial not connected</returns>
        public int WriteString(object oChar)
        {
            // TCP needs both an open listener and a client stream, while UDP needs only an active
            // socket. A null oChar throws inside the try and returns -2.
            if (bIsOpen & stream != null || bUDPisActive)
            {
                try
                {
                    // ASCII encoding turns characters above 127 into '?'. For example, "OK" with
                    // TxNewline CRLF sends the 4 bytes 'O', 'K', 13, 10.
                    byte[] send_buffer = Encoding.ASCII.GetBytes(oChar.ToString() + TxLineEnd);
                    if (oEthernetSetup.Protocol == EthernetSetup.eProtocol.TCP)
                        stream.Write(send_buffer, 0, send_buffer.Length);
                    else
                        udp_server.Send(send_buffer, send_buffer.Length, udp_ep);
                }
                catch (Exception e)
                {
                    Logger.Logger.LogError(e.Message);
                    if (ErrorReceived != null)
                        ErrorReceived(this, new DataStreamEventArgs(e.Message));
                    // A send that threw is reported through ErrorReceived and returns -2.
                    return -2;
                }

                return 0;
            }
            else
            {
                Logger.Logger.LogError("Client not connected");
                if (ErrorReceived != null)
                    ErrorReceived(this, new DataStreamEventArgs("Client not connected"));

                return -1;
            }
        }

        /// <summary>
        /// Send the byte. 
        /// </summary>
        /// <param name="send_buffer">Bytes to send to Ethernet</param>
        /// <returns>0=Sent , -1= Inter serial not connected</returns>
        public int WriteByte(byte[] send_buffer, int offset, int lenght)
        {
            // TCP only and has no try block, so a write failure on a closed client stream reaches
            // the caller as an exception.
            if (bIsOpen & stream != null)
            {
                stream.Write(send_buffer, offset, lenght);

                return 0;
            }
            else
            {
                Logger.Logger.LogError("Client not connected");
                if (ErrorReceived != null)
                    ErrorReceived(this, new DataStreamEventArgs("Client not connected"));

                return -1;
            }
        }

        //TCP
        #region [TCP]

        private void ListenForClients()
        {
            // Polls Pending every 100 ms instead of blocking in AcceptTcpClient, so the loop can
            // see bIsOpen turn false after Disconnect. Exceptions are logged and the loop goes on.
            while (bIsOpen && oEthernetSetup.Port >= 0)
            {
                try
                {
                    if (listener.Pending())
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Logger.Logger.LogInformation("Client " + client.Client.LocalEndPoint + " connected");

                        // Each client is read on its own background thread, which receives the
                        // TcpClient as its start argument.
                        Thread clientThread = new Thread(new ParameterizedThreadStart(HandleClientComm));
                        clientThread.IsBackground = true;
                        clientThread.Start(client);
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Logger.LogError(ex.Message);
                }
            }
        }

        private void HandleClientComm(object client)
        {
            // Every new client overwrites the shared tcpClient and stream, so writes always target
            // the last client to connect. Each thread reads and closes only its own client.
            tcpClient = (TcpClient)client;
            stream = tcpClient.GetStream();

            byte[] dataReceive = new byte[4096];
            string responseData = string.Empty;
            Int32 bytesread;

            do
            {
                bytesread = 0;

                try
                {
                    //blocks until a client sends a message
                    bytesread = ((TcpClient)client).GetStream().Read(dataReceive, 0, dataReceive.Length);
                    // Each Read chunk is decoded as ASCII and raised as one DataReceived event
                    // with RxLineEnd appended, so one message may be split or merged across
                    // events. For example, "AB" with RxNewline LF is raised as "AB\n". When the
                    // peer closes, Read returns 0 and one last event carries only RxLineEnd before
                    // the loop ends.
                    responseData = Encoding.ASCII.GetString(dataReceive, 0, bytesread);

                    if (DataReceived != null)
                        DataReceived(this, new DataStreamEventArgs(responseData + RxLineEnd));
                }
                catch
                {
                    //a socket error has occured
                    break;
                }
            } while (bytesread != 0);
            ((TcpClient)client).Close();
        }
	    #endregion
        
        //UDP
        #region [UDP] [Scanner Mex]

            private void ListenForInMexUDP()
            {   
                
                // Spins while bUDPlisten is false, checking Available instead of blocking in
                // Receive. Disconnect ends it by setting the flag and aborting the thread.
                while (!bUDPlisten)
                {
                    if (udp_server.Available > 0)
                    {
                        // Receive returns a new array sized to the datagram, and that array
                        // replaces this one.
                        dataReceive = new byte[oEthernetSetup.MemoryRx];
                        responseData = string.Empty;

                        // Receive also overwrites udp_ep with the sender's endpoint, which
                        // WriteString then targets.
                        dataReceive  = udp_server.Receive(ref udp_ep);
                        responseData = Encoding.ASCII.GetString(dataReceive, 0, dataReceive.Length);
                        bytesread    = responseData.Length;

                        // UDP data is raised without RxLineEnd, as one event per datagram.
                        if (DataReceived != null)
                            DataReceived(this, new DataStreamEventArgs(responseData));
                    }   
                }
            }

	    #endregion
        /// <summary>
        /// Save the XML configuration when the application has closed
        /// </summary>
        public void SaveXMLFormClosing()
        {
            // For TCP with a listener, Disconnect already saves the settings. This second save
            // also covers UDP and the case where no listener exists.
            Disconnect();
            XmlDumper.XmlConfigSerialize(sNameXML, oEthernetSetup);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container created in InitializeComponent. Sockets and
            // threads are left to Disconnect.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
