using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Coyote;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// MQ10 の名刺を保存するときの振り分け方法（会社名読み・氏名読みで自動、新規グループ、既存グループ）を
    /// 選んでもらうポップアップです。選んだ方法は SelectedImportMethodData、
    /// 次回から確かめずにこの方法で保存するかどうかは FixAction で返します。
    /// </summary>
    public partial class SaveCoyoteDataPopup : BaseDialog
    {
        #region 定数

        /// <summary>英語モードで使うインデックスの最大値（？と A～Z）</summary>
        private const int EnglishMaxIndex = 26;

        #endregion

        #region フィールド

        /// <summary>バージョン 2 以降（小インデックスで保存する）かどうか</summary>
        private bool isCoyoteVer2OrLater;

        /// <summary>呼び出し元が渡した振り分け方法</summary>
        private CoyoteImportMethodData importMethodData;

        /// <summary>既存グループの選択肢（グループ）</summary>
        private List<CategoryData> existsGroups = new List<CategoryData>();

        #endregion

        #region プロパティ

        /// <summary>
        /// 既存のグループの一覧を取得・設定します。
        /// </summary>
        public List<CategoryData> ExistsGroupList { get; set; }

        /// <summary>
        /// 機器の言語モードを取得・設定します（英語モードではかなのインデックスを使いません）。
        /// </summary>
        public LanguageMode LanguageMode { get; set; }

        /// <summary>
        /// 保存先のデータの種別を取得・設定します。
        /// </summary>
        public DataKind DataKind { get; set; }

        /// <summary>
        /// 振り分け方法を取得・設定します。設定した値は表示時の選択になります。
        /// </summary>
        public CoyoteImportMethodData SelectedImportMethodData
        {
            get
            {
                CoyoteImportMethodData data = new CoyoteImportMethodData();
                if (this.importMethodData != null)
                {
                    data.Key = this.importMethodData.Key;
                }
                if (this.autoSaveByCompanyRadioButton.Checked)
                {
                    data.ImportMethod = CoyoteImportMethods.AutoSaveByCompany;
                }
                else if (this.autoSaveByNameRadioButton.Checked)
                {
                    data.ImportMethod = CoyoteImportMethods.AutoSaveByName;
                }
                else if (this.saveToNewGroupRadioButton.Checked && this.newGroupComboBox.SelectedIndex >= 0)
                {
                    int index = this.newGroupComboBox.SelectedIndex;
                    data.ImportMethod = CoyoteImportMethods.SaveToNewGroup;
                    if (this.isCoyoteVer2OrLater)
                    {
                        data.SubIndex = index;
                    }
                    else
                    {
                        data.RowIndex = index;
                    }
                    data.GroupIndex = 1;
                    foreach (CategoryData group in this.existsGroups)
                    {
                        int groupIndex = this.isCoyoteVer2OrLater ? group.CoyoteSubIndex : group.CoyoteRowIndex;
                        if (groupIndex == index && data.GroupIndex <= group.CoyoteGroupIndex)
                        {
                            data.GroupIndex = group.CoyoteGroupIndex + 1;
                        }
                    }
                }
                else if (this.saveToExistsGroupRadioButton.Checked && this.existsGroupComboBox.SelectedIndex >= 0)
                {
                    CategoryData group = this.existsGroups[this.existsGroupComboBox.SelectedIndex];
                    data.ImportMethod = CoyoteImportMethods.SaveToExistsGroup;
                    data.SubIndex = group.CoyoteSubIndex;
                    data.RowIndex = group.CoyoteRowIndex;
                    data.GroupIndex = group.CoyoteGroupIndex;
                }
                return data;
            }
            set
            {
                this.importMethodData = value;
            }
        }

        /// <summary>
        /// 次回から確かめずに、この振り分け方法で保存するかどうかを取得します。
        /// </summary>
        public bool FixAction
        {
            get { return this.fixActionCheckBox.Checked; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isCoyoteVer2OrLater">保存先が MQ10 のバージョン 2 以降（小インデックスで保存する）かどうか</param>
        public SaveCoyoteDataPopup(bool isCoyoteVer2OrLater)
        {
            InitializeComponent();
            this.isCoyoteVer2OrLater = isCoyoteVer2OrLater;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 選択に応じて、コンボボックスと OK ボタンの有効・無効を切り替えます。
        /// </summary>
        private void SetEnabled()
        {
            this.newGroupComboBox.Enabled = this.saveToNewGroupRadioButton.Checked;
            this.existsGroupComboBox.Enabled = this.saveToExistsGroupRadioButton.Checked;
            this.okButton.Enabled = this.SelectedImportMethodData.ImportMethod != CoyoteImportMethods.Unknown;
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// 選択肢を並べ、渡された振り分け方法を選んだ状態にします。
        /// </summary>
        private void SaveCoyoteDataPopup_Load(object sender, EventArgs e)
        {
            string names = this.isCoyoteVer2OrLater ? NameCardData.CoyoteSubIndexNames : NameCardData.CoyoteRowNames;
            int count = this.LanguageMode == LanguageMode.English ? EnglishMaxIndex + 1 : names.Length;
            for (int i = 0; i < count; i++)
            {
                this.newGroupComboBox.Items.Add(names[i].ToString());
            }
            if (this.ExistsGroupList != null)
            {
                foreach (CategoryData group in this.ExistsGroupList)
                {
                    if (group == null || group.IsDummy || group.CoyoteGroupIndex < 0)
                    {
                        continue;
                    }
                    this.existsGroups.Add(group);
                    this.existsGroupComboBox.Items.Add(group.CoyoteRowGroupName);
                }
            }
            this.saveToExistsGroupRadioButton.Enabled = this.existsGroups.Count > 0;

            CoyoteImportMethodData data = this.importMethodData;
            if (data != null)
            {
                switch (data.ImportMethod)
                {
                    case CoyoteImportMethods.AutoSaveByCompany:
                        this.autoSaveByCompanyRadioButton.Checked = true;
                        break;
                    case CoyoteImportMethods.AutoSaveByName:
                        this.autoSaveByNameRadioButton.Checked = true;
                        break;
                    case CoyoteImportMethods.SaveToNewGroup:
                        int index = this.isCoyoteVer2OrLater ? data.SubIndex : data.RowIndex;
                        if (0 <= index && index < this.newGroupComboBox.Items.Count)
                        {
                            this.newGroupComboBox.SelectedIndex = index;
                        }
                        this.saveToNewGroupRadioButton.Checked = true;
                        break;
                    case CoyoteImportMethods.SaveToExistsGroup:
                        for (int i = 0; i < this.existsGroups.Count; i++)
                        {
                            CategoryData group = this.existsGroups[i];
                            if (group.CoyoteRowIndex == data.RowIndex && group.CoyoteSubIndex == data.SubIndex && group.CoyoteGroupIndex == data.GroupIndex)
                            {
                                this.existsGroupComboBox.SelectedIndex = i;
                                this.saveToExistsGroupRadioButton.Checked = true;
                                break;
                            }
                        }
                        break;
                }
                this.fixActionCheckBox.Checked = data.ImportMethod != CoyoteImportMethods.Unknown;
            }
            SetEnabled();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 振り分け方法・保存先の選択が変わったとき
        /// </summary>
        private void selection_Changed(object sender, EventArgs e)
        {
            SetEnabled();
        }

        #endregion
    }
}
