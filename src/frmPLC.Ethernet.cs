/*
 * Accepts TCP connections in a background loop and hands each one to a fixed pool of client slots,
 * where a ClientTcpIp object receives requests and reports them through _tcp_DataReceived. A slot
 * is reused once it is empty or disconnected, a connection beyond the pool size is closed and
 * logged, and the loop ends when stopping the listener makes AcceptSocket throw.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Plclike.Libs;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        #region "Ethernet通信"
        /// <summary>
        /// TCP 接続待ちスレッド
        /// 接続を myClient の空き(先頭から)へ割り当て、空きが無ければ切断する。
        /// 停止(myListener.Stop)で待ちが中断されると終了する。
        /// </summary>
        private void ServerThread()
        {
            TcpListener lsn = myListener;
            string sMessage = "";

            while (true)
            {
                Socket sck = null;
                try
                {
                    sck = lsn.AcceptSocket();
                }
                catch (SocketException)
                {
                    return;     // 停止
                }
                catch (ObjectDisposedException)
                {
                    return;     // 停止
                }

                int iNo = -1;
                // The first null or disconnected slot wins, so a slot freed by a dropped client is
                // reused. For example, with slots 0 and 2 busy and slot 1 disconnected, the new
                // socket goes to slot 1 and gets serial number 2.
                for (int i = 0; i <= (myClient.GetLength(0) - 1); i++)
                {
                    if ((myClient[i] == null) || (myClient[i].objSck.Connected == false))
                    {
                        iNo = i;
                        break;
                    }
                }
                if (iNo < 0)
                {
                    // 接続数上限
                    sck.Close();
                    sMessage = "接続数の上限(" + myClient.GetLength(0).ToString() + ")を超えたため切断しました";
                    DspLogPrint("", sMessage, defLogAlert);
                    continue;
                }
                // 割当後に受信開始(応答先を myClient から引くため)
                myClient[iNo] = new clsPLCCommand.ClientTcpIp(sck, iNo + 1, cMst.MstTransfer.DataModeNo, _tcp_DataReceived);
                myClient[iNo].ReceiveStart();
            }
        }
        #endregion
    }
}
