/*
 * Keeps a library's stock records in the system database in step with the stock folders and files
 * on disk, and creates, renames, deletes, moves, copies, reorders and imports stocks. Each stock
 * exists both as a row reached through SystemDatabaseModel.Instance and as a directory, .bnc file
 * or .mbnc file under the library path, so most operations change the disk and the row together,
 * with DeviceId choosing the file form. A per-stock NameCardDatabaseModel is opened through
 * Initialize and disposed after each use, and password checks go through AuthPassword and
 * PasswordManager. Public methods pass exceptions to OnException and return ProcessResult.Fail or
 * null instead of throwing. Imports run on a BackgroundWorker inside a ProgressPopup, inside one
 * UndoManager recording.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Forms.Stock;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// Dialogs are parented to the owner window given to the constructor. ImportStockData and its
    /// FormClosed handler cast that owner to MainForm, so those two paths need a MainForm owner.
    /// </summary>
    public class StockController : BaseController
    {
        #region コンストラクタ

        /// <summary>
        /// The owner is kept by the base class. CreateNewStockData uses it as the dialog parent and
        /// copies its TopMost when it is a Form.
        /// </summary>
        public StockController(IWin32Window owner)
            : base(owner)
        {
        }

        #endregion

        /// <summary>
        /// ストック一覧に表示中のライブラリに属するストックの一覧を表示する
        /// </summary>
        public List<StockManagementData> LoadStockList(LibraryManagementData libraryData)
        {
            // Syncs the database with the folder in three passes. First it deletes rows whose
            // stock is gone from disk. Then it appends stocks found on disk that have no row. If
            // anything was deleted, it renumbers the display order. It returns a fresh read of the
            // rows, or null if any step throws.
            try
            {
                // Set only when a row is deleted. It causes the list to be re-read before display
                // orders are computed, and Reorder to run at the end so the gaps left by deleted
                // rows are closed.
                bool updated = false;

                // 指定ライブラリのフォルダからストックを検索し
                var dataList = this.CollectExistsStock(libraryData);

                var instance = SystemDatabaseModel.Instance;

                // DBから指定ライブラリのストックの一覧を取得
                var stockList = instance.SelectAllStock(libraryData.LibraryId);

                // DBのストック一覧から、指定ライブラリのフォルダに存在しないものを探す
                for (int i = 0; i < stockList.Count; i++)
                {
                    // A row counts as present only when name, serial number and device all match a
                    // scanned stock. The row's SerialNumber is compared with the scanned
                    // OrgSerialNumber, which is why RewriteSerialNumber copies OrgSerialNumber
                    // into SerialNumber for Catseye2 and CaracalLite rows.
                    var item = stockList[i];
                    bool exists = false;

                    foreach (var data in dataList)
                    {
                        if (item.StockName == data.StockName
                            && item.SerialNumber == data.OrgSerialNumber
                            && item.DeviceId == data.DeviceId)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        // Deleting here does not change stockList itself, so the index loop stays
                        // valid. The list is re-read afterwards only if something was deleted.
                        instance.DeleteStockManagementData(item);

                        updated = true;
                    }
                }

                if (updated)
                {
                    // The re-read makes the insert pass and the display-order start value see only
                    // the remaining rows.
                    stockList = instance.SelectAllStock(libraryData.LibraryId);
                }

                // 表示順設定用の初期値
                int dispOrder = stockList.Count + 1;

                foreach (var item in stockList)
                {
                    if (item.DisplayOrder > dispOrder)
                    {
                        dispOrder = item.DisplayOrder + 1;
                    }
                }

                // 指定ライブラリから新しく検索されたストックのうち、ストック一覧に登録されていないものがあれば、追加する
                for (int i = 0; i < dataList.Count; i++)
                {
                    var data = dataList[i];

                    // Monocal stocks are never added by this pass, so they are listed only when a
                    // row for them already exists.
                    if (data.DeviceId == (int)DeviceIds.Monocal) continue;

                    bool exists = false;

                    foreach (var item in stockList)
                    {
                        // Unlike the delete pass, only the name is compared here. A scanned stock
                        // whose name already has a row is not added, even if its device or serial
                        // number differ.
                        if (item.StockName == data.StockName)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        // The DisplayOrder that CollectExistsStock assigned is replaced, so each
                        // new stock follows the highest existing order in scan order.
                        data.DisplayOrder = dispOrder;

                        instance.InsertStockManagementData(data);

                        dispOrder++;
                    }
                }

                if (updated)
                {
                    // Renumbering runs only after deletions. Inserts alone keep their appended
                    // numbers, which may leave gaps from earlier stored orders.
                    Reorder(libraryData.LibraryId);
                }

                return instance.SelectAllStock(libraryData.LibraryId);
            }
            catch (Exception ex)
            {
                OnException(ex);

                // Callers get null rather than an empty list on failure and must check for it.
                return null;
            }
        }

        /// <summary>
        /// ストック一覧にストックを作成する
        /// </summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult AddStock(LibraryManagementData libraryData)
        {
            // With no preset name, CreateNewStockData shows the dialog, where the device is
            // chosen. DeviceIds.Unknown is accepted on that path.
            return this.AddStock(libraryData, null, DeviceIds.Unknown);
        }

        /// <summary>
        /// ストック一覧にストックを作成する
        /// </summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult AddStock(LibraryManagementData libraryData, string stockName, DeviceIds deviceId)
        {
            try
            {
                // A preset name needs a real device. A null or empty name opens the dialog
                // whatever device is passed.
                if (!string.IsNullOrEmpty(stockName) && deviceId == DeviceIds.Unknown)
                {
                    throw new ArgumentException("パラメータ不正");
                }

                var instance = SystemDatabaseModel.Instance;

                //新しく作成するストックのデータを作成
                var newStockData = this.CreateNewStockData(libraryData, stockName, deviceId);
                // Null means the dialog was dismissed, or, with a preset name, that a duplicate
                // was rejected or an overwrite was refused. All of these are reported as Cancel.
                if (newStockData == null) return ProcessResult.Cancel;

                // The stock's own database is created before the system row is written. If
                // CreateDatabase throws, the finally disposes the model and the outer catch
                // returns Fail, so no row is inserted.
                var nameCardDatabaseModel = NameCardDatabaseModel.Initialize(newStockData);

                // データベースを作成
                try
                {
                    nameCardDatabaseModel.CreateDatabase();
                }
                finally
                {
                    if (nameCardDatabaseModel != null) nameCardDatabaseModel.Dispose();
                }

                // ストック一覧のDBに新しいストックを出力
                instance.InsertStockManagementData(newStockData);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);

                return ProcessResult.Fail;
            }
        }


        /// <summary>
        /// Does the same steps as AddStock but returns the inserted record. Cancel and failure both
        /// return null, so callers cannot tell them apart from the result.
        /// </summary>
        public StockManagementData AddStock2(LibraryManagementData libraryData, string stockName, DeviceIds deviceId)
        {
            try
            {
                if (!string.IsNullOrEmpty(stockName) && deviceId == DeviceIds.Unknown)
                {
                    throw new ArgumentException("パラメータ不正");
                }

                var instance = SystemDatabaseModel.Instance;

                //新しく作成するストックのデータを作成
                var newStockData = this.CreateNewStockData(libraryData, stockName, deviceId);
                if (newStockData == null) return null;

                var nameCardDatabaseModel = NameCardDatabaseModel.Initialize(newStockData);

                // データベースを作成
                try
                {
                    nameCardDatabaseModel.CreateDatabase();
                }
                finally
                {
                    if (nameCardDatabaseModel != null) nameCardDatabaseModel.Dispose();
                }

                // ストック一覧のDBに新しいストックを出力
                instance.InsertStockManagementData(newStockData);

                return newStockData;
            }
            catch (Exception ex)
            {
                this.OnException(ex);

                return null;
            }
        }


        /// <summary>
        /// ストック一覧のストック名を編集する
        /// </summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult EditStockName(StockManagementData stockData, string afterName)
        {
            try
            {
                // 入力された名前がすでに登録されていないかチェック
                var confirmedDup = this.IsStockNameDuplicate(afterName, stockData.LibraryId, stockData.StockId);
                // The stock's own id is ignored, so keeping the current name does not count as a
                // duplicate.
                if (confirmedDup)
                {
                    MessagePopup.WarnStockNameDuplicated(null);

                    return ProcessResult.Cancel;
                }

                // The old location is the full path built from the current name. The new one is
                // just the name plus extension. Both are passed as they are to FileUtil.RenameFile
                // or RenameDirectory, the same way ShowProperty does.
                var path = Path.Combine(stockData.Path, stockData.StockName);

                // デバイスの種類に応じて、該当フォルダなりファイルなりを新しい名前に変更する
                string patha = afterName;

                // Jaguar stocks are single .bnc files, Ocelot stocks are single .mbnc files, and
                // all other devices are directories. DeleteStock and ShowProperty make the same
                // split. A failed rename returns Cancel before the record is changed, so the row
                // still matches the disk.
                if (stockData.DeviceId == (int)DeviceIds.Jaguar)
                {
                    path += ".bnc";
                    patha += ".bnc";

                    if (!FileUtil.RenameFile(path, patha))
                    {
                        return ProcessResult.Cancel;
                    }
                }
                else if (stockData.DeviceId == (int)DeviceIds.Ocelot)
                {
                    path += ".mbnc";
                    patha += ".mbnc";

                    if (!FileUtil.RenameFile(path, patha))
                    {
                        return ProcessResult.Cancel;
                    }
                }
                else if (!FileUtil.RenameDirectory(path, patha))
                {
                    return ProcessResult.Cancel;
                }

                // ストックの編集してDBを更新
                stockData.StockName = afterName;

                // RewriteSerialNumber opens the stock's database from the record, so StockName
                // must already hold the new name when it runs. The row is then saved with both
                // changes.
                if (stockData.DeviceId == (int)DeviceIds.Catseye2 || stockData.DeviceId == (int)DeviceIds.CaracalLite)
                {
                    RewriteSerialNumber(stockData);
                }

                var instance = SystemDatabaseModel.Instance;

                instance.UpdateStockManagementData(stockData);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                this.OnException(ex);

                return ProcessResult.Fail;
            }

        }

        /// <summary>
        /// ストックを削除する
        /// </summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult DeleteStock(StockManagementData stockData, bool confirm)
        {
            try
            {
                // MoveStock passes false to delete without asking.
                if (confirm)
                {
                    // 本当に削除していいですか
                    var result = MessagePopup.QuestionConfirmDeleteStock(null);
                    if (result != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                // ストック一覧からストックを削除し、ストック一覧のDBを更新
                var instance = SystemDatabaseModel.Instance;

                // The row delete, the renumbering and the file removal share one system-database
                // transaction. If a file delete throws, Rollback restores the row and the order
                // numbers. The exception is then rethrown to the outer catch, which returns Fail.
                try
                {
                    instance.Begin();
                    instance.DeleteStockManagementData(stockData);

                    // 順番再設定
                    this.Reorder(stockData.LibraryId);

                    // ストック所のライブラリフォルダから、対象ストック関連ファイルを削除
                    var path = Path.Combine(stockData.Path, stockData.StockName);

                    if (stockData.DeviceId == (int)DeviceIds.Jaguar)
                    {
                        path += ".bnc";

                        File.Delete(path);
                    }
                    else if (stockData.DeviceId == (int)DeviceIds.Ocelot)
                    {
                        path += ".mbnc";

                        File.Delete(path);
                    }
                    else
                    {
                        // The whole stock folder is deleted recursively.
                        Directory.Delete(path, true);
                    }

                    instance.Commit();
                }
                catch
                {
                    instance.Rollback();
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

        /// <summary>
        /// ストックのプロパティを表示する
        /// </summary>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        public ProcessResult ShowProperty(NameCardDatabaseModel nameCardDatabaseModel
            , StockManagementData stockData)
        {
            // The property dialog is shown again after every failed check (password mismatch,
            // failed authentication, duplicate name, refused overwrite). It exits with Cancel when
            // dismissed. Renaming and password changes are applied only after all checks pass.
            try
            {
                // The protection state before the dialog. It is compared with the dialog's state
                // to detect a toggle.
                bool isPasswordSet = nameCardDatabaseModel.PasswordCheck;



                using (var popup = new StockPropertyPopup())
                {
                    popup.StockData = stockData;
                    popup.IsSettingsPassword = isPasswordSet;



                    string inputStockName;

                    while (true)
                    {
                        var result = popup.ShowDialog(null);

                        if (result != DialogResult.OK)
                        {
                            return ProcessResult.Cancel;
                        }

                        inputStockName = popup.InputStockName;

                        bool IsSettingsPassword = popup.IsSettingsPassword;
                        string NewPassword = popup.NewPassword;
                        string ConfirmPassword = popup.ConfirmPassword;

                        bool renameStock = false;      // 名前を変更するか
                        bool changePassword = false;   // パスワードを変更するか


                        // パスワード変更判定
                        if (IsSettingsPassword != isPasswordSet
                            || (IsSettingsPassword && !string.IsNullOrEmpty(NewPassword)))
                        {
                            // パスワード保護の設定状態に変更がある場合、または、新しいパスワードが入力されている場合、パスワードの変更とみなす
                            if (IsSettingsPassword && NewPassword != ConfirmPassword)
                            {
                                // パスワード保護をONにするかつ、新しいパスワード入力と確認用パスワードが不一致なら エラー
                                MessagePopup.WarnConfirmPasswordIncorrect(null);

                                // パスワード認証画面に戻る
                                continue;
                            }

                            // 古いパスワードの認証を実施し、ユーザー認証に成功したら OK、認証に失敗したら再入力を求める
                            if (this.AuthPassword(stockData, false) != ProcessResult.Success)
                            {
                                // The current password must be verified before any change, with a
                                // prompt if none is remembered. Dismissing that prompt returns to
                                // the property dialog rather than leaving it.
                                continue;
                            }

                            changePassword = true;
                        }


                        // A new name is checked against the database first and then against the
                        // disk.
                        if (inputStockName != stockData.StockName)
                        {
                            // ストック名変更がある場合

                            // 入力された名前がすでに登録されていないかチェック
                            bool confirmedDup = this.IsStockNameDuplicate(inputStockName, stockData.LibraryId, stockData.StockId);

                            if (confirmedDup)
                            {
                                // 指定のストック名は既に使用されていますため、別のストック名を入力してください
                                MessagePopup.WarnStockNameDuplicated(null);

                                continue;
                            }
                            else if (!this.ExistsStock(stockData.Path, inputStockName))
                            {
                                // 物理フォルダが同名でない場合 OK
                                renameStock = true;
                            }
                            else
                            {
                                // 入力された名前のストックは削除する旨のダイアログを出す
                                // OKなら物理フォルダ削除して終わり
                                // NGなら 戻る
                                var emsResult = MessagePopup.QuestionOverwriteFile(null);

                                if (emsResult == SDialogResult.OK)
                                {
                                    renameStock = true;

                                    // 同じ名前のファイルを削除する
                                    this.EraseStock(stockData.Path, inputStockName);

                                    // 名前変更フラグ立てて終了
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }


                        if (renameStock)
                        {
                            // The model the caller passed in is disposed before the files are
                            // renamed, so the caller cannot use it after a rename.
                            nameCardDatabaseModel.Dispose();

                            // 物理ファイル名なり物理フォルダ名を変更
                            var path = Path.Combine(stockData.Path, stockData.StockName);
                            var patha = inputStockName;

                            if (stockData.DeviceId == (int)DeviceIds.Jaguar)
                            {
                                path += ".bnc";
                                patha += ".bnc";

                                // A failed rename returns Cancel at once, so any password change
                                // chosen in the same dialog is skipped.
                                if (!FileUtil.RenameFile(path, patha)) return ProcessResult.Cancel;
                            }
                            else if (stockData.DeviceId == (int)DeviceIds.Ocelot)
                            {
                                path += ".mbnc";
                                patha += ".mbnc";

                                if (!FileUtil.RenameFile(path, patha)) return ProcessResult.Cancel;
                            }
                            else
                            {
                                if (!FileUtil.RenameDirectory(path, patha)) return ProcessResult.Cancel;
                            }

                            // ストック管理データ のストック名を変更
                            stockData.StockName = inputStockName;

                            if (stockData.DeviceId == (int)DeviceIds.Catseye2 || stockData.DeviceId == (int)DeviceIds.CaracalLite)
                            {
                                RewriteSerialNumber(stockData);
                            }

                            // DB更新
                            var ist = SystemDatabaseModel.Instance;

                            ist.UpdateStockManagementData(stockData);
                        }


                        if (changePassword)
                        {
                            // A new model is opened from the current record, which may already
                            // carry the new name. The password update runs in its own transaction.
                            // On failure it is rolled back and rethrown, which gives Fail.
                            using (var nm = NameCardDatabaseModel.Initialize(stockData))
                            {
                                // パスワード変更の実施
                                nm.Begin();

                                try
                                {
                                    nm.UpdatePassword(NewPassword);

                                    nm.Commit();
                                }
                                catch
                                {
                                    nm.Rollback();
                                    throw;
                                }
                            }
                        }
                        
                        break;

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

        /// <summary>
        /// 新規ストック作成ダイアログの
        /// </summary>
        /// <returns></returns>
        private StockManagementData CreateNewStockData(LibraryManagementData libraryData, string stockName, DeviceIds deviceId)
        {
            // Loops until a record is built. With no preset name, each rejection shows the dialog
            // again. With a preset name, a rejection returns null. Dismissing the dialog also
            // returns null.
            var instance = SystemDatabaseModel.Instance;

            using (var popup = new CreateNewStockPopup())
            {
                StockManagementData newStockData = null;

                while (newStockData == null)
                {
                    string inputStockName;
                    int inputDeviceId;

                    // 新規ストックのストック名をダイアログで入力してもらう
                    if (string.IsNullOrEmpty(stockName))
                    {
                        // Matching the owner's TopMost keeps the popup from opening behind a
                        // topmost owner.
                        if (owner != null && owner is Form)
                        {
                            popup.TopMost = ((Form)owner).TopMost;
                        }

                        var result = DialogResult.None;

                        result = popup.ShowDialog(owner);

                        if (result != DialogResult.OK)
                        {
                            // キャンセル の場合はこのメソッドをなにもせず抜ける
                            return null;
                        }

                        inputStockName = popup.InputStockName;
                        inputDeviceId = (int)popup.SelectedDeviceId;
                    }
                    else
                    {
                        inputStockName = stockName;
                        inputDeviceId = (int)deviceId;
                    }                       

                    // 入力された名前がすでに登録されていないかチェック
                    var confirmedDup = this.IsStockNameDuplicate(inputStockName, libraryData.LibraryId, null);
                    if (confirmedDup)
                    {
                        MessagePopup.WarnStockNameDuplicated(null);

                        if (string.IsNullOrEmpty(stockName)) continue; //同一ストック名が存在する場合はストックを作成させない

                        return null;
                    }

                    /*フォルダ名を新規名にする時にフォルダ名が存在している場合名前を変えるための処理*/

                    // 入力された名前のストック（フォルダ）がすでに存在しないかチェック
                    var isConflict = this.ExistsStock(libraryData.Path, inputStockName);
                    if (isConflict)
                    {
                        var result = MessagePopup.QuestionOverwriteFile(null);
                        if (result != SDialogResult.OK)
                        {
                            if (string.IsNullOrEmpty(stockName)) continue;

                            return null;
                        }

                        // 同じ名前のファイルを削除する
                        this.EraseStock(libraryData.Path, inputStockName);
                    }

                    // 新しく作成するストックのデータを作成
                    newStockData = new StockManagementData();
                    newStockData.LibraryId = libraryData.LibraryId;
                    // The stock id is a new id from GuidFactory. The device comes from the dialog
                    // or from the parameter.
                    newStockData.StockId = GuidFactory.CreateNewId();
                    newStockData.DeviceId = inputDeviceId;
                    newStockData.StockName = inputStockName;
                    newStockData.Path = libraryData.Path;

                    // Each known device gets a fixed initial serial number string, except Coyote,
                    // which gets a new id and Version 2. Any other device throws
                    // BriterelException, which AddStock turns into Fail.
                    if (inputDeviceId == (int)DeviceIds.Monocal)
                    {
                        newStockData.SerialNumber = "N10A9999999";
                    }
                    else if (inputDeviceId == (int)DeviceIds.Catseye2)
                    {
                        newStockData.SerialNumber = "N11A9999999";
                    }
                    else if (inputDeviceId == (int)DeviceIds.CaracalLite)
                    {
                        newStockData.SerialNumber = "N20A9999999";
                    }
                    else if (inputDeviceId == (int)DeviceIds.Jaguar)
                    {
                        newStockData.SerialNumber = "Z0123456789";
                    }
                    else if (inputDeviceId == (int)DeviceIds.Ocelot)
                    {
                        newStockData.SerialNumber = "Z9999999999";
                    }
                    else if (inputDeviceId == (int)DeviceIds.Coyote)
                    {
                        newStockData.SerialNumber = GuidFactory.CreateNewId();
                        newStockData.Version = 2;
                    }
                    else
                    {
                        throw new BriterelException(BriterelErrorCode.UnknownError, deviceId.ToString());
                    }

                    // The new stock goes one past the library's current maximum order. Example: a
                    // maximum of 5 gives 6.
                    int currentDisplayOrder = instance.GetStockMaxDisplayOrder(libraryData.LibraryId);

                    newStockData.DisplayOrder = currentDisplayOrder + 1;
                }

                return newStockData;
            }
        }    

        /// <summary>
        /// システムDBにストック名が存在するかチェックする
        /// </summary>
        /// <param name="stockName">ストック名</param>
        /// <param name="libraryId">読み取り対象のライブラリが指定されている場合、対象のライブラリID</param>
        /// <param name="ignoreStockId">考慮しないストックがある場合、対象のストックID</param>
        /// <returns>引数で指定されたストック名が、他のストックで使用済みの場合 true</returns>
        public bool IsStockNameDuplicate(string stockName, string libraryId, string ignoreStockId)
        {
            // Example: stock A is named X. Checking X while ignoring A gives false. Checking X
            // while ignoring B gives true. Checking X with a null ignore id, as in creation, gives
            // true.
            var instance = SystemDatabaseModel.Instance;

            var stockData = instance.SelectByStockName(stockName, libraryId);
            if (stockData == null) return false;

            if (ignoreStockId == null) return true;

            if (stockData.StockId.Equals(ignoreStockId)) return false;

            return true;
        }

        /// <summary>
        /// ライブラリに指定された名前のストックが存在するかチェックする
        /// </summary>
        /// <param name="libraryPath">ライブラリパス</param>
        /// <param name="stockName">ストック名</param>
        /// <returns>引数で指定されたストック名が、他のストックで使用済みの場合 true</returns>
        public bool ExistsStock(string libraryPath, string stockName)
        {
            // All three on-disk forms are checked whatever the device, so a name used by a folder,
            // a .bnc file or a .mbnc file counts as taken.
            var path = Path.Combine(libraryPath, stockName);

            if (Directory.Exists(path)) return true;

            if (File.Exists(path + ".bnc")) return true;

            if (File.Exists(path + ".mbnc")) return true;

            return false;
        }

        /// <summary>
        /// 指定された名前のストックを除去する
        /// </summary>
        /// <param name="libraryPath">ライブラリパス</param>
        /// <param name="stockName">ストック名</param>
        private void EraseStock(string libraryPath, string stockName)
        {
            // Removes every form of the name: the folder, then the .bnc and .mbnc files.
            // File.Delete does nothing for a missing file, so absent forms are harmless as long as
            // the library folder exists.
            var path = Path.Combine(libraryPath, stockName);

            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            var path2 = Path.Combine(libraryPath, stockName);
            path2 += ".bnc";

            File.Delete(path2);

            File.Delete(path + ".mbnc");
        }

        /// <summary>
        /// ストックを移動する
        /// </summary>
        /// <param name="stockData">移動するストック</param>
        /// <param name="toLibrary">移動先ライブラリ</param>
        /// <returns></returns>
        public ProcessResult MoveStock(StockManagementData stockData, LibraryManagementData toLibrary)
        {
            try
            {
                // A move within the same library is refused with a warning and gives Cancel.
                if (stockData.LibraryId == toLibrary.LibraryId)
                {
                    // 同じライブラリへの移動はできません
                    MessagePopup.WarnMoveToSameDir(owner);
                    return ProcessResult.Cancel;
                }

                using (var model = NameCardDatabaseModel.Initialize(stockData))
                {
                    // ストックのコピー
                    var toStockData = this.CopyNameCardDatabase(model, toLibrary);
                    if (toStockData == null) return ProcessResult.Fail;

                    // 移動元のストックデータ該当フォルダなどを削除
                    if (this.DeleteStock(stockData, false) != ProcessResult.Success) return ProcessResult.Fail;

                    // 移動先のストック情報で更新する
                    stockData.StockId = toStockData.StockId;
                    stockData.StockName = toStockData.StockName;
                    stockData.LibraryId = toStockData.LibraryId;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                OnException(ex);

                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// ストックを複製する
        /// </summary>
        /// <param name="stockData">複製するストック</param>
        /// <param name="toLibrary">複製先ライブラリ</param>
        /// <returns></returns>
        public ProcessResult CopyStock(StockManagementData stockData, LibraryManagementData toLibrary)
        {
            try
            {
                // Copies through the same helper as MoveStock but keeps the source. The new record
                // is not returned.
                using (var stockModel = NameCardDatabaseModel.Initialize(stockData))
                {
                    // ストックのコピー
                    var toStockData = this.CopyNameCardDatabase(stockModel, toLibrary);
                    if (toStockData == null) return ProcessResult.Fail;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// パスワード認証を実施する
        /// </summary>
        /// <param name="stockModel">認証対象のストック管理データ</param>
        /// <param name="silent">ユーザーへのUI出力有無</param>
        /// <returns></returns>
        public ProcessResult AuthPassword(StockManagementData stockData, bool silent)
        {
            // Checks in order: no protection gives Success; a remembered password that
            // authenticates gives Success; silent mode gives Cancel; otherwise the user is
            // prompted until the password is correct or the prompt is dismissed.
            try
            {
                using (var stockModel = NameCardDatabaseModel.Initialize(stockData))
                {
                    if (!stockModel.PasswordCheck)
                    {
                        // パスワード認証が有効でない
                        return ProcessResult.Success;
                    }

                    // 保存済みのパスワードを取得し
                    // 認証
                    var password = PasswordManager.GetPassword(stockData.StockId);

                    // An empty remembered password skips Auth and falls through to silent mode or
                    // the prompt.
                    if (!string.IsNullOrEmpty(password) && stockModel.Auth(password))
                    {
                        // 認証できたのでOK
                        return ProcessResult.Success;
                    }

                    if (silent)
                    {
                        // ユーザーによる認証 かつ ダイアログ表示しないということは、
                        // NGなら単純に戻る
                        return ProcessResult.Cancel;
                    }

                    // NG なら、ユーザーにパスワードを再入力させる
                    while (true)
                    {
                        // パスワード入力ダイアログを表示
                        using (var popup = new ConfirmPasswordPopup())
                        {
                            var result = popup.ShowDialog();

                            if (result != DialogResult.OK)
                            {
                                return ProcessResult.Cancel;
                            }

                            password = popup.InputPassword;

							// 再度入力されたパスワードがNGならループ継続
							if (!stockModel.Auth(password))
							{
							    // パスワードが違います。
							    MessagePopup.WarnPasswordIncorrect(null);

							    continue;
							}

							// 認証できたのでパスワードメモリに登録してループ離脱
							PasswordManager.SavePassword(stockData.StockId, password);

							break;
                        }
                    }
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                // In silent mode a failure is only logged and no error UI is shown.
                if (silent)
                {
                    Logger.Error("パスワード認証失敗", ex);
                }
                else
                {
                    this.OnException(ex);
                }

                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// ライブラリ上のストックを、引数で指定したライブラリ内容で再採番する。
        /// 主に、ライブラリ内ストックの移動後に使用する
        /// </summary>
        /// <param name="libraryId">再採番対象のライブラリ</param>
        private void Reorder(string libraryId)
        {
            // Renumbers every row from 1 in the order SelectAllStock returns them and writes each
            // row back. Example: stored orders 2, 5, 9 become 1, 2, 3. Catseye2 and CaracalLite
            // rows also get their serial number refreshed before saving.
            var instance = SystemDatabaseModel.Instance;

            var stockList = instance.SelectAllStock(libraryId);

            int dispOrder = 1;

            foreach (var item in stockList)
            {
                if (item.DeviceId == (int)DeviceIds.Catseye2 || item.DeviceId == (int)DeviceIds.CaracalLite)
                {
                    RewriteSerialNumber(item);
                }

                // ライブラリ内ストックの表示順を現在ソートした順で採番する
                item.DisplayOrder = dispOrder;

                instance.UpdateStockManagementData(item);

                dispOrder++;
            }
        }

        /// <summary>
        /// ストック一覧からストックを取り込む
        /// </summary>
        public ProcessResult ImportStockData(StockManagementData stockData)
        {
            // The popup is modeless. The main window's split container and menu are disabled until
            // the FormClosed handler turns them back on. This method returns Success at once; the
            // import itself runs when the popup closes with OK.
            try
            {

                // ストック取り込みポップアップ表示
                var importToStockPopup = new ImportToStockPopup();
                importToStockPopup.TargetStock = stockData;

                importToStockPopup.FormClosed += this.imporToStockPopup_FormClosed;
                importToStockPopup.StartPosition = FormStartPosition.CenterScreen;
                ((MainForm)this.owner).baseSplitContainer.Enabled = false;
                ((MainForm)this.owner).menuStrip.Enabled = false;
                importToStockPopup.Show(this.owner);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                // 取込みに失敗しました
                this.OnException(ex);

                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// The main window is enabled again first, so it recovers even when the popup is closed
        /// without OK.
        /// </summary>
        private void imporToStockPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ((MainForm)this.owner).baseSplitContainer.Enabled = true;
                ((MainForm)this.owner).menuStrip.Enabled = true;

                var importToStockPopup = (ImportToStockPopup)sender;

                if (importToStockPopup.DialogResult != DialogResult.OK) return;

                var toStockData = importToStockPopup.TargetStock;
                var pathAndIDList = importToStockPopup.ImportPathList;

                // The import result is not checked here, because ImportStockData reports its own
                // failures. Catseye2 and CaracalLite targets get a sidebar reload, since importing
                // into them creates boxes. Other targets reload the contents.
                this.ImportStockData(toStockData, pathAndIDList);
                if (toStockData.DeviceId == (int)DeviceIds.Catseye2 || toStockData.DeviceId == (int)DeviceIds.CaracalLite)
                {
                    ((MainForm)this.owner).ReloadSideBar();
                }
                else
                {
                    ((MainForm)this.owner).ReloadContents();
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// ストック一覧からストックを取り込む
        /// </summary>
        public ProcessResult ImportStockData(StockManagementData toStockData, List<string[]> pathAndIDList)
        {
            // One undo recording covers the whole import. An exception calls CancelRec, and EndRec
            // always runs in the finally. A user cancel returns Cancel without calling CancelRec.
            UndoManager.BeginRec();

            try
            {
                using (var popup = new ProgressPopup())
                {
                    // The worker unpacks this array by position: the target stock first, then the
                    // list of [path, stock id] pairs.
                    popup.Argument = new object[] { toStockData, pathAndIDList };

                    popup.BackgroundWorker.DoWork += this.ImportStockDataInBackground;

                    popup.ShowDialog();

                    // An exception on the worker thread comes back as popup.Error. It is rethrown
                    // here, wrapped, so the catch below handles it on the UI thread.
                    if (popup.Error != null)
                    {
                        throw new Exception("ストックデータ取り込みで例外発生", popup.Error);
                    }
                    if (popup.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }

                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                // 取込みに失敗しました
                UndoManager.CancelRec();
                this.OnException(ex);

                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

		/// <summary>
		/// ストック一覧からストックを取り込む
		/// </summary>
		/// <remarks>BackgroundWorkerから呼ばれるメソッド</remarks>
		/// <param name="sender">BackgroundWorker</param>
		/// <param name="e">イベント引数</param>
		private void ImportStockDataInBackground(object sender, DoWorkEventArgs e)
		{
			var bw = sender as BackgroundWorker;

			var args = e.Argument as object[];

			var toStockData = args[0] as StockManagementData;
			var pathAndIDList = args[1] as List<string[]>;

			var dataList = new List<StockManagementData>();
			// Each entry holds a path and a stock id. Paths that ConvertToStockData does not
			// recognise give null and are silently skipped.
			foreach (var item in pathAndIDList)
			{
				var data = this.ConvertToStockData(item[0], item[1]);
				if (data != null)
				{
					if (data.DeviceId == (int)DeviceIds.Catseye2 ||
						data.DeviceId == (int)DeviceIds.CaracalLite)
					{
						string serialNumber = null;
						// The serial number for Catseye2 and CaracalLite sources is looked up in a
						// GlobalArea map keyed by the same path. A missing key leaves
						// SerialNumberForCaracal unchanged.
						GlobalArea.Catseye3DeviceSerialNumberMap.TryGetValue(item[0], out serialNumber);
						if (serialNumber != null)
						{
							data.SerialNumberForCaracal = serialNumber;
						}
					}
					dataList.Add(data);
				}
			}

			var nameCardDatabase = NameCardDatabaseModel.Initialize(toStockData);
			try
			{
				// Before anything is written, device-specific checks may ask the user a question.
				// Setting e.Cancel makes popup.Cancelled true, and the caller returns Cancel.
				if (nameCardDatabase.DeviceId == DeviceIds.Coyote)
				{
					// 取込むストックのタイプをチェック
					var hasVer1 = false;
					// Any source that is not Coyote sets hasVer1. Example: a Coyote target with
					// one Jaguar source asks for the import method, and declining cancels the
					// whole import.
					foreach (var data in dataList)
					{
						if (data.DeviceId != (int)DeviceIds.Coyote)
						{
							hasVer1 = true;
							break;
						}
					}
					// バージョン1 以前からの取込みの場合
					if (hasVer1 && !this.SelectCoyoteImportMethod(nameCardDatabase))
					{
						e.Cancel = true;
						return;
					}

					// For a target that is not Coyote version 2 or later, any Coyote source with
					// Version above 1 needs downgrade confirmation.
					if (!nameCardDatabase.IsCoyoteVer2OrLater)
					{
						// 取込むストックのバージョン2以降ののCoyoteのストックの有無をチェック
						var hasVer2 = false;
						foreach (var data in dataList)
						{
							if (data.DeviceId == (int)DeviceIds.Coyote
								&& data.Version > 1)
							{
								hasVer2 = true;
								break;
							}
						}
						// バージョン1 ストックにバージョン2データ取込みの場合
						if (hasVer2
							&& MessagePopup.QuestionConfirmCoyoteDataDowngrade(this.owner) != SDialogResult.OK)
						{
							e.Cancel = true;
							return;
						}
					}
				}
				else if (nameCardDatabase.DeviceId == DeviceIds.Ocelot)
				{
					// An Ocelot target that holds Coyote data asks for the import method only when
					// a source is neither Coyote nor Ocelot.
					var ncDb = (OcelotNameCardDatabaseModel)nameCardDatabase;
					if (ncDb.HasCoyoteData)
					{
						// 取込むストックのタイプをチェック
						var hasVer1 = false;
						foreach (var data in dataList)
						{
							if (data.DeviceId != (int)DeviceIds.Coyote &&
								data.DeviceId != (int)DeviceIds.Ocelot)
							{
								hasVer1 = true;
								break;
							}
						}
						// バージョン1 以前からの取込みの場合
						if (hasVer1 && !this.SelectCoyoteImportMethod(nameCardDatabase))
						{
							e.Cancel = true;
							return;
						}
					}
				}

				// The target's transaction opens only after all questions are answered, so a
				// cancel during the checks writes nothing.
				nameCardDatabase.Begin();

				foreach (var fromStockData in dataList)
				{
					using (var fromNameCardDatabase = NameCardDatabaseModel.Initialize(fromStockData))
					{
						// Catseye2 and CaracalLite targets receive each source into new boxes. A
						// Catseye2 or CaracalLite source gets one box per source box, with the
						// same name. Any other source gets one box named after its stock.
						if (toStockData.DeviceId == (int)DeviceIds.Catseye2 ||
							toStockData.DeviceId == (int)DeviceIds.CaracalLite)
						{
							if (fromStockData.DeviceId == (int)DeviceIds.Catseye2 ||
								fromStockData.DeviceId == (int)DeviceIds.CaracalLite)
							{
								// Caracalの一覧の時は、ボックス単位でインポートする

								// 読み込むのはCaracalなので、Caracalのボックスを取得
								var fromBoxList = fromNameCardDatabase.BoxList;
								foreach (var fromBoxData in fromBoxList)
								{
									// インポート先にボックスを作成
									var boxController = new BoxController(this.owner);
									// The open transaction is committed before AddBox, and a new
									// one is begun after it. Data already imported for earlier
									// boxes is therefore committed before a later step can cancel.
									nameCardDatabase.Commit();
									var newBoxData = boxController.AddBox(nameCardDatabase, fromBoxData.Name);
									// If no box was created, the whole import is cancelled.
									if (newBoxData == null)
									{
										e.Cancel = true;
										return;
									}
									// Progress carries a message plus a second string. Here it is
									// empty. For a non-box source it is the stock name.
									bw.ReportProgress(0, new string[] { String.Format("{0}/{1}を取り込み中", fromStockData.StockName, fromBoxData.Name), String.Empty });
									// ボックスIDを指定して取り込み
									fromNameCardDatabase.BoxId = fromBoxData.BoxId;
									nameCardDatabase.BoxId = newBoxData.BoxId;
									nameCardDatabase.Begin();

									var result = this.ImportToDatabase(nameCardDatabase, fromNameCardDatabase, bw);
									if (result != ProcessResult.Success)
									{
										e.Cancel = true;
										return;
									}
								}
							}
							else
							{
								// インポート先にボックスを作成
								var boxController = new BoxController(this.owner);
								nameCardDatabase.Commit();
								var newBoxData = boxController.AddBox(nameCardDatabase, fromStockData.StockName);
								if (newBoxData == null)
								{
									e.Cancel = true;
									return;
								}
								nameCardDatabase.BoxId = newBoxData.BoxId;
								nameCardDatabase.Begin();
								bw.ReportProgress(0, new string[] { String.Format("{0}を取り込み中", fromStockData.StockName), fromStockData.StockName });
								var result = this.ImportToDatabase(nameCardDatabase, fromNameCardDatabase, bw);
								if (result != ProcessResult.Success)
								{
									e.Cancel = true;
									return;
								}
							}
						}
						else
						{
							// Other targets create no boxes. Box-based sources are imported box by
							// box into the target, and other sources as a whole stock.
							if (fromStockData.DeviceId == (int)DeviceIds.Catseye2 ||
								fromStockData.DeviceId == (int)DeviceIds.CaracalLite)
							{
								// 取り込み元がCaracalの時は、ボックス単位でインポートする

								// 読み込むのはCaracalなので、Caracalのボックスを取得
								var fromBoxList = fromNameCardDatabase.BoxList;
								foreach (var fromBoxData in fromBoxList)
								{
									// ボックスIDを指定して取り込み
									fromNameCardDatabase.BoxId = fromBoxData.BoxId;
									bw.ReportProgress(0, new string[] { String.Format("{0}/{1}を取り込み中", fromStockData.StockName, fromBoxData.Name), String.Empty });
									var result = this.ImportToDatabase(nameCardDatabase, fromNameCardDatabase, bw);
									if (result != ProcessResult.Success)
									{
										e.Cancel = true;
										return;
									}
								}
							}
							else
							{
								bw.ReportProgress(0, new string[] { String.Format("{0}を取り込み中", fromStockData.StockName), String.Empty });
								// 読み込み元のストック単位でインポート
								var result = this.ImportToDatabase(nameCardDatabase, fromNameCardDatabase, bw);
								if (result != ProcessResult.Success)
								{
									e.Cancel = true;
									return;
								}
							}
						}
					}
					// Cancellation is checked only between source stocks, after each one has been
					// fully imported.
					if (bw.CancellationPending)
					{
						e.Cancel = true;
						return;
					}
				}

				// Early returns skip this commit and go straight to the finally, which disposes
				// the target model.
				nameCardDatabase.Commit();
			}
			finally
			{
				if (nameCardDatabase != null) nameCardDatabase.Dispose();
			}
		}

        /// <summary>
        /// ライブラリフォルダを検索し、ストックとなる一覧を取得して返却する
        /// </summary>
        /// <param name="libraryData">ストックを検索するライブラリのフォルダパス</param>
        /// <returns>ストックとなるフォルダ</returns>
        public List<StockManagementData> CollectExistsStock(LibraryManagementData libraryData)
        {
            // Only the library folder's top-level entries are examined. A missing folder makes
            // GetFileSystemEntries throw to the caller.
            var files = Directory.GetFileSystemEntries(libraryData.Path);

            var dataList = new List<StockManagementData>();

            foreach (var file in files)
            {
                var data = this.ConvertToStockData(file);

                if (data != null)
                {
                    data.LibraryId = libraryData.LibraryId;
                    data.Path = libraryData.Path;
                    // Recognised stocks are numbered from 1 in the order the entries are returned.
                    // Unrecognised entries take no number.
                    data.DisplayOrder = dataList.Count + 1;
                    dataList.Add(data);
                }
            }

            return dataList;
        }

        /// <summary>
        /// 指定のファイル or ディレクトリがストックとして不足なくそろっているか判定する
        /// </summary>
        public StockManagementData ConvertToStockData(string item, string stockID = null)
        {
            // Classifies a path as a stock. Directories are matched by marker files, tested in a
            // fixed order where the first match wins. Files are matched by extension. Anything
            // unrecognised, or any exception (which is logged), gives null. stockID is used only
            // for Catseye2 and CaracalLite; other kinds always get a new id.
            try
            {
                if (Directory.Exists(item))
                {
                    var directoryInfo = new DirectoryInfo(item);
                    var children = directoryInfo.GetFileSystemInfos();

                    var passwordFile = Path.Combine(item, "PITREC_password.nc");
                    var bookmarkFile = Path.Combine(item, "bookmark.nc");
                    var mylistFile = Path.Combine(item, "mylist.nc");

                    var curSerialNoFile = Path.Combine(item, "CurSerialNo.txt");

                    var serialNoFiles = Path.Combine(item, "serialNo.dat");

                    var MEQRU2_DAT = Path.Combine(item, "MEQRU.DAT");

                    var cardPic = Path.Combine(item, "CARDPIC");

                    var monocal = Path.Combine(item, "MEQRU2.DAT");

                    // A Monocal directory has all three .nc marker files.
                    if (File.Exists(passwordFile)
                        && File.Exists(bookmarkFile)
                        && File.Exists(mylistFile))
                    {
                        var newItem = new StockManagementData();
                        newItem.StockId = GuidFactory.CreateNewId();
                        newItem.StockName = Path.GetFileName(item);
                        newItem.Path = Path.GetDirectoryName(item);
                        newItem.DeviceId = (int)DeviceIds.Monocal;

                        NameCardDatabaseModel model = null;
                        using (model = NameCardDatabaseModel.Initialize(newItem))
                        {
                            newItem.SerialNumber = model.SerialNumber;
                            newItem.OrgSerialNumber = model.OrgSerialNumber;
                        }

                        return newItem;
                    }

                    else if (File.Exists(curSerialNoFile))
                    {
                        var fileList = Directory.GetFiles(item);

                        // 名刺DB がなければ未初期化のスキップ
                        var hasNC2DB = false;
                        foreach (var file in fileList)
                        {
                            if (file.Contains("_Sets.db"))
                            {
                                hasNC2DB = true;
                                break;
                            }
                        }

                        if (hasNC2DB)
                        {
                            var newItem = new StockManagementData();
                            if (stockID == null)
                            {
                                newItem.StockId = GuidFactory.CreateNewId();
                            }
                            else
                            {
                                newItem.StockId = stockID;
                            }
                            newItem.StockName = Path.GetFileName(item);
                            newItem.Path = Path.GetDirectoryName(item);
                            newItem.DeviceId = (int)DeviceIds.Catseye2;

                            using (var model = NameCardDatabaseModel.Initialize(newItem))
                            {
                                newItem.SerialNumber = model.SerialNumber;
                                newItem.OrgSerialNumber = model.OrgSerialNumber;
                                newItem.NameCardCount = model.NameCardCount;
                            }

                            return newItem;
                        }
                    }
                    else if (File.Exists(serialNoFiles)) // Caracalフォルダの場合は2段階
                    {
                        // A CaracalLite directory keeps its _Sets.db file in a setting subfolder.
                        // If that folder is missing, GetFiles throws and the catch returns null.
                        var fileList = Directory.GetFiles(Path.Combine(item, "setting"));

                        // 名刺DB がなければ未初期化のスキップ
                        var hasNC2DB = false;
                        foreach (var file in fileList)
                        {
                            if (file.Contains("_Sets.db"))
                            {
                                hasNC2DB = true;
                                break;
                            }
                        }

                        if (hasNC2DB)
                        {
                            var newItem = new StockManagementData();
                            if (stockID == null)
                            {
                                newItem.StockId = GuidFactory.CreateNewId();
                            }
                            else
                            {
                                newItem.StockId = stockID;
                            }
							newItem.StockName = Path.GetFileName(item);
                            newItem.Path = Path.GetDirectoryName(item);
                            newItem.DeviceId = (int)DeviceIds.CaracalLite;

                            using (var model = NameCardDatabaseModel.Initialize(newItem))
                            {
                                newItem.SerialNumber = model.SerialNumber;
                                newItem.OrgSerialNumber = model.OrgSerialNumber;
                                newItem.NameCardCount = model.NameCardCount;
                            }

                            return newItem;
                        }
                    }
                    else if (File.Exists(MEQRU2_DAT) && Directory.Exists(cardPic))
                    {

                        var newItem = new StockManagementData();
                        newItem.StockId = GuidFactory.CreateNewId();


                        // GetDirectoryName returns null only for a root such as a drive root. The
                        // stock name is then read as UTF-8 from the 48 bytes at offset 12, with
                        // NULs removed and a fixed default when empty. The root itself becomes
                        // Path.
                        if (Path.GetDirectoryName(item) == null){
                            // MEQUR.DAT読み込んで ファイル名取得


                            byte[] bytes = File.ReadAllBytes(MEQRU2_DAT);

                            // UTF-8に変換して文字列を取得
                            string text = System.Text.Encoding.UTF8.GetString(bytes, 12, 48);
                            text = text.Replace("\0", ""); // 終端文字を削除

                            if (string.IsNullOrEmpty(text))
                            {
                                text = "MQ10";
                            }

                            newItem.StockName = text;
                            newItem.Path = item;


                        }
                        else
                        {
                            newItem.StockName = Path.GetFileName(item);
                            newItem.Path = Path.GetDirectoryName(item);
                        }
                        newItem.DeviceId = (int)DeviceIds.Coyote;

                        using (var model = NameCardDatabaseModel.Initialize(newItem))
                        {
                            newItem.SerialNumber = model.SerialNumber;
                            newItem.OrgSerialNumber = model.OrgSerialNumber;
                        }

                        return newItem;
                    }
                    else if (File.Exists(monocal) && Directory.Exists(cardPic))
                    {
                        // The second Coyote form is detected the same way from the file in monocal
                        // and is marked Version 2. The version matters when importing into an
                        // older Coyote stock.
                        var newItem = new StockManagementData();
                        newItem.StockId = GuidFactory.CreateNewId();
                        newItem.Version = 2;


                        if (Path.GetDirectoryName(item) == null)
                        {
                            // ルートディレクトリの場合はファイルからストック名を取得
                            byte[] bytes = File.ReadAllBytes(monocal);

                            // UTF-8に変換して文字列を取得
                            string text = System.Text.Encoding.UTF8.GetString(bytes, 12, 48);
                            text = text.Replace("\0", ""); // 終端文字を削除

                            if (string.IsNullOrEmpty(text))
                            {
                                text = "MQ10";
                            }

                            newItem.StockName = text;
                            newItem.Path = item;
                        }
                        else
                        {
                            newItem.StockName = Path.GetFileName(item);
                            newItem.Path = Path.GetDirectoryName(item);
                        }
                        newItem.DeviceId = (int)DeviceIds.Coyote;

                        using (var model = NameCardDatabaseModel.Initialize(newItem))
                        {
                            newItem.SerialNumber = model.SerialNumber;
                            newItem.OrgSerialNumber = model.OrgSerialNumber;
                        }

                        return newItem;
                    }
                }
                else
                {
                    // Extensions are compared case-insensitively: .bnc gives Jaguar and .mbnc
                    // gives Ocelot. Any other file is not a stock.
                    if (Path.GetExtension(item).ToLower() == ".bnc")
                    {
                        var newItem = new StockManagementData();
                        newItem.StockId = GuidFactory.CreateNewId();
                        newItem.StockName = Path.GetFileNameWithoutExtension(item);
                        newItem.Path = Path.GetDirectoryName(item);
                        newItem.DeviceId = (int)DeviceIds.Jaguar;

                        using (var model = NameCardDatabaseModel.Initialize(newItem))
                        {
                            newItem.SerialNumber = model.SerialNumber;
                            newItem.OrgSerialNumber = model.OrgSerialNumber;
                        }

                        return newItem;
                    }
                    else if (Path.GetExtension(item).ToLower() == ".mbnc")
                    {
                        var newItem = new StockManagementData();
                        newItem.StockId = GuidFactory.CreateNewId();
                        newItem.StockName = Path.GetFileNameWithoutExtension(item);
                        newItem.Path = Path.GetDirectoryName(item);
                        newItem.DeviceId = (int)DeviceIds.Ocelot;

                        using (var model = NameCardDatabaseModel.Initialize(newItem))
                        {
                            newItem.SerialNumber = model.SerialNumber;
                            newItem.OrgSerialNumber = model.OrgSerialNumber;
                        }

                        return newItem;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);

                return null;
            }

            return null;
        }

        /// <summary>
        /// 指定のストックのストック順序を変更する
        /// </summary>
        /// <param name="stockList">順番を決める対象の一覧</param>
        public ProcessResult UpdateStockOrder(List<StockManagementData> stockList)
        {
            // The list's order becomes the display order, 1 to n. All updates share one
            // transaction and are rolled back together if any write fails.
            try
            {
                var instance = SystemDatabaseModel.Instance;
                instance.Begin();

                try
                {
                    var dispOrder = 1;

                    foreach (var item in stockList)
                    {
                        if (item.DeviceId == (int)DeviceIds.Catseye2 || item.DeviceId == (int)DeviceIds.CaracalLite)
                        {
                            RewriteSerialNumber(item);
                        }

                        item.DisplayOrder = dispOrder;

                        dispOrder++;

                        instance.UpdateStockManagementData(item);
                    }

                    instance.Commit();
                }
                catch
                {
                    instance.Rollback();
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

        /// <summary>
        /// Opens the stock's database and copies its OrgSerialNumber into the record's
        /// SerialNumber. Nothing is saved here; every caller in this class writes the row
        /// afterwards.
        /// </summary>
        public void RewriteSerialNumber(StockManagementData data)
        {
            using (var model = NameCardDatabaseModel.Initialize(data))
            {
                data.SerialNumber = model.OrgSerialNumber;
            }
        }
    }
}
