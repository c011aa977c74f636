/*
 * A combo box cell that paints its closed state itself in a dark theme and hands editing to
 * SDataGridViewComboBoxEditingControl. Paint draws the text, plus a separator and a drop-down
 * arrow in a 35 px strip on the right. InitializeEditingControl then sizes the editing control
 * that the grid creates from EditType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewComboBoxCell : DataGridViewComboBoxCell
  {
    /// <summary>
    /// The grid creates this type when editing starts, and InitializeEditingControl relies on that
    /// when it casts the editing control.
    /// </summary>
    public override Type EditType
    {
      get
      {
        return typeof(SDataGridViewComboBoxEditingControl);
      }
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        Color cellColor = cellStyle.BackColor;

        // Selected cells fill with the selection back color.
        if((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
        {
          cellColor = cellStyle.SelectionBackColor;
        }

        using (SolidBrush backgroundColorBrush = new SolidBrush(cellColor))
        {
          graphics.FillRectangle(backgroundColorBrush, cellBounds);
        }
      }

      if((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
      {
        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
      }

      {
        var theme = DesignThemeColors.GetDesignThemeColors(DesignTheme.Black);

        using (Brush foreColorBrush = theme.CreateControlForegroundBrush(clipBounds))
        {
          using (Brush foreColorDisableBrush = theme.CreateControlDisableForegroundBrush(clipBounds))
          {
            using (Brush backColorDisableBrush = theme.CreateDeactiveFilterBrush(clipBounds))
            {
              Rectangle r = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);

              using (StringFormat sf = new StringFormat())
              {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;

                // The rightmost 35 px are kept for the separator and arrow, and the text is
                // trimmed with an ellipsis inside the rest.
                Rectangle r2 = new Rectangle(r.X, r.Y, r.Width - 35, r.Height);

                // Read-only cells draw their text with the theme's disabled brush.
                if (!ReadOnly)
                {
                  graphics.DrawString(formattedValue.ToString(), cellStyle.Font, foreColorBrush, r2, sf);
                }
                else
                {
                  graphics.DrawString(formattedValue.ToString(), cellStyle.Font, foreColorDisableBrush, r2, sf);
                }

                // For a cell at (0,0) that is 120 px wide and 25 high, r2 is 85 wide. The
                // separator then runs at x 87 from y 2 to 21, and the arrow is drawn at (93,4).
                int top = r2.Y + 2;
                int bottom = r2.Y + r2.Height - 4;
                int right = r2.X + r2.Width + 2;

                using (Pen pen = new Pen(Color.FromArgb(80, 80, 80), 1f))
                {
                  graphics.DrawLine(pen, right, top, right, bottom);
                }

                // The character 6 in the Marlett symbol font is drawn as the drop-down arrow.
                using (Font marlett = new Font("Marlett", 11f))
                {
                  graphics.DrawString("6", marlett, foreColorBrush, r2.X + r2.Width + 8, r2.Y + 4);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// The base call must run first so that the grid's editing control exists and is initialized
    /// before it is resized.
    /// </summary>
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

      // ドロップダウン リストの編集コントロールを取得
      if (this.DataGridView != null)
      {
        SDataGridViewComboBoxEditingControl control = this.DataGridView.EditingControl as SDataGridViewComboBoxEditingControl;
        if (control != null)
        {
          // ドロップダウン リストを 25 pixel にする
          control.ClientSize = new Size(control.Width, 25);

          // 高さ調整の設定
          control.IntegralHeight = false;
          // With IntegralHeight off, the list height is not rounded to whole items; at most 8
          // items show before the list scrolls.
          control.MaxDropDownItems = 8;
        }
      }
    }
  }
}
