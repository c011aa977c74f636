/*
 * Drives the mobile-data export dialog. It starts on the first panel, where a save folder, file
 * name and optional password are entered, and exports one file when the card count fits the saved
 * per-file limit. Otherwise it slides in the second panel to preview and confirm a split into
 * several files. The tagged text boxes use their Tag string as a grey placeholder. HasText treats
 * that placeholder as empty, and ResetOkButtonEnabled uses HasText to gate the first OK button.
 * Two timers animate the form's height and the panel slide, sharing formSize as the target size.
 * Every handler catches exceptions and either logs them or shows them in a popup.
 */
namespace LansaNo.Briterel.Common.Forms.Export
{
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Controller;
    using LansaNo.Briterel.Common.Entity.Briterel;
    using LansaNo.Briterel.Common.Forms.Common;
    using LansaNo.Briterel.Common.Forms.Main.MenuBar;
    using LansaNo.Briterel.Common.Model.NameCard;
    using LansaNo.Briterel.Common.Model.Setteings;
    using LansaNo.Briterel.Common.Util;
    using LansaNo.Briterel.Common.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class ExportDmsPopup : BaseDialog
    {
        /// <summary>
        /// Set by the caller. If it is left null, tutorialButton_Click does nothing.
        /// </summary>
        public HelpMenuEventHandler HelpMenuEventHandler { get; set; }

        /// <summary>
        /// Target size for formResizeTimer_Tick. It is set before the timer starts, by the password
        /// toggle (±80 px) or by the switch to the split panel (height 380).
        /// </summary>
        private Size formSize = Size.Empty;

        private Point mouseDownPoint = Point.Empty;

        /// <summary>
        /// Number of cards in the database, loaded in ExportDmsPopup_Load. It is used for the split
        /// decision, the file-count label and the split file list.
        /// </summary>
        private int totalCount;

        /// <summary>量の分割量</summary>
        private int devideCount;

        /// <summary>
        /// Supplies UniqueId for the per-database settings, plus the display name and card count
        /// used at load.
        /// </summary>
        private OcelotNameCardDatabaseModel databaseModel;
        //-----------------------------------------------------------
        // 初期化
        //-----------------------------------------------------------
        public ExportDmsPopup(OcelotNameCardDatabaseModel databaseModel)
        {
            // The placeholder handlers are attached only after InitializeComponent. The designer's
            // own assignments of Text to Tag therefore run before any of them, and the initial
            // grey colour comes from the designer. Each box also keeps the designer's
            // panel1TextBox_TextChanged handler.
            this.InitializeComponent();
            this.saveDirTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.fileNameTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.passwordTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.confirmTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);

            this.saveDirTextBox.Enter += new EventHandler(textBox_Enter);
            this.fileNameTextBox.Enter += new EventHandler(this.textBox_Enter);
            this.passwordTextBox.Enter += new EventHandler(this.textBox_Enter);
            this.confirmTextBox.Enter += new EventHandler(this.textBox_Enter);

            this.saveDirTextBox.Leave += new EventHandler(textBox_Leave);
            this.fileNameTextBox.Leave += new EventHandler(this.textBox_Leave);
            this.passwordTextBox.Leave += new EventHandler(this.textBox_Leave);
            this.confirmTextBox.Leave += new EventHandler(this.textBox_Leave);
            this.databaseModel = databaseModel;

        }

        //-----------------------------------------------------------
        // load
        //-----------------------------------------------------------
        private void ExportDmsPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // Prefills the saved folder for this database and proposes "<display name>.dms" as
                // the file name. Both replace the placeholders, so textBox_TextChanged turns them
                // black.
                this.saveDirTextBox.Text = CommonSettings.GetOcelotDmsSaveDirPath(databaseModel.UniqueId);
                this.fileNameTextBox.Text = databaseModel.DisplayName + ".dms";

                this.totalCount = databaseModel.NameCardCount;
                this.totalCountTextBox.Text = this.totalCount.ToString();

                this.devideCount = CommonSettings.GetDmsDevideCount();
                this.devideCountTextBox.Text = this.devideCount.ToString();
                // Number of files after splitting, rounded up. For example, 4500 cards with a
                // limit of 2000 gives 2.25, which becomes 3.
                this.afterDevideCountLabel.Text = ((int)Math.Ceiling((double)this.totalCount / (double)this.devideCount)).ToString();

                // In Dropbox mode the folder cannot be edited or browsed. The box is widened to
                // fill the space left by the hidden "..." button.
                if (CommonSettings.GetOcelotIsUseDropbox(databaseModel.UniqueId))
                {
                    this.Text = "Dropboxフォルダへの書き出し";
                    this.saveDirTextBox.Enabled = false;
                    this.saveDirTextBox.Width = this.fileNameTextBox.Width;
                    this.referenceButton.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged. The dialog still opens with whatever values were
                // set before the exception.
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // 文字入力のチェック
        //-----------------------------------------------------------
        private Boolean HasText(TextBox textBox)
        {
            // Returns false for an empty box and for a box still showing its placeholder (Tag
            // equals Text). An entry typed to match the placeholder wording exactly also counts as
            // empty.
            if (String.IsNullOrEmpty(textBox.Text))
            {
                return false;
            }

            if (textBox.Tag != null && textBox.Tag.ToString() == textBox.Text)
            {
                return false;
            }

            return true;
        }

        //-----------------------------------------------------------
        // テキストボックスのイベント(フォーカスアウト)
        //-----------------------------------------------------------
        private void textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox == null)
                {
                    return;
                }

                if (textBox.Tag == null)
                {
                    return;
                }

                // Whitespace-only input is replaced by the placeholder. The mask is cleared first
                // so the placeholder is readable in the password boxes.
                if (String.IsNullOrWhiteSpace(textBox.Text))
                {
                    textBox.PasswordChar = '\0';
                    textBox.Text = textBox.Tag.ToString();
                    return;
                }
            }
            catch (Exception ex)
            {

                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // テキストボックスのイベント(フォーカスイン)
        //-----------------------------------------------------------
        private void textBox_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox == null)
                {
                    return;
                }

                if (textBox.Tag == null)
                {
                    return;
                }

                // Clears the placeholder when the box gains focus. Only the password and
                // confirmation boxes switch to a masked character, and only after the placeholder
                // has been removed.
                if (textBox.Text == textBox.Tag.ToString())
                {
                    textBox.Text = "";
                    if (textBox == this.passwordTextBox || textBox == this.confirmTextBox)
                    {
                        textBox.PasswordChar = '●';
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // テキストボックスのイベント(テキスト変更)
        //-----------------------------------------------------------
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox == null)
                {
                    return;
                }

                if (textBox.Tag == null)
                {
                    return;
                }

                // Grey while the placeholder is shown, black for real input. This is the only
                // place the colour changes after startup.
                if (textBox.Text == textBox.Tag.ToString())
                {
                    textBox.ForeColor = Color.DarkGray;
                }
                else
                {
                    textBox.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // 参照ボタンを押下
        //-----------------------------------------------------------
        private void referenceButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.folderBrowserDialog.Description = "DMSファイルの保存先を選択";
                // Opens the folder browser at the current folder text, which may be the
                // placeholder wording. The box is only updated when the user confirms with OK.
                this.folderBrowserDialog.SelectedPath = this.saveDirTextBox.Text;

                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.saveDirTextBox.Text = this.folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // 入力変更
        //-----------------------------------------------------------
        private void panel1TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs for every keystroke in any of the four first-panel boxes, so the OK button
                // state always follows the current input.
                this.ResetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// OKボタンの状態を変化させる
        /// </summary>
        private void ResetOkButtonEnabled()
        {
            // The folder and file name must both be real input. When passwords are enabled, both
            // boxes must be filled, have equal length and be at least 4 characters long. Whether
            // their contents match is checked later, in okButton_Click.
            if (!this.HasText(this.saveDirTextBox) || !this.HasText(this.fileNameTextBox))
            {
                this.okButton.Enabled = false;
                return;
            }

            if (this.usePasswordCheckBox.Checked)
            {
                if (!this.HasText(this.passwordTextBox) || !this.HasText(this.confirmTextBox) || confirmTextBox.Text.Length != passwordTextBox.Text.Length
                    || passwordTextBox.Text.Length <= 3 || confirmTextBox.Text.Length <= 3)
                {
                    this.okButton.Enabled = false;
                    return;
                }

                this.okButton.Enabled = true;
                return;
            }

            this.okButton.Enabled = true;
        }

        //-----------------------------------------------------------
        // OKボタンを押下
        //-----------------------------------------------------------
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                String saveDir = this.HasText(this.saveDirTextBox) ? this.saveDirTextBox.Text : String.Empty;
                String fileName = this.HasText(this.fileNameTextBox) ? this.fileNameTextBox.Text : String.Empty;
                // With the password option off, both values are empty. The mismatch check below
                // then passes and the export receives an empty password.
                String password = this.usePasswordCheckBox.Checked && this.HasText(this.passwordTextBox) ? this.passwordTextBox.Text : String.Empty;
                String confirm = this.usePasswordCheckBox.Checked && this.HasText(this.confirmTextBox) ? this.confirmTextBox.Text : String.Empty;

                if (password != confirm)
                {
                    MessagePopup.WarnConfirmPasswordIncorrect(this);
                    return;
                }

                if (CommonSettings.GetOcelotIsUseDropbox(databaseModel.UniqueId))
                {
                    // Dropbox exports go into a "DA1mobile" subfolder of the configured folder.
                    saveDir = Path.Combine(saveDir, "DA1mobile");
                }
                String filePath = Path.Combine(saveDir, fileName);
                if (File.Exists(filePath))
                {
                    if (MessagePopup.QuestionOverwriteAtExportFile(this, fileName) != SDialogResult.OK)
                    {
                        return;
                    }

                    // The existing file is deleted as soon as the overwrite is confirmed, before
                    // any export or split decision.
                    File.Delete(filePath);
                }


                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }

                if (CommonSettings.GetOcelotIsUseDropbox(databaseModel.UniqueId))
                {
                    // In Dropbox mode the stored folder is the parent of the "DA1mobile"
                    // subfolder. This keeps the setting equal to what ExportDmsPopup_Load shows
                    // the next time.
                    CommonSettings.SetOcelotDmsSaveDirPath(databaseModel.UniqueId, Path.GetDirectoryName(saveDir));
                }
                else
                {
                    CommonSettings.SetOcelotDmsSaveDirPath(databaseModel.UniqueId, saveDir);
                }

                //分割しない場合は書き出して終了
                if (this.totalCount <= devideCount)
                {
                    ExportController exportController = new ExportController(this);
                    ProcessResult result = exportController.ExportDmsFile(databaseModel, filePath, password);
                    // The dialog closes with OK unless the export reports Cancel. In that case it
                    // stays open for another attempt.
                    if (result != ProcessResult.Cancel)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else //2枚以上の場合
                {
                    // Builds the file preview from the current divide-count text. Panel1 is then
                    // disabled and panel2 enabled, so only the split controls react. The resize
                    // and slide timers run together: the form grows to a height of 380 while
                    // panel2 moves into view.
                    this.ResetDevideFileList();
                    this.panel1.Enabled = false;
                    this.panel2.Enabled = true;
                    this.formSize = new Size(this.Width, 380);
                    this.formResizeTimer.Start();
                    this.changePanelTimer.Start();
                }

            }
            catch (Exception ex)
            {

                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        //-----------------------------------------------------------
        // 利用方法ヘルプ ボタンを押下
        //-----------------------------------------------------------
        private void tutorialButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.HelpMenuEventHandler != null)
                {
                    // Asks the caller-supplied handler to show the mobile-usage help page.
                    this.HelpMenuEventHandler.ShowHelp("!/using_mobile");
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        //-----------------------------------------------------------
        // パスワード 利用する変更イベント
        //-----------------------------------------------------------
        private void usePasswordCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-evaluated first because hiding or showing the password boxes changes which
                // rules apply.
                this.ResetOkButtonEnabled();
                if (this.usePasswordCheckBox.Checked)
                {
                    this.passwordTextBox.Visible = true;
                    this.confirmTextBox.Visible = true;
                    // The target is computed from the current height. For this reason the checkbox
                    // stays disabled until formResizeTimer_Tick finishes, since a second toggle
                    // mid-animation would start from a partial height.
                    this.formSize = new Size(this.Width, this.Height + 80);
                }
                else
                {
                    this.passwordTextBox.Visible = false;
                    this.confirmTextBox.Visible = false;
                    this.formSize = new Size(this.Width, this.Height - 80);
                }

                this.usePasswordCheckBox.Enabled = false;
                this.formResizeTimer.Start();
            }
            catch (Exception ex)
            {

                Logger.Error("例外発生", ex);
            }

        }

        /// <summary>
        /// リサイズタイマのイベント
        /// </summary>
        private void formResizeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick moves halfway to the target, and integer division truncates toward
                // zero. Growing from 240 to 320 goes 280, 300, 310, 315, 317, 318, 319. At 319 the
                // half-gap is 0, the step equals the current size, and the form snaps to the exact
                // target and stops. Shrinking ends the same way.
                Size tmpSize = new Size(this.Width + (this.formSize.Width - this.Width) / 2, this.Height + (this.formSize.Height - this.Height) / 2);

                if (this.Size == tmpSize)
                {
                    this.formResizeTimer.Stop();
                    this.usePasswordCheckBox.Enabled = true;
                    this.Size = this.formSize;
                }
                else
                {
                    this.Size = tmpSize;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 分割書き出し確認用OKボタン
        /// </summary>
        private void okButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the same path as okButton_Click, including the Dropbox subfolder. The
                // confirmation box is not read here; its match was already checked on the first
                // panel.
                String saveDir = this.HasText(this.saveDirTextBox) ? this.saveDirTextBox.Text : String.Empty;
                String fileName = this.HasText(this.fileNameTextBox) ? this.fileNameTextBox.Text : String.Empty;
                String password = this.usePasswordCheckBox.Checked && this.HasText(this.passwordTextBox) ? this.passwordTextBox.Text : String.Empty;
                if (CommonSettings.GetOcelotIsUseDropbox(databaseModel.UniqueId))
                {
                    saveDir = Path.Combine(saveDir, "DA1mobile");
                }
                String filePath = Path.Combine(saveDir, fileName);

                /*
                * 全体の枚数が指定した分割枚数を超える場合は確認メッセージを表示し、
                * 「いいえ」を選択した場合は処理を抜ける。
                */
                if (this.totalCount > int.Parse(this.devideCountTextBox.Text))
                {
                    if (MessagePopup.QuestionExecuteExportDms(this) != SDialogResult.OK)
                    {
                        return;
                    }
                }

                //書き出し予定ファイルが存在する場合は確認メッセージを表示し、
                //「いいえ」を選択した場合は処理を抜ける。
                var fileDataList = this.fileDataBindingSource.DataSource as List<FileData>;
                // Only the first existing target file triggers a prompt. Confirming stops the
                // scan, so later collisions are overwritten without asking, and declining leaves
                // the dialog open.
                foreach (var item in fileDataList)
                {
                    if (File.Exists(Path.Combine(saveDir, item.FileName)))
                    {
                        if (MessagePopup.QuestionOverwriteFile(this) == SDialogResult.OK)
                        {
                            break;
                        }

                        return;
                    }
                }

                // The entered per-file count becomes the stored setting before the export runs. It
                // is therefore the limit used by okButton_Click and at load from then on.
                CommonSettings.SetDmsDevideCount(int.Parse(this.devideCountTextBox.Text));

                // 書き込み実行
                ExportController exportController = new ExportController(this);
                ProcessResult result = exportController.ExportDmsFile(databaseModel, filePath, password);
                if (result != ProcessResult.Cancel)
                {
                    this.DialogResult = DialogResult.OK;
                }


            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// パネルの切り替え
        /// </summary>
        private void changePanelTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The step shrinks as panel2 nears the left edge: 40 px above 300, 30 above 200,
                // 20 above 100, then 10. From 356 the sequence runs 316, 276, 246, 216, 186 and
                // onward until the last step, which is clamped to the exact remaining distance.
                // Panel2 ends at 0 and panel1 at -356.
                Int32 locationMove = (this.panel2.Location.X / 100 + 1) * 10;
                if ((this.panel2.Location.X - locationMove) <= 0)
                {
                    locationMove = this.panel2.Location.X;
                    this.changePanelTimer.Stop();
                    this.Text = "書き出し後のファイル分割";
                    // AcceptButton still points at the first panel's OK button. It is cleared so
                    // Enter no longer targets that hidden button.
                    this.AcceptButton = null;
                    this.okButton2.Refresh();
                }

                this.panel1.Location = new Point(this.panel1.Location.X - locationMove, this.panel1.Location.Y);
                this.panel2.Location = new Point(this.panel2.Location.X - locationMove, this.panel2.Location.Y);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 分割後のファイル一覧をリセットする
        /// </summary>
        private void ResetDevideFileList()
        {
            String fileName = this.fileNameTextBox.Text;
            // Split files are named from the entered file name without its extension. For example,
            // "Cards.dms" yields "Cards(1).dms", "Cards(2).dms" and so on.
            fileName = Path.GetFileNameWithoutExtension(fileName);
            Int32 devideCount = int.Parse(this.devideCountTextBox.Text);               //ファイルごとの枚数
            Int32 cardCount = this.totalCount;                                         //書き出しトータルの枚数

            var fileList = new List<FileData>();
            Int32 fileNameNum = 1;

            // Fills files with full chunks and puts the remainder in the last one. For example,
            // 4500 cards at 2000 per file gives 2000, 2000 and 500. No entries are produced when
            // the total is 0.
            while (cardCount > 0)
            {
                FileData fileData = new FileData();
                fileData.FileName = fileName + String.Format("({0})", fileNameNum) + ".dms";
                fileData.CardCount = cardCount < devideCount ? cardCount : devideCount;
                fileList.Add(fileData);
                cardCount -= fileData.CardCount;
                fileNameNum++;
            }

            // Replaces the grid's data with a new list. okButton2_Click reads this same list back
            // for its overwrite check.
            this.fileDataBindingSource.DataSource = fileList;
        }

        /// <summary>
        /// テキストボックスのイベント(フォーカスアウト)
        /// </summary>
        private void devideCountTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                int devidenum;
                // Blank, non-numeric, zero or negative input reverts to the per-file value loaded
                // at startup. Anything above 2000 is capped at 2000. The label and the preview
                // list are then recomputed from the accepted value.
                if (string.IsNullOrWhiteSpace(this.devideCountTextBox.Text) || !int.TryParse(this.devideCountTextBox.Text, out devidenum) || devidenum <= 0)
                {
                    this.devideCountTextBox.Text = this.devideCount.ToString();
                    devidenum = devideCount;
                }
                else if (devidenum > 2000)
                {
                    this.devideCountTextBox.Text = "2000";
                    devidenum = 2000;
                }

                this.afterDevideCountLabel.Text = ((int)Math.Ceiling((double)this.totalCount / (double)devidenum)).ToString();
                this.ResetDevideFileList();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        //-----------------------------------------------------------
        // テキストボックスのイベント(Enterキーで発火)
        //-----------------------------------------------------------
        private void devideCountTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Focusing the form and then the box again takes focus off the box. That raises
                // its Leave event, so devideCountTextBox_Leave validates the entry and rebuilds
                // the list before the text is selected again.
                this.Focus();
                this.devideCountTextBox.Focus();
                this.devideCountTextBox.SelectAll();
            }
        }

    }
}
