namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    /// <summary>
    /// チュートリアルのステップ（ページ）
    /// </summary>
    /// <remarks>
    /// 各ページは「次へ」で値 + 1、「戻る」で値 - 1 のページへ進むため、ページ順に並べる。
    /// </remarks>
    public enum TutorialStep
    {
        /// <summary>移動しない</summary>
        NONE = 0,
        /// <summary>不明（移動しない）</summary>
        Unknown = NONE,

        /// <summary>ようこそ</summary>
        TutorialStart,

        #region Caracal設定
        /// <summary>Caracal設定：開始</summary>
        CaracalSettingStart,
        /// <summary>Caracal設定：ACアダプタの接続</summary>
        CaracalSettingConnectAdapter,
        /// <summary>Caracal設定：ACアダプタを接続したとき</summary>
        CaracalSettingWhenAdapterConnectted,
        /// <summary>Caracal設定：パソコンとの接続</summary>
        CaracalSettingConnectToPc,
        /// <summary>Caracal設定：接続の確認（シリアル番号の入力）</summary>
        CaracalSettingDetectedConnection,
        /// <summary>Caracal設定：表示名と本体時刻の設定</summary>
        CaracalSettingInitializeDisplayNameAndSystemTime,
        /// <summary>Caracal設定：パスワードとLANの設定</summary>
        CaracalSettingInitializePasswordAndLan,
        /// <summary>Caracal設定：名刺データ保存先の確認</summary>
        CaracalSettingSelectSaveTarget,
        #endregion

        #region Caracal使用方法
        /// <summary>Caracal使い方：開始</summary>
        CaracalUsageStart,
        /// <summary>Caracal使い方：ACアダプタの接続</summary>
        CaracalUsageConnectAdapter,
        /// <summary>Caracal使い方：ACアダプタを接続したとき</summary>
        CaracalUsageWhenAdapterConnectted,
        /// <summary>Caracal使い方：パソコンとの接続</summary>
        CaracalUsageConnectToPc,
        /// <summary>Caracal使い方：名刺のセット</summary>
        CaracalUsageSetNameCard,
        /// <summary>Caracal使い方：名刺の読み取り</summary>
        CaracalUsageScanNameCard,
        /// <summary>Caracal使い方：ボックスがいっぱいになったとき</summary>
        CaracalUsageWhenStoreBoxFull,
        /// <summary>Caracal使い方：パソコンなしでの読み取り</summary>
        CaracalUsageScanWithoutPc,
        /// <summary>Caracal使い方：ローラーのお手入れ</summary>
        CaracalUsageMaintenanceRoller,
        /// <summary>Caracal使い方：エラーランプが点灯したとき</summary>
        CaracalUsageWhenErrorLedLighting,
        #endregion

        #region Briterel使用方法
        /// <summary>Briterel使い方：開始</summary>
        BriterelUsageStart,
        /// <summary>Briterel使い方：画面の説明</summary>
        BriterelUsageExplanationDisplay,
        /// <summary>Briterel使い方：名刺データの編集</summary>
        BriterelUsageHowToEditNameCardData,
        /// <summary>Briterel使い方：Caracalのデータの取り込み</summary>
        BriterelUsageHowToGetCaracalData,
        /// <summary>Briterel使い方：名刺画像の登録</summary>
        BriterelUsageRegistNameCardImage,
        /// <summary>Briterel使い方：名刺画像の確認</summary>
        BriterelUsageConfirmNameCardImage,
        /// <summary>Briterel使い方：保存先の決定</summary>
        BriterelUsageDecideSaveTarget,
        /// <summary>Briterel使い方：自動登録機能について</summary>
        BriterelUsageAboutAutoSaveFunction,
        #endregion

        #region LAN接続使用方法
        /// <summary>LAN使い方：開始</summary>
        LanConnectUsageStart,
        /// <summary>LAN使い方：ネットワーク設定の確認</summary>
        LanConnectUsageConfirmNetworkSetting,
        /// <summary>LAN使い方：ネットワークでの通信</summary>
        LanConnectUsageCommunication,
        /// <summary>LAN使い方：ネットワーク接続の確認</summary>
        LanConnectUsageConfirmWithNetwork,
        #endregion

        /// <summary>チュートリアル終了</summary>
        TutorialEnd,
    }
}
