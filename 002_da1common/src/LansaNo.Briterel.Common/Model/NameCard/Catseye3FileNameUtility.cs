namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// Catseye3（PITREC3）のファイル名を扱うユーティリティクラスです。
    /// </summary>
    public static class Catseye3FileNameUtility
    {
        /// <summary>
        /// 名刺データベース（DB1）のファイル名「{シリアル番号}_{ボックスID}_DB1.db」を取得します。
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックスID</param>
        public static string GetNameCardFileName(string serialNumber, int boxId)
        {
            return string.Format("{0}_{1}_DB1.db", serialNumber, boxId);
        }
    }
}
