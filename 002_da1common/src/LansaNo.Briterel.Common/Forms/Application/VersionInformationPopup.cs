using System;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// ソフトウェアの名前とバージョンを表示するポップアップです。
    /// </summary>
    public partial class VersionInformationPopup : BaseDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionInformationPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 表示時に現在のバージョンを表示します。
        /// </summary>
        private void VersionInformationPopup_Load(object sender, EventArgs e)
        {
            this.versionLabel.Text = "バージョン " + VersionUtil.CurrentVersionR;
        }

        #endregion
    }
}
