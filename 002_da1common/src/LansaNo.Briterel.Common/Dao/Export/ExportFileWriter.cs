using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export
{
    /// <summary>
    /// 名刺データをファイルに書き出すクラスの基底です。
    /// </summary>
    public abstract class ExportFileWriter : IDisposable
    {
        /// <summary>
        /// 書き出す名刺データベースのモデル
        /// </summary>
        protected NameCardDatabaseModel nameCardModel;

        /// <summary>
        /// 書き込みストリーム
        /// </summary>
        protected StreamWriter streamWriter;

        /// <summary>
        /// ストリームフラグ
        /// </summary>
        protected bool isOpen = false;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// 書込時のエンコード文字列
        /// </summary>
        private string encodingString;

        /// <summary>
        /// 書き込み中の名刺の行番号（1から）
        /// </summary>
        protected int LineCount { get; private set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="nameCardModel">名刺データベースのモデル</param>
        /// <param name="fileName">書き出すファイル名</param>
        /// <param name="encoding">エンコード文字列</param>
        public ExportFileWriter(NameCardDatabaseModel nameCardModel, string fileName, string encoding)
        {
            this.nameCardModel = nameCardModel;
            this.fileName = fileName;
            this.encodingString = encoding;
        }

        /// <summary>
        /// ヘッダーを書き込みます。
        /// </summary>
        /// <param name="count">名刺の件数</param>
        public abstract void OnWriteHeader(int count);

        /// <summary>
        /// 名刺を1件書き込みます。
        /// </summary>
        /// <param name="data">名刺データ</param>
        public abstract void OnWrite(NameCardData data);

        /// <summary>
        /// 名刺の一覧を書き出します。
        /// </summary>
        /// <param name="list">名刺の一覧</param>
        public void Write(List<NameCardData> list)
        {
            Open(FileMode.Create);
            OnWriteHeader(list.Count);
            foreach (NameCardData data in list)
            {
                LineCount++;
                data.Number = LineCount;
                OnWrite(data);
            }
            Flush();
        }

        /// <summary>
        /// 名刺の画像を書き出すファイルと同じ名前のフォルダに保存し、そのパスを名刺データに設定します。
        /// </summary>
        /// <param name="data">名刺データ</param>
        protected void WriteImage(NameCardData data)
        {
            string folderPath = Path.ChangeExtension(fileName, null);
            Directory.CreateDirectory(folderPath);
            string baseName = Path.Combine(folderPath, LineCount.ToString("00000"));

            data.ExportFrontImagePath = SaveImage(nameCardModel.GetFrontImage(data), baseName + "_front.jpg");
            if (data.HasBackImage)
            {
                data.ExportBackImagePath = SaveImage(nameCardModel.GetBackImage(data), baseName + "_back.jpg");
            }
            if (data.HasFreeHandMemo && nameCardModel.IsSupportFreeHandMemo)
            {
                data.ExportFreeHandMemoImagePath = SaveImage(nameCardModel.GetFreeHandMemoImage(data), baseName + "_memo.jpg");
            }
        }

        /// <summary>
        /// 画像をJPEGで保存します（画像がなければ保存しません）。
        /// </summary>
        /// <returns>保存したパス（画像がなければ空）</returns>
        private static string SaveImage(System.Drawing.Image image, string path)
        {
            if (image == null)
            {
                return string.Empty;
            }
            using (image)
            {
                image.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// ファイルを開きます。
        /// </summary>
        protected virtual void Open(FileMode fileMode)
        {
            if (isOpen) return;

            streamWriter = new StreamWriter(new FileStream(fileName, fileMode, FileAccess.Write), Encoding.GetEncoding(encodingString));
            isOpen = true;
        }

        /// <summary>
        /// 書き込みを反映します。
        /// </summary>
        public virtual void Flush()
        {
            if (streamWriter != null)
            {
                streamWriter.Flush();
            }
        }

        /// <summary>
        /// ファイルを閉じます。
        /// </summary>
        protected virtual void Close()
        {
            if (streamWriter != null)
            {
                streamWriter.Close();
                streamWriter = null;
            }
            isOpen = false;
        }

        public virtual void Dispose()
        {
            Close();
        }
    }
}
