/*
 * A sidebar placeholder node that shows one line of grey text and cannot be dragged or selected. A
 * non-empty text also gives it the title background image. It binds no data and attaches only the
 * base node event handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Properties;


namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
	/// <summary>
	/// 空ノード
	/// </summary>
	/// <remarks>
	/// メインフォーム サイドバー用
	/// </remarks>
	public class SideBarEmptyNode : SideBarBaseNode
	{
		#region === プロパティ ===
		/// <summary>
		/// ドラッグ可能か否か
		/// </summary>
		public override bool AllowDrag
		{
			// Dragging is refused for every empty node; Selectable below likewise always returns
			// false.
			get { return false; }
		}

		/// <summary>
		/// 選択可能か否か
		/// </summary>
		/// <remarks>
		/// true: 可能 / false: 不可
		/// </remarks>
		public override bool Selectable
		{
			get
			{
				return false;
			}
		}
		#endregion ==================================

		#region === コンストラクタ及びデストラクタ ===
		/// <summary>
		/// 空ノードコンストラクタ
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		/// <param name="text">テキスト</param>
		public SideBarEmptyNode(MainForm mainForm, string text)
			: base(mainForm, null)
		{
			InitializeComponent();

			// イベントハンドラの追加
			this.eventHandlerList.Add(new SideBarBaseNodeEventHandler(mainForm, this));

			// テキストの設定
			this.textLabel.Text = text;
			// Null or empty text leaves the node with only its transparent background, so it acts
			// as a plain spacer.
			if (!string.IsNullOrEmpty(text))
			{
				this.BackgroundImage = Resources.bg_b_area_title;
				this.BackgroundImageLayout = ImageLayout.Stretch;
			}
			// With TabStop off, keyboard tab navigation skips this node.
			this.TabStop = false;

		}
		#endregion ==================================================

		/// <summary>
		/// 空ノード: リソース破棄処理
		/// </summary>
		/// <param name="disposing">Dispose メソッドの呼び出し元識別フラグ</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region === プロパティ ===
		#endregion ================

		#region === フィールド ===
		private System.ComponentModel.IContainer components;
		private SLabel textLabel;

		#endregion ====================

		#region === コンポーネントの初期化 ===
		/// <summary>
		/// The label's default text is replaced by the constructor right after this runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.textLabel = new SLabel();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.textLabel.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
			this.textLabel.Location = new System.Drawing.Point(8, 6);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(185, 19);
			this.textLabel.TabIndex = 0;
			this.textLabel.Text = "＊＊＊";
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textLabel.UseMnemonic = false;
			// 
			// SideBarEmptyNode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.textLabel);
			this.Name = "SideBarEmptyNode";
			this.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.Size = new System.Drawing.Size(200, 30);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
