/*
 * Edits the memory tables held in cLst. One routine resets a whole table to "0000", the set button
 * writes a validated hexadecimal word into the selected data cell of the visible table, and the
 * menu toggles switch between text and bit entry. When direct bit input is on, each bit checkbox
 * change rebuilds the set value from the bits.
 */
using System;
using System.Windows.Forms;

using Plclike.Libs;

namespace PlclikeTM
{
    /// <summary>
    /// メモリ編集(設定値の書込・ビット入力・クリア)
    /// </summary>
    public partial class frmPLC : Form
    {
        #region "メモリ編集"

        /// <summary>
        /// メモリ表1枚のクリア(全データセルを"0000"にする)
        /// </summary>
        /// <param name="iCode">領域コード(10で割った値が表の番号)</param>
        /// <returns>0:正常 -1:エラー</returns>
        private int ReadDataMemory(int iCode)
        {
            int iRet = -1;

            try
            {
                // The table is picked by integer division, so codes 20 to 29 all clear table 2. An
                // index outside cLst throws and is reported through ErrNo and ErrMsg with a -1
                // result.
                clsDataGridView cDGT = cLst[iCode / 10];

                // 最後の追加行は対象外
                for (int iRow = 0; iRow < cDGT.Rows.Count - 1; iRow++)
                {
                    for (int iCol = 1; iCol <= 10; iCol++)
                    {
                        cDGT.Rows[iRow].Cells[iCol].Value = "0000";
                    }
                }
                iRet = 0;
            }
            catch (Exception ex)
            {
                ErrNo = ex.HResult;
                ErrMsg = ex.Message;
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// [↑]設定値を表示中の表の選択セルへ書込
        /// </summary>
        private void cmdMEM_SET_Click(object sender, EventArgs e)
        {
            string sMessage = "";
            // The selected tab index doubles as the cLst index, which relies on InitForm having
            // built both in the same order.
            clsDataGridView cDGT = cLst[tControl2.SelectedIndex];
            DataGridViewCell cCell = cDGT.CurrentCell;

            // データセル(列1～10、追加行以外)のみ書込可能
            if (cCell == null || cCell.ColumnIndex < 1 || cCell.ColumnIndex > 10 || cCell.RowIndex >= cDGT.Rows.Count - 1)
            {
                sMessage = "書込むセルが選択されていません！";
                DspLogPrint("", sMessage, defLogWarning);
                return;
            }

            // 設定値は4桁までの16進数
            int iValue = cCommon.Conv16to10(txtMEM_SET.Text);
            if (iValue < 0 || iValue > 0xFFFF)
            {
                sMessage = "設定値が不正です！[" + txtMEM_SET.Text + "]";
                DspLogPrint("", sMessage, defLogWarning);
                return;
            }

            cCell.Value = cCommon.CatStrLeft(cCommon.Conv10to16(iValue).ToUpper(), 4, '0');
        }

        /// <summary>
        /// ビット入力のチェック変更(2進数直接入力時は設定値へ反映)
        /// </summary>
        private void chkBit_CheckedChanged(object sender, EventArgs e)
        {
            if (MenuItemAsciiInput.Checked == true)
            {
                txtMEM_SET.Text = GetMem2to16Data();
            }
        }

        /// <summary>
        /// Ascii入力と2進数(ビット)入力の切替
        /// </summary>
        private void CngAsciiToTwoInput()
        {
            bool bBit = !pnlBit.Visible;

            pnlBit.Visible = bBit;
            txtAscii.Visible = !bBit;
            MenuItemAsciiChange.Checked = bBit;
        }

        /// <summary>
        /// 2進数直接入力の有効・無効切替
        /// </summary>
        private void CngAsciiToDirectInput()
        {
            MenuItemAsciiInput.Checked = !MenuItemAsciiInput.Checked;
        }

        #endregion
    }
}
