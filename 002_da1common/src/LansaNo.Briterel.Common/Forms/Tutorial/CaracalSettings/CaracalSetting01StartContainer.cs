/*
 * Provides a tutorial page with a title label and a message label, and tells the surrounding
 * tutorial, through overridden properties, which step it is, what its three buttons say, that all
 * three are enabled, and which step each button leads to.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings
{
    public partial class CaracalSetting01StartContainer : BaseTutorialContainer
    {
        public CaracalSetting01StartContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// チュートリアルステップ
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get
            {
                return TutorialStep.CaracalSettingStart;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public override string Title
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 次へボタン文言
        /// </summary>
        public override string NextCaption
        {
            get
            {
                return "次へ";
            }
        }
        /// <summary>
        /// 戻るボタン文言
        /// </summary>
        public override string PrevCaption
        {
            get
            {
                return "戻る";
            }
        }
        /// <summary>
        /// 代替ボタン文言
        /// </summary>
        public override string AlternateCaption
        {
            get
            {
                return "初期設定をしない";
            }
        }

        /// <summary>
        /// 次へボタン活性非活性
        /// </summary>
        public override bool NextEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 戻るボタン活性非活性
        /// </summary>
        public override bool PrevEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 代替ボタン活性非活性
        /// </summary>
        public override bool AlternateEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 次へ押下時処理
        /// </summary>
        public override TutorialStep OnNext()
        {
            // This relies on the declaration order of TutorialStep: the member one above
            // CaracalSettingStart is taken as the following page, so inserting or reordering enum
            // members changes where Next leads.
            return TutorialStep + 1;
        }

        /// <summary>
        /// 戻る押下時処理
        /// </summary>
        public override TutorialStep OnPrev()
        {
            // Back goes to the enum member just below CaracalSettingStart, and PrevEnabled returns
            // true, so this path is reachable.
            return TutorialStep - 1;
        }

        /// <summary>
        /// 代替押下時処理
        /// </summary>
        public override TutorialStep OnAlternate()
        {
            // The alternate button jumps to the fixed CaracalUsageStart step instead of an offset
            // from the current step, skipping the pages in between.
            return TutorialStep.CaracalUsageStart;
        }
    }
}
