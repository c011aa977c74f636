using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// デザインテーマに対応したフォームの基底クラスです。
    /// 派生フォームのコントロールは ClientAreaPanel に配置します。
    /// </summary>
    public class SForm : Form, IDesignTheme
    {
        #region フィールド

        private Panel clientAreaPanel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SForm クラスのインスタンスを初期化します。
        /// </summary>
        public SForm()
        {
            this.clientAreaPanel = new Panel();
            this.clientAreaPanel.Name = "ClientAreaPanel";
            this.clientAreaPanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.clientAreaPanel);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// クライアント領域のパネルを取得します。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Panel ClientAreaPanel
        {
            get { return this.clientAreaPanel; }
        }

        /// <summary>
        /// デザインテーマを取得・設定します。
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Drawing.DesignTheme), "Black")]
        public Drawing.DesignTheme DesignTheme { get; set; }

        #endregion
    }
}
