/*
 * Handles the third detail tab: it styles the tab's context menus on load and saves the creation
 * date, contact date, memo and enabled state of the current name card. It derives from
 * BaseEventHandler directly, so the star and paint handlers are not part of it. Date edits are
 * normalized to "yyyy/MM/dd HH:mm:ss" before saving, and the box is put back to the stored value
 * when the input is rejected or gives the same date. Saves follow the snapshot, controller call,
 * then restore-and-reload or refresh pattern. The bookmark, my-list and background-image events
 * hand off to EditBookmark, EditMyList and a main-form menu item.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Main.DetailView;
using LansaNo.Briterel.Common.Model;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細画面Catseye2(tab3)用イベントハンドラ
    /// </summary>
    public class DetailCatseye2Tab3ContainerEventHandler : BaseEventHandler
    {
        #region メンバ変数

        /// <summary>
        /// 詳細画面(tab3)インスタンス
        /// </summary>
        private DetailCatseye2tab3Container container;

        #endregion

        #region #DetailCatseye2Tab3ContainerEventHandler(コンストラクタ)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        public DetailCatseye2Tab3ContainerEventHandler(MainForm mainForm, DetailCatseye2tab3Container container) : base(mainForm) 
        {
            this.container = container;

            // Renderers are applied in the Load handler, after the container has loaded its
            // context menus.
            container.Load += new EventHandler(container_Load);
            container.deleteBackImageToolStripMenuItem.Click += new EventHandler(deleteBackImageEventHandler);
            container.deleteFreeHandMemoToolStripMenuItem.Click += new EventHandler(deleteFreeHandMemoEventHandler);
            this.container.CreateTimeEndEdit += new EventHandler(container_CreateTimeEndEdit);
            this.container.MemoEndEdit += new EventHandler(container_MemoEndEdit);
            this.container.BookmarkBeginEdit += new EventHandler(container_BookmarkBeginEdit);
            this.container.MyListBeginEdit += new EventHandler(container_MyListBeginEdit);
            this.container.HasBackImageBeginEdit += new EventHandler(container_HasBackImageBeginEdit);
            this.container.EnabledBeginEdit += new EventHandler(container_EnabledBeginEdit);
            this.container.ContactTimeEndEdit += new EventHandler(container_ContactTimeEndEdit);
        }

        #endregion

        #region #イベントハンドラ

        #region #Loadイベントハンドラ

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_Load(object sender, EventArgs e)
        {
            try
            {
                // All three context menus get the same renderer. Exceptions here go to
                // ExceptionHandler.OnException rather than to the popup used by the edit handlers.
                SToolStripProfessionalRenderer.SetRenderer(container.contextMenuStrip);
                SToolStripProfessionalRenderer.SetRenderer(container.contextMenuStrip2);
                SToolStripProfessionalRenderer.SetRenderer(container.contextMenuStrip3);
            }
            catch (Exception ex)
            {
                ExceptionHandler.OnException(mainForm, ex);
            }
        }

        #endregion

        #region #登録日イベントハンドラ

        /// <summary>
        /// 登録日イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_CreateTimeEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Without a card or a model the date edit is ignored.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The box is compared with the formatted creation time, so leaving the displayed
                // text untouched does nothing.
                if (mainForm.Current.FormattedCreateTime2 == ((STextBox)sender).Text)
                {
                    return;
                }

                string newCreateTime = ((STextBox)sender).Text;
                // Normalizes the typed text to "yyyy/MM/dd HH:mm:ss" so the controller receives
                // one fixed layout.
                newCreateTime = DateUtil.ChangeFormat(newCreateTime, "yyyy/MM/dd HH:mm:ss");

                // A null or empty result means the input was not accepted. The box is reset to the
                // stored formatted time and nothing is saved.
                if (string.IsNullOrEmpty(newCreateTime))
                {
                    ((TextBox)sender).Text = mainForm.Current.FormattedCreateTime2;
                    return;
                }

                // Snapshot taken after validation, so rejected input never reaches the controller
                // or needs a rollback.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The normalized text, not the raw box text, is what gets saved.
                ProcessResult processResult = nameCardController.EditCreateTime(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, newCreateTime);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    // Restores the snapshot and reloads on a non-Success result.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    // In list view the bound row is reset before the detail pane is redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else if (mainForm.categoryCreateTimeTab.Checked || mainForm.categoryCoyoteCreateDateTab.Checked)
                {
                    // Either creation-date tab triggers a full reload instead of a detail redraw,
                    // so the list reflects the new date.
                    mainForm.ReloadContents();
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

        #region #コンタクト日イベントハンドラ

        /// <summary>
        /// コンタクト日イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_ContactTimeEndEdit(object sender, EventArgs e)
        {
            try
            {
                // Without a card or a model the contact date edit is ignored.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Matching the displayed formatted value means the box was left as it was.
                if (mainForm.Current.FormattedContactTime2 == ((STextBox)sender).Text)
                {
                    return;
                }

                string newContactTime = ((STextBox)sender).Text;
                newContactTime = DateUtil.ChangeFormat(newContactTime, "yyyy/MM/dd HH:mm:ss");
                // The normalized text is turned back into a date and compared with the stored
                // contact time. When both give the same date, for example the same moment typed in
                // another layout, the box is reset to the stored format and nothing is saved.
                if (DateUtil.ToDate(mainForm.Current.ContactTime) == DateUtil.ToDate(newContactTime))
                {
                    ((TextBox)sender).Text = mainForm.Current.FormattedContactTime2;
                    return;
                }

                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The normalized text is passed as the new contact time.
                ProcessResult processResult = nameCardController.EditContactTime(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, newContactTime);

                // ・編集処理失敗の場合
                if (processResult != ProcessResult.Success)
                {
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                if (mainForm.changeToListViewButton.Checked)
                {
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else if (mainForm.categoryCreateTimeTab.Checked)
                {
                    // The creation-date tab reloads in full after a contact-date change.
                    mainForm.ReloadContents();
                }
                else if (mainForm.categoryContactTimeTab.Checked)
                {
                    // The contact-date tab also reloads in full, because the edited value is the
                    // one this tab is built around.
                    mainForm.ReloadContents();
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

        #region #メモイベントハンドラ

        /// <summary>
        /// メモイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_MemoEndEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // An unchanged memo ends the handler with no save.
                if (mainForm.Current.Memo == ((STextBox)sender).Text)
                {
                    return;
                }

                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The memo text is saved exactly as typed, with no normalization.
                ProcessResult processResult = nameCardController.EditMemo(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, ((STextBox)sender).Text);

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

        #region #ブックマークイベントハンドラ

        /// <summary>
        /// ブックマークイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_BookmarkBeginEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Once a card and a model exist, the bookmark change is delegated to EditBookmark,
                // and anything it throws reaches the popup below.
                EditBookmark();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #マイリストイベントハンドラ

        /// <summary>
        /// マイリストイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_MyListBeginEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Once a card and a model exist, the my-list change is delegated to EditMyList,
                // and anything it throws reaches the popup below.
                EditMyList();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #背景変更イベントハンドラ

        /// <summary>
        /// 背景変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_HasBackImageBeginEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Clicking the main form's background-change menu item from code reuses that
                // item's Click handling for the current card.
                mainForm.backImageChangeToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #region #有効・無効イベントハンドラ

        /// <summary>
        /// 有効・無効イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        private void container_EnabledBeginEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // Snapshot taken before the enabled state is changed, for rollback on failure.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;
                NameCardController nameCardController = new NameCardController(mainForm);
                ProcessResult processResult;

                // The current flag decides the value sent: an enabled card is passed "倉庫" and a
                // disabled one is passed "活用".
                if (mainForm.Current.Enabled)
                {
                    processResult = nameCardController.EditEnabled(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, "倉庫");
                }
                else
                {
                    processResult = nameCardController.EditEnabled(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, "活用");
                }

                // ・編集処理成功の場合
                if (processResult == ProcessResult.Success)
                {
                    // On success, list view resets the bound row as well, and both branches redraw
                    // the detail view.
                    if (mainForm.changeToListViewButton.Checked)
                    {
                        mainForm.nameCardDataBindingSource.ResetCurrentItem();
                        mainForm.RefreshDetailView();
                    }
                    else
                    {
                        mainForm.RefreshDetailView();
                    }
                }
                else
                {
                    // Copies the snapshot back and reloads so the displayed state matches the
                    // restored card.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        #endregion

        #endregion
    }
}
