using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// デザインテーマに対応したフォームの基底クラスです。
    /// 枠とキャプションはデザインテーマの色で自前で描画し、
    /// 派生フォームのコントロールは ClientAreaPanel に配置します。
    /// </summary>
    public class SForm : Form, IDesignTheme
    {
        #region 定数

        /// <summary>キャプションの高さ</summary>
        private const int CaptionHeight = 26;

        /// <summary>枠の幅</summary>
        private const int BorderWidth = 3;

        /// <summary>四隅でサイズ変更を受け付ける幅</summary>
        private const int CornerWidth = 12;

        /// <summary>キャプションのボタンの幅</summary>
        private const int CaptionBoxWidth = 30;

        #endregion

        #region 列挙

        /// <summary>
        /// 枠・キャプション上の位置の種類です。
        /// </summary>
        private enum HitArea
        {
            None,
            Caption,
            CloseBox,
            MaximizeBox,
            MinimizeBox,
            Left,
            Right,
            Top,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
        }

        #endregion

        #region フィールド

        /// <summary>ウィンドウの状態の保存先（フォーム名ごと）</summary>
        private static readonly Dictionary<string, KeyValuePair<Size, FormWindowState>> windowStateMap = new Dictionary<string, KeyValuePair<Size, FormWindowState>>();

        private Panel clientAreaPanel;
        private Drawing.DesignTheme designTheme = Drawing.DesignTheme.Black;
        private FormBorderStyle formBorderStyle = FormBorderStyle.Sizable;
        private bool resizable = true;
        private bool closeBox = true;
        private bool showIconOnCaptionBar;
        private bool saveWindowState = true;
        private bool tabByEnter = true;
        private Image titleImage;

        // マウス操作中の状態
        private HitArea hoverArea = HitArea.None;
        /// <summary>
        /// None means no press is in progress. Any other value makes OnMouseMove move or resize the
        /// form, or wait for a button release.
        /// </summary>
        private HitArea pressedArea = HitArea.None;
        /// <summary>
        /// Stored in screen coordinates so that deltas stay correct while the form moves under the
        /// pointer.
        /// </summary>
        private Point pressedScreenPoint;
        /// <summary>
        /// Moves and resizes are computed from these bounds plus the total delta, never step by
        /// step, so rounding cannot accumulate.
        /// </summary>
        private Rectangle pressedBounds;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SForm クラスのインスタンスを初期化します。
        /// </summary>
        public SForm()
        {
            var colors = DesignThemeColors.GetDesignThemeColors(this.designTheme);
            // The OS draws no frame; OnPaint draws it instead. The public FormBorderStyle property
            // below hides the base one and only sets padding.
            base.FormBorderStyle = FormBorderStyle.None;
            // Double buffering avoids flicker. ResizeRedraw is needed because the border and
            // button positions depend on the current size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = colors.FormBackground;
            this.ForeColor = colors.ControlForeground;
            // Reserves 3 px on each side and 26 px on top, so the docked panel never covers the
            // frame or caption.
            this.Padding = new Padding(BorderWidth, CaptionHeight, BorderWidth, BorderWidth);

            this.clientAreaPanel = new Panel();
            this.clientAreaPanel.Name = "ClientAreaPanel";
            this.clientAreaPanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.clientAreaPanel);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// クライアント領域のパネルを取得します。
        /// </summary>
        [Browsable(false)]
        public Panel ClientAreaPanel
        {
            get { return this.clientAreaPanel; }
        }

        /// <summary>
        /// デザインテーマを取得・設定します。子コントロールのうち同じテーマのものにも設定します。
        /// </summary>
        [DefaultValue(typeof(Drawing.DesignTheme), "Black")]
        public Drawing.DesignTheme DesignTheme
        {
            get
            {
                return this.designTheme;
            }
            set
            {
                if (this.designTheme == value) { return; }

                // The old theme is captured before the field changes so that SetDesignTheme can
                // match children still using it.
                Drawing.DesignTheme oldTheme = this.designTheme;
                this.designTheme = value;
                var colors = DesignThemeColors.GetDesignThemeColors(value);
                this.BackColor = colors.FormBackground;
                this.ForeColor = colors.ControlForeground;
                SetDesignTheme(this.Controls, oldTheme, value);
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 枠の種類を取得・設定します。None のときは枠とキャプションを描画しません。
        /// </summary>
        [DefaultValue(FormBorderStyle.Sizable)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return this.formBorderStyle;
            }
            set
            {
                this.formBorderStyle = value;
                // With None the panel fills the whole client area and HitTest reports nothing.
                this.Padding = value == FormBorderStyle.None
                    ? Padding.Empty
                    : new Padding(BorderWidth, CaptionHeight, BorderWidth, BorderWidth);
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 枠をドラッグしてサイズを変更できるかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool Resizable
        {
            get { return this.resizable; }
            set { this.resizable = value; }
        }

        /// <summary>
        /// キャプションに閉じるボタンを表示するかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool CloseBox
        {
            get { return this.closeBox; }
            set { this.closeBox = value; this.Invalidate(false); }
        }

        /// <summary>
        /// キャプションにアイコンを表示するかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool ShowIconOnCaptionBar
        {
            get { return this.showIconOnCaptionBar; }
            set { this.showIconOnCaptionBar = value; this.Invalidate(false); }
        }

        /// <summary>
        /// サイズ変更できるフォームの大きさと最大化の状態を、閉じたときに覚えて次に開くときに戻すかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool SaveWindowState
        {
            get { return this.saveWindowState; }
            set { this.saveWindowState = value; }
        }

        /// <summary>
        /// Enter キーで次のコントロールへフォーカスを移すかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(true)]
        public bool TabByEnter
        {
            get { return this.tabByEnter; }
            set { this.tabByEnter = value; }
        }

        /// <summary>
        /// キャプションのタイトルの前に描画する画像を取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public Image TitleImage
        {
            get { return this.titleImage; }
            set { this.titleImage = value; this.Invalidate(false); }
        }

        /// <summary>
        /// キャプションのボタンの描画領域を取得します（右から閉じる・最大化・最小化）。
        /// </summary>
        private Rectangle[] CaptionBoxes
        {
            get
            {
                // Indices are fixed: 0 close, 1 maximize, 2 minimize. Hidden boxes stay
                // Rectangle.Empty, so Contains is false and painting skips them. Visible boxes are
                // packed from the right, so with width 400 they sit at x=367, 337 and 307, each
                // 30×23 at y=1.
                var boxes = new Rectangle[3];
                int x = this.ClientSize.Width - BorderWidth;
                bool[] visible = new bool[] {
                    this.ControlBox && this.closeBox,
                    this.ControlBox && this.MaximizeBox && this.resizable,
                    this.ControlBox && this.MinimizeBox };
                for (int i = 0; i < boxes.Length; i++)
                {
                    if (visible[i])
                    {
                        x -= CaptionBoxWidth;
                        boxes[i] = new Rectangle(x, 1, CaptionBoxWidth, CaptionHeight - 3);
                    }
                }
                return boxes;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 指定したコントロールの中で、実際にフォーカスを持っているコントロールを取得します。
        /// </summary>
        /// <param name="control">探し始めるコントロール</param>
        /// <returns>フォーカスを持つコントロール（入れ子のコンテナの中まで辿ったもの）</returns>
        public Control GetActiveControl(Control control)
        {
            var container = control as ContainerControl;
            // Stops when ActiveControl refers back to the control itself, which would otherwise
            // recurse forever.
            if (container != null && container.ActiveControl != null && container.ActiveControl != control)
            {
                return GetActiveControl(container.ActiveControl);
            }
            return control;
        }

        /// <summary>
        /// 現在のマウス位置でキャプションの左ボタンが押されたものとして、ウィンドウの移動を始めます。
        /// </summary>
        public void SendMouseLeftDown()
        {
            // Lets a child control start a caption drag for the form. Capture routes later mouse
            // moves and the release to this form.
            this.pressedArea = HitArea.Caption;
            this.pressedScreenPoint = Control.MousePosition;
            this.pressedBounds = this.Bounds;
            this.Capture = true;
        }

        /// <summary>
        /// 子コントロールのうち旧テーマのものに新しいテーマを設定します。
        /// </summary>
        private static void SetDesignTheme(Control.ControlCollection controls, Drawing.DesignTheme oldTheme, Drawing.DesignTheme newTheme)
        {
            // IDesignTheme controls handle their own children. Other containers are searched
            // recursively so that nested themed controls are reached.
            foreach (Control control in controls)
            {
                var target = control as IDesignTheme;
                if (target != null)
                {
                    if (target.DesignTheme == oldTheme)
                    {
                        target.DesignTheme = newTheme;
                    }
                }
                else
                {
                    SetDesignTheme(control.Controls, oldTheme, newTheme);
                }
            }
        }

        /// <summary>
        /// 指定した位置が枠・キャプションのどこに当たるかを調べます。
        /// </summary>
        private HitArea HitTest(Point p)
        {
            if (this.formBorderStyle == FormBorderStyle.None)
            {
                return HitArea.None;
            }

            // Caption buttons are tested first, so they win over the resize edges in the top-right
            // corner.
            Rectangle[] boxes = this.CaptionBoxes;
            if (boxes[0].Contains(p)) { return HitArea.CloseBox; }
            if (boxes[1].Contains(p)) { return HitArea.MaximizeBox; }
            if (boxes[2].Contains(p)) { return HitArea.MinimizeBox; }

            // Edges resize only in the Normal state. Within 12 px of a corner along an edge, the
            // hit counts as that corner. With width 400, the point (395, 1) is TopRight.
            if (this.resizable && this.WindowState == FormWindowState.Normal)
            {
                int w = this.ClientSize.Width;
                int h = this.ClientSize.Height;
                bool left = p.X < BorderWidth;
                bool right = p.X >= w - BorderWidth;
                bool top = p.Y < BorderWidth;
                bool bottom = p.Y >= h - BorderWidth;
                bool leftCorner = p.X < CornerWidth;
                bool rightCorner = p.X >= w - CornerWidth;
                bool topCorner = p.Y < CornerWidth;
                bool bottomCorner = p.Y >= h - CornerWidth;

                if ((top && leftCorner) || (left && topCorner)) { return HitArea.TopLeft; }
                if ((top && rightCorner) || (right && topCorner)) { return HitArea.TopRight; }
                if ((bottom && leftCorner) || (left && bottomCorner)) { return HitArea.BottomLeft; }
                if ((bottom && rightCorner) || (right && bottomCorner)) { return HitArea.BottomRight; }
                if (left) { return HitArea.Left; }
                if (right) { return HitArea.Right; }
                if (top) { return HitArea.Top; }
                if (bottom) { return HitArea.Bottom; }
            }

            // Anything else above 26 px, including border bands when not resizable, drags the
            // window.
            if (p.Y < CaptionHeight)
            {
                return HitArea.Caption;
            }
            return HitArea.None;
        }

        /// <summary>
        /// 位置の種類に合うカーソルを取得します。
        /// </summary>
        private static Cursor GetCursor(HitArea area)
        {
            switch (area)
            {
                case HitArea.Left:
                case HitArea.Right:
                    return Cursors.SizeWE;
                case HitArea.Top:
                case HitArea.Bottom:
                    return Cursors.SizeNS;
                case HitArea.TopLeft:
                case HitArea.BottomRight:
                    return Cursors.SizeNWSE;
                case HitArea.TopRight:
                case HitArea.BottomLeft:
                    return Cursors.SizeNESW;
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// 枠のドラッグによる新しい位置と大きさを求めます。
        /// </summary>
        private Rectangle GetResizedBounds(HitArea area, int dx, int dy)
        {
            Rectangle r = this.pressedBounds;
            // The minimum width keeps all three 30-px buttons plus both borders (96 px). The
            // minimum height keeps the caption plus the bottom border (29 px).
            int minWidth = Math.Max(this.MinimumSize.Width, BorderWidth * 2 + CaptionBoxWidth * 3);
            int minHeight = Math.Max(this.MinimumSize.Height, CaptionHeight + BorderWidth);
            int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;

            if (area == HitArea.Left || area == HitArea.TopLeft || area == HitArea.BottomLeft)
            {
                // Only the dragged edge is clamped and the opposite edge stays put. With width
                // 200, dragging the left edge 150 px right stops at right − 96.
                left = Math.Min(left + dx, right - minWidth);
            }
            if (area == HitArea.Right || area == HitArea.TopRight || area == HitArea.BottomRight)
            {
                right = Math.Max(right + dx, left + minWidth);
            }
            if (area == HitArea.Top || area == HitArea.TopLeft || area == HitArea.TopRight)
            {
                top = Math.Min(top + dy, bottom - minHeight);
            }
            if (area == HitArea.Bottom || area == HitArea.BottomLeft || area == HitArea.BottomRight)
            {
                bottom = Math.Max(bottom + dy, top + minHeight);
            }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// 最大化と元のサイズを切り替えます。
        /// </summary>
        private void ToggleMaximize()
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォームが最初に表示される前に発生します。覚えておいた大きさと状態を戻します。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            KeyValuePair<Size, FormWindowState> state;
            // The saved size is keyed by Name, so forms sharing a Name share a saved size. It is
            // held in a static dictionary and lasts only for the process. It is applied before
            // base.OnLoad so Load handlers see the restored size.
            if (this.saveWindowState && this.resizable && !this.DesignMode && windowStateMap.TryGetValue(this.Name, out state))
            {
                this.Size = state.Key;
                this.WindowState = state.Value;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// フォームが閉じられた後に発生します。大きさと状態を覚えます。
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.saveWindowState && this.resizable && !this.DesignMode)
            {
                // When maximized or minimized, RestoreBounds supplies the normal size. A minimized
                // form is remembered as Normal.
                Size size = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
                FormWindowState windowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
                windowStateMap[this.Name] = new KeyValuePair<Size, FormWindowState>(size, windowState);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// フォームがアクティブになったときに発生します。キャプションを描き直します。
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // The inactive filter depends on Form.ActiveForm, so the whole form is repainted when
            // activation changes.
            this.Invalidate(false);
            base.OnActivated(e);
        }

        /// <summary>
        /// フォームが非アクティブになったときに発生します。キャプションを描き直します。
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            this.Invalidate(false);
            base.OnDeactivate(e);
        }

        /// <summary>
        /// タイトルが変わったときに発生します。キャプションを描き直します。
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            this.Invalidate(false);
            base.OnTextChanged(e);
        }

        /// <summary>
        /// ダイアログのキーを処理します。TabByEnter のときは Enter キーで次のコントロールへ移ります。
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Applies only to Enter without Ctrl or Alt. Shift+Enter moves backward.
            if (this.tabByEnter && (keyData & Keys.KeyCode) == Keys.Enter && (keyData & (Keys.Control | Keys.Alt)) == Keys.None)
            {
                Control active = GetActiveControl(this);
                var textBox = active as TextBox;
                // Buttons and multiline text boxes with AcceptsReturn keep Enter for themselves.
                if (active != null && active != this && !(active is IButtonControl)
                    && !(textBox != null && textBox.Multiline && textBox.AcceptsReturn))
                {
                    this.SelectNextControl(active, (keyData & Keys.Shift) == Keys.None, true, true, true);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// マウスボタンが押されたときに発生します。キャプションのボタン・移動・サイズ変更を始めます。
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                HitArea area = HitTest(e.Location);
                // A double-click on the caption toggles maximize instead of starting a drag.
                if (area == HitArea.Caption && e.Clicks == 2)
                {
                    if (this.MaximizeBox && this.resizable)
                    {
                        ToggleMaximize();
                    }
                }
                else if (area != HitArea.None)
                {
                    this.pressedArea = area;
                    this.pressedScreenPoint = Control.MousePosition;
                    this.pressedBounds = this.Bounds;
                    this.Invalidate(false);
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// マウスが動いたときに発生します。移動・サイズ変更とボタンの強調を行います。
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Screen coordinates are used because client coordinates shift as the form moves.
            Point mouse = Control.MousePosition;
            int dx = mouse.X - this.pressedScreenPoint.X;
            int dy = mouse.Y - this.pressedScreenPoint.Y;
            switch (this.pressedArea)
            {
                case HitArea.None:
                    HitArea area = HitTest(e.Location);
                    this.Cursor = GetCursor(area);
                    if (area != this.hoverArea)
                    {
                        this.hoverArea = area;
                        // Only the caption strip needs repainting when the hover highlight
                        // changes.
                        this.Invalidate(new Rectangle(0, 0, this.ClientSize.Width, CaptionHeight), false);
                    }
                    break;
                case HitArea.Caption:
                    // Dragging the caption of a maximized form does nothing.
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.Location = new Point(this.pressedBounds.X + dx, this.pressedBounds.Y + dy);
                    }
                    break;
                case HitArea.CloseBox:
                case HitArea.MaximizeBox:
                // Buttons act on release, not while moving.
                case HitArea.MinimizeBox:
                    break;
                default:
                    this.Bounds = GetResizedBounds(this.pressedArea, dx, dy);
                    break;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// マウスボタンが離されたときに発生します。押したキャプションのボタンの動作を行います。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Press state is cleared before acting, since Close or a state change can follow. A
            // button acts only if the release happens over the same button, so dragging off
            // cancels it. Resize and caption values match no case.
            HitArea pressed = this.pressedArea;
            this.pressedArea = HitArea.None;
            this.Capture = false;
            this.Invalidate(false);
            if (e.Button == MouseButtons.Left && pressed == HitTest(e.Location))
            {
                switch (pressed)
                {
                    case HitArea.CloseBox:
                        this.Close();
                        break;
                    case HitArea.MaximizeBox:
                        ToggleMaximize();
                        break;
                    case HitArea.MinimizeBox:
                        this.WindowState = FormWindowState.Minimized;
                        break;
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// マウスがフォームから離れたときに発生します。ボタンの強調を消します。
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.hoverArea != HitArea.None)
            {
                this.hoverArea = HitArea.None;
                this.Cursor = Cursors.Default;
                this.Invalidate(false);
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// フォームを描画するときに発生します。枠とキャプションをデザインテーマの色で描画します。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers run first, and the frame is drawn over them.
            base.OnPaint(e);
            if (this.formBorderStyle == FormBorderStyle.None)
            {
                return;
            }

            Graphics g = e.Graphics;
            var colors = DesignThemeColors.GetDesignThemeColors(this.designTheme);
            Rectangle all = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
            Rectangle caption = new Rectangle(0, 0, all.Width, CaptionHeight);

            // 枠とキャプションの背景
            using (Brush background = colors.CreateCaptionBackgroundBrush(caption))
            {
                g.FillRectangle(background, caption);
                // Left, right and bottom bands below the caption.
                g.FillRectangle(background, 0, CaptionHeight, BorderWidth, all.Height - CaptionHeight);
                g.FillRectangle(background, all.Width - BorderWidth, CaptionHeight, BorderWidth, all.Height - CaptionHeight);
                g.FillRectangle(background, 0, all.Height - BorderWidth, all.Width, BorderWidth);
            }
            using (Pen light = colors.CreateLightPen01(all))
            using (Pen shadow1 = colors.CreateShadowPen01(all))
            using (Pen shadow2 = colors.CreateShadowPen02(all))
            using (Pen border = colors.CreateCaptionBorderPen(caption))
            {
                // Nested 1-px outlines, sized width − 1 so they stay inside the client area.
                g.DrawRectangle(shadow1, 0, 0, all.Width - 1, all.Height - 1);
                g.DrawRectangle(shadow2, 1, 1, all.Width - 3, all.Height - 3);
                g.DrawLine(light, 1, 1, all.Width - 2, 1);
                g.DrawLine(border, BorderWidth - 1, CaptionHeight - 1, all.Width - BorderWidth, CaptionHeight - 1);
            }

            // アイコン・タイトル画像・タイトル
            int x = 8;
            if (this.showIconOnCaptionBar && this.Icon != null)
            {
                g.DrawIcon(this.Icon, new Rectangle(x, (CaptionHeight - 16) / 2, 16, 16));
                x += 20;
            }
            if (this.titleImage != null)
            {
                // The title image is scaled to at most 22 px high, keeping its aspect ratio. A
                // 44×32 image is drawn 30×22. A zero height gives zero width instead of dividing
                // by zero.
                int h = Math.Min(this.titleImage.Height, CaptionHeight - 4);
                int w = this.titleImage.Height == 0 ? 0 : this.titleImage.Width * h / this.titleImage.Height;
                g.DrawImage(this.titleImage, new Rectangle(x, (CaptionHeight - h) / 2, w, h));
                x += w + 4;
            }
            Rectangle[] boxes = this.CaptionBoxes;
            // The title ends at the leftmost visible button. It is clamped at 0 for very narrow
            // forms.
            int right = all.Width - BorderWidth;
            foreach (Rectangle box in boxes)
            {
                if (!box.IsEmpty) { right = Math.Min(right, box.Left); }
            }
            Rectangle titleRect = new Rectangle(x, 0, Math.Max(0, right - x), CaptionHeight);
            using (var sf = new StringFormat())
            using (Brush title = colors.CreateCaptionTitleBrush(titleRect))
            using (Brush titleShadow = colors.CreateCaptionTitleShadowBrush(titleRect))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                Rectangle shadowRect = titleRect;
                // The shadow is drawn 1 px down and right, before the title.
                shadowRect.Offset(1, 1);
                g.DrawString(this.Text, this.Font, titleShadow, shadowRect, sf);
                g.DrawString(this.Text, this.Font, title, titleRect, sf);
            }

            // キャプションのボタン
            for (int i = 0; i < boxes.Length; i++)
            {
                Rectangle box = boxes[i];
                if (box.IsEmpty) { continue; }
                HitArea area = i == 0 ? HitArea.CloseBox : i == 1 ? HitArea.MaximizeBox : HitArea.MinimizeBox;
                if (this.hoverArea == area || this.pressedArea == area)
                {
                    Color over = i == 0 ? colors.CaptionCloseBoxMouseOver : i == 1 ? colors.CaptionMaximizeBoxMouseOver : colors.CaptionMinimizeBoxMouseOver;
                    // The highlight alpha is half the theme colour's alpha when pressed and a
                    // third when hovered: 255 gives 127 and 85.
                    using (Brush b = new SolidBrush(Color.FromArgb(this.pressedArea == area ? over.A / 2 : over.A / 3, over)))
                    {
                        g.FillRectangle(b, box);
                    }
                }
                Brush mark = i == 0 ? colors.CreateCaptionCloseBoxBrush(box) : i == 1 ? colors.CreateCaptionMaximizeBoxBrush(box) : colors.CreateCaptionMinimizeBoxBrush(box);
                using (mark)
                using (Pen pen = new Pen(mark, 2))
                {
                    int cx = box.Left + box.Width / 2;
                    int cy = box.Top + box.Height / 2;
                    if (i == 0)
                    {
                        g.DrawLine(pen, cx - 5, cy - 5, cx + 5, cy + 5);
                        g.DrawLine(pen, cx - 5, cy + 5, cx + 5, cy - 5);
                    }
                    else if (i == 1)
                    {
                        g.DrawRectangle(pen, cx - 5, cy - 5, 10, 10);
                    }
                    else
                    {
                        g.DrawLine(pen, cx - 5, cy + 5, cx + 5, cy + 5);
                    }
                }
            }

            // 非アクティブ時のフィルタ
            if (!this.DesignMode && Form.ActiveForm != this)
            {
                using (Brush filter = colors.CreateDeactiveFilterBrush(caption))
                {
                    g.FillRectangle(filter, caption);
                }
            }
        }

        #endregion
    }
}
