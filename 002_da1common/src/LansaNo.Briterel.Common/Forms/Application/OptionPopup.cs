/*
 * Shows an options dialog with three tab pages and moves settings between it and two settings
 * models. On Load it reads the OCR model (only when IsActivated) and the duplicate-settings model,
 * turns each stored string array into a List<ColumnData> that becomes a BindingSource's
 * DataSource, and sets the language radio buttons and the auto-reverse check box. On OK it reads
 * those same lists back, filters them by IsChecked and by blank names, and saves them. The lists
 * are the shared state: grid edits, the default buttons, the add popup and the delete menus all
 * change them in place. Tab radio buttons choose which page panel or skip-word grid is visible.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;

using System.Collections.Generic;

#endregion
namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// ポップアップオプション画面クラスです。
    /// </summary>
    public partial class OptionPopup : BaseDialog
    {
        /// <summary>オプション画面クラスのインスタンスを生成します。</summary>
        public OptionPopup()
        {
            // Builds the controls and wires every handler below; the grids stay empty until
            // OptionPopup_Load fills their binding sources.
            InitializeComponent();
        }

        //■＜コントロールイベントハンドラ＞■

        /// <summary>OKボタンクリック時のイベントハンドラです。</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Saving happens in the click handler. The designer gives okButton DialogResult.OK, so
            // the dialog closes with OK after this runs unless the catch below changes the result.
            try
            {
                OcrModel ocrModel = new OcrModel();
                DuplicateSettingsModel duplicateSettingsModel = new DuplicateSettingsModel();

                // OCR settings are written only when the OCR model is activated, matching Load,
                // which fills the OCR grids only in that case. Duplicate settings are saved either
                // way.
                if (ocrModel.IsActivated)
                {
                    ocrModel.SaveLanguage(SettingsSelectOcrLanguage());
                    ocrModel.SaveReadItems(SettingsOnOff());
                    // Each skip-word grid is saved twice. The checked, non-blank names become the
                    // active skip words, and every non-blank name becomes the row list that Load
                    // rebuilds the grid from. For example, rows "A" (checked), "B" (unchecked) and
                    // "" (checked) save ["A"] as words and ["A","B"] as columns, so an unchecked
                    // entry survives a reopen.
                    ocrModel.SaveSkipWords(SettingsSkipWord());
                    ocrModel.SaveSkipWordColumns(SettingsSkipWordColumns());
                    ocrModel.SaveSkipWordsKana(SettingsSkipWordKana());
                    ocrModel.SaveSkipWordKanaColumns(SettingsSkipWordKanaColumns());

                    ocrModel.SaveAutoReverseDetection(autoReverseDetectionCheckBox.Checked);
                }

                duplicateSettingsModel.SaveDuplicateConfirmItems(SettingsDuplicateConfirm());
            }
            catch (Exception exception)
            {
                MessagePopup.ErrorRaiseException(this, exception);
                // A failed save turns the result into Cancel, so the caller does not treat the
                // dialog as accepted.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 画面上の値を、「文字認識言語」の設定値へ変換します。
        /// </summary>
        /// <returns>「文字認識言語」の設定値。</returns>
        private OcrLanguage SettingsSelectOcrLanguage()
        {
            // The flags are tested in the order mixed, Japanese, English, Chinese, Korean, and the
            // first checked one wins. If none is checked, for example after LoadOcrLanguage was
            // given None, the result is None.
            bool isMixed = mixedRadioButton.Checked;
            bool isJpn = jpnRadioButton.Checked;
            bool isEng = engRadioButton.Checked;
            bool isChn = chnRadioButton.Checked;
            bool isKrn = krnRadioButton.Checked;

            if (isMixed)
            {
                return OcrLanguage.Mixed;
            }

            if (isJpn)
            {
                return OcrLanguage.Japanese;
            }

            if (isEng)
            {
                return OcrLanguage.English;
            }

            if (isChn)
            {
                return OcrLanguage.Chinese;
            }

            if (isKrn)
            {
                return OcrLanguage.Korean;
            }

            return OcrLanguage.None;
        }

        /// <summary>OCR ON/OFFグリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>OCR ON/OFFグリッドの現在値。</returns>
        private string[] SettingsOnOff()
        {
            // The DataSource is cast with 'as', so it is null when Load never assigned a list (OCR
            // not activated, or Load failed). That case yields an empty array rather than an
            // exception.
            List<ColumnData> list = (onOffBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // Only checked rows are kept. Blank names are not filtered here because this
                // grid's names are the fixed labels from LoadOcrLanguage's sibling LoadOcrOnOff.
                if (column.IsChecked)
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>読み飛ばし文字列グリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>読み飛ばし文字列グリッドの現在値。</returns>
        private string[] SettingsSkipWord()
        {
            List<ColumnData> list = (skipWordBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // Rows added through the grid's new-row line start with an empty name and
                // IsChecked true (see the AddingNew handler), so the blank test keeps them out of
                // the saved words.
                if (column.IsChecked && !string.IsNullOrWhiteSpace(column.ColumnName))
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>読み飛ばし文字列グリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>読み飛ばし文字列グリッドの現在値。</returns>
        private string[] SettingsSkipWordColumns()
        {
            List<ColumnData> list = (skipWordBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // The check state is ignored here: every non-blank row is kept so that the full
                // list can be restored on the next Load.
                if (!string.IsNullOrWhiteSpace(column.ColumnName))
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>読み飛ばし文字列グリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>読み飛ばし文字列グリッドの現在値。</returns>
        private string[] SettingsSkipWordKana()
        {
            List<ColumnData> list = (skipWordKanaBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // Same rule as SettingsSkipWord, applied to the kana grid: checked and not blank.
                if (column.IsChecked && !string.IsNullOrWhiteSpace(column.ColumnName))
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>読み飛ばし文字列グリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>読み飛ばし文字列グリッドの現在値。</returns>
        private string[] SettingsSkipWordKanaColumns()
        {
            List<ColumnData> list = (skipWordKanaBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // Same rule as SettingsSkipWordColumns, applied to the kana grid: all non-blank
                // names, checked or not.
                if (!string.IsNullOrWhiteSpace(column.ColumnName))
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>重複名刺の確認グリッドの現在値を、設定値へ変換して返します。</summary>
        /// <returns>重複名刺の確認グリッドの現在値。</returns>
        private string[] SettingsDuplicateConfirm()
        {
            List<ColumnData> list = (duplicateBindingSource.DataSource as List<ColumnData>);
            if (list == null)
            {
                return new string[0];
            }

            List<string> columns = new List<string>();
            foreach (ColumnData column in list)
            {
                // Only checked rows count; the names come from the fixed twelve labels built in
                // LoadDuplicateConfirm.
                if (column.IsChecked)
                {
                    columns.Add(column.ColumnName);
                }
            }

            return columns.ToArray();
        }

        /// <summary>読込みイベントハンドラです。</summary>
        private void OptionPopup_Load(object sender, EventArgs e)
        {
            try
            {
                OcrModel ocrModel = new OcrModel();
                DuplicateSettingsModel duplicateSettingsModel = new DuplicateSettingsModel();

                // When OCR is not activated, the OCR grids keep no list, and the OCR Settings
                // methods return empty arrays if they are ever called.
                if (ocrModel.IsActivated)
                {
                    // Each radio assignment inside LoadOcrLanguage raises
                    // ocrLanguageRadioButton_CheckedChanged, so the auto-reverse check box's
                    // Enabled state is already updated when its Checked value is set on the next
                    // line.
                    LoadOcrLanguage(ocrModel.GetLanguage());

                    autoReverseDetectionCheckBox.Checked = ocrModel.GetAutoReverseDetection();

                    LoadOcrOnOff(ocrModel.GetReadItems(), onOffBindingSource);
                    // The skip-word grids get their rows from the stored column list and their
                    // check marks from the stored word list.
                    LoadOcrSkipWord(ocrModel.GetSkipWords(), ocrModel.GetSkipWordColumns(), skipWordBindingSource);
                    LoadOcrSkipWordKana(ocrModel.GetSkipWordsKana(), ocrModel.GetSkipWordKanaColumns(), skipWordKanaBindingSource);
                    ocrButton.Enabled = true;

                    // Both skip-word scroll panels fill the same area. The company-name tab starts
                    // checked in the designer, so hiding the kana panel here leaves the
                    // company-name grid showing.
                    skipWordKanaScrollPanel.Visible = false;
                }
                else
                {
                    // Checking the duplicate tab raises tabRadioButton_CheckedChanged, which shows
                    // the duplicate page instead of the OCR page. The OCR tab is then disabled so
                    // it cannot be selected.
                    duplicateButton.Checked = true;
                    ocrButton.Enabled = false;
                 }

                // The duplicate grid is loaded in both branches, so SettingsDuplicateConfirm
                // normally finds a list when OK is pressed.
                LoadDuplicateConfirm(duplicateSettingsModel.GetDuplicateConfirmItems(), duplicateBindingSource);
            }
            catch (Exception exception)
            {
                MessagePopup.ErrorRaiseException(this, exception);
                // A load failure is reported and the result is set to Cancel. Any grid that was
                // not reached keeps a null DataSource.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 「文字認識言語」の設定値を、画面上のチェックボックスへ反映します。
        /// </summary>
        /// <param name="ocrLanguage">文字認識言語の値。</param>
        private void LoadOcrLanguage(OcrLanguage ocrLanguage)
        {
            // Every branch sets all five buttons explicitly, so exactly one is checked for a known
            // language and none for None. A value matching no branch leaves the designer defaults
            // unchanged.
            if (ocrLanguage == OcrLanguage.None)
            {
                engRadioButton.Checked = false;
                jpnRadioButton.Checked = false;
                chnRadioButton.Checked = false;
                krnRadioButton.Checked = false;
                mixedRadioButton.Checked = false;
            }
            else if (ocrLanguage == OcrLanguage.Japanese)
            {
                engRadioButton.Checked = false;
                jpnRadioButton.Checked = true;
                chnRadioButton.Checked = false;
                krnRadioButton.Checked = false;
                mixedRadioButton.Checked = false;
            }
            else if (ocrLanguage == OcrLanguage.English)
            {
                engRadioButton.Checked = true;
                jpnRadioButton.Checked = false;
                chnRadioButton.Checked = false;
                krnRadioButton.Checked = false;
                mixedRadioButton.Checked = false;
            }
            else if (ocrLanguage == OcrLanguage.Chinese)
            {
                engRadioButton.Checked = false;
                jpnRadioButton.Checked = false;
                chnRadioButton.Checked = true;
                krnRadioButton.Checked = false;
                mixedRadioButton.Checked = false;
            }
            else if (ocrLanguage == OcrLanguage.Korean)
            {
                engRadioButton.Checked = false;
                jpnRadioButton.Checked = false;
                chnRadioButton.Checked = false;
                krnRadioButton.Checked = true;
                mixedRadioButton.Checked = false;
            }
            else if (ocrLanguage == OcrLanguage.Mixed)
            {
                engRadioButton.Checked = false;
                jpnRadioButton.Checked = false;
                chnRadioButton.Checked = false;
                krnRadioButton.Checked = false;
                mixedRadioButton.Checked = true;
            }
        }

        /// <summary>引数の配列に含まれる要素と、グリッドの値を比較し、含まれる要素のチェックを付けます。</summary>
        /// <param name="items">文字配列。</param>
        /// <param name="bindingSource">OCRグリッドのデータソース。</param>
        private void LoadOcrOnOff(string[] items, BindingSource bindingSource)
        {
            // The rows are always these ten labels in this order. A stored item is matched only if
            // it equals a label exactly, so unknown stored names are dropped.
            List<ColumnData> list = new List<ColumnData>();
            
            list.Add(CreateColumnData("会社名", items));
            list.Add(CreateColumnData("氏名", items));
            list.Add(CreateColumnData("部署", items));
            list.Add(CreateColumnData("肩書き", items));
            list.Add(CreateColumnData("郵便番号", items));
            list.Add(CreateColumnData("住所", items));
            list.Add(CreateColumnData("電話番号", items));
            list.Add(CreateColumnData("FAX番号", items));
            list.Add(CreateColumnData("URL", items));
            list.Add(CreateColumnData("Eメール", items));

            // A new list replaces any previous DataSource, and the grid rebinds to it.
            bindingSource.DataSource = list;

            // OKボタンの使用可能チェック
            foreach (ColumnData column in list)
            {
                // The OK button is only turned on here, never turned off, once any row is checked.
                if (column.IsChecked)
                {
                    okButton.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>引数の配列に含まれる要素を、読み飛ばし文字列グリッドへ反映します。</summary>
        /// <param name="items">読み飛ばし文字列。</param>
        /// <param name="columns">列。</param>
        /// <param name="bindingSource">データソース。</param>
        private void LoadOcrSkipWord(string[] items, string[] columns, BindingSource bindingSource)
        {
            // One row is created for each stored column name, in stored order, and it is checked
            // when that name also appears in items. For example, columns ["A","B"] with items
            // ["A"] give A checked and B unchecked. Duplicate column names give duplicate rows.
            List<ColumnData> list = new List<ColumnData>();

            foreach (string column in columns)
            {
                list.Add(CreateColumnData(column, items));
            }
            bindingSource.DataSource = list;

            // OKボタンの使用可能チェック
            foreach (ColumnData column in list)
            {
                if (column.IsChecked)
                {
                    okButton.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>引数の配列に含まれる要素を、読み飛ばし文字列グリッドへ反映します。</summary>
        /// <param name="items">読み飛ばし文字列。</param>
        /// <param name="columns">列。</param>
        /// <param name="bindingSource">データソース。</param>
        private void LoadOcrSkipWordKana(string[] items, string[] columns, BindingSource bindingSource)
        {
            // Same construction as LoadOcrSkipWord, for the kana list and its binding source.
            List<ColumnData> list = new List<ColumnData>();

            foreach (string column in columns)
            {
                list.Add(CreateColumnData(column, items));
            }
            bindingSource.DataSource = list;

            // OKボタンの使用可能チェック
            foreach (ColumnData column in list)
            {
                if (column.IsChecked)
                {
                    okButton.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>引数の配列に含まれる要素と、グリッドの値を比較し、含まれる要素のチェックを付けます。</summary>
        /// <param name="items">文字配列。</param>
        /// <param name="bindingSource">重複名刺の確認グリッドのデータソース。</param>
        private void LoadDuplicateConfirm(string[] items, BindingSource bindingSource)
        {
            // Twelve fixed labels. This grid adds the two reading fields, 会社名読み and 氏名読み, which
            // the OCR on/off grid does not have.
            List<ColumnData> list = new List<ColumnData>();
            
            list.Add(CreateColumnData("会社名", items));
            list.Add(CreateColumnData("会社名読み", items));
            list.Add(CreateColumnData("氏名", items));
            list.Add(CreateColumnData("氏名読み", items));
            list.Add(CreateColumnData("部署", items));
            list.Add(CreateColumnData("肩書き", items));
            list.Add(CreateColumnData("郵便番号", items));
            list.Add(CreateColumnData("住所", items));
            list.Add(CreateColumnData("電話番号", items));
            list.Add(CreateColumnData("FAX番号", items));
            list.Add(CreateColumnData("URL", items));
            list.Add(CreateColumnData("Eメール", items));

            bindingSource.DataSource = list;

            // OKボタンの使用可能チェック
            foreach (ColumnData column in list)
            {
                if (column.IsChecked)
                {
                    okButton.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>引数からＯＣＲグリッドのデータソース型を作成します。</summary>
        /// <param name="columnName">項目名。</param>
        /// <param name="array">文字配列。</param>
        /// <returns>ＯＣＲグリッドのデータソース。</returns>
        private ColumnData CreateColumnData(string columnName, string[] array)
        {
            // Every row starts enabled, with no Column value, and unchecked. A null array makes
            // the foreach throw a NullReferenceException.
            ColumnData columnData = new ColumnData();
            columnData.ColumnName = columnName;
            columnData.Enabled = true;
            columnData.Column = null;
            columnData.IsChecked = false;

            foreach (string s in array)
            {
                // The comparison is an exact, case-sensitive string equality. A name repeated in
                // the array simply sets IsChecked true again.
                if (s == columnName)
                {
                    columnData.IsChecked = true;
                }
            }
            return columnData;
        }

        /// <summary>初期設定ボタンクリック時のイベントハンドラです。</summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // One handler serves both 初期設定 buttons, and the sender's Name decides which grid is
            // reset.
            Button button = (Button)sender;
            if (button == null)
            {
                return;
            }

            if (button.Name == onOffDefaultButton.Name)
            {
                // The on/off default is every row checked. The column is then invalidated so the
                // grid repaints with the new IsChecked values.
                InitializeChecked(true, onOffBindingSource);
                onOffDataGridView.InvalidateColumn(onOffIsCheckedDataGridViewCheckBoxColumn.Index);
            }
            else if (button.Name == duplicateDefaultButton.Name)
            {
                // The duplicate default checks only 会社名, 会社名読み, 氏名 and 氏名読み and unchecks
                // everything else. This uses a hard cast, so a null DataSource would make the
                // foreach throw.
                List<ColumnData> list = (List<ColumnData>)duplicateBindingSource.DataSource;
                foreach (ColumnData columnData in list)
                {
                    if (columnData.ColumnName == "会社名" ||
                        columnData.ColumnName == "会社名読み" ||
                        columnData.ColumnName == "氏名" ||
                        columnData.ColumnName == "氏名読み")
                    {
                        columnData.IsChecked = true;
                        continue;
                    }
                    columnData.IsChecked = false;
                }
                duplicateConfirmDataGridView.InvalidateColumn(duplicateIsCheckedDataGridViewCheckBoxColumn.Index);
            }
        }

        /// <summary>データグリッドのチェックボックス列をチェック状態にします。</summary>
        private void InitializeChecked(bool isChecked, BindingSource bindingSource)
        {
            // Sets every row of the bound list to the same value. It returns without changes when
            // no list is bound.
            List<ColumnData> list = (List<ColumnData>)bindingSource.DataSource;
            if (list == null)
            {
                return;
            }
            foreach (ColumnData column in list)
            {
                column.IsChecked = isChecked;
            }
        }

        /// <summary>データグリッドのチェックボックスにチェックが入ったときの動作を行います。</summary>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Shared by all four grids. It runs when a check box cell first becomes dirty.
            DataGridView dataGridView = (DataGridView)sender;

            if (dataGridView == null)
            {
                return;
            }

            try
            {
                DataGridViewHeaderCell headerCell = dataGridView.Columns[dataGridView.CurrentCellAddress.X].HeaderCell;

                if(headerCell != null && dataGridView.IsCurrentCellDirty)
                {
                    // Committing right away pushes the new check value into the bound ColumnData
                    // without waiting for the user to leave the cell, so OK reads the current
                    // state. The header cell of the current column is then repainted.
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dataGridView.InvalidateCell(headerCell);
                }
            }
            catch (Exception exception)
            {
                // Errors are reported, and the grid keeps its uncommitted state.
                MessagePopup.ErrorRaiseException(this, exception);
            }
        }

        /// <summary>データエラー時のイベントハンドラです。</summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Switches between the three page panels.
        /// </summary>
        private void tabRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton radioButton = (LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton)sender;
            if (radioButton == null)
            {
                return;
            }

            // Both the button being unchecked and the one being checked raise CheckedChanged.
            // Ignoring the unchecked one means the visibility update runs once for each switch.
            if (!radioButton.Checked)
            {
                return;
            }

            // Exactly one of the three pages is made visible; the OCR page is shown through its
            // scroll panel.
            if (ocrButton.Checked)
            {
                ocrPageScrollPanel.Visible = true;
                duplicatePagePanel.Visible = false;
                devicePagePanel.Visible = false;
            }
            else if (duplicateButton.Checked)
            {
                duplicatePagePanel.Visible = true;
                ocrPageScrollPanel.Visible = false;
                devicePagePanel.Visible = false;
            }
            else if (deviceButton.Checked)
            {
                devicePagePanel.Visible = true;
                duplicatePagePanel.Visible = false;
                ocrPageScrollPanel.Visible = false;
            }
        }

        /// <summary>
        /// Opens a modal common-settings dialog for the DNX100 device. The using block disposes it
        /// after it closes, and its result is not used here.
        /// </summary>
        private void dnx100CommonSettingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (CaracalCommonSettingsPopup popup = new CaracalCommonSettingsPopup())
                {
                    popup.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                LansaNo.Briterel.Common.Forms.Common.MessagePopup.ErrorRaiseException(this, exception);
            }
        }

        /// <summary>
        /// Same pattern as the DNX100 button, for the DA-1 mobile common-settings dialog.
        /// </summary>
        private void da1MobileCommonSettingsButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (OcelotCommonSettingsPopup popup = new OcelotCommonSettingsPopup())
                {
                    popup.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                MessagePopup.ErrorRaiseException(this, exception);
            }
        }

        /// <summary>
        /// Shared by the two skip-word tabs, and it uses the same skip-on-unchecked rule as
        /// tabRadioButton_CheckedChanged.
        /// </summary>
        private void skipWordTabButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton radioButton = (LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton)sender;
                if (radioButton == null)
                {
                    return;
                }

                if (!radioButton.Checked)
                {
                    return;
                }

                if (skipWordCompanyTabButton.Checked)
                {
                    // 会社名
                    skipWordKanaScrollPanel.Visible = false;
                    skipWordScrollPanel.Visible = true;
                }
                else if (skipWordKanaCompanyTabButton.Checked)
                {
                    // 会社名読み
                    skipWordScrollPanel.Visible = false;
                    skipWordKanaScrollPanel.Visible = true;
                }
                else
                {
                    // This branch hides both grids if neither tab is checked.
                    skipWordScrollPanel.Visible = false;
                    skipWordKanaScrollPanel.Visible = false;
                }
            }
            catch (Exception exception)
            {
                // Errors here are only logged, not shown to the user.
                LansaNo.Briterel.Common.Util.Logger.Error("文字認識の読み飛ばしタブのチェック状態変化で例外発生", exception);
            }
        }

        /// <summary>
        /// Supplies the row object when the grid's new-row line is used. The designer wires both
        /// skip-word binding sources to this one handler, so each grid gets a blank, checked row.
        /// Blank rows are dropped when the dialog saves, and any exception is swallowed.
        /// </summary>
        private void skipWordKanaBindingSource_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            try
            {
                ColumnData data = CreateColumnData("", new string[] { });
                data.IsChecked = true;
                e.NewObject = data;
            }
            catch
            {
            }
        }

        private void deleteSkipWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Current is the row selected by the CellContextMenuStripNeeded handler, so the
                // delete removes the row that was right-clicked.
                if (skipWordBindingSource.Current != null)
                {
                    skipWordBindingSource.RemoveCurrent();
                }
            }
            catch
            {
            }
        }

        private void deleteSkipWordKanaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (skipWordKanaBindingSource.Current != null)
                {
                    skipWordKanaBindingSource.RemoveCurrent();
                }
            }
            catch
            {
            }
        }

        private void skipWordDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            try
            {
                // Header cells (index -1) get no menu and keep the current position.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                // Moving Position before returning the menu makes the right-clicked row the
                // Current row for the delete item.
                skipWordBindingSource.Position = e.RowIndex;
                e.ContextMenuStrip = skipWordContextMenuStrip;
            }
            catch
            {
            }
        }

        private void skipWordKanaDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                skipWordKanaBindingSource.Position = e.RowIndex;
                e.ContextMenuStrip = skipWordKanaContextMenuStrip;
            }
            catch
            {
            }
        }

        /// <summary>
        /// One popup entry adds a pair of rows: the word to the company-name grid and its reading
        /// to the kana grid, both checked.
        /// </summary>
        private void skipWordAddButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (AddSkipWordPopup popup = new AddSkipWordPopup())
                {
                    if (popup.ShowDialog() == DialogResult.OK)
                    {
                        {
                            // Items are added straight to the underlying List, which raises no
                            // change event. ResetBindings therefore makes the grid reread the
                            // list. Position and the first displayed row are then moved to the
                            // last index, so the new row is selected and scrolled into view. With
                            // no list bound, the 'as' cast gives null, the Add throws, and the
                            // empty catch ends the handler.
                            ColumnData data = CreateColumnData(popup.InputSkipWord, new string[] { });
                            data.IsChecked = true;
                            (skipWordBindingSource.DataSource as List<ColumnData>).Add(data);
                            skipWordBindingSource.ResetBindings(true);
                            skipWordBindingSource.Position = skipWordBindingSource.Count - 1;
                            skipWordDataGridView.FirstDisplayedScrollingRowIndex = skipWordBindingSource.Count - 1;
                        }
                        {
                            // The kana row is built the same way, even when the popup returned an
                            // empty reading. An empty name is then left out when the dialog saves.
                            ColumnData data = CreateColumnData(popup.InputSkipwordKana, new string[] { });
                            data.IsChecked = true;
                            (skipWordKanaBindingSource.DataSource as List<ColumnData>).Add(data);
                            skipWordKanaBindingSource.ResetBindings(true);
                            skipWordKanaBindingSource.Position = skipWordKanaBindingSource.Count - 1;
                            skipWordKanaDataGridView.FirstDisplayedScrollingRowIndex = skipWordKanaBindingSource.Count - 1;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This runs for every language radio change, including the programmatic ones in
        /// LoadOcrLanguage.
        /// </summary>
        private void ocrLanguageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Auto front/back detection is offered only for Japanese and Japanese-English. Its
                // Checked value is left alone when it is disabled, and OK saves that value
                // unchanged.
                if (jpnRadioButton.Checked || mixedRadioButton.Checked)
                {
                    // 表裏自動判別：利用可能
                    autoReverseDetectionCheckBox.Enabled = true;
                }
                else
                {
                    // 表裏自動判別：利用不可
                    autoReverseDetectionCheckBox.Enabled = false;
                }
            }
            catch
            {
            }
        }
    }
}
