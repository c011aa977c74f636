/*
 * A button cell that paints itself entirely: background, border, a state image chosen from the
 * mouse position and the left button, and centered text. Hover and press are sampled only when the
 * grid repaints the cell, so the look changes only after the cell is invalidated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewButtonCell : DataGridViewButtonCell
  {
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        // Selected cells use the style's selection back color instead.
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
      
      bool isMouseMoved = false;
      
      // The screen cursor position is converted to grid client coordinates because cellBounds is
      // in those coordinates.
      if(DataGridView != null)
      {
        System.Drawing.Point p = Control.MousePosition;
        p = DataGridView.PointToClient( p );
        isMouseMoved = cellBounds.Contains(p);
      }
      
      bool isMouseButtonDown = false;
      if((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
      {
        isMouseButtonDown = true;
      }
            
      DesignThemeColors themeColors = new DesignThemeColorsBlack();
      using (Brush foreColorBrush = themeColors.CreateControlForegroundBrush(cellBounds))
      {
      using (Brush foreColorDisableBrush = themeColors.CreateControlDisableForegroundBrush(cellBounds))
      {
      using (Brush backColorDisableBrush = themeColors.CreateDeactiveFilterBrush(cellBounds))
      {
        Rectangle r= new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);

        Image image;       
        // The pressed image needs hover plus the left button, and the focused image needs hover
        // with no button at all. Hovering while another button is held shows the normal image.
        if(isMouseMoved && isMouseButtonDown != false)
        {
          image=  Resources.sw_general_pressed;
        }
        else if(isMouseMoved && Control.MouseButtons == MouseButtons.None)
        {
          image=  Resources.sw_general_focused;
        }
        else
        {
          image=  Resources.sw_general_normal;
        }
                
        graphics.SetClip(clipBounds);
        // The image is drawn 2 px beyond each side of the cell and clipped to clipBounds, so it
        // cannot spill outside the painted area.
        r.X -= 2;
        r.Y -= 2;
        r.Width +=4;
        r.Height +=4;
        GraphicsUtil.DrawBackgroundImage(graphics, image, r, 10);
        graphics.ResetClip();

        using (StringFormat sf = new StringFormat() )
        {
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Center;
          sf.Trimming = StringTrimming.EllipsisCharacter;
          sf.FormatFlags = StringFormatFlags.NoWrap;

          // The text area is inset 7 px on each side, loses one more pixel in width and height,
          // then moves 2 px down. A 100x30 cell at (0,0) goes from (-2,-2,104,34) to (5,7,89,19).
          int space = 7;
          r.X += space;
          r.Y += space;
          r.Width -= (space * 2)+ 1;
          r.Height -= (space * 2) + 1;
          
          r.Y += 2;
         
          string text = formattedValue.ToString();

          // An empty caption is drawn as an ellipsis.
          if(text.Length == 0)
          {
            text = "...";
          }

          graphics.DrawString(text, cellStyle.Font, foreColorBrush, r, sf);
       
          r.Y -= 2; 
        }
      }
      }
      }
    }
  }
}
