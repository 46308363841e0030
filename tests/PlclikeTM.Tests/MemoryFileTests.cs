/*
 * Round-trips memory through a temporary file. The path is set in cMemoryFileName, memory is saved
 * and fully cleared, and then MemoryFileRead(1) must return 0 and restore D and X values. A file
 * without the header, or with a corrupt line, must instead return -2, log the failure and leave
 * every cell as it was. The temporary file is deleted in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// メモリデータの保存・読込
    /// </summary>
    public class MemoryFileTests
    {
        private static string NewestLog(frmPLC f)
        {
            return Ui.Get<ListView>(f, "lstLog").Items[0].SubItems[3].Text;
        }

        [Fact]
        public void SaveClearOpenRestoresMemory()
        {
            string sPath = Path.GetTempFileName();
            frmPLC f = Ui.Start();
            try
            {
                f.PutMemoryAddress("D0010", 1, "1234");
                f.PutMemoryAddress("X0000", 1, "0001");
                Ui.Set(f, "cMemoryFileName", sPath);
                Ui.Call(f, "MenuItemMemorySave_Click", f, EventArgs.Empty);

                Ui.Call(f, "MenuItemMemAllClear_Click", f, EventArgs.Empty);
                Assert.Equal("0000", f.GetMemoryAddress("D0010", 1));

                // The clear just above proves the values come from the file and not from leftover
                // memory.
                Assert.Equal(0, Ui.Call(f, "MemoryFileRead", 1));
                Assert.Equal("1234", f.GetMemoryAddress("D0010", 1));
                Assert.Equal("0001", f.GetMemoryAddress("X0000", 1));
            }
            finally
            {
                Ui.Close(f);
                File.Delete(sPath);
            }
        }

        [Fact]
        public void BadFileIsLoggedAndGridsKept()
        {
            string sPath = Path.GetTempFileName();
            frmPLC f = Ui.Start();
            try
            {
                f.PutMemoryAddress("D0010", 1, "1234");
                Ui.Set(f, "cMemoryFileName", sPath);

                // メモリデータでないファイル
                File.WriteAllText(sPath, "hello\r\n");
                Assert.Equal(-2, Ui.Call(f, "MemoryFileRead", 1));
                Assert.StartsWith("メモリデータの読込に失敗しました！", NewestLog(f));

                // 見出しは正しいが途中の行が壊れている: 前の行も反映しない
                File.WriteAllText(sPath, "PlclikeTM MEMORY,1\r\nD,1,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000\r\nD,2,XX\r\n");
                Assert.Equal(-2, Ui.Call(f, "MemoryFileRead", 1));
                Assert.Equal("1234", f.GetMemoryAddress("D0010", 1));
            }
            finally
            {
                Ui.Close(f);
                File.Delete(sPath);
            }
        }
    }
}
