/*
 * Runs a per-device background thread that polls a caracal device through its I/F, keeps its
 * status, authentication and pending-image flags current, and drives image retrieval from the
 * device. MainLoop reloads the device record from the system database, runs access-pass
 * authentication while the status is Unknown or Denied, and then either takes one queued request
 * or polls status, reading the device settings on every tenth idle pass. Status polls feed
 * HasTransferImage, AutoSaveFlag and the error list, which in turn drive status notifications to
 * DummyForm, automatic retrieval and tray menu visibility. Retrieval runs on the UI thread in a
 * ScanningPopup whose background worker holds lock(this), the same lock MainLoop holds while it
 * talks to the device.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Caracal;
using LansaNo.Briterel.Common.Controller.Daemon.Sub;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller.Daemon {

	/// <summary>
	/// カラカルのステータス回収スレッド
	/// </summary>
	public class CaracalController : BaseThread {

		#region フィールド

		/// <summary>
		/// 認証OKか否か
		/// </summary>
		private bool authenticated;

		/// <summary>
		/// カラカルのステータス
		/// </summary>
		private CaracalStatus caracalStatus;

		/// <summary>
		/// カラカルI/F
		/// </summary>
		private BaseCaracalIF caracalIF;

		/// <summary>
		/// カラカルデバイス管理情報
		/// </summary>
		private DeviceManagementData deviceData;

		/// <summary>
		/// デバイス名
		/// </summary>
		private string deviceName;

		/// <summary>
		/// 要求中コード
		/// </summary>
		private CaracalRequestCode processingCode;

		#endregion

		#region プロパティ

		/// <summary>
		/// 認証OKか否か
		/// ※認証に成功したら有効とすること
		/// ※接続が解除された場合には無効にすること
		/// </summary>
		public bool Authenticated {
			get { return authenticated; }
			set {
				// Only an actual change raises DeviceListChanged; assigning the current value
				// again sends no notification.
				if (authenticated != value) {
					// 認証状態が切り替わったので通知
					DeviceManager.Instance.DeviceListChanged = true;
				}

				authenticated = value;
			}
		}

		/// <summary>
		/// カラカルのステータス
		/// </summary>
		public CaracalStatus CaracalStatus { get { return caracalStatus; } }

		/// <summary>
		/// カラカルI/F
		/// </summary>
		public BaseCaracalIF CaracalIF { get { return caracalIF; } }

		/// <summary>
		/// カラカル製造番号
		/// </summary>
		public string SerialNumber { get { return caracalIF.SerialNumber; } }

		/// <summary>
		/// デバイス管理データ
		/// </summary>
		public DeviceManagementData DeviceData { get { return deviceData; } }

		/// <summary>
		/// デバイス名
		/// </summary>
		public string DeviceName {
			get {
				// A null or empty database name falls back to the serial number reported by the
				// I/F.
				if (string.IsNullOrEmpty(deviceName)) {
					return SerialNumber;
				}
				return deviceName;
			}
		}

		/// <summary>
		/// 取得画像ありか否か
		/// </summary>
		public bool HasTransferImage { get; set; }

		/// <summary>
		/// 自動読み取りフラグ
		/// </summary>
		public bool AutoSaveFlag { get; set; }

		#endregion

		#region プライベートフィールド

		/// <summary>
		/// 要求キュー
		/// </summary>
		private List<CaracalRequestCode> RequestQueue = new List<CaracalRequestCode>();

		/// <summary>
		/// ステータスコマンドの頻度制御用のタイマ
		/// </summary>
		private int countDown = 10;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CaracalController(BaseCaracalIF caracalIF) {
			// Starting in Unknown makes the first AuthAccessPass call actually run authentication.
			this.caracalStatus = CaracalStatus.Unknown;
			this.caracalIF = caracalIF;
		}

		#endregion

		#region カラカル制御

		/// <summary>
		/// メインループ
		/// </summary>
		protected override void MainLoop() {
			// The first pass skips Sleep so the device is checked as soon as the thread starts.
			bool first = true;

			// Authenticated is reset on entry. The loop runs only while the thread is running and
			// the I/F is connected, so a Disconnect anywhere ends it and leads to CleanUp.
			for (Authenticated = false; CheckContinue(); ) {

				// 初回はすぐに抜ける
				if (first) {
					first = false;
				} else {
					Sleep();
				}

				CaracalRequestCode requestCode = CaracalRequestCode.None;

				// Holding lock(this) keeps this poll from interleaving telegrams with the scan
				// worker and the access-password handler, which take the same lock.
				lock (this) {
					try {

						// A null record means the device no longer exists in the database;
						// breaking out disconnects it in CleanUp.
						this.deviceData = GetDeviceManagementData();

						// カラカルが消えた 
						if (deviceData == null) {
							DeviceManager.Instance.DeviceListChanged = true;
							break;
						}

						this.deviceName = deviceData.DeviceName;

						// アクセスパススロットの状態を確認する
						if (AuthAccessPass() == ProcessResult.Fail) {
							// Only Fail revokes authentication. Cancel, returned once the status
							// is past Unknown or Denied, counts as still authenticated. The
							// continue sends the next pass through Sleep.
							this.Authenticated = false;
							ChangeCaracalStatus(CaracalStatus.Denied);
							continue;
						}

						this.Authenticated = true;

						// 要求がある場合には抜ける
						if (RequestQueue.Count > 0) {
							// Only one request is taken per pass. It is handled after the lock is
							// released, because the retrieval it starts needs the same lock in its
							// worker.
							requestCode = RequestQueue[0];
							RequestQueue.RemoveAt(0);
						} else {

							// Status is polled only on idle passes, so a pass that serves a
							// request does no status read.
							ReloadStatus();

							// フレンドリ名取得は低頻度で
							countDown--;
							// With countDown starting at 10, the device name is re-read every
							// tenth idle pass. At a 3-second interval that is roughly every 30
							// seconds, although requests can cut sleeps short.
							if (countDown <= 0) {
								countDown = 10;
								
								if (caracalIF.Connected) {
									CC10ChangeDeviceSettingsResponseTelegram sRes = caracalIF.GetDeviceSettings();
									if (sRes != null && sRes.Result == 0) {

										// The database and device list are updated only when the
										// name reported by the device differs from the stored one.
										if (deviceData.DeviceName != sRes.DeviceName) {
											deviceData.DeviceName = sRes.DeviceName;
											SystemDatabaseModel.Instance.UpdateDeviceManagementData(deviceData);
											DeviceManager.Instance.DeviceListChanged = true;
										}
									}
								}
							}
						}
					} catch (Exception e) {
						// Resetting to Unknown after any exception makes AuthAccessPass
						// authenticate again on the next pass.
						ChangeCaracalStatus(CaracalStatus.Unknown);
						CaracalLogger.GetLogger(caracalIF.LoggerName).Error("カラカル制御クラスで例外発生", e);
					}
				}

				// Queued requests pass a string sender and a non-null e, so getData asks for no
				// confirmation and shows the popup.
				if (requestCode == CaracalRequestCode.GetNameCardImage) {
					this.getDataToolStripMenuItem_Click("GetNameCardImage", new EventArgs());

				} else if (requestCode == CaracalRequestCode.GetTemporaryImage) {
					this.getDataToolStripMenuItem_Click("GetTemporaryImage", new EventArgs());
				}
			}

			// Reached when the loop stops, whether by stop request, disconnect or a missing device
			// record.
			CleanUp();
		}

		/// <summary>
		/// ステータスを再読込
		/// </summary>
		public void ReloadStatus() {
			// Returns silently when unauthenticated or when GetStatus yields null, so status and
			// flags keep their previous values.
			if (!this.Authenticated) {
				return;
			}

			CC14GetStatusResponseTelegram res = GetStatus();
			if (res == null) {
				return;
			}

			// 名刺画像取得
			if (res.HasTransferImage) {
				// While an image is present, OnDetectData(true) repeats on every poll as long as
				// AutoSaveFlag is true, so the auto-save settings are re-checked until retrieval
				// starts. With the flag false it fires only on the transition to present.
				if(!HasTransferImage || AutoSaveFlag ){
					HasTransferImage = true;
					OnDetectData(true);
				}
			} else {
				// The falling edge clears the flag once and notifies, which also resets
				// AutoSaveFlag.
				if (HasTransferImage) {
					HasTransferImage = false;
					OnDetectData(false);
				}
			}

			List<CaracalErrorData> errorList = CreateCaracalErrorList(res);
			// Errors take precedence: the status comes from the error detail and the Scanning and
			// HasData checks are skipped.
			if (errorList.Count > 0) {
				ChangeCaracalStatus(GetTroubleDetailStatus(res));
				OnTrouble(errorList);
				return;
			}

			// エラーリセット
			OnTrouble(errorList);

			// カラカルの状態を確認する
			if (res.IsRunning) {
				// Running outranks pending data, so a device that is scanning with images waiting
				// shows Scanning.
				ChangeCaracalStatus(CaracalStatus.Scanning);
				OnRunning();

			} else if (res.HasTransferImage) {
				ChangeCaracalStatus(CaracalStatus.HasData);

			} else {
				ChangeCaracalStatus(CaracalStatus.Normal);
			}
		}

		/// <summary>
		/// コントローラ停止
		/// </summary>
		public override void Stop() {
			// Errors from CleanUp are swallowed so base.Stop always runs; Abort below does the
			// same.
			try {
				CleanUp();
			} catch {
			}
			base.Stop();
		}

		/// <summary>
		/// コントローラ停止
		/// </summary>
		public override void Abort() {
			try {
				CleanUp();
			} catch {
			}
			base.Abort();
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		private void CleanUp() {

			// I/F解放
			CaracalIF.Disconnect();

			// 監視中の I/F であれば、切断を通知する
			if (CaracalDeviceMonitor.Instance.GetCaracalIF(SerialNumber) == CaracalIF) {
				// The disconnect is reported only when the monitor still maps this serial number
				// to this exact I/F instance, so a different I/F registered under the same serial
				// is not reported.
				CaracalDeviceMonitor.Instance.OnDisconnected(CaracalIF);
			}
		}

		#endregion

		#region ステータス制御

		/// <summary>
		/// ステータスを変更する
		/// </summary>
		private bool ChangeCaracalStatus(CaracalStatus caracalStatus) {
			// An unchanged status returns false and skips the DummyForm refresh.
			if (this.caracalStatus == caracalStatus) {
				return false;
			}

			this.caracalStatus = caracalStatus;

			DummyForm.Instance.ChangeCaracalStatus();

			return true;
		}

		#endregion

		#region 連続コマンド制御

		/// <summary>
		/// 次コマンドを実行するか否か
		/// </summary>
		/// <returns></returns>
		private bool CheckContinue() {
			// Used both as the loop condition and as a precondition in the menu handlers.
			if (!base.running) {
				return false;
			}

			// 接続済確認
			if (!caracalIF.Connected) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// スリープ
		/// </summary>
		private void Sleep() {
			int sleepTime;

			// The interval depends on the transport, USB or TCP, and both values are in seconds.
			if (caracalIF.IsUsb) {
				sleepTime = AppSettings.CaracalControllerUsbIntervalSecond;
			} else {
				sleepTime = AppSettings.CaracalControllerTcpIntervalSecond;
			}

			// Sleeps in 100 ms steps, so an interval of 3 gives up to 30 steps. It leaves early on
			// stop, on disconnect or when a request is queued, and pumps messages on this thread
			// at each step.
			for (int i = 0; i < sleepTime * 10 && base.running; i++) {

				Thread.Sleep(100);
				Application.DoEvents();

				// 停止要求確認
				if (!CheckContinue()) {
					break;
				}

				// 要求処理
				if (RequestQueue.Count > 0) {
					break;
				}
			}
		}

		#endregion

		#region カラカル共通処理

		/// <summary>
		/// デバイス管理データ取得
		/// </summary>
		public DeviceManagementData GetDeviceManagementData() {
			SystemDatabaseModel Model = SystemDatabaseModel.Instance;
			// Returns null when the database has no record for this serial; MainLoop treats that
			// as the device being gone.
			DeviceManagementData data = Model.GetDeviceManagement(caracalIF.SerialNumber);
			return data;
		}

		/// <summary>
		/// アクセスパススロットの状態を確認
		/// </summary>
		/// <returns></returns>
		private ProcessResult AuthAccessPass() {
			// Authentication runs only in Unknown or Denied; any other status short-circuits to
			// Cancel.
			if (this.caracalStatus != CaracalStatus.Unknown && this.caracalStatus != CaracalStatus.Denied) {
				return ProcessResult.Cancel;
			}

			AuthAccessPassController controller = new AuthAccessPassController(this);
			return controller.Execute();
		}

		/// <summary>
		/// アクセスパスワード変更
		/// </summary>
		/// <returns></returns>
		private ProcessResult ChangeAccessPass() {
			// Same status guard as AuthAccessPass. On Success the caller resets the status to
			// Unknown so the next MainLoop pass authenticates again.
			if (this.caracalStatus != CaracalStatus.Unknown && this.caracalStatus != CaracalStatus.Denied) {
				return ProcessResult.Cancel;
			}

			ChangeAccessPassController controller = new ChangeAccessPassController(this);
			return controller.Execute();

		}

		/// <summary>
		/// 状態取得
		/// </summary>
		public CC14GetStatusResponseTelegram GetStatus() {
			CC14GetStatusResponseTelegram res = caracalIF.GetStatus();

			// 正常応答受信
			if (res != null && res.Result == 0) {
				return res;
			}

			// 認証エラーなら切断
			if(res != null && (res.Result == 102 || res.Result == 103)) {
				caracalIF.Disconnect();
				return null;
			}

			return null;
		}

		/// <summary>
		/// エラー内容に基づいたステータスを返却する
		/// </summary>
		/// <param name="response"></param>
		/// <returns></returns>
		private CaracalStatus GetTroubleDetailStatus(CC14GetStatusResponseTelegram response) {
			// The first flag wins in this order: cover, miss feed, remaining, size, AGC, storage
			// full, nothing saved, ROM full. Detail with no flag set maps to Unknown.
			if (!response.HasErrorDetail) {
				return CaracalStatus.Normal;
			}

			if (response.ErrorOpenedCover) {
				return CaracalStatus.ErrorOpenedCover;
			}
			if (response.JamMissFeed) {
				return CaracalStatus.JamMissFeed;
			}
			if (response.JamRemaining) {
				return CaracalStatus.JamRemaining;
			}
			if (response.JamSizeError) {
				return CaracalStatus.JamSizeError;
			}
			if (response.ErrorAgc) {
				return CaracalStatus.ErrorAgc;
			}
			if (response.ErrorFullStrageNameCard) {
				return CaracalStatus.ErrorFullStrageNameCard;
			}
			if (response.ErrorNothingSavedStrage) {
				return CaracalStatus.ErrorNothingSavedStrage;
			}
			if (response.ErrorFullRomCapacity) {
				return CaracalStatus.ErrorFullRomCapacity;
			}
			return CaracalStatus.Unknown;
		}

		/// <summary>
		/// エラー状態発生
		/// </summary>
		/// <param name="errorList"></param>
		private void OnTrouble(List<CaracalErrorData> errorList) {
			// An empty list is sent as well, which ReloadStatus uses to clear a previous error
			// state.
			CaracalDeviceMonitor.Instance.OnErrorStateChanged(caracalIF, errorList);
		}

		/// <summary>
		/// CC14ステータスレスポンスからエラー情報のリストを作る
		/// </summary>
		/// <param name="telegram"></param>
		/// <returns></returns>
		private List<CaracalErrorData> CreateCaracalErrorList(CC14GetStatusResponseTelegram telegram) {
			// One entry per raised flag, so several simultaneous faults are all reported; no flags
			// gives an empty list.
			List<CaracalErrorData> result = new List<CaracalErrorData>();

			if (telegram.ErrorOpenedCover) {
				result.Add(new CaracalErrorData(CaracalStatus.ErrorOpenedCover));
			}
			if (telegram.JamMissFeed) {
				result.Add(new CaracalErrorData(CaracalStatus.JamMissFeed));
			}
			if (telegram.JamSizeError) {
				result.Add(new CaracalErrorData(CaracalStatus.JamSizeError));
			}
			if (telegram.JamRemaining) {
				result.Add(new CaracalErrorData(CaracalStatus.JamRemaining));
			}
			if (telegram.ErrorAgc) {
				result.Add(new CaracalErrorData(CaracalStatus.ErrorAgc));
			}
			if (telegram.ErrorFullStrageNameCard) {
				result.Add(new CaracalErrorData(CaracalStatus.ErrorFullStrageNameCard));
			}
			if (telegram.ErrorNothingSavedStrage) {
				result.Add(new CaracalErrorData(CaracalStatus.ErrorNothingSavedStrage));
			}
			if (telegram.ErrorFullRomCapacity) {
				result.Add(new CaracalErrorData(CaracalStatus.ErrorFullRomCapacity));
			}

			return result;
		}

		/// <summary>
		/// 動作中状態発生
		/// </summary>
		private void OnRunning() {
		}

		/// <summary>
		/// 名刺スキャン終了通知受信
		/// </summary>
		/// <param name="scannedCount"></param>
		/// <param name="hidden"></param>
		public void OnReceiveNameCardScanEndNotification(int scannedCount, bool hidden) {
			// Zero or a negative count registers nothing.
			if (scannedCount <= 0) {
				return;
			}

			RegistScannedImageController controller = new RegistScannedImageController(this);
			controller.Hidden = hidden;
			controller.Execute();
		}

		/// <summary>
		/// 取得画像検知
		/// </summary>
		private void OnDetectData(bool existsData) {
			// While AutoSaveFlag is set, the device list is not re-notified, so repeated
			// detections stay quiet.
			if (!AutoSaveFlag) {
				DeviceManager.Instance.DeviceListChanged = true;
			}

			if(existsData) {
				CaracalAutoSaveSettingsData data = DaemonIpcServer.Instance.GetCaracalAutoSaveSettings(this.SerialNumber);
				// Auto-start needs all four settings flags. Retrieval then runs via a new thread
				// and getData marshals it to the UI thread. Otherwise AutoSaveFlag stays true so
				// ReloadStatus keeps re-checking.
				if (data != null && data.Edited && data.IsExecuteAutoSave && data.IsAutoStart) {
					AutoSaveFlag = false;
					Thread thread = new Thread(new ThreadStart(BeginGetData));
					thread.Start();
				} else {
					AutoSaveFlag = true;
				}
			} else {
				AutoSaveFlag = false;
			}
		}

		/// <summary>
		/// いくつかの条件を満たした場合はデータ取得を開始する
		/// </summary>
		private void BeginGetData() {
			try {
				// A null e marks the retrieval as hidden, without popup messages or confirmation.
				getDataToolStripMenuItem_Click("GetNameCardImage", null);

			} catch (Exception e) {
				MessagePopup.ErrorRaiseException(null, e);
			}
		}	

		#endregion

		#region タスクトレイの右クリックメニュー

		/// <summary>
		/// アクセスパスワード入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void inputAccessPassToolStripMenuItem_Click(object sender, EventArgs e) {

			try {
				// Disabling the context menu blocks other menu actions until finally re-enables
				// it.
				DummyForm.Instance.contextMenuStrip.Enabled = false;

				lock (this) {
					if (!CheckContinue()) {
						return;
					}

					// A successful change to the access password forces re-authentication on the
					// next MainLoop pass.
					if (ChangeAccessPass() == ProcessResult.Success) {
						ChangeCaracalStatus(CaracalStatus.Unknown);
					}

				}
			} catch (Exception ex) {
				CaracalLogger.GetLogger(caracalIF.LoggerName).Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);

			} finally {
				DummyForm.Instance.contextMenuStrip.Enabled = true;
			}
		}

		/// <summary>
		/// 取得実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void getDataToolStripMenuItem_Click(object sender, EventArgs e) {
			// Calls from other threads are re-posted to the UI thread with BeginInvoke and return
			// at once, so the caller does not wait for retrieval.
			if (DummyForm.Instance.InvokeRequired) {
				DummyForm.Instance.BeginInvoke(new EventHandler(getDataToolStripMenuItem_Click), new object[]{ sender, e });
				return;
			}

			// A disabled menu acts as a busy flag, so a retrieval requested while another runs is
			// dropped.
			if (!DummyForm.Instance.contextMenuStrip.Enabled) {
				return;
			}

			// 画像取得処理
			try {
				DummyForm.Instance.contextMenuStrip.Enabled = false;

				// 要求コード
				object requestCode;
				// A menu item carries the request code in Tag, which is cleared after reading.
				// Other callers pass the code itself as sender.
				if (sender is ToolStripMenuItem) {
					ToolStripMenuItem t = sender as ToolStripMenuItem;

					// Tag
					requestCode = t.Tag;
					t.Tag = null;

				} else {
					requestCode = sender;
				}

				// A null code, such as from a menu item without a Tag, selects name-card
				// retrieval. Any other value selects temporary images.
				if (requestCode == null || requestCode.ToString() == "GetNameCardImage") {
					// processingCode makes AddCaracalRequest ignore the same code while it runs;
					// finally resets it to None.
					processingCode = CaracalRequestCode.GetNameCardImage;
				} else {
					processingCode = CaracalRequestCode.GetTemporaryImage;
				}

				// 処理中ならやらない
				if (!CheckContinue()) {
					return;
				}

				// 状態が不正
				if (CaracalStatus == CaracalStatus.Unknown || CaracalStatus == CaracalStatus.Denied) {
					return;
				}

				// メニュー起因の場合には確認を入れる
				if (requestCode == null) {
					// Confirmation is asked only when requestCode is null; queued and automatic
					// requests use a string and skip it.
					SDialogResult r = DaemonMessagePopup.QuestionConfirmImportImage();
					if (r != SDialogResult.OK) {
						return;
					}
				}

				// 状態取得＋読み取り状況の通知
				int scannedCount; // 読み取り件数
				using (ScanningPopup form = new ScanningPopup()) {
					form.ScannedCount = 0;
					form.DisplayMessage = "画像データを取得しています";
					form.NotifyIcon = DummyForm.Instance.notifyIcon;
					form.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(scanningPopupBackgroundWorker_DoWork);
					form.TagValue = requestCode;
					// A null e hides the popup and suppresses the worker's message boxes.
					form.Hidden = e == null;
					form.ShowDialog();

					if (form.Error != null) {
						// A worker exception is rethrown here, wrapped, so the catch below logs it
						// and shows it.
						throw new Exception("", form.Error);
					}

					scannedCount = form.ScannedCount;
				}

				// The popup's final count decides whether the received images are registered.
				OnReceiveNameCardScanEndNotification(scannedCount, e == null);

			} catch (Exception ex) {
				CaracalLogger.GetLogger(caracalIF.LoggerName).Error("未取得画像取得処理で例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);

			} finally {
				processingCode = CaracalRequestCode.None;
				DummyForm.Instance.contextMenuStrip.Enabled = true;
			}

			// 状態を取得して画像残きならもう一回
			try {
				// After retrieval the status is re-read. If images remain and auto-save applies,
				// retrieval repeats hidden by direct recursion on the UI thread.
				if (caracalIF.Connected) {
					ReloadStatus();
					if (HasTransferImage) {
						CaracalAutoSaveSettingsData data = DaemonIpcServer.Instance.GetCaracalAutoSaveSettings(this.SerialNumber);
						if (data != null && data.Edited && data.IsExecuteAutoSave && data.IsAutoStart) {
							getDataToolStripMenuItem_Click("GetNameCardImage", null);
							return;
						}
					}
				}

				DeviceManager.Instance.DeviceListChanged = true;
			} catch (Exception ex) {
				CaracalLogger.GetLogger(caracalIF.LoggerName).Error("未取得画像取得処理で例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}

		private delegate ScanningPopup CreateScanningPopupDelegate();
		private delegate CaracalStatusMonitor CreateCaracalStatusMonitorDelegate();

		/// <summary>
		/// 情報取得背景処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scanningPopupBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			// Holding lock(this) for the whole loop keeps MainLoop from polling until retrieval
			// finishes.
			lock (this) {
				System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
				// The argument is an array whose first element is the popup and whose second is
				// the request tag.
				object[] args = e.Argument as object[];
				ScanningPopup scanningPopup = args[0] as ScanningPopup;
				object tag = args[1];

				// scannedCount is the 1-based index of the next image, so 1 means nothing fetched
				// yet. With ImageCount 2 in temporary mode, indexes 1 and 2 are fetched and the
				// check 3 > 2 ends the loop.
				int scannedCount = 1;
				int timeoutRetryCount = 0;

				while (true) {

					// 中止
					if (worker.CancellationPending) {
						e.Cancel = true;
						break;
					}

					// タイムアウトなら終了
					CC14GetStatusResponseTelegram statusResponse = caracalIF.GetStatus();
					// A null status is treated as a timeout; disconnecting also ends MainLoop.
					if (statusResponse == null) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Error("状態要求タイムアウト");

						if (scanningPopup.Hidden == false) {
							DaemonMessagePopup.ErrorCaracalRequestTimeout();
						}

						caracalIF.Disconnect();
						break;
					}

					// 応答不正コード受信なら終了
					if (statusResponse.Result != 0) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Warn(string.Format("カラカル応答が不正です。({0})", statusResponse.Result));

						if (scanningPopup.Hidden == false) {
							MessagePopup.ErrorCaracalReturnCode(null, statusResponse.Result, "13");
						}

						break;
					}

					// In name-card mode the loop waits one second at a time while the device is
					// still running and stops once it is idle with no image.
					if ((tag == null || tag.ToString() == "GetNameCardImage") && !statusResponse.HasTransferImage) {
						// 名刺画像で名刺が残っていない

						// 動作中なら継続
						if (statusResponse.IsRunning) {
							Thread.Sleep(1000);
							continue;
						}

						// 動作中じゃなければ終了
						if (scannedCount == 1 && !scanningPopup.Hidden) {
							// 一発目の場合にはメッセージを表示する
							DaemonMessagePopup.InfoScannedImageCountZero();
						}
						break;

					} else if (tag != null && tag.ToString() == "GetTemporaryImage" && (!statusResponse.HasSaveImage || scannedCount > statusResponse.ImageCount)) {
						// 未取得画像で残りが無い

						if (scannedCount == 1 && !scanningPopup.Hidden) {
							DaemonMessagePopup.InfoTemporaryImageCountZero();
						}
						break;
					}

					// The popup count rises before the request, so a failed request is still
					// counted.
					scanningPopup.ScannedCount += 1;

					// 取得要求
					CC18GetNameCardImageResponseTelegram imageResponse = null;
					if (tag == null || tag.ToString() == "GetNameCardImage") {
						// Name-card mode requests with (0, 0); temporary mode requests by (1,
						// index).
						imageResponse = caracalIF.GetNameCardImage(0, 0);

					} else {
						imageResponse = caracalIF.GetNameCardImage(1, scannedCount);
					}

					if (imageResponse == null) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Error("名刺画像取得要求タイムアウト");

						if (!scanningPopup.Hidden) {
							DaemonMessagePopup.ErrorCaracalRequestTimeout();
						}

						caracalIF.Disconnect();
						// Returning rather than breaking also exits the loop and releases the
						// lock.
						return;
					}

					// These codes are treated as still scanning and retried after one second.
					// timeoutRetryCount is never reset, so the fifth such reply in a session falls
					// through and fails on the non-zero check.
					if (imageResponse.ResponseCode == 118 || imageResponse.ResponseCode == 113) {
						// スキャン中応答受領
						timeoutRetryCount++;
						if (timeoutRetryCount < 5) {
							Thread.Sleep(1000);
							continue;
						}
					}

					// The index advances before the result check, so it moves past even a failed
					// image.
					scannedCount++;
					if (imageResponse.ResponseCode != 0) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Warn(string.Format("カラカル応答が不正です。({0})", imageResponse.ResponseCode));

						if (scanningPopup.Hidden == false) {
							MessagePopup.ErrorCaracalReturnCode(null, imageResponse.ResponseCode, "17");
						}

						return;
					}

					// Both file names are built from the serial number and the image date-time in
					// the receive folder.
					string receiveImageFolderPath = FileNameConstants.ReceiveImageFolderPath;
					string imageFrontPath = FileNameConstants.CreateReceiveFrontImageFilePath(SerialNumber, imageResponse.DateTime, receiveImageFolderPath);
					string imageBackPath = FileNameConstants.CreateReceiveBackImageFilePath(SerialNumber, imageResponse.DateTime, receiveImageFolderPath);

					// 保存先がなかったら保存先作る
					if (!System.IO.Directory.Exists(receiveImageFolderPath)) {
						FileUtil.CreateDirectory(receiveImageFolderPath);
					}

					// 表面ファイル保存
					try {
						// The front is rotated 90 degrees and the back 270. A bad image is only
						// logged, and the loop continues to the next one.
						using (System.Drawing.Image frontImage = ImageUtility.FromBinaryNoRotate(imageResponse.FrontImageData)) {
							frontImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
							System.IO.File.WriteAllBytes(imageFrontPath, ImageUtility.ToBinary(frontImage));
						}
					} catch (System.Exception ex) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Error("表面画像データ不正", ex);
					}

					// 裏面ファイル保存
					try {
						using (System.Drawing.Image backImage = ImageUtility.FromBinaryNoRotate(imageResponse.BackImageData)) {
							backImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
							System.IO.File.WriteAllBytes(imageBackPath, ImageUtility.ToBinary(backImage));
						}
					} catch (System.Exception ex) {
						CaracalLogger.GetLogger(caracalIF.LoggerName).Error("裏面画像データ不正", ex);
					}

				} // while
			}
		}

		/// <summary>
		/// プロパティ表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void propertyToolStripMenuItem_Click(object sender, EventArgs e) {

			try {
				DummyForm.Instance.contextMenuStrip.Enabled = false;

				if (!CheckContinue()) {
					return;
				}

				// The cached record from the last MainLoop pass is used; with no pass yet it is
				// null and nothing is shown.
				DeviceManagementData dmData = this.deviceData;
				if (dmData == null) {
					return;
				}

				// 表示
				dmData.Connected = true;
				dmData.Authenticated = this.Authenticated;
				dmData.FirmwareVersion = this.CaracalIF.FwVersion.ToString(4);

				using (CaracalPropertyPopup form = new CaracalPropertyPopup(dmData)) {
					// The menu is re-enabled before the dialog opens so it stays usable while the
					// dialog is shown.
					DummyForm.Instance.contextMenuStrip.Enabled = true;

					if (form.ShowDialog() == DialogResult.OK) {
						DeviceManager.Instance.DeviceListChanged = true;
					}
				}

			} catch (Exception ex) {
				CaracalLogger.GetLogger(caracalIF.LoggerName).Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);

			} finally {
				DummyForm.Instance.contextMenuStrip.Enabled = true;
			}
		}

		#endregion

		#region タスクトレイの右クリックメニュー

		internal void caracalNotifyIconContextMenuStrip_Opening(object sender, EventArgs e) {
			try {
				// The sender must be a menu item whose first three drop-down items are access
				// password, get data and property, in that order.
				ToolStripMenuItem d = sender as ToolStripMenuItem;
				ToolStripMenuItem d_accessPass = d.DropDownItems[0] as ToolStripMenuItem;
				ToolStripMenuItem d_getData = d.DropDownItems[1] as ToolStripMenuItem;
				ToolStripMenuItem d_property = d.DropDownItems[2] as ToolStripMenuItem;

				// Property is always visible. Access password is shown only in Denied, and get
				// data in HasData or whenever HasTransferImage is set.
				switch (caracalStatus) {
					case CaracalStatus.Normal:
						d_accessPass.Visible = false;
						d_getData.Visible = false;
						d_property.Visible = true;
						break;

					case CaracalStatus.HasData:
						d_accessPass.Visible = false;
						d_getData.Visible = true;
						d_property.Visible = true;
						break;

					case CaracalStatus.Denied:
						d_accessPass.Visible = true;
						d_getData.Visible = false;
						d_property.Visible = true;
						break;

					default:
						d_accessPass.Visible = false;
						d_getData.Visible = false;
						d_property.Visible = true;
						break;
				}

				if (this.HasTransferImage) {
					d_getData.Visible = true;
				}

			} catch (Exception ex) {
				CaracalLogger.GetLogger(caracalIF.LoggerName).Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}

		/// <summary>
		/// カラカル要求スレッドに要求を上げる
		/// </summary>
		/// <param name="requestCode"></param>
		public void AddCaracalRequest(CaracalRequestCode requestCode) {
			// Duplicates are dropped, so queueing GetNameCardImage twice keeps one entry. A code
			// equal to the one being processed is dropped too.
			lock (RequestQueue) {
				// 重複する場合には、無視する
				if (RequestQueue.Contains(requestCode)) {
					return;
				}

				// 要求中なら無視
				if (requestCode == this.processingCode) {
					return;
				}

				// 要求キューにキューイング
				RequestQueue.Add(requestCode);
			}
		}

		#endregion

	}

}
