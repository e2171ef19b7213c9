/*
 * Declares handler signatures for TCP connection, log and receive events; each argument class
 * derives from EventArgs and adds no members.
 */
namespace CyreRex
{
    public delegate void CWTCPConnectionEvent(object sender, CWTCPConnectionEventArgs e);
    public delegate void CWTCPLogEvent(object sender, CWTCPLogEventArgs e);
    public delegate void CWTCPReceiveEvent(object sender, CWTCPReceiveEventArgs e);

    public class CWTCPConnectionEventArgs : System.EventArgs { }
    public class CWTCPLogEventArgs : System.EventArgs { }
    public class CWTCPReceiveEventArgs : System.EventArgs { }
}
