/*
 * Stores and checks the password kept in the settings database's common-settings record, updates
 * or deletes boxes, and checks name-card records before they are saved. The stored value is a
 * digest from EncoderUtil.Md5Encorder: of the serial number alone when no password is set, or of
 * the serial number followed by the password. PasswordCheck, Auth and UpdatePassword must
 * therefore build it the same way. DeleteBox removes the box row, refreshes the box settings and
 * order, closes the box if it is the one being edited, then deletes its five database files. The
 * two constraint checks normalise character widths on a clone of each record and call the base
 * checks only when every record passes.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing.Imaging;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// Catseye2名刺データベース管理クラスの拡張クラス
	/// パスワード・ボックス管理・入力チェック処理
	/// </summary>
	public partial class Catseye2NameCardDatabaseModel
	{

        /// <summary>
        /// パスワード変更済み
        /// </summary>
        /// <returns></returns>
        public override bool PasswordCheck
        {
            // Returns true once a password has been set. With no password the stored digest equals
            // the digest of the serial number alone, which is what UpdatePassword writes for an
            // empty password, so a match yields false. A missing ComSet record makes ReadPassword
            // throw instead of returning a result.
            get
            {
                string dbPassword = ReadPassword();
                string serial = SerialNumber;
                string passdbPassword = EncoderUtil.Md5Encorder(serial);
                if (passdbPassword == dbPassword)
                {
					return false;
                }
				return true;
            }
        }

        /// <summary>
        /// リムーバブルメディアから登録しているパスワードを読み込む
        /// </summary>
        /// <returns></returns>
        public string ReadPassword()
        {
            // Open is called first so comSetDao has a connection to the settings database. A
            // missing record raises BriterelException with DatabaseError rather than returning
            // null.
            Open();
            Catseye2SerialPasswordData serialPassswordData = comSetDao.GetSerialPasswardData();
            if (serialPassswordData == null)
			{
                throw new BriterelException(BriterelErrorCode.DatabaseError, "ComSet レコード未登録");
			}
            return serialPassswordData.Password;
        }

        /// <summary>
        /// パスワード認証
        /// </summary>
        /// <param name="password"></param>
        public override bool Auth(string password)
        {
            string serial = SerialNumber;
            string passdbPassword;
            string dbPassword = ReadPassword();
			
            // The digest covers the serial number followed by the password, the same concatenation
            // UpdatePassword stores; for serial S and password abc it is the digest of Sabc. A
            // null or empty password concatenates as nothing and gives the digest of S alone,
            // which matches while no password is set.
            passdbPassword = EncoderUtil.Md5Encorder(serial + password);

			if (passdbPassword == dbPassword)
			{
				return true;
			}
			return false;
        }

        // パスワード更新
        /// <param name="password"></param>
        public override void UpdatePassword(string password)
        {
            // usePassword is stored with the digest: 0 with the serial-only digest for a null or
            // empty password, 1 with the serial-plus-password digest otherwise.
            int usePassword;
            string retPassword;

            // パスワードの有無
            if (string.IsNullOrEmpty(password))
            {
                usePassword = 0;
                retPassword = EncoderUtil.Md5Encorder(SerialNumber);
            }
            else
            {
                usePassword = 1;
                retPassword = EncoderUtil.Md5Encorder(SerialNumber + password);
            }

            // パスワードの更新
            Open();
			// Open must come before the update so that comSetDao is connected.
			comSetDao.UpdatePassword(usePassword, retPassword);
        }

		// フォルダの削除処理
		/// <param name="boxData"></param>
		public override void DeleteBox(Catseye2BoxData boxData)
		{
			// フォルダ設定テーブルの更新
			folSetDao.Delete(boxData.BoxId);
			// 編集中の設定を更新する
			UpdateBoxPrimarySetting();
			// 表示順序を再設計
			UpdateBoxDisplayOrder();

			// 削除対象のフォルダが編集中の場合、NameCardDBを閉じる
			if (BoxId == boxData.BoxId)
			{
				// Closing happens before RemoveNameCardDatabase, so the box being edited no longer
				// has its database open when its files are deleted. BoxId is set to -1 so it no
				// longer matches the deleted box's id.
				CloseNameCardDatabase();
				BoxId = -1;
			}
			// フォルダのDBの削除
			RemoveNameCardDatabase(SerialNumber, boxData.BoxId);
		}

		/// <summary>
		/// Deletes the five files a box uses in RootPath, named serial_boxId_DB1.db through DB5.db,
		/// the same names CreateBoxDatabase makes. For serial S and box 3 it checks S_3_DB1.db up
		/// to S_3_DB5.db. Files that do not exist are skipped, so a partly created box can still be
		/// removed.
		/// </summary>
		private void RemoveNameCardDatabase(string serialNumber, int boxId)
		{
			for (int i = 1; i <= 5; i++)
			{
				string mnDB = string.Format("{0}_{1}_DB{2}.db", serialNumber, boxId, i);
				string mnPath = Path.Combine(this.RootPath, mnDB);

				// ファイルの削除
				if (File.Exists(mnPath))
				{
					File.Delete(mnPath);
				}
			}
		}
 
		// フォルダの更新処理
		/// <param name="boxData"></param>
		public override void UpdateBox(Catseye2BoxData boxData)
		{
			// Open connects folSetDao before the box row is rewritten from boxData.
			Open();
			// フォルダ設定テーブルの更新
			folSetDao.Update(boxData);
		}

        /// <summary>
        /// 文字数チェック
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public override bool CheckConstraintsStringLength(List<NameCardData> list)
        {
            // 半角を全角へ限定文字のチェック
            foreach (NameCardData data in list)
            {
                // Each record is cloned and the width conversions are assigned to the clone, so
                // lengths are measured on the normalised text while the list's records are not
                // reassigned. If Clone returned something other than a NameCardData, newData would
                // be null and the next line would throw.
                NameCardData newData = data.Clone() as NameCardData;
                newData.CompanyName = StringUtility.ConvertToFullWidth(newData.CompanyName);
                newData.CompanyNameKana = StringUtility.ConvertToFullWidth(newData.CompanyNameKana);
                newData.Name = StringUtility.ConvertToFullWidth(newData.Name);
                newData.NameKana = StringUtility.ConvertToFullWidth(newData.NameKana);
                newData.Department = StringUtility.ConvertToFullWidth(newData.Department);
                newData.Title = StringUtility.ConvertToFullWidth(newData.Title);
                newData.Address1 = StringUtility.ConvertToFullWidth(newData.Address1);
                newData.Address2 = StringUtility.ConvertToFullWidth(newData.Address2);
                newData.Memo = StringUtility.ConvertToFullWidth(newData.Memo);
                newData.ZipCode1 = StringUtility.ConvertToHalfWidth(newData.ZipCode1);
                newData.ZipCode2 = StringUtility.ConvertToHalfWidth(newData.ZipCode2);
                newData.Tel1 = StringUtility.ConvertToHalfWidth(newData.Tel1);
                newData.Tel2 = StringUtility.ConvertToHalfWidth(newData.Tel2);
                newData.Tel3 = StringUtility.ConvertToHalfWidth(newData.Tel3);
                newData.Fax1 = StringUtility.ConvertToHalfWidth(newData.Fax1);
                newData.Fax2 = StringUtility.ConvertToHalfWidth(newData.Fax2);
                newData.Fax3 = StringUtility.ConvertToHalfWidth(newData.Fax3);
                newData.Mail1 = StringUtility.ConvertToHalfWidth(newData.Mail1);
                newData.Mail2 = StringUtility.ConvertToHalfWidth(newData.Mail2);
                newData.Url1 = StringUtility.ConvertToHalfWidth(newData.Url1);
                newData.Url2 = StringUtility.ConvertToHalfWidth(newData.Url2);
                // Limits after conversion are 24 for company name, name, their kana readings,
                // department and title; 100 for each address and URL; 200 for the memo; 20 for
                // zip, telephone and fax parts; and 255 for mail. The first field over its limit
                // returns false for the whole list, and later records are not examined.
                if (StringUtility.Length(newData.CompanyName) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.CompanyNameKana) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Name) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.NameKana) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Department) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Title) > 24)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Address1) > 100)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Address2) > 100)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Memo) > 200)
                {
                    return false;
                }
                if (StringUtility.Length(newData.ZipCode1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.ZipCode2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Tel1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Tel2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Tel3) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Fax1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Fax2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Fax3) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Mail1) > 255)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Mail2) > 255)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Url1) > 100)
                {
                    return false;
                }
                if (StringUtility.Length(newData.Url2) > 100)
                {
                    return false;
                }
            }
            // Reached only when every record passes, including an empty list. The base class then
            // checks the list as passed in, not the converted clones.
            return base.CheckConstraintsStringLength(list);
        }

        /// <summary>
        /// 文字種チェック
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public override bool CheckConstraintsCharacterKind(List<NameCardData> list)
        {
            // 半角を全角へ限定文字のチェック
            foreach (NameCardData data in list)
            {
                // Applies the same width normalisation as the length check, so both checks judge
                // the same form of each field.
                NameCardData newData = data.Clone() as NameCardData;
                newData.CompanyName = StringUtility.ConvertToFullWidth(newData.CompanyName);
                newData.CompanyNameKana = StringUtility.ConvertToFullWidth(newData.CompanyNameKana);
                newData.Name = StringUtility.ConvertToFullWidth(newData.Name);
                newData.NameKana = StringUtility.ConvertToFullWidth(newData.NameKana);
                newData.Department = StringUtility.ConvertToFullWidth(newData.Department);
                newData.Title = StringUtility.ConvertToFullWidth(newData.Title);
                newData.Address1 = StringUtility.ConvertToFullWidth(newData.Address1);
                newData.Address2 = StringUtility.ConvertToFullWidth(newData.Address2);
                newData.Memo = StringUtility.ConvertToFullWidth(newData.Memo);
                newData.ZipCode1 = StringUtility.ConvertToHalfWidth(newData.ZipCode1);
                newData.ZipCode2 = StringUtility.ConvertToHalfWidth(newData.ZipCode2);
                newData.Tel1 = StringUtility.ConvertToHalfWidth(newData.Tel1);
                newData.Tel2 = StringUtility.ConvertToHalfWidth(newData.Tel2);
                newData.Tel3 = StringUtility.ConvertToHalfWidth(newData.Tel3);
                newData.Fax1 = StringUtility.ConvertToHalfWidth(newData.Fax1);
                newData.Fax2 = StringUtility.ConvertToHalfWidth(newData.Fax2);
                newData.Fax3 = StringUtility.ConvertToHalfWidth(newData.Fax3);
                newData.Mail1 = StringUtility.ConvertToHalfWidth(newData.Mail1);
                newData.Mail2 = StringUtility.ConvertToHalfWidth(newData.Mail2);
                newData.Url1 = StringUtility.ConvertToHalfWidth(newData.Url1);
                newData.Url2 = StringUtility.ConvertToHalfWidth(newData.Url2);
                // Full-width fields are checked with IsAcceptText, the two kana readings with
                // IsAcceptTextKana, and the half-width contact fields with IsAsciiText. The first
                // failure returns false for the whole list.
                if (!StringUtility.IsAcceptText(newData.CompanyName))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptTextKana(newData.CompanyNameKana))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Name))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptTextKana(newData.NameKana))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Department))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Title))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Address1))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Address2))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptText(newData.Memo))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.ZipCode1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.ZipCode2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Tel1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Tel2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Tel3))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Fax1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Fax2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Fax3))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Mail1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Mail2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Url1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(newData.Url2))
                {
                    return false;
                }
            }
            // Reached only when every record passes, the empty list included.
            return base.CheckConstraintsCharacterKind(list);
        }

	}
}
