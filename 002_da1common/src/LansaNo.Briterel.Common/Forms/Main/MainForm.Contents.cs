/*
 * Drives the right-hand content area of the main form from the node selected in the sidebar, with
 * SelectedNode and CurrentNameCardDatabaseModel as the state every member reads. AuthPassword
 * stores a pass/fail flag on the node, and HasDatabase, HasNameCardData and HasBookmark build on
 * that flag to decide which toolbar buttons are enabled. LoadContents points the model at the
 * selected box, starts a background read when the selection changed and cards exist, updates the
 * toolbar and search label, and then either returns or redraws the list, category, detail and
 * image views. The read's progress and completion handlers call ReloadContents. That either
 * rebuilds the sidebar when the Coyote unclassified flag has changed, or calls
 * LoadContents(false), which never starts another read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

// ReSharper disable InconsistentNaming
namespace LansaNo.Briterel.Common.Forms.Main {
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : BaseForm {
        /// <summary>
        /// Checks the password for the selected node and stores the outcome in Authenticated, which
        /// HasDatabase, HasBookmark and RefreshListView read. A Box node is first swapped for its
        /// parent, so the check and the result apply to the owning stock or device. The silent flag
        /// is passed unchanged to the controller. For stocks and for devices other than Caracal and
        /// Coyote, every child node gets the same result, including the box that was selected.
        /// </summary>
        public void AuthPassword(bool silent) {
            SideBar.SideBarBaseNode node = this.SelectedNode;
            if (node == null) return;
            // After this swap, node refers to the parent for the rest of the method, so the
            // selected box itself is only updated through the child loops below.
            if (node.DataKind == Constants.DataKind.Box) {
                node = node.ParentNode;
            }

            if (node.DataKind == Constants.DataKind.Stock) {
                var ctrl = new Controller.StockController(this);
                Boolean result = false;
                // Only ProcessResult.Success counts as passing; any other result from the
                // controller leaves result false.
                if (ctrl.AuthPassword(node.BindData as Entity.Briterel.StockManagementData, silent) == Constants.ProcessResult.Success) {
                    result = true;
                }
                node.Authenticated = result;
                // 子ノードの認証は一致させておく
                foreach (var n in node.ChildNodeList) {
                    n.Authenticated = result;
                }
            } else if (node.DataKind == Constants.DataKind.Device && node.DeviceId != Constants.DeviceIds.Caracal && node.DeviceId != Constants.DeviceIds.Coyote) {
                var ctrl = new Controller.DeviceController(this);
                Boolean result = false;
                if (ctrl.AuthPassword(node.BindData as Entity.Briterel.DeviceManagementData, silent) == Constants.ProcessResult.Success) {
                    result = true;
                }
                node.Authenticated = result;
                // 子ノードの認証は一致させておく
                foreach (var n in node.ChildNodeList) {
                    n.Authenticated = result;
                }
            }
            //Caracalの場合は接続されている時だけパスワードを聞く
            else if (node.DataKind == Constants.DataKind.Device && node.DeviceId == Constants.DeviceIds.Caracal) {
                var deviceData = node.BindData as Entity.Briterel.DeviceManagementData;
                // A Caracal device that is not connected is marked unauthenticated without asking.
                // Unlike the two branches above, this branch does not copy the result to child
                // nodes.
                if (deviceData.Connected) {
                    var ctrl = new Controller.CaracalDeviceController(this);
                    Boolean result = false;
                    if (ctrl.AuthPassword(node.BindData as Entity.Briterel.DeviceManagementData, silent) == Constants.ProcessResult.Success) {
                        result = true;
                    }
                    node.Authenticated = result;
                } else {
                    node.Authenticated = false;
                }
            } else {
                // Reached by Coyote devices and by any node kind not handled above; such nodes are
                // treated as authenticated with no password check.
                node.Authenticated = true;
            }
        }

        /// <summary>
        /// Swaps between the two right-hand panels, which are always set to opposite visibility.
        /// Only a Caracal node of kind Device shows caracalViewPanel, bound to that device's data.
        /// A null selection, a Caracal stock and everything else show contentsPanel.
        /// </summary>
        public void RefreshRightPanel() {
            SideBar.SideBarBaseNode selectedNode = this.SelectedNode;
            //Caracal関連はここで表示の切り替えを行う
            if (selectedNode != null && selectedNode.DeviceId == Constants.DeviceIds.Caracal &&
                selectedNode.DataKind == Constants.DataKind.Device) {
                this.caracalViewPanel.DeviceData = selectedNode.BindData as Entity.Briterel.DeviceManagementData;
                this.caracalViewPanel.Visible = true;
                this.contentsPanel.Visible = false;
            } else {
                this.contentsPanel.Visible = true;
                this.caracalViewPanel.Visible = false;
            }
        }

        /// <summary>
        /// ツールバーの状態を更新する
        /// </summary>
        private void RefreshToolBar() {
            // Resets the toolbar after a selection change. It sets the search label without a card
            // count, which LoadContents adds later, clears the Checked state of every filter, and
            // sets enable and visibility from the current node.
            SideBar.SideBarBaseNode selectedNode = this.SelectedNode;

            // 検索領域のデータ名（ストック、ボックス、デバイス）
            if (selectedNode == null) {
                this.searchAreaDataName.Text = String.Empty;
            } else if (selectedNode.DataKind == Constants.DataKind.Stock || selectedNode.DataKind == Constants.DataKind.Device) {
                if (this.SelectedNode.DataKind == Constants.DataKind.Stock) {
                    this.searchAreaDataName.Text = (selectedNode.BindData as Entity.Briterel.StockManagementData).StockName;
                } else {
                    this.searchAreaDataName.Text = (selectedNode.BindData as Entity.Briterel.DeviceManagementData).DeviceName;
                }
            } else if (selectedNode.DataKind == Constants.DataKind.Box) {
                // A box label is the parent name and the box name joined by a newline, for example
                // "Stock A\nBox 1". A parent that is not a stock is read as device data.
                string stockOrDeviceName;
                if (selectedNode.ParentNode.DataKind == Constants.DataKind.Stock) {
                    stockOrDeviceName = (selectedNode.ParentNode.BindData as Entity.Briterel.StockManagementData).StockName;
                } else {
                    stockOrDeviceName = (selectedNode.ParentNode.BindData as Entity.Briterel.DeviceManagementData).DeviceName;
                }
                String concatenatedName = String.Format("{0}\n{1}", stockOrDeviceName, (selectedNode.BindData as Entity.Catseye2.Catseye2BoxData).Name);
                this.searchAreaDataName.Text = concatenatedName;
            } else {
                this.searchAreaDataName.Text = String.Empty;
            }

            //名刺データを持っているか
            Boolean hasNameCardData = this.HasNameCardData;
            //ブックマークを持っているか
            Boolean hasBookmark = this.HasBookmark;

            //Coyoteは星絞込ボタンを殺しておく
            Boolean isCoyote = (this.SelectedNode != null && this.SelectedNode.DeviceId == Constants.DeviceIds.Coyote);

            //Ocelote付きOCRは読込データ出力ボタンを表示する
            Boolean isTypeOcelot = (this.SelectedNode != null && this.SelectedNode.DeviceId == Constants.DeviceIds.Ocelot);

            //分類のついていないデータがあるか（coyoteのみ）
            //NOTE:ここだけ新着、編集あり、が含まれない
            Boolean hasCoyoteUnclassifiedData = (this.SelectedNode != null && ((this.SelectedNode.DeviceId == Constants.DeviceIds.Coyote) &&
                (((this.SelectedNode.DataKind == Constants.DataKind.Stock) && ((Forms.Main.SideBar.SideBarStockNode)this.SelectedNode).HasCoyoteUnclassifiedData) ||
                ((this.SelectedNode.DataKind == Constants.DataKind.Device) && ((Forms.Main.SideBar.SideBarDeviceNode)this.SelectedNode).HasCoyoteUnclassifiedData)))
            );

            // The export button is shown only for Ocelot nodes, but its Enabled state follows card
            // data for every node.
            this.exportDmsImageButton.Visible = isTypeOcelot;
            this.exportDmsImageButton.Enabled = hasNameCardData;
            //星絞込
            this.searchAreaStarButton.Checked = false;
            this.searchAreaStarButton.Enabled = hasNameCardData && !isCoyote;
            //ブックマーク絞込
            this.filterByBookmarkButton.Checked = false;
            // Enabled only when both card data and bookmarks exist; this is the same as
            // hasNameCardData && hasBookmark.
            this.filterByBookmarkButton.Enabled = hasNameCardData ? hasBookmark : false;
            //未分類
            this.searchUnclassifiedButton.Checked = false;
            this.searchUnclassifiedButton.Enabled = hasCoyoteUnclassifiedData;
            //重複データ
            this.searchByDuplicationToolStripMenuItem.Checked = false;

            // Coyote supports only the category view, so list view is disabled. If list view was
            // active, category view is checked in its place.
            if (selectedNode != null && selectedNode.DeviceId == Constants.DeviceIds.Coyote) {
                this.changeToCategoryViewButton.Enabled = true;
                this.changeToListViewButton.Enabled = false;
                if (this.changeToListViewButton.Checked) {
                    // Enabled is cleared while Checked is set, and the finally block restores it
                    // so the button ends enabled even if setting Checked throws.
                    try {
                        this.changeToCategoryViewButton.Enabled = false;
                        this.changeToCategoryViewButton.Checked = true;
                    } finally {
                        this.changeToCategoryViewButton.Enabled = true;
                    }
                }
            } else {
                //Caracalがついていて、PCデバイスの場合は全てのボタンをDisableにする
                if (selectedNode != null && selectedNode.DeviceId == Constants.DeviceIds.Caracal &&
                    selectedNode.DataKind == Constants.DataKind.Device) {
                    this.changeToListViewButton.Enabled = false;
                    this.changeToCategoryViewButton.Enabled = false;
                    return;
                }
                this.changeToListViewButton.Enabled = true;
                this.changeToCategoryViewButton.Enabled = true;
            }
        }

        /// <summary>
        /// データベース（パス設定／名刺データ）を持っているか
        /// </summary>
        public Boolean HasDatabase {
            // Returns false with no selection or an unauthenticated node. Otherwise: a Stock is
            // true unless it is Catseye2/3; a Device is true unless it is Catseye2/3 or Caracal; a
            // Box is always true; any other kind is false. For example, an authenticated Caracal
            // stock gives true, but the Caracal device gives false.
            get {
                SideBar.SideBarBaseNode node = this.SelectedNode;
                Boolean result = false;
                if (node != null) {
                    if (!node.Authenticated) {
                        // 認証されていない（認証失敗orスキップ）場合はfalseで返しておく
                        result = false;
                    } else if (node.DataKind == Constants.DataKind.Stock) {
                        //機種情報で判定する
                        if (node.DeviceId != Constants.DeviceIds.Catseye2 && node.DeviceId != Constants.DeviceIds.Catseye3) {
                            result = true;
                        }
                    } else if (node.DataKind == Constants.DataKind.Device) {
                        //機種情報で判定する
                        if (node.DeviceId != Constants.DeviceIds.Catseye2 && node.DeviceId != Constants.DeviceIds.Catseye3
                            && node.DeviceId != Constants.DeviceIds.Caracal
                            ) {
                            result = true;
                        }
                    } else if (node.DataKind == Constants.DataKind.Box) {
                        result = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 名刺データを持っているか
        /// </summary>
        public Boolean HasNameCardData {
            get {
                SideBar.SideBarBaseNode node = this.SelectedNode;
                // Starts from HasDatabase and also requires a loaded model with a non-zero
                // NameCardCount. A database with 0 cards, or no model at all, gives false.
                Boolean result = this.HasDatabase;
                if (result) {
                    if (this.CurrentNameCardDatabaseModel == null || this.CurrentNameCardDatabaseModel.NameCardCount == 0) {
                        result = false;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// ブックマークを持っているか
        /// </summary>
        public Boolean HasBookmark {
            // Mirrors HasDatabase except that Coyote stocks are also excluded and every Device
            // node gives false, so bookmarks are available only for supported stocks and for
            // boxes.
            get {
                SideBar.SideBarBaseNode node = this.SelectedNode;
                Boolean result = false;
                if (node != null) {
                    if (!node.Authenticated) {
                        result = false;
                    } else if (node.DataKind == Constants.DataKind.Stock) {
                        if (node.DeviceId != Constants.DeviceIds.Catseye2 && node.DeviceId != Constants.DeviceIds.Catseye3 && node.DeviceId != Constants.DeviceIds.Coyote) {
                            result = true;
                        }
                    } else if (node.DataKind == Constants.DataKind.Device) {
                        // ブックマーク関係はDevice選択時は全部不可（なのでCoyoteとCatseye3対応時はここだけ）
                        result = false;
                    } else if (node.DataKind == Constants.DataKind.Box) {
                        result = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// リストビューを更新する
        /// </summary>
        internal void RefreshListView() {
            // Column names the user has hidden are looked up per database by the model's UniqueId.
            // With no model the list is empty, so the loops below show every column that is not
            // forced hidden.
            List<String> invisiblosStrings;
            if (this.CurrentNameCardDatabaseModel != null) {
                invisiblosStrings = Model.Settings.UserSettings.GetInvisibleColumnNameList(this.CurrentNameCardDatabaseModel.UniqueId);
            } else {
                invisiblosStrings = new List<string>();
            }

            SideBar.SideBarBaseNode selectedNode = this.SelectedNode;

            // The list panel is shown in only three cases, all requiring an authenticated node: a
            // Caracal stock, an Ocelot stock, or any box. Every other selection hides the panel,
            // but the column input settings further down still run.
            if (selectedNode != null && selectedNode.Authenticated && selectedNode.DataKind == Constants.DataKind.Stock &&
                selectedNode.DeviceId == Constants.DeviceIds.Caracal) {
                this.listViewPanel.Visible = true; //Caracalは表示する
                // Caracal stocks apply only the user's hidden-column list; no column is forced
                // hidden.
                foreach (DataGridViewColumn column in this.listDataGridView.Columns) {
                    column.Visible = !invisiblosStrings.Contains(column.Name);
                }
                // Set after the loop, so this column ends visible whatever the loop decided for
                // it.
                this.selectedColumn.Visible = true;
            } else if (selectedNode != null && selectedNode.Authenticated && selectedNode.DataKind == Constants.DataKind.Stock &&
                selectedNode.DeviceId == Constants.DeviceIds.Ocelot) {
                this.listViewPanel.Visible = true; //Ocelot OCRは表示する
                foreach (DataGridViewColumn column in this.listDataGridView.Columns) {
                    // For Ocelot, these five columns are always hidden and the user setting is
                    // ignored for them; all other columns follow the user setting.
                    if (column == this.myCardDataGridViewCheckBoxColumn || column == this.myCardStringDataGridViewTextBoxColumn ||
                        column == this.displayOrderDataGridViewTextBoxColumn || column == this.sendTargetDataGridViewCheckBoxColumn ||
                        column == this.enabledDataGridViewCheckBoxColumn) {
                        column.Visible = false;
                    } else {
                        column.Visible = !invisiblosStrings.Contains(column.Name);
                    }
                }
                this.selectedColumn.Visible = true;
            } else if (selectedNode != null && selectedNode.Authenticated && selectedNode.DataKind == Constants.DataKind.Box) {
                this.listViewPanel.Visible = true;
                foreach (DataGridViewColumn column in this.listDataGridView.Columns) {
                    // For boxes the three Coyote columns are always hidden. Catseye2 also hides
                    // contact time and freehand memo, and Catseye3 hides the my-card, display
                    // order and send target columns. Each continue skips the user setting, so
                    // these columns cannot be turned back on by it.
                    if (column == this.CoyoteRowName || column == this.CoyoteGroupName || column == this.CoyoteCreateDateNumberName) {
                        column.Visible = false;
                    } else {
                        if (selectedNode.DeviceId == Constants.DeviceIds.Catseye2) {
                            if (column == this.contactTimeDataGridViewtextBoxColumn || column == this.hasFreeHandMemoDataGridViewTextBoxColumn) {
                                column.Visible = false;
                                continue;
                            }
                        }
                        if (selectedNode.DeviceId == Constants.DeviceIds.Catseye3) {
                            if (column == this.myCardDataGridViewCheckBoxColumn || column == this.myCardStringDataGridViewTextBoxColumn ||
                                column == this.displayOrderDataGridViewTextBoxColumn || column == this.sendTargetDataGridViewCheckBoxColumn) {
                                column.Visible = false;
                                continue;
                            }
                        }
                        column.Visible = !invisiblosStrings.Contains(column.Name);
                    }
                }
                this.selectedColumn.Visible = true;
            } else {
                this.listViewPanel.Visible = false;
            }


            // Input rules follow the device of the loaded model, not the selected node. With no
            // model, the AcceptKeys, header text and length limits keep whatever values the
            // previous call left.
            if (this.CurrentNameCardDatabaseModel != null) {
                if (this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Catseye2) {
                    this.companyNameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.companyNameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.PitrecKana;
                    this.nameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.nameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.PitrecKana;
                    this.address1DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.address2DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.departmentDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.titleDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                    this.memoDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.Pitrec;
                } else if (this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Catseye3 ||
                           this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Ocelot) {
                    // Catseye3 and Ocelot share one rule set. The kana columns get AllKana in both
                    // this branch and the default branch, and a Pitrec-specific kana rule only for
                    // Catseye2.
                    this.companyNameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.companyNameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.AllKana;
                    this.nameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.nameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.AllKana;
                    this.address1DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.address2DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.departmentDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.titleDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                    this.memoDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.ShiftJIS;
                } else {
                    this.companyNameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.companyNameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.AllKana;
                    this.nameDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.nameKanaDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.AllKana;
                    this.address1DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.address2DataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.departmentDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.titleDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                    this.memoDataGridViewTextBoxColumn.AcceptKeys = Windows.Forms.AcceptKeys.All;
                }


                // Catseye3 gets a different header for the update-time column; every other device
                // uses the second text.
                if (this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Catseye3) {
                    this.updateTimeDataGridViewTextBoxColumn.HeaderText = "閲覧日";
                } else {
                    this.updateTimeDataGridViewTextBoxColumn.HeaderText = "閲覧履歴";
                }


                // Caracal is allowed 9999 per field. Every other device gets fixed limits per
                // field: 48 for names, titles and department, 20 for zip, TEL and FAX, 200 for
                // addresses, 100 for URLs, 255 for mail and 400 for the memo.
                if (this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Caracal) {
                    //Caracalの場合はいくらでもいれられる
                    this.companyNameDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 法人名(漢字)
                    this.companyNameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 法人名かな
                    this.nameDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 氏名
                    this.nameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 読み
                    this.titleDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 肩書き
                    this.departmentDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 部署1
                    this.zipCode1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 郵便番号1
                    this.zipCode2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 郵便番号2
                    this.address1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 住所1
                    this.address2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // 住所2
                    this.tel1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // TEL1
                    this.tel2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // TEL2
                    this.tel3DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // TEL3
                    this.fax1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // FAX1
                    this.fax2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // FAX2
                    this.fax3DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // FAX3
                    this.url1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // URL1
                    this.url2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // URL2
                    this.mail1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // E-MAIL1
                    this.mail2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; // E-MAIL2
                    this.memoDataGridViewTextBoxColumn.ShiftJisMaxLength = 9999; //テキストメモ
                } else {
                    this.companyNameDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 法人名(漢字)
                    this.companyNameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 法人名かな
                    this.nameDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 氏名
                    this.nameKanaDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 読み
                    this.titleDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 肩書き
                    this.departmentDataGridViewTextBoxColumn.ShiftJisMaxLength = 48; // 部署1
                    this.zipCode1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // 郵便番号1
                    this.zipCode2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // 郵便番号2
                    this.address1DataGridViewTextBoxColumn.ShiftJisMaxLength = 200; // 住所1
                    this.address2DataGridViewTextBoxColumn.ShiftJisMaxLength = 200; // 住所2
                    this.tel1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // TEL1
                    this.tel2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // TEL2
                    this.tel3DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // TEL3
                    this.fax1DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // FAX1
                    this.fax2DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // FAX2
                    this.fax3DataGridViewTextBoxColumn.ShiftJisMaxLength = 20; // FAX3
                    this.url1DataGridViewTextBoxColumn.ShiftJisMaxLength = 100; // URL1
                    this.url2DataGridViewTextBoxColumn.ShiftJisMaxLength = 100; // URL2
                    this.mail1DataGridViewTextBoxColumn.ShiftJisMaxLength = 255; // E-MAIL1
                    this.mail2DataGridViewTextBoxColumn.ShiftJisMaxLength = 255; // E-MAIL2
                    this.memoDataGridViewTextBoxColumn.ShiftJisMaxLength = 400; //テキストメモ
                }
                // Must stay after the block above: it overrides the generic zip limit of 20 with 9
                // for Catseye3 only.
                if (this.CurrentNameCardDatabaseModel.DeviceId == Constants.DeviceIds.Catseye3) {
                    this.zipCode1DataGridViewTextBoxColumn.ShiftJisMaxLength = 9; // 郵便番号1
                    this.zipCode2DataGridViewTextBoxColumn.ShiftJisMaxLength = 9; // 郵便番号2
                }
            }
        }

        /// <summary>
        /// Does nothing while the form is hidden. For a Coyote selection with a loaded model, if
        /// the node's unclassified flag differs from the model's HasGroupUnclassifiedData, the
        /// sidebar is reloaded and the contents are not. In every other case it calls
        /// LoadContents(false), which redraws the views without starting a new read.
        /// </summary>
        internal void ReloadContents() {
            if (this.Visible) {
                SideBar.SideBarBaseNode node = this.SelectedNode;
                // Coyoteのみ“分類のついていないデータ”が変化する可能性がある
                if (node != null && this.CurrentNameCardDatabaseModel != null && node.DeviceId == Constants.DeviceIds.Coyote) {
                    Boolean hasCoyoteUnclassifiedData = false;
                    if (node.DataKind == Constants.DataKind.Stock) {
                        // Any Coyote node that is not a Stock is read as a device node here.
                        hasCoyoteUnclassifiedData = (node as SideBar.SideBarStockNode).HasCoyoteUnclassifiedData;
                    } else {
                        hasCoyoteUnclassifiedData = (node as SideBar.SideBarDeviceNode).HasCoyoteUnclassifiedData;
                    }
                    if (hasCoyoteUnclassifiedData != (this.CurrentNameCardDatabaseModel as Model.NameCard.CoyoteNameCardDatabaseModel).HasGroupUnclassifiedData) {
                        this.ReloadSideBar();
                        return;
                    }
                }
                this.LoadContents(false);
            }
        }

        /// <summary>
        /// 内容（データベース、タブの中身、サイドバーの中身など）を読み込む
        /// </summary>
        /// <param name="schemeChanged">指定されたストック／デバイス／ボックスが前回と比較して変わったか</param>
        internal void LoadContents(Boolean schemeChanged) {
            // Prepares the model for the current selection and refreshes the toolbar and views.
            // When schemeChanged is true and card data exists, it starts an asynchronous read and
            // returns early. The view refresh then happens through the worker handlers.
            SideBar.SideBarBaseNode selectedNode = this.SelectedNode;
            //ボックスを選択している場合はBoxIdを設定する
            if (this.SelectedNode != null) {
                // For Catseye2/3 the model is narrowed to the selected box, and a non-box
                // selection resets BoxId to 0. This runs before BeginRead is called below. BoxId
                // is written only when it differs from the box's id.
                if (this.SelectedNode.DeviceId == Constants.DeviceIds.Catseye2 || this.SelectedNode.DeviceId == Constants.DeviceIds.Catseye3) {
                    if (this.CurrentNameCardDatabaseModel != null) {
                        if (this.SelectedNode.DataKind == Constants.DataKind.Box) {
                            if ((this.SelectedNode.BindData as Entity.Catseye2.Catseye2BoxData).BoxId != this.CurrentNameCardDatabaseModel.BoxId) {
                                this.CurrentNameCardDatabaseModel.BoxId = (this.SelectedNode.BindData as Entity.Catseye2.Catseye2BoxData).BoxId;
                            }
                        } else {
                            this.CurrentNameCardDatabaseModel.BoxId = 0;
                        }
                    }
                }
            }

            //名刺データを（BackGroundWorkerで）読み込む
            if (schemeChanged && this.CurrentNameCardDatabaseModel != null && this.HasNameCardData) {
                this.nameCardDataBindingSource.DataSource = new List<Entity.Briterel.NameCardData>();
                this.ClearCategory();
                this.HideCategoryTab();
                this.loadingPercentLabel.Text = "0%";
                this.loadingPanel.Visible = true;
                this.CurrentNameCardDatabaseModel.BeginRead(backgroundWorker_ProgressChanged, backgroundWorker_RunWorkerCompleted);
            }

            //名刺データを持っているか
            Boolean hasNameCardData = this.HasNameCardData;

            //ブックマークを持っているか
            Boolean hasBookmark = this.HasBookmark;

            //Coyoteは星絞込ボタンを殺しておく
            Boolean isCoyote = (this.SelectedNode != null && this.SelectedNode.DeviceId == Constants.DeviceIds.Coyote);

            //分類のついていないデータがあるか（coyoteのみ）
            //NOTE:ここだけ新着、編集あり、が含まれない
            Boolean hasCoyoteUnclassifiedData = (this.SelectedNode != null && ((this.SelectedNode.DeviceId == Constants.DeviceIds.Coyote) &&
                (((this.SelectedNode.DataKind == Constants.DataKind.Stock) && ((Forms.Main.SideBar.SideBarStockNode)this.SelectedNode).HasCoyoteUnclassifiedData) ||
                ((this.SelectedNode.DataKind == Constants.DataKind.Device) && ((Forms.Main.SideBar.SideBarDeviceNode)this.SelectedNode).HasCoyoteUnclassifiedData)))
            );

            // Only Enabled is updated here; the Ocelot-only visibility of this button is set in
            // RefreshToolBar.
            this.exportDmsImageButton.Enabled = hasNameCardData;

            // Duplication-only mode disables the star, bookmark and unclassified filters.
            // Otherwise they follow the same rules as in RefreshToolBar, but their Checked states
            // are left as they are.
            if (this.searchByDuplicationToolStripMenuItem.Checked) {
                //星絞込
                this.searchAreaStarButton.Enabled = false;
                //ブックマーク絞込
                this.filterByBookmarkButton.Enabled = false;
                //未分類
                this.searchUnclassifiedButton.Enabled = false;
            } else {
                //星絞込
                this.searchAreaStarButton.Enabled = hasNameCardData && !isCoyote;
                //ブックマーク絞込
                this.filterByBookmarkButton.Enabled = hasNameCardData ? hasBookmark : false;
                //未分類
                this.searchUnclassifiedButton.Enabled = hasCoyoteUnclassifiedData;
            }

            if (CurrentNameCardDatabaseModel != null) {
                // Keeps the model's duplicate-only flag in step with the menu check before the
                // views are redrawn.
                CurrentNameCardDatabaseModel.DuplicatedOnly = this.searchByDuplicationToolStripMenuItem.Checked;
                //名刺の枚数
                int nameCardCount = currentNameCardDatabaseModel.NameCardCount;
                // The "#,0" format adds thousands separators, so 12345 cards give " / 12,345 枚".
                String nameCardCountInfo = String.Format(" / {0:#,0} 枚", nameCardCount);

                // 検索領域のデータ名（ストック、ボックス、デバイス）
                if (selectedNode == null) {
                    this.searchAreaDataName.Text = String.Empty;
                } else if (selectedNode.DataKind == Constants.DataKind.Stock || selectedNode.DataKind == Constants.DataKind.Device) {
                    if (this.SelectedNode.DataKind == Constants.DataKind.Stock) {
                        this.searchAreaDataName.Text = (selectedNode.BindData as Entity.Briterel.StockManagementData).StockName + nameCardCountInfo;
                    } else {
                        this.searchAreaDataName.Text = (selectedNode.BindData as Entity.Briterel.DeviceManagementData).DeviceName + nameCardCountInfo;
                    }
                } else if (selectedNode.DataKind == Constants.DataKind.Box) {
                    string stockOrDeviceName;
                    if (selectedNode.ParentNode.DataKind == Constants.DataKind.Stock) {
                        stockOrDeviceName = (selectedNode.ParentNode.BindData as Entity.Briterel.StockManagementData).StockName;
                    } else {
                        stockOrDeviceName = (selectedNode.ParentNode.BindData as Entity.Briterel.DeviceManagementData).DeviceName;
                    }
                    String concatenatedName = String.Format("{0}\n{1}", stockOrDeviceName, (selectedNode.BindData as Entity.Catseye2.Catseye2BoxData).Name);
                    // For a box the count goes after the box name on the second line, for example
                    // "Stock A\nBox 1 / 12,345 枚".
                    this.searchAreaDataName.Text = concatenatedName + nameCardCountInfo;
                } else {
                    this.searchAreaDataName.Text = String.Empty;
                }
            }

            //名刺データを（BackGroundWorkerで）読み込んだ場合はFormの更新を抜ける
            if (schemeChanged && this.CurrentNameCardDatabaseModel != null && this.HasNameCardData) {
                return;
            }
            // リストビュー
            if (this.changeToListViewButton.Checked) {
                // If neither view toggle is checked, neither list nor category data is redrawn,
                // but the detail view and the image below are still refreshed.
                this.ShowListData();
            } else if (this.changeToCategoryViewButton.Checked) {
                // カテゴリビュー
                this.ShowCategoryData();
            }
            // 個別詳細ビュー
            this.RefreshDetailView();
            // 名刺画像
            this.RefreshNameCardImage(true);
        }

        /// <summary>
        /// Shows the loading panel again if it was hidden and ignores reports of 0. The first
        /// positive report, while the label still reads "0%", updates the label and calls
        /// ReloadContents so partial data is shown. Later reports only update the label and repaint
        /// the panel. For example, 0%→15% reloads, but 15%→40% only changes the text. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            try {
                if (!this.loadingPanel.Visible) {
                    this.loadingPanel.Visible = true;
                }
                if (e.ProgressPercentage > 0) {
                    //一回目のLoad時はまず一回表示する
                    if (this.loadingPercentLabel.Text.Equals("0%")) {
                        this.loadingPercentLabel.Text = e.ProgressPercentage.ToString() + "%";
                        this.ReloadContents();
                    } else {
                        this.loadingPercentLabel.Text = e.ProgressPercentage.ToString() + "%";
                        this.loadingPanel.Refresh();
                    }
                }
            } catch (Exception ex) {
                Util.Logger.Error("ロード進捗変化処理で例外発生", ex);
            }
        }
        /// <summary>
        /// Hides the loading panel and calls ReloadContents to show the full result. It does not
        /// look at e.Error or e.Cancelled. Exceptions are logged, not rethrown.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                this.loadingPanel.Visible = false;
                this.ReloadContents();
            } catch (Exception ex) {
                Util.Logger.Error("ロード完了処理で例外発生", ex);
            }
        }

        /// <summary>
        /// Worker body: expects e.Argument to be an object array with the database model at index
        /// 0, and fills the model's card list by calling GetNameCardList on the worker thread.
        /// </summary>
        private void LoadContentsInBackground(Object sender, DoWorkEventArgs e) {
            Object[] args = e.Argument as object[];
            Model.NameCard.NameCardDatabaseModel nameCardDatabaseModel = args[0] as Model.NameCard.NameCardDatabaseModel;
            nameCardDatabaseModel.GetNameCardList();
        }
    }
}
