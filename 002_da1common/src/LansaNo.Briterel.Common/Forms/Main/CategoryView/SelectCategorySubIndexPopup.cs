using System;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// 名刺をカテゴリの間へ移すときに、移し先の小インデックスを選ぶポップアップです。
    /// FromSubIndex 以上 ToSubIndex 未満（ToSubIndex が負のときは最後まで）の小インデックスを並べます。
    /// 英語モードでは、かなの小インデックスは並べません。
    /// </summary>
    public partial class SelectCategorySubIndexPopup : BaseDialog
    {
        #region 定数

        /// <summary>英語モードで使う小インデックスの最大値</summary>
        private const int EnglishMaxSubIndex = 26;

        #endregion

        #region フィールド

        /// <summary>一覧の先頭の小インデックス</summary>
        private int firstIndex;

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器の言語モードを取得・設定します。
        /// </summary>
        public LanguageMode LanguageMode { get; set; }

        /// <summary>
        /// 選べる小インデックスの先頭を取得・設定します（負のときは最初から）。
        /// </summary>
        public int FromSubIndex { get; set; }

        /// <summary>
        /// 選べる小インデックスの終わり（この値は含まない）を取得・設定します（負のときは最後まで）。
        /// </summary>
        public int ToSubIndex { get; set; }

        /// <summary>
        /// 選ばれた小インデックスを取得します（選ばれていないときは -1）。
        /// </summary>
        public int SelectedSubIndex
        {
            get
            {
                int selected = this.indexListBox.SelectedIndex;
                return selected < 0 ? -1 : this.firstIndex + selected;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCategorySubIndexPopup()
        {
            InitializeComponent();
            this.FromSubIndex = -1;
            this.ToSubIndex = -1;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 表示時に、選べる小インデックスを一覧に並べます。
        /// </summary>
        private void SelectCategorySubIndexPopup_Load(object sender, EventArgs e)
        {
            string names = NameCardData.CoyoteSubIndexNames;
            int last = this.LanguageMode == LanguageMode.English ? EnglishMaxSubIndex : names.Length - 1;
            if (this.ToSubIndex >= 0)
            {
                last = Math.Min(last, this.ToSubIndex - 1);
            }
            this.firstIndex = Math.Max(this.FromSubIndex, 0);
            for (int index = this.firstIndex; index <= last; index++)
            {
                this.indexListBox.Items.Add(names[index].ToString());
            }
        }

        /// <summary>
        /// 小インデックスが選ばれているときだけ OK ボタンを有効にします。
        /// </summary>
        private void indexListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.indexListBox.SelectedIndex >= 0;
        }

        /// <summary>
        /// ダブルクリックした小インデックスで決定します。
        /// </summary>
        private void indexListBox_DoubleClick(object sender, EventArgs e)
        {
            if (this.indexListBox.SelectedIndex >= 0)
            {
                this.okButton.PerformClick();
            }
        }

        #endregion
    }
}
