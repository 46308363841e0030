/*
 * Checks the main form's state right after start-up: window title, memory tab order, grid
 * contents, the start-up log message and the trial status text.
 */
using System.Linq;
using System.Windows.Forms;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsMitsubishiMemoryAndStartMessage()
        {
            frmPLC f = Ui.Start();
            try
            {
                Assert.Equal("PLC仮想通信ツール", f.Text);
                TabControl tControl2 = Ui.Get<TabControl>(f, "tControl2");
                Assert.Equal(new[] { "D", "W", "R", "B", "M", "Y", "X", "L" }, tControl2.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                foreach (clsDataGridView dgv in Ui.Get<clsDataGridView[]>(f, "cLst"))
                {
                    // Rows.Count minus one must equal 1000, so each grid holds one row beyond its
                    // 1000 data rows.
                    Assert.Equal(1000, dgv.Rows.Count - 1);
                    // Only the first 1000 rows are checked, each needing "0000" in cell index 10.
                    Assert.All(dgv.Rows.Cast<DataGridViewRow>().Take(1000), r => Assert.Equal("0000", r.Cells[10].Value));
                }
                ListView lstLog = Ui.Get<ListView>(f, "lstLog");
                // Sub-item index 2 of a log row holds the message number.
                Assert.Contains(lstLog.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "MSG1000");
                // 試用: 残り時間の表示
                Assert.StartsWith("試用残り:", Ui.Get<ToolStripStatusLabel>(f, "sStatus2").Text);
            }
            finally
            {
                Ui.Close(f);
            }
        }
    }
}
