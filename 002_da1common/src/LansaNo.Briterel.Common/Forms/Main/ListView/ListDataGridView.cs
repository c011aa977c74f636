/*
 * Provides a name-card grid whose selected cells can be copied, cut and pasted as tab-separated
 * clipboard text. The first line of that text holds column header texts, and each following line
 * holds the displayed cell values of one row. Copy and cut turn the selected cells into
 * row-grouped address lists, check that the range is a rectangle and that its columns may be
 * copied, then write the text. A cut also stores the card ids and property names to blank in
 * cutData. Paste maps the headers back to property names, splits the selection into rectangular
 * blocks and resizes them to the clipboard's size. It then converts every value for its target
 * column and writes everything inside one undo recording and one model transaction, first clearing
 * any stored cut source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Util.Collections;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.ListView
{
    /// <summary>
    /// Grid control bound through a BindingSource to NameCardData rows, adding clipboard copy, cut
    /// and paste plus a right-click context menu.
    /// </summary>
    public class ListDataGridView : DataGridView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hides the base property, so the result comes from each bound card's own Selected flag,
        /// not from the grid's cell selection. Rows bound to anything other than NameCardData are
        /// skipped, and a new list is built on each read.
        /// </summary>
        [Browsable(false)]
        public new List<DataGridViewRow> SelectedRows
        {
            get
            {
                List<DataGridViewRow> list = new List<DataGridViewRow>();

                foreach (DataGridViewRow row in this.Rows) {
                    var nameCard = row.DataBoundItem as NameCardData;

                    if (nameCard != null && nameCard.Selected) {
                        list.Add(row);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Smallest row index among the selected cells, or -1 when no cell is selected. The scan
        /// stops early at row 0 because nothing can be lower; for example, selected cells in rows
        /// 5, 2 and 7 give 2.
        /// </summary>
        public int SelectionTopIndex
        {
            get
            {
                int topIndex = int.MaxValue;

                foreach (DataGridViewCell cell in this.SelectedCells) {
                    if (cell.RowIndex < topIndex) {
                        topIndex = cell.RowIndex;

                        if (topIndex == 0) {
                            break;
                        }
                    }
                }

                if (topIndex == int.MaxValue) {
                    return -1;
                }

                return topIndex;
            }
        }

        /// <summary>
        /// Smallest column index among the selected cells, or -1 when none is selected, found the
        /// same way as SelectionTopIndex.
        /// </summary>
        public int SelectionLeftIndex
        {
            get
            {
                int leftIndex = int.MaxValue;

                foreach (DataGridViewCell cell in this.SelectedCells) {
                    if (cell.ColumnIndex < leftIndex) {
                        leftIndex = cell.ColumnIndex;

                        if (leftIndex == 0) {
                            break;
                        }
                    }
                }

                if (leftIndex == int.MaxValue) {
                    return -1;
                }

                return leftIndex;
            }
        }

        private bool ignoreMouseDownError = false;
        [DefaultValue(false)]
        public bool IgnoreMouseDownError
        {
            get
            {
                return this.ignoreMouseDownError;
            }
            set
            {
                this.ignoreMouseDownError = value;
            }
        }

        /// <summary>
        /// Pending cut: maps a NameCardId to the DataPropertyNames of the cells cut from that card.
        /// Cut sets it and copy resets it to null. A successful paste blanks those fields first and
        /// then clears it, so the source is emptied only when the cut is pasted.
        /// </summary>
        private Dictionary<string, List<string>> cutData = null;

        public ListDataGridView()
        {
            this.InitializeComponent();
        }

        public bool Copy()
        {
            return this.CopyOrCut(false);
        }

        public bool Cut()
        {
            return this.CopyOrCut(true);
        }

        /// <summary>
        /// Shared body of Copy and Cut. Returns true when the clipboard was written or nothing was
        /// selected, and false after showing a warning, in which case the clipboard and cutData
        /// stay as they were.
        /// </summary>
        protected bool CopyOrCut(bool isCut)
        {
            var dataGridView = this;

            //コピー対象セル座標配列取得
            var addressMatrix = this.GetSelectedCellAdressMatrix(dataGridView);

            //コピー対象が無い場合
            if (addressMatrix.Count == 0) {
                // An empty selection counts as success but leaves the clipboard and any pending
                // cut untouched.
                return true;
            }

            //範囲が不連続な場合は確認ダイアログ出力
            if (!this.IsContinuedRange(addressMatrix)) {
                // Gaps between rows or visible columns would produce text that cannot be pasted
                // back as one rectangle, so such a selection is refused.
                MessagePopup.WarnDisableCopyMultiRange(null);
                return false;
            }

            //コピー対象チェック
            if (!this.IsCopyEnabled(addressMatrix, isCut)) {
                return false;
            }

            //コピー対象の文字列を作る
            var sb = new StringBuilder();
            // The header line must come first: Paste reads line one as headers and only the
            // following lines as data.
            sb.Append(this.MakeHeadString(addressMatrix));
            sb.Append(this.MakeDataString(addressMatrix));

            //Clipboardにコピー
            GlobalArea.CopiedString = sb.ToString();
            // The same text is also kept in GlobalArea.CopiedString before the clipboard is
            // cleared and filled with Unicode text, the only format Paste accepts.
            Clipboard.Clear();
            Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);

            //切り取りの場合はデータマップテーブルを作り直す、それ以外はnull
            if (isCut) {
                // A cut only records what to blank; the cards are not changed until the next Paste
                // into this grid.
                this.cutData = this.MakeCopyDataMappingTable(addressMatrix);
            }
            else {
                // A plain copy drops any earlier pending cut, so pasting the copy does not blank
                // the previously cut cells.
                this.cutData = null;
            }

            //画面更新
            dataGridView.Update();

            return true;
        }

        /// <summary>
        /// Turns the selected cells into a list of rows, each a list of (column, row) points. The
        /// grouping relies on PointComparer placing points of the same row next to each other in
        /// rising column order. For example, cells (1,3), (2,3), (1,4) and (2,4) give
        /// [[(1,3),(2,3)],[(1,4),(2,4)]].
        /// </summary>
        protected List<List<Point>> GetSelectedCellAdressMatrix(DataGridView dataGridView)
        {
            var list = new List<Point>();

            foreach (DataGridViewCell cell in dataGridView.SelectedCells) {
                list.Add(new Point(cell.ColumnIndex, cell.RowIndex));
            }

            list.Sort(new PointComparer());

            // Drops neighbouring duplicate points; stepping i back re-checks the same position
            // against the point that moved into it.
            for (int i = 0; i + 1 < list.Count; i++) {
                if (list[i].X == list[i + 1].X
                    && list[i].Y == list[i + 1].Y) {
                    list.RemoveAt(i);
                    i--;
                }
            }

            var addressMatrix = new List<List<Point>>();

            // A new row list is started each time the row index changes between neighbouring
            // sorted points.
            if (list.Count > 0) {
                addressMatrix.Add(new List<Point>());

                int y = 0;
                int index = 0;

                addressMatrix[y].Add(list[index]);
                index++;

                while (index < list.Count) {
                    if (list[index - 1].Y != list[index].Y) {
                        addressMatrix.Add(new List<Point>());
                        y++;
                    }

                    addressMatrix[y].Add(list[index]);

                    index++;
                }
            }

            //コピー対象が選択されている列が表示がされていない場合は間の列を追加
            for (int i = 0; i < addressMatrix.Count; i++) {
                // Where two selected cells in a row skip columns that are all hidden, the hidden
                // columns are inserted so the row reads as contiguous. For example, with columns 3
                // and 4 hidden, a selection of columns 2 and 5 in row 7 becomes 2, 3, 4, 5. If any
                // skipped column is visible, the gap is left for IsContinuedRange to reject.
                for (int j = 0; j < addressMatrix[i].Count - 1; j++) {
                    if (addressMatrix[i][j].X + 1 < addressMatrix[i][j + 1].X) {
                        bool isAllInvisible = true;
                        
                        for (int k = addressMatrix[i][j].X + 1; k < addressMatrix[i][j + 1].X; k++) {
                            if (this.Columns[k].Visible) {
                                isAllInvisible = false;
                                break;
                            }
                        }

                        if (!isAllInvisible) {
                            continue;
                        }
                        
                        int iy = addressMatrix[i][j].Y;
                        int ix = addressMatrix[i][j].X + 1;

                        while (ix < addressMatrix[i][j + 1].X) {
                            // Pre-incrementing j moves past each inserted point, and the loop
                            // bound is re-read as the row grows, so the next comparison is against
                            // the original following cell.
                            addressMatrix[i].Insert(++j, new Point(ix, iy));
                            ix++;
                        }
                    }
                }
            }

            return addressMatrix;
        }

        /// <summary>
        /// True only when every row has the same width and starting column, rows follow one another
        /// without a gap, and the columns in each row are consecutive. For example, rows 3 and 5,
        /// or columns 1 and 3, give false.
        /// </summary>
        protected bool IsContinuedRange(List<List<Point>> addressMatrix)
        {
            for (int y = 0; y < addressMatrix.Count; y++) {
                var currentLine = addressMatrix[y];
                List<Point> nextLine;

                if (y + 1 < addressMatrix.Count) {
                    nextLine = addressMatrix[y + 1];

                    if (currentLine.Count != nextLine.Count) {
                        return false;
                    }

                    if (currentLine[0].X != nextLine[0].X) {
                        return false;
                    }

                    if (currentLine[0].Y + 1 != nextLine[0].Y) {
                        return false;
                    }
                }

                for (int x = 0; x + 1 < currentLine.Count; x++) {
                    if (currentLine[x].X + 1 != currentLine[x + 1].X) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only the first row's columns are checked, since IsContinuedRange has already made all
        /// rows share them. The first forbidden column shows its own warning and stops the check.
        /// Cut forbids every column that copy forbids except the three Coyote ones...
        /// </summary>
        protected bool IsCopyEnabled(List<List<Point>> addressMatrix, bool isCut)
        {
            var dataGridView = this;
            var firstLine = addressMatrix[0];

            for (int i = 0; i < firstLine.Count; i++) {
                var address = firstLine[i];

                var columnPropertyName = dataGridView.Columns[address.X].DataPropertyName;

                if (!isCut) {
                    if (columnPropertyName == "HasBackImage") {
                        MessagePopup.WarnDisableCopyHasBackImage(null);
                        return false;
                    }

                    if (columnPropertyName == "UpdateTime") {
                        MessagePopup.WarnDisableCopyUpdateTime(null);
                        return false;
                    }

                    if (columnPropertyName == "SendTarget") {
                        MessagePopup.WarnDisableCopySendTarget(null);
                        return false;
                    }

                    if (columnPropertyName == "MyCard") {
                        MessagePopup.WarnDisableCopyMyCard(null);
                        return false;
                    }

                    if (columnPropertyName == "DisplayOrder") {
                        MessagePopup.WarnDisableCopyDisplayOrder(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteRowName") {
                        MessagePopup.WarnDisableCopyCoyoteIndex(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteGroupName") {
                        MessagePopup.WarnDisableCopyCoyoteGroup(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteCreateDateNumberName") {
                        MessagePopup.WarnDisableCopyCoyoteCreateDateIndex(null);
                        return false;
                    }
                }
                else {
                    // Cut-only restrictions start here; CreateTime and Enabled may be copied but
                    // have no blank value when cut.
                    if (columnPropertyName == "CreateTime") {
                        MessagePopup.WarnDisableCutCreateTime(null);
                        return false;
                    }

                    if (columnPropertyName == "Enabled") {
                        MessagePopup.WarnDisableCutEnabled(null);
                        return false;
                    }

                    if (columnPropertyName == "HasBackImage") {
                        MessagePopup.WarnDisableCutHasBackImage(null);
                        return false;
                    }

                    if (columnPropertyName == "UpdateTime") {
                        MessagePopup.WarnDisableCutUpdateTime(null);
                        return false;
                    }

                    if (columnPropertyName == "SendTarget") {
                        MessagePopup.WarnDisableCutSendTarget(null);
                        return false;
                    }

                    if (columnPropertyName == "MyCard") {
                        MessagePopup.WarnDisableCutMyCard(null);
                        return false;
                    }

                    if (columnPropertyName == "DisplayOrder") {
                        MessagePopup.WarnDisableCutDisplayOrder(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteRowName") {
                        MessagePopup.WarnDisableCutCoyoteIndex(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteGroupName") {
                        MessagePopup.WarnDisableCutCoyoteGroup(null);
                        return false;
                    }

                    if (columnPropertyName == "CoyoteCreateDateNumberName") {
                        MessagePopup.WarnDisableCutCoyoteCreateDateIndex(null);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the header line from the HeaderText of each first-row column, joined by tabs and
        /// ended with CRLF. Paste maps these texts back to columns by comparing them with
        /// HeaderText, so renaming a header breaks pasting of text copied earlier.
        /// </summary>
        protected string MakeHeadString(List<List<Point>> addressMatrix)
        {
            var dataGridView = this;

            var headStringList = new List<string>();

            var firstLine = addressMatrix[0];

            for (int i = 0; i < firstLine.Count; i++) {
                var address = firstLine[i];

                var columnName = dataGridView.Columns[address.X].HeaderText;

                headStringList.Add(columnName);
            }

            var sb = new StringBuilder();

            if (headStringList.Count > 0) {
                sb.Append(headStringList[0]);

                for (int i = 1; i < headStringList.Count; i++) {
                    sb.Append("\t");
                    sb.Append(headStringList[i]);
                }

                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// One CRLF-terminated, tab-separated line per row. FormattedValue writes the displayed
        /// text, so the Convert methods must parse the displayed format, such as the date pattern
        /// and the Enabled text.
        /// </summary>
        protected string MakeDataString(List<List<Point>> addressMatrix)
        {
            var dataGridView = this;

            var sb = new StringBuilder();

            for (int iy = 0; iy < addressMatrix.Count; iy++) {
                var line = addressMatrix[iy];

                for (int ix = 0; ix < line.Count; ix++) {
                    var address = line[ix];

                    if (ix > 0) {
                        sb.Append("\t");
                    }

                    //表示用のデータを吐き出す
                    sb.Append(dataGridView[address.X, address.Y].FormattedValue);
                }

                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// One entry per selected row, keyed by the NameCardId of that row's bound card, listing
        /// the DataPropertyName of each cut column. The private Paste later looks these ids up in
        /// the bound list to blank the fields.
        /// </summary>
        protected Dictionary<string, List<string>> MakeCopyDataMappingTable(List<List<Point>> addressMatrix)
        {
            var dataGridView = this;

            var mappingTable = new Dictionary<string, List<string>>();

            for (int y = 0; y < addressMatrix.Count; y++) {
                var line = addressMatrix[y];

                var nameCardData = this.DataBoundItem(line[0].Y);

                var list = new List<string>();

                for (int x = 0; x < line.Count; x++) {
                    var address = line[x];

                    var columnType = dataGridView.Columns[address.X].DataPropertyName;

                    list.Add(columnType);
                }

                mappingTable.Add(nameCardData.NameCardId, list);
            }

            return mappingTable;
        }

        /// <summary>
        /// Pastes clipboard text into the current selection. Returns false after a warning when the
        /// text cannot be used, true when nothing is selected, and true after writing. Nothing is
        /// written until every check and conversion has passed.
        /// </summary>
        public bool Paste(NameCardDatabaseModel nameCardModel)
        {
            // Only Unicode text is read, which is the format CopyOrCut writes.
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) {
                MessagePopup.WarnDisablePasteDifferentAreaForm(null);
                return false;
            }

            var text = Clipboard.GetText(TextDataFormat.UnicodeText);

            // Null here means at least one header text matches no column of this grid.
            var headStringList = this.ReadHeadString(text);

            if (headStringList == null
                || headStringList.Count == 0) {
                MessagePopup.WarnDisablePasteDifferentAreaForm(null);
                return false;
            }

            var dataGridView = this;

            var selectedAddressMatrix = this.GetSelectedCellAdressMatrix(dataGridView);

            if (selectedAddressMatrix.Count == 0) {
                return true;
            }

            // Splits the selection into rectangular blocks; each block receives the whole
            // clipboard content.
            var addressCubic = this.MakeAddressCubic(selectedAddressMatrix);

            // Null when any data line has a field count other than the header count.
            var dataMatrix = this.ReadDataString(text, headStringList.Count);

            if (dataMatrix == null
                || dataMatrix.Count == 0) {
                MessagePopup.WarnDisablePasteDifferentAreaForm(null);
                return false;
            }

            // Selection is trimmed or extended so each block matches the clipboard width and then
            // its height; both counts are at least 1 here.
            this.ChangeXAxisSelectionRange(addressCubic, headStringList.Count);
            this.ChangeYAxisSelectionRange(addressCubic, dataMatrix.Count);

            // Extending downwards may reach past the last grid row, which is refused.
            if (this.IsRowCountOver(addressCubic)) {
                MessagePopup.WarnDisablePasteDifferentAreaForm(null);
                return false;
            }

            // Null when a block targets UpdateTime, HasBackImage, MyCard or DisplayOrder.
            var columnMatrix = this.MakeTargetColumnMatrix(addressCubic);

            if (columnMatrix == null) {
                MessagePopup.WarnDisablePasteUnsupportedCharacter(null);
                return false;
            }

            // Columns in this list may only be pasted into the same column at the same position.
            // For example, headers [Name, Star] pasted onto target columns [Name, Memo] fail
            // because Star meets Memo. This loop checks from the clipboard side; the count test
            // before the index avoids reading past a shorter target list.
            for (int x = 0; x < headStringList.Count; x++) {
                var headString = headStringList[x];

                switch (headString) {
                    case "SendTarget":
                    case "Star":
                    case "BookmarkString":
                    case "MyListString":
                    case "Enabled":
                    case "UpdateTime":
                    case "DisplayOrder":
                    case "MyCard":
                        break;

                    default:
                        continue;
                }

                for (int y = 0; y < columnMatrix.Count; y++) {
                    if (headStringList.Count != columnMatrix[y].Count
                        || headStringList[x] != columnMatrix[y][x]) {
                        MessagePopup.WarnDisablePasteUnsupportedCharacter(null);
                        return false;
                    }
                }
            }

            // Same rule from the target side: such a target column must receive the same column
            // from the clipboard at the same position.
            for (int y = 0; y < columnMatrix.Count; y++) {
                var line = columnMatrix[y];

                for (int x = 0; x < line.Count; x++) {
                    var columnType = line[x];

                    switch (columnType) {
                        case "SendTarget":
                        case "Star":
                        case "BookmarkString":
                        case "MyListString":
                        case "Enabled":
                        case "UpdateTime":
                        case "DisplayOrder":
                        case "MyCard":
                            break;

                        default:
                            continue;
                    }

                    if (headStringList.Count != line.Count
                        || headStringList[x] != columnType) {
                        MessagePopup.WarnDisablePasteUnsupportedCharacter(null);
                        return false;
                    }
                }
            }

            // Converts every value for its target column; any value that cannot be converted
            // rejects the whole paste.
            var convertedMatrix = this.ConvertDataMatrix(columnMatrix, dataMatrix, nameCardModel);

            if (convertedMatrix == null) {
                MessagePopup.WarnDisablePasteUnsupportedCharacter(null);
                return false;
            }

            bool clear;

            this.Paste(nameCardModel, columnMatrix, convertedMatrix, addressCubic, out clear);

            // The clipboard is cleared only when a pending cut was applied, so the blanking cut
            // text cannot be pasted a second time.
            if (clear) {
                Clipboard.Clear();
            }

            return true;
        }

        /// <summary>
        /// Writes converted values into the bound cards inside one undo recording and one model
        /// transaction. An exception cancels the recording, rolls back the model and is rethrown,
        /// and EndRec runs in every case. With no BindingSource over a List of NameCardData, it
        /// returns before Begin and writes nothing.
        /// </summary>
        private void Paste(NameCardDatabaseModel nameCardModel, List<List<string>> columnMatrix, List<List<List<object>>> dataCubic, List<List<List<Point>>> addressCubic, out bool clearClipboard)
        {
            UndoManager.BeginRec();

            clearClipboard = false;

            try {
                var bindingSource = this.DataSource as BindingSource;

                if (bindingSource == null) {
                    return;
                }

                var nameCardDataList = bindingSource.List as List<NameCardData>;

                if (nameCardDataList == null) {
                    return;
                }

                nameCardModel.Begin();

                //切り取り：空データの貼り付け
                if (this.cutData != null) {
                    // Set as soon as a cut is pending, before the blanking is done.
                    clearClipboard = true;

                    var mappingTable = this.cutData;

                    // Each cut card is found by linear search in the bound list; ids no longer
                    // present in the list are skipped.
                    foreach (var pair in mappingTable) {
                        NameCardData editData = null;

                        foreach (var nameCard in nameCardDataList) {
                            if (nameCard.NameCardId == pair.Key) {
                                editData = nameCard;
                                break;
                            }
                        }

                        if (editData != null) {
                            foreach (var column in pair.Value) {
                                object emptyData;

                                // Blank value per column: false for Star, empty string for text,
                                // an empty list for bookmark and my-list groups. Any other column
                                // yields null and is left unchanged.
                                switch (column) {
                                    case "Star":
                                        emptyData = false;
                                        break;

                                    //空の文字列を設定する
                                    case "Memo":
                                    case "CompanyName":
                                    case "CompanyNameKana":
                                    case "Name":
                                    case "NameKana":
                                    case "Department":
                                    case "Title":
                                    case "ZipCode1":
                                    case "ZipCode2":
                                    case "Address1":
                                    case "Address2":
                                    case "Tel1":
                                    case "Tel2":
                                    case "Tel3":
                                    case "Fax1":
                                    case "Fax2":
                                    case "Fax3":
                                    case "Url1":
                                    case "Url2":
                                    case "Mail1":
                                    case "Mail2":
                                        emptyData = string.Empty;
                                        break;

                                    case "BookmarkString":
                                        emptyData = new List<GroupMasterData>();
                                        break;

                                    case "MyListString":
                                        emptyData = new List<GroupMasterData>();
                                        break;

                                    default:
                                        emptyData = null;
                                        break;
                                }

                                if (emptyData != null) {
                                    this.SetData(editData, emptyData, column);
                                    // The model is told about the card after each field change,
                                    // not once per card.
                                    nameCardModel.EditNameCardData(editData);
                                }
                            }
                        }
                    }
                }

                //データを埋め込んでいく
                for (int cube = 0; cube < addressCubic.Count; cube++) {
                    // ConvertDataMatrix builds one layer per entry of columnMatrix, and
                    // columnMatrix has one entry per block, so the modulo here picks the layer
                    // with the block's own index.
                    var layer = addressCubic[cube];

                    var dataLayer = dataCubic[cube % dataCubic.Count];
                    var columnLayer = columnMatrix[cube % columnMatrix.Count];

                    for (int y = 0; y < layer.Count; y++) {
                        var row = layer[y];

                        // The card is taken from the row index of the first cell in this block
                        // row; all cells in it share that row.
                        var nameCardData = this.DataBoundItem(row[0].Y);

                        // Clipboard rows repeat when the block is taller. For example, 2 copied
                        // rows in a 4-row block write rows 0, 1, 0, 1, since
                        // ChangeYAxisSelectionRange keeps heights that are multiples.
                        var dataList = dataLayer[y % dataLayer.Count];

                        for (int x = 0; x < row.Count; x++) {
                            // ConvertDataMatrix already repeated values across the block width, so
                            // dataList covers every column and x indexes it directly.
                            this.SetData(nameCardData, dataList[x % dataList.Count], columnLayer[x]);
                            nameCardModel.EditNameCardData(nameCardData);
                        }
                    }
                }

                nameCardModel.Commit();

                // The pending cut is dropped only after a successful commit; after an exception it
                // is still pending.
                this.cutData = null;
            }
            catch {
                UndoManager.CancelRec();
                nameCardModel.Rollback();
                throw;
            }
            finally {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Bound card of a grid row, or null when the index is beyond the rows, the row is bound to
        /// another type, or reading the row throws, as a negative index does.
        /// </summary>
        public NameCardData DataBoundItem(int rowIndex)
        {
            try {
                if (rowIndex < this.Rows.Count) {
                    var nameCardData = this.Rows[rowIndex].DataBoundItem as NameCardData;

                    if (nameCardData != null) {
                        return nameCardData;
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Returns a boxed bool, or null for text bool.TryParse rejects, which makes the whole
        /// paste fail.
        /// </summary>
        private object ConvertBoolData(object data)
        {
            bool result;

            if (bool.TryParse(data.ToString(), out result)) {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Checks and truncates name-style text by device. Catseye2 converts to full width and
        /// tests IsAcceptText, while Catseye3 and Ocelot test IsShiftJISText on the text as given.
        /// Other devices accept any text. Over-long text is cut to the first length characters; for
        /// example, a 30-character Name with length 24 keeps 24. Null means rejected.
        /// </summary>
        private object ConvertTextData(object data, int length, NameCardDatabaseModel nameCardModel)
        {
            if (nameCardModel.DeviceId == DeviceIds.Catseye2) {
                data = StringUtility.ConvertToFullWidth(data.ToString());

                if (StringUtility.IsAcceptText(data.ToString())) {
                    if (data.ToString().Length > length) {
                        return data.ToString().Substring(0, length);
                    }
                    else {
                        return data;
                    }
                }
                else {
                    return null;
                }
            }
            else if (nameCardModel.DeviceId == DeviceIds.Catseye3 || nameCardModel.DeviceId == DeviceIds.Ocelot) {
                if (StringUtility.IsShiftJISText(data.ToString())) {
                    if (data.ToString().Length > length) {
                        return data.ToString().Substring(0, length);
                    }
                    else {
                        return data;
                    }
                }
                else {
                    return null;
                }
            }
            else {
                if (data.ToString().Length > length) {
                    return data.ToString().Substring(0, length);
                }
                else {
                    return data;
                }
            }
        }

        /// <summary>
        /// Catseye2 converts to full width and then to katakana before testing IsAcceptTextKana.
        /// Other devices accept the text only when ConvertToAllKanaAcceptCharOnly returns a string
        /// of the same length, and then keep the unconverted text. Both paths truncate to length.
        /// </summary>
        private object ConvertTextKanaData(object data, int length, NameCardDatabaseModel nameCardModel)
        {
            if (nameCardModel.DeviceId == DeviceIds.Catseye2) {
                data = StringUtility.ConvertToFullWidth(data.ToString());
                data = StringUtility.ConvertToKatakana(data.ToString());

                if (StringUtility.IsAcceptTextKana(data.ToString())) {
                    if (data.ToString().Length > length) {
                        return data.ToString().Substring(0, length);
                    }
                    else {
                        return data;
                    }
                }
                else {
                    return null;
                }
            }
            else {
                var convertedData = StringUtility.ConvertToAllKanaAcceptCharOnly(data.ToString());

                if (convertedData.Length == data.ToString().Length) {
                    if (data.ToString().Length > length) {
                        return data.ToString().Substring(0, length);
                    }
                    else {
                        return data;
                    }
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to half width, requires IsAsciiText, then truncates; this is used for postal
        /// codes, phone, fax, URL and mail fields.
        /// </summary>
        private object ConvertTextAsciiData(object data, int length)
        {
            data = StringUtility.ConvertToHalfWidth(data.ToString());

            if (StringUtility.IsAsciiText(data.ToString())) {
                if (data.ToString().Length > length) {
                    return data.ToString().Substring(0, length);
                }
                else {
                    return data;
                }
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Parses only text in exactly the pattern shown, with the current culture since the
        /// provider is null; any other layout returns null and rejects the paste.
        /// </summary>
        private object ConvertDateTimeData(object data)
        {
            DateTime datetime;
        
            if (DateTime.TryParseExact(data.ToString(),
                                       "yyyy年MM月dd日　HH：mm：ss",
                                       null,
                                       System.Globalization.DateTimeStyles.None,
                                       out datetime)) {
                return datetime;
            }

            return null;
        }

        /// <summary>
        /// Splits on ':' dropping empty parts, and each part must equal the GroupName or
        /// GroupNameWithColoCode of a bookmark group. Every matching group is added. For example,
        /// with groups A and B, "A:B" gives [A, B] and "A:X" gives null. Empty text gives an empty
        /// list, which clears the bookmarks.
        /// </summary>
        private object ConvertBookmarkData(object data, List<GroupMasterData> usingList)
        {
            var bookmarkList = new List<GroupMasterData>();

            var stringData = data.ToString();

            if (stringData.Length > 0) {
                var dataArray = data.ToString().Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                foreach (var bookmarkText in dataArray) {
                    bool contain = false;

                    foreach (var bookmark in usingList) {
                        if (bookmarkText == bookmark.GroupName
                            || bookmarkText == bookmark.GroupNameWithColoCode) {
                            bookmarkList.Add(bookmark);
                            contain = true;
                        }
                    }

                    if (!contain) {
                        return null;
                    }
                }
            }

            return bookmarkList;
        }

        /// <summary>
        /// Same rule as ConvertBookmarkData, applied to the my-list groups.
        /// </summary>
        private object ConvertMyListData(object data, List<GroupMasterData> usingList)
        {
            var myListList = new List<GroupMasterData>();

            var stringData = data.ToString();

            if (stringData.Length > 0) {
                var dataArray = data.ToString().Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                foreach (var myListText in dataArray) {
                    bool contain = false;

                    foreach (var myList in usingList) {
                        if (myListText == myList.GroupName
                            || myListText == myList.GroupNameWithColoCode) {
                            myListList.Add(myList);
                            contain = true;
                        }
                    }

                    if (!contain) {
                        return null;
                    }
                }
            }

            return myListList;
        }

        /// <summary>
        /// Maps one value to its column's type and limit: 24 characters for names, company,
        /// department and title, 20 for postal codes, phone and fax, 100 for addresses and URLs,
        /// 255 for mail and 200 for Memo. Null means the value was rejected.
        /// </summary>
        private object ConvertData(string column, object data, List<GroupMasterData> usingBookmark, List<GroupMasterData> usingMyList, NameCardDatabaseModel nameCardModel)
        {
            // Starts as false so read-only or unlisted columns pass conversion with a placeholder
            // that SetData ignores.
            object result = false;

            switch (column) {
                case "SendTarget":
                    result = this.ConvertBoolData(data);
                    break;

                case "Star":
                    result = this.ConvertBoolData(data);
                    break;

                case "CompanyName":
                    result = this.ConvertTextData(data, 24, nameCardModel);
                    break;

                case "CompanyNameKana":
                    result = this.ConvertTextKanaData(data, 24, nameCardModel);
                    break;

                case "Name":
                    result = this.ConvertTextData(data, 24, nameCardModel);
                    break;

                case "NameKana":
                    result = this.ConvertTextKanaData(data, 24, nameCardModel);
                    break;

                case "Department":
                    result = this.ConvertTextData(data, 24, nameCardModel);
                    break;

                case "Title":
                    result = this.ConvertTextData(data, 24, nameCardModel);
                    break;

                case "ZipCode1":
                case "ZipCode2":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;

                case "Address1":
                case "Address2":
                    result = this.ConvertTextData(data, 100, nameCardModel);
                    break;

                case "Tel1":
                case "Tel2":
                case "Tel3":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;

                case "Fax1":
                case "Fax2":
                case "Fax3":
                    result = this.ConvertTextAsciiData(data, 20);
                    break;

                case "Url1":
                case "Url2":
                    result = this.ConvertTextAsciiData(data, 100);
                    break;

                case "Mail1":
                case "Mail2":
                    result = this.ConvertTextAsciiData(data, 255);
                    break;

                case "Memo":
                    result = this.ConvertTextData(data, 200, nameCardModel);
                    break;

                case "CreateTime":
                    result = this.ConvertDateTimeData(data);
                    break;

                case "BookmarkString":
                    result = this.ConvertBookmarkData(data, usingBookmark);
                    break;

                case "Enabled":
                    // Enabled is never rejected: any text other than the literal shown becomes
                    // false.
                    if ((string)data == "活用") {
                        result = true;
                    }
                    else {
                        result = false;
                    }
                    break;

                case "MyListString":
                    result = this.ConvertMyListData(data, usingMyList);
                    break;

                case "CoyoteRowName":
                case "CoyoteGroupName":
                case "CoyoteCreateDateNumberName":
                case "HasBackImage":
                case "UpdateTime":
                case "MyCard":
                case "DisplayOrder":
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Stores a converted value into the matching property; the casts expect the types produced
        /// by ConvertData or the blanking switch. CreateTime receives the parsed DateTime as text
        /// from ToString. Unlisted and read-only columns are ignored.
        /// </summary>
        private void SetData(NameCardData nameCardData, object data, string column)
        {
            switch (column) {
                case "SendTarget":
                    nameCardData.SendTarget = (bool)data;
                    break;

                case "Star":
                    nameCardData.Star = (bool)data;
                    break;

                case "CompanyName":
                    nameCardData.CompanyName = data.ToString();
                    break;

                case "CompanyNameKana":
                    nameCardData.CompanyNameKana = data.ToString();
                    break;

                case "Name":
                    nameCardData.Name = data.ToString();
                    break;

                case "NameKana":
                    nameCardData.NameKana = data.ToString();
                    break;

                case "Department":
                    nameCardData.Department = data.ToString();
                    break;

                case "Title":
                    nameCardData.Title = data.ToString();
                    break;

                case "ZipCode1":
                    nameCardData.ZipCode1 = data.ToString();
                    break;

                case "ZipCode2":
                    nameCardData.ZipCode2 = data.ToString();
                    break;

                case "Address1":
                    nameCardData.Address1 = data.ToString();
                    break;

                case "Address2":
                    nameCardData.Address2 = data.ToString();
                    break;

                case "Tel1":
                    nameCardData.Tel1 = data.ToString();
                    break;

                case "Tel2":
                    nameCardData.Tel2 = data.ToString();
                    break;

                case "Tel3":
                    nameCardData.Tel3 = data.ToString();
                    break;

                case "Fax1":
                    nameCardData.Fax1 = data.ToString();
                    break;

                case "Fax2":
                    nameCardData.Fax2 = data.ToString();
                    break;

                case "Fax3":
                    nameCardData.Fax3 = data.ToString();
                    break;

                case "Url1":
                    nameCardData.Url1 = data.ToString();
                    break;

                case "Url2":
                    nameCardData.Url2 = data.ToString();
                    break;

                case "Mail1":
                    nameCardData.Mail1 = data.ToString();
                    break;

                case "Mail2":
                    nameCardData.Mail2 = data.ToString();
                    break;

                case "Memo":
                    nameCardData.Memo = data.ToString();
                    break;

                case "CreateTime":
                    nameCardData.CreateTime = data.ToString();
                    break;

                case "BookmarkString":
                    nameCardData.BookmarkList = (List<GroupMasterData>)data;
                    break;

                case "Enabled":
                    nameCardData.Enabled = (bool)data;
                    break;

                case "MyListString":
                    nameCardData.MylistList = (List<GroupMasterData>)data;
                    break;

                case "CoyoteRowName":
                case "CoyoteGroupName":
                case "CoyoteCreateDateNumberName":
                case "HasBackImage":
                case "UpdateTime":
                case "MyCard":
                case "DisplayOrder":
                    break;
            }
        }

        /// <summary>
        /// Reads the first line, splits it on tabs, and maps each header text to the
        /// DataPropertyName of the column with that HeaderText; if several match, the last wins.
        /// One unmatched header, or a match whose property name is empty, returns null.
        /// </summary>
        private List<string> ReadHeadString(string text)
        {
            string firstLine;

            using (StringReader sr = new StringReader(text)) {
                firstLine = sr.ReadLine();
            }

            var headStringArray = firstLine.Split("\t".ToCharArray());

            var headerStringList = new List<string>();

            foreach (var headString in headStringArray) {
                string convertHeadString = string.Empty;

                for (int x = 0; x < Columns.Count; x++) {
                    var column = Columns[x];

                    if (column.HeaderText == headString) {
                        convertHeadString = column.DataPropertyName;
                    }
                }

                if (convertHeadString == string.Empty) {
                    return null;
                }

                headerStringList.Add(convertHeadString);
            }

            return headerStringList;
        }

        /// <summary>
        /// Splits the selection into rectangular blocks. Each row is first cut into runs of
        /// consecutive columns, then runs of equal width and start column on consecutive rows are
        /// merged. For example, columns 1-2 and 5-6 on rows 3 and 4 give the blocks {r3[1,2],
        /// r4[1,2]} and {r3[5,6], r4[5,6]}.
        /// </summary>
        private List<List<List<Point>>> MakeAddressCubic(List<List<Point>> addressMatrix)
        {
            var addressCubic = new List<List<List<Point>>>();

            var horizontalLayerList = new List<List<Point>>();

            for (int y = 0; y < addressMatrix.Count; y++) {
                var list = new List<Point>();
                horizontalLayerList.Add(list);

                var line = addressMatrix[y];

                for (int x = 0; x < line.Count; x++) {
                    if (list.Count > 0) {
                        var beforePoint = list[list.Count - 1];

                        if (beforePoint.X + 1 != line[x].X) {
                            list = new List<Point>();
                            horizontalLayerList.Add(list);
                        }
                    }

                    list.Add(line[x]);
                }
            }

            for (int i = 0; i < horizontalLayerList.Count; i++) {
                addressCubic.Add(new List<List<Point>>());
                addressCubic[addressCubic.Count - 1].Add(horizontalLayerList[i]);

                int y = horizontalLayerList[i][0].Y;

                // Merged runs are removed and j is stepped back, so each run joins at most one
                // block and later scans skip it.
                for (int j = i + 1; j < horizontalLayerList.Count; j++) {
                    if (horizontalLayerList[i].Count == horizontalLayerList[j].Count
                        && horizontalLayerList[i][0].X == horizontalLayerList[j][0].X
                        && y + 1 == horizontalLayerList[j][0].Y) {
                        addressCubic[addressCubic.Count - 1].Add(horizontalLayerList[j]);
                        horizontalLayerList.RemoveAt(j);
                        y++;
                        j--;
                    }
                }
            }

            return addressCubic;
        }

        /// <summary>
        /// Skips the header line and splits each following line on tabs. A line with a field count
        /// other than itemCount returns null; an empty line counts as one empty field. Text with
        /// only a header gives an empty list, which the caller rejects.
        /// </summary>
        private List<List<object>> ReadDataString(string text, int itemCount)
        {
            string line;
            var topList = new List<List<object>>();

            using (StringReader sr = new StringReader(text)) {
                sr.ReadLine();

                while ((line = sr.ReadLine()) != null) {
                    var itemArray = line.Split("\t".ToCharArray());

                    if (itemArray.Length != itemCount) {
                        return null;
                    }

                    var secondList = new List<object>();

                    foreach (var item in itemArray) {
                        secondList.Add(item);
                    }

                    topList.Add(secondList);
                }
            }

            return topList;
        }

        /// <summary>
        /// Fits each run to the clipboard width Cx. A wider run is trimmed to Cx and its extra
        /// cells deselected, unless its width is a multiple of Cx, in which case values repeat. A
        /// narrower run is extended right, selecting cells, until it reaches Cx or the last column.
        /// For example, Cx = 2 trims a width of 5 to 2 but keeps 4.
        /// </summary>
        private void ChangeXAxisSelectionRange(List<List<List<Point>>> addressCubic, int Cx)
        {
            var dataGridView = this;

            for (int z = 0; z < addressCubic.Count; z++) {
                var layer = addressCubic[z];

                for (int y = 0; y < layer.Count; y++) {
                    var list = layer[y];

                    int Lx = list.Count;

                    if (Cx < Lx) {
                        if (Lx % Cx != 0) {
                            while (Lx > Cx) {
                                dataGridView[list[Cx].X, list[Cx].Y].Selected = false;
                                list.RemoveAt(Cx);
                                Lx--;
                            }
                        }
                    }
                    else if (Cx > Lx) {
                        while (Cx > Lx) {
                            var address = new Point(list[Lx - 1].X + 1, list[Lx - 1].Y);
                            if (address.X >= dataGridView.ColumnCount) {
                                break;
                            }
                            dataGridView[address.X, address.Y].Selected = true;
                            list.Add(address);
                            Lx++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same fitting for block height against the clipboard row count Cy. Added rows go below
        /// the last block row even past the grid end, where only the selection is skipped, so
        /// IsRowCountOver can then refuse the paste.
        /// </summary>
        private void ChangeYAxisSelectionRange(List<List<List<Point>>> addressCubic, int Cy)
        {
            var dataGridView = this;

            for (int z = 0; z < addressCubic.Count; z++) {
                var layer = addressCubic[z];

                int Ly = layer.Count;

                if (Cy < Ly) {
                    if (Ly % Cy != 0) {
                        while (Cy < Ly) {
                            var line = layer[Cy];

                            foreach (var address in line) {
                                dataGridView[address.X, address.Y].Selected = false;
                            }

                            layer.RemoveAt(Cy);
                            Ly--;
                        }
                    }
                }
                else if (Cy > Ly) {
                    while (Cy > Ly) {
                        var list = new List<Point>();

                        var currentLine = layer[Ly - 1];

                        for (int x = 0; x < currentLine.Count; x++) {
                            var address = new Point(currentLine[x].X, currentLine[x].Y + 1);
                            list.Add(address);

                            if (dataGridView.RowCount > address.Y) {
                                dataGridView[address.X, address.Y].Selected = true;
                            }
                        }

                        layer.Add(list);
                        Ly++;
                    }
                }
            }
        }

        /// <summary>
        /// True when the last row of the last block lies beyond the grid's last row index. For
        /// example, with 10 rows a block ending at row index 10 is over; only that last block is
        /// tested.
        /// </summary>
        private bool IsRowCountOver(List<List<List<Point>>> addressCubic)
        {
            var dataGridView = this;

            int gridRowCount = dataGridView.RowCount - 1;

            var lastLine = addressCubic[addressCubic.Count - 1][addressCubic[addressCubic.Count - 1].Count - 1];

            if (lastLine[0].Y <= gridRowCount) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lists the DataPropertyName of each block's columns, taken from its first row. Returns
        /// null if a block includes UpdateTime, HasBackImage, MyCard or DisplayOrder, which cannot
        /// receive pasted values.
        /// </summary>
        protected List<List<string>> MakeTargetColumnMatrix(List<List<List<Point>>> addressCubic)
        {
            var dataGridView = this;

            var columnMatrix = new List<List<string>>();

            for (int cube = 0; cube < addressCubic.Count; cube++) {
                columnMatrix.Add(new List<string>());

                var firstLine = addressCubic[cube][0];

                for (int x = 0; x < firstLine.Count; x++) {
                    var address = firstLine[x];

                    var columnName = dataGridView.Columns[address.X].DataPropertyName;

                    switch (columnName) {
                        case "UpdateTime":
                        case "HasBackImage":
                        case "MyCard":
                        case "DisplayOrder":
                            return null;
                    }

                    columnMatrix[cube].Add(columnName);
                }
            }

            return columnMatrix;
        }

        /// <summary>
        /// Copies the clipboard rows once per block, then converts each value for that block's
        /// column. The source value is taken at x modulo the row width, so a wider block repeats
        /// values. For example, values [a, b] over 4 columns give a, b, a, b, each converted for
        /// its own column. Extra values are appended and any rejection returns null.
        /// </summary>
        private List<List<List<object>>> ConvertDataMatrix(List<List<string>> columnMatrix, List<List<object>> dataMatrix, NameCardDatabaseModel nameCardModel)
        {
            var convertedMatrix = new List<List<List<object>>>();

            var bookmarkList = nameCardModel.GetGroupMasterList(GroupKind.Bookmark);
            var myList = nameCardModel.GetGroupMasterList(GroupKind.MyList);

            for (int l = 0; l < columnMatrix.Count; l++) {
                convertedMatrix.Add(new List<List<object>>());

                for (int y = 0; y < dataMatrix.Count; y++) {
                    convertedMatrix[l].Add(new List<object>());

                    convertedMatrix[l][y].AddRange(dataMatrix[y]);
                }
            }

            for (int layerIndex = 0; layerIndex < convertedMatrix.Count; layerIndex++) {
                var layer = convertedMatrix[layerIndex];

                var columnList = columnMatrix[layerIndex];

                for (int y = 0; y < layer.Count; y++) {
                    var dataList = layer[y];

                    var cutDataList = new List<object>();
                    cutDataList.AddRange(dataList);

                    for (int x = 0; x < columnList.Count; x++) {
                        var column = columnList[x];

                        var data = cutDataList[x % cutDataList.Count];

                        data = this.ConvertData(column, data, bookmarkList, myList, nameCardModel);

                        if (data == null) {
                            return null;
                        }

                        if (x < dataList.Count) {
                            dataList[x] = data;
                        }
                        else {
                            dataList.Add(data);
                        }
                    }
                }
            }

            return convertedMatrix;
        }

        /// <summary>
        /// Mono は CellContextMenuStripNeeded を発生させないため、右クリックでここから発生させ、選ばれたメニューを表示します。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base handling runs first, then the context menu is raised through the shared
            // SDataGridView helper.
            base.OnMouseUp(e);
            SDataGridView.ShowCellContextMenuStrip(this, e, this.OnCellContextMenuStripNeeded);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: users cannot add or resize rows, headers and cells get fixed
        /// colours and alignment, rows have a fixed height of 27, cell tooltips are off and
        /// resources are applied to the control.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListDataGridView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ListDataGridView
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this, "$this");
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DefaultCellStyle = dataGridViewCellStyle2;
            this.EnableHeadersVisualStyles = false;
            this.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
            this.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.RowTemplate.Height = 27;
            this.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShowCellToolTips = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
