/*
 * A check box cell that acts as one radio button within its column. Checking it clears every other
 * checked cell in the same column, and unchecking a checked cell through editing is refused. It
 * paints its own background, border and checked or unchecked image, reading the owning
 * SDataGridViewRadioButtonColumn's Disabled flag and its own Tag while painting. ContentVisible
 * hides the image but keeps the background and border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewRadioButtonCell : DataGridViewCheckBoxCell
  {
    private bool contentVisible = true;
    /// <summary>
    /// Changing the flag does not repaint; the new value shows at the next paint.
    /// </summary>
    public bool ContentVisible
    {
      get
      {
        return contentVisible;
      }
      set
      {
        if(contentVisible != value)
        {
          contentVisible = value;
        }
      } 
    }

    /// <summary>
    /// New rows start unchecked.
    /// </summary>
    public override object DefaultNewRowValue
    {
      get
      {
        return false;
      }
    }

    public override object EditingCellFormattedValue
    {
      get
      {
        return base.EditingCellFormattedValue;
      }
      set
      {
        // A cell whose Value is true ignores an attempt to set false, so the selection moves only
        // when another cell is checked.
        if (Value is bool && (bool)Value && value is bool && !(bool)value)
        {
          return;
        }
        // This applies only when true is being set on a cell with valid indexes inside a grid.
        // Every other row in this column that holds true is set to false before the base stores
        // the new value. The loop variable named columnIndex walks rows.
        if (value is bool && (bool)value && DataGridView != null &&
            ColumnIndex >= 0 && ColumnIndex < DataGridView.ColumnCount &&
            RowIndex >= 0 && RowIndex < DataGridView.RowCount)
        {
          // Tick off all other RadioButtonCells in column.
          for (int columnIndex = 0; columnIndex < DataGridView.RowCount; columnIndex++)
          {
            if (columnIndex != RowIndex)
            {
              object valueObject =  DataGridView[ColumnIndex, columnIndex].Value;

              if (valueObject is bool && (bool)valueObject)
              {
                DataGridView[ColumnIndex, columnIndex].Value = false;
              }
            }
          }
        }

        base.EditingCellFormattedValue = value;
      }
    }
    
    /// <summary>
    /// Repaints the cell on leaving so that the hover state computed in Paint is refreshed.
    /// </summary>
    protected override void OnMouseLeave(int rowIndex)
    {
      if(this.DataGridView != null)
      {
       DataGridView.InvalidateCell(this);
      }

      base.OnMouseLeave(rowIndex);
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        Color cellColor = cellStyle.BackColor;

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

      // When ContentVisible is false, only the background and border are drawn.
      if(contentVisible)
      {
        // The system glyph size, grown by 1 px, only sets the hover test area; the image is
        // positioned again below from its own size.
        Size checkMarkSize= RadioButtonRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal);
        checkMarkSize = new Size(checkMarkSize.Width + 1, checkMarkSize.Height+1);
        Point checkMarkLocation;

        // MiddleLeft places the glyph 5 px from the left edge; any other alignment centers it and
        // shifts it 1 px up and left.
        if(cellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
        {
          checkMarkLocation = new Point(cellBounds.X + 5, cellBounds.Y + (cellBounds.Height - checkMarkSize.Height) / 2);
        }
        else
        {
          checkMarkLocation = new Point(cellBounds.X + (cellBounds.Width - checkMarkSize.Width) / 2 - 1, cellBounds.Y + (cellBounds.Height - checkMarkSize.Height) / 2 - 1);
        }
                
        bool isMouseMoved = false;
        if(DataGridView != null)
        {
          System.Drawing.Point p = Control.MousePosition;
          p = DataGridView.PointToClient( p );
          isMouseMoved = new Rectangle(checkMarkLocation, checkMarkSize).Contains(p);
        }

        bool isMouseButtonDown = false;
        if((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
        {
          isMouseButtonDown = true;
        }

        // The cell starts out disabled. A cell in an SDataGridViewRadioButtonColumn takes the
        // column's Disabled flag, and a Tag of false forces disabled even when the column is
        // enabled. Cells in other column types stay disabled.
        bool isDisabled = true;
        if(OwningColumn is SDataGridViewRadioButtonColumn)
        {
          isDisabled = ((SDataGridViewRadioButtonColumn)OwningColumn).Disabled;
          if(!isDisabled)
          {
            if(Tag is bool && (bool)Tag == false)
            {
              isDisabled = true;
            }
          }
        }
        
        Image image;

        // Each branch picks the checked or unchecked resource from formattedValue alone; the
        // read-only, hover and pressed paths choose the same image.
        if(formattedValue is bool && (bool)formattedValue)
        {
          if(ReadOnly && isDisabled != false)
          {
            image = Resources.radiobutton_checked; 
          }
          else if(isMouseMoved)
          {
            if(isMouseButtonDown)
            {
              image = Resources.radiobutton_checked;
            }
            else
            {
              image = Resources.radiobutton_checked;
            }
          }
          else
          {
            image = Resources.radiobutton_checked;
          }
        }
        else
        {
          if(ReadOnly && isDisabled != false)
          {
            image = Resources.radiobutton_unchecked;
          }
          else if(isMouseMoved)
          {
            if(isMouseButtonDown)
            {
              image = Resources.radiobutton_unchecked;
            }
            else
            {
              image = Resources.radiobutton_unchecked;
            }
          }
          else
          {
            image = Resources.radiobutton_unchecked;
          }
        }
        
        // Final placement uses the image's own size: a 16x16 image in a centered 60x24 cell is
        // drawn at (22,4) from the cell's origin.
        if(cellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
        {
          checkMarkLocation = new Point(cellBounds.X + 5, cellBounds.Y + (cellBounds.Height - image.Height) / 2);
        }
        else
        {
          checkMarkLocation = new Point(cellBounds.X + (cellBounds.Width - image.Width) / 2, cellBounds.Y + (cellBounds.Height - image.Height) / 2);
        }
        
        // The image is drawn at its native size and is not scaled to the cell.
        Rectangle r = new Rectangle(checkMarkLocation, image.Size);
        graphics.DrawImage(image, r);
      }
    }
  }
}
