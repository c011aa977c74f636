/*
 * Binds the main form's File menu, plus the backup and device-import entries on side-bar stock and
 * box nodes, to the handlers below. Each time the File menu opens,
 * fileToolStripMenuItem_DropDownOpening reads the selected side-bar node, the current name-card
 * database model and the library nodes in the side bar. From these it decides which items are
 * visible and enabled. Each click handler creates a controller for mainForm, usually passes it
 * mainForm.CurrentNameCardDatabaseModel, and then refreshes either the contents or the side bar.
 * Every handler catches exceptions and shows them through MessagePopup.ErrorRaiseException, so no
 * exception leaves a menu event.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Backup;
using LansaNo.Briterel.Common.Forms.Library;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using Ionic.Zip;

namespace LansaNo.Briterel.Common.Forms.Main.MenuBar
{
    /// <summary>
    /// 　メインフォームのメニューバー処理.
    /// </summary>
    public class FileMenuEventHandler : BaseEventHandler
    {
        /// <summary>
        /// Only the MainForm-only constructor fills these fields. The side-bar node constructors
        /// attach handlers that read the form directly and never touch them.
        /// </summary>
        ToolStripMenuItem fileToolStripMenuItem;

        ToolStripMenuItem importToLibraryToolStripMenuItem;

        ToolStripMenuItem confirmBackupStripMenuItem;

        ToolStripMenuItem createBackupToolStripMenuItem;

        ToolStripMenuItem restoreBackupToolStripMenuItem;

        ToolStripMenuItem importCsvExcelToolStripMenuItem;

        ToolStripMenuItem importPcContiPictDataToolStripMenuItem;

        ToolStripMenuItem importCatseyeDataToolStripMenuItem;

        ToolStripMenuItem importImageFileToolStripMenuItem;

        ToolStripMenuItem exportDataToolStripMenuItem;

        ToolStripMenuItem editLibraryToolStripMenuItem;

        ToolStripMenuItem exitToolStripMenuItem;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="mainForm">メインフォーム.</param>
        public FileMenuEventHandler(MainForm mainForm) : base(mainForm)
        {
            fileToolStripMenuItem = mainForm.fileToolStripMenuItem;

            importToLibraryToolStripMenuItem = mainForm.importToLibraryToolStripMenuItem;
            confirmBackupStripMenuItem = mainForm.confirmBackupStripMenuItem;
            createBackupToolStripMenuItem = mainForm.createBackupToolStripMenuItem;
            // The restore entry is the form's backupDevelopStripMenuItem. DropDownOpening shows,
            // hides and enables it through this field.
            restoreBackupToolStripMenuItem = mainForm.backupDevelopStripMenuItem;
            importCsvExcelToolStripMenuItem = mainForm.importCsvExcelToolStripMenuItem;
            importPcContiPictDataToolStripMenuItem = mainForm.importPcContiPictDataToolStripMenuItem;
            importCatseyeDataToolStripMenuItem = mainForm.importCatseyeDataToolStripMenuItem;
            importImageFileToolStripMenuItem = mainForm.importImageFileToolStripMenuItem;
            exportDataToolStripMenuItem = mainForm.exportDataToolStripMenuItem;
            editLibraryToolStripMenuItem = mainForm.editLibraryToolStripMenuItem;

            exitToolStripMenuItem = mainForm.exitToolStripMenuItem;

            // The opening handler runs on every drop-down, so item states always reflect the
            // selection at the moment the menu opens rather than when the handler was built.
            fileToolStripMenuItem.DropDownOpening += new EventHandler(fileToolStripMenuItem_DropDownOpening);
            fileToolStripMenuItem.DropDownClosed += new EventHandler(toolStripMenuItem_DropDownClosed);

            importToLibraryToolStripMenuItem.Click += new EventHandler(importToLibraryToolStripMenuItem_Click);
            importCsvExcelToolStripMenuItem.Click += new EventHandler(ImportCsvExcelToolStripMenuItem_Click);
            importPcContiPictDataToolStripMenuItem.Click += new EventHandler(importPcContiPictDataToolStripMenuItem_Click);
            importImageFileToolStripMenuItem.Click += new EventHandler(importImageFileToolStripMenuItem_Click);
            importCatseyeDataToolStripMenuItem.Click += new EventHandler(importCatseyeDataToolStripMenuItem_Click);
            confirmBackupStripMenuItem.Click += new EventHandler(confirmBackupToolStripMenuItem_Click);
            createBackupToolStripMenuItem.Click += new EventHandler(createBackupToolStripMenuItem_Click);
            restoreBackupToolStripMenuItem.Click += new EventHandler(restoreBackupToolStripMenuItem_Click);
            exportDataToolStripMenuItem.Click += new EventHandler(exportDataToolStripMenuItem_Click);
            editLibraryToolStripMenuItem.Click += new EventHandler(editLibraryToolStripMenuItem_Click);

            exitToolStripMenuItem.Click += new EventHandler(exitToolStripMenuItem_Click);

            // The DMS import item is made visible once here. The DMS export item's visibility is
            // instead decided on each opening, from whether the node is Ocelot.
            mainForm.importDmsDataToolStripMenuItem.Visible = true;
            mainForm.importDmsDataToolStripMenuItem.Click += new EventHandler(importDmsDataToolStripMenuItem_Click);
            mainForm.exportDmsToolStripMenuItem.Click += new EventHandler(exportDmsToolStripMenuItem_Click);
            mainForm.importSdnDataToolStripMenuItem.Click += new EventHandler(importSdnDataToolStripMenuItem_Click);
        }

        /// <summary>
        /// ソフト管理DMSエクスポート.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportDmsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export is delegated to the form's exportDmsImageButton, so the menu item and
                // the button run the same click handler.
                mainForm.exportDmsImageButton.PerformClick();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ソフト管理DMSインポート.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importDmsDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ImportController controller = new ImportController(mainForm);
                // The import goes into the current model, and ReloadContents then refreshes the
                // displayed cards. A failure in either step ends in the error popup.
                controller.ImportDmsFile(mainForm.CurrentNameCardDatabaseModel);
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ソフト管理SDNインポート.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importSdnDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ImportController controller = new ImportController(mainForm);
                // The second argument of ImportSdnFile is passed as null here.
                controller.ImportSdnFile(mainForm.CurrentNameCardDatabaseModel, null);
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="mainForm">メインフォーム.</param>
        public FileMenuEventHandler(MainForm mainForm, SideBarStockNode node) : base(mainForm)
        {
            // Used for a stock node's context menu. Only backup creation and confirmation are
            // wired, and both handlers act on mainForm.CurrentNameCardDatabaseModel, not on the
            // node passed in.
            this.mainForm = mainForm;
            node.createBackupToolStripMenuItem.Click += new EventHandler(createBackupToolStripMenuItem_Click);
            node.confirmBackupToolStripMenuItem.Click += new EventHandler(confirmBackupToolStripMenuItem_Click);
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="mainForm">メインフォーム.</param>
        public FileMenuEventHandler(MainForm mainForm, SideBarBoxNode node) : base(mainForm)
        {
            this.mainForm = mainForm;
            // Used for a box node's context menu. It reuses the same device-picture import handler
            // as the File menu item.
            node.importPcContiPictDataToolStripMenuItem.Click += new System.EventHandler(importPcContiPictDataToolStripMenuItem_Click);
        }

        /// <summary>
        /// 　ファイルメニューオープン前処理.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Every value falls back to false, 0 or Unknown when no node is selected or no
                // database is loaded, so the menu can still open with nothing selected.
                SideBarBaseNode treeViewNode = mainForm.SelectedNode;
                NameCardDatabaseModel nameCardDatabase = mainForm.CurrentNameCardDatabaseModel;
                int currentCount = (nameCardDatabase != null ? nameCardDatabase.NameCardCount : 0);

                // With no database, isNotLoading is false, and that alone disables every item
                // whose rule includes it.
                bool isNotLoading = (nameCardDatabase != null ? !nameCardDatabase.IsLoading : false);
                bool isAuthenticated = (treeViewNode != null ? treeViewNode.Authenticated : false);
                LibraryManagementData data = mainForm.SelectedLibraryData;
                DataKind dataKind = (treeViewNode != null ? treeViewNode.DataKind : DataKind.Unknown);
                DeviceIds deviceId = (treeViewNode != null ? treeViewNode.DeviceId : DeviceIds.Unknown);
                bool isDevice2 = (treeViewNode != null ? treeViewNode.DeviceId == DeviceIds.Catseye2 : false);
                bool isDevice3 = (treeViewNode != null ? treeViewNode.DeviceId == DeviceIds.Catseye3 : false);
                DeviceIds box120roninAuthKey = (treeViewNode != null ? treeViewNode.DeviceId : DeviceIds.Unknown);
                bool isOcelot = (treeViewNode != null ? treeViewNode.DeviceId == DeviceIds.Ocelot : false);
                bool isBoxKind = (treeViewNode != null ? treeViewNode.DataKind == DataKind.Box : false);
                bool enableDatabase = mainForm.HasNameCardData;
                bool hasDatabase = mainForm.HasDatabase;
                // The cast relies on a node with DataKind.Box being a SideBarBoxNode. Any other
                // node type would throw, and the catch below would report it.
                bool hasPcContiPictData = isBoxKind ? ((SideBarBoxNode)treeViewNode).HasPcContiPictData : false;

                bool hasRegisteredLibrary = false;
                // The scan stops at the first library node whose LibraryId differs from the fixed
                // mobile-library id. With only the mobile library present, import to library stays
                // disabled.
                foreach (Control control in mainForm.sideBarPanel.Controls)
                {
                    if (control is SideBarLibraryNode && ((SideBarLibraryNode)control).BindData.LibraryId != "___DA-1_Mobile_Library___")
                    {
                        hasRegisteredLibrary = true;
                        break;
                    }
                }

                importToLibraryToolStripMenuItem.Enabled = hasRegisteredLibrary;
                // Most imports share one rule: authenticated node, HasDatabase, not loading, and
                // not Ocelot. The Catseye import instead only needs a non-null model. Export needs
                // HasNameCardData and skips the authentication check.
                importCsvExcelToolStripMenuItem.Enabled = (isAuthenticated && hasDatabase && isNotLoading && !isOcelot);
                importImageFileToolStripMenuItem.Enabled = (isAuthenticated && hasDatabase && isNotLoading && !isOcelot);
                importCatseyeDataToolStripMenuItem.Enabled = (isAuthenticated && nameCardDatabase != null && isNotLoading && !isOcelot);
                exportDataToolStripMenuItem.Enabled = (enableDatabase && isNotLoading && !isOcelot);
                mainForm.exportDmsToolStripMenuItem.Visible = isOcelot;
                // DMS export is visible only for an Ocelot node. It is enabled when the form has
                // name-card data and is not loading.
                mainForm.exportDmsToolStripMenuItem.Enabled = (!enableDatabase ? false : isNotLoading);
                // This parses as (hasDatabase && !isDevice2) || isDevice3. A Catseye3 node shows
                // the item even without a database, while a Catseye2 node with a database hides
                // it.
                createBackupToolStripMenuItem.Visible = (hasDatabase && !isDevice2 || isDevice3);
                createBackupToolStripMenuItem.Enabled = (isAuthenticated && isNotLoading && !isOcelot);
                restoreBackupToolStripMenuItem.Visible = (hasDatabase && !isDevice2 || isDevice3);
                restoreBackupToolStripMenuItem.Enabled = (isAuthenticated && isNotLoading && !isOcelot);
                // The confirm item shows for box nodes or Catseye2 nodes, but never for Catseye3.
                // For example, a box node whose device is Catseye3 hides it.
                confirmBackupStripMenuItem.Visible = ((isBoxKind || isDevice2) && !isDevice3);
                confirmBackupStripMenuItem.Enabled = (isAuthenticated && isNotLoading && !isOcelot);
                importPcContiPictDataToolStripMenuItem.Enabled = (isAuthenticated && hasPcContiPictData && isNotLoading && !isOcelot);
                mainForm.importDmsDataToolStripMenuItem.Enabled = (isAuthenticated && hasDatabase && isNotLoading && !isOcelot);
                mainForm.importSdnDataToolStripMenuItem.Enabled = (isAuthenticated && hasDatabase && isNotLoading && !isOcelot);

                // The Backup parent is disabled only when all three children are disabled. This
                // check reads Enabled, not Visible, so a hidden but enabled child still keeps the
                // parent enabled.
                if (!createBackupToolStripMenuItem.Enabled && !restoreBackupToolStripMenuItem.Enabled && !confirmBackupStripMenuItem.Enabled)
                    mainForm.backupStripMenuItem.Enabled = false;
                else
                    mainForm.backupStripMenuItem.Enabled = true;

                // The Import parent depends on five children. The DMS and SDN import items are not
                // part of this check.
                if (!importCsvExcelToolStripMenuItem.Enabled && !importImageFileToolStripMenuItem.Enabled && !importPcContiPictDataToolStripMenuItem.Enabled && !importCatseyeDataToolStripMenuItem.Enabled && !importToLibraryToolStripMenuItem.Enabled)
                    mainForm.importDataToolStripMenuItem.Enabled = false;
                else
                    mainForm.importDataToolStripMenuItem.Enabled = true;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　パソコン取り込みイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void importPcContiPictDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ImportController controller = new ImportController(mainForm);
                controller.ImportDeviceContinuePicture(mainForm.CurrentNameCardDatabaseModel);
                // Device picture imports refresh the side bar rather than the contents.
                mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　CSV・Excelファイルを取り込むイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void ImportCsvExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ImportController controller = new ImportController(mainForm);
                SideBarBaseNode treeViewNode = mainForm.SelectedNode;
                // With no selected node the handler returns silently. The controller built above
                // is then left unused.
                if (treeViewNode == null)
                    return;

                controller.ImportCsvXls(mainForm.CurrentNameCardDatabaseModel);
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ライブラリに取り込むイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void importToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // コンテキストメニューでの処理時か否か
                LibraryManagementData data = mainForm.SelectedLibraryData;
                if (data == null)
                {
                    // オプションメニューからの処理
                    foreach (Control control in mainForm.sideBarPanel.Controls)
                    {
                        // This takes the first SideBarLibraryNode in control order. Unlike the
                        // enabling check, it does not skip the mobile-library id.
                        if (control is SideBarLibraryNode)
                        {
                            data = ((SideBarLibraryNode)control).BindData;
                            break;
                        }
                    }
                    // With no library node at all, nothing is imported and no message is shown.
                    if (data == null)
                        return;
                }
                {
                    LibraryController controller = new LibraryController(mainForm);
                    controller.ImportDatabaseFile(data);
                    mainForm.ReloadSideBar();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　CATSEYEのデータベースを取り込むイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void importCatseyeDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel nameCardDatabase = mainForm.CurrentNameCardDatabaseModel;
                // A null model ends the handler silently, with no message.
                if (nameCardDatabase == null)
                    return;

                ImportController controller = new ImportController(mainForm);
                controller.ImportCatseyeData(nameCardDatabase);
                mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　バックアップ復元実行イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void restoreBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel nameCardDatabase = mainForm.CurrentNameCardDatabaseModel;
                if (nameCardDatabase == null)
                    return;

                BackupController backupController = new BackupController(mainForm);
                // These extensions are offered to OpenBackupFile, with BackupExpandMethod.Unknown
                // as the expand method.
                string[] extensions = new string[] { "bbnc", "npbu", "pbu" };
                backupController.OpenBackupFile(nameCardDatabase, extensions, BackupExpandMethod.Unknown);
                mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　バックアップ作成イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void createBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel nameCardDatabase = mainForm.CurrentNameCardDatabaseModel;
                if (nameCardDatabase == null)
                    return;

                BackupController backupController = new BackupController(mainForm);
                // Only a Catseye3 model that is also a device asks the user for a backup
                // destination. Every other model gets a bbnc backup directly.
                if (nameCardDatabase.DeviceId == DeviceIds.Catseye3 && nameCardDatabase.IsDevice)
                {
                    // OK creates a Catseye3 backup with true. Cancel creates only a bbnc backup.
                    // Alternate creates a Catseye3 backup with false and adds a bbnc backup only
                    // when that returns non-null. Any other result creates nothing.
                    SDialogResult selectedButton = MessagePopup.NoneSelectDnh20BackupDestination(mainForm);
                    if (selectedButton == SDialogResult.OK)
                    {
                        backupController.CreateCatseye3BackupFile(nameCardDatabase, true);
                    }
                    else if (selectedButton == SDialogResult.Cancel)
                    {
                        backupController.CreateBbncBackupFile(nameCardDatabase);
                    }
                    else if (selectedButton == SDialogResult.Alternate)
                    {
                        Catseye3BackupMainData checkResut = backupController.CreateCatseye3BackupFile(nameCardDatabase, false);
                        if (checkResut != null)
                        {
                            backupController.CreateBbncBackupFile(nameCardDatabase);
                        }
                    }
                }
                else
                {
                    backupController.CreateBbncBackupFile(nameCardDatabase);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// バックアップデータ確認イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void confirmBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NameCardDatabaseModel nameCardDatabase = mainForm.CurrentNameCardDatabaseModel;
                if (nameCardDatabase == null)
                    return;

                // Only Catseye2 models reach the popup. A box node can show this menu item, but
                // for any other device the click returns silently.
                if (nameCardDatabase.DeviceId != DeviceIds.Catseye2)
                    return;

                // The using block disposes the modal popup once it closes. The side bar is
                // reloaded after the dialog returns.
                using (MaintenanceCatseye2BackupDataPopup form = new MaintenanceCatseye2BackupDataPopup(nameCardDatabase))
                {
                    form.ShowDialog(mainForm);
                }

                mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　画像取り込みイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void importImageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ImportController controller = new ImportController(mainForm);
                // CurrentNameCardDatabaseModel is passed as is, without the null check that the
                // backup handlers make.
                controller.ImportImage(mainForm.CurrentNameCardDatabaseModel);
                mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　ファイルを出力するイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExportController controller = new ExportController(mainForm);
                SideBarBaseNode treeViewNode = mainForm.SelectedNode;
                if (treeViewNode == null)
                    return;

                // The selected node's Text is handed to ExportFile. No reload follows, since the
                // export is not followed by any refresh.
                controller.ExportFile(mainForm.CurrentNameCardDatabaseModel, treeViewNode.Text);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　ライブラリ編集イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void editLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The current model is cleared before the library list dialog opens, and the side
                // bar is rebuilt after the dialog closes.
                mainForm.CurrentNameCardDatabaseModel = null;
                using (LibraryListPopup dataForm = new LibraryListPopup())
                {
                    dataForm.ShowDialog(mainForm);
                }
                mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　終了イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // If Close throws, the error is shown first and Application.Exit is called next,
                // so the application still shuts down.
                mainForm.Close();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
                System.Windows.Forms.Application.Exit();
            }
        }
    }
}
