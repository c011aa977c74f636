using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// DNX100 の共通設定（受信した画像の保存先、通知の表示）を変更するポップアップです。
    /// OK で共通設定に保存します。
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
        /// 表示時に現在の設定を表示します。
        /// </summary>
        private void CaracalCommonSettingsPopup_Load(object sender, EventArgs e)
        {
            this.imageSaveDirPathTextBox.Text = CommonSettings.ImageSaveDirPath;
            this.showNotifyCheckBox.Checked = CommonSettings.IsShowCaracalNotify;
        }

        /// <summary>
        /// 受信した画像の保存先フォルダを選びます。
        /// </summary>
        private void selectFolderButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "受信した名刺画像を保存するフォルダを選択してください。";
                dialog.SelectedPath = this.imageSaveDirPathTextBox.Text;
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.imageSaveDirPathTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// OK で設定を保存します。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            CommonSettings.ImageSaveDirPath = this.imageSaveDirPathTextBox.Text;
            CommonSettings.IsShowCaracalNotify = this.showNotifyCheckBox.Checked;
        }

        #endregion
    }
}
