/*
 * Holds a window's position, size, state, menu-item choices and a maker number, and saves or loads
 * them as XML in a file beside the executable named after the program with ".Location.xml". The
 * public fields are what gets serialized, and their initializers are what a fresh object, and any
 * field missing from the file, receives. Both access methods catch every exception and return -1
 * without giving a reason.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Plclike
{
    /// <summary>
    /// フォーム位置情報
    /// </summary>
    public class clsLocation
    {
        public Point FormPoint = new Point(0, 0);
        public Size FormSize = new Size(715, 500);
        public FormWindowState FormState = FormWindowState.Normal;
        public bool MenuItemLogging = true;
        public bool MenuItemCopy = false;
        public Point MenuItemCopyPoint = new Point(0, 0);
        public bool MenuItemJump = false;
        public Point MenuItemJumpPoint = new Point(0, 0);
        /// <summary>メーカー(商品サイト用)</summary>
        public int MakerNo = 1;

        /// <summary>
        /// メーカーの設定
        /// </summary>
        public void PutMaker(int iMakerNo)
        {
            MakerNo = iMakerNo;
        }
    }

    /// <summary>
    /// フォーム位置情報ファイル(プログラムの隣の XML)
    /// </summary>
    public class clsLocationAccess
    {
        private string cFileName = "";          // 位置情報ファイル

        public clsLocationAccess() : this(0, Path.GetFileName(Application.ExecutablePath))
        {
        }

        public clsLocationAccess(int iLinkProgram, string sProgramName)
        {
            // For "Tool.exe" this gives Tool.Location.xml in the startup folder, so it sits beside
            // the settings file Tool.xml without clashing with it.
            cFileName = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(sProgramName) + ".Location.xml");
        }

        /// <summary>
        /// 位置情報の読込
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public int GetLocationXML(ref clsLocation cLocation)
        {
            try
            {
                using (FileStream fs = new FileStream(cFileName, FileMode.Open, FileAccess.Read))
                {
                    // cLocation is replaced only after a successful read; a missing file or bad
                    // XML leaves the caller's object unchanged.
                    cLocation = (clsLocation)new XmlSerializer(typeof(clsLocation)).Deserialize(fs);
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 位置情報の書込
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public int PutLocationXML(clsLocation cLocation)
        {
            try
            {
                // FileMode.Create truncates an existing file before writing, so the earlier
                // contents are gone even if serialization then fails.
                using (FileStream fs = new FileStream(cFileName, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(clsLocation)).Serialize(fs, cLocation);
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }
    }
}
