using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイ2(Browny)ドキュメント用DB用のベース
    /// </summary>
    public abstract class BaseCatseye2Dao : BaseDao
    {
        /// <summary>
        /// 対象ドキュメント用DBのファイルパスを指定する場合
        /// </summary>
        /// <param name="path">指定パス</param>
        public BaseCatseye2Dao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// すでにオープンされた対象ドキュメント用のデータベース接続を指定する場合
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public BaseCatseye2Dao(IDbConnection connection)
            : base(connection)
        {
        }
    }
}
