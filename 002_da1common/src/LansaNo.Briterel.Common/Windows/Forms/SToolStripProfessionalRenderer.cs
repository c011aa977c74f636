using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 暗い色のメニュー・コンテキストメニューを描画するレンダラーです。
    /// </summary>
    public class SToolStripProfessionalRenderer : ToolStripProfessionalRenderer
    {
        #region 定数

        /// <summary>メニューの基本色</summary>
        private static readonly Color MenuBackColor = Color.FromArgb(255, 88, 88, 88);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SToolStripProfessionalRenderer クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="professionalColorTable">色テーブル</param>
        public SToolStripProfessionalRenderer(ProfessionalColorTable professionalColorTable)
            : base(professionalColorTable)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンテキストメニューなどに、このレンダラーとメニューの色を設定します（サブメニューも含む）。
        /// </summary>
        /// <param name="toolStrip">設定するツールストリップ</param>
        public static void SetRenderer(ToolStrip toolStrip)
        {
            toolStrip.Renderer = new SToolStripProfessionalRenderer(new ToolStripColorTable(MenuBackColor));
            toolStrip.BackColor = MenuBackColor;
            toolStrip.ForeColor = Color.White;
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.BackColor = MenuBackColor;
                item.ForeColor = Color.White;
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null && dropDownItem.HasDropDownItems)
                {
                    SetRenderer(dropDownItem.DropDown);
                }
            }
        }

        /// <summary>
        /// サブメニューの矢印を項目の文字色で描画します。
        /// </summary>
        /// <param name="e">イベント データを格納している ToolStripArrowRenderEventArgs。</param>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item != null)
            {
                e.ArrowColor = e.Item.Enabled ? e.Item.ForeColor : Color.Gray;
            }
            base.OnRenderArrow(e);
        }

        #endregion
    }
}
