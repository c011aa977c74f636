/*
 * Reacts to end-of-edit events in the Coyote detail tab, where the user types a card's name-card
 * index, star index, create-date index or create date. The index handler checks the typed number
 * and treats an unchanged value as a no-op. It then adjusts the target position, and for the
 * create-date index on Coyote databases turns it into a display order, before calling
 * NameCardController.EditCoyoteIndex. The date handler reformats the typed date and calls
 * EditCreateTime. Both keep a cloned backup to restore on failure, then refresh the list row, the
 * category contents or just the detail pane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;


namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    public class DetailCoyoteTabContainerEventHandler : BaseDetailEventHandler
    {
        private DetailCoyoteTabContainer container;

        public DetailCoyoteTabContainerEventHandler(MainForm mainForm, DetailCoyoteTabContainer container)
            : base(mainForm)
        {
            this.container = container;

            #region イベント作成

            this.container.StarBeginEdit += new EventHandler(container_StarBeginEdit);

            // The three index boxes share one handler, which tells them apart by the sender's
            // numeric Tag: 1 is compared with CoyoteNameCardIndex, 2 with CoyoteStarIndex and 3
            // with CoyoteCreateDateIndex.
            this.container.StarIndexEndEdit += new EventHandler(container_CoyoteIndexEndEdit);
            this.container.NameCardIndexEndEdit += new EventHandler(container_CoyoteIndexEndEdit);
            this.container.CreateDateIndexEndEdit += new EventHandler(container_CoyoteIndexEndEdit);
            this.container.CreateDateEndEdit += new EventHandler(container_CoyoteCreateDateEndEdit);
            #endregion
        }

        private void container_CoyoteIndexEndEdit(object sender, EventArgs e)
        {
            try
            {
                // currentがなければ終了
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // 入力された値を取得
                string number = ((STextBox)sender).Text;
                //空欄だった場合は元納得
                if (string.IsNullOrEmpty(number))
                {
                    // An empty create-date index box is treated as 0 and carries on. An empty star
                    // or name-card box restores all three boxes from the current card and stops.
                    if(sender == container.createDateNumberTextBox)
                    {
                        number = "0";
                    }
                    else   
                    {
                        container.CoyoteStarIndexText = mainForm.Current.CoyoteStarIndex.ToString();
                        container.CoyoteNameCardIndexText = mainForm.Current.CoyoteNameCardIndexName;
                        container.CreateDateNumberText = mainForm.Current.CoyoteCreateDateNumberName;
                    return;
                    }
                }
                //数字でなければ終了
                int iNumber = 0;
                // Non-numeric text such as "abc" restores all three boxes from the current card
                // and stops without saving.
                if (!Int32.TryParse(number, out iNumber))
                {
                    container.CoyoteStarIndexText = mainForm.Current.CoyoteStarIndex.ToString();
                    container.CoyoteNameCardIndexText = mainForm.Current.CoyoteNameCardIndexName;
                    container.CreateDateNumberText = mainForm.Current.CoyoteCreateDateNumberName;
                    return;
                }

                // Tag must hold an integer string, otherwise Parse throws and the error popup is
                // shown.
                int tag = Int32.Parse(((STextBox)sender).Tag.ToString());

                // 変更が発生しなければ
                if (tag == 1 && iNumber == mainForm.Current.CoyoteNameCardIndex)
                {
                    return;
                }
                if (tag == 2 && iNumber == mainForm.Current.CoyoteStarIndex)
                {
                    return;
                }
                if (tag == 3 && iNumber == mainForm.Current.CoyoteCreateDateIndex)
                {
                    return;
                }

                // 対象カードリストに追加
                List<NameCardData> nameCardList = new List<NameCardData>();
                nameCardList.Add(mainForm.Current);

                // 念のため
                NameCardData backupNameCardData = mainForm.Current.Clone() as NameCardData;

                NameCardController controller = new NameCardController(mainForm);

                // Moving to a higher position adds one. For example, a card at name-card index 3
                // typed to 5 is sent as 6, while typing 1 sends 1 unchanged.
                if (tag == 1 && iNumber > mainForm.Current.CoyoteNameCardIndex)
                {
                    iNumber = iNumber + 1;
                }
                if (tag == 2 && iNumber > mainForm.Current.CoyoteStarIndex)
                {
                    iNumber = iNumber + 1;
                }

                if (tag == 3)
                {
                    // カードインデックスが自分より大きければ＋１する（カードインデックスは重複してはいけないので）

                    if (iNumber > mainForm.Current.CoyoteCreateDateIndex)
                    {
                        iNumber = iNumber + 1;
                    }

                    // On a Coyote database the create-date index is not sent as is. The cards are
                    // walked in DisplayOrder, and the first card with a smaller formatted create
                    // date, or the same date and a create-date index at least the adjusted number,
                    // supplies the display order used as the target.
                    if (mainForm.CurrentNameCardDatabaseModel.DeviceId == DeviceIds.Coyote)
                    {                        
                        // If no card matches, int.MaxValue is passed on as the target display
                        // order.
                        int index = int.MaxValue;

                        List<NameCardData> NameCardList = mainForm.CurrentNameCardDatabaseModel.GetNameCardList();

                        // The comparison orders by DisplayOrder only, and cards with equal
                        // DisplayOrder compare as equal.
                        NameCardList.Sort((x, y) =>
                        {
                            int flag = x.DisplayOrder.CompareTo(y.DisplayOrder);
                            if (flag != 0)
                            {
                                return flag;
                            }

                            return 0;
                        });
                        foreach (NameCardData data in NameCardList)
                        {
                            // The formatted dates are compared as strings with CompareTo, so the
                            // order depends on the text form of the date.
                            if (data.FormattedCoyoteCreateDate.CompareTo(mainForm.Current.FormattedCoyoteCreateDate) < 0)
                            {
                                index = data.DisplayOrder;
                                break;
                            }
                            if (data.FormattedCoyoteCreateDate.CompareTo(mainForm.Current.FormattedCoyoteCreateDate) == 0)
                            {
                                if (data.CoyoteCreateDateIndex.CompareTo(iNumber) >= 0)
                                {
                                    index = data.DisplayOrder;
                                    break;
                                }
                            }

                        }
                        // The current card gets the new create-date index and DisplayOrder
                        // int.MaxValue before the controller runs. These in-memory changes are
                        // part of what the backup restores on failure.
                        mainForm.Current.CoyoteCreateDateIndex = iNumber;
                        mainForm.Current.DisplayOrder = int.MaxValue;
                        iNumber = index;
                    }
                }

                string coyoteStarIndex = mainForm.Current.CoyoteStarIndex.ToString();
                string coyoteNameCardIndexName = mainForm.Current.CoyoteNameCardIndexName;
                string coyoteCreateDateNumberName = mainForm.Current.CoyoteCreateDateNumberName;   

                // 変更実施
                ProcessResult result = controller.EditCoyoteIndex(nameCardList, tag, iNumber, mainForm.CurrentNameCardDatabaseModel);
                
                // エラーならもどして終了
                if (result != ProcessResult.Success)
                {
                    // The backup undoes any in-memory changes, and the reload resynchronises the
                    // display with the stored data.
                    mainForm.Current.CopyFrom(backupNameCardData);
                    mainForm.ReloadContents();
                    return;
                }

                // 表示の更新
                // リスト表示
                if (CurrentViewMode == ViewMode.ListView)
                {
                    // In list view only the current row is rebound before the detail pane is
                    // redrawn.
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    // Outside list view, the contents are reloaded only when the checked category
                    // tab groups by the index just edited, so that grouping reflects the new
                    // value.
                    if ((mainForm.categoryCoyoteGroupTab.Checked && tag ==1) || (mainForm.categoryCoyoteFavoriteTab.Checked && tag == 2)
                     || (mainForm.categoryCoyoteCreateDateTab.Checked && tag == 3))
                    {
                        mainForm.ReloadContents();
                        mainForm.RefreshDetailView();
                    }
                    else
                    {
                        // 詳細表示の更新
                        mainForm.RefreshDetailView();
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        private void container_CoyoteCreateDateEndEdit(object sender, EventArgs e)
        {
            try
            {
                if (mainForm.Current == null || mainForm.CurrentNameCardDatabaseModel == null)
                {
                    return;
                }

                // 変更しなかったとき
                if (mainForm.Current.FormattedCoyoteCreateDate == ((STextBox)sender).Text)
                {
                    return;
                }

                string updateDate = ((STextBox)sender).Text;

                // The text is normalised to the same year-month-day pattern that the stored date
                // is compared in. A null or empty result, or one equal to the stored date,
                // restores the box text and stops.
                updateDate = DateUtil.ChangeFormat(updateDate, "yyyy年MM月dd日");

                // 空欄になっていれば戻して終了
                if (string.IsNullOrEmpty(updateDate) || updateDate == mainForm.Current.FormattedCoyoteCreateDate)
                {
                    ((TextBox)sender).Text = mainForm.Current.FormattedCoyoteCreateDate;
                    return;
                }

                // 念のため
                NameCardData backupNameCardData = mainForm.Current.Clone() as NameCardData;

                // 変更実施
                NameCardController controller = new NameCardController(mainForm);

                // The controller receives the normalised date string, not the raw text the user
                // typed.
                ProcessResult result =
                    controller.EditCreateTime(mainForm.CurrentNameCardDatabaseModel, mainForm.Current, updateDate);

                // エラーなら戻して終了
                if (result != ProcessResult.Success)
                {
                    // On failure the card is restored from the backup and the contents are
                    // reloaded.
                    mainForm.Current.CopyFrom(backupNameCardData);
                    mainForm.ReloadContents();
                    return;
                }
                // 表示の更新
                // リスト表示
                if (CurrentViewMode == ViewMode.ListView)
                {
                    mainForm.nameCardDataBindingSource.ResetCurrentItem();
                    mainForm.RefreshDetailView();
                }
                else
                {
                    // After a date change, only the create-date category tab needs a full reload;
                    // other tabs just redraw the detail pane.
                    if (mainForm.categoryCoyoteCreateDateTab.Checked)
                    {
                        mainForm.ReloadContents();
                        mainForm.RefreshDetailView();
                    }
                    else
                    {
                        // 詳細表示の更新
                        mainForm.RefreshDetailView();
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
