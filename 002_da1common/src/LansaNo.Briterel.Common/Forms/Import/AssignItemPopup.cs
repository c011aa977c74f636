/*
 * Drives the column-assignment step of a file import dialog: when shown, it loads the import
 * records if needed, builds the list of selectable source columns, auto-assigns a source column to
 * each target item by matching header text against device-specific mapping tables, and fills a
 * read-only preview grid. The source-column list, the assignment list and the preview are shared
 * state that MakeCsvItemList, AutoAssign and ReloadData rebuild whenever the start row, the
 * first-row exclusion or an assignment changes. The importData object is both input and output:
 * the start row and exclusion flag are written back as they change, and Next or Back stores the
 * assignment list on it, so a later Shown reuses that list instead of auto-assigning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Import
{
    public partial class AssignItemPopup : BaseDialog
    {
        /// <summary>CSVアイテムリスト</summary>
        private List<CsvItemData> csvItemList = null;

        /// <summary>アサインリスト</summary>
        private List<AssignData> assignList = null;

        /// <summary>取り込みファイル種別</summary>
        private FileType fileType;

        /// <summary>
        /// The caller must set this before the dialog is shown; Shown, MakeCsvItemList and the
        /// button handlers dereference importData directly, and ReloadData is the only method that
        /// checks it for null.
        /// </summary>
        public ImportData ImportData
        {
            set
            {
                this.importData = value;
            }
            get
            {
                return this.importData;
            }
        }


        /// <summary>取り込みデータ</summary>
        private ImportData importData;

        /// <summary>ヘッダを除いて取り込み</summary>
        public Boolean SkipFirstRecord
        {
            get
            {
                // Reads the check box itself, so it reports the user's current choice, which the
                // CheckedChanged handler also mirrors into importData.SkipFirstRow.
                return this.exclusionCheckBox.Checked;
            }
        }

        /// <summary>
        /// 名刺・データベースモデル
        /// </summary>
        public NameCardDatabaseModel NameCardDatabaseModel { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AssignItemPopup()
        {
            InitializeComponent();

            // 割り当てる項目は項目名で表示し、選んだ列は割り当てに直接記録する
            // （Mono の DataGridViewComboBoxCell は DisplayMember/ValueMember で表示も確定もしないため）
            this.columnAssignmentDataGridView.CellFormatting += this.columnAssignmentDataGridView_CellFormatting;
            // CellFormatting turns the stored column number into a display name, and
            // EditingControlShowing hooks the combo box commit that writes the chosen number into
            // assignList.
            this.columnAssignmentDataGridView.EditingControlShowing += this.columnAssignmentDataGridView_EditingControlShowing;
        }

        /// <summary>
        /// 説明ラベル描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void noticeLabel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a rounded border: four straight edges inset 10 pixels from each corner, joined
            // by quarter arcs drawn in a 20-pixel box, which gives a 10-pixel radius.
            try
            {
                var panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                // One pixel is subtracted so the right and bottom edges land on the last visible
                // pixel; for a 366 x 103 panel, the top line runs from x 10 to x 355 at y 0, and
                // the bottom line runs at y 102.
                var maxWidth = panel.ClientSize.Width - 1;
                var maxHeight = panel.ClientSize.Height - 1;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawLine(DarkGrayPen, 10, 0, maxWidth - 10, 0);
                e.Graphics.DrawLine(DarkGrayPen, 10, maxHeight, maxWidth - 10, maxHeight);
                e.Graphics.DrawLine(DarkGrayPen, 0, 10, 0, maxHeight - 10);
                e.Graphics.DrawLine(DarkGrayPen, maxWidth, 10, maxWidth, maxHeight - 10);
                // Each arc starts where two straight edges stop; the top-left arc sweeps from 180
                // to 270 degrees and joins (0,10) to (10,0).
                e.Graphics.DrawArc(DarkGrayPen, 0, 0, 20, 20, 180, 90);
                e.Graphics.DrawArc(DarkGrayPen, maxWidth - 20, 0, 20, 20, 0, -90);
                e.Graphics.DrawArc(DarkGrayPen, 0, maxHeight - 20, 20, 20, 180, -90);
                e.Graphics.DrawArc(DarkGrayPen, maxWidth - 20, maxHeight - 20, 20, 20, 0, 90);
            }
            catch (Exception ex)
            {
                // Paint errors are only logged, so a drawing failure never opens a popup during
                // repaint.
                Logger.Error("想定外のエラー", ex);
            }
        }


        /// <summary>
        /// 起動時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AssignItemPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                // メッセージ
                if (this.NameCardDatabaseModel.DeviceId == DeviceIds.Caracal)
                {
                    // The device check changes only the wording of the step message; other devices
                    // show the model's PartNumber.
                    this.topMessageLabel.Text = string.Format("[ Step 3 / 4 ]　{0} の項目に対応するデータを割り当てます。", "DA-1 ベースデータ");
                }
                else
                {
                    this.topMessageLabel.Text = string.Format("[ Step 3 / 4 ]　{0} の項目に対応するデータを割り当てます。", this.NameCardDatabaseModel.PartNumber);
                }

                // カラムヘッダー変更
                this.columnAssignmentDataGridView.Columns[0].HeaderText = string.Format("{0} の項目", this.NameCardDatabaseModel.PartNumber);

                // CSVファイルロード
                if (!this.ImportData.IsLoaded)
                {
                    // Loading happens once; the empty-file check below runs only on this first
                    // load, and on an empty file it disables Next and skips the rest of setup,
                    // leaving both grids empty.
                    this.ImportData.Load();

                    // CSVファイルの中身がなかったら警告を表示して終了
                    if (this.ImportData.RecordList.Count == 0)
                    {
                        MessagePopup.WarnNoDataInImportFileFailed(this, System.IO.Path.GetFileName(this.importData.FilePath));
                        this.NextButton.Enabled = false;
                        return;
                    }
                }

                // PITRECのデータ
                var appItemNameArray = this.NameCardDatabaseModel.ItemNames;

                // 下部データグリッド作成
                this.dataPreviewDataGridView.Columns.Clear();
                // Preview columns are rebuilt from the model's item names, one per item in the
                // same order; ReloadData fills preview column j from assignList entry j.
                this.dataPreviewDataGridView.SuspendLayout();
                foreach (var name in appItemNameArray)
                {
                    var column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    column.HeaderText = name;
                    column.ReadOnly = true;
                    column.Width = 100;
                    // Sorting is turned off so the preview keeps the file's record order.
                    column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                    this.dataPreviewDataGridView.Columns.Add(column);
                }
                this.dataPreviewDataGridView.ResumeLayout();

                // CSVアイテムの一覧更新
                this.MakeCsvItemList();

                // アサインデータ（CSVからの移行データがなければ自動でアサインする）
                if (this.importData.AssignItemList == null)
                {
                    // MakeCsvItemList has already run at this point, which matters because the
                    // mapping below indexes csvItemList; header names for auto-assignment always
                    // come from the first record, whatever the start row.
                    var assignList = new List<AssignData>();

                    // データから自動でアサインする
                    var columnIndexList = AutoAssign(this.importData.RecordList[0]);

                    // One AssignData is built per item name, so the list length matches the
                    // preview column count.
                    for (int i = 0; i < appItemNameArray.Length; i++)
                    {
                        var appItemName = appItemNameArray[i];

                        var assignData = new AssignData();
                        assignData.AppItemName = appItemName;
                        // When AutoAssign returns fewer entries than there are items, for example
                        // the empty list for an unrecognized device, the remaining items stay
                        // unassigned.
                        if (columnIndexList.Count > i)
                        {
                            // 選択肢は先頭に空白があるので１加算する
                            var columnIndex = columnIndexList[i];
                            // AutoAssign returns raw file column numbers, with -1 meaning no
                            // match, while csvItemList keeps the unassigned entry at position 0;
                            // adding one maps -1 to that entry and maps column 4 to
                            // csvItemList[5], whose Index is 4.
                            columnIndex++;
                            // If a column number is past the end of the source list, for example
                            // because the list was built from a shorter record than the first one,
                            // the item falls back to the unassigned entry.
                            if (0 <= columnIndex
                                && columnIndex < this.csvItemList.Count)
                            {
                                // 該当インデックスのデータが存在する
                                assignData.CsvColumnIndex = this.csvItemList[columnIndex].Index;
                            }
                            else
                            {
                                // 該当インデックスのデータが存在しない
                                assignData.CsvColumnIndex = this.csvItemList[0].Index;
                            }
                        }
                        else
                        {
                            // 自動割り当てのインデックスが異常
                            assignData.CsvColumnIndex = this.csvItemList[0].Index;
                        }
                        assignList.Add(assignData);
                    }
                    this.assignList = assignList;
                }
                else
                {
                    // CS32移行時のデータ
                    this.assignList = this.importData.AssignItemList;
                }
                // 表示用データ
                this.assignDataBindingSource.DataSource = this.assignList;

                // インポートデータ
                {
                    // 読み込みデータ件数
                    var recordNum = this.importData.RecordList.Count;

                    // データ開始行が読み込みデータ件数より大きい場合はデフォルト値に戻す
                    if (recordNum >= this.importData.DataStartRow)
                    {
                        // Setting Value may raise ValueChanged, which rebuilds the source list and
                        // the preview for that row. The ReloadData call at the end of this block
                        // fills the preview even when neither the start row nor the check box
                        // changed, so that no change handler ran.
                        this.startLineNumericUpDown.Value = this.importData.DataStartRow;
                    }
                    else
                    {
                        // A saved start row past the last record is reset to 1 in both the data
                        // and the control; for example, DataStartRow 10 with 6 records becomes 1.
                        this.importData.DataStartRow = 1;
                        this.startLineNumericUpDown.Value = 1;
                    }

                    // データ開始行の上限を設定
                    this.startLineNumericUpDown.Maximum = recordNum;

                    // 最初の行を除外設定
                    this.exclusionCheckBox.Checked = this.importData.SkipFirstRow;

                    // プレビューを再読み込み
                    ReloadData();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in setup goes to the error popup; the dialog stays open with
                // whatever was built up to that point.
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// CSVアイテムの一覧更新
        /// </summary>
        private void MakeCsvItemList()
        {
            // Entry 0 is the unassigned entry with Index -1, and every later entry has Index equal
            // to its file column number, so list position equals Index + 1, which the
            // auto-assignment loop in Shown relies on.
            var list = new List<CsvItemData>();
            list.Add(new CsvItemData(-1, "[未割り当て]"));
            // Without a header row, the choices are numbered labels sized by the first record's
            // width; with a header row, they are the cells of the record at DataStartRow - 1.
            if (!this.importData.SkipFirstRow)
            {
                // CSVにタイトル行がないので列xxの形式でリスト化

                // 最初の行を数える
                var length = this.importData.RecordList[0].Length;

                // CSVのデータ分アイテムを作る
                for (int i = 0; i < length; i++)
                {
                    string name = string.Format("列{0}", i);
                    list.Add(new CsvItemData(i, name));
                }
            }
            else
            {
                // CSVのデータ開始行　-1
                int index = this.importData.DataStartRow - 1;
                // DataStartRow is 1-based, so a start row of 3 takes RecordList[2] as the header;
                // ReloadData then starts the preview at the record after it.
                var record = this.importData.RecordList[index];

                // CSVがタイトル行があるので、データを取得してリスト化
                for (int i = 0; i < record.Length; i++)
                {
                    var name = record[i];
                    list.Add(new CsvItemData(i, name));
                }
            }
            this.csvItemList = list;
            // Replacing the binding data changes the combo choices, and Invalidate repaints the
            // assignment grid so CellFormatting resolves names against the new list, for example
            // after the header row moves.
            this.csvItemDataBindingSource.DataSource = list;
            this.columnAssignmentDataGridView.Invalidate();
        }

        /// <summary>
        /// 自動でアサインします
        /// </summary>
        /// <param name="data"></param>
        private List<int> AutoAssign(string[] data)
        {
            // Each mapping table has one row per target item and one column per known file format,
            // and each cell holds the expected header text or null; an unrecognized device gets an
            // empty list, which Shown treats as all items unassigned.
            string[,] table = null;
            if (this.NameCardDatabaseModel.DeviceId == DeviceIds.Caracal)
            {
                table = NameCardImportFileConstants.CaracalColumnMappingTable;
            }else if (this.NameCardDatabaseModel.DeviceId == DeviceIds.Catseye2)
            {
                table = NameCardImportFileConstants.Catseye2ColumnMappingTable;
            }
            else if (this.NameCardDatabaseModel.DeviceId == DeviceIds.Catseye3)
            {
                table = NameCardImportFileConstants.Catseye3ColumnMappingTable;
            }
            else if (this.NameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
            {
                table = NameCardImportFileConstants.CoyoteColumnMappingTable;
            }
            else
            {
                return new List<int>();
            }

            // 書式数
            var formatNum = table.GetLength(1);

            // columnIndexList[format][item] will hold the matched file column, and every cell
            // starts at -1.
            var columnIndexList = new List<List<int>>();

            {
                // Because this local is Csv, the format condition below holds for every format, so
                // all formats are scanned.
                var fileType = FileType.Csv;

                // 書式分のリストを作る
                for (int i = 0; i < formatNum;i++ )
                {
                    columnIndexList.Add(new List<int>());
                    for (int j = 0; j < table.GetLength(0);j++ )
                    {
                        columnIndexList[i].Add(-1);
                    }
                }


                // 書式数
                for (int i = 0; i < formatNum; i++)
                {
                    // 書式条件 が成立しているか？
                    if (fileType==FileType.Csv||
                        fileType==NameCardImportFileConstants.ColumnMappingFileType[i])
                    {
                        // PITRECの項目数
                        for (int j = 0; j < table.GetLength(0); j++)
                        {
                            // A null cell means the format has no header for that item, so the
                            // item is skipped.
                            var columnName = table[j, i];
                            if (columnName != null)
                            {
                                // 入力ファイルから該当の項目を探す
                                int index = Array.IndexOf(data, columnName);
                                // An exact header match wins, and Array.IndexOf takes its first
                                // occurrence; the else-if chain below runs only when the expected
                                // name is missing and then tries a single alternative header text.
                                if (index >= 0)
                                {
                                    //該当データが見つかった場合
                                    if (this.NameCardDatabaseModel.IsCoyoteVer2OrLater
                                        && columnName == "インデックス")
                                    {
                                        // インデックス２があればインデックス２に対応させる
                                        var index2 = Array.IndexOf(data, "インデックス２");
                                        // For models flagged as version 2 or later, a second index
                                        // column takes precedence over the first when both are
                                        // present.
                                        if (index2 >= 0)
                                        {
                                            index = index2;
                                        }
                                    }

                                    columnIndexList[i][j] = index;
                                }
                                else if (columnName == "スター")
                                {
                                    // PITREC4仕様 --> PITREC5X以降仕様
                                    index = Array.IndexOf(data, "お気に入り");
                                    // The star and favorite headers stand in for each other in
                                    // both directions, as do the view-history and view-date
                                    // headers handled next.
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "お気に入り")
                                {
                                    // PITREC5X以降仕様 --> PITREC4仕様
                                    index = Array.IndexOf(data, "スター");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "閲覧履歴")
                                {
                                    index = Array.IndexOf(data, "閲覧日");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "閲覧日")
                                {
                                    index = Array.IndexOf(data, "閲覧履歴");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "氏名（姓）")
                                {
                                    // The surname-only name, the surname-only reading and the
                                    // prefecture-only address headers fall back one way only, to
                                    // the combined full-name, full-reading or full-address column.
                                    index = Array.IndexOf(data, "氏名");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "氏名読み(姓)")
                                {
                                    index = Array.IndexOf(data, "氏名読み");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "住所(A)(都道府県)")
                                {
                                    index = Array.IndexOf(data, "住所1(A)(都道府県市区町村番地)");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                                else if (columnName == "住所(B)(都道府県)")
                                {
                                    index = Array.IndexOf(data, "住所1(B)(都道府県市区町村番地)");
                                    if (index >= 0)
                                    {
                                        //該当データが見つかった場合
                                        columnIndexList[i][j] = index;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Chooses the format with the most matched items; because the comparison is strict,
            // the earliest format wins a tie, so match counts 3, 7, 7 select format 1, and
            // matchNum stays 0 when nothing matched.
            int matchFormat = 0;
            int matchNum = 0;
            // 書式の数
            for (int i = 0; i < columnIndexList.Count; i++)
            {
                int formatMatchNum = 0;
                foreach (var index in columnIndexList[i])
                {
                    if (index >= 0)
                    {
                        formatMatchNum++;
                    }
                }
                if(formatMatchNum > matchNum)
                {
                    matchFormat = i;
                    matchNum = formatMatchNum;
                }
            }

            {
                // 該当する書式がある場合
                List<int> columnIndexList2 = null;
                if (matchNum > 0)
                {
                    columnIndexList2 = columnIndexList[matchFormat];
                    // The chosen format is also recorded in the fileType field.
                    this.fileType = NameCardImportFileConstants.ColumnMappingFileType[matchFormat];
                }
                else
                {
                    // With no header matches at all, items are mapped by position: for a header
                    // length of 8 and a 5-column record, the result is 0, 1, 2, 3, 4, -1, -1, -1.
                    columnIndexList2 = new List<int>();
                    for (int i = 0; i < PitrecCsvFileConstants.HeaderText.Length;i++ )
                    {
                        if(i < data.Length)
                        {
                            columnIndexList2.Add(i);
                        }
                        else
                        {
                            columnIndexList2.Add(-1);
                        }
                    }
                    this.fileType = FileType.Csv;
                }
                return columnIndexList2;
            }
        }


        /// <summary>
        /// 次へボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 項目のアサインを取り込みデータに記録
                var assignList = this.assignDataBindingSource.List as List<AssignData>;
                // The designer gives this button DialogResult OK, so the dialog closes after this
                // runs; storing the bound list on importData lets the caller read the assignments
                // and lets a later Shown reuse them.
                this.importData.AssignItemList = assignList;
            }
            catch (Exception ex)
            {
                // The error is logged and shown, but the button's dialog result is already set.
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 戻るボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 項目のアサインを取り込みデータに記録
                var assignList = this.assignDataBindingSource.List as List<AssignData>;
                // Back stores the same list, so stepping back and returning keeps the user's
                // edits.
                this.importData.AssignItemList = assignList;

            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 最初の行を除外するチェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exclusionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is written to importData before MakeCsvItemList runs, because that
                // method reads it to choose between numbered labels and header names.
                if (this.exclusionCheckBox.Checked)
                {
                    this.importData.SkipFirstRow = true;
                }
                else
                {
                    this.importData.SkipFirstRow = false;
                }
                // ReloadData reads the same flag to skip the header record in the preview.
                this.MakeCsvItemList();

                // プレビューを再読み込み
                this.ReloadData();

            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// データ開始行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startLineNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The row is written before the rebuild, because MakeCsvItemList reads the header
                // at DataStartRow - 1 and ReloadData starts the preview from it.
                this.importData.DataStartRow = (int)this.startLineNumericUpDown.Value;
                this.MakeCsvItemList();

                // プレビューを再読み込み
                this.ReloadData();

            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 項目のアサインを変更した後の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void columnAssignmentDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits to the source-column combo change the preview; the item-name column
                // is read-only.
                if (e.ColumnIndex == this.csvItemNameColumn.Index)
                {
                    this.ReloadData();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 再読み込み
        /// </summary>
        private void ReloadData()
        {
            // Rows are cleared first, so if any piece of state is missing, the preview ends up
            // empty rather than stale.
            this.dataPreviewDataGridView.Rows.Clear();

            if (this.importData == null||
                this.csvItemList == null ||
                this.assignList == null)
            {
                return;
            }

            // The first previewed record is the 0-based DataStartRow - 1, plus one more when the
            // first row is skipped as a header; start row 3 with exclusion gives index 3, the
            // record right after the header MakeCsvItemList used.
            int index = this.importData.DataStartRow;
            if (this.importData.SkipFirstRow)
            {
                index++;
            }

            index--;

            // 行を追加
            var rowList = new List<DataGridViewRow>();
            // A start index past the last record produces no rows.
            for (int i = index; i < this.importData.RecordList.Count; i++)
            {
                var record = this.importData.RecordList[i];
                var row = new DataGridViewRow();
                // CreateCells makes one cell per preview column, which means one per item name.
                row.CreateCells(this.dataPreviewDataGridView);

                for (int j = 0; j < row.Cells.Count; j++)
                {
                    var assignData = this.assignList[j];

                    // An unassigned item (-1), or a column the record lacks, shows the unassigned
                    // entry's name from csvItemList[0] instead of a blank cell.
                    if (0 <= assignData.CsvColumnIndex
                        && assignData.CsvColumnIndex < record.Length)
                    {
                        row.Cells[j].Value = record[assignData.CsvColumnIndex];
                    }
                    else
                    {
                        row.Cells[j].Value = this.csvItemList[0].Name;
                    }
                }

                // Rows are collected here and added to the grid in one AddRange call after the
                // loop rather than one at a time.
                rowList.Add(row);
            }

            // まとめて追加する
            this.dataPreviewDataGridView.Rows.AddRange(rowList.ToArray());
        }

        /// <summary>
        /// DataGridViewの動作でエラーが発生したときの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// 割り当てる項目の列番号を項目名で表示する
        /// </summary>
        private void columnAssignmentDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only int values are translated; a value with no matching entry, such as a column
            // past the end of the current source list, is left to the grid's default formatting.
            if (e.ColumnIndex == this.csvItemNameColumn.Index && e.Value is int && this.csvItemList != null)
            {
                var item = this.csvItemList.Find(x => x.Index == (int)e.Value);
                if (item != null)
                {
                    e.Value = item.Name;
                    // FormattingApplied tells the grid not to format the value any further.
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// 割り当てる項目のコンボボックスで選んだ列を、その行の割り当てに記録する
        /// </summary>
        private void columnAssignmentDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                // The grid may hand out the same editing combo box each time, so the handler is
                // removed before it is added, which keeps exactly one subscription.
                comboBox.SelectionChangeCommitted -= this.assignComboBox_SelectionChangeCommitted;
                comboBox.SelectionChangeCommitted += this.assignComboBox_SelectionChangeCommitted;
            }
        }

        /// <summary>
        /// Writes a committed combo choice straight into the AssignData for the current row; row
        /// indexes line up because assignDataBindingSource wraps assignList directly.
        /// </summary>
        private void assignComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                var item = ((ComboBox)sender).SelectedItem as CsvItemData;
                // A selected item that is not a source-column entry is ignored.
                if (item == null)
                {
                    return;
                }
                this.assignList[this.columnAssignmentDataGridView.CurrentCell.RowIndex].CsvColumnIndex = item.Index;
                // CancelEdit discards the combo's pending cell value so the grid does not write it
                // over the index just stored; EndEdit then leaves edit mode, and ReloadData
                // refreshes the preview.
                this.columnAssignmentDataGridView.CancelEdit();
                this.columnAssignmentDataGridView.EndEdit();
                this.ReloadData();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// コボボックスのカラム上でクリックしたら即時展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void columnAssignmentDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 1 is the source-column combo, and the type check confirms it before
                // editing starts.
                if (e.ColumnIndex==1
                    && this.columnAssignmentDataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    // Starting the edit on click lets one click open the list.
                    ColumnAssignComboBoxBeginEdit();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 項目割り当て用のコンボボックスを展開
        /// </summary>
        private void ColumnAssignComboBoxBeginEdit()
        {
            this.columnAssignmentDataGridView.BeginEdit(true);
            // EditingControl is null when editing did not start, so the list is forced open only
            // when a combo box is actually in place.
            var cb = this.columnAssignmentDataGridView.EditingControl as ComboBox;
            if (cb != null)
            {
                cb.DroppedDown = true;
            }
        }
    }
}
