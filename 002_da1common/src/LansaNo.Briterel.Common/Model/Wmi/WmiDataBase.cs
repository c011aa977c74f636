/*
 * Empty abstract base that limits the type parameters of WmiExecutor and WmiTableBase to WMI row
 * classes.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// WMIの列オブジェクトの基底クラス
	/// </summary>
	public abstract class WmiDataBase
	{
		protected WmiDataBase()
		{
        }
    }
}
