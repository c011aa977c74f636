/*
 * Holds the display data for one category in a grouped list of name cards. This includes the
 * heading, summary, label and thumbnail texts, the grouping key, and the cards in the group. It
 * also carries an optional my-list record and flags for a separator and a dummy entry. The
 * constructor sets the private text fields to empty strings and the card list to an empty list,
 * but any setter can later replace them, including with null. The Coyote row and group names are
 * derived on each read from the sub index into CandidatesForGroupName and from the group index.
 */
using System;
using System.Collections.Generic;
namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 分類データクラスを表します。
    /// 分類方法（会社名かなの子音分類など）はインスタンス化した後、設定します。
    /// </summary>
    [Serializable]
    public class CategoryData : BaseData
    {
        #region 定数

        /// <summary>
        /// 団体分類のグループ名候補
        /// </summary>
        public const string CandidatesForGroupName = "？ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん";

        #endregion

        #region フィールド

        /// <summary>
        /// 表示名（見出しに表示する文字）
        /// </summary>
        private string displayName;

        /// <summary>
        /// サマリー用文字
        /// </summary>
        private string summaryText;

        /// <summary>
        /// グルーピングキー
        /// </summary>
        private string groupingKey;

        /// <summary>
        /// ラベル表示用文字
        /// </summary>
        private string labelText;

        /// <summary>
        /// 名刺データリスト
        /// </summary>
        private List<NameCardData> nameCardList;

        /// <summary>
        /// サムネイル用文字
        /// </summary>
        private string thumbnailText;

        /// <summary>
        /// マイリスト情報
        /// </summary>
        private GroupMasterData mylistData;

        /// <summary>
        /// セパレータ表示を行うフラグ
        /// </summary>
        private bool showSeparator;

        /// <summary>
        /// ダミーフラグ
        /// </summary>
        private bool isDummy;

        #endregion

        #region プロパティ

        /// <summary>
        /// 見出しに表示する文字
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// サマリー用文字
        /// </summary>
        public string SummaryText
        {
            get { return summaryText; }
            set { summaryText = value; }
        }

        /// <summary>
        /// グルーピングキー
        /// </summary>
        public string GroupingKey
        {
            get { return groupingKey; }
            set { groupingKey = value; }
        }

        /// <summary>
        /// ラベル表示用文字
        /// </summary>
        public string LabelText
        {
            get { return labelText; }
            set { labelText = value; }
        }

        /// <summary>
        /// 名刺データリスト
        /// </summary>
        public List<NameCardData> NameCardList
        {
            // The getter returns the list itself, so callers that add or remove cards change this
            // category's contents directly.
            get { return nameCardList; }
            // The setter accepts null, which is why Count checks for null before reading the list.
            set { nameCardList = value; }
        }

        /// <summary>
        /// 名刺データ数
        /// </summary>
        public int Count
        {
            get
            {
                // A null list counts as zero cards, so Count does not throw even after
                // NameCardList has been set to null.
                if (nameCardList == null)
                {
                    return 0;
                }

                return nameCardList.Count;
            }
        }

        /// <summary>
        /// サムネイル用文字
        /// </summary>
        public string ThumbnailText
        {
            get { return thumbnailText; }
            set { thumbnailText = value; }
        }

        /// <summary>
        /// サムネイルに表示する名刺データ
        /// </summary>
        public NameCardData ThumbnailNameCardData { get; set; }

        /// <summary>
        /// マイリスト情報
        /// </summary>
        public GroupMasterData MyListData
        {
            get { return mylistData; }
            set { mylistData = value; }
        }

        /// <summary>
        /// セパレータ表示を行うフラグ
        /// </summary>
        public bool ShowSeparator
        {
            get { return showSeparator; }
            set { showSeparator = value; }
        }

        /// <summary>
        /// ダミーフラグ
        /// </summary>
        public bool IsDummy
        {
            get { return isDummy; }
            set { isDummy = value; }
        }

        /// <summary>
        /// コヨーテ表示時の掲載情報（Row）
        /// </summary>
        public int CoyoteRowIndex { get; set; }

        /// <summary>
        /// コヨーテ表示時の掲載情報（SubIndex）
        /// </summary>
        public int CoyoteSubIndex { get; set; }

        /// <summary>
        /// コヨーテ表示時の掲載情報（GroupIndex）
        /// </summary>
        public int CoyoteGroupIndex { get; set; }

        /// <summary>
        /// コヨーテ表示時の掲載情報（Row）の名称
        /// </summary>
        public string CoyoteRowName
        {
            get
            {
                // The sub index must point inside CandidatesForGroupName, which has 73 characters:
                // one question mark, A to Z and 46 kana. A negative or too large index yields an
                // empty string instead of an IndexOutOfRangeException.
                if ((CoyoteSubIndex < 0) || (CandidatesForGroupName.Length <= CoyoteSubIndex))
                {
                    return string.Empty;
                }

                // Example: CoyoteSubIndex 0, its default, gives "？", and 1 gives "A".
                return CandidatesForGroupName[CoyoteSubIndex].ToString();
            }
        }

        /// <summary>
        /// コヨーテ表示時の掲載情報（Row - Group）の名称
        /// </summary>
        public string CoyoteRowGroupName
        {
            get
            {
                // This uses the same range check as CoyoteRowName, and a negative group index also
                // yields an empty string; a group index of zero is accepted.
                if ((CoyoteSubIndex < 0) || (CandidatesForGroupName.Length <= CoyoteSubIndex) || (CoyoteGroupIndex < 0))
                {
                    return string.Empty;
                }

                // Example: CoyoteSubIndex 1 and CoyoteGroupIndex 3 give "A - 3", and with both at
                // their default of zero the result is "？ - 0".
                return string.Format("{0} - {1}", CandidatesForGroupName[CoyoteSubIndex], CoyoteGroupIndex);
            }
        }

        /// <summary>
        /// カテゴリ分類対象の会社名。団体分類時「かんたんタッチ」のリスト切替にて利用。
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// カテゴリ分類対象の会社名のフリガナ。団体分類時「かんたんタッチ」のリスト切替にて利用。
        /// </summary>
        public string CompanyNameKana { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryData() : base()
        {
            // Texts start empty rather than null so display code can use them without null checks.
            // ThumbnailNameCardData, CompanyName and CompanyNameKana stay null, and the three
            // Coyote indexes stay at zero.
            this.displayName = string.Empty;
            this.groupingKey = string.Empty;
            this.labelText = string.Empty;
            // Each instance gets its own empty list, so cards added to one category do not show up
            // in another.
            this.nameCardList = new List<NameCardData>();
            this.showSeparator = false;
            this.summaryText = string.Empty;
            this.mylistData = null;
            this.thumbnailText = string.Empty;
            this.isDummy = false;

            // Serialization writes the same fields that this constructor sets, so a deserialized
            // copy keeps whatever values were in use, including nulls.
            return;
        }
        #endregion
    }
}
