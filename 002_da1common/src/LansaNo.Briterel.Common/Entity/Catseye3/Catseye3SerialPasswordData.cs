/*
 * Holds one device entry: serial number, password, password mark, selection flag and firmware
 * version. Entries are ordered by serial number and copied shallowly. The setters only store
 * values and never call OnDataChanged, so DataChanged handlers are not told about changes made
 * through them.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
    /// <summary>
    /// Catseye3シリアルパスワード管理データ
    /// </summary>
    public class Catseye3SerialPasswordData : Catseye3DataBase
    {
        #region フィールド

        private string serialNumber;

        private string password;

        private int passwordMark;

        private bool isSelected;

        private string firmwareVersion;

        #endregion

        #region プロパティ

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        /// <summary>
        /// パスワードマーク
        /// </summary>
        public int PasswordMark
        {
            get { return this.passwordMark; }
            set { this.passwordMark = value; }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.isSelected = value; }
        }

        /// <summary>
        /// ファームウェアバージョン
        /// </summary>
        public string FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set { this.firmwareVersion = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye3SerialPasswordData()
        {
            // Strings start empty rather than null, so a newly built object already has a serial
            // number that CompareTo can compare.
            this.serialNumber = string.Empty;
            this.password = string.Empty;
            this.passwordMark = 0;
            this.isSelected = false;
            this.firmwareVersion = string.Empty;
        }



        #endregion

        #region 関数

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>-1：引数のオブジェクトが自身に等しいか、前に囲うかの順序の基準に照らして近い
        ///           0：引数のオブジェクトは自身の位置を変更しない
        ///          +1：引数のオブジェクトが自身より後に来る</returns>
        public override int CompareTo(object obj)
        {
            // An argument of any other type, or null, returns -1, which places this object before
            // it.
            Catseye3SerialPasswordData item = obj as Catseye3SerialPasswordData;
            if(item == null)
            {
                // 不正オブジェクトエラー
                return -1;
            }

            // Only the serial number decides the order, compared with string.CompareTo. For
            // example, "A100" against "B001" gives a negative result, and equal serials give 0
            // whatever the passwords or flags.
            int resultSerialNumber = this.serialNumber.CompareTo(item.SerialNumber);
            if(resultSerialNumber != 0)
            {
                return resultSerialNumber;
            }

            return 0;
        }

        /// <summary>
        /// データのコピーを生成
        /// </summary>
        /// <returns><br />コピー元のデータと同じ内容のデータオブジェクト<br />
        /// オブジェクトが参照型の場合、コピー元と参照している場所が同じ</returns>
        public override object Clone()
        {
            // MemberwiseClone makes a shallow copy. The strings are shared, but strings cannot
            // change in place, so this does not link the two objects. Handlers attached to
            // DataChanged on the original are carried over to the copy.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
