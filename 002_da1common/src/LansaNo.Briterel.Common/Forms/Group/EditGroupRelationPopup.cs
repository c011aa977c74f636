using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Forms.Group
{
    /// <summary>
    /// 名刺が属するグループ（しおり・マイリスト）を編集するポップアップです。
    /// グループの一覧にチェックを付け、グループを追加・名称変更・削除します。
    /// </summary>
    public partial class EditGroupRelationPopup : BaseDialog
    {
        #region フィールド

        /// <summary>グループ種別</summary>
        private GroupKind groupKind;

        /// <summary>編集前の一覧（先頭は「なし」の行）</summary>
        private List<GroupMasterData> beforeCloneList = new List<GroupMasterData>();

        /// <summary>編集後の一覧（先頭は「なし」の行）</summary>
        private List<GroupMasterData> afterCloneList = new List<GroupMasterData>();

        #endregion

        #region プロパティ

        /// <summary>編集する名刺を取得・設定します。</summary>
        public NameCardData TargetNameCardData { get; set; }

        /// <summary>グループを読む名刺データベースを取得・設定します。</summary>
        public NameCardDatabaseModel NameCardModel { get; set; }

        /// <summary>編集後のグループ一覧（先頭は「なし」の行、新しいグループの GroupId は null）を取得します。</summary>
        public List<GroupMasterData> AfterCloneList
        {
            get { return this.afterCloneList; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        /// <param name="deviceId">名刺データベースの機器 ID</param>
        public EditGroupRelationPopup(GroupKind groupKind, DeviceIds deviceId)
        {
            InitializeComponent();
            this.groupKind = groupKind;
            this.Text = GroupKindName.ToString(groupKind) + "の編集";
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 編集されたかどうかを返します。
        /// </summary>
        public bool IsEdited()
        {
            if (this.beforeCloneList.Count != this.afterCloneList.Count)
            {
                return true;
            }
            for (int i = 0; i < this.beforeCloneList.Count; i++)
            {
                GroupMasterData before = this.beforeCloneList[i];
                GroupMasterData after = this.afterCloneList[i];
                if (before.GroupId != after.GroupId || before.GroupName != after.GroupName || before.Checked != after.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 一覧を表示し直します。
        /// </summary>
        private void RefreshList()
        {
            this.groupCheckedListBox.Items.Clear();
            for (int i = 1; i < this.afterCloneList.Count; i++)
            {
                this.groupCheckedListBox.Items.Add(this.afterCloneList[i].GroupName, this.afterCloneList[i].Checked);
            }
            // Mono は項目を足すたびにすぐ描き、チェックはそのあとで付くため、最後の項目のチェックが描かれないまま残る
            this.groupCheckedListBox.Invalidate();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 名刺データベースのグループと名刺のチェック状態を読み込みます。
        /// </summary>
        private void EditGroupRelationPopup_Load(object sender, EventArgs e)
        {
            this.beforeCloneList.Add(new GroupMasterData { GroupName = "なし" });
            List<string> checkedIds = new List<string>();
            foreach (GroupMasterData group in this.TargetNameCardData.GetGroupMasterList(this.groupKind))
            {
                checkedIds.Add(group.GroupId);
            }
            foreach (GroupMasterData group in this.NameCardModel.GetGroupMasterList(this.groupKind))
            {
                GroupMasterData clone = (GroupMasterData)group.Clone();
                clone.Checked = checkedIds.Contains(group.GroupId);
                this.beforeCloneList.Add(clone);
            }
            foreach (GroupMasterData group in this.beforeCloneList)
            {
                this.afterCloneList.Add((GroupMasterData)group.Clone());
            }
            this.RefreshList();
        }

        /// <summary>
        /// チェックの変更を編集後の一覧へ移します。
        /// </summary>
        private void groupCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.afterCloneList[e.Index + 1].Checked = (e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// 選んだグループの名称を入力欄に表示します。
        /// </summary>
        private void groupCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.groupCheckedListBox.SelectedIndex;
            this.nameTextBox.Text = index < 0 ? string.Empty : this.afterCloneList[index + 1].GroupName;
        }

        /// <summary>
        /// 入力した名称のグループを追加します（チェック付き）。
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nameTextBox.Text.Trim()))
            {
                return;
            }
            this.afterCloneList.Add(new GroupMasterData { GroupId = null, GroupKind = (int)this.groupKind, GroupName = this.nameTextBox.Text.Trim(), Checked = true });
            this.RefreshList();
        }

        /// <summary>
        /// 選んだグループの名称を入力した名称に変えます。
        /// </summary>
        private void renameButton_Click(object sender, EventArgs e)
        {
            int index = this.groupCheckedListBox.SelectedIndex;
            if (index < 0 || string.IsNullOrEmpty(this.nameTextBox.Text.Trim()))
            {
                return;
            }
            this.afterCloneList[index + 1].GroupName = this.nameTextBox.Text.Trim();
            this.RefreshList();
        }

        /// <summary>
        /// 選んだグループを削除します。
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            int index = this.groupCheckedListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            this.afterCloneList.RemoveAt(index + 1);
            this.RefreshList();
        }

        #endregion
    }
}
