/*
 * Reads only DeviceId from Win32_DiskPartition and finds the partition that WMI associates with a
 * logical disk ID such as "E:".
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_DiskPartition用WMIアクセスクラス
	/// </summary>
	public class Win32DiskPartitionTable : WmiTableBase
	{
		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32DiskPartitionTable()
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

			columnPropList.Add(deviceId);

			return columnPropList;
		}

		/// <summary>
		/// 論理ディスクIDからディスクパーティション情報を返します
		/// </summary>
		/// <param name="logicalDiskDeviceId">論理ディスクID</param>
		/// <returns>ディスクパーティション情報。見つからない場合はnull</returns>
		public Win32DiskPartitionData GetDataByLogicalDiskDeviceId(string logicalDiskDeviceId)
		{
			// The logical disk ID is escaped and placed in the quoted object path; the result
			// class limits the associations to partitions.
			string query = "ASSOCIATORS OF {Win32_LogicalDisk='" + EscapeQueryValue(logicalDiskDeviceId) + "'} WHERE ResultClass=Win32_DiskPartition";

			List<Win32DiskPartitionData> list
				= ExecuteQuery<Win32DiskPartitionData>(query);

			// A missing partition gives null; with more than one, the first wins.
			if (list.Count == 0)
			{
				return null;
			}
			return list[0];
		}
	}
}
