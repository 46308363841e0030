/*
 * Holds the shared start-up, window-layout, licensing, link-unit and numeric-input logic of the
 * PLC form. Start-up runs through frmShowHide, which initialises the form's parts, restores the
 * saved layout via InitFormPoint(0), logs the title and, when asked, continues into frmShown for
 * the licence loop and the optional memory-file read. Layout lives in cLocation: ChangeFormPoint
 * copies the live window and toolbar state into it unless iChangeFormPointLock is set, and
 * InitFormPoint(1) pushes it back onto the window. Link units are child frmPLC instances kept in
 * _LNK, one per entry of cMst.MstUnitLinks, built all at once by frmLinkLoad or one at a time from
 * the link-unit menu. The Input* methods wrap the frmCalc dialog behind one return-code scheme
 * that the toolbar click handlers use to edit address and value text boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Plclike;
using Plclike.Libs;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        #region "☆PLC演算ソフトメニュー定義"

        #region "●共通ツールバーのメニューイベント群●"
        /// <summary>
        /// ProjectLikeTMソフトの製作者情報表示
        /// </summary>
        private void StartAbout()
        {
            // Shown modally, so the caller waits here until the about dialog is dismissed.
            frmAbout fForm = new frmAbout();

            //全体確認メッセージ
            fForm.ShowDialog();

        }
        #endregion

        #region "●共通メソッド定義群●"

        #region "初期起動処理"

        /// <summary>
        /// ・フォームの位置情報を設定
        /// </summary>
        /// <param name="iFlag"></param>
        /// <remarks>
        /// ・0:初期設定・フォーム生成時用設定
        /// ・1:サイズ変更位置変更時用設定
        /// </remarks>
        private void InitFormPoint(int iFlag)
        {
            //戻り値用
            int iRet = -1;

            //処理分岐
            if (iFlag == 0)
            {
                //基本位置設定

                //位置初期化
                this.cLocation = new clsLocation();
                //ログ起動時のフォーム位置情報書き込みクラス
                this.cLocAccess = new clsLocationAccess(Program.LinkProgram, Program.ProgramName);

                //ライセンス確認
                if (this.cLicenseFlag != 0)
                {
                    //本体・ライセンス登録時

                    //ファイル読込
                    iRet = this.cLocAccess.GetLocationXML(ref this.cLocation);
                }
                //ファイル読込確認
                if (iRet == 0)
                {
                    //設定する

                    //表示位置決定
                    this.StartPosition = FormStartPosition.Manual;
                    //フォームサイズ取得
                    this.Size = new System.Drawing.Size(this.cLocation.FormSize.Width, this.cLocation.FormSize.Height);

                }
                else
                {

                    //初期値設定
                    //起動時のフォーム位置を中央設定に変更
                    this.StartPosition = FormStartPosition.CenterScreen;

                }
            }
            else
            {
                //位置記憶更新処理

                //ライセンス確認
                if (this.cLicenseFlag != 0)
                {
                    //本体・ライセンス登録時

                    //位置変更のロック
                    //位置変更のロック中で無い時は、位置を記憶する
                    this.iChangeFormPointLock = 1;

                    //本体のメインメニュー位置更新
                    System.Drawing.Point tP = new System.Drawing.Point(this.cLocation.FormPoint.X, this.cLocation.FormPoint.Y);
                    // Mode 1 pushes the stored layout in cLocation back onto the window. Mode 0
                    // only created cLocation and cLocAccess; when licensed and GetLocationXML
                    // returned 0 it applied the stored size with manual placement, and otherwise
                    // it centred the form. ChangeFormPoint does nothing while iChangeFormPointLock
                    // is nonzero, so the lock set above keeps any ChangeFormPoint call raised by
                    // these assignments from copying half-restored values back into cLocation.
                    this.Location = tP;
                    //本体のメインメニューのサイズ
                    System.Drawing.Size tS = new System.Drawing.Size(this.cLocation.FormSize.Width, this.cLocation.FormSize.Height);
                    // Size comes from the same record. For an unlicensed copy this whole branch is
                    // skipped, so the form keeps whatever mode 0 gave it.
                    this.Size = tS;
                    //ログ起動時のフォーム位置を記憶
                    this.MenuItemLogView.Checked = this.cLocation.MenuItemLogging;
                    //メモリーコピーツールバー位置
                    this.MenuItemMemoryCopyView.Checked = this.cLocation.MenuItemCopy;
                    // Each toolbar's menu tick and position are restored as a pair, so the tick
                    // matches the saved visibility flag that frmShowHide also passes to DispTools.
                    this.tStripCopy.Location = this.cLocation.MenuItemCopyPoint;
                    //アドレスジャンプツールバーの記憶
                    this.MenuItemMemoryJumpView.Checked = this.cLocation.MenuItemJump;
                    // The jump toolbar follows the same pattern. The window state is applied only
                    // after every bound above, so the stored Normal position and size are in place
                    // before the form may be maximised or minimised.
                    this.tStripJump.Location = this.cLocation.MenuItemJumpPoint;

                    //フォームの状態を記録
                    this.WindowState = this.cLocation.FormState;

                    //位置変更のロック解除
                    this.iChangeFormPointLock = 0;

                }

            }
        }
        /// <summary>
        /// ・位置情報の変更保存、状態記録
        /// </summary>
        /// <param name="iFlag"></param>
        private void ChangeFormPoint(int iFlag)
        {
            // Copies the live window and toolbar state into cLocation, but only while
            // iChangeFormPointLock is 0. InitFormPoint(1) sets the lock during its restore so this
            // method cannot record the intermediate values that the restore produces.
            if (this.iChangeFormPointLock == 0)
            {
                //位置変更のロックが解除中のみ処理を行う

                //フォーム状態
                this.cLocation.FormState = this.WindowState;
                // Position and size are recorded only in the Normal state, so the last normal
                // bounds survive a maximise or minimise. For example, a minimised window in
                // Windows reports a location of (-32000, -32000), which would otherwise be saved
                // and later restored off screen.
                if (this.cLocation.FormState == FormWindowState.Normal)
                {
                    //本体のメインメニュー位置更新
                    System.Drawing.Point tP = new System.Drawing.Point(this.Location.X, this.Location.Y);
                    this.cLocation.FormPoint = tP;
                    //本体のメインメニューのサイズ
                    System.Drawing.Size tS = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                    this.cLocation.FormSize = tS;
                }
                //メモリーコピーツールチップ表示状態
                this.cLocation.MenuItemCopy = this.MenuItemMemoryCopyView.Checked;
                //メモリーコピーツールバー位置記憶
                System.Drawing.Point tCopyPoint = new System.Drawing.Point(this.tStripCopy.Location.X, this.tStripCopy.Location.Y);
                // Toolbar positions are stored whatever the window state, since a ToolStrip's
                // Location is relative to its container rather than to the screen.
                this.cLocation.MenuItemCopyPoint = tCopyPoint;

                //メモリージャンプツールチップ表示状態
                this.cLocation.MenuItemJump = this.MenuItemMemoryJumpView.Checked;
                //アドレスジャンプツールバーの記憶
                System.Drawing.Point tJumpPoint = new System.Drawing.Point(this.tStripJump.Location.X, this.tStripJump.Location.Y);
                this.cLocation.MenuItemJumpPoint = tJumpPoint;

                //ログ起動時のフォーム位置を記憶
                this.cLocation.MenuItemLogging = this.MenuItemLogView.Checked;

                // With iFlag 1 the record is written through cLocAccess.PutLocationXML. Any other
                // value only updates the in-memory copy, which a later call with 1 will persist.
                if (iFlag == 1)
                {
                    //ログ起動時のフォーム位置情報書き込み
                    this.cLocAccess.PutLocationXML(this.cLocation);
                }
            }
        }

        /// <summary>
        /// ライセンス確認回数を決定
        /// </summary>
        /// <param name="iFlag"></param>
        private void SetLicenseTime(int iFlag)
        {
            //ライセンス起動確認時間を確認
            if (this.cCycleTime <= 0)
            {
                //ライセンス企否確認がなく未ライセンス確認時
                if (this.cLicenseFlag == 0)
                {
                    // With no positive cycle time there is nothing to schedule. An unlicensed copy
                    // has its licence timer stopped, while a licensed copy leaves the timer
                    // exactly as it was.
                    if (this.LicenseTimer.Enabled == true)
                    {
                        this.LicenseTimer.Enabled = false;
                    }
                }
                // Returning here means iFlag is ignored whenever cCycleTime is 0 or negative.
                return;
            }

            // For a positive cycle time, iFlag 1 starts the timer and any other value stops it.
            // The Enabled checks only avoid assigning a value the timer already has.
            if (iFlag == 1)
            {
                if (this.LicenseTimer.Enabled == false)
                {
                    this.LicenseTimer.Enabled = true;
                }
            }
            else
            {
                if (this.LicenseTimer.Enabled == true)
                {
                    this.LicenseTimer.Enabled = false;
                }
            }

        }

        /// <summary>
        /// 概要サイトを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemProductSite_Click(object sender, EventArgs e)
        {
            // Process.Start hands defProductPage to the shell. Any exception it throws is
            // swallowed here, so the menu click never raises.
            try
            {
                Process.Start(defProductPage);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 別のフォームからのフォームの表示・非表示指示
        /// </summary>
        public void ShowHide()
        {
            //表示・非表示開始
            this.frmShowHide(1);
        }
        /// <summary>
        /// フォームの表示・非表示
        /// </summary>
        private void frmShowHide(int iFlag)
        {
            //処理中で通過
            if (this.IsLoad != 0)
            {
                // While IsLoad is nonzero, the whole initialisation sequence below is skipped and
                // nothing is shown.
                return;
            }
            // Writes the unit number to the console output only; the form is not affected.
            Console.WriteLine("DEBUG=" + this.UnitNo);

            //PLCタイトル初期化
            InitForm();
            //機器ライセンス初期化
            this.InitLoad();

            //ログ記録処理開始
            InitLogView();
            //通信設定初期化
            InitSerial();

            // Must run after the initialisers above and before the DispTools calls below. It
            // creates cLocation, which those calls read, and its mode 0 reads the saved layout
            // only when cLicenseFlag is nonzero at this point.
            this.InitFormPoint(0);

            //通信モードの設定表示
            DspTransferMode();
            //ツールバーの表示状態
            DispTools(1, this.cLocation.MenuItemJump);
            // The first argument picks which bar is set. Here 1 is paired with the saved jump flag
            // and 2 with the saved copy flag, so both bars start as they were last recorded.
            DispTools(2, this.cLocation.MenuItemCopy);
            DispLogging(0);
            DispAddressMapping(0);

            MenuItemAddress.Visible = false;

            // With transfer number 2, the transfer-mode configuration menu is disabled.
            if (this.cMst.TracsferNo == 2)     //パケット通信
            {
                this.MenuItemConfigMode.Enabled = false;
            }
            //ComboBoxN608068用機器選択の初期化
            InitComboDevice();

            //ジャンプ処理用の初期状態を定義
            //コピー処理用の初期状態を定義
            CopyMemoryAddressClear();
            JumpMemoryAddressClear();

            // Message 1000 supplies both the code and the text of the start-up log line, with the
            // product version passed in as its argument.
            string sMsgCode = cMsg.MessageCode(1000);
            string sMsg = cMsg.MessageString(1000, Application.ProductVersion);
            this.DspLogPrint(sMsgCode, sMsg, defLogNormal);

            //読み込んだ設定データのタイトル名を表示
            sMsgCode = "";
            // The second line carries an empty message code and shows the title and transfer name
            // taken from the loaded master data in cMst.
            sMsg = "タイトル名称：" + this.cMst.TitleName + " 種別：" + this.cMst.TransferName;
            this.DspLogPrint(sMsgCode, sMsg, defLogNormal);

            // An unlicensed copy logs, at level 3, that the environment file is not read. This
            // matches InitFormPoint's skip of the saved layout.
            if (this.cLicenseFlag == 0)
            {
                string sLicense = "試用時には環境設定ファイルからの読出は行われません。";
                this.DspLogPrint("", sLicense, 3);
            }
            this.DspMenuItem(0);

            //起動部分目の状況表示
            this.DspStatus();

            if (this.cMst.TracsferNo == 2)     //パケット通信
            {
                //ツールメニュー起動処理
                this.MenuItemConfigMode.Enabled = false;
            }

            // Only iFlag 1 continues into frmShown, which runs the licence check and the optional
            // memory read. ShowHide and the link-unit menu handler both pass 1.
            if (iFlag == 1)
            {
                this.frmShown();
            }

        }


        /// <summary>
        /// Returns the path that the licence check is derived from. When LinkProgram is 1, the path
        /// is built from the start-up folder and ProgramName; otherwise it is the running
        /// executable's own path. frmShown then swaps the last three characters for "enc".
        /// </summary>
        private string GetFullFilePath()
        {
            //存在しないパスを得る場合の初期準備
            string sPath = "";
            if (Program.LinkProgram == 1)
            {
                //監査ソフト立ち上げ時に存在しない
                sPath = Application.StartupPath + "\\" + Program.ProgramName;
            }
            else
            {
                //監査ソフトの立ち上げの時は、こちらを使用する
                sPath = Application.ExecutablePath;
            }
            return sPath;
        }

        /// <summary>
        /// 起動時処理ルーティン
        /// </summary>
        private void frmShown()
        {

            //ライセンス再確認フラグ
            int iRetry = 0;
            //メッセージ用文字列
            string sMsg = "";
            //Application.StartupPathの取得
            string sStartup = GetFullFilePath();

            //暗号化ルーティン
            if (this.cLicenseFlag == 1)
            {
                // Runs only when cLicenseFlag is already 1. The path's last three characters are
                // replaced by "enc", so, for example, C:\Tools\Plc.exe becomes C:\Tools\Plc.enc,
                // which is the file handed to EncryptCheck.
                if (string.IsNullOrEmpty(sStartup) == false)
                {
                    sStartup = sStartup.Substring(0, sStartup.Length - 3) + "enc";
                }

                // The check is retried at most 1000 times. A result of 0 sets the flag and leaves
                // the loop. A failure asks the user to register, closes the form on No or Cancel,
                // and ends the loop if the licence dialog leaves the flag at 0. Only a dialog that
                // reports a nonzero flag leads to another check.
                for (int iRet = 0; iRet < 1000; iRet++)
                {
                    //ライセンス登録確認
                    if (clsEncryption.EncryptCheck(sStartup) == 0)
                    {
                        this.cLicenseFlag = 1;
                        // iRetry is 1 only after a registration dialog has run, so the thank-you
                        // message appears when that registration made the check pass, not on an
                        // ordinary start.
                        if (iRetry == 1)
                        {
                            sMsg = "ライセンス登録紹介が正しく行えました！ご登録いただきありがとうございます";
                            this.DspLogPrint("", sMsg, 0);
                        }
                        break;  //For文を抜ける．
                    }
                    else
                    {
                        this.cLicenseFlag = 0;
                        sMsg = "ライセンス登録紹介が正しく行えませんでした！再度ライセンス登録をお願いします";
                        // The failure is logged at level 3 first. The same text, extended with a
                        // question, is then reused for the Yes/No box.
                        this.DspLogPrint("", sMsg, 3);

                        sMsg += "\r\n";
                        sMsg += "\r\n";
                        sMsg += "ライセンス登録を行いますか？";
                        //確認メッセージ
                        if (MessageBox.Show(sMsg, "ライセンス確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            // Answering No closes this form and returns at once, skipping the
                            // memory read and the status refresh below.
                            this.Close();
                            return;
                        }

                        //フォームを開く
                        try
                        {
                            // frmLicense is built with 1. Cancel closes this form; any other
                            // result copies the dialog's LicenseFlag into cLicenseFlag, which
                            // decides whether the loop checks again.
                            frmLicense tForm = new frmLicense(1);

                            if (tForm.ShowDialog() == DialogResult.Cancel)
                            {
                                this.Close();
                                return;
                            }

                            this.cLicenseFlag = tForm.LicenseFlag;
                            tForm.Close();
                        }
                        catch
                        {
                            // Any exception from building or showing the licence dialog counts as
                            // unlicensed, and the next test then leaves the loop.
                            this.cLicenseFlag = 0;
                        }

                        if (this.cLicenseFlag == 0)
                        {
                            // Leaving with the flag at 0 lets start-up continue as an unlicensed
                            // copy instead of closing the form.
                            break;
                        }
                        iRetry = 1;
                    }
                }
            }

            //本体・ライセンス登録済の時、メモリー情報を読み出す
            if (this.cMst.MstTransfer.MemoryDataReadFlag == true)
            {
                // When MemoryDataReadFlag asks for an automatic memory read, an unlicensed copy
                // only logs a level 3 notice, and a licensed copy calls MemoryFileRead(0).
                if (this.cLicenseFlag == 0)
                {
                    string sLicense = "試用時にはメモリ情報の自動読出は行われません。";
                    this.DspLogPrint("", sLicense, 3);
                }
                else
                {
                    //本体・ライセンス登録時

                    //本体独自のファイル読込に変更するため
                    this.MemoryFileRead(0);
                }
            }

            //起動部分目の状況表示
            this.DspStatus();
        }
        #endregion
        #region "リンクユニット"
        /// <summary>
        /// リンクユニットのツールメニューの取得
        /// </summary>
        /// <param name="iNo"></param>
        /// <returns></returns>
        private ToolStripMenuItem GetMenuItemLinkUnit(int iNo)
        {
            // Maps a 1-based link number to its menu item. Any number outside 1 to 20 leaves reMnu
            // null, so callers must stay within that range; the twenty items are also the most
            // link units that can have a menu entry.
            ToolStripMenuItem reMnu = null;

            switch (iNo)
            {
                case 1:
                    reMnu = this.MenuItemConfigModeUnit01;
                    break;
                case 2:
                    reMnu = this.MenuItemConfigModeUnit02;
                    break;
                case 3:
                    reMnu = this.MenuItemConfigModeUnit03;
                    break;
                case 4:
                    reMnu = this.MenuItemConfigModeUnit04;
                    break;
                case 5:
                    reMnu = this.MenuItemConfigModeUnit05;
                    break;
                case 6:
                    reMnu = this.MenuItemConfigModeUnit06;
                    break;
                case 7:
                    reMnu = this.MenuItemConfigModeUnit07;
                    break;
                case 8:
                    reMnu = this.MenuItemConfigModeUnit08;
                    break;
                case 9:
                    reMnu = this.MenuItemConfigModeUnit09;
                    break;
                case 10:
                    reMnu = this.MenuItemConfigModeUnit10;
                    break;
                case 11:
                    reMnu = this.MenuItemConfigModeUnit11;
                    break;
                case 12:
                    reMnu = this.MenuItemConfigModeUnit12;
                    break;
                case 13:
                    reMnu = this.MenuItemConfigModeUnit13;
                    break;
                case 14:
                    reMnu = this.MenuItemConfigModeUnit14;
                    break;
                case 15:
                    reMnu = this.MenuItemConfigModeUnit15;
                    break;
                case 16:
                    reMnu = this.MenuItemConfigModeUnit16;
                    break;
                case 17:
                    reMnu = this.MenuItemConfigModeUnit17;
                    break;
                case 18:
                    reMnu = this.MenuItemConfigModeUnit18;
                    break;
                case 19:
                    reMnu = this.MenuItemConfigModeUnit19;
                    break;
                case 20:
                    reMnu = this.MenuItemConfigModeUnit20;
                    break;
            }
            return reMnu;
        }
        /// <summary>
        /// リンクユニットのフォームロード
        /// </summary>
        private void frmLinkLoad()
        {
            // Parameterless entry that forwards 0 to the overload below.
            this.frmLinkLoad(0);
        }
        /// <summary>
        /// リンクユニットのフォームロード
        /// </summary>
        /// <param name="iFlag"></param>
        /// <remarks>
        /// ・0:初回起動時
        /// ・1:設定情報が異なるときのフォーム再起動
        /// </remarks>
        private void frmLinkLoad(int iFlag)
        {
            //処理分岐フラグ
            int iBack = -1;
            //ループカウント用
            int icnt = 0;
            //リンクユニット最大設備数
            int iLinkMaxCount = 0;
            //リンクユニット起動設備数
            int iLinkRunCount = 0;
            //設備定義数比較用
            bool bOld = false;

            // Shows one menu entry per configured link unit, hides the rest of the twenty, then
            // makes _LNK match the configuration. iBack becomes 1 when the array is missing, when
            // its length differs from UnitNo.Length, or when any stored form's UnitNo differs from
            // the configured number at its index. In those cases the old forms get closing flag 1,
            // are closed, and every slot is rebuilt. Otherwise the existing forms are kept and
            // refreshed in place.
            if (this.cMst.MstUnitLinks.LinkMode == true)
            {
                //リンクユニットで外部設定確認

                //リンクユニット設備数
                iLinkMaxCount = this.cMst.MstUnitLinks.UnitNo.Length;

                //リンクユニットメニュー表示
                this.MenuItemLine10.Visible = true;
                this.MenuItemLinkUnit.Visible = true;

                //起動対象メニュー表示判定
                for (icnt = 0; icnt < iLinkMaxCount; icnt++)
                {
                    // Each entry's text shows the configured unit number in square brackets after
                    // the fixed label.
                    ToolStripMenuItem Mnu = this.GetMenuItemLinkUnit((icnt + 1));
                    Mnu.Visible = true;
                    Mnu.Text = "リンクユニット[" + this.cMst.MstUnitLinks.UnitNo[icnt] + "]";
                    iLinkRunCount += 1;
                }
                //リンクユニット対象以外のメニュー表示非表示判定
                icnt = iLinkMaxCount;
                // icnt continues from the configured count, so with 5 units the entries 6 to 20
                // are hidden.
                for (; icnt < 20; icnt++)
                {
                    this.GetMenuItemLinkUnit(icnt + 1).Visible = false;
                }

                if (this._LNK != null)
                {
                    // Old forms receive closing flag 1 through SetFormClosingFlag before Close, so
                    // their FormCloseFlag reads 1 while they close.
                    if (this._LNK.Length != iLinkMaxCount)
                    {
                        //監査ソフト設備数が異なる時
                        //作り直す前に旧フォームを閉じる
                        foreach (frmPLC wLnk in this._LNK) { if (wLnk != null) { wLnk.SetFormClosingFlag(1); wLnk.Close(); } }
                        this._LNK = new frmPLC[iLinkMaxCount];
                        iBack = 1;
                    }
                    else
                    {
                        //監査ソフト設備数が同じ場合、設備情報が異なるか確認 

                        for (icnt = 0; icnt < iLinkMaxCount; icnt++)
                        {
                            // The comparison is by index, so the same unit numbers in a different
                            // order also force a rebuild.
                            if (this._LNK[icnt].UnitNo != this.cMst.MstUnitLinks.UnitNo[icnt])
                            {
                                bOld = true;
                                break;
                            }
                        }

                        if (bOld == true)
                        {
                            //作り直す前に旧フォームを閉じる
                            foreach (frmPLC wLnk in this._LNK) { if (wLnk != null) { wLnk.SetFormClosingFlag(1); wLnk.Close(); } }
                            this._LNK = new frmPLC[iLinkMaxCount];
                            iBack = 1;
                        }
                    }
                }
                else
                {
                    // With no array yet, every slot is created in the loop below.
                    this._LNK = new frmPLC[iLinkMaxCount];
                    iBack = 1;
                }

                //フォームロード確認
                if (iBack == 1)
                {
                    //設備数に応じてフォームロードを行う
                    for (icnt = 0; icnt < iLinkMaxCount; icnt++)
                    {
                        if (this._LNK[icnt] == null)
                        {
                            // Each child is built from this form's machine number, transfer number
                            // and master data, plus the unit's own number, comment and connect
                            // flag at the same index.
                            this._LNK[icnt] = new frmPLC(this.cMst.MstTransfer.HED_MachineNo,
                                                            this.cMst.TracsferNo,
                                                            this.cMst.MstUnitLinks.UnitNo[icnt],
                                                            this.cMst.MstUnitLinks.LinkComment[icnt],
                                                            this.cMst.MstUnitLinks.LinkConnect[icnt],
                                                            this.cMst);
                        }
                        else if (this._LNK[icnt].UnitNo != this.cMst.MstUnitLinks.UnitNo[icnt])
                        {
                            this._LNK[icnt] = new frmPLC(this.cMst.MstTransfer.HED_MachineNo,
                                                        this.cMst.TracsferNo,
                                                        this.cMst.MstUnitLinks.UnitNo[icnt],
                                                        this.cMst.MstUnitLinks.LinkComment[icnt],
                                                        this.cMst.MstUnitLinks.LinkConnect[icnt],
                                                        this.cMst);
                        }

                        // Show followed by Hide creates each child's window and raises its Load
                        // once without leaving it on screen. The link-unit menu handler makes it
                        // visible later.
                        this._LNK[icnt].Show();
                        this._LNK[icnt].Hide();
                    }
                }
                else
                {
                    //埋まっている配列にデータを格納する

                    for (icnt = 0; icnt < iLinkMaxCount; icnt++)
                    {
                        if (this._LNK[icnt] != null)
                        {
                            // When the array is kept, an open child is stopped with StopRun before
                            // the master data is copied. iBack is then overwritten by
                            // CopyToMaster, so only a negative copy result skips the updates
                            // below.
                            if (this._LNK[icnt].IsOpen != 0)
                            {
                                iBack = this._LNK[icnt].StopRun();
                            }
                            iBack = this._LNK[icnt].CopyToMaster(this.cMst);

                            //プログラム内なので、バック番号は見送る
                            if (iBack >= 0)
                            {
                                // A child whose copy succeeded is switched to transfer number 2.
                                // UnitLink false clears LinkMode in the child's master data, so
                                // frmLinkLoad run on that child would hide its own link-unit menu.
                                // The child's connect flag, unit number and comment then come from
                                // the configuration at the same index.
                                this._LNK[icnt].TransferNo = 2; //パケット通信に読み替え

                                //アクセス機器用の番号比較
                                this._LNK[icnt].UnitLink = false; //フォームの基本バージョン
                                this._LNK[icnt].LinkConnect = this.cMst.MstUnitLinks.LinkConnect[icnt];

                                this._LNK[icnt].UnitNo = this.cMst.MstUnitLinks.UnitNo[icnt];
                                this._LNK[icnt].LinkComment = this.cMst.MstUnitLinks.LinkComment[icnt];
                            }
                        }
                    }

                }
            }
            else
            {
                //リンクユニットを使用しない場合はメニュー基本Falseにして隠す
                this.MenuItemLine10.Visible = false;
                // Without LinkMode, the link-unit menu and MenuItemLine10 are hidden, and _LNK is
                // left as it is.
                this.MenuItemLinkUnit.Visible = false;
            }

        }


        #endregion
        #endregion



        /// <summary>
        /// ライセンス判断
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool LicenseFlag
        {
            get
            {
                bool bRet = false;
                // True only when cLicenseFlag is exactly 1; 0 or any other value reads as false.
                if (this.cLicenseFlag == 1)
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        /// <summary>
        /// PLC演算ソフトの状況終了骨子
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int FormCloseFlag
        {
            get
            {
                // Returns the value last stored by SetFormClosingFlag. frmLinkLoad and the
                // link-unit menu handler store 1 on a child just before closing it.
                return this.cCloseFlag;
            }
        }

        /// <summary>
        /// PLC演算ソフトの状況終了
        /// </summary>
        /// <param name="iFlag"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int SetFormClosingFlag(int iFlag)
        {
            // Stores iFlag and returns 0. If the assignment throws, the method returns -2 and
            // keeps the message in ErrMsg.
            int iRet = -1;
            try
            {
                this.cCloseFlag = iFlag;

                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -2;
                this.ErrMsg = ex.Message;
            }

            return iRet;
        }

        /// <summary>
        /// マスターデータの合致
        /// </summary>
        /// <param name="sMst"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int CopyToMaster(clsMstData sMst)
        {
            // Returns the result of cMst.CopyTo(sMst), or -2 with ErrMsg set if that call throws.
            // frmLinkLoad treats any negative value as a failed copy.
            int iRet = -1;
            try
            {
                iRet = this.cMst.CopyTo(sMst);
            }
            catch (Exception ex)
            {
                iRet = -2;
                this.ErrMsg = ex.Message;
            }

            return iRet;
        }

        /// <summary>
        /// リンク設備の番号合致データ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int SetLinkUnit(bool value)
        {
            int iRet = -1;
            try
            {
                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -2;
                this.ErrMsg = ex.Message;
            }

            return iRet;
        }

        /// <summary>
        /// 別のフォーム設備番号指定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string HostUnitNo
        {
            get
            {
                // Plain accessor for cUnitNo. Unlike UnitNo, it does not touch the master data.
                return this.cUnitNo;
            }
            set
            {
                this.cUnitNo = value;
            }
        }

        /// <summary>
        /// 設備番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string UnitNo
        {
            get
            {
                // Reads and writes HED_MachineNo in cMst.MstTransfer. frmLinkLoad compares this
                // value against the configured unit numbers to decide whether children must be
                // rebuilt.
                return this.cMst.MstTransfer.HED_MachineNo;
            }
            set
            {
                this.cMst.MstTransfer.HED_MachineNo = value;
            }
        }

        /// <summary>
        /// 別のフォームでの通信モード指定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int HostTransferNo
        {
            get
            {
                // Plain field accessor, separate from TransferNo, whose value lives in cMst.
                return this.cHostTransferNo;
            }
            set
            {
                this.cHostTransferNo = value;
            }

        }

        /// <summary>
        /// 通信モード 0=ｼﾘｱﾙ 1=Ethernet 2=ﾊﾟｹｯﾄ通信
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int TransferNo
        {
            get
            {
                // Stored in cMst.TracsferNo. DspTransferMode ticks Ethernet only for 1 and ticks
                // serial for every other value, including 2.
                return this.cMst.TracsferNo;
            }
            set
            {
                this.cMst.TracsferNo = value;
            }
        }

        /// <summary>
        /// リンク設備を使用する False=使用しない True=使用する
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool UnitLink
        {
            get
            {
                // Maps onto cMst.MstUnitLinks.LinkMode, the flag that frmLinkLoad tests. The
                // cUnitLink field belongs to the LinkConnect property instead.
                return this.cMst.MstUnitLinks.LinkMode;
            }
            set
            {
                this.cMst.MstUnitLinks.LinkMode = value;
            }
        }
        /// <summary>
        /// リンク設備のコメントを使用する
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string LinkComment
        {
            get
            {
                return this.cUnitLinkComment;
            }
            set
            {
                this.cUnitLinkComment = value;
            }
        }

        /// <summary>
        /// リンク設備に従ってシリアルポートのオープンデータをセット
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool LinkConnect
        {
            get
            {
                // Backs onto cUnitLink. frmLinkLoad copies each configured LinkConnect entry here
                // for the child at that index.
                return this.cUnitLink;
            }
            set
            {
                this.cUnitLink = value;
            }
        }

        /// <summary>
        /// 通信設定及び、１リンクユニットを使用した通信開始
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool StartTransferConfig()
        {
            // Converts the int overload's result to a bool: true only for a result of 0, false for
            // any other code.
            if (this.StartTransferConfig(1) == 0)
            {
                return true;
            }
            return false;
        }

        #region "リンクユニット設定"

        /// <summary>
        /// 通信方式の表示
        /// </summary>
        private void DspTransferMode()
        {
            // Only transfer number 1 ticks Ethernet; 0, 2 or any other value ticks Serial, so the
            // two items are never both checked.
            if (this.cMst.TracsferNo == 1)
            {
                //Ethernet通信

                //同じボタンは見過ごす
                this.MenuItemConfigModeSerial.Checked = false;
                this.MenuItemConfigModeEthernet.Checked = true;
            }
            else
            {
                this.MenuItemConfigModeSerial.Checked = true;
                this.MenuItemConfigModeEthernet.Checked = false;
            }
        }

        /// <summary>
        /// Acts only when switching from another mode. Serial forces CommandModeNo to 2 and
        /// DataModeNo to 0, so values set for Ethernet do not carry over, then refreshes the status
        /// display.
        /// </summary>
        private void MenuItemConfigModeSerial_Click(object sender, EventArgs e)
        {
            if (this.cMst.TracsferNo != 0)
            {
                this.cMst.TracsferNo = 0;
                DspTransferMode();

                //FLAGS0項目の選択　Ethernetから復帰させる時の対策
                if (this.cMst.MstTransfer.CommandModeNo != 2)
                {
                    this.cMst.MstTransfer.CommandModeNo = 2;
                }

                if (this.cMst.MstTransfer.DataModeNo != 0)
                {
                    this.cMst.MstTransfer.DataModeNo = 0;
                }
                this.DspStatus();
            }
        }

        /// <summary>
        /// Acts only when switching from another mode. CommandModeNo is reset to 0 only when
        /// MakerNo is 0, while DataModeNo is always forced to 1 on this switch.
        /// </summary>
        private void MenuItemConfigModeEthernet_Click(object sender, EventArgs e)
        {
            if (this.cMst.TracsferNo != 1)
            {
                this.cMst.TracsferNo = 1;
                DspTransferMode();

                //三菱Q/L用のみ設定可能とする β2ではここに制限をつける
                if (this.cMst.MakerNo == 0)
                {
                    if (this.cMst.MstTransfer.CommandModeNo != 0)
                    {
                        this.cMst.MstTransfer.CommandModeNo = 0;
                    }
                }

                //FLAGS0項目の選択　Ethernetから復帰させる時の対策
                if (this.cMst.MstTransfer.DataModeNo != 1)
                {
                    this.cMst.MstTransfer.DataModeNo = 1;
                }
                this.DspStatus();
            }
        }

        #endregion
        #endregion

        #region "★入力ルーティン"
        #region "●10進数の入力●"

        #region "▼入力●規定値"
        /// <summary>
        /// 10進数の抑揚（最少：0～最大255）
        /// </summary>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks>
        public int InputNumeric(int iDefaultValue, out int value)
        {
            // Shortcut for a decimal dialog with bounds 0 to 255 and no title.
            return this.InputNumeric(0, 255, iDefaultValue, "", out value);
        }
        #endregion

        #region "▼入力●規定値・最小・最大値"
        /// <summary>
        /// 10進数の入力
        /// </summary>
        /// <param name="iMin">最小入力値</param>
        /// <param name="iMax">最大入力値</param>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks> 
        public int InputNumeric(int iMin, int iMax, int iDefaultValue, string sTitleName, out int value)
        {
            //戻り値用
            int iRet = -1;

            // value is 0 unless the dialog returns OK. The return codes are 0 for OK with value
            // set, -1 for any other dialog result, and -2 for an exception, whose HResult and
            // message go to ErrNo and ErrMsg. frmCalc receives 0 as its first argument here and 1
            // in the hex overloads.
            value = 0;

            try
            {
                //10進数入力画面の表示－中央位置
                frmCalc tForm = new frmCalc(0, iMin, iMax, iDefaultValue, sTitleName);

                if (tForm.ShowDialog() == DialogResult.OK)
                {
                    value = tForm.ReturnValue();
                    iRet = 0;
                }
                else
                {
                    iRet = -1;
                }
            }
            catch (Exception ex)
            {
                this.ErrNo = ex.HResult;
                this.ErrMsg = ex.Message;
                iRet = -2;
            }

            return iRet;
        }
        #endregion

        #endregion

        #region "●16進数の入力●"
        #region "▼入力●規定値"
        /// <summary>
        /// 16進数の抑揚（最小:0～最大:255）
        /// </summary>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks>
        public int InputHex(int iDefaultValue, out int value)
        {
            // Uses the same 0 to 255 bounds as InputNumeric's shortcut, but opens the dialog with
            // first argument 1.
            return this.InputHex(0, 255, iDefaultValue, "", out value);
        }

        /// <summary>
        /// 16進数の入力
        /// </summary>
        /// <param name="sDefaultValue">規定値</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks> 
        public int InputHex(string sDefaultValue, out string value)
        {
            // "0" and "FF" are the hex-text forms of the int overload's 0 and 255.
            return this.InputHex("0", "FF", sDefaultValue, "", out value);
        }
        #endregion

        #region "▼入力●規定値・最小・最大値"
        /// <summary>
        /// 16進数の抑揚
        /// </summary>
        /// <param name="iMin">最小入力値</param>
        /// <param name="iMax">最大入力値</param>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks>
        public int InputHex(int iMin, int iMax, int iDefaultValue, string sTitleName, out int value)
        {
            //戻り値用
            int iRet = -1;
            //クラス初期化
            value = 0;

            // Same flow and return codes as InputNumeric, except that frmCalc is created with 1.
            // The caller's bounds are passed through unchanged.
            try
            {
                //16進数入力画面の表示
                frmCalc tForm = new frmCalc(1, iMin, iMax, iDefaultValue, sTitleName);

                if (tForm.ShowDialog() == DialogResult.OK)
                {
                    value = tForm.ReturnValue();
                    //戻り値用
                    iRet = 0;
                }
                else
                {
                    //戻り値用
                    iRet = -1;
                }

            }
            catch (Exception ex)
            {
                this.ErrNo = ex.HResult;
                this.ErrMsg = ex.Message;
                //戻り値用
                iRet = -2;
            }

            return iRet;
        }

        /// <summary>
        /// 16進数の抑揚
        /// </summary>
        /// <param name="sMin">最小入力値</param>
        /// <param name="sMax">最大入力値</param>
        /// <param name="sDefaultValue">規定値</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks> 
        public int InputHex(string sMin, string sMax, string sDefaultValue, string sTitleName, out string value)
        {
            // The text bounds and the default are turned into ints with Conv16to10 before the try
            // block, so an exception there reaches the caller instead of becoming -2. On OK the
            // value comes back as text from ReturnHexValue; otherwise it stays "0".
            int iRet = -1;

            int iMin = cCommon.Conv16to10(sMin);
            int iMax = cCommon.Conv16to10(sMax);

            int iDefaultValue = cCommon.Conv16to10(sDefaultValue);

            value = "0";

            try
            {
                //16進数入力画面の表示 
                frmCalc tForm = new frmCalc(1, iMin, iMax, iDefaultValue, sTitleName);

                if (tForm.ShowDialog() == DialogResult.OK)
                {
                    value = tForm.ReturnHexValue();
                    //戻り値用
                    iRet = 0;
                }
                else
                {
                    //戻り値用
                    iRet = -1;
                }
            }
            catch (Exception ex)
            {
                this.ErrNo = ex.HResult;
                this.ErrMsg = ex.Message;
                //戻り値用
                iRet = -2;
            }

            return iRet;
        }
        #endregion

        #endregion

        #region "●2進数の入力●"

        #region "▼入力●規定値"
        /// <summary>
        /// 2進数の抑揚（最小:0～最大:11111111）
        /// </summary>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks>
        public int InputBin(int iDefaultValue, out int value)
        {
            // Shortcut with bounds 0 to 255, which in binary is 0 to 11111111.
            return this.InputBin(0, 255, iDefaultValue, "", out value);
        }
        /// <summary>
        /// 2進数の入力
        /// </summary>
        /// <param name="sDefaultValue">規定値</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks> 
        public int InputBin(string sDefaultValue, out string value)
        {
            // The bounds are given as binary text; the string overload turns them into ints before
            // the dialog opens.
            return this.InputBin("0", "11111111", sDefaultValue, "", out value);
        }
        #endregion

        #region "▼入力●規定値・最小・最大値"
        /// <summary>
        /// 2進数の抑揚
        /// </summary>
        /// <param name="iMin">最小入力値</param>
        /// <param name="iMax">最大入力値</param>
        /// <param name="iDefaultValue">規定値</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks>
        public int InputBin(int iMin, int iMax, int iDefaultValue, string sTitleName, out int value)
        {
            //戻り値用
            int iRet = -1;

            // Same flow and return codes as InputNumeric, returning the dialog's ReturnValue as an
            // int.
            value = 0;

            try
            {
                //10進数入力画面の表示－中央位置
                frmCalc tForm = new frmCalc(0, iMin, iMax, iDefaultValue, sTitleName);

                if (tForm.ShowDialog() == DialogResult.OK)
                {
                    value = tForm.ReturnValue();
                    //戻り値用
                    iRet = 0;
                }
                else
                {
                    //戻り値用
                    iRet = -1;
                }
            }
            catch (Exception ex)
            {
                this.ErrNo = ex.HResult;
                this.ErrMsg = ex.Message;
                //戻り値用
                iRet = -2;
            }

            return iRet;
        }
        /// <summary>
        /// 2進数の抑揚
        /// </summary>
        /// <param name="sMin">最小入力値</param>
        /// <param name="sMax">最大入力値</param>
        /// <param name="sDefaultValue">規定値</param>
        /// <param name="sTitleName">入力欄表題欄</param>
        /// <param name="value">ユーザー入力値</param>
        /// <returns>0:ユーザー入力, -1:入力中止, -2:エラー</returns>
        /// <remarks></remarks> 
        public int InputBin(string sMin, string sMax, string sDefaultValue, string sTitleName, out string value)
        {
            // Each binary text goes through Conv2to16 and then Conv16to10 to get the int the
            // dialog takes. As in the hex text overload, this happens outside the try block. On OK
            // the result is read back as text with ReturnBinValue; otherwise value stays "0".
            int iRet = -1;
            string sNo = "";

            sNo = cCommon.Conv2to16(sMin);
            int iMin = cCommon.Conv16to10(sNo);

            sNo = cCommon.Conv2to16(sMax);
            int iMax = cCommon.Conv16to10(sNo);

            sNo = cCommon.Conv2to16(sDefaultValue);
            int iDefaultValue = cCommon.Conv16to10(sNo);

            value = "0";

            try
            {
                //16進数入力画面の表示
                frmCalc tForm = new frmCalc(1, iMin, iMax, iDefaultValue, sTitleName);

                if (tForm.ShowDialog() == DialogResult.OK)
                {
                    value = tForm.ReturnBinValue();
                    //戻り値用
                    iRet = 0;
                }
                else
                {
                    //戻り値用
                    iRet = -1;
                }

            }
            catch (Exception ex)
            {
                this.ErrNo = ex.HResult;
                this.ErrMsg = ex.Message;
                //戻り値用
                iRet = -2;
            }

            return iRet;
        }
        #endregion

        #endregion
        #endregion

        #region "●各メモリーツールバーの入力呼出部分●"
        /// <summary>
        /// ジャンプ先の番号位置入力
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Edits the jump address in txtJump. The selected tab's Tag picks the format: "B" or
            // "W" means hexadecimal, and anything else, including a tab with no Tag, means
            // decimal. Both paths pass bounds 0 to 9999 and change the text only when the dialog
            // returns 0.
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            //選択しているタブのテキストを取得（欄の名称になる）:選択タブと同じ名称でない欄指定が出来ないが恨まないでおく
            string sTabname = this.tControl2.SelectedTab.Text;

            //機器記号のタグを取得
            string sDevSybl = "";
            if (this.tControl2.SelectedTab.Tag != null)
            {
                sDevSybl = this.tControl2.SelectedTab.Tag.ToString();
            }

            //選んだ機器のアドレスを取得
            if (sDevSybl == "B" || sDevSybl == "W")
            {
                //16進数で桁数あわせ

                //10進数で取得
                iReval = cCommon.Conv16to10(this.txtJump.Text);
                //16進数に変換を行うようにする
                iDefaultValue = iReval;
                sTitleName = sTabname + "アドレス位置(16進数)の入力";
                // The hex dialog still receives the decimal bounds 0 and 9999, which in hex is 0
                // to 270F.
                if (InputHex(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    // The hex result is upper-cased and zero-padded to four digits, so if
                    // Conv10to16 gives "1a" the box shows "001A". Longer results are not
                    // shortened.
                    this.txtJump.Text = cCommon.Conv10to16(iReval).ToUpper().PadLeft(4, '0');
                }
            }
            else
            {
                //10進数で桁数あわせ
                if (int.TryParse(this.txtJump.Text, out iReval) == false)
                {
                    // Text that is not a decimal integer falls back to 0 as the dialog's default.
                    iReval = 0;
                }
                //10進数に変換を行うようにする
                iDefaultValue = iReval;
                sTitleName = sTabname + "アドレス位置の入力";
                if (InputNumeric(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    // The decimal result is padded to four digits, so 7 becomes "0007".
                    this.txtJump.Text = iReval.ToString().PadLeft(4, '0');
                }
            }
        }

        /// <summary>
        /// コピー先の番号位置入力
        /// </summary>
        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            // Works like the jump input, but for the copy source box txtCPY01, with the device
            // taken from cmbDEV01. An empty combo falls back to the selected tab's Tag. Otherwise
            // the first tab whose text matches and has a Tag supplies the symbol; no match leaves
            // the symbol empty, which selects the decimal path.
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            string sDevice = this.cmbDEV01.Text;
            string sDevSybl = "";

            if (String.IsNullOrEmpty(sDevice) == true)
            {
                if (this.tControl2.SelectedTab.Tag != null)
                {
                    sDevSybl = this.tControl2.SelectedTab.Tag.ToString();
                }
            }
            else
            {
                //コンボボックンボボックスから選択された機器に対応した記号を取得する
                for (int iTab = 0; iTab < this.tControl2.TabCount; iTab++)
                {
                    if (this.tControl2.TabPages[iTab].Text == sDevice)
                    {
                        if (this.tControl2.TabPages[iTab].Tag != null)
                        {
                            sDevSybl = this.tControl2.TabPages[iTab].Tag.ToString();
                            break;
                        }
                    }
                }
            }

            //選んだ機器のアドレスを取得
            if (sDevSybl == "B" || sDevSybl == "W")
            {
                //16進数で桁数あわせ
                iReval = cCommon.Conv16to10(this.txtCPY01.Text);

                //16進数に変換を行うようにする
                iDefaultValue = iReval;
                // The dialog title is built from the combo text, so with an empty combo it starts
                // directly with the address label.
                sTitleName = sDevice + "アドレス位置(16進数)の入力";
                if (InputHex(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    this.txtCPY01.Text = cCommon.Conv10to16(iReval).ToUpper().PadLeft(4, '0');
                }
            }
            else
            {
                //10進数で桁数あわせ
                if (int.TryParse(this.txtCPY01.Text, out iReval) == false)
                {
                    iReval = 0;
                }

                //10進数に変換を行うようにする
                iDefaultValue = iReval;
                sTitleName = sDevice + "アドレス位置の入力(コピー元)";
                if (InputNumeric(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    this.txtCPY01.Text = iReval.ToString().PadLeft(4, '0');
                }

            }

        }

        /// <summary>
        /// コピー先の範囲入力
        /// </summary>
        private void toolStripLabel3_Click(object sender, EventArgs e)
        {
            // Edits the copy range count in txtCPY02. The count is always entered in decimal with
            // bounds 0 to 9999 and is written back without padding, so 12 stays "12".
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            string sDevice = this.cmbDEV01.Text;
            string sDevSybl = "";

            if (String.IsNullOrEmpty(sDevice) == true)
            {
                if (this.tControl2.SelectedTab.Tag != null)
                {
                    sDevSybl = this.tControl2.SelectedTab.Tag.ToString();
                }
            }
            else
            {
                //コンボボックンボボックスから選択された機器に対応した記号を取得する
                for (int iTab = 0; iTab < this.tControl2.TabCount; iTab++)
                {
                    if (this.tControl2.TabPages[iTab].Text == sDevice)
                    {
                        if (this.tControl2.TabPages[iTab].Tag != null)
                        {
                            sDevSybl = this.tControl2.TabPages[iTab].Tag.ToString();
                            break;
                        }
                    }
                }
            }

            //10進数で桁数あわせ
            if (int.TryParse(this.txtCPY02.Text, out iReval) == false)
            {
                iReval = 0;
            }

            //10進数に変換を行うようにする
            iDefaultValue = iReval;
            sTitleName = sDevice + "コピー範囲の入力(コピー先)";
            if (InputNumeric(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
            {
                this.txtCPY02.Text = iReval.ToString();
            }

        }

        /// <summary>
        /// 変更後コピー先の番号位置入力
        /// </summary>
        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            //全体変数 
            int iReval = 0;
            // Copy destination counterpart of the source handler: it reads cmbDEV02 and edits
            // txtCPY03 with the same device lookup, formats and 0 to 9999 bounds.
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            string sDevice = this.cmbDEV02.Text;
            string sDevSybl = "";

            if (String.IsNullOrEmpty(sDevice) == true)
            {
                if (this.tControl2.SelectedTab.Tag != null)
                {
                    sDevSybl = this.tControl2.SelectedTab.Tag.ToString();
                }
            }
            else
            {
                //コンボボックンボボックスから選択された機器に対応した記号を取得する
                for (int iTab = 0; iTab < this.tControl2.TabCount; iTab++)
                {
                    if (this.tControl2.TabPages[iTab].Text == sDevice)
                    {
                        if (this.tControl2.TabPages[iTab].Tag != null)
                        {
                            sDevSybl = this.tControl2.TabPages[iTab].Tag.ToString();
                            break;
                        }
                    }
                }
            }

            //選んだ機器のアドレスを取得
            if (sDevSybl == "B" || sDevSybl == "W")
            {
                //16進数で桁数あわせ
                iReval = cCommon.Conv16to10(this.txtCPY03.Text);

                //16進数に変換を行うようにする
                iDefaultValue = iReval;
                sTitleName = sDevice + "アドレス位置(16進数)の入力";
                if (InputHex(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    this.txtCPY03.Text = cCommon.Conv10to16(iReval).ToUpper().PadLeft(4, '0');
                }
            }
            else
            {
                //10進数で桁数あわせ
                if (int.TryParse(this.txtCPY03.Text, out iReval) == false)
                {
                    iReval = 0;
                }

                //10進数に変換を行うようにする
                iDefaultValue = iReval;
                sTitleName = sDevice + "アドレス位置の入力(コピー先)";
                if (InputNumeric(0, 9999, iDefaultValue, sTitleName, out iReval) == 0)
                {
                    this.txtCPY03.Text = iReval.ToString().PadLeft(4, '0');
                }

            }

        }

        /// <summary>
        /// １０進数のコピー先の入力
        /// </summary>
        private void btnDEC_INPUT_Click(object sender, EventArgs e)
        {
            // Edits the decimal value box txtMEM_10. Non-numeric text starts the dialog at 0.
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            if (int.TryParse(this.txtMEM_10.Text, out iReval) == false)
            {
                iReval = 0;
            }

            //10進数に変換を行うようにする
            iDefaultValue = iReval;
            sTitleName = "設定値(10進数)の入力";
            // Passing int.MinValue and int.MaxValue sets no narrower limit than the int type
            // itself.
            if (InputNumeric(int.MinValue, int.MaxValue, iDefaultValue, sTitleName, out iReval) == 0)
            {
                this.txtMEM_10.Text = iReval.ToString();
            }

        }

        /// <summary>
        /// 16進数のコピー元の番号位置入力
        /// </summary>
        private void btnHEX_INPUT_Click(object sender, EventArgs e)
        {
            // Edits txtMEM_16 in hex across the full int range. The result is upper-cased and
            // padded to at least four digits, like the address fields.
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            //16進数で桁数あわせ
            iReval = cCommon.Conv16to10(this.txtMEM_16.Text);

            //16進数に変換を行うようにする
            iDefaultValue = iReval;
            sTitleName = "設定値(16進数)の入力";
            if (InputHex(int.MinValue, int.MaxValue, iDefaultValue, sTitleName, out iReval) == 0)
            {
                this.txtMEM_16.Text = cCommon.Conv10to16(iReval).ToUpper().PadLeft(4, '0');
            }
        }

        /// <summary>
        /// モニタ監視_16進数の規定値入力
        /// </summary>
        private void btnVALUE_INPUT_Click(object sender, EventArgs e)
        {
            // Applies the same hex editing as txtMEM_16 to txtMEM_SET.
            int iReval = 0;
            int iDefaultValue = 0;
            //入力画面のタイトル
            string sTitleName = "";

            //16進数で桁数あわせ
            iReval = cCommon.Conv16to10(this.txtMEM_SET.Text);

            //16進数に変換を行うようにする
            iDefaultValue = iReval;
            sTitleName = "設定値(16進数)の入力";
            if (InputHex(int.MinValue, int.MaxValue, iDefaultValue, sTitleName, out iReval) == 0)
            {
                this.txtMEM_SET.Text = cCommon.Conv10to16(iReval).ToUpper().PadLeft(4, '0');
            }

        }
        #endregion
        
        #region "●番号トレーサビリティで共通に使えるメニューイベント●"

        /// <summary>
        /// ・リンクユニット１～２０を選択時のメニュー
        /// </summary>
        /// <param name="tMnu"></param>
        /// <returns></returns>
        private int GetToolMenuToLinkNo(ToolStripMenuItem tMnu)
        {
            // Maps a menu item's Name, MenuItemConfigModeUnit01 to MenuItemConfigModeUnit20, back
            // to its 1-based link number, the inverse of GetMenuItemLinkUnit. Any other name gives
            // 0. An exception, such as a null item whose Name cannot be read, gives -2 with ErrMsg
            // set.
            int iRet = -1;

            try
            {
                switch (tMnu.Name)
                {
                    case "MenuItemConfigModeUnit01":
                        iRet = 1;
                        break;
                    case "MenuItemConfigModeUnit02":
                        iRet = 2;
                        break;
                    case "MenuItemConfigModeUnit03":
                        iRet = 3;
                        break;
                    case "MenuItemConfigModeUnit04":
                        iRet = 4;
                        break;
                    case "MenuItemConfigModeUnit05":
                        iRet = 5;
                        break;
                    case "MenuItemConfigModeUnit06":
                        iRet = 6;
                        break;
                    case "MenuItemConfigModeUnit07":
                        iRet = 7;
                        break;
                    case "MenuItemConfigModeUnit08":
                        iRet = 8;
                        break;
                    case "MenuItemConfigModeUnit09":
                        iRet = 9;
                        break;
                    case "MenuItemConfigModeUnit10":
                        iRet = 10;
                        break;
                    case "MenuItemConfigModeUnit11":
                        iRet = 11;
                        break;
                    case "MenuItemConfigModeUnit12":
                        iRet = 12;
                        break;
                    case "MenuItemConfigModeUnit13":
                        iRet = 13;
                        break;
                    case "MenuItemConfigModeUnit14":
                        iRet = 14;
                        break;
                    case "MenuItemConfigModeUnit15":
                        iRet = 15;
                        break;
                    case "MenuItemConfigModeUnit16":
                        iRet = 16;
                        break;
                    case "MenuItemConfigModeUnit17":
                        iRet = 17;
                        break;
                    case "MenuItemConfigModeUnit18":
                        iRet = 18;
                        break;
                    case "MenuItemConfigModeUnit19":
                        iRet = 19;
                        break;
                    case "MenuItemConfigModeUnit20":
                        iRet = 20;
                        break;
                    default:
                        //不明なメニューは見送る
                        iRet = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                iRet = -2;
                this.ErrMsg = ex.Message;
            }
            return iRet;
        }

        /// <summary>
        /// ・リンクユニット１～２０を選択時のメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemConfigModeUnit_Click(object sender, EventArgs e)
        {
            //画面を新たに作成したか
            int iNewForm = 0;
            //リンク番号(1～)
            int iLinkNo = 0;
            //リンク画面配列の位置
            int iLinkIndex = 0;
            //リンクユニットで記載されている設備数
            int iLinkCount = 0;
            //通信種別
            int iTransferNo = -1;

            //接続モード変数定義
            string sHED_MachineNo = "";
            // Opens the child form for one link unit or brings it forward. The clicked item's
            // number picks the configuration index, and negative results stop the handler. The
            // host machine number and transfer number, plus the unit's number, comment and connect
            // flag, are read before any child is built.
            string sLinkUnitNo = "";
            string sLinkUnitComment = "";
            //リンクユニット接続判定
            bool blLinkConnect = false;


            // sender is cast directly, so this handler must be attached only to ToolStripMenuItem
            // events.
            ToolStripMenuItem toolMnu = (ToolStripMenuItem)sender;
            //各設備の設定データをロードする
            iLinkNo = this.GetToolMenuToLinkNo(toolMnu);
            //リンクユニットのメニュー読込が失敗していたら見送る
            if (iLinkNo < 0)
            {
                //文字列取得が失敗しているので終了する
                return;
            }

            //全データを配列化したリンクの設備数
            iLinkCount = this.cMst.MstUnitLinks.UnitNo.Length;

            //基本接続先データを保持
            sHED_MachineNo = this.cMst.MstTransfer.HED_MachineNo;
            //基本シリアルポート設定を保持
            iTransferNo = this.cMst.TracsferNo;
            //リンクユニットプログラムから取ってきた設備のデータを取得
            sLinkUnitNo = this.cMst.MstUnitLinks.UnitNo[iLinkNo - 1];
            //リンクユニットプログラムから取ってきたコメントを取得
            sLinkUnitComment = this.cMst.MstUnitLinks.LinkComment[iLinkNo - 1];

            //リンク設備を使用しない False之時 設定データにそって、コネクトを行う
            //リンク設備を使用する True之時、リンクプログラムでコネクトデータを行う
            blLinkConnect = this.cMst.MstUnitLinks.LinkConnect[iLinkNo - 1];

            //配列化したフォームLNKに一つづつ内容を挿入
            //配列化フォームの定義
            if (this._LNK == null)
            {
                //未定義なので、定義を行う
                this._LNK = new frmPLC[iLinkCount];
                iNewForm = 1;
            }
            else
            {
                //定義している道程配列を確認

                //配列設置数確認
                if (this._LNK.Length < iLinkCount)
                {
                    //取得データで設備数が異なる場合
                    //作り直す前に旧フォームを閉じる
                    foreach (frmPLC wLnk in this._LNK) { if (wLnk != null) { wLnk.SetFormClosingFlag(1); wLnk.Close(); } }
                    // A missing array is sized to the configured count. An existing array is
                    // rebuilt only when it is shorter than that count, after its forms are closed
                    // with flag 1; a longer array is kept as it is.
                    this._LNK = new frmPLC[iLinkCount];
                    iNewForm = 1;
                }
            }

            //設定しているリンクユニットの番号と、今回起動を押す番号を合致させる
            iLinkIndex = iLinkNo - 1;
            // A slot gets a new form when it is empty or when its window handle has not been
            // created, as happens after a child has been closed and disposed. Either case sets
            // iNewForm.
            if (this._LNK[iLinkIndex] == null)
            {
                //配列が未設定なので設定する
                this._LNK[iLinkIndex] = new frmPLC(sHED_MachineNo, iTransferNo, sLinkUnitNo,
                                                sLinkUnitComment, blLinkConnect, this.cMst);
                iNewForm = 1;
            }
            else if (this._LNK[iLinkIndex].IsHandleCreated == false)
            {
                //運動効果を失っているので設定しなおしておく
                this._LNK[iLinkIndex] = new frmPLC(sHED_MachineNo, iTransferNo, sLinkUnitNo,
                                                sLinkUnitComment, blLinkConnect, this.cMst);
                iNewForm = 1;

            }

            //初期起動のとき
            if (iNewForm == 1)
            {
                // A new child runs its own full start-up through frmShowHide(1), including its
                // licence check in frmShown, before it is shown. iNewForm is also 1 when only the
                // array was recreated.
                this._LNK[iLinkIndex].frmShowHide(1);
            }

            // A hidden child, such as one created and hidden by frmLinkLoad, is made visible and
            // activated; a child that is already visible is only activated.
            if (this._LNK[iLinkIndex].Visible == false)
            {
                this._LNK[iLinkIndex].Visible = true;
                this._LNK[iLinkIndex].Activate();
            }
            else
            {
                //記録から復活できないので、サイズを戻しアクティブにする

                this._LNK[iLinkIndex].Activate();
            }
        }

        #endregion

        /// <summary>
        /// Standard form disposal: the components container is disposed only on an explicit
        /// dispose, then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
