/*
 * Connects a library node's text box and context menu to library operations: rename on focus loss,
 * database import, stock creation and library properties. For the library with the fixed special
 * id, the menu hides everything except stock creation. Creating a stock there takes a different
 * path: it works out a free default name, asks for details in a popup and stores storage settings
 * for the new stock. Changes are made through LibraryController or StockController, followed by a
 * sidebar reload, and every handler reports exceptions through MessagePopup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Ocelot;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants.Ocelot;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
	/// <summary>
	/// ライブラリノード用イベントハンドラ
	/// </summary>
	/// <remarks>
	/// </remarks>
	public class SideBarLibraryNodeEventHandler : SideBarBaseNodeEventHandler
	{
		#region === フィールド ===

		/// <summary>
		/// イベント追加対象のノード
		/// </summary>
		private SideBarLibraryNode node;

		#endregion

		#region === プロパティ ===

		#endregion

		#region === メソッド ===

		#endregion

		#region === コンストラクタ ===

		/// <summary>
		/// ライブラリノード用イベントハンドラ
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		/// <param name="node">ライブラリノード</param>
		public SideBarLibraryNodeEventHandler(MainForm mainForm, SideBarLibraryNode node)
			: base(mainForm, node)
		{
			// The node is kept for the handlers; the base class receives the same node.
			this.node = node;

			// As with device nodes, a rename is committed when the text box loses focus.
			this.node.textBox.LostFocus += new EventHandler(this.libraryNameTextBox_LostFocus);
			this.node.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
			this.node.textBox.Enter += new EventHandler(this.textBox_TextChanged);

			// コンテキストメニュー
			this.node.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
			this.node.editLibraryNameContextToolStripMenuItem.Click += new EventHandler(this.editLibraryNameContextToolStripMenuItem_Click);
			this.node.createStockToolStripMenuItem.Click += new EventHandler(this.createStockToolStripMenuItem_Click);
			this.node.importToLibraryToolStripMenuItem.Click += new EventHandler(this.importToLibraryToolStripMenuItem_Click);
			this.node.libraryPropertyToolStripMenuItem.Click += new EventHandler(this.libraryPropertyToolStripMenuItem_Click);
		}

		#endregion

		#region === イベントハンドラ ===

		/// <summary>
		/// 接続: コンテキストメニュー 表示時イベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				// The fixed special library shows only stock creation. Any other library shows all
				// four items, so visibility is set both ways on every opening.
				if (this.node.BindData.LibraryId == "___DA-1_Mobile_Library___")
				{
					this.node.editLibraryNameContextToolStripMenuItem.Visible = false;
					this.node.importToLibraryToolStripMenuItem.Visible = false;
					this.node.libraryPropertyToolStripMenuItem.Visible = false;
				}
				else
				{
					this.node.editLibraryNameContextToolStripMenuItem.Visible = true;
					this.node.importToLibraryToolStripMenuItem.Visible = true;
					this.node.libraryPropertyToolStripMenuItem.Visible = true;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// ライブラリ名の編集: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void editLibraryNameContextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.node.BeginEdit();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// ライブラリへのデータ取り込み: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void importToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				LibraryManagementData library = this.node.BindData;
				if (library == null)
				{
					return;
				}

				// データベースファイルインポート処理
				LibraryController libraryController = new LibraryController(mainForm);
				// The import does not reload the sidebar afterwards.
				libraryController.ImportDatabaseFile(library);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// ストックの作成: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void createStockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				LibraryManagementData library = this.node.BindData;
				if (library == null)
				{
					return;
				}

				StockController stockController = new StockController(mainForm);

				// For the special library, a default stock name is derived. The plain base name is
				// used when free; otherwise suffixes from 2 to 9999 are tried, converted to full
				// width. Example: if the base and suffix 2 are taken, the full-width form of
				// suffix 3 is used. If every candidate is taken, name stays null.
				if (library.LibraryId == "___DA-1_Mobile_Library___")
				{
					// モバイルライブラリの場合
					string name = null;
					if (stockController.IsStockNameDuplicate("モバイルストック", "___DA-1_Mobile_Library___", null))
					{
						// 既に登録されている場合は、連番を付与する
						for (int c = 2; c < 10000; c++)
						{
							string str = "モバイルストック" + c.ToString();
							str = StringUtility.ConvertToFullWidth(str);

							if (!stockController.IsStockNameDuplicate(str, "___DA-1_Mobile_Library___", null))
							{
								name = str;
								break;
							}
						}
					}
					else
					{
						name = "モバイルストック";
					}

					// The popup is prefilled with the derived name, and the user may change it.
					// Cancel leaves without a reload, and the return below also skips the generic
					// AddStock path.
					using (CreateNewMobileStockPopup popup = new CreateNewMobileStockPopup())
					{
						popup.InputStockName = name;
						// On OK the stock is added to OcelotConstants.OcelotLibraryData, not to
						// the node's own BindData, with the Ocelot device id.
						if (popup.ShowDialog() == DialogResult.OK)
						{
							// ストック取込
							StockManagementData addStockData = stockController.AddStock2(OcelotConstants.OcelotLibraryData, popup.InputStockName, DeviceIds.Ocelot);

							// ドロップボックスが選択されている場合
							if (addStockData != null && popup.IsUseDropBox == true)
							{
								// パスの設定を行う
								CommonSettings.SetOcelotDmsSaveDirPath(addStockData.StockId, popup.SaveDirPath);
								// ドロップボックスを使用するか否か
								CommonSettings.SetOcelotIsUseDropbox(addStockData.StockId, true);

							}

							mainForm.ReloadSideBar();
						}
						return;
					}
				}

				// Other libraries use the generic AddStock, and the sidebar is reloaded only on
				// ProcessResult.Success.
				ProcessResult result = stockController.AddStock(library);
				if (result == ProcessResult.Success)
				{
					this.mainForm.ReloadSideBar();
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// ライブラリのプロパティ: コンテキストメニュー クリックイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void libraryPropertyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				LibraryManagementData library = this.node.BindData;

				LibraryController libraryController = new LibraryController(mainForm);

				libraryController.ShowProperty(library);

				// The sidebar reloads after the property screen returns, so changes made there
				// show up.
				mainForm.ReloadSideBar();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(mainForm, ex);
			}
		}

		/// <summary>
		/// ライブラリ名テキストボックス フォーカス喪失時イベントハンドラ
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void libraryNameTextBox_LostFocus(object sender, EventArgs e)
		{
			try
			{
				// This follows the same commit rule as the device rename: a null library, an
				// unchanged name or an empty name cancels the edit and restores the old text, and
				// any other name is saved and the sidebar reloaded.
				LibraryManagementData library = this.node.BindData;
				if (library == null)
				{
					this.node.CancelEdit();
					return;
				}
				string name = this.node.textBox.Text;
				if (library.LibraryName == name)
				{
					this.node.CancelEdit();
					return;
				}
				if (string.IsNullOrEmpty(name))
				{
					this.node.CancelEdit();
					return;
				}

				LibraryController libraryController = new LibraryController(mainForm);
				libraryController.EditLibraryName(library, name);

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
