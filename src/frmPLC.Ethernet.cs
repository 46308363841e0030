using System;
using System.Windows.Forms;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        private void ServerThread() { throw new NotImplementedException("ethernet"); }
    }
}
