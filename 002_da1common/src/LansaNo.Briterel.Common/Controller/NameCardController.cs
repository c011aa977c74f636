/*
 * Turns name-card edits requested by the UI into saved changes. Each public method takes a
 * NameCardDatabaseModel and one card or a list of cards, changes fields on the card objects, and
 * saves them with EditNameCardData inside a Begin/Commit transaction; on error that transaction is
 * rolled back and the exception rethrown. Every public operation is wrapped in
 * UndoManager.BeginRec and EndRec, with CancelRec before EndRec when an exception is caught, and
 * the error is handed to OnException and returned as ProcessResult.Fail instead of propagating.
 * Deleting, group classification, OCR and marking run on a BackgroundWorker behind a progress
 * popup. Those worker handlers open their own transaction and commit the work done so far if
 * cancelled; the caller turns the popup's Error into an exception and its Cancelled flag into
 * ProcessResult.Cancel. Most single-field editors return Cancel early, with no database write,
 * when the new value equals the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Briterel.Comparer;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Import;
using LansaNo.Briterel.Common.Forms.NameCard;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

using DialogResult = System.Windows.Forms.DialogResult;
using System.Drawing;


namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// NameCardFormのコントローラ
    /// </summary>
    public class NameCardController
        : BaseController
    {
        #region ■ コンストラクタ

        /// <summary>
        /// NameCardControllerを作成する
        /// </summary>
        /// <param name="owner">処理のまとまりにおいてオーナーになるコントロール</param>
        public NameCardController(IWin32Window owner)
            : base(owner)
        {
        }

        #endregion


        #region ■ 処理中心メソッド

        /// <summary>
        /// 名刺リストを編集する。
        /// </summary>
        /// <param name="nameCardList">名刺リスト</param>
        /// <param name="nameCardDatabaseModel">名刺データベースモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditNameCardList(List<NameCardData> nameCardList, NameCardDatabaseModel nameCardDatabaseModel)
        {
            // The undo recording opened here is closed by EndRec in the finally block on every
            // exit. CancelRec is called before that EndRec only when an exception reaches the
            // outer catch.
            UndoManager.BeginRec();

            try
            {
                // All cards are written in one transaction, so an exception on any card also rolls
                // back the cards already written in this call. An empty list still begins and
                // commits an empty transaction and returns Success.
                nameCardDatabaseModel.Begin();
                try
                {
                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        // Each card is written as it is, with no comparison against stored values,
                        // so cards that did not change are rewritten too.
                        nameCardDatabaseModel.EditNameCardData(nameCardData);
                    }
                    nameCardDatabaseModel.Commit();
                }
                catch
                {
                    // Rolling back before rethrowing closes the transaction. The rethrown
                    // exception then reaches the outer catch, which cancels the undo recording and
                    // turns the error into Fail.
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                // OnException receives the error instead of the caller, so callers only see Fail
                // and never get the exception itself.
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// コヨーテ名刺並び順情報を編集する。
        /// </summary>
        /// <param name="nameCardList">名刺リスト</param>
        /// <param name="indexKind">並び順種類</param>
        /// <param name="index">並び順概略番号</param>
        /// <param name="nameCardDatabaseModel">名刺データベースモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditCoyoteIndex(List<NameCardData> nameCardList, int indexKind, int index, NameCardDatabaseModel nameCardDatabaseModel)
        {
            // indexKind chooses which ordering field is set: 1 is the name-card order, 2 is the
            // star order, and 3 is the display order on a Coyote device or the creation-date order
            // on other devices. Any other value writes nothing but still commits an empty
            // transaction and returns Success.
            UndoManager.BeginRec();

            try
            {
                nameCardDatabaseModel.Begin();
                try
                {
                    // The list is walked from the last card to the first, so on non-Coyote devices
                    // the last card gets the highest number and is written first. For example,
                    // index 5 with three cards writes 7, then 6, then 5 to list positions 2, 1 and
                    // 0.
                    for (int i = nameCardList.Count - 1; i >= 0; i--)
                    {
                        NameCardData nameCardData = nameCardList[i];

                        if (indexKind == 1)  // 順番
                        {
                            // On a Coyote device every selected card gets the same index value
                            // instead of consecutive numbers.
                            if (nameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                            {
                                // 単一指定または1枚ならそのまま設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.CoyoteNameCardIndex != index || nameCardList.Count == 1)
                                {
                                    // A single-card list is written even when its index already
                                    // equals the requested value, because the Count == 1 test
                                    // skips the unchanged check. With several cards, only the
                                    // cards whose value differs are written.
                                    nameCardData.CoyoteNameCardIndex = index;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                            else
                            {
                                // 単一指定または1枚なら先頭の指定値に設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.CoyoteNameCardIndex != index + i)
                                {
                                    // Cards that already hold index + i are skipped, so applying
                                    // the same ordering again writes nothing and ends in an empty
                                    // commit.
                                    nameCardData.CoyoteNameCardIndex = index + i;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                        }
                        else if (indexKind == 2)  // 星
                        {
                            // The Coyote rule for the star order is the same as for the name-card
                            // order: every card gets index, and a lone card is always rewritten.
                            if (nameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                            {
                                // 単一指定または1枚ならそのまま設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.CoyoteStarIndex != index || nameCardList.Count == 1)
                                {
                                    nameCardData.CoyoteStarIndex = index;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                            else
                            {
                                // 単一指定または1枚なら先頭の指定値に設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.CoyoteStarIndex != index + i)
                                {
                                    // The star order follows the name-card branch: the card at
                                    // list position i gets index + i, counting from the first
                                    // card.
                                    nameCardData.CoyoteStarIndex = index + i;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                        }
                        else if(indexKind == 3)
                        {
                            // With indexKind 3 the two device branches set different properties:
                            // DisplayOrder on a Coyote device and CoyoteCreateDateIndex on any
                            // other device.
                            if (nameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                            {
                                // 単一指定または1枚ならそのまま設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.DisplayOrder != index || nameCardList.Count == 1)
                                {
                                    nameCardData.DisplayOrder = index;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                            else
                            {
                                // 単一指定または1枚なら先頭の指定値に設定、複数指定の場合は、先頭の指定値、
                                // 以降横方向に移動するように順番を割り当てる
                                if (nameCardData.CoyoteCreateDateIndex != index + i)
                                {
                                    // Creation-date numbers use the same index + i scheme; for
                                    // index 1 and two cards, the first card gets 1 and the second
                                    // gets 2.
                                    nameCardData.CoyoteCreateDateIndex = index + i;
                                    nameCardDatabaseModel.EditNameCardData(nameCardData);
                                }
                            }
                        }
                    }
                    // Commit runs only after every card in the list has been processed; an
                    // exception in any branch skips it and goes to Rollback.
                    nameCardDatabaseModel.Commit();
                }
                catch
                {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 名刺の削除処理を実行する。
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺データベースモデル</param>
        /// <param name="nameCardList">削除する名刺リストデータ</param>
        /// <param name="caption">確認ダイアログのキャプション</param>
        /// <param name="confirm">確認処理を表示する場合はtrue／表示しない場合はfalse</param>
        public ProcessResult DeleteNameCard(NameCardDatabaseModel nameCardDatabaseModel, List<NameCardData> nameCardList, string caption, bool confirm)
        {
            // BeginRec is called before the confirmation dialog, so declining still goes through
            // EndRec in the finally block and returns Cancel without calling CancelRec.
            UndoManager.BeginRec();

            try
            {
                // With confirm false no dialog is shown and deleting starts at once. With confirm
                // true, any answer other than OK returns Cancel before any data is touched.
                if (confirm)
                {
                    SDialogResult res = MessagePopup.QuestionDeleteNameCardData(this.owner, caption);
                    if (res != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                using (ProgressPopup progress = new ProgressPopup())
                {
                    // The worker handler gets the list and the model through Argument as an object
                    // array. The order, list first and model second, must match the casts in
                    // DeleteNameCardInBackground.
                    progress.BackgroundWorker.DoWork += new DoWorkEventHandler(DeleteNameCardInBackground);
                    progress.Argument = new object[] { nameCardList , nameCardDatabaseModel};
                    progress.SummaryMessage = "名刺データを削除中";
                    // ShowDialog blocks this call until the background worker finishes or is
                    // cancelled, so the Error and Cancelled checks below read its final outcome.
                    progress.ShowDialog(this.owner);

                    // Error is checked before Cancelled, so a worker exception is wrapped and
                    // reported as Fail even when cancellation was also requested.
                    if (progress.Error != null)
                    {
                        throw new Exception("名刺データの削除に失敗", progress.Error);
                    }

                    // A cancelled delete has already committed the cards deleted before the
                    // cancellation was seen, so Cancel here can mean a partial delete.
                    if (progress.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 名刺の削除処理をバックグラウンドで実行する。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void DeleteNameCardInBackground(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread started by the progress popup and owns its transaction
            // from Begin to Commit or Rollback. Any exception it rethrows reaches DeleteNameCard
            // through progress.Error.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];

            List<NameCardData> nameCardList = args[0] as List<NameCardData>;
            NameCardDatabaseModel nameCardDatabaseModel = args[1] as NameCardDatabaseModel;
            
            // The transaction opens before the list is copied; everything after this point is
            // covered by the Rollback in the catch.
            nameCardDatabaseModel.Begin();

            // count starts at 1, so each progress report already includes the card about to be
            // deleted. With 4 cards the reports are 25, 50, 75 and 100 percent, labeled 1 to 4 of
            // 4.
            decimal count = 1;
            // totalCount is read from the caller's list before the copy is made; both lists have
            // the same length at that moment.
            decimal totalCount = (decimal)nameCardList.Count;

            try
            {
                // 削除中にリストが変更されても大丈夫なように値渡しにしておく。
                nameCardList = new List<NameCardData>(nameCardList);

                for (int i = 0; i < nameCardList.Count; i++)
                {
                    NameCardData nameCardData = nameCardList[i];

                    // The ratio is computed in decimal and cut down by the int cast. With 3 cards
                    // the first report is 1/3*100 = 33.33, which gives 33.
                    int per = (int)((count / totalCount) * 100);
                    string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);
                    worker.ReportProgress(per, labelText);

                    count++;

                    // Progress is reported before the delete, so the label names the card being
                    // deleted, not one already done.
                    nameCardDatabaseModel.DeleteNameCardData(nameCardData);


                    // Cancellation is checked only after a card is deleted, so at least one card
                    // is removed once the loop starts. The deletions made so far are committed,
                    // not rolled back.
                    if (worker.CancellationPending)
                    {
                        nameCardDatabaseModel.Commit();
                        e.Cancel = true;
                        return;
                    }
                }

                // Normal completion commits every deletion in this single transaction.
                nameCardDatabaseModel.Commit();
            }
            catch
            {
                // Rolling back and rethrowing lets the BackgroundWorker record the exception,
                // which DeleteNameCard then reads from progress.Error.
                nameCardDatabaseModel.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 会社名を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditCompanyName(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // The single-field editors below share this shape: compare the value, assign it to the
            // card object, then save it in a one-card transaction. When the value is unchanged,
            // the method returns before Begin is called.
            UndoManager.BeginRec();

            try
            {
                // The comparison uses string ==, which is ordinal and treats null and the empty
                // string as different, so changing null to empty is saved. An unchanged value
                // returns Cancel without calling CancelRec.
                if (data.CompanyName == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.CompanyName = value;

                // The new value is already on the card object when Begin runs. If the save fails
                // and is rolled back, the in-memory card still holds the new value.
                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 会社名を編集する。
        /// </summary>
        /// <param name="model">名刺のモデル</param>
        /// <param name="list">名刺のリスト</param>
        /// <param name="companyName">会社名</param>
        /// <param name="companyNameKana">会社名カナ</param>
        public ProcessResult EditCompanyName(NameCardDatabaseModel model, List<NameCardData> list, string companyName, string companyNameKana)
        {
            // Sets both the company name and its kana on every card and writes each card without
            // comparing old values; one transaction covers the whole list.
            UndoManager.BeginRec();
            try
            {
                model.Begin();
                try
                {
                    // Both properties are assigned before EditNameCardData, so the two values are
                    // stored together for each card, and an empty list commits nothing.
                    foreach (NameCardData data in list)
                    {
                        data.CompanyName = companyName;
                        data.CompanyNameKana = companyNameKana;
                        model.EditNameCardData(data);
                    }
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 会社名カナを編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditCompanyNameKana(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Uses the single-field pattern for CompanyNameKana only; the company name itself is
            // not changed.
            UndoManager.BeginRec();

            try
            {
                // Uses the same ordinal comparison as the other string editors; input equal to the
                // stored value returns Cancel with no transaction opened.
                if (data.CompanyNameKana == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.CompanyNameKana = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 氏名を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditName(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits the Name property with the same compare, assign and one-card transaction steps
            // as EditCompanyName.
            UndoManager.BeginRec();

            try
            {
                // Input equal to the stored name ends the call with Cancel, and EndRec in the
                // finally block still closes the recording.
                if (data.Name == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Name = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 氏名カナを編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditNameKana(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits NameKana with the single-field pattern; the automatic name grouping in
            // AutoGroupClassifyInBackground later reads this value.
            UndoManager.BeginRec();

            try
            {
                // An unchanged reading returns Cancel and opens no transaction.
                if (data.NameKana == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.NameKana = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 部署名を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditDepartment(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Department with the single-field pattern: an equal value gives Cancel, a save
            // error gives Fail, and otherwise the result is Success.
            UndoManager.BeginRec();

            try
            {
                if (data.Department == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Department = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 肩書きを編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditTitle(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Title with the single-field pattern; the card object is changed before the
            // save, so it keeps the new title even if the save fails.
            UndoManager.BeginRec();

            try
            {
                if (data.Title == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Title = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// 郵便番号1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditZipCode1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits ZipCode1 as plain text; no format check is made here, so any string different
            // from the stored one is saved.
            UndoManager.BeginRec();

            try
            {
                if (data.ZipCode1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.ZipCode1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 住所1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditAddress1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Address1 with the single-field pattern; the value is stored exactly as passed,
            // including surrounding spaces.
            UndoManager.BeginRec();

            try
            {
                if (data.Address1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Address1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 郵便番号2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditZipCode2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits ZipCode2 the same way as ZipCode1; the two postal-code fields are independent.
            UndoManager.BeginRec();

            try
            {
                if (data.ZipCode2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.ZipCode2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 住所2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditAddress2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Address2 with the single-field pattern; it does not touch Address1 or either
            // postal code.
            UndoManager.BeginRec();

            try
            {
                if (data.Address2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Address2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 電話番号1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditTel1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Tel1 as plain text with the single-field pattern; the number is not checked or
            // normalised.
            UndoManager.BeginRec();

            try
            {
                if (data.Tel1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Tel1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 電話番号2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditTel2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Tel2 with the single-field pattern; equal text returns Cancel.
            UndoManager.BeginRec();

            try
            {
                if (data.Tel2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Tel2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 電話番号3を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditTel3(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Tel3 with the single-field pattern; a failure during EditNameCardData or
            // Commit is rolled back and reported as Fail.
            UndoManager.BeginRec();

            try
            {
                if (data.Tel3 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Tel3 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// FAX番号1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditFax1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Fax1 as plain text with the single-field pattern.
            UndoManager.BeginRec();

            try
            {
                if (data.Fax1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Fax1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// FAX番号2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditFax2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Fax2 with the single-field pattern; null and empty count as different values.
            UndoManager.BeginRec();

            try
            {
                if (data.Fax2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Fax2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// FAX番号3を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditFax3(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Fax3 with the single-field pattern; it saves only this one card in its own
            // transaction.
            UndoManager.BeginRec();

            try
            {
                if (data.Fax3 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Fax3 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// URL1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditUrl1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Url1 as plain text; the address is not checked before it is saved.
            UndoManager.BeginRec();

            try
            {
                if (data.Url1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Url1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// URL2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditUrl2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Url2 with the single-field pattern; equal text returns Cancel.
            UndoManager.BeginRec();

            try
            {
                if (data.Url2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Url2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// メール1を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditMail1(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Mail1 as plain text with no address check; any different string is saved.
            UndoManager.BeginRec();

            try
            {
                if (data.Mail1 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Mail1 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// メール2を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditMail2(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Mail2 with the single-field pattern.
            UndoManager.BeginRec();

            try
            {
                if (data.Mail2 == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Mail2 = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// メモを編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditMemo(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Edits Memo with the single-field pattern; the whole memo text is compared and
            // replaced, with no merging.
            UndoManager.BeginRec();

            try
            {
                if (data.Memo == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.Memo = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// スター情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditStar(NameCardDatabaseModel model, NameCardData data, bool value)
        {
            // Unlike the string editors, this has no unchanged check: the star flag is written and
            // committed even when it already equals value, and the result is never Cancel.
            UndoManager.BeginRec();

            try
            {
                // 値編集を反映。
                data.Star = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 送信対象情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditSendTarget(NameCardDatabaseModel model, NameCardData data, bool value)
        {
            // The send-target flag is always written, like the star flag, so setting the same
            // value again still does a database write and returns Success.
            UndoManager.BeginRec();

            try
            {
                // 値編集を反映。
                data.SendTarget = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// 有効情報を編集する
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditEnabled(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // value is a display string compared with EnabledString; when they match, nothing is
            // written and the result is Cancel.
            UndoManager.BeginRec();

            try
            {
                if (data.EnabledString == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                if (value == "活用")
                {
                    // Only two display strings change the flag: the first one checked sets Enabled
                    // to true and the second sets it to false.
                    data.Enabled = true;
                }
                else if (value == "倉庫")
                {
                    data.Enabled = false;
                }

                // Any other string differs from EnabledString, leaves Enabled unchanged and still
                // reaches this save, so the card is rewritten as it was and Success is returned.
                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// Myカード情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditMyCard(NameCardDatabaseModel model, NameCardData data, bool value)
        {
            // Switching the My card flag runs three checks in order: an unchanged value, the
            // saved-count limit when turning the flag on, and user confirmation of the settings
            // listed in caution.
            UndoManager.BeginRec();

            try
            {
                // 何も変更されてない場合はキャンセル。
                if (data.MyCard == value)
                {
                    return ProcessResult.Cancel;
                }

                // Myカードの保存可能件数オーバーならキャンセル。
                if (value == true && model.MyCardCount + 1 > model.MyCardSaveMaxCount)
                {
                    // The limit applies only when turning the flag on. With MyCardSaveMaxCount 10
                    // and MyCardCount 10, 10 + 1 > 10 shows the warning and returns Cancel, while
                    // MyCardCount 9 passes.
                    MessagePopup.WarnMyCardCountOver(this.owner, model.MyCardSaveMaxCount);
                    return ProcessResult.Cancel;
                }

                // caution collects the names of settings the card has now that the user must
                // confirm. The checks read the card before its flag is changed.
                List<string> caution = new List<string>();

                // Myカードの場合。
                if (data.MyCard)
                {
                    // A card that is currently a My card is checked only for the send-target flag.
                    if (data.SendTarget)
                        caution.Add("送信対象");
                }
                // 名刺データの場合。
                else
                {
                    // A normal card is checked for the disabled state, star, bookmark and my-list
                    // entries; the last two count as set when their strings are not empty.
                    if (!data.Enabled)
                        caution.Add("倉庫設定");

                    if (data.Star)
                        caution.Add("スター");

                    if (data.BookmarkString != string.Empty)
                        caution.Add("しおり");

                    if (data.MyListString != string.Empty)
                        caution.Add("マイリスト");
                }

                // 削除項目1つ以上で削除確認。
                if (caution.Count > 0)
                {
                    // The confirmation appears only when at least one item was collected; any
                    // answer other than OK returns Cancel and leaves the flag unchanged.
                    SDialogResult res = MessagePopup.QuestionDeleteCannotConvertItem(this.owner, caution); 
                    if (res != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                
                // 値編集を反映。
                data.MyCard = value;

                // 値を保存。
                model.Begin();
                try
                {
                    // The flag change and the save happen in one transaction, after all checks
                    // have passed.
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// 並び順情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditDisplayOrder(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // value is parsed with int.Parse, which throws on non-numeric or out-of-range text;
            // that exception lands in the outer catch, goes to OnException and returns Fail.
            UndoManager.BeginRec();

            try
            {
                // A parsed value equal to DisplayOrder returns Cancel. For example, stored 3 with
                // input "03" parses to 3 and counts as unchanged.
                if (data.DisplayOrder == int.Parse(value))
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.DisplayOrder = int.Parse(value);
                
                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 作成日時情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditCreateTime(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // The stored and new strings both go through DateUtil.ToDate before they are compared,
            // so the unchanged test compares converted values, not raw text. The raw input string
            // is what gets stored.
            UndoManager.BeginRec();

            try
            {
                if (DateUtil.ToDate(data.CreateTime) == DateUtil.ToDate(value))
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.CreateTime = value;
                
                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 作成日時情報を編集する。(日付のみ編集)
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="list">名刺データのリスト</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditCreateTime(NameCardDatabaseModel model, List<NameCardData> list, string value)
        {
            // Replaces only the date part of each card's creation time and keeps each card's own
            // time of day; all cards share one transaction.
            UndoManager.BeginRec();

            try
            {
                model.Begin();
                try
                {
                    // 日付フォーマットを変換。
                    string date = DateUtil.ChangeFormat(value, @"yyyy/MM/dd");

                    // The new date is formatted once to yyyy/MM/dd before the loop and every card
                    // gets that date. Each card keeps its stored time formatted as HH:mm:ss,
                    // joined to the date with one space.
                    foreach (NameCardData data in list)
                    {
                        // 時刻フォーマットを変換。
                        string time = DateUtil.ChangeFormat(data.CreateTime, @"HH:mm:ss");

                        // 値編集を反映。
                        data.CreateTime = date + " " + time;

                        // If ChangeFormat throws for any card's stored time, the exception rolls
                        // back every card written so far in this call.
                        model.EditNameCardData(data);
                    }
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 交換日時情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditContactTime(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Uses the same converted comparison as EditCreateTime, applied to ContactTime; the
            // raw input string is what is stored.
            UndoManager.BeginRec();

            try
            {
                if (DateUtil.ToDate(data.ContactTime) == DateUtil.ToDate(value))
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.ContactTime = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 交換日時情報を編集する。(日付のみ編集)
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="list">名刺データのリスト</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditContactTime(NameCardDatabaseModel model, List<NameCardData> list, string value)
        {
            // Date-only edit of ContactTime for a list of cards, with the same steps as the list
            // overload of EditCreateTime.
            UndoManager.BeginRec();

            try
            {
                model.Begin();
                try
                {
                    // 日付フォーマットを変換。
                    string date = DateUtil.ChangeFormat(value, @"yyyy/MM/dd");

                    // Each card's stored contact time gives the HH:mm:ss part and the shared input
                    // gives the yyyy/MM/dd part of the new value.
                    foreach (NameCardData data in list)
                    {
                        // 時刻フォーマットを変換。
                        string time = DateUtil.ChangeFormat(data.ContactTime, @"HH:mm:ss");

                        // 値編集を反映。
                        data.ContactTime = date + " " + time;

                        model.EditNameCardData(data);
                    }
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 更新日時情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditUpdateTime(NameCardDatabaseModel model, NameCardData data, string value)
        {
            // Unlike the creation and contact times, the update time is compared as raw strings,
            // so two spellings of the same moment count as a change.
            UndoManager.BeginRec();

            try
            {
                if (data.UpdateTime == value)
                {
                    return ProcessResult.Cancel;
                }

                // 値編集を反映。
                data.UpdateTime = value;

                model.Begin();
                try
                {
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 表面画像の表示角度情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditFrontImageAngle(NameCardDatabaseModel model, NameCardData data, int value)
        {
            // Changes the front image angle. On non-Coyote devices, an angle of 180 or more is
            // partly applied by rotating the stored image itself, so only the rest stays in the
            // angle field.
            UndoManager.BeginRec();

            try
            {
                // An unchanged angle calls CancelRec and returns Success, not Cancel as the
                // back-image method does; the finally block still runs EndRec.
                if (data.FrontImageAngle == value)
                {
                    UndoManager.CancelRec();
                    return ProcessResult.Success;
                }

                model.Begin();
                Image srcImage;
                try
                {
                    // The original front image is loaded before the angle is assigned. When it is
                    // null, the transaction is rolled back, the recording is cancelled and Success
                    // is returned with FrontImageAngle unchanged.
                    srcImage = model.GetFrontImageOrg(data);
                    if (srcImage == null)
                    {
                        model.Rollback();
                        UndoManager.CancelRec();
                        return ProcessResult.Success;
                    }
                    data.FrontImageAngle = value;

                    try
                    {
                        // On Coyote devices the angle is stored as given and the image is not
                        // changed.
                        if (model.DeviceId != DeviceIds.Coyote)
                        {
                            // 角度情報が180以上の場合は画像を実際に180度回転させてしまう。
                            if (data.FrontImageAngle >= 180)
                            {
                                // At 180 or more the pixels are rotated by 180, saved as the new
                                // front image, and the stored angle is reduced by 180: an input of
                                // 270 ends with a rotated image and FrontImageAngle 90, and 180
                                // ends at 0.
                                if (srcImage != null)
                                {
                                    srcImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    model.ChangeFrontImage(data, srcImage);
                                }
                                data.FrontImageAngle -= 180;
                            }
                        }
                    }
                    finally
                    {
                        // The loaded image is disposed whether or not it was rotated, before the
                        // card data is saved.
                        srcImage.Dispose();
                        srcImage = null;
                    }
                    // The card row is written after any image replacement, in the same
                    // transaction, so a failure in either step rolls back both.
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        

        /// <summary>
        /// 裏面画像の表示角度情報を編集する。
        /// </summary>
        /// <param name="model">名刺データベースモデル</param>
        /// <param name="data">名刺データ</param>
        /// <param name="value">入力値</param>
        public ProcessResult EditBackImageAngle(NameCardDatabaseModel model, NameCardData data, int value)
        {
            // Back-image version of EditFrontImageAngle; it assigns the angle before opening the
            // transaction and loads the original back image only when a rotation is needed.
            UndoManager.BeginRec();

            try
            {
                // An unchanged angle returns Cancel here, while the front-image method returns
                // Success in the same case.
                if (data.BackImageAngle == value)
                {
                    return ProcessResult.Cancel;
                }
                data.BackImageAngle = value;

                model.Begin();
                Image srcImage;
                try
                {
                    if (model.DeviceId != DeviceIds.Coyote)
                    {
                        // 角度情報が180以上の場合は画像を実際に180度回転させてしまう。
                        if (data.BackImageAngle >= 180)
                        {
                            // Uses the same rotation rule as the front image: at 180 or more the
                            // stored back image is rotated by 180 and replaced, then the angle
                            // drops by 180, so 180 becomes 0 and 270 becomes 90.
                            srcImage = model.GetBackImageOrg(data);
                            try
                            {
                                srcImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                model.ChangeBackImage(data, srcImage);
                            }
                            finally
                            {
                                // The disposal in finally also runs when RotateFlip or
                                // ChangeBackImage throws, before the exception reaches Rollback.
                                if (srcImage != null)
                                {
                                    srcImage.Dispose();
                                }
                            }
                            data.BackImageAngle -= 180;
                        }
                    }
                    model.EditNameCardData(data);
                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// 表面画像の文書が保存されているフォルダに保存されている
        /// 名刺情報 表面画像ファイル.png を新しい名刺情報 表面画像ファイル.png に入れ替える。
        /// 入れ替えるタイミングで、表面画像の向きデータは 0 に設定しなおす。
        /// ユーザに新しいファイルを選択させる操作がポップアップ表示される。
        /// </summary>
        public ProcessResult ChangeFrontImage(NameCardDatabaseModel nameCardModel, NameCardData nameCardData)
        {
            // Two dialogs come before any write, a confirmation and then a file picker; declining
            // either one returns Cancel without opening a transaction.
            UndoManager.BeginRec();

            try
            {
                // 作成確認ダイアログを表示。

                if (MessagePopup.QuestionConfirmCreateImage(null) != SDialogResult.OK)
                {
                    // The front-image confirmation is shown with a null owner, while the
                    // back-image method passes this.owner.
                    return ProcessResult.Cancel;
                }

                // ファイル選択ダイアログに移行。

                string filePath;
                // The file picker is owned by Form.ActiveForm, and filePath is used only when the
                // picker returns OK.
                if (SelectImageFilePopup.ShowDialog(Form.ActiveForm, out filePath) != DialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                nameCardModel.Begin();

                try
                {
                    // Commit runs inside the using block, so the loaded image still exists while
                    // the model replaces the front image and saves the card.
                    using (Image image = ImageUtility.FromFile(filePath))
                    {
                        nameCardModel.ChangeFrontImage(nameCardData, image);

                        // Resetting the angle to 0 and saving the card puts the new image and its
                        // orientation in the same transaction.
                        nameCardData.FrontImageAngle = 0;

                        nameCardModel.EditNameCardData(nameCardData);

                        nameCardModel.Commit();
                    }
                }
                catch
                {
                    nameCardModel.Rollback();
                    throw;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 裏面画像が保存されているフォルダに保存されている
        /// 名刺情報 裏面画像ファイル.png を新しい名刺情報 裏面画像ファイル.png に入れ替える。
        /// 入れ替えるタイミングで、裏面画像の向きデータは 0 に設定しなおす。
        /// ユーザに新しいファイルを選択させる操作がポップアップ表示される。
        /// </summary>
        public ProcessResult ChangeBackImage(NameCardDatabaseModel nameCardModel, NameCardData nameCardData)
        {
            // Replaces the back image; unlike the front-image method it also runs when no back
            // image exists yet, and asks a different question in that case.
            UndoManager.BeginRec();

            try
            {
                // 作成確認ダイアログを表示。
                if (nameCardData.HasBackImage)
                {
                    // With an existing back image the create confirmation is asked, otherwise the
                    // import-back-image question; both dialogs are owned by this.owner.
                    if (MessagePopup.QuestionConfirmCreateImage(this.owner) != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                else
                {
                    if (MessagePopup.QuestionConfirmImportBackImage(this.owner) != SDialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                }

                string filePath;
                if (SelectImageFilePopup.ShowDialog(Form.ActiveForm, out filePath) != DialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                nameCardModel.Begin();

                try
                {
                    // Replacing the image, resetting the angle to 0 and saving the card all happen
                    // before Commit, while the loaded file image is still in scope.
                    using (Image image = ImageUtility.FromFile(filePath))
                    {

                        nameCardModel.ChangeBackImage(nameCardData, image);

                        nameCardData.BackImageAngle = 0;

                        nameCardModel.EditNameCardData(nameCardData);

                        nameCardModel.Commit();
                    }
                }
                catch
                {
                    nameCardModel.Rollback();
                    throw;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// フリーメモの背景モードを変更する。（無加工から段罫線に変更、段罫線から無加工に変更）
        /// </summary>
        /// <param name="nameCardModel">名刺モデル</param>
        /// <param name="nameCardData">名刺データ</param>
        /// <param name="backgroundMode">背景モード</param>
        /// <returns>処理結果</returns>
        public ProcessResult ChangeFreeHandMemoBackground(NameCardDatabaseModel nameCardModel, NameCardData nameCardData, int backgroundMode)
        {
            // Returns Cancel without opening a transaction when the card has no free-hand memo.
            UndoManager.BeginRec();

            try
            {
                if (!nameCardData.HasFreeHandMemo)
                {
                    return ProcessResult.Cancel;
                }

                nameCardModel.Begin();
                
                FreeHandMemoData freeHandImage;
                try
                {
                    // The memo is read, BackgroundMode is set on the returned object, and that
                    // object's BinaryData is written back with ChangeFreeHandMemo;
                    // EditNameCardData is not called here.
                    freeHandImage = nameCardModel.GetFreeHandMemoData(nameCardData);
                    freeHandImage.BackgroundMode = backgroundMode;

                    nameCardModel.ChangeFreeHandMemo(nameCardData, freeHandImage.BinaryData);

                    nameCardModel.Commit();
                }
                catch
                {
                    nameCardModel.Rollback();
                    throw;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        
        /// <summary>
        /// 会社名と会社名カナを変更する。
        /// </summary>
        /// <param name="nameCardList">名刺のリスト</param>
        /// <param name="nameCardModel">名刺のモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditCompanyNameAndKana(List<NameCardData> nameCardList, NameCardDatabaseModel nameCardModel)
        {
            // Opens EditCompanyNamePopup for the given cards and, on OK, stores the entered
            // company name and kana on every card in one transaction.
            UndoManager.BeginRec();

            try
            {
                // 会社名と会社名カナを編集。
                using (EditCompanyNamePopup parts = new EditCompanyNamePopup(nameCardModel.DeviceId))
                {
                    // The popup receives the device id and the target list, and it is shown
                    // without an explicit owner.
                    parts.TargetNameCardList = nameCardList;
                    DialogResult result = parts.ShowDialog();

                    // キャンセルならキャンセル。
                    if (result != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }
                    
                    nameCardModel.Begin();
                    try
                    {
                        // Every card gets the same two values with no per-card comparison; the
                        // commit runs while the popup is still in scope, so its input properties
                        // can still be read.
                        foreach (NameCardData data in nameCardList)
                        {
                            data.CompanyName = parts.InputCompanyName;
                            data.CompanyNameKana = parts.InputCompanyNameKana;
                            
                            nameCardModel.EditNameCardData(data);
                        }
                        nameCardModel.Commit();
                    }
                    catch
                    {
                        nameCardModel.Rollback();
                        throw;
                    }
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// コヨーテにおけるグループ関連データを編集する。
        /// </summary>
        /// <param name="model">名刺のモデル</param>
        /// <param name="list">名刺のリスト</param>
        /// <param name="rowIndex">行</param>
        /// <param name="subIndex">小</param>
        /// <param name="groupIndex">中</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditCoyoteGroup(
            NameCardDatabaseModel model,
            List<NameCardData> list,
            int rowIndex, int subIndex, int groupIndex)
        {
            // Moves the given cards into the group given by rowIndex, subIndex and groupIndex and
            // marks each one as classified; the name-card index is set differently per device.
            UndoManager.BeginRec();

            try
            {
                model.Begin();
                try
                {
                    // コヨーテの場合は、LCT形式で格納する。
                    if (model.DeviceId == DeviceIds.Coyote)
                    {
                        // On a Coyote device each card's name-card index is set to -1 instead of a
                        // position number.
                        foreach (NameCardData nameCardData in list)
                        {
                            nameCardData.CoyoteRowIndex = rowIndex;
                            nameCardData.CoyoteSubIndex = subIndex;
                            nameCardData.CoyoteGroupIndex = groupIndex;
                            nameCardData.CoyoteNameCardIndex = -1;
                            nameCardData.IsCoyoteGroupClassified = true;
                            model.EditNameCardData(nameCardData);
                        }
                    }
                    // コヨーテ以外の場合はカラカル・キャラカル形式で格納する。
                    else
                    {
                        int nameCardIndex = 1;

                        // On other devices, nameCardIndex starts at 1 and rises to the largest
                        // CoyoteNameCardIndex found among the model's cards with the same sub and
                        // group; the row is not compared.
                        foreach (NameCardData srcNameCardData in model.GetNameCardList())
                        {
                            if (srcNameCardData.CoyoteSubIndex == subIndex
                                && srcNameCardData.CoyoteGroupIndex == groupIndex
                                && srcNameCardData.CoyoteNameCardIndex > nameCardIndex)
                            {
                                nameCardIndex = srcNameCardData.CoyoteNameCardIndex;
                            }
                        }

                        // Cards then get consecutive numbers after that maximum: with a stored
                        // maximum of 4 and two cards they get 5 and 6, and when no index above 1
                        // exists in the group, numbering starts at 2.
                        foreach (NameCardData nameCardData in list)
                        {
                            nameCardData.CoyoteRowIndex = rowIndex;
                            nameCardData.CoyoteSubIndex = subIndex;
                            nameCardData.CoyoteGroupIndex = groupIndex;
                            nameCardData.CoyoteNameCardIndex = nameCardIndex + 1;
                            nameCardData.IsCoyoteGroupClassified = true;
                            model.EditNameCardData(nameCardData);
                            nameCardIndex++;
                        }
                    }
                    

                    model.Commit();
                }
                catch
                {
                    model.Rollback();
                    throw;
                }

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// マイリストへの関連付けを編集する。
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺のモデル</param>
        /// <param name="nameCardList">名刺のリスト</param>
        /// <param name="myListData">マイリストのデータ</param>
        /// <returns>処理結果</returns>
        public ProcessResult EditMyListRelation(NameCardDatabaseModel nameCardDatabaseModel, List<NameCardData> nameCardList, GroupMasterData myListData)
        {
            // Adds myListData to each card's MylistList unless an entry with the same GroupId is
            // already there; only cards that gain the entry are written.
            UndoManager.BeginRec();

            try
            {
                nameCardDatabaseModel.Begin();
                try
                {
                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        bool contains = false;
                        // Entries are matched by GroupId, not by object reference, so a different
                        // GroupMasterData object for the same group counts as already present.
                        foreach (GroupMasterData data in nameCardData.MylistList)
                        {
                            if (data.GroupId == myListData.GroupId)
                            {
                                contains = true;
                                break;
                            }
                        }

                        if (!contains)
                        {
                            // The card's list is changed before the save; if the save fails and is
                            // rolled back, the added entry stays on the in-memory card.
                            nameCardData.MylistList.Add(myListData);

                            nameCardDatabaseModel.EditNameCardData(nameCardData);
                        }
                    }

                    nameCardDatabaseModel.Commit();
                }
                catch
                {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 裏面画像を削除する。
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺のモデル</param>
        /// <param name="nameCardData">名刺</param>
        /// <returns>処理結果</returns>
        public ProcessResult DeleteBackImage(NameCardDatabaseModel nameCardDatabaseModel, NameCardData nameCardData)
        {
            // When the card has no back image, the method returns Success without a transaction,
            // so callers cannot tell this case from a real delete by the result.
            UndoManager.BeginRec();

            try
            {
                if (!nameCardData.HasBackImage)
                {
                    return ProcessResult.Success;
                }
                
                nameCardDatabaseModel.Begin();
                try
                {
                    nameCardDatabaseModel.DeleteBackImage(nameCardData);

                    nameCardDatabaseModel.Commit();
                }
                catch
                {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// フリーメモを削除する。
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺のモデル</param>
        /// <param name="nameCardData">名刺</param>
        /// <returns>処理結果</returns>
        public ProcessResult DeleteFreeHandMemo(NameCardDatabaseModel nameCardDatabaseModel, NameCardData nameCardData)
        {
            // Works like DeleteBackImage for the free-hand memo: a missing memo gives Success,
            // otherwise one DeleteFreeHandMemo call runs in its own transaction.
            UndoManager.BeginRec();

            try
            {
                if (!nameCardData.HasFreeHandMemo)
                {
                    return ProcessResult.Success;
                }

                nameCardDatabaseModel.Begin();
                try
                {
                    nameCardDatabaseModel.DeleteFreeHandMemo(nameCardData);

                    nameCardDatabaseModel.Commit();
                }
                catch
                {
                    nameCardDatabaseModel.Rollback();
                    throw;
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                this.OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }
        #endregion

        /// <summary>
        /// 自動グループ振り分け処理 
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺データベースモデル</param>
        /// <param name="nameCardList">名刺リスト</param>
        /// <returns>処理結果</returns>
        public ProcessResult AutoGroupClassify(
            NameCardDatabaseModel nameCardDatabaseModel,
            List<NameCardData> nameCardList)
        {
            // Runs automatic group classification in up to three stages: the user chooses a
            // method, OCR runs if that method needs kana readings on a Coyote device, and then a
            // background worker assigns and saves the group indices.
            UndoManager.BeginRec();

            try
            {
                // 引数値で渡されたnameCardListを値渡し化
                List<NameCardData> list = new List<NameCardData>();
                list.AddRange(nameCardList);
                // Replacing the parameter with a copy matters because the company-name mode sorts
                // the list in the background. The caller's list keeps its order, but the card
                // objects are shared and do get edited.
                nameCardList = list;

                // コヨーテ振り分け方法選択画面に移行。
                if (!this.SelectCoyoteImportMethod(nameCardDatabaseModel))
                {
                    return ProcessResult.Cancel;
                }

                // 保存されている取込方法情報を取得する。
                // コヨーテ振り分け方法選択画面から情報が取れない場合はキャンセル。
                CoyoteImportMethodData importMethodData = nameCardDatabaseModel.ImportMethodData;
                // SelectCoyoteImportMethod leaves its choice in
                // nameCardDatabaseModel.ImportMethodData; a null value there means no method was
                // chosen, and the method ends with Cancel.
                if (importMethodData == null)
                {
                    return ProcessResult.Cancel;
                }
                // 使用後に消去しておく。
                nameCardDatabaseModel.ImportMethodData = null;

                // 会社名による振り分けまたは名前による振り分けならば
                // OCR処理認証を確認する。
                if (nameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                {
                    // OCR runs only on Coyote devices and only for the company-name and name
                    // modes, which read kana that OCR fills in from the front image; the other
                    // modes go straight to classification.
                    if (importMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByCompany
                        || importMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByName)
                    {
                        OcrModel ocrModel = new OcrModel();
                        // Activation is checked, authentication is offered once if it is not
                        // active, and activation is checked again; if it is still not active, the
                        // whole operation returns Cancel before any data changes.
                        if (!ocrModel.IsActivated)
                        {
                            OcrAuthenticated();
                        }

                        if (!ocrModel.IsActivated)
                        {
                            return ProcessResult.Cancel;
                        }

                        // 画像からOCR処理する。
                        using (OcrProgressPopup progress = new OcrProgressPopup())
                        {
                            // The OCR worker receives the same copied list and model. It changes
                            // only kana fields on the card objects, and the classification step
                            // below is what saves them.
                            progress.Argument = new object[] { nameCardList, nameCardDatabaseModel };
                            progress.BackgroundWorker.DoWork += new DoWorkEventHandler(OcrCoyoteNameCardDataInBackground);

                            // 画像をOCR処理する。
                            progress.ShowDialog();

                            // An OCR error is wrapped and reported as Fail; a cancelled OCR
                            // returns Cancel, and any kana already read stay on the in-memory
                            // cards without being saved by this method.
                            if (progress.Error != null)
                            {
                                throw new Exception("OCR失敗", progress.Error);
                            }

                            if (progress.Cancelled)
                            {
                                return ProcessResult.Cancel;
                            }
                        }
                    }
                }

                // 振り分け処理。
                using (ProgressPopup progress = new ProgressPopup())
                {
                    progress.BackgroundWorker.DoWork += new DoWorkEventHandler(AutoGroupClassifyInBackground);
                    // The argument order (list, model, import method) must match the casts in
                    // AutoGroupClassifyInBackground.
                    progress.Argument = new object[] { nameCardList, nameCardDatabaseModel, importMethodData };
                    progress.SummaryMessage = "グループを自動振り分け中";
                    progress.ShowDialog(this.owner);

                    // Classification errors arrive here through progress.Error and end in Fail;
                    // cancellation returns Cancel even though the cards processed before it were
                    // committed.
                    if (progress.Error != null)
                    {
                        throw new Exception("グループ振り分け処理に失敗", progress.Error);
                    }

                    if (progress.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 自動グループ振り分け処理を実行する。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void AutoGroupClassifyInBackground(object sender, DoWorkEventArgs e)
        {
            // Runs in one transaction and branches on the chosen import method. Each branch sets
            // the Coyote row, sub, group and name-card indices, marks cards as classified and
            // writes them one by one with progress reports. A method that matches none of the four
            // branches commits an empty transaction.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];

            List<NameCardData> nameCardList = args[0] as List<NameCardData>;
            NameCardDatabaseModel nameCardDatabaseModel = args[1] as NameCardDatabaseModel;
            CoyoteImportMethodData importMethodData = args[2] as CoyoteImportMethodData;

            nameCardDatabaseModel.Begin();
            try
            {
                // count and totalCount give the same 1-based percent as the delete worker; each
                // branch reports progress before writing the card.
                decimal count = 1;
                decimal totalCount = (decimal)nameCardList.Count;

                // 会社名とグルーピング用キー情報を初期化する。
                if (importMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByCompany)
                {
                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        // CompanyNameKana is cut to its first five characters and written back
                        // onto the card, so the shortened reading is what gets saved. For example,
                        // a seven-character reading keeps only characters 1 to 5, and null
                        // readings stay null.
                        if (nameCardData.CompanyNameKana != null
                            && nameCardData.CompanyNameKana.Length > 5)
                        {
                            nameCardData.CompanyNameKana = nameCardData.CompanyNameKana.Substring(0, 5);
                        }

                        // The seion form of the shortened reading gives the consonant key; which
                        // converter is used depends on IsCoyoteVer2OrLater.
                        nameCardData.CompanyNameKanaSeion = StringUtility.ConvertToSeion(nameCardData.CompanyNameKana);
                        if (nameCardDatabaseModel.IsCoyoteVer2OrLater)
                        {
                            nameCardData.CompanyNameKanaConsonant = StringUtility.ConvertToConsonant(nameCardData.CompanyNameKanaSeion);
                        }
                        else
                        {
                            nameCardData.CompanyNameKanaConsonant = StringUtility.ConvertToConsonant2(nameCardData.CompanyNameKanaSeion);
                        }
                    }

                    // 会社名に基づいて名刺リストを並び替える。
                    nameCardList.Sort(new CompanyNameKanaComparer());

                    // Sorting first puts cards with equal shortened readings next to each other.
                    // The grouping below depends on this, since it compares each card only with
                    // the category currently being filled.
                    List<CategoryData> categoryList = new List<CategoryData>();
                    CategoryData categoryData = null;
                    // previousConsonant starts empty, so the first category gets a label but no
                    // separator.
                    string previousConsonant = string.Empty;

                    // The language mode chooses which lookup string turns the consonant key into
                    // an index.
                    LanguageMode langMode = nameCardDatabaseModel.LanguageMode;

                    foreach (NameCardData nameCardData in nameCardList)
                    {

                        // 言語モードとバージョンに応じて、
                        // 子音の文字列から行・小の値を設定する。
                        if (langMode == LanguageMode.Japanese)
                        {
                            // バージョンが2以降の場合。
                            if (nameCardDatabaseModel.IsCoyoteVer2OrLater)
                            {
                                // In Japanese mode on version 2 or later, the consonant's position
                                // in the lookup string goes to CoyoteSubIndex; IndexOf returns -1
                                // when the key is not in the string.
                                nameCardData.CoyoteSubIndex = "他ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".IndexOf(nameCardData.CompanyNameKanaConsonant);
                            }
                            else
                            {
                                // Before version 2, the position in a shorter lookup string goes
                                // to CoyoteRowIndex instead.
                                nameCardData.CoyoteRowIndex = "他ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".IndexOf(nameCardData.CompanyNameKanaConsonant);
                            }
                        }
                        else
                        {
                            // In other language modes, only the shortest lookup string is
                            // searched, and the result goes to CoyoteRowIndex.
                            nameCardData.CoyoteRowIndex = "他ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(nameCardData.CompanyNameKanaConsonant);
                        }

                        // A negative row index is raised to 0, the first position of the lookup
                        // strings.
                        if (nameCardData.CoyoteRowIndex < 0)
                        {
                            nameCardData.CoyoteRowIndex = 0;
                        }

                        // A card whose shortened reading equals the current category's key joins
                        // that category; any other reading starts a new category.
                        if (categoryData != null && categoryData.GroupingKey == nameCardData.CompanyNameKana)
                        {
                            categoryData.NameCardList.Add(nameCardData);
                        }
                        else
                        {
                            categoryData = new CategoryData();
                            categoryData.GroupingKey = nameCardData.CompanyNameKana;

                            string currentConsonant = nameCardData.CompanyNameKanaConsonant;
                            if (previousConsonant == string.Empty)
                            {
                                previousConsonant = currentConsonant;
                                categoryData.LabelText = previousConsonant;
                            }
                            else if (previousConsonant != currentConsonant)
                            {
                                // A separator and a new label are set only when the consonant
                                // differs from the last labelled one; a new category with the same
                                // consonant gets neither.
                                categoryData.ShowSeparator = true;
                                previousConsonant = currentConsonant;
                                categoryData.LabelText = previousConsonant;
                            }

                            categoryData.NameCardList.Add(nameCardData);
                            categoryList.Add(categoryData);
                        }
                    }

                    // グループに基づいて名刺の表示順を決定する。
                    int groupContextId = -1;
                    // groupContextId holds the sub index of the previous category, and -1 forces a
                    // lookup for the first one.
                    int groupCount = 1;
                    foreach (CategoryData data in categoryList)
                    {
                        // Row and sub are read from the category's first card; the other cards in
                        // a category share its reading and so share its consonant key.
                        int rowContextId = data.NameCardList[0].CoyoteRowIndex;
                        int groupId = data.NameCardList[0].CoyoteSubIndex;
                        if (groupContextId != groupId)
                        {
                            // Each time the sub index changes, the running group number is reset
                            // to the existing group count for that row and sub, then increased
                            // below. With 3 existing groups, two new categories in the same sub
                            // get 4 and 5.
                            groupCount = nameCardDatabaseModel.GetGroupCount(rowContextId, groupId);
                            groupContextId = groupId;
                        }
                        groupCount++;

                        int nameCardIndex = 1;
                        foreach (NameCardData nameCardData in data.NameCardList)
                        {
                            nameCardData.CoyoteGroupIndex = groupCount;

                            // カラカル・キャラカルの場合はCoyoteNameCardIndexにも値を入れる。
                            if (nameCardDatabaseModel is CaracalNameCardDatabaseModel)
                            {
                                // On a Caracal model, each card in a category also gets a position
                                // starting at 1; other models leave CoyoteNameCardIndex as it was.
                                nameCardData.CoyoteNameCardIndex = nameCardIndex;
                                nameCardIndex++;
                            }
                        }
                    }

                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        // Each card in every branch sleeps 10 ms before its progress report, so
                        // 100 cards add at least one second to the run.
                        System.Threading.Thread.Sleep(10);

                        int per = (int)((count / totalCount) * 100);
                        string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);

                        worker.ReportProgress(per, labelText);

                        count++;

                        nameCardData.IsCoyoteGroupClassified = true;
                        // The computed indices are saved only here; the category and group steps
                        // above change the card objects in memory only.
                        nameCardDatabaseModel.EditNameCardData(nameCardData);

                        if (worker.CancellationPending)
                        {
                            // Cancellation commits the cards written so far, and the later cards
                            // keep computed but unsaved indices in memory.
                            nameCardDatabaseModel.Commit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (importMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByName)
                {
                    // The dictionary maps a sub index to the group number given to it in this run,
                    // so on Caracal models all cards with the same sub share one new group.
                    Dictionary<int, int> dictionary = new Dictionary<int, int>();

                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        System.Threading.Thread.Sleep(10);

                        int per = (int)((count / totalCount) * 100);
                        string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);

                        worker.ReportProgress(per, labelText);

                        count++;

                        // 名前に基づいてグループを決める。
                        string temp = StringUtility.ConvertToConsonant(nameCardData.NameKana);
                        // The row index comes from the name reading's consonant, turned into a
                        // kana index and then half-width before the lookup. The sub index below
                        // uses the consonant without the kana-index step. Either lookup gives -1
                        // for a character not in its string.
                        temp = StringUtility.ConvertToKanaIndex(temp);
                        temp = StringUtility.ConvertToHalfWidth(temp);
                        nameCardData.CoyoteRowIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".IndexOf(temp);

                        temp = StringUtility.ConvertToConsonant(nameCardData.NameKana);
                        temp = StringUtility.ConvertToHalfWidth(temp);
                        nameCardData.CoyoteSubIndex = "他ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".IndexOf(temp);

                        // Group and name-card index are set to -1 for every card; only the Caracal
                        // branch below replaces them.
                        nameCardData.CoyoteGroupIndex = -1;
                        nameCardData.CoyoteNameCardIndex = -1;
                        nameCardData.IsCoyoteGroupClassified = true;

                        if (nameCardDatabaseModel is CaracalNameCardDatabaseModel)
                        {
                            if (!dictionary.ContainsKey(nameCardData.CoyoteSubIndex))
                            {
                                // The first card seen for a sub index fixes that sub's group as
                                // GetGroupCount for its row and sub plus 1; with 2 existing groups
                                // the new group is 3 for every later card of that sub in this run.
                                dictionary.Add(
                                    nameCardData.CoyoteSubIndex,
                                    nameCardDatabaseModel.GetGroupCount(nameCardData.CoyoteRowIndex, nameCardData.CoyoteSubIndex) + 1);
                            }
                            nameCardData.CoyoteGroupIndex = dictionary[nameCardData.CoyoteSubIndex];
                            // The position is the current maximum in that sub and group plus 1. It
                            // is looked up for each card after the earlier cards in this run have
                            // been written in the same transaction.
                            nameCardData.CoyoteNameCardIndex
                                = ((CaracalNameCardDatabaseModel)nameCardDatabaseModel).GetMaxNameCardIndex(nameCardData.CoyoteSubIndex, nameCardData.CoyoteGroupIndex) + 1;
                        }
                        nameCardDatabaseModel.EditNameCardData(nameCardData);

                        if (worker.CancellationPending)
                        {
                            nameCardDatabaseModel.Commit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (importMethodData.ImportMethod == CoyoteImportMethods.SaveToNewGroup)
                {
                    // New-group mode puts every card at the row, sub and group from
                    // importMethodData; on Caracal models each card's position is the current
                    // maximum plus 1.
                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        System.Threading.Thread.Sleep(10);

                        int per = (int)((count / totalCount) * 100);
                        string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);

                        worker.ReportProgress(per, labelText);

                        count++;

                        nameCardData.CoyoteRowIndex = importMethodData.RowIndex;
                        nameCardData.CoyoteSubIndex = importMethodData.SubIndex;
                        nameCardData.CoyoteGroupIndex = importMethodData.GroupIndex;
                        nameCardData.CoyoteNameCardIndex = -1;
                        nameCardData.IsCoyoteGroupClassified = true;
                        if (nameCardDatabaseModel is CaracalNameCardDatabaseModel)
                        {
                            nameCardData.CoyoteNameCardIndex
                                = ((CaracalNameCardDatabaseModel)nameCardDatabaseModel).GetMaxNameCardIndex(nameCardData.CoyoteSubIndex, nameCardData.CoyoteGroupIndex) + 1;
                        }
                        nameCardDatabaseModel.EditNameCardData(nameCardData);

                        if (worker.CancellationPending)
                        {
                            nameCardDatabaseModel.Commit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (importMethodData.ImportMethod == CoyoteImportMethods.SaveToExistsGroup)
                {
                    // Existing-group mode runs the same statements as new-group mode; the target
                    // comes entirely from importMethodData.
                    foreach (NameCardData nameCardData in nameCardList)
                    {
                        System.Threading.Thread.Sleep(10);

                        int per = (int)((count / totalCount) * 100);
                        string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);

                        worker.ReportProgress(per, labelText);

                        count++;

                        nameCardData.CoyoteRowIndex = importMethodData.RowIndex;
                        nameCardData.CoyoteSubIndex = importMethodData.SubIndex;
                        nameCardData.CoyoteGroupIndex = importMethodData.GroupIndex;
                        nameCardData.CoyoteNameCardIndex = -1;
                        nameCardData.IsCoyoteGroupClassified = true;
                        if (nameCardDatabaseModel is CaracalNameCardDatabaseModel)
                        {
                            nameCardData.CoyoteNameCardIndex
                                = ((CaracalNameCardDatabaseModel)nameCardDatabaseModel).GetMaxNameCardIndex(nameCardData.CoyoteSubIndex, nameCardData.CoyoteGroupIndex) + 1;
                        }
                        nameCardDatabaseModel.EditNameCardData(nameCardData);

                        if (worker.CancellationPending)
                        {
                            nameCardDatabaseModel.Commit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Reached when any branch finishes without cancellation, including when the import
                // method matches none of the four branches.
                nameCardDatabaseModel.Commit();
            }
            catch
            {
                // The rethrown exception becomes progress.Error, which AutoGroupClassify wraps and
                // reports as Fail.
                nameCardDatabaseModel.Rollback();
                throw;
            }
        }
        /// <summary>
        /// OCR処理する。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void OcrCoyoteNameCardDataInBackground(object sender, DoWorkEventArgs e)
        {
            // Runs without a transaction and only changes kana fields on the card objects; nothing
            // is written to the database here.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];

            List<NameCardData> nameCardList = args[0] as List<NameCardData>;
            NameCardDatabaseModel nameCardDatabaseModel = args[1] as NameCardDatabaseModel;

            int fireCount = nameCardList.Count;

            OcrModel ocrModel = new OcrModel();

            int fireIndex = 0;

            foreach (NameCardData nameCardData in nameCardList)
            {
                // Progress uses fireIndex before it is increased, so with 4 cards the reports are
                // 0, 25, 50 and 75 percent. The payload is an int array of the 1-based position
                // and the total, not a text label as in the other workers.
                int percent = (int)(((float)fireIndex / (float)fireCount) * 100);
                worker.ReportProgress(percent, new int[] { fireIndex + 1, fireCount });

                // Cards without an original front image keep their kana readings unchanged.
                Image img = nameCardDatabaseModel.GetFrontImageOrg(nameCardData);

                if (img != null)
                {
                    try
                    {
                        NameCardData tmpData = ocrModel.Execute(img, OcrLanguage.Default, true);
                        // Both readings are replaced with whatever the OCR result holds, no matter
                        // what was stored before.
                        nameCardData.CompanyNameKana = tmpData.CompanyNameKana;
                        nameCardData.NameKana = tmpData.NameKana;
                    }
                    finally
                    {
                        // The image is disposed even if Execute throws; such an exception ends the
                        // worker and becomes progress.Error.
                        img.Dispose();
                        img = null;
                    }
                }

                // 中止が押されているかチェック。
                if (worker.CancellationPending)
                {
                    // Cancellation is checked after each card, so the card just read keeps its OCR
                    // result.
                    e.Cancel = true;
                    return;
                }

                fireIndex++;
            }
        }

        /// <summary>
        /// 名刺のグループを振り分け済みにする。
        /// </summary>
        /// <param name="nameCardDatabaseModel">名刺のモデル</param>
        /// <returns>処理結果</returns>
        public ProcessResult MarkGroupClassified(CoyoteNameCardDatabaseModel nameCardDatabaseModel)
        {
            // Accepts only a Coyote model. It returns Success at once when
            // HasGroupUnclassifiedData is false; otherwise it marks every unclassified card in the
            // background.
            UndoManager.BeginRec();

            try
            {
                if (!nameCardDatabaseModel.HasGroupUnclassifiedData)
                {
                    return ProcessResult.Success;
                }

                // 振り分け処理。
                using (ProgressPopup progress = new ProgressPopup())
                {
                    progress.BackgroundWorker.DoWork += new DoWorkEventHandler(MarkGroupClassifiedInBackground);
                    // The only argument is the model; the worker reads the card list from the
                    // model itself.
                    progress.Argument = new object[] { nameCardDatabaseModel };
                    progress.SummaryMessage = "グループ振り分け済みに設定中";
                    progress.ShowDialog(this.owner);

                    if (progress.Error != null)
                    {
                        throw new Exception("グループ振り分け済み処理に失敗", progress.Error);
                    }

                    // A cancelled run has already committed the cards marked before the
                    // cancellation, so Cancel here can mean a partial result.
                    if (progress.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                UndoManager.CancelRec();
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// 名刺のグループを振り分け済みにするをバックグラウンドで実行する。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void MarkGroupClassifiedInBackground(object sender, DoWorkEventArgs e)
        {
            // The list of cards to mark comes from the model, not from the caller, and is handled
            // in one transaction.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = e.Argument as object[];

            NameCardDatabaseModel nameCardDatabaseModel = args[0] as NameCardDatabaseModel;
            
            nameCardDatabaseModel.Begin();
            try
            {
                List<NameCardData> nameCardList = nameCardDatabaseModel.GetNameCardList();

                decimal count = 1;
                // totalCount is the size of the full list before classified cards are removed.
                // With 10 cards of which 4 are unclassified, the reports are 10, 20, 30 and 40
                // percent, labeled 1 to 4 of 10.
                decimal totalCount = (decimal)nameCardList.Count;

                // 処理中にリストが変更されても大丈夫なように値渡しにしておく。
                List<NameCardData> list = new List<NameCardData>();
                list.AddRange(nameCardList);
                nameCardList = list;


                // Classified cards are removed from the copy; the i-- after RemoveAt makes the
                // next pass check the element that moved into the removed slot.
                for (int i = 0; i < nameCardList.Count; i++)
                {
                    if (nameCardList[i].IsCoyoteGroupClassified)
                    {
                        nameCardList.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < nameCardList.Count; i++)
                {
                    System.Threading.Thread.Sleep(10);

                    NameCardData nameCardData = nameCardList[i];

                    int per = (int)((count / totalCount) * 100);
                    string labelText = string.Format("{0}件中{1}件目を処理中", totalCount, count);
                    worker.ReportProgress(per, labelText);

                    count++;

                    // Only the classified flag changes; the row, sub and group indices of each
                    // card are left as they are.
                    nameCardData.IsCoyoteGroupClassified = true;
                    nameCardDatabaseModel.EditNameCardData(nameCardData);

                    if (worker.CancellationPending)
                    {
                        // Cancellation commits the cards marked so far instead of rolling them
                        // back.
                        nameCardDatabaseModel.Commit();
                        e.Cancel = true;
                        return;
                    }
                }

                nameCardDatabaseModel.Commit();
            }
            catch
            {
                nameCardDatabaseModel.Rollback();
                throw;
            }
        }

        /// <summary>
        /// OCR の認証（製品番号の入力）を行う
        /// </summary>
        /// <returns>処理結果</returns>
        private ProcessResult OcrAuthenticated()
        {
            // Delegates to a new ImportController that shares this owner, passing a fresh
            // OcrModel. AutoGroupClassify ignores the returned result and checks activation again
            // on its own OcrModel.
            return new ImportController(this.owner).OcrAuthenticated(new OcrModel());
        }
    }
}
