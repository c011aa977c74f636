/*
 * Records one free-hand memo change so that it can be reversed and applied again. The constructor
 * saves the memo bytes from before and after the change to temporary files. Undo writes the before
 * bytes back and Redo writes the after bytes, both through ChangeFreeHandMemo on a model looked up
 * again by the recorded stock-or-device data and box id. A missing memo on either side is kept as
 * a null path and applied as null.
 */
using System;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Model.Undo
{
    /// <summary>
    /// フリーハンドメモ変更履歴を管理します
    /// </summary>
    public class ChangeFreeHandMemoUndoAction : UndoActionBase
    {
        /// <summary>
        /// The action keeps the lookup data, not the model, so Undo and Redo can ask the base class
        /// for the current model.
        /// </summary>
        private Object stockOrDeviceData;
        private int boxId;
        private NameCardData nameCardData;
        /// <summary>
        /// This is null when the memo before the change was null, and afterImagePath likewise for
        /// the memo after it.
        /// </summary>
        private string beforeImagePath;
        private string afterImagePath;

        /// <summary>
        /// フリーハンドメモ変更時の動作内容をセットアップします
        /// </summary>
        /// <param name="databaseModel">データベースモデル</param>
        /// <param name="nameCardData">対象の名刺情報</param>
        /// <param name="beforeBin">変更前のフリーハンドメモ</param>
        /// <param name="afterBin">変更後のフリーハンドメモ</param>
        public ChangeFreeHandMemoUndoAction(NameCardDatabaseModel databaseModel, NameCardData nameCardData, Byte[] beforeBin, Byte[] afterBin)
        {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.nameCardData       = nameCardData;
            this.beforeImagePath    = null;
            this.afterImagePath     = null;
            if (beforeBin != null)
            {
                this.beforeImagePath = SaveToTemporaryFile(beforeBin);
            }

            if (afterBin != null)
            {
                this.afterImagePath = SaveToTemporaryFile(afterBin);
            }
        }

        /// <summary>
        /// undo時動作を表します
        /// </summary>
        public override void Undo()
        {
            // When no model is found for the recorded data, Undo does nothing.
            var nameCardDatabaseModel = GetNameCardDatabaseModel(stockOrDeviceData, this.boxId);
            if (nameCardDatabaseModel != null)
            {
                // When the model now points at another box, its current work is committed, the
                // model is switched to the recorded box and a new unit of work begins. This makes
                // the memo change land in the box where it was made.
                if (nameCardDatabaseModel.BoxId != this.boxId) {
                    nameCardDatabaseModel.Commit();
                    nameCardDatabaseModel.BoxId = this.boxId;
                    nameCardDatabaseModel.Begin();
                }
                Byte[] beforeImage = null;
                if (!string.IsNullOrEmpty(this.beforeImagePath))
                {
                    beforeImage = LoadBinaryFromTemporaryFile(this.beforeImagePath);
                }

                // beforeImage stays null when there was no memo before the change, so the memo is
                // cleared.
                nameCardDatabaseModel.ChangeFreeHandMemo(this.nameCardData, beforeImage);
            }
        }

        /// <summary>
        /// redo時動作を表します
        /// </summary>
        public override void Redo()
        {
            var nameCardDatabaseModel = GetNameCardDatabaseModel(stockOrDeviceData, this.boxId);
            if (nameCardDatabaseModel != null)
            {
                // This is the same box switch as in Undo, done before the after bytes are applied.
                if (nameCardDatabaseModel.BoxId != this.boxId) {
                    nameCardDatabaseModel.Commit();
                    nameCardDatabaseModel.BoxId = this.boxId;
                    nameCardDatabaseModel.Begin();
                }
                Byte[] afterImage = null;
                if (!string.IsNullOrEmpty(this.afterImagePath))
                {
                    afterImage = LoadBinaryFromTemporaryFile(this.afterImagePath);
                }

                // The temporary file is read on each call, so undo and redo can alternate any
                // number of times.
                nameCardDatabaseModel.ChangeFreeHandMemo(this.nameCardData, afterImage);
            }
        }
    }
}
