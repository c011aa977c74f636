using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;


namespace LansaNo.Briterel.Common.Forms.Main
{
    public partial class MainForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importImageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCsvExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPcContiPictDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCatseyeDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDmsDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSdnDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDevelopStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmBackupStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeViewLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToListViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToCategoryViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectListViewColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchSideBarVisibleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchByDuplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterByBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addNetworkDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useOcelotStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caracalTutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.briterelTutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caracalLanUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.confirmSoftwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiddenToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nameCardCutTtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardSelectMylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardDeleteMylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageRotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateImage90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateImage180ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoGroupClassifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listEditCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.listEditDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditDeleteBackImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditDeleteFreeHandMemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditCompanyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditNameCardMoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEditNameCardCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cardImageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nameCardImageChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frontImageChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backImageChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameCardReverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFreeHandMemoBackgroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeHandMemoBackgroundWhiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeHandMemoBackgroundFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeHandMemoBackgroundBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backImageDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFreeHandMemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.starDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myCardDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasBackImageDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MyListString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookmarkString = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.baseSplitContainer = new LansaNo.Briterel.Common.Windows.Forms.SSplitContainer();
            this.sideBarScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.sideBarPanel = new System.Windows.Forms.Panel();
            this.sideBarBottomPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.settingsImageButton = new SImageButton();
            this.createStockImageButton = new SImageButton();
            this.contentsPanel = new System.Windows.Forms.Panel();
            this.rightSplitContainer = new LansaNo.Briterel.Common.Windows.Forms.SSplitContainer();
            this.categoryViewPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.categorySplitContainer = new LansaNo.Briterel.Common.Windows.Forms.SSplitContainer();
            this.categoryThumbnailScrollPanel = new LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryThumbnailScrollPanel();
            this.calendarButton = new SImageButton();
            this.categoryThumbnailContainer = new LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryThumbnailContainer();
            this.categoryTabPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.categoryDuplicateTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryLeftTab = new SImageButton();
            this.categoryRightTab = new SImageButton();
            this.categoryCoyoteCreateDateTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryCoyoteFavoriteTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryCoyoteGroupTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryMyListTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryUpdateTimeTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryContactTimeTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryCreateTimeTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryNameTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.categoryCompanyTab = new LansaNo.Briterel.Common.Windows.Forms.STabButton();
            this.addCategoryTabImageButton = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.CategoryNameCardPanel = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.categoryNameCatdContainer = new LansaNo.Briterel.Common.Forms.Main.CategoryView.CategoryNameCardContainer();
            this.categoryNameCardPagingPanel = new System.Windows.Forms.Panel();
            this.pagingLastLinkLabel = new System.Windows.Forms.LinkLabel();
            this.pagingFirstLinkLabel = new System.Windows.Forms.LinkLabel();
            this.pagingLinkLabel5 = new System.Windows.Forms.LinkLabel();
            this.pagingLinkLabel4 = new System.Windows.Forms.LinkLabel();
            this.pagingLinkLabel3 = new System.Windows.Forms.LinkLabel();
            this.pagingLinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pagingLinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pagingNextLinkLabel = new System.Windows.Forms.LinkLabel();
            this.pagingPrevLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.categoryNameCardOperatePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.categoryNameLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.minNameCardPictureBox = new System.Windows.Forms.PictureBox();
            this.maxNamecardPictureBox = new System.Windows.Forms.PictureBox();
            this.categoryhTrackBar = new LansaNo.Briterel.Common.Windows.Forms.SHTrackBar();
            this.listViewPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.listDataGridView = new LansaNo.Briterel.Common.Forms.Main.ListView.ListDataGridView();
            this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.starStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyNameDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.companyNameKanaDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.nameKanaDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.departmentDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.zipCode1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.address1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.zipCode2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.address2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.tel1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.tel2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.tel3DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.fax1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.fax2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.fax3DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.url1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.url2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.mail1DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.mail2DataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.createTimeDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.memoDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.bookmarkStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabledDataGridViewCheckBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.myListStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasBackImageStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasFreeHandMemoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactTimeDataGridViewtextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.updateTimeDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.myCardStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayOrderDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.sendTargetDataGridViewCheckBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn();
            this.CoyoteRowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoyoteGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoyoteCreateDateNumberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.borderLabel6 = new System.Windows.Forms.Label();
            this.detailPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.detailBasePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.detailSplitContainer = new LansaNo.Briterel.Common.Windows.Forms.SSplitContainer();
            this.detailFramePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.detailImageScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.detailImagePictureBox = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailImagePictureBox();
            this.detailImageOperationPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.detailImageFreeHandMemoButton = new SImageButton();
            this.detailZoomMin = new System.Windows.Forms.PictureBox();
            this.detailZoomMax = new System.Windows.Forms.PictureBox();
            this.detailImageRotateButton = new SImageButton();
            this.detailImageReverceButton = new SImageButton();
            this.detailImageZoomTrackBar = new LansaNo.Briterel.Common.Windows.Forms.SVTrackBar();
            this.detailTextTabPanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.detailTextTabPagePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.tabPage1Catseye2Detail = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.catseye2Tab1Container = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab1Container();
            this.tabPage2Catseye2Detail = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.catseye2Tab2Container = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2Tab2Container();
            this.tabPage3Catseye2Detail = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.catseye2Tab3Container = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab3Container();
            this.tabPage4Catseye2Detail = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.catseye2Tab4Container = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCatseye2tab4Container();
            this.tabPage1CoyoteDetail = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.coyoteTabContainer = new LansaNo.Briterel.Common.Forms.Main.DetailView.DetailCoyoteTabContainer();
            this.detailTabPanel = new System.Windows.Forms.Panel();
            this.detailTabButton5 = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.detailTabButton4 = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.detailTabButton3 = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.detailTabButton2 = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.detailTabButton1 = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.detailToggleButton = new SImageButton();
            this.searchAreaPanel = new System.Windows.Forms.Panel();
            this.exportDmsImageButton = new SImageButton();
            this.searchUnclassifiedButton = new LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox();
            this.loadingPanel = new System.Windows.Forms.Panel();
            this.loadingImagePictureBox = new System.Windows.Forms.PictureBox();
            this.loadingPercentLabel = new System.Windows.Forms.Label();
            this.changeToCategoryViewButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.changeToListViewButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.searchKeywordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.searchAreaPict = new System.Windows.Forms.PictureBox();
            this.filterByBookmarkButton = new LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox();
            this.searchAreaStarButton = new LansaNo.Briterel.Common.Windows.Forms.SImageCheckBox();
            this.searchAreaDataName = new LansaNo.Briterel.Common.Forms.Main.ToolBar.ToolBarTitleLabel();
            this.caracalViewPanel = new LansaNo.Briterel.Common.Forms.Main.CaracalView.CaracalViewPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.createStockContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ClientAreaPanel.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.nameCardContextMenuStrip.SuspendLayout();
            this.listEditContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).BeginInit();
            this.cardImageContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseSplitContainer)).BeginInit();
            this.baseSplitContainer.Panel1.SuspendLayout();
            this.baseSplitContainer.Panel2.SuspendLayout();
            this.baseSplitContainer.SuspendLayout();
            this.sideBarScrollPanel.SuspendLayout();
            this.sideBarBottomPanel.SuspendLayout();
            this.contentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).BeginInit();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            this.categoryViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categorySplitContainer)).BeginInit();
            this.categorySplitContainer.Panel1.SuspendLayout();
            this.categorySplitContainer.Panel2.SuspendLayout();
            this.categorySplitContainer.SuspendLayout();
            this.categoryThumbnailScrollPanel.SuspendLayout();
            this.categoryTabPanel.SuspendLayout();
            this.CategoryNameCardPanel.SuspendLayout();
            this.categoryNameCardPagingPanel.SuspendLayout();
            this.categoryNameCardOperatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minNameCardPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxNamecardPictureBox)).BeginInit();
            this.listViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).BeginInit();
            this.detailPanel.SuspendLayout();
            this.detailBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).BeginInit();
            this.detailSplitContainer.Panel1.SuspendLayout();
            this.detailSplitContainer.Panel2.SuspendLayout();
            this.detailSplitContainer.SuspendLayout();
            this.detailFramePanel.SuspendLayout();
            this.detailImageScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailImagePictureBox)).BeginInit();
            this.detailImageOperationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailZoomMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailZoomMax)).BeginInit();
            this.detailTextTabPanel.SuspendLayout();
            this.detailTextTabPagePanel.SuspendLayout();
            this.tabPage1Catseye2Detail.SuspendLayout();
            this.tabPage2Catseye2Detail.SuspendLayout();
            this.tabPage3Catseye2Detail.SuspendLayout();
            this.tabPage4Catseye2Detail.SuspendLayout();
            this.tabPage1CoyoteDetail.SuspendLayout();
            this.detailTabPanel.SuspendLayout();
            this.searchAreaPanel.SuspendLayout();
            this.loadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingImagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchAreaPict)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ClientAreaPanel.Controls.Add(this.baseSplitContainer);
            this.ClientAreaPanel.Dock = DockStyle.None;
            this.ClientAreaPanel.Location = new Point(3, 57);
            this.ClientAreaPanel.Size = new Size(894, 540);
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = DockStyle.None;
            this.menuStrip.Font = new System.Drawing.Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip.ImageScalingSize = new Size(20, 20);
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new Point(3, 27);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip.Size = new Size(343, 26);
            this.menuStrip.TabIndex = 1;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.importDataToolStripMenuItem,
            this.exportDataToolStripMenuItem,
            this.exportDmsToolStripMenuItem,
            this.backupStripMenuItem,
            this.editLibraryToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.fileToolStripMenuItem.Size = new Size(81, 22);
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // importDataToolStripMenuItem
            // 
            this.importDataToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.importToLibraryToolStripMenuItem,
            this.importImageFileToolStripMenuItem,
            this.importCsvExcelToolStripMenuItem,
            this.importPcContiPictDataToolStripMenuItem,
            this.importCatseyeDataToolStripMenuItem,
            this.importDmsDataToolStripMenuItem,
            this.importSdnDataToolStripMenuItem});
            this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
            this.importDataToolStripMenuItem.Size = new Size(252, 22);
            this.importDataToolStripMenuItem.Text = "データ取り込み(&I)";
            // 
            // importToLibraryToolStripMenuItem
            // 
            this.importToLibraryToolStripMenuItem.Name = "importToLibraryToolStripMenuItem";
            this.importToLibraryToolStripMenuItem.Size = new Size(290, 22);
            this.importToLibraryToolStripMenuItem.Text = "ストックデータの取り込み";
            // 
            // importImageFileToolStripMenuItem
            // 
            this.importImageFileToolStripMenuItem.Name = "importImageFileToolStripMenuItem";
            this.importImageFileToolStripMenuItem.Size = new Size(290, 22);
            this.importImageFileToolStripMenuItem.Text = "画像データから取り込み";
            // 
            // importCsvExcelToolStripMenuItem
            // 
            this.importCsvExcelToolStripMenuItem.Name = "importCsvExcelToolStripMenuItem";
            this.importCsvExcelToolStripMenuItem.Size = new Size(290, 22);
            this.importCsvExcelToolStripMenuItem.Text = "CSV・Excelデータから取り込み";
            // 
            // importPcContiPictDataToolStripMenuItem
            // 
            this.importPcContiPictDataToolStripMenuItem.Name = "importPcContiPictDataToolStripMenuItem";
            this.importPcContiPictDataToolStripMenuItem.Size = new Size(290, 22);
            this.importPcContiPictDataToolStripMenuItem.Text = "PC一括名刺取り込みデータの取り込み";
            // 
            // importCatseyeDataToolStripMenuItem
            // 
            this.importCatseyeDataToolStripMenuItem.Name = "importCatseyeDataToolStripMenuItem";
            this.importCatseyeDataToolStripMenuItem.Size = new Size(290, 22);
            this.importCatseyeDataToolStripMenuItem.Text = "DNH10データの取り込み";
            // 
            // importDmsDataToolStripMenuItem
            // 
            this.importDmsDataToolStripMenuItem.Name = "importDmsDataToolStripMenuItem";
            this.importDmsDataToolStripMenuItem.Size = new Size(290, 22);
            this.importDmsDataToolStripMenuItem.Text = "DMSデータの取り込み";
            this.importDmsDataToolStripMenuItem.Visible = false;
            // 
            // importSdnDataToolStripMenuItem
            // 
            this.importSdnDataToolStripMenuItem.Name = "importSdnDataToolStripMenuItem";
            this.importSdnDataToolStripMenuItem.Size = new Size(290, 22);
            this.importSdnDataToolStripMenuItem.Text = "SHOTDOCS（SDNデータ）の取り込み";
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new Size(252, 22);
            this.exportDataToolStripMenuItem.Text = "データ書き出し(&E)";
            // 
            // exportDmsToolStripMenuItem
            // 
            this.exportDmsToolStripMenuItem.Name = "exportDmsToolStripMenuItem";
            this.exportDmsToolStripMenuItem.Size = new Size(252, 22);
            this.exportDmsToolStripMenuItem.Text = "モバイルストックの書き出し(&M)";
            this.exportDmsToolStripMenuItem.Visible = false;
            // 
            // backupStripMenuItem
            // 
            this.backupStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.createBackupToolStripMenuItem,
            this.backupDevelopStripMenuItem,
            this.confirmBackupStripMenuItem});
            this.backupStripMenuItem.Name = "backupStripMenuItem";
            this.backupStripMenuItem.Size = new Size(252, 22);
            this.backupStripMenuItem.Text = "バックアップ(&B)";
            // 
            // createBackupToolStripMenuItem
            // 
            this.createBackupToolStripMenuItem.Name = "createBackupToolStripMenuItem";
            this.createBackupToolStripMenuItem.Size = new Size(184, 22);
            this.createBackupToolStripMenuItem.Text = "バックアップの作成";
            // 
            // backupDevelopStripMenuItem
            // 
            this.backupDevelopStripMenuItem.Name = "backupDevelopStripMenuItem";
            this.backupDevelopStripMenuItem.Size = new Size(184, 22);
            this.backupDevelopStripMenuItem.Text = "バックアップの展開";
            // 
            // confirmBackupStripMenuItem
            // 
            this.confirmBackupStripMenuItem.Name = "confirmBackupStripMenuItem";
            this.confirmBackupStripMenuItem.Size = new Size(184, 22);
            this.confirmBackupStripMenuItem.Text = "バックアップの確認";
            // 
            // editLibraryToolStripMenuItem
            // 
            this.editLibraryToolStripMenuItem.Name = "editLibraryToolStripMenuItem";
            this.editLibraryToolStripMenuItem.Size = new Size(252, 22);
            this.editLibraryToolStripMenuItem.Text = "ライブラリの編集(&V)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(249, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(252, 22);
            this.exitToolStripMenuItem.Text = "終了(&X)";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator3,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator4});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.editToolStripMenuItem.Size = new Size(57, 22);
            this.editToolStripMenuItem.Text = "編集(&E)";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.undoToolStripMenuItem.Size = new Size(190, 22);
            this.undoToolStripMenuItem.Text = "元に戻す(&U)";
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.redoToolStripMenuItem.Size = new Size(190, 22);
            this.redoToolStripMenuItem.Text = "繰り返し(&R)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.BackColor = Color.Black;
            this.toolStripSeparator3.ForeColor = Color.White;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(187, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            this.cutToolStripMenuItem.Size = new Size(190, 22);
            this.cutToolStripMenuItem.Text = "切り取り(&T)";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.copyToolStripMenuItem.Size = new Size(190, 22);
            this.copyToolStripMenuItem.Text = "コピー(&C)";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.pasteToolStripMenuItem.Size = new Size(190, 22);
            this.pasteToolStripMenuItem.Text = "貼り付け(&P)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.BackColor = Color.Black;
            this.toolStripSeparator4.ForeColor = Color.White;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(187, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.changeViewLayoutToolStripMenuItem,
            this.selectListViewColumnToolStripMenuItem,
            this.switchSideBarVisibleToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.viewToolStripMenuItem.Size = new Size(58, 22);
            this.viewToolStripMenuItem.Text = "表示(&V)";
            // 
            // changeViewLayoutToolStripMenuItem
            // 
            this.changeViewLayoutToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.changeToListViewToolStripMenuItem,
            this.changeToCategoryViewToolStripMenuItem});
            this.changeViewLayoutToolStripMenuItem.Name = "changeViewLayoutToolStripMenuItem";
            this.changeViewLayoutToolStripMenuItem.Size = new Size(238, 22);
            this.changeViewLayoutToolStripMenuItem.Text = "表示方法の変更(&D)";
            // 
            // changeToListViewToolStripMenuItem
            // 
            this.changeToListViewToolStripMenuItem.Name = "changeToListViewToolStripMenuItem";
            this.changeToListViewToolStripMenuItem.Size = new Size(148, 22);
            this.changeToListViewToolStripMenuItem.Text = "リスト表示";
            // 
            // changeToCategoryViewToolStripMenuItem
            // 
            this.changeToCategoryViewToolStripMenuItem.AccessibleRole = AccessibleRole.WhiteSpace;
            this.changeToCategoryViewToolStripMenuItem.Checked = true;
            this.changeToCategoryViewToolStripMenuItem.CheckState = CheckState.Checked;
            this.changeToCategoryViewToolStripMenuItem.Name = "changeToCategoryViewToolStripMenuItem";
            this.changeToCategoryViewToolStripMenuItem.Size = new Size(148, 22);
            this.changeToCategoryViewToolStripMenuItem.Text = "カテゴリ表示";
            // 
            // selectListViewColumnToolStripMenuItem
            // 
            this.selectListViewColumnToolStripMenuItem.Name = "selectListViewColumnToolStripMenuItem";
            this.selectListViewColumnToolStripMenuItem.Size = new Size(238, 22);
            this.selectListViewColumnToolStripMenuItem.Text = "列の表示と非表示(&N)";
            // 
            // switchSideBarVisibleToolStripMenuItem
            // 
            this.switchSideBarVisibleToolStripMenuItem.Name = "switchSideBarVisibleToolStripMenuItem";
            this.switchSideBarVisibleToolStripMenuItem.Size = new Size(238, 22);
            this.switchSideBarVisibleToolStripMenuItem.Text = "サイドバーの表示と非表示(&S)";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.F5));
            this.refreshToolStripMenuItem.Size = new Size(238, 22);
            this.refreshToolStripMenuItem.Text = "最新の情報に更新(&R)";
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.searchByDuplicationToolStripMenuItem,
            this.filterByBookmarkToolStripMenuItem,
            this.toolStripSeparator1,
            this.addNetworkDeviceToolStripMenuItem,
            this.useOcelotStripMenuItem,
            this.optionToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.toolToolStripMenuItem.Size = new Size(70, 22);
            this.toolToolStripMenuItem.Text = "ツール(&T)";
            // 
            // searchByDuplicationToolStripMenuItem
            // 
            this.searchByDuplicationToolStripMenuItem.CheckOnClick = true;
            this.searchByDuplicationToolStripMenuItem.Name = "searchByDuplicationToolStripMenuItem";
            this.searchByDuplicationToolStripMenuItem.Size = new Size(250, 22);
            this.searchByDuplicationToolStripMenuItem.Text = "重複名刺の検索(&D)";
            // 
            // filterByBookmarkToolStripMenuItem
            // 
            this.filterByBookmarkToolStripMenuItem.Name = "filterByBookmarkToolStripMenuItem";
            this.filterByBookmarkToolStripMenuItem.Size = new Size(250, 22);
            this.filterByBookmarkToolStripMenuItem.Text = "しおりで絞り込む(&N)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(247, 6);
            // 
            // addNetworkDeviceToolStripMenuItem
            // 
            this.addNetworkDeviceToolStripMenuItem.Name = "addNetworkDeviceToolStripMenuItem";
            this.addNetworkDeviceToolStripMenuItem.Size = new Size(250, 22);
            this.addNetworkDeviceToolStripMenuItem.Text = "ネットワークデバイスの追加(&A)";
            // 
            // useOcelotStripMenuItem
            // 
            this.useOcelotStripMenuItem.Name = "useOcelotStripMenuItem";
            this.useOcelotStripMenuItem.Size = new Size(250, 22);
            this.useOcelotStripMenuItem.Text = "DA-1モバイルを利用する(&M)";
            this.useOcelotStripMenuItem.Visible = false;
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new Size(250, 22);
            this.optionToolStripMenuItem.Text = "オプション(&O)";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.showHelpToolStripMenuItem,
            this.tutorialToolStripMenuItem,
            this.toolStripSeparator8,
            this.confirmSoftwareUpdateToolStripMenuItem,
            this.aboutApplicationToolStripMenuItem,
            this.hiddenToolStripSeparator,
            this.exportLogToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.helpToolStripMenuItem.Size = new Size(71, 22);
            this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // showHelpToolStripMenuItem
            // 
            this.showHelpToolStripMenuItem.Name = "showHelpToolStripMenuItem";
            this.showHelpToolStripMenuItem.Size = new Size(203, 22);
            this.showHelpToolStripMenuItem.Text = "ヘルプの表示(&H)";
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.caracalTutorialToolStripMenuItem,
            this.briterelTutorialToolStripMenuItem,
            this.caracalLanUsageToolStripMenuItem});
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Size = new Size(203, 22);
            this.tutorialToolStripMenuItem.Text = "チュートリアル(&T)";
            // 
            // caracalTutorialToolStripMenuItem
            // 
            this.caracalTutorialToolStripMenuItem.Name = "caracalTutorialToolStripMenuItem";
            this.caracalTutorialToolStripMenuItem.Size = new Size(387, 22);
            this.caracalTutorialToolStripMenuItem.Text = "DNX100のかんたんな使い方(&X)";
            // 
            // briterelTutorialToolStripMenuItem
            // 
            this.briterelTutorialToolStripMenuItem.Name = "briterelTutorialToolStripMenuItem";
            this.briterelTutorialToolStripMenuItem.Size = new Size(387, 22);
            this.briterelTutorialToolStripMenuItem.Text = "デジタル名刺管理ソフト「DA-1」のかんたんな使い方(&A)";
            // 
            // caracalLanUsageToolStripMenuItem
            // 
            this.caracalLanUsageToolStripMenuItem.Name = "caracalLanUsageToolStripMenuItem";
            this.caracalLanUsageToolStripMenuItem.Size = new Size(387, 22);
            this.caracalLanUsageToolStripMenuItem.Text = "DNX100のLAN接続での使い方(&L)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(200, 6);
            // 
            // confirmSoftwareUpdateToolStripMenuItem
            // 
            this.confirmSoftwareUpdateToolStripMenuItem.Name = "confirmSoftwareUpdateToolStripMenuItem";
            this.confirmSoftwareUpdateToolStripMenuItem.Size = new Size(203, 22);
            this.confirmSoftwareUpdateToolStripMenuItem.Text = "アップデートの確認(&U)";
            // 
            // aboutApplicationToolStripMenuItem
            // 
            this.aboutApplicationToolStripMenuItem.Name = "aboutApplicationToolStripMenuItem";
            this.aboutApplicationToolStripMenuItem.Size = new Size(203, 22);
            this.aboutApplicationToolStripMenuItem.Text = "バージョン情報(&A)";
            // 
            // hiddenToolStripSeparator
            // 
            this.hiddenToolStripSeparator.Name = "hiddenToolStripSeparator";
            this.hiddenToolStripSeparator.Size = new Size(200, 6);
            this.hiddenToolStripSeparator.Visible = false;
            // 
            // exportLogToolStripMenuItem
            // 
            this.exportLogToolStripMenuItem.Name = "exportLogToolStripMenuItem";
            this.exportLogToolStripMenuItem.Size = new Size(203, 22);
            this.exportLogToolStripMenuItem.Text = "ログの書き出し";
            this.exportLogToolStripMenuItem.Visible = false;
            // 
            // nameCardContextMenuStrip
            // 
            this.nameCardContextMenuStrip.BackColor = Color.Black;
            this.nameCardContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.nameCardCutTtoolStripMenuItem,
            this.nameCardCopyToolStripMenuItem,
            this.nameCardPasteToolStripMenuItem,
            this.nameCardStarToolStripMenuItem,
            this.nameCardSelectMylistToolStripMenuItem,
            this.nameCardDeleteMylistToolStripMenuItem,
            this.imageRotateToolStripMenuItem,
            this.nameCardDeleteToolStripMenuItem,
            this.autoGroupClassifyToolStripMenuItem});
            this.nameCardContextMenuStrip.Name = "contextMenuStrip1";
            this.nameCardContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.nameCardContextMenuStrip.Size = new Size(173, 202);
            // 
            // nameCardCutTtoolStripMenuItem
            // 
            this.nameCardCutTtoolStripMenuItem.ForeColor = Color.White;
            this.nameCardCutTtoolStripMenuItem.Name = "nameCardCutTtoolStripMenuItem";
            this.nameCardCutTtoolStripMenuItem.Size = new Size(172, 22);
            this.nameCardCutTtoolStripMenuItem.Text = "切り取り";
            // 
            // nameCardCopyToolStripMenuItem
            // 
            this.nameCardCopyToolStripMenuItem.ForeColor = Color.White;
            this.nameCardCopyToolStripMenuItem.Name = "nameCardCopyToolStripMenuItem";
            this.nameCardCopyToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardCopyToolStripMenuItem.Text = "コピー";
            // 
            // nameCardPasteToolStripMenuItem
            // 
            this.nameCardPasteToolStripMenuItem.ForeColor = Color.White;
            this.nameCardPasteToolStripMenuItem.Name = "nameCardPasteToolStripMenuItem";
            this.nameCardPasteToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardPasteToolStripMenuItem.Text = "貼り付け";
            // 
            // nameCardStarToolStripMenuItem
            // 
            this.nameCardStarToolStripMenuItem.ForeColor = Color.White;
            this.nameCardStarToolStripMenuItem.Name = "nameCardStarToolStripMenuItem";
            this.nameCardStarToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardStarToolStripMenuItem.Text = "スターを付ける";
            // 
            // nameCardSelectMylistToolStripMenuItem
            // 
            this.nameCardSelectMylistToolStripMenuItem.ForeColor = Color.White;
            this.nameCardSelectMylistToolStripMenuItem.Name = "nameCardSelectMylistToolStripMenuItem";
            this.nameCardSelectMylistToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardSelectMylistToolStripMenuItem.Text = "マイリストの選択";
            // 
            // nameCardDeleteMylistToolStripMenuItem
            // 
            this.nameCardDeleteMylistToolStripMenuItem.ForeColor = Color.White;
            this.nameCardDeleteMylistToolStripMenuItem.Name = "nameCardDeleteMylistToolStripMenuItem";
            this.nameCardDeleteMylistToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardDeleteMylistToolStripMenuItem.Text = "マイリストから削除";
            // 
            // imageRotateToolStripMenuItem
            // 
            this.imageRotateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.rotateImage90ToolStripMenuItem,
            this.rotateImage180ToolStripMenuItem});
            this.imageRotateToolStripMenuItem.ForeColor = Color.White;
            this.imageRotateToolStripMenuItem.Name = "imageRotateToolStripMenuItem";
            this.imageRotateToolStripMenuItem.Size = new Size(172, 22);
            this.imageRotateToolStripMenuItem.Text = "画像の回転";
            // 
            // rotateImage90ToolStripMenuItem
            // 
            this.rotateImage90ToolStripMenuItem.Name = "rotateImage90ToolStripMenuItem";
            this.rotateImage90ToolStripMenuItem.Size = new Size(97, 22);
            this.rotateImage90ToolStripMenuItem.Text = "90°";
            // 
            // rotateImage180ToolStripMenuItem
            // 
            this.rotateImage180ToolStripMenuItem.Name = "rotateImage180ToolStripMenuItem";
            this.rotateImage180ToolStripMenuItem.Size = new Size(97, 22);
            this.rotateImage180ToolStripMenuItem.Text = "180°";
            // 
            // nameCardDeleteToolStripMenuItem
            // 
            this.nameCardDeleteToolStripMenuItem.ForeColor = Color.White;
            this.nameCardDeleteToolStripMenuItem.Name = "nameCardDeleteToolStripMenuItem";
            this.nameCardDeleteToolStripMenuItem.Size = new Size(172, 22);
            this.nameCardDeleteToolStripMenuItem.Text = "削除";
            // 
            // autoGroupClassifyToolStripMenuItem
            // 
            this.autoGroupClassifyToolStripMenuItem.ForeColor = Color.White;
            this.autoGroupClassifyToolStripMenuItem.Name = "autoGroupClassifyToolStripMenuItem";
            this.autoGroupClassifyToolStripMenuItem.Size = new Size(172, 22);
            this.autoGroupClassifyToolStripMenuItem.Text = "グループの再振り分け";
            // 
            // listEditContextMenuStrip
            // 
            this.listEditContextMenuStrip.BackColor = Color.Black;
            this.listEditContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.listEditCutToolStripMenuItem,
            this.listEditCopyToolStripMenuItem,
            this.listEditPasteToolStripMenuItem,
            this.listEditToolStripSeparator,
            this.listEditDeleteToolStripMenuItem,
            this.listEditDeleteBackImageToolStripMenuItem,
            this.listEditDeleteFreeHandMemoToolStripMenuItem,
            this.listEditCompanyNameToolStripMenuItem,
            this.listEditNameCardMoveToolStripMenuItem,
            this.listEditNameCardCopyToolStripMenuItem,
            this.checkAllToolStripMenuItem});
            this.listEditContextMenuStrip.Name = "listEditContextMenuStrip";
            this.listEditContextMenuStrip.Size = new Size(221, 230);
            // 
            // listEditCutToolStripMenuItem
            // 
            this.listEditCutToolStripMenuItem.ForeColor = Color.White;
            this.listEditCutToolStripMenuItem.Name = "listEditCutToolStripMenuItem";
            this.listEditCutToolStripMenuItem.Size = new Size(220, 22);
            this.listEditCutToolStripMenuItem.Text = "切り取り";
            // 
            // listEditCopyToolStripMenuItem
            // 
            this.listEditCopyToolStripMenuItem.ForeColor = Color.White;
            this.listEditCopyToolStripMenuItem.Name = "listEditCopyToolStripMenuItem";
            this.listEditCopyToolStripMenuItem.Size = new Size(220, 22);
            this.listEditCopyToolStripMenuItem.Text = "コピー";
            // 
            // listEditPasteToolStripMenuItem
            // 
            this.listEditPasteToolStripMenuItem.ForeColor = Color.White;
            this.listEditPasteToolStripMenuItem.Name = "listEditPasteToolStripMenuItem";
            this.listEditPasteToolStripMenuItem.Size = new Size(220, 22);
            this.listEditPasteToolStripMenuItem.Text = "貼り付け";
            // 
            // listEditToolStripSeparator
            // 
            this.listEditToolStripSeparator.Name = "listEditToolStripSeparator";
            this.listEditToolStripSeparator.Size = new Size(217, 6);
            // 
            // listEditDeleteToolStripMenuItem
            // 
            this.listEditDeleteToolStripMenuItem.ForeColor = Color.White;
            this.listEditDeleteToolStripMenuItem.Name = "listEditDeleteToolStripMenuItem";
            this.listEditDeleteToolStripMenuItem.Size = new Size(220, 22);
            this.listEditDeleteToolStripMenuItem.Text = "名刺データの削除";
            // 
            // listEditDeleteBackImageToolStripMenuItem
            // 
            this.listEditDeleteBackImageToolStripMenuItem.ForeColor = Color.White;
            this.listEditDeleteBackImageToolStripMenuItem.Name = "listEditDeleteBackImageToolStripMenuItem";
            this.listEditDeleteBackImageToolStripMenuItem.Size = new Size(220, 22);
            this.listEditDeleteBackImageToolStripMenuItem.Text = "裏面画像の削除";
            // 
            // listEditDeleteFreeHandMemoToolStripMenuItem
            // 
            this.listEditDeleteFreeHandMemoToolStripMenuItem.ForeColor = Color.White;
            this.listEditDeleteFreeHandMemoToolStripMenuItem.Name = "listEditDeleteFreeHandMemoToolStripMenuItem";
            this.listEditDeleteFreeHandMemoToolStripMenuItem.Size = new Size(220, 22);
            this.listEditDeleteFreeHandMemoToolStripMenuItem.Text = "手描きメモの削除";
            // 
            // listEditCompanyNameToolStripMenuItem
            // 
            this.listEditCompanyNameToolStripMenuItem.ForeColor = Color.White;
            this.listEditCompanyNameToolStripMenuItem.Name = "listEditCompanyNameToolStripMenuItem";
            this.listEditCompanyNameToolStripMenuItem.Size = new Size(220, 22);
            this.listEditCompanyNameToolStripMenuItem.Text = "会社名の一括編集";
            // 
            // listEditNameCardMoveToolStripMenuItem
            // 
            this.listEditNameCardMoveToolStripMenuItem.ForeColor = Color.White;
            this.listEditNameCardMoveToolStripMenuItem.Name = "listEditNameCardMoveToolStripMenuItem";
            this.listEditNameCardMoveToolStripMenuItem.Size = new Size(220, 22);
            this.listEditNameCardMoveToolStripMenuItem.Text = "名刺データの移動";
            // 
            // listEditNameCardCopyToolStripMenuItem
            // 
            this.listEditNameCardCopyToolStripMenuItem.ForeColor = Color.White;
            this.listEditNameCardCopyToolStripMenuItem.Name = "listEditNameCardCopyToolStripMenuItem";
            this.listEditNameCardCopyToolStripMenuItem.Size = new Size(220, 22);
            this.listEditNameCardCopyToolStripMenuItem.Text = "名刺データのコピー";
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.ForeColor = Color.White;
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new Size(220, 22);
            this.checkAllToolStripMenuItem.Text = "選択した名刺にチェックを付ける";
            // 
            // nameCardDataBindingSource
            // 
            this.nameCardDataBindingSource.DataSource = typeof(NameCardData);
            // 
            // cardImageContextMenuStrip
            // 
            this.cardImageContextMenuStrip.BackColor = Color.Black;
            this.cardImageContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.nameCardImageChangeToolStripMenuItem,
            this.nameCardReverseToolStripMenuItem,
            this.changeFreeHandMemoBackgroundToolStripMenuItem,
            this.backImageDeleteToolStripMenuItem,
            this.deleteFreeHandMemoToolStripMenuItem});
            this.cardImageContextMenuStrip.Name = "cardImageContextMenuStrip";
            this.cardImageContextMenuStrip.Size = new Size(183, 114);
            // 
            // nameCardImageChangeToolStripMenuItem
            // 
            this.nameCardImageChangeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.frontImageChangeToolStripMenuItem,
            this.backImageChangeToolStripMenuItem});
            this.nameCardImageChangeToolStripMenuItem.Enabled = false;
            this.nameCardImageChangeToolStripMenuItem.Name = "nameCardImageChangeToolStripMenuItem";
            this.nameCardImageChangeToolStripMenuItem.Size = new Size(182, 22);
            this.nameCardImageChangeToolStripMenuItem.Text = "名刺画像の変更";
            // 
            // frontImageChangeToolStripMenuItem
            // 
            this.frontImageChangeToolStripMenuItem.Name = "frontImageChangeToolStripMenuItem";
            this.frontImageChangeToolStripMenuItem.Size = new Size(98, 22);
            this.frontImageChangeToolStripMenuItem.Text = "表面";
            // 
            // backImageChangeToolStripMenuItem
            // 
            this.backImageChangeToolStripMenuItem.Name = "backImageChangeToolStripMenuItem";
            this.backImageChangeToolStripMenuItem.Size = new Size(98, 22);
            this.backImageChangeToolStripMenuItem.Text = "裏面";
            // 
            // nameCardReverseToolStripMenuItem
            // 
            this.nameCardReverseToolStripMenuItem.Enabled = false;
            this.nameCardReverseToolStripMenuItem.Name = "nameCardReverseToolStripMenuItem";
            this.nameCardReverseToolStripMenuItem.Size = new Size(182, 22);
            this.nameCardReverseToolStripMenuItem.Text = "名刺画像の裏表変更";
            // 
            // changeFreeHandMemoBackgroundToolStripMenuItem
            // 
            this.changeFreeHandMemoBackgroundToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.freeHandMemoBackgroundWhiteToolStripMenuItem,
            this.freeHandMemoBackgroundFrontToolStripMenuItem,
            this.freeHandMemoBackgroundBackToolStripMenuItem});
            this.changeFreeHandMemoBackgroundToolStripMenuItem.Enabled = false;
            this.changeFreeHandMemoBackgroundToolStripMenuItem.Name = "changeFreeHandMemoBackgroundToolStripMenuItem";
            this.changeFreeHandMemoBackgroundToolStripMenuItem.Size = new Size(182, 22);
            this.changeFreeHandMemoBackgroundToolStripMenuItem.Text = "手描きメモ背景の変更";
            // 
            // freeHandMemoBackgroundWhiteToolStripMenuItem
            // 
            this.freeHandMemoBackgroundWhiteToolStripMenuItem.Enabled = false;
            this.freeHandMemoBackgroundWhiteToolStripMenuItem.Name = "freeHandMemoBackgroundWhiteToolStripMenuItem";
            this.freeHandMemoBackgroundWhiteToolStripMenuItem.Size = new Size(122, 22);
            this.freeHandMemoBackgroundWhiteToolStripMenuItem.Text = "白紙";
            // 
            // freeHandMemoBackgroundFrontToolStripMenuItem
            // 
            this.freeHandMemoBackgroundFrontToolStripMenuItem.Enabled = false;
            this.freeHandMemoBackgroundFrontToolStripMenuItem.Name = "freeHandMemoBackgroundFrontToolStripMenuItem";
            this.freeHandMemoBackgroundFrontToolStripMenuItem.Size = new Size(122, 22);
            this.freeHandMemoBackgroundFrontToolStripMenuItem.Text = "名刺表面";
            // 
            // freeHandMemoBackgroundBackToolStripMenuItem
            // 
            this.freeHandMemoBackgroundBackToolStripMenuItem.Enabled = false;
            this.freeHandMemoBackgroundBackToolStripMenuItem.Name = "freeHandMemoBackgroundBackToolStripMenuItem";
            this.freeHandMemoBackgroundBackToolStripMenuItem.Size = new Size(122, 22);
            this.freeHandMemoBackgroundBackToolStripMenuItem.Text = "名刺裏面";
            // 
            // backImageDeleteToolStripMenuItem
            // 
            this.backImageDeleteToolStripMenuItem.Enabled = false;
            this.backImageDeleteToolStripMenuItem.Name = "backImageDeleteToolStripMenuItem";
            this.backImageDeleteToolStripMenuItem.Size = new Size(182, 22);
            this.backImageDeleteToolStripMenuItem.Text = "裏面画像の削除";
            // 
            // deleteFreeHandMemoToolStripMenuItem
            // 
            this.deleteFreeHandMemoToolStripMenuItem.Enabled = false;
            this.deleteFreeHandMemoToolStripMenuItem.Name = "deleteFreeHandMemoToolStripMenuItem";
            this.deleteFreeHandMemoToolStripMenuItem.Size = new Size(182, 22);
            this.deleteFreeHandMemoToolStripMenuItem.Text = "手描きメモの削除";
            // 
            // starDataGridViewCheckBoxColumn
            // 
            this.starDataGridViewCheckBoxColumn.DataPropertyName = "Star";
            this.starDataGridViewCheckBoxColumn.HeaderText = "お気に入り";
            this.starDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.starDataGridViewCheckBoxColumn.Name = "starDataGridViewCheckBoxColumn";
            this.starDataGridViewCheckBoxColumn.ReadOnly = true;
            this.starDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.starDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.starDataGridViewCheckBoxColumn.Width = 120;
            // 
            // myCardDataGridViewCheckBoxColumn
            // 
            this.myCardDataGridViewCheckBoxColumn.DataPropertyName = "MyCard";
            this.myCardDataGridViewCheckBoxColumn.HeaderText = "マイ名刺";
            this.myCardDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.myCardDataGridViewCheckBoxColumn.Name = "myCardDataGridViewCheckBoxColumn";
            this.myCardDataGridViewCheckBoxColumn.ReadOnly = true;
            this.myCardDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.myCardDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.myCardDataGridViewCheckBoxColumn.Width = 120;
            // 
            // hasBackImageDataGridViewCheckBoxColumn
            // 
            this.hasBackImageDataGridViewCheckBoxColumn.DataPropertyName = "HasBackImage";
            this.hasBackImageDataGridViewCheckBoxColumn.HeaderText = "裏面";
            this.hasBackImageDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.hasBackImageDataGridViewCheckBoxColumn.Name = "hasBackImageDataGridViewCheckBoxColumn";
            this.hasBackImageDataGridViewCheckBoxColumn.ReadOnly = true;
            this.hasBackImageDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.hasBackImageDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.hasBackImageDataGridViewCheckBoxColumn.Width = 120;
            // 
            // MyListString
            // 
            this.MyListString.DataPropertyName = "MyListString";
            this.MyListString.HeaderText = "マイリスト";
            this.MyListString.Name = "MyListString";
            this.MyListString.ReadOnly = true;
            this.MyListString.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.MyListString.Width = 120;
            // 
            // BookmarkString
            // 
            this.BookmarkString.DataPropertyName = "BookmarkString";
            this.BookmarkString.HeaderText = "しおり";
            this.BookmarkString.Name = "BookmarkString";
            this.BookmarkString.ReadOnly = true;
            this.BookmarkString.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.BookmarkString.Width = 120;
            // 
            // baseSplitContainer
            // 
            this.baseSplitContainer.BackColor = Color.Black;
            this.baseSplitContainer.Dock = DockStyle.Fill;
            this.baseSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.baseSplitContainer.Location = new Point(0, 0);
            this.baseSplitContainer.Name = "baseSplitContainer";
            // 
            // baseSplitContainer.Panel1
            // 
            this.baseSplitContainer.Panel1.Controls.Add(this.sideBarScrollPanel);
            this.baseSplitContainer.Panel1.Controls.Add(this.sideBarBottomPanel);
            this.baseSplitContainer.Panel1MinSize = 0;
            // 
            // baseSplitContainer.Panel2
            // 
            this.baseSplitContainer.Panel2.Controls.Add(this.contentsPanel);
            this.baseSplitContainer.Panel2.Controls.Add(this.caracalViewPanel);
            this.baseSplitContainer.Panel2MinSize = 400;
            this.baseSplitContainer.Size = new Size(894, 540);
            this.baseSplitContainer.SplitterDistance = 220;
            this.baseSplitContainer.SplitterWidth = 3;
            this.baseSplitContainer.TabIndex = 0;
            this.baseSplitContainer.TabStop = false;
            // 
            // sideBarScrollPanel
            // 
            this.sideBarScrollPanel.BackColor = Color.FromArgb(48, 48, 48);
            this.sideBarScrollPanel.Controls.Add(this.sideBarPanel);
            this.sideBarScrollPanel.Dock = DockStyle.Fill;
            this.sideBarScrollPanel.Document = this.sideBarPanel;
            this.sideBarScrollPanel.Location = new Point(0, 0);
            this.sideBarScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sideBarScrollPanel.Name = "sideBarScrollPanel";
            this.sideBarScrollPanel.ShowVeticalScrollBar = true;
            this.sideBarScrollPanel.Size = new Size(220, 508);
            this.sideBarScrollPanel.SuspendLayoutFlag = false;
            this.sideBarScrollPanel.TabIndex = 0;
            this.sideBarScrollPanel.VerticalSmallChange = 30;
            // 
            // sideBarPanel
            // 
            this.sideBarPanel.AllowDrop = true;
            this.sideBarPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.sideBarPanel.BackColor = Color.Transparent;
            this.sideBarPanel.Location = new Point(0, 0);
            this.sideBarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sideBarPanel.Name = "sideBarPanel";
            this.sideBarPanel.Size = new Size(220, 517);
            this.sideBarPanel.TabIndex = 10;
            // 
            // sideBarBottomPanel
            // 
            this.sideBarBottomPanel.Controls.Add(this.settingsImageButton);
            this.sideBarBottomPanel.Controls.Add(this.createStockImageButton);
            this.sideBarBottomPanel.DesignTheme = DesignTheme.Black;
            this.sideBarBottomPanel.Dock = DockStyle.Bottom;
            this.sideBarBottomPanel.Location = new Point(0, 508);
            this.sideBarBottomPanel.Name = "sideBarBottomPanel";
            this.sideBarBottomPanel.Size = new Size(220, 32);
            this.sideBarBottomPanel.TabIndex = 11;
            // 
            // settingsImageButton
            // 
            this.settingsImageButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_settings_inactive;
            this.settingsImageButton.ImageIndex = 0;
            this.settingsImageButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.settingsImageButton.IsImageCenter = true;
            this.settingsImageButton.Location = new Point(32, 6);
            this.settingsImageButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_settings_pressed;
            this.settingsImageButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_settings_focused;
            this.settingsImageButton.Name = "settingsImageButton";
            this.settingsImageButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_settings_normal;
            this.settingsImageButton.Size = new Size(20, 20);
            this.settingsImageButton.TabIndex = 1;
            this.settingsImageButton.UseVisualStyleBackColor = true;
            // 
            // createStockImageButton
            // 
            this.createStockImageButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_libraryadd_pressed;
            this.createStockImageButton.ImageIndex = 0;
            this.createStockImageButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.createStockImageButton.Location = new Point(6, 6);
            this.createStockImageButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_libraryadd_pressed;
            this.createStockImageButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_libraryadd_focused;
            this.createStockImageButton.Name = "createStockImageButton";
            this.createStockImageButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_libraryadd_normal;
            this.createStockImageButton.Size = new Size(20, 20);
            this.createStockImageButton.TabIndex = 0;
            this.createStockImageButton.UseVisualStyleBackColor = true;
            // 
            // contentsPanel
            // 
            this.contentsPanel.Controls.Add(this.rightSplitContainer);
            this.contentsPanel.Controls.Add(this.searchAreaPanel);
            this.contentsPanel.Dock = DockStyle.Fill;
            this.contentsPanel.Location = new Point(0, 0);
            this.contentsPanel.Name = "contentsPanel";
            this.contentsPanel.Size = new Size(671, 540);
            this.contentsPanel.TabIndex = 8;
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.BackColor = Color.Transparent;
            this.rightSplitContainer.Dock = DockStyle.Fill;
            this.rightSplitContainer.FixedPanel = FixedPanel.Panel2;
            this.rightSplitContainer.Location = new Point(0, 27);
            this.rightSplitContainer.Name = "rightSplitContainer";
            this.rightSplitContainer.Orientation = Orientation.Horizontal;
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.BackColor = Color.FromArgb(32, 32, 32);
            this.rightSplitContainer.Panel1.Controls.Add(this.categoryViewPanel);
            this.rightSplitContainer.Panel1.Controls.Add(this.listViewPanel);
            this.rightSplitContainer.Panel1MinSize = 0;
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.borderLabel6);
            this.rightSplitContainer.Panel2.Controls.Add(this.detailPanel);
            this.rightSplitContainer.Panel2MinSize = 12;
            this.rightSplitContainer.Size = new Size(671, 513);
            this.rightSplitContainer.SplitterDistance = 163;
            this.rightSplitContainer.SplitterWidth = 5;
            this.rightSplitContainer.TabIndex = 0;
            this.rightSplitContainer.TabStop = false;
            // 
            // categoryViewPanel
            // 
            this.categoryViewPanel.Controls.Add(this.categorySplitContainer);
            this.categoryViewPanel.DesignTheme = DesignTheme.Black;
            this.categoryViewPanel.Dock = DockStyle.Fill;
            this.categoryViewPanel.Location = new Point(0, 0);
            this.categoryViewPanel.Name = "categoryViewPanel";
            this.categoryViewPanel.Size = new Size(671, 163);
            this.categoryViewPanel.TabIndex = 9;
            // 
            // categorySplitContainer
            // 
            this.categorySplitContainer.BackColor = Color.FromArgb(120, 120, 120);
            this.categorySplitContainer.Dock = DockStyle.Fill;
            this.categorySplitContainer.FixedPanel = FixedPanel.Panel1;
            this.categorySplitContainer.Location = new Point(0, 0);
            this.categorySplitContainer.Name = "categorySplitContainer";
            this.categorySplitContainer.Orientation = Orientation.Horizontal;
            // 
            // categorySplitContainer.Panel1
            // 
            this.categorySplitContainer.Panel1.BackColor = Color.FromArgb(32, 32, 32);
            this.categorySplitContainer.Panel1.Controls.Add(this.categoryThumbnailScrollPanel);
            this.categorySplitContainer.Panel1.Controls.Add(this.categoryTabPanel);
            this.categorySplitContainer.Panel1MinSize = 134;
            // 
            // categorySplitContainer.Panel2
            // 
            this.categorySplitContainer.Panel2.BackColor = Color.FromArgb(120, 120, 120);
            this.categorySplitContainer.Panel2.Controls.Add(this.CategoryNameCardPanel);
            this.categorySplitContainer.Panel2.Controls.Add(this.categoryNameCardPagingPanel);
            this.categorySplitContainer.Panel2.Controls.Add(this.categoryNameCardOperatePanel);
            this.categorySplitContainer.Size = new Size(671, 163);
            this.categorySplitContainer.SplitterDistance = 134;
            this.categorySplitContainer.TabIndex = 9;
            // 
            // categoryThumbnailScrollPanel
            // 
            this.categoryThumbnailScrollPanel.AllowDrop = true;
            this.categoryThumbnailScrollPanel.BackColor = Color.FromArgb(64, 64, 64);
            this.categoryThumbnailScrollPanel.Controls.Add(this.calendarButton);
            this.categoryThumbnailScrollPanel.Controls.Add(this.categoryThumbnailContainer);
            this.categoryThumbnailScrollPanel.Dock = DockStyle.Fill;
            this.categoryThumbnailScrollPanel.Document = this.categoryThumbnailContainer;
            this.categoryThumbnailScrollPanel.HorizontalSmallChange = 25;
            this.categoryThumbnailScrollPanel.Location = new Point(0, 23);
            this.categoryThumbnailScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.categoryThumbnailScrollPanel.Name = "categoryThumbnailScrollPanel";
            this.categoryThumbnailScrollPanel.ScrollBarVisibleMode = ScrollBarVisibleMode.Always;
            this.categoryThumbnailScrollPanel.ShowHorizontalScrollBar = true;
            this.categoryThumbnailScrollPanel.Size = new Size(671, 111);
            this.categoryThumbnailScrollPanel.SuspendLayoutFlag = false;
            this.categoryThumbnailScrollPanel.TabIndex = 9;
            // 
            // calendarButton
            // 
            this.calendarButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.calendarButton.ImageIndex = 0;
            this.calendarButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.calendarButton.Location = new Point(644, 0);
            this.calendarButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_calendar_pressed;
            this.calendarButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_calendar_focused;
            this.calendarButton.Name = "calendarButton";
            this.calendarButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_calendar_normal;
            this.calendarButton.Size = new Size(24, 23);
            this.calendarButton.TabIndex = 1;
            this.toolTip.SetToolTip(this.calendarButton, "カレンダーを表示します。");
            this.calendarButton.UseVisualStyleBackColor = false;
            this.calendarButton.Visible = false;
            // 
            // categoryThumbnailContainer
            // 
            this.categoryThumbnailContainer.AllowDrop = true;
            this.categoryThumbnailContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left)));
            this.categoryThumbnailContainer.BackColor = Color.Transparent;
            this.categoryThumbnailContainer.Font = new System.Drawing.Font("メイリオ", 9F);
            this.categoryThumbnailContainer.Location = new Point(0, 0);
            this.categoryThumbnailContainer.Margin = new System.Windows.Forms.Padding(0);
            this.categoryThumbnailContainer.Name = "categoryThumbnailContainer";
            this.categoryThumbnailContainer.SelectedIndex = -1;
            this.categoryThumbnailContainer.Size = new Size(0, 95);
            this.categoryThumbnailContainer.TabIndex = 0;
            this.categoryThumbnailContainer.VirtualSize = new Size(0, 95);
            // 
            // categoryTabPanel
            // 
            this.categoryTabPanel.Controls.Add(this.categoryDuplicateTab);
            this.categoryTabPanel.Controls.Add(this.categoryLeftTab);
            this.categoryTabPanel.Controls.Add(this.categoryRightTab);
            this.categoryTabPanel.Controls.Add(this.categoryCoyoteCreateDateTab);
            this.categoryTabPanel.Controls.Add(this.categoryCoyoteFavoriteTab);
            this.categoryTabPanel.Controls.Add(this.categoryCoyoteGroupTab);
            this.categoryTabPanel.Controls.Add(this.categoryMyListTab);
            this.categoryTabPanel.Controls.Add(this.categoryUpdateTimeTab);
            this.categoryTabPanel.Controls.Add(this.categoryContactTimeTab);
            this.categoryTabPanel.Controls.Add(this.categoryCreateTimeTab);
            this.categoryTabPanel.Controls.Add(this.categoryNameTab);
            this.categoryTabPanel.Controls.Add(this.categoryCompanyTab);
            this.categoryTabPanel.Controls.Add(this.addCategoryTabImageButton);
            this.categoryTabPanel.DesignTheme = DesignTheme.Black;
            this.categoryTabPanel.Dock = DockStyle.Top;
            this.categoryTabPanel.Location = new Point(0, 0);
            this.categoryTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.categoryTabPanel.Name = "categoryTabPanel";
            this.categoryTabPanel.Size = new Size(671, 23);
            this.categoryTabPanel.TabIndex = 8;
            // 
            // categoryDuplicateTab
            // 
            this.categoryDuplicateTab.AllowDrop = true;
            this.categoryDuplicateTab.Appearance = Appearance.Button;
            this.categoryDuplicateTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_duplicate;
            this.categoryDuplicateTab.Location = new Point(5, 0);
            this.categoryDuplicateTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryDuplicateTab.Name = "categoryDuplicateTab";
            this.categoryDuplicateTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_duplicate;
            this.categoryDuplicateTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_duplicate;
            this.categoryDuplicateTab.Size = new Size(110, 23);
            this.categoryDuplicateTab.TabIndex = 0;
            this.categoryDuplicateTab.TabName = null;
            this.categoryDuplicateTab.TabStop = true;
            this.categoryDuplicateTab.Text = "　重複名刺";
            this.categoryDuplicateTab.UseVisualStyleBackColor = true;
            this.categoryDuplicateTab.Visible = false;
            // 
            // categoryLeftTab
            // 
            this.categoryLeftTab.BackColor = Color.FromArgb(64, 64, 64);
            this.categoryLeftTab.DrawRoundImage = true;
            this.categoryLeftTab.Image = global::LansaNo.Briterel.Common.Properties.Resources.sb_left;
            this.categoryLeftTab.ImageMargin = new System.Windows.Forms.Padding(0);
            this.categoryLeftTab.IsImageCenter = true;
            this.categoryLeftTab.Location = new Point(0, 0);
            this.categoryLeftTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryLeftTab.Name = "categoryLeftTab";
            this.categoryLeftTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.categoryLeftTab.Size = new Size(23, 23);
            this.categoryLeftTab.TabIndex = 1;
            this.categoryLeftTab.TabStop = false;
            this.categoryLeftTab.Tag = "<";
            this.categoryLeftTab.UseVisualStyleBackColor = false;
            this.categoryLeftTab.Visible = false;
            this.categoryLeftTab.Click += new EventHandler(this.categoryLeftTab_Click);
            // 
            // categoryRightTab
            // 
            this.categoryRightTab.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.categoryRightTab.BackColor = Color.FromArgb(64, 64, 64);
            this.categoryRightTab.DrawRoundImage = true;
            this.categoryRightTab.Image = global::LansaNo.Briterel.Common.Properties.Resources.sb_right;
            this.categoryRightTab.ImageMargin = new System.Windows.Forms.Padding(0);
            this.categoryRightTab.IsImageCenter = true;
            this.categoryRightTab.Location = new Point(648, 0);
            this.categoryRightTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryRightTab.Name = "categoryRightTab";
            this.categoryRightTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.categoryRightTab.Size = new Size(23, 23);
            this.categoryRightTab.TabIndex = 11;
            this.categoryRightTab.TabStop = false;
            this.categoryRightTab.Tag = ">";
            this.categoryRightTab.UseVisualStyleBackColor = false;
            this.categoryRightTab.Visible = false;
            this.categoryRightTab.Click += new EventHandler(this.categoryRightTab_Click);
            // 
            // categoryCoyoteCreateDateTab
            // 
            this.categoryCoyoteCreateDateTab.Appearance = Appearance.Button;
            this.categoryCoyoteCreateDateTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote3_focused;
            this.categoryCoyoteCreateDateTab.Location = new Point(61, 0);
            this.categoryCoyoteCreateDateTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCoyoteCreateDateTab.Name = "categoryCoyoteCreateDateTab";
            this.categoryCoyoteCreateDateTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote3_normal;
            this.categoryCoyoteCreateDateTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote3_selected;
            this.categoryCoyoteCreateDateTab.Size = new Size(28, 23);
            this.categoryCoyoteCreateDateTab.TabIndex = 10;
            this.categoryCoyoteCreateDateTab.TabName = null;
            this.categoryCoyoteCreateDateTab.TabStop = true;
            this.categoryCoyoteCreateDateTab.UseVisualStyleBackColor = true;
            this.categoryCoyoteCreateDateTab.Visible = false;
            // 
            // categoryCoyoteFavoriteTab
            // 
            this.categoryCoyoteFavoriteTab.Appearance = Appearance.Button;
            this.categoryCoyoteFavoriteTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote2_focused;
            this.categoryCoyoteFavoriteTab.Location = new Point(33, 0);
            this.categoryCoyoteFavoriteTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCoyoteFavoriteTab.Name = "categoryCoyoteFavoriteTab";
            this.categoryCoyoteFavoriteTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote2_normal;
            this.categoryCoyoteFavoriteTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote2_selected;
            this.categoryCoyoteFavoriteTab.Size = new Size(28, 23);
            this.categoryCoyoteFavoriteTab.TabIndex = 9;
            this.categoryCoyoteFavoriteTab.TabName = null;
            this.categoryCoyoteFavoriteTab.TabStop = true;
            this.categoryCoyoteFavoriteTab.UseVisualStyleBackColor = true;
            this.categoryCoyoteFavoriteTab.Visible = false;
            // 
            // categoryCoyoteGroupTab
            // 
            this.categoryCoyoteGroupTab.Appearance = Appearance.Button;
            this.categoryCoyoteGroupTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote1_focused;
            this.categoryCoyoteGroupTab.Location = new Point(5, 0);
            this.categoryCoyoteGroupTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCoyoteGroupTab.Name = "categoryCoyoteGroupTab";
            this.categoryCoyoteGroupTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote1_normal;
            this.categoryCoyoteGroupTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_coyote1_selected;
            this.categoryCoyoteGroupTab.Size = new Size(28, 23);
            this.categoryCoyoteGroupTab.TabIndex = 8;
            this.categoryCoyoteGroupTab.TabName = null;
            this.categoryCoyoteGroupTab.TabStop = true;
            this.categoryCoyoteGroupTab.UseVisualStyleBackColor = true;
            this.categoryCoyoteGroupTab.Visible = false;
            // 
            // categoryMyListTab
            // 
            this.categoryMyListTab.AllowDrop = true;
            this.categoryMyListTab.Appearance = Appearance.Button;
            this.categoryMyListTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_mylist_focused;
            this.categoryMyListTab.Location = new Point(445, 0);
            this.categoryMyListTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryMyListTab.Name = "categoryMyListTab";
            this.categoryMyListTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_mylist_normal;
            this.categoryMyListTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_mylist_selected;
            this.categoryMyListTab.Size = new Size(110, 23);
            this.categoryMyListTab.TabIndex = 6;
            this.categoryMyListTab.TabName = null;
            this.categoryMyListTab.TabStop = true;
            this.categoryMyListTab.Text = "マイリスト";
            this.categoryMyListTab.UseVisualStyleBackColor = true;
            this.categoryMyListTab.Visible = false;
            this.categoryMyListTab.DragEnter += new DragEventHandler(this.myListTab_DragEnter);
            // 
            // categoryUpdateTimeTab
            // 
            this.categoryUpdateTimeTab.Appearance = Appearance.Button;
            this.categoryUpdateTimeTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_focused;
            this.categoryUpdateTimeTab.Location = new Point(335, 0);
            this.categoryUpdateTimeTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryUpdateTimeTab.Name = "categoryUpdateTimeTab";
            this.categoryUpdateTimeTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_normal;
            this.categoryUpdateTimeTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_selected;
            this.categoryUpdateTimeTab.Size = new Size(110, 23);
            this.categoryUpdateTimeTab.TabIndex = 5;
            this.categoryUpdateTimeTab.TabName = null;
            this.categoryUpdateTimeTab.TabStop = true;
            this.categoryUpdateTimeTab.Text = "　閲覧日　";
            this.categoryUpdateTimeTab.UseVisualStyleBackColor = true;
            this.categoryUpdateTimeTab.Visible = false;
            // 
            // categoryContactTimeTab
            // 
            this.categoryContactTimeTab.Appearance = Appearance.Button;
            this.categoryContactTimeTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_focused;
            this.categoryContactTimeTab.Location = new Point(555, 0);
            this.categoryContactTimeTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryContactTimeTab.Name = "categoryContactTimeTab";
            this.categoryContactTimeTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_normal;
            this.categoryContactTimeTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_selected;
            this.categoryContactTimeTab.Size = new Size(110, 23);
            this.categoryContactTimeTab.TabIndex = 7;
            this.categoryContactTimeTab.TabName = null;
            this.categoryContactTimeTab.TabStop = true;
            this.categoryContactTimeTab.Text = "　会った日　";
            this.categoryContactTimeTab.UseVisualStyleBackColor = true;
            this.categoryContactTimeTab.Visible = false;
            // 
            // categoryCreateTimeTab
            // 
            this.categoryCreateTimeTab.Appearance = Appearance.Button;
            this.categoryCreateTimeTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_focused;
            this.categoryCreateTimeTab.Location = new Point(225, 0);
            this.categoryCreateTimeTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCreateTimeTab.Name = "categoryCreateTimeTab";
            this.categoryCreateTimeTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_normal;
            this.categoryCreateTimeTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_registryday_selected;
            this.categoryCreateTimeTab.Size = new Size(110, 23);
            this.categoryCreateTimeTab.TabIndex = 4;
            this.categoryCreateTimeTab.TabName = null;
            this.categoryCreateTimeTab.TabStop = true;
            this.categoryCreateTimeTab.Text = "　登録日　";
            this.categoryCreateTimeTab.UseVisualStyleBackColor = true;
            this.categoryCreateTimeTab.Visible = false;
            // 
            // categoryNameTab
            // 
            this.categoryNameTab.Appearance = Appearance.Button;
            this.categoryNameTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_name_focused;
            this.categoryNameTab.Location = new Point(115, 0);
            this.categoryNameTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryNameTab.Name = "categoryNameTab";
            this.categoryNameTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_name_normal;
            this.categoryNameTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_name_selected;
            this.categoryNameTab.Size = new Size(110, 23);
            this.categoryNameTab.TabIndex = 3;
            this.categoryNameTab.TabName = null;
            this.categoryNameTab.TabStop = true;
            this.categoryNameTab.Text = "　氏　名　";
            this.categoryNameTab.UseVisualStyleBackColor = true;
            this.categoryNameTab.Visible = false;
            // 
            // categoryCompanyTab
            // 
            this.categoryCompanyTab.Appearance = Appearance.Button;
            this.categoryCompanyTab.FocusedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_corp_focused;
            this.categoryCompanyTab.Location = new Point(5, 0);
            this.categoryCompanyTab.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCompanyTab.Name = "categoryCompanyTab";
            this.categoryCompanyTab.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_corp_normal;
            this.categoryCompanyTab.SelectedImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_category_corp_selected;
            this.categoryCompanyTab.Size = new Size(110, 23);
            this.categoryCompanyTab.TabIndex = 2;
            this.categoryCompanyTab.TabName = null;
            this.categoryCompanyTab.TabStop = true;
            this.categoryCompanyTab.Text = "　会社名　";
            this.categoryCompanyTab.UseVisualStyleBackColor = true;
            this.categoryCompanyTab.Visible = false;
            // 
            // addCategoryTabImageButton
            // 
            this.addCategoryTabImageButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.addCategoryTabImageButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_select_category_normal;
            this.addCategoryTabImageButton.ImageIndex = 0;
            this.addCategoryTabImageButton.ImageMargin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addCategoryTabImageButton.IsImageCenter = true;
            this.addCategoryTabImageButton.Location = new Point(621, 0);
            this.addCategoryTabImageButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_select_category_mousedown;
            this.addCategoryTabImageButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_select_category_mouseover;
            this.addCategoryTabImageButton.Name = "addCategoryTabImageButton";
            this.addCategoryTabImageButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_select_category_normal;
            this.addCategoryTabImageButton.Size = new Size(50, 23);
            this.addCategoryTabImageButton.TabIndex = 12;
            this.addCategoryTabImageButton.UseVisualStyleBackColor = true;
            this.addCategoryTabImageButton.Visible = false;
            // 
            // CategoryNameCardPanel
            // 
            this.CategoryNameCardPanel.ContextMenuStrip = this.nameCardContextMenuStrip;
            this.CategoryNameCardPanel.Controls.Add(this.categoryNameCatdContainer);
            this.CategoryNameCardPanel.Dock = DockStyle.Fill;
            this.CategoryNameCardPanel.Document = this.categoryNameCatdContainer;
            this.CategoryNameCardPanel.Location = new Point(0, 19);
            this.CategoryNameCardPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CategoryNameCardPanel.Name = "CategoryNameCardPanel";
            this.CategoryNameCardPanel.ShowHorizontalScrollBar = true;
            this.CategoryNameCardPanel.ShowVeticalScrollBar = true;
            this.CategoryNameCardPanel.Size = new Size(671, 0);
            this.CategoryNameCardPanel.SuspendLayoutFlag = false;
            this.CategoryNameCardPanel.TabIndex = 15;
            this.CategoryNameCardPanel.VerticalSmallChange = 30;
            // 
            // categoryNameCatdContainer
            // 
            this.categoryNameCatdContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.categoryNameCatdContainer.ColumnCount = 0;
            this.categoryNameCatdContainer.ContextMenuStrip = this.nameCardContextMenuStrip;
            this.categoryNameCatdContainer.CurrentIndex = -1;
            this.categoryNameCatdContainer.Font = new System.Drawing.Font("メイリオ", 9F);
            this.categoryNameCatdContainer.Location = new Point(0, 0);
            this.categoryNameCatdContainer.Margin = new System.Windows.Forms.Padding(0);
            this.categoryNameCatdContainer.Name = "categoryNameCatdContainer";
            this.categoryNameCatdContainer.NameCardModel = null;
            this.categoryNameCatdContainer.PageNumber = 1;
            this.categoryNameCatdContainer.RowCount = 0;
            this.categoryNameCatdContainer.Size = new Size(656, 0);
            this.categoryNameCatdContainer.SuspendEvent = false;
            this.categoryNameCatdContainer.TabIndex = 14;
            this.categoryNameCatdContainer.TabStop = false;
            this.categoryNameCatdContainer.ThumbnailHeight = 78;
            this.categoryNameCatdContainer.SelectedChanged += new EventHandler(this.nameCardSummary_SelectedChanged);
            // 
            // categoryNameCardPagingPanel
            // 
            this.categoryNameCardPagingPanel.BackColor = Color.FromArgb(64, 64, 64);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLastLinkLabel);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingFirstLinkLabel);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLinkLabel5);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLinkLabel4);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLinkLabel3);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLinkLabel2);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingLinkLabel1);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingNextLinkLabel);
            this.categoryNameCardPagingPanel.Controls.Add(this.pagingPrevLinkLabel);
            this.categoryNameCardPagingPanel.Controls.Add(this.label2);
            this.categoryNameCardPagingPanel.Controls.Add(this.label1);
            this.categoryNameCardPagingPanel.Dock = DockStyle.Bottom;
            this.categoryNameCardPagingPanel.Location = new Point(0, 0);
            this.categoryNameCardPagingPanel.Name = "categoryNameCardPagingPanel";
            this.categoryNameCardPagingPanel.Size = new Size(671, 25);
            this.categoryNameCardPagingPanel.TabIndex = 15;
            this.categoryNameCardPagingPanel.Visible = false;
            // 
            // pagingLastLinkLabel
            // 
            this.pagingLastLinkLabel.ActiveLinkColor = Color.White;
            this.pagingLastLinkLabel.AllowDrop = true;
            this.pagingLastLinkLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLastLinkLabel.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLastLinkLabel.DisabledLinkColor = Color.White;
            this.pagingLastLinkLabel.ImageAlign = ContentAlignment.MiddleRight;
            this.pagingLastLinkLabel.LinkColor = Color.White;
            this.pagingLastLinkLabel.Location = new Point(467, 2);
            this.pagingLastLinkLabel.Name = "pagingLastLinkLabel";
            this.pagingLastLinkLabel.Size = new Size(32, 23);
            this.pagingLastLinkLabel.TabIndex = 13;
            this.pagingLastLinkLabel.TabStop = true;
            this.pagingLastLinkLabel.Text = ">>";
            this.pagingLastLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLastLinkLabel.VisitedLinkColor = Color.White;
            // 
            // pagingFirstLinkLabel
            // 
            this.pagingFirstLinkLabel.ActiveLinkColor = Color.White;
            this.pagingFirstLinkLabel.AllowDrop = true;
            this.pagingFirstLinkLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingFirstLinkLabel.BorderStyle = BorderStyle.FixedSingle;
            this.pagingFirstLinkLabel.DisabledLinkColor = Color.White;
            this.pagingFirstLinkLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingFirstLinkLabel.LinkColor = Color.White;
            this.pagingFirstLinkLabel.Location = new Point(175, 2);
            this.pagingFirstLinkLabel.Name = "pagingFirstLinkLabel";
            this.pagingFirstLinkLabel.Size = new Size(32, 23);
            this.pagingFirstLinkLabel.TabIndex = 1;
            this.pagingFirstLinkLabel.TabStop = true;
            this.pagingFirstLinkLabel.Text = "<<";
            this.pagingFirstLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingFirstLinkLabel.VisitedLinkColor = Color.White;
            // 
            // pagingLinkLabel5
            // 
            this.pagingLinkLabel5.ActiveLinkColor = Color.White;
            this.pagingLinkLabel5.AllowDrop = true;
            this.pagingLinkLabel5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLinkLabel5.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLinkLabel5.DisabledLinkColor = Color.FromArgb(160, 160, 160);
            this.pagingLinkLabel5.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingLinkLabel5.LinkColor = Color.White;
            this.pagingLinkLabel5.Location = new Point(395, 2);
            this.pagingLinkLabel5.Name = "pagingLinkLabel5";
            this.pagingLinkLabel5.Size = new Size(28, 23);
            this.pagingLinkLabel5.TabIndex = 7;
            this.pagingLinkLabel5.TabStop = true;
            this.pagingLinkLabel5.Text = "5";
            this.pagingLinkLabel5.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLinkLabel5.VisitedLinkColor = Color.White;
            // 
            // pagingLinkLabel4
            // 
            this.pagingLinkLabel4.ActiveLinkColor = Color.White;
            this.pagingLinkLabel4.AllowDrop = true;
            this.pagingLinkLabel4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLinkLabel4.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLinkLabel4.DisabledLinkColor = Color.FromArgb(160, 160, 160);
            this.pagingLinkLabel4.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingLinkLabel4.LinkColor = Color.White;
            this.pagingLinkLabel4.Location = new Point(359, 2);
            this.pagingLinkLabel4.Name = "pagingLinkLabel4";
            this.pagingLinkLabel4.Size = new Size(28, 23);
            this.pagingLinkLabel4.TabIndex = 6;
            this.pagingLinkLabel4.TabStop = true;
            this.pagingLinkLabel4.Text = "4";
            this.pagingLinkLabel4.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLinkLabel4.VisitedLinkColor = Color.White;
            // 
            // pagingLinkLabel3
            // 
            this.pagingLinkLabel3.ActiveLinkColor = Color.White;
            this.pagingLinkLabel3.AllowDrop = true;
            this.pagingLinkLabel3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLinkLabel3.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLinkLabel3.DisabledLinkColor = Color.FromArgb(160, 160, 160);
            this.pagingLinkLabel3.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingLinkLabel3.LinkColor = Color.White;
            this.pagingLinkLabel3.Location = new Point(323, 2);
            this.pagingLinkLabel3.Name = "pagingLinkLabel3";
            this.pagingLinkLabel3.Size = new Size(28, 23);
            this.pagingLinkLabel3.TabIndex = 5;
            this.pagingLinkLabel3.TabStop = true;
            this.pagingLinkLabel3.Text = "3";
            this.pagingLinkLabel3.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLinkLabel3.VisitedLinkColor = Color.White;
            // 
            // pagingLinkLabel2
            // 
            this.pagingLinkLabel2.ActiveLinkColor = Color.White;
            this.pagingLinkLabel2.AllowDrop = true;
            this.pagingLinkLabel2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLinkLabel2.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLinkLabel2.DisabledLinkColor = Color.FromArgb(160, 160, 160);
            this.pagingLinkLabel2.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingLinkLabel2.LinkColor = Color.White;
            this.pagingLinkLabel2.Location = new Point(287, 2);
            this.pagingLinkLabel2.Name = "pagingLinkLabel2";
            this.pagingLinkLabel2.Size = new Size(28, 23);
            this.pagingLinkLabel2.TabIndex = 4;
            this.pagingLinkLabel2.TabStop = true;
            this.pagingLinkLabel2.Text = "2";
            this.pagingLinkLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLinkLabel2.VisitedLinkColor = Color.White;
            // 
            // pagingLinkLabel1
            // 
            this.pagingLinkLabel1.ActiveLinkColor = Color.White;
            this.pagingLinkLabel1.AllowDrop = true;
            this.pagingLinkLabel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingLinkLabel1.BorderStyle = BorderStyle.FixedSingle;
            this.pagingLinkLabel1.DisabledLinkColor = Color.FromArgb(160, 160, 160);
            this.pagingLinkLabel1.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingLinkLabel1.LinkColor = Color.White;
            this.pagingLinkLabel1.Location = new Point(251, 2);
            this.pagingLinkLabel1.Name = "pagingLinkLabel1";
            this.pagingLinkLabel1.Size = new Size(28, 23);
            this.pagingLinkLabel1.TabIndex = 3;
            this.pagingLinkLabel1.TabStop = true;
            this.pagingLinkLabel1.Text = "1";
            this.pagingLinkLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingLinkLabel1.VisitedLinkColor = Color.White;
            // 
            // pagingNextLinkLabel
            // 
            this.pagingNextLinkLabel.ActiveLinkColor = Color.White;
            this.pagingNextLinkLabel.AllowDrop = true;
            this.pagingNextLinkLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingNextLinkLabel.BorderStyle = BorderStyle.FixedSingle;
            this.pagingNextLinkLabel.DisabledLinkColor = Color.White;
            this.pagingNextLinkLabel.ImageAlign = ContentAlignment.MiddleRight;
            this.pagingNextLinkLabel.LinkColor = Color.White;
            this.pagingNextLinkLabel.Location = new Point(431, 2);
            this.pagingNextLinkLabel.Name = "pagingNextLinkLabel";
            this.pagingNextLinkLabel.Size = new Size(28, 23);
            this.pagingNextLinkLabel.TabIndex = 12;
            this.pagingNextLinkLabel.TabStop = true;
            this.pagingNextLinkLabel.Text = ">";
            this.pagingNextLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingNextLinkLabel.VisitedLinkColor = Color.White;
            // 
            // pagingPrevLinkLabel
            // 
            this.pagingPrevLinkLabel.ActiveLinkColor = Color.White;
            this.pagingPrevLinkLabel.AllowDrop = true;
            this.pagingPrevLinkLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.pagingPrevLinkLabel.BorderStyle = BorderStyle.FixedSingle;
            this.pagingPrevLinkLabel.DisabledLinkColor = Color.White;
            this.pagingPrevLinkLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.pagingPrevLinkLabel.LinkColor = Color.White;
            this.pagingPrevLinkLabel.Location = new Point(215, 2);
            this.pagingPrevLinkLabel.Name = "pagingPrevLinkLabel";
            this.pagingPrevLinkLabel.Size = new Size(28, 23);
            this.pagingPrevLinkLabel.TabIndex = 2;
            this.pagingPrevLinkLabel.TabStop = true;
            this.pagingPrevLinkLabel.Text = "<";
            this.pagingPrevLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.pagingPrevLinkLabel.VisitedLinkColor = Color.White;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(72, 72, 72);
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(671, 1);
            this.label2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(80, 80, 80);
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(671, 1);
            this.label1.TabIndex = 0;
            // 
            // categoryNameCardOperatePanel
            // 
            this.categoryNameCardOperatePanel.Controls.Add(this.categoryNameLabel);
            this.categoryNameCardOperatePanel.Controls.Add(this.minNameCardPictureBox);
            this.categoryNameCardOperatePanel.Controls.Add(this.maxNamecardPictureBox);
            this.categoryNameCardOperatePanel.Controls.Add(this.categoryhTrackBar);
            this.categoryNameCardOperatePanel.DesignTheme = DesignTheme.Black;
            this.categoryNameCardOperatePanel.Dock = DockStyle.Top;
            this.categoryNameCardOperatePanel.Location = new Point(0, 0);
            this.categoryNameCardOperatePanel.Name = "categoryNameCardOperatePanel";
            this.categoryNameCardOperatePanel.Size = new Size(671, 19);
            this.categoryNameCardOperatePanel.TabIndex = 13;
            // 
            // categoryNameLabel
            // 
            this.categoryNameLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) 
                | AnchorStyles.Right));
            this.categoryNameLabel.AutoEllipsis = true;
            this.categoryNameLabel.BackColor = Color.Transparent;
            this.categoryNameLabel.ForeColor = Color.White;
            this.categoryNameLabel.Location = new Point(4, -2);
            this.categoryNameLabel.Name = "categoryNameLabel";
            this.categoryNameLabel.Size = new Size(495, 19);
            this.categoryNameLabel.TabIndex = 4;
            this.categoryNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // minNameCardPictureBox
            // 
            this.minNameCardPictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.minNameCardPictureBox.BackColor = Color.Transparent;
            this.minNameCardPictureBox.Image = ((Image)(resources.GetObject("minNameCardPictureBox.Image")));
            this.minNameCardPictureBox.Location = new Point(499, -2);
            this.minNameCardPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.minNameCardPictureBox.Name = "minNameCardPictureBox";
            this.minNameCardPictureBox.Size = new Size(22, 19);
            this.minNameCardPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.minNameCardPictureBox.TabIndex = 3;
            this.minNameCardPictureBox.TabStop = false;
            // 
            // maxNamecardPictureBox
            // 
            this.maxNamecardPictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.maxNamecardPictureBox.BackColor = Color.Transparent;
            this.maxNamecardPictureBox.Image = ((Image)(resources.GetObject("maxNamecardPictureBox.Image")));
            this.maxNamecardPictureBox.Location = new Point(644, -2);
            this.maxNamecardPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.maxNamecardPictureBox.Name = "maxNamecardPictureBox";
            this.maxNamecardPictureBox.Size = new Size(22, 19);
            this.maxNamecardPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.maxNamecardPictureBox.TabIndex = 2;
            this.maxNamecardPictureBox.TabStop = false;
            // 
            // categoryhTrackBar
            // 
            this.categoryhTrackBar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.categoryhTrackBar.BackColor = Color.FromArgb(120, 120, 120);
            this.categoryhTrackBar.Location = new Point(521, 0);
            this.categoryhTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.categoryhTrackBar.Maximum = 300;
            this.categoryhTrackBar.Name = "categoryhTrackBar";
            this.categoryhTrackBar.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.categoryhTrackBar.Size = new Size(122, 14);
            this.categoryhTrackBar.TabIndex = 0;
            this.categoryhTrackBar.Value = 0;
            this.categoryhTrackBar.ValueChanged += new EventHandler(this.categoryTrackBar_ValueChanged);
            // 
            // listViewPanel
            // 
            this.listViewPanel.Controls.Add(this.listDataGridView);
            this.listViewPanel.DataGridView = this.listDataGridView;
            this.listViewPanel.Dock = DockStyle.Fill;
            this.listViewPanel.Location = new Point(0, 0);
            this.listViewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.listViewPanel.Name = "listViewPanel";
            this.listViewPanel.Size = new Size(671, 163);
            this.listViewPanel.TabIndex = 0;
            this.listViewPanel.Visible = false;
            // 
            // listDataGridView
            // 
            this.listDataGridView.AllowUserToAddRows = false;
            this.listDataGridView.AllowUserToDeleteRows = false;
            this.listDataGridView.AllowUserToResizeRows = false;
            this.listDataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.listDataGridView.AutoGenerateColumns = false;
            this.listDataGridView.BackgroundColor = Color.FromArgb(64, 64, 64);
            this.listDataGridView.BorderStyle = BorderStyle.None;
            this.listDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.listDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.listDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(124, 124, 124);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(40, 120, 176);
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            this.listDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.listDataGridView.ColumnHeadersHeight = 25;
            this.listDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.listDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.selectedColumn,
            this.starStringDataGridViewTextBoxColumn,
            this.companyNameDataGridViewTextBoxColumn,
            this.companyNameKanaDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.nameKanaDataGridViewTextBoxColumn,
            this.departmentDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.zipCode1DataGridViewTextBoxColumn,
            this.address1DataGridViewTextBoxColumn,
            this.zipCode2DataGridViewTextBoxColumn,
            this.address2DataGridViewTextBoxColumn,
            this.tel1DataGridViewTextBoxColumn,
            this.tel2DataGridViewTextBoxColumn,
            this.tel3DataGridViewTextBoxColumn,
            this.fax1DataGridViewTextBoxColumn,
            this.fax2DataGridViewTextBoxColumn,
            this.fax3DataGridViewTextBoxColumn,
            this.url1DataGridViewTextBoxColumn,
            this.url2DataGridViewTextBoxColumn,
            this.mail1DataGridViewTextBoxColumn,
            this.mail2DataGridViewTextBoxColumn,
            this.createTimeDataGridViewTextBoxColumn,
            this.memoDataGridViewTextBoxColumn,
            this.bookmarkStringDataGridViewTextBoxColumn,
            this.enabledDataGridViewCheckBoxColumn,
            this.myListStringDataGridViewTextBoxColumn,
            this.hasBackImageStringDataGridViewTextBoxColumn,
            this.hasFreeHandMemoDataGridViewTextBoxColumn,
            this.contactTimeDataGridViewtextBoxColumn,
            this.updateTimeDataGridViewTextBoxColumn,
            this.myCardStringDataGridViewTextBoxColumn,
            this.displayOrderDataGridViewTextBoxColumn,
            this.sendTargetDataGridViewCheckBoxColumn,
            this.CoyoteRowName,
            this.CoyoteGroupName,
            this.CoyoteCreateDateNumberName});
            this.listDataGridView.DataSource = this.nameCardDataBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(40, 120, 176);
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.listDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.listDataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.listDataGridView.EnableHeadersVisualStyles = false;
            this.listDataGridView.GridColor = Color.FromArgb(124, 124, 124);
            this.listDataGridView.Location = new Point(0, 0);
            this.listDataGridView.Name = "listDataGridView";
            this.listDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.listDataGridView.RowHeadersVisible = false;
            this.listDataGridView.RowHeadersWidth = 20;
            this.listDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(40, 120, 176);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            this.listDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.listDataGridView.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
            this.listDataGridView.RowTemplate.DefaultCellStyle.ForeColor = Color.White;
            this.listDataGridView.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.listDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(40, 120, 176);
            this.listDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.White;
            this.listDataGridView.RowTemplate.Height = 25;
            this.listDataGridView.RowTemplate.Resizable = DataGridViewTriState.False;
            this.listDataGridView.ScrollBars = ScrollBars.None;
            this.listDataGridView.ShowCellErrors = false;
            this.listDataGridView.ShowCellToolTips = false;
            this.listDataGridView.Size = new Size(671, 163);
            this.listDataGridView.TabIndex = 8;
            // 
            // selectedColumn
            // 
            this.selectedColumn.DataPropertyName = "Selected";
            this.selectedColumn.HeaderText = "";
            this.selectedColumn.Name = "selectedColumn";
            this.selectedColumn.Resizable = DataGridViewTriState.False;
            this.selectedColumn.Width = 24;
            // 
            // starStringDataGridViewTextBoxColumn
            // 
            this.starStringDataGridViewTextBoxColumn.DataPropertyName = "Star";
            this.starStringDataGridViewTextBoxColumn.HeaderText = "お気に入り";
            this.starStringDataGridViewTextBoxColumn.MinimumWidth = 30;
            this.starStringDataGridViewTextBoxColumn.Name = "starStringDataGridViewTextBoxColumn";
            this.starStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.starStringDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.starStringDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.starStringDataGridViewTextBoxColumn.Visible = false;
            this.starStringDataGridViewTextBoxColumn.Width = 30;
            // 
            // companyNameDataGridViewTextBoxColumn
            // 
            this.companyNameDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.companyNameDataGridViewTextBoxColumn.DataPropertyName = "CompanyName";
            this.companyNameDataGridViewTextBoxColumn.HeaderText = "会社名";
            this.companyNameDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.companyNameDataGridViewTextBoxColumn.Name = "companyNameDataGridViewTextBoxColumn";
            this.companyNameDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.companyNameDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.companyNameDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.companyNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.companyNameDataGridViewTextBoxColumn.Visible = false;
            this.companyNameDataGridViewTextBoxColumn.Width = 120;
            // 
            // companyNameKanaDataGridViewTextBoxColumn
            // 
            this.companyNameKanaDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.PitrecKana;
            this.companyNameKanaDataGridViewTextBoxColumn.DataPropertyName = "CompanyNameKana";
            this.companyNameKanaDataGridViewTextBoxColumn.HeaderText = "会社名読み";
            this.companyNameKanaDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.companyNameKanaDataGridViewTextBoxColumn.Name = "companyNameKanaDataGridViewTextBoxColumn";
            this.companyNameKanaDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.companyNameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.companyNameKanaDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.companyNameKanaDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.companyNameKanaDataGridViewTextBoxColumn.Visible = false;
            this.companyNameKanaDataGridViewTextBoxColumn.Width = 120;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "氏名";
            this.nameDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.nameDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.nameDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.nameDataGridViewTextBoxColumn.Visible = false;
            this.nameDataGridViewTextBoxColumn.Width = 120;
            // 
            // nameKanaDataGridViewTextBoxColumn
            // 
            this.nameKanaDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.PitrecKana;
            this.nameKanaDataGridViewTextBoxColumn.DataPropertyName = "NameKana";
            this.nameKanaDataGridViewTextBoxColumn.HeaderText = "氏名読み";
            this.nameKanaDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.nameKanaDataGridViewTextBoxColumn.Name = "nameKanaDataGridViewTextBoxColumn";
            this.nameKanaDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.nameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.nameKanaDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.nameKanaDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.nameKanaDataGridViewTextBoxColumn.Visible = false;
            this.nameKanaDataGridViewTextBoxColumn.Width = 120;
            // 
            // departmentDataGridViewTextBoxColumn
            // 
            this.departmentDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.departmentDataGridViewTextBoxColumn.DataPropertyName = "Department";
            this.departmentDataGridViewTextBoxColumn.HeaderText = "部署";
            this.departmentDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.departmentDataGridViewTextBoxColumn.Name = "departmentDataGridViewTextBoxColumn";
            this.departmentDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.departmentDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.departmentDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.departmentDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.departmentDataGridViewTextBoxColumn.Visible = false;
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.HeaderText = "肩書き";
            this.titleDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.titleDataGridViewTextBoxColumn.ShiftJisMaxLength = 48;
            this.titleDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.titleDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.titleDataGridViewTextBoxColumn.Visible = false;
            // 
            // zipCode1DataGridViewTextBoxColumn
            // 
            this.zipCode1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.zipCode1DataGridViewTextBoxColumn.DataPropertyName = "ZipCode1";
            this.zipCode1DataGridViewTextBoxColumn.HeaderText = "郵便番号";
            this.zipCode1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.zipCode1DataGridViewTextBoxColumn.Name = "zipCode1DataGridViewTextBoxColumn";
            this.zipCode1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.zipCode1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.zipCode1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.zipCode1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.zipCode1DataGridViewTextBoxColumn.Visible = false;
            // 
            // address1DataGridViewTextBoxColumn
            // 
            this.address1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.address1DataGridViewTextBoxColumn.DataPropertyName = "Address1";
            this.address1DataGridViewTextBoxColumn.HeaderText = "住所";
            this.address1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.address1DataGridViewTextBoxColumn.Name = "address1DataGridViewTextBoxColumn";
            this.address1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.address1DataGridViewTextBoxColumn.ShiftJisMaxLength = 200;
            this.address1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.address1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.address1DataGridViewTextBoxColumn.Visible = false;
            // 
            // zipCode2DataGridViewTextBoxColumn
            // 
            this.zipCode2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.zipCode2DataGridViewTextBoxColumn.DataPropertyName = "ZipCode2";
            this.zipCode2DataGridViewTextBoxColumn.HeaderText = "郵便番号２";
            this.zipCode2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.zipCode2DataGridViewTextBoxColumn.Name = "zipCode2DataGridViewTextBoxColumn";
            this.zipCode2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.zipCode2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.zipCode2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.zipCode2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.zipCode2DataGridViewTextBoxColumn.Visible = false;
            // 
            // address2DataGridViewTextBoxColumn
            // 
            this.address2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.address2DataGridViewTextBoxColumn.DataPropertyName = "Address2";
            this.address2DataGridViewTextBoxColumn.HeaderText = "住所２";
            this.address2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.address2DataGridViewTextBoxColumn.Name = "address2DataGridViewTextBoxColumn";
            this.address2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.address2DataGridViewTextBoxColumn.ShiftJisMaxLength = 200;
            this.address2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.address2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.address2DataGridViewTextBoxColumn.Visible = false;
            // 
            // tel1DataGridViewTextBoxColumn
            // 
            this.tel1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.tel1DataGridViewTextBoxColumn.DataPropertyName = "Tel1";
            this.tel1DataGridViewTextBoxColumn.HeaderText = "電話番号";
            this.tel1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.tel1DataGridViewTextBoxColumn.Name = "tel1DataGridViewTextBoxColumn";
            this.tel1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.tel1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.tel1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.tel1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.tel1DataGridViewTextBoxColumn.Visible = false;
            // 
            // tel2DataGridViewTextBoxColumn
            // 
            this.tel2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.tel2DataGridViewTextBoxColumn.DataPropertyName = "Tel2";
            this.tel2DataGridViewTextBoxColumn.HeaderText = "電話番号２";
            this.tel2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.tel2DataGridViewTextBoxColumn.Name = "tel2DataGridViewTextBoxColumn";
            this.tel2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.tel2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.tel2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.tel2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.tel2DataGridViewTextBoxColumn.Visible = false;
            // 
            // tel3DataGridViewTextBoxColumn
            // 
            this.tel3DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.tel3DataGridViewTextBoxColumn.DataPropertyName = "Tel3";
            this.tel3DataGridViewTextBoxColumn.HeaderText = "電話番号３";
            this.tel3DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.tel3DataGridViewTextBoxColumn.Name = "tel3DataGridViewTextBoxColumn";
            this.tel3DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.tel3DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.tel3DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.tel3DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.tel3DataGridViewTextBoxColumn.Visible = false;
            // 
            // fax1DataGridViewTextBoxColumn
            // 
            this.fax1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.fax1DataGridViewTextBoxColumn.DataPropertyName = "Fax1";
            this.fax1DataGridViewTextBoxColumn.HeaderText = "FAX番号";
            this.fax1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.fax1DataGridViewTextBoxColumn.Name = "fax1DataGridViewTextBoxColumn";
            this.fax1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.fax1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.fax1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.fax1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.fax1DataGridViewTextBoxColumn.Visible = false;
            // 
            // fax2DataGridViewTextBoxColumn
            // 
            this.fax2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.fax2DataGridViewTextBoxColumn.DataPropertyName = "Fax2";
            this.fax2DataGridViewTextBoxColumn.HeaderText = "FAX番号２";
            this.fax2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.fax2DataGridViewTextBoxColumn.Name = "fax2DataGridViewTextBoxColumn";
            this.fax2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.fax2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.fax2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.fax2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.fax2DataGridViewTextBoxColumn.Visible = false;
            // 
            // fax3DataGridViewTextBoxColumn
            // 
            this.fax3DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.fax3DataGridViewTextBoxColumn.DataPropertyName = "Fax3";
            this.fax3DataGridViewTextBoxColumn.HeaderText = "FAX番号３";
            this.fax3DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.fax3DataGridViewTextBoxColumn.Name = "fax3DataGridViewTextBoxColumn";
            this.fax3DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.fax3DataGridViewTextBoxColumn.ShiftJisMaxLength = 20;
            this.fax3DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.fax3DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.fax3DataGridViewTextBoxColumn.Visible = false;
            // 
            // url1DataGridViewTextBoxColumn
            // 
            this.url1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.url1DataGridViewTextBoxColumn.DataPropertyName = "Url1";
            this.url1DataGridViewTextBoxColumn.HeaderText = "ＵＲＬ";
            this.url1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.url1DataGridViewTextBoxColumn.Name = "url1DataGridViewTextBoxColumn";
            this.url1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.url1DataGridViewTextBoxColumn.ShiftJisMaxLength = 100;
            this.url1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.url1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.url1DataGridViewTextBoxColumn.Visible = false;
            // 
            // url2DataGridViewTextBoxColumn
            // 
            this.url2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.url2DataGridViewTextBoxColumn.DataPropertyName = "Url2";
            this.url2DataGridViewTextBoxColumn.HeaderText = "ＵＲＬ２";
            this.url2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.url2DataGridViewTextBoxColumn.Name = "url2DataGridViewTextBoxColumn";
            this.url2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.url2DataGridViewTextBoxColumn.ShiftJisMaxLength = 100;
            this.url2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.url2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.url2DataGridViewTextBoxColumn.Visible = false;
            // 
            // mail1DataGridViewTextBoxColumn
            // 
            this.mail1DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.mail1DataGridViewTextBoxColumn.DataPropertyName = "Mail1";
            this.mail1DataGridViewTextBoxColumn.HeaderText = "Eメール";
            this.mail1DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.mail1DataGridViewTextBoxColumn.Name = "mail1DataGridViewTextBoxColumn";
            this.mail1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.mail1DataGridViewTextBoxColumn.ShiftJisMaxLength = 255;
            this.mail1DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.mail1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.mail1DataGridViewTextBoxColumn.Visible = false;
            // 
            // mail2DataGridViewTextBoxColumn
            // 
            this.mail2DataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.HalfWidth;
            this.mail2DataGridViewTextBoxColumn.DataPropertyName = "Mail2";
            this.mail2DataGridViewTextBoxColumn.HeaderText = "Eメール２";
            this.mail2DataGridViewTextBoxColumn.MinimumWidth = 50;
            this.mail2DataGridViewTextBoxColumn.Name = "mail2DataGridViewTextBoxColumn";
            this.mail2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.mail2DataGridViewTextBoxColumn.ShiftJisMaxLength = 255;
            this.mail2DataGridViewTextBoxColumn.ShowScrollBar = true;
            this.mail2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.mail2DataGridViewTextBoxColumn.Visible = false;
            // 
            // createTimeDataGridViewTextBoxColumn
            // 
            this.createTimeDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.All;
            this.createTimeDataGridViewTextBoxColumn.DataPropertyName = "CreateTime";
            this.createTimeDataGridViewTextBoxColumn.HeaderText = "登録日";
            this.createTimeDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.createTimeDataGridViewTextBoxColumn.Name = "createTimeDataGridViewTextBoxColumn";
            this.createTimeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.createTimeDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.createTimeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.createTimeDataGridViewTextBoxColumn.Visible = false;
            this.createTimeDataGridViewTextBoxColumn.Width = 200;
            // 
            // memoDataGridViewTextBoxColumn
            // 
            this.memoDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.memoDataGridViewTextBoxColumn.DataPropertyName = "Memo";
            this.memoDataGridViewTextBoxColumn.HeaderText = "メモ";
            this.memoDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.memoDataGridViewTextBoxColumn.Name = "memoDataGridViewTextBoxColumn";
            this.memoDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.memoDataGridViewTextBoxColumn.ShiftJisMaxLength = 400;
            this.memoDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.memoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.memoDataGridViewTextBoxColumn.Visible = false;
            this.memoDataGridViewTextBoxColumn.Width = 200;
            // 
            // bookmarkStringDataGridViewTextBoxColumn
            // 
            this.bookmarkStringDataGridViewTextBoxColumn.DataPropertyName = "BookmarkString";
            this.bookmarkStringDataGridViewTextBoxColumn.HeaderText = "しおり";
            this.bookmarkStringDataGridViewTextBoxColumn.Name = "bookmarkStringDataGridViewTextBoxColumn";
            this.bookmarkStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.bookmarkStringDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.bookmarkStringDataGridViewTextBoxColumn.Visible = false;
            // 
            // enabledDataGridViewCheckBoxColumn
            // 
            this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.HeaderText = "倉庫設定";
            this.enabledDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
            this.enabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.enabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.enabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.enabledDataGridViewCheckBoxColumn.Visible = false;
            this.enabledDataGridViewCheckBoxColumn.Width = 80;
            // 
            // myListStringDataGridViewTextBoxColumn
            // 
            this.myListStringDataGridViewTextBoxColumn.DataPropertyName = "MyListString";
            this.myListStringDataGridViewTextBoxColumn.HeaderText = "マイリスト";
            this.myListStringDataGridViewTextBoxColumn.Name = "myListStringDataGridViewTextBoxColumn";
            this.myListStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.myListStringDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.myListStringDataGridViewTextBoxColumn.Visible = false;
            // 
            // hasBackImageStringDataGridViewTextBoxColumn
            // 
            this.hasBackImageStringDataGridViewTextBoxColumn.DataPropertyName = "HasBackImage";
            this.hasBackImageStringDataGridViewTextBoxColumn.HeaderText = "裏面";
            this.hasBackImageStringDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.hasBackImageStringDataGridViewTextBoxColumn.Name = "hasBackImageStringDataGridViewTextBoxColumn";
            this.hasBackImageStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.hasBackImageStringDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.hasBackImageStringDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.hasBackImageStringDataGridViewTextBoxColumn.Visible = false;
            this.hasBackImageStringDataGridViewTextBoxColumn.Width = 60;
            // 
            // hasFreeHandMemoDataGridViewTextBoxColumn
            // 
            this.hasFreeHandMemoDataGridViewTextBoxColumn.DataPropertyName = "HasFreeHandMemo";
            this.hasFreeHandMemoDataGridViewTextBoxColumn.HeaderText = "手描きメモ有無";
            this.hasFreeHandMemoDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.hasFreeHandMemoDataGridViewTextBoxColumn.Name = "hasFreeHandMemoDataGridViewTextBoxColumn";
            this.hasFreeHandMemoDataGridViewTextBoxColumn.ReadOnly = true;
            this.hasFreeHandMemoDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.hasFreeHandMemoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.hasFreeHandMemoDataGridViewTextBoxColumn.Visible = false;
            this.hasFreeHandMemoDataGridViewTextBoxColumn.Width = 120;
            // 
            // contactTimeDataGridViewtextBoxColumn
            // 
            this.contactTimeDataGridViewtextBoxColumn.AcceptKeys = AcceptKeys.All;
            this.contactTimeDataGridViewtextBoxColumn.DataPropertyName = "ContactTime";
            this.contactTimeDataGridViewtextBoxColumn.HeaderText = "会った日";
            this.contactTimeDataGridViewtextBoxColumn.MinimumWidth = 50;
            this.contactTimeDataGridViewtextBoxColumn.Name = "contactTimeDataGridViewtextBoxColumn";
            this.contactTimeDataGridViewtextBoxColumn.Resizable = DataGridViewTriState.True;
            this.contactTimeDataGridViewtextBoxColumn.ShowScrollBar = true;
            this.contactTimeDataGridViewtextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.contactTimeDataGridViewtextBoxColumn.Visible = false;
            this.contactTimeDataGridViewtextBoxColumn.Width = 200;
            // 
            // updateTimeDataGridViewTextBoxColumn
            // 
            this.updateTimeDataGridViewTextBoxColumn.AcceptKeys = AcceptKeys.Pitrec;
            this.updateTimeDataGridViewTextBoxColumn.DataPropertyName = "UpdateTime";
            this.updateTimeDataGridViewTextBoxColumn.HeaderText = "閲覧履歴";
            this.updateTimeDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.updateTimeDataGridViewTextBoxColumn.Name = "updateTimeDataGridViewTextBoxColumn";
            this.updateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.updateTimeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.updateTimeDataGridViewTextBoxColumn.ShowScrollBar = true;
            this.updateTimeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.updateTimeDataGridViewTextBoxColumn.Visible = false;
            this.updateTimeDataGridViewTextBoxColumn.Width = 200;
            // 
            // myCardStringDataGridViewTextBoxColumn
            // 
            this.myCardStringDataGridViewTextBoxColumn.DataPropertyName = "MyCard";
            this.myCardStringDataGridViewTextBoxColumn.HeaderText = "マイ名刺設定";
            this.myCardStringDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.myCardStringDataGridViewTextBoxColumn.Name = "myCardStringDataGridViewTextBoxColumn";
            this.myCardStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.myCardStringDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.myCardStringDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.myCardStringDataGridViewTextBoxColumn.Visible = false;
            this.myCardStringDataGridViewTextBoxColumn.Width = 110;
            // 
            // displayOrderDataGridViewTextBoxColumn
            // 
            this.displayOrderDataGridViewTextBoxColumn.DataPropertyName = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.HeaderText = "マイ名刺番号";
            this.displayOrderDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.displayOrderDataGridViewTextBoxColumn.Name = "displayOrderDataGridViewTextBoxColumn";
            this.displayOrderDataGridViewTextBoxColumn.ReadOnly = true;
            this.displayOrderDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.displayOrderDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.displayOrderDataGridViewTextBoxColumn.Visible = false;
            this.displayOrderDataGridViewTextBoxColumn.Width = 110;
            // 
            // sendTargetDataGridViewCheckBoxColumn
            // 
            this.sendTargetDataGridViewCheckBoxColumn.DataPropertyName = "SendTarget";
            this.sendTargetDataGridViewCheckBoxColumn.HeaderText = "送信対象";
            this.sendTargetDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.sendTargetDataGridViewCheckBoxColumn.Name = "sendTargetDataGridViewCheckBoxColumn";
            this.sendTargetDataGridViewCheckBoxColumn.ReadOnly = true;
            this.sendTargetDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.sendTargetDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.sendTargetDataGridViewCheckBoxColumn.Visible = false;
            this.sendTargetDataGridViewCheckBoxColumn.Width = 80;
            // 
            // CoyoteRowName
            // 
            this.CoyoteRowName.DataPropertyName = "CoyoteSubIndexName";
            this.CoyoteRowName.HeaderText = "インデックス";
            this.CoyoteRowName.MinimumWidth = 50;
            this.CoyoteRowName.Name = "CoyoteRowName";
            this.CoyoteRowName.ReadOnly = true;
            this.CoyoteRowName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.CoyoteRowName.Width = 110;
            // 
            // CoyoteGroupName
            // 
            this.CoyoteGroupName.DataPropertyName = "CoyoteGroupName";
            this.CoyoteGroupName.HeaderText = "グループ";
            this.CoyoteGroupName.MinimumWidth = 50;
            this.CoyoteGroupName.Name = "CoyoteGroupName";
            this.CoyoteGroupName.ReadOnly = true;
            this.CoyoteGroupName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.CoyoteGroupName.Width = 80;
            // 
            // CoyoteCreateDateNumberName
            // 
            this.CoyoteCreateDateNumberName.DataPropertyName = "CoyoteCreateDateNumberName";
            this.CoyoteCreateDateNumberName.HeaderText = "登録日番号";
            this.CoyoteCreateDateNumberName.MinimumWidth = 50;
            this.CoyoteCreateDateNumberName.Name = "CoyoteCreateDateNumberName";
            this.CoyoteCreateDateNumberName.ReadOnly = true;
            this.CoyoteCreateDateNumberName.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // borderLabel6
            // 
            this.borderLabel6.BackColor = Color.DimGray;
            this.borderLabel6.Dock = DockStyle.Top;
            this.borderLabel6.Location = new Point(0, 0);
            this.borderLabel6.Name = "borderLabel6";
            this.borderLabel6.Size = new Size(671, 1);
            this.borderLabel6.TabIndex = 6;
            // 
            // detailPanel
            // 
            this.detailPanel.BackColor = Color.FromArgb(216, 216, 216);
            this.detailPanel.Controls.Add(this.detailBasePanel);
            this.detailPanel.Controls.Add(this.detailToggleButton);
            this.detailPanel.DesignTheme = DesignTheme.Black;
            this.detailPanel.Dock = DockStyle.Fill;
            this.detailPanel.Location = new Point(0, 0);
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.Size = new Size(671, 345);
            this.detailPanel.TabIndex = 0;
            // 
            // detailBasePanel
            // 
            this.detailBasePanel.BackColor = Color.FromArgb(216, 216, 216);
            this.detailBasePanel.Controls.Add(this.detailSplitContainer);
            this.detailBasePanel.DesignTheme = DesignTheme.Black;
            this.detailBasePanel.Dock = DockStyle.Fill;
            this.detailBasePanel.Location = new Point(0, 12);
            this.detailBasePanel.Name = "detailBasePanel";
            this.detailBasePanel.Padding = new System.Windows.Forms.Padding(5);
            this.detailBasePanel.Size = new Size(671, 333);
            this.detailBasePanel.TabIndex = 2;
            // 
            // detailSplitContainer
            // 
            this.detailSplitContainer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.detailSplitContainer.BackColor = Color.FromArgb(216, 216, 216);
            this.detailSplitContainer.Location = new Point(8, 6);
            this.detailSplitContainer.Name = "detailSplitContainer";
            // 
            // detailSplitContainer.Panel1
            // 
            this.detailSplitContainer.Panel1.BackColor = Color.FromArgb(208, 208, 208);
            this.detailSplitContainer.Panel1.Controls.Add(this.detailFramePanel);
            this.detailSplitContainer.Panel1.Controls.Add(this.detailImageOperationPanel);
            this.detailSplitContainer.Panel1MinSize = 100;
            // 
            // detailSplitContainer.Panel2
            // 
            this.detailSplitContainer.Panel2.BackColor = Color.FromArgb(208, 208, 208);
            this.detailSplitContainer.Panel2.Controls.Add(this.detailTextTabPanel);
            this.detailSplitContainer.Panel2MinSize = 100;
            this.detailSplitContainer.Size = new Size(655, 318);
            this.detailSplitContainer.SplitterDistance = 417;
            this.detailSplitContainer.SplitterWidth = 6;
            this.detailSplitContainer.TabIndex = 1;
            this.detailSplitContainer.TabStop = false;
            // 
            // detailFramePanel
            // 
            this.detailFramePanel.BackColor = Color.FromArgb(155, 155, 155);
            this.detailFramePanel.Controls.Add(this.detailImageScrollPanel);
            this.detailFramePanel.DesignTheme = DesignTheme.Black;
            this.detailFramePanel.Dock = DockStyle.Fill;
            this.detailFramePanel.Location = new Point(0, 0);
            this.detailFramePanel.Name = "detailFramePanel";
            this.detailFramePanel.Size = new Size(387, 318);
            this.detailFramePanel.TabIndex = 1;
            // 
            // detailImageScrollPanel
            // 
            this.detailImageScrollPanel.BackColor = Color.FromArgb(208, 208, 208);
            this.detailImageScrollPanel.Controls.Add(this.detailImagePictureBox);
            this.detailImageScrollPanel.Dock = DockStyle.Fill;
            this.detailImageScrollPanel.Document = this.detailImagePictureBox;
            this.detailImageScrollPanel.Location = new Point(0, 0);
            this.detailImageScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailImageScrollPanel.Name = "detailImageScrollPanel";
            this.detailImageScrollPanel.ScrollMargin = new System.Windows.Forms.Padding(5);
            this.detailImageScrollPanel.ShowHorizontalScrollBar = true;
            this.detailImageScrollPanel.ShowVeticalScrollBar = true;
            this.detailImageScrollPanel.Size = new Size(387, 318);
            this.detailImageScrollPanel.SuspendLayoutFlag = false;
            this.detailImageScrollPanel.TabIndex = 1;
            // 
            // detailImagePictureBox
            // 
            this.detailImagePictureBox.Anchor = AnchorStyles.None;
            this.detailImagePictureBox.BackColor = Color.Transparent;
            this.detailImagePictureBox.ContextMenuStrip = this.cardImageContextMenuStrip;
            this.detailImagePictureBox.Location = new Point(41, 66);
            this.detailImagePictureBox.Name = "detailImagePictureBox";
            this.detailImagePictureBox.Size = new Size(307, 187);
            this.detailImagePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.detailImagePictureBox.TabIndex = 0;
            this.detailImagePictureBox.TabStop = false;
            this.detailImagePictureBox.Visible = false;
            // 
            // detailImageOperationPanel
            // 
            this.detailImageOperationPanel.Controls.Add(this.detailImageFreeHandMemoButton);
            this.detailImageOperationPanel.Controls.Add(this.detailZoomMin);
            this.detailImageOperationPanel.Controls.Add(this.detailZoomMax);
            this.detailImageOperationPanel.Controls.Add(this.detailImageRotateButton);
            this.detailImageOperationPanel.Controls.Add(this.detailImageReverceButton);
            this.detailImageOperationPanel.Controls.Add(this.detailImageZoomTrackBar);
            this.detailImageOperationPanel.DesignTheme = DesignTheme.Black;
            this.detailImageOperationPanel.Dock = DockStyle.Right;
            this.detailImageOperationPanel.Location = new Point(387, 0);
            this.detailImageOperationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailImageOperationPanel.Name = "detailImageOperationPanel";
            this.detailImageOperationPanel.Size = new Size(30, 318);
            this.detailImageOperationPanel.TabIndex = 1;
            // 
            // detailImageFreeHandMemoButton
            // 
            this.detailImageFreeHandMemoButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_hand_inactive;
            this.detailImageFreeHandMemoButton.Enabled = false;
            this.detailImageFreeHandMemoButton.ForeColor = Color.Transparent;
            this.detailImageFreeHandMemoButton.ImageIndex = 0;
            this.detailImageFreeHandMemoButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.detailImageFreeHandMemoButton.IsImageCenter = true;
            this.detailImageFreeHandMemoButton.Location = new Point(3, 26);
            this.detailImageFreeHandMemoButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.detailImageFreeHandMemoButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_hand_pressed;
            this.detailImageFreeHandMemoButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_hand_focused;
            this.detailImageFreeHandMemoButton.Name = "detailImageFreeHandMemoButton";
            this.detailImageFreeHandMemoButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_hand_normal;
            this.detailImageFreeHandMemoButton.Size = new Size(27, 23);
            this.detailImageFreeHandMemoButton.TabIndex = 1;
            this.toolTip.SetToolTip(this.detailImageFreeHandMemoButton, "手描きメモを表示します。");
            this.detailImageFreeHandMemoButton.UseVisualStyleBackColor = true;
            // 
            // detailZoomMin
            // 
            this.detailZoomMin.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.detailZoomMin.BackColor = Color.Transparent;
            this.detailZoomMin.Image = ((Image)(resources.GetObject("detailZoomMin.Image")));
            this.detailZoomMin.Location = new Point(0, 276);
            this.detailZoomMin.Margin = new System.Windows.Forms.Padding(0);
            this.detailZoomMin.Name = "detailZoomMin";
            this.detailZoomMin.Size = new Size(30, 19);
            this.detailZoomMin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.detailZoomMin.TabIndex = 2;
            this.detailZoomMin.TabStop = false;
            // 
            // detailZoomMax
            // 
            this.detailZoomMax.BackColor = Color.Transparent;
            this.detailZoomMax.Image = ((Image)(resources.GetObject("detailZoomMax.Image")));
            this.detailZoomMax.Location = new Point(0, 49);
            this.detailZoomMax.Margin = new System.Windows.Forms.Padding(0);
            this.detailZoomMax.Name = "detailZoomMax";
            this.detailZoomMax.Size = new Size(30, 19);
            this.detailZoomMax.SizeMode = PictureBoxSizeMode.CenterImage;
            this.detailZoomMax.TabIndex = 1;
            this.detailZoomMax.TabStop = false;
            // 
            // detailImageRotateButton
            // 
            this.detailImageRotateButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.detailImageRotateButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_rotate_inactive;
            this.detailImageRotateButton.Enabled = false;
            this.detailImageRotateButton.ImageIndex = 0;
            this.detailImageRotateButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.detailImageRotateButton.IsImageCenter = true;
            this.detailImageRotateButton.Location = new Point(3, 295);
            this.detailImageRotateButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailImageRotateButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_rotate_pressed;
            this.detailImageRotateButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_rotate_focused;
            this.detailImageRotateButton.Name = "detailImageRotateButton";
            this.detailImageRotateButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_rotate_normal;
            this.detailImageRotateButton.Size = new Size(27, 23);
            this.detailImageRotateButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.detailImageRotateButton, "名刺画像を回転します。");
            this.detailImageRotateButton.UseVisualStyleBackColor = true;
            // 
            // detailImageReverceButton
            // 
            this.detailImageReverceButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_front_inactive;
            this.detailImageReverceButton.Enabled = false;
            this.detailImageReverceButton.ForeColor = Color.Transparent;
            this.detailImageReverceButton.ImageIndex = 0;
            this.detailImageReverceButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.detailImageReverceButton.IsImageCenter = true;
            this.detailImageReverceButton.Location = new Point(3, 3);
            this.detailImageReverceButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.detailImageReverceButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_front_pressed;
            this.detailImageReverceButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_front_focused;
            this.detailImageReverceButton.Name = "detailImageReverceButton";
            this.detailImageReverceButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_frontreverse_front_normal;
            this.detailImageReverceButton.Size = new Size(27, 23);
            this.detailImageReverceButton.TabIndex = 0;
            this.toolTip.SetToolTip(this.detailImageReverceButton, "表面と裏面を切り替えます。");
            this.detailImageReverceButton.UseVisualStyleBackColor = true;
            // 
            // detailImageZoomTrackBar
            // 
            this.detailImageZoomTrackBar.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.detailImageZoomTrackBar.BackColor = Color.Transparent;
            this.detailImageZoomTrackBar.Location = new Point(2, 68);
            this.detailImageZoomTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.detailImageZoomTrackBar.Name = "detailImageZoomTrackBar";
            this.detailImageZoomTrackBar.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.detailImageZoomTrackBar.Size = new Size(25, 206);
            this.detailImageZoomTrackBar.TabIndex = 2;
            this.detailImageZoomTrackBar.TabStop = false;
            this.detailImageZoomTrackBar.Value = 50;
            // 
            // detailTextTabPanel
            // 
            this.detailTextTabPanel.Controls.Add(this.detailTextTabPagePanel);
            this.detailTextTabPanel.Controls.Add(this.detailTabPanel);
            this.detailTextTabPanel.DesignTheme = DesignTheme.Black;
            this.detailTextTabPanel.Dock = DockStyle.Fill;
            this.detailTextTabPanel.Location = new Point(0, 0);
            this.detailTextTabPanel.Name = "detailTextTabPanel";
            this.detailTextTabPanel.Size = new Size(232, 318);
            this.detailTextTabPanel.TabIndex = 0;
            // 
            // detailTextTabPagePanel
            // 
            this.detailTextTabPagePanel.BackColor = Color.Transparent;
            this.detailTextTabPagePanel.Controls.Add(this.tabPage1Catseye2Detail);
            this.detailTextTabPagePanel.Controls.Add(this.tabPage2Catseye2Detail);
            this.detailTextTabPagePanel.Controls.Add(this.tabPage3Catseye2Detail);
            this.detailTextTabPagePanel.Controls.Add(this.tabPage4Catseye2Detail);
            this.detailTextTabPagePanel.Controls.Add(this.tabPage1CoyoteDetail);
            this.detailTextTabPagePanel.DesignTheme = DesignTheme.Black;
            this.detailTextTabPagePanel.Dock = DockStyle.Fill;
            this.detailTextTabPagePanel.Location = new Point(0, 23);
            this.detailTextTabPagePanel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.detailTextTabPagePanel.Name = "detailTextTabPagePanel";
            this.detailTextTabPagePanel.Size = new Size(232, 295);
            this.detailTextTabPagePanel.TabIndex = 3;
            // 
            // tabPage1Catseye2Detail
            // 
            this.tabPage1Catseye2Detail.BackColor = Color.Transparent;
            this.tabPage1Catseye2Detail.Controls.Add(this.catseye2Tab1Container);
            this.tabPage1Catseye2Detail.Dock = DockStyle.Fill;
            this.tabPage1Catseye2Detail.Document = this.catseye2Tab1Container;
            this.tabPage1Catseye2Detail.Location = new Point(0, 0);
            this.tabPage1Catseye2Detail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1Catseye2Detail.Name = "tabPage1Catseye2Detail";
            this.tabPage1Catseye2Detail.ShowVeticalScrollBar = true;
            this.tabPage1Catseye2Detail.Size = new Size(232, 295);
            this.tabPage1Catseye2Detail.SuspendLayoutFlag = false;
            this.tabPage1Catseye2Detail.TabIndex = 5;
            this.tabPage1Catseye2Detail.Visible = false;
            // 
            // catseye2Tab1Container
            // 
            this.catseye2Tab1Container.Address1Text = "";
            this.catseye2Tab1Container.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.catseye2Tab1Container.BackColor = Color.Transparent;
            this.catseye2Tab1Container.CompanyNameKanaText = "";
            this.catseye2Tab1Container.CompanyNameText = "";
            this.catseye2Tab1Container.DepartmentText = "";
            this.catseye2Tab1Container.Fax1Text = "";
            this.catseye2Tab1Container.Font = new System.Drawing.Font("メイリオ", 9F);
            this.catseye2Tab1Container.Location = new Point(0, 0);
            this.catseye2Tab1Container.Mail1Text = "";
            this.catseye2Tab1Container.Name = "catseye2Tab1Container";
            this.catseye2Tab1Container.NameKanaText = "";
            this.catseye2Tab1Container.NameText = "";
            this.catseye2Tab1Container.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.catseye2Tab1Container.Size = new Size(232, 274);
            this.catseye2Tab1Container.StarText = "";
            this.catseye2Tab1Container.StarVisible = true;
            this.catseye2Tab1Container.TabIndex = 2;
            this.catseye2Tab1Container.Tel1Text = "";
            this.catseye2Tab1Container.TitleText = "";
            this.catseye2Tab1Container.Url1Text = "";
            this.catseye2Tab1Container.ZipCode1Text = "";
            // 
            // tabPage2Catseye2Detail
            // 
            this.tabPage2Catseye2Detail.BackColor = Color.Transparent;
            this.tabPage2Catseye2Detail.Controls.Add(this.catseye2Tab2Container);
            this.tabPage2Catseye2Detail.Dock = DockStyle.Fill;
            this.tabPage2Catseye2Detail.Document = this.catseye2Tab2Container;
            this.tabPage2Catseye2Detail.Location = new Point(0, 0);
            this.tabPage2Catseye2Detail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2Catseye2Detail.Name = "tabPage2Catseye2Detail";
            this.tabPage2Catseye2Detail.ShowVeticalScrollBar = true;
            this.tabPage2Catseye2Detail.Size = new Size(232, 295);
            this.tabPage2Catseye2Detail.SuspendLayoutFlag = false;
            this.tabPage2Catseye2Detail.TabIndex = 7;
            this.tabPage2Catseye2Detail.Visible = false;
            // 
            // catseye2Tab2Container
            // 
            this.catseye2Tab2Container.Address2Text = "";
            this.catseye2Tab2Container.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.catseye2Tab2Container.BackColor = Color.Transparent;
            this.catseye2Tab2Container.Fax2Text = "";
            this.catseye2Tab2Container.Fax3Text = "";
            this.catseye2Tab2Container.Font = new System.Drawing.Font("メイリオ", 9F);
            this.catseye2Tab2Container.Location = new Point(0, 0);
            this.catseye2Tab2Container.Mail2Text = "";
            this.catseye2Tab2Container.Name = "catseye2Tab2Container";
            this.catseye2Tab2Container.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.catseye2Tab2Container.Size = new Size(232, 175);
            this.catseye2Tab2Container.TabIndex = 0;
            this.catseye2Tab2Container.Tel2Text = "";
            this.catseye2Tab2Container.Tel3Text = "";
            this.catseye2Tab2Container.Url2Text = "";
            this.catseye2Tab2Container.ZipCode2Text = "";
            // 
            // tabPage3Catseye2Detail
            // 
            this.tabPage3Catseye2Detail.BackColor = Color.Transparent;
            this.tabPage3Catseye2Detail.Controls.Add(this.catseye2Tab3Container);
            this.tabPage3Catseye2Detail.Dock = DockStyle.Fill;
            this.tabPage3Catseye2Detail.Document = this.catseye2Tab3Container;
            this.tabPage3Catseye2Detail.Location = new Point(0, 0);
            this.tabPage3Catseye2Detail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3Catseye2Detail.Name = "tabPage3Catseye2Detail";
            this.tabPage3Catseye2Detail.ShowVeticalScrollBar = true;
            this.tabPage3Catseye2Detail.Size = new Size(232, 295);
            this.tabPage3Catseye2Detail.SuspendLayoutFlag = false;
            this.tabPage3Catseye2Detail.TabIndex = 7;
            this.tabPage3Catseye2Detail.Visible = false;
            // 
            // catseye2Tab3Container
            // 
            this.catseye2Tab3Container.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.catseye2Tab3Container.BackColor = Color.Transparent;
            this.catseye2Tab3Container.BookmarkText = "";
            this.catseye2Tab3Container.BookmarkVisible = true;
            this.catseye2Tab3Container.ContactTimeText = "";
            this.catseye2Tab3Container.CreateTimeText = "";
            this.catseye2Tab3Container.EnabledText = "";
            this.catseye2Tab3Container.EnabledVisible = true;
            this.catseye2Tab3Container.Font = new System.Drawing.Font("メイリオ", 9F);
            this.catseye2Tab3Container.HasBackImageText = "";
            this.catseye2Tab3Container.HasFreeHandMemoText = "";
            this.catseye2Tab3Container.Location = new Point(0, 0);
            this.catseye2Tab3Container.MemoText = null;
            this.catseye2Tab3Container.MylistText = "";
            this.catseye2Tab3Container.MylistVisible = true;
            this.catseye2Tab3Container.Name = "catseye2Tab3Container";
            this.catseye2Tab3Container.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.catseye2Tab3Container.Size = new Size(232, 227);
            this.catseye2Tab3Container.TabIndex = 0;
            this.catseye2Tab3Container.UpdateTimeText = "";
            // 
            // tabPage4Catseye2Detail
            // 
            this.tabPage4Catseye2Detail.BackColor = Color.Transparent;
            this.tabPage4Catseye2Detail.Controls.Add(this.catseye2Tab4Container);
            this.tabPage4Catseye2Detail.Dock = DockStyle.Fill;
            this.tabPage4Catseye2Detail.Document = this.catseye2Tab4Container;
            this.tabPage4Catseye2Detail.Location = new Point(0, 0);
            this.tabPage4Catseye2Detail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage4Catseye2Detail.Name = "tabPage4Catseye2Detail";
            this.tabPage4Catseye2Detail.ShowVeticalScrollBar = true;
            this.tabPage4Catseye2Detail.Size = new Size(232, 295);
            this.tabPage4Catseye2Detail.SuspendLayoutFlag = false;
            this.tabPage4Catseye2Detail.TabIndex = 7;
            this.tabPage4Catseye2Detail.Visible = false;
            // 
            // catseye2Tab4Container
            // 
            this.catseye2Tab4Container.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.catseye2Tab4Container.BackColor = Color.Transparent;
            this.catseye2Tab4Container.DisplayOrderText = "";
            this.catseye2Tab4Container.Font = new System.Drawing.Font("メイリオ", 9F);
            this.catseye2Tab4Container.Location = new Point(0, 0);
            this.catseye2Tab4Container.MyCardText = "";
            this.catseye2Tab4Container.Name = "catseye2Tab4Container";
            this.catseye2Tab4Container.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.catseye2Tab4Container.SendTargetText = "1";
            this.catseye2Tab4Container.Size = new Size(232, 67);
            this.catseye2Tab4Container.TabIndex = 0;
            // 
            // tabPage1CoyoteDetail
            // 
            this.tabPage1CoyoteDetail.Controls.Add(this.coyoteTabContainer);
            this.tabPage1CoyoteDetail.Dock = DockStyle.Fill;
            this.tabPage1CoyoteDetail.Document = this.coyoteTabContainer;
            this.tabPage1CoyoteDetail.Location = new Point(0, 0);
            this.tabPage1CoyoteDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1CoyoteDetail.Name = "tabPage1CoyoteDetail";
            this.tabPage1CoyoteDetail.ShowVeticalScrollBar = true;
            this.tabPage1CoyoteDetail.Size = new Size(232, 295);
            this.tabPage1CoyoteDetail.SuspendLayoutFlag = false;
            this.tabPage1CoyoteDetail.TabIndex = 3;
            this.tabPage1CoyoteDetail.Visible = false;
            // 
            // coyoteTabContainer
            // 
            this.coyoteTabContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.coyoteTabContainer.BackColor = Color.Transparent;
            this.coyoteTabContainer.CoyoteGroupText = "";
            this.coyoteTabContainer.CoyoteIndexText = "";
            this.coyoteTabContainer.CoyoteNameCardIndexText = "";
            this.coyoteTabContainer.CoyoteStarIndexText = "";
            this.coyoteTabContainer.CreateDateNumberText = "";
            this.coyoteTabContainer.CreateDateText = "";
            this.coyoteTabContainer.Font = new System.Drawing.Font("メイリオ", 9F);
            this.coyoteTabContainer.Location = new Point(0, 0);
            this.coyoteTabContainer.Name = "coyoteTabContainer";
            this.coyoteTabContainer.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.coyoteTabContainer.Size = new Size(232, 143);
            this.coyoteTabContainer.StarText = "";
            this.coyoteTabContainer.TabIndex = 3;
            // 
            // detailTabPanel
            // 
            this.detailTabPanel.BackColor = Color.Transparent;
            this.detailTabPanel.Controls.Add(this.detailTabButton5);
            this.detailTabPanel.Controls.Add(this.detailTabButton4);
            this.detailTabPanel.Controls.Add(this.detailTabButton3);
            this.detailTabPanel.Controls.Add(this.detailTabButton2);
            this.detailTabPanel.Controls.Add(this.detailTabButton1);
            this.detailTabPanel.Dock = DockStyle.Top;
            this.detailTabPanel.Location = new Point(0, 0);
            this.detailTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabPanel.Name = "detailTabPanel";
            this.detailTabPanel.Size = new Size(232, 23);
            this.detailTabPanel.TabIndex = 5;
            // 
            // detailTabButton5
            // 
            this.detailTabButton5.Appearance = Appearance.Button;
            this.detailTabButton5.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_selected;
            this.detailTabButton5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton5.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_focused;
            this.detailTabButton5.IsCheckedFontColor = true;
            this.detailTabButton5.IsImageFill = true;
            this.detailTabButton5.Location = new Point(180, 0);
            this.detailTabButton5.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabButton5.Name = "detailTabButton5";
            this.detailTabButton5.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailTabButton5.Size = new Size(44, 23);
            this.detailTabButton5.TabIndex = 5;
            this.detailTabButton5.Text = "5";
            this.detailTabButton5.TextAlign = ContentAlignment.MiddleCenter;
            this.detailTabButton5.UseVisualStyleBackColor = true;
            this.detailTabButton5.Visible = false;
            // 
            // detailTabButton4
            // 
            this.detailTabButton4.Appearance = Appearance.Button;
            this.detailTabButton4.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_selected;
            this.detailTabButton4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton4.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_focused;
            this.detailTabButton4.IsCheckedFontColor = true;
            this.detailTabButton4.IsImageFill = true;
            this.detailTabButton4.Location = new Point(135, 0);
            this.detailTabButton4.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabButton4.Name = "detailTabButton4";
            this.detailTabButton4.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailTabButton4.Size = new Size(45, 23);
            this.detailTabButton4.TabIndex = 4;
            this.detailTabButton4.Text = "4";
            this.detailTabButton4.TextAlign = ContentAlignment.MiddleCenter;
            this.detailTabButton4.UseVisualStyleBackColor = true;
            this.detailTabButton4.Visible = false;
            // 
            // detailTabButton3
            // 
            this.detailTabButton3.Appearance = Appearance.Button;
            this.detailTabButton3.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_selected;
            this.detailTabButton3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton3.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_focused;
            this.detailTabButton3.IsCheckedFontColor = true;
            this.detailTabButton3.IsImageFill = true;
            this.detailTabButton3.Location = new Point(90, 0);
            this.detailTabButton3.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabButton3.Name = "detailTabButton3";
            this.detailTabButton3.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailTabButton3.Size = new Size(45, 23);
            this.detailTabButton3.TabIndex = 2;
            this.detailTabButton3.Text = "3";
            this.detailTabButton3.TextAlign = ContentAlignment.BottomCenter;
            this.detailTabButton3.UseVisualStyleBackColor = true;
            this.detailTabButton3.Visible = false;
            // 
            // detailTabButton2
            // 
            this.detailTabButton2.Appearance = Appearance.Button;
            this.detailTabButton2.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_selected;
            this.detailTabButton2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton2.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_focused;
            this.detailTabButton2.IsCheckedFontColor = true;
            this.detailTabButton2.IsImageFill = true;
            this.detailTabButton2.Location = new Point(45, 0);
            this.detailTabButton2.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabButton2.Name = "detailTabButton2";
            this.detailTabButton2.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailTabButton2.Size = new Size(45, 23);
            this.detailTabButton2.TabIndex = 1;
            this.detailTabButton2.Text = "2";
            this.detailTabButton2.TextAlign = ContentAlignment.MiddleCenter;
            this.detailTabButton2.UseVisualStyleBackColor = true;
            this.detailTabButton2.Visible = false;
            // 
            // detailTabButton1
            // 
            this.detailTabButton1.Appearance = Appearance.Button;
            this.detailTabButton1.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_selected;
            this.detailTabButton1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton1.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_focused;
            this.detailTabButton1.IsCheckedFontColor = true;
            this.detailTabButton1.IsImageFill = true;
            this.detailTabButton1.Location = new Point(0, 0);
            this.detailTabButton1.Margin = new System.Windows.Forms.Padding(0);
            this.detailTabButton1.Name = "detailTabButton1";
            this.detailTabButton1.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_b_normal;
            this.detailTabButton1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.detailTabButton1.Size = new Size(45, 23);
            this.detailTabButton1.TabIndex = 0;
            this.detailTabButton1.Text = "1";
            this.detailTabButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.detailTabButton1.UseVisualStyleBackColor = true;
            this.detailTabButton1.Visible = false;
            // 
            // detailToggleButton
            // 
            this.detailToggleButton.BackColor = Color.FromArgb(216, 216, 216);
            this.detailToggleButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_normal;
            this.detailToggleButton.Dock = DockStyle.Top;
            this.detailToggleButton.FlatAppearance.BorderSize = 0;
            this.detailToggleButton.FlatStyle = FlatStyle.Flat;
            this.detailToggleButton.Font = new System.Drawing.Font("Marlett", 9F);
            this.detailToggleButton.ForeColor = Color.FromArgb(64, 64, 64);
            this.detailToggleButton.ImageIndex = 0;
            this.detailToggleButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.detailToggleButton.IsImageCenter = true;
            this.detailToggleButton.Location = new Point(0, 0);
            this.detailToggleButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_pressed;
            this.detailToggleButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_focused;
            this.detailToggleButton.Name = "detailToggleButton";
            this.detailToggleButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_normal;
            this.detailToggleButton.Size = new Size(671, 12);
            this.detailToggleButton.TabIndex = 0;
            this.detailToggleButton.TabStop = false;
            this.detailToggleButton.UseVisualStyleBackColor = false;
            // 
            // searchAreaPanel
            // 
            this.searchAreaPanel.BackColor = Color.FromArgb(32, 32, 32);
            this.searchAreaPanel.Controls.Add(this.exportDmsImageButton);
            this.searchAreaPanel.Controls.Add(this.searchUnclassifiedButton);
            this.searchAreaPanel.Controls.Add(this.loadingPanel);
            this.searchAreaPanel.Controls.Add(this.changeToCategoryViewButton);
            this.searchAreaPanel.Controls.Add(this.changeToListViewButton);
            this.searchAreaPanel.Controls.Add(this.searchKeywordTextBox);
            this.searchAreaPanel.Controls.Add(this.searchAreaPict);
            this.searchAreaPanel.Controls.Add(this.filterByBookmarkButton);
            this.searchAreaPanel.Controls.Add(this.searchAreaStarButton);
            this.searchAreaPanel.Controls.Add(this.searchAreaDataName);
            this.searchAreaPanel.Dock = DockStyle.Top;
            this.searchAreaPanel.Location = new Point(0, 0);
            this.searchAreaPanel.Margin = new System.Windows.Forms.Padding(0);
            this.searchAreaPanel.Name = "searchAreaPanel";
            this.searchAreaPanel.Size = new Size(671, 27);
            this.searchAreaPanel.TabIndex = 9;
            // 
            // exportDmsImageButton
            // 
            this.exportDmsImageButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_export_dms_disabled;
            this.exportDmsImageButton.ImageIndex = 0;
            this.exportDmsImageButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.exportDmsImageButton.IsImageCenter = true;
            this.exportDmsImageButton.Location = new Point(6, 2);
            this.exportDmsImageButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_export_dms_mousedown;
            this.exportDmsImageButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_export_dms_mouseover;
            this.exportDmsImageButton.Name = "exportDmsImageButton";
            this.exportDmsImageButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.icon_export_dms;
            this.exportDmsImageButton.Size = new Size(92, 20);
            this.exportDmsImageButton.TabIndex = 18;
            this.toolTip.SetToolTip(this.exportDmsImageButton, "名刺データを「DA-1モバイル」向けのファイルに書き出します。");
            this.exportDmsImageButton.UseVisualStyleBackColor = true;
            this.exportDmsImageButton.Visible = false;
            // 
            // searchUnclassifiedButton
            // 
            this.searchUnclassifiedButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchUnclassifiedButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_group_classified_on;
            this.searchUnclassifiedButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_group_classified_disable;
            this.searchUnclassifiedButton.Location = new Point(384, 0);
            this.searchUnclassifiedButton.Margin = new System.Windows.Forms.Padding(2);
            this.searchUnclassifiedButton.Name = "searchUnclassifiedButton";
            this.searchUnclassifiedButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_group_classified_off;
            this.searchUnclassifiedButton.Size = new Size(24, 24);
            this.searchUnclassifiedButton.TabIndex = 13;
            this.toolTip.SetToolTip(this.searchUnclassifiedButton, "グループ未振り分けの名刺だけを表示します。");
            this.searchUnclassifiedButton.UseVisualStyleBackColor = true;
            // 
            // loadingPanel
            // 
            this.loadingPanel.BackColor = Color.Transparent;
            this.loadingPanel.Controls.Add(this.loadingImagePictureBox);
            this.loadingPanel.Controls.Add(this.loadingPercentLabel);
            this.loadingPanel.Location = new Point(6, 0);
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Size = new Size(68, 27);
            this.loadingPanel.TabIndex = 17;
            this.loadingPanel.Visible = false;
            // 
            // loadingImagePictureBox
            // 
            this.loadingImagePictureBox.Image = global::LansaNo.Briterel.Common.Properties.Resources.loading;
            this.loadingImagePictureBox.Location = new Point(0, 0);
            this.loadingImagePictureBox.Name = "loadingImagePictureBox";
            this.loadingImagePictureBox.Size = new Size(24, 24);
            this.loadingImagePictureBox.TabIndex = 1;
            this.loadingImagePictureBox.TabStop = false;
            // 
            // loadingPercentLabel
            // 
            this.loadingPercentLabel.ForeColor = Color.FromArgb(168, 208, 255);
            this.loadingPercentLabel.Location = new Point(26, 0);
            this.loadingPercentLabel.Name = "loadingPercentLabel";
            this.loadingPercentLabel.Size = new Size(41, 27);
            this.loadingPercentLabel.TabIndex = 0;
            this.loadingPercentLabel.Text = "100%";
            this.loadingPercentLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // changeToCategoryViewButton
            // 
            this.changeToCategoryViewButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.changeToCategoryViewButton.Checked = true;
            this.changeToCategoryViewButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_category_select;
            this.changeToCategoryViewButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_category_inactive;
            this.changeToCategoryViewButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_category_normal;
            this.changeToCategoryViewButton.Location = new Point(639, 2);
            this.changeToCategoryViewButton.Margin = new System.Windows.Forms.Padding(2);
            this.changeToCategoryViewButton.Name = "changeToCategoryViewButton";
            this.changeToCategoryViewButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_category_normal;
            this.changeToCategoryViewButton.Size = new Size(29, 20);
            this.changeToCategoryViewButton.TabIndex = 15;
            this.changeToCategoryViewButton.TabStop = true;
            this.toolTip.SetToolTip(this.changeToCategoryViewButton, "カテゴリ表示に切り替えます。");
            this.changeToCategoryViewButton.UseVisualStyleBackColor = true;
            // 
            // changeToListViewButton
            // 
            this.changeToListViewButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.changeToListViewButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_list_selected;
            this.changeToListViewButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_list_inactive;
            this.changeToListViewButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_list_normal;
            this.changeToListViewButton.Location = new Point(608, 2);
            this.changeToListViewButton.Margin = new System.Windows.Forms.Padding(2);
            this.changeToListViewButton.Name = "changeToListViewButton";
            this.changeToListViewButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_list_normal;
            this.changeToListViewButton.Size = new Size(29, 20);
            this.changeToListViewButton.TabIndex = 16;
            this.toolTip.SetToolTip(this.changeToListViewButton, "リスト表示に切り替えます。");
            this.changeToListViewButton.UseVisualStyleBackColor = true;
            // 
            // searchKeywordTextBox
            // 
            this.searchKeywordTextBox.AcceptKeys = AcceptKeys.Pitrec;
            this.searchKeywordTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchKeywordTextBox.BackColor = Color.FromArgb(160, 160, 160);
            this.searchKeywordTextBox.BorderStyle = BorderStyle.None;
            this.searchKeywordTextBox.ForeColor = Color.Black;
            this.searchKeywordTextBox.Location = new Point(491, 5);
            this.searchKeywordTextBox.Margin = new System.Windows.Forms.Padding(1);
            this.searchKeywordTextBox.MaxLength = 131071;
            this.searchKeywordTextBox.Multiline = true;
            this.searchKeywordTextBox.Name = "searchKeywordTextBox";
            this.searchKeywordTextBox.Size = new Size(105, 18);
            this.searchKeywordTextBox.TabIndex = 9;
            this.searchKeywordTextBox.WordWrap = false;
            // 
            // searchAreaPict
            // 
            this.searchAreaPict.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchAreaPict.BackColor = Color.Transparent;
            this.searchAreaPict.Image = global::LansaNo.Briterel.Common.Properties.Resources.bg_search_normal;
            this.searchAreaPict.Location = new Point(467, 2);
            this.searchAreaPict.Margin = new System.Windows.Forms.Padding(1);
            this.searchAreaPict.Name = "searchAreaPict";
            this.searchAreaPict.Size = new Size(143, 22);
            this.searchAreaPict.SizeMode = PictureBoxSizeMode.StretchImage;
            this.searchAreaPict.TabIndex = 12;
            this.searchAreaPict.TabStop = false;
            this.toolTip.SetToolTip(this.searchAreaPict, "名刺を検索します。");
            // 
            // filterByBookmarkButton
            // 
            this.filterByBookmarkButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.filterByBookmarkButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_shiori_selected;
            this.filterByBookmarkButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_shiori_inactive;
            this.filterByBookmarkButton.Location = new Point(440, 0);
            this.filterByBookmarkButton.Margin = new System.Windows.Forms.Padding(2);
            this.filterByBookmarkButton.Name = "filterByBookmarkButton";
            this.filterByBookmarkButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_shiori_normal;
            this.filterByBookmarkButton.Size = new Size(24, 24);
            this.filterByBookmarkButton.TabIndex = 14;
            this.toolTip.SetToolTip(this.filterByBookmarkButton, "しおりを付けた名刺だけを表示します。");
            this.filterByBookmarkButton.UseVisualStyleBackColor = true;
            // 
            // searchAreaStarButton
            // 
            this.searchAreaStarButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchAreaStarButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_star_selected;
            this.searchAreaStarButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_star_inactive;
            this.searchAreaStarButton.Location = new Point(412, 0);
            this.searchAreaStarButton.Margin = new System.Windows.Forms.Padding(2);
            this.searchAreaStarButton.Name = "searchAreaStarButton";
            this.searchAreaStarButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_star_normal;
            this.searchAreaStarButton.Size = new Size(24, 24);
            this.searchAreaStarButton.TabIndex = 13;
            this.toolTip.SetToolTip(this.searchAreaStarButton, "お気に入りの名刺だけを表示します。");
            this.searchAreaStarButton.UseVisualStyleBackColor = true;
            // 
            // searchAreaDataName
            // 
            this.searchAreaDataName.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.searchAreaDataName.BackColor = Color.Transparent;
            this.searchAreaDataName.ForeColor = Color.FromArgb(168, 208, 255);
            this.searchAreaDataName.Location = new Point(6, 0);
            this.searchAreaDataName.Name = "searchAreaDataName";
            this.searchAreaDataName.Size = new Size(372, 27);
            this.searchAreaDataName.TabIndex = 0;
            this.searchAreaDataName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // caracalViewPanel
            // 
            this.caracalViewPanel.BackColor = Color.Black;
            this.caracalViewPanel.DeviceData = null;
            this.caracalViewPanel.Dock = DockStyle.Fill;
            this.caracalViewPanel.Font = new System.Drawing.Font("メイリオ", 9F);
            this.caracalViewPanel.ForeColor = Color.White;
            this.caracalViewPanel.Location = new Point(0, 0);
            this.caracalViewPanel.Name = "caracalViewPanel";
            this.caracalViewPanel.Size = new Size(671, 540);
            this.caracalViewPanel.TabIndex = 6;
            this.caracalViewPanel.Visible = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 3000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // createStockContextMenuStrip
            // 
            this.createStockContextMenuStrip.Name = "createStockContextMenuStrip";
            this.createStockContextMenuStrip.Size = new Size(61, 4);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new Size(716, 438);
            this.Name = "MainForm";
            this.TabByEnter = false;
            this.Text = "デジタル名刺管理ソフト「DA-1」";
            this.TitleImage = ((Image)(resources.GetObject("$this.TitleImage")));
            this.Controls.SetChildIndex(this.menuStrip, 0);
            this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
            this.ClientAreaPanel.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.nameCardContextMenuStrip.ResumeLayout(false);
            this.listEditContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).EndInit();
            this.cardImageContextMenuStrip.ResumeLayout(false);
            this.baseSplitContainer.Panel1.ResumeLayout(false);
            this.baseSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baseSplitContainer)).EndInit();
            this.baseSplitContainer.ResumeLayout(false);
            this.sideBarScrollPanel.ResumeLayout(false);
            this.sideBarBottomPanel.ResumeLayout(false);
            this.contentsPanel.ResumeLayout(false);
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).EndInit();
            this.rightSplitContainer.ResumeLayout(false);
            this.categoryViewPanel.ResumeLayout(false);
            this.categorySplitContainer.Panel1.ResumeLayout(false);
            this.categorySplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categorySplitContainer)).EndInit();
            this.categorySplitContainer.ResumeLayout(false);
            this.categoryThumbnailScrollPanel.ResumeLayout(false);
            this.categoryTabPanel.ResumeLayout(false);
            this.CategoryNameCardPanel.ResumeLayout(false);
            this.categoryNameCardPagingPanel.ResumeLayout(false);
            this.categoryNameCardOperatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minNameCardPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxNamecardPictureBox)).EndInit();
            this.listViewPanel.ResumeLayout(false);
            // Mono は初期化中でも列の並べ替え方法を確かめるので、列の設定の後に選択方法を設定する
            this.listDataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
            ((System.ComponentModel.ISupportInitialize)(this.listDataGridView)).EndInit();
            this.detailPanel.ResumeLayout(false);
            this.detailBasePanel.ResumeLayout(false);
            this.detailSplitContainer.Panel1.ResumeLayout(false);
            this.detailSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).EndInit();
            this.detailSplitContainer.ResumeLayout(false);
            this.detailFramePanel.ResumeLayout(false);
            this.detailImageScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailImagePictureBox)).EndInit();
            this.detailImageOperationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailZoomMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailZoomMax)).EndInit();
            this.detailTextTabPanel.ResumeLayout(false);
            this.detailTextTabPagePanel.ResumeLayout(false);
            this.tabPage1Catseye2Detail.ResumeLayout(false);
            this.tabPage2Catseye2Detail.ResumeLayout(false);
            this.tabPage3Catseye2Detail.ResumeLayout(false);
            this.tabPage4Catseye2Detail.ResumeLayout(false);
            this.tabPage1CoyoteDetail.ResumeLayout(false);
            this.detailTabPanel.ResumeLayout(false);
            this.searchAreaPanel.ResumeLayout(false);
            this.searchAreaPanel.PerformLayout();
            this.loadingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingImagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchAreaPict)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
