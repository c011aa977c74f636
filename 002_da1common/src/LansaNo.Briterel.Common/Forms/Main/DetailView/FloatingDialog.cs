/*
 * Moves the main window's detail panel into this resizable dialog and returns it when the dialog
 * closes. Setting DetailPanel records the panel's current parent, detaches it and adds it to this
 * dialog's filling panel. On closing, the panel is added back to that parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    public partial class FloatingDialog : BaseDialog
    {
        private Control detailPanelParent;
        private Panel mainWindowDetailPanel;

        /// <summary>
        /// メインウィンドウの詳細表示パネル
        /// </summary>
        public Panel DetailPanel
        {
            set
            {
                //親の保持と貼り付け
                this.detailPanelParent = value.Parent;
                // Kept so closing can find the panel after its Parent has changed to this dialog.
                this.mainWindowDetailPanel = value;
                if (detailPanelParent != null)
                {
                    //メインウィンドウからの削除
                    detailPanelParent.Controls.Remove(value);
                }
                //新しいコントロールの親を設定
                this.detailPanel.Controls.Add(value);
            }
        }

        public Color TopPanelColor
        {
            set { this.topPanel.BackColor = value; }
        }

        public FloatingDialog()
        {
            InitializeComponent();
        }

        private void FloatingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips the return when DetailPanel was never set or the panel had no parent.
            if (detailPanelParent != null && mainWindowDetailPanel != null)
            {
                //詳細表示パネルの末尾にもどす
                this.detailPanel.Controls.Remove(mainWindowDetailPanel);
                detailPanelParent.Controls.Add(mainWindowDetailPanel);
                // Raises the re-added panel above its siblings in the parent's z-order.
                mainWindowDetailPanel.BringToFront();
            }
        }
    }
}
