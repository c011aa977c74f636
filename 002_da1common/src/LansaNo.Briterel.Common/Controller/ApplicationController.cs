/*
 * Runs the application's lifecycle and update tasks for a WinForms owner window. Startup prepares
 * the system database, seeds default data and adds a stock once, shows one-time notices and the
 * tutorial, then stores a fresh user id. Shutdown releases the database and deletes the temporary
 * files listed in GlobalArea. The update check asks the resident process for connected devices,
 * gathers latest-version data and loops the result popup until it closes with OK or Cancel. A
 * DNX100 firmware update runs on a ProgressPopup's BackgroundWorker and marshals its message
 * popups back through the owner form. Most public methods report exceptions through OnException
 * and return ProcessResult.Fail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Application;
using LansaNo.Briterel.Common.Forms.Tutorial;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using System.Net;
using System.IO;
using LansaNo.Briterel.Common.Forms.Common;
using System.ComponentModel;
using System.Threading;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
	/// <summary>
	/// アプリケーション画面の処理を行うコントローラ
	/// </summary>
	public class ApplicationController : BaseController
	{
		#region メソッド

		/// <summary>
		/// ApplicationControllerオブジェクトを生成する
		/// </summary>
		/// <param name="owner">親画面</param>
		public ApplicationController(IWin32Window owner) : base(owner)
		{
		}

		/// <summary>
		/// アプリケーションを初期化する
		/// </summary>
		/// <param name="args">起動時引数</param>
		///<returns>正常に終了したかどうかを表す処理結果</returns>
		public ProcessResult InitializeApplication(String[] args)
		{
			// A BriterelException with DatabaseError is re-raised to OnException as
			// SystemDatabaseError. Any other exception is passed through unchanged. Both paths
			// return Fail.
			try
			{
				// システムデータベースを初期化
				SystemDatabaseModel systemDbModel = SystemDatabaseModel.Instance;
				// Must run before GetSystemSettings and before the library and stock steps below,
				// which read the same singleton.
				systemDbModel.Initialize();

				// This copy is used only to test for an empty UserId. A fresh copy is read before
				// the id is written.
				SystemSettingsData systemSettingsData = systemDbModel.GetSystemSettings();

				// ユーザーIDが空（初期起動時）
				if (String.IsNullOrEmpty(systemSettingsData.UserId))
				{
					// デフォルトの名刺データを作成
					LibraryController libraryController = new LibraryController(owner);
					// Every successful start ends by storing a new UserId, so this seeding runs
					// only while none is stored. A start that returns early after the tutorial
					// stores no id, so seeding runs again on the next start.
					libraryController.Initialize(FileNameConstants.DefaultNameCardDataFolderPath);
				}

                // 常駐問い合わせしないと製品台数に反映されない場合がある
                if (!UserSettings.DetectedDnh11)
                {
                    // The empty catch ignores any failure of the resident query. DetectedDnh11
                    // then stays false, so the check is retried on the next start.
                    try
                    {
                        List<DeviceManagementData> deviceManagementDataList = BriterelIpcClient.ListDevices();
                        if (deviceManagementDataList.Count > 0)
                        {
                            // The flag is only tested before the loop, so two listed devices with
                            // DeviceId 2 would show the notice twice in one start.
                            foreach (DeviceManagementData item in deviceManagementDataList)
                            {
                                // DNH10
				                if (item.DeviceId == 2)
                                {
                                    // PCでのDNH10アンインストールが必要
                                    MessagePopup.InfoToUninstallPitrecOnPc2(owner);
                                    // 次回以降は表示なし
                                    UserSettings.DetectedDnh11 = true;
                                }
                            }
                        }
                    }
                    catch { }
                }

                // The flag is cleared before the attempt. A failure below is only logged, and the
                // stock is not retried on later starts.
                if (CommonSettings.IsCreateSdnStock)
                {
					// 初回起動時にSHOTDOCSを追加

                    // SDN作成フラグをOFF
                    CommonSettings.IsCreateSdnStock = false;

                    SystemDatabaseModel model = SystemDatabaseModel.Instance;
                    try {
                        // ライブラリ取得
						List<LibraryManagementData> libraryList = model.SelectAllLibrary();
                        // Only the first library returned gets the stock. An empty list skips this
                        // step.
                        if( libraryList.Count > 0) {
                            LibraryManagementData libraryInfo = libraryList[0];
						    StockController controller = new StockController(null);

                            // SHOTDOCSを追加
						    bool exist = controller.ExistsStock(libraryInfo.Path, "SHOTDOCS");
						    // The existence check keeps a second SHOTDOCS stock from being added
						    // to the same library path.
						    if (exist == false) {
                                controller.AddStock(libraryInfo, "SHOTDOCS", DeviceIds.Caracal);
						    }
                        }
                    } catch(Exception ex) {
				        Logger.Error("ライブラリ取得失敗", ex);
                    }
                }

                // DNX100のチュートリアルを表示
                if (UserSettings.ShowCaracalTutorial)
                {
                    // The flag is cleared whatever the result, so the tutorial is offered once.
                    // ShowTutorial catches its own exceptions and reports them.
                    ProcessResult tutorialResult = this.ShowTutorial();
                    UserSettings.ShowCaracalTutorial = false;

                    // A failed tutorial ends startup here, before a user id is stored.
                    if (tutorialResult != ProcessResult.Success)
                    {
                        return tutorialResult;
                    }
                }

				// Settings are read again so the write starts from the stored values. A new id
				// replaces UserId on every successful start.
				systemSettingsData = systemDbModel.GetSystemSettings();
				systemSettingsData.UserId = GuidFactory.CreateNewId();
				systemDbModel.UpdateSystemSettings(systemSettingsData);

				return ProcessResult.Success;
			}
			catch (BriterelException ex)
			{
				// システムデータベース関連の例外を変換
				if (ex.ErrorCode == BriterelErrorCode.DatabaseError)
				{
					// The original exception is kept as the inner exception, and its message is
					// reused.
					BriterelException newException = new BriterelException(BriterelErrorCode.SystemDatabaseError, ex.Message, ex);
					OnException(newException);
				}
				else
				{
					OnException(ex);
				}

				return ProcessResult.Fail;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// アプリケーションを終了する
		/// </summary>
		/// <returns>正常に終了したかどうかを表す処理結果</returns>
		public ProcessResult TerminateApplication()
		{
			try
			{
				// システムデータベースのクリーンアップ
				SystemDatabaseModel.Instance.Terminate();
				// Each file is deleted on its own, and a failure on one is ignored so the rest are
				// still removed. If Terminate throws, no files are deleted and Fail is returned.
				foreach (String tempPath in GlobalArea.TempPathList)
				{
					if (File.Exists(tempPath))
					{
						try
						{
							File.Delete(tempPath);
						}
						catch
						{ }
					}
				}
				GlobalArea.TempPathList.Clear();

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// バージョン情報を表示する
		/// </summary>
		/// <returns>正常に更新されたかどうか</returns>
		public ProcessResult AboutApplication()
		{
			try
			{
				using (VersionInformationPopup popup = new VersionInformationPopup())
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// ソフトウエアのアップデートの確認を行う
		/// </summary>
		/// <param name="versionCheckMode">バージョンチェックのモード</param>
		/// <returns>正常に更新されたかどうか</returns>
		public ProcessResult ConfirmSoftwareUpdate(VersionCheckMode versionCheckMode)
		{
			try
			{
				// The loop stops only on OK or Cancel. ShowUpdatePopup returns None after a
				// firmware update, which repeats the whole device query and version check so the
				// popup shows fresh versions.
				DialogResult result = DialogResult.None;

				// DNX100消えたらポップアップ消すためのループ
				while (result != DialogResult.Cancel && result != DialogResult.OK)
				{
					// mainフォームが消えた時点でアップデート確認終了
					if (Form.ActiveForm == null)
					{
						// Checked only when no form of the app is active. If the owner is not a
						// Form or is disposed, the check stops with Cancel.
						Form mainForm = owner as Form;

						if (mainForm == null || mainForm.IsDisposed)
						{
							return ProcessResult.Cancel;
						}
					}

					List<VersionCheckData> versionCheckList = new List<VersionCheckData>();
					List<DeviceManagementData> managementDataList;
					try
					{
						// A failed query is logged and treated as no devices, so only the
						// application's own entry is checked.
						managementDataList = BriterelIpcClient.ListDevices();
					}
					catch (Exception ex)
					{
						Logger.Error("常駐問い合わせに失敗", ex);
						managementDataList = new List<DeviceManagementData>();
					}
					VersionCheckData data;

					SoftwareUpdateModel model = new SoftwareUpdateModel();

					// Briterelのバージョン情報を取得
					data = model.GetLatestVersionData(AppSettings.PartNumberBriterel);
					// The application entry is always first in the list, and its current version
					// comes from VersionUtil rather than a device.
					data.ProductName = AppSettings.ProductNameBriterel;
					data.CurrentVersion = VersionUtil.CurrentVersionR;
					versionCheckList.Add(data);

					foreach (DeviceManagementData item in managementDataList)
					{
						// Only these four device ids produce entries, and any other id is skipped.
						// Only the Caracal entry carries DeviceData, which the firmware update
						// needs later.
						switch ((DeviceIds)item.DeviceId)
						{
							// Catseye2(PITREC・DNH10)のファームウエア情報を取得
							case DeviceIds.Catseye2:
								data = model.GetLatestVersionData(AppSettings.PartNumberCatseye2);
								data.ProductName = AppSettings.ProductNameCatseye2;
								data.CurrentVersion = item.FirmwareVersion;
								versionCheckList.Add(data);
								break;
							case DeviceIds.Caracal:
								// Caracalのファームウエア情報を取得
								data = model.GetLatestVersionData(AppSettings.PartNumberCaracal);
								data.ProductName = AppSettings.ProductNameCaracal;
								data.CurrentVersion = item.FirmwareVersion;
								data.DeviceData = item;
								versionCheckList.Add(data);
								break;
							case DeviceIds.Coyote:
								// Coyoteのファームウエア情報を取得
								data = model.GetLatestVersionData(AppSettings.PartNumberCoyote);
								data.ProductName = AppSettings.ProductNameCoyote;
								data.CurrentVersion = item.FirmwareVersion;
								versionCheckList.Add(data);
								break;
							case DeviceIds.Catseye3:
								// Catseye3のファームウエア情報を取得
								data = model.GetLatestVersionData(AppSettings.PartNumberCatseye3);
								data.ProductName = AppSettings.ProductNameCatseye3;
								data.CurrentVersion = item.FirmwareVersion;
								versionCheckList.Add(data);
								break;
						}
					}

					// Manual mode always shows the popup, including entries whose lookup failed.
					if (versionCheckMode == VersionCheckMode.Manual)
					{
						result = ShowUpdatePopup(versionCheckList);
					}
					else
					{
						// 取得に成功した情報がない場合も常駐時は何もせず終了
						result = DialogResult.Cancel;
						// Silent mode starts from Cancel and ignores entries whose Result is not
						// success. The popup opens at the first entry where Compare returns a
						// negative value for the current version against VersionName.
						foreach (VersionCheckData versionData in versionCheckList)
						{
							if (versionData.Result == AppSettings.VersionCheckResultSuccess)
							{
								if (VersionUtil.Compare(versionData.CurrentVersion, versionData.VersionName) < 0)
								{
									result = ShowUpdatePopup(versionCheckList);
									break;
								}
								// ソフトウエアが最新の場合、常駐時は何もせず終了
								else
								{
									result = DialogResult.Cancel;
								}
							}
						}
					}
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				// Manual mode reports the error to the user, while Silent mode only logs it.
				// Either way Fail is returned.
				switch (versionCheckMode)
				{
					case VersionCheckMode.Manual:
						OnException(ex);
						break;
					case VersionCheckMode.Silent:
						Logger.Error("アップデート確認で例外発生", ex);
						break;
				}

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// ソフトウエアアップデートの結果を表示する
		/// </summary>
		/// <param name="versionCheckList">チェックするバージョンのリスト</param>
		/// <returns></returns>
		private DialogResult ShowUpdatePopup(List<VersionCheckData> versionCheckList)
		{
			// Entries are added in list order. UpdateCaracalFirmware can throw, which leaves this
			// method and reaches ConfirmSoftwareUpdate's catch.
			DialogResult result = DialogResult.None;

			using (VersionCheckResultPopup popup = new VersionCheckResultPopup())
			{
				foreach (VersionCheckData versionData in versionCheckList)
				{
					popup.AddDisplayData(versionData);
				}
				result = popup.ShowDialog();

				// The flag is reset before updating, and None is returned so the caller re-queries
				// and shows the popup again.
				if (popup.CaracalVersionup)
				{
					popup.CaracalVersionup = false;
					UpdateCaracalFirmware(popup.CaracalVersionupData);

					result = DialogResult.None;
				}
			}

			return result;
		}

		/// <summary>
		/// DNX100のファームウェアをアップデートする
		/// </summary>
		/// <param name="versionCheckData">アップデートに必要な情報</param>
		public void UpdateCaracalFirmware(VersionCheckData versionCheckData)
		{
			// The worker receives versionCheckData inside an object array. An Error left on the
			// popup after the dialog closes is rethrown here, wrapped with the popup error as its
			// inner exception.
			using (ProgressPopup popup = new ProgressPopup())
			{
				popup.SummaryMessage = "DNX100のファームウェアを更新中";
				popup.DetailMessage = "";
				popup.BackgroundWorker.DoWork += new DoWorkEventHandler(UpdateCaracalFirmwareInBackground);
				popup.Argument = new object[] { versionCheckData };
				popup.ProgressBarStyle = ProgressBarStyle.Marquee;

				popup.ShowDialog();

				if(popup.Error != null)
				{
					throw new Exception("アップデート失敗",popup.Error);
				}
			}
		}

		// バックグラウンドでアップデート
		private void UpdateCaracalFirmwareInBackground(object sender, DoWorkEventArgs e)
		{
			// Runs off the UI thread, so all message popups go through mainForm.Invoke. The steps
			// are: check status, check for cancel, check for a transfer image, download, check for
			// cancel, transfer, clean up, then wait for the restart.
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] args = e.Argument as Object[];
			VersionCheckData versionCheckData = args[0] as VersionCheckData;
			DeviceManagementData managementData = versionCheckData.DeviceData;
			CaracalDeviceController caracalDeviceController = new CaracalDeviceController(owner);
			Form mainForm = owner as Form;
			// Element 0 is the summary and element 1 the detail. The same array is changed and
			// reported again at each step.
			String[] progressArg = new String[] { "DNX100のファームウェアを更新中．．．", "" };
		
			// DNX100の状態を確認する 
			progressArg[1] = "DNX100の状態を確認しています";
			backgroundWorker.ReportProgress(0, progressArg);
			CC14GetStatusResponseTelegram getStatusResponse = caracalDeviceController.GetStatusInformation(managementData);
			// A null response or a non-zero Result cancels the work without any message from this
			// method.
			if (getStatusResponse == null || getStatusResponse.Result != 0)
			{
			    e.Cancel = true;    
				return;
			}

			// キャンセルされていないかチェック
			if (backgroundWorker.CancellationPending)
			{
				// 更新失敗
				e.Cancel = true;    
				return;
			}

			// 幕間画像生成中はファームウェアのアップデートができない
			if (getStatusResponse.HasTransferImage)
			{
				mainForm.Invoke(new MethodInvoker(WarnCaracalCannotUpdate));
				e.Cancel = true;    
				return;
			}

			// 最新のファームウェアをダウンロードする
			progressArg[1] = "最新版のファームウェアをダウンロードしています";
			backgroundWorker.ReportProgress(0, progressArg);
			
			// 拡張子付きファイル名を取り出す
			String fileName;
			// The file name is the text after the last slash, so a Url ending in "x/fw.bin" gives
			// "fw.bin". A Url with no slash, or one ending in a slash, gets a random name instead.
			if (!versionCheckData.Url.EndsWith("/") && versionCheckData.Url.Contains("/"))
			{
				fileName = versionCheckData.Url;
				fileName = fileName.Substring(fileName.LastIndexOf('/') + 1);
			}
			else
			{
				fileName = Path.GetRandomFileName();
			}
			
			// ダウンロード先
			String savePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), fileName);
			// The random subfolder under the temp path keeps this download apart from other files.
			// DownloadFirmaware creates that folder itself.
			DownloadFirmaware(versionCheckData.Url, savePath, backgroundWorker);

			// キャンセルされていないかチェック
			if (backgroundWorker.CancellationPending)
			{
				// 更新失敗
				e.Cancel = true;    
				return;
			}

			// 最新データと置換
			ProcessResult result;
			// The finally block removes the downloaded file and its folder whether UpdateFirmware
			// succeeds, fails or throws.
			try
			{
				progressArg[1] = "ファームウェアをDNX100に転送しています";
				backgroundWorker.ReportProgress(int.MinValue, progressArg);
				result = caracalDeviceController.UpdateFirmware(managementData, savePath);

				// ファームウェアアップデートが失敗した場合
				if (result != ProcessResult.Success)
				{
					e.Cancel = true;
					return;
				}
			}
			finally
			{
				// 一時フォルダ削除
				File.Delete(savePath);
				Directory.Delete(Path.GetDirectoryName(savePath));
			}

			// DNX100再起動
			progressArg[1] = "DNX100を再起動しています";
			backgroundWorker.ReportProgress(0, progressArg);
			// Polls every 500 ms for up to 180000 ms, which is three minutes or about 360 rounds.
			// A matching serial reporting VersionName means success. A matching serial with any
			// other version means failure at once. A missing serial keeps polling, and a timeout
			// also means failure.
			DateTime now = DateTime.Now;

			while ((DateTime.Now - now).TotalMilliseconds < 180000)
			{
				Thread.Sleep(500);
				// キャンセルされているかチェック
				if (backgroundWorker.CancellationPending)
				{
					// A cancel during the wait ends the work without showing either result popup.
					return;
				}
				var infos = BriterelIpcClient.ListDevices();
				bool found = false;
				foreach (var info in infos)
				{
					if (info.SerialNumber == managementData.SerialNumber)
					{
						if (VersionUtil.Compare(info.FirmwareVersion, versionCheckData.VersionName) == 0)
						{
							mainForm.Invoke(new MethodInvoker(InfoCaracalUpdateFirmwareCompleted));
							return;
						}
						found = true;
						break;
					}
				}
				// 更新前のバージョンのまま見つかった場合は失敗
				if (found)
				{
					break;
				}
			}
		    // 失敗ポップアップ
			mainForm.Invoke(new MethodInvoker(ErrorCaracalUpdateFirmware));
		}

		// ファームウェアアップデート完了
		private void InfoCaracalUpdateFirmwareCompleted()
		{
			// These parameterless helpers exist so the worker can pass them to mainForm.Invoke as
			// a MethodInvoker and show the popup on the UI thread.
			MessagePopup.InfoCaracalUpdateFirmwareCompleted(owner);
		}

		// ファームウェアアップデート失敗
		private void ErrorCaracalUpdateFirmware()
		{
			MessagePopup.ErrorCaracalUpdateFirmware(owner, -1);
		}

		// 接続機器ログ収集のためアップデートできない旨を通知
		private void WarnCaracalCannotUpdate()
		{
			MessagePopup.WarnCaracalCannotUpdate(owner);
		}

		/// <summary>
		/// ファームウェアバイナリをダウンロードする
		/// </summary>
		/// <param name="savePath"></param>
		private void DownloadFirmaware(String url, String savePath, BackgroundWorker backgroundWorker)
		{
			// Sends an HTTP GET with a 180000 ms timeout and writes the response body to savePath.
			WebRequest request = WebRequest.Create(url);
			request.Method = WebRequestMethods.Http.Get;
			request.Timeout = 180000;
			WebResponse response = request.GetResponse();

			// WEBファイルのストリームを開く
			using (Stream stream = response.GetResponseStream())
			using (BinaryReader binReader = new BinaryReader(stream))
			{
				// 保存先フォルダを作る
				String folderPath = Path.GetDirectoryName(savePath);
				// The folder and any old file at savePath are handled first so that
				// FileMode.Create starts from an empty file.
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
				}

				if (File.Exists(savePath))
				{
					File.Delete(savePath);
				}
				using (FileStream fs = new FileStream(savePath,
						FileMode.Create, FileAccess.Write, FileShare.None))
				using (BinaryWriter binWriter = new BinaryWriter(fs))
				{
					while (true)
					{
						// キャンセルされていないかチェック
						if (backgroundWorker.CancellationPending)
						{
							// 更新失敗
							binWriter.Close();
							// On cancel, the writer is closed before deleting so the partial file
							// is no longer held open. A failed delete is ignored, and the caller
							// sees CancellationPending and cancels.
							try
							{
								// 一時フォルダ削除
								File.Delete(savePath);
							}
							catch
							{ }
							return;
						}
						// Reads up to 1024 * 1024 bytes, or 1 MiB, per round. An empty array means
						// the stream has ended.
						Byte[] bytes = binReader.ReadBytes(1024 * 1024);
						if (bytes.Length == 0) { break; }
						binWriter.Write(bytes);
						// Flushing each chunk keeps the bytes on disk before the next cancel
						// check.
						binWriter.Flush();
					}
				}
			}
		}

        /// <summary>
		/// オプションを起動する
		/// </summary>
		/// <returns>正常に起動したかどうか</returns>
		public ProcessResult Option()
		{
			try
			{
				// Opens the options dialog modally. Any exception is reported and turned into
				// Fail.
				using (OptionPopup popup = new OptionPopup())
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}
		
		/// <summary>
		/// チュートリアルを起動する
		/// </summary>
		/// <returns>正常に起動したかどうか</returns>
		public ProcessResult ShowTutorial()
		{
			try
			{
				// The tutorial methods differ only in the pair of TutorialStep values passed to
				// TutorialPopup. This one is the tutorial that startup shows once.
				using (TutorialPopup popup = new TutorialPopup(TutorialStep.TutorialStart, TutorialStep.TutorialEnd))
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// チュートリアルを起動する
		/// </summary>
		/// <returns>正常に起動したかどうか</returns>
		public ProcessResult CaracalTutorial()
		{
			try
			{
				// Opens the Caracal usage steps. Exceptions are handled the same way as in the
				// other tutorial methods.
				using (TutorialPopup popup = new TutorialPopup(TutorialStep.CaracalUsageStart, TutorialStep.CaracalUsageWhenErrorLedLighting))
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		/// <summary>
		/// チュートリアルを起動する
		/// </summary>
		/// <returns>正常に起動したかどうか</returns>
		public ProcessResult BriterelTutorial()
		{
			try
			{
				// Opens the Briterel usage steps, ending at the auto-save step.
				using (TutorialPopup popup = new TutorialPopup(TutorialStep.BriterelUsageStart, TutorialStep.BriterelUsageAboutAutoSaveFunction))
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

        /// <summary>
		/// チュートリアルを起動する
		/// </summary>
		/// <returns>正常に起動したかどうか</returns>
		public ProcessResult CaracalLanUsageTutorial()
		{
			try
			{
				// Opens the LAN connection usage steps, ending at the network confirmation step.
				using (TutorialPopup popup = new TutorialPopup(TutorialStep.LanConnectUsageStart, TutorialStep.LanConnectUsageConfirmWithNetwork))
				{
					popup.ShowDialog();
				}

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				OnException(ex);

				return ProcessResult.Fail;
			}
		}
		#endregion
	}
}
