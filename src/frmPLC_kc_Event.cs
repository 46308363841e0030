/*
 * Event handlers of the main form: toolbar and menu actions that turn the edit box into characters
 * or bit check boxes and back, run the copy and jump tools, clear memory tables and the log, and
 * open help, plus receive handlers for serial, TCP and UDP traffic. Each receive path passes the
 * incoming text to SetRecvMessage and then to SetCommandData, whose ref argument is afterwards
 * sent back as the reply. The return code and LogMode decide which log entries are written. The
 * serial path first assembles frames in m_sbRecvBuffer across several DataReceived events and
 * signals AutoEvent whenever it takes a frame or discards the buffer. The serial error and pin
 * handlers share cCOMTypeMessage so that the same event text is not logged twice in a row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using Plclike.Libs;
using CoreKcProc;


namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        #region "イベント"
        /// <summary>
        /// ツールボタンの文字(Ascii)データ変換処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSETtoAsc_Click(object sender, EventArgs e)
        {
            string sMEM_SET = txtMEM_SET.Text;
            string sAscii = "";

            // With an empty box neither the check boxes nor txtAscii are touched.
            if (sMEM_SET == null || sMEM_SET == "") return;

            // While the bit panel is shown, the hex value is spread over sixteen check boxes
            // instead of being decoded to characters.
            if (pnlBit.Visible)
            {
                // A conversion that throws is treated like an empty result, so invalid hex leaves
                // all check boxes as they were.
                try { sAscii = cCommon.Conv16to2(sMEM_SET); }
                catch { sAscii = ""; }
                if (sAscii != "")
                {
                    // PadLeft fills up to 16 digits but never truncates, so the loop below reads
                    // only the first 16 characters of a longer result.
                    sAscii = sAscii.PadLeft(16, '0');
                    // Position ii counts from the most significant digit, so position ii drives
                    // chkBit(15 - ii); e.g. a result "101" pads to "0000000000000101", which
                    // checks chkBit02 and chkBit00 and clears the other fourteen boxes.
                    for (int ii = 0; ii < 16; ii++)
                    {
                        if (sAscii.Substring(ii, 1) == "1")
                        {
                            switch (ii)
                            {
                                case 0: chkBit15.Checked = true; break;
                                case 1: chkBit14.Checked = true; break;
                                case 2: chkBit13.Checked = true; break;
                                case 3: chkBit12.Checked = true; break;
                                case 4: chkBit11.Checked = true; break;
                                case 5: chkBit10.Checked = true; break;
                                case 6: chkBit09.Checked = true; break;
                                case 7: chkBit08.Checked = true; break;
                                case 8: chkBit07.Checked = true; break;
                                case 9: chkBit06.Checked = true; break;
                                case 10: chkBit05.Checked = true; break;
                                case 11: chkBit04.Checked = true; break;
                                case 12: chkBit03.Checked = true; break;
                                case 13: chkBit02.Checked = true; break;
                                case 14: chkBit01.Checked = true; break;
                                case 15: chkBit00.Checked = true; break;
                            }
                        }
                        else
                        {
                            // Every position not holding "1" clears its box, so each call
                            // overwrites all sixteen boxes, not only the set ones.
                            switch (ii)
                            {
                                case 0: chkBit15.Checked = false; break;
                                case 1: chkBit14.Checked = false; break;
                                case 2: chkBit13.Checked = false; break;
                                case 3: chkBit12.Checked = false; break;
                                case 4: chkBit11.Checked = false; break;
                                case 5: chkBit10.Checked = false; break;
                                case 6: chkBit09.Checked = false; break;
                                case 7: chkBit08.Checked = false; break;
                                case 8: chkBit07.Checked = false; break;
                                case 9: chkBit06.Checked = false; break;
                                case 10: chkBit05.Checked = false; break;
                                case 11: chkBit04.Checked = false; break;
                                case 12: chkBit03.Checked = false; break;
                                case 13: chkBit02.Checked = false; break;
                                case 14: chkBit01.Checked = false; break;
                                case 15: chkBit00.Checked = false; break;
                            }
                        }
                    }
                    return;
                }
            }
            else
            {
                // Outside bit mode the hex text is decoded with the one-byte size and SJIS mode
                // options, and a conversion that throws shows an empty string in txtAscii.
                try { sAscii = cCommon.ConvertHexStrToStr(sMEM_SET, clsCommon.ByteSize.One, clsCommon.EncodeMode.SJIS); }
                catch { sAscii = ""; }
                txtAscii.Text = sAscii;
            }
        }
        /// <summary>
        /// ツールボタンの文字(Ascii)データ変換処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAsctoSET_Click(object sender, EventArgs e)
        {
            string sAscii = "";
            string sMEM_SET = "";

            if (pnlBit.Visible)
            {
                // In bit mode the hex value is rebuilt from the check boxes by GetMem2to16Data;
                // txtAscii is not read.
                sMEM_SET = GetMem2to16Data();
            }
            else
            {
                sAscii = txtAscii.Text;
                // Empty text leaves txtMEM_SET untouched.
                if (sAscii == null || sAscii == "") return;

                // A conversion failure yields an empty string, which then clears txtMEM_SET.
                try { sMEM_SET = cCommon.ConvertStrToHex(sAscii); }
                catch { sMEM_SET = ""; }
            }
            // Whichever branch produced it, the hex text is stored upper-case.
            txtMEM_SET.Text = sMEM_SET.ToUpper();

        }

        /// <summary>
        /// ツールボタンのメモリコピー選択部のコピークリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Passes the first device, the first two address boxes, the second device and the
            // third address box. MenuItemMemoryCopyStart_Click passes the same five values, so the
            // toolbar and the menu run the same copy.
            string sD1 = cmbDEV01.Text;
            string sA1 = txtCPY01.Text;
            string sA2 = txtCPY02.Text;
            string sD2 = cmbDEV02.Text;
            string sA3 = txtCPY03.Text;
            CopyMemoryAddress(sD1, sA1, sA2, sD2, sA3);
        }
        /// <summary>
        /// 編集メニューのアドレスコピークリアクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemoryCopyClear_Click(object sender, EventArgs e)
        {
            CopyMemoryAddressClear();
        }
        /// <summary>
        /// ツールボタンのジャンプドロップ部のジャンプクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnJump_Click(object sender, EventArgs e)
        {
            string sMem = txtJump.Text;
            // The toolbar button, Enter in the box and the jump menu item all call JmpMemoryAdress
            // with the text of the jump box.
            JmpMemoryAdress(sMem);
        }
        /// <summary>
        /// ジャンプ入力のテキストボックスのキープッシュイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtJump_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the jump; other keys reach the box normally.
            if (e.KeyCode == Keys.Enter)
            {
                // The text is read from the sender cast to ToolStripTextBox, so this handler may
                // only be attached to such a control.
                string sMem = ((ToolStripTextBox)sender).Text;
                JmpMemoryAdress(sMem);
            }
        }
        /// <summary>
        /// 編集メニューのアドレスジャンプクリアクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemoryJumpClear_Click(object sender, EventArgs e)
        {
            JumpMemoryAddressClear();
        }
        /// <summary>
        /// ヘルプメニューのログ削除クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemLogClear_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen list; the log file that DspLogPrintSub writes is left as
            // it is.
            lstLog.Items.Clear();
        }
        /// <summary>
        /// ヘルプメニューのマニュアル選択クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemHelpDocuments_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is looked for beside the executable under the same base name. The
                // last four characters (e.g. ".exe") are replaced, so a path ending "plc.exe"
                // becomes "plc.chm".
                string sExeFile = this.GetFullFilePath();
                sExeFile = sExeFile.Substring(0, (sExeFile.Length - 4)) + ".chm";
                Help.ShowHelp(this, sExeFile);
            }
            catch
            {
                // Any failure while building the path or opening help is swallowed without a log
                // entry.
                return;
            }
        }
        /// <summary>
        /// 編集メニューのアドレスジャンプ開始クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemoryJumpStart_Click(object sender, EventArgs e)
        {
            string sMem = txtJump.Text;
            JmpMemoryAdress(sMem);
        }
        /// <summary>
        /// 編集メニューのメモリコピー開始クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemoryCopyStart_Click(object sender, EventArgs e)
        {
            string sD1 = cmbDEV01.Text;
            string sA1 = txtCPY01.Text;
            string sA2 = txtCPY02.Text;
            string sD2 = cmbDEV02.Text;
            string sA3 = txtCPY03.Text;
            CopyMemoryAddress(sD1, sA1, sA2, sD2, sA3);
        }
        /// <summary>
        /// ライセンスチェックタイマーの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LicenseTimer_Tick(object sender, EventArgs e)
        {
            // cCycleTime is a remaining budget reduced by 1000 on every tick; e.g. starting at
            // 3000 it reaches 0 on the third tick, which triggers the stop.
            cCycleTime = cCycleTime - 1000;

            if (cCycleTime <= 0)
            {
                string sDispMessage = "";
                // StopRun returning 0 counts as success: only then does FormEnableLicense run, and
                // mode 6 logs the entry as 警報. Any other result is logged with mode 9 (異常)
                // together with ErrMsg.
                if (this.StopRun() == 0)
                {
                    FormEnableLicense();
                    sDispMessage = "試用時間が過ぎたので停止します。";
                    DspLogPrint("", sDispMessage, 6);
                }
                else
                {
                    sDispMessage = "試用時間停止時に問題が発生しました！[" + this.ErrMsg + "]";
                    DspLogPrint("", sDispMessage, 9);
                }
            }
            // The status display is refreshed on every tick, whether or not the time has run out.
            DspStatus();
        }

        /// <summary>
        /// ヘルプメニューのバージョン情報クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            this.StartAbout();
        }

        /// <summary>
        /// ヘルプメニューのログフォルダ参照クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemLogFolderOpen_Click(object sender, EventArgs e)
        {
            // Hands the folder path in cLog.LogFolder to the shell, which opens it with the
            // default handler.
            System.Diagnostics.Process.Start(cLog.LogFolder);
        }

        /// <summary>
        /// メモリ全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemAllClear_Click(object sender, EventArgs e)
        {
            int ii = 0;
            string sMemType = "";

            // Visits tab indices below defMemoryListMaxOM and clears the memory table named by
            // each tab's caption, so the tab text must match the memory type that InitMemoryData
            // expects.
            for (ii = 0; ii < defMemoryListMaxOM; ii++)
            {
                // An index beyond the tab count throws, and that exception, like any from
                // InitMemoryData, is swallowed; a limit larger than the number of tabs therefore
                // just ends in no-op iterations.
                try
                {
                    if (tControl2.TabPages[ii] != null)
                    {
                        sMemType = tControl2.TabPages[ii].Text;
                        this.InitMemoryData(sMemType);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// D全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear01_Click(object sender, EventArgs e)
        {
            // Each of these menu items clears one table by a fixed type letter; the all-clear
            // handler takes its type names from the tab captions instead.
            InitMemoryData("D");
        }
        /// <summary>
        /// W全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear02_Click(object sender, EventArgs e)
        {
            InitMemoryData("W");
        }
        /// <summary>
        /// R全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear03_Click(object sender, EventArgs e)
        {
            InitMemoryData("R");
        }

        /// <summary>
        /// B全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear04_Click(object sender, EventArgs e)
        {
            InitMemoryData("B");
        }
        /// <summary>
        /// M全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear05_Click(object sender, EventArgs e)
        {
            InitMemoryData("M");
        }
        /// <summary>
        /// Y全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear06_Click(object sender, EventArgs e)
        {
            InitMemoryData("Y");
        }
        /// <summary>
        /// X全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear07_Click(object sender, EventArgs e)
        {
            InitMemoryData("X");
        }
        /// <summary>
        /// L全クリアメニューのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMemClear08_Click(object sender, EventArgs e)
        {
            InitMemoryData("L");
        }


        /// <summary>
        /// メモリ領域としてマッピングされるTABPAGEの行に対する行番号描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstMEM_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string sRow = "";

            // Row-header painting: the grid's Tag selects how the row address is formatted, and
            // the text is drawn with the header style's font, colors and alignment flags.
            clsDataGridView dgv = (clsDataGridView)sender;
            DataGridViewCellStyle style = dgv.RowHeadersDefaultCellStyle;
            TextFormatFlags flags = dgv.MakeFromCellStyle(style);

            // The text rectangle starts at the header's left padding and is shortened by the right
            // padding in both width and height.
            Rectangle r = new Rectangle(style.Padding.Left, e.RowBounds.Top + style.Padding.Top,
            dgv.RowHeadersWidth - style.Padding.Right, e.RowBounds.Height - style.Padding.Right);

            SolidBrush forecolorBrush = new SolidBrush(style.ForeColor);
            int ii = e.RowIndex;

            // Tag "W": the row index is multiplied by 10, passed through Conv10to16, upper-cased
            // and given to CatStrLeft with width 4 and '0'; e.g. row 3 gives 30 before conversion.
            if (dgv.Tag.ToString() == "W")
            {
                ii = ii * 10;
                sRow = cCommon.Conv10to16(ii).ToUpper();
                sRow = cCommon.CatStrLeft(sRow, 4, '0');
            }
            else if (dgv.Tag.ToString() != "")
            {
                // Any other non-empty Tag multiplies by 160 and uses width 5; e.g. row 3 gives 480
                // before Conv10to16.
                ii = ii * 10 * 16;
                sRow = cCommon.Conv10to16(ii).ToUpper();
                sRow = cCommon.CatStrLeft(sRow, 5, '0');
            }
            else
            {
                // An empty Tag keeps the decimal value with no Conv10to16 step; e.g. row 3 gives
                // 30, padded to width 4.
                ii = ii * 10;
                sRow = cCommon.CatStrLeft(ii.ToString(), 4, '0');
            }
            TextRenderer.DrawText(e.Graphics, sRow, style.Font, r, style.ForeColor, style.BackColor, flags);
            forecolorBrush.Dispose();
        }
        /// <summary>
        /// ダブルクリックイベントで任意のセルの値をテキストボックスに入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstMEM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int irow = e.RowIndex;
            int icel = e.ColumnIndex;
            // Row -1 is the column header and column 0 is excluded, so only cells from column 1 on
            // copy their value into txtMEM_SET.
            if (irow >= 0 && icel >= 1)
            {
                clsDataGridView dgv = (clsDataGridView)sender;
                this.txtMEM_SET.Text = dgv.Rows[irow].Cells[icel].Value.ToString();
            }
        }
        /// <summary>
        /// SPACEキーイベントで任意のセルの値をテキストボックスに入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstMEM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                clsDataGridView dgv = (clsDataGridView)sender;
                // Handled stays false, so the grid still handles the space key itself after the
                // value is copied.
                e.Handled = false;

                // The position comes from the grid's current cell rather than the event, so the
                // focused cell's value is copied.
                int irow = dgv.CurrentRow.Index;
                int icel = dgv.CurrentCell.ColumnIndex;

                if (irow >= 0 && icel >= 1)
                {
                    this.txtMEM_SET.Text = dgv.Rows[irow].Cells[icel].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Serial receive handler, raised by SerialPort on a secondary thread. It gathers decoded
        /// chunks in m_sbRecvBuffer until a frame end appears, passes the frame to SetCommandData
        /// and writes the reply with SerialSendMessage. Logging goes through dgtLogging, each time
        /// followed by Application.DoEvents.
        /// </summary>
        private void _com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string sRcv = null;
            string sRet;
            int iRet = -1;
            int iRtcd = -1;
            int iLog = -1;
            int iSize = 0;
            // Maximum number of characters buffered without a frame end; at 4500 the collected
            // text and the port's input buffer are discarded.
            int iChkSize = 4500;
            string sMessage = "";

            try
            {
                // Reads exactly the bytes available now. A frame may span several events, so the
                // text is appended to m_sbRecvBuffer, which keeps its content between calls.
                iSize = _com.BytesToRead;
                if (iSize > 0)
                {
                    byte[] rcvbuf = new byte[iSize];
                    _com.Read(rcvbuf, 0, iSize);

                    // The buffer holds decoded text, so every length check below counts
                    // characters, not bytes.
                    m_sbRecvBuffer.Append(m_EncBase.GetString(rcvbuf));
                    sRcv = "";
                    // The end-of-frame test needs at least as many characters as the configured
                    // COMNewLine.
                    if (m_sbRecvBuffer.ToString().Length >= cMst.MstTransfer.COMNewLine.Length)
                    {
                        // Overflow guard: the whole buffer is logged as received, then it is
                        // cleared together with the port's input buffer, AutoEvent is signalled
                        // and a warning names the limit. No command is processed and no reply is
                        // sent.
                        if (m_sbRecvBuffer.ToString().Length >= iChkSize)
                        {
                            sRcv = m_sbRecvBuffer.ToString();
                            _com.DiscardInBuffer();
                            AutoEvent.Set();
                            m_sbRecvBuffer.Length = 0;
                            sMessage = sRcv;
                            DspLogPrint("", sMessage, defLogRecv);
                            sMessage = "指定されたデリミタを検出できませんでした Limit(" + iChkSize.ToString() + ")";
                            DspLogPrint("", sMessage, defLogWarning);
                            return;
                        }
                        // Normal frame end: the buffer ends with COMNewLine. The frame is taken
                        // whole, including the newline, unread bytes in the driver are discarded
                        // and AutoEvent is signalled.
                        if (m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - cMst.MstTransfer.COMNewLine.Length, cMst.MstTransfer.COMNewLine.Length) == cMst.MstTransfer.COMNewLine)
                        {
                            sRcv = m_sbRecvBuffer.ToString();
                            _com.DiscardInBuffer();
                            AutoEvent.Set();
                            m_sbRecvBuffer.Length = 0;
                        }
                        else
                        {
                            // Fallback frame ends: a trailing "\r\n", or a lone "\r" or "\n", also
                            // closes the frame but logs a warning that another delimiter was
                            // found. E.g. with COMNewLine "\r\n", the buffer "ABC\r" is accepted
                            // here.
                            if (m_sbRecvBuffer.Length >= 2)
                            {
                                if (m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - 2, 2) == "\r\n")
                                {
                                    sRcv = m_sbRecvBuffer.ToString();
                                    _com.DiscardInBuffer();
                                    AutoEvent.Set();
                                    m_sbRecvBuffer.Length = 0;
                                    sMessage = "指定されたデリミタ以外を検出しました";
                                    DspLogPrint("", sMessage, defLogWarning);
                                }
                                else if (m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - 1, 1) == "\r" ||
                                         m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - 1, 1) == "\n")
                                {
                                    sRcv = m_sbRecvBuffer.ToString();
                                    _com.DiscardInBuffer();
                                    AutoEvent.Set();
                                    m_sbRecvBuffer.Length = 0;
                                    sMessage = "指定されたデリミタ以外を検出しました";
                                    DspLogPrint("", sMessage, defLogWarning);
                                }
                                else
                                {
                                    // No frame end yet: the buffer is kept, and iRet = 2 lets the
                                    // partial text reach SetRecvMessage but stops before command
                                    // processing.
                                    sRcv = m_sbRecvBuffer.ToString();
                                    iRet = 2;
                                }
                            }
                            else if (m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - 1, 1) == "\r" ||
                                     m_sbRecvBuffer.ToString().Substring(m_sbRecvBuffer.ToString().Length - 1, 1) == "\n")
                            {
                                sRcv = m_sbRecvBuffer.ToString();
                                _com.DiscardInBuffer();
                                AutoEvent.Set();
                                m_sbRecvBuffer.Length = 0;
                                sMessage = "指定されたデリミタ以外を検出しました";
                                DspLogPrint("", sMessage, defLogWarning);
                            }
                            else
                            {
                                sRcv = m_sbRecvBuffer.ToString();
                                iRet = 2;
                            }
                        }
                    }
                    else
                    {
                        // While the buffer is shorter than COMNewLine only the size limit is
                        // checked, and the text waits for the next event.
                        if (m_sbRecvBuffer.ToString().Length >= iChkSize)
                        {
                            sRcv = m_sbRecvBuffer.ToString();
                            _com.DiscardInBuffer();
                            AutoEvent.Set();
                            m_sbRecvBuffer.Length = 0;
                            sMessage = sRcv;
                            DspLogPrint("", sMessage, defLogRecv);
                            sMessage = "指定されたデリミタを検出できませんでした Limit(" + iChkSize.ToString() + ")";
                            DspLogPrint("", sMessage, defLogWarning);
                            return;
                        }
                    }
                }
                // Nothing is processed when no bytes were read or the buffer is still shorter than
                // COMNewLine.
                if (sRcv == null || sRcv == "") return;

                // Both taken frames and partial buffers are passed here, so the same partial text
                // can be passed again, longer, on the next event.
                SetRecvMessage(sRcv);

                if (iRet == 2)
                {
                    return;
                }
                sRet = sRcv;
                // SetCommandData receives the frame in sRet and leaves there the text that is sent
                // back; the cMultiRcvStr field is passed by reference as well.
                iRtcd = SetCommandData(ref sRet, ref cMultiRcvStr, -1);
                // Code 1: the frame is logged as received only when LogMode is at least 1, and
                // iLog marks that the reply is logged too.
                if (iRtcd == 1)
                {
                    //「応答時ログ
                    if (cMst.MstTransfer.LogMode >= 1)
                    {
                        sMessage = sRcv;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogRecv);
                            Application.DoEvents();
                        }
                        iLog = 1;
                    }
                }
                else
                {
                    // -1: ErrMsg, if not empty, is logged as an error and the frame as received,
                    // and the handler returns without replying.
                    if (iRtcd == -1)
                    {
                        sMessage = this.ErrMsg;
                        if (sMessage != "")
                        {
                            if (dgtLogging != null)
                            {
                                dgtLogging("", sMessage, defLogError);
                                Application.DoEvents();
                            }
                        }
                        sMessage = sRcv;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogRecv);
                            Application.DoEvents();
                        }
                        return;
                    }
                    else if (iRtcd == -2 || iRtcd == -3)
                    {
                        sMessage = this.ErrMsg;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogError);
                            Application.DoEvents();
                        }
                        sMessage = sRcv;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogRecv);
                            Application.DoEvents();
                        }
                    }
                    else if (iRtcd == 2 || iRtcd == 3)
                    {
                        //警告
                        sMessage = this.ErrMsg;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogAlert);
                            Application.DoEvents();
                        }
                        sMessage = sRcv;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogRecv);
                            Application.DoEvents();
                        }
                    }
                    else if (iRtcd == 4)
                    {
                        //警告
                        sMessage = this.ErrMsg;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogAlert);
                            Application.DoEvents();
                        }
                        sMessage = sRcv;
                        if (dgtLogging != null)
                        {
                            dgtLogging("", sMessage, defLogRecv);
                            Application.DoEvents();
                        }
                        return;
                    }
                    else
                    {
                        //「応答時ログ
                        if (cMst.MstTransfer.LogMode == 2)
                        {
                            sMessage = sRcv;
                            if (dgtLogging != null)
                            {
                                dgtLogging("", sMessage, defLogRecv);
                                Application.DoEvents();
                            }
                            iLog = 1;
                        }
                    }
                }
                // The reply is logged only when the frame itself was logged above, with COMNewLine
                // appended to the text in sRet.
                if (cMst.MstTransfer.LogMode >= 1 && iLog >= 1)
                {
                    sMessage = sRet + cMst.MstTransfer.COMNewLine;
                    if (dgtLogging != null)
                    {
                        dgtLogging("", sMessage, defLogSend);
                        Application.DoEvents();
                    }
                }
                // A result of 0 ends the handler. Any exception during receiving, processing or
                // sending lands in the catch, which sets -4 so that the exception message is
                // logged as an error.
                iRet = SerialSendMessage(sRet);
            }
            catch (Exception ex)
            {
                sRcv = ex.Message;
                iRet = -4;
            }
            if (iRet == 0) return;
            if (iRet == -4)
            {
                // The error logging is wrapped in its own try, so a failure while reporting cannot
                // escape the serial event.
                try
                {
                    //ログ保存
                    sMessage = sRcv;
                    if (dgtLogging != null)
                    {
                        dgtLogging("", sMessage, defLogError);
                        Application.DoEvents();
                    }
                }
                catch
                {
                }
            }
        }
        private void _com_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Maps the SerialError kind to a fixed English text; unknown kinds keep
            // "ErrorReceived".
            string sEventName = "ErrorReceived";
            //シリアルポートのエラーデータへ

            switch (e.EventType)
            {
                case SerialError.Frame:
                    sEventName = "The hardware detected a framing error.";
                    break;
                case SerialError.Overrun:
                    sEventName = "A character-buffer overrun has occurred. The next character is lost.";
                    break;
                case SerialError.RXOver:
                    sEventName = "An input buffer overflow has occurred. There is either no room in the input buffer, or a character was received after the end-of-file (EOF) character.";
                    break;
                case SerialError.RXParity:
                    sEventName = "The hardware detected a parity error.";
                    break;
                case SerialError.TXFull:
                    sEventName = "The application tried to transmit a character, but the output buffer was full.";
                    break;
                default:
                    break;
            }

            // cCOMTypeMessage holds the last text logged by this handler or the pin handler. A
            // repeat of the same text is skipped until a different serial event has been logged in
            // between, and nothing is recorded while dgtLogging is null.
            if (this.dgtLogging != null && cCOMTypeMessage != sEventName)
            {
                //エラーメッセージを更新
                cCOMTypeMessage = sEventName;
                dgtLogging("", "[ERR]" + sEventName, defLogError);
            }

        }
        private void _com_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // Pin events use the same suppression through the shared cCOMTypeMessage field, logged
            // at alert level with the "[PIN]" prefix.
            string sEventName = "PinChanged";
            //シリアルピンの値が変化したとき

            switch (e.EventType)
            {
                case SerialPinChange.Break:
                    sEventName = "A break was detected on input.";
                    break;
                case SerialPinChange.CDChanged:
                    sEventName = "The Receive Line Signal Detect (RLSD) signal changed state.";
                    break;
                case SerialPinChange.CtsChanged:
                    sEventName = "The Clear to Send (CTS) signal changed state.";
                    break;
                case SerialPinChange.DsrChanged:
                    sEventName = "The Data Set Ready (DSR) signal changed state.";
                    break;
                case SerialPinChange.Ring:
                    sEventName = "A ring indicator was detected.";
                    break;
                default:
                    break;
            }

            if (this.dgtLogging != null && cCOMTypeMessage != sEventName)
            {
                //エラーメッセージを更新
                cCOMTypeMessage = sEventName;
                dgtLogging("", "[PIN]" + sEventName, defLogAlert);
            }

        }
        /// <summary>
        /// TCP receive callback: iNo is the 1-based client number, used as myClient[iNo - 1] to
        /// reply on the same connection. Logging goes through DspLogPrint, and non-success codes
        /// from SetCommandData are logged as warnings.
        /// </summary>
        private void _tcp_DataReceived(int iNo, string value)
        {
            int iRet = -1;
            int iLog = -1;
            string sMessage = "";
            string sRcv = value;
            string sRet = "";

            sRet = sRcv;
            // Only when DataModeNo is 1 is the received text passed to SetRecvMessage.
            if (cMst.MstTransfer.DataModeNo == 1)
            {
                SetRecvMessage(sRcv);
            }

            iRet = SetCommandData(ref sRet, ref cMultiRcvStr, -1);
            if (iRet == 1)
            {
                //「応答時ログ
                if (cMst.MstTransfer.LogMode >= 1)
                {
                    sMessage = sRcv;
                    DspLogPrint("", sMessage, defLogRecv);
                    iLog = 1;
                }
            }
            else if (iRet == -1)
            {
                sMessage = ErrMsg;
                DspLogPrint("", sMessage, defLogWarning);
                sMessage = sRcv;
                DspLogPrint("", sMessage, defLogRecv);
                // -1 clears sRet, so no reply is sent; every other code keeps the text
                // SetCommandData left in sRet.
                sRet = "";
            }
            else if (iRet == -2 || iRet == -3)
            {
                sMessage = ErrMsg;
                DspLogPrint("", sMessage, defLogWarning);
                sMessage = sRcv;
                DspLogPrint("", sMessage, defLogRecv);
            }
            else if (iRet == 2 || iRet == 3)
            {
                sMessage = ErrMsg;
                DspLogPrint("", sMessage, defLogWarning);
                sMessage = sRcv;
                DspLogPrint("", sMessage, defLogRecv);
            }
            else
            {
                //「応答時ログ
                if (cMst.MstTransfer.LogMode == 2)
                {
                    sMessage = sRcv;
                    DspLogPrint("", sMessage, defLogRecv);
                    iLog = 1;
                }
            }
            // An empty reply from SetCommandData also prevents sending.
            if (sRet != "")
            {
                //「応答時ログ
                if (cMst.MstTransfer.LogMode >= 1 && iLog >= 1)
                {
                    sMessage = sRet;
                    DspLogPrint("", sMessage, defLogSend);
                }
                try
                {
                    // A null client slot skips the send silently; an exception from DataSend is
                    // stored in ErrMsg and logged as an error.
                    if (myClient[iNo - 1] != null)
                    {
                        iRet = myClient[iNo - 1].DataSend(sRet);
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = "受信時例外エラー " + ex.Message;
                    DspLogPrint("", ErrMsg, defLogError);
                }
            }
        }
        /// <summary>
        /// Blocking UDP loop: each datagram is decoded, processed by SetCommandData and answered to
        /// the endpoint it came from. The loop has no exit condition of its own, and every
        /// exception is caught inside it, so receiving continues after a failure.
        /// </summary>
        private void _udp_DataReceived()
        {
            int iRet = -1;
            int iLog = -1;
            string sMessage = "";
            string sRcv = "";
            string sRet = "";
            while (true)
            {
                try
                {
                    //受信後の処理
                    IPEndPoint rep = null;
                    // Receive blocks until a datagram arrives and fills rep with the sender's
                    // address and port, which are used later as the reply target.
                    byte[] rcvBytes = _UDP.Receive(ref rep);

                    sRcv = "";
                    // DataModeNo 0 decodes the bytes as text with enc; any other mode turns them
                    // into a hex string.
                    if (cMst.MstTransfer.DataModeNo == 0)
                    {
                        sRcv = enc.GetString(rcvBytes);
                    }
                    else
                    {
                        sRcv = cCommon.ConvertByteToHexString(rcvBytes);
                    }

                    if (sRcv != "" && sRcv != null)
                    {
                        // iLog is reset for every datagram, so a reply is logged only when this
                        // datagram's receive entry was logged.
                        iLog = 0;
                        SetRecvMessage(sRcv);
                        sRet = sRcv;
                        iRet = SetCommandData(ref sRet, ref cMultiRcvStr, -1);
                        if (iRet == 1)
                        {
                            //「応答時ログ
                            if (cMst.MstTransfer.LogMode >= 1)
                            {
                                sMessage = sRcv;
                                DspLogPrint("", sMessage, defLogRecv);
                                iLog = 1;
                            }
                        }
                        else if (iRet == -1)
                        {
                            sMessage = ErrMsg;
                            DspLogPrint("", sMessage, defLogWarning);
                            sMessage = sRcv;
                            DspLogPrint("", sMessage, defLogRecv);
                            sRet = "";
                        }
                        else if (iRet == -2 || iRet == -3)
                        {
                            sMessage = ErrMsg;
                            DspLogPrint("", sMessage, defLogWarning);
                            sMessage = sRcv;
                            DspLogPrint("", sMessage, defLogRecv);
                        }
                        else if (iRet == 2 || iRet == 3)
                        {
                            sMessage = ErrMsg;
                            DspLogPrint("", sMessage, defLogWarning);
                            sMessage = sRcv;
                            DspLogPrint("", sMessage, defLogRecv);
                        }
                        else
                        {
                            //「応答時ログ
                            if (cMst.MstTransfer.LogMode == 2)
                            {
                                sMessage = sRcv;
                                DspLogPrint("", sMessage, defLogRecv);
                                iLog = 1;
                            }
                        }
                        if (sRet != "")
                        {
                            //「応答時ログ
                            if (cMst.MstTransfer.LogMode >= 1 && iLog >= 1)
                            {
                                sMessage = sRet;
                                DspLogPrint("", sMessage, defLogSend);
                            }
                            byte[] sendBytes;
                            // The reply is encoded the same way the datagram was decoded: text
                            // through enc for mode 0, hex text converted to bytes otherwise.
                            if (cMst.MstTransfer.DataModeNo == 0)
                            {
                                sendBytes = enc.GetBytes(sRet);
                            }
                            else
                            {
                                sendBytes = cCommon.ConvertHexToByte(sRet);
                            }
                            // The reply goes back to the sender's address and port, and
                            // SetSendMessage records it only after Send has returned.
                            _UDP.Send(sendBytes, sendBytes.Length, rep.Address.ToString(), rep.Port);
                            SetSendMessage(sRet);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged only while _UDP is not null and MenuItemStop is enabled;
                    // otherwise they are dropped silently.
                    if (_UDP != null)
                    {
                        if (MenuItemStop.Enabled)
                        {
                            ErrMsg = "受信時例外エラー " + ex.Message;
                            DspLogPrint("", ErrMsg, defLogError);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
