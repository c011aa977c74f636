/*
 * Holds the main window's state and control references: the currently selected name card, the
 * loaded name card database model, and two accessors that collect the cards a user has picked in
 * the list view or the category view. Assigning Current runs a fixed refresh sequence for the
 * image, the detail view and the color detail page. Assigning CurrentNameCardDatabaseModel
 * disposes the model held before, clears Current, and either raises the database-changed handling
 * with layout suspended or falls through to ReloadContents. The selection accessors read live
 * controls and only return data for the view whose toggle button is checked.
 */
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.DetailView;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Forms.Main.ToolBar;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        public static MainForm Instance { get; private set; }

        /// <summary>
        /// Backing field for Current; null means no card is selected. Write it through Current
        /// rather than directly, or the image and detail refresh in OnCurrentNameCardDataChanged
        /// will not run.
        /// </summary>
        NameCardData currentNameCardData = null;
        /// <summary>
        /// 現在選択中のデータ
        /// </summary>
        public NameCardData Current
        {
            // Returns the field as is, so callers must handle null when nothing is selected or
            // after the database model has been replaced.
            get { return currentNameCardData; }
            // Assigning a value equal to the current one by != does nothing, so repeated
            // assignments of the same card do not trigger redundant redraws.
            set
            {
                // The comparison uses the != operator on NameCardData, so null to null and
                // same-card assignments are both no-ops.
                if (currentNameCardData != value)
                {
                    // The field is updated before the change handler runs, so the refresh methods
                    // called from it see the new card through Current.
                    currentNameCardData = value;
                    // Raised only after a real change; assigning null from a non-null card also
                    // lands here, which is how the views get reset.
                    OnCurrentNameCardDataChanged();
                }
            }
        }
        /// <summary>
        /// 現在選択中のデータが変化した時に呼ばれるメソッド
        /// </summary>
        void OnCurrentNameCardDataChanged()
        {
            // Runs first of the three refresh steps; the detail view and the color detail page are
            // refreshed only after the image, in this fixed order.
            RefreshNameCardImage(true);
            // Rebuilds the detail display for the card now held in Current, which may be null.
            RefreshDetailView();
            // Last step, so the color detail page is cleared after the new card's details are in
            // place.
            ClearColorDetailPage();
        }

        /// <summary>
        /// リスト表示でユーザーが選択したデータを取得
        /// </summary>
        public List<NameCardData> SelectedRowData
        {
            // Builds a new list on each read, so callers may keep or modify the result without
            // affecting the grid.
            get
            {
                // Only answers while the list view toggle is checked; in category view the grid's
                // selection is not considered current.
                if (changeToListViewButton.Checked == false)
                {
                    // Returns null, not an empty list, unlike SelectedCategoryData, so callers
                    // must check for null before iterating.
                    return null;
                }
                /// 選択されたデータの返却用
                var result = new List<NameCardData>();

                /// 選択されている行を取得
                /// 選択されている行の数分回す
                foreach (DataGridViewRow row in listDataGridView.SelectedRows)
                {
                    ///  名刺のデータとしてデータを取得
                    var data = row.DataBoundItem as NameCardData;

                    /// 選択されたデータ一覧にデータを追加
                    if (data != null)
                    {
                        // Rows whose DataBoundItem is null or not a NameCardData are skipped, so
                        // the count can be lower than SelectedRows.Count; with no selected rows
                        // the result is an empty list.
                        result.Add(data);
                    }
                }

                /// 選択されたデータを返却
                return result;
            }
        }

        /// <summary>
        /// カテゴリ表示でユーザーが選択したデータを取得
        /// </summary>
        public List<NameCardData> SelectedCategoryData
        {
            // Builds a fresh list on every read by walking the category container's child
            // controls.
            get
            {
                // Returns an empty list, not null, while the category view toggle is unchecked, so
                // callers can iterate without a null check.
                if (changeToCategoryViewButton.Checked == false)
                {
                    // A new empty list each time, so a caller adding to it cannot affect later
                    // reads.
                    return new List<NameCardData>();
                }

                /// 名刺一覧FlowLayoutPanelの取得
                var ctrl1 = categoryNameCatdContainer.Controls[0] as FlowLayoutPanel;

                /// 名刺一覧FlowLayoutPanelが取得できなかったら、空配列を返却
                if (ctrl1 == null)
                {
                    // Reached when the container's first child is not a FlowLayoutPanel. The
                    // indexer above needs at least one child control to exist; this check only
                    // covers a first child of another type.
                    return new List<NameCardData>();
                }

                /// 選択中の名刺一覧の返却用
                var list = new List<NameCardData>();

                /// 選択中の名刺一覧を取得する
                foreach (Control ctrl in ctrl1.Controls)
                {
                    // The as cast lets other kinds of child controls sit in the panel; they are
                    // ignored rather than causing an exception.
                    var ctrl2 = ctrl as CategoryNameCardNode;
                    // Only CategoryNameCardNode controls carry a NameCardData and a Selected flag,
                    // so only they are considered.
                    if (ctrl2 != null)
                    {
                        /// ユーザーが選択した場合は、リストに登録
                        if (ctrl2.Selected == true)
                        {
                            // Cards are added in the panel's control order, not in the order the
                            // user selected them.
                            list.Add(ctrl2.NameCardData);
                        }
                    }
                }

                /// 選択中の名刺一覧を返却
                return list;
            }
        }

        /// <summary>
        /// The form owns this model: the setter disposes the previous instance before taking the
        /// new one, so other code must not keep using a model after it has been replaced here.
        /// </summary>
        private NameCardDatabaseModel currentNameCardDatabaseModel;

        /// <summary>
        /// 読込中の名刺データベースへのモデル情報
        /// </summary>
        internal NameCardDatabaseModel CurrentNameCardDatabaseModel
        {
            // May return null when no database is loaded or after null has been assigned.
            get { return currentNameCardDatabaseModel; }
            // Every assignment disposes the old model first, so assigning a new model always
            // releases the one held before.
            set
            {
                // Disposal happens before the comparison below, so the old model is released
                // whatever the new value is.
                if (currentNameCardDatabaseModel != null)
                {
                    // Releases whatever the model holds before the reference is dropped.
                    currentNameCardDatabaseModel.Dispose();
                    // Clearing the field here means the comparison below runs against null.
                    currentNameCardDatabaseModel = null;
                }

                // Since the field was cleared above, this test is true exactly when a non-null
                // model is being assigned.
                if (currentNameCardDatabaseModel != value)
                {
                    if (currentNameCardDatabaseModel == null || value == null
                        || currentNameCardDatabaseModel.RootPath != value.RootPath || currentNameCardDatabaseModel.BoxId != value.BoxId)
                    {
                        // Layout of the detail tab panel is suspended so the reset of Current and
                        // the database-changed handling do not trigger repeated relayouts while
                        // controls change.
                        detailTextTabPanel.SuspendLayout();
                        // The new model is stored before Current is cleared, so handlers run by
                        // the next two steps see the new database.
                        currentNameCardDatabaseModel = value;
                        // Clearing Current through the property runs OnCurrentNameCardDataChanged
                        // when a card was selected, so the image and detail views drop the
                        // previous database's card.
                        this.Current = null;
                        // Runs after Current is null and the new model is stored, so the
                        // database-changed handling starts from an empty selection.
                        OnCurrentNameCardDatabaseChanged();
                        // Resumes layout suspended above and applies the pending layout once.
                        detailTextTabPanel.ResumeLayout();
                        // Forces a repaint of the panel after the batched changes.
                        detailTextTabPanel.Invalidate();
                        // This branch ends here, so ReloadContents is not called when a new model
                        // is assigned.
                        return;
                    }
                }
                else
                {
                    // Assigning null leaves the form with no database, so the empty-state display
                    // is produced by the same handler used for a new model; Current is not cleared
                    // on this path.
                    if (value == null)
                    {
                        // 見た目上、何も読み込まれてない場合の表示を行う
                        OnCurrentNameCardDatabaseChanged();
                    }
                }

                // Reached when null is assigned; runs after the empty-state handling above.
                ReloadContents();
            }
        }

        /// <summary>
        /// Created empty at construction, so it is never null when first read.
        /// </summary>
        private List<BaseEventHandler> eventHandlerList = new List<BaseEventHandler>();

        /// <summary>
        /// Typed as IContainer; no component is added to it here.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The global:: prefix makes each type name resolve from the root namespace; without it,
        /// names such as ListView inside this namespace would bind to the
        /// LansaNo.Briterel.Common.Forms.Main.ListView namespace imported above.
        /// </summary>
        internal global::System.Windows.Forms.MenuStrip menuStrip;

        internal global::System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SSplitContainer baseSplitContainer;

        internal global::System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SSplitContainer rightSplitContainer;

        internal global::System.Windows.Forms.Label borderLabel6;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton detailToggleButton;

        internal global::System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem changeViewLayoutToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem changeToListViewToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem changeToCategoryViewToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importDataToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importCsvExcelToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importImageFileToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        internal global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        internal global::System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        internal global::System.Windows.Forms.ToolStripMenuItem selectListViewColumnToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem switchSideBarVisibleToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem searchByDuplicationToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem filterByBookmarkToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem showHelpToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

        internal global::System.Windows.Forms.ToolStripMenuItem confirmSoftwareUpdateToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem aboutApplicationToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel categoryTabPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryCompanyTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryNameTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryUpdateTimeTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryCreateTimeTab;

        internal global::System.Windows.Forms.BindingSource nameCardDataBindingSource;

        /// <summary>
        /// SelectedRowData reads SelectedRows from this grid and takes each row's DataBoundItem as
        /// a NameCardData.
        /// </summary>
        internal global::LansaNo.Briterel.Common.Forms.Main.ListView.ListDataGridView listDataGridView;

        internal global::System.Windows.Forms.Panel searchAreaPanel;

        internal global::System.Windows.Forms.PictureBox searchAreaPict;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBox searchKeywordTextBox;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox searchAreaStarButton;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox filterByBookmarkButton;

        /// <summary>
        /// Its Checked state gates SelectedRowData; while unchecked that property returns null.
        /// </summary>
        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton changeToListViewButton;

        /// <summary>
        /// Its Checked state gates SelectedCategoryData; while unchecked that property returns an
        /// empty list.
        /// </summary>
        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton changeToCategoryViewButton;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel categoryViewPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SSplitContainer categorySplitContainer;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel listViewPanel;

        internal global::System.Windows.Forms.ContextMenuStrip cardImageContextMenuStrip;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardImageChangeToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem frontImageChangeToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem backImageChangeToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardReverseToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem backImageDeleteToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailBasePanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SSplitContainer detailSplitContainer;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailImagePictureBox detailImagePictureBox;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailImageOperationPanel;

        internal global::System.Windows.Forms.PictureBox detailZoomMin;

        internal global::System.Windows.Forms.PictureBox detailZoomMax;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SVTrackBar detailImageZoomTrackBar;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton detailImageRotateButton;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton detailImageReverceButton;

        /// <summary>
        /// Its layout is suspended, resumed and invalidated around the switch to a new database
        /// model, so its child controls are laid out once after the reset.
        /// </summary>
        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailTextTabPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailTextTabPagePanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel tabPage1Catseye2Detail;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab1Container catseye2Tab1Container;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel tabPage2Catseye2Detail;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2Tab2Container catseye2Tab2Container;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel tabPage3Catseye2Detail;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab3Container catseye2Tab3Container;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel tabPage4Catseye2Detail;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab4Container catseye2Tab4Container;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton detailTabButton4;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton detailTabButton3;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton detailTabButton2;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton detailTabButton1;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel detailFramePanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel detailImageScrollPanel;

        internal global::System.Windows.Forms.ContextMenuStrip listEditContextMenuStrip;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditCutToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditCopyToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditPasteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditDeleteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditCompanyNameToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditNameCardMoveToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditNameCardCopyToolStripMenuItem;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn starDataGridViewCheckBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn myCardDataGridViewCheckBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn hasBackImageDataGridViewCheckBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn MyListString;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn BookmarkString;

        internal global::LansaNo.Briterel.Common.Forms.Main.ToolBar.ToolBarTitleLabel searchAreaDataName;

        internal global::LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryThumbnailScrollPanel categoryThumbnailScrollPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton categoryRightTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton categoryLeftTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryMyListTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryCoyoteCreateDateTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryCoyoteFavoriteTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryCoyoteGroupTab;

        internal global::LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryThumbnailContainer categoryThumbnailContainer;

        internal global::System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel categoryNameCardOperatePanel;

        internal global::System.Windows.Forms.PictureBox minNameCardPictureBox;

        internal global::System.Windows.Forms.PictureBox maxNamecardPictureBox;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SHTrackBar categoryhTrackBar;

        /// <summary>
        /// SelectedCategoryData expects its first child control to be a FlowLayoutPanel holding
        /// CategoryNameCardNode controls; other layouts yield an empty selection.
        /// </summary>
        internal global::LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryNameCardContainer categoryNameCatdContainer;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel CategoryNameCardPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SLabel categoryNameLabel;

        internal global::System.Windows.Forms.ContextMenuStrip nameCardContextMenuStrip;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardCutTtoolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardCopyToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardPasteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardStarToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardDeleteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardSelectMylistToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem nameCardDeleteMylistToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importToLibraryToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importPcContiPictDataToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importCatseyeDataToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem backupStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem createBackupToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem backupDevelopStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem confirmBackupStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem editLibraryToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton calendarButton;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel sideBarScrollPanel;

        internal global::System.Windows.Forms.Panel contentsPanel;

        internal global::LansaNo.Briterel.Common.Forms.Main.CaracalView.CaracalViewPanel caracalViewPanel;

        internal global::System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem caracalTutorialToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem briterelTutorialToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryDuplicateTab;

        internal global::System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch
        /// these controls without marshalling.
        /// </summary>
        internal global::System.Windows.Forms.Timer timer;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SPanel sideBarBottomPanel;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton settingsImageButton;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton createStockImageButton;

        internal global::System.Windows.Forms.ContextMenuStrip createStockContextMenuStrip;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SScrollPanel tabPage1CoyoteDetail;

        internal global::LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCoyoteTabContainer coyoteTabContainer;

        internal global::System.Windows.Forms.Panel detailTabPanel;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditDeleteBackImageToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripSeparator listEditToolStripSeparator;

        internal global::System.Windows.Forms.Panel sideBarPanel;

        internal global::System.Windows.Forms.ToolStripMenuItem imageRotateToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem rotateImage90ToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem rotateImage180ToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem addNetworkDeviceToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton detailTabButton5;

        internal global::System.Windows.Forms.ToolStripMenuItem caracalLanUsageToolStripMenuItem;

        internal global::System.Windows.Forms.Panel categoryNameCardPagingPanel;

        internal global::System.Windows.Forms.LinkLabel pagingNextLinkLabel;

        internal global::System.Windows.Forms.LinkLabel pagingPrevLinkLabel;

        /// <summary>
        /// Private, unlike most fields here, so only code inside MainForm's partial class parts can
        /// reach this label and the two fields after it.
        /// </summary>
        private global::System.Windows.Forms.Label label2;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.PictureBox loadingImagePictureBox;

        /// <summary>
        /// Internal like the surrounding fields, so any type in this assembly can reach it through
        /// a MainForm reference.
        /// </summary>
        internal global::System.Windows.Forms.Panel loadingPanel;

        internal global::System.Windows.Forms.Label loadingPercentLabel;

        internal global::System.Windows.Forms.LinkLabel pagingLinkLabel5;

        internal global::System.Windows.Forms.LinkLabel pagingLinkLabel4;

        internal global::System.Windows.Forms.LinkLabel pagingLinkLabel3;

        internal global::System.Windows.Forms.LinkLabel pagingLinkLabel2;

        internal global::System.Windows.Forms.LinkLabel pagingLinkLabel1;

        internal global::System.Windows.Forms.LinkLabel pagingLastLinkLabel;

        internal global::System.Windows.Forms.LinkLabel pagingFirstLinkLabel;

        internal global::System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem autoGroupClassifyToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox searchUnclassifiedButton;

        internal global::System.Windows.Forms.ToolStripSeparator hiddenToolStripSeparator;

        internal global::System.Windows.Forms.ToolStripMenuItem exportLogToolStripMenuItem;

        /// <summary>
        /// A check box column, while the columns around it are text-box columns.
        /// </summary>
        internal global::System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn starStringDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn companyNameDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn companyNameKanaDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn nameDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn nameKanaDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn departmentDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn titleDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn zipCode1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn address1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn zipCode2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn address2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel3DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax3DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn url1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn url2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn mail1DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn mail2DataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn createTimeDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn memoDataGridViewTextBoxColumn;

        /// <summary>
        /// Declared without the global:: prefix; it still resolves because no namespace nested here
        /// is named System.
        /// </summary>
        internal System.Windows.Forms.DataGridViewTextBoxColumn bookmarkStringDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn enabledDataGridViewCheckBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn myListStringDataGridViewTextBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn hasBackImageStringDataGridViewTextBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn hasFreeHandMemoDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn contactTimeDataGridViewtextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn updateTimeDataGridViewTextBoxColumn;

        internal System.Windows.Forms.DataGridViewTextBoxColumn myCardStringDataGridViewTextBoxColumn;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn displayOrderDataGridViewTextBoxColumn;

        /// <summary>
        /// A radio button column type, while the columns around it use text-box column types.
        /// </summary>
        internal LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn sendTargetDataGridViewCheckBoxColumn;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn CoyoteRowName;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn CoyoteGroupName;

        internal global::System.Windows.Forms.DataGridViewTextBoxColumn CoyoteCreateDateNumberName;

        internal global::LansaNo.Briterel.Common.Windows.Forms.STabButton categoryContactTimeTab;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton detailImageFreeHandMemoButton;

        internal global::System.Windows.Forms.ToolStripMenuItem deleteFreeHandMemoToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem listEditDeleteFreeHandMemoToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem changeFreeHandMemoBackgroundToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem freeHandMemoBackgroundWhiteToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem freeHandMemoBackgroundFrontToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem freeHandMemoBackgroundBackToolStripMenuItem;

        internal global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        internal global::System.Windows.Forms.ToolStripMenuItem useOcelotStripMenuItem;

        internal global::System.Windows.Forms.ToolStripMenuItem importDmsDataToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton exportDmsImageButton;

        internal global::System.Windows.Forms.ToolStripMenuItem exportDmsToolStripMenuItem;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SImageButton addCategoryTabImageButton;

        /// <summary>
        /// Internal like the other menu items, so code elsewhere in the assembly can enable, hide
        /// or wire it through a MainForm reference.
        /// </summary>
        internal global::System.Windows.Forms.ToolStripMenuItem importSdnDataToolStripMenuItem;
    }
}
