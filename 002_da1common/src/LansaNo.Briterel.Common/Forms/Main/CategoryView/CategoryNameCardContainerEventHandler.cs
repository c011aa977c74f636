/*
 * Routes the main form's name-card context menu and the category name-card container's size and
 * mouse events to handlers that act on the selected cards. Opening the menu sets which items are
 * visible, which are enabled and what the star item says, based on the current database model and
 * the selected cards. Each click either forwards to a main menu item or calls NameCardController
 * or GroupMasterController, then reloads or refreshes the form. Star and rotate edits are wrapped
 * in UndoManager.BeginRec/EndRec, with CancelRec on an exception. Mouse down, move and up share
 * screenLocationFrom/To to draw a translucent rubber-band form, select the nodes under it and
 * auto-scroll the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Forms.Common;
using System.Drawing;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// Depends on the mainForm reference passed to the base constructor; all controls it touches
    /// are reached through that form.
    /// </summary>
    public class CategoryNameCardContainerEventHandler : BaseEventHandler
    {
        /// <summary>
        /// Borderless overlay form used as the visible drag rectangle; it is created once in the
        /// constructor, shown, hidden and resized during drags, and released in Dispose.
        /// </summary>
        private Form rangeSelectForm;
        /// <summary>
        /// Drag start point in screen coordinates; Point.Empty means no press is in progress, so
        /// MouseMove does nothing until MouseDown sets it.
        /// </summary>
        private Point screenLocationFrom = Point.Empty;
        /// <summary>
        /// Current drag end point in screen coordinates, updated on every left-button move and
        /// reset to Point.Empty on mouse up.
        /// </summary>
        private Point screenLocationTo = Point.Empty;

        /// <summary>
        /// Subscribes every handler once; the handler must be built after the form's controls
        /// exist, since it dereferences them here.
        /// </summary>
        public CategoryNameCardContainerEventHandler(MainForm mainForm)
            : base(mainForm)
        {
            mainForm.nameCardContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(nameCardContextMenuStrip_Opening);

            mainForm.nameCardCutTtoolStripMenuItem.Click += new EventHandler(nameCardCutTtoolStripMenuItem_Click);
            mainForm.nameCardCopyToolStripMenuItem.Click += new EventHandler(nameCardCopyToolStripMenuItem_Click);
            mainForm.nameCardPasteToolStripMenuItem.Click += new EventHandler(nameCardPasteToolStripMenuItem_Click);
            mainForm.nameCardStarToolStripMenuItem.Click += new EventHandler(nameCardStarToolStripMenuItem_Click);
            mainForm.nameCardSelectMylistToolStripMenuItem.Click += new EventHandler(nameCardSelectMylistToolStripMenuItem_Click);
            mainForm.nameCardDeleteMylistToolStripMenuItem.Click += new EventHandler(nameCardDeleteMylistToolStripMenuItem_Click);
            mainForm.rotateImage90ToolStripMenuItem.Click += new EventHandler(roateImage90ToolStripMenuItem_Click);
            mainForm.rotateImage180ToolStripMenuItem.Click += new EventHandler(rotateImage180ToolStripMenuItem_Click);
            mainForm.nameCardDeleteToolStripMenuItem.Click += new EventHandler(nameCardDeleteToolStripMenuItem_Click);

            // The same three mouse handlers go on the flow panel, the outer panel and the
            // container itself, so a drag can start on any of them; each handler converts
            // coordinates through its sender, so the points stay comparable whichever control
            // raised the event.
            mainForm.categoryNameCatdContainer.flowLayoutPanel.MouseDown += new MouseEventHandler(container_MouseDown);
            mainForm.categoryNameCatdContainer.flowLayoutPanel.MouseUp += new MouseEventHandler(container_MouseUp);
            mainForm.categoryNameCatdContainer.flowLayoutPanel.MouseMove += new MouseEventHandler(container_MouseMove);
            mainForm.CategoryNameCardPanel.MouseDown += new MouseEventHandler(container_MouseDown);
            mainForm.CategoryNameCardPanel.MouseUp += new MouseEventHandler(container_MouseUp);
            mainForm.CategoryNameCardPanel.MouseMove += new MouseEventHandler(container_MouseMove);
            mainForm.categoryNameCatdContainer.MouseDown += new MouseEventHandler(container_MouseDown);
            mainForm.categoryNameCatdContainer.MouseUp += new MouseEventHandler(container_MouseUp);
            mainForm.categoryNameCatdContainer.MouseMove += new MouseEventHandler(container_MouseMove);
            // Borderless, white, half-opaque and kept off the taskbar, so the form shows as a
            // tinted rectangle over the cards rather than as a window.
            rangeSelectForm = new Form();
            rangeSelectForm.FormBorderStyle = FormBorderStyle.None;
            rangeSelectForm.BackColor = Color.White;
            rangeSelectForm.Opacity = 0.5;
            rangeSelectForm.ShowInTaskbar = false;
            rangeSelectForm.ShowIcon = false;
            // Keeps the user from closing the overlay, which is reused for every drag.
            rangeSelectForm.FormClosing += new FormClosingEventHandler(rangeSelectForm_FormClosing);

            mainForm.categoryNameCatdContainer.SizeChanged += new EventHandler(categoryNameCatdContainer_SizeChanged);
            mainForm.categoryNameCatdContainer.flowLayoutPanel.SizeChanged += new EventHandler(flowLayoutPanel_SizeChanged);
            mainForm.autoGroupClassifyToolStripMenuItem.Click += new EventHandler(autoGroupClassifyToolStripMenuItem_Click);
        }

        /// <summary>
        /// Runs automatic group classification on the selected cards and reloads only when the
        /// controller reports Success.
        /// </summary>
        private void autoGroupClassifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                if (model == null)
                {
                    return;
                }
                NameCardController controller = new NameCardController(this.mainForm);
                // The model is cast with "as", so a model that is not a
                // CoyoteNameCardDatabaseModel reaches the controller as null.
                ProcessResult result =
                    controller.AutoGroupClassify(model as CoyoteNameCardDatabaseModel,
                        mainForm.SelectedCategoryData);
                if (result == ProcessResult.Success)
                {
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ee)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ee);
            }
        }

        /// <summary>
        /// Keeps the container exactly as tall as its flow panel so the outer panel scrolls the
        /// whole card list; skipped while the container's SuspendEvent flag is set.
        /// </summary>
        private void flowLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!mainForm.categoryNameCatdContainer.SuspendEvent)
                {
                    mainForm.categoryNameCatdContainer.Height = mainForm.categoryNameCatdContainer.flowLayoutPanel.Height;
                    // Node indexes are recomputed after each resize so that they track the new
                    // layout.
                    mainForm.categoryNameCatdContainer.ResetNodeIndex();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Fits the container to its parent minus 15 pixels, then caps the flow panel at the
        /// container's client width with unlimited height so cards wrap into rows and grow
        /// downward; for a parent client width of 800 the container becomes 785 wide.
        /// </summary>
        private void categoryNameCatdContainer_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                mainForm.categoryNameCatdContainer.Width = mainForm.categoryNameCatdContainer.Parent.ClientSize.Width - 15;
                mainForm.categoryNameCatdContainer.flowLayoutPanel.MaximumSize = new Size(mainForm.categoryNameCatdContainer.ClientSize.Width, int.MaxValue);
                // ↓↓↓横サイズ変更が反映されないことがあったため。
                mainForm.categoryNameCatdContainer.flowLayoutPanel.MaximumSize = new Size(mainForm.categoryNameCatdContainer.ClientSize.Width, int.MaxValue);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Releases the base resources first, then the overlay form; nulling the field makes a
        /// second call skip the overlay.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (rangeSelectForm != null)
            {
                rangeSelectForm.Dispose();
                rangeSelectForm = null;
            }
        }

        /// <summary>
        /// Builds the context menu state each time it opens: focus, then visibility, then
        /// enablement from the selection, then the star caption.
        /// </summary>
        private void nameCardContextMenuStrip_Opening(object sender, EventArgs e)
        {
            try
            {
                // Focus moves to the card container so the shared cut/copy/paste commands act on
                // the cards.
                mainForm.categoryNameCatdContainer.Focus();
                if (mainForm.CurrentNameCardDatabaseModel == null)
                {
                    // With no open database the whole strip is disabled and nothing else is
                    // computed.
                    mainForm.nameCardContextMenuStrip.Enabled = false;
                    return;
                }
                else
                {
                    mainForm.nameCardContextMenuStrip.Enabled = true;
                }

                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                bool isCoyote = mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote;
                bool isCatseye3 = mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Catseye3;
                
                mainForm.nameCardCutTtoolStripMenuItem.Visible = true;
                mainForm.nameCardCopyToolStripMenuItem.Visible = true;
                mainForm.nameCardPasteToolStripMenuItem.Visible = true;
                mainForm.nameCardStarToolStripMenuItem.Visible = true;
                mainForm.nameCardDeleteToolStripMenuItem.Visible = true;
                // Remove-from-mylist is shown only on the mylist tab, and auto-classify only for
                // Coyote databases.
                mainForm.nameCardDeleteMylistToolStripMenuItem.Visible = mainForm.categoryMyListTab.Checked;
                mainForm.autoGroupClassifyToolStripMenuItem.Visible = isCoyote;

                // With no node selected, only paste can be enabled, and only when CanPaste allows
                // it.
                if (mainForm.categoryNameCatdContainer.SelectedNodes.Count == 0)
                {
                    mainForm.nameCardCutTtoolStripMenuItem.Enabled = false;
                    mainForm.nameCardCopyToolStripMenuItem.Enabled = false;
                    mainForm.nameCardPasteToolStripMenuItem.Enabled = this.CanPaste;
                    mainForm.nameCardStarToolStripMenuItem.Enabled = false;
                    mainForm.nameCardDeleteToolStripMenuItem.Enabled = false;
                    mainForm.nameCardDeleteMylistToolStripMenuItem.Enabled = false;
                    mainForm.imageRotateToolStripMenuItem.Enabled = false;
                    mainForm.rotateImage90ToolStripMenuItem.Enabled = false;
                    mainForm.rotateImage180ToolStripMenuItem.Enabled = false;
                    mainForm.nameCardSelectMylistToolStripMenuItem.Enabled = false;
                    mainForm.autoGroupClassifyToolStripMenuItem.Enabled = false;
                }
                else
                {
                    mainForm.nameCardCutTtoolStripMenuItem.Enabled = this.CanCut;
                    mainForm.nameCardCopyToolStripMenuItem.Enabled = this.CanCopy;
                    mainForm.nameCardPasteToolStripMenuItem.Enabled = this.CanPaste;

                    // Collects the selected cards flagged MyCard; these are excluded from starring
                    // and from mylist selection.
                    List<NameCardData> mylistCategoryData = new List<NameCardData>();
                    foreach (NameCardData data in categoryData)
                    {
                        if (data.MyCard)
                        {
                            mylistCategoryData.Add(data);
                        }
                    }

                    // Rotation is enabled if at least one selected card has a front image; an
                    // exception while fetching an image stops the scan and keeps whatever was
                    // found so far.
                    bool existFrontImage = false;
                    {
                        if (mainForm.CurrentNameCardDatabaseModel != null)
                        {
                            foreach (NameCardData nameCardData in categoryData)
                            {
                                try
                                {
                                    if (mainForm.CurrentNameCardDatabaseModel.GetFrontImage(nameCardData) != null)
                                    {
                                        existFrontImage = true;
                                        break;
                                    }
                                }
                                catch
                                {
                                    break;
                                }
                            }
                        }
                        mainForm.imageRotateToolStripMenuItem.Enabled = existFrontImage;
                        mainForm.rotateImage90ToolStripMenuItem.Enabled = existFrontImage;
                        mainForm.rotateImage180ToolStripMenuItem.Enabled = existFrontImage;
                    }

                    // Star and delete follow the selection: none selected disables both; if every
                    // selected card is MyCard (for example three selected, three MyCard), star is
                    // off but delete stays on; otherwise both are on.
                    if (categoryData.Count == 0)
                    {
                        mainForm.nameCardStarToolStripMenuItem.Enabled = false;
                        mainForm.nameCardDeleteToolStripMenuItem.Enabled = false;
                    }
                    else if (categoryData.Count == mylistCategoryData.Count)
                    {
                        mainForm.nameCardStarToolStripMenuItem.Enabled = false;
                        mainForm.nameCardDeleteToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        mainForm.nameCardStarToolStripMenuItem.Enabled = true;
                        mainForm.nameCardDeleteToolStripMenuItem.Enabled = true;
                    }
                    // Mylist selection is offered only outside Coyote and only when no selected
                    // card is MyCard.
                    mainForm.nameCardSelectMylistToolStripMenuItem.Enabled = !isCoyote && mylistCategoryData.Count == 0;
                    mainForm.autoGroupClassifyToolStripMenuItem.Enabled = true;
                }

                {   // Coyote名刺帳、Catseye３名刺帳のスター操作には特殊な制約があるため
                    // isSetStar is true when any selected card is neither starred nor MyCard, so
                    // the caption offers to add; otherwise it offers to remove. The click handler
                    // uses the same test, so the action matches the label.
                    bool isSetStar = false;
                    foreach (NameCardData data in categoryData)
                    {
                        if (!data.Star && !data.MyCard)
                        {
                            isSetStar = true;
                            break;
                        }
                    }
                    // Coyote, Catseye3 and other databases each get their own pair of captions.
                    if (isCoyote)
                    {
                        if (isSetStar)
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "お気に入りに登録";
                        }
                        else
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "お気に入りから削除";
                        }
                    }
                    else if (isCatseye3)
                    {
                        if (isSetStar)
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "お気に入りに追加";
                        }
                        else
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "お気に入りから解除";
                        }
                    }
                    else
                    {
                        if (isSetStar)
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "スターを付ける";
                        }
                        else
                        {
                            mainForm.nameCardStarToolStripMenuItem.Text = "スターを外す";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Cut, copy and paste forward to the main menu items through PerformClick so both menus
        /// share one implementation.
        /// </summary>
        private void nameCardCutTtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm.cutToolStripMenuItem.PerformClick();
        }

        private void nameCardCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm.copyToolStripMenuItem.PerformClick();
        }

        private void nameCardPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm.pasteToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Deletes all selected cards through the controller and reloads the contents whatever
        /// result it returns; an empty selection does nothing.
        /// </summary>
        private void nameCardDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                if (categoryData.Count == 0)
                {
                    return;
                }

                NameCardController controller = new NameCardController(this.mainForm);
                ProcessResult result = controller.DeleteNameCard(mainForm.CurrentNameCardDatabaseModel, categoryData, "", true);
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// BeginRec sits before the try so the finally's EndRec always pairs with it, including on
        /// the early return for an empty selection.
        /// </summary>
        private void nameCardStarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UndoManager.BeginRec();
            try
            {
                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                if (categoryData.Count == 0)
                {
                    return;
                }

                // Target state for the whole batch: star all when any non-MyCard card lacks a
                // star, otherwise unstar all.
                bool isSetStar = false;
                foreach (NameCardData data in categoryData)
                {
                    if (!data.Star && !data.MyCard)
                    {
                        isSetStar = true;
                        break;
                    }
                }

                // Sorts by CoyoteStarIndex descending, then DisplayOrder ascending, then
                // NameCardId ascending; star indexes 5, 2, 9 end up ordered 9, 5, 2.
                categoryData.Sort(delegate(NameCardData x, NameCardData y)
                {
                    int result;
                    result = x.CoyoteStarIndex.CompareTo(y.CoyoteStarIndex);
                    if (result != 0)
                    {
                        return result * -1;
                    }

                    result = x.DisplayOrder.CompareTo(y.DisplayOrder);
                    if (result != 0)
                    {
                        return result;
                    }

                    result = x.NameCardId.CompareTo(y.NameCardId);
                    if (result != 0)
                    {
                        return result;
                    }

                    return 0;
                });

                NameCardController controller = new NameCardController(this.mainForm);
                // Walks the sorted list from its end, so cards are edited from the lowest
                // CoyoteStarIndex upward; MyCard cards and cards already in the target state are
                // skipped.
                for (int i = categoryData.Count - 1; i >= 0; i--)
                {
                    NameCardData data = categoryData[i];
                    if (!data.MyCard && data.Star != isSetStar)
                    {
                        // Snapshot taken before any change so the card can be restored if the edit
                        // fails.
                        NameCardData oldData = data.Clone() as NameCardData;
                        if (isSetStar)
                        {
                            // When starring, CoyoteStarIndex is set to Int32.MaxValue before
                            // EditStar; the snapshot restores it on failure.
                            data.CoyoteStarIndex = Int32.MaxValue;
                        }
                        // The first failure restores that card, reloads and stops; cards already
                        // edited in this loop keep their new state.
                        if (controller.EditStar(mainForm.CurrentNameCardDatabaseModel, data, isSetStar) != ProcessResult.Success)
                        {
                            data.CopyFrom(oldData);
                            mainForm.ReloadContents();
                            return;
                        }
                    }
                }

                // On the favorite tab the whole contents reload; elsewhere only the container
                // bindings and the detail view are refreshed.
                if (mainForm.categoryCoyoteFavoriteTab.Checked)
                {
                    mainForm.ReloadContents();
                }
                else
                {
                    mainForm.categoryNameCatdContainer.ResetBindings();
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                // CancelRec runs before the finally's EndRec, so the recording started above is
                // cancelled when an exception occurs.
                UndoManager.CancelRec();
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Opens the mylist relation edit for mainForm.Current rather than for the whole selection,
        /// and reloads on Success.
        /// </summary>
        private void nameCardSelectMylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupMasterController controller = new GroupMasterController(mainForm, GroupKind.MyList);
                ProcessResult result = controller.EditGroupRelation(mainForm.CurrentNameCardDatabaseModel, mainForm.Current);
                if (result == ProcessResult.Success)
                {
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Removes the selected cards from the mylist of the current thumbnail node; it returns
        /// silently when there is no model, node, category data or mylist data.
        /// </summary>
        private void nameCardDeleteMylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CategoryThumbnailNode currentNode = mainForm.categoryThumbnailContainer.Current;
                if (mainForm.CurrentNameCardDatabaseModel == null || currentNode == null || currentNode.CategoryData == null)
                {
                    return;
                }

                GroupMasterData groupData = currentNode.CategoryData.MyListData;
                if (groupData == null)
                {
                    return;
                }

                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                GroupMasterController controller 
                    = new GroupMasterController(mainForm, GroupKind.MyList);
                ProcessResult result 
                    = controller.RemoveFromGroup(mainForm.CurrentNameCardDatabaseModel, groupData, categoryData);
                if (result == ProcessResult.Success)
                {
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Rotates each selected card's front image a quarter turn: 0 becomes 90, 180 becomes 270,
        /// 270 becomes 0, and any other angle, 90 included, becomes 180.
        /// </summary>
        private void roateImage90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UndoManager.BeginRec();
            try
            {
                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                NameCardController controller = new NameCardController(mainForm);
                foreach (NameCardData data in categoryData)
                {
                    if (data != null && model != null)
                    {
                        NameCardData oldData = data.Clone() as NameCardData;
                        // Unknown is only the starting value; it is always replaced by the result
                        // of EditFrontImageAngle before it is tested.
                        ProcessResult result = LansaNo.Briterel.Common.Constants.ProcessResult.Unknown;
                        {
                            int newRotateAngle;
                            if (data.FrontImageAngle == 180)
                            {
                                newRotateAngle = 270;
                            }
                            else if (data.FrontImageAngle == 270)
                            {
                                newRotateAngle = 0;
                            }
                            else if (data.FrontImageAngle == 0)
                            {
                                newRotateAngle = 90;
                            }
                            else
                            {
                                newRotateAngle = 180;
                            }
                            result = controller.EditFrontImageAngle(model, data, newRotateAngle);
                        }
                        // A failed edit restores that card from its snapshot, reloads and returns;
                        // cards rotated earlier in the loop keep their new angle.
                        if (result != ProcessResult.Success)
                        {
                            // エラー
                            data.CopyFrom(oldData);
                            mainForm.ReloadContents();
                            return;
                        }
                    }
                }

                // In category view the cached thumbnails of the current category node and of each
                // selected card node are cleared and invalidated so they are redrawn with the new
                // angle.
                if (this.CurrentViewMode == ViewMode.CategoryView)
                {
                    {
                        CategoryThumbnailNode node = mainForm.categoryThumbnailContainer.Current;
                        node.ThumbnailImage = null;
                        node.Invalidate();
                        foreach (CategoryNameCardNode nameCardNode in mainForm.categoryNameCatdContainer.SelectedNodes)
                        {
                            nameCardNode.ThumbnailImage = null;
                            nameCardNode.Invalidate();
                        }
                    }
                }
                // The main card image is refreshed in every view mode, after the node thumbnails.
                mainForm.RefreshNameCardImage(true);
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Turns each selected card's front image half a turn: 0 becomes 180, 180 becomes 0, 270
        /// becomes 90, and any other angle, 90 included, becomes 270.
        /// </summary>
        private void rotateImage180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UndoManager.BeginRec();
            try
            {
                List<NameCardData> categoryData = mainForm.SelectedCategoryData;
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                NameCardController controller = new NameCardController(mainForm);
                foreach (NameCardData data in categoryData)
                {
                    if (data != null && model != null)
                    {
                        NameCardData oldData = data.Clone() as NameCardData;
                        ProcessResult result = LansaNo.Briterel.Common.Constants.ProcessResult.Unknown;
                        {
                            int newRotateAngle;
                            if (data.FrontImageAngle == 180)
                            {
                                newRotateAngle = 0;
                            }
                            else if (data.FrontImageAngle == 270)
                            {
                                newRotateAngle = 90;
                            }
                            else if (data.FrontImageAngle == 0)
                            {
                                newRotateAngle = 180;
                            }
                            else
                            {
                                newRotateAngle = 270;
                            }
                            result = controller.EditFrontImageAngle(model, data, newRotateAngle);
                        }

                        // A failed edit restores that card, reloads and returns, leaving cards
                        // rotated earlier in the loop changed.
                        if (result != ProcessResult.Success)
                        {
                            // エラー
                            data.CopyFrom(oldData);
                            mainForm.ReloadContents();
                            return;
                        }
                    }
                }

                // Clears the cached thumbnails in category view, as the quarter-turn handler does,
                // so the half turn shows at once.
                if (this.CurrentViewMode == ViewMode.CategoryView)
                {
                    {
                        CategoryThumbnailNode node = mainForm.categoryThumbnailContainer.Current;
                        node.ThumbnailImage = null;
                        node.Invalidate();
                        foreach (CategoryNameCardNode nameCardNode in mainForm.categoryNameCatdContainer.SelectedNodes)
                        {
                            nameCardNode.ThumbnailImage = null;
                            nameCardNode.Invalidate();
                        }
                    }
                }
                mainForm.RefreshNameCardImage(true);
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Any button press starts a possible drag: it hides a leftover overlay and stores the
        /// press point in screen coordinates as both ends.
        /// </summary>
        protected void container_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                mainForm.categoryNameCatdContainer.Focus();

                Control container = sender as Control;
                rangeSelectForm.Visible = false;
                screenLocationFrom = container.PointToScreen(e.Location);
                screenLocationTo = container.PointToScreen(e.Location);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Updates the rubber band while the left button is held: it sizes the overlay, sets each
        /// visible card's selection from the rectangle, and scrolls when the pointer leaves the
        /// panel.
        /// </summary>
        protected void container_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (screenLocationFrom == Point.Empty)
                {
                    return;
                }
                // Moving with another button, or with none, hides the overlay but keeps the start
                // point until mouse up.
                if (e.Button != MouseButtons.Left)
                {
                    rangeSelectForm.Visible = false;
                    return;
                }

                screenLocationTo = (sender as Control).PointToScreen(e.Location);

                // The overlay appears only once the pointer has moved at least 10 pixels on both
                // axes; from (100,100) to (115,105) the Y distance is 5, so nothing is shown. Once
                // visible, smaller moves still update it.
                if (!rangeSelectForm.Visible)
                {
                    if (Math.Abs(screenLocationFrom.X - screenLocationTo.X) < 10 ||
                        Math.Abs(screenLocationFrom.Y - screenLocationTo.Y) < 10)
                    {
                        return;
                    }
                }

                // The two points are ordered into top-left and bottom-right corners so the
                // rectangle is valid whichever way the user drags.
                int fromX = screenLocationFrom.X < screenLocationTo.X ? screenLocationFrom.X : screenLocationTo.X;
                int toX = screenLocationFrom.X < screenLocationTo.X ? screenLocationTo.X : screenLocationFrom.X;
                int fromY = screenLocationFrom.Y < screenLocationTo.Y ? screenLocationFrom.Y : screenLocationTo.Y;
                int toY = screenLocationFrom.Y < screenLocationTo.Y ? screenLocationTo.Y : screenLocationFrom.Y;
                // This unclamped rectangle is used for hit-testing, so cards scrolled out of view
                // can still be selected.
                Rectangle rangeSelectRectangle = new Rectangle(fromX, fromY, toX - fromX, toY - fromY);

                // The panel's display area in screen coordinates, used both to flag the pointer as
                // above or below it and to clamp the overlay.
                Rectangle panelRectangle = mainForm.CategoryNameCardPanel.DisplayRectangle;
                panelRectangle = mainForm.CategoryNameCardPanel.RectangleToScreen(panelRectangle);
                bool topScrollvalue = screenLocationTo.Y < panelRectangle.Top;
                bool bottomScrollValue = screenLocationTo.Y > panelRectangle.Bottom;
                // The overlay is clamped to the panel so it never draws outside the visible card
                // area.
                fromX = fromX < panelRectangle.Left ? panelRectangle.Left : fromX;
                toX = toX > panelRectangle.Right ? panelRectangle.Right : toX;
                fromY = fromY < panelRectangle.Top ? panelRectangle.Top : fromY;
                toY = toY > panelRectangle.Bottom ? panelRectangle.Bottom : toY;
                rangeSelectForm.SetDesktopBounds(fromX, fromY, toX - fromX, toY - fromY);
                
                if (!rangeSelectForm.Visible)
                {
                    rangeSelectForm.Visible = true;
                }

                // Converted to panel client coordinates and shifted by the scroll value so it can
                // be compared with the nodes' positions.
                Rectangle localRect = mainForm.CategoryNameCardPanel.RectangleToClient(rangeSelectRectangle);
                if (mainForm.CategoryNameCardPanel.VerticalScrollBar.Visible)
                {
                    localRect.Y += mainForm.CategoryNameCardPanel.VerticalScrollBar.Value;
                }

                // Each visible node is selected when one of its corners lies inside the rectangle,
                // or when the rectangle crosses it edge-to-edge in either direction; otherwise it
                // is deselected. Hidden nodes keep their state, and every node is cast to
                // CategoryNameCardNode.
                foreach (Control node in mainForm.categoryNameCatdContainer.flowLayoutPanel.Controls)
                {
                    if (node.Visible)
                    {
                        if (localRect.Contains(new Point(node.Left, node.Top)) ||
                            localRect.Contains(new Point(node.Left, node.Bottom)) ||
                            localRect.Contains(new Point(node.Right, node.Top)) ||
                            localRect.Contains(new Point(node.Right, node.Bottom)))
                        {
                            ((CategoryNameCardNode)node).selected = true;
                        }
                        else if (
                            (node.Left < localRect.Left && localRect.Left < node.Right ||
                            node.Left < localRect.Right && localRect.Right < node.Right) &&
                            (localRect.Top < node.Top && node.Top < localRect.Bottom ||
                            localRect.Top < node.Bottom && node.Bottom < localRect.Bottom))
                        {
                            ((CategoryNameCardNode)node).selected = true;
                        }
                        else if (
                            (localRect.Left < node.Left && node.Left < localRect.Right ||
                            localRect.Left < node.Right && node.Right < localRect.Right) &&
                            (node.Top < localRect.Top && localRect.Top < node.Bottom ||
                            node.Top < localRect.Bottom && localRect.Bottom < node.Bottom))
                        {
                            ((CategoryNameCardNode)node).selected = true;
                        }
                        else
                        {
                            ((CategoryNameCardNode)node).selected = false;
                        }
                        // Each visible node is repainted whether or not its selection changed.
                        node.Invalidate();
                    }
                }

                // Auto-scroll steps by one fifth of the pointer's distance outside the panel; 40
                // pixels below the bottom adds 8, and 40 above subtracts 8.
                if (mainForm.CategoryNameCardPanel.VerticalScrollBar.Visible)
                {
                    int add = 0;
                    if (topScrollvalue)
                    {
                        add = (screenLocationTo.Y - panelRectangle.Top) / 5;
                    }
                    else if (bottomScrollValue)
                    {
                        add = (screenLocationTo.Y - panelRectangle.Bottom) / 5;
                    }
                    else
                    {
                        // With the pointer inside the panel there is nothing to scroll.
                        return;
                    }

                    int old = mainForm.CategoryNameCardPanel.VerticalScrollBar.Value;
                    // The change is measured from the value read back after assignment, so a
                    // clamped scroll moves the anchor only by the distance actually scrolled.
                    mainForm.CategoryNameCardPanel.VerticalScrollBar.Value += add;
                    {
                        int newValue = mainForm.CategoryNameCardPanel.VerticalScrollBar.Value;
                        // Shifting the start point by the scrolled amount keeps the drag anchored
                        // to the same content while the view moves.
                        screenLocationFrom.Y -= (newValue - old);

                        // Forces an immediate repaint so the scrolled view shows during the drag.
                        mainForm.CategoryNameCardPanel.Update();
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Ends the drag: clearing both points makes later moves ignored, and the overlay is
        /// hidden; node selection states are left as set.
        /// </summary>
        protected void container_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                screenLocationFrom = Point.Empty;
                screenLocationTo = Point.Empty;
                rangeSelectForm.Visible = false;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Cancels only closes started by the user; closes for other reasons proceed.
        /// </summary>
        private void rangeSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }
    }
}
