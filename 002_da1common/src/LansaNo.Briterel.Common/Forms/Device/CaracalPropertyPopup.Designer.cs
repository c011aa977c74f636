using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Forms.Device
{
    public class CaracalPropertyPopup :BaseDialog
    {
        private DeviceManagementData deviceData;
    
        #region Windows フォーム デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox deviceNameTextBox;
        internal LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton basicSettingsButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton initializeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton errorLogButton;
        private System.Windows.Forms.Panel tabPanel;
        private System.Windows.Forms.Panel targetPanel;
        private CaracalBasicSettingsPanel basicSettingsPanel;
        private CaracalErrorLogPanel errorLogPanel;
        private CaracalInitializePanel initializePanel;

        public CaracalPropertyPopup(DeviceManagementData deviceData)
        {
            InitializeComponent();
            this.deviceNameTextBox.MaxLength = 16;
            this.deviceData = deviceData;
            this.basicSettingsPanel.DeviceData = deviceData;
            this.errorLogPanel.DeviceData = deviceData;
            this.initializePanel.DeviceData = deviceData;
        }

        private void tabButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton == null)
                {
                    return;
                }
                if (radioButton.Checked)
                {
                    ChangeDisplayPanel();
                }
            }
            catch (Exception exp)
            {
                Logger.Error("例外発生", exp);
                MessagePopup.ErrorRaiseException(this, exp);
            }
        }

        private void CaracalPropertyPopup_Load(object sender, System.EventArgs e)
        {
            try
            {
                deviceNameTextBox.Text = deviceData.DeviceName;

                if (!deviceData.Authenticated)
                {
                    deviceNameTextBox.ReadOnly = true;
                }
                basicSettingsButton.PerformClick();
                okButton.Select();
            }
            catch (Exception exp)
            {
                Logger.Error("例外発生", exp);
                MessagePopup.ErrorRaiseException(this, exp);
            }
        }

        private void deviceNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(deviceNameTextBox.Text))
                {
                    okButton.Enabled = false;
                }
                else
                {
                    okButton.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error("例外発生", exp);
                MessagePopup.ErrorRaiseException(this, exp);
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                //エラーログ
                if (errorLogPanel.IsLoaded)
                {
                    errorLogPanel.SaveData();
                }

                //DNX100のデバイス名変更
                if (deviceData.DeviceName == deviceNameTextBox.Text)
                {
                    return;
                }
                if (string.IsNullOrEmpty(deviceNameTextBox.Text))
                {
                    return;
                }

                var deviceController = new CaracalDeviceController(this);
                ProcessResult result = deviceController.EditDeviceName(deviceData, deviceNameTextBox.Text);
                if (result != ProcessResult.Success)
                {
                    Close();
                    return;
                }
            }
            catch (Exception exp)
            {
                Logger.Error("例外発生", exp);
                MessagePopup.ErrorRaiseException(this, exp);
            }
        }

        private void ChangeDisplayPanel()
        {
            if (basicSettingsButton.Checked)
            {
                basicSettingsPanel.LoadData();
                basicSettingsPanel.Visible = true;
                errorLogPanel.Visible = false;
                initializePanel.Visible = false;
            }
            else if (errorLogButton.Checked)
            {
                basicSettingsPanel.Visible = false;
                errorLogPanel.Visible = true;
                initializePanel.Visible = false;
                errorLogPanel.LoadData();
            }
            else if (initializeButton.Checked)
            {
                initializePanel.LoadData();

                basicSettingsPanel.Visible = false;
                errorLogPanel.Visible = false;
                initializePanel.Visible = true;
            }
            else
            {
                basicSettingsPanel.Visible = false;
                errorLogPanel.Visible = false;
                initializePanel.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.deviceNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.basicSettingsButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.errorLogButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.initializeButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.targetPanel = new System.Windows.Forms.Panel();
            this.basicSettingsPanel = new LansaNo.Briterel.Common.Forms.Device.CaracalBasicSettingsPanel();
            this.errorLogPanel = new LansaNo.Briterel.Common.Forms.Device.CaracalErrorLogPanel();
            this.initializePanel = new LansaNo.Briterel.Common.Forms.Device.CaracalInitializePanel();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.tabPanel.SuspendLayout();
            this.targetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 433);
            this.bottomPanel.Size = new System.Drawing.Size(522, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.targetPanel);
            this.centerPanel.Controls.Add(this.tabPanel);
            this.centerPanel.Size = new System.Drawing.Size(522, 383);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.deviceNameTextBox);
            this.topPanel.Controls.Add(this.iconPictureBox);
            this.topPanel.Size = new System.Drawing.Size(522, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(522, 483);
            // 
            // deviceNameTextBox
            // 
            this.deviceNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.deviceNameTextBox.Location = new System.Drawing.Point(80, 13);
            this.deviceNameTextBox.MaxLength = 131071;
            this.deviceNameTextBox.Name = "deviceNameTextBox";
            this.deviceNameTextBox.Size = new System.Drawing.Size(397, 25);
            this.deviceNameTextBox.TabIndex = 1;
            this.deviceNameTextBox.TextChanged += new System.EventHandler(this.deviceNameTextBox_TextChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(262, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(106, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.Add(this.basicSettingsButton);
            this.tabPanel.Controls.Add(this.errorLogButton);
            this.tabPanel.Controls.Add(this.initializeButton);
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPanel.Location = new System.Drawing.Point(20, 5);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(482, 26);
            this.tabPanel.TabIndex = 1;
            // 
            // basicSettingsButton
            // 
            this.basicSettingsButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.basicSettingsButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.basicSettingsButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.basicSettingsButton.IsImageFill = true;
            this.basicSettingsButton.IsNotCheckedFontColor = true;
            this.basicSettingsButton.Location = new System.Drawing.Point(0, 2);
            this.basicSettingsButton.Margin = new System.Windows.Forms.Padding(0);
            this.basicSettingsButton.Name = "basicSettingsButton";
            this.basicSettingsButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.basicSettingsButton.Size = new System.Drawing.Size(160, 24);
            this.basicSettingsButton.TabIndex = 0;
            this.basicSettingsButton.Text = "基本設定";
            this.basicSettingsButton.UseVisualStyleBackColor = true;
            this.basicSettingsButton.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // errorLogButton
            // 
            this.errorLogButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.errorLogButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.errorLogButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.errorLogButton.IsImageFill = true;
            this.errorLogButton.IsNotCheckedFontColor = true;
            this.errorLogButton.Location = new System.Drawing.Point(160, 2);
            this.errorLogButton.Margin = new System.Windows.Forms.Padding(0);
            this.errorLogButton.Name = "errorLogButton";
            this.errorLogButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.errorLogButton.Size = new System.Drawing.Size(160, 24);
            this.errorLogButton.TabIndex = 0;
            this.errorLogButton.Text = "エラーログ";
            this.errorLogButton.UseVisualStyleBackColor = true;
            this.errorLogButton.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // initializeButton
            // 
            this.initializeButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.initializeButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.initializeButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.initializeButton.IsImageFill = true;
            this.initializeButton.IsNotCheckedFontColor = true;
            this.initializeButton.Location = new System.Drawing.Point(320, 2);
            this.initializeButton.Margin = new System.Windows.Forms.Padding(0);
            this.initializeButton.Name = "initializeButton";
            this.initializeButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.initializeButton.Size = new System.Drawing.Size(160, 24);
            this.initializeButton.TabIndex = 0;
            this.initializeButton.Text = "本体初期化";
            this.initializeButton.UseVisualStyleBackColor = true;
            this.initializeButton.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // targetPanel
            // 
            this.targetPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.targetPanel.Controls.Add(this.basicSettingsPanel);
            this.targetPanel.Controls.Add(this.errorLogPanel);
            this.targetPanel.Controls.Add(this.initializePanel);
            this.targetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetPanel.Location = new System.Drawing.Point(20, 31);
            this.targetPanel.Name = "targetPanel";
            this.targetPanel.Size = new System.Drawing.Size(482, 347);
            this.targetPanel.TabIndex = 2;
            // 
            // basicSettingsPanel
            // 
            this.basicSettingsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.basicSettingsPanel.DeviceData = null;
            this.basicSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicSettingsPanel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.basicSettingsPanel.ForeColor = System.Drawing.Color.White;
            this.basicSettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.basicSettingsPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.basicSettingsPanel.Name = "basicSettingsPanel";
            this.basicSettingsPanel.Padding = new System.Windows.Forms.Padding(20);
            this.basicSettingsPanel.Size = new System.Drawing.Size(480, 345);
            this.basicSettingsPanel.TabIndex = 0;
            // 
            // errorLogPanel
            // 
            this.errorLogPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.errorLogPanel.DeviceData = null;
            this.errorLogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorLogPanel.Font = new System.Drawing.Font("メイリオ", 9F);
            this.errorLogPanel.ForeColor = System.Drawing.Color.White;
            this.errorLogPanel.IsLoaded = false;
            this.errorLogPanel.Location = new System.Drawing.Point(0, 0);
            this.errorLogPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.errorLogPanel.Name = "errorLogPanel";
            this.errorLogPanel.Padding = new System.Windows.Forms.Padding(20);
            this.errorLogPanel.SavingImageCount = 0;
            this.errorLogPanel.Size = new System.Drawing.Size(480, 345);
            this.errorLogPanel.TabIndex = 2;
            // 
            // initializePanel
            // 
            this.initializePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.initializePanel.DeviceData = null;
            this.initializePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.initializePanel.Font = new System.Drawing.Font("メイリオ", 9F);
            this.initializePanel.ForeColor = System.Drawing.Color.White;
            this.initializePanel.Location = new System.Drawing.Point(0, 0);
            this.initializePanel.Name = "initializePanel";
            this.initializePanel.Size = new System.Drawing.Size(480, 345);
            this.initializePanel.TabIndex = 3;
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dnx100;
            this.iconPictureBox.Location = new System.Drawing.Point(41, 13);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // CaracalPropertyPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(528, 512);
            this.Name = "CaracalPropertyPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DNX100のプロパティ";
            this.Load += new System.EventHandler(this.CaracalPropertyPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.tabPanel.ResumeLayout(false);
            this.targetPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
