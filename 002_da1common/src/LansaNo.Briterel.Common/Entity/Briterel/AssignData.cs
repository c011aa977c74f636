using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 取り込み項目の割り当て（アプリの項目名と CSV の列）
    /// </summary>
    [Serializable]
    public class AssignData
    {
        /// <summary>
        /// アプリの項目名
        /// </summary>
        public string AppItemName { get; set; }

        /// <summary>
        /// 割り当てた CSV の列番号（-1:未割り当て）
        /// </summary>
        public int CsvColumnIndex { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AssignData()
        {
            this.AppItemName = string.Empty;
            this.CsvColumnIndex = -1;
        }
    }
}
