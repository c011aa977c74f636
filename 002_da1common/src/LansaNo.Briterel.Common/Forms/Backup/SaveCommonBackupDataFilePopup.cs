/*
 * Asks the user where to save a common backup data file with the bbnc extension. ShowDialog
 * configures a SaveFileDialog, shows it modally over owner and returns its DialogResult. It writes
 * the chosen path to fileName only on OK. Unlike the npbu save popup, it attaches no FileOk check,
 * so the dialog's own settings are the only validation. Here the out parameter comes before
 * defaultFileName, which is the reverse of the npbu save popup.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// 共通バックアップデータファイルを保存するポップアップ
    /// </summary>
    public static class SaveCommonBackupDataFilePopup
    {
        /// <summary>
        /// 指定のウィンドウをオーナーとしてモーダル ダイアログを表示し、ダイアログが閉じられたときにDialogResult列挙値を返します
        /// </summary>
        /// <param name="owner">モーダル ダイアログの所有者であるIwin32Windowを実装するオブジェクト</param>
        /// <param name="fileName">選択されたファイル名</param>
        /// <param name="defaultFileName">デフォルトのファイル名</param>
        /// <returns>ダイアログが処理された方法を示す値の1つを返します</returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName, string defaultFileName)
        {
            // 初期化
            DialogResult dialogResult = DialogResult.None;
            // Stays empty unless the user confirms, so a caller that looks only at fileName sees
            // an empty string after Cancel.
            fileName = string.Empty;
            // ポップアップ設定
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.AddExtension = true;                    // 拡張子
                dialog.CheckFileExists = false;                // 存在チェック
                dialog.CheckPathExists = true;                 // パスの存在チェック                
                dialog.DefaultExt = "bbnc";                    // デフォルト拡張子
                dialog.DereferenceLinks = true;                // リンク先の取得をする
                dialog.FileName = defaultFileName;             // 初期表示ファイル名
                dialog.Filter = "バックアップデータファイル (*.bbnc)|*.bbnc";
                // FilterIndex counts from 1, so 1 picks the single bbnc entry set just above.
                dialog.FilterIndex = 1;                        // デフォルトの拡張子設定Index
                dialog.RestoreDirectory = false;               // フォルダーを保存する
                dialog.ShowHelp = false;                       // ヘルプを表示するか
                dialog.SupportMultiDottedExtensions = false;   // 複数の拡張子を使うか
                dialog.Title = "バックアップデータを保存する";  // タイトル
                dialog.ValidateNames = true;                   // 文字列チェック
                // ポップアップ表示
                dialogResult = dialog.ShowDialog(owner);
                // 選択ファイル名保存
                if (dialogResult == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                }
            }
            // 返却
            return dialogResult;
        }
    }
}
