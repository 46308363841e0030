using System;

namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// 三菱 MCプロトコル応答電文
        /// </summary>
        public class clsMitsubishi
        {
            public enum SV_MELSEC_A_RESPONSE { RES_ACK, RES_NAK, RES_DAT, RES_NET_DAT, RES_NET_DAT_Q }

            public bool ExistSumCheck = false;
            public int DataMode = 0;

            public string GetSumCheck(string sValue) { throw new NotImplementedException("melsec"); }
            public string GetCommandString(string sValue) { throw new NotImplementedException("melsec"); }
            public string MakeSendCmd(string s1, string s2, string s3, string s4, SV_MELSEC_A_RESPONSE eMode) { throw new NotImplementedException("melsec"); }
        }
    }
}
