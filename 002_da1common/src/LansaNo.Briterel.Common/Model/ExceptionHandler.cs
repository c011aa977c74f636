/*
 * Turns an exception into a log entry and a user message, choosing the message by an application
 * exception's error code or by a system exception's type. OnException unwraps one level: an
 * application exception nested directly inside another exception, or the inner exception of a
 * plain System.Exception, is handled instead of the wrapper. The return value is false only for an
 * application error code with no branch here, which leaves that case to the caller.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model {
    public static class ExceptionHandler {
        public static bool OnException(IWin32Window owner, Exception ex) {
            if (ex is BriterelException) {
                return OnBriterelException(owner, (BriterelException)ex);
            } else if (ex.InnerException is BriterelException) {
                return OnBriterelException(owner, (BriterelException)ex.InnerException);
            } else if (ex.GetType().FullName == typeof(Exception).FullName && ex.InnerException != null) {
                return OnSystemException(owner, ex.InnerException);
            } else {
                return OnSystemException(owner, ex);
            }
        }

        private static bool OnBriterelException(IWin32Window owner, BriterelException ex) {
            // Every application exception is logged before its code is checked, including codes
            // that end up returning false.
            Logger.Error(@"アプリケーション例外発生", ex);
            if (ex.ErrorCode == BriterelErrorCode.CreateFileFailed) {
                MessagePopup.ErrorCreateFileFailed(owner, ex.Appendix);
            } else if (ex.ErrorCode == BriterelErrorCode.RenameFileFailed) {
                MessagePopup.ErrorRenameFileFailed(owner, ex.Appendix);
            } else if (ex.ErrorCode == BriterelErrorCode.MoveFileFailed) {
                MessagePopup.ErrorMoveFileFailed(owner, ex.Appendix);
            } else if (ex.ErrorCode == BriterelErrorCode.DatabaseError) {
                MessagePopup.ErrorDatabase(owner, ex);
            } else if (ex.ErrorCode == BriterelErrorCode.CommunicationError) {
                MessagePopup.ErrorCommunication(owner);
            } else if (ex.ErrorCode == BriterelErrorCode.HttpRequestTimeout) {
                MessagePopup.ErrorWebRequestFailed(owner);
            } else if (ex.ErrorCode == BriterelErrorCode.IpcRequestFailed) {
                MessagePopup.ErrorIpcRequestFailed(owner);
            } else if (ex.ErrorCode == BriterelErrorCode.DiskFullError) {
                MessagePopup.ErrorDiskFull(owner);
            } else if (ex.ErrorCode == BriterelErrorCode.Loading) {
                MessagePopup.WarnLoading(owner);
            } else if (ex.ErrorCode == BriterelErrorCode.AbortLock) {
                // エラーメッセージ表示なし
            } else if (ex.ErrorCode == BriterelErrorCode.SystemDatabaseError) {
                // Only on OK is the system database moved aside: the model is terminated and the
                // daemon stopped first, then FileNameUtil.Rename is applied to the database file
                // and the application restarts.
                SDialogResult dr = MessagePopup.ErrorSystemDatabase(owner);
                if (dr == SDialogResult.OK) {
                    try {
                        // システムデータベースを削除し、アプリケーションを再起動する。
                        SystemDatabaseModel.Instance.Terminate();
                        BriterelIpcClient.TerminateDaemonProgram();
                        FileNameUtil.Rename(FileNameConstants.SystemDatabaseFilePath);
                    } catch (Exception ex2) {
                        // If any of those steps fails, the user sees an I/O error naming the
                        // database path, and the application exits instead of restarting.
                        Logger.Error(@"削除失敗", ex2);
                        MessagePopup.ErrorIO(owner, FileNameConstants.SystemDatabaseFilePath);
                        Application.Exit();
                        return true;
                    }
                    Application.Restart();
                }
            } else {
                return false;
            }
            return true;
        }

        private static bool OnSystemException(IWin32Window owner, Exception ex) {
            // These three types are unrelated, so branch order does not change the result; every
            // branch logs and shows a message, and the method returns true.
            if (ex is System.Data.Common.DbException) {
                Logger.Error(@"データベースエラー発生", ex);
                MessagePopup.ErrorDatabase(owner, ex);
            } else if (ex is System.IO.IOException) {
                Logger.Error(@"入出力エラー発生", ex);
                MessagePopup.ErrorIO(owner);
            } else if (ex is System.UnauthorizedAccessException) {
                Logger.Error(@"アクセス権エラー発生", ex);
                MessagePopup.ErrorUnauthorizedAccess(owner);
            } else {
                Logger.Error(@"その他の例外発生", ex);
                MessagePopup.ErrorUnknown(owner);
            }
            return true;
        }
    }

}
