using System;

namespace Plclike.Libs
{
    /// <summary>
    /// 環境設定ファイル
    /// </summary>
    public class clsDataAccess
    {
        public string ErrorMessage = "";

        public clsDataAccess() { }
        public clsDataAccess(int iLinkProgram, string sProgramName) { }

        public int GetMstDataXML(ref clsMstData sMst) { throw new NotImplementedException("settings"); }
        public int PutMstDataXML(clsMstData sMst) { throw new NotImplementedException("settings"); }
    }
}
