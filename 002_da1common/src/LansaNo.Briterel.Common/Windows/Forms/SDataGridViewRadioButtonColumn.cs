/*
 * Check box column whose cells are SDataGridViewRadioButtonCell and whose Disabled flag those
 * cells read when painting.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  /// <summary>
  /// SDataGridViewRadioButtonColumn
  /// </summary>
  public class SDataGridViewRadioButtonColumn : DataGridViewCheckBoxColumn
  {
    #region プロパティ

    private bool disabled;

    /// <summary>
    /// 操作停止を示す真偽値。
    /// </summary>
    [DefaultValue(true),
        Category("動作"),
        Description("操作不可を表す真偽値。")
        ]
    public bool Disabled
    {
      get{ return disabled; }
      set{ disabled = value; }
    }
#endregion

    #region コンストラクタ

    public SDataGridViewRadioButtonColumn()
    {
      this.CellTemplate = new SDataGridViewRadioButtonCell();
      // Sets the true default that the DefaultValue attribute declares, so the designer does not
      // serialize an unchanged value.
      Disabled = true;
    }

    #endregion
  }
}
