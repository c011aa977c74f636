/*
 * A tutorial page that chooses the folder (library) and the first stock where the device's
 * auto-saved card data goes. The entered path and stock name are kept in two static fields, so
 * they outlive each page instance and are shown again when the page is revisited. They are first
 * set on load from the serial number and from the first registered library, or from a default
 * folder. OnNext runs ChangeLibraryPath, then ChangeStockName, and saves each static value only
 * after its step succeeds. It then points the device's auto-save settings at the resulting stock.
 * The order matters: ChangeStockName looks up the library by the newly entered path, which only
 * exists after ChangeLibraryPath.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings
{
    /// <summary>
    /// キャラカルの初期化手順-データ保存先確認画面
    /// </summary>
    public class CaracalSetting09SelectSaveTargetContainer : BaseTutorialContainer
    {
        #region フィールド
        /// <summary>一時ライブラリパス</summary>
        private static String LibraryPath = string.Empty;

        /// <summary>一時ストック名称</summary>
        private static String StockName = string.Empty;
        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public CaracalSetting09SelectSaveTargetContainer()
        {
            InitializeComponent();
        }
        #endregion

        #region 抽象プロパティ実装
        /// <summary>
        /// チュートリアルステップを取得します。
        /// </summary>
        public override TutorialStep TutorialStep
        {
            get
            {
                return TutorialStep.CaracalSettingSelectSaveTarget;
            }
        }
        /// <summary>
        /// タイトルを取得します。
        /// </summary>
        public override string Title
        {
            get
            {
                return "名刺データ保存先の確認";
            }
        }
        /// <summary>
        /// 次へのキャプションを取得します。
        /// </summary>
        public override string NextCaption
        {
            get
            {
                return "O　K";
            }
        }
        /// <summary>
        /// 前へのキャプションを取得します。
        /// </summary>
        public override string PrevCaption
        {
            get
            {
                return "戻る";
            }
        }
        /// <summary>
        /// 代替のキャプションを取得します。
        /// </summary>
        public override string AlternateCaption
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// 次へが押下可能かどうかを返します。
        /// </summary>
        public override bool NextEnabled
        {
            get
            {
                // Only the stock name is checked; whitespace-only text disables Next, and the path
                // is not checked here.
                if (string.IsNullOrWhiteSpace(inputStockNameTextBox.Text)) 
                {
                    return false;
                }
                
                return true;
            }
        }

        /// <summary>
        /// 戻るが押下可能かどうかを返します。
        /// </summary>
        public override bool PrevEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 代替が押下可能かどうかを返します。
        /// </summary>
        public override bool AlternateEnabled
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 次へが押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnNext()
        {
            // ライブラリパスを処理する。
            if (ChangeLibraryPath() != ProcessResult.Success) 
            {
                // A failed library step stops before any stock change, leaving LibraryPath at its
                // old value so the next attempt compares against that.
                return TutorialStep.Unknown;
            }
            var inputLibraryPath = inputPathTextBox.Text;
            // LibraryPath now holds the path just applied, and it is the "before" path on any
            // later visit.
            LibraryPath = inputLibraryPath;

            // ストック名称を処理する。
            if (ChangeStockName () != ProcessResult.Success) 
            {
                // StockName stays at its previous value when the stock step fails, so a retry
                // still finds the old stock by that name.
                return TutorialStep.Unknown;
            }
            var inputStockName = inputStockNameTextBox.Text;
            StockName = inputStockName;

            // ストックを本体の自動保存の設定の保存先にする
            var model = SystemDatabaseModel.Instance;
            // The stock is looked up by the trimmed name inside the library now registered at the
            // entered path.
            var stock = model.SelectByStockName(inputStockName.Trim(), model.SelectByLibraryPath(inputLibraryPath).LibraryId);
            // The current settings are read and only the kind and target ID are changed, so the
            // other auto-save settings are written back as they were.
            var settings = Model.Remoting.BriterelIpcClient.GetCaracalAutoSaveSettings(this.SerialNumber);
            settings.SaveTargetDataKind = DataKind.Stock;
            settings.SaveTargetID = stock.StockId;
            Model.Remoting.BriterelIpcClient.SetCaracalAutoSaveSettings(this.SerialNumber, settings);


            // 次へ進む。
            return (TutorialStep)((int)this.TutorialStep + 1);
        }


        /// <summary>
        /// ライブラリパスを処理する。
        /// </summary>
        /// <returns></returns>
        private ProcessResult ChangeLibraryPath()
        {
            // Starts from the path saved in the static field, not from the text box, so that the
            // existing library can be found before it is moved.
            var model = SystemDatabaseModel.Instance;

            var beforLibraryPath = LibraryPath;
            var inputLibraryPath = inputPathTextBox.Text;

            LibraryManagementData library;
            try
            {
                library = model.SelectByLibraryPath(beforLibraryPath);
                // ライブラリがまだない（新しいユーザーの）場合は、表示したフォルダをライブラリとして登録する
                if (library == null && model.SelectAllLibrary().Count == 0)
                {
                    // A library is registered only when none exist at all; its name is the last
                    // path segment, for example a path ending in "Cards" gives "Cards", and its
                    // DisplayOrder is the current maximum plus one.
                    library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = Path.GetFileName(beforLibraryPath),
                        Path = beforLibraryPath, DisplayOrder = model.GetLibraryMaxDisplayOrder() + 1 };
                    model.InsertLibraryManagementData(library);
                }
                // データベースが見つからない場合
                if (library == null)
                {
                    // エラー（ライブラリが見つからない）
                    MessagePopup.ErrorLibraryNotFound(this.FindForm());
                    // Libraries exist but none is at the saved path, so an error is shown and
                    // nothing is changed.
                    return ProcessResult.Fail;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorDatabase(this.FindForm(), ex);
                return ProcessResult.Fail;
            }

            // パス変更
            ProcessResult result;

            // The comparison ignores case through ToUpper, so "c:\data" and "C:\DATA" count as the
            // same path and no move is made.
            if (beforLibraryPath.ToUpper() != inputLibraryPath.ToUpper())
            {
                var controller = new LibraryController(this.FindForm());
                result = controller.EditLibraryPath(library, inputLibraryPath);
            }
            else
            {
                result = ProcessResult.Success;
            }

            // 変更したフォルダの該当するストックを以降のためにロードさせる
            var stockController = new StockController(this.FindForm());
            // The stocks are loaded after either branch, even when EditLibraryPath did not
            // succeed. A null list fails the step; otherwise the path-edit result is returned.
            if (stockController.LoadStockList(library) == null) 
            {
                return ProcessResult.Fail;
            }

            return result;
        }


        /// <summary>
        /// ストック名称を処理する。
        /// </summary>
        /// <returns></returns>
        private ProcessResult ChangeStockName()
        {
            // The saved name is used as it is, while the input is trimmed, so " A " entered
            // earlier and "A" now count as different names.
            var beforeStockName = StockName;
            var inputStockName = inputStockNameTextBox.Text.Trim();
            var inputLibraryPath = inputPathTextBox.Text;


            var model = SystemDatabaseModel.Instance;

            LibraryManagementData library;
            StockManagementData stock = null;
            try
            {
                // Uses the new path from the text box, which ChangeLibraryPath has just applied.
                library = model.SelectByLibraryPath(inputLibraryPath);

                if (library == null)
                {
                    // エラー（ライブラリが見つからない）
                    MessagePopup.ErrorLibraryNotFound(this.FindForm());
                    return ProcessResult.Fail;
                }

                stock = model.SelectByStockName(beforeStockName, library.LibraryId);

                // DBに存在し、名称が変わらない場合、処理をしない
                if (stock != null && beforeStockName == inputStockName)
                {
                    // If the stock exists and its name is unchanged, nothing is written.
                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorDatabase(this.FindForm(), ex);
                return ProcessResult.Fail;
            }

            var controller = new StockController(this.FindForm());
            ProcessResult rt;

            // DBに存在しなかった場合、新規作成
            if (stock == null)
            {
                // ストック作成
                rt = controller.AddStock(library, inputStockName, DeviceIds.Caracal);
            }
            // DBに存在した場合、名称編集
            else
            {
                // An existing stock is renamed in place; when no stock was found under the old
                // name, a new one is created above for the Caracal device.
                rt = controller.EditStockName(stock, inputStockName);
            }

            return rt;
        }



        /// <summary>
        /// 戻るが押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnPrev()
        {
            // The previous page is the enum value one below this page's step.
            return (TutorialStep)((int)this.TutorialStep - 1);
        }
        /// <summary>
        /// 代替が押下された際に動作を行います。
        /// </summary>
        /// <returns>チュートリアルステップ</returns>
        public override TutorialStep OnAlternate()
        {
            return TutorialStep.Unknown;
        }
        #endregion


        #region イベントハンドラ
        /// <summary>
        /// フォルダ選択ボタンイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void selectFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // フォルダを選択する
                this.folderBrowserDialog.Description = "名刺データを保存するフォルダを選んでください。";
                // The chosen folder replaces the text, which is read-only in the designer; this
                // raises TextChanged.
                if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.inputPathTextBox.Text = this.folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void inputPathTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnStateChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// テキスト変更イベント（ストック名称）
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void inputStockNameTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnStateChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void CaracalSettingSelectSaveTargetContainer_Load(object sender, EventArgs e)
        {
            try
            {

                // ストック名の初期値を本体のシリアルにする。
                if (string.IsNullOrEmpty(StockName))
                {
                    // The defaults are set only while StockName is empty, which in practice means
                    // the first load in the process; the device serial number becomes the stock
                    // name.
                    StockName = this.SerialNumber;




                    var model = SystemDatabaseModel.Instance;
                    try
                    {
                        var libraries = model.SelectAllLibrary();
                        // Uses the first library returned if any exist, otherwise the default
                        // card-data folder.
                        LibraryPath = libraries.Count > 0 ? libraries[0].Path : FileNameConstants.DefaultNameCardDataFolderPath;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("例外発生", ex);
                        MessagePopup.ErrorDatabase(this.FindForm(), ex);
                        // On a database error the page still shows the default folder, so the user
                        // can continue.
                        LibraryPath = FileNameConstants.DefaultNameCardDataFolderPath;
                    }
                }

                // The boxes always show the static values, so earlier entries reappear when the
                // user comes back to this page.
                this.inputStockNameTextBox.Text = StockName;
                this.inputPathTextBox.Text = LibraryPath;
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this.FindForm(), ex);
            }
        }
        /// <summary>
        /// フォーカス消失イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void inputPathTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string path = this.inputPathTextBox.Text;
                if (!string.IsNullOrEmpty(path))
                {
                    // Path.GetFullPath turns a relative path into an absolute one. An invalid path
                    // throws and is handled below by a warning and an empty box.
                    path = Path.GetFullPath(path);
                    this.inputPathTextBox.Text = path;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.WarnLibraryPathNotFound(this.FindForm());
                // Clearing the path leaves an empty text, which the library step then has to deal
                // with.
                this.inputPathTextBox.Text = string.Empty;
                return;
            }

        }
        #endregion

        #region IDisposable サポート
        /// <summary>
        /// Designer container, disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label bottomesageLabel;
        private System.Windows.Forms.Label stockLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputStockNameTextBox;
        private System.Windows.Forms.Label pathLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputPathTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton selectFolderButton;
        /// <summary>
        /// The folder dialog is reused on each click; its Description is set just before each
        /// ShowDialog.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.bottomesageLabel = new System.Windows.Forms.Label();
            this.stockLabel = new System.Windows.Forms.Label();
            this.inputStockNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.inputPathTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.selectFolderButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(612, 54);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "「DNX100」では、「DA-1」というパソコンソフトを利用して、取得した名刺データを指定したパソコン内部のフォルダに保存します。\r\nこの場所はいつでも変更できます。また、複数のフォルダを指定して利用することもできます。\r\n";
            // 
            // bottomesageLabel
            // 
            this.bottomesageLabel.AutoSize = true;
            this.bottomesageLabel.Location = new System.Drawing.Point(20, 232);
            this.bottomesageLabel.MaximumSize = new System.Drawing.Size(620, 0);
            this.bottomesageLabel.Name = "bottomesageLabel";
            this.bottomesageLabel.Size = new System.Drawing.Size(613, 72);
            this.bottomesageLabel.TabIndex = 3;
            this.bottomesageLabel.Text = "名刺のデータは、フォルダ内の名刺専用のデータベースに保存されます。\r\n「DA-1」では、この名刺データベースの単位を｢ストック｣と呼びます。スキャンした名刺データは、このストックの中に保存して、管理します。ストックは複数作成することができます。\r\nここでは、最初に作成するストックを設定します。ストック名称を決定してください。\r\n";
            // 
            // stockLabel
            // 
            this.stockLabel.AutoSize = true;
            this.stockLabel.Location = new System.Drawing.Point(131, 338);
            this.stockLabel.Name = "stockLabel";
            this.stockLabel.Size = new System.Drawing.Size(80, 18);
            this.stockLabel.TabIndex = 4;
            this.stockLabel.Text = "ストック名称";
            // 
            // inputStockNameTextBox
            // 
            this.inputStockNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.inputStockNameTextBox.Location = new System.Drawing.Point(217, 335);
            this.inputStockNameTextBox.MaxLength = 161;
            this.inputStockNameTextBox.Name = "inputStockNameTextBox";
            this.inputStockNameTextBox.ShiftJisMaxLength = 80;
            this.inputStockNameTextBox.Size = new System.Drawing.Size(330, 25);
            this.inputStockNameTextBox.TabIndex = 5;
            this.inputStockNameTextBox.TextChanged += new System.EventHandler(this.inputStockNameTextBox_TextChanged);
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(119, 135);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(92, 18);
            this.pathLabel.TabIndex = 4;
            this.pathLabel.Text = "フォルダの場所";
            // 
            // inputPathTextBox
            // 
            this.inputPathTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
            this.inputPathTextBox.Location = new System.Drawing.Point(217, 132);
            this.inputPathTextBox.MaxLength = 131071;
            this.inputPathTextBox.Name = "inputPathTextBox";
            this.inputPathTextBox.ReadOnly = true;
            this.inputPathTextBox.Size = new System.Drawing.Size(330, 25);
            this.inputPathTextBox.TabIndex = 5;
            this.inputPathTextBox.TextChanged += new System.EventHandler(this.inputPathTextBox_TextChanged);
            this.inputPathTextBox.Leave += new System.EventHandler(this.inputPathTextBox_Leave);
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.ImageIndex = 0;
            this.selectFolderButton.Location = new System.Drawing.Point(562, 127);
            this.selectFolderButton.MouseDownImage = null;
            this.selectFolderButton.MouseOverImage = null;
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new System.Drawing.Size(70, 35);
            this.selectFolderButton.TabIndex = 6;
            this.selectFolderButton.Text = "参照";
            this.selectFolderButton.UseVisualStyleBackColor = true;
            this.selectFolderButton.Click += new System.EventHandler(this.selectFolderButton_Click);
            // 
            // CaracalSetting09SelectSaveTargetContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.selectFolderButton);
            this.Controls.Add(this.inputPathTextBox);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.inputStockNameTextBox);
            this.Controls.Add(this.stockLabel);
            this.Controls.Add(this.bottomesageLabel);
            this.Controls.Add(this.messageLabel);
            this.Name = "CaracalSetting09SelectSaveTargetContainer";
            this.Load += new System.EventHandler(this.CaracalSettingSelectSaveTargetContainer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
