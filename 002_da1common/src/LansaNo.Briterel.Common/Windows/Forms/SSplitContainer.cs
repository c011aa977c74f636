using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 画面で使う分割コンテナです。
    /// </summary>
    public class SSplitContainer : SplitContainer
    {
    }
}
