namespace LansaNo.Briterel.Common.Model.Settings
{
    /// <summary>
    /// アプリケーション設定（実行ファイルの構成ファイルで変更できる固定値）
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// アプリケーション名
        /// </summary>
        public static string ApplicationName
        {
            get { return Properties.Settings.Default.ApplicationName; }
        }

        /// <summary>
        /// アプリケーションの実行ファイル名
        /// </summary>
        public static string ApplicationExeFileName
        {
            get { return Properties.Settings.Default.ApplicationExeFileName; }
        }

        /// <summary>
        /// 常駐プログラムの二重起動防止Mutex名
        /// </summary>
        public static string DaemonMutexName
        {
            get { return Properties.Settings.Default.DaemonMutexName; }
        }

        /// <summary>
        /// 製品型番：DA-1
        /// </summary>
        public static string PartNumberBriterel
        {
            get { return Properties.Settings.Default.PartNumberBriterel; }
        }

        /// <summary>
        /// 製品型番：キャッツアイ2
        /// </summary>
        public static string PartNumberCatseye2
        {
            get { return Properties.Settings.Default.PartNumberCatseye2; }
        }

        /// <summary>
        /// 製品型番：キャッツアイ3
        /// </summary>
        public static string PartNumberCatseye3
        {
            get { return Properties.Settings.Default.PartNumberCatseye3; }
        }

        /// <summary>
        /// 製品型番：カラカル
        /// </summary>
        public static string PartNumberCaracal
        {
            get { return Properties.Settings.Default.PartNumberCaracal; }
        }

        /// <summary>
        /// 製品型番：コヨーテ
        /// </summary>
        public static string PartNumberCoyote
        {
            get { return Properties.Settings.Default.PartNumberCoyote; }
        }

        /// <summary>
        /// 製品名：DA-1
        /// </summary>
        public static string ProductNameBriterel
        {
            get { return Properties.Settings.Default.ProductNameBriterel; }
        }

        /// <summary>
        /// 製品名：キャッツアイ2
        /// </summary>
        public static string ProductNameCatseye2
        {
            get { return Properties.Settings.Default.ProductNameCatseye2; }
        }

        /// <summary>
        /// 製品名：キャッツアイ3
        /// </summary>
        public static string ProductNameCatseye3
        {
            get { return Properties.Settings.Default.ProductNameCatseye3; }
        }

        /// <summary>
        /// 製品名：カラカル
        /// </summary>
        public static string ProductNameCaracal
        {
            get { return Properties.Settings.Default.ProductNameCaracal; }
        }

        /// <summary>
        /// 製品名：コヨーテ
        /// </summary>
        public static string ProductNameCoyote
        {
            get { return Properties.Settings.Default.ProductNameCoyote; }
        }

        /// <summary>
        /// USBベンダーID：キャッツアイ2
        /// </summary>
        public static string VendorIdCatseye2
        {
            get { return Properties.Settings.Default.VendorIdCatseye2; }
        }

        /// <summary>
        /// USBプロダクトID：キャッツアイ2
        /// </summary>
        public static string ProductIdCatseye2
        {
            get { return Properties.Settings.Default.ProductIdCatseye2; }
        }

        /// <summary>
        /// USBベンダーID：キャッツアイ3
        /// </summary>
        public static string VendorIdCatseye3
        {
            get { return Properties.Settings.Default.VendorIdCatseye3; }
        }

        /// <summary>
        /// USBプロダクトID：キャッツアイ3
        /// </summary>
        public static string ProductIdCatseye3
        {
            get { return Properties.Settings.Default.ProductIdCatseye3; }
        }

        /// <summary>
        /// USBベンダーID：コヨーテ
        /// </summary>
        public static string VendorIdCoyote
        {
            get { return Properties.Settings.Default.VendorIdCoyote; }
        }

        /// <summary>
        /// USBプロダクトID：コヨーテ
        /// </summary>
        public static string ProductIdCoyote
        {
            get { return Properties.Settings.Default.ProductIdCoyote; }
        }

        /// <summary>
        /// バージョンチェックのURL
        /// </summary>
        public static string VersionCheckUrl
        {
            get { return Properties.Settings.Default.VersionCheckUrl; }
        }

        /// <summary>
        /// バージョンチェックのタイムアウト（ミリ秒）
        /// </summary>
        public static int VersionCheckRequestTimeoutMsec
        {
            get { return Properties.Settings.Default.VersionCheckRequestTimeoutMsec; }
        }

        /// <summary>
        /// バージョンチェック成功時の結果コード
        /// </summary>
        public static string VersionCheckResultSuccess
        {
            get { return Properties.Settings.Default.VersionCheckResultSuccess; }
        }

        /// <summary>
        /// カラカル検索用のUDPポート番号
        /// </summary>
        public static int CaracalUdpPortNumber
        {
            get { return Properties.Settings.Default.CaracalUdpPortNumber; }
        }

        /// <summary>
        /// カラカル検索（UDP）の送り先（空の場合は PC のネットワークのブロードキャストアドレス）
        /// </summary>
        public static string CaracalSearchAddress
        {
            get { return Properties.Settings.Default.CaracalSearchAddress; }
        }

        /// <summary>
        /// カラカル検索の間隔（秒）
        /// </summary>
        public static int CaracalSearchRequestIntervalSecond
        {
            get { return Properties.Settings.Default.CaracalSearchRequestIntervalSecond; }
        }

        /// <summary>
        /// カラカル要求のタイムアウト（秒）
        /// </summary>
        public static int CaracalRequestTimeoutSecond
        {
            get { return Properties.Settings.Default.CaracalRequestTimeoutSecond; }
        }

        /// <summary>
        /// カラカル要求のリトライ回数
        /// </summary>
        public static int CaracalRequestRetryCount
        {
            get { return Properties.Settings.Default.CaracalRequestRetryCount; }
        }

        /// <summary>
        /// カラカルのファームウェア要求のタイムアウト（秒）
        /// </summary>
        public static int CaracalFirmwareRequestTimeoutSecond
        {
            get { return Properties.Settings.Default.CaracalFirmwareRequestTimeoutSecond; }
        }

        /// <summary>
        /// カラカルのファームウェア要求のリトライ回数
        /// </summary>
        public static int CaracalFirmwareRequestRetryCount
        {
            get { return Properties.Settings.Default.CaracalFirmwareRequestRetryCount; }
        }

        /// <summary>
        /// カラカル(USB)の状態確認の間隔（秒）
        /// </summary>
        public static int CaracalControllerUsbIntervalSecond
        {
            get { return Properties.Settings.Default.CaracalControllerUsbIntervalSecond; }
        }

        /// <summary>
        /// カラカル(LAN)の状態確認の間隔（秒）
        /// </summary>
        public static int CaracalControllerTcpIntervalSecond
        {
            get { return Properties.Settings.Default.CaracalControllerTcpIntervalSecond; }
        }
    }
}
