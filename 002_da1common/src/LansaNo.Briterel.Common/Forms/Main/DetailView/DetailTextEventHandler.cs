/*
 * Paints ruled lines behind the detail text tab pages and makes clicks on the tab panels and the
 * listed detail pages give focus to the clicked control. Lines are drawn every 20 px across the
 * tab panel's width, offset by the Y position of the first visible SScrollPanel's Document so they
 * follow the shown content. The first line is shifted down 20 px while the tab panel holds another
 * visible child besides the page panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView {
    public class DetailTextEventHandler : BaseDetailEventHandler {
        /// <summary>
        /// Both panels are cached from the main form in the constructor and read again on every
        /// paint.
        /// </summary>
        private SPanel detailTextTabPanel = null;
        private Panel detailTextTabPagePanel = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        public DetailTextEventHandler(MainForm mainForm) : base(mainForm) {
            detailTextTabPanel = mainForm.detailTextTabPanel;
            detailTextTabPagePanel = mainForm.detailTextTabPagePanel;

            // 描画
            detailTextTabPanel.Paint += new PaintEventHandler(detailPanel_Paint);
            detailTextTabPagePanel.Paint += new PaintEventHandler(detailTextTabPagePanel_Paint);

            // マウスイベント
            detailTextTabPanel.Click += new EventHandler(tabPagePanel_Click);
            // Every listed surface shares the one handler, which only focuses the clicked control
            // and logs any failure.
            detailTextTabPagePanel.Click += new EventHandler(tabPagePanel_Click);
            mainForm.tabPage1Catseye2Detail.Click += new EventHandler(tabPagePanel_Click);
            mainForm.tabPage2Catseye2Detail.Click += new EventHandler(tabPagePanel_Click);
            mainForm.tabPage3Catseye2Detail.Click += new EventHandler(tabPagePanel_Click);
            mainForm.tabPage4Catseye2Detail.Click += new EventHandler(tabPagePanel_Click);
            mainForm.tabPage1CoyoteDetail.Click += new EventHandler(tabPagePanel_Click);
        }

        /// <summary>
        /// マウスイベントハンドラ
        /// </summary>
        private void tabPagePanel_Click(object sender, EventArgs e) {
            try {
                ((Control)sender).Focus();
            } catch (Exception ex) {
                Util.Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 詳細画面本体パネル描画処理
        /// </summary>
        private void detailTextTabPagePanel_Paint(object sender, PaintEventArgs e) {
            try {
                // 詳細領域を表示しているScrollableControlを探し出す
                SScrollPanel alwaysVisibleControl = null;
                foreach (Control control in detailTextTabPagePanel.Controls) {
                    if (control is SScrollPanel && control.Visible) {
                        alwaysVisibleControl = control as SScrollPanel;
                        break;
                    }
                }

                // 初期位置計算(20dotと左端＋パネルの座標)
                int startLeft = detailTextTabPanel.ClientRectangle.X + 0;
                int startTop = detailTextTabPanel.ClientRectangle.Y + 20;
                if (alwaysVisibleControl != null && alwaysVisibleControl.Document != null) {
                    startTop += alwaysVisibleControl.Document.Location.Y;
                }

                // 終了位置計算(右端＋パネルサイズ)
                int endRight = detailTextTabPanel.ClientRectangle.X + detailTextTabPanel.ClientRectangle.Width + 0;
                int endBottom = detailTextTabPanel.ClientRectangle.Y + detailTextTabPanel.ClientRectangle.Height + 0;

                // すでに表示しているタブの切り替えで開かれる詳細タブコントロールが完全表示される場合は、
                // 上部の20dotの線を描画させないようにする
                bool topFlag = false;
                // Any visible child of the tab panel other than the page panel keeps the 20 px
                // start offset; with none, the lines start 20 px higher.
                foreach (Control control in detailTextTabPanel.Controls) {
                    if (!Object.ReferenceEquals(control, detailTextTabPagePanel) && control.Visible) {
                        topFlag = true;
                        break;
                    }
                }
                if (!topFlag) {
                    startTop -= 20;
                }

                // 描画
                using (Pen framePenTop = new Pen(Color.FromArgb(155, 155, 155), 1)) {
                    using (Pen framePenBottom = new Pen(Color.FromArgb(232, 232, 232), 1)) {
                        // Each 20 px row draws a dark line and a light line just under it:
                        // starting at 20 with an end of 100, rows 20/21, 40/41, 60/61 and 80/81
                        // are drawn.
                        for (int top = startTop; top < endBottom; top += 20) {
                            e.Graphics.DrawLine(framePenTop, startLeft, top, endRight, top);       // 上
                            e.Graphics.DrawLine(framePenBottom, startLeft, top + 1, endRight, top + 1); // 下
                        }
                    }
                }
            } catch (Exception ex) {
                Util.Logger.Error("例外発生", ex);
            }
        }
    }
}
