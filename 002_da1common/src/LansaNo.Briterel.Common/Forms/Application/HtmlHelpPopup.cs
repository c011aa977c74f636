using System;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// HTML のヘルプ（プログラムのフォルダーの help\index.html）を表示するポップアップです。
    /// モードレスで表示し、閉じても破棄せずに隠すだけなので、同じインスタンスを何度でも表示できます。
    /// ヘルプファイルがないときは表示せずに、読み込めない旨を知らせます。
    /// </summary>
    public partial class HtmlHelpPopup : BaseDialog
    {
        #region 定数

        /// <summary>ヘルプのフォルダー名</summary>
        private const string HelpFolderName = "help";

        /// <summary>ヘルプの目次のファイル名</summary>
        private const string HelpFileName = "index.html";

        #endregion

        #region フィールド

        /// <summary>表示する場所（URL の # 以降）</summary>
        private string fragment;

        /// <summary>開いている URL</summary>
        private string navigatedUrl;

        /// <summary>ヘルプファイルが読み込めない旨を知らせたかどうか</summary>
        private bool errorShown;

        #endregion

        #region プロパティ

        /// <summary>
        /// ヘルプの中の表示する場所（URL の # 以降、例："!/using_mobile"）を取得・設定します。null のときは目次を表示します。
        /// </summary>
        public string Fragment
        {
            get { return this.fragment; }
            set
            {
                this.fragment = value;
                this.errorShown = false;
            }
        }

        /// <summary>
        /// ヘルプファイルのパスを取得します。
        /// </summary>
        public static string HelpFilePath
        {
            get { return Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, HelpFolderName), HelpFileName); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HtmlHelpPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 表示するときにヘルプを読み込みます。ヘルプファイルがなければ表示しません。
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && !this.DesignMode && !NavigateHelp())
            {
                if (!this.errorShown)
                {
                    this.errorShown = true;
                    MessagePopup.ErrorLoadHelpFileFailed(this.Owner);
                }
                value = false;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// ヘルプファイルの Fragment の場所を開きます。
        /// </summary>
        /// <returns>ヘルプファイルがあれば true</returns>
        private bool NavigateHelp()
        {
            string path = HelpFilePath;
            if (!File.Exists(path))
            {
                return false;
            }

            UriBuilder uri = new UriBuilder(new Uri(path));
            uri.Fragment = this.fragment ?? string.Empty;
            if (uri.Uri.AbsoluteUri != this.navigatedUrl)
            {
                this.navigatedUrl = uri.Uri.AbsoluteUri;
                this.helpWebBrowser.Navigate(uri.Uri);
            }
            return true;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 閉じるボタン押下時は隠します。
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// ユーザーが閉じようとしたときは破棄せずに隠します。
        /// </summary>
        private void HtmlHelpPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #endregion
    }
}
