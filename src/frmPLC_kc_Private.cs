/*
 * Form helpers: they keep toolbar, address-map tab and log-pane visibility in step with the menu
 * check marks, write log entries to the on-screen list and the log file, run the configuration
 * dialogs and load the default settings. DspLogPrint is the logging entry point for any thread and
 * hands the work to the UI thread before DspLogPrintSub changes lstLog. StartTransferConfig
 * replaces the shared cMst with the dialog's result and writes it to XML through cDB unless
 * cLicenseFlag is 0. GetMstData builds cMst from built-in defaults and can overlay the stored XML
 * on them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using Plclike;
using Plclike.Libs;
using CoreKcPublic;
using CoreKcConfig;
using CoreKcConst;
using CoreKcProc;

namespace PlclikeTM
{
    /// <summary>
    /// プログラム処理
    /// </summary>
    public partial class frmPLC : Form
    {
        #region "フォーム制御"

        /// <summary>
        /// フォームのアイコン変更
        /// </summary>
        /// <param name="iNo"></param>
        private void SetFormIcon(int iNo)
        {
            // Builds the icon from the bitmap at iNo in imageList through a GDI icon handle; an
            // index outside the list throws.
            this.Icon = Icon.FromHandle((imageList.Images[iNo] as Bitmap).GetHicon());
        }

        /// <summary>
        /// ツールバー表示切替
        /// </summary>
        /// <param name="iMode">0:COPY＋JUMP 1:JUMP 2:COPY</param>
        /// <param name="bOnOff"></param>
        private void DispTools(int iMode, Boolean bOnOff)
        {
            // Copy strip: with its view checked, only hiding has an effect. The top panel closes
            // only when the jump view is unchecked too, so DispTools(2, false) with jump checked
            // hides tStripCopy and clears its check while the panel stays open.
            if (iMode == 0 || iMode == 2)
            {
                if (this.MenuItemMemoryCopyView.Checked == true)
                {
                    if (bOnOff == false)
                    {
                        this.tStripCopy.Visible = false;
                        if (this.MenuItemMemoryJumpView.Checked == false)
                        {
                            this.tStripContainer.TopToolStripPanelVisible = false;
                            this.MenuItemMemoryCopyStart.Enabled = false;
                        }
                        if (this.MenuItemMemoryCopyView.Checked == true)
                        {
                            this.MenuItemMemoryCopyView.Checked = false;
                        }
                    }
                }
                else
                {
                    // Showing reopens the top panel if needed, enables the copy start item and
                    // sets the check, so menu and strip agree afterwards; hiding an unchecked
                    // strip still hides it and disables the start item.
                    if (bOnOff == true)
                    {
                        this.tStripCopy.Visible = true;
                        if (this.tStripContainer.TopToolStripPanelVisible == false)
                        {
                            this.tStripContainer.TopToolStripPanelVisible = true;
                            this.MenuItemMemoryCopyStart.Enabled = true;
                        }
                        else if (this.MenuItemMemoryCopyStart.Enabled == false)
                        {
                            this.MenuItemMemoryCopyStart.Enabled = true;
                        }
                        if (this.MenuItemMemoryCopyView.Checked == false)
                        {
                            this.MenuItemMemoryCopyView.Checked = true;
                        } 
                    }
                    else
                    {
                        this.tStripCopy.Visible = false;
                        this.MenuItemMemoryCopyStart.Enabled = false;
                        if (this.MenuItemMemoryCopyView.Checked == true)
                        {
                            this.MenuItemMemoryCopyView.Checked = false;
                        }
                    }
                }
            }

            // The jump strip follows the same rules, with the copy view's check deciding whether
            // the top panel may close.
            if (iMode == 0 || iMode == 1)
            {
                if (this.MenuItemMemoryJumpView.Checked == true)
                {
                    if (bOnOff == false)
                    {
                        this.tStripJump.Visible = false;

                        if (this.MenuItemMemoryCopyView.Checked == false)
                        {
                            this.tStripContainer.TopToolStripPanelVisible = false;
                            this.MenuItemMemoryJumpStart.Enabled = false;
                        }
                        if (this.MenuItemMemoryJumpView.Checked == true)
                        {
                            this.MenuItemMemoryJumpView.Checked = false;
                        }
                    }
                }
                else
                {
                    if (bOnOff == true)
                    {
                        this.tStripJump.Visible = true;
                        if (this.tStripContainer.TopToolStripPanelVisible == false)
                        {
                            this.tStripContainer.TopToolStripPanelVisible = true;
                            this.MenuItemMemoryJumpStart.Enabled = true;
                        }
                        else if (this.MenuItemMemoryJumpStart.Enabled == false)
                        {
                            this.MenuItemMemoryJumpStart.Enabled = true;
                        }

                        if (this.MenuItemMemoryJumpView.Checked == false)
                        {
                            this.MenuItemMemoryJumpView.Checked = true;
                        }
                    }
                    else
                    {
                        this.tStripJump.Visible = false;
                        this.MenuItemMemoryJumpStart.Enabled = false;
                        if (this.MenuItemMemoryJumpView.Checked == true)
                        {
                            this.MenuItemMemoryJumpView.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// メモリマッピング画面表示切替
        /// </summary>
        /// <param name="iFlag"></param>
        private void DispAddressMapping(int iFlag)
        {
            int iDisp = -1;
            // iFlag 0 applies the current MenuItemAddressView check, 1 flips the check first, and
            // any other value leaves iDisp at -1, so nothing changes.
            if (iFlag == 0)
            {
                //値取得
                if (this.MenuItemAddressView.Checked == true)
                {
                    iDisp = 1;
                }
                else
                {
                    iDisp = 0;
                }
            }
            else if (iFlag == 1)
            {
                //メニュー切替
                if (this.MenuItemAddressView.Checked == true)
                {
                    this.MenuItemAddressView.Checked = false;
                    iDisp = 0;
                }
                else
                {
                    this.MenuItemAddressView.Checked = true;
                    iDisp = 1;
                }
            }
            // TabCount shows whether the second tab is present: it is hidden only when at least
            // two tabs exist and shown only when at most one does, so repeated calls do not hide
            // or insert it twice.
            if (tControl1.TabCount >= 2 && iDisp == 0)
            {
                _tabPageManager1.ChangeTabPageVisible(1, false);
            }
            else if (tControl1.TabCount <= 1 && iDisp == 1)
            {
                _tabPageManager1.ChangeTabPageVisible(1, true);
            }
        }

        /// <summary>
        /// ロギング画面表示切替
        /// </summary>
        /// <param name="iFlag"></param>
        private void DispLogging(int iFlag)
        {
            int iDisp = -1;
            // iFlag 0 applies the MenuItemLogView check; any other value flips it first, unlike
            // DispAddressMapping, which flips only for 1.
            if (iFlag == 0)
            {
                //値取得
                if (this.MenuItemLogView.Checked == true)
                {
                    iDisp = 1;
                }
                else
                {
                    iDisp = 0;
                }
            }
            else
            {
                //メニュー切替
                if (this.MenuItemLogView.Checked == true)
                {
                    this.MenuItemLogView.Checked = false;
                    iDisp = 0;
                }
                else
                {
                    this.MenuItemLogView.Checked = true;
                    iDisp = 1;
                }
            }

            // The log pane is splitContainer1's second panel; collapsing it hides the log list.
            if (iDisp == 1)
            {
                if (this.splitContainer1.Panel2Collapsed == true)
                {
                    this.splitContainer1.Panel2Collapsed = false;
                }
            }
            else
            {
                if (this.splitContainer1.Panel2Collapsed == false)
                {
                    this.splitContainer1.Panel2Collapsed = true;
                }
            }
        }

        /// <summary>
        /// 転送設定サブメニュー処理
        /// </summary>
        /// <param name="iFlag">0:通常メニュー呼出（クリック） 1.初回設定呼出し 2.不正文字割込み終了後の呼出し</param>
        private void DispTransferConfig(int iFlag)
        {
            // iFlag is not used here; every call opens the transfer configuration dialog.
            StartTransferConfig(1);
        }

        #endregion

        #region "ログ表示"

        //ログ処理の追加
        private delegate void CallBackLogging(string sCode, string sMsg, int iMode);
        /// <summary>
        /// On a non-UI thread, such as the serial DataReceived event, Invoke blocks the caller
        /// until the UI thread has run DspLogPrintSub, so lstLog is only changed on the UI thread.
        /// </summary>
        private void DspLogPrint(string sCode, string sMsg, int iMode)
        {
            //ログ表示

            if (this.InvokeRequired == true)
            {
                frmPLC.CallBackLogging callBack = new frmPLC.CallBackLogging(DspLogPrintSub);
                this.Invoke(callBack, sCode, sMsg, iMode);
            }
            else
            {
                DspLogPrintSub(sCode, sMsg, iMode);
            }
        }

        /// <summary>
        /// Adds one entry at the top of lstLog and writes the same level text, code and message to
        /// the log file.
        /// </summary>
        private void DspLogPrintSub(string sCode, string sMsg, int iMode)
        {
            //ログ表示

            int iListno = -1;
            int iListmax = 0;
            int iListdel = 0;
            int iLevel = -1;
            string sTime = "";
            string sLevel = "";

            //画面メッセージ作成
            sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ";
            // iMode selects the icon index and level text. 9 maps to icon 7, 7 and 8 leave the
            // icon at -1 and the level text empty, and any mode not listed is shown as 情報 with
            // icon 0.
            switch (iMode)
            {
                case 1:
                    iLevel = 1;
                    sLevel = "受信";
                    break;
                case 2:
                    iLevel = 2;
                    sLevel = "送信";
                    break;
                case 3:
                    iLevel = 3;
                    sLevel = "警告";
                    break;
                case 4:
                    iLevel = 4;
                    sLevel = "読出";
                    break;
                case 5:
                    iLevel = 5;
                    sLevel = "書込";
                    break;
                case 6:
                    iLevel = 6;
                    sLevel = "警報";
                    break;
                case 9:
                    iLevel = 7;
                    sLevel = "異常";
                    break;
                case 7:
                    break;
                case 8:
                    break;
                default:
                    iLevel = 0;
                    sLevel = "情報";
                    break;
            }

            // An empty code becomes "0000000". An entry is dropped only when both code and message
            // are empty; either one is enough to log.
            if (String.IsNullOrEmpty(sCode)) { sCode = "0000000"; iListdel = 1; }
            if (String.IsNullOrEmpty(sMsg)) { iListdel++; }

            if (iListdel >= 2) return;

            //リストの一番上に挿入
            iListno = 0;
            // The newest entry goes to index 0, so iListno stays 0 and the subitems are added to
            // the row just inserted.
            lstLog.Items.Insert(0, sTime);
            //アイコン挿入
            lstLog.Items[iListno].ImageIndex = iLevel;
            lstLog.Items[iListno].SubItems.Add(sLevel);
            lstLog.Items[iListno].SubItems.Add(sCode);
            // The message passes through GetMessageDisplayText before both display and file
            // output.
            sMsg = GetMessageDisplayText(sMsg);
            lstLog.Items[iListno].SubItems.Add(sMsg);
            //ログファイル出力
            cLog.WriteLogLine(sLevel, sCode, sMsg);
            //メッセージの数が上限値を超えた場合は下から削除
            iListmax = lstLog.Items.Count;
            // Trimming starts above 200 rows and removes from the bottom down to index 101,
            // leaving 101 rows; e.g. 201 rows lose indices 200 to 101.
            if (iListmax > 200)
            {
                for (int ii = (iListmax - 1); ii > 100; ii--)
                {
                    lstLog.Items.RemoveAt(ii);
                }
            }
        }

        #endregion

        #region "設定サブルーチン"

        /// <summary>
        /// 通信設定の開始
        /// </summary>
        /// <param name="iFlag">1:通信設定 それ以外:タイトル情報</param>
        private int StartTransferConfig(int iFlag)
        {
            // Returns -1 when a dialog is cancelled, 0 when nothing had to be written or the write
            // succeeded, otherwise the code from PutMstDataXML.
            int iRet = -1;
            string sTrace = "";
            string sErrMessage = "";
            if (iFlag == 1)
            {
                frmTransferConfig wConfig = new frmTransferConfig(0, cDB, cMst);
                // For TracsferNo 2 the current link host number, comment and connection are handed
                // to the dialog.
                if (cMst.TracsferNo == 2)
                {
                    wConfig.LinkHostUnitNo = HostUnitNo;
                    wConfig.LinkComment = LinkComment;
                    wConfig.LinkConnect = LinkConnect;
                }

                if (wConfig.ShowDialog() == DialogResult.OK)
                {
                    // The maker number is kept before cMst is replaced, so that a change can
                    // rebuild the form and the device combos.
                    int iMakerNo = cMst.MakerNo;
                    cMst = wConfig.GetMstValue;
                    // メーカーが変わった場合はメモリ表と機器選択を作り直す
                    if (cMst.MakerNo != iMakerNo) { InitForm(); InitComboDevice(); }
                    // With cLicenseFlag 0 nothing is written and a warning is logged; in this
                    // branch the log folder is not switched to the new LogPath.
                    if (cLicenseFlag == 0)
                    {
                        iRet = 0;
                        if (cLicenseFlag == 0)
                        {
                            sErrMessage = "試用時には環境設定ファイルへの書込は行われません。";
                            DspLogPrint("", sErrMessage, defLogWarning);
                        }
                    }
                    else
                    {
                        //ファイルに書き出し
                        iRet = cDB.PutMstDataXML(cMst);
                        // After a successful write frmLinkLoad runs, cLog follows a changed
                        // LogPath and message 1004 is logged; a failed write logs 1005 with
                        // cDB.ErrorMessage.
                        if (iRet == 0)
                        {
                            frmLinkLoad();
                            if (cMst.MstTransfer.LogPath != cLog.LogFolder)
                            {
                                cLog.LogFolder = cMst.MstTransfer.LogPath;
                            }
                            sTrace = cMsg.MessageCode(1004);
                            sErrMessage = cMsg.MessageString(1004, "");
                            DspLogPrint(sTrace, sErrMessage, defLogNormal);
                        }
                        else
                        {
                            sTrace = cMsg.MessageCode(1005);
                            sErrMessage = cMsg.MessageString(1005, cDB.ErrorMessage);
                            DspLogPrint(sTrace, sErrMessage, defLogError);
                        }
                    }
                    // Transfer mode and status are redisplayed after OK, whether or not anything
                    // was written.
                    DspTransferMode();
                    DspStatus();
                }
                // The dialog is disposed whether or not it returned OK.
                wConfig.Dispose();
            }
            else
            {
                // Title dialog: on OK cMst is replaced and cMsg is rebuilt from it. Unlike the
                // transfer branch, the log folder is updated and 1004 is logged even when
                // cLicenseFlag is 0.
                frmTitleInfo wiTitleInfo = new frmTitleInfo(0, cDB, cMst);

                if (wiTitleInfo.ShowDialog() == DialogResult.OK)
                {
                    cMst = wiTitleInfo.GetMstValue;
                    // 新しいタイトルをメッセージに反映する
                    cMsg = new clsCommonMessage(cMst);

                    if (cLicenseFlag == 0)
                    {
                        iRet = 0;
                    }
                    else
                    {
                        //ファイルに書き出し
                        iRet = cDB.PutMstDataXML(cMst);
                    }
                    if (iRet == 0)
                    {
                        if (cMst.MstTransfer.LogPath != cLog.LogFolder)
                        {
                            cLog.LogFolder = cMst.MstTransfer.LogPath;
                        }
                        sTrace = cMsg.MessageCode(1004);
                        sErrMessage = cMsg.MessageString(1004, "");
                        DspLogPrint(sTrace, sErrMessage, defLogNormal);
                    }
                    else
                    {
                        sTrace = cMsg.MessageCode(1005);
                        sErrMessage = cMsg.MessageString(1005, cDB.ErrorMessage);
                        DspLogPrint(sTrace, sErrMessage, defLogError);
                    }
                    DspStatus();
                }
                wiTitleInfo.Dispose();
            }
            return iRet;
        }

        /// <summary>
        /// 送受信定義データ取得
        /// </summary>
        /// <returns></returns>
        private int GetMstData(int iFlag)
        {
            int iRet = 0;

            // cMst is reset to built-in defaults first, so these values remain after a failed read
            // or when iFlag is not 0.
            cMst = new clsMstData();
            cMst.TitleName = "仮想通信装置";
            cMst.SerialNo = 1;
            //各種設定情報のシンク
            cMst.TracsferNo = defTransferNo;
            cMst.MakerNo = defMakerNo;
            cMst.MstTransfer.MakerNo = cMst.MakerNo;
            cMst.MstTransfer.CommandModeNo = defCommandNo;
            cMst.MstTransfer.HED_MachineNo = "00";
            cMst.MstTransfer.COMWriteTimeout = 10000;
            // With iFlag 0 the stored XML is read into a separate object, which replaces cMst only
            // when GetMstDataXML returns 0; that return code is passed on to the caller.
            if (iFlag == 0)
            {
                clsMstData _DatMst = new clsMstData();
                iRet = cDB.GetMstDataXML(ref _DatMst);
                if (iRet == 0)
                {
                    cMst = _DatMst;
                }
            }
            return iRet;
        }
        #endregion
    }
}
