/*
 * Shows the application's popup messages. Each static method builds a fixed or formatted message,
 * uses the application name from settings as the caption, and passes its button labels to
 * SMessageBox, returning the SDialogResult that the user chooses. Initialize sets a static
 * SMessageBox flag for topmost display.
 */
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
	public static class DaemonMessagePopup
	{
        #region 初期化
        /// <summary>
        /// SMessageBox.IsTopMost is static, so this setting is shared with every other caller of
        /// SMessageBox, not just this class.
        /// </summary>
        public static void Initialize()
        {
            SMessageBox.IsTopMost = true;     // ポップアップ最前面表示
        }
        #endregion

        #region ポップアップ
		/// <summary>
		/// Shown when the password does not match, asking whether to change it, with yes and no
		/// buttons.
		/// </summary>
		public static SDialogResult WarnCaracalAccessPassIncorrect()
		{
			string message = "DNX100へのパスワードが一致しません。\r\nパスワードを変更しますか？";
            return SMessageBox.Warning( null, Model.Settings.AppSettings.ApplicationName
                                      , message
                                      , "はい", "いいえ" );
		}
		/// <summary>
		/// Timeout error that carries error code E0203 and has a single OK button.
		/// </summary>
		public static SDialogResult ErrorCaracalRequestTimeout()
		{
			string message = "DNX100への要求がタイムアウトしました。\r\nエラーコード：E0203";
            return SMessageBox.Error( null, Model.Settings.AppSettings.ApplicationName
                                    , message
                                    , "O　K" );

		}
		public static SDialogResult InfoScannedImageCountZero()
		{
			// This string.Format call has no placeholders, so it returns the text unchanged.
			string message = string.Format(
				"未送信の画像はありません。");
            return SMessageBox.Information( null, Model.Settings.AppSettings.ApplicationName
                                          , message
                                          , "O　K" );
		}
		public static SDialogResult InfoTemporaryImageCountZero()
		{
			string message = string.Format(
				"保管されている送信済み画像はありません。");
            return SMessageBox.Information( null, Model.Settings.AppSettings.ApplicationName
                                          , message
                                          , "O　K" );
		}
		/// <summary>
		/// Same prompt as InfoScanContinue, plus a third button labelled "return to registration",
		/// so callers must handle one more SDialogResult.
		/// </summary>
		public static SDialogResult InfoRetryScan()
		{
			string message = "名刺をセットして\r\nスキャンボタンを押して下さい。";
            return SMessageBox.Information( null, Model.Settings.AppSettings.ApplicationName
                                          , message
                                          , "O　K", "キャンセル", "登録に戻る" );

		}
		public static SDialogResult InfoScanContinue()
		{
			string message = "名刺をセットして\r\nスキャンボタンを押して下さい。";
            return SMessageBox.Information( null, Model.Settings.AppSettings.ApplicationName
                                          , message
                                          , "O　K", "キャンセル" );
		}
		public static SDialogResult InfoCompleteSaveScannedData( string folderPath, int count )
		{
			// {0} is the count and {1} is the path, so count 12 with folder C:\Scans gives "合計 12
			// 枚…" with C:\Scans on its own line inside corner brackets.
			string message = string.Format(
				"合計 {0} 枚の名刺を受信しました。画像データは、\r\n「{1}」\r\nのエリアに保存されています。\r\n" +
				"ご利用される場合は、ファイルメニューの「画像データから取り込み」を利用して取り込んでください",
				count, folderPath );
            // The second button label is passed as null, and the third is labelled "open folder".
            return SMessageBox.Information( null, Model.Settings.AppSettings.ApplicationName
                                          , message
                                          , "O　K", null, "フォルダを開く" );
		}
		public static SDialogResult QuestionDisposeScannedImage()
		{
			string message = "取得した画像データを削除しますか？";
            return SMessageBox.Question( null, Model.Settings.AppSettings.ApplicationName
                                       , message
                                       , "はい","いいえ" );
		}
		/// <summary>
		/// Asks whether to fetch images that have not been fetched yet, with yes and no buttons.
		/// </summary>
		public static SDialogResult QuestionConfirmImportImage()
		{
			string message = "未取得画像が存在します。取得しますか？";
            return SMessageBox.Question( null, Model.Settings.AppSettings.ApplicationName
                                       , message, "はい","いいえ" );
		}
        #endregion
	}
}
