namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// BriterelException が持つエラーコードです。
    /// </summary>
    public enum BriterelErrorCode
    {
        /// <summary>不明なエラー</summary>
        UnknownError,
        /// <summary>ファイルの作成に失敗</summary>
        CreateFileFailed,
        /// <summary>ファイル名の変更に失敗</summary>
        RenameFileFailed,
        /// <summary>ファイルの移動に失敗</summary>
        MoveFileFailed,
        /// <summary>データベースエラー</summary>
        DatabaseError,
        /// <summary>システムデータベースエラー</summary>
        SystemDatabaseError,
        /// <summary>通信エラー</summary>
        CommunicationError,
        /// <summary>HTTP 要求のタイムアウト</summary>
        HttpRequestTimeout,
        /// <summary>IPC 要求の失敗</summary>
        IpcRequestFailed,
        /// <summary>ディスクの空き容量不足</summary>
        DiskFullError,
        /// <summary>読み込み中</summary>
        Loading,
        /// <summary>ロック待ちの中断</summary>
        AbortLock,
    }
}
