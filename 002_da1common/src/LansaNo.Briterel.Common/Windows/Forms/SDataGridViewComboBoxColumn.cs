/*
 * Column that makes every new cell an SDataGridViewComboBoxCell through its template.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
  {
    public SDataGridViewComboBoxColumn()
    {
      CellTemplate = new SDataGridViewComboBoxCell();
    }
  }
}
