using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    partial class DetailCatseye2tab1Container
    {
        #region コントロール

        private SLabel starLabel, starTextLabel;
        private SLabel companyNameLabel, companyNameKanaLabel, nameLabel, nameKanaLabel, departmentLabel, titleLabel,
            zipCode1Label, address1Label, tel1Label, fax1Label, url1Label, mail1Label;
        private SLabel companyNameTextLabel, companyNameKanaTextLabel, nameTextLabel, nameKanaTextLabel, departmentTextLabel, titleTextLabel,
            zipCode1TextLabel, address1TextLabel, tel1TextLabel, fax1TextLabel, url1TextLabel, mail1TextLabel;
        private STextBox companyNameTextBox, companyNameKanaTextBox, nameTextBox, nameKanaTextBox, departmentTextBox, titleTextBox,
            zipCode1TextBox, address1TextBox, tel1TextBox, fax1TextBox, url1TextBox, mail1TextBox;
        /// <summary>値のラベル（テキストボックスと同じ並び）</summary>
        private SLabel[] textLabels;
        /// <summary>編集用テキストボックス</summary>
        private STextBox[] textBoxes;

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.starLabel = CreateCaption("お気に入り", 2);
            this.starTextLabel = CreateTextLabel("starTextLabel", 2);
            this.starTextLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.starTextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
            this.Controls.Add(this.starTextLabel);
            this.Controls.Add(this.starLabel);

            this.AddRow(out this.companyNameLabel, out this.companyNameTextLabel, out this.companyNameTextBox, "companyName", "会社名", 22, AcceptKeys.All, 97);
            this.AddRow(out this.companyNameKanaLabel, out this.companyNameKanaTextLabel, out this.companyNameKanaTextBox, "companyNameKana", "会社名読み", 42, AcceptKeys.AllKana, 97);
            this.AddRow(out this.nameLabel, out this.nameTextLabel, out this.nameTextBox, "name", "氏名", 62, AcceptKeys.All, 97);
            this.AddRow(out this.nameKanaLabel, out this.nameKanaTextLabel, out this.nameKanaTextBox, "nameKana", "氏名読み", 82, AcceptKeys.AllKana, 97);
            this.AddRow(out this.departmentLabel, out this.departmentTextLabel, out this.departmentTextBox, "department", "部署", 102, AcceptKeys.All, 97);
            this.AddRow(out this.titleLabel, out this.titleTextLabel, out this.titleTextBox, "title", "肩書き", 122, AcceptKeys.All, 97);
            this.AddRow(out this.zipCode1Label, out this.zipCode1TextLabel, out this.zipCode1TextBox, "zipCode1", "郵便番号", 142, AcceptKeys.HalfWidth, 41);
            this.AddRow(out this.address1Label, out this.address1TextLabel, out this.address1TextBox, "address1", "住所", 162, AcceptKeys.All, 401);
            this.AddRow(out this.tel1Label, out this.tel1TextLabel, out this.tel1TextBox, "tel1", "電話番号", 182, AcceptKeys.HalfWidth, 41);
            this.AddRow(out this.fax1Label, out this.fax1TextLabel, out this.fax1TextBox, "fax1", "FAX番号", 202, AcceptKeys.HalfWidth, 41);
            this.AddRow(out this.url1Label, out this.url1TextLabel, out this.url1TextBox, "url1", "ＵＲＬ", 222, AcceptKeys.HalfWidth, 201);
            this.AddRow(out this.mail1Label, out this.mail1TextLabel, out this.mail1TextBox, "mail1", "Eメール", 242, AcceptKeys.HalfWidth, 511);

            this.textLabels = new SLabel[] { this.companyNameTextLabel, this.companyNameKanaTextLabel, this.nameTextLabel, this.nameKanaTextLabel,
                this.departmentTextLabel, this.titleTextLabel, this.zipCode1TextLabel, this.address1TextLabel, this.tel1TextLabel,
                this.fax1TextLabel, this.url1TextLabel, this.mail1TextLabel };
            this.textBoxes = new STextBox[] { this.companyNameTextBox, this.companyNameKanaTextBox, this.nameTextBox, this.nameKanaTextBox,
                this.departmentTextBox, this.titleTextBox, this.zipCode1TextBox, this.address1TextBox, this.tel1TextBox,
                this.fax1TextBox, this.url1TextBox, this.mail1TextBox };
            // 
            // DetailCatseye2tab1Container
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Name = "DetailCatseye2tab1Container";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new Size(277, 263);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 項目名のラベルを作ります。
        /// </summary>
        internal static SLabel CreateCaption(string text, int top)
        {
            SLabel label = new SLabel();
            label.ForeColor = Color.FromArgb(40, 40, 40);
            label.Location = new Point(7, top);
            label.Size = new Size(80, 18);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// 値のラベルを作ります。
        /// </summary>
        internal static SLabel CreateTextLabel(string name, int top)
        {
            SLabel label = new SLabel();
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label.AutoEllipsis = true;
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.FromArgb(40, 40, 40);
            label.Location = new Point(93, top);
            label.Name = name;
            label.Size = new Size(176, 19);
            label.Tag = "1";
            return label;
        }

        /// <summary>
        /// 項目名、値のラベル、編集用テキストボックスの 1 行を作って並べます。
        /// </summary>
        private void AddRow(out SLabel caption, out SLabel textLabel, out STextBox textBox, string name, string text, int top, AcceptKeys acceptKeys, int maxLength)
        {
            caption = CreateCaption(text, top);
            caption.Name = name + "Label";
            textLabel = CreateTextLabel(name + "TextLabel", top);
            textLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
            textBox = new STextBox();
            textBox.AcceptKeys = acceptKeys;
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox.BackColor = Color.White;
            textBox.BorderStyle = BorderStyle.None;
            textBox.Location = new Point(94, top);
            textBox.MaxLength = maxLength;
            textBox.Name = name + "TextBox";
            textBox.Size = new Size(175, 18);
            textBox.Visible = false;
            textBox.Leave += new System.EventHandler(this.TextBox_Leave);
            textBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.Controls.Add(textLabel);
            this.Controls.Add(textBox);
            this.Controls.Add(caption);
        }
    }
}
