/*
 * A modal dialog that lets the user choose how backup data is expanded: overwrite the existing
 * stock's data, or create a new stock and expand into it. The OK button starts disabled, and
 * radioButton_CheckedChanged enables it once either radio button is checked. okButton_Click then
 * records the choice in backupExpandMethod while the OK button closes the form with an OK result.
 * The caller reads the choice through the BackupExpandMethod property after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// バックアップ展開方法選択ポップアップ
    /// </summary>
    public partial class SelectBackupExpandMethodPopup : BaseDialog
    {
        #region メンバー

        /// <summary>
        /// バックアップデータの展開方法
        /// </summary>
        private BackupExpandMethod backupExpandMethod = BackupExpandMethod.Unknown;

        #endregion

        #region プロパティ

        /// <summary>
        /// バックアップデータの展開方法取得用
        /// </summary>
        public BackupExpandMethod BackupExpandMethod
        {
            // Stays Unknown when the dialog is cancelled, because only okButton_Click writes the
            // field.
            get
            {
                return backupExpandMethod;
            }
        }

        #endregion
        
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectBackupExpandMethodPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// ラジオボタンチェック変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons share this handler, so it checks both states instead of
                // relying on sender.
                if (this.newCreateStockRadioButton.Checked || this.stockExpandRadioButton.Checked)
                {
                    this.okButton.Enabled = true;
                }
                else
                {
                    this.okButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                //----------------------
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                //----------------------
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // newCreateStockRadioButton maps to NewCreateStock and stockExpandRadioButton maps to
            // OverWrite. Unknown is written when neither is checked.
            if (this.newCreateStockRadioButton.Checked)
            {
                this.backupExpandMethod = BackupExpandMethod.NewCreateStock;
            }
            else if (this.stockExpandRadioButton.Checked)
            {
                this.backupExpandMethod = BackupExpandMethod.OverWrite;
            }
            else
            {
                this.backupExpandMethod = BackupExpandMethod.Unknown;
            }
        }


        #endregion
    }
}
