/*
 * Checks that a form in link mode routes each request by its station number. A link unit is set up
 * for station 01, loaded, opened from its menu item and started. Requests for stations 01, 00 and
 * the unlisted 05 are then answered from the unit's memory, from the parent's memory, or with a
 * negative reply. Closing the parent must also dispose the unit form.
 */
using System;
using System.Windows.Forms;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// リンクユニット: 局番の異なる要求をリンク先ユニットへ転送する
    /// </summary>
    public class LinksTests
    {
        private const string ENQ = "\u0005", STX = "\u0002", ETX = "\u0003", NAK = "\u0015";

        [Fact]
        public void RequestForLinkedUnitIsAnsweredFromItsMemory()
        {
            frmPLC f = Ui.Start();
            frmPLC fUnit = null;
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                cMst.MstTransfer.CommandMachineFlag = 1;
                cMst.MstUnitLinks.LinkMode = true;
                cMst.MstUnitLinks.UnitNo = new[] { "01" };
                cMst.MstUnitLinks.LinkComment = new[] { "unit1" };
                cMst.MstUnitLinks.LinkConnect = new[] { true };
                // 実行時と同じくリンクユニットを読み込む
                Ui.Call(f, "frmLinkLoad");
                Assert.Equal("リンクユニット[01]", Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigModeUnit01").Text);

                // メニューからユニットの画面を開き、そこで実行する
                Ui.Call(f, "MenuItemConfigModeUnit_Click", Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigModeUnit01"), EventArgs.Empty);
                // The unit form opened by the menu click is read back from the parent's _LNK
                // array; index 0 matches the single unit configured above.
                fUnit = Ui.Get<frmPLC[]>(f, "_LNK")[0];
                Assert.True(fUnit.Visible);
                Assert.Equal(0, fUnit.StartRun());
                Assert.Equal(1, fUnit.RunMode);

                // The two forms hold different values at D0100, so each reply shows which memory
                // answered it.
                fUnit.PutMemoryAddress("D0100", 1, "4321");
                f.PutMemoryAddress("D0100", 1, "1234");
                string sReply = "";
                f.StartLinkEvents(ENQ + "01FFQR0D00010001", ref sReply);
                Assert.Equal(STX + "01FF4321" + ETX, sReply);
                f.StartLinkEvents(ENQ + "00FFQR0D00010001", ref sReply);
                Assert.Equal(STX + "00FF1234" + ETX, sReply);
                f.StartLinkEvents(ENQ + "05FFQR0D00010001", ref sReply);
                Assert.Equal(NAK + "05FF10", sReply);
            }
            finally
            {
                Ui.Close(f);
            }
            // 親画面を閉じるとユニットも閉じる
            Assert.True(fUnit.IsDisposed);
        }
    }
}
