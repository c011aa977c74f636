/*
 * Lets the user pick one existing backup file whose extension is in a list supplied by the caller.
 * ShowDialog turns targetExts into a semicolon-separated wildcard pattern and uses it for both the
 * label and the pattern of a single filter entry. It then shows an OpenFileDialog modally and
 * returns its DialogResult, filling fileName only on OK.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// 共通バックアップデータファイルを選択するポップアップ
    /// </summary>
    public static class SelectCommonBackupDataFilePopup
    {
        /// <summary>
        /// 指定のウィンドウをオーナーとしてモーダル ダイアログを表示し、ダイアログが閉じられたときにDialogResult列挙値を返します
        /// </summary>
        /// <param name="owner">モーダル ダイアログの所有者であるIwin32Windowを実装するオブジェクト</param>
        /// <param name="targetExts">対象拡張子リスト</param>
        /// <param name="fileName">選択されたファイル名</param>
        /// <returns>ダイアログが処理された方法を示す値の1つを返します</returns>
        public static DialogResult ShowDialog(IWin32Window owner, string[] targetExts, out string fileName)
        {
            // 初期化
            DialogResult dialogResult = DialogResult.None;
            fileName = string.Empty;
            // ポップアップ設定
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // 指定された拡張子リストをファイルフィルター作成用文字列に変換
                string filterExtsStr = $"*.{targetExts[0]}";
                // targetExts[0] just above requires a non-null array with at least one entry, and
                // the items are written without a leading dot. An empty array throws
                // IndexOutOfRangeException before any dialog appears. For {"bbnc", "npbu"} the
                // loop yields "*.bbnc;*.npbu". For a single item the loop body never runs.
                for (int i = 1; i < targetExts.Length; i++)
                {
                    filterExtsStr = $"{filterExtsStr};*.{targetExts[i]}";
                }
                // ファイルフィルター作成
                string filterStr = string.Format("バックアップデータファイル ({0})|{0}", filterExtsStr);
                // The same pattern fills both slots of the filter string built above: the label
                // text in parentheses and the pattern after the bar. For the example above, both
                // read "*.bbnc;*.npbu".
                dialog.AddExtension = true;                    // 拡張子
                dialog.CheckFileExists = true;                 // 存在チェック
                dialog.CheckPathExists = true;                 // パスの存在チェック
                // The first listed extension is the one appended when the user types a name
                // without an extension.
                dialog.DefaultExt = targetExts[0];             // デフォルト拡張子
                dialog.DereferenceLinks = true;                // リンク先の取得をする
                dialog.FileName = "";                          // 初期化ファイル名
                dialog.Filter = filterStr;                     // フィルター
                dialog.FilterIndex = 1;                        // デフォルトの拡張子設定Index
                dialog.Multiselect = false;                    // 複数ファイルの選択
                dialog.RestoreDirectory = false;               // フォルダーを保存する
                dialog.ShowHelp = false;                       // ヘルプを表示するか
                dialog.ShowReadOnly = false;                   // 読み込み専用を表示するか
                dialog.SupportMultiDottedExtensions = false;   // 複数の拡張子を使うか
                dialog.Title = "バックアップデータを選択する";  // タイトル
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
