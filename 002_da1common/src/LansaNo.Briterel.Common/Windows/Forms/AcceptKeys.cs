namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// STextBox が入力を受け付けるキーの種類を表します。
    /// </summary>
    public enum AcceptKeys
    {
        /// <summary>すべての文字</summary>
        All,
        /// <summary>すべての文字（カナに変換）</summary>
        AllKana,
        /// <summary>外字環境フォント FontPitrec で表示できる文字</summary>
        Pitrec,
        /// <summary>外字環境フォント FontPitrec で表示できるカナ</summary>
        PitrecKana,
        /// <summary>Shift_JIS で表せる文字</summary>
        ShiftJIS,
        /// <summary>半角文字のみ</summary>
        HalfWidth,
        /// <summary>数値のみ</summary>
        NumberOnly,
        /// <summary>半角英数字のみ</summary>
        NumberAndAlphabet,
        /// <summary>ファイル名に使える文字</summary>
        FileName,
        /// <summary>フォルダパスに使える文字</summary>
        FilePath,
        /// <summary>CARACAL 接続先ホスト名に使える文字</summary>
        CaracalHostName,
    }
}
