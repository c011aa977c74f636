/*
 * Lets a free-hand memo deletion be undone and redone. The constructor saves the deleted memo
 * bytes to a temporary file. Undo writes them back to the card through ChangeFreeHandMemo, and
 * Redo removes them again through DeleteFreeHandMemo. Both first look up the model and switch it
 * to the recorded box.
 */
using System;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Model.Undo
{
    /// <summary>
    /// フリーハンドメモ削除によるUndoの動作内容を管理します
    /// </summary>
    public class DeleteFreeHandMemoUndoAction : UndoActionBase
    {
        private Object stockOrDeviceData;
        private int boxId;
        private NameCardData deleteData;
        /// <summary>
        /// This is null when no memo bytes were given; Undo then passes a null memo.
        /// </summary>
        private string freeHandMemoPath;

        /// <summary>
        /// 削除時の動作内容をセットアップします
        /// </summary>
        /// <param name="databaseModel">データベースモデル</param>
        /// <param name="deleteData">削除する名刺情報</param>
        /// <param name="bin">フリーハンドメモ情報</param>
        public DeleteFreeHandMemoUndoAction(NameCardDatabaseModel databaseModel, NameCardData deleteData, byte[] bin)
        {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.deleteData = deleteData;
            if (bin != null)
            {
                this.freeHandMemoPath = SaveToTemporaryFile(bin);
            }
        }

        /// <summary>
        /// undo時の挙動を表します
        /// </summary>
        public override void Undo()
        {
            var nameCardDatabaseModel = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (nameCardDatabaseModel != null)
            {
                // Pending work on another box is committed before BoxId changes, and a new unit of
                // work is begun on the recorded box.
                if (nameCardDatabaseModel.BoxId != this.boxId) {
                    nameCardDatabaseModel.Commit();
                    nameCardDatabaseModel.BoxId = this.boxId;
                    nameCardDatabaseModel.Begin();
                }
                Byte[] image = null;
                if (!string.IsNullOrEmpty(this.freeHandMemoPath))
                {
                    image = LoadBinaryFromTemporaryFile(this.freeHandMemoPath);
                }
                // The memo is restored through the change path on the card that is still there,
                // not by adding a card back.
                nameCardDatabaseModel.ChangeFreeHandMemo(this.deleteData, image);
            }
        }

        /// <summary>
        /// redo時の挙動を表します
        /// </summary>
        public override void Redo()
        {
            var nameCardDatabaseModel = GetNameCardDatabaseModel(stockOrDeviceData, boxId);
            if (nameCardDatabaseModel != null)
            {
                if (nameCardDatabaseModel.BoxId != this.boxId) {
                    nameCardDatabaseModel.Commit();
                    nameCardDatabaseModel.BoxId = this.boxId;
                    nameCardDatabaseModel.Begin();
                }
                // Redo deletes the memo of the same card instance that was recorded when the
                // action was built.
                nameCardDatabaseModel.DeleteFreeHandMemo(this.deleteData);
            }
        }
    }
}
