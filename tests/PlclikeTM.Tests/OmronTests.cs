/*
 * Runs the form as an Omron station, in Host Link C mode and in FINS. WithOmron changes the maker
 * and command settings and rebuilds the memory tables and device lists as a settings change would.
 * It then sets unit 01 with the unit check on and CR as the delimiter, starts the form, and runs
 * the check while the form is running. Results are read from memory, from grid cells through Cell,
 * and from the dgtTransferMemory delegate, which the tests wait for rather than read at once.
 */
using System;
using Plclike.Libs;
using Xunit;

namespace PlclikeTM.Tests
{
    /// <summary>
    /// オムロン(メーカー0)としての応答: ホストリンク Cモード と FINS
    /// </summary>
    public class OmronTests
    {
        /// <summary>フォームを起動し、設定をオムロンに替えてメモリ表を作り直し(設定変更時と同じ処理)、開始して試す</summary>
        private static void WithOmron(int iCommandModeNo, Action<frmPLC> aCheck)
        {
            frmPLC f = Ui.Start();
            try
            {
                clsMstData cMst = Ui.Get<clsMstData>(f, "cMst");
                cMst.MakerNo = 0;
                cMst.MstTransfer.MakerNo = 0;
                cMst.MstTransfer.CommandModeNo = iCommandModeNo;
                cMst.MstTransfer.CommandModeFlag = 1;
                // InitForm and InitComboDevice run after the maker change so that the tables
                // follow the Omron layout that Cell indexes.
                Ui.Call(f, "InitForm");
                Ui.Call(f, "InitComboDevice");
                // 組込み先のユニットと同じく、ユニットNo 01(確認有効)・デリミタ CR として開始してから要求を渡す
                cMst.TracsferNo = 2;
                cMst.MstTransfer.HED_MachineNo = "01";
                cMst.MstTransfer.CommandMachineFlag = 1;
                cMst.MstTransfer.COMNewLine = "\r";
                // If StartRun does not return 0, the assertion fails and aCheck never runs.
                Assert.Equal(0, f.StartRun());
                aCheck(f);
            }
            finally
            {
                Ui.Close(f);
            }
        }

        private static string Send(frmPLC f, string sRequest)
        {
            string sReply = "";
            f.StartLinkEvents(sRequest, ref sReply);
            return sReply;
        }

        private static string Cell(frmPLC f, int iLst, int iRow, int iCol)
        {
            // Returns the raw cell value; table 0 is DM and table 1 is EM0 in these tests.
            return (string)Ui.Get<clsDataGridView[]>(f, "cLst")[iLst].Rows[iRow].Cells[iCol].Value;
        }

        [Fact]
        public void CModeWriteAndReadDm()
        {
            WithOmron(2, f =>
            {
                // 応答にデリミタは付けない(送信時に付く)。組込み先へはデバイス名2文字で通知する
                string sNotice = null;
                f.dgtTransferMemory = (iSerialNo, sDevice, sAddress, sData) => sNotice = sDevice + "/" + sAddress + "/" + sData;
                // WD writes 1234 to DM0000. The reply keeps the unit and header and adds end code
                // 00, the FCS and *.
                Assert.Equal("@01WD0052*", Send(f, "@01WD0000123456*\r"));
                Assert.Equal("1234", Cell(f, 0, 0, 1));
                Assert.True(Ui.WaitFor(() => sNotice != null));
                Assert.Equal("DM/0000/1234", sNotice);
                Assert.Equal("@01RD00123453*", Send(f, "@01RD0000000156*\r"));
                // LF だけで終わる電文もデリミタだけを外す
                Assert.Equal("@01RD00123453*", Send(f, "@01RD0000000156*\n"));
                // 先頭フレームに収まらない読出は先頭30ワード + FCS のみ(* なし)
                Assert.Equal("@01RD001234" + new string('0', 29 * 4) + "53", Send(f, "@01RD0000003155*\r"));
            });
        }

        [Fact]
        public void CModeWriteAndReadInSeveralFrames()
        {
            WithOmron(2, f =>
            {
                // 書込の途中フレームへの応答は空(デリミタだけが送られる)、最後のフレームで終了応答
                Assert.Equal("", Send(f, "@01WD0400111156\r"));
                Assert.Equal("@01WD0052*", Send(f, "2222333300*\r"));
                Assert.Equal("111122223333", f.GetMemoryAddress("DM0400", 3));
                // 最後のフレームが1ワードでも、アドレスは先頭フレームから続ける
                Assert.Equal("", Send(f, "@01WD0410111157\r"));
                Assert.Equal("@01WD0052*", Send(f, "222200*\r"));
                Assert.Equal("11112222", f.GetMemoryAddress("DM0410", 2));
                // 組込み先の長い読出もデリミタで残りのフレームを受け取る
                f.PutMemoryAddress("DM0100", 2, "12345678");
                // For 32 words from DM0070 the first frame holds DM0070–DM0099, all zero. The lone
                // CR then fetches DM0100–DM0101 with its FCS and *.
                Assert.Equal("@01RD00" + new string('0', 30 * 4) + "57", Send(f, "@01RD0070003251*\r"));
                Assert.Equal("1234567808*", Send(f, "\r"));
                // デリミタが CR LF の設定でも、CR だけの要求で残りのフレームを返す
                Ui.Get<clsMstData>(f, "cMst").MstTransfer.COMNewLine = "\r\n";
                Send(f, "@01RD0070003251*\r\n");
                Assert.Equal("1234567808*", Send(f, "\r"));
            });
        }

        [Fact]
        public void CModeExtendedAreaAndModel()
        {
            WithOmron(2, f =>
            {
                // バンク00 = EM0 の表
                Assert.Equal("@01WE0053*", Send(f, "@01WE000005BEEF52*\r"));
                // Address 0005 of bank 00 appears in row 0, column 6 of the EM grid.
                Assert.Equal("BEEF", Cell(f, 1, 0, 6));
                Assert.Equal("@01RE00BEEF52*", Send(f, "@01RE000005000152*\r"));
                Assert.Equal("@01MM003042*", Send(f, "@01MM41*\r"));
                // 全てクリアは EM の表もクリアする
                Ui.Call(f, "MenuItemMemAllClear_Click", f, EventArgs.Empty);
                Assert.Equal("0000", Cell(f, 1, 0, 6));
            });
        }

        [Fact]
        public void CModeWrongFcsAndOtherUnit()
        {
            WithOmron(2, f =>
            {
                // FCS不正は終了コード13(データなし)
                Assert.Equal("@01RD1355*", Send(f, "@01RD00000001FF*\r"));
                // ユニットNo確認有効で他のユニット宛は無応答
                string sReply = "x";
                // A return of -1, with the x replaced by an empty string, shows the request was
                // dropped and the reply cleared.
                Assert.Equal(-1, f.StartLinkEvents("@02RD0000000155*\r", ref sReply));
                Assert.Equal("", sReply);
            });
        }

        [Fact]
        public void FinsWriteAndReadDmAndEm()
        {
            WithOmron(0, f =>
            {
                // ヘッダ: ICF RSV GCT DNA DA1 DA2 SNA SA1 SA2 SID → 応答は送信元と宛先を入れ替える
                const string sHeader = "8000020001010A0B0C07";
                const string sReply = "C000020A0B0C00010107";
                // DM0010(16進 000A)へ1ワード
                Assert.Equal(sReply + "01020000", Send(f, sHeader + "010282000A000001ABCD"));
                Assert.Equal("ABCD", Cell(f, 0, 1, 1));
                Assert.Equal(sReply + "01010000ABCD", Send(f, sHeader + "010182000A000001"));
                // EM0(A0)へ書込み、読出す(組込み先へはバンク名2文字で通知する)
                string sNotice = null;
                f.dgtTransferMemory = (iSerialNo, sDevice, sAddress, sData) => sNotice = sDevice + "/" + sAddress;
                Assert.Equal(sReply + "01020000", Send(f, sHeader + "0102A0000A000001BEEF"));
                Assert.True(Ui.WaitFor(() => sNotice != null));
                // The notice gives the address in decimal, 0010, even though the request carried
                // 000A.
                Assert.Equal("E0/0010", sNotice);
                Assert.Equal(sReply + "01010000BEEF", Send(f, sHeader + "0101A0000A000001"));
            });
        }
    }
}
