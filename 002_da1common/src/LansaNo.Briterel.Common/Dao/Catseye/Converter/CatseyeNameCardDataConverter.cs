using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LansaNo.Briterel.Common.Entity.Catseye;

namespace LansaNo.Briterel.Common.Dao.Catseye.Converter
{
    /// <summary>
    /// キャッツアイの名刺データのコンバーターです。
    /// </summary>
    public static class CatseyeNameCardDataConverter
    {
        /// <summary>
        /// RAMデータ内の名刺、ブックマーク、履歴、個人情報データをByte配列の配列に格納します。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(CatseyeNameCardData data)
        {
            byte[] byteArray;
            using (CatseyeNameCardFileReader reader = new CatseyeNameCardFileReader(data.FileName))
            {
                byte[] array = reader.ReadAllBytes();

                // 背景画像が無ければ先頭から841038バイトのみ格納
                if (data.BackImageMark == 0 &&
                        841038 < array.Length)
                {
                    // Without a back image only the first 841038 bytes are kept; otherwise the
                    // whole file is used as it is. Either way the array must hold at least 12636
                    // bytes, where the memo field ends.
                    byteArray = new byte[841038];

                    for (int i = 0; i < byteArray.Length; i++)
                    {
                        byteArray[i] = array[i];
                    }
                }
                else
                {
                    byteArray = array;
                }
            }
            return ToByteArray(data, byteArray);
        }

        /// <summary>
        /// RAMデータ内の名刺、ブックマーク、履歴、個人情報データをByte配列の配列に格納します。
        /// </summary>
        /// <param name="data">名刺データのオブジェクト</param>
        /// <param name="byteArray">データを格納するByte配列</param>
        /// <returns>名刺データの格納されたByte配列</returns>
        public static byte[] ToByteArray(CatseyeNameCardData data, byte[] byteArray)
        {
            // Each list is written into 120 slots, so only the first 120 names fit, and the count
            // bytes keep only the low 8 bits of Count. Byte 11 keeps whatever byteArray already
            // held.
            var bookmarkList = data.UsingBookmark;
            var myList = data.UsingMyList;

            // シリアル番号
            SetString(data.SerialNumber, byteArray, 0, 11);
            // メモ数
            SetInt32(data.MemoNumber, byteArray, 12, 2);
            // マイリスト数
            SetInt32(myList.Count, byteArray, 14, 1);
            // ブックマーク数
            SetInt32(bookmarkList.Count, byteArray, 15, 1);
            // メモバイト数@2バイトはcharの長さx2
            SetInt32(data.Memo.Length * 2, byteArray, 16, 2);
            // ☆マーク
            SetInt32(data.StarMark, byteArray, 18, 1);
            // 倉庫マーク
            SetInt32(data.WarehouseMark, byteArray, 19, 1);
            // 最終閲覧履歴
            SetInt32(data.ViewHistoryYear, byteArray, 20, 1);
            // Each time part is one byte, so only the low 8 bits of every value are stored.
            SetInt32(data.ViewHistoryMonth, byteArray, 21, 1);
            SetInt32(data.ViewHistoryDay, byteArray, 22, 1);
            SetInt32(data.ViewHistoryHour, byteArray, 23, 1);
            SetInt32(data.ViewHistoryMinute, byteArray, 24, 1);
            SetInt32(data.ViewHistorySecond, byteArray, 25, 1);
            // 最終予約
            SetInt32(data.BookingYear, byteArray, 26, 1);
            SetInt32(data.BookingMonth, byteArray, 27, 1);
            SetInt32(data.BookingDay, byteArray, 28, 1);
            SetInt32(data.BookingHour, byteArray, 29, 1);
            SetInt32(data.BookingMinute, byteArray, 30, 1);
            SetInt32(data.BookingSecond, byteArray, 31, 1);
            // 社名
            SetString(data.CompanyName, byteArray, 32, 48);
            // 社名フリガナ
            SetString(data.CompanyNameKana, byteArray, 82, 48);
            // 氏名
            SetString(data.Name, byteArray, 132, 48);
            // 氏名フリガナ
            SetString(data.NameKana, byteArray, 182, 48);
            // 小画像ファイルの有無
            SetInt32(data.SmallImageMark, byteArray, 232, 1);
            // 中画像ファイルの有無
            SetInt32(data.MiddleImageMark, byteArray, 233, 1);
            // 裏画像ファイルの有無
            SetInt32(data.BackImageMark, byteArray, 234, 1);
            // 画像ファイルの有無
            SetInt32(data.LargeImageMark, byteArray, 235, 1);
            // マイリスト登録グループ(最大120グループ)
            for (int i = 0; i < 120; i++)
            {
                // Slot i of the my-list block starts at 236 + 50i: a 48-byte name, then 2 bytes
                // that are left untouched. Slot 119 ends at 6234.
                int index = 236 + 50 * i;
                if (myList.Count <= i)
                {
                    // Unused slots are cleared to NULs so that names already in the source file do
                    // not survive.
                    SetString(string.Empty, byteArray, index, 48);
                }
                else
                {
                    SetString(myList[i].Name, byteArray, index, 48);
                }
            }
            // ブックマーク(最大120個)
            for (int i = 0; i < 120; i++)
            {
                // 236 + 6000 = 6236, the same bookmark start that FromByteArray reads. The last
                // slot ends at 12234, just before the memo at 12236.
                int index = 236 + 50 * 120 + 50 * i;
                if (bookmarkList.Count <= i)
                {
                    SetString(string.Empty, byteArray, index, 48);
                }
                else
                {
                    SetString(bookmarkList[i].Name, byteArray, index, 48);
                }
            }
            // メモ
            SetString(data.Memo, byteArray, 12236, 400);

            // The caller's array is changed in place and returned; no copy is made.
            return byteArray;
        }
        /// <summary>
        /// 渡されたByte配列から名刺データのオブジェクトを作成します。
        /// </summary>
        /// <param name="byteArray">名刺データの格納されたByte配列</param>
        /// <returns>名刺データのオブジェクト</returns>
        public static CatseyeNameCardData FromByteArray(byte[] byteArray)
        {
            // The array needs at least 12236 + memoByteCount bytes. GetString writes converted
            // bytes back, so byteArray is changed by this call.
            CatseyeNameCardData data = new CatseyeNameCardData();
            // シリアル番号
            data.SerialNumber = GetString(byteArray, 0, 11);
            // メモ数
            data.MemoNumber = GetInt32(byteArray, 12, 2);
            // マイリスト数
            var myListCount = GetInt32(byteArray, 14, 1);
            // ブックマーク数
            var bookmarkCount = GetInt32(byteArray, 15, 1);
            // メモバイト数@2バイトはcharの長さx2
            int memoByteCount = GetInt32(byteArray, 16, 2);
            // ☆マーク
            data.StarMark = GetInt32(byteArray, 18, 1);
            // 倉庫マーク
            data.WarehouseMark = GetInt32(byteArray, 19, 1);
            // 最終閲覧履歴
            data.ViewHistoryYear = GetInt32(byteArray, 20, 1);
            data.ViewHistoryMonth = GetInt32(byteArray, 21, 1);
            data.ViewHistoryDay = GetInt32(byteArray, 22, 1);
            data.ViewHistoryHour = GetInt32(byteArray, 23, 1);
            data.ViewHistoryMinute = GetInt32(byteArray, 24, 1);
            data.ViewHistorySecond = GetInt32(byteArray, 25, 1);
            // 最終予約
            data.BookingYear = GetInt32(byteArray, 26, 1);
            data.BookingMonth = GetInt32(byteArray, 27, 1);
            data.BookingDay = GetInt32(byteArray, 28, 1);
            data.BookingHour = GetInt32(byteArray, 29, 1);
            data.BookingMinute = GetInt32(byteArray, 30, 1);
            data.BookingSecond = GetInt32(byteArray, 31, 1);
            // 社名
            data.CompanyName = GetString(byteArray, 32, 48);
            // 社名フリガナ
            data.CompanyNameKana = GetString(byteArray, 82, 48);
            // 氏名
            data.Name = GetString(byteArray, 132, 48);
            // 氏名フリガナ
            data.NameKana = GetString(byteArray, 182, 48);
            // 小画像ファイルの有無
            data.SmallImageMark = GetInt32(byteArray, 232, 1);
            // 中画像ファイルの有無
            data.MiddleImageMark = GetInt32(byteArray, 233, 1);
            // 裏画像ファイルの有無
            data.BackImageMark = GetInt32(byteArray, 234, 1);
            // 画像ファイルの有無
            data.LargeImageMark = GetInt32(byteArray, 235, 1);
            // マイリスト登録グループ(最大120グループ)
            for (int i = 0; i < 120; i++)
            {
                // My-list names end only at the first empty name; the count read at byte 14 does
                // not limit this loop.
                int index = 236 + 50 * i;
                string tmpName = GetString(byteArray, index, 48);
                if (tmpName == string.Empty)
                {
                    // 最後のデータ？(空文字の場合)
                    break;
                }
                CatseyeMyListData myListData = new CatseyeMyListData();
                myListData.Name = tmpName;
                data.MyList.Add(myListData);
            }
            // ブックマーク(最大120個)
            for (int i = 0; i < 120; i++)
            {
                int index = 6236 + 50 * i;
                string tmpName = GetString(byteArray, index, 48);
                // Bookmarks stop at the first empty name or after bookmarkCount entries, whichever
                // comes first.
                if (string.Equals(tmpName, string.Empty) || bookmarkCount <= i)
                {
                    // 最後のデータ？(空文字の場合)
                    break;
                }
                CatseyeBookmarkData bookmarkData = new CatseyeBookmarkData();
                bookmarkData.Name = tmpName;
                data.Bookmark.Add(bookmarkData);
            }
            // メモ
            data.Memo = GetString(byteArray, 12236, memoByteCount);
            
            return data;
        }


        /// <summary>
        /// 渡されたByte配列から文字列を取得します。
        /// </summary>
        /// <param name="bytes">データの入っているByte配列</param>
        /// <returns>文字列</returns>
        private static string GetString(byte[] bytes, int startIndex, int size)
        {
            // 特殊文字をシフトJISに変換する
            byte[] tmpBytes = new byte[size];
            // The converted bytes are copied back into the source array before decoding, so
            // reading the same field twice converts it twice.
            for (int i = 0; i < size; i++)
            {
                tmpBytes[i] = bytes[i + startIndex];
            }
            tmpBytes = CatseyeSpecialCharConverter.ToShiftJIS(tmpBytes);
            for (int i = 0; i < size; i++)
            {
                bytes[i + startIndex] = tmpBytes[i];
            }

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            string str = encoding.GetString(bytes, startIndex, size);

            int target = str.IndexOf("\0");
            // 終端文字以降をカット
            if (target >= 0)
                str = str.Remove(target);
            return str;
        }
        /// <summary>
        /// 渡されたByte配列から数値を取得します。
        /// </summary>
        /// <param name="bytes">データの入っているByte配列</param>
        /// <returns>数値</returns>
        private static int GetInt32(byte[] bytes, int startIndex, int size)
        {
            // Bytes are read little-endian, as SetInt32 writes them: 0x2C 0x01 at size 2 gives
            // 0x01 × 256 + 0x2C = 300.
            int retVal = 0;
            for (int i = size - 1; 0 <= i; i--)
                retVal = retVal * 256 + bytes[i + startIndex];

            return retVal;
        }

        /// <summary>
        /// 渡されたByte配列に文字列を格納します。
        /// </summary>
        /// <param name="str">格納する文字列</param>
        /// <param name="dest">データを格納するByte配列</param>
        /// <param name="destStartIndex">Byte配列の何バイト目から格納するか</param>
        /// <param name="length">文字列が格納される長さ(バイト)</param>
        private static void SetString(string str, byte[] dest, int destStartIndex, int length)
        {
            // Text longer than length bytes is cut and shorter text is NUL-padded. Text of exactly
            // length bytes has no terminator, but GetString still reads it whole.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] bytes = encoding.GetBytes(str);
            bytes = CatseyeSpecialCharConverter.FromShiftJIS(bytes);

            int i;
            for (i = 0; i < bytes.Length; i++)
            {
                if (i >= length)
                {
                    break;
                }
                dest[destStartIndex + i] = bytes[i];
            }

            // 文字列の残りをNULL文字で埋める
            for (; i < length; i++)
            {
                dest[destStartIndex + i] = 0x00;
            }
        }

        /// <summary>
        /// 渡されたByte配列に数値を格納します。
        /// </summary>
        /// <param name="value">格納する数値</param>
        /// <param name="dest">データを格納するByte配列</param>
        /// <param name="destStartIndex">Byte配列の何バイト目から格納するか</param>
        /// <param name="length">数値が格納される長さ(バイト)</param>
        private static void SetInt32(int value, byte[] dest, int destStartIndex, int length)
        {
            // This stores the low length bytes, least significant first: 300 in one byte becomes
            // 0x2C, and in two bytes 0x2C 0x01.
            byte[] bytes = new byte[length];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(value & 0xff);
                value /= 256;
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                dest[destStartIndex + i] = bytes[i];
            }
        }
    }
}
