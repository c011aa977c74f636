using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// コントローラに共通の、名刺データベースから名刺データベースへの取り込み（コピー、バックアップの展開、ファイルの取り込み）
    /// </summary>
    public abstract partial class BaseController
    {
        #region 取り込み（進捗画面つき）

        /// <summary>
        /// 取り込み元の名刺を全て取り込み先へ取り込みます（進捗画面を表示します）。
        /// </summary>
        /// <param name="toDatabaseModel">取り込み先</param>
        /// <param name="fromDatabaseModel">取り込み元</param>
        /// <returns>処理結果</returns>
        protected ProcessResult ImportDatabase(NameCardDatabaseModel toDatabaseModel, NameCardDatabaseModel fromDatabaseModel)
        {
            return this.ImportDatabase(toDatabaseModel, fromDatabaseModel, null, null, null);
        }

        /// <summary>
        /// 取り込み元の名刺を取り込み先へ取り込みます（進捗画面を表示します）。
        /// </summary>
        /// <param name="toDatabaseModel">取り込み先</param>
        /// <param name="fromDatabaseModel">取り込み元</param>
        /// <param name="nameCardList">取り込む名刺（null のときは取り込み元の全て）</param>
        /// <param name="mylistList">取り込み先にも作るマイリスト（null のときは取り込み元の全て）</param>
        /// <param name="bookmarkList">取り込み先にも作るしおり（null のときは取り込み元の全て）</param>
        /// <returns>処理結果</returns>
        protected ProcessResult ImportDatabase(NameCardDatabaseModel toDatabaseModel, NameCardDatabaseModel fromDatabaseModel,
            List<NameCardData> nameCardList, List<GroupMasterData> mylistList, List<GroupMasterData> bookmarkList)
        {
            using (ProgressPopup popup = new ProgressPopup())
            {
                popup.SummaryMessage = "名刺を取り込んでいます。";
                popup.DetailMessage = fromDatabaseModel.DisplayName;
                popup.BackgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    BackgroundWorker worker = sender as BackgroundWorker;
                    toDatabaseModel.Begin();
                    try
                    {
                        ProcessResult result = this.ImportNameCards(toDatabaseModel, fromDatabaseModel, worker, nameCardList, mylistList, bookmarkList);
                        if (result != ProcessResult.Success)
                        {
                            toDatabaseModel.Rollback();
                            e.Cancel = result == ProcessResult.Cancel;
                            e.Result = result;
                            return;
                        }
                        toDatabaseModel.Commit();
                        e.Result = result;
                    }
                    catch
                    {
                        toDatabaseModel.Rollback();
                        throw;
                    }
                };
                popup.ShowDialog(this.owner);

                if (popup.Error != null)
                {
                    this.OnException(popup.Error);
                    return ProcessResult.Fail;
                }
                if (popup.Cancelled)
                {
                    return ProcessResult.Cancel;
                }
                return popup.Result is ProcessResult ? (ProcessResult)popup.Result : ProcessResult.Success;
            }
        }

        #endregion

        #region 取り込み（バックグラウンド処理の中から）

        /// <summary>
        /// 取り込み元（表示中のボックス）の名刺を全て、取り込み先（表示中のボックス）へ取り込みます。
        /// BackgroundWorker の中から呼び、トランザクションは呼び出し元で開始・確定します。
        /// </summary>
        /// <param name="toDatabaseModel">取り込み先</param>
        /// <param name="fromDatabaseModel">取り込み元</param>
        /// <param name="worker">進捗を報告し、取り消しを確かめる BackgroundWorker</param>
        /// <returns>処理結果（取り消されたときは Cancel）</returns>
        protected ProcessResult ImportToDatabase(NameCardDatabaseModel toDatabaseModel, NameCardDatabaseModel fromDatabaseModel, BackgroundWorker worker)
        {
            return this.ImportNameCards(toDatabaseModel, fromDatabaseModel, worker, null, null, null);
        }

        /// <summary>
        /// 名刺を 1 枚ずつ（画像、手描きメモ、マイリスト・しおりとともに）取り込み先へ登録します。
        /// </summary>
        private ProcessResult ImportNameCards(NameCardDatabaseModel toDatabaseModel, NameCardDatabaseModel fromDatabaseModel, BackgroundWorker worker,
            List<NameCardData> nameCardList, List<GroupMasterData> mylistList, List<GroupMasterData> bookmarkList)
        {
            List<NameCardData> list = nameCardList ?? fromDatabaseModel.GetNameCardList();

            // マイリスト・しおりは名前で対応付けるので、取り込み先に無いものを作る
            AddMissingGroups(toDatabaseModel, GroupKind.MyList, mylistList ?? SafeGroupList(fromDatabaseModel, GroupKind.MyList));
            AddMissingGroups(toDatabaseModel, GroupKind.Bookmark, bookmarkList ?? SafeGroupList(fromDatabaseModel, GroupKind.Bookmark));

            for (int i = 0; i < list.Count; i++)
            {
                if (worker != null && worker.CancellationPending)
                {
                    return ProcessResult.Cancel;
                }

                NameCardData source = list[i];
                NameCardData data = source.Clone() as NameCardData;
                Image frontImage = fromDatabaseModel.GetFrontImageOrg(source);
                Image backImage = source.HasBackImage ? fromDatabaseModel.GetBackImageOrg(source) : null;
                try
                {
                    toDatabaseModel.AddNameCardData(data, frontImage, backImage);
                    if (source.HasFreeHandMemo && toDatabaseModel.IsSupportFreeHandMemo)
                    {
                        FreeHandMemoData memo = fromDatabaseModel.GetFreeHandMemoData(source);
                        if (memo != null)
                        {
                            toDatabaseModel.ChangeFreeHandMemo(data, memo.BinaryData);
                        }
                    }
                }
                finally
                {
                    if (frontImage != null) frontImage.Dispose();
                    if (backImage != null) backImage.Dispose();
                }

                if (worker != null && worker.WorkerReportsProgress)
                {
                    worker.ReportProgress((i + 1) * 100 / list.Count);
                }
            }
            return ProcessResult.Success;
        }

        /// <summary>
        /// グループ（マイリスト・しおり）の一覧を返します（扱えないデータベースでは空）。
        /// </summary>
        private static List<GroupMasterData> SafeGroupList(NameCardDatabaseModel model, GroupKind groupKind)
        {
            try
            {
                return model.GetGroupMasterList(groupKind) ?? new List<GroupMasterData>();
            }
            catch (NotSupportedException)
            {
                return new List<GroupMasterData>();
            }
        }

        /// <summary>
        /// 取り込み先に同じ名前のグループがなければ作ります。
        /// </summary>
        private static void AddMissingGroups(NameCardDatabaseModel toDatabaseModel, GroupKind groupKind, List<GroupMasterData> groupList)
        {
            if (groupList == null || groupList.Count == 0)
            {
                return;
            }
            List<GroupMasterData> existing = SafeGroupList(toDatabaseModel, groupKind);
            List<GroupMasterData> addList = new List<GroupMasterData>();
            foreach (GroupMasterData group in groupList)
            {
                if (!existing.Exists(g => g.GroupName == group.GroupName) && !addList.Exists(g => g.GroupName == group.GroupName))
                {
                    GroupMasterData add = new GroupMasterData();
                    add.GroupKind = (int)groupKind;
                    add.GroupName = group.GroupName;
                    add.ColorCode = group.ColorCode;
                    addList.Add(add);
                }
            }
            if (addList.Count > 0)
            {
                try
                {
                    toDatabaseModel.AddGroup(groupKind, addList);
                }
                catch (NotSupportedException)
                {
                    // グループを持たないデータベース（MQ10 など）には作らない
                }
            }
        }

        #endregion

        #region 複製

        /// <summary>
        /// 名刺データベース（ストック、デバイス）を、指定のライブラリに同じ種類のストックとして複製します。
        /// ボックスのあるデータベースはボックスごとに複製します。
        /// </summary>
        /// <param name="fromDatabaseModel">複製元</param>
        /// <param name="libraryData">複製先のライブラリ</param>
        /// <returns>作ったストック（取り消し・失敗のときは null）</returns>
        protected StockManagementData CopyNameCardDatabase(NameCardDatabaseModel fromDatabaseModel, LibraryManagementData libraryData)
        {
            StockController stockController = new StockController(this.owner);

            // 同じ名前のストックがあれば番号を付ける
            string baseName = fromDatabaseModel.DisplayName;
            string stockName = baseName;
            for (int i = 2; stockController.IsStockNameDuplicate(stockName, libraryData.LibraryId, null) || stockController.ExistsStock(libraryData.Path, stockName); i++)
            {
                stockName = string.Format("{0} ({1})", baseName, i);
            }

            StockManagementData toStockData = stockController.AddStock2(libraryData, stockName, fromDatabaseModel.DeviceId);
            if (toStockData == null)
            {
                return null;
            }

            ProcessResult result;
            using (NameCardDatabaseModel toDatabaseModel = NameCardDatabaseModel.Initialize(toStockData))
            {
                List<Catseye2BoxData> boxList = fromDatabaseModel.BoxList;
                if (boxList == null || boxList.Count == 0)
                {
                    result = this.ImportDatabase(toDatabaseModel, fromDatabaseModel);
                }
                else
                {
                    result = ProcessResult.Success;
                    BoxController boxController = new BoxController(this.owner);
                    foreach (Catseye2BoxData boxData in boxList)
                    {
                        Catseye2BoxData newBoxData = boxController.AddBox(toDatabaseModel, boxData.Name);
                        if (newBoxData == null)
                        {
                            result = ProcessResult.Fail;
                            break;
                        }
                        fromDatabaseModel.BoxId = boxData.BoxId;
                        toDatabaseModel.BoxId = newBoxData.BoxId;
                        result = this.ImportDatabase(toDatabaseModel, fromDatabaseModel);
                        if (result != ProcessResult.Success)
                        {
                            break;
                        }
                    }
                }
            }

            if (result != ProcessResult.Success)
            {
                stockController.DeleteStock(toStockData, false);
                return null;
            }
            return toStockData;
        }

        #endregion

        #region MQ10 の振り分け方法

        /// <summary>
        /// MQ10（Coyote）へ取り込む名刺の振り分け方法を、保存されている設定から決めて名刺データベースに設定します。
        /// 設定がないときは会社名読みで自動振り分けします。
        /// </summary>
        /// <param name="nameCardDatabaseModel">取り込み先の名刺データベース</param>
        /// <returns>振り分け方法が決まったとき true</returns>
        protected bool SelectCoyoteImportMethod(NameCardDatabaseModel nameCardDatabaseModel)
        {
            DeviceManagementData deviceData = nameCardDatabaseModel.StockOrDeviceData as DeviceManagementData;
            StockManagementData stockData = nameCardDatabaseModel.StockOrDeviceData as StockManagementData;
            string key = deviceData != null ? deviceData.SerialNumber : (stockData != null ? stockData.StockId : nameCardDatabaseModel.UniqueId);

            CoyoteImportMethodData importMethodData = UserSettings.GetCoyoteImportMethod(key);
            if (importMethodData.ImportMethod == CoyoteImportMethods.Unknown)
            {
                importMethodData.ImportMethod = CoyoteImportMethods.AutoSaveByCompany;
            }
            nameCardDatabaseModel.ImportMethodData = importMethodData;
            return true;
        }

        #endregion
    }
}
