/*
 * Runs two maintenance jobs over a folder of SQLite card databases, each on a ProgressPopup
 * background worker. Optimize first runs Cleanup, then applies BaseDao.Vacuum and BaseDao.ReIndex
 * to each root-level "<serial>_*.db" file and to budb/budb.db. Cleanup runs three scans in turn:
 * box data files, continuous-shooting image files, and backup files. Each scan compares file names
 * on disk with the box or backup records and opens suspect databases for an integrity check,
 * adding CleanupFileData entries that carry the files, their size and a reason kind. After the
 * worker ends, the entries are shown in a confirmation popup, and the checked ones are deleted;
 * for missing or malformed data the matching records are also removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    public class DatabaseController : BaseController
    {
        /// <summary>
        /// owner is handed to BaseController and is then read as this.owner, the parent window for
        /// every dialog and message this class shows.
        /// </summary>
        public DatabaseController(IWin32Window owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Returns Fail when the root folder or serial number is missing, or when any step throws
        /// (the error is also shown to the user). Returns Cancel when the user declines the
        /// question, cancels cleanup or cancels the progress dialog, and Success otherwise. silent
        /// skips only the opening question; the cleanup dialogs and the completion message still
        /// appear.
        /// </summary>
        public ProcessResult Optimize(NameCardDatabaseModel nameCardModel, bool silent)
        {
            try
            {
                string folderPath = nameCardModel.RootPath;
                // Directory.Exists also returns false for null, so both checks together guard the
                // Directory.GetFiles call below, which would throw on a missing folder.
                if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
                {
                    Logger.Error($"フォルダパス未指定　もしくは　フォルダが存在しない　folderPath={folderPath}");
                    return ProcessResult.Fail;
                }

                string serialNumber = nameCardModel.SerialNumber;
                // The serial number is the prefix in the search pattern below, so it is required
                // before any file is listed.
                if (string.IsNullOrEmpty(serialNumber))
                {
                    Logger.Error("シリアル番号がnull");
                    return ProcessResult.Fail;
                }

                // 確認ダイアログ
                if (!silent && MessagePopup.QuestionConfirmDatabaseOptimize(this.owner) != SDialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                // おかたづけ
                if (Cleanup(nameCardModel) == ProcessResult.Cancel)
                {
                    // おかたづけでキャンセルされた場合は、データベースの整理も中断
                    return ProcessResult.Cancel;
                }

                // データベースの整理
                List<FileInfo> files = new List<FileInfo>();
                // Only the top folder is searched. With serial "S1", a file such as "S1_5_DB1.db"
                // matches, while the same name in a subfolder does not.
                string[] enDataDbFiles = Directory.GetFiles(folderPath, $"{serialNumber}_*.db", SearchOption.TopDirectoryOnly);
                foreach (string file in enDataDbFiles)
                {
                    files.Add(new FileInfo(file));
                }
                // budb.db is added even when it does not exist; the worker skips files whose
                // Exists is false, so a missing one adds neither size nor an error.
                files.Add(new FileInfo(Path.Combine(Path.Combine(folderPath, "budb"), "budb.db")));

                ProgressPopup dialog = new ProgressPopup();
                // The handler unpacks Argument by index, so the single list placed at index 0 here
                // must stay at arguments[0] there.
                dialog.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoOptimize);
                dialog.SummaryMessage = "データベースを整理しています。";
                dialog.Argument = new object[] { files };
                dialog.ShowDialog(this.owner);

                // Error is checked before Cancelled. A worker exception is wrapped as the inner
                // exception and reaches the catch below, which logs it, shows it and returns Fail.
                if (dialog.Error != null)
                {
                    throw new Exception("データベースの整理に失敗", dialog.Error);
                }
                if (dialog.Cancelled)
                {
                    return ProcessResult.Cancel;
                }

                MessagePopup.InfoCompleteDatabaseOptimize(this.owner);
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                Logger.Error("データベースの最適化に失敗", e);
                MessagePopup.ErrorRaiseException(this.owner, e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Progress is weighted by bytes, not by file count. Each file reports the share of bytes
        /// finished before it, so with a 30 MB and a 70 MB file the reports are 0% and then 30%. A
        /// failure on one file is logged and the loop moves on. Cancellation is seen only between
        /// files.
        /// </summary>
        private void BackgroundWorker_DoOptimize(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            var arguments = e.Argument as object[];
            List<FileInfo> files = arguments[0] as List<FileInfo>;

            // Only existing files are summed, matching the Exists test in the loop, so the bytes
            // counted there add up to this total.
            long totalFileSize = 0;
            foreach (FileInfo file in files)
            {
                if (file.Exists)
                {
                    totalFileSize += file.Length;
                }
            }

            decimal percentage;

            int i = 0;
            long stackedFileSize = 0;

            foreach (FileInfo file in files)
            {
                i++;

                // The cast to decimal comes before the multiplication by 100, so a large byte
                // count is not multiplied in long arithmetic.
                percentage = (decimal)stackedFileSize * 100 / totalFileSize;
                worker.ReportProgress((int)percentage, $"{files.Count}件中{i}件目を処理中...");

                try
                {
                    if (file.Exists)
                    {
                        // The size is added before the work on the file, so the next iteration's
                        // percentage already includes this file.
                        stackedFileSize += file.Length;

                        // VACUUM and REINDEX both write, so the connection is opened with Read
                        // Only=False; the file path is quoted so that spaces in it do not split
                        // the connection string.
                        string connectionString = "Data Source=\"" + file.FullName + "\";Read Only=False;Default Timeout=10;";

                        using (IDbConnection connection = DbConnectionFactory.GetDbConnection(connectionString))
                        {
                            connection.Open();
                            BaseDao.Vacuum(connection);

                            // The same percentage is reported again between the two steps, this
                            // time with no message text.
                            worker.ReportProgress((int)percentage);

                            BaseDao.ReIndex(connection);
                        }
                    }
                }
                catch (Exception sub)
                {
                    Logger.Error("データベースの最適化中に例外発生", sub);
                }

                // A cancel request does not interrupt a running VACUUM. It is honoured after the
                // current file finishes, and e.Cancel makes the dialog report Cancelled.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The worker fills cleanupFileList in place, and this method reads the same list after the
        /// dialog closes. Returns Success even when nothing was found or the user declined
        /// deletion. Returns Fail on an exception after logging it, without showing a message.
        /// </summary>
        public ProcessResult Cleanup(NameCardDatabaseModel nameCardModel)
        {
            try
            {
                List<CleanupFileData> cleanupFileList = new List<CleanupFileData>();

                ProgressPopup dialog = new ProgressPopup();
                dialog.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoCleanup);
                dialog.SummaryMessage = "ファイルの欠落・破損を検査しています。";
                // The order nameCardModel, cleanupFileList must match the indexes read in
                // BackgroundWorker_DoCleanup.
                dialog.Argument = new object[] { nameCardModel, cleanupFileList };
                dialog.ShowDialog(this.owner);

                if (dialog.Error != null)
                {
                    throw new Exception("おかたづけに失敗", dialog.Error);
                }
                // On cancel, entries already collected are dropped; nothing is shown or deleted.
                if (dialog.Cancelled)
                {
                    return ProcessResult.Cancel;
                }

                // おかたづけ対象が存在する場合は、確認画面を表示する
                if (cleanupFileList.Count > 0 && ShowConfirmDelete(cleanupFileList) == DialogResult.OK)
                {
                    // おかたづけ対象を削除する
                    DoDelete(cleanupFileList, nameCardModel.RootPath);
                }

                // Returning Success lets Optimize go on to compact the databases after any
                // deletion.
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                Logger.Error("おかたづけ失敗", e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Runs the three scans in a fixed order, and each one appends to the shared list. After
        /// each scan a pending cancel sets e.Cancel and skips the rest. The box scan reports
        /// progress in the 0–50 range and the backup scan in the 50–100 range, while the picture
        /// scan reports none.
        /// </summary>
        private void BackgroundWorker_DoCleanup(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            var arguments = e.Argument as object[];
            NameCardDatabaseModel nameCardModel = arguments[0] as NameCardDatabaseModel;
            List<CleanupFileData> cleanupFileList = arguments[1] as List<CleanupFileData>;

            // The serial number and box list come from the model as they stood when Cleanup was
            // called; the scans only read them.
            string serialNumber = nameCardModel.SerialNumber;
            List<Catseye2BoxData> boxList = nameCardModel.BoxList;

            cleanupFileList.AddRange(this.SearchCleanupNameCardFile(serialNumber, nameCardModel.RootPath, boxList, worker));
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            cleanupFileList.AddRange(this.SearchCleanupContinuePictureFile(serialNumber, nameCardModel.RootPath, boxList, worker));
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            cleanupFileList.AddRange(this.SearchCleanupBackupFile(worker, nameCardModel.RootPath));
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Groups the root-folder box databases by the box id parsed from each name and compares
        /// them with boxList. A listed box with no file gives FileMissing. A group whose id is
        /// unknown gives UnknownBoxID. A group that is not exactly DB1 to DB5 gives FileMissing. A
        /// full group with a file that fails IntegrityCheck gives MalformedData. Each entry covers
        /// the whole group.
        /// </summary>
        private List<CleanupFileData> SearchCleanupNameCardFile(string serialNumber, string rootPath, List<Catseye2BoxData> boxList, BackgroundWorker backgroundWorker)
        {
            // percentage is half the bar, so the reported value is progress/total*50. With 10
            // files, after 4 files are counted it reports 20.
            decimal percentage = 50;
            decimal progress = 0;
            decimal total = 0;

            List<CleanupFileData> cleanupFileList = new List<CleanupFileData>();
            if (backgroundWorker.CancellationPending)
            {
                return cleanupFileList;
            }

            string[] nameCardFiles = Directory.GetFiles(rootPath, $"{serialNumber}_*_DB*.db", SearchOption.TopDirectoryOnly);
            // total counts files, not groups. When nothing matches, boxIdList stays empty, so the
            // loop that divides by total never runs.
            total = nameCardFiles.Length;

            // ボックスID → ボックス名
            Dictionary<int, Catseye2BoxData> boxIdCache = new Dictionary<int, Catseye2BoxData>();
            // When the list has duplicate BoxId values, only the first entry is kept, and its Name
            // is used in display names.
            foreach (Catseye2BoxData boxData in boxList)
            {
                if (!boxIdCache.ContainsKey(boxData.BoxId))
                {
                    boxIdCache.Add(boxData.BoxId, boxData);
                }
            }

            // ボックスIDの一覧を作成
            Dictionary<string, List<string>> boxIdList = new Dictionary<string, List<string>>();
            foreach (string nameCardFile in nameCardFiles)
            {
                // The key is kept as a string so that the later int.TryParse can send ids that do
                // not parse to the UnknownBoxID case.
                var boxId = Catseye2FileNameUtility.GetBoxIdFromNameCardFileName(nameCardFile);
                string boxIdKey = boxId.ToString();
                if (boxIdKey != null)
                {
                    if (!boxIdList.ContainsKey(boxIdKey))
                    {
                        boxIdList.Add(boxIdKey, new List<string>());
                    }
                    boxIdList[boxIdKey].Add(nameCardFile);
                }
            }

            // 存在するはずのファイルの欠落を検査
            foreach (KeyValuePair<int, Catseye2BoxData> item in boxIdCache)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return cleanupFileList;
                }

                // The FileMissing entry names the file the box should have, built by
                // GetNameCardFileName. FileSize is left unset, and no progress is added because no
                // file was counted in total.
                int boxId = item.Key;
                if (!boxIdList.ContainsKey(boxId.ToString()))
                {
                    CleanupFileData cleanupFileData = new CleanupFileData();
                    cleanupFileData.DisplayName = this.MakeDisplayName("ボックス名", item.Value.Name);
                    cleanupFileData.FileKind = CleanupFileKind.NameCardData;
                    cleanupFileData.FileNames.Add(Path.Combine(rootPath, Catseye2FileNameUtility.GetNameCardFileName(serialNumber, item.Value.BoxId)));
                    cleanupFileData.ReasonKind = CleanupReasonKind.FileMissing;
                    cleanupFileList.Add(cleanupFileData);
                }
            }

            // A healthy box group has exactly these five files; EndsWith compares the suffixes
            // without regard to case.
            List<string> lastFileNameKeyword = new List<string>();
            lastFileNameKeyword.AddRange(new string[] { "DB1.db", "DB2.db", "DB3.db", "DB4.db", "DB5.db" });

            foreach (KeyValuePair<string, List<string>> item in boxIdList)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return cleanupFileList;
                }

                int boxId;

                // An id that does not parse, or that no listed box has, gives one UnknownBoxID
                // entry for all files of that id. The group's file count is added to progress at
                // once.
                if (!int.TryParse(item.Key, out boxId) || !boxIdCache.ContainsKey(boxId))
                {
                    CleanupFileData cleanupFileData = new CleanupFileData();
                    cleanupFileData.DisplayName = this.MakeDisplayName("ボックス名", "不明");
                    cleanupFileData.FileKind = CleanupFileKind.NameCardData;
                    cleanupFileData.FileNames.AddRange(item.Value);
                    cleanupFileData.FileSize = this.GetTotalFileSize(item.Value);
                    cleanupFileData.ReasonKind = CleanupReasonKind.UnknownBoxID;
                    cleanupFileList.Add(cleanupFileData);
                    progress += item.Value.Count;
                    backgroundWorker.ReportProgress((int)(progress / total * percentage));
                }
                else
                {
                    Catseye2BoxData boxData = boxIdCache[boxId];
                    // Wrong file count or a missing suffix marks the box FileMissing. The entry
                    // lists the files that are present, and the integrity check is skipped.
                    if (!EndsWith(item.Value, lastFileNameKeyword))
                    {
                        CleanupFileData cleanupFileData = new CleanupFileData();
                        cleanupFileData.DisplayName = this.MakeDisplayName("ボックス名", boxData.Name);
                        cleanupFileData.FileKind = CleanupFileKind.NameCardData;
                        cleanupFileData.FileNames.AddRange(item.Value);
                        cleanupFileData.FileSize = this.GetTotalFileSize(item.Value);
                        cleanupFileData.ReasonKind = CleanupReasonKind.FileMissing;
                        cleanupFileList.Add(cleanupFileData);
                        progress += item.Value.Count;
                        backgroundWorker.ReportProgress((int)(progress / total * percentage));
                    }
                    else
                    {
                        // leftover holds the files of this group not yet counted. On a break the
                        // rest is added at once; with 5 files and the third damaged, progress
                        // rises by 1, 1 and then 3, which is 5 in all.
                        int leftover = item.Value.Count;

                        foreach (string file in item.Value)
                        {
                            if (backgroundWorker.CancellationPending)
                            {
                                return cleanupFileList;
                            }

                            // IntegrityCheck rethrows database errors other than NotADatabase.
                            // Such an error leaves the worker and comes back as dialog.Error in
                            // Cleanup.
                            if (!this.IntegrityCheck(file))
                            {
                                CleanupFileData cleanupFileData = new CleanupFileData();
                                cleanupFileData.DisplayName = this.MakeDisplayName("ボックス名", boxData.Name);
                                cleanupFileData.FileKind = CleanupFileKind.NameCardData;
                                // The whole group is listed, not just the damaged file, so
                                // deleting the entry removes all five DB files of the box
                                // together.
                                cleanupFileData.FileNames.AddRange(item.Value);
                                cleanupFileData.FileSize = this.GetTotalFileSize(item.Value);
                                cleanupFileData.ReasonKind = CleanupReasonKind.MalformedData;
                                cleanupFileList.Add(cleanupFileData);
                                progress += leftover;
                                backgroundWorker.ReportProgress((int)(progress / total * percentage));
                                break;
                            }

                            backgroundWorker.ReportProgress((int)(++progress / total * percentage));
                            leftover--;
                        }
                    }
                }
            }

            return cleanupFileList;
        }

        /// <summary>
        /// Collects the four continuous-shooting file kinds, groups them by box id and by a shot
        /// key taken from the name, and checks each group. An unknown box gives UnknownBoxID, and
        /// an incomplete group gives FileMissing. Complete groups are not opened, since these are
        /// not databases. No progress is reported here.
        /// </summary>
        private List<CleanupFileData> SearchCleanupContinuePictureFile(string serialNumber, string rootPath, List<Catseye2BoxData> boxList, BackgroundWorker backgroundWorker)
        {
            List<CleanupFileData> cleanupFileList = new List<CleanupFileData>();
            if (backgroundWorker.CancellationPending)
            {
                return cleanupFileList;
            }

            string folderPath = Catseye2FileNameUtility.GetContinueImageFolderPath(rootPath);

            // Each pattern expects "<serial>_<box>_<key>_<suffix>". The four arrays are merged, so
            // one shot's files end up in a single group below.
            string[] ocrDataFiles = Directory.GetFiles(folderPath, $"{serialNumber}_*_*_ocr.dt", SearchOption.TopDirectoryOnly);
            string[] imgFiles = Directory.GetFiles(folderPath, $"{serialNumber}_*_*_img.jpeg", SearchOption.TopDirectoryOnly);
            string[] thumb1Files = Directory.GetFiles(folderPath, $"{serialNumber}_*_*_1th.jpeg", SearchOption.TopDirectoryOnly);
            string[] thumb6Files = Directory.GetFiles(folderPath, $"{serialNumber}_*_*_6th.jpeg", SearchOption.TopDirectoryOnly);


            List<string> continuePictureFiles = new List<string>();
            continuePictureFiles.AddRange(ocrDataFiles);
            continuePictureFiles.AddRange(imgFiles);
            continuePictureFiles.AddRange(thumb1Files);
            continuePictureFiles.AddRange(thumb6Files);

            // ボックスIDキャッシュ : boxId ⇔ boxData
            Dictionary<int, Catseye2BoxData> boxIdCache = new Dictionary<int, Catseye2BoxData>();
            foreach (Catseye2BoxData boxData in boxList)
            {
                if (!boxIdCache.ContainsKey(boxData.BoxId))
                {
                    boxIdCache.Add(boxData.BoxId, boxData);
                }
            }

            // 連続撮影ファイルのファイル名を解析し、表示名と紐付けるためのキャッシュ
            Dictionary<string, Dictionary<string, List<string>>> continuePictureFileCache = new Dictionary<string, Dictionary<string, List<string>>>();
            foreach (string file in continuePictureFiles)
            {
                string filename = Path.GetFileName(file);
                // The text between the first and second underscore is the box id, and the text
                // between the second and third is the shot key. "S1_12_K7_img.jpeg" gives box "12"
                // and key "K7"; names with fewer than three underscores are left out of every
                // group.
                int index1 = filename.IndexOf("_", 0);
                if (index1 >= 0)
                {
                    int index2 = filename.IndexOf("_", index1 + 1);
                    if (index2 >= 0)
                    {
                        int index3 = filename.IndexOf("_", index2 + 1);
                        if (index3 >= 0)
                        {
                            string boxId = filename.Substring(index1 + 1, index2 - index1 - 1);
                            string dateTimeKey = filename.Substring(index2 + 1, index3 - index2 - 1);

                            if (!continuePictureFileCache.ContainsKey(boxId))
                            {
                                continuePictureFileCache.Add(boxId, new Dictionary<string, List<string>>());
                            }
                            if (!continuePictureFileCache[boxId].ContainsKey(dateTimeKey))
                            {
                                continuePictureFileCache[boxId].Add(dateTimeKey, new List<string>());
                            }

                            continuePictureFileCache[boxId][dateTimeKey].Add(file);
                        }
                    }
                }
            }

            // チェック用
            List<string> lastFileNameKeyword = new List<string>();
            // A complete shot has exactly one file with each of these four suffixes.
            lastFileNameKeyword.AddRange(new string[] { "ocr.dt", "img.jpeg", "1th.jpeg", "6th.jpeg" });

            foreach (KeyValuePair<string, Dictionary<string, List<string>>> item1 in continuePictureFileCache)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return cleanupFileList;
                }

                foreach (KeyValuePair<string, List<string>> item2 in item1.Value)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return cleanupFileList;
                    }

                    // The shot is shown by a file creation time: the OCR file's time first,
                    // otherwise the first other file whose time can be read, and "不明" when none is
                    // found.
                    string fileCreationTime = null;

                    // 作成日時取得（OCRファイルを優先する）
                    foreach (string file in item2.Value)
                    {
                        // ToUpper makes the suffix test ignore case, matching the comparison in
                        // EndsWith.
                        if (file.ToUpper().EndsWith("OCR.DT"))
                        {
                            try
                            {
                                fileCreationTime = File.GetCreationTime(file).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception sub)
                            {
                                Logger.Error("ファイル作成日の取得に失敗", sub);
                                break;
                            }
                        }
                    }

                    if (fileCreationTime == null)
                    {
                        // This fallback runs only when no OCR file gave a time. It stops at the
                        // first success, or at the first failure, which is logged.
                        foreach (string file in item2.Value)
                        {
                            if (!file.ToUpper().EndsWith("OCR.DT"))
                            {
                                try
                                {
                                    fileCreationTime = File.GetCreationTime(file).ToString("yyyy/MM/dd HH:mm:ss");
                                    break;
                                }
                                catch (Exception sub)
                                {
                                    Logger.Error("ファイル作成日の取得に失敗", sub);
                                    break;
                                }
                            }
                        }
                    }

                    if (fileCreationTime == null)
                    {
                        fileCreationTime = "不明";
                    }

                    int boxId;

                    // The box id key is still a string here. One that does not parse, or that
                    // boxList lacks, marks the whole shot UnknownBoxID, whatever files it has.
                    if (!int.TryParse(item1.Key, out boxId) || !boxIdCache.ContainsKey(boxId))
                    {
                        CleanupFileData cleanupFileData = new CleanupFileData();
                        cleanupFileData.DisplayName = this.MakeDisplayName("連続撮影日時", fileCreationTime);
                        cleanupFileData.FileKind = CleanupFileKind.ContinuePictureData;
                        cleanupFileData.FileNames.AddRange(item2.Value);
                        cleanupFileData.FileSize = this.GetTotalFileSize(item2.Value);
                        cleanupFileData.ReasonKind = CleanupReasonKind.UnknownBoxID;
                        cleanupFileList.Add(cleanupFileData);
                    }
                    else
                    {
                        // A known box whose shot lacks one of the four suffixes, or has extra
                        // files, is listed as FileMissing.
                        if (!EndsWith(item2.Value, lastFileNameKeyword))
                        {
                            CleanupFileData cleanupFileData = new CleanupFileData();
                            cleanupFileData.DisplayName = this.MakeDisplayName("連続撮影日時", fileCreationTime);
                            cleanupFileData.FileKind = CleanupFileKind.ContinuePictureData;
                            cleanupFileData.FileNames.AddRange(item2.Value);
                            cleanupFileData.FileSize = this.GetTotalFileSize(item2.Value);
                            cleanupFileData.ReasonKind = CleanupReasonKind.FileMissing;
                            cleanupFileList.Add(cleanupFileData);
                        }
                    }
                }
            }

            return cleanupFileList;
        }

        /// <summary>
        /// Loads every backup record with its sub records from the backup database, lists the budb
        /// folder, and compares the two. budb.db itself is skipped. Names outside the required
        /// pattern go into one InvalidFileName entry. A recorded backup with no files gives
        /// FileMissing, and files of an unrecorded backup give UnknownBackupID. A recorded backup
        /// missing a box file, or a box group that is unknown, incomplete or damaged, gives one
        /// entry listing all that backup's files. Progress runs from 50 to 100.
        /// </summary>
        private List<CleanupFileData> SearchCleanupBackupFile(BackgroundWorker backgroundWorker, string rootPath)
        {
            // The bar value is progress/total*50+50. With 8 files, after 4 it shows 75.
            decimal percentage = 50;
            decimal progress = 0;
            decimal total = 0;

            int i;

            List<CleanupFileData> cleanupFileList = new List<CleanupFileData>();
            if (backgroundWorker.CancellationPending)
            {
                return cleanupFileList;
            }

            // This entry gathers every name that fails the pattern and is added only if at least
            // one is found.
            CleanupFileData unknownFileData = new CleanupFileData();
            unknownFileData.DisplayName = this.MakeDisplayName("バックアップ名", "不明");
            unknownFileData.FileKind = CleanupFileKind.BackupData;
            unknownFileData.ReasonKind = CleanupReasonKind.InvalidFileName;

            List<Catseye2BackupMainData> mainList;

            // バックアップ情報
            string filePath = Catseye2FileNameUtility.GetBackupFilePath(rootPath);
            // The sub DAO reuses the main DAO's connection, so Open is called on the main DAO. The
            // nested usings dispose subDao first and dao last.
            using (Catseye2BackupMainDao dao = new Catseye2BackupMainDao(filePath))
            using (Catseye2BackupSubDao subDao = new Catseye2BackupSubDao(dao.Connection))
            {
                dao.Open();
                mainList = dao.GetList();

                foreach (Catseye2BackupMainData mainData in mainList)
                {
                    mainData.SubList = subDao.GetListByBackupId(mainData.BackupId);
                }
            }

            // バックアップ情報のFile
            string[] backupFiles = Directory.GetFiles(Path.Combine(rootPath, "budb"), "*", SearchOption.TopDirectoryOnly);
            // total counts every file in the folder, including budb.db and invalid names, which
            // are counted one by one as they are met below.
            total = backupFiles.Length;

            // バックアップIDキャッシュ : backupId ⇔ boxId ⇔ mainData
            Dictionary<int, Dictionary<int, Catseye2BackupMainData>> backupIdCache = new Dictionary<int, Dictionary<int, Catseye2BackupMainData>>();
            // Maps backup id → box id → record; every value under one backup id is a record with
            // that id. A backup with no sub rows gets the key -1. No valid file name can carry
            // "-1" as its box, so any files for such a backup are reported as FileMissing below.
            foreach (Catseye2BackupMainData mainData in mainList)
            {
                if (!backupIdCache.ContainsKey(mainData.BackupId))
                {
                    backupIdCache.Add(mainData.BackupId, new Dictionary<int, Catseye2BackupMainData>());
                }
                foreach (Catseye2BackupSubData subData in mainData.SubList)
                {
                    if (!backupIdCache[mainData.BackupId].ContainsKey(subData.BoxId))
                    {
                        backupIdCache[mainData.BackupId].Add(subData.BoxId, mainData);
                    }
                }
                if (mainData.SubList.Count == 0)
                {
                    backupIdCache[mainData.BackupId].Add(-1, mainData);
                }
            }

            // 規定の書式に合致したファイル名であることを検査する
            string filenamePattern = "^budb_[0-9]{1,}_[0-9]{1,}_DB[1-5]{1}.db$";

            Regex regex = new Regex(filenamePattern);

            // バックアップファイル名を解析、表示名と紐付けるためのキャッシュ
            Dictionary<string, Dictionary<string, List<string>>> backupFileCache = new Dictionary<string, Dictionary<string, List<string>>>();
            foreach (string backupFilePath in backupFiles)
            {
                string backupFileName = Path.GetFileName(backupFilePath);
                // budb.db holds the backup records themselves. It is counted for progress only and
                // is never grouped or reported.
                if (backupFileName == "budb.db")
                {
                    backgroundWorker.ReportProgress((int)(++progress / total * percentage + 50));
                }
                else if (!regex.IsMatch(backupFileName))
                {
                    unknownFileData.FileNames.Add(backupFilePath);
                    backgroundWorker.ReportProgress((int)(++progress / total * percentage + 50));
                }
                else
                {
                    // ファイル名は、以下のルール（先頭から辿る）で同定する
                    // ・1つ目の"_"
                    // ・2つ目の"_"
                    // ・3つ目の"_"
                    int index1 = backupFileName.IndexOf("_", 0);
                    if (index1 >= 0)
                    {
                        int index2 = backupFileName.IndexOf("_", index1 + 1);
                        if (index2 >= 0)
                        {
                            int index3 = backupFileName.IndexOf("_", index2 + 1);
                            if (index3 >= 0)
                            {
                                string backupId = backupFileName.Substring(index1 + 1, index2 - index1 - 1);
                                string boxId = backupFileName.Substring(index2 + 1, index3 - index2 - 1);

                                if (!backupFileCache.ContainsKey(backupId))
                                {
                                    backupFileCache.Add(backupId, new Dictionary<string, List<string>>());
                                }
                                if (!backupFileCache[backupId].ContainsKey(boxId))
                                {
                                    backupFileCache[backupId].Add(boxId, new List<string>());
                                }

                                backupFileCache[backupId][boxId].Add(backupFilePath);
                            }
                        }
                    }
                }
            }

            if (unknownFileData.FileNames.Count > 0)
            {
                unknownFileData.FileSize = this.GetTotalFileSize(unknownFileData.FileNames);
                cleanupFileList.Add(unknownFileData);
            }

            // Backup ids already reported in the next pass are gathered here and removed
            // afterwards, so the later pass does not report them again.
            List<string> keyList = new List<string>();

            // バックアップID ⇔ バックアップ名
            foreach (KeyValuePair<int, Dictionary<int, Catseye2BackupMainData>> item1 in backupIdCache)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return cleanupFileList;
                }

                int backupIdKey = item1.Key;

                string backupId = backupIdKey.ToString();
                Catseye2BackupMainData mainData = null;

                // Only the first record is taken; every record under this key has the same backup
                // id, so it supplies the backup name.
                foreach (KeyValuePair<int, Catseye2BackupMainData> item2 in item1.Value)
                {
                    mainData = item2.Value;
                    break;
                }

                if (!backupFileCache.ContainsKey(backupId))
                {
                    CleanupFileData fileData = new CleanupFileData();
                    fileData.DisplayName = this.MakeDisplayName("バックアップ名", mainData.BackupName);
                    fileData.FileKind = CleanupFileKind.BackupData;
                    // This path gives MaintainDatabase a first name in the budb_<id>_<box>_ form
                    // to read the backup id from. It does not exist, so DeleteFiles skips it.
                    fileData.FileNames.Add(Path.Combine(rootPath, $"budb_{mainData.BackupId}_1_dummy")); // 1は番兵。本来はボックスIDだが、渡しても意味がない
                    fileData.ReasonKind = CleanupReasonKind.FileMissing;
                    cleanupFileList.Add(fileData);
                }
                else
                {
                    // ボックスIDのリストを比較することで、片一方にしか登録のないIDを同定する
                    foreach (KeyValuePair<int, Catseye2BackupMainData> item2 in item1.Value)
                    {
                        if (backgroundWorker.CancellationPending)
                        {
                            return cleanupFileList;
                        }

                        int boxIdKey = item2.Key;

                        string boxId = boxIdKey.ToString();

                        // バックアップIDで紐付くバックアップファイルのボックスIDが欠落していたとき
                        if (!backupFileCache[backupId].ContainsKey(boxId))
                        {
                            CleanupFileData fileData = new CleanupFileData();
                            fileData.DisplayName = this.MakeDisplayName("バックアップ名", mainData.BackupName);
                            fileData.FileKind = CleanupFileKind.BackupData;

                            foreach (List<string> value in backupFileCache[backupId].Values)
                            {
                                fileData.FileNames.AddRange(value);
                                progress += value.Count;
                            }
                            fileData.FileSize = this.GetTotalFileSize(fileData.FileNames);
                            fileData.ReasonKind = CleanupReasonKind.FileMissing;
                            cleanupFileList.Add(fileData);
                            keyList.Add(backupId);
                            backgroundWorker.ReportProgress((int)(progress / total * percentage + 50));
                            break;
                        }
                    }
                }
            }

            // バックアップIDで紐付くバックアップファイルのボックスが欠落していたケースに対応
            foreach (string item in keyList)
            {
                // The removal happens after the loop because a Dictionary cannot be changed while
                // it is being enumerated. The int.Parse works because these keys came from
                // backupIdKey.ToString().
                backupFileCache.Remove(item);
                backupIdCache.Remove(int.Parse(item));
            }

            List<string> lastFileNameKeyword = new List<string>();
            lastFileNameKeyword.AddRange(new string[] { "DB1.db", "DB2.db", "DB3.db", "DB4.db", "DB5.db" });

            // バックアップID ⇔ バックアップファイルのリスト
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> item1 in backupFileCache)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return cleanupFileList;
                }

                string backupId = item1.Key;
                int backupIdKey;

                // Files whose backup id does not parse or has no record form one UnknownBackupID
                // entry covering all their boxes.
                if (!int.TryParse(backupId, out backupIdKey) || !backupIdCache.ContainsKey(backupIdKey))
                {
                    CleanupFileData fileData = new CleanupFileData();
                    fileData.DisplayName = this.MakeDisplayName("バックアップ名", "不明");
                    fileData.FileKind = CleanupFileKind.BackupData;

                    foreach (List<string> value in item1.Value.Values)
                    {
                        fileData.FileNames.AddRange(value);
                        progress += value.Count;
                    }
                    fileData.FileSize = this.GetTotalFileSize(fileData.FileNames);
                    fileData.ReasonKind = CleanupReasonKind.UnknownBackupID;
                    cleanupFileList.Add(fileData);
                    backgroundWorker.ReportProgress((int)(progress / total * percentage + 50));
                }
                else
                {
                    Catseye2BackupMainData mainData = null;
                    foreach (KeyValuePair<int, Catseye2BackupMainData> item2 in backupIdCache[backupIdKey])
                    {
                        mainData = item2.Value;
                        break;
                    }

                    foreach (KeyValuePair<string, List<string>> subItem in item1.Value)
                    {
                        if (backgroundWorker.CancellationPending)
                        {
                            return cleanupFileList;
                        }

                        string boxId = subItem.Key;
                        int boxIdKey;

                        // A box found on disk but not recorded for this backup marks the whole
                        // backup UnknownBoxID. The break ends this backup, since its entry already
                        // lists every file.
                        if (!int.TryParse(boxId, out boxIdKey) || !backupIdCache[backupIdKey].ContainsKey(boxIdKey))
                        {
                            CleanupFileData fileData = new CleanupFileData();
                            fileData.DisplayName = this.MakeDisplayName("バックアップ名", mainData.BackupName);
                            fileData.FileKind = CleanupFileKind.BackupData;

                            foreach (List<string> value in item1.Value.Values)
                            {
                                fileData.FileNames.AddRange(value);
                                progress += value.Count;
                            }
                            fileData.FileSize = this.GetTotalFileSize(fileData.FileNames);
                            fileData.ReasonKind = CleanupReasonKind.UnknownBoxID;
                            cleanupFileList.Add(fileData);
                            backgroundWorker.ReportProgress((int)(progress / total * percentage + 50));
                            break;
                        }

                        // A recorded box without exactly the DB1 to DB5 files marks the whole
                        // backup FileMissing.
                        if (!EndsWith(subItem.Value, lastFileNameKeyword))
                        {
                            CleanupFileData fileData = new CleanupFileData();
                            fileData.DisplayName = this.MakeDisplayName("バックアップ名", mainData.BackupName);
                            fileData.FileKind = CleanupFileKind.BackupData;

                            foreach (List<string> value in item1.Value.Values)
                            {
                                fileData.FileNames.AddRange(value);
                                progress += value.Count;
                            }
                            fileData.FileSize = this.GetTotalFileSize(fileData.FileNames);
                            fileData.ReasonKind = CleanupReasonKind.FileMissing;
                            cleanupFileList.Add(fileData);
                            backgroundWorker.ReportProgress((int)(progress / total * percentage + 50));
                            break;
                        }

                        // i counts the files of this box already added to progress one at a time,
                        // so they can be taken back if a later file fails.
                        bool isBreak = false;
                        i = 0;

                        foreach (string file in subItem.Value)
                        {
                            if (backgroundWorker.CancellationPending)
                            {
                                return cleanupFileList;
                            }

                            if (!this.IntegrityCheck(file))
                            {
                                // Taking back i before adding the file count of the whole backup
                                // keeps this box's counted files from being added twice. If the
                                // third of five fails, i is 2.
                                progress -= i;
                                CleanupFileData fileData = new CleanupFileData();
                                fileData.DisplayName = this.MakeDisplayName("バックアップ名", mainData.BackupName);
                                fileData.FileKind = CleanupFileKind.BackupData;

                                foreach (List<string> value in item1.Value.Values)
                                {
                                    fileData.FileNames.AddRange(value);
                                    progress += value.Count;
                                }
                                fileData.FileSize = this.GetTotalFileSize(fileData.FileNames);
                                fileData.ReasonKind = CleanupReasonKind.MalformedData;
                                cleanupFileList.Add(fileData);
                                isBreak = true;
                                backgroundWorker.ReportProgress((int)(progress / total * percentage + 50));
                                break;
                            }

                            backgroundWorker.ReportProgress((int)(++progress / total * percentage + 50));
                            i++;
                        }

                        // isBreak passes the inner break outward, so a damaged box ends the scan
                        // of its backup after one MalformedData entry.
                        if (isBreak)
                        {
                            break;
                        }
                    }
                }
            }

            return cleanupFileList;
        }

        /// <summary>
        /// Joins a label and a value with a full-width colon, for example "ボックス名：不明".
        /// </summary>
        private string MakeDisplayName(string head, string body)
        {
            return string.Format("{0}：{1}", head, body);
        }

        /// <summary>
        /// Files that do not exist add nothing, so an entry listing missing files reports only the
        /// bytes that are present.
        /// </summary>
        private long GetTotalFileSize(List<string> files)
        {
            long totalFileSize = 0;

            FileInfo info;
            foreach (string file in files)
            {
                info = new FileInfo(file);
                if (info.Exists)
                {
                    totalFileSize += info.Length;
                }
            }
            return totalFileSize;
        }

        /// <summary>
        /// Returns true only when the counts are equal and every keyword is the ending of some
        /// file, ignoring case. The suffixes in each list are all distinct, so equal counts make
        /// the match one to one: DB1 to DB5 gives true, while DB1, DB1, DB2, DB3, DB4 gives false
        /// because DB5 is absent.
        /// </summary>
        private bool EndsWith(List<string> files, List<string> keywords)
        {
            if (files.Count != keywords.Count)
            {
                return false;
            }

            bool isFind;

            foreach (string keyword in keywords)
            {
                isFind = false;

                foreach (string file in files)
                {
                    if (file.ToUpper().EndsWith(keyword.ToUpper()))
                    {
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 単一のDBファイルのIntegrityCheck
        /// </summary>
        /// <param name="file"></param>
        /// <returns>true:正常、false:破損</returns>
        private bool IntegrityCheck(string file)
        {
            FileInfo info = new FileInfo(file);
            // An absent or zero-length file counts as damaged without any connection being opened.
            if (!info.Exists || info.Length == 0)
            {
                Logger.Error($"DBファイル破損：file={file} [not exists or size is zero].");
                return false;
            }

            bool result = false;

            string connectionString = "Data Source=\"" + file + "\";Read Only=False;Default Timeout=10;";
            using (IDbConnection connection = DbConnectionFactory.GetDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    string integrityCheckResult = BaseDao.IntegrityCheck(connection);
                    connection.Close();

                    // A null or empty result, or "OK" in any case, counts as healthy; any other
                    // text is logged with the file.
                    if (String.IsNullOrEmpty(integrityCheckResult) || integrityCheckResult.ToUpper() == "OK")
                    {
                        result = true;
                    }
                    else
                    {
                        Logger.Error($"DBファイル破損：file={file}, check_result={integrityCheckResult}");
                    }
                }
                catch (Exception e)
                {
                    // Only a database error with code NotADatabase is logged and treated as
                    // damaged; other database errors are rethrown to the caller. A non-database
                    // exception is swallowed and leaves result false.
                    if (DbExceptionUtility.IsDbException(e))
                    {
                        DbErrorCode errorCode = DbExceptionUtility.GetDbErrorCode(e);
                        if (errorCode == DbErrorCode.NotADatabase)
                        {
                            Logger.Error($"DBファイル破損：file={file}, error_code={errorCode}");
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The popup receives the list the scans built; its DialogResult decides whether DoDelete
        /// runs. The popup is disposed when it closes.
        /// </summary>
        private DialogResult ShowConfirmDelete(List<CleanupFileData> cleanupFileList)
        {
            using (ConfirmCleanupPopup dialog = new ConfirmCleanupPopup())
            {
                dialog.CleanupFileList = cleanupFileList;
                return dialog.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// Only entries whose Checked flag is set are processed. For FileMissing and MalformedData
        /// the records are removed first, then the files. For the unknown and invalid kinds only
        /// the files are deleted.
        /// </summary>
        private void DoDelete(List<CleanupFileData> cleanupFileList, string rootPath)
        {
            foreach (CleanupFileData cleanupFileData in cleanupFileList)
            {
                if (cleanupFileData.Checked)
                {
                    switch (cleanupFileData.ReasonKind)
                    {
                        case CleanupReasonKind.FileMissing: // おかたづけ
                        case CleanupReasonKind.MalformedData: // 壊れているデータ
                            // データベース内の不整合
                            this.MaintainDatabase(cleanupFileData, rootPath);

                            // 壊れているかもしれないデータの削除
                            this.DeleteFiles(cleanupFileData.FileNames);
                            break;
                        case CleanupReasonKind.UnknownBoxID: // 未定義ファイル
                        case CleanupReasonKind.UnknownBackupID: // 未定義ファイル
                        case CleanupReasonKind.InvalidFileName: // 未定義ファイル
                            // 未定義ファイルの削除
                            this.DeleteFiles(cleanupFileData.FileNames);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// NameCardData removes the box row through Catseye2FolSetDao, in the file named by
        /// GetPasswordFileName. BackupData removes the main and sub rows of the backup in one
        /// transaction. ContinuePictureData matches neither branch, so nothing is done for it. Any
        /// failure is logged and deletion goes on.
        /// </summary>
        private void MaintainDatabase(CleanupFileData cleanupFileData, string rootPath)
        {
            try
            {
                if (cleanupFileData.FileKind == CleanupFileKind.NameCardData)
                {
                    // Only the name of the first file is parsed, so this also works for the
                    // FileMissing entry whose single name is a file that does not exist.
                    string serialNumber = Catseye2FileNameUtility.GetSerialNumberFromNameCardFileName(cleanupFileData.FileNames[0]);
                    string boxId = Catseye2FileNameUtility.GetBoxIdFromNameCardFileName(cleanupFileData.FileNames[0]).ToString();
                    if (serialNumber != null && boxId != null)
                    {
                        string filePath = Catseye2FileNameUtility.GetPasswordFileName(serialNumber);
                        filePath = Path.Combine(rootPath, filePath);

                        using (Catseye2FolSetDao dao = new Catseye2FolSetDao(filePath))
                        {
                            dao.Open();
                            dao.Delete(int.Parse(boxId));
                        }
                    }
                }
                else if (cleanupFileData.FileKind == CleanupFileKind.BackupData)
                {
                    string backupId = Catseye2FileNameUtility.GetBackupIdFromBackupFileName(cleanupFileData.FileNames[0]);
                    if (backupId != null)
                    {
                        string filePath = Catseye2FileNameUtility.GetBackupFilePath(rootPath);
                        using (Catseye2BackupMainDao dao = new Catseye2BackupMainDao(filePath))
                        using (Catseye2BackupSubDao subDao = new Catseye2BackupSubDao(dao.Connection))
                        {
                            dao.Open();
                            // Both deletes share one transaction. If either throws, Commit is not
                            // reached and the exception is swallowed here.
                            dao.BeginTransaction();
                            try
                            {
                                dao.DeleteByBackupId(int.Parse(backupId));
                                subDao.DeleteByBackupId(int.Parse(backupId));
                                dao.Commit();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception sub)
            {
                Logger.Error("DBのメンテナンスに失敗", sub);
            }
        }

        /// <summary>
        /// Each file is handled on its own: absent files are skipped, and a failed delete is logged
        /// without stopping the rest.
        /// </summary>
        private void DeleteFiles(List<string> files)
        {
            foreach (string file in files)
            {
                try
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception sub)
                {
                    Logger.Error("破損ファイルの削除に失敗", sub);
                }
            }
        }
    }
}
