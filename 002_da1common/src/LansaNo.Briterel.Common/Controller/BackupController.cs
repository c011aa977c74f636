/*
 * Creates, expands and imports name-card backups: bbnc, npbu and pbu files the user picks, and the
 * budb database kept with a device's data. Public methods run their dialogs on the UI thread, then
 * start a ProgressPopup whose BackgroundWorker runs a private InBackground handler. Inputs travel
 * in an object[] Argument that the handler unpacks by position. When the popup closes, the caller
 * wraps and rethrows any Error and treats Cancelled as a user cancel. Expansion decompresses into
 * a GUID-named temp folder, converts it to stock data, feeds ImportDatabase and deletes the folder
 * in a finally. Import paths wrap their work in UndoManager BeginRec/EndRec and call CancelRec on
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Model.Huffman;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Stock;
using LansaNo.Briterel.Common.Forms.Backup;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;

using LansaNo.Briterel.Common.Dao.Catseye3;


namespace LansaNo.Briterel.Common.Controller
{
	/// <summary>
	/// バックアップデータ作成、展開、取り込みコントローラ
	/// </summary>
	public class BackupController : BaseController
    {
        #region 定数

        /// <summary>
        /// ファイル分割サイズ 1024 * 1024
        /// </summary>
        private const int FileDivideSize = 1024 * 1024;

        #endregion 定数


		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="owner">親画面</param>
		public BackupController(IWin32Window owner)
            : base(owner)
        {
            //DO NOTHING
        }

		#endregion コンストラクタ


        #region publicメソッド
        #region バックアップファイル作成(bbnc)

        /// <summary>
		/// bbncファイル作成
		/// </summary>
        /// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <returns>処理結果</returns>
		public ProcessResult CreateBbncBackupFile(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // Every exception in this method ends in OnException and a Fail result, including the
            // worker's error rethrown after the progress popup closes. Only the dialog cancels
            // return Cancel.
            try
            {
                // 箱指定時は端末名_箱名で保存する
                string fileName;
                // The box name is added only when a box is selected (BoxId above zero) on a
                // DeviceIds.Catseye2 stock. For DisplayName "Office" and BoxName "Sales" the
                // suggested name is "Office_Sales.bbnc". Any other device, or BoxId 0, gives
                // "Office.bbnc". This is only the name proposed in the save dialog; the user can
                // change it there.
                if (nameCardDatabaseModel.BoxId > 0 && nameCardDatabaseModel.DeviceId == DeviceIds.Catseye2)
                {
                    fileName = nameCardDatabaseModel.DisplayName + "_" + nameCardDatabaseModel.BoxName + ".bbnc";
                }
                else
                {
                    fileName = nameCardDatabaseModel.DisplayName + ".bbnc";
                }
                
                //バックアップファイルの保存先を選択
                string bbncFilePath = string.Empty;
                // bbncFilePath is only meaningful when the dialog returns OK, and that is checked
                // before the path is used.
                DialogResult dialogResult = SaveCommonBackupDataFilePopup.ShowDialog(owner, out bbncFilePath, fileName);

                // キャンセルならキャンセル返却
                if (dialogResult != DialogResult.OK)
                {
                    // A cancelled save dialog returns Cancel before anything is written.
                    return ProcessResult.Cancel;
                }

                // パスワード確認
                string password = string.Empty;
                // Setting a password is optional. When the user declines, password stays the empty
                // string and is passed to WriterHeader as such.
                if (MessagePopup.QuestionSetPasswordForBackup(owner) == SDialogResult.OK)
                {
                    // パスワード入力
                    DialogResult commonPasswordResult = InputBackupPassword(AcceptKeys.HalfWidth, out password);
                    // OK means two matching entries were typed. Abort is also accepted;
                    // InputBackupPassword leaves password empty in that case, so the backup goes
                    // ahead without one. Any other result cancels the whole backup.
                    if (commonPasswordResult == DialogResult.OK || commonPasswordResult == DialogResult.Abort)
                    {
                        // 処理継続
                    }
                    else
                    {
                        // Closing the password dialog in any other way abandons the backup before
                        // the output file is touched.
                        return ProcessResult.Cancel;
                    }
                }

                //バックアップファイル作成
                using (ProgressPopup progressPopup = new ProgressPopup())
                {
                    // CreateBbncBackupFileInBackground reads the three argument slots by index
                    // (model, output path, password), so their order here must match that handler.
                    progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.CreateBbncBackupFileInBackground);
                    progressPopup.Argument = new object[] { nameCardDatabaseModel, bbncFilePath, password };
                    progressPopup.SummaryMessage = "バックアップデータを作成中";
                    // ShowDialog blocks until the worker finishes. Error is checked before
                    // Cancelled, so a worker exception is reported as a failure, not as a cancel.
                    progressPopup.ShowDialog(owner);
                    if (progressPopup.Error != null) { throw new Exception("バックアップデータの作成に失敗", progressPopup.Error); }
                    // A cancelled run returns without the completion message. The worker skips
                    // EndWrite in that case.
                    if (progressPopup.Cancelled) { return ProcessResult.Cancel; }
                }
                //バックアップファイル作成完了ダイアログ表示
                MessagePopup.InfoMakeBackupComplete(owner);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                //例外発生時ダイアログ表示
                OnException(ex);
            }
            // Reached only after OnException has shown the error from the try block.
            return ProcessResult.Fail;
        }

        /// <summary>
		/// bbncバックアップファイル作成バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
		private void CreateBbncBackupFileInBackground(object sender, DoWorkEventArgs e)
        {
			// Runs on the worker thread. BeginWrite returns the total size to compress. WriteData
			// is then called with FileDivideSize until the sizes it returns add up to that total,
			// and progress is reported before each chunk. If BeginWrite returns zero or less, the
			// loop does not run, so the progress division never sees a zero divisor, and EndWrite
			// is still called.
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] argumentList = e.Argument as object[];
            // The casts with as give null for a slot of the wrong type, so the array built by
            // CreateBbncBackupFile must keep exactly this shape.
            NameCardDatabaseModel nameCardDatabaseModel = argumentList[0] as NameCardDatabaseModel;
            string outputFilePath = argumentList[1] as string;
            string password = argumentList[2] as string;

            string rootPath = nameCardDatabaseModel.RootPath;

            using (BbncBackupDatabaseModel bbncBackupDatabaseModel = new BbncBackupDatabaseModel(outputFilePath))
            {

                long targetExpandSize = bbncBackupDatabaseModel.BeginWrite(rootPath, nameCardDatabaseModel.DeviceId);

                long expandedSize = 0;
                // The header carries the part number, serial, password and total card count. It is
                // written after BeginWrite and before any data chunk.
                bbncBackupDatabaseModel.WriterHeader(nameCardDatabaseModel.PartNumber, nameCardDatabaseModel.SerialNumber, password, nameCardDatabaseModel.TotalNameCardCount);
                
                while (expandedSize < targetExpandSize)
                {
                    // The reported file name is the one WriteData is about to compress, so the
                    // message names the work that follows it.
                    string fileName = bbncBackupDatabaseModel.GetCurrentTargetFileName();
                    string reportProgresMessage = string.Format("{0} を圧縮中．．．", fileName);
                    // The division is done in decimal so that expandedSize * 100 cannot overflow a
                    // long. For 3 MiB done out of 12 MiB it gives 25.
                    int progress = (int)((decimal)expandedSize * 100 / targetExpandSize);
                    backgroundWorker.ReportProgress(progress, reportProgresMessage);

                    // The loop advances only by what WriteData reports back, so each call must
                    // return the amount it consumed for the loop to reach targetExpandSize.
                    expandedSize += bbncBackupDatabaseModel.WriteData(FileDivideSize);

                    // Cancellation is checked after each chunk, so at most one more chunk is
                    // written after the user asks to stop.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }
                }

                // The double negative means "not cancelled". EndWrite runs only for a complete
                // backup; the using block disposes the model either way.
                if (!backgroundWorker.CancellationPending == true)
                {
                    bbncBackupDatabaseModel.EndWrite();
                }
            }
        }


        #endregion バックアップファイル作成(bbnc)


        #region バックアップファイル展開(共通)

        /// <summary>
		/// 共通形式のバックアップファイル展開
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <param name="targetExts">選択可能なバックアップファイルの拡張子リスト</param>
		/// <param name="backupExpandMethod">バックアップ展開モード</param>
		/// <returns>処理結果</returns>
		public ProcessResult OpenBackupFile(NameCardDatabaseModel nameCardDatabaseModel, string[] targetExts, BackupExpandMethod backupExpandMethod)
        {
            // Undo recording starts before the try, so the finally's EndRec pairs with it on every
            // exit, including the early Cancel and Fail returns. CancelRec is added only when an
            // exception reaches the catch.
            UndoManager.BeginRec();

            try
            {
                //復元元ファイル選択
                string selectedFilePath = string.Empty;

                // DNH20なら
                if (nameCardDatabaseModel.DeviceId == DeviceIds.Catseye3 && nameCardDatabaseModel.IsDevice)
                {
                    // For a DeviceIds.Catseye3 device stock the user first picks the source. OK
                    // switches to the device's own budb backup through OpenCatseye3BackupFile,
                    // Abort stops, and any other answer falls through to choosing a backup file.
                    SDialogResult selectDnh20result = MessagePopup.NoneSelectDnh20BackupSource(owner);
                    if (selectDnh20result == SDialogResult.OK)
                    {
                        // DNH20のバックアップ選択へ遷移
                        return OpenCatseye3BackupFile(nameCardDatabaseModel);
                    }
                    else if (selectDnh20result == SDialogResult.Abort)
                    {
                        // 「処理中止」
                        return ProcessResult.Cancel;
                    }
                }

                // Only files with the extensions in targetExts can be picked. selectedFilePath is
                // used only after OK.
                if (SelectCommonBackupDataFilePopup.ShowDialog(owner, targetExts, out selectedFilePath) != DialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }
                string ext = Path.GetExtension(selectedFilePath);
                
                // The extension is lower-cased because CreateBackupDatabaseModel compares it
                // exactly, so "Cards.BBNC" is still read as bbnc. A file without an extension
                // yields an empty string, which maps to no model and leads to the
                // unsupported-format warning.
                if(ext != null) { ext = ext.ToLower(); }

                // using accepts a null model from CreateBackupDatabaseModel, which is why the null
                // check can sit inside the block.
                using (BackupDatabaseModel backupDatabaseModel = CreateBackupDatabaseModel(selectedFilePath, ext))
                {
                    // 取込元がnullならメッセージを出して終了
                    if (backupDatabaseModel == null)
                    {
                        MessagePopup.WarnUnsupportedFileFormat(owner);
                        return ProcessResult.Fail;
                    }

                    // パスワードをチェックする
                    if (AuthPassword(backupDatabaseModel) == false)
                    {
                        // AuthPassword returns false only when the user closes the password
                        // prompt. Wrong entries keep it prompting, and backups without a password
                        // check pass straight through.
                        return ProcessResult.Cancel;
                    }

                    //**********ここまでで取込方法選択
                    backupExpandMethod = SelectBackupExpandMethod(nameCardDatabaseModel, backupExpandMethod);
                    // Unknown here means the user cancelled the method choice or declined the
                    // overwrite confirmation.
                    if (backupExpandMethod == BackupExpandMethod.Unknown)
                    {
                        return ProcessResult.Cancel;
                    }

                    //一時展開フォルダ作成
                    string rootTempFolderPath = Path.GetTempPath();
                    // Each expansion gets its own GUID-named root under the temp path.
                    // rootTempFolderPath2 keeps that root for the recursive delete in the finally
                    // below.
                    rootTempFolderPath = Path.Combine(rootTempFolderPath, GuidFactory.CreateNewId());

                    string rootTempFolderPath2 = rootTempFolderPath;

                    // The subfolder takes the first eight characters of the chosen file name
                    // through ToShortName, so "OfficeCards.npbu" becomes "OfficeCa".
                    string tempFolderPath = Path.Combine(rootTempFolderPath, ToShortName(Path.GetFileName(selectedFilePath)));
                    // The pbu handler writes files straight into this folder, so the folder has to
                    // exist before decompression starts.
                    FileUtil.CreateDirectory(tempFolderPath);

                    try
                    {
                        //バックアップデータ解凍
                        if (DecompressBackupData(backupDatabaseModel, tempFolderPath) == false)
                        {
                            // False from DecompressBackupData means the user cancelled the
                            // progress popup. The finally still removes whatever was extracted.
                            return ProcessResult.Cancel;
                        }

                        //バックアップデータの場合は、展開領域のフォルダ直下を名刺フォルダと見做す
                        if (ext == ".bbnc")
                        {
                            // The code takes the first entry of the extraction folder as the
                            // name-card folder, which expects a bbnc archive to hold one top-level
                            // folder. GetFileSystemEntries returns full paths, and Path.Combine
                            // returns its second argument when that is rooted, so the result is
                            // that entry's own path. An empty extraction folder throws here and
                            // ends in Fail.
                            tempFolderPath = Path.Combine(tempFolderPath, Directory.GetFileSystemEntries(tempFolderPath)[0]);
                        }

                        StockController stockController = new StockController(owner);

                        // ConvertToStockData reads the folder and returns null when it holds no
                        // recognisable name-card data. That case is reported as "not found" and
                        // treated as a cancel.
                        StockManagementData stockManagementData = stockController.ConvertToStockData(tempFolderPath, null);
                        if (stockManagementData == null)
                        {
                            MessagePopup.WarnNameCardDataNotFound(owner);
                            return ProcessResult.Cancel;
                        }

                        // The source model is opened over the temporary folder. It is disposed
                        // when this using ends, before the outer finally deletes the temp folder.
                        using (NameCardDatabaseModel fromNameCardDatabaseModel = NameCardDatabaseModel.Initialize(stockManagementData))
                        {
                            // DNH20から取込の場合に限りシリアルを確認
                            // ワーキング上のバックアップからは起こりえないので編集不可で固定
                            if (fromNameCardDatabaseModel.DeviceId == DeviceIds.Catseye3 && fromNameCardDatabaseModel.SerialNumberList.Count > 1)
                            {
                                // Only a DeviceIds.Catseye3 source holding several serial numbers
                                // asks which serial to import. Each serial string is wrapped in a
                                // SerialNumberData for the popup, and the chosen one becomes the
                                // source's CurrentSerialNumber. Cancelling the popup cancels the
                                // whole expansion.
                                using (SelectSerialNumberPopup selectSerialNumberPopup = new SelectSerialNumberPopup())
                                {
                                    // ※バックアップからのみ参照なので一旦作成
                                    List<SerialNumberData> snlist = new List<SerialNumberData>();
                                    foreach (var item in fromNameCardDatabaseModel.SerialNumberList)
                                    {
                                        SerialNumberData data = new SerialNumberData();
                                        data.SerialNumber = item;
                                        snlist.Add(data);
                                    }
                                    selectSerialNumberPopup.SerialNumberList = snlist;
                                    selectSerialNumberPopup.IsBackup = true;
                                    if (selectSerialNumberPopup.ShowDialog(owner) != DialogResult.OK)
                                    {
                                        return ProcessResult.Cancel;
                                    }
                                    // The chosen serial is set on the source before any import
                                    // reads from it.
                                    fromNameCardDatabaseModel.CurrentSerialNumber = selectSerialNumberPopup.SelectSerialNumber;
                                }
                            }

                            // NewCreateStock imports into a brand-new stock in the same library
                            // instead of the one passed in. The parameter is replaced by a model
                            // over the new stock, and the finally further down disposes that model
                            // because this method created it.
                            if (backupExpandMethod == BackupExpandMethod.NewCreateStock)
                            {
                                //独自Dao実装利用ため都度生成しない
                                SystemDatabaseModel systemDatabaseModel = SystemDatabaseModel.Instance;

                                string libraryId = nameCardDatabaseModel.LibraryId;
                                // The new stock takes its device type from the backup file, not
                                // from the stock the user started from.
                                StockManagementData newStockManagementData = CreateNewStock(libraryId, selectedFilePath, backupDatabaseModel.DeviceId);
                                if (newStockManagementData == null)
                                {
                                    return ProcessResult.Fail;
                                }

                                // Reassigning the parameter leaves the caller's model untouched.
                                // Every later step in this method works on the new stock.
                                nameCardDatabaseModel = NameCardDatabaseModel.Initialize(newStockManagementData);

                                // Catseye2データベースの場合は最初の箱は不要なので削除する
                                if (nameCardDatabaseModel.DeviceId == DeviceIds.Catseye2 || nameCardDatabaseModel.DeviceId == DeviceIds.Catseye3)
                                {
                                    // For box-based devices the first entry of the new stock's
                                    // BoxList is deleted, so only the boxes added by the import
                                    // remain.
                                    nameCardDatabaseModel.DeleteBox(nameCardDatabaseModel.BoxList[0]);
                                }

                            }
                            else if (backupExpandMethod == BackupExpandMethod.OverWrite)
                            {
                                // OverWrite clears the target first. Box-based devices delete the
                                // box at index 0 until BoxList is empty; the loop ends only
                                // because DeleteBox shrinks that list. Other devices delete all
                                // name cards, then all MyList and Bookmark groups. The first
                                // result that is not Success is returned unchanged.
                                if (nameCardDatabaseModel.DeviceId == DeviceIds.Catseye2 || nameCardDatabaseModel.DeviceId == DeviceIds.Catseye3)
                                {
                                    while (nameCardDatabaseModel.BoxList.Count > 0)
                                    {
                                        nameCardDatabaseModel.DeleteBox(nameCardDatabaseModel.BoxList[0]);
                                    }
                                }
                                else
                                {
                                    //既存データ削除
                                    NameCardController nameCardController = new NameCardController(owner);
                                    // Existing name cards are deleted in one call that takes the
                                    // full list from GetNameCardList.
                                    ProcessResult processResult = nameCardController.DeleteNameCard(nameCardDatabaseModel, nameCardDatabaseModel.GetNameCardList(), string.Empty, false);
                                    if (processResult != ProcessResult.Success)
                                    {
                                        return processResult;
                                    }

                                    // Groups are deleted after the cards, MyList before Bookmark,
                                    // each through its own GroupMasterController.
                                    GroupMasterController groupMasterController = new GroupMasterController(owner, GroupKind.MyList);
                                    processResult = groupMasterController.DeleteGroup(nameCardDatabaseModel,
                                                        nameCardDatabaseModel.GetGroupMasterList(GroupKind.MyList), false);
                                    if (processResult != ProcessResult.Success)
                                    {
                                        return processResult;
                                    }

                                    // A new controller is needed for Bookmark groups because the
                                    // group kind is fixed when a controller is constructed.
                                    groupMasterController = new GroupMasterController(owner, GroupKind.Bookmark);
                                    processResult = groupMasterController.DeleteGroup(nameCardDatabaseModel,
                                                                                      nameCardDatabaseModel.GetGroupMasterList(GroupKind.Bookmark), false);
                                    if (processResult != ProcessResult.Success)
                                    {
                                        return processResult;
                                    }
                                }
                            }

							try
							{
								// Box-based sources are imported box by box. The source's BoxId
								// selects one box, the target's BoxId is reset to 0 on each pass,
								// and the first non-Success result stops the loop. Other sources
								// are imported in a single ImportDatabase call.
								if (fromNameCardDatabaseModel.DeviceId == DeviceIds.Catseye2 ||
                                    fromNameCardDatabaseModel.DeviceId == DeviceIds.Catseye3)
								{
									foreach (var targetBox in fromNameCardDatabaseModel.BoxList)
									{
                                        fromNameCardDatabaseModel.BoxId = targetBox.BoxId;

                                        //box_id=0で取り込み
                                        nameCardDatabaseModel.BoxId = 0;

                                        ProcessResult processResult = ImportDatabase(nameCardDatabaseModel, fromNameCardDatabaseModel);
                                        if (processResult != ProcessResult.Success)
                                        {
                                            return processResult;
                                        }
                                    }
								}
								else
								{
									// Non-box sources return here with the import's own result.
									// The Success after the try is reached only by box-based
									// sources.
									return ImportDatabase(nameCardDatabaseModel, fromNameCardDatabaseModel);
								}
							}
							finally
							{
                                // Only the model created for NewCreateStock is disposed here. A
                                // model passed in by the caller stays open for the caller.
                                if (backupExpandMethod == BackupExpandMethod.NewCreateStock)
                                {
                                    nameCardDatabaseModel.Dispose();
                                }
							}
                        }
                    }
                    finally
                    {
                        //展開フォルダクリア
                        try
                        {
                            // The whole GUID root is removed recursively, including the shortened
                            // subfolder. Failures are swallowed so that cleanup cannot replace the
                            // method's result or exception.
                            Directory.Delete(rootTempFolderPath2, true);
                        }
                        catch
                        {
                            // DO NOTHING
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // CancelRec is called only on this exception path, before the finally's EndRec.
                UndoManager.CancelRec();

                // 例外発生時ダイアログ表示
                OnException(ex);
                // Fail is returned after the error dialog; the finally still ends recording.
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }

            // Reached after every box of a box-based source was imported successfully.
            return ProcessResult.Success;
        }

        /// <summary>
		/// 新規ストック作成
		/// </summary>
		/// <param name="libraryId">ライブラリID</param>
		/// <param name="filePath">バックアップファイルパス</param>
		/// <param name="deviceId">デバイスID</param>
		/// <returns>ストック情報</returns>
		private StockManagementData CreateNewStock(string libraryId, string filePath, DeviceIds deviceId)
        {
            //独自Dao実装利用ため都度生成しない
            SystemDatabaseModel systemDatabaseModel = SystemDatabaseModel.Instance;

            // The library must exist. A missing one throws FileNotFoundException, which the
            // caller's catch reports as Fail.
            LibraryManagementData libraryManagementData = systemDatabaseModel.SelectLibraryData(libraryId);
            if (libraryManagementData == null)
            {
                //ライブラリが存在しない場合はバックアップ取込前提のためスロー
                throw new FileNotFoundException("ライブラリが見つからない");
            }

            string fileName = Path.GetFileNameWithoutExtension(filePath);
            // The stock name is the file name without its extension, trimmed, for example "Cards"
            // from "Cards.bbnc".
            string stockName = fileName.Trim();
            StockController stockController = new StockController(owner);
            
            // On a name clash a counter starting at 2 is appended. If "Cards" exists, "Cards(2)"
            // is tried, then "Cards(3)", stopping at the first free name.
            if (stockController.IsStockNameDuplicate(stockName, libraryId, null))
            {
                for (int i = 2; i < 10000; i++)
                {
                    stockName = fileName + "(" + i.ToString() + ")";
                    if (!stockController.IsStockNameDuplicate(stockName, libraryId, null))
                    {
                        break;
                    }
                }
            }


            // A backup whose device is DeviceIds.Catseye creates a stock of DeviceIds.Caracal.
            // Every other device id is used as it is.
            if (deviceId == DeviceIds.Catseye)
            {
                //カーラカル以外のユニット機種バックアップは削除不可能
                deviceId = DeviceIds.Caracal;
            }

            ProcessResult processResult = stockController.AddStock(libraryManagementData, stockName, deviceId);
            if (processResult != ProcessResult.Success)
            {
				// A failed AddStock yields null, which the caller turns into Fail.
				return null;
            }

            // The new stock is read back by name and library, so the caller gets the stored
            // record.
            return systemDatabaseModel.SelectByStockName(stockName, libraryId);
            
        }

        /// <summary>
		/// バックアップ取込方法選択
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <param name="backupExpandMethod">バックアップ展開モード</param>
		/// <returns>バックアップ展開モード</returns>
		private BackupExpandMethod SelectBackupExpandMethod(NameCardDatabaseModel nameCardDatabaseModel, BackupExpandMethod backupExpandMethod)
		{
			// A method supplied by the caller is returned as it is, without any confirmation. Only
			// Unknown is resolved here.
			if (backupExpandMethod == BackupExpandMethod.Unknown)
			{
                // Device stocks are always overwritten. Other stocks let the user pick in
                // SeletBackupExpandMethod.
                if (nameCardDatabaseModel.IsDevice == true)
                {
                    backupExpandMethod = BackupExpandMethod.OverWrite;
                }
                else
                {
                    // SeletBackupExpandMethod returns Unknown if its popup is cancelled. That
                    // skips the overwrite confirmation below and reaches the caller as a cancel.
                    backupExpandMethod = SeletBackupExpandMethod();
                }

                // Overwrite, whether forced or chosen, needs a confirmation. Declining turns the
                // result back into Unknown.
                if (backupExpandMethod == BackupExpandMethod.OverWrite)
                {
                    if (MessagePopup.QuestionConfirmExpandBackupData(owner) != SDialogResult.OK)
                    {
                        backupExpandMethod = BackupExpandMethod.Unknown;
                    }
                }
            }
		    // Unknown leaves this method only when the user cancelled or declined.
		    return backupExpandMethod;
		}

        /// <summary>
        /// バックアップデータベースViewModel生成
        /// </summary>
        /// <param name="filePath">取込を行うファイルパス</param>
        /// <param name="ext">取込を行うファイルの拡張子</param>
        /// <returns>バックアップデータベースViewModel</returns>
        private BackupDatabaseModel CreateBackupDatabaseModel(string filePath, string ext)
        {
            BackupDatabaseModel backupDatabaseModel;

            // The lower-cased extension decides the model type: ".bbnc", ".npbu" and ".pbu" each
            // map to their own model. Anything else gives null, which callers report as an
            // unsupported format.
            if (ext == ".bbnc")
            {
            	backupDatabaseModel = new BbncBackupDatabaseModel(filePath);
            }
            else if (ext == ".npbu")
            {
            	backupDatabaseModel = new NpbuBackupDatabaseModel(filePath);
            }
            else if (ext == ".pbu")
            {
            	backupDatabaseModel = new PbuBackupDatabaseModel(filePath);
            }
            else
            {
            	backupDatabaseModel = null;
            }

            return backupDatabaseModel;
        }

        /// <summary>
        /// バックアップファイル情報解凍処理
        /// </summary>
        /// <param name="backupDatabaseModel">バックアップファイル情報ViewModel</param>
        /// <param name="outputFolderPath">出力フォルダパス</param>
        private bool DecompressBackupData(BackupDatabaseModel backupDatabaseModel, string outputFolderPath)
        {
            // Picks the worker handler by the model's runtime type and runs it under a progress
            // popup. The outcome becomes true for completion, false for a cancel, or an exception
            // that wraps the worker's error.
            using (ProgressPopup processPopup = new ProgressPopup())
            {
                // All three handlers read the model from slot 0 and the output folder from slot 1.
                processPopup.Argument = new object[] { backupDatabaseModel, outputFolderPath };

                // One handler is attached, matched against the three model types that
                // CreateBackupDatabaseModel can create.
                if (backupDatabaseModel is PbuBackupDatabaseModel)
                {
                    processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.DecomporessPbuBackupFileInBackground);
                }
                else if (backupDatabaseModel is NpbuBackupDatabaseModel)
                {
                    processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.DecomporessNpbuBackupFileInBackground);
                }
                else if (backupDatabaseModel is BbncBackupDatabaseModel)
                {
                    processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.DecomporessBbncBackupFileInBackground);
                }
                processPopup.SummaryMessage = "バックアップデータを解凍中．．．";
                processPopup.ShowDialog();
                
                if (processPopup.Error != null)
                {
                    // The worker's exception is kept as the InnerException of the one thrown here.
                    throw new Exception("バックアップデータ解凍失敗", processPopup.Error);
                }
                
                if (processPopup.Cancelled == true)
                {
                    return false;
                }
                // True means the worker ran to the end without an error or a cancel.
                return true;
            }
        }

        /// <summary>
		/// 旧バックアップファイル解凍バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void DecomporessPbuBackupFileInBackground(object sender, DoWorkEventArgs e)
        {
			// Rebuilds a device-style folder from a pbu file: a bookmark file, a mylist file, a
			// password file, then one .nc file per card. The password file holds an empty
			// password, mark 0 and the same fixed serial literal that every card file is named and
			// stamped with, so all generated files share one serial.
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] argumentList = e.Argument as object[];
			PbuBackupDatabaseModel pbuBackupDatabaseModel = argumentList[0] as PbuBackupDatabaseModel;
            string outputFilePath = argumentList[1] as string;

            CatseyeBackupData backupData = pbuBackupDatabaseModel.BackupData;

            //ブックマークファイル書き込み
            string bookmarkFilePath = Path.Combine(outputFilePath, "bookmark.nc");
            // The bookmark and mylist files are written in full from the backup's own lists before
            // any card. Each writer is disposed before the next file is opened.
            using (CatseyeBookmarkFileWriter catseyeBookmarkFileWriter = new CatseyeBookmarkFileWriter(bookmarkFilePath))
            {
                catseyeBookmarkFileWriter.WriteAll(backupData.Bookmark);
            }

            //マイリストファイル書き込み
            string myListFilePath = Path.Combine(outputFilePath, "mylist.nc");
            using (CatseyeMyListFileWriter catseyeMyListFileWriter = new CatseyeMyListFileWriter(myListFilePath))
            {
                catseyeMyListFileWriter.WriteAll(backupData.MyList);
            }

            //パスワードファイル書き込み
            string passwordFilePath = Path.Combine(outputFilePath, "PITREC_password.nc");
            using (CatseyePasswordFileWriter catseyePasswordFileWriter = new CatseyePasswordFileWriter(passwordFilePath))
            {
                CatseyeSerialPasswordData serialPasswordData = new CatseyeSerialPasswordData();
                serialPasswordData.Password = string.Empty;
                serialPasswordData.PasswordMark = 0;
                serialPasswordData.SerialNumber = "N10A9999999";
                catseyePasswordFileWriter.Write(serialPasswordData);
            }
                    
            //名刺ファイル書き込み
            int count = backupData.SizeList.Count;
            // Cards are decoded in SizeList order, matching the order in which
            // ReadPbuCompressedData consumes the compressed stream. Progress uses float, so card
            // index 3 of 10 reports 30. An empty SizeList skips the loop, so count is never used
            // as a zero divisor.
            for (int i = 0; i < backupData.SizeList.Count; i++)
            {
                string reportProgresMessage = string.Format("{0}件中{1}件目を処理中", count, i + 1);
                int progress = (int)(((float)i / count) * 100);
                backgroundWorker.ReportProgress(progress, reportProgresMessage);

                // Each card's compressed length comes from SizeList. The card is then written with
                // memo number i + 1, so the first card becomes 0001.
                int compressedSize = backupData.SizeList[i];
                    
                // 旧バックアップファイル1件分の名刺ファイル解凍
                ReadPbuCompressedData(pbuBackupDatabaseModel, compressedSize, outputFilePath, "N10A9999999", i + 1);

                // Cancellation is checked after each card file is written. Files already written
                // stay in the temp folder until the caller deletes it.
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
		/// 旧バックアップファイル内の名刺ファイル1件分解凍
		/// </summary>
        /// <param name="backupDatabaseModel">旧バックアップファイル情報ViewModel</param>
		/// <param name="compressedSize">1件分の名刺データの大きさ</param>
		/// <param name="outputFolderPath">出力パス</param>
		/// <param name="serialNumber">シリアル番号</param>
		/// <param name="memoNumber">1オリジン管理番号</param>
		private void ReadPbuCompressedData(PbuBackupDatabaseModel backupDatabaseModel, int compressedSize, string outputFolderPath, string serialNumber, int memoNumber)
        {
                // GetBinaryData takes no offset, so each call continues where the previous one
                // ended. Calls must follow SizeList order and pass each card's exact compressed
                // size.
                byte[] compressedBytes = backupDatabaseModel.GetBinaryData(compressedSize);

                HuffmanDecompressModel huffmanDecompressModel = new HuffmanDecompressModel();
                // The Huffman-decompressed bytes are parsed into card data so that the serial and
                // memo number can be overwritten before the record is written back.
                byte[] decompressBytes = huffmanDecompressModel.Execute(compressedBytes);
                
                CatseyeNameCardData data = CatseyeNameCardDataConverter.FromByteArray(decompressBytes);
                
                // シリアルとメモ番号は取り込んだデータのものではなくバックアップをとっていたときのものを使用する必要があるのでここで上書き保存させる
                data.SerialNumber = serialNumber;
                data.MemoNumber = memoNumber;

                decompressBytes = CatseyeNameCardDataConverter.ToByteArray(data, decompressBytes);

                // 管理番号+"_"+シリアル番号.拡張子
                string compressedFileName = memoNumber.ToString("0000") + "_" + serialNumber + ".nc";
                string compressedFilePath = Path.Combine(outputFolderPath, compressedFileName);

                // WriteAllBytes replaces any existing file of the same name.
                File.WriteAllBytes(compressedFilePath, decompressBytes);
		}


		/// <summary>
		/// bbncバックアップファイル解凍バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void DecomporessBbncBackupFileInBackground(object sender, DoWorkEventArgs e)
        {
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] argumentList = e.Argument as object[];
			BbncBackupDatabaseModel bbncBackupDatabaseModel = argumentList[0] as BbncBackupDatabaseModel;
			string outputFolderPath = argumentList[1] as string;

            // The header gives the total uncompressed size used for progress. Zero or less is
            // raised to 1 so the progress division never divides by zero.
            BbncBackupHeaderData headerData = bbncBackupDatabaseModel.ReadHeader();

            long targetExpandSize = headerData.BeforeDataSize;
            if (targetExpandSize <= 0)
            {
                // ゼロにならないように1にする
                targetExpandSize = 1;
            }
            long expandedSize = 0;

			// Entries are read one at a time from the offsets stored in the archive. Each entry is
			// disposed before the next is read.
			foreach (int offset in bbncBackupDatabaseModel.Offset)
			{
                // The entry's InputStream is read only inside this block, before the entry is
                // disposed.
                using (BbncBackupEntryData entryData = bbncBackupDatabaseModel.ReadData(offset))
                {
                    //フォルダ区切り文字を変換
                    string entryPath = entryData.EntryPath;
                    // '/' separators in entry paths are converted to '\\' before the path is
                    // joined with the output folder.
                    entryPath = entryPath.Replace('/', '\\');
                    //展開フォルダ指定
                    entryPath = Path.Combine(outputFolderPath, entryPath);
                    // The resolved entry path must start with the output folder plus a trailing
                    // separator, compared without case. An entry such as "../x" resolves outside
                    // the folder and throws InvalidDataException. The trailing separator also
                    // stops a sibling folder such as "out2" from passing when the folder is "out".
                    // A rooted entry path wins in Path.Combine and fails the same test.
                    string fullOutputFolderPath = Path.GetFullPath(outputFolderPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!Path.GetFullPath(entryPath).StartsWith(fullOutputFolderPath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException("展開先フォルダ外のエントリ: " + entryData.EntryPath);
                    }

                    //展開中のファイル名を表示
                    string reportProgresMessage = string.Format("{0} を解凍中．．．", entryData.EntryPath);
                    // Progress is cumulative over all entries and computed in decimal: 1 MiB done
                    // of a 4 MiB header size reports 25.
                    int progress = (int)((decimal)expandedSize * 100 / targetExpandSize);
                    backgroundWorker.ReportProgress(progress, reportProgresMessage);

                    //フォルダと見做せるならフォルダ作成
                    if (entryData.EntryPath.EndsWith("/"))
                    {
                        // Folder entries only create their directory and copy no bytes.
                        FileUtil.CreateDirectory(entryPath);
                    }
                    else
                    {
                        int readSize = 0;

                        // One FileDivideSize buffer is used per file. Each read asks for the
                        // smaller of the remaining bytes and the buffer size, so a 2.5 MiB entry
                        // is read as 1 MiB, 1 MiB and 0.5 MiB.
                        byte[] buffer = new byte[FileDivideSize];

                        using (FileStream outputStream = new FileStream(entryPath, FileMode.Create, FileAccess.Write))
                        {
                            while (readSize < entryData.EntrySize)
                            {
                                int targetSize;
                                if (entryData.EntrySize - readSize < FileDivideSize)
                                {
                                    targetSize = entryData.EntrySize - readSize;
                                }
                                else
                                {
                                    targetSize = FileDivideSize;
                                }
                                
                                // Read may return fewer bytes than asked. readSize advances by the
                                // actual count, so the loop keeps going until EntrySize bytes have
                                // been copied.
                                int expandedFileSize = entryData.InputStream.Read(buffer, 0, targetSize);

                                // If the entry stream ends early, the loop stops and the file is
                                // left at the size it reached.
                                if (expandedFileSize <= 0)
                                {
                                    // ファイル終端まで読んだらループ抜ける
                                    break;
                                }

                                // Only the bytes actually read are written, so a short read never
                                // writes stale buffer contents.
                                outputStream.Write(buffer, 0, expandedFileSize);
                                // expandedSize drives whole-archive progress, while readSize
                                // limits the copy of this one entry.
                                expandedSize += expandedFileSize;
                                readSize += expandedFileSize;

                                progress = (int)((decimal)expandedSize * 100 / targetExpandSize);
                                backgroundWorker.ReportProgress(progress, reportProgresMessage);
                                
                                // This break leaves only the chunk loop. The check after the using
                                // leaves the entry loop as well.
                                if (backgroundWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    break;
                                }
                            }

                            // The file is flushed and closed by the using, a cancelled partial
                            // file included.
                            outputStream.Flush();
                        }
                    }

                    // Checked once per entry as well, so folder entries and files with nothing
                    // left to copy also notice cancellation.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }
                }
			}
        }


        /// <summary>
		/// Npbuバックアップファイル解凍バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void DecomporessNpbuBackupFileInBackground(object sender, DoWorkEventArgs e)
        {
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] argumentList = e.Argument as object[];
			NpbuBackupDatabaseModel npbuBackupDatabaseModel = argumentList[0] as NpbuBackupDatabaseModel;

            string outputFilePath = argumentList[1] as string;

            // Rebuilds a DeviceIds.Catseye2 database from an npbu file in the output folder.
            // ReadOne returns the main record, and CountPartNumber returns the total number of
            // stored parts. That count is raised to 1 when zero so the progress division stays
            // defined.
            Catseye2BackupMainData backupMainData = npbuBackupDatabaseModel.ReadOne();

            decimal maxCount = npbuBackupDatabaseModel.CountPartNumber(backupMainData.BackupId);
            if (maxCount <= 0)
            {
                // ゼロにならないように1にする
                maxCount = 1;
            }
            decimal expandedCount = 0;
            int progress = 0;

            // The output folder itself becomes the stock: its parent is the Path and its own name
            // is the StockName. The fixed serial literal set here is the same one used in the file
            // names written below.
            StockManagementData stockManagementData = new StockManagementData();
            stockManagementData.Path = Path.GetDirectoryName(outputFilePath);
            stockManagementData.StockName = Path.GetFileName(outputFilePath);
            stockManagementData.DeviceId = (int)(DeviceIds.Catseye2);
            stockManagementData.SerialNumber = "N11A9999999";

            using (NameCardDatabaseModel nameCardDatabaseModel = NameCardDatabaseModel.Initialize(stockManagementData))
            {
                // CreateDatabase builds the empty database. Its first default box is then removed,
                // so the database holds only the boxes restored from the backup.
                nameCardDatabaseModel.CreateDatabase();

                // デフォルト状態でできている一つ目の箱は削除
                nameCardDatabaseModel.DeleteBox(nameCardDatabaseModel.BoxList[0]);

                // One box is added per sub record, in the stored order.
                foreach (Catseye2BackupSubData subData in backupMainData.SubList)
                {
                    string reportProgresMessage = string.Format("{0} 内の {1} を解凍中", stockManagementData.StockName, subData.BoxName);
                    progress = (int)((expandedCount / maxCount) * 100);
                    backgroundWorker.ReportProgress(progress, reportProgresMessage);

                    // AddBox returns the new database's own id, which can differ from
                    // subData.BoxId. Parts are read by the stored subData.BoxId, but the files are
                    // named with the new boxId.
                    int boxId = nameCardDatabaseModel.AddBox(subData.BoxName);

                    // 分割バックアップファイルは1箱あたり決め打ちで5つ
                    string inputfilePath1 = string.Format("N11A9999999_{0}_DB1.db", boxId);
                    string inputfilePath2 = string.Format("N11A9999999_{0}_DB2.db", boxId);
                    string inputfilePath3 = string.Format("N11A9999999_{0}_DB3.db", boxId);
                    string inputfilePath4 = string.Format("N11A9999999_{0}_DB4.db", boxId);
                    string inputfilePath5 = string.Format("N11A9999999_{0}_DB5.db", boxId);
                    inputfilePath1 = Path.Combine(outputFilePath, inputfilePath1);
                    inputfilePath2 = Path.Combine(outputFilePath, inputfilePath2);
                    inputfilePath3 = Path.Combine(outputFilePath, inputfilePath3);
                    inputfilePath4 = Path.Combine(outputFilePath, inputfilePath4);
                    inputfilePath5 = Path.Combine(outputFilePath, inputfilePath5);

                    // Each box has five files, numbered 1 to 5, matching the FileNumber values
                    // written by CreateNpbuBackupFileInBackground.
                    string[] inputfilePath = new string[] { inputfilePath1, inputfilePath2, inputfilePath3, inputfilePath4, inputfilePath5 };

                    for (int i = 0; i < 5; i++)
                    {
                        // FileMode.Create replaces an existing file of the same name.
                        using (BinaryWriter writer = new BinaryWriter(new FileStream(inputfilePath[i], FileMode.Create, FileAccess.Write)))
                        {
                            // Parts are read from number 1 upward and appended in order until
                            // ReadFileData returns null. A file stored as parts 1 to 3 is rebuilt
                            // from those three parts, and the lookup of part 4 ends the loop.
                            // Parts numbered 9999 or higher are never read.
                            for (int partNumber = 1; partNumber < 9999; partNumber++)
                            {
                                // The lookup key is the backup id, the box id stored in the
                                // backup, the file number 1 to 5 and the part number.
                                Catseye2BackupFileData fileData = npbuBackupDatabaseModel.ReadFileData(backupMainData.BackupId, subData.BoxId, i + 1, partNumber);

                                if (fileData == null)
                                {
                                    break;
                                }

								// Parts are appended raw, so the rebuilt file is the concatenation
								// of its parts in number order.
								writer.Write(fileData.FileData);
								expandedCount++;

								// Progress counts parts across the whole backup: 6 parts written
								// out of 20 reports 30.
								progress = (int)((expandedCount / maxCount) * 100);
								backgroundWorker.ReportProgress(progress, reportProgresMessage);
                            }
                        }
                    }
                
                    // 件数を更新する
                    ((Catseye2NameCardDatabaseModel)nameCardDatabaseModel).UpdateNameCardCount(boxId);

                    // Cancellation is checked once per box, after its five files are written and
                    // its card count updated; files already written stay in the output folder. The
                    // cast above expects Initialize to return a Catseye2NameCardDatabaseModel for
                    // this Catseye2 stock and throws InvalidCastException otherwise.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

            }
        }

        #endregion バックアップファイル展開(共通)


        #region バックアップデータ展開(プロトタイプ)

        /// <summary>
		/// バックアップ取込方法選択
		/// </summary>
		/// <returns>バックアップ展開モード</returns>
		private BackupExpandMethod SeletBackupExpandMethod()
		{
			// Shows the method-choice popup without an owner. Any result but OK yields Unknown; OK
			// yields the method picked in the form.
			using (SelectBackupExpandMethodPopup form = new SelectBackupExpandMethodPopup())
			{
				DialogResult dialogResult = form.ShowDialog();
				if (dialogResult != DialogResult.OK)
				{
					return BackupExpandMethod.Unknown;
				}
				return form.BackupExpandMethod;
			}
		}

        #endregion バックアップデータ展開(プロトタイプ)

        #region バックアップファイル展開(DNH20)

        /// <summary>
		/// ケースアイ2(8GB端末)バックアップファイル展開方法選択
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <returns>バックアップ展開モード</returns>
		private Catseye2BackupExpandMethod SelectCatseye2BackupExpandMethod(NameCardDatabaseModel nameCardDatabaseModel)
		{
			// The popup shows the stock name and, only when a box is selected (BoxId above zero),
			// the box name. Otherwise BoxName is null. IsDevice is passed on as well.
			using (SelectCatseye2BackupExpandMethodPopup form = new SelectCatseye2BackupExpandMethodPopup())
			{
				form.StockName = nameCardDatabaseModel.DisplayName;
				if (nameCardDatabaseModel.BoxId <=0)
				{
					form.BoxName = null;
				}
				else
				{
					form.BoxName = nameCardDatabaseModel.BoxName;
				}

                form.IsDevice = nameCardDatabaseModel.IsDevice;

                DialogResult dialogResult = form.ShowDialog(owner);
				// Any result but OK, including closing the popup, becomes Unknown.
				if (dialogResult != DialogResult.OK)
				{
					return Catseye2BackupExpandMethod.Unknown;
				}
				return form.BackupExpandMethod;
			}
		}

        /// <summary>
		/// Catseye2 バックアップファイル作成
		/// </summary>
        /// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <returns>処理結果</returns>
        public Catseye2BackupMainData CreateBudbBackupFile(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // Builds a budb backup of every box in the stock. Sizes are measured first so free
            // space can be checked before anything is written. Only then are the password, the
            // main record and the file copies handled.
            try
            {
                Catseye2BackupMainData backupMainData = new Catseye2BackupMainData();
                string password = string.Empty;


                // カードのトータル数と総ファイルサイズを算出するための箱指定ループ
                int cardCount = 0;
                // Sizes are keyed by BoxId for the worker. A BoxId that appears twice in BoxList
                // would make Add throw.
                Dictionary<int, long> cardBoxSizeDictionary = new Dictionary<int, long>();
                long totalSize = 0;

                List<Catseye2BoxData> boxList = nameCardDatabaseModel.BoxList;
                foreach (Catseye2BoxData targetBox in boxList)
                {
                    cardCount += targetBox.CardCount;
                    // Sizes come from GetBoxSize, so the five name-card files of each box must
                    // exist at this point.
                    long boxSize = GetBoxSize(nameCardDatabaseModel.RootPath, nameCardDatabaseModel.SerialNumber, targetBox.BoxId);
                    cardBoxSizeDictionary.Add(targetBox.BoxId, boxSize);
                    totalSize += boxSize;
                }

                //空き容量判定
                string path = nameCardDatabaseModel.RootPath;
                // Only a RootPath that starts with a drive letter is checked. A path that starts
                // with anything else, such as a UNC path, skips the free-space test.
                char c = path.ToUpper()[0];

                if ('A' <= c && c <= 'Z')
                {
                    // DriveInfo is built from the drive letter alone.
                    DriveInfo driveInfo = new DriveInfo(c.ToString());
                    long totalFreeSpace = driveInfo.TotalFreeSpace;

                    // At least 1 MiB more than the backup size must be free. 10 MiB of box files
                    // needs more than 11 MiB of TotalFreeSpace on that drive.
                    if (totalSize + 1048576 >= totalFreeSpace)
                    {
                        MessagePopup.WarnDiskFullOnBackup(owner);
                        return null;
                    }
                }

                {
                    // The password prompt here accepts digits only (AcceptKeys.NumberOnly), while
                    // the bbnc backup allows half-width keys.
                    if (MessagePopup.QuestionSetPasswordForBackup(null) == SDialogResult.OK)
                    {
                        DialogResult commonPasswordResult = InputBackupPassword(AcceptKeys.NumberOnly, out password);
                        if (commonPasswordResult == DialogResult.OK || commonPasswordResult == DialogResult.Abort)
                        {
                            // 継続
                        }
                        else
                        {
                            // 処理終了
                            return null;
                        }
                    }

                    // デバイスのシリアルをソルトとし、ユーザーが指定したパスワードを後ろにつけたものをハッシュの種にする
                    if (password == string.Empty)
                    {
                        // The stored hash always includes the device serial. With no password it
                        // is mark 0 and the hash of the serial alone. With a password it is mark 1
                        // and the hash of the serial followed by the password, so serial S and
                        // password 12 hash "S12". A matching pair of empty entries counts as no
                        // password.
                        backupMainData.PasswordMark = 0;
                        backupMainData.Password = EncoderUtil.Md5Encorder(nameCardDatabaseModel.SerialNumber);
                    }
                    else
                    {
                        backupMainData.PasswordMark = 1;
                        backupMainData.Password = EncoderUtil.Md5Encorder(nameCardDatabaseModel.SerialNumber + password);
                    }

                    backupMainData.BackupType = 0;
                    // The name is built from the current time, then converted to full-width
                    // characters. BackupDate keeps a plain timestamp in year-first order.
                    backupMainData.BackupName = DateUtil.ChangeFormat(DateUtil.NowString, "全データ‘yy年MM月dd日HH:mm:ss");
                    backupMainData.BackupName = StringUtility.ConvertToFullWidth(backupMainData.BackupName);
                    backupMainData.BackupDate = DateUtil.ChangeFormat(DateUtil.NowString, "yyyy/MM/dd HH:mm:ss");
                    backupMainData.ByteSize = totalSize;
                    backupMainData.CardCount = cardCount;

                    // The budb database path is derived from RootPath. The worker copies box files
                    // into a "budb" folder under RootPath.
                    string filePath = Catseye2FileNameUtility.GetBackupFilePath(nameCardDatabaseModel.RootPath);
                    BudbBackupDatabaseModel backupDatabaseModel = new BudbBackupDatabaseModel(filePath);
                    using (backupDatabaseModel)
                    {
                        // Begin opens the transaction, and the main record is inserted before the
                        // worker starts. The worker then uses backupMainData.BackupId in the names
                        // of the copies and adds one sub record per box.
                        backupDatabaseModel.Begin();

                        backupDatabaseModel.InsertBackupMain(backupMainData);

                        using (ProgressPopup processPopup = new ProgressPopup())
                        {
                            processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.CreateBudbBackupFileInBackground);
                            // CreateBudbBackupFileInBackground unpacks the five slots by index:
                            // boxes, main record, sizes, backup model, source model.
                            processPopup.Argument = new object[] { boxList, backupMainData, cardBoxSizeDictionary, backupDatabaseModel, nameCardDatabaseModel};
                            processPopup.SummaryMessage = "バックアップデータを作成中";
                            processPopup.ShowDialog(owner);
                            if (processPopup.Error != null)
                            {
                                throw new Exception("バックアップデータの作成に失敗", processPopup.Error);
                            }
                            if (processPopup.Cancelled == true)
                            {
                                // On cancel, Commit is skipped and the using disposes the model.
                                // The worker has already deleted the files it copied.
                                return null;
                            }
                        }

                        // Commit runs only after the worker finished without an error or a cancel.
                        backupDatabaseModel.Commit();

                    }
                }
                //バックアップファイル作成完了ダイアログ表示
                MessagePopup.InfoMakeBackupComplete(owner);
                
                // The returned main record carries the SubList the worker filled in. Null from
                // this method means a cancel, too little space or an error.
                return backupMainData;
            }
            catch (Exception ex)
            {
                //例外発生時ダイアログ表示
                OnException(ex);
            }
            return null;
        }

        /// <summary>
        /// Catseye2箱毎のサイズを返す
        /// </summary>
        /// <param name="folderPath">フォルダーパス</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">箱ID</param>
        /// <returns>箱のサイズ</returns>
        public long GetBoxSize(string folderPath, string serialNumber, int boxId)
        {
            // A box's size is the sum of its five name-card files, plus a sixth when that one
            // exists. FileInfo.Length throws FileNotFoundException for a missing file, so files
            // one to five must exist.
            FileInfo fileInfo1 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName(serialNumber, boxId)));
            FileInfo fileInfo2 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName2(serialNumber, boxId)));
            FileInfo fileInfo3 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName3(serialNumber, boxId)));
            FileInfo fileInfo4 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName4(serialNumber, boxId)));
            FileInfo fileInfo5 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName5(serialNumber, boxId)));
            FileInfo fileInfo6 = new FileInfo(Path.Combine(folderPath, Catseye2FileNameUtility.GetNameCardFileName6(serialNumber, boxId)));
            long totalSize = 0;
            totalSize += (int)(fileInfo1.Length);
            totalSize += (int)(fileInfo2.Length);
            totalSize += (int)(fileInfo3.Length);
            totalSize += (int)(fileInfo4.Length);
            totalSize += (int)(fileInfo5.Length);
            // The sixth file counts only when it is present, so a box without it can still be
            // measured.
            if (fileInfo6.Exists)
            {
                totalSize += (int)(fileInfo6.Length);
            }

            return totalSize;
        }
        /// <summary>
		/// Catseye2 バックアップファイル作成バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void CreateBudbBackupFileInBackground(object sender, DoWorkEventArgs e)
        {
            // 作成するファイルの一時保管場所(エラー時に削除できるように取っておく)
            string buuupFileName = string.Empty;
            // 作成したファイルを格納しておくリスト(エラー時に削除できるように取っておく)
            List<FileInfo> backupFileList = new List<FileInfo>();

            #region 例外処理

            // Copies the five files of every box into the "budb" folder under RootPath and records
            // one sub entry per box. buuupFileName always holds the copy target being written, and
            // backupFileList holds every copy made so far. Both catch blocks use them to delete
            // partial output and to name the file that failed.
            try
            {

                // バックグラウンド処理の例外キャッチです
                // バックグラウンド処理の例外はメインスレッドでキャッチできないため
                // ここで捕捉して  RunWorkerCompleted イベントの e 経由でメインスレッドに報告する
                // （RunWorkerCompleted イベントで例外を再スローすると正常に処理できない）
                BackgroundWorker backgroundWorker = sender as BackgroundWorker;
                object[] argumentList = e.Argument as object[];
                
                List<Catseye2BoxData> boxList = argumentList[0] as List<Catseye2BoxData>;
                Catseye2BackupMainData backupMainData = argumentList[1] as Catseye2BackupMainData;
                Dictionary<int, long> cardBoxSizeDictionary = argumentList[2] as Dictionary<int, long>;
                BudbBackupDatabaseModel backupDatabaseModel = argumentList[3] as BudbBackupDatabaseModel;
                NameCardDatabaseModel nameCardDatabaseModel = argumentList[4] as NameCardDatabaseModel;
                List<Catseye2BackupSubData> backupSubList = new List<Catseye2BackupSubData>();

                foreach (Catseye2BoxData targetBox in boxList)
                {
                    string reportProgresMessage = string.Format("{0}を圧縮中", targetBox.Name);
                    backgroundWorker.ReportProgress(0, reportProgresMessage);

                    // コピー前提に名称を持たせる
                    string suffix = string.Format("budb_{0}_{1}", backupMainData.BackupId, targetBox.BoxId);

                    // 1
                    FileInfo fromFileInfo = new FileInfo(Path.Combine(nameCardDatabaseModel.RootPath,
                        Catseye2FileNameUtility.GetNameCardFileName(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    // Copies are named from the suffix "budb_{BackupId}_{BoxId}", so backup 3, box
                    // 2 uses "budb_3_2". CopyTo without overwrite throws IOException when the
                    // target already exists, and that lands in the IOException catch.
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "budb", Catseye2FileNameUtility.GetBackupFileName1(suffix));

                    // CopyTo returns the new file, which goes into the rollback list at once, so
                    // an error on the next copy still removes it.
                    FileInfo toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    // Progress restarts at 0 for each box and climbs in steps of 20 as its five
                    // files are copied.
                    backgroundWorker.ReportProgress(20, reportProgresMessage);

                    // 2
                    fromFileInfo = new FileInfo(Path.Combine(nameCardDatabaseModel.RootPath,
                        Catseye2FileNameUtility.GetNameCardFileName2(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "budb", Catseye2FileNameUtility.GetBackupFileName2(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    backgroundWorker.ReportProgress(40, reportProgresMessage);

                    // 3
                    fromFileInfo = new FileInfo(Path.Combine(nameCardDatabaseModel.RootPath,
                        Catseye2FileNameUtility.GetNameCardFileName3(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "budb", Catseye2FileNameUtility.GetBackupFileName3(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    backgroundWorker.ReportProgress(60, reportProgresMessage);

                    // 4
                    fromFileInfo = new FileInfo(Path.Combine(nameCardDatabaseModel.RootPath,
                        Catseye2FileNameUtility.GetNameCardFileName4(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "budb", Catseye2FileNameUtility.GetBackupFileName4(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    backgroundWorker.ReportProgress(80, reportProgresMessage);

                    // 5
                    fromFileInfo = new FileInfo(Path.Combine(nameCardDatabaseModel.RootPath,
                        Catseye2FileNameUtility.GetNameCardFileName5(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "budb", Catseye2FileNameUtility.GetBackupFileName5(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    backgroundWorker.ReportProgress(100, reportProgresMessage);

                    // After the five copies, the box's sub record is built from the size measured
                    // before the worker started and the box's card count.
                    Catseye2BackupSubData backupSubData = new Catseye2BackupSubData();
                    backupSubData.BackupId = backupMainData.BackupId;
                    backupSubData.BoxId = targetBox.BoxId;
                    backupSubData.BoxName = targetBox.Name;
                    backupSubData.ByteSize = cardBoxSizeDictionary[targetBox.BoxId];
                    backupSubData.CardCount = targetBox.CardCount;
                    // The sub record is inserted inside the transaction the caller opened.
                    backupDatabaseModel.InsertBackupSub(backupSubData);
                    backupSubList.Add(backupSubData);

                    // Cancellation is checked after each whole box. The copies made so far are
                    // deleted before returning, and the caller then skips Commit.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        RollbackForCreateFile(backupFileList);
                        return;
                    }
                }
                // SubList is assigned only after every box succeeded. After a cancel or an error
                // it is left as it was.
                backupMainData.SubList = backupSubList;
            }
            // 名刺データベースへのアクセスが失敗した場合の処理
            catch (IOException ioExp)
            {
                // 作成途中のファイルを削除する
                RollbackForCreateFile(backupFileList);
                // 作成しようとして失敗したコピー先は上で作成していたので、それを渡す
                throw new BriterelException(BriterelErrorCode.CreateFileFailed, buuupFileName, ioExp);
            }
            // その他のエラーだった場合の処理
            catch (Exception)
            {
                // Any other exception also removes the copies, then is rethrown unchanged so the
                // popup reports it as Error.
                RollbackForCreateFile(backupFileList);
                throw;
            }
            #endregion
        }

        /// <summary>
		/// 途中でバックアップファイル作成に失敗した際に作成途中のファイルを削除
		/// </summary>
        private void RollbackForCreateFile(List<FileInfo> fileInfoList)
        {
            // Deletes every file in the list and swallows each failure, so one locked file does
            // not stop the rest. FileInfo.Delete does nothing for a file that is already gone.
            foreach (FileInfo targetFileInfo in fileInfoList)
            {
                try
                {
                    targetFileInfo.Delete();
                }
                catch
                {
                    ;
                }
            }
        }


        #endregion バックアップファイル作成(DNH20)


		#region バックアップファイル作成(ケースアイ2)

		/// <summary>
		/// Npbuバックアップファイル作成
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <param name="backupMainData">Catseye2バックアップ情報メイン</param>
		/// <returns>処理結果</returns>
		public ProcessResult CreateNpbuBackupFile(NameCardDatabaseModel nameCardDatabaseModel, Catseye2BackupMainData backupMainData)
		{
            // 書き出し中の壊れたファイルを確実に削除できるよう保持しとく
            string npbuFile = null;

			// npbuFile is declared before the try so the catch can remove a partly written file.
			try
			{
				//バックアップファイルの保存先を選択
				DialogResult dialogResult = SaveCatseye2PcBackupFilePopup.ShowDialog(owner, backupMainData.BackupName, out npbuFile);
				if (dialogResult != DialogResult.OK)
				{
					// A cancelled save dialog creates and deletes nothing.
					return ProcessResult.Cancel;
				}
				//保存先にファイルが存在している場合は削除する
				if (File.Exists(npbuFile))
				{
					// Any existing file at the chosen path is deleted before the worker creates
					// the new database there.
					File.Delete(npbuFile);
				}
				//バックアップファイル作成
				using (ProgressPopup progressPopup = new ProgressPopup())
				{
					progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.CreateNpbuBackupFileInBackground);
					// CreateNpbuBackupFileInBackground unpacks the slots by index: source model,
					// main record, output path.
					progressPopup.Argument = new object[] { nameCardDatabaseModel, backupMainData, npbuFile };
					progressPopup.SummaryMessage = "バックアップデータを書き出しています。";
					progressPopup.ShowDialog(owner);
					if (progressPopup.Error != null)
					{
						throw new Exception("バックアップデータの作成に失敗", progressPopup.Error);
					}
					if (progressPopup.Cancelled == true)
					{
                        //キャンセルに判定された場合に作成中の壊れたファイルを削除(例外は無視)
                        try { File.Delete(npbuFile); }catch{}
						// A cancelled export first deletes the incomplete file, ignoring any error
						// from that delete.
						return ProcessResult.Cancel;
					}
				}
				// Success is returned only after the worker committed every part.
				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				//例外発生時ダイアログ表示
				OnException(ex);
				//例外発生時に作成中の壊れたファイルを削除(例外は無視)
                if (string.IsNullOrEmpty(npbuFile) == false && File.Exists(npbuFile))
                {
                    // After an error, the partial file is removed only if a path was chosen and a
                    // file exists there.
                    try { File.Delete(npbuFile); }catch{}
                }
			}
			return ProcessResult.Fail;
		}

		/// <summary>
		/// Npbuバックアップファイル作成バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
		private void CreateNpbuBackupFileInBackground(object sender, DoWorkEventArgs e)
		{
            //非同期処理中の進捗を呼び出し側で更新する必要がある為にsender経由で呼び出し元をもらってくる
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            //実行時のパラメータ
			object[] argumentList = e.Argument as object[];

            //現在の名刺データ
			NameCardDatabaseModel nameCardDatabaseModel = argumentList[0] as NameCardDatabaseModel;
            
            //この後作成するバックアップするための情報
            Catseye2BackupMainData backupMainData = argumentList[1] as Catseye2BackupMainData;

			string npbuFilePath = argumentList[2] as string;

			DateTime nowDate = DateTime.Now;

            // From here on the method reads and sets fields of the object returned by Clone, not
            // of the argument itself.
            backupMainData = backupMainData.Clone() as Catseye2BackupMainData;

            //進捗表示の最大値
            int maxCount = 0;

            // Each box contributes five files, so three boxes give a maximum of 15 for the file
            // counter sent with progress.
            maxCount += backupMainData.SubList.Count * 5;

            int progressCount = 0;

            // The budb copies are in the folder of the budb database file, named
            // "budb_{backupId}_{boxId}_DB{n}.db"; backup 3, box 2, file 4 reads "budb_3_2_DB4.db".
            // These names must match the ones the budb side wrote.
            string rootFolderPath = Catseye2FileNameUtility.GetBackupFilePath(nameCardDatabaseModel.RootPath);

            string targetFolderPath = Path.GetDirectoryName(rootFolderPath);

            using (NpbuBackupDatabaseModel npbuBackupDatabaseModel = new NpbuBackupDatabaseModel(npbuFilePath))
            {
                // Begin, CreateDatabase and InsertBackupMain run in that order, all before any sub
                // or file row is written.
                npbuBackupDatabaseModel.Begin();

                int backupId = backupMainData.BackupId;

				// While the database is being created, progress shows an initialising message at
				// 0.
				backgroundWorker.ReportProgress(0, "ファイルを初期化中");

				npbuBackupDatabaseModel.CreateDatabase(string.Empty);

                #region メインデータ作成

                backgroundWorker.ReportProgress(0, "ヘッダ情報を書き込み中");

                npbuBackupDatabaseModel.InsertBackupMain(backupMainData);

                #endregion メインデータ作成

                #region サブデータ作成

                foreach (Catseye2BackupSubData subData in backupMainData.SubList)
                {
                    // Each sub record takes the main record's BackupId before insertion, which
                    // links it to this export.
                    subData.BackupId = backupMainData.BackupId;
                    npbuBackupDatabaseModel.InsertBackupSub(subData);

                    string targetDB1 = string.Format("budb_{0}_{1}_DB1.db", backupId, subData.BoxId);
					string targetDB2 = string.Format("budb_{0}_{1}_DB2.db", backupId, subData.BoxId);
					string targetDB3 = string.Format("budb_{0}_{1}_DB3.db", backupId, subData.BoxId);
					string targetDB4 = string.Format("budb_{0}_{1}_DB4.db", backupId, subData.BoxId);
					string targetDB5 = string.Format("budb_{0}_{1}_DB5.db", backupId, subData.BoxId);
                    targetDB1 = Path.Combine(targetFolderPath, targetDB1);
					targetDB2 = Path.Combine(targetFolderPath, targetDB2);
					targetDB3 = Path.Combine(targetFolderPath, targetDB3);
					targetDB4 = Path.Combine(targetFolderPath, targetDB4);
					targetDB5 = Path.Combine(targetFolderPath, targetDB5);

                    #region Insert

                    string[] targetFilePath = new string[] { targetDB1, targetDB2, targetDB3, targetDB4, targetDB5 };
                    for (int i = 0; i < 5; i++)
                    {
                        progressCount++;
                        // The user state here is an int array holding the file counter, its
                        // maximum and -1, not a text message.
                        backgroundWorker.ReportProgress(0, new int[] { progressCount, maxCount, -1 });

                        // The copied file is opened read-only. FileMode.Open throws if it does not
                        // exist, and that surfaces as the popup's Error.
                        using (BinaryReader reader = new BinaryReader(new FileStream(targetFilePath[i], FileMode.Open, FileAccess.Read)))
                        {
                            Catseye2BackupFileData targetFileData = new Catseye2BackupFileData();
                            targetFileData.BackupId = subData.BackupId;
                            targetFileData.BoxId = subData.BoxId;
                            targetFileData.FileNumber = i + 1;
                            targetFileData.PartNumber = 0;

							string subReportProgresMessage = string.Format("{0}を圧縮中", Path.GetFileName(targetFilePath[i]));
							backgroundWorker.ReportProgress(0, subReportProgresMessage);
							// subMaxCount is the number of 1 MiB parts the file splits into,
							// rounded up, so 2.5 MiB gives 3.
							decimal subMaxCount = Math.Ceiling(reader.BaseStream.Length / (decimal)FileDivideSize);

							//ファイルの最後じゃない場合
							while (reader.PeekChar() >= 0)
							{
								// While PeekChar reports more data, each pass stores the next
								// chunk of up to FileDivideSize bytes as a new part, numbered from
								// 1. The same targetFileData object is reused for every part. An
								// empty file stores no parts and is restored as an empty file.
								targetFileData.FileData = reader.ReadBytes(FileDivideSize);
								targetFileData.PartNumber += 1;

								// Each insert writes the chunk with the current BackupId, BoxId,
								// FileNumber and PartNumber.
								npbuBackupDatabaseModel.InsertBackupFile(targetFileData);

                                // Part progress is rounded up: part 1 of 3 reports 34, and part 3
                                // of 3 reports 100.
                                int subProgress = (int)Math.Ceiling(targetFileData.PartNumber / subMaxCount * 100);
                                backgroundWorker.ReportProgress(subProgress, subReportProgresMessage);
							
							    // Cancelling returns without Commit. The caller then deletes the
							    // output file.
							    if (backgroundWorker.CancellationPending == true)
							    {
								    e.Cancel = true;
								    return;
							    }
							}
						}
					}

                    #endregion

                    // Checked again per box, so cancellation between boxes is noticed even when no
                    // chunk loop ran.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
				}
				#endregion サブデータ作成

                // Commit runs only after every box and file has been stored.
                npbuBackupDatabaseModel.Commit();

            }
        }

        #endregion バックアップファイル作成(ケースアイ2)
        #region バックアップファイル展開(ケースアイ2)

        /// <summary>
		/// Budbバックアップファイル展開
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <param name="mainData">Catseye2バックアップ情報メイン</param>
		/// <returns>処理結果</returns>
        public ProcessResult OpenBudbBackupFile(NameCardDatabaseModel nameCardDatabaseModel, Catseye2BackupMainData mainData)
        {
            // Restores a budb backup from the device into the current stock. Undo recording wraps
            // the whole import, and CancelRec is added only when an exception reaches the catch.
            UndoManager.BeginRec();
            
            try
            {
                // The budb database path is derived from the stock's RootPath.
                string filePath = Catseye2FileNameUtility.GetBackupFilePath(nameCardDatabaseModel.RootPath);

                using (BudbBackupDatabaseModel budbBackupDatabaseModel = new BudbBackupDatabaseModel(filePath))
                {
                    // The chosen main record is attached to the model before AuthPassword checks
                    // it. The model is disposed before the import starts.
                    budbBackupDatabaseModel.BackupMainData = mainData;

                    if (AuthPassword(budbBackupDatabaseModel) == false)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                // A cancelled selection popup ends the restore before anything is changed.
                Catseye2BackupExpandMethod backupExpandMethod =  SelectCatseye2BackupExpandMethod(nameCardDatabaseModel);
                if (backupExpandMethod == Catseye2BackupExpandMethod.Unknown)
                {
                    return ProcessResult.Cancel;
                }

                // AddToBox keeps the selected box as the target. AddToFolder and OverwriteToFolder
                // target BoxId 0; overwrite first asks for confirmation and then deletes each box
                // of the stock.
                if (backupExpandMethod == Catseye2BackupExpandMethod.AddToBox)
                {
                }
                else if (backupExpandMethod == Catseye2BackupExpandMethod.AddToFolder)
                {
                    nameCardDatabaseModel.BoxId = 0;
                }
                else if (backupExpandMethod == Catseye2BackupExpandMethod.OverwriteToFolder)
                {
                    // Declining the overwrite confirmation cancels before any box is deleted.
                    if (MessagePopup.QuestionConfirmExpandBackupData(owner) != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                    foreach (Catseye2BoxData targetBox in nameCardDatabaseModel.BoxList)
                    {
                        nameCardDatabaseModel.DeleteBox(targetBox);
                    }
                    nameCardDatabaseModel.BoxId = 0;
                }

                // The source files are read from the folder of the budb database file.
                string fromFolderPath = Path.GetDirectoryName(filePath);


                using (Catseye2BudbNameCardDatabaseModel fromNameCardDatabaseModel = new Catseye2BudbNameCardDatabaseModel(fromFolderPath, mainData))
                {

                    foreach (Catseye2BoxData targetBox in fromNameCardDatabaseModel.BoxList)
                    {
                        // Each pass selects one source box. Outside AddToBox the target's BoxId is
                        // set back to 0 every time, and the first non-Success import result stops
                        // the loop and is returned.
                        fromNameCardDatabaseModel.BoxId = targetBox.BoxId;

                        //追加モード以外ならbox_id=0で取り込み
                        if (backupExpandMethod != Catseye2BackupExpandMethod.AddToBox)
                        {
                            nameCardDatabaseModel.BoxId = 0;
                        }

                        ProcessResult processResult = ImportDatabase(nameCardDatabaseModel, fromNameCardDatabaseModel);
                        if (processResult != ProcessResult.Success)
                        {
                            return processResult;
                        }
                    }
                    // Returning inside the using disposes the source model first, then the finally
                    // ends undo recording.
                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                //例外発生時ダイアログ表示
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        #endregion バックアップファイル展開(ケースアイ2)


        #region バックアップファイル削除(ケースアイ2)

        /// <summary>
		/// Budbバックアップファイル削除
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <param name="mainData">Catseye2バックアップ情報メイン</param>
		/// <returns>処理結果</returns>
		public ProcessResult DeleteBudbBackupFile(NameCardDatabaseModel nameCardDatabaseModel, Catseye2BackupMainData mainData)
		{
			// Asks for a confirmation that names the backup, then deletes its records inside one
			// transaction. Any exception is reported and yields Fail.
			try
			{
				//削除確認
				if (MessagePopup.QuestionConfirmDeleteBackup(owner, mainData.BackupName) != SDialogResult.OK)
				{
					// Nothing is deleted unless the user confirms.
					return ProcessResult.Cancel;
				}

				string filePath = Catseye2FileNameUtility.GetBackupFilePath(nameCardDatabaseModel.RootPath);
                
                using (BudbBackupDatabaseModel budbBackupDatabaseModel = new BudbBackupDatabaseModel(filePath))
                {
                    // Begin and Commit enclose DeleteBackup, so Commit is reached only if the
                    // deletion completes without an exception.
                    budbBackupDatabaseModel.Begin();

                    budbBackupDatabaseModel.DeleteBackup(mainData);

                    budbBackupDatabaseModel.Commit();
                }

				return ProcessResult.Success;
			}
			catch (Exception ex)
			{
				//例外発生時ダイアログ表示
				OnException(ex);

				return ProcessResult.Fail;
			}
		}

		#endregion バックアップファイル削除(ケースアイ2)


        #region バックアップファイル取込(PC)

        /// <summary>
		/// PCバックアップファイル取込
		/// </summary>
		/// <param name="nameCardDatabaseModel">取込先名刺データベースViewModel</param>
		/// <returns>処理結果</returns>
        public Catseye2BackupMainData ImportBackupFile(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // Imports a backup file from the PC into the device's budb database and returns the
            // new main record. It returns null on any cancel, shortage or error.
            UndoManager.BeginRec();

            try
            {
                //復元元ファイル選択
                string selectedFilePath;
                // A cancelled file chooser returns null before anything else happens.
                if (SelectCatseye2PcBackupFilePopup.ShowDialog(owner, out selectedFilePath) != DialogResult.OK)
                {
					return null;
                }

                string ext = Path.GetExtension(selectedFilePath);
                // Only a non-empty extension is lower-cased. An empty one still maps to no model.
                if (!String.IsNullOrEmpty(ext))
                {
                    ext = ext.ToLower();
                }

                using (BackupDatabaseModel backupDatabaseModel = CreateBackupDatabaseModel(selectedFilePath, ext))
                {
                    // 取込元がnullならメッセージを出して終了
                    if (backupDatabaseModel == null)
                    {
                        // An unsupported extension is reported and null is returned.
                        MessagePopup.WarnUnsupportedFileFormat(owner);
                        return null;
                    }

                    // パスワードをチェックする
                    if (ext == ".bbnc")
                    {
                        // Only bbnc files are password-checked here. For an npbu file, its stored
                        // password hash and mark are carried into the budb record instead.
                        if (AuthPassword(backupDatabaseModel) == false)
                        {
                            return null;
                        }
                    }

                    // 空き容量確認と最適化
                    char c = nameCardDatabaseModel.RootPath.ToLower()[0];
                    // The free-space check runs only for a RootPath that starts with a letter, and
                    // the lower-cased letter names the drive.
                    if ('a' <= c && c <= 'z')
                    {
                        DriveInfo driveInfo = new DriveInfo(c.ToString());

                        long expandSize = backupDatabaseModel.ByteSize;
                        // The backup's ByteSize plus 1 MiB must be below AvailableFreeSpace, so a
                        // 50 MiB backup needs more than 51 MiB free.
                        expandSize += 1048576; // 多めに確保させておくため

                        if (expandSize >= driveInfo.AvailableFreeSpace)
                        {
                            // When space is short, the user may optimize the database. After a
                            // successful optimize, a new DriveInfo reads the free space again and
                            // the same test decides. Declining, a failed optimize, or space that
                            // is still too small all return null.
                            if (MessagePopup.ErrorDiskFullOnImportPcBackup2(owner, nameCardDatabaseModel.RootPath) == SDialogResult.OK)
                            {
                                DatabaseController databaseController = new DatabaseController(owner);
                                if (databaseController.Optimize(nameCardDatabaseModel, true) == ProcessResult.Success)
                                {
                                    // 空き容量再確認
                                    driveInfo = new DriveInfo(c.ToString());

                                    if (expandSize >= driveInfo.AvailableFreeSpace)
                                    {
                                        MessagePopup.ErrorDiskFullOnImportPcBackup(owner, nameCardDatabaseModel.RootPath);
                                        return null;
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }

                    //一時展開フォルダ作成
                    string rootTempFolderPath = Path.GetTempPath();
                    // Uses the same GUID temp layout as OpenBackupFile. rootTempFolderPath2 is the
                    // root the outer finally removes.
                    rootTempFolderPath = Path.Combine(rootTempFolderPath, GuidFactory.CreateNewId());

                    string rootTempFolderPath2 = rootTempFolderPath;

                    string tempFolderPath = Path.Combine(rootTempFolderPath, ToShortName(Path.GetFileName(selectedFilePath)));
                    FileUtil.CreateDirectory(tempFolderPath);

                    try
                    {
                        //バックアップデータ解凍
                        if (DecompressBackupData(backupDatabaseModel, tempFolderPath) == false)
                        {
                            return null;
                        }

                        StockController stockController = new StockController(owner);

						// The later step moves the Catseye2 box files out of the source folder. A
						// bbnc backup is therefore first imported into a new DeviceIds.Catseye2
						// database in a second temp root, and then continues like the other
						// formats.
						if (ext == ".bbnc")
						{
							// As in OpenBackupFile, the first extracted entry is taken as the
							// name-card folder.
							tempFolderPath = Path.Combine(tempFolderPath, Directory.GetFileSystemEntries(tempFolderPath)[0]);

                            // The extracted bbnc folder must hold name-card data, or the import
                            // stops with a warning.
                            StockManagementData fromStockManagementData = stockController.ConvertToStockData(tempFolderPath, null);
                            if (fromStockManagementData == null)
                            {
                                MessagePopup.WarnNameCardDataNotFound(owner);
                                return null;
                            }

						    //名刺フォルダの変換先
						    rootTempFolderPath = Path.GetTempPath();
						    rootTempFolderPath = Path.Combine(rootTempFolderPath, GuidFactory.CreateNewId());
						    // rootTempFolderPath3 keeps the second root. The folder inside it uses
						    // the full file name, not the eight-character short name.
						    string rootTempFolderPath3 = rootTempFolderPath;
						    rootTempFolderPath = Path.Combine(rootTempFolderPath, Path.GetFileName(selectedFilePath));
						    // The folder is created up front so the new database can be built
						    // inside it.
						    FileUtil.CreateDirectory(rootTempFolderPath);
						    tempFolderPath = rootTempFolderPath;
						
						    try
						    {
							    StockManagementData toStockManagementData = new StockManagementData();
							    // The new database's folder is its stock: its parent is the Path
							    // and its folder name is the StockName. The stock carries the
							    // device's serial number.
							    toStockManagementData.Path = Path.GetDirectoryName(rootTempFolderPath);
							    toStockManagementData.StockName = Path.GetFileName(rootTempFolderPath);
							    toStockManagementData.DeviceId = (int) (DeviceIds.Catseye2);
							    toStockManagementData.SerialNumber = nameCardDatabaseModel.SerialNumber;

							    using (NameCardDatabaseModel fromNameCardDatabaseModel = NameCardDatabaseModel.Initialize(fromStockManagementData))
							    {
							        using (NameCardDatabaseModel toNameCardDatabaseModel = NameCardDatabaseModel.Initialize(toStockManagementData))
							        {
							            // CreateDatabase builds the empty target before its
							            // BoxList is read.
							            toNameCardDatabaseModel.CreateDatabase();
							            // All source data goes into the first box that
							            // CreateDatabase provides.
							            toNameCardDatabaseModel.BoxId = toNameCardDatabaseModel.BoxList[0].BoxId;
							            // A failed import returns null, and both finally blocks
							            // still delete their temp roots.
							            if (ImportDatabase(toNameCardDatabaseModel, fromNameCardDatabaseModel) != ProcessResult.Success)
							            {
							                return null;
							            }
							        }
							    }
						    }
						    finally
						    {
							    //展開フォルダクリア
							    try
							    {
								    // This finally removes the first root, which holds the
								    // extracted bbnc. It then points rootTempFolderPath2 at the
								    // second root, so the outer finally removes the converted
								    // database even when the import returned null.
								    Directory.Delete(rootTempFolderPath2, true);
							    }
							    catch
							    {
								    // DO NOTHING
							    }
							    rootTempFolderPath2 = rootTempFolderPath3;
						    }
						}
                        
                        // tempFolderPath now points at the converted database for bbnc, or at the
                        // decompressed folder for the other formats.
                        StockManagementData stockManagementData = stockController.ConvertToStockData(tempFolderPath, null);
                        if (stockManagementData == null)
                        {
                            MessagePopup.WarnNameCardDataNotFound(owner);
                            return null;
                        }

                        string filePath = Catseye2FileNameUtility.GetBackupFilePath(nameCardDatabaseModel.RootPath);

						// This model is disposed in the finally below, whether
						// ImportToBudbBackupDatabase returns or throws.
						NameCardDatabaseModel nameCardDatabaseModel2 = NameCardDatabaseModel.Initialize(stockManagementData);
						
						try
						{
						    using (BudbBackupDatabaseModel budbBackupDatabaseModel = new BudbBackupDatabaseModel(filePath))
						    {
						        // The target is the budb database at the device's backup path. The
						        // main record it returns becomes this method's result.
						        return ImportToBudbBackupDatabase(budbBackupDatabaseModel, nameCardDatabaseModel2, backupDatabaseModel);
						    }
						}
						finally
						{
							nameCardDatabaseModel2.Dispose();
						}

                    }
                    finally
                    {
                        //展開フォルダクリア
                        try
                        {
                            Directory.Delete(rootTempFolderPath2, true);
                        }
                        catch
                        {
                            // DO NOTHING
                        }
                    }
            
                }
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                //例外発生時ダイアログ表示
                OnException(ex);
				
                return null;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Shortens a name to its first eight characters, so "OfficeCards.npbu" becomes "OfficeCa".
        /// Names of eight characters or fewer are returned as they are.
        /// </summary>
        private string ToShortName(string str)
        {
            int MAX_STRING_LENGTH = 8;

            if(str.Length > MAX_STRING_LENGTH)                                         
                return str.Substring(0, MAX_STRING_LENGTH);
            return str;
        }

        /// <summary>
		/// 取り込みを行うファイルパスの
		/// ケースアイ2バックアップデータベースViewModel生成
		/// </summary>
		/// <param name="budbBackupDatabaseModel">取り込み先の端末に存在するバックアップファイルのバックアップデータベースViewModel</param>
		/// <param name="fromNameCardDatabaseModel">取込元の名刺データベースViewModel</param>
		/// <param name="fromBackupDatabaseModel">取込元バックアップデータベースViewModel</param>
        /// <returns>ケースアイ2バックアップ情報メイン</returns>
		private Catseye2BackupMainData ImportToBudbBackupDatabase(BudbBackupDatabaseModel budbBackupDatabaseModel, NameCardDatabaseModel fromNameCardDatabaseModel, BackupDatabaseModel fromBackupDatabaseModel)
		{
			Catseye2BackupMainData backupData;
			// Runs the budb import worker under a progress popup. A worker error is rethrown
			// wrapped. There is no separate cancel check: the result is whatever the worker stored
			// in Result, read with as, so anything else becomes null.
			using (ProgressPopup processPopup = new ProgressPopup())
			{
				// ImportToBudbBackupDatabaseInBackground unpacks the slots by index: target budb
				// model, source model, source backup model.
				processPopup.Argument = new object[] { budbBackupDatabaseModel, fromNameCardDatabaseModel, fromBackupDatabaseModel };
				processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.ImportToBudbBackupDatabaseInBackground);
				processPopup.SummaryMessage = "バックアップデータを取り込み中．．．";
				processPopup.ShowDialog();

				if (processPopup.Error != null)
				{
					throw new Exception("バックアップデータ取り込み失敗", processPopup.Error);
				}

				backupData = processPopup.Result as Catseye2BackupMainData;
			}

			return backupData;
		}

        /// <summary>
		/// ケースアイ2バックアップ取込バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void ImportToBudbBackupDatabaseInBackground(object sender, DoWorkEventArgs e)
        {
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] argumentList = e.Argument as object[];
			BudbBackupDatabaseModel budbBackupDatabaseModel = argumentList[0] as BudbBackupDatabaseModel;
			NameCardDatabaseModel fromNameCardDatabaseModel = argumentList[1] as NameCardDatabaseModel;
			BackupDatabaseModel fromBackupDatabaseModel = argumentList[2] as BackupDatabaseModel;

            // Begin runs before the try, so both the cancel path and the catch can Rollback the
            // same transaction.
            budbBackupDatabaseModel.Begin();

			try
			{
			    // The backup is named after the source file without its extension, and
			    // GetUniqueBackupName makes that name unique among the existing budb backups.
			    string backupName = Path.GetFileNameWithoutExtension(fromBackupDatabaseModel.RootPath);
			    backupName = budbBackupDatabaseModel.GetUniqueBackupName(backupName);

			    // ユニークになったバックアップファイル名を指定
			    Catseye2BackupMainData mainData = new Catseye2BackupMainData();
			    // Type, size and date come from the source backup. The date is reformatted to the
			    // same pattern that new backups use.
			    mainData.BackupType = fromBackupDatabaseModel.BackupType;
			    mainData.BackupName = backupName;
			    mainData.BackupDate = DateUtil.ChangeFormat(fromBackupDatabaseModel.BackupDate, "yyyy/MM/dd HH:mm:ss");
			    mainData.ByteSize = fromBackupDatabaseModel.ByteSize;
			    // The card count comes from the opened source database, not from the backup file.
			    mainData.CardCount = fromNameCardDatabaseModel.NameCardCount;

			    mainData.PasswordMark = 0;
			    // By default the record has no password: mark 0 and the hash of the source model's
			    // serial. For npbu sources, the stored password hash and mark replace these, so
			    // the original protection carries over.
			    mainData.Password = EncoderUtil.Md5Encorder(fromNameCardDatabaseModel.SerialNumber);
                if (fromBackupDatabaseModel is NpbuBackupDatabaseModel)
                {
                    NpbuBackupDatabaseModel npbuBackupDatabaseModel = (NpbuBackupDatabaseModel) fromBackupDatabaseModel;
                    Catseye2BackupMainData npbMainData = npbuBackupDatabaseModel.ReadOne();
                    mainData.Password = npbMainData.Password;
                    mainData.PasswordMark = npbMainData.PasswordMark;
                }

			    // The main record is inserted first. Its BackupId is then used in fromSuffix and
			    // in every sub record.
			    budbBackupDatabaseModel.InsertBackupMain(mainData);

			    List<Catseye2BoxData> fromBoxList = fromNameCardDatabaseModel.BoxList;
			    string fromSerialNumber = fromNameCardDatabaseModel.SerialNumber;
			    string fromSuffix = string.Format("budb_{0}", mainData.BackupId);

			    string rootFolderPath = Path.GetDirectoryName(budbBackupDatabaseModel.FilePath);

			    decimal maxCount = fromBoxList.Count * 5;
			    // expandedCount starts at 1 so messages count files from one. With two boxes
			    // maxCount is 10, and the first report shows file 1 of 10 at progress 10.
			    decimal expandedCount = 1;

			    // Boxes are renumbered 1, 2, 3 in the backup, whatever their source ids. Source
			    // files are found by the source BoxId, and target names are built from the new id.
			    int boxId = 1;

			    foreach (Catseye2BoxData fromBoxData in fromNameCardDatabaseModel.BoxList)
			    {
			        Catseye2BackupSubData backupSubData = new Catseye2BackupSubData();
			        backupSubData.BoxId = boxId;
			        backupSubData.BackupId = mainData.BackupId;
			        backupSubData.BoxName = fromBoxData.Name;
                    // Each box's size is measured from its files before they are moved away.
                    backupSubData.ByteSize = GetBoxSize(fromNameCardDatabaseModel.RootPath, fromSerialNumber, fromBoxData.BoxId);
			        backupSubData.CardCount = fromBoxData.CardCount;
			        budbBackupDatabaseModel.InsertBackupSub(backupSubData);
			        mainData.SubList.Add(backupSubData);
			        boxId++;

			        string[] fromFilePathList = new string[5];
			        fromFilePathList[0] = Path.Combine(fromNameCardDatabaseModel.RootPath, Catseye2FileNameUtility.GetNameCardFileName(fromSerialNumber, fromBoxData.BoxId));
			        fromFilePathList[1] = Path.Combine(fromNameCardDatabaseModel.RootPath, Catseye2FileNameUtility.GetNameCardFileName2(fromSerialNumber, fromBoxData.BoxId));
			        fromFilePathList[2] = Path.Combine(fromNameCardDatabaseModel.RootPath, Catseye2FileNameUtility.GetNameCardFileName3(fromSerialNumber, fromBoxData.BoxId));
			        fromFilePathList[3] = Path.Combine(fromNameCardDatabaseModel.RootPath, Catseye2FileNameUtility.GetNameCardFileName4(fromSerialNumber, fromBoxData.BoxId));
			        fromFilePathList[4] = Path.Combine(fromNameCardDatabaseModel.RootPath, Catseye2FileNameUtility.GetNameCardFileName5(fromSerialNumber, fromBoxData.BoxId));

					string[] toFilePathList = new string[5];
					// Target names reuse the name-card name builders, with fromSuffix in place of
					// a serial. The files therefore land in the budb folder under names tied to
					// this BackupId and the new box id.
					toFilePathList[0] = Path.Combine(rootFolderPath, Catseye2FileNameUtility.GetNameCardFileName(fromSuffix, backupSubData.BoxId));
					toFilePathList[1] = Path.Combine(rootFolderPath, Catseye2FileNameUtility.GetNameCardFileName2(fromSuffix, backupSubData.BoxId));
					toFilePathList[2] = Path.Combine(rootFolderPath, Catseye2FileNameUtility.GetNameCardFileName3(fromSuffix, backupSubData.BoxId));
					toFilePathList[3] = Path.Combine(rootFolderPath, Catseye2FileNameUtility.GetNameCardFileName4(fromSuffix, backupSubData.BoxId));
					toFilePathList[4] = Path.Combine(rootFolderPath, Catseye2FileNameUtility.GetNameCardFileName5(fromSuffix, backupSubData.BoxId));

					for (int i = 0; i < 5; i++)
					{
						//処理中の件数を表示
						string reportProgresMessage = string.Format("{0}件中{1}件目を処理中．．．", maxCount, expandedCount);
						int progress = (int)(expandedCount / maxCount * 100);
						backgroundWorker.ReportProgress(progress, reportProgresMessage);

						// An existing target with the same name is deleted first. Then the source
						// file is moved, not copied, out of the temporary database.
						if (File.Exists(toFilePathList[i]))
						{
						    File.Delete(toFilePathList[i]);
						}
						FileUtil.MoveFile(fromFilePathList[i], toFilePathList[i]);

						if (backgroundWorker.CancellationPending == true)
						{
						    // On cancel the budb transaction is rolled back and Result is left
						    // unset.
						    budbBackupDatabaseModel.Rollback();
						    e.Cancel = true;
						    return;
						}

						expandedCount++;
					}
			    }
			    // Commit happens only after every file of every box has been moved, and Result is
			    // set after it.
			    budbBackupDatabaseModel.Commit();

			    e.Result = mainData;

			}
			catch
			{
			    // Any exception rolls back the transaction and is rethrown, so the popup reports
			    // it as Error.
			    budbBackupDatabaseModel.Rollback();
			    // 主にディスク不足によるエラー
			    throw;
			}
		}


        #endregion バックアップファイル取込(PC)


        #region バックアップファイル作成(DNH20)

        /// <summary>
		/// Catseye3 バックアップファイル作成
		/// </summary>
        /// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
        /// <param name="isShowDialog">作成完了ダイアログを表示するか</param>
		/// <returns>処理結果</returns>
        public Catseye3BackupMainData CreateCatseye3BackupFile(NameCardDatabaseModel nameCardDatabaseModel, bool isShowDialog)
        {
            // Builds the device backup for a DeviceIds.Catseye3 stock, replacing the one already
            // there once the user confirms. Box files are read from the "folder" subdirectory
            // under RootPath and copied into its "backup" subdirectory. isShowDialog controls only
            // the completion message. Null means a cancel, too little space or an error.
            try
            {
                if (MessagePopup.QuestionConfirmDnh20BackupOverwrite(owner) != SDialogResult.OK)
                {
                    // Declining the overwrite confirmation returns null before anything is
                    // measured.
                    return null;
                }

                Catseye3BackupMainData backupMainData = new Catseye3BackupMainData();
                string password = string.Empty;


                // カードのトータル数と総ファイルサイズを算出するための箱指定ループ
                int cardCount = 0;
                Dictionary<int, long> cardBoxSizeDictionary = new Dictionary<int, long>();
                long totalSize = 0;

                List<Catseye2BoxData> boxList = nameCardDatabaseModel.BoxList;
                foreach (Catseye2BoxData targetBox in boxList)
                {
                    cardCount += targetBox.CardCount;
                    // Sizes are measured in the "folder" subdirectory, where this device keeps its
                    // box files.
                    long boxSize = GetBoxSize(System.IO.Path.Combine(nameCardDatabaseModel.RootPath, "folder"), nameCardDatabaseModel.SerialNumber, targetBox.BoxId);
                    cardBoxSizeDictionary.Add(targetBox.BoxId, boxSize);
                    totalSize += boxSize;
                }

                //空き容量判定
                string path = nameCardDatabaseModel.RootPath;
                char c = path.ToUpper()[0];

                if ('A' <= c && c <= 'Z')
                {
                    DriveInfo driveInfo = new DriveInfo(c.ToString());

                    long totalFreeSpace = driveInfo.TotalFreeSpace;

                    // Same check as for budb: the total plus 1 MiB must be below the drive's
                    // TotalFreeSpace.
                    if (totalSize + 1048576 >= totalFreeSpace)
                    {
                        MessagePopup.WarnDiskFullOnBackup(owner);
                        return null;
                    }
                }

                {
                    if (MessagePopup.QuestionSetPasswordForBackup(null) == SDialogResult.OK)
                    {
                        DialogResult commonPasswordResult = InputBackupPassword(AcceptKeys.NumberOnly, out password);
                        if (commonPasswordResult == DialogResult.OK || commonPasswordResult == DialogResult.Abort)
                        {
                            // 継続
                        }
                        else
                        {
                            // 処理終了
                            return null;
                        }
                    }

                    // デバイスのシリアルをソルトとし、ユーザーが指定したパスワードを後ろにつけたものをハッシュの種にする
                    if (password == string.Empty)
                    {
                        // Same hashing rule as the budb backup: the serial alone with mark 0, or
                        // the serial followed by the password with mark 1.
                        backupMainData.PasswordMark = 0;
                        backupMainData.Password = EncoderUtil.Md5Encorder(nameCardDatabaseModel.SerialNumber);
                    }
                    else
                    {
                        backupMainData.PasswordMark = 1;
                        backupMainData.Password = EncoderUtil.Md5Encorder(nameCardDatabaseModel.SerialNumber + password);
                    }

                    backupMainData.BackupType = 0;
                    backupMainData.BackupName = DateUtil.ChangeFormat(DateUtil.NowString, "全データ‘yy年MM月dd日HH:mm:ss");
                    backupMainData.BackupName = StringUtility.ConvertToFullWidth(backupMainData.BackupName);
                    backupMainData.BackupDate = DateUtil.ChangeFormat(DateUtil.NowString, "yyyy/MM/dd HH:mm:ss");
                    backupMainData.ByteSize = totalSize;
                    backupMainData.CardCount = cardCount;

                    // The backup database is always "budb.db" in the "backup" subdirectory.
                    string filePath = Path.Combine(nameCardDatabaseModel.RootPath, "backup", "budb.db");

                    // 既存のバックアップを全削除
                    Catseye3BackupDatabaseModel backupDeleteDatabaseModel = new Catseye3BackupDatabaseModel(nameCardDatabaseModel.SerialNumber, filePath);
                    using (backupDeleteDatabaseModel)
                    {
                        // All existing backups are removed through a separate model, which is
                        // disposed before the new one opens. This happens before, and outside, the
                        // Begin and Commit of the new backup.
                        backupDeleteDatabaseModel.DeleteBackup();
                    }

                    Catseye3BackupDatabaseModel backupDatabaseModel = new Catseye3BackupDatabaseModel(nameCardDatabaseModel.SerialNumber, filePath);

                    using (backupDatabaseModel)
                    {
                        // The main record is inserted inside the new transaction before the worker
                        // adds the sub records.
                        backupDatabaseModel.Begin();

                        backupDatabaseModel.InsertBackupMain(backupMainData);

                        using (ProgressPopup processPopup = new ProgressPopup())
                        {
                            processPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.CreateCatseye3BackupFileInBackground);
                            // The slot order matches CreateCatseye3BackupFileInBackground: boxes,
                            // main record, sizes, backup model, source model.
                            processPopup.Argument = new object[] { boxList, backupMainData, cardBoxSizeDictionary, backupDatabaseModel, nameCardDatabaseModel };
                            processPopup.SummaryMessage = "バックアップデータを作成中";
                            processPopup.ShowDialog(owner);
                            if (processPopup.Error != null)
                            {
                                throw new Exception("バックアップデータの作成に失敗", processPopup.Error);
                            }
                            if (processPopup.Cancelled == true)
                            {
                                return null;
                            }
                        }
                        
                        // Commit runs only after the worker finished without an error or a cancel.
                        backupDatabaseModel.Commit();

                    }
                }
                //バックアップファイル作成完了ダイアログ表示
                if (isShowDialog)
                {
                    // The completion message appears only when isShowDialog is true.
                    MessagePopup.InfoMakeBackupComplete(owner);
                }
                
                return backupMainData;
            }
            catch (Exception ex)
            {
                //例外発生時ダイアログ表示
                OnException(ex);
            }
            return null;
        }

        /// <summary>
		/// Catseye3 バックアップファイル作成バックグラウンド処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの発生データ</param>
        private void CreateCatseye3BackupFileInBackground(object sender, DoWorkEventArgs e)
        {
            // 作成するファイルの一時保管場所(エラー時に削除できるように取っておく)
            string buuupFileName = string.Empty;
            // 作成したファイルを格納しておくリスト(エラー時に削除できるように取っておく)
            List<FileInfo> backupFileList = new List<FileInfo>();

            #region 例外処理

            // Copies six files per box from "folder" into "backup", stamps each copy with the
            // backup model's HashId, and records one sub entry per box. As in the budb worker,
            // buuupFileName and backupFileList let both catch blocks delete partial output and
            // name the target that failed.
            try
            {

                // バックグラウンド処理の例外キャッチです
                // バックグラウンド処理の例外はメインスレッドでキャッチできないため
                // ここで捕捉して  RunWorkerCompleted イベントの e 経由でメインスレッドに報告する
                // （RunWorkerCompleted イベントで例外を再スローすると正常に処理できない）
                BackgroundWorker backgroundWorker = sender as BackgroundWorker;
                object[] argumentList = e.Argument as object[];
                List<Catseye2BoxData> boxList = argumentList[0] as List<Catseye2BoxData>;
                Catseye3BackupMainData backupMainData = argumentList[1] as Catseye3BackupMainData;
                Dictionary<int, long> cardBoxSizeDictionary = argumentList[2] as Dictionary<int, long>;
                Catseye3BackupDatabaseModel backupDatabaseModel = argumentList[3] as Catseye3BackupDatabaseModel;
                NameCardDatabaseModel nameCardDatabaseModel = argumentList[4] as NameCardDatabaseModel;

                string hashId = backupDatabaseModel.HashId;

                List<Catseye3BackupSubData> backupSubList = new List<Catseye3BackupSubData>();
                
                // 端末配下のfolder配下を見る
                string seikiDNH20Path = System.IO.Path.Combine(nameCardDatabaseModel.RootPath, "folder");

                foreach (Catseye2BoxData targetBox in boxList)
                {
                    string reportProgresMessage = string.Format("{0}を圧縮中", targetBox.Name);
                    backgroundWorker.ReportProgress(0, reportProgresMessage);

                    // コピー前提に名称を持たせる(DNH20の場合は0固定)
                    string suffix = string.Format("budb_{0}_{1}", 0, targetBox.BoxId);

                    // 1
                    FileInfo fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                        Catseye2FileNameUtility.GetNameCardFileName(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));

                    // The suffix always uses backup id 0, so box 4 gives "budb_0_4". CopyTo
                    // without overwrite throws IOException if that copy already exists.
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName1(suffix));

                    FileInfo toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);

                    // Each copy is opened right after copying, its HashId is updated through the
                    // "main" DAO, and it is closed before the next file.
                    Catseye3DBSetDao dao1 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao1)
                    {
                        dao1.Open();
                        dao1.UpdateHashID(hashId);
                    }

                    // Progress restarts at 0 for each box and climbs by 15 per file, reaching 100
                    // after the sixth.
                    backgroundWorker.ReportProgress(15, reportProgresMessage);

                    // 2
                    fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                        Catseye2FileNameUtility.GetNameCardFileName2(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));

                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName2(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);
                    Catseye3DBSetDao dao2 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao2)
                    {
                        dao2.Open();
                        dao2.UpdateHashID(hashId);
                    }

                    backgroundWorker.ReportProgress(30, reportProgresMessage);

                    // 3
                    fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                       Catseye2FileNameUtility.GetNameCardFileName3(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));

                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName3(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);
                    Catseye3DBSetDao dao3 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao3)
                    {
                        dao3.Open();
                        dao3.UpdateHashID(hashId);
                    }
                    backgroundWorker.ReportProgress(45, reportProgresMessage);

                    // 4
                    fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                        Catseye2FileNameUtility.GetNameCardFileName4(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName4(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);
                    Catseye3DBSetDao dao4 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao4)
                    {
                        dao4.Open();
                        dao4.UpdateHashID(hashId);
                    }
                    backgroundWorker.ReportProgress(60, reportProgresMessage);

                    // 5
                    fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                        Catseye2FileNameUtility.GetNameCardFileName5(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName5(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);
                    Catseye3DBSetDao dao5 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao5)
                    {
                        dao5.Open();
                        dao5.UpdateHashID(hashId);
                    }
                    backgroundWorker.ReportProgress(75, reportProgresMessage);

                    // 6
                    fromFileInfo = new FileInfo(Path.Combine(seikiDNH20Path,
                        Catseye2FileNameUtility.GetNameCardFileName6(nameCardDatabaseModel.SerialNumber, targetBox.BoxId)));
                    // The sixth file is required here. A missing one throws FileNotFoundException,
                    // which is an IOException and is handled by the IOException catch.
                    buuupFileName = Path.Combine(nameCardDatabaseModel.RootPath, "backup", Catseye2FileNameUtility.GetBackupFileName6(suffix));
                    toFileInfo = fromFileInfo.CopyTo(buuupFileName);
                    backupFileList.Add(toFileInfo);
                    Catseye3DBSetDao dao6 = new Catseye3DBSetDao(buuupFileName, "main");
                    using (dao6)
                    {
                        dao6.Open();
                        dao6.UpdateHashID(hashId);
                    }
                    backgroundWorker.ReportProgress(100, reportProgresMessage);

                    Catseye3BackupSubData backupSubData = new Catseye3BackupSubData();
                    backupSubData.BackupId = 0;   // (DNH20の場合は0固定)
                    backupSubData.BoxId = targetBox.BoxId;
                    backupSubData.BoxName = targetBox.Name;
                    backupSubData.ByteSize = cardBoxSizeDictionary[targetBox.BoxId];
                    backupSubData.CardCount = targetBox.CardCount;
                    backupSubData.NewestRegDate = targetBox.NewestRegDate;
                    // Sub records go into the transaction the caller opened, together with the
                    // box's newest registration date.
                    backupDatabaseModel.InsertBackupSub(backupSubData);
                    backupSubList.Add(backupSubData);

                    // Cancellation is checked per box. The copies made so far are deleted, and the
                    // caller skips Commit.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        RollbackForCreateFile(backupFileList);
                        return;
                    }
                }
                backupMainData.SubList = backupSubList;
            }
            // 名刺データベースへのアクセスが失敗した場合の処理
            catch (IOException ioExp)
            {
                // 作成途中のファイルを削除する
                RollbackForCreateFile(backupFileList);
                // 作成しようとして失敗したコピー先は上で作成していたので、それを渡す
                throw new BriterelException(BriterelErrorCode.CreateFileFailed, buuupFileName, ioExp);
            }
            // その他のエラーだった場合の処理
            catch (Exception)
            {
                // Other exceptions also delete the copies and are rethrown unchanged.
                RollbackForCreateFile(backupFileList);
                throw;
            }
            #endregion
        }


        #endregion バックアップファイル作成(DNH20)

        #region バックアップファイル展開(DNH20)
        
        /// <summary>
		/// DNH20バックアップファイル展開
		/// </summary>
		/// <param name="nameCardDatabaseModel">名刺データベースViewModel</param>
		/// <returns>処理結果</returns>
        public ProcessResult OpenCatseye3BackupFile(NameCardDatabaseModel nameCardDatabaseModel)
        {
            // Restores the device's "backup/budb.db" into the current stock. It checks the file
            // and its records, asks for the password and the expansion method, then imports box by
            // box. Undo recording wraps the import as in OpenBudbBackupFile.
            UndoManager.BeginRec();

            try
            {
                string filePath = Path.Combine(nameCardDatabaseModel.RootPath, "backup", "budb.db");

                // Without the budb.db file there is nothing to restore, which is reported as a
                // warning and a cancel.
                if (File.Exists(filePath) == false)
                {
                    MessagePopup.WarnDnh20BackupFileNotFound(owner);
                    return ProcessResult.Cancel;
                }

                Catseye3BackupMainData backupMainData = null;

                using (Catseye3BackupMainDao backupMainDao = new Catseye3BackupMainDao(filePath))
                {
                    // The sub DAO shares the main DAO's connection, so it queries through the
                    // connection that backupMainDao.Open opens. Both DAOs are disposed before the
                    // import starts.
                    using (Catseye3BackupSubDao backupSubDao = new Catseye3BackupSubDao(backupMainDao.Connection))
                    {
                        backupMainDao.Open();

                        // バックアップ情報を取得
                        backupMainData = backupMainDao.GetData();

                        // A missing main record and an empty box list both give the same not-found
                        // warning and a cancel.
                        if (backupMainData == null)
                        {
                            MessagePopup.WarnDnh20BackupDataNotFound(owner);
                            return ProcessResult.Cancel;
                        }

                        // 箱情報
                        // (DNH20の場合は0固定)
                        backupMainData.SubList = backupSubDao.GetListByBackupId(0);

                        if (backupMainData.SubList.Count == 0)
                        {
                            MessagePopup.WarnDnh20BackupDataNotFound(owner);
                            return ProcessResult.Cancel;
                        }
                    }
                }
                
                using (Catseye3BackupDatabaseModel budbBackupDatabaseModel = new Catseye3BackupDatabaseModel(nameCardDatabaseModel.SerialNumber, filePath))
                {
                    // The password is checked through a backup model built from the device's
                    // serial and the same file.
                    if (AuthPassword(budbBackupDatabaseModel) == false)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                // A cancelled method choice ends the restore before anything changes.
                Catseye2BackupExpandMethod backupExpandMethod = SelectCatseye2BackupExpandMethod(nameCardDatabaseModel);
                if (backupExpandMethod == Catseye2BackupExpandMethod.Unknown)
                {
                    return ProcessResult.Cancel;
                }

                // Method handling is the same as in the budb restore: AddToBox keeps the selected
                // box, the other two target BoxId 0, and overwrite confirms and then deletes each
                // existing box.
                if (backupExpandMethod == Catseye2BackupExpandMethod.AddToBox)
                {
                }
                else if (backupExpandMethod == Catseye2BackupExpandMethod.AddToFolder)
                {
                    nameCardDatabaseModel.BoxId = 0;
                }
                else if (backupExpandMethod == Catseye2BackupExpandMethod.OverwriteToFolder)
                {
                    if (MessagePopup.QuestionConfirmExpandBackupData(owner) != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                    foreach (Catseye2BoxData targetBox in nameCardDatabaseModel.BoxList)
                    {
                        nameCardDatabaseModel.DeleteBox(targetBox);
                    }
                    nameCardDatabaseModel.BoxId = 0;
                }

                string fromFolderPath = Path.GetDirectoryName(filePath);


                // Source boxes are read from the "backup" folder, using the main record and the
                // sub list loaded above.
                using (Catseye3BudbNameCardDatabaseModel fromNameCardDatabaseModel = new Catseye3BudbNameCardDatabaseModel(fromFolderPath, backupMainData))
                {

                    foreach (Catseye2BoxData targetBox in fromNameCardDatabaseModel.BoxList)
                    {
                        fromNameCardDatabaseModel.BoxId = targetBox.BoxId;

                        //追加モード以外ならbox_id=0で取り込み
                        if (backupExpandMethod != Catseye2BackupExpandMethod.AddToBox)
                        {
                            nameCardDatabaseModel.BoxId = 0;
                        }

                        // The first non-Success import result stops the loop and is returned.
                        ProcessResult processResult = ImportDatabase(nameCardDatabaseModel, fromNameCardDatabaseModel);
                        if (processResult != ProcessResult.Success)
                        {
                            return processResult;
                        }
                    }
                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();

                //例外発生時ダイアログ表示
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        #endregion バックアップファイル展開(DNH20)

        #region 共通処理（展開、作成時）
        /// <summary>
		/// バックアップパスワード入力
		/// </summary>
		/// <param name="acceptKeys">入力キー制限</param>
		/// <param name="password">入力されたパスワード</param>
		/// <returns>ダイアログ結果</returns>
		private DialogResult InputBackupPassword(AcceptKeys acceptKeys, out string password)
        {
            // password stays empty unless a matching pair is entered. After each mismatch the form
            // is shown again with both fields cleared. A result other than OK ends the loop and is
            // returned with password still empty. Two empty fields count as a match, which returns
            // OK with an empty password.
            password = string.Empty;
            using (InputCommonBackupPasswordPopup form = new InputCommonBackupPasswordPopup())
            {
                DialogResult dialogResult = DialogResult.None;
                form.Password = string.Empty;
                form.ConfirmPassword = string.Empty;
                // The loop always runs at least once, because password starts empty.
                while (password == string.Empty)
                {
                    // The key restriction is set before every show, so each retry uses the same
                    // rule.
                    form.AcceptKeys = acceptKeys;
                    dialogResult = form.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                    {
                        break;
                    }
                    if (form.Password == form.ConfirmPassword)
                    {
                        password = form.Password;
                        return DialogResult.OK;
                    }
                    else
                    {
                        //表示するウィンドウを親を送ってわかりやすく表示
                        MessagePopup.WarnConfirmPasswordIncorrect(owner);
                        form.Password = string.Empty;
                        form.ConfirmPassword = string.Empty;
                    }
                }
                return dialogResult;
            }
        }


		/// <summary>
		/// パスワードチェック
		/// </summary>
		/// <param name="backupDatabaseModel">バックアップ情報ViewModel</param>
		/// <returns>OK:true、NG:false</returns>
        public bool AuthPassword(BackupDatabaseModel backupDatabaseModel)
        {
            // パスワードチェックが入ってないものなら何もしないでtrueを返す
            if (backupDatabaseModel.PasswordCheck != true)
            {
                // A backup whose PasswordCheck is not true passes without any prompt.
                return true;
            }
            
            // A new prompt is created for each attempt. The loop ends only with a correct
            // password, returning true, or a closed prompt, returning false.
            while (true)
            {
                // パスワードチェック用ポップアップ表示
                using (ConfirmPasswordPopup form = new ConfirmPasswordPopup())
                {
                    if (form.ShowDialog(owner) != DialogResult.OK)
                    {
                        return false;
                    }
                    // Auth decides on the typed password, and the form is disposed after each
                    // attempt.
                    if (backupDatabaseModel.Auth(form.InputPassword) == true)
                    {
                        break;
                    }
                    else
                    {
                        // A wrong password only shows a warning; the next pass shows a fresh
                        // prompt.
                        MessagePopup.WarnPasswordIncorrect(owner);
                    }
                }
            }
            return true;
        }
        #endregion 共通処理（展開、作成時）
        #endregion publicメソッド
    }
}
