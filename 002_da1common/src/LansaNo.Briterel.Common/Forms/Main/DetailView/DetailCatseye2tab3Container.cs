/*
 * Shows one record's detail tab as rows of caption and value labels, laid out by
 * InitializeComponent and adapted per DeviceIds value by UpdateControlVisible and
 * UpdateAcceptKeys. Three rows (creation time, memo, contact time) are edited in place:
 * double-clicking a value label calls the inherited BeginEdit, the overridden BeginEditMode swaps
 * that label for a hidden text box, and the box's Leave goes through EndEditMode to swap back,
 * while TextChanged copies the typed value into the label. The bookmark, my-list, back-image and
 * storage labels instead raise this container's BeginEdit events for the host to handle, and the
 * storage context menu raises the same event. ChangeColor methods mark value labels with a
 * highlight background that IsKeywordHit reads back. Custom Paint handlers draw the memo over up
 * to three lines and the bookmark and my-list values as icon lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
	/// <summary>
	/// タブ「MY情報」
	/// </summary>
	public class DetailCatseye2tab3Container : DetailTabBaseContainer
	{

		#region ===== 内部利用変数 ==============================================

		/// <summary>
		/// メモ
		/// </summary>
		string memo;

		/// <summary>
		/// しおりEnter押下時イベント
		/// </summary>
		EventHandler bookmarkBeginEdit;

		/// <summary>
		/// マイエリアEnter押下時イベント
		/// </summary>
		EventHandler myListBeginEdit;

		/// <summary>
		/// 裏面画像Enter押下時イベント
		/// </summary>
		EventHandler hasBackImageBeginEdit;

		/// <summary>
		/// テキストEnter押下時イベント
		/// </summary>
		EventHandler enabledBeginEdit;

		#endregion

		#region ===== コンストラクタ ============================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DetailCatseye2tab3Container()
		{
			// InitializeComponent must run first: every property and method below reads
			// designer-created controls, and it subscribes TextBox_Leave before any outside
			// handler can attach through the EndEdit events, so EndEditMode runs before those
			// handlers on each Leave.
			InitializeComponent();
		}

		#endregion

		#region ===== 公開イベント ==============================================

		/// <summary>
		/// 登録日編集終了イベント
		/// </summary>
		public event EventHandler CreateTimeEndEdit
		{
			// Subscribers go straight onto the edit box's Leave event, so they run after the box's
			// own TextBox_Leave handler, which has already hidden the box and shown the label
			// again.
			add { this.createTimeTextBox.Leave += value; }
			remove { this.createTimeTextBox.Leave -= value; }
		}

		/// <summary>
		/// 会った日編集終了イベント
		/// </summary>
		public event EventHandler ContactTimeEndEdit
		{
			add { this.contactTimeTextBox.Leave += value; }
			remove { this.contactTimeTextBox.Leave -= value; }
		}

		/// <summary>
		/// メモ編集終了イベント
		/// </summary>
		public event EventHandler MemoEndEdit
		{
			add { this.memoTextBox.Leave += value; }
			remove { this.memoTextBox.Leave -= value; }
		}

		/// <summary>
		/// しおりEnter押下イベント
		/// </summary>
		public event EventHandler BookmarkBeginEdit
		{
			// Adds to the private delegate that BeginEditMode raises when the bookmark label is
			// chosen; no box swap happens for this row, so the subscriber does the editing.
			add { this.bookmarkBeginEdit += value; }
			remove { this.bookmarkBeginEdit -= value; }
		}

		/// <summary>
		/// マイリストEnter押下イベント
		/// </summary>
		public event EventHandler MyListBeginEdit
		{
			// Raised by BeginEditMode for the my-list label, with that label as sender.
			add { this.myListBeginEdit += value; }
			remove { this.myListBeginEdit -= value; }
		}

		/// <summary>
		/// 裏面画像Enter押下イベント
		/// </summary>
		public event EventHandler HasBackImageBeginEdit
		{
			// Raised by BeginEditMode for the back-image label, with that label as sender.
			add { this.hasBackImageBeginEdit += value; }
			remove { this.hasBackImageBeginEdit -= value; }
		}

		/// <summary>
		/// テキストEnter押下イベント
		/// </summary>
		public event EventHandler EnabledBeginEdit
		{
			// Raised both from BeginEditMode with enabledTextLabel as sender and from the storage
			// menu clicks with this container as sender, so handlers should not depend on the
			// sender type.
			add { this.enabledBeginEdit += value; }
			remove { this.enabledBeginEdit -= value; }
		}

		#endregion

		#region ===== 公開プロパティ ============================================

		/// <summary>
		/// 登録日テキスト
		/// </summary>
		public string CreateTimeText
		{
			// Reading returns the edit box's text, not the label; setting the box's Text triggers
			// its TextChanged handler, which copies the value into createTimeTextLabel, so both
			// stay in step.
			get { return this.createTimeTextBox.Text; }
			set { this.createTimeTextBox.Text = value; }
		}

		/// <summary>
		/// メモテキスト
		/// </summary>
		public string MemoText
		{
			// The memo is kept in its own field because memoTextLabel's Text is never set: its
			// Paint handler draws this field instead. The getter returns null until the first set.
			get { return this.memo; }
			set
			{
				// The equality check ends a round trip: setting memoTextBox.Text triggers
				// TextBox_TextChanged, which assigns the same value back to MemoText, and this
				// check turns that second call into a no-op.
				if (this.memo != value)
				{
					this.memo = value;
					this.memoTextBox.Text = value;

					// フォーム更新
					this.memoTextLabel.Invalidate();
				}
			}
		}

		/// <summary>
		/// しおり表示
		/// </summary>
		public bool BookmarkVisible
		{
			// Only the value label is toggled; the caption bookmarkLabel stays visible.
			get { return this.bookmarkTextLabel.Visible; }
			set { this.bookmarkTextLabel.Visible = value; }
		}

		/// <summary>
		/// しおりテキスト
		/// </summary>
		public string BookmarkText
		{
			get { return this.bookmarkTextLabel.Text; }
			set { this.bookmarkTextLabel.Text = value; }
		}

		/// <summary>
		/// テキスト表示
		/// </summary>
		public bool EnabledVisible
		{
			// UpdateControlVisible also sets enabledTextLabel.Visible, so whichever of the two
			// runs last decides.
			get { return this.enabledTextLabel.Visible; }
			set { this.enabledTextLabel.Visible = value; }
		}

		/// <summary>
		/// テキストテキスト
		/// </summary>
		public string EnabledText
		{
			get { return this.enabledTextLabel.Text; }
			set { this.enabledTextLabel.Text = value; }
		}

		/// <summary>
		/// マイエリア表示
		/// </summary>
		public bool MylistVisible
		{
			get { return this.mylistTextLabel.Visible; }
			set { this.mylistTextLabel.Visible = value; }
		}

		/// <summary>
		/// マイエリアテキスト
		/// </summary>
		public string MylistText
		{
			get { return this.mylistTextLabel.Text; }
			set { this.mylistTextLabel.Text = value; }
		}

		/// <summary>
		/// 裏面画像テキスト
		/// </summary>
		public string HasBackImageText
		{
			get { return this.hasBackImageTextLabel.Text; }
			set { this.hasBackImageTextLabel.Text = value; }
		}

		/// <summary>
		/// 手描きメモテキスト
		/// </summary>
		public string HasFreeHandMemoText
		{
			get { return this.hasFreeHandMemoTextLabel.Text; }
			set { this.hasFreeHandMemoTextLabel.Text = value; }
		}

		/// <summary>
		/// 閲覧履歴テキスト
		/// </summary>
		public string UpdateTimeText
		{
			get { return this.updateTimeTextLabel.Text; }
			set { this.updateTimeTextLabel.Text = value; }
		}

		/// <summary>
		/// 会った日テキスト
		/// </summary>
		public string ContactTimeText
		{
			// Works like CreateTimeText: setting the box's Text mirrors the value into
			// contactTimeTextLabel through TextBox_TextChanged.
			get { return this.contactTimeTextBox.Text; }
			set { this.contactTimeTextBox.Text = value; }
		}

		#endregion

		#region ===== 公開メソッド ==============================================

		/// <summary>
		/// デバイスごとにコントロールの表示を切り替える
		/// </summary>
		/// <param name="deviceId">デバイスID</param>
		public void UpdateControlVisible(DeviceIds deviceId)
		{
			if (deviceId == DeviceIds.Catseye2)
			{
				// 手描きメモ・会った日は非表示
				this.hasFreeHandMemoLabel.Visible = false;
				this.hasFreeHandMemoTextLabel.Visible = false;
				this.contactTimeLabel.Visible = false;
				this.contactTimeTextLabel.Visible = false;
				this.contactTimeTextBox.Visible = false;
				this.enabledLabel.Visible = true;
				this.enabledTextLabel.Visible = true;

				// Rows are 20 px apart with captions at x 7 and values at x 108. With the
				// hand-drawn memo and contact rows hidden, view history moves up to 162 and the
				// height becomes 162 + 19 + 2 = 183.
				this.mylistLabel.Location = new Point(7, 122);
				this.mylistTextLabel.Location = new Point(108, 122);
				this.hasBackImageLabel.Location = new Point(7, 142);
				this.hasBackImageTextLabel.Location = new Point(108, 142);
				this.updateTimeLabel.Location = new Point(7, 162);
				this.updateTimeTextLabel.Location = new Point(108, 162);
				this.Height = 183;
			}
			else if (deviceId == DeviceIds.Ocelot)
			{
				// 倉庫設定は非表示
				this.hasFreeHandMemoLabel.Visible = true;
				this.hasFreeHandMemoTextLabel.Visible = true;
				this.contactTimeLabel.Visible = true;
				this.contactTimeTextLabel.Visible = true;
				this.contactTimeTextBox.Visible = true;
				this.enabledLabel.Visible = false;
				this.enabledTextLabel.Visible = false;

				// Here the storage row at 102 is hidden instead, so each row below moves up 20 px,
				// my list to 102 through contact date at 182, giving a height of 182 + 19 + 2 =
				// 203.
				this.mylistLabel.Location = new Point(7, 102);
				this.mylistTextLabel.Location = new Point(108, 102);
				this.hasBackImageLabel.Location = new Point(7, 122);
				this.hasBackImageTextLabel.Location = new Point(108, 122);
				this.hasFreeHandMemoLabel.Location = new Point(7, 142);
				this.hasFreeHandMemoTextLabel.Location = new Point(108, 142);
				this.updateTimeLabel.Location = new Point(7, 162);
				this.updateTimeTextLabel.Location = new Point(108, 162);
				this.contactTimeLabel.Location = new Point(7, 182);
				this.contactTimeTextLabel.Location = new Point(108, 182);
				this.contactTimeTextBox.Location = new Point(108, 182);
				this.Height = 203;
			}
			else
			{
				// それ以外では全て表示
				this.hasFreeHandMemoLabel.Visible = true;
				this.hasFreeHandMemoTextLabel.Visible = true;
				this.contactTimeLabel.Visible = true;
				this.contactTimeTextLabel.Visible = true;
				this.contactTimeTextBox.Visible = true;
				this.enabledLabel.Visible = true;
				this.enabledTextLabel.Visible = true;

				// Restores the designer positions, contact date at 202 and height 223. Each branch
				// sets the positions of every row it shows, so switching between devices in any
				// order gives the full layout for the new one.
				this.mylistLabel.Location = new Point(7, 122);
				this.mylistTextLabel.Location = new Point(108, 122);
				this.hasBackImageLabel.Location = new Point(7, 142);
				this.hasBackImageTextLabel.Location = new Point(108, 142);
				this.hasFreeHandMemoLabel.Location = new Point(7, 162);
				this.hasFreeHandMemoTextLabel.Location = new Point(108, 162);
				this.updateTimeLabel.Location = new Point(7, 182);
				this.updateTimeTextLabel.Location = new Point(108, 182);
				this.contactTimeLabel.Location = new Point(7, 202);
				this.contactTimeTextLabel.Location = new Point(108, 202);
				this.contactTimeTextBox.Location = new Point(108, 202);
				this.Height = 223;
			}
		}

		/// <summary>
		/// 文字色変更を初期化
		/// </summary>
		public void ChangeColorInitialize()
		{
			// 変更なしのため元に戻す
			ChangeColorCreateTimeLabel(false);
			ChangeColorMemoTextLabel(false);
			ChangeColorBookmarkTextLabel(false);
			ChangeColorEnabledTextLabel(false);
			ChangeColorMylistTextLabel(false);
			ChangeColorHasBackImageTextLabel(false);
			ChangeColorHasFreeHandMemoTextLabel(false);
			ChangeColorUpdateTimeTextLabel(false);
			ChangeColorContactTimeTextLabel(false);
		}

		/// <summary>
		/// キーワード当たったか
		/// </summary>
		public bool IsKeywordHit
		{
			get
			{
				// A transparent background is the unmarked state set by the designer and by each
				// ChangeColor call with false, so any other background means that value was marked
				// by a ChangeColor call with true. All nine value labels are checked, including
				// ones UpdateControlVisible has hidden.
				if (this.createTimeTextLabel.BackColor != Color.Transparent ||
					this.memoTextLabel.BackColor != Color.Transparent ||
					this.bookmarkTextLabel.BackColor != Color.Transparent ||
					this.enabledTextLabel.BackColor != Color.Transparent ||
					this.mylistTextLabel.BackColor != Color.Transparent ||
					this.hasBackImageTextLabel.BackColor != Color.Transparent ||
					this.updateTimeTextLabel.BackColor != Color.Transparent ||
					this.contactTimeTextLabel.BackColor != Color.Transparent ||
					this.hasFreeHandMemoTextLabel.BackColor != Color.Transparent)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// 登録日文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorCreateTimeLabel(bool isChange)
		{
			// true applies the highlight background and text colors; false restores the
			// transparent background and the designer's text color, since 0x28 equals the 40 used
			// in InitializeComponent. The other ChangeColor methods repeat this pattern for their
			// own label.
			if (isChange)
			{
				this.createTimeTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.createTimeTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.createTimeTextLabel.BackColor = Color.Transparent;
				this.createTimeTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// メモ文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorMemoTextLabel(bool isChange)
		{
			// memoTextLabel_Paint draws the memo with the label's ForeColor, so the text color set
			// here also shows in the custom drawing.
			if (isChange)
			{
				this.memoTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.memoTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.memoTextLabel.BackColor = Color.Transparent;
				this.memoTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// しおり文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorBookmarkTextLabel(bool isChange)
		{
			// DrawIconedTextList fills its strip with this background when it is not transparent,
			// so the mark stays visible under the custom-drawn bookmark icons.
			if (isChange)
			{
				this.bookmarkTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.bookmarkTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.bookmarkTextLabel.BackColor = Color.Transparent;
				this.bookmarkTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// テキスト文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorEnabledTextLabel(bool isChange)
		{
			if (isChange)
			{
				this.enabledTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.enabledTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.enabledTextLabel.BackColor = Color.Transparent;
				this.enabledTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// マイエリア文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorMylistTextLabel(bool isChange)
		{
			// As with bookmarks, the highlight background is reused by DrawIconedTextList when the
			// my-list label is painted.
			if (isChange)
			{
				this.mylistTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.mylistTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.mylistTextLabel.BackColor = Color.Transparent;
				this.mylistTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// 裏面画像文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorHasBackImageTextLabel(bool isChange)
		{
			if (isChange)
			{
				this.hasBackImageTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.hasBackImageTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.hasBackImageTextLabel.BackColor = Color.Transparent;
				this.hasBackImageTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// 手描きメモ文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorHasFreeHandMemoTextLabel(bool isChange)
		{
			if (isChange)
			{
				this.hasFreeHandMemoTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.hasFreeHandMemoTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.hasFreeHandMemoTextLabel.BackColor = Color.Transparent;
				this.hasFreeHandMemoTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// 閲覧履歴文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorUpdateTimeTextLabel(bool isChange)
		{
			if (isChange)
			{
				this.updateTimeTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.updateTimeTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.updateTimeTextLabel.BackColor = Color.Transparent;
				this.updateTimeTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// 会った日文字色を変更
		/// </summary>
		/// <param name="isChange">変更したか</param>
		public void ChangeColorContactTimeTextLabel(bool isChange)
		{
			if (isChange)
			{
				this.contactTimeTextLabel.BackColor = Color.FromArgb(0x20, 0x20, 0x20);
				this.contactTimeTextLabel.ForeColor = Color.FromArgb(0xFF, 0xB0, 0x00);
			}
			else
			{
				this.contactTimeTextLabel.BackColor = Color.Transparent;
				this.contactTimeTextLabel.ForeColor = Color.FromArgb(0x28, 0x28, 0x28);
			}
		}

		/// <summary>
		/// 入力可能な文字を設定
		/// </summary>
		/// <param name="deviceId">デバイスID</param>
		public void UpdateAcceptKeys(DeviceIds deviceId)
		{
			// The key rule and the length limit are chosen separately. A DeviceIds value not
			// listed here gets All, so Caracal ends up with All and 9999, while Catseye3 gets
			// ShiftJIS and 400.
			if (deviceId == DeviceIds.Catseye2)
			{
				// 詠人ではピットレックのみ
				this.memoTextBox.AcceptKeys = AcceptKeys.Pitrec;
			}
			else if (deviceId == DeviceIds.Catseye3 ||
				deviceId == DeviceIds.Ocelot)
			{
				// 詠人３、オセロットでは全角
				this.memoTextBox.AcceptKeys = AcceptKeys.ShiftJIS;
			}
			else
			{
				// それ以外では全て許可
				this.memoTextBox.AcceptKeys = AcceptKeys.All;
			}

			// The designer default is also 400, so calling this with any device other than Caracal
			// leaves the limit as it started.
			if (deviceId == DeviceIds.Caracal)
			{
				// 短冊メモリでは 長文入力可能メモ
				this.memoTextBox.ShiftJisMaxLength = 9999;
			}
			else
			{
				// それ以外では400文字
				this.memoTextBox.ShiftJisMaxLength = 400;
			}
		}

		/// <summary>
		/// 各文字をクリア
		/// </summary>
		public void TextInitialize()
		{
			// Going through the properties rather than the controls keeps the mirrors in step: the
			// create and contact setters update their labels through TextChanged, and MemoText
			// stores the memo and repaints. The first call changes the memo from null to empty,
			// which the equality check counts as a change.
			this.CreateTimeText = "";
			this.MemoText = "";
			this.BookmarkText = "";
			this.EnabledText = "";
			this.MylistText = "";
			this.HasBackImageText = "";
			this.HasFreeHandMemoText = "";
			this.UpdateTimeText = "";
			this.ContactTimeText = "";
		}

		#endregion

		#region ===== イベント ==================================================

		/// <summary>
		/// テキスト変更
		/// </summary>
		private void TextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Only the three STextBox instances are wired to this handler. The Name comparison
			// picks which label mirrors the box, and any other sender returns without effect.
			STextBox label = null;
			if (sender is STextBox)
			{
				label = (STextBox)sender;
			}
			else
			{
				return;
			}

			if (label.Name == this.createTimeTextBox.Name)
			{
				this.createTimeTextLabel.Text = this.createTimeTextBox.Text;
			}
			else if (label.Name == this.memoTextBox.Name)
			{
				// The memo goes through MemoText so the field is updated and the label repainted;
				// the setter then writes text the box already holds.
				this.MemoText = this.memoTextBox.Text;
			}
			else if (label.Name == this.contactTimeTextBox.Name)
			{
				this.contactTimeTextLabel.Text = this.contactTimeTextBox.Text;
			}
		}

		/// <summary>
		/// テキスト編集終了
		/// </summary>
		private void TextBox_Leave(object sender, System.EventArgs e)
		{
			// Leaving a box ends its editing; the EndEdit events exposed above are subscribed to
			// the same Leave, after this handler.
			EndEditMode(sender);
		}

		/// <summary>
		/// テキスト編集モード終了
		/// </summary>
		/// <param name="sender">送信オブジェクト</param>
		protected override void EndEditMode(object sender)
		{
			// Dispatch is by control Name, so the designer names of the three boxes must stay
			// distinct from each other.
			STextBox label = null;
			if (sender is STextBox)
			{
				label = (STextBox)sender;
			}
			else
			{
				return;
			}

			// 区分ごとにテキスト編集モードに変更
			if (label.Name == this.createTimeTextBox.Name)
			{
				EditModeCreateTime(false);
			}
			else if (label.Name == this.memoTextBox.Name)
			{
				EditModeMemo(false);
			}
			else if (label.Name == this.contactTimeTextBox.Name)
			{
				EditModeContactTime(false);
			}
		}

		/// <summary>
		/// テキストラベルをダブルクリックした
		/// </summary>
		private void TextLabel_DoubleClick(object sender, System.EventArgs e)
		{
			// BeginEdit comes from the base container, and the override below decides per label
			// what editing means. A double-clicked label with no branch there, such as
			// updateTimeTextLabel, has no effect.
			BeginEdit();
		}

		/// <summary>
		/// 編集モード開始
		/// </summary>
		/// <param name="sender">送信オブジェクト</param>
		protected override void BeginEditMode(object sender)
		{
			LansaNo.Briterel.Common.Windows.Forms.SLabel control = null;
			// Labels with their own edit box switch to in-place editing. The bookmark, my-list,
			// back-image and storage labels raise their matching event, with that label as sender,
			// and only when a handler is attached.
			if (sender is LansaNo.Briterel.Common.Windows.Forms.SLabel)
			{
				control = (LansaNo.Briterel.Common.Windows.Forms.SLabel)sender;
			}
			else
			{
				return;
			}

			// 区分ごとにテキスト編集モードに変更
			if (control.Name == this.createTimeTextLabel.Name)
			{
				EditModeCreateTime(true);
			}
			else if (control.Name == this.memoTextLabel.Name)
			{
				EditModeMemo(true);
			}
			else if (control.Name == this.bookmarkTextLabel.Name)
			{
				if (this.bookmarkBeginEdit != null)
				{
					this.bookmarkBeginEdit(this.bookmarkTextLabel, new System.EventArgs());
				}
			}
			else if (control.Name == this.mylistTextLabel.Name)
			{
				if (this.myListBeginEdit != null)
				{
					this.myListBeginEdit(this.mylistTextLabel, new System.EventArgs());
				}
			}
			else if (control.Name == this.hasBackImageTextLabel.Name)
			{
				if (this.hasBackImageBeginEdit != null)
				{
					this.hasBackImageBeginEdit(this.hasBackImageTextLabel, new System.EventArgs());
				}
			}
			else if (control.Name == this.enabledTextLabel.Name)
			{
				if (this.enabledBeginEdit != null)
				{
					this.enabledBeginEdit(this.enabledTextLabel, new System.EventArgs());
				}
			}
			else if (control.Name == this.contactTimeTextLabel.Name)
			{
				EditModeContactTime(true);
			}
		}

		/// <summary>
		/// 編集モード登録日
		/// </summary>
		/// <param name="editMode">編集モード</param>
		private void EditModeCreateTime(bool editMode)
		{
			// Box and label share a position, so exactly one is shown. The label is also disabled
			// while editing, and it is re-enabled and shown before Focus, since a hidden or
			// disabled control cannot take focus.
			this.createTimeTextBox.Visible = editMode;
			this.createTimeTextLabel.Visible = !editMode;
			this.createTimeTextLabel.Enabled = !editMode;
			if (editMode)
			{
				// Selects the whole current value, so it is highlighted when editing starts.
				this.createTimeTextBox.SelectAll();
			}
			else
			{
				// フォーカスを他のコントロールへ移す
				this.createTimeTextLabel.Focus();
			}
		}

		/// <summary>
		/// 編集モードメモ
		/// </summary>
		/// <param name="editMode">編集モード</param>
		private void EditModeMemo(bool editMode)
		{
			// Unlike the date rows, the memo label is only hidden, not disabled; the multiline box
			// covers nearly the label's 59 px area.
			this.memoTextBox.Visible = editMode;
			this.memoTextLabel.Visible = !editMode;
			if (editMode)
			{
				this.memoTextBox.SelectAll();
			}
			else
			{
				// フォーカスを他のコントロールへ移す
				this.memoTextLabel.Focus();
			}
		}

		/// <summary>
		/// 編集モード会った日
		/// </summary>
		/// <param name="editMode">編集モード</param>
		private void EditModeContactTime(bool editMode)
		{
			// Same swap as EditModeCreateTime, applied to the contact-date row.
			this.contactTimeTextBox.Visible = editMode;
			this.contactTimeTextLabel.Visible = !editMode;
			this.contactTimeTextLabel.Enabled = !editMode;
			if (editMode)
			{
				this.contactTimeTextBox.SelectAll();
			}
			else
			{
				// フォーカスを他のコントロールへ移す
				this.contactTimeTextLabel.Focus();
			}
		}

		/// <summary>
		/// メモ描画
		/// </summary>
		private void memoTextLabel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// 描画する矩形を計算
				int x = 0;
				int y = 0;
				// This handler is the only thing drawing the memo. It draws up to two 20 px lines
				// cut to fit the width, then the rest on a third line ending in an ellipsis; in
				// the 59 px label that third line is 1 px short.
				int width = this.memoTextLabel.Width;
				int height = 20;

				// フォームに描画
				String remain = memo ?? string.Empty;
				for (int i = 0; i < 2; ++i)
				{
					// （はみ出さないように） テキスト描画できるか始める
					String lineText = null;
					Rectangle rect = new Rectangle(x, y, width, height);
					String drawText = remain;
					// Characters are dropped from the end one at a time until the text measures
					// within the rectangle, and an empty string always ends the loop. For example,
					// if only 12 of 30 characters fit, the loop trims 18 times and lineText holds
					// the first 12.
					while (lineText == null)
					{
						if (System.Windows.Forms.TextRenderer.MeasureText(drawText, this.memoTextLabel.Font).Width <= rect.Width)
						{
							lineText = drawText;
						}
						else if (string.IsNullOrEmpty(drawText))
						{
							lineText = string.Empty;
						}
						else
						{
							drawText = drawText.Substring(0, drawText.Length - 1);
						}
					}
					// （はみ出さないように） テキスト描画できるか終わる

					// 文字を描画
					System.Windows.Forms.TextRenderer.DrawText(e.Graphics, lineText, this.memoTextLabel.Font, rect, this.memoTextLabel.ForeColor, TextFormatFlags.VerticalCenter);

					// 次の描画領域へ
					y = y + height;
					// The next line starts after what was drawn: 30 characters at 12 per line
					// leave 18 after line one and 6 after line two, which the third line shows. If
					// nothing fits, lineText is empty, remain is kept, and all of the text falls
					// through to the ellipsis line.
					if (lineText.Length < remain.Length)
					{
						remain = remain.Substring(lineText.Length);
					}
					else
					{
						remain = string.Empty;
						break;
					}
				}

				// Text left after two lines is drawn once more with EndEllipsis, so an overlong
				// memo ends in an ellipsis rather than being cut off silently.
				if (remain.Length > 0)
				{
					// 文字を描画
					Rectangle rect = new Rectangle(x, y, width, height);
					System.Windows.Forms.TextRenderer.DrawText(e.Graphics, remain, this.memoTextLabel.Font, rect, this.memoTextLabel.ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
				}
			}
			catch (System.Exception ex)
			{
				// A painting error is logged and reported here instead of propagating out of the
				// Paint event.
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(null, ex);
			}
		}

		/// <summary>
		/// マイリスト描画
		/// </summary>
		private void mylistTextLabel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Values are colon-separated, with empty pieces dropped: "a::b:" becomes two
				// items, and an empty string becomes none.
				string[] mylists = MylistText.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
				DrawIconedTextList(e.Graphics, Resources.icon_mylist16, mylists, this.mylistTextLabel);
			}
			catch (System.Exception ex)
			{
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this.FindForm(), ex);
			}
		}

		/// <summary>
		/// しおり描画
		/// </summary>
		private void bookmarkTextLabel_Paint(object sender, PaintEventArgs e)
		{
			// Bookmarks use the same colon-separated format as the my list.
			string[] bookmarks = BookmarkText.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			DrawIconedTextList(e.Graphics, Resources.icon_shiori16, bookmarks, this.bookmarkTextLabel);
		}

		/// <summary>
		/// アイコンつきリストを描画する
		/// </summary>
		/// <param name="graphics">グラフィックス</param>
		/// <param name="icon">アイコン画像</param>
		/// <param name="textList">テキストリスト</param>
		/// <param name="label">更新するラベル</param>
		private void DrawIconedTextList(Graphics graphics, Image icon, string[] textList, SLabel label)
		{
			// 薄い線を描く
			Rectangle lineRect = new Rectangle(0, 2, label.Width, label.Height - 4);
			// The strip is inset 2 px at top and bottom. An unmarked label gets a light gray band;
			// a marked label keeps its highlight background, so the ChangeColor mark survives the
			// custom drawing.
			if (label.BackColor == Color.Transparent)
			{
				using (SolidBrush lineBrush = new SolidBrush(Color.FromArgb(0xD0, 0xD0, 0xD0)))
				{
					graphics.FillRectangle(lineBrush, lineRect);
				}
			}
			else
			{
				using (SolidBrush lineBrush = new SolidBrush(label.BackColor))
				{
					graphics.FillRectangle(lineBrush, lineRect);
				}
			}

			// GraphicsUtil draws the icons and texts within the label's client area, using the
			// label's font and text color.
			GraphicsUtil.DrawIconedTextList(graphics, label.ClientRectangle, icon, textList, label.Font, label.ForeColor, true);
		}

		/// <summary>
		/// 拡張メニュー起動
		/// </summary>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The menu item depends on the record the main form shows. With no main form or no
				// current record it is hidden; otherwise it is enabled only when that record has a
				// back image.
				MainForm mainForm = this.FindForm() as MainForm;
				if (mainForm == null)
				{
					this.deleteBackImageToolStripMenuItem.Visible = false;
					return;
				}

				if (mainForm.Current == null)
				{
					this.deleteBackImageToolStripMenuItem.Visible = false;
					return;
				}

				if (mainForm.Current.HasBackImage)
				{
					this.deleteBackImageToolStripMenuItem.Enabled = true;
				}
				else
				{
					this.deleteBackImageToolStripMenuItem.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.OnException(this.FindForm(), ex);
			}
		}
		/// <summary>
		/// 拡張メニュー起動
		/// </summary>
		private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Both storage choices are disabled when there is no main form, no current record,
				// or the record's MyCard flag is set. Otherwise both are enabled, and the check
				// marks show the record's current Enabled state.
				MainForm mainForm = this.FindForm() as MainForm;

				// 倉庫設定
				if (mainForm == null)
				{
					this.enabledToolStripMenuItem.Enabled = false;
					this.disabledToolStripMenuItem.Enabled = false;
					return;
				}

				if (mainForm.Current == null)
				{
					this.enabledToolStripMenuItem.Enabled = false;
					this.disabledToolStripMenuItem.Enabled = false;
					return;
				}

				// MY名刺は倉庫設定メニュー無効
				if (mainForm.Current.MyCard)
				{
					this.enabledToolStripMenuItem.Enabled = false;
					this.disabledToolStripMenuItem.Enabled = false;
					return;
				}
				else
				{
					this.enabledToolStripMenuItem.Enabled = true;
					this.disabledToolStripMenuItem.Enabled = true;
				}

				this.enabledToolStripMenuItem.Checked = mainForm.Current.Enabled;
				this.disabledToolStripMenuItem.Checked = !mainForm.Current.Enabled;
			}
			catch (Exception ex)
			{
				ExceptionHandler.OnException(this.FindForm(), ex);
			}
		}

		/// <summary>
		/// 拡張メニュー起動
		/// </summary>
		private void contextMenuStrip3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Same pattern as contextMenuStrip_Opening, keyed on HasFreeHandMemo for the
				// hand-drawn memo delete item.
				MainForm mainForm = this.FindForm() as MainForm;
				if (mainForm == null)
				{
					this.deleteFreeHandMemoToolStripMenuItem.Visible = false;
					return;
				}

				if (mainForm.Current == null)
				{
					this.deleteFreeHandMemoToolStripMenuItem.Visible = false;
					return;
				}

				if (mainForm.Current.HasFreeHandMemo)
				{
					this.deleteFreeHandMemoToolStripMenuItem.Enabled = true;
				}
				else
				{
					this.deleteFreeHandMemoToolStripMenuItem.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.OnException(this.FindForm(), ex);
			}
		}

		/// <summary>
		///イベント 「活用」選択時の処理
		/// </summary>
		private void enabledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				MainForm mainForm = this.FindForm() as MainForm;
				if (mainForm == null)
				{
					return;
				}

				if (mainForm.Current == null)
				{
					return;
				}

				// 倉庫に入っている状態で「活用」を選択した場合の処理
				if (mainForm.Current.Enabled == false)
				{
					// The event fires only when the choice differs from the record's current
					// state, so picking the already-checked item does nothing. The sender is this
					// container, not enabledTextLabel.
					if (enabledBeginEdit != null)
					{
						this.enabledBeginEdit(this, new System.EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.OnException(this.FindForm(), ex);
			}
		}

		/// <summary>
		///イベント 「倉庫」選択時の処理
		/// </summary>
		private void disabledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				MainForm mainForm = this.FindForm() as MainForm;
				if (mainForm == null)
				{
					return;
				}

				if (mainForm.Current == null)
				{
					return;
				}

				// 活用に入っている状態で「倉庫」を選択した場合の処理
				if (mainForm.Current.Enabled == true)
				{
					// The mirror of the case above: the event is raised only when the record is
					// currently enabled.
					if (enabledBeginEdit != null)
					{
						this.enabledBeginEdit(this, new System.EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.OnException(this.FindForm(), ex);
			}
		}

		#endregion

		#region ===== コンポーネント ============================================

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each row has a caption label and a value label. The create, memo and contact rows also
		/// have an STextBox at the value label's position, hidden until editing starts.
		/// </summary>
		private SLabel updateTimeTextLabel;
		internal SLabel updateTimeLabel;
		private SLabel hasBackImageTextLabel;
		private SLabel hasBackImageLabel;
		private SLabel mylistTextLabel;
		private SLabel mylistLabel;
		private SLabel enabledTextLabel;
		private SLabel enabledLabel;
		private SLabel bookmarkTextLabel;
		private SLabel bookmarkLabel;
		private SLabel memoTextLabel;
		private SLabel memoLabel;
		private SLabel createTimeTextLabel;
		private SLabel createTimeLabel;
		private STextBox createTimeTextBox;
		private STextBox memoTextBox;
		internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		internal System.Windows.Forms.ToolStripMenuItem deleteBackImageToolStripMenuItem;
		internal System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem enabledToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
		private SLabel contactTimeTextLabel;
		internal SLabel contactTimeLabel;
		private SLabel hasFreeHandMemoTextLabel;
		private SLabel hasFreeHandMemoLabel;
		internal System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
		internal System.Windows.Forms.ToolStripMenuItem deleteFreeHandMemoToolStripMenuItem;
		private STextBox contactTimeTextBox;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップ
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the three context menus; the control's child controls are released
			// through base.Dispose.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.updateTimeTextLabel = new SLabel();
			this.updateTimeLabel = new SLabel();
			this.hasBackImageTextLabel = new SLabel();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteBackImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hasBackImageLabel = new SLabel();
			this.mylistTextLabel = new SLabel();
			this.mylistLabel = new SLabel();
			this.enabledTextLabel = new SLabel();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.enabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enabledLabel = new SLabel();
			this.bookmarkTextLabel = new SLabel();
			this.bookmarkLabel = new SLabel();
			this.memoTextLabel = new SLabel();
			this.memoLabel = new SLabel();
			this.createTimeTextLabel = new SLabel();
			this.createTimeLabel = new SLabel();
			this.createTimeTextBox = new STextBox();
			this.memoTextBox = new STextBox();
			this.contactTimeTextLabel = new SLabel();
			this.contactTimeLabel = new SLabel();
			this.hasFreeHandMemoTextLabel = new SLabel();
			this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteFreeHandMemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hasFreeHandMemoLabel = new SLabel();
			this.contactTimeTextBox = new STextBox();
			this.contextMenuStrip.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.contextMenuStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// updateTimeTextLabel
			// 
			this.updateTimeTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.updateTimeTextLabel.AutoEllipsis = true;
			this.updateTimeTextLabel.BackColor = Color.Transparent;
			this.updateTimeTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.updateTimeTextLabel.Location = new Point(108, 182);
			this.updateTimeTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.updateTimeTextLabel.Name = "updateTimeTextLabel";
			this.updateTimeTextLabel.Size = new Size(161, 19);
			this.updateTimeTextLabel.TabIndex = 37;
			this.updateTimeTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// updateTimeLabel
			// 
			this.updateTimeLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.updateTimeLabel.Location = new Point(7, 182);
			this.updateTimeLabel.Name = "updateTimeLabel";
			this.updateTimeLabel.Size = new Size(95, 18);
			this.updateTimeLabel.TabIndex = 36;
			this.updateTimeLabel.Text = "閲覧履歴";
			// 
			// hasBackImageTextLabel
			// 
			this.hasBackImageTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.hasBackImageTextLabel.AutoEllipsis = true;
			this.hasBackImageTextLabel.BackColor = Color.Transparent;
			this.hasBackImageTextLabel.ContextMenuStrip = this.contextMenuStrip;
			this.hasBackImageTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.hasBackImageTextLabel.Location = new Point(108, 142);
			this.hasBackImageTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.hasBackImageTextLabel.Name = "hasBackImageTextLabel";
			this.hasBackImageTextLabel.Size = new Size(161, 19);
			this.hasBackImageTextLabel.TabIndex = 35;
			this.hasBackImageTextLabel.Tag = "1";
			this.hasBackImageTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.deleteBackImageToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new Size(157, 26);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// deleteBackImageToolStripMenuItem
			// 
			this.deleteBackImageToolStripMenuItem.Name = "deleteBackImageToolStripMenuItem";
			this.deleteBackImageToolStripMenuItem.Size = new Size(156, 22);
			this.deleteBackImageToolStripMenuItem.Text = "裏面画像の削除";
			// 
			// hasBackImageLabel
			// 
			this.hasBackImageLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.hasBackImageLabel.Location = new Point(7, 142);
			this.hasBackImageLabel.Name = "hasBackImageLabel";
			this.hasBackImageLabel.Size = new Size(95, 18);
			this.hasBackImageLabel.TabIndex = 34;
			this.hasBackImageLabel.Text = "裏面画像有無";
			// 
			// mylistTextLabel
			// 
			this.mylistTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mylistTextLabel.AutoEllipsis = true;
			this.mylistTextLabel.BackColor = Color.Transparent;
			this.mylistTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.mylistTextLabel.Location = new Point(108, 122);
			this.mylistTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.mylistTextLabel.Name = "mylistTextLabel";
			this.mylistTextLabel.Size = new Size(161, 19);
			this.mylistTextLabel.TabIndex = 33;
			this.mylistTextLabel.Tag = "1";
			this.mylistTextLabel.Paint += new PaintEventHandler(this.mylistTextLabel_Paint);
			this.mylistTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// mylistLabel
			// 
			this.mylistLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.mylistLabel.Location = new Point(7, 122);
			this.mylistLabel.Name = "mylistLabel";
			this.mylistLabel.Size = new Size(95, 18);
			this.mylistLabel.TabIndex = 32;
			this.mylistLabel.Text = "マイリスト";
			// 
			// enabledTextLabel
			// 
			this.enabledTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.enabledTextLabel.AutoEllipsis = true;
			this.enabledTextLabel.BackColor = Color.Transparent;
			this.enabledTextLabel.ContextMenuStrip = this.contextMenuStrip2;
			this.enabledTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.enabledTextLabel.Location = new Point(108, 102);
			this.enabledTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.enabledTextLabel.Name = "enabledTextLabel";
			this.enabledTextLabel.Size = new Size(161, 19);
			this.enabledTextLabel.TabIndex = 31;
			this.enabledTextLabel.Tag = "1";
			this.enabledTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
				this.enabledToolStripMenuItem,
				this.disabledToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip1";
			this.contextMenuStrip2.Size = new Size(99, 48);
			this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
			// 
			// enabledToolStripMenuItem
			// 
			this.enabledToolStripMenuItem.Name = "enabledToolStripMenuItem";
			this.enabledToolStripMenuItem.Size = new Size(98, 22);
			this.enabledToolStripMenuItem.Text = "活用";
			this.enabledToolStripMenuItem.Click += new EventHandler(this.enabledToolStripMenuItem_Click);
			// 
			// disabledToolStripMenuItem
			// 
			this.disabledToolStripMenuItem.Name = "disabledToolStripMenuItem";
			this.disabledToolStripMenuItem.Size = new Size(98, 22);
			this.disabledToolStripMenuItem.Text = "倉庫";
			this.disabledToolStripMenuItem.Click += new EventHandler(this.disabledToolStripMenuItem_Click);
			// 
			// enabledLabel
			// 
			this.enabledLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.enabledLabel.Location = new Point(7, 102);
			this.enabledLabel.Name = "enabledLabel";
			this.enabledLabel.Size = new Size(95, 18);
			this.enabledLabel.TabIndex = 30;
			this.enabledLabel.Text = "倉庫設定";
			// 
			// bookmarkTextLabel
			// 
			this.bookmarkTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.bookmarkTextLabel.AutoEllipsis = true;
			this.bookmarkTextLabel.BackColor = Color.Transparent;
			this.bookmarkTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.bookmarkTextLabel.Location = new Point(108, 82);
			this.bookmarkTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.bookmarkTextLabel.Name = "bookmarkTextLabel";
			this.bookmarkTextLabel.Size = new Size(161, 19);
			this.bookmarkTextLabel.TabIndex = 29;
			this.bookmarkTextLabel.Tag = "1";
			this.bookmarkTextLabel.Paint += new PaintEventHandler(this.bookmarkTextLabel_Paint);
			this.bookmarkTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// bookmarkLabel
			// 
			this.bookmarkLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.bookmarkLabel.Location = new Point(7, 82);
			this.bookmarkLabel.Name = "bookmarkLabel";
			this.bookmarkLabel.Size = new Size(95, 18);
			this.bookmarkLabel.TabIndex = 28;
			this.bookmarkLabel.Text = "しおり";
			// 
			// memoTextLabel
			// 
			this.memoTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.memoTextLabel.AutoEllipsis = true;
			this.memoTextLabel.BackColor = Color.Transparent;
			this.memoTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.memoTextLabel.Location = new Point(108, 22);
			this.memoTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.memoTextLabel.Name = "memoTextLabel";
			this.memoTextLabel.Size = new Size(161, 59);
			this.memoTextLabel.TabIndex = 27;
			this.memoTextLabel.Tag = "1";
			this.memoTextLabel.Paint += new PaintEventHandler(this.memoTextLabel_Paint);
			this.memoTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// memoLabel
			// 
			this.memoLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.memoLabel.Location = new Point(7, 22);
			this.memoLabel.Name = "memoLabel";
			this.memoLabel.Size = new Size(95, 18);
			this.memoLabel.TabIndex = 26;
			this.memoLabel.Text = "メモ";
			// 
			// createTimeTextLabel
			// 
			this.createTimeTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.createTimeTextLabel.AutoEllipsis = true;
			this.createTimeTextLabel.BackColor = Color.Transparent;
			this.createTimeTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.createTimeTextLabel.Location = new Point(108, 2);
			this.createTimeTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.createTimeTextLabel.Name = "createTimeTextLabel";
			this.createTimeTextLabel.Size = new Size(161, 19);
			this.createTimeTextLabel.TabIndex = 25;
			this.createTimeTextLabel.Tag = "1";
			this.createTimeTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// createTimeLabel
			// 
			this.createTimeLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.createTimeLabel.Location = new Point(7, 2);
			this.createTimeLabel.Name = "createTimeLabel";
			this.createTimeLabel.Size = new Size(95, 18);
			this.createTimeLabel.TabIndex = 24;
			this.createTimeLabel.Text = "登録日";
			// 
			// createTimeTextBox
			// 
			this.createTimeTextBox.AcceptKeys = AcceptKeys.All;
			this.createTimeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.createTimeTextBox.BackColor = Color.White;
			this.createTimeTextBox.BorderStyle = BorderStyle.None;
			this.createTimeTextBox.Location = new Point(108, 2);
			this.createTimeTextBox.MaxLength = 131071;
			this.createTimeTextBox.Name = "createTimeTextBox";
			this.createTimeTextBox.Size = new Size(160, 18);
			this.createTimeTextBox.TabIndex = 90;
			this.createTimeTextBox.Visible = false;
			this.createTimeTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.createTimeTextBox.Leave += new EventHandler(this.TextBox_Leave);
			// 
			// memoTextBox
			// 
			this.memoTextBox.AcceptKeys = AcceptKeys.Pitrec;
			this.memoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.memoTextBox.BackColor = Color.White;
			this.memoTextBox.BorderStyle = BorderStyle.None;
			this.memoTextBox.Location = new Point(108, 22);
			this.memoTextBox.MaxLength = 801;
			this.memoTextBox.Multiline = true;
			this.memoTextBox.Name = "memoTextBox";
			this.memoTextBox.ShiftJisMaxLength = 400;
			this.memoTextBox.Size = new Size(160, 58);
			this.memoTextBox.TabIndex = 91;
			this.memoTextBox.Visible = false;
			this.memoTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.memoTextBox.Leave += new EventHandler(this.TextBox_Leave);
			// 
			// contactTimeTextLabel
			// 
			this.contactTimeTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.contactTimeTextLabel.AutoEllipsis = true;
			this.contactTimeTextLabel.BackColor = Color.Transparent;
			this.contactTimeTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.contactTimeTextLabel.Location = new Point(108, 202);
			this.contactTimeTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.contactTimeTextLabel.Name = "contactTimeTextLabel";
			this.contactTimeTextLabel.Size = new Size(161, 19);
			this.contactTimeTextLabel.TabIndex = 93;
			this.contactTimeTextLabel.Tag = "1";
			this.contactTimeTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
			// 
			// contactTimeLabel
			// 
			this.contactTimeLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.contactTimeLabel.Location = new Point(7, 202);
			this.contactTimeLabel.Name = "contactTimeLabel";
			this.contactTimeLabel.Size = new Size(95, 18);
			this.contactTimeLabel.TabIndex = 92;
			this.contactTimeLabel.Text = "会った日";
			// 
			// hasFreeHandMemoTextLabel
			// 
			this.hasFreeHandMemoTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.hasFreeHandMemoTextLabel.AutoEllipsis = true;
			this.hasFreeHandMemoTextLabel.BackColor = Color.Transparent;
			this.hasFreeHandMemoTextLabel.ContextMenuStrip = this.contextMenuStrip3;
			this.hasFreeHandMemoTextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.hasFreeHandMemoTextLabel.Location = new Point(108, 162);
			this.hasFreeHandMemoTextLabel.Margin = new Padding(3, 0, 5, 0);
			this.hasFreeHandMemoTextLabel.Name = "hasFreeHandMemoTextLabel";
			this.hasFreeHandMemoTextLabel.Size = new Size(161, 19);
			this.hasFreeHandMemoTextLabel.TabIndex = 95;
			this.hasFreeHandMemoTextLabel.Tag = "1";
			// 
			// contextMenuStrip3
			// 
			this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] {
				this.deleteFreeHandMemoToolStripMenuItem});
			this.contextMenuStrip3.Name = "contextMenuStrip";
			this.contextMenuStrip3.Size = new Size(159, 26);
			this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
			// 
			// deleteFreeHandMemoToolStripMenuItem
			// 
			this.deleteFreeHandMemoToolStripMenuItem.Name = "deleteFreeHandMemoToolStripMenuItem";
			this.deleteFreeHandMemoToolStripMenuItem.Size = new Size(158, 22);
			this.deleteFreeHandMemoToolStripMenuItem.Text = "手描きメモの削除";
			// 
			// hasFreeHandMemoLabel
			// 
			this.hasFreeHandMemoLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.hasFreeHandMemoLabel.Location = new Point(7, 162);
			this.hasFreeHandMemoLabel.Name = "hasFreeHandMemoLabel";
			this.hasFreeHandMemoLabel.Size = new Size(95, 18);
			this.hasFreeHandMemoLabel.TabIndex = 94;
			this.hasFreeHandMemoLabel.Text = "手描きメモ有無";
			// 
			// contactTimeTextBox
			// 
			this.contactTimeTextBox.AcceptKeys = AcceptKeys.All;
			this.contactTimeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.contactTimeTextBox.BackColor = Color.White;
			this.contactTimeTextBox.BorderStyle = BorderStyle.None;
			this.contactTimeTextBox.Location = new Point(108, 202);
			this.contactTimeTextBox.MaxLength = 131071;
			this.contactTimeTextBox.Name = "contactTimeTextBox";
			this.contactTimeTextBox.Size = new Size(160, 18);
			this.contactTimeTextBox.TabIndex = 96;
			this.contactTimeTextBox.Visible = false;
			this.contactTimeTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.contactTimeTextBox.Leave += new EventHandler(this.TextBox_Leave);
			// 
			// DetailCatseye2tab3Container
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.hasFreeHandMemoTextLabel);
			this.Controls.Add(this.hasFreeHandMemoLabel);
			this.Controls.Add(this.contactTimeTextLabel);
			this.Controls.Add(this.contactTimeTextBox);
			this.Controls.Add(this.contactTimeLabel);
			this.Controls.Add(this.updateTimeTextLabel);
			this.Controls.Add(this.updateTimeLabel);
			this.Controls.Add(this.hasBackImageTextLabel);
			this.Controls.Add(this.hasBackImageLabel);
			this.Controls.Add(this.mylistTextLabel);
			this.Controls.Add(this.mylistLabel);
			this.Controls.Add(this.enabledTextLabel);
			this.Controls.Add(this.enabledLabel);
			this.Controls.Add(this.bookmarkTextLabel);
			this.Controls.Add(this.bookmarkLabel);
			this.Controls.Add(this.memoTextLabel);
			this.Controls.Add(this.memoTextBox);
			this.Controls.Add(this.memoLabel);
			this.Controls.Add(this.createTimeTextLabel);
			this.Controls.Add(this.createTimeTextBox);
			this.Controls.Add(this.createTimeLabel);
			this.Name = "DetailCatseye2tab3Container";
			this.Padding = new Padding(4, 0, 4, 0);
			this.Size = new Size(277, 227);
			this.contextMenuStrip.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.contextMenuStrip3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
