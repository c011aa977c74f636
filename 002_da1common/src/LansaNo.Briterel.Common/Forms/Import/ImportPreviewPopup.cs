/*
 * Shows name-card rows read from an import file in a grid so the user can review, edit and tick
 * them before they are imported into the database described by NameCardDatabaseModel. The caller
 * must set NameCardDatabaseModel, ImportData and AllNameCardList before the dialog is shown,
 * because the Shown handler sets up columns per DeviceId and then builds the visible NameCardList
 * from AllNameCardList. ReloadData filters that list, CheckList and CheckData write error flags,
 * messages and column indexes into each row, and SetSummaryMessage turns those flags into the
 * status line and the Import button state. The grid handlers reuse those error fields for tooltips
 * and cell colours, and the Import handler passes the visible list on through ImportData.
 */
namespace LansaNo.Briterel.Common.Forms.Import {
	using LansaNo.Briterel.Common.Constants;
	using LansaNo.Briterel.Common.Entity.Briterel;
	using LansaNo.Briterel.Common.Forms.Common;
	using LansaNo.Briterel.Common.Model.NameCard;
	using LansaNo.Briterel.Common.Properties;
	using LansaNo.Briterel.Common.Util;
	using LansaNo.Briterel.Common.Windows.Forms;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// 取り込み前確認ダイアログ
	/// </summary>
	public partial class ImportPreviewPopup : BaseDialog {
        /// <summary>
        /// 取り込み先名刺管理データベースデータ
        /// </summary>
        public NameCardDatabaseModel NameCardDatabaseModel { get; set; }

        /// <summary>
        /// 取り込みデータ
        /// </summary>
        public ImportData ImportData { get; set; }

        /// <summary>
        /// 表示している項目の名刺リスト
        /// </summary>
        public List<NameCardData> NameCardList { get; set; }

        /// <summary>
        /// 読み込み直後の項目のすべての名刺リスト
        /// </summary>
        public List<NameCardData> AllNameCardList { get; set; }

        /// <summary>
        /// チェックのついている行数を返します。
        /// </summary>
        public int SelectedRowCount {
            // Counts ticked rows in NameCardList, the filtered list that is on screen, not in
            // AllNameCardList; rows hidden by a filter are not counted.
            get {
                int count = 0;
                foreach (NameCardData nameCardData in NameCardList) {
                    if (nameCardData.Selected) count++;
                }
                return count;
            }
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ImportPreviewPopup(bool isCoyoteVer2OrLater) {
			// The designer builds the controls first; everything below adjusts columns it has
			// already created.
			this.InitializeComponent();

            // The star and send-target columns draw these images instead of a plain check box, so
            // the images must be set before any row is painted.
            starColumn.OnImage = Resources.icon_list_star;
            starColumn.OffImage = Resources.icon_list_star_off;

            sendTargetColumn.OnImage = Resources.radiobutton_checked;
            sendTargetColumn.OffImage = Resources.radiobutton_unchecked;

            // The designer fills these items with strings; here they are swapped for int values 0,
            // 90, 180 and 270. A combo cell whose value is not found among Items raises DataError,
            // which DataGridView_DataError swallows.
            frontImageAngleColumn.Items.Clear();
            frontImageAngleColumn.Items.Add(0);
            frontImageAngleColumn.Items.Add(90);
            frontImageAngleColumn.Items.Add(180);
            frontImageAngleColumn.Items.Add(270);

            backImageAngleColumn.Items.Clear();
            backImageAngleColumn.Items.Add(0);
            backImageAngleColumn.Items.Add(90);
            backImageAngleColumn.Items.Add(180);
            backImageAngleColumn.Items.Add(270);

            // The index combo gets one item per character: a question mark, A to Z, then either
            // the full kana syllabary or, for the older format, only the ten row-head kana.
            coyoteRowNameColumn.Items.Clear();
            if (isCoyoteVer2OrLater) {
                foreach (char c in "？ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".ToCharArray()) {
                    coyoteRowNameColumn.Items.Add(c.ToString());
                }
            } else {
                foreach (char c in "？ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".ToCharArray()) {
                    coyoteRowNameColumn.Items.Add(c.ToString());
                }
            }
		}

        /// <summary>
        /// 表示されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportPreviewPopup_Shown(object sender, EventArgs e) {
            // The order matters: widths, visibility and input rules are set before ReloadData
            // binds rows, and every step reads NameCardDatabaseModel, so a null model or null
            // AllNameCardList ends here in the error popup.
            try {
                this.InitializeColumnWidth();
                this.InitializeColumnVisible();
                this.InitializeAcceptKey();

                // For Coyote the star column is relabelled; the same bound Star property is shown.
                if (NameCardDatabaseModel.DeviceId == DeviceIds.Coyote) {
                    this.starColumn.HeaderText = "お気に入り";
                }

                this.ReloadData();
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// 入力可能文字を設定する
        /// </summary>
        private void InitializeAcceptKey() {
            // Replaces the designer's Pitrec and PitrecKana settings with All and AllKana on the
            // free-text columns for every device.
            companyNameColumn.AcceptKeys = AcceptKeys.All;
            companyNameKanaColumn.AcceptKeys = AcceptKeys.AllKana;
            nameColumn.AcceptKeys = AcceptKeys.All;
            nameKanaColumn.AcceptKeys = AcceptKeys.AllKana;
            address1Column.AcceptKeys = AcceptKeys.All;
            address2Column.AcceptKeys = AcceptKeys.All;
            departmentColumn.AcceptKeys = AcceptKeys.All;
            titleColumn.AcceptKeys = AcceptKeys.All;
            memoColumn.AcceptKeys = AcceptKeys.All;

            // Zip-code length depends on the target device: Catseye3 allows 9 Shift-JIS bytes,
            // Caracal lifts most text limits to 9999, and any other device keeps 20, the designer
            // value.
            if (NameCardDatabaseModel.DeviceId == DeviceIds.Catseye3) {
                this.zipCode1Column.ShiftJisMaxLength = 9;
                this.zipCode2Column.ShiftJisMaxLength = 9;
            } else if (NameCardDatabaseModel.DeviceId == DeviceIds.Caracal) {
                this.companyNameColumn.ShiftJisMaxLength = 9999;
                this.companyNameKanaColumn.ShiftJisMaxLength = 9999;
                this.nameColumn.ShiftJisMaxLength = 9999;
                this.nameKanaColumn.ShiftJisMaxLength = 9999;
                this.titleColumn.ShiftJisMaxLength = 9999;
                this.departmentColumn.ShiftJisMaxLength = 9999;
                this.zipCode1Column.ShiftJisMaxLength = 9999;
                this.zipCode2Column.ShiftJisMaxLength = 9999;
                this.address1Column.ShiftJisMaxLength = 9999;
                this.address2Column.ShiftJisMaxLength = 9999;
                this.tel1Column.ShiftJisMaxLength = 9999;
                this.tel2Column.ShiftJisMaxLength = 9999;
                this.tel3Column.ShiftJisMaxLength = 9999;
                this.fax1Column.ShiftJisMaxLength = 9999;
                this.fax2Column.ShiftJisMaxLength = 9999;
                this.fax3Column.ShiftJisMaxLength = 9999;
                this.url1Column.ShiftJisMaxLength = 9999;
                this.url2Column.ShiftJisMaxLength = 9999;
                this.mail1Column.ShiftJisMaxLength = 9999;
                this.mail2Column.ShiftJisMaxLength = 9999;
                this.memoColumn.ShiftJisMaxLength = 9999;
            } else {
                this.zipCode1Column.ShiftJisMaxLength = 20;
                this.zipCode2Column.ShiftJisMaxLength = 20;
            }
        }

        /// <summary>
        /// 項目の表示を初期化する
        /// </summary>
        private void InitializeColumnVisible() {
            // Hides the columns the target device does not use; a DeviceId matching none of these
            // four branches shows every column.
            if (NameCardDatabaseModel.DeviceId == DeviceIds.Caracal) {
                // Caracal hides only this column because createTimeColumn already binds the same
                // FormattedCreateTime property.
                this.coyoteCreateDateColumn.Visible = false;
            } else if (NameCardDatabaseModel.DeviceId == DeviceIds.Catseye2) {
                this.contactTimeColumn.Visible = false;
                this.coyoteStarIndexColumn.Visible = false;
                this.coyoteRowNameColumn.Visible = false;
                this.coyoteGroupNameColumn.Visible = false;
                this.coyoteCreateDateNumberNameColumn.Visible = false;
                this.coyoteCreateDateColumn.Visible = false;
                this.coyoteNameCardIndexName.Visible = false;
                this.freeHandMemoDataPathColumn.Visible = false;
            } else if (NameCardDatabaseModel.DeviceId == DeviceIds.Coyote) {
                // Coyote hides almost all contact fields, leaving mainly the selection, star,
                // Coyote-specific and image-path columns.
                this.companyNameColumn.Visible = false;
                this.companyNameKanaColumn.Visible = false;
                this.nameColumn.Visible = false;
                this.nameKanaColumn.Visible = false;
                this.departmentColumn.Visible = false;
                this.titleColumn.Visible = false;
                this.zipCode1Column.Visible = false;
                this.zipCode2Column.Visible = false;
                this.address1Column.Visible = false;
                this.address2Column.Visible = false;
                this.tel1Column.Visible = false;
                this.tel2Column.Visible = false;
                this.tel3Column.Visible = false;
                this.fax1Column.Visible = false;
                this.fax2Column.Visible = false;
                this.fax3Column.Visible = false;
                this.url1Column.Visible = false;
                this.url2Column.Visible = false;
                this.mail1Column.Visible = false;
                this.mail2Column.Visible = false;
                this.memoColumn.Visible = false;
                this.updateTimeColumn.Visible = false;
                this.contactTimeColumn.Visible = false;
                this.myListColumn.Visible = false;
                this.bookmarkColumn.Visible = false;
                this.myCardColumn.Visible = false;
                this.displayOrderColumn.Visible = false;
                this.sendTargetColumn.Visible = false;
                this.frontImageAngleColumn.Visible = false;
                this.backImageAngleColumn.Visible = false;
                this.createTimeColumn.Visible = false;
                this.enabledColumn.Visible = false;
                this.freeHandMemoDataPathColumn.Visible = false;
            } else if (NameCardDatabaseModel.DeviceId == DeviceIds.Catseye3) {
                this.myCardColumn.Visible = false;
                this.displayOrderColumn.Visible = false;
                this.sendTargetColumn.Visible = false;
                this.coyoteStarIndexColumn.Visible = false;
                this.coyoteRowNameColumn.Visible = false;
                this.coyoteGroupNameColumn.Visible = false;
                this.coyoteCreateDateNumberNameColumn.Visible = false;
                this.coyoteCreateDateColumn.Visible = false;
                this.coyoteNameCardIndexName.Visible = false;
            }
        }

        /// <summary>
        /// 列幅を初期化する
        /// </summary>
        private void InitializeColumnWidth() {
            // Widths come from measuring sample text in the grid's default font, so they follow
            // the font rather than fixed pixels.
            Graphics graphics = this.CreateGraphics();

            // Five digits plus 20 pixels of padding for the No. column, which is limited to 5
            // characters.
            Size size1 = TextRenderer.MeasureText(graphics, "00000", dataCheckDataGridView.DefaultCellStyle.Font);
            numberColumn.Width = size1.Width + 20;
            // The memo column is made wide enough for twenty full-width characters.
            Size size2 = TextRenderer.MeasureText(graphics, "＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠＠", dataCheckDataGridView.DefaultCellStyle.Font);
            memoColumn.Width = size2.Width + 2;
            // One sample date-time string sizes all four date columns, so they share one width.
            Size size3 = TextRenderer.MeasureText(graphics, "0000年00月00日\u300000：00：00", dataCheckDataGridView.DefaultCellStyle.Font);
            createTimeColumn.Width = size3.Width + 2;
            updateTimeColumn.Width = size3.Width + 2;
            coyoteCreateDateColumn.Width = size3.Width + 2;
            contactTimeColumn.Width = size3.Width + 2;

            // The Graphics from CreateGraphics holds a device context and is released here once
            // measuring is done.
            graphics.Dispose();
        }

        /// <summary>
        /// データリロード
        /// </summary>
        private void ReloadData() {
            // Builds the visible list from AllNameCardList: check-only keeps ticked rows,
            // error-only keeps rows whose ErrorFlag is set, otherwise all rows. Check-only is
            // tested first, though the two CheckedChanged handlers keep both from staying on
            // together.
            List<NameCardData> newNameCardList = new List<NameCardData>();
            foreach (NameCardData nameCardData in this.AllNameCardList) {
                if (checkOnlyCheckBox.Checked) {
                    if (nameCardData.Selected) newNameCardList.Add(nameCardData);
                } else if (errorOnlyCheckBox.Checked) {
                    if (nameCardData.ErrorFlag) newNameCardList.Add(nameCardData);
                } else {
                    newNameCardList.Add(nameCardData);
                }
            }

            // Without a current cell the position defaults to the top-left cell.
            int columnIndex = 0;
            int rowIndex = 0;
            if (dataCheckDataGridView.CurrentCell != null) {
                // 現在位置を保持
                columnIndex = dataCheckDataGridView.CurrentCellAddress.X;
                rowIndex = dataCheckDataGridView.CurrentCellAddress.Y;
            }

            // Rebinding replaces the grid rows, which would otherwise reset the current cell.
            NameCardList = newNameCardList;
            nameCardDataBindingSource.DataSource = NameCardList;

            // 現在位置をグリッドの現在位置へ反映
            if (NameCardList.Count > 0) {
                // Clamps the saved row to the new list: with the cursor on row 7 and a filtered
                // list of 3 rows, it moves to row 2. The column index is reused unchanged.
                if (rowIndex >= NameCardList.Count) rowIndex = NameCardList.Count - 1;
                dataCheckDataGridView.CurrentCell = dataCheckDataGridView[columnIndex, rowIndex];
            }

            // Validation and the summary run over the new visible list, so error flags on hidden
            // rows are not recomputed here.
            this.CheckList(NameCardList);
        }

        /// <summary>
        /// Only reachable while the button is enabled, meaning no ticked row has an error. Its
        /// DialogResult of OK closes the dialog after this handler returns.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e) {
            try {
                // チェックデータをインポート用データにコピー
                foreach (NameCardData nameCardData in NameCardList) {
                    // Relative paths are resolved against the import file's location and written
                    // back into the same NameCardData objects that AllNameCardList holds.
                    nameCardData.ExportFrontImagePath = ImportData.ConvertToFullPath(ImportData.FilePath, nameCardData.ExportFrontImagePath);
                    nameCardData.ExportBackImagePath = ImportData.ConvertToFullPath(ImportData.FilePath, nameCardData.ExportBackImagePath);
                    nameCardData.ExportFreeHandMemoDataPath = ImportData.ConvertToFullPath(ImportData.FilePath, nameCardData.ExportFreeHandMemoDataPath);
                }

                // The whole visible list is handed over, ticked or not, and rows hidden by the
                // current filter are not part of it.
                this.ImportData.EditedNameCardList = NameCardList;
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// データグリッドビューで発生した例外を無視する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }

        /// <summary>
        /// Header and row-header clicks carry negative indexes and are ignored.
        /// </summary>
        private void dataCheckDataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                // コンボボックスのドロップダウンを自動的に開く
                if (this.dataCheckDataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
                    // BeginEdit creates the editing ComboBox; opening its list on the first click
                    // saves the user a second click.
                    this.dataCheckDataGridView.BeginEdit(true);
                    ComboBox combo = this.dataCheckDataGridView.EditingControl as ComboBox;
                    if (combo != null) combo.DroppedDown = true;
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// A check box cell only commits when it loses focus by default; committing on the dirty
        /// notification makes CellValueChanged fire as soon as the box is clicked.
        /// </summary>
        private void dataCheckDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            try {
                // Checkboxのクリックを即反映させる
                if (this.dataCheckDataGridView.IsCurrentCellDirty) {
                    int cellIndex = this.dataCheckDataGridView.CurrentCellAddress.X;
                    if (this.dataCheckDataGridView.Columns[cellIndex] is DataGridViewCheckBoxColumn) {
                        this.dataCheckDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        this.dataCheckDataGridView.EndEdit();
                    }
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// Keeps the two filters exclusive. Turning this on while check-only is on clears
        /// check-only, which raises its own CheckedChanged; that handler sees only one filter on
        /// and reloads, so returning here avoids a second reload.
        /// </summary>
        private void errorOnlyCheckBox_CheckedChanged(object sender, EventArgs e) {
            try {
                // 排他制御
                if (errorOnlyCheckBox.Checked && checkOnlyCheckBox.Checked) {
                    checkOnlyCheckBox.Checked = false;
                    return;
                }

                ReloadData();
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// Mirror of the error-only handler: clearing the other box triggers its handler, which
        /// does the single reload.
        /// </summary>
        private void checkOnlyCheckBox_CheckedChanged(object sender, EventArgs e) {
            try {
                // 排他制御
                if (checkOnlyCheckBox.Checked && errorOnlyCheckBox.Checked) {
                    errorOnlyCheckBox.Checked = false;
                    return;
                }

                ReloadData();
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// Revalidates the edited row right away so its error fields are current before the row is
        /// repainted.
        /// </summary>
        private void dataCheckDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

                DataGridViewRow row = this.dataCheckDataGridView.Rows[e.RowIndex];
                NameCardData data = row.DataBoundItem as NameCardData;

                // テーブルの正規化チェック
                this.CheckData(data);

                // When the check-only filter is on, unticking a row reloads the list so the row
                // drops out, unless the grid reports IsBusy.
                if (e.ColumnIndex == this.checkedColumn.Index) {
                    if (this.checkOnlyCheckBox.Checked && !this.dataCheckDataGridView.IsBusy) this.ReloadData();
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// A click on the header cell of the selection column refreshes the view: the list is
        /// refiltered when check-only is on, otherwise every visible row is revalidated and the
        /// summary recounted.
        /// </summary>
        private void dataCheckDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if (e.ColumnIndex == this.checkedColumn.Index && e.RowIndex < 0) {
                    if (checkOnlyCheckBox.Checked) {
                        this.ReloadData();
                    } else {
                        this.CheckList(NameCardList);
                    }
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// Rows are looked up through the binding source, so an index at or past its Count is
        /// skipped.
        /// </summary>
        private void dataCheckDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (e.RowIndex >= this.nameCardDataBindingSource.Count) return;

                // After an edit ends, the row is revalidated, the summary recounted, and the row
                // invalidated so CellFormatting repaints its error colours.
                NameCardData data = this.nameCardDataBindingSource.List[e.RowIndex] as NameCardData;

                // テーブルの正規化チェック
                this.CheckData(data);

                // サマリメッセージを更新
                this.SetSummaryMessage();

                // 入力エラー情報を更新
                this.dataCheckDataGridView.InvalidateRow(e.RowIndex);
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        #region データチェック
        /// <summary>
        /// テーブル上の全データをチェックする
        /// </summary>
        private void CheckList(List<NameCardData> list) {
            // Every row in the given list is revalidated and the summary is written once at the
            // end, after all flags are set.
            foreach (NameCardData data in list) {
                // チェックフラグを初期化
                data.ErrorFlag = false;
                data.ErrorMessage = string.Empty;
                data.ErrorMessage2 = string.Empty;
                this.CheckData(data);
            }

            this.SetSummaryMessage();
        }

        /// <summary>
        /// データにエラーがないかをチェックします。
        /// </summary>
        /// <param name="data"></param>
        private void CheckData(NameCardData data) {
            // Each call starts from no error; the three message and index pairs are independent
            // slots for the front image, back image and freehand memo file.
            data.ErrorFlag = false;
            data.ErrorMessage = "";
            data.ErrorIndex = -1;
            data.ErrorMessage2 = "";
            data.ErrorIndex2 = -1;
            data.ErrorMessage3 = "";
            data.ErrorIndex3 = -1;

            // An empty path is allowed; only a non-empty path whose resolved file does not exist
            // is an error, and the column index is kept so tooltips and colouring can find the
            // cell.
            if (!string.IsNullOrEmpty(data.ExportFrontImagePath) && !File.Exists(ImportData.ConvertToFullPath(ImportData.FilePath, data.ExportFrontImagePath))) {
                data.ErrorFlag = true;
                data.ErrorMessage = "指定されたファイルは存在しません。";
                data.ErrorIndex = frontImagePathColumn.Index;
            }
            if (!string.IsNullOrEmpty(data.ExportBackImagePath) && !File.Exists(ImportData.ConvertToFullPath(ImportData.FilePath, data.ExportBackImagePath))) {
                data.ErrorFlag = true;
                data.ErrorMessage2 = "指定されたファイルは存在しません。";
                data.ErrorIndex2 = backImagePathColumn.Index;
            }
            if (!string.IsNullOrEmpty(data.ExportFreeHandMemoDataPath) && !File.Exists(ImportData.ConvertToFullPath(ImportData.FilePath, data.ExportFreeHandMemoDataPath))) {
                data.ErrorFlag = true;
                data.ErrorMessage3 = "指定されたファイルは存在しません。";
                data.ErrorIndex3 = freeHandMemoDataPathColumn.Index;
            }

            // MQ10に取り込むとき表面名刺画像がない場合はエラーにする
            if ((NameCardDatabaseModel.DeviceId == DeviceIds.Coyote) && string.IsNullOrEmpty(data.ExportFrontImagePath)) {
                // This rule shares the front-image slot with the missing-file check, but only
                // fires when the path is empty, a case that check skips, so it never overwrites a
                // message from it.
                data.ErrorFlag = true;
                data.ErrorMessage = "MQ10に取り込むためには、表面画像が必要です。";
                data.ErrorIndex = frontImagePathColumn.Index;
            }
        }

        /// <summary>
        /// サマリメッセージをセットする
        /// </summary>
        private void SetSummaryMessage() {
            // Only ticked rows that have errors block the import; an error on an unticked row is
            // coloured but not counted.
            int selectedRowCount = SelectedRowCount;
            int errorRowCount = 0;
            foreach (NameCardData nameCardData in NameCardList) {
                if (nameCardData.Selected && nameCardData.ErrorFlag) errorRowCount++;
            }

            // 取り込み可能
            if (errorRowCount == 0 && selectedRowCount > 0) {
                // Example: 5 ticked rows with no errors enables Import; if one of them has an
                // error, the message reports 1 and Import is disabled.
                iconPictureBox.Image = Resources.icon_dialog_complete;
                MessageLabel.Text = "取り込み可能です。";
                MessageLabel.ForeColor = SkyBlueColor;
                ImportButton.Enabled = true;
            }
            // エラーがあるので取り込めない
            else if (errorRowCount > 0 && selectedRowCount > 0) {
                iconPictureBox.Image = SystemIcons.Error.ToBitmap();
                MessageLabel.Text = "エラーデータがあります。エラーデータは取り込めません。" + errorRowCount.ToString() + "件。";
                MessageLabel.ForeColor = OrangeRedColor;
                ImportButton.Enabled = false;
            }
            // 取り込み対象がない
            else if (selectedRowCount == 0) {
                // With nothing ticked, Import is disabled regardless of errors.
                iconPictureBox.Image = SystemIcons.Warning.ToBitmap();
                MessageLabel.Text = "取り込みデータが選択されていません。";
                MessageLabel.ForeColor = OrangeRedColor;
                ImportButton.Enabled = false;
            } else {
                iconPictureBox.Image = SystemIcons.Error.ToBitmap();
                MessageLabel.Text = "";
                MessageLabel.ForeColor = OrangeRedColor;
                ImportButton.Enabled = false;
            }
        }

        /// <summary>
        /// エラーの理由を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataCheckDataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e) {
            // Looks up which error slot, if any, belongs to the hovered column and shows that
            // slot's message.
            try {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

                DataGridViewRow row = this.dataCheckDataGridView.Rows[e.RowIndex];
                NameCardData data = row.DataBoundItem as NameCardData;

                // ErrorIndex slots hold -1 when empty, and real column indexes are never negative,
                // so unused slots never match.
                if (data.ErrorFlag) {
                    if (e.ColumnIndex == data.ErrorIndex) {
                        e.ToolTipText = data.ErrorMessage;
                    } else if (e.ColumnIndex == data.ErrorIndex2) {
                        e.ToolTipText = data.ErrorMessage2;
                    } else if (e.ColumnIndex == data.ErrorIndex3) {
                        e.ToolTipText = data.ErrorMessage3;
                    }
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }

        /// <summary>
        /// エラー行の色を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataCheckDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // In a row with an error, the offending cells are painted red and the rest of the row
            // dark red; rows without errors keep the default style.
            try {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (e.RowIndex >= this.nameCardDataBindingSource.Count) return;

                NameCardData data = this.nameCardDataBindingSource.List[e.RowIndex] as NameCardData;

                if (data.ErrorFlag) {
                    if (e.ColumnIndex == data.ErrorIndex || e.ColumnIndex == data.ErrorIndex2 || e.ColumnIndex == data.ErrorIndex3) {
                        e.CellStyle.BackColor = Color.Red;
                    } else {
                        e.CellStyle.BackColor = Color.DarkRed;
                    }
                }
            } catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
                return;
            }
        }
        #endregion

        #region セル描画
        /// <summary>
        /// セルを描画する
        /// </summary>
        private void dataCheckDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Only the my-list and bookmark columns get custom drawing; other cells fall through
            // to default painting.
            try {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                    if (this.dataCheckDataGridView.Columns[e.ColumnIndex].DataPropertyName == "MyListString") {
                        this.DrawIconedCell(e, Resources.icon_list_mylist);
                    } else if (this.dataCheckDataGridView.Columns[e.ColumnIndex].DataPropertyName == "BookmarkString") {
                        this.DrawIconedCell(e, Resources.icon_list_shiori);
                    }
                }
            } catch (Exception ex) {
                // セルに対する描画に失敗しても例外処理は行わない。
                Logger.Error("セル描画失敗", ex);
            }
        }

        /// <summary>
        /// アイコンつきの区切り文字付きテキストのセルを描画します。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="icon"></param>
        private void DrawIconedCell(DataGridViewCellPaintingEventArgs e, Image icon) {
            // 背景、境界線、および (前景以外の) 選択範囲イメージを描画します。
            DataGridViewPaintParts parts = e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            // Paints background, border and selection but leaves out content, since the text is
            // drawn below with icons.
            e.Paint(e.ClipBounds, parts);

            // A null value becomes an empty string; splitting on ':' with empty entries removed
            // turns "A::B" into two items, A and B, and an empty value into none.
            string cellValue = e.Value == null ? string.Empty : e.Value.ToString();
            string[] texts = cellValue.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            // アイコンつきの区切り文字付きテキスト描画
            GraphicsUtil.DrawIconedTextList(e.Graphics, e.CellBounds, icon, texts, e.CellStyle.Font, e.CellStyle.ForeColor, true);

            // Setting Handled stops the grid from drawing its default content over the icon list.
            e.Handled = true;
        }
        #endregion
    }
}
