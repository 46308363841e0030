/*
 * Opens and closes the form's network receiver, either a TCP listener served by ServerThread or a
 * UdpClient read by a background thread. It also handles each received message: StartLinkEvents
 * shows it, hands it to SetCommandData, writes the log lines and chooses the reply text. Both the
 * received text and the reply text are shown with control characters written as tags, and the
 * display update is moved onto the UI thread. CheckRecvCmdCMODE and CheckRecvCmdFINS take a frame
 * apart into sCmd fields; on a rejected frame they build an error reply in sSendCommand and put
 * the error text in ErrMsg. The device-number helpers choose decimal or hexadecimal text from the
 * Tag of a tab in tControl2.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Plclike.Libs;
using Plclike.Libs.Forms;
using Plclike.Libs.Modules;

namespace PlclikeTM
{
	public partial class frmPLC:System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Returns 0 when the socket and its reader thread have started, or -2 with the exception
		/// text in ErrMsg when any step throws, such as a bad address or port, a port already in
		/// use, or a failed thread start.
		/// </summary>
		private int SocketOpen()
		{
			int iReturn = -1;
			
			ErrClear();

			try
			{
                // The comparison is exact and case-sensitive, so any NETMode other than "TCP"
                // takes the UDP branch.
                if (cMst.MstTransfer.NETMode == "TCP")
				{
					_ipaddr = IPAddress.Parse(cMst.MstTransfer.NET_RCV_IPAdr.Trim());
					_iPortNo = int.Parse(cMst.MstTransfer.NET_RCV_Port.Trim());
					_ipep = new IPEndPoint(_ipaddr, _iPortNo);
					
					myListener = new TcpListener(_ipep);
					myListener.Start();
					
					ThreadStart ts = new ThreadStart(ServerThread);
					// This thread is left as a foreground thread, unlike the UDP reader, so the
					// process stays alive while ServerThread runs.
					Thread MyThread = new Thread(ts);
					MyThread.Start();
				}
				else
				{
					string sPortNo = cMst.MstTransfer.NET_RCV_Port;
					int iRcvPortNo = 0;
					iRcvPortNo = int.Parse(sPortNo);
					// A port of zero or below falls back to the value already in _iPortNo, which
					// the TCP branch stores; text that is not a number still throws and is caught
					// below as -2.
					if (iRcvPortNo <= 0)
					{
						iRcvPortNo = _iPortNo;
					}
					_UDP = new UdpClient(iRcvPortNo);
					
					//UDPオープン

					tUdpReceive = new Thread(_udp_DataReceived);
					// As a background thread, the UDP reader does not keep the process alive on
					// exit.
					tUdpReceive.IsBackground = true;
					tUdpReceive.Start();
				}


                // This line is reached only if every step above succeeded, so the menu state is
                // left unchanged on failure.
                DspMenuItem(1);
				iReturn = 0;
            }
			catch (Exception ex)
			{
				iReturn = -2;
				ErrNo = iReturn;
				ErrMsg = ex.Message;
			}
			return iReturn;
		}


		
		/// <summary>
		/// Returns 0 or -2 with ErrMsg set, like SocketOpen. The branch is chosen by the current
		/// NETMode, not by the branch that SocketOpen took.
		/// </summary>
		private int SocketClose()
		{
			int iReturn = -1;
			
			try
			{
				if (cMst.MstTransfer.NETMode == "TCP")
				{
					if ((myListener != null))
					{
						// The listener stops accepting new clients before the existing connections
						// are closed.
						myListener.Stop();
						
						//切断
						for (int i = 0; i <= (myClient.GetLength(0) - 1); i++)
						{
							// Null slots and slots already disconnected are skipped; for each
							// connected client the stream is closed before its socket.
							if ((myClient[i] != null) && (myClient[i].objSck.Connected == true))
							{
								myClient[i].objStm.Close();
								myClient[i].objSck.Close();
							}
						}
					}
				}
				else
				{
					if ((tUdpReceive != null))
					{
						tUdpReceive.Abort();
					}
					if ((_UDP != null))
					{
						_UDP.Close();
					}
				}

                // DspMenuItem(0) runs only when no close step threw.
                DspMenuItem(0);
				iReturn = 0;
            }
			catch (Exception ex)
			{
				iReturn = -2;
				ErrNo = iReturn;
				ErrMsg = ex.Message;
			}
			return iReturn;
		}


		/// <summary>
		/// SetCommandData gets cRecvMess by ref and may rewrite it; the rewritten text becomes the
		/// reply. Its code 0 returns 0, and -1 returns -1 at once with an empty reply. A thrown
		/// exception, or a code of -4, returns -2 with no reply. Every other code returns 1 with a
		/// reply.
		/// </summary>
		public int StartLinkEvents(string sCommand, ref string sSendCommand)
		{
			//Attr=受信コマンド
			//Attr=送信コマンド
			int intReturn = -1;

            // This is set to 1 only when the received line was logged at normal level, so the
            // [SND] line is logged only in that case.
            int intLogMode = -1;
            string cRecvMess = sCommand;
			//RecvMessageはCRで分断されているため、プログラム内で使用するMessageを作成する
			string sRecvLog = sCommand;
			
			string Command = "";
			string Log = "";
			
			sSendCommand = "";
			
			try
			{
				//1-5-3　受信データの表示
				SetRecvMessage(cRecvMess);

                //1-5-4　受信電文の編集
                //PLC電文の解析
                intReturn = SetCommandData(ref cRecvMess, ref cMultiRcvStr, -1);
				// Code 1 logs the receive when LogMode is 1 or more. Codes -2 and -3 log the error
				// and the receive. Codes 2 and 3 log only the error. Any other code, 0 included,
				// falls to the last branch.
				if (intReturn == 1)
				{
                    if (cMst.MstTransfer.LogMode >= 1)
					{
						Log = "[RCV]>" + sRecvLog;
						
						DspLogPrint("", Log, 2);
						intLogMode = 1;
					}
				}
				else if (intReturn == -1)
				{
					Log = ErrMsg;
					DspLogPrint("", Log, defLogError);
                    Log = "[RCV]>" + sRecvLog;
					DspLogPrint("", Log, 2);

					// This early return leaves sSendCommand empty, so nothing is sent back for a
					// code of -1.
					return intReturn;
				}
                else if (intReturn == -2 || intReturn == -3)
                {
                    Log = ErrMsg;
                    DspLogPrint("", Log, defLogError);
                    Log = "[RCV]>" + sRecvLog;
                    DspLogPrint("", Log, 2);
                }
                else if (intReturn == 2 || intReturn == 3)
                {
                    Log = ErrMsg;
                    DspLogPrint("", Log, defLogError);
                }
                else
                {
                    // This branch needs LogMode 2, while code 1 above logs at LogMode 1 or higher.
                    if (cMst.MstTransfer.LogMode == 2)
                    {
                        Log = "[RCV]>" + sRecvLog;
                        DspLogPrint("", Log, 2);
                        intLogMode = 1;
                    }
                    //要求コマンドの表示
                    SetSendMessage(cRecvMess);
                }
            }
            catch (Exception ex)
			{
				sRecvLog = ex.Message;
				// -4 marks a thrown exception for the mapping below. sRecvLog now holds the
				// exception message, so the error log shows that message instead of the received
				// text.
				intReturn = -4;
			}
			
			if (intReturn == 0)
			{
				sSendCommand = cRecvMess;
				if (intLogMode == 1)
				{
					Log = "[SND]>" + sSendCommand;
					DspLogPrint("", Log, 1);
				}
			}
			else if (intReturn != -4)
			{
				// Every code that still needs a reply, other than the normal 0, is folded into 1
				// for the caller.
				intReturn = 1;
				sSendCommand = cRecvMess;
				if (intLogMode == 1)
				{
					Log = "[SND]>" + sSendCommand;
					DspLogPrint("", Log, 1);
				}
			}
			else
			{
				intReturn = -2;
				// A failure while logging is swallowed so that the -2 result is still returned.
				try
				{
					//Monitor1表示
					Log = sRecvLog;
					DspLogPrint("", Log, defLogError);
                    Log = "[RCV]" + sRecvLog;
					DspLogPrint("", Log, defLogError);
				}
				catch
				{
				}
			}
			
			return intReturn;
		}
		
		/// <summary>
		/// When called off the UI thread, SetRecvMessageSub runs asynchronously through the
		/// delegate's BeginInvoke and then moves itself onto the UI thread with Invoke, so the
		/// caller does not wait on the UI. The converted text is empty only when sMsg is empty; in
		/// that case the original text is kept.
		/// </summary>
		private void SetRecvMessage(string sMsg)
		{
			
			string sMess = GetMessageDisplayText(sMsg);
			if (!string.IsNullOrEmpty(sMess))
			{
				sMsg = sMess;
			}
			
			if (txtRecv.InvokeRequired)
			{
				SetTextCallback del = SetRecvMessageSub;
				del.BeginInvoke(sMsg, null, null);
			}
			else
			{
				SetRecvMessageSub(sMsg);
			}
		}
		
		private void SetRecvMessageSub(string sMsg)
		{
			if (txtRecv.InvokeRequired)
			{
				SetTextCallback del = SetRecvMessageSub;
                this.Invoke(del, new object[] { sMsg });
            }
			else
			{
				txtRecv.Text = sMsg;
			}
			
			SetRecvLED(2);
		}
		
		private void SetSendMessage(string sMsg)
		{
			
			//受信文字の制御コード変換
			string sMess = GetMessageDisplayText(sMsg);
			if (!string.IsNullOrEmpty(sMess))
			{
				sMsg = sMess;
			}
			
			if (txtSend.InvokeRequired)
			{
				SetTextCallback del = SetSendMessageSub;
				del.BeginInvoke(sMsg, null, null);
			}
			else
			{
				SetSendMessageSub(sMsg);
			}
		}
		
		private void SetSendMessageSub(string sMsg)
		{
			if (txtSend.InvokeRequired)
			{
				SetTextCallback del = SetSendMessageSub;
                this.Invoke(del, new object[] { sMsg });
            }
			else
			{
				txtSend.Text = sMsg;
			}
			
			SetSendLED(2);
		}
		
		/// <summary>
		/// Each character is compared with the _PLCOmron control strings in this order, and the
		/// first match wins. A character equal to CommandCR becomes "&lt;CR&gt;", for example. A
		/// constant longer than one character can never match, because each comparison uses a
		/// one-character substring. sMsg must not be null, since sMsg.Length is read first.
		/// </summary>
		private string GetMessageDisplayText(string sMsg)
		{
			StringBuilder sMess = new StringBuilder();
			string cRet = "";
			
			for (int i = 0; i <= sMsg.Length - 1; i++)
			{
				if (sMsg.Substring(i, 1) == _PLCOmron.CommandSTX)
				{
					sMess.Append("<STX>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandETX)
				{
					sMess.Append("<ETX>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandACK)
				{
					sMess.Append("<ACK>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandNAK)
				{
					sMess.Append("<NAK>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandCL)
				{
					sMess.Append("<CL>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandENQ)
				{
					sMess.Append("<ENQ>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandCR)
				{
					sMess.Append("<CR>");
				}
				else if (sMsg.Substring(i, 1) == _PLCOmron.CommandLF)
				{
					sMess.Append("<LF>");
				}
				else
				{
					sMess.Append(sMsg.Substring(i, 1));
				}
			}
			
			if (!(sMess is null))
			{
				cRet = sMess.ToString();
			}
			
			return cRet;
		}
		
		public int IsOpen
		{
			get
			{
				return cBootFlag;
			}
		}
		public int IsLoad
		{
			get
			{
				return cFormLoad;
			}
		}

		/// <summary>
		/// Return codes: -1 for an empty frame or a bad first character, with reply code "14". 1
		/// for a frame left blank once the newline is removed, or for a continuation of a
		/// multi-frame receive. 2 when that continuation carries "XZ" or "**". -2 for a bad
		/// delimiter or a bad FCS. -3 for a new "@" frame during a multi-frame send. 3 or 4 for a
		/// split write block. 0 otherwise. sCmd[0] and sCmd[1] hold characters 1–2 and 3–4 of the
		/// frame.
		/// </summary>
		int CheckRecvCmdCMODE(string sRecvCommand, ref string sSendCommand, ref string[] sCmd, clsMstData sMst, string sMultiRcv, string sMultiSnd)
		{
			int iReturn = 0;
			int cRet = -1;
			string sRCode = "";
			string sFCS = "";
			
			clsPLCCommand.clsOmron.SV_OMRON_MODE mode = clsPLCCommand.clsOmron.SV_OMRON_MODE.CMODE;
			
			//コマンド文字列がない場合
			if (sRecvCommand == "")
			{
				sSendCommand = _PLCOmron.MakeSendCmd(sMst.MstTransfer.HED_MachineNo, "", "14", mode);
				ErrMsg = "コマンド文字列がありません";
				return cRet;
			}

            //改行コードを外す
            if (sRecvCommand.Length >= sMst.MstTransfer.COMNewLine.Length && sRecvCommand.Substring(sRecvCommand.Length - sMst.MstTransfer.COMNewLine.Length, sMst.MstTransfer.COMNewLine.Length) == sMst.MstTransfer.COMNewLine)
            {
                sRecvCommand = sRecvCommand.Substring(0, sRecvCommand.Length - sMst.MstTransfer.COMNewLine.Length);
            }
            else
            {
                // When the configured newline is not found, a trailing CR, LF or CRLF is removed,
                // then one more trailing CRLF. For example, "abc\r\n\r\n" becomes "abc".
                if (sRecvCommand.Length >= 1)
                {
                    if (sRecvCommand.Substring(sRecvCommand.Length - 1, 1) == "\r")
                    {
                        sRecvCommand = sRecvCommand.Substring(0, sRecvCommand.Length - 1);
                    }
                    else if (sRecvCommand.Substring(sRecvCommand.Length - 1, 1) == "\n")
                    {
                        sRecvCommand = sRecvCommand.Substring(0, sRecvCommand.Length - (sRecvCommand.EndsWith("\r\n") ? 2 : 1));
                    }
                }
                //※ただし、\r\nが入るとCRとLFで２つ取れるので改行コードを取る
                if (sRecvCommand.Length >= 2)
                {
                    if (sRecvCommand.Substring(sRecvCommand.Length - 2, 2) == "\r\n")
                    {
                        sRecvCommand = sRecvCommand.Substring(0, sRecvCommand.Length - 2);
                    }

                }
            }

            //改行コードを取ると空行になる場合はリターン
            if (sRecvCommand == "")
			{
				cRet = 1;
				return cRet;
			}
			if (!string.IsNullOrEmpty(sMultiRcv))
			{
                //レスポンス電文の判断は以下の通り
                //・XZ＝エラー発生
                //・＊＊＝コマンド受付ＯＫ，残り送信データ分割伝送中
				try
				{
					// A frame shorter than five characters throws here and gets an empty code,
					// which is then treated as a request to continue (1).
					sRCode = sRecvCommand.Substring(3, 2);
				}
				catch
				{
					sRCode = "";
				}
				if (sRCode == "XZ" || sRCode == "**")
				{
					cRet = 2;
				}
				else
				{
					//分割伝送要求
					cRet = 1;
				}
				
				//残り送信データの送信要求へ
				return cRet;
			}

            // A first character other than "@" is accepted only while a multi-frame send is
            // pending; then the header fields are read from the stored first frame in sMultiSnd.
            if (sRecvCommand.Substring(0, 1) != "@")
			{
				if (string.IsNullOrEmpty(sMultiSnd))
				{
					sSendCommand = _PLCOmron.MakeSendCmd(sMst.MstTransfer.HED_MachineNo, "", "14", mode);
					ErrMsg = "先頭文字が不正です";
					return cRet;
				}
				else
				{
					iReturn = 1;
				}
			}
			
			if (iReturn == 1)
			{
				sCmd[0] = sMultiSnd.Substring(1, 2);
				sCmd[1] = sMultiSnd.Substring(3, 2);
			}
			else
			{
				sCmd[0] = sRecvCommand.Substring(1, 2);
				sCmd[1] = sRecvCommand.Substring(3, 2);
			}
			// The last character is the terminator. "*" ends a full frame, while any other
			// terminator marks a split block.
			sRCode = sRecvCommand.Substring(sRecvCommand.Length - 1, 1);
			if (sRCode != "*")
			{
				//‘*’以外のデリミタは指定ＫＩの場合のみ存在
				if (sCmd[1] == "WR" | sCmd[1] == "WD" | sCmd[1] == "WE")
				{
					if (!string.IsNullOrEmpty(sMultiSnd))
					{
						cRet = 4;
					}
					else
					{
						cRet = 3;
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(sMultiSnd))
					{
						//要求（複数行）
						if (sRecvCommand.Substring(0, 1) != "@")
						{
							cRet = -3;
						}
						else
						{
							cRet = 0;
						}
					}
					else
					{
						cRet = -2;
					}
				}
				if (cRet == -3)
				{
					//複数伝送で先頭文字が不正な場合
					sSendCommand = _PLCOmron.MakeSendCmd(sCmd[0], sCmd[1], "A5", mode);
					ErrMsg = "伝送データに置数データエラー発生のためアボート [" + sRCode + "]";
					cRet = -2;
					return cRet;
				}
				else if (cRet < 0)
				{
					sSendCommand = _PLCOmron.MakeSendCmd(sCmd[0], sCmd[1], "14", mode);
					ErrMsg = "デリミタが不正です [" + sRCode + "]";
					cRet = -2;
					return cRet;
				}
			}
			else
			{
				//複数行の処理を追加
				if (!string.IsNullOrEmpty(sMultiSnd))
				{
					//複数行（異常終了）
					if (sRecvCommand.Substring(0, 1) == "@")
					{
						cRet = -3;
					}
					else
					{
						cRet = 4;
					}
				}
			}
			
			//BCCの扱いはデリミタにより異なる
			if (sRecvCommand.Substring(sRecvCommand.Length - 1, 1) == "*")
			{
				iReturn = 3;
			}
			else
			{
				iReturn = 2;
			}
			
			try
			{
				sFCS = sRecvCommand.Substring(sRecvCommand.Length - iReturn, 2);
			}
			catch
			{
				sFCS = "";
			}
			// The FCS is checked only when CommandModeFlag is 1; a mismatch replies with code
			// "13".
			if (sMst.MstTransfer.CommandModeFlag == 1)
			{
				sRCode = sRecvCommand.Substring(0, sRecvCommand.Length - iReturn);
				sRCode = _PLCOmron.GetFCSCheck(sRCode);
				if (sFCS != sRCode)
				{
					sSendCommand = _PLCOmron.MakeSendCmd(sCmd[0], sCmd[1], "13", mode);
					ErrMsg = "FCSが不正です";
					cRet = -2;
					return cRet;
				}
			}
			// Negative codes still set at this point, such as -1 from the "*" branch, have passed
			// the FCS check and are reported as plain success (0). -3 (a new "@" frame during a
			// multi-frame transfer) is returned so the caller ends that transfer.
			if (cRet <= 0 && cRet != -3)
			{
				cRet = 0;
			}
			
			return cRet;
		}
		/// <summary>
		/// Settings are read from cMst. After the newline is removed, the frame must start with
		/// "80" and be at least 26 characters long, or Substring throws to the caller. The fields
		/// are read at fixed offsets: characters 10–11, 20–23 and 24–25 go to sCmd[0..2], and
		/// characters 6–7 and 8–9 go to sCmd[3..4]. Returns 0 on success, or -1 with reply code
		/// "14".
		/// </summary>
		int CheckRecvCmdFINS(string sRecvCommand, ref string sSendCommand, ref string[] sCmd, clsMstData sMst)
		{
			int cRet = -1;
			
			clsPLCCommand.clsOmron.SV_OMRON_MODE mode = clsPLCCommand.clsOmron.SV_OMRON_MODE.FINS;
			
			//コマンド文字列がない場合
			if (sRecvCommand == "")
			{
				sSendCommand = _PLCOmron.MakeSendCmd(cMst.MstTransfer.HED_MachineNo, "", "14", mode);
				ErrMsg = "コマンド文字列がありません";
				return cRet;
			}
			
			//改行コードを外す
			if (sRecvCommand.Substring(sRecvCommand.Length - cMst.MstTransfer.COMNewLine.Length, cMst.MstTransfer.COMNewLine.Length) == cMst.MstTransfer.COMNewLine)
			{
				sRecvCommand = sRecvCommand.Substring(0, sRecvCommand.Length - cMst.MstTransfer.COMNewLine.Length);
			}
			
			// FinsHeaderMode
			if (sRecvCommand.Substring(0, 2) != "80")
			{
				sSendCommand = _PLCOmron.MakeSendCmd(cMst.MstTransfer.HED_MachineNo, "", "14", mode);
				ErrMsg = "先頭文字が不正です";
				return cRet;
			}
			sCmd[0] = sRecvCommand.Substring(10, 2);
			sCmd[1] = sRecvCommand.Substring(20, 4);
			sCmd[2] = sRecvCommand.Substring(24, 2);
			
			//ICF
			sCmd[3] = sRecvCommand.Substring(6, 2);
			
			//RSV
			sCmd[4] = sRecvCommand.Substring(8, 2);
			
			cRet = 0;
			
			return cRet;
		}
		/// <summary>
		/// Takes the device's first character, or the whole string if it is one character long, and
		/// finds the tControl2 tab whose text matches it. For example, "D100" matches tab "D".
		/// Returns that tab's Tag as text, or "" when the input is empty or no tab matches.
		/// </summary>
		private string ChkDeviceMode(string sDevice)
		{
			
			string sDevName = "";
			string sMode = "";
			
			if (string.IsNullOrEmpty(sDevice))
			{
				return sMode;
			}
			
			if (sDevice.Length >= 2)
			{
				sDevName = sDevice.Substring(0, 1);
			}
			else
			{
				sDevName = sDevice;
			}
			
			for (int i = 0; i <= tControl2.TabPages.Count - 1; i++)
			{
				if (tControl2.TabPages[i].Text == sDevName)
				{
					sMode = tControl2.TabPages[i].Tag.ToString();
					break;
				}
			}
			
			return sMode;
			
		}

		/// <summary>
		/// デバイスの番号を表の書式の文字列にする(10進のデバイスは10進、それ以外は16進大文字)
		/// </summary>
		private string GetDeviceNoText(string sDevice, int iNo)
		{
			// An empty mode means decimal, so 255 gives "255"; any other mode gives the uppercase
			// hex text from Conv10to16.
			return ChkDeviceMode(sDevice) == "" ? iNo.ToString() : cCommon.Conv10to16(iNo).ToUpper();
		}

		/// <summary>
		/// 表の書式のデバイス番号の文字列を数値にする(10進のデバイスは10進、それ以外は16進)
		/// </summary>
		private int GetDeviceNo(string sDevice, string sNo)
		{
			// Reverses GetDeviceNoText, using the same mode to choose decimal or hexadecimal
			// parsing.
			return ChkDeviceMode(sDevice) == "" ? cCommon.ConvStringToNumber(sNo) : cCommon.Conv16to10(sNo);
		}
	}
}
