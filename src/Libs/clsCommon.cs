/*
 * Converts between number bases, and between text, bytes and hexadecimal strings using the
 * Shift_JIS code page. The parsing methods return a fallback value on bad input, while the
 * Convert-based ones throw. The text-to-hex pair works through ConvertHexToByte and
 * ConvertByteToHexString.
 */
using System;
using System.Globalization;
using System.Text;

namespace Plclike.Libs
{
    /// <summary>
    /// 共通ルーチン(数値・文字列変換)
    /// </summary>
    public class clsCommon
    {
        #region "列挙"
        /// <summary>1文字のバイト数</summary>
        public enum ByteSize { One }
        /// <summary>文字コード</summary>
        public enum EncodeMode { SJIS }
        #endregion

        private Encoding cSJIS = Encoding.GetEncoding("Shift_JIS");

        #region "数値変換"

        /// <summary>
        /// 16進文字列を10進数へ変換(不正な文字列は-1)
        /// </summary>
        public int Conv16to10(string sHex)
        {
            int iRet;
            // Null, empty or non-hex input gives -1, and surrounding spaces are trimmed, so " ff"
            // gives 255.
            if (string.IsNullOrEmpty(sHex) || !int.TryParse(sHex.Trim(), NumberStyles.AllowHexSpecifier, null, out iRet))
            {
                return -1;
            }
            return iRet;
        }

        /// <summary>
        /// 10進数を16進文字列へ変換
        /// </summary>
        public string Conv10to16(int iValue)
        {
            // Output is lower case, and negative values come out in 32-bit two's complement: 255
            // gives ff and -1 gives ffffffff.
            return Convert.ToString(iValue, 16);
        }

        /// <summary>
        /// 16進文字列を2進文字列へ変換
        /// </summary>
        public string Conv16to2(string sHex)
        {
            // For example, A gives 1010; invalid hex throws FormatException rather than returning
            // a fallback.
            return Convert.ToString(Convert.ToInt32(sHex, 16), 2);
        }

        /// <summary>
        /// 2進文字列を16進文字列へ変換
        /// </summary>
        public string Conv2to16(string sBin)
        {
            // For example, 1111 gives f, in lower case.
            return Convert.ToString(Convert.ToInt32(sBin, 2), 16);
        }

        /// <summary>
        /// 10進文字列を数値へ変換(不正な文字列は0)
        /// </summary>
        public int ConvStringToNumber(string sValue)
        {
            return ConvStringToNumber(sValue, 0);
        }

        /// <summary>
        /// 10進文字列を数値へ変換(不正な文字列は規定値)
        /// </summary>
        public int ConvStringToNumber(string sValue, int iDefault)
        {
            int iRet;
            // For example, " 12 " gives 12, while 1.5 or an empty string gives iDefault.
            if (string.IsNullOrEmpty(sValue) || !int.TryParse(sValue.Trim(), NumberStyles.Integer, null, out iRet))
            {
                return iDefault;
            }
            return iRet;
        }

        #endregion

        #region "文字列操作"

        /// <summary>
        /// 左詰め文字で指定桁まで埋める
        /// </summary>
        public string CatStrLeft(string sValue, int iLength, char cPad)
        {
            // Null counts as empty and longer input is not cut, so 7 with 3 and '0' gives 007.
            return (sValue ?? "").PadLeft(iLength, cPad);
        }

        /// <summary>
        /// 右から指定桁を取り出す(不足分は左を埋める)
        /// </summary>
        public string CatStrRight(string sValue, int iLength, char cPad)
        {
            sValue = sValue ?? "";
            if (sValue.Length > iLength)
            {
                // Keeps the rightmost characters: 12345 with 3 gives 345, and 5 with 3 and '0'
                // gives 005.
                return sValue.Substring(sValue.Length - iLength);
            }
            return sValue.PadLeft(iLength, cPad);
        }

        #endregion

        #region "16進文字列変換"

        /// <summary>
        /// バイト列を16進文字列へ変換(大文字、区切りなし)
        /// </summary>
        public string ConvertByteToHexString(byte[] bData)
        {
            StringBuilder sb = new StringBuilder(bData.Length * 2);
            foreach (byte b in bData)
            {
                // X2 keeps leading zeros, so {0x0A, 0xFF} gives 0AFF.
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 16進文字列をバイト列へ変換
        /// </summary>
        public byte[] ConvertHexToByte(string sHex)
        {
            // Length / 2 drops an odd last character, so ABC gives the single byte 0xAB. Upper-
            // and lower-case digits are both accepted.
            byte[] bRet = new byte[sHex.Length / 2];
            for (int i = 0; i < bRet.Length; i++)
            {
                bRet[i] = Convert.ToByte(sHex.Substring(i * 2, 2), 16);
            }
            return bRet;
        }

        /// <summary>
        /// 16進文字列を文字列へ変換
        /// </summary>
        public string ConvertHexStrToStr(string sHex, ByteSize eSize, EncodeMode eMode)
        {
            // Decodes the bytes as Shift_JIS, the reverse of ConvertStrToHex.
            return cSJIS.GetString(ConvertHexToByte(sHex));
        }

        /// <summary>
        /// 文字列を16進文字列へ変換
        /// </summary>
        public string ConvertStrToHex(string sValue)
        {
            return ConvertByteToHexString(cSJIS.GetBytes(sValue));
        }

        #endregion
    }
}
