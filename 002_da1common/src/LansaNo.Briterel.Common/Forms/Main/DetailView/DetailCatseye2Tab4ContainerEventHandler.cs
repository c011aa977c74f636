/*
 * Handles edits raised by the Catseye2 detail tab's container. The constructor subscribes to the
 * container's SendTargetBeginEdit and MyCardBeginEdit events. Each handler then acts on the card
 * currently selected in the main form. The send-target handler flips the card's flag through a
 * NameCardController and refreshes the view on success; on failure it restores a cloned backup and
 * reloads the contents. Exceptions in either handler end in an error popup instead of escaping the
 * UI event.
 */
using System;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    public class DetailCatseye2Tab4ContainerEventHandler : BaseEventHandler
    {
        private DetailCatseye2tab4Container container;

        public DetailCatseye2Tab4ContainerEventHandler(MainForm mainForm, DetailCatseye2tab4Container container)
            : base(mainForm)
        {
            this.container = container;

            #region イベント作成

            this.container.SendTargetBeginEdit += new EventHandler(container_SendTargetBeginEdit);

            #endregion
            this.container.MyCardBeginEdit += new EventHandler(container_MyCardBeginEdit);

        }

        /// <summary>
        /// Delegates to the inherited EditMyCard and reports any exception through the error popup.
        /// </summary>
        private void container_MyCardBeginEdit(object sender, EventArgs e)
        {
            try
            {
                this.EditMyCard();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        private void container_SendTargetBeginEdit(object sender, EventArgs e)
        {
            try
            {
                NameCardData nameCardData = mainForm.Current;

                // With no current card nothing happens, and a card that is not marked MyCard is
                // also left untouched.
                if (nameCardData == null)
                {
                    return;
                }
                if (nameCardData.MyCard)
                {
                    // On a Catseye2 database, a my-card that is already a send target is left as
                    // is, so there the toggle can only turn the flag on.
                    if (mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Catseye2 && nameCardData.SendTarget)
                    {
                        return;
                    }
                    // Snapshot taken before the controller call so the in-memory card can be
                    // rolled back if EditSendTarget does not succeed.
                    NameCardData backupNameCardData = nameCardData.Clone() as NameCardData;

                    // 実行
                    NameCardController controller = new NameCardController(mainForm);
                    ProcessResult result = controller.EditSendTarget(mainForm.CurrentNameCardDatabaseModel, nameCardData, !nameCardData.SendTarget);

                    // 成功なら画面表示更新
                    if (result == ProcessResult.Success)
                    {
                        // In list view the list bindings are also reset so the row shows the new
                        // flag; other view modes only need the detail pane redrawn.
                        if (CurrentViewMode == ViewMode.ListView)
                        {
                            ResetListViewBindings(false);

                            // 詳細表示の更新
                            mainForm.RefreshDetailView();
                            
                        }
                        else
                        {
                            // 詳細表示の更新
                            mainForm.RefreshDetailView();
                        }
                    }
                    else
                    {
                        // 失敗時
                        nameCardData.CopyFrom(backupNameCardData);
                        // After the backup is copied back, the contents are reloaded so the
                        // display matches the rolled-back card.
                        mainForm.ReloadContents();
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
    }
}
