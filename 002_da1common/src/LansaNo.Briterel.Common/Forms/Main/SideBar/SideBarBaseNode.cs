/*
 * Base control for sidebar tree entries. Each node wraps a bound data object whose runtime type
 * decides DataKind and DeviceId, holds parent and child links, and paints itself with double
 * buffering. Keyboard input in ProcessCmdKey drives editing with F2, Return and Escape, moves
 * selection among sibling nodes with Up and Down, and raises DeleteNode. Selection is exclusive
 * within a parent: selecting one node deselects every sibling node and raises SelectedChanged. The
 * editing hooks are empty virtuals, and handlers added to eventHandlerList are disposed together
 * with the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Model;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    public class SideBarBaseNode : UserControl
    {
        /// <summary>
        /// Drop-target hint for this node; change it through the property so the node repaints.
        /// </summary>
        DraggingDestinationFeedback draggingDestinationFeedback;
        /// <summary>
        /// Event handlers tied to this node; created only by the two-argument constructor and
        /// disposed in Dispose.
        /// </summary>
        protected List<BaseEventHandler> eventHandlerList;
        private object bindData;
        private bool authenticated;
        protected string beforeText;
        private SideBarBaseNode parentNode;
        /// <summary>
        /// Starts empty rather than null, so children can be added right after construction.
        /// </summary>
        private List<SideBarBaseNode> childNodeList = new List<SideBarBaseNode>();
        private bool mouseOverFlag;
        protected bool clicked;

        /// <summary>
        /// Leaves bindData null, so DeviceId and DataKind report Unknown until BindData is set.
        /// </summary>
        public SideBarBaseNode()
        {
            this.InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the control
            // paint itself into a buffer; ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // ちらつき防止
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Stores bindData, whose runtime type decides DataKind and DeviceId.
        /// </summary>
        public SideBarBaseNode(MainForm mainForm, object bindData)
        {
            this.InitializeComponent();
            
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // ちらつき防止
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.Selectable, true);

            eventHandlerList = new List<BaseEventHandler>();

            this.bindData = bindData;
        }

        public DraggingDestinationFeedback DraggingDestinationFeedback
        {
            get
            {
                return draggingDestinationFeedback;
            }

            set
            {
                // Repaints only when the value really changes, so repeated assignments of the same
                // value do not invalidate.
                if (draggingDestinationFeedback != value) {
                    draggingDestinationFeedback = value;
                    this.Invalidate();
                }
            }
        }

        public virtual object BindData
        {
            get
            {
                return bindData;
            }
            set
            {
                bindData = value;
            }
        }

        /// <summary>
        /// Besides gating F2 editing in ProcessCmdKey, setting this toggles Enabled on child
        /// labels.
        /// </summary>
        public virtual bool Authenticated
        {
            get
            {
                return this.authenticated;
            }

            set
            {
                this.authenticated = value;
                
                foreach (Control control in this.Controls) {
                    if (control is Label) {
                        // NOTE:ラベルにしか対応していない、名前編集中対策
                        control.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// When overridden to return false, the Selected setter ignores every assignment.
        /// </summary>
        public virtual bool Selectable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 編集中であるかを取得する
        /// </summary>
        protected bool IsEditing
        {
            get
            {
                // フォーカスを持つTextBoxがあれば編集中とみなす
                foreach (Control control in this.Controls) {
                    if (control is TextBox && control.Focused) {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Stock、ライブラリ等のDeviceIdを取得する
        /// </summary>
        public DeviceIds DeviceId
        {
            get
            {
                if (this.BindData == null)
                    return DeviceIds.Unknown;

                // The bound object's DeviceId number is cast to the enum without a range check.
                if (this.BindData is StockManagementData)
                    return (DeviceIds)((StockManagementData)this.BindData).DeviceId;
                
                if (this.BindData is DeviceManagementData)
                    return (DeviceIds)((DeviceManagementData)this.BindData).DeviceId;

                // A box node takes its parent's id, recursing upward; a box with no parent reports
                // Unknown.
                if (this.BindData is Catseye2BoxData && this.ParentNode != null)
                    return this.ParentNode.DeviceId;
                
                return DeviceIds.Unknown;
            }
        }

        public DataKind DataKind
        {
            get
            {
                if (this.BindData == null)
                    return DataKind.Unknown;

                // Types are tested in this order and the first match wins.
                if (this.BindData is LibraryManagementData)
                    return DataKind.Library;

                if (this.BindData is StockManagementData)
                    return DataKind.Stock;

                if (this.BindData is DeviceManagementData)
                    return DataKind.Device;

                if (this.BindData is Catseye2BoxData)
                    return DataKind.Box;

                return DataKind.Unknown;
            }
        }

        /// <summary>
        /// Hides Control.ContainsFocus for code in this class; it also counts focus held by the
        /// parent and checks only direct children.
        /// </summary>
        protected bool ContainsFocus
        {
            get
            {
                // 親にフォーカスが有る場合
                if (this.Parent != null && this.Parent.Focused) {
                    return true;
                }

                // ユーザーコントロールにフォーカスが有る場合
                if (this.Focused) {
                    return true;
                }

                // コントロールにフォーカスが有る場合
                foreach (Control control in this.Controls) {
                    if (control.Focused) {
                        return true;
                    }
                }
                return false;
            }
        }

        public SideBarBaseNode ParentNode
        {
            get
            {
                return parentNode;
            }
            set
            {
                parentNode = value;
            }
        }
        public List<SideBarBaseNode> ChildNodeList
        {
            get
            {
                return this.childNodeList;
            }
            set
            {
                // The setter replaces the whole list rather than copying entries into the existing
                // one.
                this.childNodeList = value;
            }
        }

        public bool MouseOverFlag
        {
            get
            {
                return mouseOverFlag;
            }

            set
            {
                // Like the drag feedback, repaints only on a real change of the hover state.
                if (mouseOverFlag != value) {
                    mouseOverFlag = value;
                    this.Invalidate();
                }
            }
        }

        public bool Clicked
        {
            // Plain flag with no repaint or event; callers read and reset it themselves.
            get { return this.clicked; }
            set { this.clicked = value; }
        }

        public override string Text
        {
            get
            {
                // Returns the text of the first TextBox child, or an empty string when there is
                // none.
                foreach (Control control in this.Controls) {
                    if (control is TextBox) {
                        return control.Text;
                    }
                }
                return "";
            }

            set
            {
                // セットすると、中の部品全部に文字が設定されるので、変更を無視する 
            }
        }

        /// <summary>
        /// Raised from the Delete or Back key path; subscribers decide what removing the node
        /// means.
        /// </summary>
        public event EventHandler DeleteNode;
        protected virtual void OnDeleteNode(EventArgs e)
        {
            if (DeleteNode != null) {
                DeleteNode(this, e);
            }
        }

        /// <summary>
        /// Empty by default; F2, Return and Escape call these hooks, so derived nodes supply the
        /// behavior.
        /// </summary>
        public virtual void BeginEdit()
        {
            // 編集可能な状態にする
        }

        public virtual void EndEdit()
        {
            // 編集可能な状態を解除する
        }

        public virtual void CancelEdit()
        {
            // 編集可能な状態を解除する
        }

        /// <summary>
        /// フォーカスを持つ状態でキーを押下した場合に参照される
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down messages are handled here; everything else falls through to the base
            // class.
            if (msg.Msg == Native.WM_KEYDOWN) {
                if (keyData == Keys.F2 && this.authenticated) {
                    this.BeginEdit();
                    return true;
                }
                else if (keyData == Keys.Return) {
                    this.EndEdit();
                    return true;
                }
                else if (keyData == Keys.Escape && this.IsEditing) {
                    this.CancelEdit();
                    return true;
                }
                else if (keyData == Keys.Up) {
                    // Moves backward among the parent's children, tab stops only, no nesting and
                    // no wrap, so the first node stays put; the sibling that took focus is then
                    // marked Selected. The key is consumed even when nothing moved.
                    if (this.Parent.SelectNextControl(this, false, true, false, false)) {
                        foreach (Control control in this.Parent.Controls) {
                            if (control.Focused && control is SideBarBaseNode) {
                                ((SideBarBaseNode)control).Selected = true;
                                control.Focus();
                            }
                        }
                    }
                    return true;
                }
                else if (keyData == Keys.Down) {
                    // Same as Up but forward; at the last node nothing moves and the key is still
                    // consumed.
                    if (this.Parent.SelectNextControl(this, true, true, false, false)) {
                        foreach (Control control in this.Parent.Controls) {
                            if (control.Focused && control is SideBarBaseNode) {
                                ((SideBarBaseNode)control).Selected = true;
                                control.Focus();
                            }
                        }
                    }
                    return true;
                }
                // DeleteはBackにしないと前文字消去になってしまう、
                else if ((keyData == Keys.Delete && !this.IsEditing) || (keyData == Keys.Back && !this.IsEditing)) {
                    // Only raises the event; the node itself is not removed here.
                    this.OnDeleteNode(new EventArgs());
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Backing field for Selected; derived nodes may read it directly.
        /// </summary>
        protected bool selected;
        /// <summary>
        /// Backing delegate for SelectedChanged, exposed through the custom add and remove
        /// accessors.
        /// </summary>
        protected event EventHandler selectedChecnged;
        
        public event EventHandler SelectedChanged
        {
            add
            {
                selectedChecnged += value;
            }
            remove
            {
                selectedChecnged -= value;
            }
        }

        protected void OnSelectedChanged(EventArgs e)
        {
            // Refresh repaints at once, before the sibling loop and the subscribers run.
            this.Refresh();

            // 親にあるか確認する必要がある
            if (this.Parent != null && this.selected) {
                // 他の全てを選択解除する。
                // 左のサイドバーをクリックしたあとに、上下キーで選択変更した場合は、重複して選択状態（集中枠色）になるため、解除を行う
                foreach (Control control in this.Parent.Controls) {
                    if (control is SideBarBaseNode) {
                        if (control != this) {
                            ((SideBarBaseNode)control).Selected = false;
                        }
                        else if (!control.Focused) {
                            ((SideBarBaseNode)control).Focus();
                        }
                    }
                }

            }
            // Raised for deselection too; each sibling deselected above raises its own event from
            // its setter.
            if (selectedChecnged != null) {
                selectedChecnged(this, e);
            }
        }

        /// <summary>
        /// 選択状態を取得、設定する。Selectableがfalseの場合は設定を無視する
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                if (Selectable) {
                    // The equal-value check ends the recursion: a sibling that is already
                    // unselected returns here instead of re-entering OnSelectedChanged.
                    if (this.selected == value)
                        return;

                    this.selected = value;
                    OnSelectedChanged(new EventArgs());
                }
            }
        }
        /// <summary>
        /// デフォルトでドラッグ機能利用可能
        /// 利用禁止検証時にオーバーライドする
        /// </summary>
        public virtual bool AllowDrag
        {
            // Dragging is allowed unless a derived node overrides this to forbid it.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Lets code in the assembly call the protected InvokePaint to raise the Paint event of
        /// another control with these arguments.
        /// </summary>
        internal void DoInvokePaint(Control c, PaintEventArgs e)
        {
            this.InvokePaint(c, e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            // Handlers in eventHandlerList are disposed only on explicit disposal, not on a
            // finalizer call.
            if (disposing) {
                foreach (BaseEventHandler eventHandler in eventHandlerList) {
                    eventHandler.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(256, 256);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SideBarBaseNode
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "SideBarBaseNode";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Image list created in InitializeComponent with 256 by 256, 32-bit images, reachable from
        /// the whole assembly.
        /// </summary>
        internal System.Windows.Forms.ImageList imageList;
        private IContainer components;
    }
}
