/*
 * Shows a modal open-file dialog that picks a single image file by extension and returns the
 * dialog result, with the chosen path in fileName. A new dialog is built and disposed on each
 * call, so nothing carries over between calls.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.NameCard
{
    /// <summary>
    /// 選択イメージファイルポップアップ
    /// </summary>
    public static class SelectImageFilePopup
    {
        /// <summary>
        /// （スタティック）イメージファイル選択ダイアログを表示する
        /// </summary>
        /// <param name="fileName">選択したイメージファイル</param>
        /// <returns>ダイアログ戻り値</returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName)
        {
            DialogResult ret = DialogResult.None;

            // fileName is set before the dialog opens, so it stays empty whenever the result is
            // not OK.
            fileName = string.Empty;

            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.AddExtension = true;                       // ファイル名に拡張子がない場合、拡張子を自動で付加する。
                openFileDialog1.CheckFileExists = true;                    // 存在するファイル名を入力しないとき、警告を表示する。
                openFileDialog1.CheckPathExists = true;                    // 存在するパスを指定しないとき、警告を表示する。
                openFileDialog1.DefaultExt = "bmp";                        // 規定の拡張子を設定する。
                openFileDialog1.DereferenceLinks = true;                   // VBのダイアログのデフォルト動作に合わせる
                openFileDialog1.FileName = "";                             // VBのダイアログのデフォルト動作に合わせる
                // A single filter entry in the form "label|patterns" with semicolon-separated
                // patterns; the FilterIndex below is 1-based, so 1 selects this entry.
                openFileDialog1.Filter = "イメージファイル " + "(*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff)" + "|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff";
                openFileDialog1.FilterIndex = 1;                           // 1 ダイアログのファイルの種類のドロップダウンに表示される最初のファイルの種類が既定の種類になることを示します。
                openFileDialog1.Multiselect = false;                       // 単一のファイルを選択できるようにする
                openFileDialog1.RestoreDirectory = false;                  // ダイアログボックスを閉じる前に現在のディレクトリを元のディレクトリに復元しない
                openFileDialog1.ShowHelp = false;                          // ヘルプボタンを表示しない
                openFileDialog1.ShowReadOnly = false;                      // VBのダイアログのデフォルト動作に合わせる
                openFileDialog1.SupportMultiDottedExtensions = false;      // ファイル名の先頭の文字列を表すピリオドの部分だけを拡張子として処理
                openFileDialog1.Title = "イメージファイルを選択する";      // ダイアログのタイトルを設定する
                openFileDialog1.ValidateNames = true;                      // 存在しないファイル名、または、パスを指定されれば警告を表示する。

                // Blocks until the dialog closes; passing owner keeps the dialog modal over that
                // window.
                ret = openFileDialog1.ShowDialog(owner);
                if (ret == DialogResult.OK)
                {
                    fileName = openFileDialog1.FileName;
                }
            }
            // Returns OK with fileName filled, or whatever other result the dialog gave, for
            // example Cancel, with fileName empty.
            return ret;
        }

    }// End CLASS
} // End NAMESPACE
