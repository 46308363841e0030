/*
 * Writes four-character word values into the grid tables held in cLst and moves the program
 * between running and stopped. Every row of these grids holds ten word cells after a leading
 * column. The table is chosen from the address prefix, and the address scheme from cMst.MakerNo.
 * PutMemoryAddressBit builds on the word writer: it reads one word with GetMemoryAddress, changes
 * one bit and writes the word back through PutMemoryAddress. StartRun and StopRun open or close
 * the connection chosen by cMst.TracsferNo and set cBootFlag, which RunMode reports; the Start and
 * Stop menu handlers call them and then handle the link units in _LNK. JmpMemoryAdress,
 * CopyMemoryAddress and InitMemoryData move to, copy and clear grid contents.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Plclike.Libs;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        /// <summary>
        /// Writes iCh consecutive words from sDat into the grid selected by the prefix of sAdr and
        /// returns 0 once the words are in place. On failure it sets ErrNo and ErrMsg and returns a
        /// negative code: -1 for a missing address or channel count or bad characters, -2 for an
        /// unknown device, -3 for a bad data length or a start beyond the table, -4 for an address
        /// that does not convert, and -5 when the table ends before every word is written.
        /// </summary>
        public int PutMemoryAddress(string sAdr, int iCh, string sDat)
        {
            string sLnk = "";
            string sCon = "";
            string sVal = "";
            string str = "";
            int iStart = 0;
            int iColumn = 0;
            int iRtn = -1;
            int i = 0;
            // iChannle counts the words still to write. It drops by one per written cell, so a
            // value of 1 or more after the loop means the table ended first.
            int iChannle = iCh;
            int iRecCont = 0;
            // iLC selects the address scheme. 2 is a hexadecimal bit address with 160 bits per row
            // and 16 per cell. 1 is a hexadecimal word address with ten words per row. 0 is a
            // decimal word address with ten words per row.
            int iLC = 0;
            // iAdrLen is the length of the device prefix. It is one character when cMst.MakerNo is 1
            // and two characters otherwise. It is removed before the address digits are converted.
            int iAdrLen = 1;

            // Both checks must run before Substring below, which would throw on a null or
            // empty address.
            if (sAdr == "" || sAdr == null)
            {
                ErrNo = -11;
                ErrMsg = "アドレスが指定されていません！";
                return iRtn;
            }

            // Rejecting zero and negative counts means the write loops below always run at least
            // once and str always has room for one word.
            if (iCh <= 0)
            {
                ErrNo = -12;
                ErrMsg = "チャネルが指定されていません！";
                return iRtn;
            }

            // Each branch of the prefix match below either assigns cDGT or returns, so cDGT is
            // always set when it is used later.
            clsDataGridView cDGT;

            // With MakerNo 1 the one-letter prefixes D, W, R, B, M, Y, X and L select cLst[0] to
            // cLst[7]. D, R and M use decimal addresses, W uses hexadecimal words, and B, Y, X and
            // L use hexadecimal bits.
            if (cMst.MakerNo == 1)
            {
                sLnk = sAdr.Substring(0, 1);
                if (sLnk == "D")
                {
                    cDGT = cLst[0];
                    iLC = 0;
                    iAdrLen = 1;
                }
                else if (sLnk == "W")
                {
                    cDGT = cLst[1];
                    iLC = 1;
                    iAdrLen = 1;
                }
                else if (sLnk == "R")
                {
                    cDGT = cLst[2];
                    iLC = 0;
                    iAdrLen = 1;
                }
                else if (sLnk == "B")
                {
                    cDGT = cLst[3];
                    iLC = 2;
                    iAdrLen = 1;
                }
                else if (sLnk == "M")
                {
                    cDGT = cLst[4];
                    iLC = 0;
                    iAdrLen = 1;
                }
                else if (sLnk == "Y")
                {
                    cDGT = cLst[5];
                    iLC = 2;
                    iAdrLen = 1;
                }
                else if (sLnk == "X")
                {
                    cDGT = cLst[6];
                    iLC = 2;
                    iAdrLen = 1;
                }
                else if (sLnk == "L")
                {
                    cDGT = cLst[7];
                    iLC = 2;
                    iAdrLen = 1;
                }
                else
                {
                    ErrNo = -2;
                    ErrMsg = "デバイスが指定されていません！";
                    iRtn = -2;
                    return iRtn;
                }
            }
            else
            {
                // A one-character address is compared whole, so it matches none of the two-letter
                // prefixes and returns -2 instead of throwing in Substring. Every prefix here (DM,
                // E0 to EC) uses the decimal scheme, iLC 0.
                sLnk = sAdr.Length < 2 ? sAdr : sAdr.Substring(0, 2);
                if (sLnk == "DM")
                {
                    cDGT = cLst[0];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E0")
                {
                    cDGT = cLst[1];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E1")
                {
                    cDGT = cLst[2];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E2")
                {
                    cDGT = cLst[3];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E3")
                {
                    cDGT = cLst[4];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E4")
                {
                    cDGT = cLst[5];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E5")
                {
                    cDGT = cLst[6];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E6")
                {
                    cDGT = cLst[7];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E7")
                {
                    cDGT = cLst[8];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E8")
                {
                    cDGT = cLst[9];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "E9")
                {
                    cDGT = cLst[10];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "EA")
                {
                    cDGT = cLst[11];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "EB")
                {
                    cDGT = cLst[12];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else if (sLnk == "EC")
                {
                    cDGT = cLst[13];
                    iLC = 0;
                    iAdrLen = 2;
                }
                else
                {
                    ErrNo = -2;
                    ErrMsg = "デバイスが指定されていません！";
                    iRtn = -2;
                    return iRtn;
                }
            }

            // Bit-addressed devices. For example, a parsed address of 0x1A0 is 416. The row is 416
            // / 160 = 2 and the remainder is 96, so the column is 96 / 16 = 6 and the first word
            // goes to row 2, cell 7.
            if (iLC == 2)
            {
                // Any nonzero result from ChkMemoryValue rejects the write before any cell
                // changes, and iRtn is reset to -1 as the return code.
                iRtn = ChkMemoryValue(sDat);
                if (iRtn != 0)
                {
                    ErrMsg = "書込みできない文字が含まれてます！";
                    ErrNo = -21;
                    iRtn = -1;
                    return iRtn;
                }

                // The data must be whole four-character words. For example, "12345" has 5 % 4 = 1
                // and returns -3.
                i = sDat.Length % 4;
                if (i != 0)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                // str is requested from CatStrRight at 4 * iCh characters, which is the length the
                // loop reads four characters at a time with Substring(j * 4, 4).
                str = cCommon.CatStrRight(sDat, 4 * iCh, '0');

                // The address is converted only after the iAdrLen prefix characters are counted
                // off its length. A negative result from Conv16to10 is treated as an address that
                // is not hexadecimal.
                sCon = cCommon.CatStrRight(sAdr, sAdr.Length - iAdrLen, '0');
                iStart = cCommon.Conv16to10(sCon);
                if (iStart < 0)
                {
                    ErrNo = -14;
                    ErrMsg = "アドレスが不正です！";
                    iRtn = -4;
                    return iRtn;
                }

                iRecCont = cDGT.Rows.Count - 1;
                // iRecCont is one less than Rows.Count, so the start row must lie before the
                // grid's final row. For example, with 11 rows, an address of 0x640 (1600, row 10)
                // is rejected.
                if (iRecCont <= iStart / 160)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                // The bit address is split into a row (address / 160) and a word column (address %
                // 160 / 16), in that order, before iStart is reused as the row index.
                iColumn = iStart;
                iStart /= 160;
                iColumn %= 160;
                iColumn /= 16;

                // Writes one word per pass. After the tenth cell (iColumn 9) it wraps to the first
                // cell of the next row. It stops early when the row reaches iRecCont, and words
                // already written stay in the grid.
                for (int j = 0; j < iCh; j++)
                {
                    sVal = str.Substring(j * 4, 4);

                    // Cells[iColumn + 1] skips the grid's leading column, so the word cells are
                    // columns 1 to 10.
                    cDGT.Rows[iStart].Cells[iColumn + 1].Value = sVal;
                    iChannle--;
                    iRtn = 0;

                    // iColumn + 1 >= 10 is true only at iColumn 9, the last word cell of a row.
                    if ((iColumn + 1) >= 10)
                    {
                        iColumn = 0;
                        iStart++; 
                    }
                    else
                    {
                        iColumn++;
                    }

                    // Once the next row would be the grid's final row, the loop stops. Any words
                    // not yet written are reported through iChannle below.
                    if (iStart >= iRecCont)
                        break;
                }

                // Returns -5 when the table ran out before iCh words were written. The earlier
                // cells already hold their new values.
                if (iChannle >= 1)
                {
                    ErrMsg = "書込みデータ長を超えています！";
                    ErrNo = -14;
                    iRtn = -5;
                    return iRtn;
                }

            }
            else if (iLC == 1)
            {
                // Hexadecimal word addresses use the same data checks as the bit branch, but the
                // address counts whole words. For example, 0x2B is 43, which gives row 4 and
                // column index 3 (grid cell 4).
                iRtn = ChkMemoryValue(sDat);
                if (iRtn != 0)
                {
                    ErrMsg = "書込みできない文字が含まれてます！";
                    ErrNo = -21;
                    iRtn = -1;
                    return iRtn;
                }

                i = sDat.Length % 4;
                if (i != 0)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                str = cCommon.CatStrRight(sDat, 4 * iCh, '0');

                // Unlike the bit branch, the address here is taken at a fixed four characters
                // before it is converted from hexadecimal.
                sCon = cCommon.CatStrRight(sAdr, 4, '0');
                iStart = cCommon.Conv16to10(sCon);
                if (iStart < 0)
                {
                    ErrNo = -14;
                    ErrMsg = "アドレスが不正です！";
                    iRtn = -4;
                    return iRtn;
                }

                iRecCont = cDGT.Rows.Count - 1;
                // The start row, address / 10, must come before the final grid row, as iRecCont is
                // one less than Rows.Count.
                if (iRecCont <= iStart / 10)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                // Splits the word number into a row (/ 10) and a cell (% 10). The loop below then
                // wraps after cell 10 exactly as in the bit branch.
                iColumn = iStart;
                iStart /= 10;
                iColumn %= 10;

                for (int j = 0; j < iCh; j++)
                {
                    sVal = str.Substring(j * 4, 4);
                    cDGT.Rows[iStart].Cells[iColumn + 1].Value = sVal;
                    iChannle--;
                    iRtn = 0;

                    if ((iColumn + 1) >= 10)
                    {
                        iColumn = 0;
                        iStart++;
                    }
                    else
                    {
                        iColumn++;
                    }

                    if (iStart >= iRecCont)
                        break;
                }

                if (iChannle >= 1)
                {
                    ErrMsg = "書込みデータ長を超えています！";
                    ErrNo = -14;
                    iRtn = -5;
                    return iRtn;
                }

            }
            else if (iLC == 0)
            {
                // Decimal word addresses use the same data checks. The range check and the loop
                // limit differ from the hexadecimal branches.
                iRtn = ChkMemoryValue(sDat);
                if (iRtn != 0)
                {
                    ErrMsg = "書込みできない文字が含まれてます！";
                    ErrNo = -21;
                    iRtn = -1;
                    return iRtn;
                }

                i = sDat.Length % 4;
                if (i != 0)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                str = cCommon.CatStrRight(sDat, 4 * iCh, '0');

                sCon = cCommon.CatStrRight(sAdr, 4, '0');
                // The -1 passed to ConvStringToNumber is the result that the check below treats as
                // an invalid address.
                iStart = cCommon.ConvStringToNumber(sCon, -1);
                if (iStart < 0)
                {
                    ErrNo = -14;
                    ErrMsg = "アドレスが不正です！";
                    iRtn = -4;
                    return iRtn;
                }

                // i is the number of the last word to write. For example, start 995 with iCh 10
                // gives i = 1004, and with 100 rows (1000 words) the write is rejected with -3.
                i = iStart + (iCh - 1);
                // This check uses RowCount * 10, so it counts every grid row, while the
                // hexadecimal branches stop before the final row.
                iRecCont = cDGT.RowCount * 10;
                if (iRecCont < i)
                {
                    ErrMsg = "書込みデータ長が不正です！";
                    ErrNo = -20;
                    iRtn = -3;
                    return iRtn;
                }

                // The decimal start splits the same way: word 1234 is row 123 and column index 4
                // (grid cell 5).
                iColumn = iStart;
                iStart /= 10;
                iColumn %= 10;

                for (int j = 0; j < iCh; j++)
                {
                    sVal = str.Substring(j * 4, 4);
                    cDGT.Rows[iStart].Cells[iColumn + 1].Value = sVal;
                    iChannle--;
                    iRtn = 0;

                    if ((iColumn + 1) >= 10)
                    {
                        iColumn = 0;
                        iStart++;
                    }
                    else
                    {
                        iColumn++;
                    }

                    // The loop's only early stop is the row number passing 999, so it never moves
                    // past row 999. Words left over then return -5.
                    if (iStart > 999)
                        break;
                }

                if (iChannle >= 1)
                {
                    ErrMsg = "書込みデータ長を超えています！";
                    ErrNo = -14;
                    iRtn = -5;
                    return iRtn;
                }

            }
            // iRtn is 0 once at least one word has been written. It stays at the last
            // ChkMemoryValue result when iLC matched no branch.
            return iRtn;
        }

        /// <summary>
        /// Writes exactly one word. It is the form PutMemoryAddressBit uses to write back a changed
        /// word.
        /// </summary>
        public int PutMemoryAddress(string sAdr, string sDat)
        {
            return PutMemoryAddress(sAdr, 1, sDat);
        }

        /// <summary>
        /// Sets or clears one bit (iPoint 0 to 15) of a single word by reading it, changing the
        /// bit, and writing it back. It returns -1 when iBitValue is not 0 or 1, when iPoint is out of
        /// range, when the read fails, or when a conversion throws.
        /// </summary>
        public int PutMemoryAddressBit(string sAdr, int iPoint, int iBitValue)
        {
            int iRtn   = -1;
            string str = "";
            string sBits = "";

            // A bit value other than 0 or 1 returns -1 before any read.
            if (iBitValue < 0 || iBitValue > 1 )
            {
                return iRtn;
            }

            // Bit positions outside 0 to 15 return -1, as a word holds 16 bits.
            if (iPoint < 0 || iPoint > 15)
            {
                return iRtn;
            }

            // Reads the current value of the single word so that every other bit is kept. An empty
            // or null result is taken as a failed read.
            str = GetMemoryAddress(sAdr, 1);
            if (str == "" || str == null)
            {
                return iRtn;
            }

            try
            {
                sBits = "";
                // The hexadecimal word is turned into binary text and left-padded to 16
                // characters, so character k holds bit 15 - k.
                str = cCommon.Conv16to2(str);
                str = str.PadLeft(16, '0');
                // The bit number is mirrored into a string index. For example, with word 0001,
                // iPoint 3 and value 1, index 12 changes and the bits become 0000000000001001.
                iPoint = 15 - iPoint;
                for (int k = 0; k < str.Length; k++)
                {
                    if (iPoint == k)
                    {
                        sBits += iBitValue.ToString();
                    }
                    else
                    {
                        sBits += str.Substring(k, 1);
                    }
                }

                // The new bit string goes back to uppercase hexadecimal padded to four characters.
                // The example above gives 0009, which is the length PutMemoryAddress requires.
                str = cCommon.Conv2to16(sBits).ToUpper();
                str = str.PadLeft(4, '0');

                // The result is PutMemoryAddress's own code, so a failed write keeps its ErrNo and
                // ErrMsg.
                iRtn = PutMemoryAddress(sAdr, str);
            }
            catch
            {
                // Any exception in the conversion or the write is reduced to -1, and this catch
                // sets no ErrMsg.
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Menu Start handler. The transfer notification and the link units are touched only when
        /// StartRun returns 0.
        /// </summary>
        private void MenuItemStart_Click(object sender, EventArgs e)
        {
            int iVisible = 0;
            string strMessage = "";

            if (StartRun() == 0)
            {
                int iTransport = cMst.SerialNo;

                // BeginInvoke runs the delegate asynchronously with cMst.SerialNo. The null check
                // covers the case where no handler is attached.
                if (dgtTransferOpenClose != null)
                {
                    dgtTransferOpenClose.BeginInvoke(iTransport, null, null);
                }

                if (cMst.MstUnitLinks.LinkMode)
                {
                    // In link mode, each link unit that reports IsOpen 0 is started in array
                    // order.
                    for (int i = 0; i < _LNK.Length; i++)
                    {
                        if (_LNK[i].IsOpen == 0)
                        {
                            // The unit's visibility is recorded before its StartRun, so a unit
                            // that was shown and ends up hidden is made visible again afterwards.
                            if (_LNK[i].Visible)
                            {
                                iVisible = 1;
                            }
                            else
                            {
                                iVisible = 0;
                            }
                            // The first unit that fails ends the handler, and later units are not
                            // started. The message adds this form's ErrMsg when it is not empty.
                            if (_LNK[i].StartRun() < 0)
                            {
                                strMessage = "リンクユニット接続確認に失敗しました。";
                                if (!string.IsNullOrEmpty(ErrMsg)) { strMessage += "\r\n" + ErrMsg; }
                                MessageBox.Show(strMessage, "リンクユニット接続", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (iVisible == 1 && !_LNK[i].Visible) { _LNK[i].Visible = true; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Menu Stop handler. StopRun's result is not checked, so the notification and the
        /// link-unit stop run whether or not the local stop succeeded.
        /// </summary>
        private void MenuItemStop_Click(object sender, EventArgs e)
        {
            StopRun();

            int iTransport = cMst.SerialNo;

            if (dgtTransferOpenClose != null)
            {
                dgtTransferOpenClose.BeginInvoke(iTransport, null, null);
            }

            if (cMst.MstUnitLinks.LinkMode)
            {
                string strMessage = "";
                for (int i = 0; i < _LNK.Length; i++)
                {
                    // Only units with IsOpen 1 are stopped. The first failure shows a message and
                    // ends the loop.
                    if (_LNK[i].IsOpen==1 && _LNK[i].StopRun() < 0)
                    {
                        strMessage = "リンクユニット切断確認に失敗しました。";
                        if (!string.IsNullOrEmpty(ErrMsg)) { strMessage += "\r\n" + ErrMsg; }
                        MessageBox.Show(strMessage, "リンクユニット接続", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the connection for cMst.TracsferNo: 1 opens a socket, 2 (remote) only checks
        /// settings and sets flags, and any other value opens the serial port. It returns 0 on
        /// success, -1 on a failed open or a failed remote check, and -99 on an exception.
        /// </summary>
        public int StartRun()
        {
            int iRtn = -1;
            string strMsgCode = "";
            string strMsg = "";
            string strMsgTitle = "通信開始";
            try
            {
                // Each frame count is turned into a character length at four characters
                // per word.
                // Cモードの分割応答に使うため、通信の種類によらず開始時に求める
                int iTotals1 = cMst.MstTransfer.GetPLCClassFrame(cMst.MstTransfer.PLCModel, cMst.MstTransfer.PLCClass, 1);
                int iTotals2 = cMst.MstTransfer.GetPLCClassFrame(cMst.MstTransfer.PLCModel, cMst.MstTransfer.PLCClass, 2);
                cMultiLength1 = iTotals1 * 4;
                cMultiLength2 = iTotals2 * 4;

                // After a successful open, cBootFlag and cUpdateFlag are set to 1, the start is
                // logged with message 2000 and both LEDs are lit. After a failure, message 2002 is
                // logged and shown with ErrMsg. DspStatus runs in both cases.
                if (cMst.TracsferNo == 1)
                {//Ethernet
                    frmLinkLoad();
                    iRtn = SocketOpen();
                    if (iRtn == 0)
                    {
                        // cBootFlag 1 is the value RunMode reports while running.
                        cBootFlag = 1;
                        cUpdateFlag = 1;

                        strMsgCode = cMsg.MessageCode(2000);
                        strMsg = cMsg.MessageString(2000, cMst.TransferName);
                        DspLogPrint(strMsgCode, strMsg, defLogNormal);
                        SetRecvLED(1); SetSendLED(1);
                    }
                    else
                    {
                        strMsgCode = cMsg.MessageCode(2002);
                        strMsg = cMsg.MessageString(2002, ErrMsg);
                        DspLogPrint(strMsgCode, strMsg, defLogError);

                        strMsg = "接続失敗";
                        strMsg += "\r\n" + ErrMsg;
                        MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    DspStatus();
                }
                else if (cMst.TracsferNo == 2)
                {//Remote
                    // Remote start needs a machine number other than "00" and CommandMachineFlag
                    // 1. Either failed check returns -1 before any flag changes and before the
                    // license timer call.
                    if (cMst.MstTransfer.HED_MachineNo == "00")
                    {
                        strMsg = "通信開始前確認";
                        strMsg += "\r\n ユニットNoを設定してください";
                        strMsgCode = cMsg.MessageCode(2002);
                        strMsg = cMsg.MessageString(2002, strMsg);
                        DspLogPrint(strMsgCode, strMsg, defLogError);
                        MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return iRtn;
                    }

                    if (cMst.MstTransfer.CommandMachineFlag != 1)
                    {
                        strMsg = "通信開始前確認";
                        strMsg += "\r\n ユニットNo確認を有効にしてください";
                        strMsgCode = cMsg.MessageCode(2002);
                        strMsg = cMsg.MessageString(2002, strMsg);
                        DspLogPrint(strMsgCode, strMsg, defLogError);
                        MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return iRtn;
                    }

                    // The remote branch opens nothing itself. Setting cBootFlag, cUpdateFlag and
                    // cLinkFlag to 1 is the whole start, and it always returns 0.
                    cBootFlag = 1;
                    cUpdateFlag = 1;
                    cLinkFlag = 1;

                    DspMenuItem(1);
                    
                    strMsg = strMsgTitle;
                    strMsgCode = cMsg.MessageCode(2000);
                    strMsg = cMsg.MessageString(2000, cMst.TransferName);
                    DspLogPrint(strMsgCode, strMsg, defLogNormal);

                    DspStatus();
                    SetRecvLED(1); SetSendLED(1);
                    
                    iRtn = 0;
                }
                else
                {//Serial
                    // Serial start follows the Ethernet pattern, with SerialOpen in place of
                    // SocketOpen.
                    frmLinkLoad();
                    iRtn = SerialOpen();
                    if (iRtn == 0)
                    {
                        cBootFlag = 1;
                        cUpdateFlag = 1;

                        strMsgCode = cMsg.MessageCode(2000);
                        strMsg = cMsg.MessageString(2000, cMst.TransferName);
                        DspLogPrint(strMsgCode, strMsg, defLogNormal);
                        SetRecvLED(1); SetSendLED(1);
                    }
                    else
                    {
                        strMsgCode = cMsg.MessageCode(2002);
                        strMsg = cMsg.MessageString(2002, ErrMsg);
                        DspLogPrint(strMsgCode, strMsg, defLogError);

                        strMsg = "接続失敗";
                        strMsg += "\r\n" + ErrMsg;
                        MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    DspStatus();
                }

                // When cLicenseFlag is 0 the license timer is started with 1. In the Ethernet and
                // serial branches this runs whether or not the open succeeded.
                if (cLicenseFlag == 0) 
                {
                    SetLicenseTime(1);
                }
            }
            catch (Exception exp)
            {
                // An exception puts its message in ErrMsg, logs code 9000, stops the license timer
                // with 0 and returns -99 after showing the message.
                ErrMsg = exp.Message;
                strMsgCode = cMsg.MessageCode(9000);
                strMsg = cMsg.MessageString(9000, ErrMsg);
                DspLogPrint(strMsgCode, strMsg, defLogError);
                if (cLicenseFlag == 0)
                {
                    SetLicenseTime(0);
                }
                iRtn = -99;

                strMsg = "例外エラー発生！！";
                strMsg += "\r\n" + ErrMsg;
                MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iRtn;
        }

        /// <summary>
        /// Closes the connection started by StartRun and clears cBootFlag. It returns 0 on success,
        /// the SocketClose code when the Ethernet close fails, and -99 on an exception.
        /// </summary>
        public int StopRun()
        {
            int iRtn = -1;
            string strMsgCode = "";
            string strMsg = "";
            string strMsgTitle = "通信停止";
            try
            {
                if (cMst.TracsferNo == 1)
                {//Ethernet
                    iRtn = SocketClose();
                    // If SocketClose fails, the method returns at once. cBootFlag stays 1, the
                    // LEDs stay on and the license timer is left running.
                    if (iRtn != 0)
                    {
                        strMsgCode = cMsg.MessageCode(2003);
                        strMsg = cMsg.MessageString(2003, cMst.TransferName);
                        DspLogPrint(strMsgCode, strMsg, defLogWarning);

                        strMsg = "通信停止に失敗しました！！";
                        strMsg = strMsg + "\r\n ERR [" + ErrNo + "]";
                        strMsg = strMsg + "\r\n MSG [" + ErrMsg + "]";
                        MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return iRtn;
                    }
                    strMsgCode = cMsg.MessageCode(2001);
                    strMsg = cMsg.MessageString(2001, cMst.TransferName);
                    DspLogPrint(strMsgCode, strMsg, defLogNormal);
                    cBootFlag = 0;
                    DspStatus();
                    SetRecvLED(0); SetSendLED(0);

                    iRtn = 0;

                }//Ethernet
                else if (cMst.TracsferNo == 2)
                {//Remote
                    // The remote stop closes nothing. It clears cBootFlag and cLinkFlag and always
                    // returns 0.
                    DspMenuItem(0);

                    strMsg = strMsgTitle;

                    strMsgCode = cMsg.MessageCode(2001);
                    strMsg = cMsg.MessageString(2001, cMst.TransferName);
                    DspLogPrint(strMsgCode, strMsg, defLogNormal);
                    cBootFlag = 0;
                    cLinkFlag = 0;
                    DspStatus();
                    SetRecvLED(0); SetSendLED(0);

                    iRtn = 0;
                }
                else
                {//Serial
                    // SerialClose's result is not checked, so the serial branch always clears
                    // cBootFlag and returns 0 unless an exception is thrown.
                    SerialClose();
                    strMsgCode = cMsg.MessageCode(2001);
                    strMsg = cMsg.MessageString(2001, cMst.TransferName);
                    DspLogPrint(strMsgCode, strMsg, defLogNormal);
                    cBootFlag = 0;
                    DspStatus();
                    SetRecvLED(0); SetSendLED(0);

                    iRtn = 0;

                }//Serial
                // The license timer is stopped with 0 when cLicenseFlag is 0, the same call the
                // exception path makes.
                if (cLicenseFlag == 0) 
                {
                    SetLicenseTime(0);
                }
            }
            catch (Exception exp)
            {
                ErrMsg = exp.Message;

                strMsgCode = cMsg.MessageCode(9000);
                strMsg = cMsg.MessageString(9000, ErrMsg);
                DspLogPrint(strMsgCode, strMsg, defLogError);
                if (cLicenseFlag == 0)
                {
                    SetLicenseTime(0);
                }
                iRtn = -99;

                strMsg = "例外エラー発生！！";
                strMsg += "\r\n" + ErrMsg;
                MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iRtn;
        }

        /// <summary>
        /// 1 after a start that sets cBootFlag, 0 after a stop that clears it.
        /// </summary>
        public int RunMode
        {
            get { return cBootFlag; }
        }
        
        /// <summary>
        /// Scrolls to and selects the cell for sAdr. The grid comes from the text of the selected
        /// tab, not from the address, and the address is left-padded with '0' to four characters.
        /// </summary>
        private void JmpMemoryAdress(string sAdr)
        {
            string strAdr = cCommon.CatStrLeft(sAdr, 4, '0');

            string strTabText = tControl2.SelectedTab.Text;

            int iStart = 0;
            int iColumn = 0;

            clsDataGridView cDGT = null;

            if (cMst.MakerNo == 1)
            {
                switch (strTabText)
                {
                    case "D":
                        cDGT = cLst[0];
                        break;
                    case "W":
                        cDGT = cLst[1];
                        break;
                    case "R":
                        cDGT = cLst[2];
                        break;
                    case "B":
                        cDGT = cLst[3];
                        break;
                    case "M":
                        cDGT = cLst[4];
                        break;
                    case "Y":
                        cDGT = cLst[5];
                        break;
                    case "X":
                        cDGT = cLst[6];
                        break;
                    case "L":
                        cDGT = cLst[7];
                        break;
                }
            }
            else
            {
                switch (strTabText)
                {
                    case "DM":
                        cDGT = cLst[0];
                        break;
                    case "EM0":
                        cDGT = cLst[1];
                        break;
                    case "EM1":
                        cDGT = cLst[2];
                        break;
                    case "EM2":
                        cDGT = cLst[3];
                        break;
                    case "EM3":
                        cDGT = cLst[4];
                        break;
                    case "EM4":
                        cDGT = cLst[5];
                        break;
                    case "EM5":
                        cDGT = cLst[6];
                        break;
                    case "EM6":
                        cDGT = cLst[7];
                        break;
                    case "EM7":
                        cDGT = cLst[8];
                        break;
                    case "EM8":
                        cDGT = cLst[9];
                        break;
                    case "EM9":
                        cDGT = cLst[10];
                        break;
                    case "EMA":
                        cDGT = cLst[11];
                        break;
                    case "EMB":
                        cDGT = cLst[12];
                        break;
                    case "EMC":
                        cDGT = cLst[13];
                        break;
                }
            }

            // Tab text that matches no case leaves cDGT null, and the method does nothing.
            if (cDGT == null)
            {
                return;
            }

            // The grid's Tag chooses the numbering: "W" is a hexadecimal word address, any other
            // non-empty Tag is a hexadecimal bit address, and an empty Tag is decimal. For
            // example, Tag "B" with "01A0" gives 416, which is row 2, cell 7.
            if (cDGT.Tag.ToString() == "W")
            {
                iStart = cCommon.Conv16to10(strAdr);
                iColumn = iStart;
                iStart /= 10;
                iColumn %= 10;
            }
            else if (cDGT.Tag.ToString() != "")
            {
                iStart = cCommon.Conv16to10(strAdr);
                iColumn = iStart;
                iStart /= 160;
                iColumn %= 160;
                iColumn /= 16;
            }
            else
            {
                iStart = cCommon.ConvStringToNumber(strAdr);
                iColumn = iStart;
                iStart /= 10;
                iColumn %= 10;
            }

            // Only a row before the final grid row is scrolled to. A larger address leaves the
            // view unchanged.
            if ((cDGT.Rows.Count - 1) >= iStart)
            {
                cDGT.SetTopRow(iStart);
                cDGT.CurrentCell = cDGT.Rows[iStart].Cells[iColumn + 1];
                cDGT.Select();
            }

            if ((cDGT.Rows.Count - 1) >= iStart)
            {
                cDGT.SetTopRow(iStart);
                cDGT.CurrentCell = cDGT.Rows[iStart].Cells[iColumn + 1];
                cDGT.Select();
            }
        }

        private void JumpMemoryAddressClear()
        {
            txtJump.Text = "";
        }

        /// <summary>
        /// Resets the copy inputs. SelectedIndex 0 picks the first entry of each device box.
        /// </summary>
        private void CopyMemoryAddressClear()
        {
            cmbDEV01.SelectedIndex = 0;
            txtCPY01.Text = "";
            txtCPY02.Text = "";
            cmbDEV02.SelectedIndex = 0;
            txtCPY03.Text = "";
        }

        /// <summary>
        /// アドレスを表のワード番号にする(表のTagで読む "W":16進ワード "B":16進ビット(16点で1ワード) 空:10進)
        /// </summary>
        private int GetMemoryWordNo(clsDataGridView cDGT, string sAdr)
        {
            if (cDGT.Tag.ToString() == "W")
            {
                // Word number 0x2B gives 43, which callers split into row 4 and column index 3.
                return cCommon.Conv16to10(sAdr);
            }
            if (cDGT.Tag.ToString() != "")
            {
                // A bit address divided by 16 gives the word that holds it. For example, 0x1A0 is
                // 416 and gives word 26, which is row 2, column 6.
                return cCommon.Conv16to10(sAdr) / 16;
            }
            return cCommon.ConvStringToNumber(sAdr);
        }

        /// <summary>
        /// Copies sChFrom words from one device grid to another through the clipboard. It selects
        /// the source cells, places them on the clipboard, pastes the tab-separated text at the
        /// target word and jumps there. Problems are written to the log only, with no return value.
        /// </summary>
        private void CopyMemoryAddress(string sDeviceFrom, string sAddressFrom, string sChFrom, string sDeviceTo, string sAddressTo)
        {
            //--- Handle Text

            string strFrom = sAddressFrom;
            string strFromCh = sChFrom;
            string strTo = sAddressTo;

            int iFromStart = 0;
            int iFromColumn = 0;

            int iMemory01 = 0;
            int iMemory02 = 0;

            int iToStart = 0;
            int iToColumn = 0;

            string strFromDevice = "";
            string strToDevice = "";

            string strOutput = "";
            string strMsgCode = "";

            clsDataGridView cDGTFrom = null;
            clsDataGridView cDGTTo = null;

            // With MakerNo 1 only the one-letter names are accepted. Otherwise a digit, E-prefixed
            // or EM-prefixed name is accepted and is normalized to the EM form for the log line.
            // An unknown name leaves its grid null and is reported below.
            if (cMst.MakerNo == 1)
            {
                switch (sDeviceFrom)
                {
                    case "D":
                        iMemory01 = 0;
                        strFromDevice = "D";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "W":
                        iMemory01 = 1;
                        strFromDevice = "W";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "R":
                        iMemory01 = 2;
                        strFromDevice = "R";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "B":
                        iMemory01 = 3;
                        strFromDevice = "B";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "M":
                        iMemory01 = 4;
                        strFromDevice = "M";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "Y":
                        iMemory01 = 5;
                        strFromDevice = "Y";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "X":
                        iMemory01 = 6;
                        strFromDevice = "X";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "L":
                        iMemory01 = 7;
                        strFromDevice = "L";
                        cDGTFrom = cLst[iMemory01];
                        break;
                }

                switch (sDeviceTo)
                {
                    case "D":
                        iMemory02 = 0;
                        strToDevice = "D";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "W":
                        iMemory02 = 1;
                        strToDevice = "W";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "R":
                        iMemory02 = 2;
                        strToDevice = "R";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "B":
                        iMemory02 = 3;
                        strToDevice = "B";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "M":
                        iMemory02 = 4;
                        strToDevice = "M";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "Y":
                        iMemory02 = 5;
                        strToDevice = "Y";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "X":
                        iMemory02 = 6;
                        strToDevice = "X";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "L":
                        iMemory02 = 7;
                        strToDevice = "L";
                        cDGTTo = cLst[iMemory02];
                        break;
                }
            }
            else
            {
                switch (sDeviceFrom)
                {
                    case "D":
                    // In this branch "B" and "D" are area names, EMB and DM, not the bit or data
                    // devices of MakerNo 1.
                    case "DM":
                        iMemory01 = 0;
                        strFromDevice = "DM";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "0":
                    case "E0":
                    case "EM0":
                        iMemory01 = 1;
                        strFromDevice = "EM0";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "1":
                    case "E1":
                    case "EM1":
                        iMemory01 = 2;
                        strFromDevice = "EM1";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "2":
                    case "E2":
                    case "EM2":
                        iMemory01 = 3;
                        strFromDevice = "EM2";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "3":
                    case "E3":
                    case "EM3":
                        iMemory01 = 4;
                        strFromDevice = "EM3";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "4":
                    case "E4":
                    case "EM4":
                        iMemory01 = 5;
                        strFromDevice = "EM4";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "5":
                    case "E5":
                    case "EM5":
                        iMemory01 = 6;
                        strFromDevice = "EM5";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "6":
                    case "E6":
                    case "EM6":
                        iMemory01 = 7;
                        strFromDevice = "EM6";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "7":
                    case "E7":
                    case "EM7":
                        iMemory01 = 8;
                        strFromDevice = "EM7";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "8":
                    case "E8":
                    case "EM8":
                        iMemory01 = 9;
                        strFromDevice = "EM8";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "9":
                    case "E9":
                    case "EM9":
                        iMemory01 = 10;
                        strFromDevice = "EM9";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "A":
                    case "EA":
                    case "EMA":
                        iMemory01 = 11;
                        strFromDevice = "EMA";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "B":
                    case "EB":
                    case "EMB":
                        iMemory01 = 12;
                        strFromDevice = "EMB";
                        cDGTFrom = cLst[iMemory01];
                        break;
                    case "C":
                    case "EC":
                    case "EMC":
                        iMemory01 = 13;
                        strFromDevice = "EMC";
                        cDGTFrom = cLst[iMemory01];
                        break;
                }

                switch (sDeviceTo)
                {
                    case "D":
                    case "DM":
                        iMemory02 = 0;
                        strToDevice = "DM";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "0":
                    case "E0":
                    case "EM0":
                        iMemory02 = 1;
                        strToDevice = "EM0";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "1":
                    case "E1":
                    case "EM1":
                        iMemory02 = 2;
                        strToDevice = "EM1";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "2":
                    case "E2":
                    case "EM2":
                        iMemory02 = 3;
                        strToDevice = "EM2";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "3":
                    case "E3":
                    case "EM3":
                        iMemory02 = 4;
                        strToDevice = "EM3";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "4":
                    case "E4":
                    case "EM4":
                        iMemory02 = 5;
                        strToDevice = "EM4";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "5":
                    case "E5":
                    case "EM5":
                        iMemory02 = 6;
                        strToDevice = "EM5";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "6":
                    case "E6":
                    case "EM6":
                        iMemory02 = 7;
                        strToDevice = "EM6";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "7":
                    case "E7":
                    case "EM7":
                        iMemory02 = 8;
                        strToDevice = "EM7";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "8":
                    case "E8":
                    case "EM8":
                        iMemory02 = 9;
                        strToDevice = "EM8";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "9":
                    case "E9":
                    case "EM9":
                        iMemory02 = 10;
                        strToDevice = "EM9";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "A":
                    case "EA":
                    case "EMA":
                        iMemory02 = 11;
                        strToDevice = "EMA";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "B":
                    case "EB":
                    case "EMB":
                        iMemory02 = 12;
                        strToDevice = "EMB";
                        cDGTTo = cLst[iMemory02];
                        break;
                    case "C":
                    case "EC":
                    case "EMC":
                        iMemory02 = 13;
                        strToDevice = "EMC";
                        cDGTTo = cLst[iMemory02];
                        break;
                }
            }

            // Both grids must be resolved and all three text inputs present before any selection
            // or clipboard use. Each failure logs a warning and returns.
            if (cDGTFrom == null)
            {
                strOutput = "コピー元の情報が正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }
            if (cDGTTo == null)
            {
                strOutput = "コピー先の情報が正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }
            if (string.IsNullOrEmpty(strFrom))
            {
                strOutput = "コピー元の開始アドレスが正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }
            if (string.IsNullOrEmpty(strFromCh))
            {
                strOutput = "コピー元のコピーチャネル数が正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }
            if (string.IsNullOrEmpty(strTo))
            {
                strOutput = "コピー先の開始アドレスが正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }

            //--- Check Address
            iFromStart = GetMemoryWordNo(cDGTFrom, strFrom);
            // The source word number is split into a row (/ 10) and a column index (% 10), as in
            // PutMemoryAddress.
            iFromColumn = iFromStart;
            iFromStart /= 10;
            iFromColumn %= 10;

            // The target start must be non-negative and its row must come before the final grid
            // row. This is checked before the clipboard is touched.
            iToStart = GetMemoryWordNo(cDGTTo, strTo);
            if (iToStart < 0 || iToStart / 10 >= cDGTTo.Rows.Count - 1)
            {
                strOutput = "コピー先の開始アドレスが正しくありません！";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }

            //--- CH
            int iChMax01 = cCommon.ConvStringToNumber(strFromCh);
            // A count of zero or less stops the copy with a warning that quotes the entered text.
            if (iChMax01 <= 0)
            {
                strOutput = "コピーするチャネル数が指定されていないか、不正な値です！[" + strFromCh + "]";
                DspLogPrint("", strOutput, defLogWarning);
                return;
            }
            int iChCnt01 = iChMax01;

            //--- Copy
            cDGTFrom.MultiSelect = true;
            // The old selection is cleared so that only the run chosen below is copied.
            // MultiSelect must be on to select more than one cell.
            cDGTFrom.ClearSelection();
            int iCopyStart = 0;
            int iCopyEnd = cDGTFrom.RowCount - 0;

            // Selects cells in reading order from the start column until iChMax01 words are chosen
            // or the rows run out. For example, word 27 with a count of 5 selects row 2 columns 7
            // to 9, then row 3 columns 0 and 1.
            for (int i = iFromStart; i < iCopyEnd; i++)
            {
                if (iChCnt01 <= 0) break;

                for (int j = 0; j < 10; j++)
                {
                    if (iChCnt01 <= 0) break;

                    // iCopyStart marks that the start cell was reached. After that, every later
                    // column and row is taken until the count runs out.
                    if (iFromColumn == j && iCopyStart == 0)
                    {
                        iCopyStart = 1;
                        cDGTFrom.Rows[i].Cells[j + 1].Selected = true;
                        iChCnt01--;
                    }
                    else
                    {
                        if (iCopyStart == 1)
                        {
                            cDGTFrom.Rows[i].Cells[j + 1].Selected = true;
                            iChCnt01--;
                        }
                    }

                }
            }

            // With nothing selected, for example a start row past the grid, the copy is reported
            // as an error and the clipboard is left unchanged.
            if(cDGTFrom.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    // Clipboard access can throw ExternalException while another program holds the
                    // clipboard. The failure is logged and MultiSelect is switched back off.
                    Clipboard.SetDataObject(cDGTFrom.GetClipboardContent());

                    strOutput = "MEMORY COPY "+ strFromDevice + ":" + strFrom + " - " +strFromCh+"->"+ strToDevice + ":"+strTo;
                    DspLogPrint("", strOutput, defLogNormal);
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    strMsgCode = cMsg.MessageCode(9000);
                    strOutput = cMsg.MessageString(9000, "The Clipboard could not be accessed. Please try again.");
                    DspLogPrint(strMsgCode, strOutput, defLogError);
                    cDGTFrom.MultiSelect = false;
                    return;
                }
                
            }
            else
            {
                strOutput = "コピーできる範囲が設定されませんでした";
                DspLogPrint("", strOutput, defLogError);
                cDGTFrom.MultiSelect = false;
                return;
            }
            
            cDGTFrom.MultiSelect = false;


            //--- Paste
            iToStart = GetMemoryWordNo(cDGTTo, strTo);
            // The target word number is computed again in the same way as in the check before the
            // copy.
            iToColumn = iToStart;
            iToStart /= 10;
            iToColumn %= 10;

            // The start row was checked against the table before the copy (Check Address).
            cDGTTo.CurrentCell = cDGTTo.Rows[iToStart].Cells[iToColumn + 1];

            // Paste positions use grid column indexes, so word cells run from 1 to 10 because
            // column 0 is the leading column.
            int pRowIndex = cDGTTo.CurrentCell.RowIndex;
            int pColumnIndex = cDGTTo.CurrentCell.ColumnIndex;

            try
            {
                // The text is read back from the clipboard instead of from the source grid. An
                // empty clipboard ends the paste quietly.
                string strText = Clipboard.GetText();
                if (string.IsNullOrEmpty(strText))
                {
                    return;
                }

                // Line endings are normalized to "\n" so that Split gives one entry per copied
                // row.
                strText = strText.Replace("\r\n", "\n");
                strText = strText.Replace('\r', '\n');
                strText.TrimEnd("\n".ToCharArray());

                string[] lines = strText.Split("\n".ToCharArray());

                Boolean rowSeq = false;

                foreach (String strLine in lines)
                {
                    if (rowSeq == true)
                    {
                        rowSeq = false;
                    }
                    else
                    {
                        // Each non-empty tab field is written to the current cell and the cursor
                        // moves right. Empty fields are skipped, so any blank cells in the copied
                        // block do not take target cells.
                        string[] clumns = strLine.Split('\t');

                        for (int j = 0; j < clumns.Length; j++)
                        {
                            if (clumns[j] != "")
                            {
                                cDGTTo.Rows[pRowIndex].Cells[pColumnIndex].Value = clumns[j];

                                // After column 10 the cursor wraps to column 1 of the next row. It
                                // keeps going only while that row comes before the final grid row.
                                if ((pColumnIndex + 1) >= 11)
                                {
                                    pRowIndex++;
                                    pColumnIndex = 1;
                                    if (cDGTTo.Rows.Count - 1 > pRowIndex)
                                        continue;
                                    else
                                        break;
                                }
                                pColumnIndex++;
                            }
                        }
                        // Stops reading lines once the cursor reaches the final grid row.
                        if (cDGTTo.Rows.Count - 1 <= pRowIndex) break;
                    }
                }

                // iMemory02 is the target's cLst index and is used as the tab index, so the tabs
                // must be in the same order as cLst.
                if (strFromDevice != strToDevice)
                {
                    tControl2.SelectedIndex = iMemory02;
                }

                cDGTTo.MultiSelect = false;
                cDGTTo.Focus();

                // JmpMemoryAdress finds its grid from the selected tab, so it must run after the
                // tab switch above.
                JmpMemoryAdress(strTo);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                strMsgCode = cMsg.MessageCode(9000);
                strOutput = cMsg.MessageString(9000, "The Clipboard could not be accessed. Please try again.");
                DspLogPrint(strMsgCode, strOutput, defLogError);
            }
            catch (Exception exp)
            {
                // Any other error while pasting is logged under code 9000 with the exception text.
                strMsgCode = cMsg.MessageCode(9000);
                strOutput = cMsg.MessageString(9000, exp.Message);
                DspLogPrint(strMsgCode, strOutput, defLogError);
            }


        }

        /// <summary>
        /// Clears one device area by calling ReadDataMemory with the area's code. Other names (the
        /// Omron tabs) are found by their tab position; an unknown name keeps the values for D.
        /// </summary>
        private void InitMemoryData(string sDevice)
        {
            string strDevice = "";
            string strLogTitle = "";
            int iMemory = 0;
            int iMemoryStart = 0;

            // The MakerNo 1 names map to area codes of index * 10, from 0 for D to 70 for L. The
            // code is passed to ReadDataMemory and the index becomes the tab to show.
            switch (sDevice)
            {
                case "D":
                    strDevice = "D";
                    iMemory = 0;
                    iMemoryStart = 00;
                    break;
                case "W":
                    strDevice = "W";
                    iMemory = 1;
                    iMemoryStart = 10;
                    break;
                case "R":
                    strDevice = "R";
                    iMemory = 2;
                    iMemoryStart = 20;
                    break;
                case "B":
                    strDevice = "B";
                    iMemory = 3;
                    iMemoryStart = 30;
                    break;
                case "M":
                    strDevice = "M";
                    iMemory = 4;
                    iMemoryStart = 40;
                    break;
                case "Y":
                    strDevice = "Y";
                    iMemory = 5;
                    iMemoryStart = 50;
                    break;
                case "X":
                    strDevice = "X";
                    iMemory = 6;
                    iMemoryStart = 60;
                    break;
                case "L":
                    strDevice = "L";
                    iMemory = 7;
                    iMemoryStart = 70;
                    break;
                default:
                    // オムロン(DM,EM0～EMC)はタブの位置から求める(無い場合は先頭)
                    strDevice = sDevice;
                    // A negative result from GetMemoryTabIndex is raised to 0, so an unknown name
                    // works on the first tab with code 0.
                    iMemory = Math.Max(0, GetMemoryTabIndex(sDevice));
                    iMemoryStart = iMemory * 10;
                    break;
            }

            // ReadDataMemory returning 0 counts as a cleared area. Any other value is logged with
            // ErrMsg.
            int iRtn = ReadDataMemory(iMemoryStart);

            // The tab is switched after the clear whether it succeeded or not, so the area shown
            // is the one that was just processed.
            if (tControl2.SelectedIndex != iMemory)
            {
                tControl2.SelectedIndex = iMemory;
            }

            if (iRtn == 0)
            {
                strLogTitle = strDevice + "メモリをクリアしました";
                DspLogPrint("", strLogTitle, defLogNormal);
            }
            else
            {
                strLogTitle = strDevice + "メモリをクリアに失敗しました！[" + ErrMsg + "]";
                DspLogPrint("", strLogTitle, defLogError);
            }
        }
    }
}
