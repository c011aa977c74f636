/*
 * Holds process-wide shared values behind static properties that all delegate to one private
 * instance created when the type loads. The values are a copied string, per-group color codes, a
 * temp path list and two string maps. Any caller can read or replace them, and they last for the
 * life of the process.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Windows.Forms
{
	public class GlobalArea
	{
		// グローバル領域のインスタンス。
		private static GlobalArea instance = new GlobalArea();

		public static string CopiedString
		{
			get{return instance.copiedString;}
			set{instance.copiedString = value;}
		}
		private string copiedString;
	
		/// <summary>
		/// GroupKind is cast and used directly as an index into a four-element array, so an enum
		/// value outside 0 to 3 throws.
		/// </summary>
		public static int GetNextColorCode(LansaNo.Briterel.Common.Constants.GroupKind groupKind)
		{
			return instance.nextColorCode[(int)groupKind];
		}
		/// <summary>
		/// Values outside 0 to 8 are stored as 0: 9 becomes 0, while 8 is kept.
		/// </summary>
		public static void SetNextColorCode(LansaNo.Briterel.Common.Constants.GroupKind groupKind, int value)
      {
        if (value < 0) 
        {
          instance.nextColorCode[(int)groupKind] = 0;
        } 
        else if (value > 8) 
        {
          instance.nextColorCode[(int)groupKind] = 0;
        } 
        else 
        { 
          instance.nextColorCode[(int)groupKind] = value;
        }
      }			

    /// <summary>
    /// There is only a getter, so callers change the shared list in place.
    /// </summary>
    public static List<string> TempPathList
    {
      get{ return instance.tempPathList;}
    }
	private List<string> tempPathList = new List<string>();
   
    private int[] nextColorCode = new int[4];

    /// <summary>
    /// The setter accepts any value, including null, and replaces the map for every caller; the
    /// device map below behaves the same way.
    /// </summary>
    public static Dictionary<string, string> Catseye3StockSerialNumberMap
	{
      get{ return instance.catseye3StockSerialNumberMap;} 
      set{ instance.catseye3StockSerialNumberMap = value;} 
	}
    private Dictionary<string, string> catseye3StockSerialNumberMap = new Dictionary<string, string>();
    
    public static Dictionary<string, string> Catseye3DeviceSerialNumberMap
	{
      get{ return instance.catseye3DeviceSerialNumberMap;} 
      set{ instance.catseye3DeviceSerialNumberMap = value;} 
	}
    private Dictionary<string, string> catseye3DeviceSerialNumberMap = new Dictionary<string, string>();

		#region コンストラクタ

		private GlobalArea()
		{
		}

		#endregion
	}
}
