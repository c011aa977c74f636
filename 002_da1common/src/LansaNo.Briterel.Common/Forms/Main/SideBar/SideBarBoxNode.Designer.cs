using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    partial class SideBarBoxNode
    {
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLabel = new SLabel();
            this.textBox = new STextBox();
            this.icon = new PictureBox();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.editBoxNameToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteBoxToolStripMenuItem = new ToolStripMenuItem();
            this.importPcContiPictDataToolStripMenuItem = new ToolStripMenuItem();
            this.showBoxPropertyToolStripMenuItem = new ToolStripMenuItem();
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
            this.textLabel.Location = new Point(64, 6);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new Size(128, 19);
            this.textLabel.TabIndex = 0;
            this.textLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.editBoxNameToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteBoxToolStripMenuItem,
            this.importPcContiPictDataToolStripMenuItem,
            this.showBoxPropertyToolStripMenuItem});
            this.contextMenuStrip.Name = "boxContextMenuStrip";
            this.contextMenuStrip.Size = new Size(257, 136);
            SetMenuItem(this.editBoxNameToolStripMenuItem, "editBoxNameToolStripMenuItem", "ボックス名の編集(&E)");
            SetMenuItem(this.copyToolStripMenuItem, "copyToolStripMenuItem", "コピー(&C)");
            SetMenuItem(this.pasteToolStripMenuItem, "pasteToolStripMenuItem", "貼り付け(&P)");
            SetMenuItem(this.deleteBoxToolStripMenuItem, "deleteBoxToolStripMenuItem", "削除(&D)");
            SetMenuItem(this.importPcContiPictDataToolStripMenuItem, "importPcContiPictDataToolStripMenuItem", "パソコン連続撮影データの取り込み(&I)");
            SetMenuItem(this.showBoxPropertyToolStripMenuItem, "showBoxPropertyToolStripMenuItem", "プロパティ(&R)");
            // 
            // textBox
            // 
            this.textBox.AcceptKeys = AcceptKeys.FileName;
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.BackColor = Color.White;
            this.textBox.ForeColor = Color.Black;
            this.textBox.Location = new Point(64, 2);
            this.textBox.MaxLength = 40;
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(125, 25);
            this.textBox.TabIndex = 1;
            this.textBox.Visible = false;
            // 
            // icon
            // 
            this.icon.ContextMenuStrip = this.contextMenuStrip;
            this.icon.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_box;
            this.icon.Location = new Point(36, 3);
            this.icon.Name = "icon";
            this.icon.Size = new Size(24, 24);
            this.icon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 0;
            this.icon.TabStop = false;
            // 
            // SideBarBoxNode
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.icon);
            this.Name = "SideBarBoxNode";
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
            item.Size = new Size(256, 22);
            item.Text = text;
        }

        #endregion

        internal SLabel textLabel;
        internal STextBox textBox;
        internal PictureBox icon;
        internal ContextMenuStrip contextMenuStrip;
        internal ToolStripMenuItem editBoxNameToolStripMenuItem;
        internal ToolStripMenuItem copyToolStripMenuItem;
        internal ToolStripMenuItem pasteToolStripMenuItem;
        internal ToolStripMenuItem deleteBoxToolStripMenuItem;
        internal ToolStripMenuItem importPcContiPictDataToolStripMenuItem;
        internal ToolStripMenuItem showBoxPropertyToolStripMenuItem;
    }
}
