/*
 * Supplies the detail-view handlers that subclasses share: a star toggle that saves through
 * NameCardController, and a paint handler for the detail panel background. The star handler
 * snapshots mainForm.Current before saving. On a non-success result it copies the snapshot back
 * and reloads; on success it refreshes whichever view is showing. Both handlers catch every
 * exception: the star handler shows it in a popup, and the paint handler only logs it.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Forms.Common;
using System.Xml.Serialization;
using System.Drawing;

namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    /// <summary>
    /// 詳細画面イベントハンドラの親クラス
    /// </summary>
    public abstract class BaseDetailEventHandler : BaseEventHandler
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        public BaseDetailEventHandler(MainForm mainForm) : base(mainForm) { }

        /// <summary>
        /// お気に入りビューイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        protected void container_StarBeginEdit(object sender, EventArgs e)
        {
            try
            {
                // Without both a selected card and an open database model there is nothing to save
                // into, so the event is ignored.
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // The controller is handed the live Current object, so this copy is what lets a
                // failed save be rolled back in place.
                NameCardData tmpNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController nameCardController = new NameCardController(mainForm);
                // The new value is the negation of the current flag, so each event flips the star:
                // true becomes false and false becomes true.
                ProcessResult processResult = nameCardController.EditStar(
                    mainForm.CurrentNameCardDatabaseModel, mainForm.Current, !mainForm.Current.Star);

                // ・編集処理成功の場合
                if (processResult == ProcessResult.Success)
                {
                    // In list view the bound row for the current item is reset before the detail
                    // pane is redrawn.
                    if (mainForm.changeToListViewButton.Checked)
                    {
                        mainForm.nameCardDataBindingSource.ResetCurrentItem();
                        mainForm.RefreshDetailView();
                    }
                    else if (mainForm.categoryCoyoteFavoriteTab.Checked)
                    {
                        // ソートを考慮してリロード処理
                        mainForm.ReloadContents();
                    }
                    else
                    {
                        // Outside list view and the favorites tab, the card container rebinds its
                        // items so the changed star shows on the card.
                        mainForm.categoryNameCatdContainer.ResetBindings();
                        mainForm.RefreshDetailView();
                    }
                }
                else
                {
                    // Puts back every field from the pre-edit snapshot, then reloads so the screen
                    // matches the restored data.
                    mainForm.Current.CopyFrom(tmpNameCardData);
                    mainForm.ReloadContents();
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// ペイントイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生時に指定された引数</param>
        protected void detailPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The handler can be attached to any control, and a sender that is not a Panel is
                // skipped.
                Panel detailPanel = sender as Panel;
                if (detailPanel == null)
                {
                    return;
                }

                Rectangle displayBounds = detailPanel.DisplayRectangle;
                // A zero-sized display rectangle has no area to fill, so drawing is skipped when
                // either width or height is 0.
                if (displayBounds.Width > 0 && displayBounds.Height > 0)
                {
                    GraphicsUtil.DrawBackgroundImage(e.Graphics, Properties.Resources.plate_c_area_3_4, displayBounds);
                }
            }
            catch (Exception ex)
            {
                // Paint errors are only logged here, not shown in a popup like the errors from the
                // edit handlers.
                Logger.Error("描画処理で例外発生", ex);
            }
        }
    }
}
