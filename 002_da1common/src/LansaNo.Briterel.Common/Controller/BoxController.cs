/*
 * Manages the name-card boxes held in a NameCardDatabaseModel: it creates boxes with unique names
 * within each device's length limit, renames, deletes and reorders them, imports database files
 * into a box, copies or moves a box between models, and edits a box name through a property
 * dialog. Each write runs between the model's Begin and Commit; a failure calls Rollback and
 * rethrows to the public method, which passes the exception to OnException and returns null or
 * ProcessResult.Fail. Long work runs in a ProgressPopup's DoWork handler, which receives an object
 * array and unpacks it in the same order. Several steps set the model's BoxId before calling
 * ImportToDatabase, DeleteBox or EditBoxName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller {
    /// <summary>
    /// Relies on the base class for the owner window and for OnException, which every public method
    /// uses to report a caught exception.
    /// </summary>
    public class BoxController : BaseController {

        #region コンストラクタ

        /// <summary>
        /// The owner is kept by the base class and later used as the parent of popups and to create
        /// the StockController used during import.
        /// </summary>
        public BoxController(IWin32Window owner) : base(owner) {}

        #endregion

        #region public メソッド

        /// <summary>
        /// 指定された名前でボックスを作成する
        /// </summary>
        /// <param name="nameCardModel">対象名刺データベースモデル</param>
        /// <param name="baseName">作成するボックス名</param>
        /// <returns>成功した場合はCatseye2BoxDataが来る。失敗した場合はnull</returns>
        public Catseye2BoxData AddBox(NameCardDatabaseModel nameCardModel, string baseName) {
            // Any exception from the checks, the name search or the insert is caught at the end,
            // reported through OnException and turned into a null result.
            try {
                List<Catseye2BoxData> boxList = nameCardModel.BoxList;
                // The box limit is checked before any name work, so with BoxSaveMaxCount 10 and 10
                // boxes already present, nothing is created and the caller gets null after the
                // warning.
                if (boxList.Count >= nameCardModel.BoxSaveMaxCount) {
                    MessagePopup.WarnBoxCountLimitOver(null);
                    return null;
                }

                // Catseye2とCaracalで文字数の制限が異なるため、制限文字数までトリミング
                if (nameCardModel.DeviceId == DeviceIds.Catseye2) {
                    // Catseye2 counts its limit in characters, so the name is made full-width and
                    // filtered before being cut to 24 characters.
                    baseName = StringUtility.ConvertToFullWidth(baseName);
                    baseName = StringUtility.ConvertToAcceptText(baseName);

                    // The conversions can leave an empty string; it is not cut here, and the loop
                    // below then falls back to the numbered default name.
                    if (!String.IsNullOrEmpty(baseName)) {
                        baseName = StringUtility.Substring(baseName, 0, 24);
                    }
                }else if (nameCardModel.DeviceId == DeviceIds.Catseye3) {
                    // Catseye3 counts its limit in bytes, so the name is first reduced to text
                    // Shift_JIS can hold, then cut to 48 bytes.
                    baseName = StringUtility.ConvertToShiftJISText(baseName);

                    if (!String.IsNullOrEmpty(baseName)) {
                        baseName = StringUtility.SubstringByBytes(baseName, 48);
                    }
                }

                // Tries candidates for i from 1 to BoxSaveMaxCount and stops at the first one no
                // existing box uses; for example, base "営業" with "営業" and "営業(2)" present fails at
                // i=1 and i=2 and picks "営業(3)".
                String name = null;
                for (int i = 1; i <= nameCardModel.BoxSaveMaxCount; i++) {
                    if (String.IsNullOrEmpty(baseName)) {
                        // With no usable base name the candidates are ボックス1, ボックス2 and so on, and
                        // the first unused one is taken.
                        name = "ボックス" + i;
                    } else if (i == 1) {
                        name = baseName;
                    } else {
                        String serialNo = "(" + i + ")";
                        if (nameCardModel.DeviceId == DeviceIds.Catseye2) {
                            int length = baseName.Length + serialNo.Length;
                            // 文字数制限を超える場合はトリミング
                            if (length > 24) {
                                // baseName itself is shortened, so later tries start from the
                                // shorter base: a 23-character base at i=2 gives 26 > 24 and is
                                // cut to 21 characters plus "(2)"; at i=10 the serial "(10)" makes
                                // 25 and it is cut again to 20.
                                baseName = baseName.Substring(0, 24- serialNo.Length);
                            }
                        } else if (nameCardModel.DeviceId == DeviceIds.Catseye3) {
                            // The serial contains only ASCII digits and parentheses, each one byte
                            // in Shift_JIS, so its character count can be added to the base's byte
                            // count.
                            int length = StringUtility.ByteCount(baseName) + serialNo.Length;
                            // 文字数制限を超える場合はトリミング
                            if (length > 48) {
                                baseName = StringUtility.SubstringByBytes(baseName, 48 - serialNo.Length);
                            }
                        }

                        name = baseName + serialNo;
                    }

                    if (nameCardModel.DeviceId == DeviceIds.Catseye2) {
                        // The serial was built from ASCII characters, so a Catseye2 candidate is
                        // converted to full-width again before it is compared with existing names.
                        name = StringUtility.ConvertToFullWidth(name);
                    }

                    // 既に同名のボックスが存在する場合は加算していく
                    bool find = false;
                    // Names are compared with ==, an exact ordinal match, so names differing only
                    // in width or case count as different.
                    foreach (Catseye2BoxData boxData in boxList) {
                        if (boxData.Name == name) {
                            find = true;
                            break;
                        }
                    }

                    if (!find) {
                        break;
                    }
                }

                // The insert gets its own transaction; the returned box is read back by the new id
                // only after the commit.
                nameCardModel.Begin();
                try {
                    int boxId = nameCardModel.AddBox(name);
                    nameCardModel.Commit();
                    Catseye2BoxData newBoxData = nameCardModel.BoxData(boxId);
                    return newBoxData;
                } catch {
                    nameCardModel.Rollback();
                    throw;
                }
            } catch (Exception e) {
                OnException(e);
                return null;
            }
        }

        /// <summary>
        /// ボックス名の編集
        /// </summary>
        /// <param name="boxData">編集対象のボックスデータ</param>
        /// <param name="nameCardDatabaseModel">対象名刺データベースモデル</param>
        /// <param name="afterName">変更後のボックス名</param>
        /// <returns>成功した場合:Success, ユーザがキャンセルした場合:Cancel, 失敗した場合:Fail</returns>
        public ProcessResult EditBoxName(Catseye2BoxData boxData, NameCardDatabaseModel nameCardDatabaseModel, string afterName) {
            // The duplicate check skips the box's own id, so saving a box under its current name
            // is not a duplicate; a real duplicate shows a warning and returns Cancel, which
            // ShowBoxProperty treats as a request to show the dialog again.
            try {
                bool isNameDuplicate = IsBoxNameDuplicate(afterName, nameCardDatabaseModel, boxData.BoxId);
                if (isNameDuplicate) {
                    MessagePopup.WarnBoxNameDuplicated(null);
                    return ProcessResult.Cancel;
                }

                //DBから最新の情報を取ってきて上書きする
                List<Catseye2BoxData> boxList = nameCardDatabaseModel.BoxList;
                // Copies CardCount and ThemeColor from the freshly read BoxList entry with the
                // same id before writing; if no entry matches, nothing is written and Success is
                // still returned.
                foreach (Catseye2BoxData cachedData in boxList) {
                    if (cachedData.BoxId == boxData.BoxId) {
                        boxData.CardCount = cachedData.CardCount;
                        boxData.Current = boxData.Current;
                        boxData.DisplayOrder = boxData.DisplayOrder;
                        boxData.Name = afterName;
                        boxData.ThemeColor = cachedData.ThemeColor;

                        // DB更新
                        nameCardDatabaseModel.Begin();
                        try {
                            nameCardDatabaseModel.UpdateBox(boxData);
                            nameCardDatabaseModel.Commit();
                        } catch {
                            nameCardDatabaseModel.Rollback();
                            throw;
                        }
                        break;
                    }
                }
                return ProcessResult.Success;
            } catch (Exception e) {
                OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// 指定のボックスを削除
        /// </summary>
        /// <param name="boxData">削除対象のボックスデータ</param>
        /// <param name="nameCardDatabaseModel">対象名刺データベースモデル</param>
        /// <param name="confirm">確認ダイアログを出すならtrue、出さないならfalse</param>
        /// <returns>成功した場合:Success, ユーザがキャンセルした場合:Cancel, 失敗した場合:Fail</returns>
        public ProcessResult DeleteBox(Catseye2BoxData boxData, NameCardDatabaseModel nameCardDatabaseModel, bool confirm) {
            // Returns Cancel, not Fail, when the box cannot be removed; MoveBox relies on Cancel
            // meaning nothing was deleted.
            try {
                //1つしかボックスが無かったら削除できない
                if (nameCardDatabaseModel.BoxList.Count <= 1) {
                    return ProcessResult.Cancel;
                }
                // When confirm is false, as in MoveBox, the box is deleted without asking.
                if (confirm && MessagePopup.QuestionConfirmDeleteBox(null) != SDialogResult.OK) {
                    return ProcessResult.Cancel;
                }

                // BackUp_OMR_Box テーブルの挿入処理、削除処理のために
                // nameCardDatabaseModel.BoxId を一時的に変更する
                nameCardDatabaseModel.BoxId = 0;

                // BoxId stays 0 after this method; it is not restored, so code that uses the
                // model's current box afterwards must set BoxId again.
                nameCardDatabaseModel.Begin();
                try {
                    nameCardDatabaseModel.DeleteBox(boxData);
                    nameCardDatabaseModel.Commit();
                } catch {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            } catch (Exception e) {
                OnException(e);
                return ProcessResult.Fail;
            }
        }

        #region 非public メソッド

        //ボックス名の重複をチェック
        private bool IsBoxNameDuplicate(string boxName, NameCardDatabaseModel nameCardDatabaseModel, int ignoreBoxId) {
            // Linear scan returning true at the first other box whose name matches exactly; it
            // returns false for an empty list.
            List<Catseye2BoxData> boxList = nameCardDatabaseModel.BoxList;
            foreach (Catseye2BoxData boxData in boxList) {
                if (boxData.BoxId != ignoreBoxId && boxData.Name == boxName) {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region 表示順の入替

        /// <summary>
        /// ボックスの表示順を更新する
        /// </summary>
        public ProcessResult UpdateBoxOrder(NameCardDatabaseModel nameCardDatabaseModel, List<Catseye2BoxData> boxList) {
            try {
                // DisplayOrder is given from 1 upward in list order, so [C, A, B] is stored as
                // C=1, A=2, B=3.
                int order = 1;
                // All updates share one transaction, so an error in any box rolls back the stored
                // order of every box in the list.
                nameCardDatabaseModel.Begin();
                try {
                    foreach (Catseye2BoxData boxData in boxList) {
                        boxData.DisplayOrder = order;
                        order++;
                        nameCardDatabaseModel.UpdateBox(boxData);
                    }
                    nameCardDatabaseModel.Commit();
                } catch {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            } catch (Exception e) {
                OnException(e);
                return ProcessResult.Fail;
            }
        }

        #endregion

        /// <summary>
        /// ファイルからDBを取り込む
        /// </summary>
        public ProcessResult ImportDatabaseFile(NameCardDatabaseModel nameCardDatabaseModel, Catseye2BoxData toBoxData, List<string[]> pathAndIDList) {
            // Undo recording starts before the dialog and EndRec always runs in the finally block;
            // only an exception triggers CancelRec first.
            UndoManager.BeginRec();
            try {
                using (ProgressPopup progressPopup = new ProgressPopup()) {
                    // The array order (model, target box, path list) must match the index reads in
                    // ImportDatabaseFileInBackground.
                    progressPopup.Argument = new Object[] { nameCardDatabaseModel, toBoxData, pathAndIDList };
                    progressPopup.BackgroundWorker.DoWork += ImportDatabaseFileInBackground;
                    progressPopup.ShowDialog();
                    // Error is checked before Cancelled, so a failed import is reported through
                    // OnException and returns Fail even if cancellation was also requested.
                    if (progressPopup.Error != null) {
                        // The worker's exception is kept as the inner exception of the one thrown
                        // here, which the catch below reports.
                        throw new Exception("", progressPopup.Error);
                    }
                    if (progressPopup.Cancelled) {
                        return ProcessResult.Cancel;
                    }
                    return ProcessResult.Success;
                }
            } catch (Exception e) {
                UndoManager.CancelRec();
                OnException(e);
                return ProcessResult.Fail;
            } finally {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// バックグラウンドでファイルからDBを取り込む
        /// </summary>
        private void ImportDatabaseFileInBackground(Object sender, DoWorkEventArgs e) {
            // Each entry of the path list is a pair whose first element is a file path and whose
            // second is the id passed with it to ConvertToStockData; entries that convert to null
            // are skipped.
            BackgroundWorker progressReporter = sender as BackgroundWorker;
            Object[] arguments = e.Argument as Object[];
            NameCardDatabaseModel dbModel = arguments[0] as NameCardDatabaseModel;
            Catseye2BoxData toBoxData = arguments[1] as Catseye2BoxData;

            List<String[]> pathAndIDList = arguments[2] as List<String[]>;

            StockController controller = new StockController(owner);

            // Each import step commits what is pending and opens a new transaction, so every box
            // (device ids 2 and 5) or every file (other ids) is its own unit; a failure or cancel
            // rolls back only the current unit.
            dbModel.Begin();
            try {
                foreach (String[] pathAndID in pathAndIDList) {
                    StockManagementData stockData = controller.ConvertToStockData(pathAndID[0], pathAndID[1]);
                    if (stockData != null) {
                        if (stockData.DeviceId == 2 || stockData.DeviceId == 5) {
                            // Catseye3の時はGlobalAreaにリストされているデバイスシリアルを優先
                            String serialNumberForCaracal = null;
                            // The map is keyed by file path; when it has no entry the out value
                            // stays null and the serial from the stock data is kept.
                            GlobalArea.Catseye3DeviceSerialNumberMap.TryGetValue(pathAndID[0], out serialNumberForCaracal);
                            if (serialNumberForCaracal != null) {
                                stockData.SerialNumberForCaracal = serialNumberForCaracal;
                            }
                        }

                        // The source model is opened per file and disposed when the using block
                        // ends, including on the early returns below.
                        using (NameCardDatabaseModel subModel = NameCardDatabaseModel.Initialize(stockData)) {
                            if (stockData.DeviceId == 2 || stockData.DeviceId == 5) {
                                // Catseye3 or カラカルフリーハンドの時はボックス毎に別々にインポートを行う
                                // (ボックス単位でロールバックできるようにするため)
                                List<Catseye2BoxData> boxList = subModel.BoxList;
                                foreach (Catseye2BoxData boxData in boxList) {
                                    progressReporter.ReportProgress(0, new String[] { string.Format("{0}/{1}を取り込み中", Path.GetFileName(pathAndID[0]), boxData.Name), String.Empty });
                                    dbModel.Commit();
                                    // Both models get their box id before ImportToDatabase, which
                                    // takes the target model first and the source second, as in
                                    // CopyBoxInBackground.
                                    subModel.BoxId = boxData.BoxId;
                                    dbModel.BoxId = toBoxData.BoxId;
                                    dbModel.Begin();
                                    ProcessResult result = ImportToDatabase(dbModel, subModel, progressReporter);
                                    // A non-success result marks the work cancelled, rolls back
                                    // the box being imported and returns before the final Commit;
                                    // boxes committed earlier stay.
                                    if (result != ProcessResult.Success) {
                                        e.Cancel = true;
                                        dbModel.Rollback();
                                        return;
                                    }
                                }
                            } else {
                                // Catseye2のインポートはファイル単位
                                // (Catseye2はDB内に1ボックスしかなく、ファイルが1つのDB)
                                dbModel.Commit();
                                dbModel.BoxId = toBoxData.BoxId;
                                dbModel.Begin();
                                progressReporter.ReportProgress(0, new String[] { string.Format("{0}を取り込み中", Path.GetFileName(pathAndID[0])), stockData.StockName });
                                ProcessResult result = ImportToDatabase(dbModel, subModel, progressReporter);
                                if (result != ProcessResult.Success) {
                                    e.Cancel = true;
                                    dbModel.Rollback();
                                    return;
                                }
                            }
                        }

                        //ユーザにキャンセルされた時
                        if (progressReporter.CancellationPending) {
                            e.Cancel = true;
                            dbModel.Rollback();
                            return;
                        }
                    }
                }

                // Commits the last unit; earlier units were committed at the start of each step.
                dbModel.Commit();
            } catch {
                // The current unit is rolled back and the exception rethrown, so it leaves the
                // handler.
                dbModel.Rollback();
                throw;
            } finally {
                // FreeHandMemoMoveMode is reset to Unknown on every exit: success, cancel, failure
                // or exception.
                dbModel.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;
            }
        }

        /// <summary>
        /// ボックスをコピーする
        /// </summary>
        public ProcessResult CopyBox(Catseye2BoxData boxData, NameCardDatabaseModel fromDatabaseModel, NameCardDatabaseModel toDatabaseModel) {
            // A null from _CopyBox (source missing, box not created or user cancel) is returned as
            // Fail; only an exception cancels the undo recording.
            UndoManager.BeginRec();
            try {
                Catseye2BoxData newBoxData = _CopyBox(boxData, fromDatabaseModel, toDatabaseModel);
                if (newBoxData == null) {
                    return ProcessResult.Fail;
                }
                return ProcessResult.Success;
            } catch (Exception e) {
                UndoManager.CancelRec();
                OnException(e);
                return ProcessResult.Fail;
            } finally {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// ボックスを移動する
        /// </summary>
        public ProcessResult MoveBox(Catseye2BoxData boxData, NameCardDatabaseModel fromDatabaseModel, NameCardDatabaseModel toDatabaseModel) {
            UndoManager.BeginRec();
            try {
                // Moving within the same root path is refused with a warning and Cancel before
                // anything is copied.
                if (fromDatabaseModel.RootPath == toDatabaseModel.RootPath) {
                    MessagePopup.WarnMoveToSameDir(this.owner);
                    return ProcessResult.Cancel;
                }

                // A move is a copy into the target followed by a delete of the source without
                // asking the user.
                Catseye2BoxData newBoxData = _CopyBox(boxData, fromDatabaseModel, toDatabaseModel);
                if (newBoxData == null) {
                    return ProcessResult.Fail;
                }
                ProcessResult deleteResult = DeleteBox(boxData, fromDatabaseModel, false);
                if (deleteResult != ProcessResult.Success) {
                    // 移動元を削除しなかった（ボックスが1つだけ）ときはコピーを消す。削除に失敗したときは移動元が欠けていることがあるためコピーを残す
                    if (deleteResult == ProcessResult.Cancel) {
                        // Any error from removing the copy is ignored, so the Fail result below is
                        // still returned.
                        try {
                            toDatabaseModel.DeleteBox(newBoxData);
                        } catch { }
                    }
                    // The undo recording is cancelled for both kinds of delete failure before
                    // returning Fail.
                    UndoManager.CancelRec();
                    return ProcessResult.Fail;
                }
                // On success the caller's object is pointed at the new box, so it refers to the
                // copy in the target model.
                boxData.BoxId = newBoxData.BoxId;
                boxData.Name = newBoxData.Name;
                boxData.Current = newBoxData.Current;
                boxData.DisplayOrder = newBoxData.DisplayOrder;
                return ProcessResult.Success;
            } catch (Exception e) {
                UndoManager.CancelRec();
                OnException(e);
                return ProcessResult.Fail;
            } finally {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Checks by id that the source box is still in the source model's BoxList before copying,
        /// and returns null with a warning otherwise.
        /// </summary>
        public Catseye2BoxData _CopyBox(Catseye2BoxData boxData, NameCardDatabaseModel fromDatabaseModel, NameCardDatabaseModel toDatabaseModel) {
            bool find = false;
            foreach (Catseye2BoxData tmpData in fromDatabaseModel.BoxList) {
                if (tmpData.BoxId == boxData.BoxId) {
                    find = true;
                    break;
                }
            }

            if (find == false) {
                MessagePopup.WarnCopySrcFileNotFound(this.owner);
                return null;
            }

            // The array order (box, source, target) must match the index reads in
            // CopyBoxInBackground.
            using (ProgressPopup progressPopup = new ProgressPopup()) {
                progressPopup.BackgroundWorker.DoWork += CopyBoxInBackground;
                progressPopup.Argument = new Object[] {boxData, fromDatabaseModel, toDatabaseModel};
                progressPopup.SummaryMessage = string.Format("{0}をコピー中", boxData.Name);
                progressPopup.ShowDialog(this.owner);
                // A worker error is thrown again with the original as inner exception; the calling
                // method catches and reports it.
                if (progressPopup.Error != null) {
                    throw new Exception("ボックスコピー失敗", progressPopup.Error);
                }
                if (progressPopup.Cancelled) {
                    return null;
                }
                // The handler stores the new box in its result, or null when AddBox returned null.
                return progressPopup.Result as Catseye2BoxData;
            }
        }

        /// <summary>
        /// Runs the copy in three steps: create a uniquely named box in the target, import the
        /// source box's contents into it, then copy its colour and card count.
        /// </summary>
        private void CopyBoxInBackground(Object sender, DoWorkEventArgs e) {
            BackgroundWorker progressReporter = sender as BackgroundWorker;
            Object[] arguments = e.Argument as Object[];
            Catseye2BoxData boxData = arguments[0] as Catseye2BoxData;
            NameCardDatabaseModel fromDatabaseModel = arguments[1] as NameCardDatabaseModel;
            NameCardDatabaseModel toDatabaseModel = arguments[2] as NameCardDatabaseModel;

            // AddBox applies the target device's name rules and may add a "(2)"-style suffix; it
            // catches its own exceptions and returns null, which ends the copy with a null result.
            Catseye2BoxData newBoxData = AddBox(toDatabaseModel, boxData.Name);
            if (newBoxData == null) {
                e.Result = null;
                return;
            }

            // Both models must point at the right boxes before ImportToDatabase, which takes the
            // target model first and the source second.
            fromDatabaseModel.BoxId = boxData.BoxId;
            toDatabaseModel.BoxId = newBoxData.BoxId;
            try {
                ImportToDatabase(toDatabaseModel, fromDatabaseModel, progressReporter);
                if (progressReporter.CancellationPending) {
                    e.Result = null;
                    return;
                }
            } catch {
                // On an exception the new box is removed from the target on a best-effort basis
                // and the original exception is rethrown.
                try {
                    toDatabaseModel.DeleteBox(newBoxData);
                } catch { }
                throw;
            } finally {
                toDatabaseModel.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;
            }
            // ThemeColor and CardCount are copied after the import and written with UpdateBox
            // outside any Begin/Commit pair.
            newBoxData.ThemeColor = boxData.ThemeColor;
            newBoxData.CardCount = boxData.CardCount;
            toDatabaseModel.UpdateBox(newBoxData);
            e.Result = newBoxData;
        }

        #region クイックアクセス表示中のボックスのプロパティを表示する

        /// <summary>
        /// Showing box property.
        /// </summary>
        /// <param name="data">Stock data or device data.</param>
        /// <param name="boxId">Box id.</param>
        public ProcessResult ShowBoxProperty(Object data, int boxId) {
            // Builds a model from stock data or device data; any other type, or a null model, ends
            // with Cancel before a dialog is shown.
            try {
                NameCardDatabaseModel nameCardDatabaseModel;
                // データベース駆動を作る
                if (data is StockManagementData) {
                    nameCardDatabaseModel = NameCardDatabaseModel.Initialize((StockManagementData)data);
                } else if (data is DeviceManagementData) {
                    nameCardDatabaseModel = NameCardDatabaseModel.Initialize((DeviceManagementData)data);
                } else {
                    return ProcessResult.Cancel;
                }

                if (nameCardDatabaseModel == null) {
                    return ProcessResult.Cancel;
                }

                // The model created above is disposed on every path once the dialog work ends.
                try {
                    // ボックスのプロパティポップ
                    using (BoxPropertyPopup boxPropertyPopup = new BoxPropertyPopup(nameCardDatabaseModel, boxId)) {
                        ProcessResult editResult;
                        // The box is read again on each pass so the dialog shows the stored name;
                        // closing without OK, or entering the same name as the model's BoxName,
                        // returns Cancel and nothing is written.
                        do {
                            Catseye2BoxData boxData = nameCardDatabaseModel.BoxData(boxId);
                            boxPropertyPopup.InputBoxName = boxData.Name;

                            DialogResult result = boxPropertyPopup.ShowDialog();
                            if (result != DialogResult.OK) {
                                return ProcessResult.Cancel;
                            }

                            String inputName = boxPropertyPopup.InputBoxName;
                            if (inputName == nameCardDatabaseModel.BoxName) {
                                return ProcessResult.Cancel;
                            }

                            // BoxId is set before EditBoxName, and a Cancel from it (a duplicate
                            // name) shows the dialog again so the user can choose another name.
                            nameCardDatabaseModel.BoxId = boxId;
                            editResult = EditBoxName(boxData, nameCardDatabaseModel, inputName);
                        } while (editResult == ProcessResult.Cancel);
                    }
                } finally {
                    nameCardDatabaseModel.Dispose();
                }

                return ProcessResult.Success;
            } catch (Exception e) {
                OnException(e);
                return ProcessResult.Fail;
            }
        }

        #endregion //#region クイックアクセス表示中のボックスのプロパティを表示する

        #endregion

    }
}
