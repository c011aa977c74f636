/*
 * Runs the main window of a name-card browser. The constructor publishes the form as the shared
 * Instance, sizes it to fit the primary screen, builds the list of event handlers that each
 * receive this form, and applies a dark grey style to the menu bar and context menus.
 * ProcessCmdKey maps keyboard shortcuts onto search, the detail image's zoom, rotate and reverse
 * controls, and the edit menu items. Selection and track-bar handlers keep Current and the
 * thumbnail height in step with the category view. A timer checks the current database model's
 * lock timeout and, while the form is active, polls for device-list changes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Forms.Main.DetailView;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.MenuBar;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Main.ToolBar;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LansaNo.Briterel.Common.Forms.Main
{
	public partial class MainForm : BaseForm
	{
		private List<string> versionCheckList = new List<string>();

		public MainForm()
		{
			// Instance is set before InitializeComponent, so the static reference already points
			// at this form while designer components and the name-card node list are being built.
			MainForm.Instance = this;

			InitializeComponent();

			//「名刺」,「サムネール」表示ノードを作成して格納する。
			this.categoryNameCatdContainer.InitializeNodeList(this);

			// The 1216x838 size is applied per axis only when the primary screen's work area can
			// hold it; on a 1024-wide screen the designer width is kept and only the height may
			// change.
			Size size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
			if (size.Width >= 1216)
			{
				this.Width = 1216;
			}
			if (size.Height >= 838)
			{
				this.Height = 838;
			}
			// Handlers are later retrieved by type through FindEventHanlder<T>, as ProcessCmdKey
			// does with ToolBarEventHandler, so each handler type is added once.
			this.eventHandlerList = new List<BaseEventHandler>();
			this.eventHandlerList.Add(new MainFormEventHandler(this));
			this.eventHandlerList.Add(new FileMenuEventHandler(this));
			this.eventHandlerList.Add(new EditMenuEventHandler(this));
			this.eventHandlerList.Add(new ViewMenuEventHandler(this));
			this.eventHandlerList.Add(new ToolMenuEventHandler(this));
			this.eventHandlerList.Add(new HelpMenuEventHandler(this));
			this.eventHandlerList.Add(new SideBarPanelEventHandler(this));
			this.eventHandlerList.Add(new SideBarToolPanelEventHandler(this));
			this.eventHandlerList.Add(new ToolBarEventHandler(this));
			this.eventHandlerList.Add(new ListDataGridViewEventHandler(this));
			this.eventHandlerList.Add(new CategoryThumbnailEventHandler(this));
			this.eventHandlerList.Add(new CategoryNameCardEventHandler(this));
			this.eventHandlerList.Add(new CategoryNameCardContainerEventHandler(this));
			this.eventHandlerList.Add(new DetailPanelEventHandler(this));
			this.eventHandlerList.Add(new DetailImageEventHandler(this));
			this.eventHandlerList.Add(new DetailTextEventHandler(this));
			//個別に持たせるから、引数で渡す
			this.eventHandlerList.Add(new DetailCatseye2Tab1ContainerEventHandler(this, this.catseye2Tab1Container));
			this.eventHandlerList.Add(new DetailCatseye2Tab2ContainerEventHandler(this, this.catseye2Tab2Container));
			this.eventHandlerList.Add(new DetailCatseye2Tab3ContainerEventHandler(this, this.catseye2Tab3Container));
			this.eventHandlerList.Add(new DetailCatseye2Tab4ContainerEventHandler(this, this.catseye2Tab4Container));

			this.eventHandlerList.Add(new DetailCoyoteTabContainerEventHandler(this, this.coyoteTabContainer));




			// Must run after InitializeComponent, because it walks the menu strip items and the
			// designer's components container.
			this.InitialzeContextMenu();

			this.listDataGridView.RowTemplate.DefaultCellStyle.Font = this.Font;

			this.categoryTabPanel.BackColor = Color.FromArgb(0x14, 0x14, 0x14);
			this.categoryCompanyTab.Font = new Font(this.Font, FontStyle.Bold);
			this.categoryNameTab.Font = new Font(this.Font, FontStyle.Bold);
			this.categoryCreateTimeTab.Font = new Font(this.Font, FontStyle.Bold);
			this.categoryUpdateTimeTab.Font = new Font(this.Font, FontStyle.Bold);
			this.categoryContactTimeTab.Font = new Font(this.Font, FontStyle.Bold);
			this.categoryMyListTab.Font = new Font(this.Font, FontStyle.Bold);

			this.detailTabButton1.Font = new Font(this.Font, FontStyle.Bold);
			this.detailTabButton2.Font = new Font(this.Font, FontStyle.Bold);
			this.detailTabButton3.Font = new Font(this.Font, FontStyle.Bold);
			this.detailTabButton4.Font = new Font(this.Font, FontStyle.Bold);
			this.detailTabButton5.Font = new Font(this.Font, FontStyle.Bold);
		}

		private void InitialzeContextMenu()
		{
			// One renderer, built on a grey (88,88,88) colour table, is shared by the menu strip
			// and every context menu, so all menus draw alike.
			ToolStripProfessionalRenderer renderer = new SToolStripProfessionalRenderer(new ToolStripColorTable(Color.FromArgb(255, 88, 88, 88)));
			this.menuStrip.Renderer = renderer;
			this.menuStrip.ForeColor = Color.FromArgb(255, 255, 255, 255);

			// Only top-level menu items get explicit colours here; their drop-down items are left
			// to the renderer.
			foreach (ToolStripMenuItem menu in this.menuStrip.Items)
			{
				menu.ForeColor = Color.White;
				menu.BackColor = Color.FromArgb(255, 88, 88, 88);
			}

			// Only ContextMenuStrips registered in the components container are styled, and
			// recolouring goes two levels deep: each item and its direct drop-down items, not
			// deeper submenus.
			foreach (var com in this.components.Components)
			{
				if (com is ContextMenuStrip)
				{
					ContextMenuStrip s = (com as ContextMenuStrip);
					s.Renderer = renderer;
					s.Font = this.menuStrip.Font;
					s.BackColor = Color.FromArgb(255, 88, 88, 88);
					foreach (ToolStripItem item in s.Items)
					{
						item.ForeColor = Color.White;
						item.BackColor = Color.FromArgb(255, 88, 88, 88);
						if (item is ToolStripDropDownItem)
						{
							foreach (ToolStripItem s2 in ((ToolStripDropDownItem)item).DropDownItems)
							{
							    s2.ForeColor = Color.White;
							    s2.BackColor = Color.FromArgb(255, 88, 88, 88);
							}
						}
					}
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// 256 is WM_KEYDOWN, so shortcuts fire once per key press and other messages go
				// straight to the base class.
				if (msg.Msg == 256)
				{
					// ウィンドウマネージャのない X では ActiveForm が常に null
					if (Form.ActiveForm != null && Form.ActiveForm != this)
					{
						// Returning false without calling the base leaves the key to normal
						// processing in the other active form.
						return false;
					}

					// F3 searches forward and Shift+F3 backward through the toolbar's event
					// handler.
					if (keyData == Keys.F3)
					{
						this.FindEventHanlder<ToolBarEventHandler>().OnSearchKeyword(SearchDirection.Down);
						return true;
					}
					if (keyData == (Keys.F3 | Keys.Shift))
					{
						this.FindEventHanlder<ToolBarEventHandler>().OnSearchKeyword(SearchDirection.Up);
						return true;
					}
					if (keyData == (Keys.R | Keys.Control))
					{
						// When the button is disabled the key is not consumed and falls through to
						// the checks below and then to the base class.
						if (this.detailImageReverceButton.Enabled)
						{
							this.detailImageReverceButton.PerformClick();
							return true;
						}
					}

					if (keyData == (Keys.Add | Keys.Control) || keyData == (Keys.Oemplus | Keys.Control) || keyData == (Keys.Oemplus | Keys.Control | Keys.Shift))
					{
						if (this.detailImageZoomTrackBar.Enabled)
						{
							//10%単位を調整し、下限を0に抑える
							int value = 100 - this.detailImageZoomTrackBar.Value;
							// The track bar is inverted: zoom = 100 - Value. Zoom is snapped down
							// to a multiple of 10 and raised by 10; e.g. Value 47 gives zoom 53,
							// snapped to 50, raised to 60, so Value becomes 40. Values below 0 are
							// held at 0.
							value = 100 - (((value / 10) * 10) + 10);
							value = value < 0 ? 0 : value;
							this.detailImageZoomTrackBar.Value = value;
							return true;
						}
					}

					if (keyData == (Keys.Subtract | Keys.Control) || keyData == (Keys.OemMinus | Keys.Control) || keyData == (Keys.OemMinus | Keys.Control | Keys.Shift))
					{
						if (this.detailImageZoomTrackBar.Enabled)
						{
							//10%単位を調整し、上限を100に抑える
							int value = 100 - this.detailImageZoomTrackBar.Value;
							// Same inversion, one step the other way: Value 47 gives zoom 53,
							// snapped to 50, lowered to 40, so Value becomes 60, held at most 100.
							value = 100 - (((value / 10) * 10) - 10);
							value = value > 100 ? 100 : value;
							this.detailImageZoomTrackBar.Value = value;
							return true;
						}
					}

					if (keyData == (Keys.NumPad0 | Keys.Control) || keyData == (Keys.D0 | Keys.Control))
					{
						if (this.detailImageZoomTrackBar.Enabled)
						{
							// Ctrl+0 resets the track bar to its midpoint of 50.
							this.detailImageZoomTrackBar.Value = 50;
							return true;
						}
					}

					if (keyData == (Keys.OemPeriod | Keys.Control))
					{
						if (this.detailImageRotateButton.Enabled)
						{
							this.detailImageRotateButton.PerformClick();
							return true;
						}
					}

					if (keyData == (Keys.F | Keys.Control))
					{
						this.searchKeywordTextBox.Select();
						return true;
					}

					// Edit shortcuts are taken only when the control from GetActiveControl is not
					// a focused TextBox, so text boxes keep their own undo, copy, cut and paste.
					TextBox txt = this.GetActiveControl(this) as TextBox;
					if (!(txt != null && txt.Focused))
					{
						if (keyData == (Keys.Z | Keys.Control))//Undo
						{
							this.undoToolStripMenuItem.PerformClick();
							return true;
						}
						if (keyData == (Keys.Y | Keys.Control))//Redo
						{
							this.redoToolStripMenuItem.PerformClick();
							return true;
						}
						if (keyData == (Keys.C | Keys.Control))
						{
							this.copyToolStripMenuItem.PerformClick();
							return true;
						}
						if (keyData == (Keys.X | Keys.Control))
						{
							this.cutToolStripMenuItem.PerformClick();
							return true;
						}
						if (keyData == (Keys.V | Keys.Control))
						{
							this.pasteToolStripMenuItem.PerformClick();
							return true;
						}
					}
				}
				// Keys not handled above, and other messages, go to the base class.
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				// Any exception is shown to the user, and the key is reported as not handled.
				MessagePopup.ErrorRaiseException(this, ex);
				return false;
			}


		}

		internal bool CategoryThumbnailContainerSuspendEvent
		{
			get;
			set;
		}

		/// <summary>
		/// While true, nameCardSummary_SelectedChanged returns at once, so code can change the card
		/// selection without Current being updated.
		/// </summary>
		internal bool CategoryNameCardContainerSuspendEvent
		{
			get;
			set;
		}

		//名刺の選択中が変わるたびに実行
		private void nameCardSummary_SelectedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.CategoryNameCardContainerSuspendEvent)
				{
					return;
				}
				//リストビュー表示中は処理しない
				if (this.changeToListViewButton.Checked)
				{
					return;
				}

				CategoryNameCardNode node = this.categoryNameCatdContainer.Current;
				if (node != null)
				{
					// Current follows the selected node's card data, or is cleared when no node is
					// selected.
					this.Current = node.NameCardData;
				}
				else
				{
					this.Current = null;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		private void categoryTrackBar_ValueChanged(object sender, EventArgs e)
		{
			int minSize = this.categoryNameCatdContainer.NameCardMinSize;
			int percent = this.categoryhTrackBar.Value;

			// The height grows from the minimum by the track-bar percent: minSize 100 at percent
			// 35 gives 135. Math.Round on decimal rounds halves to even.
			decimal nextSize = Math.Round(minSize * (1 + ((decimal)percent / 100)));
			this.categoryNameCatdContainer.ThumbnailHeight = (int)nextSize;
		}

		private void minNameCardPictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				// Steps down by 20; when that would reach or pass Minimum, the value is set to
				// Minimum, so the track bar never throws on a value out of range.
				if (this.categoryhTrackBar.Minimum < this.categoryhTrackBar.Value - 20)
				{
					this.categoryhTrackBar.Value = this.categoryhTrackBar.Value - 20;
				}
				else
				{
					this.categoryhTrackBar.Value = this.categoryhTrackBar.Minimum;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		private void maxNamecardPictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				// Steps up by 20, clamped to Maximum in the same way.
				if (this.categoryhTrackBar.Value + 20 < this.categoryhTrackBar.Maximum)
				{
					this.categoryhTrackBar.Value = this.categoryhTrackBar.Value + 20;
				}
				else
				{
					this.categoryhTrackBar.Value = this.categoryhTrackBar.Maximum;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		public LansaNo.Briterel.Common.Forms.Main.SideBar.SideBarBaseNode SelectedNode
		{
			get
			{
				SideBarBaseNode selectedNode = null;
				// Only direct children of sideBarPanel are checked; the first selected one wins,
				// and null is returned when none is selected.
				foreach (Control ctrl in this.sideBarPanel.Controls)
				{
					if (ctrl is SideBarBaseNode)
					{
						SideBarBaseNode node = (ctrl as SideBarBaseNode);
						if (node.Selected)
						{
							selectedNode = node;
							break;
						}
					}
				}
				return selectedNode;
			}
		}

		public LibraryManagementData SelectedLibraryData
		{
			get
			{
				//選択ノードから親をたどり、ライブラリのノードを探す
				SideBarBaseNode baseNode = this.SelectedNode;
				// Walks up through ParentNode and stops with null at the root, or when a parent is
				// not a SideBarBaseNode, if no Library node is found.
				while (baseNode != null)
				{
					if (baseNode.DataKind == DataKind.Library)
					{
						return baseNode.BindData as LibraryManagementData;
					}

					baseNode = baseNode.ParentNode as SideBarBaseNode;
				}
				return null;
			}
		}

		//パスワード付きの場合は、所定期間でロックする
		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The lock-timeout check runs before the active-form test, so it is applied even
				// while the window is inactive.
				NameCardDatabaseModel model = this.currentNameCardDatabaseModel;
				if (model != null)
				{
					if (!model.IsDevice && model.IsLocked && model.LockTimeoutTime < DateTime.Now)
					{
						// Device models are skipped; once LockTimeoutTime has passed the model's
						// Unlock is called and the contents are reloaded.
						model.Unlock();
						this.ReloadContents();
						Util.Logger.Info("ロックタイムアウト：" + model.DisplayName);
					}
				}

				if (Form.ActiveForm != this)
				{
					//非アクティブの場合は何もしない
					return;
				}

				// Device-list polling happens only while this form is active; a change rebuilds
				// the side bar, the right panel and the detail view.
				bool isChangeDeviceList = BriterelIpcClient.DeviceListChanged();
				if (isChangeDeviceList)
				{
					this.ReloadSideBar();
					this.RefreshRightPanel();
					this.RefreshDetailView();
				}

				// With the left button up no drag is in progress, so any leftover drop-target
				// highlight on the current card is cleared.
				if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Left)
				{
					//ドラッグ中の名刺の背景色が変わるのを防ぐための処理。
					CategoryNameCardNode node = this.categoryNameCatdContainer.Current;
					if (node != null)
					{
						node.ClearDraggingDestinationFeedback();
					}
				}
			}
			catch (Exception ex)
			{
				// Timer errors are only logged, not shown in a popup, so a repeating fault does
				// not raise a dialog on every tick.
				Util.Logger.Error("例外発生", ex);
			}
		}

	}
}
