using System.IO;
using LansaNo.Briterel.Common.Entity.Catseye;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// キャッツアイのパスワードファイル(PITREC_password.nc)の書き出しクラスです。
    /// シリアル番号12バイト、パスワード17バイト、パスワードマーク1バイトを書き出します。
    /// </summary>
    public class CatseyePasswordFileWriter : CatseyeFileWriterBase<CatseyeSerialPasswordData>
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public CatseyePasswordFileWriter(string fileName) : base(fileName, "Shift_JIS") { }

        /// <summary>
        /// シリアル番号とパスワードを書き込みます。
        /// </summary>
        /// <param name="data">シリアル番号とパスワード</param>
        public override void Write(CatseyeSerialPasswordData data)
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open(FileMode.Create);
            }
            WriteString(data.SerialNumber, 12);
            WriteString(data.Password, 17);
            WriteInt32(data.PasswordMark, 1);
        }
    }
}
