/*
 * Callback types for a TCP server: one reports a changed connection, the other an error with its
 * exception.
 */
namespace Obmemex.Base.IO.EthernetServerAdvanced
{
    using System;
    using System.Net.Sockets;

    #region Delegates events
    public delegate void tcpServerConnectionChanged(TcpServerConnection connection);
    public delegate void tcpServerError(cEthernetServerAdvanced server, Exception e);
    #endregion
}
