/*
 * Wires the category (thumbnail) area of the main form to its event handlers and reloads that area
 * whenever a category tab becomes checked. The constructor takes the controls from the MainForm
 * and subscribes this object to their resize, paint, check-change, click and mouse-down events.
 * Each checked tab rebuilds the thumbnail container from a category list taken from
 * CurrentNameCardDatabaseModel. It also auto-selects the last node, and collapses or restores the
 * split container depending on the tab. The calendar button picks a date and selects the thumbnail
 * node whose grouping key matches it. The two picture boxes beside the track bar step its value by
 * 20 toward either end, and the paint handlers draw borders, separator lines and pressed-button
 * shading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;


namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリ（サムネイル）領域のイベントハンドラクラスです。
    /// </summary>
    public class CategoryThumbnailEventHandler : BaseEventHandler
    {
        #region private フィールド
        /// <summary>カテゴリスプリッターの位置</summary>
        private int categorySplitterDistance = -1;

        //
        //<<パーツ>>
        //
        private CategoryThumbnailContainer categoryThumbnailContainer;
        /// <summary>
        /// Taken from the main form in the constructor. Its horizontal scroll bar height is used in
        /// the paint handler to place the separator lines just above the bar.
        /// </summary>
        private SScrollPanel categoryThumbnailScrollPanel;
        private SImageButton calendarButton;
        private STabButton categoryCreateTimeTab,
            categoryUpdateTimeTab,
            categoryCoyoteCreateDateTab;
        /// <summary>
        /// Owned by this handler and shared by every repaint of the thumbnail scroll panel, so it
        /// is created once and released in Dispose rather than per paint.
        /// </summary>
        private Pen borderPen = new Pen(Color.FromArgb(0xA4, 0xA4, 0xA4)); // 境界線色(#A4A4A4)
        /// <summary>
        /// Track bar whose Value the min and max picture boxes step by 20. The buttons only change
        /// Value; the track bar itself reacts to the new value.
        /// </summary>
        private SHTrackBar categoryhTrackBar;
        private PictureBox minNamecardPictureBox,
            maxNamecardPictureBox;
        #endregion

        #region public メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm"></param>
        public CategoryThumbnailEventHandler( MainForm mainForm ) : base( mainForm )
        {
            //
            //<<パーツ>>
            //
            categoryThumbnailContainer = mainForm.categoryThumbnailContainer;
            // These references are cached in fields because later handlers use them directly
            // instead of going back through mainForm each time.
            categoryThumbnailScrollPanel = mainForm.categoryThumbnailScrollPanel;
            calendarButton = mainForm.calendarButton;

            // サイズ変更時
            categoryThumbnailScrollPanel.SizeChanged += new EventHandler( categoryThumbnailScrollPanel_SizeChanged );
            // 描画時
            categoryThumbnailScrollPanel.Paint += new PaintEventHandler( categoryThumbnailScrollPanel_Paint );
            // ドラック＆ドロップ
            categoryThumbnailScrollPanel.DragEnter += new DragEventHandler( categoryThumbnailScrollPanel_DragEnter );
            // カレンダーボタン
            calendarButton.Click += new EventHandler( calendarButton_Click );

            //
            //<<タブボタン>>
            //
            this.categoryCreateTimeTab = mainForm.categoryCreateTimeTab;
            this.categoryUpdateTimeTab = mainForm.categoryUpdateTimeTab;
            this.categoryCoyoteCreateDateTab = mainForm.categoryCoyoteCreateDateTab;

            // The left and right tab buttons share one paint handler, which works out which button
            // it is drawing from the sender.
            this.mainForm.categoryNameCardOperatePanel.Paint += new PaintEventHandler( categoryNameCardOperatePanel_Paint );
            this.mainForm.categoryLeftTab.Paint += new PaintEventHandler( categoryLeftRightTab_Paint );
            this.mainForm.categoryRightTab.Paint += new PaintEventHandler( categoryLeftRightTab_Paint );
            this.mainForm.categorySplitContainer.Paint += new PaintEventHandler( categorySplitContainer_Paint );
            this.mainForm.categoryTabPanel.Paint += new PaintEventHandler( categoryTabPanel_Paint );
            this.mainForm.categoryTabPanel.SizeChanged += new EventHandler( categoryTabPanel_SizeChanged );
            // All ten category tabs share one CheckedChanged handler. It tells them apart by
            // comparing the sender with each tab field on mainForm, so a new tab must be
            // subscribed here and also added to that comparison chain.
            this.mainForm.categoryDuplicateTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryCoyoteCreateDateTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryCoyoteFavoriteTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryCoyoteGroupTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryContactTimeTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryMyListTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryUpdateTimeTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryCreateTimeTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryNameTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );
            this.mainForm.categoryCompanyTab.CheckedChanged += new EventHandler( categoryTab_CheckedChanged );

            //
            //<<ステータスバー>>
            //
            this.categoryhTrackBar = mainForm.categoryhTrackBar;
            this.minNamecardPictureBox = mainForm.minNameCardPictureBox;
            this.maxNamecardPictureBox = mainForm.maxNamecardPictureBox;

            // トラックバー最小側
            this.minNamecardPictureBox.MouseDown += new MouseEventHandler( minNameCardPictureBox_MouseDown );
            // トラックバー最大側
            this.maxNamecardPictureBox.MouseDown += new MouseEventHandler( maxNamecardPictureBox_MouseDown );
        }

        #region Dispose
        /// <summary>
        /// リソースの解放を行います。
        /// </summary>
        public override void Dispose()
        {
            // The base class is released first, then the pen this class owns. The pen is set to
            // null so a second Dispose call skips it.
            base.Dispose();
            if ( this.borderPen != null )
            {
                this.borderPen.Dispose();
                this.borderPen = null;
            }
        }
        #endregion
        #endregion

        #region private メソッド
        #region categoryTabPanel_SizeChanged タブ領域サイズ変更時
        /// <summary>
        /// タブ領域サイズ変更時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Resizeイベント対応。ウインドウサイズ最大化対応</remarks>
        private void categoryTabPanel_SizeChanged( object sender, EventArgs e )
        {
            try
            {
                // GetVisibleTab may return null, in which case nothing is relocated. Otherwise the
                // visible tabs are laid out again for the new panel size, which also covers
                // maximizing the window.
                List<STabButton> tabList = this.mainForm.GetVisibleTab();
                if ( tabList == null )
                {
                    return;
                }

                // Any exception here is shown to the user through MessagePopup, unlike the paint
                // handlers, which only log.
                this.mainForm.RelocateCategoryTab( tabList );
            }
            catch ( Exception exception )
            {
                //*******************************
                // 外部例外キャッチ(一般)
                //*******************************
                MessagePopup.ErrorRaiseException( mainForm, exception );
            }
        }
        #endregion

        #region categoryTab_CheckedChanged カテゴリタブ変更
        /// <summary>
        /// 指定したカテゴリタブの選択に変更されたときの動作を行います。
        /// </summary>
        /// <param name="sender">
        /// コントローラオブジェクト
        /// </param>
        /// <param name="e">
        /// イベントオブジェクト
        /// </param>
        private void categoryTab_CheckedChanged( object sender, EventArgs e )
        {
            STabButton selectedTab;
            try
            {
                // No database model is loaded, so there are no categories to list and the tab
                // change is ignored.
                if ( this.mainForm.CurrentNameCardDatabaseModel == null )
                {
                    return;
                }

                //====================
                // タブ未変更の場合
                //====================
                selectedTab = sender as STabButton;
                // Only STabButton senders are handled, and only when the tab has just become
                // checked. A tab whose Checked turns false is skipped, so only the newly checked
                // tab drives the reload.
                if ( selectedTab == null )
                {
                    return;
                }
                if ( selectedTab.Checked == false )
                {
                    return;
                }

                //===========================
                // タブ選択に変更されたとき
                //===========================
                //---------------
                // 初期化
                //---------------
                this.mainForm.ClearCategory();
                // The previous categories and the shown name card are cleared before the new tab
                // fills the container, so nothing from the old tab remains visible.
                this.mainForm.categoryNameCatdContainer.SetNameCard( null, DisplayNameCardItem.Unknown, false, false );

                // お気に入りタブと履歴タブ
                if ( selectedTab == mainForm.categoryCoyoteFavoriteTab
                    || selectedTab == mainForm.categoryDuplicateTab )
                {
                    // The favorite and duplicate tabs collapse the first panel to a 23-pixel strip
                    // and lock the splitter. The distance held at that moment is saved in
                    // categorySplitterDistance so another tab can bring it back.
                    this.categorySplitterDistance = this.mainForm.categorySplitContainer.SplitterDistance;
                    this.mainForm.categorySplitContainer.IsSplitterFixed = true;
                    // The minimum size is lowered before the distance is set, so that 23 is not
                    // below the panel's minimum.
                    this.mainForm.categorySplitContainer.Panel1MinSize = 23;
                    this.mainForm.categorySplitContainer.SplitterDistance = 23;
                }
                else
                {
                    // The splitter is only fixed after a collapsing tab was shown, so the restore
                    // runs just when leaving such a tab; switching between ordinary tabs leaves
                    // the splitter as the user placed it.
                    if ( this.mainForm.categorySplitContainer.IsSplitterFixed == true )
                    {
                        this.mainForm.categorySplitContainer.IsSplitterFixed = false;
                        // categorySplitterDistance starts at -1, so a positive value means a
                        // distance was saved. Without one, 155 is used as the default height.
                        if ( this.categorySplitterDistance > 0 )
                        {
                            this.mainForm.categorySplitContainer.SplitterDistance = this.categorySplitterDistance;
                        }
                        else
                        {
                            this.mainForm.categorySplitContainer.SplitterDistance = 155;
                        }
                        // Here the minimum of 134 is set after the distance is restored, the
                        // reverse of the collapse order above.
                        this.mainForm.categorySplitContainer.Panel1MinSize = 134;
                    }
                }

                //-----------------------
                // 選択したタブで分岐
                //-----------------------
                if ( selectedTab == mainForm.categoryCompanyTab )
                {
                    // Each branch loads the list for its tab into the thumbnail container and sets
                    // the calendar button visibility. A sender that matches none of the tabs
                    // leaves the area cleared.
                    SelectedCompanyTab();
                }
                else if ( selectedTab == mainForm.categoryNameTab )
                {
                    SelectedNameTab();
                }
                else if ( selectedTab == mainForm.categoryCreateTimeTab )
                {
                    SelectedCreateTimeTab();
                }
                else if ( selectedTab == mainForm.categoryUpdateTimeTab )
                {
                    SelectedUpdateTimeTab();
                }
                else if ( selectedTab == mainForm.categoryMyListTab )
                {
                    SelectedMyListTab();
                }
                else if ( selectedTab == mainForm.categoryContactTimeTab )
                {
                    SelectedContactTimeTab();
                }
                else if ( selectedTab == mainForm.categoryDuplicateTab )
                {
                    SelectedDuplicateTab();
                }
                else if ( selectedTab == mainForm.categoryCoyoteGroupTab )
                {
                    SelectedGroupTab();
                }
                else if ( selectedTab == mainForm.categoryCoyoteFavoriteTab )
                {
                    SelectedFavoriteTab();
                }
                else if ( selectedTab == mainForm.categoryCoyoteCreateDateTab )
                {
                    SelectedCoyoteCreateDateTab();
                }
            }
            catch ( Exception exception )
            {
                //*******************************
                // 外部例外キャッチ(一般)
                //*******************************
                MessagePopup.ErrorRaiseException( mainForm, exception );
            }
        }
        #endregion

        #region categoryLeftRightTab_Paint カテゴリ領域のタブボタンの描画
        /// <summary>
        /// カテゴリ領域のタブボタンの画像を描画します。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void categoryLeftRightTab_Paint( object sender, PaintEventArgs e )
        {
            try
            {
                //--------------------
                // コントロールの検証
                //--------------------
                SImageButton button = sender as SImageButton;
                if ( button == null )
                {
                    return;
                }

                //--------------------
                // ボタン画像描画
                //--------------------
                Image image = button.Image;
                if ( image == null )
                {
                    return;
                }
                // Centres the image in the button. For example, a 40-pixel-wide button and a
                // 24-pixel image give x = (40 - 24) / 2 = 8, and the same rule applies vertically.
                Rectangle rect = new Rectangle(
                    (button.Width - image.Width) / 2,
                    (button.Height - image.Height) / 2,
                    image.Width,
                    image.Height );
                e.Graphics.DrawImage( image, rect );

                //-------------------
                // 押下効果(透過色)
                //-------------------
                if ( button.IsPressed == true )
                {
                    // While the button is pressed, the whole client area is covered with black at
                    // alpha 48 of 255, which darkens the drawn image as a pressed effect.
                    using ( SolidBrush brush = new SolidBrush( Color.FromArgb( 48, Color.Black ) ) )
                    {
                        e.Graphics.FillRectangle( brush, button.ClientRectangle );
                    }
                }
            }
            catch ( Exception exception )
            {
                // Paint errors are only logged, so a failing draw does not show a dialog.
                Logger.Error( "例外発生", exception );
            }
        }
        #endregion

        #region categoryNameCardOperatePanel_Paint
        /// <summary>
        /// 名刺枚数パネルの表示を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryNameCardOperatePanel_Paint( object sender, PaintEventArgs e )
        {
            try
            {
                //--------------------
                // コントロールの検証
                //--------------------
                Panel panel = sender as Panel;
                if ( panel == null )
                {
                    return;
                }

                // 描画
                using ( Pen pen = new Pen( Color.FromArgb( 0x38, 0x38, 0x38 ) ) )
                {
                    // Draws a one-pixel line along the bottom row of the panel, at Height - 1, the
                    // last visible pixel row.
                    Point pt1 = new Point( panel.ClientRectangle.X, panel.ClientRectangle.Height - 1 ),
                            pt2 = new Point( panel.ClientRectangle.Width, panel.ClientRectangle.Height - 1 );
                    e.Graphics.DrawLine( pen, pt1, pt2 );
                }
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
            }
        }
        #endregion

        #region categoryThumbnailScrollPanel_DragEnter カテゴリサムネイル領域へのドラックエンター
        /// <summary>
        /// カテゴリサムネイル領域へのドラックエンター時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryThumbnailScrollPanel_DragEnter( object sender, DragEventArgs e )
        {
        }
        #endregion

        #region categoryThumbnailScrollPanel_SizeChanged
        /// <summary>
        /// カテゴリサムネイル領域のサイズ変更時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryThumbnailScrollPanel_SizeChanged( object sender, EventArgs e )
        {
            try
            {
                // Forces a full repaint because the separator lines in the paint handler are
                // placed relative to the panel height, and a resize moves them.
                this.categoryThumbnailScrollPanel.Invalidate();
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
            }
        }
        #endregion

        #region categoryTabPanel_Paint タブ領域描画
        /// <summary>
        /// タブ領域描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryTabPanel_Paint( object sender, PaintEventArgs e )
        {
            try
            {
                Panel tabPanel = sender as Panel;
                using ( Pen pen = new Pen( Color.FromArgb( 0x05, 0x05, 0x05 ), 1 ) )
                {
                    // Draws a one-pixel line along the top edge of the tab panel, from X to X +
                    // Width.
                    e.Graphics.DrawLine( pen, tabPanel.ClientRectangle.X, tabPanel.ClientRectangle.Y,
                        tabPanel.ClientRectangle.X + tabPanel.ClientRectangle.Width, tabPanel.ClientRectangle.Y );
                }
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
            }
        }
        #endregion

        #region categoryThumbnailScrollPanel_Paint
        /// <summary>
        /// サムネイル表示（名刺）の見栄えを改善します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryThumbnailScrollPanel_Paint( object sender, PaintEventArgs e )
        {
            try
            {
                //--------------------
                // コントロールの検証
                //--------------------
                Panel panel = sender as Panel;
                if ( panel == null )
                {
                    return;
                }

                //--------
                // 描画
                //--------
                //----------------------
                // 横スクロールバーの上部線
                //----------------------
                int x1 = panel.ClientRectangle.X;
                // Places three lines just above the horizontal scroll bar, the 3 being their total
                // height. For example, a client height of 200 and a bar height of 17 give y1 = 200
                // - 17 - 3 = 180, so the lines fall on rows 180, 181 and 182 and the bar starts at
                // row 183.
                int y1 = panel.ClientRectangle.Y + panel.ClientRectangle.Height - this.categoryThumbnailScrollPanel.HorizontalScrollBar.Height - 3; // ※影分3pt
                int x2 = panel.ClientRectangle.Width;
                using ( Pen pen = new Pen( Color.FromArgb( 0x37, 0x37, 0x37 ) ) )
                using ( Pen pen2 = new Pen( Color.FromArgb( 0x2e, 0x2e, 0x2e ) ) ) // ※#2E2E2E
                using ( Pen pen3 = new Pen( Color.FromArgb( 0x25, 0x25, 0x25 ) ) ) // ※#252525
                {
                    // Each line is one row lower and a shade darker (0x37, 0x2e, 0x25), drawing a
                    // shadow above the scroll bar. After this the top border is drawn with the
                    // shared borderPen.
                    e.Graphics.DrawLine( pen, x1, y1, x1 + x2, y1 );
                    ++y1;
                    e.Graphics.DrawLine( pen2, x1, y1, x1 + x2, y1 );
                    ++y1;
                    e.Graphics.DrawLine( pen3, x1, y1, x1 + x2, y1 );
                }

                //--------------------
                // カテゴリサムネイル表示領域（外枠）
                //--------------------
                e.Graphics.DrawLine( this.borderPen, panel.ClientRectangle.X, panel.ClientRectangle.Y,
                    panel.ClientRectangle.Width, panel.ClientRectangle.Y );
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
            }
        }
        #endregion

        #region calendarButton_Click カレンダーボタン
        /// <summary>
        /// カレンダーボタンが押下された場合の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calendarButton_Click( object sender, EventArgs e )
        {
            try
            {
                //--------------
                // 初期処理
                //--------------
                if ( this.mainForm.CurrentNameCardDatabaseModel == null )
                {
                    return;
                }
                // The filtered name card list is handed to the calendar popup along with a kind
                // that says which date field it should use.
                List<NameCardData> nameCardList = this.mainForm.CurrentNameCardDatabaseModel.GetFilteredNameCardList();
                CalendarKind calendarKind = CalendarKind.Unknown;
                // The calendar only works for date-grouped tabs. Both the create-time tab and the
                // other create-date tab map to CreateTime, and the order of checks decides the
                // kind if more than one tab were checked.
                if ( this.categoryCreateTimeTab.Checked || this.categoryCoyoteCreateDateTab.Checked )
                {
                    calendarKind = CalendarKind.CreateTime;
                }
                else if ( this.categoryUpdateTimeTab.Checked )
                {
                    calendarKind = CalendarKind.UpdateTime;
                }
                else if ( this.mainForm.categoryContactTimeTab.Checked )
                {
                    calendarKind = CalendarKind.ContactTime;
                }
                else
                {
                    // Any other tab has no date to pick, so the button does nothing.
                    return;
                }

                //--------------
                // カレンダー
                //--------------
                DateTime selectedDateTime; // 選択した日付
                // The popup is disposed when this block ends, so the chosen date is copied into
                // selectedDateTime inside the block first.
                using ( CalendarPopup calendarPopup = new CalendarPopup( nameCardList, calendarKind ) )
                {
                    // Cancelling or closing the calendar without OK ends the handler and leaves
                    // the selection unchanged.
                    if ( calendarPopup.ShowDialog() != DialogResult.OK ) // カレンダー
                    {
                        return;
                    }

                    // 入力された日付の設定
                    selectedDateTime = calendarPopup.SelectedDate;
                }

                //------------------
                // 選択した日付で検索
                //------------------
                {
                    // The chosen date is turned into a yyyyMMdd string, which is compared with
                    // each node's CategoryData.GroupingKey, so date categories must use the same
                    // key format for a match.
                    string findKey = DateUtil.ChangeFormat( DateUtil.ToString( selectedDateTime ), "yyyyMMdd" ); // 検索キー
                    // Controls that are not CategoryThumbnailNode are skipped. The first node
                    // whose key matches ends the search, and if no key matches, nothing is
                    // selected.
                    foreach ( Control control in this.categoryThumbnailContainer.Controls )
                    {
                        CategoryThumbnailNode node = control as CategoryThumbnailNode;
                        if ( node != null )
                        {
                            if ( node.CategoryData.GroupingKey == findKey )
                            {
                                // If the matching node is already selected, it is left alone
                                // rather than set again.
                                if ( node.Selected == true )
                                {
                                    break;
                                }

                                node.Selected = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
                MessagePopup.ErrorRaiseException( mainForm, exception );
            }
        }
        #endregion

        #region categorySplitContainer_Paint タブ領域とカテゴリサムネイル領域の境界線の描画
        /// <summary>
        /// タブ領域とカテゴリサムネイル領域の境界線の描画を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categorySplitContainer_Paint( object sender, PaintEventArgs e )
        {
            // Draws one horizontal line at the splitter's top edge, at y = SplitterDistance,
            // across the full width, as the border between the tab area and the thumbnail area.
            SplitContainer splitContainer = sender as SplitContainer;

            //------------------
            // 枠外側（上）
            //------------------
            Rectangle outJoint = new Rectangle( 0, splitContainer.SplitterDistance, splitContainer.Width, splitContainer.SplitterWidth );
            // Unlike the other paint handlers, this one has no try block, so an exception here is
            // not logged by this class.
            using ( Pen pen = new Pen( Color.FromArgb( 0xae, 0xae, 0xae ) ) )
            {
                Point pt1 = new Point( outJoint.X, outJoint.Y );
                Point pt2 = new Point( outJoint.X + outJoint.Width, outJoint.Y );
                e.Graphics.DrawLine( pen, pt1, pt2 );
            }
        }
        #endregion

        #region minNameCardPictureBox_MouseDown トラックバー最小側画像の押下
        /// <summary>
        /// トラックバー最小側画像をクリックされた時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minNameCardPictureBox_MouseDown( object sender, MouseEventArgs e )
        {
            try
            {
                //----------------------------
                // 左クリック以外なら処理中止
                //----------------------------
                if ( e.Button != MouseButtons.Left )
                {
                    return;
                }

                //------------------
                // 表示サイズ縮小
                //------------------
                if ( this.categoryhTrackBar.Minimum < this.categoryhTrackBar.Value - 20 )
                {
                    // Steps 20 down only while the result stays strictly above Minimum; otherwise
                    // it lands exactly on Minimum. For example, with Minimum 0, a Value of 30
                    // becomes 10, while a Value of 20 fails 0 < 0 and is set to 0.
                    this.categoryhTrackBar.Value -= 20;
                }
                else
                {
                    // Clamping to Minimum keeps Value inside the track bar's range instead of
                    // going below it.
                    this.categoryhTrackBar.Value = this.categoryhTrackBar.Minimum;
                }
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
                MessagePopup.ErrorRaiseException( this.mainForm, exception );
            }
        }
        #endregion

        #region maxNamecardPictureBox_MouseDown トラックバー最大側画像の押下
        /// <summary>
        /// トラックバー最大側画像をクリックされた時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maxNamecardPictureBox_MouseDown( object sender, MouseEventArgs e )
        {
            try
            {
                //----------------------------
                // 左クリック以外なら処理中止
                //----------------------------
                if ( e.Button != MouseButtons.Left )
                {
                    return;
                }

                //------------------
                // 表示サイズ拡大
                //------------------
                if ( this.categoryhTrackBar.Value + 20 < this.categoryhTrackBar.Maximum )
                {
                    // The mirror of the min side: steps 20 up only while the result stays below
                    // Maximum. For example, with Maximum 100, a Value of 70 becomes 90, while a
                    // Value of 80 fails 100 < 100 and is set to 100.
                    this.categoryhTrackBar.Value += 20;
                }
                else
                {
                    // Clamping to Maximum keeps Value inside the track bar's range instead of
                    // going above it.
                    this.categoryhTrackBar.Value = this.categoryhTrackBar.Maximum;
                }
            }
            catch ( Exception exception )
            {
                Logger.Error( "例外発生", exception );
                MessagePopup.ErrorRaiseException( this.mainForm, exception );
            }
        }
        #endregion
        #endregion

        #region カテゴリタブ選択時の処理
        /// <summary>
        /// [会社]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedCompanyTab()
        {
            // The list is loaded into the container, and then the node at index Count - 1, the
            // last category, is selected. This relies on the container's controls lining up
            // one-to-one with the list after SetCategory.
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByCompany();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.CompanyName, categoryList );

            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            // A node is selected automatically only when the list has at least one entry and
            // nothing is already selected. Otherwise mainForm.Current is set to null, which
            // includes the case where a node is already selected.
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
            }
            else
            {
                // An empty list, or a container that already reports a selection, leaves the form
                // with no current item.
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [名前]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedNameTab()
        {
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByName();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.Name, categoryList );
            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [登録日時]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedCreateTimeTab()
        {
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByCreateTime();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.CreateTime, categoryList );
            this.calendarButton.Visible = true; // カレンダーボタンを表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [更新日時]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedUpdateTimeTab()
        {
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByUpdateTime();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.UpdateTime, categoryList );
            this.calendarButton.Visible = true; // カレンダーボタンを表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// 接触日時タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedContactTimeTab()
        {
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByContactTime();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.ContactTime, categoryList );
            this.calendarButton.Visible = true; // カレンダーボタンを表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [マイリスト]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedMyListTab()
        {
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCategoryListByMyList();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.MyList, categoryList );
            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            // This tab needs more than one category before it selects automatically, so a list
            // with exactly one entry sets Current to null instead. The type check skips the
            // selection when the control at that index is not a CategoryThumbnailNode.
            if ( 1 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                // The control is cast only after an is-check, so a non-node control at the last
                // index is left unselected instead of throwing.
                if ( this.categoryThumbnailContainer.Controls[categoryList.Count - 1] is CategoryThumbnailNode )
                {
                    ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
                }
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [重複チェック]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedDuplicateTab()
        {
            //---------------------------------
            // 絞り込み済みの名刺を重複チェック
            //---------------------------------
            List<CategoryData> categoryList = new List<CategoryData>();
            // The duplicate tab builds a single category holding every filtered name card, so the
            // list always has one entry and index 0 is the node that gets selected.
            CategoryData category = new CategoryData();
            category.NameCardList = this.mainForm.CurrentNameCardDatabaseModel.GetFilteredNameCardList();
            // The summary shows the card count followed by the 枚 counter, for example "12 枚" for
            // twelve filtered cards.
            category.SummaryText = String.Format( "{0} 枚", category.NameCardList.Count );
            categoryList.Add( category );

            this.categoryThumbnailContainer.SetCategory( CategoryKind.Duplicate, categoryList );
            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            // With the single entry, Count - 1 is 0, so the only node is selected unless the
            // container already reports a selection.
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                if ( this.categoryThumbnailContainer.Controls[categoryList.Count - 1] is CategoryThumbnailNode )
                {
                    ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
                }
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [グループ]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedGroupTab()
        {
            // Group categories come from a Coyote-specific list method and use
            // CategoryKind.CoyoteGroup. The selection rule is the same as for the other tabs, with
            // the type check before the cast.
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCoyoteCategoryListByGroup();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.CoyoteGroup, categoryList );
            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                if ( this.categoryThumbnailContainer.Controls[categoryList.Count - 1] is CategoryThumbnailNode )
                {
                    ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
                }
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [お気に入り]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedFavoriteTab()
        {
            // The favorite list uses CategoryKind.CoyoteFavorite. This tab is one of the two that
            // collapse the splitter in the check-change handler before this runs.
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCoyoteCategoryListByFavorite();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.CoyoteFavorite, categoryList );
            this.calendarButton.Visible = false; // カレンダーボタンを非表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                if ( this.categoryThumbnailContainer.Controls[categoryList.Count - 1] is CategoryThumbnailNode )
                {
                    ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
                }
            }
            else
            {
                this.mainForm.Current = null;
            }
        }

        /// <summary>
        /// [交換日時]タブを選択した時の動作を行います。
        /// </summary>
        private void SelectedCoyoteCreateDateTab()
        {
            // The calendar button is shown here because the calendar handler treats this tab like
            // the create-time tab and opens the calendar with CalendarKind.CreateTime.
            List<CategoryData> categoryList = this.mainForm.CurrentNameCardDatabaseModel.GetCoyoteCategoryListByCreateTime();
            this.categoryThumbnailContainer.SetCategory( CategoryKind.CoyoteCreateTime, categoryList );
            this.calendarButton.Visible = true; // カレンダーボタンを表示
            if ( 0 < (categoryList.Count) && !this.categoryThumbnailContainer.IsSelected() )
            {
                if ( this.categoryThumbnailContainer.Controls[categoryList.Count - 1] is CategoryThumbnailNode )
                {
                    ( ( CategoryThumbnailNode )this.categoryThumbnailContainer.Controls[categoryList.Count - 1] ).Selected = true;
                }
            }
            else
            {
                this.mainForm.Current = null;
            }
        }
        #endregion
    }
}
