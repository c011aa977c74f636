/*
 * Runs every import path of the name card application: another database model, a folder or backup,
 * a CSV/Excel wizard, password-protected DMS and SDN archives, loose image folders and device
 * continuous-capture folders. Each public entry point opens an UndoManager record first, cancels
 * it only when an exception is caught, and always ends it in finally. Long steps (extracting, OCR,
 * saving) run as DoWork handlers on progress popups and exchange data through object[] arguments
 * and e.Result. Most paths end in the base class ImportDatabase or in direct AddNameCardData calls
 * inside a Begin/Commit/Rollback transaction on the target model.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;

using Ionic.Zip;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Ocelot;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Forms.Import;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

#endregion

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 取り込みコントローラクラスです
    /// </summary>
    public class ImportController : BaseController
    {
        #region constractor

        /// <summary>
        /// 取り込みコントローラクラスのコンストラクタです
        /// </summary>        
        /// <param name="owner">オーナーフォーム</param>
        public ImportController(IWin32Window owner) : base(owner)
        {
        }

        #endregion

        #region function

        #region 外部データベースファイル

        /// <summary>
        /// 取り込みます
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <param name="fromDatabaseModel">取り込み元図鑑データモデル</param>
        /// <param name="nameCardList">置き換える名刺一覧</param>
        /// <param name="mylistList">置き換えるマイリスト一覧</param>
        /// <param name="bookmarkList">置き換えるブックマーク一覧</param>
        /// <returns>結果</returns>
        public ProcessResult ImportNameCardList(NameCardDatabaseModel toDatabaseModel, NameCardDatabaseModel fromDatabaseModel, List<NameCardData> nameCardList, List<GroupMasterData> mylistList, List<GroupMasterData> bookmarkList)
        {
            // Unlike the other public entry points, this one opens no UndoManager record; it only
            // turns any exception from ImportDatabase into an OnException call and a Fail result.
            try
            {
                // 復元処理
                return ImportDatabase(
                    toDatabaseModel, fromDatabaseModel,
                    nameCardList, mylistList, bookmarkList
                );
            }
            catch (Exception ex)
            {
                // エラー処理
                OnException(ex);

                // Fail is returned only after OnException has handled the exception, so callers
                // never see the exception itself.
                return ProcessResult.Fail;
            }
        }

        #endregion

        #region CatsEye データ

        /// <summary>
        /// 取り込みます
        /// </summary>
        /// <param name="nameCardDatabaseModel">図鑑データモデル</param>
        /// <returns>結果</returns>
        public ProcessResult ImportCatseyeData(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // BeginRec sits outside the try so that the finally's EndRec always pairs with a
            // record that was really opened.
            UndoManager.BeginRec();

            // The using statement below has no braces and covers the whole if/else chain, so each
            // return disposes the choice popup before the backup or folder import starts.
            try
            {
                #region データベースファイルの選択

                // パネルを表示
                using (SelectCatseyeNcOrPbuPopup panel = new SelectCatseyeNcOrPbuPopup())

                    if (panel.ShowDialog(this.owner) != DialogResult.OK)
                    {
                        // Closing the choice popup with anything but OK ends the import without
                        // touching the target model.
                        return ProcessResult.Cancel;
                    }
                    // データベースファイルを選択
                    else if (panel.IsBackup)
                    {
                        // IsBackup selects the backup-file path; any other OK choice goes to the
                        // folder path.
                        return ImportCatseyeBackupData(nameCardDatabaseModel);
                    }
                    else
                    {
                        return ImportCatseyeNameCardData(nameCardDatabaseModel);
                    }

                #endregion
            }
            catch (Exception ex)
            {
                // CancelRec runs only on an exception, so a partly applied import is dropped from
                // the undo history before EndRec closes the record.
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                // EndRec runs on every exit, including the early Cancel returns.
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// キャッツアイのバックアップファイルを取り込みます
        /// </summary>
        /// <param name="nameCardDatabaseModel">図鑑データモデル</param>
        /// <returns>取り込み結果</returns>
        private ProcessResult ImportCatseyeBackupData(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // 台帳にキャッツアイのPBUファイルを追加する
            BackupController backupController = new BackupController(this.owner);
            // Only files with the pbu extension are offered in the backup open dialog.
            string[] extensions = new string[] { "pbu" };
            // BackupExpandMethod.Add makes BackupController add the backup's contents to the
            // current model, and its ProcessResult is passed straight back.
            return backupController.OpenBackupFile(nameCardDatabaseModel, extensions, BackupExpandMethod.Add);
        }

        /// <summary>
        /// キャッツアイの名刺データベースファイルを取り込みます
        /// </summary>
        /// <param name="nameCardDatabaseModel">図鑑データモデル</param>
        /// <returns>取り込み結果</returns>
        private ProcessResult ImportCatseyeNameCardData(NameCardDatabaseModel nameCardDatabaseModel)
        {
            #region キャッツアイ台帳フォルダの決定

            // キャッツアイ台帳フォルダの選択
            string folderPath;

            // Any result other than OK from the folder picker ends the import as Cancel.
            if (SelectFolderPopup.ShowDialog(FolderOpenType.Card, out folderPath) != DialogResult.OK)
            {
                return ProcessResult.Cancel;
            }

            #endregion

            // The path-taking overload does the real work, so it can also be used once a folder is
            // already known.
            return ImportCatseyeNameCardData(nameCardDatabaseModel, folderPath);
        }

        /// <summary>
        /// キャッツアイの名刺データベースファイルを取り込みます
        /// </summary>
        /// <param name="nameCardDatabaseModel">図鑑データモデル</param>
        /// <param name="folderPath">取り込むキャッツアイ名刺データベースのパス</param>
        /// <returns>取り込み結果</returns>
        private ProcessResult ImportCatseyeNameCardData(NameCardDatabaseModel nameCardDatabaseModel, string folderPath)
        {
            #region 図鑑データベースの読み込みと暗証番号確認

            // 台帳の生成
            StockManagementData stockData = new StockManagementData();
            // Every import gets a new stock ID, so the temporary model never shares an identity
            // with an existing stock.
            stockData.StockId = GuidFactory.CreateNewId();
            // For folderPath "C:\data\Book1", StockName becomes "Book1" and Path (next line)
            // becomes "C:\data".
            stockData.StockName = Path.GetFileName(folderPath);
            stockData.Path = Path.GetDirectoryName(folderPath);
            // The device ID is fixed to Catseye, which makes Initialize read the folder as a
            // Catseye database.
            stockData.DeviceId = (int)DeviceIds.Catseye;

            // 名刺データの取得
            using (NameCardDatabaseModel createModel = NameCardDatabaseModel.Initialize(stockData))
            {
                // An unsupported folder shows a warning and returns Fail, not Cancel, so callers
                // see that data was picked but could not be read.
                if (!createModel.IsSupportedDatabase)
                {
                    //キャッツアイのデータベースでは無い。
                    MessagePopup.WarnUnsupportedCatseyeDatabase(this.owner);
                    return ProcessResult.Fail;
                }

                // The serial number is copied only after the support check, because only a
                // supported database gives a meaningful value.
                stockData.SerialNumber = createModel.SerialNumber;

                // A database with no cards is treated as a failure after a warning, so no empty
                // import reaches ImportDatabase.
                if (createModel.NameCardCount == 0)
                {
                    MessagePopup.WarnNameCardDataNotFound(this.owner);
                    return ProcessResult.Fail;
                }

                // When the source has a password, the loop below runs until Auth accepts the input
                // or the user closes the popup; each wrong entry shows a warning and asks again.
                if (createModel.PasswordCheck)
                {
                    // パネルを表示
                    while (true)
                    {
                        // パスワード入力パネルの表示
                        using (ConfirmPasswordPopup panel = new ConfirmPasswordPopup())

                            if (panel.ShowDialog(this.owner) != DialogResult.OK)
                            {
                                // 取り込みを終了
                                return ProcessResult.Cancel;
                            }
                            else if (createModel.Auth(panel.InputPassword))
                            {
                                // 台帳の取り込みへ
                                break;
                            }
                            else
                            {
                                // パスワード入力エラー
                                MessagePopup.WarnPasswordIncorrect(this.owner);
                            }
                    }
                }

                #endregion

                // The two-argument ImportDatabase is called while createModel is still open; the
                // enclosing using disposes it only after the import returns.
                return ImportDatabase(nameCardDatabaseModel, createModel);
            }
        }

        #endregion

        #region CSV/Excel ファイル

        /// <summary>
        /// 外部CSVファイルファイルの内容を取り込みます
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <returns>結果</returns>
        public ProcessResult ImportCsvXls(NameCardDatabaseModel toDatabaseModel)
        {
            // The undo record covers the whole wizard, including the optional overwrite deletions,
            // so one cancel of an exception undoes both the deletions and the import.
            UndoManager.BeginRec();

            try
            {
                using (ImportData importData = new ImportData())
                {
                    importData.FilePath = string.Empty;
                    DialogResult result = DialogResult.None;

                    #region 指定ファイルが見つからない場合の再選択処理まで含めたループ

                    // i is the current wizard step: 1 file, 2 method, 3 field assignment, 4
                    // preview; all four share the same ImportData instance, so each step sees the
                    // choices made in the previous ones.
                    int i = 1;
                    // Apart from an exception, the loop is left only when step 4 returns OK (i
                    // becomes 5) or any step returns Cancel.
                    while (i < 5)
                    {
                        switch (i)
                        {
                            case 1:
                                // インポートCSV選択パネル
                                result = SelectImportCsvFilePath(toDatabaseModel, importData);
                                break;

                            case 2:
                                // インポートCSV方式選択パネル
                                result = SelectImportCsvMethod(toDatabaseModel, importData);
                                break;

                            case 3:
                                // 項目割当パネル
                                result = SelectImportCsvAssignItem(toDatabaseModel, importData);
                                break;

                            case 4:
                                // プレビューパネル
                                result = SelectImportCsvPreview(toDatabaseModel, importData);
                                break;
                        }

                        // OK moves forward one step, Cancel leaves the import, and every other
                        // dialog result is treated as Back and moves one step back.
                        switch (result)
                        {
                            case DialogResult.OK:
                                // 次へ
                                i++;
                                break;

                            case DialogResult.Cancel:
                                // キャンセル
                                return ProcessResult.Cancel;

                            // For example, Back on the preview step sets i from 4 to 3 and shows
                            // the field-assignment step again with the values already stored in
                            // importData.
                            default:
                                // 戻る
                                i--;
                                break;
                        }
                    }

                    #endregion

                    // Only cards the user left selected in the preview are imported; unselected
                    // edited cards are dropped here.
                    List<NameCardData> selectNameCardList = new List<NameCardData>();

                    //編集済みの名刺リスト
                    foreach(NameCardData card in importData.EditedNameCardList)
                    {
                        if (card.Selected)
                        {
                            selectNameCardList.Add(card);
                        }
                    }

                    // 図鑑データモデルに全名刺データを渡す
                    NameCardListDatabaseModel nameCardListModel = new NameCardListDatabaseModel(selectNameCardList, toDatabaseModel.DeviceId);

                    // The ordering and DisplayOrder steps below run only when the target is a
                    // Coyote model; other devices keep the selection order.
                    if (toDatabaseModel.DeviceId == DeviceIds.Coyote)
                    {
                        // キャッツアイで登録日時索引が0の場合は一番最初に表示されるように最大値をセットしておく
                        foreach (NameCardData nameCardData in selectNameCardList)
                        {
                            // A CoyoteCreateDateIndex of 0 or less is replaced by int.MaxValue, so
                            // such a card sorts after every card with a positive index on the same
                            // CreateDate.
                            if (nameCardData.CoyoteCreateDateIndex <= 0)
                            {
                                nameCardData.CoyoteCreateDateIndex = int.MaxValue;
                            }
                        }

                        // 登録日時、登録日時索引、名刺ID順に整列
                        selectNameCardList.Sort((x, y) =>
                        {
                            // CreateDate is compared first and the sign is flipped, so newer dates
                            // come first.
                            int resultOrder = x.CreateDate.CompareTo(y.CreateDate);
                            if (resultOrder != 0)
                            {
                                return resultOrder * -1;
                            }
                            // Within the same CreateDate the index sorts ascending; for indices 3
                            // and 0 (now int.MaxValue) the card with 3 comes first.
                            resultOrder = (x.CoyoteCreateDateIndex).CompareTo(y.CoyoteCreateDateIndex);
                            if (resultOrder != 0)
                            {
                                return resultOrder;
                            }
                            // NameCardId breaks the last ties, so the order does not depend on the
                            // input order when all three keys are present.
                            resultOrder = x.NameCardId.CompareTo(y.NameCardId);
                            if (resultOrder != 0)
                            {
                                return resultOrder;
                            }
                            return 0;
                        }
                        );

                        #region 表示順の整列

                        // DisplayOrder is numbered from 1 in sorted order, so with three cards the
                        // newest gets 1 and the oldest gets 3.
                        int viewOrder = 1;
                        foreach (NameCardData nameCardData in selectNameCardList)
                        {
                            // 表示順の割り当て
                            nameCardData.DisplayOrder = viewOrder;
                            viewOrder++;
                        }
                        #endregion
                    }

                    // processResult carries each step's result in turn; the overwrite branch
                    // returns it as soon as a step is not Success.
                    ProcessResult processResult;

                    // 置き換えを行うか
                    if (importData.ImportMethod == ImportMethod.Overwrite)
                    {
                        // 削除する名刺の取得
                        NameCardController nameCardController = new NameCardController(this.owner);
                        // For Overwrite, all cards currently in the target are deleted first, with
                        // an empty string and false as the last two arguments of DeleteNameCard.
                        processResult = nameCardController.DeleteNameCard(toDatabaseModel,
                            toDatabaseModel.GetNameCardList(),
                            String.Empty,
                            false);

                        // 失敗した場合は処理を止める
                        if (processResult != ProcessResult.Success)
                        {
                            return (processResult);
                        }

                        // 削除操作通知(マイリスト)
                        GroupMasterController groupController = new GroupMasterController(this.owner, GroupKind.MyList);
                        // After the cards, every My List group is deleted; a non-Success result
                        // stops the import before bookmarks are touched.
                        processResult = groupController.DeleteGroup(toDatabaseModel,
                            toDatabaseModel.GetGroupMasterList(GroupKind.MyList), false);

                        // 失敗した場合は処理を止める
                        if (processResult != ProcessResult.Success)
                        {
                            return (processResult);
                        }

                        // 削除操作通知(ブックマーク)
                        groupController = new GroupMasterController(this.owner, GroupKind.Bookmark);
                        // Bookmarks are deleted last; only when all three deletions succeed does
                        // the import of the CSV cards start.
                        processResult = groupController.DeleteGroup(toDatabaseModel,
                            toDatabaseModel.GetGroupMasterList(GroupKind.Bookmark), false);

                        // 失敗した場合は処理を止める
                        if (processResult != ProcessResult.Success)
                        {
                            return (processResult);
                        }
                    }

                    // データベースの整理を行う
                    processResult = ImportDatabase(
                        toDatabaseModel,
                        nameCardListModel,  // 取り込み対象の名刺一覧
                        null,
                        null,
                        null
                    );

                    // 整理に成功していれば
                    if (processResult == ProcessResult.Success)
                    {
                        // グループの関連を読み込み直す
                        toDatabaseModel.ReloadGroupRelation(toDatabaseModel.GetNameCardList());

                        // 完了メッセージを表示
                        MessagePopup.InfoCompleteImportCsv(this.owner);
                    }
                }

                // Success is returned once no exception occurred; the completion message and group
                // reload above run only when ImportDatabase itself returned Success.
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// インポートCSVファイルパス選択パネルを表示します
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <param name="importData">インポート元データ</param>
        /// <returns></returns>
        private DialogResult SelectImportCsvFilePath(NameCardDatabaseModel toDatabaseModel, ImportData importData)
        {
            using (SelectTargetFilePopup panel = new SelectTargetFilePopup())
            {
                panel.ImportData = importData;
                return panel.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// インポートCSV方式選択パネルを表示します
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <param name="importData">インポート元データ</param>
        /// <returns></returns>
        private DialogResult SelectImportCsvMethod(NameCardDatabaseModel toDatabaseModel, ImportData importData)
        {
            // データ名
            string dataName = toDatabaseModel.DisplayName;

            // データ名
            if (toDatabaseModel.BoxId > 0)
            {
                // A positive BoxId means the target is a box, so the box name is shown in the
                // method popup instead of the model's display name.
                dataName = toDatabaseModel.BoxName;
            }

            // パネルを表示
            using (SelectImportTypePopup panel = new SelectImportTypePopup())
            {
                panel.ImportData = importData;
                panel.SelectDataName = dataName;
                return panel.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// 項目割当パネルを表示します
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <param name="importData">インポート元データ</param>
        /// <returns></returns>
        private DialogResult SelectImportCsvAssignItem(NameCardDatabaseModel toDatabaseModel, ImportData importData)
        {
            // パネルを表示
            using (AssignItemPopup panel = new AssignItemPopup())
            {
                panel.ImportData = importData;
                panel.NameCardDatabaseModel = toDatabaseModel;
                return panel.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// プレビューパネルを表示します
        /// </summary>
        /// <param name="toDatabaseModel">図鑑データモデル</param>
        /// <param name="importData">インポート元データ</param>
        /// <returns></returns>
        private DialogResult SelectImportCsvPreview(NameCardDatabaseModel toDatabaseModel, ImportData importData)
        {
            // パネルを表示
            using (ImportPreviewPopup panel = new ImportPreviewPopup(toDatabaseModel.IsCoyoteVer2OrLater))
            {
                panel.ImportData = importData;
                panel.NameCardDatabaseModel = toDatabaseModel;
                // GetNameCardList is called here, after the assignment step, so the preview
                // reflects the current field assignments in importData.
                panel.NameCardList = importData.GetNameCardList();
                // AllNameCardList is given the same list object as NameCardList.
                panel.AllNameCardList = panel.NameCardList;
                return panel.ShowDialog(this.owner);
            }
        }

        #endregion

        /// <summary>
        /// DMSファイルを取り込みます
        /// </summary>
        /// <returns>取り込み結果</returns>
        public ProcessResult ImportDmsFile(NameCardDatabaseModel databaseModel)
        {
            // Same undo bracket as the other entry points: begin before try, cancel only in catch,
            // end in finally.
            UndoManager.BeginRec();

            try
            {
                string filePath;
                // A file-picker result other than OK ends the import as Cancel before the file is
                // read.
                if (SelectImportDmsFilePopup.ShowDialog(this.owner, out filePath) != DialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                // パスワードの取得
                byte[] ba = new byte[2];
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                    fs.Read(ba, 0, 2);
                // The first two bytes of the file become four lower-case hex digits; bytes 0x0A
                // and 0xFF give "0aff", which is then passed through EncoderUtil.Md5Encorder to
                // form the first password tried.
                string pass = ba[0].ToString("x2") + ba[1].ToString("x2");
                pass = EncoderUtil.Md5Encorder(pass);

                // 暗証番号の確認
                bool result = ZipFile.CheckZipPassword(filePath, pass);

                // 暗証番号が入力されていない場合は入力を求める
                if (!result)
                {
                    // パネルを表示
                    while (true)
                    {
                        // パスワード入力パネルの表示
                        using (ConfirmPasswordPopup panel = new ConfirmPasswordPopup())

                            if (panel.ShowDialog(this.owner) != DialogResult.OK)
                            {
                                // 取り込みを終了
                                return ProcessResult.Cancel;
                            }
                            else
                            {
                                // パスワードの確認
                                pass = panel.InputPassword + ba[0].ToString("x2") + ba[1].ToString("x2");
                                // After a user entry, the candidate is the input followed by the
                                // same four hex digits, hashed the same way, so a wrong entry only
                                // retries CheckZipPassword and never extracts.
                                pass = EncoderUtil.Md5Encorder(pass);
                                // On a match the loop ends and pass keeps the hash that opened the
                                // archive, which the background worker then uses to extract.
                                if (ZipFile.CheckZipPassword(filePath, pass))
                                {
                                    // 台帳の取り込みへ
                                    break;
                                }
                                else
                                {
                                    // パスワード入力エラー
                                    MessagePopup.WarnPasswordIncorrect(this.owner);
                                }
                            }
                    }
                }

                // DMS解凍用テンポラリフォルダの作成
                string tempFolderPath = Path.Combine(Path.GetTempPath(), "DA-1", Path.GetRandomFileName());
                // Each import extracts into its own random folder under the temp path's DA-1
                // folder, so two imports never share files.
                Directory.CreateDirectory(tempFolderPath);
                // rootDirPath is where the extracted archive's "root" folder lies; both the worker
                // and the cleanup rebuild this path the same way.
                string rootDirPath = Path.Combine(tempFolderPath, "root");
                try
                {
                    #region ファイルの解凍からモデルの作成を行う

                    NameCardDatabaseModel model;
                    // 進捗パネルの表示
                    using (ProgressPopup panel = new ProgressPopup())
                    {
                        // バックグラウンドに実行する処理
                        panel.Argument = new object[] { databaseModel, filePath, pass, tempFolderPath };
                        // The worker reads the argument array by index: 1 is the file path, 2 the
                        // password hash and 3 the temp folder; index 0 is passed but not read by
                        // ImportDmsFileInBackground.
                        panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ImportDmsFileInBackground);
                        panel.SummaryMessage = "DMSファイルを取り込み中";
                        panel.ShowDialog(this.owner);

                        // Error is checked before Cancelled, so a worker exception becomes a
                        // wrapped exception that the outer catch turns into CancelRec and Fail.
                        if (panel.Error != null)
                        {
                            throw (new Exception("DMSファイルの取り込みに失敗", panel.Error));
                        }
                        else if (panel.Cancelled)
                        {
                            // A cancelled extraction returns Cancel; the inner finally still
                            // deletes the temporary files.
                            return ProcessResult.Cancel;
                        }
                        // The worker's e.Result is the new model; the as cast leaves model null if
                        // the result is anything else, and then no import runs.
                        model = panel.Result as NameCardDatabaseModel;
                    }

                    // モデルの取得完了

                    #endregion

                    if (model != null)
                    {
                        // 取り込み処理を実行
                        using (model)
                        {
                            // The extracted model is disposed as soon as ImportDatabase returns,
                            // while its files are still on disk, since the temp folder is deleted
                            // only in the finally below.
                            ImportDatabase(databaseModel, model);
                        }
                    }
                }
                finally
                {
                    // Cleanup runs whether the import succeeded, was cancelled or threw, because
                    // the extracted files are needed only while the model is imported.
                    DeleteDmsTemporaryFiles(rootDirPath);
                }
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }

            // Success is returned after any run that ends without an exception.
            return ProcessResult.Success;
        }

        /// <summary>
        /// バックグラウンドでDMSファイルを解釈して、図鑑データベースモデルに格納します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void ImportDmsFileInBackground(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            // The argument array is read by position, so its order must match the array built in
            // ImportDmsFile.
            string filePath = argumentList[1] as string;
            string hash = argumentList[2] as string;
            string tempFolderPath = argumentList[3] as string;
            string rootDirPath = Path.Combine(tempFolderPath, "root");

            // 解凍
            this.ExtractDmsFile(e, backgroundWorker, filePath, hash, tempFolderPath);
            // The short sleep after each phase gives a pending cancel request time to be seen
            // before the next phase starts.
            System.Threading.Thread.Sleep(500);
            // When cancel is seen, e.Cancel is set and no Result is set, so the caller takes the
            // Cancelled branch.
            if (backgroundWorker.CancellationPending) { e.Cancel = true; return; }

            // 解釈
            OcelotBookmarkList bookmarkList;
            OcelotMylistList mylistList;
            OcelotCardList cardList;
            // Progress runs 0-80 during extraction, 80-90 during deserialization and 90-100 during
            // conversion, so the three steps must run in this order.
            this.DeserializeJsonFile(backgroundWorker, rootDirPath, out bookmarkList, out mylistList, out cardList);
            System.Threading.Thread.Sleep(500);
            if (backgroundWorker.CancellationPending) { e.Cancel = true; return; }

            // モデルの作成
            NameCardDatabaseModel createModel = this.ConvertFromOcelotToDatabaseModel(backgroundWorker, rootDirPath, bookmarkList, mylistList, cardList);

            // The model is created on the worker thread and handed to the UI thread through
            // e.Result; the caller disposes it.
            e.Result = createModel;
        }

        /// <summary>
        /// オセロットから作成した各データから共通の図鑑データモデルを作成します
        /// </summary>
        /// <param name="backgroundWorker">バックグラウンド処理中ワーカー</param>
        /// <param name="rootDirPath">解凍元ディレクトリのパス</param>
        /// <param name="bookmarkList">ブックマーク一覧</param>
        /// <param name="mylistList">マイリスト一覧</param>
        /// <param name="cardList">名刺一覧</param>
        /// <returns>作成した図鑑データモデル</returns>
        private NameCardDatabaseModel ConvertFromOcelotToDatabaseModel(BackgroundWorker backgroundWorker, string rootDirPath, OcelotBookmarkList bookmarkList, OcelotMylistList mylistList, OcelotCardList cardList)
        {
            #region 名刺データに変換する

            // The three lists are filled in the order cards, bookmarks, My Lists, because the
            // group loops attach groups to cards that must already be in nameCardDataList.
            List<NameCardData> nameCardDataList = new List<NameCardData>();
            List<GroupMasterData> bookmarkData = new List<GroupMasterData>();
            List<GroupMasterData> mylistData = new List<GroupMasterData>();

            // リストの移し替え
            int work;
            string message;
            // The reported progress value (90, 96, 98, 100) and the percentage in the message text
            // are set on their own, so the text shows the conversion step while the bar continues
            // from the deserialization phase.
            work = 90;
            message = "データを変換しています。(0%)";
            backgroundWorker.ReportProgress(work, message);
            foreach (OcelotCardData ocelotCardData in cardList.Items)
            {
                NameCardData nameCardData = new NameCardData();
                nameCardData.NameCardId = ocelotCardData.NameCardId;
                nameCardData.CompanyName = ocelotCardData.CompanyName;
                nameCardData.CompanyNameKana = ocelotCardData.CompanyNameKana;
                nameCardData.Name = ocelotCardData.Name;
                nameCardData.NameKana = ocelotCardData.NameKana;
                nameCardData.Address1 = ocelotCardData.Address1;
                nameCardData.Address2 = ocelotCardData.Address2;
                nameCardData.ZipCode1 = ocelotCardData.ZipCode1;
                nameCardData.ZipCode2 = ocelotCardData.ZipCode2;
                nameCardData.Mail1 = ocelotCardData.Mail1;
                nameCardData.Mail2 = ocelotCardData.Mail2;
                nameCardData.Tel1 = ocelotCardData.Tel1;
                nameCardData.Tel2 = ocelotCardData.Tel2;
                nameCardData.Tel3 = ocelotCardData.Tel3;
                nameCardData.Fax1 = ocelotCardData.Fax1;
                nameCardData.Fax2 = ocelotCardData.Fax2;
                nameCardData.Fax3 = ocelotCardData.Fax3;
                nameCardData.Url1 = ocelotCardData.Url1;
                nameCardData.Url2 = ocelotCardData.Url2;
                nameCardData.Department = ocelotCardData.Department;
                nameCardData.Title = ocelotCardData.Title;
                // StarFlag 1 means starred; any other value, including 0 or 2, gives Star false.
                nameCardData.Star = (ocelotCardData.StarFlag == 1);
                nameCardData.CreateTime = ocelotCardData.CreateTime;
                nameCardData.UpdateTime = ocelotCardData.UpdateTime;
                nameCardData.ContactTime = ocelotCardData.ContactTime;
                // The source's row index is stored as CoyoteSubIndex and its create-time index as
                // CoyoteCreateDateIndex.
                nameCardData.CoyoteSubIndex = ocelotCardData.CoyoteRowIndex;
                nameCardData.CoyoteGroupIndex = ocelotCardData.CoyoteGroupIndex;
                nameCardData.CoyoteNameCardIndex = ocelotCardData.CoyoteNameCardIndex;
                nameCardData.CoyoteStarIndex = ocelotCardData.CoyoteStarIndex;
                nameCardData.CoyoteCreateDateIndex = ocelotCardData.CoyoteCreateTimeIndex;
                // Image file names are resolved against the extracted root's "images" folder; the
                // existence checks below decide whether each path is kept.
                nameCardData.ExportFrontImagePath = Path.Combine(rootDirPath, "images", ocelotCardData.FrontImageFileName);
                nameCardData.ExportBackImagePath = Path.Combine(rootDirPath, "images", ocelotCardData.BackImageFileName);
                nameCardData.FrontImageAngle = ocelotCardData.FrontImageAngle;
                nameCardData.BackImageAngle = ocelotCardData.BackImageAngle;
                nameCardData.Memo = ocelotCardData.Memo;

                // A missing front image leaves an empty path rather than a path to a file that is
                // not there.
                if (!File.Exists(nameCardData.ExportFrontImagePath))
                {
                    // 存在しないファイルはクリアする
                    nameCardData.ExportFrontImagePath = "";
                }
                // 存在しないファイルはクリアする
                if (!File.Exists(nameCardData.ExportBackImagePath))
                {
                    // A missing back image clears the path and sets HasBackImage false; only an
                    // existing file sets it true.
                    nameCardData.ExportBackImagePath = "";
                    nameCardData.HasBackImage = false;
                }
                else
                {
                    // 裏面画像があるならフラグをたてておく
                    nameCardData.HasBackImage = true;
                }

                // The free-hand memo path is the memo file name with its extension changed to
                // "dat", so "memo01.png" is looked up as "memo01.dat" under images.
                string filename = Path.Combine(rootDirPath, "images", ocelotCardData.FreeHandMemoFileName);
                filename = Path.ChangeExtension(filename, "dat");
                if (File.Exists(filename))
                {
                    // フリーハンドメモデータ dat ファイルの存在の有無だけで
                    // 手書きフリーハンドメモ情報ありと判定する
                    nameCardData.HasFreeHandMemo = true;
                    nameCardData.ExportFreeHandMemoDataPath = filename;
                }
                else
                {
                    // 手書きフリーハンドメモ情報なし
                    nameCardData.HasFreeHandMemo = false;
                }

                nameCardDataList.Add(nameCardData);
            }

            // リストの移し替え
            work = 96;
            message = "データを変換しています。(80%)";
            backgroundWorker.ReportProgress(work, message);
            foreach (OcelotBookmarkData ocelotBookmarkData in bookmarkList.Items)
            {
                GroupMasterData groupMasterData = new GroupMasterData();
                // The numeric bookmark ID is stored as its string form in GroupId.
                groupMasterData.GroupId = ocelotBookmarkData.BookmarkId.ToString();
                groupMasterData.GroupKind = (int)GroupKind.Bookmark;
                groupMasterData.GroupName = ocelotBookmarkData.BookmarkName;
                groupMasterData.DisplayOrder = ocelotBookmarkData.DisplayOrder;
                groupMasterData.ColorCodeHexString = ocelotBookmarkData.ColorCodeHexString;
                bookmarkData.Add(groupMasterData);

                // Each relation is linked to the first card with the same NameCardId; the break
                // stops the search, so a second card with the same ID never gets that bookmark.
                foreach (OcelotBookmarkRelationData ocelotBookmarkRelationData in ocelotBookmarkData.RelationList)
                {
                    foreach (NameCardData nameCardData in nameCardDataList)
                    {
                        // This search runs over all cards for each relation, so the work grows
                        // with relations times cards.
                        if (ocelotBookmarkRelationData.NameCardId == nameCardData.NameCardId)
                        {
                            nameCardData.BookmarkList.Add(groupMasterData);
                            break;
                        }
                    }
                }
            }

            // リストの移し替え
            work = 98;
            message = "データを変換しています。(90%)";
            backgroundWorker.ReportProgress(work, message);
            foreach (OcelotMylistData ocelotMylistData in mylistList.Items)
            {
                GroupMasterData groupMasterData = new GroupMasterData();
                // My Lists follow the same mapping as bookmarks, with GroupKind.MyList, and each
                // card gets the same GroupMasterData instance that is added to mylistData.
                groupMasterData.GroupId = ocelotMylistData.MylistId.ToString();
                groupMasterData.GroupKind = (int)GroupKind.MyList;
                groupMasterData.GroupName = ocelotMylistData.MylistName;
                groupMasterData.DisplayOrder = ocelotMylistData.DisplayOrder;
                groupMasterData.ColorCodeHexString = ocelotMylistData.ColorCodeHexString;
                mylistData.Add(groupMasterData);

                foreach (OcelotMylistRelationData ocelotMylistRelationData in ocelotMylistData.RelationList)
                {
                    foreach (NameCardData nameCardData in nameCardDataList)
                    {
                        if (ocelotMylistRelationData.NameCardId == nameCardData.NameCardId)
                        {
                            nameCardData.MylistList.Add(groupMasterData);
                            break;
                        }
                    }
                }
            }
            // The final report reaches 100 before the model is built, so the progress bar is full
            // while the NameCardListDatabaseModel is constructed.
            work = 100;
            message = "データを変換しています。(100%)";
            backgroundWorker.ReportProgress(work, message);

            #endregion

            // 変換した名刺データから図鑑データモデルを作成する
            NameCardDatabaseModel createModel = new NameCardListDatabaseModel(nameCardDataList, bookmarkData, mylistData, DeviceIds.Ocelot);

            return createModel;
        }

        /// <summary>
        /// オセロットのJSONファイルをデシリアライズします
        /// </summary>
        /// <param name="backgroundWorker">バックグラウンド処理中ワーカー</param>
        /// <param name="rootDirPath">解凍元ディレクトリのパス</param>
        /// <param name="bookmarkList">ブックマーク一覧を格納する変数</param>
        /// <param name="mylistList">マイリスト一覧を格納する変数</param>
        /// <param name="cardList">名刺一覧を格納する変数</param>
        private void DeserializeJsonFile(BackgroundWorker backgroundWorker, string rootDirPath, out OcelotBookmarkList bookmarkList, out OcelotMylistList mylistList, out OcelotCardList cardList)
        {
            #region 解凍したJSONからモデルの作成

            // 進捗
            int work;
            string message;
            // This phase reports from 80 to 90, following extraction's 0 to 80.
            work = 80;
            message = "データを復元しています。(0%)";
            backgroundWorker.ReportProgress(work, message);
            string ocelotJsonFilePath;

            // ブックマーク情報の逆シリアライズ
            ocelotJsonFilePath = Path.Combine(rootDirPath, "bookmarks.json");
            // FileMode.Open requires bookmarks.json to exist in the extracted root; a missing file
            // throws out of the worker and surfaces as panel.Error.
            using (FileStream fs = new FileStream(ocelotJsonFilePath, FileMode.Open, FileAccess.Read))
            {
                // DataContractJsonSerializer maps the JSON onto the data-contract members of
                // OcelotBookmarkList.
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(OcelotBookmarkList));
                bookmarkList = (OcelotBookmarkList)deserializer.ReadObject(fs);
            }

            // マイリスト情報の逆シリアライズ
            work = 81;
            message = "データを復元しています。(10%)";
            backgroundWorker.ReportProgress(work, message);
            ocelotJsonFilePath = Path.Combine(rootDirPath, "mylists.json");
            using (FileStream fs = new FileStream(ocelotJsonFilePath, FileMode.Open, FileAccess.Read))
            {
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(OcelotMylistList));
                mylistList = (OcelotMylistList)deserializer.ReadObject(fs);
            }

            // 名刺情報の逆シリアライズ
            work = 82;
            message = "データを復元しています。(20%)";
            backgroundWorker.ReportProgress(work, message);
            ocelotJsonFilePath = Path.Combine(rootDirPath, "namecards.json");
            using (FileStream fs = new FileStream(ocelotJsonFilePath, FileMode.Open, FileAccess.Read))
            {
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(OcelotCardList));
                cardList = (OcelotCardList)deserializer.ReadObject(fs);
            }
            // All three files are read before any conversion, so a bad namecards.json stops the
            // import before any card is built.
            work = 90;
            message = "データを復元しています。(100%)";
            backgroundWorker.ReportProgress(work, message);

            #endregion
        }

        /// <summary>
        /// 同梱しているDMSファイルを解凍します
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        /// <param name="backgroundWorker">進捗表示をするバックグラウンドワーカー</param>
        /// <param name="filePath">解凍するファイルのパス</param>
        /// <param name="hash">zipファイルのパスワード</param>
        /// <param name="extractDirPath">解凍先ディレクトリのパス</param>
        private void ExtractDmsFile(DoWorkEventArgs e, BackgroundWorker backgroundWorker, string filePath, string hash, string extractDirPath)
        {
            #region 解凍のための準備

            // 進捗
            int work = 0;
            // Extraction reports 0 to 80 of the overall progress; the remaining 20 belong to
            // deserialization and conversion.
            string message = "DMSファイルを解凍しています。(0%)";
            backgroundWorker.ReportProgress(work, message);

            // 解凍
            using (ZipFile z = new ZipFile(filePath))
            {
                // The password set here is the hash that CheckZipPassword accepted in
                // ImportDmsFile.
                z.Password = hash;
                // The anonymous handler captures work and message, so each report overwrites the
                // same local variables.
                z.ExtractProgress += delegate(object sender2, ExtractProgressEventArgs e2)
                {
                    if (e2.EventType == ZipProgressEventType.Extracting_AfterExtractEntry)
                    {
                        // Integer division: 3 of 8 entries gives 300 / 8 = 37 percent; the next
                        // step scales it by 0.8 and truncates to 29.
                        int percent = e2.EntriesExtracted * 100 / e2.EntriesTotal;

                        // 全体の8割だから
                        work = (int)(percent * 0.8);
                        message = string.Format("DMSファイルを解凍しています。({0}%)", percent);
                        backgroundWorker.ReportProgress(work, message);
                    }

                    // Setting e2.Cancel stops ExtractAll, and setting e.Cancel marks the worker as
                    // cancelled, so both the zip and the progress popup stop.
                    if (backgroundWorker.CancellationPending)
                    {
                        e2.Cancel = true;
                        e.Cancel = true;
                    }
                };

                // ExtractAll writes every entry under the temp folder, which is why cleanup
                // deletes that folder recursively.
                z.ExtractAll(extractDirPath);
            }

            #endregion

            // 進捗
            work = 80;
            // The final report is sent even after a cancel, since ExtractAll returns before the
            // caller checks CancellationPending.
            message = "DMSファイルを解凍しています。(100%)";
            backgroundWorker.ReportProgress(work, message);
        }

        /// <summary>
        /// 同梱しているDMSファイルを解凍処理したテンポラリファイルを削除します
        /// </summary>
        /// <param name="rootDirPath">DMS_root</param>
        private void DeleteDmsTemporaryFiles(string rootDirPath)
        {
            // 画像フォルダのファイルを消去
            foreach (string file in Directory.GetFiles(Path.Combine(rootDirPath, "images"), "*.*"))
            {
                // Files in images are deleted first; Directory.Delete then removes the parent of
                // rootDirPath, which is the random temp folder, with everything in it.
                File.Delete(file);
            }

            // root から tmp までの全ファイルの削除
            Directory.Delete(Path.GetDirectoryName(rootDirPath), true);
        }

        #region SDNファイル

        /// <summary>
        /// SDNファイルを取り込みます
        /// </summary>
        /// <returns>取り込み結果</returns>
        public ProcessResult ImportSdnFile(NameCardDatabaseModel databaseModel, string filePath)
        {
            UndoManager.BeginRec();

            try
            {
                // ファイルパスの指定がない場合は取り込み方法を選択
                if (filePath == null)
                {
                    // A null filePath means no file was given by the caller, so the user picks
                    // one; a non-null path skips the picker.
                    if (SelectImportSdnFilePopup.ShowDialog(this.owner, out filePath) != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                // パスワードの取得
                string pass = "SDN_ARCHIVE_PASSWORD";

                // 暗証番号の確認
                bool result = ZipFile.CheckZipPassword(filePath, pass);

                // A file that does not open with the fixed archive password ends as Cancel with no
                // message.
                if (!result)
                {
                    return ProcessResult.Cancel;
                }

                // SDN解凍用テンポラリフォルダの作成
                string tempFolderPath = Path.Combine(Path.GetTempPath(), "DA-1", Path.GetRandomFileName());
                // A new random folder under DA-1 holds this extraction only.
                Directory.CreateDirectory(tempFolderPath);

                try
                {
                    List<NameCardData> nameCardList;
                    
                    // 進捗パネルの表示
                    using (ProgressPopup panel = new ProgressPopup())
                    {
                        // バックグラウンドに実行する処理
                        panel.Argument = new object[] { filePath, pass, tempFolderPath };
                        // The SDN worker only extracts; OCR runs later on the UI side through
                        // ParseImageList.
                        panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ImportSdnFileInBackground);
                        panel.SummaryMessage = "SDNファイルを取り込み中";
                        panel.ShowDialog(this.owner);

                        // As in the DMS path, Error is checked first and rethrown wrapped, so the
                        // outer catch records Fail.
                        if (panel.Error != null)
                        {
                            throw (new Exception("SDNファイルの取り込みに失敗", panel.Error));
                        }
                        else if (panel.Cancelled)
                        {
                            // On cancel, the inner finally still removes the partly extracted
                            // files.
                            return ProcessResult.Cancel;
                        }
                    }

                    // SHOTDOCS?のフォルダを検索
                    string[] dirs = Directory.GetDirectories(tempFolderPath, "ShotDocs*");

                    // The images are expected in a folder whose name starts with ShotDocs directly
                    // under the temp folder; none found ends as Cancel.
                    if (dirs.Length <= 0)
                    {
                        return ProcessResult.Cancel;
                    }

                    // 解凍先のリストの作成
                    List<string> imagePathList = new List<string>();
                    // Only the first matching folder is used, and only the files directly inside
                    // it become images.
                    imagePathList.AddRange(Directory.GetFiles(dirs[0]));

                    if (imagePathList.Count == 0)
                    {
                        return ProcessResult.Cancel;
                    }

                    // データベースモデルを作成
                    nameCardList = this.ParseImageList(imagePathList);

                    // An empty list also covers the case where OCR was cancelled, since
                    // ParseImageList then returns no cards.
                    if (nameCardList.Count <= 0)
                    {
                        return ProcessResult.Cancel;
                    }

                    // The list popup does the saving; its result becomes this method's result.
                    return ScanImageListPopup(databaseModel, nameCardList);
                }
                finally
                {
                    // The extracted files are deleted only after ScanImageListPopup returns,
                    // because the cards still point at them while they are saved.
                    DeleteSdnTemporaryFiles(tempFolderPath);
                }                
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 画像リストパネルを表示します
        /// </summary>
        private ProcessResult ScanImageListPopup(NameCardDatabaseModel databaseModel, List<NameCardData> nameCardList)
        {
            List<NameCardData> saveList;

            // The loop shows the list again whenever the user declines a warning, so the user can
            // fix the data before saving.
            while (true)
            {
                // パネルを表示
                DialogResult result;
                using (ScanImageListPopup panel = new ScanImageListPopup())
                {
                    // 取り込みさせる分だけ抽出
                    panel.NameCardeList = nameCardList;
                    // ShowDialog is called without an owner here.
                    result = panel.ShowDialog();
                }

                // 取り込み開始
                if (result != DialogResult.OK)
                {
                    // 取り込みを終了
                    return ProcessResult.Cancel;
                }

                // 破棄しない表裏のあるリストを作成
                saveList = new List<NameCardData>();
                // Cards the user marked to discard are left out; the popup sets DiscardFlag on the
                // NameCardData objects passed in.
                foreach (NameCardData nameCardData in nameCardList)
                {
                    if (nameCardData.DiscardFlag == false)
                    {
                        saveList.Add(nameCardData);
                    }
                }

                // 登録するものが0枚ならば終了
                if (saveList.Count <= 0)
                {
                    // If every card was discarded, nothing is saved and the result is Cancel.
                    return ProcessResult.Cancel;
                }

                // 文字列制限の確認
                if (!databaseModel.CheckConstraintsStringLength(saveList))
                {
                    // 続行の確認パネルを表示する
                    if (MessagePopup.QuestionContinueStringLengthOver(null) != SDialogResult.OK)
                    {
                        // Declining the length warning shows the list popup again instead of
                        // saving.
                        continue;
                    }
                }

                // 文字種の確認
                if (databaseModel.CheckConstraintsCharacterKind(saveList))
                {
                    // If the character check passes, the loop ends; if it fails, the user can save
                    // anyway (OK) or return to the list.
                    break;
                }

                // 続行の確認パネルを表示する
                else if (MessagePopup.QuestionContinueInvalidCharacter(null) == SDialogResult.OK)
                {
                    // When the length check fails and the user accepts it, the character check
                    // still runs before the loop can end.
                    break;
                }
            }

            // 名刺データの登録
            int registedCount = SaveNameCardList(databaseModel, saveList);

            // 名刺データの登録が中断されたらここで終了
            if (registedCount < 0)
            {
                // -1 from SaveNameCardList means the save worker ended cancelled, including the
                // case where the card limit was reached.
                return ProcessResult.Cancel;
            }

            // 完了パネルを表示する
            MessagePopup.InfoCompleteContinueImageImport(null, registedCount);

            return ProcessResult.Success;
        }

        /// <summary>
        /// バックグラウンドでSDNファイルを解凍します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void ImportSdnFileInBackground(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];

            // Index order 0 path, 1 password, 2 folder must match the array built in
            // ImportSdnFile.
            string filePath = argumentList[0] as string;
            string pass = argumentList[1] as string;
            string extractDirPath = argumentList[2] as string;

            // 解凍
            this.ExtractSdnFile(e, backgroundWorker, filePath, pass, extractDirPath);
            // The pause before checking CancellationPending gives a late cancel time to mark the
            // run as cancelled.
            System.Threading.Thread.Sleep(500);
            if (backgroundWorker.CancellationPending) { e.Cancel = true; return; }
        }

        /// <summary>
        /// 同梱しているSDNファイルを解凍します
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        /// <param name="backgroundWorker">進捗表示をするバックグラウンドワーカー</param>
        /// <param name="filePath">解凍するファイルのパス</param>
        /// <param name="pass">zipファイルのパスワード</param>
        /// <param name="extractDirPath">解凍先ディレクトリのパス</param>
        private void ExtractSdnFile(DoWorkEventArgs e, BackgroundWorker backgroundWorker, string filePath, string pass, string extractDirPath)
        {
            #region 解凍のための準備

            // 進捗
            int work = 0;
            string message = "SDNファイルを解凍しています。(0%)";
            backgroundWorker.ReportProgress(work, message);

            // 解凍
            using (ZipFile z = new ZipFile(filePath))
            {
                // The fixed archive password checked in ImportSdnFile is used for extraction.
                z.Password = pass;
                z.ExtractProgress += delegate(object sender2, ExtractProgressEventArgs e2)
                {
                    if (e2.EventType == ZipProgressEventType.Extracting_AfterExtractEntry)
                    {
                        // Same scaling as the DMS extractor: the percent uses integer division,
                        // and the reported value is 80 percent of it.
                        int percent = e2.EntriesExtracted * 100 / e2.EntriesTotal;

                        // 全体の8割だから
                        work = (int)(percent * 0.8);
                        message = string.Format("SDNファイルを解凍しています。({0}%)", percent);
                        backgroundWorker.ReportProgress(work, message);
                    }

                    if (backgroundWorker.CancellationPending)
                    {
                        e2.Cancel = true;
                        e.Cancel = true;
                    }
                };

                // Entries keep their archive folders, so the images end up inside the ShotDocs
                // folder that ImportSdnFile searches for.
                z.ExtractAll(extractDirPath);
            }

            #endregion

            // 進捗
            work = 80;
            message = "SDNファイルを解凍しています。(100%)";
            backgroundWorker.ReportProgress(work, message);
        }

        /// <summary>
        /// 同梱しているSDNファイルを解凍処理したテンポラリファイルを削除します
        /// </summary>
        /// <param name="extractDirPath">解凍先ディレクトリのパス</param>
        private void DeleteSdnTemporaryFiles(string extractDirPath)
        {
            // SHOTDOCS?のフォルダを検索
            string[] dirs = Directory.GetDirectories(extractDirPath, "ShotDocs*");

            // Without a ShotDocs folder there are no image files to clear first, so the whole temp
            // folder is removed at once.
            if (dirs.Length <= 0)
            {
                Directory.Delete(extractDirPath, true);
                return;
            }

            // 画像フォルダのファイルを消去
            foreach (string file in Directory.GetFiles(dirs[0], "*.*"))
            {
                // Files in the first ShotDocs folder are deleted one by one before the recursive
                // delete of the whole temp folder.
                File.Delete(file);
            }

            // SDN_tmp ディレクトリを削除
            Directory.Delete(extractDirPath, true);
        }

        /// <summary>
        /// ファイルを解析して名刺リストを作成します
        /// </summary>
        /// <param name="fileList">ファイルリスト</param>
        /// <returns>名刺リスト</returns>
        private List<NameCardData> MakeNameCardList(List<string> fileList)
        {
            // One OcrModel builds every placeholder card, each with blank OCR text.
            OcrModel ocrModel = new OcrModel();
            List<NameCardData> nameCardDataList = new List<NameCardData>();

            NameCardData nameCardData;

            foreach (string file in fileList)
            {
                // MakeNameCardData with an empty string gives a card with no recognized text; only
                // the image path and time are set below.
                nameCardData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
                nameCardData.ExportFrontImagePath = file;
                nameCardData.ExportFrontImagePathOrg = file;
                // CreateTime comes from the file name, not from file system times.
                nameCardData.CreateTime = DateUtil.ToString(ParseSdnImageFileTime(file), "yyyy/MM/dd HH:mm:ss");
                nameCardData.BackData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);

                nameCardDataList.Add(nameCardData);
            }

            return nameCardDataList;
        }

        /// <summary>
        /// SDNファイルから撮影日時を取得する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>撮影日時</returns>
        private DateTime ParseSdnImageFileTime(string filePath)
        {
            // フォーマットの定義
            string format = "ddMMyyyyHHmmss";
            // Null or blank paths fall back to the current time rather than failing.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return DateTime.Now;
            }

            string file = Path.GetFileName(filePath);

            // The format is 14 characters long, so a name like "scan.jpg" (8 characters) is too
            // short and gets DateTime.Now.
            if (file.Length < format.Length)
            {
                return DateTime.Now;
            }

            // ファイル名の切り出し
            string work = file.Substring(0, format.Length);

            // DateTime型への変換
            DateTime op;

            // Only the first 14 characters of the file name are parsed; a null provider means the
            // current culture, and any text that is not a valid ddMMyyyyHHmmss value gives
            // DateTime.Now.
            if (DateTime.TryParseExact(work, format, null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out op))
            {
                // 作成に成功した場合
                return op;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// 画像リストの中身を解析して名刺データの入ったリストを作成します
        /// </summary>
        /// <param name="imagePathList">画像ファイルパスリスト</param>
        /// <returns>名刺データリスト</returns>
        private List<NameCardData> ParseImageList(List<string> imagePathList)
        {            
            // A null list gives an empty result, which ImportSdnFile treats as Cancel.
            if (imagePathList == null)
            {
                return new List<NameCardData>();
            }

            List<NameCardData> nameCardDataList = new List<NameCardData>();

            OcrModel ocrModel = new OcrModel();

            // 認証していなければ認証する
            ProcessResult ocrModelResult = this.OcrAuthenticatedForSDN(ocrModel);

            // 認証に失敗した場合はOCR処理を飛ばして
            // 仮名刺データをリストにつっこんで終了
            if (ocrModelResult != ProcessResult.Success)
            {
                // Without activation, every image still becomes a placeholder card, so the user
                // can save images without OCR text.
                nameCardDataList.AddRange(this.MakeNameCardList(imagePathList));
                return nameCardDataList;
            }

            // カレントディレクトリを実行ファイルのパスに移す
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
            // ExecuteOcrInBackground removes each path from imagePathList as it is handled, so
            // after it returns the list holds only images that were not processed.
            ProcessResult result = this.ExecuteOcrInBackground(imagePathList, nameCardDataList);

            // OCR取り込みが成功してimagePathListに
            // OCR処理していない画像が残ったままだったら
            // 残りはOCR処理をせずに仮名刺情報を作成しておく
            if (result == ProcessResult.Success && imagePathList.Count > 0)
            {
                // After an Ignore in the cancel dialog, the remaining images become placeholder
                // cards; after an Abort the result is Cancel and no card is returned.
                nameCardDataList.AddRange(this.MakeNameCardList(imagePathList));
            }

            return nameCardDataList;
        }
         
        /// <summary>
        /// 認証する
        /// </summary>
        /// <param name="ocrModel">OCRモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult OcrAuthenticatedForSDN(OcrModel ocrModel)
        {
            // 認証してたら終了
            if (ocrModel.IsActivated)
            {
                // An activated OCR engine is enough; the product number is not asked for.
                return ProcessResult.Success;
            }

            // このPCがSDNを読み込める認証をしているならOK
            if (CommonSettings.IsActivatedSDN)
            {
                // IsActivatedSDN is a stored setting, so once a number is accepted this method
                // never asks again.
                return ProcessResult.Success;
            }

            // 製品番号が取得できていないかぎり問い合わせ続ける
            bool result = false;
            // The popup repeats after each rejected number until a listed number is entered or the
            // user closes it.
            while (result == false)
            {
                // パネルを表示
                using (InputShotDocsNumberPopup panel = new InputShotDocsNumberPopup())
                {
                    panel.Owner = this.owner as Form;
                    // The popup copies TopMost from its owner so it is not hidden behind a topmost
                    // owner window.
                    if ((panel.Owner != null) && (panel.Owner.TopMost == true))
                    {
                        panel.TopMost = true;
                    }

                    if (panel.ShowDialog() != DialogResult.OK)
                    {
                        // 名刺データなしで終了
                        return ProcessResult.Cancel;
                    }

                    string inputKeyStr = panel.InputProductNumber;

                    // The entered text is compared exactly with the listed values, so case and
                    // spacing must match.
                    switch (inputKeyStr)
                    {
                        case "36SD":
                        case "36SDW":
                        case "36-3SD":
                        case "42SD":
                        case "42SDW":
                        case "47SDH":
                        case "47SD":
                        case "36SDD":
                        case "1913LF":
                            // A listed number stores the SDN activation in CommonSettings before
                            // the loop ends.
                            CommonSettings.IsActivatedSDN = true;
                            result = true;
                            break;
                        default:
                            MessagePopup.WarnProductNumberIncorrect(this.owner);
                            break;
                    }
                }
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// OCRを実行する
        /// </summary>
        /// <param name="imagePathList">画像リスト</param>
        /// <param name="nameCardList">取り込んだ名刺リスト</param>
        /// <returns>処理結果</returns>
        private ProcessResult ExecuteOcrInBackground(List<string> imagePathList, List<NameCardData> nameCardList)
        {
            using (OcrProgressPopup panel = new OcrProgressPopup())
            {
                // バックグラウンドに実行する処理
                panel.Argument = new object[] { imagePathList };
                // The same imagePathList object is passed to the worker, which removes entries
                // from it; ParseImageList relies on that change.
                panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_DoWork);

                // パネルを表示
                panel.TopMost = true;
                panel.ShowDialog();

                // Cancelled is checked first, so an aborted run returns Cancel and its partial
                // results are discarded.
                if (panel.Cancelled)
                {
                    return ProcessResult.Cancel;
                }
                else if (panel.Error != null)
                {
                    throw (new Exception(string.Empty, panel.Error));
                }

                // Results are added only when the run was not cancelled, including a run ended
                // early through Ignore.
                nameCardList.AddRange(panel.Result as List<NameCardData>);
                foreach (NameCardData nameCardData in nameCardList)
                {
                    // Every card in nameCardList is flagged as processed, including any cards that
                    // were in the list before this call.
                    nameCardData.IsOcrProcessed = true;
                }

                return ProcessResult.Success;
            }
        }

        /// <summary>
        /// OCRを実行する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            List<string> imagePathList = argumentList[0] as List<string>;

            List<NameCardData> nameCardList = new List<NameCardData>();
            // Result is set before the loop, so an early return keeps the cards made so far.
            e.Result = nameCardList;

            int imagePathListCount = imagePathList.Count;
            int cuurentIndex = 1;
            bool isCancel = false;
            OcrModel ocrModel = new OcrModel();

            while (cuurentIndex <= imagePathListCount)
            {
                // 名刺リストの作成画像 / 全体
                int progressPercent = (int)(((float)cuurentIndex / (float)imagePathListCount) * 100);
                // cuurentIndex starts at 1, so with 4 images the first report is 25 percent and
                // the last 100.
                backgroundWorker.ReportProgress(progressPercent, new int[] { cuurentIndex, imagePathListCount });

                // キャンセル処理
                if (!isCancel && backgroundWorker.CancellationPending)
                {
                    // メインスレッドから開始する
                    DialogResult ret;
                    // The confirmation must show on the UI thread; Invoke through the active form
                    // is used when one exists and needs it, otherwise the popup is called
                    // directly.
                    Form form = Form.ActiveForm;
                    if (form != null && form.InvokeRequired)
                    {
                        // メインスレッド実行
                        object work = form.Invoke(new ShowDialogInMainThread(this.ShowConfirmOcrCancelPopup));
                        ret = (DialogResult)work;
                    }
                    else
                    {
                        // メインスレッド実行
                        ret = this.ShowConfirmOcrCancelPopup();
                    }

                    // Abort cancels the run; Ignore returns without cancel, keeping done cards;
                    // any other answer keeps working and suppresses further prompts.
                    if (ret == DialogResult.Abort)
                    {
                        // アボートなら全てキャンセル
                        e.Cancel = true;

                        // nameCardList で帰す
                        return;
                    }
                    else if (ret == DialogResult.Ignore)
                    {
                        // 無視にしたら終了する
                        return;
                    }
                    else
                    {
                        // 以降のキャンセル確認を行わない
                        isCancel = true;
                    }
                }

                // OCR処理実行
                string imagePath = imagePathList[0];
                // Taking the first item and removing it keeps imagePathList equal to the images
                // not yet processed.
                imagePathList.RemoveAt(0);
                cuurentIndex++;

                NameCardData nameCardData;

                // OCR
                OcrLanguage language = ocrModel.GetLanguage();
                // A default card is built first, so if OCR fails the image is still imported with
                // no text.
                nameCardData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
                nameCardData.OcrLanguage = language;

                nameCardData.ExportFrontImagePath = imagePath;
                nameCardData.ExportFrontImagePathOrg = imagePath;
                nameCardData.CreateTime = DateUtil.ToString(ParseSdnImageFileTime(imagePath), "yyyy/MM/dd HH:mm:ss");

                // 名刺データの担当者欄にデフォルトデータをセット
                nameCardData.BackData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
                // The OCR result is a separate card; only its recognized fields are copied,
                // keeping the image path, time and BackData set above.
                NameCardData ocrNameCardData = ocrModel.Execute(nameCardData.ExportFrontImagePath, language, true);

                // 認識処理失敗で名刺データ作成失敗なら
                // 元の画像ファイルパスで取り込む
                // 認識OK
                if (ocrNameCardData == null)
                {
                    // A null OCR result still adds the default card, so no image is lost.
                    nameCardList.Add(nameCardData);
                }
                else
                {
                    // CopyOcrResult copies only the recognized text and angle; OcrResultLanguage
                    // is copied separately on the next line.
                    CopyOcrResult(ocrNameCardData, nameCardData);
                    nameCardData.OcrResultLanguage = ocrNameCardData.OcrResultLanguage;
                    nameCardList.Add(nameCardData);
                }
            }
        }

        /// <summary>
        /// OCRの識別結果のみコピー
        /// </summary>
        /// <param name="sourceData">識別結果が入った名刺データ</param>
        /// <param name="destData">画像を持っている名刺データ</param>
        internal static void CopyOcrResult(NameCardData sourceData, NameCardData destData)
        {
            // OCRに関わるもののみ
            destData.CompanyName = sourceData.CompanyName;
            // Only text fields and the front image angle are copied; image paths, times, flags,
            // groups and BackData of destData are kept.
            destData.CompanyNameKana = sourceData.CompanyNameKana;
            destData.Name = sourceData.Name;
            destData.NameKana = sourceData.NameKana;
            destData.Title = sourceData.Title;
            destData.Department = sourceData.Department;
            destData.ZipCode1 = sourceData.ZipCode1;
            destData.ZipCode2 = sourceData.ZipCode2;
            destData.Address1 = sourceData.Address1;
            destData.Address2 = sourceData.Address2;
            destData.Tel1 = sourceData.Tel1;
            destData.Tel2 = sourceData.Tel2;
            destData.Tel3 = sourceData.Tel3;
            destData.Fax1 = sourceData.Fax1;
            destData.Fax2 = sourceData.Fax2;
            destData.Fax3 = sourceData.Fax3;
            destData.Url1 = sourceData.Url1;
            destData.Url2 = sourceData.Url2;
            destData.Mail1 = sourceData.Mail1;
            destData.Mail2 = sourceData.Mail2;
            // The front image angle is copied as well.
            destData.FrontImageAngle = sourceData.FrontImageAngle;
        }

        /// <summary>
        /// OCRのキャンセル確認
        /// </summary>
        /// <returns>はい(アボート)、いいえ（無視）、キャンセル(キャンセル)</returns>
        private DialogResult ShowConfirmOcrCancelPopup()
        {
            DialogResult ret;
            using (ConfirmOcrCancelPopup panel = new ConfirmOcrCancelPopup())
            {
                // The returned result is passed back unchanged; the caller maps Abort, Ignore and
                // other values to its own cancel handling.
                ret = panel.ShowDialog();
            }

            return ret;
        }

        /// <summary>
        /// 名刺リストを登録します
        /// </summary>
        /// <param name="databaseModel">データベースモデル</param>
        /// <param name="nameCardList">名刺リスト</param>
        /// <return>登録した件数</return>
        private int SaveNameCardList(NameCardDatabaseModel databaseModel, List<NameCardData> nameCardList)
        {
            // 進捗パネルの表示
            using (ProgressPopup panel = new ProgressPopup())
            {
                // バックグラウンドに実行する処理
                panel.SummaryMessage = "名刺データを登録中";
                panel.DetailMessage = "";
                // The handler is added before ShowDialog, so the popup starts the worker with
                // Argument holding the model and the list, in that order.
                panel.BackgroundWorker.DoWork += new DoWorkEventHandler(this.SaveNameCardListInBackground);
                panel.Argument = new object[] { databaseModel, nameCardList };

                panel.TopMost = true;
                panel.ShowDialog();

                // Error comes first: a worker exception has already rolled back, and it is
                // rethrown wrapped here.
                if (panel.Error != null)
                {
                    throw (new Exception("名刺データ登録失敗", panel.Error));
                }
                else if (panel.Cancelled)
                {
                    // -1 marks a cancelled run; the cards saved before the cancel were still
                    // committed by the worker.
                    return -1;
                }

                // The count of cards actually registered, which may be less than the list length
                // when some images failed to load.
                return (int)panel.Result;
            }
        }

        /// <summary>
        /// 名刺リストの登録のバックグラウンド処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void SaveNameCardListInBackground(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            NameCardDatabaseModel databaseModel = argumentList[0] as NameCardDatabaseModel;
            List<NameCardData> nameCardList = argumentList[1] as List<NameCardData>;

            int registCounter = 0;

            #region テーブルロック

            // The model is locked only if it is not locked already; when locking fails, the save
            // is aborted with a BriterelException.
            if (databaseModel.IsLocked == false)
            {
                databaseModel.Lock();

                // ロックしたかどうかを確認
                if (databaseModel.IsLocked == false)
                {
                    // The exception is thrown before Begin, so no transaction is left open.
                    throw (new BriterelException(BriterelErrorCode.AbortLock));
                }
            }

            #endregion

            // All cards are saved in one transaction, committed at the end or on cancel, and
            // rolled back on any exception.
            databaseModel.Begin();

            try
            {
                // Before each card the limit is checked against the current counts: when
                // NameCardCount minus MyCardCount plus 1 exceeds OtherCardSaveMaxCount (for
                // example 100 cards, 0 my cards, limit 100 gives 101), a warning is shown and the
                // run ends as cancelled.
                for (int i = 0; i < nameCardList.Count; i++)
                {
                    // もしおすすめ以外の名刺保存最大数-1(保護分)の名刺枚数を超過してしまった場合は諦めて終了
                    if ((databaseModel.NameCardCount - databaseModel.MyCardCount + 1) > databaseModel.OtherCardSaveMaxCount)
                    {
                        // The warning is shown from the worker thread with no owner, then the loop
                        // stops and the cards added so far are committed after the loop.
                        MessagePopup.WarnNameCardDisplayLimitOver(null);
                        e.Cancel = true;
                        break;
                    }

                    // 名刺データの取得
                    NameCardData nameCardData = nameCardList[i];

                    // 名刺データを登録する
                    bool ret = RegistNameCardData(databaseModel, nameCardData);
                    // Only successful registrations count; an image that fails to load is skipped
                    // without stopping the batch.
                    if (ret)
                    {
                        registCounter++;
                    }

                    // 進捗の表示
                    decimal workNum1 = (i + 1);
                    decimal workNum2 = nameCardList.Count;
                    // Decimal math avoids integer division: card 3 of 8 gives (3 / 8) * 100 =
                    // 37.5, cast to 37.
                    int progressPercent = (int)((workNum1 / workNum2) * 100);
                    backgroundWorker.ReportProgress(progressPercent, string.Format("{0}件中{1}件目を処理中", nameCardList.Count, i + 1));

                    // キャンセル状況の確認
                    if (backgroundWorker.CancellationPending == true)
                    {
                        // Cancel commits what has been saved so far, so a cancelled save keeps the
                        // cards already added.
                        databaseModel.Commit();

                        e.Cancel = true;
                        e.Result = registCounter;
                        return;
                    }
                }

                // Commit after the loop also runs when the loop was left by the card limit, which
                // has already set e.Cancel.
                databaseModel.Commit();
                e.Result = registCounter;
            }
            catch
            {
                // Any exception rolls back the whole batch and is rethrown so the popup reports it
                // as Error.
                databaseModel.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 名刺データを登録する
        /// </summary>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <param name="nameCardData">名刺データ</param>
        private bool RegistNameCardData(NameCardDatabaseModel nameCardModel, NameCardData nameCardData)
        {
            // 正面画像の作成
            Image tansformedImage = null;

            // The outer try ensures the image is disposed whether AddNameCardData succeeds or
            // throws.
            try
            {
                try
                {
                    tansformedImage = ImageUtility.FromFile(nameCardData.ExportFrontImagePath);
                }
                catch (Exception ex)
                {
                    // A load failure is logged and returns false, so the caller counts the card as
                    // not registered and goes on.
                    Logger.Error("名刺画像の削除に失敗", ex);
                    return false;
                }

                // 登録処理
                nameCardModel.AddNameCardData(nameCardData, tansformedImage, null);
            }
            finally
            {
                // リソースの解放処理を行う
                if (tansformedImage != null)
                {
                    // The model gets the image during AddNameCardData; it is disposed right after,
                    // so the model must not keep the object for later use.
                    tansformedImage.Dispose();
                    tansformedImage = null;
                }
            }
            // true is returned only after AddNameCardData finished without throwing.
            return true;
        }

        #endregion

        #region 画像ファイルフォルダ

        /// <summary>
        /// 画像ファイルフォルダを取り込みます
        /// </summary>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <returns>結果</returns>
        public ProcessResult ImportImage(NameCardDatabaseModel nameCardModel)
        {
            // Same undo bracket as the other entry points.
            UndoManager.BeginRec();

            try
            {
                #region 画像ファイルフォルダの決定

                string folderPath = null;

                // 画像ファイルパスの選択
                DialogResult result = SelectFolderPopup.ShowDialog(FolderOpenType.Image, out folderPath);

                if (result != DialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                #endregion

                #region 画像ファイルフォルダから画像ファイルリストの抽出

                List<Catseye2ContinueImageData> imageFileList = new List<Catseye2ContinueImageData>();
                // Each pattern is searched on its own in the top folder only; subfolders are not
                // read.
                string[] types = new string[] { "*.bmp", "*.jpg", "*.jpeg", "*.gif", "*.png", "*.tif", "*.tiff" };
                foreach (string type in types)
                {
                    string[] files = Directory.GetFiles(folderPath, type);
                    foreach (string file in files)
                    {
                        Catseye2ContinueImageData data = new Catseye2ContinueImageData();
                        // The file path is stored in Ocr, the field the image readers read from.
                        data.Ocr = file;
                        imageFileList.Add(data);
                    }
                }

                // An empty folder shows a warning with the folder name and returns Cancel.
                if (imageFileList.Count == 0)
                {
                    MessagePopup.WarnImageFileNotFound(null, Path.GetFileName(folderPath));
                    return ProcessResult.Cancel;
                }

                #endregion

                // 画像処理モデルの生成
                OcrModel ocrModel = new OcrModel();
                // The result is ignored; a declined prompt leaves the engine unactivated, and the
                // readers then build cards without OCR.
                this.OcrAuthenticated(ocrModel);

                // カレントディレクトリを実行ファイルのパスに移す
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                #region コヨーテの場合は指定フォルダ以下の画像を全て取り込む

                // The Coyote path runs only with an activated engine; otherwise a Coyote target
                // goes through the general reader, which makes placeholder cards for Coyote.
                if (nameCardModel.DeviceId == DeviceIds.Coyote && ocrModel.IsActivated == true)
                {
                    // 念のためキャンセルフラグをokに
                    bool isCancel = false;
                    // The Coyote reader returns a count, not a triple; 0 covers both cancel and
                    // failure, so no message is shown.
                    int result2 = ReadOnBackgroundForCoyote(imageFileList, nameCardModel, out isCancel);
                    if ((result2 > 0))
                    {
                        MessagePopup.InfoCompleteContinueImageImport(null, result2);
                    }
                }

                #endregion
                else
                {
                    #region バックグラウンドで名刺の読み込み

                    // 念のためキャンセルフラグをokに
                    bool isCancel = false;
                    // ReadOnBackground returns [registered, failed, skipped over the limit]; the
                    // failed count is not shown.
                    int[] result2 = ReadOnBackground(imageFileList, nameCardModel, out isCancel);

                    if ((result2 != null) && (result2.Count() >= 3))
                    {
                        // A skipped count above 0 selects the message that also reports the cards
                        // left out.
                        int success = result2[0];
                        int already = result2[2];

                        if (already > 0)
                        {
                            // 完了パネルを表示 連続画像あり
                            MessagePopup.InfoCompleteContinueImageImport2(null, success, already);
                        }
                        else
                        {
                            // 完了パネルを表示
                            MessagePopup.InfoCompleteContinueImageImport(null, success);
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// 図鑑ごとの連続取り込みを行います
        /// </summary>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <returns>結果</returns>
        public ProcessResult ImportDeviceContinuePicture(NameCardDatabaseModel nameCardModel)
        {
            // Only a Catseye3 model uses the Catseye3 reader and file layout; every other device
            // uses the Catseye2 path.
            if (nameCardModel.DeviceId == DeviceIds.Catseye3)
            {
                return this.ImportDeviceContinuePictureCatseye3(nameCardModel);
            }
            else
            {
                return this.ImportDeviceContinuePictureCatseye2(nameCardModel);
            }
        }

        /// <summary>
        /// Catseye2（及びその他）の連続取り込みを行います
        /// </summary>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <returns>処理結果</returns>
        private ProcessResult ImportDeviceContinuePictureCatseye2(NameCardDatabaseModel nameCardModel)
        {
            // Same undo bracket as the other entry points.
            UndoManager.BeginRec();

            try
            {
                int count = 0;

                List<Catseye2ContinueImageData> imageFileList = new List<Catseye2ContinueImageData>();

                // The list built on the line above is replaced by this call's result.
                imageFileList = GetContinueImageList(nameCardModel);
                count = imageFileList.Count;
                if (count == 0)
                {
                    MessagePopup.WarnImageFileNotFound(null, "PcContiPictData");
                    return ProcessResult.Cancel;
                }

                #region 読み込み件数の確認メッセージを表示して、OKならば処理を実行する

                // The user confirms the number of images before any reading starts; anything but
                // OK cancels.
                SDialogResult result = MessagePopup.QuestionConfirmContinueImageImport(null, count);

                if (result != SDialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                #endregion

                // Coyote skips the activation prompt because the general reader makes placeholder
                // cards for Coyote anyway.
                if (nameCardModel.DeviceId != DeviceIds.Coyote)
                {
                    // 画像処理モデルの生成
                    OcrModel ocrModel = new OcrModel();
                    this.OcrAuthenticated(ocrModel);
                }

                // カレントディレクトリを実行ファイルのパスに移す
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                #region バックグラウンドで名刺の読み込み

                // 念のためキャンセルフラグをokに
                bool isCancel = false;
                // The same reader and message logic as the folder import are used for the device's
                // continuous-capture files.
                int[] result2 = ReadOnBackground(imageFileList, nameCardModel, out isCancel);

                if ((result2 != null) && (result2.Count() >= 3))
                {
                    int success = result2[0];
                    int already = result2[2];

                    if (already > 0)
                    {
                        // 完了パネルを表示 連続画像あり
                        MessagePopup.InfoCompleteContinueImageImport2(null, success, already);
                    }
                    else
                    {
                        // 完了パネルを表示
                        MessagePopup.InfoCompleteContinueImageImport(null, success);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// CatsEye3の連続取り込みを行います
        /// </summary>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <returns>処理結果</returns>
        private ProcessResult ImportDeviceContinuePictureCatseye3(NameCardDatabaseModel nameCardModel)
        {
            UndoManager.BeginRec();

            try
            {
                int count = 0;

                List<Catseye3ContinueImageData> imageFileList = new List<Catseye3ContinueImageData>();

                // The Catseye3 list type carries paths and card metadata that the Catseye3 reader
                // copies into each card.
                imageFileList = GetContinueImageList2(nameCardModel);
                count = imageFileList.Count;
                if (count == 0)
                {
                    // The warning names the "pc" folder searched under the model root.
                    MessagePopup.WarnImageFileNotFound(null, "pc");
                    return ProcessResult.Cancel;
                }

                #region 読み込み件数の確認メッセージを表示して、OKならば処理を実行する

                SDialogResult result = MessagePopup.QuestionConfirmContinueImageImport(null, count);

                if (result != SDialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                #endregion

                if (nameCardModel.DeviceId != DeviceIds.Coyote)
                {
                    // 画像処理モデルの生成
                    OcrModel ocrModel = new OcrModel();
                    this.OcrAuthenticated(ocrModel);
                }

                // カレントディレクトリを実行ファイルのパスに移す
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                #region バックグラウンドで名刺の読み込み

                // 念のためキャンセルフラグをokに
                bool isCancel = false;
                // The Catseye3 reader also returns [registered, failed, skipped over the limit].
                int[] result2 = ReadOnBackgroundForCatseye3ContinuePicture(imageFileList, nameCardModel, out isCancel);

                if ((result2 != null) && (result2.Count() >= 3))
                {
                    int success = result2[0];
                    int already = result2[2];

                    if (already > 0)
                    {
                        // 完了パネルを表示 連続画像あり
                        MessagePopup.InfoCompleteContinueImageImport2(null, success, already);
                    }
                    else
                    {
                        // 完了パネルを表示
                        MessagePopup.InfoCompleteContinueImageImport(null, success);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                // エラー処理
                OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// 台帳の連続取り込みリストを作成する
        /// </summary>
        /// <param name="model">図鑑データモデル</param>
        /// <returns>連続取り込みリスト</returns>
        public List<Catseye2ContinueImageData> GetContinueImageList(NameCardDatabaseModel model)
        {
            List<Catseye2ContinueImageData> imageFileList = new List<Catseye2ContinueImageData>();

            string rootPath = model.RootPath;
            // Images are read from the PcContiPictData folder under the model's root path.
            rootPath = Path.Combine(rootPath, "PcContiPictData");

            // 特定条件のファイルを取得する
            imageFileList = FileNameUtil.GetContinueImageList(rootPath, model.SerialNumber, model.BoxId);

            return imageFileList;
        }

        /// <summary>
        /// 台帳の連続取り込みリストを作成する
        /// </summary>
        /// <param name="model">図鑑データモデル</param>
        /// <returns>連続取り込みリスト</returns>
        public List<Catseye3ContinueImageData> GetContinueImageList2(NameCardDatabaseModel model)
        {
            List<Catseye3ContinueImageData> imageFileList = new List<Catseye3ContinueImageData>();

            string rootPath = model.RootPath;
            // Catseye3 images are read from the "pc" folder under the model's root path.
            rootPath = Path.Combine(rootPath, "pc");

            // 特定条件のファイルを取得する
            imageFileList = FileNameUtil.GetContinueImageList2(rootPath, model.SerialNumber, model.BoxId);

            return imageFileList;
        }

        /// <summary>
        /// バックグラウンドで指定の名刺の読み込み
        /// </summary>
        /// <param name="imageFileList">読み込み対象画像リスト</param>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <param name="cancelled">読み込みがキャンセルされたらtrue</param>
        private int[] ReadOnBackground(List<Catseye2ContinueImageData> imageFileList, NameCardDatabaseModel nameCardModel, out bool cancelled)
        {
            // バックグラウンドで名刺の取り込み
            using (OcrProgressPopup panel = new OcrProgressPopup())
            {
                // バックグラウンドに実行する処理
                panel.Argument = new object[] { imageFileList, nameCardModel };
                panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ImportImageInBackground);

                OcrModel ocrModel = new OcrModel();
                string displayMessage = null;
                // A new OcrModel is checked here only to choose the popup text: the fixed
                // registration message when OCR will not run, otherwise null.
                if ((ocrModel.IsActivated == false) || (nameCardModel.DeviceId == DeviceIds.Coyote))
                {
                    displayMessage = "名刺データを登録中…";
                }

                panel.DisplayMessage = displayMessage;
                panel.ShowDialog();

                if (panel.Error != null)
                {
                    throw (new Exception("画像取り込み失敗", panel.Error));
                }

                // cancelled is set only after a run without Error; Result is cast with as, so
                // callers check for null before reading it.
                cancelled = panel.Cancelled;
                return panel.Result as int[];
            }
        }

        /// <summary>
        /// バックグラウンドで指定の名刺の読み込み
        /// </summary>
        /// <param name="imageFileList">読み込み対象画像リスト</param>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <param name="cancelled">読み込みがキャンセルされたらtrue</param>
        private int ReadOnBackgroundForCoyote(List<Catseye2ContinueImageData> imageFileList, NameCardDatabaseModel nameCardModel, out bool cancelled)
        {
            cancelled = false;
            // If the user does not pick an import method, 0 is returned with cancelled still
            // false.
            if (this.SelectCoyoteImportMethod(nameCardModel) == false)
            {
                return 0;
            }

            // OCR取り込みで自動保存方式のときはここでOCRする
            OcrModel ocrModel = new OcrModel();
            List<NameCardData> allNCList = new List<NameCardData>();
            CoyoteImportMethodData method = nameCardModel.ImportMethodData;
            // Only the two automatic save methods run OCR here; the other methods get cards with
            // just the image path.
            if ((method.ImportMethod == CoyoteImportMethods.AutoSaveByCompany) || (method.ImportMethod == CoyoteImportMethods.AutoSaveByName))
            {
                // バックグラウンドで名刺の取り込み
                using (OcrProgressPopup panel = new OcrProgressPopup())
                {
                    // バックグラウンドに実行する処理
                    panel.Argument = new object[] { imageFileList, nameCardModel };
                    panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ImportImageInBackgroundForCoyote);

                    // バックグラウンド処理を行う
                    panel.ShowDialog();
                    if (panel.Error != null)
                    {
                        throw (new Exception("画像取り込み失敗", panel.Error));
                    }

                    cancelled = panel.Cancelled;
                    if (cancelled)
                    {
                        return 0;
                    }

                    allNCList = panel.Result as List<NameCardData>;
                }
            }
            else
            {
                // 保存方式が手動の場合は、ここでは簡易の名刺情報を作る
                foreach (Catseye2ContinueImageData imagesData in imageFileList)
                {
                    // These cards have an image path but no text, since OCR is not run for the
                    // manual methods.
                    NameCardData ncData = ocrModel.MakeNameCardData("", OcrLanguage.Default);
                    ncData.ExportFrontImagePath = imagesData.Ocr;

                    allNCList.Add(ncData);
                }
            }

            #region 台帳への登録処理

            // The cards are wrapped in a NameCardListDatabaseModel marked with DeviceIds.Caracal,
            // which is the source model given to ImportDatabase.
            NameCardListDatabaseModel allCardListModel = new NameCardListDatabaseModel(allNCList, DeviceIds.Caracal);

            ProcessResult result = ImportDatabase(
                nameCardModel,
                allCardListModel
            );

            // A failed import returns 0, so the caller shows no completion message.
            if (result != ProcessResult.Success)
            {
                return (0);
            }

            // The count is the number of cards passed to the import, which may include cards
            // ImportDatabase did not keep.
            return (allNCList.Count);

            #endregion
        }

        /// <summary>
        /// バックグラウンドで指定の名刺の読み込み
        /// </summary>
        /// <param name="imageFileList">読み込み対象画像リスト</param>
        /// <param name="nameCardModel">図鑑データモデル</param>
        /// <param name="cancelled">読み込みがキャンセルされたらtrue</param>
        private int[] ReadOnBackgroundForCatseye3ContinuePicture(List<Catseye3ContinueImageData> imageFileList, NameCardDatabaseModel nameCardModel, out bool cancelled)
        {
            // バックグラウンドで名刺の取り込み
            using (OcrProgressPopup panel = new OcrProgressPopup())
            {
                // バックグラウンドに実行する処理
                panel.Argument = new object[] { imageFileList, nameCardModel };
                panel.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ImportImageInBackgroundForCatseye3ContinuePicture);

                OcrModel ocrModel = new OcrModel();
                string displayMessage = null;
                // The same rule as ReadOnBackground picks the popup text.
                if ((ocrModel.IsActivated == false) || (nameCardModel.DeviceId == DeviceIds.Coyote))
                {
                    displayMessage = "名刺データを登録中…";
                }

                panel.DisplayMessage = displayMessage;
                panel.ShowDialog();

                if (panel.Error != null)
                {
                    throw (new Exception("画像取り込み失敗", panel.Error));
                }

                cancelled = panel.Cancelled;
                return panel.Result as int[];
            }
        }

        /// <summary>
        /// バックグラウンドで指定の名刺の読み込みの中身
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void ImportImageInBackground(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            List<Catseye2ContinueImageData> imageFileList = argumentList[0] as List<Catseye2ContinueImageData>;
            NameCardDatabaseModel nameCardModel = argumentList[1] as NameCardDatabaseModel;

            // 処理対象になったファイルの数
            int successFileCount = 0;
            int errorFileCount = 0;
            int alreadyExistCardCount = 0;
            // imageFileCount is taken once for progress; the loop itself runs over
            // imageFileList.Count.
            int imageFileCount = imageFileList.Count;

            // おすすめ名刺を除いた名刺数
            int freeCardCount = nameCardModel.NameCardCount;
            // The limit counts only cards other than my cards; freeCardCount grows by one for each
            // card added below.
            freeCardCount = freeCardCount - nameCardModel.MyCardCount;

            // Begin opens one transaction for the whole folder; commit happens at the end or on
            // cancel, rollback on an exception.
            nameCardModel.Begin();

            try
            {
                OcrLanguage language = OcrLanguage.Default;
                // Caracal targets use the default OCR language; every other device uses Mixed.
                if (nameCardModel.DeviceId != DeviceIds.Caracal)
                {
                    language = OcrLanguage.Mixed;
                }

                OcrModel ocrModel = new OcrModel();

                // フォルダ内画像の算出
                for (int index = 0; index < imageFileList.Count; index++)
                {
                    // 進捗
                    int progressPercent = (int)(((float)index / (float)imageFileCount) * 100);
                    // Progress uses the 0-based index, so the first report is 0 percent while
                    // image 1 of n is in progress.
                    backgroundWorker.ReportProgress(progressPercent, new int[] { index + 1, imageFileCount });

                    NameCardData nameCardData;

                    // OCR
                    if ((nameCardModel.DeviceId == DeviceIds.Coyote) || (ocrModel.IsActivated == false))
                    {
                        // For Coyote, or without activation, a blank card is made and no
                        // file-based CreateTime is set.
                        nameCardData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
                    }
                    else if (Path.GetExtension(imageFileList[index].Ocr).ToLower() == ".dt")
                    {
                        // ".dt" entries are encrypted: the Image file is decrypted with the
                        // model's serial number and OCR runs on the decoded image while the file
                        // time comes from the Ocr path.
                        DBCipher dbCipher = new DBCipher(nameCardModel.SerialNumber);
                        Image image = ImageUtility.ToImage(dbCipher.DecryptImage(File.ReadAllBytes(imageFileList[index].Image)));
                        nameCardData = ocrModel.Execute(image, language, true);
                        if (nameCardData != null)
                        {
                            nameCardData.FrontImageAngle = 0;
                            // CreateTime is the file's creation time; if the formatted value is
                            // empty, the current time is used instead.
                            nameCardData.CreateTime = DateUtil.ToString(new FileInfo(imageFileList[index].Ocr).CreationTime, "yyyy/MM/dd HH:mm:ss");
                            if (nameCardData.FormattedCreateTime == string.Empty)
                            {
                                nameCardData.CreateTime = DateUtil.ChangeFormat(DateUtil.NowString, "yyyy/MM/dd HH:mm:ss");
                            }
                        }
                    }
                    else
                    {
                        nameCardData = ocrModel.Execute(imageFileList[index].Ocr, language, true);
                        if (nameCardData != null)
                        {
                            nameCardData.FrontImageAngle = 0;
                            nameCardData.CreateTime = DateUtil.ToString(new FileInfo(imageFileList[index].Ocr).CreationTime, "yyyy/MM/dd HH:mm:ss");
                            if (nameCardData.FormattedCreateTime == string.Empty)
                            {
                                nameCardData.CreateTime = DateUtil.ChangeFormat(DateUtil.NowString, "yyyy/MM/dd HH:mm:ss");
                            }
                        }
                    }

                    // OCR failure counts as an error; the limit check runs only for cards that
                    // were built.
                    if (nameCardData == null)
                    {
                        errorFileCount++;
                    }
                    else
                    {
                        // もしおすすめ以外の名刺保存最大数-1(保護分)の名刺枚数を超過してしまった場合はカウントする
                        if ((freeCardCount + 1) >= nameCardModel.OtherCardSaveMaxCount)
                        {
                            // A card is skipped when freeCardCount + 1 reaches the limit: with
                            // limit 100, 98 free cards give 99 and the card is added; 99 gives 100
                            // and it is skipped.
                            alreadyExistCardCount++;
                        }
                        else
                        {
                            Image tansformedImage = null;
                            try
                            {
                                // 正面画像の作成
                                if (Path.GetExtension(imageFileList[index].Ocr).ToLower() == ".dt")
                                {
                                    DBCipher dbCipher = new DBCipher(nameCardModel.SerialNumber);
                                    // For ".dt" the image is decrypted a second time to get the
                                    // image that is stored.
                                    tansformedImage = ImageUtility.ToImage(dbCipher.DecryptImage(File.ReadAllBytes(imageFileList[index].Image)));
                                }
                                else
                                {
                                    tansformedImage = ImageUtility.FromFile(imageFileList[index].Ocr);
                                }

                                // 登録処理
                                nameCardModel.AddNameCardData(nameCardData, tansformedImage, null);

                                // After a ".dt" card is added, its Thum6, Thum1, Image and Ocr
                                // files are deleted if present, so the same capture is not offered
                                // again.
                                if (Path.GetExtension(imageFileList[index].Ocr).ToLower() == ".dt")
                                {
                                    if (File.Exists(imageFileList[index].Thum6))
                                    {
                                        File.Delete(imageFileList[index].Thum6);
                                    }
                                    if (File.Exists(imageFileList[index].Thum1))
                                    {
                                        File.Delete(imageFileList[index].Thum1);
                                    }
                                    if (File.Exists(imageFileList[index].Image))
                                    {
                                        File.Delete(imageFileList[index].Image);
                                    }
                                    if (File.Exists(imageFileList[index].Ocr))
                                    {
                                        File.Delete(imageFileList[index].Ocr);
                                    }
                                }
                                successFileCount++;
                                // freeCardCount is raised only when a card is stored, so skipped
                                // and failed images do not move the limit.
                                freeCardCount++;
                            }
                            finally
                            {
                                // リソースの解放処理を行う
                                if (tansformedImage != null)
                                {
                                    tansformedImage.Dispose();
                                    tansformedImage = null;
                                }
                            }
                        }
                    }

                    // Cancel commits the cards stored so far and returns without a Result.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;

                        nameCardModel.Commit();

                        return;
                    }
                }

                nameCardModel.Commit();
                // The result triple is in the order registered, failed, skipped, which the callers
                // read as indexes 0 and 2.
                e.Result = new[] { successFileCount, errorFileCount, alreadyExistCardCount };
            }
            catch
            {
                // Any exception rolls back every card added in this run and is rethrown.
                nameCardModel.Rollback();
                throw;
            }
        }

        /// <summary>
        /// バックグラウンドで指定の名刺の読み込みの中身
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void ImportImageInBackgroundForCoyote(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            List<Catseye2ContinueImageData> imageFileList = argumentList[0] as List<Catseye2ContinueImageData>;
            int imageFileCount = imageFileList.Count;
            List<NameCardData> allNCList = new List<NameCardData>();

            // 画像処理モデルの生成
            OcrModel ocrModel = new OcrModel();

            // フォルダ内画像の算出
            for (int index = 0; index < imageFileList.Count; index++)
            {
                // 進捗
                int progressPercent = (int)(((float)index / (float)imageFileCount) * 100);
                backgroundWorker.ReportProgress(progressPercent, new int[] { index + 1, imageFileCount });

                // Coyote OCR always uses the default language.
                NameCardData nameCardData = ocrModel.Execute(imageFileList[index].Ocr, OcrLanguage.Default, true);

                if (nameCardData != null)
                {
                    // ヨミ仮名は最高5文字まで
                    if ((nameCardData.CompanyNameKana != null) && (nameCardData.CompanyNameKana.Length > 5))
                    {
                        // When the kana reading is longer than 5 characters, the company name is
                        // cleared and the reading is cut to its first 5 characters; an 8-character
                        // reading keeps 5.
                        nameCardData.CompanyName = string.Empty;
                        nameCardData.CompanyNameKana = nameCardData.CompanyNameKana.Substring(0, 5);
                    }

                    nameCardData.FrontImageAngle = 0;
                    nameCardData.ExportFrontImagePath = imageFileList[index].Ocr;
                    nameCardData.CreateTime = DateUtil.ToString(new FileInfo(imageFileList[index].Ocr).CreationTime, "yyyy/MM/dd HH:mm:ss");
                    if (nameCardData.FormattedCreateTime == string.Empty)
                    {
                        nameCardData.CreateTime = DateUtil.ChangeFormat(DateUtil.NowString, "yyyy/MM/dd HH:mm:ss");
                    }

                    // 読込成功した名刺データを名刺リストに追加
                    allNCList.Add(nameCardData);
                }

                // A cancel returns without Result, so the caller sees Cancelled and imports
                // nothing.
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Cards whose OCR failed are left out of the list, so the returned count may be
            // smaller than the number of images.
            e.Result = allNCList;
        }

        /// <summary>
        /// Catseye3の連続取り込みの名刺作成
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void ImportImageInBackgroundForCatseye3ContinuePicture(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            object[] argumentList = e.Argument as object[];
            List<Catseye3ContinueImageData> imageFileList = argumentList[0] as List<Catseye3ContinueImageData>;
            NameCardDatabaseModel nameCardModel = argumentList[1] as NameCardDatabaseModel;

            // 処理対象になったファイルの数
            int successFileCount = 0;
            int errorFileCount = 0;
            int alreadyExistCardCount = 0;
            int imageFileCount = imageFileList.Count;

            // おすすめ名刺を除いた名刺数
            int freeCardCount = nameCardModel.NameCardCount;
            freeCardCount = freeCardCount - nameCardModel.MyCardCount;

            nameCardModel.Begin();
            // The language is set before the try; Caracal uses the default language and other
            // devices Mixed.
            OcrLanguage language = OcrLanguage.Default;
            if (nameCardModel.DeviceId != DeviceIds.Caracal)
            {
                language = OcrLanguage.Mixed;
            }

            try
            {
                // 画像処理モデルの生成
                OcrModel ocrModel = new OcrModel();

                // フォルダ内画像の算出
                for (int index = 0; index < imageFileList.Count; index++)
                {
                    // 進捗
                    int progressPercent = (int)(((float)index / (float)imageFileCount) * 100);
                    backgroundWorker.ReportProgress(progressPercent, new int[] { index + 1, imageFileCount });

                    NameCardData nameCardData;

                    // OCR
                    if ((nameCardModel.DeviceId == DeviceIds.Coyote) || (ocrModel.IsActivated == false))
                    {
                        nameCardData = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
                    }
                    else
                    {
                        // OCR runs on the front image path of each Catseye3 entry.
                        nameCardData = ocrModel.Execute(imageFileList[index].FrontImagePath, language, true);
                        if (nameCardData != null)
                        {
                            nameCardData.FrontImageAngle = 0;
                            // Create time, contact time, star and enabled state come from the
                            // captured entry, not from file dates.
                            nameCardData.CreateTime = imageFileList[index].CreateTime;
                            nameCardData.ContactTime = imageFileList[index].ContactTime;
                            nameCardData.Star = imageFileList[index].Star;
                            nameCardData.Enabled = imageFileList[index].Enabled;
                        }
                    }

                    if (nameCardData == null)
                    {
                        errorFileCount++;
                    }
                    else
                    {
                        // もしおすすめ以外の名刺保存最大数-1(保護分)の名刺枚数を超過してしまった場合はカウントする
                        if ((freeCardCount + 1) >= nameCardModel.OtherCardSaveMaxCount)
                        {
                            // The same limit rule as the general reader: a card is skipped once
                            // freeCardCount + 1 reaches OtherCardSaveMaxCount.
                            alreadyExistCardCount++;
                        }
                        else
                        {
                            Image tansformedImage = null;
                            try
                            {
                                // 正面画像の作成
                                tansformedImage = ImageUtility.FromFile(imageFileList[index].FrontImagePath);

                                // 登録処理
                                nameCardModel.AddNameCardData(nameCardData, tansformedImage, null);

                                // 一時ファイルたちを削除する
                                string fileName = Path.GetFileName(imageFileList[index].CardDataPath);
                                // The last eight characters of the card data file name are removed
                                // to get a prefix; for "0001card.dat" the prefix is "0001", and a
                                // name shorter than eight characters throws and rolls back the
                                // batch.
                                fileName = fileName.Substring(0, fileName.Length - 8);
                                string folderPath = Path.GetDirectoryName(imageFileList[index].CardDataPath);
                                // Every file in the same folder whose name starts with the prefix
                                // is removed, which covers the card's other capture files.
                                string[] deleteFiles = Directory.GetFiles(folderPath, fileName + "*", SearchOption.TopDirectoryOnly);
                                foreach (string deleteFile in deleteFiles)
                                {
                                    // ファイルの削除
                                    try
                                    {
                                        // A file that cannot be deleted is ignored, so a locked
                                        // file does not stop the import.
                                        File.Delete(deleteFile);
                                    }
                                    catch
                                    {
                                    }
                                }

                                successFileCount++;
                                freeCardCount++;
                            }
                            finally
                            {
                                // リソースの解放処理を行う
                                if (tansformedImage != null)
                                {
                                    tansformedImage.Dispose();
                                    tansformedImage = null;
                                }
                            }
                        }
                    }

                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;

                        nameCardModel.Commit();

                        return;
                    }
                }

                nameCardModel.Commit();
                // The triple uses the same order as the general reader.
                e.Result = new[] { successFileCount, errorFileCount, alreadyExistCardCount };
            }
            catch
            {
                nameCardModel.Rollback();
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 認証する
        /// </summary>
        /// <param name="ocrModel">OCRモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult OcrAuthenticated(OcrModel ocrModel)
        {
            // 認証してたら終了
            if (ocrModel.IsActivated)
            {
                // An activated engine returns Success at once, without showing the serial number
                // prompt.
                return ProcessResult.Success;
            }

            // 製品番号が取得できていないかぎり問い合わせ続ける
            bool result = false;
            // The prompt repeats until a serial number is accepted or the user closes the popup.
            while (result == false)
            {
                // パネルを表示
                using (InputSerialNumberPopup panel = new InputSerialNumberPopup())
                {
                    panel.Owner = this.owner as Form;
                    if ((panel.Owner != null) && (panel.Owner.TopMost == true))
                    {
                        panel.TopMost = true;
                    }

                    if (panel.ShowDialog() != DialogResult.OK)
                    {
                        // 名刺データなしで終了
                        return ProcessResult.Cancel;
                    }

                    // The entered text is passed unchanged to CheckSerialNumber.
                    string inputKeyStr = panel.InputSerialNumber;

                    // An accepted serial is registered through AddSerialNumber; a rejected one
                    // shows a warning and the prompt again.
                    result = this.CheckSerialNumber(inputKeyStr);
                    if (result == false)
                    {
                        // 製品番号エラー
                        MessagePopup.WarnSerialNumberIncorrect(this.owner);
                    }
                    else
                    {
                        // 製品番号を登録する
                        ocrModel.AddSerialNumber(inputKeyStr);
                    }
                }
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// 製品シリアル番号を確認する（OCR エンジンがその番号で認証できるかどうか）
        /// </summary>
        /// <param name="serialNumber">製品シリアル番号</param>
        /// <returns>認証できた場合は true</returns>
        private bool CheckSerialNumber(string serialNumber)
        {
            // The result of Card2Txt8.Activate for the given number is returned as is.
            return Card2Txt8.Activate(serialNumber);
        }
        #endregion

        #region delegate

        /// <summary>
        /// メインスレッドで実行処理を行うデリゲート
        /// </summary>
        delegate DialogResult ShowDialogInMainThread();
        #endregion
    }
}
