using System;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// ボックス（FolSet）データクラス
    /// </summary>
    [Serializable]
    public class Catseye2BoxData
    {
        #region プロパティ

        /// <summary>
        /// ボックスID(FolSet.ROWID)
        /// </summary>
        public int BoxId { get; set; }

        /// <summary>
        /// ボックス名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// テーマカラー
        /// </summary>
        public int ThemeColor { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// 名刺枚数
        /// </summary>
        public int CardCount { get; set; }

        /// <summary>
        /// メインボックス（1:メイン）
        /// </summary>
        public int Current { get; set; }

        /// <summary>
        /// 最新の登録日時
        /// </summary>
        public string NewestRegDate { get; set; }

        /// <summary>
        /// ボックスを持つデータの種別（ストック／機器）
        /// </summary>
        public DataKind ParentDataKind { get; set; }

        /// <summary>
        /// ボックスを持つデータのID（ストックID／製造番号）
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// ボックスを持つデータの機器ID
        /// </summary>
        public DeviceIds ParentDeviceId { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye2BoxData()
        {
            this.Name = string.Empty;
            this.NewestRegDate = string.Empty;
        }
    }
}
