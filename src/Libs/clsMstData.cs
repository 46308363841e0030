/*
 * Defines the settings tree that clsDataAccess serializes: clsMstData holds general options plus a
 * clsMstTransfer for communication, protocol, serial, Ethernet and log settings and a
 * clsMstUnitLinks with parallel link-unit arrays. Public fields with initializers give the
 * defaults for a new object and for fields missing from the XML. CopyTo fills this instance from
 * another with copies of both sub-objects, so later edits on either side do not reach the other.
 * clsMstTransfer also maps PLC model names to model codes from a fixed table.
 */
using System;
using System.IO.Ports;

namespace Plclike.Libs
{
    /// <summary>
    /// 送受信定義マスタデータ
    /// </summary>
    [Serializable]
    public class clsMstData
    {
        #region "プロパティ"

        /// <summary>通信設定</summary>
        public clsMstTransfer MstTransfer = new clsMstTransfer();
        /// <summary>リンクユニット設定</summary>
        public clsMstUnitLinks MstUnitLinks = new clsMstUnitLinks();

        /// <summary>シリアルNo</summary>
        public int SerialNo = 1;
        /// <summary>タイトル名称</summary>
        public string TitleName = "仮想通信装置";
        /// <summary>通信種別(0:シリアル 1:Ethernet 2:リンクユニット)</summary>
        public int TracsferNo = 0;
        /// <summary>メーカー(0:オムロン 1:三菱)</summary>
        public int MakerNo = 1;
        /// <summary>起動時の通信自動開始</summary>
        public bool AutoMode = false;

        /// <summary>
        /// 通信種別の名称(ログ表示用)
        /// </summary>
        public string TransferName
        {
            get
            {
                if (TracsferNo == 1)
                {
                    return "Ethernet通信(" + MstTransfer.NETMode + " " + MstTransfer.NET_RCV_IPAdr + ":" + MstTransfer.NET_RCV_Port + ")";
                }
                else if (TracsferNo == 2)
                {
                    return "リンクユニット通信[" + MstTransfer.HED_MachineNo + "]";
                }
                return "Serial通信(" + MstTransfer.COMPortName + ")";
            }
        }

        #endregion

        /// <summary>
        /// 指定データをこのインスタンスへ複製する
        /// </summary>
        /// <param name="sMst">複製元</param>
        /// <returns>0:正常</returns>
        public int CopyTo(clsMstData sMst)
        {
            // A shallow copy is enough for clsMstTransfer because its fields are strings, numbers,
            // bools and enums, so nothing shared can be changed in place.
            this.MstTransfer = (clsMstTransfer)sMst.MstTransfer.Clone();
            // clsMstUnitLinks.Clone copies its three arrays, so they are not shared with sMst.
            this.MstUnitLinks = sMst.MstUnitLinks.Clone();
            this.SerialNo = sMst.SerialNo;
            this.TitleName = sMst.TitleName;
            this.TracsferNo = sMst.TracsferNo;
            this.MakerNo = sMst.MakerNo;
            this.AutoMode = sMst.AutoMode;
            // The result is always 0; a null sMst throws at the first line instead of returning an
            // error.
            return 0;
        }
    }

    /// <summary>
    /// 通信設定
    /// </summary>
    [Serializable]
    public class clsMstTransfer : ICloneable
    {
        #region "ヘッダ"
        /// <summary>号機No(局番)</summary>
        public string HED_MachineNo = "00";
        /// <summary>FINS 宛先ネットワークアドレス</summary>
        public string HED_DNA = "00";
        /// <summary>FINS 宛先ノードアドレス</summary>
        public string HED_DA1 = "00";
        #endregion

        #region "コマンド"
        /// <summary>メーカー(0:オムロン 1:三菱)</summary>
        public int MakerNo = 1;
        /// <summary>コマンド形式(0:A互換1C 2:QnA 3C …)</summary>
        public int CommandModeNo = 0;
        /// <summary>A互換1Cのコマンド種別("AnA" "Aモード" "AMODE")</summary>
        public string CommandMode = "AnA";
        /// <summary>サムチェック(1:有り)</summary>
        public int CommandModeFlag = 0;
        /// <summary>局番確認(1:有り)</summary>
        public int CommandMachineFlag = 0;
        /// <summary>FINS ネットワークNo確認(1:有り)</summary>
        public int NetworkNoFlag = 0;
        /// <summary>FINS ノードNo確認(1:有り)</summary>
        public int NodeFlag = 0;
        /// <summary>データ形式(0:ASCII 1:バイナリ)</summary>
        public int DataModeNo = 0;
        /// <summary>PLC機種</summary>
        public string PLCModel = "CS/CJ";
        /// <summary>PLCクラス</summary>
        public string PLCClass = "";
        #endregion

        #region "シリアル"
        /// <summary>デリミタ</summary>
        public string COMNewLine = "\r\n";
        /// <summary>書込タイムアウト(ms)</summary>
        public int COMWriteTimeout = 10000;
        /// <summary>ポート名</summary>
        public string COMPortName = "COM1";
        /// <summary>ボーレート</summary>
        public int COMBaudRate = 9600;
        /// <summary>データビット</summary>
        public int COMDataBits = 8;
        /// <summary>パリティ</summary>
        public Parity COMParity = Parity.None;
        /// <summary>ストップビット</summary>
        public StopBits COMStopBits = StopBits.One;
        #endregion

        #region "Ethernet"
        /// <summary>プロトコル("TCP" "UDP")</summary>
        public string NETMode = "TCP";
        /// <summary>受信IPアドレス</summary>
        public string NET_RCV_IPAdr = "127.0.0.1";
        /// <summary>受信ポート</summary>
        public string NET_RCV_Port = "5000";
        #endregion

        #region "ログ・メモリ"
        /// <summary>ログモード(0:通常 1:送受信 2:送受信詳細)</summary>
        public int LogMode = 1;
        /// <summary>ログフォルダ(空はプログラムの隣)</summary>
        public string LogPath = "";
        /// <summary>ログ保存日数</summary>
        public int LogDay = 30;
        /// <summary>起動時のメモリ自動読出</summary>
        public bool MemoryDataReadFlag = false;
        /// <summary>終了時のメモリ自動保存</summary>
        public bool MemoryDataSaveFlag = false;
        #endregion

        #region "PLC機種"
        // 機種名と MM(形式読出)で返す機種コード
        private static readonly string[,] cModelCodes = {
            { "C200H", "12" }, { "C200HS", "12" }, { "C1000H", "10" }, { "C2000H", "11" },
            { "CV500", "20" }, { "CV1000", "21" }, { "CV2000", "22" }, { "CS/CJ", "30" } };

        /// <summary>
        /// 機種名の一覧(通信設定画面の選択肢)
        /// </summary>
        public static string[] GetPLCModelNames()
        {
            // GetLength(0) is the row count, eight here, so names come back in table order
            // starting with C200H.
            string[] sNames = new string[cModelCodes.GetLength(0)];
            for (int i = 0; i < sNames.Length; i++)
            {
                sNames[i] = cModelCodes[i, 0];
            }
            return sNames;
        }

        /// <summary>
        /// 機種コードの取得(不明な機種は CS/CJ)
        /// </summary>
        public string GetPLCModelCode(string sModel)
        {
            for (int i = 0; i < cModelCodes.GetLength(0); i++)
            {
                // Matching is exact and case-sensitive: "CV1000" gives "21", while "cv1000" or an
                // empty name misses every row.
                if (cModelCodes[i, 0] == sModel) return cModelCodes[i, 1];
            }
            // A name not in the table falls back to 30, the CS/CJ code.
            return "30";
        }

        /// <summary>
        /// 複数フレーム応答の1フレームあたりのワード数
        /// </summary>
        /// <param name="iFrame">1:先頭フレーム 2:後続フレーム</param>
        public int GetPLCClassFrame(string sModel, string sClass, int iFrame)
        {
            // The first frame gives 30 words and any other iFrame value 31; clsOmron's C-mode
            // frame lengths of 120 and 124 characters are these counts times four hex digits per
            // word.
            return (iFrame == 1) ? 30 : 31;
        }
        #endregion

        /// <summary>複製</summary>
        public object Clone()
        {
            // A member-wise copy is complete here because no field is a mutable reference.
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// リンクユニット設定
    /// </summary>
    [Serializable]
    public class clsMstUnitLinks
    {
        /// <summary>リンクユニットを使用する</summary>
        public bool LinkMode = false;
        /// <summary>ユニットNo(最大20)</summary>
        public string[] UnitNo = new string[0];
        /// <summary>コメント</summary>
        public string[] LinkComment = new string[0];
        /// <summary>接続</summary>
        public bool[] LinkConnect = new bool[0];

        /// <summary>複製</summary>
        public clsMstUnitLinks Clone()
        {
            clsMstUnitLinks cRet = new clsMstUnitLinks();
            cRet.LinkMode = this.LinkMode;
            // Each array is copied with Array.Clone, so changing an element of the copy leaves the
            // original untouched.
            cRet.UnitNo = (string[])this.UnitNo.Clone();
            cRet.LinkComment = (string[])this.LinkComment.Clone();
            cRet.LinkConnect = (bool[])this.LinkConnect.Clone();
            return cRet;
        }
    }
}
