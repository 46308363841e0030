/*
 * Edits communication settings: transfer type, maker and command format, frame header numbers,
 * serial port, network receive address, logging, startup flags, PLC model and a list of link
 * units. The constructor passes the caller's settings to a private clsMstData's CopyTo, builds the
 * controls into a scrolling panel, then loads the copy into them. That order matters because
 * DspValue selects items that InitForm adds. OK validates each numeric and hexadecimal field and
 * stays open on the first error; otherwise it writes every field back into the copy and closes.
 * The Link properties only feed a status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Plclike.Libs;

namespace Plclike
{
    /// <summary>
    /// 通信設定画面(設定の複製を編集し、OKで GetMstValue に返す)
    /// </summary>
    public class frmTransferConfig : Form
    {
        #region "定義"

        /// <summary>
        /// Upper limit on non-empty rows in the link unit grid; more rows are rejected when OK is
        /// pressed.
        /// </summary>
        private const int defMaxLinks = 20;                         // リンクユニットの最大数
        /// <summary>
        /// defNewLineText and defNewLine are parallel arrays. The combo index chosen from the first
        /// picks the delimiter string at the same index in the second.
        /// </summary>
        private static readonly string[] defNewLineText = { "CR+LF", "CR", "LF" };
        private static readonly string[] defNewLine = { "\r\n", "\r", "\n" };

        /// <summary>
        /// The only settings object this dialog writes; GetMstValue hands it back to the caller.
        /// </summary>
        private clsMstData cMstWork = new clsMstData();             // 編集中の設定(複製)
        /// <summary>
        /// Converter used by CheckNumber and CheckUnitNo.
        /// </summary>
        private clsCommon cCommon = new clsCommon();
        private string cLinkHostUnitNo = "";                        // 親画面のユニットNo
        private string cLinkComment = "";                           // 機器コメント
        private bool cLinkConnect = false;                          // 接続

        private Panel pnlFields = new Panel();
        /// <summary>
        /// Y position for the next row inside the panel. AddRow advances it by 26, and the grid and
        /// host label are placed from it, so rows must be added in display order.
        /// </summary>
        private int cRowTop = 8;                                    // 次の入力欄の位置

        private ComboBox cmbTransfer = new ComboBox();
        private ComboBox cmbMaker = new ComboBox();
        private ComboBox cmbCommandModeNo = new ComboBox();
        private ComboBox cmbCommandMode = new ComboBox();
        private CheckBox chkCommandModeFlag = new CheckBox();
        private CheckBox chkCommandMachineFlag = new CheckBox();
        private CheckBox chkNetworkNoFlag = new CheckBox();
        private CheckBox chkNodeFlag = new CheckBox();
        private ComboBox cmbDataMode = new ComboBox();
        private TextBox txtMachineNo = new TextBox();
        private TextBox txtDNA = new TextBox();
        private TextBox txtDA1 = new TextBox();
        private ComboBox cmbNewLine = new ComboBox();
        private TextBox txtWriteTimeout = new TextBox();
        private TextBox txtPortName = new TextBox();
        private TextBox txtBaudRate = new TextBox();
        private TextBox txtDataBits = new TextBox();
        private ComboBox cmbParity = new ComboBox();
        private ComboBox cmbStopBits = new ComboBox();
        private ComboBox cmbNetMode = new ComboBox();
        private TextBox txtIPAdr = new TextBox();
        private TextBox txtPort = new TextBox();
        private ComboBox cmbLogMode = new ComboBox();
        private TextBox txtLogPath = new TextBox();
        private TextBox txtLogDay = new TextBox();
        private CheckBox chkMemoryRead = new CheckBox();
        private CheckBox chkMemorySave = new CheckBox();
        private CheckBox chkAutoMode = new CheckBox();
        private ComboBox cmbPLCModel = new ComboBox();
        private TextBox txtPLCClass = new TextBox();
        private CheckBox chkLinkMode = new CheckBox();
        private DataGridView dgvLinks = new DataGridView();
        private Label lblLinkHost = new Label();
        private Label lblError = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        #endregion

        #region "プロパティ"

        /// <summary>親画面のユニットNo(リンクユニット子画面)</summary>
        public string LinkHostUnitNo
        {
            get { return cLinkHostUnitNo; }
            // Each Link setter redraws the host label, so values set after construction show at
            // once.
            set { cLinkHostUnitNo = value; DspLinkHost(); }
        }

        /// <summary>機器コメント(リンクユニット子画面)</summary>
        public string LinkComment
        {
            get { return cLinkComment; }
            set { cLinkComment = value; DspLinkHost(); }
        }

        /// <summary>接続(リンクユニット子画面)</summary>
        public bool LinkConnect
        {
            get { return cLinkConnect; }
            set { cLinkConnect = value; DspLinkHost(); }
        }

        /// <summary>編集後の設定(OK時)</summary>
        public clsMstData GetMstValue
        {
            get { return cMstWork; }
        }

        #endregion

        /// <summary>
        /// 通信設定画面
        /// </summary>
        /// <param name="iMode">表示モード(0:通常)</param>
        /// <param name="cDB">環境設定ファイル</param>
        /// <param name="cMst">現在の設定(複製して編集する)</param>
        public frmTransferConfig(int iMode, clsDataAccess cDB, clsMstData cMst)
        {
            // CopyTo runs first because DspValue fills the controls from cMstWork. DspValue in
            // turn needs the combo items that InitForm adds.
            cMstWork.CopyTo(cMst);
            InitForm();
            DspValue();
        }

        #region "画面生成"

        /// <summary>
        /// 画面の生成
        /// </summary>
        private void InitForm()
        {
            this.Text = "通信設定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 600);

            // The panel is 550 high, but the 31 rows end at y=814 before the grid starts, so
            // AutoScroll adds a scroll bar. The error label and buttons sit outside the panel and
            // stay visible.
            pnlFields.SetBounds(0, 0, 560, 550);
            pnlFields.AutoScroll = true;
            this.Controls.Add(pnlFields);

            AddList(cmbTransfer, new[] { "0:シリアル", "1:Ethernet", "2:リンクユニット" });
            AddList(cmbMaker, new[] { "0:オムロン", "1:三菱" });
            AddList(cmbCommandModeNo, new[] { "0:A互換1C / FINS", "1:A互換1C / C-FINS", "2:QnA 3C / Cモード" });
            AddList(cmbCommandMode, new[] { "AnA", "Aモード", "AMODE" });
            AddList(cmbDataMode, new[] { "0:ASCII", "1:バイナリ" });
            AddList(cmbNewLine, defNewLineText);
            AddList(cmbParity, Enum.GetNames(typeof(Parity)));
            AddList(cmbStopBits, Enum.GetNames(typeof(StopBits)));
            AddList(cmbNetMode, new[] { "TCP", "UDP" });
            AddList(cmbLogMode, new[] { "0:通常", "1:送受信", "2:送受信詳細" });
            // The PLC model list is not set to DropDownList, so the user can also type free text;
            // OK saves it from Text.
            cmbPLCModel.Items.AddRange(clsMstTransfer.GetPLCModelNames());

            AddRow("通信種別", cmbTransfer);
            AddRow("メーカー", cmbMaker);
            AddRow("コマンド形式(三菱 / オムロン)", cmbCommandModeNo);
            AddRow("A互換1Cのコマンド種別", cmbCommandMode);
            AddRow("サムチェック有り", chkCommandModeFlag);
            AddRow("局番確認有り", chkCommandMachineFlag);
            AddRow("ネットワークNo確認有り", chkNetworkNoFlag);
            AddRow("ノードNo確認有り", chkNodeFlag);
            AddRow("データ形式", cmbDataMode);
            AddRow("ユニットNo(16進2桁)", txtMachineNo);
            AddRow("FINS ネットワークNo(16進2桁)", txtDNA);
            AddRow("FINS ノードNo(16進2桁)", txtDA1);
            AddRow("デリミタ", cmbNewLine);
            AddRow("書込タイムアウト(ms)", txtWriteTimeout);
            AddRow("ポート名", txtPortName);
            AddRow("ボーレート", txtBaudRate);
            AddRow("データビット", txtDataBits);
            AddRow("パリティ", cmbParity);
            AddRow("ストップビット", cmbStopBits);
            AddRow("プロトコル", cmbNetMode);
            AddRow("受信IPアドレス", txtIPAdr);
            AddRow("受信ポート", txtPort);
            AddRow("ログモード", cmbLogMode);
            AddRow("ログフォルダ(空はプログラムの隣)", txtLogPath);
            AddRow("ログ保存日数", txtLogDay);
            AddRow("起動時のメモリ自動読出", chkMemoryRead);
            AddRow("終了時のメモリ自動保存", chkMemorySave);
            AddRow("起動時の通信自動開始", chkAutoMode);
            AddRow("PLC機種", cmbPLCModel);
            AddRow("PLCクラス", txtPLCClass);
            AddRow("リンクユニットを使用する", chkLinkMode);

            // リンクユニット(ユニットNo・コメント・接続)
            dgvLinks.Columns.Add("UnitNo", "ユニットNo");
            dgvLinks.Columns.Add("LinkComment", "コメント");
            // Column order matters: btnOK_Click reads the unit number, comment and connect flag by
            // cell index 0, 1 and 2.
            dgvLinks.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "LinkConnect", HeaderText = "接続" });
            dgvLinks.Columns[1].Width = 240;
            // With all 31 rows added, cRowTop here is 8 + 31 × 26 = 814.
            dgvLinks.SetBounds(10, cRowTop, 520, 160);
            pnlFields.Controls.Add(dgvLinks);
            // 168 is the grid height of 160 plus an 8-pixel gap.
            cRowTop += 168;

            // リンクユニット子画面の親情報
            lblLinkHost.SetBounds(10, cRowTop, 520, 20);
            pnlFields.Controls.Add(lblLinkHost);

            lblError.SetBounds(10, 556, 330, 36);
            lblError.ForeColor = Color.Red;
            this.Controls.Add(lblError);

            btnOK.Text = "OK";
            btnOK.SetBounds(350, 560, 90, 28);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            btnCancel.Text = "キャンセル";
            btnCancel.SetBounds(450, 560, 90, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 選択肢だけのコンボボックスにする
        /// </summary>
        private void AddList(ComboBox cmb, string[] sItems)
        {
            // DropDownList blocks typing, so the value can only come from the listed items.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Items.AddRange(sItems);
        }

        /// <summary>
        /// 表題付きの入力欄を1行追加する
        /// </summary>
        private void AddRow(string sLabel, Control ctl)
        {
            Label lbl = new Label();
            lbl.Text = sLabel;
            // The label sits 3 pixels lower than its control so the text lines up with the box.
            // Each row takes 26 pixels, so the first row is at 8 and the second at 34.
            lbl.SetBounds(10, cRowTop + 3, 300, 20);
            ctl.SetBounds(320, cRowTop, 210, 22);
            pnlFields.Controls.Add(lbl);
            pnlFields.Controls.Add(ctl);
            cRowTop += 26;
        }

        #endregion

        #region "表示"

        /// <summary>
        /// 複製した設定を入力欄に表示
        /// </summary>
        private void DspValue()
        {
            clsMstTransfer t = cMstWork.MstTransfer;

            // SelectedIndex needs the stored number to be -1 or within the list. A larger value
            // makes the assignment throw ArgumentOutOfRangeException.
            cmbTransfer.SelectedIndex = cMstWork.TracsferNo;
            cmbMaker.SelectedIndex = cMstWork.MakerNo;
            cmbCommandModeNo.SelectedIndex = t.CommandModeNo;
            // SelectedItem matches by equality, so the stored text must equal an item exactly,
            // such as Aモード.
            cmbCommandMode.SelectedItem = t.CommandMode;
            chkCommandModeFlag.Checked = (t.CommandModeFlag == 1);
            chkCommandMachineFlag.Checked = (t.CommandMachineFlag == 1);
            chkNetworkNoFlag.Checked = (t.NetworkNoFlag == 1);
            chkNodeFlag.Checked = (t.NodeFlag == 1);
            cmbDataMode.SelectedIndex = t.DataModeNo;
            txtMachineNo.Text = t.HED_MachineNo;
            txtDNA.Text = t.HED_DNA;
            txtDA1.Text = t.HED_DA1;
            // An unknown delimiter gives index -1, which Math.Max turns into 0. It then shows as
            // CR+LF and is saved as \r\n on OK.
            cmbNewLine.SelectedIndex = Math.Max(0, Array.IndexOf(defNewLine, t.COMNewLine));
            txtWriteTimeout.Text = t.COMWriteTimeout.ToString();
            txtPortName.Text = t.COMPortName;
            txtBaudRate.Text = t.COMBaudRate.ToString();
            txtDataBits.Text = t.COMDataBits.ToString();
            // Parity and StopBits are shown by enum name, matching the names InitForm adds and the
            // ones Enum.Parse reads back on OK.
            cmbParity.SelectedItem = t.COMParity.ToString();
            cmbStopBits.SelectedItem = t.COMStopBits.ToString();
            cmbNetMode.SelectedItem = t.NETMode;
            txtIPAdr.Text = t.NET_RCV_IPAdr;
            txtPort.Text = t.NET_RCV_Port;
            cmbLogMode.SelectedIndex = t.LogMode;
            txtLogPath.Text = t.LogPath;
            txtLogDay.Text = t.LogDay.ToString();
            chkMemoryRead.Checked = t.MemoryDataReadFlag;
            chkMemorySave.Checked = t.MemoryDataSaveFlag;
            chkAutoMode.Checked = cMstWork.AutoMode;
            // Text is set rather than SelectedItem, so a model missing from the list still shows.
            cmbPLCModel.Text = t.PLCModel;
            txtPLCClass.Text = t.PLCClass;

            chkLinkMode.Checked = cMstWork.MstUnitLinks.LinkMode;
            // The three link arrays are read by the same index, so LinkComment and LinkConnect
            // must be at least as long as UnitNo.
            for (int i = 0; i < cMstWork.MstUnitLinks.UnitNo.Length; i++)
            {
                dgvLinks.Rows.Add(cMstWork.MstUnitLinks.UnitNo[i], cMstWork.MstUnitLinks.LinkComment[i], cMstWork.MstUnitLinks.LinkConnect[i]);
            }
            // Called here as well, so the label matches the loaded transfer type even if no Link
            // property is ever set.
            DspLinkHost();
        }

        /// <summary>
        /// リンクユニット子画面の親情報を表示
        /// </summary>
        private void DspLinkHost()
        {
            // Visibility follows the transfer number stored in the copy, not the current combo
            // selection. Changing the combo therefore neither shows nor hides the label.
            lblLinkHost.Visible = (cMstWork.TracsferNo == 2);
            lblLinkHost.Text = "親ユニットNo:" + cLinkHostUnitNo + "  コメント:" + cLinkComment + "  接続:" + (cLinkConnect ? "有り" : "無し");
        }

        #endregion

        #region "OK"

        /// <summary>
        /// OK: 入力値を確認して複製へ書き込む(不正な値はメッセージを表示して閉じない)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string ErrMsg = "";
            // Every check runs even after a failure, but ErrMsg keeps only the first message, so
            // this order decides which field is reported. Failed fields return -1, and nothing is
            // written because the method returns before saving.
            int iWriteTimeout = CheckNumber(txtWriteTimeout, 0, int.MaxValue, ref ErrMsg);
            int iBaudRate = CheckNumber(txtBaudRate, 1, int.MaxValue, ref ErrMsg);
            // Data bits must be 5 to 8; for example, 9 gives [9] は 5～8 の数値で入力してください.
            int iDataBits = CheckNumber(txtDataBits, 5, 8, ref ErrMsg);
            // The port must be 1 to 65535. Input such as 0080 passes as 80 and is later saved as
            // the string 80.
            int iPort = CheckNumber(txtPort, 1, 65535, ref ErrMsg);
            int iLogDay = CheckNumber(txtLogDay, 0, int.MaxValue, ref ErrMsg);
            CheckUnitNo(txtMachineNo.Text, ref ErrMsg);
            CheckUnitNo(txtDNA.Text, ref ErrMsg);
            CheckUnitNo(txtDA1.Text, ref ErrMsg);

            // リンクユニット(ユニットNoの空の行は読み飛ばす)
            List<string> lstUnitNo = new List<string>();
            List<string> lstComment = new List<string>();
            List<bool> lstConnect = new List<bool>();
            foreach (DataGridViewRow row in dgvLinks.Rows)
            {
                // Blank unit numbers skip the row, but the test uses the raw value. A cell holding
                // only spaces is therefore not skipped; it trims to empty and CheckUnitNo reports
                // it.
                if (row.IsNewRow || string.IsNullOrEmpty(Convert.ToString(row.Cells[0].Value))) continue;
                string sUnitNo = Convert.ToString(row.Cells[0].Value).Trim();
                CheckUnitNo(sUnitNo, ref ErrMsg);
                lstUnitNo.Add(sUnitNo);
                // Convert.ToString gives an empty string for an empty comment cell, and a connect
                // cell that was never set becomes false.
                lstComment.Add(Convert.ToString(row.Cells[1].Value));
                lstConnect.Add(Convert.ToBoolean(row.Cells[2].Value ?? false));
            }
            // The count limit is reported only when there is no field error, so just one message
            // shows. For example, 21 filled rows give リンクユニットは20台までです.
            if (lstUnitNo.Count > defMaxLinks && ErrMsg == "")
            {
                ErrMsg = "リンクユニットは" + defMaxLinks + "台までです";
            }

            if (ErrMsg != "")
            {
                lblError.Text = ErrMsg;
                // None keeps the modal dialog open so the user can correct the field.
                this.DialogResult = DialogResult.None;
                return;
            }

            clsMstTransfer t = cMstWork.MstTransfer;
            // Fields are written only after every check has passed, so a failed OK leaves cMstWork
            // untouched.
            cMstWork.TracsferNo = cmbTransfer.SelectedIndex;
            cMstWork.MakerNo = cmbMaker.SelectedIndex;
            // The maker number is kept both on the settings object and on its transfer part.
            t.MakerNo = cMstWork.MakerNo;
            t.CommandModeNo = cmbCommandModeNo.SelectedIndex;
            t.CommandMode = (string)cmbCommandMode.SelectedItem;
            t.CommandModeFlag = chkCommandModeFlag.Checked ? 1 : 0;
            t.CommandMachineFlag = chkCommandMachineFlag.Checked ? 1 : 0;
            t.NetworkNoFlag = chkNetworkNoFlag.Checked ? 1 : 0;
            t.NodeFlag = chkNodeFlag.Checked ? 1 : 0;
            t.DataModeNo = cmbDataMode.SelectedIndex;
            // Header numbers are stored trimmed and in upper case, so " 1a" becomes 1A.
            t.HED_MachineNo = txtMachineNo.Text.Trim().ToUpper();
            t.HED_DNA = txtDNA.Text.Trim().ToUpper();
            t.HED_DA1 = txtDA1.Text.Trim().ToUpper();
            // Uses the parallel delimiter table. The list is DropDownList and DspValue gave it
            // index 0 or higher, so the index is valid here.
            t.COMNewLine = defNewLine[cmbNewLine.SelectedIndex];
            t.COMWriteTimeout = iWriteTimeout;
            t.COMPortName = txtPortName.Text.Trim();
            t.COMBaudRate = iBaudRate;
            t.COMDataBits = iDataBits;
            t.COMParity = (Parity)Enum.Parse(typeof(Parity), (string)cmbParity.SelectedItem);
            t.COMStopBits = (StopBits)Enum.Parse(typeof(StopBits), (string)cmbStopBits.SelectedItem);
            t.NETMode = (string)cmbNetMode.SelectedItem;
            t.NET_RCV_IPAdr = txtIPAdr.Text.Trim();
            t.NET_RCV_Port = iPort.ToString();
            t.LogMode = cmbLogMode.SelectedIndex;
            t.LogPath = txtLogPath.Text.Trim();
            t.LogDay = iLogDay;
            t.MemoryDataReadFlag = chkMemoryRead.Checked;
            t.MemoryDataSaveFlag = chkMemorySave.Checked;
            cMstWork.AutoMode = chkAutoMode.Checked;
            t.PLCModel = cmbPLCModel.Text.Trim();
            t.PLCClass = txtPLCClass.Text.Trim();

            cMstWork.MstUnitLinks.LinkMode = chkLinkMode.Checked;
            // The link arrays are replaced together from the grid, in grid order, so their lengths
            // stay equal.
            cMstWork.MstUnitLinks.UnitNo = lstUnitNo.ToArray();
            cMstWork.MstUnitLinks.LinkComment = lstComment.ToArray();
            cMstWork.MstUnitLinks.LinkConnect = lstConnect.ToArray();

            lblError.Text = "";
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 10進数の入力欄の確認
        /// </summary>
        /// <returns>入力値(不正な時は-1、ErrMsgに最初の理由)</returns>
        private int CheckNumber(TextBox txt, int iMin, int iMax, ref string ErrMsg)
        {
            // Invalid text becomes -1, which fails every range used here because each minimum is 0
            // or more.
            int iValue = cCommon.ConvStringToNumber(txt.Text, -1);
            if (iValue < iMin || iValue > iMax)
            {
                // Only the first failure writes ErrMsg, quoting the raw text, for example [abc] は
                // 1～65535 の数値で入力してください for the port.
                if (ErrMsg == "") ErrMsg = "[" + txt.Text + "] は " + iMin + "～" + iMax + " の数値で入力してください";
                return -1;
            }
            return iValue;
        }

        /// <summary>
        /// ユニットNo等(16進2桁)の確認
        /// </summary>
        private void CheckUnitNo(string sValue, ref string ErrMsg)
        {
            // The value must be exactly two characters after trimming and must parse as
            // hexadecimal. 1A passes (26), G1 fails (-1), and " 5" fails on length.
            if (sValue.Trim().Length != 2 || cCommon.Conv16to10(sValue) < 0)
            {
                if (ErrMsg == "") ErrMsg = "[" + sValue + "] は16進2桁で入力してください";
            }
        }

        #endregion
    }
}
