/*
 * Draws a drop-down-list combo box as a themed background image with the selected text, a Marlett
 * glyph at the right, a dotted focus outline and a filter while its form is inactive, and
 * owner-draws each list item in dark fixed colors. The constructor and InitializeComponent enable
 * user painting and fixed owner drawing, so both OnPaint and OnDrawItem run. DesignTheme picks the
 * brushes OnPaint uses; list item colors do not depend on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Windows.Forms
{
	public class SComboBox : ComboBox
	{
		private DesignTheme designTheme;

		private IContainer components;

		public SComboBox()
		{
			InitializeComponent();
			// With IntegralHeight off, the drop-down height is not rounded to whole items;
			// UserPaint routes painting of the closed box to OnPaint.
			IntegralHeight = false;
			SetStyle(ControlStyles.UserPaint, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DesignThemeColors designThemeColors = DesignThemeColors.GetDesignThemeColors(designTheme);
			bool flag = ClientRectangle.Contains(PointToClient(MousePosition));
			using (Brush brush = designThemeColors.CreateControlForegroundBrush(ClientRectangle))
			{
				using (Brush brush2 = designThemeColors.CreateControlDisableForegroundBrush(ClientRectangle))
				{
					using (Brush brush3 = designThemeColors.CreateDeactiveFilterBrush(ClientRectangle))
					{
						e.Graphics.Clear(BackColor);
						Rectangle clientRectangle = base.ClientRectangle;
						Rectangle rectangle = new Rectangle(clientRectangle.X, base.ClientRectangle.Y, base.ClientRectangle.Width, base.ClientRectangle.Height);
						Image image;
						if (Enabled)
						{
							// Background: the disabled image when not enabled, otherwise the
							// focused image while the cursor is over the control.
							if (flag)
							{
								image = Resources.sw_general_focused;
							}
							else
							{
								image = Resources.sw_general_normal;
							}
						}
						else
						{
							image = Resources.sw_general_disabled;
						}
						GraphicsUtil.DrawBackgroundImage(e.Graphics, image, ClientRectangle);
						using (StringFormat format = new StringFormat())
						{
							format.Alignment = StringAlignment.Near;
							format.LineAlignment = StringAlignment.Center;
							format.Trimming = StringTrimming.EllipsisCharacter;
							format.FormatFlags = StringFormatFlags.NoWrap;
							// Text area inset from the edges, leaving room at the right for the
							// glyph; at the default 121x40 size it is (9,10,76,25).
							Rectangle layoutRectangle = new Rectangle(rectangle.X + 9, rectangle.Y + 10, rectangle.Width - 45, rectangle.Height - 15);
							if (Enabled)
							{
								e.Graphics.DrawString(Text, Font, brush, layoutRectangle, format);
							}
							else
							{
								e.Graphics.DrawString(Text, Font, brush2, layoutRectangle, format);
							}
							using (Font font = new Font("Marlett", 11f))
							{
								// Glyph sits 4 pixels past the text area's right edge at
								// y=Height/4+3, e.g. (89,13) at the default size, always in the
								// enabled brush.
								e.Graphics.DrawString("6", font, brush, layoutRectangle.X + layoutRectangle.Width + 4, rectangle.Height / 4 + 3);
							}
							// The focus outline is drawn 3 pixels above the text area, e.g.
							// (7,7,72,25) at the default size.
							layoutRectangle.Y -= 3;
							if (Focused && TabStop)
							{
								using (Pen pen = new Pen(Color.FromArgb(128, 255, 255, 255)))
								{
									pen.DashStyle = DashStyle.Dot;
									Rectangle rect = new Rectangle(layoutRectangle.X - 2, layoutRectangle.Y, layoutRectangle.Width - 4, layoutRectangle.Height);
									e.Graphics.DrawRectangle(pen, rect);
								}
							}
						}
						if (!DesignMode && Form.ActiveForm != FindForm())
						{
							e.Graphics.FillRectangle(brush3, ClientRectangle);
						}
					}
				}
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// No index, or a closed list, draws nothing and also skips base.OnDrawItem.
			if (e.Index == -1 || !DroppedDown)
			{
				return;
			}
			Color color;
			Color color2;
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				color = Color.FromArgb(255, 96, 96, 96);
				color2 = Color.FromArgb(255, 64, 64, 64);
			}
			else
			{
				color = Color.FromArgb(255, 48, 48, 48);
				color2 = Color.FromArgb(255, 32, 32, 32);
			}
			using (SolidBrush brush = new SolidBrush(color2))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			// A solid fill covers the whole item, then a vertical gradient covers its top 80%;
			// with ItemHeight 34 that is 27 pixels.
			Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, (int)(e.Bounds.Height / 1.25));
			using (LinearGradientBrush brush2 = new LinearGradientBrush(rect, color, color2, LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush2, rect);
			}
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;
				object obj = Items[e.Index];
				string text;
				// Without DisplayMember, the item's ToString is used; otherwise the public
				// property of that name is read by reflection, falling back to GetItemText when
				// the item lacks it. A null value shows as empty.
				if (string.IsNullOrEmpty(DisplayMember))
				{
					text = obj.ToString();
				}
				else
				{
					Type type = obj.GetType();
					PropertyInfo property = type.GetProperty(DisplayMember);
					object value = property != null ? property.GetValue(obj, null) : GetItemText(obj);
					if (value == null)
					{
						text = string.Empty;
					}
					else
					{
						text = value.ToString();
					}
				}
				Color color3;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// Selected items use a fixed text color; others use the color from the event
					// arguments.
					color3 = Color.FromArgb(255, 255, 212, 10);
				}
				else
				{
					color3 = e.ForeColor;
				}
				using (SolidBrush brush3 = new SolidBrush(color3))
				{
					Rectangle layoutRectangle = new Rectangle(e.Bounds.X + 10, e.Bounds.Y, e.Bounds.Width - 10, e.Bounds.Height);
					e.Graphics.DrawString(text, e.Font, brush3, layoutRectangle, format);
				}
			}
			// Raises DrawItem after the custom drawing, so handlers paint on top of it.
			base.OnDrawItem(e);
		}

		[Description("デザインテーマを設定します。")]
		[Category("表示")]
		[DefaultValue(typeof(DesignTheme), "Black")]
		public DesignTheme DesignTheme
		{
			get
			{
				return designTheme;
			}
			// An equal value is a no-op; otherwise IDesignTheme children still on the old theme
			// follow, and the control repaints.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// DropDownList with OwnerDrawFixed shows only the selected item in the closed box and
		/// sends every 34-pixel list item through OnDrawItem.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.FromArgb(48, 48, 48);
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ForeColor = Color.White;
			this.ItemHeight = 34;
			this.Size = new System.Drawing.Size(121, 40);
			this.ResumeLayout(false);
		}
	}
}
