/*
 * Asks for one integer in decimal or hexadecimal and accepts it only when it parses and lies
 * within an inclusive minimum and maximum. The constructor stores the mode and limits, clamps the
 * default into range and shows it in the mode's notation. The OK handler then either shows an
 * error and stays open, or stores the value and closes. Afterwards the caller reads the stored
 * value through the three Return methods, which format it as a number, upper-case hex or binary.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// 数値入力画面
    /// </summary>
    public class frmCalc : Form
    {
        #region "ローカルプロパティ"

        private int cMode = 0;              // 入力モード(0:10進数 1:16進数)
        private int cMin = 0;               // 最小入力値
        private int cMax = 0;               // 最大入力値
        private int cValue = 0;             // 入力値

        private Label lblTitle;
        private TextBox txtValue;
        private Label lblError;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        #region "生成"

        /// <summary>
        /// 数値入力画面の生成
        /// </summary>
        /// <param name="iMode">0:10進数 1:16進数</param>
        /// <param name="iMin">最小入力値</param>
        /// <param name="iMax">最大入力値</param>
        /// <param name="iDefaultValue">規定値(範囲外の場合は最小値)</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        public frmCalc(int iMode, int iMin, int iMax, int iDefaultValue, string sTitleName)
        {
            InitializeComponent();

            this.cMode = iMode;
            this.cMin = iMin;
            this.cMax = iMax;
            // A default outside the range falls back to the minimum. For example, min 0, max 255
            // and default 300 give 0. This is also what the Return methods give if the dialog is
            // cancelled.
            this.cValue = (iDefaultValue < iMin || iDefaultValue > iMax) ? iMin : iDefaultValue;

            this.Text = (iMode == 1) ? "16進数の入力" : "10進数の入力";
            this.lblTitle.Text = sTitleName;
            this.txtValue.Text = FormatValue(this.cValue);
        }

        /// <summary>
        /// 画面部品の配置
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtValue = new TextBox();
            this.lblError = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Size = new Size(260, 18);

            this.txtValue.Location = new Point(12, 30);
            this.txtValue.Size = new Size(260, 19);
            this.txtValue.TextAlign = HorizontalAlignment.Right;

            this.lblError.Location = new Point(12, 54);
            this.lblError.Size = new Size(260, 30);
            this.lblError.ForeColor = Color.Red;

            this.btnOK.Location = new Point(116, 88);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Location = new Point(197, 88);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(284, 121);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region "イベント"

        /// <summary>
        /// [OK]入力値の確認(数値でない・範囲外は画面に表示して入力を続ける)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int iValue = 0;
            bool bNumber;

            if (this.cMode == 1)
            {
                // AllowHexSpecifier takes bare digits without a 0x prefix, so FF gives 255. Eight
                // digits with the top bit set give a negative number, such as FFFFFFFF giving -1,
                // which the range check below then judges.
                bNumber = int.TryParse(this.txtValue.Text.Trim(), NumberStyles.AllowHexSpecifier, null, out iValue);
            }
            else
            {
                bNumber = int.TryParse(this.txtValue.Text.Trim(), NumberStyles.Integer, null, out iValue);
            }

            if (bNumber == false)
            {
                this.lblError.Text = "数値を入力してください！";
                return;
            }
            if (iValue < this.cMin || iValue > this.cMax)
            {
                // The limits are shown in the current mode's notation, for example 0～FF in
                // hexadecimal mode.
                this.lblError.Text = "入力範囲は" + FormatValue(this.cMin) + "～" + FormatValue(this.cMax) + "です！";
                return;
            }

            this.lblError.Text = "";
            this.cValue = iValue;
            // Setting DialogResult here is what closes the dialog; the OK button has none of its
            // own, so invalid input leaves it open.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region "戻り値"

        /// <summary>
        /// 入力値(数値)
        /// </summary>
        public int ReturnValue()
        {
            return this.cValue;
        }

        /// <summary>
        /// 入力値(16進文字列、大文字)
        /// </summary>
        public string ReturnHexValue()
        {
            return this.cValue.ToString("X");
        }

        /// <summary>
        /// 入力値(2進文字列)
        /// </summary>
        public string ReturnBinValue()
        {
            return Convert.ToString(this.cValue, 2);
        }

        #endregion

        #region "表示"

        /// <summary>
        /// 入力モードに合わせた数値の表示文字列
        /// </summary>
        private string FormatValue(int iValue)
        {
            return (this.cMode == 1) ? iValue.ToString("X") : iValue.ToString();
        }

        #endregion
    }
}
