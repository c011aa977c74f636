using System;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// キャッツアイのデータを取り込むとき、名刺データ（NC）とバックアップファイル（PBU）のどちらを
    /// 取り込むかを選ぶポップアップです。
    /// </summary>
    public partial class SelectCatseyeNcOrPbuPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// バックアップファイル（PBU）を取り込むかどうかを取得します。
        /// </summary>
        public bool IsBackup
        {
            get { return this.pbuRadioButton.Checked; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCatseyeNcOrPbuPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// ラジオボタンチェック変更
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.ncRadioButton.Checked || this.pbuRadioButton.Checked;
        }

        #endregion
    }
}
