using System;
using System.Windows.Forms;
using System.Drawing;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 外字対応したTextboxのクラスの実装を提供します。
    /// </summary>
    public class STextBoxEditingControl : STextBox, IDataGridViewEditingControl
    {
        #region IDataGridViewEditingControl メンバ

        #region EditingControlFormattedValue
        /// <summary>
        /// 編集コントロールの現在のフォーマットされている値を取得または設定します。
        /// </summary>
        public object EditingControlFormattedValue
        {
            // The context is ignored, so the raw Text is returned for every context.
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            // A non-string value throws InvalidCastException from this cast.
            set { this.Text = (String)value; }
        }
        #endregion

        #region RepositionEditingControlOnValueChange
        /// <summary>
        /// 値が変更されたときにセルの内容を再配置する必要があるかどうかを示す値を取得します。
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            // With false, the grid keeps the control's bounds unchanged while text is being
            // edited.
            get { return false; }
        }
        #endregion

        #region EditingControlDataGridView
        /// <summary>
        /// コントロールを使用する DataGridView を取得または設定します。
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }
        #endregion

        #region EditingControlValueChanged
        /// <summary>
        /// 編集コントロールの値が変更されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }
        #endregion

        #region EditingControlRowIndex
        /// <summary>
        /// 編集コントロールが存在する行を取得または設定します。
        /// </summary>
        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        #endregion

        #region EditingPanelCursor
        /// <summary>
        /// この編集コントロールによって使用される .NET Framework カーソルを取得します。
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }
        #endregion

        #region フィールド

        /// <summary>値の格納領域</summary>
        private DataGridView dataGridView;
        /// <summary>値の格納領域</summary>
        private bool valueChanged;
        /// <summary>値の格納領域</summary>
        private int rowIndex;

        #endregion

        #region コンストラクタ / デストラクタ
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        /// <remarks>
        /// 引数無しのコンストラクタです。
        /// </remarks>
        public STextBoxEditingControl()
        {
            // The control is kept out of tab order because focus movement is left to the hosting
            // grid.
            this.TabStop = false;
        }
        #endregion

        #region 非公開メソッド

        #region GetEditingControlFormattedValue
        /// <summary>
        /// 編集用コントロールで表示される書式設定された値を返します。
        /// </summary>
        /// <param name="context">DataGridViewDataErrorContextsを表し、値の書式設定に影響を与えるコンテキスト。</param>
        /// <returns>セルの表示値。</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }
        #endregion

        #region ApplyCellStyleToEditingControl
        /// <summary>
        /// データグリッド ビューのセルのスタイルを編集用コントロール反映させます。
        /// </summary>
        /// <param name="dataGridViewCellStyle">セルのスタイル。</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            // Only Font and Alignment come from the cell style. The foreground and background
            // colours are fixed for editing and ignore the style's colours.
            this.ForeColor = Color.Black;
            this.BackColor = Color.FromArgb(208,208,208);

            // セルの表示スタイルを合わせる
            switch (dataGridViewCellStyle.Alignment)
            {
                // 中央寄せ
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    this.TextAlign = HorizontalAlignment.Center;
                    break;
                // 右寄せ
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    this.TextAlign = HorizontalAlignment.Right;
                    break;
                // 左寄せ
                default:
                    this.TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }
        #endregion

        #region EditingControlWantsInputKey
        /// <summary>
        /// 編集用コントロールが特定のキー入力を処理するかどうかを指定した値を返します。
        /// </summary>
        /// <param name="key">System.Windows.Forms.Keys 列挙型の値の１つ。</param>
        /// <param name="dataGridViewWantsInputKey">DataGridViewが入力キーを処理するかどうかを示す値。</param>
        /// <returns>入力キーが編集用コントロールによって処理される時はtrueです。指定されたキーを編集用コントロールが無視し、代わりにそれをDataGridViewによって処理する時はfalseです。</returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off first, so Shift+Left or Ctrl+Home match just like the
            // bare key.
            Keys keyCode = (key & Keys.KeyCode);
            // Only paging, Home/End, the arrow keys and numeric-pad Decimal are kept by the
            // control. The dataGridViewWantsInputKey hint is ignored. Every other key, such as
            // Tab, Enter or Escape, is left for the grid to handle.
            if ((keyCode == Keys.Prior) || (keyCode == Keys.Next) || (keyCode == Keys.End) || (keyCode == Keys.Home) || (keyCode == Keys.Left) || (keyCode == Keys.Up) || (keyCode == Keys.Right) || (keyCode == Keys.Down) || (keyCode == Keys.Decimal))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region PrepareEditingControlForEdit
        /// <summary>
        /// 編集用コントロールの開始位置を設定します。
        /// </summary>
        /// <param name="selectAll">編集用コントロール内で内容を選択する場合はtrue、編集コントロールに入る前に最後にカーソルがあった位置にカーソルを置く場合はfalse。</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }
        #endregion

        #region OnTextChanged
        /// <summary>
        /// テキスト文字列に変更がある場合に発生します。
        /// </summary>
        /// <param name="eventargs">イベントのデータを格納しているEventArgs。</param>
        protected override void OnTextChanged(EventArgs eventargs)
        {
            // 値が変更された
            this.valueChanged = true;
            // This assumes EditingControlDataGridView has already been set. Assigning Text on a
            // control that is not yet hosted (for example through EditingControlFormattedValue)
            // throws NullReferenceException here. Marking the cell dirty is what lets the grid
            // commit the edited text.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(eventargs);
        }
        #endregion
        #endregion

        #endregion
    }
}
