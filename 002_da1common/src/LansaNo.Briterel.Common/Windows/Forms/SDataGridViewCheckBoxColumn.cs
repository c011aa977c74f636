/*
 * Standard check box column extended with two settable images for the on and off states, held as
 * plain auto-properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
  {
    /// <summary>
    /// カスタムチェックボックス(オン)画像
    /// </summary>
    public Image OnImage { get; set; }

    /// <summary>
    /// カスタムチェックボックス（オフ）画像
    /// </summary>
    public Image OffImage { get; set; }
  }
}
