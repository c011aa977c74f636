/*
 * Gives behaviour to one SideBarStockNode. Selecting the node opens its stock as the main form's
 * current database model. Opening the context menu selects the node, then sets each item's
 * visibility and enabled state from the device id, authentication, the loading state of the
 * current model and card counts. The serial-number submenu is rebuilt each time the menu opens.
 * Menu actions pass the work to StockController or BoxController, and most end with
 * mainForm.ReloadSideBar. Rename and delete clear CurrentNameCardDatabaseModel before changing the
 * stock. Every event handler shows an error popup for any exception instead of passing it on.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Windows.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    public class SideBarStockNodeEventHandler : SideBarBaseNodeEventHandler
    {
        /// <summary>
        /// The single node this handler serves; it is set once in the constructor.
        /// </summary>
        private SideBarStockNode node;

        public SideBarStockNodeEventHandler(MainForm mainForm, SideBarStockNode node)
            : base(mainForm, node)
        {
            this.node = node;
            // Renaming is saved here on focus loss, not through EndEdit.
            this.node.textBox.LostFocus += new EventHandler(this.stockNameTextBox_LostFocus);
            this.node.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.node.textBox.Enter += new EventHandler(this.textBox_TextChanged);
            this.node.DeleteNode += new EventHandler(this.node_DeleteNode);
            this.node.SelectedChanged += new EventHandler(this.node_SelectedChanged);
            this.node.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            this.node.editStockNameToolStripMenuItem.Click += new EventHandler(this.editStockNameToolStripMenuItem_Click);
            this.node.importToStockToolStripMenuItem.Click += new EventHandler(this.importToStockToolStripMenuItem_Click);
            // The Delete menu item and the node's own DeleteNode event share one handler.
            this.node.deleteStockToolStripMenuItem.Click += new EventHandler(this.node_DeleteNode);
            this.node.createBoxToolStripMenuItem.Click += new EventHandler(this.createBoxToolStripMenuItem_Click);
            this.node.showStockPropertyToolStripMenuItem.Click += new EventHandler(this.showStockPropertyToolStripMenuItem_Click);
            this.node.autoClassifyAllToolStripMenuItem.Click += new EventHandler(this.autoGroupClassifyAllToolStripMenuItem_Click);
            this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Click += new EventHandler(this.autoGroupClassifyUnclassifiedOnlyToolStripMenuItem_Click);
            this.node.markGroupClassifiedToolStripMenuItem.Click += new EventHandler(this.markGroupClassifiedToolStripMenuItem_Click);
            this.node.exportDmsToolStripMenuItem.Click += new EventHandler(this.exportDmsToolStripMenuItem_Click);
        }

        /// <summary>
        /// Only a change to selected does anything; deselection is ignored. If Initialize throws,
        /// the current model and the settings button stay as they were.
        /// </summary>
        private void node_SelectedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.node.Selected)
                {
                    // 表示するストックを変更する。
                    NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(this.node.BindData);
                    this.mainForm.CurrentNameCardDatabaseModel = nameCardDatabaseModel; // Initializeする前にセットしてはいけない。

                    this.mainForm.settingsImageButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // どんな状態でも右クリックしたら選択状態とする。
                this.mainForm.sideBarScrollPanel.Focus();
                this.node.Selected = true;

                // 共通
                bool loaded = (this.mainForm.CurrentNameCardDatabaseModel != null && this.mainForm.CurrentNameCardDatabaseModel.IsLoading == false);
                bool authenticated = this.node.Authenticated;
                bool catseye2 = this.node.DeviceId == DeviceIds.Catseye2;
                bool catseye3 = this.node.DeviceId == DeviceIds.Catseye3;
                bool coyote = this.node.DeviceId == DeviceIds.Coyote;
                bool ocelot = this.node.DeviceId == DeviceIds.Ocelot;

                // The null-coalescing fallback keeps dataObject non-null when the clipboard is
                // empty.
                IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
                dataObject.GetDataPresent(typeof(Catseye2BoxData));
                dataObject.GetDataPresent(typeof(StockManagementData));

                // The cast to CoyoteNameCardDatabaseModel happens only after the DeviceId check,
                // and the short-circuit makes a null model give false.
                bool coyoteUnclassified = this.mainForm.CurrentNameCardDatabaseModel != null && (this.mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote && ((CoyoteNameCardDatabaseModel)this.mainForm.CurrentNameCardDatabaseModel).HasGroupUnclassifiedData);
                // True only when the current model holds at least one card.
                bool briterelAvailable = this.mainForm.CurrentNameCardDatabaseModel != null && this.mainForm.CurrentNameCardDatabaseModel.NameCardCount > 0;

                this.node.editStockNameToolStripMenuItem.Enabled = authenticated;

                this.node.importToStockToolStripMenuItem.Visible = !ocelot;
                // カラカルは、表示中のモバイルストックにデータを取り込むことができる。
                if (this.node.DeviceId == DeviceIds.Caracal)
                {
                    this.node.importToStockToolStripMenuItem.Enabled = authenticated;
                }
                else
                {
                    // The ternary equals authenticated && loaded: if authenticated is true but
                    // loaded is false, the item is disabled.
                    this.node.importToStockToolStripMenuItem.Enabled = (authenticated == false ? false : loaded);
                }

                this.node.copyToolStripMenuItem.Visible = !ocelot;
                // CanCopy comes from the base handler and is further gated by loaded.
                this.node.copyToolStripMenuItem.Enabled = (CanCopy == false ? false : loaded);

                this.node.pasteToolStripMenuItem.Enabled = this.CanPaste;

                this.node.deleteStockToolStripMenuItem.Enabled = true;

                // Boxes can be created only on Catseye2 and Catseye3 stocks.
                this.node.createBoxToolStripMenuItem.Visible = (catseye2 || catseye3);
                this.node.createBoxToolStripMenuItem.Enabled = authenticated;

                // Catseye2 and Ocelot hide this item; Catseye2 shows
                // confirmBackupToolStripMenuItem in its place.
                this.node.createBackupToolStripMenuItem.Visible = (!catseye2 && !ocelot);
                this.node.createBackupToolStripMenuItem.Enabled = (authenticated == false ? false : loaded);

                this.node.confirmBackupToolStripMenuItem.Visible = catseye2;
                this.node.confirmBackupToolStripMenuItem.Enabled = (authenticated == false ? false : loaded);

                this.node.autoClassifyAllToolStripMenuItem.Visible = (coyote || ocelot);
                // The item needs authentication, a loaded model and at least one card; a stock
                // with 0 cards gets a disabled item.
                this.node.autoClassifyAllToolStripMenuItem.Enabled = (authenticated == false || loaded == false ? false : briterelAvailable);

                this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Visible = (coyote);
                this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Enabled = (authenticated == false || loaded == false ? false : coyoteUnclassified);

                this.node.markGroupClassifiedToolStripMenuItem.Visible = (coyote);
                this.node.markGroupClassifiedToolStripMenuItem.Enabled = (authenticated == false || loaded == false ? false : coyoteUnclassified);

                this.node.exportDmsToolStripMenuItem.Visible = (ocelot);
                this.node.exportDmsToolStripMenuItem.Enabled = (authenticated == false || loaded == false ? false : briterelAvailable);

                StockManagementData stockManagementData = this.node.BindData;
                // A separate model is opened only to read the serial list, and the using block
                // disposes it once the menu is set. With a single serial number the switch item is
                // hidden; with two or more it is shown.
                using (NameCardDatabaseModel stockNameCardDatabaseModel = NameCardDatabaseModel.Initialize(stockManagementData))
                {
                    this.node.switchSerialNumberToolStripMenuItem.Visible = ((catseye2 || catseye3) && stockNameCardDatabaseModel.SerialNumberList.Count > 1);
                    this.node.switchSerialNumberToolStripMenuItem.Enabled = (authenticated == false ? false : loaded);
                    if (catseye2 || catseye3)
                    {
                        if (authenticated == true)
                        {
                            if (loaded == true)
                            {
                                if (stockNameCardDatabaseModel.SerialNumberList.Count > 1)
                                {
                                    // The submenu is filled only when the item is also enabled,
                                    // that is, when authenticated and loaded.
                                    this.AddSerialNumberItems(stockNameCardDatabaseModel);
                                }
                            }
                        }
                    }
                }

                this.node.showStockPropertyToolStripMenuItem.Enabled = authenticated;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// The submenu is cleared first so repeated openings do not add duplicates. Each serial
        /// gets its own item with a click handler, and the one equal to CurrentSerialNumber is
        /// checked.
        /// </summary>
        private void AddSerialNumberItems(NameCardDatabaseModel nameCardDatabaseModel)
        {
            this.node.switchSerialNumberToolStripMenuItem.DropDownItems.Clear();
            foreach (string serialNumber in nameCardDatabaseModel.SerialNumberList)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = serialNumber;
                toolStripMenuItem.Click += new EventHandler(this.serialNumberItem_Click);
                if (serialNumber.Equals(nameCardDatabaseModel.CurrentSerialNumber))
                {
                    toolStripMenuItem.Checked = true;
                }
                this.node.switchSerialNumberToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
            }
        }

        private void serialNumberItem_Click(object sender, EventArgs e)
        {
            try
            {
                StockManagementData stockManagementData = this.node.BindData;
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;

                // Any earlier choice for this stock id is overwritten; the choice takes effect
                // through the sidebar reload that follows.
                GlobalArea.Catseye3StockSerialNumberMap[stockManagementData.StockId] = toolStripMenuItem.Text;

                // 画面表示を更新する　重い処理ではあるが、サイドバーを再描画するしか方法はない。NodeとNameCardDatabaseModelは紐付いていない。
                // メインフォームをクローズして再度起動するなどが面倒なので…
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// BeginEdit itself does nothing for an unauthenticated node.
        /// </summary>
        private void editStockNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.node.BeginEdit();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void node_DeleteNode(object sender, EventArgs e)
        {
            try
            {
                // With no bound stock there is nothing to delete, so the handler returns silently.
                StockManagementData stockManagementData = this.node.BindData;
                if (stockManagementData == null)
                {
                    return;
                }
                this.mainForm.CurrentNameCardDatabaseModel = null; // 表示クリア
                StockController stockController = new StockController(this.mainForm);
                stockController.DeleteStock(stockManagementData, true);
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        // EndEditは使えなかった。
        private void stockNameTextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A rename is saved only when there is bound data and the trimmed name is
                // non-empty and differs from the stored one. For example, " Sales " on a stock
                // named "Sales" trims to the same name and cancels. CancelEdit restores
                // beforeText, not StockName.
                StockManagementData stockManagementData = this.node.BindData;
                if (stockManagementData == null)
                {
                    this.node.CancelEdit();
                    return;
                }

                string stockName = this.node.textBox.Text.Trim();
                if (stockManagementData.StockName == stockName)
                {
                    this.node.CancelEdit();
                    return;
                }
                if (string.IsNullOrEmpty(stockName))
                {
                    this.node.CancelEdit();
                    return;
                }

                this.mainForm.CurrentNameCardDatabaseModel = null; // データベースをクローズする必要がある。更新できない。
                StockController stockController = new StockController(this.mainForm);
                stockController.EditStockName(stockManagementData, stockName);
                // Rebuilding the sidebar replaces this node, so the new name appears from fresh
                // data.
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void importToStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StockManagementData stockManagementData = this.node.BindData;
                if (stockManagementData == null)
                {
                    return;
                }

                // ここで同じストックに取り込んだ場合、再起動しないと変更が反映されないので注意。（もとからそうだといえばそうなんだが。）
                // 今までのやりかただと、ここにCurrentNameCardDatabaseModel = nullの記述が必要になるので変更した。
                StockController stockController = new StockController(this.mainForm);
                // The current model is neither cleared nor reloaded here.
                stockController.ImportStockData(stockManagementData);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void createBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StockManagementData stockManagementData = this.node.BindData;
                if (stockManagementData == null)
                {
                    return;
                }

                // A private model is opened for this stock, and the box is added inside
                // Begin/Commit.
                using (NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(stockManagementData))
                {
                    nameCardDatabaseModel.Begin();
                    BoxController boxController = new BoxController(this.mainForm);
                    // A null result from AddBox leaves early, skipping Commit and the reload; the
                    // using block still disposes the model.
                    if (boxController.AddBox(nameCardDatabaseModel, null) == null)
                    {
                        return;
                    }
                    nameCardDatabaseModel.Commit();
                }

                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void exportDmsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the main form's export button, so the toolbar and this menu share one
                // export path.
                this.mainForm.exportDmsImageButton.PerformClick();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void showStockPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StockManagementData stockManagementData = this.node.BindData;
                if (stockManagementData == null)
                {
                    return;
                }
                StockController stockController = new StockController(this.mainForm);
                // The property dialog gets the main form's current model, not one opened for this
                // node, and the sidebar is reloaded afterwards whatever was changed.
                stockController.ShowProperty(this.mainForm.CurrentNameCardDatabaseModel, stockManagementData);
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }
    }
}
