/*
 * Shows a dialog for adjusting the top and bottom border values of a device's front and back
 * scanned card images, with a live preview. On load it reads the stored paddings for
 * `DeviceData.SerialNumber` from `CommonSettings`, keeps them as a baseline and fills four numeric
 * controls. Any change to a control invalidates its preview panel, and that panel's Paint handler
 * redraws the image with the cut-off bands shaded. On OK, each side is written back only when its
 * top or bottom differs from the baseline, and `IsChanged` reports whether either side was saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    public class AdjustImagePositionPopup : BaseDialog
    {
        /// <summary>
        /// Front padding as read at load. `okButton_Click` compares the controls against it to
        /// detect a change, and copies it as the base of the saved value, so its Left and Right are
        /// kept.
        /// </summary>
        private Padding beforePaddingF;
        /// <summary>
        /// Back padding as read at load, used the same way as `beforePaddingF`.
        /// </summary>
        private Padding beforePaddingB;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdjustImagePositionPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public Image FrontImage { get; set; }

        /// <summary>
        /// プロパティ
        /// </summary>
        public Image BackImage { get; set; }

        /// <summary>
        /// プロパティ
        /// </summary>
        public DeviceManagementData DeviceData { get; set; }

        /// <summary>
        /// 設定が変更されたか
        /// </summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// ロード時
        /// </summary>
        private void ScanImageListPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // The text must match the sentence set in `richTextBox1.Text` exactly. `Find`
                // returns -1 when nothing matches; on a match it selects that text, so
                // `SelectionFont` bolds and underlines just that sentence.
                string line = "ボーダー値は、DNX100の本体ごとに設定します。";
                int index = richTextBox1.Find(line);
                if (0 <= index)
                {
                    using (Font underlineFont = new Font(richTextBox1.Font, FontStyle.Bold | FontStyle.Underline))
                    {
                        richTextBox1.SelectionFont = underlineFont;
                    }
                }

                ////get
                var pF = CommonSettings.GetFrontImagePosition(this.DeviceData.SerialNumber);
                // `DeviceData` must be set before the form loads. If it is null, dereferencing
                // `SerialNumber` throws, and the catch below reports the error.
                var pB = CommonSettings.GetBackImagePosition(this.DeviceData.SerialNumber);

                ////インスタンス保持
                beforePaddingF = pF;
                // The baseline is stored before the controls are filled, so `okButton_Click` later
                // compares against the stored values, not the defaults.
                beforePaddingB = pB;

                ////控えておいた現在の値を適用
                frontTopNumericUpDown.Value = pF.Top;
                // Assigning `Value` raises `ValueChanged`, which invalidates the matching preview
                // panel.
                frontBottomNumericUpDown.Value = pF.Bottom;
                backTopNumericUpDown.Value = pB.Top;
                backBottomNumericUpDown.Value = pB.Bottom;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 値変更時、値に応じて再描画する
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // All four border controls share this handler. The sender picks the panel to
                // repaint, and a sender that is not an `SNumericUpDown` is ignored.
                var ctl = sender as Windows.Forms.SNumericUpDown;
                if (null == ctl)
                {
                    return;
                }

                if (ctl == frontBottomNumericUpDown || ctl == frontTopNumericUpDown)
                {
                    this.frontImagePanel.Invalidate();
                }
                else if (ctl == backTopNumericUpDown || ctl == backBottomNumericUpDown)
                {
                    this.backImagePanel.Invalidate();
                }

            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 「OK」ボタンクリック時
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset on each click, so `IsChanged` reflects only the latest OK.
                this.IsChanged = false;

                ////表に変更がある場合、保存する
                if (this.beforePaddingF.Bottom != this.frontBottomNumericUpDown.Value
                    || this.beforePaddingF.Top != this.frontTopNumericUpDown.Value)
                {
                    // `Padding` is a struct, so `p` is a copy of the baseline; only Top and Bottom
                    // are replaced before saving. Example: baseline Top 10 and control 12 differ
                    // (the int is compared as decimal), so the front is saved with Top 12.
                    var p = this.beforePaddingF;
                    p.Top = (int)this.frontTopNumericUpDown.Value;
                    p.Bottom = (int)this.frontBottomNumericUpDown.Value;

                    // Settings are stored per serial number, so each device keeps its own border
                    // values.
                    CommonSettings.SetFrontImagePosition(this.DeviceData.SerialNumber, p);
                    this.IsChanged = true;
                }

                ////裏に変更がある場合、保存する
                if (this.beforePaddingB.Top != this.backTopNumericUpDown.Value
                    || this.beforePaddingB.Bottom != this.backBottomNumericUpDown.Value)
                {
                    var p = this.beforePaddingB;
                    p.Top = (int)this.backTopNumericUpDown.Value;
                    p.Bottom = (int)this.backBottomNumericUpDown.Value;

                    CommonSettings.SetBackImagePosition(this.DeviceData.SerialNumber, p);
                    this.IsChanged = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// Paint
        /// </summary>
        private void frontImagePanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Left and Right stay zero; `DrawNameCardImage` reads only Top and Bottom.
                var padding = new Padding();
                padding.Top = (int)this.frontTopNumericUpDown.Value;
                padding.Bottom = (int)this.frontBottomNumericUpDown.Value;

                this.DrawNameCardImage(sender as Panel, this.FrontImage, padding, e);
            }
            catch (Exception ex)
            {
                // Paint errors are logged only, whereas the other handlers report through
                // `MessagePopup`.
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// Paint
        /// </summary>
        private void backImagePanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var padding = new Padding();
                padding.Top = (int)this.backTopNumericUpDown.Value;
                padding.Bottom = (int)this.backBottomNumericUpDown.Value;

                this.DrawNameCardImage(sender as Panel, this.BackImage, padding, e, false);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 名刺表示
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="image"></param>
        /// <param name="padding"></param>
        /// <param name="e"></param>
        /// <param name="isFront"></param>
        private void DrawNameCardImage(Panel panel, Image image, Padding padding, PaintEventArgs e, bool isFront = true)
        {
            // Scale factor from image pixels to panel pixels, based on height only. Example:
            // client area 358×222 and image 900×600 gives r = 221/600 ≈ 0.3683.
            decimal r = ((decimal)panel.ClientSize.Height - 1.0m) / (decimal)image.Height;
            // Black clear fills the margins beside the image.
            e.Graphics.Clear(Color.Black);
            Rectangle rect = new Rectangle(0, 0,
                (int)((decimal)image.Width * r), (int)((decimal)image.Height * r));
            // Centres the scaled image. In the example, rect is 331×220 (truncated), so X =
            // (358−331)/2 = 13 and Y = (222−220)/2 = 1.
            rect.X = (panel.ClientSize.Width - rect.Width) / 2;
            rect.Y = (panel.ClientSize.Height - rect.Height) / 2;
            e.Graphics.DrawImage(image, rect);

            using (Pen orangePen = new Pen(Color.FromArgb(192, Color.Orange), 1f))
            using (SolidBrush blackBrush = new SolidBrush(Color.FromArgb(192, Color.Black)))
            {
                // Border values are in image pixels and are scaled by r. With Top 30: y = 1 +
                // 30×0.3683 = 12.05, truncated to 12. `topRect` spans the full width from 0 to
                // that y and is shaded with 192-alpha black.
                Point top = new Point(0, (int)((decimal)rect.Top + new decimal(padding.Top) * r));
                Point bottom = new Point(panel.ClientSize.Width, (int)((decimal)rect.Top + new decimal(padding.Top) * r));
                Rectangle topRect = new Rectangle(new Point(0, 0), new Size(bottom.X, top.Y));
                e.Graphics.FillRectangle(blackBrush, topRect);

                // The bottom line sits Bottom×r above rect.Bottom. With Bottom 30: 221 − 11.05 =
                // 209.95, truncated to 209. `bottomRect` starts there with height `bottom1.Y`,
                // which reaches past the panel edge; the overflow is clipped.
                Point bottom1 = new Point(0, (int)((decimal)rect.Bottom - new decimal(padding.Bottom) * r));
                Point bottom2 = new Point(panel.ClientSize.Width, (int)((decimal)rect.Bottom - new decimal(padding.Bottom) * r));
                Rectangle bottomRect = new Rectangle(bottom1, new Size(bottom2.X, bottom1.Y));
                e.Graphics.FillRectangle(blackBrush, bottomRect);

                // Lines are drawn after the fills, so they stay visible on top of the shading.
                e.Graphics.DrawLine(orangePen, bottom1, bottom2);
                e.Graphics.DrawLine(orangePen, top, bottom);
            }
        }

        /// <summary>
        /// 「詳しくはこちら」クリック
        /// </summary>
        private void whiteBandLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the help dialog modally, owned by this form, and disposes it when it
                // closes.
                using (var p = new WhiteBandPopup())
                {
                    if (DialogResult.OK != p.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void richTextBox1_Enter(object sender, EventArgs e)
        {
            try
            {
                // The read-only text box passes focus on to the next control whenever it is
                // entered; any error here is swallowed.
                this.SelectNextControl(sender as Control, true, true, true, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when one exists, before the base dialog disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form コード

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.label4 = new System.Windows.Forms.Label();
            this.frontImagePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.backImagePanel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.backTopTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.backTopNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.frontBottomTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.frontBottomNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.whiteBandLinkLabel = new System.Windows.Forms.LinkLabel();
            this.frontTopTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.frontTopNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.backBottomTitleLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.backBottomNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 651);
            this.bottomPanel.Size = new System.Drawing.Size(625, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.backBottomTitleLabel);
            this.centerPanel.Controls.Add(this.backBottomNumericUpDown);
            this.centerPanel.Controls.Add(this.frontTopTitleLabel);
            this.centerPanel.Controls.Add(this.frontTopNumericUpDown);
            this.centerPanel.Controls.Add(this.label3);
            this.centerPanel.Controls.Add(this.backTopTitleLabel);
            this.centerPanel.Controls.Add(this.backTopNumericUpDown);
            this.centerPanel.Controls.Add(this.frontBottomTitleLabel);
            this.centerPanel.Controls.Add(this.frontBottomNumericUpDown);
            this.centerPanel.Controls.Add(this.backImagePanel);
            this.centerPanel.Controls.Add(this.label5);
            this.centerPanel.Controls.Add(this.frontImagePanel);
            this.centerPanel.Controls.Add(this.label4);
            this.centerPanel.Location = new System.Drawing.Point(0, 119);
            this.centerPanel.Size = new System.Drawing.Size(625, 532);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.whiteBandLinkLabel);
            this.topPanel.Controls.Add(this.richTextBox1);
            this.topPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 5);
            this.topPanel.Size = new System.Drawing.Size(625, 119);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(625, 701);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(160, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(314, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "表：";
            // 
            // frontImagePanel
            // 
            this.frontImagePanel.BackColor = System.Drawing.Color.White;
            this.frontImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.frontImagePanel.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.frontImagePanel.Location = new System.Drawing.Point(23, 26);
            this.frontImagePanel.Name = "frontImagePanel";
            this.frontImagePanel.Padding = new System.Windows.Forms.Padding(10);
            this.frontImagePanel.Size = new System.Drawing.Size(362, 226);
            this.frontImagePanel.TabIndex = 4;
            this.frontImagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.frontImagePanel_Paint);
            // 
            // backImagePanel
            // 
            this.backImagePanel.BackColor = System.Drawing.Color.White;
            this.backImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.backImagePanel.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.backImagePanel.Location = new System.Drawing.Point(23, 290);
            this.backImagePanel.Name = "backImagePanel";
            this.backImagePanel.Padding = new System.Windows.Forms.Padding(10);
            this.backImagePanel.Size = new System.Drawing.Size(362, 226);
            this.backImagePanel.TabIndex = 6;
            this.backImagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.backImagePanel_Paint);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 269);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "裏：";
            // 
            // backTopTitleLabel
            // 
            this.backTopTitleLabel.AutoSize = true;
            this.backTopTitleLabel.Location = new System.Drawing.Point(398, 420);
            this.backTopTitleLabel.Name = "backTopTitleLabel";
            this.backTopTitleLabel.Size = new System.Drawing.Size(92, 18);
            this.backTopTitleLabel.TabIndex = 60;
            this.backTopTitleLabel.Text = "上　ボーダー値";
            // 
            // backTopNumericUpDown
            // 
            this.backTopNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.backTopNumericUpDown.Location = new System.Drawing.Point(507, 420);
            this.backTopNumericUpDown.Maximum = 255;
            this.backTopNumericUpDown.Name = "backTopNumericUpDown";
            this.backTopNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
            this.backTopNumericUpDown.Size = new System.Drawing.Size(56, 21);
            this.backTopNumericUpDown.TabIndex = 61;
            this.backTopNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // frontBottomTitleLabel
            // 
            this.frontBottomTitleLabel.AutoSize = true;
            this.frontBottomTitleLabel.Location = new System.Drawing.Point(398, 220);
            this.frontBottomTitleLabel.Name = "frontBottomTitleLabel";
            this.frontBottomTitleLabel.Size = new System.Drawing.Size(92, 18);
            this.frontBottomTitleLabel.TabIndex = 41;
            this.frontBottomTitleLabel.Text = "下　ボーダー値";
            // 
            // frontBottomNumericUpDown
            // 
            this.frontBottomNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.frontBottomNumericUpDown.Location = new System.Drawing.Point(507, 220);
            this.frontBottomNumericUpDown.Maximum = 255;
            this.frontBottomNumericUpDown.Name = "frontBottomNumericUpDown";
            this.frontBottomNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
            this.frontBottomNumericUpDown.Size = new System.Drawing.Size(56, 21);
            this.frontBottomNumericUpDown.TabIndex = 42;
            this.frontBottomNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(398, 26);
            this.label3.MaximumSize = new System.Drawing.Size(200, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 90);
            this.label3.TabIndex = 72;
            this.label3.Text = "画像は、スキャンした方向で表示されています。「名刺画像の確認」で表示された画像は、文字認識機能で表示が調整されているため、表示方向が異なる場合があります。";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(23, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.ShortcutsEnabled = false;
            this.richTextBox1.Size = new System.Drawing.Size(579, 71);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "スキャン画像のボーダー値の修正を行います。画像に白いバンドがある場合は、バンドを消してください。バンドを消すには、ボーダー値を変更します。スキャン画像にバンドが見えていない場合は、ボーダー値は変更しないでください。ボーダー値は、DNX100の本体ごとに設定します。";
            this.richTextBox1.Enter += new System.EventHandler(this.richTextBox1_Enter);
            // 
            // whiteBandLinkLabel
            // 
            this.whiteBandLinkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.whiteBandLinkLabel.AutoSize = true;
            this.whiteBandLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(18, 15);
            this.whiteBandLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.whiteBandLinkLabel.Location = new System.Drawing.Point(35, 89);
            this.whiteBandLinkLabel.Name = "whiteBandLinkLabel";
            this.whiteBandLinkLabel.Size = new System.Drawing.Size(412, 23);
            this.whiteBandLinkLabel.TabIndex = 3;
            this.whiteBandLinkLabel.TabStop = true;
            this.whiteBandLinkLabel.Text = "※白いバンドに関してわからない方は、こちらをクリックしてください。";
            this.whiteBandLinkLabel.UseCompatibleTextRendering = true;
            this.whiteBandLinkLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.whiteBandLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.whiteBandLinkLabel_LinkClicked);
            // 
            // frontTopTitleLabel
            // 
            this.frontTopTitleLabel.AutoSize = true;
            this.frontTopTitleLabel.Location = new System.Drawing.Point(398, 160);
            this.frontTopTitleLabel.Name = "frontTopTitleLabel";
            this.frontTopTitleLabel.Size = new System.Drawing.Size(92, 18);
            this.frontTopTitleLabel.TabIndex = 73;
            this.frontTopTitleLabel.Text = "上　ボーダー値";
            // 
            // frontTopNumericUpDown
            // 
            this.frontTopNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.frontTopNumericUpDown.Location = new System.Drawing.Point(507, 160);
            this.frontTopNumericUpDown.Maximum = 255;
            this.frontTopNumericUpDown.Name = "frontTopNumericUpDown";
            this.frontTopNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
            this.frontTopNumericUpDown.Size = new System.Drawing.Size(56, 21);
            this.frontTopNumericUpDown.TabIndex = 41;
            this.frontTopNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // backBottomTitleLabel
            // 
            this.backBottomTitleLabel.AutoSize = true;
            this.backBottomTitleLabel.Location = new System.Drawing.Point(398, 480);
            this.backBottomTitleLabel.Name = "backBottomTitleLabel";
            this.backBottomTitleLabel.Size = new System.Drawing.Size(92, 18);
            this.backBottomTitleLabel.TabIndex = 75;
            this.backBottomTitleLabel.Text = "下　ボーダー値";
            // 
            // backBottomNumericUpDown
            // 
            this.backBottomNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.backBottomNumericUpDown.Location = new System.Drawing.Point(507, 480);
            this.backBottomNumericUpDown.Maximum = 255;
            this.backBottomNumericUpDown.Name = "backBottomNumericUpDown";
            this.backBottomNumericUpDown.Padding = new System.Windows.Forms.Padding(1);
            this.backBottomNumericUpDown.Size = new System.Drawing.Size(56, 21);
            this.backBottomNumericUpDown.TabIndex = 62;
            this.backBottomNumericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // AdjustImagePositionPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(631, 730);
            this.Name = "AdjustImagePositionPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ボーダー値の調整";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScanImageListPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SPanel backImagePanel;
        private System.Windows.Forms.Label label5;
        private LansaNo.Briterel.Common.Windows.Forms.SPanel frontImagePanel;
        private System.Windows.Forms.Label label4;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel backTopTitleLabel;
        /// <summary>
        /// Each of the four border controls has a Maximum of 255 and is wired to
        /// `numericUpDown_ValueChanged`.
        /// </summary>
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown backTopNumericUpDown;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel frontBottomTitleLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown frontBottomNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.LinkLabel whiteBandLinkLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel frontTopTitleLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown frontTopNumericUpDown;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel backBottomTitleLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown backBottomNumericUpDown;
        #endregion
    }
}
