namespace LansaNo.Briterel.Common.Forms.Library
{
    /// <summary>
    /// ライブラリのプロパティ（ストック数・名刺の総数・サイズ・作成日時）を表示し、
    /// データ保存先（名前は保存先のフォルダー名）を変更してもらうポップアップです。
    /// 名前と保存先の入力は、継承元の EditLibraryPopup と同じです。
    /// </summary>
    public partial class LibraryPropertyPopup : EditLibraryPopup
    {
        #region フィールド

        private int stockCount;
        private int totalNameCardCount;
        private long fileSize;

        #endregion

        #region プロパティ

        /// <summary>
        /// ストック数を取得・設定します。
        /// </summary>
        public int StockCount
        {
            get { return this.stockCount; }
            set
            {
                this.stockCount = value;
                this.displayStockCountLabel.Text = value.ToString("#,0");
            }
        }

        /// <summary>
        /// 名刺の総数を取得・設定します。
        /// </summary>
        public int TotalNameCardCount
        {
            get { return this.totalNameCardCount; }
            set
            {
                this.totalNameCardCount = value;
                this.displayNameCardCountLabel.Text = value.ToString("#,0") + " 枚";
            }
        }

        /// <summary>
        /// ライブラリのサイズ（バイト）を取得・設定します。
        /// </summary>
        public long FileSize
        {
            get { return this.fileSize; }
            set
            {
                this.fileSize = value;
                decimal length = value;
                if (length < 1024)
                {
                    this.displaySizeLabel.Text = length.ToString("#,0") + " B";
                }
                else if (length < 1048576)
                {
                    this.displaySizeLabel.Text = (length / 1024).ToString("#,0.0") + " KB";
                }
                else if (length < 1073741824)
                {
                    this.displaySizeLabel.Text = (length / 1048576).ToString("#,0.0") + " MB";
                }
                else
                {
                    this.displaySizeLabel.Text = (length / 1073741824).ToString("#,0.0") + " GB";
                }
            }
        }

        /// <summary>
        /// 作成日時（表示用の文字列）を取得・設定します。
        /// </summary>
        public string CreationTime
        {
            get { return this.displayCreationTimeLabel.Text; }
            set { this.displayCreationTimeLabel.Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LibraryPropertyPopup()
        {
            InitializeComponent();
        }

        #endregion
    }
}
