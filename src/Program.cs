/*
 * Starts the Windows Forms application by running frmPLC on the UI thread. It also holds
 * process-wide settings and the callback delegate types that report open/close, word writes and
 * bit writes for a given serial number. ProgramName is taken from the running executable's file
 * name when the class is first used.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Plclike
{
    /// <summary>
    /// プログラム起動クラス
    /// </summary>
    public static class Program
    {
        #region "プロパティ"

        /// <summary>連動起動フラグ(0:単独起動,1:連動プログラムからの起動)</summary>
        public static int LinkProgram = 0;
        /// <summary>実行ファイル名</summary>
        public static string ProgramName = Path.GetFileName(Application.ExecutablePath);
        /// <summary>ライセンス種別(0:試用)</summary>
        public static int LicenseFlag = 0;
        /// <summary>試用時間(分)</summary>
        public static int CycleTime = 30;

        #endregion

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Both rendering settings must be applied before any form is created. Application.Run
            // then blocks until frmPLC closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PlclikeTM.frmPLC());
        }
    }

    /// <summary>
    /// 表示モード
    /// </summary>
    public enum FormMode
    {
        Single
    }

    #region "コールバック定義"
    /// <summary>通信開始・停止の通知</summary>
    public delegate void SetTransferOpenClose(int iSerialNo);
    /// <summary>メモリ書込の通知</summary>
    public delegate void SetTransferMemory(int iSerialNo, string sDevice, string sAddress, string sData);
    /// <summary>メモリBit書込の通知</summary>
    public delegate void SetTransferMemoryBit(int iSerialNo, string sDevice, string sAddress, int iBit, int iValue);
    #endregion
}
