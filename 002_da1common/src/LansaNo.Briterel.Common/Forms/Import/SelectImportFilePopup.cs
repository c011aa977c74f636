/*
 * Shows a single-file open dialog for choosing an import file, offering xls and xlsx only when the
 * ExcelApplication checks allow them, and returns the dialog result with the chosen path in the
 * out parameter.
 */
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util.Office.Excel;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// インポートファイル選択ポップアップクラス
    /// </summary>
    public static class SelectImportFilePopup
    {
        /// <summary>
        /// インポートファイル選択ダイアログを表示
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, out string fileName)
        {
            DialogResult result = DialogResult.None;

            // Cleared before the dialog opens, so a cancelled or otherwise non-OK dialog leaves
            // the caller with an empty string.
            fileName = string.Empty;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.AddExtension = true;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = "";
                dialog.DereferenceLinks = true;
                dialog.FileName = "";
                // Excel installed with xlsx support gives csv, xls and xlsx; installed without it
                // gives csv and xls; not installed gives csv only.
                if (ExcelApplication.IsInstalled && ExcelApplication.IsSupportXlsx)
                {
                    dialog.Filter = "取り込みファイル (*.csv;*.xls;*.xlsx)|*.csv;*.xls;*.xlsx";
                }
                else if (ExcelApplication.IsInstalled && !ExcelApplication.IsSupportXlsx)
                {
                    dialog.Filter = "取り込みファイル (*.csv;*.xls)|*.csv;*.xls";
                }
                else
                {
                    dialog.Filter = "取り込みファイル (*.csv)|*.csv";
                }
                // FilterIndex is one-based, so 1 selects the single filter entry built above.
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.ShowReadOnly = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "取り込みファイルを選択する";
                dialog.ValidateNames = true;

                result = dialog.ShowDialog(owner);

                if (result == DialogResult.OK)
                {
                    // The path is copied only on OK.
                    fileName = dialog.FileName;
                }
            }

            return result;
        }
    }
}
