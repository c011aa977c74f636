/*
 * Finds removable drives and pairs each one's DriveInfo with the USB vendor ID, product ID and
 * model read from WMI. GetDrives or GetDrive first pick drive letters through System.IO, then the
 * private _GetDrives follows WMI associations for each letter: logical disk, disk partition, disk
 * drive, USB controller, and the PnP entities on that controller. The vendor and product IDs are
 * parsed out of PnP device ID strings split on backslash and ampersand. Most drive properties read
 * straight through to the wrapped DriveInfo, so they reflect the live drive state at each read.
 */
using System;
using System.Collections.Generic;

using System.IO;
using LansaNo.Briterel.Common.Model.Wmi;
using LansaNo.Briterel.Common.Util;


namespace LansaNo.Briterel.Common.Entity
{
	//------------------------------------------------------------
	/// <summary>
	/// USBドライブ情報
	/// </summary>
	//------------------------------------------------------------
	public class UsbDriveInfo
	{
		//--------------------------------------------------
		// フィールド
		//--------------------------------------------------
#region field

		private DriveInfo driveInfo;            //!< ドライブ情報
		/// <summary>
		/// Vendor, product and model stay null until _GetDrives finds them; a drive whose WMI chain
		/// breaks early keeps null here.
		/// </summary>
		private string vendorId;                //!< ベンダーID
		private string productId;               //!< プロダクトID
		private string model;                   //!< モデル
#endregion

		//--------------------------------------------------
		// プロパティ
		//--------------------------------------------------
#region property

		/// <summary>
		/// ベンダーID
		/// </summary>
		public string VendorId
		{
			get { return this.vendorId; }
			set { this.vendorId = value; }
		}

		/// <summary>
		/// プロダクトID
		/// </summary>
		public string ProductId
		{
			get { return this.productId; }
			set { this.productId = value; }
		}

		/// <summary>
		/// This and the other read-through properties below query the wrapped DriveInfo on each
		/// access, and several of them throw an IOException from DriveInfo when the drive is not
		/// ready.
		/// </summary>
		public long AvailableFreeSpace
		{
			get { return this.driveInfo.AvailableFreeSpace; }
		}

		public string DriveFormat
		{
			get { return this.driveInfo.DriveFormat; }
		}

		public DriveType DriveType
		{
			get { return this.driveInfo.DriveType; }
		}

		public bool IsReady
		{
			get { return this.driveInfo.IsReady; }
		}

		public string Name
		{
			get { return this.driveInfo.Name; }
		}

		public DirectoryInfo RootDirectory
		{
			get { return this.driveInfo.RootDirectory; }
		}

		public long TotalFreeSpace
		{
			get { return this.driveInfo.TotalFreeSpace; }
		}

		public long TotalSize
		{
			get { return this.driveInfo.TotalSize; }
		}

		public string VolumeLabel
		{
			get { return this.driveInfo.VolumeLabel; }
			// Setting the label writes it to the actual volume through DriveInfo, not just to this
			// object.
			set { this.driveInfo.VolumeLabel = value; }
		}

		public string Model
		{
			get { return this.model; }
			set { this.model = value; }
		}		
#endregion
		//--------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------
#region constructor

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private UsbDriveInfo(DriveInfo driveInfo)
		{
			// The constructor is private, so instances come only from _GetDrives; the WMI-derived
			// fields are filled in afterwards.
			this.driveInfo = driveInfo;
			this.vendorId = null;
			this.productId = null;
            this.model = null;
		}
#endregion

		//--------------------------------------------------
		// 公開メソッド
		//--------------------------------------------------
#region public-method

		/// <summary>
		/// 使用可能なドライブ一覧を取得します。
		/// </summary>
		public static UsbDriveInfo[] GetDrives()
		{
			// Collects the letters of removable drives that are ready; the Name length check skips
			// a name too short to hold a letter, and only Name[0] is kept, e.g. 'E' from "E:\".
			List<char> driveLetters = new List<char>();

			foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
			{
				if (driveInfo.DriveType == DriveType.Removable &&
					driveInfo.IsReady &&
					driveInfo.Name.Length > 1)
				{
					driveLetters.Add(driveInfo.Name[0]);
				}
			}

			// An empty letter list still goes through _GetDrives, which then returns an empty
			// array.
			return _GetDrives(driveLetters.ToArray());
		}

		/// <summary>
		/// ドライブレターを指定して使用可能なドライブを取得します。
		/// </summary>
		public static UsbDriveInfo GetDrive(char driveLetter)
		{
			UsbDriveInfo[] driveInfos = null;

			// Unlike GetDrives, no IsReady check is made here; a letter that is not removable
			// returns null before any WMI query runs.
			DriveInfo driveInfo = new DriveInfo(driveLetter.ToString());

			if (driveInfo == null ||
				driveInfo.DriveType != DriveType.Removable)
			{
				return null;
			}

			char[] driveLetters = { driveLetter };

			driveInfos = _GetDrives(driveLetters);

			// The letter may be removable but absent from the WMI result, in which case the array
			// is empty and null is returned.
			if (driveInfos.Length == 0)
			{
				return null;
			}
			return driveInfos[0];
		}
#endregion

		//--------------------------------------------------
		// プライベートメソッド
		//--------------------------------------------------
#region private-method

		/// <summary>
		/// 指定したドライブレターのUSBドライブ情報を取得します。
		/// </summary>
		private static UsbDriveInfo[] _GetDrives(char[] driveLetters)
		{
			// 戻り値
			List<UsbDriveInfo> usbDriveInfos = new List<UsbDriveInfo>();

			// テーブル
			Win32DiskPartitionTable win32DiskPartitionTable = new Win32DiskPartitionTable();
			// The five table objects are created once per call and reused for every drive in the
			// loop below.
			Win32DiskDriveTable win32DiskDriveTable = new Win32DiskDriveTable();
			Win32UsbControllerTable win32UsbControllerTable = new Win32UsbControllerTable();
			Win32PnPEntityTable win32PnPEntityTable = new Win32PnPEntityTable();
			Win32LogicalDiskTable win32LogicalDiskTable = new Win32LogicalDiskTable();

            // ドライブレター一覧を、論理ディスクIDに変換
            List<string> logicalDiskDeviceIds = new List<string>();
            // Logical disk filtering compares only the first character, so each letter becomes a
            // one-character string such as "E".
            foreach (char driveLetter in driveLetters)
            {
                logicalDiskDeviceIds.Add(driveLetter.ToString());
            }

			// 論理ディスク データ
			List<Win32LogicalDiskData> win32LogicalDiskDataList 
				= win32LogicalDiskTable.GetListByLogicalDiskDeviceIds(logicalDiskDeviceIds.ToArray());

			foreach (Win32LogicalDiskData win32LogicalDiskData in win32LogicalDiskDataList)
			{
				// Each drive is handled inside its own try, so an exception on one drive is logged
				// and the loop moves on to the next.
				try
				{
                    // ドライブ情報 入手
                    if (String.IsNullOrEmpty(win32LogicalDiskData.DeviceId))
                    {
                        continue;
                    }

                    char driveLetter = win32LogicalDiskData.DeviceId[0];

                    DriveInfo driveInfo = new DriveInfo(driveLetter.ToString());

                    if (driveInfo == null)
                    {
						continue;
                    }

                    UsbDriveInfo usbDriveInfo = new UsbDriveInfo(driveInfo);

					// The drive is added before any WMI association is followed, so every later
					// continue or exception still leaves it in the result with whatever IDs were
					// set so far.
					usbDriveInfos.Add(usbDriveInfo);

					// ディスクパーティション データ
					Win32DiskPartitionData win32DiskPartitionData
						= win32DiskPartitionTable.GetDataByLogicalDiskDeviceId(
							win32LogicalDiskData.DeviceId);
					// Each association step that finds nothing ends the work for this drive, which
					// stays listed with null or partial data.
					if (win32DiskPartitionData == null)
					{
						continue;
					}

					// ディスクドライブ　データ
					Win32DiskDriveData win32DiskDriveData
						= win32DiskDriveTable.GetDataByDiskPartitionDeviceId(
							win32DiskPartitionData.DeviceId);

					if (win32DiskDriveData == null)
					{
						continue;
					}

					// Model is set as soon as the disk drive is known, before the USB lookups that
					// may still fail.
					usbDriveInfo.Model = win32DiskDriveData.Model;
          
					// 一連のデータを取得するためのキー
					string[] array = win32DiskDriveData.PNPDeviceId.Split(new char[] { '\\', '&' });

					// The second-to-last split part is the key matched against PnP entity IDs
					// later; for a PNPDeviceId of the form A\B&C\D&E the parts are A, B, C, D, E
					// and the key is D. Fewer than two parts give no key.
					if (array.Length < 2)
					{
						continue;
					}

					string uSBSTORDeviceIdPart = array[array.Length - 2];

					// USBコントローラー データ
					Win32UsbControllerData win32UsbControllerData
						= win32UsbControllerTable.GetDataByPnPEntityDeviceId(
							win32DiskDriveData.PNPDeviceId);

					if (win32UsbControllerData == null)
					{
						continue;
					}

					// PnPデバイス データ
					List<Win32PnPEntityData> win32PnPEntityDataList
						= win32PnPEntityTable.GetListByUsbControllerDeviceId(
							win32UsbControllerData.DeviceId);

					if (win32PnPEntityDataList.Count == 0)
					{
						continue;
					}

					foreach (Win32PnPEntityData win32PnPEntityData in win32PnPEntityDataList)
					{
						// Only entities whose Service is "USBSTOR" are compared; other devices on
						// the same controller are skipped.
						if (win32PnPEntityData.Service != "USBSTOR")
						{
							continue;
						}

                        string deviceId = win32PnPEntityData.DeviceId;
                        // Split the same way as the disk drive ID; for an ID of the form
                        // USB\VID_1234&PID_ABCD\D the parts are USB, VID_1234, PID_ABCD, D, so
                        // part 3 is compared to the key and parts 1 and 2 give vendor 1234 and
                        // product ABCD.
                        string[] deviceIdParts = deviceId.Split(new char[] { '\\', '&' });

                        if (deviceIdParts.Length > 2)
                        {
                           // A match overwrites any IDs set by an earlier entity, including ones
                           // taken from the fallback branch below, so the last matching entity
                           // wins.
                           if (deviceIdParts[3] == uSBSTORDeviceIdPart)
                            {
                                // 一連のデータのベンダーIDとプロダクトIDが取得できた場合はIDの組合せは確定する
                                usbDriveInfo.VendorId = deviceIdParts[1].ToUpper().Replace("VID_", "");
                                usbDriveInfo.ProductId = deviceIdParts[2].ToUpper().Replace("PID_", "");
                            }

                            else if (deviceIdParts[1].ToUpper() == "VID_0D8A" &&
                                deviceIdParts[2].ToUpper().StartsWith("PID_") &&
                                String.IsNullOrEmpty(usbDriveInfo.VendorId))
                            {
                                // ベンダーIDが VID_0D8A の場合は、未設定時に限りそのIDの組合せを採用する
                                usbDriveInfo.VendorId = deviceIdParts[1].ToUpper().Replace("VID_", "");
                                // The fallback fills only empty IDs, so just the first qualifying
                                // entity is adopted, and an exact key match later in the list
                                // still replaces it.
                                usbDriveInfo.ProductId = deviceIdParts[2].ToUpper().Replace("PID_", "");
                            }
                        }

					}
				}
                catch(Exception ex)
                {
                    // Logger.Error prefixes the caller's class and method; the drive already added
                    // stays in the output.
                    Logger.Error("USBドライブ情報取得時に例外発生。処理は継続する。", ex);
                }
			}

            // The array order follows the WMI logical disk query result, not the order of the
            // requested letters.
            return usbDriveInfos.ToArray(); 
		}
#endregion
	}
}
