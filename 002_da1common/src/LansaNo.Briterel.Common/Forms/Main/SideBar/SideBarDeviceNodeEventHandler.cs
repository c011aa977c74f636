/*
 * Connects the controls of a device node in the main form's sidebar to device actions: renaming on
 * focus loss, making the node's name-card database current on selection, ejecting, creating a box,
 * showing device properties and switching the serial number. Before each display of the context
 * menu, the Opening handler sets which items are visible and enabled. It decides this from the
 * node's authentication flag and device id and from the main form's CurrentNameCardDatabaseModel,
 * and for Catseye2 and Catseye3 it rebuilds the serial-number submenu. Handlers that change device
 * data call a DeviceController or BoxController and then reload the whole sidebar. Every handler
 * catches its exceptions and reports them through MessagePopup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
	/// <summary>
	/// 端末ノード用イベントハンドラ
	/// </summary>
	/// <remarks>
	/// </remarks>
	public class SideBarDeviceNodeEventHandler : SideBarBaseNodeEventHandler
	{
		#region === フィールド ===

		/// <summary>
		/// イベント追加対象のノード
		/// </summary>
		private SideBarDeviceNode node;

		#endregion

		#region === プロパティ ===

		#endregion

		#region === メソッド ===

		#endregion

		#region === コンストラクタ ===

		/// <summary>
		/// 端末ノード用イベントハンドラ
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		/// <param name="node">端末ノード</param>
		public SideBarDeviceNodeEventHandler(MainForm mainForm, SideBarDeviceNode node): base(mainForm, node)
		{
			// The node is kept so every handler can reach its controls and BindData; the base
			// class receives the same node.
			this.node = node;

			// A rename is committed when the text box loses focus, not on a key press; see
			// deviceNameTextBox_LostFocus.
			this.node.textBox.LostFocus += new EventHandler(this.deviceNameTextBox_LostFocus);
			this.node.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
			// Enter is routed to the same base-class handler as TextChanged, so that handler also
			// runs when the box first receives focus.
			this.node.textBox.Enter += new EventHandler(this.textBox_TextChanged);

			// The node's image button and the eject menu item share one handler, so a click on the
			// button ejects the device directly.
			this.node.imageButton.Click += new EventHandler(this.ejectDeviceToolStripMenuItem_Click);

			this.node.SelectedChanged += new EventHandler(this.node_SelectedChanged);
			// Gaining or losing focus on the image button makes the node redraw through the
			// base-class handler.
			this.node.imageButton.LostFocus += new EventHandler(this.node_Invalidate);
			this.node.imageButton.GotFocus += new EventHandler(this.node_Invalidate);

			// Opening fires before every display, so item states are recomputed from the current
			// selection and model each time.
			this.node.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);

			this.node.ejectDeviceToolStripMenuItem.Click += new EventHandler(this.ejectDeviceToolStripMenuItem_Click);
			this.node.editDeviceNameToolStripMenuItem.Click += new EventHandler(this.editDeviceNameToolStripMenuItem_Click);
			this.node.createBoxToolStripMenuItem.Click += new EventHandler(this.createBoxToolStripMenuItem_Click);
			this.node.showDevicePropertyToolStripMenuItem.Click += new EventHandler(this.showDevicePropertyToolStripMenuItem_Click);
			this.node.autoClassifyAllToolStripMenuItem.Click += new EventHandler(this.autoGroupClassifyAllToolStripMenuItem_Click);
			this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Click += new EventHandler(this.autoGroupClassifyUnclassifiedOnlyToolStripMenuItem_Click);
			this.node.markGroupClassifiedToolStripMenuItem.Click += new EventHandler(this.markGroupClassifiedToolStripMenuItem_Click);
		}

		#endregion

		#region === イベントハンドラ ===

		/// <summary>
		/// 端末名テキストボックス フォーカス喪失時イベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void deviceNameTextBox_LostFocus(object sender, EventArgs e)
		{
			// The three early exits (no bound device, unchanged name, empty name) all call
			// CancelEdit, which restores the previous text. Only a non-empty name that differs
			// from DeviceName reaches the controller.
			try
			{
				DeviceManagementData device = this.node.BindData;
				if (device == null)
				{
					this.node.CancelEdit();
					return;
				}
				string name = this.node.textBox.Text;
				if (name == device.DeviceName)
				{
					this.node.CancelEdit();
					return;
				}
				if (string.IsNullOrEmpty(name))
				{
					this.node.CancelEdit();
					return;
				}

				// 安全対策
				mainForm.CurrentNameCardDatabaseModel = null;

				// 端末名を変更
				DeviceController deviceController = new DeviceController(mainForm);
				// CurrentNameCardDatabaseModel was set to null just above, so no model built
				// before the rename stays current; ReloadSideBar then rebuilds the nodes.
				deviceController.EditDeviceName(device, name);

				mainForm.ReloadSideBar();
			}
			catch (Exception ex)
			{
				// A failed rename is reported here. CancelEdit is not called on this path.
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}
		/// <summary>
		/// 端末リストの端末選択状態の変更イベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void node_SelectedChanged(object sender, EventArgs e)
		{
			try
			{
				// Only the change to selected is handled. Deselection leaves the current model and
				// the settings button as they are until another node is selected.
				if(this.node.Selected == true)
				{
					// Each selection builds a new model from the bound device.
					// contextMenuStrip_Opening later reads this model for hasBox and the Coyote
					// checks.
					NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(this.node.BindData);
					mainForm.CurrentNameCardDatabaseModel = nameCardDatabaseModel;
					mainForm.settingsImageButton.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}
		/// <summary>
		/// 接続: コンテキストメニュー 表示時イベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Moving focus to the sidebar panel makes an open rename text box lose focus, which
			// runs its LostFocus commit before the menu is configured.
			try
			{
				// 安全対策
				mainForm.sideBarScrollPanel.Focus();

				this.node.Selected = true;

				// hasBox is true only when a current model exists and has finished loading. While
				// it is still loading, every item gated on hasBox is disabled.
				bool hasBox = (mainForm.CurrentNameCardDatabaseModel != null && !mainForm.CurrentNameCardDatabaseModel.IsLoading);
				bool authenticated = this.node.Authenticated;
				bool currentDeviceIsCatseye2 = (this.node.DeviceId == DeviceIds.Catseye2);
				bool currentDeviceIsCatseye3 = (this.node.DeviceId == DeviceIds.Catseye3);
				bool currentDeviceIsCoyote = (this.node.DeviceId == DeviceIds.Coyote);

				// 現在クリップボードに保持されている情報
				IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
				dataObject.GetDataPresent(typeof(Catseye2BoxData));
				// boxCopyEnabled needs a current Coyote model with group-unclassified data, and it
				// gates the two "unclassified" items. classifyGroupEnabled needs a Coyote model
				// with at least one name card. Example: a Coyote model with 5 cards and no
				// unclassified data enables classify-all and disables the other two.
				bool boxCopyEnabled = (mainForm.CurrentNameCardDatabaseModel != null && mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote && ((CoyoteNameCardDatabaseModel)mainForm.CurrentNameCardDatabaseModel).HasGroupUnclassifiedData == true);
				bool classifyGroupEnabled = (mainForm.CurrentNameCardDatabaseModel != null && mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote && mainForm.CurrentNameCardDatabaseModel.NameCardCount > 0);

				// 取り出し: コンテキストメニュー表示設定
				this.node.ejectDeviceToolStripMenuItem.Enabled = true;
				// 端末名の変更: コンテキストメニュー表示設定
				this.node.editDeviceNameToolStripMenuItem.Enabled = (authenticated == true ? true : false);

				// Box: コンテキストメニュー表示設定
				this.node.copyToolStripMenuItem.Enabled = (authenticated == true ? hasBox : false);
				// The three classification items appear only on Coyote nodes. Each is enabled only
				// when the node is authenticated, hasBox holds and its own flag above is true.
				this.node.autoClassifyAllToolStripMenuItem.Visible = currentDeviceIsCoyote;
				this.node.autoClassifyAllToolStripMenuItem.Enabled = (authenticated == true && hasBox == true ? classifyGroupEnabled : false);

				this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Visible = currentDeviceIsCoyote;
				this.node.autoClassifyUnclassifiedOnlyToolStripMenuItem.Enabled = (authenticated == true && hasBox == true ? boxCopyEnabled : false);

				this.node.markGroupClassifiedToolStripMenuItem.Visible = currentDeviceIsCoyote;
				this.node.markGroupClassifiedToolStripMenuItem.Enabled = (authenticated == true && hasBox == true ? boxCopyEnabled : false);

				// Create box is shown for Catseye2 or Catseye3 and is enabled whenever the node is
				// authenticated, even with no loaded model.
				this.node.createBoxToolStripMenuItem.Visible = (currentDeviceIsCatseye2 == true ? true : currentDeviceIsCatseye3);
				this.node.createBoxToolStripMenuItem.Enabled = authenticated;

				// A separate, short-lived model is built only to read the serial numbers. The
				// using block disposes it and leaves CurrentNameCardDatabaseModel untouched.
				using (NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(this.node.BindData))
				{
					// The switch item is shown only for Catseye2 or Catseye3 with more than one
					// serial number: a list of 1 hides it, a list of 2 shows it.
					this.node.switchSerialNumberToolStripMenuItem.Visible = ((currentDeviceIsCatseye2 == true || currentDeviceIsCatseye3 == true) && nameCardDatabaseModel.SerialNumberList.Count > 1);
					this.node.switchSerialNumberToolStripMenuItem.Enabled = (authenticated == true ? hasBox : false);

					if ((currentDeviceIsCatseye2 == true || currentDeviceIsCatseye3 == true))
					{
						// 認証有り
						if (authenticated == true)
						{
							// When the submenu is not rebuilt, the Enabled line above has already
							// disabled the switch item unless the node is authenticated and hasBox
							// holds.
							if (hasBox == true && nameCardDatabaseModel.SerialNumberList.Count > 1)
							{
								// シリアル番号リストを生成する
								this.AddSerialNumberItems(nameCardDatabaseModel);
							}
						}
					}
				}

				// 表示設定: コンテキストメニュー表示設定
				this.node.showDevicePropertyToolStripMenuItem.Enabled = authenticated;
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// シリアル番号リストの生成
		/// </summary>
		/// <param name="nameCardDatabaseModel">NameCardDatabaseModel</param>
		private void AddSerialNumberItems(NameCardDatabaseModel nameCardDatabaseModel)
		{
			// This runs on every menu opening, so the old entries are cleared first to stop them
			// from piling up.
			this.node.switchSerialNumberToolStripMenuItem.DropDownItems.Clear();

			ToolStripMenuItem toolStripMenuItem;
			foreach (string serialNumberList in nameCardDatabaseModel.SerialNumberList)
			{
				toolStripMenuItem = new ToolStripMenuItem();

				toolStripMenuItem.Text = serialNumberList;
				toolStripMenuItem.Click += new EventHandler(serialNumberItem_Click);

				// The entry equal to CurrentSerialNumber is checked. Example: serials A and B with
				// current B give two items, and B is checked.
				if (serialNumberList.Equals(nameCardDatabaseModel.CurrentSerialNumber))
				{
					toolStripMenuItem.Checked = true;
				}
				this.node.switchSerialNumberToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
			}
		}

		/// <summary>
		/// シリアル番号クリックのイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void serialNumberItem_Click(object sender, EventArgs e)
		{
			try
			{
				DeviceManagementData device = this.node.BindData;
				// The sender is always one of the items built in AddSerialNumberItems, since only
				// those are given this handler.
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;

				using (NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(device))
				{
					// The chosen serial is stored in a global map keyed by the model's RootPath.
					// The temporary model is needed only for that key, and the sidebar is rebuilt
					// after the change.
					GlobalArea.Catseye3DeviceSerialNumberMap[nameCardDatabaseModel.RootPath] = toolStripMenuItem.Text;
				}

				mainForm.ReloadSideBar();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// 端末の取り出し: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void ejectDeviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// 安全対策
				mainForm.CurrentNameCardDatabaseModel = null;

				// 端末を取り出す
				DeviceController deviceController = new DeviceController(mainForm);
				// The current model is cleared before ejecting, the same as for a rename, and the
				// sidebar is reloaded afterwards.
				deviceController.EjectDevice(this.node.BindData);

				mainForm.ReloadSideBar();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// 端末名の編集: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void editDeviceNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// BeginEdit shows the text box. The edit ends in deviceNameTextBox_LostFocus.
				this.node.BeginEdit();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// Boxの作成: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void createBoxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				DeviceManagementData device = this.node.BindData;
				if (device == null)
				{
					return;
				}

				using (NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(device))
				{
					// Begin starts a unit of work on the model. If AddBox returns null, the method
					// returns without Commit and the using block disposes the model. Only a
					// non-null result is committed and reloaded.
					nameCardDatabaseModel.Begin();

					// Boxの作成
					BoxController boxController = new BoxController(mainForm);
					var result = boxController.AddBox(nameCardDatabaseModel, null);
					if (result == null)
					{
						return;
					}

					nameCardDatabaseModel.Commit();

					mainForm.ReloadSideBar();
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// 機器情報の表示: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void showDevicePropertyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				DeviceManagementData device = this.node.BindData;
				if (device == null)
				{
					return;
				}

				// 機器情報の表示
				DeviceController deviceController = new DeviceController(mainForm);
				deviceController.ShowDeviceProperty(device);

				// The sidebar is reloaded whenever the property display returns without an
				// exception.
				mainForm.ReloadSideBar();

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}
		#endregion
	}
}
