using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants.Caracal;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// DNX100 のプロパティの「エラーログ」パネルです。
    /// エラーログと、本体に保管する画像の枚数を表示し、保管する枚数を変更します。
    /// </summary>
    public partial class CaracalErrorLogPanel : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 表示する DNX100 のデバイス管理情報
        /// </summary>
        public DeviceManagementData DeviceData { get; set; }

        /// <summary>
        /// DNX100 から読み込んだか
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// 本体に保管する画像の枚数
        /// </summary>
        public int SavingImageCount
        {
            get { return (int)this.savingImageCountUpDown.Value; }
            set { this.savingImageCountUpDown.Value = Math.Max(this.savingImageCountUpDown.Minimum, Math.Min(this.savingImageCountUpDown.Maximum, value)); }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 読み込んだときの保管する画像の枚数
        /// </summary>
        private int loadedSavingImageCount;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaracalErrorLogPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// DNX100 からエラーログと保管する画像の枚数を読み込んで表示します。
        /// </summary>
        public void LoadData()
        {
            if (this.IsLoaded || this.DeviceData == null || !this.DeviceData.Authenticated)
            {
                this.savingImageCountUpDown.Enabled = this.IsLoaded;
                return;
            }
            CaracalDeviceController controller = new CaracalDeviceController(this.FindForm());
            CC10ChangeDeviceSettingsResponseTelegram settings = controller.GetDeviceSettings(this.DeviceData);
            if (settings == null)
            {
                this.savingImageCountUpDown.Enabled = false;
                return;
            }
            this.SavingImageCount = settings.DataCount;
            this.loadedSavingImageCount = this.SavingImageCount;

            this.errorLogListView.Items.Clear();
            CC16GetErrorLogResponseTelegram errorLog = controller.GetErrorLog(this.DeviceData);
            if (errorLog != null)
            {
                foreach (CaracalErrorData error in errorLog.errorList)
                {
                    this.errorLogListView.Items.Add(new ListViewItem(new string[] { error.ErrorTime, GetErrorText(error.Status) }));
                }
            }
            this.IsLoaded = true;
        }

        /// <summary>
        /// 保管する画像の枚数が変わっていれば DNX100 に保存します。
        /// </summary>
        public void SaveData()
        {
            if (!this.IsLoaded || this.SavingImageCount == this.loadedSavingImageCount)
            {
                return;
            }
            new CaracalDeviceController(this.FindForm()).EditDataSaveCount(this.DeviceData, this.SavingImageCount);
        }

        /// <summary>
        /// エラーの状態の表示文字列を取得します。
        /// </summary>
        private static string GetErrorText(CaracalStatus status)
        {
            switch (status)
            {
                case CaracalStatus.ErrorOpenedCover: return "カバーが開いています";
                case CaracalStatus.JamMissFeed: return "紙詰まり・空送り";
                case CaracalStatus.JamSizeError: return "名刺のサイズが読み取れません";
                case CaracalStatus.JamRemaining: return "名刺が残っています";
                case CaracalStatus.ErrorAgc: return "画像の明るさを調整できません";
                case CaracalStatus.ErrorFullStrageNameCard: return "名刺の保存領域がいっぱいです";
                case CaracalStatus.ErrorNothingSavedStrage: return "読み取った名刺が保存されていません";
                case CaracalStatus.ErrorFullRomCapacity: return "ログの保存領域がいっぱいです";
                default: return status.ToString();
            }
        }

        #endregion
    }
}
