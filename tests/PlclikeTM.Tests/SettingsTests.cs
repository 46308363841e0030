/*
 * Drives the main form's settings menu handlers and settings storage through reflection, and
 * checks what they change on screen and on disk. RunDialog starts a UI timer before calling a
 * handler. While that call is still running, a timer tick finds the handler's visible dialog of
 * the requested type and runs the test's actions on it. The handler's return value then comes back
 * to the test. Form tests open the form with Ui.Start and close it in finally, while the last two
 * tests build the license dialog and data access objects directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Plclike;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    public class SettingsTests
    {
        /// <summary>メニューの処理を呼び、開いたダイアログをタイマーから操作する</summary>
        private static object RunDialog<T>(frmPLC f, string sMethod, Action<T> fAct, params object[] args) where T : Form
        {
            // Because only System.Windows.Forms is imported for timers, this is a WinForms timer,
            // so its ticks run on the test's UI thread whenever the handler's dialog processes
            // messages.
            Timer tm = new Timer() { Interval = 100 };
            tm.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                // No visible dialog yet: the timer keeps ticking every 100 ms until one appears.
                if (dlg == null) return;
                // Stopping before the actions makes them run only once, even if a click inside
                // them processes messages and lets further ticks fire.
                tm.Stop();
                fAct(dlg);
            };
            tm.Start();
            // The timer is disposed even if the handler throws or no dialog ever showed, so it
            // cannot act on a later test's dialog.
            try { return Ui.Call(f, sMethod, args); }
            finally { tm.Dispose(); }
        }

        private static void ClickOK(Form dlg)
        {
            Ui.Call(dlg, "btnOK_Click", null, EventArgs.Empty);
        }

        private static bool LogHas(frmPLC f, string sText)
        {
            // Matches by substring against sub-item index 3 of every log row.
            return Ui.Get<ListView>(f, "lstLog").Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text.Contains(sText));
        }

        [Fact]
        public void TransferConfigOkReplacesSettingsWithoutWritingInTrial()
        {
            frmPLC f = Ui.Start();
            try
            {
                // The argument 1 makes StartTransferConfig open frmTransferConfig; the title test
                // below passes 0 and gets frmTitleInfo instead.
                object iRet = RunDialog<frmTransferConfig>(f, "StartTransferConfig", dlg =>
                {
                    Ui.Get<TextBox>(dlg, "txtMachineNo").Text = "01";
                    // Index 1 is the choice that the status text and the Ethernet menu check below
                    // expect.
                    Ui.Get<ComboBox>(dlg, "cmbTransfer").SelectedIndex = 1;
                    Ui.Get<ComboBox>(dlg, "cmbNetMode").SelectedItem = "UDP";
                    Ui.Get<CheckBox>(dlg, "chkCommandMachineFlag").Checked = true;
                    ClickOK(dlg);
                }, 1);

                // 0 is the result after OK; the cancel test below expects -1.
                Assert.Equal(0, iRet);
                string sStatus = Ui.Get<ToolStripStatusLabel>(f, "sStatus1").Text;
                Assert.Contains("Ethernet通信(UDP", sStatus);
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigModeEthernet").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigModeSerial").Checked);
                Assert.EndsWith("ユニットNo:01", sStatus);
                Assert.Equal(Color.Lime, Ui.Get<Label>(f, "lblLinkNo").BackColor);
                Assert.True(LogHas(f, "試用時には環境設定ファイルへの書込は行われません。"));
                // In trial use the settings file must not be created, so the path held by the
                // form's data access object must still be absent.
                Assert.False(File.Exists(Ui.Get<string>(Ui.Get<clsDataAccess>(f, "cDB"), "cFileName")));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void TransferConfigRefusesBadPortAndCancelKeepsSettings()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cBefore = Ui.Get<clsMstData>(f, "cMst");
                string sStatus = Ui.Get<ToolStripStatusLabel>(f, "sStatus1").Text;
                string sError = null;
                bool bOpen = false;
                object iRet = RunDialog<frmTransferConfig>(f, "StartTransferConfig", dlg =>
                {
                    Ui.Get<TextBox>(dlg, "txtMachineNo").Text = "01";
                    // A non-numeric port must be rejected by OK.
                    Ui.Get<TextBox>(dlg, "txtPort").Text = "abc";
                    ClickOK(dlg);
                    sError = Ui.Get<Label>(dlg, "lblError").Text;
                    // Visible is captured before Cancel, to prove the failed OK left the dialog
                    // open.
                    bOpen = dlg.Visible;
                    Ui.Get<Button>(dlg, "btnCancel").PerformClick();
                }, 1);

                Assert.Contains("abc", sError);
                Assert.True(bOpen);
                Assert.Equal(-1, iRet);
                // The form must still hold the same settings object, with its default machine
                // number "00" untouched.
                Assert.Same(cBefore, Ui.Get<clsMstData>(f, "cMst"));
                Assert.Equal("00", cBefore.MstTransfer.HED_MachineNo);
                Assert.Equal(sStatus, Ui.Get<ToolStripStatusLabel>(f, "sStatus1").Text);
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void TitleInfoChangesTitleInStatusAndLog()
        {
            frmPLC f = Ui.Start();
            try
            {
                object iRet = RunDialog<frmTitleInfo>(f, "StartTransferConfig", dlg =>
                {
                    Ui.Get<TextBox>(dlg, "txtTitleName").Text = "ライン1";
                    ClickOK(dlg);
                }, 0);

                Assert.Equal(0, iRet);
                Assert.StartsWith("ライン1 ", Ui.Get<ToolStripStatusLabel>(f, "sStatus1").Text);
                Assert.True(LogHas(f, "タイトル名称：ライン1"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void AboutShowsVersionAndCloses()
        {
            frmPLC f = Ui.Start();
            try
            {
                string sText = null;
                RunDialog<frmAbout>(f, "StartAbout", dlg =>
                {
                    // The Text of every top-level control is joined so the version can be found
                    // wherever the dialog shows it.
                    sText = string.Join(" ", dlg.Controls.Cast<Control>().Select(c => c.Text));
                    ((Button)dlg.AcceptButton).PerformClick();
                });
                // The expected text is built from the product version of the file that holds
                // frmPLC.
                Assert.Contains("Version " + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(frmPLC).Assembly.Location).ProductVersion, sText);
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void LicenseOkStaysTrial()
        {
            // The dialog is never shown; its OK handler is called directly and must leave the
            // license flag at 0.
            using (frmLicense dlg = new frmLicense(1))
            {
                ClickOK(dlg);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(0, dlg.LicenseFlag);
            }
        }

        [Fact]
        public void DataAccessReadsBackWhatItWrote()
        {
            // The file path is read from the object's private cFileName and deleted in finally, so
            // each run starts without the file.
            clsDataAccess cDB = new clsDataAccess(0, "SettingsTests.exe");
            string sFile = Ui.Get<string>(cDB, "cFileName");
            try
            {
                clsMstData cRead = new clsMstData();
                // Reading before any write must fail with -1 and an error message naming the file.
                Assert.Equal(-1, cDB.GetMstDataXML(ref cRead));
                Assert.Contains(sFile, cDB.ErrorMessage);

                clsMstData cMst = new clsMstData() { TitleName = "ライン2", TracsferNo = 1, MakerNo = 0 };
                cMst.MstTransfer.NETMode = "UDP";
                cMst.MstTransfer.COMParity = System.IO.Ports.Parity.Even;
                cMst.MstUnitLinks.UnitNo = new[] { "01", "02" };
                cMst.MstUnitLinks.LinkComment = new[] { "A", "B" };
                cMst.MstUnitLinks.LinkConnect = new[] { true, false };
                Assert.Equal(0, cDB.PutMstDataXML(cMst));
                Assert.Equal(0, cDB.GetMstDataXML(ref cRead));

                Assert.Equal(cMst.TransferName, cRead.TransferName);
                Assert.Equal("ライン2", cRead.TitleName);
                Assert.Equal(0, cRead.MakerNo);
                // COMNewLine is never set above, so its default must survive the write and read.
                Assert.Equal("\r\n", cRead.MstTransfer.COMNewLine);
                Assert.Equal(System.IO.Ports.Parity.Even, cRead.MstTransfer.COMParity);
                Assert.Equal(new[] { "01", "02" }, cRead.MstUnitLinks.UnitNo);
                Assert.Equal(new[] { true, false }, cRead.MstUnitLinks.LinkConnect);
            }
            finally
            {
                File.Delete(sFile);
            }
        }
    }
}
