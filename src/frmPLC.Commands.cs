/*
 * Parses one received PLC command string, answers it from the emulated memory and overwrites the
 * ref string with the reply to send. Control branches first on the maker number. One branch builds
 * its replies through _PLCMitsubishi and the other, the OMRON region, through _PLCOmron. Each
 * branch then splits by transfer type and command mode, so the same method handles line-terminated
 * ASCII frames, network frames in ASCII or byte-swapped layout, C-mode text frames and FINS
 * frames. Reads go through GetMemoryAddress and GetMemoryAddressBit, and writes through
 * PutMemoryAddress and PutMemoryAddressBit. A successful write raises cUpdateFlag and may notify
 * dgtTransferMemory asynchronously, while C-mode multi-frame state is kept between calls in
 * cMultiRcvStr and cMultiSndStr.
 */
using System;
using System.Windows.Forms;
using Plclike;
using Plclike.Libs;

namespace PlclikeTM
{
    /// <summary>
    /// PLC設定画面クラス
    /// </summary>
    public partial class frmPLC : Form
    {
        /// <summary>
        /// 受信データを分解してセットする
        /// </summary>
        /// <param name="sCommand">受信データ</param>
        /// <param name="sMultiRcv">マルチ受信時の残り送信データ</param>
        /// <param name="iNo">シーケンス番号</param>
        /// <returns>0:正常 -1:PLCへの到達なし -2:PLCへの到達あり -3:データフォーマットエラー n:正常(現在使用しない)</returns>
        private int SetCommandData(ref string sCommand, ref string sMultiRcv, int iNo)
        {
            // iRet is the value handed back to the caller. It starts at -1, so several inputs end
            // up reporting -1: an empty command, a bad lead character, and a transfer setting that
            // matches neither transfer branch. Besides the codes in the summary, 4 marks a bare
            // CL/EOT frame or an abort that gets no normal reply. 30 is set when a C-mode
            // multi-frame command starts or continues.
            int iRet = -1;
            // iret is separate from iRet; only the case differs. It holds the station-link lookup:
            // -10 when no link applies, an _LNK index when a linked unit matches, and -100 when
            // starting that link fails.
            int iret = -1;
            string sWork = "";
            string sDeviceCode = "";
            string sCmdNo = "";
            string sSubNo = "";
            string sPlus = "";
            string sMinus = "";
            string sSum = "";
            string sSt = "";
            string sCode = "";
            string sAdrs = "";
            string sLen = "";
            // The received text is kept apart from the ref sCommand because the OMRON receive
            // checks take both and may rewrite sCommand. It is reassigned when a leading CL/EOT
            // character is stripped.
            string sOriginalCmd = sCommand;
            string sErrCorrect = "";
            string sMsg = "";
            // The OMRON receive checks fill these slots. This method reads slot 0 as the unit
            // number compared with HED_MachineNo and slot 1 as the command (a header code such as
            // RD, or a FINS code such as 0101). It reads slot 2 as the FINS memory area code and
            // slots 3 and 4 for the network and node checks.
            string[] cData = new string[16];
            string sReg = "";
            string sAdrsWork = "";
            string sItemData = "";
            string sEmptyHead = "";
            // iPush (capital P) first holds the character code of the frame's first character.
            // Later it holds the value of a single bit or the result of a bit read.
            int iPush = 0;
            int iStart = 0;
            int iPart = 0;
            int iWordCount = 0;
            int ika = 0;
            // ipush (lower case) counts characters to leave out of a substring, usually the line
            // end and check field at the tail. In the network branch it is instead the extra
            // header offset of a 4E frame, and in the word-write branches it is reused as a fixed
            // trailer length.
            int ipush = 0;
            // iBitPos and iWordTopNo split a bit device number into the start of its 16-bit word
            // and the position inside it. For example, bit number 35 gives iWordTopNo 32 and
            // iBitPos 3.
            int iBitPos = 0;
            int iWordTopNo = 0;
            // Records which QnA frame identifier was recognised on the line-terminated path: 3 for
            // F9, 4 for F8, 2 for FB. The switch at the end of that branch uses it to choose the
            // handler.
            int iFINSCommandMode = 0;
            Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE eMode;

            // MakerNo 1 selects the branch whose replies are built by _PLCMitsubishi. Any other
            // value takes the OMRON region further down.
            if (cMst.MakerNo == 1)
            {
                #region MICLIKE-3Cモード
                // Every later step takes Substring(0, 1) or slices from the front, so an empty
                // string is refused here with -1 before any of them runs.
                if (sCommand == "")
                {
                    ErrMsg = "受信文字列を識別できません";
                    return iRet;
                }
                // --------------------------
                // Serial or Ether
                // --------------------------
                if (cMst.TracsferNo == 0 || (cMst.TracsferNo == 2 && HostTransferNo == 0))
                {
                    // CommandModeNo 2 or more handles frames that carry a two-character frame
                    // identifier after the lead character. Lower values take the A/AnA layout,
                    // where the station number follows the lead character directly.
                    if (cMst.MstTransfer.CommandModeNo >= 2)
                    {
                        // --------------------------
                        // QnA-3C
                        // --------------------------
                        #region QnA-3C
                        try
                        {
                            // Convert.ToChar needs a string of exactly one character, and the char
                            // converts implicitly to its code in the int. If the conversion
                            // throws, the exception is swallowed and iPush stays 0, which the
                            // lead-character check below rejects with -1.
                            iPush = Convert.ToChar(sCommand.Substring(0, 1));
                        }
                        catch { }
                        // The codes the messages call CL and EOT may arrive in front of the real
                        // frame. The line end is counted first so that a message made only of the
                        // control character and its terminator can be told apart from one that
                        // carries more.
                        if (iPush == 12 || iPush == 04)
                        {
                            ErrMsg = "先頭に[CL][EOT]コマンドが発行されました";
                            if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
                            {
                                ipush += 1;
                                if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
                                {
                                    ipush += 1;
                                }
                            }
                            else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
                            {
                                ipush += 1;
                            }
                            // When more than the control character and terminator are present, 1 +
                            // ipush characters are dropped from the front. The remainder becomes
                            // both sCommand and sOriginalCmd, and its first character is read
                            // again for the lead-character check.
                            if (sCommand.Length > (1 + ipush))
                            {
                                sMsg = sCommand.Substring(ipush + 1, sCommand.Length - (1 + ipush));
                                sCommand = sMsg;
                                sOriginalCmd = sCommand;
                                // 終端の長さは残りの電文で数え直す
                                ipush = 0;
                                try
                                {
                                    iPush = Convert.ToChar(sCommand.Substring(0, 1));
                                }
                                catch { }
                            }
                            else
                            {
                                // A bare control frame returns 4 and leaves sCommand as received.
                                // ErrMsg names which of the two codes arrived.
                                if (iPush == 04)
                                {
                                    ErrMsg = "[EOT]コマンドを受信しました";
                                }
                                else
                                {
                                    ErrMsg = "[CL]コマンドを受信しました";
                                }
                                iRet = 4;
                                return iRet;
                            }
                        }
                        // Only the three lead codes the message calls ENQ, ACK and NAK go on. ACK
                        // and NAK are still put through the station and sum checks before they
                        // return 2 or 3, so only ENQ frames reach the command handlers.
                        if (iPush != 05 && iPush != 06 && iPush != 07)
                        {
                            ErrMsg = "先頭文字列が[ENQ/ANK/NAK]ではありません";
                            return iRet;
                        }
                        // ipush becomes the length of the line end so that later substrings stop
                        // before it. "\n" alone counts 1, "\r\n" counts 2, a lone "\r" counts 1,
                        // and no terminator counts 0; for example, a frame ending "...\r\n" gives
                        // ipush 2.
                        if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
                        {
                            ipush += 1;
                            if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
                            {
                                ipush += 1;
                            }
                        }
                        else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
                        {
                            ipush += 1;
                        }

                        //Frame部取得
                        sItemData = sCommand.Substring(1, 2);
                        // The two characters after the lead character choose the frame. F9 and F8
                        // keep six header characters for the reply, with the station at index 3
                        // and sMinus at index 7; F9 takes a two-character sSum at index 9 and F8
                        // takes eight characters there. FB keeps four header characters, has no
                        // sMinus, and takes its sSum from index 5.
                        if (sItemData == "F9")
                        {
                            iFINSCommandMode = 3;
                            sItemData = sCommand.Substring(1, 6);
                            sPlus = sCommand.Substring(3, 2);
                            sMinus = sCommand.Substring(7, 2);
                            sSum = sCommand.Substring(9, 2);
                        }
                        else if (sItemData == "F8")
                        {
                            iFINSCommandMode = 4;
                            sItemData = sCommand.Substring(1, 6);
                            sPlus = sCommand.Substring(3, 2);
                            sMinus = sCommand.Substring(7, 2);
                            sSum = sCommand.Substring(9, 8);
                        }
                        else if (sItemData == "FB")
                        {
                            iFINSCommandMode = 2;
                            sItemData = sCommand.Substring(1, 4);
                            sPlus = sCommand.Substring(3, 2);
                            sMinus = "";
                            sSum = sCommand.Substring(5, 2);
                        }
                        else
                        {
                            // An unknown frame identifier returns 2 without building a reply, so
                            // sCommand still holds the received text.
                            ErrMsg = "フレームを判断できません[" + sItemData + "]";
                            iRet = 2;
                            return iRet;
                        }

                        // With CommandModeFlag 1, the two characters just before the line end are
                        // the check code. For example, a 20-character frame ending "\r\n" gets
                        // ipush 2 + 2 = 4, so sErrCorrect is the pair at indices 16 and 17.
                        if (cMst.MstTransfer.CommandModeFlag == 1)
                        {
                            ipush += 2;
                            //Check部取得
                            sErrCorrect = sCommand.Substring(sCommand.Length - ipush, 2);
                            // The sum-check setting is stored on the shared _PLCMitsubishi object
                            // before any MakeSendCmd call in this branch.
                            _PLCMitsubishi.ExistSumCheck = true;
                        }
                        else
                        {
                            //Check部なし
                            ipush += 0;
                            _PLCMitsubishi.ExistSumCheck = false;
                        }
                        // With CommandMachineFlag 1, a station number other than HED_MachineNo
                        // never reaches local memory. The frame is either handed to a linked unit
                        // or refused, and the method returns inside this block in every case.
                        if (cMst.MstTransfer.CommandMachineFlag == 1)
                        {
                            if (sPlus != cMst.MstTransfer.HED_MachineNo)
                            {
                                iret = -10;

                                // In link mode the first _LNK entry whose UnitNo equals the
                                // station and whose LinkConnect is set is chosen. An exception
                                // raised while checking one entry is ignored and the search moves
                                // on to the next.
                                if (cMst.MstUnitLinks.LinkMode)
                                {
                                    for (int ik = 0; ik < _LNK.Length; ik++)
                                    {
                                        try
                                        {
                                            if (sPlus == _LNK[ik].UnitNo)
                                            {
                                                if (_LNK[ik].LinkConnect)
                                                {
                                                    iret = ik;
                                                    break;
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }

                                // A matched unit whose RunMode is 1 receives the whole received
                                // frame through StartLinkEvents. On a non-negative result its ref
                                // output sWork replaces sCommand as the reply; a negative result
                                // is turned into -100.
                                if (cMst.MstUnitLinks.LinkMode && iret >= 0 && iret != _LNK.Length)
                                {   // 対向接続有り＆対象装置有りの場合
                                    if (_LNK[iret].RunMode == 1)
                                    {   // イベントありで起動
                                        iret = _LNK[iret].StartLinkEvents(sCommand, ref sWork);
                                        if (iret >= 0)
                                        {
                                            sCommand = sWork;
                                        }
                                        else
                                        {   // 起動なし(エラーのあとは無応答)...
                                            iret = -100;
                                        }
                                    }
                                }

                                // No matching link gives a NAK built from the received frame
                                // header with code "10" and returns -2. A failed link start
                                // returns -2 with sCommand left as received. A matched link
                                // returns 0, with sCommand holding the link's output or the
                                // received text.
                                if (iret == -10)
                                {   // 対向リンクなしはNAK
                                    sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sMinus, sSum, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                    ErrMsg = "号機番号が違います[" + sPlus + "]";
                                    iRet = -2;
                                    return iRet;
                                }
                                else if (iret == -100)
                                {   // 対向リンクありの応答なし
                                    ErrMsg = "リンク先の装置が起動していません";
                                    iRet = -2;
                                    return iRet;
                                }
                                else if (iret < 0)
                                {   // 対向リンクありの設定あり
                                    ErrMsg = "リンク先の装置で異常が発生しました";
                                    iRet = -2;
                                    return iRet;
                                }
                                iRet = 0;
                                return iRet;
                            }
                        }
                        // The check code covers everything after the lead character up to the
                        // check field. In the 20-character example, Substring(1, 15) spans indices
                        // 1 to 15; if GetSumCheck of that text differs from sErrCorrect, the reply
                        // is a NAK with "10" and the result is -2. The check runs only after the
                        // station test, so frames for another station are forwarded or refused
                        // without it.
                        if (cMst.MstTransfer.CommandModeFlag == 1)
                        {
                            sWork = sCommand.Substring(1, sCommand.Length - (1 + ipush));
                            sWork = _PLCMitsubishi.GetSumCheck(sWork);
                            if (sErrCorrect != sWork)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sMinus, sSum, "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "FCS(チェックサム)が違います";
                                iRet = -2;
                                return iRet;
                            }
                        }
                        // An ACK or NAK frame that passed the checks gets no data reply. It
                        // returns 2 or 3 with sCommand still holding the received text.
                        if (iPush == 06)
                        {
                            iRet = 2;
                            ErrMsg = "[ANK]コマンドを受信しました";
                            return iRet;
                        }
                        if (iPush == 07)
                        {
                            iRet = 3;
                            ErrMsg = "[NAK]コマンドを受信しました";
                            return iRet;
                        }
                        // Each frame identifier accepted above sets a mode that one of the three
                        // cases matches. The result therefore comes from the chosen handler, which
                        // also rewrites sCommand, and the preset 1 is only a starting value.
                        iRet = 1;
                        switch (iFINSCommandMode)
                        {
                            case 3:
                                iRet = SetCommandDataQnA_3C(ref sCommand);
                                break;
                            case 4:
                                iRet = SetCommandDataQnA_4C(ref sCommand);
                                break;
                            case 2:
                                iRet = SetCommandDataQnA_2C(ref sCommand);
                                break;
                        }
                        #endregion QnA-3C
                    }
                    else
                    {
                        // --------------------------
                        // A/AnAモード
                        // --------------------------
                        #region A/AnAモード
                        try
                        {
                            // The lead-character, CL/EOT and line-end handling here repeats the
                            // QnA branch step for step. Only the header layout after the lead
                            // character differs.
                            iPush = Convert.ToChar(sCommand.Substring(0, 1));
                        }
                        catch { }
                        if (iPush == 12 || iPush == 04)
                        {
                            ErrMsg = "先頭に[CL][EOT]コマンドが発行されました";
                            if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
                            {
                                ipush += 1;
                                if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
                                {
                                    ipush += 1;
                                }
                            }
                            else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
                            {
                                ipush += 1;
                            }
                            if (sCommand.Length > (1 + ipush))
                            {
                                sMsg = sCommand.Substring(ipush + 1, sCommand.Length - (1 + ipush));
                                sCommand = sMsg;
                                sOriginalCmd = sCommand;
                                // 終端の長さは残りの電文で数え直す
                                ipush = 0;
                                try
                                {
                                    iPush = Convert.ToChar(sCommand.Substring(0, 1));
                                }
                                catch { }
                            }
                            else
                            {
                                if (iPush == 04)
                                {
                                    ErrMsg = "[EOT]コマンドを受信しました";
                                }
                                else
                                {
                                    ErrMsg = "[CL]コマンドを受信しました";
                                }
                                iRet = 4;
                                return iRet;
                            }
                        }
                        if (iPush != 05 && iPush != 06 && iPush != 07)
                        {
                            ErrMsg = "先頭文字列が[ENQ/ANK/NAK]ではありません";
                            return iRet;
                        }
                        if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
                        {
                            ipush += 1;
                            if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
                            {
                                ipush += 1;
                            }
                        }
                        else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
                        {
                            ipush += 1;
                        }

                        // sPlus is the station compared with HED_MachineNo and sMinus is the pair
                        // at indices 3 and 4. Both are echoed into every reply in this layout,
                        // with an empty third argument because there is no frame header to repeat.
                        sPlus = sCommand.Substring(1, 2);
                        sMinus = sCommand.Substring(3, 2);
                        // Same check-field rule as the QnA branch: when CommandModeFlag is 1, the
                        // two characters before the line end are the check code and ipush grows by
                        // 2.
                        if (cMst.MstTransfer.CommandModeFlag == 1)
                        {
                            ipush += 2;
                            sErrCorrect = sCommand.Substring(sCommand.Length - ipush, 2);
                            _PLCMitsubishi.ExistSumCheck = true;
                        }
                        else
                        {
                            ipush += 0;
                            _PLCMitsubishi.ExistSumCheck = false;
                        }
                        // Station mismatch handling matches the QnA branch. The only difference is
                        // that the NAK is built from sPlus and sMinus instead of a frame header.
                        if (cMst.MstTransfer.CommandMachineFlag == 1)
                        {
                            if (sPlus != cMst.MstTransfer.HED_MachineNo)
                            {
                                iret = -10;

                                if (cMst.MstUnitLinks.LinkMode)
                                {
                                    for (int ik = 0; ik < _LNK.Length; ik++)
                                    {
                                        try
                                        {
                                            if (sPlus == _LNK[ik].UnitNo)
                                            {
                                                if (_LNK[ik].LinkConnect)
                                                {
                                                    iret = ik;
                                                    break;
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }

                                if (cMst.MstUnitLinks.LinkMode && iret >= 0 && iret != _LNK.Length)
                                {   // 対向接続有り＆対象装置有りの場合
                                    if (_LNK[iret].RunMode == 1)
                                    {   // イベントありで起動
                                        iret = _LNK[iret].StartLinkEvents(sCommand, ref sWork);
                                        if (iret >= 0)
                                        {
                                            sCommand = sWork;
                                        }
                                        else
                                        {   // 起動なし(エラーのあとは無応答)...
                                            iret = -100;
                                        }
                                    }
                                }

                                if (iret == -10)
                                {
                                    sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                    ErrMsg = "号機番号が違います";
                                    iRet = -2;
                                    return iRet;
                                }
                                else if (iret == -100)
                                {   // 対向リンクありの応答なし
                                    ErrMsg = "リンク先の装置が起動していません";
                                    iRet = -2;
                                    return iRet;
                                }
                                else if (iret < 0)
                                {   // 対向リンクありの設定あり
                                    ErrMsg = "リンク先の装置で異常が発生しました";
                                    iRet = -2;
                                    return iRet;
                                }
                                iRet = 0;
                                return iRet;
                            }
                        }
                        // Sum check over the characters from index 1 up to the check field,
                        // exactly as in the QnA branch. A mismatch answers with a NAK carrying
                        // "10".
                        if (cMst.MstTransfer.CommandModeFlag == 1)
                        {
                            sWork = sCommand.Substring(1, sCommand.Length - (1 + ipush));
                            sWork = _PLCMitsubishi.GetSumCheck(sWork);
                            if (sErrCorrect != sWork)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "FCS(チェックサム)が違います";
                                iRet = -2;
                                return iRet;
                            }
                        }
                        if (iPush == 06)
                        {
                            iRet = 2;
                            ErrMsg = "[ANK]コマンドを受信しました";
                            return iRet;
                        }
                        if (iPush == 07)
                        {
                            iRet = 3;
                            ErrMsg = "[NAK]コマンドを受信しました";
                            return iRet;
                        }
                        // The command code at indices 5 and 6 is accepted only together with the
                        // matching CommandMode text. WR and WW need the A mode (either spelling),
                        // while QR, BR and QW need AnA; a code sent in the other mode falls
                        // through to the NAK at the end.
                        sCode = sCommand.Substring(5, 2);
                        if (sCode == "WR" && (cMst.MstTransfer.CommandMode == "Aモード" || cMst.MstTransfer.CommandMode == "AMODE"))
                        {
                            // WR takes five address characters at index 8 (a device letter plus
                            // four digits) and a two-digit hex point count at index 13. For
                            // example, "D0100" with "05" reads five words starting at D0100.
                            sAdrs = sCommand.Substring(8, 5);
                            sLen = sCommand.Substring(13, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            sWork = GetMemoryAddress(sAdrs, iPart);
                            // An empty result from GetMemoryAddress means the range could not be
                            // read. That answers with a NAK carrying "10" and returns -3.
                            if (sWork == "")
                            {   // 読出せないアドレスは否定応答
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "読出しコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            // The text returned by GetMemoryAddress becomes the data field of a
                            // RES_DAT reply, and the result is 0.
                            sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
                            iRet = 0;
                        }
                        else if (sCode == "QR" && cMst.MstTransfer.CommandMode == "AnA")
                        {
                            // QR uses a seven-character address at index 8 and a count at index
                            // 15. Otherwise it behaves exactly like WR.
                            sAdrs = sCommand.Substring(8, 7);
                            sLen = sCommand.Substring(15, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            sWork = GetMemoryAddress(sAdrs, iPart);
                            if (sWork == "")
                            {   // 読出せないアドレスは否定応答
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "読出しコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
                            iRet = 0;
                        }
                        else if (sCode == "BR" && cMst.MstTransfer.CommandMode == "AnA")
                        {
                            // BR reads points one at a time. GetDeviceNo turns the address into a
                            // bit number, and each point i is then read at word i - i % 16, bit i
                            // % 16. For example, start 30 with count 3 reads word 16 bit 14, word
                            // 16 bit 15, then word 32 bit 0.
                            sAdrs = sCommand.Substring(8, 5);
                            sLen = sCommand.Substring(13, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            sWork = "";
                            int iBitNo = GetDeviceNo(sAdrs, sAdrs.Substring(1));
                            for (int i = iBitNo; i < iBitNo + iPart; i++)
                            {
                                // 1点ごとにビット番号を進め、そのビットを含むワードの先頭番号とワード内の位置で読む
                                sAdrsWork = GetDeviceNoText(sAdrs, i - i % 16);
                                // GetDeviceNoText writes the word number in the device's own
                                // notation, which is padded to four characters behind the device
                                // letter. A negative result from GetMemoryAddressBit aborts the
                                // whole read with a NAK and -3.
                                int iGet = GetMemoryAddressBit(sAdrs.Substring(0, 1) + sAdrsWork.PadLeft(4, '0'), i % 16);
                                if (iGet < 0)
                                {   // 読出せないアドレスは否定応答
                                    sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                    ErrMsg = "読出しコマンドを失敗しました";
                                    iRet = -3;
                                    return iRet;
                                }
                                // Each point adds one character, "0" or "1", so the data field is
                                // exactly as long as the point count.
                                sWork += iGet.ToString();
                            }
                            sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_DAT);
                            iRet = 0;
                        }
                        else if (sCode == "WW" && (cMst.MstTransfer.CommandMode == "Aモード" || cMst.MstTransfer.CommandMode == "AMODE"))
                        {
                            // WW reads the header count but then replaces it with the length of
                            // the data actually sent. The data starts at index 15, and a length of
                            // Length - 17 leaves the last two characters out, or four when a check
                            // field is present. For example, a 35-character frame without a check
                            // field gives 18 data characters; 18 % 4 = 2 are cut off, leaving 16,
                            // so iPart becomes 4 words.
                            sAdrs = sCommand.Substring(8, 5);
                            sLen = sCommand.Substring(13, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            try
                            {
                                ipush = 17;
                                if (cMst.MstTransfer.CommandModeFlag == 1)
                                {
                                    ipush += 2;
                                }
                                sWork = sCommand.Substring(15, sCommand.Length - ipush);
                                ika = sWork.Length % 4;
                                if (ika >= 1)
                                {
                                    sWork = sWork.Substring(0, sWork.Length - ika);
                                }
                                iPart = sWork.Length / 4;
                            }
                            catch
                            {
                                // A frame too short for the Substring lands here. PutMemoryAddress
                                // is then called with an empty data string.
                                sWork = "";
                            }
                            iRet = PutMemoryAddress(sAdrs, iPart, sWork);
                            if (iRet == 0)
                            {
                                // A successful write replies with an ACK that carries no data and
                                // returns 1. cUpdateFlag is only raised from 0 to 1; a non-zero
                                // value is left as it is.
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                                // When dgtTransferMemory is set, the written data is passed on
                                // through BeginInvoke with the device letter and the number split
                                // apart. No callback is given, so this method does not wait for
                                // the call to finish.
                                if (dgtTransferMemory != null)
                                {
                                    string sSndAdrs = sAdrs.Substring(0, 1);
                                    string sSndAddr = sAdrs.Substring(1, sAdrs.Length - 1);
                                    dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sWork, null, null);
                                }
                            }
                            else
                            {
                                // A failed write answers with a NAK carrying "11" and records
                                // ErrMsg.
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                iRet = 0;
                            }
                        }
                        else if (sCode == "QW" && cMst.MstTransfer.CommandMode == "AnA")
                        {
                            // QW mirrors WW for the AnA seven-character address. Its data starts
                            // at index 17, is cut to whole four-character words, and the word
                            // count replaces the header count.
                            sAdrs = sCommand.Substring(8, 7);
                            sLen = sCommand.Substring(15, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            try
                            {
                                ipush = 17;
                                if (cMst.MstTransfer.CommandModeFlag == 1)
                                {
                                    ipush += 2;
                                }
                                sWork = sCommand.Substring(17, sCommand.Length - ipush);
                                ika = sWork.Length % 4;
                                if (ika >= 1)
                                {
                                    sWork = sWork.Substring(0, sWork.Length - ika);
                                }
                                iPart = sWork.Length / 4;
                            }
                            catch
                            {
                                sWork = "";
                            }
                            iRet = PutMemoryAddress(sAdrs, iPart, sWork);
                            if (iRet == 0)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_ACK);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                                if (dgtTransferMemory != null)
                                {
                                    string sSndAdrs = sAdrs.Substring(0, 1);
                                    string sSndAddr = sAdrs.Substring(1, sAdrs.Length - 1);
                                    dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sWork, null, null);
                                }
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "11", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                iRet = 0;
                            }
                        }
                        else
                        {
                            // Any other command code, or a code not allowed in the configured
                            // mode, gets a NAK with "10" and returns -2.
                            sCommand = _PLCMitsubishi.MakeSendCmd(sPlus, sMinus, "", "10", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NAK);
                            ErrMsg = "コマンドを識別できませんでした";
                            iRet = -2;
                            return iRet;
                        }
                        #endregion A/AnAモード
                    }
                }
                // --------------------------
                // Net
                // --------------------------
                else if (cMst.TracsferNo == 1 || (cMst.TracsferNo == 2 && HostTransferNo == 1))
                {
                    // The network branch slices hex text directly, with no lead character or
                    // line-end handling. CommandModeNo 2 or more means 3E/4E subheaders; otherwise
                    // the A-compatible command layout further down is used.
                    if (cMst.MstTransfer.CommandModeNo >= 2)
                    {
                        #region QnA-3C
                        // The reply subheader is the request's first byte with its top bit set.
                        // For example, "50" converts to binary "1010000", which is padded to
                        // "01010000" and has its first bit forced to give "11010000", that is
                        // "D0"; likewise "54" becomes "D4". sItemData keeps this byte plus the
                        // rest of the request header (14 characters for 3E, 22 for 4E) so the
                        // reply can repeat it.
                        sWork = sCommand.Substring(0, 2);
                        if (sWork == "50")
                        {	// 3Eフレーム
                            sEmptyHead = "";
                            sItemData = sCommand.Substring(0, 14);
                            sPlus = sItemData.Substring(0, 2);
                            sMsg = cCommon.Conv16to2(sPlus).PadLeft(8, '0');
                            sMsg = "1" + sMsg.Substring(1, 7);
                            sPlus = cCommon.Conv2to16(sMsg).ToUpper().PadLeft(2, '0');
                            sItemData = sPlus + sItemData.Substring(2, 12);
                            // For a 3E frame, sPlus and sMinus are the pairs at indices 4 and 8,
                            // and all later offsets apply as written. A 4E frame carries eight
                            // more header characters, so ipush 8 shifts every offset that follows.
                            sPlus = sCommand.Substring(4, 2);
                            sMinus = sCommand.Substring(8, 2);
                            sSum = "";
                            ipush = 0;
                        }
                        else if (sWork == "54")
                        {	// 4Eフレーム
                            sEmptyHead = "";
                            sItemData = sCommand.Substring(0, 22);
                            sPlus = sItemData.Substring(0, 2);
                            sMsg = cCommon.Conv16to2(sPlus).PadLeft(8, '0');
                            sMsg = "1" + sMsg.Substring(1, 7);
                            sPlus = cCommon.Conv2to16(sMsg).ToUpper().PadLeft(2, '0');
                            sItemData = sPlus + sItemData.Substring(2, 20);
                            sPlus = sCommand.Substring(10, 2);
                            sMinus = sCommand.Substring(16, 2);
                            sSum = "";
                            ipush = 8;
                        }
                        else
                        {
                            // Any other subheader returns 2 without building a reply.
                            ErrMsg = "フレームを判断できません[" + sItemData + "]";
                            iRet = 2;
                            return iRet;
                        }
                        // DataModeNo is copied to _PLCMitsubishi before any reply is made. Value 1
                        // is the layout in which multi-byte fields arrive low byte first, as the
                        // pair swaps below show; value 0 is the plain ASCII order.
                        _PLCMitsubishi.DataMode = cMst.MstTransfer.DataModeNo;
                        // The command and subcommand are four characters each, at 22 and 26 past
                        // the header offset. Each request is matched in both orders: with
                        // DataModeNo 1 its two bytes arrive swapped, so the command written "0403"
                        // in ASCII layout arrives as "0304".
                        sCmdNo = sCommand.Substring(22 + ipush, 4);
                        sSubNo = sCommand.Substring(26 + ipush, 4);
                        if ((sCmdNo == "0304" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 1) ||
                            (sCmdNo == "0403" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 0))
                        {	// ランダム読出（メモリエリア）
                            sWork = "";
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {
                                // In the swapped layout the one-byte word count comes from joining
                                // the pairs at 32 and 30; for example, "0300" becomes "0003",
                                // which is 3. The ASCII layout takes only the two characters at
                                // 30.
                                sLen = sCommand.Substring(32 + ipush, 2);
                                sLen += sCommand.Substring(30 + ipush, 2);
                            }
                            else
                            {
                                sLen = sCommand.Substring(30 + ipush, 2);
                            }
                            iWordCount = cCommon.Conv16to10(sLen);
                            // Every entry takes eight characters starting at index 34, so the
                            // frame must be at least 34 + ipush + 8 × count long. A 3E frame with
                            // 3 entries therefore needs 58 characters; a shorter frame or a
                            // negative count is refused before any entry is sliced.
                            if (iWordCount < 0 || sCommand.Length < 34 + ipush + iWordCount * 8)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "読出しコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            for (int i = 0; i < iWordCount; i++)
                            {
                                // Each entry is eight characters, with the number and the device
                                // code at fixed places inside it. In the swapped layout the number
                                // joins the pairs at +2 and +0 in that order, read as hex and
                                // padded to eight decimal digits (for example, "6400" becomes
                                // "0064", then "00000100"), and the device code joins the pairs at
                                // +6 and +4. In the ASCII layout the number is the six characters
                                // from +2 and the device code is the pair at +0.
                                ika = i * 8;
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {
                                    sAdrsWork = sCommand.Substring(36 + ika + ipush, 2);
                                    sAdrsWork += sCommand.Substring(34 + ika + ipush, 2);
                                    sAdrsWork = cCommon.Conv16to10(sAdrsWork).ToString().PadLeft(8, '0');
                                    sSum = sCommand.Substring(40 + ika + ipush, 2);
                                    sSum += sCommand.Substring(38 + ika + ipush, 2);
                                }
                                else
                                {
                                    sAdrsWork = sCommand.Substring(36 + ika + ipush, 2);
                                    sAdrsWork += sCommand.Substring(38 + ika + ipush, 2);
                                    sAdrsWork += sCommand.Substring(40 + ika + ipush, 2);
                                    sSum = sCommand.Substring(34 + ika + ipush, 2);
                                }
                                // GetCommandString turns the device code into device text. An
                                // empty result means the code is unknown, and the whole read is
                                // refused with "0010" and -3.
                                sSum = _PLCMitsubishi.GetCommandString(sSum);
                                if (sSum == "")
                                {
                                    sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                    ErrMsg = "読出しコマンドを失敗しました";
                                    iRet = -3;
                                    return iRet;
                                }
                                // For example, "00000100" is 100, which is "64" in hex, so the
                                // padded address becomes "00000064".
                                if (ChkDeviceMode(sSum) != "" && cMst.MstTransfer.DataModeNo == 1)
                                {	// 16進のデバイスは10進にした番号を16進へ戻す
                                    sAdrsWork = cCommon.Conv10to16(cCommon.ConvStringToNumber(sAdrsWork)).ToUpper().PadLeft(8, '0');
                                }
                                // The address is the first character of the device text followed
                                // by the eight-digit number. Each entry reads one word, and the
                                // words are appended in request order.
                                sAdrs = sSum.Substring(0, 1);
                                sAdrs += sAdrsWork;
                                iPart = 1;
                                sWork += GetMemoryAddress(sAdrs, iPart);
                            }
                            if (sWork != "")
                            {
                                // In the swapped layout every four-character word goes back with
                                // its byte pairs exchanged, for example "1234" becomes "3412",
                                // which matches the order the request used.
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {
                                    sSum = "";
                                    for (int i = 0; i < sWork.Length; i += 4)
                                    {
                                        sSum += sWork.Substring(i + 2, 2);
                                        sSum += sWork.Substring(i, 2);
                                    }
                                    sWork = sSum;
                                }
                                // The reply repeats sItemData and passes defClmName02 together
                                // with the data. An empty combined result instead answers "0010"
                                // and returns -2.
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, defClmName02, sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                iRet = 0;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                            }
                        }
                        else if ((sCmdNo == "0104" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 1) ||
                            (sCmdNo == "0401" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 0))
                        {	// 一括読出（メモリエリア）
                            // In the swapped layout the three-byte start number is rebuilt from
                            // the pairs at 34, 32 and 30; for example, "640000" becomes "000064",
                            // which is 100 and is padded to "00000100". The device code is the
                            // pair at 36, and the two-byte count joins the pairs at 40 and 38, so
                            // "0A00" becomes "000A", which is 10 words. The ASCII layout reads the
                            // device code at 30, six number characters from 32 and four count
                            // characters from 38.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {
                                sAdrsWork = sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(30 + ipush, 2);
                                sAdrsWork = cCommon.Conv16to10(sAdrsWork).ToString().PadLeft(8, '0');
                                sSum = sCommand.Substring(36 + ipush, 2);
                                sLen = sCommand.Substring(40 + ipush, 2);
                                sLen += sCommand.Substring(38 + ipush, 2);
                            }
                            else
                            {
                                sAdrsWork = sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(36 + ipush, 2);
                                sSum = sCommand.Substring(30 + ipush, 2);
                                sLen = sCommand.Substring(38 + ipush, 2);
                                sLen += sCommand.Substring(40 + ipush, 2);
                            }
                            sSum = _PLCMitsubishi.GetCommandString(sSum);
                            if (sSum == "")
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "読出しコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            if (ChkDeviceMode(sSum) != "" && cMst.MstTransfer.DataModeNo == 1)
                            {
                                int iAdrs = 0;
                                // For hex-numbered devices the decimal text is parsed back to a
                                // number, with 0 used if parsing fails. It is then written as
                                // eight hex digits.
                                if (!int.TryParse(sAdrsWork, out iAdrs))
                                {
                                    iAdrs = 0;
                                }
                                sAdrsWork = cCommon.Conv10to16(iAdrs).ToUpper().PadLeft(8, '0');
                            }
                            sAdrs = sSum.Substring(0, 1);
                            sAdrs += sAdrsWork;
                            // The header count is used as is. One GetMemoryAddress call reads the
                            // whole range, and an empty answer means the range could not be read.
                            iPart = cCommon.Conv16to10(sLen);
                            sWork = GetMemoryAddress(sAdrs, iPart);
                            if (sWork != "")
                            {
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {
                                    sSum = "";
                                    for (int i = 0; i < sWork.Length; i += 4)
                                    {
                                        sSum += sWork.Substring(i + 2, 2);
                                        sSum += sWork.Substring(i, 2);
                                    }
                                    sWork = sSum;
                                }
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, defClmName02, sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                iRet = 0;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                            }
                        }
                        else if ((sCmdNo == "0104" && sSubNo == "0100" && cMst.MstTransfer.DataModeNo == 1) ||
                            (sCmdNo == "0401" && sSubNo == defClmName03 && cMst.MstTransfer.DataModeNo == 0))
                        {	// 一括読出（ビットデバイス）
                            // The bit read parses the same header fields as the word read but
                            // keeps the number raw. In the swapped layout it is not turned into
                            // decimal text.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {
                                sAdrsWork = sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(30 + ipush, 2);
                                sSum = sCommand.Substring(36 + ipush, 2);
                                sLen = sCommand.Substring(40 + ipush, 2);
                                sLen += sCommand.Substring(38 + ipush, 2);
                            }
                            else
                            {
                                sAdrsWork = sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(36 + ipush, 2);
                                sSum = sCommand.Substring(30 + ipush, 2);
                                sLen = sCommand.Substring(38 + ipush, 2);
                                sLen += sCommand.Substring(40 + ipush, 2);
                            }
                            sSum = _PLCMitsubishi.GetCommandString(sSum);
                            if (sSum == "")
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "読出しコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            sAdrs = sSum.Substring(0, 1);
                            sAdrs += sAdrsWork;
                            iPart = cCommon.Conv16to10(sLen);
                            // ASCIIの番号は表の書式(10進のデバイスは10進)、バイナリの番号は数値
                            iWordTopNo = cMst.MstTransfer.DataModeNo == 0 ? GetDeviceNo(sAdrs, sAdrsWork) : cCommon.Conv16to10(sAdrsWork);
                            // For example, a swapped-layout start of "000014" is 20, which gives
                            // iBitPos 4 and a word start of 16. The word start is then rewritten
                            // in the device's notation and padded to four digits behind the device
                            // letter.
                            iBitPos = iWordTopNo % 16;
                            iWordTopNo -= iBitPos;
                            sSum = GetDeviceNoText(sAdrs, iWordTopNo);
                            sAdrs = sAdrs.Substring(0, 1);
                            sAdrs += sSum.PadLeft(4, '0');

                            sWork = "";
                            // The first point uses the starting position, and each later point
                            // moves one bit. After bit 15 it wraps to bit 0 of the next word (word
                            // number + 16) and rebuilds the address text. Starting at word 16 bit
                            // 14, three points read bits 14 and 15 of word 16 and then bit 0 of
                            // word 32.
                            for (int i = 0; i < iPart; i++)
                            {
                                if (i >= 1)
                                {
                                    if (iBitPos + 1 >= 16)
                                    {
                                        iBitPos = 0;
                                        iWordTopNo += 16;
                                        sSum = GetDeviceNoText(sAdrs, iWordTopNo);
                                        sAdrs = sAdrs.Substring(0, 1) + sSum.PadLeft(4, '0');
                                    }
                                    else
                                    {
                                        iBitPos += 1;
                                    }
                                }
                                // A negative value from GetMemoryAddressBit stops the read with
                                // "0010" and -3. Otherwise one "0" or "1" per point is appended.
                                iPush = GetMemoryAddressBit(sAdrs, iBitPos);
                                if (iPush < 0)
                                {   // 読出せないアドレスは異常終了
                                    sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                    ErrMsg = "読出しコマンドを失敗しました";
                                    iRet = -3;
                                    return iRet;
                                }
                                sWork += iPush.ToString();
                            }
                            if (sWork != "")
                            {
                                // An odd number of points gets one extra "0" so that the data
                                // field has an even length; for example, three points "101" are
                                // sent as "1010".
                                if (sWork.Length % 2 != 0)
                                {
                                    sWork += "0";
                                }
                            }
                            sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, defClmName02, sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                            iRet = 0;
                        }
                        else if ((sCmdNo == "0114" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 1) ||
                            (sCmdNo == "1401" && sSubNo == defClmName02 && cMst.MstTransfer.DataModeNo == 0))
                        {	// 一括書込（メモリエリア）
                            // The batch word write parses the header exactly as the batch word
                            // read does, including the decimal and hex round trip for hex-numbered
                            // devices.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {
                                sAdrsWork = sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(30 + ipush, 2);
                                sAdrsWork = cCommon.Conv16to10(sAdrsWork).ToString().PadLeft(8, '0');
                                sSum = sCommand.Substring(36 + ipush, 2);
                                sLen = sCommand.Substring(40 + ipush, 2);
                                sLen += sCommand.Substring(38 + ipush, 2);
                            }
                            else
                            {
                                sAdrsWork = sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(36 + ipush, 2);
                                sSum = sCommand.Substring(30 + ipush, 2);
                                sLen = sCommand.Substring(38 + ipush, 2);
                                sLen += sCommand.Substring(40 + ipush, 2);
                            }
                            sSum = _PLCMitsubishi.GetCommandString(sSum);
                            if (sSum == "")
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            if (ChkDeviceMode(sSum) != "" && cMst.MstTransfer.DataModeNo == 1)
                            {	// 16進のデバイスは10進にした番号を16進へ戻す
                                sAdrsWork = cCommon.Conv10to16(cCommon.ConvStringToNumber(sAdrsWork)).ToUpper().PadLeft(8, '0');
                            }
                            sAdrs = sSum.Substring(0, 1);
                            sAdrs += sAdrsWork;
                            iPart = cCommon.Conv16to10(sLen);
                            try
                            {
                                sWork = "";
                                // The data is everything from index 42 past the header offset. In
                                // the swapped layout each word's pairs are exchanged, the reverse
                                // of what the read replies do. The word count becomes data length
                                // / 4, replacing the header count, and a frame too short for the
                                // slice leaves sWork empty.
                                sAdrsWork = sCommand.Substring(42 + ipush, sCommand.Length - (42 + ipush));
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {
                                    for (int i = 0; i < sAdrsWork.Length; i += 4)
                                    {
                                        sWork += sAdrsWork.Substring(i + 2, 2);
                                        sWork += sAdrsWork.Substring(i, 2);
                                    }
                                }
                                else
                                {
                                    sWork = sAdrsWork;
                                }
                                iPart = sWork.Length / 4;
                            }
                            catch
                            {
                                sWork = "";
                            }
                            iRet = PutMemoryAddress(sAdrs, iPart, sWork);
                            if (iRet == 0)
                            {
                                // Success answers with defClmName02 as the data argument, raises
                                // cUpdateFlag from 0 and returns 1. A failed PutMemoryAddress
                                // answers "0011".
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", defClmName02, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0011", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                iRet = 0;
                            }
                        }
                        else if ((sCmdNo == "0114" && sSubNo == "0100" && cMst.MstTransfer.DataModeNo == 1) ||
                            (sCmdNo == "1401" && sSubNo == defClmName03 && cMst.MstTransfer.DataModeNo == 0))
                        {	// 一括書込（ビットデバイス）
                            // The bit write parses its header as the bit read does. The write data
                            // from index 42 is one character per point: "1" sets the bit and any
                            // other character clears it.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {
                                sAdrsWork = sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(30 + ipush, 2);
                                sSum = sCommand.Substring(36 + ipush, 2);
                                sLen = sCommand.Substring(40 + ipush, 2);
                                sLen += sCommand.Substring(38 + ipush, 2);
                            }
                            else
                            {
                                sAdrsWork = sCommand.Substring(32 + ipush, 2);
                                sAdrsWork += sCommand.Substring(34 + ipush, 2);
                                sAdrsWork += sCommand.Substring(36 + ipush, 2);
                                sSum = sCommand.Substring(30 + ipush, 2);
                                sLen = sCommand.Substring(38 + ipush, 2);
                                sLen += sCommand.Substring(40 + ipush, 2);
                            }
                            sSum = _PLCMitsubishi.GetCommandString(sSum);
                            if (sSum == "")
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            sAdrs = sSum.Substring(0, 1);
                            sAdrs += sAdrsWork;
                            iPart = cCommon.Conv16to10(sLen);
                            iPush = 0;
                            // ASCIIの番号は表の書式(10進のデバイスは10進)、バイナリの番号は数値
                            iWordTopNo = cMst.MstTransfer.DataModeNo == 0 ? GetDeviceNo(sAdrs, sAdrsWork) : cCommon.Conv16to10(sAdrsWork);
                            iBitPos = iWordTopNo % 16;
                            iWordTopNo -= iBitPos;
                            sSum = GetDeviceNoText(sAdrs, iWordTopNo);
                            sAdrs = sAdrs.Substring(0, 1);
                            sAdrs += sSum.PadLeft(4, '0');
                            sWork = "";
                            sAdrsWork = sCommand.Substring(42 + ipush, sCommand.Length - (42 + ipush));
                            sWork = sAdrsWork;
                            // A count larger than the data actually present is refused with "0010"
                            // and -3 before any bit is written.
                            if (iPart > sWork.Length)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                return iRet;
                            }
                            // Bits are written along the same walk as the bit read. The first
                            // non-zero result from PutMemoryAddressBit stops the loop, and the
                            // points written before it stay written.
                            for (int i = 0; i < iPart; i++)
                            {
                                if (sWork.Substring(i, 1) == "1")
                                {
                                    iPush = 1;
                                }
                                else
                                {
                                    iPush = 0;
                                }
                                if (i >= 1)
                                {
                                    if (iBitPos + 1 >= 16)
                                    {
                                        iBitPos = 0;
                                        iWordTopNo += 16;
                                        sSum = GetDeviceNoText(sAdrs, iWordTopNo);
                                        sAdrs = sAdrs.Substring(0, 1) + sSum.PadLeft(4, '0');
                                    }
                                    else
                                    {
                                        iBitPos += 1;
                                    }
                                }
                                iRet = PutMemoryAddressBit(sAdrs, iBitPos, iPush);
                                if (iRet != 0)
                                {
                                    break;
                                }
                            }
                            // A complete run replies with an empty data field and returns 1. A
                            // failed bit answers "0011".
                            if (iRet == 0)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sMinus, "", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sMinus, "", "0011", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                iRet = 0;
                            }
                        }
                        else
                        {
                            // Any unmatched command and subcommand pair answers "0010" and the
                            // method ends with -2.
                            sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, sEmptyHead, "", "0010", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT_Q);
                            ErrMsg = "コマンドを識別できませんでした";
                            iRet = -2;
                        }
                        #endregion QnA-3C
                    }
                    else
                    {
                        #region A/AnAモード
                        // In the A-compatible network layout the first pair is the command, one of
                        // 00 to 03 below. The reply header is that pair with its top bit set: "00"
                        // becomes "80" and "03" becomes "83". sMinus holds the pair at index 2.
                        sPlus = sCommand.Substring(0, 2);
                        sMsg = cCommon.Conv16to2(sPlus).PadLeft(8, '0');
                        sMsg = "1" + sMsg.Substring(1, 7);
                        sItemData = cCommon.Conv2to16(sMsg).ToUpper().PadLeft(2, '0');
                        sMinus = sCommand.Substring(2, 2);
                        if (sPlus == "00")
                        {	// コイル読出し
                            // Coil read. In the swapped layout the device code is at 18 and the
                            // four address bytes at 8 are reversed, so "23000000" becomes
                            // "00000023". In the ASCII layout the device code is at 8 and the
                            // eight address characters start at 12. sAdrsWork starts empty here,
                            // so the appends build the reversed text from nothing.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {	// ネットワークアドレス 下位上位入れ替え
                                sDeviceCode = sCommand.Substring(18, 2);
                                sWork = sCommand.Substring(8, 8);
                                sAdrsWork += sWork.Substring(6, 2);
                                sAdrsWork += sWork.Substring(4, 2);
                                sAdrsWork += sWork.Substring(2, 2);
                                sAdrsWork += sWork.Substring(0, 2);
                                sWork = sAdrsWork;
                            }
                            else
                            {
                                sDeviceCode = sCommand.Substring(8, 2);
                                sAdrsWork = sCommand.Substring(12, 8);
                                sWork = sAdrsWork;
                            }
                            // The device code is a hex character code turned into the device
                            // letter and placed in front of the number; for example, "4D" is 77,
                            // which gives 'M'.
                            sAdrsWork = Convert.ToString(Convert.ToChar(Convert.ToInt32(sDeviceCode, 16))) + sAdrsWork;
                            // The point count is the hex pair at 20, and the address is a hex
                            // number. For example, "00000023" is 35, which gives bit 3 of word 32,
                            // and GetDeviceNoText rewrites the word start for the address text.
                            sLen = sCommand.Substring(20, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            iBitPos = cCommon.Conv16to10(sWork) % 16;
                            iWordTopNo = cCommon.Conv16to10(sWork) - iBitPos;
                            sSum = GetDeviceNoText(sAdrsWork, iWordTopNo);
                            sAdrsWork = sAdrsWork.Substring(0, 1);
                            sAdrsWork += sSum.PadLeft(4, '0');
                            sWork = "";
                            // This is the same bit walk as the 3E/4E bit read, except that an
                            // unreadable point empties sWork and breaks. That leads to the "50"
                            // reply below rather than a partial answer.
                            for (int i = 0; i < iPart; i++)
                            {
                                if (i >= 1)
                                {
                                    if (iBitPos + 1 >= 16)
                                    {
                                        iBitPos = 0;
                                        iWordTopNo += 16;
                                        sSum = GetDeviceNoText(sAdrsWork, iWordTopNo);
                                        sAdrsWork = sAdrsWork.Substring(0, 1) + sSum.PadLeft(4, '0');
                                    }
                                    else
                                    {
                                        iBitPos += 1;
                                    }
                                }
                                iPush = GetMemoryAddressBit(sAdrsWork, iBitPos);
                                if (iPush < 0)
                                {   // 読出せないアドレスは異常応答へ
                                    sWork = "";
                                    break;
                                }
                                sWork += iPush.ToString();
                            }
                            if (sWork != "")
                            {
                                if (sWork.Length % 2 != 0)
                                {
                                    sWork += "0";
                                }
                            }
                            // Data replies carry "00" in the third argument. Failures carry "50"
                            // with no data and return -2.
                            if (sWork != "")
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "00", sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                iRet = 0;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "50", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                            }
                        }
                        else if (sPlus == "01")
                        {	// ワード読出し
                            // The word read parses the address like the coil read. For devices
                            // ChkDeviceMode reports as decimal, a hex number such as "00000064"
                            // becomes "00000100".
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {	// ネットワークアドレス 下位上位入れ替え
                                sDeviceCode = sCommand.Substring(18, 2);
                                sWork = sCommand.Substring(8, 8);
                                sAdrsWork += sWork.Substring(6, 2);
                                sAdrsWork += sWork.Substring(4, 2);
                                sAdrsWork += sWork.Substring(2, 2);
                                sAdrsWork += sWork.Substring(0, 2);
                            }
                            else
                            {
                                sDeviceCode = sCommand.Substring(8, 2);
                                sAdrsWork = sCommand.Substring(12, 8);
                            }
                            sAdrsWork = Convert.ToString(Convert.ToChar(Convert.ToInt32(sDeviceCode, 16))) + sAdrsWork;
                            if (ChkDeviceMode(sAdrsWork) == "")
                            {	// 10進のデバイスは先頭番号(16進)を10進にする
                                sAdrsWork = sAdrsWork.Substring(0, 1) + cCommon.Conv16to10(sAdrsWork.Substring(1)).ToString().PadLeft(8, '0');
                            }
                            sLen = sCommand.Substring(20, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            // One GetMemoryAddress call reads the count given by the pair at 20.
                            // In the swapped layout each returned word has its pairs exchanged
                            // before the reply is built.
                            sWork = GetMemoryAddress(sAdrsWork, iPart);
                            if (sWork != "")
                            {
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {	// 下位上位入れ替え
                                    sMsg = "";
                                    for (int i = 0; i < sWork.Length; i += 4)
                                    {
                                        sMsg += sWork.Substring(i + 2, 2);
                                        sMsg += sWork.Substring(i, 2);
                                    }
                                    sWork = sMsg;
                                }
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "00", sWork, clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                iRet = 0;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "50", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                            }
                        }
                        else if (sPlus == "02")
                        {	// コイル書込み
                            // Coil write. Here sAdrsWork is assigned rather than appended, so the
                            // reversed address is built afresh. The data starts at index 24, one
                            // character per point.
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {	// ネットワークアドレス 下位上位入れ替え
                                sDeviceCode = sCommand.Substring(18, 2);
                                sWork = sCommand.Substring(8, 8);
                                sAdrsWork = sWork.Substring(6, 2);
                                sAdrsWork += sWork.Substring(4, 2);
                                sAdrsWork += sWork.Substring(2, 2);
                                sAdrsWork += sWork.Substring(0, 2);
                                sWork = sAdrsWork;
                            }
                            else
                            {
                                sDeviceCode = sCommand.Substring(8, 2);
                                sAdrsWork = sCommand.Substring(12, 8);
                                sWork = sAdrsWork;
                            }
                            sAdrsWork = Convert.ToString(Convert.ToChar(Convert.ToInt32(sDeviceCode, 16))) + sAdrsWork;
                            sLen = sCommand.Substring(20, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            iPush = 0;
                            iBitPos = cCommon.Conv16to10(sWork) % 16;
                            iWordTopNo = cCommon.Conv16to10(sWork) - iBitPos;
                            sSum = GetDeviceNoText(sAdrsWork, iWordTopNo);
                            sAdrsWork = sAdrsWork.Substring(0, 1);
                            sAdrsWork += sSum.PadLeft(4, '0');
                            sWork = "";
                            sMsg = sCommand.Substring(24, sCommand.Length - 24);
                            sWork = sMsg;
                            // A point count larger than the data sent is refused with "50" and -2
                            // before any bit is written.
                            if (iPart > sWork.Length)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "50", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                                return iRet;
                            }
                            // This is the same write walk as the 3E/4E bit write. The first
                            // failing bit stops the loop, leaves the earlier bits written, and
                            // turns the reply into "50".
                            for (int i = 0; i < iPart; i++)
                            {
                                if (sWork.Substring(i, 1) == "1")
                                {
                                    iPush = 1;
                                }
                                else
                                {
                                    iPush = 0;
                                }
                                if (i >= 1)
                                {
                                    if (iBitPos + 1 >= 16)
                                    {
                                        iBitPos = 0;
                                        iWordTopNo += 16;
                                        sSum = GetDeviceNoText(sAdrsWork, iWordTopNo);
                                        sAdrsWork = sAdrsWork.Substring(0, 1) + sSum.PadLeft(4, '0');
                                    }
                                    else
                                    {
                                        iBitPos += 1;
                                    }
                                }
                                iRet = PutMemoryAddressBit(sAdrsWork, iBitPos, iPush);
                                if (iRet != 0)
                                {
                                    break;
                                }
                            }
                            if (iRet == 0)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "00", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "50", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                ErrMsg = "コマンドを識別できませんでした";
                                iRet = -2;
                            }
                        }
                        else if (sPlus == "03")
                        {	// ワード書込
                            // Word write. The address and count are parsed as in the word read,
                            // and the data starts at index 24, with pairs swapped in that layout.
                            // The count is replaced by data length / 4, and a failed
                            // PutMemoryAddress answers "55".
                            if (cMst.MstTransfer.DataModeNo == 1)
                            {	// ネットワークアドレス 下位上位入れ替え
                                sDeviceCode = sCommand.Substring(18, 2);
                                sWork = sCommand.Substring(8, 8);
                                sAdrsWork += sWork.Substring(6, 2);
                                sAdrsWork += sWork.Substring(4, 2);
                                sAdrsWork += sWork.Substring(2, 2);
                                sAdrsWork += sWork.Substring(0, 2);
                            }
                            else
                            {
                                sDeviceCode = sCommand.Substring(8, 2);
                                sAdrsWork = sCommand.Substring(12, 8);
                            }
                            sAdrsWork = Convert.ToString(Convert.ToChar(Convert.ToInt32(sDeviceCode, 16))) + sAdrsWork;
                            if (ChkDeviceMode(sAdrsWork) == "")
                            {	// 10進のデバイスは先頭番号(16進)を10進にする
                                sAdrsWork = sAdrsWork.Substring(0, 1) + cCommon.Conv16to10(sAdrsWork.Substring(1)).ToString().PadLeft(8, '0');
                            }
                            sLen = sCommand.Substring(20, 2);
                            iPart = cCommon.Conv16to10(sLen);
                            try
                            {
                                sWork = sCommand.Substring(24, sCommand.Length - 24);
                                if (cMst.MstTransfer.DataModeNo == 1)
                                {	// 下位上位入れ替え
                                    sMsg = "";
                                    for (int i = 0; i < sWork.Length; i += 4)
                                    {
                                        sMsg += sWork.Substring(i + 2, 2);
                                        sMsg += sWork.Substring(i, 2);
                                    }
                                    sWork = sMsg;
                                }
                                iPart = sWork.Length / 4;
                            }
                            catch
                            {
                                sWork = "";
                            }
                            iRet = PutMemoryAddress(sAdrsWork, iPart, sWork);
                            if (iRet == 0)
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "00", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                            }
                            else
                            {
                                sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "55", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                                ErrMsg = "書込みコマンドを失敗しました";
                                iRet = -3;
                                iRet = 0;
                            }
                        }
                        else
                        {
                            // Any other command pair answers "50" and returns -2.
                            sCommand = _PLCMitsubishi.MakeSendCmd(sItemData, "", "50", "", clsPLCCommand.clsMitsubishi.SV_MELSEC_A_RESPONSE.RES_NET_DAT);
                            ErrMsg = "コマンドを識別できませんでした";
                            iRet = -2;
                        }
                        #endregion A/AnAモード
                    }
                }

                #endregion MICLIKE-3Cモード
            }
            else
            {
                #region OMRON
                // CommandModeNo 2 selects C mode, 1 selects CFINS, and anything else selects FINS.
                // eMode is set before any reply so that _PLCOmron builds each reply for the chosen
                // mode.
                if (cMst.MstTransfer.CommandModeNo == 2)
                {	// Cモード
                    eMode = Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CMODE;
                    // CheckRecvCmdCMODE receives both multi-frame strings, and its result drives
                    // them. -3 clears the pending multi-frame write text and carries on with iRet
                    // 3, while any other negative result clears it and returns. 2 clears the
                    // stored read remainder cMultiRcvStr, and 3 or 4 mark the start or
                    // continuation of a multi-frame command through iStart.
                    iRet = CheckRecvCmdCMODE(sOriginalCmd, ref sCommand, ref cData, cMst, cMultiRcvStr, cMultiSndStr);
                    if (iRet == -3)
                    {	// マルチ時のデータ受信にて送信エラー発生...
                        cMultiSndStr = "";
                        iRet = 3;
                    }
                    else
                    {
                        if (iRet < 0)
                        {
                            if (!string.IsNullOrEmpty(cMultiSndStr))
                            {
                                cMultiSndStr = "";
                            }
                            return iRet;
                        }
                        if (iRet == 2)
                        {	// マルチ解除...
                            cMultiRcvStr = "";
                            ErrMsg = "マルチレスポンスを解除...";
                            iRet = 3;
                        }
                        else if (iRet == 3)
                        {	// マルチ開始...
                            ErrMsg = "マルチコマンドを開始...";
                            iStart = 1;
                            iRet = 30;
                        }
                        else if (iRet == 4)
                        {	// マルチ継続...
                            ErrMsg = "マルチコマンドを継続...";
                            iStart = 2;
                            iRet = 30;
                        }
                        else
                        {
                            // A positive result while cMultiRcvStr still holds data is answered
                            // from that data straight away. The text past cMultiLength2 goes to
                            // sMultiRcv for the caller, and cMultiRcvStr is cleared when nothing
                            // lies past it. The reply uses "--" as the unit argument and returns 0
                            // before any command parsing.
                            if (iRet >= 1 && !string.IsNullOrEmpty(cMultiRcvStr))
                            {	// 前回のマルチコマンドの受信残りあり...
                                sWork = cMultiRcvStr;
                                if (sWork.Length > cMultiLength2)
                                {
                                    sMultiRcv = sWork.Substring(cMultiLength2, sWork.Length - cMultiLength2);
                                }
                                else
                                {
                                    cMultiRcvStr = "";
                                }
                                sCommand = _PLCOmron.MakeSendCmd("--", cData[1], "00", sWork, eMode);
                                iRet = 0;
                                return iRet;
                            }
                        }
                    }
                }
                else if (cMst.MstTransfer.CommandModeNo == 1)
                {	// CFINSモード
                    eMode = Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS;
                    iRet = -1;
                    if (iRet < 0)
                    {
                        return iRet;
                    }
                }
                else
                {
                    eMode = Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.FINS;
                    // CheckRecvCmdFINS fills cData from the received frame. A negative result is
                    // returned unchanged.
                    iRet = CheckRecvCmdFINS(sOriginalCmd, ref sCommand, ref cData, cMst);
                    if (iRet < 0)
                    {
                        return iRet;
                    }
                }
                // --------------
                // FINS
                // --------------
                if (cMst.MstTransfer.CommandMachineFlag == 1)
                {
                    if (cData[0] != cMst.MstTransfer.HED_MachineNo)
                    {
                        iret = -10;

                        if (iret == -100)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "10", eMode);
                            ErrMsg = "リンク先の装置が起動していません";
                            iRet = -2;
                            return iRet;
                        }
                        else if (iret == -10)
                        {
                            // The reply string is emptied so that nothing is sent, and -1 is
                            // returned. ErrMsg records both unit numbers.
                            sCommand = "";
                            ErrMsg = "ユニットNo番号が違います [" + cMst.MstTransfer.HED_MachineNo + "]-[" + cData[0] + "](無応答)";
                            iRet = -1;
                            return iRet;
                        }
                        else if (iret < 0)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "10", eMode);
                            ErrMsg = "リンク先の装置で異常が発生しました";
                            iRet = -2;
                            return iRet;
                        }
                        iRet = 0;
                        return iRet;
                    }
                }
                // The line end is counted as in the other branches. C mode then adds the
                // characters in front of it that the slices must skip: 2 normally, 3 when the
                // character right before the line end is "*".
                if (sCommand.Substring(sCommand.Length - 1, 1) == "\n")
                {
                    ipush += 1;
                    if (sCommand.Substring(sCommand.Length - 2, 1) == "\r")
                    {
                        ipush += 1;
                    }
                }
                else if (sCommand.Substring(sCommand.Length - 1, 1) == "\r")
                {
                    ipush += 1;
                }
                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                {	// CFINS時には返信用のLNKを設定しておく Vctr(0)除外...
                    sReg = cData[0];
                    sSt = cData[1];
                    sCommand = sCommand.Substring(6, sCommand.Length - 6);
                    sOriginalCmd = sCommand;
                    iRet = -2;
                    if (iRet < 0)
                    {
                        return iRet;
                    }
                    if (sCommand.Substring(sCommand.Length - (ipush + 1), 1) == "*")
                    {	// ERRSTS付...
                        ipush += 3;
                    }
                }
                else if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CMODE)
                {
                    // For example, "@00RD00100005" followed by two characters and "\r" is 16
                    // characters long, so ipush is 1 for "\r" plus 2, which is 3. A "*" in front
                    // of the line end adds 3 instead and, when iStart is already 1 or 2, sets
                    // iStart to 3, which the WD and WE branches treat as the last frame.
                    if (sCommand.Substring(sCommand.Length - (ipush + 1), 1) == "*")
                    {
                        if (iStart >= 1)
                        {	// マルチ開始を意味する...
                            iStart = 3;
                        }
                        ipush += 3;
                    }
                    else
                        ipush += 2;
                }
                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CMODE)
                {	// Cモード
                    if (cData[1] == "RD")
                    {
                        try
                        {	// 一括読出(ワード)
                            // RD reads its address as "DM" plus the four characters at index 5.
                            // The rest, up to the trailer, must be a count of exactly four
                            // characters; in the 16-character example Substring(9, 4) gives
                            // "0005", so five words are read from DM0010.
                            sAdrs = "DM" + sCommand.Substring(5, 4);
                            sItemData = sCommand.Substring(9, sCommand.Length - (9 + ipush));
                            if (string.IsNullOrEmpty(sItemData))
                            {
                                // An empty or wrong-length count, or a frame too short for the
                                // Substring, answers "14" and returns -3.
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                                ErrMsg = "通信フォーマットエラーが発生しました";
                                iRet = -3;
                            }
                            else
                            {
                                if (sItemData.Length != 4)
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                                    ErrMsg = "通信フォーマットエラーが発生しました";
                                    iRet = -3;
                                }
                                else
                                {
                                    iRet = 0;
                                }
                            }
                        }
                        catch (Exception ee)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                            ErrMsg = "通信フォーマットエラーが発生しました(例外エラー:" + ee.Message + ")";
                            iRet = -3;
                        }
                        if (iRet == 0)
                        {
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sWork = GetMemoryAddress(sAdrs, iPart);
                            if (string.IsNullOrEmpty(sWork))
                            {
                                // An empty read is refused with "15" only when ErrNo is -13 or
                                // -14. Any other empty result is answered "00" with no data and
                                // returns 2.
                                if (ErrNo == -13 || ErrNo == -14)
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "15", sWork, eMode);
                                    ErrMsg = "置換データエラーが発生しました";
                                    iRet = -3;
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                                    iRet = 2;		// マルチコマンド識別...
                                }
                            }
                            else
                            {
                                // A result longer than cMultiLength1 has its tail copied to
                                // sMultiRcv for the caller. The full text is still passed to
                                // MakeSendCmd.
                                if (sWork.Length > cMultiLength1)
                                {
                                    sMultiRcv = sWork.Substring(cMultiLength1, sWork.Length - cMultiLength1);
                                }
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                                iRet = 0;
                            }
                        }
                    }
                    else if (cData[1] == "RE")
                    {	// 一括読出(エクストラエリア)
                        try
                        {	// Hex
                            // RE requires the two characters at index 5 to be "00" to "0C". The
                            // address is "E", then the second of those characters, then the four
                            // characters at 7, so "0A" with "0100" gives "EA0100". Any other area
                            // answers "14" and returns -3.
                            sItemData = sCommand.Substring(5, 2);
                            if (sItemData == "00")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "01")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "02")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "03")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "04")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "05")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "06")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "07")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "08")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "09")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0A")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0B")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0C")
                            {
                                sAdrs = "E" + sItemData.Substring(1, 1) + sCommand.Substring(7, 4);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                                ErrMsg = "通信フォーマットエラーが発生しました";
                                iRet = -3;
                                return iRet;
                            }
                            // The count check and the read follow the RD rules, with the count
                            // starting at index 11.
                            sItemData = sCommand.Substring(11, sCommand.Length - (11 + ipush));
                            if (string.IsNullOrEmpty(sItemData))
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                                ErrMsg = "通信フォーマットエラーが発生しました";
                                iRet = -3;
                            }
                            else
                            {
                                if (sItemData.Length != 4)
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                                    ErrMsg = "通信フォーマットエラーが発生しました";
                                    iRet = -3;
                                }
                                else
                                {
                                    iRet = 0;
                                }
                            }
                        }
                        catch (Exception ee)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", eMode);
                            ErrMsg = "通信フォーマットエラーが発生しました(例外エラー:" + ee.Message + ")";
                            iRet = -3;
                        }
                        if (iRet == 0)
                        {
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sWork = GetMemoryAddress(sAdrs, iPart);
                            if (string.IsNullOrEmpty(sWork))
                            {
                                if (ErrNo == -13 || ErrNo == -14)
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "15", sWork, eMode);
                                    ErrMsg = "置換データエラーが発生しました";
                                    iRet = -3;
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                                    iRet = 2;		// マルチコマンド識別...
                                }
                            }
                            else
                            {
                                if (sWork.Length > cMultiLength1)
                                {
                                    sMultiRcv = sWork.Substring(cMultiLength1, sWork.Length - cMultiLength1);
                                }
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                                iRet = 0;
                            }
                        }
                    }
                    else if (cData[1] == "WD")
                    {	// 一括書込(ワード)
                        try
                        {	// Hex
                            // A WD continuation frame is all data, and its start follows on from
                            // the earlier frames kept in cMultiSndStr. For example, after a first
                            // frame "@00WD0100" with data "11112222", 8 data characters are
                            // stored, so the next start is 100 + 2 = 102, formatted with
                            // defClmName02. iStart 3 ends the sequence and clears the stored text;
                            // otherwise iStart becomes 1 to keep the sequence going.
                            if (!string.IsNullOrEmpty(cMultiSndStr))
                            {	// マルチ指定では、書込みデータなし...
                                sAdrs = "DM";
                                sItemData = cMultiSndStr.Substring(5, 4);
                                iPart = cMultiSndStr.Substring(9, cMultiSndStr.Length - 9).Length / 4;
                                iPart = int.Parse(sItemData) + iPart;
                                sAdrs += iPart.ToString(defClmName02);
                                sWork = sCommand.Substring(0, sCommand.Length - ipush);
                                if (iStart == 3)
                                {   // マルチ終了
                                    cMultiSndStr = "";
                                    iStart = 0;
                                }
                                else
                                {
                                    iStart = 1;
                                }
                            }
                            else
                            {
                                // A single frame or the first frame of a sequence takes its
                                // address as DM plus the four characters at index 5, and its data
                                // from index 9 up to the trailer.
                                sAdrs = "DM" + sCommand.Substring(5, 4);
                                sWork = sCommand.Substring(9, sCommand.Length - (9 + ipush));
                            }
                            // The word count is data length / 4. A Substring failure leaves sWork
                            // empty for PutMemoryAddress.
                            iPart = sWork.Length / 4;

                        }
                        catch
                        {
                            sWork = "";
                        }
                        iRet = PutMemoryAddress(sAdrs, iPart, sWork);
                        if (iRet == 0)
                        {
                            // While a multi-frame write continues, the frame text is appended to
                            // cMultiSndStr so the next frame can compute its start, and an empty
                            // reply is returned.
                            if (iStart == 1)
                            {   // マルチ継続
                                cMultiSndStr += sCommand.Substring(0, sCommand.Length - ipush);
                                sCommand = "";				// 即時返信(デリミタは送信時に付く)...
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", eMode);
                            }
                            if (cUpdateFlag == 0)
                            {
                                cUpdateFlag = 1;
                            }
                            iRet = 1;
                            if (dgtTransferMemory != null)
                            {
                                // The notification splits the two-character prefix, "DM" or an
                                // extended-area prefix such as "EA", from the number.
                                string sSndAdrs = sAdrs.Substring(0, 2);
                                string sSndAddr = sAdrs.Substring(2, sAdrs.Length - 2);
                                dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sWork, null, null);
                            }
                        }
                        else if (iRet == -3 || iRet == -4)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "A5", eMode);
                            ErrMsg = "処理途中で伝送データに置数データエラー発生のためアボートします";
                            iRet = -2;
                        }
                        else if (iRet == -5)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "04", eMode);
                            ErrMsg = "処理途中でアドレスを超えてしまいました";
                            iRet = -2;
                        }
                        else
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "15", eMode);
                            ErrMsg = "置換データエラーが発生しました";
                            iRet = -2;
                        }
                    }
                    else if (cData[1] == "WE")
                    {	// 一括書込(エクストラエリア)
                        // For a WE continuation, the area comes from the stored first frame's
                        // characters at index 5 and gives only the two-letter prefix. A first
                        // frame takes its area at index 5 and its four address characters at index
                        // 7 from this frame. An unknown area answers "A4" and returns -3.
                        if (!string.IsNullOrEmpty(cMultiSndStr))
                        {	// マルチ指定では、アドレス情報なし...書込みデータもなし...
                            sItemData = cMultiSndStr.Substring(5, 2);
                            if (sItemData == "00")
                            {
                                sAdrs = "E0";
                            }
                            else if (sItemData == "01")
                            {
                                sAdrs = "E1";
                            }
                            else if (sItemData == "02")
                            {
                                sAdrs = "E2";
                            }
                            else if (sItemData == "03")
                            {
                                sAdrs = "E3";
                            }
                            else if (sItemData == "04")
                            {
                                sAdrs = "E4";
                            }
                            else if (sItemData == "05")
                            {
                                sAdrs = "E5";
                            }
                            else if (sItemData == "06")
                            {
                                sAdrs = "E6";
                            }
                            else if (sItemData == "07")
                            {
                                sAdrs = "E7";
                            }
                            else if (sItemData == "08")
                            {
                                sAdrs = "E8";
                            }
                            else if (sItemData == "09")
                            {
                                sAdrs = "E9";
                            }
                            else if (sItemData == "0A")
                            {
                                sAdrs = "EA";
                            }
                            else if (sItemData == "0B")
                            {
                                sAdrs = "EB";
                            }
                            else if (sItemData == "0C")
                            {
                                sAdrs = "EC";
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "A4", eMode);
                                ErrMsg = "通信フォーマットエラーが発生しました";
                                iRet = -3;
                                return iRet;
                            }
                        }
                        else
                        {	// Text(Hex)
                            sItemData = sCommand.Substring(5, 2);
                            if (sItemData == "00")
                            {
                                sAdrs = "E0" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "01")
                            {
                                sAdrs = "E1" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "02")
                            {
                                sAdrs = "E2" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "03")
                            {
                                sAdrs = "E3" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "04")
                            {
                                sAdrs = "E4" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "05")
                            {
                                sAdrs = "E5" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "06")
                            {
                                sAdrs = "E6" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "07")
                            {
                                sAdrs = "E7" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "08")
                            {
                                sAdrs = "E8" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "09")
                            {
                                sAdrs = "E9" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0A")
                            {
                                sAdrs = "EA" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0B")
                            {
                                sAdrs = "EB" + sCommand.Substring(7, 4);
                            }
                            else if (sItemData == "0C")
                            {
                                sAdrs = "EC" + sCommand.Substring(7, 4);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "A4", eMode);
                                ErrMsg = "通信フォーマットエラーが発生しました";
                                iRet = -3;
                                return iRet;
                            }
                        }
                        try
                        {	// Hex
                            // The continuation start is the four characters at index 7 of the
                            // stored text plus the words after index 11. For example, "0100" with
                            // 12 stored data characters gives 103; the rest works as in WD.
                            if (!string.IsNullOrEmpty(cMultiSndStr))
                            {	// マルチ指定では、書込みデータなし...
                                sItemData = cMultiSndStr.Substring(7, 4);
                                iPart = cMultiSndStr.Substring(11, cMultiSndStr.Length - 11).Length / 4;
                                iPart = int.Parse(sItemData) + iPart;
                                sAdrs += iPart.ToString(defClmName02);
                                sWork = sCommand.Substring(0, sCommand.Length - ipush);
                                if (iStart == 3)
                                {   // マルチ終了
                                    cMultiSndStr = "";
                                    iStart = 0;
                                }
                                else
                                {
                                    iStart = 1;
                                }
                            }
                            else
                            {
                                sWork = sCommand.Substring(11, sCommand.Length - (11 + ipush));
                            }
                            iPart = sWork.Length / 4;
                        }
                        catch
                        {
                            sWork = "";
                        }
                        iRet = PutMemoryAddress(sAdrs, iPart, sWork);
                        if (iRet == 0)
                        {
                            if (iStart == 1)
                            {	// マルチ継続
                                cMultiSndStr += sCommand.Substring(0, sCommand.Length - ipush);
                                sCommand = "";				// 即時返信(デリミタは送信時に付く)...
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", eMode);
                            }
                            if (cUpdateFlag == 0)
                            {
                                cUpdateFlag = 1;
                            }
                            iRet = 1;
                            if (dgtTransferMemory != null)
                            {
                                string sSndAdrs = sAdrs.Substring(0, 2);
                                string sSndAddr = sAdrs.Substring(2, sAdrs.Length - 2);
                                dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sWork, null, null);
                            }
                        }
                        else if (iRet == -3 || iRet == -4)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "A5", eMode);
                            ErrMsg = "処理途中で伝送データに置数データエラー発生のためアボートします";
                            iRet = -2;
                        }
                        else if (iRet == -5)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "04", eMode);
                            ErrMsg = "処理途中でアドレスを超えてしまいました";
                            iRet = -2;
                        }
                        else
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "15", eMode);
                            ErrMsg = "置換データエラーが発生しました";
                            iRet = 0;
                        }
                    }
                    else if (cData[1] == "TS")
                    {
                        // TS sends back the text after index 5, up to the trailer, with "00". A
                        // body over 122 characters answers "18" and returns -3.
                        sWork = sCommand.Substring(5, sCommand.Length - (5 + ipush));
                        if (sWork.Length > 122)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "18", sWork, eMode);
                            ErrMsg = "フレーム長MAX エラーが発生しました";
                            iRet = -3;
                        }
                        else
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                            iRet = 0;
                        }
                    }
                    else if (cData[1] == "MM")
                    {
                        // MM must carry no body. An empty body is answered with the model code
                        // GetPLCModelCode gives for the configured PLCModel; any body answers
                        // "14", and one over 122 characters answers "18".
                        sWork = sCommand.Substring(5, sCommand.Length - (5 + ipush));
                        if (sWork.Length > 122)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "18", sWork, eMode);
                            ErrMsg = "フレーム長MAX エラーが発生しました";
                            iRet = -3;
                        }
                        else if (!string.IsNullOrEmpty(sWork))
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", sWork, eMode);
                            ErrMsg = "通信フォーマットエラーが発生しました";
                            iRet = -3;
                        }
                        else
                        {
                            sWork = cMst.MstTransfer.GetPLCModelCode(cMst.MstTransfer.PLCModel);
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "00", sWork, eMode);
                            iRet = 0;
                        }
                    }
                    else if (cData[1] == "XZ")
                    {	// アボート
                        // XZ with no body is not answered: sCommand is emptied and 4 is returned.
                        // A body answers "14", or "18" when it is over 122 characters.
                        sWork = sCommand.Substring(5, sCommand.Length - (5 + ipush));
                        if (sWork.Length > 122)
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "18", sWork, eMode);
                            ErrMsg = "フレーム長MAX エラーが発生しました";
                            iRet = -3;
                        }
                        else if (!string.IsNullOrEmpty(sWork))
                        {
                            sCommand = _PLCOmron.MakeSendCmd(cData[0], cData[1], "14", sWork, eMode);
                            ErrMsg = "通信フォーマットエラーが発生しました";
                            iRet = -3;
                        }
                        else
                        {
                            ErrMsg = "アボート処理(無応答)...";
                            sCommand = "";
                            iRet = 4;
                        }
                    }
                    else
                    {
                        // An unknown header code is answered with "IC" in the command position,
                        // and the method returns -2.
                        sCommand = _PLCOmron.MakeSendCmd(cData[0], "IC", "", eMode);
                        ErrMsg = "コマンド未定義エラー";
                        iRet = -2;
                        return iRet;
                    }
                }
                else if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.FINS || eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                {	// FINSモード or CFINSモード
                    //***************************
                    // ネットワークアドレス, ノード確認
                    //***************************
                    if (cMst.MstTransfer.NetworkNoFlag == 1)
                    {   // ネットワークアドレスチェックを行う...
                        // When NetworkNoFlag is 1, cData[3] is compared with HED_DNA. A mismatch
                        // answers with end code "0107" in FINS mode and returns -2.
                        if (cData[3] != cMst.MstTransfer.HED_DNA)
                        {   // ０ではなく既定値と一致しない場合
                            // The reply header is built from the request. It starts with "C0" and
                            // the four characters at 2, then the six-character blocks at 12 and 6
                            // in swapped order, and finally the pair at 18. These blocks are the
                            // destination and source address fields of the FINS header, so the
                            // reply is addressed back to the sender, and the last pair echoes the
                            // service ID.
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            // In CFINS mode the header, command code and end code become the data
                            // of an outer frame built from sReg and sSt. In FINS mode they are
                            // passed to MakeSendCmd as separate arguments.
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += "0107";
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "0107", eMode);
                            }
                            ErrMsg = "ネットワークアドレスの設定が不正です";
                            iRet = -2;
                            return iRet;
                        }
                    }
                    if (cMst.MstTransfer.NodeFlag == 1)
                    {   // ＤＡ１ノードチェックを行う...
                        // When NodeFlag is 1, cData[4] is compared with HED_DA1. A mismatch
                        // answers the same way as the network check, with end code "0105" in FINS
                        // mode.
                        if (cData[4] != cMst.MstTransfer.HED_DA1)
                        {   // ０ではなく既定値と一致しない場合
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += "0107";
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "0105", eMode);
                            }
                            ErrMsg = "ノードの設定が不正です";
                            iRet = -2;
                            return iRet;
                        }
                    }
                    // The fixed offsets follow the FINS command layout. The area code at 24 is
                    // already in cData[2], the start word is four hex characters at 26, the bit
                    // position at 30 is not read, the count is four hex characters at 32, and
                    // write data starts at 36.
                    if (cData[1] == "0101")
                    {	// 一括読出(ワード)
                        if (cData[2] == "82")
                        {	// DM 1ch読出し
                            // For example, "0064" at 26 is 100, padded to "0100", so area 82 reads
                            // from DM0100, and "000A" at 32 reads 10 words. The data from
                            // GetMemoryAddress follows end code defClmName02.
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            sAdrs = "DM" + sWork;
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sMsg = GetMemoryAddress(sAdrs, iPart);
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += defClmName02;
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork + sMsg, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, sMsg, eMode);
                            }
                            iRet = 0;
                        }
                        else if (cData[2] == "B0")
                        {	// EM 1ch読出し
                            // Area B0 uses the same "EC" prefix as area AC, with the same number
                            // and count handling.
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            sAdrs = "EC" + sWork;
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sMsg = GetMemoryAddress(sAdrs, iPart);
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += defClmName02;
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork + sMsg, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, sMsg, eMode);
                            }
                            iRet = 0;
                        }
                        else if (cData[2] == "A0" || cData[2] == "A1" || cData[2] == "A2" || cData[2] == "A3" ||
                            cData[2] == "A4" || cData[2] == "A5" || cData[2] == "A6" || cData[2] == "A7" ||
                            cData[2] == "A8" || cData[2] == "A9" || cData[2] == "AA" || cData[2] == "AB" || cData[2] == "AC")
                        {	// EM/EX
                            // Areas A0 to AC map in order to the prefixes E0 to EC. AC is tested
                            // first, and A0 is handled by the final else.
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            if (cData[2] == "AC")
                            {
                                sAdrs = "EC" + sWork;
                            }
                            else if (cData[2] == "AB")
                            {
                                sAdrs = "EB" + sWork;
                            }
                            else if (cData[2] == "AA")
                            {
                                sAdrs = "EA" + sWork;
                            }
                            else if (cData[2] == "A9")
                            {
                                sAdrs = "E9" + sWork;
                            }
                            else if (cData[2] == "A8")
                            {
                                sAdrs = "E8" + sWork;
                            }
                            else if (cData[2] == "A7")
                            {
                                sAdrs = "E7" + sWork;
                            }
                            else if (cData[2] == "A6")
                            {
                                sAdrs = "E6" + sWork;
                            }
                            else if (cData[2] == "A5")
                            {
                                sAdrs = "E5" + sWork;
                            }
                            else if (cData[2] == "A4")
                            {
                                sAdrs = "E4" + sWork;
                            }
                            else if (cData[2] == "A3")
                            {
                                sAdrs = "E3" + sWork;
                            }
                            else if (cData[2] == "A2")
                            {
                                sAdrs = "E2" + sWork;
                            }
                            else if (cData[2] == "A1")
                            {
                                sAdrs = "E1" + sWork;
                            }
                            else
                            {
                                sAdrs = "E0" + sWork;
                            }
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sMsg = GetMemoryAddress(sAdrs, iPart);
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += defClmName02;
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork + sMsg, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, sMsg, eMode);
                            }
                            iRet = 0;
                        }
                        else
                        {
                            // Any other area code is answered with end code "0401", and the result
                            // is still 0.
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += "0401";
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "0401", eMode);
                            }
                            iRet = 0;
                        }
                    }
                    else if (cData[1] == "0102")
                    {	// 一括書込(ワード)
                        // For a write, the data runs from index 36 to the end of the frame, and
                        // the count comes from the header rather than from the data length.
                        if (cData[2] == "82")
                        {	// DM 1ch書込み
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            sAdrs = "DM" + sWork;
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sMsg = sCommand.Substring(36, sCommand.Length - 36);
                            // Only for area 82 is a tail that is not a whole four-character word
                            // cut off; for example, 10 characters become 8.
                            ika = sMsg.Length % 4;
                            if (ika >= 1)
                            {
                                sMsg = sMsg.Substring(0, sMsg.Length - ika);
                            }
                            // Success answers with defClmName02, raises cUpdateFlag, returns 1 and
                            // notifies with the two-character prefix and the number. Failure
                            // answers with end code "2103" and returns 0.
                            iRet = PutMemoryAddress(sAdrs, iPart, sMsg);
                            if (iRet == 0)
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += defClmName02;
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, eMode);
                                }
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                                if (dgtTransferMemory != null)
                                {
                                    string sSndAdrs = sAdrs.Substring(0, 2);
                                    string sSndAddr = sAdrs.Substring(2, sAdrs.Length - 2);
                                    dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sMsg, null, null);
                                }
                            }
                            else
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += "2103";
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "2103", eMode);
                                }
                                iRet = 0;
                            }
                        }
                        else if (cData[2] == "B0")
                        {	// EM 1ch書込み
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            sAdrs = "EC" + sWork;
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            // For area B0 and the A areas the data is passed to PutMemoryAddress
                            // without trimming.
                            sMsg = sCommand.Substring(36, sCommand.Length - 36);
                            iRet = PutMemoryAddress(sAdrs, iPart, sMsg);
                            if (iRet == 0)
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += defClmName02;
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, eMode);
                                }
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                                if (dgtTransferMemory != null)
                                {
                                    string sSndAdrs = sAdrs.Substring(0, 2);
                                    string sSndAddr = sAdrs.Substring(2, sAdrs.Length - 2);
                                    dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sMsg, null, null);
                                }
                            }
                            else
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += "2103";
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "2103", eMode);
                                }
                                iRet = 0;
                            }
                        }
                        else if (cData[2] == "A0" || cData[2] == "A1" || cData[2] == "A2" || cData[2] == "A3" ||
                            cData[2] == "A4" || cData[2] == "A5" || cData[2] == "A6" || cData[2] == "A7" ||
                            cData[2] == "A8" || cData[2] == "A9" || cData[2] == "AA" || cData[2] == "AB" || cData[2] == "AC")
                        {	// EM/EX
                            sWork = sCommand.Substring(26, 4);
                            sWork = cCommon.Conv16to10(sWork).ToString();
                            sWork = sWork.PadLeft(4, '0');
                            // The write builds the same prefixes as the read, in two steps: first
                            // the digit or letter, then "E" in front. For example, AA with "0100"
                            // becomes "EA0100".
                            if (cData[2] == "AC")
                            {
                                sAdrs = "C" + sWork;
                            }
                            else if (cData[2] == "AB")
                            {
                                sAdrs = "B" + sWork;
                            }
                            else if (cData[2] == "AA")
                            {
                                sAdrs = "A" + sWork;
                            }
                            else if (cData[2] == "A9")
                            {
                                sAdrs = "9" + sWork;
                            }
                            else if (cData[2] == "A8")
                            {
                                sAdrs = "8" + sWork;
                            }
                            else if (cData[2] == "A7")
                            {
                                sAdrs = "7" + sWork;
                            }
                            else if (cData[2] == "A6")
                            {
                                sAdrs = "6" + sWork;
                            }
                            else if (cData[2] == "A5")
                            {
                                sAdrs = "5" + sWork;
                            }
                            else if (cData[2] == "A4")
                            {
                                sAdrs = "4" + sWork;
                            }
                            else if (cData[2] == "A3")
                            {
                                sAdrs = "3" + sWork;
                            }
                            else if (cData[2] == "A2")
                            {
                                sAdrs = "2" + sWork;
                            }
                            else if (cData[2] == "A1")
                            {
                                sAdrs = "1" + sWork;
                            }
                            else
                            {
                                sAdrs = "0" + sWork;
                            }
                            sAdrs = "E" + sAdrs;
                            sWork = sCommand.Substring(32, 4);
                            sItemData = cCommon.Conv16to10(sWork).ToString();
                            iPart = cCommon.ConvStringToNumber(sItemData);
                            sMsg = sCommand.Substring(36, sCommand.Length - 36);
                            iRet = PutMemoryAddress(sAdrs, iPart, sMsg);
                            if (iRet == 0)
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += defClmName02;
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], defClmName02, eMode);
                                }
                                if (cUpdateFlag == 0)
                                {
                                    cUpdateFlag = 1;
                                }
                                iRet = 1;
                                if (dgtTransferMemory != null)
                                {
                                    string sSndAdrs = sAdrs.Substring(0, 2);
                                    string sSndAddr = sAdrs.Substring(2, sAdrs.Length - 2);
                                    dgtTransferMemory.BeginInvoke(cMst.SerialNo, sSndAdrs, sSndAddr, sMsg, null, null);
                                }
                            }
                            else
                            {
                                sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                                sWork += sCommand.Substring(2, 4);
                                sWork += sCommand.Substring(12, 6);
                                sWork += sCommand.Substring(6, 6);
                                sWork += sCommand.Substring(18, 2);
                                if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                                {
                                    sWork += cData[1];
                                    sWork += "2103";
                                    sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                                }
                                else
                                {
                                    sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "2103", eMode);
                                }
                                iRet = 0;
                            }
                        }
                        else
                        {
                            // Any other area code in a write is answered with end code "0401" and
                            // returns 0.
                            sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                            sWork += sCommand.Substring(2, 4);
                            sWork += sCommand.Substring(12, 6);
                            sWork += sCommand.Substring(6, 6);
                            sWork += sCommand.Substring(18, 2);
                            if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                            {
                                sWork += cData[1];
                                sWork += "0401";
                                sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                            }
                            else
                            {
                                sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "0401", eMode);
                            }
                            iRet = 0;
                        }
                    }
                    else
                    {
                        // FINS command codes other than 0101 and 0102 are answered with end code
                        // "0401" and return 0.
                        sWork = "C0";		// ｺﾏﾝﾄﾞﾌﾚｰﾑの種類
                        sWork += sCommand.Substring(2, 4);
                        sWork += sCommand.Substring(12, 6);
                        sWork += sCommand.Substring(6, 6);
                        sWork += sCommand.Substring(18, 2);
                        if (eMode == Plclike.Libs.clsPLCCommand.clsOmron.SV_OMRON_MODE.CFINS)
                        {
                            sWork += cData[1];
                            sWork += "0401";
                            sCommand = _PLCOmron.MakeSendCmd(sReg, sSt, "00", sWork, eMode);
                        }
                        else
                        {
                            sCommand = _PLCOmron.MakeSendCmd(sWork, cData[1], "0401", eMode);
                        }
                        iRet = 0;
                    }
                }
                #endregion OMRON
            }
            // Every path that did not return early ends here with the iRet its branch chose.
            return iRet;
        }
    }
}
