/*
 * Shows the backups held in one backup file under the model's root folder, with the drive's free
 * and total space, and runs backup actions on them. Load checks that the root path and backup file
 * exist, then fills the labels and binds the loaded backup list to the grid; any failure there
 * cancels the dialog. Every button and context-menu item works through a BackupController, then
 * updates the binding source and refreshes the disk-space label. The backup name is the only
 * visible editable column: edits are checked in CellValidating and written back to the backup file
 * in CellEndEdit. When Action is "make", Shown starts backup creation at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Util.Collections;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    public partial class MaintenanceCatseye2BackupDataPopup : BaseDialog
    {
        /// <summary>
        /// Compared with "make" in the Shown handler, so the caller sets it through Action before
        /// the dialog is shown.
        /// </summary>
        private string action;
        private NameCardDatabaseModel nameCardDatabaseModel;

        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// Every handler reads RootPath from the stored model, and the model is not null-checked
        /// here.
        /// </summary>
        public MaintenanceCatseye2BackupDataPopup(NameCardDatabaseModel nameCardDatabaseModel)
        {
            InitializeComponent();

            this.nameCardDatabaseModel = nameCardDatabaseModel;

            // メニュー
            this.backupNameColumn.AcceptKeys = AcceptKeys.Pitrec;
            SToolStripProfessionalRenderer.SetRenderer(contextMenuStrip);
        }

        /// <summary>
        /// Having any DataError handler stops the DataGridView from showing its own error dialog
        /// for bad cell values, so leaving this empty keeps such errors silent.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // DBに異常データが入っている場合のワークアラウンド
            // ファイル名ロールバック時に元データで上書きできない不具合があるため
        }

        // --------------------------------------------------------
        // イベント通知
        // --------------------------------------------------------

        private void MaintenanceCatseye2BackupDataPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed check sets DialogResult in Load, which closes the dialog before it is
                // shown. An empty root path fails without a message, while a missing backup file
                // shows one.
                if (!PreconditionCheck())
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                DisplayFolderInfo();
                // Folder info comes before the backup list, so the header and disk label are
                // filled even if list loading reports errors.
                DisplayBackupInfo();

                // The designer already sets this same limit. It is set again once the data has
                // been bound.
                this.backupNameColumn.ShiftJisMaxLength = 124;
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータ読み込み失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                DialogResult = DialogResult.Cancel;
            }
        }

        private bool PreconditionCheck()
        {
            if (string.IsNullOrEmpty(this.nameCardDatabaseModel.RootPath))
            {
                return false;
            }
            // The backup file path is built from the root path, so later reads and writes of
            // backup records all use this one file.
            string backupFilePath = Catseye2FileNameUtility.GetBackupFilePath(this.nameCardDatabaseModel.RootPath);
            if (!File.Exists(backupFilePath))
            {
                MessagePopup.ErrorBackupFileNotExists(this);
                return false;
            }
            return true;
        }

        // --------------------------------------------------------
        // 画面表示
        // --------------------------------------------------------

        private void DisplayFolderInfo()
        {
            // Only the last path segment is shown, so "C:\Data\Cards" is shown as "Cards".
            this.topMessageLabel.Text = string.Format("”{0}” フォルダのバックアップデータ", Path.GetFileName(this.nameCardDatabaseModel.RootPath));

            // ディスク情報
            DriveInfo driveInfo = null;
            try
            {
                // For "D:\Cards" the root is "D:\", whose first letter 'd' passes the range test.
                // A UNC root such as "\\server\share" starts with '\', so no DriveInfo is made and
                // the label is cleared.
                String rootPath = Path.GetPathRoot(this.nameCardDatabaseModel.RootPath);
                if (!string.IsNullOrEmpty(rootPath))
                {
                    char driveLetter = rootPath.ToLower()[0];
                    if ('a' <= driveLetter && driveLetter <= 'z')
                    {
                        driveInfo = new DriveInfo(driveLetter.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ドライブ情報の取得に失敗", ex);
            }

            // A drive that is not ready, or whose info could not be read, leaves the label empty
            // instead of showing stale numbers.
            if (driveInfo != null && driveInfo.IsReady)
            {
                long freeSpace = driveInfo.AvailableFreeSpace;
                long totalSpace = driveInfo.TotalSize;
                this.diskSpaceLabel.Text = string.Format("空き領域 {0} / 全体 {1}", FormatDiskSpace(freeSpace), FormatDiskSpace(totalSpace));
            }
            else
            {
                this.diskSpaceLabel.Text = "";
            }
        }

        /// <summary>
        /// ディスクサイズをMB単位でフォーマットする。
        /// </summary>
        private string FormatDiskSpace(long space)
        {
            // The list has one unit, so the loop runs once and the result is always in MB. Growing
            // the divisor by 1024 never has an effect.
            String[] formatList = { "MB" };
            decimal unitSize = new decimal(1024 * 1024);
            decimal spaceValue = 0;
            string spaceUnit = formatList[0];
            for (int i = 0; i < formatList.Length; ++i)
            {
                spaceUnit = formatList[i];
                // Dividing a long by a decimal keeps the fraction. 5,368,709,120 bytes / 1,048,576
                // = 5120, formatted as "5,120.0 MB".
                spaceValue = space / unitSize;
                if (spaceValue < 1024)
                {
                    break;
                }
                unitSize *= 1024;
            }
            return string.Format("{0} {1}", spaceValue.ToString("0,0,0.0"), spaceUnit);
        }

        private void DisplayBackupInfo()
        {
            // バックアップファイル
            string sourcePath = Catseye2FileNameUtility.GetBackupFilePath(this.nameCardDatabaseModel.RootPath);
            string sourceDir = Path.GetDirectoryName(sourcePath);

            // Starts empty, so if the backup file cannot be read the loop is skipped and the grid
            // binds to an empty list.
            List<Catseye2BackupMainData> backupMainDataList = new List<Catseye2BackupMainData>();
            try
            {
                using (BudbBackupDatabaseModel backupDatabaseModel = new BudbBackupDatabaseModel(sourcePath))
                {
                    // バックアップのメイン情報
                    backupMainDataList = backupDatabaseModel.ReadAll();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorIO(this, sourcePath);
            }
            // Each main entry is opened through the name-card model to fill in its sub entries'
            // card counts, My List groups and bookmark groups. If any of that fails, the whole
            // main entry is dropped.
            for (int i = 0; i < backupMainDataList.Count; ++i)
            {
                // バックアップのサブ情報
                Catseye2BackupMainData backupMainData = backupMainDataList[i];
                // Holds the last name-card file path built, so the error message can name it. It
                // stays null if the failure happens before the first sub entry is reached.
                string failedFile = null;
                try
                {
                    // One model is opened per main entry. Changing BoxId for each sub entry lets
                    // that single model serve every box in the backup.
                    using (Catseye2BudbNameCardDatabaseModel nameCardDatabaseModel = new Catseye2BudbNameCardDatabaseModel(sourceDir, backupMainData))
                    {
                        for (int j = 0; j < backupMainData.SubList.Count; ++j)
                        {
                            Catseye2BackupSubData backupSubData = backupMainData.SubList[j];
                            nameCardDatabaseModel.BoxId = backupSubData.BoxId;

                            // 名刺枚数
                            string fileKey = string.Format("budb_{0}", backupSubData.BackupId);
                            failedFile = Catseye2FileNameUtility.GetNameCardFileName(fileKey, backupSubData.BoxId);
                            failedFile = Path.Combine(sourceDir, failedFile);
                            backupSubData.MyCardCount = nameCardDatabaseModel.MyCardCount;

                            // マイリスト
                            backupSubData.MyListList = nameCardDatabaseModel.GetGroupMasterList(GroupKind.MyList);

                            // ブックマーク
                            backupSubData.BookmarkList = nameCardDatabaseModel.GetGroupMasterList(GroupKind.Bookmark);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("バックアップ情報読み込み失敗", ex);
                    MessagePopup.ErrorIO(this, failedFile);

                    // リストから削除
                    backupMainDataList.RemoveAt(i--);
                }
            }

            backupMainDataList.Sort();
            // Replacing DataSource drops any rows and position shown before, which is why this
            // method also serves as a full reload after a failed save.
            this.backupMainDataBindingSource.DataSource = new SortableBindingList<Catseye2BackupMainData>(backupMainDataList);
        }

        private void MaintenanceCatseye2BackupDataPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                // バックアップの作成
                if (this.action == "make")
                {
                    // Runs in Shown, not Load, so the list is already on screen when creation
                    // begins.
                    this.makeButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        // --------------------------------------------------------
        // コントローラ
        // --------------------------------------------------------

        private void makeButton_Click(object sender, EventArgs e)
        {
            try
            {
                BackupController controller = new BackupController(this);
                Catseye2BackupMainData backup = controller.CreateBudbBackupFile(this.nameCardDatabaseModel);
                // A null result means there is no new backup to add, so the list and disk label
                // stay as they are.
                if (backup == null)
                {
                    return;
                }

                // Inserting at index 0 puts the new backup at the top regardless of sort order,
                // which is why row 0 is chosen below.
                this.backupMainDataBindingSource.Insert(0, backup);
                DisplayFolderInfo();

                // バックアップ名にフォーカス
                this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, 0];
                this.dataGridView.CurrentCell.Selected = true;
                // Starting the edit with all text selected lets the user name the new backup at
                // once. Leaving the cell then runs the validation and save handlers.
                this.dataGridView.BeginEdit(true);
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータの作成に失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Current follows the grid's current row through the binding. It is null when the
                // list is empty, which makes these actions do nothing.
                Catseye2BackupMainData backup = this.backupMainDataBindingSource.Current as Catseye2BackupMainData;
                if (backup == null)
                {
                    return;
                }

                BackupController controller = new BackupController(this);
                controller.OpenBudbBackupFile(this.nameCardDatabaseModel, backup);

                DisplayFolderInfo();
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータの展開に失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                Catseye2BackupMainData backup = this.backupMainDataBindingSource.Current as Catseye2BackupMainData;
                if (backup == null)
                {
                    return;
                }

                BackupController controller = new BackupController(this);
                // The row leaves the list only when the controller reports Success. The disk label
                // is refreshed either way.
                if (controller.DeleteBudbBackupFile(this.nameCardDatabaseModel, backup) == ProcessResult.Success)
                {
                    this.backupMainDataBindingSource.RemoveCurrent();
                }

                DisplayFolderInfo();
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップデータの削除に失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            try
            {
                Catseye2BackupMainData backup = this.backupMainDataBindingSource.Current as Catseye2BackupMainData;
                if (backup == null)
                {
                    return;
                }

                BackupController controller = new BackupController(this);
                controller.CreateNpbuBackupFile(this.nameCardDatabaseModel, backup);

                DisplayFolderInfo();
            }
            catch (Exception ex)
            {
                Logger.Error("PCバックアップファイルの書き出しに失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            try
            {
                BackupController controller = new BackupController(this);
                Catseye2BackupMainData backup = controller.ImportBackupFile(this.nameCardDatabaseModel);
                if (backup != null)
                {
                    // Like creation, the imported backup goes to the top row and its name cell is
                    // selected, but no edit is started.
                    this.backupMainDataBindingSource.Insert(0, backup);

                    // バックアップ名にフォーカス
                    this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, 0];
                    this.dataGridView.CurrentCell.Selected = true;
                }

                DisplayFolderInfo();
            }
            catch (Exception ex)
            {
                Logger.Error("PCバックアップファイルの取り込みに失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void editBackupNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewCell selectedCell = this.dataGridView.CurrentCell;
                if (selectedCell != null)
                {
                    // The menu can be opened on any column, so the current cell is moved to the
                    // name column of the same row before editing.
                    if (selectedCell.ColumnIndex != this.backupNameColumn.Index)
                    {
                        // バックアップ名にフォーカス
                        this.dataGridView.CurrentCell = this.dataGridView[this.backupNameColumn.Index, selectedCell.RowIndex];
                        this.dataGridView.CurrentCell.Selected = true;
                    }
                    this.dataGridView.BeginEdit(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // ヘッダー行はスルー
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // 編集モードの場合
                if (!this.dataGridView[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    return;
                }

                // バックアップ名にスペースしか入っていないと空白扱い
                object value = e.FormattedValue;
                // Only the full-width space U+3000 is removed for this emptiness test. A blank
                // name cancels the edit, so the old name comes back and no warning is shown.
                if (value == null || value.ToString() == string.Empty || value.ToString().Replace("　", "").Length == 0)
                {
                    // 編集しないで閉じる
                    this.dataGridView.CancelEdit();
                    return;
                }

                // バックアップ名の重複チェック
                string backupName = e.FormattedValue.ToString();
                // Passing the row's own index keeps an unchanged name from matching itself.
                // Setting Cancel keeps the cell in edit mode until the name is unique.
                if (IsDuplicate(backupName, e.RowIndex))
                {
                    MessagePopup.WarnBackupNameDuplicated(this);
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップ名の保存に失敗", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // バックアップ名だけ編集可能
                Catseye2BackupMainData backupMainData = this.backupMainDataBindingSource.Current as Catseye2BackupMainData;
                if (backupMainData == null)
                {
                    return;
                }

                // DB更新
                string sourcePath = Catseye2FileNameUtility.GetBackupFilePath(this.nameCardDatabaseModel.RootPath);
                // The backup file is opened and disposed for each edit, so no connection is kept
                // open while the dialog is idle.
                using (BudbBackupDatabaseModel backupDatabaseModel = new BudbBackupDatabaseModel(sourcePath))
                {
                    backupDatabaseModel.UpdateBackupMain(backupMainData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("バックアップ名の保存に失敗", ex);
                MessagePopup.ErrorDatabase(this, ex);
                try
                {
                    // Reloading from the file throws away the unsaved name still shown in the
                    // grid. A second failure is only logged, so the user sees one message.
                    DisplayBackupInfo();
                }
                catch (Exception ex2)
                {
                    Logger.Error("例外発生", ex2);
                }
            }
        }

        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // 見出し行はスルー
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // 左右クリック以外はスルー
                if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                {
                    return;
                }

                // 右クリックだけ特殊処理
                if (e.Button == MouseButtons.Right)
                {
                    // 右クリックしたセルにフォーカス（WindowsMediaPlayer方式）
                    if (!this.dataGridView[e.ColumnIndex, e.RowIndex].Selected)
                    {
                        this.dataGridView.ClearSelection();
                        this.dataGridView.CurrentCell = this.dataGridView[e.ColumnIndex, e.RowIndex];
                        this.dataGridView.CurrentCell.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void dataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            try
            {
                // 見出し行はスルー
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    // Header cells get no menu, so the menu never opens without a row behind it.
                    return;
                }

                // 右クリックメニューを表示
                e.ContextMenuStrip = this.contextMenuStrip;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        // --------------------------------------------------------
        // ビジネスロジック
        // --------------------------------------------------------

        /// <summary>
        /// バックアップ名の重複に対応する
        /// 末尾に全角の"(2)"～"(9999)"を付けて62文字以内に収まる重複しない名前を返す。
        /// </summary>
        private string GetUniqueBackupName(string backupName)
        {
            // Passing -1 compares against every row. A name that is not taken comes back
            // unchanged.
            if (!IsDuplicate(backupName, -1))
            {
                return backupName;
            }

            string baseName = backupName;
            string uniqueBackupName = string.Empty;
            for (int i = 2; i <= 9999; ++i)
            {
                // If the conversion keeps one character per input character, "(12)" gives a
                // 4-character suffix, so the base name is cut to 58 characters to stay within 62.
                string numByComma = StringUtility.ConvertToFullWidth("(" + i + ")");

                // 62文字以内に収まるように元の名前を切り詰める
                uniqueBackupName = baseName;
                int cutLength = 62 - numByComma.Length;
                if (uniqueBackupName.Length > cutLength)
                {
                    uniqueBackupName = uniqueBackupName.Substring(0, cutLength);
                }
                uniqueBackupName += numByComma;

                // 重複しない場合
                if (!IsDuplicate(uniqueBackupName, -1))
                {
                    break;
                }
                // Cleared after each failed try, so an empty string after the loop means every
                // suffix from 2 to 9999 was taken, which throws.
                uniqueBackupName = string.Empty;
            }
            if (uniqueBackupName == string.Empty)
            {
                throw new Exception("バックアップ名の重複が解決しない");
            }

            return uniqueBackupName;
        }

        /// <summary>
        /// 指定バックアップ名の重複判定。
        /// 重複したバックアップ名がない場合は、falseを返す。
        /// </summary>
        private bool IsDuplicate(string backupName, int rowIndex)
        {
            // Compares with the string == operator, which is exact and case-sensitive. A rowIndex
            // of -1, or any index beyond the list, skips no row.
            for (int i = 0; i < this.backupMainDataBindingSource.Count; ++i)
            {
                if (i == rowIndex)
                {
                    continue;
                }
                Catseye2BackupMainData backupMainData = this.backupMainDataBindingSource[i] as Catseye2BackupMainData;
                if (backupMainData.BackupName == backupName)
                {
                    return true;
                }
            }
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // ESCキーでキャンセルとして閉じる
                if (msg.Msg == MessageConstants.WM_KEYDOWN && keyData == Keys.Escape)
                {
                    // バックアップ名を編集中はESCキーは編集モードの取消に使用
                    if (!this.dataGridView.IsCurrentCellInEditMode)
                    {
                        // Returning true marks the key as handled. While a name is being edited,
                        // Escape goes to the base handling instead, so the grid can cancel the
                        // edit.
                        this.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                // Returning false after an error lets the key go on as if unhandled.
                return false;
            }
        }
    }
}
