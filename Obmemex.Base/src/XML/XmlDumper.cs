/*
 * Saves any object to an XML file with XmlSerializer and loads it back. Saving uses the object's
 * runtime type, and loading uses a type the caller gives. Failures are logged and returned as
 * false or null rather than thrown, so callers must check the result. Saving overwrites any
 * existing file.
 */
namespace Obmemex.Base.XML
{
    using Obmemex.Logger;
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    public class XmlDumper
    {

        public static bool XmlConfigSerialize(string sPath, object obj)
        {
            var streamWriter = default(StreamWriter);
            try
            {
                streamWriter = new StreamWriter(sPath, false);
                // The runtime type is used, so a derived object is written with its own members,
                // and loading it back needs that same type.
                var type = obj.GetType();
                var xmlSerializer = new XmlSerializer(type);
                // Line ends are written as character references, so a "\r\n" setting loads back
                // as "\r\n" and not as the "\n" a reader turns raw line ends into.
                var xmlWriter = XmlWriter.Create(streamWriter, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize });
                xmlSerializer.Serialize(xmlWriter, obj);
                xmlWriter.Close();
                streamWriter.Close();
                streamWriter.Dispose();
                return true;
            }
            catch (Exception e)
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
                Logger.LogError(e.Message);
                return false;
            }
        }


        public static object XmlConfigDeserialize(string sPath, Type oType)
        {
            object oConfig;
            var streamReader = default(StreamReader);
            try
            {
                streamReader = new StreamReader(sPath);
                var xmlSerializer = new XmlSerializer(oType);
                // DTDs are refused and no external resources are fetched, so a document with a
                // DOCTYPE fails to load.
                var xmlReader = XmlReader.Create(streamReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                oConfig = xmlSerializer.Deserialize(xmlReader);
                xmlReader.Close();
                streamReader.Close();
                streamReader.Dispose();
                return oConfig;
            }
            catch (Exception e)
            {
                // The reader is still open when the file does not parse, so it is closed here.
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
                // A null path makes StreamReader throw before any reader exists, so a fixed
                // message is logged in place of the exception's own.
                if (sPath != null)
                {
                    Logger.LogError(e.Message);
                }
                else
                {
                    Logger.LogError("Path file xml null");
                }
            }
            return null;
        }
    }
}
