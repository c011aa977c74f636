/*
 * Hosts category thumbnail nodes as child controls in a horizontal virtual space that is scrolled
 * by the horizontal scroll bar of the parent SScrollPanel. SetCategory stores the category kind
 * and list, then raises SchemeChanged so that subscribers can react to the new data. The current
 * selection is the first child node whose Selected flag is set. Left and Right keys move that
 * selection through the nodes in order of VirtualLocation.X, and SetFocus scrolls so the chosen
 * node is fully in view. The event handler created in the constructor is disposed together with
 * the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリ　サムネイルコンテナコントロール
    /// </summary>
    public partial class CategoryThumbnailContainer : UserControl
    {
        /// <summary>
        /// サイズに依存したために変更されたVirtialBoundsの上書きをするために使う一時変数
        /// </summary>
        public Size VirtualSize { get; set; }

        /// <summary>
        /// SetCategory replaces this list as a whole, and CategoryList returns this same instance
        /// to callers.
        /// </summary>
        private List<CategoryData> categoryList = new List<CategoryData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryThumbnailContainer()
        {
            // The two paint styles turn on double buffering, which cuts flicker while thumbnails
            // repaint during scrolling.
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The list must be created here because Dispose iterates it. The handler is given this
            // container.
            eventHandlerList = new List<BaseEventHandler>();
            eventHandlerList.Add(new CategoryThumbnailContainerEventHandler(this));
        }

        /// <summary>
        /// カテゴリの一覧
        /// </summary>
        public List<CategoryData> CategoryList
        {
            get { return categoryList; }
        }

        /// <summary>
        /// 並び順に整列したノードの一覧
        /// </summary>
        public List<CategoryThumbnailNode> NodeList
        {
            get
            {
                List<CategoryThumbnailNode> nodes = new List<CategoryThumbnailNode>();
                // Every child is cast to a node with "as" and added to the list before sorting.
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    nodes.Add(this.Controls[i] as CategoryThumbnailNode);
                }
                nodes.Sort(delegate(CategoryThumbnailNode x, CategoryThumbnailNode y)
                {
                    // Sort rule: nodes with CategoryData come before nodes without it, non-dummy
                    // nodes come before dummies, and the rest are ordered by VirtualLocation.X
                    // ascending. For example, real nodes at X 200 and 0, plus a dummy and a node
                    // with null data, sort as 0, 200, dummy, null.
                    if (x.CategoryData == null
                    || y.CategoryData == null)
                    {
                        if (x.CategoryData != null) return -1;
                        if (y.CategoryData != null) return 1;
                        return 0;
                    }
                    if (x.CategoryData.IsDummy
                    || y.CategoryData.IsDummy)
                    {
                        if (!x.CategoryData.IsDummy) return -1;
                        if (!y.CategoryData.IsDummy) return 1;
                        return 0;
                    }

                    int ret;
                    ret = x.VirtualLocation.X.CompareTo(y.VirtualLocation.X);
                    if (ret != 0)
                    {
                        return ret;
                    }
                    // Equal X values compare as 0. List.Sort is not stable, so the relative order
                    // of such nodes is not fixed.
                    return 0;
                });
                return nodes;
            }
        }

        /// <summary>
        /// CategoryKindEnum
        /// </summary>
        public CategoryKind CategoryKind
        {
            get { return categoryKind; }
        }
        /// <summary>
        /// Stays Unknown until SetCategory is called.
        /// </summary>
        CategoryKind categoryKind = CategoryKind.Unknown;

        /// <summary>
        /// 選択しているnodeのindexを取得する
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Returns -1 when nothing is selected. Otherwise it returns the position among
                // node children sorted by X only, so dummy nodes are not moved to the end here as
                // they are in NodeList.
                CategoryThumbnailNode node = Current;
                if (node == null)
                {
                    return -1;
                }

                List<CategoryThumbnailNode> nodes = new List<CategoryThumbnailNode>();
                foreach (Control child in this.Controls)
                {
                    if (child is CategoryThumbnailNode)
                    {
                        nodes.Add(child as CategoryThumbnailNode);
                    }
                }
                nodes.Sort(delegate(CategoryThumbnailNode x, CategoryThumbnailNode y)
                {
                    return x.VirtualLocation.X.CompareTo(y.VirtualLocation.X);
                });
                return nodes.IndexOf(node);
            }
            set
            {
                List<CategoryThumbnailNode> nodes = new List<CategoryThumbnailNode>();
                foreach (Control child in this.Controls)
                {
                    if (child is CategoryThumbnailNode)
                    {
                        nodes.Add(child as CategoryThumbnailNode);
                    }
                }
                nodes.Sort(delegate(CategoryThumbnailNode x, CategoryThumbnailNode y)
                {
                    return x.VirtualLocation.X.CompareTo(y.VirtualLocation.X);
                });
                // Values past the end are clamped to the last node. For example, with 3 nodes a
                // value of 7 becomes 2. A negative value, or having no nodes at all, changes
                // nothing.
                if (value >= nodes.Count)
                {
                    value = nodes.Count - 1;
                }
                if (0 <= value && value < nodes.Count)
                {
                    CategoryThumbnailNode node = nodes[value];
                    // Keyboard focus moves only if the container already holds focus. Otherwise
                    // the node is just selected and scrolled into view.
                    SetFocus(node, this.ContainsFocus);
                }
            }
        }


        /// <summary>
        /// 表示するカテゴリのセット
        /// </summary>
        public void SetCategory(CategoryKind categoryKind, List<CategoryData> categoryList)
        {
            this.categoryKind = categoryKind;
            this.categoryList = categoryList;
            // Nodes are not built here; building them is left to whoever handles SchemeChanged.
            OnSchemeChanged(new EventArgs());
        }

        /// <summary>
        /// スキーマの変更を通知するイベント
        /// </summary>
        event EventHandler schemeChanged;
        /// <summary>
        /// Explicit add and remove accessors store subscribers in the private delegate field.
        /// </summary>
        public event EventHandler SchemeChanged
        {
            add { schemeChanged += value; }
            remove { schemeChanged -= value; }
        }
        protected void OnSchemeChanged(EventArgs e)
        {
            // The delegate is null when there are no subscribers, so it is checked before being
            // invoked.
            if (schemeChanged != null)
            {
                schemeChanged(this, e);
            }
        }


        /// <summary>
        /// リストコンテントが選択されているかどうか
        /// </summary>
        public bool IsSelected()
        {
            // Returns true as soon as any child node reports Selected.
            foreach (Control child in this.Controls)
            {
                CategoryThumbnailNode node = child as CategoryThumbnailNode;
                if (node != null
                && node.Selected)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択処理
        /// </summary>
        protected override void Select(bool directed, bool forward)
        {
            // Focus goes to the selected node or nodes rather than to the container itself. With
            // no selection, nothing is focused and the base method is not called.
            foreach (Control child in this.Controls)
            {
                CategoryThumbnailNode node = child as CategoryThumbnailNode;
                if (node != null
                && node.Selected)
                {
                    node.Focus();
                }
            }
        }
        /// <summary>
        /// キー入力処理
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100) // WM_KEYDOWN
            {
                CategoryThumbnailNode node = Current;
                if (node != null
                && node.IsEditing)
                {
                    // While the current node is editing, returning false lets the arrow keys reach
                    // the editor instead of moving the selection.
                    return false;
                }

                // Left and Right are consumed by returning true. Every other key, and every
                // non-keydown message, falls through to the base handling.
                switch (keyData)
                {
                    case Keys.Left:
                        SelectPrevControl();
                        return true;
                    case Keys.Right:
                        SelectNextControl();
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>選択を次のコントロールに移す。</summary>
        private void SelectNextControl()
        {
            // With no current selection there is no starting point, so nothing moves.
            CategoryThumbnailNode node = Current;
            if (node == null)
            {
                return;
            }

            List<CategoryThumbnailNode> nodes = new List<CategoryThumbnailNode>();
            foreach (Control child in this.Controls)
            {
                if (child is CategoryThumbnailNode)
                {
                    nodes.Add(child as CategoryThumbnailNode);
                }
            }
            nodes.Sort(delegate(CategoryThumbnailNode x, CategoryThumbnailNode y)
            {
                return x.VirtualLocation.X.CompareTo(y.VirtualLocation.X);
            });
            // The search starts one place after the current node. For example, if the node is at
            // index 2 of 3, the index becomes 3, the loop does not run, and the selection stays on
            // the last node.
            int index = nodes.IndexOf(node);
            index++;
            for (; index < nodes.Count; index++)
            {
                Control child = nodes[index];
                if (child is CategoryThumbnailNode)
                {
                    SetFocus(child as CategoryThumbnailNode);
                    break;
                }
            }
        }

        /// <summary>前のコントロールに移動</summary>
        private void SelectPrevControl()
        {
            CategoryThumbnailNode node = Current;
            if (node == null)
            {
                return;
            }

            List<CategoryThumbnailNode> nodes = new List<CategoryThumbnailNode>();
            foreach (Control child in this.Controls)
            {
                if (child is CategoryThumbnailNode)
                {
                    nodes.Add(child as CategoryThumbnailNode);
                }
            }
            nodes.Sort(delegate(CategoryThumbnailNode x, CategoryThumbnailNode y)
            {
                return x.VirtualLocation.X.CompareTo(y.VirtualLocation.X);
            });
            // This mirrors SelectNextControl. At index 0 the index becomes -1, the loop is
            // skipped, and the selection stays on the first node.
            int index = nodes.IndexOf(node);
            index--;
            for (; 0 <= index; index--)
            {
                Control child = nodes[index];
                if (child is CategoryThumbnailNode)
                {
                    SetFocus(child as CategoryThumbnailNode);
                    break;
                }
            }
        }

        /// <summary>
        /// NodeのVirtualLocationと左端の位置情報を調べて左端が見切れたら左端を合わせる、
        /// 右端が見切れたら右端を合わせる位置にスクロールさせる
        /// </summary>
        internal void SetFocus(CategoryThumbnailNode node, bool focused = true)
        {
            // The node is marked as selected before any scrolling takes place. The scroll
            // adjustment below relies on the parent being an SScrollPanel, because it reads
            // HScrollBar and Parent.Width.
            node.Selected = true;
            if (focused)
            {
                node.Focus();
            }
            Rectangle rect = GetVisibleBounds(node);
            // A node cut off on the left is scrolled so that its left edge meets the viewport's
            // left edge.
            if (rect.Left < 0)
            {
                this.HScrollBar.Value
                    = node.VirtualLocation.X;
            }
            else if (rect.Right > this.Parent.Width)
            {
                // A node cut off on the right is aligned to the right edge. For example, with the
                // node at X 500, width 100, a parent 400 wide and scroll 0, the visible span is
                // 500 to 600, which exceeds 400. The scroll value becomes 500 + 100 - 400 = 200,
                // and the node then shows at 300 to 400.
                this.HScrollBar.Value
                    = node.VirtualLocation.X + node.Width
                    - this.Parent.Width;
            }
        }
        /// <summary>
        /// 表示されている領域
        /// </summary>
        public Rectangle GetVisibleBounds(CategoryThumbnailNode node)
        {
            Point location = node.VirtualLocation;
            // Subtracting the scroll value turns the virtual X into a position relative to the
            // viewport. Y comes from the node's actual Location, since scrolling is only
            // horizontal.
            return new Rectangle(location.X - this.HScrollBar.Value, node.Location.Y, node.Width, node.Height);
        }
        /// <summary>
        /// 現在の選択項目
        /// </summary>
        public CategoryThumbnailNode Current
        {
            get
            {
                // If several nodes are flagged as selected, the one earliest in Controls order
                // wins. The result is null when none is selected.
                foreach (Control child in this.Controls)
                {
                    CategoryThumbnailNode node = child as CategoryThumbnailNode;
                    if (node != null
                    && node.Selected)
                    {
                        return node;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 行を左右にスクロールさせるためのスクロールバー
        /// </summary>
        public SHScrollBar HScrollBar
        {
            get
            {
                // The scroll bar belongs to the parent panel. The result is null when there is no
                // parent or the parent is not an SScrollPanel.
                SScrollPanel panel
                    = this.Parent as SScrollPanel;
                if (panel != null)
                {
                    return panel.HorizontalScrollBar; 
                }
                return null;
            }
        }
    }
}
