/*
 * Draws a group box with its own painting: a solid border in BorderColor, a caption over the
 * border's top edge, and an optional transparent background copied from the parent.
 * PerformCollapse shrinks the box to a caption-only strip and records the earlier size, and
 * PerformExpand puts that size back. The two methods share the isCollapsed flag, which OnPaint
 * reads to decide whether to draw the border. Moving the control repaints it, so a transparent
 * background follows the parent's content underneath.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 製品用に作成したグループボックスコントロールクラス
    /// </summary>
    public class SGroupBox : System.Windows.Forms.GroupBox
    {
        public SGroupBox()
        {
            // UserPaint hands all drawing to OnPaint, while AllPaintingInWmPaint and
            // OptimizedDoubleBuffer paint in one buffered pass. SupportsTransparentBackColor is
            // what allows BackColor to be Color.Transparent, which OnPaint checks for.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }


        #region 開閉

        /// <summary>
        /// 開閉フラグ
        /// </summary>
        private bool isCollapsed = false;

        /// <summary>
        /// 拡張時の大きさ
        /// </summary>
        private Size expandSize = Size.Empty;

        #endregion

        #region 色設定プロパティ

        /// <summary>
        ///　枠線の色を取得または設定します。
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "160, 160, 160")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }
        /// <summary>
        /// This initial value equals the DefaultValue attribute above, so the designer only
        /// serializes colours that differ from it. The setter does not invalidate, so a new colour
        /// appears on the next repaint.
        /// </summary>
        private Color borderColor = Color.FromArgb(160, 160, 160);

        #endregion

        /// <summary>
        /// 折りたたみを実行する
        /// </summary>
        public void PerformCollapse()
        {
            this.isCollapsed = true;
            // The size must be saved before the height changes, because PerformExpand restores
            // exactly this value.
            this.expandSize = this.Size;
            // A height of 20 keeps the width and leaves a strip for the caption, and OnPaint skips
            // the border while collapsed.
            this.Size = new System.Drawing.Size(this.Width, 20);
        }

        /// <summary>
        /// 拡張を実行する
        /// </summary>
        public void PerformExpand()
        {
            this.isCollapsed = false;
            // Restores the size saved by the most recent PerformCollapse, then repaints the box
            // and its children.
            this.Size = this.expandSize;
            this.Invalidate(true);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // With a transparent BackColor the copied parent image depends on where the control
            // sits, so it is redrawn after every move.
            this.Invalidate(true);
        }

        /// <summary>
        /// 描画を行う
        /// </summary>
        /// <param name="e">描画用イベントデータ</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 親が存在する場合、親のイメージを自分の後ろに当てて透過させる
            if (this.Parent != null && BackColor == Color.Transparent)
            {
                System.Drawing.Point point = new System.Drawing.Point(this.Left, this.Top);
                // Shifting the origin by (-Left, -Top) makes the parent paint in its own
                // coordinates, so the part behind this control lands at (0,0). The shift is undone
                // right after.
                e.Graphics.TranslateTransform(-point.X, -point.Y);
                this.InvokePaintBackground(this.Parent, e);
                this.InvokePaint(this.Parent, e);
                e.Graphics.TranslateTransform(point.X, point.Y);
            }
            else
            {
                e.Graphics.Clear(this.BackColor);
            }

            Size textSize;
            if (!string.IsNullOrEmpty(Text))
            {
                textSize = TextRenderer.MeasureText(this.Text, this.Font);
            }
            else
            {
                // With no caption, one full-width character is still measured so the border keeps
                // the same top offset it would have with a one-line caption.
                textSize = TextRenderer.MeasureText("あ", this.Font);
            }
            using (Brush brush = new SolidBrush(this.BackColor))
            {
                Rectangle borderRectange = this.ClientRectangle;
                // The border starts half a text height down so the caption straddles the top edge.
                // A text height of 16 moves the border's top to y=8 and shortens it by 8.
                borderRectange.Y += textSize.Height / 2;
                borderRectange.Height -= textSize.Height / 2;

                // 開いている場合のみ枠線を描く
                if (!this.isCollapsed)
                    ControlPaint.DrawBorder(e.Graphics, borderRectange, this.borderColor, ButtonBorderStyle.Solid);

                // テキストが設定されている場合はTextメッセージを描く
                if (!string.IsNullOrEmpty(this.Text))
                {
                    // テキスト周辺をクリアする
                    Rectangle textRectangle = this.ClientRectangle;
                    textRectangle.X += 6;

                    textRectangle.Width = textSize.Width;
                    textRectangle.Height = textSize.Height;
                    // Clipping to the caption rectangle, which starts 6 pixels from the left,
                    // means the repaint below wipes only the part of the border line behind the
                    // text.
                    e.Graphics.SetClip(textRectangle);

                    // 親が存在する場合、親のイメージを自分の後ろに当てて透過させる
                    if (this.Parent != null && BackColor == Color.Transparent)
                    {
                        System.Drawing.Point point = new System.Drawing.Point(this.Left, this.Top);
                        e.Graphics.TranslateTransform(-point.X, -point.Y);
                        this.InvokePaintBackground(this.Parent, e);
                        this.InvokePaint(this.Parent, e);
                        e.Graphics.TranslateTransform(point.X, point.Y);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(brush, textRectangle);
                    }

                    // The text is drawn last, on top of the cleared strip.
                    TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRectangle, this.ForeColor);
                }
            }
        }
    }
}
