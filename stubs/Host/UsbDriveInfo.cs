// 置き換え: USB ドライブ情報（Windows ではドライブ文字と WMI の Win32_LogicalDisk・Win32_DiskDrive・
// Win32_PnPEntity から作る UsbDriveInfo）の代わり。Mono の DriveInfo にはドライブ文字がなく、
// System.Management の WMI は NotImplementedException を投げるため、環境変数 DA1_USB_DRIVES に
// ':' 区切りで挙げたフォルダを E: から順に USB ドライブとして見せる。ベンダー ID・プロダクト ID は
// フォルダの中身から決める（PITREC2 があれば Catseye2、PITREC3 があれば Catseye3、ほかは Coyote）。
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// USBドライブ情報（フォルダを USB ドライブとして見せる置き換え）
    /// </summary>
    public class UsbDriveInfo
    {
        /// <summary>USB ドライブとして見せるフォルダを挙げる環境変数</summary>
        public const string DrivesVariable = "DA1_USB_DRIVES";

        private readonly char driveLetter;
        private readonly DirectoryInfo rootDirectory;

        /// <summary>ベンダーID</summary>
        public string VendorId { get; set; }

        /// <summary>プロダクトID</summary>
        public string ProductId { get; set; }

        /// <summary>ドライブが使えるか（フォルダがあるか）</summary>
        public bool IsReady
        {
            get { return this.rootDirectory.Exists; }
        }

        /// <summary>ドライブ名（E:\ など）</summary>
        public string Name
        {
            get { return this.driveLetter + @":\"; }
        }

        /// <summary>ルートディレクトリ（見せているフォルダ）</summary>
        public DirectoryInfo RootDirectory
        {
            get { return this.rootDirectory; }
        }

        private UsbDriveInfo(char driveLetter, string folder)
        {
            this.driveLetter = driveLetter;
            this.rootDirectory = new DirectoryInfo(folder);
            if (Directory.Exists(Path.Combine(folder, "PITREC2")))
            {
                this.VendorId = AppSettings.VendorIdCatseye2;
                this.ProductId = AppSettings.ProductIdCatseye2;
            }
            else if (Directory.Exists(Path.Combine(folder, "PITREC3")))
            {
                this.VendorId = AppSettings.VendorIdCatseye3;
                this.ProductId = AppSettings.ProductIdCatseye3;
            }
            else
            {
                this.VendorId = AppSettings.VendorIdCoyote;
                this.ProductId = AppSettings.ProductIdCoyote;
            }
        }

        /// <summary>
        /// 使用可能なドライブ一覧を取得します。
        /// </summary>
        public static UsbDriveInfo[] GetDrives()
        {
            List<UsbDriveInfo> list = new List<UsbDriveInfo>();
            string drives = Environment.GetEnvironmentVariable(DrivesVariable);
            if (String.IsNullOrEmpty(drives))
            {
                return list.ToArray();
            }
            char letter = 'E';
            foreach (string folder in drives.Split(':'))
            {
                UsbDriveInfo info = new UsbDriveInfo(letter++, folder);
                if (info.IsReady)
                {
                    list.Add(info);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// ドライブレターを指定して使用可能なドライブを取得します。
        /// </summary>
        public static UsbDriveInfo GetDrive(char driveLetter)
        {
            foreach (UsbDriveInfo info in GetDrives())
            {
                if (info.driveLetter == Char.ToUpper(driveLetter))
                {
                    return info;
                }
            }
            return null;
        }
    }
}
