/*
 * Shows a save dialog for DMS files and returns its result. The chosen path is passed back through
 * the out parameter only when the result is OK. A FileOk handler keeps the dialog open until the
 * typed name ends in .dms, in any letter case.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Ocelot
{
    /// <summary>
    /// DMSファイルを保存するダイアログを開く処理をまとめました。
    /// </summary>
    public static class SaveDmsFilePopup
    {
        /// <summary>
        /// DMSファイルの保存先をユーザーに選択させます。
        /// </summary>
        /// <param name="owner">オーナーのウィンドウ</param>
        /// <param name="defaultFileName">ファイル名</param>
        /// <param name="initialFolderName">表示時の初期フォルダ名</param>
        /// <param name="fileName">出力されるファイル名</param>
        /// <returns>DMSファイルの保存ダイアログの戻り値</returns>
        public static DialogResult ShowDialog(
            IWin32Window owner, string defaultFileName, string initialFolderName, out string fileName)
        {
            DialogResult ret = DialogResult.None;
            // The caller gets an empty string, not null, on cancel or on any result other than OK.
            fileName = string.Empty;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = initialFolderName;
                dialog.AddExtension = true;
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = "dms";
                dialog.DereferenceLinks = true;
                dialog.FileName = defaultFileName;
                dialog.Filter = "DMSファイル(*.dms)|*.dms";
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.SupportMultiDottedExtensions = false;
                dialog.Title = "ファイルの保存";
                dialog.ValidateNames = true;
                // Each call creates its own dialog and attaches the handler to it, and the dialog
                // is disposed when the using block ends.
                dialog.FileOk += new CancelEventHandler(dialog_FileOk);
                ret = dialog.ShowDialog(owner);

                if (ret == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                }
            }
            return ret;
        }

        /// <summary>
        /// OKが押されたときに発生するイベント
        /// </summary>
        /// <remarks>拡張子チェックを追加する</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void dialog_FileOk(object sender, CancelEventArgs e)
        {
            SaveFileDialog fileDialog = sender as SaveFileDialog;
            if (fileDialog == null)
            {
                // Cancelling in FileOk keeps the dialog open instead of closing it, so the user
                // must pick a name that passes.
                e.Cancel = true;
                return;
            }

            string extension = Path.GetExtension(fileDialog.FileName);
            
            // A name with no extension is rejected here, even though AddExtension is set.
            if (string.IsNullOrEmpty(extension))
            {
                e.Cancel = true;
                return;
            }

            // Upper-casing lets .dms, .Dms and .DMS all pass the comparison.
            extension = extension.ToUpper();
            if (extension != ".DMS")
            {
                e.Cancel = true;
            }
        }
    }
}
