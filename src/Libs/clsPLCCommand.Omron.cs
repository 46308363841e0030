using System;

namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// オムロン ホストリンク応答電文
        /// </summary>
        public class clsOmron
        {
            public enum SV_OMRON_MODE { CMODE, CFINS, FINS }

            #region "制御文字"
            public string CommandSTX = "\x02";
            public string CommandETX = "\x03";
            public string CommandACK = "\x06";
            public string CommandNAK = "\x15";
            public string CommandCL = "\x0C";
            public string CommandENQ = "\x05";
            public string CommandCR = "\r";
            public string CommandLF = "\n";
            #endregion

            public string GetFCSCheck(string sValue) { throw new NotImplementedException("omron"); }
            public string MakeSendCmd(string sUnit, string sHeader, string sEndCode, SV_OMRON_MODE eMode) { throw new NotImplementedException("omron"); }
            public string MakeSendCmd(string sUnit, string sHeader, string sEndCode, string sData, SV_OMRON_MODE eMode) { throw new NotImplementedException("omron"); }
        }
    }
}
