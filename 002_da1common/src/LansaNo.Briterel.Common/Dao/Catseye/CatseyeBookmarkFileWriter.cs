using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Entity.Catseye;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// キャッツアイのブックマークファイル(bookmark.nc)の書き出しクラスです。
    /// 1件は名前48バイトと区切り2バイトで、最大120件(6000バイト)を書き出します。
    /// </summary>
    public class CatseyeBookmarkFileWriter : CatseyeFileWriterBase<CatseyeBookmarkData>
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public CatseyeBookmarkFileWriter(string fileName) : base(fileName, "Shift_JIS") { }

        /// <summary>
        /// ブックマークを1件書き込みます。
        /// </summary>
        /// <param name="data">ブックマーク</param>
        public override void Write(CatseyeBookmarkData data)
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open(FileMode.Create);
            }
            WriteString(data.Name, 48);
            WriteInt32(0, 2);
        }

        /// <summary>
        /// ブックマークをすべて書き込み、残りを空で埋めます。
        /// </summary>
        /// <param name="list">ブックマーク一覧</param>
        public void WriteAll(List<CatseyeBookmarkData> list)
        {
            for (int i = 0; i < 120; i++)
            {
                CatseyeBookmarkData data = new CatseyeBookmarkData();
                if (i < list.Count)
                {
                    data = list[i];
                }
                Write(data);
            }
        }
    }
}
