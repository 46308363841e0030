/*
 * Builds Omron Host Link response frames. In FINS mode the pieces are joined and upper-cased with
 * nothing added. In CMODE and CFINS the frame is "@", unit, header, end code and data, followed by
 * an FCS and the "*" terminator. A CMODE reply too long for one frame is sent by calling
 * MakeSendCmd again, first with the real unit number and then with unit "--" and the data still to
 * be sent.
 */
namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// オムロン ホストリンク応答電文
        /// </summary>
        public class clsOmron
        {
            public enum SV_OMRON_MODE { CMODE, CFINS, FINS }

            #region "制御文字"
            public string CommandSTX = "\x02";
            public string CommandETX = "\x03";
            public string CommandACK = "\x06";
            public string CommandNAK = "\x15";
            public string CommandCL = "\x0C";
            public string CommandENQ = "\x05";
            public string CommandCR = "\r";
            public string CommandLF = "\n";
            #endregion

            #region "定数"
            /// <summary>後続フレームを表すユニットNo(先頭の@・ユニットNo・ヘッダ・終了コードなし)</summary>
            private const string defNextFrame = "--";
            /// <summary>Cモード先頭フレームのデータ文字数(30ワード clsMstTransfer.GetPLCClassFrame と同じ)</summary>
            private const int defFrameLength1 = 30 * 4;
            /// <summary>Cモード後続フレームのデータ文字数(31ワード)</summary>
            private const int defFrameLength2 = 31 * 4;
            /// <summary>ターミネータ</summary>
            private const string defTerminator = "*";
            /// <summary>正常終了の終了コード</summary>
            private const string defEndCodeOK = "00";
            #endregion

            #region "FCS"
            /// <summary>
            /// FCS(全文字の排他的論理和 16進2桁大文字)
            /// </summary>
            /// <param name="sValue">対象文字列(@からFCSの手前まで)</param>
            /// <returns>FCS文字列</returns>
            public string GetFCSCheck(string sValue)
            {
                int iFcs = 0;

                foreach (char c in sValue)
                {
                    // Every character is XORed in: "@0" gives 0x40 ^ 0x30 = 0x70, which is "70".
                    iFcs ^= c;
                }
                return iFcs.ToString("X2");
            }
            #endregion

            #region "応答電文"
            /// <summary>
            /// 応答電文の作成(データなし)
            /// </summary>
            public string MakeSendCmd(string sUnit, string sHeader, string sEndCode, SV_OMRON_MODE eMode)
            {
                // Delegates with empty data, giving a reply of header and end code only.
                return MakeSendCmd(sUnit, sHeader, sEndCode, "", eMode);
            }

            /// <summary>
            /// 応答電文の作成
            /// Cモード : @ + ユニットNo + ヘッダ + 終了コード + データ + FCS + *(異常終了はデータなし)
            ///           読出データが先頭フレームに収まらない場合は先頭分 + FCS のみ、
            ///           ユニットNo "--" は後続フレーム(データ + FCS、最終フレームは * 付き)
            ///           デリミタは送信時に付加する
            /// FINS    : 応答ヘッダ + MRC/SRC + 終了コード + データ(16進大文字、付加なし)
            /// </summary>
            /// <param name="sUnit">ユニットNo(FINS時は応答ヘッダ)</param>
            /// <param name="sHeader">ヘッダコード(FINS時は MRC/SRC)</param>
            /// <param name="sEndCode">終了コード</param>
            /// <param name="sData">データ(後続フレーム時は残り全データ)</param>
            /// <param name="eMode">コマンド形式</param>
            /// <returns>応答電文</returns>
            public string MakeSendCmd(string sUnit, string sHeader, string sEndCode, string sData, SV_OMRON_MODE eMode)
            {
                string sCmd = "";
                string sEnd = defTerminator;
                int iLength = defFrameLength1;

                if (sData == null)
                {
                    // Null data is treated as empty so the length checks below cannot throw.
                    sData = "";
                }

                if (eMode == SV_OMRON_MODE.FINS)
                {
                    sCmd = sUnit + sHeader + sEndCode + sData;
                    // Upper-casing turns lower-case hex in any piece to upper case; no FCS or
                    // terminator is added in FINS mode.
                    return sCmd.ToUpper();
                }

                if (sUnit == defNextFrame)
                {   // 後続フレーム
                    // A later frame has no "@", unit, header or end code, so sCmd stays empty and
                    // the FCS covers only the data.
                    iLength = defFrameLength2;
                }
                else
                {
                    // 異常終了時はデータなし
                    if (sEndCode != defEndCodeOK)
                    {
                        // Error replies drop any data passed in, leaving header, end code, FCS and
                        // "*".
                        sData = "";
                    }
                    sCmd = "@" + sUnit + sHeader + sEndCode;
                }

                // 1フレームに収まらない場合は分割(ターミネータなし)
                if (eMode == SV_OMRON_MODE.CMODE && sData.Length > iLength)
                {
                    sData = sData.Substring(0, iLength);
                    sEnd = "";
                }
                sCmd += sData;
                // The FCS covers everything built so far, from "@" or from the first data
                // character of a later frame, and "*" follows it only on the final frame.
                sCmd += GetFCSCheck(sCmd) + sEnd;

                return sCmd;
            }
            #endregion
        }
    }
}
