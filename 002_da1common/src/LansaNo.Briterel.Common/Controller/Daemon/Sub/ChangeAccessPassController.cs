/*
 * Asks the user for a new access pass in a modal popup and saves it as the password of the
 * controller's device in the system database. Cancelling returns Cancel without touching the
 * database; exceptions are logged to the device's logger and rethrown.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Controller.Daemon.Sub
{
    /// <summary>
    /// アクセスパス登録処理を担当するクラスです。
    /// </summary>
    public class ChangeAccessPassController
    {
        /// <summary>
        /// カラカル接続コントローラー
        /// </summary>
        private CaracalController caracalController;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="caracalController">カラカル接続コントローラー</param>
        public ChangeAccessPassController(CaracalController caracalController)
        {
            this.caracalController = caracalController;
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ProcessResult Execute()
        {
            try
            {
                // アクセスパス変更ポップアップを表示
                using (CaracalInputAccessPassPopup popup = new CaracalInputAccessPassPopup())
                {
                    // Any result other than OK, including closing the window, returns Cancel; the
                    // using block disposes the popup on every path.
                    if (popup.ShowDialog() != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                    String accessPass = popup.InputAccessPass;

                    // システムデータベースを更新
                    SystemDatabaseModel databaseModel = SystemDatabaseModel.Instance;
                    // The device must already have a registration record, since the returned
                    // object is used directly.
                    DeviceManagementData device = databaseModel.GetDeviceManagement(caracalController.SerialNumber);
                    device.Password = accessPass;
                    // Only the database record changes here; the controller's own DeviceData is
                    // not updated by this method.
                    databaseModel.UpdateDeviceManagementData(device);
                }
                return ProcessResult.Success;
            }
            catch (BriterelException ex)
            {
                CaracalLogger.GetLogger(caracalController.CaracalIF.LoggerName).Error("アプリケーション例外が発生", ex);
                throw;
            }
            catch (Exception ex)
            {
                CaracalLogger.GetLogger(caracalController.CaracalIF.LoggerName).Error("不明なエラー", ex);
                throw;
            }
        }
    }
}
