/*
 * Derives a license file path from the product path and shows it to the user. On OK it checks that
 * file with clsEncryption.EncryptCheck and exposes the outcome as LicenseFlag. The path is
 * computed once in the constructor. The flag is set only when OK is pressed and stays 0 if the
 * dialog is cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// ライセンス登録画面
    /// </summary>
    /// <remarks>
    /// OKでライセンスファイル(製品パスの末尾3文字を "enc" にしたもの)を clsEncryption.EncryptCheck で確認する。
    /// ライセンスキーは存在しないため、LicenseFlag は常に0(試用)のまま。
    /// </remarks>
    public class frmLicense : Form
    {
        #region "定義"

        private int cLicenseFlag = 0;           // ライセンス種別(0:試用 1:登録済)
        private string cEncPath = "";           // ライセンスファイル

        #endregion

        /// <summary>ライセンス種別(0:試用 1:登録済)</summary>
        public int LicenseFlag
        {
            get { return cLicenseFlag; }
        }

        /// <summary>
        /// ライセンス登録画面
        /// </summary>
        /// <param name="iMode">表示モード(1:起動時の再確認)</param>
        public frmLicense(int iMode)
        {
            // 製品パス(連動起動時は起動フォルダ＋プログラム名)の末尾3文字を "enc" に置き換える
            string sPath = (Program.LinkProgram == 1) ? Application.StartupPath + "\\" + Program.ProgramName : Application.ExecutablePath;
            // The last three characters are replaced whatever the extension is, so C:\Tool\plc.exe
            // becomes C:\Tool\plc.enc. A path shorter than three characters would make Substring
            // throw.
            cEncPath = sPath.Substring(0, sPath.Length - 3) + "enc";

            this.Text = "ライセンス登録";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(440, 120);

            Label lblInfo = new Label();
            lblInfo.Text = "ライセンスファイルを確認します。\r\n" + cEncPath;
            lblInfo.SetBounds(10, 10, 420, 50);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 80, 90, 28);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "キャンセル";
            btnCancel.SetBounds(340, 80, 90, 28);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblInfo, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// OK: ライセンスファイルの確認結果を LicenseFlag に設定する
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A return of 0 from EncryptCheck is treated as registered (1); any other return
            // leaves the flag at trial (0).
            cLicenseFlag = (clsEncryption.EncryptCheck(cEncPath) == 0) ? 1 : 0;
            this.DialogResult = DialogResult.OK;
        }
    }
}
