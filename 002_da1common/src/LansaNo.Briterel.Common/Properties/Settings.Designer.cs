namespace LansaNo.Briterel.Common.Properties {
    
    /// <summary>
    /// 共通ライブラリの設定（ユーザー設定とアプリケーション設定）
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// ユーザー設定の移行が必要かどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }

        /// <summary>
        /// 起動回数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Counter {
            get {
                return ((int)(this["Counter"]));
            }
            set {
                this["Counter"] = value;
            }
        }

        /// <summary>
        /// DNX100のチュートリアルを表示するかどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowCaracalTutorial {
            get {
                return ((bool)(this["ShowCaracalTutorial"]));
            }
            set {
                this["ShowCaracalTutorial"] = value;
            }
        }

        /// <summary>
        /// DNH11を検出済みかどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DetectedDnh11 {
            get {
                return ((bool)(this["DetectedDnh11"]));
            }
            set {
                this["DetectedDnh11"] = value;
            }
        }

        /// <summary>
        /// サイドバーで選択していた位置
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SidebarSelectedIndex {
            get {
                return ((int)(this["SidebarSelectedIndex"]));
            }
            set {
                this["SidebarSelectedIndex"] = value;
            }
        }

        /// <summary>
        /// 重複確認項目
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>会社名</string>\r\n  <string>氏名</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection DuplicateConfirm {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DuplicateConfirm"]));
            }
            set {
                this["DuplicateConfirm"] = value;
            }
        }

        /// <summary>
        /// コヨーテの振り分け設定
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CoyoteImportMethods {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CoyoteImportMethods"]));
            }
            set {
                this["CoyoteImportMethods"] = value;
            }
        }

        /// <summary>
        /// リストビューで非表示にする項目
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection InvisibleColumnNames {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["InvisibleColumnNames"]));
            }
            set {
                this["InvisibleColumnNames"] = value;
            }
        }

        /// <summary>
        /// 以後表示しないメッセージの応答
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection DialogFixedActions {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DialogFixedActions"]));
            }
            set {
                this["DialogFixedActions"] = value;
            }
        }

        /// <summary>
        /// メイン画面：リスト表示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MainForm_ListViewCheckBox_Checked {
            get {
                return ((bool)(this["MainForm_ListViewCheckBox_Checked"]));
            }
            set {
                this["MainForm_ListViewCheckBox_Checked"] = value;
            }
        }

        /// <summary>
        /// メイン画面：サイドバーの幅
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("220")]
        public int MainForm_BaseSplitContainer_SplitterDistance {
            get {
                return ((int)(this["MainForm_BaseSplitContainer_SplitterDistance"]));
            }
            set {
                this["MainForm_BaseSplitContainer_SplitterDistance"] = value;
            }
        }

        /// <summary>
        /// メイン画面：一覧の幅
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int MainForm_ContentSplitContainer_SplitterDistance {
            get {
                return ((int)(this["MainForm_ContentSplitContainer_SplitterDistance"]));
            }
            set {
                this["MainForm_ContentSplitContainer_SplitterDistance"] = value;
            }
        }

        /// <summary>
        /// メイン画面：カテゴリの幅
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160")]
        public int MainForm_CategorySplitContainer_SplitterDistance {
            get {
                return ((int)(this["MainForm_CategorySplitContainer_SplitterDistance"]));
            }
            set {
                this["MainForm_CategorySplitContainer_SplitterDistance"] = value;
            }
        }

        /// <summary>
        /// メイン画面：詳細の高さ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int MainForm_DetailSplitContainer_SplitterDistance {
            get {
                return ((int)(this["MainForm_DetailSplitContainer_SplitterDistance"]));
            }
            set {
                this["MainForm_DetailSplitContainer_SplitterDistance"] = value;
            }
        }

        /// <summary>
        /// アプリケーション名
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DA-1")]
        public string ApplicationName {
            get {
                return ((string)(this["ApplicationName"]));
            }
        }

        /// <summary>
        /// アプリケーションの実行ファイル名
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DA-1.exe")]
        public string ApplicationExeFileName {
            get {
                return ((string)(this["ApplicationExeFileName"]));
            }
        }

        /// <summary>
        /// 常駐プログラムの二重起動防止Mutex名
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LansaNo.Briterel.Daemon")]
        public string DaemonMutexName {
            get {
                return ((string)(this["DaemonMutexName"]));
            }
        }

        /// <summary>
        /// 製品型番：DA-1
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DA-1")]
        public string PartNumberBriterel {
            get {
                return ((string)(this["PartNumberBriterel"]));
            }
        }

        /// <summary>
        /// 製品型番：キャッツアイ2
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNH11")]
        public string PartNumberCatseye2 {
            get {
                return ((string)(this["PartNumberCatseye2"]));
            }
        }

        /// <summary>
        /// 製品型番：キャッツアイ3
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNH20")]
        public string PartNumberCatseye3 {
            get {
                return ((string)(this["PartNumberCatseye3"]));
            }
        }

        /// <summary>
        /// 製品型番：カラカル
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNX100")]
        public string PartNumberCaracal {
            get {
                return ((string)(this["PartNumberCaracal"]));
            }
        }

        /// <summary>
        /// 製品型番：コヨーテ
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MQ10")]
        public string PartNumberCoyote {
            get {
                return ((string)(this["PartNumberCoyote"]));
            }
        }

        /// <summary>
        /// 製品名：DA-1
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DA-1")]
        public string ProductNameBriterel {
            get {
                return ((string)(this["ProductNameBriterel"]));
            }
        }

        /// <summary>
        /// 製品名：キャッツアイ2
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNH11")]
        public string ProductNameCatseye2 {
            get {
                return ((string)(this["ProductNameCatseye2"]));
            }
        }

        /// <summary>
        /// 製品名：キャッツアイ3
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNH20")]
        public string ProductNameCatseye3 {
            get {
                return ((string)(this["ProductNameCatseye3"]));
            }
        }

        /// <summary>
        /// 製品名：カラカル
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DNX100")]
        public string ProductNameCaracal {
            get {
                return ((string)(this["ProductNameCaracal"]));
            }
        }

        /// <summary>
        /// 製品名：コヨーテ
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MQ10")]
        public string ProductNameCoyote {
            get {
                return ((string)(this["ProductNameCoyote"]));
            }
        }

        /// <summary>
        /// USBベンダーID：キャッツアイ2
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string VendorIdCatseye2 {
            get {
                return ((string)(this["VendorIdCatseye2"]));
            }
        }

        /// <summary>
        /// USBプロダクトID：キャッツアイ2
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string ProductIdCatseye2 {
            get {
                return ((string)(this["ProductIdCatseye2"]));
            }
        }

        /// <summary>
        /// USBベンダーID：キャッツアイ3
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string VendorIdCatseye3 {
            get {
                return ((string)(this["VendorIdCatseye3"]));
            }
        }

        /// <summary>
        /// USBプロダクトID：キャッツアイ3
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string ProductIdCatseye3 {
            get {
                return ((string)(this["ProductIdCatseye3"]));
            }
        }

        /// <summary>
        /// USBベンダーID：コヨーテ
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string VendorIdCoyote {
            get {
                return ((string)(this["VendorIdCoyote"]));
            }
        }

        /// <summary>
        /// USBプロダクトID：コヨーテ
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string ProductIdCoyote {
            get {
                return ((string)(this["ProductIdCoyote"]));
            }
        }

        /// <summary>
        /// バージョンチェックのURL
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/versioncheck")]
        public string VersionCheckUrl {
            get {
                return ((string)(this["VersionCheckUrl"]));
            }
        }

        /// <summary>
        /// バージョンチェックのタイムアウト（ミリ秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int VersionCheckRequestTimeoutMsec {
            get {
                return ((int)(this["VersionCheckRequestTimeoutMsec"]));
            }
        }

        /// <summary>
        /// バージョンチェック成功時の結果コード
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string VersionCheckResultSuccess {
            get {
                return ((string)(this["VersionCheckResultSuccess"]));
            }
        }

        /// <summary>
        /// カラカル検索用のUDPポート番号
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50001")]
        public int CaracalUdpPortNumber {
            get {
                return ((int)(this["CaracalUdpPortNumber"]));
            }
        }

        /// <summary>
        /// カラカル検索（UDP）の送り先。空の場合は PC のネットワークのブロードキャストアドレス
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string CaracalSearchAddress {
            get {
                return ((string)(this["CaracalSearchAddress"]));
            }
        }

        /// <summary>
        /// カラカル検索の間隔（秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int CaracalSearchRequestIntervalSecond {
            get {
                return ((int)(this["CaracalSearchRequestIntervalSecond"]));
            }
        }

        /// <summary>
        /// カラカル要求のタイムアウト（秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CaracalRequestTimeoutSecond {
            get {
                return ((int)(this["CaracalRequestTimeoutSecond"]));
            }
        }

        /// <summary>
        /// カラカル要求のリトライ回数
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int CaracalRequestRetryCount {
            get {
                return ((int)(this["CaracalRequestRetryCount"]));
            }
        }

        /// <summary>
        /// カラカルのファームウェア要求のタイムアウト（秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int CaracalFirmwareRequestTimeoutSecond {
            get {
                return ((int)(this["CaracalFirmwareRequestTimeoutSecond"]));
            }
        }

        /// <summary>
        /// カラカルのファームウェア要求のリトライ回数
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int CaracalFirmwareRequestRetryCount {
            get {
                return ((int)(this["CaracalFirmwareRequestRetryCount"]));
            }
        }

        /// <summary>
        /// カラカル(USB)の状態確認の間隔（秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CaracalControllerUsbIntervalSecond {
            get {
                return ((int)(this["CaracalControllerUsbIntervalSecond"]));
            }
        }

        /// <summary>
        /// カラカル(LAN)の状態確認の間隔（秒）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int CaracalControllerTcpIntervalSecond {
            get {
                return ((int)(this["CaracalControllerTcpIntervalSecond"]));
            }
        }
    }
}
