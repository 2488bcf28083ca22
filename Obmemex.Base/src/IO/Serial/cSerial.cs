/*
 * Wraps a SerialPort as a designer-visible component whose port settings live in a SerialSetup
 * object that is loaded from and saved to the XML file named by sNameXML. Both constructors call
 * InitializeComponent, which creates the port and routes its DataReceived and ErrorReceived events
 * to private handlers that re-raise them as this component's events with DataStreamEventArgs.
 * Connect copies the SerialSetup values onto the port and opens it, and Disconnect closes it and
 * writes the settings back to XML. Calling InitObject before Connect makes Connect use the
 * settings read from XML rather than a freshly constructed SerialSetup. Status and failures are
 * logged and also raised as InfoReceived or ErrorReceived, and every int method returns 0 on
 * success and a negative code otherwise.
 */
namespace Obmemex.Base.IO.Serial
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.IO.Ports;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Obmemex.Base.Events;
	using Obmemex.Logger;
	using Obmemex.Base.XML;
	/// <summary>
	/// Summary description for Serial.
	/// </summary>
	public class cSerial : Component,IConnect, IFile
	{
		public cSerial()
		{
			// Inizialize Name to default

			Name = "Serial";
			// The setup object must exist before any forwarding property such as PortName is read,
			// because those properties dereference it without a null check.
			oSerialSetup = new SerialSetup();
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Does the same setup as the parameterless constructor, and also adds the component to the
		/// given container so it is disposed with it; a null container throws at the Add call.
		/// </summary>
		public cSerial(System.ComponentModel.IContainer container) 
		{
			Name = "Serial";
			oSerialSetup = new SerialSetup();
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();			
		}
		
		#region Serial	
		/// <summary>
		/// Struct XML
		/// </summary>
		[Category("Setup")]
		[Description("")]
		[Browsable(false)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SerialSetup oSerialSetup{get;set;}
		/// <summary>
		/// Serial Port Name
		/// </summary>
		[Description("Select the Serial Com of the device")]
		[Category("Serial Setup")]
		[Browsable(true)]
		[TypeConverter(typeof(PortEnum))]
		public string PortName{get{return oSerialSetup.PortName;}set{oSerialSetup.PortName = value;}}
		/// <summary>
		/// SerialSetup BaudRate
		/// </summary>
		[Browsable(true)]
		[Category("Serial Setup")]
		[Description("Select the Baud rate")]
		[TypeConverter(typeof(BaudEnum))]
		public string BaudRate{get{return oSerialSetup.BaudRate;}set{oSerialSetup.BaudRate = value;}}
		/// <summary>
		/// Like the other Serial Setup properties, this only changes oSerialSetup; an already open
		/// port keeps its old value until the next parameterless Connect copies the settings over.
		/// </summary>
		[Category("Serial Setup Advanced")]
		[Description("The number of data bits in each character (Default 8)")]
		[Browsable(true)]
		public int DataBits{get{return oSerialSetup.DataBits;}set{oSerialSetup.DataBits = value;}}
		[Description("Parity is a method of detecting errors in transmission")]
		[Browsable(true)]
		[Category("Serial Setup Advanced")]
		public Parity Parity{get{return oSerialSetup.Parity;}set{oSerialSetup.Parity = value;}}
		[Description("")]
		[Browsable(true)]
		[Category("Serial Setup Advanced")]
		public StopBits StopBits{get{return oSerialSetup.StopBits;}set{oSerialSetup.StopBits = value;}}
		/// <summary>
		/// Tx Newline define Tx_LineEnd
		/// </summary>
		[Browsable(true)]
		[Category("Serial Transmission")]
		[Description("")]
		public SerialSetup.Newline Tx_LineEnd{get{return oSerialSetup.TxNewline;}set{oSerialSetup.TxNewline = value;}}

		[Category("Serial Transmission")]
		[Browsable(true)]
		[Description("")]
		public SerialSetup.Newline Rx_LineEnd{get {return oSerialSetup.RxNewline;}set{oSerialSetup.RxNewline = value;}}

		#endregion
		#region Event Handler
		/// <summary>
		/// SerialPort raises its DataReceived event on a secondary thread, so handlers of this
		/// event run there too and must marshal any UI work back to the UI thread.
		/// </summary>
		[Browsable(true)]
		[Category("Setup Serial")]
		[Description("")]
		public event VariousEventsHandler.DataReceivedHandler DataReceived;
		[Browsable(true)]
		[Description("")]
		[Category("Setup Serial")]
		public event VariousEventsHandler.ErrorReceivedHandler ErrorReceived;
		[Browsable(true)]
		[Description("")]
		[Category("Setup Serial")]
		public event VariousEventsHandler.InfoReceivedHandler InfoReceived;		
		
		#endregion
		#region Property
		/// <summary>
		/// Sensor Name Property
		/// </summary>
		[Description("")]
		[Category("Setup Serial")]
		[Browsable(false)]
		public string Name{get;set;}
		/// <summary>
		/// File Name Property
		/// </summary>
		[Category("Setup File")]
		[Description("Nome File salvataggio contenuto texbox")]
		[Browsable(true)]
		public string NameFile{get;set;}
		/// <summary>
		/// Path Property
		/// </summary>
		[Description("")]
		[Editor(typeof(System.Windows.Forms.Design.FolderNameEditor),typeof(UITypeEditor))]
		[Category("Setup File")]
		[Browsable(true)]
		public string Path{get;set;}
		/// <summary>
		/// Setup XML
		/// </summary>
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Setup XML")]
		[Description("Name XML File")]
		[ReadOnly(false)]
		public string sNameXML{get;set;}
		#endregion
		#region Method
		/// <summary>
		/// Replaces oSerialSetup with the object deserialized from sNameXML. If that yields null,
		/// it writes a default SerialSetup to the file. It then toggles the ReadOnly attribute of
		/// sNameXML through reflection. Errors are logged and raised as ErrorReceived, and the
		/// method returns true in every case.
		/// </summary>
		public bool InitObject()
		{
			try
			{
				// GetType needs an existing instance, which the constructors provide; if
				// deserialization throws, the assignment does not happen and the previous settings
				// stay.
				oSerialSetup = ( SerialSetup)XmlDumper.XmlConfigDeserialize(this.sNameXML, oSerialSetup.GetType());
				if( oSerialSetup == null)
				{
					oSerialSetup= new SerialSetup();
					XmlDumper.XmlConfigSerialize( sNameXML, oSerialSetup);
				}
				// Sets the private isReadOnly field of the ReadOnlyAttribute on sNameXML to
				// !DesignMode, so the XML name can be edited in the designer but is read-only in a
				// property grid at run time.
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())["sNameXML"];
				ReadOnlyAttribute attribute = (ReadOnlyAttribute)descriptor.Attributes[typeof(System.ComponentModel.ReadOnlyAttribute)];
				FieldInfo fieldToChange = attribute.GetType().GetField("isReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
				fieldToChange.SetValue(attribute, !DesignMode);
			}
			catch (Exception e)
			{
				Obmemex.Logger.Logger.LogError("XML: "  + e.Message);
				if(ErrorReceived!=null){ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("XML: " + e.Message));}
			}
			return true;		
			
		}
		#endregion
		#region IConnect Members
		/// <summary>
		/// Returns 0 after opening, -1 if the port is already open, and -2 on any exception, for
		/// example a missing or busy port, or a BaudRate string such as "abc" that Convert.ToInt32
		/// rejects with a FormatException.
		/// </summary>
		public int Connect()
		{
            try
            {

                // Settings are copied only while the port is closed, so changes made while
                // connected take effect after a Disconnect and a new Connect.
                if (!oSerialPort.IsOpen)
                {

                    /* Set the Series attributes */
                    oSerialPort.BaudRate = Convert.ToInt32(oSerialSetup.BaudRate);
                    oSerialPort.PortName = oSerialSetup.PortName;
                    oSerialPort.DataBits = oSerialSetup.DataBits;
                    oSerialPort.Parity = oSerialSetup.Parity;
                    oSerialPort.StopBits = oSerialSetup.StopBits;
                    oSerialPort.WriteTimeout = oSerialSetup.WriteTimeOut;
                    oSerialPort.ReadTimeout = oSerialSetup.ReadTimeOut;
                    oSerialPort.Open();
                    Obmemex.Logger.Logger.LogInformation("Serial Connected. " + oSerialPort. PortName +" - "+oSerialPort.BaudRate.ToString());
                    if (InfoReceived != null) { InfoReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Serial Connected. " + oSerialPort.PortName + " - " + oSerialPort.BaudRate.ToString())); }
                    return 0;

                }
                else
                {
                    Obmemex.Logger.Logger.LogWarning("Already connected");
                    if (ErrorReceived != null) { ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Already connected")); }
                    return -1;
                }
            }
            catch (Exception e)
            {
                Obmemex.Logger.Logger.LogError("Exception: " + e.Message);
                if (ErrorReceived != null) { ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Exception: " + e.Message)); }
                return -2;
            }

        }

		/// <summary>
		/// Sets only the port name and baud rate; data bits, parity, stop bits and timeouts keep
		/// whatever the port already had. The arguments are not stored in oSerialSetup, so
		/// Disconnect saves the old settings. Unlike the other overload, a successful open raises
		/// no InfoReceived.
		/// </summary>
		public int Connect(string sPortCom, int iBaud)
		{
            try
            {
                if (!oSerialPort.IsOpen)
                {
                    oSerialPort.PortName = sPortCom;
                    oSerialPort.BaudRate = iBaud;
                    oSerialPort.Open();
                    return 0;
                }
                else
                {
                    Obmemex.Logger.Logger.LogWarning("Already connected");
                    if (ErrorReceived != null) { ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Already connected")); }
                    return -1;                 
                }
            }
            catch (Exception e)
            {
                Obmemex.Logger.Logger.LogError("Exception: " + e.Message);
                if (ErrorReceived != null) { ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Exception: " + e.Message)); }
                return -2;
            }
		}
		/// <summary>
		/// Closes the port and then persists oSerialSetup to sNameXML; returns -1 without saving
		/// when the port is missing or already closed.
		/// </summary>
		public int Disconnect()
		{
			if(oSerialPort!=null && oSerialPort.IsOpen)
			{
				oSerialPort.Close();
				XmlDumper.XmlConfigSerialize(sNameXML, oSerialSetup);
				Obmemex.Logger.Logger.LogInformation("Serial Disconnected.");
				if(InfoReceived!=null){InfoReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Serial Disconnected."));}
				return 	0;				
			}
			else
			{
				Obmemex.Logger.Logger.LogWarning("Check Connection");
				if(ErrorReceived !=null){ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Check Connection"));}
				return -1;
			}
		}
		/// <summary>
		/// Reflects the port's IsOpen directly, so it also turns false if the port is closed by any
		/// path other than Disconnect.
		/// </summary>
		[Browsable(false)]
		public bool IsConnected
		{get{ if(this.oSerialPort.IsOpen)return true; else return false;} }
		/// <summary>
		/// Sends oChar.ToString() followed by TxLineEnd as ASCII. With "AT" and a TxLineEnd of
		/// "\r\n", four bytes are written: 41 54 0D 0A. Characters outside ASCII are sent as '?',
		/// and a null oChar throws at ToString.
		/// </summary>
		public int WriteString(object oChar)
		{
            if (this.oSerialPort != null && oSerialPort.IsOpen)
            {
                
                byte[] TxString = Encoding.ASCII.GetBytes(oChar.ToString() + this.oSerialSetup.TxLineEnd);              
                this.oSerialPort.Write(TxString, 0, TxString.Length);
                return 0;
            }
            else
			{
				Obmemex.Logger.Logger.LogWarning("Check Connection");
				if(ErrorReceived !=null){ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Check Connection"));}
				return -1;
			}

		}
		#endregion
		#region  Method
		/// <summary>
		/// Writes lenght bytes starting at offset without checking the range; SerialPort.Write
		/// throws an ArgumentException if offset plus lenght goes past the end of send_buffer.
		/// </summary>
		public int WriteByte(byte[] send_buffer, int offset, int lenght)
		{
			if(this.oSerialPort !=null && oSerialPort.IsOpen)
			{
				this.oSerialPort.Write(send_buffer, offset, lenght);
				return 0;
			}
			else
			{
				Obmemex.Logger.Logger.LogWarning("Check Connection");
				if(ErrorReceived !=null){ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs("Check Connection"));}
				return -1;
			}
		}
		#endregion
		/// <summary>
        /// Evento seriale che gestirà la ricezione dati seriali. 
        /// Esempio di lettura dei dati in arrivo.
        /// </summary>		
		#region Private Methods
		private void oSerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
            // Each Read returns only what is already buffered, so one device message can arrive
            // split across several events, and each piece is raised on its own.
            if (this.oSerialPort.IsOpen)
            {
                // Caps a single read at 2000 bytes; any bytes beyond that stay buffered for a
                // later read.
                byte[] readbuffer = new byte[2000]; //buffer di default per la lettura dati seriali
                String strIn = string.Empty;
                try
                {
                    // bytesread is a field that is overwritten on every event and used only here.
                    bytesread = this.oSerialPort.Read(readbuffer, 0, readbuffer.Length);
                    // ASCII decoding turns every byte above 0x7F into '?'.
                    strIn = Encoding.ASCII.GetString(readbuffer, 0, bytesread);
                    // RxLineEnd is appended to every chunk, including a partial one, so it does
                    // not by itself mark the end of a device message.
                    if (DataReceived != null) { DataReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(strIn + this.oSerialSetup.RxLineEnd)); }
                }
                catch (Exception ex)
                {
                    // Read failures, including read timeouts, are reported only through
                    // ErrorReceived and are not logged.
                    if (ErrorReceived != null) { ErrorReceived(this, new Obmemex.Base.Events.DataStreamEventArgs(ex.Message)); }
                }

            }
		}

		/// <summary>
		/// Forwards the SerialError name, such as Frame or RXOver, both to the log and to
		/// ErrorReceived.
		/// </summary>
		private void oSerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			Obmemex.Logger.Logger.LogError(e.EventType.ToString());					  
			if(ErrorReceived != null){this.ErrorReceived( this, new DataStreamEventArgs(e.EventType.ToString()));}
		}
		#endregion
		#region IFile Members
		/// <summary>
		/// Disconnect already saves when the port is open; the save that follows runs in every
		/// case, so the settings are written even when the port was never opened.
		/// </summary>
		public void SaveXMLFormClosing()
		{
			if(this.oSerialPort.IsOpen)
				this.Disconnect();

			Obmemex.Base.XML.XmlDumper.XmlConfigSerialize(sNameXML, oSerialSetup);			
		}
		#endregion
		private int bytesread;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in InitializeComponent, which both constructors call; members such as
		/// IsConnected and Dispose use it without a null check.
		/// </summary>
		private SerialPort oSerialPort;
		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Disposing the port closes it, so it is free for other programs.
				oSerialPort.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		#region Contruct
		/// <summary>
		/// Serial Port and events
		/// </summary>
		private void InitializeComponent()
		{
			this.oSerialPort = new SerialPort();
			oSerialPort.ErrorReceived +=new SerialErrorReceivedEventHandler(this.oSerialPort_ErrorReceived);
			oSerialPort.DataReceived +=new SerialDataReceivedEventHandler(this.oSerialPort_DataReceived);
		}
		#endregion
		#endregion
	}
}
