/*
 * Saves inline edits from the first detail tab back to the current name card. The constructor
 * subscribes the shared star toggle and twelve per-field EndEdit handlers to the container's
 * events. Each field handler follows the same path: it ignores the event when there is no current
 * card and database model, and it ignores unchanged text. Otherwise it snapshots the card and
 * passes the new text to the matching NameCardController edit method. On a non-success result it
 * restores the snapshot and reloads; on success it refreshes the detail view.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細画面Catseye2(tab1)用イベントハンドラ
    /// </summary>
    public class DetailCatseye2Tab1ContainerEventHandler : BaseDetailEventHandler
    {
        #region メンバ変数

        /// <summary>
        /// 詳細画面(tab1)インスタンス
        /// </summary>
        private DetailCatseye2tab1Container container;

        #endregion

        #region #DetailCatseye2Tab1ContainerEventHandler(コンストラクタ)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        public DetailCatseye2Tab1ContainerEventHandler(MainForm mainForm, DetailCatseye2tab1Container container) : base(mainForm) 
        {
            // Keeps the container whose events are subscribed below; every subscription uses this
            // same instance.
            this.container = container;

            // The star toggle handler is inherited from BaseDetailEventHandler, and the remaining
            // lines bind each field's EndEdit event to its handler in this class.
            this.container.StarBeginEdit += new EventHandler(container_StarBeginEdit);
            this.container.CompanyNameEndEdit += new EventHandler(container_CompanyNameEndEdit);
            this.container.CompanyNameKanaEndEdit += new EventHandler(container_CompanyNameKanaEndEdit);
            this.container.NameEndEdit += new EventHandler(container_NameEndEdit);
            this.container.NameKanaEndEdit += new EventHandler(container_NameKanaEndEdit);
            this.container.Tel1EndEdit += new EventHandler(container_Tel1EndEdit);
            this.container.Mail1EndEdit += new EventHandler(container_Mail1EndEdit);
            this.container.DepartmentEndEdit += new EventHandler(container_DepartmentEndEdit);
            this.container.TitleEndEdit += new EventHandler(container_TitleEndEdit);
            this.container.ZipCode1EndEdit += new EventHandler(container_ZipCode1EndEdit);
            this.container.Address1EndEdit += new EventHandler(container_Address1EndEdit);
            this.container.Fax1EndEdit += new EventHandler(container_Fax1EndEdit);
            this.container.Url1EndEdit += new EventHandler(container_Url1EndEdit);
        }

        #endregion

        #region #イベントハンドラ

        #region #会社名のイベントハンドラ

        /// <summary>
        /// 会社名のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_CompanyNameEndEdit(object sender, EventArgs e)
        {
            try
            {
                // With no selected card or no database model there is nowhere to write, so the
                // edit is dropped without a message.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // String equality compares by value, so matching text means no save or refresh. A
                // null stored value and an empty box do not match, so that case still reaches the
                // controller.
                if (mainForm.Current.CompanyName == ((STextBox)sender).Text)
                {
                    return;
                }

                // This copy is taken before the controller runs because the controller receives
                // the live Current object, and the copy is the only way back after a failure.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // A new controller is built for each edit from the main form, and the box text is
                // passed as the new company name. A sender that is not an STextBox throws here and
                // ends in the popup below.
                ProcessResult processResult = nameCardController.EditCompanyName(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Undoes any change made to Current by copying the snapshot back, then reloads
                    // so the view shows the restored values.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // In list view the current row's binding is reset first so the list shows the
                    // new text, and then the detail view is redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    // Outside list view only the detail view is redrawn.
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #かな会社名のイベントハンドラ

        /// <summary>
        /// かな会社名のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_CompanyNameKanaEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the other field handlers: with no card or no model there is
                // nothing to save.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Unchanged kana text needs no save, so the handler returns before the controller
                // is created.
                if (mainForm.Current.CompanyNameKana == ((STextBox)sender).Text)
                {
                    return;
                }

                // Pre-edit copy used to roll back Current if EditCompanyNameKana does not report
                // Success.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The sender's text becomes the new kana company name, and any result other than
                // Success counts as failure.
                ProcessResult processResult = nameCardController.EditCompanyNameKana(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restoring from the copy and then reloading keeps the screen consistent with
                    // Current after a failed save.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view needs its bound row refreshed as well as the detail pane.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #氏名のイベントハンドラ

        /// <summary>
        /// 氏名のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_NameEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Guard against an empty selection or an unopened database before the name is
                // saved.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // If the name field is unchanged, no save is made.
                if (mainForm.Current.Name == ((STextBox)sender).Text)
                {
                    return;
                }

                // Snapshot for rollback, needed because EditName receives Current itself.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The new name is the box text exactly as typed.
                ProcessResult processResult = nameCardController.EditName(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // On failure the snapshot overwrites Current and the contents are reloaded.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // In list view the row binding for the current item is reset, and then the
                    // detail pane is redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    // Unlike the other field handlers, the card view also resets the display of
                    // the current card in categoryNameCatdContainer. This shows the edited name on
                    // the card before the detail view redraws.
                    mainForm.categoryNameCatdContainer.Current.ResetDisplayItem();
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #かな氏名のイベントハンドラ

        /// <summary>
        /// かな氏名のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_NameKanaEndEdit(object sender, EventArgs e)
        {
            try
            {
                // With no current card or model there is nothing to save.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Equal text means the kana name is unchanged, so the event is ignored.
                if (mainForm.Current.NameKana == ((STextBox)sender).Text)
                {
                    return;
                }

                // Copy of the card taken before EditNameKana runs, used only when the save fails.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditNameKana(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Rolls back and reloads when the save did not succeed.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // In list view the current row's binding is refreshed before the detail view
                    // is redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #電話番号のイベントハンドラ

        /// <summary>
        /// 電話番号のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Tel1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit when no card is selected or no model is open.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The phone number is compared as plain text, so a difference in spacing or
                // hyphens alone counts as a change and is saved.
                if (mainForm.Current.Tel1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy for a failed EditTel1.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditTel1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the earlier phone number along with every other field, then
                    // reloads.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // Resets the bound list row so list view shows the new number.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #メールアドレスのイベントハンドラ

        /// <summary>
        /// メールアドレスのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Mail1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The comparison is ordinal text, so a change in letter case alone counts as a new
                // address and is saved.
                if (mainForm.Current.Mail1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy for a failed EditMail1.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditMail1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores and reloads on any non-Success result.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // In list view the row is refreshed before the detail pane is redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #部署のイベントハンドラ

        /// <summary>
        /// 部署のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_DepartmentEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Unchanged department text ends the handler with no save.
                if (mainForm.Current.Department == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditDepartment is given Current.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditDepartment(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // Resets the bound row so the list view reflects the new department.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #役職のイベントハンドラ

        /// <summary>
        /// 役職のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_TitleEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // If the title text equals the stored title, nothing is saved.
                if (mainForm.Current.Title == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditTitle runs.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditTitle(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view refreshes the bound row, then the detail view.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #郵便番号のイベントハンドラ

        /// <summary>
        /// 郵便番号のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_ZipCode1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The postal code is compared and saved as typed, with no reformatting, unlike the
                // date fields on the third tab.
                if (mainForm.Current.ZipCode1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditZipCode1 runs.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditZipCode1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view refreshes the bound row, then the detail view.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #住所のイベントハンドラ

        /// <summary>
        /// 住所のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Address1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // If the address is unchanged, nothing is saved.
                if (mainForm.Current.Address1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditAddress1 runs.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditAddress1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view refreshes the bound row, then the detail view.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #FAXのイベントハンドラ

        /// <summary>
        /// FAXのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Fax1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The fax number is compared as plain text, the same way as the phone number.
                if (mainForm.Current.Fax1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditFax1 runs.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditFax1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view refreshes the bound row, then the detail view.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #URLのイベントハンドラ

        /// <summary>
        /// URLのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Url1EndEdit(object sender, EventArgs e)
        {
            try
            {
                // Skips the edit without a card or a model.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // If the URL text is unchanged, nothing is saved.
                if (mainForm.Current.Url1 == ((STextBox)sender).Text)
                {
                    return;
                }

                // Rollback copy taken before EditUrl1 runs.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult = nameCardController.EditUrl1(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on failure.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // List view refreshes the bound row, then the detail view.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    mainForm.RefreshDetailView();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of the sender, is reported to the user
                // through the error popup.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #endregion
    }
}
