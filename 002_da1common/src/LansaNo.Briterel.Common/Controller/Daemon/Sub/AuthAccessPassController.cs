/*
 * Authenticates with a Caracal device through its BaseCaracalIF in at most two requests. It first
 * sends an empty access pass, and a success means the device is in its unregistered state, so any
 * stored password is cleared in the device data and the system database. If that fails and a
 * password is stored, the request is repeated with that password. A timeout on either request
 * shows a popup, disconnects the interface and returns Fail, while exceptions are logged to the
 * device's logger and rethrown.
 */
using System;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Entity.Caracal;

namespace LansaNo.Briterel.Common.Controller.Daemon.Sub
{
    /// <summary>
    /// アクセスパス認証フローを担当するクラスです。
    /// </summary>
    public class AuthAccessPassController
    {
        /// <summary>
        /// カラカル接続コントローラー
        /// </summary>
        private CaracalController caracalController;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="caracalController">カラカル接続コントローラー</param>
        public AuthAccessPassController(CaracalController caracalController)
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
                BaseCaracalIF caracalIF = caracalController.CaracalIF;
                // The password is read before any request, so the retry uses the value stored on
                // entry.
                String password = caracalController.DeviceData.Password;

                // 認証失敗フレームを送信させ、認証失敗フレームに含まれる
                // 通信パスを取得する
                CC04AuthAccessPassResponseTelegram response = caracalIF.AuthAccessPass("");
                // A null response means the request timed out.
                if (response == null)
                {
                    // レスポンスのタイムアウトが発生した場合は、
                    // カラカル側の認証失敗フレーム通知リトライ上限連続失敗と見做し、
                    // カラカル側の回線断がありえる。
                    // 回線切断を実行して、再度接続フローを実施させるべく、エラーを返却
                    CaracalLogger.GetLogger(caracalController.CaracalIF.LoggerName).Error("アクセスパス認証要求タイムアウト");
                    DaemonMessagePopup.ErrorCaracalRequestTimeout();
                    caracalIF.Disconnect();
                    return ProcessResult.Fail;
                }

                if (response.AuthResult == CC04AuthAccessPassResponseTelegram.RESULT_SUCCESS)
                {
                    // 認証が成功している場合は、機器未登録状態で接続したことになり、
                    // 機器が未登録だった場合は、アクセスパスがクリアされる。
                    // アクセスパスが認証要求時で保存されている場合は、クリアし、
                    // それにあわせて、登録したアクセスパスをクリアする。
                    if (!String.IsNullOrEmpty(caracalController.DeviceData.Password))
                    {
                        caracalController.DeviceData.Password = "";
                        SystemDatabaseModel.Instance.UpdateDeviceManagementData(caracalController.DeviceData);
                    }
                    return ProcessResult.Success;
                }
                else if (!String.IsNullOrEmpty(password))
                {
                    // 機器登録済みの場合は、認証失敗後の返却で得られた通信パスを用いて
                    // 再度認証処理を行う。
                    response = caracalIF.AuthAccessPass(password);
                    if (response == null)
                    {
                        // ここで再度タイムアウトが発生した場合はエラー
                        CaracalLogger.GetLogger(caracalController.CaracalIF.LoggerName).Error("アクセスパス認証要求タイムアウト");
                        DaemonMessagePopup.ErrorCaracalRequestTimeout();
                        caracalIF.Disconnect();
                        return ProcessResult.Fail;
                    }
                }

                // Checks whichever response is current: the retry's when a retry was made,
                // otherwise the first. With no stored password and a failed first request, no
                // retry is made and this returns Fail.
                if (response.AuthResult == CC04AuthAccessPassResponseTelegram.RESULT_SUCCESS)
                {
                    // 認証成功の場合は、成功を返却
                    return ProcessResult.Success;
                }
                else
                {
                    // 認証失敗の場合は、規定の処理を抜ける
                    return ProcessResult.Fail;
                }
            }
            catch (BriterelException ex)
            {
                CaracalLogger.GetLogger(caracalController.CaracalIF.LoggerName).Error("アプリケーション例外が発生", ex);
                // Both handlers only log and rethrow, so callers still receive the original
                // exception.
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
