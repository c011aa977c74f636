/*
 * Paints the bottom panel of the main form's side bar and handles the two buttons on it: the
 * settings button opens the selected node's context menu, and the create-stock button lets the
 * user create a stock in a chosen library. The constructor attaches every handler to controls of
 * the main form held by the base class, so creating a second handler for the same form would run
 * each handler twice. Each time the create-stock button is clicked, the menu is rebuilt and each
 * item carries its library in Tag. Choosing an item reads that Tag back and either runs the
 * mobile-library dialog flow or a plain stock creation, then reloads the side bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Ocelot;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Ocelot;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
    /// <summary>
    /// サイドバー下のツールパネルイベントハンドラ
    /// </summary>
    public class SideBarToolPanelEventHandler : BaseEventHandler
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm"></param>
        public SideBarToolPanelEventHandler(MainForm mainForm) : base(mainForm)
        {
            // Mainフォーム初期化
            mainForm.sideBarBottomPanel.Paint += sideBarBottomPanel_Paint;

            // Mainフォーム初期化
            mainForm.settingsImageButton.Click += settingsImageButton_Click;
            mainForm.createStockImageButton.MouseClick += createStockImageButton_MouseClick;
        }

        #endregion

        #region サイドバーボトムパネル

        /// <summary>
        /// 描画
        /// </summary>
        private void sideBarBottomPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // 描画クリア
                e.Graphics.Clear(Color.FromArgb(32, 32, 32));

                // 上部ライン描画
                using (Pen blackPen = new Pen(Color.FromArgb(24, 24, 24)))
                {
                    // The darker line at y=0 (24) and the lighter line at y=1 (40), over a
                    // background of 32, form a two-tone border along the panel's top edge. The
                    // width is read on every paint, so the lines follow resizing.
                    e.Graphics.DrawLine(blackPen, new Point(0, 0), new Point(mainForm.sideBarBottomPanel.Width, 0));
                }
                using (Pen graPen = new Pen(Color.FromArgb(40, 40, 40)))
                {
                    e.Graphics.DrawLine(graPen, new Point(0, 1), new Point(mainForm.sideBarBottomPanel.Width, 1));
                }
            }
            catch (Exception ex)
            {
                // Paint errors are only logged, with no popup, unlike the click handlers below.
                Logger.Error("例外発生", ex);
            }
        }

        #endregion

        #region ツール描画イベント

        /// <summary>
        /// 設定イメージボタン、クリックイベント
        /// </summary>
        private void settingsImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 選択中ノード
                SideBarBaseNode selectedNode = mainForm.SelectedNode;
                // If no node is selected, or the node has no context menu, the click does nothing.
                if (selectedNode == null)
                {
                    return;
                }
                // コンテキストメニュー
                ContextMenuStrip strip = selectedNode.ContextMenuStrip;
                if (strip == null)
                {
                    return;
                }
                // コンテキストメニューを表示
                strip.Show(Control.MousePosition);
            }
            catch (Exception ex)
            {
                // 例外発生
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ストック作成イメージボタン、マウスクリックイベント
        /// </summary>
        private void createStockImageButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Any exception while the menu is built or shown is reported through
            // MessagePopup.ErrorRaiseException.
            try
            {
                // メニューを空にする
                if (mainForm.createStockContextMenuStrip.Items.Count > 0)
                {
                    // The items are cleared each time the menu opens, so the menu reflects the
                    // libraries in the database at that moment. Items from earlier opens are
                    // dropped along with their Click subscriptions.
                    mainForm.createStockContextMenuStrip.Items.Clear();
                }
                // データベースに登録されているライブラリリストを取得する
                List<LibraryManagementData> libraries = SystemDatabaseModel.Instance.SelectAllLibrary();
                // There is one item per library. With no libraries and Ocelot off, an empty menu
                // is shown.
                foreach (LibraryManagementData data in libraries)
                {
                    // ライブラリの数だけメニューを追加する
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    // The library data goes in Tag because the shared Click handler reads the
                    // target library back from it.
                    item.Tag = data;
                    item.Text = string.Format("{0}にストックを作成", data.LibraryName);
                    item.Click += new EventHandler(createStockContextMenuStrip_ItemClicked);
                    mainForm.createStockContextMenuStrip.Items.Add(item);
                }

                #region Ocelot用モバイルライブラリの対応

                // When Ocelot is in use, the library data from OcelotConstants is added after the
                // database libraries and uses the same handler.
                if (CommonSettings.IsUseOcelot)
                {
                    // Ocelotが接続されている場合はモバイルライブラリが作成されている
                    LibraryManagementData data = OcelotConstants.OcelotLibraryData;

                    // ライブラリの数だけメニューを追加する
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Tag = data;
                    item.Text = string.Format("{0}にストックを作成", data.LibraryName);
                    item.Click += new EventHandler(createStockContextMenuStrip_ItemClicked);
                    mainForm.createStockContextMenuStrip.Items.Add(item);
                }

                #endregion

                // 作成したメニューを表示する
                mainForm.createStockContextMenuStrip.Show(Control.MousePosition);
            }
            catch (Exception ex)
            {
                // 例外発生
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ストック作成イメージボタン、メニュー選択イベント
        /// </summary>
        private void createStockContextMenuStrip_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                // メニュー項目
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Both casts end in a silent return, so an item without a LibraryManagementData
                // Tag creates nothing.
                if (item == null)
                {
                    return;
                }
                // メニューターゲット
                LibraryManagementData target = item.Tag as LibraryManagementData;
                if (target == null)
                {
                    return;
                }

                StockController sc = new StockController(mainForm);

                #region Ocelot用モバイルライブラリの対応

                // Items with this library id go through the dialog flow with a generated default
                // name. All other libraries go straight to AddStock.
                if (target.LibraryId == "___DA-1_Mobile_Library___")
                {
                    string inputStockName = null;
                    string DEFAULT_MOBILE_STOCK_NAME = "モバイルストック";

                    // 同名ストックが存在しないか判定する
                    if (sc.IsStockNameDuplicate(DEFAULT_MOBILE_STOCK_NAME, "___DA-1_Mobile_Library___", null))
                    {
                        // 同名ストックが存在する場合
                        // 存在しないストック名が出来るまで繰り返す
                        for (int mobileDefaultStockNameNumber = 2;
                            mobileDefaultStockNameNumber < 10000;
                            mobileDefaultStockNameNumber++)
                        {

                            // Candidates are tried from 2 upward, and the first name not already
                            // used in the library wins. For example, if the base name and its 2
                            // variant are both taken, 3 is appended and the full-width result
                            // becomes the default. If every number up to 9999 is taken,
                            // inputStockName stays null when it is passed to the popup.
                            string candidateStockName =
                                DEFAULT_MOBILE_STOCK_NAME + mobileDefaultStockNameNumber.ToString();

                            // 全角に変換
                            candidateStockName = StringUtility.ConvertToFullWidth(candidateStockName);

                            // 存在しないストック名が出来た場合
                            if (!sc.IsStockNameDuplicate(candidateStockName, "___DA-1_Mobile_Library___", null))
                            {
                                inputStockName = candidateStockName;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // 同名ストックが存在しない場合
                        inputStockName = DEFAULT_MOBILE_STOCK_NAME;
                    }

                    // モバイルライブラリにストックを作成する
                    using (CreateNewMobileStockPopup popup = new CreateNewMobileStockPopup())
                    {
                        // The generated name is only a default, because the stock is created with
                        // whatever name the popup returns.
                        popup.InputStockName = inputStockName;
                        // Cancelling the dialog creates nothing. On OK, the stock is added through
                        // AddStock2 with the fixed Ocelot library data and device id, not with the
                        // clicked item's Tag.
                        if (popup.ShowDialog() == DialogResult.OK)
                        {
                            // ストックを作成する
                            StockManagementData stock =
                                sc.AddStock2(
                                OcelotConstants.OcelotLibraryData,
                                popup.InputStockName,
                                DeviceIds.Ocelot);

                            // The save directory and the Dropbox flag are stored per stock id, and
                            // only when a stock was returned and the popup asked for Dropbox.
                            if (stock != null && popup.IsUseDropBox)
                            {
                                // OcelotConfigModelを元にファイルに保存する
                                CommonSettings.SetOcelotDmsSaveDirPath(
                                    stock.StockId,
                                    popup.SaveDirPath);
                                CommonSettings.SetOcelotIsUseDropbox(
                                    stock.StockId,
                                    true);

                            }

                            // The side bar is reloaded after any OK, even when AddStock2 returned
                            // null.
                            mainForm.ReloadSideBar();

                        }
                    }

                }
                else
                {
                    #endregion

                    // ストックを作成する
                    if (sc.AddStock(
                        target) == ProcessResult.Success)
                    {
                        // For other libraries, the side bar is reloaded only when AddStock reports
                        // Success.
                        mainForm.ReloadSideBar();
                    }

                    #region Ocelot用モバイルライブラリの対応
                }
                #endregion

            }
            catch (Exception ex)
            {
                // 例外発生
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

    }
}
