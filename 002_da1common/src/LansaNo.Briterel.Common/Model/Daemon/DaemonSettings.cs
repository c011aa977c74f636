namespace LansaNo.Briterel.Common.Model.Daemon {
    
    /// <summary>
    /// 常駐プログラムのユーザー設定
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class DaemonSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static DaemonSettings defaultInstance = ((DaemonSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DaemonSettings())));
        
        public static DaemonSettings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// カラカルの自動保存設定（シリアル番号ごとの設定文字列）
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CaracalAutoSaveSettings {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CaracalAutoSaveSettings"]));
            }
            set {
                this["CaracalAutoSaveSettings"] = value;
            }
        }

        /// <summary>
        /// 白紙画像の判定を行うかどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BlankImageJudgeEnabled {
            get {
                return ((bool)(this["BlankImageJudgeEnabled"]));
            }
            set {
                this["BlankImageJudgeEnabled"] = value;
            }
        }

        /// <summary>
        /// 傾き補正を行うかどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlopeImageAdjustEnabled {
            get {
                return ((bool)(this["SlopeImageAdjustEnabled"]));
            }
            set {
                this["SlopeImageAdjustEnabled"] = value;
            }
        }
    }
}
