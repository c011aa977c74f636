/*
 * Wraps file and directory operations so that a failure is rethrown as a BriterelException. The
 * exception carries an error code, the affected path and the original exception as its inner
 * exception. Before replacing an existing target, the rename and move methods ask the user through
 * MessagePopup. On OK they call themselves again with overwrite set; on cancel they return false.
 * Renames go through FileSystem from Microsoft.VisualBasic, which takes a new name rather than a
 * full path. The size and listing helpers treat folders that cannot be read as empty, and the time
 * helpers return DateTime.MinValue for a missing path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.Threading;

namespace LansaNo.Briterel.Common.Util
{
	public class FileUtil
	{
		/// <summary>
		/// ディレクトリを作成します。親ディレクトリを新しく作ります
		/// </summary>
		/// <param name="path">対象となるパス</param>
		public static void CreateDirectory(string path)
		{
			try
			{
				// Directory.CreateDirectory also creates every missing parent and does nothing
				// when the directory already exists. Any failure is reported with CreateFileFailed
				// and the path.
				Directory.CreateDirectory(path);
			}
			catch (System.Exception ex)
			{
				throw new BriterelException(BriterelErrorCode.CreateFileFailed, path, ex);
			}
		}

		/// <summary>
		/// ファイルを作成します
		/// </summary>
		/// <param name="path">対象となるパス</param>
		public static void CreateFile(string path)
		{
			try
			{
				// File.Create truncates an existing file to zero bytes. The stream is opened only
				// to create the file and is closed at once, leaving an empty file that no handle
				// holds.
				using (Stream fs = File.Create(path))
				{
					fs.Close();
				}
			}
			catch (System.Exception ex)
			{
				throw new BriterelException(BriterelErrorCode.CreateFileFailed, path, ex);
			}
		}

		/// <summary>
		/// ディレクトリをコピーします。
		/// </summary>
		/// <param name="stSourcePath">コピーされるパス</param>
		/// <param name="stDestPath">コピーするパス</param>
		public static void CopyDirectory(string stSourcePath, string stDestPath)
		{
			// Without overwrite, files that already exist at the destination are kept, and only
			// missing ones are copied.
			CopyDirectory(stSourcePath, stDestPath, false);
		}

		/// <summary>
		/// ディレクトリをコピーします。
		/// </summary>
		/// <param name="stSourcePath">コピーされるパス</param>
		/// <param name="stDestPath">コピーするパス</param>
		/// <param name="bOverwrite">上書きするか</param>
		public static void CopyDirectory(string stSourcePath, string stDestPath, bool bOverwrite)
		{
			// When the destination is missing, it is created with the source folder's attributes
			// and overwrite is forced on. Because the flag is passed to the recursive calls, every
			// subfolder below also copies with overwrite.
			if (!Directory.Exists(stDestPath))
			{
				CreateDirectory(stDestPath);
				File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
				bOverwrite = true;
			}

			//ファイルのコピー
			if (bOverwrite)
			{
				// Hidden files are skipped in both branches; in this branch an existing
				// destination file is replaced.
				foreach (string stSrcFile in Directory.GetFiles(stSourcePath))
				{
					//FileInfoインスタンスを作成
					FileInfo fi = new FileInfo(stSrcFile);
					//隠しファイルでなければ
					if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						//コピー先のファイル名
						string stDstFile = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stSrcFile));
						//ファイルのコピー
						File.Copy(stSrcFile, stDstFile, true);
					}
				}
			}
			else
			{
				// Only files absent from the destination are copied, so files already there stay
				// as they are.
				foreach (string stSrcFile in Directory.GetFiles(stSourcePath))
				{
					//FileInfoインスタンスを作成
					FileInfo fi = new FileInfo(stSrcFile);
					//隠しファイルでなければ
					if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						string stDstFile = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stSrcFile));
						//ファイルが存在しなければ
						if (!File.Exists(stDstFile))
						{
							//ファイルのコピー
							File.Copy(stSrcFile, stDstFile);
						}
					}
				}
			}

			//ディレクトリのコピー（再帰を使用）
			foreach (string stSrcDir in Directory.GetDirectories(stSourcePath))
			{
				//DirectoryInfoインスタンスを作成
				DirectoryInfo di = new DirectoryInfo(stSrcDir);
				//隠しディレクトリでなければ
				if ((di.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
				{
					// Each non-hidden subfolder is copied under the same name by recursion with
					// the current overwrite flag. Hidden subfolders and everything inside them are
					// not copied.
					string stDstDir = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stSrcDir));
					CopyDirectory(stSrcDir, stDstDir, bOverwrite);
				}
			}
		}

		/// <summary>
		/// ファイル名の変更
		/// </summary>
		/// <param name="path">変更するファイル</param>
		/// <param name="afterName">変更後のファイル名</param>
		public static bool RenameFile(string path, string afterName)
		{
			// Defaults to asking the user before an existing file is replaced.
			return RenameFile(path, afterName, false);
		}

		/// <summary>
		/// ファイル名の変更
		/// </summary>
		/// <param name="path">変更するファイル</param>
		/// <param name="afterName">変更後のファイル名</param>
		/// <param name="overwrite">上書きするか</param>
		public static bool RenameFile(string path, string afterName, bool overwrite)
		{
			try
			{
				string oldPath = path;
				string destPath = System.IO.Path.GetDirectoryName(path);
				destPath = System.IO.Path.Combine(destPath, afterName);

				// The upper-case comparison detects a name change that only alters case. Example:
				// renaming C:\a\Report.txt to report.txt is not a conflict. Only a different
				// existing file triggers the overwrite question.
				if (File.Exists(destPath) && destPath.ToUpper() != oldPath.ToUpper())
				{
					if (overwrite)
						File.Delete(destPath);
					else
					{
						// On OK the method starts again with overwrite true, which deletes the
						// other file before renaming.
						if (MessagePopup.QuestionOverwriteFile(null) == SDialogResult.OK)
							return RenameFile(oldPath, afterName, true);
						else
							return false;
					}
				}
				// A case-only change is done in two renames: first to a fresh id from GuidFactory,
				// then to the final name. path is updated to the temporary name, so the second
				// rename starts from a name that differs in more than case.
				if (destPath.ToUpper() == oldPath.ToUpper())
				{
					string tempFileName = GuidFactory.CreateNewId();
					FileSystem.RenameFile(path, tempFileName);
					path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), tempFileName);
				}
				// FileSystem.RenameFile takes only a new file name, so afterName must not contain
				// a directory part; the file stays in its folder.
				FileSystem.RenameFile(path, afterName);
				return true;
			}
			catch (System.Exception ex)
			{
				// After the temporary rename has run, path names the temporary file, so the
				// exception may carry that path rather than the original.
				throw new BriterelException(BriterelErrorCode.RenameFileFailed, path, ex);
			}
		}

		/// <summary>
		/// ファイルを移動する
		/// </summary>
		/// <param name="sourcePath">元ファイルパス</param>
		/// <param name="destinationPath">移動先ファイルパス</param>
		public static bool MoveFile(string sourcePath, string destinationPath)
		{
			// Defaults to asking the user when the destination already exists.
			return MoveFile(sourcePath, destinationPath, false);
		}

		/// <summary>
		/// ファイルを移動する
		/// </summary>
		/// <param name="sourcePath">元ファイルパス</param>
		/// <param name="destinationPath">移動先ファイルパス</param>
		/// <param name="overwrite">上書きするか</param>
		public static bool MoveFile(string sourcePath, string destinationPath, bool overwrite)
		{
			try
			{
				//移動先に同じ名前のファイルが存在しているかを判定する
				if (File.Exists(destinationPath) && overwrite == false)
				{
					//上書き確認メッセージを表示し、OKなら再度実行する
					//キャンセルならfalseを返す
					if (MessagePopup.QuestionOverwriteFile(null) == SDialogResult.OK)
						return MoveFile(sourcePath, destinationPath, true);
					else
						return false;
				}

				// ファイルを強制的に移動する
				FileSystem.MoveFile(sourcePath, destinationPath, true);
				return true;
			}
			catch (System.Exception ex)
			{
				// Any failure, including one while showing the question, is reported with
				// MoveFileFailed and the source path.
				throw new BriterelException(BriterelErrorCode.MoveFileFailed, sourcePath, ex);
			}
		}


		/// <summary>
		/// フォルダ名の変更
		/// </summary>
		/// <param name="path">変更するフォルダ</param>
		/// <param name="afterName">変更後のフォルダ名</param>
		public static bool RenameDirectory(string path, string afterName)
		{
			// Defaults to asking the user before an existing folder is replaced.
			return RenameDirectory(path, afterName, false);
		}

		/// <summary>
		/// フォルダ名の変更
		/// </summary>
		/// <param name="path">変更するフォルダ</param>
		/// <param name="afterName">変更後のフォルダ名</param>
		/// <param name="overwrite">上書きするか</param>
		public static bool RenameDirectory(string path, string afterName, bool overwrite)
		{
			try
			{
				string oldPath = path;
				string destPath = System.IO.Path.GetDirectoryName(path);
				destPath = System.IO.Path.Combine(destPath, afterName);

				// This uses the same case-insensitive conflict check as RenameFile. With
				// overwrite, the other directory is deleted together with all its contents.
				if (Directory.Exists(destPath) && destPath.ToUpper() != oldPath.ToUpper())
				{
					if (overwrite)
						Directory.Delete(destPath, true);
					else
					{
						if (MessagePopup.QuestionOverwriteFile(null) == SDialogResult.OK)
							return RenameDirectory(oldPath, afterName, true);
						else
							return false;
					}
				}
				if (destPath.ToUpper() == oldPath.ToUpper())
				{
					// A case-only folder rename goes through a temporary GuidFactory name in the
					// same way as in RenameFile.
					string tempFileName = GuidFactory.CreateNewId();
					FileSystem.RenameDirectory(path, tempFileName);
					path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), tempFileName);
				}
				// When the destination still exists here, the method waits 10 ms and starts again
				// from oldPath with overwrite set. That pass deletes the destination if it differs
				// from the source by more than case, and it repeats the temporary rename if it
				// differs only in case.
				if (Directory.Exists(destPath))
				{
					//ここに入る前にテンポラリフォルダへの移動に失敗している
					//スリープしてもう一度RenameDirectoryする
					Thread.Sleep(10);
					return RenameDirectory(oldPath, afterName, true);
				}
				else
					FileSystem.RenameDirectory(path, afterName);
				return true;
			}
			catch (System.Exception ex)
			{
				// path may name the temporary folder at this point, so that is the path the
				// exception carries.
				throw new BriterelException(BriterelErrorCode.RenameFileFailed, path, ex);
			}
		}

		/// <summary>
		/// フォルダの移動
		/// </summary>
		/// <param name="sourcePath">元フォルダパス</param>
		/// <param name="destinationPath">移動先フォルダパス</param>
		public static bool MoveDirectory(string sourcePath, string destinationPath)
		{
			return MoveDirectory(sourcePath, destinationPath, false);
		}

		/// <summary>
		/// フォルダの移動
		/// </summary>
		/// <param name="sourcePath">元フォルダパス</param>
		/// <param name="destinationPath">移動先フォルダパス</param>
		/// <param name="overwrite">上書きするか</param>
		public static bool MoveDirectory(string sourcePath, string destinationPath, bool overwrite)
		{
			try
			{
				// Any existing destination counts as a conflict. There is no case comparison here.
				// With overwrite, the destination is deleted recursively before the move.
				if (Directory.Exists(destinationPath))
				{
					if (overwrite)
						Directory.Delete(destinationPath, true);
					else
					{
						if (MessagePopup.QuestionOverwriteFile(null) == SDialogResult.OK)
							return MoveDirectory(sourcePath, destinationPath, true);
						else
							return false;
					}
				}
				// Directory.Move needs the destination to be absent, which the check above makes
				// sure of before this call is reached.
				Directory.Move(sourcePath, destinationPath);
				return true;
			}
			catch (System.Exception ex)
			{
				throw new BriterelException(BriterelErrorCode.MoveFileFailed, sourcePath, ex);
			}
		}

		/// <summary>
		/// ファイル、ディレクトリの全長を動的に取る
		/// </summary>
		/// <param name="path">取得する対象パス</param>
		public static long Length(string path)
		{
			// Sums sizes in bytes by recursion. Example: a folder with files of 100 and 250 bytes
			// and a subfolder holding a 50-byte file gives 400. Hidden files and folders count as
			// 0, and so does everything under a hidden folder.
			long ret = 0;
			if (Directory.Exists(path))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(path);
				if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
					return ret;

				string[] files;
				// A folder whose files cannot be listed adds nothing for its files, instead of
				// failing the whole total.
				try
				{ files = Directory.GetFiles(path); }
				catch { files = new string[0]; }

				foreach (string file in files)
				{
					string filePath = System.IO.Path.Combine(path, System.IO.Path.GetFileName(file));
					try
					{
						// Each file goes back through Length and takes the file branch there. An
						// error for a single file is ignored, so that file adds 0.
						ret += Length(filePath);
					}
					//アクセス権限がないなどの
					//単純なファイルサイズ取得に失敗した場合は無視する
					catch
					{ }
				}

				string[] dirs;
				// Subfolders that cannot be listed are likewise treated as none.
				try
				{ dirs = Directory.GetDirectories(path); }
				catch { dirs = new string[0]; }

				foreach (string dir in dirs)
					ret += Length(dir);
			}
			else
			{
				// Files that are not folders come here. A hidden file returns 0, and a size that
				// cannot be read leaves ret at 0.
				FileInfo fileInfo = new FileInfo(path);
				if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
					return 0;

				try
				{
					ret = new FileInfo(path).Length;
				}
				catch
				{ }
			}
			return ret;
		}

		/// <summary>
		/// ディレクトリ配下のファイル、ディレクトリの一覧を再帰的に取得する
		/// </summary>
		/// <param name="path">取得する対象パス</param>
		public static string[] GetFileSystemEntries(string path)
		{
			// Lists files before subfolders at each level, and each subfolder is followed directly
			// by its own contents, depth first. Example: a root with a.txt and sub\b.txt gives
			// root\a.txt, root\sub, root\sub\b.txt. A path that is not an existing directory gives
			// an empty array.
			List<string> pathList = new List<string>();

			if (Directory.Exists(path))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(path);
				// A hidden root returns an empty array. A hidden subfolder still appears in its
				// parent's list, but its own call returns nothing, so its contents are left out.
				// Hidden files are listed.
				if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
					return pathList.ToArray();

				//ファイルを走査
				string[] files;
				try
				{ files = Directory.GetFiles(path); }
				catch { files = new string[0]; }

				foreach (string file in files)
				{
					string filePath = System.IO.Path.Combine(path, System.IO.Path.GetFileName(file));

					pathList.Add(filePath);
				}

				//フォルダ
				string dirPath;
				string[] dirs;
				try
				{ dirs = Directory.GetDirectories(path); }
				catch { dirs = new string[0]; }

				foreach (string dir in dirs)
				{
					dirPath = System.IO.Path.Combine(path, System.IO.Path.GetFileName(dir));
					pathList.Add(dirPath);
					pathList.AddRange(GetFileSystemEntries(dirPath));
				}
			}
			return pathList.ToArray();
		}

		/// <summary>
		/// ファイル、ディレクトリの作成日時を取得する
		/// </summary>
		/// <param name="path">取得する対象パス</param>
		public static DateTime CreateTime(string path)
		{
			if (Directory.Exists(path))
			{
				// A folder is checked first. A path that is neither a folder nor a file gives
				// DateTime.MinValue rather than an exception.
				return Directory.GetCreationTime(path);
			}
			if (File.Exists(path))
			{
				return File.GetCreationTime(path);
			}
			return DateTime.MinValue;
		}


		/// <summary>
		/// ファイル、ディレクトリの更新日時を取得する
		/// </summary>
		/// <param name="path">取得する対象パス</param>
		public static DateTime UpdateTime(string path)
		{
			if (Directory.Exists(path))
			{
				// Same order and fallback as CreateTime, but reads the last write time.
				return Directory.GetLastWriteTime(path);
			}
			if (File.Exists(path))
			{
				return File.GetLastWriteTime(path);
			}
			return DateTime.MinValue;
		}
	}
}
