using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Remoting;

namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    /// <summary>
    /// チュートリアルの 1 ページ（TutorialPopup の中央に表示する）
    /// </summary>
    public abstract class BaseTutorialContainer : UserControl
    {
        #region イベント
        /// <summary>
        /// ボタンの活性状態が変わったとき
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// ページからページ移動を要求するとき
        /// </summary>
        public event MovePageRequestEventHandler MovePageRequest;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseTutorialContainer()
        {
            this.Padding = new Padding(20, 20, 20, 0);
            this.Size = new System.Drawing.Size(660, 380);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 設定中の本体のシリアル番号（ページをまたいで引き継ぐ）
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 設定中の本体の情報をデーモンから取得します（接続されていないときは警告して null）。
        /// </summary>
        protected DeviceManagementData DeviceData
        {
            get
            {
                DeviceManagementData data = BriterelIpcClient.GetDeviceData(this.SerialNumber);
                if (data == null)
                    MessagePopup.WarnCaracalDisconnected(this.FindForm());
                return data;
            }
        }

        /// <summary>チュートリアルステップ</summary>
        public abstract TutorialStep TutorialStep { get; }
        /// <summary>タイトル</summary>
        public abstract string Title { get; }
        /// <summary>次へボタン文言</summary>
        public abstract string NextCaption { get; }
        /// <summary>戻るボタン文言</summary>
        public abstract string PrevCaption { get; }
        /// <summary>代替ボタン文言</summary>
        public abstract string AlternateCaption { get; }
        /// <summary>次へボタン活性非活性</summary>
        public abstract bool NextEnabled { get; }
        /// <summary>戻るボタン活性非活性</summary>
        public abstract bool PrevEnabled { get; }
        /// <summary>代替ボタン活性非活性</summary>
        public abstract bool AlternateEnabled { get; }
        #endregion

        #region メソッド
        /// <summary>次へ押下時処理（移動先を返す。移動しないときは Unknown）</summary>
        public abstract TutorialStep OnNext();
        /// <summary>戻る押下時処理（移動先を返す。移動しないときは Unknown）</summary>
        public abstract TutorialStep OnPrev();
        /// <summary>代替押下時処理（移動先を返す。移動しないときは Unknown）</summary>
        public abstract TutorialStep OnAlternate();

        /// <summary>
        /// ボタン欄への描画（描画するページが上書きする）
        /// </summary>
        public virtual void DrawInBottomPanel(PaintEventArgs e)
        {
        }

        /// <summary>
        /// 状態変化を通知する
        /// </summary>
        protected virtual void OnStateChanged(EventArgs e)
        {
            if (this.StateChanged != null)
                this.StateChanged(this, e);
        }
        #endregion
    }
}
