using System;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// This is a text cell edited with STextBoxEditingControl. It takes its limits and layout from
    /// an STextBoxColumn and can hide its contents.
    /// </summary>
    public class STextBoxCell : DataGridViewTextBoxCell
    {
        #region プロパティ

        /// <summary>
        /// コンテンツを描画するかどうかを指定します。
        /// </summary>
        public bool ContentVisible
        {
            get { return contentVisible; }
            set
            {
                // Setting this does not invalidate the cell; the new value shows on the next
                // paint.
                if (this.contentVisible != value) {
                    this.contentVisible = value;
                }
            }
        }

        /// <summary>
        /// 編集時にDataGridViewEditingControlを返します。
        /// </summary>
        /// <remarks>セルを編集するためのコントロールとしてSTextBoxEditingControlを返すプロパティです。</remarks>
        public override Type EditType
        {
            get { return typeof(STextBoxEditingControl); }
        }

        /// <summary>
        /// セルの値の型を返します。
        /// </summary>
        /// <remarks>常にStringを返します。</remarks>
        public override Type ValueType
        {
            get { return typeof(String); }
        }

        /// <summary>
        /// データなしのセルにオーナー行が入力されたときに返される既定の値。
        /// </summary>
        /// <remarks>基本クラスの既定値を返すプロパティです。</remarks>
        public override object DefaultNewRowValue
        {
            get { return base.DefaultNewRowValue; }
        }
        #endregion

        #region フィールド
        /// <summary>コンテンツを描画するかどうかデータを格納する変数</summary>
        private bool contentVisible = true;
        #endregion

        #region オーバーライド
        /// <summary>
        /// ユーザーがセルを編集できるようにコントロールを初期化します
        /// </summary>
        /// <param name="rowIndex">この行のインデックス。</param>
        /// <param name="initialFormattedValue">
        /// 編集用コントロールの表示形式に設定される値。
        /// 編集用コントロールのEditingControlFormattedValueプロパティに設定した値が自動的に渡されます。
        /// </param>
        /// <param name="dataGridViewCellStyle">セルの外観。</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // 基本動作
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // 編集用コントロールの取得（Mono の DataGridViewTextBoxCell は EditType によらず自分の編集用コントロールに差し替えるため、Mono では null）
            STextBoxEditingControl tb = this.DataGridView.EditingControl as STextBoxEditingControl;

            // Editor setup is skipped for negative row indexes, and under Mono, where tb is null.
            if (rowIndex >= 0)
            {
                if (tb != null)
                {
                    // ドッキング済みを指定
                    tb.Dock = DockStyle.Fill;
                    // コントロールに値を設定
                    tb.Text = (initialFormattedValue == null) ? "" : initialFormattedValue.ToString();

                    // The grid reuses one editing control for cells of the same edit type. When
                    // the owning column is not an STextBoxColumn, the settings left from the
                    // previous cell stay.
                    STextBoxColumn col = this.OwningColumn as STextBoxColumn;
                    if (col != null)
                    {
                        tb.ShiftJisMaxLength = col.ShiftJisMaxLength;
                        tb.AcceptKeys = col.AcceptKeys;

                        if (col.ShowScrollBar == true)
                        {
                            tb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                        }
                        else
                        {
                            tb.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        }

                        // The editing panel is shared as well, so its border is set in both
                        // branches.
                        if (col.DisplayLineCount > 1)
                        {
                            this.DataGridView.EditingPanel.BorderStyle = BorderStyle.FixedSingle;
                            tb.Multiline = true;
                        }
                        else
                        {
                            tb.Multiline = false;
                            this.DataGridView.EditingPanel.BorderStyle = BorderStyle.None;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定された境界内にセルの DataGridViewEditingControl を配置します。
        /// </summary>
        /// <param name="cellBounds">セルの境界。</param>
        /// <param name="cellClip">クリッピングのための境界。</param>
        /// <param name="cellStyle">セルの外観。</param>
        /// <param name="singleVerticalBorderAdded">セルの垂直方向に１つの境界線を追加する必要がある場合は、true。</param>
        /// <param name="singleHorizontalBorderAdded">セルの水平方向に１つの境界線を追加する必要がある場合は、true。</param>
        /// <param name="isFirstDisplayedColumn">DataGridViewに表示されている最初の列のセルであるならば、真。</param>
        /// <param name="isFirstDisplayedRow">DataGridViewに表示されている最初の行のセルであるならば、真。</param>
        /// <returns>編集用コントロールに割り当てられた区域を含んでいる矩形。</returns>
        /// <remarks>表示行数が2行以上の場合は、編集用コントロールを複数行の高さに広げて配置します。</remarks>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            this.DataGridView.EditingPanel.BackColor = SystemColors.Window;

            // 表示サイズをユーザの用途に合わせます
            int displayLineCount = 2;
            STextBoxColumn col = this.OwningColumn as STextBoxColumn;
            if (col != null)
            {
                displayLineCount = col.DisplayLineCount;
            }
            if (displayLineCount > 1)
            {
                int cHeight = cellBounds.Height;
                if(cellBounds.Width < 230)
                {
                    // The enlarged editor is at least 230 pixels wide.
                    cellBounds.Width = 230;
                }


                cellBounds.Height = this.DataGridView.RowTemplate.Height * displayLineCount;
                // If the taller panel runs past the grid's bottom, it moves up by the overflow.
                // With row height 22 and 3 lines the height is 66, so a cell at Y 300 in a grid
                // ending at 340 overflows by 26 and moves to Y 274. If that goes above 0, the
                // panel is pinned to the top and shortened, but never below the cell's own height.
                int moreBottom = cellBounds.Bottom - this.DataGridView.DisplayRectangle.Bottom;
                if (moreBottom > 0)
                {
                    cellBounds.Y = cellBounds.Top - moreBottom;
                    if (cellBounds.Top < 0)
                    {
                        cellBounds.Y = 0;
                        moreBottom = cellBounds.Bottom - this.DataGridView.DisplayRectangle.Bottom;
                        if (moreBottom > 0)
                        {
                            if ((cellBounds.Height - moreBottom) < cHeight)
                            {
                                cellBounds.Height = cHeight;
                            }
                            else
                            {
                                cellBounds.Height = cellBounds.Height - moreBottom;
                            }
                        }
                    }
                }

                // Text starts at the top of the taller editor. The clip is widened to the new
                // bounds so the panel is not cut to the original cell.
                cellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                cellClip = cellBounds;
            }
            // 基本動作
            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// 表示領域で、指定したグラフィックのコンテキストにセルのコンテンツを描画します。
        /// </summary>
        /// <param name="graphics">描画に使用する Graphics。</param>
        /// <param name="clipBounds">DataGridView の再描画が必要な領域を表す四角形。</param>
        /// <param name="cellBounds">描画されるセルの境界を含んでいる四角形。</param>
        /// <param name="rowIndex">現在の描画されている行のインデックス。</param>
        /// <param name="cellState">描画されるセルの状態。</param>
        /// <param name="value">描画されるセルの値。</param>
        /// <param name="formattedValue">描画されるセルの書式設定された値。</param>
        /// <param name="errorText">描画されるセルのエラーメッセージ。</param>
        /// <param name="cellStyle">描画されるセルのセルスタイル。</param>
        /// <param name="advancedBorderStyle">描画されるセルの境界線スタイル。</param>
        /// <param name="paintParts">セルのどの部分を描画するかを示す DataGridViewPaintParts の値の組み合わせ。</param>
        /// <remarks>フォーマットされた値を指定したグラフィック コンテキスト内に描画します。</remarks>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // When the content is hidden, only background and border are drawn; the value, error
            // icon and focus rectangle are not.
            if (contentVisible)
            {
                //標準の描画処理を行う
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
            else {
                //ContentVisibleプロパティがfalseの時
                //標準の描画処理を行わずに背景や枠線を描画する

                //背景を描画
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    //セルが選択されているか
                    Color backColor = cellStyle.BackColor;
                    // Selected cells take the selection background, so a hidden cell still shows
                    // that it is selected.
                    if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                        //選択されている時
                        backColor = cellStyle.SelectionBackColor;
                    }
                    System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(backColor);
                    graphics.FillRectangle(backBrush, cellBounds);
                    backBrush.Dispose();
                }

                //枠線を描画
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    //境界線を描画する
                    this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
            }
        }
        #endregion

    }
}
