/*
 * Lets the user pick one existing backup file to import from the PC, accepting both bbnc and npbu
 * files through a single combined filter entry. ShowDialog shows an OpenFileDialog modally over
 * owner and returns its DialogResult. It fills fileName only on OK and leaves it empty otherwise.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// CATSEYE II形式バックアップデータ選択ポップアップ
    /// </summary>
    public static class SelectCatseye2PcBackupFilePopup
    {
        /// <summary>
        /// 指定のウィンドウをオーナーとしてモーダル ダイアログを表示し、ダイアログが閉じられたときにDialogResult列挙値を返します
        /// </summary>
        /// <param name="owner">モーダル ダイアログの所有者であるIwin32Windowを実装するオブジェクト</param>
        /// <param name="fileName">選択されたファイル名</param>
        /// <returns>
        /// ダイアログが処理された方法を示す値の1つを返します</returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName)
        {
            // 初期化
            DialogResult dialogResult = DialogResult.None;
            fileName = string.Empty;
            // ポップアップ設定
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.AddExtension = true;
                // With CheckFileExists set, the dialog refuses names that do not exist, so on OK
                // fileName points to a file that existed when it was chosen.
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.DereferenceLinks = true;
                dialog.FileName = "";
                // Both patterns sit in one entry, "*.bbnc;*.npbu", so the user sees both kinds of
                // file at once. FilterIndex 1 selects that entry.
                dialog.Filter = string.Format("バックアップデータファイル (*.{0};*.{1})|*.{0};*.{1}",
                                                "bbnc",
                                                "npbu");
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.ShowReadOnly = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "PCから取り込み";
                dialog.ValidateNames = true;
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
