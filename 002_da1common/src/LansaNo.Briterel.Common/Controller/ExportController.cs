using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Ionic.Zip;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Export;
using LansaNo.Briterel.Common.Dao.Export.Csv;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Ocelot;
using LansaNo.Briterel.Common.Dao.Export.Excel;
using LansaNo.Briterel.Common.Dao.Export.VCard;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Export;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 名刺データの書き出しを行うコントローラ
    /// </summary>
    public class ExportController : BaseController
    {
        /// <summary>
        /// ExportControllerオブジェクトを生成する
        /// </summary>
        /// <param name="owner">親画面</param>
        public ExportController(IWin32Window owner) : base(owner)
        {
        }

        /// <summary>
        /// 書き出す形式とファイルを選び、名刺データを書き出す
        /// </summary>
        /// <param name="model">名刺データベースのモデル</param>
        /// <param name="name">既定のファイル名</param>
        /// <returns>処理結果</returns>
        public ProcessResult ExportFile(NameCardDatabaseModel model, string name)
        {
            try
            {
                using (SelectExportFileFormatPopup popup = new SelectExportFileFormatPopup(name))
                {
                    if (popup.ShowDialog(this.owner) != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }

                    ExportFileWriter writer = this.CreateWriter(model, popup.ExportFileType, popup.ExportFilePath);
                    if (writer == null)
                    {
                        MessagePopup.WarnUnsupportedFileFormat(this.owner);
                        return ProcessResult.Fail;
                    }

                    using (writer)
                    using (ProgressPopup progressPopup = new ProgressPopup())
                    {
                        progressPopup.SummaryMessage = "名刺データを書き出し中．．．";
                        progressPopup.BackgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                        {
                            writer.Write(model.GetNameCardList());
                        };
                        progressPopup.ShowDialog(this.owner);
                        if (progressPopup.Error != null)
                        {
                            throw new Exception("名刺データの書き出しに失敗", progressPopup.Error);
                        }
                    }
                    MessagePopup.InfoCompleteDataExport(this.owner);
                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// 形式と機種に合った書き出しクラスを生成する（対応していない形式はnull）
        /// </summary>
        private ExportFileWriter CreateWriter(NameCardDatabaseModel model, FileType fileType, string filePath)
        {
            if (fileType == FileType.VCard21)
            {
                return new ExportVCard21Writer(model, filePath);
            }
            if (fileType == FileType.VCard30)
            {
                return new ExportVCard30Writer(model, filePath);
            }
            if (fileType == FileType.Csv || fileType == FileType.GmailCsv || fileType == FileType.YahooMailCsv
                || fileType == FileType.OutlookCsv || fileType == FileType.WinAddressBookCsv || fileType == FileType.YmfpCsv)
            {
                return new ExportCsvWriter(model, filePath, fileType);
            }
            if (fileType != FileType.Xls && fileType != FileType.Xlsx)
            {
                return null;
            }
            switch (model.DeviceId)
            {
                case DeviceIds.Catseye:
                    return new CatseyeExportExcelWriter(model, filePath);
                case DeviceIds.Catseye2:
                    return new Catseye2ExportExcelWriter(model, filePath);
                case DeviceIds.Catseye3:
                    return new Catseye3ExportExcelWriter(model, filePath);
                case DeviceIds.Coyote:
                    return new CoyoteExportExcelWriter(model, filePath);
                default:
                    return new CaracalExportExcelWriter(model, filePath);
            }
        }

        #region DMSファイル

        /// <summary>
        /// モバイルストックの名刺データをDA-1モバイル向けのDMSファイルに書き出す（分割件数を超える場合は「名前(番号).dms」に分けて書き出す）
        /// </summary>
        /// <param name="model">モバイルストックの名刺データベースのモデル</param>
        /// <param name="filePath">書き出すDMSファイルのパス</param>
        /// <param name="password">パスワード（なしの場合は空）</param>
        /// <returns>処理結果</returns>
        public ProcessResult ExportDmsFile(OcelotNameCardDatabaseModel model, string filePath, string password)
        {
            try
            {
                using (ProgressPopup progressPopup = new ProgressPopup())
                {
                    progressPopup.SummaryMessage = "DMSファイルを書き出し中";
                    progressPopup.BackgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                    {
                        BackgroundWorker worker = sender as BackgroundWorker;
                        List<NameCardData> list = model.GetNameCardList();
                        int devideCount = CommonSettings.GetDmsDevideCount();
                        for (int start = 0, number = 1; start < list.Count || start == 0; start += devideCount, number++)
                        {
                            string path = filePath;
                            if (list.Count > devideCount)
                            {
                                path = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + String.Format("({0})", number) + ".dms");
                            }
                            this.WriteDmsFile(model, list.GetRange(start, Math.Min(devideCount, list.Count - start)), path, password);
                            worker.ReportProgress(Math.Min(100, (start + devideCount) * 100 / Math.Max(1, list.Count)));
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    };
                    progressPopup.ShowDialog(this.owner);
                    if (progressPopup.Error != null)
                    {
                        throw new Exception("DMSファイルの書き出しに失敗", progressPopup.Error);
                    }
                    if (progressPopup.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                MessagePopup.InfoCompleteDataExport(this.owner);
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// 名刺の一覧を1つのDMSファイルに書き出す（root フォルダの JSON と images フォルダの画像を、取り込みと同じパスワードの zip にする）
        /// </summary>
        private void WriteDmsFile(OcelotNameCardDatabaseModel model, List<NameCardData> list, string filePath, string password)
        {
            string tempFolderPath = Path.Combine(Path.GetTempPath(), "DA-1", Path.GetRandomFileName());
            string rootDirPath = Path.Combine(tempFolderPath, "root");
            string imageDirPath = Path.Combine(rootDirPath, "images");
            Directory.CreateDirectory(imageDirPath);
            try
            {
                OcelotCardList cardList = new OcelotCardList { Items = new List<OcelotCardData>() };
                foreach (NameCardData data in list)
                {
                    OcelotCardData card = new OcelotCardData
                    {
                        NameCardId = data.NameCardId, PartNumber = model.PartNumber,
                        CompanyName = data.CompanyName, CompanyNameKana = data.CompanyNameKana, Name = data.Name, NameKana = data.NameKana,
                        Address1 = data.Address1, Address2 = data.Address2, ZipCode1 = data.ZipCode1, ZipCode2 = data.ZipCode2,
                        Mail1 = data.Mail1, Mail2 = data.Mail2, Tel1 = data.Tel1, Tel2 = data.Tel2, Tel3 = data.Tel3,
                        Fax1 = data.Fax1, Fax2 = data.Fax2, Fax3 = data.Fax3, Url1 = data.Url1, Url2 = data.Url2,
                        Department = data.Department, Title = data.Title, StarFlag = data.Star ? 1 : 0,
                        CreateTime = data.CreateTime, UpdateTime = data.UpdateTime, ContactTime = data.ContactTime,
                        CoyoteRowIndex = data.CoyoteSubIndex, CoyoteGroupIndex = data.CoyoteGroupIndex, CoyoteNameCardIndex = data.CoyoteNameCardIndex,
                        CoyoteStarIndex = data.CoyoteStarIndex, CoyoteCreateTimeIndex = data.CoyoteCreateDateIndex,
                        FrontImageAngle = data.FrontImageAngle, BackImageAngle = data.BackImageAngle, Memo = data.Memo,
                        FrontImageFileName = SaveDmsImage(model.GetFrontImageOrg(data), imageDirPath, data.NameCardId + "_front.jpg"),
                        BackImageFileName = data.HasBackImage ? SaveDmsImage(model.GetBackImageOrg(data), imageDirPath, data.NameCardId + "_back.jpg") : string.Empty,
                        FreeHandMemoFileName = string.Empty,
                    };
                    FreeHandMemoData memo = data.HasFreeHandMemo ? model.GetFreeHandMemoData(data) : null;
                    if (memo != null)
                    {
                        card.FreeHandMemoFileName = SaveDmsImage(model.GetFreeHandMemoImage(data), imageDirPath, data.NameCardId + "_memo.jpg");
                        card.FreeHandMemoBackgroundMode = memo.BackgroundMode;
                        File.WriteAllBytes(Path.Combine(imageDirPath, data.NameCardId + "_memo.dat"), memo.BinaryData);
                    }
                    cardList.Items.Add(card);
                }

                OcelotBookmarkList bookmarkList = new OcelotBookmarkList { Items = new List<OcelotBookmarkData>() };
                foreach (GroupMasterData group in model.GetGroupMasterList(GroupKind.Bookmark))
                {
                    bookmarkList.Items.Add(new OcelotBookmarkData
                    {
                        BookmarkId = bookmarkList.Items.Count + 1, BookmarkName = group.GroupName, DisplayOrder = group.DisplayOrder,
                        ColorCodeHexString = group.ColorCodeHexString,
                        RelationList = list.FindAll(d => d.BookmarkList.Exists(g => g.GroupName == group.GroupName))
                            .ConvertAll(d => new OcelotBookmarkRelationData { NameCardId = d.NameCardId }),
                    });
                }

                OcelotMylistList mylistList = new OcelotMylistList { Items = new List<OcelotMylistData>() };
                foreach (GroupMasterData group in model.GetGroupMasterList(GroupKind.MyList))
                {
                    mylistList.Items.Add(new OcelotMylistData
                    {
                        MylistId = mylistList.Items.Count + 1, MylistName = group.GroupName, DisplayOrder = group.DisplayOrder,
                        ColorCodeHexString = group.ColorCodeHexString,
                        RelationList = list.FindAll(d => d.MylistList.Exists(g => g.GroupName == group.GroupName))
                            .ConvertAll(d => new OcelotMylistRelationData { NameCardId = d.NameCardId }),
                    });
                }

                WriteJson(Path.Combine(rootDirPath, "bookmarks.json"), bookmarkList);
                WriteJson(Path.Combine(rootDirPath, "mylists.json"), mylistList);
                WriteJson(Path.Combine(rootDirPath, "namecards.json"), cardList);

                // パスワードは取り込みと同じく、入力したパスワードとzipファイルの先頭2バイト（PK）を16進にしたもののMD5
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = EncoderUtil.Md5Encorder(password + "504b");
                    zip.AddDirectory(rootDirPath, "root");
                    zip.Save(filePath);
                }
            }
            finally
            {
                Directory.Delete(tempFolderPath, true);
            }
        }

        /// <summary>
        /// 画像をJPEGで保存する（画像がなければ保存しない）
        /// </summary>
        /// <returns>保存したファイル名（画像がなければ空）</returns>
        private static string SaveDmsImage(Image image, string folderPath, string fileName)
        {
            if (image == null)
            {
                return string.Empty;
            }
            using (image)
            {
                image.Save(Path.Combine(folderPath, fileName), ImageFormat.Jpeg);
            }
            return fileName;
        }

        /// <summary>
        /// JSONファイルを書き出す
        /// </summary>
        private static void WriteJson(string path, object value)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new DataContractJsonSerializer(value.GetType()).WriteObject(fs, value);
            }
        }

        #endregion
    }
}
