using System;
using System.Linq;
using System.IO;
using System.IO.Ports;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;
using LansaNo.Briterel.Common.Entity.Catseye;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// バックアップファイルの読み込みクラスです。
    /// </summary>
    public class CatseyeBackupDataFileReader : CatseyeFileReaderBase<CatseyeBackupData>
    {

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public CatseyeBackupDataFileReader(string fileName) : base(fileName, "Shift_JIS") { }

        /// <summary>
        /// バックアップファイルを読み込みCatseyeBackupDataオブジェクトを作成します。
        /// </summary>
        /// <returns>CatseyeBackupDataオブジェクト</returns>
        public override CatseyeBackupData Read()
        {
            if (isOpen != true)
            {
                Open();
            }

            CatseyeBackupData data = new CatseyeBackupData();

            // Rewinding first makes every Read parse from the file start, even after ReadBytes has
            // moved the position. Fields sit at fixed offsets: 50 + 17 + 20 + 150 + 31 = 268,
            // where the three 4-byte counts begin.
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            // ヘッダー部50バイトを読み飛ばし
            reader.BaseStream.Seek(50, SeekOrigin.Current);
            // パスワード
            data.Password = ReadString(17);
            // タイプ
            data.Type = ReadString(20);
            // データ部
            reader.BaseStream.Seek(150, SeekOrigin.Current);
            // 31バイト読み飛ばし
            reader.BaseStream.Seek(31, SeekOrigin.Current);
            // オリジナルファイルサイズ
            data.OriginalFileSize = ReadInt32(4);
            // 圧縮バックアップファイルのサイズ
            data.CompressedFileSize = ReadInt32(4);
            // データ総数（名刺枚数）
            data.TotalNameCardCount = ReadInt32(4);
            // 名刺ファイルの大きさを登録
            for (int i = 0; i < data.TotalNameCardCount; i++)
            {
                // Each card has one little-endian 4-byte size, so the size table starts at offset
                // 280 and spans TotalNameCardCount × 4 bytes. A zero or negative count adds
                // nothing.
                int fileSize = ReadInt32(4);
                data.SizeList.Add(fileSize);
            }
            // マイリスト群
            int remainByteSize = 6000;
            // The block is 6000 bytes of 50-byte slots (a 48-byte name plus a 2-byte separator),
            // so it holds at most 120 names. Without an empty name the loop ends after exactly 120
            // slots.
            while (0 < remainByteSize)
            {
                // マイリスト名
                string tmpName = this.ReadString(48);
                // 枝番の区切りのためNULLのShort
                reader.BaseStream.Seek(2, SeekOrigin.Current);
                // 枝番を含めた区切りの長さ
                remainByteSize -= 48 + 2;
                if (string.Equals(tmpName, string.Empty))
                {
                    // 最後のデータ？(空文字の場合)
                    if (0 < remainByteSize)
                    {
                        // Skipping the unused slots keeps the next block at its fixed start. A
                        // name whose first byte is NUL also counts as the end.
                        reader.BaseStream.Seek(remainByteSize, SeekOrigin.Current);
                    }
                    break;
                }
                CatseyeMyListData myListData = new CatseyeMyListData();
                myListData.Name = tmpName;
                data.MyList.Add(myListData);
            }
            // ブックマーク群
            remainByteSize = 6000;
            while (0 < remainByteSize)
            {
                // ブックマーク名
                string tmpName = this.ReadString(48);
                // 枝番の区切りのためNULLのShort
                reader.BaseStream.Seek(2, SeekOrigin.Current);
                // 枝番を含めた区切りの長さ
                remainByteSize -= 48 + 2;
                if (string.Equals(tmpName, string.Empty))
                {
                    // 最後のデータ？(空文字の場合)
                    if (0 < remainByteSize)
                    {
                        reader.BaseStream.Seek(remainByteSize, SeekOrigin.Current);
                    }
                    break;
                }
                CatseyeBookmarkData bookmarkData = new CatseyeBookmarkData();
                bookmarkData.Name = tmpName;
                data.Bookmark.Add(bookmarkData);
            }

            // マイリスト群とブックマーク群の順番を反転する
            data.MyList.Reverse();
            data.Bookmark.Reverse();

            return data;
        }

        /// <summary>
        /// 指定したバイト数を読み込みます。
        /// </summary>
        /// <param name="count">読み込むバイト数</param>
        /// <returns>読み込んだByte配列</returns>
        public byte[] ReadBytes(int count)
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            byte[] bytes = reader.ReadBytes(count);
            return bytes;
        }
    }
}
