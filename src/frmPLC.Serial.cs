/*
 * Drives the serial link. The port object and its event handlers are created once; each open
 * copies the current transfer settings onto the port and clears old input, and close releases the
 * port and the partial receive buffer. Replies go out with the configured line delimiter and are
 * echoed to the send display, while open and close switch the menu between running and stopped.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace PlclikeTM
{
    public partial class frmPLC : Form
    {
        #region "シリアル通信"
        /// <summary>
        /// 通信設定初期化
        /// </summary>
        private void InitSerial()
        {
            // シリアルポート生成とイベント登録(ポート設定はオープン時に行う)
            _com = new SerialPort();
            _com.DataReceived += new SerialDataReceivedEventHandler(_com_DataReceived);
            _com.ErrorReceived += new SerialErrorReceivedEventHandler(_com_ErrorReceived);
            _com.PinChanged += new SerialPinChangedEventHandler(_com_PinChanged);
        }

        /// <summary>
        /// シリアルポートオープン
        /// </summary>
        /// <returns>0:正常 -2:オープン失敗(ErrNo/ErrMsg設定)</returns>
        private int SerialOpen()
        {
            int iReturn = -1;

            ErrClear();

            try
            {
                // 通信設定からポート設定
                _com.PortName = cMst.MstTransfer.COMPortName;
                _com.BaudRate = cMst.MstTransfer.COMBaudRate;
                _com.Parity = cMst.MstTransfer.COMParity;
                _com.DataBits = cMst.MstTransfer.COMDataBits;
                _com.StopBits = cMst.MstTransfer.COMStopBits;
                _com.NewLine = cMst.MstTransfer.COMNewLine;
                _com.WriteTimeout = cMst.MstTransfer.COMWriteTimeout;
                _com.Encoding = m_EncBase;

                // Settings are applied before Open on every call, so a changed configuration takes
                // effect on the next open. Any failure here or in Open returns -2 with the
                // exception message in ErrMsg and leaves the menu unchanged.
                _com.Open();

                // 受信バッファクリア
                _com.DiscardInBuffer();
                // Both the driver buffer and m_sbRecvBuffer are cleared, so nothing received
                // before this open remains in either buffer.
                m_sbRecvBuffer.Length = 0;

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
        /// シリアルポートクローズ
        /// </summary>
        private void SerialClose()
        {
            if (_com.IsOpen)
            {
                _com.Close();
            }
            m_sbRecvBuffer.Length = 0;

            DspMenuItem(0);
        }

        /// <summary>
        /// 応答電文送信(電文＋デリミタ)
        /// </summary>
        /// <param name="sMsg">応答電文</param>
        /// <returns>0:正常</returns>
        private int SerialSendMessage(string sMsg)
        {
            // WriteLine appends NewLine, so the displayed text adds COMNewLine to match what was
            // sent.
            _com.WriteLine(sMsg);
            SetSendMessage(sMsg + cMst.MstTransfer.COMNewLine);
            return 0;
        }
        #endregion
    }
}
