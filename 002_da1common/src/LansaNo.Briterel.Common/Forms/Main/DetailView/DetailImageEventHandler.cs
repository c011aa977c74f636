/*
 * Connects the main form's card-image detail area to its behaviour. The constructor subscribes
 * handlers for panel sizing, zoom, the front/back and memo toggles, rotation, drag-to-scroll and
 * the card image context menu. Editing handlers either build a NameCardController or work on the
 * current database model directly. On success they clear the thumbnails of the current category
 * nodes when the category view is shown, then ask the form to redraw the card image. Dragging
 * depends on call order: MouseDown sets mouseDownLocation, MouseMove scrolls only while it is set,
 * and MouseUp clears it.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Briterel;
using System.IO;
using LansaNo.Briterel.Common.Forms.Common;
using System.Drawing;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
	public class DetailImageEventHandler : BaseDetailEventHandler
	{

		/// <summary>
		/// Scroll panel hosting the picture box; whether its scroll bars are shown decides if
		/// dragging, click centring and zoom scroll correction apply.
		/// </summary>
		SScrollPanel detailImageScrollPanel;

		Panel detailImageOperationPanel;

		SImageButton detailImageRotateButton;

		/// <summary>
		/// Open-hand cursor marks an image that can be dragged, closed-hand a drag in progress;
		/// this handler creates both and disposes both.
		/// </summary>
		Cursor CursorOpenHand;
		Cursor CursorCloseHand;

		/// <summary>
		/// Press point of a drag in picture box coordinates; Point.Empty means no drag is in
		/// progress.
		/// </summary>
		Point mouseDownLocation = Point.Empty;


		public DetailImageEventHandler(MainForm mainForm)
			: base(mainForm)
		{
			// Both cursors are built from embedded resource bytes read through memory streams.
			this.CursorOpenHand = new System.Windows.Forms.Cursor(new MemoryStream(LansaNo.Briterel.Common.Properties.Resources.grab));
			this.CursorCloseHand = new System.Windows.Forms.Cursor(new MemoryStream(LansaNo.Briterel.Common.Properties.Resources.grabbing));
			this.detailImageScrollPanel = mainForm.detailImageScrollPanel;
			this.detailImageOperationPanel = mainForm.detailImageOperationPanel;
			this.detailImageRotateButton = mainForm.detailImageRotateButton;


			// The panel and the picture box share one size handler, so the image is re-centred
			// whichever of them changes size.
			detailImageScrollPanel.SizeChanged += this.detailImageScrollPanel_SizeChanged;
			detailImageOperationPanel.SizeChanged += this.detailImageOperationPanel_SizeChanged;
			detailImageScrollPanel.Paint += this.detailPanel_Paint;
			detailImageOperationPanel.Paint += this.detailPanel_Paint;

			mainForm.detailImageZoomTrackBar.ValueChanged += this.detailImageZoomTrackBar_ValueChanged;
			mainForm.detailImagePictureBox.SizeChanged += this.detailImageScrollPanel_SizeChanged;

			// The reverse and memo toggle buttons share one handler that redraws the image.
			mainForm.detailImageReverceButton.Click += this.detailImageReverceButton_Click;
			mainForm.detailImageFreeHandMemoButton.Click += this.detailImageReverceButton_Click;

			detailImageRotateButton.Click += this.detailImageRotateButton_Click;

			// Showing or hiding either scroll bar switches the picture box cursor between default
			// and open hand.
			detailImageScrollPanel.HorizontalScrollBar.VisibleChanged += this.detailImageScrollBar_VisibleChanged;
			detailImageScrollPanel.VerticalScrollBar.VisibleChanged += this.detailImageScrollBar_VisibleChanged;

			mainForm.detailImagePictureBox.MouseDown += this.detailImagePictureBox_MouseDown;
			mainForm.detailImagePictureBox.MouseUp += this.detailImagePictureBox_MouseUp;
			mainForm.detailImagePictureBox.MouseMove += this.detailImagePictureBox_MouseMove;

			mainForm.cardImageContextMenuStrip.Opening += this.cardImageContextMenuStrip_Opening;
			mainForm.nameCardReverseToolStripMenuItem.Click += this.nameCardReverseToolStripMenuItem_Click;
			mainForm.backImageDeleteToolStripMenuItem.Click += this.deleteBackImageEventHandler;
			mainForm.backImageChangeToolStripMenuItem.Click += this.backImageChangeToolStripMenuItem_Click;
			mainForm.frontImageChangeToolStripMenuItem.Click += this.frontImageChangeToolStripMenuItem_Click;
			mainForm.deleteFreeHandMemoToolStripMenuItem.Click += this.deleteFreeHandMemoToolStripMenuItem_Click;
			mainForm.freeHandMemoBackgroundWhiteToolStripMenuItem.Click += this.freeHandMemoBackgroundToolStripMenuItem_Click;
			mainForm.freeHandMemoBackgroundFrontToolStripMenuItem.Click += this.freeHandMemoBackgroundToolStripMenuItem_Click;
			mainForm.freeHandMemoBackgroundBackToolStripMenuItem.Click += this.freeHandMemoBackgroundToolStripMenuItem_Click;

		}



		private void detailImageOperationPanel_SizeChanged(object sender, EventArgs e)
		{
			// Failures here are only logged, not shown in a popup.
			try
			{
				this.mainForm.ResetDetailImageOperationPanel();
			}
			catch (Exception ex)
			{
				Logger.Error("詳細表示部の画像操作パネルのサイズ変更時処理で例外発生", ex);
			}
		}


		void freeHandMemoBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Maps the clicked item to a background mode: 0 white, 1 front image, 2 back
				// image; any other sender returns without changing anything.
				int type = 0;
				if (sender == this.mainForm.freeHandMemoBackgroundWhiteToolStripMenuItem)
					type = 0;
				else if (sender == this.mainForm.freeHandMemoBackgroundFrontToolStripMenuItem)
					type = 1;
				else if (sender == this.mainForm.freeHandMemoBackgroundBackToolStripMenuItem)
					type = 2;
				else
					return;
				NameCardController ctrl = new NameCardController(this.mainForm);
				ctrl.ChangeFreeHandMemoBackground(
					mainForm.CurrentNameCardDatabaseModel,
					mainForm.Current,
					type
				);
				mainForm.RefreshNameCardImage(true);

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		/// <summary>
		/// Each cursor is disposed once and nulled so a repeat call skips it; the base then
		/// releases its own resources.
		/// </summary>
		public override void Dispose()
		{
			if (this.CursorOpenHand != null)
			{
				this.CursorOpenHand.Dispose();
				this.CursorOpenHand = null;
			}
			if (this.CursorCloseHand != null)
			{
				this.CursorCloseHand.Dispose();
				this.CursorCloseHand = null;
			}

			base.Dispose();
		}


		void cardImageContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Menu items are enabled and checked from the current card's state; with no
				// current card, every card-specific item is disabled and only the white background
				// choice stays enabled.
				NameCardData current = this.mainForm.Current;

				bool isCurrentNotNull = current != null;
				bool hasBackImage = isCurrentNotNull && current.HasBackImage;
				bool hasFreeHandMemo = isCurrentNotNull && current.HasFreeHandMemo;
				bool hasFrontOrgImage = false;
				// The front image is loaded only to test that it exists; any exception while
				// loading counts as no front image.
				if (current != null && this.mainForm.CurrentNameCardDatabaseModel != null)
				{
					try
					{
						System.Drawing.Image front_org = this.mainForm.CurrentNameCardDatabaseModel.GetFrontImage(current);
						if (front_org != null)
						{
							hasFrontOrgImage = true;
						}
					}
					catch
					{
					}
				}
				// -1 leaves all three background choices unchecked when there is no memo or its
				// data cannot be read.
				int background_mode = -1;
				if (current != null && current.HasFreeHandMemo && this.mainForm.CurrentNameCardDatabaseModel != null)
				{
					try
					{
						FreeHandMemoData data = this.mainForm.CurrentNameCardDatabaseModel.GetFreeHandMemoData(current);
						background_mode = data.BackgroundMode;
					}
					catch
					{
					}
				}

				this.mainForm.nameCardImageChangeToolStripMenuItem.Enabled = isCurrentNotNull;
				this.mainForm.frontImageChangeToolStripMenuItem.Enabled = isCurrentNotNull;
				this.mainForm.backImageChangeToolStripMenuItem.Enabled = isCurrentNotNull;
				// Swapping sides needs both a back image and a front image that can be loaded.
				this.mainForm.nameCardReverseToolStripMenuItem.Enabled = hasBackImage && hasFrontOrgImage;
				this.mainForm.backImageDeleteToolStripMenuItem.Enabled = hasBackImage;
				this.mainForm.deleteFreeHandMemoToolStripMenuItem.Enabled = hasFreeHandMemo;
				this.mainForm.changeFreeHandMemoBackgroundToolStripMenuItem.Enabled = hasFreeHandMemo;
				this.mainForm.freeHandMemoBackgroundWhiteToolStripMenuItem.Enabled = true;
				this.mainForm.freeHandMemoBackgroundFrontToolStripMenuItem.Enabled = hasFrontOrgImage;
				this.mainForm.freeHandMemoBackgroundBackToolStripMenuItem.Enabled = hasBackImage;
				this.mainForm.freeHandMemoBackgroundWhiteToolStripMenuItem.Checked = (background_mode == 0);
				this.mainForm.freeHandMemoBackgroundFrontToolStripMenuItem.Checked = (background_mode == 1);
				this.mainForm.freeHandMemoBackgroundBackToolStripMenuItem.Checked = (background_mode == 2);

				// Memo items are shown only for the three listed device ids and hidden for every
				// other device; with no model, their visibility is left as it was.
				if (this.mainForm.CurrentNameCardDatabaseModel != null)
				{
					DeviceIds devid = this.mainForm.CurrentNameCardDatabaseModel.DeviceId;
					if (devid == Constants.DeviceIds.Catseye3 || devid == Constants.DeviceIds.Caracal || devid == Constants.DeviceIds.Ocelot)
					{
						this.mainForm.deleteFreeHandMemoToolStripMenuItem.Visible = true;
						this.mainForm.changeFreeHandMemoBackgroundToolStripMenuItem.Visible = true;
					}
					else
					{
						this.mainForm.deleteFreeHandMemoToolStripMenuItem.Visible = false;
						this.mainForm.changeFreeHandMemoBackgroundToolStripMenuItem.Visible = false;
					}
				}
			}
			catch (Exception x)
			{
				MessagePopup.ErrorRaiseException(null, x);
			}
		}


		void frontImageChangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				NameCardController ctrl = new NameCardController(this.mainForm);
				// Only a successful change refreshes the views; any other result leaves them as
				// they are.
				ProcessResult result = ctrl.ChangeFrontImage(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current);
				if (result == ProcessResult.Success)
				{
					if (this.CurrentViewMode == ViewMode.CategoryView)
					{
						// Drops the thumbnail image of both current category nodes and invalidates
						// them so they repaint.
						CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
						node.ThumbnailImage = null;
						node.Invalidate();

						CategoryNameCardNode node2 = this.mainForm.categoryNameCatdContainer.Current;
						node2.ThumbnailImage = null;
						node2.Invalidate();
					}
					this.mainForm.RefreshNameCardImage(true);
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void backImageChangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				NameCardController ctrl = new NameCardController(this.mainForm);
				ProcessResult result = ctrl.ChangeBackImage(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current);
				if (result == ProcessResult.Success)
				{
					// In list view the bindings are reset before the detail view and the image are
					// refreshed.
					if (this.CurrentViewMode == ViewMode.ListView)
					{
						this.ResetListViewBindings(false);
					}
					this.mainForm.RefreshDetailView();
					this.mainForm.RefreshNameCardImage(true);
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void nameCardReverseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The whole swap is recorded as one undo step. An exception cancels the recording, and
			// EndRec runs on every path, early returns included.
			UndoManager.BeginRec();
			try
			{
				NameCardDatabaseModel model = mainForm.CurrentNameCardDatabaseModel;
				NameCardData data = mainForm.Current;
				// Nothing is swapped without a model, a current card and a back image.
				if (model == null || data == null || data.HasBackImage == false)
					return;

				// Front and back are swapped inside one model transaction. If either original
				// image is missing, or any step throws, it is rolled back, and an exception is
				// rethrown to the outer handler.
				model.Begin();
				Image work1 = null;
				Image work2 = null;
				try
				{
					work1 = model.GetFrontImageOrg(data);
					work2 = model.GetBackImageOrg(data);
					if (work1 == null || work2 == null)
					{
						model.Rollback();
						return;
					}
					model.ChangeFrontImage(data, work2);
					model.ChangeBackImage(data, work1);
					model.Commit();
				}
				catch
				{
					model.Rollback();
					throw;
				}
				finally
				{
					// The working images are disposed after commit or rollback, on every path.
					if (work1 != null)
					{
						work1.Dispose();
						work1 = null;
					}
					if (work2 != null)
					{
						work2.Dispose();
						work2 = null;
					}
				}

				// After a successful swap, the current category nodes lose their thumbnails and
				// the image is redrawn.
				if (this.CurrentViewMode == ViewMode.CategoryView)
				{
					CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
					node.ThumbnailImage = null;
					node.Invalidate();

					CategoryNameCardNode node2 = this.mainForm.categoryNameCatdContainer.Current;
					node2.ThumbnailImage = null;
					node2.Invalidate();
				}
				mainForm.RefreshNameCardImage(true);

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
				UndoManager.CancelRec();
			}
			finally
			{
				UndoManager.EndRec();
			}
		}


		void detailImagePictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// A drag starts only with the left button and only when at least one scroll bar is
				// shown.
				if (e.Button != MouseButtons.Left)
					return;

				if (this.detailImageScrollPanel.HorizontalScrollBar.Visible == false &&
					this.detailImageScrollPanel.VerticalScrollBar.Visible == false)
					return;

				// Storing the press point arms MouseMove and MouseUp.
				mouseDownLocation = e.Location;

				mainForm.detailImagePictureBox.Cursor = this.CursorCloseHand;

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void detailImagePictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// A release without a recorded press leaves the cursor unchanged.
				if (mouseDownLocation == Point.Empty)
					return;

				mouseDownLocation = Point.Empty;

				mainForm.detailImagePictureBox.Cursor = this.CursorOpenHand;

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void detailImagePictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (mouseDownLocation == Point.Empty)
					return;

				// The offset from the press point is added to each visible scroll bar. For
				// example, a press at X 100 and a move to X 90 gives deltaX 10, so the horizontal
				// value rises by 10.
				decimal deltaX = mouseDownLocation.X - e.X;
				decimal deltaY = mouseDownLocation.Y - e.Y;
				if (this.detailImageScrollPanel.HorizontalScrollBar.Visible &&
					deltaX != 0)
				{
					this.detailImageScrollPanel.HorizontalScrollBar.Value += (int)deltaX;
				}
				if (this.detailImageScrollPanel.VerticalScrollBar.Visible &&
					deltaY != 0)
				{
					this.detailImageScrollPanel.VerticalScrollBar.Value += (int)deltaY;
				}

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void detailImageScrollBar_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				// Default cursor when the whole image fits; open hand when it can be dragged.
				if (this.detailImageScrollPanel.VerticalScrollBar.Visible == false &&
					this.detailImageScrollPanel.HorizontalScrollBar.Visible == false)
				{
					mainForm.detailImagePictureBox.Cursor = Cursors.Default;
				}
				else
				{
					mainForm.detailImagePictureBox.Cursor	 = this.CursorOpenHand;
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void detailImageScrollPanel_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				// Only a resize of the panel itself repaints the panel; a picture box resize only
				// repositions it.
				if (sender == this.detailImageScrollPanel)
				{
					this.detailImageScrollPanel.Invalidate();
				}
				int marginMin = 5;//名刺画像とスクロールパネルの端との間隔の最小

				// c values are the panel's usable size, which excludes a visible scroll bar; r
				// values are the picture box size.
				decimal cWidth, cHeight, rWidth, rHeight;

				//横幅をパネルいっぱいに使う時の幅を求める
				if (this.detailImageScrollPanel.VerticalScrollBar.Visible)
				{
					cWidth = this.detailImageScrollPanel.Width - this.detailImageScrollPanel.VerticalScrollBar.Width;
				}
				else
				{
					cWidth = this.detailImageScrollPanel.Width;
				}

				//縦幅をパネルいっぱいに使う時の幅を求める
				if (this.detailImageScrollPanel.HorizontalScrollBar.Visible)
				{
					cHeight = this.detailImageScrollPanel.Height - this.detailImageScrollPanel.HorizontalScrollBar.Height;
				}
				else
				{
					cHeight = this.detailImageScrollPanel.Height;
				}

				rWidth = this.mainForm.detailImagePictureBox.Width;
				rHeight = this.mainForm.detailImagePictureBox.Height;

				// Centres the image in the usable area with at least a 5 pixel margin. For
				// example, a panel 500 wide with a 17 pixel vertical bar gives 483, and a 300 wide
				// image sits at x = 91. A 600 wide image would give -58, which is clamped to 5.
				int x = (int)((cWidth - rWidth) / 2);
				int y = (int)((cHeight - rHeight) / 2);

				x = (x < marginMin) ? marginMin : x;
				y = (y < marginMin) ? marginMin : y;

				this.mainForm.detailImagePictureBox.Location = new Point(x, y);

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		/// <summary>
		/// For each visible bar, shifts the scroll value by the click position minus the current
		/// value minus half the panel size. For example, width 400, e.X 500 and value 100 give
		/// delta 200, so the value becomes 300.
		/// </summary>
		void detailImagePictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				PictureBox pb = sender as PictureBox;
				if (pb == null)
					return;

				if (this.detailImageScrollPanel.HorizontalScrollBar.Visible)
				{
					//クリックされた部分がスクロールパネルの中央になるように調整する

					//スクロールパネルの中央を求める
					decimal center = this.detailImageScrollPanel.Width / 2;

					//horizontalscrollbar中の現在位置をクリック部分とする
					decimal s = e.X - this.detailImageScrollPanel.HorizontalScrollBar.Value;

					//スクロールパネル中央とクリック部分との差分を求める
					decimal delta = s - center;

					//horizontalscrollbarの値を差分分シフトさせる
					this.detailImageScrollPanel.HorizontalScrollBar.Value += (int)delta;
				}
				if (this.detailImageScrollPanel.VerticalScrollBar.Visible)
				{
					decimal center = this.detailImageScrollPanel.Height / 2;
					decimal s = e.Y - this.detailImageScrollPanel.VerticalScrollBar.Value;
					decimal delta = s - center;
					this.detailImageScrollPanel.VerticalScrollBar.Value += (int)delta;
				}

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void detailImageZoomTrackBar_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Layout and painting are held while the image is resized for the new zoom, so the
				// resize and the scroll correction appear as one step.
				this.detailImageScrollPanel.SuspendLayout();
				this.mainForm.detailImagePictureBox.SuspendPaint = true;
				Size prevSize = this.mainForm.detailImagePictureBox.Size;
				this.mainForm.RefreshNameCardImage(false);
				Size currSize = this.mainForm.detailImagePictureBox.Size;
				// Each visible bar moves by half the size change to keep the same point in the
				// middle. For example, a height going from 400 to 600 gives delta -100, so the
				// value rises by 100; integer division drops an odd pixel.
				if (this.detailImageScrollPanel.VerticalScrollBar.Visible)
				{
					int delta_y = (prevSize.Height - currSize.Height) / 2;
					if (delta_y != 0)
					{
						int _y = this.detailImageScrollPanel.VerticalScrollBar.Value - delta_y;
						this.detailImageScrollPanel.VerticalScrollBar.Value = _y;
					}
				}
				if (this.detailImageScrollPanel.HorizontalScrollBar.Visible)
				{
					int delta_x = (prevSize.Width - currSize.Width) / 2;
					if (delta_x != 0)
					{
						int _x = this.detailImageScrollPanel.HorizontalScrollBar.Value - delta_x;
						this.detailImageScrollPanel.HorizontalScrollBar.Value = _x;
					}
				}
				this.mainForm.detailImagePictureBox.SuspendPaint = false;
				this.detailImageScrollPanel.ResumeLayout();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}


		void detailImageReverceButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Showing the reverse side unchecks the memo toggle; clicking the memo toggle only
				// redraws.
				if (sender == this.mainForm.detailImageReverceButton)
					this.mainForm.detailImageFreeHandMemoButton.Checked = false;
				this.mainForm.RefreshNameCardImage(true);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}


		void detailImageRotateButton_Click(object sender, EventArgs e)
		{
			try
			{
				NameCardData current = this.mainForm.Current;
				NameCardDatabaseModel model = this.mainForm.CurrentNameCardDatabaseModel;
				NameCardController ctrl = new NameCardController(this.mainForm);

				if (current != null && model != null)
				{
					// The card's state is cloned first, so a failed edit can be copied back into
					// the same object before the contents are reloaded.
					NameCardData _org = current.Clone() as NameCardData;
					ProcessResult result = ProcessResult.Unknown;
					// With the reverse toggle off the front angle is edited, otherwise the back
					// angle.
					if (this.mainForm.detailImageReverceButton.Checked == false)
					{
						int angle;

						// Steps the angle a quarter turn: 0 to 90, 180 to 270, 270 to 0; any other
						// value, 90 included, becomes 180.
						if (current.FrontImageAngle == 180)
						{
							angle = 270;
						}
						else if (current.FrontImageAngle == 270)
						{
							angle = 0;
						}
						else if (current.FrontImageAngle == 0)
						{
							angle = 90;
						}
						else
						{
							angle = 180;
						}

						result = ctrl.EditFrontImageAngle(model, current, angle);
					}
					else
					{
						// Same quarter-turn step for the back image.
						int angle;

						if (current.BackImageAngle == 180)
						{
							angle = 270;
						}
						else if (current.BackImageAngle == 270)
						{
							angle = 0;
						}
						else if (current.BackImageAngle == 0)
						{
							angle = 90;
						}
						else
						{
							angle = 180;
						}

						result = ctrl.EditBackImageAngle(model, current, angle);
					}
					if (result == ProcessResult.Success)//成功時
					{
						if (this.CurrentViewMode == ViewMode.CategoryView)
						{
							CategoryThumbnailNode node = this.mainForm.categoryThumbnailContainer.Current;
							node.ThumbnailImage = null;
							node.Invalidate();

							CategoryNameCardNode node2 = this.mainForm.categoryNameCatdContainer.Current;
							node2.ThumbnailImage = null;
							node2.Invalidate();
						}
						this.mainForm.RefreshNameCardImage(true);
					}
					else
					{
						current.CopyFrom(_org);
						this.mainForm.ReloadContents();
					}
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}


		void deleteFreeHandMemoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				NameCardController ctrl = new NameCardController(this.mainForm);
				ctrl.DeleteFreeHandMemo(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current);
				// The views are refreshed right after the call; no result is checked.
				if (this.CurrentViewMode == ViewMode.ListView)
				{
					this.ResetListViewBindings(false);
				}
				this.mainForm.RefreshDetailView();
				this.mainForm.RefreshNameCardImage(true);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

	}
}
