using System;
using System.Text;
using System.IO;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// キャッツアイファイルを書き出すクラスの基底です。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class CatseyeFileWriterBase<T> : IDisposable where T : CatseyeBaseData
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }
        /// <summary>
        /// ファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// 書き込みストリーム
        /// </summary>
        protected BinaryWriter writer;
        /// <summary>
        /// 書込時の変換エンコード
        /// </summary>
        protected System.Text.Encoding encoding;
        /// <summary>
        /// 書込時のエンコード文字列
        /// </summary>
        protected string encodingString;
        /// <summary>
        /// ストリームフラグ
        /// </summary>
        protected bool isOpen = false;

        /// <summary>
        /// データを書き込みます。
        /// </summary>
        /// <param name="data">データ</param>
        abstract public void Write(T data);

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">書込むファイル名</param>
        /// <param name="encoding">エンコード文字列</param>
        public CatseyeFileWriterBase(string fileName, string encoding)
        {
            this.fileName = fileName;
            encodingString = encoding;
        }

        /// <summary>
        /// ファイルを開きます。
        /// </summary>
        protected virtual void Open(FileMode fileMode)
        {
            if (isOpen) return;

            // The caller's FileMode decides whether an existing file is replaced, appended to or
            // required. The encoding is resolved here, so the write helpers need Open first.
            writer = new BinaryWriter(new FileStream(fileName, fileMode, FileAccess.Write));
            encoding = System.Text.Encoding.GetEncoding(encodingString);
            isOpen = true;
        }

        /// <summary>
        /// ファイルを閉じます。
        /// </summary>
        protected virtual void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
            isOpen = false;
        }

        public virtual void Dispose()
        {
            Close();
        }

        /// <summary>
        /// 文字列を書き出します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="length">確保する長さ</param>
        protected void WriteString(string str, int length)
        {
            byte[] bytes = encoding.GetBytes(str);
            bytes = CatseyeSpecialCharConverter.FromShiftJIS(bytes);
            int writeLength = bytes.Length;
            // Every field takes exactly length bytes so that later fields keep fixed offsets.
            // Longer text is cut by byte count, not by character.
            if (writeLength > length)
            {
                // 文字列が渡された長さより大きい場合は長さ制限
                writeLength = length;
            }
            writer.Write(bytes, 0, writeLength);

            // 文字列が渡された長さより小さい場合は末尾をNULLで埋める
            if (writeLength < length)
            {
                // Padding with NULs lets the reader stop at the first NUL. Text of exactly length
                // bytes gets no terminator.
                bytes = new byte[length - writeLength];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = 0x00;
                writer.Write(bytes);
            }
        }

        /// <summary>
        /// 数値を書き込みます。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="length">確保された長さ</param>
        protected void WriteInt32(int value, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Bytes are written little-endian, matching ReadInt32: 10000 with length 4 gives
                // 10 27 00 00. Bytes beyond length are dropped, so 300 in one byte becomes 0x2C.
                bytes[i] = (byte)(value & 0xff);
                value /= 256;
            }
            writer.Write(bytes);
        }

        /// <summary>
        /// 渡された文字列のチェックサムを取得します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>チェックサム</returns>
        protected int CheckSum(string str, int length)
        {
            byte[] bytes = encoding.GetBytes(str);
            bytes = CatseyeSpecialCharConverter.FromShiftJIS(bytes);
            int sum = 0;
            // This sums the unsigned bytes that WriteString would emit for the same text, capped
            // at length: "AB" gives 65 + 66 = 131.
            for (int i = 0; i < length && i < bytes.Length; i++)
            {
                sum += bytes[i];
            }
            return sum;
        }
    }
}
