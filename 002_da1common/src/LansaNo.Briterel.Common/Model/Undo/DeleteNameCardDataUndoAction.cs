/*
 * Lets a card deletion be undone and redone. The constructor saves the card's front image, back
 * image and memo bytes to temporary files. Undo loads them back, attaches the memo to the kept
 * card data and adds the card again through AddNameCardData. Redo deletes the same card data
 * again. Both first move the looked-up model to the recorded box.
 */
using System;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using System.Drawing;

namespace LansaNo.Briterel.Common.Model.Undo
{
    /// <summary>
    /// 削除時のUndo動作の管理を行います
    /// </summary>
    public class DeleteNameCardDataUndoAction : UndoActionBase
    {
        private Object stockOrDeviceData;
        private int boxId;
        private NameCardData deleteData;
        private string frontImagePath;
        private string backImagePath;
        private string freeHandMemoPath;

        /// <summary>
        /// 削除時の動作内容をセットアップします
        /// </summary>
        /// <param name="databaseModel">データベースモデル</param>
        /// <param name="deleteData">削除する名刺情報</param>
        /// <param name="frontImage">名刺の表面画像</param>
        /// <param name="backImage">名刺の裏面画像</param>
        /// <param name="bin">フリーハンドメモ画像</param>
        public DeleteNameCardDataUndoAction(NameCardDatabaseModel databaseModel, NameCardData deleteData, Image frontImage, Image backImage, byte[] bin)
        {
            this.stockOrDeviceData = databaseModel.StockOrDeviceData;
            this.boxId = databaseModel.BoxId;
            this.deleteData = deleteData;
            // Each path stays null when its input is null, and Undo then passes a null image or
            // leaves the memo unset.
            this.frontImagePath = null;
            this.backImagePath = null;
            this.freeHandMemoPath = null;
            if (frontImage != null)
            {
                this.frontImagePath = SaveToTemporaryFile(frontImage);
            }

            if (backImage != null)
            {
                this.backImagePath = SaveToTemporaryFile(backImage);
            }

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
                // Pending work on another box is committed first, and then the model is moved to
                // the recorded box before the card is added or deleted.
                if (nameCardDatabaseModel.BoxId != this.boxId) {
                    nameCardDatabaseModel.Commit();
                    nameCardDatabaseModel.BoxId = this.boxId;
                    nameCardDatabaseModel.Begin();
                }
                // The images are loaded fresh on each Undo, so each call owns and disposes its own
                // copies.
                Image frontImage = null;
                Image backImage = null;
                try
                {
                    if (!string.IsNullOrEmpty(this.frontImagePath))
                    {
                        frontImage = LoadFromTemporaryFile(this.frontImagePath);
                    }

                    if (!string.IsNullOrEmpty(this.backImagePath))
                    {
                        backImage = LoadFromTemporaryFile(this.backImagePath);
                    }

                    if (!string.IsNullOrEmpty(freeHandMemoPath))
                    {
                        var bin = LoadBinaryFromTemporaryFile(freeHandMemoPath);
                        // The memo is set on the kept card data object itself, so that object
                        // carries it on every later Redo and Undo.
                        this.deleteData.FreeHandMemoData = new FreeHandMemoData(bin);
                    }

                    nameCardDatabaseModel.AddNameCardData(this.deleteData, frontImage, backImage);
                }
                finally
                {
                    // The finally block disposes the loaded images even if AddNameCardData throws.
                    if (frontImage != null)
                    {
                        frontImage.Dispose();
                    }
                    if (backImage != null)
                    {
                        backImage.Dispose();
                    }
                }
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
                // Redo deletes the same card data instance that Undo added back.
                nameCardDatabaseModel.DeleteNameCardData(this.deleteData);
            }
        }
    }
}
