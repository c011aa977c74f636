using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 中に置いたドキュメント コントロールを、自前のスクロールバーでスクロールさせるパネルです。
    /// </summary>
    public class SScrollPanel : Panel
    {
        #region フィールド

        /// <summary>スクロールさせるコントロール</summary>
        private Control document;
        /// <summary>水平スクロールバー</summary>
        private SHScrollBar horizontalScrollBar;
        /// <summary>垂直スクロールバー</summary>
        private SVScrollBar verticalScrollBar;
        /// <summary>水平スクロールバーを使うかどうか</summary>
        private bool showHorizontalScrollBar;
        /// <summary>垂直スクロールバーを使うかどうか</summary>
        private bool showVeticalScrollBar;
        /// <summary>スクロールバーの表示条件</summary>
        private ScrollBarVisibleMode scrollBarVisibleMode = ScrollBarVisibleMode.Auto;
        /// <summary>ドキュメントの周りの余白</summary>
        private Padding scrollMargin = Padding.Empty;
        /// <summary>レイアウトを止めているかどうか</summary>
        private bool suspendLayoutFlag;
        /// <summary>レイアウト中かどうか</summary>
        private bool layouting;
        /// <summary>水平スクロールバーを表示する設定かどうか</summary>
        private bool horizontalShown;
        /// <summary>垂直スクロールバーを表示する設定かどうか</summary>
        private bool verticalShown;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SScrollPanel クラスのインスタンスを初期化します。
        /// </summary>
        public SScrollPanel()
        {
            this.horizontalScrollBar = new SHScrollBar();
            this.horizontalScrollBar.Visible = false;
            this.horizontalScrollBar.ValueChanged += this.ScrollBar_ValueChanged;
            this.verticalScrollBar = new SVScrollBar();
            this.verticalScrollBar.Visible = false;
            this.verticalScrollBar.ValueChanged += this.ScrollBar_ValueChanged;
            this.Controls.Add(this.horizontalScrollBar);
            this.Controls.Add(this.verticalScrollBar);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// スクロールさせるコントロールを取得・設定します。
        /// </summary>
        [DefaultValue(null)]
        public Control Document
        {
            get { return this.document; }
            set
            {
                if (this.document != null)
                {
                    // Unhooks the previous document so its resizes no longer relayout this panel.
                    this.document.SizeChanged -= this.Document_SizeChanged;
                }
                this.document = value;
                if (this.document != null)
                {
                    this.document.SizeChanged += this.Document_SizeChanged;
                }
                this.UpdateScrollBars();
            }
        }

        /// <summary>
        /// 水平スクロールバーを取得します。
        /// </summary>
        [Browsable(false)]
        public SHScrollBar HorizontalScrollBar
        {
            get { return this.horizontalScrollBar; }
        }

        /// <summary>
        /// 垂直スクロールバーを取得します。
        /// </summary>
        [Browsable(false)]
        public SVScrollBar VerticalScrollBar
        {
            get { return this.verticalScrollBar; }
        }

        /// <summary>
        /// 水平スクロールバーを使うかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool ShowHorizontalScrollBar
        {
            get { return this.showHorizontalScrollBar; }
            set { this.showHorizontalScrollBar = value; this.UpdateScrollBars(); }
        }

        /// <summary>
        /// 垂直スクロールバーを使うかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool ShowVeticalScrollBar
        {
            get { return this.showVeticalScrollBar; }
            set { this.showVeticalScrollBar = value; this.UpdateScrollBars(); }
        }

        /// <summary>
        /// スクロールバーを表示する条件を取得・設定します。
        /// </summary>
        [DefaultValue(ScrollBarVisibleMode.Auto)]
        public ScrollBarVisibleMode ScrollBarVisibleMode
        {
            get { return this.scrollBarVisibleMode; }
            set { this.scrollBarVisibleMode = value; this.UpdateScrollBars(); }
        }

        /// <summary>
        /// 水平スクロールバーの小さい移動量を取得・設定します。
        /// </summary>
        [DefaultValue(1)]
        public int HorizontalSmallChange
        {
            get { return this.horizontalScrollBar.SmallChange; }
            set { this.horizontalScrollBar.SmallChange = value; }
        }

        /// <summary>
        /// 垂直スクロールバーの小さい移動量を取得・設定します。
        /// </summary>
        [DefaultValue(1)]
        public int VerticalSmallChange
        {
            get { return this.verticalScrollBar.SmallChange; }
            set { this.verticalScrollBar.SmallChange = value; }
        }

        /// <summary>
        /// ドキュメントの周りの余白を取得・設定します。
        /// </summary>
        public Padding ScrollMargin
        {
            get { return this.scrollMargin; }
            set { this.scrollMargin = value; this.UpdateScrollBars(); }
        }

        /// <summary>
        /// スクロールバーとドキュメントのレイアウトを止めるかどうかを取得・設定します。
        /// false に戻したときにレイアウトし直します。
        /// </summary>
        [DefaultValue(false)]
        public bool SuspendLayoutFlag
        {
            get { return this.suspendLayoutFlag; }
            // Setting true makes UpdateScrollBars return at once. Setting false lays everything
            // out again.
            set { this.suspendLayoutFlag = value; this.UpdateScrollBars(); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ドキュメントと表示領域の大きさからスクロールバーを設定し直し、ドキュメントを配置します。
        /// </summary>
        private void UpdateScrollBars()
        {
            // Guards against re-entry: resizing the document below raises SizeChanged, which calls
            // back into this method. Without the layouting flag that would recurse. A null
            // document leaves the bars as they are.
            if (this.suspendLayoutFlag || this.layouting || this.document == null)
            {
                return;
            }
            this.layouting = true;
            try
            {
                Rectangle client = this.ClientRectangle;
                bool always = this.scrollBarVisibleMode == ScrollBarVisibleMode.Always;
                AnchorStyles anchor = this.document.Anchor;
                // A document anchored to both left and right is stretched to the view width, so it
                // never needs horizontal scrolling unless the mode is Always. The same holds
                // vertically for top and bottom.
                bool fillWidth = (anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right);
                bool fillHeight = (anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == (AnchorStyles.Top | AnchorStyles.Bottom);

                // 表示するスクロールバーを決める（片方を出すともう片方が必要になる場合があるので2回判定する）
                bool needH = false;
                bool needV = false;
                // Two passes, because one bar can make the other necessary. Showing the vertical
                // bar narrows the view, so a document that just fit may then need the horizontal
                // bar.
                for (int i = 0; i < 2; i++)
                {
                    // The view excludes the margin on both sides and the space taken by any bar
                    // chosen in the previous pass.
                    int viewWidth = client.Width - this.scrollMargin.Horizontal - (needV ? this.verticalScrollBar.Width : 0);
                    int viewHeight = client.Height - this.scrollMargin.Vertical - (needH ? this.horizontalScrollBar.Height : 0);
                    needH = this.showHorizontalScrollBar && (always || (!fillWidth && this.document.Width > viewWidth));
                    needV = this.showVeticalScrollBar && (always || (!fillHeight && this.document.Height > viewHeight));
                }

                int width = client.Width - (needV ? this.verticalScrollBar.Width : 0);
                int height = client.Height - (needH ? this.horizontalScrollBar.Height : 0);
                // Each bar is shortened by the other's thickness so that the two do not overlap at
                // the bottom-right corner.
                this.horizontalScrollBar.SetBounds(client.Left, client.Bottom - this.horizontalScrollBar.Height, width, this.horizontalScrollBar.Height);
                this.verticalScrollBar.SetBounds(client.Right - this.verticalScrollBar.Width, client.Top, this.verticalScrollBar.Width, height);

                // ドキュメントを表示領域に合わせて伸ばす
                if (fillWidth)
                {
                    // Clamped at 0 so that a margin larger than the view cannot give a negative
                    // size.
                    this.document.Width = Math.Max(0, width - this.scrollMargin.Horizontal);
                }
                if (fillHeight)
                {
                    this.document.Height = Math.Max(0, height - this.scrollMargin.Vertical);
                }

                SetRange(this.horizontalScrollBar, this.document.Width + this.scrollMargin.Horizontal, width);
                SetRange(this.verticalScrollBar, this.document.Height + this.scrollMargin.Vertical, height);
                this.horizontalScrollBar.Visible = needH;
                this.verticalScrollBar.Visible = needV;
                // These flags are kept apart from Visible because Visible reads false while the
                // panel or a parent is hidden. LayoutDocument needs the intended state.
                this.horizontalShown = needH;
                this.verticalShown = needV;
            }
            finally
            {
                this.layouting = false;
            }
            // Runs after layouting is cleared in finally, because LayoutDocument returns at once
            // while the flag is set.
            this.LayoutDocument();
        }

        /// <summary>
        /// スクロールバーの範囲を設定します。
        /// </summary>
        /// <param name="scrollBar">スクロールバー</param>
        /// <param name="documentLength">ドキュメントの長さ（余白込み）</param>
        /// <param name="viewLength">表示領域の長さ</param>
        private static void SetRange(ScrollBar scrollBar, int documentLength, int viewLength)
        {
            // Read before the range changes, because changing Maximum can move Value.
            int value = scrollBar.Value;
            scrollBar.Minimum = 0;
            // Maximum is length minus 1 and LargeChange is the view length, so the highest Value a
            // user can scroll to is documentLength - viewLength. For example, a 500 document in a
            // 200 view gives Maximum 499, LargeChange 200 and a top Value of 300.
            scrollBar.Maximum = Math.Max(0, documentLength - 1);
            scrollBar.LargeChange = Math.Max(1, viewLength);
            scrollBar.Enabled = documentLength > viewLength;
            // Keeps the old position but clamps it to the new range. When the document fits,
            // documentLength - viewLength is negative and Value becomes 0.
            scrollBar.Value = Math.Max(0, Math.Min(value, documentLength - viewLength));
        }

        /// <summary>
        /// スクロール位置に合わせてドキュメントを配置します。
        /// スクロールバーを出していない向きは、ドキュメントが余白より外に出ているときだけ戻します。
        /// </summary>
        private void LayoutDocument()
        {
            if (this.suspendLayoutFlag || this.layouting || this.document == null)
            {
                return;
            }
            this.layouting = true;
            try
            {
                int x = this.document.Left;
                int y = this.document.Top;
                // When a bar is shown, the scroll value alone sets the position. When it is
                // hidden, the document keeps its own position and is only pulled back if it sits
                // left of or above the margin.
                if (this.horizontalShown)
                {
                    x = this.scrollMargin.Left - this.horizontalScrollBar.Value;
                }
                else if (x < this.scrollMargin.Left)
                {
                    x = this.scrollMargin.Left;
                }
                if (this.verticalShown)
                {
                    y = this.scrollMargin.Top - this.verticalScrollBar.Value;
                }
                else if (y < this.scrollMargin.Top)
                {
                    y = this.scrollMargin.Top;
                }
                this.document.Location = new Point(x, y);
            }
            finally
            {
                this.layouting = false;
            }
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
            this.UpdateScrollBars();
        }

        /// <summary>
        /// MouseWheel イベントを発生させ、垂直方向にスクロールします。
        /// </summary>
        /// <param name="e">イベント データを格納している MouseEventArgs。</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.verticalScrollBar.Visible)
            {
                // Integer division gives one step per 120 units of Delta. Smaller deltas move
                // nothing. For example, Delta 120 with SmallChange 10 lowers Value by 10, which
                // scrolls up.
                this.verticalScrollBar.Value -= e.Delta / 120 * this.verticalScrollBar.SmallChange;
            }
        }

        /// <summary>
        /// ドキュメントの大きさが変わったとき、スクロールバーを設定し直します。
        /// </summary>
        private void Document_SizeChanged(object sender, EventArgs e)
        {
            this.UpdateScrollBars();
        }

        /// <summary>
        /// スクロール位置が変わったとき、ドキュメントを配置し直します。
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.LayoutDocument();
        }

        #endregion
    }
}
