/*
 * A sidebar node for one library. It shows the library name in a label and has a context menu for
 * rename, import, stock creation and properties. BeginEdit swaps the label for a text box and
 * saves the old name in beforeText. EndEdit and CancelEdit swap back, so CancelEdit gives a
 * correct result only after BeginEdit has run. Menu actions and the rename commit are wired by
 * SideBarLibraryNodeEventHandler, which the constructor registers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Properties;
using System.Runtime.CompilerServices;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Forms.Main.SideBar
{
	/// <summary>
	/// サイドバー ライブラリ ノード
	/// </summary>
	/// <remarks>
	/// ライブラリ情報を表示する
	/// メインフォーム サイドバー用
	/// </remarks>
	public class SideBarLibraryNode : SideBarBaseNode
	{
		#region === フィールド ===
		private System.ComponentModel.IContainer components;
		internal STextBox textBox;
		internal SLabel textLabel;
		internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		internal System.Windows.Forms.ToolStripMenuItem editLibraryNameContextToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem importToLibraryToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem createStockToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem libraryPropertyToolStripMenuItem;
		#endregion ========================

		#region === プロパティ ===
		#region === プロパティ ===
		/// <summary>
		/// ドラッグ可能か否か
		/// </summary>
		public override bool AllowDrag
		{
			get
			{
				// Dragging is refused when no library is bound or when the library has the fixed
				// id that the event handler also treats specially. Every other library can be
				// dragged.
				if ((this.BindData == null)|| (this.BindData.LibraryId == "___DA-1_Mobile_Library___"))
				{
					return false;
				}
				return true;
			}
		}
		#endregion ================

		#region === プロパティ ===
		/// <summary>
		///  選択可能か否か
		/// </summary>
		/// <remarks>
		/// true: 可能 / false: 不可
		/// </remarks>
		public override bool Selectable
		{
			get
			{
				// Library nodes are never selectable, so clicking one does not change the current
				// database model.
				return false;
			}
		}
		/// <summary>
		/// リストビューアイテムに関連付けられているデータ
		/// </summary>
		public LibraryManagementData BindData
		{
			// The "as" cast yields null when the base data is not a LibraryManagementData, which
			// is why the handlers check for null.
			get { return base.BindData as LibraryManagementData; }
			set { base.BindData = value; }
		}
		#endregion ==================================
		#endregion

		#region === メソッド ===
		/// <summary>
		/// テキスト編集開始
		/// </summary>
		/// <remarks>
		/// テキスト編集に必要な前処理
		/// </remarks>
		public override void BeginEdit()
		{
			// 編集前の名称を取得(編集をキャンセルして復元するときに利用する)
			this.beforeText = this.textBox.Text;

			// The text box is shown in place of the label. Select then focuses it, so its later
			// LostFocus commits or cancels the edit.
			this.textBox.Visible = true;
			this.textLabel.Visible = false;

			this.textBox.Select();
		}

		/// <summary>
		/// テキスト編集終了
		/// </summary>
		/// <remarks>
		/// テキスト編集に必要な後処理
		/// </remarks>
		public override void EndEdit()
		{
			// EndEdit keeps the edited text and copies it into the label. It does not use
			// beforeText.
			this.textLabel.Text = this.textBox.Text;
			this.textLabel.Visible = true;
			this.textBox.Visible = false;

			this.Focus();
		}

		/// <summary>
		/// テキスト編集キャンセル
		/// </summary>
		/// <remarks>
		/// 何らかの原因で編集処理が中断されたときに呼ばれる
		/// </remarks>
		public override void CancelEdit()
		{
			// 編集前のテキストに戻す
			this.textBox.Text = this.beforeText;
			// Both controls are reset to the saved name, so the next BeginEdit starts from the
			// original text.
			this.textLabel.Text = this.beforeText;

			this.textLabel.Visible = true;
			this.textBox.Visible = false;

			// ノードにフォーカスを戻す
			this.Focus();
		}
		#endregion ==================================================

		#region === コンストラクタ及びデストラクタ ===
		/// <summary>
		/// サイドバーライブラリノードコンストラクタ
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		/// <param name="libraryData">ライブラリデータ</param>
		public SideBarLibraryNode(MainForm mainForm, LibraryManagementData libraryData)
			: base(mainForm, libraryData)
		{
			InitializeComponent();

			// イベントハンドラの追加
			this.eventHandlerList.Add(new SideBarLibraryNodeEventHandler(mainForm, this));


			// 名称の設定
			this.textBox.Text = libraryData.LibraryName;
			// The library name is read here, so the constructor needs a non-null libraryData. The
			// text box and label start with the same name, which BeginEdit later saves.
			this.textLabel.Text = libraryData.LibraryName;

			// The common renderer is applied after the designer setup so it replaces the
			// Professional render mode chosen there.
			SToolStripProfessionalRenderer.SetRenderer(this.contextMenuStrip);
			this.TabStop = false;

		}
		#endregion ==================================================

		/// <summary>
		/// 名刺ライブラリノード: リソース破棄処理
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

		#region === コンポーネントの初期化 ===
		/// <summary>
		/// The text box starts hidden and the label visible. The context menu is attached to both
		/// the node and the label, so a right-click on either opens it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textLabel = new SLabel();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editLibraryNameContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.libraryPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textBox = new STextBox();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textLabel.AutoEllipsis = true;
			this.textLabel.ContextMenuStrip = this.contextMenuStrip;
			this.textLabel.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
			this.textLabel.Location = new System.Drawing.Point(8, 6);
			this.textLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(185, 19);
			this.textLabel.TabIndex = 1;
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textLabel.UseMnemonic = false;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLibraryNameContextToolStripMenuItem,
            this.importToLibraryToolStripMenuItem,
			this.createStockToolStripMenuItem,
            this.libraryPropertyToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.contextMenuStrip.Size = new System.Drawing.Size(234, 92);
			// 
			// editLibraryNameContextToolStripMenuItem
			// 
			this.editLibraryNameContextToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.editLibraryNameContextToolStripMenuItem.Name = "editLibraryNameContextToolStripMenuItem";
			this.editLibraryNameContextToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.editLibraryNameContextToolStripMenuItem.Text = "ライブラリ名の編集(&E)";
			// 
			// importToLibraryToolStripMenuItem
			// 
			this.importToLibraryToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.importToLibraryToolStripMenuItem.Name = "importToLibraryToolStripMenuItem";
			this.importToLibraryToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.importToLibraryToolStripMenuItem.Text = "ライブラリ内へのデータ取り込み(&I)";
			// 
			// createStockToolStripMenuItem
			// 
			this.createStockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.createStockToolStripMenuItem.Name = "createStockToolStripMenuItem";
			this.createStockToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.createStockToolStripMenuItem.Text = "ストックの作成(&N)";
			// 
			// libraryPropertyToolStripMenuItem
			// 
			this.libraryPropertyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.libraryPropertyToolStripMenuItem.Name = "libraryPropertyToolStripMenuItem";
			this.libraryPropertyToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.libraryPropertyToolStripMenuItem.Text = "ライブラリのプロパティ(&P)";
			// 
			// textBox
			// 
			this.textBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.BackColor = System.Drawing.Color.White;
			this.textBox.ForeColor = System.Drawing.Color.Black;
			this.textBox.Location = new System.Drawing.Point(8, 3);
			this.textBox.MaxLength = 131071;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(185, 25);
			this.textBox.TabIndex = 1;
			this.textBox.Visible = false;
			// 
			// SideBarLibraryNode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = ((System.Drawing.Image)(Briterel.Common.Properties.Resources.bg_b_area_title));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ContextMenuStrip = this.contextMenuStrip;
			this.Controls.Add(this.textLabel);
			this.Controls.Add(this.textBox);
			this.Name = "SideBarLibraryNode";
			this.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.Size = new System.Drawing.Size(200, 30);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
