/*
 * Builds the request that asks the device for a name card image. The two-argument constructor
 * stores a retrieval method and an index on top of the default CC/17 setup. ToBinary writes the
 * header and then both values as 2-byte fields, a fixed 4-byte payload.
 */
using System;
using System.Linq;
using LansaNo.Briterel.Common.Constants.Caracal;
using LansaNo.Briterel.Common.Constants;


namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 名刺画像取得指示クラス。
    /// </summary>
    public class CC17GetNameCardImageRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 取得方法
        /// </summary>
        int getMethod;

        /// <summary>
        /// 取得する名刺の認識世代順インデックス
        /// </summary>
        int index;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC17GetNameCardImageRequestTelegram()
        {
            CommandId = "CC";
            CommandNumber = "17";
            // Equals the two 2-byte fields that ToBinary writes. ToBinary sizes its buffer as
            // HEADER_SIZE + DataSize, so a change to the payload layout needs a matching change
            // here.
            DataSize = 4;
        }

        /// <summary>
        /// パスデータのインスタンスを生成する。
        /// </summary>
        /// <param name="getMethod"></param>
        /// <param name="index"></param>
        public CC17GetNameCardImageRequestTelegram(int getMethod, int index)
            : this()
        {
            // Chaining to the default constructor sets the command identity and DataSize before
            // the two values are stored.
            this.getMethod = getMethod;
            this.index = index;
        }

        #region メソッド

        /// <summary>
        /// パスデータをバイナリデータに変換する。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBinary()
        {
            int pos = 0;
            byte[] binaryTelegram = new byte[HEADER_SIZE + this.DataSize];
            // SetHeader returns the offset just past the header, where the payload begins.
            pos = SetHeader(binaryTelegram);

            // 取得方法と取得する名刺の認識世代順インデックス
            SetInt32(this.GetMethod, binaryTelegram, pos, 2); pos += 2;
            // The index sits 2 bytes after the method, at header end + 2.
            SetInt32(this.Index, binaryTelegram, pos, 2); pos += 2;

            return binaryTelegram;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 取得方法
        /// </summary>
        public int GetMethod
        {
            get { return getMethod; }
            set { getMethod = value; }
        }

        /// <summary>
        /// 要求インデックス番号
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        #endregion
    }
}
