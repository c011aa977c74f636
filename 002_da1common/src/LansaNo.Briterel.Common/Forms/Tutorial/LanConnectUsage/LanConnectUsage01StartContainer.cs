namespace LansaNo.Briterel.Common.Forms.Tutorial.LanConnectUsage
{
    /// <summary>
    /// チュートリアル：LAN接続での使い方
    /// </summary>
    public partial class LanConnectUsage01StartContainer : BaseTutorialContainer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LanConnectUsage01StartContainer()
        {
            InitializeComponent();
        }

        #region BaseTutorialContainerの抽象メソッドのオーバーライド
        /// <summary>
        /// チュートリアルステップ
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get { return TutorialStep.LanConnectUsageStart; }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public override string Title
        {
            get { return ""; }
        }

        /// <summary>
        /// 次へボタン文言
        /// </summary>
        public override string NextCaption
        {
            get { return "次へ"; }
        }

        /// <summary>
        /// 戻るボタン文言
        /// </summary>
        public override string PrevCaption
        {
            get { return "戻る"; }
        }

        /// <summary>
        /// 代替ボタン文言
        /// </summary>
        public override string AlternateCaption
        {
            get { return ""; }
        }

        /// <summary>
        /// 次へボタン活性非活性
        /// </summary>
        public override bool NextEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// 戻るボタン活性非活性
        /// </summary>
        public override bool PrevEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// 代替ボタン活性非活性
        /// </summary>
        public override bool AlternateEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// 次へ押下時処理
        /// </summary>
        public override TutorialStep OnNext()
        {
            return this.TutorialStep + 1;
        }

        /// <summary>
        /// 戻る押下時処理
        /// </summary>
        public override TutorialStep OnPrev()
        {
            return this.TutorialStep - 1;
        }

        /// <summary>
        /// 代替押下時処理
        /// </summary>
        public override TutorialStep OnAlternate()
        {
            return TutorialStep.Unknown;
        }
        #endregion
    }
}
