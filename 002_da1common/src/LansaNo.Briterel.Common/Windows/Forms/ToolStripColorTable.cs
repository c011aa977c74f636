using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// メニューとコンテキストメニューを一つの基本色で塗る色テーブルです。
    /// 選択中の項目は基本色より明るい色で塗ります。
    /// </summary>
    public class ToolStripColorTable : ProfessionalColorTable
    {
        #region フィールド

        /// <summary>基本色</summary>
        private Color baseColor;
        /// <summary>選択中の項目の色</summary>
        private Color selectedColor;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ToolStripColorTable クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="baseColor">基本色</param>
        public ToolStripColorTable(Color baseColor)
        {
            this.baseColor = baseColor;
            this.selectedColor = Color.FromArgb(baseColor.A,
                (baseColor.R + 255) / 2, (baseColor.G + 255) / 2, (baseColor.B + 255) / 2);
            this.UseSystemColors = false;
        }

        #endregion

        #region 色

        /// <summary>ドロップダウンの背景色</summary>
        public override Color ToolStripDropDownBackground { get { return this.baseColor; } }
        /// <summary>メニューの背景色（開始）</summary>
        public override Color MenuStripGradientBegin { get { return this.baseColor; } }
        /// <summary>メニューの背景色（終了）</summary>
        public override Color MenuStripGradientEnd { get { return this.baseColor; } }
        /// <summary>イメージ余白の色（開始）</summary>
        public override Color ImageMarginGradientBegin { get { return this.baseColor; } }
        /// <summary>イメージ余白の色（中間）</summary>
        public override Color ImageMarginGradientMiddle { get { return this.baseColor; } }
        /// <summary>イメージ余白の色（終了）</summary>
        public override Color ImageMarginGradientEnd { get { return this.baseColor; } }
        /// <summary>メニューの境界線の色</summary>
        public override Color MenuBorder { get { return this.selectedColor; } }
        /// <summary>選択中の項目の境界線の色</summary>
        public override Color MenuItemBorder { get { return this.selectedColor; } }
        /// <summary>選択中の項目の色</summary>
        public override Color MenuItemSelected { get { return this.selectedColor; } }
        /// <summary>選択中の項目の色（開始）</summary>
        public override Color MenuItemSelectedGradientBegin { get { return this.selectedColor; } }
        /// <summary>選択中の項目の色（終了）</summary>
        public override Color MenuItemSelectedGradientEnd { get { return this.selectedColor; } }
        /// <summary>開いている項目の色（開始）</summary>
        public override Color MenuItemPressedGradientBegin { get { return this.baseColor; } }
        /// <summary>開いている項目の色（中間）</summary>
        public override Color MenuItemPressedGradientMiddle { get { return this.baseColor; } }
        /// <summary>開いている項目の色（終了）</summary>
        public override Color MenuItemPressedGradientEnd { get { return this.baseColor; } }
        /// <summary>区切り線の色（暗）</summary>
        public override Color SeparatorDark { get { return this.selectedColor; } }
        /// <summary>区切り線の色（明）</summary>
        public override Color SeparatorLight { get { return this.baseColor; } }

        #endregion
    }
}
