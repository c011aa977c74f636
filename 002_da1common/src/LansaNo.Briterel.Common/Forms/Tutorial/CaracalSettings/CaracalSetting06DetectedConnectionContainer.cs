/*
 * Tutorial page where the user types a device serial number and has it checked before moving on.
 * The typed text controls whether the Next button is enabled. OnNext fetches the device data for
 * that serial and rejects it unless the device ID matches. If the device is not authenticated, it
 * runs password authentication. It then registers the serial with an OcrModel and stores it in
 * SerialNumber. The load handler puts a stored SerialNumber back into the text box, so the value
 * is kept when the user revisits this page.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings
{
    public class CaracalSetting06DetectedConnectionContainer : BaseTutorialContainer
    {
        private System.ComponentModel.IContainer components;
        private Label messageLabel;
        private STextBox serialNumberTextBox;
        private PictureBox pictureBox1;

        public CaracalSetting06DetectedConnectionContainer()
        {
            this.InitializeComponent();
        }

        #region BaseTutorialContainerの抽象く抽象メソッドのオーバーライド

        /// <summary>
        /// チュートリアルステップ
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get { return TutorialStep.CaracalSettingDetectedConnection; }
        }

        /// <summary>
        /// タイトルキャプション
        /// </summary>
        public override string Title
        {
            get { return "シリアル番号の入力"; }
        }

        /// <summary>
        /// 次のキャプション
        /// </summary>
        public override string NextCaption
        {
            get { return "決定"; }
        }

        /// <summary>
        /// 戻るキャプション
        /// </summary>
        public override string PrevCaption
        {
            get { return "戻る"; }
        }

        /// <summary>
        /// 任意キャプション
        /// </summary>
        public override string AlternateCaption
        {
            get { return ""; }
        }

        /// <summary>
        /// 次へのボタン活性状態
        /// </summary>
        public override bool NextEnabled
        {
            // Next is enabled for any non-empty text; the serial is validated only when Next is
            // pressed.
            get {
                var serialNumber = this.serialNumberTextBox.Text;
                if (string.IsNullOrEmpty(serialNumber))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 戻るのボタン活性状態
        /// </summary>
        public override bool PrevEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// 任意のボタン活性状態
        /// </summary>
        public override bool AlternateEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// 次へ押下時の処理
        /// </summary>
        public override TutorialStep OnNext()
        {
            var serialNumber = this.serialNumberTextBox.Text;

            // Every failure path in OnNext returns TutorialStep.Unknown rather than throwing. That
            // includes this empty check, a wrong device, a failed authentication and any
            // exception.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return TutorialStep.Unknown;
            }

            try
            {
                var deviceData = BriterelIpcClient.GetDeviceData(serialNumber);

                //IDがキャラカルでない場合はエラー
                if (deviceData == null || deviceData.DeviceId != 3)
                {
                    MessagePopup.WarnSerialNumberIncorrect(this.FindForm());
                    return TutorialStep.Unknown;
                }

                // Authentication is attempted only for a device that is not yet authenticated. A
                // result other than Success returns Unknown without showing a popup here, so any
                // message is left to the controller.
                if (deviceData.Authenticated == false)
                {
                    var controller = new CaracalDeviceController(this.FindForm());
                    var ret = controller.AuthPassword(deviceData, false);
                    if (ret != ProcessResult.Success)
                    {
                        return TutorialStep.Unknown;
                    }
                }

                //認証エラーでない場合は、読み取りセグメントに登録
                var ocr = new OcrModel();
                ocr.AddSerialNumber(serialNumber);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
                return TutorialStep.Unknown;
            }

            // SerialNumber is assigned only after the lookup, authentication and registration have
            // all succeeded. A rejected serial therefore never overwrites the stored value.
            this.SerialNumber = this.serialNumberTextBox.Text;

            // Steps are taken to be consecutive enum values, so Next moves to the value after
            // CaracalSettingDetectedConnection.
            return this.TutorialStep + 1;
        }

        /// <summary>
        /// 戻るタン押下時の処理
        /// </summary>
        public override TutorialStep OnPrev()
        {
            // Back moves to the enum value just before this page's step.
            return this.TutorialStep - 1;
        }

        /// <summary>
        /// 任意のボタン押下時の処理
        /// </summary>
        public override TutorialStep OnAlternate()
        {
            return TutorialStep.Unknown;
        }
        #endregion

        /// <summary>
        /// 入力文字変更時
        /// </summary>
        private void serialNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Raises the state-changed notification on every keystroke so the host can re-read
                // NextEnabled.
                this.OnStateChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// ロード時
        /// </summary>
        private void CaracalSettingDetectedConnectionContainer_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the stored serial into the box when the page loads. This assignment
                // also fires TextChanged, which refreshes the button state.
                this.serialNumberTextBox.Text = this.SerialNumber;
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box forces upper case, so the Text that OnNext sends for lookup and
        /// registration is always uppercase.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.serialNumberTextBox = new STextBox();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = DockStyle.Top;
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(584, 18);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "本体との接続を確認しました。まずは、本体裏面にあるシリアル番号を入力して、本体認証を開始します。";
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.AcceptKeys = AcceptKeys.All;
            this.serialNumberTextBox.CharacterCasing = CharacterCasing.Upper;
            this.serialNumberTextBox.Location = new System.Drawing.Point(384, 199);
            this.serialNumberTextBox.MaxLength = 131071;
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Size = new System.Drawing.Size(253, 25);
            this.serialNumberTextBox.TabIndex = 4;
            this.serialNumberTextBox.TextChanged += new EventHandler(this.serialNumberTextBox_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LansaNo.Briterel.Common.Properties.Resources.tutorial_5;
            this.pictureBox1.Location = new System.Drawing.Point(0, 58);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(660, 322);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // CaracalSetting06DetectedConnectionContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.serialNumberTextBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CaracalSetting06DetectedConnectionContainer";
            this.Load += new EventHandler(this.CaracalSettingDetectedConnectionContainer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
