/*
 * Reads DeviceId from Win32_USBController and finds the controller that WMI associates with a PnP
 * entity ID, such as a disk drive's PNPDeviceId.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_USBController用WMIアクセスクラス
	/// </summary>
	public class Win32UsbControllerTable : WmiTableBase
	{
		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32UsbControllerTable()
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
		/// USB Entity Device IDからUSBコントローラー情報を返します
		/// </summary>
		/// <param name="pnpEntityDeviceId">PnPデバイスID</param>
		/// <returns>USBコントローラー情報。見つからない場合はnull</returns>
		public Win32UsbControllerData GetDataByPnPEntityDeviceId(string pnpEntityDeviceId)
		{
			// A PnP ID contains backslashes, so escaping doubles each one; for example A\B becomes
			// A\\B inside the quoted path.
			string query = "ASSOCIATORS OF {Win32_PnPEntity='" + EscapeQueryValue(pnpEntityDeviceId) + "'} WHERE ResultClass=Win32_USBController";

			List<Win32UsbControllerData> list
				= ExecuteQuery<Win32UsbControllerData>(query);

			// Null when no controller is associated; the first one when several are.
			if (list.Count == 0)
			{
				return null;
			}

			return list[0];
		}
	}
}
