/*
 * Shows one name card in a category view as a user control: a thumbnail panel, a star check box
 * and a name label that swaps with a hidden text box for inline editing. Selected runs
 * OnSelectedChanged, which clears the sibling cards in the same parent, or on Shift asks the
 * grandparent CategoryNameCardContainer to select a range, and then raises SelectedChanged.
 * Drag-drop feedback set on one card is mirrored onto its same-row neighbour, found by sibling
 * index and equal Y. OnSizeChanged derives the width from the height and then lays out the
 * thumbnail and text. F2, Enter and Escape drive BeginEdit, EndEdit and CancelEdit, and Delete or
 * Back raise DeleteNode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Drawing;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリビューの名刺要素
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public class CategoryNameCardNode : UserControl
    {
        /// <summary>
        /// Holds the CategoryNameCardNodeEventHandler that the constructor creates for this card;
        /// Dispose disposes every entry when disposing is true.
        /// </summary>
        List<BaseEventHandler> eventHandlerList = new List<BaseEventHandler>();

        #region クラスメンバ

        bool mouseOverFlag = false;
        /// <summary>
        /// Repaints only when the value actually changes, so setting the same value repeatedly
        /// costs nothing.
        /// </summary>
        public bool MouseOverFlag
        {
            get { return mouseOverFlag; }
            set
            {
                if (mouseOverFlag != value)
                {
                    mouseOverFlag = value;
                    Invalidate();
                }
            }
        }
        private DraggingDestinationFeedback draggingDestinationFeedback = DraggingDestinationFeedback.None;
        /// <summary>
        /// Setting InsertToNext also gives the right-hand neighbour InsertToPrev, and setting
        /// InsertToPrev gives the left-hand neighbour InsertToNext, so both cards beside the gap
        /// show the marker; any other value sets both neighbours to None. The neighbour's own
        /// setter calls back into this one, and the early return on an unchanged value is what ends
        /// that back-and-forth once both sides agree.
        /// </summary>
        public DraggingDestinationFeedback DraggingDestinationFeedback
        {
            get { return draggingDestinationFeedback; }
            set
            {
                if (draggingDestinationFeedback != value)
                {
                    draggingDestinationFeedback = value;

                    CategoryNameCardNode rightNode = RightNode;
                    if (rightNode != null)
                    {
                        if (draggingDestinationFeedback == DraggingDestinationFeedback.InsertToNext)
                        {
                            rightNode.DraggingDestinationFeedback
                                = DraggingDestinationFeedback.InsertToPrev;
                        }
                        else
                        {
                            rightNode.DraggingDestinationFeedback
                                = DraggingDestinationFeedback.None;
                        }
                    }
                    CategoryNameCardNode leftNode = LeftNode;
                    if (leftNode != null)
                    {
                        if (draggingDestinationFeedback == DraggingDestinationFeedback.InsertToPrev)
                        {
                            leftNode.DraggingDestinationFeedback
                                 = DraggingDestinationFeedback.InsertToNext;
                        }
                        else
                        {
                            leftNode.DraggingDestinationFeedback
                                 = DraggingDestinationFeedback.None;
                        }
                    }

                    Invalidate();
                    // Dereferences Parent.Parent without a null check, so this setter needs the
                    // card to be placed two levels deep; false repaints the grandparent without
                    // its children.
                    Parent.Parent.Invalidate(false);
                }
            }
        }
        /// <summary>
        /// Returns the next control in the parent's Controls collection only if it is a visible
        /// CategoryNameCardNode with the same Y, i.e. in the same row. For example, the last card
        /// of a row at Y=0 whose next sibling sits at Y=165 gets null.
        /// </summary>
        public CategoryNameCardNode RightNode
        {
            get
            {
                Control parent = this.Parent;
                if (parent == null) return null;
                Control.ControlCollection childs = parent.Controls;
                int index = childs.IndexOf(this);
                if (index < 0) return null;
                if (index + 1 >= childs.Count) return null;
                CategoryNameCardNode item = childs[index + 1] as CategoryNameCardNode;
                if (item == null || !item.Visible) return null;
                Point pt = item.Location;
                if (pt.Y != this.Location.Y) return null;
                return item;
            }
        }

        /// <summary>
        /// Mirrors RightNode using the previous sibling, but unlike RightNode it does not test
        /// Visible before comparing Y.
        /// </summary>
        public CategoryNameCardNode LeftNode
        {
            get
            {
                Control parent = this.Parent;
                if (parent == null) return null;
                Control.ControlCollection childs = parent.Controls;
                int index = childs.IndexOf(this);
                if (index < 0) return null;
                if (index - 1 < 0) return null;
                CategoryNameCardNode item = childs[index - 1] as CategoryNameCardNode;
                if (item == null) return null;
                Point pt = item.Location;
                if (pt.Y != this.Location.Y) return null;
                return item;
            }
        }

        private bool sortable = false;
        /// <summary>
        /// Shows both border picture boxes when true and hides them when false; the flag itself
        /// affects nothing else here.
        /// </summary>
        public bool Sortable
        {
            get { return sortable; }
            set
            {
                sortable = value;
                if (!sortable)
                {
                    this.borderLeftPictureBox.Visible = false;
                    this.borderRightPictureBox.Visible = false;
                }
                else
                {
                    this.borderLeftPictureBox.Visible = true;
                    this.borderRightPictureBox.Visible = true;
                }
            }
        }
        /// <summary>
        /// Passes straight through to the name text box, so it limits what can be typed during
        /// inline editing.
        /// </summary>
        public AcceptKeys AcceptKeys
        {
            get { return this.nameTextBox.AcceptKeys; }
            set { this.nameTextBox.AcceptKeys = value; }
        }
        /// <summary>
        /// Passes straight through to the name text box; the designer starts it at 48.
        /// </summary>
        public int ShiftJisMaxLength
        {
            get { return this.nameTextBox.ShiftJisMaxLength; }
            set { this.nameTextBox.ShiftJisMaxLength = value; }
        }
        private int columnIndex = 0;
        /// <summary>
        /// Grid position of the card, handed to SelectRange together with RowIndex during a Shift
        /// selection.
        /// </summary>
        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }
        private int rowIndex = 0;
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 名刺データ
        /// </summary>
        private NameCardData nameCardData = null;
        /// <summary>
        /// Read by the context menu handlers: it decides whether opening the menu selects this card
        /// and whether closing it refreshes the card.
        /// </summary>
        internal bool clicked = false;
        public NameCardData NameCardData
        {
            get { return nameCardData; }
            set
            {
                nameCardData = value;
                ResetNameCardData();
            }
        }
        public bool SuspendEvent { get; set; }
        /// <summary>
        /// Hides the star when there is no data or the card is the user's own card. Otherwise it
        /// shows the star and sets Checked inside SuspendEvent, so code that checks SuspendEvent
        /// can tell a programmatic update from a click; finally clears the flag even if the
        /// assignment throws.
        /// </summary>
        public void ResetNameCardData()
        {
            if (nameCardData == null)
            {
                this.starCheckbox.Visible = false;
            }
            else if (nameCardData.MyCard)
            {
                this.starCheckbox.Visible = false;
            }
            else
            {
                this.starCheckbox.Visible = true;

                this.SuspendEvent = true;
                try
                {
                    this.starCheckbox.Checked = nameCardData.Star; //必ずSuspendEvent内で実施します
                }
                finally
                {
                    this.SuspendEvent = false;
                }
            }
        }

        /// <summary>
        /// 表示する内容
        /// </summary>
        private DisplayNameCardItem displayItem = DisplayNameCardItem.Name;
        public DisplayNameCardItem DisplayItem
        {
            get { return displayItem; }
            set
            {
                displayItem = value;
                ResetDisplayItem();
            }
        }
        /// <summary>
        /// Needs NameCardData to be set before it runs. Writing to the text box fires
        /// nameTextBox_TextChanged, which copies the text into the label and lays it out again, so
        /// the label follows without being set here.
        /// </summary>
        public void ResetDisplayItem()
        {
            if (displayItem == DisplayNameCardItem.Name)
            {
                nameTextBox.Text = nameCardData.Name;
            }
            else if (displayItem == DisplayNameCardItem.DisplayOrder)
            {
                nameTextBox.Text = nameCardData.CoyoteCreateDateIndex.ToString();
            }
            else if (displayItem == DisplayNameCardItem.StarIndex)
            {
                nameTextBox.Text = nameCardData.CoyoteStarIndex.ToString();
            }
            else if (displayItem == DisplayNameCardItem.NameCardIndex)
            {
                nameTextBox.Text = nameCardData.CoyoteNameCardIndex.ToString();
            }
        }

        private Image imageSelect;
        public Image ImageSelect
        {
            get { return imageSelect; }
            set { imageSelect = value; }
        }
        private Image imageFocus;
        public Image ImageFocus
        {
            get { return imageFocus; }
            set { imageFocus = value; }
        }
        private Image imageSelectedSub;
        public Image ImageSelectedSub
        {
            get { return imageSelectedSub; }
            set { imageSelectedSub = value; }
        }
        internal Image imageCardBackGround;
        public Image ImageCardBackGround
        {
            get { return imageCardBackGround; }
            set { imageCardBackGround = value; }
        }

        private Image thumbnailImage = null;
        public Image ThumbnailImage
        {
            get { return thumbnailImage; }
            set
            {
                // Disposes the previous thumbnail before storing the new one, so this control owns
                // the assigned image and the caller must not use the old image after replacing it.
                if (this.thumbnailImage != null) this.thumbnailImage.Dispose();
                this.thumbnailImage = value;
            }
        }

        /// <summary>
        /// Hooks Opening and Closed each time a new ContextMenuStrip is assigned, so the menu of
        /// the moment drives selection and refresh.
        /// </summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);

            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuStrip_Closed);
                ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
            }
        }

        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opening the menu on an unselected card selects it first, so menu commands act on the
            // card that was right-clicked.
            if (clicked && !this.selected) this.Selected = true;

        }
        private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (clicked) this.Refresh();
        }

        protected event EventHandler selectedChecnged;
        public event EventHandler SelectedChanged
        {
            add
            {
                this.selectedChecnged += value;
            }
            remove
            {
                this.selectedChecnged -= value;
            }
        }
        /// <summary>
        /// Repaints this card, then reconciles selection inside the same parent and finally raises
        /// SelectedChanged; the container is read as Parent.Parent, so it must be a
        /// CategoryNameCardContainer whenever a parent exists.
        /// </summary>
        protected void OnSelectedChanged(EventArgs e)
        {
            Invalidate();
            if (this.Parent != null)
            {
                CategoryNameCardContainer pnlDestination = this.Parent.Parent as CategoryNameCardContainer;

                // With neither Ctrl nor Shift held, the other cards are cleared through the field
                // rather than through Selected, so they raise no SelectedChanged of their own.
                if (ModifierKeys != Keys.Control && ModifierKeys != Keys.Shift)
                {
                    // 説明：他の名刺を選択した時、同じコンテナー内に他の名刺の選択状態は解除されます
                    foreach (Control node in Parent.Controls)
                    {
                        if (node is CategoryNameCardNode
                            && node != this)
                        {
                            ((CategoryNameCardNode)node).selected = false;
                            node.Invalidate();
                        }
                    }
                }
                else if (ModifierKeys == Keys.Shift && pnlDestination.Current != null && pnlDestination.Current != this)
                {
                    pnlDestination.SelectRange(RowIndex,
                                                ColumnIndex,
                                                pnlDestination.Current.RowIndex,
                                                pnlDestination.Current.ColumnIndex);
                }
                // When several cards are selected, only the focused card raises the event, so one
                // range selection does not fire once per card.
                if (pnlDestination.SelectedNodes.Count > 1)
                {
                    // 複数選択時
                    if (selectedChecnged != null && this.Focused) selectedChecnged(this, e);
                }
                else
                {
                    if (selectedChecnged != null) selectedChecnged(this, e);
                }

            }

        }

        internal void InvokeSelectedChanged()
        {
            // Raises SelectedChanged only if this card has focus, with no repaint and no change to
            // the selection.
            if (selectedChecnged != null && this.Focused) selectedChecnged(this, new EventArgs());
        }

        /// <summary>
        /// 選択されているとき true になる
        /// </summary>
        protected internal bool selected = false;
        /// <summary>
        /// Returns early only when the card is already unselected and is set to false again;
        /// setting true on a selected card still runs OnSelectedChanged, so clicking it again
        /// clears the other cards.
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (!selected && selected == value) return;
                selected = value;
                OnSelectedChanged(new EventArgs());
            }
        }
        /// <summary>
        /// Width follows height at the card aspect of 91 by 55. For example, height 165 gives
        /// (165-30)/55 ≈ 2.4545, ceil(91 × 2.4545) = 224 and a width of 224+8+3+8 = 243. Setting
        /// Size raises this handler again, and that second pass, whose width now matches, runs the
        /// layout branch. Hidden cards skip all of this.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                if (Visible == false)
                {
                    base.OnSizeChanged(e);
                    return;
                }
                decimal remoteHeight = Size.Height - 30;

                decimal radio = remoteHeight / 55;
                int thumbnailWidth = (int)Math.Ceiling((decimal)91 * radio);
                int newWidth = thumbnailWidth + 8 + 3 + 8;
                if (Width != newWidth)
                {
                    Size = new Size(newWidth, Height);

                }
                else
                {
                    base.OnSizeChanged(e);
                    // Fits a 91:55 thumbnail rectangle, with an 8-pixel margin, into the panel
                    // minus its 18-pixel text row. For a 209×161 panel the area is 209×143, the
                    // scales are 201/91 ≈ 2.209 and 135/55 ≈ 2.455, so the height shrinks to
                    // round(55 × 2.209)+8 = 129 and is centred at Y = (143-129)/2 = 7.
                    Rectangle thumbReamRect = new Rectangle(0, 0, this.panelThumbnail.Width, this.panelThumbnail.Height - 18);
                    decimal tw = 91, th = 55;
                    decimal rectWidth = thumbReamRect.Width - 8;
                    decimal rectHeight = thumbReamRect.Height - 8;

                    decimal width1 = (decimal)(rectWidth / tw);
                    decimal height1 = (decimal)(rectHeight / th);
                    if (width1 > height1)
                    {
                        int newRactWidth = thumbReamRect.Width;
                        thumbReamRect.Width = (int)Math.Ceiling(tw * height1) + 8;
                        thumbReamRect.X += (newRactWidth - thumbReamRect.Width) / 2;
                    }
                    else
                    {
                        int newRectHeight = thumbReamRect.Height;
                        thumbReamRect.Height = (int)(Math.Round(th * width1)) + 8;
                        thumbReamRect.Y += (newRectHeight - thumbReamRect.Height) / 2;
                    }
                    this.pictThumbnail.SetBounds(thumbReamRect.X, thumbReamRect.Y, thumbReamRect.Width, thumbReamRect.Height);
                    this.borderRightPictureBox.Location = new Point(this.Width - this.borderRightPictureBox.Width, this.borderRightPictureBox.Location.Y);
                    SetTextPosition();
                }

            }
            catch (Exception ex)
            {
                // Any layout exception is shown to the user through MessagePopup instead of
                // propagating out of the size event.
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// The label may use the panel width minus 6 and minus one star slot (star width + 2);
        /// centring needs room for a second star slot. With a 209-wide panel and a 14-wide star the
        /// limits are 187 and 171. Text that fits is centred with the star just to its left. Longer
        /// text starts after the star at x = 3+16 = 19 and is cut to 187 with an ellipsis.
        /// </summary>
        public void SetTextPosition()
        {
            int maxTextLabelWidth = this.panelThumbnail.Width;
            maxTextLabelWidth -= 6;
            maxTextLabelWidth -= (this.starCheckbox.Width + 2);
            int maxTextLayoutWidth = maxTextLabelWidth - (this.starCheckbox.Width + 2);
            string text = this.nameLabel.Text;
            Size size = TextRenderer.MeasureText(text, this.nameLabel.Font);
            // Empty text is measured as 20 pixels wide, so the star and the edit box keep a usable
            // position.
            if (string.IsNullOrEmpty(text)) size.Width = 20;
            if (size.Width <= maxTextLayoutWidth)
            {
                int x = (this.panelThumbnail.Width - size.Width) / 2;
                this.nameLabel.SetBounds(x, this.nameLabel.Location.Y,
                    size.Width, this.nameLabel.Height);
                this.nameTextBox.SetBounds(x, this.nameTextBox.Location.Y,
                    size.Width, this.nameTextBox.Height);
                x -= this.starCheckbox.Width + 2;
                this.starCheckbox.Location = new Point(x, this.starCheckbox.Location.Y);
            }
            else
            {
                int x = 3;
                this.starCheckbox.Location = new Point(x, this.starCheckbox.Location.Y);
                x += this.starCheckbox.Width + 2;
                this.nameLabel.SetBounds(x, this.nameLabel.Location.Y, maxTextLabelWidth, this.nameLabel.Height);
                int y = nameTextBox.Location.Y;
                int height = this.nameTextBox.Height;
                // Bounds are written only when they differ from the target rectangle.
                if (nameTextBox.Bounds != new Rectangle(x, y, maxTextLabelWidth, height))
                {
                    nameTextBox.SetBounds(x, y, maxTextLabelWidth, height);
                }
            }
        }

        /// <summary>
        /// Looks at the parent, the card itself, its children and their children, so focus deeper
        /// than two levels is not counted.
        /// </summary>
        protected bool ContainsFocus
        {
            get
            {
                if (this.Parent != null && this.Parent.Focused) return true;
                if (this.Focused) return true;
                foreach (Control p in this.Controls)
                {
                    if (p.Focused) return true;
                    foreach (Control c in p.Controls)
                    {
                        if (c.Focused) return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// True when a focused TextBox sits within two levels of this card, which covers the name
        /// text box inside panelThumbnail; ProcessCmdKey uses it so Delete and Back edit text
        /// instead of deleting the card.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                foreach (Control p in this.Controls)
                {
                    if (p is TextBox && p.Focused) return true;
                    foreach (Control c in p.Controls)
                    {
                        if (c is TextBox && c.Focused) return true;
                    }
                }
                return false;
            }
        }
        private bool editable = true;
        public bool Editable { get { return editable; } set { editable = value; } }
        protected string beforeText;
        /// <summary>
        /// Only starts while the label is showing; it saves the current text for CancelEdit, swaps
        /// the label for the text box and focuses it.
        /// </summary>
        public virtual void BeginEdit()
        {
            if (!Editable) return;
            if (!this.nameLabel.Visible) return;
            this.beforeText = this.nameTextBox.Text;
            this.nameTextBox.Visible = true;
            this.nameLabel.Visible = false;
            this.nameTextBox.Select();
        }
        /// <summary>
        /// Copies the typed text to the label and gives focus back to the card so its key handling
        /// applies again; nameCardData is not updated here.
        /// </summary>
        public virtual void EndEdit()
        {
            if (!Editable) return;
            if (!this.nameTextBox.Visible) return;
            this.nameLabel.Text = this.nameTextBox.Text;
            this.nameLabel.Visible = true;
            this.nameTextBox.Visible = false;
            Focus();
        }
        /// <summary>
        /// Restores the text saved by BeginEdit to both the text box and the label, then swaps back
        /// like EndEdit.
        /// </summary>
        public virtual void CancelEdit()
        {
            if (!Editable) return;
            if (!this.nameTextBox.Visible) return;
            this.nameTextBox.Text = beforeText;
            this.nameLabel.Text = beforeText;
            this.nameLabel.Visible = true;
            this.nameTextBox.Visible = false;
            Focus();
        }
        /// <summary>
        /// Keeps the label mirrored and repositioned on every keystroke, which is why the width
        /// changes live while typing.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            nameLabel.Text = nameTextBox.Text;
            SetTextPosition();
        }

        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// F2, Enter and Escape are consumed even when the edit method returns early, so they never
        /// reach the base handler. Delete and Back delete the card only while no text box is being
        /// edited.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN)
            {
                if (keyData == Keys.F2)
                {
                    BeginEdit();
                    return true;
                }
                else if (keyData == Keys.Enter)
                {
                    EndEdit();
                    return true;
                }
                else if (keyData == Keys.Escape)
                {
                    CancelEdit();
                    return true;
                }
                else if (keyData == Keys.Delete && !IsEditing)
                {
                    OnDeleteNode(new EventArgs());
                    return true;
                }
                else if (keyData == Keys.Back && !IsEditing)
                {
                    OnDeleteNode(new EventArgs());
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private EventHandler deleteNode;
        public event EventHandler DeleteNode { add { deleteNode += value; } remove { deleteNode -= value; } }
        /// <summary>
        /// Raises DeleteNode; the card does not remove itself.
        /// </summary>
        protected virtual void OnDeleteNode(EventArgs e)
        {
            if (deleteNode != null) deleteNode(this, e);
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryNameCardNode(MainForm mainForm)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // UserPaint with optimized double buffering gives flicker-free custom drawing, and
            // Selectable lets the card take focus so ProcessCmdKey receives its keys.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The handler is given the main form and this card; it is disposed in Dispose.
            this.eventHandlerList.Add(new CategoryNameCardNodeEventHandler(mainForm, this));
            // Cards start hidden, and OnSizeChanged does no layout until one is shown.
            this.Visible = false;
        }
        #endregion

        #region クラスメソッド
        /// <summary>
        /// Scales the bitmap to fit the box while keeping its aspect ratio, by the side that limits
        /// it. For a 400×200 bitmap in a 100×100 box, 1 &gt; 0.5, so the scale is 100/400 = 0.25
        /// and the result is 100×50; fractions are truncated.
        /// </summary>
        public Size ResizeImage(Bitmap bmp, double imageListWidth, double imageListHeight)
        {
            double zoomScale;
            double width = bmp.Width;
            double height = bmp.Height;

            if (imageListHeight / imageListWidth <= height / width)
            {
                zoomScale = imageListHeight / height;
            }
            else
            {
                zoomScale = imageListWidth / width;
            }
            int width2 = (int)(width * zoomScale);
            int height2 = (int)(height * zoomScale);

            Size newSize = new Size(width2, height2);

            return newSize;
        }

        /// <summary>
        /// Resets drag feedback on every card in the same parent; it needs Parent to be set.
        /// </summary>
        internal void ClearDraggingDestinationFeedback()
        {
            // 関係する名刺のドラッグ先表示を解除
            foreach (Control control in Parent.Controls)
            {
                CategoryNameCardNode selectedControl = control as CategoryNameCardNode;
                if (selectedControl != null)
                {
                    selectedControl.DraggingDestinationFeedback = DraggingDestinationFeedback.None;
                }
            }

        }

        private void nameLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // なし
        }

        #region -- メソッド：自身に対応する Paint イベントの発生 --
        /// <summary>自身に対応する Paint イベントの発生を確実に行います。</summary>
        /// <param name="c">対象</param>
        /// <param name="paintEventArgs">Paint イベントに関するデータ</param>
        internal void DoInvokePaint(Control c, PaintEventArgs paintEventArgs)
        {
            // 子コントロールに対応する Pain イベントの発生に用いて下さい。
            this.InvokePaint(c, paintEventArgs);
        }
        #endregion

        #endregion //クラスメソッド

        private void nameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void nameTextBox_Validating(object sender, CancelEventArgs e)
        {

        }

        private void nameTextBox_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components first and then the registered event handlers, both only
        /// when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            if (disposing)
            {
                foreach (BaseEventHandler h in this.eventHandlerList)
                {
                    h.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components;
        internal SLabel nameLabel;
        internal SPanel panelThumbnail;
        internal SImageCheckBox starCheckbox;
        internal STextBox nameTextBox;
        internal System.Windows.Forms.ImageList imageList;
        internal SPanel pictThumbnail;
        internal System.Windows.Forms.PictureBox borderLeftPictureBox;
        internal System.Windows.Forms.PictureBox borderRightPictureBox;

        /// <summary>
        /// Builds the child controls. The name text box starts hidden with MaxLength 97 and
        /// ShiftJisMaxLength 48, and the star box has AutoCheck off, so a click does not toggle it
        /// by itself. The card is 220×165 with 8,2,3,2 padding, which OnSizeChanged then
        /// recomputes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.borderRightPictureBox = new System.Windows.Forms.PictureBox();
            this.borderLeftPictureBox = new System.Windows.Forms.PictureBox();
            this.panelThumbnail = new SPanel();
            this.pictThumbnail = new SPanel();
            this.starCheckbox = new SImageCheckBox();
            this.nameLabel = new SLabel();
            this.nameTextBox = new STextBox();
            ((System.ComponentModel.ISupportInitialize)(this.borderRightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLeftPictureBox)).BeginInit();
            this.panelThumbnail.SuspendLayout();
            this.SuspendLayout();
            //
            // imageList
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(256, 256);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // borderRightPictureBox
            //
            this.borderRightPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.borderRightPictureBox.Location = new System.Drawing.Point(216, 1);
            this.borderRightPictureBox.Name = "borderRightPictureBox";
            this.borderRightPictureBox.Size = new System.Drawing.Size(4, 163);
            this.borderRightPictureBox.TabIndex = 9;
            this.borderRightPictureBox.TabStop = false;
            //
            // borderLeftPictureBox
            //
            this.borderLeftPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.borderLeftPictureBox.Location = new System.Drawing.Point(0, 1);
            this.borderLeftPictureBox.Name = "borderLeftPictureBox";
            this.borderLeftPictureBox.Size = new System.Drawing.Size(10, 163);
            this.borderLeftPictureBox.TabIndex = 8;
            this.borderLeftPictureBox.TabStop = false;
            //
            // panelThumbnail
            //
            this.panelThumbnail.AllowDrop = true;
            this.panelThumbnail.Controls.Add(this.pictThumbnail);
            this.panelThumbnail.Controls.Add(this.starCheckbox);
            this.panelThumbnail.Controls.Add(this.nameLabel);
            this.panelThumbnail.Controls.Add(this.nameTextBox);
            this.panelThumbnail.DesignTheme = DesignTheme.Black;
            this.panelThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelThumbnail.Location = new System.Drawing.Point(8, 2);
            this.panelThumbnail.Name = "panelThumbnail";
            this.panelThumbnail.Size = new System.Drawing.Size(209, 161);
            this.panelThumbnail.TabIndex = 5;
            //
            // pictThumbnail
            //
            this.pictThumbnail.AllowDrop = true;
            this.pictThumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.pictThumbnail.DesignTheme = DesignTheme.Black;
            this.pictThumbnail.Location = new System.Drawing.Point(12, 3);
            this.pictThumbnail.Name = "pictThumbnail";
            this.pictThumbnail.Size = new System.Drawing.Size(186, 110);
            this.pictThumbnail.TabIndex = 10;
            //
            // starCheckbox
            //
            this.starCheckbox.AllowDrop = true;
            this.starCheckbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.starCheckbox.AutoCheck = false;
            this.starCheckbox.CheckImage = Properties.Resources.icon_star;
            this.starCheckbox.Location = new System.Drawing.Point(18, 144);
            this.starCheckbox.Name = "starCheckbox";
            this.starCheckbox.NotCheckImage = Properties.Resources.icon_star_off;
            this.starCheckbox.Size = new System.Drawing.Size(14, 14);
            this.starCheckbox.TabIndex = 8;
            this.starCheckbox.TabStop = false;
            this.starCheckbox.UseVisualStyleBackColor = true;
            //
            // nameLabel
            //
            this.nameLabel.AllowDrop = true;
            this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.ForeColor = System.Drawing.Color.White;
            this.nameLabel.Location = new System.Drawing.Point(37, 142);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(136, 17);
            this.nameLabel.TabIndex = 6;
            //
            // nameTextBox
            //
            this.nameTextBox.AcceptKeys = AcceptKeys.Pitrec;
            this.nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nameTextBox.BackColor = System.Drawing.Color.White;
            this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameTextBox.ForeColor = System.Drawing.Color.Black;
            this.nameTextBox.Location = new System.Drawing.Point(48, 142);
            this.nameTextBox.MaxLength = 97;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShiftJisMaxLength = 48;
            this.nameTextBox.Size = new System.Drawing.Size(117, 18);
            this.nameTextBox.TabIndex = 9;
            this.nameTextBox.TabStop = false;
            this.nameTextBox.Visible = false;
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            //
            // CategoryNameCardNode
            //
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.borderRightPictureBox);
            this.Controls.Add(this.borderLeftPictureBox);
            this.Controls.Add(this.panelThumbnail);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CategoryNameCardNode";
            this.Padding = new System.Windows.Forms.Padding(8, 2, 3, 2);
            this.Size = new System.Drawing.Size(220, 165);
            ((System.ComponentModel.ISupportInitialize)(this.borderRightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLeftPictureBox)).EndInit();
            this.panelThumbnail.ResumeLayout(false);
            this.panelThumbnail.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
