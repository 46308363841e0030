/*
 * Builds the memory tables on the second tab control, one grid per device area chosen by maker
 * number, and keeps cLst in the same order as the tab pages so an index from either side finds the
 * other. It also sets up the log list, device selectors, title, menu state and status lamps.
 * SetLED may be called from non-UI threads because it re-posts itself to the UI thread.
 * InitComboDevice reads the tab pages, so it must run after InitForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Plclike;
using Plclike.Libs;

namespace PlclikeTM
{
    /// <summary>
    /// 画面初期化と状態表示
    /// </summary>
    public partial class frmPLC : Form
    {
        #region "コールバック"
        private delegate void SetTextCallback(string sMsg);
        private delegate void SetLEDCallback(Label lblLED, int iMode);
        #endregion

        #region "初期化"

        /// <summary>
        /// メモリ表(タブページとデータグリッド)の作成
        /// </summary>
        private void InitForm()
        {
            string[] sTabs;
            // Maker 1 gets eight areas and every other maker number gets the fourteen DM/EM areas.
            // For maker 1, W is shown as hexadecimal words and B, Y, X and L as hexadecimal bits,
            // while the rest keep decimal addressing.
            if (cMst.MakerNo == 1)
            {
                sTabs = new string[] { "D", "W", "R", "B", "M", "Y", "X", "L" };
            }
            else
            {
                sTabs = new string[] { "DM", "EM0", "EM1", "EM2", "EM3", "EM4", "EM5", "EM6", "EM7", "EM8", "EM9", "EMA", "EMB", "EMC" };
            }

            // デザイナの仮ページを含めて作り直す
            tControl2.TabPages.Clear();
            // cLst is rebuilt together with the pages, and cLst[i] must stay the grid on page i
            // because other code indexes cLst with the selected tab index or a page position.
            cLst = new clsDataGridView[sTabs.Length];
            for (int i = 0; i < sTabs.Length; i++)
            {
                string sTag = "";
                if (cMst.MakerNo == 1 && sTabs[i] == "W") sTag = "W";
                else if (cMst.MakerNo == 1 && (sTabs[i] == "B" || sTabs[i] == "Y" || sTabs[i] == "X" || sTabs[i] == "L")) sTag = "B";

                TabPage tPage = new TabPage(sTabs[i]);
                tPage.Tag = sTag;
                cLst[i] = InitMemoryGrid(sTag);
                tPage.Controls.Add(cLst[i]);
                tControl2.TabPages.Add(tPage);
            }

            // アドレスマッピングページの表示管理(生成は1回)
            if (_tabPageManager1 == null)
            {
                // The manager is created only once, so calling InitForm again rebuilds the memory
                // pages without creating a second manager for tControl1.
                _tabPageManager1 = new TabPageManager(tControl1);
            }
        }

        /// <summary>
        /// メモリ表1枚の作成(1000行 + 追加行)
        /// </summary>
        /// <param name="sTag">"":10進 "W":16進ワード "B":16進ビット</param>
        private clsDataGridView InitMemoryGrid(string sTag)
        {
            string[] sNames;
            if (sTag == "W")
            {
                sNames = new string[] { defClmName3_01, defClmName3_02, defClmName3_03, defClmName3_04, defClmName3_05, defClmName3_06, defClmName3_07, defClmName3_08, defClmName3_09, defClmName3_10, defClmName3_11, defClmName3_12 };
            }
            else if (sTag == "B")
            {
                sNames = new string[] { defClmName2_01, defClmName2_02, defClmName2_03, defClmName2_04, defClmName2_05, defClmName2_06, defClmName2_07, defClmName2_08, defClmName2_09, defClmName2_10, defClmName2_11, defClmName2_12 };
            }
            else
            {
                sNames = new string[] { defClmName01, defClmName02, defClmName03, defClmName04, defClmName05, defClmName06, defClmName07, defClmName08, defClmName09, defClmName10, defClmName11, defClmName12 };
            }
            // The widths are shared by all three layouts; only the header names differ by tag.
            int[] iWidths = { defClmWidth01, defClmWidth02, defClmWidth03, defClmWidth04, defClmWidth05, defClmWidth06, defClmWidth07, defClmWidth08, defClmWidth09, defClmWidth10, defClmWidth11, defClmWidth12 };

            clsDataGridView dgv = new clsDataGridView();
            dgv.Tag = sTag;
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            // Allowing added rows leaves one extra empty row at the end of each grid, which is why
            // the clear, write, save and load code all stop at Rows.Count - 1. ReadOnly keeps
            // users from typing into cells, so values change only through code.
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersWidth = 60;
            dgv.RowTemplate.Height = 21;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            for (int i = 0; i < sNames.Length; i++)
            {
                DataGridViewTextBoxColumn clm = new DataGridViewTextBoxColumn();
                clm.Name = sNames[i];
                clm.HeaderText = sNames[i];
                clm.Width = iWidths[i];
                clm.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(clm);
            }

            // Each of the 1000 rows holds ten words. Column 0 is the row's start address, columns
            // 1 to 10 start as "0000", and column 11 starts empty. The rows are built first and
            // added with a single AddRange call instead of one at a time.
            DataGridViewRow[] rows = new DataGridViewRow[1000];
            for (int iRow = 0; iRow < rows.Length; iRow++)
            {
                object[] values = new object[12];
                values[0] = GetMemoryRowLabel(sTag, iRow);
                for (int iCol = 1; iCol <= 10; iCol++) values[iCol] = "0000";
                values[11] = "";
                rows[iRow] = new DataGridViewRow();
                rows[iRow].CreateCells(dgv, values);
            }
            dgv.Rows.AddRange(rows);

            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.lstMEM_RowPostPaint);
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.lstMEM_CellDoubleClick);
            dgv.KeyDown += new KeyEventHandler(this.lstMEM_KeyDown);
            return dgv;
        }

        /// <summary>
        /// 行の先頭アドレス(行番号の表示と同じ書式)
        /// </summary>
        private string GetMemoryRowLabel(string sTag, int iRow)
        {
            // Worked for row 3: with W the start is 30, shown in hex as 001E; with B it is 3 x 160
            // = 480 (ten words of sixteen bits), shown as 001E0; in decimal it is 0030. The last
            // row, 999, gives 2706 and 27060 for the two hex forms.
            if (sTag == "W") return cCommon.CatStrLeft(cCommon.Conv10to16(iRow * 10).ToUpper(), 4, '0');
            if (sTag != "") return cCommon.CatStrLeft(cCommon.Conv10to16(iRow * 160).ToUpper(), 5, '0');
            return cCommon.CatStrLeft((iRow * 10).ToString(), 4, '0');
        }

        /// <summary>
        /// 機器別の画面初期化(リンクユニットはタイトルにユニットNoを表示)
        /// </summary>
        private void InitLoad()
        {
            // Only transfer number 2 changes the window title, adding the unit number and link
            // comment; other modes keep the designer title.
            if (cMst.TracsferNo == 2)
            {
                this.Text = "PLC仮想通信ツール リンクユニット[" + this.UnitNo + "] " + this.LinkComment;
            }
        }

        /// <summary>
        /// ログ表示の列設定
        /// </summary>
        private void InitLogView()
        {
            lstLog.Clear();
            lstLog.View = View.Details;
            lstLog.FullRowSelect = true;
            lstLog.SmallImageList = imageListMsg;
            // 表示項目(時刻,種別,コード,メッセージ)
            lstLog.Columns.Add(defColumnsMessage11, defColumnsWidth11);
            lstLog.Columns.Add(defColumnsMessage13, defColumnsWidth13);
            lstLog.Columns.Add(defColumnsMessage14, defColumnsWidth14);
            lstLog.Columns.Add(defColumnsMessage15, defColumnsWidth15);
        }

        /// <summary>
        /// コピー元・先の機器選択の初期化
        /// </summary>
        private void InitComboDevice()
        {
            cmbDEV01.Items.Clear();
            cmbDEV02.Items.Clear();
            foreach (TabPage tPage in tControl2.TabPages)
            {
                cmbDEV01.Items.Add(tPage.Text);
                cmbDEV02.Items.Add(tPage.Text);
            }
            cmbDEV01.SelectedIndex = 0;
            cmbDEV02.SelectedIndex = 0;
        }

        /// <summary>
        /// エラー情報のクリア
        /// </summary>
        private void ErrClear()
        {
            ErrNo = 0;
            ErrMsg = "";
        }

        #endregion

        #region "状態表示"

        /// <summary>
        /// メニューの有効・無効
        /// </summary>
        /// <param name="iMode">1:通信中 0:停止中</param>
        private void DspMenuItem(int iMode)
        {
            bool bRun = (iMode == 1);
            // 試用時間切れの後は開始できない
            MenuItemStart.Enabled = !bRun && !(cLicenseFlag == 0 && cCycleTime <= 0);
            MenuItemStop.Enabled = bRun;
            MenuItemConfigMode.Enabled = !bRun && cMst.TracsferNo != 2;
            MenuItemConfigDetails.Enabled = !bRun;
        }

        /// <summary>
        /// 状態ランプとステータスバーの表示
        /// </summary>
        private void DspStatus()
        {
            SetLamp(lblRun, cBootFlag == 1);
            SetLamp(lblLinkNo, cMst.MstTransfer.CommandMachineFlag == 1);
            SetLamp(lblFCS, cMst.MstTransfer.CommandModeFlag == 1);
            SetLamp(lblNet, cMst.MstTransfer.NetworkNoFlag == 1);
            SetLamp(lblNode, cMst.MstTransfer.NodeFlag == 1);
            SetLamp(lblLink, cMst.MstUnitLinks.LinkMode);

            sStatus1.Text = cMst.TitleName + " " + cMst.TransferName + " ユニットNo:" + cMst.MstTransfer.HED_MachineNo;
            if (cLicenseFlag == 0)
            {
                // Remaining trial time is rounded up to whole minutes: 1000 gives 1, 60000 gives
                // 1, 60001 gives 2, and zero or negative values show 0.
                int iMinute = Math.Max(0, (cCycleTime + 59999) / 60000);
                sStatus2.Text = "試用残り:" + iMinute + "分";
            }
            else
            {
                sStatus2.Text = "";
            }
        }

        /// <summary>
        /// ランプの点灯(緑)・消灯(赤)
        /// </summary>
        private void SetLamp(Label lblLamp, bool bOn)
        {
            lblLamp.BackColor = bOn ? Color.Lime : Color.Red;
        }

        /// <summary>
        /// 受信ランプ(0:停止 1:オープン 2:受信)
        /// </summary>
        private void SetRecvLED(int iMode)
        {
            SetLED(lblRecvLED, iMode);
        }

        /// <summary>
        /// 送信ランプ(0:停止 1:オープン 2:送信)
        /// </summary>
        private void SetSendLED(int iMode)
        {
            SetLED(lblSendLED, iMode);
        }

        private void SetLED(Label lblLED, int iMode)
        {
            // Receive and send events can arrive on other threads, so the call is re-posted with
            // BeginInvoke to the label's UI thread and returns without waiting.
            if (lblLED.InvokeRequired)
            {
                lblLED.BeginInvoke(new SetLEDCallback(SetLED), new object[] { lblLED, iMode });
                return;
            }
            // 0 shows red, 1 shows lime, and any other value, such as 2 for traffic, shows yellow.
            lblLED.BackColor = (iMode == 0) ? Color.Red : (iMode == 1) ? Color.Lime : Color.Yellow;
        }

        /// <summary>
        /// 試用時間終了後の画面制御(通信開始不可)
        /// </summary>
        private void FormEnableLicense()
        {
            // With mode 0 and the trial expired, both Start and Stop end up disabled while the
            // details item stays available.
            DspMenuItem(0);
        }

        #endregion
    }
}
