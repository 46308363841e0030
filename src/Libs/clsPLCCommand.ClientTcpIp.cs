using System;
using System.Net.Sockets;

namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// TCP 接続クライアント
        /// </summary>
        public class ClientTcpIp
        {
            public Socket objSck = null;
            public NetworkStream objStm = null;

            public int DataSend(string sData) { throw new NotImplementedException("ethernet"); }
        }
    }
}
