using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// 待機中フォーム
    /// </summary>
    public class frmWait : Form
    {
    }
}
