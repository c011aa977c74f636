namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 取込み・書出しファイルの形式を表します。
    /// </summary>
    public enum FileType
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>CSV</summary>
        Csv,
        /// <summary>Gmail CSV</summary>
        GmailCsv,
        /// <summary>Yahoo!メール CSV</summary>
        YahooMailCsv,
        /// <summary>Outlook CSV</summary>
        OutlookCsv,
        /// <summary>Windows アドレス帳 CSV</summary>
        WinAddressBookCsv,
        /// <summary>名刺ファイリングOCR CSV</summary>
        MeishiFilingOcrCsv,
        /// <summary>やさしく名刺ファイリング CSV</summary>
        YmfpCsv,
        /// <summary>Excel 97-2003</summary>
        Xls,
        /// <summary>Excel</summary>
        Xlsx,
        /// <summary>vCard 2.1</summary>
        VCard21,
        /// <summary>vCard 3.0</summary>
        VCard30,
    }
}
