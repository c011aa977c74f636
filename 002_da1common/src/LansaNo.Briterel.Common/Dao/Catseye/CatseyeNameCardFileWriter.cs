using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;
using LansaNo.Briterel.Common.Constants.Catseye;
using System.Drawing;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// 交換用キャッツアイ個人情報ファイルの書き出しクラスです。
    /// </summary>
    public class CatseyeNameCardFileWriter : CatseyeFileWriterBase<CatseyeNameCardData>
    {
        /// <summary>
        /// ダミー画像の背景色
        /// </summary>
        public Color ImageBackground
        {
            get { return imageBackground; }
            set { imageBackground = value; }
        }
        /// <summary>
        /// ダミー画像の背景色
        /// </summary>
        private Color imageBackground = CatseyeCommonConstants.DummyImageBackgroundRed;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public CatseyeNameCardFileWriter(string fileName) : base(fileName, "Shift_JIS") { }

        /// <summary>
        /// 個人情報ファイルを書き込みます。
        /// </summary>
        /// <param name="data">書き込む名刺データ</param>
        public override void Write(CatseyeNameCardData data)
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
	        {
                // FileMode.Open expects an existing file. Only the first 12638 bytes are
                // rewritten, so the stored images stay in place.
                Open(FileMode.Open);
            }

            // The converter's return value replaces this buffer, so the length written is the
            // length it returns.
            byte[] byteArray = new byte[12638];

            byteArray = CatseyeNameCardDataConverter.ToByteArray(data, byteArray);

            writer.Seek(0, SeekOrigin.Begin);
            writer.Write(byteArray);

            // 背景画像無し、かつファイルサイズが841038バイトを超えていたら
            if (data.BackImageMark == 0 &&
                    841038 < writer.BaseStream.Length)
            {
                // ファイルサイズを841038バイトに切り詰める
                writer.BaseStream.SetLength(841038);
            }
        }

        /// <summary>
        /// Raw bytes are written from offset 0 with no header or image layout applied.
        /// </summary>
        public void CreateFile(byte[] bytes)
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open(FileMode.Create);
            }
            writer.Seek(0, SeekOrigin.Begin);
            writer.Write(bytes);

        }

        /// <summary>
        /// 交換用の名刺データファイルを作成します。
        /// </summary>
        public bool CreateFile(CatseyeNameCardData data, Image frontImage, Image backImage)
        {
            bool hasErrors = true;

            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open(FileMode.Create);
            }

            // 表面画像がなければダミー画像
            if (frontImage == null)
                frontImage = Resources.thumbnail_noimage;

            // ファイルの裏面がなければ有無フラグ、有無ファイル名消去
            if (backImage == null)
            {
                // This changes the caller's data object, and it must happen before ToByteArray so
                // that the header records no back image.
                data.BackImageFileName = string.Empty;
                data.BackImageMark = 0;
            }

            // ファイルを初期化
            byte[] byteArray;
            if (backImage == null)
            {
                // 841038 bytes hold the header and the three front images; 1033038 adds the
                // 192000-byte 400×240 back image.
                byteArray = new byte[841038];
            }
            else
            {
                byteArray = new byte[1033038];
            }

            // 個人情報の書き込み
            byteArray = CatseyeNameCardDataConverter.ToByteArray(data, byteArray);

            // 大名刺サイズに変換
            Byte[] byteImageLargeCard = CatseyeNameCardImageConverter.ToRGB565ByteArray(frontImage,
                new Size(800, 480));
            // 中名刺サイズに変換
            Byte[] byteImageMiddleCard = CatseyeNameCardImageConverter.ToRGB565ByteArray(frontImage,
                new Size(208, 125));
            // 小名刺サイズに変換
            Byte[] byteImageSmallCard = CatseyeNameCardImageConverter.ToRGB565ByteArray(frontImage,
                new Size(84, 50));

            // 小名刺を 12638 バイト目から格納
            byteImageSmallCard.CopyTo(byteArray, 12638);

            // 中名刺を 21038 バイト目から格納
            byteImageMiddleCard.CopyTo(byteArray, 21038);

            // 大名刺を 73038 バイト目から格納
            byteImageLargeCard.CopyTo(byteArray, 73038);

            // 裏面がなければスキップ
            if (backImage != null)
            {
                // 裏名刺サイズに変換
                Byte[] byteImageBackCard = CatseyeNameCardImageConverter.ToRGB565ByteArray(backImage,
                    new Size(400, 240));

                // 裏名刺を 841038 バイト目から格納
                byteImageBackCard.CopyTo(byteArray, 841038);
            }

            // The buffer length decides how much is written: 841038 or 1033038 bytes from offset
            // 0.
            writer.Seek(0, SeekOrigin.Begin);
            writer.Write(byteArray);

            // ファイルの裏面がなく、既存ファイルのサイズが大きかったら切り詰める
            if (backImage == null &&
                    841038 < writer.BaseStream.Length)
            {
                // If the stream was already longer, the old bytes past 841038 would remain and
                // still read as a back image.
                writer.BaseStream.SetLength(841038);
            }

            return hasErrors;
        }
    }
}
