/*
 * Turns numeric message numbers into log codes and display text. MessageString reads the title
 * from the master data given to the constructor, so that object is used for every message that
 * includes TitleName.
 */
namespace Plclike.Libs
{
    /// <summary>
    /// 共通メッセージ
    /// </summary>
    public class clsCommonMessage
    {
        private clsMstData cMst = null;         // マスタデータ

        public clsCommonMessage(clsMstData sMst)
        {
            // The reference is stored as given; cases 1000, 1001 and 1004 read TitleName through
            // it each time they are called.
            cMst = sMst;
        }

        /// <summary>
        /// メッセージコードの取得
        /// </summary>
        public string MessageCode(int iNo)
        {
            // The number is padded to four digits: 2002 gives "MSG2002" and 5 gives "MSG0005",
            // while 12345 keeps all five digits.
            return "MSG" + iNo.ToString("0000");
        }

        /// <summary>
        /// メッセージ文字列の取得
        /// </summary>
        /// <param name="iNo">メッセージ番号</param>
        /// <param name="sValue">埋め込む値</param>
        public string MessageString(int iNo, string sValue)
        {
            switch (iNo)
            {
                case 1000: return cMst.TitleName + "を起動しました Ver." + sValue;
                case 1001: return cMst.TitleName + "を終了しました Ver." + sValue;
                case 1004: return "環境設定を更新しました タイトル名称：" + cMst.TitleName;
                case 1005: return "環境設定ファイルへの書込に失敗しました [" + sValue + "]";
                case 2000: return "通信を開始しました [" + sValue + "]";
                case 2001: return "通信を停止しました [" + sValue + "]";
                case 2002: return "通信開始に失敗しました [" + sValue + "]";
                case 2003: return "通信停止に失敗しました [" + sValue + "]";
                case 9000: return "例外エラーが発生しました [" + sValue + "]";
            }
            // Numbers not listed above return sValue unchanged, so an unknown number still shows
            // the caller's text.
            return sValue;
        }
    }
}
