/*
 * Defines the color and pen/brush palette used to paint window captions, caption buttons, frames
 * and controls for a design theme. Callers obtain an instance only through GetDesignThemeColors,
 * which maps a DesignTheme value to a concrete subclass; DesignThemeColorsBlack is the only one
 * shown. Subclasses must supply the abstract Color getters and the caption border and
 * caption-button factories. The virtual Create* methods are defaults, and most of them wrap one of
 * those getters or one of the private static colors in a new Pen or SolidBrush. Every factory call
 * allocates a new GDI+ object that the caller must dispose.
 */
using System;
using System.Drawing;

namespace LansaNo.Briterel.Common.Drawing
{
    /// <summary>
    /// the abstract class of design theme colors
    /// </summary>
    public abstract class DesignThemeColors
    {
        /// <summary>
        /// 枠に当たる光
        /// </summary>
        private static readonly Color Light01 = Color.FromArgb(0x00, 0xff, 0xff, 0xff);

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        private static readonly Color Light02 = Color.FromArgb(0x00, 0xff, 0xff, 0xff);

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        private static readonly Color Light03 = Color.FromArgb(0x00, 0xff, 0xff, 0xff);

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        private static readonly Color Light04 = Color.FromArgb(0x00, 0xff, 0xff, 0xff);

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        private static readonly Color Light05 = Color.FromArgb(0x00, 0xff, 0xff, 0xff);

        /// <summary>
        /// 枠に映る影
        /// </summary>
        private static readonly Color Shadow01 = Color.FromArgb(0x40, 0x00, 0x00, 0x00);

        /// <summary>
        /// 枠に映る影
        /// </summary>
        private static readonly Color Shadow02 = Color.FromArgb(0x20, 0x00, 0x00, 0x00);

        /// <summary>
        /// 非アクティブ時の色(NAND合成)
        /// </summary>
        private static readonly Color DeactiveFilter = Color.FromArgb(0x00, 0xff, 0xff, 0xff);


        /// <summary>
        /// キャブションのCloseBoxマウスオン時
        /// </summary>
        public abstract Color CaptionCloseBoxMouseOver
        {
            get;
        }

        /// <summary>
        /// キャブションのMaximizeBoxマウスオン時
        /// </summary>
        public abstract Color CaptionMaximizeBoxMouseOver
        {
            get;
        }

        /// <summary>
        /// キャブションのMinimizeBoxマウスオン時
        /// </summary>
        public abstract Color CaptionMinimizeBoxMouseOver
        {
            get;
        }

        /// <summary>
        /// キャブションのタイトル文字
        /// </summary>
        public abstract Color CaptionTitle
        {
            // CreateCaptionTitleBrush wraps this value, so a theme that overrides only this getter
            // still changes the default title brush; the same pairing holds for
            // CaptionTitleShadow, CaptionBackground and the four Control* getters.
            get;
        }

        /// <summary>
        /// キャブションのタイトル落ち影
        /// </summary>
        public abstract Color CaptionTitleShadow
        {
            get;
        }

        /// <summary>
        /// キャブションの上部の背景(アクティブ)
        /// </summary>
        public abstract Color CaptionBackground
        {
            get;
        }

        /// <summary>
        /// コントロール（ボタン等）の文字（アクティブ）
        /// </summary>
        public abstract Color ControlForeground
        {
            get;
        }

        /// <summary>
        /// コントロール（ボタン等）の文字（無効）
        /// </summary>
        public abstract Color ControlDisableForeground
        {
            get;
        }

        /// <summary>
        /// コントロール（ボタン等）の背景（アクティブ）
        /// </summary>
        public abstract Color ControlBackground
        {
            get;
        }

        /// <summary>
        /// コントロール（ボタン等）の背景（無効）
        /// </summary>
        public abstract Color ControlBackgroundDark
        {
            get;
        }

        /// <summary>
        /// メインフォームの背景色
        /// </summary>
        public abstract Color FormBackground
        {
            // FormBackground has no matching Create method in this class, so callers read the
            // Color directly.
            get;
        }

        /// <summary>
        /// キャブション下端の枠線
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public abstract Pen CreateCaptionBorderPen(Rectangle rect);

        /// <summary>
        /// CloseBox背景用
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public abstract Brush CreateCaptionCloseBoxBrush(Rectangle rect);

        /// <summary>
        /// MinimizeBox背景用
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public abstract Brush CreateCaptionMinimizeBoxBrush(Rectangle rect);

        /// <summary>
        /// MaximizeBox背景用
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public abstract Brush CreateCaptionMaximizeBoxBrush(Rectangle rect);

        /// <summary>
        /// キャブションの上部の背景(アクティブ)
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateCaptionBackgroundBrush(Rectangle rect)
        {
            // The base version ignores rect and returns a new SolidBrush of CaptionBackground; an
            // override may use rect to size a gradient or similar brush. Each call allocates a new
            // brush, which the caller owns and must dispose.
            return new SolidBrush(CaptionBackground);
        }

        /// <summary>
        /// キャブションのタイトル文字
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateCaptionTitleBrush(Rectangle rect)
        {
            return new SolidBrush(CaptionTitle);
        }

        /// <summary>
        /// キャブションのタイトル落ち影
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateCaptionTitleShadowBrush(Rectangle rect)
        {
            return new SolidBrush(CaptionTitleShadow);
        }



        /// <summary>
        /// 枠に当たる光
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateLightPen01(Rectangle rect)
        {
            // Light01 through Light05 are all white with alpha 0, so the five default light pens
            // draw identically; a theme gets different highlights only by overriding these
            // methods.
            return new Pen(Light01);
        }

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateLightPen02(Rectangle rect)
        {
            return new Pen(Light02);
        }

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateLightPen03(Rectangle rect)
        {
            return new Pen(Light03);
        }

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateLightPen04(Rectangle rect)
        {
            return new Pen(Light04);
        }

        /// <summary>
        /// 枠に当たる光
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateLightPen05(Rectangle rect)
        {
            return new Pen(Light05);
        }

        /// <summary>
        /// 枠に映る影
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateShadowPen01(Rectangle rect)
        {
            // Shadow01 is black at alpha 0x40 and Shadow02 black at alpha 0x20, so pen 01 draws
            // the denser of the two shadow lines; both pens use the default Pen width of 1.
            return new Pen(Shadow01);
        }

        /// <summary>
        /// 枠に映る影
        /// </summary>
        /// <returns></returns>
        public virtual Pen CreateShadowPen02(Rectangle rect)
        {
            return new Pen(Shadow02);
        }

        /// <summary>
        /// 非アクティブ時の色(NAND合成)
        /// </summary>
        public virtual Brush CreateDeactiveFilterBrush(Rectangle rect)
        {
            // Fills with DeactiveFilter (white, alpha 0) exactly as stored; how it combines with
            // what is already drawn depends on the caller's drawing code.
            return new SolidBrush(DeactiveFilter);
        }

        /// <summary>
        /// コントロール（ボタン等）の文字（アクティブ）
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateControlForegroundBrush(Rectangle rect)
        {
            return new SolidBrush(ControlForeground);
        }

        /// <summary>
        /// コントロール（ボタン等）の文字（無効）
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateControlDisableForegroundBrush(Rectangle rect)
        {
            return new SolidBrush(ControlDisableForeground);
        }

        /// <summary>
        /// コントロール（ボタン等）の背景（アクティブ）
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateControlBackgroundBrush(Rectangle rect)
        {
            // ControlBackground and ControlBackgroundDark are separate getters, but in the Black
            // theme both return opaque black, so this brush and the Dark brush look the same
            // there.
            return new SolidBrush(ControlBackground);
        }

        /// <summary>
        /// コントロール（ボタン等）の背景（無効）
        /// </summary>
        /// <param name="rect"></param>
        public virtual Brush CreateControlBackgroundDarkBrush(Rectangle rect)
        {
            return new SolidBrush(ControlBackgroundDark);
        }



        /// <summary>
        /// get instance of design theme colors object
        /// </summary>
        /// <param name="designTheme"></param>
        /// <returns></returns>
        public static DesignThemeColors GetDesignThemeColors(DesignTheme designTheme)
        {
            DesignThemeColors ret;
            // Each call builds a new theme object; nothing is cached, so two calls never return
            // the same instance.
            switch (designTheme)
            {
                case DesignTheme.Black:
                    ret = new DesignThemeColorsBlack();
                    break;
                default:
                    // Any value other than Black, including a number cast to DesignTheme that
                    // names no member, throws here; the message carries the enum's ToString text,
                    // which is the plain number for an undefined value.
                    throw new ArgumentException("Unsupported parameter (" + designTheme.ToString() + ").");
            }
            return ret;
        }



    }








    /// <summary>
    /// Black theme 
    /// </summary>
    class DesignThemeColorsBlack : DesignThemeColors
    {
        /// <summary>
        /// Every member in this theme returns a value built from fixed ARGB constants on each call.
        /// The light pens, shadow pens and deactivate filter are not overridden and come from the
        /// base class. The three mouse-over colors are white at alpha 0xa0, so they partly let the
        /// background show through.
        /// </summary>
        public override Color CaptionCloseBoxMouseOver
        {
            get
            {
                return Color.FromArgb(0xa0, 0xff, 0xff, 0xff);
            }
        }

        public override Color CaptionMaximizeBoxMouseOver
        {
            get
            {
                return Color.FromArgb(0xa0, 0xff, 0xff, 0xff);
            }
        }

        public override Color CaptionMinimizeBoxMouseOver
        {
            get
            {
                return Color.FromArgb(0xa0, 0xff, 0xff, 0xff);
            }
        }

        public override Color CaptionTitle
        {
            get
            {
                return Color.FromArgb(0xff, 0xff, 0xff, 0xff);
            }
        }

        public override Color ControlForeground
        {
            get
            {
                return Color.FromArgb(0xff, 0xff, 0xff, 0xff);
            }
        }

        public override Color ControlDisableForeground
        {
            get
            {
                // Disabled text is opaque gray 0x60 against the opaque white of ControlForeground,
                // which is how enabled and disabled labels are told apart on the black control
                // background.
                return Color.FromArgb(0xff, 0x60, 0x60, 0x60);
            }
        }

        public override Color CaptionTitleShadow
        {
            get
            {
                return Color.FromArgb(0xff, 0x50, 0x50, 0x50);
            }
        }

        public override Color CaptionBackground
        {
            get
            {
                // CaptionBackground, ControlBackground and ControlBackgroundDark are all opaque
                // black, while FormBackground is the dark gray 0x30, so controls and the caption
                // stand out slightly from the form.
                return Color.FromArgb(0xff, 0x00, 0x00, 0x00);
            }
        }

        public override Color ControlBackground
        {
            get
            {
                return Color.FromArgb(0xff, 0x00, 0x00, 0x00);
            }
        }

        public override Color ControlBackgroundDark
        {
            get
            {
                return Color.FromArgb(0xff, 0x00, 0x00, 0x00);
            }
        }

        public override Color FormBackground
        {
            get
            {
                return Color.FromArgb(0xff, 0x30, 0x30, 0x30);
            }
        }

        public override System.Drawing.Pen CreateCaptionBorderPen(Rectangle rect)
        {
            // The caption's bottom border is a 1-pixel opaque gray (0x78) line, regardless of
            // rect.
            return new Pen(Color.FromArgb(0xff, 0x78, 0x78, 0x78), 1);
        }

        public override Brush CreateCaptionCloseBoxBrush(Rectangle rect)
        {
            // The close, minimize and maximize brushes are all opaque white, unlike the
            // semi-transparent mouse-over colors above.
            return new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
        }

        public override Brush CreateCaptionMinimizeBoxBrush(Rectangle rect)
        {
            return new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
        }

        public override Brush CreateCaptionMaximizeBoxBrush(Rectangle rect)
        {
            return new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
        }
    }
}
