using System;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// 名刺をカテゴリの間へ移すときに、移し先のインデックス（行）を選ぶポップアップです。
    /// FromRowIndex 以上 ToRowIndex 未満（ToRowIndex が負のときは最後まで）のインデックス（行）を並べます。
    /// 英語モードでは、かなのインデックス（行）は並べません。
    /// </summary>
    public partial class SelectCategoryRowIndexPopup : BaseDialog
    {
        #region 定数

        /// <summary>英語モードで使うインデックス（行）の最大値</summary>
        private const int EnglishMaxRowIndex = 26;

        #endregion

        #region フィールド

        /// <summary>一覧の先頭のインデックス（行）</summary>
        private int firstIndex;

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器の言語モードを取得・設定します。
        /// </summary>
        public LanguageMode LanguageMode { get; set; }

        /// <summary>
        /// 選べるインデックス（行）の先頭を取得・設定します（負のときは最初から）。
        /// </summary>
        public int FromRowIndex { get; set; }

        /// <summary>
        /// 選べるインデックス（行）の終わり（この値は含まない）を取得・設定します（負のときは最後まで）。
        /// </summary>
        public int ToRowIndex { get; set; }

        /// <summary>
        /// 選ばれたインデックス（行）を取得します（選ばれていないときは -1）。
        /// </summary>
        public int SelectedRowIndex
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
        public SelectCategoryRowIndexPopup()
        {
            InitializeComponent();
            this.FromRowIndex = -1;
            this.ToRowIndex = -1;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 表示時に、選べるインデックス（行）を一覧に並べます。
        /// </summary>
        private void SelectCategoryRowIndexPopup_Load(object sender, EventArgs e)
        {
            string names = NameCardData.CoyoteRowNames;
            int last = this.LanguageMode == LanguageMode.English ? EnglishMaxRowIndex : names.Length - 1;
            if (this.ToRowIndex >= 0)
            {
                last = Math.Min(last, this.ToRowIndex - 1);
            }
            this.firstIndex = Math.Max(this.FromRowIndex, 0);
            for (int index = this.firstIndex; index <= last; index++)
            {
                this.indexListBox.Items.Add(names[index].ToString());
            }
        }

        /// <summary>
        /// インデックス（行）が選ばれているときだけ OK ボタンを有効にします。
        /// </summary>
        private void indexListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.indexListBox.SelectedIndex >= 0;
        }

        /// <summary>
        /// ダブルクリックしたインデックス（行）で決定します。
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
