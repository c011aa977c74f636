/*
 * Manages group masters and the links between name cards and groups, for the one group kind fixed
 * when the controller is built. Each public method reads the current master list from the
 * NameCardDatabaseModel it is given and changes it or the card links. It then writes the result
 * inside a Begin/Commit pair that rolls back and rethrows on failure. An outer catch passes the
 * error to OnException and returns null, Cancel or Fail instead of throwing. After most commits,
 * if the model reports IsLocked, the group relations of all cards are reloaded, and
 * EditGroupRelation and RemoveFromGroup also bracket their work in an UndoManager recording.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Group;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// マスタデータ操作系のコントローラです。
    /// </summary>
    public class GroupMasterController : BaseController
    {
        /// <summary>
        /// Selects which group kind's master list every method reads, checks and writes; it is set
        /// only in the constructor, so one controller instance always works on a single kind.
        /// </summary>
        private GroupKind groupKind;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GroupMasterController(IWin32Window owner, GroupKind groupKind) : base(owner)
        {
            this.groupKind = groupKind;
        }

        #region テーブル加工処理

        /// <summary>
        /// マスタを追加します。 
        /// </summary>
        /// <param name="nameCardModel"></param>
        /// <param name="baseName"></param>
        /// <param name="colorCode"></param>
        /// <returns>追加したマスタのGroupMasterData(失敗時ならば、Null)</returns>
        public GroupMasterData AddGroup(
            NameCardDatabaseModel nameCardModel,
            string baseName,
            string colorCode = null)
        {
            // Any exception below, including a rethrow after rollback, ends in the outer catch, so
            // callers see null rather than an exception.
            try
            {
                List<GroupMasterData> groupMasterList = 
                    nameCardModel.GetGroupMasterList(this.groupKind);

                if (!string.IsNullOrEmpty(baseName))
                {
                    // On the Catseye2 device the name is converted to full width before comparing,
                    // so a half-width request matches a stored full-width name.
                    if (nameCardModel.DeviceId ==
                        DeviceIds.Catseye2)
                    {
                        baseName = 
                            StringUtility.ConvertToFullWidth(baseName);
                    }

                    // A non-empty name that already exists is not added again; the existing entry
                    // is returned, so the method can serve as "find or create".
                    foreach (GroupMasterData existsData
                            in groupMasterList)
                    {
                        if (existsData.GroupName == baseName)
                        {
                            return existsData;
                        }
                    }
                }

                // The limit is checked only after the existing-name lookup, so asking for an
                // existing group succeeds even when the list is full; for example, with a maximum
                // of 10 and 10 groups, a new name is refused with a warning and null is returned.
                if (groupMasterList.Count + 1 >  
                    nameCardModel.GroupSaveMaxCount(this.groupKind))
                {
                    MessagePopup.WarnGroupMakeLimitOver(
                        null,
                        this.groupKind);
                    return null;
                }

                string newGroupName = null;

                string baseString = baseName;

                // With no name given, the kind's display name becomes the stem for numbered
                // candidates.
                if (String.IsNullOrEmpty(baseString))
                {
                    baseString = GroupKindName.ToString(this.groupKind);
                }

                //グループ名の末尾の番号を増やしてユニークになる候補を
                //最大120件分調べる
                for (int i = 1; i <= 120; i++)
                {
                    //グループ名の末尾に1をくわえて重複確認
                    string candidate;

                    // When a name was given, each pass tries that same name; only the unnamed case
                    // gets a varying suffix, such as stem plus 1, then stem plus 2, until a free
                    // one is found.
                    if (!string.IsNullOrEmpty(baseName))
                    {
                        candidate = baseName;
                    }
                    else
                    {
                        candidate = baseString + i;
                    }
                    
                    if (nameCardModel.DeviceId ==
                        DeviceIds.Catseye2)
                    {
                        candidate =
                            StringUtility.ConvertToFullWidth(candidate);
                    }

                    // The duplicate check reads the master list again from the model and passes no
                    // id to ignore, so a match against any group counts.
                    bool duplicated = IsGroupNameDuplicated(
                        nameCardModel,
                        candidate, null);
                    //被っていない場合はfor文をbreak
                    if (!duplicated)
                    {
                        // If all 120 candidates are taken, newGroupName stays null and the group
                        // is still built with that null name below.
                        newGroupName = candidate;

                        break;
                    }
                }
                //上記のforが成立しなかったときも含めて
                //候補の名前をListに追加
                GroupMasterData groupData = new GroupMasterData();
                groupData.GroupKind = (int)this.groupKind;
                groupData.GroupName = newGroupName;
                // The new group is placed after the existing ones by count: with 3 groups already
                // present it gets DisplayOrder 3.
                groupData.DisplayOrder = groupMasterList.Count;

                if (colorCode != null)
                {
                    groupData.ColorCode = colorCode;
                }

                List<GroupMasterData> addList =
                    new List<GroupMasterData>();
                addList.Add(groupData);

                // The write is its own transaction; on failure the rollback runs and the rethrow
                // reaches the outer catch, which returns null.
                nameCardModel.Begin();
                try
                {
                    nameCardModel.AddGroup(
                        this.groupKind,
                        addList);
                    nameCardModel.Commit();
                }
                catch 
                {
                    nameCardModel.Rollback();
                    throw;
                }
                // The returned object is the same instance passed to the model's AddGroup, so any
                // values the model sets on it are visible to the caller.
                return groupData;
            }
            catch (Exception e)
            {
                OnException(e);
                return null;
            }
        }

        /// <summary>
        /// グループの色を変更します
        /// </summary>
        /// <param name="nameCardModel"></param>
        /// <param name="groupData"></param>
        /// <param name="afterColorCode"></param>
        /// <returns></returns>
        public ProcessResult EditGroupColor(
            NameCardDatabaseModel nameCardModel,
            GroupMasterData groupData,
            string afterColorCode)
        {
            try
            {
                // The whole master list of this kind is fetched, edited in place, and written back
                // in full by EditGroup.
                List<GroupMasterData> groupMasterList =
                    nameCardModel.GetGroupMasterList(this.groupKind);

                foreach (GroupMasterData afterData
                        in groupMasterList)
                {
                    if (afterData.GroupId == groupData.GroupId)
                    {
                        // An unchanged colour returns Success at once, with no transaction and no
                        // reload.
                        if (afterData.ColorCode == afterColorCode)
                        {
                            return ProcessResult.Success;
                        }

                        afterData.ColorCode = afterColorCode;

                        break;
                    }
                }

                // If no group has a matching GroupId, the loop changes nothing, yet the unchanged
                // list is still written.
                nameCardModel.Begin();
                try
                {
                    nameCardModel.EditGroup(
                        this.groupKind,
                        groupMasterList);
                    nameCardModel.Commit();
                }
                catch 
                {
                    nameCardModel.Rollback();
                    throw;
                }

                // The reload only runs after a successful commit, because failures leave through
                // the outer catch first.
                if (nameCardModel.IsLocked)
                {
                    nameCardModel.ReloadGroupRelation(
                        nameCardModel.GetNameCardList());
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                OnException(e);
                return ProcessResult.Cancel;
            }
        }

        /// <summary>
        /// グループの名称を変更します
        /// </summary>
        /// <param name="nameCardModel"></param>
        /// <param name="groupData"></param>
        /// <param name="afterName"></param>
        /// <returns></returns>
        public ProcessResult EditGroupName(
            NameCardDatabaseModel nameCardModel,
            GroupMasterData groupData,
            string afterName)
        {
            try
            {
                // The group's own id is ignored, so saving a group under its current name is not a
                // duplicate; no full-width conversion is applied here, unlike AddGroup.
                bool duplicated = IsGroupNameDuplicated(
                    nameCardModel,
                    afterName, groupData.GroupId);
                if (duplicated)
                {
                    // A duplicate shows a warning and returns Cancel before anything is written.
                    MessagePopup.WarnDuplicateGroupName(null,
                        this.groupKind);
                    return ProcessResult.Cancel;
                }

                List<GroupMasterData> groupMasterList =
                    nameCardModel.GetGroupMasterList(this.groupKind);

                foreach (GroupMasterData afterData
                        in groupMasterList)
                {
                    if (afterData.GroupId == groupData.GroupId)
                    {
                        afterData.GroupName = afterName;
                        break;
                    }
                }

                nameCardModel.Begin();
                try
                {
                    nameCardModel.EditGroup(
                        this.groupKind,
                        groupMasterList);
                    nameCardModel.Commit();
                }
                catch
                {
                    nameCardModel.Rollback();
                    throw;
                }

                if (nameCardModel.IsLocked)
                {
                    nameCardModel.ReloadGroupRelation(
                        nameCardModel.GetNameCardList());
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                OnException(e);
                return ProcessResult.Cancel;
            }
        }

        /// <summary>
        /// グループを削除します
        /// </summary>
        /// <param name="deleteList"></param>
        /// <param name="confirm"></param>
        /// <returns></returns>
        public ProcessResult DeleteGroup(
            NameCardDatabaseModel nameCardModel,
            List<GroupMasterData> deleteList,
            bool confirm)
        {
            try
            {
                // Only this method shows a dialog owned by this.owner; the warning popups
                // elsewhere pass null as their owner.
                if (confirm)
                {
                    SDialogResult result =
                        MessagePopup.QuestionDeleteGroup(this.owner, this.groupKind);
                    // Any answer other than OK cancels before the transaction starts.
                    if (result != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                nameCardModel.Begin();
                try
                {
                    // The deleteList is passed to the model as given; this method does not check
                    // that its entries belong to this group kind.
                    nameCardModel.DeleteGroup(this.groupKind, deleteList);
                    nameCardModel.Commit();
                }
                catch
                {
                    nameCardModel.Rollback();
                    throw;
                }

                if (nameCardModel.IsLocked)
                {
                    nameCardModel.ReloadGroupRelation(
                        nameCardModel.GetNameCardList());
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                OnException(e);
                return ProcessResult.Cancel;
            }
        }

        /// <summary>
        /// 名刺に対するグループの編集を行います。
        /// </summary>
        /// <param name="nameCardModel"></param>
        /// <param name="nameCardData"></param>
        /// <returns></returns>
        public ProcessResult EditGroupRelation(
            NameCardDatabaseModel nameCardModel,
            NameCardData nameCardData)
        {
            // Recording starts before the dialog, and the finally block always calls EndRec; only
            // the exception path calls CancelRec first, so the Cancel returns end the recording
            // without cancelling it.
            UndoManager.BeginRec();
            try
            {
                using (EditGroupRelationPopup form =
                    new EditGroupRelationPopup(
                        this.groupKind, nameCardModel.DeviceId))
                {
                    form.TargetNameCardData = nameCardData;
                    form.NameCardModel = nameCardModel;

                    // The popup receives the card and model so it can build the edited group list
                    // that is read back below.
                    DialogResult dialogResult = form.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }

                    //checkつけたグループのリスト
                    List<GroupMasterData> checkedList =
                        new List<GroupMasterData>();

                    // Display orders written by this method start at 1, whereas AddGroup numbers a
                    // new group from the current count.
                    int displayOrder = 1;
                    
                    //編集後のデータ
                    List<GroupMasterData> afterList =
                        new List<GroupMasterData>();
                    afterList.AddRange(form.AfterCloneList);

                    // The first entry of the dialog's list is dropped before processing; an empty
                    // list would throw here and reach the outer catch.
                    afterList.RemoveAt(0);

                    //変更がなければ抜ける
                    if (!form.IsEdited())
                    {
                        return ProcessResult.Cancel;
                    }

                    // Deletes, adds, edits and the card's relation update all share one
                    // transaction, so a failure in any step rolls back all of them.
                    nameCardModel.Begin();
                    try
                    {
                        //更新前のデータ
                        List<GroupMasterData> beforeList =
                            nameCardModel.GetGroupMasterList(this.groupKind);

                        List<GroupMasterData> deleteList =
                            new List<GroupMasterData>();

                        //編集前～後のリストから削除されたデータを
                        //deleteListに突っ込む
                        foreach (GroupMasterData beforeData in beforeList)
                        {
                            // Pass one splits the current groups into kept groups, which take the
                            // edited name and colour, and deleted groups, which are absent from
                            // the dialog's list.
                            bool contains = false;

                            foreach (GroupMasterData afterData
                                    in afterList)
                            {
                                if (beforeData.GroupId ==
                                    afterData.GroupId)
                                {
                                    beforeData.GroupName = afterData.GroupName;
                                    beforeData.ColorCode = afterData.ColorCode;

                                    // Kept groups are added to checkedList as the model's own
                                    // objects, not the dialog's copies.
                                    if (afterData.Checked)
                                    {
                                        checkedList.Add(beforeData);
                                    }

                                    contains = true;
                                    break;
                                }
                            }

                            if (!contains)
                            {
                                deleteList.Add(beforeData);
                            }
                        }

                        nameCardModel.DeleteGroup(
                            this.groupKind,
                            deleteList);

                        List<GroupMasterData> addList =
                            new List<GroupMasterData>();

                        foreach (GroupMasterData afterData
                                in afterList)
                        {
                            // A null GroupId marks a group created in the dialog and not yet
                            // stored; checked new groups are added to checkedList as the dialog's
                            // objects.
                            if (afterData.GroupId == null)
                            {
                                addList.Add(afterData);

                                if (afterData.Checked)
                                {
                                    checkedList.Add(afterData);
                                }
                            }
                        }

                        nameCardModel.AddGroup(
                            this.groupKind,
                            addList);

                        // The list is read again after the adds so the order pass below matches
                        // against the stored groups.
                        beforeList =
                            nameCardModel.GetGroupMasterList(
                                this.groupKind);

                        List<GroupMasterData> updateList =
                            new List<GroupMasterData>();

                        //名称と表示位置を更新
                        foreach (GroupMasterData afterData in afterList)
                        {
                            foreach (GroupMasterData beforeData
                                    in beforeList)
                            {
                                if (beforeData.GroupId == afterData.GroupId)
                                {
                                    beforeData.DisplayOrder = displayOrder;
                                    beforeData.GroupName = afterData.GroupName;
                                    beforeData.ColorCode = afterData.ColorCode;

                                    displayOrder++;

                                    updateList.Add(beforeData);
                                    break;
                                }
                            }
                        }
                        // Every matched group is written, even when only its order changed.
                        nameCardModel.EditGroup(
                            this.groupKind,
                            updateList);

                        //リストの更新
                        nameCardData.SetGroupMasterList(
                            this.groupKind,
                            checkedList);

                        //チェックした分を更新
                        nameCardModel.UpdateGroupRelation(
                            this.groupKind,
                            nameCardData);

                        nameCardModel.Commit();
                    }
                    catch
                    {
                        nameCardModel.Rollback();
                        throw;
                    }
                }

                // Reached only after a commit; the Cancel returns inside the using block skip this
                // reload.
                if (nameCardModel.IsLocked)
                {
                    nameCardModel.ReloadGroupRelation(
                        nameCardModel.GetNameCardList());
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                OnException(e);
                UndoManager.CancelRec();
                return ProcessResult.Cancel;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 名刺のグループリレーションを解除します。
        /// </summary>
        /// <param name="nameCardModel"></param>
        /// <param name="groupData"></param>
        /// <param name="nameCardList"></param>
        /// <returns></returns>
        public ProcessResult RemoveFromGroup(
            NameCardDatabaseModel nameCardModel,
            GroupMasterData groupData,
            List<NameCardData> nameCardList)
        {
            UndoManager.BeginRec();

            try
            {
                nameCardModel.Begin();
                try
                {
                    // Each card's own group list for this kind is changed in memory and then saved
                    // through EditNameCardData.
                    foreach(NameCardData nameCardData in nameCardList)
                    {
                        List<GroupMasterData> beforeList =
                            nameCardData.GetGroupMasterList(
                                this.groupKind);

                        for (int i = 0; i < beforeList.Count; i++)
                        {
                            GroupMasterData checkedData = beforeList[i];

                            if (checkedData.GroupId == groupData.GroupId)
                            {
                                // The matching entry is removed from the list returned by the
                                // card, and the card is saved each time an entry is removed.
                                beforeList.Remove(checkedData);

                                nameCardModel.EditNameCardData(
                                    nameCardData);
                            }
                        }
                    }
                    
                    // All cards are committed together, so a failure on any card rolls back the
                    // removals from every card.
                    nameCardModel.Commit();
                }
                catch 
                {
                    nameCardModel.Rollback();
                    throw;
                }

                //リロードは行わない。
                //リロードを行ってしまうとブックを開くまで再変更できない。

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                // Here the recording is cancelled before OnException runs, and the method returns
                // Fail rather than the Cancel used by the other methods.
                UndoManager.CancelRec();

                OnException(e);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// グループ名の重複チェックを行います。
        /// </summary>
        /// <param name="nameCardDatabaseModel"></param>
        /// <param name="groupName"></param>
        /// <param name="ignoreGroupId"></param>
        /// <returns></returns>
        private bool IsGroupNameDuplicated(
            NameCardDatabaseModel nameCardDatabaseModel,
            string groupName, string ignoreGroupId)
        {
            // The list is read from the model on every call, so checks made right after a write
            // see the stored state.
            List<GroupMasterData> list =
                nameCardDatabaseModel.GetGroupMasterList(this.groupKind);

            foreach (GroupMasterData groupData in list)
            {
                // Names are compared with ordinal, case-sensitive string equality, with no width
                // conversion.
                if (groupData.GroupName == groupName)
                {
                    // With no id to ignore, any same-named group counts; otherwise a same-named
                    // group counts only if its id differs: renaming group "5" to a name held only
                    // by group "5" is not a duplicate, but one held by group "7" is.
                    if (ignoreGroupId == null ||
                        groupData.GroupId != ignoreGroupId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
