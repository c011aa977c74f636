using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// DNX100 のプロパティの「初期化」パネルです。
    /// DNX100 の初期化とファームウェアの更新を行います。
    /// </summary>
    public partial class CaracalInitializePanel : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 対象の DNX100 のデバイス管理情報
        /// </summary>
        public DeviceManagementData DeviceData { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaracalInitializePanel()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 対象の DNX100 を表示します。
        /// </summary>
        public void LoadData()
        {
            if (this.DeviceData == null)
            {
                return;
            }
            this.serialNumberValueLabel.Text = this.DeviceData.SerialNumber;
            this.firmwareValueLabel.Text = this.DeviceData.FirmwareVersion;
            this.updateFirmwareButton.Enabled = this.DeviceData.Authenticated;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// DNX100 を初期化し、成功したらプロパティを閉じます。
        /// </summary>
        private void initializeButton_Click(object sender, EventArgs e)
        {
            try
            {
                Form form = this.FindForm();
                if (new CaracalDeviceController(form).InitializeDevice(this.DeviceData) == ProcessResult.Success)
                {
                    form.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// DNX100 のファームウェアを更新します。
        /// </summary>
        private void updateFirmwareButton_Click(object sender, EventArgs e)
        {
            try
            {
                new CaracalDeviceController(this.FindForm()).ManualUpdateFirmware(this.DeviceData);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }

        #endregion
    }
}
