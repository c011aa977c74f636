namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// サイドバーのノードなどが表すデータの種類を表します。
    /// </summary>
    public enum DataKind
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>ライブラリ</summary>
        Library,
        /// <summary>ストック</summary>
        Stock,
        /// <summary>機器</summary>
        Device,
        /// <summary>ボックス</summary>
        Box,
        /// <summary>ユーザー</summary>
        User,
        /// <summary>共有</summary>
        Shared,
        /// <summary>クラウド</summary>
        Cloud,
    }
}
