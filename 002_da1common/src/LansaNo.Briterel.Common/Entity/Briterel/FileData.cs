using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// エントリ情報
    /// </summary>
    public class FileData
    {
        /// <summary>
        /// ファイル名を取得/設定する
        /// </summary>
        public String FileName { get; set; }

        /// <summary>
        /// カード枚数を取得/設定する
        /// </summary>
        public Int32 CardCount { get; set; }
    }
}
