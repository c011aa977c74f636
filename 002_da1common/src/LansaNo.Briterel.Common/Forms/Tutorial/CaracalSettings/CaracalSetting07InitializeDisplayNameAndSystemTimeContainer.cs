/*
 * A wizard page for one device that loads the device's display name and clock, lets the user edit
 * both, and writes them back when Next is pressed. On load, the name comes from the device record
 * in SystemDatabaseModel for SerialNumber, and the time comes from CaracalDeviceController. The
 * six date/time text boxes are the only store of the edited time. The timer advances them once per
 * second, the Leave handlers clamp each field to its range, and InputDateTime parses them back
 * into a DateTime for NextEnabled and OnNext. OnNext writes to the DeviceData supplied by the base
 * class, setting the time first and then the name.
 */
namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings {
    using System;
    using System.Windows.Forms;
    using LansaNo.Briterel.Common.Forms.Common;
    using LansaNo.Briterel.Common.Util;
    using LansaNo.Briterel.Common.Model;
    using LansaNo.Briterel.Common.Entity.Briterel;
    using LansaNo.Briterel.Common.Entity.Caracal;
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Constants.Caracal;
    using LansaNo.Briterel.Common.Controller;
    using LansaNo.Briterel.Common.Windows.Forms;

    public class CaracalSetting07InitializeDisplayNameAndSystemTimeContainer : BaseTutorialContainer {
        /// <summary>
        /// Owns the timer, so Dispose releases it along with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label messageLabel;
        private STextBox deviceNameTextBox;
        private Label deviceNameLabel;
        private Label systemTimeLabel;
        private STextBox yearTextBox;
        private Label yearLabel;
        private STextBox monthTextBox;
        private Label monthLabel;
        private Label dayLabel;
        private STextBox dayTextBox;
        private Label timeSeparatorLabel1;
        private STextBox hourTextBox;
        private Label timeSeparatorLabel2;
        private STextBox minuteTextBox;
        private STextBox secondTextBox;
        private SButton getDateTimeButton;
        /// <summary>
        /// Ticks every 1000 ms and advances the displayed clock by the same interval, so the fields
        /// track the device time while the page is open.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        public CaracalSetting07InitializeDisplayNameAndSystemTimeContainer() {
            InitializeComponent();
            // Must run after InitializeComponent, which sets MaxLength to 131071; this line
            // overrides that and limits the display name to 16 characters.
            this.deviceNameTextBox.MaxLength = 16;
        }

        /// <summary>
        /// The wizard moves between steps by enum arithmetic on this value: OnNext returns it plus
        /// one and OnPrev minus one.
        /// </summary>
        public override TutorialStep TutorialStep {
            get {
                return TutorialStep.CaracalSettingInitializeDisplayNameAndSystemTime;
            }
        }

        public override string Title {
            get {
                return "表示名と本体時刻の設定";
            }
        }

        public override string NextCaption {
            get {
                return "決定";
            }
        }

        public override string PrevCaption {
            get {
                return "戻る";
            }
        }

        public override string AlternateCaption {
            get {
                return "";
            }
        }

        /// <summary>
        /// Next is allowed only when the name is non-empty and the parsed time lies within the
        /// device's MinSystemTime..MaxSystemTime range. Unparsable or impossible fields make
        /// InputDateTime return DateTime.MinValue, which goes through the same range check.
        /// </summary>
        public override bool NextEnabled {
            get {
                string deviceName = this.deviceNameTextBox.Text;
                if (string.IsNullOrEmpty(deviceName)) {
                    return false;
                }

                DateTime inputDateTime = this.InputDateTime;
                if (inputDateTime < CaracalIFConstants.MinSystemTime || inputDateTime > CaracalIFConstants.MaxSystemTime) {
                    return false;
                }

                return true;
            }
        }

        public override bool PrevEnabled {
            get {
                return true;
            }
        }

        /// <summary>
        /// Together with the empty AlternateCaption, the third wizard button stays unlabeled and
        /// disabled; OnAlternate only returns Unknown.
        /// </summary>
        public override bool AlternateEnabled {
            get {
                return false;
            }
        }

        /// <summary>
        /// Any failure returns TutorialStep.Unknown instead of moving on. Because the time is
        /// written first, a failed time write leaves the device name untouched.
        /// </summary>
        public override TutorialStep OnNext() {
            DeviceManagementData data = this.DeviceData;
            if (data == null) {
                return TutorialStep.Unknown;
            }

            CaracalDeviceController controller = new CaracalDeviceController(this.FindForm());
            ProcessResult ret = controller.EditTimeSettings(data, this.InputDateTime);
            if (ret != ProcessResult.Success) {
                return TutorialStep.Unknown;
            }

            // The name is sent only when it differs from the stored DeviceName, so an unchanged
            // name costs no extra device call.
            string currentValue = data.DeviceName;
            string inputDeviceName = this.deviceNameTextBox.Text;
            if (currentValue != inputDeviceName) {
                ret = controller.EditDeviceName(data, inputDeviceName);
                if (ret != ProcessResult.Success) {
                    return TutorialStep.Unknown;
                }
            }

            return this.TutorialStep + 1;
        }

        public override TutorialStep OnPrev() {
            return this.TutorialStep - 1;
        }

        public override TutorialStep OnAlternate() {
            return TutorialStep.Unknown;
        }

        /// <summary>
        /// Date parts are written without padding and time parts as two digits; for example,
        /// 2024-03-05 09:07:04 becomes "2024", "3", "5", "09", "07", "04".
        /// </summary>
        private void SetSystemDateTime(DateTime now) {
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;

            this.yearTextBox.Text = year.ToString();
            this.monthTextBox.Text = month.ToString();
            this.dayTextBox.Text = day.ToString();
            this.hourTextBox.Text = string.Format("{0:D2}", hour);
            this.minuteTextBox.Text = string.Format("{0:D2}", minute);
            this.secondTextBox.Text = string.Format("{0:D2}", second);
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so every TryParse runs; each out variable is then
        /// assigned even after an earlier field fails.
        /// </summary>
        public DateTime InputDateTime {
            get {
                int year, month, day, hour, minute, second;
                bool ret = true;
                ret &= int.TryParse(this.yearTextBox.Text, out year);
                ret &= int.TryParse(this.monthTextBox.Text, out month);
                ret &= int.TryParse(this.dayTextBox.Text, out day);
                ret &= int.TryParse(this.hourTextBox.Text, out hour);
                ret &= int.TryParse(this.minuteTextBox.Text, out minute);
                ret &= int.TryParse(this.secondTextBox.Text, out second);
                if (!ret) {
                    return DateTime.MinValue;
                }

                // Fields that parse but form no real date, such as month 2 with day 30, make the
                // constructor throw; that is logged and mapped to DateTime.MinValue.
                try {
                    return new DateTime(year, month, day, hour, minute, second);
                } catch (Exception exception) {
                    Logger.Error("例外発生", exception);
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Raises the state change on every edit, because NextEnabled depends on the name being
        /// non-empty.
        /// </summary>
        private void deviceNameTextBox_TextChanged(object sender, EventArgs e) {
            try {
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Reads the device record by SerialNumber and shows its name before contacting the device.
        /// </summary>
        void CaracalSettingInitializeDisplayNameAndSystemTimeContainer_Load(object sender, EventArgs e) {
            try {
                SystemDatabaseModel oSystemDB = SystemDatabaseModel.Instance;
                DeviceManagementData data = new DeviceManagementData();
                data = oSystemDB.GetDeviceManagement(this.SerialNumber);
                this.deviceNameTextBox.Text = data.DeviceName;

                CaracalDeviceController controller = new CaracalDeviceController(this.FindForm());
                DateTime now = controller.GetTimeSettings(data);
                // DateTime.MinValue is GetTimeSettings' failure value; the whole page is then
                // disabled and the time fields are left as they were.
                if (now == DateTime.MinValue) {
                    this.Enabled = false;
                    return;
                }

                this.SetSystemDateTime(now);
                this.timer.Enabled = true;
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Replaces the six fields with the PC's current local time, then re-raises the state
        /// change so Next is re-evaluated.
        /// </summary>
        private void getDateTimeButton_Click(object sender, EventArgs e) {
            try {
                this.SetSystemDateTime(DateTime.Now);
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Does nothing while any date/time box has focus, so the clock never overwrites what the
        /// user is typing.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            try {
                if (this.yearTextBox.Focused || this.monthTextBox.Focused || this.dayTextBox.Focused ||
                    this.hourTextBox.Focused || this.minuteTextBox.Focused || this.secondTextBox.Focused) {
                    return;
                }

                // int.Parse throws on empty or non-numeric text. The catch only logs, without a
                // popup, so a failed tick leaves the fields unchanged and the next tick tries
                // again.
                int year = int.Parse(this.yearTextBox.Text);
                int month = int.Parse(this.monthTextBox.Text);
                int day = int.Parse(this.dayTextBox.Text);
                int hour = int.Parse(this.hourTextBox.Text);
                int minute = int.Parse(this.minuteTextBox.Text);
                int second = int.Parse(this.secondTextBox.Text);

                DateTime now = new DateTime(year, month, day, hour, minute, second);
                // Adding the interval rolls over across units; for example, 2024-12-31 23:59:59
                // plus 1000 ms gives 2025-01-01 00:00:00. The result is then capped at
                // MaxSystemTime, so the clock stops there.
                now = now.AddMilliseconds(this.timer.Interval);
                if (now > CaracalIFConstants.MaxSystemTime) {
                    now = CaracalIFConstants.MaxSystemTime;
                }

                this.yearTextBox.Text = now.Year.ToString();
                this.monthTextBox.Text = now.Month.ToString();
                this.dayTextBox.Text = now.Day.ToString();
                this.hourTextBox.Text = string.Format("{0:D2}", now.Hour);
                this.minuteTextBox.Text = string.Format("{0:D2}", now.Minute);
                this.secondTextBox.Text = string.Format("{0:D2}", now.Second);
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
            }
        }

        /// <summary>
        /// Clamps the year to the years of MinSystemTime and MaxSystemTime; unparsable text is
        /// replaced by the current year.
        /// </summary>
        private void yearTextBox_Leave(object sender, EventArgs e) {
            try {
                int year;
                if (int.TryParse(this.yearTextBox.Text, out year)) {
                    if (year < CaracalIFConstants.MinSystemTime.Year) {
                        year = CaracalIFConstants.MinSystemTime.Year;
                    } else if (year > CaracalIFConstants.MaxSystemTime.Year) {
                        year = CaracalIFConstants.MaxSystemTime.Year;
                    }
                } else {
                    year = DateTime.Now.Year;
                }
                this.yearTextBox.Text = year.ToString();
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Clamps the month to 1..12, or uses the current month if unparsable. It then re-runs the
        /// day check so the day fits the new month, e.g. day 31 with month 4 becomes 30. That day
        /// check also raises the state change.
        /// </summary>
        private void monthTextBox_Leave(object sender, EventArgs e) {
            try {
                int month;
                if (int.TryParse(this.monthTextBox.Text, out month)) {
                    if (month < 1) {
                        month = 1;
                    } else if (month > 12) {
                        month = 12;
                    }
                } else {
                    month = DateTime.Now.Month;
                }
                this.monthTextBox.Text = month.ToString();
                this.dayTextBox_Leave(this.dayTextBox, new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// If all three fields parse, the day is clamped to 1..DaysInMonth, e.g. 2024/2/31 becomes
        /// 29. If any field fails to parse, the current day is used. DaysInMonth throws for a month
        /// outside 1..12, which ends in the error popup.
        /// </summary>
        private void dayTextBox_Leave(object sender, EventArgs e) {
            try {
                int year, month, day;
                bool parseRet = true;
                parseRet &= int.TryParse(this.yearTextBox.Text, out year);
                parseRet &= int.TryParse(this.monthTextBox.Text, out month);
                parseRet &= int.TryParse(this.dayTextBox.Text, out day);
                if (parseRet) {
                    int daysInMonth = DateTime.DaysInMonth(year, month);
                    if (day < 1) {
                        day = 1;
                    } else if (day > daysInMonth) {
                        day = daysInMonth;
                    }
                } else {
                    day = DateTime.Now.Day;
                }
                this.dayTextBox.Text = day.ToString();
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Clamps the hour to 0..23, or uses the current hour if unparsable, and writes it back as
        /// two digits.
        /// </summary>
        private void hourTextBox_Leave(object sender, EventArgs e) {
            try {
                int hour;
                if (int.TryParse(this.hourTextBox.Text, out hour)) {
                    if (hour < 0) {
                        hour = 0;
                    } else if (hour > 23) {
                        hour = 23;
                    }
                } else {
                    hour = DateTime.Now.Hour;
                }
                this.hourTextBox.Text = hour.ToString("D2");
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Shared by the minute and second boxes; sender selects the box to fix. Both are clamped
        /// to 0..59.
        /// </summary>
        private void minuteAndSecondTextBox_Leave(object sender, EventArgs e) {
            try {
                TextBox textBox = sender as TextBox;

                int minuteOrSecond;
                if (int.TryParse(textBox.Text, out minuteOrSecond)) {
                    if (minuteOrSecond < 0) {
                        minuteOrSecond = 0;
                    } else if (minuteOrSecond > 59) {
                        minuteOrSecond = 59;
                    }
                } else {
                    // Reference comparison on the sender decides whether the fallback is the
                    // current minute or the current second.
                    if ((object)textBox == (object)this.minuteTextBox) {
                        minuteOrSecond = DateTime.Now.Minute;
                    } else {
                        minuteOrSecond = DateTime.Now.Second;
                    }
                }
                textBox.Text = minuteOrSecond.ToString("D2");
                this.OnStateChanged(new EventArgs());
            } catch (Exception exception) {
                Logger.Error("例外発生", exception);
                MessagePopup.ErrorRaiseException(this.FindForm(), exception);
            }
        }

        /// <summary>
        /// Disposing components also disposes the timer created with it, stopping further ticks.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out, sets the tab order from name to year, month, day,
        /// hour, minute, second and the button, and wires the event handlers. The timer is created
        /// enabled with a 1000 ms interval and registered in components.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.messageLabel = new Label();
            this.deviceNameTextBox = new STextBox();
            this.deviceNameLabel = new Label();
            this.systemTimeLabel = new Label();
            this.yearTextBox = new STextBox();
            this.yearLabel = new Label();
            this.monthTextBox = new STextBox();
            this.monthLabel = new Label();
            this.dayLabel = new Label();
            this.dayTextBox = new STextBox();
            this.timeSeparatorLabel1 = new Label();
            this.hourTextBox = new STextBox();
            this.timeSeparatorLabel2 = new Label();
            this.minuteTextBox = new STextBox();
            this.secondTextBox = new STextBox();
            this.getDateTimeButton = new SButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = DockStyle.Top;
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(176, 18);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "本体の初期設定を確認します。";
            // 
            // deviceNameTextBox
            // 
            this.deviceNameTextBox.AcceptKeys = AcceptKeys.FileName;
            this.deviceNameTextBox.Location = new System.Drawing.Point(133, 81);
            this.deviceNameTextBox.MaxLength = 131071;
            this.deviceNameTextBox.Name = "deviceNameTextBox";
            this.deviceNameTextBox.Size = new System.Drawing.Size(400, 25);
            this.deviceNameTextBox.TabIndex = 2;
            this.deviceNameTextBox.TextChanged += new EventHandler(this.deviceNameTextBox_TextChanged);
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.Location = new System.Drawing.Point(34, 84);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(84, 24);
            this.deviceNameLabel.TabIndex = 1;
            this.deviceNameLabel.Text = "表示名：";
            this.deviceNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // systemTimeLabel
            // 
            this.systemTimeLabel.Location = new System.Drawing.Point(34, 132);
            this.systemTimeLabel.Name = "systemTimeLabel";
            this.systemTimeLabel.Size = new System.Drawing.Size(84, 24);
            this.systemTimeLabel.TabIndex = 3;
            this.systemTimeLabel.Text = "本体時刻：";
            this.systemTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // yearTextBox
            // 
            this.yearTextBox.CharacterCasing = CharacterCasing.Upper;
            this.yearTextBox.Location = new System.Drawing.Point(133, 129);
            this.yearTextBox.MaxLength = 9;
            this.yearTextBox.Name = "yearTextBox";
            this.yearTextBox.ShiftJisMaxLength = 4;
            this.yearTextBox.Size = new System.Drawing.Size(60, 25);
            this.yearTextBox.TabIndex = 4;
            this.yearTextBox.TextAlign = HorizontalAlignment.Center;
            this.yearTextBox.Leave += new EventHandler(this.yearTextBox_Leave);
            // 
            // yearLabel
            // 
            this.yearLabel.AutoSize = true;
            this.yearLabel.Location = new System.Drawing.Point(196, 132);
            this.yearLabel.Margin = new Padding(0, 0, 3, 0);
            this.yearLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(20, 18);
            this.yearLabel.TabIndex = 5;
            this.yearLabel.Text = "年";
            // 
            // monthTextBox
            // 
            this.monthTextBox.CharacterCasing = CharacterCasing.Upper;
            this.monthTextBox.Location = new System.Drawing.Point(219, 129);
            this.monthTextBox.MaxLength = 5;
            this.monthTextBox.Name = "monthTextBox";
            this.monthTextBox.ShiftJisMaxLength = 2;
            this.monthTextBox.Size = new System.Drawing.Size(30, 25);
            this.monthTextBox.TabIndex = 6;
            this.monthTextBox.TextAlign = HorizontalAlignment.Center;
            this.monthTextBox.Leave += new EventHandler(this.monthTextBox_Leave);
            // 
            // monthLabel
            // 
            this.monthLabel.AutoSize = true;
            this.monthLabel.Location = new System.Drawing.Point(252, 132);
            this.monthLabel.Margin = new Padding(0, 0, 3, 0);
            this.monthLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(20, 18);
            this.monthLabel.TabIndex = 7;
            this.monthLabel.Text = "月";
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(308, 132);
            this.dayLabel.Margin = new Padding(0, 0, 3, 0);
            this.dayLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(20, 18);
            this.dayLabel.TabIndex = 9;
            this.dayLabel.Text = "日";
            // 
            // dayTextBox
            // 
            this.dayTextBox.CharacterCasing = CharacterCasing.Upper;
            this.dayTextBox.Location = new System.Drawing.Point(275, 129);
            this.dayTextBox.MaxLength = 5;
            this.dayTextBox.Name = "dayTextBox";
            this.dayTextBox.ShiftJisMaxLength = 2;
            this.dayTextBox.Size = new System.Drawing.Size(30, 25);
            this.dayTextBox.TabIndex = 8;
            this.dayTextBox.TextAlign = HorizontalAlignment.Center;
            this.dayTextBox.Leave += new EventHandler(this.dayTextBox_Leave);
            // 
            // timeSeparatorLabel1
            // 
            this.timeSeparatorLabel1.AutoSize = true;
            this.timeSeparatorLabel1.Location = new System.Drawing.Point(379, 132);
            this.timeSeparatorLabel1.Margin = new Padding(0, 0, 3, 0);
            this.timeSeparatorLabel1.MaximumSize = new System.Drawing.Size(620, 0);
            this.timeSeparatorLabel1.Name = "timeSeparatorLabel1";
            this.timeSeparatorLabel1.Size = new System.Drawing.Size(13, 18);
            this.timeSeparatorLabel1.TabIndex = 11;
            this.timeSeparatorLabel1.Text = ":";
            // 
            // hourTextBox
            // 
            this.hourTextBox.CharacterCasing = CharacterCasing.Upper;
            this.hourTextBox.Location = new System.Drawing.Point(346, 129);
            this.hourTextBox.MaxLength = 5;
            this.hourTextBox.Name = "hourTextBox";
            this.hourTextBox.ShiftJisMaxLength = 2;
            this.hourTextBox.Size = new System.Drawing.Size(30, 25);
            this.hourTextBox.TabIndex = 10;
            this.hourTextBox.TextAlign = HorizontalAlignment.Center;
            this.hourTextBox.Leave += new EventHandler(this.hourTextBox_Leave);
            // 
            // timeSeparatorLabel2
            // 
            this.timeSeparatorLabel2.AutoSize = true;
            this.timeSeparatorLabel2.Location = new System.Drawing.Point(425, 132);
            this.timeSeparatorLabel2.Margin = new Padding(0, 0, 3, 0);
            this.timeSeparatorLabel2.MaximumSize = new System.Drawing.Size(620, 0);
            this.timeSeparatorLabel2.Name = "timeSeparatorLabel2";
            this.timeSeparatorLabel2.Size = new System.Drawing.Size(13, 18);
            this.timeSeparatorLabel2.TabIndex = 13;
            this.timeSeparatorLabel2.Text = ":";
            // 
            // minuteTextBox
            // 
            this.minuteTextBox.CharacterCasing = CharacterCasing.Upper;
            this.minuteTextBox.Location = new System.Drawing.Point(392, 129);
            this.minuteTextBox.MaxLength = 5;
            this.minuteTextBox.Name = "minuteTextBox";
            this.minuteTextBox.ShiftJisMaxLength = 2;
            this.minuteTextBox.Size = new System.Drawing.Size(30, 25);
            this.minuteTextBox.TabIndex = 12;
            this.minuteTextBox.TextAlign = HorizontalAlignment.Center;
            this.minuteTextBox.Leave += new EventHandler(this.minuteAndSecondTextBox_Leave);
            // 
            // secondTextBox
            // 
            this.secondTextBox.CharacterCasing = CharacterCasing.Upper;
            this.secondTextBox.Location = new System.Drawing.Point(438, 129);
            this.secondTextBox.MaxLength = 5;
            this.secondTextBox.Name = "secondTextBox";
            this.secondTextBox.ShiftJisMaxLength = 2;
            this.secondTextBox.Size = new System.Drawing.Size(30, 25);
            this.secondTextBox.TabIndex = 14;
            this.secondTextBox.TextAlign = HorizontalAlignment.Center;
            this.secondTextBox.Leave += new EventHandler(this.minuteAndSecondTextBox_Leave);
            // 
            // getDateTimeButton
            // 
            this.getDateTimeButton.ImageIndex = 0;
            this.getDateTimeButton.Location = new System.Drawing.Point(487, 121);
            this.getDateTimeButton.MouseDownImage = null;
            this.getDateTimeButton.MouseOverImage = null;
            this.getDateTimeButton.Name = "getDateTimeButton";
            this.getDateTimeButton.Size = new System.Drawing.Size(150, 40);
            this.getDateTimeButton.TabIndex = 15;
            this.getDateTimeButton.Text = "パソコンから取得する";
            this.getDateTimeButton.UseVisualStyleBackColor = true;
            this.getDateTimeButton.Click += new EventHandler(this.getDateTimeButton_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // CaracalSetting07InitializeDisplayNameAndSystemTimeContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.getDateTimeButton);
            this.Controls.Add(this.secondTextBox);
            this.Controls.Add(this.minuteTextBox);
            this.Controls.Add(this.hourTextBox);
            this.Controls.Add(this.dayTextBox);
            this.Controls.Add(this.timeSeparatorLabel2);
            this.Controls.Add(this.monthTextBox);
            this.Controls.Add(this.timeSeparatorLabel1);
            this.Controls.Add(this.yearTextBox);
            this.Controls.Add(this.dayLabel);
            this.Controls.Add(this.deviceNameTextBox);
            this.Controls.Add(this.monthLabel);
            this.Controls.Add(this.yearLabel);
            this.Controls.Add(this.systemTimeLabel);
            this.Controls.Add(this.deviceNameLabel);
            this.Controls.Add(this.messageLabel);
            this.Name = "CaracalSetting07InitializeDisplayNameAndSystemTimeContainer";
            this.Load += new EventHandler(this.CaracalSettingInitializeDisplayNameAndSystemTimeContainer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
