namespace PlclikeTM
{
    public partial class frmPLC : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPLC));
            this.sStatus = new System.Windows.Forms.StatusStrip();
            this.sStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mStrip = new System.Windows.Forms.MenuStrip();
            this.MenuItemFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLogFolderOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemorySave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemorySaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAsciiChange = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAsciiInput = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMemClear01 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear03 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear04 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear05 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear06 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear07 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemClear08 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMemAllClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddressView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddressConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddressInit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryJump = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryJumpView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryJumpStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMemoryJumpClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryCopyView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMemoryCopyStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMemoryCopyClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLogView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLogClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLine10 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemLinkUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit01 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit03 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit04 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit05 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit06 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit07 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit08 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit09 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit10 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit11 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit12 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit13 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit14 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit15 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit16 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit17 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit18 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit19 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeUnit20 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigModeEthernet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelpDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemProductSite = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpMEM_EDIT = new System.Windows.Forms.GroupBox();
            this.btnVALUE_INPUT = new System.Windows.Forms.Button();
            this.btnHEX_INPUT = new System.Windows.Forms.Button();
            this.btnDEC_INPUT = new System.Windows.Forms.Button();
            this.pnlBit = new System.Windows.Forms.Panel();
            this.chkBit15 = new System.Windows.Forms.CheckBox();
            this.chkBit14 = new System.Windows.Forms.CheckBox();
            this.chkBit13 = new System.Windows.Forms.CheckBox();
            this.chkBit12 = new System.Windows.Forms.CheckBox();
            this.chkBit11 = new System.Windows.Forms.CheckBox();
            this.chkBit10 = new System.Windows.Forms.CheckBox();
            this.chkBit09 = new System.Windows.Forms.CheckBox();
            this.chkBit08 = new System.Windows.Forms.CheckBox();
            this.chkBit07 = new System.Windows.Forms.CheckBox();
            this.chkBit06 = new System.Windows.Forms.CheckBox();
            this.chkBit05 = new System.Windows.Forms.CheckBox();
            this.chkBit04 = new System.Windows.Forms.CheckBox();
            this.chkBit03 = new System.Windows.Forms.CheckBox();
            this.chkBit02 = new System.Windows.Forms.CheckBox();
            this.chkBit01 = new System.Windows.Forms.CheckBox();
            this.chkBit00 = new System.Windows.Forms.CheckBox();
            this.txtAscii = new System.Windows.Forms.TextBox();
            this.cmdSETtoAsc = new System.Windows.Forms.Button();
            this.cmdAsctoSET = new System.Windows.Forms.Button();
            this.lblAscii = new System.Windows.Forms.Label();
            this.cmdMEM_SET = new System.Windows.Forms.Button();
            this.txtMEM_16 = new System.Windows.Forms.TextBox();
            this.txtMEM_SET = new System.Windows.Forms.TextBox();
            this.txtMEM_10 = new System.Windows.Forms.TextBox();
            this.cmdSETto16 = new System.Windows.Forms.Button();
            this.cmd10to16 = new System.Windows.Forms.Button();
            this.cmd16toSET = new System.Windows.Forms.Button();
            this.cmd16to10 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMEM_10 = new System.Windows.Forms.Label();
            this.tControl1 = new System.Windows.Forms.TabControl();
            this.tC1Page1 = new System.Windows.Forms.TabPage();
            this.tControl2 = new System.Windows.Forms.TabControl();
            this.tC2Page = new System.Windows.Forms.TabPage();
            this.lstMEMwk = new Plclike.Libs.clsDataGridView();
            this.tC1Page2 = new System.Windows.Forms.TabPage();
            this.lstAddress = new Plclike.Libs.clsDataGridView();
            this.grpTRNS = new System.Windows.Forms.GroupBox();
            this.lblSendLED = new System.Windows.Forms.Label();
            this.lblRecvLED = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNode = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.lblFCS = new System.Windows.Forms.Label();
            this.lblLinkNo = new System.Windows.Forms.Label();
            this.lblLink = new System.Windows.Forms.Label();
            this.lblRun = new System.Windows.Forms.Label();
            this.txtRecv = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.grpLOG = new System.Windows.Forms.GroupBox();
            this.lstLog = new System.Windows.Forms.ListView();
            this.tStripJump = new System.Windows.Forms.ToolStrip();
            this.txtJump = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btnJump = new System.Windows.Forms.ToolStripButton();
            this.tStripCopy = new System.Windows.Forms.ToolStrip();
            this.cmbDEV01 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtCPY01 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripButton();
            this.txtCPY02 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripButton();
            this.cmbDEV02 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.txtCPY03 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListMsg = new System.Windows.Forms.ImageList(this.components);
            this.opFDlg = new System.Windows.Forms.OpenFileDialog();
            this.svFDlg = new System.Windows.Forms.SaveFileDialog();
            this.LoggingWorker = new System.ComponentModel.BackgroundWorker();
            this.LicenseTimer = new System.Windows.Forms.Timer(this.components);
            this.hPrd = new System.Windows.Forms.HelpProvider();
            this.sStatus.SuspendLayout();
            this.mStrip.SuspendLayout();
            this.tStripContainer.ContentPanel.SuspendLayout();
            this.tStripContainer.TopToolStripPanel.SuspendLayout();
            this.tStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpMEM_EDIT.SuspendLayout();
            this.pnlBit.SuspendLayout();
            this.tControl1.SuspendLayout();
            this.tC1Page1.SuspendLayout();
            this.tControl2.SuspendLayout();
            this.tC2Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMEMwk)).BeginInit();
            this.tC1Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAddress)).BeginInit();
            this.grpTRNS.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpLOG.SuspendLayout();
            this.tStripJump.SuspendLayout();
            this.tStripCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // sStatus
            // 
            this.sStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sStatus1,
            this.sStatus2});
            this.sStatus.Location = new System.Drawing.Point(0, 439);
            this.sStatus.Name = "sStatus";
            this.sStatus.Size = new System.Drawing.Size(699, 23);
            this.sStatus.TabIndex = 30;
            this.sStatus.Text = "statusStrip1";
            // 
            // sStatus1
            // 
            this.sStatus1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sStatus1.Name = "sStatus1";
            this.sStatus1.Size = new System.Drawing.Size(584, 18);
            this.sStatus1.Spring = true;
            this.sStatus1.Text = "toolStripStatusLabel1";
            this.sStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sStatus2
            // 
            this.sStatus2.AutoSize = false;
            this.sStatus2.Name = "sStatus2";
            this.sStatus2.Size = new System.Drawing.Size(100, 18);
            this.sStatus2.Text = "試用残り:10分";
            this.sStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mStrip
            // 
            this.mStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFiles,
            this.MenuItemEdit,
            this.MenuItemDebug,
            this.MenuItemTools,
            this.MenuItemHelp});
            this.mStrip.Location = new System.Drawing.Point(0, 0);
            this.mStrip.Name = "mStrip";
            this.mStrip.Size = new System.Drawing.Size(699, 24);
            this.mStrip.TabIndex = 31;
            this.mStrip.Text = "menuStrip1";
            // 
            // MenuItemFiles
            // 
            this.MenuItemFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpen,
            this.MenuItemLine1,
            this.MenuItemSave,
            this.MenuItemLine2,
            this.MenuItemExit});
            this.MenuItemFiles.Name = "MenuItemFiles";
            this.MenuItemFiles.Size = new System.Drawing.Size(67, 20);
            this.MenuItemFiles.Text = "ファイル(&F)";
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMemoryOpen,
            this.MenuItemLogFolderOpen});
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(113, 22);
            this.MenuItemOpen.Text = "開く(&O)";
            // 
            // MenuItemMemoryOpen
            // 
            this.MenuItemMemoryOpen.Name = "MenuItemMemoryOpen";
            this.MenuItemMemoryOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuItemMemoryOpen.Size = new System.Drawing.Size(212, 22);
            this.MenuItemMemoryOpen.Text = "メモリデータを開く(&O)";
            this.MenuItemMemoryOpen.Click += new System.EventHandler(this.MenuItemMemoryOpen_Click);
            // 
            // MenuItemLogFolderOpen
            // 
            this.MenuItemLogFolderOpen.Name = "MenuItemLogFolderOpen";
            this.MenuItemLogFolderOpen.Size = new System.Drawing.Size(212, 22);
            this.MenuItemLogFolderOpen.Text = "ログ出力フォルダを開く(&L)";
            this.MenuItemLogFolderOpen.Click += new System.EventHandler(this.MenuItemLogFolderOpen_Click);
            // 
            // MenuItemLine1
            // 
            this.MenuItemLine1.Name = "MenuItemLine1";
            this.MenuItemLine1.Size = new System.Drawing.Size(110, 6);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMemorySave,
            this.MenuItemMemorySaveAs});
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(113, 22);
            this.MenuItemSave.Text = "保存(&S)";
            // 
            // MenuItemMemorySave
            // 
            this.MenuItemMemorySave.Name = "MenuItemMemorySave";
            this.MenuItemMemorySave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuItemMemorySave.Size = new System.Drawing.Size(237, 22);
            this.MenuItemMemorySave.Text = "メモリデータを保存(&S)";
            this.MenuItemMemorySave.Click += new System.EventHandler(this.MenuItemMemorySave_Click);
            // 
            // MenuItemMemorySaveAs
            // 
            this.MenuItemMemorySaveAs.Name = "MenuItemMemorySaveAs";
            this.MenuItemMemorySaveAs.Size = new System.Drawing.Size(237, 22);
            this.MenuItemMemorySaveAs.Text = "メモリデータに名前を付けて保存(&A)";
            this.MenuItemMemorySaveAs.Click += new System.EventHandler(this.MenuItemMemorySaveAs_Click);
            // 
            // MenuItemLine2
            // 
            this.MenuItemLine2.Name = "MenuItemLine2";
            this.MenuItemLine2.Size = new System.Drawing.Size(110, 6);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(113, 22);
            this.MenuItemExit.Text = "終了(&X)";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMemory,
            this.MenuItemLine3,
            this.MenuItemAddress,
            this.MenuItemMemoryJump,
            this.MenuItemMemoryCopy,
            this.MenuItemLogging});
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(57, 20);
            this.MenuItemEdit.Text = "編集(&E)";
            // 
            // MenuItemMemory
            // 
            this.MenuItemMemory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAsciiChange,
            this.MenuItemAsciiInput,
            this.MenuItemLine4,
            this.MenuItemMemClear01,
            this.MenuItemMemClear02,
            this.MenuItemMemClear03,
            this.MenuItemMemClear04,
            this.MenuItemMemClear05,
            this.MenuItemMemClear06,
            this.MenuItemMemClear07,
            this.MenuItemMemClear08,
            this.MenuItemLine5,
            this.MenuItemMemAllClear});
            this.MenuItemMemory.Name = "MenuItemMemory";
            this.MenuItemMemory.Size = new System.Drawing.Size(173, 22);
            this.MenuItemMemory.Text = "メモリ情報(&M)";
            // 
            // MenuItemAsciiChange
            // 
            this.MenuItemAsciiChange.Name = "MenuItemAsciiChange";
            this.MenuItemAsciiChange.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenuItemAsciiChange.Size = new System.Drawing.Size(238, 22);
            this.MenuItemAsciiChange.Text = "Ascii/2進数入力切替(&C)";
            this.MenuItemAsciiChange.Click += new System.EventHandler(this.MenuItemAsciiChange_Click);
            // 
            // MenuItemAsciiInput
            // 
            this.MenuItemAsciiInput.Name = "MenuItemAsciiInput";
            this.MenuItemAsciiInput.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.MenuItemAsciiInput.Size = new System.Drawing.Size(238, 22);
            this.MenuItemAsciiInput.Text = "2進数直接入力(&O)";
            this.MenuItemAsciiInput.Click += new System.EventHandler(this.MenuItemAsciiInput_Click);
            // 
            // MenuItemLine4
            // 
            this.MenuItemLine4.Name = "MenuItemLine4";
            this.MenuItemLine4.Size = new System.Drawing.Size(235, 6);
            // 
            // MenuItemMemClear01
            // 
            this.MenuItemMemClear01.Name = "MenuItemMemClear01";
            this.MenuItemMemClear01.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear01.Text = "Dクリア";
            this.MenuItemMemClear01.Click += new System.EventHandler(this.MenuItemMemClear01_Click);
            // 
            // MenuItemMemClear02
            // 
            this.MenuItemMemClear02.Name = "MenuItemMemClear02";
            this.MenuItemMemClear02.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear02.Text = "Wクリア";
            this.MenuItemMemClear02.Click += new System.EventHandler(this.MenuItemMemClear02_Click);
            // 
            // MenuItemMemClear03
            // 
            this.MenuItemMemClear03.Name = "MenuItemMemClear03";
            this.MenuItemMemClear03.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear03.Text = "Rクリア";
            this.MenuItemMemClear03.Click += new System.EventHandler(this.MenuItemMemClear03_Click);
            // 
            // MenuItemMemClear04
            // 
            this.MenuItemMemClear04.Name = "MenuItemMemClear04";
            this.MenuItemMemClear04.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear04.Text = "Bクリア";
            this.MenuItemMemClear04.Click += new System.EventHandler(this.MenuItemMemClear04_Click);
            // 
            // MenuItemMemClear05
            // 
            this.MenuItemMemClear05.Name = "MenuItemMemClear05";
            this.MenuItemMemClear05.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear05.Text = "Mクリア";
            this.MenuItemMemClear05.Click += new System.EventHandler(this.MenuItemMemClear05_Click);
            // 
            // MenuItemMemClear06
            // 
            this.MenuItemMemClear06.Name = "MenuItemMemClear06";
            this.MenuItemMemClear06.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear06.Text = "Yクリア";
            this.MenuItemMemClear06.Click += new System.EventHandler(this.MenuItemMemClear06_Click);
            // 
            // MenuItemMemClear07
            // 
            this.MenuItemMemClear07.Name = "MenuItemMemClear07";
            this.MenuItemMemClear07.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear07.Text = "Xクリア";
            this.MenuItemMemClear07.Click += new System.EventHandler(this.MenuItemMemClear07_Click);
            // 
            // MenuItemMemClear08
            // 
            this.MenuItemMemClear08.Name = "MenuItemMemClear08";
            this.MenuItemMemClear08.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemClear08.Text = "Lクリア";
            this.MenuItemMemClear08.Click += new System.EventHandler(this.MenuItemMemClear08_Click);
            // 
            // MenuItemLine5
            // 
            this.MenuItemLine5.Name = "MenuItemLine5";
            this.MenuItemLine5.Size = new System.Drawing.Size(235, 6);
            // 
            // MenuItemMemAllClear
            // 
            this.MenuItemMemAllClear.Name = "MenuItemMemAllClear";
            this.MenuItemMemAllClear.Size = new System.Drawing.Size(238, 22);
            this.MenuItemMemAllClear.Text = "全てクリア";
            this.MenuItemMemAllClear.Click += new System.EventHandler(this.MenuItemMemAllClear_Click);
            // 
            // MenuItemLine3
            // 
            this.MenuItemLine3.Name = "MenuItemLine3";
            this.MenuItemLine3.Size = new System.Drawing.Size(170, 6);
            // 
            // MenuItemAddress
            // 
            this.MenuItemAddress.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAddressView,
            this.toolStripMenuItem6,
            this.MenuItemAddressConfig,
            this.toolStripMenuItem4,
            this.MenuItemAddressInit});
            this.MenuItemAddress.Name = "MenuItemAddress";
            this.MenuItemAddress.Size = new System.Drawing.Size(173, 22);
            this.MenuItemAddress.Text = "アドレス範囲情報(&A)";
            // 
            // MenuItemAddressView
            // 
            this.MenuItemAddressView.Name = "MenuItemAddressView";
            this.MenuItemAddressView.Size = new System.Drawing.Size(179, 22);
            this.MenuItemAddressView.Text = "表示(&V)";
            this.MenuItemAddressView.Click += new System.EventHandler(this.MenuItemAddressView_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(176, 6);
            // 
            // MenuItemAddressConfig
            // 
            this.MenuItemAddressConfig.Name = "MenuItemAddressConfig";
            this.MenuItemAddressConfig.Size = new System.Drawing.Size(179, 22);
            this.MenuItemAddressConfig.Text = "設定(&C)";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(176, 6);
            // 
            // MenuItemAddressInit
            // 
            this.MenuItemAddressInit.Name = "MenuItemAddressInit";
            this.MenuItemAddressInit.Size = new System.Drawing.Size(179, 22);
            this.MenuItemAddressInit.Text = "範囲情報の初期化(&I)";
            // 
            // MenuItemMemoryJump
            // 
            this.MenuItemMemoryJump.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMemoryJumpView,
            this.MenuItemMemoryJumpStart,
            this.MenuItemLine6,
            this.MenuItemMemoryJumpClear});
            this.MenuItemMemoryJump.Name = "MenuItemMemoryJump";
            this.MenuItemMemoryJump.Size = new System.Drawing.Size(173, 22);
            this.MenuItemMemoryJump.Text = "位置移動(&M)";
            // 
            // MenuItemMemoryJumpView
            // 
            this.MenuItemMemoryJumpView.Name = "MenuItemMemoryJumpView";
            this.MenuItemMemoryJumpView.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.MenuItemMemoryJumpView.Size = new System.Drawing.Size(157, 22);
            this.MenuItemMemoryJumpView.Text = "表示(&V)";
            this.MenuItemMemoryJumpView.Click += new System.EventHandler(this.MenuItemMemoryJampView_Click);
            // 
            // MenuItemMemoryJumpStart
            // 
            this.MenuItemMemoryJumpStart.Name = "MenuItemMemoryJumpStart";
            this.MenuItemMemoryJumpStart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.MenuItemMemoryJumpStart.Size = new System.Drawing.Size(157, 22);
            this.MenuItemMemoryJumpStart.Text = "移動(&J)";
            this.MenuItemMemoryJumpStart.Click += new System.EventHandler(this.MenuItemMemoryJumpStart_Click);
            // 
            // MenuItemLine6
            // 
            this.MenuItemLine6.Name = "MenuItemLine6";
            this.MenuItemLine6.Size = new System.Drawing.Size(154, 6);
            // 
            // MenuItemMemoryJumpClear
            // 
            this.MenuItemMemoryJumpClear.Name = "MenuItemMemoryJumpClear";
            this.MenuItemMemoryJumpClear.Size = new System.Drawing.Size(157, 22);
            this.MenuItemMemoryJumpClear.Text = "クリア(&C)";
            this.MenuItemMemoryJumpClear.Click += new System.EventHandler(this.MenuItemMemoryJumpClear_Click);
            // 
            // MenuItemMemoryCopy
            // 
            this.MenuItemMemoryCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMemoryCopyView,
            this.MenuItemMemoryCopyStart,
            this.MenuItemLine7,
            this.MenuItemMemoryCopyClear});
            this.MenuItemMemoryCopy.Name = "MenuItemMemoryCopy";
            this.MenuItemMemoryCopy.Size = new System.Drawing.Size(173, 22);
            this.MenuItemMemoryCopy.Text = "メモリコピー(&C)";
            // 
            // MenuItemMemoryCopyView
            // 
            this.MenuItemMemoryCopyView.Name = "MenuItemMemoryCopyView";
            this.MenuItemMemoryCopyView.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemMemoryCopyView.Size = new System.Drawing.Size(158, 22);
            this.MenuItemMemoryCopyView.Text = "表示(&V)";
            this.MenuItemMemoryCopyView.Click += new System.EventHandler(this.MenuItemMemoryCopyView_Click);
            // 
            // MenuItemMemoryCopyStart
            // 
            this.MenuItemMemoryCopyStart.Name = "MenuItemMemoryCopyStart";
            this.MenuItemMemoryCopyStart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.MenuItemMemoryCopyStart.Size = new System.Drawing.Size(158, 22);
            this.MenuItemMemoryCopyStart.Text = "コピー(&M)";
            this.MenuItemMemoryCopyStart.Click += new System.EventHandler(this.MenuItemMemoryCopyStart_Click);
            // 
            // MenuItemLine7
            // 
            this.MenuItemLine7.Name = "MenuItemLine7";
            this.MenuItemLine7.Size = new System.Drawing.Size(155, 6);
            // 
            // MenuItemMemoryCopyClear
            // 
            this.MenuItemMemoryCopyClear.Name = "MenuItemMemoryCopyClear";
            this.MenuItemMemoryCopyClear.Size = new System.Drawing.Size(158, 22);
            this.MenuItemMemoryCopyClear.Text = "クリア(&C)";
            this.MenuItemMemoryCopyClear.Click += new System.EventHandler(this.MenuItemMemoryCopyClear_Click);
            // 
            // MenuItemLogging
            // 
            this.MenuItemLogging.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemLogView,
            this.MenuItemLogClear});
            this.MenuItemLogging.Name = "MenuItemLogging";
            this.MenuItemLogging.Size = new System.Drawing.Size(173, 22);
            this.MenuItemLogging.Text = "ログ情報(&L)";
            // 
            // MenuItemLogView
            // 
            this.MenuItemLogView.Name = "MenuItemLogView";
            this.MenuItemLogView.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.MenuItemLogView.Size = new System.Drawing.Size(152, 22);
            this.MenuItemLogView.Text = "表示(&V)";
            this.MenuItemLogView.Click += new System.EventHandler(this.MenuItemLogView_Click);
            // 
            // MenuItemLogClear
            // 
            this.MenuItemLogClear.Name = "MenuItemLogClear";
            this.MenuItemLogClear.Size = new System.Drawing.Size(152, 22);
            this.MenuItemLogClear.Text = "クリア(&C)";
            this.MenuItemLogClear.Click += new System.EventHandler(this.MenuItemLogClear_Click);
            // 
            // MenuItemDebug
            // 
            this.MenuItemDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemStart,
            this.MenuItemStop,
            this.MenuItemLine10,
            this.MenuItemLinkUnit});
            this.MenuItemDebug.Name = "MenuItemDebug";
            this.MenuItemDebug.Size = new System.Drawing.Size(71, 20);
            this.MenuItemDebug.Text = "デバッグ(&D)";
            // 
            // MenuItemStart
            // 
            this.MenuItemStart.Name = "MenuItemStart";
            this.MenuItemStart.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenuItemStart.Size = new System.Drawing.Size(163, 22);
            this.MenuItemStart.Text = "実行(&G)";
            this.MenuItemStart.Click += new System.EventHandler(this.MenuItemStart_Click);
            // 
            // MenuItemStop
            // 
            this.MenuItemStop.Name = "MenuItemStop";
            this.MenuItemStop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.MenuItemStop.Size = new System.Drawing.Size(163, 22);
            this.MenuItemStop.Text = "停止(&S)";
            this.MenuItemStop.Click += new System.EventHandler(this.MenuItemStop_Click);
            // 
            // MenuItemLine10
            // 
            this.MenuItemLine10.Name = "MenuItemLine10";
            this.MenuItemLine10.Size = new System.Drawing.Size(160, 6);
            // 
            // MenuItemLinkUnit
            // 
            this.MenuItemLinkUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemConfigModeUnit01,
            this.MenuItemConfigModeUnit02,
            this.MenuItemConfigModeUnit03,
            this.MenuItemConfigModeUnit04,
            this.MenuItemConfigModeUnit05,
            this.MenuItemConfigModeUnit06,
            this.MenuItemConfigModeUnit07,
            this.MenuItemConfigModeUnit08,
            this.MenuItemConfigModeUnit09,
            this.MenuItemConfigModeUnit10,
            this.MenuItemConfigModeUnit11,
            this.MenuItemConfigModeUnit12,
            this.MenuItemConfigModeUnit13,
            this.MenuItemConfigModeUnit14,
            this.MenuItemConfigModeUnit15,
            this.MenuItemConfigModeUnit16,
            this.MenuItemConfigModeUnit17,
            this.MenuItemConfigModeUnit18,
            this.MenuItemConfigModeUnit19,
            this.MenuItemConfigModeUnit20});
            this.MenuItemLinkUnit.Name = "MenuItemLinkUnit";
            this.MenuItemLinkUnit.Size = new System.Drawing.Size(163, 22);
            this.MenuItemLinkUnit.Text = "リンク接続情報";
            // 
            // MenuItemConfigModeUnit01
            // 
            this.MenuItemConfigModeUnit01.Name = "MenuItemConfigModeUnit01";
            this.MenuItemConfigModeUnit01.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit01.Text = "ユニットＮｏ１";
            this.MenuItemConfigModeUnit01.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit02
            // 
            this.MenuItemConfigModeUnit02.Name = "MenuItemConfigModeUnit02";
            this.MenuItemConfigModeUnit02.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit02.Text = "ユニットＮｏ２";
            this.MenuItemConfigModeUnit02.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit03
            // 
            this.MenuItemConfigModeUnit03.Name = "MenuItemConfigModeUnit03";
            this.MenuItemConfigModeUnit03.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit03.Text = "ユニットＮｏ３";
            this.MenuItemConfigModeUnit03.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit04
            // 
            this.MenuItemConfigModeUnit04.Name = "MenuItemConfigModeUnit04";
            this.MenuItemConfigModeUnit04.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit04.Text = "ユニットＮｏ４";
            this.MenuItemConfigModeUnit04.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit05
            // 
            this.MenuItemConfigModeUnit05.Name = "MenuItemConfigModeUnit05";
            this.MenuItemConfigModeUnit05.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit05.Text = "ユニットＮｏ５";
            this.MenuItemConfigModeUnit05.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit06
            // 
            this.MenuItemConfigModeUnit06.Name = "MenuItemConfigModeUnit06";
            this.MenuItemConfigModeUnit06.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit06.Text = "ユニットＮｏ６";
            this.MenuItemConfigModeUnit06.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit07
            // 
            this.MenuItemConfigModeUnit07.Name = "MenuItemConfigModeUnit07";
            this.MenuItemConfigModeUnit07.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit07.Text = "ユニットＮｏ７";
            this.MenuItemConfigModeUnit07.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit08
            // 
            this.MenuItemConfigModeUnit08.Name = "MenuItemConfigModeUnit08";
            this.MenuItemConfigModeUnit08.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit08.Text = "ユニットＮｏ８";
            this.MenuItemConfigModeUnit08.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit09
            // 
            this.MenuItemConfigModeUnit09.Name = "MenuItemConfigModeUnit09";
            this.MenuItemConfigModeUnit09.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit09.Text = "ユニットＮｏ９";
            this.MenuItemConfigModeUnit09.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit10
            // 
            this.MenuItemConfigModeUnit10.Name = "MenuItemConfigModeUnit10";
            this.MenuItemConfigModeUnit10.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit10.Text = "ユニットＮｏ１０";
            this.MenuItemConfigModeUnit10.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit11
            // 
            this.MenuItemConfigModeUnit11.Name = "MenuItemConfigModeUnit11";
            this.MenuItemConfigModeUnit11.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit11.Text = "ユニットＮｏ１１";
            this.MenuItemConfigModeUnit11.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit12
            // 
            this.MenuItemConfigModeUnit12.Name = "MenuItemConfigModeUnit12";
            this.MenuItemConfigModeUnit12.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit12.Text = "ユニットＮｏ１２";
            this.MenuItemConfigModeUnit12.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit13
            // 
            this.MenuItemConfigModeUnit13.Name = "MenuItemConfigModeUnit13";
            this.MenuItemConfigModeUnit13.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit13.Text = "ユニットＮｏ１３";
            this.MenuItemConfigModeUnit13.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit14
            // 
            this.MenuItemConfigModeUnit14.Name = "MenuItemConfigModeUnit14";
            this.MenuItemConfigModeUnit14.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit14.Text = "ユニットＮｏ１４";
            this.MenuItemConfigModeUnit14.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit15
            // 
            this.MenuItemConfigModeUnit15.Name = "MenuItemConfigModeUnit15";
            this.MenuItemConfigModeUnit15.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit15.Text = "ユニットＮｏ１５";
            this.MenuItemConfigModeUnit15.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit16
            // 
            this.MenuItemConfigModeUnit16.Name = "MenuItemConfigModeUnit16";
            this.MenuItemConfigModeUnit16.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit16.Text = "ユニットＮｏ１６";
            this.MenuItemConfigModeUnit16.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit17
            // 
            this.MenuItemConfigModeUnit17.Name = "MenuItemConfigModeUnit17";
            this.MenuItemConfigModeUnit17.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit17.Text = "ユニットＮｏ１７";
            this.MenuItemConfigModeUnit17.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit18
            // 
            this.MenuItemConfigModeUnit18.Name = "MenuItemConfigModeUnit18";
            this.MenuItemConfigModeUnit18.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit18.Text = "ユニットＮｏ１８";
            this.MenuItemConfigModeUnit18.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit19
            // 
            this.MenuItemConfigModeUnit19.Name = "MenuItemConfigModeUnit19";
            this.MenuItemConfigModeUnit19.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit19.Text = "ユニットＮｏ１９";
            this.MenuItemConfigModeUnit19.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemConfigModeUnit20
            // 
            this.MenuItemConfigModeUnit20.Name = "MenuItemConfigModeUnit20";
            this.MenuItemConfigModeUnit20.Size = new System.Drawing.Size(157, 22);
            this.MenuItemConfigModeUnit20.Text = "ユニットＮｏ２０";
            this.MenuItemConfigModeUnit20.Click += new System.EventHandler(this.MenuItemConfigModeUnit_Click);
            // 
            // MenuItemTools
            // 
            this.MenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemConfigMode,
            this.MenuItemConfig,
            this.MenuItemConfigDetails});
            this.MenuItemTools.Name = "MenuItemTools";
            this.MenuItemTools.Size = new System.Drawing.Size(defClmWidth01, 20);
            this.MenuItemTools.Text = "ツール(&T)";
            // 
            // MenuItemConfigMode
            // 
            this.MenuItemConfigMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemConfigModeSerial,
            this.MenuItemConfigModeEthernet});
            this.MenuItemConfigMode.Name = "MenuItemConfigMode";
            this.MenuItemConfigMode.Size = new System.Drawing.Size(141, 22);
            this.MenuItemConfigMode.Text = "通信種別(&M)";
            // 
            // MenuItemConfigModeSerial
            // 
            this.MenuItemConfigModeSerial.Name = "MenuItemConfigModeSerial";
            this.MenuItemConfigModeSerial.Size = new System.Drawing.Size(156, 22);
            this.MenuItemConfigModeSerial.Text = "Serial通信(&S)";
            this.MenuItemConfigModeSerial.Click += new System.EventHandler(this.MenuItemConfigModeSerial_Click);
            // 
            // MenuItemConfigModeEthernet
            // 
            this.MenuItemConfigModeEthernet.Name = "MenuItemConfigModeEthernet";
            this.MenuItemConfigModeEthernet.Size = new System.Drawing.Size(156, 22);
            this.MenuItemConfigModeEthernet.Text = "Ethernet通信(&E)";
            this.MenuItemConfigModeEthernet.Click += new System.EventHandler(this.MenuItemConfigModeEthernet_Click);
            // 
            // MenuItemConfig
            // 
            this.MenuItemConfig.Name = "MenuItemConfig";
            this.MenuItemConfig.Size = new System.Drawing.Size(141, 22);
            this.MenuItemConfig.Text = "通信情報(&T)";
            this.MenuItemConfig.Visible = false;
            this.MenuItemConfig.Click += new System.EventHandler(this.MenuItemConfig_Click);
            // 
            // MenuItemConfigDetails
            // 
            this.MenuItemConfigDetails.Name = "MenuItemConfigDetails";
            this.MenuItemConfigDetails.Size = new System.Drawing.Size(141, 22);
            this.MenuItemConfigDetails.Text = "通信設定(&C)";
            this.MenuItemConfigDetails.Click += new System.EventHandler(this.MenuItemConfigDetails_Click);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHelpDocuments,
            this.MenuItemProductSite,
            this.MenuItemAbout});
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(65, 20);
            this.MenuItemHelp.Text = "ヘルプ(&H)";
            // 
            // MenuItemHelpDocuments
            // 
            this.MenuItemHelpDocuments.Name = "MenuItemHelpDocuments";
            this.MenuItemHelpDocuments.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenuItemHelpDocuments.Size = new System.Drawing.Size(174, 22);
            this.MenuItemHelpDocuments.Text = "ヘルプを開く(&H)";
            this.MenuItemHelpDocuments.Click += new System.EventHandler(this.MenuItemHelpDocuments_Click);
            // 
            // MenuItemProductSite
            // 
            this.MenuItemProductSite.Name = "MenuItemProductSite";
            this.MenuItemProductSite.Size = new System.Drawing.Size(174, 22);
            this.MenuItemProductSite.Text = "製品Webサイトへ(&P)";
            this.MenuItemProductSite.Click += new System.EventHandler(this.MenuItemProductSite_Click);
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(174, 22);
            this.MenuItemAbout.Text = "バージョン情報(&A)";
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
            // 
            // tStripContainer
            // 
            this.tStripContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tStripContainer.ContentPanel
            // 
            this.tStripContainer.ContentPanel.Controls.Add(this.splitContainer1);
            this.tStripContainer.ContentPanel.Size = new System.Drawing.Size(696, 383);
            this.tStripContainer.Location = new System.Drawing.Point(3, 29);
            this.tStripContainer.Name = "tStripContainer";
            this.tStripContainer.Size = new System.Drawing.Size(696, 408);
            this.tStripContainer.TabIndex = 32;
            this.tStripContainer.Text = "toolStripContainer1";
            // 
            // tStripContainer.TopToolStripPanel
            // 
            this.tStripContainer.TopToolStripPanel.Controls.Add(this.tStripJump);
            this.tStripContainer.TopToolStripPanel.Controls.Add(this.tStripCopy);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpMEM_EDIT);
            this.splitContainer1.Panel1.Controls.Add(this.tControl1);
            this.splitContainer1.Panel1.Controls.Add(this.grpTRNS);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpLOG);
            this.splitContainer1.Size = new System.Drawing.Size(693, 372);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 30;
            // 
            // grpMEM_EDIT
            // 
            this.grpMEM_EDIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMEM_EDIT.Controls.Add(this.btnVALUE_INPUT);
            this.grpMEM_EDIT.Controls.Add(this.btnHEX_INPUT);
            this.grpMEM_EDIT.Controls.Add(this.btnDEC_INPUT);
            this.grpMEM_EDIT.Controls.Add(this.pnlBit);
            this.grpMEM_EDIT.Controls.Add(this.txtAscii);
            this.grpMEM_EDIT.Controls.Add(this.cmdSETtoAsc);
            this.grpMEM_EDIT.Controls.Add(this.cmdAsctoSET);
            this.grpMEM_EDIT.Controls.Add(this.lblAscii);
            this.grpMEM_EDIT.Controls.Add(this.cmdMEM_SET);
            this.grpMEM_EDIT.Controls.Add(this.txtMEM_16);
            this.grpMEM_EDIT.Controls.Add(this.txtMEM_SET);
            this.grpMEM_EDIT.Controls.Add(this.txtMEM_10);
            this.grpMEM_EDIT.Controls.Add(this.cmdSETto16);
            this.grpMEM_EDIT.Controls.Add(this.cmd10to16);
            this.grpMEM_EDIT.Controls.Add(this.cmd16toSET);
            this.grpMEM_EDIT.Controls.Add(this.cmd16to10);
            this.grpMEM_EDIT.Controls.Add(this.label4);
            this.grpMEM_EDIT.Controls.Add(this.lblMEM_10);
            this.grpMEM_EDIT.Location = new System.Drawing.Point(3, 213);
            this.grpMEM_EDIT.Name = "grpMEM_EDIT";
            this.grpMEM_EDIT.Size = new System.Drawing.Size(683, 66);
            this.grpMEM_EDIT.TabIndex = 0;
            this.grpMEM_EDIT.TabStop = false;
            this.grpMEM_EDIT.Text = "値の編集：";
            // 
            // btnVALUE_INPUT
            // 
            this.btnVALUE_INPUT.Image = ((System.Drawing.Image)(resources.GetObject("btnVALUE_INPUT.Image")));
            this.btnVALUE_INPUT.Location = new System.Drawing.Point(465, 31);
            this.btnVALUE_INPUT.Name = "btnVALUE_INPUT";
            this.btnVALUE_INPUT.Size = new System.Drawing.Size(30, 30);
            this.btnVALUE_INPUT.TabIndex = 13;
            this.btnVALUE_INPUT.UseVisualStyleBackColor = true;
            this.btnVALUE_INPUT.Click += new System.EventHandler(this.btnVALUE_INPUT_Click);
            // 
            // btnHEX_INPUT
            // 
            this.btnHEX_INPUT.Image = ((System.Drawing.Image)(resources.GetObject("btnHEX_INPUT.Image")));
            this.btnHEX_INPUT.Location = new System.Drawing.Point(289, 31);
            this.btnHEX_INPUT.Name = "btnHEX_INPUT";
            this.btnHEX_INPUT.Size = new System.Drawing.Size(30, 30);
            this.btnHEX_INPUT.TabIndex = 8;
            this.btnHEX_INPUT.UseVisualStyleBackColor = true;
            this.btnHEX_INPUT.Click += new System.EventHandler(this.btnHEX_INPUT_Click);
            // 
            // btnDEC_INPUT
            // 
            this.btnDEC_INPUT.Image = ((System.Drawing.Image)(resources.GetObject("btnDEC_INPUT.Image")));
            this.btnDEC_INPUT.Location = new System.Drawing.Point(114, 31);
            this.btnDEC_INPUT.Name = "btnDEC_INPUT";
            this.btnDEC_INPUT.Size = new System.Drawing.Size(30, 30);
            this.btnDEC_INPUT.TabIndex = 3;
            this.btnDEC_INPUT.UseVisualStyleBackColor = true;
            this.btnDEC_INPUT.Click += new System.EventHandler(this.btnDEC_INPUT_Click);
            // 
            // pnlBit
            // 
            this.pnlBit.Controls.Add(this.chkBit15);
            this.pnlBit.Controls.Add(this.chkBit14);
            this.pnlBit.Controls.Add(this.chkBit13);
            this.pnlBit.Controls.Add(this.chkBit12);
            this.pnlBit.Controls.Add(this.chkBit11);
            this.pnlBit.Controls.Add(this.chkBit10);
            this.pnlBit.Controls.Add(this.chkBit09);
            this.pnlBit.Controls.Add(this.chkBit08);
            this.pnlBit.Controls.Add(this.chkBit07);
            this.pnlBit.Controls.Add(this.chkBit06);
            this.pnlBit.Controls.Add(this.chkBit05);
            this.pnlBit.Controls.Add(this.chkBit04);
            this.pnlBit.Controls.Add(this.chkBit03);
            this.pnlBit.Controls.Add(this.chkBit02);
            this.pnlBit.Controls.Add(this.chkBit01);
            this.pnlBit.Controls.Add(this.chkBit00);
            this.pnlBit.Location = new System.Drawing.Point(545, 28);
            this.pnlBit.Name = "pnlBit";
            this.pnlBit.Size = new System.Drawing.Size(130, 34);
            this.pnlBit.TabIndex = 24;
            this.pnlBit.Visible = false;
            // 
            // chkBit15
            // 
            this.chkBit15.AutoSize = true;
            this.chkBit15.Location = new System.Drawing.Point(113, 18);
            this.chkBit15.Name = "chkBit15";
            this.chkBit15.Size = new System.Drawing.Size(15, 14);
            this.chkBit15.TabIndex = 15;
            this.chkBit15.UseVisualStyleBackColor = true;
            this.chkBit15.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit14
            // 
            this.chkBit14.AutoSize = true;
            this.chkBit14.Location = new System.Drawing.Point(98, 18);
            this.chkBit14.Name = "chkBit14";
            this.chkBit14.Size = new System.Drawing.Size(15, 14);
            this.chkBit14.TabIndex = 14;
            this.chkBit14.UseVisualStyleBackColor = true;
            this.chkBit14.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit13
            // 
            this.chkBit13.AutoSize = true;
            this.chkBit13.Location = new System.Drawing.Point(83, 18);
            this.chkBit13.Name = "chkBit13";
            this.chkBit13.Size = new System.Drawing.Size(15, 14);
            this.chkBit13.TabIndex = 13;
            this.chkBit13.UseVisualStyleBackColor = true;
            this.chkBit13.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit12
            // 
            this.chkBit12.AutoSize = true;
            this.chkBit12.Location = new System.Drawing.Point(67, 18);
            this.chkBit12.Name = "chkBit12";
            this.chkBit12.Size = new System.Drawing.Size(15, 14);
            this.chkBit12.TabIndex = 12;
            this.chkBit12.UseVisualStyleBackColor = true;
            this.chkBit12.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit11
            // 
            this.chkBit11.AutoSize = true;
            this.chkBit11.Location = new System.Drawing.Point(51, 18);
            this.chkBit11.Name = "chkBit11";
            this.chkBit11.Size = new System.Drawing.Size(15, 14);
            this.chkBit11.TabIndex = 11;
            this.chkBit11.UseVisualStyleBackColor = true;
            this.chkBit11.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit10
            // 
            this.chkBit10.AutoSize = true;
            this.chkBit10.Location = new System.Drawing.Point(35, 18);
            this.chkBit10.Name = "chkBit10";
            this.chkBit10.Size = new System.Drawing.Size(15, 14);
            this.chkBit10.TabIndex = 10;
            this.chkBit10.UseVisualStyleBackColor = true;
            this.chkBit10.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit09
            // 
            this.chkBit09.AutoSize = true;
            this.chkBit09.Location = new System.Drawing.Point(19, 18);
            this.chkBit09.Name = "chkBit09";
            this.chkBit09.Size = new System.Drawing.Size(15, 14);
            this.chkBit09.TabIndex = 9;
            this.chkBit09.UseVisualStyleBackColor = true;
            this.chkBit09.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit08
            // 
            this.chkBit08.AutoSize = true;
            this.chkBit08.Location = new System.Drawing.Point(3, 18);
            this.chkBit08.Name = "chkBit08";
            this.chkBit08.Size = new System.Drawing.Size(15, 14);
            this.chkBit08.TabIndex = 8;
            this.chkBit08.UseVisualStyleBackColor = true;
            this.chkBit08.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit07
            // 
            this.chkBit07.AutoSize = true;
            this.chkBit07.Location = new System.Drawing.Point(113, 3);
            this.chkBit07.Name = "chkBit07";
            this.chkBit07.Size = new System.Drawing.Size(15, 14);
            this.chkBit07.TabIndex = 7;
            this.chkBit07.UseVisualStyleBackColor = true;
            this.chkBit07.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit06
            // 
            this.chkBit06.AutoSize = true;
            this.chkBit06.Location = new System.Drawing.Point(98, 3);
            this.chkBit06.Name = "chkBit06";
            this.chkBit06.Size = new System.Drawing.Size(15, 14);
            this.chkBit06.TabIndex = 6;
            this.chkBit06.UseVisualStyleBackColor = true;
            this.chkBit06.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit05
            // 
            this.chkBit05.AutoSize = true;
            this.chkBit05.Location = new System.Drawing.Point(83, 3);
            this.chkBit05.Name = "chkBit05";
            this.chkBit05.Size = new System.Drawing.Size(15, 14);
            this.chkBit05.TabIndex = 5;
            this.chkBit05.UseVisualStyleBackColor = true;
            this.chkBit05.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit04
            // 
            this.chkBit04.AutoSize = true;
            this.chkBit04.Location = new System.Drawing.Point(67, 3);
            this.chkBit04.Name = "chkBit04";
            this.chkBit04.Size = new System.Drawing.Size(15, 14);
            this.chkBit04.TabIndex = 4;
            this.chkBit04.UseVisualStyleBackColor = true;
            this.chkBit04.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit03
            // 
            this.chkBit03.AutoSize = true;
            this.chkBit03.Location = new System.Drawing.Point(51, 3);
            this.chkBit03.Name = "chkBit03";
            this.chkBit03.Size = new System.Drawing.Size(15, 14);
            this.chkBit03.TabIndex = 3;
            this.chkBit03.UseVisualStyleBackColor = true;
            this.chkBit03.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit02
            // 
            this.chkBit02.AutoSize = true;
            this.chkBit02.Location = new System.Drawing.Point(35, 3);
            this.chkBit02.Name = "chkBit02";
            this.chkBit02.Size = new System.Drawing.Size(15, 14);
            this.chkBit02.TabIndex = 2;
            this.chkBit02.UseVisualStyleBackColor = true;
            this.chkBit02.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit01
            // 
            this.chkBit01.AutoSize = true;
            this.chkBit01.Location = new System.Drawing.Point(19, 3);
            this.chkBit01.Name = "chkBit01";
            this.chkBit01.Size = new System.Drawing.Size(15, 14);
            this.chkBit01.TabIndex = 1;
            this.chkBit01.UseVisualStyleBackColor = true;
            this.chkBit01.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // chkBit00
            // 
            this.chkBit00.AutoSize = true;
            this.chkBit00.Location = new System.Drawing.Point(3, 3);
            this.chkBit00.Name = "chkBit00";
            this.chkBit00.Size = new System.Drawing.Size(15, 14);
            this.chkBit00.TabIndex = 0;
            this.chkBit00.UseVisualStyleBackColor = true;
            this.chkBit00.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // txtAscii
            // 
            this.txtAscii.BackColor = System.Drawing.Color.SandyBrown;
            this.txtAscii.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAscii.Location = new System.Drawing.Point(546, 32);
            this.txtAscii.MaxLength = 16;
            this.txtAscii.Name = "txtAscii";
            this.txtAscii.Size = new System.Drawing.Size(125, 28);
            this.txtAscii.TabIndex = 18;
            // 
            // cmdSETtoAsc
            // 
            this.cmdSETtoAsc.Location = new System.Drawing.Point(498, 20);
            this.cmdSETtoAsc.Name = "cmdSETtoAsc";
            this.cmdSETtoAsc.Size = new System.Drawing.Size(40, 20);
            this.cmdSETtoAsc.TabIndex = 14;
            this.cmdSETtoAsc.Text = "→";
            this.cmdSETtoAsc.UseVisualStyleBackColor = true;
            this.cmdSETtoAsc.Click += new System.EventHandler(this.cmdSETtoAsc_Click);
            // 
            // cmdAsctoSET
            // 
            this.cmdAsctoSET.Location = new System.Drawing.Point(498, 41);
            this.cmdAsctoSET.Name = "cmdAsctoSET";
            this.cmdAsctoSET.Size = new System.Drawing.Size(40, 20);
            this.cmdAsctoSET.TabIndex = 15;
            this.cmdAsctoSET.Text = "←";
            this.cmdAsctoSET.UseVisualStyleBackColor = true;
            this.cmdAsctoSET.Click += new System.EventHandler(this.cmdAsctoSET_Click);
            // 
            // lblAscii
            // 
            this.lblAscii.Location = new System.Drawing.Point(552, 15);
            this.lblAscii.Name = "lblAscii";
            this.lblAscii.Size = new System.Drawing.Size(115, 17);
            this.lblAscii.TabIndex = 21;
            this.lblAscii.Text = "Ascii";
            this.lblAscii.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdMEM_SET
            // 
            this.cmdMEM_SET.Location = new System.Drawing.Point(365, 12);
            this.cmdMEM_SET.Name = "cmdMEM_SET";
            this.cmdMEM_SET.Size = new System.Drawing.Size(100, 20);
            this.cmdMEM_SET.TabIndex = 11;
            this.cmdMEM_SET.Text = "↑";
            this.cmdMEM_SET.UseVisualStyleBackColor = true;
            this.cmdMEM_SET.Click += new System.EventHandler(this.cmdMEM_SET_Click);
            // 
            // txtMEM_16
            // 
            this.txtMEM_16.BackColor = System.Drawing.Color.SandyBrown;
            this.txtMEM_16.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMEM_16.Location = new System.Drawing.Point(190, 32);
            this.txtMEM_16.MaxLength = 32;
            this.txtMEM_16.Name = "txtMEM_16";
            this.txtMEM_16.Size = new System.Drawing.Size(99, 28);
            this.txtMEM_16.TabIndex = 7;
            this.txtMEM_16.Text = defClmName02;
            // 
            // txtMEM_SET
            // 
            this.txtMEM_SET.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtMEM_SET.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMEM_SET.Location = new System.Drawing.Point(366, 32);
            this.txtMEM_SET.MaxLength = 256;
            this.txtMEM_SET.Name = "txtMEM_SET";
            this.txtMEM_SET.Size = new System.Drawing.Size(99, 28);
            this.txtMEM_SET.TabIndex = 12;
            this.txtMEM_SET.Text = defClmName02;
            // 
            // txtMEM_10
            // 
            this.txtMEM_10.BackColor = System.Drawing.Color.SandyBrown;
            this.txtMEM_10.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMEM_10.Location = new System.Drawing.Point(15, 32);
            this.txtMEM_10.MaxLength = 16;
            this.txtMEM_10.Name = "txtMEM_10";
            this.txtMEM_10.Size = new System.Drawing.Size(99, 28);
            this.txtMEM_10.TabIndex = 1;
            this.txtMEM_10.Text = defClmName02;
            // 
            // cmdSETto16
            // 
            this.cmdSETto16.Location = new System.Drawing.Point(322, 41);
            this.cmdSETto16.Name = "cmdSETto16";
            this.cmdSETto16.Size = new System.Drawing.Size(40, 20);
            this.cmdSETto16.TabIndex = 10;
            this.cmdSETto16.Text = "←";
            this.cmdSETto16.UseVisualStyleBackColor = true;
            this.cmdSETto16.Click += new System.EventHandler(this.cmdSETto16_Click);
            // 
            // cmd10to16
            // 
            this.cmd10to16.Location = new System.Drawing.Point(147, 20);
            this.cmd10to16.Name = "cmd10to16";
            this.cmd10to16.Size = new System.Drawing.Size(40, 20);
            this.cmd10to16.TabIndex = 4;
            this.cmd10to16.Text = "→";
            this.cmd10to16.UseVisualStyleBackColor = true;
            this.cmd10to16.Click += new System.EventHandler(this.cmd10to16_Click);
            // 
            // cmd16toSET
            // 
            this.cmd16toSET.Location = new System.Drawing.Point(322, 20);
            this.cmd16toSET.Name = "cmd16toSET";
            this.cmd16toSET.Size = new System.Drawing.Size(40, 20);
            this.cmd16toSET.TabIndex = 9;
            this.cmd16toSET.Text = "→";
            this.cmd16toSET.UseVisualStyleBackColor = true;
            this.cmd16toSET.Click += new System.EventHandler(this.cmd16toSET_Click);
            // 
            // cmd16to10
            // 
            this.cmd16to10.Location = new System.Drawing.Point(147, 41);
            this.cmd16to10.Name = "cmd16to10";
            this.cmd16to10.Size = new System.Drawing.Size(40, 20);
            this.cmd16to10.TabIndex = 5;
            this.cmd16to10.Text = "←";
            this.cmd16to10.UseVisualStyleBackColor = true;
            this.cmd16to10.Click += new System.EventHandler(this.cmd16to10_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(190, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "16進数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMEM_10
            // 
            this.lblMEM_10.Location = new System.Drawing.Point(13, 15);
            this.lblMEM_10.Name = "lblMEM_10";
            this.lblMEM_10.Size = new System.Drawing.Size(99, 14);
            this.lblMEM_10.TabIndex = 0;
            this.lblMEM_10.Text = "10進数";
            this.lblMEM_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tControl1
            // 
            this.tControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tControl1.Controls.Add(this.tC1Page1);
            this.tControl1.Controls.Add(this.tC1Page2);
            this.tControl1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tControl1.Location = new System.Drawing.Point(3, 88);
            this.tControl1.Multiline = true;
            this.tControl1.Name = "tControl1";
            this.tControl1.SelectedIndex = 0;
            this.tControl1.Size = new System.Drawing.Size(683, 119);
            this.tControl1.TabIndex = 6;
            // 
            // tC1Page1
            // 
            this.tC1Page1.BackColor = System.Drawing.SystemColors.Control;
            this.tC1Page1.Controls.Add(this.tControl2);
            this.tC1Page1.Location = new System.Drawing.Point(4, 23);
            this.tC1Page1.Name = "tC1Page1";
            this.tC1Page1.Padding = new System.Windows.Forms.Padding(3);
            this.tC1Page1.Size = new System.Drawing.Size(675, 92);
            this.tC1Page1.TabIndex = 0;
            this.tC1Page1.Text = "マップ";
            // 
            // tControl2
            // 
            this.tControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tControl2.Controls.Add(this.tC2Page);
            this.tControl2.Location = new System.Drawing.Point(3, 3);
            this.tControl2.Name = "tControl2";
            this.tControl2.SelectedIndex = 0;
            this.tControl2.Size = new System.Drawing.Size(669, 88);
            this.tControl2.TabIndex = 1;
            // 
            // tC2Page
            // 
            this.tC2Page.BackColor = System.Drawing.SystemColors.Control;
            this.tC2Page.Controls.Add(this.lstMEMwk);
            this.tC2Page.Location = new System.Drawing.Point(4, 23);
            this.tC2Page.Name = "tC2Page";
            this.tC2Page.Padding = new System.Windows.Forms.Padding(3);
            this.tC2Page.Size = new System.Drawing.Size(661, 61);
            this.tC2Page.TabIndex = 0;
            this.tC2Page.Text = "DM";
            // 
            // lstMEMwk
            // 
            this.lstMEMwk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMEMwk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstMEMwk.Location = new System.Drawing.Point(4, 3);
            this.lstMEMwk.Name = "lstMEMwk";
            this.lstMEMwk.RowHeaderFlag = 0;
            this.lstMEMwk.RowTemplate.Height = 21;
            this.lstMEMwk.Size = new System.Drawing.Size(654, 57);
            this.lstMEMwk.TabIndex = 0;
            // 
            // tC1Page2
            // 
            this.tC1Page2.BackColor = System.Drawing.SystemColors.Control;
            this.tC1Page2.Controls.Add(this.lstAddress);
            this.tC1Page2.Location = new System.Drawing.Point(4, 23);
            this.tC1Page2.Name = "tC1Page2";
            this.tC1Page2.Padding = new System.Windows.Forms.Padding(3);
            this.tC1Page2.Size = new System.Drawing.Size(675, 90);
            this.tC1Page2.TabIndex = 1;
            this.tC1Page2.Text = "アドレス";
            // 
            // lstAddress
            // 
            this.lstAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstAddress.Location = new System.Drawing.Point(3, 3);
            this.lstAddress.Name = "lstAddress";
            this.lstAddress.RowHeaderFlag = 0;
            this.lstAddress.RowTemplate.Height = 21;
            this.lstAddress.Size = new System.Drawing.Size(669, 118);
            this.lstAddress.TabIndex = 0;
            // 
            // grpTRNS
            // 
            this.grpTRNS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTRNS.Controls.Add(this.lblSendLED);
            this.grpTRNS.Controls.Add(this.lblRecvLED);
            this.grpTRNS.Controls.Add(this.panel1);
            this.grpTRNS.Controls.Add(this.txtRecv);
            this.grpTRNS.Controls.Add(this.label1);
            this.grpTRNS.Controls.Add(this.label2);
            this.grpTRNS.Controls.Add(this.txtSend);
            this.grpTRNS.Location = new System.Drawing.Point(3, 3);
            this.grpTRNS.Name = "grpTRNS";
            this.grpTRNS.Size = new System.Drawing.Size(683, 83);
            this.grpTRNS.TabIndex = 5;
            this.grpTRNS.TabStop = false;
            this.grpTRNS.Text = "通信情報：";
            // 
            // lblSendLED
            // 
            this.lblSendLED.BackColor = System.Drawing.Color.Red;
            this.lblSendLED.Location = new System.Drawing.Point(45, 39);
            this.lblSendLED.Name = "lblSendLED";
            this.lblSendLED.Size = new System.Drawing.Size(6, 18);
            this.lblSendLED.TabIndex = 24;
            // 
            // lblRecvLED
            // 
            this.lblRecvLED.BackColor = System.Drawing.Color.Red;
            this.lblRecvLED.Location = new System.Drawing.Point(45, 18);
            this.lblRecvLED.Name = "lblRecvLED";
            this.lblRecvLED.Size = new System.Drawing.Size(6, 18);
            this.lblRecvLED.TabIndex = 23;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.lblNode);
            this.panel1.Controls.Add(this.lblNet);
            this.panel1.Controls.Add(this.lblFCS);
            this.panel1.Controls.Add(this.lblLinkNo);
            this.panel1.Controls.Add(this.lblLink);
            this.panel1.Controls.Add(this.lblRun);
            this.panel1.Location = new System.Drawing.Point(51, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 20);
            this.panel1.TabIndex = 22;
            // 
            // lblNode
            // 
            this.lblNode.BackColor = System.Drawing.Color.Red;
            this.lblNode.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNode.Location = new System.Drawing.Point(228, 3);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(79, 14);
            this.lblNode.TabIndex = 24;
            this.lblNode.Text = "Node";
            this.lblNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNode.Visible = false;
            // 
            // lblNet
            // 
            this.lblNet.BackColor = System.Drawing.Color.Red;
            this.lblNet.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNet.Location = new System.Drawing.Point(155, 3);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(70, 14);
            this.lblNet.TabIndex = 23;
            this.lblNet.Text = "Network";
            this.lblNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNet.Visible = false;
            // 
            // lblFCS
            // 
            this.lblFCS.BackColor = System.Drawing.Color.Red;
            this.lblFCS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFCS.Location = new System.Drawing.Point(47, 3);
            this.lblFCS.Name = "lblFCS";
            this.lblFCS.Size = new System.Drawing.Size(40, 14);
            this.lblFCS.TabIndex = 22;
            this.lblFCS.Text = "FCS";
            this.lblFCS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLinkNo
            // 
            this.lblLinkNo.BackColor = System.Drawing.Color.Red;
            this.lblLinkNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLinkNo.Location = new System.Drawing.Point(91, 3);
            this.lblLinkNo.Name = "lblLinkNo";
            this.lblLinkNo.Size = new System.Drawing.Size(defClmWidth01, 14);
            this.lblLinkNo.TabIndex = 21;
            this.lblLinkNo.Text = "ユニットNo";
            this.lblLinkNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLink
            // 
            this.lblLink.BackColor = System.Drawing.Color.Red;
            this.lblLink.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLink.Location = new System.Drawing.Point(310, 3);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(40, 14);
            this.lblLink.TabIndex = 20;
            this.lblLink.Text = "Link";
            this.lblLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLink.Visible = false;
            // 
            // lblRun
            // 
            this.lblRun.BackColor = System.Drawing.Color.Red;
            this.lblRun.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRun.Location = new System.Drawing.Point(3, 3);
            this.lblRun.Name = "lblRun";
            this.lblRun.Size = new System.Drawing.Size(40, 14);
            this.lblRun.TabIndex = 19;
            this.lblRun.Text = "Run";
            this.lblRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRecv
            // 
            this.txtRecv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecv.Location = new System.Drawing.Point(51, 18);
            this.txtRecv.Name = "txtRecv";
            this.txtRecv.Size = new System.Drawing.Size(625, 19);
            this.txtRecv.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "受信：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "送信：";
            // 
            // txtSend
            // 
            this.txtSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSend.Location = new System.Drawing.Point(51, 39);
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(625, 19);
            this.txtSend.TabIndex = 7;
            // 
            // grpLOG
            // 
            this.grpLOG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLOG.Controls.Add(this.lstLog);
            this.grpLOG.Location = new System.Drawing.Point(4, 5);
            this.grpLOG.Name = "grpLOG";
            this.grpLOG.Size = new System.Drawing.Size(682, defColumnsWidth14);
            this.grpLOG.TabIndex = 30;
            this.grpLOG.TabStop = false;
            this.grpLOG.Text = "ログ情報：";
            // 
            // lstLog
            // 
            this.lstLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLog.Location = new System.Drawing.Point(6, 18);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(667, 56);
            this.lstLog.TabIndex = 0;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            // 
            // tStripJump
            // 
            this.tStripJump.Dock = System.Windows.Forms.DockStyle.None;
            this.tStripJump.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtJump,
            this.toolStripButton1,
            this.btnJump});
            this.tStripJump.Location = new System.Drawing.Point(3, 0);
            this.tStripJump.Name = "tStripJump";
            this.tStripJump.Size = new System.Drawing.Size(138, 25);
            this.tStripJump.TabIndex = 1;
            // 
            // txtJump
            // 
            this.txtJump.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtJump.Name = "txtJump";
            this.txtJump.Size = new System.Drawing.Size(45, 25);
            this.txtJump.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJump_KeyDown);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(56, 22);
            this.toolStripButton1.Text = "アドレスへ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // btnJump
            // 
            this.btnJump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnJump.Image = ((System.Drawing.Image)(resources.GetObject("btnJump.Image")));
            this.btnJump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new System.Drawing.Size(23, 22);
            this.btnJump.Text = "chへジャンプ";
            this.btnJump.Click += new System.EventHandler(this.btnJump_Click);
            // 
            // tStripCopy
            // 
            this.tStripCopy.Dock = System.Windows.Forms.DockStyle.None;
            this.tStripCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbDEV01,
            this.toolStripLabel1,
            this.txtCPY01,
            this.toolStripLabel2,
            this.txtCPY02,
            this.toolStripLabel3,
            this.cmbDEV02,
            this.toolStripLabel4,
            this.txtCPY03,
            this.toolStripLabel5,
            this.btnCopy});
            this.tStripCopy.Location = new System.Drawing.Point(141, 0);
            this.tStripCopy.Name = "tStripCopy";
            this.tStripCopy.Size = new System.Drawing.Size(547, 25);
            this.tStripCopy.TabIndex = 0;
            // 
            // cmbDEV01
            // 
            this.cmbDEV01.AutoSize = false;
            this.cmbDEV01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDEV01.Name = "cmbDEV01";
            this.cmbDEV01.Size = new System.Drawing.Size(defClmWidth01, 23);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel1.Text = "デバイスの";
            // 
            // txtCPY01
            // 
            this.txtCPY01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtCPY01.Name = "txtCPY01";
            this.txtCPY01.Size = new System.Drawing.Size(40, 25);
            this.txtCPY01.Text = defClmName02;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel2.Image")));
            this.toolStripLabel2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel2.Text = "アドレスから";
            this.toolStripLabel2.Click += new System.EventHandler(this.toolStripLabel2_Click);
            // 
            // txtCPY02
            // 
            this.txtCPY02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtCPY02.Name = "txtCPY02";
            this.txtCPY02.Size = new System.Drawing.Size(40, 25);
            this.txtCPY02.Text = defClmName02;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel3.Image")));
            this.toolStripLabel3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel3.Text = "chを";
            this.toolStripLabel3.Click += new System.EventHandler(this.toolStripLabel3_Click);
            // 
            // cmbDEV02
            // 
            this.cmbDEV02.AutoSize = false;
            this.cmbDEV02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDEV02.Name = "cmbDEV02";
            this.cmbDEV02.Size = new System.Drawing.Size(defClmWidth01, 23);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel4.Text = "デバイスの";
            // 
            // txtCPY03
            // 
            this.txtCPY03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtCPY03.Name = "txtCPY03";
            this.txtCPY03.Size = new System.Drawing.Size(40, 25);
            this.txtCPY03.Text = defClmName02;
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel5.Image")));
            this.toolStripLabel5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel5.Text = "アドレスへ";
            this.toolStripLabel5.Click += new System.EventHandler(this.toolStripLabel5_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 22);
            this.btnCopy.Text = "コピー";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnCopy.ToolTipText = "コピー";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "PlcLikeTM.ico");
            this.imageList.Images.SetKeyName(1, "PlcLikeTM-C.ico");
            this.imageList.Images.SetKeyName(2, "PlcLike48.ico");
            this.imageList.Images.SetKeyName(3, "PlcLikeTM48-2.ico");
            // 
            // imageListMsg
            // 
            this.imageListMsg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMsg.ImageStream")));
            this.imageListMsg.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMsg.Images.SetKeyName(0, "Information.bmp");
            this.imageListMsg.Images.SetKeyName(1, "Input.bmp");
            this.imageListMsg.Images.SetKeyName(2, "Output.bmp");
            this.imageListMsg.Images.SetKeyName(3, "Warning.bmp");
            this.imageListMsg.Images.SetKeyName(4, "Collapse_large.bmp");
            this.imageListMsg.Images.SetKeyName(5, "Expand_large.bmp");
            this.imageListMsg.Images.SetKeyName(6, "Alert.bmp");
            this.imageListMsg.Images.SetKeyName(7, "Critical.bmp");
            // 
            // opFDlg
            // 
            this.opFDlg.FileName = "openFileDialog1";
            // 
            // LicenseTimer
            // 
            this.LicenseTimer.Interval = 1000;
            this.LicenseTimer.Tick += new System.EventHandler(this.LicenseTimer_Tick);
            // 
            // frmPLC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 462);
            this.Controls.Add(this.tStripContainer);
            this.Controls.Add(this.sStatus);
            this.Controls.Add(this.mStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mStrip;
            this.Name = "frmPLC";
            this.Text = "PLC仮想通信ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPLC_FormClosing);
            this.Load += new System.EventHandler(this.frmPLC_Load);
            this.Shown += new System.EventHandler(this.frmPLC_Shown);
            this.Resize += new System.EventHandler(this.frmPLC_Resize);
            this.sStatus.ResumeLayout(false);
            this.sStatus.PerformLayout();
            this.mStrip.ResumeLayout(false);
            this.mStrip.PerformLayout();
            this.tStripContainer.ContentPanel.ResumeLayout(false);
            this.tStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.tStripContainer.TopToolStripPanel.PerformLayout();
            this.tStripContainer.ResumeLayout(false);
            this.tStripContainer.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpMEM_EDIT.ResumeLayout(false);
            this.grpMEM_EDIT.PerformLayout();
            this.pnlBit.ResumeLayout(false);
            this.pnlBit.PerformLayout();
            this.tControl1.ResumeLayout(false);
            this.tC1Page1.ResumeLayout(false);
            this.tControl2.ResumeLayout(false);
            this.tC2Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMEMwk)).EndInit();
            this.tC1Page2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAddress)).EndInit();
            this.grpTRNS.ResumeLayout(false);
            this.grpTRNS.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grpLOG.ResumeLayout(false);
            this.tStripJump.ResumeLayout(false);
            this.tStripJump.PerformLayout();
            this.tStripCopy.ResumeLayout(false);
            this.tStripCopy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
