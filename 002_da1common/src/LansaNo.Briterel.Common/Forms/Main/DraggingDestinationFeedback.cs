namespace LansaNo.Briterel.Common.Forms.Main
{
    /// <summary>
    /// ドラッグ中のドロップ先に表示するフィードバックの種類を表します。
    /// </summary>
    public enum DraggingDestinationFeedback
    {
        /// <summary>なし</summary>
        None,
        /// <summary>前に挿入</summary>
        InsertToPrev,
        /// <summary>次に挿入</summary>
        InsertToNext,
        /// <summary>自身へ取り込み</summary>
        ImportToSelf,
    }
}
