/*
 * Provides the first tutorial page, which shows a message loaded from resources, keeps Back
 * disabled, and offers Next plus an alternate button that ends the tutorial. On the alternate path
 * it reads the default library, and that library's stock named 新規ストック, from the system database.
 * If that stock has device id 3, it asks the IPC client for the device list, reloading once if the
 * list is empty, and takes the serial number of the first device with id 3. It then renames the
 * stock to that serial number unless the name is already in use. A database, IPC or rename failure
 * returns Unknown; otherwise the result is TutorialEnd.
 */
using LansaNo.Briterel.Common.Forms.Common;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    public partial class TutorialStartContainer : BaseTutorialContainer
    {
        public TutorialStartContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// チュートリアルステップ
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get
            {
                return TutorialStep.TutorialStart;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public override string Title
        {
            get
            {
                return "ようこそ！";
            }
        }

        /// <summary>
        /// 次へボタン文言
        /// </summary>
        public override string NextCaption
        {
            get
            {
                return "開始";
            }
        }
        /// <summary>
        /// 戻るボタン文言
        /// </summary>
        public override string PrevCaption
        {
            get
            {
                return "戻る";
            }
        }
        /// <summary>
        /// 代替ボタン文言
        /// </summary>
        public override string AlternateCaption
        {
            get
            {
                return "スキップして終了";
            }
        }

        /// <summary>
        /// 次へボタン活性非活性
        /// </summary>
        public override bool NextEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 戻るボタン活性非活性
        /// </summary>
        public override bool PrevEnabled
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 代替ボタン活性非活性
        /// </summary>
        public override bool AlternateEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 次へ押下時処理
        /// </summary>
        public override TutorialStep OnNext()
        {
            // Next leads to the enum member declared right after TutorialStart, so this depends on
            // the declaration order of TutorialStep.
            return TutorialStep + 1;
        }

        /// <summary>
        /// 戻る押下時処理
        /// </summary>
        public override TutorialStep OnPrev()
        {
            // PrevEnabled returns false on this page; this override returns Unknown.
            return TutorialStep.Unknown;
        }

        /// <summary>
        /// 代替押下時処理
        /// </summary>
        public override TutorialStep OnAlternate()
        {
            Model.SystemDatabaseModel systemModel = Model.SystemDatabaseModel.Instance;

            Entity.Briterel.LibraryManagementData library;
            // stock and serialNumber start as null, so the rename block below is skipped whenever
            // a lookup finds nothing.
            Entity.Briterel.StockManagementData stock = null;
            string serialNumber = null;
            List<Entity.Briterel.DeviceManagementData> devices = new List<Entity.Briterel.DeviceManagementData>();
            try
            {
                // A missing library leaves stock null. Any exception here shows a database error
                // popup and returns Unknown.
                library = systemModel.SelectByLibraryPath(Constants.FileNameConstants.DefaultNameCardDataFolderPath);
                if (library != null)
                {
                    stock = systemModel.SelectByStockName("新規ストック", library.LibraryId);
                }
            }
            catch(Exception ex)
            {
                Util.Logger.Error("例外発生", ex);
                MessagePopup.ErrorDatabase(this.FindForm(), ex);
                return TutorialStep.Unknown;
            }
            if (stock != null && stock.DeviceId == 3)
            {
                try
                {
                    // When the first listing is empty, the client is told to reload and is queried
                    // once more. An empty second result just leaves serialNumber null.
                    devices = Model.Remoting.BriterelIpcClient.ListDevices();
                    if (devices.Count == 0)
                    {
                        Model.Remoting.BriterelIpcClient.ReloadDeviceList();
                        devices = Model.Remoting.BriterelIpcClient.ListDevices();
                    }
                }
                catch (Exception ex)
                {
                    Util.Logger.Error("例外発生", ex);
                    MessagePopup.ErrorIpcRequestFailed(this.FindForm());
                    return TutorialStep.Unknown;
                }
                // The first non-null device with id 3 wins, and later matches are ignored.
                foreach (Entity.Briterel.DeviceManagementData device in devices)
                {
                    if (device != null && device.DeviceId == 3)
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }
            }

            // library is non-null here, because stock is only assigned after the library lookup
            // returned a value.
            if (serialNumber != null && stock != null)
            {
                Controller.StockController controller = new Controller.StockController(this);
                // If the serial number is already taken in this library, the rename is skipped but
                // the tutorial still ends.
                bool isDuplicate = controller.IsStockNameDuplicate(serialNumber, library.LibraryId, stock.StockId);
                if (!isDuplicate)
                {
                    LansaNo.Briterel.Common.Constants.ProcessResult result = controller.EditStockName(stock, serialNumber);
                    // A failed rename returns Unknown instead of ending the tutorial.
                    if (result != Constants.ProcessResult.Success)
                    {
                        return TutorialStep.Unknown;
                    }
                }
            }

            // This is reached after a successful rename and also when nothing was renamed: no
            // stock, a device id other than 3, no matching device, or a duplicate name.
            return TutorialStep.TutorialEnd;
        }
    }
}
