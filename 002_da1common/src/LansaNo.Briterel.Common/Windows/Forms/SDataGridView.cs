using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 画面で使うデータグリッドビューです。
    /// スクロールバーは SDataGridViewScrollPanel が受け持ちます。
    /// </summary>
    public class SDataGridView : DataGridView
    {
        #region コンストラクタ

        /// <summary>
        /// SDataGridView クラスのインスタンスを初期化します。画面の一覧には利用者が行を追加しません。
        /// </summary>
        public SDataGridView()
        {
            this.AllowUserToAddRows = false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 画面側の処理中であることを示す値を取得・設定します。
        /// 処理中は値の変更に応じた再読み込みを行いません。
        /// </summary>
        [Browsable(false)]
        public bool IsBusy { get; set; }

        /// <summary>
        /// マウスボタン押下時の処理で発生した例外を無視するかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreMouseDownError { get; set; }

        /// <summary>
        /// ちらつきを抑えるためにダブルバッファーで描画するかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        #endregion

        #region イベントオーバーライド

        /// <summary>
        /// MouseDown イベントを発生させます。
        /// IgnoreMouseDownError が true のときは、処理中の例外を無視します。
        /// </summary>
        /// <param name="e">イベント データを格納している MouseEventArgs。</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
            }
            catch (Exception)
            {
                if (!this.IgnoreMouseDownError)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// MouseUp イベントを発生させます。
        /// Mono は CellContextMenuStripNeeded を発生させないため、右クリックでここから発生させ、選ばれたメニューを表示します。
        /// </summary>
        /// <param name="e">イベント データを格納している MouseEventArgs。</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ShowCellContextMenuStrip(this, e, this.OnCellContextMenuStripNeeded);
        }

        /// <summary>
        /// Mono で右クリックしたセルの CellContextMenuStripNeeded を発生させ、選ばれたメニューを表示します。
        /// </summary>
        /// <param name="grid">右クリックされたグリッド</param>
        /// <param name="e">MouseUp のイベント データ</param>
        /// <param name="raise">グリッドの OnCellContextMenuStripNeeded</param>
        internal static void ShowCellContextMenuStrip(DataGridView grid, MouseEventArgs e, Action<DataGridViewCellContextMenuStripNeededEventArgs> raise)
        {
            HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hit.Type != DataGridViewHitTestType.None && Type.GetType("Mono.Runtime") != null)
            {
                // Mono が右クリックで始めた現在のセルの編集を終える
                grid.EndEdit();
                var args = new DataGridViewCellContextMenuStripNeededEventArgs(hit.ColumnIndex, hit.RowIndex);
                raise(args);
                if (args.ContextMenuStrip != null)
                {
                    args.ContextMenuStrip.Show(grid, e.Location);
                }
            }
        }

        /// <summary>
        /// ダイアログ キーを処理します。
        /// Mono は Enter で現在のセルを動かす途中で編集を終えるため、CellEndEdit で一覧を読み直すと動かす先のセルを見失います。先に編集を終えます。
        /// </summary>
        /// <param name="keyData">処理するキー。</param>
        /// <returns>キーを処理した場合は true。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && this.IsCurrentCellInEditMode && Type.GetType("Mono.Runtime") != null)
            {
                this.EndEdit();
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion
    }
}
