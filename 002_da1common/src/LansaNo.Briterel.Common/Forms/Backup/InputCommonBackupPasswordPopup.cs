/*
 * A modal dialog that asks for a backup password twice and reports the user's choice through its
 * DialogResult. The caller sets AcceptKeys and then shows the form. On Load, that mode is passed
 * to both STextBoxes and decides the hint text in label2. Every edit to either box reruns one
 * length check that turns the OK button on or off. Afterwards, callers read Password and
 * ConfirmPassword, which return the text boxes' current contents.
 */
namespace LansaNo.Briterel.Common.Forms.Backup
{
    using LansaNo.Briterel.Common.Forms.Common;
    using LansaNo.Briterel.Common.Util;
    using LansaNo.Briterel.Common.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class InputCommonBackupPasswordPopup : BaseDialog
    {
        /// <summary>
        /// Only stored here; it reaches the text boxes in the Load handler, so it must be set
        /// before the form is shown to have any effect.
        /// </summary>
        private AcceptKeys acceptKeys;
        private IContainer components;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox passwordTextBox;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private Label label6;
        private Label label5;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox confirmTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton abortButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;

        public InputCommonBackupPasswordPopup()
        {
            this.InitializeComponent();
        }

        public AcceptKeys AcceptKeys
        {
            get
            {
                return this.acceptKeys;
            }
            set
            {
                this.acceptKeys = value;
            }
        }

        public string ConfirmPassword
        {
            get
            {
                return this.confirmTextBox.Text;
            }
            set
            {
                this.confirmTextBox.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return this.passwordTextBox.Text;
            }
            set
            {
                this.passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Both text boxes share this handler. OK is enabled once each box holds at least four
        /// characters; for example, lengths 4 and 3 leave it disabled. The two values are not
        /// compared here.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.passwordTextBox.Text.Length >= 4) && (this.confirmTextBox.Text.Length >= 4))
                {
                    this.okButton.Enabled = true;
                }
                else
                {
                    this.okButton.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this, exception);
            }
        }

        /// <summary>
        /// Any AcceptKeys value other than NumberOnly gets the same hint as the designer default.
        /// </summary>
        private void InputCommonBackupPasswordPopup_Load(object sender, EventArgs e)
        {
            try
            {
                this.passwordTextBox.AcceptKeys = this.acceptKeys;
                this.confirmTextBox.AcceptKeys = this.acceptKeys;
                if (this.acceptKeys == AcceptKeys.NumberOnly)
                {
                    this.label2.Text = "※ パスワードは、４桁以上１６桁以下の半角数字";
                }
                else
                {
                    this.label2.Text = "※ パスワードは、４桁以上１６桁以下の半角英数記号";
                }
            }
            catch (Exception exception)
            {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons' results differ from their field names: okButton returns OK, cancelButton
        /// returns Abort and abortButton returns Cancel. abortButton is also the form's
        /// CancelButton, so pressing Escape yields Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.passwordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.confirmTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.abortButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            base.SuspendLayout();
            this.bottomPanel.Controls.Add(this.abortButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.label6);
            this.bottomPanel.Controls.Add(this.label5);
            this.bottomPanel.Location = new Point(0, 0x8f);
            this.bottomPanel.Size = new Size(0x206, 0x5a);
            this.centerPanel.Controls.Add(this.confirmTextBox);
            this.centerPanel.Controls.Add(this.passwordTextBox);
            this.centerPanel.Controls.Add(this.label4);
            this.centerPanel.Controls.Add(this.label3);
            this.centerPanel.Size = new Size(0x206, 0x5d);
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Size = new Size(0x206, 50);
            this.ClientAreaPanel.Size = new Size(0x206, 0xe9);
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0x14, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x158, 0x12);
            this.label1.TabIndex = 0;
            this.label1.Text = "設定するパスワードを入力し、設定ボタンを押してください。";
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(20, 0x17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(300, 0x12);
            this.label2.TabIndex = 1;
            this.label2.Text = "※ パスワードは、４桁以上１６桁以下の半角英数記号";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x29, 0x12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 0x12);
            this.label3.TabIndex = 0;
            this.label3.Text = "パスワード：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x41, 0x38);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x38, 0x12);
            this.label4.TabIndex = 2;
            this.label4.Text = "確認用：";
            this.passwordTextBox.Location = new Point(0x7f, 15);
            this.passwordTextBox.MaxLength = 0x21;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '●';
            this.passwordTextBox.ShiftJisMaxLength = 0x10;
            this.passwordTextBox.Size = new Size(0x137, 0x19);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.confirmTextBox.Location = new Point(0x7f, 0x35);
            this.confirmTextBox.MaxLength = 0x21;
            this.confirmTextBox.Name = "confirmTextBox";
            this.confirmTextBox.PasswordChar = '●';
            this.confirmTextBox.ShiftJisMaxLength = 0x10;
            this.confirmTextBox.Size = new Size(0x137, 0x19);
            this.confirmTextBox.TabIndex = 3;
            this.confirmTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Top;
            this.label5.Location = new Point(0x14, 5);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x194, 0x12);
            this.label5.TabIndex = 0;
            this.label5.Text = "パスワードの設定を中止する場合は、設定中止ボタンを押してください。";
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Top;
            this.label6.Location = new Point(20, 0x17);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x1ac, 0x12);
            this.label6.TabIndex = 1;
            this.label6.Text = "バックアップを中止する場合は、バックアップ中止ボタンを押してください。";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new Point(0x1f, 0x2d);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(150, 40);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "設定";
            this.okButton.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Abort;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new Point(0xb8, 0x2d);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(150, 40);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "設定中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.abortButton.DialogResult = DialogResult.Cancel;
            this.abortButton.ImageIndex = 0;
            this.abortButton.Location = new Point(0x151, 0x2d);
            this.abortButton.MouseDownImage = null;
            this.abortButton.MouseOverImage = null;
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new Size(150, 40);
            this.abortButton.TabIndex = 4;
            this.abortButton.Text = "バックアップ中止";
            this.abortButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.CancelButton = this.abortButton;
            base.ClientSize = new Size(0x20c, 0x106);
            base.Name = "InputCommonBackupPasswordPopup";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "パスワード設定";
            base.Load += new EventHandler(this.InputCommonBackupPasswordPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
