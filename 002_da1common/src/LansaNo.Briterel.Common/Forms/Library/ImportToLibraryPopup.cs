using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;

namespace LansaNo.Briterel.Common.Forms.Library
{
    /// <summary>
    /// ライブラリへ取り込むストックデータ（フォルダー・名刺データファイル）と取り込み先のライブラリを
    /// 選んでもらうポップアップです。データは追加ボタンかドラッグ＆ドロップで一覧に加えます。
    /// 呼び出し元はモードレスで表示し、閉じたときに TargetLibrary と ImportPathList を読みます。
    /// </summary>
    public partial class ImportToLibraryPopup : BaseDialog
    {
        #region フィールド

        /// <summary>取り込み先に選べるライブラリ</summary>
        private List<LibraryManagementData> libraryList = new List<LibraryManagementData>();

        /// <summary>取り込み先のライブラリ</summary>
        private LibraryManagementData targetLibrary;

        #endregion

        #region プロパティ

        /// <summary>
        /// 取り込み先のライブラリを取得・設定します。
        /// </summary>
        public LibraryManagementData TargetLibrary
        {
            get
            {
                int index = this.libraryComboBox.SelectedIndex;
                return index < 0 ? this.targetLibrary : this.libraryList[index];
            }
            set
            {
                this.targetLibrary = value;
            }
        }

        /// <summary>
        /// 取り込むフォルダー・ファイルのパスの一覧を取得します。
        /// </summary>
        public List<string> ImportPathList
        {
            get
            {
                List<string> list = new List<string>();
                foreach (object item in this.importPathListBox.Items)
                {
                    list.Add((string)item);
                }
                return list;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportToLibraryPopup()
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
            this.okButton.Enabled = this.importPathListBox.Items.Count > 0 && this.libraryComboBox.SelectedIndex >= 0;
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// 取り込み先に選べるライブラリを並べ、渡されたライブラリを選びます。
        /// </summary>
        private void ImportToLibraryPopup_Load(object sender, EventArgs e)
        {
            try
            {
                this.libraryList = SystemDatabaseModel.Instance.SelectAllLibrary();
                foreach (LibraryManagementData library in this.libraryList)
                {
                    this.libraryComboBox.Items.Add(library.LibraryName);
                    if (this.targetLibrary != null && library.LibraryId == this.targetLibrary.LibraryId)
                    {
                        this.libraryComboBox.SelectedIndex = this.libraryComboBox.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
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
        /// 取り込み先のライブラリを選んだとき
        /// </summary>
        private void libraryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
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
