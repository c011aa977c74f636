/*
 * Asks the user where to write a CATSEYE II style backup file with the npbu extension and hands
 * the chosen path back to the caller. ShowDialog sets up a SaveFileDialog, subscribes
 * dialog_FileOk to its FileOk event, shows it modally over owner and copies the path out only when
 * the result is OK. dialog_FileOk runs when the user confirms a name and can keep the dialog open
 * by cancelling the event.
 */
using System.IO;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// CATSEYE II形式バックアップデータ書き出しポップアップ
    /// </summary>
    public static class SaveCatseye2PcBackupFilePopup
    {
        /// <summary>
        /// 指定のウィンドウをオーナーとしてモーダル ダイアログを表示し、ダイアログが閉じられたときにDialogResult列挙値を返します
        /// </summary>
        /// <param name="owner">モーダル ダイアログの所有者であるIwin32Windowを実装するオブジェクト</param>
        /// <param name="defaultFileName">初期設定時に表示するファイル名</param>
        /// <param name="fileName">選択されたファイル名</param>
        /// <returns>
        /// ダイアログが処理された方法を示す値の1つを返します</returns>
        public static DialogResult ShowDialog(IWin32Window owner, string defaultFileName, out string fileName)
        {
            // 初期化
            DialogResult dialogResult = DialogResult.None;
            // Callers get an empty string rather than null whenever the result is not OK, for
            // example after Cancel.
            fileName = string.Empty;
            // ポップアップ設定
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.AddExtension = true;                    // 拡張子
                dialog.CheckFileExists = false;                // 存在チェック
                dialog.CheckPathExists = true;                 // パスの存在チェック                
                dialog.DefaultExt = "npbu";                    // デフォルト拡張子
                dialog.DereferenceLinks = true;                // リンク先の取得をする
                dialog.FileName = defaultFileName;             // 初期表示ファイル名
                dialog.Filter = string.Format("バックアップデータファイル (*.{0})|*.{0}", "npbu");
                dialog.RestoreDirectory = false;               // フォルダーを保存する
                dialog.ShowHelp = false;                       // ヘルプを表示するか
                dialog.SupportMultiDottedExtensions = false;   // 複数の拡張子を使うか
                dialog.OverwritePrompt = true;                 // 存在する場合は確認する
                dialog.Title = "PCに書き出し";					// タイトル
                dialog.ValidateNames = true;                   // 文字列チェック
                // The handler is subscribed on a fresh dialog for each call, and that dialog is
                // disposed when the using block ends. This check is what rejects a confirmed name
                // whose extension is not npbu.
                dialog.FileOk += new System.ComponentModel.CancelEventHandler(dialog_FileOk);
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

        /// <summary>
        /// ダイアログ OK ボタンがクリックされたとき発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void dialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is SaveFileDialog dialog)
            {
                // The comparison ignores case because both sides are upper-cased. "data.NpBu"
                // gives ".NPBU" and is accepted. "data.txt" gives ".TXT", sets Cancel and keeps
                // the dialog open. A name with no extension skips the check and is accepted.
                string openedExt = Path.GetExtension(dialog.FileName);
                if (string.IsNullOrEmpty(openedExt) == false)
                {
                    openedExt = openedExt.ToUpper();
                    string supportableExt = $".{"npbu".ToUpper()}";
                    if (openedExt != supportableExt)
                    {
                        // ※選択で拡張子が選択した拡張子のみの使用にしているので
                        // 基本的には起こりえないルート
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
