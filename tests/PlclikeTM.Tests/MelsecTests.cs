/*
 * Drives the form as a MELSEC-style station by handing request strings straight to StartLinkEvents
 * and comparing the replies. Each test starts a form and changes the transfer settings held in
 * cMst: command mode, data mode, transfer number, and the sum-check and station-check flags. It
 * then writes and reads words and bits and checks memory through GetMemoryAddress and
 * PutMemoryAddress. A setting changed partway through applies to the next request, so the order of
 * assignments and sends matters. Every test closes the form in finally, so a failed assertion
 * still closes it.
 */
using System.Windows.Forms;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// 三菱(MELSEC)として上位へ応答する: 受信電文を StartLinkEvents(SetCommandData)へ渡す
    /// </summary>
    public class MelsecTests
    {
        private const string ENQ = "\u0005", STX = "\u0002", ETX = "\u0003", ACK = "\u0006", NAK = "\u0015";

        /// <summary>
        /// Wraps StartLinkEvents, which returns its answer through a ref string; the return code is
        /// discarded.
        /// </summary>
        private static string Send(frmPLC f, string sRequest)
        {
            string sReply = "";
            f.StartLinkEvents(sRequest, ref sReply);
            return sReply;
        }

        [Fact]
        public void A1CWritesAndReadsWordsAndBitsWithSumCheck()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                // With CommandModeFlag at 1, each request below ends in a two-character sum and
                // each data reply has one after ETX.
                cMst.MstTransfer.CommandModeFlag = 1;
                Assert.Equal(ACK + "00FF", Send(f, ENQ + "00FFQW0D000100021234ABCD5F"));
                Assert.Equal("1234ABCD", f.GetMemoryAddress("D0100", 2));
                Assert.Equal(STX + "00FF1234ABCD" + ETX + "C3", Send(f, ENQ + "00FFQR0D0001000286"));
                f.PutMemoryAddress("M0000", 1, "0005");
                // M0000 holds 0005, which has bits 0 and 2 set, so reading four bit points from
                // M0000 gives 1, 0, 1, 0.
                Assert.Equal(STX + "00FF1010" + ETX + "B1", Send(f, ENQ + "00FFBR0M00000421"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void SumCheckAndStationErrorsAnswerNak()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                cMst.MstTransfer.CommandModeFlag = 1;
                // The trailing 00 does not match this frame's sum, so the request is refused with
                // error 10.
                Assert.Equal(NAK + "00FF10", Send(f, ENQ + "00FFQR0D0001000200"));
                cMst.MstTransfer.CommandMachineFlag = 1;
                // With the station check on, station 01 is refused even with a matching sum, and
                // the NAK echoes the requested station.
                Assert.Equal(NAK + "01FF10", Send(f, ENQ + "01FFQR0D0001000287"));
                // 識別できないコマンド、書込めないデバイスも否定応答
                Assert.Equal(NAK + "00FF10", Send(f, ENQ + "00FFXX0D0001000293"));
                // Device Z cannot be written, which gives error 11 rather than the 10 used for an
                // unknown command.
                Assert.Equal(NAK + "00FF11", Send(f, ENQ + "00FFQW0Z0001000112346A"));
                // QnA 3C: 局番・PC番号・自局番を付けた否定応答
                cMst.MstTransfer.CommandModeNo = 2;
                Assert.Equal(NAK + "F90000FF0010", Send(f, ENQ + "F90000FF0004010000D*000100000200"));
                // 先頭の EOT CR LF を外した後もサムチェックは CR LF の前の2文字
                f.PutMemoryAddress("D0100", 2, "1234ABCD");
                Assert.Equal(STX + "F90000FF001234ABCD" + ETX + "02", Send(f, "\u0004\r\n" + ENQ + "F90000FF0004010000D*000100000201\r\n"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void QnA3CWritesAndReadsWordsRandomAndBits()
        {
            frmPLC f = Ui.Start();
            try
            {
                Ui.Get<clsMstData>(f, "cMst").MstTransfer.CommandModeNo = 2;
                string sHead = "F90000FF00";
                Assert.Equal(ACK + sHead, Send(f, ENQ + sHead + "14010000D*00010000021234ABCD"));
                Assert.Equal(STX + sHead + "1234ABCD" + ETX, Send(f, ENQ + sHead + "04010000D*0001000002"));
                // The random read 0403 lists D101 before D100, and the reply follows that order,
                // so the words come back swapped as ABCD1234.
                Assert.Equal(STX + sHead + "ABCD1234" + ETX, Send(f, ENQ + sHead + "040300000200D*000101D*000100"));
                Assert.Equal(ACK + sHead, Send(f, ENQ + sHead + "14010001X*00000500011"));
                Assert.Equal(STX + sHead + "010" + ETX, Send(f, ENQ + sHead + "04010001X*0000040003"));
                // X5 は X0 から始まるワード(1列目)のビット5
                Assert.Equal("0020", f.GetMemoryAddress("X0005", 1));
                // X0005 and X0000 read the same word, 0020, because bit 5 (0x0020) was set by the
                // write to X5.
                Assert.Equal("0020", f.GetMemoryAddress("X0000", 1));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void MC3EBinaryWritesAndReadsWords()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                // TracsferNo 1 with DataModeNo 1 selects binary 3E frames, in which words travel
                // low byte first: 3412CDAB is stored as 1234ABCD.
                cMst.TracsferNo = 1;
                cMst.MstTransfer.CommandModeNo = 2;
                cMst.MstTransfer.DataModeNo = 1;
                Assert.Equal("D00000FFFF0300" + "0200" + "0000",
                    Send(f, "500000FFFF0300" + "1000" + "1000" + "01140000" + "640000A8" + "0200" + "3412CDAB"));
                Assert.Equal("1234ABCD", f.GetMemoryAddress("D0100", 2));
                Assert.Equal("D00000FFFF0300" + "0600" + "0000" + "3412CDAB", Send(f, "500000FFFF03000C00100001040000640000A80200"));
                // ビット読出しの不明なデバイスコードは 3E の異常終了コード(バイナリは下位上位の順)
                Assert.Equal("D00000FFFF0300" + "0200" + "1000", Send(f, "500000FFFF03000C00100001040100000000FF0100"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void FramesReachTheirCellsInEveryFormat()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                f.PutMemoryAddress("D0100", 2, "1234ABCD");
                f.PutMemoryAddress("X0040", 2, "C00C0001");
                // 1C BR: 1点ごとにビットを進め、X4F の次は X50 のワード
                Assert.Equal(STX + "00FF1110" + ETX, Send(f, ENQ + "00FFBR0X004E04"));
                // 2C: 否定応答の自局番は5-6文字目
                cMst.MstTransfer.CommandModeNo = 2;
                cMst.MstTransfer.CommandModeFlag = 1;
                Assert.Equal(NAK + "FB000010", Send(f, ENQ + "FB000004010000D*00010000020000"));
                // The flag goes back to 0 so that the frames below carry no sum.
                cMst.MstTransfer.CommandModeFlag = 0;
                // MC 3E バイナリ: 16進のデバイス(W)の番号、10進のデバイス(M)のワード、大文字の16進
                cMst.TracsferNo = 1;
                cMst.MstTransfer.DataModeNo = 1;
                string sReq = "500000FFFF0300", sHead = "D00000FFFF0300";
                // The data 0201 0403 is stored low byte first, as 0102 0304, starting at W0010.
                Assert.Equal(sHead + "02000000", Send(f, sReq + "10001000" + "01140000" + "100000B4" + "0200" + "02010403"));
                Assert.Equal("01020304", f.GetMemoryAddress("W0010", 2));
                Assert.Equal(sHead + "040000000201", Send(f, sReq + "0C001000" + "03040000" + "0100" + "100000B4"));
                // The bit write at 0x14 targets M20. M numbers are decimal with 16 bits per word,
                // so M20 is bit 4 of word M0016, which becomes 0010.
                Assert.Equal(sHead + "02000000", Send(f, sReq + "0D001000" + "01140100" + "14000090" + "0100" + "10"));
                Assert.Equal("0010", f.GetMemoryAddress("M0016"));
                f.PutMemoryAddress("M0032", "0005");
                // Reading four bits from M32 (0x20) while M0032 holds 0005 gives 1, 0, 1, 0.
                Assert.Equal(sHead + "040000001010", Send(f, sReq + "0C001000" + "01040100" + "20000090" + "0400"));
                Send(f, sReq + "0E001000" + "01140100" + "2000009D" + "0400" + "1011");
                // Writing 1, 0, 1, 1 from Y20 (a hex device) sets bits 0, 2 and 3 of Y0020: 1 + 4
                // + 8 = 000D.
                Assert.Equal("000D", f.GetMemoryAddress("Y0020"));
                // MC 3E ASCII: デバイスコードの後に番号
                cMst.MstTransfer.DataModeNo = 0;
                Assert.Equal("D00000FF03FF00000C00001234ABCD", Send(f, "500000FF03FF000018001004010000D*0001000002"));
                Assert.Equal("D00000FF03FF0000040000", Send(f, "500000FF03FF000020001014010000D*0002000002BEEF0102"));
                Assert.Equal("BEEF0102", f.GetMemoryAddress("D0200", 2));
                // MC 1E: 先頭番号は16進(D100 = 0x64, D110 = 0x6E)
                cMst.MstTransfer.CommandModeNo = 0;
                cMst.MstTransfer.DataModeNo = 1;
                // The 1E binary read of two words from D100 returns them low byte first, and the
                // write of EFBE to D110 stores BEEF.
                Assert.Equal("81003412CDAB", Send(f, "01FF0A00" + "64000000" + "2044" + "0200"));
                Assert.Equal("8300", Send(f, "03FF0A00" + "6E000000" + "2044" + "0100" + "EFBE"));
                Assert.Equal("BEEF", f.GetMemoryAddress("D0110"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void AsciiFramesNumberDecimalDevicesInDecimal()
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                cMst.MstTransfer.CommandModeNo = 2;
                // QnA 3C/4C/2C のビット単位: M31-M33 はワード M16 のビット15 と M32 のビット0-1(桁上がりを含む)
                string[,] sFrames = { { "F90000FF00", "14010001", "04010001" }, { "F80000FF03FF0000", "14010001", "04010001" }, { "FB0000", "3", "1" } };
                for (int i = 0; i < 3; i++)
                {
                    string sHead = sFrames[i, 0];
                    f.PutMemoryAddress("M0016", "0000");
                    f.PutMemoryAddress("M0032", "0000");
                    Assert.Equal(ACK + sHead, Send(f, ENQ + sHead + sFrames[i, 1] + "M*0000310003" + "101"));
                    // Writing 1, 0, 1 from M31 sets bit 15 of M0016 (8000) and bit 1 of M0032
                    // (0002), which join to 80000002.
                    Assert.Equal("80000002", f.GetMemoryAddress("M0016") + f.GetMemoryAddress("M0032"));
                    // Reading four points from M31 returns 1, 0, 1, plus M34, which is 0.
                    Assert.Equal(STX + sHead + "1010" + ETX, Send(f, ENQ + sHead + sFrames[i, 2] + "M*0000310004"));
                }
                // MC 3E ASCII: ビット単位も同じ番号、ランダム読出はデバイスコード(2)と番号(6)を8文字ずつ
                cMst.TracsferNo = 1;
                cMst.MstTransfer.DataModeNo = 0;
                string sReq = "500000FF03FF00", sHead3E = "D00000FF03FF00";
                f.PutMemoryAddress("M0016", "0000");
                f.PutMemoryAddress("M0032", "0000");
                Assert.Equal(sHead3E + "00040000", Send(f, sReq + "001B001014010001M*0000310003" + "101"));
                Assert.Equal("80000002", f.GetMemoryAddress("M0016") + f.GetMemoryAddress("M0032"));
                Assert.Equal(sHead3E + "000800001010", Send(f, sReq + "0018001004010001M*0000310004"));
                f.PutMemoryAddress("D0100", "1234");
                f.PutMemoryAddress("W0100", "1A2B");
                Assert.Equal(sHead3E + "000C000012341A2B", Send(f, sReq + "0020001004030000" + "0200" + "D*000100W*000100"));
            }
            finally
            {
                Ui.Close(f);
            }
        }

        [Fact]
        public void JumpToBitAddressSelectsItsWordColumn()
        {
            frmPLC f = Ui.Start();
            try
            {
                Ui.Get<TabControl>(f, "tControl2").SelectedIndex = 6;
                // On the X tab (index 6), address 0095 moves the selection to row 0, column 10,
                // which is a word column and not a bit position.
                Ui.Call(f, "JmpMemoryAdress", "0095");
                DataGridViewCell cell = Ui.Get<clsDataGridView[]>(f, "cLst")[6].CurrentCell;
                Assert.Equal(0, cell.RowIndex);
                Assert.Equal(10, cell.ColumnIndex);
            }
            finally
            {
                Ui.Close(f);
            }
        }
    }
}
