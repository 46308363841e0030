/*
 * Exercises memory editing on the main form. Each test fills text boxes and toolbar fields,
 * invokes the form's handlers by name, and then reads memory back through GetMemoryAddress and the
 * newest log message. In the D grid each row holds ten words and column 0 is not a word, so D0012
 * is at row 1, column 3. The last test checks frmCalc's range check for decimal and hex input.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Plclike;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// 画面でのメモリ編集・ジャンプ・コピー・クリアと数値入力画面
    /// </summary>
    public class MemoryEditTests
    {
        /// <summary>
        /// Invokes a handler by name with the form as sender and empty event arguments.
        /// </summary>
        private static void Click(frmPLC f, string sHandler)
        {
            Ui.Call(f, sHandler, f, EventArgs.Empty);
        }

        /// <summary>コピー用ツールバーの欄を埋めてコピーボタンを押す</summary>
        private static void Copy(frmPLC f, string sDeviceFrom, string sFrom, string sCh, string sDeviceTo, string sTo)
        {
            Ui.Get<ToolStripComboBox>(f, "cmbDEV01").Text = sDeviceFrom;
            Ui.Get<ToolStripTextBox>(f, "txtCPY01").Text = sFrom;
            Ui.Get<ToolStripTextBox>(f, "txtCPY02").Text = sCh;
            Ui.Get<ToolStripComboBox>(f, "cmbDEV02").Text = sDeviceTo;
            Ui.Get<ToolStripTextBox>(f, "txtCPY03").Text = sTo;
            Click(f, "btnCopy_Click");
        }

        private static string NewestLog(frmPLC f)
        {
            // Reads sub-item 3 of the first row, which these tests treat as the text of the latest
            // log entry.
            return Ui.Get<ListView>(f, "lstLog").Items[0].SubItems[3].Text;
        }

        [Fact]
        public void CellToSetBoxConvertAndWriteSelectedCell()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsDataGridView dgv = Ui.Get<clsDataGridView[]>(f, "cLst")[0];
                f.PutMemoryAddress("D0012", 1, "0ABC");
                // Double-clicking column 3 of row 1 selects D0012 and copies its value into the
                // set box.
                Ui.Call(f, "lstMEM_CellDoubleClick", dgv, new DataGridViewCellEventArgs(3, 1));
                Assert.Equal("0ABC", Ui.Get<TextBox>(f, "txtMEM_SET").Text);

                // 10進 255 -> 16進 -> 設定値 -> ↑ で選択セル(D0013)へ
                Ui.Get<TextBox>(f, "txtMEM_10").Text = "255";
                // 255 converts to 00FF, moves into the set box, and is then written to the current
                // cell, which is placed on D0013 first.
                Click(f, "cmd10to16_Click");
                Click(f, "cmd16toSET_Click");
                dgv.CurrentCell = dgv.Rows[1].Cells[4];
                Click(f, "cmdMEM_SET_Click");
                Assert.Equal("00FF", f.GetMemoryAddress("D0013", 1));

                // 16進でない設定値は書込まず警告
                Ui.Get<TextBox>(f, "txtMEM_SET").Text = "XYZ";
                Click(f, "cmdMEM_SET_Click");
                Assert.Equal("00FF", f.GetMemoryAddress("D0013", 1));
                // The rejected text appears in the newest log message, and D0013 keeps 00FF.
                Assert.Contains("XYZ", NewestLog(f));

                // 表の最終行より後から始まる書込み(16進ワード・ビット)は書込まず -3
                Assert.Equal(-3, f.PutMemoryAddress("W2710", 1, "0001"));
                Assert.Equal(-3, f.PutMemoryAddress("B27100", 1, "0001"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void BitPanelDirectInputGivesHex()
        {
            frmPLC f = Ui.Start();
            try
            {
                Click(f, "MenuItemAsciiChange_Click");
                Assert.True(Ui.Get<Panel>(f, "pnlBit").Visible);
                Assert.False(Ui.Get<TextBox>(f, "txtAscii").Visible);

                Click(f, "MenuItemAsciiInput_Click");
                Ui.Get<CheckBox>(f, "chkBit00").Checked = true;
                Ui.Get<CheckBox>(f, "chkBit12").Checked = true;
                // chkBit00 and chkBit12 give 0x0001 + 0x1000 = 1001 while direct input is on.
                Assert.Equal("1001", Ui.Get<TextBox>(f, "txtMEM_SET").Text);

                // 直接入力を切ると設定値は変わらない
                Click(f, "MenuItemAsciiInput_Click");
                Ui.Get<CheckBox>(f, "chkBit01").Checked = true;
                Assert.Equal("1001", Ui.Get<TextBox>(f, "txtMEM_SET").Text);

                Click(f, "MenuItemAsciiChange_Click");
                Assert.False(Ui.Get<Panel>(f, "pnlBit").Visible);
                Assert.True(Ui.Get<TextBox>(f, "txtAscii").Visible);
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void JumpAndCopyOnGrid()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsDataGridView dgv = Ui.Get<clsDataGridView[]>(f, "cLst")[0];
                Ui.Get<ToolStripTextBox>(f, "txtJump").Text = "0123";
                Click(f, "btnJump_Click");
                // Address 0123 is row 12 (ten words per row) and column 4 (offset 3 plus one).
                Assert.Equal(12, dgv.CurrentCell.RowIndex);
                Assert.Equal(4, dgv.CurrentCell.ColumnIndex);

                // Words 0001 through 000C form one 48-character hex string.
                string sData = string.Concat(Enumerable.Range(1, 12).Select(i => i.ToString("X4")));
                f.PutMemoryAddress("D0005", 12, sData);
                // 先に選ばれていたセル(D0540)はコピーしない
                f.PutMemoryAddress("D0540", 1, "7777");
                // The current cell is placed on D0540 (row 54, column 1) to show that the copy
                // uses the toolbar fields and not the selection.
                dgv.CurrentCell = dgv.Rows[54].Cells[1];
                Copy(f, "D", "0005", "12", "D", "0100");
                Assert.Equal(sData, f.GetMemoryAddress("D0100", 12));
                // D0112 stays zero, so exactly 12 words were copied, into D0100–D0111.
                Assert.Equal("0000", f.GetMemoryAddress("D0112", 1));

                // W は16進で読む
                f.PutMemoryAddress("W0010", 2, "11112222");
                // Both W addresses are read as hex, so the two words land at W001A and W001B.
                Copy(f, "W", "0010", "2", "W", "001A");
                Assert.Equal("11112222", f.GetMemoryAddress("W001A", 2));

                // 表の外のコピー先は警告してコピーしない
                Copy(f, "D", "0005", "1", "D", "10000");
                Assert.Equal("コピー先の開始アドレスが正しくありません！", NewestLog(f));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void ClearZeroesGridSelectsItsTabAndLogs()
        {
            frmPLC f = Ui.Start();
            try
            {
                TabControl tControl2 = Ui.Get<TabControl>(f, "tControl2");
                f.PutMemoryAddress("D0999", 1, "1234");
                f.PutMemoryAddress("X0000", 1, "0001");

                // Clearing X leaves D0999 untouched and switches to tab 6, the X grid.
                Click(f, "MenuItemMemClear07_Click");
                Assert.Equal("0000", f.GetMemoryAddress("X0000", 1));
                Assert.Equal("1234", f.GetMemoryAddress("D0999", 1));
                Assert.Equal(6, tControl2.SelectedIndex);
                Assert.Equal("Xメモリをクリアしました", NewestLog(f));

                // The full clear also zeroes D, and its newest log line is the L-memory message.
                Click(f, "MenuItemMemAllClear_Click");
                Assert.Equal("0000", f.GetMemoryAddress("D0999", 1));
                Assert.Equal("Lメモリをクリアしました", NewestLog(f));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void InputDialogRefusesOutOfRangeAndEmptyAcceptsInRange()
        {
            using (frmCalc tForm = new frmCalc(0, 0, 9999, 0, "アドレス位置の入力"))
            {
                tForm.Show();
                TextBox txtValue = Ui.Get<TextBox>(tForm, "txtValue");
                Button btnOK = Ui.Get<Button>(tForm, "btnOK");
                Label lblError = Ui.Get<Label>(tForm, "lblError");

                // Both 99999 (above 9999) and the empty string must keep DialogResult from
                // becoming OK and put text in lblError.
                foreach (string sBad in new[] { "99999", "" })
                {
                    txtValue.Text = sBad;
                    btnOK.PerformClick();
                    Assert.NotEqual(DialogResult.OK, tForm.DialogResult);
                    Assert.NotEqual("", lblError.Text);
                }

                txtValue.Text = "1234";
                btnOK.PerformClick();
                Assert.Equal(DialogResult.OK, tForm.DialogResult);
                Assert.Equal(1234, tForm.ReturnValue());
            }

            // 16進入力は16進で読む
            using (frmCalc tForm = new frmCalc(1, 0, 9999, 0, "アドレス位置(16進数)の入力"))
            {
                tForm.Show();
                Ui.Get<TextBox>(tForm, "txtValue").Text = "ff";
                Ui.Get<Button>(tForm, "btnOK").PerformClick();
                // With first argument 1 the lower-case ff is read as hex and returned both as the
                // integer 255 and as upper-case FF.
                Assert.Equal(255, tForm.ReturnValue());
                Assert.Equal("FF", tForm.ReturnHexValue());
            }
        }
    }
}
