using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// デザインテーマに対応したラジオボタンです。
    /// </summary>
    public class SRadioButton : RadioButton, IDesignTheme
    {
        #region プロパティ

        /// <summary>
        /// デザインテーマを取得・設定します。
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Drawing.DesignTheme), "Black")]
        public Drawing.DesignTheme DesignTheme { get; set; }

        #endregion
    }
}
