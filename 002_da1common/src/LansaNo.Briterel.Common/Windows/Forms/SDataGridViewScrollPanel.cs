using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// スクロールバーを持たないデータグリッドビュー（ScrollBars = None）に、
    /// 自前のスクロールバーを付けるパネルです。縦は行単位、横はピクセル単位でスクロールします。
    /// </summary>
    public class SDataGridViewScrollPanel : Panel
    {
        #region フィールド

        /// <summary>スクロールさせるデータグリッドビュー</summary>
        private DataGridView dataGridView;
        /// <summary>水平スクロールバー</summary>
        private SHScrollBar horizontalScrollBar;
        /// <summary>垂直スクロールバー</summary>
        private SVScrollBar verticalScrollBar;
        /// <summary>スクロールバーを設定し直している最中かどうか</summary>
        private bool resetting;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SDataGridViewScrollPanel クラスのインスタンスを初期化します。
        /// </summary>
        public SDataGridViewScrollPanel()
        {
            this.horizontalScrollBar = new SHScrollBar();
            this.horizontalScrollBar.Visible = false;
            this.horizontalScrollBar.ValueChanged += this.HorizontalScrollBar_ValueChanged;
            this.verticalScrollBar = new SVScrollBar();
            this.verticalScrollBar.Visible = false;
            this.verticalScrollBar.ValueChanged += this.VerticalScrollBar_ValueChanged;
            this.Controls.Add(this.horizontalScrollBar);
            this.Controls.Add(this.verticalScrollBar);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// スクロールさせるデータグリッドビューを取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public DataGridView DataGridView
        {
            get { return this.dataGridView; }
            set
            {
                if (this.dataGridView != null)
                {
                    this.dataGridView.RowsAdded -= this.DataGridView_RowsAdded;
                    this.dataGridView.RowsRemoved -= this.DataGridView_RowsRemoved;
                    this.dataGridView.DataBindingComplete -= this.DataGridView_DataBindingComplete;
                    this.dataGridView.ColumnWidthChanged -= this.DataGridView_ColumnWidthChanged;
                    this.dataGridView.Scroll -= this.DataGridView_Scroll;
                    this.dataGridView.MouseWheel -= this.DataGridView_MouseWheel;
                }
                this.dataGridView = value;
                if (this.dataGridView != null)
                {
                    this.dataGridView.RowsAdded += this.DataGridView_RowsAdded;
                    this.dataGridView.RowsRemoved += this.DataGridView_RowsRemoved;
                    this.dataGridView.DataBindingComplete += this.DataGridView_DataBindingComplete;
                    this.dataGridView.ColumnWidthChanged += this.DataGridView_ColumnWidthChanged;
                    this.dataGridView.Scroll += this.DataGridView_Scroll;
                    this.dataGridView.MouseWheel += this.DataGridView_MouseWheel;
                }
                this.ResetScrollBar();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データグリッドビューの行・列と表示領域の大きさからスクロールバーを設定し直します。
        /// </summary>
        public void ResetScrollBar()
        {
            if (this.resetting || this.dataGridView == null)
            {
                return;
            }
            this.resetting = true;
            try
            {
                DataGridView grid = this.dataGridView;
                Rectangle client = this.ClientRectangle;

                // 全列の幅
                int totalWidth = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible)
                    {
                        totalWidth += column.Width;
                    }
                }

                // 表示するスクロールバーを決める（片方を出すともう片方が必要になる場合があるので2回判定する）
                bool needH = false;
                bool needV = false;
                int firstMax = 0;
                for (int i = 0; i < 2; i++)
                {
                    int width = client.Width - (needV ? this.verticalScrollBar.Width : 0);
                    int height = client.Height - (needH ? this.horizontalScrollBar.Height : 0);
                    firstMax = this.GetMaxFirstRowIndex(height);
                    needH = totalWidth > width;
                    needV = firstMax > 0;
                }

                int gridWidth = client.Width - (needV ? this.verticalScrollBar.Width : 0);
                int gridHeight = client.Height - (needH ? this.horizontalScrollBar.Height : 0);
                grid.SetBounds(client.Left, client.Top, gridWidth, gridHeight);
                this.horizontalScrollBar.SetBounds(client.Left, client.Bottom - this.horizontalScrollBar.Height, gridWidth, this.horizontalScrollBar.Height);
                this.verticalScrollBar.SetBounds(client.Right - this.verticalScrollBar.Width, client.Top, this.verticalScrollBar.Width, gridHeight);

                // 縦：先頭に表示する行の番号
                int page = Math.Max(1, grid.RowCount - firstMax);
                this.verticalScrollBar.Minimum = 0;
                this.verticalScrollBar.Maximum = firstMax + page - 1;
                this.verticalScrollBar.LargeChange = page;
                this.verticalScrollBar.SmallChange = 1;
                this.verticalScrollBar.Value = Math.Max(0, grid.FirstDisplayedScrollingRowIndex);

                // 横：スクロール量（ピクセル）
                this.horizontalScrollBar.Minimum = 0;
                this.horizontalScrollBar.Maximum = Math.Max(0, totalWidth - 1);
                this.horizontalScrollBar.LargeChange = Math.Max(1, gridWidth);
                this.horizontalScrollBar.Value = grid.HorizontalScrollingOffset;

                this.horizontalScrollBar.Visible = needH;
                this.verticalScrollBar.Visible = needV;
            }
            finally
            {
                this.resetting = false;
            }
        }

        /// <summary>
        /// 最後の行まで表示できる、先頭行の番号の最大値を求めます。
        /// </summary>
        /// <param name="height">データグリッドビューの高さ</param>
        /// <returns>先頭行の番号の最大値</returns>
        private int GetMaxFirstRowIndex(int height)
        {
            DataGridView grid = this.dataGridView;
            int rest = height - (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0);
            int index = grid.RowCount;
            while (index > 0 && rest >= grid.Rows[index - 1].Height)
            {
                rest -= grid.Rows[index - 1].Height;
                index--;
            }
            return Math.Min(index, Math.Max(0, grid.RowCount - 1));
        }

        #endregion

        #region イベント

        /// <summary>
        /// Layout イベントを発生させ、スクロールバーを設定し直します。
        /// </summary>
        /// <param name="levent">イベント データを格納している LayoutEventArgs。</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.ResetScrollBar();
        }

        /// <summary>
        /// 垂直スクロールバーを動かしたとき、先頭に表示する行を変えます。
        /// </summary>
        private void VerticalScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.resetting || this.dataGridView == null || this.dataGridView.RowCount == 0)
            {
                return;
            }
            this.dataGridView.FirstDisplayedScrollingRowIndex = this.verticalScrollBar.Value;
        }

        /// <summary>
        /// 水平スクロールバーを動かしたとき、横のスクロール量を変えます。
        /// </summary>
        private void HorizontalScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.resetting || this.dataGridView == null)
            {
                return;
            }
            this.dataGridView.HorizontalScrollingOffset = this.horizontalScrollBar.Value;
        }

        /// <summary>
        /// データグリッドビューがスクロールしたとき（キー操作など）、スクロールバーを合わせます。
        /// </summary>
        private void DataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            this.ResetScrollBar();
        }

        /// <summary>
        /// データグリッドビューの上でホイールを回したとき、縦にスクロールします。
        /// </summary>
        private void DataGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.verticalScrollBar.Visible)
            {
                this.verticalScrollBar.Value -= e.Delta / 120 * SystemInformation.MouseWheelScrollLines;
            }
        }

        /// <summary>
        /// 行が追加されたとき、スクロールバーを設定し直します。
        /// </summary>
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.ResetScrollBar();
        }

        /// <summary>
        /// 行が削除されたとき、スクロールバーを設定し直します。
        /// </summary>
        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.ResetScrollBar();
        }

        /// <summary>
        /// データの結合が終わったとき、スクロールバーを設定し直します。
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.ResetScrollBar();
        }

        /// <summary>
        /// 列の幅が変わったとき、スクロールバーを設定し直します。
        /// </summary>
        private void DataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.ResetScrollBar();
        }

        #endregion
    }
}
