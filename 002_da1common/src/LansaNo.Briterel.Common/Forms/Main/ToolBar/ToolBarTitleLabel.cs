/*
 * Paints a label whose text can hold two parts separated by a newline: the first part on the left,
 * then an arrow image, then the second part, all vertically centred on one line. Each piece is
 * placed after the measured width of the piece before it, and a piece is skipped once too little
 * width remains. Errors while painting are logged and not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.ToolBar
{
    /// <summary>
    /// ツールバーのタイトル用ラベル
    /// </summary>
    public class ToolBarTitleLabel : Label
    {
        /// <summary>
        /// Draws the text itself without calling base.OnPaint, so this replaces the label's own
        /// text drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                string text = this.Text;
                string[] texts = text.Split('\n');
                if (texts.Length == 0) return;

                Rectangle rect = new Rectangle(0, 0, Width, Height);
                string text1 = texts[0];

                using (StringFormat format = new StringFormat())
                {
                    using (SolidBrush fontBrush = new SolidBrush(ForeColor))
                    {
                        format.Alignment = StringAlignment.Near;
                        format.Trimming = StringTrimming.EllipsisCharacter;
                        format.LineAlignment = StringAlignment.Center;
                        // With no wrapping and ellipsis trimming, each part stays on one line and
                        // is cut with an ellipsis when it is too wide; the second part uses the
                        // same format.
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        e.Graphics.DrawString(text1, Font, fontBrush, rect, format);

                        // Text with no newline ends here, and parts after a second newline are
                        // never drawn.
                        if (texts.Length == 1) return;
                        // 加算オフセット
                        int sp = TextRenderer.MeasureText(text1, Font).Width;
                        rect.X += sp;
                        rect.Width -= sp;

                        // 矢印
                        Image image =Properties.Resources.sb_right ;
                        // The arrow is drawn at 16×16 only if at least 16 pixels remain, centred
                        // and lifted by 1 pixel: Height 30 gives y = (30 - 16) / 2 - 1 = 6.
                        if (rect.Width < 16) return;
                        Point point = new Point(rect.X, (Height - image.Height) / 2);
                        e.Graphics.DrawImage(image, new Rectangle(rect.X, (Height - 16) / 2 - 1, 16, 16));

                        // 加算オフセット
                        sp = image.Width + 2;
                        // Skipping the image width plus 2 pixels leaves a gap before the second
                        // part, which is drawn only if 10 or more pixels still remain.
                        rect.X += sp;
                        rect.Width -= sp;

                        // テキスト
                        if (rect.Width < 10) return;
                        string text2 = texts[1];
                        e.Graphics.DrawString(text2, Font, fontBrush, rect, format);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ToolBarTitleLabel
            // 
            UseMnemonic = false;
            ResumeLayout(false);

        }
    } // End CLASS ToolBarTitleLabel
} // End NAMESPACE LansaNo.Briterel.Common.Forms.Main.ToolBar
