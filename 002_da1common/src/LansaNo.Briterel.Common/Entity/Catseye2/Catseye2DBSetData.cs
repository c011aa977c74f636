/*
 * Pairs a serial number with a digital hash ID, both held as strings and both starting empty.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    public class Catseye2DBSetData
    {
        /// <summary>
        /// シリアル番号
        /// </summary>
        string serialNum;

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber
        {
            // Exposed as SerialNumber, backed by the field serialNum.
            get { return serialNum; }
            set { serialNum = value; }
        }

        /// <summary>
        /// デジタルハッシュＩＤ
        /// </summary>
        string hashId;

        /// <summary>
        /// デジタルハッシュＩＤ
        /// </summary>
        public string HashId
        {
            get { return hashId; }
            set { hashId = value; }
        }

        /// <summary>
        /// デフォルトのコンストラクター
        /// </summary>
        public Catseye2DBSetData()
        {
            // Both values start as empty strings rather than null.
            serialNum = string.Empty;
            hashId = string.Empty;
        }
    }
}
