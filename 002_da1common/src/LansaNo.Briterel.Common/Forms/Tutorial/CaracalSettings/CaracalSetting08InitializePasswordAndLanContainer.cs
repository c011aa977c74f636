/*
 * A tutorial page where the user decides whether the device gets a password, and can also open the
 * device's network settings. On load it reads the stored password from DeviceData, then sets the
 * radio buttons and prefills both text boxes. The radio and text handlers raise OnStateChanged
 * after every change that affects NextEnabled. SetReadOnly locks and clears the boxes while "no
 * password" is chosen. OnNext checks that the two entries match and sends the password through
 * CaracalDeviceController.EditPassword, sending an empty string when no password is chosen. It
 * moves one step forward only when that call succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings
{
    /// <summary>
    /// キャラカルの初期化手順-パスワード、LAN設定画面
    /// </summary>
    public class CaracalSetting08InitializePasswordAndLanContainer : BaseTutorialContainer
    {
        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public CaracalSetting08InitializePasswordAndLanContainer()
        {
            InitializeComponent();
        }
        #endregion

        #region 抽象プロパティ実装
        /// <summary>
        /// チュートリアルステップを取得します。
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get
            {
                return TutorialStep.CaracalSettingInitializePasswordAndLan;
            }
        }
        /// <summary>
        /// タイトルを取得します。
        /// </summary>
        public override string Title
        {
            get
            {
                return "パスワードとLANの設定";
            }
        }
        /// <summary>
        /// 次へのキャプションを取得します。
        /// </summary>
        public override string NextCaption
        {
            get
            {
                return "決定";
            }
        }
        /// <summary>
        /// 前へのキャプションを取得します。
        /// </summary>
        public override string PrevCaption
        {
            get
            {
                return "戻る";
            }
        }
        /// <summary>
        /// 代替のキャプションを取得します。
        /// </summary>
        public override string AlternateCaption
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// 次へが押下可能かどうかを返します。
        /// </summary>
        public override bool NextEnabled
        {
            get
            {
                // With "no password" chosen, Next is enabled whatever the boxes contain.
                if (this.passwordOffRadioButton.Checked)
                {
                    return true;
                }

                // A password shorter than 4 characters keeps Next disabled.
                if (this.inputPasswordTextBox.Text.Length < 4)
                {
                    return false;
                }

                // Only the lengths are compared here, so "abcd" and "abcx" still enable Next;
                // whether the texts are equal is checked in OnNext.
                if (this.inputPasswordTextBox.Text.Length != this.inputConfirmPasswordTextBox.Text.Length)
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// 戻るが押下可能かどうかを返します。
        /// </summary>
        public override bool PrevEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 代替が押下可能かどうかを返します。
        /// </summary>
        public override bool AlternateEnabled
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 次へが押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnNext()
        {
            // DeviceManagementData取得
            DeviceManagementData data = this.DeviceData;
            // Without device data there is nothing to write to, so the page returns Unknown
            // instead of advancing.
            if (data == null)
            {
                return TutorialStep.Unknown;
            }

            // 入力されたパスワード取得
            string password;
            string confirmPassword;

            // パスワード設定しない場合、設定しない
            if (this.passwordOffRadioButton.Checked)
            {
                // An empty string is what tells the device there is no password, which matches
                // Load treating a null or empty stored password as "no password".
                password = "";
                confirmPassword = "";
            }
            else
            {
                password = this.inputPasswordTextBox.Text;
                confirmPassword = this.inputConfirmPasswordTextBox.Text;
                // This is where differing entries are caught; the user gets a warning and the page
                // returns Unknown.
                if (password != confirmPassword )
                {
                    MessagePopup.WarnConfirmPasswordIncorrect(this.FindForm());
                    return TutorialStep.Unknown;
                }
            }

            // 本体にパスワード設定
            CaracalDeviceController cdc = new CaracalDeviceController(this.FindForm());
            // Any result other than Success, including a failed device write, stops the tutorial
            // from advancing.
            ProcessResult rt =  cdc.EditPassword(data, password);
            if (rt != ProcessResult.Success)
            {
                return TutorialStep.Unknown;
            }

            // 次へ
            return (TutorialStep)((int)this.TutorialStep + 1);
        }
        /// <summary>
        /// 戻るが押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnPrev()
        {
            // The previous page is taken as the enum value one below this page's step.
            return (TutorialStep)((int)this.TutorialStep - 1);
        }
        /// <summary>
        /// 代替が押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnAlternate()
        {
            // Never reached in normal use, because AlternateEnabled is always false.
            return TutorialStep.Unknown;
        }
        #endregion

        #region 読み取り専用のコントロール変更
        /// <summary>
        /// 読み取り専用のコントロール変更
        /// </summary>
        private void SetReadOnly()
        {
            // Text is set to null, which a WinForms TextBox turns into an empty string. This
            // raises TextChanged and so another state change.
            if (this.passwordOffRadioButton.Checked)
            {
                this.inputPasswordTextBox.ReadOnly = true;
                this.inputConfirmPasswordTextBox.ReadOnly = true;
                this.inputPasswordTextBox.Text = null;
                this.inputConfirmPasswordTextBox.Text = null;
            }
            else
            {
                // Switching back to "set a password" leaves the boxes empty if they were cleared
                // earlier, so Next stays disabled until 4 or more characters are typed.
                this.inputPasswordTextBox.ReadOnly = false;
                this.inputConfirmPasswordTextBox.ReadOnly = false;
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 「ネットワーク設定」ボタン
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void lanSettingButton_Click(object sender, EventArgs e)
        {
            // Exceptions from the dialog are logged and shown here rather than thrown out of the
            // click handler.
            try
            {
                // 本体情報取得
                DeviceManagementData data = this.DeviceData;
                if (data == null)
                {
                    return;
                }
                // 編集モードで設定ダイアログを開く
                CaracalDeviceController cdc = new CaracalDeviceController(this.FindForm());
                // The network settings are edited on their own; this page neither waits for nor
                // checks their result before Next.
                cdc.EditNetworkSettings(data);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// 状態変更イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void passwordRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one switch runs it twice: once for the
            // button that is unchecked and once for the one that is checked.
            try
            {
                // 状態変更
                this.OnStateChanged(new EventArgs());
                // 読み取り専用変更
                this.SetReadOnly();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void inputPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by both password boxes, so typing in either one lets NextEnabled be
            // re-evaluated.
            try
            {
                // 状態変更
                this.OnStateChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void CaracalSettingInitializePasswordAndLanContainer_Load(object sender, EventArgs e)
        {
            try
            {
                // DeviceManagementData取得
                DeviceManagementData data = this.DeviceData;
                // Without device data, the designer defaults stay in place: "no password" checked
                // and both boxes read-only.
                if (data == null)
                {
                    return;
                }
                // パスワードがnullの場合、パスワード設定しない
                string password = data.Password;
                // A stored password fills both boxes with the same value, so Next is enabled right
                // away.
                if (string.IsNullOrEmpty(password))
                {
                    // The designer already checks this button, so setting it again raises no
                    // CheckedChanged; the explicit SetReadOnly call below covers that case.
                    passwordOffRadioButton.Checked = true;
                }
                else
                {
                    passwordOnRadioButton.Checked = true;
                    inputPasswordTextBox.Text = password;
                    inputConfirmPasswordTextBox.Text = password;
                }
                // 読み取り専用変更
                this.SetReadOnly();

            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                // Unlike the other handlers, this one passes null as the owner form.
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }
        #endregion

        #region IDisposable サポート
        /// <summary>
        /// Designer container, disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label messageLabel1;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton passwordOffRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton passwordOnRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton lanSettingButton;
        private System.Windows.Forms.Label messageLabel2;
        private System.Windows.Forms.Label passwordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputPasswordTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputConfirmPasswordTextBox;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel1 = new System.Windows.Forms.Label();
            this.passwordOffRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.passwordOnRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.lanSettingButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.messageLabel2 = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.inputPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.inputConfirmPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // messageLabel1
            // 
            this.messageLabel1.AutoSize = true;
            this.messageLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.messageLabel1.Location = new System.Drawing.Point(20, 20);
            this.messageLabel1.MaximumSize = new System.Drawing.Size(620, 0);
            this.messageLabel1.Name = "messageLabel1";
            this.messageLabel1.Size = new System.Drawing.Size(512, 36);
            this.messageLabel1.TabIndex = 0;
            this.messageLabel1.Text = "パスワード設定\r\n本体とデータ通信するときに、アクセスを制限することができるパスワードが設定できます。\r\n";
            // 
            // passwordOffRadioButton
            // 
            this.passwordOffRadioButton.AutoSize = true;
            this.passwordOffRadioButton.Checked = true;
            this.passwordOffRadioButton.Location = new System.Drawing.Point(86, 79);
            this.passwordOffRadioButton.Name = "passwordOffRadioButton";
            this.passwordOffRadioButton.Size = new System.Drawing.Size(86, 22);
            this.passwordOffRadioButton.TabIndex = 1;
            this.passwordOffRadioButton.TabStop = true;
            this.passwordOffRadioButton.Text = "設定しない";
            this.passwordOffRadioButton.UseVisualStyleBackColor = true;
            this.passwordOffRadioButton.CheckedChanged += new System.EventHandler(this.passwordRadioButton_CheckedChanged);
            // 
            // passwordOnRadioButton
            // 
            this.passwordOnRadioButton.AutoSize = true;
            this.passwordOnRadioButton.Location = new System.Drawing.Point(86, 106);
            this.passwordOnRadioButton.Name = "passwordOnRadioButton";
            this.passwordOnRadioButton.Size = new System.Drawing.Size(74, 22);
            this.passwordOnRadioButton.TabIndex = 2;
            this.passwordOnRadioButton.TabStop = true;
            this.passwordOnRadioButton.Text = "設定する";
            this.passwordOnRadioButton.UseVisualStyleBackColor = true;
            this.passwordOnRadioButton.CheckedChanged += new System.EventHandler(this.passwordRadioButton_CheckedChanged);
            // 
            // lanSettingButton
            // 
            this.lanSettingButton.ImageIndex = 0;
            this.lanSettingButton.Location = new System.Drawing.Point(245, 249);
            this.lanSettingButton.MouseDownImage = null;
            this.lanSettingButton.MouseOverImage = null;
            this.lanSettingButton.Name = "lanSettingButton";
            this.lanSettingButton.Size = new System.Drawing.Size(170, 35);
            this.lanSettingButton.TabIndex = 7;
            this.lanSettingButton.Text = "ネットワーク設定";
            this.lanSettingButton.UseVisualStyleBackColor = true;
            this.lanSettingButton.Click += new System.EventHandler(this.lanSettingButton_Click);
            // 
            // messageLabel2
            // 
            this.messageLabel2.AutoSize = true;
            this.messageLabel2.Location = new System.Drawing.Point(20, 190);
            this.messageLabel2.MaximumSize = new System.Drawing.Size(620, 0);
            this.messageLabel2.Name = "messageLabel2";
            this.messageLabel2.Size = new System.Drawing.Size(488, 54);
            this.messageLabel2.TabIndex = 6;
            this.messageLabel2.Text = "ネットワーク設定\r\n　　　LANに接続して利用される方は、「ネットワーク設定」ボタンを押して、設定内容\r\n　　　を確認してください。\r\n";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(242, 110);
            this.passwordLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(68, 18);
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.Text = "パスワード";
            // 
            // inputPasswordTextBox
            // 
            this.inputPasswordTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.inputPasswordTextBox.Location = new System.Drawing.Point(316, 106);
            this.inputPasswordTextBox.MaxLength = 33;
            this.inputPasswordTextBox.Name = "inputPasswordTextBox";
            this.inputPasswordTextBox.PasswordChar = '●';
            this.inputPasswordTextBox.ReadOnly = true;
            this.inputPasswordTextBox.ShiftJisMaxLength = 16;
            this.inputPasswordTextBox.Size = new System.Drawing.Size(264, 25);
            this.inputPasswordTextBox.TabIndex = 4;
            this.inputPasswordTextBox.TextChanged += new System.EventHandler(this.inputPasswordTextBox_TextChanged);
            // 
            // inputConfirmPasswordTextBox
            // 
            this.inputConfirmPasswordTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.inputConfirmPasswordTextBox.Location = new System.Drawing.Point(316, 133);
            this.inputConfirmPasswordTextBox.MaxLength = 33;
            this.inputConfirmPasswordTextBox.Name = "inputConfirmPasswordTextBox";
            this.inputConfirmPasswordTextBox.PasswordChar = '●';
            this.inputConfirmPasswordTextBox.ReadOnly = true;
            this.inputConfirmPasswordTextBox.ShiftJisMaxLength = 16;
            this.inputConfirmPasswordTextBox.Size = new System.Drawing.Size(264, 25);
            this.inputConfirmPasswordTextBox.TabIndex = 5;
            this.inputConfirmPasswordTextBox.TextChanged += new System.EventHandler(this.inputPasswordTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(242, 136);
            this.label1.MaximumSize = new System.Drawing.Size(620, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "確認\r\n";
            // 
            // CaracalSetting08InitializePasswordAndLanContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.inputConfirmPasswordTextBox);
            this.Controls.Add(this.inputPasswordTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.messageLabel2);
            this.Controls.Add(this.lanSettingButton);
            this.Controls.Add(this.passwordOnRadioButton);
            this.Controls.Add(this.passwordOffRadioButton);
            this.Controls.Add(this.messageLabel1);
            this.Name = "CaracalSetting08InitializePasswordAndLanContainer";
            this.Load += new System.EventHandler(this.CaracalSettingInitializePasswordAndLanContainer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
