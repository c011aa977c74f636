namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// リムーバブルドライブの取り出し・読み込みの結果を表します。
    /// </summary>
    public enum DeviceIoControlResults
    {
        /// <summary>成功</summary>
        Success = 0,
        /// <summary>ドライブの種類が不明</summary>
        UnknownDriveType,
        /// <summary>ドライブが存在しない</summary>
        DriveNotExists,
        /// <summary>リムーバブルディスクではない</summary>
        NotRemovableDisk,
        /// <summary>ボリュームを開けない</summary>
        VolumeOpenFailed,
        /// <summary>ボリュームをロックできない</summary>
        VolumeLockFailed,
        /// <summary>ボリュームのマウントを解除できない</summary>
        VolumeDismountFailed,
        /// <summary>ボリュームを取り出せない</summary>
        VolumeEjectFailed,
        /// <summary>ボリュームを読み込めない</summary>
        VolumeLoadFailed,
        /// <summary>デバイス番号を取得できない</summary>
        GetDeviceNumberFailed,
        /// <summary>DOS デバイス名を取得できない</summary>
        QueryDosDeviceFailed,
        /// <summary>ドライブのデバイスインスタンスを取得できない</summary>
        GetDrivesDevInstFailed,
    }
}
