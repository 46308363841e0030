/*
 * Reads and writes the clsMstData settings as XML in a file beside the executable, named after the
 * program with a .xml extension. Both methods report failure by returning -1 and putting the file
 * path and exception message into ErrorMessage. Each call clears ErrorMessage first, so it only
 * describes the most recent call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Plclike.Libs
{
    /// <summary>
    /// 環境設定ファイル(プログラムの隣の XML)
    /// </summary>
    public class clsDataAccess
    {
        #region "プロパティ"

        /// <summary>読込・書込に失敗した理由</summary>
        public string ErrorMessage = "";

        private string cFileName = "";          // 環境設定ファイル

        #endregion

        /// <summary>
        /// The default constructor uses the running executable's own file name, so for Tool.exe the
        /// settings live in Tool.xml in the startup folder.
        /// </summary>
        public clsDataAccess() : this(0, Path.GetFileName(Application.ExecutablePath))
        {
        }

        /// <summary>
        /// 環境設定ファイルの指定
        /// </summary>
        /// <param name="iLinkProgram">1:連動プログラムからの起動</param>
        /// <param name="sProgramName">実行ファイル名(拡張子を .xml にしたものを使う)</param>
        public clsDataAccess(int iLinkProgram, string sProgramName)
        {
            // Only the base name matters here: "Tool.exe" and "Tool" both give Tool.xml next to
            // the executable.
            cFileName = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(sProgramName) + ".xml");
        }

        /// <summary>
        /// 環境設定の読込
        /// </summary>
        /// <returns>0:正常 -1:異常(ErrorMessageに理由)</returns>
        public int GetMstDataXML(ref clsMstData sMst)
        {
            ErrorMessage = "";
            try
            {
                // デリミタ(改行だけの文字列)が消えないよう空白を読み飛ばさない
                using (XmlReader xr = XmlReader.Create(cFileName, new XmlReaderSettings() { IgnoreWhitespace = false }))
                {
                    // sMst is replaced only after deserialization succeeds, so on failure the
                    // caller's object is left as it was; fields absent from the XML keep the
                    // defaults from clsMstData's initializers.
                    sMst = (clsMstData)new XmlSerializer(typeof(clsMstData)).Deserialize(xr);
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = cFileName + " : " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 環境設定の書込
        /// </summary>
        /// <returns>0:正常 -1:異常(ErrorMessageに理由)</returns>
        public int PutMstDataXML(clsMstData sMst)
        {
            ErrorMessage = "";
            try
            {
                // デリミタの CR・LF は文字参照で書く(読込時に改行が正規化されないように)
                using (XmlWriter xw = XmlWriter.Create(cFileName, new XmlWriterSettings() { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                {
                    // XmlWriter.Create overwrites any existing file at cFileName.
                    new XmlSerializer(typeof(clsMstData)).Serialize(xw, sMst);
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = cFileName + " : " + ex.Message;
                return -1;
            }
        }
    }
}
