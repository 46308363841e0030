using System;
using System.Windows.Forms;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        /// <summary>
        /// 通信設定初期化
        /// </summary>
        private void InitSerial()
        {
        }

        private int SerialOpen() { throw new NotImplementedException("serial"); }
        private void SerialClose() { throw new NotImplementedException("serial"); }
        private int SerialSendMessage(string sMsg) { throw new NotImplementedException("serial"); }
    }
}
