using System;
using System.Windows.Forms;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        private int ReadDataMemory(int iCode) { throw new NotImplementedException("memory-edit"); }
        private void cmdMEM_SET_Click(object sender, EventArgs e) { throw new NotImplementedException("memory-edit"); }
        private void chkBit_CheckedChanged(object sender, EventArgs e) { throw new NotImplementedException("memory-edit"); }
        private void CngAsciiToTwoInput() { throw new NotImplementedException("memory-edit"); }
        private void CngAsciiToDirectInput() { throw new NotImplementedException("memory-edit"); }
    }
}
