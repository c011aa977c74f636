/*
 * Writes each name card record as one vCard 2.1 text block, encoded as Shift_JIS with CRLF line
 * endings. OnWrite builds the whole card in a StringBuilder from BEGIN to END and adds a property
 * only when its source fields are non-empty. It then splits the text back into lines and passes
 * each one through WriteRow, which a derived writer can override. Any front image is rotated to
 * its stored angle and embedded as folded Base64. The image is disposed when OnWrite ends, even if
 * building the card fails. The protected constructor lets a derived writer choose a different
 * encoding.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

using LansaNo.Briterel.Common.Util;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export.VCard {
    public class ExportVCard21Writer : ExportFileWriter {
        public ExportVCard21Writer(NameCardDatabaseModel nameCardmodel, string fileName)
            : base(nameCardmodel, fileName, "Shift_JIS") {
        }

        /// <summary>
        /// 文字コードを指定して初期化します（vCard 3.0 のライター用）。
        /// </summary>
        protected ExportVCard21Writer(NameCardDatabaseModel nameCardmodel, string fileName, string encoding)
            : base(nameCardmodel, fileName, encoding) {
        }

        protected override void Open(FileMode fileMode) {
            base.Open(fileMode);

            // The line separator is set after base.Open, so every WriteLine in WriteRow ends rows
            // with CRLF instead of the platform default.
            streamWriter.NewLine = "\r\n";
        }

        /// <summary>
        /// Nothing is written before the cards, because each card is a complete BEGIN/END block;
        /// the count is not used.
        /// </summary>
        public override void OnWriteHeader(int count) {
        }

        public override void OnWrite(NameCardData data) {
            StringBuilder buf = new System.Text.StringBuilder();

            Image image = null;
            try {
                // The image is fetched inside the try so the finally block disposes it whether or
                // not the card text is built.
                image = nameCardModel.GetFrontImageOrg(data);
                if (image != null) {
                    // Only exact angles of 90, 180 and 270 rotate the image, in place. Any other
                    // value, including 0, leaves the image as it is stored.
                    if (data.FrontImageAngle == 90) {
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    } else if (data.FrontImageAngle == 180) {
                        image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    } else if (data.FrontImageAngle == 270) {
                        image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                }

                buf.AppendLine("BEGIN:VCARD");
                buf.AppendLine("VERSION:2.1");
                if (!String.IsNullOrEmpty(data.Name)) {
                    // The whole name goes into N unsplit and with no semicolons, so it fills only
                    // the first component; FN repeats it.
                    buf.AppendLine("N;CHARSET=shift_jis:" + data.Name);
                    buf.AppendLine("FN;CHARSET=shift_jis:" + data.Name);
                }
                if (!String.IsNullOrEmpty(data.NameKana)) {
                    buf.AppendLine("X-MS-N-YOMI;CHARSET=shift_jis:" + data.NameKana);
                    // The full reading goes into the last-name phonetic field with an empty
                    // first-name field. SOUND puts the reading in its first component followed by
                    // four empty ones, e.g. "ヤマダ;;;;".
                    buf.AppendLine("X-PHONETIC-FIRST-NAME:");
                    buf.AppendLine("X-PHONETIC-LAST-NAME:" + data.NameKana);
                    buf.AppendLine("SOUND;X-IRMC-N;CHARSET=shift_jis:" + data.NameKana + ";;;;");
                }
                if (!String.IsNullOrEmpty(data.CompanyName)) {
                    if (!String.IsNullOrEmpty(data.Department)) {
                        // ORG components are separated by a semicolon, company first and then
                        // department, e.g. "A社;営業部".
                        buf.AppendLine("ORG;CHARSET=shift_jis:" + data.CompanyName + ";" + data.Department);
                    } else {
                        buf.AppendLine("ORG;CHARSET=shift_jis:" + data.CompanyName);
                    }
                }
                if (!String.IsNullOrEmpty(data.CompanyNameKana)) {
                    buf.AppendLine("X-MS-ORG-YOMI;CHARSET=shift_jis:" + data.CompanyNameKana);
                }
                if (!String.IsNullOrEmpty(data.Title)) {
                    buf.AppendLine("TITLE;CHARSET=shift_jis:" + data.Title);
                }
                if (!String.IsNullOrEmpty(data.Memo)) {
                    // CRLF is turned into LF first, so it becomes one escape rather than two. Lone
                    // CR is then turned into LF, and each LF becomes a literal backslash-n, which
                    // keeps a multi-line memo on one vCard line.
                    buf.AppendLine("NOTE;CHARSET=shift_jis:" + data.Memo.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\\n"));
                }
                if (!String.IsNullOrEmpty(data.Tel1)) {
                    buf.AppendLine("TEL;WORK;VOICE:" + data.Tel1);
                }
                if (!String.IsNullOrEmpty(data.Tel2)) {
                    buf.AppendLine("TEL;WORK;VOICE:" + data.Tel2);
                }
                if (!String.IsNullOrEmpty(data.Tel3)) {
                    buf.AppendLine("TEL;WORK;VOICE:" + data.Tel3);
                }
                if (!String.IsNullOrEmpty(data.Fax1)) {
                    buf.AppendLine("TEL;WORK;FAX:" + data.Fax1);
                }
                if (!String.IsNullOrEmpty(data.Fax2)) {
                    buf.AppendLine("TEL;WORK;FAX:" + data.Fax2);
                }
                if (!String.IsNullOrEmpty(data.Fax3)) {
                    buf.AppendLine("TEL;WORK;FAX:" + data.Fax3);
                }
                if (!String.IsNullOrEmpty(data.Address1) || !String.IsNullOrEmpty(data.ZipCode1)) {
                    // The address fills the third (street) component and the zip fills the sixth
                    // (postal code) component. The card gets this line if either field is present,
                    // and the first address is marked PREF.
                    buf.AppendLine("ADR;WORK;PREF;CHARSET=shift_jis:;;" + data.Address1 + ";;;" + data.ZipCode1);
                }
                if (!String.IsNullOrEmpty(data.Address2) || !String.IsNullOrEmpty(data.ZipCode2)) {
                    buf.AppendLine("ADR;WORK;CHARSET=shift_jis:;;" + data.Address2 + ";;;" + data.ZipCode2);
                }
                if (!String.IsNullOrEmpty(data.Mail1)) {
                    buf.AppendLine("EMAIL;PREF;INTERNET:" + data.Mail1);
                }
                if (!String.IsNullOrEmpty(data.Mail2)) {
                    buf.AppendLine("EMAIL;INTERNET:" + data.Mail2);
                }
                if (!String.IsNullOrEmpty(data.Url1)) {
                    buf.AppendLine("URL:" + data.Url1);
                }
                if (!String.IsNullOrEmpty(data.Url2)) {
                    buf.AppendLine("URL:" + data.Url2);
                }
                if (image != null) {
                    byte[] bData = ImageUtility.ToBinary(image);
                    string strData = Convert.ToBase64String(bData);
                    buf.AppendLine("PHOTO;TYPE=JPEG;ENCODING=BASE64:");
                    // The Base64 text is folded into chunks of at most 72 characters, each
                    // prefixed with a space to mark a continuation line. For example, 150
                    // characters become lines of 72, 72 and 6.
                    while (strData.Length > 0) {
                        if (strData.Length <= 72) {
                            buf.AppendLine(" " + strData);
                            strData = "";
                        } else {
                            string subData = strData.Substring(0, 72);
                            buf.AppendLine(" " + subData);
                            strData = strData.Substring(72);
                        }
                    }
                    // A blank line ends the folded photo value before the next property.
                    buf.AppendLine("");
                }
                string mylist = data.MyListString;
                if (!String.IsNullOrEmpty(mylist)) {
                    // My-list entries separated by colons become comma-separated CATEGORIES.
                    buf.AppendLine("CATEGORIES;CHARSET=shift_jis:" + mylist.Replace(":", ","));
                }
                if (!String.IsNullOrEmpty(data.CreateTime)) {
                    // Date and time are reformatted separately from the same CreateTime and joined
                    // as yyyyMMddTHHmmss followed by Z.
                    string date = DateUtil.ChangeFormat(data.CreateTime, "yyyyMMdd");
                    string time = DateUtil.ChangeFormat(data.CreateTime, "HHmmss");
                    buf.AppendLine("REV:" + date + "T" + time + "Z");
                }
                buf.AppendLine("END:VCARD");

                String s = buf.ToString();
                // Reading the text back line by line sends each row through WriteRow separately,
                // including the empty row after the photo.
                using (StringReader reader = new StringReader(s)) {
                    String row;
                    while ((row = reader.ReadLine()) != null) {
                        WriteRow(row);
                    }
                }
            } finally {
                if (image != null) {
                    image.Dispose();
                    image = null;
                }
            }
        }

        /// <summary>
        /// vCard の1行を書き込みます。
        /// </summary>
        /// <param name="row">vCard 2.1 の行</param>
        protected virtual void WriteRow(String row) {
            streamWriter.WriteLine(row);
        }
    }
}
