/*
 * Attaches to the main form's window, splitter and category-tab button events and keeps the layout
 * in step with the saved settings. The constructor copies the form's four split containers and
 * list-view button into fields and subscribes every handler. On load, the saved button state and
 * splitter distances are restored, and on closing they are written back and saved. While running,
 * it keeps the base splitter's right pane at least 300 pixels wide and positions the
 * category-selection popup under its button. Each handler catches its own exceptions, so a failure
 * in one event does not stop the form.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Setteings;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
namespace LansaNo.Briterel.Common.Forms.Main
{
    /// <summary>
    /// メイン画面のイベント制御クラスです
    /// </summary>
    public class MainFormEventHandler : BaseEventHandler
    {
        // 共通
        SplitContainer baseSplitContainer;
        /// <summary>
        /// The four containers are cached so Load and FormClosing read and write the same controls
        /// in matching pairs.
        /// </summary>
        SplitContainer rightSplitContainer;
        SplitContainer categorySplitContainer;
        SplitContainer detailSplitContainer;

        /// <summary>
        /// Its Checked state is saved on closing and replayed as a click on the next load.
        /// </summary>
        SImageRadioButton changeToListViewButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainFormEventHandler(MainForm mainForm) : base(mainForm)
        {
            // split container
            this.baseSplitContainer = mainForm.baseSplitContainer;
            this.rightSplitContainer = mainForm.rightSplitContainer;
            this.categorySplitContainer = mainForm.categorySplitContainer;
            this.detailSplitContainer = mainForm.detailSplitContainer;

            // 各ボタンのイベント登録
            this.changeToListViewButton = mainForm.changeToListViewButton;

            // メイン画面
            mainForm.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            // FormClosing fires before FormClosed, so the settings are saved before the
            // application is terminated.
            mainForm.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            mainForm.Load += new EventHandler(MainForm_Load);
            // Shown fires after Load, so the side bar is reloaded after the layout has been
            // restored.
            mainForm.Shown += new EventHandler(MainForm_Shown);
            mainForm.SizeChanged += new EventHandler(MainForm_SizeChanged);

            // MouseDown is used rather than Click, so the popup opens as soon as the button is
            // pressed.
            mainForm.addCategoryTabImageButton.MouseDown += new MouseEventHandler(addCategoryTabImageButton_MouseDown);
            mainForm.addCategoryTabImageButton.VisibleChanged += new EventHandler(addCategoryTabImageButton_VisibleChanged);
        }

        /// <summary>
        /// サイズ変更時に、SplitterDistaneceを変更する
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A minimized window reports a collapsed size, so adjusting here would move the
                // splitter to a meaningless position.
                if (this.mainForm.WindowState == FormWindowState.Minimized)
                {
                    // 最小化
                    return;
                }

                int containerWidth = this.mainForm.baseSplitContainer.Width;
                int spliterDistance = this.mainForm.baseSplitContainer.SplitterDistance;
                int spliterWidth = this.mainForm.baseSplitContainer.SplitterWidth;

                // The right pane width is what is left after the left pane and the splitter bar.
                // For example, with a width of 1000, a distance of 750 and a splitter width of 4,
                // it is 246.
                int rightWidth = containerWidth - (spliterDistance + spliterWidth);
                if (rightWidth < 300)
                {
                    // This moves the splitter left so the right pane is exactly 300 wide. In the
                    // example above, the distance becomes 1000 - 4 - 300 = 696.
                    this.mainForm.baseSplitContainer.SplitterDistance = containerWidth - spliterWidth - 300;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// メインウィンドウ起動
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // ListViewチェックボックス
                if (Properties.Settings.Default.MainForm_ListViewCheckBox_Checked)
                {
                    // PerformClick runs the button's own click handling, so the view switches
                    // exactly as it would for a user click. This happens before the saved splitter
                    // distances are applied.
                    this.changeToListViewButton.PerformClick();
                }
                // splitContainer1
                this.baseSplitContainer.SplitterDistance = Properties.Settings.Default.MainForm_BaseSplitContainer_SplitterDistance;
                // splitContainer2
                this.rightSplitContainer.SplitterDistance = Properties.Settings.Default.MainForm_ContentSplitContainer_SplitterDistance;
                // splitContainer3
                this.categorySplitContainer.SplitterDistance = Properties.Settings.Default.MainForm_CategorySplitContainer_SplitterDistance;
                // splitContainer4
                this.detailSplitContainer.SplitterDistance = Properties.Settings.Default.MainForm_DetailSplitContainer_SplitterDistance;

                // 名刺の画像を大きさに合わせて切り抜きなおし
                this.mainForm.RefreshNameCardImage(true);
            }
            catch (Exception ex)
            {
                // A failed restore leaves the remaining distances unset, and the error is shown to
                // the user.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// メインウィンドウ終了中
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // These five values mirror those read in MainForm_Load, and the same setting keys
                // must be used in both places.
                Properties.Settings.Default.MainForm_ListViewCheckBox_Checked = this.changeToListViewButton.Checked;
                Properties.Settings.Default.MainForm_BaseSplitContainer_SplitterDistance = this.baseSplitContainer.SplitterDistance;
                Properties.Settings.Default.MainForm_ContentSplitContainer_SplitterDistance = this.rightSplitContainer.SplitterDistance;
                Properties.Settings.Default.MainForm_CategorySplitContainer_SplitterDistance = this.categorySplitContainer.SplitterDistance;
                Properties.Settings.Default.MainForm_DetailSplitContainer_SplitterDistance = this.detailSplitContainer.SplitterDistance;

                // Without Save, the assigned values would only last until the process exits.
                Properties.Settings.Default.Save();

                // サムネイルのロック解除
                this.mainForm.CurrentNameCardDatabaseModel = null;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// メインウィンドウ終了
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ApplicationController applicationController = new ApplicationController(mainForm);
                applicationController.TerminateApplication();
            }
            catch (Exception ex)
            {
                // The form is already closed here, so the error is only logged and no popup is
                // owned by it.
                Logger.Error("想定外の例外", ex);
            }
        }

        /// <summary>
        /// 起動時、初回起動になっているかどうか確認し、
        /// 初回起動表示されているダイアログを起動する
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The version string is passed as it stands, and its result is not used by this
                // handler.
                CommonSettings.IsFirstLaunch("3.10");
                this.mainForm.ReloadSideBar();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// AddCategoryTabImageButton下リストクリック時の処理
        /// </summary>
        private void addCategoryTabImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Right and middle presses are ignored, so only the left button opens the popup.
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                // カテゴリー取得時に必要なパラメーターを規定
                string uniqueId = this.mainForm.CurrentNameCardDatabaseModel.UniqueId;
                // The current model's identifier and device are passed to the popup, so it lists
                // the categories for that database.
                LansaNo.Briterel.Common.Constants.DeviceIds deviceId = this.mainForm.CurrentNameCardDatabaseModel.DeviceId;

                // カスタムAPI用ポップアップ作成
                using (SelectCategoryTabPopup selectCategoryPopup = new SelectCategoryTabPopup(uniqueId, deviceId))
                {
                    // The handler is attached before ShowDialog, so selections made while the
                    // modal popup is open update the tabs immediately.
                    selectCategoryPopup.SelectionChanged += new EventHandler(selectCategoryPopup_SelectionChanged);

                    // クリックされた場所に依存せず、常に同じ場所にポップアップを表示
                    Point buttonPoint = this.mainForm.addCategoryTabImageButton.PointToScreen(Point.Empty);
                    // The popup's right edge lines up with the button's right edge, one pixel
                    // below it. For example, with the button at screen (500,100), a 24×24 button
                    // and a popup 200 wide, the popup is placed at (324,125).
                    selectCategoryPopup.Location = new Point(buttonPoint.X + this.mainForm.addCategoryTabImageButton.Width - selectCategoryPopup.Width,
                        buttonPoint.Y + this.mainForm.addCategoryTabImageButton.Height + 1);

                    // ShowDialog blocks until the popup closes, and the using block then disposes
                    // it.
                    selectCategoryPopup.ShowDialog();

                    // The modal popup took the mouse, so the button's hover and press state is
                    // refreshed once it closes.
                    this.mainForm.addCategoryTabImageButton.RefreshMouseState();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// カテゴリー選択ポップアップのMouseClick時の処理
        /// </summary>
        private void selectCategoryPopup_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A null list is treated the same as an empty one.
                List<STabButton> visibleTab = this.mainForm.GetVisibleTab();
                if (visibleTab == null || visibleTab.Count == 0)
                {
                    // 全て非表示の場合は、現在表示されているカテゴリーを再読み込み
                    this.mainForm.ReloadContents();
                }
                else if (visibleTab.Count == 1)
                {
                    // 単一でよい場合、単一表示
                    this.mainForm.VisibleCategoryTab(visibleTab, true);
                }
                else
                {
                    // 複数の書選択されている場合は、全て表示
                    this.mainForm.VisibleCategoryTab(visibleTab, false);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// AddCategoryTabImageButtonの表示状態が変更されたとき、
        /// 非表示から表示に切り替わった場合は、最前面に表示する
        /// </summary>
        private void addCategoryTabImageButton_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the change to visible needs handling. Hiding the button needs no z-order
                // change.
                if (this.mainForm.addCategoryTabImageButton.Visible)
                {
                    // このボタンはreloadContentsで非表示にしたり表示にしたりする都合上"Visible"がtrueになった場合は、
                    // 前面表示を行いたいので、BringToFrontしておく。
                    this.mainForm.addCategoryTabImageButton.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
    }
}
