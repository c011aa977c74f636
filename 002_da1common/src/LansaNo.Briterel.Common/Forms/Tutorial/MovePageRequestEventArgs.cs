using System;

namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    /// <summary>
    /// ページ移動要求イベントを処理するメソッド
    /// </summary>
    public delegate void MovePageRequestEventHandler(object sender, MovePageRequestEventArgs e);

    /// <summary>
    /// ページ移動要求イベントのデータ
    /// </summary>
    public class MovePageRequestEventArgs : EventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="requestStep">移動先のステップ</param>
        public MovePageRequestEventArgs(TutorialStep requestStep)
        {
            this.RequestStep = requestStep;
        }

        /// <summary>
        /// 移動先のステップ
        /// </summary>
        public TutorialStep RequestStep { get; private set; }
    }
}
