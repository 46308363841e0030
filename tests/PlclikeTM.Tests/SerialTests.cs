/*
 * Tests the serial path end to end over a socat pseudo-terminal pair. The form opens one end as
 * its port, and the SerialPort host acts as the upper station on the other. After bytes arrive,
 * the test invokes _com_DataReceived directly. It then checks the reply, the receive and send text
 * boxes, the start and stop log codes, and that StartRun fails on a missing port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// シリアル通信: socat の擬似端末ペアを回線とし(モデム線は stubs/ptymodem.c を LD_PRELOAD)、
    /// 片側をフォームが開き、もう片側から上位として要求を書く
    /// </summary>
    public class SerialTests
    {
        private const string ENQ = "\u0005", STX = "\u0002", ETX = "\u0003";

        /// <summary>ログ一覧にメッセージコードがあるか</summary>
        internal static bool HasLog(frmPLC f, string sCode)
        {
            return Ui.Get<ListView>(f, "lstLog").Items.Cast<ListViewItem>().Any(i => i.SubItems[2].Text == sCode);
        }

        /// <summary>開始失敗のメッセージボックスを閉じながら実行する</summary>
        internal static T CloseMessageBoxes<T>(Func<T> fRun)
        {
            // A WinForms timer keeps firing while a modal message box pumps messages, so every 200
            // ms it closes any open form other than frmPLC. Disposing it in finally stops it.
            Timer tm = new Timer { Interval = 200 };
            tm.Tick += (s, e) =>
            {
                foreach (Form fm in Application.OpenForms.Cast<Form>().Where(x => !(x is frmPLC)).ToList()) fm.Close();
            };
            tm.Start();
            try { return fRun(); }
            finally { tm.Dispose(); }
        }

        [Fact]
        public void SerialAnswers1CReadAfterDelimiterAndStops()
        {
            // Adding the process id keeps the link paths of concurrent test processes apart.
            string sA = "/tmp/ttyPlcA" + Process.GetCurrentProcess().Id, sB = "/tmp/ttyPlcB" + Process.GetCurrentProcess().Id;
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + sA + " pty,raw,echo=0,link=" + sB);
            frmPLC f = Ui.Start();
            SerialPort host = new SerialPort(sB) { NewLine = "\r\n", ReadTimeout = 5000 };
            try
            {
                // socat creates the links asynchronously, so both must exist before the port name
                // is used.
                Assert.True(Ui.WaitFor(() => File.Exists(sA) && File.Exists(sB)));
                Ui.Get<clsMstData>(f, "cMst").MstTransfer.COMPortName = sA;
                f.PutMemoryAddress("D0100", 2, "1234ABCD");
                Assert.Equal(0, f.StartRun());
                SerialPort com = Ui.Get<SerialPort>(f, "_com");
                Assert.True(com.IsOpen);
                Assert.True(HasLog(f, "MSG2000"));
                host.Open();

                // デリミタが来るまで応答しない(Mono は DataReceived を起こさないので実行時の代わりに呼ぶ)
                host.Write(ENQ + "00FFQR0D000100");
                Assert.True(Ui.WaitFor(() => com.BytesToRead > 0));
                Ui.Call(f, "_com_DataReceived", com, null);
                // With no delimiter yet, nothing is answered, and the receive box shows the
                // partial frame with ENQ spelled out.
                Assert.Equal("<ENQ>00FFQR0D000100", Ui.Get<TextBox>(f, "txtRecv").Text);
                host.Write("02\r\n");
                Assert.True(Ui.WaitFor(() => com.BytesToRead > 0));
                Ui.Call(f, "_com_DataReceived", com, null);
                Assert.Equal(STX + "00FF1234ABCD" + ETX, host.ReadLine());
                Assert.Equal("<ENQ>00FFQR0D00010002<CR><LF>", Ui.Get<TextBox>(f, "txtRecv").Text);
                Assert.Equal("<STX>00FF1234ABCD<ETX><CR><LF>", Ui.Get<TextBox>(f, "txtSend").Text);

                Assert.Equal(0, f.StopRun());
                Assert.False(com.IsOpen);
                Assert.True(HasLog(f, "MSG2001"));

                // 存在しないポートは開始失敗
                Ui.Get<clsMstData>(f, "cMst").MstTransfer.COMPortName = sA + "x";
                // A negative result, MSG2002 in the log and a re-enabled Start menu together mark
                // the failed start.
                Assert.True(CloseMessageBoxes(() => f.StartRun()) < 0);
                Assert.True(HasLog(f, "MSG2002"));
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "MenuItemStart").Enabled);
            }
            finally
            {
                host.Close();
                Ui.Close(f);
                // socat is killed and awaited only after the form has closed its end.
                socat.Kill();
                socat.WaitForExit();
            }
        }
    }
}
