using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    /// <summary>
    /// サイドバーにある、Caracal（ネットワーク／USB のスキャナー）のノードです。
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public class SideBarCaracalNode : SideBarBaseNode
    {
        #region コントロール

        private System.ComponentModel.IContainer components;
        internal SLabel textLabel;
        internal STextBox textBox;
        internal PictureBox icon;
        internal ContextMenuStrip contextMenuStrip;
        internal ToolStripMenuItem accessToolStripMenuItem;
        internal ToolStripMenuItem receiveDataToolStripMenuItem;
        internal ToolStripMenuItem autoSaveSettingsToolStripMenuItem;
        internal ToolStripMenuItem networkSettingsToolStripMenuItem;
        internal ToolStripMenuItem hideDeviceToolStripMenuItem;
        internal ToolStripMenuItem propertyToolStripMenuItem;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デバイスのデータを使って、初期化します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="deviceData">Caracal のデバイスデータ</param>
        public SideBarCaracalNode(MainForm mainForm, DeviceManagementData deviceData)
            : base(mainForm, deviceData)
        {
            this.InitializeComponent();

            this.textBox.MaxLength = 16;
            this.textBox.Text = deviceData.DeviceName;
            this.textLabel.Text = deviceData.DeviceName;
            this.icon.Image = deviceData.IconImage;

            this.eventHandlerList.Add(new SideBarCaracalNodeEventHandler(mainForm, this));

            SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 結び付けられているデバイスのデータを取得または設定します
        /// </summary>
        public new DeviceManagementData BindData
        {
            get { return base.BindData as DeviceManagementData; }
            set { base.BindData = value; }
        }

        #endregion

        #region 名前の編集

        /// <summary>
        /// 編集モードを開始します。
        /// </summary>
        public override void BeginEdit()
        {
            if (this.Authenticated)
            {
                this.beforeText = this.textBox.Text;
                this.textBox.Visible = true;
                this.textLabel.Visible = false;
                this.textBox.Select();
            }
        }

        /// <summary>
        /// 編集モードを終了します。
        /// </summary>
        public override void EndEdit()
        {
            this.textLabel.Text = this.textBox.Text;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// 編集モードを取り消します。
        /// </summary>
        public override void CancelEdit()
        {
            this.textBox.Text = this.beforeText;
            this.textLabel.Text = this.beforeText;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLabel = new SLabel();
            this.textBox = new STextBox();
            this.icon = new PictureBox();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.accessToolStripMenuItem = new ToolStripMenuItem();
            this.receiveDataToolStripMenuItem = new ToolStripMenuItem();
            this.autoSaveSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.networkSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.hideDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.propertyToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textLabel.AutoEllipsis = true;
            this.textLabel.ContextMenuStrip = this.contextMenuStrip;
            this.textLabel.ForeColor = Color.White;
            this.textLabel.Location = new Point(48, 6);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new Size(144, 19);
            this.textLabel.TabIndex = 2;
            this.textLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.accessToolStripMenuItem,
            this.receiveDataToolStripMenuItem,
            this.autoSaveSettingsToolStripMenuItem,
            this.networkSettingsToolStripMenuItem,
            this.hideDeviceToolStripMenuItem,
            this.propertyToolStripMenuItem});
            this.contextMenuStrip.Name = "caracalContextMenuStrip";
            this.contextMenuStrip.Size = new Size(233, 136);
            SetMenuItem(this.accessToolStripMenuItem, "accessToolStripMenuItem", "接続(&A)");
            SetMenuItem(this.receiveDataToolStripMenuItem, "receiveDataToolStripMenuItem", "データの受信(&R)");
            SetMenuItem(this.autoSaveSettingsToolStripMenuItem, "autoSaveSettingsToolStripMenuItem", "自動保存の設定(&S)");
            SetMenuItem(this.networkSettingsToolStripMenuItem, "networkSettingsToolStripMenuItem", "ネットワークの設定(&N)");
            SetMenuItem(this.hideDeviceToolStripMenuItem, "hideDeviceToolStripMenuItem", "非表示にする(&H)");
            SetMenuItem(this.propertyToolStripMenuItem, "propertyToolStripMenuItem", "デバイスのプロパティ(&P)");
            // 
            // textBox
            // 
            this.textBox.AcceptKeys = AcceptKeys.FileName;
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.BackColor = Color.White;
            this.textBox.ForeColor = Color.Black;
            this.textBox.Location = new Point(48, 2);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(141, 25);
            this.textBox.TabIndex = 1;
            this.textBox.Visible = false;
            // 
            // icon
            // 
            this.icon.ContextMenuStrip = this.contextMenuStrip;
            this.icon.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dnx100;
            this.icon.Location = new Point(20, 3);
            this.icon.Name = "icon";
            this.icon.Size = new Size(24, 24);
            this.icon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 3;
            this.icon.TabStop = false;
            // 
            // SideBarCaracalNode
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.icon);
            this.Name = "SideBarCaracalNode";
            this.Padding = new Padding(7, 0, 7, 0);
            this.Size = new Size(200, 30);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// メニュー項目を設定します。
        /// </summary>
        private static void SetMenuItem(ToolStripMenuItem item, string name, string text)
        {
            item.ForeColor = Color.Black;
            item.Name = name;
            item.Size = new Size(232, 22);
            item.Text = text;
        }

        #endregion
    }
}
