using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// 一覧表示に表示するカラムを選ぶポップアップです。
    /// 表示中のカラムにチェックを付けて表示し、チェックを付けたカラムのインデックスを返します。
    /// </summary>
    public partial class SelectVisibleColumnPopup : BaseDialog
    {
        #region フィールド

        /// <summary>選択肢に並べたカラム</summary>
        private List<DataGridViewColumn> columnList = new List<DataGridViewColumn>();

        /// <summary>表示・非表示を切り替えられない選択肢の位置</summary>
        private List<int> fixedIndexes = new List<int>();

        #endregion

        #region プロパティ

        /// <summary>
        /// チェックを付けたカラムのインデックスを取得します。
        /// </summary>
        public List<int> SelectedColumnIndexes
        {
            get
            {
                List<int> indexes = new List<int>();
                foreach (int index in this.columnCheckedListBox.CheckedIndices)
                {
                    indexes.Add(this.columnList[index].Index);
                }
                return indexes;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectVisibleColumnPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 選択肢にカラムを加えます。表示中のカラムにはチェックを付けます。
        /// </summary>
        /// <param name="column">カラム</param>
        /// <param name="displayName">表示名</param>
        /// <param name="enabled">表示・非表示を切り替えられるかどうか</param>
        public void AddDisplayColumn(DataGridViewColumn column, string displayName, bool enabled)
        {
            this.columnList.Add(column);
            int index = this.columnCheckedListBox.Items.Add(displayName, column.Visible);
            if (!enabled)
            {
                this.fixedIndexes.Add(index);
            }
        }
        #endregion

        #region コントロールイベント

        /// <summary>
        /// 切り替えられないカラムのチェックは変えません。
        /// </summary>
        private void columnCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.fixedIndexes.Contains(e.Index))
            {
                e.NewValue = e.CurrentValue;
            }
        }

        #endregion
    }
}
