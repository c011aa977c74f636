/*
 * A dialog that registers a network device from a manually entered IPv4 address and port. The four
 * octet boxes are clamped to 0–255 when focus leaves them, and OK is enabled only while all four
 * are non-empty. The port box is read-only and changes only through a separate port dialog. On OK
 * the address is rejected if it is already stored, and a connection is tried through the IPC
 * client. On success the device record is inserted or updated, keyed by the returned serial
 * number, and the dialog closes with OK. On any failure it stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device {

    public class AddToNetworkDeviceManualPopup : LansaNo.Briterel.Common.Forms.BaseDialog
    {
        #region Variables

        private System.ComponentModel.IContainer components = null;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox ip4TextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox ip3TextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox ip2TextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox ip1TextBox;
        private System.Windows.Forms.Label ipSeparator3Label;
        private System.Windows.Forms.Label ipSeparator2Label;
        private System.Windows.Forms.Label ipSeparator1Label;
        private System.Windows.Forms.Label ipAdressLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton changePortNumberButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox portNumberTextBox;
        private System.Windows.Forms.Label displayPortLabel;

        #endregion

        public AddToNetworkDeviceManualPopup()
        {
            InitializeComponent();
        }

        #region properties
        /// <summary>
        /// Parses the read-only port box on every read. The box is filled only by the designer
        /// default or by the port dialog, but a non-numeric value would still throw FormatException
        /// here.
        /// </summary>
        public Int32 InputPortNumber
        {
            get { return Int32.Parse(this.portNumberTextBox.Text); }
        }

        public String InputIpAddress
        {
            get
            {
                return String.Format("{0}.{1}.{2}.{3}", ip1TextBox.Text, ip2TextBox.Text, ip3TextBox.Text, ip4TextBox.Text);
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Seeds the port dialog with the current value and writes the port back only when that
        /// dialog returns OK. A parse failure is shown through the error popup.
        /// </summary>
        private void changePortNumberButton_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 portNumber = Int32.Parse(this.portNumberTextBox.Text);
                using (Device.CaracalChangeTcpPortNumberPopup dialog = new CaracalChangeTcpPortNumberPopup(portNumber))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        portNumber = dialog.PortNumber;
                        this.portNumberTextBox.Text = portNumber.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// One Leave handler is shared by the four octet boxes. "300" becomes "255", "-4" becomes
        /// "0", and empty or non-numeric text becomes "0". Writing Text here raises TextChanged, so
        /// an empty box that is left turns into "0" and can re-enable OK. The clamped string is
        /// also copied into Tag.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox thisTextBox = sender as TextBox;

                if (thisTextBox.ReadOnly) return;

                Int32 value;
                if (Int32.TryParse(thisTextBox.Text, out value))
                {
                    if (value < 0)
                    {
                        value = 0;
                    }
                    else if (value > 255)
                    {
                        value = 255;
                    }
                }
                else
                {
                    value = 0;
                }
                thisTextBox.Text = value.ToString();
                thisTextBox.Tag = value.ToString();
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // すでにそのIPで管理情報がないかどうかのチェック
                List<Entity.Briterel.DeviceManagementData> managementList
                    = Model.SystemDatabaseModel.Instance.GetDeviceManagementList();

                // This is an exact string comparison against the formatted address, so it depends
                // on the Leave clamping having normalised each octet, e.g. "010" becomes "10".
                foreach (Entity.Briterel.DeviceManagementData data in managementList)
                {
                    if (data.StaticIp == this.InputIpAddress)
                    {
                        // Returning without setting DialogResult keeps the dialog open so the user
                        // can correct the address.
                        Common.MessagePopup.WarnDuplicateIpAddress(this, InputIpAddress);
                        return;
                    }
                }

                Entity.Caracal.CC02ConnectResponseTelegram result
                    = Model.Remoting.BriterelIpcClient.ConnectDeviceManually(this.InputIpAddress, this.InputPortNumber, false);
                
                // A null telegram is treated as a failed connection.
                if (result == null)
                {
                    // does not connect
                    Common.MessagePopup.WarnConnectFailed(this, InputIpAddress);
                    // The OK button has no DialogResult of its own, so resetting to None keeps the
                    // modal dialog open for another attempt.
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    // connect OK
                    // 接続できた場合はカラカルの固体情報を取得する
                    // 管理テーブルにその情報を登録する
                    Entity.Briterel.DeviceManagementData searchedData
                        = new Entity.Briterel.DeviceManagementData();
                    searchedData.SerialNumber = result.SerialNumber;
                    searchedData.StaticIp = this.InputIpAddress;
                    searchedData.StaticPortNumber = this.InputPortNumber;
                    searchedData.DeviceId = (Int32)Constants.DeviceIds.Caracal;
                    searchedData.DeviceName = result.DeviceName;

                    // Lookup is by the serial number the device reported, not by IP. A device
                    // already known under another address gets only its IP and port overwritten,
                    // and its stored name is kept.
                    Entity.Briterel.DeviceManagementData existedData 
                        = Model.SystemDatabaseModel.Instance.GetDeviceManagement(searchedData.SerialNumber);
                    if (existedData == null)
                    {
                        // デバイス名が取得できない場合は見せ掛けのための機器名称を登録する
                        if (String.IsNullOrEmpty(searchedData.DeviceName))
                        {
                            // A new record always gets a display name; the serial number is used
                            // when the device reported none.
                            searchedData.DeviceName = searchedData.SerialNumber;
                        }

                        Model.SystemDatabaseModel.Instance.InsertDeviceManagementData(searchedData);
                    }
                    else
                    {
                        existedData.StaticIp = this.InputIpAddress;
                        existedData.StaticPortNumber = this.InputPortNumber;

                        Model.SystemDatabaseModel.Instance.UpdateDeviceManagementData(existedData);
                    }
                    // This assignment is what closes the dialog with OK, since the button itself
                    // carries no result.
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetOkEnabled();
            }
            catch (Exception ex)
            {
                Common.MessagePopup.ErrorRaiseException(this, ex);
            }
        }
        #endregion

        #region private functions

        /// <summary>
        /// Runs on every text change of any octet box. It checks only that each box is non-empty,
        /// not that the text is numeric or in range.
        /// </summary>
        private void SetOkEnabled()
        {
            if (String.IsNullOrEmpty(this.ip1TextBox.Text)
                || String.IsNullOrEmpty(this.ip2TextBox.Text)
                || String.IsNullOrEmpty(this.ip3TextBox.Text)
                || String.IsNullOrEmpty(this.ip4TextBox.Text))
            {
                this.okButton.Enabled = false;
            }
            else
            {
                this.okButton.Enabled = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose call; base cleanup
            // always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.ip4TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.ip3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.ip2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.ip1TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.ipSeparator3Label = new System.Windows.Forms.Label();
            this.ipSeparator2Label = new System.Windows.Forms.Label();
            this.ipSeparator1Label = new System.Windows.Forms.Label();
            this.ipAdressLabel = new System.Windows.Forms.Label();
            this.changePortNumberButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.portNumberTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.displayPortLabel = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 93);
            this.bottomPanel.Size = new System.Drawing.Size(398, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.changePortNumberButton);
            this.centerPanel.Controls.Add(this.portNumberTextBox);
            this.centerPanel.Controls.Add(this.displayPortLabel);
            this.centerPanel.Controls.Add(this.ip4TextBox);
            this.centerPanel.Controls.Add(this.ip3TextBox);
            this.centerPanel.Controls.Add(this.ip2TextBox);
            this.centerPanel.Controls.Add(this.ip1TextBox);
            this.centerPanel.Controls.Add(this.ipSeparator3Label);
            this.centerPanel.Controls.Add(this.ipSeparator2Label);
            this.centerPanel.Controls.Add(this.ipSeparator1Label);
            this.centerPanel.Controls.Add(this.ipAdressLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(398, 93);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(398, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(398, 143);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(202, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(130, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(66, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(130, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ip4TextBox
            // 
            this.ip4TextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ip4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ip4TextBox.Location = new System.Drawing.Point(322, 11);
            this.ip4TextBox.MaxLength = 131071;
            this.ip4TextBox.Name = "ip4TextBox";
            this.ip4TextBox.Size = new System.Drawing.Size(45, 25);
            this.ip4TextBox.TabIndex = 7;
            this.ip4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ip4TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.ip4TextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // ip3TextBox
            // 
            this.ip3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ip3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ip3TextBox.Location = new System.Drawing.Point(250, 11);
            this.ip3TextBox.MaxLength = 131071;
            this.ip3TextBox.Name = "ip3TextBox";
            this.ip3TextBox.Size = new System.Drawing.Size(45, 25);
            this.ip3TextBox.TabIndex = 5;
            this.ip3TextBox.Text = "0";
            this.ip3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ip3TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.ip3TextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // ip2TextBox
            // 
            this.ip2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ip2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ip2TextBox.Location = new System.Drawing.Point(178, 11);
            this.ip2TextBox.MaxLength = 131071;
            this.ip2TextBox.Name = "ip2TextBox";
            this.ip2TextBox.Size = new System.Drawing.Size(45, 25);
            this.ip2TextBox.TabIndex = 3;
            this.ip2TextBox.Text = "168";
            this.ip2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ip2TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.ip2TextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // ip1TextBox
            // 
            this.ip1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ip1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ip1TextBox.Location = new System.Drawing.Point(106, 11);
            this.ip1TextBox.MaxLength = 131071;
            this.ip1TextBox.Name = "ip1TextBox";
            this.ip1TextBox.Size = new System.Drawing.Size(45, 25);
            this.ip1TextBox.TabIndex = 1;
            this.ip1TextBox.Text = "192";
            this.ip1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ip1TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.ip1TextBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // ipSeparator3Label
            // 
            this.ipSeparator3Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ipSeparator3Label.AutoSize = true;
            this.ipSeparator3Label.Location = new System.Drawing.Point(301, 14);
            this.ipSeparator3Label.Name = "ipSeparator3Label";
            this.ipSeparator3Label.Size = new System.Drawing.Size(12, 18);
            this.ipSeparator3Label.TabIndex = 6;
            this.ipSeparator3Label.Text = ".";
            // 
            // ipSeparator2Label
            // 
            this.ipSeparator2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ipSeparator2Label.AutoSize = true;
            this.ipSeparator2Label.Location = new System.Drawing.Point(229, 14);
            this.ipSeparator2Label.Name = "ipSeparator2Label";
            this.ipSeparator2Label.Size = new System.Drawing.Size(12, 18);
            this.ipSeparator2Label.TabIndex = 4;
            this.ipSeparator2Label.Text = ".";
            // 
            // ipSeparator1Label
            // 
            this.ipSeparator1Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ipSeparator1Label.AutoSize = true;
            this.ipSeparator1Label.Location = new System.Drawing.Point(157, 14);
            this.ipSeparator1Label.Name = "ipSeparator1Label";
            this.ipSeparator1Label.Size = new System.Drawing.Size(12, 18);
            this.ipSeparator1Label.TabIndex = 2;
            this.ipSeparator1Label.Text = ".";
            // 
            // ipAdressLabel
            // 
            this.ipAdressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipAdressLabel.AutoSize = true;
            this.ipAdressLabel.Location = new System.Drawing.Point(23, 19);
            this.ipAdressLabel.Name = "ipAdressLabel";
            this.ipAdressLabel.Size = new System.Drawing.Size(68, 18);
            this.ipAdressLabel.TabIndex = 0;
            this.ipAdressLabel.Text = "IPアドレス";
            // 
            // changePortNumberButton
            // 
            this.changePortNumberButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.changePortNumberButton.ImageIndex = 0;
            this.changePortNumberButton.Location = new System.Drawing.Point(247, 48);
            this.changePortNumberButton.MouseDownImage = null;
            this.changePortNumberButton.MouseOverImage = null;
            this.changePortNumberButton.Name = "changePortNumberButton";
            this.changePortNumberButton.Size = new System.Drawing.Size(95, 35);
            this.changePortNumberButton.TabIndex = 10;
            this.changePortNumberButton.Text = "設定変更";
            this.changePortNumberButton.UseVisualStyleBackColor = true;
            this.changePortNumberButton.Click += new System.EventHandler(this.changePortNumberButton_Click);
            // 
            // portNumberTextBox
            // 
            this.portNumberTextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.portNumberTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.portNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.portNumberTextBox.ForeColor = System.Drawing.Color.White;
            this.portNumberTextBox.Location = new System.Drawing.Point(106, 54);
            this.portNumberTextBox.MaxLength = 131071;
            this.portNumberTextBox.Name = "portNumberTextBox";
            this.portNumberTextBox.ReadOnly = true;
            this.portNumberTextBox.Size = new System.Drawing.Size(64, 25);
            this.portNumberTextBox.TabIndex = 9;
            this.portNumberTextBox.TabStop = false;
            this.portNumberTextBox.Text = "8449";
            this.portNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // displayPortLabel
            // 
            this.displayPortLabel.AutoSize = true;
            this.displayPortLabel.Location = new System.Drawing.Point(23, 61);
            this.displayPortLabel.Name = "displayPortLabel";
            this.displayPortLabel.Size = new System.Drawing.Size(68, 18);
            this.displayPortLabel.TabIndex = 8;
            this.displayPortLabel.Text = "ポート番号";
            // 
            // AddToNetworkDeviceManualPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(404, 172);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "AddToNetworkDeviceManualPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ネットワークデバイスの追加";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion



    }
}
