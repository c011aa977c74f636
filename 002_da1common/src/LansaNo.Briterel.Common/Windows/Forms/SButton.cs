/*
 * A button that paints itself from state images: pressed while the left mouse button or bare Space
 * is held, hovered while the pointer is over it with no mouse button down, normal otherwise, and a
 * separate disabled look. The mouse and key overrides maintain the isPressed flag that OnPaint
 * reads. OnPaint draws the parent's painting or a plain background, then the state image, then
 * either the text with a focus outline or a cover image, and dims everything while its form is
 * inactive. Colors and brushes come from DesignTheme, whose setter also passes a new theme down to
 * child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    public class SButton : Button, IDesignTheme
    {
        #region フィールド

        // デザインテーマ
        private LansaNo.Briterel.Common.Drawing.DesignTheme designTheme;

        // 物理ボタンが押下されているかどうか
        bool isPressed;

        #endregion

        #region プロパティ

        /// <summary>
        /// Cover images drawn instead of text when Text is empty: MouseOverImage while hovered,
        /// MouseDownImage while pressed, and the base Image otherwise.
        /// </summary>
        public Image MouseOverImage { get; set; }
        public Image MouseDownImage { get; set; }

        /// <summary>
        /// 背景色を描画するかどうかを取得・設定します。
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool DrawBackgroundColor { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SButtonクラスのインスタンスを初期化します。
        /// </summary>
        public SButton()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// マウスボタンがコントロールに対して押下されると発生します。
        /// </summary>
        /// <param name="mevent">イベントのデータを格納しているオブジェクト。</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                // Only the left button counts; the flag is set before the base call, so any
                // repaint the base requests already sees the pressed state.
                this.isPressed = true;
            }

            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// マウスボタンがコントロール上で離されたときに発生します。
        /// </summary>
        /// <param name="mevent">イベントのデータを格納しているオブジェクト。</param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                this.isPressed = false;
            }

            base.OnMouseUp(mevent);
        }

        /// <summary>
        /// コントロールにフォーカスがあるときにキーが押されると発生します。
        /// </summary>
        /// <param name="kevent">イベントのデータを格納しているオブジェクト。</param>
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // KeyData includes modifiers, so Shift+Space or Ctrl+Space does not set the flag.
            if (kevent.KeyData == Keys.Space)
            {
                this.isPressed = true;
            }

            base.OnKeyDown(kevent);
        }

        /// <summary>
        /// コントロールにフォーカスがあるときにキーが離されると発生します。
        /// </summary>
        /// <param name="kevent">イベントのデータを格納しているオブジェクト。</param>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Only a bare Space release clears the flag; a key-up that carries a modifier leaves
            // it unchanged.
            if (kevent.KeyData == Keys.Space)
            {
                this.isPressed = false;
            }

            base.OnKeyUp(kevent);
        }

        /// <summary>
        /// コントロールを再描画する必要があるとき、コントロールによって発生します。
        /// </summary>
        /// <param name="e">イベントのデータを格納しているオブジェクト。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Brushes are created for each paint from the current theme's colors and are disposed
            // at the end of the block.
            var colors = LansaNo.Briterel.Common.Drawing.DesignThemeColors.GetDesignThemeColors(this.designTheme);

            using (Brush foreground = colors.CreateControlForegroundBrush(this.ClientRectangle))
            using (Brush disableForeground = colors.CreateControlDisableForegroundBrush(this.ClientRectangle))
            using (Brush deactiveFilter = colors.CreateDeactiveFilterBrush(this.ClientRectangle))
            {
                if (this.Parent != null)
                {
                    if (this.DrawBackgroundColor && this.Parent != null)
                    {
                        // Shifting the origin by the button's position makes the parent paint its
                        // background and content into this button's area, so the button shows what
                        // lies behind it; the shift is undone so later drawing uses button
                        // coordinates.
                        var p = new Point(this.Left, this.Top);
                        e.Graphics.TranslateTransform(-p.X, -p.Y);
                        this.InvokePaintBackground(this.Parent, e);
                        this.InvokePaint(this.Parent, e);
                        e.Graphics.TranslateTransform(p.X, p.Y);
                    }
                    else
                    {
                        // Without see-through painting, the parent's back color fills the button;
                        // a button with no parent uses its own BackColor.
                        e.Graphics.Clear(this.Parent.BackColor);
                    }
                }
                else
                {
                    e.Graphics.Clear(this.BackColor);
                }

                Rectangle r = new Rectangle
                {
                    X = this.ClientRectangle.X,
                    Y = this.ClientRectangle.Y,
                    Width = this.ClientRectangle.Width,
                    Height = this.ClientRectangle.Height
                };

                var coverImage = ((Image)null);
                var image = ((Image)null);

                if (this.Enabled == true)
                {
                    // Pressed wins over hover, and hover needs the pointer inside the client area
                    // with no mouse button held, so dragging across the button does not highlight
                    // it.
                    if (this.isPressed == true)
                    {
                        image = LansaNo.Briterel.Common.Properties.Resources.sw_general_pressed;
                        coverImage = this.MouseDownImage;
                    }
                    else if (ClientRectangle.Contains(this.PointToClient(Control.MousePosition)) && Control.MouseButtons == MouseButtons.None)
                    {
                        image = LansaNo.Briterel.Common.Properties.Resources.sw_general_focused;
                        coverImage = this.MouseOverImage;
                    }
                    else
                    {
                        image = LansaNo.Briterel.Common.Properties.Resources.sw_general_normal;
                        coverImage = this.Image;
                    }
                }
                else
                {
                    // A disabled button ignores press and hover and shows the base Image.
                    image = LansaNo.Briterel.Common.Properties.Resources.sw_general_disabled;
                    coverImage = this.Image;
                }
                LansaNo.Briterel.Common.Util.GraphicsUtil.DrawBackgroundImage(e.Graphics, image, r, 10);

                // テキスト描画
                if (string.IsNullOrEmpty(this.Text) == false)
                {
                    // テキストの表示位置合わせ
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Trimming = StringTrimming.EllipsisCharacter;
                        sf.FormatFlags = StringFormatFlags.NoWrap;

                        // The text box is inset 7 pixels per side, 1 more comes off the width and
                        // height, and the box is moved down 2; e.g. a 100×30 button draws its text
                        // in (7, 9, 85, 15).
                        int padding = 7;
                        r.X += padding;
                        r.Y += padding;
                        r.Width -= padding * 2 + 1;
                        r.Height -= padding * 2 + 1;
                        //上下のボーダー分だけ、テキストの中心位置が上にずれるので
                        //テキストを下げるように位置調整
                        r.Y += 2;

                        if (this.Enabled == true)
                        {//活性時
                            e.Graphics.DrawString(this.Text, this.Font, foreground, r, sf);
                        }
                        else
                        {//非活性時
                            e.Graphics.DrawString(this.Text, this.Font, disableForeground, r, sf);
                        }

                        // フォーカスは点線で書く
                        r.Y -= 2;
                        // The dotted focus outline, white at half opacity, sits on the inset box
                        // without the 2-pixel shift, e.g. (7, 7, 85, 15), and appears only when
                        // there is text.
                        if (this.Focused && this.TabStop)
                        {
                            using (var pen = new Pen(Color.FromArgb(128, 255, 255, 255)))
                            {
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                e.Graphics.DrawRectangle(pen, r);
                            }
                        }
                    }
                }
                else if (coverImage != null)
                {
                    // The cover image is drawn only when there is no text, stretched into the
                    // client area inset 10 pixels per side.
                    e.Graphics.DrawImage(coverImage, new Rectangle(
                        ClientRectangle.X + 10,
                        ClientRectangle.Y + 10,
                        ClientRectangle.Width - 20,
                        ClientRectangle.Height - 20));
                }

                // 非デザインモード かつ コントロール含むフォームが非アクティブ時のフィルタ描画
                if (this.DesignMode == false
                   && Form.ActiveForm != this.FindForm())
                {
                    // Outside the designer, a button whose form is not the active form gets the
                    // filter brush laid over all of it.
                    e.Graphics.FillRectangle(deactiveFilter, this.ClientRectangle);
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// デザインテーマを取得・設定します。
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(typeof(Drawing.DesignTheme), "Black")]
        [System.ComponentModel.Description("デザインテーマを設定します。")]
        public Drawing.DesignTheme DesignTheme
        {
            get
            {
                return this.designTheme;
            }
            set
            {
                // Assigning the current theme does nothing, so no child update or repaint happens.
                if (this.designTheme == value) { return; }

                LansaNo.Briterel.Common.Drawing.DesignTheme oldTheme = this.designTheme;
                this.designTheme = value;

                // Only IDesignTheme children still on the previous theme follow the change;
                // children given their own theme keep it.
                foreach (Control control in this.Controls)
                {
                    var target = control as IDesignTheme;
                    if (target != null && target.DesignTheme == oldTheme)
                    {
                        target.DesignTheme = value;
                    }
                }

                // Invalidate(false) repaints this control without its children.
                this.Invalidate(false);
            }
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, that is, on an
            // explicit Dispose call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SButton
            // 
            this.ImageIndex = 0;
            this.ResumeLayout(false);

        }

        #endregion

    }
}
