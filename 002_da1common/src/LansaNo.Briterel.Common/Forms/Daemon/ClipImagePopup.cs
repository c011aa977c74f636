/*
 * Lets the user pick four corner points on an image, either by typing pixel coordinates into eight
 * numeric boxes or by dragging or arrow-keying four 16x16 handles over a scaled preview. Load fits
 * the image into imagePanel, works out `scale` and the centering `imageMargin`, and seeds the
 * boxes and handles from `Points`. From then on, box edits move the handles and handle moves
 * rewrite the boxes, with two flags stopping each update from echoing back. The panel repaints the
 * image with a dashed polygon through the handle centers. OK copies the eight box values into
 * `Points` for the caller to read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Windows;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Drawing;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
	public partial class ClipImagePopup : BaseDialog
	{
		/// <summary>
		/// Screen pixels per image pixel. The 0.1 default only holds until Load replaces it.
		/// </summary>
		private decimal scale = 0.1M;
		/// <summary>
		/// Stays false while Load sets the boxes and moves the handles, so the change handlers do
		/// nothing until every value is in place.
		/// </summary>
		private bool isInitialized;
		/// <summary>
		/// Set while a handle move is being written to the boxes, so the ValueChanged events that
		/// raises do not move the handles again; isValueChanging guards the reverse direction.
		/// </summary>
		private bool isLocationChanging;
		private bool isValueChanging;
		/// <summary>
		/// Gap between the panel edge and the drawn image; only the axis with spare room gets more
		/// than 10.
		/// </summary>
		private Padding imageMargin;
		/// <summary>
		/// Grab point inside the handle, in the handle's own coordinates; Point.Empty means no drag
		/// is in progress.
		/// </summary>
		private Point mouseDownLocation = Point.Empty;

		public ClipImagePopup()
		{
			InitializeComponent();
		}

		#region プロパティ

		public Image Image { get; set; }
		/// <summary>
		/// Corner order: 0 left-top, 1 right-top, 2 right-bottom, 3 left-bottom, in image pixels.
		/// If given, it needs at least four entries.
		/// </summary>
		public Point[] Points { get; set; }
		
		#endregion

		#region イベント

		private void ScanImageListPopup_Load(object sender, EventArgs e)
		{
			try
			{
				ltXNumericUpDown.Maximum = Image.Width;
				rtXNumericUpDown.Maximum = Image.Width;
				rbXNumericUpDown.Maximum = Image.Width;
				lbXNumericUpDown.Maximum = Image.Width;

				ltYNumericUpDown.Maximum = Image.Height;
				rtYNumericUpDown.Maximum = Image.Height;
				rbYNumericUpDown.Maximum = Image.Height;
				lbYNumericUpDown.Maximum = Image.Height;

				// Fits the image within the client area minus 10 on each side. For example, a
				// 1000x500 image in a 580x364 client area gives min(560/1000, 344/500) = 0.56.
				scale = Math.Min(
					((decimal)imagePanel.ClientSize.Width - 20M) / (decimal)Image.Width,
					((decimal)imagePanel.ClientSize.Height - 20M) / (decimal)Image.Height);

				imageMargin = new Padding(10);
				// Width is the limit here, so the leftover height is split top and bottom. With
				// the numbers above, 364 - 280 = 84, giving Top 42 and Bottom 42. Ceiling puts any
				// odd pixel at the top.
				if (scale == ((decimal)imagePanel.ClientSize.Width - 20M) / (decimal)Image.Width)
				{
					var h = (decimal)imagePanel.ClientSize.Height - ((decimal)Image.Height * scale);
					imageMargin.Top = (int)Math.Ceiling(h / 2);
					imageMargin.Bottom = (int)Math.Ceiling(h) - imageMargin.Top;
				}
				else
				{
					var w = (decimal)imagePanel.ClientSize.Width - ((decimal)Image.Width * scale);
					imageMargin.Left = (int)Math.Ceiling(w / 2);
					imageMargin.Right = (int)Math.Ceiling(w) - imageMargin.Left;
				}

				// With no points given, the selection starts as the whole image.
				if (this.Points == null)
				{
					this.Points = new Point[] { new Point(0, 0), new Point(Image.Width, 0), new Point(Image.Width, Image.Height), new Point(0, Image.Height) };
				}
				else
				{
					// Builds a fresh four-point array, so later edits do not write into the array
					// the caller passed in.
					this.Points = new Point[] { new Point(this.Points[0].X, this.Points[0].Y), new Point(this.Points[1].X, this.Points[1].Y), new Point(this.Points[2].X, this.Points[2].Y), new Point(this.Points[3].X, this.Points[3].Y) };
				}

				ltXNumericUpDown.Value = this.Points[0].X;
				ltYNumericUpDown.Value = this.Points[0].Y;
				rtXNumericUpDown.Value = this.Points[1].X;
				rtYNumericUpDown.Value = this.Points[1].Y;
				rbXNumericUpDown.Value = this.Points[2].X;
				rbYNumericUpDown.Value = this.Points[2].Y;
				lbXNumericUpDown.Value = this.Points[3].X;
				lbYNumericUpDown.Value = this.Points[3].Y;

				SetLocationFromPoints();

				this.isInitialized = true;

			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// Maps image points to handle positions: margin + point * scale, minus 8 so the 16x16
		/// handle is centered. With the numbers above, (500, 250) maps to (10 + 280 - 8, 42 + 140 -
		/// 8) = (282, 174).
		/// </summary>
		private void SetLocationFromPoints()
		{
			this.ltImageRadioButton.Location = new Point(imageMargin.Left + (int)Math.Round((decimal)this.Points[0].X * scale) - 8, imageMargin.Top + (int)Math.Round((decimal)this.Points[0].Y * scale) - 8);
			this.rtImageRadioButton.Location = new Point(imageMargin.Left + (int)Math.Round((decimal)this.Points[1].X * scale) - 8, imageMargin.Top + (int)Math.Round((decimal)this.Points[1].Y * scale) - 8);
			this.rbImageRadioButton.Location = new Point(imageMargin.Left + (int)Math.Round((decimal)this.Points[2].X * scale) - 8, imageMargin.Top + (int)Math.Round((decimal)this.Points[2].Y * scale) - 8);
			this.lbImageRadioButton.Location = new Point(imageMargin.Left + (int)Math.Round((decimal)this.Points[3].X * scale) - 8, imageMargin.Top + (int)Math.Round((decimal)this.Points[3].Y * scale) - 8);
		}

		/// <summary>
		/// Inverse of SetLocationFromPoints, with rounding: (282 - 10 + 8) / 0.56 = 500. Each
		/// screen pixel a handle moves is about 1/scale image pixels.
		/// </summary>
		private void SetPointsFromLocation()
		{
			this.ltXNumericUpDown.Value = (int)Math.Round((decimal)(this.ltImageRadioButton.Location.X - imageMargin.Left + 8) / scale);
			this.ltYNumericUpDown.Value = (int)Math.Round((decimal)(this.ltImageRadioButton.Location.Y - imageMargin.Top + 8) / scale);
			this.rtXNumericUpDown.Value = (int)Math.Round((decimal)(this.rtImageRadioButton.Location.X - imageMargin.Left + 8) / scale);
			this.rtYNumericUpDown.Value = (int)Math.Round((decimal)(this.rtImageRadioButton.Location.Y - imageMargin.Top + 8) / scale);
			this.rbXNumericUpDown.Value = (int)Math.Round((decimal)(this.rbImageRadioButton.Location.X - imageMargin.Left + 8) / scale);
			this.rbYNumericUpDown.Value = (int)Math.Round((decimal)(this.rbImageRadioButton.Location.Y - imageMargin.Top + 8) / scale);
			this.lbXNumericUpDown.Value = (int)Math.Round((decimal)(this.lbImageRadioButton.Location.X - imageMargin.Left + 8) / scale);
			this.lbYNumericUpDown.Value = (int)Math.Round((decimal)(this.lbImageRadioButton.Location.Y - imageMargin.Top + 8) / scale);
		}

		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// A change made by the other handler is ignored here, which breaks the
			// box-to-handle-to-box loop.
			if (this.isValueChanging || this.isLocationChanging) { return; }
			try
			{
				this.isValueChanging = true;

				// The flag is already set at this point, and finally clears it even on this early
				// return.
				if (!this.isInitialized) { return; }

				// Reads all eight boxes, not only the sender, so Points always matches every box.
				this.Points[0].X = (int)this.ltXNumericUpDown.Value;
				this.Points[0].Y = (int)this.ltYNumericUpDown.Value;
				this.Points[1].X = (int)this.rtXNumericUpDown.Value;
				this.Points[1].Y = (int)this.rtYNumericUpDown.Value;
				this.Points[2].X = (int)this.rbXNumericUpDown.Value;
				this.Points[2].Y = (int)this.rbYNumericUpDown.Value;
				this.Points[3].X = (int)this.lbXNumericUpDown.Value;
				this.Points[3].Y = (int)this.lbYNumericUpDown.Value;

				SetLocationFromPoints();

				imagePanel.Invalidate(true);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
			finally
			{
				this.isValueChanging = false;
			}
		}

		/// <summary>
		/// Raised by drags, arrow keys and SetLocationFromPoints; the last case is skipped through
		/// isValueChanging. Points is not updated here. The boxes change, and okButton_Click or the
		/// next box edit copies them into Points.
		/// </summary>
		private void imageRadioButton_LocationChanged(object sender, EventArgs e)
		{
			if (this.isValueChanging || this.isLocationChanging) { return; }
			try
			{
				this.isLocationChanging = true;

				if (!this.isInitialized) { return; }

				SetPointsFromLocation();

				imagePanel.Invalidate(true);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
			finally
			{
				this.isLocationChanging = false;
			}
		}

		/// <summary>
		/// Runs before the button's DialogResult.OK closes the dialog, so Points holds the final
		/// box values when ShowDialog returns.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				this.Points[0].X = (int)this.ltXNumericUpDown.Value;
				this.Points[0].Y = (int)this.ltYNumericUpDown.Value;
				this.Points[1].X = (int)this.rtXNumericUpDown.Value;
				this.Points[1].Y = (int)this.rtYNumericUpDown.Value;
				this.Points[2].X = (int)this.rbXNumericUpDown.Value;
				this.Points[2].Y = (int)this.rbYNumericUpDown.Value;
				this.Points[3].X = (int)this.lbXNumericUpDown.Value;
				this.Points[3].Y = (int)this.lbYNumericUpDown.Value;
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		private void imagePanel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				e.Graphics.Clear(Color.FromArgb(128, 128, 128));
				// The image is stretched into the rectangle left inside imageMargin.
				Rectangle rc = new Rectangle(imageMargin.Left, imageMargin.Top,
					imagePanel.Width - imageMargin.Left - imageMargin.Right, imagePanel.Height - imageMargin.Top - imageMargin.Bottom);
				e.Graphics.DrawImage(this.Image, rc);

				using (Pen pen = new Pen(Color.Orange, 3f))
				{
					pen.DashPattern = new float[] { 4, 3 };
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// Adding 8 to each handle's location gives its center, so the polygon runs
					// through the points the user sees.
					e.Graphics.DrawPolygon(pen, new Point[] { 
						new Point(this.ltImageRadioButton.Location.X + 8, this.ltImageRadioButton.Location.Y + 8),
						new Point(this.rtImageRadioButton.Location.X + 8, this.rtImageRadioButton.Location.Y + 8),
						new Point(this.rbImageRadioButton.Location.X + 8, this.rbImageRadioButton.Location.Y + 8),
						new Point(this.lbImageRadioButton.Location.X + 8, this.lbImageRadioButton.Location.Y + 8),
					});
				}
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// Arrow keys move the focused handle by one screen pixel, but only while its center stays
		/// inside the image rectangle. The move raises LocationChanged, which updates the boxes.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			try
			{
				var rb = GetActiveControl(this) as RadioButton;
				if (rb != null)
				{
					if (keyData == Keys.Up)
					{
						if (rb.Location.Y + 8 > imageMargin.Top)
						{
							rb.Location = new Point(rb.Location.X, rb.Location.Y - 1);
						}
						// Returning false here skips base.ProcessDialogKey for arrows, so focus
						// stays on the handle instead of moving to the next control.
						return false;
					}
					else if (keyData == Keys.Down)
					{
						if (rb.Location.Y + 8 < imagePanel.ClientSize.Height - imageMargin.Bottom)
						{
							rb.Location = new Point(rb.Location.X, rb.Location.Y + 1);
						}
						return false;
					}
					else if (keyData == Keys.Left)
					{
						if (rb.Location.X + 8 > imageMargin.Left)
						{
							rb.Location = new Point(rb.Location.X - 1, rb.Location.Y);
						}
						return false;
					}
					else if (keyData == Keys.Right)
					{
						if (rb.Location.X + 8 < imagePanel.ClientSize.Width - imageMargin.Right)
						{
							rb.Location = new Point(rb.Location.X + 1, rb.Location.Y);
						}
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Handles MouseDown for all four handles and records where inside the handle the press
		/// landed.
		/// </summary>
		private void ltImageRadioButton_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				var rb = sender as RadioButton;
				if (rb == null) { return; }
				this.mouseDownLocation = e.Location;
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}
		}

		private void ltImageRadioButton_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				var rb = sender as RadioButton;
				if (rb == null) { return; }
				this.mouseDownLocation = Point.Empty;
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}
		}

		/// <summary>
		/// Adds the pointer's offset from the grab point to the handle location. Because the handle
		/// follows the pointer, the grab point stays under the cursor.
		/// </summary>
		private void imageRadioButton_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				var rb = sender as RadioButton;
				if (rb == null) { return; }
				if (this.mouseDownLocation == Point.Empty) { return; }
				var x = rb.Location.X + (e.X - mouseDownLocation.X);
				var y = rb.Location.Y + (e.Y - mouseDownLocation.Y);
				// Clamps the handle so its center stays within the image area, from
				// imageMargin.Left up to ClientSize.Width - imageMargin.Right, and likewise for Y.
				x = Math.Max(x, imageMargin.Left - 8);
				y = Math.Max(y, imageMargin.Top - 8);
				x = Math.Min(x, imagePanel.ClientSize.Width - imageMargin.Right - 8);
				y = Math.Min(y, imagePanel.ClientSize.Height - imageMargin.Bottom - 8);
				rb.Location = new Point(x, y);
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
			}

		}

		#endregion
	}
}
