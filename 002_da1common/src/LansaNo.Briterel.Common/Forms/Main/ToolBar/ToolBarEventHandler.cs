/*
 * Wires the main form's toolbar and search-area controls to handlers that change filters on the
 * current name card database model, restyle the keyword box, custom-paint the export button and
 * the search panel, and run keyword searches. Each handler reads and writes controls and models
 * through the shared mainForm inherited from BaseEventHandler, and the filter and view handlers
 * finish by calling mainForm.ReloadContents so the display picks up the new state. A keyword
 * search goes from the text box KeyDown into OnSearchKeyword. That method splits the text into
 * keywords, has CommonController locate a hit in the category or list view, highlights matching
 * detail fields through the per-device SearchDetailArea methods, then checks the first detail tab
 * that reports a hit. Handler exceptions are shown through MessagePopup, except in the panel paint
 * handler, which only logs them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Export;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Main.MenuBar;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.ToolBar
{
    /// <summary>
    /// Keeps no state of its own; everything it reads or changes lives on mainForm. Each instance
    /// subscribes again in its constructor, so constructing two for one form would run every
    /// handler twice.
    /// </summary>
    public class ToolBarEventHandler : BaseEventHandler
    {
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm"></param>
        public ToolBarEventHandler(MainForm mainForm)
            : base(mainForm)
        {
            // Handled on Click rather than CheckedChanged because the handler assigns Checked
            // itself from the resulting bookmark filter, and with a CheckedChanged subscription
            // that assignment would raise the event again.
            mainForm.filterByBookmarkButton.Click += searchAreaShioriButton_Click;
            mainForm.searchAreaStarButton.CheckedChanged += searchAreaStarButton_CheckedChanged;
            mainForm.searchUnclassifiedButton.CheckedChanged += searchUnclassifiedButton_CheckedChanged;
            mainForm.searchKeywordTextBox.KeyDown += searchAreaTextBox_KeyDown;
            mainForm.searchKeywordTextBox.EnabledChanged += searchAreaTextBox_EnabledChanged;
            mainForm.searchKeywordTextBox.Enter += searchAreaTextBox_Enter;
            mainForm.searchKeywordTextBox.Leave += searchAreaTextBox_Leave;
            mainForm.searchAreaPanel.Paint += searchAreaPanel_Paint;
            mainForm.changeToCategoryViewButton.CheckedChanged += changeToCategoryViewButton_CheckedChanged;
            mainForm.changeToListViewButton.CheckedChanged += changeToListViewButton_CheckedChanged;

            // The same layout handler runs when either the loading panel or the export button
            // changes visibility, because the position and width of searchAreaDataName depend on
            // both flags together.
            mainForm.loadingPanel.VisibleChanged += loadingPanel_VisibleChanged;
            mainForm.exportDmsImageButton.VisibleChanged += loadingPanel_VisibleChanged;
            mainForm.exportDmsImageButton.Click += exportDmsImageButton_Click;
            mainForm.exportDmsImageButton.Paint += exportDmsImageButton_Paint;

        }
        #endregion

        #region DMS書き出し
        /// <summary>
        /// Paints the export button's label, then an optional translucent fill and an optional
        /// outline on top of whatever the button itself painted. State precedence is disabled, then
        /// pressed, then hovered, then normal. Disabled and pressed both get a half-transparent
        /// black fill, hover gets only an outline, and normal gets only the label. Disabled also
        /// uses grey text instead of white.
        /// </summary>
        private void exportDmsImageButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                SImageButton sender2 = mainForm.exportDmsImageButton;
                // Hover is read from the cursor position at paint time, converted to the button's
                // client coordinates, rather than from tracked mouse events, so it reflects only
                // where the mouse is when each repaint happens.
                bool hasMouse = sender2.ClientRectangle.Contains(sender2.PointToClient(Control.MousePosition));

                Color unProcessedLettersColor, unProcessedBackGroundColor, unProcessedOutlineColor;

                if (!sender2.Enabled)
                {
                    unProcessedLettersColor = Color.FromArgb(128, 128, 128);
                    unProcessedBackGroundColor = Color.FromArgb(128, 0, 0, 0);
                    unProcessedOutlineColor = Color.FromArgb(0, 0, 0, 0);
                }
                else if (sender2.IsPressed)
                {
                    unProcessedLettersColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
                    unProcessedBackGroundColor = Color.FromArgb(128, 0, 0, 0);
                    unProcessedOutlineColor = Color.FromArgb(0, 0, 0, 0);
                }
                else if (hasMouse)
                {
                    unProcessedLettersColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
                    unProcessedBackGroundColor = Color.FromArgb(0, 0, 0, 0);
                    unProcessedOutlineColor = Color.FromArgb(0xFF, 0x74, 0x88, 0xA0);
                }
                else
                {
                    unProcessedLettersColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
                    unProcessedBackGroundColor = Color.FromArgb(0, 0, 0, 0);
                    unProcessedOutlineColor = Color.FromArgb(0, 0, 0, 0);
                }

                // The label is drawn first at the fixed offset (32,2), whatever the button size,
                // so a fill painted afterwards lies over it and dims it.
                TextRenderer.DrawText(e.Graphics, "書き出し", sender2.Font, new Point(32, 2), unProcessedLettersColor);

                // An alpha of 0 means no fill; only the disabled and pressed states set a non-zero
                // alpha (128) here.
                if (unProcessedBackGroundColor.A > 0)
                {
                    using (SolidBrush b = new SolidBrush(unProcessedBackGroundColor))
                    using (GraphicsPath p = new GraphicsPath())
                    {
                        p.StartFigure();
                        // Traces the button rectangle with one-pixel steps at the top-left,
                        // top-right and bottom-right corners and leaves the bottom-left corner
                        // square. For a 100x24 button the right edge runs from (100,2) down to
                        // (100,21).
                        p.AddPolygon(new Point[]
                                {
                                    new Point(0, 1),
                                    new Point(1, 1),
                                    new Point(1, 0),
                                    new Point(sender2.Width - 1, 0),
                                    new Point(sender2.Width, 1),
                                    new Point(sender2.Width, 2),
                                    new Point(sender2.Width, sender2.Height - 3),
                                    new Point(sender2.Width - 1, sender2.Height - 1),
                                    new Point(sender2.Width - 3, sender2.Height),
                                    new Point(0, sender2.Height)
                                });
                        p.CloseFigure();

                        e.Graphics.FillPath(b, p);
                    }
                }

                // Only the hover state sets an outline color with non-zero alpha, so pressed and
                // disabled buttons are never outlined.
                if (unProcessedOutlineColor.A > 0)
                {
                    using (Pen pen = new Pen(unProcessedOutlineColor))
                    using (GraphicsPath p = new GraphicsPath())
                    {
                        p.StartFigure();
                        // The outline points sit one pixel inside the right and bottom edges
                        // (Width - 1, Height - 1) so the stroke stays within the client area, and
                        // each corner is cut by about two pixels. For a 100x24 button the top edge
                        // runs from (2,0) to (96,0) and the left edge from (0,2) to (0,20).
                        p.AddPolygon(new Point[]
                                {
                                    new Point(0, 2),
                                    new Point(1, 1),
                                    new Point(2, 0),
                                    new Point(sender2.Width - 4, 0),
                                    new Point(sender2.Width - 2, 1),
                                    new Point(sender2.Width - 1, 2),
                                    new Point(sender2.Width - 1, sender2.Height - 4),
                                    new Point(sender2.Width - 2, sender2.Height - 2),
                                    new Point(sender2.Width - 4, sender2.Height - 1),
                                    new Point(2, sender2.Height - 1),
                                    new Point(1, sender2.Height - 2),
                                    new Point(0, sender2.Height - 4)
                                });
                        p.CloseFigure();

                        e.Graphics.DrawPath(pen, p);
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Opens the export popup modally just below this button, then reloads the main contents
        /// once it closes, whatever the user did in it.
        /// </summary>
        private void exportDmsImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The 'as' cast hands the popup null when the current model is not an
                // OcelotNameCardDatabaseModel, including when there is no model at all.
                using (ExportDmsPopup exportDmsPopup = new ExportDmsPopup(mainForm.CurrentNameCardDatabaseModel as OcelotNameCardDatabaseModel))
                {
                    // Converting Point.Empty to screen coordinates gives the button's top-left
                    // corner on screen. The popup goes 10 pixels left of it and 10 pixels below
                    // the button's bottom edge. For example, a button at screen (500,80) with
                    // height 24 puts the popup at (490,114).
                    Point toolbarLocation = mainForm.exportDmsImageButton.PointToScreen(Point.Empty);
                    Point popLocation = new Point()
                    {
                        X = toolbarLocation.X - 10,
                        Y = toolbarLocation.Y + mainForm.exportDmsImageButton.Height + 10
                    };

                    // The popup is given the form's existing HelpMenuEventHandler instance rather
                    // than a new one, so help actions inside it go through the same handler as the
                    // main menu.
                    exportDmsPopup.HelpMenuEventHandler = mainForm.FindEventHanlder<HelpMenuEventHandler>();
                    exportDmsPopup.Location = popLocation;

                    // ShowDialog blocks until the popup closes, so ReloadContents runs only after
                    // the dialog is dismissed. A modally shown form is not disposed on close,
                    // which is why the using block disposes it afterwards.
                    exportDmsPopup.ShowDialog();
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
        #endregion

        #region
        /// <summary>
        /// Positions searchAreaDataName after the loading panel and export button. A visible
        /// loading panel moves the starting x from 6 to 74, a span of 68 pixels. A visible export
        /// button is placed at that start, and the label follows it after a 4-pixel gap. The
        /// label's width is the panel width minus 271 minus each visible item's span. Example with
        /// a 600-pixel panel and a 60-pixel button: both visible gives x = 138 and width
        /// 600-271-68-60-4 = 197, and the button alone gives x = 70 and width 265.
        /// </summary>
        private void loadingPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Both items visible must be tested first, because each later branch assumes the
                // other item is hidden.
                if (mainForm.loadingPanel.Visible && mainForm.exportDmsImageButton.Visible)
                {
                    mainForm.searchAreaDataName.Width = mainForm.searchAreaPanel.Width - 271 - 68 - mainForm.exportDmsImageButton.Width - 4;
                    mainForm.searchAreaDataName.Location = new Point(74 + mainForm.exportDmsImageButton.Width + 4, 0);
                    // Only the button's X changes; its Y stays as laid out.
                    mainForm.exportDmsImageButton.Location = new Point(74, mainForm.exportDmsImageButton.Location.Y);
                }
                else if (mainForm.exportDmsImageButton.Visible)
                {
                    mainForm.searchAreaDataName.Width = mainForm.searchAreaPanel.Width - 271 - mainForm.exportDmsImageButton.Width - 4;
                    mainForm.searchAreaDataName.Location = new Point(6 + mainForm.exportDmsImageButton.Width + 4, 0);
                    mainForm.exportDmsImageButton.Location = new Point(6, mainForm.exportDmsImageButton.Location.Y);
                }
                else if (mainForm.loadingPanel.Visible)
                {
                    // With the export button hidden, its Location is not touched in this branch or
                    // the next one; only the label moves.
                    mainForm.searchAreaDataName.Width = mainForm.searchAreaPanel.Width - 271 - 68;
                    mainForm.searchAreaDataName.Location = new Point(74, 0);
                }
                else
                {
                    mainForm.searchAreaDataName.Width = mainForm.searchAreaPanel.Width - 271;
                    mainForm.searchAreaDataName.Location = new Point(6, 0);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// しおりボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaShioriButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 名刺型番箱が存在しなければ処理しない
                if (mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // CommonController changes the bookmark narrowing on the current model. The
                // button's state is then derived from the model, not from the click.
                CommonController controller = new CommonController(mainForm);
                controller.BookmarkNarrowDown(mainForm.CurrentNameCardDatabaseModel);

                // The button is checked exactly when the model's Bookmark filter list is non-empty
                // after narrowing, so a narrowing that ends with no bookmark filters leaves it
                // unchecked even if the user just clicked it on.
                if (mainForm.CurrentNameCardDatabaseModel.GetFilter(GroupKind.Bookmark).Count > 0)
                {
                    mainForm.filterByBookmarkButton.Checked = true;
                }
                else
                {
                    mainForm.filterByBookmarkButton.Checked = false;
                }

                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// スターボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaStarButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // 名刺型番箱が存在しなければ処理しない
                if (mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // StarOnly takes the button's new Checked value, and ReloadContents then redraws
                // with the filter. With no model, the button still changes state, but nothing here
                // records it.
                mainForm.CurrentNameCardDatabaseModel.StarOnly = mainForm.searchAreaStarButton.Checked;
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 未設定ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchUnclassifiedButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // 名刺型番箱が存在しなければ処理しない
                if (mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // UnclassifiedOnly is set independently of StarOnly; turning one on does not clear
                // the other, so both filters can be active together.
                mainForm.CurrentNameCardDatabaseModel.UnclassifiedOnly = mainForm.searchUnclassifiedButton.Checked;
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 検索キーワードテキストボックスキーダウン時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+Return has to be tested before plain Return, because the plain Return test
                // also matches when Shift is held. Shift+Return passes SearchDirection.Up, plain
                // Return passes SearchDirection.Down, and all other keys are ignored.
                if (e.KeyCode == Keys.Return && e.Shift) // Shiftキーを押しながらEnterキーを押した場合UPを押した時と同じ動作
                {
                    e.SuppressKeyPress = false; // キーダウンイベントのキャンセルを無効化
                    OnSearchKeyword(SearchDirection.Up);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = false; // キーダウンイベントのキャンセルを無効化
                    OnSearchKeyword(SearchDirection.Down);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 検索キーワードテキストボックスのイネーブル状態変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaTextBox_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabled gets the inactive background image and a dark grey box (56,56,56).
                // Enabled returns to the normal image and (160,160,160), the same pair the Leave
                // handler restores.
                if (!mainForm.searchKeywordTextBox.Enabled)
                {
                    mainForm.searchAreaPict.Image = Properties.Resources.bg_search_inactive;
                    mainForm.searchKeywordTextBox.BackColor = Color.FromArgb(56, 56, 56);
                }
                else
                {
                    mainForm.searchAreaPict.Image = Properties.Resources.bg_search_normal;
                    mainForm.searchKeywordTextBox.BackColor = Color.FromArgb(160, 160, 160);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 検索テキストボックス入力フォーカス取得取得時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaTextBox_Enter(object sender, EventArgs e)
        {
            try
            {
                // Focus uses the lightest of the three grey text box colors: 56 when disabled, 160
                // when normal, 200 when focused.
                mainForm.searchAreaPict.Image = Properties.Resources.bg_search_focused;
                mainForm.searchKeywordTextBox.BackColor = Color.FromArgb(200, 200, 200);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 検索テキストボックス入力フォーカス損失時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal image and grey without checking Enabled, so it always sets
                // the enabled look.
                mainForm.searchAreaPict.Image = Properties.Resources.bg_search_normal;
                mainForm.searchKeywordTextBox.BackColor = Color.FromArgb(160, 160, 160);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 検索エリアパネルペイント時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void searchAreaPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a band along the bottom of the panel, one horizontal line per entry in grey,
            // going from 31 down to 7 so the band darkens toward the bottom edge.
            try
            {
                // 対象のパネルをとる
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }

                int[] grey = { 31, 30, 28, 25, 22, 18, 14, 10, 7 };
                int x = panel.ClientRectangle.X;
                // y starts grey.Length rows above the bottom so the ninth line lands on the last
                // client row. For a 40-pixel-high panel, rows 31 to 39 are drawn.
                int y = panel.ClientRectangle.Y + panel.ClientRectangle.Height - grey.Length;
                int width = panel.ClientRectangle.Width;

                foreach (int color in grey)
                {
                    using (Pen pen = new Pen(Color.FromArgb(color, color, color)))
                    {
                        e.Graphics.DrawLine(pen, x, y, x + width, y);
                    }
                    y++;
                }
            }
            catch (Exception ex)
            {
                // This handler only logs, unlike the others; a popup raised from a paint handler
                // would come up again on every repaint.
                Logger.Error("例外発生", ex);
            }

        }

        /// <summary>
        /// 「リスト表示」ボタンのチェック状態が変更されたとき
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void changeToListViewButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The list panel is forced hidden when no node is selected, when the node is not
                // authenticated, or when a Catseye2 or Catseye3 node is anything other than a Box.
                // In that case the button's Checked state is left as it is, so the button can stay
                // checked while the panel is hidden.
                SideBarBaseNode currentSideBaseNode = mainForm.SelectedNode;
                // リスト表示不可状態ならば何もしない
                if (currentSideBaseNode == null || !currentSideBaseNode.Authenticated ||
                    (currentSideBaseNode.DeviceId == DeviceIds.Catseye2 && currentSideBaseNode.DataKind != DataKind.Box) ||
                    ((currentSideBaseNode.DeviceId == DeviceIds.Catseye3) && (currentSideBaseNode.DataKind != DataKind.Box)))
                {
                    mainForm.listViewPanel.Visible = false;
                }
                else
                {
                    // リスト表示パネル表示トグル
                    mainForm.listViewPanel.Visible = mainForm.changeToListViewButton.Checked;
                    // ボタンが押されたらリロード
                    if (mainForm.changeToListViewButton.Checked)
                    {
                        mainForm.ReloadContents();
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// カテゴリ表示ボタンチェック状態変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント呼出しもと</param>
        /// <param name="e">イベント引数</param>
        private void changeToCategoryViewButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // No node checks are made here, so the panel always follows Checked. The reload
                // also requires the button to be Enabled, which means checking it while it is
                // disabled shows the panel without reloading.
                mainForm.categoryViewPanel.Visible = mainForm.changeToCategoryViewButton.Checked;
                // ボタンが押されたらリロード
                if (mainForm.changeToCategoryViewButton.Checked && mainForm.changeToCategoryViewButton.Enabled)
                {
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }


        #endregion

        #region その他privateメソッド

        /// <summary>
        /// キーワード検索
        /// </summary>
        /// <param name="searchDirection"></param>
        internal void OnSearchKeyword(SearchDirection searchDirection)
        {
            // Does nothing without a database or without any keywords. Otherwise it moves the
            // selection in whichever view is shown, and in every case that gets past the two
            // guards it then recolors the detail area for the current card.
            if (!mainForm.HasDatabase)
            {
                return;
            }

            string[] keywordList = mainForm.searchKeywordTextBox.Text.Split(new char[]{' ','　'}, StringSplitOptions.RemoveEmptyEntries);
            if (keywordList.Length == 0)
            {
                return;
            }

            CommonController controller = new CommonController(mainForm);

            #region カテゴリ表示のとき
            // The category view takes priority: if both view buttons are checked, only the
            // category search runs.
            if (mainForm.changeToCategoryViewButton.Checked)
            {
                //"表示中のタブ"とは現在表示が確定しているタブ。
                if (mainForm.categoryThumbnailContainer.Current == null)
                {
                    return;
                }

                //名刺一覧
                List<NameCardData> nameCardDataList = new List<NameCardData>();

                //"表示中のタブ"の先頭に表示されている名刺データの、名刺一覧のインデックス
                int baseIndex = mainForm.categoryNameCatdContainer.CurrentIndex;
                // A negative CurrentIndex is clamped to 0, so the search starts from the top of
                // the shown page.
                if (baseIndex < 0)
                {
                    baseIndex = 0;
                }

                // foundSelectedTab becomes true at the current tab and stays true. As a result,
                // baseIndex adds up only the card counts of the non-dummy categories before the
                // current one, while nameCardDataList collects the cards of every non-dummy
                // category, in order, into one flat list.
                bool foundSelectedTab = false;

                foreach (CategoryData category in mainForm.categoryThumbnailContainer.CategoryList)
                {
                    if (category.IsDummy)
                    {
                        continue;
                    }

                    //選択済みのカテゴリをさがす
                    if (mainForm.categoryThumbnailContainer.Current == null || object.ReferenceEquals(category, mainForm.categoryThumbnailContainer.Current.CategoryData))
                    {
                        foundSelectedTab = true;
                    }

                    //ベースのインデックスを段々増やしていく
                    if (!foundSelectedTab)
                    {
                        baseIndex += category.NameCardList.Count;
                    }

                    //検索対象、検索アイテムをリストに加える
                    nameCardDataList.AddRange(category.NameCardList);
                }

                //少しベースインデックスを進める。
                //("表示中のタブ"の先頭からページが進んでいたら調整する)
                baseIndex += (mainForm.categoryNameCatdContainer.PageNumber - 1) * 200;

                //現在の名刺一覧の表示の一つ後ろのデータから探す。(ただし、進行方向が上であればその限りではない)
                int selectedIndex = controller.SearchKeywordForCategory(nameCardDataList, baseIndex, keywordList, searchDirection, mainForm.CurrentNameCardDatabaseModel.DeviceId, mainForm.CurrentNameCardDatabaseModel.IsCoyoteVer2OrLater);
                // baseIndex is now a position in the flat list. Example: with categories of 150
                // and 450 cards, the second one shown, page 2 and in-page index 5, baseIndex = 5 +
                // 150 + (2-1)*200 = 355. A negative result means no match and leaves the view
                // unchanged, but the detail-area search below still runs.
                if (selectedIndex  >= 0)
                {
                    //カテゴリを表示しているタブのうち、名刺があるタブを先頭からチェックします。
                    foreach (CategoryThumbnailNode tabNode in mainForm.categoryThumbnailContainer.NodeList)
                    {
                        // Tabs are skipped on the same rule used to build the flat list (dummy
                        // categories), so the offsets line up. Empty tabs add no cards either way.
                        if (tabNode.CategoryData.IsDummy || tabNode.CategoryData.NameCardList.Count == 0)
                        {
                            //カテゴリタブはカテゴリが複数あるとき、稀にEntryが0の場合がある。
                            continue;
                        }

                        //目的の名刺のインデックスがこのタブの名刺より大きいとき、目的の名刺は次のタブにあります
                        if (selectedIndex >= tabNode.CategoryData.NameCardList.Count)
                        {
                            // Subtracting the counts of earlier tabs turns the flat index into an
                            // index within the tab. If the hit in the example is at flat index
                            // 400, subtracting the first tab's 150 leaves 250 in the second tab.
                            selectedIndex -= tabNode.CategoryData.NameCardList.Count;
                            continue;
                        }

                        // The active control is captured before SetFocus can move focus into the
                        // tab strip. It is restored after the page and index change, so the
                        // selection change does not leave focus on the tabs.
                        Control originalActiveControl = mainForm.GetActiveControl(mainForm);

                        if (!tabNode.Selected)
                        {
                            //目的の名刺はこの中にあります。選択
                            mainForm.categoryThumbnailContainer.SetFocus(tabNode, true);
                        }

                        //目的の名刺のページ数を算出して
                        int targetPageNumber = ((selectedIndex) / 200) + 1;
                        //変更する
                        mainForm.categoryNameCatdContainer.PageNumber = targetPageNumber;
                        //目的の名刺は"表示中のページ"の何番目か
                        selectedIndex -= (targetPageNumber - 1) * 200;
                        // The page arithmetic assumes 200 cards per page: index 250 gives page
                        // 250/200+1 = 2 and in-page index 250-200 = 50. PageNumber is assigned
                        // before CurrentIndex so the index refers to the new page.
                        mainForm.categoryNameCatdContainer.CurrentIndex = selectedIndex;

                        if (originalActiveControl != null)
                        {
                            originalActiveControl.Focus();
                        }

                        //シフトキーを押していたら、どこが見つかったかだけを表示する機能となる。
                        //しかし、シフトキーを押しながらもう一度検索ボタンを押して検索することもできる。ちょっと紛らわしい。
                        if (Control.ModifierKeys != Keys.Shift)
                        {
                            // Any modifier state other than Shift alone leaves here without
                            // repainting. Only when exactly Shift is held is the card container
                            // invalidated, children included, before the loop ends.
                            break;
                        }

                        mainForm.categoryNameCatdContainer.Invalidate(true);

                        break;
                    }
                }

            }
            #endregion

            #region リスト表示のとき
            else if (mainForm.changeToListViewButton.Checked)
            {
                // In list view, both the search and the resulting selection are handled by
                // CommonController directly on the grid.
                controller.SearchKeywordByList(mainForm.listDataGridView, keywordList, searchDirection);
            }
            #endregion

            //詳細エリア検索
            switch (mainForm.CurrentNameCardDatabaseModel.DeviceId)
            {
                // Catseye2 and Catseye3 each use their own field set on the shared catseye2 tab
                // containers. Caracal and Ocelot highlight the Catseye3 fields and the coyote tab,
                // Coyote highlights only the coyote tab, and any other device id gets no
                // highlighting.
                case DeviceIds.Catseye2:
                    this.SearchDetailAreaCatseye2(keywordList);
                    break;
                case DeviceIds.Catseye3:
                    this.SearchDetailAreaCatseye3(keywordList);
                    break;

                case DeviceIds.Caracal:
                    this.SearchDetailAreaCatseye3(keywordList);
                    this.SearchDetailAreaCoyote(keywordList);
                    break;

                case DeviceIds.Ocelot:
                    this.SearchDetailAreaCatseye3(keywordList);
                    this.SearchDetailAreaCoyote(keywordList);
                    break;

                case DeviceIds.Coyote:
                    this.SearchDetailAreaCoyote(keywordList);
                    break;

            }

            // For every device but Coyote, the first of tabs 1 to 4 with a hit is checked. Tab 5
            // is checked only for Caracal or Ocelot, and only when none of tabs 1 to 4 hit. If
            // nothing hits, the current tab selection is kept.
            if (mainForm.CurrentNameCardDatabaseModel.DeviceId != DeviceIds.Coyote)
            {
                if (mainForm.catseye2Tab1Container.IsKeywordHit)
                {
                    mainForm.detailTabButton1.Checked = true;
                }
                else if (mainForm.catseye2Tab2Container.IsKeywordHit)
                {
                    mainForm.detailTabButton2.Checked = true;
                }
                else if (mainForm.catseye2Tab3Container.IsKeywordHit)
                {
                    mainForm.detailTabButton3.Checked = true;
                }
                else if (mainForm.catseye2Tab4Container.IsKeywordHit)
                {
                    mainForm.detailTabButton4.Checked = true;
                }
                else if (mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Caracal)
                {
                    if (mainForm.coyoteTabContainer.IsKeywordHit)
                    {
                        mainForm.detailTabButton5.Checked = true;
                    }
                }
                else if (mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Ocelot)
                {
                    if (mainForm.coyoteTabContainer.IsKeywordHit)
                    {
                        mainForm.detailTabButton5.Checked = true;
                    }                
                }
            }
        }

        /// <summary>
        /// 詳細エリアキーワード検索(きつねVerUP用)
        /// </summary>
        /// <param name="keywordList">検索キーワード一覧</param>
        private void SearchDetailAreaCatseye2(string[] keywordList)
        {
            //表示中の名刺
            NameCardData currentNameCard = mainForm.Current;
            //表示中の名刺が無い場合か、検索キーワードが指定されていない場合、
            //色分けは存在しないのでイベントを終了
            if (currentNameCard == null || keywordList.Length == 0)
            {
                return;
            }

            //共通コントローラーを作成
            CommonController controller = new CommonController(mainForm);

            #region タブ1
            // Each field's value goes through MakeSearchText, is matched against the keyword list
            // by SearchKeyword, and the result is passed to the matching label's color setter.
            // These are the containers whose IsKeywordHit OnSearchKeyword reads afterwards to
            // choose a tab.
            mainForm.catseye2Tab1Container.ChangeColorCompanyNameTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CompanyName), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorCompanyNameKanaTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CompanyNameKana), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorNameTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Name), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorNameKanaTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.NameKana), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorDepartmentTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Department), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorTitleTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Title), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorZipCode1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.ZipCode1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorAddress1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Address1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorTel1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorFax1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorUrl1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Url1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorMail1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Mail1), keywordList));
            #endregion
        
            #region タブ2            
            mainForm.catseye2Tab2Container.ChangeColorZipCode2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.ZipCode2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorAddress2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Address2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorTel2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorTel3TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel3), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorFax2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorFax3TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax3), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorUrl2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Url2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorMail2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Mail2), keywordList));
            #endregion

            #region タブ3
            // The dates are matched through the FormattedCreateTime2 and FormattedUpdateTime2
            // strings rather than the raw CreateTime.
            mainForm.catseye2Tab3Container.ChangeColorCreateTimeLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedCreateTime2), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorMemoTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Memo), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorBookmarkTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.BookmarkString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorMylistTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.MyListString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorHasBackImageTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.HasBackImageString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorEnabledTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.EnabledString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorUpdateTimeTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedUpdateTime2), keywordList));
            #endregion

            #region タブ4
            // Tab 4 is updated only on this path; SearchDetailAreaCatseye3 never touches
            // catseye2Tab4Container.
            mainForm.catseye2Tab4Container.ChangeColorMyCardTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.MyCardString), keywordList));

            mainForm.catseye2Tab4Container.ChangeColorDisplayOrderTextLable(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.MyCardNumber), keywordList));
            #endregion
        }

        /// <summary>
        /// 詳細エリアキーワード検索(ミニlet用)
        /// </summary>
        /// <param name="keywordList">検索キーワード一覧</param>
        private void SearchDetailAreaCatseye3(string[] keywordList)
        {
            //表示中の名刺
            NameCardData currentNameCard = mainForm.Current;
            //表示中の名刺が無い場合か、検索キーワードが指定されていない場合、
            //色分けは存在しないのでイベントを終了
            if (currentNameCard == null || keywordList.Length == 0)
            {
                return;
            }

            //共通コントローラーを作成
            CommonController controller = new CommonController(mainForm);

            #region タブ1
            // Tabs 1 and 2 use the same fields and setters as SearchDetailAreaCatseye2.
            mainForm.catseye2Tab1Container.ChangeColorCompanyNameTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CompanyName), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorCompanyNameKanaTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CompanyNameKana), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorNameTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Name), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorNameKanaTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.NameKana), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorDepartmentTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Department), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorTitleTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Title), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorZipCode1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.ZipCode1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorAddress1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Address1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorTel1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorFax1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorUrl1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Url1), keywordList));
            mainForm.catseye2Tab1Container.ChangeColorMail1TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Mail1), keywordList));
            #endregion
        
            #region タブ2            
            mainForm.catseye2Tab2Container.ChangeColorZipCode2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.ZipCode2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorAddress2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Address2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorTel2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorTel3TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Tel3), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorFax2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorFax3TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Fax3), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorUrl2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Url2), keywordList));
            mainForm.catseye2Tab2Container.ChangeColorMail2TextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Mail2), keywordList));
            #endregion

            #region タブ3
            mainForm.catseye2Tab3Container.ChangeColorCreateTimeLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedCreateTime2), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorMemoTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.Memo), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorBookmarkTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.BookmarkString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorMylistTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.MyListString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorHasBackImageTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.HasBackImageString), keywordList));
            // ミニ追加 ここから
            mainForm.catseye2Tab3Container.ChangeColorHasFreeHandMemoTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.HasFreeHandMemoString), keywordList));
            // ミニ追加 ここまで
            mainForm.catseye2Tab3Container.ChangeColorEnabledTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.EnabledString), keywordList));
            mainForm.catseye2Tab3Container.ChangeColorUpdateTimeTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedUpdateTime2), keywordList));
            // Compared with the Catseye2 set, tab 3 here adds the free-hand memo flag and the
            // formatted contact time.
            mainForm.catseye2Tab3Container.ChangeColorContactTimeTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedContactTime2), keywordList));
            #endregion
        }

        /// <summary>
        /// 詳細エリアキーワード検索(子猫用)
        /// </summary>
        /// <param name="keywordList">検索キーワード一覧</param>
        private void SearchDetailAreaCoyote(string[] keywordList)
        {

            //表示中の名刺
            NameCardData currentNameCard = mainForm.Current;
            //表示中の名刺が無い場合か、検索キーワードが指定されていない場合、
            //色分けは存在しないのでイベントを終了
            if (currentNameCard == null || keywordList.Length == 0 || string.IsNullOrEmpty(currentNameCard.CreateTime))
            {
                // Besides the checks the other two methods make, this one also returns when the
                // card's CreateTime is null or empty, leaving the coyote labels as they were.
                return;
            }

            //共通コントローラーを作成
            CommonController controller = new CommonController(mainForm);

            #region タブ1
            //ミニ + こやつVer2の場合変わる可能性アリのため、if文で分ける
            if (mainForm.CurrentNameCardDatabaseModel.IsCoyoteVer2OrLater)
            {
                // Models at Ver2 or later match the index label against CoyoteSubIndexName, and
                // older ones against CoyoteRowName; both results go to the same label setter.
                mainForm.coyoteTabContainer.ChangeColorIndexTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CoyoteSubIndexName), keywordList));
            }
            else
            {
                mainForm.coyoteTabContainer.ChangeColorIndexTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.CoyoteRowName), keywordList));
            }

            // The create date is matched through its formatted string, FormattedCoyoteCreateDate.
            mainForm.coyoteTabContainer.ChangeColorCreateDateTextLabel(
                controller.SearchKeyword(controller.MakeSearchText(currentNameCard.FormattedCoyoteCreateDate), keywordList));
            #endregion
        }
        #endregion
    }
}
