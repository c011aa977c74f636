using System;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    /// <summary>
    /// DNH11・DNH20 のバックアップデータの展開方法を選ぶポップアップです。
    /// ボックスを選んでいるとき（BoxName が null でないとき）だけ、ボックスへの追加を選べます。
    /// </summary>
    public partial class SelectCatseye2BackupExpandMethodPopup : BaseDialog
    {
        #region メンバー

        /// <summary>
        /// バックアップデータの展開方法
        /// </summary>
        private Catseye2BackupExpandMethod backupExpandMethod = Catseye2BackupExpandMethod.Unknown;

        #endregion

        #region プロパティ

        /// <summary>
        /// 展開先のストック名を取得・設定します。
        /// </summary>
        public string StockName { get; set; }

        /// <summary>
        /// 展開先のボックス名を取得・設定します（ボックスを選んでいないときは null）。
        /// </summary>
        public string BoxName { get; set; }

        /// <summary>
        /// 展開先が本体かどうかを取得・設定します。
        /// </summary>
        public bool IsDevice { get; set; }

        /// <summary>
        /// 選ばれた展開方法を取得します。
        /// </summary>
        public Catseye2BackupExpandMethod BackupExpandMethod
        {
            get { return this.backupExpandMethod; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCatseye2BackupExpandMethodPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 表示時に展開先の名前を選択肢に表示します。
        /// </summary>
        private void SelectCatseye2BackupExpandMethodPopup_Load(object sender, EventArgs e)
        {
            string target = (this.IsDevice ? "本体" : "ストック") + "「" + this.StockName + "」";
            this.addToBoxRadioButton.Text = "ボックス「" + this.BoxName + "」に追加する";
            this.addToBoxRadioButton.Visible = this.BoxName != null;
            this.addToFolderRadioButton.Text = target + "に追加する";
            this.overwriteToFolderRadioButton.Text = target + "のデータを上書きする";
        }

        /// <summary>
        /// ラジオボタンチェック変更
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.addToBoxRadioButton.Checked
                || this.addToFolderRadioButton.Checked
                || this.overwriteToFolderRadioButton.Checked;
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.addToBoxRadioButton.Checked)
            {
                this.backupExpandMethod = Catseye2BackupExpandMethod.AddToBox;
            }
            else if (this.addToFolderRadioButton.Checked)
            {
                this.backupExpandMethod = Catseye2BackupExpandMethod.AddToFolder;
            }
            else if (this.overwriteToFolderRadioButton.Checked)
            {
                this.backupExpandMethod = Catseye2BackupExpandMethod.OverwriteToFolder;
            }
            else
            {
                this.backupExpandMethod = Catseye2BackupExpandMethod.Unknown;
            }
        }

        #endregion
    }
}
