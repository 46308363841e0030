/*
 * Hides tab pages and shows them again while keeping their original order. The constructor records
 * each page's starting position. Later calls pick a page by that index and remove it to hide it,
 * or insert it back after the earlier pages that are showing.
 */
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// タブページの表示・非表示管理
    /// </summary>
    public class TabPageManager
    {
        private TabControl cTab = null;         // 対象タブコントロール
        private TabPage[] cPages = null;        // 生成時のタブページ(位置順)

        /// <summary>
        /// 生成時のタブページを記憶する
        /// </summary>
        public TabPageManager(TabControl tTab)
        {
            cTab = tTab;
            cPages = new TabPage[tTab.TabPages.Count];
            for (int i = 0; i < cPages.Length; i++) cPages[i] = tTab.TabPages[i];
        }

        /// <summary>
        /// タブページの表示切替(非表示はタブから外し、表示は元の位置へ戻す)
        /// </summary>
        /// <param name="iIndex">生成時のページ番号</param>
        /// <param name="bVisible">true:表示 false:非表示</param>
        public void ChangeTabPageVisible(int iIndex, bool bVisible)
        {
            TabPage tPage = cPages[iIndex];
            if (bVisible == false)
            {
                cTab.TabPages.Remove(tPage);
                return;
            }
            // Showing a page that is already on the tab does nothing, so no duplicate is inserted.
            if (cTab.TabPages.Contains(tPage)) return;

            // 前にある表示中ページの数を挿入位置とする
            int iPos = 0;
            // Example: pages A, B, C with B and C hidden. Showing C counts only A, so C goes to
            // position 1. Showing B afterwards also gets position 1, which puts it ahead of C.
            for (int i = 0; i < iIndex; i++)
            {
                if (cTab.TabPages.Contains(cPages[i])) iPos++;
            }
            cTab.TabPages.Insert(iPos, tPage);
        }
    }
}
