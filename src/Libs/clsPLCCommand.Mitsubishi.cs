/*
 * Builds response frames for a Mitsubishi MC protocol emulation: serial ACK, NAK and data replies,
 * and Ethernet 1E and 3E/4E replies, from header pieces and data supplied by the caller.
 * ExistSumCheck and DataMode must be set before MakeSendCmd, because they decide whether a sum
 * check is appended and whether lengths and end codes are written in binary byte order. Binary
 * data travels as hexadecimal text, each two-digit pair standing for one byte. GetCommandString
 * separately maps a request's device code to a one-letter device name.
 */
using System;

namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// 三菱 MCプロトコル応答電文
        /// </summary>
        public class clsMitsubishi
        {
            #region "列挙"
            /// <summary>
            /// 応答電文の種類
            /// RES_ACK/RES_NAK/RES_DAT:シリアル(A互換1C、QnA互換2C/3C/4C)
            /// RES_NET_DAT:イーサネット1E、RES_NET_DAT_Q:イーサネット3E/4E
            /// </summary>
            public enum SV_MELSEC_A_RESPONSE { RES_ACK, RES_NAK, RES_DAT, RES_NET_DAT, RES_NET_DAT_Q }
            #endregion

            #region "制御文字"
            private const string defSTX = "\x02";
            private const string defETX = "\x03";
            private const string defACK = "\x06";
            private const string defNAK = "\x15";
            #endregion

            #region "プロパティ"
            /// <summary>
            /// サムチェック有無(true:応答データにサムチェックを付ける)
            /// </summary>
            public bool ExistSumCheck = false;

            /// <summary>
            /// 交信データコード(0:ASCII 1:バイナリ(16進文字列))
            /// </summary>
            public int DataMode = 0;
            #endregion

            #region "サムチェック"
            /// <summary>
            /// サムチェックコードを求める
            /// 文字コードの合計の下位1バイトを16進2桁(大文字)で返す
            /// </summary>
            /// <param name="sValue">対象文字列</param>
            /// <returns>サムチェックコード</returns>
            public string GetSumCheck(string sValue)
            {
                int iSum = 0;

                for (int i = 0; i < sValue.Length; i++)
                {
                    iSum += (int)sValue[i];
                }
                // Only the low byte of the sum is kept: "ABCDE" sums to 65+66+67+68+69 = 335 =
                // 0x14F, which gives "4F".
                return (iSum & 0xFF).ToString("X2");
            }
            #endregion

            #region "デバイスコード"
            /// <summary>
            /// デバイスコード(バイナリ:A8等、ASCII:"D*"等)からデバイス名(D W R B M Y X L)を求める
            /// 先頭2文字で判定し、不明の場合は""を返す
            /// </summary>
            /// <param name="sValue">デバイスコード</param>
            /// <returns>デバイス名</returns>
            public string GetCommandString(string sValue)
            {
                string sRet = "";

                // Null, empty or one-character codes give an empty name.
                if (string.IsNullOrEmpty(sValue) || sValue.Length < 2)
                {
                    return sRet;
                }
                // Upper-casing lets "a8" match like "A8"; a code matching neither a hex code nor a
                // letter followed by '*' leaves sRet empty.
                switch (sValue.Substring(0, 2).ToUpper())
                {
                    case "A8":
                    case "D*":
                        sRet = "D";
                        break;
                    case "B4":
                    case "W*":
                        sRet = "W";
                        break;
                    case "AF":
                    case "R*":
                        sRet = "R";
                        break;
                    case "A0":
                    case "B*":
                        sRet = "B";
                        break;
                    case "90":
                    case "M*":
                        sRet = "M";
                        break;
                    case "9D":
                    case "Y*":
                        sRet = "Y";
                        break;
                    case "9C":
                    case "X*":
                        sRet = "X";
                        break;
                    case "92":
                    case "L*":
                        sRet = "L";
                        break;
                }
                return sRet;
            }
            #endregion

            #region "応答電文作成"
            /// <summary>
            /// 応答電文を作成する(CR LF は付けない)
            /// RES_DAT:     STX + s1 + s2 + s3 + データ(s4) + ETX [+ サムチェック]
            /// RES_ACK:     ACK + s1 + s2 + s3
            /// RES_NAK:     NAK + s1 + s2 + s3 + 異常コード(s4)
            /// RES_NET_DAT: 1E サブヘッダ(s1) + s2 + 終了コード(s3) + データ(s4)
            /// RES_NET_DAT_Q: 3E/4E サブヘッダ～局番(s1) + 応答データ長 + 終了コード + データ
            ///              s3 が""以外:終了コード s3、データ s4 / s3 が"":終了コード s4(""は正常"0000")、データなし
            ///              s2 は使用しない
            /// </summary>
            /// <param name="s1">ヘッダ(局番/フレームID等、イーサネットはサブヘッダ)</param>
            /// <param name="s2">ヘッダ(PC番号等)</param>
            /// <param name="s3">ヘッダ(自局番等)/イーサネットは終了コード</param>
            /// <param name="s4">データ/異常コード</param>
            /// <param name="eMode">応答電文の種類</param>
            /// <returns>応答電文</returns>
            public string MakeSendCmd(string s1, string s2, string s3, string s4, SV_MELSEC_A_RESPONSE eMode)
            {
                string sRet = "";
                // Null header pieces count as empty, so the concatenation never throws.
                string sHead = (s1 ?? "") + (s2 ?? "") + (s3 ?? "");
                string sEnd = "";
                string sData = "";

                s4 = s4 ?? "";
                switch (eMode)
                {
                    case SV_MELSEC_A_RESPONSE.RES_DAT:
                        // データ応答(サムチェックは STX の次から ETX まで)
                        sRet = sHead + s4 + defETX;
                        // The sum check covers header, data and ETX but not STX, which is why STX
                        // is put in front only after GetSumCheck has run.
                        if (ExistSumCheck)
                        {
                            sRet += GetSumCheck(sRet);
                        }
                        sRet = defSTX + sRet;
                        break;
                    case SV_MELSEC_A_RESPONSE.RES_ACK:
                        sRet = defACK + sHead;
                        break;
                    case SV_MELSEC_A_RESPONSE.RES_NAK:
                        // A NAK carries the header followed by the error code passed in s4.
                        sRet = defNAK + sHead + s4;
                        break;
                    case SV_MELSEC_A_RESPONSE.RES_NET_DAT:
                        // 1E:サブヘッダ + 終了コード + データ
                        sRet = sHead + s4;
                        break;
                    case SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q:
                        // 3E/4E:サブヘッダ～局番 + 応答データ長 + 終了コード + データ
                        if (string.IsNullOrEmpty(s3))
                        {
                            // With no end code given, s4 itself becomes the end code, an empty s4
                            // meaning normal end "0000", and no data follows.
                            sEnd = (s4 == "") ? "0000" : s4;
                        }
                        else
                        {
                            sEnd = s3;
                            sData = s4;
                        }
                        // The length counts end code plus data: in ASCII, s3 "0000" and s4 "1234"
                        // give s1 + "0008" + "0000" + "1234"; in binary, s3 "0000" and s4 "3412"
                        // give s1 + "0400" + "0000" + "3412".
                        sRet = (s1 ?? "") + GetNetLength(sEnd.Length + sData.Length) + SwapWord(sEnd) + sData;
                        break;
                }
                return sRet;
            }

            /// <summary>
            /// 3E/4E 応答データ長(ASCII:文字数を16進4桁、バイナリ:バイト数を下位上位の順で16進4桁)
            /// </summary>
            /// <param name="iLength">終了コード＋データの文字数</param>
            /// <returns>応答データ長</returns>
            private string GetNetLength(int iLength)
            {
                if (DataMode == 1)
                {
                    // Binary length is in bytes, which is hex characters divided by two, sent low
                    // byte first: 10 characters gives 5, "0005", sent as "0500".
                    return SwapWord((iLength / 2).ToString("X4"));
                }
                return iLength.ToString("X4");
            }

            /// <summary>
            /// バイナリの場合、1ワード(16進4桁)を下位上位の順に入れ替える
            /// </summary>
            /// <param name="sWord">16進4桁</param>
            /// <returns>入れ替え後の文字列</returns>
            private string SwapWord(string sWord)
            {
                // In ASCII mode, or for any string that is not exactly four characters, the text
                // passes through unchanged.
                if (DataMode != 1 || sWord.Length != 4)
                {
                    return sWord;
                }
                // For example "C051" becomes "51C0".
                return sWord.Substring(2, 2) + sWord.Substring(0, 2);
            }
            #endregion
        }
    }
}
