using System;
using System.Windows.Forms;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        private int MemoryFileRead(int iFlag) { throw new NotImplementedException("memory-file"); }
        private int MemoryFileSave(int iFlag) { throw new NotImplementedException("memory-file"); }
        private void MenuItemMemoryOpen_Click(object sender, EventArgs e) { throw new NotImplementedException("memory-file"); }
        private void MenuItemMemorySave_Click(object sender, EventArgs e) { throw new NotImplementedException("memory-file"); }
        private void MenuItemMemorySaveAs_Click(object sender, EventArgs e) { throw new NotImplementedException("memory-file"); }
    }
}
