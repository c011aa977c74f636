/*
 * Holds one Caracal auto-save settings record and converts it to and from a single tab-separated
 * line. ToString writes eleven fields in a fixed order and the string constructor reads them back
 * by index, so the two must keep that order. The order is: serial, edited flag, auto-save flag,
 * data kind as an integer, target ID, target sub-ID, auto-start, confirm-image, OCR, PC-soft
 * start-up, then the Caracal serial.
 */
using System;
using System.Text;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// カラカルの自動保存設定情報
    /// 
    /// 1レコード
    /// </summary>
    [Serializable]
    public class CaracalAutoSaveSettingsData
    {
        #region プロパティ

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// カラカルのシリアル番号
        /// </summary>
        public string SerialNumberForCaracal { get; set; }

        /// <summary>
        /// 編集済みフラグ
        /// </summary>
        public bool Edited { get; set; }

        /// <summary>
        /// 自動保存実行フラグ
        /// </summary>
        public bool IsExecuteAutoSave { get; set; }

        /// <summary>
        /// 格納先データ種類
        /// </summary>
        public DataKind SaveTargetDataKind { get; set; }

        /// <summary>
        /// 格納先データベースID
        /// </summary>
        public string SaveTargetID { get; set; }

        /// <summary>
        /// 格納先データベースサブID
        /// </summary>
        public string SaveTargetSubID { get; set; }

        /// <summary>
        /// Caracal 本体読み取り後、Briterelを自動起動する
        /// </summary>
        public bool IsAutoStart { get; set; }

        /// <summary>
        /// 一旦データ編集画面で確認を行う
        /// </summary>
        public bool IsConfirmImage { get; set; }

        /// <summary>
        /// 取り込み時に文字認識を実行する
        /// </summary>
        public bool IsExecuteOcr { get; set; }

        /// <summary>
        /// PCソフトの起動状態を維持する
        /// </summary>
        public bool IsPcSoftStartUp { get; set; }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CaracalAutoSaveSettingsData()
        {
            SerialNumber = string.Empty;
            Edited = false;
            IsExecuteAutoSave = false;
            SaveTargetDataKind = DataKind.Unknown;
            SaveTargetID = string.Empty;
            SaveTargetSubID = string.Empty;
            // Only auto-start and OCR default to true. Every string starts empty and the data kind
            // starts as Unknown.
            IsAutoStart = true;
            IsConfirmImage = false;
            IsExecuteOcr = true;
            IsPcSoftStartUp = false;
            SerialNumberForCaracal = string.Empty;
        }

        /// <summary>
        /// 文字列からインスタンス化
        /// </summary>
        /// <param name="settings"></param>
        public CaracalAutoSaveSettingsData(string settings)
        {
            // No field may contain a tab, since that would shift every later index. A line with
            // fewer than ten fields throws IndexOutOfRangeException, and a malformed bool or
            // integer makes Parse throw FormatException.
            string[] split = settings.Split('\t');

            this.SerialNumber = split[0];
            // bool.Parse accepts the "True" and "False" text that ToString writes, and ignores
            // case.
            this.Edited = bool.Parse(split[1]);
            this.IsExecuteAutoSave = bool.Parse(split[2]);
            // The data kind is stored as its integer value and cast back without checking that the
            // number names a DataKind member.
            this.SaveTargetDataKind = (DataKind)int.Parse(split[3]);
            this.SaveTargetID = split[4];
            this.SaveTargetSubID = split[5];
            this.IsAutoStart = bool.Parse(split[6]);
            this.IsConfirmImage = bool.Parse(split[7]);
            this.IsExecuteOcr = bool.Parse(split[8]);
            this.IsPcSoftStartUp = bool.Parse(split[9]);
            // The Caracal serial is null both for a line with only ten fields and for a line whose
            // eleventh field is empty.
            if (10 >= split.Length || split[10] == string.Empty)
            {
                this.SerialNumberForCaracal = null;
            }
            else
            {
                this.SerialNumberForCaracal = split[10];
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// テキスト形式で返す
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            ret.Append(SerialNumber);
            ret.Append('\t');
            // Appending a bool writes "True" or "False".
            ret.Append(Edited);
            ret.Append('\t');
            ret.Append(IsExecuteAutoSave);
            ret.Append('\t');
            ret.Append((int)SaveTargetDataKind);
            ret.Append('\t');
            ret.Append(SaveTargetID);
            ret.Append('\t');
            ret.Append(SaveTargetSubID);
            ret.Append('\t');
            ret.Append(IsAutoStart);
            ret.Append('\t');
            ret.Append(IsConfirmImage);
            ret.Append('\t');
            ret.Append(IsExecuteOcr);
            ret.Append('\t');
            ret.Append(IsPcSoftStartUp);
            ret.Append('\t');
            // A null value is written as an empty field, which the parser reads back as null. The
            // default empty string therefore also comes back as null after a round trip.
            if (this.SerialNumberForCaracal == null)
            {
                ret.Append(string.Empty);
            }
            else
            {
                ret.Append(this.SerialNumberForCaracal);
            }

            // The line always ends with the eleventh field, so a null or empty Caracal serial
            // leaves a trailing tab.
            return ret.ToString();
        }
        #endregion
    }
}
