using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;

namespace LansaNo.Briterel.Common.Model.Remoting
{
    /// <summary>
    /// IPCサーバクラス
    /// </summary>
    public abstract class BriterelIpcServer : MarshalByRefObject
    {
        private string serverName = null;
        /// <summary>
        /// This is null before Initialize and after Terminate. Terminate uses the null check to
        /// know whether a channel is registered.
        /// </summary>
        private IpcServerChannel isc = null;

        /// <summary>
        /// 自動保存設定を取得する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>自動保存設定データ。指定したシリアルナンバーがデータベースに存在しない場合は null</returns>
        public abstract CaracalAutoSaveSettingsData GetCaracalAutoSaveSettings(string serialNumber);

        /// <summary>
        /// 自動保存設定を設定する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="data">自動保存設定データ</param>
        public abstract void SetCaracalAutoSaveSettings(string serialNumber, CaracalAutoSaveSettingsData data);

        /// <summary>
        /// デバイスのリストを取得する（UDPブロードキャストによる検索を行う）
        /// </summary>
        /// <returns></returns>
        public abstract List<DeviceManagementData> ListDevices();

        /// <summary>
        /// デバイスリストの再ロード
        /// </summary>
        public abstract void ReloadDeviceList();

        /// <summary>
        /// デバイスリストが変更されたかどうか
        /// </summary>
        /// <returns>true: 変更済み / false: 未変更</returns>
        public abstract bool DeviceListChanged();

        /// <summary>
        /// アクセスパスの認証
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="accessPass">アクセスパス</param>
        /// <returns>認証結果</returns>
        public abstract CC04AuthAccessPassResponseTelegram AuthAccessPass(string serialNumber, string accessPass);

        /// <summary>
        /// アクセスパスの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="newAccessPass">アクセスパス</param>
        /// <returns>変更結果</returns>
        public abstract CC06ChangeAccessPassResponseTelegram ChangeAccessPass(string serialNumber, string newAccessPass);

        /// <summary>
        /// 空白ページ自動スキップ機能設定
        /// </summary>
        public abstract bool BlankImageJudgeEnabled { get; set; }

        /// <summary>
        /// 歪み自動補正機能設定
        /// </summary>
        public abstract bool SlopeImageAdjustEnabled { get; set; }

        /// <summary>
        /// システムタイムの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="newDateTime">変更後のシステム時間</param>
        /// <returns>変更結果</returns>
        public abstract CC08ChangeSystemTimeResponseTelegram ChangeSystemTime(string serialNumber, DateTime newDateTime);

        /// <summary>
        /// デバイスの設定情報の取得
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの設定情報</returns>
        public abstract CC10ChangeDeviceSettingsResponseTelegram GetDeviceSettings(string serialNumber);

        /// <summary>
        /// デバイス名の設定
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>変更結果</returns>
        public abstract CC10ChangeDeviceSettingsResponseTelegram ChangeDeviceName(string serialNumber, string deviceName);

        /// <summary>
        /// データ保存時メモリ容量の変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="dataSaveCount">データ保存時メモリ容量</param>
        /// <returns>変更結果</returns>
        public abstract CC10ChangeDeviceSettingsResponseTelegram ChangeDataSaveCount(string serialNumber, int dataSaveCount);

        /// <summary>
        /// フィード送りカウンタの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="feedCounter">フィード送りカウンタ</param>
        /// <returns>変更結果</returns>
        public abstract CC10ChangeDeviceSettingsResponseTelegram ChangeFeedCounter(string serialNumber, int feedCounter);

        /// <summary>
        /// ネットワーク設定情報の取得
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ネットワーク設定情報</returns>
        public abstract CC12ChangeNetworkSettingsResponseTelegram GetNetworkSettings(string serialNumber);

        /// <summary>
        /// ネットワーク設定の有効化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="tcpPortNumber">TCPポート番号</param>
        /// <param name="address">アドレス</param>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <param name="defaultGateway">デフォルトゲートウェイ</param>
        /// <returns>設定結果</returns>
        public abstract CC12ChangeNetworkSettingsResponseTelegram EnableNetworkSettings(string serialNumber,
            int tcpPortNumber, string address, string subnetMask, string defaultGateway);

        /// <summary>
        /// ネットワーク設定の無効化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>設定結果</returns>
        public abstract CC12ChangeNetworkSettingsResponseTelegram DisableNetworkSettings(string serialNumber);

        /// <summary>
        /// ステータス取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ステータス（API呼び出し成功時）、null（API呼び出し失敗時）</returns>
        public abstract CC14GetStatusResponseTelegram GetStatus(string serialNumber);

        /// <summary>
        /// エラーログ取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ステータス（API呼び出し成功時）、null（API呼び出し失敗時）</returns>
        public abstract CC16GetErrorLogResponseTelegram GetErrorLog(string serialNumber);

        /// <summary>
        /// 名刺画像取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="getMethod">取得方法。0ならREADコマンドリクエスト、1ならGET_SCAN_IMAGE_READY/GETコマンドリクエスト、2なら最終画像を取得</param>
        public abstract void GetNameCardImage(string serialNumber, int getMethod);

        /// <summary>
        /// デバイスの初期化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの初期化コマンドの結果</returns>
        public abstract CC25InitializeDeviceResponseTelegram InitializeDevice(string serialNumber);

        /// <summary>
        /// デバイスの初期化（強制）
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの初期化結果</returns>
        public abstract CC25InitializeDeviceResponseTelegram ForceInitialize(string serialNumber);

        /// <summary>
        /// ファームウェア更新開始コマンド送信
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ファームウェア更新開始コマンドの結果</returns>
        public abstract CC27StartFirmwareUpdateResponseTelegram StartFirmwareUpdate(string serialNumber);

        /// <summary>
        /// ファームウェアファイル送信
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファームウェアファイル送信コマンドの結果</returns>
        public abstract CC29SendFirmwareFileResponseTelegram SendFirmwareFile(string serialNumber, string fileName);

        /// <summary>
        /// LansaNo.Briterel.Daemon lite の終了
        /// </summary>
        public abstract void TerminateDaemonProgram();

        /// <summary>
        /// UDPブロードキャストによる検索を開始する（結果を直接返却しない）
        /// </summary>
        public abstract void BroadcastSearchRequest();
        
        /// <summary>
        /// UDPブロードキャストの結果（クライアントプロセスにブロードキャスト時間分遅延させて返却する）
        /// </summary>
        /// <returns>検索結果一覧</returns>
        public abstract List<DeviceManagementData> GetUdpBroadcastResult();
        
        /// <summary>
        /// TCPデバイスに手動接続を行います。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="portNumber">ポート番号</param>
        /// <param name="keepConnection">true: つながれたままにする / false: 通信後に切断する</param>
        /// <returns>応答電文</returns>
        public abstract CC02ConnectResponseTelegram ConnectDeviceManually(string ipAddress, int portNumber, bool keepConnection);
        
        /// <summary>
        /// デバイスから切断を要求する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        public abstract void DeviceDisconnectRequest(string serialNumber);

        /// <summary>
        /// サーバー開始
        /// </summary>
        public BriterelIpcServer(string serverName)
        {
            // This must be set before Initialize, which uses it in the port name. A null name
            // yields a port name ending in ".", because string concatenation treats null as empty.
            this.serverName = serverName;
        }

        /// <summary>
        /// サーバーの初期化
        /// </summary>
        public void Initialize()
        {
            //ポート名をユーザー名(ドメインを除去)と内製されたサーバーの識別名を結合したものにして
            //ユーザーごとに区別できるようにする
            string portName = System.Environment.UserName + "." + serverName;

            //リモートクラスの非公開にしているメソッドにアクセスできるようにする
            IDictionary channelProp = new Dictionary<System.String, System.String>();
            // With a user name of "user1" and a serverName of "Daemon", the pipe is named
            // "user1.Daemon". Clients must build the same name to reach this server.
            channelProp.Add("portName", portName);
            channelProp.Add("authorizedGroup", WindowsIdentity.GetCurrent().Name);

            //IpcServerChannelを作成
            isc = new IpcServerChannel(channelProp, null);
            //チャンネルを登録する（Mono の IPC チャンネル（UNIX ソケット）はセキュリティ保護を持たないため、Mono の上では求めない）
            ChannelServices.RegisterChannel(isc, Type.GetType("Mono.Runtime") == null);

            //リモートオブジェクトとして登録
            RemotingServices.Marshal(this, "service", typeof(BriterelIpcServer));
        }

        /// <summary>
        /// サーバーの終了
        /// </summary>
        public void Terminate()
        {
            // Calling Terminate before Initialize, or more than once, does nothing.
            if (isc != null)
            {
                // ChannelServices.UnregisterChannel throws if the channel is not registered, so it
                // must only be reached for a channel that Initialize registered.
                ChannelServices.UnregisterChannel(isc);
                // Clearing the field makes a second Terminate call do nothing instead of
                // unregistering the same channel again.
                isc = null;
            }
        }

        /// <summary>
        /// 接続切断
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives the remoting lease an infinite lifetime. Without it the default
            // lease would expire and disconnect the marshaled server while clients still hold
            // proxies to it.
            return null;
        }
    }
}
