/*
 * Records groups of reversible edits to name-card databases and replays them backward or forward,
 * keeping at most 90 groups. Callers bracket an operation with BeginRec and EndRec, and every
 * action added in between goes into one group; EndRec pushes that group onto the history after
 * cutting off any redo branch. Undo and Redo set a working flag and run one group's actions, which
 * ask for database models by source data and box id. Models handed out by GetNameCardDatabaseModel
 * during a run are cached with an open transaction, then all committed, or all rolled back on
 * failure. Models other than the main form's current one are then disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Model.NameCard;
using System.IO;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Coyote;

namespace LansaNo.Briterel.Common.Model.Undo {
    public static class UndoManager {
        /// <summary>
        /// Cap on stored groups; EndRec drops the oldest groups once the history reaches this
        /// count.
        /// </summary>
        public const int MaxOperationHistory = 90;

        /// <summary>
        /// Each inner list is one undoable group in recording order. currentID indexes the group
        /// Undo reverses next, and any groups after it are the ones Redo can reapply.
        /// </summary>
        private static List<List<UndoActionBase>> undoActionListList = new List<List<UndoActionBase>>();
        /// <summary>
        /// -1 means nothing to undo. Example: with 3 groups and currentID 2, two Undo calls leave
        /// currentID 0, so CanUndo is true and CanRedo is true because 1 &lt; 3.
        /// </summary>
        private static int currentID = -1;
        /// <summary>
        /// Group being recorded; it is set to null when EndRec stores it or CancelRec discards it.
        /// </summary>
        private static List<UndoActionBase> tmpList;
        /// <summary>
        /// Nesting depth of BeginRec calls; only the outermost EndRec finishes a group.
        /// </summary>
        private static int recCount = 0;
        /// <summary>
        /// True only while Undo or Redo runs. It stops AddUndoAction from recording the edits that
        /// replay causes, and it enables GetNameCardDatabaseModel.
        /// </summary>
        private static bool isWorking = false;
        /// <summary>
        /// Models opened during one Undo or Redo, keyed as UniqueId_boxId; cleared at the end of
        /// every run.
        /// </summary>
        private static Dictionary<string, NameCardDatabaseModel> databaseModelMap = new Dictionary<string, NameCardDatabaseModel>();

        public static bool IsRecording {
            get {
                if (recCount <= 0) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }

        /// <summary>
        /// Only the outermost call starts a new list, so actions from nested operations join the
        /// enclosing group.
        /// </summary>
        public static void BeginRec() {
            if (recCount <= 0) {
                tmpList = new List<UndoActionBase>();
                recCount = 1;
            }
            else {
                recCount++;
            }
        }

        /// <summary>
        /// Actions are dropped when no recording is open or while a replay is running.
        /// </summary>
        public static void AddUndoAction(UndoActionBase undoAction) {
            if (recCount > 0 && !isWorking) {
                tmpList.Add(undoAction);
            }
        }

        /// <summary>
        /// Each call lowers the depth; the group is stored only when the depth reaches zero, and an
        /// empty group is discarded rather than kept as a no-op undo step.
        /// </summary>
        public static void EndRec() {
            recCount--;
            if (recCount > 0) {
                return;
            }
            if (tmpList == null || tmpList.Count == 0) {
                return;
            }
            // Recording after some undos discards the redo branch. Example: with 5 groups and
            // currentID 2, groups 4 and 3 are removed.
            while (currentID + 1 < undoActionListList.Count) {
                undoActionListList.RemoveAt(undoActionListList.Count - 1);
            }
            // Drops the oldest groups and lowers currentID so it still points at the same group.
            // Example: with 90 groups and currentID 89, index 0 is removed and currentID becomes
            // 88; after the add, the count is 90 and currentID is 89.
            while(undoActionListList.Count >= MaxOperationHistory) {
                undoActionListList.RemoveAt(0);
                currentID--;
            }
            undoActionListList.Add(tmpList);
            tmpList = null;
            currentID = undoActionListList.Count - 1;
        }

        /// <summary>
        /// Resets the depth to zero at once, whatever the nesting, and throws away the partial
        /// group.
        /// </summary>
        public static void CancelRec() {
            tmpList = null;
            recCount = 0;
        }

        public static void Undo() {
            if (!CanUndo) {
                return;
            }
            isWorking = true;
            try {
                List<UndoActionBase> undoActionList = undoActionListList[currentID];
                // Actions run in reverse so later edits are undone before the earlier ones they
                // were made on top of.
                for (int i = undoActionList.Count - 1; i >= 0; i--) {
                    UndoActionBase undoAction = undoActionList[i];
                    undoAction.Undo();
                }
                // Commits every model the actions opened. The main form's current model is left
                // open because it stays in use.
                foreach (NameCardDatabaseModel model in databaseModelMap.Values) {
                    model.Commit();
                    if (model != MainForm.Instance.CurrentNameCardDatabaseModel) {
                        model.Dispose();
                    }
                }
                // The pointer moves only after every action and commit succeeded; if anything
                // throws, currentID is unchanged and the same group stays undoable.
                currentID--;
            }
            catch {
                // On any failure every opened model is rolled back and disposed the same way, and
                // the exception is rethrown to the caller.
                foreach (NameCardDatabaseModel model in databaseModelMap.Values) {
                    model.Rollback();
                    if (model != MainForm.Instance.CurrentNameCardDatabaseModel) {
                        model.Dispose();
                    }
                }
                throw;
            }
            finally {
                // Runs on success and failure alike, so the next replay starts with no cached
                // models and recording is possible again.
                databaseModelMap.Clear();
                isWorking = false;
            }
        }

        public static void Redo() {
            if (!CanRedo) {
                return;
            }
            isWorking = true;
            try {
                List<UndoActionBase> undoActionList = undoActionListList[currentID + 1];
                // Redo reapplies the group in its original recording order.
                for (int i = 0; i < undoActionList.Count; i++) {
                    UndoActionBase undoAction = undoActionList[i];
                    undoAction.Redo();
                }
                foreach (NameCardDatabaseModel model in databaseModelMap.Values) {
                    model.Commit();
                    if (model != MainForm.Instance.CurrentNameCardDatabaseModel) {
                        model.Dispose();
                    }
                }
                // Advances only after success, mirroring Undo.
                currentID++;
            }
            catch {
                foreach (NameCardDatabaseModel model in databaseModelMap.Values) {
                    model.Rollback();
                    if (model != MainForm.Instance.CurrentNameCardDatabaseModel) {
                        model.Dispose();
                    }
                }
                throw;
            }
            finally {
                databaseModelMap.Clear();
                isWorking = false;
            }
        }

        /// <summary>
        /// True whenever currentID points at a stored group.
        /// </summary>
        public static bool CanUndo {
            get {
                if (currentID >= 0) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when a group exists after currentID, that is, after at least one Undo with no new
        /// group recorded since.
        /// </summary>
        public static bool CanRedo {
            get {
                if (currentID + 1 < undoActionListList.Count) {
                    return true;
                }
                return false;
            }
        }

        public static bool IsWorking {
            get {
                return isWorking;
            }
        }

        /// <summary>
        /// Returns null outside a replay. The first request for a key begins a transaction and
        /// caches the model. A later request for the same key disposes the freshly created model,
        /// unless it is the main form's current one, and returns the cached one. Example: UniqueId
        /// "A" with boxId 3 gives key "A_3".
        /// </summary>
        public static NameCardDatabaseModel GetNameCardDatabaseModel(object stockOrDeviceData, int boxId) {
            if (!isWorking) {
                return null;
            }
            NameCardDatabaseModel databaseModel = CreateNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (databaseModel == null) {
                return null;
            }
            string key = string.Format("{0}_{1}", databaseModel.UniqueId, boxId);
            if (!databaseModelMap.ContainsKey(key)) {
                databaseModelMap.Add(key, databaseModel);
                databaseModel.Begin();
            }
            else if(databaseModel != MainForm.Instance.CurrentNameCardDatabaseModel) {
                databaseModel.Dispose();
            }

            return databaseModelMap[key];
        }

        /// <summary>
        /// Anything that is not StockManagementData is cast to DeviceManagementData, so another
        /// type raises InvalidCastException.
        /// </summary>
        private static NameCardDatabaseModel CreateNameCardDatabaseModel(object stockOrDeviceData, int boxId) {
            NameCardDatabaseModel databaseModel = null;
            if (stockOrDeviceData is StockManagementData) {
                databaseModel = NameCardDatabaseModel.Initialize((StockManagementData)stockOrDeviceData);
            }
            else {
                databaseModel = NameCardDatabaseModel.Initialize((DeviceManagementData)stockOrDeviceData);
            }
            // When RootPath is neither an existing file nor a directory, the model is disposed and
            // null is returned; the action then does nothing.
            if (!File.Exists(databaseModel.RootPath) && !Directory.Exists(databaseModel.RootPath)) {
                databaseModel.Dispose();
                return null;
            }
            // If the source matches the model the main form holds, that instance is returned, so
            // replayed edits go through the object the UI uses.
            if (MainForm.Instance.CurrentNameCardDatabaseModel != null && databaseModel.UniqueId == MainForm.Instance.CurrentNameCardDatabaseModel.UniqueId) {
                databaseModel.Dispose();
                return MainForm.Instance.CurrentNameCardDatabaseModel;
            }
            // A boxId of 0 or less leaves the model's own BoxId unchanged.
            if (boxId > 0) {
                databaseModel.BoxId = boxId;
            }
            return databaseModel;
        }
    }

    /// <summary>
    /// 名刺データ編集取り消しのための情報を保持しておくクラスです。
    /// </summary>
    public class EditNameCardDataUndoAction : UndoActionBase {
        /// <summary>
        /// Keeps the source data and box id rather than the model, so a model can be obtained again
        /// at replay time.
        /// </summary>
        private object stockOrDeviceData;
        private int boxId;
        private NameCardData beforeData;
        private NameCardData afterData;

        public EditNameCardDataUndoAction(NameCardDatabaseModel databaseModel, NameCardData beforeData, NameCardData afterData) {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.beforeData = beforeData;
            this.afterData = afterData;
        }

        public override void Undo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            // A null model means the source is unavailable or no replay is running; the step is
            // then skipped silently.
            if (model != null) {
                // A shared model can be on a different box. Pending work is committed, the box is
                // switched, and a new transaction begins before the edit; every action below
                // repeats this step.
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                // A clone is passed, so the stored snapshot is never the object handed to the
                // model and stays reusable for repeated undo and redo.
                model.EditNameCardData(beforeData.Clone() as NameCardData);
            }
        }

        public override void Redo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                model.EditNameCardData(afterData.Clone() as NameCardData);
            }
        }
    }
    
    /// <summary>
    /// 名刺データ追加取り消しのための情報を保持しておくクラスです。
    /// </summary>
    public class AddNameCardDataUndoAction : UndoActionBase {
        private object stockOrDeviceData;
        private int boxId;
        private NameCardData beforeData;
        private NameCardData afterData;
        private string frontImagePath;
        private string backImagePath;
        private CoyoteImportMethodData importMethod;

        /// <summary>
        /// Images are written out via SaveToTemporaryFile and only the returned paths are kept; a
        /// null image leaves its path null.
        /// </summary>
        public AddNameCardDataUndoAction(NameCardDatabaseModel databaseModel, NameCardData beforeData, NameCardData afterData, Image frontImage, Image backImage) {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.beforeData = beforeData;
            this.afterData = afterData;
            frontImagePath = null;
            backImagePath = null;
            if (frontImage != null) {
                frontImagePath = SaveToTemporaryFile(frontImage);
            }
            if (backImage != null) {
                backImagePath = SaveToTemporaryFile(backImage);
            }
            // The import method is captured at recording time and reapplied on Redo only when it
            // is not null.
            importMethod = databaseModel.ImportMethodData;
        }

        public override void Undo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                // Undoing an add deletes afterData, the record as it was added.
                model.DeleteNameCardData(afterData);
            }
        }

        public override void Redo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                if (importMethod != null) {
                    model.ImportMethodData = importMethod;
                }
                // Each Redo adds a fresh clone of beforeData and stores it as afterData, so the
                // next Undo deletes the instance that was just re-added.
                afterData = beforeData.Clone() as NameCardData;
                Image frontImage = null;
                Image backImage = null;
                // Loaded images are disposed in finally whether the add succeeds or throws.
                try {
                    if (!string.IsNullOrEmpty(frontImagePath)) {
                        frontImage = LoadFromTemporaryFile(frontImagePath);
                    }
                    if (!string.IsNullOrEmpty(backImagePath)) {
                        backImage = LoadFromTemporaryFile(backImagePath);
                    }
                    model.AddNameCardData(afterData, frontImage, backImage);
                }
                finally {
                    if (frontImage != null) {
                        frontImage.Dispose();
                    }
                    if (backImage != null) {
                        backImage.Dispose();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 名刺裏面画像削除取り消しのための情報を保持しておくクラスです。
    /// </summary>
    public class DeleteBackImageUndoAction : UndoActionBase {
        /// <summary>
        /// Undo puts the saved back image back through ChangeBackImage, and Redo deletes it again.
        /// With no saved path, Undo passes a null image.
        /// </summary>
        private object stockOrDeviceData;
        private int boxId;
        private NameCardData deleteData;
        private string backImagePath;

        public DeleteBackImageUndoAction(NameCardDatabaseModel databaseModel, NameCardData deleteData, Image backImage) {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.deleteData = deleteData;
            if (backImage != null) {
                backImagePath = SaveToTemporaryFile(backImage);
            }
        }

        public override void Undo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                Image backImage = null;
                try {
                    if (!string.IsNullOrEmpty(backImagePath)) {
                        backImage = LoadFromTemporaryFile(backImagePath);
                    }
                    model.ChangeBackImage(deleteData, backImage);
                }
                finally {
                    if (backImage != null) {
                        backImage.Dispose();
                    }
                }
            }
        }

        public override void Redo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                model.DeleteBackImage(deleteData);
            }
        }
    }

    /// <summary>
    /// 名刺裏面画像変更取り消しのための情報を保持しておくクラスです。
    /// </summary>
    public class ChangeBackImageUndoAction : UndoActionBase {
        /// <summary>
        /// Either image may be absent; a null path makes the corresponding replay pass a null image
        /// to ChangeBackImage.
        /// </summary>
        private object stockOrDeviceData;
        private int boxId;
        private NameCardData nameCardData;
        private string beforeImagePath;
        private string afterImagePath;

        public ChangeBackImageUndoAction(NameCardDatabaseModel databaseModel, NameCardData nameCardData, Image beforeImage, Image afterImage) {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.nameCardData = nameCardData;
            beforeImagePath = null;
            afterImagePath = null;
            if (beforeImage != null) {
                beforeImagePath = SaveToTemporaryFile(beforeImage);
            }
            if (afterImage != null) {
                afterImagePath = SaveToTemporaryFile(afterImage);
            }
        }

        public override void Undo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                Image beforeImage = null;
                try {
                    // An empty or null path skips loading, so the card's back image is set to
                    // null.
                    if (!string.IsNullOrEmpty(beforeImagePath)) {
                        beforeImage = LoadFromTemporaryFile(beforeImagePath);
                    }
                    model.ChangeBackImage(nameCardData, beforeImage);
                }
                finally {
                    if (beforeImage != null) {
                        beforeImage.Dispose();
                    }
                }
            }
        }

        public override void Redo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                Image afterImage = null;
                try {
                    if (!string.IsNullOrEmpty(afterImagePath)) {
                        afterImage = LoadFromTemporaryFile(afterImagePath);
                    }
                    model.ChangeBackImage(nameCardData, afterImage);
                }
                finally {
                    if (afterImage != null) {
                        afterImage.Dispose();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 名刺表面画像変更取り消しのための情報を保持しておくクラスです。
    /// </summary>
    public class ChangeFrontImageUndoAction : UndoActionBase {
        /// <summary>
        /// Same scheme as the back-image change, applied through ChangeFrontImage.
        /// </summary>
        private object stockOrDeviceData;
        private int boxId;
        private NameCardData nameCardData;
        private string beforeImagePath;
        private string afterImagePath;

        public ChangeFrontImageUndoAction(NameCardDatabaseModel databaseModel, NameCardData nameCardData, Image beforeImage, Image afterImage) {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.nameCardData = nameCardData;
            beforeImagePath = null;
            afterImagePath = null;
            if (beforeImage != null) {
                beforeImagePath = SaveToTemporaryFile(beforeImage);
            }
            if (afterImage != null) {
                afterImagePath = SaveToTemporaryFile(afterImage);
            }
        }

        public override void Undo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if(model.BoxId!= boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                Image beforeImage = null;
                try {
                    if (!string.IsNullOrEmpty(beforeImagePath)) {
                        beforeImage = LoadFromTemporaryFile(beforeImagePath);
                    }
                    model.ChangeFrontImage(nameCardData, beforeImage);
                }
                finally {
                    // The temporary image is disposed after the model call, even when that call
                    // throws.
                    if (beforeImage != null) {
                        beforeImage.Dispose();
                    }
                }
            }
        }

        public override void Redo() {
            NameCardDatabaseModel model = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (model != null) {
                if (model.BoxId != boxId) {
                    model.Commit();
                    model.BoxId = boxId;
                    model.Begin();
                }
                Image afterImage = null;
                try {
                    // With no after image recorded, Redo passes null to ChangeFrontImage.
                    if (!string.IsNullOrEmpty(afterImagePath)) {
                        afterImage = LoadFromTemporaryFile(afterImagePath);
                    }
                    model.ChangeFrontImage(nameCardData, afterImage);
                }
                finally {
                    if (afterImage != null) {
                        afterImage.Dispose();
                    }
                }
            }
        }
    }
}
