/*
 * Rebuilds the main form's sidebar and reacts when the selected name-card database changes.
 * ReloadSideBar clears the panel, then stacks new node controls top to bottom: one group per
 * library whose folder exists (its stocks and their boxes), an optional mobile library, then
 * device and network sections from the IPC device scan. It then restores a selection, shows
 * one-time notices, and starts a background update check. If a Coyote data upgrade or a Coyote
 * welcome setup succeeds, it calls itself again so the sidebar shows the new state. The
 * CoyoteUpgradeFrom1To2 overloads rewrite an old Coyote master file into the newer layout before
 * that reload. OnCurrentNameCardDatabaseChanged re-authenticates, refreshes the right panel,
 * toolbar, list view and contents after a selection change.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Windows.Forms;
#endregion

namespace LansaNo.Briterel.Common.Forms.Main
{
    public partial class MainForm : BaseForm
    {
        #region LocalMethod

        /// <summary>
        /// Positions every node by hand with a running `top` offset and adds them all in one
        /// AddRange at the end. A node's place in controlList is therefore its Controls index,
        /// which the selection restore below relies on. Each node's Top is taken before its height
        /// is added, so nodes never overlap and the final `top` is the panel height.
        /// </summary>
        internal void ReloadSideBar()
        {
            List<Control> controlList = new List<Control>();

            var libraryController = new LibraryController(this);
            var stockController = new StockController(this);
            var deviceController = new DeviceController(this);
            var importController = new ImportController(this);

            // Only the last Coyote device with an empty DeviceName is kept here; it drives the
            // welcome dialog after the sidebar is built.
            DeviceManagementData requireSettingCoyote = null;
            List<StockManagementData> needUpgradeStockList = new List<StockManagementData>();
            List<DeviceManagementData> needUpgradeDeviceList = new List<DeviceManagementData>();

            // The flag is raised only for the application part number or a device serial not yet
            // in versionCheckList. A nested reload therefore starts no second update check for
            // entries already seen.
            bool verionCheckFlag = false;
            if (!versionCheckList.Contains(AppSettings.PartNumberBriterel))
            {
                versionCheckList.Add(AppSettings.PartNumberBriterel);
                verionCheckFlag = true;
            }

            bool hasPitrecOnPc2Flag = false;
            this.sideBarPanel.SuspendLayout();
            // The index must be read before Clear below, because it refers to the old Controls
            // order. If no node is selected, the saved user setting is used instead.
            int selectedIndex = -1;
            var selectedNode = this.SelectedNode;
            if (selectedNode != null) selectedIndex = this.sideBarPanel.Controls.IndexOf(selectedNode);
            if (selectedIndex == -1) selectedIndex = UserSettings.SidebarSelectedIndex;
            
            // The controls are copied out first so they can still be disposed after Clear has
            // detached them from the panel.
            var controls = new List<Control>();
            foreach (Control c in this.sideBarPanel.Controls) controls.Add(c);
            this.sideBarPanel.Controls.Clear();
            foreach (Control c in controls) c.Dispose();
            // Passed to every AuthPassword call in this method, so each stock and device node is
            // authenticated without prompting.
            bool isAutoAuth = true;
            {
                var systemDatabaseModel = SystemDatabaseModel.Instance;

                // If the library query fails, the error is logged and shown, and the sidebar is
                // built with no libraries rather than aborting.
                List<LibraryManagementData> libraryList;
                try
                {
                    libraryList = systemDatabaseModel.SelectAllLibrary();
                }
                catch (Exception ex)
                {
                    Logger.Error("ライブラリ取得失敗", ex);
                    MessagePopup.ErrorDatabase(this, ex);
                    libraryList = new List<LibraryManagementData>();
                }

                int top = 0;

                SideBarEmptyNode emptyNode;

                var stockList = new List<StockManagementData>();
                foreach (LibraryManagementData library in libraryList)
                {
                    // Libraries whose folder no longer exists get no node, and their stocks are
                    // left out of stockList, so their Catseye3 serial entries are pruned below.
                    if (Directory.Exists(library.Path))
                    {
                        var libraryNode = new SideBarLibraryNode(this, library);
                       
                        libraryNode.Authenticated = true;
                        libraryNode.Top = top;
                        top += libraryNode.Height;

                        controlList.Add(libraryNode);

                        var stocks = stockController.LoadStockList(library);
                        if (stocks != null)
                        {
                            foreach (StockManagementData stock in stocks)
                            {
                                var stockNode = new SideBarStockNode(this, stock);
                                stockNode.ParentNode = libraryNode;

                                // The model is disposed at the end of each stock iteration,
                                // including when the Catseye branch below takes `continue`.
                                using (NameCardDatabaseModel stockDatabaseModel = NameCardDatabaseModel.Initialize(stock))
                                {
                                    // Non-Catseye stocks are always authenticated. Catseye2/3
                                    // stocks are authenticated only when the model has a current
                                    // serial number; otherwise Authenticated keeps its default.
                                    if (!(stock.DeviceId == (int)DeviceIds.Catseye2 || stock.DeviceId == (int)DeviceIds.Catseye3) ||
                                        ((stock.DeviceId == (int)DeviceIds.Catseye2 || stock.DeviceId == (int)DeviceIds.Catseye3) &&
                                         stockDatabaseModel.CurrentSerialNumber != null))
                                    {
                                        if (stockController.AuthPassword(stock, isAutoAuth) == ProcessResult.Success)
                                        {
                                            stockNode.Authenticated = true;
                                        }
                                        else
                                        {
                                            stockNode.Authenticated = false;
                                        }
                                    }

                                    stockNode.Top = top;
                                    top += stockNode.Height;
                                    
                                    libraryNode.ChildNodeList.Add(stockNode);
                                    controlList.Add(stockNode);

                                    // A Catseye stock without a serial number keeps its node but
                                    // with a disabled label. `continue` skips the Coyote checks
                                    // and box nodes, so it shows no children.
                                    if (stock.DeviceId == (int)DeviceIds.Catseye2 || stock.DeviceId == (int)DeviceIds.Catseye3)
                                    {
                                        if (stockDatabaseModel.CurrentSerialNumber == null)
                                        {
                                            stockNode.textLabel.Enabled = false;
                                            continue;
                                        }
                                    }

                                    // The cast assumes Initialize returns a
                                    // CoyoteNameCardDatabaseModel for Coyote stocks. Stocks
                                    // needing upgrade are only collected here and converted after
                                    // the whole sidebar is built.
                                    if (stockDatabaseModel.DeviceId == DeviceIds.Coyote)
                                    {
                                        stockNode.HasCoyoteUnclassifiedData =
                                            ((CoyoteNameCardDatabaseModel)stockDatabaseModel).
                                                HasGroupUnclassifiedData;

                                        if (((CoyoteNameCardDatabaseModel)stockDatabaseModel).NeedUpgrade)
                                        {
                                            needUpgradeStockList.Add(stock);
                                        }
                                    }

                                    // A failed box read is logged and shown, and the stock then
                                    // gets no box nodes instead of stopping the reload.
                                    List<Catseye2BoxData> boxList;
                                    try
                                    {
                                        boxList = stockDatabaseModel.BoxList;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error("ボックス取得失敗", ex);
                                        MessagePopup.ErrorDatabase(this, ex);
                                        boxList = new List<Catseye2BoxData>();
                                    }

                                    // Each box records its parent stock and device so later
                                    // actions can find its owner. Box nodes inherit the stock's
                                    // authentication state.
                                    foreach (Catseye2BoxData box in boxList)
                                    {
                                        box.ParentDataKind = DataKind.Stock;
                                        box.ParentId = stock.StockId;
                                        box.ParentDeviceId = (DeviceIds)stock.DeviceId;
                                        var boxNode = new SideBarBoxNode(this, box);
                                        boxNode.ParentNode = stockNode;
                                        boxNode.Authenticated = stockNode.Authenticated;
                                        boxNode.Top = top;
                                        top += boxNode.Height;
                                        // BoxId is set on the model before the import controller
                                        // is queried, so the continue-image list is read for this
                                        // box. Catseye3 uses the second list variant. Any
                                        // non-empty result flags the node.
                                        stockDatabaseModel.BoxId = box.BoxId;
                                        if (stockDatabaseModel.DeviceId ==
                                            DeviceIds.Catseye3)
                                        {
                                            var files = importController.GetContinueImageList2(stockDatabaseModel);
                                            boxNode.HasPcContiPictData = files.Count > 0;
                                        }
                                        else
                                        {
                                            var files = importController.GetContinueImageList(stockDatabaseModel);
                                            boxNode.HasPcContiPictData = files.Count > 0;
                                        }
                                        stockNode.ChildNodeList.Add(boxNode);
                                        controlList.Add(boxNode);
                                    }
                                }
                            }
                        }
                        // A blank spacer node closes each library group and is tied to the library
                        // node as its parent.
                        emptyNode = new SideBarEmptyNode(this, "");
                        emptyNode.Top = top;
                        emptyNode.ParentNode = libraryNode;
                        top += emptyNode.Height;
                        controlList.Add(emptyNode);

                        // Every stock of the library is gathered here, whatever LoadStockList
                        // returned, purely to prune the serial-number map below.
                        var emptyStockList = systemDatabaseModel.SelectAllStock(library.LibraryId);
                        stockList.AddRange(emptyStockList);
                    }
                }

                // Drops entries whose key matches no StockId of an existing library. For example,
                // keys {A, B} with stocks {A} leave only A. The keys are copied first so entries
                // can be removed while looping.
                var stockMap = GlobalArea.Catseye3StockSerialNumberMap;
                var removeKeys = new List<string>(stockMap.Keys);
                foreach (string key in removeKeys)
                {
                    var isExists = false;
                    foreach (StockManagementData stock in stockList)
                    {
                        if (key == stock.StockId)
                        {
                            isExists = true;
                            break;
                        }
                    }
                    if (isExists) continue;
                    stockMap.Remove(key);
                }

                // Ocelotが使用可能ならモバイルDBのサイドバーを表示
                if (CommonSettings.IsUseOcelot)
                {
                    // A synthetic library pointing at the mobile database folder. Its stocks get
                    // nodes and authentication but no box nodes.
                    var mobileLibrary = new LibraryManagementData();
                    mobileLibrary.LibraryId = "___DA-1_Mobile_Library___";
                    mobileLibrary.LibraryName = "DA-1モバイル";
                    mobileLibrary.Path = FileNameConstants.OcelotDatabaseFolderPath;
                    var libraryNode = new SideBarLibraryNode(this, mobileLibrary);
                    libraryNode.Authenticated = true;
                    libraryNode.Top = top;
                    top += libraryNode.Height;
                    controlList.Add(libraryNode);

                    var stocks = stockController.LoadStockList(mobileLibrary);
                    foreach (StockManagementData stock in stocks)
                    {
                        var stockNode = new SideBarStockNode(this, stock);
                        stockNode.ParentNode = libraryNode;
                        if (stockController.AuthPassword(stock, isAutoAuth) == ProcessResult.Success)
                        {
                            stockNode.Authenticated = true;
                        }
                        else
                        {
                            stockNode.Authenticated = false;
                        }
                        stockNode.Top = top;
                        top += stockNode.Height;
                        libraryNode.ChildNodeList.Add(stockNode);
                        controlList.Add(stockNode);
                    }

                    emptyNode = new SideBarEmptyNode(this, "");
                    emptyNode.Top = top;
                    emptyNode.ParentNode = libraryNode;
                    top += emptyNode.Height;
                    controlList.Add(emptyNode);
                }

                // `top` is still 0 only when no library node, mobile or not, was added. Device
                // nodes come later and do not affect this button.
                if (top == 0)
                {
                    this.createStockImageButton.Enabled = false;
                }
                else
                {
                    this.createStockImageButton.Enabled = true;
                }

                try
                {
                    // Every device returned by the scan is marked connected. Caracal devices with
                    // an IP address go to the network section; all others go to the device
                    // section.
                    var devices = BriterelIpcClient.ListDevices();
                    var controlDeviceList = new List<DeviceManagementData>();
                    var controlDeviceNetworkList = new List<DeviceManagementData>();
                    foreach (var device in devices)
                    {
                        device.Connected = true;

                        if (device.DeviceId == (int)DeviceIds.Caracal && !string.IsNullOrEmpty(device.IpAddress))
                            controlDeviceNetworkList.Add(device);
                        else
                            controlDeviceList.Add(device);
                        
                        if (!versionCheckList.Contains(device.SerialNumber))
                        {
                            versionCheckList.Add(device.SerialNumber);
                            verionCheckFlag = true;
                        }
                    }

                    // USB未接続でも静的IPのネットワーク接続のみのキャラカルをサイドバーに追加する
                    var expectDevices = systemDatabaseModel.GetDeviceManagementList();
                    {
                        // Stored Caracal entries with a static IP but no matching serial in the
                        // scan are added to the network section as disconnected. A scanned serial
                        // is never added twice.
                        foreach (var edevice in expectDevices)
                        {
                            if (edevice.DeviceId == (int)DeviceIds.Caracal && !string.IsNullOrEmpty(edevice.StaticIp))
                            {
                                bool hasUsbData = false;
                                foreach (var scanDevice in devices)
                                {
                                    if (scanDevice.SerialNumber == edevice.SerialNumber)
                                    {
                                        hasUsbData = true;
                                        break;
                                    }
                                }

                                if (!hasUsbData)
                                {
                                    edevice.Connected = false;
                                    controlDeviceNetworkList.Add(edevice);
                                }
                            }
                        }
                    }

                    {
                        // The device section is always processed before the network section. An
                        // empty section gets no header node, and each section's nodes become
                        // children of its header.
                        var sections = new List<DeviceManagementData>[]
                        {
                            controlDeviceList,
                            controlDeviceNetworkList
                        };
                        foreach (var section in sections)
                        {
                            if (section != null && section.Count > 0)
                            {
                                string sectionName;
                                if (section == controlDeviceList)
                                    sectionName = "デバイス";
                                else
                                    sectionName = "ネットワーク";

                                emptyNode = new SideBarEmptyNode(this, sectionName);
                                emptyNode.Top = top;
                                top += emptyNode.Height;
                                controlList.Add(emptyNode);

                                foreach (var device in section)
                                {
                                    if (device.DeviceId == (int)DeviceIds.Caracal)
                                    {
                                        // Caracal nodes take their authentication state straight
                                        // from the device data. No database model is opened for
                                        // them, so they have no box nodes.
                                        var caracalNode = new SideBarCaracalNode(this, device);
                                        caracalNode.Top = top;
                                        caracalNode.Authenticated = device.Authenticated;
                                        top += caracalNode.Height;
                                        emptyNode.ChildNodeList.Add(caracalNode);
                                        controlList.Add(caracalNode);
                                    }
                                    else
                                    {
                                        // A Catseye2 device seen while the DetectedDnh11 setting
                                        // is false triggers the notice shown after the build. That
                                        // notice then sets the setting, so it appears once.
                                        if (device.DeviceId == (int)DeviceIds.Catseye2)
                                        {
                                            if (!UserSettings.DetectedDnh11)
                                            {
                                                hasPitrecOnPc2Flag = true;
                                            }
                                        }

                                        if (device.DeviceId == (int)DeviceIds.Coyote && string.IsNullOrEmpty(device.DeviceName))
                                        {
                                            requireSettingCoyote = device;
                                        }

                                        // Same rules as the stock branch: Catseye2/3 devices
                                        // without a serial number get a disabled label and no
                                        // children. Coyote devices needing upgrade are collected
                                        // for later conversion.
                                        using (NameCardDatabaseModel deviceDatabaseModel =
                                            NameCardDatabaseModel.Initialize(device))
                                        {
                                            var deviceNode = new SideBarDeviceNode(this, device);

                                            if (!(device.DeviceId == (int)DeviceIds.Catseye2 || device.DeviceId == (int)DeviceIds.Catseye3) ||
                                                ((device.DeviceId == (int)DeviceIds.Catseye2 || device.DeviceId == (int)DeviceIds.Catseye3) &&
                                                 deviceDatabaseModel.CurrentSerialNumber != null))
                                            {
                                                if (deviceController.AuthPassword(device, isAutoAuth) == ProcessResult.Success)
                                                {
                                                    deviceNode.Authenticated = true;
                                                }
                                                else
                                                {
                                                    deviceNode.Authenticated = false;
                                                }
                                            }

                                            deviceNode.Top = top;
                                            top += deviceNode.Height;
                                            emptyNode.ChildNodeList.Add(deviceNode);
                                            controlList.Add(deviceNode);

                                            if (device.DeviceId == (int)DeviceIds.Catseye2 || device.DeviceId == (int)DeviceIds.Catseye3)
                                            {
                                                if (deviceDatabaseModel.CurrentSerialNumber == null)
                                                {
                                                    deviceNode.textLabel.Enabled = false;
                                                    continue;
                                                }
                                            }

                                            if (deviceDatabaseModel.DeviceId == DeviceIds.Coyote)
                                            {
                                                deviceNode.HasCoyoteUnclassifiedData =
                                                    ((CoyoteNameCardDatabaseModel)deviceDatabaseModel).
                                                        HasGroupUnclassifiedData;
                                                if (((CoyoteNameCardDatabaseModel)deviceDatabaseModel).
                                                        NeedUpgrade)
                                                {
                                                    needUpgradeDeviceList.Add(device);
                                                }
                                            }

                                            List<Catseye2BoxData> boxList;
                                            try
                                            {
                                                boxList = deviceDatabaseModel.BoxList;
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Error("ボックス取得失敗", ex);
                                                MessagePopup.ErrorDatabase(this, ex);
                                                boxList = new List<Catseye2BoxData>();
                                            }

                                            // Device boxes are tagged with DataKind.Device and the
                                            // device serial as parent id, unlike stock boxes,
                                            // which use the stock id.
                                            foreach (Catseye2BoxData box in boxList)
                                            {
                                                box.ParentDataKind = DataKind.Device;
                                                box.ParentId = device.SerialNumber;
                                                box.ParentDeviceId = (DeviceIds)device.DeviceId;
                                                var boxNode = new SideBarBoxNode(this, box);
                                                boxNode.ParentNode = deviceNode;
                                                boxNode.Authenticated = deviceNode.Authenticated;
                                                boxNode.Top = top;
                                                top += boxNode.Height;
                                                deviceDatabaseModel.BoxId = box.BoxId;
                                                if (deviceDatabaseModel.DeviceId ==
                                                    DeviceIds.Catseye3)
                                                {
                                                    var files =
                                                        importController.GetContinueImageList2(
                                                            deviceDatabaseModel);
                                                    boxNode.HasPcContiPictData = files.Count > 0;
                                                }
                                                else
                                                {
                                                    var files =
                                                        importController.GetContinueImageList(
                                                            deviceDatabaseModel);
                                                    boxNode.HasPcContiPictData = files.Count > 0;
                                                }
                                                deviceNode.ChildNodeList.Add(boxNode);
                                                controlList.Add(boxNode);
                                            }
                                        }
                                    }
                                }

                                // A spacer separates the device section from the network section,
                                // but only when the network section will be drawn.
                                if ((section == controlDeviceList)
                                    && controlDeviceNetworkList.Count > 0)
                                {
                                    emptyNode = new SideBarEmptyNode(this, "");
                                    emptyNode.Top = top;
                                    top += emptyNode.Height;
                                    controlList.Add(emptyNode);
                                }
                            }
                        }
                    }
                }
                catch (BriterelException)
                {
                }

                // The panel is exactly as tall as the stacked nodes, so an empty sidebar has
                // height 0.
                this.sideBarPanel.Height = top;

                // コントロールが追加される事で選択状態が変わる場合に対応
                this.sideBarPanel.Controls.AddRange(controlList.ToArray());
                this.sideBarPanel.ResumeLayout(true);

                // An out-of-range index falls back to 1. The loop then walks down to the nearest
                // selectable node and never tries index 0. Example: saved index 9 with 6 controls
                // becomes 1; if control 1 is not selectable, the index reaches 0 and nothing is
                // selected.
                if (selectedIndex < 0 || this.sideBarPanel.Controls.Count <= selectedIndex)
                {
                    selectedIndex = 1;
                }
                while (0 < selectedIndex)
                {
                    if (this.sideBarPanel.Controls.Count <= selectedIndex)
                    {
                        selectedIndex = -1;
                        break;
                    }
                    var control = this.sideBarPanel.Controls[selectedIndex];
                    var sideBarControl = control as SideBarBaseNode;
                    if (sideBarControl != null && sideBarControl.Selectable)
                    {
                        sideBarControl.Selected = true;
                        break;
                    }
                    selectedIndex--;
                }
                // With no selection, the current database is cleared, the settings button is
                // disabled and the right panel is refreshed to match.
                if (selectedIndex <= 0)
                {
                    this.CurrentNameCardDatabaseModel = null;
                    this.settingsImageButton.Enabled = false;
                    this.RefreshRightPanel();
                }
                else
                {
                    this.settingsImageButton.Enabled = true;
                }

                if (hasPitrecOnPc2Flag)
                {
                    MessagePopup.InfoToUninstallPitrecOnPc2(this);
                    UserSettings.DetectedDnh11 = true;
                }
                
                // Pending upgrades take precedence over the Coyote welcome dialog. After
                // converting, the sidebar is rebuilt so the upgraded models are read again. This
                // outer call still continues to the update check below.
                if (needUpgradeStockList.Count > 0 || needUpgradeDeviceList.Count > 0)
                {
                    if (needUpgradeStockList.Count > 0)
                    {
                        MessagePopup.InfoCoyoteDataConvertFrom1To2(this, "MQ10ストック");
                        foreach (StockManagementData data in needUpgradeStockList)
                        {
                            CoyoteUpgradeFrom1To2(data);
                        }
                    }
                    if (needUpgradeDeviceList.Count > 0)
                    {
                        MessagePopup.InfoCoyoteDataConvertFrom1To2(this, "MQ10デバイス");
                        foreach (DeviceManagementData data in needUpgradeDeviceList)
                        {
                            CoyoteUpgradeFrom1To2(data);
                        }
                    }

                    this.ReloadSideBar();
                }
                else if (requireSettingCoyote != null)
                {
                    // The welcome dialog runs for the nameless Coyote device, and the sidebar is
                    // rebuilt only when it reports success.
                    ProcessResult ret = deviceController.ShowCoyoteWelcome(requireSettingCoyote);
                    if (ret == ProcessResult.Success)
                    {
                        this.ReloadSideBar();
                    }
                }

                //本体ソフトのアップデート確認
                //処理遅いので別スレッドに回す
                if (verionCheckFlag)
                {
                    // The update check runs on a new thread so the sidebar reload does not wait on
                    // it. Its result is not used here.
                    Action checkUpdateAction = () =>
                    {
                        var controller = new ApplicationController(this);
                        var result = controller.ConfirmSoftwareUpdate(VersionCheckMode.Auto);
                    };
                    Thread th = new Thread(checkUpdateAction.Invoke);
                    th.Start();
                }
            }
        }

        /// <summary>
        /// Converts the stock's old master file into the new model's master file, then deletes the
        /// old data file. The deletion happens only if the conversion did not throw.
        /// </summary>
        private void CoyoteUpgradeFrom1To2(StockManagementData stockData)
        {
            using (CoyoteNameCardDatabaseModel databaseModel1 = new CoyoteNameCardDatabaseModel(stockData))
            using (Coyote2NameCardDatabaseModel databaseModel2 = new Coyote2NameCardDatabaseModel(stockData))
            {
                CoyoteUpgradeFrom1To2(databaseModel1, databaseModel2);

                //旧データー消しておく
                File.Delete(Path.Combine(databaseModel1.RootPath, "MEQRU.DAT"));
            }
        }

        /// <summary>
        /// Same conversion for a connected device's data folder: new master file written first, old
        /// data file deleted afterwards.
        /// </summary>
        private void CoyoteUpgradeFrom1To2(DeviceManagementData deviceData)
        {
            using (CoyoteNameCardDatabaseModel databaseModel1 = new CoyoteNameCardDatabaseModel(deviceData))
            using (Coyote2NameCardDatabaseModel databaseModel2 = new Coyote2NameCardDatabaseModel(deviceData))
            {
                CoyoteUpgradeFrom1To2(databaseModel1, databaseModel2);

                //旧データー消しておく
                File.Delete(Path.Combine(databaseModel1.RootPath, "MEQRU.DAT"));
            }
        }

        /// <summary>
        /// Builds a new master file from both files and overwrites the new model's master file.
        /// Header bytes 0–11 and 60–75 come from the existing new file; the other header ranges and
        /// all records come from the old file. The source must be at least 238 bytes and the
        /// destination at least 76, or indexing throws.
        /// </summary>
        private void CoyoteUpgradeFrom1To2(CoyoteNameCardDatabaseModel databaseModel1, Coyote2NameCardDatabaseModel databaseModel2)
        {
            byte[] src = File.ReadAllBytes(databaseModel1.MasterFilePath);
            byte[] dest = File.ReadAllBytes(databaseModel2.MasterFilePath);

            var convertData = new List<byte>();

            for (int i = 0; i < 12; i++)
            {
                convertData.Add(dest[i]);
            }

            for (int i = 12; i < 60; i++)
            {
                convertData.Add(src[i]);
            }

            for (int i = 60; i < 76; i++)
            {
                convertData.Add(dest[i]);
            }

            for (int i = 76; i < 188; i++)
            {
                convertData.Add(src[i]);
            }

            // Ten 4-byte source entries at offsets 188 to 224, each followed by colCount padding
            // entries of 00 00 FF FF. Seven offsets get 4, two get 2 and one gets 4, so 36 padding
            // entries: 40 + 144 = 184 bytes, which brings the output to 372 bytes.
            for (int i = 188; i < 228; i += 4)
            {
                convertData.Add(src[i]);
                convertData.Add(src[i + 1]);
                convertData.Add(src[i + 2]);
                convertData.Add(src[i + 3]);

                int colCount = 0;
                // The case labels are the loop offsets in hexadecimal: 0xBC is 188 and 0xE0 is
                // 224. Any other offset adds no padding.
                switch (i)
                {
                    case 0xBC:
                        colCount = 4;
                        break;
                    case 0xC0:
                        colCount = 4;
                        break;
                    case 0xC4:
                        colCount = 4;
                        break;
                    case 0xC8:
                        colCount = 4;
                        break;
                    case 0xCC:
                        colCount = 4;
                        break;
                    case 0xD0:
                        colCount = 4;
                        break;
                    case 0xD4:
                        colCount = 4;
                        break;
                    case 0xD8:
                        colCount = 2;
                        break;
                    case 0xDC:
                        colCount = 4;
                        break;
                    case 0xE0:
                        colCount = 2;
                        break;
                    default:
                        break;
                }

                for (int j = 0; j < colCount; j++)
                {
                    convertData.Add(0x00);
                    convertData.Add(0x00);
                    convertData.Add(0xff);
                    convertData.Add(0xff);
                }
            }

            // Ten more source bytes bring the output to 382. Source bytes 238–255 are not copied.
            for (int i = 228; i < 238; i++)
            {
                convertData.Add(src[i]);
            }

            // 130 zero bytes pad the new header to 512 bytes (382 + 130), twice the 256 bytes of
            // the old header, so the records start at offset 512.
            for (int i = 0; i < 130; i++)
            {
                convertData.Add(0x00);
            }

            // Records are copied from offset 256 onward. Since 256 is a multiple of 64, `i % 64 ==
            // 60` hits byte 60 of each 64-byte record. Values 0–36 there are replaced by the table
            // entry's MinValue; other values are copied unchanged.
            for (int i = 256; i < src.Length; i++)
            {
                if (i % 64 == 60)
                {
                    if (0 <= src[i] && src[i] <= 36)
                    {
                        convertData.Add((byte) NameCardData.CoyoteRowIndexToSubIndexTable[src[i]].MinValue);
                    }
                    else
                    {
                        convertData.Add(src[i]);
                    }
                }
                else
                {
                    convertData.Add(src[i]);
                }
            }

            // The assembled bytes replace the new model's master file completely; the bytes read
            // from it earlier are no longer needed.
            File.WriteAllBytes(databaseModel2.MasterFilePath, convertData.ToArray());
        }

        #endregion

        #region Override Method

        /// <summary>
        /// Any exception in the refresh sequence is caught and shown as an error popup instead of
        /// propagating to the caller.
        /// </summary>
        public void OnCurrentNameCardDatabaseChanged()
        {
            try
            {
                // The displayed name card is cleared first, so nothing from the previous database
                // stays visible while the new one loads.
                this.categoryNameCatdContainer.SetNameCard(null, DisplayNameCardItem.Unknown, false, false);

                // Authentication is skipped only for a selected Catseye2/3 node whose current
                // model exists but has no serial number. This matches the sidebar rule that leaves
                // such nodes unauthenticated.
                if (SelectedNode == null || 
                    !(SelectedNode.DeviceId == DeviceIds.Catseye2 || SelectedNode.DeviceId == DeviceIds.Catseye3) ||
                    (currentNameCardDatabaseModel == null || currentNameCardDatabaseModel.CurrentSerialNumber != null))
                {
                    this.AuthPassword(true);
                }

                this.RefreshRightPanel();
                this.RefreshToolBar();
                if (SelectedNode != null)
                {
                    // For an authenticated Catseye3 box whose data has fields over the length
                    // limit, the user is told, then the overflowing fields are truncated before
                    // the list is loaded.
                    if (SelectedNode.Authenticated
                        && SelectedNode.DataKind == DataKind.Box
                        && CurrentNameCardDatabaseModel != null
                        && CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Catseye3
                        && CurrentNameCardDatabaseModel.IsZipCodeLengthOver)
                    {
                        string message = "規定の桁数を超過している項目があるため、\r\n超過分の切り捨てを行います。";
                        SMessageBox.Information(this, AppSettings.ApplicationName, message, "O\u3000K", null, null, SDialogCustomAction.NotDisplayAndHiddenCloseBox, new string[0]);
                        CurrentNameCardDatabaseModel.UpdateForZipCodeLengthOver();
                    }
                }
                // The list view and contents are refreshed last, after any truncation, so they
                // show the updated data.
                this.RefreshListView();
                this.LoadContents(true);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #endregion
    }
}
