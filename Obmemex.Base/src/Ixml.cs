/*
 * Contract for objects that save themselves to a named XML file and load themselves back from it.
 */
namespace Obmemex.Base
{
    public interface Ixml
    {
        string XMLNameFile { get; set; }
        void XmlSerialize();
        void XmlDeserialize();
    }
}
