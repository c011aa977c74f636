using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細ビューの「マイ名刺」タブ（マイ名刺設定、マイ名刺番号、送信対象）です。
    /// </summary>
    public class DetailCatseye2tab4Container : DetailTabBaseContainer
    {
        #region コントロール

        private SLabel myCardLabel, myCardTextLabel;
        private SLabel displayOrderLabel, displayOrderTextLabel;
        private SLabel sendTargetLabel, sendTargetTextLabel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// DetailCatseye2tab4Container クラスのインスタンスを初期化します。
        /// </summary>
        public DetailCatseye2tab4Container()
        {
            this.SuspendLayout();
            this.myCardLabel = DetailCatseye2tab1Container.CreateCaption("マイ名刺設定", 2);
            this.myCardTextLabel = DetailCatseye2tab1Container.CreateTextLabel("myCardTextLabel", 2);
            this.displayOrderLabel = DetailCatseye2tab1Container.CreateCaption("マイ名刺番号", 22);
            this.displayOrderTextLabel = DetailCatseye2tab1Container.CreateTextLabel("displayOrderTextLabel", 22);
            this.sendTargetLabel = DetailCatseye2tab1Container.CreateCaption("送信対象", 42);
            this.sendTargetTextLabel = DetailCatseye2tab1Container.CreateTextLabel("sendTargetTextLabel", 42);
            this.myCardTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            this.sendTargetTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            this.Controls.AddRange(new Control[] { this.myCardTextLabel, this.myCardLabel, this.displayOrderTextLabel,
                this.displayOrderLabel, this.sendTargetTextLabel, this.sendTargetLabel });
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Name = "DetailCatseye2tab4Container";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new Size(277, 67);
            this.ResumeLayout(false);
        }

        #endregion

        #region イベント

        /// <summary>マイ名刺設定の編集開始（ダブルクリック）</summary>
        public event EventHandler MyCardBeginEdit;

        /// <summary>送信対象の編集開始（ダブルクリック）</summary>
        public event EventHandler SendTargetBeginEdit;

        #endregion

        #region プロパティ

        /// <summary>マイ名刺設定</summary>
        public string MyCardText { get { return this.myCardTextLabel.Text; } set { this.myCardTextLabel.Text = value; } }
        /// <summary>マイ名刺番号</summary>
        public string DisplayOrderText { get { return this.displayOrderTextLabel.Text; } set { this.displayOrderTextLabel.Text = value; } }
        /// <summary>送信対象</summary>
        public string SendTargetText { get { return this.sendTargetTextLabel.Text; } set { this.sendTargetTextLabel.Text = value; } }

        /// <summary>
        /// キーワードが何か一つでもヒットしているかどうか
        /// </summary>
        public bool IsKeywordHit
        {
            get { return this.myCardTextLabel.BackColor != Color.Transparent || this.displayOrderTextLabel.BackColor != Color.Transparent; }
        }

        #endregion

        #region メソッド

        /// <summary>変更ハイライトの初期化</summary>
        public void ChangeColorInitialize()
        {
            this.ChangeColorMyCardTextLabel(false);
            this.ChangeColorDisplayOrderTextLable(false);
        }

        /// <summary>マイ名刺設定のハイライト</summary>
        public void ChangeColorMyCardTextLabel(bool isChange) { DetailCatseye2tab1Container.ChangeColor(this.myCardTextLabel, isChange); }

        /// <summary>マイ名刺番号のハイライト</summary>
        public void ChangeColorDisplayOrderTextLable(bool isChange) { DetailCatseye2tab1Container.ChangeColor(this.displayOrderTextLabel, isChange); }

        /// <summary>表示を空にします。</summary>
        public void TextInitialize()
        {
            this.MyCardText = "";
            this.DisplayOrderText = "";
            this.SendTargetText = "";
        }

        /// <summary>値のラベルをダブルクリックしたら編集を始める</summary>
        private void TextLabel_DoubleClick(object sender, EventArgs e)
        {
            this.BeginEdit();
        }

        /// <summary>
        /// 編集を開始する（マイ名刺設定と送信対象は切り替えのみ）
        /// </summary>
        protected override void BeginEditMode(object sender)
        {
            EventHandler handler = sender == this.myCardTextLabel ? this.MyCardBeginEdit
                : sender == this.sendTargetTextLabel ? this.SendTargetBeginEdit : null;
            if (handler != null)
            {
                handler(sender, new EventArgs());
            }
        }

        #endregion
    }
}
