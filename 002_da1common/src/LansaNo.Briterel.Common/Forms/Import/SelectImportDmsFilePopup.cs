using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// 取り込むDMSファイルを選ぶダイアログを開く処理をまとめました。
    /// </summary>
    public static class SelectImportDmsFilePopup
    {
        /// <summary>
        /// 取り込むDMSファイルをユーザーに選択させます。
        /// </summary>
        /// <param name="owner">オーナーのウィンドウ</param>
        /// <param name="fileName">選ばれたファイル名</param>
        /// <returns>ファイル選択ダイアログの戻り値</returns>
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName)
        {
            DialogResult result = DialogResult.None;

            fileName = string.Empty;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.AddExtension = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = "dms";
                dialog.DereferenceLinks = true;
                dialog.FileName = "";
                dialog.Filter = "DMSファイル (*.dms)|*.dms";
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.ShowReadOnly = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "DMSファイルを選択する";
                dialog.ValidateNames = true;

                result = dialog.ShowDialog(owner);

                if (result == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                }
            }

            return result;
        }
    }
}
