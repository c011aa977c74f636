/*
 * A sidebar control for one device: an icon, a label with the device name, a hidden text box for
 * renaming, an eject image button, and a shared context menu. The constructor builds the controls,
 * limits names to 16 characters and registers two event handler objects in the base list. It also
 * copies the name and icon from the device data. Editing swaps the visibility of the label and the
 * text box. BeginEdit snapshots the text that CancelEdit restores, and EndEdit copies the text box
 * into the label. The unclassified-data flag switches the icon and tooltip only for Coyote
 * devices.
 */
namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Entity.Briterel;
    using LansaNo.Briterel.Common.Forms.Main.MenuBar;
    using LansaNo.Briterel.Common.Properties;
    using LansaNo.Briterel.Common.Windows.Forms;

    /// <summary>
    /// サイドバーにある、各デバイスのノードです。
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public class SideBarDeviceNode : SideBarBaseNode
    {
        /// <summary>
        /// Stays false unless the device is a Coyote, because the setter ignores other devices.
        /// </summary>
        private bool hasCoyoteUnclassifiedData;

        /// <summary>
        /// Owns the context menu and tooltip created in InitializeComponent; it is disposed with
        /// the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コントロールインスタンスによって使用されている全てのリソースをクリーンアップします
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Created Code

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。メソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ejectDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDeviceNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoClassifyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markGroupClassifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDevicePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageButton = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.textBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.icon = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textLabel.AutoEllipsis = true;
            this.textLabel.ContextMenuStrip = this.contextMenuStrip;
            this.textLabel.ForeColor = System.Drawing.Color.White;
            this.textLabel.Location = new System.Drawing.Point(48, 6);
            this.textLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(114, 19);
            this.textLabel.TabIndex = 2;
            this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ejectDeviceToolStripMenuItem,
            this.editDeviceNameToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.createBoxToolStripMenuItem,
            this.autoClassifyAllToolStripMenuItem,
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem,
            this.markGroupClassifiedToolStripMenuItem,
            this.switchSerialNumberToolStripMenuItem,
            this.showDevicePropertyToolStripMenuItem});
            this.contextMenuStrip.Name = "deviceContextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(233, 224);
            // 
            // ejectDeviceToolStripMenuItem
            // 
            this.ejectDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.ejectDeviceToolStripMenuItem.Name = "ejectDeviceToolStripMenuItem";
            this.ejectDeviceToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.ejectDeviceToolStripMenuItem.Text = "安全な取り外し(&D)";
            // 
            // editDeviceNameToolStripMenuItem
            // 
            this.editDeviceNameToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.editDeviceNameToolStripMenuItem.Name = "editDeviceNameToolStripMenuItem";
            this.editDeviceNameToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.editDeviceNameToolStripMenuItem.Text = "名前の編集(&E)";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.copyToolStripMenuItem.Text = "コピー";
            // 
            // createBoxToolStripMenuItem
            // 
            this.createBoxToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.createBoxToolStripMenuItem.Name = "createBoxToolStripMenuItem";
            this.createBoxToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.createBoxToolStripMenuItem.Text = "ボックスの作成(&B)";
            // 
            // autoClassifyAllToolStripMenuItem
            // 
            this.autoClassifyAllToolStripMenuItem.Name = "autoClassifyAllToolStripMenuItem";
            this.autoClassifyAllToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.autoClassifyAllToolStripMenuItem.Text = "すべての名刺を自動振り分け";
            // 
            // autoClassifyUnclassifiedOnlyToolStripMenuItem
            // 
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Name = "autoClassifyUnclassifiedOnlyToolStripMenuItem";
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Text = "未分類名刺のみ自動振り分け";
            // 
            // markGroupClassifiedToolStripMenuItem
            // 
            this.markGroupClassifiedToolStripMenuItem.Name = "markGroupClassifiedToolStripMenuItem";
            this.markGroupClassifiedToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.markGroupClassifiedToolStripMenuItem.Text = "振り分け済みとする";
            // 
            // switchSerialNumberToolStripMenuItem
            // 
            this.switchSerialNumberToolStripMenuItem.Name = "switchSerialNumberToolStripMenuItem";
            this.switchSerialNumberToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.switchSerialNumberToolStripMenuItem.Text = "シリアル番号の切り替え(&S)";
            // 
            // showDevicePropertyToolStripMenuItem
            // 
            this.showDevicePropertyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.showDevicePropertyToolStripMenuItem.Name = "showDevicePropertyToolStripMenuItem";
            this.showDevicePropertyToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.showDevicePropertyToolStripMenuItem.Text = "デバイスのプロパティ(&P)";
            // 
            // imageButton
            // 
            this.imageButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButton.ContextMenuStrip = this.contextMenuStrip;
            this.imageButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_eject_inactive;
            this.imageButton.ImageIndex = 0;
            this.imageButton.ImageMargin = new System.Windows.Forms.Padding(0);
            this.imageButton.Location = new System.Drawing.Point(171, 5);
            this.imageButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.imageButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_eject_pressed;
            this.imageButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_eject_focused;
            this.imageButton.Name = "imageButton";
            this.imageButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_eject_normal;
            this.imageButton.Size = new System.Drawing.Size(20, 20);
            this.imageButton.TabIndex = 0;
            this.toolTip.SetToolTip(this.imageButton, "デバイスを安全に取り外します。");
            this.imageButton.UseVisualStyleBackColor = true;
            // 
            // textBox
            // 
            this.textBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.ForeColor = System.Drawing.Color.Black;
            this.textBox.Location = new System.Drawing.Point(48, 2);
            this.textBox.MaxLength = 131071;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(114, 25);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "＊＊＊";
            this.textBox.Visible = false;
            // 
            // icon
            // 
            this.icon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.icon.ContextMenuStrip = this.contextMenuStrip;
            this.icon.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dnh11;
            this.icon.Location = new System.Drawing.Point(20, 3);
            this.icon.Name = "icon";
            this.icon.Size = new System.Drawing.Size(24, 24);
            this.icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 3;
            this.icon.TabStop = false;
            // 
            // SideBarDeviceNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.imageButton);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.icon);
            this.Name = "SideBarDeviceNode";
            this.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.Size = new System.Drawing.Size(200, 30);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Internal so the event handler classes in this assembly can subscribe to and change these
        /// controls.
        /// </summary>
        internal System.Windows.Forms.PictureBox icon;
        internal LansaNo.Briterel.Common.Windows.Forms.STextBox textBox;
        internal LansaNo.Briterel.Common.Windows.Forms.SImageButton imageButton;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem ejectDeviceToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editDeviceNameToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createBoxToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem showDevicePropertyToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.ToolStripMenuItem markGroupClassifiedToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem autoClassifyAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem autoClassifyUnclassifiedOnlyToolStripMenuItem;
        internal LansaNo.Briterel.Common.Windows.Forms.SLabel textLabel;
        internal System.Windows.Forms.ToolStripMenuItem switchSerialNumberToolStripMenuItem;

        #endregion

        /// <summary>
        /// デバイス設定を使って、初期化します。
        /// </summary>
        public SideBarDeviceNode(MainForm mainForm, DeviceManagementData deviceData)
            : base(mainForm, deviceData)
        {
            this.InitializeComponent();

            // Replaces the designer's 131071 limit with 16 characters. It must follow
            // InitializeComponent, which would otherwise overwrite it.
            this.textBox.MaxLength = 16;

            // Handlers are kept in the base list, so they share the lifetime of the node.
            base.eventHandlerList.Add(new SideBarDeviceNodeEventHandler(mainForm, this));
            base.eventHandlerList.Add(new EditMenuEventHandler(mainForm, this));

            // Replaces the designer placeholder text so the label and text box both start with the
            // stored name.
            this.textBox.Text = deviceData.DeviceName;
            this.textLabel.Text = deviceData.DeviceName;
            this.icon.Image = deviceData.IconImage;

            // ContextMenuStripの全般設定
            SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
        }

        /// <summary>
        /// 選択可能かどうかを示す値を返します。
        /// </summary>
        /// <value>常にtrue</value>
        public override Boolean Selectable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 結び付けられているデータを取得または設定します
        /// </summary>
        public DeviceManagementData BindData
        {
            // The as cast yields null when the base holds anything other than
            // DeviceManagementData.
            get { return base.BindData as DeviceManagementData; }
            set { base.BindData = value; }
        }

        public bool HasCoyoteUnclassifiedData
        {
            get { return hasCoyoteUnclassifiedData; }
            set
            {
                // For non-Coyote devices the assignment is dropped and neither the icon nor the
                // tooltip changes.
                if (this.DeviceId == DeviceIds.Coyote)
                {
                    hasCoyoteUnclassifiedData = value;

                    if (hasCoyoteUnclassifiedData)
                    {
                        this.icon.Image = Properties.Resources.icon_coyote_notice;
                        this.toolTip.SetToolTip(this.icon, "未振り分けの名刺があります。\r\nダブルクリックすると、自動振り分けを開始します。");
                    }
                    else
                    {
                        this.icon.Image = Properties.Resources.icon_coyote;
                        this.toolTip.SetToolTip(this.icon, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// 編集モードを開始します。
        /// </summary>
        public override void BeginEdit()
        {
            // Unauthenticated devices never enter edit mode, and beforeText is left unchanged.
            if (this.Authenticated)
            {
                // CancelEdit restores both controls from this snapshot.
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
            // テキストボックスの内容によらず書き換えるので
            this.textLabel.Text = this.textBox.Text;

            // No validation happens here; the label shows whatever was typed, and persisting the
            // name is left to the handlers.
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// 編集モードを取り消します。
        /// </summary>
        public override void CancelEdit()
        {
            // Reverts both the text box and the label, so a rejected rename shows the previous
            // name again.
            this.textBox.Text = this.beforeText;
            this.textLabel.Text = this.beforeText;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }
    }
}
