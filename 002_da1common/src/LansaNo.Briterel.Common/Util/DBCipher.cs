using System;
using System.Security.Cryptography;
using System.Text;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// 名刺データベースに保存する名刺情報と画像を暗号化・復号化するクラスです。
    /// </summary>
    /// <remarks>
    /// シード（シリアル番号）のMD5を鍵とし、文字項目はUTF-8を鍵でXORしてBase64に、
    /// 画像は先頭から ImageEncryptLength バイトを鍵でXORします。
    /// </remarks>
    public class DBCipher
    {
        #region フィールド

        /// <summary>鍵</summary>
        private readonly byte[] key;

        /// <summary>画像の暗号化するバイト数</summary>
        private int imageEncryptLength = 1024;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 暗号/復号化用シードを指定してインスタンスを生成します。
        /// </summary>
        /// <param name="seed">暗号/復号化用シード（シリアル番号）</param>
        public DBCipher(string seed)
        {
            using (MD5 md5 = MD5.Create())
            {
                this.key = md5.ComputeHash(Encoding.UTF8.GetBytes(seed ?? string.Empty));
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 画像の先頭から暗号化するバイト数を取得または設定します。
        /// </summary>
        public int ImageEncryptLength
        {
            get { return this.imageEncryptLength; }
            set { this.imageEncryptLength = value; }
        }

        #endregion

        #region 名刺情報

        /// <summary>名刺情報の文字項目を暗号化した複製を返します。</summary>
        public NameCardData EncryptNameCardData(NameCardData data)
        {
            return Convert(data, EncryptText);
        }

        /// <summary>名刺情報の文字項目を復号化した複製を返します。</summary>
        public NameCardData DecryptNameCardData(NameCardData data)
        {
            return Convert(data, DecryptText);
        }

        /// <summary>Catseye2の名刺情報の文字項目を暗号化した複製を返します。</summary>
        public Catseye2NameCardData EncryptNameCardData(Catseye2NameCardData data)
        {
            return Convert(data, EncryptText);
        }

        /// <summary>Catseye2の名刺情報の文字項目を復号化した複製を返します。</summary>
        public Catseye2NameCardData DecryptNameCardData(Catseye2NameCardData data)
        {
            return Convert(data, DecryptText);
        }

        /// <summary>
        /// 名刺情報の複製の文字項目を変換します。
        /// </summary>
        private static NameCardData Convert(NameCardData data, Func<string, string> convert)
        {
            NameCardData result = (NameCardData)data.Clone();
            result.CompanyName = convert(data.CompanyName);
            result.CompanyNameKana = convert(data.CompanyNameKana);
            result.Name = convert(data.Name);
            result.NameKana = convert(data.NameKana);
            result.Department = convert(data.Department);
            result.Title = convert(data.Title);
            result.ZipCode1 = convert(data.ZipCode1);
            result.ZipCode2 = convert(data.ZipCode2);
            result.Address1 = convert(data.Address1);
            result.Address2 = convert(data.Address2);
            result.Tel1 = convert(data.Tel1);
            result.Tel2 = convert(data.Tel2);
            result.Tel3 = convert(data.Tel3);
            result.Fax1 = convert(data.Fax1);
            result.Fax2 = convert(data.Fax2);
            result.Fax3 = convert(data.Fax3);
            result.Url1 = convert(data.Url1);
            result.Url2 = convert(data.Url2);
            result.Mail1 = convert(data.Mail1);
            result.Mail2 = convert(data.Mail2);
            result.Memo = convert(data.Memo);
            return result;
        }

        /// <summary>
        /// Catseye2の名刺情報の複製の文字項目を変換します。
        /// </summary>
        private static Catseye2NameCardData Convert(Catseye2NameCardData data, Func<string, string> convert)
        {
            Catseye2NameCardData result = (Catseye2NameCardData)data.Clone();
            result.CompanyName = convert(data.CompanyName);
            result.CompanyNameKana = convert(data.CompanyNameKana);
            result.Name = convert(data.Name);
            result.NameKana = convert(data.NameKana);
            result.Department = convert(data.Department);
            result.Title = convert(data.Title);
            result.PostalCode1 = convert(data.PostalCode1);
            result.PostalCode2 = convert(data.PostalCode2);
            result.Address1 = convert(data.Address1);
            result.Address2 = convert(data.Address2);
            result.Phone1 = convert(data.Phone1);
            result.Phone2 = convert(data.Phone2);
            result.Phone3 = convert(data.Phone3);
            result.Fax1 = convert(data.Fax1);
            result.Fax2 = convert(data.Fax2);
            result.Fax3 = convert(data.Fax3);
            result.Url1 = convert(data.Url1);
            result.Url2 = convert(data.Url2);
            result.Mail1 = convert(data.Mail1);
            result.Mail2 = convert(data.Mail2);
            result.Memo = convert(data.Memo);
            return result;
        }

        /// <summary>
        /// 文字列を暗号化します（空文字・nullはそのまま）。
        /// </summary>
        private string EncryptText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return System.Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text), int.MaxValue));
        }

        /// <summary>
        /// 文字列を復号化します（空文字・nullはそのまま）。
        /// </summary>
        private string DecryptText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return Encoding.UTF8.GetString(Xor(System.Convert.FromBase64String(text), int.MaxValue));
        }

        #endregion

        #region 画像

        /// <summary>画像を暗号化した複製を返します。</summary>
        public byte[] EncryptImage(byte[] image)
        {
            return Xor(image, this.imageEncryptLength);
        }

        /// <summary>画像を復号化した複製を返します。</summary>
        public byte[] DecryptImage(byte[] image)
        {
            return Xor(image, this.imageEncryptLength);
        }

        #endregion

        /// <summary>
        /// 先頭から指定バイト数を鍵でXORした複製を返します。
        /// </summary>
        private byte[] Xor(byte[] bytes, int length)
        {
            if (bytes == null)
            {
                return null;
            }
            byte[] result = (byte[])bytes.Clone();
            for (int i = 0; i < result.Length && i < length; i++)
            {
                result[i] ^= this.key[i % this.key.Length];
            }
            return result;
        }
    }
}
