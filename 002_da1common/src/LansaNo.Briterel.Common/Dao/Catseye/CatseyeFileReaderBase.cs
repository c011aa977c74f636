using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Web;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// キャッツアイファイルの読み込みクラスの基底クラスです。
    /// </summary>
    /// <typeparam name="T">キャッツアイファイル型</typeparam>
    public abstract class CatseyeFileReaderBase<T> : IDisposable where T : CatseyeBaseData
    {
        /// <summary>
        /// ファイル名を返します。
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }
        // ファイル名
        private string fileName;

        /// <summary>
        /// 読み込みストリーム
        /// </summary>
        protected BinaryReader reader;
        /// <summary>
        /// 読込時の変換エンコード
        /// </summary>
        protected System.Text.Encoding encoding;
        /// <summary>
        /// 読込時のエンコード文字列
        /// </summary>
        protected string encodingString;
        /// <summary>
        /// ストリームフラグ
        /// </summary>
        protected bool isOpen = false;

        /// <summary>
        /// データを読み込みます。
        /// </summary>
        /// <returns>データ</returns>
        abstract public T Read();

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        /// <param name="encoding">エンコード文字列</param>
        public CatseyeFileReaderBase(string fileName, string encoding)
        {
            this.fileName = fileName;
            encodingString = encoding;
        }

        /// <summary>
        /// ストリームを開きます。
        /// </summary>
        protected virtual void Open()
        {
            if (isOpen) return;

            // The file must already exist and is opened read-only. The encoding is resolved here
            // as well, so ReadString and ReadInt32 depend on Open having run first.
            reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
            encoding = System.Text.Encoding.GetEncoding(encodingString);
            isOpen = true;
        }

        /// <summary>
        /// ストリームを閉じます。
        /// </summary>
        protected virtual void Close()
        {
            if (reader != null)
            {
                // Clearing the flag makes the next Read reopen the file instead of using a closed
                // reader.
                reader.Close();
                reader = null;
            }
            isOpen = false;
        }

        public virtual void Dispose()
        {
            Close();
        }

        /// <summary>
        /// 文字列を読み込みます。
        /// </summary>
        /// <param name="size">読込長さ</param>
        /// <returns>文字列</returns>
        protected string ReadString(int size)
        {
            byte[] bytes = reader.ReadBytes(size);

            // 特殊文字をシフトJISに変換する
            bytes = CatseyeSpecialCharConverter.ToShiftJIS(bytes);

            string str = encoding.GetString(bytes);
            // Fixed-width fields are NUL-padded, so the text stops at the first NUL. A field
            // starting with NUL yields an empty string.
            int target = str.IndexOf("\0");
            // 終端文字以降をカット
            if (target >= 0)
                str = str.Remove(target);
            return str;
        }

        /// <summary>
        /// 数値を読込みます。
        /// </summary>
        /// <param name="size">読み込む長さ</param>
        /// <returns>数値</returns>
        protected int ReadInt32(int size)
        {
            byte[] array = reader.ReadBytes(size);

            int retVal = 0;
            // Bytes are read little-endian: 10 27 00 00 gives 0x27 × 256 + 0x10 = 10000. Near end
            // of file fewer bytes come back and are read as a shorter number.
            for (int i = array.Length - 1; 0 <= i; i--)
                retVal = retVal * 256 + array[i];

            return retVal;
        }
    }
}
