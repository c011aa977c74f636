namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 割り当ての選択肢となる CSV の列
    /// </summary>
    public class CsvItemData
    {
        /// <summary>
        /// 列番号（-1:未割り当て）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="index">列番号</param>
        /// <param name="name">表示名</param>
        public CsvItemData(int index, string name)
        {
            this.Index = index;
            this.Name = name;
        }

        /// <summary>
        /// 表示名を返します（一覧に項目を並べるときの表示）
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
