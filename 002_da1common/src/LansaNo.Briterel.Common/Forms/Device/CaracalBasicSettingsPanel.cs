using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// DNX100 のプロパティの「基本設定」パネルです。
    /// 機器の情報と状態を表示し、パスワードの変更と時刻の設定を行います。
    /// </summary>
    public partial class CaracalBasicSettingsPanel : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 表示する DNX100 のデバイス管理情報
        /// </summary>
        public DeviceManagementData DeviceData { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaracalBasicSettingsPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// DNX100 から設定と状態を読み込んで表示します。
        /// </summary>
        public void LoadData()
        {
            if (this.DeviceData == null)
            {
                return;
            }
            this.serialNumberValueLabel.Text = this.DeviceData.SerialNumber;
            this.firmwareValueLabel.Text = this.DeviceData.FirmwareVersion;
            this.connectionValueLabel.Text = String.IsNullOrEmpty(this.DeviceData.IpAddress) ? "USB" : this.DeviceData.IpAddress;
            this.passwordButton.Enabled = this.DeviceData.Authenticated;
            this.timeButton.Enabled = this.DeviceData.Authenticated;
            if (!this.DeviceData.Authenticated)
            {
                return;
            }

            CaracalDeviceController controller = new CaracalDeviceController(this.FindForm());
            CC14GetStatusResponseTelegram status = controller.GetStatusInformation(this.DeviceData);
            if (status != null)
            {
                this.feedCountValueLabel.Text = status.TotalFeedCount.ToString() + " 枚";
                this.imageCountValueLabel.Text = status.ImageCount.ToString() + " 枚";
                this.systemTimeValueLabel.Text = status.DateTime;
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// アクセスパスワードを変更します。
        /// </summary>
        private void passwordButton_Click(object sender, EventArgs e)
        {
            try
            {
                new CaracalDeviceController(this.FindForm()).EditPassword(this.DeviceData);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// DNX100 の時刻を設定します。
        /// </summary>
        private void timeButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (CaracalInputTimeSettingPopup popup = new CaracalInputTimeSettingPopup())
                {
                    popup.DeviceData = this.DeviceData;
                    if (popup.ShowDialog(this.FindForm()) != DialogResult.OK || popup.InputDateTime == DateTime.MinValue)
                    {
                        return;
                    }
                    new CaracalDeviceController(this.FindForm()).EditTimeSettings(this.DeviceData, popup.InputDateTime);
                }
                this.LoadData();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }

        #endregion
    }
}
