/*
 * Lets the user pick one serial number from a list shown as radio-button rows and, except in
 * backup mode, remove entries through a right-click menu. The caller fills SerialNumberList and
 * the mode flags before the dialog loads; Load binds the list and checks the first row.
 * Right-clicking a row moves the binding position to it, the menu's Opening handler decides
 * whether delete is enabled, and the delete click removes the current item from the bound list and
 * records it in DeletedSerialNumberList. On OK, the serial number of the first checked row is
 * stored in SelectSerialNumber; Cancel or Esc closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Stock
{
    public partial class SelectSerialNumberPopup : BaseDialog
    {
        #region プロパティ
        /// <summary>
        /// Selects the device wording in Load and makes the current serial number label visible; it
        /// is ignored when isBackup is also true.
        /// </summary>
        private bool isDevice;
        public bool IsDevice
        {
            get { return isDevice; }
            set { isDevice = value; }
        }

        /// <summary>
        /// When true, the dialog uses backup wording and no context menu is offered for deleting
        /// rows.
        /// </summary>
        private bool isBackup;
        public bool IsBackup
        {
            get { return isBackup; }
            set { isBackup = value; }
        }

        /// <summary>
        /// Bound to the grid in Load, so replacing it after the dialog has loaded does not change
        /// what is shown. Deleting a row removes the item from this list through the binding
        /// source, which is why the delete guards read its Count.
        /// </summary>
        private List<SerialNumberData> serialNumberList;
        public List<SerialNumberData> SerialNumberList
        {
            get { return serialNumberList; }
            set { serialNumberList = value; }
        }

        /// <summary>
        /// Set only by the OK handler; it keeps its previous value if no row is checked.
        /// </summary>
        private string selectSerialNumber;
        public string SelectSerialNumber
        {
            get { return selectSerialNumber; }
            set { selectSerialNumber = value; }
        }

        /// <summary>
        /// Receives each item removed through the context menu, in deletion order, for the caller
        /// to read after the dialog closes.
        /// </summary>
        private List<SerialNumberData> deletedSerialNumberList;
        public List<SerialNumberData> DeletedSerialNumberList
        {
            get { return deletedSerialNumberList; }
        }

        /// <summary>
        /// Appended to the label text only in device mode.
        /// </summary>
        public string OrgSerialNumber { get; set; }

        #endregion  プロパティ

        // ストックにシリアル番号が混在している場合のメッセージ
        private String topMassage = "ストック内に複数のシリアル番号のデータが混在しています。"
                                + "\r\n名刺データを表示するシリアル番号を選んでください。";
        #region コンストラクタ

        /// <summary>デフォルトコンストラクター
        /// <example>初期化</example>
        /// </summary>
        public SelectSerialNumberPopup()
        {
            InitializeComponent();

            // Both lists are created after the controls, so a caller may replace SerialNumberList
            // any time before Load runs.
            serialNumberList = new List<SerialNumberData>();
            deletedSerialNumberList = new List<SerialNumberData>();

            SToolStripProfessionalRenderer.SetRenderer(serialNumberLilstContextMenuStrip);
        }

        #endregion コンストラクタ

        #region イベント

        /// <summary>ロード時
        /// <example>ポップアップの初期化</example>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectSerialNumberPopup_Load(object sender, EventArgs e)
        {
            // The backup check comes first, so with both flags set the backup wording wins. If the
            // list is empty, row 0 does not exist, and the resulting exception is shown by the
            // catch.
            try
            {
                // デバイスか判断するフラグによって文言を取得
                if (IsBackup)
                {
                    topMessageLabel.Text = topMassage.Replace("ストック", "バックアップ");
                    serialNumberLabel.Visible = false;
                }
                else if (IsDevice)
                {
                    topMessageLabel.Text = topMassage.Replace("ストック", "デバイス");
                    // Appends to the designer text, so running this code a second time would
                    // repeat the number.
                    serialNumberLabel.Text += this.OrgSerialNumber;
                    serialNumberLabel.Visible = true;
                }
                else
                {
                    topMessageLabel.Text = topMassage;
                    serialNumberLabel.Visible = false;
                }

                // データソースを紐付け
                serialNumberDataBindingSource.DataSource = serialNumberList;

                // 1行目を選択した状態にする
                radioButton.DataGridView.Rows[0].Cells[0].Value = true;
            }
            catch (Exception ex)
            {
                // エラーメッセージをだして終了する
                MessagePopup.ErrorRaiseException(this, ex);
            }

        }

        /// <summary>キャンセルクリック時
        /// <example>ポップアップを閉じる</example>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ポップアップを閉じる
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // エラーメッセージをだして終了する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>DataGridの編集を確定したとき
        /// <example>編集しているセルがラジオボタンならば編集を確定して、ヘッダーを再描画</example>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialNumberDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell turns dirty places the radio value in the cell at
            // once, instead of waiting for the user to leave the cell.
            try
            {
                // 編集をしているセルのCol,Rowを取得
                if (serialNumberDataGridView.CurrentCellAddress.X == radioButton.Index && serialNumberDataGridView.IsCurrentCellDirty)
                {
                    // 編集を確定してヘッダーを再描画してチェックを反映させる
                    serialNumberDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // The header cell is repainted because the radio column's header reflects the
                    // checked state.
                    serialNumberDataGridView.InvalidateCell(radioButton.HeaderCell);
                }
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>DataGridで処理に失敗したとき
        /// <example>エラークラッシュ防止</example>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialNumberDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // ここには本来必要はないのだけど、クラッシュしたら困るので
        }

        /// <summary>OKボタンクリック時
        /// <example>シリアル番号を決定して返す</example>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // DataGridViewのラジオボタンがチェックされているかを調べる
                int rowCount = serialNumberDataGridView.Rows.Count;
                // Stops at the first checked row; column 0 is the radio column and column 1 holds
                // the serial number. The okButton has DialogResult.OK, so the dialog still closes
                // after this handler even if nothing was found.
                for (int i = 0; i < rowCount; i++)
                {
                    if (serialNumberDataGridView.Rows[i].Cells[0].Value != null && (bool)serialNumberDataGridView.Rows[i].Cells[0].Value)
                    {
                        // 選択しているシリアル番号を選択シリアル番号に格納する
                        this.SelectSerialNumber = serialNumberDataGridView.Rows[i].Cells[1].Value.ToString();
                        // iBriterel.exe でOKボタンが押されたかを判断するので、戻り値は使っていない
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #endregion イベント

        #region メソッド

        /// <summary>逃げるときの処理
        /// <example>ESCキー入力時はポップアップを閉じる</example>
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override System.Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Message 256 is the Win32 WM_KEYDOWN message, so only the key press closes the
            // dialog, not the key release.
            try
            {
                // ポップアップ表示中にESCが押されたら、キャンセル処理
                if (msg.Msg == 256 && keyData == System.Windows.Forms.Keys.Escape)
                {
                    // ポップアップを閉じる
                    this.DialogResult = DialogResult.Cancel;
                    // Returning true marks Esc as handled, so the base form does not also process
                    // it.
                    return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
                // After an error, the key is reported as unhandled.
                return false;
            }
        }
        #endregion メソッド

        /// <summary>シリアル削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Relies on CellContextMenuStripNeeded having already moved the binding position to
            // the right-clicked row, so Current is that row.
            try
            {
                //データが無い場合は削除しない
                if (this.SerialNumberList == null || this.SerialNumberList.Count < 2)
                {
                    // Fewer than two entries means deleting would leave nothing to choose; for
                    // example, with a single entry the handler returns here and the list keeps
                    // that one item.
                    return;
                }

                //削除対象のデータ取得
                SerialNumberData serialNumberData = this.serialNumberDataBindingSource.Current as SerialNumberData;

                // The item is recorded before removal so the caller can act on it later; removing
                // through the binding source also shrinks SerialNumberList.
                if (serialNumberData != null)
                {
                    //削除対象リストに追加
                    this.deletedSerialNumberList.Add(serialNumberData);

                    //削除設定
                    this.serialNumberDataBindingSource.RemoveCurrent();

                    // After the reset, the radio check on the first row is lost, so the next line
                    // puts it back; any earlier choice on another row is not restored.
                    this.serialNumberDataBindingSource.ResetBindings(true);

                    /////先頭行のチェックを外してしまっているので、必ず再設定
                    this.serialNumberDataGridView[0, 0].Value = true;

                    //編集終了
                    if (serialNumberDataGridView.IsCurrentCellInEditMode)
                    {
                        // Closes any open cell edit so the grid does not keep a stale editor for a
                        // row that has moved.
                        serialNumberDataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// Uses the same two-entry threshold as the delete handler, so the menu shows delete
        /// disabled instead of offering an action that would do nothing.
        /// </summary>
        private void serialNumberLilstContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.SerialNumberList == null || this.SerialNumberList.Count < 2)
                {
                    deleteToolStripMenuItem.Enabled = false;
                }
                else
                {
                    deleteToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// Runs before the menu opens, so setting Position here decides which item the delete click
        /// removes.
        /// </summary>
        private void serialNumberDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            try
            {
                // Negative indexes are header cells, which get no menu, and backup mode gets no
                // menu for any cell.
                if (!this.IsBackup && e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    serialNumberDataBindingSource.Position = e.RowIndex;
                    e.ContextMenuStrip = serialNumberLilstContextMenuStrip;
                }
            }
            catch (Exception ex)
            {
                // 予期せぬエラーは Popup Exceptionを表示する
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
    }
}
