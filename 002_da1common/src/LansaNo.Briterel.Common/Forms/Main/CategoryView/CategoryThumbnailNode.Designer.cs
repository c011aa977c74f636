using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    partial class CategoryThumbnailNode
    {
        private System.ComponentModel.IContainer components;

        internal Panel basePanel;
        internal PictureBox thumbnailPictureBox;
        internal Label displayNameLabel;
        internal STextBox textBox;
        internal PictureBox borderLeftPictureBox;
        internal PictureBox borderRightPictureBox;
        internal PictureBox separatorPictureBox;
        internal ImageList imageList;
        internal ContextMenuStrip contextMenuStrip;
        internal ToolStripMenuItem editCompanyNameToolStripMenuItem;
        internal ToolStripMenuItem cutToolStripMenuItem;
        internal ToolStripMenuItem copyToolStripMenuItem;
        internal ToolStripMenuItem pasteToolStripMenuItem;
        internal ToolStripMenuItem deleteToolStripMenuItem;
        internal ToolStripMenuItem createMyListToolStripMenuItem;
        internal ToolStripMenuItem editMyListToolStripMenuItem;
        internal ToolStripMenuItem changeMylistColorToolStripMenuItem;
        internal ToolStripMenuItem autoGroupClassifyToolStripMenuItem;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.basePanel = new Panel();
            this.thumbnailPictureBox = new PictureBox();
            this.displayNameLabel = new Label();
            this.textBox = new STextBox();
            this.borderLeftPictureBox = new PictureBox();
            this.borderRightPictureBox = new PictureBox();
            this.separatorPictureBox = new PictureBox();
            this.imageList = new ImageList(this.components);
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.editCompanyNameToolStripMenuItem = CreateMenuItem("editCompanyNameToolStripMenuItem", "会社名の編集(&E)");
            this.cutToolStripMenuItem = CreateMenuItem("cutToolStripMenuItem", "切り取り(&T)");
            this.copyToolStripMenuItem = CreateMenuItem("copyToolStripMenuItem", "コピー(&C)");
            this.pasteToolStripMenuItem = CreateMenuItem("pasteToolStripMenuItem", "貼り付け(&P)");
            this.deleteToolStripMenuItem = CreateMenuItem("deleteToolStripMenuItem", "削除(&D)");
            this.createMyListToolStripMenuItem = CreateMenuItem("createMyListToolStripMenuItem", "マイリストの作成(&N)");
            this.editMyListToolStripMenuItem = CreateMenuItem("editMyListToolStripMenuItem", "マイリスト名の編集(&R)");
            this.changeMylistColorToolStripMenuItem = CreateMenuItem("changeMylistColorToolStripMenuItem", "マイリストの色(&L)");
            this.autoGroupClassifyToolStripMenuItem = CreateMenuItem("autoGroupClassifyToolStripMenuItem", "自動振り分け(&A)");
            this.basePanel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // changeMylistColorToolStripMenuItem（マイリストの色。Tag は GroupMasterData.ColorCode）
            // 
            Color[] colors = GroupMasterData.GetColors(Constants.GroupKind.MyList);
            for (int i = 0; i < colors.Length; i++)
            {
                Bitmap swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch))
                {
                    g.Clear(colors[i]);
                }
                ToolStripMenuItem colorItem = CreateMenuItem("mylistColor" + i + "ToolStripMenuItem", "");
                colorItem.Image = swatch;
                colorItem.Tag = i.ToString();
                this.changeMylistColorToolStripMenuItem.DropDownItems.Add(colorItem);
            }
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.editCompanyNameToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.createMyListToolStripMenuItem,
            this.editMyListToolStripMenuItem,
            this.changeMylistColorToolStripMenuItem,
            this.autoGroupClassifyToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(256, 256);
            this.imageList.TransparentColor = Color.Transparent;
            // 
            // thumbnailPictureBox
            // 
            this.thumbnailPictureBox.BackColor = Color.Transparent;
            this.thumbnailPictureBox.Location = new Point(4, 4);
            this.thumbnailPictureBox.Name = "thumbnailPictureBox";
            this.thumbnailPictureBox.Size = new Size(58, 45);
            this.thumbnailPictureBox.TabStop = false;
            // 
            // displayNameLabel
            // 
            this.displayNameLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.displayNameLabel.AutoEllipsis = true;
            this.displayNameLabel.BackColor = Color.Transparent;
            this.displayNameLabel.ForeColor = Color.White;
            this.displayNameLabel.Location = new Point(0, 58);
            this.displayNameLabel.Name = "displayNameLabel";
            this.displayNameLabel.Size = new Size(66, 18);
            this.displayNameLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox
            // 
            this.textBox.AcceptKeys = AcceptKeys.All;
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Location = new Point(0, 58);
            this.textBox.MaxLength = 100;
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(66, 18);
            this.textBox.Visible = false;
            // 
            // basePanel
            // 
            this.basePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.basePanel.BackColor = Color.Transparent;
            this.basePanel.ContextMenuStrip = this.contextMenuStrip;
            this.basePanel.Controls.Add(this.textBox);
            this.basePanel.Controls.Add(this.displayNameLabel);
            this.basePanel.Controls.Add(this.thumbnailPictureBox);
            this.basePanel.Location = new Point(6, 4);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new Size(66, 80);
            // 
            // borderLeftPictureBox, borderRightPictureBox（挿入位置の表示）, separatorPictureBox（区切り線）
            // 
            this.borderLeftPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.borderLeftPictureBox.Location = new Point(0, 4);
            this.borderLeftPictureBox.Name = "borderLeftPictureBox";
            this.borderLeftPictureBox.Size = new Size(6, 80);
            this.borderRightPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.borderRightPictureBox.Location = new Point(72, 4);
            this.borderRightPictureBox.Name = "borderRightPictureBox";
            this.borderRightPictureBox.Size = new Size(6, 80);
            this.separatorPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.separatorPictureBox.Location = new Point(0, 0);
            this.separatorPictureBox.Name = "separatorPictureBox";
            this.separatorPictureBox.Size = new Size(2, 88);
            // 
            // CategoryThumbnailNode
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AllowDrop = true;
            this.BackColor = Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.basePanel);
            this.Controls.Add(this.borderLeftPictureBox);
            this.Controls.Add(this.borderRightPictureBox);
            this.Controls.Add(this.separatorPictureBox);
            this.Font = new Font("メイリオ", 9F);
            this.ForeColor = Color.White;
            this.Margin = new Padding(0);
            this.Name = "CategoryThumbnailNode";
            this.Size = new Size(78, 88);
            this.basePanel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// メニュー項目を作ります。
        /// </summary>
        private static ToolStripMenuItem CreateMenuItem(string name, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = name;
            item.Text = text;
            return item;
        }

        #endregion
    }
}
