using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The address of a server: host, port and whether the connection is secure. Copied from the
    /// native CServerInfo (host string at 0, 16-bit port at 24, secure flag at 26).
    /// </summary>
    public class ServerInfo
    {
        private readonly string m_HostName;
        private readonly int m_Port;
        private readonly bool m_IsSecure;

        public ServerInfo(string hostName, int port, bool isSecure)
        {
            m_HostName = hostName;
            m_Port = port;
            m_IsSecure = isSecure;
        }

        internal unsafe ServerInfo(CServerInfo* serverInfo)
        {
            m_HostName = Module1.STLStringToString(serverInfo);
            m_Port = *(ushort*)((byte*)serverInfo + 24);
            m_IsSecure = *((byte*)serverInfo + 26) != 0;
            GC.KeepAlive(this);
        }

        public string HostName
        {
            get { return m_HostName; }
        }

        public int Port
        {
            get { return m_Port; }
        }

        public bool IsSecure
        {
            get { return m_IsSecure; }
        }
    }
}
