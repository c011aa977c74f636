using System;
using System.ComponentModel;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main.MenuBar;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    /// <summary>
    /// サイドバーにある、ストック／デバイスの中のボックスのノードです。
    /// </summary>
    [DefaultEvent("SelectedChanged")]
    public partial class SideBarBoxNode : SideBarBaseNode
    {
        #region フィールド

        /// <summary>メイン画面</summary>
        private MainForm mainForm;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ボックスのデータを使って、初期化します。
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        /// <param name="boxData">ボックスのデータ</param>
        public SideBarBoxNode(MainForm mainForm, Catseye2BoxData boxData)
            : base(mainForm, boxData)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;

            this.textBox.Text = boxData.Name;
            this.textLabel.Text = boxData.Name;

            this.eventHandlerList.Add(new SideBarBaseNodeEventHandler(mainForm, this));
            this.eventHandlerList.Add(new FileMenuEventHandler(mainForm, this));
            this.eventHandlerList.Add(new EditMenuEventHandler(mainForm, this));

            this.textBox.LostFocus += new EventHandler(this.textBox_LostFocus);
            this.DeleteNode += new EventHandler(this.deleteBoxToolStripMenuItem_Click);
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            this.editBoxNameToolStripMenuItem.Click += new EventHandler(this.editBoxNameToolStripMenuItem_Click);
            this.deleteBoxToolStripMenuItem.Click += new EventHandler(this.deleteBoxToolStripMenuItem_Click);
            this.showBoxPropertyToolStripMenuItem.Click += new EventHandler(this.showBoxPropertyToolStripMenuItem_Click);

            SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 結び付けられているボックスのデータを取得または設定します
        /// </summary>
        public new Catseye2BoxData BindData
        {
            get { return base.BindData as Catseye2BoxData; }
            set { base.BindData = value; }
        }

        /// <summary>
        /// パソコン取り込み待ちの連続撮影画像があるか
        /// </summary>
        public bool HasPcContiPictData { get; set; }

        #endregion

        #region 名前の編集

        /// <summary>
        /// 編集モードを開始します。
        /// </summary>
        public override void BeginEdit()
        {
            if (this.Authenticated)
            {
                this.beforeText = this.textBox.Text;
                this.textBox.Visible = true;
                this.textLabel.Visible = false;
                this.textBox.Select();
            }
        }

        /// <summary>
        /// 編集モードを終了します。
        /// </summary>
        public override void EndEdit()
        {
            this.textLabel.Text = this.textBox.Text;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// 編集モードを取り消します。
        /// </summary>
        public override void CancelEdit()
        {
            this.textBox.Text = this.beforeText;
            this.textLabel.Text = this.beforeText;
            this.textLabel.Visible = true;
            this.textBox.Visible = false;
            this.Focus();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 親（ストック／デバイス）のデータベースを開きます。
        /// </summary>
        private NameCardDatabaseModel OpenParentDatabase()
        {
            if (this.ParentNode.DataKind == DataKind.Stock)
            {
                return NameCardDatabaseModel.Initialize(this.ParentNode.BindData as StockManagementData);
            }
            return NameCardDatabaseModel.Initialize(this.ParentNode.BindData as DeviceManagementData);
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                this.mainForm.sideBarScrollPanel.Focus();
                this.Selected = true;

                bool loaded = this.mainForm.CurrentNameCardDatabaseModel != null && !this.mainForm.CurrentNameCardDatabaseModel.IsLoading;
                bool enabled = this.Authenticated && loaded;
                IDataObject dataObject = Clipboard.GetDataObject();
                bool canPaste = dataObject != null && (dataObject.GetDataPresent(typeof(Catseye2BoxData))
                    || dataObject.GetDataPresent(typeof(System.Collections.Generic.List<NameCardData>)));

                this.editBoxNameToolStripMenuItem.Enabled = enabled;
                this.copyToolStripMenuItem.Enabled = enabled;
                this.pasteToolStripMenuItem.Enabled = enabled && canPaste;
                this.deleteBoxToolStripMenuItem.Enabled = enabled;
                this.importPcContiPictDataToolStripMenuItem.Enabled = enabled && this.HasPcContiPictData;
                this.showBoxPropertyToolStripMenuItem.Enabled = enabled;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void editBoxNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginEdit();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// ボックス名の入力を終えたら名前を変更します。
        /// </summary>
        private void textBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                string name = this.textBox.Text;
                if (string.IsNullOrEmpty(name) || name == this.BindData.Name)
                {
                    this.CancelEdit();
                    return;
                }
                using (NameCardDatabaseModel model = this.OpenParentDatabase())
                {
                    model.BoxId = this.BindData.BoxId;
                    BoxController controller = new BoxController(this.mainForm);
                    if (controller.EditBoxName(this.BindData, model, name) != ProcessResult.Success)
                    {
                        this.CancelEdit();
                        return;
                    }
                }
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void deleteBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Authenticated)
                {
                    return;
                }
                using (NameCardDatabaseModel model = this.OpenParentDatabase())
                {
                    BoxController controller = new BoxController(this.mainForm);
                    if (controller.DeleteBox(this.BindData, model, true) != ProcessResult.Success)
                    {
                        return;
                    }
                }
                this.mainForm.CurrentNameCardDatabaseModel = null;
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        private void showBoxPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BoxController controller = new BoxController(this.mainForm);
                if (controller.ShowBoxProperty(this.ParentNode.BindData, this.BindData.BoxId) == ProcessResult.Success)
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
    }
}
