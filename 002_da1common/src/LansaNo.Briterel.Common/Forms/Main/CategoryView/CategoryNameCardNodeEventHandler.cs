/*
 * Connects one card tile in the category thumbnail view to the main form. The constructor
 * subscribes handlers on the tile and its child controls, and each handler then reads or updates
 * the tile's state and calls into the form, the card controller or the database model. Mouse
 * presses, moves and releases drive selection and start a drag whose payload is every selected
 * card in the parent panel; drag events on the target tile draw the insert marker, and a drop
 * rebuilds the card order and saves it on a background worker before the view reloads. Other
 * handlers rename the card from an inline text box, toggle its star, and paint the selection
 * background, thumbnail and insert markers. The drag image uses the native image-list drag calls,
 * so ImageList_BeginDrag in node_MouseMove is paired with ImageList_EndDrag in node_MouseUp,
 * node_DragDrop or after DoDragDrop. Most handlers report exceptions through an error popup, while
 * the paint and drag-query handlers only log them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using System.Drawing;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows;
using System.ComponentModel;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Properties;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリ別名刺イベントハンドラ
    /// </summary>
    public class CategoryNameCardNodeEventHandler : BaseEventHandler
    {
        #region メンバ

        /// <summary>
        /// The tile this handler serves. Handlers mostly act on it rather than on the sender, so
        /// events raised by child controls act on the tile as a whole.
        /// </summary>
        private CategoryNameCardNode node = null;
        /// <summary>
        /// Position of the last mouse press, in the coordinates of the control that raised it.
        /// node_MouseMove measures the drag threshold from it. Point.Empty means no press is
        /// pending, and both node_MouseUp and the start of a drag set it back to that value.
        /// </summary>
        private Point mouseDownLocation = Point.Empty;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// イベントハンドラをアタッチ
        /// </summary>
        /// <param name="mainForm">名刺管理画面</param>
        /// <param name="node">カテゴリ名刺ノード</param>
        public CategoryNameCardNodeEventHandler(MainForm mainForm, CategoryNameCardNode node) :
            base(mainForm)
        {

            this.node = node;

            #region カテゴリ別名刺ノードのイベントハンドラをアタッチ

            // コントロールのイベントハンドラをアタッチ
            this.node.DeleteNode += new EventHandler(node_DeleteNode);
            this.node.pictThumbnail.Paint += new PaintEventHandler(pictThumbnail_Paint);
            // Focus handlers are added to the direct children and to their children, two levels
            // deep, so focus moving anywhere in those controls repaints the tile. Controls nested
            // deeper get no focus handler.
            foreach (Control control in node.Controls)
            {
                control.GotFocus += new EventHandler(Control_GotFocus);
                control.LostFocus += new EventHandler(Control_LostFocus);
                foreach (Control subControl in control.Controls)
                {
                    subControl.GotFocus += new EventHandler(Control_GotFocus);
                    subControl.LostFocus += new EventHandler(Control_LostFocus);
                }
            }
            this.node.LostFocus += new EventHandler(node_LostFocus);
            this.node.GotFocus += new EventHandler(node_GotFocus);
            this.node.Load += new EventHandler(node_Load);
            // The star checkbox also receives node_MouseDown below. This subscription is added
            // first, so the double-click toggle runs before the press is recorded.
            this.node.starCheckbox.MouseDown += new MouseEventHandler(starCheckbox_MouseDown);

            // ノード本体とそのメインコントロールのマウスイベントハンドラをアタッチ
            node.panelThumbnail.MouseEnter += new EventHandler(node_MouseEnter);
            // Enter and leave are hooked on the tile and its main children because moving the
            // cursor from the tile onto a child raises MouseLeave on the tile. node_MouseLeave
            // checks the cursor position before it clears hover.
            node.pictThumbnail.MouseEnter += new EventHandler(node_MouseEnter);
            node.starCheckbox.MouseEnter += new EventHandler(node_MouseEnter);
            node.nameLabel.MouseEnter += new EventHandler(node_MouseEnter);
            node.MouseEnter += new EventHandler(node_MouseEnter);
            node.panelThumbnail.MouseLeave += new EventHandler(node_MouseLeave);
            node.pictThumbnail.MouseLeave += new EventHandler(node_MouseLeave);
            node.starCheckbox.MouseLeave += new EventHandler(node_MouseLeave);
            node.nameLabel.MouseLeave += new EventHandler(node_MouseLeave);
            node.MouseLeave += new EventHandler(node_MouseLeave);

            // ノード本体とそのメインコントロールのドラッグアンドドロップイベントハンドラをアタッチ
            node.panelThumbnail.DragDrop += new DragEventHandler(node_DragDrop);
            // The name text box accepts drops, drag-over and drag queries, so a card can be
            // dropped onto a tile while it is being renamed. It gets no press, move or release
            // handler, so a drag can never start from it.
            node.pictThumbnail.DragDrop += new DragEventHandler(node_DragDrop);
            node.starCheckbox.DragDrop += new DragEventHandler(node_DragDrop);
            node.nameLabel.DragDrop += new DragEventHandler(node_DragDrop);
            node.nameTextBox.DragDrop += new DragEventHandler(node_DragDrop);
            node.DragDrop += new DragEventHandler(node_DragDrop);
            node.panelThumbnail.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.pictThumbnail.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.starCheckbox.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.nameLabel.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.nameTextBox.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.QueryContinueDrag += new QueryContinueDragEventHandler(node_QueryContinueDrag);
            node.panelThumbnail.DragOver += new DragEventHandler(node_DragOver);
            node.pictThumbnail.DragOver += new DragEventHandler(node_DragOver);
            node.starCheckbox.DragOver += new DragEventHandler(node_DragOver);
            node.nameLabel.DragOver += new DragEventHandler(node_DragOver);
            node.nameTextBox.DragOver += new DragEventHandler(node_DragOver);
            node.DragOver += new DragEventHandler(node_DragOver);
            // DragEnter and DragLeave are hooked on the tile alone, while DragOver is hooked on
            // the children as well. node_DragEnter sets the effect and starts the drag image over
            // the desktop window.
            node.DragLeave += new EventHandler(node_DragLeave);
            node.DragEnter += new DragEventHandler(node_DragEnter);
            // Press, move and release together implement click selection and the start of a drag.
            // MouseDown records the point, MouseMove starts a drag once the cursor leaves the
            // threshold box, and MouseUp settles selection.
            node.panelThumbnail.MouseDown += new MouseEventHandler(node_MouseDown);
            node.pictThumbnail.MouseDown += new MouseEventHandler(node_MouseDown);
            node.starCheckbox.MouseDown += new MouseEventHandler(node_MouseDown);
            node.nameLabel.MouseDown += new MouseEventHandler(node_MouseDown);
            node.MouseDown += new MouseEventHandler(node_MouseDown);
            node.panelThumbnail.MouseMove += new MouseEventHandler(node_MouseMove);
            node.pictThumbnail.MouseMove += new MouseEventHandler(node_MouseMove);
            node.starCheckbox.MouseMove += new MouseEventHandler(node_MouseMove);
            node.nameLabel.MouseMove += new MouseEventHandler(node_MouseMove);
            node.MouseMove += new MouseEventHandler(node_MouseMove);
            node.panelThumbnail.MouseUp += new MouseEventHandler(node_MouseUp);
            node.pictThumbnail.MouseUp += new MouseEventHandler(node_MouseUp);
            node.starCheckbox.MouseUp += new MouseEventHandler(node_MouseUp);
            node.nameLabel.MouseUp += new MouseEventHandler(node_MouseUp);
            node.MouseUp += new MouseEventHandler(node_MouseUp);

            // ノード本体とそのコントロールのイベントハンドラをアタッチ
            node.panelThumbnail.Paint += new PaintEventHandler(panelThumbnail_Paint);
            // The border boxes on each side of the thumbnail panel repaint the panel background
            // into themselves. They also draw the insert marker for a drop before or after this
            // card.
            node.borderLeftPictureBox.Paint += new PaintEventHandler(borderLeftPictureBox_Paint);
            node.borderRightPictureBox.Paint += new PaintEventHandler(borderRightPictureBox_Paint);
            // A double-click on the image areas or the tile opens the detail panel, while the name
            // label uses MouseDoubleClick to begin renaming instead.
            node.pictThumbnail.DoubleClick += new EventHandler(node_DoubleClick);
            node.panelThumbnail.DoubleClick += new EventHandler(node_DoubleClick);
            node.DoubleClick += new EventHandler(node_DoubleClick);
            node.starCheckbox.CheckedChanged += new EventHandler(starCheckbox_CheckedChanged);
            node.nameLabel.MouseDoubleClick += new MouseEventHandler(nameLabel_MouseDoubleClick);
            // Leaving the name text box is what commits or cancels a rename; no other handler here
            // confirms it.
            node.nameTextBox.LostFocus += new EventHandler(nameTextBox_LostFocus);

            #endregion

        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 名刺名編集用のテキストボックスがLostFocusしたイベント処理
        /// <para>レイアウトルール.md：#10.5.10．名刺名の編集</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nameTextBox_LostFocus(object sender, EventArgs e)
        {
            // Every exit path ends edit mode. CancelEdit runs on a missing sender, a missing tile,
            // an unchanged name or a failed save, and EndEdit runs only after a successful save
            // and refresh.
            try
            {
                // テキストボックスを取得しない場合、編集キャンセルして終了
                TextBox textBox = sender as TextBox;
                if (textBox == null)
                {
                    node.CancelEdit();
                    return;
                }

                // カテゴリ別名刺ノードを取得しない場合、編集キャンセルして終了
                CategoryNameCardNode categoryNameCardNode = textBox.Parent.Parent as CategoryNameCardNode;
                // The text box must sit two levels under a tile, with the text box's container in
                // between. Any other parent chain is treated like a cancel.
                if (categoryNameCardNode == null)
                {
                    node.CancelEdit();
                    return;
                }

                // リネーム前の名刺名を取得
                string beforeRenameNameCardName = node.NameCardData.Name;
                // リネーム後の名刺名を取得
                string afterRenameNameCardName = node.nameTextBox.Text;

                // 名刺名に変更が無い場合は、元々のLabelに戻して終了
                if (afterRenameNameCardName == beforeRenameNameCardName)
                {
                    node.CancelEdit();
                    return;
                }

                // 名刺更新
                NameCardController controller = new NameCardController(this.mainForm);
                // The handler is only subscribed on node.nameTextBox, so the sender's text saved
                // here is the same text compared above. The comparison is exact and
                // case-sensitive, so changing "abc" to "ABC" is saved as a rename.
                ProcessResult processResult = controller.EditName((NameCardDatabaseModel)mainForm.CurrentNameCardDatabaseModel,
                                                                   categoryNameCardNode.NameCardData,
                                                                   textBox.Text);
                // On any result other than Success the edit is cancelled. The name on the tile's
                // card data is then set back to the value read before the save.
                if (processResult != ProcessResult.Success)
                {
                    node.CancelEdit();
                    categoryNameCardNode.NameCardData.Name = beforeRenameNameCardName;
                    return;
                }

                // データ再取得
                node.ResetNameCardData();

                // 詳細パネルの状態更新
                this.mainForm.RefreshDetailView();
                
                // The edit is closed only after the card data has been re-read and the detail view
                // refreshed with the saved name.
                node.EndEdit();
                
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ラベルダブルクリックイベント処理
        /// <para>レイアウトルール.md：#10.5.10．名刺名の編集</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nameLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Editable gates renaming; when it is false, a double-click on the label does nothing.
            try
            {
                // 編集可能な場合のみ編集を行う
                if (node.Editable)
                {
                    // 名刺名編集状態
                    node.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ダブルクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>		
        private void node_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Height of the container left outside its top panel; 17 pixels or less is taken
                // as the detail panel being hidden. For example, a 600-pixel container whose
                // Panel1 is 590 high gives 10 and clicks the toggle button. A Panel1 of 400 gives
                // 200, and the double-click is ignored.
                int addHeight = mainForm.rightSplitContainer.Size.Height - mainForm.rightSplitContainer.Panel1.Height;

                // 詳細パネル非表示の場合のみダブルクリックによる表示操作を受け付ける
                if (addHeight <= 17)
                {
                    // 詳細パネル分離・再結合ボタンクリックイベント処理を実行
                    mainForm.detailToggleButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// スタークリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void starCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early when the tile is missing, when events are suspended on it, or when it
            // is hidden. Checkbox changes made while SuspendEvent is set therefore write nothing
            // to the database.
            try
            {
                // 名刺がない場合は終了
                if (node == null || node.SuspendEvent || !node.Visible)
                {
                    return;
                }

                // スター状態を更新する
                NameCardController controller = new NameCardController(this.mainForm);
                // The star is saved before any refresh, so the reload or detail refresh below
                // reads the updated state.
                controller.EditStar((NameCardDatabaseModel)mainForm.CurrentNameCardDatabaseModel,
                                    node.NameCardData,
                                    node.starCheckbox.Checked);

                // 一覧表示の場合
                if (this.CurrentViewMode == ViewMode.ListView)
                {
                    // 詳細パネルの状態更新
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    // ResetCurrentItem runs first so the binding source pushes the changed card to
                    // its bound controls before the detail view is refreshed.
                    mainForm.RefreshDetailView();
                }
                // サムネイル表示の場合
                else if (mainForm.categoryCoyoteFavoriteTab.Checked)
                {
                    // お気に入りカテゴリの場合は、一覧を再構築する
                    mainForm.ReloadContents();
                }
                else
                {
                    // 詳細パネルの状態更新
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ノードロード時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_Load(object sender, EventArgs e)
        {
            // Text placement is set once, when the tile loads.
            try
            {
                // テキスト位置を設定する
                node.SetTextPosition();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// フォーカスが入った場合のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Repainting is needed because panelThumbnail_Paint picks the strong selection
                // background only while the tile contains focus. InvokeSelectedChanged then raises
                // the tile's selection-changed notification.
                node.Invalidate();
                node.InvokeSelectedChanged();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }		

        /// <summary>
        /// フォーカスが外れた場合のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Repaint so a selected tile switches to the faint selection background once focus
                // leaves.
                node.Invalidate();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }			
        }

        /// <summary>
        /// MouseLeave 時のイベント処理
        /// <para>レイアウトルール.md：#10.5.6．名刺の表面または裏面のサムネイル画像にマウスカーソルを置いたとき</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Hover is cleared only when the cursor is outside the tile's client area. Moving
                // from the tile onto one of its children raises MouseLeave but keeps the hover
                // state.
                if (!node.ClientRectangle.Contains(node.PointToClient(Control.MousePosition)))
                {
                    // マウスオーバ状態を解除
                    node.MouseOverFlag = false;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// MouseEnter 時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_MouseEnter(object sender, EventArgs e)
        {
            // Only one tile in the same parent shows hover at a time. Entering this one clears the
            // flag on every sibling tile, and siblings that are not tiles are skipped.
            try
            {
                // マウスオーバ状態にする
                node.MouseOverFlag = true;

                // 親要素のコントロールコレクションに含まれる他要素のマウスオーバを解除
                if (node.Parent != null)
                {
                    foreach (Control control in node.Parent.Controls)
                    {
                        if (control != node
                            && control is CategoryNameCardNode)
                        {
                            ((CategoryNameCardNode)control).MouseOverFlag = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// スターコントロールのMouseクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void starCheckbox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // ダブルクリックの場合は反転する
                if (e.Clicks == 2)
                {
                    // A double click flips the checkbox explicitly. The flip raises
                    // CheckedChanged, which saves the star through starCheckbox_CheckedChanged
                    // unless events are suspended.
                    node.starCheckbox.Checked = !node.starCheckbox.Checked;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// コントロールにフォーカスが外れた場合のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Focus leaving a child changes ContainsFocus on the tile, so the whole tile is
                // repainted to update its background.
                node.Invalidate();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }			
        }
		
        /// <summary>
		/// コントロールにフォーカスが入った場合のイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_GotFocus(object sender, EventArgs e)
		{
            try
            {
                // Focus entering a child makes the tile contain focus, so the tile is repainted to
                // show the focused selection background.
                node.Invalidate();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }			
		}

        /// <summary>
        /// サムネイル画像 PictureBox の Paint イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictThumbnail_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // パネルを取得しない場合、処理中止
                Control control = sender as Panel;
                // Painting stops unless the sender is a Panel, so the client rectangle used below
                // is always the sender's own.
                if (control == null)
                {
                    return;
                }

                // サイズは10px固定
                GraphicsUtil.DrawBackgroundImage(e.Graphics,
                                                 node.imageCardBackGround,
                                                 control.ClientRectangle,
                                                 10);

                // サムネイル画像サイズ取得
                Rectangle renderingRectangle = new Rectangle(control.ClientRectangle.X + 4,
                                                             control.ClientRectangle.Y + 4,
                                                             control.ClientRectangle.Width - (4 * 2),
                                                             control.ClientRectangle.Height - (4 * 2));

                // サムネイル画像取得
                if (node.ThumbnailImage == null)
                {
                    // The thumbnail is loaded once and cached on the tile, and later paints reuse
                    // it. When the model returns null, the bundled no-image picture is cached
                    // instead and is never rotated.
                    node.ThumbnailImage = mainForm.CurrentNameCardDatabaseModel.GetFrontImage(node.NameCardData);
                    if (node.ThumbnailImage == null)
                    {
                        node.ThumbnailImage = Resources.thumbnail_noimage;
                    }
                    else if (node.NameCardData.FrontImageAngle == 180 ||
                             node.NameCardData.FrontImageAngle == 270)
                    {
                        // Angles 180 and 270 both get a 180-degree turn, and every other angle, 90
                        // included, is drawn as stored. RotateFlip changes the cached bitmap
                        // itself, and it sits inside the load branch, so the turn is applied once
                        // per loaded image.
                        node.ThumbnailImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                }

                // The image is stretched into the client area inset by 4 pixels on each side, on
                // top of the card background drawn first. For example, a 100×60 area gives a 92×52
                // rectangle at (4, 4).
                e.Graphics.DrawImage(node.ThumbnailImage, renderingRectangle);
            }
            catch (Exception ex)
            {
                // Paint errors are only logged, so a failing thumbnail raises no error popup on
                // each repaint.
                Logger.Error("描画処理で例外発生", ex);
            }
        }

        private void node_DeleteNode(object sender, EventArgs e)
        {
            try
            {
                // Deleting a tile is routed through the form's menu items. In a MyList category
                // the MyList delete item is clicked, and otherwise the general delete item, so
                // both paths share the menus' handling.
                if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.MyList)
                {
                    mainForm.nameCardDeleteMylistToolStripMenuItem.PerformClick();
                }
                else
                {
                    mainForm.nameCardDeleteToolStripMenuItem.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ドラッグアンドドロップが発生時のイベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // フィードバック描画を終了する
                ComCtl32.ImageList_DragLeave(User32.GetDesktopWindow());

                // ドラッグアンドドロップでドロップされたデータを取得
                List<NameCardData> draggingDataList = e.Data.GetData(typeof(List<NameCardData>)) as List<NameCardData>;

                // ドラッグアンドドロップの目標データ（入替先のカード）を処理対象データリストにセットする
                List<NameCardData> replacedDataList = new List<NameCardData>();
                
                // ドラッグしたデータが現在取扱中のカテゴリ・名刺帳内にあるNameCardDataである保障がない
                CategoryNameCardContainer container = node.Parent.Parent as CategoryNameCardContainer;
                // Swaps each dragged entry for the instance with the same NameCardId held by the
                // category list, so the order saved below uses the container's objects. Dragged
                // entries with no match keep their original object.
                foreach (NameCardData nameCardData in container.CategoryData.NameCardList)
                {
                    for (int i = 0; i <draggingDataList.Count; i++)
                    {
                        NameCardData nameCardData1 = draggingDataList[i];
                        if (nameCardData.NameCardId == nameCardData1.NameCardId)
                        {
                            draggingDataList[i] = nameCardData;
                            break;
                        }
                    }
                }
                // Builds the new order by walking the category list once. Cards that were not
                // dragged are copied in place, dragged cards are skipped, and the whole dragged
                // block is inserted at this tile's card. For A B C D with B and D dropped on the
                // left half of C, the result is A B D C; on the right half it is A C B D.
                foreach (NameCardData nameCardData in container.CategoryData.NameCardList)
                {
                    bool canAdd = false;
                    foreach (NameCardData draggedNameCardData in draggingDataList)
                    {
                        if (nameCardData.NameCardId == draggedNameCardData.NameCardId)
                        {
                            canAdd = true;
                            break;
                        }
                    }
                    if (!canAdd)
                    {
                        // Here the target card was not dragged, so the block goes on the side
                        // chosen in node_DragOver. In the branch below, the target is among the
                        // dragged cards, so the block goes where that card was and the side is
                        // ignored: dropping B and D onto B in A B C D gives A B D C.
                        if (nameCardData.NameCardId == node.NameCardData.NameCardId)
                        {
                            // 目的位置がスタンドからはみ出さないかどうかは、クライアント側で保障しているので、逆はありえない。
                            if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.InsertToPrev)
                            {
                                replacedDataList.AddRange(draggingDataList);
                                replacedDataList.Add(nameCardData);
                            }
                            else
                            {
                                replacedDataList.Add(nameCardData);
                                replacedDataList.AddRange(draggingDataList);
                            }
                        }else
                        {
                            replacedDataList.Add(nameCardData);
                        }
                    }else if (nameCardData.NameCardId == node.NameCardData.NameCardId)
                    {
                        // 目的位置がスタンドからはみ出さないかどうかは、クライアント側で保障しているので、逆はありえない。
                        replacedDataList.AddRange(draggingDataList);
                    }
                }
                // 変更前後の並びに変化がない場合は無処理で終了。大概は、スターカードの要素を掴んだとかのケース
                if (replacedDataList.Count == 0)
                {
                    // The list stays empty only when the category is empty, or when every card in
                    // it was dragged and none of them is this tile's card. The drag image and
                    // marker are then cleared and nothing is saved.
                    ComCtl32.ImageList_EndDrag();
                    node.ClearDraggingDestinationFeedback();
                    return;
                }

                int coyoteIndexEditType;
                int startIndex;
                // The tile's current sort item picks the edit type passed to EditCoyoteIndex and
                // the first index to number from. Card index gives type 1 and star index gives
                // type 2, both starting at 1. Display order gives type 3 and starts at the
                // smallest current value among the reordered cards.
                if (node.DisplayItem == DisplayNameCardItem.NameCardIndex)
                {
                    coyoteIndexEditType = 1;
                    startIndex = 1;
                }else if(node.DisplayItem == DisplayNameCardItem.StarIndex)
                {
                    coyoteIndexEditType = 2;
                    startIndex = 1;
                }
                else if(node.DisplayItem == DisplayNameCardItem.DisplayOrder)
                {
                    coyoteIndexEditType = 3;

                    // 並び替え対象の最小の表示順から採番する
                    startIndex = int.MaxValue;
                    foreach (NameCardData sortedData in replacedDataList)
                    {
                        // The smallest value comes from DisplayOrder when the current model's
                        // device is Coyote, and from CoyoteCreateDateIndex otherwise. For example,
                        // values 7, 3 and 9 give a start index of 3.
                        if (mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                        {
                            if (startIndex > sortedData.DisplayOrder)
                            {
                                startIndex = sortedData.DisplayOrder;
                            }
                        }
                        else if (startIndex > sortedData.CoyoteCreateDateIndex)
                        {
                            startIndex = sortedData.CoyoteCreateDateIndex;
                        }
                    }
                }else
                {
                    // Any other sort item is not reordered, so the drag ends without a save.
                    ComCtl32.ImageList_EndDrag();
                    node.ClearDraggingDestinationFeedback();
                    return;
                }

                // ドラッグアンドドロップで名刺並び替え
                using (ProgressPopup progressPopup = new ProgressPopup())
                {
                    // The popup shows an indeterminate bar with no cancel button. ShowDialog is
                    // modal, so the steps after the using block run only once the popup has
                    // closed.
                    progressPopup.ProgressBarStyle = ProgressBarStyle.Marquee;
                    progressPopup.cancelButton.Visible = false;
                    progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.EditCoyoteIndexInBackground);
                    // The order of this array is what EditCoyoteIndexInBackground unpacks: the new
                    // card order, the edit type and the start index.
                    progressPopup.Argument = new object[] { replacedDataList, coyoteIndexEditType, startIndex };
                    progressPopup.SummaryMessage = "表示順を更新中．．．";

                    progressPopup.ShowDialog(mainForm);

                    // An error reported by the popup is rethrown wrapped, so it reaches the catch
                    // below and the error popup instead of the reload.
                    if (progressPopup.Error != null)
                    {
                        throw new Exception("バックグラウンド処理で例外発生", progressPopup.Error);
                    }
                }

                // フィードバック描画を終了する
                ComCtl32.ImageList_EndDrag();
                // The marker is cleared and the contents reloaded only after the save has
                // finished, so the reloaded view reads the new order.
                node.ClearDraggingDestinationFeedback();

                // 再表示する
                this.mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 表示順をバックグラウンドで更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditCoyoteIndexInBackground(object sender, DoWorkEventArgs e)
        {
            // Runs on the popup's background worker and has no catch of its own, so a failure ends
            // the work with an exception that the BackgroundWorker captures. The casts depend on
            // the array built in node_DragDrop keeping its order and types.
            object[] arguments = e.Argument as object[];
            List<NameCardData> dataList = arguments[0] as List<NameCardData>;
            int editType = (int)arguments[1];
            int startIndex = (int)arguments[2];

            NameCardController controller = new NameCardController(this.mainForm);
            NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
            // The list is already in the new order; EditCoyoteIndex receives it with the edit type
            // and start index chosen in node_DragDrop.
            controller.EditCoyoteIndex(dataList, editType, startIndex, model);
        }

        /// <summary>
        /// Query continue drag イベント処理
        /// <para>レイアウトルール.md：#10.5.20．名刺一覧のスクロール</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            try
            {
                // Keeps the drag image under the cursor on each query, including while the cursor
                // is outside every tile.
                ComCtl32.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);

                // These queries reach the tile where the drag started, so it is that tile's marker
                // that is cleared. Escape or a held right button cancels the drag. Otherwise the
                // marker is cleared whenever the cursor leaves the visible area of the tile's
                // grandparent.
                if (e.EscapePressed || ((e.KeyState & User32.MK_RBUTTON) == User32.MK_RBUTTON))
                {
                    e.Action = DragAction.Cancel;
                    node.ClearDraggingDestinationFeedback();
                }
                else
                {
                    Point p = node.Parent.Parent.PointToClient(Cursor.Position);
                    
                    if (!node.Parent.Parent.DisplayRectangle.Contains(p))
                    {
                        node.ClearDraggingDestinationFeedback();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logged, because this runs repeatedly while the drag is in progress.
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// DragEnter イベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Clears the pressed look so a tile that a drag passes over no longer paints the
                // click background.
                node.clicked = false;

                IntPtr hWnd = User32.GetDesktopWindow();

                // The drag image is shown over the desktop window at the cursor's screen position,
                // matching the screen coordinates passed to ImageList_DragMove elsewhere.
                ComCtl32.ImageList_DragEnter(hWnd, Cursor.Position.X, Cursor.Position.Y);

                // Sortable decides the effect on entry; node_DragOver rechecks it, together with
                // the payload type, on each move.
                if (!node.Sortable)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// DragOver イベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                node.clicked = false;

                ComCtl32.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);

                // ドラッグアンドドロップが許可されているか
                if (node.Sortable
                    && e.Data.GetDataPresent(typeof(List<NameCardData>)))
                {
                    // 当画面の初起動動作が未完了の場合、エフェクトを変更しない
                    if (mainForm.CurrentNameCardDatabaseModel == null || 
                        (mainForm.CurrentNameCardDatabaseModel.DeviceId != DeviceIds.Caracal && 
                         mainForm.CurrentNameCardDatabaseModel.IsLoading))
                    {
                        // Drops are refused until a model is present and loaded. A model whose
                        // device is Caracal is accepted even while IsLoading is set.
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    // A tile that is not sortable, or a payload that is not a card list, refuses
                    // the drop and skips the marker and scrolling.
                    e.Effect = DragDropEffects.None;
                    return;
                }

                Point p = Cursor.Position;
                p = node.PointToClient(p);

                // ドラッグ方向（左、右）を変更する
                if (p.X <= node.Width / 2)
                {
                    // The left half of the tile, the middle included, means insert before. For a
                    // 120-pixel-wide tile, x up to 60 gives InsertToPrev and 61 or more gives
                    // InsertToNext.
                    node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToPrev;
                }
                else
                {
                    node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToNext;
                }

                p = Cursor.Position;
                // Auto-scroll uses the cursor in the panel's coordinates and moves one SmallChange
                // per DragOver. With a display height of 500, y up to 20 scrolls up while the bar
                // is above zero, and y of 480 or more scrolls down.
                p = mainForm.CategoryNameCardPanel.PointToClient(p);
                Rectangle rectangle = mainForm.CategoryNameCardPanel.DisplayRectangle;

                if (mainForm.CategoryNameCardPanel.VerticalScrollBar.Visible)
                {
                    if (mainForm.CategoryNameCardPanel.VerticalScrollBar.Value > 0 && p.Y <= 20)
                    {
                        // スクロールバーを移動する
                        mainForm.CategoryNameCardPanel.VerticalScrollBar.Value -=
                            mainForm.CategoryNameCardPanel.VerticalScrollBar.SmallChange;
                        mainForm.CategoryNameCardPanel.Invalidate();
                    }
                    else if (p.Y >= rectangle.Height - 20)
                    {
                        // スクロールバーを移動する
                        mainForm.CategoryNameCardPanel.VerticalScrollBar.Value +=
                            mainForm.CategoryNameCardPanel.VerticalScrollBar.SmallChange;
                        mainForm.CategoryNameCardPanel.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// DragLeave イベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // The marker is removed when the drag leaves this tile, since the next tile's
                // DragOver sets its own.
                node.ClearDraggingDestinationFeedback();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// MouseDown イベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // While set, the click flag makes panelThumbnail_Paint draw the selection
                // background on an unselected tile. Release, the start of a drag, or a drag
                // passing over the tile clears it.
                node.clicked = true;

                // マウスポインタが押された位置を覚えておく
                mouseDownLocation = e.Location;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// MouseUp イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Release resets the press point, the click flag, the drag image and the image
                // list before selection is decided, so a later drag starts from a clean state.
                node.clicked = false;
                mouseDownLocation = Point.Empty;

                // ドラッグアンドドロップのフィードバック描画を終了
                ComCtl32.ImageList_EndDrag();

                // ドラッグアンドドロップの情報を削除し、
                // 開始時と変更前イメージが残留しないようにする
                node.imageList.Images.Clear();
                node.Invalidate();

                // イベントを実行する
                if (node.Selected)
                {
                    // For an already selected tile, a plain left click keeps only this tile
                    // selected. A plain click means neither Ctrl alone nor Shift alone is held, so
                    // Ctrl+Shift counts as plain. Ctrl+left with other tiles selected unselects
                    // this one and moves focus to the first selected tile in control order.
                    node.Select();
                    node.Focus();   // Mono ではダイアログを閉じたあとフォーカスがフォームに戻らず、Select() だけでは移らない

                    // Ctrlキーを押していない左クリックの場合は、選択したもの以外の選択状態を解除する
                    if (e.Button == MouseButtons.Left
                        && Control.ModifierKeys != Keys.Control
                        && Control.ModifierKeys != Keys.Shift
                        && node.Parent != null)
                    {
                        // 選択したもの以外の選択状態を解除する
                        var nameCardNodes = from Control control
                                          in node.Parent.Controls
                                            where (control is CategoryNameCardNode)
                                               && (control != node)
                                          select (CategoryNameCardNode)control;

                                          foreach (var nameCardNode in nameCardNodes)
                                          {
                                              // Siblings are cleared through the selected field
                                              // and repainted one by one; the single
                                              // InvokeSelectedChanged after these branches reports
                                              // the change.
                                              nameCardNode.selected = false;
                                              nameCardNode.Invalidate();
                                          }
                    }
                    else if (e.Button == MouseButtons.Left
                        && Control.ModifierKeys == Keys.Control
                        && node.Selected
                        && node.Parent != null)
                    {
                        // The count includes this tile. With two selected, Ctrl+click unselects
                        // this one and leaves one; when this is the only selected tile, it stays
                        // selected.
                        int selectedCount = (from Control control
                          in node.Parent.Controls
                                          where control is CategoryNameCardNode
                                             && ((CategoryNameCardNode)control).Selected
                                          select control).Count();

                        // 選択解除
                        if (selectedCount > 1)
                        {
                            node.Selected = false;
                            node.Invalidate();
                        }

                        // 先頭のNameCardNodeに位置する選択済ノードにフォーカスを移動する
                        foreach (Control control in node.Parent.Controls)
                        {
                            if (control is CategoryNameCardNode
                            && ((CategoryNameCardNode)control).Selected)
                            {
                                // Focus goes to the first tile still selected in control order.
                                // After the unselect above, that is this tile only if it remained
                                // the sole selection.
                                control.Focus();
                                break;
                            }
                        }
                    }
                    node.InvokeSelectedChanged();
                }
                else
                {
                    // An unselected tile is added to the selection and focused, and other tiles
                    // keep their state. Focusing can reach node_GotFocus, which raises
                    // InvokeSelectedChanged.
                    node.Selected = true;
                    node.Select();
                    node.Focus();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// MouseMove イベント処理
        /// <para>レイアウトルール.md：#10.5.19．名刺の表示順の変更</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // マウスの左ボタンが押されていない場合は無処理
                if (Control.MouseButtons != MouseButtons.Left || mouseDownLocation == Point.Empty)
                {
                    return;
                }

                // マウスポインタが少し動いただけでは無視する
                Rectangle dragRect = new Rectangle(
                    mouseDownLocation.X - SystemInformation.DragSize.Width,
                    mouseDownLocation.Y - SystemInformation.DragSize.Height,
                    SystemInformation.DragSize.Width * 2,
                    SystemInformation.DragSize.Height * 2);

                // The threshold box is twice the system drag size, centred on the press point.
                // With a 4×4 drag size and a press at (50, 30), it spans x 46 to 53 and y 26 to
                // 33, and the drag starts once the cursor leaves it.
                if (dragRect.Contains(e.X, e.Y))
                {
                    return;
                }

                // 左ボタンがクリックされた情報を消去する
                mouseDownLocation = Point.Empty;
                node.clicked = false;

                // 非選択状態でドラッグアンドドロップを開始した場合は選択状態とする
                if (!node.Selected)
                {
                    // Dragging an unselected tile adds it to the selection, so it joins the
                    // payload gathered below along with every other selected tile. Refresh paints
                    // that state at once, before the snapshot is taken.
                    node.Selected = true;
                }
                node.Refresh();

                // サムネイル画像をビットマップに描画する
                Bitmap image = new Bitmap(node.pictThumbnail.Width, node.pictThumbnail.Height, PixelFormat.Format32bppArgb);
                Size size = node.ResizeImage(image, node.imageList.ImageSize.Width, node.imageList.ImageSize.Height);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.PageUnit = GraphicsUnit.Pixel;

                    PaintEventArgs pe = new PaintEventArgs(g, node.pictThumbnail.ClientRectangle);
                    node.DoInvokePaint(node, pe);

                    PaintEventArgs pe2 = new PaintEventArgs(g, node.pictThumbnail.ClientRectangle);
                    node.DoInvokePaint(node.pictThumbnail, pe2);
                }

                node.imageList.Images.Clear();
                // If the bitmap is larger than the image list in either dimension, the list takes
                // the size returned by ResizeImage; otherwise it takes the bitmap's size. The list
                // is emptied first so only this snapshot is image 0.
                if (node.imageList.ImageSize.Width < image.Size.Width ||
                    node.imageList.ImageSize.Height < image.Size.Height)
                {
                    node.imageList.ImageSize = size;
                }
                else
                {
                    node.imageList.ImageSize = image.Size;
                }
                node.imageList.Images.Add(image);


                // ドラッグアンドドロップのフィードバック描画を開始
                Point pt = Control.MousePosition;
                Point p = node.pictThumbnail.PointToClient(Control.MousePosition);
                // BeginDrag uses image 0 with a hotspot at (0, 0), so the image's top-left corner
                // follows the cursor. DragMove then places it at the current screen position.
                ComCtl32.ImageList_BeginDrag(node.imageList.Handle, 0, 0, 0);
                ComCtl32.ImageList_DragMove(pt.X, pt.Y);

                // ドラッグアンドドロップのデータをセットする
                List<NameCardData> dataList = new List<NameCardData>();
                // The payload is every selected tile in the parent FlowLayoutPanel, in control
                // order, which is the order node_DragDrop inserts them in.
                FlowLayoutPanel flowLayoutPanel = node.Parent as FlowLayoutPanel;
                foreach(Control control in flowLayoutPanel.Controls)
                {
                    CategoryNameCardNode cardNode = control as CategoryNameCardNode;
                    if(cardNode != null && cardNode.Selected) {
                        dataList.Add(cardNode.NameCardData);
                    }
                }

                // ドラッグアンドドロップ開始
                DragDropEffects dragDropEffects = DragDropEffects.None;
                // DoDragDrop returns only when the drop or cancel is over. On a Move drop,
                // node_DragDrop ends the drag image itself, so EndDrag is called here only for
                // other results, and the bitmap is disposed after the drag.
                dragDropEffects = node.DoDragDrop(dataList, DragDropEffects.All);
                if (dragDropEffects != DragDropEffects.Move)
                {
                    ComCtl32.ImageList_EndDrag();
                }
                image.Dispose();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
        #endregion

        #region ノードコントロールメソッド

        /// <summary>
        /// Paint イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelThumbnail_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The background is chosen in this order: selected with focus inside the tile,
                // selected without focus, pressed but unselected, then hover with no mouse button
                // held. Otherwise nothing is drawn, so hovering during a drag shows no background
                // because a button is held.
                bool wasNodeMouseOver = node.MouseOverFlag;
                // 背景描画
                if (node.Selected && node.ContainsFocus)
                {
                    // 選択状態で、かつフォーカスがある場合は
                    // 選択背景を描画
                    GraphicsUtil.DrawBackgroundImage(e.Graphics,
                                                     node.ImageSelect,
                                                     node.panelThumbnail.DisplayRectangle,
                                                     15);
                }
                else if (node.Selected)
                {
                    // 選択状態だが、フォーカスが無い場合は
                    // 薄く選択背景を描画する
                    GraphicsUtil.DrawBackgroundImage(e.Graphics,
                                                     node.ImageSelectedSub,
                                                     node.panelThumbnail.DisplayRectangle,
                                                     15);

                }
                else
                {
                    if (node.clicked)
                    {
                        // クリックした直後は
                        // 選択背景を描画する
                        GraphicsUtil.DrawBackgroundImage(e.Graphics,
                                                     node.ImageSelect,
                            node.panelThumbnail.DisplayRectangle,
                            15);
                    }
                    else if (Control.MouseButtons == MouseButtons.None)
                    {
                        // マウスオーバ状態の場合は
                        // フォーカス背景を描画
                        if (wasNodeMouseOver)
                        {
                            GraphicsUtil.DrawBackgroundImage(e.Graphics,
                                                             node.ImageFocus,
                                                             node.panelThumbnail.DisplayRectangle,
                                                             15);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("描画失敗", ex);
            }
        }

        /// <summary>
        /// borderLeftPictureBoxを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void borderLeftPictureBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // panelThumbnailの背景を描画
                e.Graphics.TranslateTransform(node.panelThumbnail.Location.X, 0);
                {
                    // The panel's paint handler is replayed into this border box with the origin
                    // shifted by the panel's X position. The shift is undone right after, so the
                    // marker below uses the box's own coordinates.
                    node.DoInvokePaint(node.panelThumbnail, new PaintEventArgs(e.Graphics, node.panelThumbnail.ClientRectangle));
                }
                e.Graphics.TranslateTransform(node.panelThumbnail.Location.X * -1, 0);

                // 前置入れ挿入位置
                if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.InsertToPrev)
                {
                    // The marker strip is 14 pixels wide and starts 4 pixels left of the box edge.
                    // It is made of a 10-pixel top cap, a 9-pixel bottom cap and 7-pixel dot tiles
                    // between them.
                    Rectangle bounds = new Rectangle(-4, 0, 14, node.borderLeftPictureBox.Height);

                    Image imageTop = Resources.border_move_vertical_top;
                    Image imageMiddle = Resources.border_move_vertical_dot;
                    Image imageBottom = Resources.border_move_vertical_bottom;

                    Rectangle topRect = new Rectangle(bounds.X, bounds.Y, bounds.Width, 10);
                    Rectangle bottomRect = new Rectangle(bounds.X, bounds.Y + bounds.Height - 9, bounds.Width, 9);
                    Rectangle middleSpaceRect = new Rectangle(bounds.X, bounds.Y + 10, bounds.Width, bounds.Height - 10 - 9);
                    Rectangle middleCardRect = new Rectangle(middleSpaceRect.X, middleSpaceRect.Y, middleSpaceRect.Width, 7);

                    e.Graphics.DrawImage(imageTop, topRect);
                    e.Graphics.DrawImage(imageBottom, bottomRect);

                    // Tiles repeat while a tile's bottom minus 2 stays within the middle band. For
                    // a 100-pixel box the band runs from 10 to 91, so 11 tiles are drawn at 10, 17
                    // and so on up to 80, the last reaching 87.
                    for (int i = 0; middleCardRect.Bottom - 2 <= middleSpaceRect.Bottom; i++)
                        {
                            e.Graphics.DrawImage(imageMiddle, middleCardRect);
                            middleCardRect.Y += 7;
                        }
                }
            }
            catch(Exception ex)
            {
                Logger.Error("例外処理", ex);
            }
        }

        /// <summary>
        /// borderRightPictureBoxを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void borderRightPictureBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // panelThumbnailの背景を描画
                e.Graphics.TranslateTransform(node.borderRightPictureBox.Location.X * -1 + 8, 0);
                {
                    // Here the shift is the negated box position plus 8 pixels, undone by the
                    // opposite translation below, so the panel's background lines up with this
                    // right-hand box.
                    node.DoInvokePaint(node.panelThumbnail, new PaintEventArgs(e.Graphics, node.panelThumbnail.ClientRectangle));
                }
                e.Graphics.TranslateTransform(node.borderRightPictureBox.Location.X - 8, 0);

                // 後置入れ挿入位置
                if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.InsertToNext)
                {
                    // The strip starts 4 pixels left of the box's right edge and uses the same
                    // caps and tiling as the left marker.
                    Rectangle bounds = new Rectangle(node.borderRightPictureBox.Width - 4, 0, 14, node.borderRightPictureBox.Height);

                    Image imageTop = Resources.border_move_vertical_top;
                    Image imageMiddle = Resources.border_move_vertical_dot;
                    Image imageBottom = Resources.border_move_vertical_bottom;

                    Rectangle topRect = new Rectangle(bounds.X, bounds.Y, bounds.Width, 10);
                    Rectangle bottomRect = new Rectangle(bounds.X, bounds.Y + bounds.Height - 9, bounds.Width, 9);
                    Rectangle middleSpaceRect = new Rectangle(bounds.X, bounds.Y + 10, bounds.Width, bounds.Height - 10 - 9);
                    Rectangle middleCardRect = new Rectangle(middleSpaceRect.X, middleSpaceRect.Y, middleSpaceRect.Width, 7);

                    e.Graphics.DrawImage(imageTop, topRect);
                    e.Graphics.DrawImage(imageBottom, bottomRect);

                    for (int i = 0; middleCardRect.Bottom - 2 <= middleSpaceRect.Bottom; i++)
                    {
                        e.Graphics.DrawImage(imageMiddle, middleCardRect);
                        middleCardRect.Y += 7;
                    }
                }
            } catch (Exception ex)
            {
                // Paint errors are only logged, as in the left border, so repainting never raises
                // a popup.
                Logger.Error("例外処理", ex);
            }
        }
        #endregion
    }
}
