/*
 * Drives the keyword search and column-visibility actions of the name-card list screens. Grid
 * search walks cells row by row from the current cell, using MoveCellPosition to step and wrap and
 * SearchKeyword to test each cell. Card search does the same over a list of NameCardData, testing
 * a per-device set of field texts. Both sides of every comparison pass through MakeSearchText, and
 * a text matches only when it contains every keyword. Prompts ask before wrapping past an end, an
 * info message reports a full lap with no match, and column selection hides the unchosen grid
 * columns and stores their names per database.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 共通Controller
    /// </summary>
    public class CommonController : BaseController
    {
        /// <summary>
        /// 共通Controllerコンストラクタ
        /// </summary>
        /// <param name="owner">オーナーフォーム情報</param>
        public CommonController(IWin32Window owner) : base(owner) { }

        /// <summary>
        /// 表示カラム選択処理
        /// </summary>
        /// <param name="listDataGridView">一覧表示用DataGridView</param>
        /// <param name="columnList">表示カラム情報リスト</param>
        public ProcessResult SelectListViewColumn(NameCardDatabaseModel nameCardDatabaseModel, DataGridView listDataGridView, List<DataGridViewColumn> columnList)
        {
            // Errors anywhere in the dialog, the visibility loop or the save go to OnException and
            // come back as Fail, so callers see only Success, Cancel or Fail.
            try
            {
                List<int> selectedIndex;
                using (SelectVisibleColumnPopup popup = new SelectVisibleColumnPopup())
                {
                    foreach (DataGridViewColumn column in columnList)
                    {
                        // Every offered column is passed with true as its third argument; after an
                        // OK the popup reports its chosen indexes.
                        popup.AddDisplayColumn(column, column.HeaderText, true);
                    }

                    // Any result other than OK leaves all columns and the saved settings
                    // untouched.
                    if (popup.ShowDialog(owner) != DialogResult.OK) return ProcessResult.Cancel;
                    selectedIndex = popup.SelectedColumnIndexes;
                }

                // Selected indexes are compared with each grid column's own Index, so they must
                // share that numbering; for example a selection of {1, 3} on a five-column grid
                // shows columns 1 and 3 and hides 2 and 4, while column 0 is skipped either way.
                int[] indexArray = selectedIndex.ToArray();

                List<string> columnNameList = new List<string>();

                //一覧画面のカラム表示設定保存処理
                foreach (DataGridViewColumn targetColumn in listDataGridView.Columns)
                {
                    //No.0（データ削除フラグ）以外かを判定
                    if (targetColumn.Index != 0)
                    {
                        //選択した表示項目かを判定
                        if (Array.IndexOf<int>(indexArray, targetColumn.Index) >= 0)
                        {
                            //表示するカラム
                            targetColumn.Visible = true;
                        }
                        else
                        {
                            //カラム一覧に対象カラムインデックスがない場合は非表示にする
                            targetColumn.Visible = false;
                            // Only the hidden columns' names are collected, so the stored setting
                            // lists what to hide, not what to show.
                            columnNameList.Add(targetColumn.Name);
                        }
                    }
                }
                // Stored under the database's UniqueId, so each database keeps its own
                // hidden-column list; a selection that shows every column stores an empty list.
                UserSettings.SetInvisibleColumnNameList(nameCardDatabaseModel.UniqueId, columnNameList);

                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }


        }

        /// <summary>
        /// キーワード検索処理
        /// </summary>
        /// <param name="dataGridView">一覧表示用DataGridView</param>
        /// <param name="keywordList">キーワードリスト</param>
        /// <param name="searchDirection">検索方向</param>
        public ProcessResult SearchKeywordByList(DataGridView dataGridView, string[] keywordList, SearchDirection searchDirection)
        {
            try
            {
                // With no keywords nothing is searched and the current cell stays as it is.
                if (keywordList.Length == 0) return ProcessResult.Success;

                DataGridViewCell startCell = dataGridView.CurrentCell;
                // The search needs a visible starting cell; without one it reports Success and
                // does nothing.
                if (startCell == null || !startCell.Visible) return ProcessResult.Success;

                int startColumnIndex = startCell.ColumnIndex;
                int startRowIndex = startCell.RowIndex;

                int columnIndex = startColumnIndex;
                int rowIndex = startRowIndex;
                // The position moves before each test, so the start cell itself is tested last,
                // after a full lap; if it matches then, it is reselected, otherwise the
                // lap-complete message is shown. A false step, where the user declined to wrap,
                // ends the loop with Success.
                while (true)
                {
                    //キーワードが見つからない場合は次のセルへ
                    if (!MoveCellPosition(dataGridView, searchDirection, ref columnIndex, ref rowIndex)) break;
                    bool ret = SearchKeyword(dataGridView, columnIndex, rowIndex, keywordList);
                    if (ret)
                    {
                        dataGridView.ClearSelection();
                        dataGridView.CurrentCell = dataGridView[columnIndex, rowIndex];
                        dataGridView.CurrentCell.Selected = true;
                        // Scrolling happens only when the found cell is off screen and the grid
                        // shows at least one row; otherwise FirstDisplayedCell is left alone.
                        if (!dataGridView.CurrentCell.Displayed && dataGridView.DisplayedRowCount(false) > 0)
                        {
                            dataGridView.FirstDisplayedCell = dataGridView.CurrentCell;
                        }
                        break;
                    }
                    //全てのセルは一周したら検索終了
                    else if (columnIndex == startColumnIndex && rowIndex == startRowIndex)
                    {
                        // Being back at the start cell with no hit means every cell has been
                        // tested once.
                        MessagePopup.InfoSearchComplete(null);
                        break;
                    }
                }
                return ProcessResult.Success;
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }

        }

        /// <summary>
        /// 指定方向へセル位置移動処理
        /// </summary>
        /// <param name="dataGridView">対象セルの内容が設定されているデータグリッドビュー</param>
        /// <param name="searchDirection">検索方向</param>
        /// <param name="columnIndex">対象セルの列位置</param>
        /// <param name="rowIndex">対象セルの行位置</param>
        public bool MoveCellPosition(DataGridView dataGridView, SearchDirection searchDirection, ref int columnIndex, ref int rowIndex)
        {
            // Steps one cell in reading order: along the row, then to the first column of the next
            // row in the search direction. Example with 3 columns and 2 rows going Down: (2,0)
            // moves to (0,1), and (2,1) asks whether to continue from the top, then goes to (0,0).
            // Going Up mirrors this from the last column and row. Hidden columns are stepped onto
            // too; the cell test rejects them.
            bool ret = true;
            int columnAdder, rowAdder;
            int firstColumnIndex, firstRowIndex;
            int lastColumnIndex, lastRowIndex;
            if (searchDirection == SearchDirection.Down)
            {
                columnAdder = 1;
                rowAdder = 1;
                firstColumnIndex = 0;
                firstRowIndex = 0;
                lastColumnIndex = dataGridView.Columns.Count - 1;
                lastRowIndex = dataGridView.Rows.Count - 1;
            }
            else
            {
                columnAdder = -1;
                rowAdder = -1;
                firstColumnIndex = dataGridView.Columns.Count - 1;
                firstRowIndex = dataGridView.Rows.Count - 1;
                lastColumnIndex = 0;
                lastRowIndex = 0;
            }

            if (columnIndex == lastColumnIndex)
            {
                if (rowIndex == lastRowIndex)
                {
                    SDialogResult dr;
                    if (searchDirection == SearchDirection.Down)
                    {
                        dr = MessagePopup.QuestionContinueSearchByTop(null);
                    }
                    else
                    {
                        dr = MessagePopup.QuestionContinueSearchByBottom(null);
                    }

                    // Only Cancel stops the walk, returning false with both indexes unchanged; any
                    // other answer wraps.
                    if (dr == SDialogResult.Cancel)
                    {
                        ret = false;
                        return ret;
                    }
                    rowIndex = firstRowIndex;
                }
                else
                {
                    rowIndex += rowAdder;
                }
                // The column resets on every row change, including the wrap to the first row.
                columnIndex = firstColumnIndex;
            }
            else
            {
                columnIndex += columnAdder;
            }

            return ret;
        }

        /// <summary>
        /// 指定方向へセル位置移動処理
        /// </summary>
        /// <param name="panel">対象セルの内容がコントロールされているFlowLayoutPanel</param>
        /// <param name="searchDirection">検索方向</param>
        /// <param name="index">対象セルの位置</param>
        public bool MoveCellPosition(FlowLayoutPanel panel, SearchDirection searchDirection, ref int index)
        {
            // Same stepping as the grid version over a single index of panel controls: at the last
            // control in the direction the user is asked whether to wrap, and Cancel returns false
            // with index unchanged. Example with 4 controls going Up: index 0 asks to continue
            // from the bottom, then becomes 3.
            bool ret = true;
            int adder;
            int firstIndex;
            int lastIndex;
            if (searchDirection == SearchDirection.Down)
            {
                adder = 1;
                firstIndex = 0;
                lastIndex = panel.Controls.Count - 1;
            }
            else
            {
                adder = -1;
                firstIndex = panel.Controls.Count - 1;
                lastIndex = 0;
            }

            if (index == lastIndex)
            {
                SDialogResult dr;
                if (searchDirection == SearchDirection.Down)
                {
                    dr = MessagePopup.QuestionContinueSearchByTop(null);
                }
                else
                {
                    dr = MessagePopup.QuestionContinueSearchByBottom(null);
                }

                if (dr == SDialogResult.Cancel)
                {
                    ret = false;
                    return ret;
                }
                index = firstIndex;
            }
            else
            {
                index += adder;
            }

            return ret;
        }

        /// <summary>
        /// セルに対するキーワード検索処理
        /// </summary>
        /// <param name="listDataGridView">一覧表示用DataGridView</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="keywordList">キーワードリスト</param>
        public bool SearchKeyword(System.Windows.Forms.DataGridView listDataGridView, int columnIndex, int rowIndex, string[] keywordList)
        {
            // Hidden cells and cells with no value never match; otherwise the formatted text, not
            // the raw value, is converted and tested, so values match as the grid formats them.
            if (!listDataGridView[columnIndex, rowIndex].Visible) return false;
            if (listDataGridView[columnIndex, rowIndex].Value == null) return false;
            string text = MakeSearchText(listDataGridView[columnIndex, rowIndex].FormattedValue.ToString());
            return SearchKeyword(text, keywordList);
        }

        /// <summary>
        /// 現在の表示カテゴリに対するキーワード検索処理
        /// </summary>
        /// <param name="nameCardList">表示カテゴリの名刺リスト</param>
        /// <param name="keywordList">キーワードリスト</param>
        /// <param name="searchDirection">検索方向</param>
        /// <returns>検索結果の名刺のindex</returns>
        public int SearchKeywordForCategory
            (List<NameCardData> nameCardList
            , int currentIndex
            , string[] keywordList
            , SearchDirection searchDirection
            , DeviceIds deviceId
            , bool isCoyoteVer2OrLater
            )
        {
            // Returns -1 for an empty list, when the user declines to wrap, or when a full lap
            // finds nothing.
            if (nameCardList.Count == 0) return -1;

            int firstIndex, lastIndex, adder;

            int maxIndex = nameCardList.Count;

            int index;
            // The search starts at the neighbour of currentIndex and wraps at once if that lies
            // past an end, with no prompt: with 4 cards, Down from 3 starts at 0 and Up from 0
            // starts at 3.
            if (searchDirection == SearchDirection.Up)
            {
                index = currentIndex <= 0 ? maxIndex - 1 : currentIndex - 1;
                firstIndex = maxIndex - 1;
                lastIndex = 0;
                adder = -1;
            }
            else
            {
                index = currentIndex == maxIndex - 1 ? 0 : currentIndex + 1;
                firstIndex = 0;
                lastIndex = maxIndex - 1;
                adder = 1;
            }

            bool isSearchDone = false;
            while (isSearchDone == false)
            {
                NameCardData nameCardData = nameCardList[index];

                List<string> targetTextList = MakeSearchTargetTextList(nameCardData, deviceId, isCoyoteVer2OrLater);
                // Each field text is tested on its own, so all keywords must appear within one
                // field; keywords split between, say, the name and the company do not match.
                foreach (string targetText in targetTextList)
                {
                    isSearchDone = SearchKeyword(MakeSearchText(targetText), keywordList);
                    if (isSearchDone)
                    {
                        return index;
                    }
                }

                // Checked after testing, so currentIndex itself is tested last. Example, 4 cards,
                // current 2, Down: tests 3, asks to wrap, then tests 0, 1 and finally 2 before the
                // complete message. With one card, that card is tested once and the message
                // follows.
                if (index == currentIndex)
                {
                    MessagePopup.InfoSearchComplete(owner);
                    break;
                }
                else if (index == lastIndex)
                {
                    SDialogResult dr;
                    if (searchDirection == SearchDirection.Up)
                    {
                        dr = MessagePopup.QuestionContinueSearchByBottom(owner);
                    }
                    else
                    {
                        dr = MessagePopup.QuestionContinueSearchByTop(owner);
                    }

                    // Unlike the grid stepping, any answer other than OK ends the search here.
                    if (dr != SDialogResult.OK) break;
                    index = firstIndex;
                }
                else
                {
                    index += adder;
                }
            }
            return -1;
        }

        /// <summary>
        /// 名刺キーワード検索処理
        /// </summary>
        /// <param name="nameCardData">対象名刺</param>
        /// <param name="deviceId">比較処理を行うデバイスID</param>
        /// <returns>検索対象テキストリスト</returns>
        private List<string> MakeSearchTargetTextList(NameCardData nameCardData, DeviceIds deviceId, bool isCoyoteVer2OrLater)
        {
            // Empty or null fields are left out, so the list can be empty and such a card then
            // never matches.
            List<string> targetTextList = new List<string>();

            //コヨーテはフォーマットした値を比較する
            if (deviceId == DeviceIds.Coyote)
            {
                // Coyote cards offer only a name and a creation date; which name depends on
                // isCoyoteVer2OrLater, and the formatted date is added whenever CreateTime is set.
                if (isCoyoteVer2OrLater)
                {
                    if (!string.IsNullOrEmpty(nameCardData.CoyoteSubIndexName)) targetTextList.Add(nameCardData.CoyoteSubIndexName);
                }
                else
                {
                    if (!string.IsNullOrEmpty(nameCardData.CoyoteRowName)) targetTextList.Add(nameCardData.CoyoteRowName);
                }
                if (!string.IsNullOrEmpty(nameCardData.CreateTime)) targetTextList.Add(nameCardData.FormattedCoyoteCreateDate);
                return targetTextList;
            }
            if (!string.IsNullOrEmpty(nameCardData.CompanyName)) targetTextList.Add(nameCardData.CompanyName);
            if (!string.IsNullOrEmpty(nameCardData.CompanyNameKana)) targetTextList.Add(nameCardData.CompanyNameKana);
            if (!string.IsNullOrEmpty(nameCardData.Name)) targetTextList.Add(nameCardData.Name);
            if (!string.IsNullOrEmpty(nameCardData.NameKana)) targetTextList.Add(nameCardData.NameKana);
            if (!string.IsNullOrEmpty(nameCardData.Department)) targetTextList.Add(nameCardData.Department);
            if (!string.IsNullOrEmpty(nameCardData.Title)) targetTextList.Add(nameCardData.Title);
            if (!string.IsNullOrEmpty(nameCardData.ZipCode1)) targetTextList.Add(nameCardData.ZipCode1);
            if (!string.IsNullOrEmpty(nameCardData.Address1)) targetTextList.Add(nameCardData.Address1);
            if (!string.IsNullOrEmpty(nameCardData.ZipCode2)) targetTextList.Add(nameCardData.ZipCode2);
            if (!string.IsNullOrEmpty(nameCardData.Address2)) targetTextList.Add(nameCardData.Address2);
            if (!string.IsNullOrEmpty(nameCardData.Tel1)) targetTextList.Add(nameCardData.Tel1);
            if (!string.IsNullOrEmpty(nameCardData.Tel2)) targetTextList.Add(nameCardData.Tel2);
            if (!string.IsNullOrEmpty(nameCardData.Tel3)) targetTextList.Add(nameCardData.Tel3);
            if (!string.IsNullOrEmpty(nameCardData.Fax1)) targetTextList.Add(nameCardData.Fax1);
            if (!string.IsNullOrEmpty(nameCardData.Fax2)) targetTextList.Add(nameCardData.Fax2);
            if (!string.IsNullOrEmpty(nameCardData.Fax3)) targetTextList.Add(nameCardData.Fax3);
            if (!string.IsNullOrEmpty(nameCardData.Url1)) targetTextList.Add(nameCardData.Url1);
            if (!string.IsNullOrEmpty(nameCardData.Url2)) targetTextList.Add(nameCardData.Url2);
            if (!string.IsNullOrEmpty(nameCardData.Mail1)) targetTextList.Add(nameCardData.Mail1);
            if (!string.IsNullOrEmpty(nameCardData.Mail2)) targetTextList.Add(nameCardData.Mail2);
            if (!string.IsNullOrEmpty(nameCardData.FormattedCreateTime2)) targetTextList.Add(nameCardData.FormattedCreateTime2);
            if (!string.IsNullOrEmpty(nameCardData.Memo)) targetTextList.Add(nameCardData.Memo);
            if (!string.IsNullOrEmpty(nameCardData.BookmarkString)) targetTextList.Add(nameCardData.BookmarkString);
            if (!string.IsNullOrEmpty(nameCardData.MyListString)) targetTextList.Add(nameCardData.MyListString);
            if (!string.IsNullOrEmpty(nameCardData.HasBackImageString)) targetTextList.Add(nameCardData.HasBackImageString);
            //Ocelotはないので除外
            if (deviceId != DeviceIds.Ocelot && !string.IsNullOrEmpty(nameCardData.EnabledString)) targetTextList.Add(nameCardData.EnabledString);
            if (!string.IsNullOrEmpty(nameCardData.FormattedUpdateTime2)) targetTextList.Add(nameCardData.FormattedUpdateTime2);
            //マイカードはキャッツアイ3とオセロット以外
            if (deviceId != DeviceIds.Catseye3 && deviceId != DeviceIds.Ocelot)
            {
                if (!string.IsNullOrEmpty(nameCardData.MyCardString)) targetTextList.Add(nameCardData.MyCardString);
                if (!string.IsNullOrEmpty(nameCardData.MyCardNumber)) targetTextList.Add(nameCardData.MyCardNumber);
            }
            //フリーハンドメモはキャッツアイ2以外
            if (deviceId != DeviceIds.Catseye2)
            {
                if (!string.IsNullOrEmpty(nameCardData.HasFreeHandMemoString)) targetTextList.Add(nameCardData.HasFreeHandMemoString);
            }
            //コンタクト日時はキャッツアイ2以外
            if (deviceId != DeviceIds.Catseye2)
            {
                if (!string.IsNullOrEmpty(nameCardData.FormattedContactTime2)) targetTextList.Add(nameCardData.FormattedContactTime2);
            }

            // Catseye2 and Catseye3 add no sub-index name; every other non-Coyote device, Ocelot
            // included, adds CoyoteSubIndexName when it is set.
            switch (deviceId)
            {
                //キャッツアイ２はインデックス名なし
                case DeviceIds.Catseye2: break;
                //キャッツアイ３はインデックス名なし
                case DeviceIds.Catseye3: break;
                //その他はインデックス名あり
                default:
                    if (!string.IsNullOrEmpty(nameCardData.CoyoteSubIndexName)) targetTextList.Add(nameCardData.CoyoteSubIndexName);
                    break;
            }
            return targetTextList;
        }

        /// <summary>
        /// 指定テキストへのキーワード検索処理
        /// </summary>
        /// <param name="text">対象テキスト</param>
        /// <param name="keywordList">キーワードリスト</param>
        public bool SearchKeyword(string text, string[] keywordList)
        {
            // Keywords combine with AND: every one must occur in text, compared case-insensitively
            // under the current culture. Each keyword goes through the same MakeSearchText as the
            // text, so both sides get the same conversions.
            if (text == null) return false;
            foreach (string keyword in keywordList)
            {
                string convKeyword = MakeSearchText(keyword);
                // A keyword that is empty after conversion fails the whole test rather than being
                // skipped; an empty keyword array matches any non-null text.
                if (convKeyword == string.Empty) return false;
                if (text.IndexOf(convKeyword, StringComparison.CurrentCultureIgnoreCase) < 0) return false;
            }
            return true;
        }

        public string MakeSearchText(string text)
        {
            // A null input yields an empty string without reaching the StringUtility conversions.
            if (text == null) return string.Empty;
            text = StringUtility.ConvertToFullWidth(text);
            text = StringUtility.ConvertToKatakana(text);
            return text;
        }


        /// <summary>
        ///ブックマーク絞込調整
        /// </summary>
        /// <param name="nameCardModel">名刺データベースモデル</param>
        public void BookmarkNarrowDown(NameCardDatabaseModel nameCardModel)
        {
            // The popup gets the model and is shown without an owner; its dialog result is not
            // read.
            using (SelectFilteringBookmarkPopup popup = new SelectFilteringBookmarkPopup())
            {
                popup.NameCardModel = nameCardModel;
                popup.ShowDialog();
            }
        }
    }
}
