using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms
{
    /// <summary>
    /// メインウィンドウの基底クラスです。
    /// 枠のドラッグによるサイズ変更、最大化・最小化ができるフォームです。
    /// </summary>
    public class BaseForm : SForm
    {
        #region コンストラクタ

        /// <summary>
        /// BaseForm クラスのインスタンスを初期化します。
        /// </summary>
        public BaseForm()
        {
        }

        #endregion
    }
}
