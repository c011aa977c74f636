/*
 * Shows a modal dialog where the user picks an export format and a target path, then hands both
 * back to the caller through ExportFilePath and ExportFileType. The constructor stores a trimmed
 * default name. Load turns that name into a path on the Desktop and enables the Excel options only
 * when Excel is available. Every radio button and the path text box share Input_CheckedChanged,
 * which keeps the export button and the extension label in step with the current choice. The "..."
 * button lets the user change the path. Clicking export builds the final path from the text box
 * plus the extension label and maps the checked radio button to a FileType before the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Util.Office.Excel;
using System.IO;

namespace LansaNo.Briterel.Common.Forms.Export
{
    public class SelectExportFileFormatPopup : BaseDialog
    {
        #region プロパティ
        /// <summary>
        /// Holds the trimmed default name from construction, then the bare name without directory
        /// or extension after Load. It holds the full path only after the export button is clicked,
        /// for example "&lt;Desktop&gt;\list" plus ".csv".
        /// </summary>
        public string ExportFilePath
        {
            get { return this.exportFileName; }
        }

        /// <summary>
        /// Assigned only in exportButton_Click, so it keeps the enum's default value if the dialog
        /// is cancelled.
        /// </summary>
        public Constants.FileType ExportFileType
        {
            get { return this.exportFileType; }
        }

        #endregion


        #region コンストラクタ
        /// <summary>
        /// A null default becomes an empty string, so Load skips filling in the path and the export
        /// button stays disabled until a path is picked.
        /// </summary>
        public SelectExportFileFormatPopup(string defaultFileName)
        {
            this.InitializeComponent();

            if (defaultFileName != null)
            {
                this.exportFileName = defaultFileName.Trim();
            }
            else
            {
                this.exportFileName = "";
            }
        }
        #endregion

        #region メソッド
        private void SelectTargetFileFormatPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // Example: the default "  report.csv " is trimmed to "report.csv" in the
                // constructor, reduced here to "report" (any directory part is dropped too) and
                // shown as "<Desktop>\report".
                if (String.IsNullOrEmpty(this.exportFileName) == false)
                {
                    this.exportFileName = System.IO.Path.GetFileNameWithoutExtension(this.exportFileName);
                    this.exportFileName = this.exportFileName.Trim();
                    this.exportFileTextBox.Text = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), this.exportFileName);
                }

                // Excel有無確認
                if (ExcelApplication.IsInstalled == true)
                {
                    this.xlsRadioButton.Enabled = true;
                    if (ExcelApplication.IsSupportXlsx == false)
                    {
                        this.xlsxRadioButton.Enabled = false;
                    }
                    else
                    {
                        this.xlsxRadioButton.Enabled = true;
                    }
                }
                else
                {
                    this.xlsRadioButton.Enabled = false;
                    this.xlsxRadioButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                // Setting DialogResult on the modal form closes it as cancelled, so the caller
                // does not act on a half-initialised dialog.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Both the format radio buttons and the read-only text box's TextChanged raise this
        /// handler. The text therefore changes only through Load or the "..." button, and export is
        /// allowed only when a format is checked and the path is non-empty.
        /// </summary>
        private void Input_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isExportButtonEnable = (csvRadioButton.Checked || xlsRadioButton.Checked || xlsxRadioButton.Checked|| gmailRadioButton.Checked || 
                    yahooRadioButton.Checked || outlookRadioButton.Checked || winVista7RadioButton.Checked || ymfpRadioButton.Checked || 
                    vCard21RadioButton.Checked || vCard30RadioButton.Checked);

                if (isExportButtonEnable)
                {
                    if (String.IsNullOrEmpty(exportFileTextBox.Text) == false)
                    {
                        exportButton.Enabled = true;
                    }
                    else
                    {
                        exportButton.Enabled = false;
                    }

                    // GetExtension throws when nothing is checked, but this branch runs only after
                    // one of the radio buttons is checked.
                    this.extensionLabel.Text = this.GetExtension();
                }
                else
                {
                    exportButton.Enabled = false;
                    this.extensionLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// exportButton has DialogResult OK, so the dialog closes as soon as this handler returns.
        /// The final else treats any remaining case as VCard30, which holds because export is
        /// enabled only while some format is checked.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            try
            {
                //ファイル指定
                this.exportFileName = exportFileTextBox.Text + extensionLabel.Text;

                // 書き出す形式を指定
                if (this.csvRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.Csv;
                }
                else if (this.xlsRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.Xls;
                }
                else if (this.xlsxRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.Xlsx;
                }
                else if (this.gmailRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.GmailCsv;
                }
                else if (this.yahooRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.YahooMailCsv;
                }
                else if (this.outlookRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.OutlookCsv;
                }
                else if (this.winVista7RadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.WinAddressBookCsv;
                }
                else if (this.ymfpRadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.YmfpCsv;
                }
                else if (this.vCard21RadioButton.Checked == true)
                {
                    this.exportFileType = Constants.FileType.VCard21;
                }
                else
                {
                    this.exportFileType = Constants.FileType.VCard30;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void selectPopupButton_Click(object sender, EventArgs e)
        {
            try
            {
                string exportFilePath;
                // The save dialog receives the bare file name, the current extension and the text
                // box's directory; with an empty text box, initialDirectory stays null.
                string pickedFileName = Path.GetFileName(this.exportFileTextBox.Text);
                string initialDirectory = null;
                if (String.IsNullOrEmpty(this.exportFileTextBox.Text) == false)
                {
                    initialDirectory = Path.GetDirectoryName(this.exportFileTextBox.Text);
                }

                if (SaveExportFilePopup.ShowDialog(this, pickedFileName, this.extensionLabel.Text, initialDirectory, out exportFilePath) == DialogResult.OK)
                {
                    // Removing the extension keeps the text box extension-free, because export
                    // appends the label's extension again; "D:\out\list.csv" becomes
                    // "D:\out\list". The assignment also raises TextChanged, which re-evaluates
                    // the export button.
                    this.exportFileTextBox.Text = Path.ChangeExtension(exportFilePath, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The six CSV-based formats share ".csv" and both vCard versions share ".vcf". The
        /// extension label and the save dialog filter both rely on this mapping.
        /// </summary>
        private string GetExtension()
        {
            if (this.csvRadioButton.Checked == true ||
                this.gmailRadioButton.Checked == true ||
                this.yahooRadioButton.Checked == true ||
                this.outlookRadioButton.Checked == true ||
                this.winVista7RadioButton.Checked == true ||
                this.ymfpRadioButton.Checked == true
                )
            {
                return ".csv";
            }
            else if (this.xlsRadioButton.Checked == true)
            {
                return ".xls";
            }
            else if (this.xlsxRadioButton.Checked == true)
            {
                return ".xlsx";
            }
            else if (this.vCard21RadioButton.Checked == true ||
                this.vCard30RadioButton.Checked == true)
            {
                return ".vcf";
            }

            // 想定外の値を指定された場合
            // 基本的にこのコードを通ることはないと思われる
            throw new ArgumentException("選択されたラジオボタンがありません。");
        }
        #endregion

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels come from BaseDialog and layout is suspended while children are added.
        /// exportButton starts disabled and serves as AcceptButton, cancelButton serves as
        /// CancelButton, and Load is wired last so it runs after every control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.exportButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.exportFileTextBox = new System.Windows.Forms.TextBox();
            this.selectPopupButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.fileNameLabel2 = new System.Windows.Forms.Label();
            this.fileNameLabel1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.csvRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.xlsRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.xlsxRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.gmailRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.yahooRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.outlookRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.winVista7RadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.extensionLabel = new System.Windows.Forms.Label();
            this.vCard21RadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.vCard30RadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.ymfpRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.exportButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 446);
            this.bottomPanel.Size = new System.Drawing.Size(622, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.ymfpRadioButton);
            this.centerPanel.Controls.Add(this.vCard30RadioButton);
            this.centerPanel.Controls.Add(this.vCard21RadioButton);
            this.centerPanel.Controls.Add(this.extensionLabel);
            this.centerPanel.Controls.Add(this.winVista7RadioButton);
            this.centerPanel.Controls.Add(this.outlookRadioButton);
            this.centerPanel.Controls.Add(this.yahooRadioButton);
            this.centerPanel.Controls.Add(this.gmailRadioButton);
            this.centerPanel.Controls.Add(this.xlsxRadioButton);
            this.centerPanel.Controls.Add(this.xlsRadioButton);
            this.centerPanel.Controls.Add(this.csvRadioButton);
            this.centerPanel.Controls.Add(this.label1);
            this.centerPanel.Controls.Add(this.fileNameLabel1);
            this.centerPanel.Controls.Add(this.exportFileTextBox);
            this.centerPanel.Controls.Add(this.selectPopupButton);
            this.centerPanel.Controls.Add(this.fileNameLabel2);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(622, 416);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(622, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(622, 496);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(582, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "ファイル形式を選んでください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(313, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // exportButton
            // 
            this.exportButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.exportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exportButton.Enabled = false;
            this.exportButton.ImageIndex = 0;
            this.exportButton.Location = new System.Drawing.Point(160, 5);
            this.exportButton.MouseDownImage = null;
            this.exportButton.MouseOverImage = null;
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(150, 40);
            this.exportButton.TabIndex = 0;
            this.exportButton.Text = "書き出し";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // exportFileTextBox
            // 
            this.exportFileTextBox.BackColor = System.Drawing.Color.White;
            this.exportFileTextBox.Location = new System.Drawing.Point(130, 36);
            this.exportFileTextBox.MaxLength = 131071;
            this.exportFileTextBox.Name = "exportFileTextBox";
            this.exportFileTextBox.ReadOnly = true;
            this.exportFileTextBox.Size = new System.Drawing.Size(370, 25);
            this.exportFileTextBox.TabIndex = 2;
            this.exportFileTextBox.TabStop = false;
            this.exportFileTextBox.TextChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // selectPopupButton
            // 
            this.selectPopupButton.ImageIndex = 0;
            this.selectPopupButton.Location = new System.Drawing.Point(559, 34);
            this.selectPopupButton.MouseDownImage = null;
            this.selectPopupButton.MouseOverImage = null;
            this.selectPopupButton.Name = "selectPopupButton";
            this.selectPopupButton.Size = new System.Drawing.Size(43, 33);
            this.selectPopupButton.TabIndex = 4;
            this.selectPopupButton.Text = "...";
            this.selectPopupButton.UseVisualStyleBackColor = true;
            this.selectPopupButton.Click += new System.EventHandler(this.selectPopupButton_Click);
            // 
            // fileNameLabel2
            // 
            this.fileNameLabel2.AutoSize = true;
            this.fileNameLabel2.Location = new System.Drawing.Point(45, 39);
            this.fileNameLabel2.Name = "fileNameLabel2";
            this.fileNameLabel2.Size = new System.Drawing.Size(68, 18);
            this.fileNameLabel2.TabIndex = 1;
            this.fileNameLabel2.Text = "ファイル名";
            // 
            // fileNameLabel1
            // 
            this.fileNameLabel1.AutoSize = true;
            this.fileNameLabel1.Location = new System.Drawing.Point(30, 7);
            this.fileNameLabel1.Name = "fileNameLabel1";
            this.fileNameLabel1.Size = new System.Drawing.Size(92, 18);
            this.fileNameLabel1.TabIndex = 0;
            this.fileNameLabel1.Text = "出力ファイル名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "ファイル形式";
            // 
            // csvRadioButton
            // 
            this.csvRadioButton.Location = new System.Drawing.Point(47, 108);
            this.csvRadioButton.Name = "csvRadioButton";
            this.csvRadioButton.Size = new System.Drawing.Size(450, 25);
            this.csvRadioButton.TabIndex = 6;
            this.csvRadioButton.Text = "CSVファイル（*.csv）";
            this.csvRadioButton.UseVisualStyleBackColor = true;
            this.csvRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // xlsRadioButton
            // 
            this.xlsRadioButton.Enabled = false;
            this.xlsRadioButton.Location = new System.Drawing.Point(47, 139);
            this.xlsRadioButton.Name = "xlsRadioButton";
            this.xlsRadioButton.Size = new System.Drawing.Size(450, 25);
            this.xlsRadioButton.TabIndex = 7;
            this.xlsRadioButton.Text = "Microsoft Office Excelブック（*.xls）";
            this.xlsRadioButton.UseVisualStyleBackColor = true;
            this.xlsRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // xlsxRadioButton
            // 
            this.xlsxRadioButton.Enabled = false;
            this.xlsxRadioButton.Location = new System.Drawing.Point(47, 170);
            this.xlsxRadioButton.Name = "xlsxRadioButton";
            this.xlsxRadioButton.Size = new System.Drawing.Size(450, 25);
            this.xlsxRadioButton.TabIndex = 8;
            this.xlsxRadioButton.Text = "Microsoft Office Excelブック（*.xlsx）";
            this.xlsxRadioButton.UseVisualStyleBackColor = true;
            this.xlsxRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // gmailRadioButton
            // 
            this.gmailRadioButton.Location = new System.Drawing.Point(47, 201);
            this.gmailRadioButton.Name = "gmailRadioButton";
            this.gmailRadioButton.Size = new System.Drawing.Size(450, 25);
            this.gmailRadioButton.TabIndex = 9;
            this.gmailRadioButton.Text = "Gmail CSV形式（*.csv）";
            this.gmailRadioButton.UseVisualStyleBackColor = true;
            this.gmailRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // yahooRadioButton
            // 
            this.yahooRadioButton.Location = new System.Drawing.Point(47, 232);
            this.yahooRadioButton.Name = "yahooRadioButton";
            this.yahooRadioButton.Size = new System.Drawing.Size(450, 25);
            this.yahooRadioButton.TabIndex = 10;
            this.yahooRadioButton.Text = "Yahoo!メール CSV形式（*.csv）";
            this.yahooRadioButton.UseVisualStyleBackColor = true;
            this.yahooRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // outlookRadioButton
            // 
            this.outlookRadioButton.Location = new System.Drawing.Point(47, 263);
            this.outlookRadioButton.Name = "outlookRadioButton";
            this.outlookRadioButton.Size = new System.Drawing.Size(450, 25);
            this.outlookRadioButton.TabIndex = 11;
            this.outlookRadioButton.Text = "Microsoft Office Outlook CSV形式（*.csv）";
            this.outlookRadioButton.UseVisualStyleBackColor = true;
            this.outlookRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // winVista7RadioButton
            // 
            this.winVista7RadioButton.Location = new System.Drawing.Point(47, 294);
            this.winVista7RadioButton.Name = "winVista7RadioButton";
            this.winVista7RadioButton.Size = new System.Drawing.Size(450, 25);
            this.winVista7RadioButton.TabIndex = 12;
            this.winVista7RadioButton.Text = "Windowsアドレス帳 CSV形式（*.csv）";
            this.winVista7RadioButton.UseVisualStyleBackColor = true;
            this.winVista7RadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // extensionLabel
            // 
            this.extensionLabel.Location = new System.Drawing.Point(506, 41);
            this.extensionLabel.Name = "extensionLabel";
            this.extensionLabel.Size = new System.Drawing.Size(47, 19);
            this.extensionLabel.TabIndex = 3;
            this.extensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vCard21RadioButton
            // 
            this.vCard21RadioButton.Location = new System.Drawing.Point(47, 356);
            this.vCard21RadioButton.Name = "vCard21RadioButton";
            this.vCard21RadioButton.Size = new System.Drawing.Size(450, 25);
            this.vCard21RadioButton.TabIndex = 14;
            this.vCard21RadioButton.Text = "vCard 2.1 形式（*.vcf）";
            this.vCard21RadioButton.UseVisualStyleBackColor = true;
            this.vCard21RadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // vCard30RadioButton
            // 
            this.vCard30RadioButton.Location = new System.Drawing.Point(47, 387);
            this.vCard30RadioButton.Name = "vCard30RadioButton";
            this.vCard30RadioButton.Size = new System.Drawing.Size(450, 25);
            this.vCard30RadioButton.TabIndex = 15;
            this.vCard30RadioButton.Text = "vCard 3.0 形式（*.vcf）";
            this.vCard30RadioButton.UseVisualStyleBackColor = true;
            this.vCard30RadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // ymfpRadioButton
            // 
            this.ymfpRadioButton.Location = new System.Drawing.Point(47, 325);
            this.ymfpRadioButton.Name = "ymfpRadioButton";
            this.ymfpRadioButton.Size = new System.Drawing.Size(450, 25);
            this.ymfpRadioButton.TabIndex = 13;
            this.ymfpRadioButton.Text = "やさしく名刺ファイリングPRO v.14.0 CSV形式（*.csv）";
            this.ymfpRadioButton.UseVisualStyleBackColor = true;
            this.ymfpRadioButton.CheckedChanged += new System.EventHandler(this.Input_CheckedChanged);
            // 
            // SelectExportFileFormatPopup
            // 
            this.AcceptButton = this.exportButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(628, 525);
            this.Name = "SelectExportFileFormatPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "書き出しファイル形式選択";
            this.Load += new System.EventHandler(this.SelectTargetFileFormatPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Serves as both the incoming default name and the outgoing export path, depending on
        /// which step last wrote it.
        /// </summary>
        private String exportFileName;
        private Constants.FileType exportFileType;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label topMessageLabel;
        private SButton cancelButton;
        private SButton exportButton;
        private System.Windows.Forms.TextBox exportFileTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton selectPopupButton;
        private System.Windows.Forms.Label fileNameLabel2;
        private System.Windows.Forms.Label fileNameLabel1;
        private System.Windows.Forms.Label label1;
        private SRadioButton csvRadioButton;
        private SRadioButton xlsRadioButton;
        private SRadioButton yahooRadioButton;
        private SRadioButton gmailRadioButton;
        private SRadioButton xlsxRadioButton;
        private SRadioButton winVista7RadioButton;
        private SRadioButton outlookRadioButton;
        /// <summary>
        /// Shows the extension appended to the text box path on export, and is emptied when no
        /// format is checked.
        /// </summary>
        private System.Windows.Forms.Label extensionLabel;
        private SRadioButton vCard21RadioButton;
        private SRadioButton vCard30RadioButton;
        private SRadioButton ymfpRadioButton;
    }
}
