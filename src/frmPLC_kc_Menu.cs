using System.Windows.Forms;

namespace PlclikeTM
{
    /// <summary>
    /// プログラム処理
    /// </summary>
    public partial class frmPLC : Form
    {
    }
}
