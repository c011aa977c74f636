using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main
{
    /// <summary>
    /// メイン画面：カテゴリビュー、リストビュー、詳細ビュー、名刺画像の表示
    /// </summary>
    public partial class MainForm
    {
        #region フィールド

        /// <summary>カテゴリのタブの左端に表示しているタブの位置（タブが入りきらないとき）</summary>
        private int categoryTabOffset = 0;

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 登録しているイベントハンドラのうち、指定の型のものを返します。
        /// </summary>
        /// <typeparam name="T">イベントハンドラの型</typeparam>
        /// <returns>イベントハンドラ（なければ null）</returns>
        public T FindEventHanlder<T>() where T : BaseEventHandler
        {
            foreach (BaseEventHandler handler in this.eventHandlerList)
            {
                if (handler is T)
                {
                    return (T)handler;
                }
            }
            return null;
        }

        #endregion

        #region カテゴリのタブ

        /// <summary>
        /// 表示中の名刺データベースで表示するカテゴリのタブを返します（重複検索中は重複名刺のタブだけ）。
        /// </summary>
        /// <returns>タブの一覧（名刺データベースがないときは null）</returns>
        public List<STabButton> GetVisibleTab()
        {
            NameCardDatabaseModel model = this.CurrentNameCardDatabaseModel;
            if (model == null)
            {
                return null;
            }
            List<STabButton> tabList = new List<STabButton>();
            if (this.searchByDuplicationToolStripMenuItem.Checked)
            {
                tabList.Add(this.categoryDuplicateTab);
                return tabList;
            }
            foreach (CategoryKind kind in CommonSettings.GetVisibleCategoryKind(model.UniqueId, model.DeviceId))
            {
                STabButton tab = this.GetCategoryTab(kind);
                if (tab != null && !tabList.Contains(tab))
                {
                    tabList.Add(tab);
                }
            }
            return tabList;
        }

        /// <summary>
        /// カテゴリの種類に対応するタブを返します。
        /// </summary>
        private STabButton GetCategoryTab(CategoryKind kind)
        {
            switch (kind)
            {
                case CategoryKind.CompanyName: return this.categoryCompanyTab;
                case CategoryKind.Name: return this.categoryNameTab;
                case CategoryKind.CreateTime: return this.categoryCreateTimeTab;
                case CategoryKind.UpdateTime: return this.categoryUpdateTimeTab;
                case CategoryKind.ContactTime: return this.categoryContactTimeTab;
                case CategoryKind.MyList: return this.categoryMyListTab;
                case CategoryKind.Duplicate: return this.categoryDuplicateTab;
                case CategoryKind.CoyoteGroup: return this.categoryCoyoteGroupTab;
                case CategoryKind.CoyoteFavorite: return this.categoryCoyoteFavoriteTab;
                case CategoryKind.CoyoteCreateTime: return this.categoryCoyoteCreateDateTab;
                default: return null;
            }
        }

        /// <summary>全てのカテゴリのタブ</summary>
        private STabButton[] AllCategoryTabs
        {
            get
            {
                return new STabButton[] { this.categoryCompanyTab, this.categoryNameTab, this.categoryCreateTimeTab, this.categoryUpdateTimeTab,
                    this.categoryContactTimeTab, this.categoryMyListTab, this.categoryDuplicateTab, this.categoryCoyoteGroupTab,
                    this.categoryCoyoteFavoriteTab, this.categoryCoyoteCreateDateTab };
            }
        }

        /// <summary>
        /// 指定のタブだけを表示して並べ、選択中のタブが表示されていなければ先頭のタブを選択します。
        /// </summary>
        /// <param name="tabList">表示するタブ</param>
        /// <param name="reload">選択中のタブのままでもカテゴリを読み込み直すか</param>
        public void VisibleCategoryTab(List<STabButton> tabList, bool reload)
        {
            foreach (STabButton tab in this.AllCategoryTabs)
            {
                tab.Visible = tabList.Contains(tab);
            }
            this.addCategoryTabImageButton.Visible = !this.searchByDuplicationToolStripMenuItem.Checked;
            this.RelocateCategoryTab(tabList);
            if (tabList.Count == 0)
            {
                return;
            }

            STabButton checkedTab = tabList.Find(t => t.Checked);
            if (checkedTab == null)
            {
                foreach (STabButton tab in this.AllCategoryTabs)
                {
                    tab.Checked = false;
                }
                tabList[0].Checked = true;
            }
            else if (reload)
            {
                // 同じタブのままカテゴリを読み込み直す（CheckedChanged を起こす）
                checkedTab.Checked = false;
                checkedTab.Checked = true;
            }
        }

        /// <summary>
        /// カテゴリのタブを左から並べます。入りきらないときは左右の送りボタンを表示します。
        /// </summary>
        /// <param name="tabList">表示するタブ</param>
        public void RelocateCategoryTab(List<STabButton> tabList)
        {
            int left = 5;
            int right = this.categoryTabPanel.Width - (this.addCategoryTabImageButton.Visible ? this.addCategoryTabImageButton.Width : 0);
            int totalWidth = 0;
            foreach (STabButton tab in tabList)
            {
                totalWidth += tab.Width;
            }
            bool overflow = left + totalWidth > right;
            this.categoryLeftTab.Visible = overflow;
            this.categoryRightTab.Visible = overflow;
            if (overflow)
            {
                left = this.categoryLeftTab.Width;
                right -= this.categoryRightTab.Width;
                this.categoryRightTab.Left = right;
                this.categoryTabOffset = Math.Max(0, Math.Min(this.categoryTabOffset, tabList.Count - 1));
            }
            else
            {
                this.categoryTabOffset = 0;
            }

            int x = left;
            for (int i = 0; i < tabList.Count; i++)
            {
                STabButton tab = tabList[i];
                if (i < this.categoryTabOffset || x + tab.Width > right)
                {
                    tab.Left = -tab.Width;
                    continue;
                }
                tab.Left = x;
                x += tab.Width;
            }
            this.categoryLeftTab.BringToFront();
            this.categoryRightTab.BringToFront();
        }

        /// <summary>
        /// カテゴリのタブを全て隠します（名刺の読み込み中）。
        /// </summary>
        public void HideCategoryTab()
        {
            foreach (STabButton tab in this.AllCategoryTabs)
            {
                tab.Visible = false;
            }
            this.categoryLeftTab.Visible = false;
            this.categoryRightTab.Visible = false;
            this.addCategoryTabImageButton.Visible = false;
        }

        /// <summary>
        /// タブの左送りボタン
        /// </summary>
        private void categoryLeftTab_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.categoryTabOffset > 0)
                {
                    this.categoryTabOffset--;
                    List<STabButton> tabList = this.GetVisibleTab();
                    if (tabList != null)
                    {
                        this.RelocateCategoryTab(tabList);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// タブの右送りボタン
        /// </summary>
        private void categoryRightTab_Click(object sender, EventArgs e)
        {
            try
            {
                List<STabButton> tabList = this.GetVisibleTab();
                if (tabList != null && this.categoryTabOffset < tabList.Count - 1 && tabList[tabList.Count - 1].Left < 0)
                {
                    this.categoryTabOffset++;
                    this.RelocateCategoryTab(tabList);
                }
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// マイリストのタブに名刺をドラッグしたら、マイリストのタブに切り替えます（マイリストへ入れられるように）。
        /// </summary>
        private void myListTab_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(List<NameCardData>)) && !this.categoryMyListTab.Checked)
                {
                    this.categoryMyListTab.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #endregion

        #region カテゴリビュー・リストビュー

        /// <summary>
        /// カテゴリのサムネイルと名刺の表示を空にします。
        /// </summary>
        public void ClearCategory()
        {
            this.CategoryThumbnailContainerSuspendEvent = true;
            try
            {
                this.categoryThumbnailContainer.SetCategory(CategoryKind.Unknown, new List<CategoryData>());
            }
            finally
            {
                this.CategoryThumbnailContainerSuspendEvent = false;
            }
            this.categoryNameCatdContainer.SetNameCard(null, DisplayNameCardItem.Unknown, false, false);
            this.categoryNameLabel.Text = string.Empty;
        }

        /// <summary>
        /// カテゴリビューを表示中の名刺データベースで表示し直します。選択していたカテゴリと名刺はできるだけ選択し直します。
        /// </summary>
        public void ShowCategoryData()
        {
            List<STabButton> tabList = this.GetVisibleTab();
            if (tabList == null || !this.HasNameCardData)
            {
                this.HideCategoryTab();
                this.ClearCategory();
                this.Current = null;
                return;
            }

            // 選択していたカテゴリと名刺を覚えておく
            CategoryThumbnailNode currentNode = this.categoryThumbnailContainer.Current;
            string groupingKey = currentNode != null ? currentNode.CategoryData.GroupingKey : null;
            string summaryText = currentNode != null ? currentNode.CategoryData.SummaryText : null;
            int pageNumber = this.categoryNameCatdContainer.PageNumber;
            int currentIndex = this.categoryNameCatdContainer.CurrentIndex;

            this.VisibleCategoryTab(tabList, true);

            if (currentNode == null)
            {
                return;
            }
            foreach (CategoryThumbnailNode node in this.categoryThumbnailContainer.NodeList)
            {
                if (node.Selectable && node.CategoryData.GroupingKey == groupingKey && node.CategoryData.SummaryText == summaryText)
                {
                    if (!node.Selected)
                    {
                        this.categoryThumbnailContainer.SetFocus(node, false);
                    }
                    this.categoryNameCatdContainer.PageNumber = pageNumber;
                    this.categoryNameCatdContainer.CurrentIndex = currentIndex;
                    break;
                }
            }
        }

        /// <summary>
        /// リストビューに表示中の名刺データベースの名刺（絞り込み後）を表示します。
        /// </summary>
        public void ShowListData()
        {
            NameCardDatabaseModel model = this.CurrentNameCardDatabaseModel;
            if (model == null || !this.HasNameCardData)
            {
                this.nameCardDataBindingSource.DataSource = new List<NameCardData>();
                this.Current = null;
                return;
            }
            this.nameCardDataBindingSource.DataSource = model.GetFilteredNameCardList();
            this.Current = this.nameCardDataBindingSource.Current as NameCardData;
        }

        #endregion

        #region 詳細ビュー

        /// <summary>
        /// デバイスの種類ごとに詳細ビューに表示するタブのページ
        /// </summary>
        private List<SScrollPanel> GetDetailPages(DeviceIds deviceId)
        {
            List<SScrollPanel> pages = new List<SScrollPanel>();
            pages.Add(this.tabPage1Catseye2Detail);
            if (deviceId == DeviceIds.Coyote)
            {
                pages.Add(this.tabPage1CoyoteDetail);
                return pages;
            }
            pages.Add(this.tabPage2Catseye2Detail);
            pages.Add(this.tabPage3Catseye2Detail);
            if (deviceId == DeviceIds.Catseye2 || deviceId == DeviceIds.Caracal)
            {
                pages.Add(this.tabPage4Catseye2Detail);
            }
            return pages;
        }

        /// <summary>詳細ビューのタブボタン</summary>
        private SImageRadioButton[] DetailTabButtons
        {
            get { return new SImageRadioButton[] { this.detailTabButton1, this.detailTabButton2, this.detailTabButton3, this.detailTabButton4, this.detailTabButton5 }; }
        }

        /// <summary>
        /// 選択中の名刺を詳細ビューに表示します。
        /// </summary>
        public void RefreshDetailView()
        {
            NameCardData data = this.Current;
            NameCardDatabaseModel model = this.CurrentNameCardDatabaseModel;
            if (data == null || model == null)
            {
                this.catseye2Tab1Container.TextInitialize();
                this.catseye2Tab2Container.TextInitialize();
                this.catseye2Tab3Container.TextInitialize();
                this.catseye2Tab4Container.TextInitialize();
                this.coyoteTabContainer.TextInitialize();
                foreach (SImageRadioButton button in this.DetailTabButtons)
                {
                    button.Visible = false;
                }
                foreach (Control page in this.detailTextTabPagePanel.Controls)
                {
                    page.Visible = false;
                }
                return;
            }

            DeviceIds deviceId = model.DeviceId;

            // 基本
            this.catseye2Tab1Container.UpdateAcceptKeys(deviceId);
            this.catseye2Tab1Container.StarVisible = !data.MyCard;
            this.catseye2Tab1Container.StarText = data.StarString;
            this.catseye2Tab1Container.CompanyNameText = data.CompanyName;
            this.catseye2Tab1Container.CompanyNameKanaText = data.CompanyNameKana;
            this.catseye2Tab1Container.NameText = data.Name;
            this.catseye2Tab1Container.NameKanaText = data.NameKana;
            this.catseye2Tab1Container.DepartmentText = data.Department;
            this.catseye2Tab1Container.TitleText = data.Title;
            this.catseye2Tab1Container.ZipCode1Text = data.ZipCode1;
            this.catseye2Tab1Container.Address1Text = data.Address1;
            this.catseye2Tab1Container.Tel1Text = data.Tel1;
            this.catseye2Tab1Container.Fax1Text = data.Fax1;
            this.catseye2Tab1Container.Url1Text = data.Url1;
            this.catseye2Tab1Container.Mail1Text = data.Mail1;

            // 連絡先
            this.catseye2Tab2Container.UpdateAcceptKeys(deviceId);
            this.catseye2Tab2Container.ZipCode2Text = data.ZipCode2;
            this.catseye2Tab2Container.Address2Text = data.Address2;
            this.catseye2Tab2Container.Tel2Text = data.Tel2;
            this.catseye2Tab2Container.Tel3Text = data.Tel3;
            this.catseye2Tab2Container.Fax2Text = data.Fax2;
            this.catseye2Tab2Container.Fax3Text = data.Fax3;
            this.catseye2Tab2Container.Url2Text = data.Url2;
            this.catseye2Tab2Container.Mail2Text = data.Mail2;

            // 管理情報
            this.catseye2Tab3Container.UpdateAcceptKeys(deviceId);
            this.catseye2Tab3Container.UpdateControlVisible(deviceId);
            this.catseye2Tab3Container.CreateTimeText = data.FormattedCreateTime2;
            this.catseye2Tab3Container.MemoText = data.Memo;
            this.catseye2Tab3Container.BookmarkVisible = !data.MyCard;
            this.catseye2Tab3Container.BookmarkText = data.BookmarkString;
            this.catseye2Tab3Container.EnabledVisible = !data.MyCard;
            this.catseye2Tab3Container.EnabledText = data.EnabledString;
            this.catseye2Tab3Container.MylistVisible = !data.MyCard;
            this.catseye2Tab3Container.MylistText = data.MyListString;
            this.catseye2Tab3Container.HasBackImageText = data.HasBackImageString;
            this.catseye2Tab3Container.HasFreeHandMemoText = data.HasFreeHandMemoString;
            this.catseye2Tab3Container.UpdateTimeText = data.FormattedUpdateTime;
            this.catseye2Tab3Container.ContactTimeText = data.FormattedContactTime2;

            // マイ名刺
            this.catseye2Tab4Container.MyCardText = data.MyCardString;
            this.catseye2Tab4Container.DisplayOrderText = data.MyCardNumber;
            this.catseye2Tab4Container.SendTargetText = data.SendTargetString;

            // MQ10
            if (deviceId == DeviceIds.Coyote)
            {
                this.coyoteTabContainer.UpdateControlVisible(deviceId);
                this.coyoteTabContainer.StarText = data.StarString;
                this.coyoteTabContainer.CoyoteStarIndexText = data.CoyoteStarIndex.ToString();
                this.coyoteTabContainer.CoyoteIndexText = data.CoyoteSubIndexName;
                this.coyoteTabContainer.CoyoteGroupText = data.CoyoteGroupName;
                this.coyoteTabContainer.CoyoteNameCardIndexText = data.CoyoteNameCardIndexName;
                this.coyoteTabContainer.CreateDateText = data.FormattedCoyoteCreateDate;
                this.coyoteTabContainer.CreateDateNumberText = data.CoyoteCreateDateNumberName;
            }

            this.ShowTabPage(deviceId);
        }

        /// <summary>
        /// 詳細ビューのキーワードのハイライトを消します。
        /// </summary>
        public void ClearColorDetailPage()
        {
            this.catseye2Tab1Container.ChangeColorInitialize();
            this.catseye2Tab2Container.ChangeColorInitialize();
            this.catseye2Tab3Container.ChangeColorInitialize();
            this.catseye2Tab4Container.ChangeColorInitialize();
            this.coyoteTabContainer.ChangeColorInitialize();
        }

        /// <summary>
        /// デバイスの種類に合わせてタブボタンを表示し、選択中のタブのページを表示します。
        /// </summary>
        /// <param name="deviceId">デバイスID</param>
        public void ShowTabPage(DeviceIds deviceId)
        {
            List<SScrollPanel> pages = this.GetDetailPages(deviceId);
            SImageRadioButton[] buttons = this.DetailTabButtons;
            int selected = -1;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Visible = i < pages.Count;
                if (i < pages.Count && buttons[i].Checked)
                {
                    selected = i;
                }
            }
            if (selected < 0)
            {
                selected = 0;
                buttons[0].Checked = true;
            }
            this.SetDetailTabPanelSize();

            SScrollPanel page = pages[selected];
            foreach (Control control in this.detailTextTabPagePanel.Controls)
            {
                if (control != page)
                {
                    control.Visible = false;
                }
            }
            page.Visible = true;
        }

        /// <summary>
        /// 詳細ビューの幅に合わせて、表示しているタブボタンを等分に並べます。
        /// </summary>
        public void SetDetailTabPanelSize()
        {
            List<SImageRadioButton> visibleButtons = new List<SImageRadioButton>();
            foreach (SImageRadioButton button in this.DetailTabButtons)
            {
                if (button.Visible)
                {
                    visibleButtons.Add(button);
                }
            }
            if (visibleButtons.Count == 0)
            {
                return;
            }
            int width = this.detailTabPanel.ClientSize.Width / visibleButtons.Count;
            for (int i = 0; i < visibleButtons.Count; i++)
            {
                int right = (i == visibleButtons.Count - 1) ? this.detailTabPanel.ClientSize.Width : (i + 1) * width;
                visibleButtons[i].SetBounds(i * width, 0, right - i * width, this.detailTabPanel.ClientSize.Height);
            }
        }

        #endregion

        #region 名刺画像

        /// <summary>
        /// 選択中の名刺の画像（表面、裏面、手描きメモ）を、拡大率に合わせた大きさで表示します。
        /// </summary>
        /// <param name="reload">画像を読み込み直すか（false のときは大きさだけ合わせ直す）</param>
        public void RefreshNameCardImage(bool reload)
        {
            NameCardData data = this.Current;
            NameCardDatabaseModel model = this.CurrentNameCardDatabaseModel;
            bool hasImage = data != null && model != null;

            this.detailImageReverceButton.Enabled = hasImage && data.HasBackImage;
            this.detailImageRotateButton.Enabled = hasImage;
            this.detailImageZoomTrackBar.Enabled = hasImage;
            this.detailImageFreeHandMemoButton.Visible = model != null && model.IsSupportFreeHandMemo;
            this.detailImageFreeHandMemoButton.Enabled = hasImage && data.HasFreeHandMemo;
            if (!this.detailImageReverceButton.Enabled)
            {
                this.detailImageReverceButton.Checked = false;
            }
            if (!this.detailImageFreeHandMemoButton.Enabled)
            {
                this.detailImageFreeHandMemoButton.Checked = false;
            }
            this.ResetDetailImageOperationPanel();

            if (!hasImage)
            {
                this.detailImagePictureBox.Visible = false;
                this.SetDetailImage(null);
                return;
            }

            if (reload || this.detailImagePictureBox.Image == null)
            {
                Image image;
                if (this.detailImageFreeHandMemoButton.Checked)
                {
                    image = model.GetFreeHandMemoImage(data);
                }
                else if (this.detailImageReverceButton.Checked)
                {
                    image = model.GetBackImage(data);
                }
                else
                {
                    image = model.GetFrontImage(data);
                }
                this.SetDetailImage(image ?? new Bitmap(Properties.Resources.thumbnail_noimage));
            }

            // 表示領域に収まる大きさを 100%（拡大率バーの中央）として拡大・縮小する
            Size imageSize = this.detailImagePictureBox.Image.Size;
            Padding margin = this.detailImageScrollPanel.ScrollMargin;
            int areaWidth = Math.Max(1, this.detailImageScrollPanel.ClientSize.Width - margin.Horizontal);
            int areaHeight = Math.Max(1, this.detailImageScrollPanel.ClientSize.Height - margin.Vertical);
            double fit = Math.Min((double)areaWidth / imageSize.Width, (double)areaHeight / imageSize.Height);
            int zoom = this.detailImageZoomTrackBar.Maximum - this.detailImageZoomTrackBar.Value + 50;
            double scale = fit * zoom / 100.0;
            this.detailImagePictureBox.Size = new Size(Math.Max(1, (int)(imageSize.Width * scale)), Math.Max(1, (int)(imageSize.Height * scale)));
            this.detailImagePictureBox.Visible = true;
            this.detailImagePictureBox.Invalidate();
        }

        /// <summary>
        /// 名刺画像を差し替え、前の画像を破棄します。
        /// </summary>
        private void SetDetailImage(Image image)
        {
            Image old = this.detailImagePictureBox.Image;
            this.detailImagePictureBox.Image = image;
            if (old != null && old != image)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 画像操作パネル（表裏、手描きメモ、拡大率、回転）を縦に並べ直します。
        /// </summary>
        public void ResetDetailImageOperationPanel()
        {
            int top = this.detailImageReverceButton.Bottom;
            if (this.detailImageFreeHandMemoButton.Visible)
            {
                this.detailImageFreeHandMemoButton.Top = top;
                top = this.detailImageFreeHandMemoButton.Bottom;
            }
            this.detailZoomMax.Top = top;
            int height = this.detailImageOperationPanel.ClientSize.Height;
            this.detailImageRotateButton.Top = height - this.detailImageRotateButton.Height;
            this.detailZoomMin.Top = this.detailImageRotateButton.Top - this.detailZoomMin.Height;
            this.detailImageZoomTrackBar.SetBounds(this.detailImageZoomTrackBar.Left, this.detailZoomMax.Bottom,
                this.detailImageZoomTrackBar.Width, Math.Max(0, this.detailZoomMin.Top - this.detailZoomMax.Bottom));
        }

        #endregion
    }
}
