/*
 * Shows a device's clock as six editable text boxes and returns what the user settles on as a
 * DateTime. On load, the device time is read through CaracalDeviceController using DeviceData, so
 * callers set DeviceData before showing the dialog. A one-second timer advances the displayed time
 * while no field has focus. Leave handlers clamp each field into range, and InputDateTime reads
 * the fields back afterwards. Leaving the year field cascades to the month and then the day, so
 * the day is always checked against the final year and month.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Caracal;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Device;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// Modal dialog on BaseDialog whose OK and Cancel buttons set DialogResult; the caller reads
    /// InputDateTime after OK.
    /// </summary>
    public class CaracalInputTimeSettingPopup : BaseDialog 
    {
        #region プロパティ

        /// <summary>
        /// 対象機種を設定します
        /// </summary>
        private DeviceManagementData deviceData;
        /// <summary>
        /// 対象機種を設定します
        /// </summary>
        public DeviceManagementData DeviceData 
        {
            get { return deviceData; }
            set { deviceData = value; }
        }

        #endregion

        #region Designer生成コード

        private IContainer components;
        private LansaNo.Briterel.Common.Windows.Forms.SButton getDateTimeButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox secondTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox minuteTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox hourTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox dayTextBox;
        private System.Windows.Forms.Label timeSeparatorLabel2;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox monthTextBox;
        private System.Windows.Forms.Label timeSeparatorLabel1;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox yearTextBox;
        private System.Windows.Forms.Label dayLabel;
        private System.Windows.Forms.Label monthLabel;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.Label systemTimeLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        /// <summary>
        /// Created with components as its container and given a 1000 ms interval; it stays disabled
        /// until Load has filled the fields.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public CaracalInputTimeSettingPopup()
        {
            // Wires the Load, Click, Leave and Tick handlers; the timer is left disabled here.
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力された時刻を取得します
        /// </summary>
        public DateTime InputDateTime
        {
            get 
            {
                // Builds the result from the six text boxes as they currently read, including any
                // edit still in a focused field.
                int year, month, day, hour, minute, second;
                bool isSuccess = true;
                // The non-short-circuit &= runs all six TryParse calls, so isSuccess ends false if
                // any single field fails.
                isSuccess &= int.TryParse(this.yearTextBox.Text, out year);
                isSuccess &= int.TryParse(this.monthTextBox.Text, out month);
                isSuccess &= int.TryParse(this.dayTextBox.Text, out day);
                isSuccess &= int.TryParse(this.hourTextBox.Text, out hour);
                isSuccess &= int.TryParse(this.minuteTextBox.Text, out minute);
                isSuccess &= int.TryParse(this.secondTextBox.Text, out second);
                if (!isSuccess)
                {
                    // DateTime.MinValue is the failure sentinel, the same value the Load handler
                    // treats as a failed device read.
                    return DateTime.MinValue;
                }
                try
                {
                    // Fields that parse but form no real date throw ArgumentOutOfRangeException,
                    // for example 2023/2/29 in a non-leap year; this is caught and mapped to
                    // MinValue.
                    return new DateTime(year, month, day, hour, minute, second);
                }
                catch (Exception ex)
                {
                    Logger.Error("例外発生", ex);
                    return DateTime.MinValue;
                }
            }
        }

        #endregion
        #region イベント

        /// <summary>
        /// 時刻設定ダイアログがロードされた時に発生します
        /// </summary>
        private void CaracalInputTimeSettingPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // The controller receives this form and returns the device time, or
                // DateTime.MinValue, which this code treats as failure.
                CaracalDeviceController controller = new CaracalDeviceController(this);
                DateTime systemTime = controller.GetTimeSettings(this.deviceData);
                if (systemTime == DateTime.MinValue)
                {
                    // On failure the dialog closes before the timer is enabled, so no tick runs
                    // against empty fields.
                    this.Close();
                    return;
                }
                // Focus goes to the button rather than a text box; a focused field would make
                // every tick return early and freeze the display.
                this.getDateTimeButton.Focus();
                this.SetSystemDateTime(systemTime);
                // Enabled only after SetSystemDateTime, because the tick reads the fields with
                // int.Parse and would fail on empty text.
                timer.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }

        }

        /// <summary>
        /// 「パソコンから取得」ボタンがクリックされたときに発生します
        /// </summary>
        private void getDateTimeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces whatever the user typed with the local PC clock; the timer keeps
                // advancing from this value.
                SetSystemDateTime(DateTime.Now);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 毎秒イベントを発生させます
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // While the user is editing any field, the tick is skipped so the running clock
                // does not overwrite their typing.
                if (this.yearTextBox.Focused ||
                    this.monthTextBox.Focused ||
                    this.dayTextBox.Focused ||
                    this.hourTextBox.Focused ||
                    this.minuteTextBox.Focused ||
                    this.secondTextBox.Focused)
                {
                    // 時刻入力欄にカーソルがある場合は何もしない
                    return;
                }
                // 表示中の時刻を取得
                int yearsec = int.Parse(this.yearTextBox.Text);
                // int.Parse throws on blank or non-numeric text; the catch only logs it, so the
                // display stays as it is until the fields are valid again.
                int month = int.Parse(this.monthTextBox.Text);
                int day = int.Parse(this.dayTextBox.Text);
                int hour = int.Parse(this.hourTextBox.Text);
                int min = int.Parse(this.minuteTextBox.Text);
                int sec = int.Parse(this.secondTextBox.Text);
                // 表示中の時刻をタイマー間隔（ミリ秒）だけ進める
                DateTime dt = new DateTime(yearsec, month, day, hour, min, sec);
                // Advances by the timer interval (1000 ms), carrying across boundaries: 12/31
                // 23:59:59 becomes 1/1 00:00:00 of the next year.
                dt = dt.AddMilliseconds(timer.Interval);
                // Holds the display at MaxSystemTime, so once it is reached every later tick shows
                // the same value.
                if (LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MaxSystemTime < dt)
                {
                    dt = LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MaxSystemTime;
                }
                // 表示
                this.yearTextBox.Text = dt.Year.ToString();
                this.monthTextBox.Text = dt.Month.ToString();
                this.dayTextBox.Text = dt.Day.ToString();
                this.hourTextBox.Text = string.Format("{0:D2}", dt.Hour);
                this.minuteTextBox.Text = string.Format("{0:D2}", dt.Minute);
                this.secondTextBox.Text = string.Format("{0:D2}", dt.Second);
            }
            catch (Exception ex) 
            {
                // No popup here, because a bad field would otherwise raise an error every second.
                Logger.Error("例外発生", ex);
            }
        }

        /// <summary>
        /// 年入力テキストボックスからカーソルが離れた時に発生します
        /// </summary>
        private void yearTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int year;
                // Clamps to the year range of MinSystemTime and MaxSystemTime; text that does not
                // parse is replaced by the current year.
                if (int.TryParse(this.yearTextBox.Text, out year))
                {
                    if (year < LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MinSystemTime.Year)
                    {
                        year = LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MinSystemTime.Year;
                    }
                    else if (year > LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MaxSystemTime.Year)
                    {
                        year = LansaNo.Briterel.Common.Constants.Caracal.CaracalIFConstants.MaxSystemTime.Year;
                    }
                }
                else
                {
                    year = DateTime.Now.Year;
                }

                // 表示
                this.yearTextBox.Text = year.ToString();
                // Re-checks the month, which in turn re-checks the day; changing 2024/2/29 to year
                // 2023 therefore shows day 28.
                monthTextBox_Leave(this.monthTextBox, new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 月入力テキストボックスからカーソルが離れた時に発生します
        /// </summary>
        private void monthTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int month;
                if (int.TryParse(this.monthTextBox.Text, out month))
                {
                    // Clamps to 1 through 12, so 0 becomes 1 and 15 becomes 12; unparsable text
                    // becomes the current month.
                    if (month < 1)
                    {
                        month = 1;
                    }
                    else if (month > 12)
                    {
                        month = 12;
                    }
                }
                else
                {
                    month = DateTime.Now.Month;
                }

                // 表示
                this.monthTextBox.Text = month.ToString();
                // The day's upper limit depends on the month, so the day is re-validated after
                // every month change.
                dayTextBox_Leave(dayTextBox, new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 日入力テキストボックスからカーソルが離れた時に発生します
        /// </summary>
        private void dayTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int year;
                int month;
                int day;
                bool isSuccess = true;
                isSuccess &= int.TryParse(this.yearTextBox.Text, out year);
                isSuccess &= int.TryParse(this.monthTextBox.Text, out month);
                isSuccess &= int.TryParse(this.dayTextBox.Text, out day);

                // If any of the three date fields fails to parse, the day is reset to today's day
                // of the month.
                if (isSuccess)
                {
                    // Throws ArgumentOutOfRangeException when year or month is outside DateTime's
                    // range; the catch below reports it with a popup.
                    int daysInMonth = DateTime.DaysInMonth(year, month);
                    if (day < 1)
                    {
                        day = 1;
                    }
                    else if (day > daysInMonth)
                    {
                        // Caps the day at the length of the month, for example 2024/4/31 becomes
                        // 30.
                        day = daysInMonth;
                    }
                }
                else
                {
                    day = DateTime.Now.Day;
                }

                // 表示
                this.dayTextBox.Text = day.ToString();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 時入力テキストボックスからカーソルが離れた時に発生します
        /// </summary>
        private void hourTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                int hour;
                if (int.TryParse(this.hourTextBox.Text, out hour))
                {
                    // Clamps to 0 through 23; unparsable text becomes the current hour, shown two
                    // digits wide (7 becomes "07").
                    if (hour < 0)
                    {
                        hour = 0;
                    }
                    else if (hour > 23)
                    {
                        hour = 23;
                    }
                }
                else
                {
                    hour = DateTime.Now.Hour;
                }

                // 表示
                this.hourTextBox.Text = hour.ToString("D2");
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 分入力テキストボックス、秒入力テキストボックスからカーソルが離れた時に発生します
        /// </summary>
        private void minuteAndSecondTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Shared by the minute and second boxes; sender tells which one is leaving.
                TextBox textBox = sender as TextBox;
                int min;
                if (int.TryParse(textBox.Text, out min))
                {
                    // Both fields share the 0 to 59 range, so 75 becomes 59.
                    if (min < 0)
                    {
                        min = 0;
                    }
                    else if (min > 59)
                    {
                        min = 59;
                    }
                }
                else
                {
                    // The fallback takes the current minute or second to match the box being left.
                    if (textBox == minuteTextBox)
                    {
                        min = DateTime.Now.Minute;
                    }
                    else
                    {
                        min = DateTime.Now.Second;
                    }
                }

                // 表示
                textBox.Text = min.ToString("D2");
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        #region テキストボックス以外のクリック時に発生する処理

        /// <summary>
        /// 入力フォーム外のコントロール領域がクリックされた時に発生します
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus out of the text boxes fires their Leave validation and lets the
                // timer resume advancing.
                this.getDateTimeButton.Focus();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
        #endregion
        #endregion

        #region メソッド

        /// <summary>
        /// システム日時へ表示を設定する
        /// </summary>
        /// <param name="now">設定する時間</param>
        private void SetSystemDateTime(DateTime now)
        {
            // Fills all six fields from one DateTime; used with the device time on load and with
            // the PC time by the button.
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int min = now.Minute;
            int sec = now.Second;
            this.yearTextBox.Text = year.ToString();
            this.monthTextBox.Text = month.ToString();
            this.dayTextBox.Text = day.ToString();
            // Time parts are padded to two digits; year, month and day are not.
            this.hourTextBox.Text = string.Format("{0:D2}", hour);
            this.minuteTextBox.Text = string.Format("{0:D2}", min);
            this.secondTextBox.Text = string.Format("{0:D2}", sec);
        }

        /// <summary>
        /// リソースをクリーンアップします
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timer was created in components, so disposing components also disposes the
            // timer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Lets BaseDialog release its own controls after this class's container.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドを修正する場合は、コード エディタを使用しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.getDateTimeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.secondTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.minuteTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.hourTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.dayTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.timeSeparatorLabel2 = new System.Windows.Forms.Label();
            this.monthTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.timeSeparatorLabel1 = new System.Windows.Forms.Label();
            this.yearTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.dayLabel = new System.Windows.Forms.Label();
            this.monthLabel = new System.Windows.Forms.Label();
            this.yearLabel = new System.Windows.Forms.Label();
            this.systemTimeLabel = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 88);
            this.bottomPanel.Size = new System.Drawing.Size(456, 50);
            this.bottomPanel.Click += new System.EventHandler(this.panel_Click);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.getDateTimeButton);
            this.centerPanel.Controls.Add(this.secondTextBox);
            this.centerPanel.Controls.Add(this.minuteTextBox);
            this.centerPanel.Controls.Add(this.hourTextBox);
            this.centerPanel.Controls.Add(this.dayTextBox);
            this.centerPanel.Controls.Add(this.timeSeparatorLabel2);
            this.centerPanel.Controls.Add(this.monthTextBox);
            this.centerPanel.Controls.Add(this.timeSeparatorLabel1);
            this.centerPanel.Controls.Add(this.yearTextBox);
            this.centerPanel.Controls.Add(this.dayLabel);
            this.centerPanel.Controls.Add(this.monthLabel);
            this.centerPanel.Controls.Add(this.yearLabel);
            this.centerPanel.Controls.Add(this.systemTimeLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(456, 88);
            this.centerPanel.Click += new System.EventHandler(this.panel_Click);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(456, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(456, 138);
            // 
            // getDateTimeButton
            // 
            this.getDateTimeButton.ImageIndex = 0;
            this.getDateTimeButton.Location = new System.Drawing.Point(282, 43);
            this.getDateTimeButton.MouseDownImage = null;
            this.getDateTimeButton.MouseOverImage = null;
            this.getDateTimeButton.Name = "getDateTimeButton";
            this.getDateTimeButton.Size = new System.Drawing.Size(150, 40);
            this.getDateTimeButton.TabIndex = 28;
            this.getDateTimeButton.Text = "パソコンから取得する";
            this.getDateTimeButton.UseVisualStyleBackColor = true;
            this.getDateTimeButton.Click += new System.EventHandler(this.getDateTimeButton_Click);
            // 
            // secondTextBox
            // 
            this.secondTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.secondTextBox.Location = new System.Drawing.Point(402, 12);
            this.secondTextBox.MaxLength = 5;
            this.secondTextBox.Name = "secondTextBox";
            this.secondTextBox.ShiftJisMaxLength = 2;
            this.secondTextBox.Size = new System.Drawing.Size(30, 25);
            this.secondTextBox.TabIndex = 27;
            this.secondTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.secondTextBox.Leave += new System.EventHandler(this.minuteAndSecondTextBox_Leave);
            // 
            // minuteTextBox
            // 
            this.minuteTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.minuteTextBox.Location = new System.Drawing.Point(356, 12);
            this.minuteTextBox.MaxLength = 5;
            this.minuteTextBox.Name = "minuteTextBox";
            this.minuteTextBox.ShiftJisMaxLength = 2;
            this.minuteTextBox.Size = new System.Drawing.Size(30, 25);
            this.minuteTextBox.TabIndex = 25;
            this.minuteTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.minuteTextBox.Leave += new System.EventHandler(this.minuteAndSecondTextBox_Leave);
            // 
            // hourTextBox
            // 
            this.hourTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.hourTextBox.Location = new System.Drawing.Point(310, 12);
            this.hourTextBox.MaxLength = 5;
            this.hourTextBox.Name = "hourTextBox";
            this.hourTextBox.ShiftJisMaxLength = 2;
            this.hourTextBox.Size = new System.Drawing.Size(30, 25);
            this.hourTextBox.TabIndex = 23;
            this.hourTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hourTextBox.Leave += new System.EventHandler(this.hourTextBox_Leave);
            // 
            // dayTextBox
            // 
            this.dayTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dayTextBox.Location = new System.Drawing.Point(239, 12);
            this.dayTextBox.MaxLength = 5;
            this.dayTextBox.Name = "dayTextBox";
            this.dayTextBox.ShiftJisMaxLength = 2;
            this.dayTextBox.Size = new System.Drawing.Size(30, 25);
            this.dayTextBox.TabIndex = 21;
            this.dayTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dayTextBox.Leave += new System.EventHandler(this.dayTextBox_Leave);
            // 
            // timeSeparatorLabel2
            // 
            this.timeSeparatorLabel2.AutoSize = true;
            this.timeSeparatorLabel2.Location = new System.Drawing.Point(389, 15);
            this.timeSeparatorLabel2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.timeSeparatorLabel2.MaximumSize = new System.Drawing.Size(620, 0);
            this.timeSeparatorLabel2.Name = "timeSeparatorLabel2";
            this.timeSeparatorLabel2.Size = new System.Drawing.Size(13, 18);
            this.timeSeparatorLabel2.TabIndex = 26;
            this.timeSeparatorLabel2.Text = ":";
            // 
            // monthTextBox
            // 
            this.monthTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.monthTextBox.Location = new System.Drawing.Point(183, 12);
            this.monthTextBox.MaxLength = 5;
            this.monthTextBox.Name = "monthTextBox";
            this.monthTextBox.ShiftJisMaxLength = 2;
            this.monthTextBox.Size = new System.Drawing.Size(30, 25);
            this.monthTextBox.TabIndex = 19;
            this.monthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.monthTextBox.Leave += new System.EventHandler(this.monthTextBox_Leave);
            // 
            // timeSeparatorLabel1
            // 
            this.timeSeparatorLabel1.AutoSize = true;
            this.timeSeparatorLabel1.Location = new System.Drawing.Point(343, 15);
            this.timeSeparatorLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.timeSeparatorLabel1.MaximumSize = new System.Drawing.Size(620, 0);
            this.timeSeparatorLabel1.Name = "timeSeparatorLabel1";
            this.timeSeparatorLabel1.Size = new System.Drawing.Size(13, 18);
            this.timeSeparatorLabel1.TabIndex = 24;
            this.timeSeparatorLabel1.Text = ":";
            // 
            // yearTextBox
            // 
            this.yearTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.yearTextBox.Location = new System.Drawing.Point(97, 12);
            this.yearTextBox.MaxLength = 9;
            this.yearTextBox.Name = "yearTextBox";
            this.yearTextBox.ShiftJisMaxLength = 4;
            this.yearTextBox.Size = new System.Drawing.Size(60, 25);
            this.yearTextBox.TabIndex = 17;
            this.yearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.yearTextBox.Leave += new System.EventHandler(this.yearTextBox_Leave);
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(272, 15);
            this.dayLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dayLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(20, 18);
            this.dayLabel.TabIndex = 22;
            this.dayLabel.Text = "日";
            // 
            // monthLabel
            // 
            this.monthLabel.AutoSize = true;
            this.monthLabel.Location = new System.Drawing.Point(216, 15);
            this.monthLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.monthLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(20, 18);
            this.monthLabel.TabIndex = 20;
            this.monthLabel.Text = "月";
            // 
            // yearLabel
            // 
            this.yearLabel.AutoSize = true;
            this.yearLabel.Location = new System.Drawing.Point(160, 15);
            this.yearLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.yearLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(20, 18);
            this.yearLabel.TabIndex = 18;
            this.yearLabel.Text = "年";
            // 
            // systemTimeLabel
            // 
            this.systemTimeLabel.AutoSize = true;
            this.systemTimeLabel.Location = new System.Drawing.Point(23, 15);
            this.systemTimeLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.systemTimeLabel.Name = "systemTimeLabel";
            this.systemTimeLabel.Size = new System.Drawing.Size(68, 18);
            this.systemTimeLabel.TabIndex = 16;
            this.systemTimeLabel.Text = "本体時刻：";
            this.systemTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(232, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(75, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CaracalInputTimeSettingPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(462, 167);
            this.Name = "CaracalInputTimeSettingPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DNX100　時刻設定";
            this.Load += new System.EventHandler(this.CaracalInputTimeSettingPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
