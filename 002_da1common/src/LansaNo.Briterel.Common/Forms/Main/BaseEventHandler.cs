/*
 * Works out whether the main form's popup menu can copy, cut or paste, based on which pane has
 * focus, the selected side-bar node and the type of data on the clipboard. It also builds the
 * per-device list of grid columns to include in the card list. It runs the edit flows for the
 * my-list, bookmark and own-card settings and the deletion of back images and freehand memos, then
 * refreshes whichever view is showing. The three edit flows share one pattern: clone the current
 * card, hand the live card to a controller, and on failure copy the clone back and reload the
 * contents. List refreshes go through ResetListViewBindings, which raises the shared static
 * skipListViewSort flag while rows are rebound and then puts the grid's current cell and scroll
 * position back.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Forms.Common;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main
{
    /// <summary>
    /// BaseEventHandlerクラス
    /// </summary>
    public abstract class BaseEventHandler : IDisposable
    {
        #region "FIELD"

        /// <summary>
        /// The form that every member reads from and acts on; apart from the constructor, members
        /// dereference it without a null check, so they need a non-null form.
        /// </summary>
        protected MainForm mainForm;

        /// <summary>
        /// Cached references to the form's list-view and category-view toggle buttons, set in the
        /// constructor and read again from the form each time CurrentViewMode is evaluated.
        /// </summary>
        private SImageRadioButton changeToListViewButton;
        private SImageRadioButton searchAreaCategoryButton;

        /// <summary>カテゴリの再読込をスキップするフラグ。</summary>
        protected static bool skipListViewSort = false;

        #endregion

        #region "PROPERTY"

        /// <summary>
        /// メインフォームの現在の表示モードを取得する。
        /// </summary>
        public ViewMode CurrentViewMode
        {
            // Reads both buttons from the form again on every call, then tests the list button
            // first, so if both were checked the result would be ListView. With neither checked it
            // returns Unknown, which the edit methods handle like the category view because they
            // test only for ListView.
            get
            {
                this.changeToListViewButton = this.mainForm.changeToListViewButton;
                this.searchAreaCategoryButton = this.mainForm.changeToCategoryViewButton;

                if (this.changeToListViewButton.Checked)
                {
                    return ViewMode.ListView;
                }
                else if (this.searchAreaCategoryButton.Checked)
                {
                    return ViewMode.CategoryView;
                }
                else
                {
                    return ViewMode.Unknown;
                }
            }
        }
        #endregion

        #region "CONSTRUCTOR"

        /// <summary>
        /// The null check only guards the button lookup; mainForm itself is stored as given.
        /// </summary>
        public BaseEventHandler(MainForm mainForm)
        {
            this.mainForm = mainForm;
            if (mainForm != null)
            {
                this.changeToListViewButton = mainForm.changeToListViewButton;
                this.searchAreaCategoryButton = mainForm.changeToCategoryViewButton;
            }
        }

        #endregion

        #region "METHOD"

        /// <summary>
        /// Holds nothing to release; subclasses can override it to dispose of their own resources.
        /// </summary>
        public virtual void Dispose() { }

        // ポップアップメニュー表示判定：コピー
        public bool CanCopy
        {
            // An active TextBox always turns copy off here. Otherwise the first container found to
            // contain focus decides, in the order side bar, list grid, category name-card
            // container, thumbnail container, and focus anywhere else gives false.
            get
            {
                //TextBoxのテキストの選択コピー
                if (this.mainForm.ActiveControl != null && (this.mainForm.ActiveControl is TextBox))
                {
                    return false;
                }

                // Side-bar rules in this order: no node or unauthenticated gives false, Library
                // gives false, an Ocelot node gives false, Stock and Box give true, and Device
                // gives true unless it is Caracal. For example, an authenticated Device node of
                // Catseye3 can be copied, while the same node of Caracal cannot.
                if (this.mainForm.sideBarScrollPanel.ContainsFocus)
                {
                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return false;
                    if (!node.Authenticated) return false;

                    //ライブラリは不可
                    if (node.DataKind == DataKind.Library) return false;

                    //製品リストはコピー不可
                    if (node.DeviceId == DeviceIds.Ocelot) return false;

                    if (node.DataKind == DataKind.Stock) return true;
                    if (node.DataKind == DataKind.Box) return true;
                    if (node.DataKind == DataKind.Device)
                    {
                        //カラカルはコピー不可
                        if (node.DeviceId == DeviceIds.Caracal) return false;
                        return true;
                    }
                    //データベースロード中に選択可能性を調査すると不具合発生
                    if (this.mainForm.CurrentNameCardDatabaseModel != null && this.mainForm.CurrentNameCardDatabaseModel.IsLoading) return false;

                }
                else if (this.mainForm.listDataGridView.ContainsFocus)
                {
                    // In the grid, either a selected row or just a current cell is enough, so copy
                    // is offered even when no full row is selected.
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0) return true;
                    if (this.mainForm.listDataGridView.CurrentCell != null) return true;
                }
                else if (this.mainForm.categoryNameCatdContainer.ContainsFocus)
                {
                    // The result of SelectedCategoryData is used without a null check, so it must
                    // be a list, possibly empty.
                    List<NameCardData> l = this.mainForm.SelectedCategoryData;
                    if (l.Count > 0) return true;
                }
                else if (this.mainForm.categoryThumbnailContainer.ContainsFocus)
                {
                    // A thumbnail container with no current node gives false.
                    CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
                    if (node != null) return true;
                }
                return false;
            }
        }

        // ポップアップメニュー表示判定：切り取り
        public bool CanCut
        {
            // Uses the same TextBox guard and focus order as CanCopy, but the side-bar rules
            // differ: Device nodes can never be cut, Library nodes are allowed, and the Device and
            // Ocelot tests come before the authentication test.
            get
            {
                //TextBoxのテキストの選択コピー
                if (this.mainForm.ActiveControl != null && (this.mainForm.ActiveControl is TextBox))
                {
                    return false;
                }

                if (this.mainForm.sideBarScrollPanel.ContainsFocus)
                {
                    SideBarBaseNode node = this.mainForm.SelectedNode;

                    if (node == null) return false;

                    //リストは不可
                    if (node.DataKind == DataKind.Device) return false;

                    //製品リストはコピー不可
                    if (node.DeviceId == DeviceIds.Ocelot) return false;

                    // After authentication, a Box node is refused when its parent lists at most
                    // one child. A device with a single box gives Count 1 and false, while two
                    // boxes give Count 2 and the checks go on. ParentNode is dereferenced, so a
                    // Box node must have a parent.
                    if (!node.Authenticated) return false;

                    //ボックス不可、及びボックスが1個だけの場合は不可
                    if (node.DataKind == DataKind.Box && node.ParentNode.ChildNodeList.Count <= 1) return false;

                    //データベースロード中に選択可能性を調査すると不具合発生
                    if (this.mainForm.CurrentNameCardDatabaseModel != null && this.mainForm.CurrentNameCardDatabaseModel.IsLoading) return false;

                    // Library, Stock and Box nodes that pass every test can be cut, but only while
                    // the current database is not loading.
                    return true;
                }
                else if (this.mainForm.listDataGridView.ContainsFocus)
                {
                    // The grid, name-card container and thumbnail container rules are the same as
                    // for copy.
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0) return true;
                    if (this.mainForm.listDataGridView.CurrentCell != null) return true;
                }
                else if (this.mainForm.categoryNameCatdContainer.ContainsFocus)
                {
                    List<NameCardData> l = this.mainForm.SelectedCategoryData;
                    if (l.Count > 0) return true;
                }
                else if (this.mainForm.categoryThumbnailContainer.ContainsFocus)
                {
                    CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
                    if (node != null) return true;
                }
                return false;
            }
        }

        // ポップアップメニュー表示判定：貼り付け
        public bool CanPaste
        {
            // After the TextBox guard, the clipboard is tested for each format in a fixed order,
            // and the first format present picks the rule set. A null from GetDataObject is
            // replaced by an empty DataObject, so each test then returns false instead of
            // throwing.
            get
            {
                //TextBoxのテキストの選択コピー
                if (this.mainForm.ActiveControl != null && (this.mainForm.ActiveControl is TextBox))
                {
                    return false;
                }

                // Stock data can only be pasted with the side bar focused, onto a Library or Stock
                // node that is not Ocelot; authentication is not checked for this format.
                if ((System.Windows.Forms.Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(StockManagementData)))
                {
                    if (!this.mainForm.sideBarScrollPanel.ContainsFocus) return false;

                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return false;

                    if (node.DataKind == DataKind.Library || node.DataKind == DataKind.Stock)
                    {
                        if (node.DeviceId == DeviceIds.Ocelot) return false;
                        return true;
                    }
                    return false;
                }
                else if ((System.Windows.Forms.Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(Catseye2BoxData)))
                {
                    // Box data needs side-bar focus and is refused on Library nodes. A Box target
                    // is replaced by its parent, so authentication and device type are checked on
                    // the owning node, and only Catseye2 or Catseye3 pass. For example, a Box
                    // under an authenticated Catseye3 device accepts the paste.
                    if (!this.mainForm.sideBarScrollPanel.ContainsFocus) return false;

                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return false;

                    if (node.DataKind == DataKind.Library) return false;

                    if (node.DataKind == DataKind.Stock || node.DataKind == DataKind.Device || node.DataKind == DataKind.Box)
                    {
                        if (node.DataKind == DataKind.Box) node = node.ParentNode;

                        if (!node.Authenticated) return false;
                        if (node.DeviceId != DeviceIds.Catseye2 && node.DeviceId != DeviceIds.Catseye3) return false;
                        return true;
                    }
                    return false;
                }
                else if ((System.Windows.Forms.Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(DeviceManagementData)))
                {
                    // Device data follows the same rule as stock data: side-bar focus, a Library
                    // or Stock target, and not Ocelot.
                    if (!this.mainForm.sideBarScrollPanel.ContainsFocus) return false;

                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return false;

                    if (node.DataKind == DataKind.Library || node.DataKind == DataKind.Stock)
                    {
                        if (node.DeviceId == DeviceIds.Ocelot) return false;
                        return true;
                    }
                    return false;
                }
                else if ((System.Windows.Forms.Clipboard.GetDataObject() ?? new DataObject()).GetDataPresent(typeof(List<NameCardData>)))
                {
                    // Card lists need an open database but do not need side-bar focus, so they are
                    // accepted with focus anywhere except in the category cases below.
                    if (!this.mainForm.HasDatabase) return false;

                    //カラカルでの使用不可
                    if (this.mainForm.CurrentNameCardDatabaseModel != null && this.mainForm.CurrentNameCardDatabaseModel.DeviceId != DeviceIds.Caracal && this.mainForm.CurrentNameCardDatabaseModel.IsLoading)
                    {
                        return false;
                    }

                    //カテゴリの名刺、マイリストタブには貼り付け不可
                    if (this.CurrentViewMode == ViewMode.CategoryView)
                    {
                        if (this.mainForm.categoryThumbnailContainer.ContainsFocus || this.mainForm.categoryNameCatdContainer.ContainsFocus)
                        {
                            // The Name, UpdateTime, Duplicate and CoyoteFavorite category kinds
                            // refuse the paste, and so does a missing current thumbnail or a dummy
                            // category.
                            if (this.mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.Name
                                || this.mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.UpdateTime
                                || this.mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.Duplicate)
                            {
                                return false;
                            }
                            //クリップボードを検索の対象外にしたため、マイコヨーテ1,2タブへの貼り付けを不可に仕様変更
                            if (this.mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.CoyoteFavorite)
                            {
                                return false;
                            }
                            if (this.mainForm.categoryThumbnailContainer.Current == null || this.mainForm.categoryThumbnailContainer.Current.CategoryData.IsDummy)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.UnicodeText) && this.mainForm.listDataGridView.ContainsFocus)
                {
                    //リストビューに貼り付け可
                    return true;
                }

                // Reached when no known format is present, or when Unicode text is present but the
                // grid does not have focus.
                return false;
            }
        }

        /// <summary>
        /// 名刺リストに含める列を取得する。
        /// </summary>
        internal List<DataGridViewColumn> GetVisibleColumn(DeviceIds deviceId)
        {
            // Walks the grid's Columns collection in order and keeps the columns whose Index
            // matches one of the device's allowed columns, so the result follows the grid's order,
            // not the order of the tests below. Matching is by Index, so every named column must
            // belong to this grid.
            List<DataGridViewColumn> list = new List<DataGridViewColumn>();

            foreach (DataGridViewColumn column in this.mainForm.listDataGridView.Columns)
            {
                // Caracal keeps every column, whatever its visibility.
                if (deviceId == DeviceIds.Caracal) list.Add(column);

                else if (deviceId == DeviceIds.Ocelot)
                {
                    // For Ocelot, the shared base set plus contactTime, hasFreeHandMemo and the
                    // three Coyote columns are kept. The enabled, sendTarget, myCard and
                    // displayOrder columns are left out.
                    if (column.Index == this.mainForm.selectedColumn.Index
                        || column.Index == this.mainForm.starStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.createTimeDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.memoDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.bookmarkStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.myListStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.departmentDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.titleDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.updateTimeDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index
                        || column.Index == this.mainForm.hasFreeHandMemoDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.CoyoteRowName.Index
                        || column.Index == this.mainForm.CoyoteGroupName.Index
                        || column.Index == this.mainForm.CoyoteCreateDateNumberName.Index)
                    {
                        list.Add(column);
                    }
                }
                else if (deviceId == DeviceIds.Catseye3)
                {
                    // For Catseye3, the shared base set plus enabled, contactTime and
                    // hasFreeHandMemo are kept. There are no Coyote, sendTarget, myCard or
                    // displayOrder columns.
                    if (column.Index == this.mainForm.selectedColumn.Index
                        || column.Index == this.mainForm.starStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.createTimeDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.memoDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.bookmarkStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.myListStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.departmentDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.titleDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.enabledDataGridViewCheckBoxColumn.Index
                        || column.Index == this.mainForm.updateTimeDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index
                        || column.Index == this.mainForm.hasFreeHandMemoDataGridViewTextBoxColumn.Index)
                    {
                        list.Add(column);
                    }

                }
                else
                {
                    // Any other device id, Catseye2 included, gets the base set plus sendTarget,
                    // myCard, displayOrder and enabled, but not contactTime, hasFreeHandMemo or
                    // the Coyote columns.
                    if (column.Index == this.mainForm.selectedColumn.Index
                        || column.Index == this.mainForm.starStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.createTimeDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.memoDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.bookmarkStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.myListStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.sendTargetDataGridViewCheckBoxColumn.Index
                        || column.Index == this.mainForm.myCardStringDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.displayOrderDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.departmentDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.titleDataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.address2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.tel3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.fax3DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.url2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail1DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.mail2DataGridViewTextBoxColumn.Index
                        || column.Index == this.mainForm.enabledDataGridViewCheckBoxColumn.Index
                        || column.Index == this.mainForm.updateTimeDataGridViewTextBoxColumn.Index)
                    {
                        list.Add(column);
                    }
                }
            }

            // A grid with no columns yields an empty list.
            return list;

        }

        /// <summary>
        /// マイリストを変更する
        /// </summary>
        internal void EditMyList()
        {
            // 選択項目に名刺データがなければ終了
            NameCardData cardData = this.mainForm.Current;
            // Cards flagged MyCard are skipped, as is a null selection, so the my-list dialog
            // never opens for the user's own card.
            if (cardData == null || cardData.MyCard)
            {
                return;
            }

            // 名刺データの退避
            NameCardData orgCloneData = cardData.Clone() as NameCardData;

            // The clone taken above is what makes rollback possible: on Fail its values are copied
            // back into the same live card object that is passed to EditGroupRelation.
            GroupMasterController controller = new GroupMasterController(this.mainForm, GroupKind.MyList);

            // 名刺データの編集
            ProcessResult endCode = controller.EditGroupRelation(this.mainForm.CurrentNameCardDatabaseModel, cardData);
            // On success in list view, only the row values are rebound (schemeChanged false) and
            // the detail view is refreshed. In any other view, the contents are reloaded when the
            // my-list tab is checked; otherwise only the detail view is refreshed.
            if (endCode == ProcessResult.Success)
            {
                if (this.CurrentViewMode == ViewMode.ListView)
                {
                    // 一覧のデータバインディングだけリセットする。
                    this.ResetListViewBindings(false);

                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    if (this.mainForm.categoryMyListTab.Checked)
                    {
                        //マイリストタブが表示されている場合、1回読みなおす。
                        this.mainForm.ReloadContents();
                    }
                    else
                    {
                        this.mainForm.RefreshDetailView();
                    }
                }
                return;
            }
            else if (endCode == ProcessResult.Fail)
            {
                // 失敗したら元の値に戻す
                cardData.CopyFrom(orgCloneData);

                // 一覧の再読込
                this.mainForm.ReloadContents();
            }

        }

        /// <summary>
        /// ブックマークを変更する
        /// </summary>
        internal void EditBookmark()
        {
            // 選択項目に名刺データがなければ終了
            NameCardData cardData = this.mainForm.Current;
            if (cardData == null || cardData.MyCard)
            {
                return;
            }

            // 名刺データの退避
            NameCardData orgCloneData = cardData.Clone() as NameCardData;

            // Mirrors EditMyList with GroupKind.Bookmark, including the MyCard skip, the reload
            // when the my-list tab is checked, and rollback only on Fail.
            GroupMasterController controller = new GroupMasterController(this.mainForm, GroupKind.Bookmark);

            // 名刺データの編集
            ProcessResult endCode = controller.EditGroupRelation(this.mainForm.CurrentNameCardDatabaseModel, cardData);
            if (endCode == ProcessResult.Success)
            {
                if (this.CurrentViewMode == ViewMode.ListView)
                {
                    // 一覧のデータバインディングだけリセットする。
                    this.ResetListViewBindings(false);

                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    if (this.mainForm.categoryMyListTab.Checked)
                    {
                        //マイリストタブが表示されている場合、1回読みなおす。
                        this.mainForm.ReloadContents();
                    }
                    else
                    {
                        this.mainForm.RefreshDetailView();
                    }
                }
                return;
            }
            else if (endCode == ProcessResult.Fail)
            {
                // 失敗したら元の値に戻す
                cardData.CopyFrom(orgCloneData);

                // 一覧の再読込
                this.mainForm.ReloadContents();
            }
        }

        /// <summary>
        /// 自分の名刺の変更
        /// </summary>
        internal void EditMyCard()
        {
            //選択項目に名刺データがなければ終了
            NameCardData cardData = this.mainForm.Current;
            // Unlike the my-list and bookmark edits, a card already flagged MyCard is accepted
            // here, because this call flips the flag.
            if (cardData == null)
            {
                return;
            }

            //名刺データの退避
            NameCardData orgCloneData = cardData.Clone() as NameCardData;

            //名刺データの編集
            NameCardController controller = new NameCardController(this.mainForm);
            // The controller receives the negated flag. A card with MyCard true is asked to become
            // false, and one with false is asked to become true.
            ProcessResult endCode = controller.EditMyCard(this.mainForm.CurrentNameCardDatabaseModel, cardData, !cardData.MyCard);
            // Any result other than Success, not only Fail, copies the clone back and reloads the
            // contents.
            if (endCode == ProcessResult.Success)
            {
                // Outside list view, in category view or Unknown alike, the category name-card
                // container's current item resets its card data before the detail view refreshes.
                // That current item is used without a null check.
                switch (this.CurrentViewMode)
                {
                    case ViewMode.ListView:
                        // 一覧のデータバインディングだけリセットする。
                        this.ResetListViewBindings(false);
                        this.mainForm.RefreshDetailView();
                        break;
                    // カテゴリ上の名刺一覧ビューの場合はそちらを再描画
                    default:
                        this.mainForm.categoryNameCatdContainer.Current.ResetNameCardData();
                        this.mainForm.RefreshDetailView();
                        break;
                }
            }
            else
            {
                //失敗したら元の値に戻す
                cardData.CopyFrom(orgCloneData);

                //一覧の再読込
                this.mainForm.ReloadContents();
            }
        }

        /// <summary>
        /// Steps run in this order: delete through the controller, rebind the list rows if list
        /// view is showing, refresh the detail view, then redraw the card image. An exception from
        /// any step skips the rest and is shown through MessagePopup with the main form as owner.
        /// </summary>
        internal void deleteBackImageEventHandler(object sender, EventArgs e)
        {
            try
            {
                //名刺の背景削除
                NameCardController controller = new NameCardController(this.mainForm);
                controller.DeleteBackImage(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current);

                if (CurrentViewMode == ViewMode.ListView)
                {
                    //一覧のみメタデータを変更
                    ResetListViewBindings(false);
                }

                //今開いている詳細ビューを更新する
                this.mainForm.RefreshDetailView();

                //背景を再描画
                this.mainForm.RefreshNameCardImage(true);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Same sequence and error handling as the back-image deletion, with the freehand memo
        /// removed instead.
        /// </summary>
        internal void deleteFreeHandMemoEventHandler(object sender, EventArgs e)
        {
            try
            {
                //フリーハンドメモ削除
                NameCardController controller = new NameCardController(this.mainForm);
                controller.DeleteFreeHandMemo(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current);

                if (CurrentViewMode == ViewMode.ListView)
                {
                    //一覧のみメタデータを変更
                    ResetListViewBindings(false);
                }

                //今開いている詳細ビューを更新する
                this.mainForm.RefreshDetailView();

                //名刺画像を再描画
                this.mainForm.RefreshNameCardImage(true);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// ドロップダウンメニューで選択できるアイテムを有効にする。
        /// </summary>
        protected void toolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Re-enables every item of the closed menu and of its direct sub-menus, two levels
            // deep; items nested further down keep their current state. A sender that is not a
            // ToolStripMenuItem is ignored.
            try
            {
                ToolStripMenuItem parentItem = sender as ToolStripMenuItem;
                if (parentItem != null)
                {
                    foreach (ToolStripItem item in parentItem.DropDownItems)
                    {
                        item.Enabled = true;

                        // Only drop-down items carry their own DropDownItems, so plain items are
                        // enabled without descending further.
                        if (item is ToolStripDropDownItem)
                        {
                            foreach (ToolStripItem childItem in ((ToolStripDropDownItem)item).DropDownItems)
                            {
                                childItem.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        //保存されている名刺データに差し替えたものを返す
        protected List<NameCardData> ConvertToOrgList(List<NameCardData> cloneList)
        {
            // For each clone, scans the stored list for the first card with the same NameCardId
            // and adds that stored object. Clones with no match are dropped, and the order follows
            // cloneList. For example, clones with ids 5, 9, 5 against stored cards 5 and 7 give
            // the stored 5 twice. The work grows as clones times stored cards.
            List<NameCardData> list = new List<NameCardData>();
            List<NameCardData> orgList = this.mainForm.CurrentNameCardDatabaseModel.GetNameCardList();

            foreach (NameCardData clone in cloneList)
            {
                foreach (NameCardData org in orgList)
                {
                    if (clone.NameCardId == org.NameCardId)
                    {
                        list.Add(org);
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 名刺一覧のバインディングをViewのみリセットする。
        /// </summary>
        /// <param name="schemeChanged">列の設定が変わったらtrue、無名or背景の有無のみ、または別のデバイスに切り替えただけはfalse。</param>
        protected void ResetListViewBindings(bool schemeChanged)
        {
            // スクロール関連情報を控える
            int currentRowIndex = -1;
            // The current cell and scroll state are saved before rebinding so the user's place can
            // be put back afterwards; -1 marks that there was no current cell.
            int currentColumnIndex = -1;
            if (this.mainForm.listDataGridView.CurrentCell != null)
            {
                currentRowIndex = this.mainForm.listDataGridView.CurrentCell.RowIndex;
                currentColumnIndex = this.mainForm.listDataGridView.CurrentCell.ColumnIndex;
            }
            // The first displayed row index is -1 when no row is shown, and that skips the scroll
            // restore below.
            int firstRowIndex = this.mainForm.listDataGridView.FirstDisplayedScrollingRowIndex;
            int firstColumnIndex = this.mainForm.listDataGridView.FirstDisplayedScrollingColumnIndex;
            int firstColumnHiddenWidth = this.mainForm.listDataGridView.FirstDisplayedScrollingColumnHiddenWidth;

            // The flag is static, so every handler instance sees it. It is raised only for the
            // rebinding loop and lowered in finally, so an exception while rebinding cannot leave
            // it raised.
            BaseEventHandler.skipListViewSort = true;
            try
            {
                // データのメタ情報設定を反映する。(カテゴリの再読込はスキップ)
                for (int i = 0; i < this.mainForm.nameCardDataBindingSource.Count; i++)
                {
                    // ResetItem for each index refreshes that row's displayed values in place
                    // without changing the item set; Count is read again on each pass.
                    this.mainForm.nameCardDataBindingSource.ResetItem(i);
                }

                // 全面再描画
                this.mainForm.listDataGridView.Invalidate();
            }
            finally
            {
                BaseEventHandler.skipListViewSort = false;
            }

            // スクロール関連情報を復元する。
            if (currentColumnIndex >= 0 && currentRowIndex >= 0)
            {
                // The saved indexes are reused as they are, so the grid must still have at least
                // that many rows and columns after the rebinding.
                this.mainForm.listDataGridView.CurrentCell = this.mainForm.listDataGridView[currentColumnIndex, currentRowIndex];
            }

            if (firstRowIndex >= 0)
            {
                // The first displayed row and column are restored first, then the pixels of that
                // column that had been scrolled out of view are added back. For example, a hidden
                // width of 40 moves the horizontal offset 40 pixels past the column's start, as
                // before the refresh.
                this.mainForm.listDataGridView.FirstDisplayedScrollingRowIndex = firstRowIndex;
                this.mainForm.listDataGridView.FirstDisplayedScrollingColumnIndex = firstColumnIndex;
                if (firstColumnHiddenWidth >= 0)
                {
                    this.mainForm.listDataGridView.HorizontalScrollingOffset += firstColumnHiddenWidth;
                }
            }
        }

        #endregion
    }
}
