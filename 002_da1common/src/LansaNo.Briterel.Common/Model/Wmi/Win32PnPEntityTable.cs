/*
 * Lists every Win32_PnPEntity that WMI associates with one USB controller, reading DeviceId,
 * PnPDeviceId and Service for each.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_PnPEntityData用WMIアクセスクラス
	/// </summary>
	public class Win32PnPEntityTable : WmiTableBase
	{
		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32PnPEntityTable()
			: base()
		{
		}

		/// <summary>
		/// 読み取る列名とプロパティ名のリストを返します
		/// </summary>
		/// <returns>列名とプロパティ名のリスト</returns>
		protected override List<string[]> GetColumnPropertyList()
		{
			// Each pair's first element is also used as the property name on Win32PnPEntityData,
			// so the names here must match those properties exactly.
			return new List<string[]>() { 
				new string[]{ "DeviceId", "DeviceId" }, 
				new string[]{ "PnPDeviceId", "PnPDeviceId" }, 
				new string[]{ "Service", "Service" }
			};
		}


		/// <summary>
		/// USBコントローラーIDからPnPデバイスリストを返します
		/// </summary>
		/// <param name="usbControllerDeviceId">USBコントローラーID</param>
		/// <returns>PnPデバイスのリスト</returns>
		public List<Win32PnPEntityData> GetListByUsbControllerDeviceId(string usbControllerDeviceId)
		{
			string query = "ASSOCIATORS OF {Win32_USBController='" + EscapeQueryValue(usbControllerDeviceId) + "'} WHERE ResultClass=Win32_PnPEntity";

			// Returns the list as is, possibly empty; no choice among entities is made here.
			return ExecuteQuery<Win32PnPEntityData>(query);
		}
	}
}
