/*
 * Shows and edits the properties of one stock in a dialog. Load opens the stock's name-card
 * database, fills in the device type, serial number, location, card count, disk size and
 * timestamps, and then shows or hides controls by device kind. Password use is driven by the two
 * radio buttons and the change button. That button's Tag holds a PasswordStatus number, and a
 * click grows or shrinks the window by 90 pixels on a background thread that marshals each step to
 * the UI thread. SetOkButtonEnabled runs again after every name, place, radio or password change.
 * StockData must be set before Load runs, and IsSettingsPassword, NewPassword, ConfirmPassword and
 * InputStockName expose the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Stock
{
    public partial class StockPropertyPopup : BaseDialog
    {
        /// <summary>
        /// Lets the background animation thread pass the next height to _SetWindowHeight through
        /// Invoke.
        /// </summary>
        private delegate void SetWindowHeightDelegate(int height);
        /// <summary>
        /// Set to true at the end of SetVisible. Load and SetVisible check it so that the Dnh20
        /// height growth and the Ocelot control shifts happen only once per instance, even if Load
        /// runs again.
        /// </summary>
        private bool isLayoutInitialized = false;
        /// <summary>
        /// Every handler reads this without a null check, so it must be assigned before the form
        /// loads.
        /// </summary>
        private StockManagementData stockData = null;
        /// <summary>
        /// Snapshot of isSettingsPassword taken in Load. radioButton_CheckedChanged uses it to
        /// decide whether choosing "use" opens the password fields at once or only shows the change
        /// button.
        /// </summary>
        private bool defaultIsSettingsPassword = false;
        /// <summary>
        /// Read as the initial radio state in Load and overwritten with the "use" radio's state
        /// when OK is clicked.
        /// </summary>
        private bool isSettingsPassword = false;
        /// <summary>
        /// True while a height animation thread is running. passwordChangeButton_Click ignores
        /// clicks until SetWindowHeightInBackground clears it.
        /// </summary>
        private bool running = false;

        /// <summary>
        /// ストック管理データを取得または設定します。
        /// </summary>
        public StockManagementData StockData
        {
            // A plain pass-through to stockData; nothing is reloaded when it is set after Load.
            get { return this.stockData; }
            set { this.stockData = value; }
        }

        /// <summary>
        /// Input and output: the initial password-use choice before showing, and the "use" radio
        /// state after OK.
        /// </summary>
        public bool IsSettingsPassword
        {
            get { return this.isSettingsPassword; }
            set { this.isSettingsPassword = value; }
        }

        /// <summary>
        /// Returns the raw, untrimmed text; it is empty whenever the "disuse" radio has cleared the
        /// fields.
        /// </summary>
        public string NewPassword
        {
            get
            {
                return this.inputPasswordTextBox.Text;
            }
        }

        public string ConfirmPassword
        {
            get
            {
                return this.confirmPasswordTextBox.Text;
            }
        }

        /// <summary>
        /// Leading and trailing spaces are trimmed here, while SetOkButtonEnabled rejects a name
        /// that is only whitespace.
        /// </summary>
        public string InputStockName
        {
            get
            {
                return this.stockNameTextBox.Text.Trim();
            }
        }

        public StockPropertyPopup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 設定対象データに応じているラジオボタンをチェックします。
        /// </summary>
        /// <param name="check">true:使用する</param>
        public void SetRadioButton(bool check)
        {
            // Setting Checked also raises radioButton_CheckedChanged. That handler may already
            // open or close the password fields before the two calls below run.
            if (check)
            {
                this.useRadioButton.Checked = true;
            }
            else
            {
                this.disuseRadioButton.Checked = true;
            }
            // Calls SetOkButtonEnabled, which reads StockData.DeviceId, so StockData must already
            // be set.
            this.SetOkButtonEnabled();
            this.SetPasswordTextBox();
        }

        /// <summary>
        ///  Catseye2、Catseye3は「半角数字のみ」、それ以外は
        /// 「半角のみ」に制限する。
        /// </summary>
        private void SetAcceptPassword()
        {
            // Compares the displayed device-type text with the two part-number constants. It
            // therefore has to run after Load has filled displayDeviceTypeLabel.
            if (this.displayDeviceTypeLabel.Text == AppSettings.PartNumberCatseye3
                || this.displayDeviceTypeLabel.Text == AppSettings.PartNumberCatseye2)
            {
                this.inputPasswordTextBox.AcceptKeys = AcceptKeys.NumberOnly;
                this.confirmPasswordTextBox.AcceptKeys = AcceptKeys.NumberOnly;
            }
            else
            {
                this.inputPasswordTextBox.AcceptKeys = AcceptKeys.HalfWidth;
                this.confirmPasswordTextBox.AcceptKeys = AcceptKeys.HalfWidth;
            }

        }

        private void SetOkButtonEnabled()
        {
            // Each branch is checked in order and the first match wins. An empty name disables OK
            // for every device, and for Ocelot an empty place path also disables it.
            if (string.IsNullOrWhiteSpace(this.stockNameTextBox.Text))
            {
                this.okButton.Enabled = false;
            }
            else if (this.StockData.DeviceId == (int)DeviceIds.Ocelot
                    && string.IsNullOrEmpty(this.displayPlaceText.Text))
            {
                this.okButton.Enabled = false;
            }
            else if (this.useRadioButton.Checked == true)
            {
                // The password rule applies only while the change button's Tag says the fields are
                // open. When a password already exists and is not being changed, "use" is accepted
                // as is.
                if (this.passwordChangeButton.Tag.ToString() == ((int)PasswordStatus.Setting).ToString())
                {
                    // Only lengths are compared here. For example, "1234" with "12" fails, and any
                    // new password of 3 characters fails even when both fields match.
                    if (this.NewPassword.Length >= 4
                        && this.NewPassword.Length == this.ConfirmPassword.Length)
                    {
                        this.okButton.Enabled = true;
                    }
                    else
                    {
                        this.okButton.Enabled = false;
                    }
                }
                else
                {
                    this.okButton.Enabled = true;
                }
            }
            else
            {
                this.okButton.Enabled = true;
            }

        }

        private void SetPasswordTextBox()
        {
            // The two checks are separate ifs, so a state where neither radio is checked changes
            // nothing.
            if (this.useRadioButton.Checked == true)
            {
                this.inputPasswordTextBox.Enabled = true;
                this.passwordVisibleCheckBox.Enabled = true;
                this.confirmPasswordTextBox.Enabled = true;
            }
            if (this.disuseRadioButton.Checked == true)
            {
                // Clearing the fields raises passwardTextBox_TextChanged, which recomputes the OK
                // button.
                this.inputPasswordTextBox.Text = string.Empty;
                this.confirmPasswordTextBox.Text = string.Empty;
                this.inputPasswordTextBox.Enabled = false;
                this.confirmPasswordTextBox.Enabled = false;
                this.passwordVisibleCheckBox.Enabled = false;
            }
        }

        private void SetVisible()
        {
            // Each flag compares the stock's numeric DeviceId with one DeviceIds value. At most
            // one flag can be true.
            bool isCatseye3 = (this.stockData.DeviceId == (int)DeviceIds.Catseye3);
            bool isOcelot = (this.stockData.DeviceId == (int)DeviceIds.Ocelot);
            bool isDnh20 = (this.stockData.DeviceId == (int)DeviceIds.Dnh20);

            // The serial number is hidden for Catseye3 and Ocelot, and the password choice is
            // hidden for Catseye3 only. The Coyote row below is shown for those two kinds only.
            this.serialNumberLabel.Visible = !isCatseye3 && !isOcelot;
            this.displaySerialNumberLabel.Visible = !isCatseye3 && !isOcelot;
            this.usePasswardLabel.Visible = !isCatseye3;
            this.useRadioButton.Visible = !isCatseye3;
            this.disuseRadioButton.Visible = !isCatseye3;

            this.coyoteChangeButton.Visible = (isCatseye3 || isOcelot);
            this.coyoteLabel.Visible = (isCatseye3 || isOcelot);
            this.coyoteMessageLabel.Visible = (isCatseye3 || isOcelot);

            this.dnh20Panel.Visible = isDnh20;

            // Grows both the form and the bottom panel by the 110-pixel height of dnh20Panel,
            // which the designer docks at the top of the bottom panel.
            if (!isLayoutInitialized)
            {
                if (isDnh20)
                {
                    this.Height += 110;
                    this.bottomPanel.Height += 110;
                }
            }
            if (!isLayoutInitialized)
            {
                // For Ocelot the Coyote button is lifted 8 pixels above the label's row, and the
                // message is placed 4 pixels to its right. With the designer values X 149 and
                // width 75, the message moves to X 228.
                if (isOcelot)
                {
                    this.coyoteChangeButton.Location = new System.Drawing.Point(
                                                                this.coyoteChangeButton.Location.X,
                                                                this.coyoteLabel.Location.Y - 8);

                    this.coyoteMessageLabel.Location = new System.Drawing.Point(
                                                                this.coyoteChangeButton.Location.X + this.coyoteChangeButton.Width + 4,
                                                                this.coyoteMessageLabel.Location.Y);
                }
            }

            this.isLayoutInitialized = true;
        }

        private void GetCoyoteImportMethodData()
        {
            //Catseye3の場合は、シリアル番号、それ以外は、ストックIDをキーにする。
            CoyoteImportMethodData existingImportMethodData = null;
            // The lookup key is the serial number for Catseye3 and the stock ID for every other
            // kind. This must match the key used in coyoteChangeButton_Click to read the same
            // entry.
            if (this.stockData.DeviceId == (int)DeviceIds.Catseye3)
            {
                existingImportMethodData = UserSettings.GetCoyoteImportMethod(this.stockData.SerialNumber);
            }
            else
            {
                existingImportMethodData = UserSettings.GetCoyoteImportMethod(this.stockData.StockId);
            }
            string message = "未設定";

            // With no stored method the label keeps the "unset" text. Otherwise the text is the
            // method name, with a row description added for the two group methods.
            if (existingImportMethodData != null)
            {
                message = CoyoteImportMethodsName.ToString(existingImportMethodData.ImportMethod);

                if (existingImportMethodData.ImportMethod == CoyoteImportMethods.SaveToExistsGroup)
                {
                    // A temporary CategoryData is built only to turn the stored row, sub and group
                    // indexes into a display name.
                    CategoryData categoryData = new CategoryData();
                    categoryData.CoyoteRowIndex = existingImportMethodData.RowIndex;
                    categoryData.CoyoteSubIndex = existingImportMethodData.SubIndex;
                    categoryData.CoyoteGroupIndex = existingImportMethodData.GroupIndex;

                    message = message + "(行 : " + categoryData.CoyoteRowGroupName + ")";
                }
                else if (existingImportMethodData.ImportMethod == CoyoteImportMethods.SaveToNewGroup)
                {
                    // For a new group only the row and sub indexes are set, and the row name is
                    // used instead of the row-group name.
                    CategoryData categoryData = new CategoryData();
                    categoryData.CoyoteRowIndex = existingImportMethodData.RowIndex;
                    categoryData.CoyoteSubIndex = existingImportMethodData.SubIndex;

                    message = message + "(行 : " + categoryData.CoyoteRowName + ")";
                }
            }

            this.coyoteMessageLabel.Text = message;
        }
        #region フォームイベント

        private void StockPropertyPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // The database model is opened only for the duration of this block. It is disposed
                // before the user interacts with the form, and later handlers open their own.
                using (NameCardDatabaseModel db = NameCardDatabaseModel.Initialize(this.stockData))
                {
                    this.stockIcon.Image = this.stockData.IconImage;
                    this.stockNameTextBox.Text = this.stockData.StockName;

                    this.displayDeviceTypeLabel.Text =
                        DeviceIdName.ToString((DeviceIds)this.stockData.DeviceId);

                    // Catseye gets a suffix on its device text, and Catseye3 gets its database
                    // version and, when known, its language.
                    if (this.stockData.DeviceId == (int)DeviceIds.Catseye)
                    {
                        this.displayDeviceTypeLabel.Text = this.displayDeviceTypeLabel.Text + "　ベースデータ";
                    }
                    else if (this.stockData.DeviceId == (int)DeviceIds.Catseye3)
                    {
                        Version databaseVersion = db.DatabaseVersion;
                        this.displayDeviceTypeLabel.Text += " (Version " + VersionUtil.ConvertToString(databaseVersion) + ")";

                        LanguageMode languageMode = db.LanguageMode;
                        if (languageMode != LanguageMode.Unknown)
                        {
                            string languageModeText = "日本語";
                            if (languageMode == LanguageMode.English)
                            {
                                languageModeText = "英語";
                            }
                            this.displayDeviceTypeLabel.Text += "　　　　　言語　　" + languageModeText;
                        }
                    }

                    // Catseye3 stocks, and stocks flagged with a default serial, show "-" instead
                    // of a serial number.
                    if (this.stockData.DeviceId == (int)DeviceIds.Catseye3
                        || this.stockData.IsDefaultSerial == true)
                    {
                        this.displaySerialNumberLabel.Text = "-";
                    }
                    else
                    {
                        this.displaySerialNumberLabel.Text = this.stockData.SerialNumber;
                    }

                    string rootPath = db.RootPath;

                    // For Ocelot the place box becomes an editable save-folder field with a browse
                    // button, an open-folder link and the Dropbox check box. The
                    // isLayoutInitialized guard keeps the resizing and moves from repeating when
                    // Load runs again.
                    if (db.DeviceId == DeviceIds.Ocelot)
                    {
                        if (!this.isLayoutInitialized)
                        {
                            this.placeLabel.Text = "保存場所";
                            this.displayPlaceText.Text = CommonSettings.GetOcelotDmsSaveDirPath(db.UniqueId);
                            this.displayPlaceText.BorderStyle = BorderStyle.Fixed3D;
                            this.displayPlaceText.ReadOnly = false;
                            this.displayPlaceText.TabStop = true;
                            this.displayPlaceText.BackColor = System.Drawing.Color.White;
                            this.displayPlaceText.ForeColor = System.Drawing.Color.Black;
                            // The box is narrowed by 40 pixels, which is the width of
                            // referenceButton, so the button fits to its right.
                            this.displayPlaceText.Width = this.displayPlaceText.Width - 40;
                            this.referenceButton.Visible = true;
                            this.folderOpenLinkLabel.Visible = true;
                            this.useDropboxCheckBox.Visible = true;
                            this.useDropboxCheckBox.Checked = CommonSettings.GetOcelotIsUseDropbox(db.UniqueId);

                            // The form grows by the check box height plus 4 pixels. The place row
                            // and the separator line move up by the same amount, leaving room for
                            // the check box at the place row's old position.
                            this.Height = this.Height + this.useDropboxCheckBox.Height + 4;
                            this.referenceButton.Location = new System.Drawing.Point(
                                            this.referenceButton.Location.X, this.referenceButton.Location.Y - (this.useDropboxCheckBox.Height + 4));

                            this.folderOpenLinkLabel.Location = new System.Drawing.Point(
                                            this.folderOpenLinkLabel.Location.X, this.folderOpenLinkLabel.Location.Y - (this.useDropboxCheckBox.Height + 4));

                            this.displayPlaceText.Location = new System.Drawing.Point(
                                            this.displayPlaceText.Location.X, this.displayPlaceText.Location.Y - (this.useDropboxCheckBox.Height + 4));

                            this.placeLabel.Location = new System.Drawing.Point(
                                            this.placeLabel.Location.X, this.placeLabel.Location.Y - (this.useDropboxCheckBox.Height + 4));

                            this.label1.Location = new System.Drawing.Point(
                                            this.label1.Location.X, this.label1.Location.Y - (this.useDropboxCheckBox.Height + 4));
                        }
                    }
                    else
                    {
                        this.displayPlaceText.Text = rootPath;
                    }
                    // The "#,0" format adds thousands separators, so 12345 cards show as "12,345
                    // 枚".
                    this.displayCountLabel.Text = db.NameCardCount.ToString("#,0") + " 枚";

                    // The unit is chosen by thresholds of 1 KiB, 1 MiB and 1 GiB, using decimal
                    // division. For example, 1572864 bytes is 1.5 MiB, so it shows as "1.5 MB".
                    decimal length = (decimal)FileUtil.Length(rootPath);
                    if (length < 1024)
                    {
                        this.displaySizeLabel.Text = length.ToString("#,0") + " B";
                    }
                    else if (length < 1048576)
                    {
                        decimal v = length / 1024;
                        this.displaySizeLabel.Text = v.ToString("#,0.0") + " KB";
                    }
                    else if (length < 1073741824)
                    {
                        decimal v = length / 1048576;
                        this.displaySizeLabel.Text = v.ToString("#,0.0") + " MB";
                    }
                    else
                    {
                        decimal v = length / 1073741824;
                        this.displaySizeLabel.Text = v.ToString("#,0.0") + " GB";
                    }

                    DateTime d1 = FileUtil.CreateTime(rootPath);
                    // A DateTime.MinValue result from FileUtil is shown as a blank label instead
                    // of a date.
                    if (d1 == DateTime.MinValue)
                    {
                        this.displayCreationTimeLabel.Text = "";
                    }
                    else
                    {
                        this.displayCreationTimeLabel.Text = DateUtil.ToString(d1, "yyyy年MM月dd日 HH時mm分ss秒");
                    }

                    DateTime d2 = FileUtil.UpdateTime(rootPath);
                    if (d2 == DateTime.MinValue)
                    {
                        this.displayLastWriteTimeLabel.Text = "";
                    }
                    else
                    {
                        this.displayLastWriteTimeLabel.Text = DateUtil.ToString(d2, "yyyy年MM月dd日 HH時mm分ss秒");
                    }

                    // Catseye3 stocks set AutoCheck to false on both radios, so clicks cannot
                    // change them, and SetRadioButton is skipped. Every other kind starts from the
                    // stored password state.
                    this.defaultIsSettingsPassword = this.isSettingsPassword;
                    if (this.stockData.DeviceId == (int)DeviceIds.Catseye3)
                    {
                        this.useRadioButton.AutoCheck = false;
                        this.disuseRadioButton.AutoCheck = false;
                        this.passwordChangeButton.Visible = false;
                    }
                    else
                    {
                        this.SetRadioButton(this.defaultIsSettingsPassword);
                    }
                    // Runs after the device-type label has been filled, since SetAcceptPassword
                    // compares its text.
                    SetAcceptPassword();
                    okButton.Focus();
                    okButton.Select();
                    // SetVisible sets isLayoutInitialized to true, so it must come after the
                    // Ocelot layout block above has checked that flag.
                    this.SetVisible();
                    if ((this.stockData.DeviceId == (int)DeviceIds.Catseye3)
                        || this.stockData.DeviceId == (int)DeviceIds.Ocelot)
                    {
                        this.GetCoyoteImportMethodData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is only logged, so the form still opens with whatever
                // fields were filled before the exception.
                Logger.Error("例外発生", ex);
            }
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// Opens the Coyote import popup with the stored method preselected. On OK it saves or
        /// removes the method and then refreshes the label; on cancel or a load error it returns
        /// without refreshing.
        /// </summary>
        private void coyoteChangeButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Catseye3の場合は、シリアル番号、それ以外は、ストックIDをキーにする。
                CoyoteImportMethodData existingImportMethodData = null;
                if (this.stockData.DeviceId == (int)DeviceIds.Catseye3)
                {
                    existingImportMethodData = UserSettings.GetCoyoteImportMethod(this.stockData.SerialNumber);
                }
                else
                {
                    existingImportMethodData = UserSettings.GetCoyoteImportMethod(this.stockData.StockId);
                }
                using (NameCardDatabaseModel db = NameCardDatabaseModel.Initialize(this.stockData))
                {
                    using (SaveCoyoteDataPopup popup = new SaveCoyoteDataPopup(db.IsCoyoteVer2OrLater))
                    {
                        // If the category list or language cannot be read, the error is shown to
                        // the user and the popup is never opened.
                        try
                        {
                            popup.ExistsGroupList = db.GetCoyoteCategoryListByGroup();
                            popup.LanguageMode = db.LanguageMode;
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("例外発生", ex);
                            MessagePopup.ErrorRaiseException(this, ex);
                            return;
                        }
                        // Device-backed databases are opened as user data and all others as shared
                        // data.
                        popup.DataKind = db.IsDevice ? DataKind.User : DataKind.Shared;
                        popup.SelectedImportMethodData = existingImportMethodData;
                        if (popup.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        CoyoteImportMethodData new_importMethodData = popup.SelectedImportMethodData;
                        // The key of the returned method is filled from the open database: its
                        // serial number for Catseye3 and its UniqueId for every other kind.
                        if (this.stockData.DeviceId == (int)DeviceIds.Catseye3)
                        {
                            new_importMethodData.Key = db.SerialNumber;
                        }
                        else
                        {
                            new_importMethodData.Key = db.UniqueId;
                        }

                        // FixAction decides whether the choice is stored or the existing entry for
                        // that key is deleted.
                        if (popup.FixAction == true)
                        {
                            UserSettings.SetCoyoteImportMethod(new_importMethodData);
                        }
                        else
                        {
                            UserSettings.RemoveCoyoteImportMethod(new_importMethodData);
                        }
                    }
                }
                this.GetCoyoteImportMethodData();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// okButton carries DialogResult.OK from the designer, so the dialog closes after this
        /// handler unless DialogResult is reset to None here. An exception is logged and the dialog
        /// still closes with OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsSettingsPassword = this.useRadioButton.Checked;

                //Ocelotの場合は、保存場所とDropbox利用設定を記録する。
                if (this.stockData.DeviceId == (int)DeviceIds.Ocelot)
                {
                    // Only the last path segment is checked. "D:\Dropbox" passes silently, while
                    // "D:\Docs" with the box ticked asks for confirmation first.
                    if (this.useDropboxCheckBox.Checked
                        && !Path.GetFileName(this.displayPlaceText.Text).StartsWith("Dropbox"))
                    {
                        if (MessagePopup.QuestionConfirmDropboxFolder(this) != SDialogResult.OK)
                        {
                            // Resetting DialogResult keeps the dialog open so the user can pick
                            // another folder. Nothing has been saved at this point.
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    // The folder and the Dropbox flag are stored under StockData.StockId, and only
                    // after any confirmation has passed.
                    CommonSettings.SetOcelotDmsSaveDirPath(this.StockData.StockId, this.displayPlaceText.Text);
                    CommonSettings.SetOcelotIsUseDropbox(this.StockData.StockId, this.useDropboxCheckBox.Checked);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// displayPlaceText's TextChanged event is also wired here, so editing or browsing the
        /// Ocelot folder re-evaluates the OK button.
        /// </summary>
        private void stockNameTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// This handler runs for both radio buttons, so one switch between them usually raises it
        /// twice, once for the button being unchecked and once for the one being checked.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //使用する、使用しないパスワードの当たり判定
                this.SetPasswordTextBox();

                if (this.useRadioButton.Checked == true)
                {
                    // When no password existed at load, choosing "use" opens the entry fields at
                    // once through the change button's click handler, and the button itself stays
                    // hidden. That hidden button is then the only way the fields can close,
                    // through the "disuse" branch below.
                    if (this.defaultIsSettingsPassword == false)
                    {
                        this.passwordChangeButton.Visible = false;
                        this.passwordChangeButton_Click(
                            this.passwordChangeButton, new System.EventArgs());
                    }
                    else
                    {
                        this.passwordChangeButton.Visible = true;
                    }
                }
                else
                {
                    // Switching to "disuse" while the fields are open triggers the same click
                    // handler, which closes them, shrinks the window and clears the text.
                    if (this.passwordChangeButton.Tag.ToString() == ((int)PasswordStatus.Setting).ToString())
                    {
                        this.passwordChangeButton_Click(
                            this.passwordChangeButton, new System.EventArgs());
                    }
                    this.passwordChangeButton.Visible = false;
                }
                this.SetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void passwardTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetPasswordTextBox();
                this.SetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void passwordVisibleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The mask is toggled from inputPasswordTextBox's current character, not from the
                // check box's Checked value. Both boxes are always set to the same mask.
                if (this.inputPasswordTextBox.PasswordChar == 0)
                {
                    this.inputPasswordTextBox.PasswordChar = '●';
                    this.confirmPasswordTextBox.PasswordChar = '●';
                }
                else
                {
                    this.inputPasswordTextBox.PasswordChar = '\0';
                    this.confirmPasswordTextBox.PasswordChar = '\0';
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// Each click toggles between the two PasswordStatus values. Both radios stay disabled
        /// until the animation thread re-enables them, so a status change cannot overlap a running
        /// resize.
        /// </summary>
        private void passwordChangeButton_Click(object sender, EventArgs e)
        {
            try
            {
                //アニメーションで動いているかチェック
                if (this.running == true)
                {
                    return;
                }

                if (this.passwordChangeButton.Tag.ToString() == ((int)PasswordStatus.None).ToString())
                {
                    // Opening only grows the window. The fields themselves become visible when the
                    // animation finishes, from SetWindowHeightInBackground.
                    this.passwordChangeButton.Text = "変更中止";
                    this.passwordChangeButton.Tag = ((int)PasswordStatus.Setting).ToString();

                    this.running = true;
                    this.disuseRadioButton.Enabled = false;
                    this.useRadioButton.Enabled = false;

                    this.SetWindowHeight(this.Height + 90);
                }
                else if (this.passwordChangeButton.Tag.ToString() == ((int)PasswordStatus.Setting).ToString())
                {
                    this.passwordChangeButton.Text = "パスワード変更";
                    this.passwordChangeButton.Tag = ((int)PasswordStatus.None).ToString();

                    // Closing hides the fields before shrinking, so they are not visible while the
                    // window area shrinks.
                    this.inputPasswordLabel.Visible = false;
                    this.inputPasswordTextBox.Visible = false;
                    this.confirmPasswordLabel.Visible = false;
                    this.confirmPasswordTextBox.Visible = false;
                    this.passwordVisibleCheckBox.Visible = false;

                    this.running = true;
                    this.disuseRadioButton.Enabled = false;
                    this.useRadioButton.Enabled = false;

                    this.SetWindowHeight(this.Height - 90);
                    // The texts are cleared after the Tag is already back to None, so the
                    // TextChanged handlers see a closed state.
                    this.inputPasswordTextBox.Text = string.Empty;
                    this.confirmPasswordTextBox.Text = string.Empty;
                }
                this.SetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// スレッドの作成
        /// </summary>
        /// <param name="height">ウィンドウの高さ</param>
        private void SetWindowHeight(int height)
        {
            // A new thread is started for each animation; the running flag is what keeps two
            // animations from overlapping.
            System.Threading.Thread thread = new System.Threading.Thread(
            new System.Threading.ParameterizedThreadStart(SetWindowHeightInBackground));

            thread.Start(height);
        }

        /// <summary>
        /// ウィンドウの高さの設定
        /// </summary>
        /// <param name="height">ウィンドウの高さ</param>
        private void _SetWindowHeight(int height)
        {
            // Runs on the UI thread through TryInvoke, and is the only place the animation changes
            // the form height.
            this.Height = height;
        }

        /// <summary>
        /// パスワードの表示テキストボックスを見せます。
        /// </summary>
        private void ShowPasswordTextBox()
        {
            this.inputPasswordLabel.Visible = true;
            this.inputPasswordTextBox.Visible = true;
            this.confirmPasswordLabel.Visible = true;
            this.confirmPasswordTextBox.Visible = true;
            this.passwordVisibleCheckBox.Visible = true;
        }

        /// <summary>
        /// 使用する、使用しないラジオボタンを有効にします。
        /// </summary>
        private void SetPassowrdUseRadioButtonEnabled()
        {
            this.disuseRadioButton.Enabled = true;
            this.useRadioButton.Enabled = true;
        }

        /// <summary>
        /// UIスレッドで処理を実行します。閉じたフォームはもう一度表示されるまで待ち、破棄された場合は false を返します。
        /// </summary>
        private bool TryInvoke(Delegate method, params object[] args)
        {
            // Retries every 10 ms while the window has no handle, and stops with false once the
            // form is disposed. A form that is closed but never disposed keeps the thread waiting.
            while (!this.IsDisposed)
            {
                try
                {
                    this.Invoke(method, args);
                    return true;
                }
                catch (ObjectDisposedException)
                {
                    // A form that is disposed during Invoke ends the animation instead of
                    // retrying.
                    return false;
                }
                catch (InvalidOperationException)
                {
                    // ウィンドウハンドルがない（閉じている）
                    System.Threading.Thread.Sleep(10);
                }
            }
            return false;
        }

        /// <summary>
        /// ウィンドウの高さをアニメーションするメソッド
        /// </summary>
        /// <param name="heightObject">ウィンドウの高さ</param>
        private void SetWindowHeightInBackground(object heightObject)
        {
            //オブジェクト型から整数型へキャスト
            int height = (int)heightObject;

            //パスワードテキストボックスの表示状態
            bool showPasswordTextBox = false;

            //指定の高さが現在の高さよりも大きいか
            if (height > this.Height)
            {
                //ウィンドウの高さが大きいならば
                showPasswordTextBox = true;
            }

            // Steps are 15 pixels while more than 50 remain, then 5 pixels while more than 10
            // remain, then a jump to the target. For example, 377 to 467 goes 392, 407, 422, 427,
            // 432 … 457, 467, with 10 ms between steps.
            while (this.Height != height)
            {
                int newHeight;
                if (this.Height < height)
                {
                    if (this.Height + 50 < height)
                    {
                        newHeight = this.Height + 15;
                    }
                    else if (this.Height + 10 < height)
                    {
                        newHeight = this.Height + 5;
                    }
                    else
                    {
                        newHeight = height;
                    }
                }
                else if (this.Height > height)
                {
                    if (this.Height - 50 > height)
                    {
                        newHeight = this.Height - 15;
                    }
                    else if (this.Height - 10 > height)
                    {
                        newHeight = this.Height - 5;
                    }
                    else
                    {
                        newHeight = height;
                    }
                }
                else
                {
                    newHeight = height;
                }
                // If the form is disposed during the animation, running is cleared and the fields
                // and radios are left as they are.
                if (!this.TryInvoke(
                    new SetWindowHeightDelegate(this._SetWindowHeight), new object[] { newHeight }))
                {
                    this.running = false;
                    return;
                }
                System.Threading.Thread.Sleep(10);
            }

            //パスワードの表示状態にする
            if (showPasswordTextBox == true)
            {
                // Only a growing animation reveals the password fields; a shrinking one leaves
                // them hidden by the click handler.
                this.TryInvoke(new MethodInvoker(this.ShowPasswordTextBox));
            }

            //使用する、使用しない選択を有効にする
            this.TryInvoke(new MethodInvoker(this.SetPassowrdUseRadioButtonEnabled));
            // running is cleared only after the radios are re-enabled, so further clicks are
            // accepted once the layout has settled.
            this.running = false;
        }
        #endregion

        #region 各ボタン・ラベルイベント

        /// <summary>
        /// [会った日順 クリア]ボタンを押した場合の処理
        /// </summary>
        private void clearContactTimeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is changed unless the user confirms.
                if (MessagePopup.QuestionClearContactTime(this) != SDialogResult.OK)
                {
                    return;
                }

                // The model returned for this stock must be a Catseye3NameCardDatabaseModel. Any
                // other type throws InvalidCastException, which is only logged.
                using (NameCardDatabaseModel db =
                    NameCardDatabaseModel.Initialize(this.stockData))
                {
                    ((Catseye3NameCardDatabaseModel)db).ClearContactTime();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// [閲覧日順 クリア]ボタンを押した場合の処理
        /// </summary>
        private void clearUpdateTimeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as clearContactTimeButton_Click, but it clears the update times.
                if (MessagePopup.QuestionClearUpdateTime(this) != SDialogResult.OK)
                {
                    return;
                }
                using (NameCardDatabaseModel db =
                    NameCardDatabaseModel.Initialize(this.stockData))
                {
                    ((Catseye3NameCardDatabaseModel)db).ClearUpdateTime();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void referenceButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The browser starts at the current text. On OK the new path goes into
                // displayPlaceText, whose TextChanged event re-checks the OK button.
                this.folderBrowserDialog.Description = "DMSファイルの保存先を選択";
                this.folderBrowserDialog.SelectedPath = this.displayPlaceText.Text;

                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.displayPlaceText.Text = this.folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void folderOpenLinkLabel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // For the 20×20 designer size, this fills a gray circle at (2,2) sized 16×16. It
                // then draws a shaft from (5,10) to (15,10) and an arrow head through (8,5),
                // (15,10) and (8,15).
                Rectangle rect = folderOpenLinkLabel.ClientRectangle;

                // The pen uses the label's own back colour, so the arrow appears as a cut-out over
                // the gray circle.
                using (Pen p = new Pen(this.folderOpenLinkLabel.BackColor, 2))
                {
                    p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                    p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                    p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    using (Brush b = new SolidBrush(Color.Gray))
                    {
                        e.Graphics.FillEllipse(b, 2, 2, rect.Width - 4, rect.Height - 4);
                    }
                    e.Graphics.DrawLine(p, 5, rect.Height / 2, rect.Width - 5, rect.Height / 2);
                    e.Graphics.DrawLines(p, new Point[] { new Point(rect.Width / 2 - 2, 5), new Point(rect.Width - 5, rect.Height / 2), new Point(rect.Width / 2 - 2, rect.Height - 5) });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        private void folderOpenLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A folder is opened directly, a file path opens its containing folder, and
                // anything else shows a warning. The path is wrapped in quotes so that paths with
                // spaces reach explorer.exe as one argument.
                string dirPath = this.displayPlaceText.Text;
                if (System.IO.Directory.Exists(dirPath))
                {
                    System.Diagnostics.Process process1 = new System.Diagnostics.Process();
                    process1.StartInfo = new System.Diagnostics.ProcessStartInfo("explorer.exe", "\"" + dirPath + "\"");
                    process1.Start();
                }
                else if (System.IO.File.Exists(dirPath))
                {
                    dirPath = System.IO.Path.GetDirectoryName(dirPath);
                    System.Diagnostics.Process process1 = new System.Diagnostics.Process();
                    process1.StartInfo = new System.Diagnostics.ProcessStartInfo("explorer.exe", "\"" + dirPath + "\"");
                    process1.Start();
                }
                else
                {
                    SMessageBox.Warning(
                        this,
                        AppSettings.ApplicationName,
                        "フォルダが見つかりません。",
                        "O　K",
                        null,
                        null,
                        SDialogCustomAction.None,
                        new string[0]);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }
        #endregion

    }
}
