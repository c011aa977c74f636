/*
 * Shows a radio button as images for the checked, unchecked, hovered-unchecked and disabled
 * states, with the Text centred on top. At paint time OnPaint reads the current mouse position to
 * decide whether the pointer is over the control, picks the image for the state, and uses a system
 * error icon for any image that is not set. It paints the parent's image behind the control, then
 * either tiles the chosen image or hands it to GraphicsUtil.DrawBackgroundImage when IsImageFill
 * is set. The text colour is chosen from ForeColor, black or gray according to the checked, hover
 * and enabled state and two flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 画像指定可能なラジオボタン
    /// </summary>
    public class SImageRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// 未選択時に表示する画像を設定します
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("未選択時に表示する画像を設定します。")]
        public System.Drawing.Image NotCheckImage
        {
            set
            {
                this.notCheckImage = value;
            }
            get
            {
                return this.notCheckImage;
            }
        }
        private System.Drawing.Image notCheckImage;


        /// <summary>
        /// フォーカス時に表示する画像を設定します
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("フォーカス時に表示する画像を設定します。")]
        public System.Drawing.Image FocusImage
        {
            set
            {
                this.focusImage = value;
            }
            get
            {
                return this.focusImage;
            }
        }
        /// <summary>
        /// Used in place of notCheckImage while the button is enabled, unchecked and under the
        /// mouse pointer; the checked image does not change on hover.
        /// </summary>
        private System.Drawing.Image focusImage;


        /// <summary>
        /// 選択時に表示する画像を設定します
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("選択時に表示する画像を設定します。")]
        public System.Drawing.Image CheckImage
        {
            set
            {
                this.checkImage = value;
            }
            get
            {
                return this.checkImage;
            }
        }
        private System.Drawing.Image checkImage;


        /// <summary>
        /// 操作不可時に表示する画像を設定します
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("操作不可時に表示する画像を設定します。")]
        public System.Drawing.Image DisabledImage
        {
            set
            {
                this.disabledImage = value;
            }
            get
            {
                return this.disabledImage;
            }
        }
        private System.Drawing.Image disabledImage;


        /// <summary>
        /// ボタンが押された際に文字色を黒色に変更するかどうかを指定します。
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("ボタンを選択した際、文字色を変更するかを設定します。")]
        public bool IsCheckedFontColor
        {
            set
            {
                this.isCheckedFontColor = value;
            }
            get
            {
                return this.isCheckedFontColor;
            }
        }
        /// <summary>
        /// Read only in OnPaint: when true, checked text is drawn in black instead of ForeColor.
        /// </summary>
        private bool isCheckedFontColor;

        /// <summary>
        /// ボタンが未選択の際に文字色を灰色に変更するかどうかを指定します。
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("ボタンが選択されていない時、文字色を変更するかを設定します。")]
        public bool IsNotCheckedFontColor
        {
            set
            {
                this.isnotCheckedFontColor = value;
            }
            get
            {
                return this.isnotCheckedFontColor;
            }
        }
        /// <summary>
        /// Read only in OnPaint: when true, unchecked text is drawn in gray unless the pointer is
        /// over the control.
        /// </summary>
        private bool isnotCheckedFontColor;

        /// <summary>
        /// 画像をボタン全体に配置させるかどうかを指定します。
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("画像を背景全体に配置させるかどうかを設定します。")]
        public bool IsImageFill
        {
            set
            {
                this.isImageFill = value;
            }
            get
            {
                return this.isImageFill;
            }
        }
        /// <summary>
        /// When true, the image goes to GraphicsUtil.DrawBackgroundImage instead of being tiled
        /// with a TextureBrush.
        /// </summary>
        private bool isImageFill;

        /// <summary>
        /// Declared for designer support and released in Dispose, but nothing in this class assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SImageRadioButton()
        {
            // UserPaint with Opaque means the system paints no background of its own, so OnPaint
            // must cover every pixel. It does this with the parent's image or a clear to
            // BackColor.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, true);
            // ResizeRedraw repaints on resize, because the image and the centred text depend on
            // the client size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// コントロールの描画を行う。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.Image CheckImage, NotCheckImage;
            Rectangle clientSize = this.ClientRectangle;
            //マウスポインタ
            bool IsMouseOver = clientSize.Contains(this.PointToClient(Control.MousePosition));

            if (this.Enabled)
            {
                CheckImage = this.checkImage;
                if (IsMouseOver)
                {
                    NotCheckImage = this.focusImage;
                }
                else
                {
                    NotCheckImage = this.notCheckImage;
                }
            }
            else
            {
                // Disabled overrides hover: both states use disabledImage, so focusImage never
                // shows while disabled.
                CheckImage = this.disabledImage;
                NotCheckImage = this.disabledImage;
            }

            // 親が存在する場合、親のイメージを自分の後ろに当てて透過させる
            if (this.Parent != null)
            {
                System.Drawing.Point point = new System.Drawing.Point(this.Left, this.Top);
                // The translation by (-Left, -Top) aligns the parent's painting with this control,
                // so the region behind it shows through. The translation is undone afterwards.
                e.Graphics.TranslateTransform(-point.X, -point.Y);
                this.InvokePaintBackground(this.Parent, e);
                this.InvokePaint(this.Parent, e);
                e.Graphics.TranslateTransform(point.X, point.Y);
            }
            else
            {
                e.Graphics.Clear(this.BackColor);
            }

            // 画像未設定時はエラーアイコンを用いる
            if (CheckImage == null)
            {
                // Unset images are replaced by the system error icon, so a missing image shows up
                // visibly instead of leaving an empty button.
                CheckImage = System.Drawing.SystemIcons.Error.ToBitmap();
            }
            if (NotCheckImage == null)
            {
                NotCheckImage = System.Drawing.SystemIcons.Error.ToBitmap();
            }

            // 描画
            if (this.Checked)
            {
                // The brush is created here in both modes, but only the tiling branch uses it.
                using (TextureBrush backbgbr = new TextureBrush(CheckImage))
                {
                    if (isImageFill)
                    {
                        // GraphicsUtil is shared code from this library's Util namespace.
                        Util.GraphicsUtil.DrawBackgroundImage(e.Graphics, CheckImage, this.ClientRectangle);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(backbgbr, this.ClientRectangle);
                    }
                }
            }
            else
            {
                using (TextureBrush backbgbr = new TextureBrush(NotCheckImage))
                {
                    if (isImageFill)
                    {
                        Util.GraphicsUtil.DrawBackgroundImage(e.Graphics, NotCheckImage, this.ClientRectangle);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(backbgbr, this.ClientRectangle);
                    }
                }
            }

            using (StringFormat stringFormat = new StringFormat())
            {
                using (SolidBrush solidBrush = new SolidBrush(this.ForeColor))
                {
                    using (SolidBrush ffftSolidBrush = new SolidBrush(Color.Black))
                    {
                        using (SolidBrush sss = new SolidBrush(Color.FromArgb(144, 144, 144)))
                        {
                            // The text is centred both ways on a single line and cut with an
                            // ellipsis when it is too wide.
                            stringFormat.Alignment = StringAlignment.Center;
                            stringFormat.LineAlignment = StringAlignment.Center;
                            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                            stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                            // The label rectangle starts one pixel lower and loses Padding.Bottom
                            // from its height. For a 100x30 client with a bottom padding of 4 it
                            // is (0, 1, 100, 26).
                            Rectangle labelrect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.Width, this.ClientRectangle.Height - this.Padding.Bottom);

                            Brush currentbrush = solidBrush;
                            // A checked button with the flag set is drawn in black and goes no
                            // further, so this wins even when the button is disabled.
                            if (this.Checked && this.isCheckedFontColor)
                            {
                                currentbrush = ffftSolidBrush;
                            }
                            else if (!this.Checked && !IsMouseOver && this.isnotCheckedFontColor || !this.Enabled)
                            {
                                // Gray here is RGB 144,144,144.
                                currentbrush = sss;
                            }

                            e.Graphics.DrawString(this.Text, this.Font, currentbrush, labelrect, stringFormat);
                        }
                    }
                }
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is released only on an explicit Dispose, not from a finalizer.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
