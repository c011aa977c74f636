using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Stock
{
    /// <summary>
    /// ストックへ取り込むストックデータ（フォルダー・名刺データファイル）を選んでもらうポップアップです。
    /// データは追加ボタンかドラッグ＆ドロップで一覧に加えます。
    /// 呼び出し元はモードレスで表示し、閉じたときに TargetStock と ImportPathList を読みます。
    /// </summary>
    public partial class ImportToStockPopup : BaseDialog
    {
        #region フィールド

        /// <summary>取り込み先のストック</summary>
        private StockManagementData targetStock;

        #endregion

        #region プロパティ

        /// <summary>
        /// 取り込み先のストックを取得・設定します。
        /// </summary>
        public StockManagementData TargetStock
        {
            get
            {
                return this.targetStock;
            }
            set
            {
                this.targetStock = value;
                this.targetStockLabel.Text = value == null ? string.Empty : value.StockName;
            }
        }

        /// <summary>
        /// 取り込むフォルダー・ファイルの一覧を取得します（要素は パス と ストック ID（ない場合は null）の組）。
        /// </summary>
        public List<string[]> ImportPathList
        {
            get
            {
                List<string[]> list = new List<string[]>();
                foreach (object item in this.importPathListBox.Items)
                {
                    list.Add(new string[] { (string)item, null });
                }
                return list;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportToStockPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// フォルダー・ファイルを取り込む一覧に加えます（すでにあるものは加えません）。
        /// </summary>
        private void AddImportPaths(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                if ((Directory.Exists(path) || File.Exists(path)) && !this.importPathListBox.Items.Contains(path))
                {
                    this.importPathListBox.Items.Add(path);
                }
            }
            this.okButton.Enabled = this.importPathListBox.Items.Count > 0;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 取り込む・キャンセルボタン押下時は閉じます（モードレスで表示されるため、DialogResult だけでは閉じません）。
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// フォルダーを追加します。
        /// </summary>
        private void addFolderButton_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                AddImportPaths(new string[] { this.folderBrowserDialog.SelectedPath });
            }
        }

        /// <summary>
        /// 名刺データファイルを追加します。
        /// </summary>
        private void addFileButton_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                AddImportPaths(this.openFileDialog.FileNames);
            }
        }

        /// <summary>
        /// 選んでいるものを一覧から除きます。
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            if (this.importPathListBox.SelectedIndex >= 0)
            {
                this.importPathListBox.Items.RemoveAt(this.importPathListBox.SelectedIndex);
            }
            AddImportPaths(new string[0]);
        }

        /// <summary>
        /// フォルダー・ファイルがドラッグされたときは受け入れます。
        /// </summary>
        private void importPathListBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// ドロップされたフォルダー・ファイルを一覧に加えます。
        /// </summary>
        private void importPathListBox_DragDrop(object sender, DragEventArgs e)
        {
            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths != null)
            {
                AddImportPaths(paths);
            }
        }

        #endregion
    }
}
