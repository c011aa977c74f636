/*
 * Edits an auto-save settings object in a dialog. The caller assigns SettingsData before the form
 * loads. On load, the saved target ID is resolved into a library→stock (or library→stock→box)
 * chain and shown, and each setting flag is mapped to a combo index. The two radio buttons control
 * the OK button and enable or disable the group box inputs. The misettei flag links the target
 * display to the OK button state. Clicking OK copies the choices back into the settings object and
 * marks it Edited, and the button's DialogResult.OK then closes the dialog.
 */
using System;

using System.Windows.Forms;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    public partial class ConfirmAutoRegisterPopup : BaseDialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmAutoRegisterPopup()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// 設定データ
        /// </summary>
        public Entity.Caracal.CaracalAutoSaveSettingsData SettingsData
        {
            // The same backing field is read in the load handler, passed to the target-selection
            // popup and written in the OK handler.
            get { return this.settingsData; }
            set { this.settingsData = value; }
        }

        #endregion プロパティ

        #region イベント

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmAutoRegisterPopup_Load(object sender, EventArgs e)
        {
            // Load reads settingsData directly, so a null value ends in the catch below, which
            // shows an error popup.
            try
            {
                // The target must be displayed before a radio button is checked below, because
                // checking one runs SetOkButtonEnabled, which reads the misettei flag that
                // DisplayAutoSaveTarget sets.
                DisplayAutoSaveTarget(this.CreateLibraryAndDeviceData(this.settingsData));
                // Index 0 is the affirmative item and index 1 the negative one, following the item
                // order in each combo; for example, IsAutoStart true selects "実行する".
                this.autoStartComboBox.SelectedIndex = this.settingsData.IsAutoStart ? 0 : 1;
                this.confirmImageComboBox.SelectedIndex = this.settingsData.IsConfirmImage ? 0 : 1;
                this.executeOcrComboBox.SelectedIndex = this.settingsData.IsExecuteOcr ? 0 : 1;
                this.startSoftComboBox.SelectedIndex = this.settingsData.IsPcSoftStartUp ? 0 : 1;
                // Checking a radio button here raises radioButton_CheckedChanged, which sets the
                // OK button state and enables or disables the group box inputs to match.
                if (this.settingsData.IsExecuteAutoSave)
                {
                    this.actionRadioButton.Checked = true;
                }
                else
                {
                    this.disactionRadioButton.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// ストック変更ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pathChangeButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SelectScanImageSaveTargetPopup popup = new SelectScanImageSaveTargetPopup(this.settingsData))
                {
                    popup.ChangeSetting = true;
                    // On any result other than OK the shown target and misettei stay as they were,
                    // but the OK button state is still recomputed below.
                    DialogResult result = popup.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.selectedData = popup.SelectedData;
                        DisplayAutoSaveTarget(popup.SelectedData);
                    }
                }

                this.SetOkButtonEnabled();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// データ自動取り込みボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void autoRegisterButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The mapping is the reverse of the one in Load: index 0 gives true. This handler
                // runs before the OK DialogResult closes the form.
                this.settingsData.IsExecuteAutoSave = this.actionRadioButton.Checked;
                this.settingsData.IsAutoStart = this.autoStartComboBox.SelectedIndex == 0;
                this.settingsData.IsConfirmImage = this.confirmImageComboBox.SelectedIndex == 0;
                this.settingsData.IsExecuteOcr = this.executeOcrComboBox.SelectedIndex == 0;
                this.settingsData.IsPcSoftStartUp = this.startSoftComboBox.SelectedIndex == 0;
                this.settingsData.Edited = true;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 自動取り込み実行／なしチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching selection raises CheckedChanged on both buttons; ignoring the one
                // being unchecked makes the body run once per switch.
                RadioButton radio = sender as RadioButton;
                if (radio == null || !radio.Checked)
                { return; }

                this.SetOkButtonEnabled();

                // 設定項目の有効状態を切り替え
                foreach (Control ctrl in this.groupBox.Controls)
                {
                    // Labels stay enabled so the target text stays readable. The remaining
                    // controls, such as the combos and the reference button, are usable only while
                    // the execute option is selected.
                    if (!(ctrl is Label))
                    {
                        ctrl.Enabled = this.actionRadioButton.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #endregion イベント

        #region メソッド

        /// <summary>
        /// OKボタンの有効状態を設定する
        /// </summary>
        private void SetOkButtonEnabled()
        {
            // Worked cases: "do not execute" selected → enabled; "execute" selected with a
            // resolved target → enabled; "execute" with misettei true → disabled; neither selected
            // → disabled.
            bool enable = false;
            if (this.disactionRadioButton.Checked)
            {
                enable = true;
            }
            else if (this.actionRadioButton.Checked)
            {
                enable = (!this.misettei);
            }

            this.okButton.Enabled = enable;
        }

        /// <summary>
        /// 自動登録先を表示する
        /// </summary>
        /// <param name="data"></param>
        private void DisplayAutoSaveTarget(Entity.Briterel.LibraryAndDeviceData data)
        {
            string parent;
            string child;
            // Null comes from CreateLibraryAndDeviceData failing to resolve the target, or from
            // the selection popup's SelectedData. In that case both labels show "未設定" and the OK
            // button stays blocked for the execute option.
            if (data == null)
            {
                parent = "未設定";
                child = "未設定";
                this.misettei = true;
            }
            else
            {
                this.misettei = false;
                parent = data.RootPath;

                // For a box, ParentData is the stock node, so the label shows two lines: the stock
                // name, then the box name. The serial number is assigned to the parent before its
                // DataName is read.
                if (data.DataKind == Constants.DataKind.Box)
                {
                    // 自動登録先の名刺フォルダ下に該当ボックスが複数ある場合の対応
                    if (this.SettingsData != null)
                    {
                        string serialNumber = this.SettingsData.SerialNumberForCaracal;
                        if (!string.IsNullOrEmpty(serialNumber))
                        {
                            data.ParentData.DataNameAddSerialNumber = serialNumber;
                        }
                    }

                    child = data.ParentData.DataName + "\n" + data.DataName;
                }
                else
                {
                    child = data.DataName;
                }
            }

            this.parentPathLabel.Text = parent;
            this.childNameLabel.Text = child;
        }

        /// <summary>
        /// 自動登録先のLibraryAndDeviceDataを生成する
        /// </summary>
        /// <param name="settingsData"></param>
        /// <returns></returns>
        private Entity.Briterel.LibraryAndDeviceData CreateLibraryAndDeviceData(Entity.Caracal.CaracalAutoSaveSettingsData settingsData)
        {
            try
            {
                // The chain is resolved step by step: SaveTargetID → stock row → library row. Each
                // missing step returns null, which the caller displays as unset.
                SystemDatabaseModel sys = SystemDatabaseModel.Instance;

                // 自動登録先データの作成
                if (this.settingsData == null)
                { return null; }

                string saveTargetID = settingsData.SaveTargetID;
                if (string.IsNullOrEmpty(saveTargetID))
                { return null; }

                Entity.Briterel.StockManagementData stockData = sys.SelectStockData(saveTargetID);
                if (stockData == null)
                { return null; }

                Entity.Briterel.LibraryManagementData libraryData = sys.SelectLibraryData(stockData.LibraryId);
                if (libraryData == null)
                { return null; }

                Entity.Briterel.LibraryAndDeviceData libraryAndDeviceData = new Entity.Briterel.LibraryAndDeviceData();
                libraryAndDeviceData.Data = libraryData;

                // The stock node takes the library node as parent. A box node, if one is built,
                // takes the stock node as parent, so ParentData always leads one level up.
                Entity.Briterel.LibraryAndDeviceData stock = new Entity.Briterel.LibraryAndDeviceData();
                stock.ParentData = libraryAndDeviceData;
                stock.Data = stockData;

                // ストック指定の場合はストックにデータを記録
                if (settingsData.SaveTargetDataKind == Constants.DataKind.Stock)
                { return stock; }

                // ボックス指定の場合はLibraryAndDeviceDataのDataにCatseye2BoxDataをセット
                Entity.Catseye2.Catseye2BoxData boxData = null;

                // For these two device IDs, the stock gets the settings' serial number before the
                // name-card model is initialized from it.
                if (stockData.DeviceId == 2 ||
                    stockData.DeviceId == 5)
                {
                    stockData.SerialNumberForCaracal = settingsData.SerialNumberForCaracal;
                }

                using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(stockData))
                {
                    // If the model's current serial number is not in its serial list, no box is
                    // resolved. The using block disposes the model before the null is returned.
                    if (!model.SerialNumberList.Contains(model.CurrentSerialNumber))
                    {
                        return null;
                    }

                    int boxID;
                    // SaveTargetSubID must parse as an integer box ID; an empty or non-numeric
                    // value leaves boxData null, so null is returned.
                    if (int.TryParse(settingsData.SaveTargetSubID, out boxID))
                    {
                        boxData = model.BoxData(boxID);
                    }
                }

                if (boxData == null)
                { return null; }

                Entity.Briterel.LibraryAndDeviceData box = new Entity.Briterel.LibraryAndDeviceData();
                box.ParentData = stock;
                box.Data = boxData;

                return box;
            }
            catch (Exception ex)
            {
                // After the error popup, null is returned, so Load goes on to display the target
                // as unset.
                MessagePopup.ErrorRaiseException(this, ex);
                return null;
            }
        }

        #endregion メソッド

        #region 変数

        /// <summary>
        /// 設定データ
        /// </summary>
        private Entity.Caracal.CaracalAutoSaveSettingsData settingsData;

        /// <summary>
        /// ストック変更して確定されたデータ
        /// </summary>
        private Entity.Briterel.LibraryAndDeviceData selectedData;

        /// <summary>
        /// データ自動登録先が未設定かどうか
        /// </summary>
        private bool misettei;

        #endregion 変数
    }
}
