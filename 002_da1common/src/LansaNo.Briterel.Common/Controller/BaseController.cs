using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Model;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 画面の処理を行うコントローラの基底クラス
    /// </summary>
    public abstract class BaseController
    {
        /// <summary>
        /// 親画面
        /// </summary>
        protected IWin32Window owner;

        /// <summary>
        /// コントローラを生成する
        /// </summary>
        /// <param name="owner">親画面</param>
        protected BaseController(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 例外を処理する（ログを出力し、エラーメッセージを表示する）
        /// </summary>
        /// <param name="ex">例外</param>
        protected virtual void OnException(Exception ex)
        {
            ExceptionHandler.OnException(this.owner, ex);
        }
    }
}
