using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    /// <summary>
    /// カラカルの状態表示画面(CaracalController が UI スレッドで生成するための型)
    /// </summary>
    public class CaracalStatusMonitor : Form
    {
    }
}
