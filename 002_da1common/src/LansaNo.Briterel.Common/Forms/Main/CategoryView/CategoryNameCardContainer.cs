using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリビューの下段、選んだカテゴリの名刺を並べるコンテナです。
    /// 名刺ノード（CategoryNameCardNode）は使い回し、1 ページに PageSize 枚まで表示します。
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public class CategoryNameCardContainer : UserControl
    {
        #region 定数・フィールド

        /// <summary>1 ページに表示する名刺の枚数</summary>
        public const int PageSize = 200;

        /// <summary>名刺ノードを並べるパネル</summary>
        internal FlowLayoutPanel flowLayoutPanel;

        /// <summary>メイン画面</summary>
        private MainForm mainForm;
        /// <summary>表示する名刺（全ページ分）</summary>
        private List<NameCardData> nameCardList = new List<NameCardData>();
        /// <summary>名刺の下に表示する内容</summary>
        private DisplayNameCardItem displayItem = DisplayNameCardItem.Name;
        /// <summary>表示中のページ</summary>
        private int pageNumber = 1;
        /// <summary>名刺の高さ</summary>
        private int thumbnailHeight = 78;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CategoryNameCardContainer クラスのインスタンスを初期化します。
        /// </summary>
        public CategoryNameCardContainer()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.BackColor = Color.Transparent;
            this.flowLayoutPanel.Location = new Point(0, 0);
            this.flowLayoutPanel.Margin = new Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.MinimumSize = new Size(1, 1);
            this.Controls.Add(this.flowLayoutPanel);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 幅が変わったとき、名刺を並べるパネルを同じ幅にします（名刺は幅いっぱいに並べて折り返します）。
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Makes the auto-sized panel at least as wide as this control, so the cards fill that
            // width. Max keeps the width at least 1 when the client width is 0.
            this.flowLayoutPanel.MinimumSize = new Size(Math.Max(1, this.ClientSize.Width), 1);
        }

        /// <summary>
        /// 名刺の選択が変わったときに発生します。
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// 名刺ノードの選択が変わったとき、SelectedChanged を発生させます。
        /// </summary>
        private void node_SelectedChanged(object sender, EventArgs e)
        {
            // Not raised while ShowPage reassigns nodes.
            if (!this.SuspendEvent && this.SelectedChanged != null)
            {
                this.SelectedChanged(this, e);
            }
        }

        #endregion

        #region プロパティ

        /// <summary>表示に使う名刺データベース</summary>
        [Browsable(false)]
        public NameCardDatabaseModel NameCardModel { get; set; }

        /// <summary>表示中のカテゴリ</summary>
        [Browsable(false)]
        public CategoryData CategoryData { get; private set; }

        /// <summary>イベントを止めているか</summary>
        public bool SuspendEvent { get; set; }

        /// <summary>1 行に並んでいる名刺の数</summary>
        public int ColumnCount { get; set; }

        /// <summary>名刺の行数</summary>
        public int RowCount { get; set; }

        /// <summary>名刺の高さの最小値</summary>
        public int NameCardMinSize
        {
            get { return 78; }
        }

        /// <summary>
        /// 名刺の高さ
        /// </summary>
        public int ThumbnailHeight
        {
            get { return this.thumbnailHeight; }
            set
            {
                this.thumbnailHeight = value;
                this.flowLayoutPanel.SuspendLayout();
                foreach (CategoryNameCardNode node in this.Nodes)
                {
                    node.Height = value;
                }
                // Changing the height moves the rows, so the indexes are recomputed after layout.
                this.flowLayoutPanel.ResumeLayout(true);
                this.ResetNodeIndex();
            }
        }

        /// <summary>
        /// 表示中のページ（1 から）
        /// </summary>
        public int PageNumber
        {
            get { return this.pageNumber; }
            set
            {
                int max = this.PageCount;
                // Clamps out-of-range values, e.g. from Prev on page 1 or Next on the last page.
                // Nothing is shown until InitializeNodeList has set mainForm.
                this.pageNumber = Math.Max(1, Math.Min(value, max));
                if (this.mainForm != null)
                {
                    this.ShowPage();
                }
            }
        }

        /// <summary>ページ数</summary>
        private int PageCount
        {
            // Rounds up and is never below 1. 401 cards give (401 + 199) / 200 = 3 pages, and 0
            // cards give 1 page.
            get { return Math.Max(1, (this.nameCardList.Count + PageSize - 1) / PageSize); }
        }

        /// <summary>名刺ノード（表示していないものも含む）</summary>
        private IEnumerable<CategoryNameCardNode> Nodes
        {
            get
            {
                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    CategoryNameCardNode node = control as CategoryNameCardNode;
                    if (node != null)
                    {
                        yield return node;
                    }
                }
            }
        }

        /// <summary>
        /// 選択中の名刺ノード
        /// </summary>
        [Browsable(false)]
        public List<CategoryNameCardNode> SelectedNodes
        {
            get
            {
                List<CategoryNameCardNode> list = new List<CategoryNameCardNode>();
                foreach (CategoryNameCardNode node in this.Nodes)
                {
                    if (node.Visible && node.Selected)
                    {
                        list.Add(node);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 現在の名刺ノード（フォーカスのある選択ノード、なければ先頭の選択ノード）
        /// </summary>
        [Browsable(false)]
        public CategoryNameCardNode Current
        {
            get
            {
                CategoryNameCardNode first = null;
                // A selected node with focus is preferred, otherwise the first selected node in
                // display order is used.
                foreach (CategoryNameCardNode node in this.SelectedNodes)
                {
                    if (node.ContainsFocus)
                    {
                        return node;
                    }
                    if (first == null)
                    {
                        first = node;
                    }
                }
                return first;
            }
        }

        /// <summary>
        /// 現在の名刺ノードの、表示中のページでの位置（なければ -1）。設定するとその名刺を選択します。
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                CategoryNameCardNode current = this.Current;
                return current == null ? -1 : this.flowLayoutPanel.Controls.IndexOf(current);
            }
            set
            {
                // Out-of-range or hidden positions are ignored, and the selection stays as it was.
                if (value < 0 || value >= this.flowLayoutPanel.Controls.Count)
                {
                    return;
                }
                CategoryNameCardNode node = this.flowLayoutPanel.Controls[value] as CategoryNameCardNode;
                if (node == null || !node.Visible)
                {
                    return;
                }
                // The other nodes are cleared through the field and repainted here, and the chosen
                // node is set through Selected.
                foreach (CategoryNameCardNode other in this.Nodes)
                {
                    if (other != node && other.selected)
                    {
                        other.selected = false;
                        other.Invalidate();
                    }
                }
                node.Selected = true;
                node.Focus();
                ScrollPanelTo(node);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メイン画面を覚え、ページ送りのリンクを登録します。名刺ノードは表示するときに必要な数だけ作ります。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        public void InitializeNodeList(MainForm mainForm)
        {
            this.mainForm = mainForm;
            mainForm.pagingFirstLinkLabel.LinkClicked += delegate { this.PageNumber = 1; };
            mainForm.pagingLastLinkLabel.LinkClicked += delegate { this.PageNumber = this.PageCount; };
            mainForm.pagingPrevLinkLabel.LinkClicked += delegate { this.PageNumber = this.pageNumber - 1; };
            mainForm.pagingNextLinkLabel.LinkClicked += delegate { this.PageNumber = this.pageNumber + 1; };
            foreach (LinkLabel link in this.PageLinks)
            {
                // Each handler reads its own label's text at click time, because UpdatePaging
                // rewrites the link texts on every page change.
                LinkLabel target = link;
                link.LinkClicked += delegate { this.PageNumber = int.Parse(target.Text); };
            }
        }

        /// <summary>ページ番号のリンク</summary>
        private LinkLabel[] PageLinks
        {
            get
            {
                return new LinkLabel[] { this.mainForm.pagingLinkLabel1, this.mainForm.pagingLinkLabel2, this.mainForm.pagingLinkLabel3,
                    this.mainForm.pagingLinkLabel4, this.mainForm.pagingLinkLabel5 };
            }
        }

        /// <summary>
        /// カテゴリの名刺を表示します。
        /// </summary>
        /// <param name="categoryData">カテゴリ（null のときは空にする）</param>
        /// <param name="displayNameCardItem">名刺の下に表示する内容</param>
        /// <param name="filterByFlexFile">表示中のデータベースの絞り込み（星、しおり、キーワード）を通った名刺だけを表示するか</param>
        /// <param name="showAllOfGroup">グループの名刺を表示順に並べて全て表示するか（Coyote）</param>
        public void SetNameCard(CategoryData categoryData, DisplayNameCardItem displayNameCardItem, bool filterByFlexFile, bool showAllOfGroup)
        {
            this.CategoryData = categoryData;
            this.displayItem = displayNameCardItem;
            this.nameCardList = new List<NameCardData>();
            if (categoryData != null)
            {
                List<NameCardData> filtered = null;
                if (filterByFlexFile && this.NameCardModel != null)
                {
                    filtered = this.NameCardModel.GetFilteredNameCardList();
                }
                foreach (NameCardData data in categoryData.NameCardList)
                {
                    // Without a filter, every card in the category is kept, in the category's
                    // order.
                    if (filtered == null || filtered.Contains(data))
                    {
                        this.nameCardList.Add(data);
                    }
                }
                if (showAllOfGroup)
                {
                    // List.Sort is not stable, so cards with equal indexes, including every card
                    // when DisplayIndex returns 0, may change order.
                    this.nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                    {
                        return DisplayIndex(x, displayNameCardItem).CompareTo(DisplayIndex(y, displayNameCardItem));
                    });
                }
            }
            // Sets the field directly so the page is shown only once, below.
            this.pageNumber = 1;
            if (this.mainForm != null)
            {
                this.ShowPage();
            }
        }

        /// <summary>
        /// Coyote の表示順（登録日順、お気に入り順、グループ内の順）を返します。
        /// </summary>
        private static int DisplayIndex(NameCardData data, DisplayNameCardItem item)
        {
            switch (item)
            {
                case DisplayNameCardItem.DisplayOrder:
                    return data.CoyoteCreateDateIndex;
                case DisplayNameCardItem.StarIndex:
                    return data.CoyoteStarIndex;
                case DisplayNameCardItem.NameCardIndex:
                    return data.CoyoteNameCardIndex;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 表示中のページの名刺をノードに割り当てます。
        /// </summary>
        private void ShowPage()
        {
            int start = (this.pageNumber - 1) * PageSize;
            // A start beyond the list gives 0 cards, and every node is hidden.
            int count = Math.Max(0, Math.Min(PageSize, this.nameCardList.Count - start));

            // Node selection changes during the rebuild are not passed on. One SelectedChanged is
            // raised after the page is built.
            this.SuspendEvent = true;
            this.flowLayoutPanel.SuspendLayout();
            try
            {
                // Nodes are only ever added, never removed. Once created they are reused on later
                // pages, and extra ones are hidden.
                while (this.flowLayoutPanel.Controls.Count < count)
                {
                    CategoryNameCardNode node = new CategoryNameCardNode(this.mainForm);
                    node.Height = this.thumbnailHeight;
                    node.ContextMenuStrip = this.ContextMenuStrip;
                    node.ImageSelect = Resources.cursol_c_area_1_selected;
                    node.ImageFocus = Resources.cursol_c_area_1_focused;
                    node.ImageSelectedSub = Resources.cursol_c_area_1_pressed;
                    node.ImageCardBackGround = Resources.card_s_bg;
                    node.SelectedChanged += new EventHandler(this.node_SelectedChanged);
                    this.flowLayoutPanel.Controls.Add(node);
                }
                int index = 0;
                foreach (CategoryNameCardNode node in this.Nodes)
                {
                    // Clears the state left from the card this node showed before.
                    node.selected = false;
                    node.ThumbnailImage = null;
                    if (index < count)
                    {
                        node.NameCardData = this.nameCardList[start + index];
                        node.DisplayItem = this.displayItem;
                        node.Height = this.thumbnailHeight;
                        node.Visible = true;
                    }
                    else
                    {
                        node.Visible = false;
                    }
                    node.Invalidate();
                    index++;
                }
            }
            finally
            {
                this.flowLayoutPanel.ResumeLayout(true);
                this.SuspendEvent = false;
            }
            // The auto-sized panel has its final height only after ResumeLayout.
            this.Height = this.flowLayoutPanel.Height;
            // Row and column indexes depend on the new layout, so they are recomputed after it.
            this.ResetNodeIndex();
            this.UpdatePaging();
            // Every new page starts scrolled to the top.
            ScrollPanelTo(null);
            if (this.SelectedChanged != null)
            {
                this.SelectedChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// ページ送りのリンクを更新します（2 ページ以上あるときだけ表示します）。
        /// </summary>
        private void UpdatePaging()
        {
            int pageCount = this.PageCount;
            this.mainForm.categoryNameCardPagingPanel.Visible = pageCount > 1;
            // Shows five page links that try to center on the current page and stay inside
            // 1..pageCount. Page 9 of 10 gives links 6 to 10. Page 1 of 3 gives 1 to 3, with links
            // 4 and 5 hidden.
            int first = Math.Max(1, Math.Min(this.pageNumber - 2, pageCount - 4));
            LinkLabel[] links = this.PageLinks;
            for (int i = 0; i < links.Length; i++)
            {
                int page = first + i;
                links[i].Visible = page <= pageCount;
                links[i].Text = page.ToString();
                links[i].Enabled = page != this.pageNumber;
            }
            this.mainForm.pagingFirstLinkLabel.Enabled = this.pageNumber > 1;
            this.mainForm.pagingPrevLinkLabel.Enabled = this.pageNumber > 1;
            this.mainForm.pagingNextLinkLabel.Enabled = this.pageNumber < pageCount;
            this.mainForm.pagingLastLinkLabel.Enabled = this.pageNumber < pageCount;
        }

        /// <summary>
        /// 名刺ノードの表示を（名刺データの変更に合わせて）更新します。
        /// </summary>
        public void ResetBindings()
        {
            foreach (CategoryNameCardNode node in this.Nodes)
            {
                // Only nodes showing a card on the current page are refreshed.
                if (node.Visible && node.NameCardData != null)
                {
                    node.ResetNameCardData();
                    node.ResetDisplayItem();
                    // Clears the image so the thumbnail is drawn again from the changed data.
                    node.ThumbnailImage = null;
                    node.Invalidate(true);
                }
            }
        }

        /// <summary>
        /// 名刺ノードの行・列の位置を並びから求め直します。
        /// </summary>
        public void ResetNodeIndex()
        {
            int row = -1;
            int column = 0;
            int top = int.MinValue;
            int columnCount = 0;
            foreach (CategoryNameCardNode node in this.Nodes)
            {
                if (!node.Visible)
                {
                    // ShowPage puts the visible nodes first, so the first hidden node ends the
                    // page.
                    break;
                }
                // A new Top value starts a new row. Positions come from the last layout, so this
                // must run after ResumeLayout.
                if (node.Top != top)
                {
                    top = node.Top;
                    row++;
                    column = 0;
                }
                node.RowIndex = row;
                node.ColumnIndex = column++;
                columnCount = Math.Max(columnCount, column);
            }
            // With no visible node, row stays -1, so RowCount and ColumnCount become 0.
            this.RowCount = row + 1;
            this.ColumnCount = columnCount;
        }

        /// <summary>
        /// 2 つの名刺の間（並び順で）にある名刺を全て選択します。
        /// </summary>
        public void SelectRange(int rowIndex1, int columnIndex1, int rowIndex2, int columnIndex2)
        {
            // Row and column fold into one number that sorts in reading order, e.g. row 2, column
            // 3 gives 20003. This holds only while a row has fewer than 10000 columns.
            int from = rowIndex1 * 10000 + columnIndex1;
            int to = rowIndex2 * 10000 + columnIndex2;
            if (from > to)
            {
                int tmp = from;
                from = to;
                to = tmp;
            }
            // Nodes with a position between the two ends, inclusive, are selected and all others
            // are cleared. The two ends may come in either order.
            foreach (CategoryNameCardNode node in this.Nodes)
            {
                if (!node.Visible)
                {
                    break;
                }
                int position = node.RowIndex * 10000 + node.ColumnIndex;
                node.selected = from <= position && position <= to;
                node.Invalidate();
            }
        }

        /// <summary>
        /// 名刺の表示領域（スクロールパネル）を指定のノードが見える位置へ（null のときは先頭へ）スクロールします。
        /// </summary>
        private void ScrollPanelTo(CategoryNameCardNode node)
        {
            Windows.Forms.SScrollPanel panel = this.Parent as Windows.Forms.SScrollPanel;
            // Does nothing unless this control sits in an SScrollPanel that shows its vertical
            // bar.
            if (panel == null || !panel.ShowVeticalScrollBar)
            {
                return;
            }
            Windows.Forms.SVScrollBar bar = panel.VerticalScrollBar;
            if (node == null)
            {
                bar.Value = 0;
            }
            else if (node.Top < bar.Value)
            {
                bar.Value = node.Top;
            }
            else if (node.Bottom > bar.Value + panel.ClientSize.Height)
            {
                bar.Value = Math.Min(bar.Maximum, node.Bottom - panel.ClientSize.Height);
            }
        }

        #endregion
    }
}
