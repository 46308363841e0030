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
        /// <summary>フォームを起動し、設定をオムロンに替えてメモリ表を作り直して(設定変更時と同じ処理)試す</summary>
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
                Ui.Call(f, "InitForm");
                Ui.Call(f, "InitComboDevice");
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
                Assert.Equal("@00WD0053*", Send(f, "@00WD0000123457*\r"));
                Assert.Equal("1234", Cell(f, 0, 0, 1));
                Assert.True(Ui.WaitFor(() => sNotice != null));
                Assert.Equal("DM/0000/1234", sNotice);
                Assert.Equal("@00RD00123452*", Send(f, "@00RD0000000157*\r"));
                // 先頭フレームに収まらない読出は先頭30ワード + FCS のみ(* なし)
                Assert.Equal("@00RD001234" + new string('0', 29 * 4) + "52", Send(f, "@00RD0000003154*\r"));
            });
        }

        [Fact]
        public void CModeExtendedAreaAndModel()
        {
            WithOmron(2, f =>
            {
                // バンク00 = EM0 の表
                Assert.Equal("@00WE0052*", Send(f, "@00WE000005BEEF53*\r"));
                Assert.Equal("BEEF", Cell(f, 1, 0, 6));
                Assert.Equal("@00RE00BEEF53*", Send(f, "@00RE000005000153*\r"));
                Assert.Equal("@00MM003043*", Send(f, "@00MM40*\r"));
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
                Assert.Equal("@00RD1354*", Send(f, "@00RD00000001FF*\r"));
                // ユニットNo確認有効で他のユニット宛は無応答
                Ui.Get<clsMstData>(f, "cMst").MstTransfer.CommandMachineFlag = 1;
                string sReply = "x";
                Assert.Equal(-1, f.StartLinkEvents("@01RD0000000156*\r", ref sReply));
                Assert.Equal("", sReply);
            });
        }

        [Fact]
        public void FinsWriteAndReadDmAndEm()
        {
            WithOmron(0, f =>
            {
                // ヘッダ: ICF RSV GCT DNA DA1 DA2 SNA SA1 SA2 SID → 応答は送信元と宛先を入れ替える
                const string sHeader = "8000020001000A0B0C07";
                const string sReply = "C000020A0B0C00010007";
                // DM0010(16進 000A)へ1ワード
                Assert.Equal(sReply + "01020000", Send(f, sHeader + "010282000A000001ABCD"));
                Assert.Equal("ABCD", Cell(f, 0, 1, 1));
                Assert.Equal(sReply + "01010000ABCD", Send(f, sHeader + "010182000A000001"));
                // EM0(A0)へ書込み、読出す(組込み先へはバンク名2文字で通知する)
                string sNotice = null;
                f.dgtTransferMemory = (iSerialNo, sDevice, sAddress, sData) => sNotice = sDevice + "/" + sAddress;
                Assert.Equal(sReply + "01020000", Send(f, sHeader + "0102A0000A000001BEEF"));
                Assert.True(Ui.WaitFor(() => sNotice != null));
                Assert.Equal("E0/0010", sNotice);
                Assert.Equal(sReply + "01010000BEEF", Send(f, sHeader + "0101A0000A000001"));
            });
        }
    }
}
