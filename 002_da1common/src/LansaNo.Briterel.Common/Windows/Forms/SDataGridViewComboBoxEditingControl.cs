/*
 * The drop-down editor used by SDataGridViewComboBoxCell, which draws both its closed face and
 * each list item in a dark theme. The constructor turns on user painting so OnPaint replaces the
 * native face. It also selects fixed owner draw, so OnDrawItem is called for each 25 px item. The
 * closed face uses nearly the same layout as the cell's Paint, so the text, separator and arrow
 * sit in about the same places while editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Drawing;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class SDataGridViewComboBoxEditingControl : DataGridViewComboBoxEditingControl
  {
    public SDataGridViewComboBoxEditingControl()
    {
      SetStyle(ControlStyles.UserPaint, true);

      // Fixed owner draw makes every item ItemHeight tall and sends item painting to OnDrawItem.
      DrawMode = DrawMode.OwnerDrawFixed;
      ItemHeight = 25;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var theme = DesignThemeColors.GetDesignThemeColors(DesignTheme.Black);

        using (Brush foreColorBrush = theme.CreateControlForegroundBrush(ClientRectangle))
        {
          using (Brush foreColorDisableBrush = theme.CreateControlDisableForegroundBrush(ClientRectangle))
          {
            using (Brush backColorDisableBrush = theme.CreateDeactiveFilterBrush(ClientRectangle))
            {
              Rectangle r = ClientRectangle;
              // The face is 6 px shorter than the client area, so the text and arrow center a
              // little above the middle.
              r = new Rectangle(r.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height-6);
  
              using (StringFormat sf = new StringFormat())
              {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;

                // The right 35 px are kept for the separator and arrow, as in the cell.
                Rectangle r2 = new Rectangle(r.X, r.Y, r.Width - 35, r.Height);

                // Disabled controls draw their text with the theme's disabled brush.
                if (Enabled)
                {
                  e.Graphics.DrawString(Text, Font, foreColorBrush, r2, sf);
                }
                else
                {
                  e.Graphics.DrawString(Text, Font, foreColorDisableBrush, r2, sf);
                }

                // The separator and the arrow each sit 1 px further right than in the cell's
                // Paint.
                int top = r2.Y + 2;
                int bottom = r2.Y + r2.Height - 4;
                int right = r2.X + r2.Width + 3;

                using (Pen pen = new Pen(Color.FromArgb(80, 80, 80), 1f))
                {
                  e.Graphics.DrawLine(pen, right, top, right, bottom);
                }

                using (Font marlett = new Font("Marlett", 11f))
                {
                  e.Graphics.DrawString("6", marlett, foreColorBrush, r2.X + r2.Width + 9, r2.Y + 4);
                }
              }
            }
          }
        }
      }

      protected override void OnDrawItem(DrawItemEventArgs e)
      {
        // Index -1 means there is no item to draw.
        if (e.Index == -1)
        {
          return;
        }

        Color topColor;
        Color bottomColor;
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
        {
          topColor = Color.FromArgb(255, 96, 96, 96);
          bottomColor = Color.FromArgb(255, 64, 64, 64);
        }
        else
        {
          topColor = Color.FromArgb(255, 48, 48, 48);
          bottomColor = Color.FromArgb(255, 32, 32, 32);
        }

        // The whole item is first filled with the darker color, so the strip below the gradient is
        // painted too.
        using (SolidBrush backgroundColorBrush = new SolidBrush(bottomColor))
        {
          e.Graphics.FillRectangle(backgroundColorBrush, e.Bounds);
        }

        Rectangle r = e.Bounds;
        // The gradient covers the top 80 % of the item, so a 25 px item gets a 20 px band.
        Rectangle r2 = new Rectangle(r.X, e.Bounds.Y, e.Bounds.Width, (int)(e.Bounds.Height / 1.25));
        // LinearGradientBrush throws on an empty rectangle, so zero-size bounds skip the rest.
        if (r2.Width <= 0 || r2.Height <= 0)
        {
          return;
        }

        using (LinearGradientBrush brush = new LinearGradientBrush(r2, topColor, bottomColor, LinearGradientMode.Vertical))
        {
          e.Graphics.FillRectangle(brush, r2);

          using (StringFormat sf = new StringFormat())
          {
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            // Items are shown through ToString; selected text uses a fixed highlight color, and
            // other items use the color the event supplies.
            string text = Items[e.Index].ToString();

            Color foreColor;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
              foreColor = Color.FromArgb(255, 255, 212, 10);
            }
            else
            {
              foreColor = e.ForeColor;
            }

            using (SolidBrush foreColorBrush = new SolidBrush(foreColor))
            {
              r = e.Bounds;
              // Text starts 10 px in from the left edge and is centered on the full item height.
              e.Graphics.DrawString(text, e.Font, foreColorBrush, new Rectangle(r.X + 10, e.Bounds.Y, e.Bounds.Width - 10, e.Bounds.Height), sf);
            }
          }
        }

        // Calling the base afterwards still raises DrawItem for any subscribers.
        base.OnDrawItem(e);
      }
  }
}
