using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細ビューの各タブの内容（項目名と値のラベル、編集用テキストボックス）の基底クラスです。
    /// 値のラベルをダブルクリックすると、その項目の編集を始めます。
    /// </summary>
    public class DetailTabBaseContainer : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// DetailTabBaseContainer クラスのインスタンスを初期化します。
        /// </summary>
        public DetailTabBaseContainer()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion

        #region 編集モード

        /// <summary>
        /// マウスカーソルの下にある値のラベルの編集を開始します。
        /// </summary>
        protected void BeginEdit()
        {
            Control control = this.GetChildAtPoint(this.PointToClient(Control.MousePosition), GetChildAtPointSkip.Invisible);
            if (control != null)
            {
                this.BeginEditMode(control);
            }
        }

        /// <summary>
        /// 指定した値のラベルの編集を開始します。
        /// </summary>
        /// <param name="sender">値のラベル</param>
        protected virtual void BeginEditMode(object sender)
        {
        }

        /// <summary>
        /// 指定したテキストボックスの編集を終了します。
        /// </summary>
        /// <param name="sender">編集用テキストボックス</param>
        protected virtual void EndEditMode(object sender)
        {
        }

        #endregion
    }
}
