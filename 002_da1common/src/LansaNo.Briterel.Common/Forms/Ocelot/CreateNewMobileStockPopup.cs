/*
 * Runs a two-step dialog for creating a mobile stock. In step 1 the user enters a stock name and
 * chooses whether to use Dropbox. OK checks the name for duplicates through StockController, then
 * either closes the dialog with OK or, if Dropbox was chosen, starts a timer that slides the
 * second panel into view. When the slide ends, step becomes 2, the title changes, and a folder
 * path read from the local Dropbox info.json is filled in. The step field is shared by SetEnabled
 * and okButton_Click to decide which text box gates the OK button and what OK does.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Ocelot;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Ocelot
{
    /// <summary>
    /// モバイルストックの新規作成用ダイアログです。ストック名入力欄を表示します。
    /// </summary>
    public class CreateNewMobileStockPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// ユーザーがダイアログ内に入力したストック名称を取得します。
        /// </summary>
        public string InputStockName
        {
            get
            {
                // The getter trims surrounding spaces but the setter stores the value as given, so
                // reading back can differ from what was set.
                return this.stockNameTextBox.Text.Trim();
            }
            set
            {
                this.stockNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Dropboxフォルダを使用するかどうかのチェック状態を取得します。
        /// </summary>
        public bool IsUseDropBox
        {
            get
            {
                return this.useDropboxCheckBox.Checked;
            }
        }

        /// <summary>
        /// データの保存先
        /// </summary>
        public string SaveDirPath
        {
            get
            {
                // Unlike InputStockName, this is returned untrimmed.
                return this.saveDirTextBox.Text;
            }
        }

        #endregion プロパティ

        #region フィールド

        /// <summary>
        /// Step 1 while the name panel is shown; it becomes 2 only when the slide animation
        /// finishes and never goes back.
        /// </summary>
        private int step = 1;

        #endregion フィールド

        #region コンストラクタ

        public CreateNewMobileStockPopup()
        {
            this.InitializeComponent();

            // TextChanged is already wired here, so this assignment runs SetEnabled and enables OK
            // for the non-blank default name.
            this.stockNameTextBox.Text = "モバイルストック";
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// イベント内で、ボタンの有効状態を制御する際に呼び出すメソッドです。
        /// </summary>
        private void SetEnabled()
        {
            if (this.step == 1)
            {
                // Checks the raw text, so a name of only spaces keeps OK disabled even though
                // InputStockName would trim it to empty.
                if (!string.IsNullOrWhiteSpace(this.stockNameTextBox.Text))
                {
                    this.okButton.Enabled = true;
                    return;
                }
                this.okButton.Enabled = false;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(this.saveDirTextBox.Text))
                {
                    this.okButton.Enabled = true;
                    return;
                }
                this.okButton.Enabled = false;
            }
        }

        /// <summary>
        /// ストック名テキストボックスの内容が変更されたときのイベント発生処理
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both text boxes share this handler, so an edit in either one re-evaluates OK
                // against the box for the current step.
                this.SetEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// モバイルストック名称入力ダイアログ表示後のイベント発生処理
        /// </summary>
        private void CreateNewStockPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                // ダイアログ表示後、ストック名称テキストボックスを選択状態に設定
                this.stockNameTextBox.Focus();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// ファイルを保存するフォルダを参照するときに呼ばれる
        /// </summary>
        private void referenceButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.folderBrowserDialog.Description = "DMSファイルの保存先を選択";
                // Seeding the browser with the current text makes it open at the folder already
                // entered or detected.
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

        /// <summary>
        /// パネルを切り替える動きを作る
        /// </summary>
        private void changePanelTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The step shrinks as the panel nears its target, easing the slide: at X=402 it
                // moves (4+1)*10=50 px, at X=52 it moves 10 px. The timer ticks every 10 ms.
                int diff = ((secondPanel.Location.X / 100) + 1) * 10;

                // On the last tick, diff is clamped to the remaining X, so the second panel lands
                // exactly at 0 and the first at -402. Example: at X=2 the step of 10 would
                // overshoot, so diff becomes 2.
                if (secondPanel.Location.X - diff <= 0)
                {
                    diff = secondPanel.Location.X;
                    this.changePanelTimer.Stop();
                    this.secondPanel.Enabled = true;

                    // Step is raised before the text box is filled, so the TextChanged that
                    // follows runs SetEnabled for step 2. If no Dropbox path is found, OK stays
                    // disabled until a folder is typed or browsed.
                    this.step++;
                    this.Text = "Dropboxフォルダの指定";

                    // Dropboxパスの取得を試す
                    string dropboxPath = this.TryFindDropboxDirPath();
                    if (dropboxPath != null)
                    {
                        this.saveDirTextBox.Text = dropboxPath;
                    }
                }

                // Both panels move by the same diff so they slide together.
                firstPanel.Location = new Point(firstPanel.Location.X - diff, firstPanel.Location.Y);
                secondPanel.Location = new Point(secondPanel.Location.X - diff, secondPanel.Location.Y);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// Dropboxフォルダを探して、このパスを返す
        /// </summary>
        private string TryFindDropboxDirPath()
        {
            string dropboxDirPath = null;

            try
            {
                Environment.SpecialFolder localAppDataFolder = Environment.SpecialFolder.LocalApplicationData;
                string path1 = Environment.GetFolderPath(localAppDataFolder);
                // The file is looked for under LocalApplicationData\Dropbox. The method returns
                // null if the file is absent, has no usable entry, or reading throws; the
                // exception is logged.
                string path2 = Path.Combine(path1, "Dropbox", "info.json");
                if (File.Exists(path2))
                {
                    OcelotDropboxInfo info;
                    using (FileStream jsonFile = new FileStream(path2, FileMode.Open, FileAccess.Read))
                    {
                        DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(OcelotDropboxInfo));
                        info = (OcelotDropboxInfo)json.ReadObject(jsonFile);
                    }
                    if (info != null)
                    {
                        // When both entries exist, the Personal path is preferred over the
                        // Business one.
                        if (info.Personal != null)
                        {
                            dropboxDirPath = info.Personal.Path;
                        }
                        else if (info.Business != null)
                        {
                            dropboxDirPath = info.Business.Path;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Dropboxフォルダの探査中に例外発生", ex);
            }

            return dropboxDirPath;
        }

        /// <summary>
        /// 確定ボタン押下時のイベント発生処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ストック重複チェック
                if (this.step == 1)
                {
                    StockController stockController = new StockController(this);
                    // The duplicate check uses the trimmed name from InputStockName.
                    if (stockController.IsStockNameDuplicate(this.InputStockName, "___DA-1_Mobile_Library___", null))
                    {
                        MessagePopup.WarnStockNameDuplicated(this);
                        return;
                    }

                    if (this.IsUseDropBox)
                    {
                        // Disabling the first panel and OK during the slide stops a second click
                        // from restarting the timer; the second panel is enabled only when the
                        // slide completes.
                        this.firstPanel.Enabled = false;
                        this.okButton.Enabled = false;
                        this.changePanelTimer.Start();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Only the last path segment is tested. A path ending in a separator gives an
                    // empty name, fails the prefix test, and asks the user to confirm.
                    string dirName = Path.GetFileName(this.saveDirTextBox.Text);
                    if (!dirName.StartsWith("Dropbox"))
                    {
                        SDialogResult result = MessagePopup.QuestionConfirmDropboxFolder(this);
                        if (result != SDialogResult.OK)
                        {
                            return;
                        }
                    }

                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
            }
        }

        #endregion メソッド

        #region Windows フォーム デザイナにより生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the panel-slide timer, so it is released here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.firstPanel = new System.Windows.Forms.Panel();
            this.messageLabel3 = new System.Windows.Forms.Label();
            this.messageLabel2 = new System.Windows.Forms.Label();
            this.useDropboxCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.stockNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.messageLabel1 = new System.Windows.Forms.Label();
            this.stockNameLabel = new System.Windows.Forms.Label();
            this.secondPanel = new System.Windows.Forms.Panel();
            this.referenceButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.saveDirTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.messageLabel7 = new System.Windows.Forms.Label();
            this.messageLabel6 = new System.Windows.Forms.Label();
            this.messageLabel5 = new System.Windows.Forms.Label();
            this.messageLabel4 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.changePanelTimer = new System.Windows.Forms.Timer(this.components);
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.firstPanel.SuspendLayout();
            this.secondPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 236);
            this.bottomPanel.Size = new System.Drawing.Size(402, 50);
            this.bottomPanel.TabIndex = 1;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.secondPanel);
            this.centerPanel.Controls.Add(this.firstPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(402, 236);
            this.centerPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(402, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(402, 286);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(48, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(205, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // firstPanel
            // 
            this.firstPanel.Controls.Add(this.messageLabel3);
            this.firstPanel.Controls.Add(this.messageLabel2);
            this.firstPanel.Controls.Add(this.useDropboxCheckBox);
            this.firstPanel.Controls.Add(this.stockNameTextBox);
            this.firstPanel.Controls.Add(this.messageLabel1);
            this.firstPanel.Controls.Add(this.stockNameLabel);
            this.firstPanel.Location = new System.Drawing.Point(0, 0);
            this.firstPanel.Name = "firstPanel";
            this.firstPanel.Size = new System.Drawing.Size(402, 236);
            this.firstPanel.TabIndex = 7;
            // 
            // messageLabel3
            // 
            this.messageLabel3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel3.Location = new System.Drawing.Point(20, 180);
            this.messageLabel3.Name = "messageLabel3";
            this.messageLabel3.Size = new System.Drawing.Size(359, 42);
            this.messageLabel3.TabIndex = 12;
            this.messageLabel3.Text = "Dropboxを利用する場合、DropboxのPCアプリが必要です。\r\n事前にPCにインストールし、ログインしてください！";
            // 
            // messageLabel2
            // 
            this.messageLabel2.AutoSize = true;
            this.messageLabel2.Location = new System.Drawing.Point(20, 162);
            this.messageLabel2.Name = "messageLabel2";
            this.messageLabel2.Size = new System.Drawing.Size(44, 18);
            this.messageLabel2.TabIndex = 11;
            this.messageLabel2.Text = "注意！";
            // 
            // useDropboxCheckBox
            // 
            this.useDropboxCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.useDropboxCheckBox.AutoSize = true;
            this.useDropboxCheckBox.Location = new System.Drawing.Point(23, 127);
            this.useDropboxCheckBox.Name = "useDropboxCheckBox";
            this.useDropboxCheckBox.Size = new System.Drawing.Size(151, 28);
            this.useDropboxCheckBox.TabIndex = 10;
            this.useDropboxCheckBox.Text = "Dropboxを利用する";
            this.useDropboxCheckBox.UseVisualStyleBackColor = true;
            // 
            // stockNameTextBox
            // 
            this.stockNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.stockNameTextBox.Location = new System.Drawing.Point(23, 35);
            this.stockNameTextBox.MaxLength = 161;
            this.stockNameTextBox.Name = "stockNameTextBox";
            this.stockNameTextBox.ShiftJisMaxLength = 80;
            this.stockNameTextBox.Size = new System.Drawing.Size(336, 25);
            this.stockNameTextBox.TabIndex = 8;
            this.stockNameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // messageLabel1
            // 
            this.messageLabel1.Location = new System.Drawing.Point(23, 81);
            this.messageLabel1.Name = "messageLabel1";
            this.messageLabel1.Size = new System.Drawing.Size(356, 43);
            this.messageLabel1.TabIndex = 9;
            this.messageLabel1.Text = "モバイルストックで書き出したデータを　Dropbox経由で、\r\n「DA-1モバイル」に送ることもできます。";
            // 
            // stockNameLabel
            // 
            this.stockNameLabel.AutoSize = true;
            this.stockNameLabel.Location = new System.Drawing.Point(23, 14);
            this.stockNameLabel.Name = "stockNameLabel";
            this.stockNameLabel.Size = new System.Drawing.Size(80, 18);
            this.stockNameLabel.TabIndex = 7;
            this.stockNameLabel.Text = "ストック名称";
            // 
            // secondPanel
            // 
            this.secondPanel.Controls.Add(this.referenceButton);
            this.secondPanel.Controls.Add(this.saveDirTextBox);
            this.secondPanel.Controls.Add(this.messageLabel7);
            this.secondPanel.Controls.Add(this.messageLabel6);
            this.secondPanel.Controls.Add(this.messageLabel5);
            this.secondPanel.Controls.Add(this.messageLabel4);
            this.secondPanel.Enabled = false;
            this.secondPanel.Location = new System.Drawing.Point(402, 0);
            this.secondPanel.Name = "secondPanel";
            this.secondPanel.Size = new System.Drawing.Size(402, 236);
            this.secondPanel.TabIndex = 13;
            // 
            // referenceButton
            // 
            this.referenceButton.ImageIndex = 0;
            this.referenceButton.Location = new System.Drawing.Point(344, 117);
            this.referenceButton.MouseDownImage = null;
            this.referenceButton.MouseOverImage = null;
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(40, 32);
            this.referenceButton.TabIndex = 2;
            this.referenceButton.Text = "...";
            this.referenceButton.UseVisualStyleBackColor = true;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // saveDirTextBox
            // 
            this.saveDirTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
            this.saveDirTextBox.Location = new System.Drawing.Point(23, 121);
            this.saveDirTextBox.MaxLength = 131071;
            this.saveDirTextBox.Name = "saveDirTextBox";
            this.saveDirTextBox.Size = new System.Drawing.Size(315, 25);
            this.saveDirTextBox.TabIndex = 1;
            this.saveDirTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // messageLabel7
            // 
            this.messageLabel7.Location = new System.Drawing.Point(20, 162);
            this.messageLabel7.Name = "messageLabel7";
            this.messageLabel7.Size = new System.Drawing.Size(379, 69);
            this.messageLabel7.TabIndex = 16;
            this.messageLabel7.Text = "Dropboxフォルダ内に「DA1mobile」というフォルダが自動で作成され、「DA1mobile」フォルダ内にデータを保存して送信します。「DA1mobile」フォルダを消さないように、ご注意ください。";
            // 
            // messageLabel6
            // 
            this.messageLabel6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel6.Location = new System.Drawing.Point(20, 68);
            this.messageLabel6.Name = "messageLabel6";
            this.messageLabel6.Size = new System.Drawing.Size(379, 42);
            this.messageLabel6.TabIndex = 15;
            this.messageLabel6.Text = "Dropboxフォルダの最上部のフォルダ（名称が「Dropbox」というフォルダ）を指定してください！";
            // 
            // messageLabel5
            // 
            this.messageLabel5.AutoSize = true;
            this.messageLabel5.Location = new System.Drawing.Point(20, 47);
            this.messageLabel5.Name = "messageLabel5";
            this.messageLabel5.Size = new System.Drawing.Size(44, 18);
            this.messageLabel5.TabIndex = 14;
            this.messageLabel5.Text = "注意！";
            // 
            // messageLabel4
            // 
            this.messageLabel4.AutoSize = true;
            this.messageLabel4.Location = new System.Drawing.Point(20, 14);
            this.messageLabel4.Name = "messageLabel4";
            this.messageLabel4.Size = new System.Drawing.Size(333, 18);
            this.messageLabel4.TabIndex = 13;
            this.messageLabel4.Text = "Dropboxのアプリが管理するフォルダを指定してください。";
            // 
            // changePanelTimer
            // 
            this.changePanelTimer.Interval = 10;
            this.changePanelTimer.Tick += new System.EventHandler(this.changePanelTimer_Tick);
            // 
            // CreateNewMobileStockPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(408, 315);
            this.Name = "CreateNewMobileStockPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "モバイルストックの新規作成";
            this.Shown += new System.EventHandler(this.CreateNewStockPopup_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.firstPanel.ResumeLayout(false);
            this.firstPanel.PerformLayout();
            this.secondPanel.ResumeLayout(false);
            this.secondPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SButton cancelButton;
        private SButton okButton;
        private Panel secondPanel;
        private STextBox saveDirTextBox;
        private Label messageLabel7;
        private Label messageLabel6;
        private Label messageLabel5;
        private Label messageLabel4;
        private Panel firstPanel;
        private Label messageLabel3;
        private Label messageLabel2;
        private SCheckBox useDropboxCheckBox;
        private STextBox stockNameTextBox;
        private Label messageLabel1;
        private Label stockNameLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton referenceButton;
        private FolderBrowserDialog folderBrowserDialog;
        private Timer changePanelTimer;

        #endregion
    }
}
