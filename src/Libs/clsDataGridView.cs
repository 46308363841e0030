/*
 * Extends DataGridView with two helpers: scrolling a given row to the top of the view, and turning
 * a cell style's alignment and wrap setting into TextFormatFlags suited to TextRenderer.
 */
using System.Windows.Forms;

namespace Plclike.Libs
{
    /// <summary>
    /// タブ表示用データグリッド
    /// </summary>
    public class clsDataGridView : DataGridView
    {
        /// <summary>行ヘッダ描画フラグ</summary>
        public int RowHeaderFlag { get; set; } = 0;

        /// <summary>
        /// 指定行を先頭に表示する
        /// </summary>
        public void SetTopRow(int iRow)
        {
            // Out-of-range indexes, including any index on an empty grid, are ignored instead of
            // throwing.
            if (iRow >= 0 && iRow < this.Rows.Count)
            {
                this.FirstDisplayedScrollingRowIndex = iRow;
            }
        }

        /// <summary>
        /// セルスタイルから描画フラグを作成する
        /// </summary>
        public TextFormatFlags MakeFromCellStyle(DataGridViewCellStyle style)
        {
            // SingleLine is the starting point and is kept unless the style asks for wrapping.
            TextFormatFlags flags = TextFormatFlags.SingleLine;
            switch (style.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case DataGridViewContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case DataGridViewContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case DataGridViewContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case DataGridViewContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case DataGridViewContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case DataGridViewContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case DataGridViewContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                // MiddleCenter and NotSet both land here, so text is centred both ways.
                default: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
            }
            if (style.WrapMode == DataGridViewTriState.True)
            {
                // Wrapping swaps SingleLine for WordBreak; for example MiddleLeft with WrapMode
                // True gives VerticalCenter | Left | WordBreak.
                flags = (flags & ~TextFormatFlags.SingleLine) | TextFormatFlags.WordBreak;
            }
            return flags;
        }
    }
}
