/*
 * Wires the View menu of the main form: the constructor captures menu items, the split container,
 * the grid and the view-switch buttons, then subscribes the handlers. Opening the menu enables
 * view modes according to the selected node's device and kind and ticks the current mode. View
 * changes are delegated to the sidebar's radio buttons, column selection goes to a controller with
 * the visible columns, and refresh rebuilds the sidebar. Sidebar visibility is toggled by
 * collapsing the split container's first panel, with sidebarWidth carrying the splitter position
 * from a hide to the next show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.MenuBar
{
    public class ViewMenuEventHandler : BaseEventHandler
    {
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem changeToCategoryViewToolStripMenuItem;
        private ToolStripMenuItem changeToListViewToolStripMenuItem;
        private ToolStripMenuItem selectListViewColumnToolStripMenuItem;
        private ToolStripMenuItem switchSideBarVisibleToolStripMenuItem;

        private ToolStripMenuItem refreshToolStripMenuItem;

        private SplitContainer baseSplitContainer;
        private ListDataGridView listDataGridView;
        private SImageRadioButton changeToListViewButton;
        private SImageRadioButton changeToCategoryViewButton;
        
        /// <summary>
        /// Splitter position restored when the sidebar is shown; 200 applies until the first hide
        /// saves the real width.
        /// </summary>
        private int sidebarWidth = 200;
        
        public ViewMenuEventHandler(MainForm mainForm)
    : base(mainForm)
        {
            viewToolStripMenuItem = mainForm.viewToolStripMenuItem;
            changeToCategoryViewToolStripMenuItem = mainForm.changeToCategoryViewToolStripMenuItem;
            changeToListViewToolStripMenuItem = mainForm.changeToListViewToolStripMenuItem;
            selectListViewColumnToolStripMenuItem = mainForm.selectListViewColumnToolStripMenuItem;
            switchSideBarVisibleToolStripMenuItem = mainForm.switchSideBarVisibleToolStripMenuItem;

            refreshToolStripMenuItem = mainForm.refreshToolStripMenuItem;

            baseSplitContainer = mainForm.baseSplitContainer;
            listDataGridView = mainForm.listDataGridView;
            changeToListViewButton = mainForm.changeToListViewButton;
            changeToCategoryViewButton = mainForm.changeToCategoryViewButton;

            viewToolStripMenuItem.DropDownOpening += new EventHandler(viewToolStripMenuItem_DropDownOpening);
            changeToCategoryViewToolStripMenuItem.Click += new EventHandler(changeToCategoryViewToolStripMenuItem_Click);
            changeToListViewToolStripMenuItem.Click += new EventHandler(changeToListViewToolStripMenuItem_Click);
            selectListViewColumnToolStripMenuItem.Click += new EventHandler(selectListViewColumnToolStripMenuItem_Click);
            switchSideBarVisibleToolStripMenuItem.Click += new EventHandler(switchSideBarVisibleToolStripMenuItem_Click);

            refreshToolStripMenuItem.Click += new EventHandler(refreshToolStripMenuItem_Click);
        }

        void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try {
                var selectedNode = this.mainForm.SelectedNode;

                // A Device-kind node counts as the root here; only together with Caracal does it
                // restrict the view modes.
                bool isRootSelected = selectedNode != null && selectedNode.DataKind == DataKind.Device;

                bool isCoyote = selectedNode != null && selectedNode.DeviceId == DeviceIds.Coyote;
                bool isCaracal = selectedNode != null && selectedNode.DeviceId == DeviceIds.Caracal;

                bool isSelectListView = this.CurrentViewMode == ViewMode.ListView;
                bool isSelectCategoryView = this.CurrentViewMode == ViewMode.CategoryView;

                // List view is off for any Coyote node and for a Caracal device node; e.g. a
                // Caracal stock node has kind Stock, so both modes stay enabled.
                changeToListViewToolStripMenuItem.Enabled = (!isCoyote) && ((!isCaracal) || (!isRootSelected));
                changeToListViewToolStripMenuItem.Checked = isSelectListView;

                // Category view is blocked only on a Caracal device node, never for Coyote.
                changeToCategoryViewToolStripMenuItem.Enabled = (!isCaracal) || (!isRootSelected);
                changeToCategoryViewToolStripMenuItem.Checked = isSelectCategoryView;

                // Choosing columns needs list view and an open database.
                selectListViewColumnToolStripMenuItem.Enabled = 
                    isSelectListView && this.mainForm.HasDatabase;

                switchSideBarVisibleToolStripMenuItem.Enabled = true;

                refreshToolStripMenuItem.Enabled = true;
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void changeToCategoryViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // Clicking the radio button keeps the toolbar and the menu on one view-switch path
                // and one checked state.
                changeToCategoryViewButton.PerformClick();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void changeToListViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                changeToListViewButton.PerformClick();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void selectListViewColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // Guards again at click time; outside list view or with no selection nothing
                // happens.
                if (this.CurrentViewMode != ViewMode.ListView) {
                    return;
                }

                var selectedNode = this.mainForm.SelectedNode;
                if (selectedNode == null) {
                    return;
                }


                var visibleColumnList = GetVisibleColumn(selectedNode.DeviceId); 
                // The column held in mainForm.selectedColumn is left out of the list handed to the
                // controller; List.Remove does nothing if it is absent.
                visibleColumnList.Remove((DataGridViewColumn)this.mainForm.selectedColumn);

                var commonController = new CommonController(mainForm);
                // The controller receives the current database model, the grid and the remaining
                // visible columns, and applies the user's choice to the grid.
                commonController.SelectListViewColumn(mainForm.CurrentNameCardDatabaseModel, listDataGridView, visibleColumnList);
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // Refresh only rebuilds the sidebar; the list contents are not reloaded here.
                this.mainForm.ReloadSideBar();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void switchSideBarVisibleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                SwitchSidebarVisible();
            }
            catch (Exception exception) {
                MessagePopup.ErrorRaiseException(mainForm, exception);
            }
        }

        private void HideSidebarPanel()
        {
            // Saves the current width before collapsing so ShowSidebarPanel can restore it.
            sidebarWidth = baseSplitContainer.SplitterDistance;
            baseSplitContainer.Panel1Collapsed = true;
        }

        private void ShowSidebarPanel()
        {
            baseSplitContainer.Panel1Collapsed = false;
            // Distance is set after expanding so it applies to the visible panel.
            baseSplitContainer.SplitterDistance = sidebarWidth;
        }

        private void SwitchSidebarVisible()
        {
            if (!baseSplitContainer.Panel1Collapsed) {
                int SplitterDistance = baseSplitContainer.SplitterDistance;
                // A splitter at 0 or 1 pixels counts as hidden; e.g. distance 1 gives 0, which is
                // not above 0, so the sidebar is shown at sidebarWidth and the saved width is not
                // overwritten with 1.
                if (SplitterDistance - 1 > 0) {
                    HideSidebarPanel();
                }
                else {
                    ShowSidebarPanel();
                }
            }
            else {
                ShowSidebarPanel();
            }
        }
    }
}
