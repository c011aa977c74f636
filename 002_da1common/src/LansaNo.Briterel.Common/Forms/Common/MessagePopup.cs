using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// メッセージ表示クラス
    /// </summary>
    public static class MessagePopup
    {
        #region INFO

        /// <summary>
        /// 初期化の開始しました の表示
        /// </summary>
        public static SDialogResult InfoCaracalInitializeStarted(IWin32Window owner)
        {
            // The \r\n breaks fix where the dialog wraps. The text tells the user that the
            // properties screen will end because initialization drops the connection, but this
            // method only shows the notice and closes nothing itself.
            var message = "初期化を開始しました。\r\n初期化に伴い、通信が切断されるため、\r\nプロパティを終了します。";
            // The button label has an ideographic space between O and K, and most dialogs in this
            // class reuse that label. The SDialogResult is returned unchanged, so callers may
            // ignore it or inspect it.
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// LAN接続中のネットワーク設定の変更には、本体の再起動が必要になります。 の表示
        /// </summary>
        public static SDialogResult InfoCaracalNeedRestartNetowrkSettings(IWin32Window owner)
        {
            // This is an explanation only and starts no restart. The third line asks the user to
            // unplug and reinsert the AC adapter, because the text says a power cycle is the only
            // way to finish the restart.
            var message = "LAN接続中のネットワーク設定の変更には、本体の再起動が必要になります。\r\n再起動は、電源を落として、再度入れなおすことで完了します。\r\nコンセントからACアダプタを抜き、再度差し込んでください。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100のアップデートが完了しました の表示
        /// </summary>
        public static SDialogResult InfoCaracalUpdateFirmwareCompleted(IWin32Window owner)
        {
            // The text is fixed and takes no parameters, so it reports no version or detail. The
            // target firmware version is shown earlier, in QuestionStartCaracalUpdate's
            // confirmation.
            var message = "DNX100のアップデートが完了しました。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// PITREC on PC 2の新バージョン（1.2以降）でのみ使用できる旨を表示
        /// </summary>
        public static SDialogResult InfoToUninstallPitrecOnPc2(IWin32Window owner)
        {
            // Unlike the rest of the INFO region, this dialog uses its own caption instead of
            // AppSettings.ApplicationName, so its title does not follow the application name.
            var caption = "DNH11をご利用の方へ";
            var message = "PITREC on PC 2をご利用の方は、アンインストールを実施してからご利用ください";
            return SMessageBox.Information(owner, caption, message, "O　K");
        }

        /// <summary>
        /// {0}枚の名刺の登録が終わりました の表示
        /// </summary>
        public static SDialogResult InfoCompleteContinueImageImport(IWin32Window owner, int successCount)
        {
            // successCount goes in with default integer formatting and no thousands separator, so
            // 1234 shows as "1234枚". Zero or negative counts are not filtered and appear as given.
            var message = string.Format("{0}枚の名刺の登録が終わりました。", successCount);
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// {0}枚の名刺を登録しました。\r\n1つのボックスに保存できる名刺枚数の上限（9,999枚）を超えたため、{1}枚の名刺の登録をキャンセルしました。\r\n不要な名刺を削除して、もう一度実行してください。 の表示
        /// </summary>
        public static SDialogResult InfoCompleteContinueImageImport2(IWin32Window owner, int successCount, int cancelCount)
        {
            // Two placeholders: {0} takes successCount and {1} takes cancelCount. For example,
            // 9990 and 12 give "9990枚の名刺を登録しました。" followed by the limit sentence ending in
            // "12枚の名刺の登録をキャンセルしました。". The 9,999 figure is literal text, not computed from any
            // argument, so a different box limit means editing this string.
            var message = string.Format(
                "{0}枚の名刺を登録しました。\r\n1つのボックスに保存できる名刺枚数の上限（9,999枚）を超えたため、{1}枚の名刺の登録をキャンセルしました。\r\n不要な名刺を削除して、もう一度実行してください。"
                ,successCount
                ,cancelCount);

            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// バックアップデータを作成しました。 の表示
        /// </summary>
        public static SDialogResult InfoMakeBackupComplete(IWin32Window owner)
        {
            // This fixed completion notice takes no backup name or path, so it reports success
            // without saying where the data went.
            var message = "バックアップデータを作成しました。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 取り込みたいデータにチェックを入れてください。 の表示
        /// </summary>
        public static SDialogResult InfoImportDataNotSelect(IWin32Window owner)
        {
            // The prompt asks the user to tick the data to import. It returns after OK and selects
            // nothing itself.
            var message = "取り込みたいデータにチェックを入れてください。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 名刺画像の取り込みに成功しました。 の表示
        /// </summary>
        public static SDialogResult InfoImageLoadSuccess(IWin32Window owner)
        {
            var message = "名刺画像の取り込みに成功しました。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 指定する文字列がみつかりませんでした の表示
        /// </summary>
        public static SDialogResult InfoSearchComplete(IWin32Window owner)
        {
            // One dialog reports both that the search finished and that nothing matched. The
            // wrap-around prompts at the ends of a search are the separate
            // QuestionContinueSearchByTop and QuestionContinueSearchByBottom.
            var message = "検索が完了しました。\r\n検索項目が見つかりませんでした。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 取り外し可能デバイスを取り外しても安全です の表示
        /// </summary>
        public static SDialogResult InfoDeviceEjectSuccess(IWin32Window owner)
        {
            // The generic safe-removal notice, with a single line of text.
            var message = "このデバイスは安全に取り外すことができます。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 取り外し可能デバイスを取り外しても安全です（コヨーテ） の表示
        /// </summary>
        public static SDialogResult InfoDeviceEjectSuccessCoyote(IWin32Window owner)
        {
            // The only difference from InfoDeviceEjectSuccess is the second line, which asks the
            // user to pull out the USB cable.
            var message = "このデバイスは安全に取り外すことができます。\r\nUSBケーブルを抜いてください。";
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// エクスポート終了 の表示
        /// </summary>
        public static SDialogResult InfoCompleteDataExport(IWin32Window owner)
        {
            var message = "データの書き出しが完了しました。";
            // This is the only INFO method that passes extra button arguments: null in the next
            // slot, then a folder-opening label. The returned SDialogResult can therefore tell OK
            // apart from the folder button. This method opens no folder, so the caller has to act
            // on that result.
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K", null, "フォルダを開く");
        }

        /// <summary>
        /// CSV取込終了 の表示
        /// </summary>
        public static SDialogResult InfoCompleteImportCsv(IWin32Window owner)
        {
            var message = "データ取り込みが完了しました。";
            // Plain completion notice for a data import, with no count or file name included.
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 登録完了 の表示
        /// </summary>
        public static SDialogResult InfoCompleteRegister(IWin32Window owner)
        {
            var message = "登録が完了しました。";
            // Fixed completion text, shared by any registration flow that calls it.
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// データベースの整理完了 の表示
        /// </summary>
        public static SDialogResult InfoCompleteDatabaseOptimize(IWin32Window owner)
        {
            var message = "データベースを整理しました。";
            // Shown after the database tidy-up that QuestionConfirmDatabaseOptimize asks about. It
            // carries no size or result figures.
            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }
        
        /// <summary>
        /// バージョン2形式への変換 の表示
        /// </summary>
        public static SDialogResult InfoCoyoteDataConvertFrom1To2(IWin32Window owner, string stockOrDeviceName)
        {
            // stockOrDeviceName is placed before "内に", so the caller passes either a stock name or
            // a device name exactly as it should appear. A null argument formats as empty text.
            var message = string.Format("{0}内に旧バージョンの名刺データが見つかりました。\r\n最新バージョンの形式に変換します。",
                stockOrDeviceName);

            return SMessageBox.Information(owner, AppSettings.ApplicationName, message, "O　K");
        }

        #endregion

        #region WARN

        /// <summary>
        /// 入力が許可されていない文字を含むため、貼り付けできません。 の表示
        /// </summary>
        public static SDialogResult WarnDisablePasteUnsupportedCharacter(IWin32Window owner)
        {
            // Notice only: this method does not inspect or change clipboard content, and the
            // caller rejects the paste.
            var message = "入力が許可されていない文字を含むため、貼り付けできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// インデックスはコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyCoyoteIndex(IWin32Window owner)
        {
            // The copy-block warnings from here down differ only in the column label inside 「」.
            // Keep that bracket form when adding one, so that all the messages read alike.
            var message = "「インデックス」はコピーできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// グループはコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyCoyoteGroup(IWin32Window owner)
        {
            var message = "「グループ」はコピーできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 登録日番号はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyCoyoteCreateDateIndex(IWin32Window owner)
        {
            var message = "「登録日番号」はコピーできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 閲覧履歴はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyUpdateTime(IWin32Window owner)
        {
            var message = "「閲覧履歴」はコピーできません。";
            // Method suffix UpdateTime, displayed label 閲覧履歴. The cut set has a twin,
            // WarnDisableCutUpdateTime, with the same label.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 送信対象はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopySendTarget(IWin32Window owner)
        {
            var message = "「送信対象」はコピーできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// マイ名刺番号はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyDisplayOrder(IWin32Window owner)
        {
            var message = "「マイ名刺番号」はコピーできません。";
            // Method suffix DisplayOrder, displayed label マイ名刺番号. Find these methods by the label
            // text when matching them to the screen.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// マイ名刺設定はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyMyCard(IWin32Window owner)
        {
            var message = "「マイ名刺設定」はコピーできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 裏面はコピーできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyHasBackImage(IWin32Window owner)
        {
            var message = "「裏面」はコピーできません。";
            // The last copy-block warning. The copy set covers eight columns; the cut set below
            // adds 登録日 and 倉庫設定, which have no copy counterpart.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// インデックスは切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutCoyoteIndex(IWin32Window owner)
        {
            var message = "「インデックス」は切り取りできません。";
            // The cut-block warnings mirror the copy set with the same 「」 label form, but the two
            // sets are not one-to-one, so check both when a column becomes editable or locked.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// グループは切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutCoyoteGroup(IWin32Window owner)
        {
            var message = "「グループ」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 登録日番号は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutCoyoteCreateDateIndex(IWin32Window owner)
        {
            var message = "「登録日番号」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 登録日は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutCreateTime(IWin32Window owner)
        {
            var message = "「登録日」は切り取りできません。";
            // This cut warning covers 登録日 (CreateTime) and has no copy counterpart in this class.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 倉庫設定は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutEnabled(IWin32Window owner)
        {
            var message = "「倉庫設定」は切り取りできません。";
            // The method suffix Enabled and the displayed label 倉庫設定 differ, so look this one up
            // by label rather than by name.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 裏面は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutHasBackImage(IWin32Window owner)
        {
            var message = "「裏面」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 閲覧履歴は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutUpdateTime(IWin32Window owner)
        {
            var message = "「閲覧履歴」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 送信対象は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutSendTarget(IWin32Window owner)
        {
            var message = "「送信対象」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// マイ名刺設定は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutMyCard(IWin32Window owner)
        {
            var message = "「マイ名刺設定」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// マイ名刺番号は切り取りできません の表示
        /// </summary>
        public static SDialogResult WarnDisableCutDisplayOrder(IWin32Window owner)
        {
            var message = "「マイ名刺番号」は切り取りできません。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// その操作は複数の選択範囲に対して実行できません の表示
        /// </summary>
        public static SDialogResult WarnDisableCopyMultiRange(IWin32Window owner)
        {
            var message = "その操作は複数の選択範囲に対して実行できません。";
            // The name mentions Copy, but the text only says "the operation", so the same dialog
            // suits any action refused for multiple selection ranges.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 選択範囲の形が違うときの警告の表示
        /// </summary>
        public static SDialogResult WarnDisablePasteDifferentAreaForm(IWin32Window owner)
        {
            var message = "コピー領域と貼付領域の形が違うため、貼り付けることができません。";
            // Only the message lives here. The comparison of copy-area and paste-area shapes is
            // left to the caller.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// すでに同じ名前のバックアップデータが存在します の表示
        /// </summary>
        public static SDialogResult WarnBackupNameDuplicated(IWin32Window owner)
        {
            var message = "すでに同じ名前のバックアップデータが存在します。\r\n名前を変更してください。";
            // Shown on a duplicate backup name. The second line asks for a rename, and the dialog
            // offers only OK, so the caller must return the user to name entry.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 対応していないファイル形式です の表示
        /// </summary>
        public static SDialogResult WarnUnsupportedFileFormat(IWin32Window owner)
        {
            var message = "未対応のファイル形式です。";
            // Generic unsupported-format warning with no file name. ErrorFileFormatError is the
            // variant that names the file.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 取り外し可能デバイスを取り外せる状態ではない場合の警告の表示
        /// </summary>
        public static SDialogResult WarnDeviceEjectFailed(IWin32Window owner)
        {
            var message = "このデバイスは現在使用中です。\r\nデバイスを使用しているプログラムまたはウィンドウを\r\n閉じてから、再試行してください。";
            // The counterpart to the eject-success notices: it tells the user to close whatever
            // program or window is using the device, then retry.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// パスワードの確認でパスワードが違う場合の警告の表示
        /// </summary>
        public static SDialogResult WarnConfirmPasswordIncorrect(IWin32Window owner)
        {
            var message = "パスワードが一致しません。\r\nもう一度パスワードを入力してください。";
            // For two password entries that do not match each other. WarnPasswordIncorrect covers
            // a password that is wrong outright.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 一致しないパスワードを入力した場合の警告の表示
        /// </summary>
        public static SDialogResult WarnPasswordIncorrect(IWin32Window owner)
        {
            var message = "パスワードが違います。\r\nパスワードを再入力してください。";
            // The wrong-password text asks for re-entry. The caller decides whether to reopen the
            // input.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNH10シリアル番号の確認でパスワードが違う場合の警告の表示
        /// </summary>
        public static SDialogResult WarnSerialNumberIncorrect(IWin32Window owner)
        {
            var message = "シリアル番号が一致しません。\r\n正しい番号を入力してください。";
            // The summary above mentions a password, but the text itself is about a serial number
            // mismatch.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNH10ボックス品番の確認でパスワードが違う場合の警告の表示
        /// </summary>
        public static SDialogResult WarnProductNumberIncorrect(IWin32Window owner)
        {
            var message = "品番が一致しません。\r\n正しい品番を入力してください。";
            // The summary again says password, but the shown text is about a product number
            // mismatch.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// すでに同じ名前のストックが存在しています。の表示
        /// </summary>
        public static SDialogResult WarnStockNameDuplicated(IWin32Window owner)
        {
            var message = "すでに同じ名前のストックが存在します。\r\n名前を変更してください。";
            // Duplicate-name warnings for stock, library and box share the same two-line pattern:
            // a statement, then a request to rename.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// すでに同じ名前のライブラリが存在しています。の表示
        /// </summary>
        public static SDialogResult WarnLibraryNameDuplicated(IWin32Window owner)
        {
            var message = "すでに同じ名前のライブラリが存在します。\r\n名前を変更してください。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 指定されたフォルダは存在しません。の表示
        /// </summary>
        public static SDialogResult WarnLibraryPathNotFound(IWin32Window owner)
        {
            var message = "指定されたフォルダは存在しません。\r\nデータの保存先を変更してください。";
            // Shown when a chosen library folder does not exist. The second line asks for a
            // different save location.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// データ読み込み中の警告の表示
        /// </summary>
        public static SDialogResult WarnLoading(IWin32Window owner)
        {
            var message = "データ読み込み中のため、変更内容を保存できません。\r\n読み込み完了後に再実行してください。";
            // Tells the user that saving is refused while data is still loading. No retry is
            // scheduled here.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ロック取得失敗のメッセージの表示
        /// </summary>
        public static SDialogResult WarnLockFailed()
        {
            var message = "他のユーザーが使用中のため、\r\n編集できません。";
            // This method takes no owner parameter and passes null, so the dialog has no owner
            // window. Its two labels, retry and cancel, let the caller decide from the result
            // whether to try the lock again.
            return SMessageBox.Warning(null, AppSettings.ApplicationName, message, "再試行", "キャンセル");
        }
        
        /// <summary>
        /// バックアップデータのロック取得失敗のメッセージの表示
        /// </summary>
        public static SDialogResult WarnLockFailed2()
        {
            var message = "他のユーザーが使用中のため、保存できません。\r\n別の保存先を選んでください。";
            // Also ownerless, but with a single button. The user can only acknowledge, and the
            // caller must offer another save destination.
            return SMessageBox.Warning(null, AppSettings.ApplicationName, message, "OK");
        }

        /// <summary>
        /// すでに使用されているライブラリのメッセージの表示
        /// </summary>
        public static SDialogResult WarnLibraryPathDuplicated(IWin32Window owner)
        {
            // string.Format is called with no arguments, so the text comes back unchanged. Adding
            // a literal brace to this string would make the call throw FormatException.
            var message = string.Format("指定された保存先は別のライブラリが使用中です。\r\nデータの保存先を変更してください。");
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// [DNH11・DNH20]ストックのボックス選択無しでの保存 の表示
        /// </summary>
        public static SDialogResult WarnInvalidAutoSaveTarget(IWin32Window owner)
        {
            var message = "DNH11・DNH20のストックに保存する場合、\r\n保存先のボックスを指定する必要があります。";
            // Warns that saving to this kind of stock needs a target box. The box is not selected
            // here.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ファイルが異なる の表示
        /// </summary>
        public static SDialogResult WarnInvalidExtention(IWin32Window owner, string ext)
        {
            // The template is kept in message and filled only in the return. ext is inserted as
            // given, so ".csv" yields ".csvファイルを選択してください。" and null yields an empty prefix.
            var message = "{0}ファイルを選択してください。";
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, string.Format(message, ext), "O　K");
        }

        /// <summary>
        /// 取り込むデータの文字数が規定文字数をオーバーしています。 の表示
        /// </summary>
        public static SDialogResult WarnAbandonOverStrImport(IWin32Window owner)
        {
            var message = "取り込むデータの文字数が規定文字数をオーバーしています。\r\nオーバーした文字列は切り捨てられますが、取り込みますか？";
            // A warning icon with yes/no labels: this one is really a question, and the caller
            // must read the result, where yes means import with the over-long text truncated.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 取り込みエラーです。 の表示
        /// </summary>
        public static SDialogResult WarnImageFileNotFound(IWin32Window owner, string folderName)
        {
            // folderName goes inside full-width quotes, exactly as passed.
            var message = string.Format("指定されたフォルダ”{0}”内に画像イメージファイルが見つかりませんでした。", folderName);
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 取り込みデータにエラーがある場合 の表示
        /// </summary>
        public static SDialogResult WarnImportDataHasError(IWin32Window owner)
        {
            var message = "エラーデータがあるため、取り込めません。";
            // Refuses the import outright with OK only. Per-row errors are not listed here.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 接続されていないときにモバイルライブラリにデータを登録しようとした場合に表示
        /// </summary>
        public static SDialogResult WarnCaracalDisconnected(IWin32Window owner)
        {
            var message = "DNX100が接続されていないため、\r\n処理を継続できません。";
            // Shown when the device is not connected, so processing cannot go on.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100に取得されていない画像がある場合 の表示
        /// </summary>
        public static SDialogResult WarnCaracalCannotUpdate(IWin32Window owner)
        {
            var message = "未取得の画像があるため、\r\nファームウェアをアップデートできません。";
            // Blocks a firmware update because unfetched images remain. ErrorCaracalUpdateFirmware
            // also reaches this method for return code 114, so both paths show identical text.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 旧形式対応のコヨーテデータベースを取り込もうとしている の表示
        /// </summary>
        public static SDialogResult WarnUnsupportedCatseyeDatabase(IWin32Window owner)
        {
            var message = "DA-1でデータの取り込みをおこなうには、\r\nDNH10本体のバージョンがVer.1.10以降になっている必要があります。";
            // The method name says Catseye, but the text states a minimum device version, written
            // literally in the string.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ボックスの空き容量がない旨の表示
        /// </summary>
        public static SDialogResult WarnBoxCountLimitOver(IWin32Window owner)
        {
            var message = "ボックスの空きが不足しているため、\r\nボックスの登録はできません。\r\n不要なボックスを削除してください。";
            // Box-count limit warning. Unlike WarnGroupMakeLimitOver, the limit value is not part
            // of the text.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ボックスの名称が重複してる旨の表示
        /// </summary>
        public static SDialogResult WarnBoxNameDuplicated(IWin32Window owner)
        {
            var message = "すでに同じ名前のボックスが存在します。\r\n名前を変更してください。";
            // Same rename pattern as the stock and library duplicate warnings above.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// コピーできないファイルだった場合に表示
        /// </summary>
        public static SDialogResult WarnCopySrcFileNotFound(IWin32Window owner)
        {
            var message = "コピー元のファイルが見つかりません。\r\nファイルが移動されたか、削除された可能性があります。";
            // Shown when the copy source is missing; the text suggests it was moved or deleted.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 送り側のフォルダと受け側のフォルダが同じ時に表示
        /// </summary>
        public static SDialogResult WarnMoveToSameDir(IWin32Window owner)
        {
            var message = "送り側と受け側のフォルダーが同じです。";
            // Shown when the source and destination folders are the same.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 名刺が検索結果でなかった旨の表示
        /// </summary>
        public static SDialogResult WarnNameCardDataNotFound(IWin32Window owner)
        {
            var message = "名刺データが見つかりません。";
            // Not-found warning for name card data, with no search term included.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// グループ数の上限に達している旨の表示
        /// </summary>
        public static SDialogResult WarnGroupMakeLimitOver(IWin32Window owner, GroupKind groupKind)
        {
            // {0} appears three times and all three take the single value from
            // GroupKindName.ToString(groupKind). If that returned X, the text would read
            // "Xの空きが不足しているため、Xの登録はできません。" and so on.
            var message = string.Format("{0}の空きが不足しているため、{0}の登録はできません。\r\n不要な{0}を削除してください。",
                GroupKindName.ToString(groupKind));

            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// グループ名が重複している旨の表示
        /// </summary>
        public static SDialogResult WarnDuplicateGroupName(IWin32Window owner, GroupKind groupKind)
        {
            // {0} appears twice, each followed by 名, so GroupKindName.ToString must return the
            // bare kind without a trailing name word.
            var message = string.Format("入力された{0}名はすでに登録されています。\r\n異なる{0}名に変更してください。",
                GroupKindName.ToString(groupKind));

            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// バックアップ出来ないタイミングで行った場合 の表示
        /// </summary>
        public static SDialogResult WarnDiskFullOnBackup(IWin32Window owner)
        {
            var message = "空き容量が不足しているため、\r\nデータが作成できません。";
            // The backup-time disk-full case is a Warning without an error code, while
            // ErrorDiskFull is an Error carrying E0109.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNH20戻しでファイルが存在しない場合 の表示
        /// </summary>
        public static SDialogResult WarnDnh20BackupFileNotFound(IWin32Window owner)
        {
            var message = "DNH20にバックアップファイルがありません。";
            // Two distinct cases: this one for a missing backup file on the device, the next for a
            // file present with no backup data in it.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNH20戻しでデータが存在しない場合 の表示
        /// </summary>
        public static SDialogResult WarnDnh20BackupDataNotFound(IWin32Window owner)
        {
            var message = "DNH20にバックアップデータがありません。";
            // Data-missing counterpart to WarnDnh20BackupFileNotFound.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// マイ名刺数の上限に達している旨の表示
        /// </summary>
        public static SDialogResult WarnMyCardCountOver(IWin32Window owner, int myCardMaxCount)
        {
            var message = string.Format("Ｍｙ名刺の登録上限枚数（{0}枚）に達したため、登録できません。", myCardMaxCount);
            // The limit comes from the caller, so the displayed number always matches the
            // argument; 10 gives "（10枚）". The literal uses full-width letters for My.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 名刺の表示上限に達している旨の表示
        /// </summary>
        public static SDialogResult WarnNameCardDisplayLimitOver(IWin32Window owner)
        {
            var message = "保存できる名刺枚数の上限に達しました。\r\n\r\n不要な名刺を削除してください。";
            // The doubled \r\n leaves a blank line between the limit statement and the request to
            // delete cards.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// IPアドレスを他の端末と重複させようとしている旨の表示
        /// </summary>
        public static SDialogResult WarnDuplicateIpAddress(IWin32Window owner, string ipAddress)
        {
            var message = string.Format("入力されたIPアドレス{0}はすでに登録されています。\r\n異なるIPアドレスに変更してください。", ipAddress);
            // ipAddress is inserted as the caller's string and not validated here.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// IPアドレスに接続できなかった旨の表示
        /// </summary>
        public static SDialogResult WarnConnectFailed(IWin32Window owner, string ipAddress)
        {
            var message = string.Format("{0} に接続できませんでした。\r\nネットワーク管理者に確認してください。", ipAddress);
            // The address appears first, followed by a request to consult the network
            // administrator.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// フォルダにアクセスできなかった旨の表示
        /// </summary>
        public static SDialogResult WarnDirectoryUnreachable(IWin32Window owner, string dirPath)
        {
            var message = string.Format("{0}\r\nにアクセスできません。\r\n別のフォルダを選んでください", dirPath);
            // dirPath sits on its own line, followed by the access failure and a request to pick
            // another folder.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        ///  画像のクリップ（切抜き）に失敗した旨表示
        /// </summary>
        public static SDialogResult WarnClipImageFailed(IWin32Window owner)
        {
            var message = "指定された座標で画像切り抜きが出来ませんでした。";
            // Shown when cropping at the given coordinates fails. The coordinates are not included
            // in the text.
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        #endregion

        #region QUESTION

        /// <summary>
        /// 文字数オーバーで切り捨てますか？ の表示
        /// </summary>
        public static SDialogResult QuestionContinueStringLengthOver(IWin32Window owner)
        {
            var caption = "";
            var message = "一部の文字数が、規定文字数を超過するため切り捨てられます。\r\nこのまま継続しますか？";
            // The first three questions pass an empty caption, so their title bar is blank instead
            // of showing the application name.
            return SMessageBox.Question(owner, caption, message, "はい", "いいえ");
        }

        /// <summary>
        /// 不正な文字が含まれています。 の表示
        /// </summary>
        public static SDialogResult QuestionContinueInvalidCharacter(IWin32Window owner)
        {
            var caption = "";
            var message = "中国語と韓国語のテキスト情報が移行元のデータに含まれています。\r\n移行先のデータ形式では、中国語と韓国語のテキスト情報は利用できないため、\r\n「？」で置換されます。このまま継続しますか？";
            // Tells the user that Chinese and Korean text will be replaced with 「？」. The
            // replacement is done elsewhere, only if the caller gets yes.
            return SMessageBox.Question(owner, caption, message, "はい", "いいえ");
        }

        /// <summary>
        /// 切り取り位置を調整しますか？ の表示
        /// </summary>
        public static SDialogResult QuestionConfirmAutoClip(IWin32Window owner)
        {
            var caption = "";
            var message = "ボーダー値を変更しました。\r\n名刺画像の切り抜き位置を自動調整しますか？";
            // Asks, after a border value change, whether to re-run automatic crop positioning.
            return SMessageBox.Question(owner, caption, message, "はい", "いいえ");
        }

        /// <summary>
        /// クリアしますか？ の表示
        /// </summary>
        public static SDialogResult QuestionClearContactTime(IWin32Window owner)
        {
            var caption = "履歴のクリア";
            var message = "すべての名刺データの「会った日」をクリアしますか？\r\n※この操作は元に戻せません。";
            // The contact-date and viewed-date clears share the caption 履歴のクリア. Both texts state
            // that the clear applies to every card and cannot be undone.
            return SMessageBox.Question(owner, caption, message, "はい", "いいえ");
        }

        /// <summary>
        /// クリアしますか？ の表示
        /// </summary>
        public static SDialogResult QuestionClearUpdateTime(IWin32Window owner)
        {
            var caption = "履歴のクリア";
            var message = "すべての名刺データの「閲覧日」をクリアしますか？\r\n※この操作は元に戻せません。";
            // Twin of QuestionClearContactTime with 閲覧日 instead of 会った日. Keep the two texts in
            // step.
            return SMessageBox.Question(owner, caption, message, "はい", "いいえ");
        }

        /// <summary>
        /// 初期化を実行しますか？ の表示
        /// </summary>
        public static SDialogResult QuestionConfirmCaracalInitialize(IWin32Window owner)
        {
            var message = "初期化を実行すると、DNX100のすべての項目が工場出荷状態に戻ります。\r\n本体内部に保管された名刺画像データなどもすべて無くなります。\r\n初期化を実行してよろしいですか？";
            // Confirms a factory reset that erases stored images. The caller should proceed only
            // on yes; InfoCaracalInitializeStarted is the follow-up notice.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 画像作成 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmCreateImage(IWin32Window owner)
        {
            var message = "注意\u3000画像の変更を行うと、もとの画像は削除されます。\r\n削除された画像は、復元することはできません。変更しますか？";
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ", null, SDialogCustomAction.NotDisplay);            
        }

        /// <summary>
        /// フォルダーはDorpbox 中か確認する の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDropboxFolder(IWin32Window owner)
        {
            var message = "指定されているフォルダ名称が「Dropbox」ではありません。\r\nDropboxフォルダの最上部を指定する必要があります。\r\nこのフォルダを指定しますか？";
            // OK/Cancel labels with NotDisplay. The user may accept a folder whose name is not the
            // expected one.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "O　K", "キャンセル", null, SDialogCustomAction.NotDisplay);
        }

        /// <summary>
        /// バックアップファイルからの取込みの場合の展開先のデータがすべて上書きされる件 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmExpandBackupData(IWin32Window owner)
        {
            var message = "展開先のデータがすべて上書きされます。\r\n本当に展開しますか？";
            // Warns that the restore destination will be overwritten entirely.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 同じ名前のファイルが存在した場合、上書きするか確認 の表示
        /// </summary>
        public static SDialogResult QuestionOverwriteFile(IWin32Window owner)
        {
            var message = "同じ名称のファイルが存在します。\r\n上書きしますか？";
            // Generic overwrite prompt with no file name. QuestionOverwriteAtExportFile names the
            // file.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 名刺イメージの登録を開始しますか？ の表示
        /// </summary>
        public static SDialogResult QuestionConfirmContinueImageImport(IWin32Window owner, int count)
        {
            // count sits on its own line between two breaks: 25 gives
            // "一括名刺登録\r\n25枚\r\n一括で名刺を登録しますか？".
            var message = string.Format("一括名刺登録\r\n{0}枚\r\n一括で名刺を登録しますか？", count);
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// インデックス切り捨て確認画面 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmCoyoteDataDowngrade(IWin32Window owner)
        {
            var message = "選択されたデータベースは旧形式のため、\r\nインデックスの情報が一部失われます。\r\n続行しますか？";
            // Uses a plain "OK" label plus cancel and NotDisplay, warning that the older format
            // loses some index data.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "OK", "キャンセル", null, SDialogCustomAction.NotDisplay);
        }

        /// <summary>
        /// 裏面画像取得の確認 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmImportBackImage(IWin32Window owner)
        {
            var message = "裏面画像を登録しますか？";
            // Yes/no prompt asking whether to register the back image too.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// ライブラリが無くて保存出来ない場合に表示
        /// </summary>
        public static SDialogResult QuestionLibraryNotFound(IWin32Window owner)
        {
            var message = "データを保存するためのライブラリがありません。\r\nライブラリを作成しますか？";
            // The yes branch leads to library creation, which the caller performs.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// エクスポートファイルの上書きを確認する の表示
        /// </summary>
        public static SDialogResult QuestionOverwriteAtExportFile(IWin32Window owner, string fileName)
        {
            var message = string.Format("“ {0} ”は既に存在します。\r\n置き換えますか？", fileName);
            // fileName appears inside curly quotes, padded with a space on each side.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// DNX100本体アップデート開始 の表示
        /// </summary>
        public static SDialogResult QuestionStartCaracalUpdate(IWin32Window owner, string version)
        {
            var message = String.Format("DNX100のファームウェアを {0} に更新します。\r\nよろしいですか？", version);
            // version is inserted as the caller's string with no parsing or formatting.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// モバイルライブラリの削除開始確認 の表示
        /// </summary>
        public static SDialogResult QuestionStopUseOcelot(IWin32Window owner)
        {
            var message = "DA-1モバイルの利用を停止すると、モバイルライブラリ中の\r\nすべてのストックに関する情報が削除されます。\r\n一度削除されると、もとに戻すことはできません。\r\n利用を停止しますか？\r\n※PCに保存したDMSファイルは削除されません。";
            // The final line notes that DMS files saved on the PC are not deleted, only the mobile
            // library's stock information.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 先頭から検索を続けますか の表示
        /// </summary>
        public static SDialogResult QuestionContinueSearchByTop(IWin32Window owner)
        {
            var message = "最後まで検索しました。\r\n先頭から検索を続けますか？";
            // Pair with QuestionContinueSearchByBottom: this one runs when a forward search
            // reaches the end and offers to wrap to the top.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 最後から検索を続けますか の表示
        /// </summary>
        public static SDialogResult QuestionContinueSearchByBottom(IWin32Window owner)
        {
            var message = "先頭まで検索しました。\r\n最後から検索を続けますか？";
            // The backward counterpart, offered on reaching the top.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// ライブラリの中のストックデータも削除する の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDeleteLibraryFiles(IWin32Window owner)
        {
            var message = "ライブラリの中のストックデータも削除しますか？";
            // Three labels, yes, no and cancel, so the caller can tell apart deleting the files,
            // keeping them, and aborting the whole delete.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ", "キャンセル");
        }

        /// <summary>
        /// ライブラリを削除すると、データベースを削除します の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDeleteLibrary(IWin32Window owner)
        {
            var message = "ライブラリの中のストックデータを削除すると、\r\nすべての名刺データが削除されます。\r\n本当に削除しますか？";
            // A second, stronger confirmation after QuestionConfirmDeleteLibraryFiles, again with
            // a cancel option.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ", "キャンセル");
        }

        /// <summary>
        /// ストックを削除すると、データベースを削除します の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDeleteStock(IWin32Window owner)
        {
            var message = "ストックを削除すると、\r\nストックの中のすべての名刺データが削除されます。\r\nストックを削除しますか？";
            // Stock deletion states that every card inside is removed, and offers only yes/no.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// バックアップデータが上書きされる の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDnh20BackupOverwrite(IWin32Window owner)
        {
            var message = "DNH20に保存されているバックアップデータが上書きされます。\r\nよろしいですか？";
            // Asks before overwriting the backup stored on the device.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// バックアップデータの削除 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDeleteBackup(IWin32Window owner, string backupName)
        {
            var message = string.Format("“{0}”を削除しますか？\r\n注意！\u3000この操作は元に戻せません。", backupName);
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// ボックスを削除すると、ボックスデータが削除されます。 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDeleteBox(IWin32Window owner)
        {
            var message = "ボックスを削除すると、\r\nボックスの中のすべての名刺データが削除されます。\r\nボックスを削除しますか？";
            // Same wording pattern as QuestionConfirmDeleteStock, applied to a box.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 「重ねる」か「破棄」の警告の表示
        /// </summary>
        public static SDialogResult QuestionSelectFreeHandMemoMoveMode(IWin32Window owner)
        {
            var message = "コピー先のデータ形式は手描きメモ非対応です。\r\n手描きメモの移行方法を選んでください。";
            // The three labels are discard, overlay on front and overlay on back, with no plain
            // cancel. The caller maps each returned result to a handwritten-memo handling mode.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message,
                "破棄する", "表面に重ねる", "裏面に重ねる");
        }

        /// <summary>
        /// DNH20バックアップファイルにパスワードを指定する の表示
        /// </summary>
        public static SDialogResult QuestionSetPasswordForBackup(IWin32Window owner)
        {
            var message = "バックアップデータに\r\nパスワードを設定しますか？";
            // Yes means the caller then asks for a password; this method collects none.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// DA-1送信データファイルにパスワードを指定する の表示
        /// </summary>
        public static SDialogResult QuestionSetPasswordForOcelot(IWin32Window owner)
        {
            var message = "送信データにパスワードを設定しますか？";
            // Same as QuestionSetPasswordForBackup, but for send data.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// グループ削除の確認 の表示
        /// </summary>
        public static SDialogResult QuestionDeleteGroup(IWin32Window owner, GroupKind groupKind)
        {
            var message = string.Format("{0}を削除しますか？", GroupKindName.ToString(groupKind));
            // The group kind name from GroupKindName fills the single placeholder.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 設定の変更に伴い削除される項目 の表示
        /// </summary>
        public static SDialogResult QuestionDeleteCannotConvertItem(IWin32Window owner, List<string> itemNames)
        {
            // Header text. The loop then appends one bullet line per item, joined with \n rather
            // than the \r\n used elsewhere.
            var message = "マイ名刺設定を変更すると、以下の項目が削除されます。\r\n変更しますか？";

            // With ["A","B"] the message ends "…変更しますか？\n・A\n・B". An empty list leaves only the
            // header, and a null list throws NullReferenceException in foreach.
            foreach (var itemName in itemNames)
            {
                message += "\n・" + itemName;
            }

            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 裏面削除の確認 の表示
        /// </summary>
        public static SDialogResult QuestionDeleteBackImage(IWin32Window owner)
        {
            var message = "裏面画像を削除しますか？";
            // Yes/no prompt before deleting the back image.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 名刺一件削除の確認 の表示
        /// </summary>
        public static SDialogResult QuestionDeleteNameCardData(IWin32Window owner, string caption)
        {
            // Default text, used when no caption is supplied.
            var message = "選択した名刺を削除しますか？";
            // Both null and "" keep the generic text; any other caption replaces it, so "Sample"
            // gives "Sample\r\nの名刺を削除しますか？".
            if (!String.IsNullOrEmpty(caption))
            {
                message = caption + "\r\nの名刺を削除しますか？";
            }
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// DMSファイル書き出し確認の表示
        /// </summary>
        public static SDialogResult QuestionExecuteExportDms(IWin32Window owner)
        {
            var message = "書き出しの実行には時間がかかる場合があります。\r\n実行しますか？";
            // Warns that the DMS export may take time, then asks whether to run it.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// データベースの整理確認 の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDatabaseOptimize(IWin32Window owner)
        {
            var message = "データベースの整理を実行しますか？\r\n\r\nこの処理には時間がかかることがあります。";
            // The blank line separates the question from the note that it may take time.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// 受信画像破棄確認の表示
        /// </summary>
        public static SDialogResult QuestionConfirmDiscardReceiveImage(IWin32Window owner)
        {
            var message = "受信画像を破棄しますか？";
            // The middle label is null, so "don't discard" comes first and "discard" third.
            // Callers must compare against the results for those positions.
            return SMessageBox.Question(owner, AppSettings.ApplicationName, message,
                "破棄しない", null, "破棄する");
        }

        #endregion

        #region ERROR

        /// <summary>
        /// ウェブブラウザが起動できません の表示
        /// </summary>
        public static SDialogResult ErrorStartWebBrowserFailed(IWin32Window owner)
        {
            var message = "ウェブブラウザが起動できません。\r\nウェブブラウザがインストールされていることを確認してください。\r\nエラーコード：E0106";
            // The error texts below end with a fixed code line. The codes are literal strings and
            // are shown as written.
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// アップデートサーバーに接続できません の表示
        /// </summary>
        public static SDialogResult ErrorWebRequestFailed(IWin32Window owner)
        {
            var message = "アップデートサーバーに接続できません。\r\nインターネットに接続していることを確認してください。\r\nエラーコード：E0201";
            // Shown when the update server cannot be reached; the text asks the user to check the
            // internet connection.
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100の応答コードエラーの場合
        /// </summary>
        public static SDialogResult ErrorCaracalReturnCode(IWin32Window owner, int returnCode, string commandNumber)
        {
            //ビジー状態の場合
            if (returnCode == 113)
            {
                // The three checks above the switch run before any command number is looked at.
                // Return code 113 with command "26" therefore shows this busy warning and never
                // reaches ErrorCaracalUpdateFirmware.
                var message2 = "DNX100がビジー状態です。\r\nしばらくしても改善しない場合は、DNX100の電源を入れなおしてください。";
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            //ステータスが取得できない場合
            if (returnCode == 117)
            {
                // Status-unavailable case; like 113 it is a Warning, not an Error.
                var message2 = "DNX100のステータスが取得できません。\r\nしばらくしても改善しない場合は、DNX100の電源を入れなおしてください。";
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            //スキャン中の場合
            if (returnCode == 119)
            {
                // Scanning-in-progress case, the last device-wide code checked before dispatch.
                var message2 = "DNX100はスキャン中です。\r\nしばらく待ってから再度実行してください。";
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            // Command numbers arrive as strings and mostly come in pairs that share a handler.
            // Settings fetches are told apart by a "Get" suffix, so "09" and "09Get" go to
            // different methods.
            switch (commandNumber)
            {
                // "01" and "02" both go to the connection handler, which treats 100 specially.
                case "01": //DNX100に接続できません
                case "02":
                    return ErrorCaracalConnect(owner, returnCode);
                case "05": //パスワードの変更に失敗しました
                case "06":
                    return ErrorCaracalChangePassword(owner, returnCode);
                case "07": //デバイスの時刻設定の変更に失敗しました
                case "08":
                    return ErrorCaracalChangeSystemTimeSettings(owner, returnCode);
                // The "Get" variants of 09/10 report a failed settings fetch and have no in-use
                // branch.
                case "09Get":  //デバイスの設定情報の取得に失敗しました
                case "10Get":
                    return ErrorCaracalGetDeviceSettings(owner, returnCode);
                case "09":  //デバイスの設定変更に失敗しました
                case "10":
                    return ErrorCaracalChangeDeviceSettings(owner, returnCode);
                // The change variants of 11/12 check for 100 and 101, while the "11Get"/"12Get"
                // fetches below never do.
                case "11": // デバイスのネットワーク設定の変更に失敗しました
                case "12":
                    return ErrorCaracalChangeNetworkSettings(owner, returnCode);
                case "11Get": // デバイスのネットワーク設定の取得に失敗しました
                case "12Get":
                    return ErrorCaracalGetNetworkSettings(owner, returnCode);
                case "13": //DNX100のステータス情報を取得できませんでした
                case "14":
                    return ErrorCaracalGetStatus(owner, returnCode);
                case "15": //DNX100からエラーログを取得できませんでした
                case "16":
                    return ErrorCaracalGetErroLog(owner, returnCode);
                case "24": //初期化の開始に失敗しました
                case "25":
                    return ErrorCaracalStartInitializeDevice(owner, returnCode);
                // Four command numbers share the firmware handler, which checks 114 before the
                // in-use codes.
                case "26": //ファームウェアのアップデートに失敗しました
                case "27":
                case "28":
                case "29":
                    return ErrorCaracalUpdateFirmware(owner, returnCode);
                // Any other command string, including null or an unrecognised one, shows the
                // unknown return code error, whatever the code.
                default:                 //応答コードが不正です。
                    return ErrorCaracalReturnCodeUnknown(owner, returnCode);
            }
        }

        /// <summary>
        ///  応答コードが不正です の表示
        /// </summary>
        public static SDialogResult ErrorCaracalReturnCodeUnknown(IWin32Window owner, int returnCode)
        {
            // The return code appears in parentheses before the fixed code line.
            var message = string.Format("応答コードが不正です。({0})\r\nエラーコード：E0404", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100に接続できません の表示
        /// </summary>
        public static SDialogResult ErrorCaracalConnect(IWin32Window owner, int returnCode)
        {
            // Only 100 counts as in use here. Code 101 falls through to the E0414 error, unlike
            // the change handlers, which test both.
            if (returnCode == 100)
            {
                var message2 = "他のユーザーがUSB接続中のため、\r\nネットワークで利用できません。";
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            // For example, returnCode 5 gives "DNX100に接続できません。(5)" followed by the code line.
            var message = string.Format("DNX100に接続できません。({0})\r\nエラーコード：E0414", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// パスワードの変更に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalChangePassword(IWin32Window owner, int returnCode)
        {
            // 100 and 101 both produce an in-use warning that still shows the code. Every other
            // value becomes an Error.
            if (returnCode == 101 || returnCode == 100)
            {
                var message2 = string.Format("他のユーザーが使用中のため、\r\nパスワードを変更できません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            // Failure text for any return code that is not 100 or 101.
            var message = string.Format("パスワードの変更に失敗しました。({0})\r\nエラーコード：E0405", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// デバイスの時刻設定の変更に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalChangeSystemTimeSettings(IWin32Window owner, int returnCode)
        {
            // Same in-use split as the password handler, with time-setting wording.
            if (returnCode == 101 || returnCode == 100)
            {
                var message2 = string.Format("他のユーザーが使用中のため、\r\n時刻設定を変更できません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            var message = string.Format("デバイスの時刻設定の変更に失敗しました。({0})\r\nエラーコード：E0406", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// デバイスの設定情報の取得に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalGetDeviceSettings(IWin32Window owner, int returnCode)
        {
            // This fetch handler has no in-use branch, so every code, 100 included, shows as an
            // Error.
            var message = string.Format("デバイスの設定情報の取得に失敗しました。({0})\r\nエラーコード：E0415", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// デバイスの設定変更に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalChangeDeviceSettings(IWin32Window owner, int returnCode)
        {
            // Same 100/101 split; the warning wording names the device settings.
            if (returnCode == 101 || returnCode == 100)
            {
                var message2 = string.Format("他のユーザーが使用中のため、\r\n本体設定を変更できません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            var message = string.Format("デバイスの設定変更に失敗しました。({0})\r\nエラーコード：E0407", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// デバイスのネットワーク設定の変更に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalChangeNetworkSettings(IWin32Window owner, int returnCode)
        {
            // Network-change in-use split. InfoCaracalNeedRestartNetowrkSettings is the separate
            // success notice.
            if (returnCode == 101 || returnCode == 100)
            {
                var message2 = string.Format("他のユーザーが使用中のため、\r\nネットワーク設定を変更できません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            var message = string.Format("デバイスのネットワーク設定の変更に失敗しました。({0})\r\nエラーコード：E0408", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// デバイスのネットワーク設定の取得に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalGetNetworkSettings(IWin32Window owner, int returnCode)
        {
            // Fetch handler with no in-use branch, like the device settings fetch.
            var message = string.Format("デバイスのネットワーク設定の取得に失敗しました。({0})\r\nエラーコード：E0409", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100のステータス情報を取得できませんでした の表示
        /// </summary>
        public static SDialogResult ErrorCaracalGetStatus(IWin32Window owner, int returnCode)
        {
            // Status fetch failure; always an Error with the code in parentheses.
            var message = string.Format("DNX100のステータス情報を取得できませんでした。({0})\r\nエラーコード：E0410", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// DNX100からエラーログを取得できませんでした の表示
        /// </summary>
        public static SDialogResult ErrorCaracalGetErroLog(IWin32Window owner, int returnCode)
        {
            // Error log fetch failure; always an Error.
            var message = string.Format("DNX100からエラーログを取得できませんでした。({0})\r\nエラーコード：E0411", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 初期化の開始に失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalStartInitializeDevice(IWin32Window owner, int returnCode)
        {
            // Initialization in-use split, using the same codes as the other change handlers.
            if (returnCode == 101 || returnCode == 100)
            {
                var message2 = string.Format("他のユーザーが使用中のため、\r\n初期化を開始できません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            var message = string.Format("初期化の開始に失敗しました。({0})\r\nエラーコード：E0412", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ファームウェアのアップデートに失敗しました の表示
        /// </summary>
        public static SDialogResult ErrorCaracalUpdateFirmware(IWin32Window owner, int returnCode)
        {
            // 114 is tested first and delegates to WarnCaracalCannotUpdate, so that case shows no
            // code in parentheses.
            if (returnCode == 114)
            {
                return WarnCaracalCannotUpdate(owner);
            }
            if (returnCode == 101 || returnCode == 100)
            {
                // For example, returnCode 101 gives "他のユーザーが使用中のため、\r\nファームウェアをアップデートできません。(101)".
                var message2 = string.Format("他のユーザーが使用中のため、\r\nファームウェアをアップデートできません。({0})", returnCode);
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message2, "O　K");
            }

            var message = string.Format("ファームウェアのアップデートに失敗しました。({0})\r\nエラーコード：E0413", returnCode);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 通信処理でエラーが発生した場合 の表示
        /// </summary>
        public static SDialogResult ErrorCommunication(IWin32Window owner)
        {
            // Generic communication error, without a return code.
            var message = "通信エラーが発生しました。\r\nエラーコード：E0202";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 設定データベースが読み込めなかった旨表示
        /// </summary>
        public static SDialogResult ErrorSystemDatabase(IWin32Window owner)
        {
            var message = "設定ファイルが読み取れないため起動できません。\r\nファイルが破損している可能性があります。\r\n\r\n設定ファイルを初期化して再起動しますか？\r\nエラーコード：E0103";
            // An Error dialog with yes/no labels, where yes offers to reset the settings file and
            // restart. The caller must branch on the result, because nothing is reset here.
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        /// <summary>
        /// ファイルの作成に失敗した旨表示
        /// </summary>
        public static SDialogResult ErrorCreateFileFailed(IWin32Window owner, string path)
        {
            // The path sits in curly quotes on its own line. The file-operation errors below share
            // this layout.
            var message = string.Format("“{0}”\r\nを作成できませんでした。\r\nエラーコード：E0301", path);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ファイルの名称変更に失敗した旨表示
        /// </summary>
        public static SDialogResult ErrorRenameFileFailed(IWin32Window owner, string path)
        {
            // The rename failure suggests checking whether another application is using the file.
            var message = string.Format("“{0}”\r\nの名称が変更できませんでした。\r\n他のアプリケーションで使用中でないか確認してください。\r\nエラーコード：E0302", path);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ファイルの移動に失敗した旨表示
        /// </summary>
        public static SDialogResult ErrorMoveFileFailed(IWin32Window owner, string path)
        {
            // Same layout as the rename error, but for a failed move.
            var message = string.Format("“{0}”\r\nを移動できませんでした。\r\n他のアプリケーションで使用中でないか、確認してください。\r\nエラーコード：E0303", path);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ヘルプファイルの起動に失敗した旨表示
        /// </summary>
        public static SDialogResult ErrorLoadHelpFileFailed(IWin32Window owner)
        {
            // Help-file load failure with no file path.
            var message = "ヘルプファイルが読み込めません。\r\nエラーコード：E0107";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// データベースエラーの表示
        /// </summary>
        public static SDialogResult ErrorDatabase(IWin32Window owner, Exception ex)
        {
            // DbExceptionUtility turns the exception into a DbErrorCode. The branches below then
            // choose the text, and the three recoverable cases use Warning rather than Error.
            var dbErrorCode = DbExceptionUtility.GetDbErrorCode(ex);

            // Each branch assigns message and returns at once, so checks lower down only see codes
            // that no earlier branch matched.
            string message;

            // ファイルが見つからない場合の例
            // 「SQLite error (1): no such table: foo_table」
            //   -> ファイルは存在しているがテーブルが存在しない場合
            // 「unable to open database file
            // os_win.c:31237: (2) sqlite3WinOpen(C:\Hoge\hoge.dms) - The system cannot find the file specified. "」
            //   -> ファイルがもともと存在しない場合
            if (dbErrorCode == DbErrorCode.Error
             || dbErrorCode == DbErrorCode.CantOpen)
            {
                // Error is a broad category that also covers a missing table. This branch
                // therefore tells the user to refresh with F5 even when the file exists, which the
                // comment above illustrates.
                message = string.Format("データベースファイルが見つかりません。\r\nファイルが移動されたか、削除された可能性があります。\r\nF5キーを押して最新の状態に更新してください。");
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
            }

            // 読み取り専用
            if (dbErrorCode == DbErrorCode.Perm)
            {
                // Two literals are joined with +, and the string.Format call has no arguments, so
                // any brace added here would throw.
                message = string.Format("データベースファイルへのアクセス権限が不足しています。\r\n" +
                    "読み取り専用になっていないか、必要なアクセス権限を持っているか\r\n確認してください。");

                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
            }

            // 他の端末で使用中
            if (dbErrorCode == DbErrorCode.Locked || dbErrorCode == DbErrorCode.Busy)
            {
                // Both Locked and Busy are reported as another user editing, with no code shown.
                message = string.Format("他のユーザーが編集中のため、\r\nデータを読み取ることができません。\r\nしばらく待ってから再度実行してください。");
                return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
            }

            // その他のエラー
            message = string.Format("データベースエラーが発生しました。({0})\r\nエラーコード：E0102", (int)dbErrorCode);
            // Only this fallback is an Error, and it shows the numeric value of the code, so an
            // enum value of 11 appears as "(11)".
            return SMessageBox.Error(owner, AppSettings.ApplicationName,
                message, "O　K");
        }

        /// <summary>
        /// ファイルアクセスエラーの表示（ファイル捨象版）
        /// </summary>
        [Obsolete("このメッセージは使用しない。各自オーバーライドして対応すること")]
        public static SDialogResult ErrorIO(IWin32Window owner)
        {
            // The Obsolete attribute makes callers get a compiler warning. The overload taking
            // filePath gives the user the file name.
            var message = "ファイルにアクセスできませんでした。\r\n他のアプリケーションで使用中でないか確認してください。\r\nエラーコード：E0304";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message,"O　K");
        }

        /// <summary>
        /// ファイルアクセスエラーの表示
        /// </summary>
        public static SDialogResult ErrorIO(IWin32Window owner, string filePath)
        {
            // The file path appears in curly quotes, with a different code line from the path-less
            // overload.
            var message = string.Format("“{0}”\r\nにアクセスできませんでした。\r\n他のアプリケーションで使用中でないか確認してください。\r\nエラーコード：E0305", filePath);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message,"O　K");
        }

        /// <summary>
        /// 認証エラーの場合の表示
        /// </summary>
        public static SDialogResult ErrorUnauthorizedAccess(IWin32Window owner)
        {
            // Permission error text similar to the database Perm warning, but shown as an Error
            // with its own code.
            var message = "ファイルへのアクセス権限が不足しています。\r\n読み取り専用になっていないか、必要なアクセス権限を持っているか\r\n確認してください。\r\nエラーコード：E0306";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message,"O　K");
        }

        /// <summary>
        /// ライブラリが存在しない場合の表示
        /// </summary>
        public static SDialogResult ErrorLibraryNotFound(IWin32Window owner)
        {
            // No library registered. QuestionLibraryNotFound is the variant that offers to create
            // one.
            var message = "ライブラリが登録されていません。\r\nエラーコード：E0108";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// 未対応の例外が発生した に共通して使用するエラー表示
        /// </summary>
        public static SDialogResult ErrorRaiseException(IWin32Window owner, Exception ex)
        {
            // ExceptionHandler.OnException gets the first chance at the exception. Its boolean
            // result decides whether the generic error below is shown.
            var isShow = ExceptionHandler.OnException(owner, ex);

            // When the handler reports that it showed something, this returns SDialogResult.OK
            // without opening a second dialog. Otherwise ErrorUnknown shows the generic error and
            // its result is returned.
            if (isShow) return SDialogResult.OK;
            return ErrorUnknown(owner);
        }

        /// <summary>
        /// 未対応の例外が発生した に共通して使用するエラー表示
        /// </summary>
        public static SDialogResult ErrorUnknown(IWin32Window owner)
        {
            // The generic fallback error, also reached from ErrorRaiseException.
            var message = "原因不明のエラーが発生しました。\r\nエラーコード：E0101";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// データがないファイルがあり取り込み失敗 の表示
        /// </summary>
        public static SDialogResult WarnNoDataInImportFileFailed(IWin32Window owner, string fileName)
        {
            // Although it sits in the ERROR region, this is a Warning naming the import file in
            // curly quotes.
            var message = string.Format("取り込みファイル“ {0} ”に取り込み可能なデータがありません。", fileName);
            return SMessageBox.Warning(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ディスクの空き容量がない旨を表示
        /// </summary>
        public static SDialogResult ErrorDiskFull(IWin32Window owner)
        {
            // Disk-full is an Error with a code, unlike WarnDiskFullOnBackup.
            var message = "ディスクの空き容量が不足しています。\r\n不要なデータを削除してください。\r\nエラーコード：E0109";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// プロバイダに接続できない状態である旨を表示
        /// </summary>
        public static SDialogResult ErrorIpcRequestFailed(IWin32Window owner)
        {
            // Shown when information about the connected device cannot be fetched; the text
            // suggests the resident program may not be running.
            var message = "接続中デバイス情報が取得できませんでした。\r\n常駐プログラムが起動していない可能性があります。\r\nエラーコード：E0104";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message,"O　K");
        }

        /// <summary>
        ///  バックアップファイルが無い場合 の表示
        /// </summary>
        public static SDialogResult ErrorBackupFileNotExists(IWin32Window owner)
        {
            // Missing backup file reported as an Error, separate from the device-side warnings.
            var message = "バックアップデータファイルが見つかりません。\r\nエラーコード：E0501";
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// ファイル形式が不正  の表示
        /// </summary>
        public static SDialogResult ErrorFileFormatError(IWin32Window owner, string filePath)
        {
            // filePath in curly quotes on its own line, followed by the format error and its code.
            var message = string.Format("“{0}”\r\nのファイル形式が不正です。\r\nエラーコード：E0105", filePath);
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "O　K");
        }

        /// <summary>
        /// バックアップから取り込む際に、空き容量が足りていない際に表示するメッセージ
        /// </summary>
        public static SDialogResult ErrorDiskFullOnImportPcBackup(IWin32Window owner, string folderPath)
        {
            var driveRoot = Directory.GetDirectoryRoot(folderPath);
            // The message shows the folderPath argument as given, in curly quotes, not just the
            // drive.
            var message = String.Format("“{0}” の空き容量が不足しているため、取り込めません。\r\n不要なデータを削除するか、別のドライブに保存してください。", folderPath);

            // A single button labelled yes, so the user can only acknowledge.
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "はい");
        }

        /// <summary>
        /// バックアップから取り込む際に、空き容量が足りていない際に表示するメッセージ③
        /// </summary>
        public static SDialogResult ErrorDiskFullOnImportPcBackup2(IWin32Window owner, string folderPath)
        {
            var driveRoot = Directory.GetDirectoryRoot(folderPath);
            // This variant suggests the database tidy-up and asks whether to run it.
            var message = String.Format("“{0}” の空き容量が不足しているため、取り込めません。\r\n「データベースの整理」を実行すると、空き容量が増える可能性があります。\r\n「データベースの整理」を実行しますか？", folderPath);

            // Yes/no labels: a yes result is the caller's cue to run the tidy-up, which this
            // method does not start.
            return SMessageBox.Error(owner, AppSettings.ApplicationName, message, "はい", "いいえ");
        }

        #endregion

        #region NONE

        /// <summary>
        /// 保存先が選択されていない  の表示
        /// </summary>
        public static SDialogResult NoneSelectDnh20BackupDestination(IWin32Window owner)
        {
            var message = "バックアップの保存先を選択してください。";
            // A None-type dialog with its own caption and three destination labels: the device,
            // the PC, or both. AbortByClose is passed as the final argument.
            return SMessageBox.None(owner, "バックアップ", message, "DNH20", "PC", "DNH20とPC", SDialogCustomAction.AbortByClose);
        }

        /// <summary>
        /// 引用元が選択されていない の表示
        /// </summary>
        public static SDialogResult NoneSelectDnh20BackupSource(IWin32Window owner)
        {
            var message = "バックアップの引用元を選択してください。";
            // Only two source labels are offered, with null in the third slot, and the same
            // AbortByClose argument as the destination prompt.
            return SMessageBox.None(owner, "バックアップ", message, "DNH20", "PC", null, SDialogCustomAction.AbortByClose);
        }

        #endregion
    }
}
