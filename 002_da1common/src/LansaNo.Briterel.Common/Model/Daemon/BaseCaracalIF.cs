/*
 * Wraps a request-and-response exchange of binary telegrams with a Caracal reader/writer, leaving
 * the transport to derived classes through Connected, Connect, Disconnect, Send and Receive. Each
 * public request method locks the instance, throws if not connected, fills a specific request
 * telegram, and hands it to SendRequest along with the expected response number and the timeout
 * and retry settings from AppSettings. SendRequest resends the telegram on each attempt and polls
 * Receive until a telegram with identifier "CC" and the expected number arrives. It closes the
 * link on timeout or exception, except when the expected number is "31". A null result means the
 * exchange gave up.
 */
using System;
using System.IO;
using System.Diagnostics;

using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Model.Daemon
{
    /// <summary>
    /// Derived classes supply the transport and fill the protected fields. serialNumber starts as
    /// an empty string, so SerialNumber is never null until a subclass assigns one. The base class
    /// only exposes ipAddress and tcpPort and never writes them. The only place forceInitialize is
    /// written is ForceInitialize.
    /// </summary>
    public abstract class BaseCaracalIF
    {
        /// <summary>
        /// テレグラムシリアルナンバー。
        /// </summary>
        protected string		serialNumber	= string.Empty;
        /// <summary>
        /// 強制接続。
        /// </summary>
        protected bool			forceInitialize;
        /// <summary>
        /// IPアドレス。
        /// </summary>
        protected string		ipAddress;
        /// <summary>
        /// TCPポート番号。
        /// </summary>
        protected int			tcpPort;

        /// <summary>
        /// ログ出力名。
        /// </summary>
        public abstract string LoggerName { get; }

        /// <summary>
        /// USB接続のCaracalかどうか。
        /// </summary>
        public abstract bool IsUsb { get; }

        /// <summary>
        /// 接続フラグ参照。
        /// </summary>
        public abstract bool Connected { get; }
        
        /// <summary>
        /// シリアルナンバー参照。
        /// </summary>
        public string SerialNumber	{ get { return this.serialNumber;	} }
        /// <summary>
        /// IPアドレス参照。
        /// </summary>
        public string IpAddress { get { return this.ipAddress; } }
        /// <summary>
        /// TCPポート番号。
        /// </summary>
        public int TcpPort { get { return this.tcpPort; } }
        /// <summary>
        /// デバイス名。
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// リーダーライターのバージョン。
        /// </summary>
        public Version FwVersion { get; set; }
        /// <summary>
        /// 名刺画像の表面の位置と回転角。
        /// </summary>
		public int FrontImagePosition { get; set; }
        /// <summary>
        /// 名刺画像の裏面の位置と回転角。
        /// </summary>
		public int BackImagePosition { get; set; }

        /// <summary>
        /// 接続する。
        /// </summary>
        /// <returns>接続に成功した場合、完了応答テレグラムを返す。</returns>
		public abstract CC02ConnectResponseTelegram Connect();
        /// <summary>
        /// 接続を解除する。
        /// </summary>
		public abstract void Disconnect();

        /// <summary>
        /// アクセスパスによる認証要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="accessPass">アクセスパス</param>
        /// <returns>アクセスパスによる認証要求応答テレグラム</returns>
        public virtual CC04AuthAccessPassResponseTelegram AuthAccessPass(string accessPass)
        {
            // The lock is held across building, sending and waiting. Two threads therefore cannot
            // interleave telegrams on one instance and take each other's responses. Monitor locks
            // are reentrant, so ForceInitialize can call InitializeDevice while already holding
            // this lock.
            lock (this)
            {
                // Being connected is a precondition and breaking it throws. A timeout, by
                // contrast, returns null. A caller must therefore handle both the exception (not
                // connected before the call) and null (no matching response, or the link dropped
                // mid-request).
                if (!this.Connected)
                {
                    // Debug.WriteLine is only emitted in builds with DEBUG defined. The exception
                    // on the next line is thrown in every build.
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // アクセス認証要求テレグラム作成
                CC03AuthAccessPassRequestTelegram requestTelegram = new CC03AuthAccessPassRequestTelegram();
                // The access pass is copied unchecked, so null or empty values go straight into
                // the telegram's AccessPath property.
                requestTelegram.AccessPath = accessPass;

                // アクセス認証要求応答テレグラム受信
                CC04AuthAccessPassResponseTelegram responseTelegram =
                    (CC04AuthAccessPassResponseTelegram)this.SendRequest(requestTelegram, "04",
                                                                         AppSettings.CaracalRequestTimeoutSecond,
                                                                         AppSettings.CaracalRequestRetryCount);
                // Null comes back from SendRequest when every attempt timed out or the link
                // dropped. In the timeout case SendRequest has already called Disconnect, because
                // "04" is not "31".
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("アクセスパス認証要求タイムアウト。");
                    return null;
                }
                else if (responseTelegram.AuthResult == 102)
                {
                    // When AuthResult is 102, the link is closed but the response is still
                    // returned. The caller can read AuthResult from a telegram that arrived just
                    // before the disconnect.
                    this.Disconnect();
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// アクセスパス変更要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="newAccessPass">新アクセスパス</param>
        /// <returns>アクセスパス変更応答テレグラム</returns>
        public virtual CC06ChangeAccessPassResponseTelegram ChangeAccessPass(string newAccessPass)
        {
            // Same shape as AuthAccessPass: lock, connection check, one request telegram, then a
            // wait for response "06". This method has no post-processing of the result.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // アクセスパス変更要求テレグラム作成
                CC05ChangeAccessPassRequestTelegram requestTelegram = new CC05ChangeAccessPassRequestTelegram();
                // The new access pass is passed through unchecked; validation, if any, happens on
                // the device side of the exchange.
                requestTelegram.NewAccessPath = newAccessPass;

                // アクセスパス変更応答テレグラム受信
                CC06ChangeAccessPassResponseTelegram responseTelegram =
                    (CC06ChangeAccessPassResponseTelegram)this.SendRequest(requestTelegram, "06",
                                                                           AppSettings.CaracalRequestTimeoutSecond,
                                                                           AppSettings.CaracalRequestRetryCount);
                // Null does not say whether the device ignored the request or the link dropped.
                // Either way the caller cannot tell whether the access pass was changed.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("アクセスパス変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// 時刻設定変更要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="newDateTime">新時刻設定</param>
        /// <returns>時刻設定変更応答テレグラム</returns>
        public virtual CC08ChangeSystemTimeResponseTelegram ChangeSystemTime(DateTime newDateTime)
        {
            // The lock keeps the time-setting exchange from interleaving with other requests on
            // this instance.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 時刻設定変更要求テレグラム作成
                CC07ChangeSystemTimeRequestTelegram requestTelegram = new CC07ChangeSystemTimeRequestTelegram();
                // Only year through second are copied field by field, so milliseconds and
                // DateTime.Kind are dropped. For example, a value at 10:15:30.900 is sent as
                // 10:15:30, and no time-zone conversion happens here.
                requestTelegram.Year  = newDateTime.Year;
                requestTelegram.Month = newDateTime.Month;
                requestTelegram.Day   = newDateTime.Day;
                requestTelegram.Hour  = newDateTime.Hour;
                requestTelegram.Minute= newDateTime.Minute;
                requestTelegram.Second= newDateTime.Second;

                // 時刻設定変更応答テレグラム受信
                CC08ChangeSystemTimeResponseTelegram responseTelegram =
                    (CC08ChangeSystemTimeResponseTelegram)this.SendRequest(requestTelegram, "08",
                                                                           AppSettings.CaracalRequestTimeoutSecond,
                                                                           AppSettings.CaracalRequestRetryCount);
                // A timeout here leaves the device clock in an unknown state; the method only logs
                // and returns null.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("時刻設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// 本体設定照会取得要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>本体設定照会取得応答テレグラム</returns>
        public virtual CC10ChangeDeviceSettingsResponseTelegram GetDeviceSettings()
        {
            // Settings are queried with the same change telegram and response number "10" that the
            // Change* methods below use.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 本体設定変更要求テレグラム作成
                CC09ChangeDeviceSettingsRequestTelegram requestTelegram = new CC09ChangeDeviceSettingsRequestTelegram();
                // Item 0 turns the change telegram into a query. No other field is set, so the
                // remaining fields keep whatever the telegram's constructor gives them.
                requestTelegram.Item = 0;

                // リーダーライター本体設定変更応答テレグラム受信
                CC10ChangeDeviceSettingsResponseTelegram responseTelegram =
                    (CC10ChangeDeviceSettingsResponseTelegram)this.SendRequest(requestTelegram, "10",
                                                                               AppSettings.CaracalRequestTimeoutSecond,
                                                                               AppSettings.CaracalRequestRetryCount);
                // The same log text is used for the query and for every settings change, so the
                // log alone does not show which of these methods timed out.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("本体設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}

        /// <summary>
        /// デバイス名変更を要求するテレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="deviceName">新デバイス名</param>
        /// <returns>本体設定変更応答テレグラム</returns>
        public virtual CC10ChangeDeviceSettingsResponseTelegram ChangeDeviceName(string deviceName)
        {
            // ChangeDeviceName, ChangeDataSaveCount and ChangeFeedCounter differ only in the Item
            // value and the one field they fill.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 本体設定変更要求テレグラム作成
                CC09ChangeDeviceSettingsRequestTelegram requestTelegram = new CC09ChangeDeviceSettingsRequestTelegram();
                // Item 1 selects the device name. The DeviceName property of this object is not
                // updated here, even on success.
                requestTelegram.Item = 1;
                // The name is passed through with no length or null check.
                requestTelegram.DeviceName  = deviceName;

                // リーダーライター本体設定変更応答テレグラム受信
                CC10ChangeDeviceSettingsResponseTelegram responseTelegram =
                    (CC10ChangeDeviceSettingsResponseTelegram)this.SendRequest(requestTelegram, "10",
                                                                               AppSettings.CaracalRequestTimeoutSecond,
                                                                               AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("本体設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
        }
        
        /// <summary>
        /// データ記録件数ビット数変更を要求するテレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="dataSaveCount">新データ記録件数ビット数(8～12)</param>
        /// <returns>本体設定変更応答テレグラム</returns>
        public virtual CC10ChangeDeviceSettingsResponseTelegram ChangeDataSaveCount(int dataSaveCount)
        {
            // The lock and connection check are the same as in the other settings methods.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 本体設定変更要求テレグラム作成
                CC09ChangeDeviceSettingsRequestTelegram requestTelegram = new CC09ChangeDeviceSettingsRequestTelegram();
                // Item 2 selects the data record count setting.
                requestTelegram.Item = 2;
                // The doc comment's 8 to 12 range is not enforced here, so a value such as 20 is
                // sent unchanged.
                requestTelegram.DataCount  = dataSaveCount;

                // リーダーライター本体設定変更応答テレグラム受信
                CC10ChangeDeviceSettingsResponseTelegram responseTelegram =
                    (CC10ChangeDeviceSettingsResponseTelegram)this.SendRequest(requestTelegram, "10",
                                                                               AppSettings.CaracalRequestTimeoutSecond,
                                                                               AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("本体設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
        }

        /// <summary>
        /// 給紙カウンタ変更要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="feedCounter">新給紙カウンタ</param>
        /// <returns>本体設定変更応答テレグラム</returns>
        public virtual CC10ChangeDeviceSettingsResponseTelegram ChangeFeedCounter(int feedCounter)
        {
            // Same pattern as the other settings changes, with Item 3.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 本体設定変更要求テレグラム作成
                CC09ChangeDeviceSettingsRequestTelegram requestTelegram = new CC09ChangeDeviceSettingsRequestTelegram();
                // Item 3 selects the feed counter.
                requestTelegram.Item = 3;
                // The counter is passed unchanged. Negative or very large values are not rejected
                // before sending.
                requestTelegram.FeedCounter = feedCounter;

                // リーダーライター本体設定変更応答テレグラム受信
                CC10ChangeDeviceSettingsResponseTelegram responseTelegram =
                    (CC10ChangeDeviceSettingsResponseTelegram)this.SendRequest(requestTelegram, "10",
                                                                               AppSettings.CaracalRequestTimeoutSecond,
                                                                               AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("本体設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
        }

        /// <summary>
        /// ネットワーク設定照会要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>ネットワーク設定照会応答テレグラム</returns>
        public virtual CC12ChangeNetworkSettingsResponseTelegram GetNetworkSettings()
        {
            // The network query reuses the change telegram and expects response "12".
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // ネットワーク設定変更要求テレグラム作成
                CC11ChangeNetworkSettingsRequestTelegram requestTelegram = new CC11ChangeNetworkSettingsRequestTelegram();
                requestTelegram.Item = 0;
                requestTelegram.Enabled = 0;
                requestTelegram.TcpPortNumber = 0;
                requestTelegram.Ipv4 = "0.0.0.0";
                requestTelegram.SubnetMask = "0.0.0.0";
                requestTelegram.Gateway = "0.0.0.0";

                // ネットワーク設定変更応答テレグラム受信
                CC12ChangeNetworkSettingsResponseTelegram responseTelegram =
                    (CC12ChangeNetworkSettingsResponseTelegram)this.SendRequest(requestTelegram, "12",
                                                                                AppSettings.CaracalRequestTimeoutSecond,
                                                                                AppSettings.CaracalRequestRetryCount);
                // The same log text covers the query, enable and disable paths.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ネットワーク設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// ネットワーク有効化要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="tcpPortNumber">TCPポート番号(0は変更しない)</param>
        /// <param name="address">IPアドレス</param>
        /// <param name="subnetMask">サブネットマスク(空文字設定不可)</param>
        /// <param name="defaultGateway">デフォルトゲートウェイ(空文字設定不可)</param>
        /// <returns>ネットワーク設定変更応答テレグラム</returns>
        public virtual CC12ChangeNetworkSettingsResponseTelegram EnableNetworkSettings(int tcpPortNumber, string address, string subnetMask, string defaultGateway)
        {
            // Only the caller's arguments go into this telegram; the ipAddress and tcpPort fields
            // of this object stay unchanged.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // ネットワーク設定変更要求テレグラム作成
                CC11ChangeNetworkSettingsRequestTelegram requestTelegram = new CC11ChangeNetworkSettingsRequestTelegram();
                // Item 27 is paired with every field filled, in contrast to the query (Item 0) and
                // the immediate disable (Item 1).
                requestTelegram.Item 	  = 27;			// 全項目
                requestTelegram.Enabled   = address != "0.0.0.0" ? 1 : 3;		// アドレスが有効であるとき有効化、無効であるとき「無効化し次回電源ON時に無効」
                // The port is passed through as given; this object's tcpPort field is not changed.
                requestTelegram.TcpPortNumber = tcpPortNumber;
                requestTelegram.Ipv4          = address;
                requestTelegram.SubnetMask    = subnetMask;
                // The subnet mask and gateway are copied unchecked, so empty strings reach the
                // telegram as they are.
                requestTelegram.Gateway       = defaultGateway;

                // ネットワーク設定変更応答テレグラム受信
                CC12ChangeNetworkSettingsResponseTelegram responseTelegram =
                    (CC12ChangeNetworkSettingsResponseTelegram)this.SendRequest(requestTelegram, "12",
                                                                                AppSettings.CaracalRequestTimeoutSecond,
                                                                                AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ネットワーク設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}

        /// <summary>
        /// ネットワーク無効化(即時)要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>ネットワーク設定変更応答テレグラム</returns>
        public virtual CC12ChangeNetworkSettingsResponseTelegram DisableNetworkSettings()
        {
            // Same lock and connection check as EnableNetworkSettings.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // ネットワーク設定変更要求テレグラム作成
                CC11ChangeNetworkSettingsRequestTelegram requestTelegram = new CC11ChangeNetworkSettingsRequestTelegram();
                // Only Item and Enabled are set. The address, mask, gateway and port keep the
                // telegram's own defaults.
                requestTelegram.Item      = 1;
                // Enabled 0 with Item 1 is the immediate disable. EnableNetworkSettings uses 3 for
                // its disable-at-next-power-on case.
                requestTelegram.Enabled   = 0;

                // ネットワーク設定変更応答テレグラム受信
                CC12ChangeNetworkSettingsResponseTelegram responseTelegram =
                    (CC12ChangeNetworkSettingsResponseTelegram)this.SendRequest(requestTelegram, "12",
                                                                                AppSettings.CaracalRequestTimeoutSecond,
                                                                                AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ネットワーク設定変更要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
        }
			        
        /// <summary>
        /// リーダーライター状態要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>リーダーライター状態応答テレグラム</returns>
        public virtual CC14GetStatusResponseTelegram GetStatus()
        {
            // The status request carries no parameters; only the response "14" is awaited.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // リーダーライター状態要求テレグラム作成
                CC13GetStatusRequestTelegram requestTelegram = new CC13GetStatusRequestTelegram();

                // リーダーライター状態応答テレグラム受信
                CC14GetStatusResponseTelegram responseTelegram =
                    (CC14GetStatusResponseTelegram)this.SendRequest(requestTelegram, "14",
                                                                    AppSettings.CaracalRequestTimeoutSecond,
                                                                    AppSettings.CaracalRequestRetryCount);
                // On null, the status is unknown. Because "14" is not "31", a timeout has also
                // already closed the link.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ステータス取得要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// エラーログ取得要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>エラーログ取得応答テレグラム</returns>
        public virtual CC16GetErrorLogResponseTelegram GetErrorLog()
        {
            // The error-log request also has no parameters and waits for response "16".
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // エラーログ取得要求テレグラム作成
                CC15GetErrorLogRequestTelegram requestTelegram = new CC15GetErrorLogRequestTelegram();

                // エラーログ取得応答テレグラム受信
                CC16GetErrorLogResponseTelegram responseTelegram =
                    (CC16GetErrorLogResponseTelegram)this.SendRequest(requestTelegram, "16",
                                                                      AppSettings.CaracalRequestTimeoutSecond,
                                                                      AppSettings.CaracalRequestRetryCount);
                // Null means the error log could not be read and the link has been closed by
                // SendRequest on timeout.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("エラーログ取得要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// 名刺画像取得要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="getMethod">0:非推奨(常に0で良い)</param>
        /// <param name="index">名刺の番号</param>
        /// <returns>名刺画像取得要求応答テレグラム</returns>
        public virtual CC18GetNameCardImageResponseTelegram GetNameCardImage(int getMethod, int index)
        {
            // The image request follows the same lock, check, send and wait pattern, expecting
            // "18".
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 名刺画像取得要求テレグラム作成
                CC17GetNameCardImageRequestTelegram requestTelegram = new CC17GetNameCardImageRequestTelegram();
                // getMethod and index are copied with no range check. An out-of-range index
                // reaches the device and its answer decides the outcome.
                requestTelegram.GetMethod = getMethod;
                requestTelegram.Index     = index;

                // 名刺画像取得応答テレグラム受信
                CC18GetNameCardImageResponseTelegram responseTelegram =
                    (CC18GetNameCardImageResponseTelegram)this.SendRequest(requestTelegram, "18",
                                                                           AppSettings.CaracalRequestTimeoutSecond,
                                                                           AppSettings.CaracalRequestRetryCount);
                // Only the normal request timeout applies here, not the firmware timeout, however
                // large the image response is.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("名刺画像取得要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}

		/// <summary>
		/// 本体初期化要求テレグラムを送信し、応答を待って返す。
		/// </summary>
		/// <returns>本体初期化応答テレグラム</returns>
		public virtual CC25InitializeDeviceResponseTelegram InitializeDevice()
		{
            // InitializeDevice needs an open connection. ForceInitialize calls it right after its
            // own Connect while still holding this lock.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // 本体初期化要求テレグラム作成
                CC24InitializeDeviceRequestTelegram requestTelegram = new CC24InitializeDeviceRequestTelegram();

                // 本体初期化応答テレグラム受信
                CC25InitializeDeviceResponseTelegram responseTelegram =
                    (CC25InitializeDeviceResponseTelegram)this.SendRequest(requestTelegram, "25",
                                                                           AppSettings.CaracalRequestTimeoutSecond,
                                                                           AppSettings.CaracalRequestRetryCount);
                // Null means no matching "25" response arrived in time.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("本体初期化要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}

		/// <summary>
		/// [GC-5000以下の端末専用]本体から追加情報や認証情報を読み取って起動中状態を解除し、本体初期化要求テレグラムを送信し、応答を待って返す。
		/// </summary>
		public CC25InitializeDeviceResponseTelegram ForceInitialize()
		{
            // Unlike the other request methods, this one does not check Connected first and is not
            // virtual. It can start from a disconnected state.
            lock (this)
            {
                // GC-5000以下の端末専用
                this.forceInitialize = true;

                // The finally resets forceInitialize even when Disconnect throws. In that case the
                // exception propagates and no reconnect is attempted. The flag is true only while
                // that one Disconnect call runs.
                try
                {
                    // This Disconnect runs whether or not a connection is open, so the subclass's
                    // Disconnect must tolerate being called while already closed.
                    this.Disconnect();
                }
                finally
                {
                    this.forceInitialize = false;
                }

                // 接続
                CC02ConnectResponseTelegram connResponseTelegram = this.Connect();
                // A null from Connect is treated as failure, and Disconnect is called again to
                // leave the transport closed before returning null.
                if (connResponseTelegram == null)
                {
                    // The extra Disconnect releases anything Connect may have opened partway.
                    this.Disconnect();
                    return null;
                }

                // 本体初期化要求テレグラム送信
                CC25InitializeDeviceResponseTelegram responseTelegram = this.InitializeDevice();

                // If InitializeDevice times out, SendRequest has already disconnected, so this
                // Disconnect is a second call. If Connect returned a telegram but Connected is
                // false, InitializeDevice throws InvalidOperationException instead of returning
                // null.
                if (responseTelegram == null)
                {
                    this.Disconnect();
                    return null;
                }

                // On success the connection opened by Connect stays open for the caller.
                return responseTelegram;
            }
		}

        /// <summary>
        /// リーダー・ライターのファームウェアを更新する要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <returns>ファームウェア更新開始応答テレグラム</returns>
        public virtual CC27StartFirmwareUpdateResponseTelegram StartFirmwareUpdate()
        {
            // The firmware start request uses the normal timeout but the firmware retry count.
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // ファームウェア更新開始要求テレグラム作成
                CC26StartFirmwareUpdateRequestTelegram requestTelegram = new CC26StartFirmwareUpdateRequestTelegram();

                // ファームウェア更新開始応答テレグラム受信
                CC27StartFirmwareUpdateResponseTelegram responseTelegram =
                    (CC27StartFirmwareUpdateResponseTelegram)this.SendRequest(requestTelegram, "27",
                                                                              AppSettings.CaracalRequestTimeoutSecond,
                                                                              AppSettings.CaracalFirmwareRequestRetryCount);
                // Null leaves the device's firmware-update state unknown to the caller.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ファームウェア更新開始要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}
			        
        /// <summary>
        /// ファームウェアファイル送信要求テレグラムを送信し、応答を待って返す。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファームウェアファイル送信要求応答テレグラム</returns>
        public virtual CC29SendFirmwareFileResponseTelegram SendFirmwareFile(string fileName)
        {
            lock (this)
            {
                if (!this.Connected)
                {
                    System.Diagnostics.Debug.WriteLine("接続していない");
                    throw new InvalidOperationException("接続していない");
                }

                // ファームウェアファイル送信要求テレグラム作成
                CC28SendFirmwareFileRequestTelegram requestTelegram = new CC28SendFirmwareFileRequestTelegram();
                FileInfo fileInfo = new FileInfo(fileName);
                // The whole file is read into memory before anything is sent. If the file is
                // missing or unreadable, ReadAllBytes throws inside the lock, nothing has been
                // sent, and the connection is left as it was.
                requestTelegram.FileData = File.ReadAllBytes(fileName);

                // ファームウェアファイル送信要求応答テレグラム受信
                CC29SendFirmwareFileResponseTelegram responseTelegram =
                    (CC29SendFirmwareFileResponseTelegram)this.SendRequest(requestTelegram, "29",
                                                                           AppSettings.CaracalFirmwareRequestTimeoutSecond,
                                                                           AppSettings.CaracalFirmwareRequestRetryCount);
                // This request uses the firmware timeout and the firmware retry count. Each retry
                // resends the complete file data.
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("ファームウェアファイル送信要求タイムアウト。");
                    return null;
                }

                return responseTelegram;
            }
		}

        /// <summary>
        /// Caracalへ送信を要求する。
        /// </summary>
        /// <param name="requestTelegram">要求テレグラム</param>
        /// <param name="responseCommandNumber">応答コマンド番号</param>
        /// <param name="timeoutSecond">要求が返ってこない場合のタイムアウト時間(秒)</param>
        /// <param name="retryCount">要求が返ってこない場合の再試行回数</param>
        /// <returns>応答テレグラム(Nullの場合は失敗)</returns>
        public virtual BaseCaracalTelegram SendRequest(BaseCaracalTelegram requestTelegram, string responseCommandNumber,
                                                       int timeoutSecond, int retryCount)
        {
            // The try covers every attempt, so an exception from Send, Receive or FromBinary
            // closes the link (unless the number is "31") and is rethrown.
            try
            {
                // The loop bound is inclusive, so attempts equal retryCount + 1. For example, a
                // retryCount of 2 sends the same telegram up to 3 times, and 0 sends it once.
                for (int i = 0; i <= retryCount; i++)
                {
                    // This check runs before each attempt. If the link dropped, the method returns
                    // null without reaching the Disconnect at the end.
                    if (!this.Connected)
                    {
                        return null;
                    }

                    // The request is logged at Info on each attempt, so retries show up as
                    // repeated entries.
                    CaracalLogger.GetLogger(this.LoggerName).Info("送信電文：\r\n" + requestTelegram.ToString());
                    
                    // 要求送信
					this.Send(requestTelegram.ToBinary());
					
					// 応答受信(指定した時間までに応答が帰ってくれば成功、返ってこなければ再試行)
					DateTime timeout = DateTime.Now;
					// The variable named timeout actually holds the attempt's start time. The
					// window is timeoutSecond * 1000 ms, for example 5 seconds gives 5000 ms. The
					// window restarts on each retry, so the worst case is about (retryCount + 1) ×
					// timeoutSecond seconds.
					while ((DateTime.Now - timeout).TotalMilliseconds < timeoutSecond * 1000)
					{
					    // 受信
						byte[] buffer = this.Receive();
						// A null or empty buffer means nothing has arrived yet, and polling
						// continues.
						if (buffer != null && buffer.Length > 0)
						{
						    // 受信テレグラム組み立て
							BaseCaracalTelegram responseTelegram = BaseCaracalTelegram.FromBinary(buffer);
							
							// Every parsed telegram is logged before validation, including the
							// ones that are then discarded.
							CaracalLogger.GetLogger(this.LoggerName).Info("受信電文：\r\n" + responseTelegram.ToString());

							// コマンド識別子とコマンド番号をチェックして、正しければ返す
							if (responseTelegram.CommandId != "CC")
							{
							    // A telegram with the wrong identifier is logged and dropped.
							    // Waiting continues in the same window without resending.
							    CaracalLogger.GetLogger(this.LoggerName).Error("コマンド識別子不正(" + responseTelegram.CommandId + ")");
							}
							else if (responseTelegram.CommandNumber != responseCommandNumber)
							{
							    // A mismatched command number is likewise only logged. For
							    // example, a late "14" reply arriving while "10" is expected is
							    // skipped, and the wait goes on.
							    CaracalLogger.GetLogger(this.LoggerName).Error("コマンド番号不正(" + responseTelegram.CommandNumber + ")");
							}
							else
							{
                                // This is the only successful exit. The cast to the specific
                                // response type is left to the caller.
                                return responseTelegram;
							}
							
						}

                        // The 10 ms sleep also runs after a discarded telegram, which sets the
                        // polling granularity of the timeout check.
                        System.Threading.Thread.Sleep(10); // 10ミリ秒待機(CPU負荷軽減)
                        if (!this.Connected)
                        {
                            // A drop during the wait returns null at once, skipping the Disconnect
                            // after the loop.
                            return null;
                        }
					}
				}
			    
                // ここまでループを脱しているので、失敗
            }
            catch
            {
				// For any number other than "31", a failing exchange closes the link. A caller
				// passing "31" keeps the connection open.
				if (responseCommandNumber != "31")
                {
	                // 31以外のとき、回線切断
	                this.Disconnect();
                }
                // The bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            
            // Control reaches here only after every attempt used up its window without a matching
            // telegram.
            if (responseCommandNumber != "31")
            {
                // 31以外のとき、回線切断
                this.Disconnect();
            }
			
			// Null is the timeout result that the request methods log as a timeout.
			return null;
        }

        /// <summary>
        /// Caracalへ応答を送信する。
        /// </summary>
        /// <param name="responseTelegram">応答テレグラム</param>
        public virtual void SendResponse(BaseCaracalTelegram responseTelegram)
        {
            // SendResponse takes no lock and does not throw when disconnected. A response sent
            // while not connected is dropped without notice.
            if (!this.Connected)
            {
                return ;
            }
            
            // Outgoing responses are logged at Debug level, whereas SendRequest logs its requests
            // at Info.
            CaracalLogger.GetLogger(this.LoggerName).Debug("送信電文：\r\n" + responseTelegram.ToString());
            // The telegram is sent once. Nothing waits for or checks an answer.
            this.Send(responseTelegram.ToBinary());
        }

        /// <summary>
        /// Send receives the ToBinary output as a whole. Receive is polled by SendRequest every 10
        /// ms and must return null or an empty array when nothing is waiting, instead of blocking
        /// past the timeout window.
        /// </summary>
        protected abstract void Send(byte[] bin);
        /// <summary>
        /// データを受信する。
        /// </summary>
        /// <returns>受信データ、受信できなかった場合はNull</returns>
        protected abstract byte[] Receive();
    }
}
