/*
 * Shows a dialog for renaming a box and reports the box's size on disk, the free space on its
 * drive for device-backed models, and its card count. The constructor stores the model and box id,
 * and for any device other than Catseye2 it limits the name field to ShiftJIS input. The Load
 * handler copies InputBoxName into the text box, so callers set that property before showing the
 * dialog. TextChanged enables OK only for a name that is not blank, Leave trims the field in
 * place, and the OK click stores the trimmed text back into InputBoxName for the caller to read.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Windows.Forms;
using System;
using System.IO;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device {
    /// <summary>
    /// ボックスのプロパティポップアップクラス
    /// </summary>
    public partial class BoxPropertyPopup : BaseDialog {

        #region メンバ
        // 入力されたボックス名
        private string inputBoxName;

        /// <summary>
        /// Source of the device id, root path, serial number and box data that Load reads.
        /// </summary>
        private NameCardDatabaseModel nameCardDatabaseModel;

        /// <summary>
        /// Id of the box being shown; passed to both BoxData and GetBoxSize.
        /// </summary>
        private int boxId;
        #endregion



        #region プロパティ

        /// <summary>
        /// 入力されたボックス名
        /// </summary>
        public string InputBoxName {
            get { return this.inputBoxName; }
            set { this.inputBoxName = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardDatabaseModel"></param>
        /// <param name="boxId"></param>
        public BoxPropertyPopup(NameCardDatabaseModel nameCardDatabaseModel, int boxId) {
            this.InitializeComponent();

            this.nameCardDatabaseModel = nameCardDatabaseModel;

            this.boxId = boxId;
            // Catseye2 leaves the name field unrestricted, while every other device id gets
            // ShiftJIS-only input.
            if (nameCardDatabaseModel.DeviceId != DeviceIds.Catseye2) {
                boxNameTextBox.AcceptKeys = AcceptKeys.ShiftJIS;
            }
        }

        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BoxPropertyPopup_Load(object sender, EventArgs e) {
            try {

                // Fetched before anything else, so if BoxData throws, the catch below is reached
                // and none of the labels are filled; the result is used only for the card count.
                Catseye2BoxData catseye2BoxData = nameCardDatabaseModel.BoxData(boxId);


                // ボックス名
                this.boxNameTextBox.Text = this.inputBoxName;

                // ボックスのサイズ計算

                string serialNumber = nameCardDatabaseModel.SerialNumber;
                string boxWorkFolderPath;

                // Catseye2 box files sit directly under RootPath, while other devices keep them in
                // a "folder" subdirectory.
                if (nameCardDatabaseModel.DeviceId == DeviceIds.Catseye2) {
                    boxWorkFolderPath = nameCardDatabaseModel.RootPath;
                } else {
                    boxWorkFolderPath = Path.Combine(nameCardDatabaseModel.RootPath, "folder");
                }

                // サイズの取得
                decimal boxSize = GetBoxSize(boxWorkFolderPath, serialNumber, boxId);
                // Decimal division keeps the fraction; for example 1,536 bytes fails the first
                // test, passes the second, and 1536 / 1024 gives "1.5 KB".
                if (boxSize < 1024) {
                    // 1,024 バイト未満の場合、バイトを表示
                    this.displaySizeLabel.Text = boxSize.ToString("#,0") + " B";
                }
                else if (boxSize < (1024 * 1024)) {
                    // 1,048,576(1,024 x 1,024) バイト未満の場合、キロバイトを表示
                    decimal size = boxSize / 1024;
                    this.displaySizeLabel.Text = size.ToString("#,0.0") + " KB";
                }
                else if (boxSize < (1024 * 1024 * 1024)) {
                    // 1,073,741,824(1,024 x 1,024 x 1,024) バイト未満の場合、メガバイトを表示
                    decimal size = boxSize / (1024 * 1024);
                    this.displaySizeLabel.Text = size.ToString("#,0.0") + " MB";
                }
                else {
                    // 1,073,741,824(1,024 x 1,024 x 1,024) バイト以上の場合、ギガバイトを表示
                    decimal size = boxSize / (1024 * 1024 * 1024);
                    this.displaySizeLabel.Text = size.ToString("#,0.0") + " GB";
                }

                // Free space is appended only for device-backed models, and any failure in the
                // inner try is swallowed, so the label then shows just the box size.
                if (nameCardDatabaseModel.IsDevice) {
                    // 空きサイズを取得
                    decimal freeSpaceSize = -1;
                    try {
                        // Uses the drive that holds RootPath itself, not the "folder" subdirectory
                        // used for other devices.
                        DriveInfo diInfo = new DriveInfo(System.IO.Path.GetPathRoot(this.nameCardDatabaseModel.RootPath));
                        freeSpaceSize = diInfo.AvailableFreeSpace;

                        // Same thresholds as the box size, so 3,221,225,472 free bytes divided by
                        // 1,073,741,824 gives " (3.0 GB 空き)".
                        if (freeSpaceSize < 1024) {
                            // 1,024 バイト未満の場合、バイトを表示
                            this.displaySizeLabel.Text += " (" + freeSpaceSize.ToString("#,0") + " B 空き)";
                        }
                        else if (freeSpaceSize < (1024 * 1024)) {
                            // 1,048,576(1,024 x 1,024) バイト未満の場合、キロバイトを表示
                            decimal size = freeSpaceSize / 1024;
                            this.displaySizeLabel.Text += " (" + size.ToString("#,0.0") + " KB 空き)";
                        }
                        else if (freeSpaceSize < (1024 * 1024 * 1024)) {
                            // 1,073,741,824(1,024 x 1,024 x 1,024) バイト未満の場合、メガバイトを表示
                            decimal size = freeSpaceSize / (1024 * 1024);
                            this.displaySizeLabel.Text += " (" + size.ToString("#,0.0") + " MB 空き)";
                        }
                        else {
                            // 1,073,741,824(1,024 x 1,024 x 1,024) バイト以上の場合、ギガバイトを表示
                            decimal size = freeSpaceSize / (1024 * 1024 * 1024);
                            this.displaySizeLabel.Text += " (" + size.ToString("#,0.0") + " GB 空き)";
                        }
                    }
                    catch { }
                }

                // 枚数表示
                this.displayCountLabel.Text = catseye2BoxData.CardCount.ToString("#,0") + " 枚";

                // 開かれた直後のフォーカス
                this.okButton.Focus();
                // Run last so that, once the labels are filled, OK holds the focus rather than the
                // name field.
                this.okButton.Select();
            }
            catch (Exception ex) {
                // Reports any failure in Load with no owner window passed.
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// デバイス名入力欄の入力時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceNameTextBox_TextChanged(object sender, EventArgs e) {
            try {
                // Starts enabled and is cleared for null, empty or whitespace-only text, so a name
                // of only spaces keeps OK disabled.
                bool isEnable = true;

                if (string.IsNullOrWhiteSpace(this.boxNameTextBox.Text)) {
                    isEnable = false;
                }

                // OKボタンのEnableと枠線
                this.okButton.Enabled = this.boxNameTextBox.Text.Length > 0 ? isEnable : false;
            }
            catch (Exception ex) {
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// Adds up the sizes of the six box files whose names Catseye2FileNameUtility builds from
        /// the serial number and box id. The first five are read unconditionally, and
        /// FileInfo.Length throws when a file is missing, so that error reaches the caller, which
        /// is Load's catch in this dialog. The sixth file is counted only when it exists.
        /// </summary>
        public long GetBoxSize(string folderPath, string serialNumber, int boxId) {
            // Each path is folderPath joined with a generated file name, so the caller's choice
            // between RootPath and its "folder" subdirectory decides where all six are looked up.
            FileInfo theFileInfo1 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName(serialNumber, boxId)));
            FileInfo theFileInfo2 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName2(serialNumber, boxId)));
            FileInfo theFileInfo3 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName3(serialNumber, boxId)));
            FileInfo theFileInfo4 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName4(serialNumber, boxId)));
            FileInfo theFileInfo5 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName5(serialNumber, boxId)));
            FileInfo theFileInfo6 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName6(serialNumber, boxId)));

            long boxSize = 0;
            boxSize += (int)theFileInfo1.Length; //dat
            boxSize += (int)theFileInfo2.Length; //mdf
            boxSize += (int)theFileInfo3.Length; //ndx
            boxSize += (int)theFileInfo4.Length; //pic
            boxSize += (int)theFileInfo5.Length; //idx

            // 動画情報ファイルは存在しないこともある
            if (theFileInfo6.Exists) {
                // Skipping this file when it is absent adds nothing to the total instead of
                // throwing.
                boxSize += (int)theFileInfo6.Length; //avi
            }

            return boxSize;
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e) {
            // Only the stored value changes here; the text box keeps whatever the user typed.
            try {
                // 入力文字を取得
                this.inputBoxName = this.boxNameTextBox.Text.Trim();
            }
            catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// Trimming on Leave writes the cleaned name back into the field, so surrounding spaces are
        /// dropped as soon as focus moves away, not only when OK is pressed.
        /// </summary>
        private void boxNameTextBox_Leave(object sender, EventArgs e) {
            try {
                // 入力文字を取得
                string name = this.boxNameTextBox.Text.Trim();
                this.boxNameTextBox.Text = name;
            }
            catch (Exception ex) {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
    }
}
