/*
 * Handles the user actions on a Caracal device node in the sidebar: selection, the context menu,
 * and committing the name typed into the node's text box. Before acting, each menu action except
 * hiding fetches fresh device data from BriterelIpcClient by serial number. If that data is
 * missing or not usable, it warns and reloads the sidebar. Otherwise it stores the fresh data on
 * node.BindData and passes it to a CaracalDeviceController or a property popup, usually reloading
 * the sidebar after a success. The context menu's enabled states come from the cached BindData
 * flags. Every handler defined here routes exceptions to MessagePopup.ErrorRaiseException.
 */
namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Controller;
    using LansaNo.Briterel.Common.Entity.Caracal;
    using LansaNo.Briterel.Common.Entity.Briterel;
    using LansaNo.Briterel.Common.Forms.Common;
    using LansaNo.Briterel.Common.Forms.Device;
    using LansaNo.Briterel.Common.Model;
    using LansaNo.Briterel.Common.Model.Remoting;

    /// <summary>
    /// Event handling for one SideBarCaracalNode; the base class is also given the node and the
    /// main form.
    /// </summary>
    public class SideBarCaracalNodeEventHandler : SideBarBaseNodeEventHandler
    {
        /// <summary>
        /// Typed reference to the node, used for its child controls and its DeviceManagementData
        /// binding.
        /// </summary>
        private SideBarCaracalNode node;

        #region Constructor

        /// <summary>
        /// Subscribes to the node's child controls, so the node's text box, context menu and menu
        /// items must already exist when this runs.
        /// </summary>
        public SideBarCaracalNodeEventHandler(MainForm mainForm, SideBarCaracalNode node)
            : base(mainForm, node)
        {
            this.node = node;
                        
            // テキストボックスのイベント
            this.node.textBox.LostFocus += new EventHandler(this.deviceNameTextBox_LostFocus);
            // Enter is routed to the same handler as TextChanged, so that handler also runs when
            // the box gains focus.
            this.node.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.node.textBox.Enter += new EventHandler(this.textBox_TextChanged);

            // ノード選択時に発生するイベント
            this.node.SelectedChanged += new EventHandler(this.node_SelectedChanged);

            // コンテキストメニュー展開(選択時)に発生するイベント
            this.node.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);

            // コンテキストメニューのイベント
            this.node.receiveDataToolStripMenuItem.Click += new EventHandler(this.receiveDataToolStripMenuItem_Click);
            this.node.hideDeviceToolStripMenuItem.Click += new EventHandler(this.hideDeviceToolStripMenuItem_Click);
            this.node.autoSaveSettingsToolStripMenuItem.Click += new EventHandler(this.autoSaveSettingsToolStripMenuItem_Click);
            this.node.networkSettingsToolStripMenuItem.Click += new EventHandler(this.networkSettingsToolStripMenuItem_Click);
            this.node.propertyToolStripMenuItem.Click += new EventHandler(this.propertyToolStripMenuItem_Click);
            this.node.accessToolStripMenuItem.Click += new EventHandler(this.accessToolStripMenuItem_Click);

            // プロパティでつなげなかったときのため、ここでアイコンを切る
            this.node.icon.Enabled = this.node.BindData.Connected;
        }

        #endregion // Constructor

        #region Event

	    /// <summary>
	    /// Only acts when the node becomes selected; deselection does nothing here.
	    /// </summary>
	    void node_SelectedChanged(object sender, EventArgs e)
	    {
            try
            {
                if (this.node.Selected)
                {
		            // Clearing the current name card database before RefreshRightPanel makes the
		            // right panel reflect this device rather than a previously selected database.
		            this.mainForm.CurrentNameCardDatabaseModel = null;

                    // 設定ボタンを即時切り替える。
		            this.mainForm.RefreshRightPanel();
		            this.mainForm.settingsImageButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }

	    }

        /// <summary>
        /// Recomputes enabled states every time the menu opens, from the cached BindData without an
        /// IPC refresh; the click handlers re-check live state themselves.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // 削除操作 (Del)、 切り取り操作 (Ctrl + X)、アウトライン展開記号と折りたたみ記号の追加操作 (Shift+Alt+Plus)、削除可能でないその他の操作が取り消された時に
                // サイドバー(あるいは、TreeNode) にフォーカスを保持させる。
                this.mainForm.sideBarScrollPanel.Focus();

                // Example: authenticated, connected, no export request gives access off, receive
                // off, auto-save on, network on, property on; unauthenticated and disconnected
                // gives access on and every other item off.
                bool authenticated = this.node.BindData.Authenticated;                                           // ごよみ/キャラカル デバイスが認証されているかどうか
                bool exportReqData = this.node.BindData.HasImportData;                                           // ごよみ/キャラカル 名刺データが出力要求中かどうか
                bool enableCommunication = this.node.BindData.Connected;                                         // ごよみ/キャラカル デバイスと通信できる状態かどうか

                // 認証/アクセス (未認証、または未接続)
                this.node.accessToolStripMenuItem.Enabled = !authenticated || !enableCommunication;

		        // 名刺データエクスポート (未認証or出力データ要求していないなら使用不可。)
                this.node.receiveDataToolStripMenuItem.Enabled = !authenticated || !exportReqData ? false : enableCommunication;

                // 自動保存設定 (未認証なら使用不可。)
                this.node.autoSaveSettingsToolStripMenuItem.Enabled = authenticated;

                // ネットワーク設定 (未認証なら使用不可)
                this.node.networkSettingsToolStripMenuItem.Enabled = authenticated;

                // プロパティ
                this.node.propertyToolStripMenuItem.Enabled = enableCommunication;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Requests scanned card data from the device, using the refresh-then-check sequence shared
        /// by the other menu handlers.
        /// </summary>
        private void receiveDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ★古いデータになっているので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                // Receiving needs a device that is both connected and authenticated; a null result
                // means the service no longer knows the serial number.
                if (currentData == null || !currentData.Connected || !currentData.Authenticated)
                {
                    MessagePopup.WarnCaracalDisconnected(this.mainForm);

                    // 削除されているので、再読み込み
                    this.mainForm.ReloadSideBar();
                    return;
                }

                // The node keeps the fresh data so that its cached state matches what the
                // controller receives; tmp is the same reference.
                this.node.BindData = currentData;
                DeviceManagementData tmp = this.node.BindData;

                CaracalDeviceController controller = new CaracalDeviceController(this.mainForm);
                controller.GetScannedImage(tmp);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// デバイス非表示メニュー選択時、処理を行います。
        /// </summary>
        /// <param name="sender">イベントを発生させたコンポーネントインスタンス</param>
        /// <param name="e">発生したイベントのパラメータ</param>
        private void hideDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding uses the cached BindData without refreshing it. The stored device record is
            // deleted first, then a disconnect is requested only if the cached data says
            // connected.
            try
            {
                DeviceManagementData deviceData = this.node.BindData;

                SystemDatabaseModel.Instance.DeleteDeviceData(deviceData);

                if (deviceData.Connected)
                {
                    BriterelIpcClient.DeviceDisconnectRequest(deviceData.SerialNumber);
                }

                // The reload rebuilds the sidebar from the remaining records, which drops this
                // node.
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Opens the auto-save settings through the controller, after the same
        /// connected-and-authenticated check on freshly fetched data.
        /// </summary>
        private void autoSaveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ★古いデータになっているので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                if (currentData == null || !currentData.Connected || !currentData.Authenticated)
                {
                    MessagePopup.WarnCaracalDisconnected(this.mainForm);

                    // 削除されているので、再読み込み
                    this.mainForm.ReloadSideBar();
                    return;
                }
                
                this.node.BindData = currentData;
                DeviceManagementData tmp = this.node.BindData;

                CaracalDeviceController controller = new CaracalDeviceController(this.mainForm);
                controller.EditAutoSaveSettings(tmp);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Opens the network settings through the controller, after the same
        /// connected-and-authenticated check on freshly fetched data.
        /// </summary>
        private void networkSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ★古いデータになっているので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                if (currentData == null || !currentData.Connected || !currentData.Authenticated)
                {
                    MessagePopup.WarnCaracalDisconnected(this.mainForm);

                    // 削除されているので、再読み込み
                    this.mainForm.ReloadSideBar();
                    return;
                }

                this.node.BindData = currentData;
                DeviceManagementData tmp = this.node.BindData;

                CaracalDeviceController controller = new CaracalDeviceController(this.mainForm);
                controller.EditNetworkSettings(tmp);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Properties need only a connection, not authentication, which matches the menu enabling
        /// this item on Connected alone.
        /// </summary>
        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // 古いデータになっている可能性があるので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                if (currentData == null || !currentData.Connected)
                {
                    MessagePopup.WarnCaracalDisconnected(this.mainForm);

                    // 削除されているので、再読み込み
                    this.mainForm.ReloadSideBar();
                    return;
                }

                this.node.BindData = currentData;
                DeviceManagementData tmp = this.node.BindData;

                // The dialog is modal and is disposed on close. The sidebar is reloaded afterwards
                // whatever the dialog's result.
                using (CaracalPropertyPopup formCaracalProperty = new CaracalPropertyPopup(tmp))
                {
                    formCaracalProperty.ShowDialog();
                }
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Unlike the other handlers, the fresh data is used only to detect an already
        /// authenticated device. That case just reloads the sidebar, and the rest works on the
        /// cached BindData.
        /// </summary>
        private void accessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // 古いデータになっている可能性があるので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                if (currentData != null && currentData.Connected && currentData.Authenticated)
                {
                    // すでに認証済み状態
                    this.mainForm.ReloadSideBar();
                    return;
                }

                DeviceManagementData tmp = this.node.BindData;
                // A connected device goes through password authentication; a disconnected one gets
                // a manual connect to its stored static IP and port.
                if (tmp.Connected)
                {
                    #region かんたん認証

                    CaracalDeviceController controller = new CaracalDeviceController(this.mainForm);

                    ProcessResult result = controller.AuthPassword(tmp, false);
                    // On any result other than Success the handler returns without reloading, so
                    // the sidebar keeps its current state.
                    if (result != ProcessResult.Success)
                    {
                        return;
                    }

                    if (this.mainForm != null)
                    {
                        // 認証後サイドバーを再読み込み
                        this.mainForm.ReloadSideBar();
                    }

                    // 認証完了

                    #endregion // かんたん認証
                }
                else
                {
                    #region 手動接続

                    // 手動接続指示
                    CC02ConnectResponseTelegram ret = BriterelIpcClient.ConnectDeviceManually(tmp.StaticIp, tmp.StaticPortNumber, true);
                    // A null telegram means no response was obtained, reported as a connection
                    // failure to the static IP.
                    if (ret == null)
                    {
                        // 接続失敗
                        MessagePopup.WarnConnectFailed(this.mainForm, tmp.StaticIp);
                        return;
                    }

                    // Any non-zero response code is an error, shown with the code and the command
                    // number; only zero reaches the reload.
                    if (ret.ResponseCode != 0)
                    {
                        MessagePopup.ErrorCaracalReturnCode(this.mainForm, ret.ResponseCode, ret.CommandNumber);
                        return;
                    }

                    this.mainForm.ReloadSideBar();

                    #endregion // 手動接続
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion // Event

        /// <summary>
        /// Commits an inline rename when the text box loses focus. A device that is gone,
        /// disconnected or unauthenticated has its edit cancelled before the sidebar reload, so the
        /// typed text is discarded.
        /// </summary>
        private void deviceNameTextBox_LostFocus(object sender, EventArgs e)
        {
            try {
                // ★古いデータになっているので、最新とリプレースする。
                DeviceManagementData currentData = BriterelIpcClient.GetDeviceData(this.node.BindData.SerialNumber);
                if (currentData == null || !currentData.Connected || !currentData.Authenticated) {
                    MessagePopup.WarnCaracalDisconnected(this.mainForm);
                    this.node.CancelEdit();

                    // 削除されているので、再読み込み
                    this.mainForm.ReloadSideBar();
                    return;
                }

                this.node.BindData = currentData;
                DeviceManagementData tmp = this.node.BindData;

                if (tmp == null) {
                    // NG
                    this.node.CancelEdit();
                    return;
                }

                string name = this.node.textBox.Text;

                // Uses exact, case-sensitive equality with the freshly fetched name. Example:
                // stored "Desk" and typed "Desk" cancels, while typed "desk" goes on to
                // EditDeviceName.
                if (name == tmp.DeviceName) {
                    // NG
                    this.node.CancelEdit();
                    return;
                }

                // 名前が空の場合
                if (string.IsNullOrEmpty(name)) {
                    // Only null or "" is rejected here; a name of only spaces is passed on to
                    // EditDeviceName.
                    this.node.CancelEdit();
                    return;
                }

                CaracalDeviceController controller = new CaracalDeviceController(this.mainForm);

                // The sidebar is reloaded only on Success; this handler does nothing further for
                // other results.
                if (controller.EditDeviceName(tmp, name) == ProcessResult.Success) {
                    this.mainForm.ReloadSideBar();
                }
            }
            catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }
    }
}
