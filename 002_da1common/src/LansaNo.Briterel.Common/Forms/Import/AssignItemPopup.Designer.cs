using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Import
{
    partial class AssignItemPopup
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.NextButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.BackButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.columnAssignmentDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.csvItemDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.assignDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.separatedPanel = new System.Windows.Forms.Panel();
            this.dataPreviewDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.startLineLabel = new System.Windows.Forms.Label();
            this.exclusionCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.noticeLabel1 = new System.Windows.Forms.Label();
            this.noticePanel = new System.Windows.Forms.Panel();
            this.noticeLabel2 = new System.Windows.Forms.Label();
            this.startLineNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.assignDataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.dataPreviewDataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.appItemNameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.csvItemNameColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnAssignmentDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvItemDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewDataGridView)).BeginInit();
            this.noticePanel.SuspendLayout();
            this.assignDataGridViewScrollPanel.SuspendLayout();
            this.dataPreviewDataGridViewScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.BackButton);
            this.bottomPanel.Controls.Add(this.NextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 543);
            this.bottomPanel.Size = new System.Drawing.Size(878, 55);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataPreviewDataGridViewScrollPanel);
            this.centerPanel.Controls.Add(this.assignDataGridViewScrollPanel);
            this.centerPanel.Controls.Add(this.startLineNumericUpDown);
            this.centerPanel.Controls.Add(this.exclusionCheckBox);
            this.centerPanel.Controls.Add(this.separatedPanel);
            this.centerPanel.Controls.Add(this.startLineLabel);
            this.centerPanel.Controls.Add(this.label2);
            this.centerPanel.Controls.Add(this.noticePanel);
            this.centerPanel.ForeColor = System.Drawing.Color.White;
            this.centerPanel.Location = new System.Drawing.Point(0, 35);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(70, 19, 75, 19);
            this.centerPanel.Size = new System.Drawing.Size(878, 508);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(878, 35);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(878, 598);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(681, 10);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            this.NextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.NextButton.ImageIndex = 0;
            this.NextButton.Location = new System.Drawing.Point(531, 10);
            this.NextButton.MouseDownImage = null;
            this.NextButton.MouseOverImage = null;
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(150, 40);
            this.NextButton.TabIndex = 6;
            this.NextButton.Text = "次へ";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(838, 25);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = " [ Step 3 / 4 ]　PITREC の項目に対応するデータを割り当てます。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackButton
            // 
            this.BackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.BackButton.ImageIndex = 0;
            this.BackButton.Location = new System.Drawing.Point(381, 10);
            this.BackButton.MouseDownImage = null;
            this.BackButton.MouseOverImage = null;
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(150, 40);
            this.BackButton.TabIndex = 5;
            this.BackButton.Text = "戻る";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // columnAssignmentDataGridView
            // 
            this.columnAssignmentDataGridView.AllowUserToResizeColumns = false;
            this.columnAssignmentDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.columnAssignmentDataGridView.AutoGenerateColumns = false;
            this.columnAssignmentDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.columnAssignmentDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.columnAssignmentDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.appItemNameColumn,
            this.csvItemNameColumn});
            this.columnAssignmentDataGridView.DataSource = this.assignDataBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.columnAssignmentDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnAssignmentDataGridView.IsBusy = false;
            this.columnAssignmentDataGridView.Location = new System.Drawing.Point(0, 0);
            this.columnAssignmentDataGridView.Name = "columnAssignmentDataGridView";
            this.columnAssignmentDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.columnAssignmentDataGridView.Size = new System.Drawing.Size(455, 220);
            this.columnAssignmentDataGridView.TabIndex = 0;
            this.columnAssignmentDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.columnAssignmentDataGridView_CellClick);
            this.columnAssignmentDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.columnAssignmentDataGridView_CellEndEdit);
            this.columnAssignmentDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // 
            // csvItemDataBindingSource
            // 
            this.csvItemDataBindingSource.DataSource = typeof(CsvItemData);
            // 
            // assignDataBindingSource
            // 
            this.assignDataBindingSource.DataSource = typeof(AssignData);
            // 
            // separatedPanel
            // 
            this.separatedPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.separatedPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.separatedPanel.Location = new System.Drawing.Point(14, 238);
            this.separatedPanel.Name = "separatedPanel";
            this.separatedPanel.Size = new System.Drawing.Size(850, 1);
            this.separatedPanel.TabIndex = 3;
            // 
            // dataPreviewDataGridView
            // 
            this.dataPreviewDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataPreviewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataPreviewDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataPreviewDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataPreviewDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataPreviewDataGridView.IsBusy = false;
            this.dataPreviewDataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataPreviewDataGridView.Name = "dataPreviewDataGridView";
            this.dataPreviewDataGridView.ReadOnly = true;
            this.dataPreviewDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataPreviewDataGridView.Size = new System.Drawing.Size(850, 220);
            this.dataPreviewDataGridView.TabIndex = 4;
            this.dataPreviewDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // 
            // startLineLabel
            // 
            this.startLineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startLineLabel.AutoSize = true;
            this.startLineLabel.Location = new System.Drawing.Point(501, 24);
            this.startLineLabel.Name = "startLineLabel";
            this.startLineLabel.Size = new System.Drawing.Size(80, 18);
            this.startLineLabel.TabIndex = 0;
            this.startLineLabel.Text = "データ開始行";
            // 
            // exclusionCheckBox
            // 
            this.exclusionCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exclusionCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.exclusionCheckBox.AutoSize = true;
            this.exclusionCheckBox.Checked = true;
            this.exclusionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exclusionCheckBox.Location = new System.Drawing.Point(533, 53);
            this.exclusionCheckBox.Name = "exclusionCheckBox";
            this.exclusionCheckBox.Size = new System.Drawing.Size(138, 28);
            this.exclusionCheckBox.TabIndex = 2;
            this.exclusionCheckBox.Text = "最初の１件を除外";
            this.exclusionCheckBox.UseVisualStyleBackColor = true;
            this.exclusionCheckBox.CheckedChanged += new System.EventHandler(this.exclusionCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 256);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "データ取り込みプレビュー";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(838, 1);
            this.label1.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(838, 1);
            this.label3.TabIndex = 8;
            // 
            // noticeLabel1
            // 
            this.noticeLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noticeLabel1.Location = new System.Drawing.Point(4, 9);
            this.noticeLabel1.Name = "noticeLabel1";
            this.noticeLabel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel1.Size = new System.Drawing.Size(320, 24);
            this.noticeLabel1.TabIndex = 5;
            this.noticeLabel1.Text = "名刺画像ファイルの取り込みについて";
            this.noticeLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noticePanel
            // 
            this.noticePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noticePanel.Controls.Add(this.noticeLabel2);
            this.noticePanel.Controls.Add(this.noticeLabel1);
            this.noticePanel.Location = new System.Drawing.Point(498, 123);
            this.noticePanel.Name = "noticePanel";
            this.noticePanel.Size = new System.Drawing.Size(366, 103);
            this.noticePanel.TabIndex = 6;
            this.noticePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.noticeLabel_Paint);
            // 
            // noticeLabel2
            // 
            this.noticeLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noticeLabel2.Location = new System.Drawing.Point(4, 34);
            this.noticeLabel2.Name = "noticeLabel2";
            this.noticeLabel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel2.Size = new System.Drawing.Size(357, 60);
            this.noticeLabel2.TabIndex = 5;
            this.noticeLabel2.Text = "名刺画像ファイルを取り込むには、\"名刺画像ファイル名\"を割り当てる項目に、ただしく名刺画像ファイル名称が入力されている必要があります。";
            this.noticeLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // startLineNumericUpDown
            // 
            this.startLineNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startLineNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.startLineNumericUpDown.Location = new System.Drawing.Point(604, 22);
            this.startLineNumericUpDown.Minimum = 1;
            this.startLineNumericUpDown.Name = "startLineNumericUpDown";
            this.startLineNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
            this.startLineNumericUpDown.Size = new System.Drawing.Size(62, 21);
            this.startLineNumericUpDown.TabIndex = 1;
            this.startLineNumericUpDown.Value = 1;
            this.startLineNumericUpDown.ValueChanged += new System.EventHandler(this.startLineNumericUpDown_ValueChanged);
            // 
            // assignDataGridViewScrollPanel
            // 
            this.assignDataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.assignDataGridViewScrollPanel.Controls.Add(this.columnAssignmentDataGridView);
            this.assignDataGridViewScrollPanel.DataGridView = this.columnAssignmentDataGridView;
            this.assignDataGridViewScrollPanel.Location = new System.Drawing.Point(14, 6);
            this.assignDataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.assignDataGridViewScrollPanel.Name = "assignDataGridViewScrollPanel";
            this.assignDataGridViewScrollPanel.Size = new System.Drawing.Size(455, 220);
            this.assignDataGridViewScrollPanel.TabIndex = 7;
            // 
            // dataPreviewDataGridViewScrollPanel
            // 
            this.dataPreviewDataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataPreviewDataGridViewScrollPanel.Controls.Add(this.dataPreviewDataGridView);
            this.dataPreviewDataGridViewScrollPanel.DataGridView = this.dataPreviewDataGridView;
            this.dataPreviewDataGridViewScrollPanel.Location = new System.Drawing.Point(14, 281);
            this.dataPreviewDataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataPreviewDataGridViewScrollPanel.Name = "dataPreviewDataGridViewScrollPanel";
            this.dataPreviewDataGridViewScrollPanel.Size = new System.Drawing.Size(850, 220);
            this.dataPreviewDataGridViewScrollPanel.TabIndex = 8;
            // 
            // appItemNameColumn
            // 
            this.appItemNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.appItemNameColumn.DataPropertyName = "AppItemName";
            this.appItemNameColumn.HeaderText = "PITRECの項目";
            this.appItemNameColumn.Name = "appItemNameColumn";
            this.appItemNameColumn.ReadOnly = true;
            this.appItemNameColumn.Width = 160;
            // 
            // csvItemNameColumn
            // 
            this.csvItemNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.csvItemNameColumn.DataPropertyName = "CsvColumnIndex";
            this.csvItemNameColumn.DataSource = this.csvItemDataBindingSource;
            this.csvItemNameColumn.DisplayMember = "Name";
            this.csvItemNameColumn.HeaderText = "割り当てる項目";
            this.csvItemNameColumn.Name = "csvItemNameColumn";
            this.csvItemNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.csvItemNameColumn.ValueMember = "Index";
            // 
            // AssignItemPopup
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(884, 627);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "AssignItemPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ取り込み：項目割り当て";
            this.Shown += new System.EventHandler(this.AssignItemPopup_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnAssignmentDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvItemDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviewDataGridView)).EndInit();
            this.noticePanel.ResumeLayout(false);
            this.assignDataGridViewScrollPanel.ResumeLayout(false);
            this.dataPreviewDataGridViewScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton NextButton;
        private System.Windows.Forms.Label topMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton BackButton;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView columnAssignmentDataGridView;
        private System.Windows.Forms.Panel separatedPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView dataPreviewDataGridView;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox exclusionCheckBox;
        private System.Windows.Forms.Label startLineLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label noticeLabel1;
        private System.Windows.Forms.Panel noticePanel;
        private System.Windows.Forms.Label noticeLabel2;
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown startLineNumericUpDown;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel assignDataGridViewScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataPreviewDataGridViewScrollPanel;
        private System.Windows.Forms.BindingSource assignDataBindingSource;
        private System.Windows.Forms.BindingSource csvItemDataBindingSource;
        private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn appItemNameColumn;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn csvItemNameColumn;
    }
}
