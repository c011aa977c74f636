/*
 * Picture box that paints the card image inside a framed background. After its size changes, it
 * animates the frame growing from the last drawn rectangle toward the full client area. Each paint
 * enlarges the rectangle and stores it, and a 10 ms timer keeps invalidating until the rectangle
 * equals the client area. Setting SuspendPaint makes OnPaint return without drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
	public class DetailImagePictureBox : PictureBox
	{
        /// <summary>
        /// trueだと再描画しない
        /// </summary>
        public bool SuspendPaint;
		/// <summary>
		/// Rectangle drawn by the previous paint; it stays Empty until the first paint, which then
		/// uses the whole client area.
		/// </summary>
		Rectangle lastDrawRectangle = Rectangle.Empty;
		/// <summary>
		/// Drives the growth animation; OnPaint switches it on and off.
		/// </summary>
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		public DetailImagePictureBox()
			: base()
		{
			this.timer.Enabled = false;
			this.timer.Interval = 10;
			this.timer.Tick += this.timer_Tick;
		}


		void timer_Tick(object sender, EventArgs e)
		{
			this.Invalidate();
		}


        protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (this.timer != null)
			{
				this.timer.Dispose();
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
                if (SuspendPaint) return;
				// If the control flips between portrait and landscape, the stored rectangle's
				// width and height are swapped to match before it grows.
				if (this.lastDrawRectangle.Width > this.lastDrawRectangle.Height)
				{
					if (this.ClientRectangle.Width < this.ClientRectangle.Height)
					{
						this.lastDrawRectangle.Size = new Size(this.lastDrawRectangle.Height, this.lastDrawRectangle.Width);
					}
				}
				else if (this.lastDrawRectangle.Width < this.lastDrawRectangle.Height)
				{
					if (this.ClientRectangle.Width > this.ClientRectangle.Height)
					{
						this.lastDrawRectangle.Size = new Size(this.lastDrawRectangle.Height, this.lastDrawRectangle.Width);
					}
				}

				Rectangle rect = this.lastDrawRectangle;

				int dimension;
				if (this.lastDrawRectangle == Rectangle.Empty)
				{
					rect = this.ClientRectangle;
				}
				else if (rect.Width < this.ClientRectangle.Width)
				{
					// Grows by a fifth of the gap between the larger client side and the larger
					// rectangle side, at least 6 pixels. The other side then follows a 297:180
					// ratio inside the 10 pixel border. For example, client 600x400 and last
					// 300x190 grow to 360x222, centred at (120, 89).
					dimension = Math.Max((Math.Max(this.ClientRectangle.Width, this.ClientRectangle.Height) - Math.Max(rect.Width, rect.Height)) / 5, 6);
					//拡大
					if (rect.Width > rect.Height)
					{
						rect.Width += dimension;
						rect.Height = (int)((rect.Width - 10) / 297f * 180f + 10);
					}
					else
					{
						rect.Height += dimension;
						rect.Width = (int)((rect.Height - 10) / 297f * 180f + 10);
					}
					// Once the width reaches the client width, the animation ends on the full
					// client area.
					if (rect.Width >= this.ClientRectangle.Width)
					{
						rect = this.ClientRectangle;
					}
					else
					{
						rect.X = (this.ClientRectangle.Width - rect.Width) / 2;
						rect.Y = (this.ClientRectangle.Height - rect.Height) / 2;
					}
				}
				else
				{
					rect = this.ClientRectangle;
				}

                GraphicsUtil.DrawBackgroundImage(e.Graphics, LansaNo.Briterel.Common.Properties.Resources.card_l_bg, rect, 20);

				// The image is drawn 5 pixels inside the frame on each side, over a black fill.
				Rectangle imageRect = new Rectangle(rect.X + 5, rect.Y + 5, rect.Width - 10, rect.Height - 10);

		        e.Graphics.FillRectangle(Brushes.Black, imageRect);
				e.Graphics.DrawImage(this.Image, imageRect);

				lastDrawRectangle = rect;

				// The timer keeps repainting until the frame has grown to the full client area.
				if (lastDrawRectangle != this.ClientRectangle)
				{
					timer.Enabled = true;
				}
				else
				{
					timer.Enabled = false;
				}

			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}
		}
	}
}
