/*
 * Ejects or reloads media in a removable drive chosen by a single letter. It does this through the
 * kernel32 and setupapi calls declared in the nested Native class. Each public operation first
 * checks GetDriveType, then opens the volume as \\.\X:, locks it with retries, and sends
 * DeviceIoControl requests on that one handle, which a finally block closes. EjectDevice dismounts
 * the volume and physically ejects the media. EjectDevice2 instead finds the disk's device
 * instance by matching storage device numbers across present disk interfaces, dismounts, and then
 * asks the configuration manager to eject that instance's parent. Outcomes come back as
 * DeviceIoControlResults values; only a bad drive letter in the constructor throws.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// リムーバブルドライブの取り出しを制御する
    /// </summary>
    public class DeviceIoController
    {
        // ロックリトライの間隔＆最大数
        private const int LockRetryInterval = 500;	// 500ms
        /// <summary>
        /// Together these cap a lock wait at ten attempts with a 500 ms sleep after each failure,
        /// so LockVolume gives up after about 5 seconds; EjectDevice2 also reuses the interval
        /// between its eject requests.
        /// </summary>
        private const int LockRetryCount = 10;		// 10回
        // ボリューム名の形式
        private const string VolumeNameFormat = @"\\.\{0}:";
        // ルートディレクトリ名の形式
        private const string RootNameFormat = @"{0}:\";

        /// <summary>
        /// Native Code
        /// </summary>
        private class Native
        {
            // ドライブの種類
            internal enum DriveType : uint
            {
                /// <summary>
                /// The values match the codes GetDriveType returns; the public methods report 0 and
                /// 1 with their own results and reject every value other than 2.
                /// </summary>
                Unknown = 0,
                NoRootDir = 1,
                Removable = 2,
                Fixed = 3,
                Remote = 4,
                CDROM = 5,
                RAMDisk = 6,
            }
            // CreateFile()のアクセス種別
            internal enum DesiredAccess : uint
            {
                /// <summary>
                /// OpenVolume combines both flags so the volume handle can take lock, dismount and
                /// media requests; the disk handles opened during the device-number lookup use
                /// access 0 instead.
                /// </summary>
                GENERIC_READ = 0x80000000,
                GENERIC_WRITE = 0x40000000,
            }
            // CreateFile()の共有設定
            internal enum FileShareMode : uint
            {
                /// <summary>
                /// Both opens share read and write with other handles on the drive; Delete is never
                /// passed.
                /// </summary>
                Read = 0x00000001,
                Write = 0x00000002,
                Delete = 0x00000004,
            }
            // CreateFile()のファイル作成モード
            internal enum CreationDisposition : uint
            {
                /// <summary>
                /// With OPEN_EXISTING, CreateFile fails rather than creating anything when the
                /// device path is absent.
                /// </summary>
                OPEN_EXISTING = 3,
            }
            // CreateFile失敗時の定数
            internal static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
            // DeviceIoControlのパラメータ
            internal class IoControlCode
            {
                // デバイスタイプ値
                private const uint FILE_DEVICE_MASS_STORAGE = 0x0000002d;
                // デバイスコモンコントロールメソッド値
                private const uint IOCTL_STORAGE_BASE = FILE_DEVICE_MASS_STORAGE;
                // メソッド値
                private const uint METHOD_BUFFERED = 0;
                // アクセス値
                private const uint FILE_READ_ACCESS = (0x00000001);
                // コントロールコード値
                public static readonly IoControlCode FSCTL_LOCK_VOLUME = new IoControlCode(589848);
                public static readonly IoControlCode FSCTL_UNLOCK_VOLUME = new IoControlCode(589852);
                public static readonly IoControlCode FSCTL_DISMOUNT_VOLUME = new IoControlCode(589856);
                /// <summary>
                /// Example for this code: 0x2D &lt;&lt; 16 = 0x2D0000, access 1 &lt;&lt; 14 =
                /// 0x4000, function 0x0201 &lt;&lt; 2 = 0x804, method 0, giving 0x2D4804; the next
                /// two differ only in function (0x808 and 0x80C in the low bits).
                /// </summary>
                public static readonly IoControlCode IOCTL_STORAGE_MEDIA_REMOVAL = new IoControlCode(CTL_CODE(IOCTL_STORAGE_BASE, 0x0201, METHOD_BUFFERED, FILE_READ_ACCESS));
                public static readonly IoControlCode IOCTL_STORAGE_EJECT_MEDIA = new IoControlCode(CTL_CODE(IOCTL_STORAGE_BASE, 0x0202, METHOD_BUFFERED, FILE_READ_ACCESS));
                public static readonly IoControlCode IOCTL_STORAGE_LOAD_MEDIA = new IoControlCode(CTL_CODE(IOCTL_STORAGE_BASE, 0x0203, METHOD_BUFFERED, FILE_READ_ACCESS));
                public static readonly IoControlCode IOCTL_STORAGE_GET_DEVICE_NUMBER = new IoControlCode(0x002d1080);
                // 値
                private uint value;
                public uint Value
                {
                    get { return value; }
                }
                /// <summary>
                /// The constructor is private, so the static fields above are the only
                /// IoControlCode instances and callers pass one of them and read Value.
                /// </summary>
                private IoControlCode(uint value)
                {
                    this.value = value;
                }
                private static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
                {
                    // Packs device type into bits 16 and up, access into bits 14–15, function into
                    // bits 2–13 and method into bits 0–1.
                    return (((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method));
                }
            }
            [StructLayout(LayoutKind.Sequential)]
            internal struct STORAGE_DEVICE_NUMBER
            {
                /// <summary>
                /// Three sequential 32-bit ints (12 bytes), read from the output of
                /// IOCTL_STORAGE_GET_DEVICE_NUMBER; GetDeviceNumber keeps only DeviceNumber, so
                /// partitions are not told apart.
                /// </summary>
                public int DeviceType;
                public int DeviceNumber;
                public int PartitionNumber;
            }
            // GetDriveType
            [DllImport("kernel32.dll", EntryPoint = "GetDriveType")]
            internal static extern DriveType GetDriveType(
                [MarshalAs(UnmanagedType.LPStr)]string lpRootPathName
            );
            // CreateFile
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateFile(
                string lpFileName,
                uint dwDesiredAccess,
                uint dwShareMode,
                IntPtr SecurityAttributes,
                uint dwCreationDisposition,
                uint dwFlagsAndAttributes,
                IntPtr hTemplateFile
            );
            // CloseHandle
            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern bool CloseHandle(
                IntPtr hHandle
            );
            // DeviceIoControl
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool DeviceIoControl(
                IntPtr hDevice,                                     // handle to device
                uint dwIoControlCode,                               // IOCTLコード
                IntPtr InBuffer,
                int nInBufferSize,
                IntPtr OutBuffer,
                int nOutBufferSize,
                ref int pBytesReturned,
                [In] ref System.Threading.NativeOverlapped lpOverlapped
            );
            //通常デバイスのパス取得
            [DllImport("kernel32.dll")]
            public static extern uint QueryDosDevice(
                string lpDeviceName,
                StringBuilder lpTargetPath,
                int ucchMax
            );
            /// <summary>
            /// Returns a device information set for the interface class; the lookup compares it
            /// with INVALID_HANDLE_VALUE and releases it with SetupDiDestroyDeviceInfoList when a
            /// match is found.
            /// </summary>
            [DllImport("setupapi.dll")]
            public static extern IntPtr SetupDiGetClassDevs(
                ref Guid classGuid,
                int enumerator,
                IntPtr hwndParent,
                int flags
            );
            /// <summary>
            /// Both data parameters are classes, so they go to native code as pointers; memberIndex
            /// picks one interface, and a false return with ERROR_NO_MORE_ITEMS ends the
            /// enumeration.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool SetupDiEnumDeviceInterfaces(
                IntPtr deviceInfoSet,
                SP_DEVINFO_DATA deviceInfoData,
                ref Guid interfaceClassGuid,
                int memberIndex,
                SP_DEVICE_INTERFACE_DATA deviceInterfaceData
            );

            /// <summary>
            /// Called twice per interface: first with a null buffer to learn requiredSize, then
            /// with a buffer of that size. The second call also fills deviceInfoData, whose devInst
            /// is what the lookup returns.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool SetupDiGetDeviceInterfaceDetail(
                IntPtr deviceInfoSet,
                SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
                IntPtr deviceInterfaceDetailData,
                int deviceInterfaceDetailDataSize,
                ref int requiredSize,
                SP_DEVINFO_DATA deviceInfoData
            );

            [DllImport("setupapi.dll")]
            public static extern uint SetupDiDestroyDeviceInfoList(
                IntPtr deviceInfoSet
            );

            /// <summary>
            /// Writes the parent's device instance into pdnDevInst; EjectDevice2 ejects that parent
            /// rather than the disk instance found by device number.
            /// </summary>
            [DllImport("setupapi.dll")]
            public static extern int CM_Get_Parent(
                ref int pdnDevInst,
                int dnDevInst,
                int ulFlags
            );


            /// <summary>
            /// EjectDevice2 passes no veto buffers and treats a return of 0 as success.
            /// </summary>
            [DllImport("setupapi.dll")]
            public static extern int CM_Request_Device_Eject(
                int dnDevInst,
                IntPtr pVetoType,
                StringBuilder pszVetoName,
                int ulNameLength,
                int ulFlags
            );


            [StructLayout(LayoutKind.Sequential)]
            internal class SP_DEVICE_INTERFACE_DATA
            {
                /// <summary>
                /// The API checks cbSize, so every instance starts with its own marshaled size.
                /// </summary>
                public int cbSize = Marshal.SizeOf
                    (typeof(SP_DEVICE_INTERFACE_DATA));
                public Guid interfaceClassGuid = Guid.Empty;
                public int flags = 0;
                public IntPtr reserved = IntPtr.Zero;
            }

            /// <summary>
            /// With Pack = 2, Marshal.SizeOf gives 6 (4-byte cbSize plus one 2-byte char) rather
            /// than 8. devicePath is only the first character of a path that runs past the struct,
            /// and the reader skips the 4-byte cbSize to reach it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 2)]
            internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
            {
                public int cbSize;
                public short devicePath;
            }

            [StructLayout(LayoutKind.Sequential)]
            internal class SP_DEVINFO_DATA
            {
                public int cbSize = Marshal.SizeOf
                    (typeof(SP_DEVINFO_DATA));
                public Guid classGuid = Guid.Empty;
                public int devInst = 0;
                public IntPtr reserved = IntPtr.Zero;
            }


            /// <summary>
            /// Combined as 0x12, these limit the set to present devices and make the GUID an
            /// interface class.
            /// </summary>
            internal const int DIGCF_PRESENT = 0x00000002;
            internal const int DIGCF_DEVICEINTERFACE = (0x00000010);
            /// <summary>
            /// These two codes separate the normal end of enumeration from the expected failure of
            /// the buffer-size query.
            /// </summary>
            internal const int ERROR_NO_MORE_ITEMS = 259;
            internal const int ERROR_INSUFFICIENT_BUFFER = 122;
        }

        
        /// <summary>
        /// Always an uppercase letter A–Z, because the constructor rejects anything else and
        /// uppercases before storing.
        /// </summary>
        private char driveLetter;
        /// <summary>
        /// ドライブレター
        /// </summary>
        public char DriveLetter
        {
            get { return driveLetter; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="driveLetter">ドライブレター</param>
        public DeviceIoController(char driveLetter)
        {
            // ドライブレター存在チェック
            if (driveLetter < 'a' || 'z' < driveLetter)
                if (driveLetter < 'A' || 'Z' < driveLetter)
                    throw new ArgumentException("ドライブレターは、A～Zの範囲で指定してください。");

            // 大文字に
            driveLetter = Char.ToUpper(driveLetter);

            // 値を設定
            this.driveLetter = driveLetter;
        }

        /// <summary>
        /// デバイスをイジェクトする
        /// </summary>
        /// <returns>処理結果</returns>
        public DeviceIoControlResults EjectDevice()
        {
            // The steps run in this order: type check, open, lock, dismount, allow removal, eject,
            // unlock. Lock and dismount failures return at once, while a failed allow-removal
            // skips the eject but still unlocks.
            IntPtr hVolume;

            // ドライブの種類を取得
            Native.DriveType driveType = GetDriveType(driveLetter);

            // ドライブ未定義の場合はエラー
            if (driveType == Native.DriveType.Unknown)
                return DeviceIoControlResults.UnknownDriveType;
            // NoRootDir means the letter maps to no root directory and is reported as
            // DriveNotExists; any other non-Removable type, such as Fixed or CDROM, is rejected
            // next.
            if (driveType == Native.DriveType.NoRootDir)
                return DeviceIoControlResults.DriveNotExists;

            // リムーバブルディスクで無い場合もエラー
            if (driveType != Native.DriveType.Removable)
                return DeviceIoControlResults.NotRemovableDisk;

            // ドライブのボリュームを開く
            hVolume = OpenVolume(driveLetter);
            // An open failure returns before the try, so CloseVolume is never called on
            // INVALID_HANDLE_VALUE.
            if (hVolume == Native.INVALID_HANDLE_VALUE)
                return DeviceIoControlResults.VolumeOpenFailed;
            // Every return inside this block still goes through finally, so the handle is closed
            // whether lock or dismount fails or the eject completes.
            try
            {
                // ロックリトライ付きでロック
                if (LockVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeLockFailed;

                // ボリュームのディスマウント
                if (DismountVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeDismountFailed;

                // ここまでくれば、ドライブが切り離されたことになるが、
                // 誤動作回避のため物理的なイジェクトを行う

                // デフォルトは成功
                DeviceIoControlResults result = DeviceIoControlResults.Success;

                // メディアの取り出しを可能にする
                if (PreventRemovalOfVolume(hVolume) == false)
                    result = DeviceIoControlResults.VolumeEjectFailed;

                // メディアの排出
                else if (EjectVolume(hVolume) == false)
                    result = DeviceIoControlResults.VolumeEjectFailed; ;

                // アンロック（失敗してもまわりだけで動作しているのでスルー）
                UnlockVolume(hVolume);

                // The unlock outcome is ignored. The result is Success, or VolumeEjectFailed if
                // either the allow-removal step or the eject returned false.
                return result;
            }
            finally
            {
                // ボリュームを閉じる
                CloseVolume(hVolume);
            }
        }

        /// <summary>
        /// デバイスをイジェクトする
        /// </summary>
        /// <returns>処理結果</returns>
        public DeviceIoControlResults EjectDevice2()
        {
            // This path collects the device number, DOS name and parent instance while the volume
            // handle is open, then locks, dismounts and allows removal. The configuration-manager
            // eject runs only after finally has closed the handle.
            IntPtr hVolume;

            // ドライブの種類を取得
            Native.DriveType driveType = GetDriveType(driveLetter);

            // ドライブ未定義の場合はエラー
            if (driveType == Native.DriveType.Unknown)
                return DeviceIoControlResults.UnknownDriveType;
            if (driveType == Native.DriveType.NoRootDir)
                return DeviceIoControlResults.DriveNotExists;

            // リムーバブルディスクで無い場合もエラーへ
            if (driveType != Native.DriveType.Removable)
                return DeviceIoControlResults.NotRemovableDisk;

            // ドライブのボリュームを開く
            hVolume = OpenVolume(driveLetter);
            if (hVolume == Native.INVALID_HANDLE_VALUE)
                return DeviceIoControlResults.VolumeOpenFailed;
            
            // The parent device instance is set by CM_Get_Parent inside the try and used by the
            // eject loop after the handle is closed; every path that skips that call returns
            // before the loop.
            int p_devinst = 0;

            // Starts as Success and is lowered only by a failed allow-removal step; the eject loop
            // after finally runs only while it is still Success.
            DeviceIoControlResults result = DeviceIoControlResults.Success;

            try
            {
                //デバイス番号取得

                long deviceNum = GetDeviceNumber(hVolume);
                // -1 is GetDeviceNumber's value when the query wrote no bytes.
                if (deviceNum == -1)
                    return DeviceIoControlResults.GetDeviceNumberFailed;

                //DOS名取得
                StringBuilder nameTemp = new StringBuilder(250);
                // QueryDosDevice returns the count of characters stored, or 0 on failure; for 'E'
                // the name queried is "E:".
                uint q_ret = Native.QueryDosDevice(DriveLetter.ToString() + ":", nameTemp, 250);
                if (q_ret == 0)
                    return DeviceIoControlResults.QueryDosDeviceFailed;

                //デバイスインスタンス取得
                long n_inst = GetDrivesDevInstByDeviceNumber(deviceNum, driveType, nameTemp.ToString());
                // 0 is the lookup's value for both "not found" and any SetupAPI error.
                if (n_inst == 0)
                    return DeviceIoControlResults.GetDrivesDevInstFailed;

                //親ノード取得
                int m_ret = Native.CM_Get_Parent(ref p_devinst, (int)n_inst, 0);

                // ボリュームのアンマウント

                // ロックリトライ付きでロック
                if (LockVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeLockFailed;

                // ボリュームのディスマウント
                if (DismountVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeDismountFailed;

                // メディアの取り出しを可能にする
                if (PreventRemovalOfVolume(hVolume) == false)
                    result = DeviceIoControlResults.VolumeEjectFailed; ;

                // アンロック（失敗してもまわりだけで動作しているのでスルー）
                UnlockVolume(hVolume);
            }
            finally
            {
                // ボリュームを閉じる
                CloseVolume(hVolume);
            }

            // ここまでくれば、ドライブが切り離されたことになるが、
            // デバイスをOSから切り離すためにデバイスをイジェクトする
            if (result == DeviceIoControlResults.Success)
            {
                // Starts pessimistic, so only a zero return from a request makes it Success. Up to
                // three requests are made with a 500 ms sleep after each failure, including the
                // last, which adds at most about 1.5 seconds.
                result = DeviceIoControlResults.VolumeEjectFailed;
                // デバイスアイコンを外さない様にするため、リトライしてイジェクトを試みる
                for (int i = 1; i <= 3; i++)
                {
                    //デバイスイジェクト
                    int test = Native.CM_Request_Device_Eject(p_devinst, IntPtr.Zero, null, 0, 0);
                    if (test == 0)
                    {
                        result = DeviceIoControlResults.Success;
                        break;
                    }
                    System.Threading.Thread.Sleep(LockRetryInterval);
                }
            }
            // Success only if the volume steps passed and one eject request returned 0; otherwise
            // the step that failed.
            return result;
        }

        /// <summary>
        /// メディアをロードする（ドアを閉じる）
        /// </summary>
        /// <returns>処理結果</returns>
        public DeviceIoControlResults LoadDevice()
        {
            // Uses the same drive-type checks as EjectDevice, so the drive must report Removable.
            // Unlock runs only when load succeeds; a lock or load failure returns early, and
            // finally still closes the handle.
            IntPtr hVolume;

            // ドライブの種類を取得
            Native.DriveType driveType = GetDriveType(driveLetter);

            // ドライブ未定義の場合はエラー
            if (driveType == Native.DriveType.Unknown)
                return DeviceIoControlResults.UnknownDriveType;
            if (driveType == Native.DriveType.NoRootDir)
                return DeviceIoControlResults.DriveNotExists;

            // リムーバブルディスクで無い場合もエラーへ
            if (driveType != Native.DriveType.Removable)
                return DeviceIoControlResults.NotRemovableDisk;

            // ドライブのボリュームを開く
            hVolume = OpenVolume(driveLetter);
            if (hVolume == Native.INVALID_HANDLE_VALUE)
                return DeviceIoControlResults.VolumeOpenFailed;

            try
            {
                // ロックリトライ付きでロック
                if (LockVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeLockFailed;

                // ドア閉
                if (LoadVolume(hVolume) == false)
                    return DeviceIoControlResults.VolumeLoadFailed;

                // アンロック（失敗してもまわりだけで動作しているのでスルー）
                UnlockVolume(hVolume);
            }
            finally
            {
                // ボリュームを閉じる
                CloseVolume(hVolume);
            }

            // Reached only when both lock and load succeeded; the unlock result does not affect
            // it.
            return DeviceIoControlResults.Success;

        }

        // ドライブレターからドライブの種類を取得する
        private Native.DriveType GetDriveType(char driveLetter)
        {
            // For 'E' this builds "E:\", the root-path form GetDriveType takes.
            string rootName = String.Format(RootNameFormat, driveLetter);
            return Native.GetDriveType(rootName);
        }

        // ドライブレターからドライブのボリュームを開く
        private IntPtr OpenVolume(char driveLetter)
        {
            IntPtr hVolume;
            // For 'E' this is \\.\E:, the volume device path rather than its root directory.
            string volumeName = String.Format(VolumeNameFormat, driveLetter);
            Native.DesiredAccess da = Native.DesiredAccess.GENERIC_WRITE | Native.DesiredAccess.GENERIC_READ;
            // Flags are 0, so the handle is not opened for overlapped I/O and the DeviceIoControl
            // calls on it complete before returning.
            hVolume = Native.CreateFile(volumeName, (uint)da, (uint)(Native.FileShareMode.Write | Native.FileShareMode.Read), IntPtr.Zero, (uint)(Native.CreationDisposition.OPEN_EXISTING), 0, IntPtr.Zero);
            return hVolume;
        }

        // ハンドルをクローズする
        private bool CloseVolume(IntPtr volumeHandle)
        {
            // Every caller ignores the returned bool; it runs from the finally blocks.
            return Native.CloseHandle(volumeHandle);
        }

        // ボリュームをロックする
        private bool LockVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            bool result;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();
            // Each failed attempt sleeps LockRetryInterval before the next, and after
            // LockRetryCount failures the method returns false. The same zeroed overlapped struct
            // and byte counter are reused across attempts.
            for (int i = 0; i < LockRetryCount; i++)
            {
                result = Native.DeviceIoControl(volumeHandle, Native.IoControlCode.FSCTL_LOCK_VOLUME.Value, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned, ref overlapped);
                if (result) return true;

                System.Threading.Thread.Sleep(LockRetryInterval);
            }
            return false;
        }

        // ボリュームのロックを解除する
        private bool UnlockVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();
            // Called only after a successful lock; no caller checks its result.
            return Native.DeviceIoControl(volumeHandle, Native.IoControlCode.FSCTL_UNLOCK_VOLUME.Value, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned, ref overlapped);
        }

        // ボリュームをディスマウントする
        private bool DismountVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();
            // Callers send this only after LockVolume succeeded, and stop on failure before any
            // media request.
            return Native.DeviceIoControl(volumeHandle, Native.IoControlCode.FSCTL_DISMOUNT_VOLUME.Value, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned, ref overlapped);
        }

        // メディアの取り出しを可能にする
        private bool PreventRemovalOfVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();

            // Allocate memory.
            IntPtr InBuffer = Marshal.AllocHGlobal(1);
            // Copy the array to unmanaged memory.
            Marshal.Copy(new byte[] { 0 }, 0, InBuffer, 1);

            bool retVal = Native.DeviceIoControl(
                volumeHandle,
                Native.IoControlCode.IOCTL_STORAGE_MEDIA_REMOVAL.Value,
                InBuffer,
                1,
                IntPtr.Zero,
                0,
                ref bytesReturned,
                ref overlapped
            );

            // The buffer is freed before returning whatever DeviceIoControl reported, so it is
            // released on success and failure alike.
            Marshal.FreeHGlobal(InBuffer);

            return retVal;
        }

        // メディアの排出
        private bool EjectVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();
            // Sent only after the volume is locked, dismounted and allowed to be removed.
            return Native.DeviceIoControl(
                volumeHandle,
                Native.IoControlCode.IOCTL_STORAGE_EJECT_MEDIA.Value,
                IntPtr.Zero,
                0,
                IntPtr.Zero,
                0,
                ref bytesReturned,
                ref overlapped
            );
        }

        // ドアを閉じる
        private bool LoadVolume(IntPtr volumeHandle)
        {
            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();
            // Sent on a locked volume; no dismount is done before it.
            return Native.DeviceIoControl(
                volumeHandle,
                Native.IoControlCode.IOCTL_STORAGE_LOAD_MEDIA.Value,
                IntPtr.Zero,
                0,
                IntPtr.Zero,
                0,
                ref bytesReturned,
                ref overlapped
            );
        }

        //ハンドルからデバイス番号取得
        private long GetDeviceNumber(IntPtr handle)
        {
            // Returns -1 unless the query wrote some bytes; the DeviceIoControl return value
            // itself is not checked, only bytesReturned.
            long retDeviceNumber = -1;

            //設定
            int outLength = 1024;
            // 1024 bytes is far more than the 12-byte STORAGE_DEVICE_NUMBER read from its start.
            IntPtr outBuffer = Marshal.AllocHGlobal(outLength);

            int bytesReturned = 0;
            System.Threading.NativeOverlapped overlapped = new System.Threading.NativeOverlapped();

            //取得
            Native.DeviceIoControl(
                handle,
                Native.IoControlCode.IOCTL_STORAGE_GET_DEVICE_NUMBER.Value,
                IntPtr.Zero,
                0,
                outBuffer,
                outLength,
                ref bytesReturned,
                ref overlapped
            );

            //デバイス番号取り出し
            if (bytesReturned > 0)
            {
                Native.STORAGE_DEVICE_NUMBER deviceNumStcut = (Native.STORAGE_DEVICE_NUMBER)Marshal.PtrToStructure(outBuffer, typeof(Native.STORAGE_DEVICE_NUMBER));
                // Only DeviceNumber is kept, widened from int to long; DeviceType and
                // PartitionNumber are dropped.
                retDeviceNumber = deviceNumStcut.DeviceNumber;
            }

            //解放
            Marshal.FreeHGlobal(outBuffer);

            return retDeviceNumber;
        }

        //デバイス番号からドライブのデバイスインスタンス取得
        private long GetDrivesDevInstByDeviceNumber(long DeviceNumber, Native.DriveType DriveType, string dosDeviceName)
        {
            //GUID_DEVINTERFACE_DISKデバイス
            Guid n_guid = new Guid("53f56307-b6bf-11d0-94f2-00a0c91efb8b");

            //該当デバイスハンドル取得
            IntPtr n_handle = Native.SetupDiGetClassDevs(ref n_guid,
                0,
                IntPtr.Zero,
                Native.DIGCF_PRESENT | Native.DIGCF_DEVICEINTERFACE);

            // A failed set returns 0, the same value the caller treats as "no device instance".
            if (n_handle == Native.INVALID_HANDLE_VALUE)
                return 0;

            // i is the interface index passed to SetupDiEnumDeviceInterfaces; it advances once per
            // interface whether or not that interface could be opened.
            int i = 0;
            while (true)
            {
                //該当デバイス情報取得
                Native.SP_DEVICE_INTERFACE_DATA deviceInterfaceData = new Native.SP_DEVICE_INTERFACE_DATA();
                if (!Native.SetupDiEnumDeviceInterfaces(n_handle, null, ref n_guid, i, deviceInterfaceData))
                {
                    int n_ret = Marshal.GetLastWin32Error();
                    // ERROR_NO_MORE_ITEMS is the normal end of the list and leads to the final
                    // return of 0; any other error returns 0 at once.
                    if (n_ret == Native.ERROR_NO_MORE_ITEMS)
                        break;
                    else
                        return 0;
                }

                //パスを得るために必要な、バッファサイズを得る
                Native.SP_DEVINFO_DATA deviceInfoData = new Native.SP_DEVINFO_DATA();
                int bufferSize = 0;
                // This sizing call is expected to fail with ERROR_INSUFFICIENT_BUFFER while
                // setting bufferSize; only a different error aborts.
                if (!Native.SetupDiGetDeviceInterfaceDetail(n_handle, deviceInterfaceData, IntPtr.Zero, 0, ref bufferSize, deviceInfoData))
                {
                    int n_ret = Marshal.GetLastWin32Error();
                    if (n_ret != Native.ERROR_INSUFFICIENT_BUFFER)
                        return 0;
                }

                IntPtr detailDataBuffer = Marshal.AllocHGlobal(bufferSize);
                Native.SP_DEVICE_INTERFACE_DETAIL_DATA detailData = new Native.SP_DEVICE_INTERFACE_DETAIL_DATA();

                // cbSize must give the fixed header as native code sees it: 8 in a 64-bit process,
                // and Marshal.SizeOf's 6 (because of Pack = 2) in a 32-bit one.
                if (IntPtr.Size == 8)
                {
                    detailData.cbSize = 8;
                }
                else
                {
                    detailData.cbSize = Marshal.SizeOf(typeof(Native.SP_DEVICE_INTERFACE_DETAIL_DATA));
                }
                // Before the call only cbSize matters in the buffer; the API writes the path after
                // it.
                Marshal.StructureToPtr(detailData, detailDataBuffer, false);

                if (!Native.SetupDiGetDeviceInterfaceDetail(n_handle, deviceInterfaceData, detailDataBuffer, bufferSize, ref bufferSize, deviceInfoData))
                {
                    Marshal.FreeHGlobal(detailDataBuffer);
                    return 0;
                }

                // The path starts right after the 4-byte cbSize, at offset 4 of detailDataBuffer
                // in both 32- and 64-bit processes.
                IntPtr pDevicePathName = new IntPtr(detailDataBuffer.ToInt64() + Marshal.SizeOf(typeof(int)));

                //パス取得
                string s_path = Marshal.PtrToStringAuto(pDevicePathName);

                // The buffer is freed once the path has been copied into a managed string, before
                // the device is opened.
                Marshal.FreeHGlobal(detailDataBuffer);

                //開く
                IntPtr handle = Native.CreateFile(s_path,
                    0,
                    (uint)(Native.FileShareMode.Write | Native.FileShareMode.Read),
                    IntPtr.Zero,
                    (uint)(Native.CreationDisposition.OPEN_EXISTING),
                    0,
                    IntPtr.Zero);
                // Access 0 opens the disk only for querying, which is enough for the device-number
                // request; disks that fail to open are skipped.
                if (handle != Native.INVALID_HANDLE_VALUE)
                {
                    //デバイス番号取得
                    long temp_num = GetDeviceNumber(handle);

                    // A match means this disk holds the volume, so the handle and device
                    // information set are closed and devInst from deviceInfoData is returned.
                    if (DeviceNumber == temp_num)
                    {
                        Native.CloseHandle(handle);
                        Native.SetupDiDestroyDeviceInfoList(n_handle);
                        return deviceInfoData.devInst;
                    }
                    Native.CloseHandle(handle);
                }
                i++;
            }

            // Reached only after ERROR_NO_MORE_ITEMS with no matching device number.
            return 0;
        }
    }
}
