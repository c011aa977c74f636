/*
 * Holds one entry of a column-selection list: whether a grid column is checked for display,
 * whether the user may change that choice, the field's physical name, and the DataGridViewColumn
 * it refers to. The properties are plain get/set pairs with no validation.
 */
using System;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// カラム情報を格納するクラス
    /// </summary>
    public class ColumnData
    {
        /// <summary>
        /// 表示フィールドがチェックされているかどうか
        /// </summary>
        private Boolean isChecked;

        /// <summary>
        /// 選択可能かどうか
        /// </summary>
        private bool enabled;

        /// <summary>
        /// フィールドの物理名
        /// </summary>
        private string columnName;

        /// <summary>
        /// データグリッドのカラム
        /// </summary>
        private DataGridViewColumn column;


        // **************************************************************************************
        // プロパティ
        // **************************************************************************************


        /// <summary>
        /// 表示フィールドがチェックされているかどうか
        /// </summary>
        /// <returns></returns>
        public Boolean IsChecked
        {
            get { return this.isChecked; }
            set { this.isChecked = value; }
        }

        /// <summary>
        /// 選択可能かどうか
        /// </summary>
        /// <returns></returns>
        public Boolean Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// フィールドの物理名
        /// </summary>
        /// <returns></returns>
        public string ColumnName
        {
            get { return this.columnName; }
            set { this.columnName = value; }
        }

        /// <summary>
        /// データグリッドのカラム
        /// </summary>
        /// <returns></returns>
        public DataGridViewColumn Column
        {
            get { return this.column; }
            set { this.column = value; }
        }

        public ColumnData()
        {
            // The constructor does not set enabled, so it keeps the default false and a new entry
            // is not selectable until Enabled is set. column starts as null, and ColumnName starts
            // empty rather than null.
            isChecked = false;
            columnName = string.Empty;
            column = null;
        }

    }
}
