using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細ビューの「基本」タブ（お気に入り、会社名、氏名、部署、肩書き、郵便番号、住所、電話、FAX、URL、Eメール）です。
    /// </summary>
    public partial class DetailCatseye2tab1Container : DetailTabBaseContainer
    {
        #region コンストラクタ

        /// <summary>
        /// DetailCatseye2tab1Container クラスのインスタンスを初期化します。
        /// </summary>
        public DetailCatseye2tab1Container()
        {
            this.InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>お気に入りの編集開始（ダブルクリック）</summary>
        public event EventHandler StarBeginEdit;
        /// <summary>会社名の編集終了</summary>
        public event EventHandler CompanyNameEndEdit { add { this.companyNameTextBox.Leave += value; } remove { this.companyNameTextBox.Leave -= value; } }
        /// <summary>会社名読みの編集終了</summary>
        public event EventHandler CompanyNameKanaEndEdit { add { this.companyNameKanaTextBox.Leave += value; } remove { this.companyNameKanaTextBox.Leave -= value; } }
        /// <summary>氏名の編集終了</summary>
        public event EventHandler NameEndEdit { add { this.nameTextBox.Leave += value; } remove { this.nameTextBox.Leave -= value; } }
        /// <summary>氏名読みの編集終了</summary>
        public event EventHandler NameKanaEndEdit { add { this.nameKanaTextBox.Leave += value; } remove { this.nameKanaTextBox.Leave -= value; } }
        /// <summary>部署の編集終了</summary>
        public event EventHandler DepartmentEndEdit { add { this.departmentTextBox.Leave += value; } remove { this.departmentTextBox.Leave -= value; } }
        /// <summary>肩書きの編集終了</summary>
        public event EventHandler TitleEndEdit { add { this.titleTextBox.Leave += value; } remove { this.titleTextBox.Leave -= value; } }
        /// <summary>郵便番号の編集終了</summary>
        public event EventHandler ZipCode1EndEdit { add { this.zipCode1TextBox.Leave += value; } remove { this.zipCode1TextBox.Leave -= value; } }
        /// <summary>住所の編集終了</summary>
        public event EventHandler Address1EndEdit { add { this.address1TextBox.Leave += value; } remove { this.address1TextBox.Leave -= value; } }
        /// <summary>電話番号の編集終了</summary>
        public event EventHandler Tel1EndEdit { add { this.tel1TextBox.Leave += value; } remove { this.tel1TextBox.Leave -= value; } }
        /// <summary>FAX番号の編集終了</summary>
        public event EventHandler Fax1EndEdit { add { this.fax1TextBox.Leave += value; } remove { this.fax1TextBox.Leave -= value; } }
        /// <summary>URLの編集終了</summary>
        public event EventHandler Url1EndEdit { add { this.url1TextBox.Leave += value; } remove { this.url1TextBox.Leave -= value; } }
        /// <summary>Eメールの編集終了</summary>
        public event EventHandler Mail1EndEdit { add { this.mail1TextBox.Leave += value; } remove { this.mail1TextBox.Leave -= value; } }

        #endregion

        #region プロパティ

        /// <summary>お気に入りの表示（"★" のときお気に入り）</summary>
        public string StarText
        {
            get { return this.starText; }
            set
            {
                this.starText = value;
                this.starTextLabel.Image = value == "★" ? Properties.Resources.icon_star16 : Properties.Resources.icon_star16_off;
            }
        }
        private string starText = "";

        /// <summary>お気に入りを表示するか</summary>
        public bool StarVisible
        {
            get { return this.starTextLabel.Visible; }
            set { this.starTextLabel.Visible = value; this.starLabel.Visible = value; }
        }

        /// <summary>会社名</summary>
        public string CompanyNameText { get { return this.companyNameTextBox.Text; } set { this.companyNameTextBox.Text = value; } }
        /// <summary>会社名読み</summary>
        public string CompanyNameKanaText { get { return this.companyNameKanaTextBox.Text; } set { this.companyNameKanaTextBox.Text = value; } }
        /// <summary>氏名</summary>
        public string NameText { get { return this.nameTextBox.Text; } set { this.nameTextBox.Text = value; } }
        /// <summary>氏名読み</summary>
        public string NameKanaText { get { return this.nameKanaTextBox.Text; } set { this.nameKanaTextBox.Text = value; } }
        /// <summary>部署</summary>
        public string DepartmentText { get { return this.departmentTextBox.Text; } set { this.departmentTextBox.Text = value; } }
        /// <summary>肩書き</summary>
        public string TitleText { get { return this.titleTextBox.Text; } set { this.titleTextBox.Text = value; } }
        /// <summary>郵便番号</summary>
        public string ZipCode1Text { get { return this.zipCode1TextBox.Text; } set { this.zipCode1TextBox.Text = value; } }
        /// <summary>住所</summary>
        public string Address1Text { get { return this.address1TextBox.Text; } set { this.address1TextBox.Text = value; } }
        /// <summary>電話番号</summary>
        public string Tel1Text { get { return this.tel1TextBox.Text; } set { this.tel1TextBox.Text = value; } }
        /// <summary>FAX番号</summary>
        public string Fax1Text { get { return this.fax1TextBox.Text; } set { this.fax1TextBox.Text = value; } }
        /// <summary>URL</summary>
        public string Url1Text { get { return this.url1TextBox.Text; } set { this.url1TextBox.Text = value; } }
        /// <summary>Eメール</summary>
        public string Mail1Text { get { return this.mail1TextBox.Text; } set { this.mail1TextBox.Text = value; } }

        /// <summary>
        /// キーワードが何か一つでもヒットしているかどうか
        /// </summary>
        public bool IsKeywordHit
        {
            get
            {
                foreach (SLabel label in this.textLabels)
                {
                    if (label.BackColor != Color.Transparent)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region メソッド

        /// <summary>変更ハイライトの初期化</summary>
        public void ChangeColorInitialize()
        {
            foreach (SLabel label in this.textLabels)
            {
                ChangeColor(label, false);
            }
        }

        /// <summary>会社名のハイライト</summary>
        public void ChangeColorCompanyNameTextLabel(bool isChange) { ChangeColor(this.companyNameTextLabel, isChange); }
        /// <summary>会社名読みのハイライト</summary>
        public void ChangeColorCompanyNameKanaTextLabel(bool isChange) { ChangeColor(this.companyNameKanaTextLabel, isChange); }
        /// <summary>氏名のハイライト</summary>
        public void ChangeColorNameTextLabel(bool isChange) { ChangeColor(this.nameTextLabel, isChange); }
        /// <summary>氏名読みのハイライト</summary>
        public void ChangeColorNameKanaTextLabel(bool isChange) { ChangeColor(this.nameKanaTextLabel, isChange); }
        /// <summary>部署のハイライト</summary>
        public void ChangeColorDepartmentTextLabel(bool isChange) { ChangeColor(this.departmentTextLabel, isChange); }
        /// <summary>肩書きのハイライト</summary>
        public void ChangeColorTitleTextLabel(bool isChange) { ChangeColor(this.titleTextLabel, isChange); }
        /// <summary>郵便番号のハイライト</summary>
        public void ChangeColorZipCode1TextLabel(bool isChange) { ChangeColor(this.zipCode1TextLabel, isChange); }
        /// <summary>住所のハイライト</summary>
        public void ChangeColorAddress1TextLabel(bool isChange) { ChangeColor(this.address1TextLabel, isChange); }
        /// <summary>電話番号のハイライト</summary>
        public void ChangeColorTel1TextLabel(bool isChange) { ChangeColor(this.tel1TextLabel, isChange); }
        /// <summary>FAX番号のハイライト</summary>
        public void ChangeColorFax1TextLabel(bool isChange) { ChangeColor(this.fax1TextLabel, isChange); }
        /// <summary>URLのハイライト</summary>
        public void ChangeColorUrl1TextLabel(bool isChange) { ChangeColor(this.url1TextLabel, isChange); }
        /// <summary>Eメールのハイライト</summary>
        public void ChangeColorMail1TextLabel(bool isChange) { ChangeColor(this.mail1TextLabel, isChange); }

        /// <summary>
        /// 変更された（キーワードに一致した）項目をハイライトします。
        /// </summary>
        internal static void ChangeColor(SLabel label, bool isChange)
        {
            if (isChange)
            {
                label.BackColor = Color.FromArgb(32, 32, 32);
                label.ForeColor = Color.FromArgb(255, 176, 0);
            }
            else
            {
                label.BackColor = Color.Transparent;
                label.ForeColor = Color.FromArgb(40, 40, 40);
            }
        }

        /// <summary>
        /// デバイスに合わせて入力できる文字と長さを設定します。
        /// </summary>
        /// <param name="deviceId">デバイスID</param>
        public void UpdateAcceptKeys(DeviceIds deviceId)
        {
            STextBox[] texts = { this.companyNameTextBox, this.nameTextBox, this.departmentTextBox, this.titleTextBox, this.address1TextBox };
            STextBox[] kanas = { this.companyNameKanaTextBox, this.nameKanaTextBox };
            foreach (STextBox textBox in texts)
            {
                textBox.AcceptKeys = deviceId == DeviceIds.Catseye2 ? AcceptKeys.Pitrec
                    : (deviceId == DeviceIds.Catseye3 || deviceId == DeviceIds.Ocelot) ? AcceptKeys.ShiftJIS : AcceptKeys.All;
            }
            foreach (STextBox textBox in kanas)
            {
                textBox.AcceptKeys = deviceId == DeviceIds.Catseye2 ? AcceptKeys.PitrecKana : AcceptKeys.AllKana;
            }

            bool caracal = deviceId == DeviceIds.Caracal;
            this.companyNameTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.companyNameKanaTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.nameTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.nameKanaTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.departmentTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.titleTextBox.ShiftJisMaxLength = caracal ? 9999 : 48;
            this.zipCode1TextBox.ShiftJisMaxLength = caracal ? 9999 : (deviceId == DeviceIds.Catseye3 ? 9 : 20);
            this.address1TextBox.ShiftJisMaxLength = caracal ? 9999 : 200;
            this.tel1TextBox.ShiftJisMaxLength = caracal ? 9999 : 20;
            this.fax1TextBox.ShiftJisMaxLength = caracal ? 9999 : 20;
            this.url1TextBox.ShiftJisMaxLength = caracal ? 9999 : 100;
            this.mail1TextBox.ShiftJisMaxLength = caracal ? 9999 : 255;
        }

        /// <summary>表示を空にします。</summary>
        public void TextInitialize()
        {
            this.StarText = "";
            foreach (STextBox textBox in this.textBoxes)
            {
                textBox.Text = "";
            }
        }

        #endregion

        #region 編集モード

        /// <summary>テキストボックスの内容を値のラベルに写す</summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            int index = Array.IndexOf(this.textBoxes, sender);
            if (index >= 0)
            {
                this.textLabels[index].Text = this.textBoxes[index].Text;
            }
        }

        /// <summary>テキストボックスを離れたら編集を終える</summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            this.EndEditMode(sender);
        }

        /// <summary>値のラベルをダブルクリックしたら編集を始める</summary>
        private void TextLabel_DoubleClick(object sender, EventArgs e)
        {
            this.BeginEdit();
        }

        /// <summary>
        /// 編集を開始する
        /// </summary>
        protected override void BeginEditMode(object sender)
        {
            if (sender == this.starTextLabel)
            {
                if (this.StarBeginEdit != null)
                {
                    this.StarBeginEdit(this.starTextLabel, new EventArgs());
                }
                return;
            }
            int index = Array.IndexOf(this.textLabels, sender);
            if (index >= 0)
            {
                this.EditMode(index, true);
            }
        }

        /// <summary>
        /// 編集を終了する
        /// </summary>
        protected override void EndEditMode(object sender)
        {
            int index = Array.IndexOf(this.textBoxes, sender);
            if (index >= 0)
            {
                this.EditMode(index, false);
            }
        }

        /// <summary>
        /// 値のラベルとテキストボックスを切り替えます。
        /// </summary>
        private void EditMode(int index, bool editMode)
        {
            this.textBoxes[index].Visible = editMode;
            this.textLabels[index].Visible = !editMode;
            if (editMode)
            {
                this.textBoxes[index].Select();
                this.textBoxes[index].SelectAll();
            }
            else
            {
                this.textLabels[index].Focus();
            }
        }

        #endregion
    }
}
