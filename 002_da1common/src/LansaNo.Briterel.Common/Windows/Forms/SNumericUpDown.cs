using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 画面で使う数値入力ボックスです。
    /// </summary>
    public class SNumericUpDown : NumericUpDown
    {
    }
}
