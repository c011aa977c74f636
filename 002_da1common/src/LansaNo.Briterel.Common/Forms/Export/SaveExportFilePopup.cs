using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Export
{
    /// <summary>
    /// 書き出しファイルの保存先を選ぶダイアログを開く処理をまとめました。
    /// </summary>
    public static class SaveExportFilePopup
    {
        /// <summary>
        /// 書き出しファイルの保存先をユーザーに選択させます。
        /// </summary>
        /// <param name="owner">オーナーのウィンドウ</param>
        /// <param name="defaultFileName">ファイル名</param>
        /// <param name="extension">拡張子（".csv" など）</param>
        /// <param name="initialFolderName">表示時の初期フォルダ名</param>
        /// <param name="fileName">選ばれたファイル名</param>
        /// <returns>保存ダイアログの戻り値</returns>
        public static DialogResult ShowDialog(
            IWin32Window owner, string defaultFileName, string extension, string initialFolderName, out string fileName)
        {
            DialogResult ret = DialogResult.None;
            fileName = string.Empty;
            string ext = extension.TrimStart('.');

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = initialFolderName;
                dialog.AddExtension = true;
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = ext;
                dialog.DereferenceLinks = true;
                dialog.FileName = defaultFileName;
                dialog.Filter = string.Format("{0}ファイル(*.{1})|*.{1}", ext.ToUpper(), ext);
                dialog.OverwritePrompt = true;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "書き出しファイルの保存";
                dialog.ValidateNames = true;
                ret = dialog.ShowDialog(owner);

                if (ret == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                }
            }
            return ret;
        }
    }
}
