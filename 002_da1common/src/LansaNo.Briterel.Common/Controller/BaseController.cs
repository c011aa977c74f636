using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 画面の処理を行うコントローラの基底クラス
    /// </summary>
    public abstract partial class BaseController
    {
        /// <summary>
        /// 親画面
        /// </summary>
        protected IWin32Window owner;

        /// <summary>
        /// コントローラを生成する
        /// </summary>
        /// <param name="owner">親画面</param>
        protected BaseController(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 例外を処理する（ログを出力し、エラーメッセージを表示する）
        /// </summary>
        /// <param name="ex">例外</param>
        protected virtual void OnException(Exception ex)
        {
            ExceptionHandler.OnException(this.owner, ex);
        }

        #region 名刺データベースの取り込み

        /// <summary>
        /// 取り込み元の名刺データベースを取り込み先へ取り込む（進捗画面を表示する）
        /// </summary>
        /// <param name="toModel">取り込み先</param>
        /// <param name="fromModel">取り込み元</param>
        /// <returns>処理結果</returns>
        protected ProcessResult ImportDatabase(NameCardDatabaseModel toModel, NameCardDatabaseModel fromModel)
        {
            return this.ImportDatabase(toModel, fromModel, null, null, null);
        }

        /// <summary>
        /// 取り込み元の名刺データベースを取り込み先へ取り込む（進捗画面を表示する）
        /// </summary>
        /// <param name="toModel">取り込み先</param>
        /// <param name="fromModel">取り込み元</param>
        /// <param name="nameCardList">取り込む名刺一覧（nullの場合は取り込み元のすべて）</param>
        /// <param name="mylistList">取り込むマイリスト一覧（nullの場合は取り込み元のすべて）</param>
        /// <param name="bookmarkList">取り込むしおり一覧（nullの場合は取り込み元のすべて）</param>
        /// <returns>処理結果</returns>
        protected ProcessResult ImportDatabase(NameCardDatabaseModel toModel, NameCardDatabaseModel fromModel,
            List<NameCardData> nameCardList, List<GroupMasterData> mylistList, List<GroupMasterData> bookmarkList)
        {
            using (ProgressPopup progressPopup = new ProgressPopup())
            {
                progressPopup.SummaryMessage = "名刺データを取り込み中．．．";
                progressPopup.BackgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    BackgroundWorker worker = sender as BackgroundWorker;
                    toModel.Begin();
                    try
                    {
                        ProcessResult result = this.ImportToDatabase(toModel, fromModel, worker, nameCardList, mylistList, bookmarkList);
                        if (result != ProcessResult.Success)
                        {
                            toModel.Rollback();
                            e.Cancel = true;
                            return;
                        }
                        toModel.Commit();
                    }
                    catch
                    {
                        toModel.Rollback();
                        throw;
                    }
                };
                progressPopup.ShowDialog(this.owner);

                if (progressPopup.Error != null)
                {
                    throw new Exception("名刺データの取り込みに失敗", progressPopup.Error);
                }
                if (progressPopup.Cancelled)
                {
                    return ProcessResult.Cancel;
                }
                return ProcessResult.Success;
            }
        }

        /// <summary>
        /// 取り込み元の名刺データベースを取り込み先へ取り込む（トランザクションは呼び出し元で管理する）
        /// </summary>
        /// <param name="toModel">取り込み先</param>
        /// <param name="fromModel">取り込み元</param>
        /// <param name="worker">進捗を通知するバックグラウンドワーカー</param>
        /// <returns>処理結果</returns>
        protected ProcessResult ImportToDatabase(NameCardDatabaseModel toModel, NameCardDatabaseModel fromModel, BackgroundWorker worker)
        {
            return this.ImportToDatabase(toModel, fromModel, worker, null, null, null);
        }

        /// <summary>
        /// 取り込み元の名刺データベースを取り込み先へ取り込む（トランザクションは呼び出し元で管理する）
        /// </summary>
        private ProcessResult ImportToDatabase(NameCardDatabaseModel toModel, NameCardDatabaseModel fromModel, BackgroundWorker worker,
            List<NameCardData> nameCardList, List<GroupMasterData> mylistList, List<GroupMasterData> bookmarkList)
        {
            // ボックスを持つ取り込み先でボックスが指定されていなければ、取り込み元の名前でボックスを作る
            if ((toModel.DeviceId == DeviceIds.Catseye2 || toModel.DeviceId == DeviceIds.Catseye3) && toModel.BoxId <= 0)
            {
                string boxName = fromModel.BoxId > 0 ? fromModel.BoxName : fromModel.DisplayName;
                toModel.Commit();   // ボックスはトランザクションの外で作り、そのボックスのデータベースを開き直す（StockController と同じ）
                toModel.BoxId = toModel.AddBox(boxName);
                toModel.Begin();
            }

            // しおり・マイリストを登録する
            this.ImportGroup(toModel, GroupKind.Bookmark, bookmarkList ?? fromModel.GetGroupMasterList(GroupKind.Bookmark));
            this.ImportGroup(toModel, GroupKind.MyList, mylistList ?? fromModel.GetGroupMasterList(GroupKind.MyList));

            // 名刺を登録する
            List<NameCardData> list = nameCardList ?? fromModel.GetNameCardList();
            for (int i = 0; i < list.Count; i++)
            {
                if (worker != null && worker.CancellationPending)
                {
                    return ProcessResult.Cancel;
                }

                NameCardData fromData = list[i];
                NameCardData toData = fromData.Clone() as NameCardData;
                using (Image frontImage = fromModel.GetFrontImageOrg(fromData))
                using (Image backImage = fromData.HasBackImage ? fromModel.GetBackImageOrg(fromData) : null)
                {
                    toData.HasBackImage = (backImage != null);
                    toModel.AddNameCardData(toData, frontImage, backImage);
                }

                // 手描きメモ
                if (fromData.HasFreeHandMemo && toModel.IsSupportFreeHandMemo)
                {
                    FreeHandMemoData memo = fromModel.GetFreeHandMemoData(fromData);
                    if (memo != null)
                    {
                        toModel.ChangeFreeHandMemo(toData, memo.BinaryData);
                    }
                }

                if (worker != null)
                {
                    worker.ReportProgress((i + 1) * 100 / list.Count);
                }
            }
            return ProcessResult.Success;
        }

        /// <summary>
        /// 取り込み先にないしおり・マイリストを登録する
        /// </summary>
        private void ImportGroup(NameCardDatabaseModel toModel, GroupKind groupKind, List<GroupMasterData> groupList)
        {
            List<GroupMasterData> addList = new List<GroupMasterData>();
            foreach (GroupMasterData data in groupList)
            {
                GroupMasterData addData = data.Clone() as GroupMasterData;
                addData.GroupId = null;
                addList.Add(addData);
            }
            if (addList.Count > 0)
            {
                toModel.AddGroup(groupKind, addList);
            }
        }

        #endregion
    }
}
