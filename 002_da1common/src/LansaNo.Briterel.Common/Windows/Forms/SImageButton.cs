/*
 * A WinForms button that skips the standard button look and paints one of four state images
 * (normal, hover, pressed, disabled) over a copy of its parent's painting. The pressed flag is
 * driven by the left mouse button and the Space key, and RefreshMouseState can resync it from the
 * live cursor. OnPaint asks displayImageChange for the image, dims it with a color matrix when the
 * control is disabled without a disabled image, and draws it rounded, tiled or centered. The
 * control raises its own DoubleClick when two left clicks come within 500 ms, and its own Paint
 * event after drawing. A design theme change is passed on to child controls that still use the
 * previous theme.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Util;
using System.ComponentModel;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    ///  スキン用画像付きボタンコントロールです。
    /// </summary>
    public class SImageButton : Button, IDesignTheme
    {
        /// <summary>
        /// Backing store for the Paint event declared below. Handlers added through an SImageButton
        /// reference are kept here, not on the base Control.Paint, and OnPaint calls them only
        /// after the image has been drawn.
        /// </summary>
        event PaintEventHandler paint;

        public event PaintEventHandler Paint { add { this.paint += value; } remove { this.paint -= value; } }

        /// <summary>
        ///  最後のクリック操作の開始時刻。
        /// </summary>
        DateTime lastClickTime = DateTime.MinValue;

        /// <summary>
        /// 描画設定を表すDesignThemeクラスのインスタンスを取得または設定します。
        /// </summary>
        DesignTheme designTheme;

        /// <summary>
        /// 押下状態を取得します。
        /// </summary>
        public bool IsPressed { get { return isPressed; } }
        /// <summary>
        ///  押下状態のフラグ。
        /// </summary>
        bool isPressed;

        /// <summary>
        /// 通常時に表示する画像を設定します。
        /// </summary>
        Image normalImage;
        /// <summary>
        /// マウスオーバー時に表示する画像を設定します。
        /// </summary>
        Image mouseOverImage;
        /// <summary>
        /// マウスダウン時に表示する画像を設定します。
        /// </summary>
        Image mouseDownImage;
        /// <summary>
        /// 操作不可時に表示する画像を設定します。
        /// </summary>
        Image disabledImage;
        /// <summary>
        /// 画像を中央に一つだけ配置させるかどうかを設定します。
        /// </summary>
        bool isImageCenter;
        /// <summary>
        /// 処理的にチェック状態にし、外観上も押下状態で固定する場合はtrue。
        /// </summary>
        bool isChecked;
        /// <summary>
        /// 画像背景部分を丸く作成して表示する場合はtrue。
        /// falseの場合は作成しない。
        /// </summary>
        bool drawRoundImage;
        /// <summary>
        /// コントロールがフォーカス状態である場合、マウスオーバー状態にする場合はtrue。
        /// falseの場合はしない。
        /// </summary>
        bool drawFocus;

        #region コンストラクタ
        /// <summary>
        ///  SImageButtonクラスの新しいインスタンスを初期化します。
        /// </summary>
        public SImageButton()
        {
            // Sets ImageIndex to 0 inside a SuspendLayout/ResumeLayout pair.
            InitializeComponent();
            //Styleに値を設定する
            //透過のサポートがあるかどうか
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Starts with no offset, so the centered image sits exactly in the middle; this
            // matches the "0,0,0,0" DefaultValue on ImageMargin.
            ImageMargin = Padding.Empty;
        }

        /// <summary>
        /// Redeclared so it appears in the designer; its handlers go into the private doubleClick
        /// field and are raised only by the 500 ms click-pair check in OnMouseClick.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public event EventHandler DoubleClick
        {
            add { this.doubleClick += value; }
            remove { this.doubleClick -= value; }
        }
        event EventHandler doubleClick;
        #endregion

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                // Example: a first click at time t stores t; a second click at t+300 ms gives 300
                // <= 500, so DoubleClick fires. The very first click compares against
                // DateTime.MinValue, so the difference is always far above 500 and only stores the
                // time.
                if ((DateTime.Now - lastClickTime).TotalMilliseconds <= 500)
                {
                    //ダブルクリック
                    if (doubleClick != null)
                    {
                        doubleClick(this, new EventArgs());
                    }
                    // Resetting to MinValue makes a third quick click start a new pair instead of
                    // firing a second DoubleClick.
                    lastClickTime = DateTime.MinValue;
                }
                else
                {
                    lastClickTime = DateTime.Now;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button counts as pressing; the flag is set before base runs so
            // MouseDown subscribers already see IsPressed as true.
            if (mevent.Button == MouseButtons.Left) isPressed = true;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left) isPressed = false;
            base.OnMouseUp(mevent);
        }

        /// <summary>
        /// Recomputes the pressed state from the real cursor position and buttons rather than from
        /// received events, and invalidates only when the state actually changes. MouseButtons must
        /// equal Left exactly, so holding Left together with another button counts as not pressed.
        /// </summary>
        public void RefreshMouseState()
        {
            bool inMouse = ClientRectangle.Contains(PointToClient(MousePosition));
            if (inMouse && MouseButtons == MouseButtons.Left)
            {
                if (!isPressed)
                {
                    isPressed = true;
                    Invalidate();
                }
            }
            else
            {
                if (isPressed)
                {
                    isPressed = false;
                    Invalidate();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // KeyData includes modifiers, so only a bare Space press sets the flag; Shift+Space
            // does not.
            if (kevent.KeyData == Keys.Space) isPressed = true;
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (kevent.KeyData == Keys.Space) isPressed = false;
            base.OnKeyUp(kevent);
        }
        #region 描画
        /// <summary>
        /// Paints the parent's background and foreground under the control to imitate transparency,
        /// then draws the state image, then raises the custom Paint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DesignThemeColors backColors = DesignThemeColors.GetDesignThemeColors(designTheme);
            using (Brush controlForeground = backColors.CreateControlForegroundBrush(ClientRectangle))
            using (Brush controlDisableForeground = backColors.CreateControlDisableForegroundBrush(ClientRectangle))
            using (Brush deactiveFitelr = backColors.CreateDeactiveFilterBrush(ClientRectangle))
            {
                if (Parent != null)
                {
                    // Moves the origin by the control's location so the parent paints in its own
                    // coordinates. Example: for a button at (30,10), the parent's point (30,10)
                    // lands on the button's (0,0). The second TranslateTransform restores client
                    // coordinates for the button's own drawing.
                    Point locationP = new Point(Left, Top);
                    e.Graphics.TranslateTransform(-locationP.X, -locationP.Y);
                    this.InvokePaintBackground(Parent, e);
                    this.InvokePaint(Parent, e);
                    e.Graphics.TranslateTransform(locationP.X, locationP.Y);
                }
                else
                {
                    //背景を指定色で塗りつぶす
                    e.Graphics.Clear(this.BackColor);
                }

                //表示する背景画像を取得
                Image image = displayImageChange();
                //透過処理
                ImageAttributes imgAttribute = null;
                // Dimming is used only when disabled and no DisabledImage is set;
                // displayImageChange then falls back to NormalImage. The matrix halves red, green
                // and blue and keeps alpha, so a pixel (200,100,50) becomes (100,50,25).
                if (!this.Enabled && disabledImage == null)
                {
                    //ColorMatrixを作成する。
                    imgAttribute = new ImageAttributes();
                    ColorMatrix cm = new ColorMatrix(new float[][]
                    {
                        new float[]{0.5f,0,0,0,0},
                        new float[]{0,0.5f,0,0,0},
                        new float[]{0,0,0.5f,0,0},
                        new float[]{0,0,0,1,0},
                        new float[]{0,0,0,0,1}
                    });

                    imgAttribute.SetColorMatrix(cm);
                }
                //コントロール状態に合わせた背景画像を描画
                if (drawRoundImage)
                {
                    // Rounded mode hands the whole client rectangle and the value 4 to
                    // GraphicsUtil.DrawBackgroundImage.
                    GraphicsUtil.DrawBackgroundImage(e.Graphics, image, ClientRectangle, 4);
                }
                //DesignThemeに応じた画像背景描画（四角）
                else if (!isImageCenter)
                {
                    //四角画像描画
                    TextureBrush brush = new TextureBrush(image);
                    // The image is tiled across the whole client rectangle; the finally block
                    // releases the brush even if FillRectangle throws.
                    try
                    {
                        e.Graphics.FillRectangle(brush, ClientRectangle);
                    }
                    finally
                    {
                        brush.Dispose();
                    }
                }
                //ボタンイメージを中央に1種類だけ描画（OCXとのデザイン違いにより追加）
                else
                {
                    // Centers the image at its natural size. Example: a width of 100 and an image
                    // width of 60 give xM = 20; an image wider than the control gives a negative
                    // offset and is clipped on both sides. ImageMargin.Left and ImageMargin.Top
                    // then shift the result.
                    int xM = ClientRectangle.X + (ClientRectangle.Width - image.Width) / 2;
                    int yM = ClientRectangle.Y + (ClientRectangle.Height - image.Height) / 2;
                    // Only this centered branch passes the dimming attributes to DrawImage.
                    if (imgAttribute == null)
                    {
                        e.Graphics.DrawImage(image, xM + ImageMargin.Left, yM + ImageMargin.Top, image.Width, image.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(image, new Rectangle(xM + ImageMargin.Left, yM + ImageMargin.Top, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttribute);
                    }
                }
            }
            // Runs after the using block, so subscribers draw on top of the finished button image.
            if (paint != null)
            {
                paint(this, e);
            }
        }
        /// <summary>
        /// マウスアクション情報によって状態画像を変更します
        /// </summary>
        private Image displayImageChange()
        {
            // Picks the image in priority order: disabled, then pressed, then hover (or focus when
            // DrawFocus is on), then normal. A missing image for that state falls back to
            // NormalImage, and if that is also null, to a bitmap of the system error icon, so
            // OnPaint never gets null.
            Image result = null;
            // Hover comes from the cursor position at paint time, not from MouseEnter/MouseLeave,
            // so it is only as current as the last repaint.
            bool inMouse = ClientRectangle.Contains(PointToClient(MousePosition));
            if (this.Enabled)
            {
                if (IsPressed)
                {
                    result = mouseDownImage;
                }
                else if (inMouse || (drawFocus && Focused))
                {
                    result = mouseOverImage;
                }
                else
                {
                    result = normalImage;
                }
            }
            else
            {
                //無効
                result = disabledImage;
            }
            if (result == null)
            {
                result = normalImage;
                if (result == null)
                {
                    result = SystemIcons.Error.ToBitmap();
                }
            }
            return result;
        }
        #endregion

        #region parameters
        [DefaultValue(typeof(DesignTheme), "Black")]
        [Description("デザインテーマを設定します。")]
        [Category("表示")]
        public DesignTheme DesignTheme
        {
            get { return designTheme; }
            set
            {
                // Setting the same theme again does nothing, which skips both the child walk and
                // the repaint.
                if (designTheme == value) return;
                DesignTheme old = designTheme;
                designTheme = value;
                //入れ子コントロールの処理
                foreach (Control item in Controls)
                {
                    // Only children still on the old theme follow the change, so a child given its
                    // own theme keeps it.
                    IDesignTheme itemColor = item as IDesignTheme;
                    if (itemColor != null && itemColor.DesignTheme == old)
                        itemColor.DesignTheme = value;
                }
                // false repaints this control without invalidating its child controls.
                Invalidate(false);
            }
        }
        #endregion

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Toggles Checked on every click before base raises Click, so Click handlers already
            // see the new value.
            if (isChecked)
            {
                isChecked = false;
            }
            else
            {
                isChecked = true;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// 画像の透明部分を省いたRegionデータを作成して返します。
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        private Region CreateRegionFromImage(Image img)
        {
            // Builds a Region covering the pixels with alpha of 64 or more by scanning each row
            // and adding every run of such pixels as a 1-pixel-high rectangle. The caller owns the
            // returned Region.
            Rectangle rect = new Rectangle();
            Region reg = new Region();

            // A new Region starts infinite, so it must be emptied first; a union with an infinite
            // region would stay infinite.
            reg.MakeEmpty();

            // Copying into a Bitmap makes GetPixel available for any Image type, and the copy is
            // disposed after the scan.
            using (Bitmap bmp = new Bitmap(img))
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    rect = new Rectangle(0, y, 0, 1);
                    bool isAlpha = false;       //直前のピクセルが透明なとき、true
                    bool isNextAlpha = false;   //このピクセルが透明な場合はtrue

                    for (int x = 0; x < bmp.Width; x++)
                    {
                        isNextAlpha = bmp.GetPixel(x, y).A < 64;

                        if (isNextAlpha)
                        //透明
                        {
                            // Example row with alphas [0,255,255,0,255]: x=1 opens a run at X=1,
                            // x=2 widens it to 2, x=3 adds (1,y,2,1), and x=4 opens a new run of
                            // width 1.
                            if (!isAlpha && 0 < rect.Width) //直前のピクセルが透明ではない時
                            {
                                //透明ではないRectangleを追加
                                reg.Union(rect);
                            }
                        }
                        else
                        //透明ではない
                        {
                            if (isAlpha)
                            {
                                rect.X = x;     //rectの位置をこのピクセルへ
                                rect.Width = 1;
                            }
                            else
                            {
                                // The run keeps its X and grows to cover x; a row that is opaque
                                // from the start begins at X=0 and reaches width 1 at x=0.
                                rect.Width = x - rect.X + 1;
                            }
                        }
                        isAlpha = isNextAlpha;
                    }
                    // Closes a run that reaches the right edge, such as (4,y,1,1) in the example
                    // above; a row ending on a transparent pixel has already added its last run.
                    if (!isAlpha && !isNextAlpha)
                    //最後のピクセルが透明ではない時
                    {
                        //透明ではないRectangleを追加
                        reg.Union(rect);
                    }
                }
            }
            return reg;
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SImageButton
            // 
            this.ImageIndex = 0;
            this.ResumeLayout(false);

        }


        /// <summary>
        /// 描画時のフォーカスの表示。
        /// trueの場合、フォーカスが当たっている場合はマウスオーバー時の画像を表示する。
        /// falseの場合表示しない。
        /// </summary>
        [DefaultValue(false)]
        public bool DrawFocus
        {
            get
            {
                return drawFocus;
            }
            set
            {
                // The setter does not invalidate, so the new value shows on the next repaint.
                this.drawFocus = value;
            }
        }

        /// <summary>
        /// Only Left and Top are read, and only by the centered drawing mode.
        /// </summary>
        [DefaultValue("0,0,0,0")]
        public Padding ImageMargin
        {
            get;
            set;
        }


        #region parameters
        /// <summary>
        /// 通常時に表示する画像を設定します。
        /// </summary>
        [Category("表示")]
        [Description("通常時に表示する画像を設定します。")]
        [DefaultValue(null)]
        public Image NormalImage
        {
            get
            {
                return normalImage;
            }
            set
            {
                // None of the image setters calls Invalidate; a new image appears when the control
                // next repaints, such as on the next mouse or focus change.
                normalImage = value;
            }
        }


        /// <summary>
        /// マウスオーバー時に表示する画像を設定します。
        /// </summary>
        [Category("表示")]
        [Description("マウスオーバー時に表示する画像を設定します。")]
        [DefaultValue(null)]
        public Image MouseOverImage
        {
            get
            {
                return mouseOverImage;
            }
            set
            {
                mouseOverImage = value;
            }
        }

        /// <summary>
        /// マウスダウン時に表示する画像を設定します。
        /// </summary>
        [Category("表示")]
        [Description("マウスダウン時に表示する画像を設定します。")]
        [DefaultValue(null)]
        public Image MouseDownImage
        {
            get
            {
                return mouseDownImage;
            }
            set
            {
                mouseDownImage = value;
            }
        }

        /// <summary>
        /// 操作不可時に表示する画像を設定します。
        /// </summary>
        [Category("表示")]
        [Description("操作不可時に表示する画像を設定します。")]
        [DefaultValue(null)]
        public Image DisabledImage
        {
            get
            {
                return disabledImage;
            }
            set
            {
                disabledImage = value;
            }
        }

        /// <summary>
        /// 画像を中央に一つだけ配置させるかどうかを設定します。
        /// </summary>
        [Category("表示")]
        [Description("画像を中央に一つだけ配置させるかどうかを設定します。")]
        [DefaultValue(false)]
        public bool IsImageCenter
        {
            get
            {
                return isImageCenter;
            }
            set
            {
                isImageCenter = value;
            }
        }

        /// <summary>
        /// 処理的にチェック状態にし、外観上も押下状態で固定する場合はtrue。
        /// </summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // Unlike OnClick, this sets the value directly instead of toggling it.
                isChecked = value;
            }
        }

        /// <summary>
        /// 画像背景部分を丸く作成して表示する場合はtrue。
        /// falseの場合は作成しない。
        /// </summary>
        [DefaultValue(false)]
        public bool DrawRoundImage
        {
            get
            {
                return drawRoundImage;
            }
            set
            {
                drawRoundImage = value;
            }
        }


        private bool supportTranseparent;
        [DefaultValue(false)]
        public bool SupportTranseparent
        {
            get
            {
                return supportTranseparent;
            }
            set
            {
                if (supportTranseparent != value)
                {
                    supportTranseparent = value;
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and IntelliSense, but the value still reaches base; OnPaint
        /// draws no text, so it never appears on the button.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }
        /// <summary>
        /// Declared with new because the base property is not virtual; the value is still stored on
        /// base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new TextImageRelation TextImageRelation
        {
            get
            {
                return base.TextImageRelation;
            }
            set
            {
                base.TextImageRelation = value;
            }
        }
        #endregion
    }
}
