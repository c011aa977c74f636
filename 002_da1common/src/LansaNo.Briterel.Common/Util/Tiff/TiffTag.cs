namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// TIFF のタグを表します。
    /// </summary>
    public enum TiffTag
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>サブファイルの種類</summary>
        NewSubfileType = 254,
        /// <summary>画像の幅</summary>
        ImageWidth = 256,
        /// <summary>画像の高さ</summary>
        ImageLength = 257,
        /// <summary>サンプルあたりのビット数</summary>
        BitsPerSample = 258,
        /// <summary>圧縮形式</summary>
        Compression = 259,
        /// <summary>色空間</summary>
        PhotometricInterpretation = 262,
        /// <summary>ストリップの位置</summary>
        StripOffsets = 273,
        /// <summary>ピクセルあたりのサンプル数</summary>
        SamplesPerPixel = 277,
        /// <summary>ストリップあたりの行数</summary>
        RowsPerStrip = 278,
        /// <summary>ストリップのバイト数</summary>
        StripByteCounts = 279,
        /// <summary>横方向の解像度</summary>
        XResolution = 282,
        /// <summary>縦方向の解像度</summary>
        YResolution = 283,
        /// <summary>サンプルの並び</summary>
        PlanarConfiguration = 284,
        /// <summary>解像度の単位</summary>
        ResolutionUnit = 296,
        /// <summary>JPEG の処理方式</summary>
        JPEGProc = 512,
        /// <summary>JPEG データの位置</summary>
        JPEGInterchangeFormat = 513,
        /// <summary>JPEG データの長さ</summary>
        JPEGInterchangeFormatLength = 514,
        /// <summary>JPEG のリスタート間隔</summary>
        JPEGRestartInterval = 515,
        /// <summary>JPEG の量子化テーブルの位置</summary>
        JPEGQTables = 519,
        /// <summary>JPEG の DC ハフマンテーブルの位置</summary>
        JPEGDCTables = 520,
        /// <summary>JPEG の AC ハフマンテーブルの位置</summary>
        JPEGACTables = 521,
        /// <summary>YCbCr のサブサンプリング</summary>
        YCbCrSubSampling = 530,
        /// <summary>YCbCr の位置</summary>
        YCbCrPositioning = 531,
        /// <summary>黒と白の基準値</summary>
        ReferenceBlackWhite = 532,
    }
}
