/*
 * Lets the user choose whether imported data is added to or overwrites the currently open data, as
 * step 2 of a 4-step import. The caller sets ImportData and SelectDataName before showing the
 * dialog. On load, the name goes into both radio labels and the radio matching the current
 * ImportMethod is checked. Next and Back both write the choice into ImportData.ImportMethod and
 * close with OK or Abort through their DialogResult.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// データ取り込み：取り込み種類選択ダイアログ
    /// </summary>
    public partial class SelectImportTypePopup : BaseDialog
    {
        /// <summary>
        /// The caller reads its ImportMethod afterwards, and button_Click writes to it, so it must
        /// be set before Next or Back is clicked.
        /// </summary>
        private ImportData importData;
        private string selectDataName;

        /// <summary>Get Or Set ImportData</summary>
        public ImportData ImportData
        {
            get { return this.importData; }
            set { this.importData = value; }
        }

        /// <summary>Get Or Set 選択したデータ名称</summary>
        public string SelectDataName
        {
            get { return this.selectDataName; }
            set { this.selectDataName = value; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public SelectImportTypePopup()
        {
            this.InitializeComponent();
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This also fires when Load preselects a radio, so a preset Add or Overwrite
                // enables Next at once.
                this.nextButton.Enabled = (this.overwriteRadioButton.Checked || this.addRadioButton.Checked);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                // Back runs this too; with neither radio checked, for example Back before any
                // choice, the result falls through to Create.
                this.importData.ImportMethod =  addRadioButton.Checked
                                                    ? ImportMethod.Add
                                                    : overwriteRadioButton.Checked
                                                          ? ImportMethod.Overwrite
                                                          : ImportMethod.Create;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        private void SelectImportTypePopup_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a name, the labels keep their designer placeholder text and nothing is
                // preselected, so Next stays disabled.
                if (string.IsNullOrEmpty(this.selectDataName))
                {
                    return;
                }
                this.overwriteRadioButton.Text = string.Format("現在開いている「{0}」の内容をすべて書き換える。", this.selectDataName);
                this.addRadioButton.Text = string.Format("現在開いている「{0}」へ追加する。", this.selectDataName);
                if (this.importData.ImportMethod == ImportMethod.Add)
                {
                    this.addRadioButton.Checked = true;
                }
                else if (this.importData.ImportMethod == ImportMethod.Overwrite)
                {
                    this.overwriteRadioButton.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
    }
}
