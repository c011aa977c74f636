using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// コントローラに共通の、名刺データベースの複製と MQ10 の振り分け方法の決定
    /// </summary>
    public abstract partial class BaseController
    {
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
        /// MQ10（Coyote）へ取り込む名刺の振り分け方法を決めて名刺データベースに設定します。
        /// 保存された設定がなければ、振り分け方法を選ぶ画面を表示します。
        /// </summary>
        /// <param name="nameCardDatabaseModel">取り込み先の名刺データベース</param>
        /// <returns>振り分け方法が決まったとき true</returns>
        protected bool SelectCoyoteImportMethod(NameCardDatabaseModel nameCardDatabaseModel)
        {
            CoyoteImportMethodData importMethodData = UserSettings.GetCoyoteImportMethod(nameCardDatabaseModel.SerialNumber);
            if (importMethodData.ImportMethod == CoyoteImportMethods.Unknown)
            {
                using (SaveCoyoteDataPopup popup = new SaveCoyoteDataPopup(nameCardDatabaseModel.IsCoyoteVer2OrLater))
                {
                    popup.ExistsGroupList = nameCardDatabaseModel.GetCoyoteCategoryListByGroup();
                    popup.LanguageMode = nameCardDatabaseModel.LanguageMode;
                    popup.DataKind = nameCardDatabaseModel.IsDevice ? DataKind.Device : DataKind.Cloud;
                    popup.SelectedImportMethodData = importMethodData;
                    if (popup.ShowDialog(this.owner) != DialogResult.OK)
                    {
                        return false;
                    }
                    importMethodData = popup.SelectedImportMethodData;
                    importMethodData.Key = nameCardDatabaseModel.SerialNumber;
                    if (popup.FixAction)
                    {
                        UserSettings.SetCoyoteImportMethod(importMethodData);
                    }
                }
            }
            nameCardDatabaseModel.ImportMethodData = importMethodData;
            return true;
        }

        #endregion
    }
}
