/*
 * Shows eight secondary contact fields (zip code, address, two phone numbers, two fax numbers, URL
 * and mail) as value labels on a tab panel, each paired with a hidden text box at the same row.
 * BeginEditMode, given a value label as sender, hides that label and shows its text box. While the
 * user types, TextBox_TextChanged copies the box text into the label, and when the box loses focus
 * TextBox_Leave calls EndEditMode to swap them back. Outside code reads and writes values through
 * the XxxText properties and listens for edits through the XxxEndEdit events. The ChangeColor
 * methods set highlight colors on the value labels, and IsKeywordHit reads those colors back.
 * UpdateAcceptKeys sets the allowed characters and length limits for the current device.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using LansaNo.Briterel.Common.Forms.Main.DetailView;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
	public class DetailCatseye2Tab2Container : DetailTabBaseContainer
	{
		#region Members

		System.ComponentModel.IContainer components;
		/// <summary>
		/// Each field has three controls: xxxTextLabel shows the value and takes double-clicks,
		/// xxxLabel is the fixed caption on the left, and xxxTextBox is the hidden editor placed
		/// over the value label.
		/// </summary>
		private SLabel zipCode2TextLabel;
		private SLabel zipCode2Label;
		private SLabel mail2TextLabel;
		private SLabel mail2Label;
		private SLabel url2TextLabel;
		private SLabel url2Label;
		private SLabel fax3TextLabel;
		private SLabel fax3Label;
		private SLabel fax2TextLabel;
		private SLabel fax2Label;
		private SLabel tel3TextLabel;
		private SLabel tel3Label;
		private SLabel tel2TextLabel;
		private SLabel tel2Label;
		private SLabel address2TextLabel;
		private SLabel address2Label;
		private STextBox mail2TextBox;
		private STextBox url2TextBox;
		private STextBox fax3TextBox;
		private STextBox fax2TextBox;
		private STextBox tel3TextBox;
		private STextBox tel2TextBox;
		private STextBox address2TextBox;
		private STextBox zipCode2TextBox;
		#endregion // Members
		
		
		#region Constructor
		
		public DetailCatseye2Tab2Container()
		{
			// This must run before any property, event accessor or method is used, because they
			// all dereference the controls it creates.
			InitializeComponent();
		}
		
		#endregion // Constructor
		
		
		#region Events
		
		/// <summary>
		/// Each EndEdit event forwards subscriptions to the text box's Leave event. TextBox_Leave
		/// is added in InitializeComponent, so it runs before any handler added here. By the time
		/// outside handlers run, the box is hidden and the label already shows the edited text.
		/// </summary>
		public event EventHandler ZipCode2EndEdit
		{
			add { this.zipCode2TextBox.Leave += value; }
			remove { this.zipCode2TextBox.Leave -= value; }
		}
		
		public event EventHandler Address2EndEdit
		{
			add { this.address2TextBox.Leave += value; }
			remove { this.address2TextBox.Leave -= value; }
		}
		
		public event EventHandler Tel2EndEdit
		{
			add { this.tel2TextBox.Leave += value; }
			remove { this.tel2TextBox.Leave -= value; }
		}
		
		public event EventHandler Tel3EndEdit
		{
			add { this.tel3TextBox.Leave += value; }
			remove { this.tel3TextBox.Leave -= value; }
		}
		
		public event EventHandler Fax2EndEdit
		{
			add { this.fax2TextBox.Leave += value; }
			remove { this.fax2TextBox.Leave -= value; }
		}
		
		public event EventHandler Fax3EndEdit
		{
			add { this.fax3TextBox.Leave += value; }
			remove { this.fax3TextBox.Leave -= value; }
		}
		
		public event EventHandler Url2EndEdit
		{
			add { this.url2TextBox.Leave += value; }
			remove { this.url2TextBox.Leave -= value; }
		}
		
		public event EventHandler Mail2EndEdit
		{
			add { this.mail2TextBox.Leave += value; }
			remove { this.mail2TextBox.Leave -= value; }
		}
		
		#endregion // Events
		
		
		#region Properties
		
		/// <summary>
		/// Setting a property writes the text box. If the value differs from the current text,
		/// TextChanged fires and TextBox_TextChanged copies it into the value label, so the
		/// displayed value follows.
		/// </summary>
		public string ZipCode2Text
		{
			get { return this.zipCode2TextBox.Text; }
			set { this.zipCode2TextBox.Text = value; }
		}
		
		public string Address2Text
		{
			get { return this.address2TextBox.Text; }
			set { this.address2TextBox.Text = value; }
		}
		
		public string Tel2Text
		{
			get { return this.tel2TextBox.Text; }
			set { this.tel2TextBox.Text = value; }
		}
		
		public string Tel3Text
		{
			get { return this.tel3TextBox.Text; }
			set { this.tel3TextBox.Text = value; }
		}
		
		public string Fax2Text
		{
			get { return this.fax2TextBox.Text; }
			set { this.fax2TextBox.Text = value; }
		}
		
		public string Fax3Text
		{
			get { return this.fax3TextBox.Text; }
			set { this.fax3TextBox.Text = value; }
		}
		
		public string Url2Text
		{
			get { return this.url2TextBox.Text; }
			set { this.url2TextBox.Text = value; }
		}
		
		public string Mail2Text
		{
			get { return this.mail2TextBox.Text; }
			set { this.mail2TextBox.Text = value; }
		}
		
		#endregion // Properties
		
		
		#region Methods
		
		// 変更ハイライトの初期化
		public void ChangeColorInitialize()
		{
			// Turns off every field's highlight. Afterwards IsKeywordHit returns false until some
			// ChangeColor method is called with true.
			this.ChangeColorZipCode2TextLabel(false);
			this.ChangeColorAddress2TextLabel(false);
			this.ChangeColorTel2TextLabel(false);
			this.ChangeColorTel3TextLabel(false);
			this.ChangeColorFax2TextLabel(false);
			this.ChangeColorFax3TextLabel(false);
			this.ChangeColorUrl2TextLabel(false);
			this.ChangeColorMail2TextLabel(false);
		}
		
		// キーワードが何か一つでもヒットしているかのどうか
		public bool IsKeywordHit
		{
			get
			{
				// Any value label whose background is not exactly Color.Transparent counts as a
				// hit, and that includes the dark (32,32,32) highlight background. For example,
				// after ChangeColorTel3TextLabel(true) alone this returns true. Color equality
				// also compares how a color was created, so a transparent color built with
				// FromArgb would still count as a hit.
				if (this.zipCode2TextLabel.BackColor != Color.Transparent ||
					this.address2TextLabel.BackColor != Color.Transparent ||
					this.tel2TextLabel.BackColor != Color.Transparent ||
					this.tel3TextLabel.BackColor != Color.Transparent ||
					this.fax2TextLabel.BackColor != Color.Transparent ||
					this.fax3TextLabel.BackColor != Color.Transparent ||
					this.url2TextLabel.BackColor != Color.Transparent ||
					this.mail2TextLabel.BackColor != Color.Transparent)
				{
					return true;
				}
				return false;
			}
		}
		
		// 変更された項目のハイライト
		public void ChangeColorZipCode2TextLabel(bool isChange)
		{
			// When true, sets a dark background with amber text. When false, restores the same
			// colors InitializeComponent gives these labels. Only value labels are recolored;
			// caption labels keep their colors.
			if (isChange)
			{
				this.zipCode2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.zipCode2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.zipCode2TextLabel.BackColor = Color.Transparent;
				this.zipCode2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorAddress2TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.address2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.address2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.address2TextLabel.BackColor = Color.Transparent;
				this.address2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorTel2TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.tel2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.tel2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.tel2TextLabel.BackColor = Color.Transparent;
				this.tel2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorTel3TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.tel3TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.tel3TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.tel3TextLabel.BackColor = Color.Transparent;
				this.tel3TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorFax2TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.fax2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.fax2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.fax2TextLabel.BackColor = Color.Transparent;
				this.fax2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorFax3TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.fax3TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.fax3TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.fax3TextLabel.BackColor = Color.Transparent;
				this.fax3TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorUrl2TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.url2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.url2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.url2TextLabel.BackColor = Color.Transparent;
				this.url2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		public void ChangeColorMail2TextLabel(bool isChange)
		{
			if (isChange)
			{
				this.mail2TextLabel.BackColor = Color.FromArgb(32, 32, 32);
				this.mail2TextLabel.ForeColor = Color.FromArgb(255, 176, 0);
			}
			else
			{
				this.mail2TextLabel.BackColor = Color.Transparent;
				this.mail2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			}
		}
		
		/// <summary>
		/// 入力情報設定
		/// </summary>
		/// <param name="deviceId">入力情報を設定する |対象 IDevice</param>
		public void UpdateAcceptKeys(DeviceIds deviceId)
		{
			// Address2のAcceptKeys設定
			if (deviceId == DeviceIds.Catseye2)
			{
				// Catseye2はペ
				this.address2TextBox.AcceptKeys = AcceptKeys.Pitrec;
			}
			else if ((deviceId == DeviceIds.Catseye3) ||
					 (deviceId == DeviceIds.Ocelot))
			{
				// Catseye3以降はシフトJIS
				this.address2TextBox.AcceptKeys = AcceptKeys.ShiftJIS;
			}
			else
			{
				// Storkは全角半角両方
				this.address2TextBox.AcceptKeys = AcceptKeys.All;
			}

			// MaxLength設定
			if (deviceId == DeviceIds.Caracal)
			{
				// For Caracal, all eight fields get a ShiftJisMaxLength of 9999. The plain
				// MaxLength values set in InitializeComponent are not changed by this method.
				this.zipCode2TextBox.ShiftJisMaxLength = 9999;
				this.address2TextBox.ShiftJisMaxLength = 9999;
				this.tel2TextBox.ShiftJisMaxLength = 9999;
				this.tel3TextBox.ShiftJisMaxLength = 9999;
				this.fax2TextBox.ShiftJisMaxLength = 9999;
				this.fax3TextBox.ShiftJisMaxLength = 9999;
				this.url2TextBox.ShiftJisMaxLength = 9999;
				this.mail2TextBox.ShiftJisMaxLength = 9999;
			}
			else
			{
				// Every device other than Caracal gets the InitializeComponent values back. The
				// designer sets MaxLength to twice each value plus one: 41 for 20, 401 for 200,
				// 201 for 100 and 511 for 255.
				this.zipCode2TextBox.ShiftJisMaxLength = 20;		//より小さい基準を保持
				this.address2TextBox.ShiftJisMaxLength = 200;		//より小さい基準を保持
				this.tel2TextBox.ShiftJisMaxLength = 20;			//より小さい基準を保持
				this.tel3TextBox.ShiftJisMaxLength = 20;			//より小さい基準を保持
				this.fax2TextBox.ShiftJisMaxLength = 20;			//より小さい基準を保持
				this.fax3TextBox.ShiftJisMaxLength = 20;			//より小さい基準を保持
				this.url2TextBox.ShiftJisMaxLength = 100;			//より小さい基準を保持
				this.mail2TextBox.ShiftJisMaxLength = 255;			//より小さい基準を保持
			}
			
			// Cat3のMaxLengthを変更
			if (deviceId == DeviceIds.Catseye3)
			{
				// This runs after the block above, so it overrides it. For Catseye3 the zip code
				// gets 9, while the other fields keep their values from the else branch, such as
				// 200 for the address.
				this.zipCode2TextBox.ShiftJisMaxLength = 9;
			}
		}

		/// <summary>
		/// Clears the values through the properties, so the labels clear too through TextChanged.
		/// Highlights are left as they are, so call ChangeColorInitialize separately if they should
		/// reset.
		/// </summary>
		public void TextInitialize()
		{
			this.ZipCode2Text = "";
			this.Address2Text = "";
			this.Tel2Text = "";
			this.Tel3Text = "";
			this.Fax2Text = "";
			this.Fax3Text = "";
			this.Url2Text = "";
			this.Mail2Text = "";
		}


		#endregion // Methods


		#region Delegate

		/// <summary>
		/// Matches the sender by Name string, not by reference, so the Name values set in
		/// InitializeComponent must stay unique. A sender that is not an STextBox, or that has an
		/// unknown name, changes nothing.
		/// </summary>
		private void TextBox_TextChanged(object sender, System.EventArgs e)
		{
			STextBox tb = null;

			if (sender is STextBox)
			{
				tb = (STextBox)sender;
			}
			else
			{
				return;
			}

			if (tb.Name == this.zipCode2TextBox.Name)
			{
				this.zipCode2TextLabel.Text = this.zipCode2TextBox.Text;
			}
			else if (tb.Name == this.address2TextBox.Name)
			{
				this.address2TextLabel.Text = this.address2TextBox.Text;
			}
			else if (tb.Name == this.tel2TextBox.Name)
			{
				this.tel2TextLabel.Text = this.tel2TextBox.Text;
			}
			else if (tb.Name == this.tel3TextBox.Name)
			{
				this.tel3TextLabel.Text = this.tel3TextBox.Text;
			}
			else if (tb.Name == this.fax2TextBox.Name)
			{
				this.fax2TextLabel.Text = this.fax2TextBox.Text;
			}
			else if (tb.Name == this.fax3TextBox.Name)
			{
				this.fax3TextLabel.Text = this.fax3TextBox.Text;
			}
			else if (tb.Name == this.url2TextBox.Name)
			{
				this.url2TextLabel.Text = this.url2TextBox.Text;
			}
			else if (tb.Name == this.mail2TextBox.Name)
			{
				this.mail2TextLabel.Text = this.mail2TextBox.Text;
			}
		}

		/// <summary>
		/// Every text box's Leave event is wired here. Leaving a box always ends editing for that
		/// field.
		/// </summary>
		private void TextBox_Leave(object sender, System.EventArgs e)
		{
			EndEditMode(sender);
		}

		// 編集を終了する
		protected override void EndEditMode(object sender)
		{
			STextBox tb = null;

			if (sender is STextBox)
			{
				tb = (STextBox)sender;
			}
			else
			{
				return;
			}

			// Uses the same name-based dispatch as TextBox_TextChanged. Each match calls
			// EditModeXxx(false), which hides the box and shows the label again.
			if (tb.Name == this.zipCode2TextBox.Name)
			{
				this.EditModeZipCode2(false);
			}
			else if (tb.Name == this.address2TextBox.Name)
			{
				this.EditModeAddress2(false);
			}
			else if (tb.Name == this.tel2TextBox.Name)
			{
				this.EditModeTel2(false);
			}
			else if (tb.Name == this.tel3TextBox.Name)
			{
				this.EditModeTel3(false);
			}
			else if (tb.Name == this.fax2TextBox.Name)
			{
				this.EditModeFax2(false);
			}
			else if (tb.Name == this.fax3TextBox.Name)
			{
				this.EditModeFax3(false);
			}
			else if (tb.Name == this.url2TextBox.Name)
			{
				this.EditModeUrl2(false);
			}
			else if (tb.Name == this.mail2TextBox.Name)
			{
				this.EditModeMail2(false);
			}
		}

		/// <summary>
		/// Only value labels have this handler; captions do not. BeginEdit takes no argument here,
		/// so this handler does not pass on its sender.
		/// </summary>
		private void TextLabel_DoubleClick(object sender, System.EventArgs e)
		{
			BeginEdit();
		}

		// 編集を開始する
		protected override void BeginEditMode(object sender)
		{
			SLabel tl = null;

			if (sender is SLabel)
			{
				tl = (SLabel)sender;
			}
			else
			{
				return;
			}

			// Dispatches on the value label's Name. A label whose name matches none of the eight
			// fields is ignored.
			if (tl.Name == this.zipCode2TextLabel.Name)
			{
				this.EditModeZipCode2(true);
			}
			else if (tl.Name == this.address2TextLabel.Name)
			{
				this.EditModeAddress2(true);
			}
			else if (tl.Name == this.tel2TextLabel.Name)
			{
				this.EditModeTel2(true);
			}
			else if (tl.Name == this.tel3TextLabel.Name)
			{
				this.EditModeTel3(true);
			}
			else if (tl.Name == this.fax2TextLabel.Name)
			{
				this.EditModeFax2(true);
			}
			else if (tl.Name == this.fax3TextLabel.Name)
			{
				this.EditModeFax3(true);
			}
			else if (tl.Name == this.url2TextLabel.Name)
			{
				this.EditModeUrl2(true);
			}
			else if (tl.Name == this.mail2TextLabel.Name)
			{
				this.EditModeMail2(true);
			}
		}

		/// <summary>
		/// Box and label visibility are always set to opposite values, so exactly one of them
		/// shows. When editing starts, all text is selected so typing replaces it. When editing
		/// ends, focus moves to the label.
		/// </summary>
		private void EditModeZipCode2(bool editMode)
		{
			this.zipCode2TextBox.Visible = editMode;
			this.zipCode2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.zipCode2TextBox.SelectAll();
			}
			else
			{
				this.zipCode2TextLabel.Focus();
			}
		}

		private void EditModeAddress2(bool editMode)
		{
			this.address2TextBox.Visible = editMode;
			this.address2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.address2TextBox.SelectAll();
			}
			else
			{
				this.address2TextLabel.Focus();
			}
		}

		private void EditModeTel2(bool editMode)
		{
			this.tel2TextBox.Visible = editMode;
			this.tel2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.tel2TextBox.SelectAll();
			}
			else
			{
				this.tel2TextLabel.Focus();
			}
		}

		private void EditModeTel3(bool editMode)
		{
			this.tel3TextBox.Visible = editMode;
			this.tel3TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.tel3TextBox.SelectAll();
			}
			else
			{
				this.tel3TextLabel.Focus();
			}
		}

		private void EditModeFax2(bool editMode)
		{
			this.fax2TextBox.Visible = editMode;
			this.fax2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.fax2TextBox.SelectAll();
			}
			else
			{
				this.fax2TextLabel.Focus();
			}
		}

		private void EditModeFax3(bool editMode)
		{
			this.fax3TextBox.Visible = editMode;
			this.fax3TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.fax3TextBox.SelectAll();
			}
			else
			{
				this.fax3TextLabel.Focus();
			}
		}

		private void EditModeUrl2(bool editMode)
		{
			this.url2TextBox.Visible = editMode;
			this.url2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.url2TextBox.SelectAll();
			}
			else
			{
				this.url2TextLabel.Focus();
			}
		}

		private void EditModeMail2(bool editMode)
		{
			this.mail2TextBox.Visible = editMode;
			this.mail2TextLabel.Visible = !editMode;
			if (editMode)
			{
				this.mail2TextBox.SelectAll();
			}
			else
			{
				this.mail2TextLabel.Focus();
			}
		}


		protected override void Dispose(bool disposing)
		{
			// Releases the components container only during an explicit dispose and only when it
			// was created. Base cleanup runs in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Value labels sit at x 93 and are 176 wide, and text boxes sit at x 94 and are 175 wide.
		/// Rows are 20 pixels apart, from y 2 to y 142, so swapping visibility looks like editing
		/// in place. The boxes start hidden, and each one is wired to TextChanged and Leave here.
		/// </summary>
		private void InitializeComponent()
		{
			this.zipCode2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.zipCode2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.mail2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.mail2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.url2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.url2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.fax3TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.fax3Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.fax2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.fax2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.tel3TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.tel3Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.tel2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.tel2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.address2TextLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.address2Label = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
			this.mail2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.url2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.fax3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.fax2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.tel3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.tel2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.address2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.zipCode2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.SuspendLayout();
			// 
			// zipCode2TextLabel
			// 
			this.zipCode2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zipCode2TextLabel.AutoEllipsis = true;
			this.zipCode2TextLabel.BackColor = Color.Transparent;
			this.zipCode2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.zipCode2TextLabel.Location = new System.Drawing.Point(93, 2);
			this.zipCode2TextLabel.Name = "zipCode2TextLabel";
			this.zipCode2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.zipCode2TextLabel.TabIndex = 65;
			this.zipCode2TextLabel.Tag = "1";
			this.zipCode2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// zipCode2Label
			// 
			this.zipCode2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.zipCode2Label.Location = new System.Drawing.Point(7, 2);
			this.zipCode2Label.Name = "zipCode2Label";
			this.zipCode2Label.Size = new System.Drawing.Size(80, 18);
			this.zipCode2Label.TabIndex = 64;
			this.zipCode2Label.Text = "郵便番号２";
			// 
			// mail2TextLabel
			// 
			this.mail2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mail2TextLabel.AutoEllipsis = true;
			this.mail2TextLabel.BackColor = Color.Transparent;
			this.mail2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.mail2TextLabel.Location = new System.Drawing.Point(93, 142);
			this.mail2TextLabel.Name = "mail2TextLabel";
			this.mail2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.mail2TextLabel.TabIndex = 63;
			this.mail2TextLabel.Tag = "1";
			this.mail2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// mail2Label
			// 
			this.mail2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.mail2Label.Location = new System.Drawing.Point(7, 142);
			this.mail2Label.Name = "mail2Label";
			this.mail2Label.Size = new System.Drawing.Size(80, 18);
			this.mail2Label.TabIndex = 62;
			this.mail2Label.Text = "Eメール２";
			// 
			// url2TextLabel
			// 
			this.url2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.url2TextLabel.AutoEllipsis = true;
			this.url2TextLabel.BackColor = Color.Transparent;
			this.url2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.url2TextLabel.Location = new System.Drawing.Point(93, 122);
			this.url2TextLabel.Name = "url2TextLabel";
			this.url2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.url2TextLabel.TabIndex = 61;
			this.url2TextLabel.Tag = "1";
			this.url2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// url2Label
			// 
			this.url2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.url2Label.Location = new System.Drawing.Point(7, 122);
			this.url2Label.Name = "url2Label";
			this.url2Label.Size = new System.Drawing.Size(80, 18);
			this.url2Label.TabIndex = 60;
			this.url2Label.Text = "URL２";
			// 
			// fax3TextLabel
			// 
			this.fax3TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fax3TextLabel.AutoEllipsis = true;
			this.fax3TextLabel.BackColor = Color.Transparent;
			this.fax3TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.fax3TextLabel.Location = new System.Drawing.Point(93, 102);
			this.fax3TextLabel.Name = "fax3TextLabel";
			this.fax3TextLabel.Size = new System.Drawing.Size(176, 19);
			this.fax3TextLabel.TabIndex = 59;
			this.fax3TextLabel.Tag = "1";
			this.fax3TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// fax3Label
			// 
			this.fax3Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.fax3Label.Location = new System.Drawing.Point(7, 102);
			this.fax3Label.Name = "fax3Label";
			this.fax3Label.Size = new System.Drawing.Size(80, 18);
			this.fax3Label.TabIndex = 58;
			this.fax3Label.Text = "FAX番号３";
			// 
			// fax2TextLabel
			// 
			this.fax2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fax2TextLabel.AutoEllipsis = true;
			this.fax2TextLabel.BackColor = Color.Transparent;
			this.fax2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.fax2TextLabel.Location = new System.Drawing.Point(93, 82);
			this.fax2TextLabel.Name = "fax2TextLabel";
			this.fax2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.fax2TextLabel.TabIndex = 57;
			this.fax2TextLabel.Tag = "1";
			this.fax2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// fax2Label
			// 
			this.fax2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.fax2Label.Location = new System.Drawing.Point(7, 82);
			this.fax2Label.Name = "fax2Label";
			this.fax2Label.Size = new System.Drawing.Size(80, 18);
			this.fax2Label.TabIndex = 56;
			this.fax2Label.Text = "FAX番号２";
			// 
			// tel3TextLabel
			// 
			this.tel3TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tel3TextLabel.AutoEllipsis = true;
			this.tel3TextLabel.BackColor = Color.Transparent;
			this.tel3TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.tel3TextLabel.Location = new System.Drawing.Point(93, 62);
			this.tel3TextLabel.Name = "tel3TextLabel";
			this.tel3TextLabel.Size = new System.Drawing.Size(176, 19);
			this.tel3TextLabel.TabIndex = 55;
			this.tel3TextLabel.Tag = "1";
			this.tel3TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// tel3Label
			// 
			this.tel3Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.tel3Label.Location = new System.Drawing.Point(7, 62);
			this.tel3Label.Name = "tel3Label";
			this.tel3Label.Size = new System.Drawing.Size(80, 18);
			this.tel3Label.TabIndex = 54;
			this.tel3Label.Text = "電話番号３";
			// 
			// tel2TextLabel
			// 
			this.tel2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tel2TextLabel.AutoEllipsis = true;
			this.tel2TextLabel.BackColor = Color.Transparent;
			this.tel2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.tel2TextLabel.Location = new System.Drawing.Point(93, 42);
			this.tel2TextLabel.Name = "tel2TextLabel";
			this.tel2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.tel2TextLabel.TabIndex = 53;
			this.tel2TextLabel.Tag = "1";
			this.tel2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// tel2Label
			// 
			this.tel2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.tel2Label.Location = new System.Drawing.Point(7, 42);
			this.tel2Label.Name = "tel2Label";
			this.tel2Label.Size = new System.Drawing.Size(80, 18);
			this.tel2Label.TabIndex = 52;
			this.tel2Label.Text = "電話番号２";
			// 
			// address2TextLabel
			// 
			this.address2TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.address2TextLabel.AutoEllipsis = true;
			this.address2TextLabel.BackColor = Color.Transparent;
			this.address2TextLabel.ForeColor = Color.FromArgb(40, 40, 40);
			this.address2TextLabel.Location = new System.Drawing.Point(93, 22);
			this.address2TextLabel.Name = "address2TextLabel";
			this.address2TextLabel.Size = new System.Drawing.Size(176, 19);
			this.address2TextLabel.TabIndex = 51;
			this.address2TextLabel.Tag = "1";
			this.address2TextLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
			// 
			// address2Label
			// 
			this.address2Label.ForeColor = Color.FromArgb(40, 40, 40);
			this.address2Label.Location = new System.Drawing.Point(7, 22);
			this.address2Label.Name = "address2Label";
			this.address2Label.Size = new System.Drawing.Size(80, 18);
			this.address2Label.TabIndex = 50;
			this.address2Label.Text = "住所２";
			// 
			// mail2TextBox
			// 
			this.mail2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.mail2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mail2TextBox.BackColor = Color.White;
			this.mail2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mail2TextBox.Location = new System.Drawing.Point(94, 142);
			this.mail2TextBox.MaxLength = 511;
			this.mail2TextBox.Name = "mail2TextBox";
			this.mail2TextBox.ShiftJisMaxLength = 255;
			this.mail2TextBox.Size = new System.Drawing.Size(175, 18);
			this.mail2TextBox.TabIndex = 97;
			this.mail2TextBox.Visible = false;
			this.mail2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.mail2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// url2TextBox
			// 
			this.url2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.url2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.url2TextBox.BackColor = Color.White;
			this.url2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.url2TextBox.Location = new System.Drawing.Point(94, 122);
			this.url2TextBox.MaxLength = 201;
			this.url2TextBox.Name = "url2TextBox";
			this.url2TextBox.ShiftJisMaxLength = 100;
			this.url2TextBox.Size = new System.Drawing.Size(175, 18);
			this.url2TextBox.TabIndex = 96;
			this.url2TextBox.Visible = false;
			this.url2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.url2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// fax3TextBox
			// 
			this.fax3TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.fax3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fax3TextBox.BackColor = Color.White;
			this.fax3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fax3TextBox.Location = new System.Drawing.Point(94, 102);
			this.fax3TextBox.MaxLength = 41;
			this.fax3TextBox.Name = "fax3TextBox";
			this.fax3TextBox.ShiftJisMaxLength = 20;
			this.fax3TextBox.Size = new System.Drawing.Size(175, 18);
			this.fax3TextBox.TabIndex = 95;
			this.fax3TextBox.Visible = false;
			this.fax3TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.fax3TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// fax2TextBox
			// 
			this.fax2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.fax2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fax2TextBox.BackColor = Color.White;
			this.fax2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fax2TextBox.Location = new System.Drawing.Point(94, 82);
			this.fax2TextBox.MaxLength = 41;
			this.fax2TextBox.Name = "fax2TextBox";
			this.fax2TextBox.ShiftJisMaxLength = 20;
			this.fax2TextBox.Size = new System.Drawing.Size(175, 18);
			this.fax2TextBox.TabIndex = 94;
			this.fax2TextBox.Visible = false;
			this.fax2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.fax2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// tel3TextBox
			// 
			this.tel3TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.tel3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tel3TextBox.BackColor = Color.White;
			this.tel3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tel3TextBox.Location = new System.Drawing.Point(94, 62);
			this.tel3TextBox.MaxLength = 41;
			this.tel3TextBox.Name = "tel3TextBox";
			this.tel3TextBox.ShiftJisMaxLength = 20;
			this.tel3TextBox.Size = new System.Drawing.Size(175, 18);
			this.tel3TextBox.TabIndex = 93;
			this.tel3TextBox.Visible = false;
			this.tel3TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.tel3TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// tel2TextBox
			// 
			this.tel2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.tel2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tel2TextBox.BackColor = Color.White;
			this.tel2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tel2TextBox.Location = new System.Drawing.Point(94, 42);
			this.tel2TextBox.MaxLength = 41;
			this.tel2TextBox.Name = "tel2TextBox";
			this.tel2TextBox.ShiftJisMaxLength = 20;
			this.tel2TextBox.Size = new System.Drawing.Size(175, 18);
			this.tel2TextBox.TabIndex = 92;
			this.tel2TextBox.Visible = false;
			this.tel2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.tel2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// address2TextBox
			// 
			this.address2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.address2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.address2TextBox.BackColor = Color.White;
			this.address2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.address2TextBox.Location = new System.Drawing.Point(94, 22);
			this.address2TextBox.MaxLength = 401;
			this.address2TextBox.Name = "address2TextBox";
			this.address2TextBox.ShiftJisMaxLength = 200;
			this.address2TextBox.Size = new System.Drawing.Size(175, 18);
			this.address2TextBox.TabIndex = 91;
			this.address2TextBox.Visible = false;
			this.address2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.address2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// zipCode2TextBox
			// 
			this.zipCode2TextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.zipCode2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zipCode2TextBox.BackColor = Color.White;
			this.zipCode2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.zipCode2TextBox.Location = new System.Drawing.Point(94, 2);
			this.zipCode2TextBox.MaxLength = 41;
			this.zipCode2TextBox.Name = "zipCode2TextBox";
			this.zipCode2TextBox.ShiftJisMaxLength = 20;
			this.zipCode2TextBox.Size = new System.Drawing.Size(175, 18);
			this.zipCode2TextBox.TabIndex = 90;
			this.zipCode2TextBox.Visible = false;
			this.zipCode2TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.zipCode2TextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// DetailCatseye2Tab2Container
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.mail2TextLabel);
			this.Controls.Add(this.mail2TextBox);
			this.Controls.Add(this.mail2Label);
			this.Controls.Add(this.url2TextLabel);
			this.Controls.Add(this.url2TextBox);
			this.Controls.Add(this.url2Label);
			this.Controls.Add(this.fax3TextLabel);
			this.Controls.Add(this.fax3TextBox);
			this.Controls.Add(this.fax3Label);
			this.Controls.Add(this.fax2TextLabel);
			this.Controls.Add(this.fax2TextBox);
			this.Controls.Add(this.fax2Label);
			this.Controls.Add(this.tel3TextLabel);
			this.Controls.Add(this.tel3TextBox);
			this.Controls.Add(this.tel3Label);
			this.Controls.Add(this.tel2TextLabel);
			this.Controls.Add(this.tel2TextBox);
			this.Controls.Add(this.tel2Label);
			this.Controls.Add(this.address2TextLabel);
			this.Controls.Add(this.address2TextBox);
			this.Controls.Add(this.address2Label);
			this.Controls.Add(this.zipCode2TextLabel);
			this.Controls.Add(this.zipCode2TextBox);
			this.Controls.Add(this.zipCode2Label);
			this.Name = "DetailCatseye2Tab2Container";
			this.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Size = new System.Drawing.Size(277, 175);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion // Delegate
	}
}
