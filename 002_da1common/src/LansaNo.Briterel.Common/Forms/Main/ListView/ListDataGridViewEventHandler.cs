/*
 * Runs the main form's name-card list grid. The constructor wires grid, binding-source and
 * context-menu events. Edits, key presses, clicks and drags become calls on NameCardController or
 * the database model, and headers, check boxes, stars and icon cells are owner-drawn. Sort state
 * lives in sortedColumn and sortOrder: SortRows writes them, DrawSortGlyph reads them, and
 * DataBindingComplete reuses them to re-sort after each rebinding unless
 * BaseEventHandler.skipListViewSort is set. currentRow links CurrentCellChanged to CellFormatting
 * for the focused-row colour, and listMouseDownPoint links MouseDown, MouseMove and MouseUp to
 * start drags. A failed edit is undone by restoring a clone of the bound NameCardData and calling
 * ReloadContents.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Entity;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Briterel.Comparer;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Forms.Main.ListView
{
    /// <summary>
    /// Keeps view state shared across grid events. sortedColumn and sortOrder start as the kana
    /// company-name column, ascending. currentRow is -1 while no row is current. listMouseDownPoint
    /// is Point.Empty unless a left press landed on a row. The two pens are kept for
    /// DrawCellsBorder, which runs for most cells on every paint. selectionBackgroundColor is used
    /// by CellFormatting both for the current row and for rows whose NameCardData.Selected is true.
    /// Because Point.Empty is (0,0), a press on the grid's exact top-left pixel reads as no press.
    /// </summary>
    public class ListDataGridViewEventHandler : BaseEventHandler
    {
        /// <summary>
        /// ソート順
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// ソートされているカラム
        /// </summary>
        private DataGridViewColumn sortedColumn;

        /// <summary>
        /// リスト編集時の右クリック時の座標
        /// </summary>
        private Point listMouseDownPoint = Point.Empty;

        /// <summary>
        /// 枠線に使用する色（外側）
        /// </summary>
        private Pen lightBorderPen = new Pen(Color.FromArgb(124, 124, 124));

        /// <summary>
        /// 枠線に使用する色（内側）
        /// </summary>
        private Pen darkBorderPen = new Pen(Color.FromArgb(0, 0, 0));

        /// <summary>
        /// フォーカスのある行
        /// </summary>
        private int currentRow = -1;

        /// <summary>
        /// 選択色（非アクティブ：青）
        /// </summary>
        private Color selectionBackgroundColor = Color.FromArgb(112, 152, 184);

        /// <summary>
        /// Every handler below is attached here, so this object must be built after mainForm has
        /// created its grid, binding source and menu items. No subscription is removed anywhere in
        /// this class, so each one lasts as long as the controls do.
        /// </summary>
        public ListDataGridViewEventHandler(MainForm mainForm)
            : base(mainForm)
        {
            // 名刺リスト編集時コンテキストメニュー
            mainForm.listEditContextMenuStrip.Opening += new CancelEventHandler(listEditContextMenuStrip_Opening);

            // 現在名刺変更時
            mainForm.nameCardDataBindingSource.CurrentChanged += new EventHandler(nameCardDataBindingSource_CurrentChanged);

            // バックイメージ削除
            mainForm.listEditDeleteBackImageToolStripMenuItem.Click += new EventHandler(listEditDeleteBackImageToolStripMenuItem_Click);

            // フリーハンドメモ削除
            mainForm.listEditDeleteFreeHandMemoToolStripMenuItem.Click += new EventHandler(listEditDeleteFreeHandMemoToolStripMenuItem_Click);
            // リスト編集：コピー
            mainForm.listEditCopyToolStripMenuItem.Click += new EventHandler(listEditCopyToolStripMenuItem_Click);
            // リスト編集：貼り付け
            mainForm.listEditPasteToolStripMenuItem.Click += new EventHandler(listEditPasteToolStripMenuItem_Click);
            // リスト編集：削除
            mainForm.listEditDeleteToolStripMenuItem.Click += new EventHandler(listEditDeleteToolStripMenuItem_Click);
            // リスト編集：会社名を編集
            mainForm.listEditCompanyNameToolStripMenuItem.Click += new EventHandler(listEditCompanyNameToolStripMenuItem_Click);
            // リスト編集：名刺を移動
            mainForm.listEditNameCardMoveToolStripMenuItem.Click += new EventHandler(listEditNameCardMoveToolStripMenuItem_Click);
            // リスト編集：名刺を複製
            mainForm.listEditNameCardCopyToolStripMenuItem.Click += new EventHandler(listEditNameCardCopyToolStripMenuItem_Click);
            // リスト編集：切り取り
            mainForm.listEditCutToolStripMenuItem.Click += new EventHandler(listEditCutToolStripMenuItem_Click);
            // リスト編集：選択した名刺のチェック切り替え
            mainForm.checkAllToolStripMenuItem.Click += new EventHandler(checkAllToolStripMenuItem_Click);

            // datagridviewの現在セルが変更された時
            mainForm.listDataGridView.CurrentCellDirtyStateChanged += new EventHandler(listDataGridView_CurrentCellDirtyStateChanged);

            // セルにマウスが入った時
            mainForm.listDataGridView.CellMouseEnter += new DataGridViewCellEventHandler(listDataGridView_CellMouseEnter);
            // セルからマウスが離れた時
            mainForm.listDataGridView.CellMouseLeave += new DataGridViewCellEventHandler(listDataGridView_CellMouseLeave);
            // 現在セルが変更された時
            mainForm.listDataGridView.CurrentCellChanged += new EventHandler(listDataGridView_CurrentCellChanged);
            // データソースと同期が終わった時
            mainForm.listDataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(listDataGridView_DataBindingComplete);
            // セルの描画
            mainForm.listDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(listDataGridView_CellPainting);
            // カラムヘッダーがクリックされた
            mainForm.listDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(listDataGridView_ColumnHeaderMouseClick);
            // データグリッドでのデータエラー
            mainForm.listDataGridView.DataError += new DataGridViewDataErrorEventHandler(listDataGridView_DataError);
            // セルが書式設定される
            mainForm.listDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(listDataGridView_CellFormatting);
            // キーが押された
            mainForm.listDataGridView.KeyDown += new KeyEventHandler(listDataGridView_KeyDown);
            // セルがダブルクリックされた
            mainForm.listDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(listDataGridView_CellMouseDoubleClick);
            // マウスが押された
            mainForm.listDataGridView.MouseDown += new MouseEventHandler(listDataGridView_MouseDown);
            // マウスが動いた
            mainForm.listDataGridView.MouseMove += new MouseEventHandler(listDataGridView_MouseMove);
            // マウスが離された
            mainForm.listDataGridView.MouseUp += new MouseEventHandler(listDataGridView_MouseUp);
            // 編集文字列が文字列に有効であるかどうか
            mainForm.listDataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(listDataGridView_CellValidating);
            // セルの値が変更された時
            mainForm.listDataGridView.CellValueChanged += new DataGridViewCellEventHandler(listDataGridView_CellValueChanged);
            // セルのマウスが押された時
            mainForm.listDataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(listDataGridView_CellMouseDown);
            // 行の右クリックメニューが必要になった
            mainForm.listDataGridView.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(listDataGridView_RowContextMenuStripNeeded);
            // セルの右クリックメニューが必要になった
            mainForm.listDataGridView.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(listDataGridView_CellContextMenuStripNeeded);

            // The starting sort key must be one of the grid's columns, because DataBindingComplete
            // re-sorts by sortedColumn after each rebinding. Starting at Ascending means the first
            // header click on this same column flips it to Descending.
            sortedColumn = mainForm.companyNameKanaDataGridViewTextBoxColumn;
            sortOrder = SortOrder.Ascending;
        }

        #region リスト編集（フリーハンドメモ）

        /// <summary>
        /// 「リスト編集：フリーハンドメモ削除」メニュー項目クリック
        /// </summary>
        void listEditDeleteFreeHandMemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the free-hand memo from each selected row that has one, or from
            // mainForm.Current when no whole row is selected. The work runs between
            // UndoManager.BeginRec and EndRec. Any exception is shown through MessagePopup instead
            // of leaving the menu click.
            try
            {
                // アンドゥ記録開始
                UndoManager.BeginRec();
                // On an exception, CancelRec runs first and the exception is rethrown, and the
                // finally block still calls EndRec. The failure order is therefore BeginRec,
                // CancelRec, EndRec, and the success order is BeginRec, EndRec.
                try
                {
                    // A new controller is made for every click and bound to mainForm; nothing from
                    // it is kept between calls.
                    NameCardController controller = new NameCardController(mainForm);

                    // リスト上の選択名刺が一枚も無い場合は、
                    // 詳細の表示対象名刺に対して操作。
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0)
                    {
                        // Rows whose bound item is not a NameCardData, or that have no memo, are
                        // skipped. The first Fail result stops the loop, and rows already
                        // processed stay changed. Cancel or any other result moves on to the next
                        // row.
                        foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                        {
                            NameCardData nameCardData = row.DataBoundItem as NameCardData;
                            if (nameCardData != null)
                            {
                                if (nameCardData.HasFreeHandMemo)
                                {
                                    ProcessResult result = controller.DeleteFreeHandMemo(mainForm.CurrentNameCardDatabaseModel, nameCardData);
                                    if (result == ProcessResult.Fail)
                                    {
                                        // 処理続行不能
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // リスト上の選択名刺が一枚も無い場合
                        // 詳細の表示対象名刺に対して操作。
                        controller.DeleteFreeHandMemo(mainForm.CurrentNameCardDatabaseModel, mainForm.Current);
                    }
                    // The single-card path ignores the controller's result, so the refresh below
                    // runs whatever it returned. The grid is rebound only in list view, but the
                    // detail view and card image are refreshed in every mode so they show the
                    // change even while the list is hidden.
                    if (CurrentViewMode == ViewMode.ListView)
                    {
                        this.ResetListViewBindings(false);
                    }

                    mainForm.RefreshDetailView();
                    mainForm.RefreshNameCardImage(true);
                }
                catch
                {
                    // アンドゥ記録キャンセル
                    UndoManager.CancelRec();
                    throw;
                }
                finally
                {
                    // アンドゥ記録終了
                    UndoManager.EndRec();
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }
        #endregion

        #region リスト編集（バックイメージ）

        /// <summary>
        /// 「リスト編集：バックイメージ削除」メニュー項目クリック
        /// </summary>
        void listEditDeleteBackImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the free-hand memo handler step for step but checks HasBackImage and calls
            // DeleteBackImage. The same undo bracket, the same stop on the first Fail, and the
            // same refresh order apply.
            try
            {
                // アンドゥ記録開始
                UndoManager.BeginRec();
                try
                {
                    NameCardController controller = new NameCardController(mainForm);

                    // リスト上の選択名刺が一枚も無い場合は、
                    // 詳細の表示対象名刺に対して操作。
                    if (this.mainForm.listDataGridView.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                        {
                            NameCardData nameCardData = row.DataBoundItem as NameCardData;
                            if (nameCardData != null)
                            {
                                // The controller is only asked for rows that report a back image.
                                // This matches the context menu, which enables this item only when
                                // at least one selected row has one.
                                if (nameCardData.HasBackImage)
                                {
                                    ProcessResult result = controller.DeleteBackImage(mainForm.CurrentNameCardDatabaseModel, nameCardData);
                                    if (result == ProcessResult.Fail)
                                    {
                                        // 処理続行不能
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // リスト上の選択名刺が一枚も無い場合
                        // 詳細の表示対象名刺に対して操作。
                        controller.DeleteBackImage(mainForm.CurrentNameCardDatabaseModel, mainForm.Current);
                    }
                    // Rebinding lets the back-image column reflect the deletion. The detail view
                    // and card image refresh regardless of the current view mode.
                    if (this.CurrentViewMode == ViewMode.ListView)
                    {
                        this.ResetListViewBindings(false);
                    }

                    mainForm.RefreshDetailView();
                    mainForm.RefreshNameCardImage(true);
                }
                catch
                {
                    // アンドゥ記録キャンセル
                    UndoManager.CancelRec();
                    throw;
                }
                finally
                {
                    // アンドゥ記録終了
                    UndoManager.EndRec();
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }
        #endregion

        /// <summary>
        /// データグリッドでの右クリックメニューが必要になった
        /// </summary>
        void listDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {

            // Only data cells get the list-edit menu. Column-header cells report a negative row
            // index and row-header cells a negative column index; both get no menu, so
            // right-clicking them shows nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                e.ContextMenuStrip = null;
                return;
            }
            e.ContextMenuStrip = this.mainForm.listEditContextMenuStrip;
        }

        // 右クリックメニュー
        void listDataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // A negative row index gets no menu. Any other row keeps whatever menu the event
            // already carries, so the per-cell handler above decides for data cells.
            if (e.RowIndex < 0)
            {
                e.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 「選択した名刺のチェック切り替え」メニュー項目クリック
        /// </summary>
        void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check column for every row that has at least one selected cell. If any
            // such row is unchecked or null, all of them become checked; otherwise all become
            // unchecked. For example, rows 2 and 5 holding true and false give checkFlag true, so
            // both end up true. If both held true, both become false.
            try
            {
                List<int> rowIndexList = new List<int>();
                // SelectedCells can hold several cells of one row, so row indices are collected
                // once each before the two row loops run.
                foreach (DataGridViewCell cell in mainForm.listDataGridView.SelectedCells)
                {
                    if (rowIndexList.Contains(cell.RowIndex) == false)
                    {
                        rowIndexList.Add(cell.RowIndex);
                    }
                }
                // With nothing selected there is nothing to toggle, and the header is not
                // repainted.
                if (rowIndexList.Count == 0)
                {
                    return;
                }
                {
                    bool checkFlag = false;
                    foreach (int rowIndex in rowIndexList)
                    {
                        // checkObj is cast to bool, so the check column must hold bool or null
                        // values. The first unchecked or null row settles the decision and ends
                        // the scan.
                        object checkObj = mainForm.listDataGridView[mainForm.selectedColumn.Index, rowIndex].Value;
                        if (checkObj == null || ((bool)checkObj) == false)
                        {
                            checkFlag = true;
                            break;
                        }
                    }
                    foreach (int rowIndex in rowIndexList)
                    {
                        object checkObj = mainForm.listDataGridView[mainForm.selectedColumn.Index, rowIndex].Value;
                        // Only rows whose value differs from the target are written and repainted.
                        if (checkObj == null || ((bool)checkObj) != checkFlag)
                        {
                            mainForm.listDataGridView[mainForm.selectedColumn.Index, rowIndex].Value = checkFlag;
                            mainForm.listDataGridView.InvalidateRow(rowIndex);
                        }
                    }
                    // The header cell is repainted because DrawColumnHeader draws its checked,
                    // unchecked or mixed summary box from these same column values.
                    mainForm.listDataGridView.InvalidateCell(mainForm.selectedColumn.HeaderCell);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでのセルのマウスが押された
        /// </summary>
        void listDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click moves the current cell to the clicked cell without losing a multi-cell
            // selection, so the context menu then acts on what the user had selected. Left and
            // middle presses return at once and keep the grid's default behaviour.
            try
            {
                // 右クリックでない場合は選択項目の変更を行わない
                if ((e.Button & MouseButtons.Right) != MouseButtons.Right)
                {
                    return;
                }

                // 座標が不正であればなにもしない
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    // Header and row-header presses report a negative index and leave the current
                    // cell and selection as they were.
                    return;
                }

                // 選択セルのアドレス一覧を保持しておく
                DataGridViewSelectedCellCollection selectedCells = this.mainForm.listDataGridView.SelectedCells;

                // マウスが押された位置をカレントにする
                this.mainForm.listDataGridView.CurrentCell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];

                // 保持しておいた選択コレクションを再選択
                foreach (DataGridViewCell cell in selectedCells)
                {
                    // Setting CurrentCell can reset the grid's selection, so every cell read
                    // before the move is marked selected again.
                    cell.Selected = true;
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでのセルの値が変更された時
        /// </summary>
        void listDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Saves changes to the star and send-target columns whenever their cell values change,
            // including the toggles that ListDataGridViewBeginEdit writes into cell.Value. Other
            // columns fall through and only refresh the detail view, because their text is saved
            // in CellValidating.
            try
            {
                NameCardController controller = new NameCardController(mainForm);
                NameCardDatabaseModel model = this.mainForm.CurrentNameCardDatabaseModel;
                if (model == null)
                {
                    return;
                }

                // With no model open, nothing is saved or refreshed. Header and row-header changes
                // report a negative index and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                NameCardData nameCardData = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as
                    NameCardData;
                if (nameCardData == null)
                {
                    return;
                }
                // A clone is taken before the controller runs, so a non-Success result can put
                // every field back with CopyFrom. ReloadContents then redraws from the restored
                // data.
                NameCardData clonedData = nameCardData.Clone() as NameCardData;

                object editData = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex].Value;

                // editData is cast straight to bool, so these two columns must hold bool values
                // when this event fires.
                if (e.ColumnIndex == this.mainForm.starStringDataGridViewTextBoxColumn.Index)
                {
                    // 星
                    if (controller.EditStar(model, nameCardData, (bool)editData) != ProcessResult.Success)
                    {
                        nameCardData.CopyFrom(clonedData);
                        this.mainForm.ReloadContents();
                        return;
                    }
                }
                else if (e.ColumnIndex == this.mainForm.sendTargetDataGridViewCheckBoxColumn.Index)
                {
                    // 募集中
                    if (controller.EditSendTarget(model, nameCardData, (bool)editData) != ProcessResult.Success)
                    {
                        nameCardData.CopyFrom(clonedData);
                        this.mainForm.ReloadContents();
                        return;
                    }
                    // Only the send-target branch rebinds the list after a successful save; the
                    // star branch relies on the detail refresh below.
                    this.ResetListViewBindings(false);
                }
                // 詳細の更新
                this.mainForm.RefreshDetailView();
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでのセルの値が有効かどうかを検証し必要に応じて書き込む
        /// </summary>
        void listDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Saves typed text through the controller method that matches the column when the user
            // leaves the cell. e.Cancel is never set, so validation never holds focus in the cell.
            // A rejected value is dropped with CancelEdit, and on Fail the bound data is also
            // restored from a clone and the form reloaded.
            try
            {
                // FormattedValue is the edited content still in display form. Each branch passes
                // its ToString result to the controller.
                object editData = e.FormattedValue;
                NameCardDatabaseModel model = this.mainForm.CurrentNameCardDatabaseModel;
                if (model == null)
                {
                    return;
                }

                // The row index is used as given, and rows not bound to a NameCardData are
                // ignored.
                NameCardData nameCardData = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as
                    NameCardData;
                if (nameCardData == null)
                {
                    return;
                }
                NameCardData clonedData = nameCardData.Clone() as NameCardData;

                NameCardController controller = new NameCardController(this.mainForm);
                // Unknown stays the result for any column not listed below. The final else then
                // treats it like Success and refreshes the detail view.
                ProcessResult result = ProcessResult.Unknown;
                // The branches differ only in which controller method receives the text. Adding an
                // editable text column means adding a branch here, an entry in the
                // Delete/Backspace list in KeyDown, and an entry in the text-column list in
                // ListDataGridViewBeginEdit.
                if (e.ColumnIndex == this.mainForm.companyNameDataGridViewTextBoxColumn.Index)
                {
                    // 会社名
                    result = controller.EditCompanyName(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index)
                {
                    // 会社名カナ
                    result = controller.EditCompanyNameKana(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.nameDataGridViewTextBoxColumn.Index)
                {
                    // 名前
                    result = controller.EditName(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index)
                {
                    // 名前カナ
                    result = controller.EditNameKana(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.departmentDataGridViewTextBoxColumn.Index)
                {
                    // 部署名
                    result = controller.EditDepartment(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.titleDataGridViewTextBoxColumn.Index)
                {
                    // 肩書
                    result = controller.EditTitle(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index)
                {
                    // 郵便番号１
                    result = controller.EditZipCode1(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.address1DataGridViewTextBoxColumn.Index)
                {
                    // 住所１
                    result = controller.EditAddress1(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index)
                {
                    // 郵便番号２
                    result = controller.EditZipCode2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.address2DataGridViewTextBoxColumn.Index)
                {
                    // 住所２
                    result = controller.EditAddress2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.tel1DataGridViewTextBoxColumn.Index)
                {
                    // 電話番号１
                    result = controller.EditTel1(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.tel2DataGridViewTextBoxColumn.Index)
                {
                    // 電話番号２
                    result = controller.EditTel2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.tel3DataGridViewTextBoxColumn.Index)
                {
                    // 電話番号３
                    result = controller.EditTel3(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.fax1DataGridViewTextBoxColumn.Index)
                {
                    // ファックス番号１
                    result = controller.EditFax1(model,
                       nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.fax2DataGridViewTextBoxColumn.Index)
                {
                    // ファックス番号２
                    result = controller.EditFax2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.fax3DataGridViewTextBoxColumn.Index)
                {
                    // ファックス番号３
                    result = controller.EditFax3(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.url1DataGridViewTextBoxColumn.Index)
                {
                    // ＵＲＬ１
                    result = controller.EditUrl1(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.url2DataGridViewTextBoxColumn.Index)
                {
                    // ＵＲＬ２
                    result = controller.EditUrl2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.mail1DataGridViewTextBoxColumn.Index)
                {
                    // メールアドレス１
                    result = controller.EditMail1(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.mail2DataGridViewTextBoxColumn.Index)
                {
                    // メールアドレス２
                    result = controller.EditMail2(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.createTimeDataGridViewTextBoxColumn.Index)
                {
                    // 作成日時
                    string str = editData.ToString();
                    // The typed creation time is converted to the yyyy/MM/dd HH:mm:ss pattern. If
                    // DateUtil.ChangeFormat yields null or an empty string, the edit is cancelled
                    // before the controller is called, so the old value stays.
                    str = DateUtil.ChangeFormat(str, "yyyy/MM/dd HH:mm:ss");
                    if (string.IsNullOrEmpty(str))
                    {
                        this.mainForm.listDataGridView.CancelEdit();
                        return;
                    }
                    result = controller.EditCreateTime(model,
                        nameCardData, str);
                    // On success the editor's text is dropped with CancelEdit first, and the
                    // converted string is then written into the cell, so the grid shows the stored
                    // form instead of what was typed. Returning here skips the shared result
                    // handling at the end.
                    if (result == ProcessResult.Success)
                    {
                        this.mainForm.listDataGridView.CancelEdit();
                        this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex].Value = str;
                        this.mainForm.RefreshDetailView();
                        return;
                    }
                }
                else if (e.ColumnIndex == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index)
                {
                    // 接触日時
                    string str = editData.ToString();
                    // The contact time has no empty check. Whatever ChangeFormat returns, an empty
                    // string included, is passed to the controller.
                    str = DateUtil.ChangeFormat(str, "yyyy/MM/dd HH:mm:ss");
                    result = controller.EditContactTime(model,
                        nameCardData, str);
                    if (result == ProcessResult.Success)
                    {
                        // Same order as the creation time: drop the editor text, write the
                        // converted value, refresh the details, and skip the shared result
                        // handling.
                        this.mainForm.listDataGridView.CancelEdit();
                        this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex].Value = str;
                        this.mainForm.RefreshDetailView();
                        return;
                    }
                }
                else if (e.ColumnIndex == this.mainForm.updateTimeDataGridViewTextBoxColumn.Index)
                {
                    // 更新日時
                    result = controller.EditUpdateTime(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.memoDataGridViewTextBoxColumn.Index)
                {
                    // メモ
                    result = controller.EditMemo(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.enabledDataGridViewCheckBoxColumn.Index)
                {
                    // 表示
                    result = controller.EditEnabled(model,
                        nameCardData, editData.ToString());
                }
                else if (e.ColumnIndex == this.mainForm.displayOrderDataGridViewTextBoxColumn.Index)
                {
                    // 表示順序
                    result = controller.EditDisplayOrder(model,
                        nameCardData, editData.ToString());
                }

                // Fail restores the bound data and reloads. Cancel only drops the typed text.
                // Success and Unknown refresh the detail view. The two date branches reach this
                // block only when their controller call did not succeed.
                if (result == ProcessResult.Fail)
                {
                    this.mainForm.listDataGridView.CancelEdit();
                    nameCardData.CopyFrom(clonedData);
                    this.mainForm.ReloadContents();
                }
                else if (result == ProcessResult.Cancel)
                {
                    this.mainForm.listDataGridView.CancelEdit();
                }
                else
                {
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでマウスが押された
        /// </summary>
        void listDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press first clears listMouseDownPoint. A right or middle press, or a left
            // press away from the rows, therefore leaves no drag origin. Only a left press over a
            // data cell or row header records its client coordinates for MouseMove.
            try
            {
                // 取り捨て
                this.listMouseDownPoint = Point.Empty;

                // 左クリックでない場合は処理中断
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    return;
                }

                // マウスカーソル下のセルインデックス
                int rowIndex = this.GetRowIndexFromClient(e.X, e.Y);
                // GetRowIndexFromClient returns Rows.Count for any point that is not a cell or row
                // header. This bound check therefore rejects headers, scroll bars and empty area
                // as well as out-of-range rows.
                if (rowIndex < 0 || rowIndex >= this.mainForm.listDataGridView.RowCount)
                {
                    return;
                }
                // 記録
                this.listMouseDownPoint.X = e.X;
                this.listMouseDownPoint.Y = e.Y;
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでマウスが動いた
        /// </summary>
        void listDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Starts a drag-and-drop of cards once the left button, pressed on a row, has moved
            // far enough. The row comes from the recorded press point, not the current pointer, so
            // moving over another row still drags the row that was pressed.
            try
            {
                // 左クリックでない場合は処理中断
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    return;
                }

                // 左クリックされていなければならない。一応。
                if (this.listMouseDownPoint.Equals(Point.Empty))
                {
                    // A left-button move with no recorded press, such as one that began outside
                    // the rows or continued after MouseUp, never starts a drag.
                    return;
                }
                // マウスカーソル下のセルインデックス
                int rowIndex = this.GetRowIndexFromClient(this.listMouseDownPoint.X, this.listMouseDownPoint.Y);
                // The press point is hit-tested again because the grid may have scrolled or
                // changed rows since MouseDown.
                if (rowIndex < 0 || rowIndex >= this.mainForm.listDataGridView.RowCount)
                {
                    return;
                }

                // The check returns when either axis has moved less than gap pixels, so both axes
                // must move at least 5. Pressed at (10,10) and moved to (20,12), dy is 2 and no
                // drag starts; moved to (16,16), both distances are 6 and the drag begins.
                int gap = 5;
                if (Math.Abs(e.X - this.listMouseDownPoint.X) < gap || Math.Abs(e.Y - this.listMouseDownPoint.Y) < gap)
                {
                    // ゆとり不足
                    return;
                }

                // 選ばれている名刺一覧
                List<NameCardData> dataList = this.mainForm.SelectedRowData;

                // 対象のデータ
                NameCardData data = this.mainForm.listDataGridView.Rows[rowIndex].DataBoundItem as NameCardData;
                // The pressed card is added to the list SelectedRowData returned when its Selected
                // flag is false, so dragging an unchecked row still carries it along.
                if (data.Selected == false)
                {
                    dataList.Add(data);
                }

                if (dataList.Count > 0)
                {
                    // The list object itself is the drag payload, with Copy and Move allowed.
                    // DoDragDrop does not return until the drop finishes or is cancelled.
                    this.mainForm.listDataGridView.DoDragDrop(dataList,
                        DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでマウスが離された
        /// </summary>
        void listDataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Releasing any button clears the drag origin. A later move with the left button
                // held cannot start a drag without a new press on a row.
                this.listMouseDownPoint = Point.Empty;
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// クライアントのＸＹ座標から行番号を得る
        /// </summary>
        int GetRowIndexFromClient(int x, int y)
        {
            // HitTest takes grid client coordinates, which MouseEventArgs already supplies. A cell
            // or row-header hit yields its row index. Every other spot yields Rows.Count, an
            // out-of-range marker that callers must treat as no row.
            DataGridView.HitTestInfo hitTest = this.mainForm.listDataGridView.HitTest(x, y);
            if (hitTest.Type == DataGridViewHitTestType.Cell ||
                hitTest.Type == DataGridViewHitTestType.RowHeader)
            {
                return hitTest.RowIndex;
            }

            return this.mainForm.listDataGridView.Rows.Count;
        }

        /// <summary>
        /// データグリッドでのセルが書式設定される
        /// </summary>
        void listDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column-header formatting is left to the grid.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // 背景色を変更
                if (e.RowIndex == this.currentRow)
                {
                    // The back colour is set on every call, in this order: current row first, then
                    // NameCardData.Selected, otherwise the grid default. A row therefore loses its
                    // highlight as soon as it is repainted after either state changes.
                    e.CellStyle.BackColor = this.selectionBackgroundColor;
                }
                else
                {
                    // Every data row is expected to be bound to a NameCardData here. Any exception
                    // in this handler is only logged, because formatting runs for every visible
                    // cell on each paint.
                    NameCardData data = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
                    if (data.Selected)
                    {
                        e.CellStyle.BackColor = this.selectionBackgroundColor;
                    }
                    else
                    {
                        e.CellStyle.BackColor = this.mainForm.listDataGridView.DefaultCellStyle.BackColor;
                    }
                }

                // 列ごとの特殊処理
                if (e.ColumnIndex == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index)
                {
                    // バックイメージ
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    if (cell.Value != null && cell.Value is bool)
                    {
                        if ((bool)cell.Value)
                        {
                            e.Value = "あり";
                        }
                        else
                        {
                            e.Value = "なし";
                        }
                    }
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex == this.mainForm.enabledDataGridViewCheckBoxColumn.Index)
                {
                    // 活用中
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    NameCardData nameCardData = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as
                        NameCardData;
                    STextBoxCell textBoxCell = cell as STextBoxCell;
                    // For the enabled column, the text is hidden on MyCard rows by turning off
                    // STextBoxCell.ContentVisible. The display word is set only when the cell is
                    // an STextBoxCell holding a bool with a bound NameCardData.
                    if (textBoxCell != null && cell.Value is bool && nameCardData != null)
                    {
                        // Ｍｙ名刺ならテキスト書き込み禁止
                        if (nameCardData != null)
                        {
                            if (nameCardData.MyCard)
                            {
                                textBoxCell.ContentVisible = false;
                            }
                            else
                            {
                                textBoxCell.ContentVisible = true;
                            }
                        }
                        if ((bool)cell.Value)
                        {
                            e.Value = "活用";
                        }
                        else
                        {
                            e.Value = "倉庫";
                        }
                    }
                    // FormattingApplied is set even when the cell is not an STextBoxCell or holds
                    // no bool; the raw value then reaches the grid unconverted.
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex == this.mainForm.myCardStringDataGridViewTextBoxColumn.Index)
                {
                    // Ｍｙ名刺
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    if (cell.Value != null && cell.Value is bool)
                    {
                        if ((bool)cell.Value)
                        {
                            e.Value = "Ｍｙ名刺";
                        }
                        else
                        {
                            e.Value = "他人名刺";
                        }
                    }
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex == this.mainForm.sendTargetDataGridViewCheckBoxColumn.Index)
                {
                    // 募集中
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    // The send-target radio button is shown only on MyCard rows, which is the
                    // reverse of the enabled column's rule.
                    SDataGridViewRadioButtonCell radioCell = cell as SDataGridViewRadioButtonCell;
                    NameCardData data = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
                    if ((data != null) && (radioCell != null))
                    {
                        // Ｍｙ名刺以外ならラジオボタン非表示
                        if (data.MyCard)
                        {
                            radioCell.ContentVisible = true;
                        }
                        else
                        {
                            radioCell.ContentVisible = false;
                        }
                    }
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex == this.mainForm.displayOrderDataGridViewTextBoxColumn.Index)
                {
                    // 表示順序
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    // Display order follows the same MyCard-only rule as the radio button, but
                    // FormattingApplied stays false, so the grid still formats the value itself.
                    STextBoxCell textBoxCell = cell as STextBoxCell;
                    NameCardData data = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
                    if ((data != null) && (textBoxCell != null))
                    {
                        // Ｍｙ名刺以外ならテキスト非表示
                        if (data.MyCard)
                        {
                            textBoxCell.ContentVisible = true;
                        }
                        else
                        {
                            textBoxCell.ContentVisible = false;
                        }
                    }
                }
                else if (e.ColumnIndex == this.mainForm.hasFreeHandMemoDataGridViewTextBoxColumn.Index)
                {
                    // フリーハンドメモあり
                    DataGridViewCell cell = this.mainForm.listDataGridView[e.ColumnIndex, e.RowIndex];
                    if (cell.Value != null && cell.Value is bool)
                    {
                        if ((bool)cell.Value)
                        {
                            e.Value = "あり";
                        }
                        else
                        {
                            e.Value = "なし";
                        }
                    }
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex == this.mainForm.createTimeDataGridViewTextBoxColumn.Index ||
                    e.ColumnIndex == this.mainForm.updateTimeDataGridViewTextBoxColumn.Index ||
                    e.ColumnIndex == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index
                    )
                {
                    // 作成日時、更新日時、接触日時
                    string data = e.Value as string;
                    // Date strings, which CellValidating saves in the yyyy/MM/dd HH:mm:ss pattern,
                    // are shown in a long pattern with full-width separators. Values that are not
                    // strings are left for the grid to format.
                    if (data != null)
                    {
                        e.Value = DateUtil.ChangeFormat(data, "yyyy年MM月dd日　HH：mm：ss");
                        e.FormattingApplied = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors here are logged, not shown, because a popup would repeat for many cells
                // on each paint.
                Logger.Error("セル書式整形失敗", exc);
            }
        }

        /// <summary>
        /// データグリッドでのセルがダブルクリックされた
        /// </summary>
        void listDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left-button double-click on a data cell continues. It goes to
            // ListDataGridViewBeginEdit, the same entry point F2 and Enter use, so all three
            // behave alike for every column.
            try
            {
                // 左ボタンでなければならない
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                this.ListDataGridViewBeginEdit(e.ColumnIndex, e.RowIndex);
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// データグリッドでキーが押された
        /// </summary>
        void listDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete and Backspace with no modifier act on the current cell, because KeyData
                // is compared exactly. Text columns open an empty editor, the back-image column
                // runs the main back-image delete command, and the bookmark and my-list columns
                // clear their group links in the database.
                if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                {
                    // 「Delete」キー押下
                    DataGridViewCell cell = this.mainForm.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    if (cell.ColumnIndex == this.mainForm.companyNameDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.nameDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.departmentDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.titleDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.address1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.address2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.tel1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.tel2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.tel3DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.fax1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.fax2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.fax3DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.url1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.url2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.mail1DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.mail2DataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.createTimeDataGridViewTextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index ||
                        cell.ColumnIndex == this.mainForm.memoDataGridViewTextBoxColumn.Index
                        )
                    {
                        // テキスト書き込みが可能な列
                        this.mainForm.listDataGridView.BeginEdit(true);
                        // BeginEdit(true) opens the editor, and clearing EditingControl.Text
                        // leaves it empty. Leaving the cell then sends an empty string through
                        // CellValidating, which clears the field; pressing Escape before leaving
                        // restores the old text.
                        if (this.mainForm.listDataGridView.EditingControl != null)
                        {
                            this.mainForm.listDataGridView.EditingControl.Text = string.Empty;
                        }
                    }
                    else if (cell.ColumnIndex == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index)
                    {
                        // バックイメージ
                        object cellValue = cell.Value;
                        // This cast assumes the column holds bool. The delete command runs only
                        // when a back image is present; otherwise the key does nothing in this
                        // column.
                        if (cellValue != null && (bool)cellValue)
                        {
                            // バックイメージが登録されている場合
                            this.mainForm.backImageDeleteToolStripMenuItem.PerformClick();
                        }
                    }
                    else if (cell.ColumnIndex == this.mainForm.bookmarkStringDataGridViewTextBoxColumn.Index)
                    {
                        // ブックマーク
                        if (this.mainForm.listDataGridView.CurrentRow != null)
                        {
                            NameCardData data = this.mainForm.listDataGridView.CurrentRow.DataBoundItem as NameCardData;
                            // The in-memory list is replaced first. The change is then written in
                            // a Begin/Commit block on the model. On any exception Rollback runs
                            // and the exception is rethrown to the outer catch, which shows it.
                            if (data != null && data.BookmarkList.Count > 0)
                            {
                                // ブックマークコレクションカウンタがゼロでない場合削除
                                data.BookmarkList = new List<GroupMasterData>();
                                // データベースモデルが変更されている必要がある。
                                this.mainForm.CurrentNameCardDatabaseModel.Begin();
                                try
                                {
                                    this.mainForm.CurrentNameCardDatabaseModel.UpdateGroupRelation(GroupKind.Bookmark, data);
                                    this.mainForm.CurrentNameCardDatabaseModel.Commit();
                                }
                                catch
                                {
                                    this.mainForm.CurrentNameCardDatabaseModel.Rollback();
                                    throw;
                                }
                            }
                        }
                    }
                    else if (cell.ColumnIndex == this.mainForm.myListStringDataGridViewTextBoxColumn.Index)
                    {
                        // マイリスト
                        if (this.mainForm.listDataGridView.CurrentRow != null)
                        {
                            NameCardData data = this.mainForm.listDataGridView.CurrentRow.DataBoundItem as NameCardData;
                            // Same steps as the bookmark branch, applied to MylistList with
                            // GroupKind.MyList.
                            if (data != null && data.MylistList.Count > 0)
                            {
                                // マイリストコレクションカウンタがゼロでない場合削除
                                data.MylistList = new List<GroupMasterData>();
                                // データベースモデルが変更されている必要がある。
                                this.mainForm.CurrentNameCardDatabaseModel.Begin();
                                try
                                {
                                    this.mainForm.CurrentNameCardDatabaseModel.UpdateGroupRelation(GroupKind.MyList, data);
                                    this.mainForm.CurrentNameCardDatabaseModel.Commit();
                                }
                                catch
                                {
                                    this.mainForm.CurrentNameCardDatabaseModel.Rollback();
                                    throw;
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == Keys.F2 || e.KeyCode == Keys.Return)
                {
                    // 「F2」キー、「Enter」キー押下
                    DataGridViewCell cell = this.mainForm.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // F2 must be pressed alone because KeyData is compared, while Enter is
                    // compared by KeyCode and so also matches with Shift or Ctrl held.
                    this.ListDataGridViewBeginEdit(cell.ColumnIndex, cell.RowIndex);
                    // Handled stops the grid's own Enter handling, which would otherwise move the
                    // current cell to the next row.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next)
                {
                    // ↑↓ｐｇ↑ｐｇ↓
                    if (e.Shift)
                    {
                        // Shiftが押されながらなら何もしない
                        return;
                    }
                    // Shifted arrow and page keys are left to the grid for range selection. At the
                    // first or last row the matching direction returns early. No path in this
                    // branch sets Handled, so the grid still performs its normal navigation.
                    DataGridViewCell cell = this.mainForm.listDataGridView.CurrentCell;
                    if (cell == null)
                    {
                        return;
                    }
                    // 先頭行でのカーソル上下は行移動なし
                    if (cell.RowIndex <= 0)
                    {
                        if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
                        {
                            return;
                        }
                    }
                    // 最終行でのカーソル上下は行移動なし
                    if (cell.RowIndex >= this.mainForm.listDataGridView.RowCount - 1)
                    {
                        if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リストビューでセル編集が可能であるならば編集を開始する
        /// </summary>
        void ListDataGridViewBeginEdit(int columnIndex, int rowIndex)
        {
            // Decides what editing means for each column. Bool columns are toggled, columns with
            // their own commands run them, and text columns open the in-cell editor. Columns
            // outside all these lists, and rows not bound to a NameCardData, are ignored.
            NameCardData nameCardData = this.mainForm.listDataGridView.Rows[rowIndex].DataBoundItem as NameCardData;
            if (nameCardData == null)
            {
                return;
            }
            // 真偽値の項目ならば値を反転
            if (columnIndex == this.mainForm.starStringDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.enabledDataGridViewCheckBoxColumn.Index ||
                columnIndex == this.mainForm.sendTargetDataGridViewCheckBoxColumn.Index)
            {
                // 星か
                // 活用中か
                // 募集中
                if (columnIndex == this.mainForm.sendTargetDataGridViewCheckBoxColumn.Index &&
                        this.mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Catseye2 &&
                        nameCardData.SendTarget)
                {
                    // カツアイ２は1に出来ないのでCancel
                    return;
                }
                // Reaching here means the guard above let the toggle through. On a model whose
                // DeviceId is DeviceIds.Catseye2, a send-target flag that is already true is never
                // toggled off by this method.
                DataGridViewCell cell = this.mainForm.listDataGridView[columnIndex, rowIndex];
                // 真偽値の書き換え
                if (cell.Value != null && cell.Value is bool)
                {
                    // Writing cell.Value raises CellValueChanged, which saves star and send-target
                    // changes through the controller. A null or non-bool value is not toggled, but
                    // the enabled branch below still runs.
                    if ((bool)cell.Value)
                    {
                        cell.Value = false;
                    }
                    else
                    {
                        cell.Value = true;
                    }
                }
                NameCardController controller = new NameCardController(this.mainForm);
                // The enabled column is not handled in CellValueChanged, so it is saved here. For
                // the bool just written, cell.Value.ToString gives True or False. A non-Success
                // result restores the clone and reloads the form.
                if (columnIndex == this.mainForm.enabledDataGridViewCheckBoxColumn.Index)
                {
                    // 活用中
                    // 失敗時はロールバック
                    NameCardData clonedData = nameCardData.Clone() as NameCardData;
                    if (controller.EditEnabled(this.mainForm.CurrentNameCardDatabaseModel,
                        nameCardData, cell.Value.ToString()) != ProcessResult.Success)
                    {
                        nameCardData.CopyFrom(clonedData);
                        this.mainForm.ReloadContents();
                        return;
                    }
                }
                // The detail view refreshes after any bool toggle that did not fail, including
                // star and send-target toggles that were saved in CellValueChanged.
                this.mainForm.RefreshDetailView();

            }
            else if (columnIndex == this.mainForm.myCardStringDataGridViewTextBoxColumn.Index)
            {
                // Ｍｙ名刺
                this.EditMyCard();
            }
            else if (columnIndex == this.mainForm.hasBackImageStringDataGridViewTextBoxColumn.Index)
            {
                // バックイメージ
                this.mainForm.backImageChangeToolStripMenuItem.PerformClick();
            }
            else if (columnIndex == this.mainForm.bookmarkStringDataGridViewTextBoxColumn.Index)
            {
                // ブックマーク
                this.EditBookmark();
            }
            else if (columnIndex == this.mainForm.myListStringDataGridViewTextBoxColumn.Index)
            {
                // マイリスト
                this.EditMyList();
            }
            else if (columnIndex == this.mainForm.companyNameDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.companyNameKanaDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.nameDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.nameKanaDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.departmentDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.titleDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.zipCode1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.zipCode2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.address1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.address2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.tel1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.tel2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.tel3DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.fax1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.fax2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.fax3DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.url1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.url2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.mail1DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.mail2DataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.createTimeDataGridViewTextBoxColumn.Index ||
                columnIndex == this.mainForm.contactTimeDataGridViewtextBoxColumn.Index ||
                columnIndex == this.mainForm.memoDataGridViewTextBoxColumn.Index)
            {
                // テキスト書き込みが可能な列
                this.mainForm.listDataGridView.BeginEdit(true);
            }
        }

        /// <summary>
        /// リストビューでデータエラーが起きた
        /// </summary>
        void listDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// リストビューのヘッダーがクリックされた
        /// </summary>
        void listDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the header of the column bound to Selected sets all visible rows at once.
            // If any visible row is off, all visible rows become on; otherwise all become off.
            // Visible values true and false give offFlag true, so every visible row becomes true.
            // Values true, true, or all null, give false for every visible row. Hidden rows keep
            // their values.
            try
            {
                // チェック列：ＯＦＦの行が一つでもあれば全てＯＮ、なければ全てＯＦＦにする。
                if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Selected")
                {
                    bool onFlag = false;
                    bool offFlag = false;
                    foreach (DataGridViewRow row in this.mainForm.listDataGridView.Rows)
                    {
                        if (row.Visible)
                        {
                            object check = row.Cells[e.ColumnIndex].Value;
                            if (check != null && check is bool)
                            {
                                if ((bool)check)
                                {
                                    // ONの行がある
                                    onFlag = true;
                                }
                                else
                                {
                                    // OFFの行がある
                                    offFlag = true;
                                }
                            }
                            // 見えているセルが、ＯＮとＯＦＦ両方あるなら、すぐ調査を止め結論を出す。
                            if (onFlag)
                            {
                                // Once both states have been seen the outcome cannot change, so
                                // the scan stops early.
                                if (offFlag)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // offFlag alone decides the new value: any visible off row means switch
                    // everything on.
                    bool editData = offFlag;
                    foreach (DataGridViewRow row in this.mainForm.listDataGridView.Rows)
                    {
                        if (row.Visible)
                        {
                            row.Cells[e.ColumnIndex].Value = editData;
                        }
                    }
                    // コミットして再描画
                    this.mainForm.listDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    // EndEdit with Commit pushes any open edit into the data source, and the full
                    // repaint then redraws the rows and the header's summary box.
                    this.mainForm.listDataGridView.Invalidate();
                }
                else
                {
                    // Other headers sort only when the grid has rows and the column's SortMode is
                    // Programmatic, the only mode left once Automatic and NotSortable are
                    // excluded. Each click reverses the order, or starts at Ascending for a newly
                    // chosen column.
                    if (this.mainForm.listDataGridView.Rows.Count > 0)
                    {
                        DataGridViewColumn newSortColumn = this.mainForm.listDataGridView.Columns[e.ColumnIndex];
                        if (newSortColumn.SortMode != DataGridViewColumnSortMode.Automatic &&
                            newSortColumn.SortMode != DataGridViewColumnSortMode.NotSortable)
                        {
                            this.SortRows(newSortColumn, true);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リストビューのヘッダーがクリックされた
        /// </summary>
        /// <remarks>ソート処理</remarks>
        private void SortRows(DataGridViewColumn sortColumn, bool changeSortOrder)
        {
            // nullチェック
            if (sortColumn == null)
            {
                // Sorts the List<NameCardData> behind the BindingSource in place with
                // NameCardDataComparer, then rebinds the grid; a null column does nothing.
                // changeSortOrder reverses the stored direction, and a different Programmatic
                // column always starts Ascending. Starting from kana company ascending: a click on
                // that header gives Descending, a second click Ascending, then a click on the name
                // header gives name Ascending.
                return;
            }
            // datasourceが無ければ処理中断
            if (((BindingSource)this.mainForm.listDataGridView.DataSource).List as List<NameCardData> == null)
            {
                // Sorting needs a List<NameCardData> under the BindingSource; any other list type
                // leaves the order unchanged.
                return;
            }
            if (this.mainForm.listDataGridView.IsCurrentCellInEditMode)
            {
                // An open editor is cancelled and ended first, so uncommitted typed text is
                // dropped rather than written into a row that moves during the sort.
                this.mainForm.listDataGridView.CancelEdit();
                this.mainForm.listDataGridView.EndEdit();
            }

            bool anotherColumn = false;
            if (sortColumn.SortMode == DataGridViewColumnSortMode.Programmatic &&
                this.sortedColumn != null && !(this.sortedColumn.Equals(sortColumn)))
            {
                // 異なるカラムなら既存の方向を消す
                this.sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                // The previous column's built-in glyph is cleared when the key changes. The arrow
                // users actually see is drawn by DrawSortGlyph from sortedColumn and sortOrder.
                anotherColumn = true;
            }
            // This local shadows the field. The field is updated only after Sort succeeds, so a
            // Sort that throws leaves the stored key and direction unchanged.
            SortOrder sortOrder = this.sortOrder;
            if (changeSortOrder)
            {
                // ソート方向を変更する
                sortOrder = (this.sortOrder == SortOrder.Ascending)?SortOrder.Descending:SortOrder.Ascending;
            }
            if (anotherColumn)
            {
                // anotherColumn overrides changeSortOrder, so switching columns always starts at
                // Ascending, whatever the previous direction.
                sortOrder = SortOrder.Ascending;
            }
            
            // ソート処理を実行
            List<NameCardData> nameCardList = ((BindingSource)this.mainForm.listDataGridView.DataSource).List as
                List<NameCardData>;
            // List.Sort raises no list-change notifications, so the grid shows the new order only
            // after the rebinding below.
            nameCardList.Sort(new NameCardDataComparer(sortColumn.DataPropertyName, sortOrder));

            // The stored column and direction are what DataBindingComplete reuses, and what
            // DrawSortGlyph shows.
            this.sortOrder = sortOrder;

            // 同時に設定して使いたいので記録
            this.sortedColumn = sortColumn;

            // 再バインド時のソートのやりなおしをスキップ
            BaseEventHandler.skipListViewSort = true;
            // skipListViewSort is raised around ResetListViewBindings so that, if rebinding raises
            // DataBindingComplete, that handler does not call SortRows again and loop. The finally
            // block resets the flag even when rebinding throws.
            try
            {
                this.ResetListViewBindings(false);
            }
            finally
            {
                BaseEventHandler.skipListViewSort = false;
            }
        }

        /// <summary>
        /// セルが描画される
        /// </summary>
        void listDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Routes each paint request. Header cells whose PaintParts include the background
                // go to DrawColumnHeader. Cells of the Star, Selected, MyListString and
                // BookmarkString columns go to their own painters, and all others to
                // DrawCellsBorder. Every painter sets e.Handled, so the grid's default painting
                // never follows. Failures are logged, not shown, because painting repeats.
                if (e.ColumnIndex >= 0 && e.RowIndex == -1 && (e.PaintParts & DataGridViewPaintParts.Background) ==
                    DataGridViewPaintParts.Background)
                {
                    // カラムヘッダーの描画
                    // マウスオーバ確認
                    bool isMouseOver = false;
                    // Hover is read from the live pointer position converted to grid client
                    // coordinates, since paint events carry no mouse state. CellMouseEnter and
                    // CellMouseLeave repaint header cells so this test runs again when the pointer
                    // crosses them.
                    Point mousePosition = Control.MousePosition;
                    mousePosition = this.mainForm.listDataGridView.PointToClient(mousePosition);
                    isMouseOver = e.CellBounds.Contains(mousePosition);

                    this.DrawColumnHeader(e, isMouseOver);
                }
                else if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Star")
                {
                    // Star列の場合
                    this.DrawCellStar(e);
                }
                else if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Selected")
                {
                    // Selected列の場合
                    bool isMouseOver = false;
                    // Data cells of the Selected column use the same pointer test and pass the
                    // result to DrawCellCheckBox.
                    Point mousePosition = Control.MousePosition;
                    mousePosition = this.mainForm.listDataGridView.PointToClient(mousePosition);
                    isMouseOver = e.CellBounds.Contains(mousePosition);

                    this.DrawCellCheckBox(e, isMouseOver);
                }
                else if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "MyListString")
                {
                    // マイリスト列の場合
                    this.DrawIconedCell(e, Properties.Resources.icon_list_mylist);
                }
                else if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "BookmarkString")
                {
                    // ブックマーク列の場合
                    this.DrawIconedCell(e, Properties.Resources.icon_list_shiori);
                }
                else
                {
                    // 枠線
                    this.DrawCellsBorder(e);
                }
            }
            catch (Exception exc)
            {
                LansaNo.Briterel.Common.Util.Logger.Error("セル描画失敗", exc);
            }
        }

        /// <summary>
        /// リストのカラムヘッダーを描画
        /// </summary>
        void DrawColumnHeader(DataGridViewCellPaintingEventArgs e, bool isMouseOver)
        {
            // Header描画用のフラグ
            DataGridViewPaintParts selectParts = e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentForeground |
                    DataGridViewPaintParts.SelectionBackground);
            // 元となる画像
            bool focusFlag = false;
            // Picks the header skin. It is normal by default, pressed when the column is selected,
            // and focused when the pointer is over it. Hover wins because it is checked last, and
            // either case sets focusFlag for the sliced drawing below.
            Bitmap baseImage = Properties.Resources.sw_listhead_normal;
            if (e.ColumnIndex >= 0 && this.mainForm.listDataGridView.Columns[e.ColumnIndex].Selected)
            {
                baseImage = Properties.Resources.sw_listhead_pressed;
                focusFlag = true;
            }
            if (isMouseOver)
            {
                baseImage = Properties.Resources.sw_listhead_focused;
                focusFlag = true;
            }

            if (focusFlag)
            {
                // フォーカスが当たっている項目がある場合
                // クラフィックを引き伸ばして描画
                Rectangle partialRect = new Rectangle(0, 0,
                    Properties.Resources.sw_listhead_focused.Width - 20, Properties.Resources.sw_listhead_focused.Height);
                Rectangle destRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.Width - 20, e.CellBounds.Height);
                GraphicsUtil.DrawBackgroundImage(e.Graphics, baseImage.Clone(partialRect, baseImage.PixelFormat), destRect);
                // Star and Selected take only the last 16 source pixels for the end slice. That
                // slice is then stretched into the same 20-pixel destination used by other
                // columns.
                if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Star" ||
                    this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Selected")
                {
                    // star列及びselected列は16pixel
                    partialRect = new Rectangle(Properties.Resources.sw_listhead_focused.Width - 16, 0,
                        16, Properties.Resources.sw_listhead_focused.Height);
                }
                else
                {
                    partialRect = new Rectangle(Properties.Resources.sw_listhead_focused.Width - 20, 0,
                        20, Properties.Resources.sw_listhead_focused.Height);
                }
                destRect = new Rectangle(e.CellBounds.X + e.CellBounds.Width - 20, e.CellBounds.Y,
                    20, e.CellBounds.Height);
                GraphicsUtil.DrawBackgroundImage(e.Graphics, baseImage.Clone(partialRect, baseImage.PixelFormat), destRect);
            }
            else
            {
                // 選択されていないならそのまま描画。もしもあったはずのカラムがなくなってたら大きくなることを防ぐため。
                GraphicsUtil.DrawBackgroundImage(e.Graphics, Properties.Resources.sw_listhead_normal, e.CellBounds);
            }
            // 通常ソートグリフ
            if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName != "Star" &&
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName != "Selected")
            {
                // Star and Selected headers never show a sort arrow. Other headers get one when
                // they are the sort column or are hovered.
                this.DrawSortGlyph(e, isMouseOver);
            }
            bool iconOnlyFlag = false;
            // アイコン付き
            int strStart = 4;
            // Company and name headers draw an icon 6 pixels in and 2 pixels down, and their text
            // then starts at 28 pixels instead of 4. The Star header shows its icon and no text.
            // Each icon is drawn at the company icon's size, whichever icon was chosen.
            if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "CompanyName" ||
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "CompanyNameKana" ||
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Name" ||
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "NameKana" ||
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Star")
            {
                // 会社名、会社名カナ、名前、名前カナ、星
                Image icon;
                if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Star")
                {
                    // 星は文字描画無し
                    icon = Properties.Resources.icon_listhead_star;
                    iconOnlyFlag = true;
                }
                else if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "CompanyName" ||
                this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "CompanyNameKana")
                {

                    icon = Properties.Resources.icon_listhead_corp;
                }
                else
                {
                    icon = Properties.Resources.icon_listhead_name;
                }
                e.Graphics.DrawImage(icon, e.CellBounds.X + strStart + 2, e.CellBounds.Y + 2,
                    Properties.Resources.icon_listhead_corp.Width, Properties.Resources.icon_listhead_corp.Height);
                strStart = 28;
            }
            if (!iconOnlyFlag)
            {
                // 通常文字描画
                using (Brush formatBrush = new SolidBrush(e.CellStyle.ForeColor))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        // Header text is centred vertically using the font height: a 24-pixel
                        // header with a 15-pixel font gives (24-15)/2+1 = 5. The layout width
                        // leaves 20 pixels on the right for the sort arrow, and overflowing text
                        // ends in an ellipsis.
                        format.Trimming = StringTrimming.EllipsisCharacter;
                        int fontTop = (e.CellBounds.Height - e.CellStyle.Font.Height) / 2 + 1;
                        e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, formatBrush,
                            new RectangleF(e.CellBounds.X + strStart, fontTop, e.CellBounds.Width - strStart - 20,
                                e.CellBounds.Height), format);
                    }
                }
            }
            // The Selected header draws a summary check box for the whole column. It is unchecked
            // when no row is on, checked when some rows are on and none are off, and unchecked
            // with a grey gradient square on top when both states occur. Rows holding null or
            // non-bool values count as neither.
            if (this.mainForm.listDataGridView.Columns[e.ColumnIndex].DataPropertyName == "Selected")
            {
                // ヘッダー部分にだけ表示するチェック部分
                // クリック中かどうかの確認
                bool mouseLButton = false;
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    mouseLButton = true;
                }

                // ＯＮがあるか　ＯＦＦがあるかのフラグ
                bool onFlag = false;
                bool offFlag = false;
                // This scan covers every row, hidden or not, whereas the header click counts only
                // visible rows.
                foreach (DataGridViewRow row in this.mainForm.listDataGridView.Rows)
                {
                    object checkValue = row.Cells[e.ColumnIndex].Value;
                    if (checkValue != null && checkValue is bool)
                    {
                        if ((bool)checkValue)
                        {
                            // ONの行がある
                            onFlag = true;
                        }
                        else
                        {
                            // OFFの行がある
                            offFlag = true;
                        }
                    }
                    // ＯＮとＯＦＦ両方あるなら、すぐ調査を止め結論を出す。
                    if (onFlag)
                    {
                        if (offFlag)
                        {
                            break;
                        }
                    }
                }
                // ＯＮとＯＦＦ混在なら、未チェック画像に中間表示を重ねる。
                Image check;
                bool dashedFlag = false;
                // 読み取り専用の場合
                if (e.State == DataGridViewElementStates.ReadOnly)
                {
                    // たしかReadOnly時は押下に反応しないけどもしもの時の保険
                    if (onFlag == false)
                    {
                        check = Properties.Resources.check_off_disable;
                    }
                    else
                    {
                        if (offFlag == false)
                        {
                            check = Properties.Resources.check_on_disable;
                        }
                        else
                        {
                            check = Properties.Resources.check_off_disable;
                            dashedFlag = true;
                        }
                    }
                }
                // もしヘッダー部分が押下状態にあって、
                else if (isMouseOver && mouseLButton != false)
                {
                    if (onFlag == false)
                    {
                        check = Properties.Resources.checkbox_unchecked;
                    }
                    else
                    {
                        if (offFlag == false)
                        {
                            check = Properties.Resources.checkbox_checked;
                        }
                        else
                        {
                            check = Properties.Resources.checkbox_unchecked;
                            dashedFlag = true;
                        }
                    }
                }
                // もしヘッダー部分が上にマウスがあって、
                else if (isMouseOver)
                {
                    if (onFlag == false)
                    {
                        check = Properties.Resources.checkbox_unchecked;
                    }
                    else
                    {
                        if (offFlag == false)
                        {
                            check = Properties.Resources.checkbox_checked;
                        }
                        else
                        {
                            check = Properties.Resources.checkbox_unchecked;
                            dashedFlag = true;
                        }
                    }
                }
                else
                {
                    if (onFlag == false)
                    {
                        check = Properties.Resources.checkbox_unchecked;
                    }
                    else
                    {
                        if (offFlag == false)
                        {
                            check = Properties.Resources.checkbox_checked;
                        }
                        else
                        {
                            check = Properties.Resources.checkbox_unchecked;
                            dashedFlag = true;
                        }
                    }
                }

                // The box sits 4 pixels from the header's left edge and is centred using the
                // header height. The mixed-state marker is an 8-by-8 square inset 4 pixels into
                // the box.
                Rectangle checkRect = new Rectangle(e.CellBounds.X + 4,
                    (e.CellBounds.Height - check.Height) / 2, check.Width, check.Height);
                e.Graphics.DrawImage(check, checkRect);
                if (dashedFlag)
                {
                    Rectangle dashRect = new Rectangle(checkRect.X + 4, checkRect.Y + 4, 8, 8);
                    using (LinearGradientBrush br = new LinearGradientBrush(dashRect,
                        Color.LightGray, Color.Gray, LinearGradientMode.ForwardDiagonal))
                    {
                        e.Graphics.FillRectangle(br, dashRect);
                    }
                }
                // Handled is set after everything is drawn, so the grid does not paint its own
                // header over it.
                e.Handled = true;
            }
            else
            {
                // Selected列以外なら既定の処理で描画
                DataGridViewPaintParts removeParts = e.PaintParts & ~selectParts;
                e.Paint(e.ClipBounds, removeParts);
                e.Handled = true;
            }
        }

        /// <summary>
        /// リストのカラムのソートグリフを描画
        /// </summary>
        void DrawSortGlyph(DataGridViewCellPaintingEventArgs e, bool isMouseOver)
        {
            Rectangle rc = this.mainForm.listDataGridView.Columns[e.ColumnIndex].HeaderCell.ContentBounds;
            // The arrow is placed 16 pixels from the cell's right edge, and vertically from the
            // header's content bounds. With ContentBounds at Y 2 and height 18, top is 2 + 24/2 -
            // 7 = 7.
            int top = rc.Y + (rc.Height+6) / 2 - 7;
            int left = e.CellBounds.X + e.CellBounds.Width - 16;
            // ソートグリフ
            Image arrow = null;
            // ソートグリフ
            if (this.sortedColumn != null && e.ColumnIndex == this.sortedColumn.Index)
            {
                // The sort column shows an up or down arrow in the pressed style, chosen by
                // sortOrder. Any other hovered column shows a focused up arrow, and the rest show
                // nothing.
                if (this.sortOrder == SortOrder.Ascending)
                {
                    arrow = Properties.Resources.arrow_listhead_sortup_pressed;
                }
                else
                {
                    arrow = Properties.Resources.arrow_listhead_sortdown_pressed;
                }
            }
            else if (isMouseOver)
            {
                arrow = Properties.Resources.arrow_listhead_sortup_focused;
            }
            if (arrow != null)
            {
                e.Graphics.DrawImage(arrow, left, top,
                    arrow.Width, arrow.Height);
            }
        }

        /// <summary>
        /// リストのカラムのスターイメージを描画
        /// </summary>
        void DrawCellStar(DataGridViewCellPaintingEventArgs e)
        {
            // Star列の場合の描画用フラグ
            DataGridViewPaintParts selectParts = e.PaintParts & (DataGridViewPaintParts.Background |
                        DataGridViewPaintParts.SelectionBackground);
            // 背景は常に描画。
            e.Paint(e.ClipBounds, selectParts);
            // フラグの描画
            object d = e.Value;
            // Background and selection are painted first so the selection colour shows through. A
            // null value counts as off; a non-null value is cast to bool.
            bool isCheck = false;
            if (d != null && (bool)d)
            {
                isCheck = true;
            }

            NameCardData data = null;
            // The index check keeps the star painter from reading past the last row, since the
            // grid can repaint during row removal. When the row is out of range, data stays null
            // and no star is drawn.
            if (e.RowIndex < this.mainForm.listDataGridView.RowCount)
            {
                // 行削除中は最終行の星セルもこの処理に来るため、範囲外にした。
                data = this.mainForm.listDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
            }

            // MyCard rows never show a star, on or off. Other rows show the on or off star 6
            // pixels in and 2 down, both drawn at the on icon's size.
            if (data != null && data.MyCard == false)
            {
                if (isCheck)
                {
                    e.Graphics.DrawImage(Properties.Resources.icon_list_star, e.CellBounds.X + 6, e.CellBounds.Y + 2,
                        Properties.Resources.icon_list_star.Width, Properties.Resources.icon_list_star.Height);
                }
                else
                {
                    e.Graphics.DrawImage(Properties.Resources.icon_list_star_off, e.CellBounds.X + 6, e.CellBounds.Y + 2,
                        Properties.Resources.icon_list_star.Width, Properties.Resources.icon_list_star.Height);
                }
            }
            // 背景線
            using (Pen pen = new Pen(Color.FromArgb(124, 124, 124)))
            {
                // Light top and left strokes and dark right and bottom strokes, in the same
                // colours as lightBorderPen and darkBorderPen, give each cell the list view's
                // frame. The right stroke starts one pixel down so it does not overdraw the top
                // stroke's corner.
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            using (Pen pen = new Pen(Color.FromArgb(0, 0, 0)))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            e.Handled = true;
        }

        /// <summary>
        /// リストのカラムのチェックボックスを描画
        /// </summary>
        void DrawCellCheckBox(DataGridViewCellPaintingEventArgs e, bool isMouseOver)
        {
            // 描画用フラグ
            DataGridViewPaintParts selectParts = e.PaintParts & (DataGridViewPaintParts.Background |
                        DataGridViewPaintParts.SelectionBackground);
            // 背景は常に描画。
            e.Paint(e.ClipBounds, selectParts);
            // クリック中かどうかの確認
            bool mouseLButton = false;
            // Paints one row's Selected check box. The background goes first, then a checked or
            // unchecked image chosen from the cell value, then the same light and dark frame as
            // other cells. As in the header, only a state of exactly ReadOnly picks the disabled
            // images, and the hover and pressed branches pick the same images as the default.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                mouseLButton = true;
            }
            // フラグの描画
            object d = e.Value;
            bool isCheck = false;
            if (d != null && (bool)d)
            {
                isCheck = true;
            }

            Image checkBox;
            if (e.State == DataGridViewElementStates.ReadOnly)
            {
                // たしかReadOnly時は押下に反応しないけどもしもの時の保険
                if (isCheck)
                {
                    checkBox = Properties.Resources.check_on_disable;
                }
                else
                {
                    checkBox = Properties.Resources.check_off_disable;
                }
            }
            // もしセルが押下状態にあって、
            else if (isMouseOver && mouseLButton != false)
            {
                if (isCheck)
                {
                    checkBox = Properties.Resources.checkbox_checked;
                }
                else
                {
                    checkBox = Properties.Resources.checkbox_unchecked;
                }
            }
            else if (isMouseOver)
            {
                if (isCheck)
                {
                    checkBox = Properties.Resources.checkbox_checked;
                }
                else
                {
                    checkBox = Properties.Resources.checkbox_unchecked;
                }
            }
            else
            {
                if (isCheck)
                {
                    checkBox = Properties.Resources.checkbox_checked;
                }
                else
                {
                    checkBox = Properties.Resources.checkbox_unchecked;
                }
            }

            // The box is 4 pixels from the left and centred within the row, offset by the row's Y.
            // A 22-pixel row at Y 40 with a 16-pixel image gives 40 + 3 = 43.
            Rectangle checkRect = new Rectangle(e.CellBounds.X + 4,
                (e.CellBounds.Height - checkBox.Height) / 2 + e.CellBounds.Y,
                checkBox.Width, checkBox.Height);
            e.Graphics.DrawImage(checkBox, checkRect);

            // 背景線
            using (Pen pen = new Pen(Color.FromArgb(124, 124, 124)))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            using (Pen pen = new Pen(Color.FromArgb(0, 0, 0)))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            e.Handled = true;
        
        }

        /// <summary>
        /// リストのアイコン付きセルを描画
        /// </summary>
        void DrawIconedCell(DataGridViewCellPaintingEventArgs e, Image icon)
        {
            // 描画用のフラグ
            DataGridViewPaintParts selectParts = e.PaintParts & (DataGridViewPaintParts.Background |
                        DataGridViewPaintParts.SelectionBackground);
            // 背景は常に描画。
            e.Paint(e.ClipBounds, selectParts);
            // 背景線
            using (Pen pen = new Pen(Color.FromArgb(124, 124, 124)))
            {
                // Same light and dark frame as the star and check-box cells, drawn over the
                // background before the icon and text.
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y,
                    e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            using (Pen pen = new Pen(Color.FromArgb(0, 0, 0)))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
                e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1,
                    e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
            }
            {
                // 文字にコロンが入っている場合
                string str = e.Value == null ? string.Empty : e.Value.ToString();
                // The cell text is a colon-separated list, and empty pieces are dropped: A:B::C
                // gives A, B and C, while a null or empty value gives no entries. The icon and the
                // pieces are passed together to GraphicsUtil.DrawIconedTextList.
                string[] strings = str.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                {
                    GraphicsUtil.DrawIconedTextList(e.Graphics, e.CellBounds, icon,
                        strings, e.CellStyle.Font, e.CellStyle.ForeColor, true);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// カードの枠線を描画
        /// </summary>
        void DrawCellsBorder(DataGridViewCellPaintingEventArgs e)
        {
            // ListView専用枠線
            e.Paint(e.ClipBounds, e.PaintParts);
            // The grid paints every part first, so text and selection look normal. The frame
            // strokes are drawn on top with the two stored pens rather than new pens for each
            // cell.
            e.Graphics.DrawLine(lightBorderPen,
                e.CellBounds.X, e.CellBounds.Y, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
            e.Graphics.DrawLine(lightBorderPen,
                e.CellBounds.X, e.CellBounds.Y, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1);
            e.Graphics.DrawLine(darkBorderPen,
                e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + 1,
                e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
            e.Graphics.DrawLine(darkBorderPen,
                e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1,
                e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
            e.Handled = true;
        }

        /// <summary>
        /// データソースと同期が終わった時
        /// </summary>
        void listDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After each rebinding the rows are put back in the stored order. Single-item changes
            // are skipped, as is the rebinding SortRows itself triggers, during which
            // skipListViewSort is set. SortRows gets sortedColumn with changeSortOrder false, so
            // both key and direction stay the same.
            try
            {
                // ソートのやりなおし
                if (sortedColumn != null && e.ListChangedType != ListChangedType.ItemChanged && BaseEventHandler.skipListViewSort == false)
                {
                    // ソート
                    this.SortRows(sortedColumn, false);
                }

                // 再描画
                if (this.currentRow >= 0)
                {
                    // 選択した行の背景色を変えたい
                    this.mainForm.listDataGridView.InvalidateRow(this.currentRow);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// 選択行が変更された
        /// </summary>
        void listDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moves the focused-row highlight. The old row is repainted with currentRow already
            // cleared, and the new row after currentRow points to it, so CellFormatting colours
            // only the new one. An old index beyond RowCount, as after rows are removed, is not
            // repainted.
            try
            {
                // 再描画
                if (0 <= this.currentRow && this.currentRow < this.mainForm.listDataGridView.RowCount)
                {
                    // 選択した行の背景色を変えたい
                    int row = this.currentRow;
                    this.currentRow = -1;
                    this.mainForm.listDataGridView.InvalidateRow(row);
                }
                // With no current row, as on an empty list, currentRow stays -1 and no row is
                // highlighted.
                if (this.mainForm.listDataGridView.CurrentRow != null)
                {
                    this.currentRow = this.mainForm.listDataGridView.CurrentRow.Index;
                    // 選択した行の背景色を変えたい
                    this.mainForm.listDataGridView.InvalidateRow(this.currentRow);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        ///  セルからマウスが離れた時
        /// </summary>
        void listDataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only header cells are repainted on enter and leave, so DrawColumnHeader can
                // switch between the hover and normal skins and show or hide the hover arrow.
                if (e.RowIndex < 0)
                {
                    this.mainForm.listDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        ///  セルにマウスが入った時
        /// </summary>
        void listDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    // Same header-only repaint as on leave, so the skin changes as soon as the
                    // pointer enters.
                    this.mainForm.listDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// 現在セルが変更された時
        /// </summary>
        /// <remarks>
        /// 処理が必要なセル上のマウスクリック時即座に値を反映させるために使用。（注"したら"ではない）
        /// </remarks>
        void listDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = (DataGridView)sender;
                // Only the check column is committed at once; other columns keep the grid's
                // commit-on-leave behaviour.
                if (dataGridView == null || dataGridView.CurrentCellAddress.X != this.mainForm.selectedColumn.Index)
                {
                    return;
                }
                DataGridViewHeaderCell headerCell = dataGridView.Columns[dataGridView.CurrentCellAddress.X].HeaderCell;
                if (headerCell != null && dataGridView.IsCurrentCellDirty)
                {
                    // Committing on the first dirty notification makes a click on the check box
                    // update the bound value and raise CellValueChanged right away, not when the
                    // cell loses focus. The header is then repainted to update its summary box.
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dataGridView.InvalidateCell(headerCell);
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// 選択行が変更された
        /// </summary>
        void nameCardDataBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Copies the binding source's current item into mainForm.Current, so Current follows
            // list navigation. It is left alone while binding is suspended or while the list-view
            // button is unchecked. A current item that is not a NameCardData sets it to null.
            try
            {
                // 一時的に同期を無効化している場合は処理しない
                if (this.mainForm.nameCardDataBindingSource.IsBindingSuspended)
                {
                    return;
                }
                // リストビューでない場合は処理しない
                if (this.mainForm.changeToListViewButton.Checked == false)
                {
                    return;
                }
                this.mainForm.Current = this.mainForm.nameCardDataBindingSource.Current as NameCardData;
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リスト編集のコンテキストメニューが表示される
        /// </summary>
        void listEditContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Focus moves to the grid first. The menu then takes one of three shapes. With
                // whole rows selected, the row commands and delete are shown. With no rows and no
                // columns selected, cut, copy and paste are shown and the current row sets the
                // delete flags. With columns selected, neither group is shown.
                this.mainForm.listDataGridView.Focus();

                bool rowSelected = false;
                bool cardSelected = false;
                bool deleteBackImageFlag = false;
                bool deleteFreeHandMemoFlag = false;
                if (this.mainForm.listDataGridView.SelectedRows.Count > 0)
                {
                    rowSelected = true;
                    // Each scan stops at the first row with a back image or memo. One such row
                    // enables the delete item for the whole selection, and the delete handlers
                    // then skip rows that have none.
                    foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                    {
                        NameCardData data = row.DataBoundItem as NameCardData;
                        if (data != null && data.HasBackImage)
                        {
                            deleteBackImageFlag = true;
                            break;
                        }
                    }
                    foreach (DataGridViewRow row in this.mainForm.listDataGridView.SelectedRows)
                    {
                        NameCardData data = row.DataBoundItem as NameCardData;
                        if (data != null && data.HasFreeHandMemo)
                        {
                            deleteFreeHandMemoFlag = true;
                            break;
                        }
                    }
                }
                else
                {

                    if (this.mainForm.listDataGridView.SelectedColumns.Count <= 0)
                    {
                        cardSelected = true;
                        if (this.mainForm.listDataGridView.CurrentRow != null)
                        {
                            NameCardData data = this.mainForm.listDataGridView.CurrentRow.DataBoundItem as NameCardData;
                            if (data != null && data.HasBackImage)
                            {
                                deleteBackImageFlag = true;
                            }
                            if (data != null && data.HasFreeHandMemo)
                            {
                                deleteFreeHandMemoFlag = true;
                            }
                        }
                    }
                }
                // Visibility follows the shape of the selection. Enabled states come from the base
                // class's CanCut, CanCopy and CanPaste and from the flags computed above. Move and
                // duplicate reuse CanCut and CanCopy because their handlers run the cut and copy
                // commands.
                this.mainForm.listEditCutToolStripMenuItem.Visible = cardSelected;
                this.mainForm.listEditCopyToolStripMenuItem.Visible = cardSelected;
                this.mainForm.listEditPasteToolStripMenuItem.Visible = cardSelected;
                this.mainForm.listEditToolStripSeparator.Visible = cardSelected;
                this.mainForm.listEditCutToolStripMenuItem.Enabled = this.CanCut;
                this.mainForm.listEditCopyToolStripMenuItem.Enabled = this.CanCopy;
                this.mainForm.listEditPasteToolStripMenuItem.Enabled = this.CanPaste;
                this.mainForm.listEditDeleteToolStripMenuItem.Visible = rowSelected;
                this.mainForm.listEditCompanyNameToolStripMenuItem.Visible = rowSelected;
                this.mainForm.listEditNameCardMoveToolStripMenuItem.Visible = rowSelected;
                this.mainForm.listEditNameCardCopyToolStripMenuItem.Visible = rowSelected;
                this.mainForm.listEditDeleteBackImageToolStripMenuItem.Visible = true;
                this.mainForm.listEditDeleteToolStripMenuItem.Enabled = this.mainForm.HasNameCardData;
                this.mainForm.listEditNameCardMoveToolStripMenuItem.Enabled = this.CanCut;
                this.mainForm.listEditNameCardCopyToolStripMenuItem.Enabled = this.CanCopy;
                this.mainForm.listEditDeleteBackImageToolStripMenuItem.Enabled = deleteBackImageFlag;
                // The free-hand memo item is visible only when a model is open and reports
                // IsSupportFreeHandMemo, whereas the back-image item is always visible.
                this.mainForm.listEditDeleteFreeHandMemoToolStripMenuItem.Visible =
                    this.mainForm.CurrentNameCardDatabaseModel != null &&
                    this.mainForm.CurrentNameCardDatabaseModel.IsSupportFreeHandMemo;
                this.mainForm.listEditDeleteFreeHandMemoToolStripMenuItem.Enabled = deleteFreeHandMemoFlag;

                // The toggle item's caption follows the same rule as
                // checkAllToolStripMenuItem_Click, so it names what a click will do. Any unchecked
                // or null row among the selected cells means the click will check them all.
                this.mainForm.checkAllToolStripMenuItem.Enabled = this.mainForm.listDataGridView.SelectedCells.Count > 0;
                {
                    List<int> rowIndexList = new List<int>();
                    foreach (DataGridViewCell cell in this.mainForm.listDataGridView.SelectedCells)
                    {
                        if (rowIndexList.Contains(cell.RowIndex) == false)
                        {
                            rowIndexList.Add(cell.RowIndex);
                        }
                    }
                    if (rowIndexList.Count == 0)
                    {
                        // With no selected cells the caption is not updated and keeps its previous
                        // text; the item itself was already disabled above.
                        return;
                    }
                    {
                        bool checkFlag = false;
                        foreach (int rowIndex in rowIndexList)
                        {
                            object checkObj = this.mainForm.listDataGridView[this.mainForm.selectedColumn.Index, rowIndex].Value;
                            if (checkObj == null || ((bool)checkObj) == false)
                            {
                                checkFlag = true;
                                break;
                            }
                        }
                        if (checkFlag)
                        {
                            this.mainForm.checkAllToolStripMenuItem.Text = "選択した名刺にチェックを付ける";
                        }
                        else
                        {
                            this.mainForm.checkAllToolStripMenuItem.Text = "選択した名刺のチェックを外す";
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：切り取り押下
        /// </summary>
        void listEditCutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context-menu cut, copy and paste items only click the matching main-menu items,
            // so both menus run the same code.
            this.mainForm.cutToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：コピー押下
        /// </summary>
        void listEditCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainForm.copyToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：貼り付け押下
        /// </summary>
        void listEditPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainForm.pasteToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：削除押下
        /// </summary>
        void listEditDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the cards in SelectedRowData through the controller and then reloads.
                // The guard checks SelectedRows, but the cards deleted come from SelectedRowData.
                // Errors go to ExceptionHandler.OnException instead of MessagePopup.
                List<DataGridViewRow> rowList = this.mainForm.listDataGridView.SelectedRows;
                if (this.mainForm.CurrentNameCardDatabaseModel == null || rowList.Count == 0)
                {
                    return;
                }

                NameCardController controller = new NameCardController(this.mainForm);
                controller.DeleteNameCard(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.SelectedRowData, "", true);

                // 再読み込み
                this.mainForm.ReloadContents();

                // リストが1行も残っていないならCurrentをnullにする
                if (this.mainForm.listDataGridView.RowCount == 0)
                {
                    // When no rows remain after the reload, Current is cleared so it does not keep
                    // the last card that was shown.
                    this.mainForm.Current = null;
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.OnException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：会社名編集押下
        /// </summary>
        void listEditCompanyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the NameCardData behind the selected rows, skipping unbound rows, and
                // passes them to EditCompanyNameAndKana as one batch.
                List<DataGridViewRow> rowList = this.mainForm.listDataGridView.SelectedRows;
                if (this.mainForm.CurrentNameCardDatabaseModel == null || rowList.Count == 0)
                {
                    return;
                }

                List<NameCardData> dataList = new List<NameCardData>();
                foreach (DataGridViewRow row in rowList)
                {
                    NameCardData data = row.DataBoundItem as NameCardData;
                    if (data != null)
                    {
                        dataList.Add(data);
                    }
                }

                NameCardController controller = new NameCardController(this.mainForm);
                ProcessResult result = controller.EditCompanyNameAndKana(dataList,
                    this.mainForm.CurrentNameCardDatabaseModel);
                // Only Success reloads the form, so Cancel or Fail leave the grid exactly as it
                // was.
                if (result == ProcessResult.Success)
                {
                    this.mainForm.ReloadContents();
                }
            }
            catch (Exception exc)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, exc);
            }
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：名刺を移動押下
        /// </summary>
        void listEditNameCardMoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moving a card runs the main cut command, the same as the list cut item; its Enabled
            // state also comes from CanCut.
            this.mainForm.cutToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// リスト編集コンテキストメニュー：名刺を複製押下
        /// </summary>
        void listEditNameCardCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Duplicating a card runs the main copy command, the same as the list copy item; its
            // Enabled state also comes from CanCopy.
            this.mainForm.copyToolStripMenuItem.PerformClick();
        }
    }
}
