/*
 * Shows a modal dialog for choosing which bookmark groups filter the name-card data held by a
 * shared NameCardDatabaseModel. On load it fetches every bookmark group master, checks those
 * already present in the model's bookmark filter, and binds the list to the grid. On close with OK
 * it rebuilds the model's bookmark filter from the checked rows. NameCardModel must be set before
 * the form loads, because both Load and FormClosed dereference it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
	public class SelectFilteringBookmarkPopup : BaseDialog
	{
		// Fields.................................................................

		private IContainer components;

		/// <summary>
		/// Bound to each row's Checked property; its Index is used by the clear, commit and paint
		/// handlers to find the checkbox cell.
		/// </summary>
		private DataGridViewCheckBoxColumn checkedColumn;

		private BindingSource bookmarkDataBindingSource;

		private SDataGridViewScrollPanel dataGridViewScrollPanel;

		private DataGridViewTextBoxColumn groupNameColumn;

		private DataGridViewTextBoxColumn groupIdDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn groupKindDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn subGroupIdDataGridViewTextBoxColumn;

		private NameCardDatabaseModel nameCardModel;

		private SDataGridView bookmarkViewDataGridView;

		private SButton okButton;

		private SButton clearButton;

		private Label topMessageLabel;



		// Properties.............................................................

		public NameCardDatabaseModel NameCardModel
		{
			get
			{
				return this.nameCardModel;
			}
			set
			{
				this.nameCardModel = value;
			}
		}

		// Constructor............................................................

		public SelectFilteringBookmarkPopup()
		{
			this.InitializeComponent();
		}

		// Event handlers.........................................................

		private void SelectFilteringBookmarkPopup_Load(object sender, EventArgs e)
		{
			try
			{
				// データ取得
				var bookmarkList = nameCardModel.GetGroupMasterList(GroupKind.Bookmark);
				// For each filter entry, checks the first master with the same GroupId. A filter
				// entry with no matching master checks nothing, so it is dropped the next time OK
				// rebuilds the filter.
				foreach (var filter in nameCardModel.GetFilter(GroupKind.Bookmark))
				{
					foreach (var bookmark in bookmarkList)
					{
						if (filter.GroupId != bookmark.GroupId)
							continue;

						bookmark.Checked = true;
						break;
					}
				}

				// DataSource設定
				this.bookmarkDataBindingSource.DataSource = bookmarkList;
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		private void SelectFilteringBookmarkPopup_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Escape or closing the window leaves the earlier filter untouched; only an OK
				// result rewrites it.
				if (DialogResult != DialogResult.OK)
					return;

				// 選択状況を反映する
				nameCardModel.ClearFilter(GroupKind.Bookmark);
				// The filter was emptied just above, so after this loop it holds exactly the
				// checked bound rows. Any list item that is not a GroupMasterData is skipped.
				foreach (var view in this.bookmarkDataBindingSource.List)
				{
					var bookmark = view as GroupMasterData;

					if (bookmark == null || bookmark.Checked == false)
						continue;

					nameCardModel.AddFilter(bookmark);
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		// Widget event handlers..................................................

		private void resetButton_Click(object sender, EventArgs e)
		{
			try
			{
				// 全てを未チェック状態にする
				foreach (DataGridViewRow viewRow in this.bookmarkViewDataGridView.Rows)
				{
					// Unchecks every row through the grid cells, which write back to the bound
					// Checked values. The OK result then closes the dialog, and FormClosed leaves
					// the bookmark filter empty.
					viewRow.Cells[this.checkedColumn.Index].Value = false;
				}

				// OKボタンによる選択状況通知
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		private void bookmarkViewDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				// A clicked checkbox otherwise stays in edit mode until the cell loses focus.
				// Committing at once writes the value to Checked, so pressing OK right away still
				// sees it.
				if (bookmarkViewDataGridView.CurrentCellAddress.X == checkedColumn.Index
				&& bookmarkViewDataGridView.IsCurrentCellDirty)
				{
					// 編集状態解除
					bookmarkViewDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);

					// ヘッダー表示反映（ソートアイコン描画で次のPaint実行時に、ヘッダーチェックボックスまで再描画バグがある為、OnBodyCheckBoxClickを通らないセルチェックボックス変更による再描画必要）
					bookmarkViewDataGridView.InvalidateCell(checkedColumn.HeaderCell);
				}
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// Having a handler suppresses the grid's default data-error dialog; errors are ignored.
		/// </summary>
		private void bookmarkViewDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		// Overrides..............................................................

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// ESCキー
				if (msg.Msg == 0x0100 && keyData == Keys.Escape)
				{
					// 0x0100 is WM_KEYDOWN; Escape cancels the dialog and is reported as handled.
					DialogResult = DialogResult.Cancel;
					return true;
				}

				// ハンドルしなかったキー操作は基底クラスに渡す
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				MessagePopup.ErrorRaiseException(this, ex);
				return false;
			}
		}

		/// <summary>
		/// Owner-draws only body cells of the name column: a selection-aware background, then the
		/// bookmark icon beside the formatted text. Failures are logged, not shown.
		/// </summary>
		private void bookmarkViewDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				// ヘッダー、選択状態での描画なら何もせずデフォルトに任せる
				if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
					return;

				// カラム指定
				if (e.ColumnIndex != this.groupNameColumn.Index)
					return;

				// 背景描画
				bool isSelected = ((e.State & DataGridViewElementStates.Selected) != 0);
				e.PaintBackground(e.ClipBounds, isSelected);

				// テキスト描画
				GraphicsUtil.DrawIconedTextList(e.Graphics, e.CellBounds, Resources.icon_list_shiori, new string[] { e.FormattedValue.ToString() }, e.CellStyle.Font, e.CellStyle.ForeColor, false);

				// デフォルトの描画処理を抑止
				e.Handled = true;
			}
			catch (Exception ex)
			{
				Logger.Error("しおりで絞り込みのセル描画で例外発生", ex);
			}
		}


		// Designer generated code................................................

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoGenerateColumns is off, so only the checkbox and name columns are visible; the four
		/// hidden columns stay bound to their properties.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.bookmarkViewDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
			this.bookmarkDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.clearButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
			this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.groupNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupKindDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.subGroupIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).BeginInit();
			this.dataGridViewScrollPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.clearButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 241);
			this.bottomPanel.Size = new System.Drawing.Size(408, 50);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
			this.centerPanel.Location = new System.Drawing.Point(0, 30);
			this.centerPanel.Size = new System.Drawing.Size(408, 211);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(408, 30);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new System.Drawing.Size(408, 291);
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(368, 20);
			this.topMessageLabel.TabIndex = 0;
			this.topMessageLabel.Text = "表示するしおりを選んでください。";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bookmarkViewDataGridView
			// 
			this.bookmarkViewDataGridView.AllowUserToResizeColumns = false;
			this.bookmarkViewDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.bookmarkViewDataGridView.AutoGenerateColumns = false;
			this.bookmarkViewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.bookmarkViewDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.bookmarkViewDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.bookmarkViewDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.groupNameColumn,
            this.groupIdDataGridViewTextBoxColumn,
            this.groupKindDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.subGroupIdDataGridViewTextBoxColumn});
			this.bookmarkViewDataGridView.DataSource = this.bookmarkDataBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.bookmarkViewDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.bookmarkViewDataGridView.IsBusy = false;
			this.bookmarkViewDataGridView.Location = new System.Drawing.Point(0, 0);
			this.bookmarkViewDataGridView.Name = "bookmarkViewDataGridView";
			this.bookmarkViewDataGridView.RowTemplate.Height = 25;
			this.bookmarkViewDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.bookmarkViewDataGridView.Size = new System.Drawing.Size(366, 199);
			this.bookmarkViewDataGridView.TabIndex = 0;
			this.bookmarkViewDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.bookmarkViewDataGridView_CellPainting);
			this.bookmarkViewDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.bookmarkViewDataGridView_CurrentCellDirtyStateChanged);
			this.bookmarkViewDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.bookmarkViewDataGridView_DataError);
			// 
			// bookmarkDataBindingSource
			// 
			this.bookmarkDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.GroupMasterData);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.ImageIndex = 0;
			this.okButton.Location = new System.Drawing.Point(54, 5);
			this.okButton.MouseDownImage = null;
			this.okButton.MouseOverImage = null;
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(150, 40);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "O　K";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.clearButton.ImageIndex = 0;
			this.clearButton.Location = new System.Drawing.Point(204, 5);
			this.clearButton.MouseDownImage = null;
			this.clearButton.MouseOverImage = null;
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(150, 40);
			this.clearButton.TabIndex = 1;
			this.clearButton.Text = "クリア";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// dataGridViewScrollPanel
			// 
			this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataGridViewScrollPanel.Controls.Add(this.bookmarkViewDataGridView);
			this.dataGridViewScrollPanel.DataGridView = this.bookmarkViewDataGridView;
			this.dataGridViewScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewScrollPanel.Location = new System.Drawing.Point(20, 5);
			this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
			this.dataGridViewScrollPanel.Size = new System.Drawing.Size(368, 201);
			this.dataGridViewScrollPanel.TabIndex = 1;
			// 
			// checkedColumn
			// 
			this.checkedColumn.DataPropertyName = "Checked";
			this.checkedColumn.HeaderText = "";
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.checkedColumn.Width = 24;
			// 
			// groupNameColumn
			// 
			this.groupNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.groupNameColumn.DataPropertyName = "GroupNameWithColoCode";
			this.groupNameColumn.HeaderText = "";
			this.groupNameColumn.Name = "groupNameColumn";
			this.groupNameColumn.ReadOnly = true;
			// 
			// groupIdDataGridViewTextBoxColumn
			// 
			this.groupIdDataGridViewTextBoxColumn.DataPropertyName = "GroupId";
			this.groupIdDataGridViewTextBoxColumn.HeaderText = "GroupId";
			this.groupIdDataGridViewTextBoxColumn.Name = "groupIdDataGridViewTextBoxColumn";
			this.groupIdDataGridViewTextBoxColumn.Visible = false;
			// 
			// groupKindDataGridViewTextBoxColumn
			// 
			this.groupKindDataGridViewTextBoxColumn.DataPropertyName = "GroupKind";
			this.groupKindDataGridViewTextBoxColumn.HeaderText = "GroupKind";
			this.groupKindDataGridViewTextBoxColumn.Name = "groupKindDataGridViewTextBoxColumn";
			this.groupKindDataGridViewTextBoxColumn.Visible = false;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "DisplayOrder";
			this.dataGridViewTextBoxColumn1.HeaderText = "DisplayOrder";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Visible = false;
			// 
			// subGroupIdDataGridViewTextBoxColumn
			// 
			this.subGroupIdDataGridViewTextBoxColumn.DataPropertyName = "SubGroupId";
			this.subGroupIdDataGridViewTextBoxColumn.HeaderText = "SubGroupId";
			this.subGroupIdDataGridViewTextBoxColumn.Name = "subGroupIdDataGridViewTextBoxColumn";
			this.subGroupIdDataGridViewTextBoxColumn.Visible = false;
			// 
			// SelectFilteringBookmarkPopup
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(414, 320);
			this.Name = "SelectFilteringBookmarkPopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "しおりで絞り込み";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectFilteringBookmarkPopup_FormClosed);
			this.Load += new System.EventHandler(this.SelectFilteringBookmarkPopup_Load);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.ClientAreaPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bookmarkViewDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bookmarkDataBindingSource)).EndInit();
			this.dataGridViewScrollPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


	}
}
