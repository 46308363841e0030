/*
 * Exercises the Ethernet server end to end on loopback. Each test configures the form for TCP or
 * UDP on its own port, starts it, sends fixed request frames, and compares raw replies and the
 * resulting memory. The TCP test covers two clients sharing one memory, the connection limit,
 * disconnection on stop and a restart; the UDP test covers a write then a read; the last test
 * covers trial expiry stopping the server. Distinct ports keep one test's listener from blocking
 * another.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// Ethernet通信: ループバック上の TCP/UDP で MC 3E バイナリ要求に応答する
    /// </summary>
    public class EthernetTests
    {
        // D100 から2点の一括読出 / 書込(1234, ABCD)
        private const string Read3E = "500000FFFF03000C00100001040000640000A80200";
        private const string Write3E = "500000FFFF03001000100001140000640000A802003412CDAB";

        private static frmPLC StartEthernet(string sMode, int iPort)
        {
            frmPLC f = Ui.Start();
            clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
            // Transfer 1 with the given NET mode, loopback address and port, command mode 2 and
            // data mode 1 is the configuration the fixed frames and expected replies are checked
            // against.
            cMst.TracsferNo = 1;
            cMst.MstTransfer.NETMode = sMode;
            cMst.MstTransfer.NET_RCV_IPAdr = "127.0.0.1";
            cMst.MstTransfer.NET_RCV_Port = iPort.ToString();
            cMst.MstTransfer.CommandModeNo = 2;
            cMst.MstTransfer.DataModeNo = 1;
            return f;
        }

        private static byte[] Hex(string s)
        {
            return new clsCommon().ConvertHexToByte(s);
        }

        /// <summary>要求を送り、応答を(メッセージを回しながら)待って16進文字列で返す</summary>
        private static string Exchange(NetworkStream stm, string sRequest)
        {
            byte[] bReq = Hex(sRequest);
            stm.Write(bReq, 0, bReq.Length);
            Assert.True(Ui.WaitFor(() => stm.DataAvailable));
            Ui.Pump(50);
            byte[] buf = new byte[256];
            // One Read of up to 256 bytes is taken as the whole reply, and the buffer is trimmed
            // to the bytes actually read before conversion to hex.
            int iSize = stm.Read(buf, 0, buf.Length);
            Array.Resize(ref buf, iSize);
            return new clsCommon().ConvertByteToHexString(buf);
        }

        private static void AssertRunning(frmPLC f, bool bRun)
        {
            // Stop, Start and the details menu must flip together, matching DspMenuItem.
            Assert.Equal(bRun, Ui.Get<ToolStripMenuItem>(f, "MenuItemStop").Enabled);
            Assert.Equal(!bRun, Ui.Get<ToolStripMenuItem>(f, "MenuItemStart").Enabled);
            // 通信中は通信設定を変えられない
            Assert.Equal(!bRun, Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigDetails").Enabled);
        }

        [Fact]
        public void TcpAnswersTwoClientsAndReopensAfterStop()
        {
            frmPLC f = StartEthernet("TCP", 15301);
            try
            {
                // Memory is preset before start. The write through c2 must then be seen by the
                // read through c1, since all connections share one memory.
                f.PutMemoryAddress("D0100", 2, "00010002");
                Assert.Equal(0, f.StartRun());
                AssertRunning(f, true);
                Assert.True(SerialTests.HasLog(f, "MSG2000"));
                using (TcpClient c1 = new TcpClient("127.0.0.1", 15301))
                using (TcpClient c2 = new TcpClient("127.0.0.1", 15301))
                {
                    Assert.Equal("D00000FFFF03000600000001000200", Exchange(c1.GetStream(), Read3E));
                    Assert.Equal("D00000FFFF030002000000", Exchange(c2.GetStream(), Write3E));
                    Assert.Equal("1234ABCD", f.GetMemoryAddress("D0100", 2));
                    Assert.Equal("D00000FFFF0300060000003412CDAB", Exchange(c1.GetStream(), Read3E));
                    // 5台目は空きが無いので切断される
                    TcpClient[] cMore = { new TcpClient("127.0.0.1", 15301), new TcpClient("127.0.0.1", 15301), new TcpClient("127.0.0.1", 15301) };
                    cMore[2].GetStream().ReadTimeout = 5000;
                    Assert.Equal(0, cMore[2].GetStream().Read(new byte[16], 0, 16));
                    Assert.Equal("D00000FFFF0300060000003412CDAB", Exchange(cMore[1].GetStream(), Read3E));
                    foreach (TcpClient c in cMore) c.Close();

                    // Stopping must also close open client sockets, which shows as a zero-byte
                    // read on c1. The 5000 ms timeout keeps a failure from hanging the test.
                    Assert.Equal(0, f.StopRun());
                    AssertRunning(f, false);
                    // 停止でクライアントも切断される
                    c1.GetStream().ReadTimeout = 5000;
                    Assert.Equal(0, c1.GetStream().Read(new byte[16], 0, 16));
                }
                // Restarting on the same port must work, and the memory written before the stop
                // must still be there.
                Assert.Equal(0, f.StartRun());
                using (TcpClient c3 = new TcpClient("127.0.0.1", 15301))
                {
                    Assert.Equal("D00000FFFF0300060000003412CDAB", Exchange(c3.GetStream(), Read3E));
                }
                Assert.Equal(0, f.StopRun());
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void UdpAnswersReadAndWrite()
        {
            frmPLC f = StartEthernet("UDP", 15302);
            try
            {
                Assert.Equal(0, f.StartRun());
                AssertRunning(f, true);
                using (UdpClient u = new UdpClient())
                {
                    u.Connect("127.0.0.1", 15302);
                    IPEndPoint ep = null;
                    // Hex length / 2 is the byte count, since each byte is two hex characters.
                    u.Send(Hex(Write3E), Write3E.Length / 2);
                    Assert.True(Ui.WaitFor(() => u.Available > 0));
                    Assert.Equal("D00000FFFF030002000000", new clsCommon().ConvertByteToHexString(u.Receive(ref ep)));
                    Assert.Equal("1234ABCD", f.GetMemoryAddress("D0100", 2));
                    u.Send(Hex(Read3E), Read3E.Length / 2);
                    Assert.True(Ui.WaitFor(() => u.Available > 0));
                    Assert.Equal("D00000FFFF0300060000003412CDAB", new clsCommon().ConvertByteToHexString(u.Receive(ref ep)));
                }
                Assert.Equal(0, f.StopRun());
                AssertRunning(f, false);
                // A stop log entry MSG2001 is expected here, just as MSG2000 is expected after
                // start in the TCP test.
                Assert.True(SerialTests.HasLog(f, "MSG2001"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void TrialTimeUpStopsServerAndKeepsStartDisabled()
        {
            frmPLC f = StartEthernet("TCP", 15303);
            try
            {
                Assert.Equal(0, f.StartRun());
                // 試用時間の使い切りを模擬(残り1秒)して1回刻む
                Ui.Set(f, "cCycleTime", 1000);
                Ui.Call(f, "LicenseTimer_Tick", null, EventArgs.Empty);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "MenuItemStop").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "MenuItemStart").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "MenuItemConfigDetails").Enabled);
                Assert.Equal(0, f.IsOpen);
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 15303));
            }
            finally
            {
                Ui.Close(f);
            }
        }
    }
}
