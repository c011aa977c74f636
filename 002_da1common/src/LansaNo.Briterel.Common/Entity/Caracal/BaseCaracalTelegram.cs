/*
 * Encodes and decodes the fixed header that every UDP telegram shares: a command ID, a command
 * number and a payload length. It also supplies the byte helpers that subclasses use for their
 * payloads. For an outgoing telegram, the caller sets the three header properties and calls
 * ToBinary, which sizes the buffer from DataSize and writes the header through SetHeader. Incoming
 * bytes go to FromBinary, which reads the header with the byte constructor and, when the command
 * ID matches, rebuilds the bytes as the response class chosen by the command number. Strings are
 * UTF-8 fields of fixed width padded with zeros, and integers are little-endian.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 通常UDP電文 基本クラス
    /// </summary>
    [Serializable()]
    public class BaseCaracalTelegram
    {
        #region ◆ 定数

        /// <summary>
        /// 全てのコマンドに共通のヘッダ部分のサイズ
        /// </summary>
        protected const int HEADER_SIZE = BinaryUtility.HEADER_SIZE;

        /// <summary>
        /// 2バイト整数のサイズ
        /// </summary>
        protected const int SIZEOF_INT16 = 2;

        /// <summary>
        /// 4バイト整数のサイズ
        /// </summary>
        protected const int SIZEOF_INT32 = 4;

        #endregion

        #region ◆ フィールド変数

        private string commandId;

        private string commandNumber;

        /// <summary>
        /// Length in bytes of the payload that follows the header; ToBinary adds it to the header
        /// size to size the whole buffer.
        /// </summary>
        private int dataSize;

        #endregion

        #region ◆ プロパティ

        /// <summary>
        /// コマンドID
        /// </summary>
        public string CommandId
        {
            get { return this.commandId; }
            set { this.commandId = value; }
        }

        /// <summary>
        /// コマンド番号
        /// </summary>
        public string CommandNumber
        {
            get { return this.commandNumber; }
            set { this.commandNumber = value; }
        }

        /// <summary>
        /// データサイズプロパティ
        /// </summary>
        public virtual int DataSize
        {
            get { return dataSize; }
            set { dataSize = value; }
        }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// 全てのコマンドに共通のヘッダ部分をバイトデータ化
        /// </summary>
        /// <returns>バイトデータ</returns>
        public virtual byte[] ToBinary()
        {
            // Only the header is written here; payload bytes stay zero unless a subclass override
            // writes them. With DataSize 0 the buffer is exactly the header.
            byte[] bin = new byte[BinaryUtility.HEADER_SIZE + this.DataSize];

            this.SetHeader(bin);

            return bin;
        }

        /// <summary>
        /// デフォルトコンストラクタ 
        /// </summary>
        public BaseCaracalTelegram()
        {
            // SetString writes a null CommandNumber as a field of all zero bytes.
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = null;
            this.DataSize = 0;
        }

        /// <summary>
        /// バイトデータから生成 
        /// </summary>
        /// <param name="bin"></param>
        public BaseCaracalTelegram(byte[] bin)
        {
            // Reads only the header; a subclass byte constructor runs this first and then parses
            // its payload starting at the header size.
            int offset = 0;

            // コマンドID
            this.CommandId = this.GetString(bin, offset, BinaryUtility.COMMAND_ID_SIZE);
            offset += BinaryUtility.COMMAND_ID_SIZE;

            // コマンド番号
            this.CommandNumber = this.GetString(bin, offset, BinaryUtility.COMMAND_NO_SIZE);
            offset += BinaryUtility.COMMAND_NO_SIZE;

            // データサイズ
            this.DataSize = this.GetInt32(bin, offset, BinaryUtility.DATA_SIZE_SIZE);
            offset += BinaryUtility.DATA_SIZE_SIZE;
        }

        /// <summary>
        /// 文字列からバイトデータ変換
        /// </summary>
        /// <param name="str"></param>
        /// <param name="buf">バイトデータ</param>
        /// <param name="offset">格納位置</param>
        /// <param name="length">文字列バイト長</param>
        protected void SetString(string str, byte[] buf, int offset, int length)
        {
            // Null is treated as empty, which gives a field of all zero bytes. The encoded bytes
            // are cut at length or padded with zeros up to it, e.g. "AB" written into 4 bytes
            // gives 41 42 00 00.
            byte[] srcBytes = Encoding.UTF8.GetBytes(str ?? string.Empty);
            for (int i = 0; i < length; i++)
            {
                if (i < srcBytes.Length)
                    buf[i + offset] = srcBytes[i];
                else
                    buf[i + offset] = 0;
            }
        }

        /// <summary>
        /// 数値をバイトデータ変換
        /// </summary>
        /// <param name="value">整数値</param>
        /// <param name="buf">バイトデータ</param>
        /// <param name="offset">格納位置</param>
        /// <param name="length">整数バイト長</param>
        protected void SetInt32(int value, byte[] buf, int offset, int length)
        {
            int i;
            byte[] bin = new byte[length];
            for (i = 0; i < bin.Length; i++)
            {
                // Writes the lowest byte first (little-endian): 4660 with length 2 gives 0x34,
                // then 0x12. Any bits beyond length bytes are dropped.
                buf[i + offset] = (byte)(value & 0xFF);
                value /= 256;
            }
        }

        /// <summary>
        /// IPアドレスをバイトデータ変換
        /// </summary>
        /// <param name="value">IPアドレス文字列(xxx.xxx.xxx.xxx形式)</param>
        /// <param name="buf">バイトデータ</param>
        /// <param name="offset">格納位置</param>
        protected void SetIpAddress(string value, byte[] buf, int offset)
        {
            // Empty pieces are dropped, and exactly four must remain or an ArgumentException is
            // thrown. Each piece is parsed with int.Parse, which throws on text that is not
            // numeric, and stored as one byte from offset to offset+3 in the order written.
            string[] tokens = value.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length != 4)
                throw new ArgumentException("IPアドレス形式不正：ipAddress=" + value);

            for (int i = 0; i < 4; i++)
            {
                int n = int.Parse(tokens[i]);
                buf[offset + i] = (byte)n;
            }
        }

        /// <summary>
        /// バイトデータから文字列を取得
        /// </summary>
        /// <param name="buf">バイトデータ</param>
        /// <param name="offset">開始位置</param>
        /// <param name="length">バイト長</param>
        /// <returns>文字列</returns>
        protected string GetString(byte[] buf, int offset, int length)
        {
            List<byte> byteList = new List<byte>();

            for (int i = 0; i < length; i++)
            {
                // A zero byte ends the string early, so the zero padding that SetString writes
                // does not become part of the text.
                if (buf[offset + i] == 0)
                    break;
                byteList.Add(buf[offset + i]);
            }
            if (byteList.Count > 1)
                return Encoding.UTF8.GetString(byteList.ToArray());
            return string.Empty;
        }

        /// <summary>
        /// バイトデータから数値を取得
        /// </summary>
        /// <param name="buf">バイトデータ</param>
        /// <param name="offset">開始位置</param>
        /// <param name="length">バイト長</param>
        /// <returns>整数値</returns>
        protected int GetInt32(byte[] buf, int offset, int length)
        {
            int value = 0;
            // Reads little-endian by walking from the last byte back to the first: bytes 0x34 0x12
            // give 0*256+0x12 = 18, then 18*256+0x34 = 4660, which is the inverse of SetInt32.
            for (int i = offset + length - 1; i >= offset; i--)
                value = value * 256 + buf[i];
            return value;
        }

        /// <summary>
        /// バイトデータから部下電文を生成
        /// </summary>
        /// <param name="bin">バイトデータ</param>
        /// <returns>CC部下電文</returns>
        public static BaseCaracalTelegram FromBinary(byte[] bin)
        {
            // The base constructor parses just the header, so the command ID and number can be
            // checked before a subclass is chosen.
            BaseCaracalTelegram ret = new BaseCaracalTelegram(bin);
            // Bytes whose command ID differs from the expected value come back as a base telegram
            // holding only the header, with no payload parsed.
            if (ret.CommandId != BinaryUtility.COMMAND_ID_VALUE)
                return ret;

            // Each case builds the response class from the full byte array, so that class's base
            // constructor parses the header again before its payload is read. A number that is not
            // listed falls to default and returns the object holding only the header.
            switch (ret.CommandNumber)
            {
                case BinaryUtility.COMMAND_NO_CC02:
                    return new CC02ConnectResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC04:
                    return new CC04AuthAccessPassResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC06:
                    return new CC06ChangeAccessPassResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC08:
                    return new CC08ChangeSystemTimeResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC10:
                    return new CC10ChangeDeviceSettingsResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC12:
                    return new CC12ChangeNetworkSettingsResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC14:
                    return new CC14GetStatusResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC16:
                    return new CC16GetErrorLogResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC18:
                    return new CC18GetNameCardImageResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC25:
                    return new CC25InitializeDeviceResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC27:
                    return new CC27StartFirmwareUpdateResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC29:
                    return new CC29SendFirmwareFileResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC00:
                    return new CC00SearchResponseTelegram(bin);
                case BinaryUtility.COMMAND_NO_CC31:
                    return new CC31DisconnectResponseTelegram(bin);
                default:
                    return ret;
            }
        }

        /// <summary>
        /// デバッグ用出力 
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(this.GetType().Name);
            // Reflection covers every public property, inherited ones included, so subclass
            // properties appear without changes here.
            var props = this.GetType().GetProperties();
            foreach (var prop in props)
            {
                var value = prop.GetValue(this, null);
                var name = prop.Name;
                // A property whose upper-cased name contains ACCESSPATH has its value shown as
                // asterisks; a null value of any other property prints as the word null.
                if (name.ToUpper().IndexOf("ACCESSPATH") >= 0)
                    sb.AppendLine("\t" + name + "\t*****");
                else
                    sb.AppendLine("\t" + name + "\t" + (value ?? "null"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// ヘッダ部分をバイトデータ化 
        /// </summary>
        /// <param name="bin">バイトデータ</param>
        /// <returns>格納位置</returns>
        protected int SetHeader(byte[] bin)
        {
            // Fields are written back to back in the same order and widths that the byte
            // constructor reads them, and the returned offset is where a subclass starts writing
            // its payload.
            int offset = 0;

            // コマンドID
            this.SetString(this.CommandId, bin, offset, BinaryUtility.COMMAND_ID_SIZE);
            offset += BinaryUtility.COMMAND_ID_SIZE;

            // コマンド番号
            this.SetString(this.CommandNumber, bin, offset, BinaryUtility.COMMAND_NO_SIZE);
            offset += BinaryUtility.COMMAND_NO_SIZE;

            // データサイズ
            this.SetInt32(this.DataSize, bin, offset, BinaryUtility.DATA_SIZE_SIZE);
            offset += BinaryUtility.DATA_SIZE_SIZE;

            return offset;
        }

        #endregion
    }
}
