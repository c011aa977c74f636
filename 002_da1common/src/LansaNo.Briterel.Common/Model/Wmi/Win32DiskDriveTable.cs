/*
 * Maps Win32_DiskDrive columns to Win32DiskDriveData and finds the disk drive that WMI associates
 * with a given disk partition.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_DiskDrive用WMIアクセスクラス
	/// </summary>
	public class Win32DiskDriveTable : WmiTableBase
	{
		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32DiskDriveTable()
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

			// The first element serves as both the WMI column and the property name looked up on
			// Win32DiskDriveData, so it must match a property there exactly.
			string[] deviceId = new string[] { "DeviceId", "DeviceId" };
			string[] pNPDeviceId = new string[] { "PNPDeviceId", "PNPDeviceId" };
			string[] interfaceType = new string[] { "InterfaceType", "InterfaceType" };
			string[] model = new string[] { "Model", "Model" };

			columnPropList.Add(deviceId);
			columnPropList.Add(pNPDeviceId);
			columnPropList.Add(interfaceType);
			columnPropList.Add(model);

			return columnPropList;
		}

		/// <summary>
		/// ディスクパーティションIDからUSBディスクドライブ情報を返します
		/// </summary>
		/// <param name="diskPartitionDeviceId">ディスクパーティションID</param>
		/// <returns>ディスクドライブ情報。見つからない場合はnull</returns>
		public Win32DiskDriveData GetDataByDiskPartitionDeviceId(string diskPartitionDeviceId)
		{
			// The ID is escaped before embedding so that a backslash or single quote in it cannot
			// end the quoted object path.
			string query = "ASSOCIATORS OF {Win32_DiskPartition='" + EscapeQueryValue(diskPartitionDeviceId) + "'} WHERE ResultClass=Win32_DiskDrive";

			List<Win32DiskDriveData> list
				= ExecuteQuery<Win32DiskDriveData>(query);

			// No associated drive gives null; when several drives come back, only the first is
			// returned.
			if (list.Count == 0)
			{
				return null;
			}

			return list[0];
		}
	}
}
