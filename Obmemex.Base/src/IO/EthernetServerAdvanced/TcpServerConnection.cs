namespace Obmemex.Base.IO.EthernetServerAdvanced
{
    /// <summary>
    /// A client connection of the advanced server, named by tcpServerConnectionChanged.
    /// </summary>
    public class TcpServerConnection
    {
    }

    /// <summary>
    /// The advanced server, named by tcpServerError.
    /// </summary>
    public class cEthernetServerAdvanced
    {
    }
}
