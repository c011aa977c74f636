/*
 * Saves edits made in the container's ZipCode2, Address2, Tel2, Tel3, Fax2, Fax3, Url2 and Mail2
 * text boxes back to the name card record that the main form currently has selected. The
 * constructor subscribes one handler to each of the container's eight end-of-edit events. Each
 * handler follows the same path: it returns early when there is no record or database model, or
 * when the text is unchanged. Otherwise it snapshots the record and asks a new NameCardController
 * to store the text, then either restores the snapshot and reloads on failure or refreshes the
 * views on success. All state the handlers touch lives on the shared main form, and any exception
 * is routed to MessagePopup.ErrorRaiseException instead of leaving the event.
 */
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>枕Basic2情報ライン</summary>
    public class DetailCatseye2Tab2ContainerEventHandler : BaseEventHandler
    {
        #region declaration

        /// <summary>
        /// Source of the end-of-edit events wired in the constructor; the handlers never read it
        /// and take the edited text from sender instead.
        /// </summary>
        private DetailCatseye2Tab2Container container;

        #endregion
        #region constructor

        /// <summary>
        /// Subscribes immediately, so edits are handled from construction on; building a second
        /// handler for the same container would add the delegates again and each handler would run
        /// twice per edit.
        /// </summary>
        public DetailCatseye2Tab2ContainerEventHandler(MainForm mainForm, DetailCatseye2Tab2Container container) : base(mainForm)
        {
            // The field is assigned before any subscription, since each += below goes through
            // this.container.
            this.container = container;
            //基本情報タブの内容
            this.container.ZipCode2EndEdit += new System.EventHandler(container_ZipCode2EndEdit);
            this.container.Address2EndEdit += new System.EventHandler(container_Address2EndEdit);
            // Tel and Fax each have a 2 and a 3 field with separate handlers; the handlers differ
            // only in the property compared and the controller method called.
            this.container.Tel2EndEdit += new System.EventHandler(container_Tel2EndEdit);
            this.container.Tel3EndEdit += new System.EventHandler(container_Tel3EndEdit);
            this.container.Fax2EndEdit += new System.EventHandler(container_Fax2EndEdit);
            this.container.Fax3EndEdit += new System.EventHandler(container_Fax3EndEdit);
            this.container.Url2EndEdit += new System.EventHandler(container_Url2EndEdit);
            this.container.Mail2EndEdit += new System.EventHandler(container_Mail2EndEdit);
        }

        #endregion
        #region work

        /// <summary>
        /// Saves the ZipCode2 box. The seven handlers below repeat these steps with other fields,
        /// so a change to the flow has to be made in all eight.
        /// </summary>
        private void container_ZipCode2EndEdit(object sender, System.EventArgs e)
        {
            // The cast of sender to STextBox is inside the try as well, so a wrong sender type
            // also ends in the error popup rather than escaping the event.
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    // With no selected record or no open database model there is nowhere to save,
                    // so the edit is dropped without a save or a message.
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.ZipCode2 == ((STextBox)sender).Text)
                {
                    // Equal text means the value was left as it was; for example tabbing out of
                    // the box without typing returns here, with no snapshot, save or refresh.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // The snapshot above is taken just before this call so that whatever the
                // controller changes on Current can be undone; the controller receives the
                // database model, the record and the text read again from the box.
                var result = nameCardController.EditZipCode2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                // Any result other than Success counts as failure; an exception thrown by the call
                // skips this rollback and goes straight to the catch.
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    // ReloadContents runs after CopyFrom, so it sees the record already restored
                    // to its values from before the edit.
                    this.mainForm.ReloadContents();
                    // Returning here keeps the refresh below from running after a failed save.
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    // In list view the binding source first re-reads the current item
                    // (BindingSource.ResetCurrentItem raises ListChanged for it) so the grid row
                    // shows the new value; both branches then refresh the detail view.
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                // The form and the exception go to MessagePopup and the handler returns normally;
                // rollback happens only on a non-Success result, not on this path.
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Address2 version of the same flow, comparing Address2 and saving through EditAddress2.
        /// </summary>
        private void container_Address2EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    // Both checks are needed because the controller call below takes
                    // CurrentNameCardDatabaseModel and Current as its arguments.
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Address2 == ((STextBox)sender).Text)
                {
                    // The comparison uses the record's current value, so after a successful save a
                    // second end-of-edit with the same text returns here.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // The handler passes the text unchanged; it does no trimming or validation of its
                // own.
                var result = nameCardController.EditAddress2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    // Reloading happens only on failure; on success the views are refreshed
                    // further down instead.
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    // Same two-step refresh as in the ZipCode2 handler: the binding source is
                    // reset only while the list view button is checked.
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Fax2 version of the flow, comparing Fax2 and saving through EditFax2.
        /// </summary>
        private void container_Fax2EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Fax2 == ((STextBox)sender).Text)
                {
                    // Returning here also avoids constructing a NameCardController for an edit
                    // that changed nothing.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // A new NameCardController is built for every save with the form passed in; no
                // controller is kept between calls or shared between handlers.
                var result = nameCardController.EditFax2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    // After a failed Fax2 save the whole record is restored from the snapshot, not
                    // only the Fax2 field.
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Fax3 has its own property and controller method, separate from Fax2, so the two boxes
        /// save independently.
        /// </summary>
        private void container_Fax3EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Fax3 == ((STextBox)sender).Text)
                {
                    // Fax3 is compared, not Fax2, so an edit to one fax box never counts as a
                    // change to the other.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // EditFax3 receives the same model and record as the other handlers; only the
                // method chosen differs.
                var result = nameCardController.EditFax3(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Mail2 version of the flow, comparing Mail2 and saving through EditMail2.
        /// </summary>
        private void container_Mail2EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Mail2 == ((STextBox)sender).Text)
                {
                    // Unchanged mail text ends the handler before the record is cloned.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // The mail text goes to the controller as typed; the returned ProcessResult alone
                // decides between rollback and refresh.
                var result = nameCardController.EditMail2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    // The reload after rollback is the only step that runs on the failure path
                    // besides CopyFrom.
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                // Errors from the clone, the save or the refresh all end here with the same popup.
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Tel2 version of the flow, comparing Tel2 and saving through EditTel2.
        /// </summary>
        private void container_Tel2EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Tel2 == ((STextBox)sender).Text)
                {
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // The record passed in is this.mainForm.Current itself, the same object the
                // snapshot is later copied back into.
                var result = nameCardController.EditTel2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    // The detail view is refreshed in both branches; the list view branch only
                    // adds the binding source reset before it.
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// Tel3 version of the flow, comparing Tel3 and saving through EditTel3.
        /// </summary>
        private void container_Tel3EndEdit(object sender, System.EventArgs e)
        {
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Tel3 == ((STextBox)sender).Text)
                {
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // Tel3 is saved independently of Tel2, through its own controller method.
                var result = nameCardController.EditTel3(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                // As in the other handlers, the popup receives the main form together with the
                // exception.
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        /// <summary>
        /// 便利情報２のURL場所の終了時処理をおこなう。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void container_Url2EndEdit(object sender, System.EventArgs e)
        {
            // Same sequence as the other handlers, applied to Url2.
            try
            {
                // 異常チェック
                if (this.mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }
                // 変更チェック
                if (this.mainForm.Current.Url2 == ((STextBox)sender).Text)
                {
                    // Leaving the URL box unchanged returns here without calling the controller.
                    return;
                }

                // データ保存用にCloneする
                var oldData = this.mainForm.Current.Clone() as Entity.Briterel.NameCardData;
                // 保存
                NameCardController nameCardController = new NameCardController(this.mainForm);
                // The URL text is handed over without a format check in this handler.
                var result = nameCardController.EditUrl2(this.mainForm.CurrentNameCardDatabaseModel, this.mainForm.Current, ((STextBox)sender).Text);
                if (result != Constants.ProcessResult.Success)
                {
                    // 変更に失敗した場合はロールバック
                    this.mainForm.Current.CopyFrom(oldData);
                    // Current is restored from the snapshot before the reload.
                    this.mainForm.ReloadContents();
                    return;
                }
                // 表示を再設定する
                if (this.mainForm.changeToListViewButton.Checked)
                {
                    // 現在の選択行を非選択行に変換し、選択データを更新する
                    this.mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    // The grid row is refreshed before the detail view, and only in list view.
                    this.mainForm.RefreshDetailView();
                }
                else
                {
                    // 選択行を非選択行へ変換し、選択データを更新する
                    this.mainForm.RefreshDetailView();
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions end the URL handler here just as in the others.
                MessagePopup.ErrorRaiseException(this.mainForm, ex);
            }
        }

        #endregion
    }
}
