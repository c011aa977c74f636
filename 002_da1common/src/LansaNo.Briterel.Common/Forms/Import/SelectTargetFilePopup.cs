/*
 * First step of a data-import wizard: the user types or browses to a file, and every change to the
 * text box runs BranchingExtension. BranchingExtension checks that the file exists and has a known
 * extension, stores the path in ImportData and, for Excel files, fills a one-choice grid of sheet
 * names. Next stays disabled until a CSV file, or an Excel file with at least one sheet, is
 * chosen. Clicking Next checks the file again and records the chosen sheet as a 1-based number.
 * The caller must assign ImportData before showing the form, because Load and the handlers read it
 * without a null check.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util.Office.Excel;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using System.IO;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// 2010年版 - 取込みファイル選択画面(ポップアップ)
    /// </summary>
    public partial class SelectTargetFilePopup : BaseDialog
    {
        /// <summary>
        /// Shared with the caller, which reads FilePath and ExcelSheetNumber back after the dialog
        /// closes.
        /// </summary>
        private ImportData importData;

        /// <summary>
        /// importData
        /// </summary>
        public ImportData ImportData
        {
            get { return importData; }
            set { importData = value; }
        }

        public SelectTargetFilePopup()
        {
            InitializeComponent();

            // メンバのインスタンス化等
            importData = null;

            // The grid starts empty and disabled, and Next starts disabled, until
            // BranchingExtension accepts a file.
            SheetSelectdataGridView.RowCount = 0;
            SheetSelectdataGridView.Enabled = false;
            SheetSelectdataGridView.RowHeadersVisible = false;
            SheetSelectdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SheetSelectdataGridView.AllowUserToResizeRows = false;
            SheetSelectdataGridView.MultiSelect = false;

            NextButton.Enabled = false;
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectPopupButton_Click(object sender, EventArgs e)
        {
            try
            {
                string targetFile = importData.FilePath;

                // ファイル選択ダイアログ
                if (SelectImportFilePopup.ShowDialog(this, out targetFile) == DialogResult.OK)
                {
                    // Setting the text fires importTextBox_TextChanged, so the file is validated
                    // and the sheet list rebuilt through the same path as typing.
                    importTextBox.Text = targetFile;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 次へボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Next carries DialogResult.OK from the designer. Setting None here keeps the
                // dialog open when the file has vanished since it was selected.
                if (!File.Exists(importTextBox.Text))
                {
                    // IOEXCEPTION
                    MessagePopup.ErrorIO(this, importTextBox.Text);
                    NextButton.Enabled = false;
                    DialogResult = DialogResult.None;
                    return;
                }

                // Sheet numbers are 1-based: if the third row is checked, ExcelSheetNumber becomes
                // 3. For a CSV file the grid has no rows, so ExcelSheetNumber is left unchanged.
                for (int i = 0; i < SheetSelectdataGridView.RowCount; i++)
                {
                    if ((bool)SheetSelectdataGridView.Rows[i].Cells[0].Value)
                    {
                        ImportData.ExcelSheetNumber = i + 1;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 参照ファイル入力ボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // 指定したファイルの種類により、分岐する拡張メソッド
                BranchingExtension(importTextBox.Text);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }


        /// <summary>
        /// シート選択グリッドビューコントロール CellValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SheetSelectdataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This handler only turns Next on. Turning it off is left to BranchingExtension
                // and NextButton_Click.
                for (int i = 0; i < SheetSelectdataGridView.RowCount; i++)
                {
                    if ((bool)SheetSelectdataGridView.Rows[i].Cells[0].Value)
                    {
                        NextButton.Enabled = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// シート選択グリッドビューコントロール CurrentCellDirtyStateChanged 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SheetSelectdataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing at once makes CellValueChanged fire as soon as the check cell is
                // clicked, not only when the current cell loses focus.
                if (SheetSelectdataGridView.IsCurrentCellDirty)
                {
                    SheetSelectdataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 名刺イメージ取込み方法説明パネル Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void noticePanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;

                // Errors here are only logged (see the catch below), so a failing paint does not
                // raise a popup.
                if (panel == null)
                {
                    return;
                }

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // The one-pixel reduction keeps the right and bottom edges inside the client area.
                // For the 750×218 panel this gives width 749 and height 217, so the top line runs
                // from x=10 to x=739.
                int width = panel.ClientSize.Width - 1;
                int height = panel.ClientSize.Height - 1;

                e.Graphics.DrawLine(DarkGrayPen, 10, 0, width - 10, 0);
                e.Graphics.DrawLine(DarkGrayPen, 10, height, width - 10, height);
                e.Graphics.DrawLine(DarkGrayPen, 0, 10, 0, height - 10);
                e.Graphics.DrawLine(DarkGrayPen, width, 10, width, height - 10);

                // Each arc sits in a 20×20 box at a corner, giving a 10-pixel radius that joins
                // the straight lines, which also stop 10 pixels short of each corner.
                e.Graphics.DrawArc(DarkGrayPen, 0, 0, 20, 20, 180, 90);
                e.Graphics.DrawArc(DarkGrayPen, width - 20, 0, 20, 20, 0, -90);
                e.Graphics.DrawArc(DarkGrayPen, 0, height - 20, 20, 20, 180, -90);
                e.Graphics.DrawArc(DarkGrayPen, width - 20, height - 20, 20, 20, 0, 90);


            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
            }
        }


        /// <summary>
        /// シート選択GridViewセル Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SheetSelectdataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a header row or header column has an index of -1 and is ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                for (int i = 0; i < SheetSelectdataGridView.RowCount; i++)
                {
                    // Every row is written, so the clicked row ends up the only checked one and
                    // the grid acts as a single-choice radio list.
                    SheetSelectdataGridView[selectRadioButton.Index, i].Value = (i == e.RowIndex);
                }

                SetCellStyle();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// 参照する取込みファイルの種類により分岐する処理
        /// </summary>
        private void BranchingExtension(string importFileName)
        {
            // The grid and Next are reset first, so any early return (missing file, unknown
            // extension, Excel unavailable) leaves both disabled.
            SheetSelectdataGridView.RowCount = 0;
            SheetSelectdataGridView.Enabled = false;
            NextButton.Enabled = false;

            if (!File.Exists(importFileName))
            {
                return;
            }

            // Upper-casing makes the checks case-insensitive: "book.xlsx" gives ".XLSX".
            string extension = Path.GetExtension(importFileName).ToUpper();

            if (extension == ".CSV")
            {
                // A CSV file has no sheets to choose from, so Next is enabled straight away and
                // the grid stays empty.
                ImportData.FilePath = importFileName;
                NextButton.Enabled = true;
                return;
            }
            else if (extension == ".XLS" || extension == ".XLSX")
            {
                if (ExcelApplication.IsInstalled)
                {
                    // .XLS needs only an installed Excel, while .XLSX also needs IsSupportXlsx.
                    // Otherwise FilePath is not updated.
                    if ((extension == ".XLS") ||
                            ((extension == ".XLSX") && ExcelApplication.IsSupportXlsx))
                    {
                        ImportData.FilePath = importFileName;
                        // FilePath is assigned before the grid is filled from
                        // importData.ExcelSheetNameList. Next is enabled only when at least one
                        // sheet row was added.
                        if (SheetSelectdataGridViewInit(importFileName) > 0)
                        {
                            SheetSelectdataGridView.Enabled = true;
                            NextButton.Enabled = true;
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Excel取込みファイルの対象シートを決定する選択肢のデータグリッドビューを初期化する
        /// </summary>
        /// <param name="importFileName"></param>
        /// <returns></returns>
        private int SheetSelectdataGridViewInit(string importFileName)
        {
            // 既存のデータ
            SheetSelectdataGridView.RowCount = 0;

            // Rows are rebuilt from importData.ExcelSheetNameList, with column 0 holding the check
            // flag and column 1 holding the sheet name.
            foreach (string sheetName in importData.ExcelSheetNameList)
            {
                SheetSelectdataGridView.Rows.Add();

                int rowIndex = SheetSelectdataGridView.Rows.Count - 1;

                SheetSelectdataGridView.Rows[rowIndex].Cells[0].Value = false;

                // The first sheet is preselected and styled as soon as it exists. Rows added after
                // it keep the grid's default style, which is what SetCellStyle also gives
                // unchecked rows.
                if (rowIndex == 0)
                {
                    SheetSelectdataGridView.Rows[rowIndex].Cells[0].Value = true;
                    SetCellStyle();
                }

                // The column is ReadOnly in the designer, so each check cell is made editable
                // here.
                SheetSelectdataGridView.Rows[rowIndex].Cells[0].ReadOnly = false;
                SheetSelectdataGridView.Rows[rowIndex].Cells[1].Value = sheetName;
                SheetSelectdataGridView.Rows[rowIndex].Cells[1].ReadOnly = true;
            }

            return SheetSelectdataGridView.RowCount;
        }

        /// <summary>
        /// CellStyle Set
        /// </summary>
        private void SetCellStyle()
        {
            for (int i = 0; i < SheetSelectdataGridView.RowCount; i++)
            {
                System.Drawing.Color foreColor = SheetSelectdataGridView.DefaultCellStyle.ForeColor;
                System.Drawing.Color backColor = SheetSelectdataGridView.DefaultCellStyle.BackColor;

                // The checked row gets the grid's ForeColor on a mid-gray (122,122,122)
                // background. All other rows get the default cell colors.
                if ((bool)SheetSelectdataGridView.Rows[i].Cells[0].Value)
                {
                    foreColor = SheetSelectdataGridView.ForeColor;
                    backColor = System.Drawing.Color.FromArgb(255, 122, 122, 122);
                }

                SheetSelectdataGridView.Rows[i].Cells[0].Style.ForeColor = foreColor;
                SheetSelectdataGridView.Rows[i].Cells[1].Style.ForeColor = foreColor;

                SheetSelectdataGridView.Rows[i].Cells[0].Style.BackColor = backColor;
                SheetSelectdataGridView.Rows[i].Cells[1].Style.BackColor = backColor;

                // The selection colors are set equal to the normal colors, so the grid's row
                // highlight does not change how a row looks. Only the checked state changes it.
                SheetSelectdataGridView.Rows[i].Cells[0].Style.SelectionForeColor = foreColor;
                SheetSelectdataGridView.Rows[i].Cells[1].Style.SelectionForeColor = foreColor;

                SheetSelectdataGridView.Rows[i].Cells[0].Style.SelectionBackColor = backColor;
                SheetSelectdataGridView.Rows[i].Cells[1].Style.SelectionBackColor = backColor;
            }

            SheetSelectdataGridView.Refresh();
        }
        private void SelectTargetFilePopup_Load(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(importData.FilePath))
                {
                    // Assigning the saved path fires TextChanged, which rebuilds the grid with row
                    // 0 checked. That is why RowCount is tested only afterward.
                    importTextBox.Text = importData.FilePath;

                    if (SheetSelectdataGridView.RowCount > 0)
                    {
                        // The stored 1-based number is turned back into a row index. A saved 3
                        // checks row 2 and then clears row 0, while a saved 1 leaves row 0 as the
                        // only checked row. A saved 0 gives index -1, so no row is set and row 0
                        // is cleared.
                        int index = importData.ExcelSheetNumber;
                        index--;

                        if (index >= 0 && index < SheetSelectdataGridView.RowCount)
                        {
                            SheetSelectdataGridView[0, index].Value = true;
                        }

                        if (index != 0)
                        {
                            SheetSelectdataGridView[0, 0].Value = false;
                        }
                    }
                }

                SetCellStyle();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
    }
}
