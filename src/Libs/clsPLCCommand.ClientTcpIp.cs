/*
 * Wraps one accepted TCP socket: a background thread reads whatever arrives, turns it into a
 * string and passes it with the client number to the callback, and DataSend writes replies back
 * over the same stream. The data mode chosen at construction governs both directions: mode 0
 * treats bytes as ASCII text, and any other value exchanges hexadecimal strings converted by
 * clsCommon. Nothing is received until ReceiveStart is called. The thread closes the stream and
 * socket itself when the peer disconnects or a read fails.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Plclike.Libs
{
    public partial class clsPLCCommand
    {
        /// <summary>
        /// TCP 接続クライアント
        /// </summary>
        public class ClientTcpIp
        {
            public Socket objSck = null;
            public NetworkStream objStm = null;

            private int cClientNo = 0;                      // クライアントNo(1～)
            private int cDataModeNo = 0;                    // データ形式(0:ASCII 1:バイナリ)
            private Action<int, string> dgtDataReceived;    // 受信時コールバック(クライアントNo, 受信電文)
            private Thread cThread = null;                  // 受信スレッド
            private clsCommon cCommon = new clsCommon();
            private ASCIIEncoding enc = new ASCIIEncoding();

            /// <summary>
            /// 接続済みソケットの設定(受信は ReceiveStart で開始)
            /// </summary>
            /// <param name="sck">接続済みソケット</param>
            /// <param name="iClientNo">クライアントNo(1～)</param>
            /// <param name="iDataModeNo">データ形式(0:ASCII 1:バイナリ)</param>
            /// <param name="dgtReceived">受信時コールバック</param>
            public ClientTcpIp(Socket sck, int iClientNo, int iDataModeNo, Action<int, string> dgtReceived)
            {
                objSck = sck;
                // The stream is built on the socket as passed, so the socket must already be
                // connected.
                objStm = new NetworkStream(sck);
                cClientNo = iClientNo;
                cDataModeNo = iDataModeNo;
                dgtDataReceived = dgtReceived;
            }

            /// <summary>
            /// 受信開始
            /// </summary>
            public void ReceiveStart()
            {
                cThread = new Thread(ReceiveThread);
                // As a background thread it does not keep the process alive at exit.
                cThread.IsBackground = true;
                cThread.Start();
            }

            /// <summary>
            /// 受信ループ(受信毎にコールバック、切断で終了)
            /// </summary>
            private void ReceiveThread()
            {
                byte[] rcvbuf = new byte[8192];
                try
                {
                    while (true)
                    {
                        // Read returns whatever is available, up to 8192 bytes, so one callback
                        // may carry part of a request or several requests; no framing is done
                        // here.
                        int iSize = objStm.Read(rcvbuf, 0, rcvbuf.Length);
                        // A zero return means the peer closed the connection.
                        if (iSize <= 0) break;      // 相手側切断

                        byte[] rcvBytes = new byte[iSize];
                        Array.Copy(rcvbuf, rcvBytes, iSize);
                        // ASCII は文字列、バイナリは16進文字列で渡す
                        string sRcv;
                        if (cDataModeNo == 0)
                        {
                            sRcv = enc.GetString(rcvBytes);
                        }
                        else
                        {
                            sRcv = cCommon.ConvertByteToHexString(rcvBytes);
                        }
                        // The callback runs on this receive thread, not the UI thread; an
                        // exception thrown from it ends the loop and closes the connection.
                        dgtDataReceived(cClientNo, sRcv);
                    }
                }
                catch (Exception)
                {
                    // 停止時のクローズによる例外は無視
                }
                // 切断したソケットは閉じて空きにする
                objStm.Close();
                // After this point objStm and objSck are closed, and a later DataSend on them
                // throws.
                objSck.Close();
            }

            /// <summary>
            /// 応答電文送信
            /// </summary>
            /// <param name="sData">応答電文(バイナリ時は16進文字列)</param>
            /// <returns>0:正常</returns>
            public int DataSend(string sData)
            {
                byte[] sendBytes;
                if (cDataModeNo == 0)
                {
                    // ASCIIEncoding replaces characters outside ASCII with '?'.
                    sendBytes = enc.GetBytes(sData);
                }
                else
                {
                    // In any mode other than 0 the reply is given as hex text and turned into
                    // bytes by clsCommon before sending.
                    sendBytes = cCommon.ConvertHexToByte(sData);
                }
                objStm.Write(sendBytes, 0, sendBytes.Length);
                // Write failures throw to the caller; a completed write always returns 0.
                return 0;
            }
        }
    }
}
