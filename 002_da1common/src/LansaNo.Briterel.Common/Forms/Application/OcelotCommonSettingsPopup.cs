using System;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// DA-1モバイルの共通設定（DMS ファイルを分ける件数、書き出し後に元のデータを消すかどうか）を
    /// 変更するポップアップです。OK で共通設定に保存します。
    /// </summary>
    public partial class OcelotCommonSettingsPopup : BaseDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OcelotCommonSettingsPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 表示時に現在の設定を表示します。
        /// </summary>
        private void OcelotCommonSettingsPopup_Load(object sender, EventArgs e)
        {
            int count = CommonSettings.GetDmsDevideCount();
            this.devideCountNumericUpDown.Value = Math.Max(this.devideCountNumericUpDown.Minimum, Math.Min(this.devideCountNumericUpDown.Maximum, count));
            this.deleteOnExportCheckBox.Checked = CommonSettings.IsDeleteOnDmsExportCompeleted;
        }

        /// <summary>
        /// OK で設定を保存します。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            CommonSettings.SetDmsDevideCount((int)this.devideCountNumericUpDown.Value);
            CommonSettings.IsDeleteOnDmsExportCompeleted = this.deleteOnExportCheckBox.Checked;
        }

        #endregion
    }
}
