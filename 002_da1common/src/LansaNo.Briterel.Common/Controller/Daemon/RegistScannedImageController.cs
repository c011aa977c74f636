using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    /// <summary>
    /// Caracal から受信した名刺画像（受信画像フォルダの表面・裏面の画像）を、自動取り込みの設定にしたがって
    /// 名刺データベースへ登録するコントローラです。自動取り込みをしない設定のときは、受信した枚数と保存先を知らせます。
    /// </summary>
    public class RegistScannedImageController : BaseController
    {
        #region フィールド

        /// <summary>画像を受信した Caracal</summary>
        private CaracalController caracalController;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 画像を受信した Caracal を指定して初期化します。
        /// </summary>
        /// <param name="caracalController">画像を受信した Caracal</param>
        public RegistScannedImageController(CaracalController caracalController)
            : base(null)
        {
            this.caracalController = caracalController;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 画面を出さずに（自動取り込みで）処理するか
        /// </summary>
        public bool Hidden { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 受信画像を登録します。
        /// </summary>
        public void Execute()
        {
            try
            {
                string serialNumber = this.caracalController.SerialNumber;
                string folderPath = FileNameConstants.ReceiveImageFolderPath;
                List<NameCardData> nameCardList = CollectReceivedImages(serialNumber, folderPath);
                if (nameCardList.Count == 0)
                {
                    return;
                }

                CaracalAutoSaveSettingsData settings = DaemonIpcServer.Instance.GetCaracalAutoSaveSettings(serialNumber);
                if (settings == null || !settings.Edited || !settings.IsExecuteAutoSave || string.IsNullOrEmpty(settings.SaveTargetID))
                {
                    // 自動取り込みしない：受信画像フォルダに残し、画像データからの取り込みで使ってもらう
                    if (!this.Hidden)
                    {
                        DaemonMessagePopup.InfoCompleteSaveScannedData(folderPath, nameCardList.Count);
                    }
                    return;
                }

                // 文字認識（自動取り込みの設定で実行するとき）
                if (settings.IsExecuteOcr)
                {
                    ExecuteOcr(nameCardList);
                }

                // 画像の確認（切り抜き、回転、文字認識）
                if (settings.IsConfirmImage)
                {
                    using (ScanImageListPopup popup = new ScanImageListPopup())
                    {
                        popup.DeviceData = this.caracalController.DeviceData;
                        popup.NameCardeList = nameCardList;
                        if (popup.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }

                List<NameCardData> registerList = nameCardList.FindAll(d => !d.DiscardFlag);
                if (this.Register(settings, registerList) != ProcessResult.Success)
                {
                    return;
                }

                // 登録した（と破棄した）受信画像を消す
                foreach (NameCardData data in nameCardList)
                {
                    DeleteFile(data.ExportFrontImagePath);
                    DeleteFile(data.ExportBackImagePath);
                }
                DeviceManager.Instance.DeviceListChanged = true;
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 受信画像フォルダから、指定の Caracal の受信画像（表面と、あれば裏面）を集めます。
        /// </summary>
        /// <param name="serialNumber">Caracal のシリアル番号</param>
        /// <param name="folderPath">受信画像フォルダ</param>
        /// <returns>画像を指す名刺データ（受信した順）</returns>
        internal static List<NameCardData> CollectReceivedImages(string serialNumber, string folderPath)
        {
            List<NameCardData> list = new List<NameCardData>();
            if (!Directory.Exists(folderPath))
            {
                return list;
            }
            string[] frontFiles = Directory.GetFiles(folderPath, serialNumber + "_*_front.jpg");
            Array.Sort(frontFiles, StringComparer.Ordinal);
            foreach (string frontPath in frontFiles)
            {
                string dateString = FileNameConstants.DateStringFromReceiveFrontImageFilePath(frontPath, serialNumber);
                string backPath = FileNameConstants.CreateReceiveBackImageFilePath(serialNumber, dateString, folderPath);

                NameCardData data = new NameCardData();
                data.Number = list.Count + 1;
                data.ExportFrontImagePath = frontPath;
                data.ExportFrontImagePathOrg = frontPath;
                data.BackData = new NameCardData();
                if (File.Exists(backPath))
                {
                    data.ExportBackImagePath = backPath;
                    data.ExportBackImagePathOrg = backPath;
                    data.HasBackImage = true;
                }
                list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// 受信画像（表面）の文字認識を行い、結果を名刺データに入れます。OCR が認証されていなければ行いません。
        /// </summary>
        /// <param name="nameCardList">受信画像を指す名刺データ</param>
        private static void ExecuteOcr(List<NameCardData> nameCardList)
        {
            OcrModel ocrModel = new OcrModel();
            if (!ocrModel.IsActivated)
            {
                Logger.Warn("OCR が認証されていないため、受信画像の文字認識を行いません");
                return;
            }
            foreach (NameCardData data in nameCardList)
            {
                NameCardData result = ocrModel.Execute(data.ExportFrontImagePath, OcrLanguage.Default, true);
                if (result == null)
                {
                    continue;
                }
                ImportController.CopyOcrResult(result, data);
                data.OcrLanguage = result.OcrLanguage;
                data.OcrResultLanguage = result.OcrResultLanguage;
                data.IsOcrProcessed = true;
            }
        }

        /// <summary>
        /// 自動取り込みの設定の取り込み先（ストック、またはそのボックス）へ名刺を登録します。
        /// </summary>
        private ProcessResult Register(CaracalAutoSaveSettingsData settings, List<NameCardData> nameCardList)
        {
            if (nameCardList.Count == 0)
            {
                return ProcessResult.Success;
            }
            StockManagementData stockData = SystemDatabaseModel.Instance.SelectStockData(settings.SaveTargetID);
            if (stockData == null)
            {
                return ProcessResult.Cancel;
            }
            stockData.SerialNumberForCaracal = settings.SerialNumberForCaracal;

            using (NameCardDatabaseModel toModel = NameCardDatabaseModel.Initialize(stockData))
            using (NameCardListDatabaseModel fromModel = new NameCardListDatabaseModel(nameCardList, DeviceIds.Caracal))
            {
                int boxId;
                if (settings.SaveTargetDataKind == DataKind.Box && int.TryParse(settings.SaveTargetSubID, out boxId))
                {
                    toModel.BoxId = boxId;
                }
                return this.ImportDatabase(toModel, fromModel);
            }
        }

        /// <summary>
        /// ファイルがあれば消します。
        /// </summary>
        private static void DeleteFile(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("受信画像の削除に失敗", ex);
            }
        }

        #endregion
    }
}
