/*
 * Handles the Edit menu and the copy, cut and paste items of side-bar and category-thumbnail
 * context menus, moving stocks, boxes, devices and name-card lists through the Windows clipboard.
 * Copy and cut put the focused area's selection on the clipboard. They also record, in static
 * fields shared by every instance, the source stock or device, the box id, the cut flag and any
 * MyList group involved. Paste checks which type the clipboard holds and hands it to the stock,
 * box, device or import controllers, using those static fields to reopen the source database. Undo
 * and redo go through UndoManager and reload the main form, and the name-card paste runs between
 * UndoManager.BeginRec and EndRec.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.MenuBar
{
    /// <summary>
    /// One instance is created for each menu source. The MainForm-only constructor wires the whole
    /// Edit menu, and each node constructor wires only that node's context-menu items. All of them
    /// point at the same click handlers, so every source shares one clipboard state.
    /// </summary>
    public class EditMenuEventHandler : BaseEventHandler
    {
        /// <summary>
        /// Menu items taken from the main form. Only the MainForm-only constructor sets them, and
        /// it is also the only one that subscribes the drop-down and undo/redo handlers that read
        /// them.
        /// </summary>
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;

        /// <summary>
        /// Views taken from the main form by the first constructor; the copy, cut and paste
        /// handlers reach the same controls through mainForm instead.
        /// </summary>
        private ListDataGridView listDataGridView;
        private CategoryThumbnailContainer thumbnailSummary;
        private CategoryNameCardContainer nameCardSummary;
        /// <summary>
        /// Static, so a cut made from a node's context menu is seen by a paste from the main Edit
        /// menu, and the reverse. Copy clears it. Paste clears it after a successful move, after
        /// removing cards from a cut MyList, or when pasting onto a MyList category.
        /// </summary>
        private static bool isCut;
        /// <summary>
        /// Stock or device whose database the last copy or cut came from. Its runtime type decides
        /// which NameCardDatabaseModel.Initialize overload paste uses to reopen the source. It is
        /// left unchanged when no model is current at copy time.
        /// </summary>
        private static object stockOrDeviceData;
        /// <summary>
        /// MyList group whose whole card list was copied or cut from a thumbnail node. When it is
        /// set, paste adds a group with the same name and colour in the destination, and after a
        /// successful cut paste it deletes the group from the source.
        /// </summary>
        private static GroupMasterData copiedMylistData;
        /// <summary>
        /// MyList group that cut cards are removed from at the start of paste, before any import is
        /// done.
        /// </summary>
        private static GroupMasterData cutMylistData;
        /// <summary>
        /// Box of the source model at copy or cut time. Starts at 0; a value above zero makes paste
        /// check that the box still exists in the source and select it there.
        /// </summary>
        private static int boxId = 0;


        /// <summary>
        /// Caches the main form's menu items and views and hooks the Edit menu events.
        /// DropDownOpening refreshes the enabled states each time before the menu is shown.
        /// </summary>
        public EditMenuEventHandler(MainForm mainForm)
            : base(mainForm)
        {
            this.editToolStripMenuItem = mainForm.editToolStripMenuItem;
            this.undoToolStripMenuItem = mainForm.undoToolStripMenuItem;
            this.redoToolStripMenuItem = mainForm.redoToolStripMenuItem;
            this.copyToolStripMenuItem = mainForm.copyToolStripMenuItem;
            this.cutToolStripMenuItem = mainForm.cutToolStripMenuItem;
            this.pasteToolStripMenuItem = mainForm.pasteToolStripMenuItem;

            this.listDataGridView = mainForm.listDataGridView;
            this.thumbnailSummary = mainForm.categoryThumbnailContainer;
            this.nameCardSummary = mainForm.categoryNameCatdContainer;

            this.editToolStripMenuItem.DropDownOpening += new EventHandler(editToolStripMenuItem_DropDownOpening);
            this.editToolStripMenuItem.DropDownClosed += new EventHandler(toolStripMenuItem_DropDownClosed);
            this.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            this.cutToolStripMenuItem.Click += new EventHandler(cutToolStripMenuItem_Click);
            this.pasteToolStripMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
            this.undoToolStripMenuItem.Click += new EventHandler(undoToolStripMenuItem_Click);
            this.redoToolStripMenuItem.Click += new EventHandler(redoToolStripMenuItem_Click);
        }

        /// <summary>
        /// Wires only the Copy item of a device node's context menu to the shared handler.
        /// </summary>
        public EditMenuEventHandler(MainForm mainForm, SideBarDeviceNode node)
            : base(mainForm)
        {
            this.mainForm = mainForm;

            node.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
        }

        /// <summary>
        /// Stock nodes get Copy and Paste; pasting here goes through the same type dispatch as the
        /// Edit menu.
        /// </summary>
        public EditMenuEventHandler(MainForm mainForm, SideBarStockNode node)
            :base(mainForm)
        {
            this.mainForm = mainForm;

            node.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            node.pasteToolStripMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
        }

        /// <summary>
        /// Box nodes get Copy and Paste. In paste, a selected box is replaced by its parent stock
        /// or device as the destination.
        /// </summary>
        public EditMenuEventHandler(MainForm mainForm, SideBarBoxNode node)
            :base(mainForm)
        {
            this.mainForm = mainForm;

            node.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            node.pasteToolStripMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
        }

        /// <summary>
        /// Category thumbnail nodes get Cut, Copy and Paste, which act on the focused category
        /// container.
        /// </summary>
        public EditMenuEventHandler(MainForm mainForm, CategoryThumbnailNode node)
            : base(mainForm)
        {
            this.mainForm = mainForm;

            node.cutToolStripMenuItem.Click += new EventHandler(cutToolStripMenuItem_Click);
            node.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            node.pasteToolStripMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
        }


        /// <summary>
        /// Recomputes the enabled state every time the menu opens instead of tracking changes. Undo
        /// and redo also need a current model that is not still loading, while cut, copy and paste
        /// follow the CanCut, CanCopy and CanPaste properties.
        /// </summary>
        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                bool isModelAvailable = (model != null && !model.IsLoading);

                this.undoToolStripMenuItem.Enabled = UndoManager.CanUndo && isModelAvailable;
                this.redoToolStripMenuItem.Enabled = UndoManager.CanRedo && isModelAvailable;
                this.cutToolStripMenuItem.Enabled = CanCut;
                this.copyToolStripMenuItem.Enabled = CanCopy;
                this.pasteToolStripMenuItem.Enabled = CanPaste;
            }
            catch (Exception ex)
            {
                // Errors are shown in a popup on the main form instead of escaping the UI event.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Rechecks the same conditions the drop-down used to enable the item, so a click while the
        /// model is loading or missing does nothing. After undoing, it reloads the main form
        /// contents so the views show the restored data.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                bool isModelAvaiable = (model != null && !model.IsLoading);

                if (UndoManager.CanUndo && isModelAvaiable)
                {
                    UndoManager.Undo();
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Same guard as undo; a successful redo also reloads the contents.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
                bool isModelAvaiable = (model != null && !model.IsLoading);

                if (UndoManager.CanRedo && isModelAvaiable)
                {
                    UndoManager.Redo();
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Copies whatever the focused area holds: the selected side-bar node, the selected grid
        /// rows, or the cards of the focused category container. The clipboard is cleared first and
        /// the static source fields are overwritten, so an earlier cut is dropped.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CanCopy) return;

                Clipboard.Clear();

                // Makes a later paste copy instead of move.
                isCut = false;

                // The clipboard carries only the data objects, so the source database and box are
                // recorded here for paste to reopen the source.
                if (this.mainForm.CurrentNameCardDatabaseModel != null)
                {
                    stockOrDeviceData = this.mainForm.CurrentNameCardDatabaseModel.StockOrDeviceData;
                    boxId = this.mainForm.CurrentNameCardDatabaseModel.BoxId;
                }

                // Only the thumbnail MyList branch below sets it again, so a plain card copy never
                // carries a group along.
                copiedMylistData = null;

                // Side-bar focus puts the node's BindData on the clipboard; paste tells stock, box
                // and device apart by that object's type.
                if (this.mainForm.sideBarScrollPanel.ContainsFocus)
                {
                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return;

                    if (node.DataKind == DataKind.Stock || node.DataKind == DataKind.Box)
                    {
                        Clipboard.SetDataObject(new DataObject(node.BindData));
                    }
                    else if (node.DataKind == DataKind.Device && node.DeviceId != DeviceIds.Caracal)
                    {
                        // Devices other than Caracal can be copied. A Caracal node, or a node of
                        // any other kind, leaves the clipboard empty after the Clear above.
                        Clipboard.SetDataObject(new DataObject(node.BindData));
                    }

                }

                else if (this.mainForm.listDataGridView.ContainsFocus)
                {
                    // Whole selected rows are copied as NameCardData objects, and rows whose bound
                    // item is not a NameCardData are skipped. With no row selected but a current
                    // cell, the grid's own Copy runs; paste handles Unicode text in its last
                    // branch.
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0)
                    {
                        List<NameCardData> bufferList = new List<NameCardData>();
                        foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                        {
                            NameCardData data = row.DataBoundItem as NameCardData;
                            if (data != null)
                            {
                                bufferList.Add(data);
                            }
                        }
                        Clipboard.SetDataObject(new DataObject(bufferList));
                    }
                    else if (this.mainForm.listDataGridView.CurrentCell != null)
                    {
                        mainForm.listDataGridView.Copy();
                    }
                }

                else
                {
                    // The two checks are independent, not else-if. The name-card container copies
                    // its selected cards. The thumbnail container copies the current category's
                    // whole card list and, for a MyList category, also remembers the group.
                    if (this.mainForm.categoryNameCatdContainer.ContainsFocus)
                    {
                        List<NameCardData> nameCardList = this.mainForm.SelectedCategoryData;
                        Clipboard.SetDataObject(new DataObject(nameCardList));
                    }

                    if (this.mainForm.categoryThumbnailContainer.ContainsFocus)
                    {
                        CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
                        Clipboard.SetDataObject(new DataObject(node.CategoryData.NameCardList));
                        if (node.CategoryKind == CategoryKind.MyList)
                        {
                            copiedMylistData = node.CategoryData.MyListData;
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
        /// Mirrors copy, but sets isCut so paste moves instead of copies, and records the MyList
        /// that cut cards are removed from. For side-bar nodes and card lists nothing is removed
        /// here; the source changes only during a later paste.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CanCut) return;

                Clipboard.Clear();

                isCut = true;

                if (this.mainForm.CurrentNameCardDatabaseModel != null)
                {
                    stockOrDeviceData = this.mainForm.CurrentNameCardDatabaseModel.StockOrDeviceData;
                    boxId = this.mainForm.CurrentNameCardDatabaseModel.BoxId;
                }

                copiedMylistData = null;
                // Both group fields are reset so only the branches below decide which MyList the
                // cut involves.
                cutMylistData = null;

                if (this.mainForm.sideBarScrollPanel.ContainsFocus)
                {
                    SideBarBaseNode node = this.mainForm.SelectedNode;
                    if (node == null) return;

                    // Only stock and box nodes can be cut. Other node kinds, devices included,
                    // leave the clipboard empty.
                    if (node.DataKind == DataKind.Stock || node.DataKind == DataKind.Box)
                    {
                        Clipboard.SetDataObject(new DataObject(node.BindData));
                    }

                }

                else if (this.mainForm.listDataGridView.ContainsFocus)
                {
                    // Whole selected rows are cut as NameCardData objects. With only a current
                    // cell, the grid's own Cut runs instead.
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0)
                    {
                        List<NameCardData> bufferList = new List<NameCardData>();
                        foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                        {
                            NameCardData data = row.DataBoundItem as NameCardData;
                            if (data != null)
                            {
                                bufferList.Add(data);
                            }
                            Clipboard.SetDataObject(new DataObject(bufferList));
                        }
                    }
                    else if (this.mainForm.listDataGridView.CurrentCell != null)
                    {
                        mainForm.listDataGridView.Cut();
                    }
                }

                else
                {
                    // Cards selected inside a MyList category are recorded against that group as
                    // cutMylistData. Paste then removes them from the group first.
                    if (this.mainForm.categoryNameCatdContainer.ContainsFocus)
                    {
                        List<NameCardData> nameCardList = this.mainForm.SelectedCategoryData;
                        Clipboard.SetDataObject(new DataObject(nameCardList));

                        CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
                        if (node.CategoryKind == CategoryKind.MyList)
                        {
                            cutMylistData = node.CategoryData.MyListData;
                        }
                    }

                    // Cutting a whole MyList thumbnail sets both fields. cutMylistData removes the
                    // cards from the group when paste starts. copiedMylistData makes paste
                    // recreate the group in the destination and delete it from the source after a
                    // successful import.
                    if (this.mainForm.categoryThumbnailContainer.ContainsFocus)
                    {
                        CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
                        Clipboard.SetDataObject(new DataObject(node.CategoryData.NameCardList));
                        if (node.CategoryKind == CategoryKind.MyList)
                        {
                            copiedMylistData = node.CategoryData.MyListData;
                            cutMylistData = node.CategoryData.MyListData;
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
        /// Dispatches on the type stored on the clipboard, checked in order: stock, box, device,
        /// name-card list, then Unicode text for the grid. Only the name-card branch relies on the
        /// static source fields; the others read their source from the clipboard object.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CanPaste) return;

                IDataObject iData = Clipboard.GetDataObject();
                if (iData == null)
                {
                    return;
                }

                // A stock is moved into the selected library when it was cut, otherwise copied.
                // The clipboard is cleared only after a successful move, so a copied stock can be
                // pasted again and again.
                if (iData.GetDataPresent(typeof(StockManagementData)))
                {
                    StockManagementData stockData = Clipboard.GetDataObject().GetData(typeof(StockManagementData)) as StockManagementData;
                    if (stockData == null)
                    {
                        return;
                    }

                    LibraryManagementData library = mainForm.SelectedLibraryData;
                    if (library == null)
                    {
                        return;
                    }

                    StockController controller = new StockController(mainForm);
                    // A move that is not attempted or fails leaves the clipboard and isCut as they
                    // were. The side bar is reloaded whatever the result.
                    ProcessResult result = ProcessResult.Error;
                    if (isCut)
                    {
                        result = controller.MoveStock(stockData, library);
                        if (result == ProcessResult.Success)
                        {
                            Clipboard.Clear();
                            isCut = false;
                        }
                    }
                    else
                    {
                        result = controller.CopyStock(stockData, library);
                    }

                    mainForm.ReloadSideBar();
                }
                else if (iData.GetDataPresent(typeof(Catseye2BoxData)))
                {
                    // Finds the box's parent among the side-bar nodes: a stock matched by StockId
                    // or a device matched by SerialNumber, depending on ParentDataKind. Its
                    // database is opened as the source, and if no node matches, the paste does
                    // nothing.
                    Catseye2BoxData boxData = Clipboard.GetDataObject().GetData(typeof(Catseye2BoxData)) as Catseye2BoxData;
                    if (boxData == null)
                    {
                        return;
                    }

                    NameCardDatabaseModel srcModel = null;
                    foreach (Control control in mainForm.sideBarPanel.Controls)
                    {
                        SideBarBaseNode node = control as SideBarBaseNode;
                        if (node == null || node.DataKind != boxData.ParentDataKind)
                        {
                            continue;
                        }

                        // Any matching node that is not a stock is treated as a device node.
                        if (node.DataKind == DataKind.Stock)
                        {
                            SideBarStockNode stockNode = node as SideBarStockNode;
                            if (stockNode.BindData.StockId != boxData.ParentId)
                            {
                                continue;
                            }
                            srcModel = NameCardDatabaseModel.Initialize(stockNode.BindData);
                            break;
                        }
                        else
                        {
                            SideBarDeviceNode deviceNode = node as SideBarDeviceNode;
                            if (deviceNode.BindData.SerialNumber != boxData.ParentId)
                            {
                                continue;
                            }
                            srcModel = NameCardDatabaseModel.Initialize(deviceNode.BindData);
                            break;
                        }
                    }

                    if (srcModel == null)
                    {
                        return;
                    }

                    // The destination is the selected side-bar node. A selected box is replaced by
                    // its parent, so the box lands in the stock or device that holds it. The
                    // source model is disposed on this early return because it was already opened.
                    SideBarBaseNode selectedNode = mainForm.SelectedNode;
                    if (selectedNode == null)
                    {
                        srcModel.Dispose();
                        return;
                    }

                    if (selectedNode.DataKind == DataKind.Box)
                    {
                        selectedNode = selectedNode.ParentNode;
                    }

                    NameCardDatabaseModel dstModel = null;
                    if (selectedNode.DataKind == DataKind.Stock)
                    {
                        SideBarStockNode stockNode = selectedNode as SideBarStockNode;
                        dstModel = NameCardDatabaseModel.Initialize(stockNode.BindData);
                    }
                    else
                    {
                        SideBarDeviceNode deviceNode = selectedNode as SideBarDeviceNode;
                        dstModel = NameCardDatabaseModel.Initialize(deviceNode.BindData);
                    }

                    // The finally block disposes both models whether the controller succeeds or
                    // throws, and any exception then reaches the outer catch.
                    ProcessResult result = ProcessResult.Unknown;
                    try
                    {
                        BoxController controller = new BoxController(mainForm);
                        if (isCut)
                        {
                            result = controller.MoveBox(boxData, srcModel, dstModel);
                            if (result == ProcessResult.Success)
                            {
                                Clipboard.Clear();
                                isCut = false;
                            }
                        }
                        else
                        {
                            result = controller.CopyBox(boxData, srcModel, dstModel);
                        }
                    }
                    finally
                    {
                        if (srcModel != null) srcModel.Dispose();
                        if (dstModel != null) dstModel.Dispose();
                    }

                    mainForm.ReloadSideBar();
                }
                else if (iData.GetDataPresent(typeof(DeviceManagementData)))
                {
                    // A device is always copied into the selected library, whatever isCut says;
                    // cut never puts a device on the clipboard.
                    DeviceManagementData deviceData = Clipboard.GetDataObject().GetData(typeof(DeviceManagementData)) as DeviceManagementData;
                    if (deviceData == null)
                    {
                        return;
                    }

                    LibraryManagementData library = mainForm.SelectedLibraryData;
                    if (library == null)
                    {
                        return;
                    }

                    DeviceController controller = new DeviceController(mainForm);
                    controller.CopyDevice(deviceData, library);

                    mainForm.ReloadSideBar();
                }
                else if (iData.GetDataPresent(typeof(List<NameCardData>)))
                {
                    // The card objects come from the clipboard, but the source database is
                    // reopened from stockOrDeviceData recorded at copy time. If that is neither a
                    // stock nor a device, the recorded source is dropped, the clipboard is cleared
                    // and nothing is pasted.
                    List<NameCardData> nameCardList = Clipboard.GetDataObject().GetData(typeof(List<NameCardData>)) as List<NameCardData>;

                    // 貼り付け元DB
                    NameCardDatabaseModel srcModel = null;
                    if (stockOrDeviceData is StockManagementData)
                    {
                        srcModel = NameCardDatabaseModel.Initialize(stockOrDeviceData as StockManagementData);
                    }
                    else if (stockOrDeviceData is DeviceManagementData)
                    {
                        srcModel = NameCardDatabaseModel.Initialize(stockOrDeviceData as DeviceManagementData);
                    }
                    else
                    {
                        stockOrDeviceData = null;
                        Clipboard.Clear();
                        return;
                    }

                    // From here on, finally always ends the recording and disposes the source
                    // model. An exception cancels the recording first, so a partial paste is not
                    // kept as an undo step.
                    UndoManager.BeginRec();

                    ProcessResult result = ProcessResult.Unknown;
                    try
                    {
                        // For cards cut from a MyList, they are first removed from that group in
                        // the source, and a failure stops the paste. Clearing isCut then skips the
                        // same-place check and the source deletion below, so the cards are removed
                        // from the group and otherwise copied.
                        if (isCut && cutMylistData != null)
                        {
                            // MyListから名刺削除
                            GroupMasterController controllerMyList = new GroupMasterController(mainForm, GroupKind.MyList);
                            result = controllerMyList.RemoveFromGroup(srcModel, cutMylistData, nameCardList);
                            if (result != ProcessResult.Success)
                            {
                                return;
                            }
                            cutMylistData = null;
                            isCut = false;
                        }

                        // カテゴリービューが選択されていたらメタデータを変更する
                        if (CurrentViewMode == ViewMode.CategoryView)
                        {
                            if (mainForm.categoryThumbnailContainer.ContainsFocus || mainForm.categoryNameCatdContainer.ContainsFocus)
                            {
                                try
                                {
                                    if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.CompanyName)
                                    {
                                        // 会社名
                                        NameCardData data = mainForm.categoryThumbnailContainer.Current.CategoryData.NameCardList[0];
                                        foreach (NameCardData nameCardData in nameCardList)
                                        {
                                            nameCardData.CompanyName = data.CompanyName;
                                            nameCardData.CompanyNameKana = data.CompanyNameKana;
                                        }
                                    }
                                    else if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.CreateTime
                                        || mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.CoyoteCreateTime)
                                    {
                                        // 登録日
                                        NameCardData data = mainForm.categoryThumbnailContainer.Current.CategoryData.NameCardList[0];
                                        string createTime = data.CreateTime;
                                        // The date is reduced to its yyyyMMdd form and " 000000"
                                        // is appended as a zero time part. If the conversion
                                        // yields an empty string, it stays empty and every card
                                        // gets an empty time.
                                        createTime = DateUtil.ChangeFormat(createTime, "yyyyMMdd");
                                        if (createTime.Length > 0)
                                        {
                                            createTime += " 000000";
                                        }
                                        foreach (NameCardData nameCardData in nameCardList)
                                        {
                                            nameCardData.CreateTime = createTime;
                                        }
                                    }
                                    else if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.ContactTime)
                                    {
                                        // 交換日
                                        NameCardData data = mainForm.categoryThumbnailContainer.Current.CategoryData.NameCardList[0];
                                        string contactTime = data.ContactTime;
                                        contactTime = DateUtil.ChangeFormat(contactTime, "yyyyMMdd");
                                        if (contactTime.Length > 0)
                                        {
                                            contactTime += " 000000";
                                        }
                                        foreach (NameCardData nameCardData in nameCardList)
                                        {
                                            nameCardData.ContactTime = contactTime;
                                        }
                                    }
                                    else if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.MyList)
                                    {
                                        // MyList
                                        GroupMasterData mylistData = mainForm.categoryThumbnailContainer.Current.CategoryData.MyListData;
                                        // When the cards come from the current database and box,
                                        // only their MyList link is edited, the view is reloaded
                                        // and the paste ends there. Otherwise the group is added
                                        // to each card so the import below links them. Either way
                                        // a paste onto a MyList never deletes the source cards.
                                        if (mainForm.CurrentNameCardDatabaseModel.UniqueId == srcModel.UniqueId
                                            && mainForm.CurrentNameCardDatabaseModel.BoxId == boxId)
                                        {
                                            // 自分から
                                            NameCardController controller = new NameCardController(mainForm);
                                            controller.EditMyListRelation(mainForm.CurrentNameCardDatabaseModel, nameCardList, mylistData);
                                            mainForm.ReloadContents();
                                            return;
                                        }
                                        else
                                        {
                                            foreach (NameCardData nameCardData in nameCardList)
                                            {
                                                nameCardData.MylistList.Add(mylistData);
                                            }
                                        }
                                        isCut = false;
                                    }
                                    else if (mainForm.categoryThumbnailContainer.CategoryKind == CategoryKind.CoyoteGroup)
                                    {
                                        // Coyoteグループ
                                        CategoryData categoryData = mainForm.categoryThumbnailContainer.Current.CategoryData;
                                        // Cards are placed into the focused group using its row,
                                        // sub and group indices and are marked as classified.
                                        foreach (NameCardData nameCard in nameCardList)
                                        {
                                            nameCard.CoyoteRowIndex = categoryData.CoyoteRowIndex;
                                            nameCard.CoyoteSubIndex = categoryData.CoyoteSubIndex;
                                            nameCard.CoyoteGroupIndex = categoryData.CoyoteGroupIndex;
                                            nameCard.CoyoteNameCardIndex = int.MaxValue;
                                            nameCard.IsCoyoteGroupClassified = true;
                                        }
                                    }
                                }
                                catch
                                {
                                    return;
                                }
                            }
                        }

                        // A cut may not be pasted back into the same place. The same stock id, or
                        // the same device serial number, together with the same box id shows a
                        // warning and stops before anything is imported.
                        if (isCut)
                        {
                            object dstStockOrDeviceData = this.mainForm.CurrentNameCardDatabaseModel.StockOrDeviceData;
                            int dstBoxId = this.mainForm.CurrentNameCardDatabaseModel.BoxId;
                            if (dstStockOrDeviceData is StockManagementData
                                && stockOrDeviceData is StockManagementData
                                && ((StockManagementData)dstStockOrDeviceData).StockId == ((StockManagementData)stockOrDeviceData).StockId
                                && dstBoxId == boxId)
                            {
                                MessagePopup.WarnMoveToSameDir(mainForm);
                                return;
                            }
                            else if (dstStockOrDeviceData is DeviceManagementData
                                && stockOrDeviceData is DeviceManagementData
                                && ((DeviceManagementData)dstStockOrDeviceData).SerialNumber == ((DeviceManagementData)stockOrDeviceData).SerialNumber
                                && dstBoxId == boxId)
                            {
                                MessagePopup.WarnMoveToSameDir(mainForm);
                                return;
                            }
                        }

                        // 貼り付け元の存在チェック
                        if (!System.IO.File.Exists(srcModel.RootPath) && !System.IO.Directory.Exists(srcModel.RootPath))
                        {
                            MessagePopup.WarnCopySrcFileNotFound(mainForm);
                            Clipboard.Clear();
                            return;
                        }
                        // A recorded box must still be in the source's box list. It is then set on
                        // the source model before the source cards are read and compared below.
                        if (boxId > 0)
                        {
                            // boxIdが有効であるか
                            bool isValidBoxId = false;
                            foreach (Catseye2BoxData boxData in srcModel.BoxList)
                            {
                                if (boxData.BoxId == boxId)
                                {
                                    isValidBoxId = true;
                                    break;
                                }
                            }

                            if (!isValidBoxId)
                            {
                                MessagePopup.WarnCopySrcFileNotFound(mainForm);
                                Clipboard.Clear();
                                return;
                            }

                            srcModel.BoxId = boxId;
                        }

                        // データは存在しているか
                        bool isValidData = true;
                        List<NameCardData> currentList = srcModel.GetNameCardList();
                        foreach (NameCardData data in nameCardList)
                        {
                            bool contains = false;
                            foreach (NameCardData tmp in currentList)
                            {
                                if (tmp.NameCardId == data.NameCardId)
                                {
                                    contains = true;
                                    break;
                                }
                            }
                            if (!contains)
                            {
                                isValidData = false;
                                break;
                            }
                        }

                        if (!isValidData)
                        {
                            MessagePopup.WarnCopySrcFileNotFound(mainForm);
                            Clipboard.Clear();
                            return;
                        }

                        // Gathers the distinct MyList and bookmark groups of all pasted cards,
                        // using GroupMasterData equality, so the import receives each group once.
                        List<GroupMasterData> mylistList = new List<GroupMasterData>();
                        List<GroupMasterData> bookmarkList = new List<GroupMasterData>();
                        foreach (NameCardData data in nameCardList)
                        {
                            foreach (GroupMasterData mylistData in data.MylistList)
                            {
                                if (!mylistList.Contains(mylistData))
                                {
                                    mylistList.Add(mylistData);
                                }
                            }
                            foreach (GroupMasterData bookmarkData in data.BookmarkList)
                            {
                                if (!bookmarkList.Contains(bookmarkData))
                                {
                                    bookmarkList.Add(bookmarkData);
                                }
                            }
                        }

                        // Only a copied MyList group is recreated, and never when the destination
                        // is a Coyote device. A null result from AddGroup stops the paste.
                        if (copiedMylistData != null)
                        {
                            if (copiedMylistData.GroupKind == (int)GroupKind.MyList
                                && mainForm.CurrentNameCardDatabaseModel.DeviceId != DeviceIds.Coyote)
                            {
                                // 貼り付け先にも同じMyListがあったらそれを使い、無かったらグループ管理データを作成し追加する

                                GroupMasterController controllerGroup = new GroupMasterController(mainForm, GroupKind.MyList);
                                GroupMasterData addData = controllerGroup.AddGroup(
                                    mainForm.CurrentNameCardDatabaseModel,
                                    copiedMylistData.GroupName,
                                    copiedMylistData.ColorCode);
                                if (addData == null)
                                {
                                    return;
                                }

                                mylistList.Add(addData);

                                // MyListの関係は貼り付け先で登録されていることが前提なので、名刺データにも登録しておく
                                foreach (NameCardData nameCardData in nameCardList)
                                {
                                    // Cards are compared by GroupName, not by object, because
                                    // addData belongs to the destination database.
                                    bool contains2 = false;
                                    foreach (GroupMasterData mylistData in nameCardData.MylistList)
                                    {
                                        if (mylistData.GroupName == addData.GroupName)
                                        {
                                            contains2 = true;
                                            break;
                                        }
                                    }
                                    if (!contains2)
                                    {
                                        nameCardData.MylistList.Add(addData);
                                    }
                                }
                                // 自分から自分
                                if (mainForm.CurrentNameCardDatabaseModel.RootPath == srcModel.RootPath
                                    && mainForm.CurrentNameCardDatabaseModel.BoxId == boxId)
                                {
                                    NameCardController controller = new NameCardController(mainForm);
                                    controller.EditNameCardList(nameCardList, mainForm.CurrentNameCardDatabaseModel);
                                    mainForm.ReloadContents();
                                    return;
                                }
                            }
                        }

                        // 名刺データ登録処理
                        ImportController importController = new ImportController(mainForm);
                        // When the current model is the source database and box, it is passed as
                        // both destination and source, so the separately opened srcModel is not
                        // read by the import. srcModel.BoxId equals boxId here when a box was
                        // recorded.
                        if (mainForm.CurrentNameCardDatabaseModel.UniqueId == srcModel.UniqueId
                            && mainForm.CurrentNameCardDatabaseModel.BoxId == srcModel.BoxId)
                        {
                            result = importController.ImportNameCardList(
                                mainForm.CurrentNameCardDatabaseModel, mainForm.CurrentNameCardDatabaseModel,
                                nameCardList, mylistList, bookmarkList);
                        }
                        else
                        {
                            result = importController.ImportNameCardList(
                                mainForm.CurrentNameCardDatabaseModel, srcModel,
                                nameCardList, mylistList, bookmarkList);
                        }

                        // Only a successful import of cut data removes the source. A whole cut
                        // MyList deletes the group from the source; otherwise the cards re-read
                        // from the clipboard are deleted from it. Clearing the clipboard
                        // afterwards stops the same cut from being pasted twice.
                        if (result == ProcessResult.Success && isCut)
                        {
                            // 登録成功時に切り取りしていた場合は、切り取り処理も行う
                            if (copiedMylistData != null)
                            {
                                // MyList削除
                                List<GroupMasterData> mylistOfList = new List<GroupMasterData>();
                                mylistOfList.Add(copiedMylistData);
                                GroupMasterController controllerMyList = new GroupMasterController(mainForm, GroupKind.MyList);
                                controllerMyList.DeleteGroup(srcModel, mylistOfList, false);
                            }
                            else
                            {
                                // 名刺削除
                                nameCardList = Clipboard.GetDataObject().GetData(typeof(List<NameCardData>)) as List<NameCardData>;
                                NameCardController controller = new NameCardController(mainForm);
                                controller.DeleteNameCard(srcModel, nameCardList, "", false);
                            }
                            Clipboard.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Cancels the undo recording and rethrows with a wrapping message; the
                        // outer catch shows it to the user.
                        UndoManager.CancelRec();
                        throw new Exception("貼り付け処理で例外発生", ex);
                    }
                    finally
                    {
                        srcModel.Dispose();
                        UndoManager.EndRec();
                    }

                    // Group relations of the destination's cards are rebuilt from its current list
                    // before the views reload, so new MyList and bookmark links appear.
                    mainForm.CurrentNameCardDatabaseModel.ReloadGroupRelation(mainForm.CurrentNameCardDatabaseModel.GetNameCardList());
                    mainForm.ReloadContents();
                }
                else
                {
                    // Any other clipboard content is pasted as Unicode text into the grid cells of
                    // the current model. Only the selected cells are redrawn, and the detail view
                    // is refreshed.
                    if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                    {
                        this.mainForm.listDataGridView.Paste(this.mainForm.CurrentNameCardDatabaseModel);
                        foreach (DataGridViewCell cell in this.mainForm.listDataGridView.SelectedCells)
                        {
                            this.mainForm.listDataGridView.InvalidateCell(cell);
                        }
                        this.mainForm.RefreshDetailView();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the paste, including the wrapped name-card exception, ends here
                // and is shown in a popup.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
    }
}
