/*
 * Runs the main window that shows and edits PLC-style memory. It also holds the connections used
 * to talk to other units: a serial port, a UDP client with its receive thread, a TCP listener and
 * four TCP client slots. The constructors create the helper objects and load master data into
 * cMst, and the license flag decides which log path the logger gets. On Shown the form displays
 * itself, starts any linked unit forms and, in auto mode, starts transfer control. On FormClosing
 * it stops transfer and then either hides itself or closes its linked forms before saving memory
 * and logging the exit. Flags such as cBootFlag, cCloseFlag and cLicenseFlag are shared between
 * these handlers. The rest converts values between decimal, hexadecimal and the sixteen bit
 * checkboxes, and toggles toolbars and panels.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;

using Plclike;
using Plclike.Libs;

namespace PlclikeTM
{
    /// <summary>
    /// 基本画面
    /// </summary>
    public partial class frmPLC : Form
    {
        #region "定数"

        // ** 表示列の視認性用(列数が少ない場合の擬似列) **
        // メモリ1
        private const string defClmName01 = "ADNO";
        /// <summary>
        /// Header texts for the first memory grid layout. Column 01 holds the address, columns 02
        /// to 11 label ten consecutive offsets 0000 to 0009, and column 12 is the update column.
        /// </summary>
        private const string defClmName02 = "0000";
        private const string defClmName03 = "0001";
        private const string defClmName04 = "0002";
        private const string defClmName05 = "0003";
        private const string defClmName06 = "0004";
        private const string defClmName07 = "0005";
        private const string defClmName08 = "0006";
        private const string defClmName09 = "0007";
        private const string defClmName10 = "0008";
        private const string defClmName11 = "0009";
        private const string defClmName12 = "更新";
        // メモリ2
        private const string defClmName2_01 = "ADNO";
        /// <summary>
        /// Second grid layout: the ten offset columns step by 10h (00h to 90h), so each row covers
        /// a wider address range than the first layout.
        /// </summary>
        private const string defClmName2_02 = "00h";
        private const string defClmName2_03 = "10h";
        private const string defClmName2_04 = "20h";
        private const string defClmName2_05 = "30h";
        private const string defClmName2_06 = "40h";
        private const string defClmName2_07 = "50h";
        private const string defClmName2_08 = "60h";
        private const string defClmName2_09 = "70h";
        private const string defClmName2_10 = "80h";
        private const string defClmName2_11 = "90h";
        private const string defClmName2_12 = "更新";
        // メモリ3
        private const string defClmName3_01 = "ADNO";
        /// <summary>
        /// Third grid layout: the offset columns are single hex digits 0h to 9h.
        /// </summary>
        private const string defClmName3_02 = "0h";
        private const string defClmName3_03 = "1h";
        private const string defClmName3_04 = "2h";
        private const string defClmName3_05 = "3h";
        private const string defClmName3_06 = "4h";
        private const string defClmName3_07 = "5h";
        private const string defClmName3_08 = "6h";
        private const string defClmName3_09 = "7h";
        private const string defClmName3_10 = "8h";
        private const string defClmName3_11 = "9h";
        private const string defClmName3_12 = "更新";
        // メモリ列幅
        private const int defClmWidth01 = 60;
        /// <summary>
        /// Column widths shared by the three layouts: 60 for the address column, 57 for each of the
        /// ten offset columns and 50 for the update column. That makes 60 + 10 × 57 + 50 = 680
        /// pixels in total.
        /// </summary>
        private const int defClmWidth02 = 57;
        private const int defClmWidth03 = 57;
        private const int defClmWidth04 = 57;
        private const int defClmWidth05 = 57;
        private const int defClmWidth06 = 57;
        private const int defClmWidth07 = 57;
        private const int defClmWidth08 = 57;
        private const int defClmWidth09 = 57;
        private const int defClmWidth10 = 57;
        private const int defClmWidth11 = 57;
        private const int defClmWidth12 = 50;

        /// <summary>
        /// Screen number used for transfer control; no constructor here assigns it.
        /// </summary>
        private int defTransferNo;                      // 通信制御画面番号
        /// <summary>
        /// Command selector for communication, kept at 0.
        /// </summary>
        private int defCommandNo = 0;                   // 通信コマンド制御(0固定)

        // * 連動用 *
        private int cPLCLinkCount;                      // 連動数

        // * 通信データ格納領域 *
        private clsPLCCommand.clsOmron[] cPLCLinkData;  // シーケンサデータ格納領域
        /// <summary>
        /// Holds the forms started for linked units; its count goes with cPLCLinkCount and the data
        /// slots in cPLCLinkData.
        /// </summary>
        private frmPLC[] cPLCLink;                      // 通信インスタンス格納領域
        private int cHostTransferNo;                    // 親画面番号
        private bool cUnitLink;                         // 連動起動指定

        // 商品サイト
        private const string defProductPage = "http://www.plc-tool.example/plclike.html";
        // メッセージ列名称
        private const string defColumnsMessage11 = "時刻";
        /// <summary>
        /// Column titles for the message list: time, number, type, code and message.
        /// </summary>
        private const string defColumnsMessage12 = "No";
        private const string defColumnsMessage13 = "種別";
        private const string defColumnsMessage14 = "コード";
        private const string defColumnsMessage15 = "メッセージ";
        // メッセージ列幅
        private const int defColumnsWidth11 = 150;
        /// <summary>
        /// Message list widths sum to 150 + 50 + 50 + 80 + 355 = 685 pixels, and most of that goes
        /// to the message text.
        /// </summary>
        private const int defColumnsWidth12 = 50;
        private const int defColumnsWidth13 = 50;
        private const int defColumnsWidth14 = 80;
        private const int defColumnsWidth15 = 355;

        // 操作ログレベル定数
        private const int defLogMode = 1;               // ログ運用時の指定
        /// <summary>
        /// Log levels passed as the third argument to DspLogPrint. The numbering jumps from 6 to 9
        /// for errors. FormClosing uses defLogWarning (3) for the trial notice and defLogNormal (0)
        /// for the exit message.
        /// </summary>
        private const int defLogNormal = 0;             // 正常ログ(通常)
        private const int defLogRecv = 1;               // 受信ログ
        private const int defLogSend = 2;               // 送信ログ
        private const int defLogWarning = 3;            // 警告ログ
        private const int defLogRead = 4;               // 参照ログ
        private const int defLogWrite = 5;              // 書込ログ
        private const int defLogAlert = 6;              // 警報ログ
        private const int defLogError = 9;              // エラーログ

        #endregion
        #region "コントロールプロパティ"

        // 子フォームプロパティ
        private TabPageManager _tabPageManager1 = null;     // コントロール１のタブページマネージャー
        private TabPageManager _tabPageManager2 = null;     // コントロール２のタブページマネージャー

        #endregion
        #region "ローカルプロパティ"

        // 最大ページ数(OM：OMRON)
        private int defMemoryListMaxOM = 14;
        /// <summary>
        /// Page limit for MT; the limit for OM above is 14.
        /// </summary>
        private int defMemoryListMaxMT = 8;
        /// <summary>
        /// Maker selector, starting at 1.
        /// </summary>
        private int defMakerNo = 1;

        // 各種コントロールクラスインスタンス
        private clsDataAccess cDB = null;           // データベース
        private clsMstData cMst = null;             // マスタデータ
        private clsCommon cCommon = null;           // 共通ルーチン
        private clsDataGridView[] cLst = null;      // タブ表も可能なデータグリッド
        private clsLogging cLog = null;             // ログ操作
        private clsCommonMessage cMsg = null;       // 共通メッセージ操作
        private frmWait cWait = null;                // 待機中フォーム

        // フォーム状態変数
        private FormMode cMode = new FormMode();        // 表示モード

        /// <summary>
        /// Last error number and text, kept as a pair.
        /// </summary>
        private int ErrNo = 0;                          // エラー番号
        private string ErrMsg = "";                     // エラー説明

        /// <summary>
        /// While this is 0 and cMst.TracsferNo is 2, FormClosing cancels the close and only hides
        /// the window. Linked forms are set to 1 through SetFormClosingFlag before they are closed.
        /// </summary>
        private int cCloseFlag = 0;                     // Close時処理済みフラグ(0の継続,1の完了)
        private int cFormFlag = 0;                      // サブフォーム制御フラグ(0の有効,1の無効)
        private int cCancelFlag = 0;                    // キャンセルクリック判定フラグ(0:未クリック,1:OKクリック,2:キャンセルクリック)
        private int cUpdateFlag = 0;                    // データ更新判定フラグ(0:未更新,1:更新)
        /// <summary>
        /// FormClosing calls StopRun and fires the open/close callback only when this is 1.
        /// </summary>
        private int cBootFlag = 0;                      // 転送制御起動状態フラグ(0:未起動,1:起動)
        private int cLinkFlag = 0;                      // 連動起動フラグ(0:通常起動,1:コンフィグから)
        /// <summary>
        /// Set to 1 at the end of frmPLC_Load.
        /// </summary>
        private int cFormLoad = 0;                      // 指定起動フラグ(0:通常起動,1:指定起動)

        private string cUnitNo = "";                    // フォーム制御にて保持する機器No
        private string cUnitLinkComment = "";           // 連動用コメント

        /// <summary>
        /// Serial port used for event notification; the UDP and TCP fields below take its place on
        /// network connections.
        /// </summary>
        private System.IO.Ports.SerialPort _com;        // イベント通知デバイス(serialPort1)

        // 各種DataGridクローンインスタンス
        private clsDataGridView lstMEMwk = null;
        private clsDataGridView lstAddress = null;

        // タイムアウト関連実装
        private const int m_sbRecvBufferSize = 5000;
        /// <summary>
        /// The buffer starts with room for 5000 characters and StringBuilder grows past that if
        /// needed.
        /// </summary>
        private StringBuilder m_sbRecvBuffer = new StringBuilder(m_sbRecvBufferSize);
        // タイムアウト監視用イベントクラス変数
        private Encoding m_EncBase = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// Created unsignaled. Each Set releases one waiting thread and resets at once, which is
        /// what a timeout wait on a reply needs.
        /// </summary>
        AutoResetEvent AutoEvent = new AutoResetEvent(false);

        // 複数行応答対応
        private string cMultiRcvStr = "";
        /// <summary>
        /// Working state for replies that span several lines: the partial send and receive strings
        /// and two lengths.
        /// </summary>
        private string cMultiSndStr = "";
        private int cMultiLength1 = 0;
        private int cMultiLength2 = 0;

        // ** UDP/TCP **
        // serialPort1代替
        private int _iPortNo = 9000;                            // デフォルトポート(ポート設定なしの場合)
        private IPAddress _ipaddr = null;
        private IPEndPoint _ipep = null;
        private UdpClient _UDP = null;                          // UDP
        private TcpListener myListener = null;
        private Thread tUdpReceive = null;
        /// <summary>
        /// Four slots for TCP clients; the array exists from construction but its elements start at
        /// their default values.
        /// </summary>
        private clsPLCCommand.ClientTcpIp[] myClient = new clsPLCCommand.ClientTcpIp[4];  // TCP

        // ** 暗号化 **
        System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
        // ライセンス
        private int cLicenseFlag = 0;                   // ライセンス種別
        /// <summary>
        /// Milliseconds between settings updates; the constructors fill it from Program.CycleTime.
        /// </summary>
        private int cCycleTime = 0;                     // 設定データ更新タイミング

        // 最大化／最小化対応関連
        private int iChangeFormPointLock = 0;

        // ライセンス画面モード制御
        private frmLicense cLicense = null;         // ライセンス制御用

        /// <summary>
        /// FormClosing closes every form in this array when this form is not in the TracsferNo 2
        /// case.
        /// </summary>
        private frmPLC[] _LNK;      // 連動用格納参照変数(subLinkFormsの代替)

        // 商品サイト起動インスタンス
        private clsLocation cLocation = new clsLocation();              // 商品サイト起動クラス
        private clsLocationAccess cLocAccess = new clsLocationAccess(); // 商品サイト起動クラス

        // 通信データ格納領域(異機メーカー対応)
        private clsPLCCommand.clsOmron _PLCOmron = new clsPLCCommand.clsOmron();
        /// <summary>
        /// One data area per maker, both created up front so either protocol can be used without
        /// reallocation.
        /// </summary>
        private clsPLCCommand.clsMitsubishi _PLCMitsubishi = new clsPLCCommand.clsMitsubishi();

        // COMポート通信種別
        private string cCOMTypeMessage = "";

        // コールバック
        public SetTransferOpenClose dgtTransferOpenClose;
        /// <summary>
        /// Public callbacks set by the owner. dgtTransferOpenClose is fired asynchronously with
        /// cMst.SerialNo after transfer starts in Shown and after it stops in FormClosing, and it
        /// is skipped when null.
        /// </summary>
        public SetTransferMemory dgtTransferMemory;
        public SetTransferMemoryBit dgtTransferMemoryBit;
        /// <summary>
        /// Bound to DspLogPrintSub by the frmLicense constructor and the parameterless constructor;
        /// the linked-unit constructor leaves it null.
        /// </summary>
        private CallBackLogging dgtLogging;

        #endregion
        #region "操作処理"
        // --------------------------------------------------
        // 操作処理
        // --------------------------------------------------

        /// <summary>
        /// 単独実行
        /// </summary>
        /// <param name="sHostUnitNo">親画面機器No</param>
        /// <param name="iHostTransferNo">親画面番号</param>
        /// <param name="sUnitNo">機器No</param>
        /// <param name="sComment">機器コメント</param>
        /// <param name="bUnitLink">親画面</param>
        /// <param name="sMst">mstMainクラス参照情報</param>
        public frmPLC(string sHostUnitNo, int iHostTransferNo, string sUnitNo, string sComment, bool bUnitLink, clsMstData sMst)
        {
            // Builds a form for one linked unit from the parent's master data. Its own cMst
            // receives the data through CopyTo before any field is overridden.
            InitializeComponent();
            cLicenseFlag = Program.LicenseFlag;
            // Minutes are converted to milliseconds, so a CycleTime of 5 gives 5 × 1000 × 60 =
            // 300000.
            cCycleTime = Program.CycleTime * 1000 * 60;
            MenuItemLogView.Checked = true;

            InitFormPoint(0);

            cMode = FormMode.Single;
            this.SetFormIcon(1);

            // 各クラスインスタンス生成とテーブル初期化
            cCommon = new clsCommon();
            cDB = new clsDataAccess(Program.LinkProgram, Program.ProgramName);
            cMst = new clsMstData();
            // データ更新
            cMst.CopyTo(sMst);      // マスタ情報の複製

            // With TracsferNo set to 2, FormClosing treats this form as the parent kind: a plain
            // close only hides it until SetFormClosingFlag(1) is called.
            cMst.TracsferNo = 2;       // Context.Host代替
            // Each linked form carries its own machine number, overriding the one copied from the
            // parent.
            cMst.MstTransfer.HED_MachineNo = sUnitNo;   // HED_MachineNo代替

            cMst.MstUnitLinks.LinkMode = false;         // 機器連動時は正常起動用にfalse(終了時にはREG_ExecTypeを変更する必要有り)

            // Comment and link flag are kept for this unit; the parent's unit number and screen
            // number go into the properties below.
            cUnitLinkComment = sComment;
            cUnitLink = bUnitLink;

            this.HostUnitNo = sHostUnitNo;
            this.HostTransferNo = iHostTransferNo;

            // The logger and message helper are created after CopyTo and the overrides, so they
            // use the copied log path, title and retention days.
            cLog = new clsLogging(cMst.MstTransfer.LogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);
            cMsg = new clsCommonMessage(cMst);

            // 商品サイト起動インスタンス生成処理
            // メーカー名
            this.cLocation.PutMaker(this.cMst.MakerNo);
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        public frmPLC(frmLicense fLicense)
        {
            // Starts the product form from the license screen; that screen is kept so FormClosing
            // can close it.
            InitializeComponent();
            cLicense = fLicense;
            this.cLicenseFlag = Program.LicenseFlag;
            this.cCycleTime = Program.CycleTime * 1000 * 60;

            InitFormPoint(0);

            cMode = FormMode.Single;
            this.SetFormIcon(0);        // 製品フォーム

            // 各クラスインスタンス生成とテーブル初期化
            cCommon = new clsCommon();
            cDB = new clsDataAccess(Program.LinkProgram, Program.ProgramName);
            cMst = new clsMstData();
            // Log lines from other threads go through this delegate to DspLogPrintSub.
            this.dgtLogging = new CallBackLogging(this.DspLogPrintSub);     // コールバック

            // thdDspLogPrint呼び出し用
            CheckForIllegalCrossThreadCalls = false;

            // ライセンスチェック
            if (this.cLicenseFlag == 0)
            {
                // Trial license: master data is loaded with mode 1 and logging gets an empty path
                // instead of the configured one.
                this.GetMstData(1);
                string sLogPath = "";
                cLog = new clsLogging(sLogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);

                cMsg = new clsCommonMessage(cMst);
            }
            else
            {
                // Licensed: master data is loaded with mode 0. Only a return of 0 lets the logger
                // use the configured LogPath; any other result falls back to an empty path.
                if (GetMstData(0) == 0)
                {
                    cLog = new clsLogging(cMst.MstTransfer.LogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);
                    cMsg = new clsCommonMessage(cMst);
                }
                else
                {
                    string sLogPath = "";
                    cLog = new clsLogging(sLogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);

                    cMsg = new clsCommonMessage(cMst);
                }
            }
            // 商品サイト起動インスタンス生成処理
            // メーカー名
            this.cLocation.PutMaker(this.cMst.MakerNo);
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        public frmPLC()
        {
            // Standalone start. It differs from the license-screen constructor in two ways: it
            // uses the parameterless clsDataAccess, and it checks an encrypted license file before
            // choosing how to load master data.
            InitializeComponent();
            cLicenseFlag = Program.LicenseFlag;
            cCycleTime = Program.CycleTime * 1000 * 60;
            MenuItemLogView.Checked = true;

            InitFormPoint(0);

            cMode = FormMode.Single;
            this.SetFormIcon(0);

            // 各クラスインスタンス生成とテーブル初期化
            cCommon = new clsCommon();
            // Uses the parameterless data access, while the other constructors pass
            // Program.LinkProgram and Program.ProgramName.
            cDB = new clsDataAccess();
            cMst = new clsMstData();
            this.dgtLogging = new CallBackLogging(this.DspLogPrintSub);     // コールバック

            // thdDspLogPrint呼び出し用
            CheckForIllegalCrossThreadCalls = false;

            // ライセンスチェック
            if (this.cLicenseFlag == 0)
            {
                // 暗号化パターン
                string sWkpath = GetFullFilePath();            // 製品ディレクトリ
                // The license file path is the product path with its last three characters
                // replaced by "enc", so a name ending in ".exe" becomes one ending in ".enc". An
                // empty or null path is passed to EncryptCheck unchanged.
                if (!string.IsNullOrEmpty(sWkpath))
                    sWkpath = sWkpath.Substring(0, sWkpath.Length - 3) + "enc";
                // 暗号化文字列チェック
                if(clsEncryption.EncryptCheck(sWkpath) == 0)
                    this.cLicenseFlag = 1;
            }
            // The flag is tested again after the file check, so a check that returns 0 moves a
            // trial start onto the licensed loading path within the same constructor.
            if (this.cLicenseFlag == 0)
            {
                this.GetMstData(1);
                string sLogPath = "";
                cLog = new clsLogging(sLogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);

                cMsg = new clsCommonMessage(cMst);
            }
            else
            {
                if (GetMstData(0) == 0)
                {
                    cLog = new clsLogging(cMst.MstTransfer.LogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);
                    cMsg = new clsCommonMessage(cMst);
                }
                else
                {
                    string sLogPath = "";
                    cLog = new clsLogging(sLogPath, cMst.TitleName, "", cMst.MstTransfer.LogDay);

                    cMsg = new clsCommonMessage(cMst);
                }
            }

            // 商品サイト起動インスタンス生成処理
            // メーカー名
            this.cLocation.PutMaker(this.cMst.MakerNo);
        }

        /// <summary>
        /// [Entry]開始イベント
        /// </summary>
        private void frmPLC_Load(object sender, EventArgs e)
        {
            // Called with 0 during Load, before the window is first shown.
            frmShowHide(0);

            // Records that Load has finished.
            cFormLoad = 1;
        }

        /// <summary>
        /// [Entry]開始イベント(表示が完了したとき)
        /// </summary>
        private void frmPLC_Shown(object sender, EventArgs e)
        {
            // フォーム表示
            frmShown();

            // 連動起動処理
            frmLinkLoad();

            // 通信制御自動開始処理
            if (cMst.AutoMode == true)
            {
                // マスタ情報チェック
                if (StartRun() == 0)
                {
                    // シリアルNo保持
                    int serial = cMst.SerialNo;
                    // The serial number is read before the asynchronous call. The callback runs
                    // only if StartRun returned 0, and BeginInvoke returns at once without waiting
                    // for it.
                    if (dgtTransferOpenClose != null)
                    {
                        dgtTransferOpenClose.BeginInvoke(serial, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// [Entry]終了イベント
        /// </summary>
        private void frmPLC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Code and text of the exit message logged near the end.
            string sCode = "";
            string sMessage = "";

            // 終了前処理
            if (cBootFlag == 1)     // 未起動チェック
            {
                // 通信制御終了処理
                StopRun();

                // シリアルNo保持
                int serial = cMst.SerialNo;
                // After transfer stops, the owner is told with the same serial-number callback
                // used at start.
                if (dgtTransferOpenClose != null)
                {
                    dgtTransferOpenClose.BeginInvoke(serial, null, null);
                }
            }

            // StopRun has already run at this point. For TracsferNo 2 with cCloseFlag 0 the close
            // is cancelled and the window hidden, so the memory save, exit log and license-form
            // close below are skipped.
            if (cMst.TracsferNo == 2)       // 親の場合
            {
                // 通常(x)ボタン使用不可
                if (cCloseFlag == 0)
                {
                    e.Cancel = true;            // 親画面終了処理
                    this.Visible = false;       // 通知エリア格納
                    return;
                }
            }
            else
            {
                // Each linked form gets its close flag set to 1 first, because otherwise its own
                // FormClosing would only hide it. An exception from one form is ignored so the
                // rest still close.
                if (_LNK != null)
                {
                    // フォームを閉じて終了
                    for (int i = 0; i < _LNK.Length; i++)
                    {
                        try
                        {
                            _LNK[i].SetFormClosingFlag(1);
                            _LNK[i].Close();
                        }
                        catch (Exception ex)
                        {
                            // 読み飛ばし
                        }
                    }
                }
            }
            // フォームポイント復元モードの場合
            if (cLicenseFlag != 0)
            {
                // Only licensed runs restore the saved window position on exit.
                ChangeFormPoint(1);
            }
            // メモリ情報自動保存
            if (cMst.MstTransfer.MemoryDataSaveFlag == true)
            {
                // When auto-save is on, a trial run logs a warning instead of saving; a licensed
                // run saves with MemoryFileSave(0).
                if (cLicenseFlag == 0)
                {
                    // 試用ライセンスは自動保存をしない
                    sMessage = "試用時にはメモリ情報の自動保存は行われません。";           // (試用時)
                    DspLogPrint("", sMessage, defLogWarning);
                }
                else
                {
                    // 製品版
                    MemoryFileSave(0);   // 通常処理
                }
            }
            // 起動メッセージ(Exit)
            sCode = cMsg.MessageCode(1001);
            // Exit message 1001, with the product version filled in.
            sMessage = cMsg.MessageString(1001, Application.ProductVersion);
            DspLogPrint(sCode, sMessage, defLogNormal);

            // ライセンス起動画面を閉じる
            if (this.cLicense != null)
                this.cLicense.Close();
        }

        /// <summary>
        /// [Entry]Resizeイベント
        /// </summary>
        private void frmPLC_Resize(object sender, EventArgs e)
        {
            // ChangeFormPoint処理
            ChangeFormPoint(0);
        }

        /// <summary>
        /// 移動ツールバーの表示・非表示切替え
        /// </summary>
        private void MenuItemMemoryCopyView_Click(object sender, EventArgs e)
        {
            // Flips the copy toolbar (DispTools mode 2) and then sets the check mark to match, so
            // the menu always shows the new state.
            if (this.MenuItemMemoryCopyView.Checked == true)
            {
                DispTools(2, false);
                this.MenuItemMemoryCopyView.Checked = false;
            }
            else
            {
                DispTools(2, true);
                this.MenuItemMemoryCopyView.Checked = true;
            }
        }

        /// <summary>
        /// ジャンプツールバーの表示・非表示切替え
        /// </summary>
        private void MenuItemMemoryJampView_Click(object sender, EventArgs e)
        {
            // Same toggle for the jump toolbar, using DispTools mode 1.
            if (this.MenuItemMemoryJumpView.Checked == true)
            {
                DispTools(1, false);
                this.MenuItemMemoryJumpView.Checked = false;
            }
            else
            {
                DispTools(1, true);
                this.MenuItemMemoryJumpView.Checked = true;
            }
        }

        /// <summary>
        /// ログ表示・非表示切替え
        /// </summary>
        private void MenuItemLogView_Click(object sender, EventArgs e)
        {
            // Mode 1 for DispLogging, the same mode the address-mapping toggle passes to
            // DispAddressMapping.
            DispLogging(1);
        }

        /// <summary>
        /// アドレスマッピング表示・非表示切替え
        /// </summary>
        private void MenuItemAddressView_Click(object sender, EventArgs e)
        {
            DispAddressMapping(1);
        }

        /// <summary>
        /// [Tools]転送制御設定詳細
        /// </summary>
        private void MenuItemConfigDetails_Click(object sender, EventArgs e)
        {
            // 転送制御設定の送信時動作にて設定
            StartTransferConfig(1);
        }

        /// <summary>
        /// Close raises FormClosing, so in the TracsferNo 2 case with cCloseFlag 0 this only hides
        /// the window.
        /// </summary>
        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// [Tools]動作環境設定
        /// </summary>
        private void MenuItemConfig_Click(object sender, EventArgs e)
        {
            // 通常の送信動作にて設定
            StartTransferConfig(0);
        }
        /// <summary>
        /// [Tools]Ascii転送(切替え)
        /// </summary>
        private void MenuItemAsciiChange_Click(object sender, EventArgs e)
        {
            // Switches the ASCII input between its two-entry and direct-output modes; the next
            // handler does the reverse.
            CngAsciiToTwoInput();
        }
        /// <summary>
        /// [Tools]直接出力(切替え)
        /// </summary>
        private void MenuItemAsciiInput_Click(object sender, EventArgs e)
        {
            CngAsciiToDirectInput();
        }

        /// <summary>
        /// メモリ値(2進)の取得
        /// </summary>
        private string GetMem2to16Data()
        {
            // 表示更新
            string sBits = "";
            // Reads the checkboxes from most to least significant: pass 0 reads chkBit15 and pass
            // 15 reads chkBit00. With only bits 15 and 0 checked the string is "1000000000000001".
            for (int iBit = 0; iBit < 16; iBit++)
            {
                switch (iBit)
                {
                    case 0:
                        if (chkBit15.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 1:
                        if (chkBit14.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 2:
                        if (chkBit13.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 3:
                        if (chkBit12.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 4:
                        if (chkBit11.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 5:
                        if (chkBit10.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 6:
                        if (chkBit09.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 7:
                        if (chkBit08.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 8:
                        if (chkBit07.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 9:
                        if (chkBit06.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 10:
                        if (chkBit05.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 11:
                        if (chkBit04.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 12:
                        if (chkBit03.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 13:
                        if (chkBit02.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 14:
                        if (chkBit01.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                    case 15:
                        if (chkBit00.Checked == true) { sBits += "1"; }
                        else { sBits += "0"; }
                        break;
                }
            }
            // The converted string is uppercased and left-padded with '0' to at least four
            // characters; longer results are not cut.
            return (cCommon.Conv2to16(sBits).ToUpper().PadLeft(4, '0'));
        }

        // 10進 -> 16進
        private void cmd10to16_Click(object sender, EventArgs e)
        {
            string Work01 = txtMEM_10.Text;
            // Decimal text is parsed by clsCommon before conversion to hex.
            int iWork01 = cCommon.ConvStringToNumber(Work01);

            string Work02 = cCommon.Conv10to16(iWork01);
            // The hex width is rounded up to a multiple of four. A length of 3 gives 0 full groups
            // plus 1, so width 4; length 4 stays 4; length 5 gives 8; an empty result gives 0.
            int iWork03 = Work02.Length % 4;          // 16進の場合は4の倍数の桁にパディングする
            int iWork04 = Work02.Length / 4;
            if (iWork03 >= 1) iWork04 += 1;
            iWork04 = iWork04 * 4;
            // CatStrLeft is given the rounded width and '0' as the fill character.
            Work02 = cCommon.CatStrLeft(Work02, iWork04, '0');
            Work02 = Work02.ToUpper();
            txtMEM_16.Text = Work02;
        }

        // 16進 -> 10進
        private void cmd16to10_Click(object sender, EventArgs e)
        {
            string Work01 = txtMEM_16.Text;
            // Hex text is converted with clsCommon and shown back in decimal.
            int iWork01 = cCommon.Conv16to10(Work01);

            txtMEM_10.Text = iWork01.ToString();
        }

        // 16進 -> 指定設定値
        private void cmd16toSET_Click(object sender, EventArgs e)
        {
            // Copies the text as it is; it does no conversion or checking.
            txtMEM_SET.Text = txtMEM_16.Text;
        }
        // 指定設定値 -> 16進
        private void cmdSETto16_Click(object sender, EventArgs e)
        {
            // Reverse copy from the setting box into the hex box, again unchanged.
            txtMEM_16.Text = txtMEM_SET.Text;
        }

        #endregion
        #region "Windowsフォームデザイナで生成されたコード"
        // --------------------------------------------------
        // Windowsフォームデザイナで生成されたコード
        // --------------------------------------------------

        private System.ComponentModel.IContainer components;
        private StatusStrip sStatus;
        private MenuStrip mStrip;
        private ToolStripMenuItem MenuItemFiles;
        private ToolStripMenuItem MenuItemEdit;
        private ToolStripMenuItem MenuItemDebug;
        private ToolStripMenuItem MenuItemStart;
        private ToolStripMenuItem MenuItemStop;
        private ToolStripMenuItem MenuItemTools;
        private ToolStripMenuItem MenuItemConfigDetails;
        private ToolStripMenuItem MenuItemExit;
        private ToolStripContainer tStripContainer;
        private ToolStripMenuItem MenuItemMemory;
        private ToolStripMenuItem MenuItemAsciiChange;
        private ToolStripSeparator MenuItemLine3;
        private ToolStripMenuItem MenuItemAsciiInput;
        private ToolStripSeparator MenuItemLine4;
        private ToolStripMenuItem MenuItemAddress;
        private ToolStripMenuItem MenuItemAddressConfig;
        private ToolStripMenuItem MenuItemLogging;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem MenuItemAddressInit;
        private ToolStripMenuItem MenuItemLogClear;
        private ToolStripMenuItem MenuItemMemoryJump;
        private ToolStrip tStripCopy;
        private ToolStripComboBox cmbDEV01;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox txtCPY01;
        private ToolStripTextBox txtCPY02;
        private ToolStripComboBox cmbDEV02;
        private ToolStrip tStripJump;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox txtCPY03;
        private ToolStripButton btnCopy;
        private ToolStripTextBox txtJump;
        private ToolStripButton btnJump;
        private ToolStripMenuItem MenuItemMemoryCopy;
        private ToolStripMenuItem MenuItemMemoryCopyView;
        private ToolStripMenuItem MenuItemMemoryCopyClear;
        private ToolStripMenuItem MenuItemMemoryJumpView;
        private ToolStripMenuItem MenuItemMemoryJumpClear;
        private ImageList imageList;
        private ToolStripMenuItem MenuItemOpen;
        private ToolStripSeparator MenuItemLine1;
        private ToolStripMenuItem MenuItemSave;
        private ToolStripSeparator MenuItemLine2;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem MenuItemHelpDocuments;
        private ToolStripMenuItem MenuItemAbout;
        private ToolStripMenuItem MenuItemConfig;
        private SplitContainer splitContainer1;
        private GroupBox grpMEM_EDIT;
        private Panel pnlBit;
        /// <summary>
        /// Sixteen bit checkboxes; GetMem2to16Data treats chkBit15 as the most significant bit and
        /// chkBit00 as the least.
        /// </summary>
        private CheckBox chkBit15;
        private CheckBox chkBit14;
        private CheckBox chkBit13;
        private CheckBox chkBit12;
        private CheckBox chkBit11;
        private CheckBox chkBit10;
        private CheckBox chkBit09;
        private CheckBox chkBit08;
        private CheckBox chkBit07;
        private CheckBox chkBit06;
        private CheckBox chkBit05;
        private CheckBox chkBit04;
        private CheckBox chkBit03;
        private CheckBox chkBit02;
        private CheckBox chkBit01;
        private CheckBox chkBit00;
        private TextBox txtAscii;
        private Button cmdSETtoAsc;
        private Button cmdAsctoSET;
        private Label lblAscii;
        private Button cmdMEM_SET;
        /// <summary>
        /// The hex box is shared by the decimal conversions and the two copy buttons to and from
        /// the setting box.
        /// </summary>
        private TextBox txtMEM_16;
        private TextBox txtMEM_SET;
        private TextBox txtMEM_10;
        private Button cmdSETto16;
        private Button cmd10to16;
        private Button cmd16toSET;
        private Button cmd16to10;
        private Label label4;
        private Label lblMEM_10;
        private TabControl tControl1;
        private TabPage tC1Page1;
        private TabPage tC1Page2;
        private GroupBox grpTRNS;
        private Label lblSendLED;
        private Label lblRecvLED;
        private Panel panel1;
        private Label lblFCS;
        private Label lblLinkNo;
        private Label lblLink;
        private Label lblRun;
        private TextBox txtRecv;
        private Label label1;
        private Label label2;
        private TextBox txtSend;
        private GroupBox grpLOG;
        private ListView lstLog;
        private TabControl tControl2;
        private TabPage tC2Page;
        private ToolStripMenuItem MenuItemLogView;
        private ToolStripMenuItem MenuItemAddressView;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem MenuItemMemoryOpen;
        private ToolStripMenuItem MenuItemMemorySave;
        private ToolStripMenuItem MenuItemMemorySaveAs;
        private ImageList imageListMsg;
        private OpenFileDialog opFDlg;
        private SaveFileDialog svFDlg;
        private ToolStripStatusLabel sStatus1;
        private ToolStripMenuItem MenuItemMemClear01;
        private ToolStripMenuItem MenuItemMemClear02;
        private ToolStripMenuItem MenuItemMemClear03;
        private ToolStripMenuItem MenuItemMemClear04;
        private ToolStripMenuItem MenuItemMemClear05;
        private ToolStripMenuItem MenuItemMemClear06;
        private ToolStripMenuItem MenuItemMemClear07;
        private ToolStripMenuItem MenuItemMemClear08;
        private ToolStripMenuItem MenuItemMemAllClear;
        private ToolStripSeparator MenuItemLine5;
        private System.ComponentModel.BackgroundWorker LoggingWorker;
        private ToolStripMenuItem MenuItemLogFolderOpen;
        private ToolStripStatusLabel sStatus2;
        private System.Windows.Forms.Timer LicenseTimer;
        private HelpProvider hPrd;
        private ToolStripMenuItem MenuItemMemoryJumpStart;
        private ToolStripSeparator MenuItemLine6;
        private ToolStripMenuItem MenuItemMemoryCopyStart;
        private ToolStripSeparator MenuItemLine7;
        private ToolStripMenuItem MenuItemProductSite;
        private ToolStripMenuItem MenuItemConfigMode;
        private ToolStripMenuItem MenuItemConfigModeSerial;
        private ToolStripMenuItem MenuItemConfigModeEthernet;
        private Label lblNet;
        private Label lblNode;
        private ToolStripButton toolStripLabel2;
        private ToolStripButton toolStripLabel3;
        private ToolStripButton toolStripLabel5;
        private ToolStripButton toolStripButton1;
        private Button btnVALUE_INPUT;
        private Button btnHEX_INPUT;
        private Button btnDEC_INPUT;
        private ToolStripSeparator MenuItemLine10;
        private ToolStripMenuItem MenuItemLinkUnit;
        /// <summary>
        /// Twenty numbered unit items under the configuration mode menu.
        /// </summary>
        private ToolStripMenuItem MenuItemConfigModeUnit01;
        private ToolStripMenuItem MenuItemConfigModeUnit02;
        private ToolStripMenuItem MenuItemConfigModeUnit03;
        private ToolStripMenuItem MenuItemConfigModeUnit04;
        private ToolStripMenuItem MenuItemConfigModeUnit05;
        private ToolStripMenuItem MenuItemConfigModeUnit06;
        private ToolStripMenuItem MenuItemConfigModeUnit07;
        private ToolStripMenuItem MenuItemConfigModeUnit08;
        private ToolStripMenuItem MenuItemConfigModeUnit09;
        private ToolStripMenuItem MenuItemConfigModeUnit10;
        private ToolStripMenuItem MenuItemConfigModeUnit11;
        private ToolStripMenuItem MenuItemConfigModeUnit12;
        private ToolStripMenuItem MenuItemConfigModeUnit13;
        private ToolStripMenuItem MenuItemConfigModeUnit14;
        private ToolStripMenuItem MenuItemConfigModeUnit15;
        private ToolStripMenuItem MenuItemConfigModeUnit16;
        private ToolStripMenuItem MenuItemConfigModeUnit17;
        private ToolStripMenuItem MenuItemConfigModeUnit18;
        private ToolStripMenuItem MenuItemConfigModeUnit19;
        private ToolStripMenuItem MenuItemConfigModeUnit20;

        #endregion
    }
}
