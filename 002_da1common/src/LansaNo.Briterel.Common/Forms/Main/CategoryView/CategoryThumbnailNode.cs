using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Main.MenuBar;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリビューの上段、カテゴリ（会社名、氏名、登録日、マイリストなど）1 つ分のサムネイルです。
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public partial class CategoryThumbnailNode : UserControl
    {
        #region フィールド

        /// <summary>イベントハンドラ</summary>
        private System.Collections.Generic.List<BaseEventHandler> eventHandlerList = new System.Collections.Generic.List<BaseEventHandler>();
        /// <summary>カテゴリ</summary>
        private CategoryData categoryData;
        /// <summary>選択されているか</summary>
        private bool selected;
        /// <summary>マウスが乗っているか</summary>
        private bool mouseOverFlag;
        /// <summary>ドラッグ中のドロップ先表示</summary>
        private DraggingDestinationFeedback draggingDestinationFeedback = DraggingDestinationFeedback.None;
        /// <summary>サムネイルの画像（描画時に読み込む）</summary>
        private Image thumbnailImage;
        /// <summary>編集前の名前</summary>
        private string beforeText;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// カテゴリのサムネイルを作ります。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="categoryKind">カテゴリの種類</param>
        /// <param name="categoryData">カテゴリ</param>
        public CategoryThumbnailNode(MainForm mainForm, CategoryKind categoryKind, CategoryData categoryData)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.CategoryKind = categoryKind;
            this.CategoryData = categoryData;
            this.eventHandlerList.Add(new CategoryThumbnailNodeEventHandler(mainForm, this));
            this.eventHandlerList.Add(new EditMenuEventHandler(mainForm, this));
            SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
        }

        #endregion

        #region イベント

        /// <summary>選択が変わったときに発生します。</summary>
        public event EventHandler SelectedChanged;

        /// <summary>Delete キーで削除を求められたときに発生します。</summary>
        public event EventHandler DeleteNode;

        #endregion

        #region プロパティ

        /// <summary>カテゴリの種類</summary>
        public CategoryKind CategoryKind { get; private set; }

        /// <summary>
        /// カテゴリ
        /// </summary>
        public CategoryData CategoryData
        {
            get { return this.categoryData; }
            set
            {
                this.categoryData = value;
                string text = value == null ? "" : value.LabelText;
                this.displayNameLabel.Text = text;
                this.textBox.Text = value == null ? "" : (this.CategoryKind == CategoryKind.CompanyName ? value.CompanyName
                    : value.MyListData != null ? value.MyListData.GroupName : text);
                this.ThumbnailImage = null;
            }
        }

        /// <summary>コンテナの中での位置（スクロールしていないときの位置）</summary>
        public Point VirtualLocation { get; set; }

        /// <summary>選択できるか（マイリスト追加用のダミーは選択しない）</summary>
        public bool Selectable
        {
            get { return this.categoryData != null && !this.categoryData.IsDummy; }
        }

        /// <summary>
        /// 選択状態。選択すると同じコンテナの他のサムネイルの選択を外します。
        /// </summary>
        public bool Selected
        {
            get { return this.selected; }
            set
            {
                if (this.selected == value || (value && !this.Selectable))
                {
                    return;
                }
                this.selected = value;
                if (value && this.Parent != null)
                {
                    foreach (Control control in this.Parent.Controls)
                    {
                        CategoryThumbnailNode node = control as CategoryThumbnailNode;
                        if (node != null && node != this)
                        {
                            node.Selected = false;
                        }
                    }
                }
                this.Invalidate(true);
                if (this.SelectedChanged != null)
                {
                    this.SelectedChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>マウスボタンを押している最中か</summary>
        public bool Clicked { get; set; }

        /// <summary>マウスが乗っているか</summary>
        public bool MouseOverFlag
        {
            get { return this.mouseOverFlag; }
            set
            {
                if (this.mouseOverFlag != value)
                {
                    this.mouseOverFlag = value;
                    this.Invalidate(true);
                }
            }
        }

        /// <summary>ドラッグ中のドロップ先表示</summary>
        public DraggingDestinationFeedback DraggingDestinationFeedback
        {
            get { return this.draggingDestinationFeedback; }
            set
            {
                if (this.draggingDestinationFeedback != value)
                {
                    this.draggingDestinationFeedback = value;
                    this.Invalidate(true);
                }
            }
        }

        /// <summary>サムネイルの画像</summary>
        public Image ThumbnailImage
        {
            get { return this.thumbnailImage; }
            set
            {
                if (this.thumbnailImage != null && this.thumbnailImage != value)
                {
                    this.thumbnailImage.Dispose();
                }
                this.thumbnailImage = value;
            }
        }

        /// <summary>名前を編集中か</summary>
        public bool IsEditing
        {
            get { return this.textBox.Visible && this.textBox.Focused; }
        }

        /// <summary>右隣のサムネイル</summary>
        public CategoryThumbnailNode NextNode
        {
            get { return this.Neighbor(1); }
        }

        /// <summary>左隣のサムネイル</summary>
        public CategoryThumbnailNode PrevNode
        {
            get { return this.Neighbor(-1); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 並び順で隣にあるサムネイルを返します。
        /// </summary>
        private CategoryThumbnailNode Neighbor(int step)
        {
            CategoryThumbnailContainer container = this.Parent as CategoryThumbnailContainer;
            if (container == null)
            {
                return null;
            }
            System.Collections.Generic.List<CategoryThumbnailNode> nodes = container.NodeList;
            int index = nodes.IndexOf(this) + step;
            return (0 <= index && index < nodes.Count) ? nodes[index] : null;
        }

        /// <summary>
        /// 名前（会社名、マイリスト名）の編集を始めます。
        /// </summary>
        public void BeginEdit()
        {
            bool editable = this.CategoryKind == CategoryKind.CompanyName
                || (this.CategoryKind == CategoryKind.MyList && this.categoryData != null && !this.categoryData.IsDummy);
            if (!editable)
            {
                return;
            }
            this.beforeText = this.textBox.Text;
            this.textBox.Visible = true;
            this.displayNameLabel.Visible = false;
            this.textBox.Select();
            this.textBox.SelectAll();
        }

        /// <summary>
        /// 名前の編集を終えます。
        /// </summary>
        public void EndEdit()
        {
            if (!this.textBox.Visible)
            {
                return;
            }
            this.displayNameLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// 名前の編集を取り消します。
        /// </summary>
        public void CancelEdit()
        {
            this.textBox.Text = this.beforeText;
            this.displayNameLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// 子コントロールの Paint イベントを発生させます。
        /// </summary>
        internal void DoInvokePaint(Control c, PaintEventArgs e)
        {
            this.InvokePaint(c, e);
        }

        /// <summary>
        /// F2 で編集、Enter で確定、Esc で取消、Delete で削除します。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100)
            {
                switch (keyData)
                {
                    case Keys.F2:
                        this.BeginEdit();
                        return true;
                    case Keys.Enter:
                        this.EndEdit();
                        return true;
                    case Keys.Escape:
                        if (this.IsEditing)
                        {
                            this.CancelEdit();
                            return true;
                        }
                        break;
                    case Keys.Delete:
                        if (!this.IsEditing && this.DeleteNode != null)
                        {
                            this.DeleteNode(this, new EventArgs());
                            return true;
                        }
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                foreach (BaseEventHandler handler in this.eventHandlerList)
                {
                    handler.Dispose();
                }
                this.ThumbnailImage = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
