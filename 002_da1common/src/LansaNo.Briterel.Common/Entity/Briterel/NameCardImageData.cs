/*
 * Holds one name-card image row as a mutable entity with an ID string, an image kind and the image
 * bytes. Each property reads or writes its field directly without checks, and the constructor
 * starts every field non-null.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 名刺イメージテーブルのデータを格納するEntityです。
    /// </summary>
    public class NameCardImageData : BaseData
    {
        #region 属性
        #region 名刺ID
        /// <summary>
        /// 名刺ID
        /// </summary>
        private string nameCardId;
        #endregion

        #region イメージ区分
        /// <summary>
        /// イメージ区分 0=表、1=裏
        /// </summary>
        private int imageKind;
        #endregion

        #region イメージ
        /// <summary>
        /// イメージ
        /// </summary>
        private byte[] imageBinary;
        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// 名刺IDへのプロパティ
        /// </summary>
        /// <value>名刺ID</value>
        public string NameCardId
        {
            get { return this.nameCardId; }
            // Stored as given, so a null assigned here is returned later in place of the
            // constructor's empty string.
            set { this.nameCardId = value; }
        }

        /// <summary>
        /// イメージ区分へのプロパティ
        /// </summary>
        /// <value>イメージ区分 0 = 表、1 = 裏</value>
        public int ImageKind
        {
            get { return this.imageKind; }
            // Any int is accepted; nothing here limits the value to 0 or 1 as the summary
            // describes.
            set { this.imageKind = value; }
        }

        /// <summary>
        /// イメージへのプロパティ
        /// </summary>
        /// <value>イメージ</value>
        public byte[] ImageBinary
        {
            // Returns the stored array itself, so a caller's edits to its elements change this
            // object.
            get { return this.imageBinary; }
            set { this.imageBinary = value; }
        }
        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NameCardImageData()
            : base()
        {
            // 属性初期化
            this.nameCardId = string.Empty;
            this.imageKind = 0;
            // A zero-length array rather than null lets readers take Length safely until a setter
            // replaces it.
            this.imageBinary = new byte[0];
        }
        #endregion
        #endregion
    }
}
