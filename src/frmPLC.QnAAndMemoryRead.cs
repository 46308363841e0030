/*
 * Emulates the answering side of a PLC link: three handlers parse an incoming ASCII frame in 3C,
 * 4C or 2C layout, read or write the emulated device memory held in the cLst grids, and overwrite
 * the ref frame with the reply built by _PLCMitsubishi.MakeSendCmd. Each handler cuts the frame at
 * fixed offsets into serial number, command, operation selector, device code, address and count.
 * It then runs a random word read, word read, bit read, word write or bit write and answers with a
 * data, ACK or NAK reply. Reads go through GetMemoryAddress, which maps a device code to a grid
 * and walks its cells ten per row, and GetMemoryAddressBit, which picks one bit out of a cell's
 * hex text. Successful writes raise cUpdateFlag and fire the dgtTransferMemory or
 * dgtTransferMemoryBit delegates asynchronously, and ChkMemoryValue tests that a string holds only
 * 0–9 and A–F characters.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Plclike.Libs;
using System.Net.Sockets;

namespace PlclikeTM
{
	/// <summary>
	/// エミュレータフォーム
	/// </summary>
	public partial class frmPLC : Form
	{
		#region 三菱PLCエミュレータ

		/// <summary>
		/// 設定したPLCをエミュレートする処理(3C)
		/// </summary>
		/// <param name="sCommand"></param>
		/// <returns></returns>
		private int SetCommandDataQnA_3C(ref string sCommand)
		{
			// Handles a 3C-layout frame at fixed offsets: serial number 1–6, PLC number 7–8,
			// command 9–10, command code 11–14, subcommand 15–18, then device code from 19. It
			// returns 0 after a read reply, 1 after an ACKed write, -2 for an unrecognised
			// command, -3 for a failed read or malformed write data and -4 when a random-read
			// entry cannot be read. When a branch fails without building a reply, sCommand is left
			// exactly as received.
			int iRet = -1;
			string sMemory = "";
			string sTmp = "";
			string SerialNo = "";
			string Sum = "";
			string PLCNo = "";
			string Command = "";
			string sCH = "";

			string sTmpAdr = "";
			string sTmpVal = "";
			int iCH = 0;
			// Counts the line-end characters (0, 1 or 2) so the write branches can cut them off
			// the data; the random-read branch reuses it as its entry count, which does not matter
			// because that branch never reaches the trimming.
			int iZ = 0;
			// Two extra trailing characters are cut from write data when CommandModeFlag is 1,
			// otherwise none.
			int iSumLen = 0;
			int iPos = 0;
			int iVal = 0;

			// 制御番号を記録
			SerialNo = sCommand.Substring(1, 6);

			// 採番
			Sum = sCommand.Substring(3, 2);

			// PLCNoを記録
			PLCNo = sCommand.Substring(7, 2);

			// コマンドを記録
			Command = sCommand.Substring(9, 2);

			// 終端の行末コードを取得
			if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
			{
				// 最後の文字が「0x0A」(改行：\n)だった場合
				iZ++;
				// Only a \r directly before the final \n counts, so \r\n gives 2 while a lone \n
				// or a lone \r gives 1.
				if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
				{
					// 最後の上から2文字目が「0x0D」(改行：\r)だった場合
					iZ++;
				}
			}
			else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
			{
				// 最後の文字が「0x0D」(改行：\r)だった場合
				iZ++;
			}

			// 通信相手先ノード番号
			if (cMst.MstTransfer.CommandModeFlag == 1)
			{
				// クライアントモード(5C/7Cプロトコル)固定値
				iSumLen = 2;
			}

			// 「Sub の先頭アドレス」を取得　(バイナリコード(4 桁) 00H - 09H)
			sTmp = sCommand.Substring(11, 4);

			// 「Sub の先頭アドレス機器指定バイトサイズ」を取得　(バイナリコード(4 桁) 00H - 09H)
			sCH = sCommand.Substring(15, 4);

			// Random word read: the count at 19–20 is parsed as decimal, and each entry is eight
			// characters from offset 23 (two for the device code, six for the address), so entry g
			// starts at 23 + 8g, e.g. the third entry at 39.
			if (sTmp == "0403" && sCH == defClmName02)
			{
				// 【一括読出し(ワードランダム)】⇒【デバイスコードが"*"なしの場合】
				// デバイスワード点数
				sTmp = sCommand.Substring(19, 2);
				// A count that is not a decimal number reads zero entries, which leaves sMemory
				// empty and takes the -3 path below without building a reply.
				if (!int.TryParse(sTmp, out iZ))
				{
					iZ = 0;
				}
				// 最初に書き込むデバイスのオフセット(デバイスの分を、iPosから引くとデバイス番号になる)
				// ワードデバイスを「バイトパック化」します。
				// バイトパック化→Little Indian、nullを省略しない、先頭＋バイト数
				iPos = 23;
				sMemory = "";
				for (int g = 0; g < iZ; g++)
				{
					iPos = 23 + (g * 8);
					sTmp = sCommand.Substring(iPos, 2);
					if (sTmp.Length >= 2)
					{
						// A * as second character means a one-letter device code; otherwise both
						// characters stay as the code, e.g. "D*" followed by "000100" becomes
						// "D000100".
						if (sTmp.Substring(sTmp.Length - 1, 1) == "*")
						{
							// 「xxxx*」⇒最初の１文字を使用
							sTmp = sTmp.Substring(0, 1);
						}
					}
					sTmpAdr = sCommand.Substring(iPos + 2, 6);
					sTmp += sTmpAdr;
					iCH = 1;
					// Each entry reads exactly one cell and its text is appended as is, so the
					// reply data is the entries' values concatenated in request order.
					sTmpVal = GetMemoryAddress(sTmp, iCH);
					// One unreadable entry aborts the whole request with -4 and no reply is built.
					if(string.IsNullOrEmpty(sTmpVal))
					{
						this.ErrMsg = "読出しメモリ定義が不正です。[" + sTmp + sTmpAdr + ":" + iCH.ToString() + "]";
						iRet = -4;
						return iRet;
					}
					sMemory += sTmpVal;
				}
				// 読み出し結果
				if (!string.IsNullOrEmpty(sMemory))
				{
					// 通信相手相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
					iRet = 0;
				}
				else
				{
					this.ErrMsg = "読出しコマンドを失敗しました";
					iRet = -3;
				}
			}
			else if (sTmp == "0401" && sCH == defClmName02)
			{
				// 【データの読出し】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(19, 2);
				// Word read: only the first letter of the device code at 19 is kept, the
				// six-character address follows at 21, and the word count at 27–30 is converted by
				// Conv16to10.
				sTmpAdr = sCommand.Substring(21, 6);
				sCH = sCommand.Substring(27, 4);
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;
				// GetMemoryAddress returns empty if the device code, address or count is invalid
				// or the run does not fit in the grid, so every such request is NAKed.
				sMemory = GetMemoryAddress(sTmp, iCH);
				if (string.IsNullOrEmpty(sMemory))
				{
					// 読出せないアドレスは異常コードを応答する
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "読出しコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "0401" && sCH == defClmName03)
			{
				// 【データの読出し】⇒【デバイスコードが"*"ついている】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(19, 2);
				sTmpAdr = sCommand.Substring(21, 6);
				sCH = sCommand.Substring(27, 4);
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				sMemory = "";
				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					// The first point uses the start bit as is; each later point advances one bit,
					// and after bit 15 the position resets to 0 while the word number is re-read
					// from sTmp and raised by 16, so a run from word 32 bit 15 continues at word
					// 48 bit 0.
					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}
					// 値を確認
					iVal = this.GetMemoryAddressBit(sTmp, iBitNo);
					// A negative result means the cell could not be read or the bit position was
					// out of range; the whole read is NAKed and no partial data is sent.
					if (iVal < 0)
					{
						// 読出せないアドレスは異常コードを応答する
						sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
						this.ErrMsg = "読出しコマンドを失敗しました";
						iRet = -3;
						return iRet;
					}
					// 値を記録
					sMemory += iVal.ToString();
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "1401" && sCH == defClmName02)
			{
				// 【データの書込み】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(19, 2);
				// Word write: same header layout as the word read, with the write data running
				// from offset 31 up to the line end and the optional two trailing characters.
				sTmpAdr = sCommand.Substring(21, 6);
				sCH = sCommand.Substring(27, 4);
				iCH = cCommon.Conv16to10(sCH);

				// 設定したデバイスに先頭以降の値を記録する
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 値を記録する
				try
				{
					// The data length leaves out the 31 header characters, the line end and
					// iSumLen; e.g. a 43-character frame ending in \r\n with iSumLen 2 leaves 43 -
					// 35 = 8 characters, and the count field is replaced by 8 / 4 = 2 words.
					sMemory = sCommand.Substring(31, sCommand.Length - (31 + (iZ + iSumLen)));
					iCH = sMemory.Length / 4;
				}
				catch
				{
					// A negative length from a too-short frame makes Substring throw, which lands
					// here and is then NAKed as empty data.
					sMemory = "";
				}
				if (sMemory == "")
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				// Each word is four characters, so any remainder means the data cannot be split
				// into whole words.
				if (sMemory.Length % 4 != 0)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				// PutMemoryAddress returns 0 on success; the reply then becomes an ACK with no
				// data and the method returns 1.
				iRet = PutMemoryAddress(sTmp, iCH, sMemory);
				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					// cUpdateFlag is only raised from 0 to 1 here, so any other value set
					// elsewhere is left alone.
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
					if (this.dgtTransferMemory!=null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						// BeginInvoke runs the delegate asynchronously with the configured serial
						// number, the device letter and address split from sTmp, and the raw
						// written data; its completion is not waited for.
						this.dgtTransferMemory.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, sMemory, null, null);
					}
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else if (sTmp == "1401" && sCH == defClmName03)
			{
				// 【データの書込み】⇒【デバイスコードが"*"ついている】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(19, 2);
				sTmpAdr = sCommand.Substring(21, 6);
				sCH = sCommand.Substring(27, 4);
				iCH = cCommon.Conv16to10(sCH);

				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 値を記録する
				try
				{
					// Bit write data is one character per point; unlike the word write, the count
					// field stays as sent and the data only has to be at least that long, so extra
					// characters are ignored.
					sMemory = sCommand.Substring(31, sCommand.Length - (31 + (iZ + iSumLen)));
				}
				catch
				{
					sMemory = "";
				}
				if (sMemory.Length < iCH)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					// Only the character 1 writes a 1; any other character writes 0.
					if (sMemory.Substring(g, 1) == "1")
					{
						iVal = 1;
					}
					else
					{
						iVal = 0;
					}

					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}

					// Bits are written one at a time, so a failure stops the loop with the earlier
					// bits already stored and already announced through dgtTransferMemoryBit.
					iRet = PutMemoryAddressBit(sTmp, iBitNo, iVal);

					if (iRet != 0)
					{
						break;
					}
					// 書込んだビットごとに通知する
					if (this.dgtTransferMemoryBit != null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						// Fires once per bit written, with the current word address and the bit
						// position after any carry.
						this.dgtTransferMemoryBit.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, iBitNo, iVal, null, null);
					}
				}

				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else
			{
				// コマンド認証失敗⇒コマンドを見直す必要がある
				// 相手側に異常コードを応答(問題文の受不備を相手に知らせる)
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
				// Any other pair of command code and subcommand is NAKed and returns -2.
				this.ErrMsg = "コマンドを識別できませんでした";
				iRet = -2;
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// 設定したPLCをエミュレートする処理(4C)
		/// </summary>
		/// <param name="sCommand"></param>
		/// <returns></returns>
		private int SetCommandDataQnA_4C(ref string sCommand)
		{
			// Same handling as the 3C handler, but the command field is eight characters at 9–16,
			// so every later offset moves by six: command code 17–20, subcommand 21–24, device
			// code 25, address 27, count 33, write data from 37.
			int iRet = -1;
			string sMemory = "";
			string sTmp = "";
			string SerialNo = "";
			string Sum = "";
			string PLCNo = "";
			string Command = "";
			string sCH = "";

			string sTmpAdr = "";
			string sTmpVal = "";
			int iCH = 0;
			// Line-end count used only by the two write branches to trim the data.
			int iEolLen = 0;
			int iSumLen = 0;
			int iPos = 0;
			int iVal = 0;

			// 制御番号を記録
			SerialNo = sCommand.Substring(1, 6);

			// 採番
			Sum = sCommand.Substring(3, 2);

			// PLCNoを記録
			PLCNo = sCommand.Substring(7, 2);

			// コマンドを記録
			Command = sCommand.Substring(9, 8);

			// 終端の行末コードを取得
			if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
			{
				// 最後の文字が「0x0A」(改行：\n)だった場合
				iEolLen++;
				if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
				{
					// 最後の上から2文字目が「0x0D」(改行：\r)だった場合
					iEolLen++;
				}
			}
			else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
			{
				// 最後の文字が「0x0D」(改行：\r)だった場合
				iEolLen++;
			}

			// 通信相手先ノード番号
			if (cMst.MstTransfer.CommandModeFlag == 1)
			{
				// クライアントモード(5C/7Cプロトコル)固定値
				iSumLen = 2;
			}

			// 「Sub の先頭アドレス」を取得　(バイナリコード(4 桁) 00H - 09H)
			sTmp = sCommand.Substring(17, 4);

			// 「Sub の先頭アドレス機器指定バイトサイズ」を取得　(バイナリコード(4 桁) 00H - 09H)
			sCH = sCommand.Substring(21, 4);
			// Random word read with the count at 25–26 converted by ConvStringToNumber and entries
			// at 29 + 8g; a count below 1 skips the branch body, so the method returns -1 with
			// sCommand unchanged.
			if (sTmp == "0403" && sCH == defClmName02)
			{
				// 【一括読出し(ワードランダム)】⇒【デバイスコードが"*"なしの場合】
				// デバイスワード点数
				iPos = 25;
				sTmp = sCommand.Substring(25, 2);
				// 最初に書き込むデバイスのオフセット(デバイスの分を、iPosから引くとデバイス番号になる)
				iVal = cCommon.ConvStringToNumber(sTmp);
				if (iVal >= 1)
				{
					// ワードデバイスを「バイトパック化」します。
					// バイトパック化→Little Indian、nullを省略しない、先頭＋バイト数
					sMemory = "";
					for (int g = 0; g < iVal; g++)
					{
						// １ダイヤルごとに8バイト分、ずらす
						iPos = 29 + (g * 8);
						sTmp = sCommand.Substring(iPos, 2);
						// As in the 3C handler, a * as second character marks a one-letter device
						// code.
						if (sTmp.Substring(1, 1) == "*")
						{
							// 「xxxx*」⇒最初の１文字を使用
							sTmp = sTmp.Substring(0, 1);
						}
						sTmpAdr = sCommand.Substring(iPos + 2, 6);
						iCH = 1;
						sTmp += sTmpAdr;
						sTmpVal = GetMemoryAddress(sTmp, iCH);
						if (string.IsNullOrEmpty(sTmpVal))
						{
							this.ErrMsg = "読出しメモリ定義が不正です。[" + sTmp + sTmpAdr + ":" + iCH.ToString() + "]";
							iRet = -4;
							return iRet;
						}
						sMemory += sTmpVal;
					}
					// 読み出し結果
					if (!string.IsNullOrEmpty(sMemory))
					{
						// 通信相手相手にコマンドを送る
						sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
						iRet = 0;
					}
					else
					{
						this.ErrMsg = "読出しコマンドを失敗しました";
						iRet = -3;
					}
				}
			}
			else if (sTmp == "0401" && sCH == defClmName02)
			{
				// 【データの読出し】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(25, 2);

				sTmpAdr = sCommand.Substring(27, 6);
				sCH = sCommand.Substring(33, 4);
				// GetMemoryAddress rejects a count of zero or less, and such a request then gets
				// the NAK below.
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;
				sMemory = GetMemoryAddress(sTmp, iCH);
				if (string.IsNullOrEmpty(sMemory))
				{
					// 読出せないアドレスは異常コードを応答する
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "読出しコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "0401" && sCH == defClmName03)
			{
				// 【データの読出し】⇒【デバイスコードが"*"ある場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(25, 2);

				sTmpAdr = sCommand.Substring(27, 6);
				sCH = sCommand.Substring(33, 4);
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				sMemory = "";
				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					// With the carry, a run reaching bit 15 of word 16 continues at bit 0 of word
					// 32.
					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}
					// 値を確認
					iVal = this.GetMemoryAddressBit(sTmp, iBitNo);
					if (iVal < 0)
					{
						// 読出せないアドレスは異常コードを応答する
						sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
						this.ErrMsg = "読出しコマンドを失敗しました";
						iRet = -3;
						return iRet;
					}
					// 値を記録
					sMemory += iVal.ToString();
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "1401" && sCH == defClmName02)
			{
				// 【データの書込み】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(25, 2);
				sTmpAdr = sCommand.Substring(27, 6);
				sCH = sCommand.Substring(33, 4);
				iCH = cCommon.Conv16to10(sCH);

				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 値を記録する
				try
				{
					// Write data follows the 37 header characters; e.g. a 46-character frame
					// ending in \r with iSumLen 0 leaves 46 - 38 = 8 characters, i.e. 2 words.
					sMemory = sCommand.Substring(37, sCommand.Length - (37 + (iEolLen + iSumLen)));
					iCH = sMemory.Length / 4;
				}
				catch
				{
					sMemory = "";
				}
				if (sMemory == "")
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				if (sMemory.Length % 4 != 0)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				iRet = PutMemoryAddress(sTmp, iCH, sMemory);
				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
					if (this.dgtTransferMemory!=null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						this.dgtTransferMemory.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, sMemory, null, null);
					}
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else if (sTmp == "1401" && sCH == defClmName03)
			{
				// 【データの書込み】⇒【デバイスコードが"*"ある場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(25, 2);
				sTmpAdr = sCommand.Substring(27, 6);
				sCH = sCommand.Substring(33, 4);
				iCH = cCommon.Conv16to10(sCH);

				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 値を記録する
				try
				{
					// As in the 3C bit write, data shorter than the count is NAKed and longer data
					// is read only up to the count.
					sMemory = sCommand.Substring(37, sCommand.Length - (37 + (iEolLen + iSumLen)));
				}
				catch
				{
					sMemory = "";
				}
				if (sMemory.Length < iCH)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					if (sMemory.Substring(g, 1) == "1")
					{
						iVal = 1;
					}
					else
					{
						iVal = 0;
					}

					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}

					// A failed bit stops the loop; the bits written before it stay written.
					iRet = PutMemoryAddressBit(sTmp, iBitNo, iVal);

					if (iRet != 0)
					{
						break;
					}
					// 書込んだビットごとに通知する
					if (this.dgtTransferMemoryBit != null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						this.dgtTransferMemoryBit.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, iBitNo, iVal, null, null);
					}
				}

				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else
			{
				// コマンド認証失敗⇒コマンドを見直す必要がある
				// 相手側に異常コードを応答(問題文の受不備を相手に知らせる)
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
				// Unrecognised command code and subcommand pairs are NAKed and return -2.
				this.ErrMsg = "コマンドを識別できませんでした";
				iRet = -2;
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// 設定したPLCをエミュレートする処理(2C)
		/// </summary>
		/// <param name="sCommand"></param>
		/// <returns></returns>
		private int SetCommandDataQnA_2C(ref string sCommand)
		{
			// Handles the shorter 2C layout: serial number at 1–4, no PLC number (an empty string
			// goes to MakeSendCmd), command at 5–6 and a single selector character at 7. Device
			// code starts at 8, address at 10, count at 16 and write data at 20, and return values
			// and replies follow the 3C and 4C handlers.
			int iRet = -1;
			string sMemory = "";
			string sTmp = "";
			string SerialNo = "";
			string Sum = "";
			string PLCNo = "";
			string Command = "";
			string sCH = "";

			string sTmpAdr = "";
			string sTmpVal = "";
			int iCH = 0;
			int iEolLen = 0;
			int iSumLen = 0;
			int iPos = 0;
			int iVal = 0;

			// 制御番号を記録
			SerialNo = sCommand.Substring(1, 4);

			// 採番  Q-Aでは行わない
			Sum = sCommand.Substring(3, 2);

			// PLCNoを記録
			PLCNo = "";

			// コマンドを記録
			Command = sCommand.Substring(5, 2);

			// 終端の行末コードを取得
			if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
			{
				// 最後の文字が「0x0A」(改行：\n)だった場合
				iEolLen++;
				if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
				{
					// 最後の上から2文字目が「0x0D」(改行：\r)だった場合
					iEolLen++;
				}
			}
			else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
			{
				// 最後の文字が「0x0D」(改行：\r)だった場合
				iEolLen++;
			}

			// 通信相手先ノード番号
			if (cMst.MstTransfer.CommandModeFlag == 1)
			{
				// クライアントモード(5C/7Cプロトコル)固定値
				iSumLen = 2;
			}

			// 「Sub の先頭アドレス」を取得　(バイナリコード(4 桁) 00H - 09H)
			sTmp = sCommand.Substring(7, 1);

			// The selector 5 means random word read, 2 word read, 1 bit read, 4 word write and 3
			// bit write; any other character is NAKed as unrecognised.
			if (sTmp == "5")
			{
				// 【一括読出し(ワードランダム)】⇒【デバイスコードが"*"なしの場合】
				// デバイスワード点数
				iPos = 12;
				sTmp = sCommand.Substring(8, 2);
				// The entry count comes from 8–9, while the entries start at 12 and sit eight
				// characters apart, e.g. entry 2 at 28; a count below 1 returns -1 with no reply.
				iVal = cCommon.ConvStringToNumber(sTmp);
				if (iVal >= 1)
				{
					// 最初に書き込むデバイスのオフセット(デバイスの分を、iPosから引くとデバイス番号になる)
					// ワードデバイスを「バイトパック化」します。
					// バイトパック化→Little Indian、nullを省略しない、先頭＋バイト数
					sMemory = "";
					for (int g = 0; g < iVal; g++)
					{
						// １ダイヤルごとに8バイト分、ずらす
						iPos = 12 + (g * 8);
						sTmp = sCommand.Substring(iPos, 2);
						if (sTmp.Substring(1, 1) == "*")
						{
							// 「xxxx*」⇒最初の１文字を使用
							sTmp = sTmp.Substring(0, 1);
						}
						sTmpAdr = sCommand.Substring(iPos + 2, 6);
						iCH = 1;
						sTmp += sTmpAdr;
						sTmpVal = GetMemoryAddress(sTmp, iCH);
						if (string.IsNullOrEmpty(sTmpVal))
						{
							this.ErrMsg = "読出しメモリ定義が不正です。[" + sTmp + sTmpAdr + ":" + iCH.ToString() + "]";
							iRet = -4;
							return iRet;
						}
						sMemory += sTmpVal;
					}
					// 読み出し結果
					if (!string.IsNullOrEmpty(sMemory))
					{
						// 通信相手相手にコマンドを送る
						sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
						iRet = 0;
					}
					else
					{
						this.ErrMsg = "読出しコマンドを失敗しました";
						iRet = -3;
					}
				}
			}
			else if (sTmp == "2")
			{
				// 【データの読出し】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(8, 2);
				sTmpAdr = sCommand.Substring(10, 6);
				sCH = sCommand.Substring(16, 4);
				// The word count at 16–19 is converted by Conv16to10.
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;
				sMemory = GetMemoryAddress(sTmp, iCH);
				if (string.IsNullOrEmpty(sMemory))
				{
					// 読出せないアドレスは異常コードを応答する
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "読出しコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "1")
			{
				// 【データの読出し】⇒【デバイスコードが"*"ついている】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(8, 2);
				sTmpAdr = sCommand.Substring(10, 6);
				sCH = sCommand.Substring(16, 4);
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスから先頭以降の値を返す
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				sMemory = "";
				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}
					// 値を確認
					iVal = this.GetMemoryAddressBit(sTmp, iBitNo);
					if (iVal < 0)
					{
						// 読出せないアドレスは異常コードを応答する
						sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
						this.ErrMsg = "読出しコマンドを失敗しました";
						iRet = -3;
						return iRet;
					}
					// 値を記録
					sMemory += iVal.ToString();
				}
				// 通信相手相手にコマンドを送る
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, sMemory, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
				iRet = 0;

			}
			else if (sTmp == "4")
			{
				// 【データの書込み】⇒【デバイスコードが"*"なしの場合】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(8, 2);
				sTmpAdr = sCommand.Substring(10, 6);
				sCH = sCommand.Substring(16, 4);
				iCH = cCommon.Conv16to10(sCH);

				// 設定したデバイスに先頭以降の値を記録する
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;

				// 値を記録する
				try
				{
					// Write data follows the 20 header characters; e.g. a 26-character frame
					// ending in \n with iSumLen 0 holds 26 - 21 = 5 characters, which the
					// four-character check below rejects.
					sMemory = sCommand.Substring(20, sCommand.Length - (20 + (iEolLen + iSumLen)));
					iCH = sMemory.Length / 4;
				}
				catch
				{
					sMemory = "";
				}
				if (sMemory == "")
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					return iRet;
				}
				if (sMemory.Length % 4 != 0)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				iRet = PutMemoryAddress(sTmp, iCH, sMemory);
				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
					if (this.dgtTransferMemory!=null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						this.dgtTransferMemory.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, sMemory, null, null);
					}
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else if (sTmp == "3")
			{
				// 【データの書込み】⇒【デバイスコードが"*"ついている】
				// 先頭のアドレスを取得
				sTmp = sCommand.Substring(8, 2);
				sTmpAdr = sCommand.Substring(10, 6);
				sCH = sCommand.Substring(16, 4);
				iCH = cCommon.Conv16to10(sCH);
				// 設定したデバイスに先頭以降の値を記録する
				sTmp = sTmp.Substring(0, 1);
				sTmp += sTmpAdr;
				// 値を記録する
				try
				{
					// Bit data is one character per point and must be at least as long as the
					// count.
					sMemory = sCommand.Substring(20, sCommand.Length - (20 + (iEolLen + iSumLen)));
				}
				catch
				{
					sMemory = "";
				}
				if (sMemory.Length < iCH)
				{
					// 相手側にエラーコードを応答(問題文の受不備を相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みデータのサイズが不正です";
					iRet = -3;
					return iRet;
				}
				// 先頭アドレスの番号を取得(10進のデバイスは10進)
				int iBitNo = GetDeviceNo(sTmp, sTmpAdr) % 16;
				int iWordNo = GetDeviceNo(sTmp, sTmpAdr) - iBitNo;
				string sWordNo = GetDeviceNoText(sTmp, iWordNo);
				sTmp = sTmp.Substring(0, 1);
				sTmp += sWordNo.PadLeft(4, '0');

				// リストの数分Loopする
				for (int g = 0; g < iCH; g++)
				{
					if (sMemory.Substring(g, 1) == "1")
					{
						iVal = 1;
					}
					else
					{
						iVal = 0;
					}

					if (g >= 1)
					{
						// D0180.5
						/////////////////////////
						// ビット「繰上がり」判定
						/////////////////////////
						// 16に到達後のカウントアップ
						if (iBitNo + 1 >= 16)
						{
							//  D0181.0
							// 元にしていたアドレスが足りない時、繰上がりの計算を行う
							iBitNo = 0;
							// 乗数
							iWordNo = GetDeviceNo(sTmp, sTmp.Substring(1, sTmp.Length - 1));
							// 乗数の繰上げ(加算)
							iWordNo += 16;
							sWordNo = GetDeviceNoText(sTmp, iWordNo);
							sTmp = sTmp.Substring(0, 1) + sWordNo.PadLeft(4, '0');
						}
						else
						{
							// D01
							// １を加算
							iBitNo++;
						}
					}

					// A failed bit stops the loop; earlier bits remain written and announced.
					iRet = PutMemoryAddressBit(sTmp, iBitNo, iVal);

					if (iRet != 0)
					{
						break;
					}
					// 書込んだビットごとに通知する
					if (this.dgtTransferMemoryBit != null)
					{
						string sDiv;
						string sAdr;
						sDiv = sTmp.Substring(0, 1);
						sAdr = sTmp.Substring(1, sTmp.Length - 1);
						this.dgtTransferMemoryBit.BeginInvoke(this.cMst.SerialNo, sDiv, sAdr, iBitNo, iVal, null, null);
					}
				}

				if (iRet == 0)
				{
					// 通信相手にコマンドを送る
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
					if (this.cUpdateFlag == 0)
					{
						this.cUpdateFlag = 1;
					}
					iRet = 1;
				}
				else
				{
					// 相手側にエラーコードを応答する(問題の開始に官僚できなかったことを相手に知らせる)
					sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
					this.ErrMsg = "書込みコマンドを失敗しました";
					iRet = -3;
					iRet = 0;
				}
			}
			else
			{
				// コマンド認証失敗⇒コマンドを見直す必要がある
				// 相手側に異常コードを応答(問題文の受不備を相手に知らせる)
				sCommand = this._PLCMitsubishi.MakeSendCmd(SerialNo, PLCNo, Command, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
				this.ErrMsg = "コマンドを識別できませんでした";
				iRet = -2;
				return iRet;
			}
			return iRet;
		}
		#endregion

		#region メモリ管理ロジック
		/// <summary>
		/// 指定アドレスを元にメモリ上の値を取得する
		/// </summary>
		/// <param name="sAdr"></param>
		/// <param name="iCh"></param>
		/// <returns></returns>
		public string GetMemoryAddress(string sAdr, int iCh)
		{
			// 戻り値
			string sRet = "";
			// Returns the concatenated text of iCh consecutive cells starting at sAdr, or an empty
			// string with ErrNo and ErrMsg set: -11 no address, -12 count below 1, -10 unknown
			// device code, -14 unparsable address or row outside the grid, -13 fewer cells than
			// requested. Each grid row holds ten values in cells 1–10; cell 0 is never read.
			string sTxt = "";

			int iCol = 0;
			int iRowMax = 0;
			// Holds the address scheme chosen from the device code (0 decimal word, 1 hexadecimal
			// word, 2 hexadecimal bit) and is then reused as the row index.
			int iDevice = -1;
			int iCnt = 0;

			// エラークリア
			this.ErrClear();
			if (sAdr == "" || sAdr == null)
			{
				this.ErrNo = -11;      //アドレスが指定されていません！
				this.ErrMsg = "アドレスが指定されていません！";
				return sRet;
			}
			if (iCh <= 0)
			{
				this.ErrNo = -12;      //チャネルが指定されていません！
				this.ErrMsg = "チャネルが指定されていません！";
				return sRet;
			}
			clsDataGridView dgt;
			// With MakerNo 1 the first letter picks the grid: D, R and M use the decimal scheme, W
			// the hexadecimal word scheme, and B, Y, X and L the bit scheme.
			if (cMst.MakerNo == 1)
			{
				sTxt = sAdr.Substring(0, 1);
				//文字列の先頭から0番目より、1文字分の文字列を取得する
				sTxt = sAdr.Substring(0, 1);
				if (sTxt == "D")
				{
					dgt = this.cLst[0];
					iDevice = 0;
				}
				else if (sTxt == "W")
				{
					dgt = this.cLst[1];
					iDevice = 1;
				}
				else if (sTxt == "R")
				{
					dgt = this.cLst[2];
					iDevice = 0;
				}
				else if (sTxt == "B")
				{
					dgt = this.cLst[3];
					iDevice = 2;
				}
				else if (sTxt == "M")
				{
					dgt = this.cLst[4];
					iDevice = 0;
				}
				else if (sTxt == "Y")
				{
					dgt = this.cLst[5];
					iDevice = 2;
				}
				else if (sTxt == "X")
				{
					dgt = this.cLst[6];
					iDevice = 2;
				}
				else if (sTxt == "L")
				{
					dgt = this.cLst[7];
					iDevice = 2;
				}
				else
				{
					//「Else」はすべての条件に当てはまらなかった場合の処理です。
					//「Else」を使わない場合「 Case = "B"」などの条件の一致で処理を行います。
					this.ErrNo = -10;      //デバイスが指定されていません！
					this.ErrMsg = "デバイスが指定されていません！";
					return sRet;
				}
			}
			else
			{
				// ２文字切り替え処理
				sTxt = sAdr.Length < 2 ? sAdr : sAdr.Substring(0, 2);
				// For any other maker the first two characters pick the grid: DM maps to cLst[0]
				// and E0 through EC to cLst[1] through cLst[13], all with the decimal scheme; an
				// address shorter than two characters is compared whole and ends in the error
				// branch.
				if (sTxt == "DM")
				{
					// DAT0
					dgt = this.cLst[0];
					iDevice = 0;
				}
				else if (sTxt == "E0")
				{
					// DAT1
					dgt = this.cLst[1];
					iDevice = 0;
				}
				else if (sTxt == "E1")
				{
					// DAT2
					dgt = this.cLst[2];
					iDevice = 0;
				}
				else if (sTxt == "E2")
				{
					// DAT3
					dgt = this.cLst[3];
					iDevice = 0;
				}
				else if (sTxt == "E3")
				{
					// DAT4
					dgt = this.cLst[4];
					iDevice = 0;
				}
				else if (sTxt == "E4")
				{
					// DAT5
					dgt = this.cLst[5];
					iDevice = 0;
				}
				else if (sTxt == "E5")
				{
					// DAT6
					dgt = this.cLst[6];
					iDevice = 0;
				}
				else if (sTxt == "E6")
				{
					// DAT7
					dgt = this.cLst[7];
					iDevice = 0;
				}
				else if (sTxt == "E7")
				{
					// DAT8
					dgt = this.cLst[8];
					iDevice = 0;
				}
				else if (sTxt == "E8")
				{
					// DAT9
					dgt = this.cLst[9];
					iDevice = 0;
				}
				else if (sTxt == "E9")
				{
					// DAT10
					dgt = this.cLst[10];
					iDevice = 0;
				}
				else if (sTxt == "EA")
				{
					// DAT11
					dgt = this.cLst[11];
					iDevice = 0;
				}
				else if (sTxt == "EB")
				{
					// DAT12
					dgt = this.cLst[12];
					iDevice = 0;
				}
				else if (sTxt == "EC")
				{
					// DAT13
					dgt = this.cLst[13];
					iDevice = 0;
				}
				else
				{
					//「Else」はすべての条件に当てはまらなかった場合の処理です。
					//「Else」を使わない場合「 Case = "B"」などの条件の一致で処理を行います。
					this.ErrNo = -10;      //デバイスが指定されていません！
					this.ErrMsg = "デバイスが指定されていません！";
					return sRet;
				}
			}

			if (iDevice == 0)
			{
				// AAAA形式 DM(10) EM(10)
				// ________ [00*16]
				// 0番目のアドレスを取得
				sTxt = cCommon.CatStrRight(sAdr, 4, '0');
				// The four-character text from CatStrRight is parsed as decimal, with a negative
				// result taken as unparsable; the number splits into row number / 10 and column
				// number % 10, so 123 reads from row 12, cell 4.
				iDevice = cCommon.ConvStringToNumber(sTxt, -1);

				if (iDevice < 0)
				{
					// 模擬データのアドレスが不正
					this.ErrNo = -14;      //アドレスが不正です！
					this.ErrMsg = "アドレスが不正です！";
					return sRet;
				}

				// マスタの行(上の桁)
				iCol = iDevice;
				iDevice /= 10;

				iCol %= 10;

				// マスタの上限を取得
				iRowMax = dgt.Rows.Count - 1;
				// Rows past the grid are refused before any cell is read.
				if (iDevice < 0 || iCol < 0 || iDevice >= dgt.Rows.Count)
				{
					this.ErrNo = -14;      //アドレスが不正です！
					this.ErrMsg = "アドレスが不正です！";
					return sRet;
				}

				// 取得した比較データ数にLoop
				for (int iC = 0; iC < iCh; iC++)
				{
					// 値を返す
					sRet += dgt.Rows[iDevice].Cells[iCol + 1].Value;

					// The walk moves right one cell at a time and wraps from the tenth value to
					// the first value of the next row, e.g. from row 12 column 9 to row 13 column
					// 0.
					if (iCol + 1 >= 10)
					{
						//指定した最大値よりも、アドレス枠が超えていた場合
						iCol = 0;
						iDevice++;
					}
					else
					{
						//値を＋１を行う
						iCol++;
					}
					iCnt++;

					// The walk stops once the row index reaches Rows.Count - 1; if that cuts it
					// short of iCh values, the count check below discards the partial text and
					// returns empty with -13.
					if (iDevice >= iRowMax)
					{
						// もしさっき増やした行アドレスが、行数(10)を超えたら終了
						break;
					}
				}
				if (iCh != iCnt)
				{
					this.ErrNo = -13;      //指定チャネル取得出来ていません！
					this.ErrMsg = "指定チャネル取得出来ていません！";
					sRet = "";
					return sRet;
				}
			}
			else if (iDevice == 1)
			{
				// WW
				// AAAAではなく、「16進数」を使用する
				// 0番目のアドレスを取得
				sTxt = cCommon.CatStrRight(sAdr, 4, '0');
				// Same walk as the decimal scheme, but the address text is read as hexadecimal, so
				// 0010 becomes 16 and starts at row 1, cell 7.
				iDevice = cCommon.Conv16to10(sTxt);

				// マスタの行(上の桁)
				iCol = iDevice;
				iDevice /= 10;

				iCol %= 10;

				// マスタの上限を取得
				iRowMax = dgt.Rows.Count - 1;
				if (iDevice < 0 || iCol < 0 || iDevice >= dgt.Rows.Count)
				{
					this.ErrNo = -14;      //アドレスが不正です！
					this.ErrMsg = "アドレスが不正です！";
					return sRet;
				}

				// 取得した比較データ数にLoop
				for (int iC = 0; iC < iCh; iC++)
				{
					// 値を返す
					sRet += dgt.Rows[iDevice].Cells[iCol + 1].Value;

					if (iCol + 1 >= 10)
					{
						//指定した最大値よりも、アドレス枠が超えていた場合
						iCol = 0;
						iDevice++;
					}
					else
					{
						//値を＋１を行う
						iCol++;
					}
					iCnt++;

					if (iDevice >= iRowMax)
					{
						// もしさっき増やした行アドレスが、行数(10)を超えたら終了
						break;
					}
				}
				if (iCh != iCnt)
				{
					this.ErrNo = -13;      //指定チャネル取得出来ていません！
					this.ErrMsg = "指定チャネル取得出来ていません！";
					sRet = "";
					return sRet;
				}
			}
			else if (iDevice == 2)
			{
				// AAAA
				// AAAAではなく、「16進数」を使用する
				// Bit単位で保存された2バイト分16Bitを16進数で取得する
				// 	160個(10)の1行(10)[15*16]
				// 180.5

				// 0番目のアドレスを取得
				sTxt = cCommon.CatStrRight(sAdr, 4, '0');
				// In the bit scheme the address is a hexadecimal bit number; each cell holds 16
				// bits and each row 160, so 01A5 = 421 lands in row 2 (421 / 160) and column 6
				// ((421 % 160) / 16 = 101 / 16), i.e. cell 7, while the bit inside the cell is
				// left to the caller.
				iDevice = cCommon.Conv16to10(sTxt);

				// マスタの上限を取得
				// マスタの行(上の桁)
				iCol = iDevice;
				iDevice /= 10 * 16;

				// 末尾
				iCol %= 10 * 16;
				iCol /= 16;

				iRowMax = dgt.Rows.Count - 1;
				if (iDevice < 0 || iCol < 0 || iDevice >= dgt.Rows.Count)
				{
					this.ErrNo = -14;      //アドレスが不正です！
					this.ErrMsg = "アドレスが不正です！";
					return sRet;
				}

				// 取得した比較データ数にLoop
				for (int iC = 0; iC < iCh; iC++)
				{
					// 値を返す
					sRet += dgt.Rows[iDevice].Cells[iCol + 1].Value;

					if (iCol + 1 >= 10)
					{
						//指定した最大値よりも、アドレス枠が超えていた場合
						iCol = 0;
						iDevice++;
					}
					else
					{
						//値を＋１を行う
						iCol++;
					}
					iCnt++;

					if (iDevice >= iRowMax)
					{
						// もしさっき増やした行アドレスが、行数(10)を超えたら終了
						break;
					}
				}
				if (iCh != iCnt)
				{
					this.ErrNo = -13;      //指定チャネル取得出来ていません！
					this.ErrMsg = "指定チャネル取得出来ていません！";
					sRet = "";
					return sRet;
				}
			}
			return sRet;
		}

		/// <summary>
		/// 指定アドレスを元にメモリ上の値を取得する
		/// </summary>
		/// <param name="sAdr"></param>
		/// <returns></returns>
		public string GetMemoryAddress(string sAdr)
		{
			// Reads exactly one cell.
			return GetMemoryAddress(sAdr, 1);
		}

		/// <summary>
		/// 指定アドレスを元にメモリ上の値をBit想定で取得する
		/// </summary>
		/// <param name="sAdr"></param>
		/// <param name="iPoint"></param>
		/// <returns></returns>
		public int GetMemoryAddressBit(string sAdr, int iPoint)
		{
			// Returns 0 or 1 for bit iPoint of the single cell at sAdr, or -1 when iPoint is
			// outside 0–15, the cell cannot be read or its text does not convert.
			int iRet = -1;
			string sTmp = "";

			if (iPoint < 0 || iPoint > 15)
			{
				// あり得ない数値
				return iRet;
			}

			sTmp = GetMemoryAddress(sAdr, 1);
			// An empty read covers every error GetMemoryAddress reports through ErrNo.
			if (sTmp==""|| sTmp== null)
			{
				// アドレスが不正
				return iRet;
			}

			try
			{
				// The cell text is turned into binary by Conv16to2, padded to 16 digits and read
				// from the right, so iPoint 0 is the last digit: cell 0005 gives 0000000000000101
				// and iPoint 2 picks index 13, a 1.
				sTmp = cCommon.Conv16to2(sTmp);
				// 不足していたら追加
				sTmp = sTmp.PadLeft(16, '0');
				// 反転
				iPoint = 15 - iPoint;
				// リトルエンディアン
				sTmp = sTmp.Substring(iPoint, 1);
				// 整数型に変換
				iRet = cCommon.ConvStringToNumber(sTmp);
			}
			catch
			{
				iRet = -1;
			}
			return iRet;
		}
		#endregion

		#region データ操作ロジック
		/// <summary>
		/// マスタメモリの値をチェックする
		/// </summary>
		/// <param name="sMsg"></param>
		/// <returns></returns>
		private int ChkMemoryValue(string sMsg)
		{
			// Returns 0 when every character of sMsg lies between 0 and 9 or between A and F by
			// CompareTo, -2 at the first character that does not, and -1 for null or empty input.
			int iRet = -1;
			int i = 0;

			if (string.IsNullOrEmpty(sMsg))
			{
				// 値が存在しない
				return iRet;
			}

			// 文字チェック
			for (i = 0; i < sMsg.Length; i++)
			{
				// Each character is compared as a one-character string against the range bounds.
				if (sMsg.Substring(i, 1).CompareTo("0") >= 0 && sMsg.Substring(i, 1).CompareTo("9") <= 0)
				{
					// ０～９を使用している
					iRet = 0;
				}
				else if (sMsg.Substring(i, 1).CompareTo("A") >= 0 && sMsg.Substring(i, 1).CompareTo("F") <= 0)
				{
					// A~Fを使用している
					iRet = 0;
				}
				else
				{
					// 文字を間違えている
					iRet = -2;
					// Stopping at the first bad character keeps a later valid character from
					// resetting the result to 0.
					break;
				}
			}
			return iRet;
		}
		#endregion

	}
}
