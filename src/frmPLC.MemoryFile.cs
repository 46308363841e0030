/*
 * Saves and loads every memory table as a text file. The file has a header line naming the format
 * and maker number, then one line per grid row with the tab name, row number and ten words.
 * Loading parses and checks the whole file into a buffer before touching any grid, so a bad file
 * leaves the tables as they were. GetMemoryFilePath picks the default file beside the executable,
 * the remembered current file, or asks the user; only non-default saves and loads change the
 * remembered file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Plclike.Libs;

namespace PlclikeTM
{
    /// <summary>
    /// メモリデータのファイル保存・読込
    /// </summary>
    public partial class frmPLC : Form
    {
        #region "定数"

        // メモリデータファイル(1行目:見出しとメーカー番号、以降:タブ名,行番号,10ワード)
        private const string defMemoryFileHeader = "PlclikeTM MEMORY";
        private const string defMemoryFileDefault = "PlclikeTM_Memory.txt";        // 自動読込・保存用(プログラムと同じ場所)
        private const string defMemoryFileFilter = "メモリデータ(*.txt)|*.txt|すべてのファイル(*.*)|*.*";

        #endregion
        #region "ローカルプロパティ"

        private string cMemoryFileName = "";            // 現在のメモリデータファイル

        #endregion
        #region "メモリデータファイル"

        /// <summary>
        /// メモリデータの保存
        /// </summary>
        /// <param name="iFlag">0:既定ファイル 1:現在のファイル(未指定時は名前を問合せ) 2:名前を付けて保存</param>
        /// <returns>0:正常 -1:中止 -2:エラー</returns>
        private int MemoryFileSave(int iFlag)
        {
            string sPath = GetMemoryFilePath(iFlag, svFDlg);
            if (sPath == "")
            {
                return -1;
            }

            try
            {
                List<string> lLines = new List<string>();
                // For maker 1 the first data line reads D,0 followed by ten comma-separated words.
                // The trailing new row of each grid is skipped.
                lLines.Add(defMemoryFileHeader + "," + cMst.MakerNo);
                for (int iTab = 0; iTab < cLst.Length; iTab++)
                {
                    string sTab = tControl2.TabPages[iTab].Text;
                    for (int iRow = 0; iRow < cLst[iTab].Rows.Count - 1; iRow++)
                    {
                        string sLine = sTab + "," + iRow;
                        for (int iCol = 1; iCol <= 10; iCol++)
                        {
                            sLine += "," + cLst[iTab].Rows[iRow].Cells[iCol].Value;
                        }
                        lLines.Add(sLine);
                    }
                }
                // All lines are written in one call with m_EncBase, the same encoding
                // MemoryFileRead uses.
                File.WriteAllLines(sPath, lLines.ToArray(), m_EncBase);
            }
            catch (Exception ex)
            {
                ErrNo = ex.HResult;
                ErrMsg = ex.Message;
                DspLogPrint("", "メモリデータの保存に失敗しました！[" + sPath + "][" + ErrMsg + "]", defLogError);
                return -2;
            }

            // The automatic default file never becomes the current file, so a later plain Save
            // still asks for a name if none was chosen.
            if (iFlag != 0)
            {
                cMemoryFileName = sPath;
            }
            DspLogPrint("", "メモリデータを保存しました[" + sPath + "]", defLogNormal);
            return 0;
        }

        /// <summary>
        /// メモリデータの読込(ファイルに誤りがあれば表は変更しない)
        /// </summary>
        /// <param name="iFlag">0:既定ファイル 1:現在のファイル(未指定時は名前を問合せ) 2:ファイルを問合せ</param>
        /// <returns>0:正常 -1:中止 -2:エラー</returns>
        private int MemoryFileRead(int iFlag)
        {
            string sPath = GetMemoryFilePath(iFlag, opFDlg);
            if (sPath == "")
            {
                return -1;
            }

            // 全表の読込値(ファイルにない行は"0000")
            string[][,] sData = new string[cLst.Length][,];
            try
            {
                string[] sLines = File.ReadAllLines(sPath, m_EncBase);
                // The header must match exactly, including the maker number, so a file saved under
                // another maker's table layout is rejected.
                if (sLines.Length == 0 || sLines[0] != defMemoryFileHeader + "," + cMst.MakerNo)
                {
                    throw new FormatException("メモリデータのファイルではないか、メーカーが異なります");
                }

                for (int iTab = 0; iTab < cLst.Length; iTab++)
                {
                    sData[iTab] = new string[cLst[iTab].Rows.Count - 1, 10];
                }

                for (int i = 1; i < sLines.Length; i++)
                {
                    string[] sItems = sLines[i].Split(',');
                    int iTab = -1;
                    int iRow = -1;
                    if (sItems.Length == 12)
                    {
                        iTab = GetMemoryTabIndex(sItems[0]);
                        iRow = cCommon.ConvStringToNumber(sItems[1], -1);
                    }
                    // iRow stays -1 when the field count is not twelve. The short-circuit order
                    // means sData[iTab] is indexed only for a known tab, and rows beyond the
                    // grid's data rows (0 to 999) are rejected.
                    if (iTab < 0 || iRow < 0 || iRow >= sData[iTab].GetLength(0))
                    {
                        throw new FormatException((i + 1) + "行目が不正です");
                    }
                    for (int iCol = 0; iCol < 10; iCol++)
                    {
                        string sWord = sItems[iCol + 2];
                        // Each word must be four characters that convert without a negative
                        // result; lower-case input such as 0abc is stored as 0ABC. When a row
                        // appears twice, the later line wins.
                        if (sWord.Length != 4 || cCommon.Conv16to10(sWord) < 0)
                        {
                            throw new FormatException((i + 1) + "行目が不正です");
                        }
                        sData[iTab][iRow, iCol] = sWord.ToUpper();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrNo = ex.HResult;
                ErrMsg = ex.Message;
                DspLogPrint("", "メモリデータの読込に失敗しました！[" + sPath + "][" + ErrMsg + "]", defLogError);
                return -2;
            }

            // 表の置換え(変わるセルのみ書込)
            for (int iTab = 0; iTab < cLst.Length; iTab++)
            {
                for (int iRow = 0; iRow < sData[iTab].GetLength(0); iRow++)
                {
                    for (int iCol = 0; iCol < 10; iCol++)
                    {
                        // Comparing first means only cells whose text differs are assigned.
                        string sWord = sData[iTab][iRow, iCol] ?? "0000";
                        DataGridViewCell cCell = cLst[iTab].Rows[iRow].Cells[iCol + 1];
                        if ((string)cCell.Value != sWord)
                        {
                            cCell.Value = sWord;
                        }
                    }
                }
            }

            if (iFlag != 0)
            {
                cMemoryFileName = sPath;
            }
            DspLogPrint("", "メモリデータを読込みました[" + sPath + "]", defLogNormal);
            return 0;
        }

        /// <summary>
        /// 使用するファイル名の決定
        /// </summary>
        /// <param name="iFlag">0:既定ファイル 1:現在のファイル(未指定時は問合せ) 2:問合せ</param>
        /// <param name="dlgFile">問合せに使うダイアログ</param>
        /// <returns>ファイル名(中止時は"")</returns>
        private string GetMemoryFilePath(int iFlag, FileDialog dlgFile)
        {
            // Flag 0 never shows a dialog. Flag 1 with no remembered file falls through to the
            // dialog just like flag 2.
            if (iFlag == 0)
            {
                return Path.Combine(Application.StartupPath, defMemoryFileDefault);
            }
            if (iFlag == 1 && cMemoryFileName != "")
            {
                return cMemoryFileName;
            }

            dlgFile.Filter = defMemoryFileFilter;
            // Only the file-name part is preset, and an empty remembered name presets an empty
            // name. Cancelling returns "", which callers turn into -1.
            dlgFile.FileName = Path.GetFileName(cMemoryFileName);
            if (dlgFile.ShowDialog(this) != DialogResult.OK)
            {
                return "";
            }
            return dlgFile.FileName;
        }

        /// <summary>
        /// タブ名から表の番号を取得
        /// </summary>
        /// <returns>表の番号(該当なしは-1)</returns>
        private int GetMemoryTabIndex(string sTab)
        {
            // Tab text is compared exactly, and because cLst and the tab pages share indexes, the
            // page position is the table number.
            for (int iTab = 0; iTab < cLst.Length; iTab++)
            {
                if (tControl2.TabPages[iTab].Text == sTab)
                {
                    return iTab;
                }
            }
            return -1;
        }

        /// <summary>
        /// [ファイル]メモリデータを開く
        /// </summary>
        private void MenuItemMemoryOpen_Click(object sender, EventArgs e)
        {
            MemoryFileRead(2);
        }

        /// <summary>
        /// [ファイル]メモリデータを保存
        /// </summary>
        private void MenuItemMemorySave_Click(object sender, EventArgs e)
        {
            MemoryFileSave(1);
        }

        /// <summary>
        /// [ファイル]メモリデータに名前を付けて保存
        /// </summary>
        private void MenuItemMemorySaveAs_Click(object sender, EventArgs e)
        {
            MemoryFileSave(2);
        }

        #endregion
    }
}
