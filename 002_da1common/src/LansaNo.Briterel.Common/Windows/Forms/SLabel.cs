using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 画面で使うラベルです。
    /// </summary>
    public class SLabel : Label
    {
    }
}
