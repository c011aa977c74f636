using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    /// <summary>
    /// サイドバーの各ノードに共通のイベント処理（描画、マウス、選択、名刺のドロップ、名前の編集）を行うクラスです。
    /// </summary>
    public class SideBarBaseNodeEventHandler : BaseEventHandler
    {
        #region フィールド

        /// <summary>選択中のノードの背景色</summary>
        private static readonly Color selectedColor = Color.FromArgb(0x1e, 0x6e, 0xc8);
        /// <summary>選択中（フォーカスなし）のノードの背景色</summary>
        private static readonly Color selectedInactiveColor = Color.FromArgb(0x50, 0x50, 0x50);
        /// <summary>マウスが乗ったノード、ドロップ先のノードの背景色</summary>
        private static readonly Color focusedColor = Color.FromArgb(0x3c, 0x3c, 0x3c);

        /// <summary>対象のノード</summary>
        private SideBarBaseNode baseNode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ノードのイベントを登録します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="node">対象のノード</param>
        public SideBarBaseNodeEventHandler(MainForm mainForm, SideBarBaseNode node)
            : base(mainForm)
        {
            this.baseNode = node;

            node.Paint += new PaintEventHandler(this.node_Paint);
            node.GotFocus += new EventHandler(this.node_Invalidate);
            node.LostFocus += new EventHandler(this.node_Invalidate);
            node.DragOver += new DragEventHandler(this.node_DragOver);
            node.DragLeave += new EventHandler(this.node_DragLeave);
            node.DragDrop += new DragEventHandler(this.node_DragDrop);
            this.AddMouseEvents(node);
            foreach (Control control in node.Controls)
            {
                if (!(control is TextBox))
                {
                    this.AddMouseEvents(control);
                    control.AllowDrop = true;
                    control.DragOver += new DragEventHandler(this.node_DragOver);
                    control.DragLeave += new EventHandler(this.node_DragLeave);
                    control.DragDrop += new DragEventHandler(this.node_DragDrop);
                }
            }
            if (node is SideBarBoxNode)
            {
                node.SelectedChanged += new EventHandler(this.boxNode_SelectedChanged);
            }
        }

        /// <summary>
        /// マウスのイベントを登録します。
        /// </summary>
        private void AddMouseEvents(Control control)
        {
            control.MouseEnter += new EventHandler(this.node_MouseEnter);
            control.MouseLeave += new EventHandler(this.node_MouseLeave);
            control.MouseDown += new MouseEventHandler(this.node_MouseDown);
            control.MouseUp += new MouseEventHandler(this.node_MouseUp);
            control.DoubleClick += new EventHandler(this.node_DoubleClick);
        }

        #endregion

        #region 描画

        /// <summary>
        /// ノードの背景（選択、マウスオーバー、ドロップ先）を描きます。
        /// </summary>
        private void node_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                SideBarBaseNode node = this.baseNode;
                Color? color = null;
                if (node.DraggingDestinationFeedback == DraggingDestinationFeedback.ImportToSelf)
                {
                    color = focusedColor;
                }
                else if (node.Selected)
                {
                    color = (node.ContainsFocus || this.mainForm.sideBarScrollPanel.ContainsFocus) ? selectedColor : selectedInactiveColor;
                }
                else if (node.MouseOverFlag && Control.MouseButtons == MouseButtons.None)
                {
                    color = focusedColor;
                }
                if (color.HasValue)
                {
                    using (SolidBrush brush = new SolidBrush(color.Value))
                    {
                        e.Graphics.FillRectangle(brush, node.ClientRectangle);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// ノードを再描画します。
        /// </summary>
        protected void node_Invalidate(object sender, EventArgs e)
        {
            this.baseNode.Invalidate();
        }

        #endregion

        #region マウス

        private void node_MouseEnter(object sender, EventArgs e)
        {
            this.baseNode.MouseOverFlag = true;
        }

        private void node_MouseLeave(object sender, EventArgs e)
        {
            this.baseNode.MouseOverFlag = false;
        }

        /// <summary>
        /// クリックしたノードを選択します（右クリックでも選択します）。
        /// </summary>
        private void node_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                SideBarBaseNode node = this.baseNode;
                if (sender is TextBox || !node.Selectable)
                {
                    return;
                }
                node.Clicked = true;
                node.Selected = true;
                node.Focus();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void node_MouseUp(object sender, MouseEventArgs e)
        {
            this.baseNode.Clicked = false;
            this.baseNode.Invalidate();
        }

        /// <summary>
        /// ダブルクリックで名前の編集を始めます。
        /// </summary>
        private void node_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.baseNode.Selectable && this.baseNode.Authenticated)
                {
                    this.baseNode.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion

        #region 名前の編集

        /// <summary>
        /// 名前の入力中、表示用のラベルにも同じ文字を出します。
        /// </summary>
        protected void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox == null)
                {
                    return;
                }
                foreach (Control control in this.baseNode.Controls)
                {
                    if (control is Label)
                    {
                        control.Text = textBox.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        #endregion

        #region ボックスの選択

        /// <summary>
        /// ボックスを選択したら、親のストック／デバイスのデータベースをそのボックスで開きます。
        /// </summary>
        private void boxNode_SelectedChanged(object sender, EventArgs e)
        {
            try
            {
                SideBarBaseNode node = this.baseNode;
                if (!node.Selected || node.ParentNode == null)
                {
                    return;
                }
                NameCardDatabaseModel model = node.ParentNode.DataKind == DataKind.Stock
                    ? NameCardDatabaseModel.Initialize(node.ParentNode.BindData as StockManagementData)
                    : NameCardDatabaseModel.Initialize(node.ParentNode.BindData as DeviceManagementData);
                model.BoxId = ((Catseye2BoxData)node.BindData).BoxId;
                this.mainForm.CurrentNameCardDatabaseModel = model;
                this.mainForm.settingsImageButton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion

        #region MQ10 の振り分け（ストック・デバイスのメニュー）

        /// <summary>
        /// すべての名刺を自動振り分けします。
        /// </summary>
        protected void autoGroupClassifyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AutoGroupClassify(false);
        }

        /// <summary>
        /// 未分類の名刺だけを自動振り分けします。
        /// </summary>
        protected void autoGroupClassifyUnclassifiedOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AutoGroupClassify(true);
        }

        /// <summary>
        /// 表示中の名刺データベースの名刺を振り分け済みにします。
        /// </summary>
        protected void markGroupClassifiedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CoyoteNameCardDatabaseModel model = this.mainForm.CurrentNameCardDatabaseModel as CoyoteNameCardDatabaseModel;
                if (model != null && new NameCardController(this.mainForm).MarkGroupClassified(model) == ProcessResult.Success)
                {
                    this.mainForm.ReloadSideBar();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// 表示中の名刺データベースの名刺（未分類のものだけ、または全て）を自動振り分けします。
        /// </summary>
        private void AutoGroupClassify(bool unclassifiedOnly)
        {
            try
            {
                NameCardDatabaseModel model = this.mainForm.CurrentNameCardDatabaseModel;
                if (model == null)
                {
                    return;
                }
                List<NameCardData> list = model.GetNameCardList().FindAll(d => !unclassifiedOnly || !d.IsCoyoteGroupClassified);
                if (new NameCardController(this.mainForm).AutoGroupClassify(model, list) == ProcessResult.Success)
                {
                    this.mainForm.ReloadSideBar();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion

        #region 名刺のドロップ

        /// <summary>
        /// 名刺を取り込めるノードかどうかを返します。
        /// </summary>
        private bool CanDrop(DragEventArgs e)
        {
            SideBarBaseNode node = this.baseNode;
            if (!node.Authenticated || !e.Data.GetDataPresent(typeof(List<NameCardData>)))
            {
                return false;
            }
            if (node.DataKind == DataKind.Box)
            {
                return true;
            }
            if (node.DataKind == DataKind.Stock)
            {
                return node.DeviceId != DeviceIds.Catseye2 && node.DeviceId != DeviceIds.Catseye3;
            }
            if (node.DataKind == DataKind.Device)
            {
                return node.DeviceId != DeviceIds.Caracal && node.DeviceId != DeviceIds.Catseye2 && node.DeviceId != DeviceIds.Catseye3;
            }
            return false;
        }

        private void node_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.CanDrop(e))
                {
                    e.Effect = DragDropEffects.Copy;
                    this.baseNode.DraggingDestinationFeedback = DraggingDestinationFeedback.ImportToSelf;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void node_DragLeave(object sender, EventArgs e)
        {
            this.baseNode.DraggingDestinationFeedback = DraggingDestinationFeedback.None;
        }

        /// <summary>
        /// ドロップされた名刺（表示中のデータベースの名刺）をこのノードのデータベースへ取り込みます。
        /// </summary>
        private void node_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                SideBarBaseNode node = this.baseNode;
                node.DraggingDestinationFeedback = DraggingDestinationFeedback.None;
                NameCardDatabaseModel srcModel = this.mainForm.CurrentNameCardDatabaseModel;
                if (!this.CanDrop(e) || srcModel == null)
                {
                    return;
                }
                List<NameCardData> nameCardList = e.Data.GetData(typeof(List<NameCardData>)) as List<NameCardData>;

                SideBarBaseNode parent = node.DataKind == DataKind.Box ? node.ParentNode : node;
                NameCardDatabaseModel dstModel = parent.DataKind == DataKind.Stock
                    ? NameCardDatabaseModel.Initialize(parent.BindData as StockManagementData)
                    : NameCardDatabaseModel.Initialize(parent.BindData as DeviceManagementData);
                try
                {
                    if (node.DataKind == DataKind.Box)
                    {
                        dstModel.BoxId = ((Catseye2BoxData)node.BindData).BoxId;
                    }
                    if (dstModel.UniqueId == srcModel.UniqueId && dstModel.BoxId == srcModel.BoxId)
                    {
                        return;
                    }
                    ImportController importController = new ImportController(this.mainForm);
                    importController.ImportNameCardList(dstModel, srcModel, nameCardList, new List<GroupMasterData>(), new List<GroupMasterData>());
                }
                finally
                {
                    dstModel.Dispose();
                }
                this.mainForm.ReloadContents();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion
    }
}
