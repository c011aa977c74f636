using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// おかたづけ（欠落・破損したファイルの整理）で見つかったファイルを一覧し、
    /// 削除するものを選んでもらうポップアップです。チェックを付けたものは CleanupFileData.Checked が true になります。
    /// </summary>
    public partial class ConfirmCleanupPopup : BaseDialog
    {
        #region フィールド

        /// <summary>おかたづけ対象ファイル情報リスト</summary>
        private List<CleanupFileData> cleanupFileList;

        #endregion

        #region プロパティ

        /// <summary>
        /// おかたづけ対象ファイル情報リストを取得・設定します。
        /// </summary>
        public List<CleanupFileData> CleanupFileList
        {
            get
            {
                return this.cleanupFileList;
            }
            set
            {
                this.cleanupFileList = value;
                this.cleanupDataGridView.DataSource = value;
                this.SetOkButtonEnabled();
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmCleanupPopup()
        {
            InitializeComponent();
            this.cleanupDataGridView.AutoGenerateColumns = false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// チェックが一つでもあれば削除ボタンを有効にします。
        /// </summary>
        private void SetOkButtonEnabled()
        {
            bool anyChecked = false;
            if (this.cleanupFileList != null)
            {
                foreach (CleanupFileData data in this.cleanupFileList)
                {
                    anyChecked |= data.Checked;
                }
            }
            this.okButton.Enabled = anyChecked;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// チェックを切り替えたらすぐ確定します。
        /// </summary>
        private void cleanupDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.cleanupDataGridView.IsCurrentCellDirty)
            {
                this.cleanupDataGridView.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// チェックが変わったら削除ボタンの有効・無効を切り替えます。
        /// </summary>
        private void cleanupDataGridView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.SetOkButtonEnabled();
        }

        #endregion
    }
}
