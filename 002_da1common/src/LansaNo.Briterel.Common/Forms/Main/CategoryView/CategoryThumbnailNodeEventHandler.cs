/*
 * Wires one category thumbnail node on the main form to its mouse, focus, drag-and-drop, paint,
 * resize and context-menu events, and turns those events into drawing and database edits. The
 * constructor attaches the same handlers to the node, its child controls and their children, so
 * pressing, hovering or dragging anywhere inside the node acts on the node itself. The paint
 * handlers read flags that the mouse and drag handlers set on the node (MouseOverFlag, Clicked,
 * Selected, DraggingDestinationFeedback) and draw the highlight, insert markers and a cached
 * thumbnail. A drag starts in node_MouseMove once the pointer has moved far enough from
 * mouseDownLocation. The target node's node_DragOver then picks an effect and feedback from the
 * horizontal third under the cursor, and its node_DragDrop runs the matching edit through the
 * controllers and reloads the main form.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows;
using LansaNo.Briterel.Common.Properties;

using MessagePopup=LansaNo.Briterel.Common.Forms.Common.MessagePopup;


namespace LansaNo.Briterel.Common.Forms.Main.CategoryView {
	/// <summary>
	/// カテゴリー画面のノードのイベント処理を行うクラス
	/// </summary>
	public class CategoryThumbnailNodeEventHandler : BaseEventHandler {

		#region イメージ定義

		/// <summary>
		/// Highlight images for the base panel, chosen in basePanel_Paint: focus for hover or an
		/// import-drop target, select for a selected node, press for a selected node holding focus
		/// or one being clicked. They are static, so every handler instance shares the same Image
		/// objects.
		/// </summary>
		private static readonly Image imageFocus = Resources.cursol_c_area_1_focused;
		private static readonly Image imageSelect = Resources.cursol_c_area_1_selected;
		private static readonly Image imagePress = Resources.cursol_c_area_1_pressed;

		/// <summary>
		/// Card frame drawn behind the thumbnail in both the dummy and the normal thumbnail paths.
		/// </summary>
		private static readonly Image imageCardBackGround = Resources.card_s_bg;

		/// <summary>
		/// Tiled into the separator box, and only when the category data asks for a separator.
		/// </summary>
		private static readonly Image imageBorder = Resources.border_c_area_1_vertical;

		#endregion

		/// <summary>
		/// The single node this handler serves; every event wired in the constructor acts on it,
		/// whichever child control raised the event.
		/// </summary>
		private CategoryThumbnailNode node;
		/// <summary>
		/// Where the left button went down, in the coordinates of the control that raised
		/// MouseDown. Point.Empty means no drag is pending, so a press at exactly (0,0) also reads
		/// as no drag.
		/// </summary>
		private Point mouseDownLocation = Point.Empty;

		/// <summary>
		/// ハンドラのコンストラクタ
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="node"></param>
		public CategoryThumbnailNodeEventHandler(MainForm mainForm, CategoryThumbnailNode node) : base(mainForm) {

			this.node = node;

			#region 生成したイベントハンドラを登録

			// Moving the pointer from the node onto one of its child controls raises MouseLeave on
			// the node, so the children below also get MouseEnter to set the hover flag back.
			node.MouseLeave += this.node_MouseLeave;
			node.MouseEnter += this.node_MouseEnter;

			node.GotFocus += this.node_Invalidate;
			node.LostFocus += this.node_Invalidate;

			node.QueryContinueDrag += this.node_QueryContinueDrag;
			node.DragEnter += this.node_DragEnter;
			node.DragLeave += this.node_DragLeave;
			node.DragDrop += this.node_DragDrop;
			node.DragOver += this.node_DragOver;

			node.MouseMove += this.node_MouseMove;
			node.MouseDown += this.node_MouseDown;
			node.MouseUp += this.node_MouseUp;
			node.Click += this.node_Click;
			node.DoubleClick += this.node_DoubleClick;

			node.SizeChanged += this.node_SizeChanged;

			// Two levels of children are wired, so a press, click or drag on a label or picture
			// box inside the base panel behaves like one on the node. Grandchildren get every
			// handler here except MouseLeave.
			foreach (Control control in node.Controls) {
				control.MouseEnter += this.node_MouseEnter;
				control.MouseLeave += this.node_MouseLeave;
				control.MouseMove += this.node_MouseMove;
				control.MouseDown += this.node_MouseDown;
				control.MouseUp += this.node_MouseUp;
				control.QueryContinueDrag += this.node_QueryContinueDrag;
				control.DragEnter += this.node_DragEnter;
				control.DragLeave += this.node_DragLeave;
				control.DragDrop += this.node_DragDrop;
				control.DragOver += this.node_DragOver;
				control.Click += this.node_Click;
				control.DoubleClick += this.node_DoubleClick;
				foreach (Control control2 in control.Controls) {
					control2.MouseEnter += this.node_MouseEnter;
					control2.MouseMove += this.node_MouseMove;
					control2.MouseDown += this.node_MouseDown;
					control2.MouseUp += this.node_MouseUp;
					control2.QueryContinueDrag += this.node_QueryContinueDrag;
					control2.DragEnter += this.node_DragEnter;
					control2.DragLeave += this.node_DragLeave;
					control2.DragDrop += this.node_DragDrop;
					control2.DragOver += this.node_DragOver;
					control2.Click += this.node_Click;
					control2.DoubleClick += this.node_DoubleClick;
				}
			}

			// Each visual part has its own paint handler. The border handlers replay the base
			// panel's and separator's paint, so the highlight carries on under the borders.
			node.separatorPictureBox.Paint += new PaintEventHandler(this.separatorPictureBox_Paint);
			node.basePanel.Paint += new PaintEventHandler(this.basePanel_Paint);
			node.thumbnailPictureBox.Paint += new PaintEventHandler(this.thumbnailPictureBox_Paint);
			node.borderLeftPictureBox.Paint += new PaintEventHandler(this.borderLeftPictureBox_Paint);
			node.borderRightPictureBox.Paint += new PaintEventHandler(this.borderRightPictureBox_Paint);

			// Both menu events move the selection to this node before the menu shows; Opening also
			// sets which items are visible and enabled.
			node.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			node.contextMenuStrip.Opened += new EventHandler(this.contextMenuStrip_Opened);

			// The company-name and mylist edit items share one handler, which only starts inline
			// editing; the rename is committed later in textBox_LostFocus.
			node.editCompanyNameToolStripMenuItem.Click += this.editToolStripMenuItem_Click;
			node.deleteToolStripMenuItem.Click += this.deleteToolStripMenuItem_Click;
			// The node's own DeleteNode event runs the same delete path as the menu item.
			node.DeleteNode += this.deleteToolStripMenuItem_Click;

			node.createMyListToolStripMenuItem.Click += this.createMyListToolStripMenuItem_Click;
			node.editMyListToolStripMenuItem.Click += this.editToolStripMenuItem_Click;

			// Losing focus on the inline edit box is what commits a rename.
			node.textBox.LostFocus += new EventHandler(this.textBox_LostFocus);

			node.Load += new EventHandler(this.node_Load);
			node.SelectedChanged += new EventHandler(this.node_SelectedChanged);

			node.autoGroupClassifyToolStripMenuItem.Click += new EventHandler(this.autoGroupClassifyToolStripMenuItem_Click);

			// Only colour items that carry a Tag get a handler; mylistColorMenuItem_Click sends
			// the Tag's string as the colour code, and contextMenuStrip_Opening matches the same
			// string to place the check mark.
			foreach (object menuItemObj in this.node.changeMylistColorToolStripMenuItem.DropDownItems) {
				ToolStripMenuItem menuItem;
				menuItem = menuItemObj as ToolStripMenuItem;
				if (menuItem != null) {
					if (menuItem.Tag == null) {
						continue;
					}
					menuItem.Click += new EventHandler(this.mylistColorMenuItem_Click);
				}
			}

			#endregion

		}

		/// <summary>
		/// Runs automatic grouping over this node's name cards. It does nothing when no database is
		/// open and reloads the form only when the controller reports Success.
		/// </summary>
		private void autoGroupClassifyToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				NameCardDatabaseModel nameCardDbModel = this.mainForm.CurrentNameCardDatabaseModel;
				if (nameCardDbModel == null) {
					return;
				}
				NameCardController nameCardController = new NameCardController(this.mainForm);
				if (nameCardController.AutoGroupClassify(nameCardDbModel, this.node.CategoryData.NameCardList) == ProcessResult.Success) {
					this.mainForm.ReloadContents();
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Shows this category's cards in the detail container when the node becomes selected. It
		/// returns early while the main form has suspended thumbnail-container events, so selection
		/// changes made in bulk do not each reload the detail view.
		/// </summary>
		private void node_SelectedChanged(object sender, EventArgs e) {
			try {
				if (this.mainForm.CategoryThumbnailContainerSuspendEvent) {
					return;
				}
				CategoryData categoryData = this.node.CategoryData;

				mainForm.categoryNameLabel.Text = categoryData.SummaryText;
				// Both sides are cast to object, so this is a reference comparison even if
				// CategoryData overloads ==. When the container already holds this very instance,
				// only a refresh is needed.
				if ((object)this.mainForm.categoryNameCatdContainer.CategoryData == (object)categoryData) {
					mainForm.RefreshDetailView();
					return;
				}
				this.mainForm.categoryNameCatdContainer.NameCardModel = this.mainForm.CurrentNameCardDatabaseModel;

				// The checked tab on the main form picks the sort item. Each of the three tabs
				// listed first shows the whole group with no flex-file filter; any other tab sorts
				// by name and filters.
				bool showAllOfGroup = false;
				bool filterByFlexFile = true;

				DisplayNameCardItem displayNameCardItem = DisplayNameCardItem.Unknown;

				if (this.mainForm.categoryCoyoteCreateDateTab.Checked) {
					showAllOfGroup = true;
					displayNameCardItem = DisplayNameCardItem.DisplayOrder;
					filterByFlexFile = false;
				} else if (this.mainForm.categoryCoyoteGroupTab.Checked) {
					showAllOfGroup = true;
					displayNameCardItem = DisplayNameCardItem.NameCardIndex;
					filterByFlexFile = false;
				} else if (this.mainForm.categoryCoyoteFavoriteTab.Checked) {
					showAllOfGroup = true;
					displayNameCardItem = DisplayNameCardItem.StarIndex;
					filterByFlexFile = false;
				} else {
					displayNameCardItem = DisplayNameCardItem.Name;
					filterByFlexFile = true;
				}
				this.mainForm.categoryNameCatdContainer.SetNameCard(categoryData, displayNameCardItem, filterByFlexFile, showAllOfGroup);
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Tiles the vertical border image into the separator box, but only when the category data
		/// has ShowSeparator set; otherwise the box is left unpainted.
		/// </summary>
		private void separatorPictureBox_Paint(object sender, PaintEventArgs e) {
			try {
				if (!this.node.CategoryData.ShowSeparator) {
					return;
				}
				GraphicsUtil.DrawBackgroundImage(e.Graphics, imageBorder, this.node.separatorPictureBox.ClientRectangle, 1);
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
		/// <summary>
		/// Picks one highlight image for the base panel by priority. Paint exceptions are only
		/// logged, so a failed paint never raises a popup during repaint.
		/// </summary>
		private void basePanel_Paint(object sender, PaintEventArgs e) {
			try {
				bool mouseOverFlag = node.MouseOverFlag;
				// Panels 15 px or smaller in either direction get no highlight at all;
				// DrawBackgroundImage is called with a margin of 10 for every image here.
				if (node.basePanel.Width <= 15 || node.basePanel.Height <= 15 ) {
					return;
				}
				// A node that is not selectable shows only hover or import-drop feedback, never
				// the select or press images.
				if (!node.Selectable) {
					if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.ImportToSelf) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imageFocus, this.node.basePanel.DisplayRectangle, 10);
					} else if (mouseOverFlag == true) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imageFocus, this.node.basePanel.DisplayRectangle, 10);
					}
				} else {
					// Order matters: an import-drop target beats selection, selection with focus
					// inside beats plain selection, and a pressed but unselected node beats hover.
					// Hover shows only while no mouse button is held, so dragging across other
					// nodes does not light them up.
					if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.ImportToSelf) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imageFocus, this.node.basePanel.DisplayRectangle, 10);
					} else if (node.Selected && node.ContainsFocus) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imagePress, this.node.basePanel.DisplayRectangle, 10);
					} else if (node.Selected) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imageSelect, this.node.basePanel.DisplayRectangle, 10);
					} else if (node.Clicked) {
						GraphicsUtil.DrawBackgroundImage(e.Graphics, imagePress, this.node.basePanel.DisplayRectangle, 10);
					} else if (Control.MouseButtons == MouseButtons.None) {
						if (mouseOverFlag == true) {
							GraphicsUtil.DrawBackgroundImage(e.Graphics, imageFocus, this.node.basePanel.DisplayRectangle, 10);
						}
					}
				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
		/// <summary>
		/// Paints the left border box so it blends with its neighbours, then adds the insert-before
		/// marker when a drag would drop in front of this node.
		/// </summary>
		private void borderLeftPictureBox_Paint(object sender, PaintEventArgs e) {
			try {
				// The translate before each replayed paint is undone right after it, so the next
				// drawing starts from the border box's own origin again.
				e.Graphics.TranslateTransform(this.node.basePanel.Location.X, 0);
				node.DoInvokePaint(this.node.basePanel, new PaintEventArgs(e.Graphics, this.node.basePanel.ClientRectangle));
				e.Graphics.TranslateTransform(this.node.basePanel.Location.X * -1, 0);


				// The separator is shifted up by the border box's Y so the two line up vertically.
				e.Graphics.TranslateTransform(this.node.separatorPictureBox.Location.X, this.node.borderLeftPictureBox.Location.Y * -1);
				node.DoInvokePaint(this.node.separatorPictureBox, new PaintEventArgs(e.Graphics, this.node.separatorPictureBox.ClientRectangle));
				e.Graphics.TranslateTransform(this.node.separatorPictureBox.Location.X * -1, this.node.borderLeftPictureBox.Location.Y);

				if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.InsertToPrev) {

					// The marker is 14 px wide and starts at x = -6, so its left 6 px fall outside
					// the box and are clipped; the rest lands inside the border's left edge.
					Rectangle clientRect = new Rectangle(
						-6,
						0,
						14,
						this.node.borderLeftPictureBox.Height
						);

					Image imageTop = Resources.border_move_vertical_top;
					Image imageMiddle = Resources.border_move_vertical_dot;
					Image imageBottom = Resources.border_move_vertical_bottom;

					// The marker is built from a 10 px top cap, a 9 px bottom cap and 7 px dot
					// tiles filling the 19 px shorter middle band between them.
					Rectangle rectTop = new Rectangle(
						clientRect.X,
						clientRect.Y,
						clientRect.Width,
						10
						);
					Rectangle rectBottom = new Rectangle(
						clientRect.X,
						clientRect.Y + clientRect.Height - 9,
						clientRect.Width,
						9
						);
					Rectangle rectMiddleParent = new Rectangle(
						clientRect.X,
						clientRect.Y + 10,
						clientRect.Width,
						clientRect.Height - 19
					);

					Rectangle rectMiddle = new Rectangle(
						rectMiddleParent.X,
						rectMiddleParent.Y,
						rectMiddleParent.Width,
						7
						);
					e.Graphics.DrawImage(imageTop, rectTop);
					e.Graphics.DrawImage(imageBottom, rectBottom);

					// Middle
					int dotCount = 0;
					// Tiles dots while a tile's bottom is within 2 px past the middle band's
					// bottom. For a height of 120, the band spans Y 10 to 111, tiles start at Y 10
					// and step by 7, so 14 tiles are drawn, the last at Y 101 to 108.
					while (rectMiddle.Bottom - 2 <= rectMiddleParent.Bottom) {
						e.Graphics.DrawImage(imageMiddle, rectMiddle);
						rectMiddle.Y += 7;
						dotCount++;
					}

				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
		/// <summary>
		/// Paints the right border box with the base panel's background and, when a drag would drop
		/// after this node, an insert-after marker. The box is widened for the marker and narrowed
		/// again otherwise.
		/// </summary>
		private void borderRightPictureBox_Paint(object sender, PaintEventArgs e) {
			try {
				// Shifts left by the box's X less 2, so the panel's highlight shows through under
				// this box.
				e.Graphics.TranslateTransform(this.node.borderRightPictureBox.Location.X * -1 + 2, 0);
				node.DoInvokePaint(node.basePanel, new PaintEventArgs(e.Graphics, node.basePanel.ClientRectangle));
				e.Graphics.TranslateTransform(this.node.borderRightPictureBox.Location.X - 2, 0);

				if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.InsertToNext) {

					// For a 6 px box, Width - 6 gives X = 0, so only the left 6 px of the 14 px
					// marker show. After widening to 20, X would be 14 unless the next-node check
					// below moves it back to 0.
					Rectangle clientRect = new Rectangle(
						this.node.borderRightPictureBox.Width - 6,
						0,
						14,
						this.node.borderRightPictureBox.Height
						);

					#region もしnextNodeが無いかvisible=falseなら，borderRightを広げて，clientRect.X=0に

					// With no visible next node there is no neighbouring border to carry the rest
					// of the marker. The box is widened to 20 and moved 6 px left so the whole
					// marker can be drawn from X = 0.
					CategoryThumbnailNode nextNode = node.NextNode;
					if (nextNode == null || nextNode.Visible == false) {
						if (node.borderRightPictureBox.Width < 20) {
							node.borderRightPictureBox.Width = 20;
							node.borderRightPictureBox.Left -= 6;
						}
						clientRect.X = 0;
					}

					#endregion

					Image imageTop = Resources.border_move_vertical_top;
					Image imageMiddle = Resources.border_move_vertical_dot;
					Image imageBottom = Resources.border_move_vertical_bottom;

					Rectangle rectTop = new Rectangle(
						clientRect.X,
						clientRect.Y,
						clientRect.Width,
						10
						);
					Rectangle rectBottom = new Rectangle(
						clientRect.X,
						clientRect.Y + clientRect.Height - 9,
						clientRect.Width,
						9
						);
					Rectangle rectMiddleParent = new Rectangle(
						clientRect.X,
						clientRect.Y + 10,
						clientRect.Width,
						clientRect.Height - 19
					);

					Rectangle rectMiddle = new Rectangle(
						rectMiddleParent.X,
						rectMiddleParent.Y,
						rectMiddleParent.Width,
						7
						);
					e.Graphics.DrawImage(imageTop, rectTop);
					e.Graphics.DrawImage(imageBottom, rectBottom);

					// Middle
					int dotCount = 0;
					while (rectMiddle.Bottom - 2 <= rectMiddleParent.Bottom) {
						e.Graphics.DrawImage(imageMiddle, rectMiddle);
						rectMiddle.Y += 7;
						dotCount++;
					}
				} else {
					// Once the feedback is gone, a widened box goes back to width 6 and moves 6 px
					// right; for a box that was 6 wide before widening, this restores both its
					// width and its position.
					if (this.node.borderRightPictureBox.Width >= 20) {
						this.node.borderRightPictureBox.Width = 6;
						this.node.borderRightPictureBox.Left += 6;
					}
				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
		/// <summary>
		/// Draws the thumbnail: a dummy node shows an add button; any other node shows a card
		/// image, or else fitted text. For mylist nodes that have a colour, a tinted badge is
		/// added.
		/// </summary>
		private void thumbnailPictureBox_Paint(object sender, PaintEventArgs e) {
			try {
				Image backgroundImage;
				// Dummy nodes use the focused add image while pressed or hovered and the normal
				// image otherwise. Drawing is clipped 10 px inside the box, so the frame drawn
				// first stays visible at the edges.
				if (this.node.CategoryData.IsDummy) {
					if (node.Clicked) {
						backgroundImage = Resources.sw_mylist_add_focused;
					} else if (node.MouseOverFlag == true) {
						backgroundImage = Resources.sw_mylist_add_focused;
					} else {
						backgroundImage = Resources.sw_mylist_add_normal;
					}

					GraphicsUtil.DrawBackgroundImage(e.Graphics, imageCardBackGround, this.node.thumbnailPictureBox.ClientRectangle, 8);
					e.Graphics.SetClip(new Rectangle(
						this.node.thumbnailPictureBox.ClientRectangle.X + 10,
						this.node.thumbnailPictureBox.ClientRectangle.Y + 10,
						this.node.thumbnailPictureBox.ClientRectangle.Width - 20,
						this.node.thumbnailPictureBox.ClientRectangle.Height - 20
						));
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
					e.Graphics.DrawImage(backgroundImage, this.node.thumbnailPictureBox.ClientRectangle);

					return;
				}

				Image image;
				// The card image is loaded once and cached in node.ThumbnailImage, and only when
				// there is no thumbnail text. The category's chosen thumbnail card wins, otherwise
				// the first card in the list is used. A failed load falls back to the no-image
				// resource, so later paints skip this block.
				if (node.CategoryData.ThumbnailText == string.Empty && node.ThumbnailImage == null) {
					image = null;
					if (this.node.CategoryData.ThumbnailNameCardData != null) {

						image = this.mainForm.CurrentNameCardDatabaseModel.GetFrontImage(
							this.node.CategoryData.ThumbnailNameCardData
						);
						if (image != null) {
							// Both 180 and 270 degree cards are turned by 180 degrees, so 270 is
							// shown the same way as 180 rather than as a quarter turn.
							if (this.node.CategoryData.ThumbnailNameCardData.FrontImageAngle == 180 || this.node.CategoryData.ThumbnailNameCardData.FrontImageAngle == 270) {
								image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
							}
						}
					} else if (this.node.CategoryData.Count > 0) {
						image = this.mainForm.CurrentNameCardDatabaseModel.GetFrontImage(this.node.CategoryData.NameCardList[0]);
						if (image != null) {
							if(this.node.CategoryData.NameCardList[0].FrontImageAngle == 180 || this.node.CategoryData.NameCardList[0].FrontImageAngle == 270) {
								image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
							}
						}
					}
					if (image == null) {
						image = Resources.thumbnail_noimage;
					}
					node.ThumbnailImage = image;
				}

				// The third argument here is one third of the frame image's height, not a fixed
				// margin like the other DrawBackgroundImage calls.
				GraphicsUtil.DrawBackgroundImage(e.Graphics, imageCardBackGround, this.node.thumbnailPictureBox.ClientRectangle, imageCardBackGround.Height / 3);

				// The card image or text is drawn 6 px inside the frame on each side;
				// node_SizeChanged keeps the same 12 px allowance when it fits the box to the
				// 91:55 aspect ratio.
				Rectangle imageClantRect = new Rectangle(
					this.node.thumbnailPictureBox.ClientRectangle.X + 6,
					this.node.thumbnailPictureBox.ClientRectangle.Y + 6,
					this.node.thumbnailPictureBox.ClientRectangle.Width - 12,
					this.node.thumbnailPictureBox.ClientRectangle.Height - 12
					);
				if (node.ThumbnailImage != null) {
					e.Graphics.DrawImage(node.ThumbnailImage, imageClantRect);

					if (node.CategoryKind == CategoryKind.MyList) {
						if (node.CategoryData.MyListData != null) {
							Color? mylistColor = node.CategoryData.MyListData.Color;
							if (mylistColor != null) {
								// Badge side is Width / 60 * 16 in integer steps. A 108 px image
								// area gives 16 px, 120 px gives 32 px, and anything under 60 px
								// gives 0, so no badge is visible. The badge sits 4 px in from the
								// bottom-right corner.
								Rectangle dotRectangle = new Rectangle(0, 0, imageClantRect.Width / 60 * 16, imageClantRect.Width / 60 * 16);
								dotRectangle.X = imageClantRect.X + imageClantRect.Width - dotRectangle.Width - 4;
								dotRectangle.Y = imageClantRect.Y + imageClantRect.Height - dotRectangle.Height - 4;
								System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
								float eX = dotRectangle.X;
								float eY = dotRectangle.Y;
								float eWidth = dotRectangle.Width;
								float eHeight = dotRectangle.Height;
								// Corner radius is side / 16 capped at 8, in integer division: a
								// 16 px badge gets radius 1 and a 32 px badge gets radius 2.
								float eRadius = Math.Min(dotRectangle.Width / 16, 8);
								// Multiplying the radius by this factor gives the Bezier
								// control-point offset that makes each cubic curve approximate a
								// quarter circle, so the four curves and four lines trace a
								// rounded square.
								float cornorDelta = (float)(0.5522847466666668 * eRadius);
								path.StartFigure();
								path.AddBezier(eX, eY + eRadius, eX, eY + eRadius - cornorDelta, eX + eRadius - cornorDelta, eY, eX + eRadius, eY);
								path.AddLine(eX + eRadius, eY, eX + eWidth - eRadius, eY);
								path.AddBezier(eX + eWidth - eRadius, eY, eX + eWidth - eRadius + cornorDelta, eY, eX + eWidth, eY + eRadius - cornorDelta, eX + eWidth, eY + eRadius);
								path.AddLine(eX + eWidth, eY + eRadius, eX + eWidth, eY + eHeight - eRadius);
								path.AddBezier(eX + eWidth, eY + eHeight - eRadius, eX + eWidth, eY + eHeight - eRadius + cornorDelta, eX + eWidth - eRadius + cornorDelta, eY + eHeight, eX + eWidth - eRadius, eY + eHeight);
								path.AddLine(eX + eWidth - eRadius, eY + eHeight, eX + eRadius, eY + eHeight);
								path.AddBezier(eX + eRadius, eY + eHeight, eX + eRadius - cornorDelta, eY + eHeight, eX, eY + eHeight - eRadius + cornorDelta, eX, eY + eHeight - eRadius);
								path.AddLine(eX, eY + eHeight - eRadius, eX, eY + eRadius);
								path.CloseFigure();
								e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
								// A 192-alpha white rounded square sits under the icon so the
								// badge reads against any card image. Anti-aliasing is switched on
								// only for this fill and then set back to Default.
								using (SolidBrush brush = new SolidBrush(Color.FromArgb(192, 255, 255, 255))) {
									e.Graphics.FillPath(brush, path);
								}
								e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

								// The colour matrix multiplies each icon channel by the mylist
								// colour's channel over 255, keeping alpha. White icon pixels take
								// on the mylist colour exactly; for a colour of (255, 0, 0) only
								// the red channel survives.
								float r = (float)mylistColor.Value.R / 255;
								float g = (float)mylistColor.Value.G / 255;
								float b = (float)mylistColor.Value.B / 255;
								float[][] colorMatrixElements = {
							new float[] { r, 0, 0, 0, 0},
							new float[] { 0, g, 0, 0, 0},
							new float[] { 0, 0, b, 0, 0},
							new float[] { 0, 0, 0, 1, 0},
							new float[] { 0, 0, 0, 0, 1}
						};

								System.Drawing.Imaging.ImageAttributes imageAtt = new System.Drawing.Imaging.ImageAttributes();
								imageAtt.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrixElements));
								e.Graphics.DrawImage(
									Resources.icon_mylist80,
									dotRectangle,
									0,
									0,
									Resources.icon_mylist80.Width,
									Resources.icon_mylist80.Height,
									System.Drawing.GraphicsUnit.Pixel,
									imageAtt
									);
							}
						}
					}
				} else {
					using (StringFormat sf = new StringFormat()) {
						using (SolidBrush sb = new SolidBrush(node.ForeColor)) {

							sf.Alignment = StringAlignment.Center;
							sf.LineAlignment = StringAlignment.Center;
							sf.Trimming = StringTrimming.None;
							sf.FormatFlags = StringFormatFlags.NoWrap;

							Font font = null;
							// Shrinks the font in 0.25 pt steps from the node's size until the
							// text fits the inner rectangle; for a 9 pt font that is at most 36
							// tries. Fonts that do not fit are disposed straight away, and if none
							// fits, nothing is drawn.
							for (double fontSize = node.Font.Size; 0 < fontSize; fontSize -= 0.25) {
								font = new Font(node.Font.FontFamily, (float)fontSize);
								Size size = TextRenderer.MeasureText(node.CategoryData.ThumbnailText, font);
								if (size.Width <= imageClantRect.Width && size.Height <= imageClantRect.Height) {
									break;
								}
								font.Dispose();
								font = null;
							}
							if (font == null) {
								return;
							}
							e.Graphics.DrawString(node.CategoryData.ThumbnailText, font, sb, imageClantRect, sf);
							font.Dispose();
						}
					}
				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
		/// <summary>
		/// A click selects and focuses the node unless its inline edit box is open, so clicking
		/// inside the edit box does not change the selection.
		/// </summary>
		private void node_Click(object sender, EventArgs e) {
			try {
				if (!node.IsEditing) {
					node.Selected = true;
					node.Focus();
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Clears the pressed look. A double click on the dummy mylist node creates a new mylist,
		/// as the create menu item does.
		/// </summary>
		private void node_DoubleClick(object sender, EventArgs e) {
			try {
				node.Clicked = false;

				if (node.CategoryKind == CategoryKind.MyList && node.CategoryData.IsDummy) {
					this.createMyListToolStripMenuItem_Click(node, new EventArgs());
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}

		}
		/// <summary>
		/// Sets the pressed flag for painting even while editing. A drag start point is recorded
		/// only for a left press on a selectable node; any other button clears it.
		/// </summary>
		private void node_MouseDown(object sender, MouseEventArgs e) {
			try {
				node.Clicked = true;
				if (node.IsEditing) {
					return;
				}
				if (node.Selectable) {
					if (e.Button == MouseButtons.Left) {
						this.mouseDownLocation = e.Location;
					} else {
						this.mouseDownLocation = Point.Empty;
					}
				} else {
					// A node that is not selectable is repainted at once so the pressed look shows
					// immediately.
					node.Refresh();
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Only clears the pressed flag; mouseDownLocation is left as it is.
		/// </summary>
		private void node_MouseUp(object sender, MouseEventArgs e) {
			try {
				node.Clicked = false;
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Starts a drag of this category once the left button has moved at least 5 px on either
		/// axis from the press point. From (10,10), a move to (14,13) does nothing, while a move to
		/// (15,10) starts the drag.
		/// </summary>
		private void node_MouseMove(object sender, MouseEventArgs e) {
			try {
				if (this.mouseDownLocation == Point.Empty) {
					return;
				}
				if (e.Button != MouseButtons.Left) {
					return;
				}
				int deltaX = Math.Abs(this.mouseDownLocation.X - e.X);
				int deltaY = Math.Abs(this.mouseDownLocation.Y - e.Y);
				if (deltaX < 5 && deltaY < 5) {
					return;
				}
				// A drag is not a click, so the pressed look is dropped before the drag image is
				// rendered.
				node.Clicked = false;

				// Renders the base panel and its visible children into an ARGB bitmap that serves
				// as the drag image shown under the cursor.
				Bitmap bmp = new Bitmap(
					this.node.basePanel.Width,
					this.node.basePanel.Height,
					System.Drawing.Imaging.PixelFormat.Format32bppArgb
				);
				Size newSize = this.CalcSize(
					new Size(
						this.node.basePanel.Width,
						this.node.basePanel.Height
					),
					this.node.imageList.ImageSize.Width,
					this.node.imageList.ImageSize.Height
				);
				// Non-label children are painted first and labels are drawn afterwards with
				// TextRenderer, so text ends up on top. Each translate is reversed after its
				// control is drawn.
				using (Graphics gra = Graphics.FromImage(bmp)) {
					gra.PageUnit = GraphicsUnit.Pixel;
					node.DoInvokePaint(this.node.basePanel, new PaintEventArgs(gra, this.node.basePanel.ClientRectangle));
					foreach (Control control in this.node.basePanel.Controls) {
						if (control.Visible == true && !(control is System.Windows.Forms.Label)) {
							gra.TranslateTransform(control.Location.X, control.Location.Y);
							node.DoInvokePaint(control, new PaintEventArgs(gra, control.ClientRectangle));
							gra.TranslateTransform(control.Location.X * -1, control.Location.Y * -1);
						}
					}
					foreach (Control control in this.node.basePanel.Controls) {
						if (control.Visible == true && control is System.Windows.Forms.Label) {
							gra.TranslateTransform(control.Location.X, control.Location.Y);
							TextRenderer.DrawText(
								gra,
								control.Text,
								control.Font,
								control.Bounds,
								control.ForeColor,
								TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
								);
							gra.TranslateTransform(control.Location.X * -1, control.Location.Y * -1);
						}
					}
				}
				// When the image list's size is smaller than the bitmap in either direction, the
				// drag image is scaled down to fit that size with CalcSize. Otherwise the image
				// list takes the bitmap's own size.
				node.imageList.Images.Clear();
				if (this.node.imageList.ImageSize.Width < bmp.Size.Width || this.node.imageList.ImageSize.Height < bmp.Size.Height) {
					node.imageList.ImageSize = newSize;
				} else {
					node.imageList.ImageSize = bmp.Size;
				}
				node.imageList.Images.Add(bmp);
				// The hot spot is the press point, so the drag image keeps the same offset from
				// the cursor that the press had inside the node.
				ComCtl32.ImageList_BeginDrag(node.imageList.Handle, 0, this.mouseDownLocation.X, this.mouseDownLocation.Y);
				// DoDragDrop does not return until the drag ends with a drop or a cancel, so
				// EndDrag and the bitmap's Dispose run only after the whole drag is finished.
				node.DoDragDrop(this.node.CategoryData, DragDropEffects.All);
				ComCtl32.ImageList_EndDrag();
				bmp.Dispose();
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		private void node_MouseLeave(object sender, EventArgs e) {
			try {
				this.node.MouseOverFlag = false;
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Marks this node as hovered and clears the flag on every sibling node, so at most one
		/// node in the parent shows hover even if a MouseLeave was missed.
		/// </summary>
		private void node_MouseEnter(object sender, EventArgs e) {
			try {
				this.node.MouseOverFlag = true;

				if (node.Parent != null) {
					foreach (Control control in node.Parent.Controls) {
						if (control != node && control is CategoryThumbnailNode) {
							((CategoryThumbnailNode)control).MouseOverFlag = false;
						}
					}
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Scales a size to fit inside the image-list box while keeping its aspect ratio, by
		/// limiting whichever side is relatively larger. With 120x150 into 100x100, 100/100 = 1 is
		/// at most 150/120 = 1.25, so ratio = 100/150 and the result is 80x100. Results are
		/// truncated to int.
		/// </summary>
		public Size CalcSize(Size bmp, double imageListWidth, double imageListHeight) {
			double ratio;

			double bmpWidth = bmp.Width;
			double bmpHeight = bmp.Height;

			if (imageListHeight / imageListWidth <= (bmpHeight / bmpWidth)) {
				ratio = imageListHeight / bmpHeight;
			} else {
				ratio = imageListWidth / bmpWidth;
			}

			int width = (int)(bmpWidth * ratio);
			int height = (int)(bmpHeight * ratio);

			return new Size(width, height);
		}

		/// <summary>
		/// Clears the pressed look and shows the drag image over the desktop window at the cursor's
		/// screen position; DragOver and QueryContinueDrag then move it.
		/// </summary>
		private void node_DragEnter(object sender, DragEventArgs e) {
			try {
				node.Clicked = false;
				IntPtr hDeskWnd = User32.GetDesktopWindow();
				ComCtl32.ImageList_DragEnter(
					hDeskWnd,
					Cursor.Position.X,
					Cursor.Position.Y
				);
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Leaving a node clears drop feedback on all sibling nodes, not just this one.
		/// </summary>
		private void node_DragLeave(object sender, EventArgs e) {
			try {
				this.ClearDraggingDestinationFeedback();
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// 挿入位置を示すフラグを外す
		/// </summary>
		private void ClearDraggingDestinationFeedback() {
			// node.Parent here is the field's parent; inside the loop body, node is the local
			// sibling variable that shadows the field.
			foreach (Control control in node.Parent.Controls) {
				CategoryThumbnailNode node = control as CategoryThumbnailNode;
				if (node != null) {
					node.DraggingDestinationFeedback = DraggingDestinationFeedback.None;
				}
			}
		}
		/// <summary>
		/// Runs again and again while something is dragged over this node. It moves the drag image,
		/// picks the allowed effect and sets the drop feedback that the paint handlers draw.
		/// </summary>
		private void node_DragOver(object sender, DragEventArgs e) {
			try {
				node.Clicked = false;
				ComCtl32.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);

				bool hasDropNameCardData = e.Data.GetDataPresent(typeof(List<NameCardData>));
				bool hasDropCategoryData = e.Data.GetDataPresent(typeof(CategoryData));
				bool dropMyList = false;

				#region もし，名刺データでもなく，カテゴリーデータでもなかったら，Effectを殺して終了

				// Only a name card list or a CategoryData can be dropped; any other data is
				// refused.
				if (hasDropNameCardData == false && hasDropCategoryData == false) {
					e.Effect = DragDropEffects.None;
					return;
				}

				#endregion

				// Drops are refused with no database open, and also while a database is loading
				// unless its device is Caracal.
				if (this.mainForm.CurrentNameCardDatabaseModel == null
					|| (this.mainForm.CurrentNameCardDatabaseModel.DeviceId != DeviceIds.Caracal && this.mainForm.CurrentNameCardDatabaseModel.IsLoading)) {
					e.Effect = DragDropEffects.None;
					return;
				}

				#region もし，カテゴリーデータだったら Categoryを取り出して，同じカテゴリか判定

				// Dropping a category onto itself is detected by comparing five display fields
				// rather than references. A CoyoteGroup node still accepts itself at its outer
				// thirds, which reorders it; every other kind refuses.
				if (hasDropCategoryData) {
					CategoryData dropCategoryData = e.Data.GetData(typeof(CategoryData)) as CategoryData;
					if (dropCategoryData.GroupingKey == this.node.CategoryData.GroupingKey
						&& dropCategoryData.DisplayName == node.CategoryData.DisplayName
						&& dropCategoryData.LabelText == node.CategoryData.LabelText
						&& dropCategoryData.ThumbnailText == node.CategoryData.ThumbnailText
						&& dropCategoryData.SummaryText == node.CategoryData.SummaryText
					) {
						if (node.CategoryKind == CategoryKind.CoyoteGroup) {
							Point currentLocation = new Point(e.X, e.Y);
							currentLocation = node.PointToClient(currentLocation);
							bool isBeforeHalf = currentLocation.X <= node.Width / 3;
							bool isAfterHalf = currentLocation.X >= (node.Width / 3) * 2;
							bool isHalf = !isBeforeHalf && !isAfterHalf;
							if (isHalf) {
								e.Effect = DragDropEffects.None;
								return;
							}
						} else {
							e.Effect = DragDropEffects.None;
							return;
						}
					}
					// The dragged category counts as a mylist only when it has mylist data with a
					// non-empty GroupId; only such a drop can reorder mylists.
					if (dropCategoryData.MyListData != null && !string.IsNullOrEmpty(dropCategoryData.MyListData.GroupId)) {
						dropMyList = true;
					}
				}

				#endregion

				// Company, create time, contact time and Coyote create time nodes accept any drop
				// as a Copy that imports into them.
				if (node.CategoryKind == CategoryKind.CompanyName || node.CategoryKind == CategoryKind.CreateTime || node.CategoryKind == CategoryKind.ContactTime || node.CategoryKind == CategoryKind.CoyoteCreateTime) {
					e.Effect = DragDropEffects.Copy;
					node.DraggingDestinationFeedback = DraggingDestinationFeedback.ImportToSelf;
				} else if (node.CategoryKind == CategoryKind.MyList || node.CategoryKind == CategoryKind.CoyoteGroup) {
					// The node's width is split into thirds with integer division. For a width of
					// 113, Width / 3 is 37, so X up to 37 means before, X from 74 means after, and
					// 38 to 73 is the middle.
					e.Effect = DragDropEffects.Copy;
					Point currentLocation = new Point(e.X, e.Y);
					currentLocation = node.PointToClient(currentLocation);
					bool isBeforeHalf = currentLocation.X <= node.Width / 3;
					bool isAfterHalf = currentLocation.X >= (node.Width / 3) * 2;
					bool isHalf = !isBeforeHalf && !isAfterHalf;

					// mylistのとき
					if (node.CategoryKind == CategoryKind.MyList) {
						// On a mylist node, insert markers appear only when a real mylist is
						// dragged to an outer third of a non-dummy node. Name cards, the dummy
						// node, a middle drop or a non-mylist category all import.
						if (isHalf == true || hasDropNameCardData == true || node.CategoryData.IsDummy == true || !dropMyList) {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.ImportToSelf;
						} else if (isBeforeHalf) {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToPrev;
						} else {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToNext;
						}
					}
					//coyoteのとき
					if (node.CategoryKind == CategoryKind.CoyoteGroup) {
						// Coyote group nodes import on the middle third and otherwise show an
						// insert-before or insert-after marker, whatever is dragged.
						if (isHalf == true) {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.ImportToSelf;
						} else if (isBeforeHalf) {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToPrev;
						} else {
							node.DraggingDestinationFeedback = DraggingDestinationFeedback.InsertToNext;
						}
					}
				} else {
					e.Effect = DragDropEffects.None;
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Performs the drop that DragOver allowed. Depending on the target node's kind, it changes
		/// the cards' company, date or Coyote position, adds them to a mylist, or reorders mylists,
		/// and then reloads the main form.
		/// </summary>
		private void node_DragDrop(object sender, DragEventArgs e) {
			try {
				// Feedback is cleared and the drag image hidden first, before any popup or dialog
				// can open during the edit.
				this.ClearDraggingDestinationFeedback();
				IntPtr hDeskWnd = User32.GetDesktopWindow();
				ComCtl32.ImageList_DragLeave(hDeskWnd);

				bool hasDropNameCardData = e.Data.GetDataPresent(typeof(List<NameCardData>));
				bool hasDropCategoryData = e.Data.GetDataPresent(typeof(CategoryData));

				#region もし，名刺データでもなく，カテゴリーデータでもなかったら，Effectを殺して終了

				if (hasDropNameCardData == false && hasDropCategoryData == false) {
					e.Effect = DragDropEffects.None;
					return;
				}

				#endregion

				#region 名刺データだったら，

				// A dropped category is turned into a new list holding its cards, so later Add
				// calls on nameCardList do not change the dragged category's own list.
				List<NameCardData> nameCardList = null;
				CategoryData dropCategoryData = null;
				if (hasDropNameCardData) {
					nameCardList = (e.Data.GetData(typeof(List<NameCardData>))) as List<NameCardData>;
				} else {
					dropCategoryData = (e.Data.GetData(typeof(CategoryData))) as CategoryData;
					nameCardList = new List<NameCardData>();
					nameCardList.AddRange(dropCategoryData.NameCardList);
				}
				// The list as it was before conversion is kept, so a failed Coyote save can copy
				// values back from it by NameCardId.
				List<NameCardData> orgNameCardList = nameCardList;
				nameCardList = this.ConvertToOrgList(nameCardList);
				NameCardController nameCardController = new NameCardController(this.mainForm);

				switch (node.CategoryKind) {
					case CategoryKind.CompanyName:

						//会社名変更
						string orgCompanyName = node.CategoryData.CompanyName;
						string orgCompanyNameKana = node.CategoryData.CompanyNameKana;
						if (nameCardController.EditCompanyName(this.mainForm.CurrentNameCardDatabaseModel, nameCardList, orgCompanyName, orgCompanyNameKana) == ProcessResult.Success) {
							this.mainForm.ReloadContents();
						} else {
							this.mainForm.ReloadContents();
						}
						break;
					case CategoryKind.CreateTime:
					case CategoryKind.CoyoteCreateTime:
						// The target's first card supplies the date. A non-empty value reformatted
						// to yyyyMMdd gets " 000000" appended, giving "yyyyMMdd 000000"; an empty
						// result stays empty.
						string createTime = node.CategoryData.NameCardList[0].CreateTime;
						createTime = DateUtil.ChangeFormat(createTime, "yyyyMMdd");
						if (createTime.Length > 0) {
							createTime += " 000000";
						}
						if (nameCardController.EditCreateTime(this.mainForm.CurrentNameCardDatabaseModel, nameCardList, createTime) == ProcessResult.Success) {
							this.mainForm.ReloadContents();
						} else {
							this.mainForm.ReloadContents();
						}
						break;
					case CategoryKind.ContactTime:
						string contactTime = node.CategoryData.NameCardList[0].ContactTime;
						contactTime = DateUtil.ChangeFormat(contactTime, "yyyyMMdd");
						if (contactTime.Length > 0) {
							contactTime += " 000000";
						}
						if (nameCardController.EditContactTime(this.mainForm.CurrentNameCardDatabaseModel, nameCardList, contactTime) == ProcessResult.Success) {
							this.mainForm.ReloadContents();
						} else {
							this.mainForm.ReloadContents();
						}
						break;
					case CategoryKind.CoyoteGroup:
						// These variables are declared in this case but shared by the whole
						// switch, so the MyList case below assigns them again instead of declaring
						// its own.
						Point currentLocation = new Point(e.X, e.Y);
						currentLocation = node.PointToClient(currentLocation);
						bool isBeforeHalf = currentLocation.X <= node.Width / 3;
						bool isAfterHalf = currentLocation.X >= (node.Width / 3) * 2;
						bool isHalf = !isBeforeHalf && !isAfterHalf;

						#region もし，真ん中にdropしたら，インデックスを一律に変更する
						// A middle drop gives all cards the target's row, sub and group indexes in
						// one controller call and reloads whatever the result.
						if (isHalf) {
							int rowIndex = node.CategoryData.CoyoteRowIndex;
							int subIndex = node.CategoryData.CoyoteSubIndex;
							int groupIndex = node.CategoryData.CoyoteGroupIndex;

							if ((
								nameCardController.EditCoyoteGroup(
									this.mainForm.CurrentNameCardDatabaseModel,
									nameCardList,
									rowIndex,
									subIndex,
									groupIndex
								)) == ProcessResult.Success) {
								this.mainForm.ReloadContents();
							} else {
								this.mainForm.ReloadContents();
							}
							break;
						}
						#endregion

						#region プラマイ丸めにはなるが、汎用性を確保パターン
						// An edge drop picks the pair of nodes around the gap: (previous, this)
						// before, or (this, next) after. A missing neighbour, or a hidden next one
						// such as the hidden dummy Coyote node, is given -1 for every index.
						CategoryThumbnailNode node1;
						CategoryThumbnailNode node2;

						if (isBeforeHalf) {
							node1 = this.node.PrevNode;
							node2 = this.node;
						} else {
							node1 = this.node;
							node2 = this.node.NextNode;
						}
						int row1;
						int sub1;
						int group1;
						if (node1 == null) {
							row1 = -1;
							sub1 = -1;
							group1 = -1;
						} else {
							row1 = node1.CategoryData.CoyoteRowIndex;
							sub1 = node1.CategoryData.CoyoteSubIndex;
							group1 = node1.CategoryData.CoyoteGroupIndex;
						}
						int row2;
						int sub2;
						int group2;
						if (node2 == null || node2.Visible == false) {
							row2 = -1;
							sub2 = -1;
							group2 = -1;
						} else {
							row2 = node2.CategoryData.CoyoteRowIndex;
							sub2 = node2.CategoryData.CoyoteSubIndex;
							group2 = node2.CategoryData.CoyoteGroupIndex;
						}

						// When both neighbours share a sub index, the cards go right after node1
						// at group1 + 1. Every following node in that sub has its cards' group
						// raised by one and added to the list so they are saved together. With
						// group1 = 2, the dropped cards get 3, node2's go from 3 to 4 and the next
						// node's from 4 to 5.
						if (sub1 == sub2) {
							foreach (NameCardData n in nameCardList) {
								n.CoyoteRowIndex = row1;
								n.CoyoteSubIndex = sub1;
								n.CoyoteGroupIndex = group1 + 1;
							}
							while (node2 != null && node2.CategoryData.CoyoteSubIndex == sub1) {
								foreach (NameCardData n in node2.CategoryData.NameCardList) {
									bool exists = false;
									// A card already in the list is neither shifted nor added
									// again, which keeps the dropped cards' new group indexes as
									// set above.
									foreach (NameCardData n2 in nameCardList) {
										if (n.NameCardId == n2.NameCardId) {
											exists = true;
											break;
										}
									}
									if (!exists) {
										n.CoyoteGroupIndex++;
										nameCardList.Add(n);
									}
								}
								node2 = node2.NextNode;
							}
						} else if (row1 < 0 && row2 == 0 && group2 == 1) {
							// Dropping in front of the very first node (row 0, group 1) takes over
							// its position and shifts every node in row 0 one group up.
							foreach (NameCardData n in nameCardList) {
								n.CoyoteRowIndex = row2;
								n.CoyoteSubIndex = sub2;
								n.CoyoteGroupIndex = group2;
							}
							while (node2 != null && node2.CategoryData.CoyoteRowIndex == row2) {
								foreach (NameCardData n in node2.CategoryData.NameCardList) {
									bool exists = false;
									foreach (NameCardData n2 in nameCardList) {
										if (n.NameCardId == n2.NameCardId) {
											exists = true;
											break;
										}
									}
									if (!exists) {
										n.CoyoteGroupIndex++;
										nameCardList.Add(n);
									}
								}
								node2 = node2.NextNode;
							}

						} else {
							// At the end of the list after row 36, the cards are appended after
							// node1 without asking: for models before version 2 on any sub, and
							// for version 2 or later only when sub1 is 72.
							if (row2 < 0 && row1 == 36 && !this.mainForm.CurrentNameCardDatabaseModel.IsCoyoteVer2OrLater) {
								foreach (NameCardData n in nameCardList) {
									n.CoyoteRowIndex = row1;
									n.CoyoteSubIndex = sub1;
									n.CoyoteGroupIndex = group1 + 1;
								}
							} else if (row2 < 0 && row1 == 36 && sub1 == 72 && this.mainForm.CurrentNameCardDatabaseModel.IsCoyoteVer2OrLater) {
								foreach (NameCardData n in nameCardList) {
									n.CoyoteRowIndex = row1;
									n.CoyoteSubIndex = sub1;
									n.CoyoteGroupIndex = group1 + 1;
								}
							} else {
								// Otherwise the user picks a target: models before version 2
								// choose a row, version 2 or later choose a sub index. The dialog
								// is given node1's index and node2's index plus one when node2
								// exists.
								if (this.mainForm.CurrentNameCardDatabaseModel.IsCoyoteVer2OrLater == false) {
									using (SelectCategoryRowIndexPopup popup = new SelectCategoryRowIndexPopup()) {
										popup.LanguageMode = this.mainForm.CurrentNameCardDatabaseModel.LanguageMode;
										popup.FromRowIndex = row1;
										popup.ToRowIndex = row2;
										if (row2 >= 0) {
											popup.ToRowIndex += 1;
										}
										// The drag is marked as having no effect and the cursor
										// reset before the modal dialog opens. A cancel or a
										// negative pick breaks out of the switch, so nothing is
										// saved and nothing is reloaded.
										e.Effect = DragDropEffects.None;
										Cursor.Current = Cursors.Default;
										if (popup.ShowDialog(this.mainForm) != DialogResult.OK || popup.SelectedRowIndex < 0) {
											break;
										}
										int newRowIndex = popup.SelectedRowIndex;

										// With no next node, or a pick before node2's row, the
										// cards are added at the end of the chosen row. Their
										// group is one more than the highest group among non-dummy
										// nodes in that row, or 1 for an empty row; groups 1, 2
										// and 4 give 5.
										if (row2 < 0 || newRowIndex < row2) {
											int newGroupIndex = 1;
											foreach (Control control in node.Parent.Controls) {
												CategoryThumbnailNode n = control as CategoryThumbnailNode;
												if ((n != null)
													&& !n.CategoryData.IsDummy
													&& n.CategoryData.CoyoteRowIndex == newRowIndex
													&& newGroupIndex <= n.CategoryData.CoyoteGroupIndex) {
													newGroupIndex = n.CategoryData.CoyoteGroupIndex + 1;
												}
											}
											foreach (NameCardData n in nameCardList) {
												n.CoyoteRowIndex = newRowIndex;
												n.CoyoteGroupIndex = newGroupIndex;
											}
										} else {
											// Otherwise the cards become group 1 of the chosen
											// row. node2 and the nodes after it in that row are
											// shifted up by one and added to the save list. If
											// node2 is not in that row, nothing is shifted.
											foreach (NameCardData n in nameCardList) {
												// Listとの併せに
												n.CoyoteRowIndex = newRowIndex;
												n.CoyoteGroupIndex = 1;
											}
											while (node2 != null && node2.CategoryData.CoyoteRowIndex == newRowIndex) {
												// こっちは併せ
												foreach (NameCardData n in node2.CategoryData.NameCardList) {
													bool exists = false;
													foreach (NameCardData n2 in nameCardList) {
														if (n.NameCardId == n2.NameCardId) {
															exists = true;
															break;
														}
													}
													if (!exists) {
														n.CoyoteGroupIndex++;
														nameCardList.Add(n);
													}
												}
												node2 = node2.NextNode;
											}
										}
									}
								} else {
									using (SelectCategorySubIndexPopup popup = new SelectCategorySubIndexPopup()) {
										popup.LanguageMode = this.mainForm.CurrentNameCardDatabaseModel.LanguageMode;
										popup.FromSubIndex = sub1;
										popup.ToSubIndex = sub2;
										if (sub2 >= 0) {
											popup.ToSubIndex += 1;
										}
										e.Effect = DragDropEffects.None;
										Cursor.Current = Cursors.Default;
										if (popup.ShowDialog(this.mainForm) != DialogResult.OK || popup.SelectedSubIndex < 0) {
											break;
										}
										int newSubIndex = popup.SelectedSubIndex;
										if (sub2 < 0 || newSubIndex < sub2) {
											int newGroupIndex = 1;
											foreach (Control control in node.Parent.Controls) {
												CategoryThumbnailNode n = control as CategoryThumbnailNode;
												if ((n != null)
													&& !n.CategoryData.IsDummy
													&& n.CategoryData.CoyoteSubIndex == newSubIndex
													&& newGroupIndex <= n.CategoryData.CoyoteGroupIndex) {
													newGroupIndex = n.CategoryData.CoyoteGroupIndex + 1;
												}
											}
											foreach (NameCardData n in nameCardList) {
												n.CoyoteSubIndex = newSubIndex;
												n.CoyoteGroupIndex = newGroupIndex;
											}
										} else {
											foreach (NameCardData n in nameCardList) {
												// Listとの併せに
												n.CoyoteSubIndex = newSubIndex;
												n.CoyoteGroupIndex = 1;
											}
											while (node2 != null && node2.CategoryData.CoyoteSubIndex == newSubIndex) {
												// こっちは併せ
												foreach (NameCardData n in node2.CategoryData.NameCardList) {
													bool exists = false;
													foreach (NameCardData n2 in nameCardList) {
														if (n.NameCardId == n2.NameCardId) {
															exists = true;
															break;
														}
													}
													if (!exists) {
														n.CoyoteGroupIndex++;
														nameCardList.Add(n);
													}
												}
												node2 = node2.NextNode;
											}
										}
									}
								}
							}
						}
						// Every card to save is first marked as classified. The save then runs on
						// the progress dialog's background worker with a marquee bar and no cancel
						// button, so the edit cannot be stopped halfway.
						using (ProgressPopup frmProgress = new ProgressPopup()) {

							foreach (NameCardData nameCardData in nameCardList) {
								nameCardData.IsCoyoteGroupClassified = true;
							}
							frmProgress.ProgressBarStyle = ProgressBarStyle.Marquee;
							frmProgress.cancelButton.Visible = false;
							frmProgress.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.EditNameCardListInBackground);
							frmProgress.Argument = new object[] { nameCardList, nameCardController };
							frmProgress.SummaryMessage = "カテゴリを更新中．．．";
							frmProgress.ShowDialog(this.mainForm);
							// A worker exception is raised again here wrapped with the original as
							// its inner exception, and it ends up in the popup at the bottom of
							// this method.
							if (frmProgress.Error != null) {
								throw new Exception("バックグラウンド処理で例外発生", frmProgress.Error);
							}

							// A false result undoes the in-memory changes: each card in the save
							// list takes back the values of the entry with the same NameCardId in
							// the list kept before conversion. Then the form reloads.
							if ((bool)frmProgress.Result == false) {
								//もし更新トランザクション異常終了だったら、元に戻す
								foreach (NameCardData tmpNameCardData in nameCardList) {
									foreach (NameCardData orgNameCardData in orgNameCardList) {
										if (tmpNameCardData.NameCardId == orgNameCardData.NameCardId) {
											tmpNameCardData.CopyFrom(orgNameCardData);
											break;
										}
									}
								}
								this.mainForm.ReloadContents();
								return;
							}
						}
						this.mainForm.ReloadContents();
						break;
						#endregion
					case CategoryKind.MyList:

						Point location = new Point(e.X, e.Y);
						location = node.PointToClient(location);
						// The thirds split works as in DragOver: the middle third adds cards, the
						// outer thirds reorder mylists.
						isBeforeHalf = location.X <= node.Width / 3;
						isAfterHalf = location.X >= (node.Width / 3) * 2;
						isHalf = !isBeforeHalf && !isAfterHalf;

						#region もし，真ん中に名刺データがdropされたら，mylistに追加する
						// Adding to a mylist covers a middle drop, dropped name cards, the dummy
						// node, and a dragged category that is not a mylist. Only when a real
						// mylist is dragged to an outer third of a real mylist node is it a
						// reorder instead.
						if (isHalf || hasDropNameCardData || this.node.CategoryData.IsDummy
							|| dropCategoryData.MyListData == null || string.IsNullOrEmpty(dropCategoryData.MyListData.GroupId)) {

							GroupMasterData mylistData = null;
							// Dropping on the dummy node first creates a mylist. If creation
							// returns null, the drop ends with no change and no reload.
							if (this.node.CategoryData.IsDummy) {
								// マイリストの場合

								GroupMasterController groupMasterController = new GroupMasterController(this.mainForm, GroupKind.MyList);
								mylistData = groupMasterController.AddGroup(this.mainForm.CurrentNameCardDatabaseModel, null, null);
								if (mylistData == null) {
									return;
								}
								this.node.CategoryData.MyListData = mylistData;

							}
							nameCardController.EditMyListRelation(this.mainForm.CurrentNameCardDatabaseModel, nameCardList, this.node.CategoryData.MyListData);

							if (mylistData != null) {
								// After the reload, the node holding the new mylist is found by
								// GroupId, focused and put into inline editing so the user can
								// name it at once. Inside the loop, node is the local variable,
								// not the field.
								CategoryThumbnailContainer nodeContainer = node.Parent as CategoryThumbnailContainer;
								this.mainForm.ReloadContents();

								foreach (Control control in nodeContainer.Controls) {
									CategoryThumbnailNode node = control as CategoryThumbnailNode;
									if (node.CategoryData.MyListData != null && node.CategoryData.MyListData.GroupId == mylistData.GroupId) {
										nodeContainer.SetFocus(node, true);
										node.BeginEdit();
										break;
									}
								}
							} else {
								CategoryThumbnailContainer nodeContainer = node.Parent as CategoryThumbnailContainer;
								this.mainForm.ReloadContents();

								foreach (Control control in nodeContainer.Controls) {
									CategoryThumbnailNode node = control as CategoryThumbnailNode;
									// this.node is written out here because node in this loop is
									// the local sibling; this branch only moves focus back to the
									// target mylist after the reload.
									if (node.CategoryData.MyListData != null && node.CategoryData.MyListData.GroupId == this.node.CategoryData.MyListData.GroupId) {
										nodeContainer.SetFocus(node, true);
										break;
									}
								}
							}
						} else {

							// Rebuilds the mylist order by walking the parent's controls from last
							// to first. The dummy node and the dragged mylist are skipped, and the
							// dragged one is put back just before or just after the target
							// according to the drop side.
							List<GroupMasterData> groups = new List<GroupMasterData>();
							for (int i = node.Parent.Controls.Count - 1; i >= 0; i--) {
								Control tmpControl = node.Parent.Controls[i];
								CategoryThumbnailNode tmpNode = tmpControl as CategoryThumbnailNode;
								if (tmpNode != null &&
									(dropCategoryData.MyListData != null) && (tmpNode.CategoryData.IsDummy == false) && (tmpNode.CategoryData.MyListData.GroupId != dropCategoryData.MyListData.GroupId)) {

									if (tmpNode.CategoryData.MyListData.GroupId == node.CategoryData.MyListData.GroupId) {
										if (isBeforeHalf) { // 前
											groups.Add(dropCategoryData.MyListData);
											groups.Add(tmpNode.CategoryData.MyListData);
										} else { // 後
											groups.Add(tmpNode.CategoryData.MyListData);
											groups.Add(dropCategoryData.MyListData);
										}
									} else {
										groups.Add(tmpNode.CategoryData.MyListData);
									}

								}
							}

							// DisplayOrder is renumbered 1, 2, 3, … in the order the groups were
							// collected, the reverse of the parent's Controls order.
							int displayOrder = 1;
							foreach (GroupMasterData data in groups) {
								data.DisplayOrder = displayOrder;
								displayOrder++;
							}

							// The reorder is saved in one transaction: any exception rolls back
							// and is rethrown to the popup handler, so no partial order is
							// committed.
							this.mainForm.CurrentNameCardDatabaseModel.Begin();
							try {
								this.mainForm.CurrentNameCardDatabaseModel.EditGroup(GroupKind.MyList, groups);
								this.mainForm.CurrentNameCardDatabaseModel.Commit();
							} catch {
								this.mainForm.CurrentNameCardDatabaseModel.Rollback();
								throw;
							}

							this.mainForm.ReloadContents();

						}

						#endregion

						break;

					default:
						e.Effect = DragDropEffects.None;
						break;
				}

				#endregion

			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Runs on the progress dialog's worker thread. It unpacks the card list and controller in
		/// the order the drop handler packed them and stores true only when the controller returns
		/// Success.
		/// </summary>
		private void EditNameCardListInBackground(object sender, System.ComponentModel.DoWorkEventArgs e) {
			object[] args = e.Argument as object[];
			List<NameCardData> nameCardList = args[0] as List<NameCardData>;
			NameCardController nameCardController = args[1] as NameCardController;

			if (nameCardController.EditNameCardList(nameCardList, this.mainForm.CurrentNameCardDatabaseModel) == ProcessResult.Success) {
				e.Result = true;
			} else {
				e.Result = false;
			}
		}

		/// <summary>
		/// Keeps the drag image under the cursor and cancels the drag on Escape or when the right
		/// mouse button is pressed, which is bit 2 of KeyState.
		/// </summary>
		private void node_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			try {
				ComCtl32.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);
				if (e.EscapePressed || (e.KeyState & 2) == 2) {
					e.Action = DragAction.Cancel;
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Sets the focused node in the container, gives the container keyboard focus, then sets
		/// the node again, so the menu acts on the node it was opened from.
		/// </summary>
		private void contextMenuStrip_Opened(object sender, EventArgs e) {
			try {
				this.mainForm.categoryThumbnailContainer.SetFocus(this.node, true);
				this.mainForm.categoryThumbnailContainer.Focus();
				this.mainForm.categoryThumbnailContainer.SetFocus(this.node, true);
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Besides moving focus like Opened, decides which menu items show. Dummy nodes hide cut,
		/// copy, paste and delete. Cut, copy and paste are enabled from the handler's CanCut,
		/// CanCopy and CanPaste.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, EventArgs e) {
			try {
				this.mainForm.categoryThumbnailContainer.SetFocus(this.node, true);
				this.mainForm.categoryThumbnailContainer.Focus();
				this.mainForm.categoryThumbnailContainer.SetFocus(this.node, true);


				bool isDummy = this.node.CategoryData.IsDummy;
				IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
				bool clipboardHasNameCard = dataObject.GetDataPresent(typeof(List<NameCardData>));
				bool clipboardHasCategory = dataObject.GetDataPresent(typeof(CategoryData));

				DeviceIds deviceId = DeviceIds.Unknown;
				if (this.mainForm.CurrentNameCardDatabaseModel != null) {
					deviceId = this.mainForm.CurrentNameCardDatabaseModel.DeviceId;
				}

				bool isCaracal = (this.mainForm.CurrentNameCardDatabaseModel != null && (this.mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Caracal || this.mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Catseye3));

				this.node.editCompanyNameToolStripMenuItem.Visible = (node.CategoryKind == CategoryKind.CompanyName);

				this.node.cutToolStripMenuItem.Visible = !isDummy;
				this.node.cutToolStripMenuItem.Enabled = this.CanCut;

				this.node.copyToolStripMenuItem.Visible = !isDummy;
				this.node.copyToolStripMenuItem.Enabled = this.CanCopy;

				// Paste is hidden on UpdateTime nodes as well as on the dummy node.
				this.node.pasteToolStripMenuItem.Visible = (!isDummy) && (node.CategoryKind != CategoryKind.UpdateTime);
				this.node.pasteToolStripMenuItem.Enabled = this.CanPaste;

				this.node.deleteToolStripMenuItem.Visible = !isDummy;
				this.node.deleteToolStripMenuItem.Enabled = true;


				this.node.createMyListToolStripMenuItem.Visible = (node.CategoryKind == CategoryKind.MyList);
				this.node.createMyListToolStripMenuItem.Enabled = true;

				this.node.editMyListToolStripMenuItem.Visible = (!isDummy && node.CategoryKind == CategoryKind.MyList);
				this.node.editMyListToolStripMenuItem.Enabled = true;

				this.node.autoGroupClassifyToolStripMenuItem.Visible = (this.node.CategoryKind == CategoryKind.CoyoteGroup);
				this.node.autoGroupClassifyToolStripMenuItem.Enabled = this.node.CategoryData.Count > 0;

				// The colour submenu appears only on non-dummy mylist nodes, and only when the
				// open database's device is Caracal or Catseye3.
				this.node.changeMylistColorToolStripMenuItem.Visible = (isDummy || node.CategoryKind != CategoryKind.MyList ? false : isCaracal);
				this.node.editMyListToolStripMenuItem.Enabled = true;

				#region マイリストの色に一致する色変更メニューにチェックを付ける
				// The colour item whose Tag string equals the mylist's colour code is checked and
				// the others unchecked. With no colour code the check marks are left as they were.
				if (node.CategoryKind == CategoryKind.MyList) {
					if (node.CategoryData.MyListData != null) {
						string colorCode = node.CategoryData.MyListData.ColorCode;
						if (!string.IsNullOrEmpty(colorCode)) {
							foreach (object menuItemObj in this.node.changeMylistColorToolStripMenuItem.DropDownItems) {
								ToolStripMenuItem menuItem = menuItemObj as ToolStripMenuItem;
								if (menuItem != null) {
									if (menuItem.Tag != null && menuItem.Tag.ToString() == colorCode) {
										menuItem.Checked = true;
									} else {
										menuItem.Checked = false;
									}
								}
							}
						}
					}
				}
				#endregion
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Deletes the node's content. Other kinds delete all the category's cards, doing nothing
		/// when it is empty, while a mylist node deletes only the mylist group. Either way the side
		/// bar is reloaded afterwards.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				if (node.CategoryKind != CategoryKind.MyList) {
					CategoryData categoryData = node.CategoryData;
					if (categoryData.Count == 0) {
						return;
					}

					string categoryNameLabelText = "";
					switch (node.CategoryKind) {
						case CategoryKind.CompanyName:
							categoryNameLabelText = "会社名";
							break;
						case CategoryKind.Name:
							categoryNameLabelText = "氏名";
							break;
						case CategoryKind.CreateTime:
						case CategoryKind.CoyoteCreateTime:
							categoryNameLabelText = "登録日";
							break;
						case CategoryKind.UpdateTime:
							categoryNameLabelText = "閲覧日";
							break;
						case CategoryKind.ContactTime:
							categoryNameLabelText = "会った日";
							break;
						case CategoryKind.CoyoteGroup:
							categoryNameLabelText = "インデックス";
							break;
					}
					// The label is the kind name followed by the summary in 「」 brackets. A kind
					// not listed above gives an empty label with no summary.
					if (categoryNameLabelText != "") {
						categoryNameLabelText += "「" + categoryData.SummaryText + "」";
					}

					NameCardController nameCardController = new NameCardController(mainForm);
					nameCardController.DeleteNameCard(this.mainForm.CurrentNameCardDatabaseModel, categoryData.NameCardList, categoryNameLabelText, true);

					this.mainForm.ReloadSideBar();
				} else {

					List<GroupMasterData> groups = new List<GroupMasterData>();
					groups.Add(node.CategoryData.MyListData);

					GroupMasterController groupMasterController = new GroupMasterController(this.mainForm, GroupKind.MyList);

					groupMasterController.DeleteGroup(this.mainForm.CurrentNameCardDatabaseModel, groups, true);

					mainForm.ReloadSideBar();
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Only opens the inline edit box; the new name is saved in textBox_LostFocus.
		/// </summary>
		private void editToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				node.BeginEdit();
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Commits the inline rename when the edit box loses focus: the company name for company
		/// nodes, otherwise the mylist name.
		/// </summary>
		private void textBox_LostFocus(object sender, EventArgs e) {
			try {
				if (node.CategoryKind == CategoryKind.CompanyName) {

					// 会社名変更
					CategoryData categoryData = node.CategoryData;
					if (categoryData.Count == 0) {
						node.CancelEdit();
						return;
					}
					string orgCompanyName = categoryData.CompanyName;
					string orgCompanyNameKana = categoryData.CompanyNameKana;
					string newCompanyName = node.textBox.Text;
					// An unchanged name ends editing without saving. An empty name returns with
					// editing still open, unlike the mylist branch, which cancels.
					if (newCompanyName == orgCompanyName) {
						node.CancelEdit();
						return;
					}
					if (string.IsNullOrEmpty(newCompanyName)) {
						return;
					}
					NameCardController nameCardController = new NameCardController(this.mainForm);
					ProcessResult result = nameCardController.EditCompanyName(this.mainForm.CurrentNameCardDatabaseModel, categoryData.NameCardList, newCompanyName, orgCompanyNameKana);
					if (result != ProcessResult.Success) {
						node.CancelEdit();
						return;
					}

					// On success the summary text is changed in place before the reload: a company
					// that had no name gets the new name put in front, otherwise every occurrence
					// of the old name is replaced, so "Old Co" with old "Old" and new "New"
					// becomes "New Co".
					if (string.IsNullOrEmpty(orgCompanyName)) {
						node.CategoryData.SummaryText = newCompanyName + node.CategoryData.SummaryText;
					} else {
						node.CategoryData.SummaryText = node.CategoryData.SummaryText.Replace(orgCompanyName, newCompanyName);
					}
					this.mainForm.ReloadContents();
				} else {

					// Every non-company node is handled as a mylist here, so MyListData is
					// expected to be set. Unchanged, empty or whitespace-only names cancel.
					CategoryData categoryData = node.CategoryData;
					GroupMasterData mylistData = categoryData.MyListData;
					string orgGroupName = mylistData.GroupName;
					string newGroupName = node.textBox.Text;
					if (newGroupName == orgGroupName) {
						node.CancelEdit();
						return;
					}
					if (string.IsNullOrWhiteSpace(newGroupName)) {
						node.CancelEdit();
						return;
					}
					GroupMasterController mylistController = new GroupMasterController(this.mainForm, GroupKind.MyList);
					ProcessResult result = mylistController.EditGroupName(this.mainForm.CurrentNameCardDatabaseModel, mylistData, newGroupName);
					if (result != ProcessResult.Success) {
						node.CancelEdit();
						return;
					}
					this.mainForm.ReloadContents();
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// Creates a new mylist, reloads the form, then finds the node for the new GroupId, focuses
		/// it and starts inline editing. A null result from AddGroup leaves everything as it is.
		/// </summary>
		private void createMyListToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				GroupMasterController groupMasterController = new GroupMasterController(this.mainForm, GroupKind.MyList);
				GroupMasterData mylistData = groupMasterController.AddGroup(this.mainForm.CurrentNameCardDatabaseModel, null, null);
				if (mylistData != null) {
					CategoryThumbnailContainer nodeContainer = node.Parent as CategoryThumbnailContainer;
					this.mainForm.ReloadContents();

					foreach (Control control in nodeContainer.Controls) {
						// This local node shadows the field inside the loop, so SetFocus and
						// BeginEdit act on the new mylist's node.
						CategoryThumbnailNode node = control as CategoryThumbnailNode;
						if (node.CategoryData.MyListData != null && node.CategoryData.MyListData.GroupId == mylistData.GroupId) {
							nodeContainer.SetFocus(node, true);
							node.BeginEdit();
							break;
						}
					}
				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Sets this mylist's colour to the code in the clicked item's Tag. The form reloads for
		/// any result other than Fail.
		/// </summary>
		private void mylistColorMenuItem_Click(object sender, EventArgs e) {
			try {
				GroupMasterController groupMasterController = new GroupMasterController(this.mainForm, GroupKind.MyList);
				ProcessResult result = groupMasterController.EditGroupColor(this.mainForm.CurrentNameCardDatabaseModel, node.CategoryData.MyListData, ((ToolStripMenuItem)sender).Tag.ToString());
				if (result != ProcessResult.Fail) {
					this.mainForm.ReloadContents();
				}
			} catch (Exception ex) {
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// The dummy node of a Coyote group view is hidden once loaded. The drop code therefore
		/// treats a next node that is not visible as no next node.
		/// </summary>
		private void node_Load(object sender, EventArgs e) {
			try {
				if (node.CategoryData.IsDummy && node.CategoryKind == CategoryKind.CoyoteGroup) {
					node.Visible = false;
				}
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Keeps the node's width tied to its height and fits the thumbnail and label inside.
		/// Setting a different Size raises SizeChanged again, so the layout steps run on that
		/// second pass.
		/// </summary>
		private void node_SizeChanged(object sender, EventArgs e) {
			try {
				#region margin堅持でサイズ変更した円

				// Width = round(91 × (Height − 61) / 55) + 22, which is 11 px on each side of the
				// scaled image. With Height 116 the factor is 1, the image width 91 and the node
				// width 113. Math.Round on decimal rounds halves to even.
				decimal sub = node.Size.Height - 61;
				decimal parsent = sub / 55;
				int imageWidth = (int)Math.Round(91 * parsent);
				// 左右に10px
				int x = imageWidth + 22;
				if (node.Size.Width != x) {
					node.Size = new Size(x, node.Height);					
					return;
				}
				#endregion

				#region 正方形に近づける円
				// The thumbnail area is the base panel inset by 4 px, with the label's height and
				// 6 px more taken off the bottom. Below 9 px in either direction the thumbnail is
				// hidden.
				Rectangle basePanelBounds = new Rectangle(0, 0, node.basePanel.Width, node.basePanel.Height);

				Rectangle clientRect = new Rectangle(4, 4, basePanelBounds.Width - 8, basePanelBounds.Height - node.displayNameLabel.Height - 6);
				if (clientRect.Width <= 8 || clientRect.Height <= 8) {
					node.thumbnailPictureBox.Visible = false;
				} else {
					node.thumbnailPictureBox.Visible = true;

					// Fits a 91:55 box inside the area with 12 px kept for the frame, shrinking
					// the side with the larger scale and centring it. For an area of 105x80: 93/91
					// ≈ 1.022 is less than 68/55 ≈ 1.236, so height = round(55 × 1.022) + 12 = 68
					// and Y moves down (80 − 68) / 2 = 6.
					decimal xx = (decimal)91;
					decimal y = (decimal)55;
					decimal parsentX = (decimal)(clientRect.Width - 12) / xx;
					decimal parsentY = (decimal)(clientRect.Height - 12) / y;
					if (parsentX > parsentY) {
						int oldWidth = clientRect.Width;
						clientRect.Width = (int)Math.Round(xx * parsentY) + 12;
						clientRect.X += ((oldWidth - clientRect.Width) / 2);
					} else {
						int oldHeight = clientRect.Height;
						clientRect.Height = (int)Math.Round(y * parsentX) + 12;
						clientRect.Y += ((oldHeight - clientRect.Height) / 2);
					}
					node.thumbnailPictureBox.SetBounds(
						clientRect.X,
						clientRect.Y,
						clientRect.Width,
						clientRect.Height
					);
				}
				#endregion

				#region ラベルの位置を調整するノード
				// The label is hidden when it sits at or above the panel's top or the panel is
				// shorter than the label. Otherwise it is centred in the panel when there is no
				// thumbnail, or in the space below the thumbnail less 4 px. With panel height 100,
				// thumbnail bottom 70 and label height 15, y = 70 + 7 − 4 = 73.
				if (node.displayNameLabel.Location.Y <= 0 || node.basePanel.Height < node.displayNameLabel.Height) {
					node.displayNameLabel.Visible = false;
				} else {
					node.displayNameLabel.Visible = true;
					int y;
					if (node.thumbnailPictureBox.Visible == false) {

						y = (node.basePanel.Height - node.displayNameLabel.Height) / 2;

					} else {
						int under = node.basePanel.Height - node.thumbnailPictureBox.Bottom;
						int parent = node.thumbnailPictureBox.Bottom;
						y = parent + ((under - node.displayNameLabel.Height) / 2);
						y -= 4;
					}

					node.displayNameLabel.Location = new Point(
						node.displayNameLabel.Location.X,
						y
					);
					// The edit box moves to the label's y, so inline editing appears exactly where
					// the name is shown.
					node.textBox.Location = new Point(
						node.textBox.Location.X,
						y
					);
				}
				#endregion
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}
		/// <summary>
		/// Wired to both GotFocus and LostFocus; the redraw lets the focus-dependent press
		/// highlight in basePanel_Paint follow focus changes.
		/// </summary>
		private void node_Invalidate(object sender, EventArgs e) {
			try {
				node.Invalidate();
			} catch (Exception ex) {
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

	}
}
