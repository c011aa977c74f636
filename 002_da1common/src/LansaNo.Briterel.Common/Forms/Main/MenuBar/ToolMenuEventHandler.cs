/*
 * Wires the Tools menu of the main form: the constructor copies control references from the form
 * and subscribes the handlers, after which each handler runs on its own user action. Opening the
 * menu recomputes which items are enabled from the selected sidebar node, whether name-card data
 * is loaded and the duplicate-search check state. Item handlers either forward to a sidebar
 * button, run a controller or show a modal popup, and most finish by rebuilding the sidebar. The
 * Ocelot item flips a shared setting and adds or deletes stock records to match. Every handler
 * sends exceptions to an error popup so none escapes the event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Ocelot;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Forms.Ocelot;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.MenuBar
{
    /// <summary>
    /// Keeps its own references to the form's menu items and bookmark button; the Ocelot item is
    /// not cached and is read from mainForm each time.
    /// </summary>
    public class ToolMenuEventHandler : BaseEventHandler
    {
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem searchByDuplicationToolStripMenuItem;
        private ToolStripMenuItem filterByBookmarkToolStripMenuItem;
        private ToolStripMenuItem addNetworkDeviceToolStripMenuItem;
        private ToolStripMenuItem optionToolStripMenuItem;
        private SImageCheckBox filterByBookmarkButton;

        public ToolMenuEventHandler(MainForm mainForm)
            : base(mainForm)
        {
            toolToolStripMenuItem = mainForm.toolToolStripMenuItem;
            searchByDuplicationToolStripMenuItem = mainForm.searchByDuplicationToolStripMenuItem;
            filterByBookmarkToolStripMenuItem = mainForm.filterByBookmarkToolStripMenuItem;
            optionToolStripMenuItem = mainForm.optionToolStripMenuItem;
            filterByBookmarkButton = mainForm.filterByBookmarkButton;
            addNetworkDeviceToolStripMenuItem = mainForm.addNetworkDeviceToolStripMenuItem;

            // Handlers are attached once here, so each constructed instance adds its own
            // subscriptions to the form's controls.
            toolToolStripMenuItem.DropDownOpening += new EventHandler(toolToolStripMenuItem_DropDownOpening);
            searchByDuplicationToolStripMenuItem.Click += searchByDuplicationToolStripMenuItem_Click;
            filterByBookmarkToolStripMenuItem.Click += filterByBookmarkToolStripMenuItem_Click;
            optionToolStripMenuItem.Click += optionToolStripMenuItem_Click;
            addNetworkDeviceToolStripMenuItem.Click += addNetworkDeviceToolStripMenuItem_Click;

            this.mainForm.useOcelotStripMenuItem.Click += this.useOcelotStripMenuItem_Click;
        }

        void toolToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try {
                SideBarBaseNode selectedNode = mainForm.SelectedNode;
                bool databaseIsOpened = mainForm.HasNameCardData;
                // A null selection counts as not Coyote, so then only the database check limits
                // the items.
                bool selectIsCoyote = selectedNode != null && selectedNode.DeviceId == DeviceIds.Coyote;
                bool searchIsEnabled = searchByDuplicationToolStripMenuItem.Checked;

                searchByDuplicationToolStripMenuItem.Enabled = databaseIsOpened && !selectIsCoyote;
                // Bookmark filtering is blocked while duplicate search is checked; e.g. database
                // open, a non-Coyote node and search checked give search enabled but bookmark
                // disabled.
                filterByBookmarkToolStripMenuItem.Enabled = databaseIsOpened && !selectIsCoyote && !searchIsEnabled;
                addNetworkDeviceToolStripMenuItem.Enabled = true;

                mainForm.useOcelotStripMenuItem.Visible = true;
                // The check mark is re-read from the stored setting each time the menu opens, so
                // changes made elsewhere show here.
                mainForm.useOcelotStripMenuItem.Checked = CommonSettings.IsUseOcelot;

                optionToolStripMenuItem.Enabled = true;
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        void searchByDuplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // The item's Checked state is read by the dropdown logic above; this handler only
                // reloads the list contents.
                mainForm.ReloadContents();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        void filterByBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // Forwards to the sidebar's bookmark toggle button so the menu and the button
                // share one code path and one state.
                filterByBookmarkButton.PerformClick();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                ApplicationController controller = new ApplicationController(mainForm);
                controller.Option();
                // The sidebar is rebuilt after the options dialog returns, whatever the user chose
                // in it.
                mainForm.ReloadSideBar();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void addNetworkDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // The popup is modal and is disposed by the using block before the sidebar is
                // rebuilt.
                using (AddToNetworkDeviceAutoPopup popup = new AddToNetworkDeviceAutoPopup()) {
                    popup.ShowDialog();
                }

                mainForm.ReloadSideBar();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void useOcelotStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // Only switching off asks for confirmation; any answer other than OK leaves the
                // setting and the stocks untouched.
                if (CommonSettings.IsUseOcelot) {
                    if (MessagePopup.QuestionStopUseOcelot(this.mainForm) != SDialogResult.OK) {
                        return;
                    }
                }

                // The flag is flipped before the branches below, so they test the new value.
                CommonSettings.IsUseOcelot = !CommonSettings.IsUseOcelot;

                StockController stockController = new StockController(mainForm);

                // 利用フラグが立った、又は落ちた場合にマイライブラリを操作する
                if (CommonSettings.IsUseOcelot) {
                    // OCELOTデータベース格納ディレクトリがなければ生成する
                    if (!Directory.Exists(FileNameConstants.OcelotDatabaseFolderPath)) {
                        Directory.CreateDirectory(FileNameConstants.OcelotDatabaseFolderPath);
                    }

                    // If the name popup is cancelled, the flag stays on and no stock is added.
                    using (CreateNewMobileStockPopup createNewMobileStockPopup = new CreateNewMobileStockPopup()) {
                        if (createNewMobileStockPopup.ShowDialog() == DialogResult.OK) {
                            // Dropbox settings are stored per stock, keyed by the StockId of the
                            // new record, and only when AddStock2 returned one and the user chose
                            // Dropbox.
                            StockManagementData newMobileStockManagementData = stockController.AddStock2(
                                OcelotConstants.OcelotLibraryData, createNewMobileStockPopup.InputStockName, DeviceIds.Ocelot);

                            if (newMobileStockManagementData != null && createNewMobileStockPopup.IsUseDropBox) {
                                CommonSettings.SetOcelotDmsSaveDirPath(newMobileStockManagementData.StockId, createNewMobileStockPopup.SaveDirPath);
                                CommonSettings.SetOcelotIsUseDropbox(newMobileStockManagementData.StockId, true);
                            }
                        }
                    }
                }
                else {
                    // Drops the current database model when it belongs to an Ocelot device, so the
                    // form no longer points at data whose stocks are deleted next.
                    if (this.mainForm.CurrentNameCardDatabaseModel != null
                        && this.mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Ocelot) {
                        this.mainForm.CurrentNameCardDatabaseModel = null;
                    }

                    SystemDatabaseModel systemModel = SystemDatabaseModel.Instance;
                    // Every stock that SelectAllStock returns for this name is deleted in turn; an
                    // empty list deletes nothing.
                    List<StockManagementData> deleteStockList = systemModel.SelectAllStock("___DA-1_Mobile_Library___");

                    foreach (StockManagementData deleteStock in deleteStockList) {
                        stockController.DeleteStock(deleteStock, false);
                    }
                }

                // Runs after both directions so the sidebar shows the added or removed stocks.
                mainForm.ReloadSideBar();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }
    }
}
