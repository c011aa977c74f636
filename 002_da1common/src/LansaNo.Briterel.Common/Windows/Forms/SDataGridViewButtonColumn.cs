/*
 * Column whose constructor sets SDataGridViewButtonCell as the template, so every cell it creates
 * uses the custom painting.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewButtonColumn : DataGridViewButtonColumn
  {
    #region コンストラクタ

    public SDataGridViewButtonColumn()
    {
      this.CellTemplate = new SDataGridViewButtonCell();
    }

    #endregion
  }
}
