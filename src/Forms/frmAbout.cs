/*
 * Shows a fixed-size dialog with the product name and version, both read from Application when the
 * constructor runs, and one OK button that closes it. The constructor builds the whole layout with
 * hard-coded bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            this.Text = "バージョン情報";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 110);

            Label lblProduct = new Label();
            lblProduct.Text = Application.ProductName;
            lblProduct.SetBounds(10, 15, 300, 20);
            Label lblVersion = new Label();
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblVersion.SetBounds(10, 40, 300, 20);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(220, 72, 90, 28);
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.AddRange(new Control[] { lblProduct, lblVersion, btnOK });
            // The one OK button is both the accept and the cancel button, so Enter and Esc both
            // close the dialog with DialogResult.OK.
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
        }
    }
}
