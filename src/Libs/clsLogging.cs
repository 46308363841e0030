/*
 * Appends tab-separated lines to one UTF-8 log file per day, named yyyyMMdd.log, in a configurable
 * folder. Before the first line of a new day's file is written, .log files older than the
 * retention period are deleted. Every failure, whether creating the folder, pruning or writing, is
 * caught and reported as -1.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Plclike.Libs
{
    /// <summary>
    /// ログファイル出力(1日1ファイル)
    /// </summary>
    public class clsLogging
    {
        private string cLogFolder = "";         // ログフォルダ
        private string cTitleName = "";         // タイトル名称
        private int cLogDay = 0;                // 保存日数(0以下は削除しない)

        public clsLogging(string sLogPath, string sTitleName, string sOption, int iLogDay)
        {
            cTitleName = sTitleName;
            cLogDay = iLogDay;
            // Set through the property so an empty or null path falls back to a Log folder beside
            // the executable.
            LogFolder = sLogPath;
        }

        /// <summary>
        /// ログフォルダ(空はプログラムの隣の Log フォルダ)
        /// </summary>
        public string LogFolder
        {
            get { return cLogFolder; }
            set
            {
                cLogFolder = string.IsNullOrEmpty(value) ? Path.Combine(Application.StartupPath, "Log") : value;
            }
        }

        /// <summary>
        /// その日のログファイルへ1行追記する
        /// </summary>
        public int WriteLogLine(string sLevel, string sCode, string sMsg)
        {
            try
            {
                Directory.CreateDirectory(cLogFolder);
                string sFile = Path.Combine(cLogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Pruning runs only when today's file does not exist yet, which is normally the
                // first line written each day.
                if (!File.Exists(sFile)) DeleteOldLog();
                // The fields are timestamp, title, level, code and message, separated by tabs.
                string sLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + cTitleName + "\t" + sLevel + "\t" + sCode + "\t" + sMsg + Environment.NewLine;
                File.AppendAllText(sFile, sLine, Encoding.UTF8);
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 保存日数を過ぎたログファイルを削除する
        /// </summary>
        private void DeleteOldLog()
        {
            if (cLogDay <= 0) return;
            foreach (string sFile in Directory.GetFiles(cLogFolder, "*.log"))
            {
                // Age is judged by last write time, not by the date in the name: with cLogDay 30,
                // any file last written more than 30 days before now is removed. A failed delete
                // ends the whole write with -1.
                if (File.GetLastWriteTime(sFile) < DateTime.Now.AddDays(-cLogDay)) File.Delete(sFile);
            }
        }
    }
}
