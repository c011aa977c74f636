/*
 * Base class for undo actions. Subclasses implement Undo and Redo and use these helpers to find
 * their model and to hold data between calls. Data is written as bytes to files under the system
 * temp folder in "DA-1", one new file per save named by GuidFactory.CreateNewId. Each path is
 * added to GlobalArea.TempPathList. The loaders read a file back without removing it, so one
 * action can be undone and redone many times.
 */
using System;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using System.Drawing;
using LansaNo.Briterel.Common.Util;
using System.IO;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model.Undo
{
    /// <summary>
    /// undo処理の基底クラスです
    /// </summary>
    public abstract class UndoActionBase
    {
        /// <summary>
        /// undo時動作を表します
        /// </summary>
        public abstract void Undo();
        /// <summary>
        /// redo時動作を表します
        /// </summary>
        public abstract void Redo();
        /// <summary>
        /// 名刺データベースモデルを取得します
        /// </summary>
        /// <param name="stockOrDeviceData">ストックまたはデバイスのデータ</param>
        /// <param name="boxId">ボックスID</param>
        /// <returns>名刺データベースモデル</returns>
        protected NameCardDatabaseModel GetNameCardDatabaseModel(Object stockOrDeviceData, int boxId)
        {
            // The lookup is handed to UndoManager. The subclasses treat a null result as having
            // nothing to do.
            return UndoManager.GetNameCardDatabaseModel(stockOrDeviceData, boxId);
        }
        /// <summary>
        /// 画像データを一時ファイルに一時保存するのに使用します
        /// </summary>
        /// <param name="image">保存する画像</param>
        /// <returns>保存したパス</returns>
        protected string SaveToTemporaryFile(Image image)
        {
            var path = System.IO.Path.GetTempPath();
            path = System.IO.Path.Combine(path, "DA-1");
            // The "DA-1" folder is created on demand before the first file is written.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            // A new id per save gives each file its own name, so separate actions do not overwrite
            // each other's data.
            path = System.IO.Path.Combine(path, GuidFactory.CreateNewId());
            File.WriteAllBytes(path, image.ToBinary());
            // The path is added only after the write succeeds, so a failed write leaves no list
            // entry.
            GlobalArea.TempPathList.Add(path);
            return path;
        }
        /// <summary>
        /// バイナリデータを一時ファイルに一時保存するのに使用します
        /// </summary>
        /// <param name="bin">保存するバイナリデータ</param>
        /// <returns>保存したパス</returns>
        protected string SaveToTemporaryFile(byte[] bin)
        {
            var path = System.IO.Path.GetTempPath();
            path = System.IO.Path.Combine(path, "DA-1");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            path = System.IO.Path.Combine(path, GuidFactory.CreateNewId());
            File.WriteAllBytes(path, bin);
            GlobalArea.TempPathList.Add(path);
            return path;
        }

        /// <summary>
        /// 画像データを一時ファイルから読み込むのに使用します
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>画像データ</returns>
        protected Image LoadFromTemporaryFile(string path)
        {
            var bin = File.ReadAllBytes(path);
            // The caller owns the returned image and must dispose it, as
            // DeleteNameCardDataUndoAction does in its finally block.
            var image = ImageUtility.FromBinaryNoRotate(bin);
            // 一時ファイル削除はUndoManager.Clear()で一括消去
            return image;
        }

        /// <summary>
        /// This returns the raw bytes that were saved and leaves the file in place, so repeated
        /// undo and redo can read it again.
        /// </summary>
        protected Byte[] LoadBinaryFromTemporaryFile(string path)
        {
            var bin = File.ReadAllBytes(path);
            // 一時ファイル削除はUndoManager.Clear()で一括消去
            return bin;
        }

    }
}
