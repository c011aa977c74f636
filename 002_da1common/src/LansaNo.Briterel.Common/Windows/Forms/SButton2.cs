/*
 * Draws a flat button with one-pixel clipped corners, whose face and text colors depend on hover,
 * default-button and enabled state. The mouse and key overrides record a left-button or Space
 * press in isPressed, and OnPaint reads it to shade the face. OnPaint layers its output in a fixed
 * order: background, face, outline, shadowed text, focus outline, press shade, then disabled haze.
 * Each later layer tints the ones beneath it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;

namespace LansaNo.Briterel.Common.Windows.Forms
{
	public class SButton2 : Button
	{
		/// <summary>
		/// True between a left-button or Space press and its release; only OnPaint reads it.
		/// </summary>
		private bool isPressed;
		private IContainer components;

		public SButton2()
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

		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			// KeyData includes modifiers, so Shift+Space or Ctrl+Space does not set the pressed
			// state.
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

		/// <summary>
		/// Returns true only when the button sits on a form whose AcceptButton is this instance; a
		/// button not yet on a form returns false.
		/// </summary>
		private bool IsAcceptButton()
		{
			Form form;
			form = this.FindForm();
			if (form == null)
			{
				return false;
			}
			else if (form.AcceptButton == this)
			{
				return true;
			}
			return false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Hover is found by mapping the current screen cursor position into client coordinates
			// at paint time.
			bool isIn = this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition));
			using (Brush whiteBrush = new SolidBrush(Color.FromArgb(255, 255, 255, 255)))
			using (Brush blueBrush = new SolidBrush(Color.FromArgb(255, 16, 108, 214)))
			using (Brush blue2Brush = new SolidBrush(Color.FromArgb(255, 32, 140, 246)))
			using (Brush blackBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 0)))
			using (Brush whiteBrush2 = new SolidBrush(Color.FromArgb(255, 255, 255, 255)))
			using (Brush silverBrush = new SolidBrush(Color.FromArgb(255, 208, 208, 208)))
			using (Brush aBrush = new SolidBrush(Color.FromArgb(255, 32, 140, 246)))
			using (Brush aBrush2 = new SolidBrush(Color.FromArgb(255, 48, 172, 255)))
			using (Brush hBrush = new SolidBrush(Color.FromArgb(144, 255, 255, 255)))
			using (Pen outlinePen = new Pen(Color.FromArgb(128, 0, 0, 0)))
			{
				// All eight points start at the client origin and are offset below to trace the
				// border with each corner cut by one pixel.
				Point[] points = new Point[8]
					{
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
						new Point(ClientRectangle.X, ClientRectangle.Y),
					};
				// For a 10x5 client area this gives
				// (1,0),(8,0),(9,1),(9,3),(8,4),(1,4),(0,3),(0,1), keeping the outline inside the
				// control.
				points[0].X += 1;
				points[1].X += ClientRectangle.Width - 2;
				points[2].X += ClientRectangle.Width - 1;
				points[3].X += ClientRectangle.Width - 1;
				points[4].X += ClientRectangle.Width - 2;
				points[5].X += 1;
				points[6].X += 0;
				points[7].X += 0;
				points[0].Y += 0;
				points[1].Y += 0;
				points[2].Y += 1;
				points[3].Y += ClientRectangle.Height - 2;
				points[4].Y += ClientRectangle.Height - 1;
				points[5].Y += ClientRectangle.Height - 1;
				points[6].Y += ClientRectangle.Height - 2;
				points[7].Y += 1;

				// Clearing first paints the cut corner pixels in BackColor, because the polygon
				// never covers them.
				e.Graphics.Clear(this.BackColor);
				// Hover takes precedence over the default-button look, and a disabled default
				// button falls through to white.
				if (isIn)
				{
					e.Graphics.FillPolygon(blueBrush, points);
				}
				else if (IsAcceptButton() && this.Enabled)
				{
					e.Graphics.FillPolygon(blue2Brush, points);
				}
				else
				{
					e.Graphics.FillPolygon(whiteBrush, points);
				}
				e.Graphics.DrawPolygon(outlinePen, points);

				// Text
				Rectangle textRec1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
				// This copy is shifted one pixel right and down and is drawn first as a shadow
				// beneath the main text.
				Rectangle textRec2 = new Rectangle(textRec1.X + 1, textRec1.Y + 1, textRec1.Width, textRec1.Height);
				using (StringFormat sf = new StringFormat())
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					sf.Trimming = StringTrimming.EllipsisCharacter;
					sf.FormatFlags = StringFormatFlags.NoWrap;
					sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

					if (isIn)
					{
						e.Graphics.DrawString(Text, Font, aBrush, textRec2, sf);
						e.Graphics.DrawString(Text, Font, Brushes.White, textRec1, sf);
					}
					else if (IsAcceptButton() && this.Enabled)
					{
						e.Graphics.DrawString(Text, Font, aBrush2, textRec2, sf);
						e.Graphics.DrawString(Text, Font, whiteBrush2, textRec1, sf);
					}
					else
					{
						e.Graphics.DrawString(Text, Font, silverBrush, textRec2, sf);
						e.Graphics.DrawString(Text, Font, blackBrush, textRec1, sf);
					}

					if (Focused)
					{
						using (Pen focusPen = new Pen(Color.FromArgb(32, 140, 246)))
							e.Graphics.DrawPolygon(focusPen, points);
					}
				}

				// Click
				if (isPressed)
				{
					// Quarter-opaque black over everything drawn so far darkens face, text and
					// outline together.
					using (Brush focusBrush = new SolidBrush(Color.FromArgb(64, 0, 0, 0)))
						e.Graphics.FillPolygon(focusBrush, points);
				}

				// Disable
				if (!this.Enabled)
				{
					// Moving the right and bottom points out by one lets the haze reach the
					// outline's right and bottom pixels too.
					points[1].X += 1;
					points[2].X += 1;
					points[3].X += 1;
					points[4].X += 1;
					points[3].Y += 1;
					points[4].Y += 1;
					points[5].Y += 1;
					points[6].Y += 1;
					e.Graphics.FillPolygon(hBrush, points);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ImageIndex = 0;
			this.ResumeLayout(false);
		}
	}
}
