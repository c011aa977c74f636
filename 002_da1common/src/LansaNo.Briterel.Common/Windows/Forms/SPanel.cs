using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// デザインテーマに対応したパネルです。
    /// </summary>
    public class SPanel : Panel, IDesignTheme
    {
        #region フィールド

        // デザインテーマ
        private Drawing.DesignTheme designTheme;

        #endregion

        #region プロパティ

        /// <summary>
        /// デザインテーマを取得・設定します。子コントロールのうち同じテーマのものにも反映します。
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
                if (this.designTheme == value) { return; }

                Drawing.DesignTheme oldTheme = this.designTheme;
                this.designTheme = value;

                foreach (Control control in this.Controls)
                {
                    var target = control as IDesignTheme;
                    if (target != null && target.DesignTheme == oldTheme)
                    {
                        target.DesignTheme = value;
                    }
                }

                this.Invalidate(false);
            }
        }

        #endregion
    }
}
