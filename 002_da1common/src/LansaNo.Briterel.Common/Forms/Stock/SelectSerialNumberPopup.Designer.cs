namespace LansaNo.Briterel.Common.Forms.Stock
{
    partial class SelectSerialNumberPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.serialNumberDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.radioButton = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn();
            this.serialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNumberDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.serialNumberLilstContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberDataBindingSource)).BeginInit();
            this.dataGridViewScrollPanel.SuspendLayout();
            this.serialNumberLilstContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 206);
            this.bottomPanel.Size = new System.Drawing.Size(428, 47);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 70);
            this.centerPanel.Size = new System.Drawing.Size(428, 136);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.serialNumberLabel);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(428, 70);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 253);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(388, 60);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "topMessage";
            // 
            // serialNumberDataGridView
            // 
            this.serialNumberDataGridView.AllowUserToResizeColumns = false;
            this.serialNumberDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberDataGridView.AutoGenerateColumns = false;
            this.serialNumberDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.serialNumberDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.serialNumberDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.serialNumberDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.radioButton,
            this.serialNumberDataGridViewTextBoxColumn});
            this.serialNumberDataGridView.DataSource = this.serialNumberDataBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.serialNumberDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.serialNumberDataGridView.IsBusy = false;
            this.serialNumberDataGridView.Location = new System.Drawing.Point(0, 0);
            this.serialNumberDataGridView.Name = "serialNumberDataGridView";
            this.serialNumberDataGridView.RowTemplate.Height = 25;
            this.serialNumberDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.serialNumberDataGridView.Size = new System.Drawing.Size(386, 125);
            this.serialNumberDataGridView.TabIndex = 0;
            this.serialNumberDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.serialNumberDataGridView_CellContextMenuStripNeeded);
            this.serialNumberDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.serialNumberDataGridView_CurrentCellDirtyStateChanged);
            this.serialNumberDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.serialNumberDataGridView_DataError);
            // 
            // radioButton
            // 
            this.radioButton.HeaderText = "";
            this.radioButton.Name = "radioButton";
            this.radioButton.Width = 50;
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "SerialNumber";
            this.serialNumberDataGridViewTextBoxColumn.HeaderText = "シリアル番号";
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            this.serialNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // serialNumberDataBindingSource
            // 
            this.serialNumberDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.SerialNumberData);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(61, 3);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(216, 3);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.serialNumberDataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.serialNumberDataGridView;
            this.dataGridViewScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScrollPanel.Location = new System.Drawing.Point(20, 5);
            this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new System.Drawing.Size(388, 126);
            this.dataGridViewScrollPanel.TabIndex = 1;
            // 
            // serialNumberLilstContextMenuStrip
            // 
            this.serialNumberLilstContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.serialNumberLilstContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.serialNumberLilstContextMenuStrip.Name = "contextMenuStrip1";
            this.serialNumberLilstContextMenuStrip.ShowImageMargin = false;
            this.serialNumberLilstContextMenuStrip.Size = new System.Drawing.Size(74, 26);
            this.serialNumberLilstContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.serialNumberLilstContextMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
            this.deleteToolStripMenuItem.Text = "削除";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Location = new System.Drawing.Point(58, 50);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(349, 18);
            this.serialNumberLabel.TabIndex = 1;
            this.serialNumberLabel.Text = "現在の本体のシリアル番号：";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SelectSerialNumberPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(434, 282);
            this.Name = "SelectSerialNumberPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "シリアル番号の選択";
            this.Load += new System.EventHandler(this.SelectSerialNumberPopup_Load);
            this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberDataBindingSource)).EndInit();
            this.dataGridViewScrollPanel.ResumeLayout(false);
            this.serialNumberLilstContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private System.Windows.Forms.BindingSource serialNumberDataBindingSource;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView serialNumberDataGridView;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn radioButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip serialNumberLilstContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label serialNumberLabel;
    }
}
