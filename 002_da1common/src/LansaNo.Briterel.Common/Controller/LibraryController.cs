/*
 * Manages name-card libraries: each is a database row (GUID id, name, folder path, display order)
 * plus a folder on disk that holds its stocks. Creating, renaming and moving a library go through
 * dialogs or checks that reject a name or full path already used by another library in
 * SystemDatabaseModel, and folders are created or moved before the row is written. Deletion
 * removes the stock and library rows in one transaction before any files are touched. Importing
 * copies chosen files or folders into the library folder on a BackgroundWorker behind a progress
 * popup. Display orders are renumbered 1..n after a delete or an explicit reorder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using System.IO;
using LansaNo.Briterel.Common.Forms.Library;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// Holds no state of its own beyond the owner window from BaseController. The owner is used to
    /// parent dialogs and, in the import path, is cast to MainForm, so those calls need a MainForm
    /// owner.
    /// </summary>
    public class LibraryController : BaseController
    {

        /*----------------------------------------
        *  constractor
        *---------------------------------------*/
        public LibraryController(IWin32Window owner)
            : base(owner)
        {
        }

        /*----------------------------------------
        *  methods
        *---------------------------------------*/
        #region initialize
        /// <summary>初期化処理</summary>
        /// <param name="path"></param>
        public void Initialize(string path)
        {
            // Only creates the folder when it is missing, so calling Initialize again on an
            // existing path leaves it and its contents alone.
            if (!Directory.Exists(path))
            {
                FileUtil.CreateDirectory(path);
            }

        }
        #endregion

        #region library operation
        /// <summary>ライブラリ作成</summary>
        /// <returns>ProcessResult</returns>
        public ProcessResult AddLibrary()
        {
            try
            {

                // ライブラリ情報確定
                LibraryManagementData libraryData = CreateNewLibraryData();
                // A null from the dialog loop means the user closed the dialog without OK, so
                // nothing is inserted and the caller gets Cancel rather than Fail.
                if (libraryData == null)
                {
                    return ProcessResult.Cancel;
                }

                // DB登録
                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                // By this point CreateNewLibraryData has already made the folder on disk, so only
                // the database row is added here.
                model.InsertLibraryManagementData(libraryData);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the folder creation or the insert is reported
                // through OnException and turned into Fail instead of propagating.
                this.OnException(ex);
                return ProcessResult.Fail;
            }

        }
        /// <summary>新規ライブラリ情報作成処理（ダイアログ表示）</summary>
        /// <returns>ライブラリ情報（キャンセル時null）</returns>
        public LibraryManagementData CreateNewLibraryData()
        {
            LibraryManagementData ret = null;

            string defaultLibName = "";
            string defaultFolderPath = "";

            // 既定のライブラリ名・フォルダパス決定（既存の場合は全角数字の連番を付加）
            if (Directory.Exists(FileNameConstants.DefaultNameCardDataFolderPath))
            {
                // Tries full-width suffixes from 2 upward and takes the first folder that does not
                // exist. For example, if the default folder and the one ending in full-width 2
                // both exist, the one ending in full-width 3 is used. If every suffix up to 10000
                // exists, both defaults stay empty strings.
                for (int i = 2; i <= 10000; i++)
                {
                    string fullWidthINT = FileNameConstants.DefaultNameCardDataFolderPath + StringUtility.ConvertToFullWidth(i.ToString());
                    if (!(Directory.Exists(fullWidthINT)))
                    {
                        defaultLibName = Path.GetFileName(fullWidthINT);
                        defaultFolderPath = fullWidthINT;
                        break;
                    }
                }
            }
            else
            {
                // The default folder itself is free, so it is offered unchanged and its last path
                // segment becomes the default name.
                defaultLibName = Path.GetFileName(FileNameConstants.DefaultNameCardDataFolderPath);
                defaultFolderPath = FileNameConstants.DefaultNameCardDataFolderPath;
            }


            // ライブラリ情報作成
            while (ret == null)
            {
                // ライブラリ・パス入力ダイアログ表示
                using (EditLibraryPopup popup = new EditLibraryPopup())
                {

                    // The defaults are fed back in on every pass, and they are overwritten with
                    // the user's last input below. A rejected entry therefore reappears in the
                    // dialog for correction instead of being reset.
                    popup.InputLibraryName = defaultLibName;
                    popup.InputPath = defaultFolderPath;

                    // MessagePopup初期化
                    if (owner != null && owner is Form)
                    {
                        // The popup copies the owner's TopMost setting so it does not open behind
                        // a top-most main window.
                        popup.TopMost = ((Form)owner).TopMost;
                    }

                    DialogResult result = popup.ShowDialog(owner);
                    if (result != DialogResult.OK)
                    {
                        // Any result other than OK leaves the loop with ret still null, which the
                        // caller reads as cancel.
                        break;
                    }

                    defaultLibName = popup.InputLibraryName;
                    defaultFolderPath = popup.InputPath;

                    // 入力チェック
                    bool isDuplicate = this.IsLibraryNameDuplicate(defaultLibName, null);
                    if (isDuplicate)
                    {
                        // A name clash returns to the top of the loop and shows the dialog again.
                        // Passing null as the ignore id means any existing library with this name
                        // counts as a clash.
                        MessagePopup.WarnLibraryNameDuplicated(null);
                        continue;
                    }
                    // The path is made absolute before the path check, so relative input and the
                    // stored absolute path of another library compare in the same form.
                    defaultFolderPath = Path.GetFullPath(defaultFolderPath);
                    isDuplicate = this.IsLibraryPathDuplicate(defaultFolderPath, null);
                    if (isDuplicate)
                    {
                        MessagePopup.WarnLibraryPathDuplicated(null);
                        continue;
                    }

                    // フォルダ作成
                    bool exists = Directory.Exists(defaultFolderPath);
                    if (!exists)
                    {
                        // The folder is created before any row exists; an existing folder is
                        // accepted and reused as is.
                        FileUtil.CreateDirectory(defaultFolderPath);
                    }

                    // LibraryData作成
                    ret = new LibraryManagementData();
                    // Setting ret to non-null is what ends the while loop, so this point is
                    // reached only after both duplicate checks pass.
                    ret.LibraryId = GuidFactory.CreateNewId();
                    ret.LibraryName = defaultLibName;
                    ret.Path = defaultFolderPath;

                    SystemDatabaseModel model = SystemDatabaseModel.Instance;
                    int max = model.GetLibraryMaxDisplayOrder();
                    // Puts the new library after all existing ones. For example, if the highest
                    // display order is 3, the new library gets 4.
                    ret.DisplayOrder = max + 1;
                }
            }

            return ret;
        }
        /// <summary>既存ライブラリ名重複チェック</summary>
        /// <param name="libraryName">チェック対象ライブラリ名</param>
        /// <param name="ignoreLibraryId">無視するライブラリID</param>
        /// <returns></returns>
        private bool IsLibraryNameDuplicate(string libraryName, string ignoreLibraryId)
        {

            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            // Looks up one library with exactly this name and returns whether it belongs to a
            // different library than ignoreLibraryId.
            LibraryManagementData libraryData = model.SelectByLibraryName(libraryName);

            // 同名ライブラリがない場合
            if (libraryData == null)
            {
                return false;
            }

            // 無視するライブラリIDが指定されていない場合
            if (ignoreLibraryId == null)
            {
                // With no id to ignore, used when creating, any match is a duplicate.
                return true;
            }

            // 同名ライブラリが同一でないが存在する場合
            if (!(ignoreLibraryId.Equals(libraryData.LibraryId)))
            {
                // A match that is some other library is a duplicate. A match with the ignored id
                // is the library being edited, which may keep its own name.
                return true;
            }

            return false;

        }
        /// <summary>既存ライブラリパス重複チェック</summary>
        /// <param name="libraryPath">チェック対象ライブラリパス</param>
        /// <param name="ignoreLibraryId">無視するライブラリID</param>
        /// <returns></returns>
        private bool IsLibraryPathDuplicate(string libraryPath, string ignoreLibraryId)
        {

            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            // Same rules as the name check, applied to the stored path. Callers that want a
            // reliable comparison pass a full path, since the lookup compares against whatever
            // form the row holds.
            LibraryManagementData libraryData = model.SelectByLibraryPath(libraryPath);

            // 同パスライブラリがない場合
            if (libraryData == null)
            {
                return false;
            }

            // 無視するライブラリIDが指定されていない場合
            if (ignoreLibraryId == null)
            {
                return true;
            }

            // 同パスライブラリが同一でないが存在する場合
            if (!(ignoreLibraryId.Equals(libraryData.LibraryId)))
            {
                return true;
            }

            return false;

        }
        /// <summary>ライブラリ名称変更</summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult EditLibraryName(LibraryManagementData libraryData, string afterName)
        {
            try
            {

                // 入力チェック
                bool isDuplicate = this.IsLibraryNameDuplicate(afterName, libraryData.LibraryId);
                if (isDuplicate)
                {
                    MessagePopup.WarnLibraryNameDuplicated(null);
                    return ProcessResult.Cancel;
                }

                // ライブラリ情報更新
                libraryData.LibraryName = afterName;

                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                model.UpdateLibraryManagementData(libraryData);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }

        }
        /// <summary>ライブラリ削除</summary>
        /// <param name="libraryData">対象ライブラリ情報</param>
        /// <param name="silent">確認メッセージ非表示（アプリ動作）</param>
        /// <returns></returns>
        public ProcessResult DeleteLibrary(LibraryManagementData libraryData, bool silent)
        {
            try
            {

                // 消す？消さない？
                bool fileDelete = false;
                if (!silent)
                {
                    // Two questions are asked. Alternate on either cancels the whole delete. OK on
                    // both also removes the stock files. Any other first answer deletes only the
                    // database records and leaves the files. In silent mode no question is asked
                    // and the files are kept.
                    SDialogResult dialogResult = MessagePopup.QuestionConfirmDeleteLibraryFiles(null);
                    if (dialogResult == SDialogResult.Alternate)
                    {
                        return ProcessResult.Cancel;
                    }
                    else if (dialogResult == SDialogResult.OK)
                    {
                        dialogResult = MessagePopup.QuestionConfirmDeleteLibrary(null);
                        if (dialogResult == SDialogResult.Alternate)
                        {
                            return ProcessResult.Cancel;
                        }
                        else if (dialogResult == SDialogResult.OK)
                        {
                            fileDelete = true;
                        }
                    }
                }


                //DB上からstockを削除する。その後でライブラリを消す。
                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                // The stock list is read before the rows are deleted, because
                // DeleteLibraryDirectory needs each stock's name and DeviceId after the database
                // no longer holds them.
                List<StockManagementData> list = model.SelectAllStock(libraryData.LibraryId);
                try
                {
                    // The stock rows, the library row and the renumbering of the remaining
                    // libraries are committed together. On any failure the rollback restores all
                    // three and the exception goes on to the outer catch, which returns Fail.
                    model.Begin();
                    model.DeleteStockDataByLibraryId(libraryData.LibraryId);
                    model.DeleteLibraryManagementData(libraryData);
                    this.Reorder();
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }

                // Files are removed only after a successful commit, so a failed database delete
                // never leaves rows that point at deleted folders.
                if (fileDelete)
                {
                    DeleteLibraryDirectory(libraryData, list);
                }

                return ProcessResult.Success;

            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }

        }
        #endregion
        #region lib import
        /// <summary>データベースファイル取り込み（取り込み先ライブラリをユーザに選択させる）</summary>
        /// <param name="libraryData">対象ライブラリ情報</param>
        /// <returns>処理結果</returns>
        public ProcessResult ImportDatabaseFile(LibraryManagementData libraryData)
        {
            try
            {
                // ダイアログ作成
                ImportToLibraryPopup popup = new ImportToLibraryPopup();
                // The popup is modeless, so this method returns Success as soon as the popup is
                // shown. The actual copy happens later in the FormClosed handler.
                popup.TargetLibrary = libraryData;
                //ShowDialogではなくShowで表示し、取り込みは閉じた時点で行う
                popup.FormClosed += new FormClosedEventHandler(imporToLibraryPopup_FormClosed);

                //エラー回避のためにスタートポジションを手動で指定
                popup.StartPosition = FormStartPosition.CenterScreen;

                ((MainForm)owner).baseSplitContainer.Enabled = false;
                ((MainForm)owner).menuStrip.Enabled = false;

                // The main form's split container and menu are disabled above while the modeless
                // popup is open, standing in for the blocking a modal dialog would give. The close
                // handler turns them back on.
                popup.Show(owner);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Re-enables the main form first, so its controls come back even when the popup was
        /// cancelled or the import below throws.
        /// </summary>
        private void imporToLibraryPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ((MainForm)owner).baseSplitContainer.Enabled = true;
                ((MainForm)owner).menuStrip.Enabled = true;

                ImportToLibraryPopup popup = (ImportToLibraryPopup)sender;
                // Only an OK close imports. Any other close has already restored the UI and does
                // nothing more.
                if (popup.DialogResult != DialogResult.OK)
                {
                    return;
                }

                LibraryManagementData libraryData = ((ImportToLibraryPopup)sender).TargetLibrary;
                List<string> pathList = popup.ImportPathList;

                //DB取り込み
                ImportDatabaseFile(libraryData, pathList);

                //サイドバーを強制的に再読み込みする
                ((MainForm)owner).ReloadSideBar();

            }
            catch (Exception ex)
            {
                // Exceptions are only reported here, since an event handler has no caller to
                // return a result to.
                this.OnException(ex);

            }
        }

        /// <summary>データベースファイル取り込み</summary>
        /// <param name="libraryData">対象ライブラリ情報</param>
        /// <param name="pathList">データベースファイルパス一覧</param>
        /// <returns>処理結果</returns>
        public ProcessResult ImportDatabaseFile(LibraryManagementData libraryData, List<string> pathList)
        {
            // A null name list makes each destination use the source's own file or folder name.
            return ImportDatabaseFile(libraryData, pathList, null);
        }
        /// <summary>データベースファイル取り込み</summary>
        /// <param name="libraryData">対象ライブラリ情報</param>
        /// <param name="pathList">データベースファイルパス一覧</param>
        /// <param name="nameList">フォルダ名一覧</param>
        /// <returns>処理結果</returns>
        public ProcessResult ImportDatabaseFile(LibraryManagementData libraryData, List<string> pathList, List<string> nameList)
        {
            try
            {
                using (ProgressPopup popup = new ProgressPopup())
                {
                    popup.ProgressBarStyle = ProgressBarStyle.Marquee;
                    // Marquee style is used because the worker reports only coarse progress and no
                    // definite end point.
                    popup.SummaryMessage = "データを取り込んでいます．．．";
                    popup.DetailMessage = "";
                    popup.BackgroundWorker.DoWork += new DoWorkEventHandler(ImportDatabaseFileInBackground);
                    // The three values are packed in this order and unpacked by index in
                    // ImportDatabaseFileInBackground, so the order must match. The worker also
                    // overwrites pathList in place, so the caller's list ends up holding the
                    // destination paths.
                    popup.Argument = new object[] { libraryData, pathList, nameList };
                    popup.ShowDialog();
                    // A worker exception is checked before cancellation and re-thrown wrapped, so
                    // the catch below reports it and returns Fail.
                    if (popup.Error != null)
                    {
                        throw new Exception("ストックファイル取り込み処理で例外発生", popup.Error);
                    }
                    if (popup.Cancelled)
                    {
                        // Files copied before the cancel stay in the library folder.
                        return ProcessResult.Cancel;
                    }
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }
        }
        private void ImportDatabaseFileInBackground(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];
            LibraryManagementData libraryData = args[0] as LibraryManagementData;
            List<string> pathList = args[1] as List<string>;
            // nameList, when present, is indexed in step with pathList and must hold at least as
            // many entries.
            List<string> nameList = args[2] as List<string>;

            decimal currentProgress = 0;
            decimal total = pathList.Count;
            decimal progressPercentage = 0;

            for (int i = 0; i < pathList.Count; i++)
            {

                // 進捗状況表示
                string importPath = pathList[i];

                string progressMessage = string.Format("{0}件中{1}件目を処理中", (int)total, (int)(currentProgress + 1));
                // The percentage counts items already finished. With 4 paths, the first pass
                // reports "4件中1件目" at 0%, the second 25%, and the last 75%. The 100% mark is never
                // reported from here.
                progressPercentage = currentProgress / total * 100;
                worker.ReportProgress((int)progressPercentage, progressMessage);

                // 処理件数加算
                currentProgress++;

                // コピー先指定
                string libraryPath;
                if (nameList == null)
                {
                    libraryPath = Path.Combine(libraryData.Path, Path.GetFileName(importPath));
                }
                else
                {
                    // Each destination is the library folder joined with either the source's last
                    // segment or the matching entry in nameList. FileNameUtil.GetRenameFilePath
                    // then turns it into the name the copy is written to.
                    libraryPath = Path.Combine(libraryData.Path, nameList[i]);
                }

                // コピー先となる名称のパス取得
                libraryPath = FileNameUtil.GetRenameFilePath(libraryPath);

                // ライブラリにコピー
                if (Directory.Exists(importPath))
                {
                    // フォルダの場合
                    FileUtil.CopyDirectory(importPath, libraryPath);
                }
                else
                {
                    // ファイルの場合
                    System.IO.File.Copy(importPath, libraryPath);
                }

                // 取り込んだファイルのパスを置き換える
                pathList[i] = libraryPath;

                // 中止要求確認
                if (worker.CancellationPending)
                {
                    // Cancellation is checked only after the current item is fully copied, so the
                    // worker stops between items and never leaves half a folder.
                    e.Cancel = true;
                    break;
                }
            }

        }
        #endregion
        private void Reorder()
        {
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            // Assigns 1, 2, 3 and so on in the order SelectAllLibrary returns the rows. For
            // example, orders 1, 3, 4 left after a delete become 1, 2, 3. This runs inside
            // DeleteLibrary's transaction, so it is rolled back with it.
            List<LibraryManagementData> list = model.SelectAllLibrary();
            int displayOrder = 1;
            foreach (var item in list)
            {
                item.DisplayOrder = displayOrder;
                model.UpdateLibraryManagementData(item);
                displayOrder++;
            }

        }

        /// <summary>ライブラリ情報表示</summary>
        /// <param name="libraryData">対象ライブラリ情報</param>
        /// <returns>処理結果</returns>
        public ProcessResult ShowProperty(LibraryManagementData libraryData)
        {
            ProcessResult ret = ProcessResult.Unknown;

            try
            {
                // The popup is filled once, then shown repeatedly by the loop below until the
                // input is accepted or cancelled.
                using (LibraryPropertyPopup popup = new LibraryPropertyPopup())
                {
                    SystemDatabaseModel model = SystemDatabaseModel.Instance;

                    // ライブラリ情報
                    popup.InputLibraryName = libraryData.LibraryName;
                    popup.InputPath = libraryData.Path;

                    // ストック件数
                    List<StockManagementData> stockList = model.SelectAllStock(libraryData.LibraryId);
                    popup.StockCount = stockList.Count;

                    // 総名刺件数
                    int nameCardCount = 0;
                    foreach (StockManagementData stockData in stockList)
                    {
                        // Null entries in the stock list are skipped. Each real stock opens its
                        // own card database only long enough to read its card count.
                        if (stockData == null)
                        {
                            continue;
                        }

                        using (NameCardDatabaseModel nameCardDataModel = NameCardDatabaseModel.Initialize(stockData))
                        {
                            nameCardCount += nameCardDataModel.NameCardCount;
                        }
                    }
                    popup.TotalNameCardCount = nameCardCount;

                    // ファイルサイズ
                    DirectoryInfo directoryInfo = new DirectoryInfo(libraryData.Path);
                    // The size covers every file under the library folder, including files that
                    // belong to no stock.
                    popup.FileSize = this.GetLibrarySize(directoryInfo);

                    // 作成日時
                    popup.CreationTime = DateUtil.ToString(directoryInfo.CreationTime);

                    // ret is not changed inside the loop. It ends only through the returns for
                    // cancel or no change, the continues after a clash that show the dialog again,
                    // or the break after a successful save.
                    while (ret == ProcessResult.Unknown)
                    {
                        // 入力ダイアログ表示
                        DialogResult result = popup.ShowDialog();
                        if (result != DialogResult.OK)
                        {
                            return ProcessResult.Cancel;
                        }

                        string afterName = popup.InputLibraryName;
                        string afterPath = popup.InputPath;
                        afterPath = Path.GetFullPath(afterPath);
                        // When the new path differs from the stored one only by a trailing
                        // separator, or by case on Windows, the stored spelling is kept. That way
                        // such an edit is not treated as a move below.
                        if (IsSamePath(libraryData.Path, afterPath))
                        {
                            afterPath = libraryData.Path;
                        }

                        if (libraryData.LibraryName == afterName && libraryData.Path == afterPath)
                        {
                            // Nothing changed, so no write happens and the caller gets Cancel.
                            return ProcessResult.Cancel;
                        }

                        // 入力チェック
                        bool isDuplicate = this.IsLibraryNameDuplicate(afterName, libraryData.LibraryId);
                        if (isDuplicate)
                        {
                            MessagePopup.WarnLibraryNameDuplicated(null);
                            continue;
                        }
                        // A rename with the same folder skips the path check and the move and only
                        // updates the row.
                        if (afterPath != libraryData.Path)
                        {
                            isDuplicate = this.IsLibraryPathDuplicate(afterPath, libraryData.LibraryId);
                            if (isDuplicate)
                            {
                                MessagePopup.WarnLibraryPathDuplicated(null);
                                continue;
                            }

                            // 移動先パス作成
                            if (!(Directory.Exists(afterPath)))
                            {
                                FileUtil.CreateDirectory(afterPath);
                            }

                            // ストックファイル移動処理
                            this.MoveLibraryDirectory(libraryData, afterPath);
                        }

                        // ライブラリ情報更新
                        libraryData.LibraryName = afterName;
                        libraryData.Path = afterPath;
                        model.UpdateLibraryManagementData(libraryData);

                        break;

                    }
                }
                ret = ProcessResult.Success;

            }
            catch (Exception ex)
            {
                this.OnException(ex);
                // This method reports errors as Cancel, not Fail, so callers cannot tell a failed
                // save from a user cancel by the result alone.
                ret = ProcessResult.Cancel;
            }

            return ret;

        }
        /// <summary>同一フォルダ判定（末尾区切りを無視し、大文字小文字は Windows でだけ無視）</summary>
        private static bool IsSamePath(string a, string b)
        {
            // Both sides are made absolute and stripped of trailing slashes of either kind. For
            // example, "C:\Lib\" and "c:\lib" compare equal on Windows because the comparison
            // ignores case whenever the separator is a backslash.
            string x = Path.GetFullPath(a).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string y = Path.GetFullPath(b).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(x, y, Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }
        /// <summary>ライブラリサイズ取得</summary>
        /// <param name="directoryInfo">対象ディレクトリ情報</param>
        /// <returns>ファイルサイズ</returns>
        private long GetLibrarySize(DirectoryInfo directoryInfo)
        {
            long size = 0;

            try
            {
                // Adds the direct files, then recurses into each subfolder.
                foreach (FileInfo fileInfo in directoryInfo.GetFiles())
                {
                    size += fileInfo.Length;
                }
                foreach (DirectoryInfo di in directoryInfo.GetDirectories())
                {
                    size += this.GetLibrarySize(di);
                }
            }
            catch (Exception ex)
            {
                // An access error in one folder is logged, and that folder contributes only what
                // was summed before the error. The total is still returned and the property dialog
                // still opens.
                Logger.Error("例外発生", ex);
            }

            return size;

        }
        /// <summary>ライブラリパス変更</summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult EditLibraryPath(LibraryManagementData libraryData, string afterPath)
        {
            try
            {

                // ライブラリパスが同一の場合
                if (IsSamePath(libraryData.Path, afterPath))
                {
                    return ProcessResult.Cancel;
                }

                // 入力チェック
                bool isDuplicate = this.IsLibraryPathDuplicate(afterPath, libraryData.LibraryId);
                if (isDuplicate)
                {
                    MessagePopup.WarnLibraryPathDuplicated(null);
                    return ProcessResult.Cancel;
                }
                afterPath = Path.GetFullPath(afterPath);

                // ストックファイル移動処理
                this.MoveLibraryDirectory(libraryData, afterPath);

                // ライブラリ情報更新
                libraryData.Path = afterPath;
                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                model.UpdateLibraryManagementData(libraryData);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }

        }
        /// <summary>ライブラリフォルダ移動</summary>
        /// <param name="libraryData">移動フォルダライブラリ情報（この時点での移動前フォルダ）</param>
        /// <param name="toDir">移動先フォルダ</param>
        private void MoveLibraryDirectory(LibraryManagementData libraryData, string toDir)
        {
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            // Moves each stock known to the database; files in the folder that belong to no stock
            // are left behind.
            List<StockManagementData> list = model.SelectAllStock(libraryData.LibraryId);

            // 移動先フォルダが存在しなかったら作成する
            if (!Directory.Exists(toDir))
            {
                FileUtil.CreateDirectory(toDir);
            }

            // ストックを移動する
            string fromPath, toPath;
            foreach (StockManagementData stockData in list)
            {
                // 全ストックに対して「ライブラリ内パス名 + ストック名」のparhを作成する
                fromPath = libraryData.Path;
                toPath = toDir;
                fromPath = Path.Combine(fromPath, stockData.StockName);
                toPath = Path.Combine(toDir, stockData.StockName);

                // コピー先と同名のストックがあったら末尾にスタンプを追加してリネーム
                // ファイルの場合
                if (stockData.DeviceId == 3)
                {
                    // bnc表記を加える
                    fromPath += ".bnc";
                    toPath += ".bnc";

                    // A stock whose source file or folder is missing is skipped without error, so
                    // the loop continues with the rest.
                    if (File.Exists(fromPath))
                    {
                        // 移動先にbncのフルパスがあるか確認し、あるなら末尾に日付追加
                        if (File.Exists(toPath))
                        {
                            // An item already sitting at the destination is handed to
                            // FileNameUtil.Rename before the move, so the move does not collide
                            // with it.
                            FileNameUtil.Rename(toPath);
                        }

                        // ファイルの場合は基本的に単品で動くのでここで移動
                        FileUtil.MoveFile(fromPath, toPath);
                    }
                }
                // ストック「フォルダ」が存在するか確認
                else if (Directory.Exists(fromPath))
                {
                    // 移動先にフォルダが存在するか確認し、あるなら末尾に日付追加
                    if (Directory.Exists(toPath))
                    {
                        FileNameUtil.Rename(toPath);
                    }

                    // ストックがフォルダの場合、ここで移動
                    FileUtil.MoveDirectory(fromPath, toPath);
                }
            }

            // ライブラリフォルダ内が0ならライブラリフォルダを削除する
            if (Directory.Exists(libraryData.Path))
            {
                // The old library folder is removed only if the moves left it completely empty.
                // Leftover files keep it, and Directory.Delete without recursion would throw on a
                // non-empty folder anyway.
                string[] entries = Directory.GetFileSystemEntries(libraryData.Path);
                if (entries.Length == 0)
                {
                    Directory.Delete(libraryData.Path);
                }
            }
        }
        /// <summary>ライブラリフォルダ削除</summary>
        /// <param name="libraryData">シンプルなライブラリ情報</param>
        /// <param name="stockList">削除するストック一覧</param>
        private void DeleteLibraryDirectory(LibraryManagementData libraryData, List<StockManagementData> stockList)
        {
            string deletePath;
            foreach (StockManagementData stockData in stockList)
            {
                // 全ストックに対して「ライブラリ内パス名 + ストック名」のparhを作成する
                deletePath = libraryData.Path;
                deletePath = Path.Combine(deletePath, stockData.StockName);

                // Uses the same file-or-folder rule as MoveLibraryDirectory: DeviceId 3 is one
                // ".bnc" file, and any other stock folder is deleted recursively with all its
                // contents.
                if (stockData.DeviceId == 3)
                {
                    deletePath += ".bnc";
                    if (File.Exists(deletePath))
                    {
                        File.Delete(deletePath);
                    }
                }
                else
                {
                    if (Directory.Exists(deletePath))
                    {
                        Directory.Delete(deletePath, true);
                    }
                }

            }

            // ライブラリフォルダ内が0ならライブラリフォルダを削除する
            if (Directory.Exists(libraryData.Path))
            {
                // As in MoveLibraryDirectory, the library folder itself goes only when nothing
                // else remains in it.
                string[] entries = Directory.GetFileSystemEntries(libraryData.Path);
                if (entries.Length == 0)
                {
                    Directory.Delete(libraryData.Path);
                }
            }
        }

        /// <summary>ライブラリ並び順更新</summary>
        /// <param name="libraryList"></param>
        /// <returns></returns>
        public ProcessResult UpdateLibraryOrder(List<LibraryManagementData> libraryList)
        {
            try
            {
                SystemDatabaseModel model = SystemDatabaseModel.Instance;

                // トランザクション開始
                model.Begin();

                try
                {

                    // The list order sets the display order. For example, [B, A, C] gives B 1, A 2
                    // and C 3. The objects in the caller's list are updated in place, even if the
                    // transaction later rolls back.
                    int displayOrder = 1;
                    foreach (LibraryManagementData libraryData in libraryList)
                    {
                        libraryData.DisplayOrder = displayOrder;
                        displayOrder++;
                        model.UpdateLibraryManagementData(libraryData);
                    }

                    // コミット
                    model.Commit();
                }
                catch
                {
                    // ロールバック
                    model.Rollback();
                    // A failed row update rolls back all earlier ones in this call, so the stored
                    // order is never left half renumbered, and the exception reaches the outer
                    // catch, which returns Fail.
                    throw;
                }

                return ProcessResult.Success;

            }
            catch (Exception ex)
            {
                this.OnException(ex);
                return ProcessResult.Fail;
            }

        }

    }
}
