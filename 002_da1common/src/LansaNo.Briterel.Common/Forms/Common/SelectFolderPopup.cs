/*
 * Shows a folder picker rooted at the Desktop, with no new-folder button and a prompt chosen by
 * openType (business-card data folder or card image folder). It returns the dialog's result, and
 * folderName carries the selected path only when the user pressed OK.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// 共通 - フォルダ選択ポップアップ
    /// </summary>
    public static class SelectFolderPopup
    {
        /// <summary>
        /// FolderBrowserDialog表示
        /// </summary>
        /// <param name="openType"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public static DialogResult ShowDialog(FolderOpenType openType, out string folderName)
        {
            // Callers get an empty string on Cancel, because only an OK result overwrites this
            // value below.
            folderName = string.Empty;

            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // Any other openType leaves Description at the dialog's default.
            switch (openType)
            {
                case FolderOpenType.Card:
                    dlg.Description = "名刺データが保存されているフォルダを選択してください。";
                    break;
                case FolderOpenType.Image:
                    dlg.Description = "名刺画像イメージが保存されているフォルダを選択してください。";
                    break;
            }

            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            dlg.ShowNewFolderButton = false;

            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                folderName = dlg.SelectedPath;
            }
            dlg.Dispose();

            return result;
        }
    }
}
