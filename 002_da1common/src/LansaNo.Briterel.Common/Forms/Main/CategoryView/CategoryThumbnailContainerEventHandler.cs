using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリのサムネイルを並べるコンテナのイベント処理を行うクラスです。
    /// カテゴリが設定されるとサムネイルを作り直し、左から順に並べます。
    /// </summary>
    public class CategoryThumbnailContainerEventHandler : BaseEventHandler
    {
        #region フィールド

        /// <summary>対象のコンテナ</summary>
        private CategoryThumbnailContainer container;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンテナのイベントを登録します。
        /// </summary>
        /// <param name="container">サムネイルのコンテナ</param>
        public CategoryThumbnailContainerEventHandler(CategoryThumbnailContainer container)
            : base(MainForm.Instance)
        {
            this.container = container;
            this.container.SchemeChanged += new EventHandler(this.container_SchemeChanged);
            this.container.SizeChanged += new EventHandler(this.container_SizeChanged);
        }

        #endregion

        #region イベント

        /// <summary>
        /// カテゴリが変わったら、サムネイルを作り直します（Controls の末尾が先頭のカテゴリ）。
        /// </summary>
        private void container_SchemeChanged(object sender, EventArgs e)
        {
            try
            {
                this.container.SuspendLayout();
                List<Control> oldNodes = new List<Control>();
                foreach (Control control in this.container.Controls)
                {
                    oldNodes.Add(control);
                }
                this.container.Controls.Clear();
                foreach (Control control in oldNodes)
                {
                    control.Dispose();
                }

                List<CategoryData> categoryList = this.container.CategoryList;
                for (int i = categoryList.Count - 1; i >= 0; i--)
                {
                    CategoryThumbnailNode node = new CategoryThumbnailNode(this.mainForm, this.container.CategoryKind, categoryList[i]);
                    node.Height = this.container.Height;
                    node.SizeChanged += new EventHandler(this.node_SizeChanged);
                    this.container.Controls.Add(node);
                }
                this.container.ResumeLayout(false);
                this.Relocate();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 高さが変わったら、サムネイルの高さを合わせて並べ直します。
        /// </summary>
        private void container_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (Control control in this.container.Controls)
                {
                    if (control.Height != this.container.Height)
                    {
                        control.Height = this.container.Height;
                    }
                }
                this.Relocate();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// サムネイルの幅が変わったら並べ直します。
        /// </summary>
        private void node_SizeChanged(object sender, EventArgs e)
        {
            this.Relocate();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// サムネイルを左から並べ、コンテナの幅をその合計にします。
        /// </summary>
        private void Relocate()
        {
            int x = 0;
            for (int i = this.container.Controls.Count - 1; i >= 0; i--)
            {
                CategoryThumbnailNode node = this.container.Controls[i] as CategoryThumbnailNode;
                if (node == null || !node.Visible)
                {
                    continue;
                }
                node.VirtualLocation = new Point(x, 0);
                if (node.Location != node.VirtualLocation)
                {
                    node.Location = node.VirtualLocation;
                }
                x += node.Width;
            }
            this.container.VirtualSize = new Size(x, this.container.Height);
            if (this.container.Width != x)
            {
                this.container.Width = x;
            }
        }

        #endregion
    }
}
