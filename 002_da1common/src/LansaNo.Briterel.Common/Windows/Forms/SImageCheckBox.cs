/*
 * Shows a check box only as images: one for checked, one for unchecked, and a single shared image
 * whenever the control is disabled. The standard text properties are hidden from the designer, and
 * OnPaint never draws text. Painting first copies the parent's image behind the control to look
 * transparent, then tiles the image for the current state across the client area. PerformClick
 * raises the click handling directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LansaNo.Briterel.Common.Windows.Forms
{
	/// <summary>
	/// 製品用に作成したチェックボックスコントロールクラス
	/// </summary>
	public class SImageCheckBox : System.Windows.Forms.CheckBox
	{
		/// <summary>
		/// 未選択時に表示する画像を設定します
		/// </summary>
		[
		System.ComponentModel.Category("表示"),
		System.ComponentModel.DefaultValue(null),
		System.ComponentModel.Description("未選択時に表示する画像を設定します。")
		]
		public System.Drawing.Image NotCheckImage
		{
			set
			{
				this.notCheckImage = value;
			}
			get
			{
				return this.notCheckImage;
			}
		}
		/// <summary>
		/// Any of the three image fields can be null, and OnPaint then shows only the background
		/// for that state.
		/// </summary>
		private System.Drawing.Image notCheckImage;


		/// <summary>
		/// 選択時に表示する画像を設定します
		/// </summary>
		[
		System.ComponentModel.Category("表示"),
		System.ComponentModel.DefaultValue(null),
		System.ComponentModel.Description("選択時に表示する画像を設定します。")
		]
		public System.Drawing.Image CheckImage
		{
			set
			{
				this.checkImage = value;
			}
			get
			{
				return this.checkImage;
			}
		}
		private System.Drawing.Image checkImage;


		/// <summary>
		/// 操作不可時に表示する画像を設定します
		/// </summary>
		[
		System.ComponentModel.Category("表示"),
		System.ComponentModel.DefaultValue(null),
		System.ComponentModel.Description("操作不可時に表示する画像を設定します。")
		]
		public System.Drawing.Image DisabledImage
		{
			set
			{
				this.disabledImage = value;
			}
			get
			{
				return this.disabledImage;
			}
		}
		private System.Drawing.Image disabledImage;

		/// <summary>
		/// Textは非表示にします
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Text
		{
			// These text overrides only hide the members from the designer and from IntelliSense,
			// and they pass through to the base class unchanged.
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		///  TextAlignは非表示にします
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override ContentAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				base.TextAlign = value;
			}
		}

		/// <summary>
		///  TextImageRelationは非表示にします
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TextImageRelation TextImageRelation
		{
			get
			{
				return base.TextImageRelation;
			}
			set
			{
				base.TextImageRelation = value;
			}
		}

		/// <summary>
		/// Created by InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// チェックボックスコンストラクタ
		/// </summary>
		public SImageCheckBox()
		{
			// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コントロールの描画を行う。
		/// </summary>
		/// <param name="e">イベントデータ</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Image CheckImage, NotCheckImage;

			// When disabled, both the checked and the unchecked state show disabledImage, so the
			// two states look the same.
			if (this.Enabled)
			{
				CheckImage = this.checkImage;
				NotCheckImage = this.notCheckImage;
			}
			else
			{
				CheckImage = this.disabledImage;
				NotCheckImage = this.disabledImage;
			}

			// 親が存在する場合、親のイメージを自分の後ろに当てて透過させる
			if (this.Parent != null)
			{
				System.Drawing.Point point = new System.Drawing.Point(this.Left, this.Top);
				// Shifting by (-Left, -Top) lets the parent paint in its own coordinates, so the
				// area behind this control lands in view. The shift is then undone.
				e.Graphics.TranslateTransform(-point.X, -point.Y);
				this.InvokePaintBackground(this.Parent, e);
				this.InvokePaint(this.Parent, e);
				e.Graphics.TranslateTransform(point.X, point.Y);
			}
			else
			{
				e.Graphics.Clear(this.BackColor);
			}

			//---チェックチェックボックスの描画---//
			if (this.Checked)
			{
				// A missing image ends painting here, leaving only the parent's background
				// showing.
				if (CheckImage == null) return;
				// A TextureBrush tiles the image, so an image smaller than the client area repeats
				// across it.
				using (TextureBrush backbgbr = new TextureBrush(CheckImage))
				{
                    e.Graphics.FillRectangle(backbgbr, this.ClientRectangle);
				}
			}
			else
			{
				if (NotCheckImage == null) return;
				using (TextureBrush backbgbr = new TextureBrush(NotCheckImage))
				{
                    e.Graphics.FillRectangle(backbgbr, this.ClientRectangle);
				}
			}
		}

		/// <summary>
	    /// ボタンのクリックを行う。
		/// </summary>
		public virtual new void PerformClick()
		{
			// Calls OnClick directly with empty event data instead of going through the base
			// PerformClick.
			this.OnClick(new EventArgs());
		}
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The container is released only on an explicit Dispose, not from a finalizer.
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容をコード エディタで
		/// 変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
