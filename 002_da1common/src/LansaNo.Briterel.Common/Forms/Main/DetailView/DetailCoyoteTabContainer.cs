/*
 * Lays out a detail panel of caption labels, value labels and hidden text boxes in rows 20 pixels
 * apart, and lets four of the value fields be edited in place. Double-clicking a value label calls
 * the base class's BeginEdit. The BeginEditMode override hides the matching value label, shows its
 * text box and focuses it. While the user types, TextChanged copies the box's text into the label;
 * leaving the box goes through EndEditMode, which swaps them back. Callers fill fields through the
 * string properties, subscribe to the end-edit events that forward the boxes' Leave events, re-lay
 * rows per device with UpdateControlVisible, and set highlight colours that IsKeywordHit reads
 * back.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>See Member Summary</summary>
    public class DetailCoyoteTabContainer : DetailTabBaseContainer
    {
        #region コントロール

        /// <summary>
        /// Designer container that Dispose releases when it is non-null; InitializeComponent does
        /// not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls follow one naming pattern: a plain label is the fixed caption at x=7, a
        /// TextLabel shows the value at x=93, and a TextBox, where one exists, sits at x=94 on the
        /// same row and replaces the TextLabel while editing.
        /// </summary>
        private SLabel createDateNumberTextLabel;
        private SLabel createDateNumberLabel;
        private SLabel createDateTextLabel;
        private SLabel createDateLabel;
        private SLabel groupTextLabel;
        private SLabel groupLabel;
        private SLabel indexTextLabel;
        private SLabel indexLabel;
        private SLabel starTextLabel;
        private SLabel starLabel;
        private STextBox createDateTextBox;
        /// <summary>
        /// Internal rather than private, so other code in the assembly can reach this box directly;
        /// its Leave event also backs CreateDateIndexEndEdit.
        /// </summary>
        internal STextBox createDateNumberTextBox;
        private SLabel nameCardIndexTextLabel;
        private SLabel nameCardIndexLabel;
        private STextBox nameCardIndexTextBox;
        private SLabel starIndexTextLabel;
        private SLabel starIndexLabel;
        private STextBox starIndexTextBox;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetailCoyoteTabContainer()
        {
            // Creates every control and wires its handlers; every other member dereferences these
            // fields, which stay null until this runs.
            this.InitializeComponent();
        }
        #endregion

        #region 表示制御

        /// <summary>
        /// デバイスに応じた表示切替
        /// </summary>
        /// <param name="deviceId"></param>
        public void UpdateControlVisible(DeviceIds deviceId)
        {
            // Coyote shows the star row at y=2 and the create-date row, and pushes the other rows
            // down 20 pixels each, giving rows at 2, 22, 42, 62, 82, 102 and 122. Other devices
            // drop both of those rows and pull the rest up by the same steps.
            if (deviceId == DeviceIds.Coyote)
            {
                this.starLabel.Visible = true;
                this.starTextLabel.Visible = true;
                this.createDateLabel.Visible = true;
                this.createDateTextLabel.Visible = true;
                // The text box is placed one pixel right of its value label on the same row, so
                // swapping the two in edit mode keeps the text in roughly the same spot.
                this.starIndexLabel.Location = new System.Drawing.Point(7, 22);
                this.starIndexTextLabel.Location = new System.Drawing.Point(93, 22);
                this.starIndexTextBox.Location = new System.Drawing.Point(94, 22);
                this.indexLabel.Location = new System.Drawing.Point(7, 42);
                this.indexTextLabel.Location = new System.Drawing.Point(93, 42);
                this.groupLabel.Location = new System.Drawing.Point(7, 62);
                this.groupTextLabel.Location = new System.Drawing.Point(93, 62);
                this.nameCardIndexLabel.Location = new System.Drawing.Point(7, 82);
                this.nameCardIndexTextLabel.Location = new System.Drawing.Point(93, 82);
                this.nameCardIndexTextBox.Location = new System.Drawing.Point(94, 82);
                this.createDateLabel.Location = new System.Drawing.Point(7, 102);
                this.createDateTextLabel.Location = new System.Drawing.Point(93, 102);
                this.createDateTextBox.Location = new System.Drawing.Point(94, 102);
                this.createDateNumberLabel.Location = new System.Drawing.Point(7, 122);
                this.createDateNumberTextLabel.Location = new System.Drawing.Point(93, 122);
                this.createDateNumberTextBox.Location = new System.Drawing.Point(94, 122);
                // Six rows ending with the create-date-number row at y=122 give a height of 143,
                // the same as the designer's initial size.
                this.Height = 143;
            }
            else
            {
                // With the star and create-date rows gone, the remaining four rows move up by 20
                // and the height drops by 40, from 143 to 103. For example, the create-date-number
                // row moves from 122 to 82.
                this.starLabel.Visible = false;
                this.starTextLabel.Visible = false;
                this.createDateLabel.Visible = false;
                this.createDateTextLabel.Visible = false;
                // The create-date text box is hidden as well, so a box left open in edit mode does
                // not stay visible after its row disappears.
                this.createDateTextBox.Visible = false;
                this.starIndexLabel.Location = new System.Drawing.Point(7, 2);
                this.starIndexTextLabel.Location = new System.Drawing.Point(93, 2);
                this.starIndexTextBox.Location = new System.Drawing.Point(94, 2);
                this.indexLabel.Location = new System.Drawing.Point(7, 22);
                this.indexTextLabel.Location = new System.Drawing.Point(93, 22);
                this.groupLabel.Location = new System.Drawing.Point(7, 42);
                this.groupTextLabel.Location = new System.Drawing.Point(93, 42);
                this.nameCardIndexLabel.Location = new System.Drawing.Point(7, 62);
                this.nameCardIndexTextLabel.Location = new System.Drawing.Point(93, 62);
                this.nameCardIndexTextBox.Location = new System.Drawing.Point(94, 62);
                this.createDateNumberLabel.Location = new System.Drawing.Point(7, 82);
                this.createDateNumberTextLabel.Location = new System.Drawing.Point(93, 82);
                this.createDateNumberTextBox.Location = new System.Drawing.Point(94, 82);
                this.Height = 103;
            }
        }
        #endregion

        #region Event handler

        /// <summary>
        /// 星検索入力モードイベント
        /// </summary>
        public event EventHandler StarBeginEdit;

        /// <summary>
        /// 星番号編集終了カスタムイベント
        /// </summary>
        public event EventHandler StarIndexEndEdit
        {
            // The handler goes straight onto the text box's Leave event, so subscribers receive
            // the text box as sender. Handlers added after construction run after TextBox_Leave,
            // which has already put the field back into display mode.
            add
            {
                this.starIndexTextBox.Leave += value;
            }
            remove
            {
                this.starIndexTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// 名刺番号編集終了カスタムイベント
        /// </summary>
        public event EventHandler NameCardIndexEndEdit
        {
            // Forwards to the name-card index box's Leave in the same way as StarIndexEndEdit.
            add
            {
                this.nameCardIndexTextBox.Leave += value;
            }
            remove
            {
                this.nameCardIndexTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// 登録日編集終了イベント
        /// </summary>
        public event EventHandler CreateDateEndEdit
        {
            // Forwards to the create-date box's Leave; the text it holds is the formatted string
            // that the CreateDateText setter produced, plus any user edits.
            add
            {
                this.createDateTextBox.Leave += value;
            }
            remove
            {
                this.createDateTextBox.Leave -= value;
            }
        }

        /// <summary>
        /// 登録日番号編集終了イベント
        /// </summary>
        public event EventHandler CreateDateIndexEndEdit
        {
            // Forwards to the create-date-number box's Leave.
            add
            {
                this.createDateNumberTextBox.Leave += value;
            }
            remove
            {
                this.createDateNumberTextBox.Leave -= value;
            }
        }
        #endregion

        #region 色制御

        /// <summary>
        /// 文字色の初期化
        /// </summary>
        public void ChangeColorInitialize()
        {
            // 星色
            this.ChangeColorStarTextLabel(false);

            // 番号色
            this.ChangeColorIndexTextLabel(false);

            // グループ色
            this.ChangeColorGroupTextLabel(false);

            // 登録日色
            this.ChangeColorCreateDateTextLabel(false);

            // 登録日番号色
            this.ChangeColorCreateNumberTextLabel(false);
        }

        /// <summary>
        /// ハイライト有無確認
        /// </summary>
        public Boolean IsKeywordHit
        {
            // A highlight is detected by a non-transparent background, which only the ChangeColor
            // methods with true produce. The star-index and name-card-index labels have no colour
            // method and are not checked.
            get {
                // Returns true as soon as any one of the five highlightable value labels has a
                // background other than Transparent.
                if (this.starTextLabel.BackColor != System.Drawing.Color.Transparent
                    || this.indexTextLabel.BackColor != System.Drawing.Color.Transparent
                    || this.groupTextLabel.BackColor != System.Drawing.Color.Transparent
                    || this.createDateTextLabel.BackColor != System.Drawing.Color.Transparent
                    || this.createDateNumberTextLabel.BackColor != System.Drawing.Color.Transparent) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 色変更（★）
        /// </summary>
        /// <param name="isChange"></param>
        public void ChangeColorStarTextLabel(bool isChange)
        {
            // True applies the highlight: a dark grey background of (32,32,32) with amber text of
            // (255,176,0). False restores Transparent and (40,40,40), the designer's defaults,
            // which IsKeywordHit treats as not highlighted.
            if (isChange)
            {
                this.starTextLabel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
                this.starTextLabel.ForeColor = System.Drawing.Color.FromArgb(255, 176, 0);
            }
            else
            {
                this.starTextLabel.BackColor = System.Drawing.Color.Transparent;
                this.starTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            }
        }

        /// <summary>
        /// 色変更（番号）
        /// </summary>
        /// <param name="isChange"></param>
        public void ChangeColorIndexTextLabel(bool isChange)
        {
            // Same highlight and reset colours as the star label, applied to the index value
            // label.
            if (isChange)
            {
                this.indexTextLabel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
                this.indexTextLabel.ForeColor = System.Drawing.Color.FromArgb(255, 176, 0);
            }
            else
            {
                this.indexTextLabel.BackColor = System.Drawing.Color.Transparent;
                this.indexTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            }
        }

        /// <summary>
        /// 色変更（グループ）
        /// </summary>
        /// <param name="isChange"></param>
        public void ChangeColorGroupTextLabel(bool isChange)
        {
            // Same highlight and reset colours, applied to the group value label.
            if (isChange)
            {
                this.groupTextLabel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
                this.groupTextLabel.ForeColor = System.Drawing.Color.FromArgb(255, 176, 0);
            }
            else
            {
                this.groupTextLabel.BackColor = System.Drawing.Color.Transparent;
                this.groupTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            }
        }

        /// <summary>
        /// 色変更（登録日）
        /// </summary>
        /// <param name="isChange"></param>
        public void ChangeColorCreateDateTextLabel(bool isChange)
        {
            // Same highlight and reset colours, applied to the create-date value label, which
            // shows the formatted date.
            if (isChange)
            {
                this.createDateTextLabel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
                this.createDateTextLabel.ForeColor = System.Drawing.Color.FromArgb(255, 176, 0);
            }
            else
            {
                this.createDateTextLabel.BackColor = System.Drawing.Color.Transparent;
                this.createDateTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            }
        }

        /// <summary>
        /// 色変更（登録日登録番号）
        /// </summary>
        /// <param name="isChange"></param>
        public void ChangeColorCreateNumberTextLabel(bool isChange)
        {
            // Same highlight and reset colours, applied to the create-date-number value label.
            if (isChange)
            {
                this.createDateNumberTextLabel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
                this.createDateNumberTextLabel.ForeColor = System.Drawing.Color.FromArgb(255, 176, 0);
            }
            else
            {
                this.createDateNumberTextLabel.BackColor = System.Drawing.Color.Transparent;
                this.createDateNumberTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            }
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティ：表示文言（★）
        /// </summary>
        public String StarText
        {
            // The star is shown as an image rather than text. The setter clears the label text, so
            // reading this property back returns the label's Text, which this setter leaves empty.
            get { return this.starTextLabel.Text; }
            set {
                this.starTextLabel.Text = "";
                // Only the exact string "★" selects the filled star icon; any other value,
                // including "" or null, shows the off icon.
                if (value == "★") {
                    this.starTextLabel.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_star16;
                } else {
                    this.starTextLabel.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_star16_off;
                }
            }
        }

        /// <summary>
        /// プロパティ：表示文言（星番号）
        /// </summary>
        public String CoyoteStarIndexText
        {
            get { return this.starIndexTextBox.Text; }
            set
            {
                // TryParse fails on null, empty, non-numeric or out-of-range input such as
                // "3000000000". All of these, plus "0" and negative numbers, fall to the else
                // branch.
                Int32 result;
                // For example, "3" is kept and marks the label's Tag with "1", while "0" or "abc"
                // empties the box and clears the Tag. Setting the box's Text raises TextChanged,
                // which copies the result into starIndexTextLabel.
                if (Int32.TryParse(value, out result) && result > 0)
                {
                    this.starIndexTextBox.Text = value;
                    this.starIndexTextLabel.Tag = "1";
                }
                else
                {
                    this.starIndexTextBox.Text = "";
                    this.starIndexTextLabel.Tag = null;
                }
            }
        }

        /// <summary>
        /// プロパティ：表示文言（番号）
        /// </summary>
        public String CoyoteIndexText
        {
            // The index has no text box, so the value goes straight to the display label and
            // cannot be edited in place.
            get { return this.indexTextLabel.Text; }
            set { this.indexTextLabel.Text = value; }
        }

        /// <summary>
        /// プロパティ：表示文言（グループ）
        /// </summary>
        public String CoyoteGroupText
        {
            // Like the index, the group value is label-only; double-clicking it matches no branch
            // in BeginEditMode.
            get { return this.groupTextLabel.Text; }
            set { this.groupTextLabel.Text = value; }
        }

        /// <summary>
        /// プロパティ：表示文言（名刺番号）
        /// </summary>
        public String CoyoteNameCardIndexText
        {
            // Unlike the star index, the value is stored unchecked. Setting Text raises
            // TextChanged, which mirrors it into nameCardIndexTextLabel.
            get { return this.nameCardIndexTextBox.Text; }
            set { this.nameCardIndexTextBox.Text = value; }
        }

        /// <summary>
        /// プロパティ：表示文言（登録日）
        /// </summary>
        public String CreateDateText
        {
            get { return this.createDateTextBox.Text; }
            set
            {
                // Passes the incoming value and the pattern yyyy年MM月dd日 to DateUtil.ChangeFormat
                // and stores whatever it returns.
                String bufVal = DateUtil.ChangeFormat(value, "yyyy年MM月dd日");
                // Writing to the box, not the label, lets TextBox_TextChanged copy the formatted
                // text into createDateTextLabel.
                this.createDateTextBox.Text = bufVal;
            }
        }

        /// <summary>
        /// プロパティ：表示文言（登録日番号）
        /// </summary>
        public String CreateDateNumberText
        {
            // Stored unchecked; the label is updated through TextChanged as with the other text
            // boxes.
            get { return this.createDateNumberTextBox.Text; }
            set { this.createDateNumberTextBox.Text = value; }
        }
        #endregion

        #region テキスト初期化

        /// <summary>
        /// テキスト初期化
        /// </summary>
        public void TextInitialize()
        {
            // Goes through the property setters rather than the controls. As a result, the star
            // shows its off icon, the star-index Tag is cleared and "" passes through
            // DateUtil.ChangeFormat. Highlight colours are left alone; ChangeColorInitialize
            // resets those.
            this.StarText = "";
            this.CoyoteStarIndexText = "";
            this.CoyoteIndexText = "";
            this.CoyoteGroupText = "";
            this.CoyoteNameCardIndexText = "";
            this.CreateDateText = "";
            this.CreateDateNumberText = "";
        }
        #endregion

        #region テキストボックスイベント

        /// <summary>
        /// TextChanged
        /// </summary>
        /// <param name="sender"></param>
        private void TextBox_TextChanged(Object sender, EventArgs e)
        {
            // The handler is attached only to STextBox instances in InitializeComponent; any other
            // sender returns without doing anything.
            if (sender is STextBox)
            {
            }
            else
            {
                return;
            }

            // Matches the sender by reference to its box and copies the text into the paired value
            // label. This keeps the label current while editing and after programmatic sets.
            if (sender == this.createDateTextBox)
            {
                this.createDateTextLabel.Text = this.createDateTextBox.Text;
            }
            else if (sender == this.createDateNumberTextBox)
            {
                this.createDateNumberTextLabel.Text = this.createDateNumberTextBox.Text;
            }
            else if (sender == this.starIndexTextBox)
            {
                this.starIndexTextLabel.Text = this.starIndexTextBox.Text;
            }
            else if (sender == this.nameCardIndexTextBox)
            {
                this.nameCardIndexTextLabel.Text = this.nameCardIndexTextBox.Text;
            }
        }

        /// <summary>
        /// TextBox：Leave
        /// </summary>
        /// <param name="sender"></param>
        private void TextBox_Leave(Object sender, EventArgs e)
        {
            // Leaving a box ends its edit mode, hiding the box and showing the value label again.
            this.EndEditMode(sender);
        }
        #endregion

        #region テキストラベルイベント

        /// <summary>
        /// TextLabel:DoubleClick
        /// </summary>
        /// <param name="sender"></param>
        private void TextLabel_DoubleClick(Object sender, EventArgs e)
        {
            // Calls the base class's BeginEdit; the double-clicked label is not passed along from
            // here.
            this.BeginEdit();
        }
        #endregion

        #region 編集モード

        /// <summary>
        /// 編集終了
        /// </summary>
        /// <param name="sender"></param>
        protected override void EndEditMode(Object sender)
        {
            // Ignores senders that are not STextBox, then picks the edit-mode method whose box is
            // the sender by reference. A box not listed here matches no branch.
            if (sender is STextBox)
            {
            }
            else
            {
                return;
            }

            // Passing false hides the box, shows its label again and moves focus to the label.
            if (sender == this.createDateTextBox)
            {
                this.EditModeCreateDate(false);
            }
            else if (sender == this.createDateNumberTextBox)
            {
                this.EditModeCreateDateNumber(false);
            }
            else if (sender == this.starIndexTextBox)
            {
                this.EditModeStarIndex(false);
            }
            else if (sender == this.nameCardIndexTextBox)
            {
                this.EditModeNameCardIndex(false);
            }
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="sender"></param>
        protected override void BeginEditMode(Object sender)
        {
            // Only SLabel senders can start editing.
            if (sender is SLabel)
            {
            }
            else
            {
                return;
            }

            // コントロールの名前を取得
            String name = ((SLabel)sender).Name;
            // The star and create-date labels are matched by Name, while the other three are
            // matched by reference. The index and group labels match no branch, so double-clicking
            // them starts no edit here.
            if (name == this.starTextLabel.Name)
            {
                // The star has no text box; the null check skips raising the event when nobody has
                // subscribed.
                if (this.StarBeginEdit != null)
                {
                    // The sender passed on is starLabel, the caption label, not the double-clicked
                    // starTextLabel.
                    this.StarBeginEdit(this.starLabel, new EventArgs());
                }
            }
            else if (name == this.createDateTextLabel.Name)
            {
                // Opens the create-date box for editing.
                this.EditModeCreateDate(true);
            }
            else if (sender == this.createDateNumberTextLabel)
            {
                // Opens the create-date-number box for editing.
                this.EditModeCreateDateNumber(true);
            }
            else if (sender == this.starIndexTextLabel)
            {
                // Opens the star-index box for editing.
                this.EditModeStarIndex(true);
            }
            else if (sender == this.nameCardIndexTextLabel)
            {
                // Opens the name-card-index box for editing.
                this.EditModeNameCardIndex(true);
            }
        }

        /// <summary>
        /// 編集モード制御
        /// </summary>
        /// <param name="editMode"></param>
        private void EditModeCreateDate(Boolean editMode)
        {
            // 編集モード
            this.createDateTextBox.Visible = editMode;

            // 表示モード
            this.createDateTextLabel.Visible = !editMode;

            // 編集モードのとき
            if (editMode)
            {
                // The box is made visible before it is focused, and SelectAll means typing
                // replaces the current text rather than appending to it.
                this.createDateTextBox.Focus();
                this.createDateTextBox.Focus();
                this.createDateTextBox.SelectAll();
            }
            else
            {
                // After the box is hidden, focus is requested on the value label that is shown
                // again.
                this.createDateTextLabel.Focus();
            }
        }

        /// <summary>
        /// 編集モード制御
        /// </summary>
        /// <param name="editMode"></param>
        private void EditModeCreateDateNumber(Boolean editMode)
        {
            // 編集モード
            this.createDateNumberTextBox.Visible = editMode;

            // 表示モード
            this.createDateNumberTextLabel.Visible = !editMode;

            // 編集モードのとき
            if (editMode)
            {
                // Focuses and selects the create-date-number box the same way as the create-date
                // box.
                this.createDateNumberTextBox.Focus();
                this.createDateNumberTextBox.Focus();
                this.createDateNumberTextBox.SelectAll();
            }
            else
            {
                // Requests focus on the create-date-number label once the box is hidden.
                this.createDateNumberTextLabel.Focus();
            }
        }

        /// <summary>
        /// 編集モード制御
        /// </summary>
        /// <param name="editMode"></param>
        private void EditModeStarIndex(Boolean editMode)
        {
            // 編集モード
            this.starIndexTextBox.Visible = editMode;

            // 表示モード
            this.starIndexTextLabel.Visible = !editMode;

            // 編集モードのとき
            if (editMode)
            {
                // Focuses and selects the star-index box. Its contents come from the
                // CoyoteStarIndexText setter, so they are either empty or a positive integer.
                this.starIndexTextBox.Focus();
                this.starIndexTextBox.Focus();
                this.starIndexTextBox.SelectAll();
            }
            else
            {
                // Requests focus on the star-index label once the box is hidden.
                this.starIndexTextLabel.Focus();
            }
        }

        /// <summary>
        /// 編集モード制御
        /// </summary>
        /// <param name="editMode"></param>
        private void EditModeNameCardIndex(Boolean editMode)
        {
            // 編集モード
            this.nameCardIndexTextBox.Visible = editMode;

            // 表示モード
            this.nameCardIndexTextLabel.Visible = !editMode;

            // 編集モードのとき
            if (editMode)
            {
                // Focuses and selects the name-card-index box.
                this.nameCardIndexTextBox.Focus();
                this.nameCardIndexTextBox.Focus();
                this.nameCardIndexTextBox.SelectAll();
            }
            else
            {
                // Requests focus on the name-card-index label once the box is hidden.
                this.nameCardIndexTextLabel.Focus();
            }
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// 使用された全てのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true and the container
            // exists. The base Dispose runs in either case so the child controls are also
            // released.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.createDateNumberTextLabel = new SLabel();
            this.createDateNumberLabel = new SLabel();
            this.createDateTextLabel = new SLabel();
            this.createDateTextBox = new STextBox();
            this.createDateLabel = new SLabel();
            this.groupTextLabel = new SLabel();
            this.groupLabel = new SLabel();
            this.indexTextLabel = new SLabel();
            this.indexLabel = new SLabel();
            this.starTextLabel = new SLabel();
            this.starLabel = new SLabel();
            this.createDateNumberTextBox = new STextBox();
            this.nameCardIndexTextLabel = new SLabel();
            this.nameCardIndexLabel = new SLabel();
            this.nameCardIndexTextBox = new STextBox();
            this.starIndexTextLabel = new SLabel();
            this.starIndexLabel = new SLabel();
            this.starIndexTextBox = new STextBox();
            this.SuspendLayout();
            // 
            // createDateNumberTextLabel
            // 
            this.createDateNumberTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.createDateNumberTextLabel.AutoEllipsis = true;
            this.createDateNumberTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.createDateNumberTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.createDateNumberTextLabel.Location = new System.Drawing.Point(93, 122);
            this.createDateNumberTextLabel.Name = "createDateNumberTextLabel";
            this.createDateNumberTextLabel.Size = new System.Drawing.Size(176, 19);
            this.createDateNumberTextLabel.TabIndex = 33;
            this.createDateNumberTextLabel.Tag = "1";
            this.createDateNumberTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // createDateNumberLabel
            // 
            this.createDateNumberLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.createDateNumberLabel.Location = new System.Drawing.Point(7, 122);
            this.createDateNumberLabel.Name = "createDateNumberLabel";
            this.createDateNumberLabel.Size = new System.Drawing.Size(80, 18);
            this.createDateNumberLabel.TabIndex = 32;
            this.createDateNumberLabel.Text = "登録日番号";
            // 
            // createDateTextLabel
            // 
            this.createDateTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.createDateTextLabel.AutoEllipsis = true;
            this.createDateTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.createDateTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.createDateTextLabel.Location = new System.Drawing.Point(93, 102);
            this.createDateTextLabel.Name = "createDateTextLabel";
            this.createDateTextLabel.Size = new System.Drawing.Size(176, 19);
            this.createDateTextLabel.TabIndex = 31;
            this.createDateTextLabel.Tag = "1";
            this.createDateTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // createDateTextBox
            // 
            this.createDateTextBox.AcceptKeys = AcceptKeys.All;
            this.createDateTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.createDateTextBox.BackColor = System.Drawing.Color.White;
            this.createDateTextBox.BorderStyle = BorderStyle.None;
            this.createDateTextBox.Location = new System.Drawing.Point(94, 102);
            this.createDateTextBox.MaxLength = 97;
            this.createDateTextBox.Name = "createDateTextBox";
            this.createDateTextBox.ShiftJisMaxLength = 48;
            this.createDateTextBox.Size = new System.Drawing.Size(175, 18);
            this.createDateTextBox.TabIndex = 40;
            this.createDateTextBox.TabStop = false;
            this.createDateTextBox.Visible = false;
            this.createDateTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.createDateTextBox.Leave += new EventHandler(this.TextBox_Leave);
            // 
            // createDateLabel
            // 
            this.createDateLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.createDateLabel.Location = new System.Drawing.Point(7, 102);
            this.createDateLabel.Name = "createDateLabel";
            this.createDateLabel.Size = new System.Drawing.Size(80, 18);
            this.createDateLabel.TabIndex = 30;
            this.createDateLabel.Text = "登録日";
            // 
            // groupTextLabel
            // 
            this.groupTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.groupTextLabel.AutoEllipsis = true;
            this.groupTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.groupTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.groupTextLabel.Location = new System.Drawing.Point(93, 62);
            this.groupTextLabel.Name = "groupTextLabel";
            this.groupTextLabel.Size = new System.Drawing.Size(176, 19);
            this.groupTextLabel.TabIndex = 29;
            this.groupTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // groupLabel
            // 
            this.groupLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.groupLabel.Location = new System.Drawing.Point(7, 62);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(80, 18);
            this.groupLabel.TabIndex = 28;
            this.groupLabel.Text = "グループ";
            // 
            // indexTextLabel
            // 
            this.indexTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.indexTextLabel.AutoEllipsis = true;
            this.indexTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.indexTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.indexTextLabel.Location = new System.Drawing.Point(93, 42);
            this.indexTextLabel.Name = "indexTextLabel";
            this.indexTextLabel.Size = new System.Drawing.Size(176, 19);
            this.indexTextLabel.TabIndex = 27;
            this.indexTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // indexLabel
            // 
            this.indexLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.indexLabel.Location = new System.Drawing.Point(7, 42);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Size = new System.Drawing.Size(80, 18);
            this.indexLabel.TabIndex = 26;
            this.indexLabel.Text = "インデックス";
            // 
            // starTextLabel
            // 
            this.starTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.starTextLabel.AutoEllipsis = true;
            this.starTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.starTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.starTextLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.starTextLabel.Location = new System.Drawing.Point(93, 2);
            this.starTextLabel.Name = "starTextLabel";
            this.starTextLabel.Size = new System.Drawing.Size(176, 19);
            this.starTextLabel.TabIndex = 2;
            this.starTextLabel.Tag = "1";
            this.starTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // starLabel
            // 
            this.starLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.starLabel.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_star16;
            this.starLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.starLabel.Location = new System.Drawing.Point(7, 2);
            this.starLabel.Name = "starLabel";
            this.starLabel.Size = new System.Drawing.Size(80, 18);
            this.starLabel.TabIndex = 1;
            // 
            // createDateNumberTextBox
            // 
            this.createDateNumberTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.createDateNumberTextBox.BackColor = System.Drawing.Color.White;
            this.createDateNumberTextBox.BorderStyle = BorderStyle.None;
            this.createDateNumberTextBox.Location = new System.Drawing.Point(94, 122);
            this.createDateNumberTextBox.MaxLength = 11;
            this.createDateNumberTextBox.Name = "createDateNumberTextBox";
            this.createDateNumberTextBox.ShiftJisMaxLength = 5;
            this.createDateNumberTextBox.Size = new System.Drawing.Size(175, 18);
            this.createDateNumberTextBox.TabIndex = 41;
            this.createDateNumberTextBox.TabStop = false;
            this.createDateNumberTextBox.Tag = "3";
            this.createDateNumberTextBox.Visible = false;
            this.createDateNumberTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.createDateNumberTextBox.Leave += new EventHandler(this.TextBox_Leave);
            // 
            // nameCardIndexTextLabel
            // 
            this.nameCardIndexTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.nameCardIndexTextLabel.AutoEllipsis = true;
            this.nameCardIndexTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameCardIndexTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.nameCardIndexTextLabel.Location = new System.Drawing.Point(93, 82);
            this.nameCardIndexTextLabel.Name = "nameCardIndexTextLabel";
            this.nameCardIndexTextLabel.Size = new System.Drawing.Size(176, 19);
            this.nameCardIndexTextLabel.TabIndex = 43;
            this.nameCardIndexTextLabel.Tag = "1";
            this.nameCardIndexTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // nameCardIndexLabel
            // 
            this.nameCardIndexLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.nameCardIndexLabel.Location = new System.Drawing.Point(7, 82);
            this.nameCardIndexLabel.Name = "nameCardIndexLabel";
            this.nameCardIndexLabel.Size = new System.Drawing.Size(80, 18);
            this.nameCardIndexLabel.TabIndex = 42;
            this.nameCardIndexLabel.Text = "グループ番号";
            // 
            // nameCardIndexTextBox
            // 
            this.nameCardIndexTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.nameCardIndexTextBox.BackColor = System.Drawing.Color.White;
            this.nameCardIndexTextBox.BorderStyle = BorderStyle.None;
            this.nameCardIndexTextBox.Location = new System.Drawing.Point(94, 82);
            this.nameCardIndexTextBox.MaxLength = 11;
            this.nameCardIndexTextBox.Name = "nameCardIndexTextBox";
            this.nameCardIndexTextBox.ShiftJisMaxLength = 5;
            this.nameCardIndexTextBox.Size = new System.Drawing.Size(175, 18);
            this.nameCardIndexTextBox.TabIndex = 44;
            this.nameCardIndexTextBox.TabStop = false;
            this.nameCardIndexTextBox.Tag = "1";
            this.nameCardIndexTextBox.Visible = false;
            this.nameCardIndexTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.nameCardIndexTextBox.Leave += new EventHandler(this.TextBox_Leave);
            // 
            // starIndexTextLabel
            // 
            this.starIndexTextLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.starIndexTextLabel.AutoEllipsis = true;
            this.starIndexTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.starIndexTextLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.starIndexTextLabel.Location = new System.Drawing.Point(93, 24);
            this.starIndexTextLabel.Name = "starIndexTextLabel";
            this.starIndexTextLabel.Size = new System.Drawing.Size(176, 19);
            this.starIndexTextLabel.TabIndex = 4;
            this.starIndexTextLabel.Tag = "1";
            this.starIndexTextLabel.DoubleClick += new EventHandler(this.TextLabel_DoubleClick);
            // 
            // starIndexLabel
            // 
            this.starIndexLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.starIndexLabel.Location = new System.Drawing.Point(7, 24);
            this.starIndexLabel.Name = "starIndexLabel";
            this.starIndexLabel.Size = new System.Drawing.Size(80, 18);
            this.starIndexLabel.TabIndex = 3;
            this.starIndexLabel.Text = "お気に入り順";
            // 
            // starIndexTextBox
            // 
            this.starIndexTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.starIndexTextBox.BackColor = System.Drawing.Color.White;
            this.starIndexTextBox.BorderStyle = BorderStyle.None;
            this.starIndexTextBox.Location = new System.Drawing.Point(94, 24);
            this.starIndexTextBox.MaxLength = 11;
            this.starIndexTextBox.Name = "starIndexTextBox";
            this.starIndexTextBox.ShiftJisMaxLength = 5;
            this.starIndexTextBox.Size = new System.Drawing.Size(175, 18);
            this.starIndexTextBox.TabIndex = 5;
            this.starIndexTextBox.TabStop = false;
            this.starIndexTextBox.Tag = "2";
            this.starIndexTextBox.Visible = false;
            this.starIndexTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.starIndexTextBox.Leave += new EventHandler(this.TextBox_Leave);
            // 
            // DetailCoyoteTabContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.starIndexTextLabel);
            this.Controls.Add(this.starIndexLabel);
            this.Controls.Add(this.starIndexTextBox);
            this.Controls.Add(this.nameCardIndexTextLabel);
            this.Controls.Add(this.nameCardIndexLabel);
            this.Controls.Add(this.nameCardIndexTextBox);
            this.Controls.Add(this.createDateNumberTextLabel);
            this.Controls.Add(this.createDateNumberLabel);
            this.Controls.Add(this.createDateTextLabel);
            this.Controls.Add(this.createDateTextBox);
            this.Controls.Add(this.createDateLabel);
            this.Controls.Add(this.groupTextLabel);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.indexTextLabel);
            this.Controls.Add(this.indexLabel);
            this.Controls.Add(this.starTextLabel);
            this.Controls.Add(this.starLabel);
            this.Controls.Add(this.createDateNumberTextBox);
            this.Name = "DetailCoyoteTabContainer";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new System.Drawing.Size(277, 143);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
