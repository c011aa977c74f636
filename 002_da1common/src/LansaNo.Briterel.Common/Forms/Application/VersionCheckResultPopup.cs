using System;
using System.Diagnostics;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// ソフトウェアと機器のファームウェアについて、現在と最新のバージョンを一覧するポップアップです。
    /// 新しいバージョンがあるものは、ダウンロード先を開けます。
    /// DNX100（DeviceData を持つもの）は「更新」を押すとダイアログを閉じ、
    /// CaracalVersionup と CaracalVersionupData で呼び出し元に更新を依頼します。
    /// </summary>
    public partial class VersionCheckResultPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// DNX100 のファームウェアの更新が選ばれたかどうかを取得・設定します。
        /// </summary>
        public bool CaracalVersionup { get; set; }

        /// <summary>
        /// 更新が選ばれた DNX100 のバージョン情報を取得します。
        /// </summary>
        public VersionCheckData CaracalVersionupData { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionCheckResultPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 一覧にバージョン情報を加えます。
        /// </summary>
        /// <param name="versionCheckData">バージョン情報</param>
        public void AddDisplayData(VersionCheckData versionCheckData)
        {
            string state;
            string action = string.Empty;
            if (versionCheckData.Result != AppSettings.VersionCheckResultSuccess)
            {
                state = "確認できませんでした";
            }
            else if (VersionUtil.Compare(versionCheckData.CurrentVersion, versionCheckData.VersionName) < 0)
            {
                state = "新しいバージョンがあります";
                action = versionCheckData.DeviceData != null ? "更新" : "ダウンロード";
            }
            else
            {
                state = "最新です";
            }

            int index = this.versionDataGridView.Rows.Add(
                versionCheckData.ProductName, versionCheckData.CurrentVersion, versionCheckData.VersionName, state, action);
            this.versionDataGridView.Rows[index].Tag = versionCheckData;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 「ダウンロード」はダウンロード先を開き、「更新」は更新を依頼してダイアログを閉じます。
        /// </summary>
        private void versionDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != this.actionColumn.Index)
            {
                return;
            }
            DataGridViewRow row = this.versionDataGridView.Rows[e.RowIndex];
            VersionCheckData data = row.Tag as VersionCheckData;
            string action = row.Cells[e.ColumnIndex].Value as string;
            if (data == null || string.IsNullOrEmpty(action))
            {
                return;
            }

            if (data.DeviceData != null)
            {
                this.CaracalVersionup = true;
                this.CaracalVersionupData = data;
                this.DialogResult = DialogResult.OK;
            }
            else if (!string.IsNullOrEmpty(data.Url))
            {
                Process.Start(data.Url);
            }
        }

        #endregion
    }
}
