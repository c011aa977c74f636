/*
 * Handles the main form's detail area, the bottom pane of rightSplitContainer, so it can be
 * collapsed, expanded, or dragged out into a floating window and docked back. Collapse and expand
 * are animated by two 10 ms timers that move SplitterDistance in steps of 25 or 5 pixels until a
 * target is reached; detailHeight holds the splitter position to return to. Dragging the toggle
 * button more than 10 pixels moves detailBasePanel into a FloatingDialog. While that window is
 * dragged near the bottom of the right container, a translucent dummy window fades in as a dock
 * preview and readyToDock is set; ending the drag there closes the floating window, and its Closed
 * handler restores the docked layout. The handler also paints the splitter shading and the detail
 * frame, and steps the zoom track bar in units of 4.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView {
    /// <summary>
    /// Creates one pen and four timers in the constructor, and all of its handlers read or write
    /// shared fields of the main form, so their order of events matters more than any single
    /// handler.
    /// </summary>
    public class DetailPanelEventHandler : BaseDetailEventHandler {
        /// <summary>
        /// Set on MouseDown in the toggle button's coordinates, then cleared on MouseUp and when a
        /// drag opens the floating window; Point.Empty means no press is being tracked.
        /// </summary>
        private Point detailBarMouseDownPoint = Point.Empty; // 詳細表示切替ボタンの押下開始座標

        /// <summary>
        /// Gray pen for the detail frame, created in the constructor and released in Dispose.
        /// </summary>
        private Pen framePen = null;
        /// <summary>
        /// Expand animation: each tick moves the splitter up until it reaches detailHeight.
        /// </summary>
        private Timer showDetailPanelTimer = null;
        /// <summary>
        /// Collapse animation: each tick moves the splitter down until Panel2 is no taller than the
        /// toggle button.
        /// </summary>
        private Timer hideDetailPanelTimer = null;
        /// <summary>
        /// Fades the dock preview in, stopping at opacity 0.5.
        /// </summary>
        private Timer showDummyWindowTimer = null;
        /// <summary>
        /// Fades the dock preview out, then closes it and clears dummyFloatingWindow.
        /// </summary>
        private Timer hideDummyWindowTimer = null;

        /// <summary>
        /// Splitter distance to return to when the detail area is expanded or docked; first set on
        /// Shown, saved by hideDetailPanel before collapsing, and replaced by showFloatingWindow
        /// while floating.
        /// </summary>
        private int detailHeight = 0;
        /// <summary>
        /// Holds the previous detailHeight while the detail area floats, so showFloatingWindow can
        /// restore it when the area was collapsed at drag time; the middle sizing case overwrites
        /// it with a computed height.
        /// </summary>
        private int detailFlowHeight = 0;
        /// <summary>
        /// The floating detail window, non-null only between showFloatingWindow and its Closed
        /// handler.
        /// </summary>
        private FloatingDialog floatingWindow = null;
        /// <summary>
        /// Dock preview window; non-null while it is shown or fading out.
        /// </summary>
        private FloatingDialog dummyFloatingWindow = null;
        /// <summary>
        /// True only while the floating window's last move ended with the left button held over the
        /// bottom 100 px of rightSplitContainer; ResizeEnd then closes the window, and
        /// floatingWindow_Closed reads this flag to choose between the docked and collapsed
        /// layouts.
        /// </summary>
        private bool readyToDock = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        public DetailPanelEventHandler(MainForm mainForm) : base(mainForm) {
            // *************************************************
            // 詳細エリア全体
            // *************************************************
            mainForm.Shown += new EventHandler(mainForm_Shown);
            // The base panel's frame is painted here, and SizeChanged invalidates it so the whole
            // frame is redrawn at the new size.
            mainForm.detailBasePanel.Paint += new PaintEventHandler(detailBasePanel_Paint);
            mainForm.detailBasePanel.SizeChanged += new EventHandler(detailBasePanel_SizeChanged);

            // 詳細表示・非表示切替
            mainForm.detailToggleButton.Click += new EventHandler(detailToggleButton_Click);

            // フローティング詳細表示
            mainForm.detailToggleButton.MouseDown += new MouseEventHandler(detailToggleButton_MouseDown);
            // MouseDown, MouseMove and MouseUp together detect a drag of the toggle button that
            // tears the detail area off.
            mainForm.detailToggleButton.MouseMove += new MouseEventHandler(detailToggleButton_MouseMove);
            mainForm.detailToggleButton.MouseUp += new MouseEventHandler(detailToggleButton_MouseUp);

            // 拡大率バーの最大・最小
            mainForm.detailZoomMin.MouseDown += new MouseEventHandler(detailZoomMin_MouseDown);
            // The zoom end buttons are handled on MouseDown so each press changes the track bar at
            // once.
            mainForm.detailZoomMax.MouseDown += new MouseEventHandler(detailZoomMax_MouseDown);

            // タブ画像のタブ切り替え
            mainForm.detailTextTabPanel.Resize += new EventHandler(detailTabPanel_Resize);
            // All five tab buttons share one handler; which button changed is not used.
            mainForm.detailTabButton1.CheckedChanged += new EventHandler(detailTabButton_CheckedChanged);
            mainForm.detailTabButton2.CheckedChanged += new EventHandler(detailTabButton_CheckedChanged);
            mainForm.detailTabButton3.CheckedChanged += new EventHandler(detailTabButton_CheckedChanged);
            mainForm.detailTabButton4.CheckedChanged += new EventHandler(detailTabButton_CheckedChanged);
            mainForm.detailTabButton5.CheckedChanged += new EventHandler(detailTabButton_CheckedChanged);

            // *************************************************
            // 右側コンポーネント関連
            // *************************************************
            mainForm.rightSplitContainer.Panel2.Resize += new EventHandler(rightSplitContainer_Panel2_Resize);
            // Draws the shaded rows of the splitter between the list and the detail area.
            mainForm.rightSplitContainer.Paint += new PaintEventHandler(rightSplitContainer_Paint);

            // *************************************************
            // 非同期処理
            // *************************************************
            showDetailPanelTimer = new Timer();
            // Timer here is the Windows Forms timer, whose Tick runs on the UI thread, so the
            // handlers change controls directly; at 10 ms a 100 px move in 25 px steps takes about
            // 4 ticks.
            showDetailPanelTimer.Interval = 10;
            showDetailPanelTimer.Tick += new EventHandler(showDetailPanelTimer_Tick);
            hideDetailPanelTimer = new Timer();
            hideDetailPanelTimer.Interval = 10;
            hideDetailPanelTimer.Tick += new EventHandler(hideDetailPanelTimer_Tick);

            showDummyWindowTimer = new Timer();
            showDummyWindowTimer.Interval = 10;
            showDummyWindowTimer.Tick += new EventHandler(showDummyWindowTimer_Tick);
            hideDummyWindowTimer = new Timer();
            hideDummyWindowTimer.Interval = 10;
            hideDummyWindowTimer.Tick += new EventHandler(hideDummyWindowTimer_Tick);

            framePen = new Pen(Color.FromArgb(0xA4, 0xA4, 0xA4));

            dummyFloatingWindow = null;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public override void Dispose() {
            // Only the pen is released here; the timers are left as they are.
            base.Dispose();
            if (framePen != null) {
                framePen.Dispose();
                framePen = null;
            }
        }

        /// <summary>
        /// 右側コンポーネントの描画処理：スプリッター部分
        /// </summary>
        /// <param name="sender">右側のSplitContainer</param>
        /// <param name="e">描画イベント</param>
        private void rightSplitContainer_Paint(object sender, PaintEventArgs e) {
            // Paint failures are only logged, with no popup, since painting repeats.
            try {
                SplitContainer splitContainer = sender as SplitContainer;

                // Each line spans the container's full width, starting at the splitter's top row.
                int left = 0;
                int right = splitContainer.Width;
                int pos = splitContainer.SplitterDistance;

                // 描画する
                using (Pen pen1 = new Pen(Color.FromArgb(105, 105, 105), 1.0f)) {
                    using (Pen pen2 = new Pen(Color.FromArgb(83, 83, 83), 1.0f)) {
                        using (Pen pen3 = new Pen(Color.FromArgb(67, 67, 67), 1.0f)) {
                            using (Pen pen4 = new Pen(Color.FromArgb(50, 50, 50), 1.0f)) {
                                using (Pen pen5 = new Pen(Color.FromArgb(33, 33, 33), 1.0f)) {
                                    // 先頭
                                    e.Graphics.DrawLine(pen1, left, pos, right, pos);
                                    pos++;

                                    e.Graphics.DrawLine(pen2, left, pos, right, pos);
                                    pos++;

                                    // パネル下端
                                    e.Graphics.DrawLine(pen3, left, pos, right, pos);
                                    pos++;

                                    // 詳細表示バー上辺
                                    e.Graphics.DrawLine(pen4, left, pos, right, pos);
                                    pos++;

                                    // 詳細表示バー下辺
                                    e.Graphics.DrawLine(pen5, left, pos, right, pos);
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 右側コンポーネントサイズ変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void rightSplitContainer_Panel2_Resize(object sender, EventArgs e) {
            // Panel2 at or below its minimum height means the detail area is collapsed, so the
            // toggle shows the open images; any taller height shows the close images.
            try {
                // 下端表示/非表示ボタンの画像調整
                if (mainForm.rightSplitContainer.Panel2.Height <= mainForm.rightSplitContainer.Panel2MinSize) {
                    mainForm.detailToggleButton.DisabledImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_open_normal;
                    mainForm.detailToggleButton.NormalImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_open_normal;
                    mainForm.detailToggleButton.MouseOverImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_open_focused;
                    mainForm.detailToggleButton.MouseDownImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_open_pressed;
                } else {
                    mainForm.detailToggleButton.DisabledImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_normal;
                    mainForm.detailToggleButton.NormalImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_normal;
                    mainForm.detailToggleButton.MouseOverImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_focused;
                    mainForm.detailToggleButton.MouseDownImage = LansaNo.Briterel.Common.Properties.Resources.sw_c_area_3_4_close_pressed;
                }
            } catch (Exception ex) {
                // Errors are shown to the user with the main form as owner.
                Forms.Common.MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 詳細画面ボタン選択時イベント
        /// </summary>
        private void detailTabButton_CheckedChanged(object sender, EventArgs e) {
            try {
                // With no current model, deviceId stays Unknown and no tab page is shown;
                // otherwise ShowTabPage picks the page from the device id alone.
                DeviceIds deviceId = DeviceIds.Unknown;
                if (mainForm.CurrentNameCardDatabaseModel != null) {
                    deviceId = mainForm.CurrentNameCardDatabaseModel.DeviceId;
                }
                if (deviceId != DeviceIds.Unknown) {
                    mainForm.ShowTabPage(deviceId);
                }
            } catch (Exception ex) {
                Forms.Common.MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 詳細画面サイズ変更時イベント
        /// </summary>
        private void detailTabPanel_Resize(object sender, EventArgs e) {
            try {
                // Layout of the tab panel is left to the main form whenever the text tab panel
                // resizes.
                mainForm.SetDetailTabPanelSize();
            } catch (Exception ex) {
                Forms.Common.MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ダミーウィンドウの不透明度を落とすタイマー
        /// </summary>
        private void hideDummyWindowTimer_Tick(object sender, EventArgs e) {
            // Stops the timer when the preview is already gone, or closes it once opacity reaches
            // 0; from 0.5, steps of 0.04 take about 13 ticks.
            try {
                if (dummyFloatingWindow == null || dummyFloatingWindow.Opacity <= 0) {
                    if (dummyFloatingWindow != null) {
                        dummyFloatingWindow.Close();
                        dummyFloatingWindow = null;
                    }
                    hideDummyWindowTimer.Enabled = false;
                } else {
                    dummyFloatingWindow.Opacity -= 0.04;
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// フローティングウィンドウのリサイズ完了イベントハンドラ
        /// 
        /// フローティングウィンドウで全体画像の枠を動かして終了した場合にウィンドウを閉じる。
        /// </summary>
        private void floatingWindow_ResizeEnd(object sender, EventArgs e) {
            // ResizeEnd is raised when the user finishes moving the window as well as resizing it,
            // so releasing a drag in the dock zone lands here.
            try {
                if (readyToDock) {
                    // Both fade timers are stopped and the preview is closed at once, so no tick
                    // touches it after it is nulled.
                    hideDummyWindowTimer.Enabled = false;
                    showDummyWindowTimer.Enabled = false;
                    if (dummyFloatingWindow != null) {
                        dummyFloatingWindow.Opacity = 0;
                        dummyFloatingWindow.Close();
                        dummyFloatingWindow = null;
                    }

                    // Close raises Closed before it returns, and floatingWindow_Closed must still
                    // see readyToDock as true to pick the docked layout, so the flag is cleared
                    // only afterwards.
                    floatingWindow.Close();
                    readyToDock = false;
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// ダミーウィンドウの不透明度を上げるタイマー
        /// </summary>
        private void showDummyWindowTimer_Tick(object sender, EventArgs e) {
            try {
                // Raises opacity by 0.02 per tick until it reaches 0.5, about 25 ticks, leaving
                // the preview half transparent.
                if (dummyFloatingWindow.Opacity >= 0.5) {
                    showDummyWindowTimer.Enabled = false;
                } else {
                    dummyFloatingWindow.Opacity += 0.02;
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// フローティングウィンドウの移動中の位置指定イベントハンドラ
        /// 
        /// フローティングウィンドウが右端に近づいたら、ウィンドウを閉じてもとに戻すようにする。
        /// </summary>
        private void floatingWindow_LocationChanged(object sender, EventArgs e) {
            try {
                // Cleared on every move and set again only when all the checks below pass.
                readyToDock = false;
                // A move without the left button held does not count as a dock drag, so the
                // preview fades out.
                if (Control.MouseButtons != MouseButtons.Left) {
                    // マウスのボタンが離されていたら無効化
                    showDummyWindowTimer.Enabled = false;
                    hideDummyWindowTimer.Enabled = true;
                    return;
                }

                Point screenPoint = Control.MousePosition;
                // The screen cursor is converted to rightSplitContainer client coordinates for the
                // dock-zone checks.
                Point clientPoint = mainForm.rightSplitContainer.PointToClient(screenPoint);
                // The cursor must be strictly inside the container horizontally.
                if (clientPoint.X <= 0 || clientPoint.X >= mainForm.rightSplitContainer.Width) {
                    // 右側コンポーネントの上にマウスカーソルがない場合は無効化
                    showDummyWindowTimer.Enabled = false;
                    hideDummyWindowTimer.Enabled = true;
                    return;
                } else if (clientPoint.Y <= mainForm.rightSplitContainer.Height - 100 || clientPoint.Y >= mainForm.rightSplitContainer.Height) {
                    // 右側コンポーネント内でもマウスカーソルが下部にない場合は無効化
                    showDummyWindowTimer.Enabled = false;
                    hideDummyWindowTimer.Enabled = true;
                    return;
                }

                // ダミーウィンドウを表示
                if (dummyFloatingWindow == null) {
                    // Preview height is the floating detail panel plus 20 px, anchored to the
                    // container's bottom-left: with a height of 600 and a panel of 180, it spans
                    // client Y 400 to 600.
                    int height = floatingWindow.detailPanel.Height + 20;

                    // レイアウト
                    clientPoint.X = 0;
                    clientPoint.Y = mainForm.rightSplitContainer.Height - height;
                    screenPoint = mainForm.rightSplitContainer.PointToScreen(clientPoint);

                    // プロパティ
                    dummyFloatingWindow = new FloatingDialog();
                    dummyFloatingWindow.FormBorderStyle = FormBorderStyle.None;
                    dummyFloatingWindow.TopPanelColor = Color.FromArgb(0x30, 0x30, 0x30);
                    dummyFloatingWindow.Opacity = 0;
                    dummyFloatingWindow.ShowIcon = false;
                    dummyFloatingWindow.ShowInTaskbar = false;
                    dummyFloatingWindow.ShowIconOnCaptionBar = false;
                    dummyFloatingWindow.CloseBox = false;
                    dummyFloatingWindow.MinimizeBox = false;
                    dummyFloatingWindow.MaximizeBox = false;
                    dummyFloatingWindow.Resizable = false;
                    dummyFloatingWindow.ControlBox = false;
                    dummyFloatingWindow.Text = String.Empty;
                    dummyFloatingWindow.Location = screenPoint;
                    dummyFloatingWindow.Size = new Size(floatingWindow.Width, height);

                    // 表示
                    dummyFloatingWindow.Show(mainForm);

                    // The hide timer is stopped first so the two fades do not fight over opacity.
                    hideDummyWindowTimer.Enabled = false;
                    showDummyWindowTimer.Enabled = true;

                    // Subscribed only after Show; from then on, any activation of the preview,
                    // such as a click on it, closes it.
                    dummyFloatingWindow.Activated += new EventHandler(dummyFloatingWindow_Activated);
                }

                // Reaching here means the cursor is in the dock zone with the button held.
                readyToDock = true;
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// ダミーウィンドウのアクティベートイベントハンドラ
        /// 
        /// ドッキングしたフォームではないのでアクセスできる設計にすると大変なので、
        /// 閉じてしまう。
        /// </summary>
        private void dummyFloatingWindow_Activated(object sender, EventArgs e) {
            ((Form)sender).Close();
        }

        /// <summary>
        /// フローティングウィンドウ閉じた時のイベントハンドラ
        /// </summary>
        private void floatingWindow_Closed(object sender, EventArgs e) {
            try {
                // Cleared first; the window is closed and must not be used again.
                floatingWindow = null;
                // Docked: the panel goes back to 200 px and the splitter to the detailHeight
                // recorded when the window floated. Otherwise the area is restored collapsed, with
                // the splitter at container height minus Panel2MinSize.
                if (readyToDock) {
                    mainForm.detailPanel.Height = 200;
                    mainForm.detailToggleButton.Enabled = true;
                    mainForm.rightSplitContainer.SplitterDistance = detailHeight;
                } else {
                    // Collapsed height is just the toggle button plus the splitter width.
                    mainForm.detailPanel.Height = (mainForm.detailToggleButton.Height + mainForm.rightSplitContainer.SplitterWidth);
                    mainForm.detailToggleButton.Enabled = true;
                    mainForm.rightSplitContainer.SplitterDistance = mainForm.rightSplitContainer.Height - mainForm.rightSplitContainer.Panel2MinSize;
                }
                // Undoes the hide done in showFloatingWindow.
                mainForm.detailPanel.Visible = true;
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// メインフォーム表示イベントハンドラ
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e) {
            // The first expand target leaves 300 px below the splitter: with a container height of
            // 800, it is 500.
            detailHeight = mainForm.rightSplitContainer.Height - 300;
        }

        /// <summary>
        /// 詳細画面サイズ変更通知時イベント
        /// </summary>
        private void detailBasePanel_SizeChanged(object sender, EventArgs e) {
            // Forces a full repaint so the inset frame is not left drawn at the old edges.
            mainForm.detailBasePanel.Invalidate();
        }

        /// <summary>
        /// 詳細画面描画処理
        /// </summary>
        private void detailBasePanel_Paint(object sender, PaintEventArgs e) {
            try {
                // パーツング前提で、特定クラスのみ描画
                Panel detailPanel = sender as Panel;
                // Only Panel senders are painted.
                if (detailPanel == null) {
                    return;
                }

                // 四辺に1dot枠線を描画する
                int spaceWidth = 3;
                e.Graphics.DrawLine(framePen, detailPanel.ClientRectangle.X + spaceWidth, detailPanel.ClientRectangle.Y, detailPanel.ClientRectangle.X + spaceWidth, detailPanel.ClientRectangle.Height - spaceWidth - 1);
                e.Graphics.DrawLine(framePen, detailPanel.ClientRectangle.X + spaceWidth, detailPanel.ClientRectangle.Y, detailPanel.ClientRectangle.Width - spaceWidth - 1, detailPanel.ClientRectangle.Y);
                e.Graphics.DrawLine(framePen, detailPanel.ClientRectangle.Width - spaceWidth - 1, detailPanel.ClientRectangle.Y, detailPanel.ClientRectangle.Width - spaceWidth - 1, detailPanel.ClientRectangle.Height - spaceWidth - 1);
                e.Graphics.DrawLine(framePen, detailPanel.ClientRectangle.X + spaceWidth, detailPanel.ClientRectangle.Height - spaceWidth - 1, detailPanel.ClientRectangle.Width - spaceWidth - 1, detailPanel.ClientRectangle.Height - spaceWidth - 1);
            } catch (Exception ex) {
                // Paint failures are only logged.
                Logger.Error("描画処理で例外発生", ex);
            }
        }

        /// <summary>
        /// 詳細表示・非表示切り替えボタンのクリック時イベント
        /// </summary>
        private void detailToggleButton_Click(object sender, EventArgs e) {
            try {
                // Disabled until the animation finishes; both timer handlers enable it again at
                // their last tick.
                mainForm.detailToggleButton.Enabled = false;
                // childHeight is the space below Panel1. If it exceeds the button plus the
                // splitter width by more than 1, the area counts as open and is hidden: with a
                // container of 600, Panel1 of 500, a button of 20 and a splitter of 4, 99 > 24, so
                // it hides.
                int childHeight = mainForm.rightSplitContainer.Size.Height - mainForm.rightSplitContainer.Panel1.Height;
                if (childHeight - 1 > mainForm.detailToggleButton.Height + mainForm.rightSplitContainer.SplitterWidth) {
                    // 子パネルの下端部分を除いた高さが比較対象以上である場合
                    hideDetailPanel();
                } else {
                    showDetailPanel();
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細表示・非表示切り替えボタン押下時
        /// </summary>
        private void detailToggleButton_MouseDown(object sender, MouseEventArgs e) {
            try {
                // Starts tracking a possible drag.
                detailBarMouseDownPoint = e.Location;
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細表示・非表示切り替えボタン押下解除時
        /// </summary>
        private void detailToggleButton_MouseUp(object sender, MouseEventArgs e) {
            try {
                // A release without a long enough move ends tracking, so the Click toggle applies
                // instead.
                detailBarMouseDownPoint = Point.Empty;
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細表示・非表示切り替えボタン押下中マウス移動時
        /// </summary>
        private void detailToggleButton_MouseMove(object sender, MouseEventArgs e) {
            try {
                // A move of more than 10 px on either axis opens the floating window; the press
                // point is cleared first so later MouseMove events do not open a second one.
                if (detailBarMouseDownPoint != Point.Empty) {
                    int spaceX = Math.Abs(detailBarMouseDownPoint.X - e.X);
                    int spaceY = Math.Abs(detailBarMouseDownPoint.Y - e.Y);
                    if (spaceX > 10 || spaceY > 10) {
                        // 浮かせた表示に切り替え
                        detailBarMouseDownPoint = Point.Empty;
                        showFloatingWindow();
                    }
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細領域非表示時のタイマーイベント
        /// </summary>
        private void hideDetailPanelTimer_Tick(object sender, EventArgs e) {
            try {
                // childHeight is Panel2's height worked out from the splitter. The splitter moves
                // down while it stays above the button height, 25 px at a time while it is more
                // than 30 px above button plus splitter; with a 20 px button and a 4 px splitter,
                // that means 25 px steps above 54 px and 5 px steps below.
                int childHeight = mainForm.rightSplitContainer.Size.Height - mainForm.rightSplitContainer.SplitterDistance - mainForm.rightSplitContainer.SplitterWidth;
                if (childHeight > mainForm.detailToggleButton.Height) {
                    // 子パネルの下端部分を除いた高さが比較対象以上である場合、処理続行
                    int space = 0;
                    if (childHeight > mainForm.detailToggleButton.Height + mainForm.rightSplitContainer.SplitterWidth + 30) {
                        space = 25;
                    } else {
                        space = 5;
                    }
                    mainForm.rightSplitContainer.SplitterDistance += space;
                } else {
                    // The last tick undoes what hideDetailPanel set: it stops the timer, enables
                    // the button, resumes layout and shows the hidden panels again.
                    hideDetailPanelTimer.Enabled = false;
                    mainForm.detailToggleButton.Enabled = true;
                    mainForm.detailPanel.ResumeLayout();
                    mainForm.categoryNameCatdContainer.Visible = true;
                    mainForm.CategoryNameCardPanel.SuspendLayoutFlag = false;
                    mainForm.detailBasePanel.Visible = true;
                }
            } catch (Exception ex) {
                Logger.Error("予期しない例外が発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細領域表示時のタイマーイベント
        /// </summary>
        private void showDetailPanelTimer_Tick(object sender, EventArgs e) {
            try {
                // Moves the splitter up toward detailHeight, 25 px while more than 30 px away and
                // 5 px after that; the last step can pass the target, so from 512 to 500 the
                // splitter runs 507, 502, then stops at 497.
                int childHeight = mainForm.rightSplitContainer.SplitterDistance;
                int itemHeight = detailHeight;
                if (childHeight > itemHeight) {
                    // 子パネルの下端部分を除いた高さが比較対象以上である場合、処理続行
                    int space = 0;
                    if (childHeight - itemHeight > 30) {
                        space = 25;
                    } else {
                        space = 5;
                    }

                    // SplitterDistance is never set below 0.
                    if (mainForm.rightSplitContainer.SplitterDistance < space) {
                        mainForm.rightSplitContainer.SplitterDistance = 0;
                    } else {
                        mainForm.rightSplitContainer.SplitterDistance -= space;
                    }
                } else {
                    // Undoes showDetailPanel's changes; detailBasePanel was not hidden for an
                    // expand, so it is left as it is.
                    showDetailPanelTimer.Enabled = false;
                    mainForm.detailToggleButton.Enabled = true;
                    mainForm.detailPanel.ResumeLayout();
                    mainForm.categoryNameCatdContainer.Visible = true;
                    mainForm.CategoryNameCardPanel.SuspendLayoutFlag = false;
                }
            } catch (Exception ex) {
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 拡大率変更用バーの最大側左ボタンのマウスダウン時イベント
        ///
        /// autorepeat設定にしているが、直接変更してイベントをダブらせているため、
        /// ボタン側のautorepeat側が通知されないので、イベントハンドラを直接割り当てる。
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void detailZoomMax_MouseDown(object sender, MouseEventArgs e) {
            try {
                // Only the left button counts.
                if (e.Button != MouseButtons.Left) {
                    // 左ボタンじゃないと無視
                    return;
                }

                // Lowers the track bar by 4, or snaps it to Minimum when it is within 4 of it, so
                // the TrackBar never gets an out-of-range value: with a Minimum of 0, 5 becomes 1
                // and 4 becomes 0.
                if (mainForm.detailImageZoomTrackBar.Minimum < mainForm.detailImageZoomTrackBar.Value - 4) {
                    mainForm.detailImageZoomTrackBar.Value -= 4;
                } else {
                    mainForm.detailImageZoomTrackBar.Value = mainForm.detailImageZoomTrackBar.Minimum;
                }
            } catch (Exception ex) {
                Logger.Error("例外発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 拡大率変更用バーの最小側右ボタンのマウスダウン時イベント
        ///
        /// autorepeat設定にしているが、直接変更してイベントをダブらせているため、
        /// ボタン側のautorepeat側が通知されないので、イベントハンドラを直接割り当てる。
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void detailZoomMin_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (e.Button != MouseButtons.Left) {
                    // 左ボタンじゃないと無視
                    return;
                }

                // Raises the track bar by 4, or snaps it to Maximum when it is within 4 of it.
                if (mainForm.detailImageZoomTrackBar.Value + 4 < mainForm.detailImageZoomTrackBar.Maximum) {
                    mainForm.detailImageZoomTrackBar.Value += 4;
                } else {
                    mainForm.detailImageZoomTrackBar.Value = mainForm.detailImageZoomTrackBar.Maximum;
                }
            } catch (Exception ex) {
                Logger.Error("例外発生", ex);
                Forms.Common.MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 詳細領域を表示する
        /// </summary>
        private void showDetailPanel() {
            // Ignored while either animation runs, so the two timers never run together. Layout is
            // suspended and the category container hidden for the animation; the show tick
            // reverses both.
            if (!showDetailPanelTimer.Enabled && !hideDetailPanelTimer.Enabled) {
                mainForm.detailPanel.SuspendLayout();
                mainForm.CategoryNameCardPanel.SuspendLayoutFlag = true;
                mainForm.categoryNameCatdContainer.Visible = false;
                showDetailPanelTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 詳細領域を隠す
        /// </summary>
        private void hideDetailPanel() {
            if (!showDetailPanelTimer.Enabled && !hideDetailPanelTimer.Enabled) {
                // Records the current splitter position as the next expand target before
                // collapsing; the base panel stays hidden until the collapse finishes.
                detailHeight = mainForm.rightSplitContainer.SplitterDistance;
                mainForm.detailBasePanel.Visible = false;
                mainForm.detailPanel.SuspendLayout();
                mainForm.CategoryNameCardPanel.SuspendLayoutFlag = true;
                mainForm.categoryNameCatdContainer.Visible = false;
                hideDetailPanelTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 詳細画面をフローティング表示する
        /// </summary>
        private void showFloatingWindow() {
            // この時点で詳細領域を一旦上にずらす
            mainForm.detailPanel.Visible = false;
            // Keeps the old target in detailFlowHeight, records the current splitter position as
            // the docking target, then moves the splitter to full height so the detail area
            // collapses while it floats.
            detailFlowHeight = detailHeight;
            detailHeight = mainForm.rightSplitContainer.SplitterDistance;
            mainForm.rightSplitContainer.SplitterDistance = mainForm.rightSplitContainer.Height;

            // フォームの初期化
            floatingWindow = new FloatingDialog();
            floatingWindow.Closed += new EventHandler(floatingWindow_Closed);
            floatingWindow.LocationChanged += new EventHandler(floatingWindow_LocationChanged);
            floatingWindow.ResizeEnd += new EventHandler(floatingWindow_ResizeEnd);
            floatingWindow.StartPosition = FormStartPosition.Manual;
            // Centers the window horizontally on the cursor, 12 px above it.
            Point screenPoint = Control.MousePosition;
            screenPoint.X -= floatingWindow.Width / 2;
            screenPoint.Y -= 12;
            floatingWindow.Location = screenPoint;
            Size size;
            // The window takes the detail base panel's size plus 30 px of height, so a height of
            // 30 or less means the panel had no visible height.
            size = new Size(
                mainForm.detailBasePanel.Size.Width,
                mainForm.detailBasePanel.Size.Height + 30
                );

            // サイズの調整
            if (size.Height <= 30) {
                // 詳細領域が隠れるぐらいのサイズなら元に戻す。
                detailHeight = detailFlowHeight;

                // フォームの高さはとりあえず詳細領域非表示時の幅で表示する
                size.Height += (mainForm.rightSplitContainer.Height - detailHeight - mainForm.rightSplitContainer.SplitterWidth - mainForm.detailToggleButton.Height - 1);

                // 表示
                floatingWindow.Size = size;
                floatingWindow.DetailPanel = mainForm.detailBasePanel;
                floatingWindow.Show(mainForm);

                // 表示したことによって変わったサイズの調整
                mainForm.detailSplitContainer.Height = size.Height - mainForm.rightSplitContainer.SplitterWidth - mainForm.detailToggleButton.Height - 1 - 30;

                // スクロールバーの設定
                mainForm.detailImageZoomTrackBar.Height = (mainForm.detailSplitContainer.Height - mainForm.detailImageReverceButton.Height - (mainForm.detailImageFreeHandMemoButton.Visible ? mainForm.detailImageFreeHandMemoButton.Height : 0) - mainForm.detailZoomMax.Height - mainForm.detailZoomMin.Height - mainForm.detailImageRotateButton.Height - 5);
            } else if (size.Height <= mainForm.detailToggleButton.Height + mainForm.detailImageReverceButton.Height + (mainForm.detailImageFreeHandMemoButton.Visible ? mainForm.detailImageFreeHandMemoButton.Height : 0) + mainForm.detailZoomMax.Height + mainForm.detailZoomMin.Height + mainForm.detailImageRotateButton.Height + 19 + 30) {
                // 詳細領域が隠れるギリギリぐらいのサイズならそのままフォームの高さは、
                // 表示領域の限界に合わせる。

                // フォームの高さは限界に合わせる
                detailFlowHeight = mainForm.rightSplitContainer.Height - 200;
                size.Height += (mainForm.rightSplitContainer.Height - detailFlowHeight - mainForm.rightSplitContainer.SplitterWidth - mainForm.detailToggleButton.Height - 1);
                detailHeight = mainForm.rightSplitContainer.Height - size.Height;

                // 表示
                floatingWindow.Size = size;
                floatingWindow.DetailPanel = mainForm.detailBasePanel;
                floatingWindow.Show(mainForm);

                // 表示したことによって変わったサイズの調整
                mainForm.detailSplitContainer.Height = size.Height - mainForm.rightSplitContainer.SplitterWidth - mainForm.detailToggleButton.Height - 1 - 30;

                // スクロールバーの設定
                mainForm.detailImageZoomTrackBar.Height = (mainForm.detailSplitContainer.Height - mainForm.detailImageReverceButton.Height - (mainForm.detailImageFreeHandMemoButton.Visible ? mainForm.detailImageFreeHandMemoButton.Height : 0) - mainForm.detailZoomMax.Height - mainForm.detailZoomMin.Height - mainForm.detailImageRotateButton.Height - 5);
            } else {
                // Tall enough to float at its own size.
                floatingWindow.Size = size;
                floatingWindow.DetailPanel = mainForm.detailBasePanel;
                floatingWindow.Show(mainForm);
            }

            // 表示したことによる位置の調整
            screenPoint = Control.MousePosition;
            screenPoint.X -= floatingWindow.Width / 2;
            screenPoint.Y -= 12;
            floatingWindow.Location = screenPoint;
            floatingWindow.SendMouseLeftDown();
        }
    }
}
