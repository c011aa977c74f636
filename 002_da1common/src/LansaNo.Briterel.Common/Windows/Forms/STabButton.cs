using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// タブの見た目をしたラジオボタンです。同じ親のタブのうち一つだけが選択されます。
    /// 状態（通常・マウスオーバー・選択）に応じたアイコンと文字を描きます。
    /// </summary>
    public class STabButton : RadioButton
    {
        #region 定数

        /// <summary>通常時のタブの色</summary>
        private static readonly Color NormalColor = Color.FromArgb(72, 72, 72);
        /// <summary>マウスオーバー時のタブの色</summary>
        private static readonly Color FocusedColor = Color.FromArgb(96, 96, 96);
        /// <summary>選択時のタブの色</summary>
        private static readonly Color SelectedColor = Color.FromArgb(120, 120, 120);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// STabButton クラスのインスタンスを初期化します。
        /// </summary>
        public STabButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.ForeColor = Color.White;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 通常時のアイコンを取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public Image NormalImage { get; set; }

        /// <summary>
        /// マウスオーバー時のアイコンを取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public Image FocusedImage { get; set; }

        /// <summary>
        /// 選択時のアイコンを取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public Image SelectedImage { get; set; }

        /// <summary>
        /// タブの名前を取得・設定します。
        /// </summary>
        public string TabName { get; set; }

        #endregion

        #region イベントオーバーライド

        /// <summary>
        /// MouseEnter イベントを発生させ、描き直します。
        /// </summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        /// <summary>
        /// MouseLeave イベントを発生させ、描き直します。
        /// </summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// タブを描画します。
        /// </summary>
        /// <param name="e">イベント データを格納している PaintEventArgs。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            bool isMouseOver = r.Contains(this.PointToClient(Control.MousePosition));

            Color color = NormalColor;
            Image image = this.NormalImage;
            if (this.Checked)
            {
                color = SelectedColor;
                image = this.SelectedImage;
            }
            else if (isMouseOver && this.Enabled)
            {
                color = FocusedColor;
                image = this.FocusedImage;
            }

            e.Graphics.Clear(this.Parent != null ? this.Parent.BackColor : this.BackColor);
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 1);
            }

            // アイコン（高さに合わせた正方形）
            Rectangle textRect = r;
            if (image != null)
            {
                int size = r.Height - 4;
                e.Graphics.DrawImage(image, new Rectangle(r.X + 4, r.Y + 2, size, size));
                textRect = new Rectangle(r.X + size + 4, r.Y, r.Width - size - 4, r.Height);
            }

            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRect,
                this.Enabled ? this.ForeColor : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            if (this.Focused && this.ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -3, -3));
            }
        }

        #endregion
    }
}
