/*
 * Queries Win32_LogicalDisk with a fixed filter and keeps only the disks whose first DeviceId
 * character equals one of the requested letters.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_LogicalDisk用WMIアクセスクラス
	/// </summary>
	public class Win32LogicalDiskTable : WmiTableBase
	{
		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32LogicalDiskTable()
			: base()
		{
		}

		/// <summary>
		/// 読み取る列名とプロパティ名のリストを返します
		/// </summary>
		/// <returns>列名とプロパティ名のリスト</returns>
		protected override List<string[]> GetColumnPropertyList()
		{
			List<string[]> columnPropList = new List<string[]>();

			string[] deviceId = new string[] { "DeviceId", "DeviceId" };
			string[] driveType = new string[] { "DriveType", "DriveType" };
			string[] mediaType = new string[] { "MediaType", "MediaType" };

			columnPropList.Add(deviceId);
			columnPropList.Add(driveType);
			columnPropList.Add(mediaType);

			return columnPropList;
		}

		/// <summary>
		/// 論理ドライブレターからUSB論理ディスク情報を返します
		/// </summary>
		/// <param name="logicalDiskDeviceIds">ドライブレターの一覧</param>
		/// <returns>論理ディスク情報のリスト</returns>
		public List<Win32LogicalDiskData> GetListByLogicalDiskDeviceIds(string[] logicalDiskDeviceIds)
		{
			// メディアタイプが5はダミーや外付けHDD扱いなので除外する
			string query = "SELECT * FROM Win32_LogicalDisk WHERE DriveType = 2 AND MediaType <> 5";

			// The query is not narrowed by letter; every disk passing the DriveType and MediaType
			// filter is fetched, and letter filtering happens below in memory.
			List<Win32LogicalDiskData> list
				= ExecuteQuery<Win32LogicalDiskData>(query);

			List<Win32LogicalDiskData> retList = new List<Win32LogicalDiskData>();
			foreach (Win32LogicalDiskData win32LogicalDiskData in list)
			{
                // A disk with an empty DeviceId is skipped; otherwise its first character, e.g.
                // "E" from "E:", is compared.
                if (win32LogicalDiskData.DeviceId.Length > 0)
                {
                    string driveLetter = win32LogicalDiskData.DeviceId[0].ToString();

                    // The comparison is ordinal and case-sensitive, a letter listed twice adds the
                    // same disk twice, and output order follows the WMI result.
                    foreach (string logicalDiskDeviceId in logicalDiskDeviceIds)
                    {
                        if (driveLetter == logicalDiskDeviceId)
                        {
                            retList.Add(win32LogicalDiskData);
                        }
                    }
                }
			}

			return retList;
		}
	}
}
