using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    /// <summary>
    /// DNX100 から受け取った名刺の登録先（ライブラリの DNX100 ストック）を選ぶポップアップです。
    /// </summary>
    public partial class SelectScanImageSaveTargetPopup : BaseDialog
    {
        #region フィールド

        /// <summary>
        /// 自動登録の設定
        /// </summary>
        private readonly CaracalAutoSaveSettingsData settingsData;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択を自動登録の設定に書き込むか
        /// </summary>
        public bool ChangeSetting { get; set; }

        /// <summary>
        /// 選択された登録先（親はライブラリ）
        /// </summary>
        public LibraryAndDeviceData SelectedData { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="settingsData">自動登録の設定（現在の登録先を選んだ状態で開く）</param>
        public SelectScanImageSaveTargetPopup(CaracalAutoSaveSettingsData settingsData)
        {
            InitializeComponent();
            this.settingsData = settingsData;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// ライブラリと DNX100 のストックを一覧にします。
        /// </summary>
        private void SelectScanImageSaveTargetPopup_Load(object sender, EventArgs e)
        {
            try
            {
                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                foreach (LibraryManagementData library in model.SelectAllLibrary())
                {
                    LibraryAndDeviceData libraryData = new LibraryAndDeviceData();
                    libraryData.Data = library;
                    TreeNode libraryNode = this.targetTreeView.Nodes.Add(library.LibraryName);
                    libraryNode.Tag = libraryData;
                    foreach (StockManagementData stock in model.SelectAllStock(library.LibraryId))
                    {
                        if (stock.DeviceId != (int)DeviceIds.Caracal)
                        {
                            continue;
                        }
                        LibraryAndDeviceData stockData = new LibraryAndDeviceData();
                        stockData.ParentData = libraryData;
                        stockData.Data = stock;
                        TreeNode stockNode = libraryNode.Nodes.Add(stock.StockName);
                        stockNode.Tag = stockData;
                        if (this.settingsData != null && this.settingsData.SaveTargetID == stock.StockId)
                        {
                            this.targetTreeView.SelectedNode = stockNode;
                        }
                    }
                }
                this.targetTreeView.ExpandAll();
                this.okButton.Enabled = this.GetSelectedStock() != null;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// ストックが選ばれているときだけ OK ボタンを有効にします。
        /// </summary>
        private void targetTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.okButton.Enabled = this.GetSelectedStock() != null;
        }

        /// <summary>
        /// 選ばれた登録先を確定し、必要なら自動登録の設定に書き込みます。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.SelectedData = this.GetSelectedStock();
            if (this.ChangeSetting && this.settingsData != null && this.SelectedData != null)
            {
                this.settingsData.SaveTargetDataKind = DataKind.Stock;
                this.settingsData.SaveTargetID = (string)this.SelectedData.DataId;
                this.settingsData.SaveTargetSubID = null;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 選ばれているストックを取得します。
        /// </summary>
        private LibraryAndDeviceData GetSelectedStock()
        {
            TreeNode node = this.targetTreeView.SelectedNode;
            LibraryAndDeviceData data = node == null ? null : node.Tag as LibraryAndDeviceData;
            return data != null && data.DataKind == DataKind.Stock ? data : null;
        }

        #endregion
    }
}
