namespace LansaNo.Briterel.Common.Forms.Daemon
{
	partial class ClipImagePopup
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

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.message1Label = new System.Windows.Forms.Label();
			this.message2Label = new System.Windows.Forms.Label();
			this.imagePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
			this.rbImageRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
			this.lbImageRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
			this.rtImageRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
			this.ltImageRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
			this.lbTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.lbXNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.rbTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rbXNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.rtTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rtXNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.ltTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.ltXNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.cautionLabel = new System.Windows.Forms.Label();
			this.lbYNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.rbYNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.rtYNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.ltYNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
			this.lbYLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rbYLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rtYLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.ltYLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rbXLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.rtXLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.lbXLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.ltXLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			this.imagePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 582);
			this.bottomPanel.Size = new System.Drawing.Size(620, 50);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.rbXLabel);
			this.centerPanel.Controls.Add(this.rtXLabel);
			this.centerPanel.Controls.Add(this.lbXLabel);
			this.centerPanel.Controls.Add(this.ltXLabel);
			this.centerPanel.Controls.Add(this.lbYLabel);
			this.centerPanel.Controls.Add(this.rbYLabel);
			this.centerPanel.Controls.Add(this.rtYLabel);
			this.centerPanel.Controls.Add(this.ltYLabel);
			this.centerPanel.Controls.Add(this.lbYNumericUpDown);
			this.centerPanel.Controls.Add(this.rbYNumericUpDown);
			this.centerPanel.Controls.Add(this.rtYNumericUpDown);
			this.centerPanel.Controls.Add(this.ltYNumericUpDown);
			this.centerPanel.Controls.Add(this.cautionLabel);
			this.centerPanel.Controls.Add(this.lbTitleLabel);
			this.centerPanel.Controls.Add(this.lbXNumericUpDown);
			this.centerPanel.Controls.Add(this.rbTitleLabel);
			this.centerPanel.Controls.Add(this.rbXNumericUpDown);
			this.centerPanel.Controls.Add(this.rtTitleLabel);
			this.centerPanel.Controls.Add(this.rtXNumericUpDown);
			this.centerPanel.Controls.Add(this.ltTitleLabel);
			this.centerPanel.Controls.Add(this.ltXNumericUpDown);
			this.centerPanel.Controls.Add(this.imagePanel);
			this.centerPanel.Location = new System.Drawing.Point(0, 53);
			this.centerPanel.Size = new System.Drawing.Size(620, 529);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.message2Label);
			this.topPanel.Controls.Add(this.message1Label);
			this.topPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 5);
			this.topPanel.Size = new System.Drawing.Size(620, 53);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new System.Drawing.Size(620, 632);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.ImageIndex = 0;
			this.okButton.Location = new System.Drawing.Point(155, 5);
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
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageIndex = 0;
			this.cancelButton.Location = new System.Drawing.Point(309, 5);
			this.cancelButton.MouseDownImage = null;
			this.cancelButton.MouseOverImage = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(150, 40);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// message1Label
			// 
			this.message1Label.AutoSize = true;
			this.message1Label.Location = new System.Drawing.Point(20, 10);
			this.message1Label.Name = "message1Label";
			this.message1Label.Size = new System.Drawing.Size(188, 18);
			this.message1Label.TabIndex = 0;
			this.message1Label.Text = "画像切り抜き位置を調整します。";
			// 
			// message2Label
			// 
			this.message2Label.AutoSize = true;
			this.message2Label.Location = new System.Drawing.Point(20, 29);
			this.message2Label.MaximumSize = new System.Drawing.Size(570, 0);
			this.message2Label.Name = "message2Label";
			this.message2Label.Size = new System.Drawing.Size(529, 18);
			this.message2Label.TabIndex = 1;
			this.message2Label.Text = "四隅の座標を入力、または画像上のポイントをマウスで移動して、OKをクリックしてください。";
			// 
			// imagePanel
			// 
			this.imagePanel.BackColor = System.Drawing.Color.White;
			this.imagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imagePanel.Controls.Add(this.rbImageRadioButton);
			this.imagePanel.Controls.Add(this.lbImageRadioButton);
			this.imagePanel.Controls.Add(this.rtImageRadioButton);
			this.imagePanel.Controls.Add(this.ltImageRadioButton);
			this.imagePanel.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
			this.imagePanel.Location = new System.Drawing.Point(20, 5);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.Padding = new System.Windows.Forms.Padding(10);
			this.imagePanel.Size = new System.Drawing.Size(580, 364);
			this.imagePanel.TabIndex = 0;
			this.imagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.imagePanel_Paint);
			// 
			// rbImageRadioButton
			// 
			this.rbImageRadioButton.CheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rbImageRadioButton.Cursor = System.Windows.Forms.Cursors.NoMove2D;
			this.rbImageRadioButton.FocusImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rbImageRadioButton.Location = new System.Drawing.Point(547, 331);
			this.rbImageRadioButton.Name = "rbImageRadioButton";
			this.rbImageRadioButton.NotCheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rbImageRadioButton.Size = new System.Drawing.Size(16, 16);
			this.rbImageRadioButton.TabIndex = 3;
			this.rbImageRadioButton.TabStop = true;
			this.rbImageRadioButton.UseVisualStyleBackColor = true;
			this.rbImageRadioButton.LocationChanged += new System.EventHandler(this.imageRadioButton_LocationChanged);
			this.rbImageRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseDown);
			this.rbImageRadioButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageRadioButton_MouseMove);
			this.rbImageRadioButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseUp);
			// 
			// lbImageRadioButton
			// 
			this.lbImageRadioButton.CheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.lbImageRadioButton.Cursor = System.Windows.Forms.Cursors.NoMove2D;
			this.lbImageRadioButton.FocusImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.lbImageRadioButton.Location = new System.Drawing.Point(18, 331);
			this.lbImageRadioButton.Name = "lbImageRadioButton";
			this.lbImageRadioButton.NotCheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.lbImageRadioButton.Size = new System.Drawing.Size(16, 16);
			this.lbImageRadioButton.TabIndex = 2;
			this.lbImageRadioButton.TabStop = true;
			this.lbImageRadioButton.UseVisualStyleBackColor = true;
			this.lbImageRadioButton.LocationChanged += new System.EventHandler(this.imageRadioButton_LocationChanged);
			this.lbImageRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseDown);
			this.lbImageRadioButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageRadioButton_MouseMove);
			this.lbImageRadioButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseUp);
			// 
			// rtImageRadioButton
			// 
			this.rtImageRadioButton.CheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rtImageRadioButton.Cursor = System.Windows.Forms.Cursors.NoMove2D;
			this.rtImageRadioButton.FocusImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rtImageRadioButton.Location = new System.Drawing.Point(527, 31);
			this.rtImageRadioButton.Name = "rtImageRadioButton";
			this.rtImageRadioButton.NotCheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.rtImageRadioButton.Size = new System.Drawing.Size(16, 16);
			this.rtImageRadioButton.TabIndex = 1;
			this.rtImageRadioButton.TabStop = true;
			this.rtImageRadioButton.UseVisualStyleBackColor = true;
			this.rtImageRadioButton.LocationChanged += new System.EventHandler(this.imageRadioButton_LocationChanged);
			this.rtImageRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseDown);
			this.rtImageRadioButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageRadioButton_MouseMove);
			this.rtImageRadioButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseUp);
			// 
			// ltImageRadioButton
			// 
			this.ltImageRadioButton.CheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.ltImageRadioButton.Cursor = System.Windows.Forms.Cursors.NoMove2D;
			this.ltImageRadioButton.FocusImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.ltImageRadioButton.Location = new System.Drawing.Point(18, 31);
			this.ltImageRadioButton.Name = "ltImageRadioButton";
			this.ltImageRadioButton.NotCheckImage = LansaNo.Briterel.Common.Properties.Resources.pt_normal;
			this.ltImageRadioButton.Size = new System.Drawing.Size(16, 16);
			this.ltImageRadioButton.TabIndex = 0;
			this.ltImageRadioButton.TabStop = true;
			this.ltImageRadioButton.UseVisualStyleBackColor = true;
			this.ltImageRadioButton.LocationChanged += new System.EventHandler(this.imageRadioButton_LocationChanged);
			this.ltImageRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseDown);
			this.ltImageRadioButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageRadioButton_MouseMove);
			this.ltImageRadioButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ltImageRadioButton_MouseUp);
			// 
			// lbTitleLabel
			// 
			this.lbTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbTitleLabel.AutoSize = true;
			this.lbTitleLabel.Location = new System.Drawing.Point(24, 418);
			this.lbTitleLabel.Name = "lbTitleLabel";
			this.lbTitleLabel.Size = new System.Drawing.Size(32, 18);
			this.lbTitleLabel.TabIndex = 11;
			this.lbTitleLabel.Text = "左下";
			// 
			// lbXNumericUpDown
			// 
			this.lbXNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbXNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.lbXNumericUpDown.Location = new System.Drawing.Point(89, 415);
			this.lbXNumericUpDown.Maximum = 255;
			this.lbXNumericUpDown.Name = "lbXNumericUpDown";
			this.lbXNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.lbXNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.lbXNumericUpDown.TabIndex = 13;
			this.lbXNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// rbTitleLabel
			// 
			this.rbTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbTitleLabel.AutoSize = true;
			this.rbTitleLabel.Location = new System.Drawing.Point(338, 418);
			this.rbTitleLabel.Name = "rbTitleLabel";
			this.rbTitleLabel.Size = new System.Drawing.Size(32, 18);
			this.rbTitleLabel.TabIndex = 16;
			this.rbTitleLabel.Text = "右下";
			// 
			// rbXNumericUpDown
			// 
			this.rbXNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbXNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.rbXNumericUpDown.Location = new System.Drawing.Point(403, 415);
			this.rbXNumericUpDown.Maximum = 255;
			this.rbXNumericUpDown.Name = "rbXNumericUpDown";
			this.rbXNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.rbXNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.rbXNumericUpDown.TabIndex = 18;
			this.rbXNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// rtTitleLabel
			// 
			this.rtTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rtTitleLabel.AutoSize = true;
			this.rtTitleLabel.Location = new System.Drawing.Point(338, 382);
			this.rtTitleLabel.Name = "rtTitleLabel";
			this.rtTitleLabel.Size = new System.Drawing.Size(32, 18);
			this.rtTitleLabel.TabIndex = 6;
			this.rtTitleLabel.Text = "右上";
			// 
			// rtXNumericUpDown
			// 
			this.rtXNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rtXNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.rtXNumericUpDown.Location = new System.Drawing.Point(403, 379);
			this.rtXNumericUpDown.Maximum = 255;
			this.rtXNumericUpDown.Name = "rtXNumericUpDown";
			this.rtXNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.rtXNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.rtXNumericUpDown.TabIndex = 8;
			this.rtXNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// ltTitleLabel
			// 
			this.ltTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ltTitleLabel.AutoSize = true;
			this.ltTitleLabel.Location = new System.Drawing.Point(24, 382);
			this.ltTitleLabel.Name = "ltTitleLabel";
			this.ltTitleLabel.Size = new System.Drawing.Size(32, 18);
			this.ltTitleLabel.TabIndex = 1;
			this.ltTitleLabel.Text = "左上";
			// 
			// ltXNumericUpDown
			// 
			this.ltXNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ltXNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.ltXNumericUpDown.Location = new System.Drawing.Point(89, 379);
			this.ltXNumericUpDown.Maximum = 255;
			this.ltXNumericUpDown.Name = "ltXNumericUpDown";
			this.ltXNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.ltXNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.ltXNumericUpDown.TabIndex = 3;
			this.ltXNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// cautionLabel
			// 
			this.cautionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cautionLabel.AutoSize = true;
			this.cautionLabel.Location = new System.Drawing.Point(23, 457);
			this.cautionLabel.MaximumSize = new System.Drawing.Size(590, 0);
			this.cautionLabel.Name = "cautionLabel";
			this.cautionLabel.Size = new System.Drawing.Size(572, 72);
			this.cautionLabel.TabIndex = 21;
			this.cautionLabel.Text = "※画像はスキャンした方向で表示されています。\r\n\u3000「名刺画像の確認」で表示された画像は、文字認識機能で表示が調整されているため、表示方向の上下\r\n\u3000や左右が異なって表示される場合があります。切抜き位置の調整後は「名刺画像の確認」で表示された\r\n\u3000方向に戻ります。";
			// 
			// lbYNumericUpDown
			// 
			this.lbYNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbYNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.lbYNumericUpDown.Location = new System.Drawing.Point(203, 415);
			this.lbYNumericUpDown.Maximum = 255;
			this.lbYNumericUpDown.Name = "lbYNumericUpDown";
			this.lbYNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.lbYNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.lbYNumericUpDown.TabIndex = 15;
			this.lbYNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// rbYNumericUpDown
			// 
			this.rbYNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbYNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.rbYNumericUpDown.Location = new System.Drawing.Point(517, 415);
			this.rbYNumericUpDown.Maximum = 255;
			this.rbYNumericUpDown.Name = "rbYNumericUpDown";
			this.rbYNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.rbYNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.rbYNumericUpDown.TabIndex = 20;
			this.rbYNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// rtYNumericUpDown
			// 
			this.rtYNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rtYNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.rtYNumericUpDown.Location = new System.Drawing.Point(517, 379);
			this.rtYNumericUpDown.Maximum = 255;
			this.rtYNumericUpDown.Name = "rtYNumericUpDown";
			this.rtYNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.rtYNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.rtYNumericUpDown.TabIndex = 10;
			this.rtYNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// ltYNumericUpDown
			// 
			this.ltYNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ltYNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.ltYNumericUpDown.Location = new System.Drawing.Point(203, 379);
			this.ltYNumericUpDown.Maximum = 255;
			this.ltYNumericUpDown.Name = "ltYNumericUpDown";
			this.ltYNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
			this.ltYNumericUpDown.Size = new System.Drawing.Size(80, 21);
			this.ltYNumericUpDown.TabIndex = 5;
			this.ltYNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// lbYLabel
			// 
			this.lbYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbYLabel.AutoSize = true;
			this.lbYLabel.Location = new System.Drawing.Point(177, 418);
			this.lbYLabel.Name = "lbYLabel";
			this.lbYLabel.Size = new System.Drawing.Size(20, 18);
			this.lbYLabel.TabIndex = 14;
			this.lbYLabel.Text = "Y:";
			// 
			// rbYLabel
			// 
			this.rbYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbYLabel.AutoSize = true;
			this.rbYLabel.Location = new System.Drawing.Point(491, 418);
			this.rbYLabel.Name = "rbYLabel";
			this.rbYLabel.Size = new System.Drawing.Size(20, 18);
			this.rbYLabel.TabIndex = 19;
			this.rbYLabel.Text = "Y:";
			// 
			// rtYLabel
			// 
			this.rtYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rtYLabel.AutoSize = true;
			this.rtYLabel.Location = new System.Drawing.Point(491, 382);
			this.rtYLabel.Name = "rtYLabel";
			this.rtYLabel.Size = new System.Drawing.Size(20, 18);
			this.rtYLabel.TabIndex = 9;
			this.rtYLabel.Text = "Y:";
			// 
			// ltYLabel
			// 
			this.ltYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ltYLabel.AutoSize = true;
			this.ltYLabel.Location = new System.Drawing.Point(177, 382);
			this.ltYLabel.Name = "ltYLabel";
			this.ltYLabel.Size = new System.Drawing.Size(20, 18);
			this.ltYLabel.TabIndex = 4;
			this.ltYLabel.Text = "Y:";
			// 
			// rbXLabel
			// 
			this.rbXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbXLabel.AutoSize = true;
			this.rbXLabel.Location = new System.Drawing.Point(376, 418);
			this.rbXLabel.Name = "rbXLabel";
			this.rbXLabel.Size = new System.Drawing.Size(21, 18);
			this.rbXLabel.TabIndex = 17;
			this.rbXLabel.Text = "X:";
			// 
			// rtXLabel
			// 
			this.rtXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rtXLabel.AutoSize = true;
			this.rtXLabel.Location = new System.Drawing.Point(376, 382);
			this.rtXLabel.Name = "rtXLabel";
			this.rtXLabel.Size = new System.Drawing.Size(21, 18);
			this.rtXLabel.TabIndex = 7;
			this.rtXLabel.Text = "X:";
			// 
			// lbXLabel
			// 
			this.lbXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbXLabel.AutoSize = true;
			this.lbXLabel.Location = new System.Drawing.Point(62, 418);
			this.lbXLabel.Name = "lbXLabel";
			this.lbXLabel.Size = new System.Drawing.Size(21, 18);
			this.lbXLabel.TabIndex = 12;
			this.lbXLabel.Text = "X:";
			// 
			// ltXLabel
			// 
			this.ltXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ltXLabel.AutoSize = true;
			this.ltXLabel.Location = new System.Drawing.Point(62, 382);
			this.ltXLabel.Name = "ltXLabel";
			this.ltXLabel.Size = new System.Drawing.Size(21, 18);
			this.ltXLabel.TabIndex = 2;
			this.ltXLabel.Text = "X:";
			// 
			// ClipImagePopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(626, 661);
			this.Name = "ClipImagePopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "画像切り抜き位置の調整";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ScanImageListPopup_Load);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.ClientAreaPanel.ResumeLayout(false);
			this.imagePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
		private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
		private System.Windows.Forms.Label message2Label;
		private System.Windows.Forms.Label message1Label;
		private LansaNo.Briterel.Common.Windows.Forms.SPanel imagePanel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel lbTitleLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown lbXNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rbTitleLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown rbXNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rtTitleLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown rtXNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel ltTitleLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown ltXNumericUpDown;
		private System.Windows.Forms.Label cautionLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rbXLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rtXLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel lbXLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel ltXLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel lbYLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rbYLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel rtYLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SLabel ltYLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown lbYNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown rbYNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown rtYNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown ltYNumericUpDown;
		private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton ltImageRadioButton;
		private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton rbImageRadioButton;
		private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton lbImageRadioButton;
		private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton rtImageRadioButton;
	}
}
