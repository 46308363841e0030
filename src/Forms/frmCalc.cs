using System;
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// 数値入力画面
    /// </summary>
    public class frmCalc : Form
    {
        public frmCalc(int iMode, int iMin, int iMax, int iDefaultValue, string sTitleName) { throw new NotImplementedException("memory-edit"); }
        public int ReturnValue() { throw new NotImplementedException("memory-edit"); }
        public string ReturnHexValue() { throw new NotImplementedException("memory-edit"); }
        public string ReturnBinValue() { throw new NotImplementedException("memory-edit"); }
    }
}
