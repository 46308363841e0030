/*
 * Edits only the title name of a settings object. The constructor passes the caller's settings to
 * a private clsMstData's CopyTo and shows that object's title and transfer name. OK writes the
 * edited title into the private object, and the caller reads it through GetMstValue. On Cancel the
 * private object still holds the copied values, so the caller must check the dialog result before
 * using it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Plclike.Libs;

namespace Plclike
{
    /// <summary>
    /// 通信情報画面(タイトル名称の編集)
    /// </summary>
    public class frmTitleInfo : Form
    {
        #region "定義"

        /// <summary>
        /// This is the only instance the dialog edits; GetMstValue returns it, not the object
        /// passed to the constructor.
        /// </summary>
        private clsMstData cMstWork = new clsMstData();     // 編集中の設定(複製)

        private TextBox txtTitleName = new TextBox();
        private Label lblTransferName = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        #endregion

        /// <summary>編集後の設定(OK時)</summary>
        public clsMstData GetMstValue
        {
            get { return cMstWork; }
        }

        /// <summary>
        /// 通信情報画面
        /// </summary>
        /// <param name="iMode">表示モード(0:通常)</param>
        /// <param name="cDB">環境設定ファイル</param>
        /// <param name="cMst">現在の設定(複製して編集する)</param>
        public frmTitleInfo(int iMode, clsDataAccess cDB, clsMstData cMst)
        {
            cMstWork.CopyTo(cMst);

            this.Text = "通信情報";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 120);

            Label lblTitle = new Label();
            lblTitle.Text = "タイトル名称";
            lblTitle.SetBounds(10, 13, 100, 20);
            txtTitleName.SetBounds(110, 10, 300, 22);
            txtTitleName.Text = cMstWork.TitleName;
            lblTransferName.SetBounds(10, 45, 400, 20);
            // The transfer name is for display only; OK does not write it back.
            lblTransferName.Text = "通信種別：" + cMstWork.TransferName;

            btnOK.Text = "OK";
            btnOK.SetBounds(220, 80, 90, 28);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "キャンセル";
            btnCancel.SetBounds(320, 80, 90, 28);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblTitle, txtTitleName, lblTransferName, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// OK: タイトル名称を複製へ書き込む
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The title is stored untrimmed, exactly as typed.
            cMstWork.TitleName = txtTitleName.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
