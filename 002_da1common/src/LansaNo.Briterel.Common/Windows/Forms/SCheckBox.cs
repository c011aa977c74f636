/*
 * Draws a check box entirely in OnPaint: a 16-pixel state image on the left, the text to its
 * right, a dotted focus outline and, when the owning form is not the active form, a theme filter
 * laid over the whole control. Brushes come from the DesignThemeColors set chosen by the
 * DesignTheme property, whose setter repaints the control. The mouse and key overrides keep the
 * isPressed flag that OnPaint reads. The Text property pads on write and trims on read, so callers
 * get back the value they assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Windows.Forms
{
	public class SCheckBox : CheckBox
	{
		/// <summary>
		/// Theme OnPaint uses to look up its brushes; change it through the DesignTheme property so
		/// the control also repaints.
		/// </summary>
		private DesignTheme designTheme;

		/// <summary>
		/// True while the left mouse button or the Space key is held down; only OnPaint reads it.
		/// </summary>
		private bool isPressed;

		private IContainer components;

		public override string Text
		{
			get
			{
				if (base.Text != null)
				{
					return base.Text.TrimEnd('\u3000');
				}
				return string.Empty;
			}
			set
			{
				base.Text = value + "　　";
			}
		}

		/// <summary>
		/// Replaces the theme brush for enabled text; it does not invalidate, so the color shows
		/// from the next repaint.
		/// </summary>
		public void SetCustomForeColor(Color color)
		{
			customForeColor = (Color?)color;
		}

		private Color? customForeColor = null;

		public SCheckBox()
		{
			InitializeComponent();
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			if (mevent.Button == MouseButtons.Left)
			{
				isPressed = true;
			}
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			if (mevent.Button == MouseButtons.Left)
			{
				isPressed = false;
			}
			base.OnMouseUp(mevent);
		}

		/// <summary>
		/// KeyData must equal Space exactly, so Space held with a modifier such as Shift does not
		/// set the flag.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			if (kevent.KeyData == Keys.Space)
			{
				isPressed = true;
			}
			base.OnKeyDown(kevent);
		}

		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			if (kevent.KeyData == Keys.Space)
			{
				isPressed = false;
			}
			base.OnKeyUp(kevent);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DesignThemeColors designThemeColors = DesignThemeColors.GetDesignThemeColors(designTheme);
			// Hover test: the cursor position, converted to client coordinates, lies inside the
			// control.
			bool flag = ClientRectangle.Contains(PointToClient(MousePosition));
            using (Brush brush = designThemeColors.CreateControlForegroundBrush(ClientRectangle))
            {
                using (Brush brush2 = designThemeColors.CreateControlDisableForegroundBrush(ClientRectangle))
                {
                    using (Brush brush3 = designThemeColors.CreateDeactiveFilterBrush(ClientRectangle))
                    {
                        e.Graphics.Clear(BackColor);
                        // State image is 16x16 at x=2 and centered vertically; for a 24-pixel-high
                        // control, y=(24-16)/2=4.
                        Rectangle rect = new Rectangle(2, (base.ClientRectangle.Height - 16) / 2, 16, 16);
                        {
                            Rectangle clientRectangle = base.ClientRectangle;
                            // Text area begins 24 pixels in, past the image; for a 100x24 control
                            // it is (24,3,80,20).
                            Rectangle rect2 = new Rectangle(clientRectangle.X + 24, 3, base.ClientRectangle.Width - 20, base.ClientRectangle.Height - 4);
                            Image image;
                            Image image2;
                            // A disabled control switches to the greyed images; image is drawn for
                            // Checked and image2 otherwise.
                            if (Enabled)
                            {
                                if (isPressed)
                                {
                                    image = Resources.checkbox_checked;
                                    image2 = Resources.checkbox_unchecked;
                                }
                                else if (flag)
                                {
                                    image = Resources.checkbox_checked;
                                    image2 = Resources.checkbox_unchecked;
                                }
                                else
                                {
                                    image = Resources.checkbox_checked;
                                    image2 = Resources.checkbox_unchecked;
                                }
                            }
                            else
                            {
                                image = Resources.check_on_disable;
                                image2 = Resources.check_off_disable;
                            }
                            if (CheckState == CheckState.Checked)
                            {
                                e.Graphics.DrawImage(image, rect);
                            }
                            else if (CheckState == CheckState.Unchecked)
                            {
                                e.Graphics.DrawImage(image2, rect);
                            }
                            else
                            {
                                // Indeterminate: the unchecked image plus an 8x8 grey gradient
                                // square inset 4 pixels, e.g. at (6,8) for an image at (2,4).
                                e.Graphics.DrawImage(image2, rect);
                                Rectangle rect3 = new Rectangle(rect.X + 4, rect.Y + 4, 8, 8);
                                using (LinearGradientBrush brush4 = new LinearGradientBrush(rect3, Color.LightGray, Color.Gray, LinearGradientMode.ForwardDiagonal))
                                {
                                    e.Graphics.FillRectangle(brush4, rect3);
                                }
                            }
                            using (StringFormat format = new StringFormat())
                            {
                                format.Alignment = StringAlignment.Near;
                                format.LineAlignment = StringAlignment.Center;
                                format.Trimming = StringTrimming.EllipsisCharacter;
                                format.FormatFlags = StringFormatFlags.NoWrap;
                                if (Enabled)
                                {
                                    if (customForeColor.HasValue)
                                    {
                                        using (Brush brush5 = new SolidBrush(customForeColor.Value))
                                        {
                                            e.Graphics.DrawString(Text, Font, brush5, rect2, format);
                                        }
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(Text, Font, brush, rect2, format);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(Text, Font, brush2, rect2, format);
                                }
                                // The focus outline is drawn only with focus and TabStop; for the
                                // text area (24,3,80,20) it is (22,5,76,13).
                                if (Focused && TabStop)
                                {
                                    using (Pen pen = new Pen(Color.FromArgb(128, 255, 255, 255)))
                                    {
                                        pen.DashStyle = DashStyle.Dot;
                                        Rectangle rect4 = new Rectangle(rect2.X - 2, rect2.Y + 2, rect2.Width - 4, rect2.Height - 7);
                                        e.Graphics.DrawRectangle(pen, rect4);
                                    }
                                }
                            }
                            // Dims the control while its form is not the active one; skipped in
                            // the designer so the preview stays undimmed.
                            if (!DesignMode && Form.ActiveForm != FindForm())
                            {
                                e.Graphics.FillRectangle(brush3, ClientRectangle);
                            }
                        }
                    }
                }
            }
		}

		[Description("デザインテーマを設定します。")]
		[DefaultValue(typeof(DesignTheme), "Black")]
		[Category("表示")]
		public DesignTheme DesignTheme
		{
			get
			{
				return designTheme;
			}
			// An equal value returns without repainting. Otherwise, child IDesignTheme controls
			// that still carry the old theme follow the new one, and those with their own theme
			// keep it; Invalidate(false) then repaints only this control.
			set
			{
				if (this.designTheme == value)
				{
					return;
				}
				DesignTheme designTheme = this.designTheme;
				this.designTheme = value;
				foreach (Control control in Controls)
				{
					IDesignTheme designTheme2 = control as IDesignTheme;
					if (designTheme2 != null && designTheme2.DesignTheme == designTheme)
					{
						designTheme2.DesignTheme = value;
					}
				}
				Invalidate(false);
			}
		}

		/// <summary>
		/// Disposes the component container, if one exists, before the base CheckBox cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets Appearance to Button; ResumeLayout(false) skips an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Appearance = System.Windows.Forms.Appearance.Button;
			this.ResumeLayout(false);
		}
	}
}
