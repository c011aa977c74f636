/*
 * Finds free names for existing files and folders, and lists the numbered image sets in a capture
 * folder. Rename moves an existing file or directory to the first free sibling name, which
 * GetRenameFilePath builds by putting (2), (3) and so on before the extension. The two list
 * methods first count the OCR files that match a serial number and box id. They then probe
 * sequence numbers 0000 to 9999 and add an entry only when every file of a set exists. They stop
 * once the list holds as many entries as OCR files were counted. Every check reads the file system
 * at call time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;

namespace LansaNo.Briterel.Common.Util
{
	/// <summary>
	/// ファイル名・パスに関するユーティリティー
	/// </summary>
	public static class FileNameUtil
	{
        /// <summary>
        /// 改名(名前が被っていたら最適な名前に改名する)
        /// </summary>
        /// <param name="path">パス</param>
        public static void Rename(string path)
        {
            //ファイルの場合
            if (System.IO.File.Exists(path))
            {
                // The path exists at this point, so GetRenameFilePath returns a numbered sibling
                // such as report(2).txt and the file is moved there, freeing the original name.
                string renameFilePath = FileNameUtil.GetRenameFilePath(path);
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
                fileInfo.MoveTo(renameFilePath);
                return;
            }

            //ディレクトリの場合
            if (Directory.Exists(path))
            {
                // Directories get the same treatment; GetExtension treats the text after the last
                // dot as an extension, so a folder named v1.2 becomes v1(2).2, while a folder
                // named data becomes data(2).
                string renameFilePath = FileNameUtil.GetRenameFilePath(path);
                DirectoryInfo dir = new DirectoryInfo(path);
                dir.MoveTo(renameFilePath);
                return;
            }
        }

        /// <summary>
        /// 改名後のパスを取得(被っていたら、最適な名前のパスを返す)
        /// </summary>
        /// <param name="path">対象のパス</param>
        /// <returns>改名後のパス</returns>
        public static string GetRenameFilePath(string path)
        {
            string renamePath = "";

            //存在しないパスだった場合は、そのままパスを返す
            if (!System.IO.File.Exists(path) && !System.IO.Directory.Exists(path))
            {
                return path;
            }

            // Numbers start at 2 and stop before 10000, so at most 9998 candidates are tried; if
            // every one is taken, the loop ends and an Exception with no message is thrown.
            for (int i = 2; i < 10000; i++)
            {
                // Example: C:\in\scan.jpg gives scan(2).jpg, then scan(3).jpg. Only the last
                // extension follows the number, so a.tar.gz becomes a.tar(2).gz.
                renamePath = string.Format("{0}({1}){2}", System.IO.Path.GetFileNameWithoutExtension(path), i, System.IO.Path.GetExtension(path));
                renamePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), renamePath);

                //対象パスが存在していない場合は、対象パスを返す
                if (!System.IO.File.Exists(renamePath) && !System.IO.Directory.Exists(renamePath))
                {
	                // Both File and Directory are checked, so a name taken by either kind of entry
	                // counts as used and the next number is tried.
	                return renamePath;
                }
            }
            //一応例外を返す
            throw new System.Exception();
        }

        /// <summary>
        /// Catseye2の連続取り込み画像のリストを取得します
        /// </summary>
        /// <param name="folderName">連続取り込み画像のフォルダ名</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックス番号</param>
        /// <returns>Catseye2の連続取り込み画像のリスト</returns>
        public static List<Catseye2ContinueImageData> GetContinueImageList(string folderName, string serialNumber, int boxId)
        {
            // The result is never null: a missing folder or a folder with no matching OCR file
            // gives an empty list.
            List<Catseye2ContinueImageData> retList = new List<Catseye2ContinueImageData>();

            //フォルダが見つからない場合は、空リストのまま返す
            if (!System.IO.Directory.Exists(folderName))
            {
                return retList;
            }

            //対象のフォルダ内のocrファイルを検索
            string[] ocrList = System.IO.Directory.GetFiles(folderName, string.Format("{0}_{1}_*_ocr.dt", serialNumber, boxId));

            //該当するファイルが無い場合とりあえず空リストのまま返す
            if (ocrList.Length <= 0)
            {
                return retList;
            }

            //ファイル番号が0から10000なので、ファイルを検索して見つかったら追加
            for (int i = 0; i < 10000; i++)
            {
                //データのパスを設定
                string basePath = System.IO.Path.Combine(folderName, string.Format("{0}_{1}_{2,0:D4}",serialNumber, boxId, i));
                // The sequence number is padded to four digits by D4. For serial S1, box 3 and i =
                // 7 the base is S1_3_0007, and the set needs S1_3_0007_img.jpeg,
                // S1_3_0007_1th.jpeg, S1_3_0007_6th.jpeg and S1_3_0007_ocr.dt.
                string imagePath = basePath + "_img.jpeg";
                string thum1Path = basePath + "_1th.jpeg";
                string thum6Path = basePath + "_6th.jpeg";
                string ocrPath = basePath + "_ocr.dt";

                //画像、サムネイル、ocrデータが揃っていれば、追加
                if (System.IO.File.Exists(imagePath) && System.IO.File.Exists(thum1Path) && System.IO.File.Exists(thum6Path) && System.IO.File.Exists(ocrPath))
                {
                    // A set that lacks any of its four files is skipped without notice. The list
                    // has no gap for it, so an entry's position is not its sequence number.
                    Catseye2ContinueImageData imageData = new Catseye2ContinueImageData();
                    imageData.Image = imagePath;
                    imageData.Thum1 = thum1Path;
                    imageData.Thum6 = thum6Path;
                    imageData.Ocr = ocrPath;
                    retList.Add(imageData);
                }

                //全て見つかっていたら、終了
                if (retList.Count >= ocrList.Length)
                {
                    // The loop ends when the entry count reaches the earlier OCR file count.
                    // Example: 3 OCR files with complete sets at 0000, 0001 and 0005 stop the loop
                    // at i = 5. If some sets are incomplete, the count is never reached and all
                    // 10000 numbers are probed.
                    break;
                }
            }

            // Entries are in ascending sequence-number order because the loop counts upward.
            return retList;
        }

        /// <summary>
        /// Catseye3の連続取り込み画像のリストを取得します
        /// </summary>
        /// <param name="folderName">連続取り込み画像のフォルダ名</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックス番号</param>
        /// <returns>Catseye3の連続取り込み画像のリスト</returns>
        public static List<Catseye3ContinueImageData> GetContinueImageList2(string folderName, string serialNumber, int boxId)
        {
            // Runs the same scan as GetContinueImageList, but a set here has three files with
            // upper-case suffixes, and its entries use different property names.
            List<Catseye3ContinueImageData> retList = new List<Catseye3ContinueImageData>();

            //フォルダが見つからない場合は、空リストのまま返す
            if (!System.IO.Directory.Exists(folderName))
            {
                return retList;
            }

            //対象のフォルダ内のocrファイルを検索
            string[] ocrList = System.IO.Directory.GetFiles(folderName, string.Format("{0}_{1}_*_OCR.dat", serialNumber, boxId));

            //該当するファイルが無い場合とりあえず空リストのまま返す
            if (ocrList.Length <= 0)
            {
                return retList;
            }

            //ファイル番号が0から10000なので、ファイルを検索して見つかったら追加
            for (int i = 0; i < 10000; i++)
            {
                //データのパスを設定
                string basePath = System.IO.Path.Combine(folderName, string.Format("{0}_{1}_{2,0:D4}", serialNumber, boxId, i));
                // For serial S1, box 3 and i = 12 the base is S1_3_0012, so the set needs
                // S1_3_0012_FACE.jpg, S1_3_0012_Y.dat and S1_3_0012_OCR.dat.
                string frontImagePath = basePath + "_FACE.jpg";
                string grayImagePath = basePath + "_Y.dat";
                string cardDataPath = basePath + "_OCR.dat";

                //画像、グレー画像、ocrデータが揃っていれば、追加
                if (System.IO.File.Exists(frontImagePath) && System.IO.File.Exists(grayImagePath) && System.IO.File.Exists(cardDataPath))
                {
                    Catseye3ContinueImageData imageData = new Catseye3ContinueImageData();
                    imageData.FrontImagePath = frontImagePath;
                    imageData.GrayImagePath = grayImagePath;
                    imageData.CardDataPath = cardDataPath;
                    retList.Add(imageData);
                }

                //全て見つかっていたら、終了
                if (retList.Count >= ocrList.Length)
                {
                    // The same stop rule applies: the loop ends once the entry count reaches the
                    // number of _OCR.dat files matched by the wildcard search. Otherwise it runs
                    // through 9999.
                    break;
                }
            }

            return retList;
        }



        /// <summary>
        /// 認識文字列に使用出来ない文字一覧です
        /// (ファイル名・ディレクトリ名に使えない制御文字含む)
        /// </summary>
        public static readonly char[] InvalidPathChars = Path.GetInvalidPathChars();
    }
}
