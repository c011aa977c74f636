using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリービューに表示するタブ（カテゴリー種別）を選ぶ、タブの一覧の下に開くポップアップです。
    /// チェックを切り替えるたびに、ストックごとの表示するカテゴリー種別（CommonSettings）を保存して
    /// SelectionChanged を発生させます。ほかをクリックするか Esc キーで閉じます。
    /// </summary>
    public partial class SelectCategoryTabPopup : BaseDialog, IMessageFilter
    {
        #region 定数

        /// <summary>マウスのボタンが押されたときのメッセージ（WM_LBUTTONDOWN・WM_RBUTTONDOWN・WM_NCLBUTTONDOWN）</summary>
        private static readonly int[] ButtonDownMessages = { 0x0201, 0x0204, 0x00A1 };

        #endregion

        #region フィールド

        /// <summary>ストックの一意な ID</summary>
        private string uniqueId;

        /// <summary>機器の種別</summary>
        private DeviceIds deviceId;

        /// <summary>一覧に並べるカテゴリー種別</summary>
        private List<CategoryKind> categoryKinds = new List<CategoryKind>();

        #endregion

        #region イベント

        /// <summary>
        /// 表示するカテゴリー種別が変わったときに発生します。
        /// </summary>
        public event EventHandler SelectionChanged;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uniqueId">ストックの一意な ID</param>
        /// <param name="deviceId">機器の種別</param>
        public SelectCategoryTabPopup(string uniqueId, DeviceIds deviceId)
        {
            InitializeComponent();
            this.uniqueId = uniqueId;
            this.deviceId = deviceId;

            List<CategoryKind> visibleKinds = CommonSettings.GetVisibleCategoryKind(uniqueId, deviceId);
            foreach (CategoryKind kind in GetCategoryKinds(deviceId))
            {
                this.categoryKinds.Add(kind);
                this.categoryCheckedListBox.Items.Add(ToString(kind), visibleKinds.Contains(kind));
            }
            // 枠（2）と余白（上下 4）を除いた高さに、すべての項目が入るようにする
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.categoryCheckedListBox.ItemHeight * this.categoryKinds.Count + 2 + 8 + 4);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 機器の種別ごとに、選べるカテゴリー種別を返します。
        /// </summary>
        private static CategoryKind[] GetCategoryKinds(DeviceIds deviceId)
        {
            switch (deviceId)
            {
                case DeviceIds.Coyote:
                    return new CategoryKind[] { CategoryKind.CoyoteGroup, CategoryKind.CoyoteFavorite, CategoryKind.CoyoteCreateTime };
                case DeviceIds.Catseye2:
                    return new CategoryKind[] { CategoryKind.CompanyName, CategoryKind.Name, CategoryKind.CreateTime, CategoryKind.UpdateTime, CategoryKind.MyList };
                case DeviceIds.Ocelot:
                    return new CategoryKind[] { CategoryKind.CompanyName, CategoryKind.Name, CategoryKind.CreateTime, CategoryKind.UpdateTime, CategoryKind.MyList,
                        CategoryKind.ContactTime, CategoryKind.CoyoteGroup, CategoryKind.CoyoteFavorite, CategoryKind.CoyoteCreateTime };
                default:
                    return new CategoryKind[] { CategoryKind.CompanyName, CategoryKind.Name, CategoryKind.CreateTime, CategoryKind.UpdateTime, CategoryKind.MyList, CategoryKind.ContactTime };
            }
        }

        /// <summary>
        /// カテゴリー種別の表示名を返します（カテゴリービューのタブの名前）。
        /// </summary>
        private static string ToString(CategoryKind kind)
        {
            switch (kind)
            {
                case CategoryKind.CompanyName: return "会社名";
                case CategoryKind.Name: return "氏名";
                case CategoryKind.CreateTime: return "登録日";
                case CategoryKind.UpdateTime: return "閲覧日";
                case CategoryKind.MyList: return "マイリスト";
                case CategoryKind.ContactTime: return "会った日";
                case CategoryKind.CoyoteGroup: return "グループ";
                case CategoryKind.CoyoteFavorite: return "お気に入り";
                case CategoryKind.CoyoteCreateTime: return "登録日（MQ10）";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// ポップアップの外でマウスのボタンが押されたら閉じます（モーダルで開くため、親をクリックしても非アクティブになりません）。
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (this.Visible && Array.IndexOf(ButtonDownMessages, m.Msg) >= 0 && !this.Bounds.Contains(Control.MousePosition))
            {
                this.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表示中は、ほかのクリックを監視します。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            System.Windows.Forms.Application.AddMessageFilter(this);
            base.OnShown(e);
        }

        /// <summary>
        /// 閉じて隠れたら、ほかのクリックの監視をやめます。
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!this.Visible)
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Esc キーで閉じます。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// チェックが切り替わったら、表示するカテゴリー種別を保存して知らせます。
        /// </summary>
        private void categoryCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<CategoryKind> visibleKinds = new List<CategoryKind>();
            for (int i = 0; i < this.categoryKinds.Count; i++)
            {
                bool isChecked = (i == e.Index) ? e.NewValue == CheckState.Checked : this.categoryCheckedListBox.GetItemChecked(i);
                if (isChecked)
                {
                    visibleKinds.Add(this.categoryKinds[i]);
                }
            }
            CommonSettings.SetVisibleCategoryKind(this.uniqueId, this.deviceId, visibleKinds);

            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ほかをクリックしたら閉じます。
        /// </summary>
        private void SelectCategoryTabPopup_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
