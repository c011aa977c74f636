/*
 * Shows the properties of one device's name-card database in a dialog and lets the user edit the
 * device name. The caller sets DeviceData before showing the dialog, because the Load handler and
 * every button handler read it. On load, a NameCardDatabaseModel is opened from that data to fill
 * the labels, and then SetVisible switches controls by device id: Coyote gets the import-method
 * row, and Catseye3 gets the extra history panel. Each button handler opens and disposes its own
 * model, so no database handle outlives a single event.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
	/// <summary>
	/// デバイスのプロパティ・ダイアログ
	/// </summary>
	public partial class DevicePropertyPopup : BaseDialog
	{
		/// <summary>
		/// Stays null until the DeviceData setter runs; nothing here guards against it being unset.
		/// </summary>
		private DeviceManagementData deviceData = null;

		/// <summary>
		/// 入力されたデバイスの名前を取得
		/// </summary>
		public string InputDeviceName
		{
			// Returns the text exactly as typed, with no trimming; the OK button cannot be pressed
			// while it is empty.
			get { return this.deviceNameTextBox.Text; }
		}

		/// <summary>
		/// デバイスのデータを取得・設定
		/// </summary>
		public DeviceManagementData DeviceData
		{
			get { return this.deviceData; }
			set { this.deviceData = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DevicePropertyPopup()
		{
			this.InitializeComponent();

			// Replaces the designer's MaxLength of 131071 with a 16-character limit; it must come
			// after InitializeComponent or the designer value would win.
			this.deviceNameTextBox.MaxLength = 16;
		}

		/// <summary>
		/// ラジオボタンを設定する
		/// </summary>
		/// <param name="check"></param>
		public void SetRadioButton(bool check)
		{
			// The designer turns AutoCheck off on both buttons, so clicks do not change them and
			// both Checked values are set here to keep the pair exclusive.
			if (check) {
				this.useRadioButton.Checked = true;
				this.disuseRadioButton.Checked = false;
			}
			else {
				this.useRadioButton.Checked = false;
				this.disuseRadioButton.Checked = true;
			}
		}

		/// <summary>
		/// 読み込み時のイベント
		/// </summary>
		private void DevicePropertyPopup_Load(object sender, EventArgs e)
		{
			try {
				// All reads happen inside this block, and the model is disposed when Load
				// finishes.
				using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(this.deviceData)) {

					// デバイス名
					this.deviceNameTextBox.Text = deviceData.DeviceName;

					// アイコン
					this.deviceIconPictureBox.Image = deviceData.IconImage;

					// デバイス形式
					this.displayDeviceTypeLabel.Text = deviceData.DeviceIdName;
					// For Coyote the version is appended, and the language too unless it is
					// Unknown; any known mode other than English is shown as Japanese.
					if (deviceData.DeviceId == (int)DeviceIds.Coyote) {
						Version dbVersion = model.DatabaseVersion;
						this.displayDeviceTypeLabel.Text += " (Version " + VersionUtil.ConvertToString(dbVersion) + ")";

						LanguageMode langMode = model.LanguageMode;
						if (langMode != LanguageMode.Unknown) {
							string name = "日本語";
							if (langMode == LanguageMode.English) {
								name = "英語";
							}
							this.displayDeviceTypeLabel.Text += "　　　言語　　" + name;
						}
					}

					// シリアル番号
					if (deviceData.DeviceId == (int)DeviceIds.Coyote) {
						// Coyote shows a dash instead of a serial number.
						this.displaySerialNumberLabel.Text = "-";
					}
					else {
						this.displaySerialNumberLabel.Text = deviceData.SerialNumber;
					}

					// 場所
					this.displayPlaceTextBox.Text = model.RootPath;

					// サイズ
					decimal size = FileUtil.Length(model.RootPath);
					// Thresholds are powers of 1024. For example, 1,536,000 bytes is not below
					// 1,048,576, so it becomes 1,536,000 / 1,048,576 ≈ 1.46, shown as "1.5 MB";
					// values under 1024 are shown as whole bytes.
					if ((size < 1024M)) {
						this.displaySizeLabel.Text = size.ToString("#,0") + " B";
					}
					else if ((size < 1048576M)) {
						decimal s = size / 1024M;
						this.displaySizeLabel.Text = s.ToString("#,0.0") + " KB";
					}
					else if ((size < 1073741824L)) {
						decimal s = size / 1048576M;
						this.displaySizeLabel.Text = s.ToString("#,0.0") + " MB";
					}
					else {
						decimal s = size / 1073741824L;
						this.displaySizeLabel.Text = s.ToString("#,0.0") + " GB";
					}

					// 空き容量
					decimal available = -1;
					// Free space is appended in parentheses to the same label, using the drive
					// root of deviceData.RootPath; if the drive cannot be read, the exception is
					// swallowed and only the size remains.
					try {
						System.IO.DriveInfo info = new DriveInfo(Path.GetPathRoot(deviceData.RootPath));
						available = info.AvailableFreeSpace;

						if ((available < 1024M)) {
							this.displaySizeLabel.Text += " (" + available.ToString("#,0") + " B 空き)";
						}
						else if ((available < 1048576)) {
							decimal s = available / 1024M;
							this.displaySizeLabel.Text += " (" + s.ToString("#,0.0") + " KB 空き)";
						}
						else if ((available < 1073741824L)) {
							decimal s = available / 1048576M;
							this.displaySizeLabel.Text += " (" + s.ToString("#,0.0") + " MB 空き)";
						}
						else {
							decimal s = available / 1073741824L;
							this.displaySizeLabel.Text += " (" + s.ToString("#,0.0") + " GB 空き)";
						}
					}
					catch { }

					// 枚数
					this.displayCountLabel.Text = model.NameCardCount.ToString("#,0") + " 枚";

					// ボタンにフォーカス
					this.okButton.Focus();
					// Moves the initial focus off the name box so the dialog opens with OK
					// selected.
					this.okButton.Select();

					// 表示する物を制御
					this.SetVisible();

					// 振り分け設定の取得
					if (deviceData.DeviceId == (int)DeviceIds.Coyote) {
						// Only Coyote devices have an import-method setting to display.
						this.GetCoyoteImportMethodData();
					}
				}
			}
			catch (Exception ex) {
				// Errors during loading are logged and reported in a message popup with no owner
				// window.
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}

		/// <summary>
		/// テキスト変更時のイベント
		/// </summary>
		private void deviceNameTextBox_TextChanged(object sender, EventArgs e)
		{
			try {
				// OK is enabled only while the name has at least one character; this also runs
				// when Load assigns the stored name.
				this.okButton.Enabled = (1 <= deviceNameTextBox.Text.Length);
			}
			catch (Exception ex) {
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}

		/// <summary>
		/// 振り分け設定の表示変更
		/// </summary>
		private void GetCoyoteImportMethodData()
		{
			// The setting is looked up by serial number; with no setting stored, the label is left
			// empty.
			CoyoteImportMethodData item = UserSettings.GetCoyoteImportMethod(deviceData.SerialNumber);
			string text = (item != null) ? CoyoteImportMethodsName.ToString(item.ImportMethod) : string.Empty;

			if (item != null) {
				if (item.ImportMethod == CoyoteImportMethods.SaveToExistsGroup) {
					// Row, sub and group indexes go into a temporary CategoryData only so it can
					// produce the display name for the existing group.
					CategoryData temp = new CategoryData();
					temp.CoyoteRowIndex = item.RowIndex;
					temp.CoyoteSubIndex = item.SubIndex;
					temp.CoyoteGroupIndex = item.GroupIndex;

					text = text + "(行 : " + temp.CoyoteRowGroupName + ")";
				}
				else if (item.ImportMethod == CoyoteImportMethods.SaveToNewGroup) {
					// A new group has no group index yet, so only the row name is shown.
					CategoryData temp = new CategoryData();
					temp.CoyoteRowIndex = item.RowIndex;
					temp.CoyoteSubIndex = item.SubIndex;

					text = text + "(行 : " + temp.CoyoteRowName + ")";

				}
			}

			this.coyoteMessageLabel.Text = text;
		}

		/// <summary>
		/// 表示する物を制御
		/// </summary>
		private void SetVisible()
		{
			// Coyote is treated as the BB-ri kind and Catseye3 as DNH20; any other id shows only
			// the DNH rows.
			bool isBBri = (deviceData.DeviceId == (int)DeviceIds.Coyote);
			bool isDnh20 = (deviceData.DeviceId == (int)DeviceIds.Catseye3);

			// カケビ(BB-ri)
			this.coyoteLabel.Visible = isBBri;
			this.coyoteMessageLabel.Visible = isBBri;
			this.coyoteChangeButton.Visible = isBBri;

			// DNH
			this.serialNumberLabel.Visible = (!isBBri);
			this.displaySerialNumberLabel.Visible = (!isBBri);
			this.usePasswardLabel.Visible = (!isBBri);
			this.useRadioButton.Visible = (!isBBri);
			this.disuseRadioButton.Visible = (!isBBri);

			// DNH20
			this.dnh20Panel.Visible = (isDnh20);
			if (isDnh20) {
				// Grows the form and the bottom panel by the DNH20 panel's designer height of 103,
				// so the panel docked at the top of bottomPanel fits above the buttons.
				this.Height += 103;
				this.bottomPanel.Height += 103;
			}
		}

		/// <summary>
		/// 振り分け設定変更ボタン押下時のイベント
		/// </summary>
		private void coyoteChangeButton_Click(object sender, EventArgs e)
		{
			try {
				// The stored setting is read first so the popup can open with it preselected.
				CoyoteImportMethodData importMethod = UserSettings.GetCoyoteImportMethod(deviceData.SerialNumber);

				// 名刺データベースの初期化
				using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(deviceData)) {

					// ダイアログの初期化
					using (SaveCoyoteDataPopup popup = new SaveCoyoteDataPopup(model.IsCoyoteVer2OrLater)) {

						// 既存のカテゴリ情報を取得
						try {
							// If the existing categories cannot be read, the error is shown with
							// this dialog as owner and no setting is changed.
							popup.ExistsGroupList = model.GetCoyoteCategoryListByGroup();
							popup.LanguageMode = model.LanguageMode;
						}
						catch (Exception exeption) {
							Logger.Error("例外発生", exeption);
							MessagePopup.ErrorRaiseException(this, exeption);
							return;
						}

						// データ種別
						popup.DataKind = (model.IsDevice ? DataKind.Device : DataKind.Cloud);

						// 保存時の設定を取得
						popup.SelectedImportMethodData = importMethod;

						// ダイアログの表示
						if (popup.ShowDialog() != DialogResult.OK) return;

						// 選択された設定を取得
						CoyoteImportMethodData data = popup.SelectedImportMethodData;
						// The chosen setting is stored under the model's serial number.
						data.Key = model.SerialNumber;

						// ユーザー設定の保存、削除
						if (popup.FixAction) {
							// FixAction decides whether the choice is saved or the stored setting
							// is removed.
							UserSettings.SetCoyoteImportMethod(data);
						}
						else {
							UserSettings.RemoveCoyoteImportMethod(data);
						}
					}
				}

				// 振り分け設定ラベルの更新
				this.GetCoyoteImportMethodData();
			}
			catch (Exception ex) {
				// Failures here are only logged, with no message shown to the user.
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// 閲覧日クリアボタン押下時のイベント
		/// </summary>
		private void clearContactTimeButton_Click(object sender, EventArgs e)
		{
			// The cast to Catseye3NameCardDatabaseModel relies on this button being reachable only
			// when the DNH20 panel is visible, which SetVisible allows only for Catseye3.
			try {

				// 確認メッセージ
				if (MessagePopup.QuestionClearContactTime(this) != SDialogResult.OK) return;

				// 名刺データベースの初期化
				using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(this.deviceData)) {
					((Catseye3NameCardDatabaseModel)model).ClearContactTime();
				}
			}
			catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// 会った日クリアボタン押下時のイベント
		/// </summary>
		private void clearUpdateTimeButton_Click(object sender, EventArgs e)
		{
			// Same confirm, open and cast steps as the other clear button, calling ClearUpdateTime
			// instead.
			try {

				// 確認メッセージ
				if (MessagePopup.QuestionClearUpdateTime(this) != SDialogResult.OK) return;

				// 名刺データベースの初期化
				using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(this.deviceData)) {
					((Catseye3NameCardDatabaseModel)model).ClearUpdateTime();
				}
			}
			catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// フォルダを開くリンクラベル分描画時のイベント
		/// </summary>
		private void folderOpenLinkLabel_Paint(object sender, PaintEventArgs e)
		{
			try {
				// Draws a gray circle with a right-pointing arrow in the label's back color. For a
				// 20×20 label, the circle is 16×16 at (2,2), the shaft runs from (5,10) to
				// (15,10), and the head goes through (8,5), (15,10) and (8,15).
				Rectangle r = folderOpenLinkLabel.ClientRectangle;

				using (Pen p = new Pen(folderOpenLinkLabel.BackColor, 2f)) {

					p.StartCap = LineCap.Round;
					p.EndCap = LineCap.Round;
					p.LineJoin = LineJoin.Round;

					e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
					e.Graphics.FillEllipse(Brushes.Gray, new Rectangle(2, 2, r.Width - 4, r.Height - 4));

					e.Graphics.DrawLine(p, 5, r.Height / 2, r.Width - 5, r.Height / 2);
					e.Graphics.DrawLines(p, new Point[] { new Point(r.Width / 2 - 2, 5), new Point(r.Width - 5, r.Height / 2), new Point(r.Width / 2 - 2, r.Height - 5) });
				}
			}
			catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// フォルダを開くリンクラベルリンククリック時のイベント
		/// </summary>
		private void folderOpenLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try {

				// Uses the path shown in the read-only box, which is the model's RootPath. A
				// folder is opened directly, a file opens its parent folder, and anything else
				// shows a warning.
				string openFolderPath = this.displayPlaceTextBox.Text;

				if (Directory.Exists(openFolderPath)) {
					Process process = new Process();
					process.StartInfo = new ProcessStartInfo("explorer.exe", "\"" + openFolderPath + "\"");
					process.Start();
				}
				else if (File.Exists(openFolderPath)) {
					openFolderPath = Path.GetDirectoryName(openFolderPath);
					Process process = new Process();
					process.StartInfo = new ProcessStartInfo("explorer.exe", "\"" + openFolderPath + "\"");
					process.Start();
				}
				else {
					SMessageBox.Warning(this, AppSettings.ApplicationName, "フォルダが見つかりません。", "O　K");
				}
			}
			catch (Exception ex) {
				Logger.Error("例外発生", ex);
			}
		}
	}
}
