/*
 * Steps the user through a chain of tutorial pages, each a BaseTutorialContainer shown filling the
 * center panel. Load builds the page for startStep. The back, next and other buttons ask the
 * current page which step comes next, and NONE means stay on the current page.
 * CreateTutorialContainer builds a fresh page for a step. ChangeCurrentContainer swaps that page
 * in, disposes the old one, carries its serial number forward and sets the title and the buttons'
 * captions, visibility and enabled state. Pages can also request a move through MovePageRequest,
 * and a step with no page closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings;
using LansaNo.Briterel.Common.Forms.Tutorial.BriterelUsage;
using LansaNo.Briterel.Common.Forms.Tutorial.CaracalUsage;
using LansaNo.Briterel.Common.Forms.Tutorial.LanConnectUsage;

namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    public partial class TutorialPopup : BaseDialog
    {
        /// <summary>
        /// The page on which the back button is forced off in ChangeCurrentContainer.
        /// </summary>
        private TutorialStep startStep;
        /// <summary>
        /// On this page the next button reads "おわり", and pressing it goes to TutorialEnd, which has
        /// no page, so the dialog closes.
        /// </summary>
        private TutorialStep endStep;
        /// <summary>
        /// Null until the Load handler shows the first page; after that it is replaced only through
        /// ChangeCurrentContainer.
        /// </summary>
        private BaseTutorialContainer currentContainer;

        //-----------------------------------------------------------------
        //　コンストラクタ
        //-----------------------------------------------------------------
        public TutorialPopup( TutorialStep startStep , TutorialStep endStep )
        {
            this.InitializeComponent();

            // The steps are only stored here; the first page is built in the Load handler.
            this.startStep = startStep;
            this.endStep = endStep;
        }

        //-----------------------------------------------------------------
        //　初期化
        //-----------------------------------------------------------------
        private void TutorialPopup_Load(object sender, EventArgs e)
        {

            // If the first page cannot be built there is nothing to show, so the error is reported
            // with this form as owner and the dialog closes.
            try
            {
                BaseTutorialContainer container = CreateTutorialContainer(this.startStep);
                ChangeCurrentContainer(container);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
                this.Close();
            }

        }

        //-----------------------------------------------------------------
        //　現ページ状態変化
        //-----------------------------------------------------------------
        private void currentContainer_StateChanged(object sender, EventArgs e)
        {
            // Raised by the current page when its state changes. This re-reads the three enabled
            // flags as the page reports them, without the start-step override that
            // ChangeCurrentContainer applies to the back button.
            try
            {
                this.prevButton.Enabled = this.currentContainer.PrevEnabled;
                this.nextButton.Enabled = this.currentContainer.NextEnabled;
                this.alternateButton.Enabled = this.currentContainer.AlternateEnabled;
            }
            catch (Exception ex)
            {
                // Failures here are only logged, with no message to the user.
                Logger.Error("状態変化イベント", ex);
            }
        }

        //-----------------------------------------------------------------
        //　戻るボタンクリック
        //-----------------------------------------------------------------
        private void prevButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The page decides where "back" leads, so the order of pages is not fixed in this
                // class.
                TutorialStep prevStep = this.currentContainer.OnPrev();
                if (prevStep == TutorialStep.NONE) return;
                BaseTutorialContainer container = CreateTutorialContainer(prevStep);
                ChangeCurrentContainer(container);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        //-----------------------------------------------------------------
        //　次へボタンクリック
        //-----------------------------------------------------------------
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // OnNext runs first, even on the end page, so the page can still refuse with NONE
                // and keep the dialog open. Only then is an accepted step on endStep replaced by
                // TutorialEnd. For example, if endStep is BriterelUsageAboutAutoSaveFunction and
                // its OnNext returns any step other than NONE, TutorialEnd is used instead, no
                // page is built, and the dialog closes.
                TutorialStep nextStep = this.currentContainer.OnNext();
                if (nextStep == TutorialStep.NONE) return;
                if (this.currentContainer.TutorialStep == this.endStep)
                    nextStep = TutorialStep.TutorialEnd;

                this.MovePage(nextStep);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// Public entry that bypasses the endStep check. It has no try/catch: the next button shows
        /// a message on failure, while page requests only log it.
        /// </summary>
        public void MovePage(TutorialStep nextStep)
        {
            BaseTutorialContainer container = CreateTutorialContainer(nextStep);
            ChangeCurrentContainer(container);
        }

        //-----------------------------------------------------------------
        //　その他ボタンクリック
        //-----------------------------------------------------------------
        private void alternateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the back button, but the step comes from the page's OnAlternate.
                TutorialStep nextStep = this.currentContainer.OnAlternate();
                if (nextStep == TutorialStep.NONE) return;

                BaseTutorialContainer container = CreateTutorialContainer(nextStep);
                ChangeCurrentContainer(container);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        //-----------------------------------------------------------------
        //　新規ページの作成
        //-----------------------------------------------------------------
        private BaseTutorialContainer CreateTutorialContainer(TutorialStep step)
        {
            // Each call builds a new page, so revisiting a step does not keep anything that the
            // earlier instance of that page held. Any step without a case, such as NONE or
            // TutorialEnd, leaves this null, and ChangeCurrentContainer then closes the dialog.
            BaseTutorialContainer container = null;
            switch (step)
            {
                case TutorialStep.TutorialStart:
                    container = new TutorialStartContainer();
                    break;

                #region Caracal設定
                //　Caracal設定
                case TutorialStep.CaracalSettingStart:
                    container = new CaracalSetting01StartContainer();
                    break;
                case TutorialStep.CaracalSettingConnectAdapter:
                    container = new CaracalSetting03ConnectAdapterContainer();
                    break;
                case TutorialStep.CaracalSettingWhenAdapterConnectted:
                    container = new CaracalSetting04WhenAdapterConnecttedContainer();
                    break;
                case TutorialStep.CaracalSettingConnectToPc:
                    container = new CaracalSetting05ConnectToPcContainer();
                    break;
                case TutorialStep.CaracalSettingDetectedConnection:
                    container = new CaracalSetting06DetectedConnectionContainer();
                    break;
                case TutorialStep.CaracalSettingInitializeDisplayNameAndSystemTime:
                    container = new CaracalSetting07InitializeDisplayNameAndSystemTimeContainer();
                    break;
                case TutorialStep.CaracalSettingInitializePasswordAndLan:
                    container = new CaracalSetting08InitializePasswordAndLanContainer();
                    break;
                case TutorialStep.CaracalSettingSelectSaveTarget:
                    container = new CaracalSetting09SelectSaveTargetContainer();
                    break;
                #endregion

                #region Briterel使用方法
                //　Briterel使い方
                case TutorialStep.BriterelUsageStart:
                    container = new BriterelUsage01StartContainer();
                    break;
                case TutorialStep.BriterelUsageExplanationDisplay:
                    container = new BriterelUsage02ExplanationDisplayContainer();
                    break;
                case TutorialStep.BriterelUsageHowToEditNameCardData:
                    container = new BriterelUsage03HowToEditNameCardDataContainer();
                    break;
                case TutorialStep.BriterelUsageHowToGetCaracalData:
                    container = new BriterelUsage04HowToGetCaracalDataContainer();
                    break;
                case TutorialStep.BriterelUsageRegistNameCardImage:
                    container = new BriterelUsage05RegistNameCardImageContainer();
                    break;
                case TutorialStep.BriterelUsageConfirmNameCardImage:
                    container = new BriterelUsage06ConfirmNameCardImageContainer();
                    break;
                case TutorialStep.BriterelUsageDecideSaveTarget:
                    container = new BriterelUsage07DecideSaveTargetContainer();
                    break;
                case TutorialStep.BriterelUsageAboutAutoSaveFunction:
                    container = new BriterelUsage08AboutAutoSaveFunctionContainer();
                    break;
                #endregion

                #region Caracal使用方法
                //　Caracal使い方
                case TutorialStep.CaracalUsageStart:
                    container = new CaracalUsage01StartContainer();
                    break;
                case TutorialStep.CaracalUsageConnectAdapter:
                    container = new CaracalUsage02ConnectAdapterContainer();
                    break;
                case TutorialStep.CaracalUsageWhenAdapterConnectted:
                    container = new CaracalUsage03WhenAdapterConnecttedContainer();
                    break;
                case TutorialStep.CaracalUsageConnectToPc:
                    container = new CaracalUsage04ConnectToPcContainer();
                    break;
                case TutorialStep.CaracalUsageSetNameCard:
                    container = new CaracalUsage05SetNameCardContainer();
                    break;
                case TutorialStep.CaracalUsageScanNameCard:
                    container = new CaracalUsage06ScanNameCardContainer();
                    break;
                case TutorialStep.CaracalUsageWhenStoreBoxFull:
                    container = new CaracalUsage07WhenStoreBoxFullContainer();
                    break;
                case TutorialStep.CaracalUsageScanWithoutPc:
                    container = new CaracalUsage08ScanWithoutPcContainer();
                    break;
                case TutorialStep.CaracalUsageMaintenanceRoller:
                    container = new CaracalUsage09MaintenanceRollerContainer();
                    break;
                case TutorialStep.CaracalUsageWhenErrorLedLighting:
                    container = new CaracalUsage10WhenErrorLedLightingContainer();
                    break;
                #endregion

                #region LAN接続使用方法
                //　LAN使い方
                case TutorialStep.LanConnectUsageStart:
                    container = new LanConnectUsage01StartContainer();
                    break;
                case TutorialStep.LanConnectUsageConfirmNetworkSetting:
                    container = new LanConnectUsage02ConfirmNetworkSettingContainer();
                    break;
                case TutorialStep.LanConnectUsageCommunication:
                    container = new LanConnectUsage03CommunicationContainer();
                    break;
                case TutorialStep.LanConnectUsageConfirmWithNetwork:
                    container = new LanConnectUsage04ConfirmWithNetworkContiner();
                    break;
                #endregion
            }
            return container;
        }

        //-----------------------------------------------------------------
        //　容器入れ替え
        //-----------------------------------------------------------------
        private void ChangeCurrentContainer(BaseTutorialContainer nextContainer)
        {
            // A null page means the tutorial is over, so the form closes and the current page is
            // left as it is.
            if (nextContainer == null)
            {
                this.Close();
                return;
            }

            // The serial number passes from page to page, so every page in one run sees the value
            // the previous page held. The first page receives null.
            string serialNo = null;
            if (this.currentContainer != null)
            {
                serialNo = this.currentContainer.SerialNumber;

                // The old page is taken out of the panel before it is disposed, and the field is
                // cleared.
                this.centerPanel.Controls.Remove(currentContainer);
                this.currentContainer.Dispose();
                this.currentContainer = null;
            }

            nextContainer.SerialNumber = serialNo;

            this.centerPanel.Controls.Add(nextContainer);
            nextContainer.Dock = DockStyle.Fill;

            // The window title and the three button captions follow the new page.
            this.Text = nextContainer.Title;
            this.prevButton.Enabled = nextContainer.PrevEnabled;
            this.nextButton.Enabled = nextContainer.NextEnabled;
            this.alternateButton.Enabled = nextContainer.AlternateEnabled;

            this.prevButton.Text = nextContainer.PrevCaption;
            this.nextButton.Text = nextContainer.NextCaption;
            this.alternateButton.Text = nextContainer.AlternateCaption;

            // This overrides the page's own NextCaption. Because visibility is worked out after
            // it, the next button also shows on the end page even when the page gave an empty
            // caption.
            if (nextContainer.TutorialStep == this.endStep)
                this.nextButton.Text = "おわり";


            // A page hides a button by giving it a null or empty caption.
            this.prevButton.Visible = !string.IsNullOrEmpty(this.prevButton.Text);
            this.nextButton.Visible = !string.IsNullOrEmpty(this.nextButton.Text);
            this.alternateButton.Visible = !string.IsNullOrEmpty(this.alternateButton.Text);

            // This replaces the PrevEnabled value set above. The back button is always off on the
            // start page and always on for every other page, until the page raises StateChanged.
            if (nextContainer.TutorialStep == this.startStep)
                this.prevButton.Enabled = false;
            else
                this.prevButton.Enabled = true;


            // The handlers are attached to the new page only; the old page was disposed above.
            nextContainer.StateChanged += new EventHandler(currentContainer_StateChanged);
            nextContainer.MovePageRequest += new MovePageRequestEventHandler(currentContainer_MovePageRequest);

            // Assigned last, so the StateChanged and Paint handlers read the new page from here
            // on.
            this.currentContainer = nextContainer;
            // Forces bottomPanel_Paint to run again so the new page can draw into the bottom
            // panel.
            this.bottomPanel.Invalidate();

        }

        //-----------------------------------------------------------------
        //　再描画
        //-----------------------------------------------------------------
        private void bottomPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Paints can come before the first page exists, or after loading failed, so
                // nothing is drawn then.
                if (this.currentContainer != null)
                    this.currentContainer.DrawInBottomPanel(e);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------------
        //　コンテナから次へ要求
        //-----------------------------------------------------------------
        private void currentContainer_MovePageRequest(object sender, MovePageRequestEventArgs e)
        {
            try
            {
                // Moves that a page requests go through MovePage, so they skip the
                // endStep-to-TutorialEnd substitution, and their errors are only logged.
                this.MovePage(e.RequestStep);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }
    }
}
