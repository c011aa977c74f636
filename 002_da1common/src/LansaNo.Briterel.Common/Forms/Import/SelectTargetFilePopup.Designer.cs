namespace LansaNo.Briterel.Common.Forms.Import
{
    partial class SelectTargetFilePopup
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.NextButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.BackButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.SelectPopupButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.SheetSelectdataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.selectRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn();
            this.sheetName = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.importTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.noticeLabel1 = new System.Windows.Forms.Label();
            this.noticePanel = new System.Windows.Forms.Panel();
            this.noticeLabel5 = new System.Windows.Forms.Label();
            this.noticeLabel4 = new System.Windows.Forms.Label();
            this.noticeLabel3 = new System.Windows.Forms.Label();
            this.noticeLabel2 = new System.Windows.Forms.Label();
            this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetSelectdataGridView)).BeginInit();
            this.noticePanel.SuspendLayout();
            this.dataGridViewScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label2);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.BackButton);
            this.bottomPanel.Controls.Add(this.NextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 476);
            this.bottomPanel.Size = new System.Drawing.Size(788, 55);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
            this.centerPanel.Controls.Add(this.importTextBox);
            this.centerPanel.Controls.Add(this.SelectPopupButton);
            this.centerPanel.Controls.Add(this.passwordLabel);
            this.centerPanel.Controls.Add(this.noticePanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 35);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(70, 19, 75, 19);
            this.centerPanel.Size = new System.Drawing.Size(788, 441);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(788, 35);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(788, 531);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(620, 10);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            this.NextButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.NextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.NextButton.Enabled = false;
            this.NextButton.ImageIndex = 0;
            this.NextButton.Location = new System.Drawing.Point(470, 10);
            this.NextButton.MouseDownImage = null;
            this.NextButton.MouseOverImage = null;
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(150, 40);
            this.NextButton.TabIndex = 4;
            this.NextButton.Text = "次へ";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(748, 25);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = " [ Step 1 / 4 ]\u3000データを取り込むファイルを選択してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(71, 13);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(80, 18);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "ファイル名：";
            // 
            // BackButton
            // 
            this.BackButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BackButton.Enabled = false;
            this.BackButton.ImageIndex = 0;
            this.BackButton.Location = new System.Drawing.Point(320, 10);
            this.BackButton.MouseDownImage = null;
            this.BackButton.MouseOverImage = null;
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(150, 40);
            this.BackButton.TabIndex = 3;
            this.BackButton.Text = "戻る";
            this.BackButton.UseVisualStyleBackColor = true;
            // 
            // SelectPopupButton
            // 
            this.SelectPopupButton.ImageIndex = 0;
            this.SelectPopupButton.Location = new System.Drawing.Point(484, 6);
            this.SelectPopupButton.MouseDownImage = null;
            this.SelectPopupButton.MouseOverImage = null;
            this.SelectPopupButton.Name = "SelectPopupButton";
            this.SelectPopupButton.Size = new System.Drawing.Size(46, 38);
            this.SelectPopupButton.TabIndex = 1;
            this.SelectPopupButton.Text = "...";
            this.SelectPopupButton.UseVisualStyleBackColor = true;
            this.SelectPopupButton.Click += new System.EventHandler(this.SelectPopupButton_Click);
            // 
            // SheetSelectdataGridView
            // 
            this.SheetSelectdataGridView.AllowUserToResizeColumns = false;
            this.SheetSelectdataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SheetSelectdataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SheetSelectdataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SheetSelectdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectRadioButton,
            this.sheetName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SheetSelectdataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.SheetSelectdataGridView.Location = new System.Drawing.Point(0, 0);
            this.SheetSelectdataGridView.Name = "SheetSelectdataGridView";
            this.SheetSelectdataGridView.ReadOnly = true;
            this.SheetSelectdataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.SheetSelectdataGridView.Size = new System.Drawing.Size(643, 150);
            this.SheetSelectdataGridView.TabIndex = 2;
            this.SheetSelectdataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SheetSelectdataGridView_CellClick);
            this.SheetSelectdataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SheetSelectdataGridView_CellValueChanged);
            this.SheetSelectdataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.SheetSelectdataGridView_CurrentCellDirtyStateChanged);
            // 
            // selectRadioButton
            // 
            this.selectRadioButton.HeaderText = "";
            this.selectRadioButton.Name = "selectRadioButton";
            this.selectRadioButton.ReadOnly = true;
            this.selectRadioButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.selectRadioButton.Width = 40;
            // 
            // sheetName
            // 
            this.sheetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sheetName.HeaderText = "シート名";
            this.sheetName.Name = "sheetName";
            this.sheetName.ReadOnly = true;
            this.sheetName.ShowScrollBar = true;
            // 
            // importTextBox
            // 
            this.importTextBox.Location = new System.Drawing.Point(156, 10);
            this.importTextBox.Name = "importTextBox";
            this.importTextBox.Size = new System.Drawing.Size(321, 25);
            this.importTextBox.TabIndex = 0;
            this.importTextBox.TextChanged += new System.EventHandler(this.importTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(748, 1);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(20, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(748, 1);
            this.label2.TabIndex = 6;
            // 
            // noticeLabel1
            // 
            this.noticeLabel1.Location = new System.Drawing.Point(10, 5);
            this.noticeLabel1.Name = "noticeLabel1";
            this.noticeLabel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel1.Size = new System.Drawing.Size(730, 24);
            this.noticeLabel1.TabIndex = 3;
            this.noticeLabel1.Text = "名刺画像を同時に取り込む場合は、以下のどれかの状態でおこないます。";
            this.noticeLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noticePanel
            // 
            this.noticePanel.Controls.Add(this.noticeLabel5);
            this.noticePanel.Controls.Add(this.noticeLabel4);
            this.noticePanel.Controls.Add(this.noticeLabel3);
            this.noticePanel.Controls.Add(this.noticeLabel2);
            this.noticePanel.Controls.Add(this.noticeLabel1);
            this.noticePanel.Location = new System.Drawing.Point(20, 54);
            this.noticePanel.Name = "noticePanel";
            this.noticePanel.Size = new System.Drawing.Size(750, 218);
            this.noticePanel.TabIndex = 4;
            this.noticePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.noticePanel_Paint);
            // 
            // noticeLabel5
            // 
            this.noticeLabel5.Location = new System.Drawing.Point(10, 190);
            this.noticeLabel5.Name = "noticeLabel5";
            this.noticeLabel5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel5.Size = new System.Drawing.Size(730, 24);
            this.noticeLabel5.TabIndex = 3;
            this.noticeLabel5.Text = "\u3000※取り込める名刺画像ファイルの形式は、BMP、JPG、JPEG、GIF、PNG、TIF、TIFFです。";
            this.noticeLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noticeLabel4
            // 
            this.noticeLabel4.Location = new System.Drawing.Point(10, 161);
            this.noticeLabel4.Name = "noticeLabel4";
            this.noticeLabel4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel4.Size = new System.Drawing.Size(730, 24);
            this.noticeLabel4.TabIndex = 3;
            this.noticeLabel4.Text = "３．参照するファイル内に、取り込む名刺画像ファイルのフルパスを入力した項目をつくる。";
            this.noticeLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noticeLabel3
            // 
            this.noticeLabel3.Location = new System.Drawing.Point(10, 85);
            this.noticeLabel3.Name = "noticeLabel3";
            this.noticeLabel3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel3.Size = new System.Drawing.Size(730, 66);
            this.noticeLabel3.TabIndex = 3;
            this.noticeLabel3.Text = "２．参照するファイル内に、取り込む名刺画像ファイル名称をただしく入力した項目をつくり、\r\n\u3000\u3000参照するファイルと同じ階層に、参照するファイル名と同じ名称のフォルダを作成し、\r\n\u3000\u3000そのなかに名刺画像ファイルを保存する。";
            this.noticeLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noticeLabel2
            // 
            this.noticeLabel2.Location = new System.Drawing.Point(10, 29);
            this.noticeLabel2.Name = "noticeLabel2";
            this.noticeLabel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.noticeLabel2.Size = new System.Drawing.Size(730, 46);
            this.noticeLabel2.TabIndex = 3;
            this.noticeLabel2.Text = "１．参照するファイル内に、取り込む名刺画像ファイル名称をただしく入力した項目をつくり、\r\n\u3000\u3000参照するファイルと同じ階層に、取り込む名刺画像ファイルを保存する。";
            this.noticeLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.SheetSelectdataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.SheetSelectdataGridView;
            this.dataGridViewScrollPanel.Location = new System.Drawing.Point(75, 284);
            this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new System.Drawing.Size(643, 150);
            this.dataGridViewScrollPanel.TabIndex = 5;
            // 
            // SelectTargetFilePopup
            // 
            this.AcceptButton = this.NextButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(794, 560);
            this.Name = "SelectTargetFilePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ取り込み：取り込みファイル選択";
            this.Load += new System.EventHandler(this.SelectTargetFilePopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SheetSelectdataGridView)).EndInit();
            this.noticePanel.ResumeLayout(false);
            this.dataGridViewScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton NextButton;
        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label passwordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton BackButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton SelectPopupButton;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView SheetSelectdataGridView;
        private System.Windows.Forms.TextBox importTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label noticeLabel1;
        private System.Windows.Forms.Panel noticePanel;
        private System.Windows.Forms.Label noticeLabel3;
        private System.Windows.Forms.Label noticeLabel2;
        private System.Windows.Forms.Label noticeLabel5;
        private System.Windows.Forms.Label noticeLabel4;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewRadioButtonColumn selectRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn sheetName;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
    }
}
