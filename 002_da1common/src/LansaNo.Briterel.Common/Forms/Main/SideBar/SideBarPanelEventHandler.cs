/*
 * Paints the sidebar scroll panel with a dark grey background and a horizontal shadow that fades
 * to black along its right edge. SizeChanged invalidates the whole panel, so the next Paint draws
 * the shadow at the new right edge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Setteings;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
	/// <summary>
	/// サイドバー パネル用イベントハンドラ
	/// </summary>
	public class SideBarPanelEventHandler : BaseEventHandler
	{
		#region === フィールド ===

		/// <summary>
		/// イベント追加対象のスクロールパネル
		/// </summary>
		SScrollPanel sideBarScrollPanel;

		#endregion
			
		#region === プロパティ ===

		#endregion

		#region === メソッド ===

		#endregion

		#region === コンストラクタ ===

		/// <summary>
		/// サイドバー パネル用イベントハンドラ
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		public SideBarPanelEventHandler(MainForm mainForm): base(mainForm)
		{
			// サイドバー
			this.sideBarScrollPanel = mainForm.sideBarScrollPanel;
			this.sideBarScrollPanel.SizeChanged += new EventHandler(this.sideBarScrollPanel_SizeChanged);
			this.sideBarScrollPanel.Paint += new PaintEventHandler(this.sideBarScrollPanel_Paint);
		}

		#endregion

		#region === イベントハンドラ ===

		/// <summary>
		/// サイドバー パネル サイズ変更
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">引数</param>
		private void sideBarScrollPanel_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				// Invalidating the whole panel makes a resize repaint everything, not only newly
				// exposed areas, so the shadow follows the edge.
				this.sideBarScrollPanel.Invalidate();
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this.mainForm, ex);
			}
		}

		/// <summary>
		/// サイドバー 背景と右端の影を描く
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">引数</param>
		private void sideBarScrollPanel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Color gradientBackColor  = Color.FromArgb(48, 48, 48);
				Color gradientBorderColor = Color.FromArgb(0, 0, 0);
				// Only a Panel sender is painted; any other sender leaves the handler with nothing
				// drawn.
				Panel panel = sender as Panel;
				if(panel == null)
				{
					return;
				}
				e.Graphics.Clear(gradientBackColor);
				// A zero-height client area is skipped, because a gradient brush cannot be built
				// over an empty rectangle.
				if(panel.ClientRectangle.Height != 0)
				{
					// The shadow starts 6 pixels inside the right edge and is 10 wide. Example:
					// width 200 gives x from 194 to 204, so only 194 to 199 is visible, the part
					// nearer the grey end of the gradient.
					Rectangle rect = new Rectangle(panel.ClientRectangle.X + panel.ClientRectangle.Width - 6, panel.ClientRectangle.Y, 10, panel.ClientRectangle.Height);
					using(LinearGradientBrush lgb = new LinearGradientBrush(rect, gradientBackColor, gradientBorderColor, LinearGradientMode.Horizontal))
					{
						e.Graphics.FillRectangle(lgb, rect);
					}
				}
			}
			catch(Exception ex)
			{
				// Paint errors are only logged, unlike the other handlers in the sidebar, which
				// show a popup.
				Logger.Error("例外発生", ex);
			}
		}

		#endregion
	}
}
