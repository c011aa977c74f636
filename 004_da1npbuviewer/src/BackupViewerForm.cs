/*
 * Shows the header details of one NPBU backup file in a read-only dialog. FileName must be set
 * before the form loads. On Load the path is checked, the first row of the backup_main table is
 * read into a BackupMainData object, and its values are written into labels and radio buttons. The
 * rows and the window height are then resized to fit that text. A failed check, an empty result or
 * any exception closes the form, and so does the exit button, which is also the accept and cancel
 * button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.NpbuViewer.Properties;
using System.IO;

namespace LansaNo.Briterel.NpbuViewer
{
    /// <summary>
    /// バックアップビューワのメインフォーム。
    /// </summary>
    public class BackupViewerForm : SForm
    {
        #region プロパティ

        /// <summary>
        /// Holds the absolute backup path. It is read only during Load, so setting it after the
        /// form is shown has no effect.
        /// </summary>
        private string fileName;

        /// <summary>メソッド呼び出し時に設定するプロパティです。</summary>
        /// <value>バックアップファイルの絶対パス。</value>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        #endregion

        #region デザインコード

        private System.ComponentModel.IContainer components = null;
        private Panel shadowPanel;
        private Panel borderPanel;
        private PictureBox fileIconPictureBox;
        private Panel contentPanel;
        private TextBox fileNameTextBox;
        private Label separatorLabel1;
        private Panel fileNamePanel;
        private Panel passwordPanel;
        private Panel backupTypePanel;
        private Label headBackupTypeLabel;
        private Label separatorLabel2;
        private SRadioButton dataPasswordOffRadioButton;
        private SRadioButton dataPasswordOnRadioButton;
        private Label headPasswordLabel;
        private Panel byteSizePanel;
        private Label dataByteSizeLabel;
        private Label headByteSizeLabel;
        private Label separatorLabel5;
        private Panel backupDatePanel;
        private Label dataBackupDateLabel;
        private Label headBackupDateLabel;
        private Label separatorLabel4;
        private Label separatorLabel3;
        private Label dataBackupTypeLabel;
        private Panel cardCountPanel;
        private Label dataCardCountLabel;
        private Label headCardCountLabel;
        private Label separatorLabel6;
        private Panel bottomPanel;
        private Panel mainPanel;
        private SButton exitButton;
        private Panel backupNamePanel;
        private Label dataBackupNameLabel;
        private Label headBackupNameLabel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The rows are docked Top and added from bottom to top, because the last Top-docked
        /// control added takes the top edge; fileNamePanel therefore comes first. The shadow panel
        /// sits one pixel below and right of the border panel. The backup name row and its
        /// separator start hidden. AutoCheck is off on both password buttons, so clicks do not
        /// change them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupViewerForm));
            this.shadowPanel = new System.Windows.Forms.Panel();
            this.borderPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.cardCountPanel = new System.Windows.Forms.Panel();
            this.dataCardCountLabel = new System.Windows.Forms.Label();
            this.headCardCountLabel = new System.Windows.Forms.Label();
            this.separatorLabel6 = new System.Windows.Forms.Label();
            this.byteSizePanel = new System.Windows.Forms.Panel();
            this.dataByteSizeLabel = new System.Windows.Forms.Label();
            this.headByteSizeLabel = new System.Windows.Forms.Label();
            this.separatorLabel5 = new System.Windows.Forms.Label();
            this.backupDatePanel = new System.Windows.Forms.Panel();
            this.dataBackupDateLabel = new System.Windows.Forms.Label();
            this.headBackupDateLabel = new System.Windows.Forms.Label();
            this.separatorLabel4 = new System.Windows.Forms.Label();
            this.backupNamePanel = new System.Windows.Forms.Panel();
            this.dataBackupNameLabel = new System.Windows.Forms.Label();
            this.headBackupNameLabel = new System.Windows.Forms.Label();
            this.separatorLabel3 = new System.Windows.Forms.Label();
            this.backupTypePanel = new System.Windows.Forms.Panel();
            this.dataBackupTypeLabel = new System.Windows.Forms.Label();
            this.headBackupTypeLabel = new System.Windows.Forms.Label();
            this.separatorLabel2 = new System.Windows.Forms.Label();
            this.passwordPanel = new System.Windows.Forms.Panel();
            this.dataPasswordOffRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.dataPasswordOnRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.headPasswordLabel = new System.Windows.Forms.Label();
            this.separatorLabel1 = new System.Windows.Forms.Label();
            this.fileNamePanel = new System.Windows.Forms.Panel();
            this.fileIconPictureBox = new System.Windows.Forms.PictureBox();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.exitButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.ClientAreaPanel.SuspendLayout();
            this.borderPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.cardCountPanel.SuspendLayout();
            this.byteSizePanel.SuspendLayout();
            this.backupDatePanel.SuspendLayout();
            this.backupNamePanel.SuspendLayout();
            this.backupTypePanel.SuspendLayout();
            this.passwordPanel.SuspendLayout();
            this.fileNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileIconPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Controls.Add(this.mainPanel);
            this.ClientAreaPanel.Controls.Add(this.bottomPanel);
            this.ClientAreaPanel.Size = new System.Drawing.Size(388, 289);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shadowPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.shadowPanel.Location = new System.Drawing.Point(13, 13);
            this.shadowPanel.Name = "shadowPanel";
            this.shadowPanel.Size = new System.Drawing.Size(363, 231);
            this.shadowPanel.TabIndex = 0;
            // 
            // borderPanel
            // 
            this.borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.borderPanel.Controls.Add(this.contentPanel);
            this.borderPanel.Location = new System.Drawing.Point(12, 12);
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel.Size = new System.Drawing.Size(363, 231);
            this.borderPanel.TabIndex = 1;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.contentPanel.Controls.Add(this.cardCountPanel);
            this.contentPanel.Controls.Add(this.separatorLabel6);
            this.contentPanel.Controls.Add(this.byteSizePanel);
            this.contentPanel.Controls.Add(this.separatorLabel5);
            this.contentPanel.Controls.Add(this.backupDatePanel);
            this.contentPanel.Controls.Add(this.separatorLabel4);
            this.contentPanel.Controls.Add(this.backupNamePanel);
            this.contentPanel.Controls.Add(this.separatorLabel3);
            this.contentPanel.Controls.Add(this.backupTypePanel);
            this.contentPanel.Controls.Add(this.separatorLabel2);
            this.contentPanel.Controls.Add(this.passwordPanel);
            this.contentPanel.Controls.Add(this.separatorLabel1);
            this.contentPanel.Controls.Add(this.fileNamePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.ForeColor = System.Drawing.Color.White;
            this.contentPanel.Location = new System.Drawing.Point(1, 1);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.contentPanel.Size = new System.Drawing.Size(361, 229);
            this.contentPanel.TabIndex = 6;
            // 
            // cardCountPanel
            // 
            this.cardCountPanel.Controls.Add(this.dataCardCountLabel);
            this.cardCountPanel.Controls.Add(this.headCardCountLabel);
            this.cardCountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardCountPanel.Location = new System.Drawing.Point(10, 198);
            this.cardCountPanel.Name = "cardCountPanel";
            this.cardCountPanel.Size = new System.Drawing.Size(341, 30);
            this.cardCountPanel.TabIndex = 18;
            // 
            // dataCardCountLabel
            // 
            this.dataCardCountLabel.AutoEllipsis = true;
            this.dataCardCountLabel.AutoSize = true;
            this.dataCardCountLabel.Location = new System.Drawing.Point(130, 9);
            this.dataCardCountLabel.Name = "dataCardCountLabel";
            this.dataCardCountLabel.Size = new System.Drawing.Size(0, 18);
            this.dataCardCountLabel.TabIndex = 1;
            // 
            // headCardCountLabel
            // 
            this.headCardCountLabel.AutoSize = true;
            this.headCardCountLabel.Location = new System.Drawing.Point(3, 9);
            this.headCardCountLabel.Name = "headCardCountLabel";
            this.headCardCountLabel.Size = new System.Drawing.Size(56, 18);
            this.headCardCountLabel.TabIndex = 0;
            this.headCardCountLabel.Text = "名刺枚数";
            // 
            // separatorLabel6
            // 
            this.separatorLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel6.Location = new System.Drawing.Point(10, 197);
            this.separatorLabel6.Name = "separatorLabel6";
            this.separatorLabel6.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel6.TabIndex = 17;
            // 
            // byteSizePanel
            // 
            this.byteSizePanel.Controls.Add(this.dataByteSizeLabel);
            this.byteSizePanel.Controls.Add(this.headByteSizeLabel);
            this.byteSizePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.byteSizePanel.Location = new System.Drawing.Point(10, 167);
            this.byteSizePanel.Name = "byteSizePanel";
            this.byteSizePanel.Size = new System.Drawing.Size(341, 30);
            this.byteSizePanel.TabIndex = 16;
            // 
            // dataByteSizeLabel
            // 
            this.dataByteSizeLabel.AutoEllipsis = true;
            this.dataByteSizeLabel.AutoSize = true;
            this.dataByteSizeLabel.Location = new System.Drawing.Point(130, 9);
            this.dataByteSizeLabel.Name = "dataByteSizeLabel";
            this.dataByteSizeLabel.Size = new System.Drawing.Size(0, 18);
            this.dataByteSizeLabel.TabIndex = 1;
            // 
            // headByteSizeLabel
            // 
            this.headByteSizeLabel.AutoSize = true;
            this.headByteSizeLabel.Location = new System.Drawing.Point(3, 9);
            this.headByteSizeLabel.Name = "headByteSizeLabel";
            this.headByteSizeLabel.Size = new System.Drawing.Size(44, 18);
            this.headByteSizeLabel.TabIndex = 0;
            this.headByteSizeLabel.Text = "サイズ";
            // 
            // separatorLabel5
            // 
            this.separatorLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel5.Location = new System.Drawing.Point(10, 166);
            this.separatorLabel5.Name = "separatorLabel5";
            this.separatorLabel5.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel5.TabIndex = 15;
            // 
            // backupDatePanel
            // 
            this.backupDatePanel.Controls.Add(this.dataBackupDateLabel);
            this.backupDatePanel.Controls.Add(this.headBackupDateLabel);
            this.backupDatePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupDatePanel.Location = new System.Drawing.Point(10, 136);
            this.backupDatePanel.Name = "backupDatePanel";
            this.backupDatePanel.Size = new System.Drawing.Size(341, 30);
            this.backupDatePanel.TabIndex = 14;
            // 
            // dataBackupDateLabel
            // 
            this.dataBackupDateLabel.AutoEllipsis = true;
            this.dataBackupDateLabel.AutoSize = true;
            this.dataBackupDateLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupDateLabel.Name = "dataBackupDateLabel";
            this.dataBackupDateLabel.Size = new System.Drawing.Size(0, 18);
            this.dataBackupDateLabel.TabIndex = 1;
            // 
            // headBackupDateLabel
            // 
            this.headBackupDateLabel.AutoSize = true;
            this.headBackupDateLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupDateLabel.Name = "headBackupDateLabel";
            this.headBackupDateLabel.Size = new System.Drawing.Size(44, 18);
            this.headBackupDateLabel.TabIndex = 0;
            this.headBackupDateLabel.Text = "作成日";
            // 
            // separatorLabel4
            // 
            this.separatorLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel4.Location = new System.Drawing.Point(10, 135);
            this.separatorLabel4.Name = "separatorLabel4";
            this.separatorLabel4.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel4.TabIndex = 13;
            // 
            // backupNamePanel
            // 
            this.backupNamePanel.Controls.Add(this.dataBackupNameLabel);
            this.backupNamePanel.Controls.Add(this.headBackupNameLabel);
            this.backupNamePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupNamePanel.Location = new System.Drawing.Point(10, 105);
            this.backupNamePanel.Name = "backupNamePanel";
            this.backupNamePanel.Size = new System.Drawing.Size(341, 30);
            this.backupNamePanel.TabIndex = 12;
            this.backupNamePanel.Visible = false;
            // 
            // dataBackupNameLabel
            // 
            this.dataBackupNameLabel.AutoSize = true;
            this.dataBackupNameLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupNameLabel.Name = "dataBackupNameLabel";
            this.dataBackupNameLabel.Size = new System.Drawing.Size(0, 18);
            this.dataBackupNameLabel.TabIndex = 1;
            this.dataBackupNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headBackupNameLabel
            // 
            this.headBackupNameLabel.AutoSize = true;
            this.headBackupNameLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupNameLabel.Name = "headBackupNameLabel";
            this.headBackupNameLabel.Size = new System.Drawing.Size(92, 18);
            this.headBackupNameLabel.TabIndex = 0;
            this.headBackupNameLabel.Text = "バックアップ名";
            // 
            // separatorLabel3
            // 
            this.separatorLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel3.Location = new System.Drawing.Point(10, 104);
            this.separatorLabel3.Name = "separatorLabel3";
            this.separatorLabel3.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel3.TabIndex = 11;
            this.separatorLabel3.Visible = false;
            // 
            // backupTypePanel
            // 
            this.backupTypePanel.Controls.Add(this.dataBackupTypeLabel);
            this.backupTypePanel.Controls.Add(this.headBackupTypeLabel);
            this.backupTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.backupTypePanel.Location = new System.Drawing.Point(10, 74);
            this.backupTypePanel.Name = "backupTypePanel";
            this.backupTypePanel.Size = new System.Drawing.Size(341, 30);
            this.backupTypePanel.TabIndex = 10;
            // 
            // dataBackupTypeLabel
            // 
            this.dataBackupTypeLabel.AutoEllipsis = true;
            this.dataBackupTypeLabel.AutoSize = true;
            this.dataBackupTypeLabel.Location = new System.Drawing.Point(130, 9);
            this.dataBackupTypeLabel.Name = "dataBackupTypeLabel";
            this.dataBackupTypeLabel.Size = new System.Drawing.Size(0, 18);
            this.dataBackupTypeLabel.TabIndex = 1;
            // 
            // headBackupTypeLabel
            // 
            this.headBackupTypeLabel.AutoSize = true;
            this.headBackupTypeLabel.Location = new System.Drawing.Point(3, 9);
            this.headBackupTypeLabel.Name = "headBackupTypeLabel";
            this.headBackupTypeLabel.Size = new System.Drawing.Size(104, 18);
            this.headBackupTypeLabel.TabIndex = 0;
            this.headBackupTypeLabel.Text = "バックアップ方法";
            // 
            // separatorLabel2
            // 
            this.separatorLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel2.Location = new System.Drawing.Point(10, 73);
            this.separatorLabel2.Name = "separatorLabel2";
            this.separatorLabel2.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel2.TabIndex = 9;
            // 
            // passwordPanel
            // 
            this.passwordPanel.Controls.Add(this.dataPasswordOffRadioButton);
            this.passwordPanel.Controls.Add(this.dataPasswordOnRadioButton);
            this.passwordPanel.Controls.Add(this.headPasswordLabel);
            this.passwordPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.passwordPanel.Location = new System.Drawing.Point(10, 43);
            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Size = new System.Drawing.Size(341, 30);
            this.passwordPanel.TabIndex = 8;
            // 
            // dataPasswordOffRadioButton
            // 
            this.dataPasswordOffRadioButton.AutoCheck = false;
            this.dataPasswordOffRadioButton.AutoSize = true;
            this.dataPasswordOffRadioButton.Location = new System.Drawing.Point(215, 7);
            this.dataPasswordOffRadioButton.Name = "dataPasswordOffRadioButton";
            this.dataPasswordOffRadioButton.Size = new System.Drawing.Size(50, 22);
            this.dataPasswordOffRadioButton.TabIndex = 2;
            this.dataPasswordOffRadioButton.TabStop = true;
            this.dataPasswordOffRadioButton.Text = "無し";
            this.dataPasswordOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // dataPasswordOnRadioButton
            // 
            this.dataPasswordOnRadioButton.AutoCheck = false;
            this.dataPasswordOnRadioButton.AutoSize = true;
            this.dataPasswordOnRadioButton.Location = new System.Drawing.Point(135, 7);
            this.dataPasswordOnRadioButton.Name = "dataPasswordOnRadioButton";
            this.dataPasswordOnRadioButton.Size = new System.Drawing.Size(50, 22);
            this.dataPasswordOnRadioButton.TabIndex = 1;
            this.dataPasswordOnRadioButton.TabStop = true;
            this.dataPasswordOnRadioButton.Text = "有り";
            this.dataPasswordOnRadioButton.UseVisualStyleBackColor = true;
            // 
            // headPasswordLabel
            // 
            this.headPasswordLabel.AutoSize = true;
            this.headPasswordLabel.Location = new System.Drawing.Point(3, 9);
            this.headPasswordLabel.Name = "headPasswordLabel";
            this.headPasswordLabel.Size = new System.Drawing.Size(68, 18);
            this.headPasswordLabel.TabIndex = 0;
            this.headPasswordLabel.Text = "パスワード";
            // 
            // separatorLabel1
            // 
            this.separatorLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.separatorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorLabel1.Location = new System.Drawing.Point(10, 42);
            this.separatorLabel1.Name = "separatorLabel1";
            this.separatorLabel1.Size = new System.Drawing.Size(341, 1);
            this.separatorLabel1.TabIndex = 7;
            // 
            // fileNamePanel
            // 
            this.fileNamePanel.Controls.Add(this.fileIconPictureBox);
            this.fileNamePanel.Controls.Add(this.fileNameTextBox);
            this.fileNamePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileNamePanel.Location = new System.Drawing.Point(10, 0);
            this.fileNamePanel.Name = "fileNamePanel";
            this.fileNamePanel.Size = new System.Drawing.Size(341, 42);
            this.fileNamePanel.TabIndex = 6;
            // 
            // fileIconPictureBox
            // 
            this.fileIconPictureBox.Image = global::LansaNo.Briterel.NpbuViewer.Properties.Resources.icon_image;
            this.fileIconPictureBox.Location = new System.Drawing.Point(3, 5);
            this.fileIconPictureBox.Name = "fileIconPictureBox";
            this.fileIconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.fileIconPictureBox.TabIndex = 4;
            this.fileIconPictureBox.TabStop = false;
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.BackColor = System.Drawing.Color.White;
            this.fileNameTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.fileNameTextBox.Location = new System.Drawing.Point(66, 12);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(278, 25);
            this.fileNameTextBox.TabIndex = 5;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.bottomPanel.Controls.Add(this.exitButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 256);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(388, 33);
            this.bottomPanel.TabIndex = 2;
            // 
            // exitButton
            // 
            this.exitButton.AutoSize = true;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exitButton.ImageIndex = 0;
            this.exitButton.Location = new System.Drawing.Point(287, 0);
            this.exitButton.MouseDownImage = null;
            this.exitButton.MouseOverImage = null;
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(80, 32);
            this.exitButton.TabIndex = 0;
            this.exitButton.Text = "終了";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.mainPanel.Controls.Add(this.borderPanel);
            this.mainPanel.Controls.Add(this.shadowPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(388, 256);
            this.mainPanel.TabIndex = 2;
            // 
            // BackupViewerForm
            // 
            this.AcceptButton = this.exitButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(394, 318);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupViewerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DA-1 NPBUファイル Viewer";
            this.Load += new System.EventHandler(this.BackupViewerForm_Load);
            this.ClientAreaPanel.ResumeLayout(false);
            this.borderPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.cardCountPanel.ResumeLayout(false);
            this.cardCountPanel.PerformLayout();
            this.byteSizePanel.ResumeLayout(false);
            this.byteSizePanel.PerformLayout();
            this.backupDatePanel.ResumeLayout(false);
            this.backupDatePanel.PerformLayout();
            this.backupNamePanel.ResumeLayout(false);
            this.backupNamePanel.PerformLayout();
            this.backupTypePanel.ResumeLayout(false);
            this.backupTypePanel.PerformLayout();
            this.passwordPanel.ResumeLayout(false);
            this.passwordPanel.PerformLayout();
            this.fileNamePanel.ResumeLayout(false);
            this.fileNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileIconPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>コンストラクタ</summary>
        public BackupViewerForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        private void BackupViewerForm_Load(object sender, EventArgs e)
        {
            // Any exception while opening or reading the file closes the form without a message.
            try
            {
                if (!PreconditionCheck())
                {
                    Close();
                    return;
                }

                BackupMainData mainData = ReadBackupMainData(fileName);
                // A null result is handled the same way as a failed precondition.
                if (mainData == null)
                {
                    Close();
                    return;
                }

                DisplayBackupMainData(fileName, mainData);
                // Must run after DisplayBackupMainData, because it measures the backup name text
                // just written into its label.
                InitializeLayout();

                // ファイル名の選択状態を解除する
                fileNameTextBox.Focus();
                // Done after Focus, since focusing a TextBox can select its whole text; this
                // leaves the caret at the start.
                fileNameTextBox.SelectionStart = 0;
                fileNameTextBox.SelectionLength = 0;
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// DA-1に読み込むための事前条件をチェックする
        /// </summary>
        private bool PreconditionCheck()
        {
            // ファイル名がブランク
            if (string.IsNullOrEmpty(fileName))
            {
                // Null or empty path; the caller closes the form without a message.
                return false;
            }

            // ファイルが存在しない
            if (!File.Exists(fileName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// NPBUファイルから情報を取得し、このフォーム用のデータオブジェクトに詰め替える
        /// </summary>
        private BackupMainData ReadBackupMainData(string fileName)
        {
            // The backup file itself is opened as the database.
            String connectionString = "Data Source=" + fileName;
            using (IDbConnection connection = DbConnectionFactory.GetDbConnection(connectionString))
            {
                connection.Open();
                // Only the first row is read, even if the table holds more.
                SqlExecutor executor = new SqlExecutor("select * from backup_main limit 1", connection);                
                // Each call pairs a table column with the name it is read into, for example
                // CardNum with CardCount.
                executor.AddReadColumn("ROWID", "BackupId");
                executor.AddReadColumn("PWON", "PasswordMark");
                executor.AddReadColumn("Password", "Password");
                executor.AddReadColumn("BackupType", "BackupType");
                executor.AddReadColumn("BackupName", "BackupName");
                executor.AddReadColumn("BackupDate", "BackupDate");
                executor.AddReadColumn("ByteSize", "ByteSize");
                executor.AddReadColumn("CardNum", "CardCount");

                // Returned inside the using block, so the connection is disposed only after the
                // row has been read.
                return executor.ExecuteReadOne<BackupMainData>();
            }
        }

        /// <summary>
        /// フォームを使用者に描画する
        /// </summary>
        private void DisplayBackupMainData(string fileName, BackupMainData mainData)
        {
            // ファイル名
            fileNameTextBox.Text = Path.GetFileName(this.fileName);

            // パスワード
            dataPasswordOnRadioButton.Checked = (mainData.PasswordMark == 1);
            // A PasswordMark other than 0 or 1 leaves both buttons unchecked.
            dataPasswordOffRadioButton.Checked = (mainData.PasswordMark == 0);

            // バックアップ方法
            dataBackupTypeLabel.Text =
                mainData.BackupType == 0 ? "すべてのデータ" :
                mainData.BackupType == 1 ? "活用名刺" :
                mainData.BackupType == 2 ? "倉庫名刺" :
                mainData.BackupType == 3 ? "名刺を選択" :
                mainData.BackupType == 4 ? "会社を選択" :
                mainData.BackupType == 5 ? "マイリストを選択" :
                mainData.BackupType == 6 ? "ボックスを選択" :
                "";

            // バックアップ名
            dataBackupNameLabel.Text = mainData.BackupName;

            // バックアップ作成日
            dataBackupDateLabel.Text = mainData.BackupDate;

            // ファイルサイズ
            dataByteSizeLabel.Text = FormatByteSize(mainData.ByteSize);

            // 名刺枚数
            dataCardCountLabel.Text = string.Format("{0:n0} 枚", mainData.CardCount);
        }

        /// <summary>
        /// サイズ情報をフォーマットする。
        /// </summary>
        /// <param name="byteSize">バイトサイズ</param>
        private string FormatByteSize(long byteSize)
        {
            // Values are always shown in at least KB; 500 bytes gives "0.5 KB (500 バイト)".
            string[] units = { "KB", "MB", "GB" };
            decimal divider = (decimal)1024;
            decimal formatedSize = (decimal)0;
            string unit = units[0];

            for (int i = 0; i < units.Length; i++)
            {
                unit = units[i];
                // The long is promoted to decimal, so the fraction is kept. For 5,242,880 the KB
                // pass gives 5120, which is at least 1024, so the divider becomes 1,048,576 and
                // the result is 5.0 MB.
                formatedSize = byteSize / divider;
                if (formatedSize < (decimal)1024)
                {
                    break;
                }
                // The loop ends on GB, so sizes of 1024 GB or more stay in GB.
                divider *= (decimal)1024;
            }

            return string.Format("{0:n1} {1} ({2:n0} バイト)", formatedSize, unit, byteSize);
        }

        /// <summary>
        /// レイアウトを調整する。
        /// </summary>
        private void InitializeLayout()
        {
            // 高さを変更する
            bottomPanel.Height = exitButton.Height + 10;

            // 各データラベルの高さを調整し、さらに内容に応じてパネルの高さを調整する
            int dataLabelMaxWidth = 220;
            // The label's current single-line height is used as the height of one line.
            int dataLabelHeight = dataBackupNameLabel.Height;

            // The 220 width matches the fixed size set just below, so the text wraps where it was
            // measured.
            int dataBackupNameLabelHeight = CalcHeight(dataBackupNameLabel.Text, dataBackupNameLabel.Font, dataLabelMaxWidth, dataLabelHeight);
            // AutoSize must be off, or the label would shrink back to one line and ignore the
            // computed size.
            dataBackupNameLabel.AutoSize = false;
            dataBackupNameLabel.Size = new Size(220, dataBackupNameLabelHeight);

            // データ項目がセンタリングされるようにレイアウトする
            CenteringVertical(fileNamePanel);
            // Each panel grows to fit its tallest child plus 10 pixels; this is why the name label
            // is sized before this step.
            CenteringVertical(passwordPanel);
            CenteringVertical(backupTypePanel);
            CenteringVertical(backupNamePanel);
            CenteringVertical(backupDatePanel);
            CenteringVertical(byteSizePanel);
            CenteringVertical(cardCountPanel);

            // 余分な高さを削って、各行がピッタリ入るようにする
            int extraHeight = contentPanel.Bottom - cardCountPanel.Bottom - 5;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height - extraHeight);
        }

        /// <summary>
        /// 指定したテキストがパネルに収まるための高さを算出する
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="font">フォント</param>
        /// <param name="maxWidth">最大幅</param>
        /// <param name="currentHeight">算出前の高さ</param>
        /// <returns>フォントヒントを加味した高さ</returns>
        private int CalcHeight(string text, Font font, int maxWidth, int currentHeight)
        {
            using (Graphics g = this.CreateGraphics()) {
                // The wrapped height at maxWidth is compared with the height of one line, measured
                // with "I".
                SizeF textSize = g.MeasureString(text, font, maxWidth);
                SizeF fontSize = g.MeasureString("I", font);

                if (textSize.Height > fontSize.Height) {
                    // For example, 40 pixels of wrapped text over an 18-pixel line gives
                    // ceil(2.22) = 3 rows, so currentHeight is tripled.
                    int charRows = (int)Math.Ceiling((double)(textSize.Height / fontSize.Height));
                    return currentHeight * charRows;
                }
            }

            // Text that fits on one line keeps its current height.
            return currentHeight;
        }

        /// <summary>
        /// データ項目がセンタリングされるようにレイアウトする
        /// </summary>
        private void CenteringVertical(Panel panel)
        {
            foreach (Control control in panel.Controls)
            {
                // The panel only ever grows here, never shrinks.
                if (panel.Height < control.Height + 10)
                {
                    panel.Height = control.Height + 10;
                }
            }

            foreach (Control control in panel.Controls)
            {
                // Uses integer division; a panel 30 high with an 18-high child puts the child at y
                // = 6.
                control.Location = new Point(control.Location.X, (panel.Height - control.Height) / 2);
            }
        }

        /// <summary>
        /// ［終了］ボタンのクリックイベントハンドラ
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
