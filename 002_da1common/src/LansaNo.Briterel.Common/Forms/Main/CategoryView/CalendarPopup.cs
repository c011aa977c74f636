/*
 * Shows a month calendar in which each day button carries how many name cards have a chosen date
 * field (creation, update or last contact) on that day. The constructor tallies the cards into
 * countMap, keyed by the first of the month and then by day number. The Load event and the
 * previous/next buttons each call SetCalendar, which lays out the 42 buttons of the grid for
 * currentMonth. SetCalendar stores each button's date string in Text and its count in Tag, and
 * dateButton_Paint reads both back to draw the cell. A double-click on an enabled day parses that
 * Text into SelectedDate and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// Extends BaseDialog, which supplies the centerPanel, topPanel, bottomPanel and
    /// ClientAreaPanel that InitializeComponent lays out.
    /// </summary>
    public class CalendarPopup : BaseDialog
    {
        // 表示可能な最小月
        private DateTime minMonth;
        // 表示可能な最大月
        private DateTime maxMonth;
        // 現在の表示月
        private DateTime currentMonth;
        // 対象月と日付に対するカウントのマップ
        private Dictionary<DateTime, Dictionary<int, int>> countMap;
        // ダブルクリックで選択された日付
        private DateTime selectedDate;


        /// <summary>
        /// クリックされた日付を返します
        /// </summary>
        public DateTime SelectedDate
        {
            get
            {
                // Holds default(DateTime) until a day button is double-clicked, so callers should
                // read it only after the dialog returns OK.
                return this.selectedDate;
            }
        }


        /// <summary>
        /// コンストラクタです
        /// </summary>
        public CalendarPopup(List<NameCardData> nameCardList, CalendarKind constants)
        {
            // The constructor touches no controls, so the grid is first filled later, when Load
            // calls SetCalendar.
            InitializeComponent();

            // 表示初期値を初期化
            this.currentMonth = DateTime.Today;
            // Truncating to day 1 matters because countMap keys and SetCalendar's range checks
            // both assume the first of the month, e.g. a today of 2014-12-17 becomes 2014-12-01.
            this.currentMonth = new DateTime(this.currentMonth.Year, this.currentMonth.Month, 1);

            // 最大表示月と最小表示月を初期化
            this.maxMonth = new DateTime(2037, 12, 1);
            // These bounds are applied only through the Enabled state of the previous/next buttons
            // in ChangeEnabledMonthMoveButton.
            this.minMonth = new DateTime(1975, 1, 1);

            // countMapを初期化
            this.countMap = new Dictionary<DateTime, Dictionary<int, int>>();

            // Loop variables are declared once and overwritten for each card.
            string date;
            DateTime currentDate;
            DateTime targetMonth;
            int targetDate;
            Dictionary<int, int> targetMonthMap;

            // 名刺リストからcountMapを設定
            foreach (NameCardData data in nameCardList)
            {
                // 作成日、更新日、最終連絡日の日付を取得
                date = GetDate(data, constants);
                // A null or empty date, including the empty string GetDate returns for an
                // unmatched kind, leaves the card out of every count.
                if (!string.IsNullOrEmpty(date)) {
                    // 日付に変換
                    currentDate = DateUtil.ToDate(date);

                    // 月のキーを初期化
                    targetMonth = new DateTime(currentDate.Year, currentDate.Month, 1);
                    // 対象の日付を取得
                    targetDate = currentDate.Day;

                    // その月が無ければ初期化
                    if (!this.countMap.ContainsKey(targetMonth)) {
                        // A month with at least one card gets its own inner map of day number to
                        // count.
                        this.countMap.Add(targetMonth, new Dictionary<int, int>());
                    }
                    // Because the inner map is a reference, updating targetMonthMap updates
                    // countMap directly.
                    targetMonthMap = this.countMap[targetMonth];

                    // その日にちが無ければ初期化
                    if (!targetMonthMap.ContainsKey(targetDate)) {
                        // Example: two cards on 2014-03-05 and one on 2014-03-20 end as
                        // {2014-03-01: {5: 2, 20: 1}}.
                        targetMonthMap.Add(targetDate, 0);
                    }

                    // その日のカウントを加算
                    targetMonthMap[targetDate] = targetMonthMap[targetDate] + 1;
                }
            }
        }

        /// <summary>
        /// 日付ボタンの描画をします
        /// (日付ボタンはボタンをDataGridCellのように利用してるので必要な処理です)
        /// </summary>
        private void dateButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only the grid's date buttons are wired to this handler, so sender is always one
                // of them.
                Button targetButton = sender as Button;

                // 日付文字列を日付に変換しておく
                DateTime currentDate = DateUtil.ToDate(targetButton.Text);

                // カウントを取得する
                int count = 0;
                // Tag holds an int only after SetCalendar has run; dateButton1_0 starts with a
                // string Tag from the designer, and the type check keeps count at 0 for it.
                if (targetButton.Tag is int)
                {
                    count = (int)targetButton.Tag;
                }

                // Fonts are created per paint from the button's own font family and disposed by
                // the using blocks.
                using (Font dayFont = new Font(targetButton.Font.FontFamily, 12.0f))
                using (Font countFont = new Font(targetButton.Font.FontFamily, 15.0f))
                using (Font unitFont = new Font(targetButton.Font.FontFamily, 9.0f))
                {
                    // 日付の描画
                    Rectangle dayRect = new Rectangle(targetButton.ClientRectangle.X,
                                                      targetButton.ClientRectangle.Y,
                                                      targetButton.Width / 3 + 2,
                                                      targetButton.Height / 2);
                    // For an 80x60 cell the day number box is 28x30 at the top-left (80/3+2 by
                    // 60/2).
                    TextRenderer.DrawText(e.Graphics, currentDate.Day.ToString(), dayFont, dayRect, targetButton.ForeColor, TextFormatFlags.HorizontalCenter);

                    // Days with no cards show just the day number, with no count or unit.
                    if (0 < count)
                    {
                        // カウントの描画
                        Rectangle countRect = new Rectangle(7,
                                                            18,
                                                            targetButton.Width - 10,
                                                            targetButton.Height - 18);
                        // The count box starts at (7,18) and is 70x42 on an 80x60 cell; these
                        // fixed offsets assume the cell size set by the table layout.
                        TextRenderer.DrawText(e.Graphics, count.ToString(), countFont, countRect, targetButton.ForeColor, TextFormatFlags.HorizontalCenter);

                        // 単位の描画
                        Rectangle unitRect = new Rectangle(55,
                                                           40,
                                                           targetButton.Width - 50,
                                                           targetButton.Height - 40);
                        // The unit string sits in a 30x20 box at (55,40) on an 80x60 cell, to the
                        // lower right of the count.
                        TextRenderer.DrawText(e.Graphics, "枚", unitFont, unitRect, targetButton.ForeColor, TextFormatFlags.HorizontalCenter);
                    }
                }
            }
            catch (Exception ex)
            {
                // Paint failures are only logged, so a failing repaint raises no message box.
                Logger.Error("日付ボタン描画に失敗", ex);
            }
        }

        /// <summary>
        /// 画面表示イベント
        /// </summary>
        private void CalendarPopup_Load(object sender, EventArgs e)
        {
            try
            {
                // カレンダーを表示
                SetCalendar();

            }
            catch (Exception ex)
            {
                Logger.Error("カレンダー画面表示中に例外発生", ex);
                // Load reports with a null owner, while the date button handlers pass this dialog.
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 前月表示ボタンの押下イベント
        /// </summary>
        private void movePrevButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 現在表示月を１月マイナス
                currentMonth = currentMonth.AddMonths(-1);

                // 現在表示月から、カレンダー表示できる用に各値を計算して、カレンダーを表示
                SetCalendar();
            }
            catch (Exception ex)
            {
                Logger.Error("カレンダー前月表示に失敗", ex);
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 次月表示ボタンの押下イベント
        /// </summary>
        private void moveNextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 現在表示月を１月プラス
                currentMonth = currentMonth.AddMonths(1);

                // 現在表示月から、カレンダー表示できる用に各値を計算して、カレンダーを表示
                SetCalendar();
            }
            catch (Exception ex)
            {
                Logger.Error("カレンダー次月表示に失敗", ex);
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        /// <summary>
        /// 日付ボタンをクリックした場合、日付ボタンにフォーカスを当てる
        /// </summary>
        private void dateButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button targetButton = sender as Button;
                // A single click only moves focus; selection needs a double-click, and disabled
                // buttons (count 0) get neither.
                targetButton.Focus();
            }
            catch (Exception ex)
            {
                Logger.Error("日付ボタンクリック時に例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 日付ボタンをダブルクリックした場合、日付ボタンの日付がプロパティ「SelectedDate」に設定され
        /// 画面を閉じる
        /// </summary>
        private void dateButton_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Button targetButton = sender as Button;
                // Text is the date string SetCalendar wrote, so this recovers the cell's date
                // without a separate lookup.
                selectedDate = DateUtil.ToDate(targetButton.Text);

                // Setting DialogResult on a modally shown form closes it and returns OK from
                // ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("日付ボタンクリック時に例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// コントロール内でのキー事前処理
        /// 上矢印キーか下矢印キーの場合、フォーカスをずらさない
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WM_KEYDOWNの場合、上矢印キー、下矢印キー操作を無効にする。
            // それ以外は親メソッドに処理を任せる。
            if (msg.Msg == 0x100)
            {
                // Returning true marks Up and Down as handled so they never move focus between
                // date buttons; Left, Right and all other keys still reach the base handler.
                if (keyData == Keys.Up || keyData == Keys.Down)
                {
                    return true;
                }
            }

            // Non-keydown messages and every other key go through normal dialog key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 名刺データからチェックする日付データを返します
        /// </summary>
        private string GetDate(NameCardData data, CalendarKind constants)
        {
            // Which card field is counted depends only on the kind passed to the constructor.
            if (constants == CalendarKind.CreateTime)
            {
                return data.CreateTime;
            }
            else if (constants == CalendarKind.UpdateTime)
            {
                return data.UpdateTime;
            }
            else if (constants == CalendarKind.ContactTime)
            {
                return data.ContactTime;
            }

            // Any other CalendarKind yields an empty string, which the constructor skips, so
            // nothing is counted.
            return string.Empty;
        }

        /// <summary>
        /// カレンダーの日付をセットします
        /// DataGridViewでも行けるけど、自由に場所置くために
        /// ボタン42枚丸々セットしてる
        /// </summary>
        private void SetCalendar()
        {
            // 表示月の初日と末日を取得
            DateTime labelMonth = this.currentMonth;
            // The last day of the shown month, e.g. 2016-02-29 for February 2016, since
            // DaysInMonth accounts for leap years.
            DateTime lastDate = new DateTime(currentMonth.Year, currentMonth.Month, DateTime.DaysInMonth(currentMonth.Year, currentMonth.Month));

            // 1ボタン目に表示する日付を設定
            DateTime firstDate = this.GetCalendarStartDay();

            // 現在表示月を表示
            this.yearLabel.Text = this.currentMonth.Year.ToString();
            // The month label shows the number without padding, e.g. 3 for March.
            this.monthLabel.Text = this.currentMonth.Month.ToString();

            // countMapから日にちの枚数を取得
            Dictionary<int, int> dayItem = new Dictionary<int, int>();
            // A month with no cards keeps an empty map, so every day gets count 0 and every button
            // is disabled.
            if (this.countMap.ContainsKey(this.currentMonth)) {
                dayItem = this.countMap[this.currentMonth];
            }


            // tableLayoutPanelで1ボタン目（1行目は曜日のラベル）
            int row;
            int col;
            Control button;
            int dayCount;
            // 1行目を飛ばして日付を設定していく
            for (row = 1; row < this.tableLayoutPanel.RowCount; row++)
            {
                // Row 0 holds the weekday labels, so rows 1 to 6 with 7 columns give the 42 date
                // cells, walked left to right and top to bottom.
                for (col = 0; col < this.tableLayoutPanel.ColumnCount; col++)
                {
                    // 列番号と行番号から日付ボタンを取得
                    button = this.tableLayoutPanel.GetControlFromPosition(col, row);

                    // 表示月の範囲外の日付は非表示にする
                    if (firstDate < labelMonth)
                    {
                        // Example: March 2014 begins on a Saturday, so the grid starts on
                        // 2014-02-24 and these five February cells are hidden.
                        button.Visible = false;
                    }
                    else if (lastDate < firstDate)
                    {
                        // Cells after lastDate belong to the next month and are hidden too.
                        button.Visible = false;
                    }
                    else
                    {
                        button.Visible = true;
                    }

                    // 今回のボタンの日にちカウントを取得
                    dayCount = 0;
                    // The lookup uses only the day number against the shown month's map, so its
                    // result fits only the visible cells, which are all in that month.
                    if (dayItem.ContainsKey(firstDate.Day)) {
                        dayCount = dayItem[firstDate.Day];
                    }

                    // ボタンの活性・非活性化
                    if (0 < dayCount) {
                        // Enabled buttons use the designer's normal image; disabled ones switch to
                        // DisabledImage and cannot be clicked.
                        button.Enabled = true;
                    } else {
                        button.Enabled = false;
                    }

                    // その日のカウント情報を登録
                    button.Tag = dayCount;

                    // ボタンに日付文字列を設定（表示はボタンの描画時に行う）
                    button.Text = DateUtil.ToString(firstDate);

                    // 次の日の日付を取得
                    firstDate = firstDate.AddDays(1);
                }
            }


            // 先月・翌月のボタン活性非活性化をします
            this.ChangeEnabledMonthMoveButton();
        }

        /// <summary>
        /// 先月送りボタン・翌月送りボタンの活性化・非活性化をします
        /// 先月表示・翌月表示では、最小月と最大月を超えて月を表示しないように調整しています
        /// </summary>
        private void ChangeEnabledMonthMoveButton()
        {
            // 現在月が最小月の場合
            if (this.currentMonth <= this.minMonth)
            {
                // With <=, reaching 1975-01 disables the previous button, so the user cannot move
                // below minMonth through it.
                this.movePrevButton.Enabled = false;
            }
            else
            {
                this.movePrevButton.Enabled = true;
            }

            // 現在月が最大月の場合
            if (this.currentMonth >= this.maxMonth)
            {
                // With >=, reaching 2037-12 disables the next button in the same way.
                this.moveNextButton.Enabled = false;
            }
            else
            {
                this.moveNextButton.Enabled = true;
            }
        }

        /// <summary>
        /// カレンダーの一番最初に表示する日を取得します
        /// （表示月の1日を含む週の月曜日）
        ///  MON,TUE,WED,THU,FRI,SAT,SUN
        /// </summary>
        private DateTime GetCalendarStartDay()
        {
            // currentMonth is always the first of the month here, so its weekday is the weekday
            // the month begins on.
            DateTime currentMoonth = this.currentMonth;
            // The offset counts back to the Monday that starts the first grid row, matching the
            // Monday-first column order of the labels.
            int dayOffset = 0;

            // 月曜始まりの部分
            switch (currentMoonth.DayOfWeek)
            {
                case DayOfWeek.Monday :
                    break;
                case DayOfWeek.Tuesday :
                    // Example: a month starting on Tuesday begins the grid one day earlier, on the
                    // last Monday of the prior month.
                    dayOffset = -1;
                    break;
                case DayOfWeek.Wednesday :
                    dayOffset = -2;
                    break;
                case DayOfWeek.Thursday :
                    dayOffset = -3;
                    break;
                case DayOfWeek.Friday :
                    dayOffset = -4;
                    break;
                case DayOfWeek.Saturday :
                    dayOffset = -5;
                    break;
                case DayOfWeek.Sunday :
                    // Sunday is the last column, so a month starting on Sunday shows six days of
                    // the previous month first.
                    dayOffset = -6;
                    break;
            }

            // 一番最初に表示する日付の計算
            DateTime firstDay = dayOffset == 0 ? currentMoonth : currentMoonth.AddDays(dayOffset);

            // The result may fall in the previous month; SetCalendar hides those cells.
            return firstDay;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed disposal of components happens only when disposing is true, then the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sundayLabel = new System.Windows.Forms.Label();
            this.saturdayLabel = new System.Windows.Forms.Label();
            this.fridayLabel = new System.Windows.Forms.Label();
            this.thursdayLabel = new System.Windows.Forms.Label();
            this.wednesdayLabel = new System.Windows.Forms.Label();
            this.tuesdayLabel = new System.Windows.Forms.Label();
            this.dateButton4_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton4_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dateButton2_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton2_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dateButton3_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton3_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dateButton5_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton5_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton6_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dateButton1_0 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_1 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_2 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_3 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_4 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_5 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.dataButton1_6 = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.mondayLabel = new System.Windows.Forms.Label();
            this.movePrevButton = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.moveNextButton = new LansaNo.Briterel.Common.Windows.Forms.SImageButton();
            this.yearLabel = new System.Windows.Forms.Label();
            this.unitYearLabel = new System.Windows.Forms.Label();
            this.monthLabel = new System.Windows.Forms.Label();
            this.unitMonthLabel = new System.Windows.Forms.Label();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 493);
            this.bottomPanel.Size = new System.Drawing.Size(600, 0);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.unitMonthLabel);
            this.centerPanel.Controls.Add(this.monthLabel);
            this.centerPanel.Controls.Add(this.unitYearLabel);
            this.centerPanel.Controls.Add(this.yearLabel);
            this.centerPanel.Controls.Add(this.moveNextButton);
            this.centerPanel.Controls.Add(this.movePrevButton);
            this.centerPanel.Controls.Add(this.tableLayoutPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 5, 20, 20);
            this.centerPanel.Size = new System.Drawing.Size(600, 493);
            this.centerPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(600, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(600, 493);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.Controls.Add(this.sundayLabel, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.saturdayLabel, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.fridayLabel, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.thursdayLabel, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.wednesdayLabel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.tuesdayLabel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dateButton4_0, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_1, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_2, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_3, 3, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_4, 4, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_5, 5, 4);
            this.tableLayoutPanel.Controls.Add(this.dataButton4_6, 6, 4);
            this.tableLayoutPanel.Controls.Add(this.dateButton2_0, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_1, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_2, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_3, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_4, 4, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_5, 5, 2);
            this.tableLayoutPanel.Controls.Add(this.dataButton2_6, 6, 2);
            this.tableLayoutPanel.Controls.Add(this.dateButton3_0, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_1, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_2, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_3, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_4, 4, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_5, 5, 3);
            this.tableLayoutPanel.Controls.Add(this.dataButton3_6, 6, 3);
            this.tableLayoutPanel.Controls.Add(this.dateButton5_0, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_1, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_2, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_3, 3, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_4, 4, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_5, 5, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton5_6, 6, 5);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_0, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_1, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_2, 2, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_3, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_4, 4, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_5, 5, 6);
            this.tableLayoutPanel.Controls.Add(this.dataButton6_6, 6, 6);
            this.tableLayoutPanel.Controls.Add(this.dateButton1_0, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_1, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_2, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_3, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_4, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_5, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.dataButton1_6, 6, 1);
            this.tableLayoutPanel.Controls.Add(this.mondayLabel, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(20, 73);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(560, 400);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // sundayLabel
            // 
            this.sundayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sundayLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.sundayLabel.Location = new System.Drawing.Point(480, 0);
            this.sundayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sundayLabel.Name = "sundayLabel";
            this.sundayLabel.Size = new System.Drawing.Size(80, 40);
            this.sundayLabel.TabIndex = 6;
            this.sundayLabel.Text = "日";
            this.sundayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saturdayLabel
            // 
            this.saturdayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saturdayLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.saturdayLabel.Location = new System.Drawing.Point(400, 0);
            this.saturdayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.saturdayLabel.Name = "saturdayLabel";
            this.saturdayLabel.Size = new System.Drawing.Size(80, 40);
            this.saturdayLabel.TabIndex = 5;
            this.saturdayLabel.Text = "土";
            this.saturdayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fridayLabel
            // 
            this.fridayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fridayLabel.Location = new System.Drawing.Point(320, 0);
            this.fridayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.fridayLabel.Name = "fridayLabel";
            this.fridayLabel.Size = new System.Drawing.Size(80, 40);
            this.fridayLabel.TabIndex = 4;
            this.fridayLabel.Text = "金";
            this.fridayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thursdayLabel
            // 
            this.thursdayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thursdayLabel.Location = new System.Drawing.Point(240, 0);
            this.thursdayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.thursdayLabel.Name = "thursdayLabel";
            this.thursdayLabel.Size = new System.Drawing.Size(80, 40);
            this.thursdayLabel.TabIndex = 3;
            this.thursdayLabel.Text = "木";
            this.thursdayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wednesdayLabel
            // 
            this.wednesdayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wednesdayLabel.Location = new System.Drawing.Point(160, 0);
            this.wednesdayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.wednesdayLabel.Name = "wednesdayLabel";
            this.wednesdayLabel.Size = new System.Drawing.Size(80, 40);
            this.wednesdayLabel.TabIndex = 2;
            this.wednesdayLabel.Text = "水";
            this.wednesdayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tuesdayLabel
            // 
            this.tuesdayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tuesdayLabel.Location = new System.Drawing.Point(80, 0);
            this.tuesdayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tuesdayLabel.Name = "tuesdayLabel";
            this.tuesdayLabel.Size = new System.Drawing.Size(80, 40);
            this.tuesdayLabel.TabIndex = 1;
            this.tuesdayLabel.Text = "火";
            this.tuesdayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateButton4_0
            // 
            this.dateButton4_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dateButton4_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateButton4_0.DrawFocus = true;
            this.dateButton4_0.ImageIndex = 0;
            this.dateButton4_0.Location = new System.Drawing.Point(0, 220);
            this.dateButton4_0.Margin = new System.Windows.Forms.Padding(0);
            this.dateButton4_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dateButton4_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dateButton4_0.Name = "dateButton4_0";
            this.dateButton4_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dateButton4_0.Size = new System.Drawing.Size(80, 60);
            this.dateButton4_0.TabIndex = 28;
            this.dateButton4_0.UseVisualStyleBackColor = true;
            this.dateButton4_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dateButton4_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dateButton4_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_1
            // 
            this.dataButton4_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_1.DrawFocus = true;
            this.dataButton4_1.ImageIndex = 0;
            this.dataButton4_1.Location = new System.Drawing.Point(80, 220);
            this.dataButton4_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_1.Name = "dataButton4_1";
            this.dataButton4_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_1.TabIndex = 29;
            this.dataButton4_1.UseVisualStyleBackColor = true;
            this.dataButton4_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_2
            // 
            this.dataButton4_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_2.DrawFocus = true;
            this.dataButton4_2.ImageIndex = 0;
            this.dataButton4_2.Location = new System.Drawing.Point(160, 220);
            this.dataButton4_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_2.Name = "dataButton4_2";
            this.dataButton4_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_2.TabIndex = 30;
            this.dataButton4_2.UseVisualStyleBackColor = true;
            this.dataButton4_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_3
            // 
            this.dataButton4_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_3.DrawFocus = true;
            this.dataButton4_3.ImageIndex = 0;
            this.dataButton4_3.Location = new System.Drawing.Point(240, 220);
            this.dataButton4_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_3.Name = "dataButton4_3";
            this.dataButton4_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_3.TabIndex = 31;
            this.dataButton4_3.UseVisualStyleBackColor = true;
            this.dataButton4_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_4
            // 
            this.dataButton4_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_4.DrawFocus = true;
            this.dataButton4_4.ImageIndex = 0;
            this.dataButton4_4.Location = new System.Drawing.Point(320, 220);
            this.dataButton4_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_4.Name = "dataButton4_4";
            this.dataButton4_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_4.TabIndex = 32;
            this.dataButton4_4.UseVisualStyleBackColor = true;
            this.dataButton4_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_5
            // 
            this.dataButton4_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_5.DrawFocus = true;
            this.dataButton4_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton4_5.ImageIndex = 0;
            this.dataButton4_5.Location = new System.Drawing.Point(400, 220);
            this.dataButton4_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_5.Name = "dataButton4_5";
            this.dataButton4_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_5.TabIndex = 33;
            this.dataButton4_5.UseVisualStyleBackColor = true;
            this.dataButton4_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton4_6
            // 
            this.dataButton4_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton4_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton4_6.DrawFocus = true;
            this.dataButton4_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton4_6.ImageIndex = 0;
            this.dataButton4_6.Location = new System.Drawing.Point(480, 220);
            this.dataButton4_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton4_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton4_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton4_6.Name = "dataButton4_6";
            this.dataButton4_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton4_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton4_6.TabIndex = 34;
            this.dataButton4_6.UseVisualStyleBackColor = true;
            this.dataButton4_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton4_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton4_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dateButton2_0
            // 
            this.dateButton2_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dateButton2_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateButton2_0.DrawFocus = true;
            this.dateButton2_0.ImageIndex = 0;
            this.dateButton2_0.Location = new System.Drawing.Point(0, 100);
            this.dateButton2_0.Margin = new System.Windows.Forms.Padding(0);
            this.dateButton2_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dateButton2_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dateButton2_0.Name = "dateButton2_0";
            this.dateButton2_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dateButton2_0.Size = new System.Drawing.Size(80, 60);
            this.dateButton2_0.TabIndex = 14;
            this.dateButton2_0.UseVisualStyleBackColor = true;
            this.dateButton2_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dateButton2_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dateButton2_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_1
            // 
            this.dataButton2_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_1.DrawFocus = true;
            this.dataButton2_1.ImageIndex = 0;
            this.dataButton2_1.Location = new System.Drawing.Point(80, 100);
            this.dataButton2_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_1.Name = "dataButton2_1";
            this.dataButton2_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_1.TabIndex = 15;
            this.dataButton2_1.UseVisualStyleBackColor = true;
            this.dataButton2_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_2
            // 
            this.dataButton2_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_2.DrawFocus = true;
            this.dataButton2_2.ImageIndex = 0;
            this.dataButton2_2.Location = new System.Drawing.Point(160, 100);
            this.dataButton2_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_2.Name = "dataButton2_2";
            this.dataButton2_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_2.TabIndex = 16;
            this.dataButton2_2.UseVisualStyleBackColor = true;
            this.dataButton2_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_3
            // 
            this.dataButton2_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_3.DrawFocus = true;
            this.dataButton2_3.ImageIndex = 0;
            this.dataButton2_3.Location = new System.Drawing.Point(240, 100);
            this.dataButton2_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_3.Name = "dataButton2_3";
            this.dataButton2_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_3.TabIndex = 17;
            this.dataButton2_3.UseVisualStyleBackColor = true;
            this.dataButton2_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_4
            // 
            this.dataButton2_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_4.DrawFocus = true;
            this.dataButton2_4.ImageIndex = 0;
            this.dataButton2_4.Location = new System.Drawing.Point(320, 100);
            this.dataButton2_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_4.Name = "dataButton2_4";
            this.dataButton2_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_4.TabIndex = 18;
            this.dataButton2_4.UseVisualStyleBackColor = true;
            this.dataButton2_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_5
            // 
            this.dataButton2_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_5.DrawFocus = true;
            this.dataButton2_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton2_5.ImageIndex = 0;
            this.dataButton2_5.Location = new System.Drawing.Point(400, 100);
            this.dataButton2_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_5.Name = "dataButton2_5";
            this.dataButton2_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_5.TabIndex = 19;
            this.dataButton2_5.UseVisualStyleBackColor = true;
            this.dataButton2_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton2_6
            // 
            this.dataButton2_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton2_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton2_6.DrawFocus = true;
            this.dataButton2_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton2_6.ImageIndex = 0;
            this.dataButton2_6.Location = new System.Drawing.Point(480, 100);
            this.dataButton2_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton2_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton2_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton2_6.Name = "dataButton2_6";
            this.dataButton2_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton2_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton2_6.TabIndex = 20;
            this.dataButton2_6.UseVisualStyleBackColor = true;
            this.dataButton2_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton2_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton2_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dateButton3_0
            // 
            this.dateButton3_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dateButton3_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateButton3_0.DrawFocus = true;
            this.dateButton3_0.ImageIndex = 0;
            this.dateButton3_0.Location = new System.Drawing.Point(0, 160);
            this.dateButton3_0.Margin = new System.Windows.Forms.Padding(0);
            this.dateButton3_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dateButton3_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dateButton3_0.Name = "dateButton3_0";
            this.dateButton3_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dateButton3_0.Size = new System.Drawing.Size(80, 60);
            this.dateButton3_0.TabIndex = 21;
            this.dateButton3_0.UseVisualStyleBackColor = true;
            this.dateButton3_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dateButton3_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dateButton3_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_1
            // 
            this.dataButton3_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_1.DrawFocus = true;
            this.dataButton3_1.ImageIndex = 0;
            this.dataButton3_1.Location = new System.Drawing.Point(80, 160);
            this.dataButton3_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_1.Name = "dataButton3_1";
            this.dataButton3_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_1.TabIndex = 22;
            this.dataButton3_1.UseVisualStyleBackColor = true;
            this.dataButton3_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_2
            // 
            this.dataButton3_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_2.DrawFocus = true;
            this.dataButton3_2.ImageIndex = 0;
            this.dataButton3_2.Location = new System.Drawing.Point(160, 160);
            this.dataButton3_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_2.Name = "dataButton3_2";
            this.dataButton3_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_2.TabIndex = 23;
            this.dataButton3_2.UseVisualStyleBackColor = true;
            this.dataButton3_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_3
            // 
            this.dataButton3_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_3.DrawFocus = true;
            this.dataButton3_3.ImageIndex = 0;
            this.dataButton3_3.Location = new System.Drawing.Point(240, 160);
            this.dataButton3_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_3.Name = "dataButton3_3";
            this.dataButton3_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_3.TabIndex = 24;
            this.dataButton3_3.UseVisualStyleBackColor = true;
            this.dataButton3_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_4
            // 
            this.dataButton3_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_4.DrawFocus = true;
            this.dataButton3_4.ImageIndex = 0;
            this.dataButton3_4.Location = new System.Drawing.Point(320, 160);
            this.dataButton3_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_4.Name = "dataButton3_4";
            this.dataButton3_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_4.TabIndex = 25;
            this.dataButton3_4.UseVisualStyleBackColor = true;
            this.dataButton3_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_5
            // 
            this.dataButton3_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_5.DrawFocus = true;
            this.dataButton3_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton3_5.ImageIndex = 0;
            this.dataButton3_5.Location = new System.Drawing.Point(400, 160);
            this.dataButton3_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_5.Name = "dataButton3_5";
            this.dataButton3_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_5.TabIndex = 26;
            this.dataButton3_5.UseVisualStyleBackColor = true;
            this.dataButton3_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton3_6
            // 
            this.dataButton3_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton3_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton3_6.DrawFocus = true;
            this.dataButton3_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton3_6.ImageIndex = 0;
            this.dataButton3_6.Location = new System.Drawing.Point(480, 160);
            this.dataButton3_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton3_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton3_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton3_6.Name = "dataButton3_6";
            this.dataButton3_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton3_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton3_6.TabIndex = 27;
            this.dataButton3_6.UseVisualStyleBackColor = true;
            this.dataButton3_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton3_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton3_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dateButton5_0
            // 
            this.dateButton5_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dateButton5_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateButton5_0.DrawFocus = true;
            this.dateButton5_0.ImageIndex = 0;
            this.dateButton5_0.Location = new System.Drawing.Point(0, 280);
            this.dateButton5_0.Margin = new System.Windows.Forms.Padding(0);
            this.dateButton5_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dateButton5_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dateButton5_0.Name = "dateButton5_0";
            this.dateButton5_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dateButton5_0.Size = new System.Drawing.Size(80, 60);
            this.dateButton5_0.TabIndex = 35;
            this.dateButton5_0.UseVisualStyleBackColor = true;
            this.dateButton5_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dateButton5_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dateButton5_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_1
            // 
            this.dataButton5_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_1.DrawFocus = true;
            this.dataButton5_1.ImageIndex = 0;
            this.dataButton5_1.Location = new System.Drawing.Point(80, 280);
            this.dataButton5_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_1.Name = "dataButton5_1";
            this.dataButton5_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_1.TabIndex = 36;
            this.dataButton5_1.UseVisualStyleBackColor = true;
            this.dataButton5_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_2
            // 
            this.dataButton5_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_2.DrawFocus = true;
            this.dataButton5_2.ImageIndex = 0;
            this.dataButton5_2.Location = new System.Drawing.Point(160, 280);
            this.dataButton5_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_2.Name = "dataButton5_2";
            this.dataButton5_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_2.TabIndex = 37;
            this.dataButton5_2.UseVisualStyleBackColor = true;
            this.dataButton5_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_3
            // 
            this.dataButton5_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_3.DrawFocus = true;
            this.dataButton5_3.ImageIndex = 0;
            this.dataButton5_3.Location = new System.Drawing.Point(240, 280);
            this.dataButton5_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_3.Name = "dataButton5_3";
            this.dataButton5_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_3.TabIndex = 38;
            this.dataButton5_3.UseVisualStyleBackColor = true;
            this.dataButton5_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_4
            // 
            this.dataButton5_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_4.DrawFocus = true;
            this.dataButton5_4.ImageIndex = 0;
            this.dataButton5_4.Location = new System.Drawing.Point(320, 280);
            this.dataButton5_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_4.Name = "dataButton5_4";
            this.dataButton5_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_4.TabIndex = 39;
            this.dataButton5_4.UseVisualStyleBackColor = true;
            this.dataButton5_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_5
            // 
            this.dataButton5_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_5.DrawFocus = true;
            this.dataButton5_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton5_5.ImageIndex = 0;
            this.dataButton5_5.Location = new System.Drawing.Point(400, 280);
            this.dataButton5_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_5.Name = "dataButton5_5";
            this.dataButton5_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_5.TabIndex = 40;
            this.dataButton5_5.UseVisualStyleBackColor = true;
            this.dataButton5_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton5_6
            // 
            this.dataButton5_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton5_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton5_6.DrawFocus = true;
            this.dataButton5_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton5_6.ImageIndex = 0;
            this.dataButton5_6.Location = new System.Drawing.Point(480, 280);
            this.dataButton5_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton5_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton5_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton5_6.Name = "dataButton5_6";
            this.dataButton5_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton5_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton5_6.TabIndex = 41;
            this.dataButton5_6.UseVisualStyleBackColor = true;
            this.dataButton5_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton5_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton5_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_0
            // 
            this.dataButton6_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_0.DrawFocus = true;
            this.dataButton6_0.ImageIndex = 0;
            this.dataButton6_0.Location = new System.Drawing.Point(0, 340);
            this.dataButton6_0.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_0.Name = "dataButton6_0";
            this.dataButton6_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_0.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_0.TabIndex = 42;
            this.dataButton6_0.UseVisualStyleBackColor = true;
            this.dataButton6_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_1
            // 
            this.dataButton6_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_1.DrawFocus = true;
            this.dataButton6_1.ImageIndex = 0;
            this.dataButton6_1.Location = new System.Drawing.Point(80, 340);
            this.dataButton6_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_1.Name = "dataButton6_1";
            this.dataButton6_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_1.TabIndex = 43;
            this.dataButton6_1.UseVisualStyleBackColor = true;
            this.dataButton6_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_2
            // 
            this.dataButton6_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_2.DrawFocus = true;
            this.dataButton6_2.ImageIndex = 0;
            this.dataButton6_2.Location = new System.Drawing.Point(160, 340);
            this.dataButton6_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_2.Name = "dataButton6_2";
            this.dataButton6_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_2.TabIndex = 44;
            this.dataButton6_2.UseVisualStyleBackColor = true;
            this.dataButton6_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_3
            // 
            this.dataButton6_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_3.DrawFocus = true;
            this.dataButton6_3.ImageIndex = 0;
            this.dataButton6_3.Location = new System.Drawing.Point(240, 340);
            this.dataButton6_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_3.Name = "dataButton6_3";
            this.dataButton6_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_3.TabIndex = 45;
            this.dataButton6_3.UseVisualStyleBackColor = true;
            this.dataButton6_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_4
            // 
            this.dataButton6_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_4.DrawFocus = true;
            this.dataButton6_4.ImageIndex = 0;
            this.dataButton6_4.Location = new System.Drawing.Point(320, 340);
            this.dataButton6_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_4.Name = "dataButton6_4";
            this.dataButton6_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_4.TabIndex = 46;
            this.dataButton6_4.UseVisualStyleBackColor = true;
            this.dataButton6_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_5
            // 
            this.dataButton6_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_5.DrawFocus = true;
            this.dataButton6_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton6_5.ImageIndex = 0;
            this.dataButton6_5.Location = new System.Drawing.Point(400, 340);
            this.dataButton6_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_5.Name = "dataButton6_5";
            this.dataButton6_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_5.TabIndex = 47;
            this.dataButton6_5.UseVisualStyleBackColor = true;
            this.dataButton6_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton6_6
            // 
            this.dataButton6_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton6_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton6_6.DrawFocus = true;
            this.dataButton6_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton6_6.ImageIndex = 0;
            this.dataButton6_6.Location = new System.Drawing.Point(480, 340);
            this.dataButton6_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton6_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton6_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton6_6.Name = "dataButton6_6";
            this.dataButton6_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton6_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton6_6.TabIndex = 48;
            this.dataButton6_6.UseVisualStyleBackColor = true;
            this.dataButton6_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton6_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton6_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dateButton1_0
            // 
            this.dateButton1_0.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dateButton1_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateButton1_0.DrawFocus = true;
            this.dateButton1_0.ImageIndex = 0;
            this.dateButton1_0.Location = new System.Drawing.Point(0, 40);
            this.dateButton1_0.Margin = new System.Windows.Forms.Padding(0);
            this.dateButton1_0.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dateButton1_0.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dateButton1_0.Name = "dateButton1_0";
            this.dateButton1_0.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dateButton1_0.Size = new System.Drawing.Size(80, 60);
            this.dateButton1_0.TabIndex = 7;
            this.dateButton1_0.Tag = "";
            this.dateButton1_0.UseVisualStyleBackColor = true;
            this.dateButton1_0.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dateButton1_0.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dateButton1_0.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_1
            // 
            this.dataButton1_1.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_1.DrawFocus = true;
            this.dataButton1_1.ImageIndex = 0;
            this.dataButton1_1.Location = new System.Drawing.Point(80, 40);
            this.dataButton1_1.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_1.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_1.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_1.Name = "dataButton1_1";
            this.dataButton1_1.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_1.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_1.TabIndex = 8;
            this.dataButton1_1.UseVisualStyleBackColor = true;
            this.dataButton1_1.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_1.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_1.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_2
            // 
            this.dataButton1_2.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_2.DrawFocus = true;
            this.dataButton1_2.ImageIndex = 0;
            this.dataButton1_2.Location = new System.Drawing.Point(160, 40);
            this.dataButton1_2.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_2.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_2.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_2.Name = "dataButton1_2";
            this.dataButton1_2.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_2.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_2.TabIndex = 9;
            this.dataButton1_2.UseVisualStyleBackColor = true;
            this.dataButton1_2.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_2.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_2.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_3
            // 
            this.dataButton1_3.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_3.DrawFocus = true;
            this.dataButton1_3.ImageIndex = 0;
            this.dataButton1_3.Location = new System.Drawing.Point(240, 40);
            this.dataButton1_3.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_3.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_3.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_3.Name = "dataButton1_3";
            this.dataButton1_3.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_3.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_3.TabIndex = 10;
            this.dataButton1_3.UseVisualStyleBackColor = true;
            this.dataButton1_3.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_3.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_3.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_4
            // 
            this.dataButton1_4.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_4.DrawFocus = true;
            this.dataButton1_4.ImageIndex = 0;
            this.dataButton1_4.Location = new System.Drawing.Point(320, 40);
            this.dataButton1_4.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_4.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_4.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_4.Name = "dataButton1_4";
            this.dataButton1_4.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_4.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_4.TabIndex = 11;
            this.dataButton1_4.UseVisualStyleBackColor = true;
            this.dataButton1_4.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_4.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_4.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_5
            // 
            this.dataButton1_5.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_5.DrawFocus = true;
            this.dataButton1_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(124)))), ((int)(((byte)(248)))));
            this.dataButton1_5.ImageIndex = 0;
            this.dataButton1_5.Location = new System.Drawing.Point(400, 40);
            this.dataButton1_5.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_5.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_5.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_5.Name = "dataButton1_5";
            this.dataButton1_5.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_5.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_5.TabIndex = 12;
            this.dataButton1_5.UseVisualStyleBackColor = true;
            this.dataButton1_5.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_5.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_5.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // dataButton1_6
            // 
            this.dataButton1_6.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_nodata;
            this.dataButton1_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataButton1_6.DrawFocus = true;
            this.dataButton1_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.dataButton1_6.ImageIndex = 0;
            this.dataButton1_6.Location = new System.Drawing.Point(480, 40);
            this.dataButton1_6.Margin = new System.Windows.Forms.Padding(0);
            this.dataButton1_6.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_pressed;
            this.dataButton1_6.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_focused;
            this.dataButton1_6.Name = "dataButton1_6";
            this.dataButton1_6.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.bt_calendar_data;
            this.dataButton1_6.Size = new System.Drawing.Size(80, 60);
            this.dataButton1_6.TabIndex = 13;
            this.dataButton1_6.UseVisualStyleBackColor = true;
            this.dataButton1_6.Paint += new System.Windows.Forms.PaintEventHandler(this.dateButton_Paint);
            this.dataButton1_6.DoubleClick += new System.EventHandler(this.dateButton_DoubleClick);
            this.dataButton1_6.Click += new System.EventHandler(this.dateButton_Click);
            // 
            // mondayLabel
            // 
            this.mondayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mondayLabel.Location = new System.Drawing.Point(0, 0);
            this.mondayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mondayLabel.Name = "mondayLabel";
            this.mondayLabel.Size = new System.Drawing.Size(80, 40);
            this.mondayLabel.TabIndex = 0;
            this.mondayLabel.Text = "月";
            this.mondayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // movePrevButton
            // 
            this.movePrevButton.ImageIndex = 0;
            this.movePrevButton.IsImageCenter = true;
            this.movePrevButton.Location = new System.Drawing.Point(167, 33);
            this.movePrevButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_left_pressed;
            this.movePrevButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_left_focused;
            this.movePrevButton.Name = "movePrevButton";
            this.movePrevButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_left_normal;
            this.movePrevButton.Size = new System.Drawing.Size(24, 24);
            this.movePrevButton.TabIndex = 0;
            this.movePrevButton.UseVisualStyleBackColor = true;
            this.movePrevButton.Click += new System.EventHandler(this.movePrevButton_Click);
            // 
            // moveNextButton
            // 
            this.moveNextButton.ImageIndex = 0;
            this.moveNextButton.IsImageCenter = true;
            this.moveNextButton.Location = new System.Drawing.Point(406, 33);
            this.moveNextButton.MouseDownImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_right_pressed;
            this.moveNextButton.MouseOverImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_right_focused;
            this.moveNextButton.Name = "moveNextButton";
            this.moveNextButton.NormalImage = global::LansaNo.Briterel.Common.Properties.Resources.sw_arrow_right_normal;
            this.moveNextButton.Size = new System.Drawing.Size(24, 24);
            this.moveNextButton.TabIndex = 5;
            this.moveNextButton.UseVisualStyleBackColor = true;
            this.moveNextButton.Click += new System.EventHandler(this.moveNextButton_Click);
            // 
            // yearLabel
            // 
            this.yearLabel.AutoSize = true;
            this.yearLabel.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.yearLabel.Location = new System.Drawing.Point(212, 33);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(61, 30);
            this.yearLabel.TabIndex = 1;
            this.yearLabel.Text = "2014";
            // 
            // unitYearLabel
            // 
            this.unitYearLabel.AutoSize = true;
            this.unitYearLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.unitYearLabel.Location = new System.Drawing.Point(273, 37);
            this.unitYearLabel.Name = "unitYearLabel";
            this.unitYearLabel.Size = new System.Drawing.Size(26, 24);
            this.unitYearLabel.TabIndex = 2;
            this.unitYearLabel.Text = "年";
            // 
            // monthLabel
            // 
            this.monthLabel.Font = new System.Drawing.Font("メイリオ", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.monthLabel.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.monthLabel.Location = new System.Drawing.Point(295, 14);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(75, 48);
            this.monthLabel.TabIndex = 3;
            this.monthLabel.Text = "12";
            this.monthLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // unitMonthLabel
            // 
            this.unitMonthLabel.AutoSize = true;
            this.unitMonthLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.unitMonthLabel.Location = new System.Drawing.Point(362, 36);
            this.unitMonthLabel.Name = "unitMonthLabel";
            this.unitMonthLabel.Size = new System.Drawing.Size(26, 24);
            this.unitMonthLabel.TabIndex = 4;
            this.unitMonthLabel.Text = "月";
            // 
            // CalendarPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(606, 522);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "CalendarPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CalendarPopup_Load);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton movePrevButton;
        /// <summary>
        /// SetCalendar picks buttons by cell position with GetControlFromPosition, so the cell each
        /// button is added to, not its field name, decides which date it shows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label unitMonthLabel;
        private System.Windows.Forms.Label monthLabel;
        private System.Windows.Forms.Label unitYearLabel;
        private System.Windows.Forms.Label yearLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton moveNextButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dateButton1_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_5;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_4;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton6_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_5;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_4;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_1;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dateButton5_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dateButton4_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dateButton3_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dateButton2_0;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton1_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_2;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_5;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton2_4;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_5;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_5;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton4_4;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_4;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_3;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_6;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton5_5;
        private System.Windows.Forms.Label mondayLabel;
        private System.Windows.Forms.Label sundayLabel;
        private System.Windows.Forms.Label saturdayLabel;
        private System.Windows.Forms.Label fridayLabel;
        private System.Windows.Forms.Label thursdayLabel;
        private System.Windows.Forms.Label wednesdayLabel;
        private System.Windows.Forms.Label tuesdayLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SImageButton dataButton3_4;
    }
}
