/*
 * Builds the request that sends a firmware file to the device. FileData holds the file bytes, and
 * both FileSize and DataSize are derived from it on every read. ToBinary writes the header, a
 * 4-byte size and then the file, into a buffer sized from DataSize, so the buffer follows whatever
 * FileData is at that moment.
 */
using System;


namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// ファームウェアファイル送信指示クラス
    /// </summary>
    public class CC28SendFirmwareFileRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// ファイルデータ
        /// </summary>
        byte[] fileData = null;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC28SendFirmwareFileRequestTelegram()
            : base()
        {
            CommandId = "CC";
            CommandNumber = "28";
        }

        /// <summary>
        /// パスデータをバイナリデータに変換する。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBinary()
        {
            // Buffer length is HEADER_SIZE + 4 + file length. A 2048-byte file gives a 2052-byte
            // payload after the header.
            byte[] binaryTelegram = new byte[HEADER_SIZE + DataSize];
            int pos = SetHeader(binaryTelegram);

            // ファイルサイズ
            SetInt32(this.FileSize, binaryTelegram, pos, 4); pos += 4;

            // ファイルデータ
            if (this.FileData != null)
            {
                // When FileData is null, FileSize is 0, and only the 4-byte size field is written,
                // holding 0.
                Array.Copy(this.FileData, 0, binaryTelegram, pos, this.FileSize);
                pos += this.FileSize;
            }

            return binaryTelegram;
        }

        /// <summary>
        /// ファームウェアファイル送信指示データサイズ
        /// </summary>
        public override int DataSize
        {
            get
            {
                if (this.FileData != null)
                {
                    // Four bytes for the size field plus the file length.
                    return 4 + this.FileData.Length;
                }
                else
                {
                    return 4;
                }
            }
            set
            {
                base.DataSize = value;
            }
        }

        /// <summary>
        /// ファームウェアファイルのファイルサイズ
        /// </summary>
        public int FileSize
        {
            get
            {
                // ファイルデータがない場合
                if (this.FileData == null)
                {
                    // A missing file reports size 0 instead of throwing, so ToBinary writes 0 into
                    // the size field.
                    return 0;
                }

                // ファイルデータがある場合
                return this.FileData.Length;
            }
        }

        /// <summary>
        /// ファームウェアファイルのファイルデータ
        /// </summary>
        public byte[] FileData
        {
            get { return fileData; }
            set { fileData = value; }
        }

    }
}
