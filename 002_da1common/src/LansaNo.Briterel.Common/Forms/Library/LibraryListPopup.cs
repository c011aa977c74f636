/*
 * Shows the stored libraries in a grid and lets the user add, delete, rename and relocate them.
 * Each change goes through a LibraryController created with this form, and only a Success result
 * triggers LoadLibraryList, which re-reads every library from SystemDatabaseModel and rebinds the
 * grid. Each loaded record gets BeforeLibraryName set to its stored name, which the rename handler
 * uses to detect unchanged input and to revert empty or rejected names. Handlers catch exceptions,
 * log them and show an error popup, except cell painting, which only logs.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Util.Collections;
using System;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Library
{
    /// <summary>
    /// ライブラリ一覧
    /// </summary>
    public partial class LibraryListPopup : BaseDialog
    {
        /// <summary>
        /// コントラクタ
        /// </summary>
        public LibraryListPopup()
        {
            InitializeComponent();

            // The renderer is applied after InitializeComponent, because the menu strip only
            // exists once that call has run.
            LansaNo.Briterel.Common.Windows.Forms.SToolStripProfessionalRenderer.SetRenderer(libraryLilstContextMenuStrip);
        }
        #region イベント
        /// <summary>
        /// 新規作成ボタンクリック
        /// </summary>
        private void newCreateLibraryButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A new controller is made for each action. A failed or cancelled add leaves the
                // grid as it is.
                var controller = new LibraryController(this);
                if (controller.AddLibrary() == ProcessResult.Success)
                {   // ライブラリの追加が成功した場合
                    LoadLibraryList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ライブラリ新規作成で例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 画面読込イベント
        /// </summary>
        private void EditLibraryPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // This is the first fill of the grid. If no cell is current at this point,
                // LoadLibraryList restores no selection.
                LoadLibraryList();
            }
            catch (Exception ex)
            {
                Logger.Error("画面読み込みイベントで例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// ライブラリ一覧のセル描画イベント
        /// </summary>
        private void libraryDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the column header row. Only the right border of the 場所
                // header is dropped, so no divider is drawn between it and the untitled "..."
                // button column header.
                if (e.RowIndex < 0 &&
                    e.ColumnIndex == pathDataGridViewTextBoxColumn.Index)
                {   // ヘッダの「場所」の右ボーダーを描画しない
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("セルの描画イベントで例外発生", ex);
            }
        }

        /// <summary>
        /// ライブラリ一覧のセルクリックイベント
        /// </summary>
        private void libraryDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // CellContentClick also fires for header cells with RowIndex -1, and Rows[-1]
                // would throw.
                if (e.RowIndex < 0)
                {   // ヘッダークリック
                    return;
                }

                // Only the "..." button column reacts. The dialog opens at the row's current Path,
                // and cancelling it changes nothing. EditLibraryPath receives both the record and
                // the chosen folder, and the list is reloaded only if it returns Success.
                if (e.ColumnIndex == selectFolderColumn.Index)
                {   // パス選択列クリック
                    var libraryManagementData = libraryDataGridView.Rows[e.RowIndex].DataBoundItem as LibraryManagementData;

                    // 現在のパスを初期化する
                    folderBrowserDialog.SelectedPath = libraryManagementData.Path;

                    // ライブラリ保存先フォルダ選択ダイアログを表示する
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        var controller = new LibraryController(this);

                        // 入力チェック
                        if (controller.EditLibraryPath(libraryManagementData, folderBrowserDialog.SelectedPath) == ProcessResult.Success)
                        {   // ライブラリパスの編集保存が成功した場合、ライブラリ一覧を再読み込み
                            LoadLibraryList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外の例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 「削除」メニュークリック
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is the row made current by CellContextMenuStripNeeded on right-click,
                // so the menu acts on the clicked row. The range check stops the handler from
                // indexing outside Rows.
                int rowIndex = libraryDataGridView.CurrentRow.Index;
                if (rowIndex < 0 || libraryDataGridView.Rows.Count <= rowIndex)
                {   // 行選択が、-1 で選択されていない場合は処理終了
                    return;
                }

                // The record comes from the bound item rather than the cells, so the hidden
                // LibraryId and DisplayOrder columns travel with it.
                LibraryManagementData libraryManagementData = libraryDataGridView.Rows[rowIndex].DataBoundItem as LibraryManagementData;

                var controller = new LibraryController(this);

                // ライブラリを削除
                if (controller.DeleteLibrary(libraryManagementData, false) == ProcessResult.Success)
                {   // ライブラリの削除が成功した場合
                    LoadLibraryList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外の例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 「ライブラリ名の編集」メニュークリック
        /// </summary>
        private void editLibraryNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 is the library name column, the first one added to the grid. The grid's
                // EditMode is EditOnF2, so without BeginEdit the user would have to press F2.
                // BeginEdit(true) selects the whole name.
                int rowIndex = libraryDataGridView.CurrentRow.Index;
                if (rowIndex < 0 || libraryDataGridView.Rows.Count <= rowIndex)
                {   // 行選択が、-1 で選択されていない場合は処理終了
                    return;
                }

                // ライブラリ名列
                libraryDataGridView.CurrentCell = libraryDataGridView[0, rowIndex];

                // 編集モード開始
                libraryDataGridView.BeginEdit(true);
            }
            catch (Exception ex)
            {
                Logger.Error("想定外の例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }


        /// <summary>
        /// ライブラリ一覧の右クリックイベント
        /// </summary>
        private void libraryDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            try
            {
                // Returning without setting e.ContextMenuStrip means no menu appears for header
                // cells.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {   // ヘッダーセルが選択された場合と行、列番号が -1 の場合は、右クリックメニューを表示しない
                    return;
                }

                // 右クリックしたセルを行選択状態にする
                libraryDataGridView.CurrentCell = libraryDataGridView[e.ColumnIndex, e.RowIndex];

                // ライブラリ一覧右クリックメニューを表示
                e.ContextMenuStrip = libraryLilstContextMenuStrip;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外の例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
        /// <summary>
        /// ライブラリ一覧の入力後イベント
        /// </summary>
        private void libraryDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the name column is handled here. The path column is read-only, and the
                // "..." column is changed through the folder dialog.
                if (e.RowIndex < 0 || e.ColumnIndex != libraryNameDataGridViewTextBoxColumn.Index)
                {   // 行インデックスが0未満 or 編集終了した列がライブラリ名の列でない の場合は処理しない
                    return;
                }

                // ライブラリ管理情報を取得
                var libraryManageMentData = libraryDataGridView.Rows[e.RowIndex].DataBoundItem as LibraryManagementData;

                // 編集終了したセルの値を取得
                object cellValue = libraryDataGridView[e.ColumnIndex, e.RowIndex].Value;

                // 編集終了したセルの値を文字列に格納
                string editedLibraryName = cellValue == null ? "" : cellValue.ToString();
                // An empty or null entry is reverted without calling the controller. For example,
                // clearing "Books" and leaving the cell shows "Books" again.
                if (editedLibraryName.Length == 0)
                {   // ライブラリ名に入力がなかったとき
                    // 編集前のライブラリ名に戻す
                    libraryDataGridView[e.ColumnIndex, e.RowIndex].Value = libraryManageMentData.BeforeLibraryName;
                    return;
                }

                // Leaving the editor without changing the text saves nothing.
                if (editedLibraryName == libraryManageMentData.BeforeLibraryName)
                {   // ライブラリ名が変更されていない場合は処理終了
                    return;
                }

                // If the controller does not return Success, the cell is set back to
                // BeforeLibraryName, so the grid never keeps a name that was not saved.
                var controller = new LibraryController(this);

                // ライブラリ名編集
                if (controller.EditLibraryName(libraryManageMentData, editedLibraryName) != ProcessResult.Success)
                {   // ライブラリ名の編集に失敗した場合
                    // 編集前のライブラリ名に戻す
                    libraryDataGridView[e.ColumnIndex, e.RowIndex].Value = libraryManageMentData.BeforeLibraryName;
                    return;
                }

                // ライブラリ一覧の再表示
                LoadLibraryList();
            }
            catch (Exception ex)
            {
                Logger.Error("想定外の例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
        #endregion

        #region プライベートメソッド
        
        /// <summary>
        /// ライブラリ一覧再表示
        /// </summary>
        private void LoadLibraryList()
        {
            // システムデータベースのモデルのインスタンスを取得
            var systemDatabaseModel = SystemDatabaseModel.Instance;
            // -1 means no cell was current. Only the row is remembered, and the selection is later
            // restored to column 0.
            int editCellRowIndex = -1;

            if (libraryDataGridView.CurrentCell != null)
            {   // 現在選択中のセルがあれば再表示後もに選択中のセルの状態にする
                editCellRowIndex = libraryDataGridView.CurrentCell.RowIndex;
            }

            // Every library is re-read, so the grid shows the stored state after each change.
            var libraryManagementDataList = systemDatabaseModel.SelectAllLibrary();
            foreach (var masterLibraryManagementData in libraryManagementDataList)
            {   // 編集前ライブラリ名に現在のライブラリ名をセット
                // This baseline is what the rename handler compares against and reverts to.
                masterLibraryManagementData.BeforeLibraryName = masterLibraryManagementData.LibraryName;
            }

            // Mono は一覧を差し替えるとき前の一覧の位置で現在のセルを動かすため、先頭に戻しておく
            libraryManagementDataBindingSource.Position = 0;
            // ライブラリ管理情報一覧をバインディングリストに格納
            libraryManagementDataBindingSource.DataSource = new SortableBindingList<LibraryManagementData>(libraryManagementDataList);
            // データバインド情報再表示
            libraryManagementDataBindingSource.ResetBindings(false);

            // 選択セル状態の変更
            if (0 <= editCellRowIndex)
            {   // 編集セルがある場合

                // For example, with three rows and row 2 current, deleting that library leaves
                // Count 2, so the index becomes 1, the new last row. If the list is now empty, the
                // index becomes -1 and the next check skips selection.
                if (libraryManagementDataList.Count <= editCellRowIndex)
                {   // 編集セルが削除されていた場合は、新しい末尾行を編集セルにする
                    editCellRowIndex = libraryManagementDataList.Count - 1;
                }

                if (0 <= editCellRowIndex)
                {   // 編集セルが再表示後も存在した場合
                    libraryDataGridView.CurrentCell = libraryDataGridView[0, editCellRowIndex];
                }
            }
        }

        /// <summary>
        /// オブジェクトリソースの後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and the context menu, because both were created
            // with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
