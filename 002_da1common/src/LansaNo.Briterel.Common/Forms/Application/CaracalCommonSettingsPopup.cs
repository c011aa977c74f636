using System;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// DNX100 全体に共通する設定（白紙画像の判定、傾きの補正、未取得画像の通知）のポップアップです。
    /// 白紙画像の判定と傾きの補正は常駐プログラムの設定です。
    /// </summary>
    public partial class CaracalCommonSettingsPopup : BaseDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaracalCommonSettingsPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 現在の設定を表示します。
        /// </summary>
        private void CaracalCommonSettingsPopup_Load(object sender, EventArgs e)
        {
            try
            {
                this.blankImageJudgeCheckBox.Checked = BriterelIpcClient.BlankImageJudgeEnabled;
                this.slopeImageAdjustCheckBox.Checked = BriterelIpcClient.SlopeImageAdjustEnabled;
                this.showNotifyCheckBox.Checked = CommonSettings.IsShowCaracalNotify;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 設定を保存します。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                BriterelIpcClient.BlankImageJudgeEnabled = this.blankImageJudgeCheckBox.Checked;
                BriterelIpcClient.SlopeImageAdjustEnabled = this.slopeImageAdjustCheckBox.Checked;
                CommonSettings.IsShowCaracalNotify = this.showNotifyCheckBox.Checked;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #endregion
    }
}
