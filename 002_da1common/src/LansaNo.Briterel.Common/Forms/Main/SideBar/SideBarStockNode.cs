/*
 * A sidebar entry for one stock shows an icon and a name label, and offers a context menu on the
 * node, the label and the icon. The constructor builds the controls, registers three event-handler
 * objects that attach behaviour to them, and then fills the name and icon from the bound
 * StockManagementData. Inline rename swaps the label for a text box: BeginEdit saves the old text,
 * EndEdit copies the text box to the label, and CancelEdit restores the saved text. For Coyote
 * devices, HasCoyoteUnclassifiedData switches the icon and tooltip to flag unclassified cards.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    [DefaultEvent("SelectedChanged")]
    public class SideBarStockNode : SideBarBaseNode
    {
        /// <summary>
        /// Backing value for HasCoyoteUnclassifiedData; it stays false on any node whose device is
        /// not Coyote, because the setter ignores them.
        /// </summary>
        private bool hasCoyoteUnclassifiedData = false;

        internal global::LansaNo.Briterel.Common.Windows.Forms.SLabel textLabel;
        internal global::System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        internal global::System.Windows.Forms.ToolStripMenuItem editStockNameToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem importToStockToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem deleteStockToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem createBoxToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem createBackupToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem showStockPropertyToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem confirmBackupToolStripMenuItem;
        internal global::System.Windows.Forms.ToolTip toolTip;
        internal global::System.Windows.Forms.ToolStripMenuItem markGroupClassifiedToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem autoClassifyAllToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem autoClassifyUnclassifiedOnlyToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem exportDmsToolStripMenuItem;
        internal global::System.Windows.Forms.ToolStripMenuItem switchSerialNumberToolStripMenuItem;
        private global::System.ComponentModel.IContainer components;
        internal PictureBox icon;
        internal STextBox textBox;

        /// <summary>
        /// InitializeComponent must run before the handlers are created, because their constructors
        /// subscribe to textBox, contextMenuStrip and the menu items, which are null until then.
        /// </summary>
        public SideBarStockNode(MainForm mainForm, StockManagementData stockData)
            : base(mainForm, stockData)
        {
            this.InitializeComponent();
            this.eventHandlerList.Add(new SideBarStockNodeEventHandler(mainForm, this));
            this.eventHandlerList.Add(new LansaNo.Briterel.Common.Forms.Main.MenuBar.FileMenuEventHandler(mainForm, this));
            this.eventHandlerList.Add(new LansaNo.Briterel.Common.Forms.Main.MenuBar.EditMenuEventHandler(mainForm, this));

            // The text box and the label both start with the stored name, so BeginEdit begins from
            // the current name.
            this.textBox.Text = stockData.StockName;
            this.textLabel.Text = stockData.StockName;
            this.icon.Image = stockData.IconImage;
            SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
        }

        /// <summary>
        /// Every stock node can be selected, unlike base nodes that may override this with false.
        /// </summary>
        public override bool Selectable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Typed view of the base BindData; the "as" cast gives null when the base holds another
        /// type, which is why the handlers check for null before acting.
        /// </summary>
        public new StockManagementData BindData
        {
            get
            {
                return base.BindData as StockManagementData;
            }
            set
            {
                base.BindData = value;
            }
        }

        public bool HasCoyoteUnclassifiedData
        {
            get
            {
                return this.hasCoyoteUnclassifiedData;
            }
            set
            {
                // On non-Coyote nodes the assignment is dropped, so their icon and tooltip never
                // change here.
                if (this.DeviceId == DeviceIds.Coyote)
                {
                    this.hasCoyoteUnclassifiedData = value;

                    if (this.hasCoyoteUnclassifiedData)
                    {
                        this.icon.Image = LansaNo.Briterel.Common.Properties.Resources.icon_stock_coyote_notice;
                        this.toolTip.SetToolTip(this.icon, "未振り分けの名刺があります。\r\nダブルクリックすると、自動振り分けを開始します。");
                    }
                    else
                    {
                        this.icon.Image = LansaNo.Briterel.Common.Properties.Resources.icon_stock_coyote;
                        // An empty tooltip text removes the notice shown when unclassified cards
                        // exist.
                        this.toolTip.SetToolTip(this.icon, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// インライン編集を開始します。
        /// </summary>
        public override void BeginEdit()
        {
            // An unauthenticated node ignores the request, and its label stays visible.
            if (this.Authenticated)
            {
                // Saved so that CancelEdit can put back the name shown before editing.
                this.beforeText = this.textBox.Text;
                this.textBox.Visible = true;
                this.textLabel.Visible = false;
                // Giving focus to the text box matters: when it later loses focus, the handler's
                // LostFocus code decides whether to save the name or to cancel.
                this.textBox.Select();
            }
        }

        /// <summary>
        /// インライン編集を確定します。
        /// </summary>
        public override void EndEdit()
        {
            // This only updates what is shown; saving the name is done by the event handler
            // through StockController.
            this.textLabel.Text = this.textBox.Text;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            // Moves focus off the text box back to the node once the box is hidden.
            this.Focus();
        }

        /// <summary>
        /// インライン編集を中止します。
        /// </summary>
        public override void CancelEdit()
        {
            this.textBox.Text = this.beforeText;
            this.textLabel.Text = this.beforeText;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// The context menu and tooltip were created with the components container, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label and the hidden text box overlap at x = 48, so only one of them is visible at a
        /// time. The node, the label and the icon all share contextMenuStrip, so a right-click on
        /// any of them opens the same menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.textLabel = new global::LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.contextMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.editStockNameToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.importToStockToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.deleteStockToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.createBoxToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.createBackupToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.confirmBackupToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.autoClassifyAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.markGroupClassifiedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exportDmsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.showStockPropertyToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.switchSerialNumberToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.textBox = new global::LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.icon = new global::System.Windows.Forms.PictureBox();
            this.toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            base.SuspendLayout();
            this.textLabel.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.textLabel.AutoEllipsis = true;
            this.textLabel.ContextMenuStrip = this.contextMenuStrip;
            this.textLabel.ForeColor = global::System.Drawing.Color.White;
            this.textLabel.Location = new global::System.Drawing.Point(48, 6);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new global::System.Drawing.Size(144, 19);
            this.textLabel.TabIndex = 0;
            this.textLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.contextMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { 
                this.editStockNameToolStripMenuItem, this.importToStockToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem, this.deleteStockToolStripMenuItem, this.createBoxToolStripMenuItem, this.createBackupToolStripMenuItem, this.confirmBackupToolStripMenuItem, this.autoClassifyAllToolStripMenuItem, this.autoClassifyUnclassifiedOnlyToolStripMenuItem, 
                this.markGroupClassifiedToolStripMenuItem, this.exportDmsToolStripMenuItem, this.switchSerialNumberToolStripMenuItem, this.showStockPropertyToolStripMenuItem
             });
            this.contextMenuStrip.Name = "stockContextMenuStrip";
            this.contextMenuStrip.Size = new global::System.Drawing.Size(257, 334);
            this.editStockNameToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.editStockNameToolStripMenuItem.Name = "editStockNameToolStripMenuItem";
            this.editStockNameToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.editStockNameToolStripMenuItem.Text = "ストック名の編集(&E)";
            this.importToStockToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.importToStockToolStripMenuItem.Name = "importToStockToolStripMenuItem";
            this.importToStockToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.importToStockToolStripMenuItem.Text = "ストックへのデータ取り込み(&I)";
            this.copyToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.copyToolStripMenuItem.Text = "コピー(&C)";
            this.pasteToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.pasteToolStripMenuItem.Text = "貼り付け(&P)";
            this.deleteStockToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.deleteStockToolStripMenuItem.Name = "deleteStockToolStripMenuItem";
            this.deleteStockToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.deleteStockToolStripMenuItem.Text = "削除(&D)";
            this.createBoxToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.createBoxToolStripMenuItem.Name = "createBoxToolStripMenuItem";
            this.createBoxToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.createBoxToolStripMenuItem.Text = "ボックスの作成(&X)";
            this.createBackupToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.createBackupToolStripMenuItem.Name = "createBackupToolStripMenuItem";
            this.createBackupToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.createBackupToolStripMenuItem.Text = "バックアップの作成(&B)";
            this.confirmBackupToolStripMenuItem.Name = "confirmBackupToolStripMenuItem";
            this.confirmBackupToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.confirmBackupToolStripMenuItem.Text = "バックアップの作成(&B)";
            this.autoClassifyAllToolStripMenuItem.Name = "autoClassifyAllToolStripMenuItem";
            this.autoClassifyAllToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.autoClassifyAllToolStripMenuItem.Text = "すべての名刺を自動振り分け";
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Name = "autoClassifyUnclassifiedOnlyToolStripMenuItem";
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.autoClassifyUnclassifiedOnlyToolStripMenuItem.Text = "未分類名刺のみ自動振り分け";
            this.markGroupClassifiedToolStripMenuItem.Name = "markGroupClassifiedToolStripMenuItem";
            this.markGroupClassifiedToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.markGroupClassifiedToolStripMenuItem.Text = "振り分け済みとする";
            this.exportDmsToolStripMenuItem.Name = "exportDmsToolStripMenuItem";
            this.exportDmsToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.exportDmsToolStripMenuItem.Text = "このモバイルストックを書き出す";
            this.showStockPropertyToolStripMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.showStockPropertyToolStripMenuItem.Name = "showStockPropertyToolStripMenuItem";
            this.showStockPropertyToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.showStockPropertyToolStripMenuItem.Text = "プロパティ(&R)";
            this.switchSerialNumberToolStripMenuItem.Name = "switchSerialNumberToolStripMenuItem";
            this.switchSerialNumberToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.switchSerialNumberToolStripMenuItem.Text = "シリアル番号の切り替え(&S)";
            this.textBox.AcceptKeys = global::LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.textBox.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.textBox.BackColor = global::System.Drawing.Color.White;
            this.textBox.ForeColor = global::System.Drawing.Color.Black;
            this.textBox.Location = new global::System.Drawing.Point(48, 2);
            this.textBox.MaxLength = 0xa1;
            this.textBox.Name = "textBox";
            this.textBox.ShiftJisMaxLength = 80;
            this.textBox.Size = new global::System.Drawing.Size(141, 25);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "＊＊＊";
            this.textBox.Visible = false;
            this.icon.ContextMenuStrip = this.contextMenuStrip;
            this.icon.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_folder;
            this.icon.Location = new global::System.Drawing.Point(20, 3);
            this.icon.Name = "icon";
            this.icon.Size = new global::System.Drawing.Size(24, 24);
            this.icon.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 0;
            this.icon.TabStop = false;
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = global::System.Drawing.Color.Transparent;
            base.ContextMenuStrip = this.contextMenuStrip;
            base.Controls.Add(this.textLabel);
            base.Controls.Add(this.textBox);
            base.Controls.Add(this.icon);
            base.Name = "SideBarStockNode";
            base.Padding = new global::System.Windows.Forms.Padding(7, 0, 7, 0);
            base.Size = new global::System.Drawing.Size(200, 30);
            this.contextMenuStrip.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
