using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// 起動時に表示するスプラッシュ画面です。アプリケーション名と版を表示し、しばらくすると自分で閉じます。
    /// </summary>
    public class SplashWindow : Form
    {
        #region フィールド

        /// <summary>表示を終える時間（ミリ秒）</summary>
        private const int DisplayMilliseconds = 2000;

        /// <summary>閉じるためのタイマー</summary>
        private Timer timer;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SplashWindow クラスのインスタンスを初期化します。
        /// </summary>
        public SplashWindow()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.ForeColor = Color.White;
            this.ClientSize = new Size(480, 240);
            this.Font = new Font("メイリオ", 9F);
            this.Text = AppSettings.ApplicationName;

            this.timer = new Timer();
            this.timer.Interval = DisplayMilliseconds;
            this.timer.Tick += delegate
            {
                this.timer.Stop();
                this.Close();
            };
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示したら閉じるまでの時間を計り始めます。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.timer.Start();
        }

        /// <summary>
        /// アプリケーション名と版を描きます。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            using (Font titleFont = new Font(this.Font.FontFamily, 28F, FontStyle.Bold))
            using (Pen pen = new Pen(Color.FromArgb(96, 96, 96)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
                TextRenderer.DrawText(e.Graphics, AppSettings.ApplicationName, titleFont,
                    new Rectangle(0, 60, this.ClientSize.Width, 60), this.ForeColor, TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(e.Graphics, "Version " + version.ToString(3), this.Font,
                    new Rectangle(0, 140, this.ClientSize.Width, 24), Color.FromArgb(200, 200, 200), TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(e.Graphics, "起動しています…", this.Font,
                    new Rectangle(0, 190, this.ClientSize.Width, 24), Color.FromArgb(160, 160, 160), TextFormatFlags.HorizontalCenter);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
