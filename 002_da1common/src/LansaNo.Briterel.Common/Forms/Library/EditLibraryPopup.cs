/*
 * Lets the user choose a folder for a library and derives the library name from that path's last
 * segment without its extension. The caller sets InputLibraryName and InputPath before showing the
 * dialog; Load copies them into the text boxes, and OK copies the boxes back for the caller to
 * read. The name box is read-only, so its text changes only through the path box's Leave handler,
 * which the folder browser also triggers. OK stays disabled until both boxes hold text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Library
{
	public class EditLibraryPopup : BaseDialog
	{
		/// <summary>
		/// Values exchanged with the caller; Leave and the OK click overwrite them.
		/// </summary>
		private string inputLibraryName;

		private string inputPath;

		private IContainer components;

		private Label libraryNameLabel;

		private STextBox libraryNameTextBox;

		private SButton cancelButton;

		private SButton okButton;

		private STextBox libraryPathTextBox;

		private Label libraryExportingLabel;

		private SButton libraryExportingButton;

		private FolderBrowserDialog folderBrowserDialog;

		public string InputLibraryName
		{
			get
			{
				return this.inputLibraryName;
			}
			set
			{
				this.inputLibraryName = value;
			}
		}

		public string InputPath
		{
			get
			{
				return this.inputPath;
			}
			set
			{
				this.inputPath = value;
			}
		}

		public EditLibraryPopup()
		{
			this.InitializeComponent();
		}

		private void referenceButton_Click(object sender, EventArgs e)
		{
			try
			{
				string text = this.libraryPathTextBox.Text;
				// Walks up parent folders so the browser opens at the nearest existing one, e.g.
				// "C:\a\b\c" where only C:\a exists tries C:\a\b, then C:\a. Path.GetDirectoryName
				// returns null at a root, which ends the loop.
				while (!string.IsNullOrEmpty(text))
				{
					if (Directory.Exists(text))
					{
						this.folderBrowserDialog.SelectedPath = text;
						break;
					}
					text = Path.GetDirectoryName(text);
				}
				if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					this.libraryPathTextBox.Text = this.folderBrowserDialog.SelectedPath;
					// Setting Text from code does not move focus, so Leave is called directly to
					// derive the name.
					this.libraryPathTextBox_Leave(this.libraryPathTextBox, new EventArgs());
				}
			}
			catch (Exception exception)
			{
				Logger.Error("例外発生", exception);
				MessagePopup.ErrorRaiseException(this, exception);
			}
		}

		private void libraryPathTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.SetEnabled();
			}
			catch (Exception exception)
			{
				Logger.Error("例外発生", exception);
				MessagePopup.ErrorRaiseException(this, exception);
			}
		}

		private void libraryPathTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				string path = this.libraryPathTextBox.Text;
				// "D:\Data\Cards.v2" yields "Cards"; a trailing separator yields an empty name,
				// leaving OK disabled.
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
				this.libraryNameTextBox.Text = fileNameWithoutExtension;
				this.inputLibraryName = fileNameWithoutExtension;
				this.inputPath = path;
				this.SetEnabled();
			}
			catch (Exception exception)
			{
				Logger.Error("想定外のエラーが発生", exception);
				MessagePopup.ErrorRaiseException(this, exception);
			}
		}

		private void EditLibraryPopup_Load(object sender, EventArgs e)
		{
			try
			{
				this.libraryNameTextBox.Text = this.InputLibraryName;
				// The name is set first because this assignment raises TextChanged, whose enable
				// check reads both boxes.
				this.libraryPathTextBox.Text = this.InputPath;
			}
			catch (Exception exception)
			{
				Logger.Error("想定外のエラーが発生", exception);
				MessagePopup.ErrorRaiseException(this, exception);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// okButton's DialogResult closes the dialog after this handler, so the caller
				// reads these values.
				this.InputPath = this.libraryPathTextBox.Text;
				this.InputLibraryName = this.libraryNameTextBox.Text;
			}
			catch (Exception exception)
			{
				Logger.Error("想定外のエラーが発生", exception);
				MessagePopup.ErrorRaiseException(this, exception);
			}
		}

		private void SetEnabled()
		{
			if (!string.IsNullOrEmpty(this.libraryNameTextBox.Text) && !string.IsNullOrEmpty(this.libraryPathTextBox.Text))
			{
				this.okButton.Enabled = true;
			}
			else
			{
				this.okButton.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.libraryNameLabel = new Label();
			this.libraryNameTextBox = new STextBox();
			this.okButton = new SButton();
			this.cancelButton = new SButton();
			this.libraryPathTextBox = new STextBox();
			this.libraryExportingLabel = new Label();
			this.libraryExportingButton = new SButton();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new Point(0, 91);
			this.bottomPanel.Size = new Size(392, 50);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.libraryExportingButton);
			this.centerPanel.Controls.Add(this.libraryPathTextBox);
			this.centerPanel.Controls.Add(this.libraryExportingLabel);
			this.centerPanel.Controls.Add(this.libraryNameTextBox);
			this.centerPanel.Controls.Add(this.libraryNameLabel);
			this.centerPanel.Location = new Point(0, 0);
			this.centerPanel.Size = new Size(392, 91);
			// 
			// topPanel
			// 
			this.topPanel.Size = new Size(392, 0);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new Size(392, 141);
			// 
			// libraryNameLabel
			// 
			this.libraryNameLabel.AutoSize = true;
			this.libraryNameLabel.Location = new Point(18, 20);
			this.libraryNameLabel.Name = "libraryNameLabel";
			this.libraryNameLabel.Size = new Size(80, 18);
			this.libraryNameLabel.TabIndex = 0;
			this.libraryNameLabel.Text = "ライブラリ名";
			this.libraryNameLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// libraryNameTextBox
			// 
			this.libraryNameTextBox.AcceptKeys = AcceptKeys.FileName;
			this.libraryNameTextBox.BackColor = Color.FromArgb(48, 48, 48);
			this.libraryNameTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.libraryNameTextBox.ForeColor = Color.White;
			this.libraryNameTextBox.Location = new Point(105, 17);
			this.libraryNameTextBox.MaxLength = 131071;
			this.libraryNameTextBox.Name = "libraryNameTextBox";
			this.libraryNameTextBox.ReadOnly = true;
			this.libraryNameTextBox.Size = new Size(229, 25);
			this.libraryNameTextBox.TabIndex = 1;
			this.libraryNameTextBox.TabStop = false;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.ImageIndex = 0;
			this.okButton.Location = new Point(45, 5);
			this.okButton.MouseDownImage = null;
			this.okButton.MouseOverImage = null;
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(150, 40);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "O\u3000K";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.ImageIndex = 0;
			this.cancelButton.Location = new Point(198, 5);
			this.cancelButton.MouseDownImage = null;
			this.cancelButton.MouseOverImage = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(150, 40);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// libraryPathTextBox
			// 
			this.libraryPathTextBox.AcceptKeys = AcceptKeys.FilePath;
			this.libraryPathTextBox.Location = new Point(105, 53);
			this.libraryPathTextBox.MaxLength = 131071;
			this.libraryPathTextBox.Name = "libraryPathTextBox";
			this.libraryPathTextBox.Size = new Size(229, 25);
			this.libraryPathTextBox.TabIndex = 3;
			this.libraryPathTextBox.TextChanged += new EventHandler(this.libraryPathTextBox_TextChanged);
			this.libraryPathTextBox.Leave += new EventHandler(this.libraryPathTextBox_Leave);
			// 
			// libraryExportingLabel
			// 
			this.libraryExportingLabel.AutoSize = true;
			this.libraryExportingLabel.Location = new Point(18, 56);
			this.libraryExportingLabel.Name = "libraryExportingLabel";
			this.libraryExportingLabel.Size = new Size(80, 18);
			this.libraryExportingLabel.TabIndex = 2;
			this.libraryExportingLabel.Text = "データ保存先";
			this.libraryExportingLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// libraryExportingButton
			// 
			this.libraryExportingButton.ImageIndex = 0;
			this.libraryExportingButton.Location = new Point(340, 47);
			this.libraryExportingButton.MouseDownImage = null;
			this.libraryExportingButton.MouseOverImage = null;
			this.libraryExportingButton.Name = "libraryExportingButton";
			this.libraryExportingButton.Size = new Size(40, 36);
			this.libraryExportingButton.TabIndex = 4;
			this.libraryExportingButton.Text = "...";
			this.libraryExportingButton.UseVisualStyleBackColor = true;
			this.libraryExportingButton.Click += new EventHandler(this.referenceButton_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.Description = "名刺データを保存するフォルダを選んでください。";
			// 
			// EditLibraryPopup
			// 
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(398, 170);
			this.DesignTheme = DesignTheme.Black;
			this.Name = "EditLibraryPopup";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ライブラリの新規作成";
			this.Load += new EventHandler(this.EditLibraryPopup_Load);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.ClientAreaPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
