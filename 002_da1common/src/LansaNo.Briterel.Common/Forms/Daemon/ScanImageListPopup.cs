/*
 * Presents a dialog for reviewing scanned image pairs: each grid row shows a front and a back
 * image, and a side panel shows editable OCR fields for the current row. The shared nameCardList
 * backs the image grid, so a row index and a list index match. Swapping, discarding, rotating and
 * clipping all change the NameCardData objects in that list. Each row object carries its other
 * side in BackData, and several steps mirror angles and clip points onto that object so the values
 * stay right after a swap. OCR runs through a progress popup's background worker, and results are
 * copied back onto the cards by position. When DeviceData is null, the back column, swap, clip and
 * border adjustment are turned off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Import;
using LansaNo.Briterel.Common.Entity;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Properties;
namespace LansaNo.Briterel.Common.Forms.Daemon
{
  /// <summary>
  /// Shows nameCardList in scanImageDataGridView and keeps the OCR panel in step with the binding
  /// source's current item. Callers set NameCardeList, and optionally DeviceData, before showing
  /// the dialog, since Load reads both.
  /// </summary>
  public class ScanImageListPopup : BaseDialog
  {
    /// <summary>
    /// The list bound to the image grid. SwapImage replaces elements in place by row index, which
    /// works because every image column is NotSortable and the grid keeps list order. Each
    /// element's BackData is the opposite side of the same card.
    /// </summary>
    private List<NameCardData> nameCardList;
    /// <summary>
    /// Holds the binding sources and the context menu created in InitializeComponent, so Dispose
    /// can release them.
    /// </summary>
    private IContainer components;
    private SDataGridView scanImageDataGridView;
    private BindingSource scanImageDataBindingSource;
    private SButton cancelButton;
    private SButton registerButton;
    private SDataGridViewScrollPanel scrollPanel;
    private ContextMenuStrip nameCardDataContextMenuStrip;
    private ToolStripMenuItem rotate180ToolStripMenuItem;
    private ToolStripMenuItem swapToolStripMenuItem;
    private ToolStripMenuItem discardToolStripMenuItem;
    private DataGridViewTextBoxColumn frontImagePathDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn swapButtonColumn;
    private DataGridViewTextBoxColumn backImagePathDataGridViewTextBoxColumn;
    private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn;
    private DataGridViewTextBoxColumn numberColumn;
    private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
    private ToolStripMenuItem cancelDiscardToolStripMenuItem;
    private ToolStripMenuItem clipImageToolStripMenuItem;
    private Panel borderAdjustPanel;
    private LinkLabel borderAdjustLinkLabel;
    private Panel ocrResultPanel;
    private SGroupBox ocrResultGroupBox;
    private SDataGridViewScrollPanel ocrResultDataGridViewScrollPanel;
    private SDataGridView ocrResultDataGridView;
    private Panel ocrDescriptionPanel;
    private Panel ocrReInvokePanel;
    private SButton ocrReInvokeButton;
    private SComboBox ocrLanguageComboBox;
    private BindingSource ocrResultDataBindingSource;
    private BindingSource ocrLanguageDataBindingSource;
    private Label label1;
    private DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
    private STextBoxColumn valueDataGridViewTextBoxColumn;

    public ScanImageListPopup()
    {
      this.InitializeComponent();
      // Applies the shared renderer to the context menu after the designer code has built its
      // items.
      SToolStripProfessionalRenderer.SetRenderer(this.nameCardDataContextMenuStrip);
    }

    /// <summary>
    /// Exposes the list the grid binds to. It is read at Load, so setting it afterwards does not
    /// rebind the grid.
    /// </summary>
    public List<NameCardData> NameCardeList
    {
      set => this.nameCardList = value;
        get => this.nameCardList;
    }

    /// <summary>
    /// Device whose serial number keys the image-position settings and the first-scan flags. When
    /// null, the dialog runs in a front-only mode: there is no swap, clip or border adjustment, and
    /// back images are not loaded.
    /// </summary>
    public DeviceManagementData DeviceData { set; get; }

    /// <summary>
    /// Fills the language combo and an empty OCR field list, binds the scanned cards, then trims
    /// the layout for the no-device mode. Any exception is shown in an error popup rather than
    /// stopping the load.
    /// </summary>
    private void ScanImageListPopup_Load(object sender, EventArgs e)
    {
      try
      {
        List<OcrLanguageData> ocrLanguageDataList = new List<OcrLanguageData>();
        ocrLanguageDataList.Add(new OcrLanguageData(OcrLanguage.Mixed, "日本語・英語"));
        ocrLanguageDataList.Add(new OcrLanguageData(OcrLanguage.Japanese, "日本語"));
        ocrLanguageDataList.Add(new OcrLanguageData(OcrLanguage.English, "英語"));
        ocrLanguageDataList.Add(new OcrLanguageData(OcrLanguage.Chinese, "中国語"));
        ocrLanguageDataList.Add(new OcrLanguageData(OcrLanguage.Korean, "韓国語"));
        this.ocrLanguageDataBindingSource.DataSource = ocrLanguageDataList;
        // Gives the OCR grid its rows before any card is current. UpdateOcrResult replaces this
        // list once binding raises CurrentChanged.
        List<OcrResultData> ocrResultDataList = this.CreateOcrResultList();
        this.ocrResultDataBindingSource.DataSource = ocrResultDataList;
        this.scanImageDataBindingSource.SuspendBinding();
        this.scanImageDataBindingSource.DataSource = this.nameCardList;
        this.scanImageDataBindingSource.ResumeBinding();
        if (this.DeviceData == null)
        {
          this.ocrDescriptionPanel.Hide();
          this.borderAdjustLinkLabel.Hide();
          this.swapButtonColumn.Visible = false;
          this.backImagePathDataGridViewTextBoxColumn.Visible = false;
          // Shrinks the form by the two hidden columns, for example the 41-pixel swap column plus
          // the back column's current fill width. This way the front column keeps roughly its
          // width.
          this.Width = this.Width - this.swapButtonColumn.Width - this.backImagePathDataGridViewTextBoxColumn.Width;
        }
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Builds the twenty OCR field rows in a fixed order. UpdateOcrResult assigns values by index
    /// in this same order, and ocrResultDataGridView_CellEndEdit maps edits back by these key
    /// strings, so a change to a key or to the order must be made in all three places. Each field
    /// allows up to 9999 characters, and AcceptKeys chooses which input the editor allows.
    /// </summary>
    private List<OcrResultData> CreateOcrResultList()
    {
      return new List<OcrResultData>()
      {
        new OcrResultData("会社名", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("会社名読み", string.Empty, AcceptKeys.AllKana, 9999),
        new OcrResultData("氏名", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("氏名読み", string.Empty, AcceptKeys.AllKana, 9999),
        new OcrResultData("部署", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("肩書き", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("郵便番号", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("住所", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("郵便番号２", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("住所２", string.Empty, AcceptKeys.All, 9999),
        new OcrResultData("電話番号", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("電話番号２", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("電話番号３", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("FAX番号", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("FAX番号２", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("FAX番号３", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("Eメール", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("Eメール２", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("URL", string.Empty, AcceptKeys.HalfWidth, 9999),
        new OcrResultData("URL２", string.Empty, AcceptKeys.HalfWidth, 9999)
      };
    }

    /// <summary>
    /// Rebuilds the OCR panel for the current card. A fresh list is filled from the card's fields,
    /// or with empty strings when no card is current, then rebound, and the row heights and scroll
    /// bar are recomputed.
    /// </summary>
    private void UpdateOcrResult()
    {
      NameCardData current = this.scanImageDataBindingSource.Current as NameCardData;
      List<OcrResultData> list = this.CreateOcrResultList();
      // Offset of the first field row; it becomes 1 when a detection row is inserted at the top.
      int num = 0;
      if (current != null && current.OcrLanguage == OcrLanguage.Mixed)
      {
        // For a card read in the mixed mode, adds a read-only first row showing which language the
        // OCR detected. It shows the English label only for English, and the Japanese label for
        // any other value.
        list.Insert(0, new OcrResultData("判定結果", current.OcrResultLanguage == OcrLanguage.English ? "英語" : "日本語", AcceptKeys.NumberOnly, 0));
        ++num;
      }
      // The index arithmetic relies on the CreateOcrResultList order. With num = 1 the company
      // name lands in row 1, below the detection row, and the second URL lands in row 20.
      list[num].Value = current == null ? string.Empty : current.CompanyName;
      list[num + 1].Value = current == null ? string.Empty : current.CompanyNameKana;
      list[num + 2].Value = current == null ? string.Empty : current.Name;
      list[num + 3].Value = current == null ? string.Empty : current.NameKana;
      list[num + 4].Value = current == null ? string.Empty : current.Department;
      list[num + 5].Value = current == null ? string.Empty : current.Title;
      list[num + 6].Value = current == null ? string.Empty : current.ZipCode1;
      list[num + 7].Value = current == null ? string.Empty : current.Address1;
      list[num + 8].Value = current == null ? string.Empty : current.ZipCode2;
      list[num + 9].Value = current == null ? string.Empty : current.Address2;
      list[num + 10].Value = current == null ? string.Empty : current.Tel1;
      list[num + 11].Value = current == null ? string.Empty : current.Tel2;
      list[num + 12].Value = current == null ? string.Empty : current.Tel3;
      list[num + 13].Value = current == null ? string.Empty : current.Fax1;
      list[num + 14].Value = current == null ? string.Empty : current.Fax2;
      list[num + 15].Value = current == null ? string.Empty : current.Fax3;
      list[num + 16].Value = current == null ? string.Empty : current.Mail1;
      list[num + 17].Value = current == null ? string.Empty : current.Mail2;
      list[num + 18].Value = current == null ? string.Empty : current.Url1;
      list[num + 19].Value = current == null ? string.Empty : current.Url2;
      this.ocrResultDataBindingSource.DataSource = list;
      // Forces the grid to re-read the new list, including its schema, then puts the position back
      // on the first row.
      this.ocrResultDataBindingSource.ResetBindings(true);
      this.ocrResultDataBindingSource.Position = 0;
      // Sizes rows to their wrapped Value text, then resets the scroll panel, since the grid
      // itself has no scroll bars.
      this.ocrResultDataGridView.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
      this.ocrResultDataGridView.Update();
      this.ocrResultDataGridViewScrollPanel.ResetScrollBar();
      this.ocrResultDataGridViewScrollPanel.Update();
      // Without a detection row nothing more is needed. With one, its Value cell is locked here,
      // after rebinding, once the new rows exist.
      if (num <= 0)
        return;
      this.ocrResultDataGridView[this.valueDataGridViewTextBoxColumn.Index, 0].ReadOnly = true;
    }

    /// <summary>
    /// Syncs the language combo with the current card: disabled and cleared when there is no card,
    /// otherwise set to the card's OcrLanguage.
    /// </summary>
    private void UpdateOcrLanguageSelection()
    {
      NameCardData current = this.scanImageDataBindingSource.Current as NameCardData;
      if (current == null)
      {
        this.ocrLanguageComboBox.Enabled = false;
        this.ocrLanguageComboBox.SelectedIndex = -1;
      }
      else
      {
        this.ocrLanguageComboBox.Enabled = true;
        // A card that has never had a language set is shown as the mixed mode, which is the first
        // combo entry.
        if (current.OcrLanguage == OcrLanguage.Default || (int) current.OcrLanguage == 0)
          this.ocrLanguageComboBox.SelectedValue = OcrLanguage.Mixed;
        else
          this.ocrLanguageComboBox.SelectedValue = current.OcrLanguage;
      }
      // Repaints the owner-drawn combo so the new selection shows at once.
      this.ocrLanguageComboBox.Refresh();
    }

    /// <summary>
    /// Handles left clicks on the image grid. Clicks on the swap column swap front and back, and
    /// clicks on the clip icon in an image cell open the clip editor. Nothing happens without
    /// DeviceData.
    /// </summary>
    private void scanImageDataGridView_CellMouseClick(
      object sender,
      DataGridViewCellMouseEventArgs e)
    {
      try
      {
        if (this.DeviceData == null || e.Button != MouseButtons.Left)
          return;
        if (e.ColumnIndex == this.swapButtonColumn.Index)
        {
          // A click on the swap column header swaps every row. It then runs one OCR batch over
          // every card that has not yet had OCR, using each card's new front image.
          if (e.RowIndex < 0)
          {
            foreach (DataGridViewRow row in (IEnumerable) this.scanImageDataGridView.Rows)
              this.SwapImage(row.Index);
            List<NameCardData> selectedList = new List<NameCardData>();
            List<string> imageFileList = new List<string>();
            // Iterates nameCardList rather than grid rows because SwapImage has already replaced
            // the list elements and the grid has not been rebound yet.
            foreach (NameCardData nameCard in this.nameCardList)
            {
              if (!nameCard.IsOcrProcessed)
              {
                selectedList.Add(nameCard);
                imageFileList.Add(nameCard.ExportFrontImagePath);
              }
            }
            if (selectedList.Count > 0)
              this.ExecuteOcr(selectedList, imageFileList, OcrLanguage.Default);
          }
          else
          {
            DataGridViewCell cell = this.scanImageDataGridView[e.ColumnIndex, e.RowIndex];
            // Only a 20-pixel band across the cell's vertical centre acts as the button.
            // e.Location is cell-relative, so a 285-pixel row reacts between y = 132 and y = 152.
            // CellMouseMove uses the same band for the hand cursor.
            if (new Rectangle(0, cell.Size.Height / 2 - 10, cell.Size.Width, 20).Contains(e.Location))
            {
              this.SwapImage(e.RowIndex);
              NameCardData nameCard = this.nameCardList[e.RowIndex];
              if (!nameCard.IsOcrProcessed)
              {
                List<NameCardData> selectedList = new List<NameCardData>();
                selectedList.Add(nameCard);
                List<string> imageFileList = new List<string>();
                imageFileList.Add(nameCard.ExportFrontImagePath);
                this.ExecuteOcr(selectedList, imageFileList, OcrLanguage.Default);
              }
            }
          }
          // The header path rebinds the whole list, which rebuilds the rows, so the size handler
          // is called to reapply the computed row height. A single-row swap only refreshes that
          // row.
          if (e.RowIndex < 0)
          {
            this.scanImageDataBindingSource.ResetBindings(false);
            this.scanImageDataGridView.Invalidate();
            this.scanImageDataGridView_SizeChanged(this, null);
          }
          else
          {
            this.scanImageDataBindingSource.ResetCurrentItem();
            this.scanImageDataGridView.InvalidateRow(e.RowIndex);
          }
          // The current card may now be a different object, so both the OCR panel and the language
          // combo are refreshed.
          this.UpdateOcrResult();
          this.UpdateOcrLanguageSelection();
        }
        else
        {
          // Outside the swap column, only image cells of data rows count.
          if (e.ColumnIndex != this.frontImagePathDataGridViewTextBoxColumn.Index && e.ColumnIndex != this.backImagePathDataGridViewTextBoxColumn.Index || e.RowIndex < 0)
            return;
          NameCardData dataBoundItem = this.scanImageDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
          if (dataBoundItem == null)
            return;
          bool flag = false;
          if (e.ColumnIndex == this.frontImagePathDataGridViewTextBoxColumn.Index)
            flag = dataBoundItem.DiscardFlag;
          else if (e.ColumnIndex == this.backImagePathDataGridViewTextBoxColumn.Index)
            flag = dataBoundItem.BackData.DiscardFlag;
          // A discarded side shows no clip icon, so clicks on it are ignored.
          if (flag)
            return;
          DataGridViewCell cell = this.scanImageDataGridView[e.ColumnIndex, e.RowIndex];
          // The clip icon is a 64-pixel square inset 8 pixels from the cell's bottom-right corner.
          // In a 400 x 285 cell it spans x 328–392 and y 213–277. DrawNameCardImage draws it at
          // the same spot.
          Rectangle rect1 = new Rectangle(cell.Size.Width - 72, cell.Size.Height - 72, 64, 64);
          if (!rect1.Contains(e.Location))
            return;
          // ClipImage works on the binding source's current item, so the clicked row is made
          // current first.
          this.scanImageDataBindingSource.Position = e.RowIndex;
          bool isFront = e.ColumnIndex == this.frontImagePathDataGridViewTextBoxColumn.Index;
          this.ClipImage(isFront);
        }
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Lets the user adjust the four clip points for one side of the current card. It then cuts the
    /// export image from a padded copy of the original and, for the front, re-runs OCR. The editor
    /// is shown the same padded and masked canvas that ExecuteClip later cuts from, so the points
    /// it returns apply to that canvas.
    /// </summary>
    private void ClipImage(bool isFront)
    {
      NameCardData nameCard = this.scanImageDataBindingSource.Current as NameCardData;
      using (ClipImagePopup clipImagePopup = new ClipImagePopup())
      {
        string exportImagePath;
        if (isFront)
        {
          exportImagePath = nameCard.ExportFrontImagePath;
          clipImagePopup.Image = ImageUtility.FromFile(nameCard.ExportFrontImagePathOrg);
          clipImagePopup.Points = nameCard.FrontImageClipPoints;
        }
        else
        {
          exportImagePath = nameCard.ExportBackImagePath;
          clipImagePopup.Image = ImageUtility.FromFile(nameCard.ExportBackImagePathOrg);
          clipImagePopup.Points = nameCard.BackImageClipPoints;
        }
        // The Top and Bottom values of these per-device paddings size the black bands painted over
        // the top and bottom of each side.
        Padding position1 = CommonSettings.GetFrontImagePosition(this.DeviceData.SerialNumber);
        Padding position2 = CommonSettings.GetBackImagePosition(this.DeviceData.SerialNumber);
        // Adds a 20-pixel black border on every side. A 1000 x 600 original becomes a 1040 x 640
        // canvas with the image at (20, 20).
        using (Bitmap image1 = new Bitmap(clipImagePopup.Image.Width + 40, clipImagePopup.Image.Height + 40))
        {
          using (Graphics graphics = Graphics.FromImage(image1))
          {
            graphics.Clear(Color.Black);
            graphics.DrawImage(clipImagePopup.Image, 20, 20);
            // The suffix test picks the padding. With the suffix, the front takes the back padding
            // and the back takes the front padding; otherwise each side takes its own.
            if (nameCard.ExportFrontImagePathOrg.EndsWith("_back.jpg.jpeg"))
            {
              if (isFront)
              {
                // Example: Top = 15 masks rows 0–34, and Bottom = 10 masks a 30-pixel band
                // starting at y = 611 on a 640-pixel canvas. The +1 places that band one pixel
                // past the bottom edge.
                int width = image1.Width;
                int y = position2.Top + 20;
                Rectangle rect = new Rectangle(0, 0, width, y);
                graphics.FillRectangle((Brush) Brushes.Black, rect);
                rect.Width = image1.Width;
                rect.Height = position2.Bottom + 20;
                rect.Location = new Point(0, image1.Height - rect.Height + 1);
                graphics.FillRectangle((Brush) Brushes.Black, rect);
              }
              else
              {
                int width = image1.Width;
                int y = position1.Top + 20;
                Rectangle rect = new Rectangle(0, 0, width, y);
                graphics.FillRectangle((Brush) Brushes.Black, rect);
                rect.Width = image1.Width;
                rect.Height = position1.Bottom + 20;
                rect.Location = new Point(0, image1.Height - rect.Height + 1);
                graphics.FillRectangle((Brush) Brushes.Black, rect);
              }
            }
            else if (isFront)
            {
              int width = image1.Width;
              int y = position1.Top + 20;
              Rectangle rect = new Rectangle(0, 0, width, y);
              graphics.FillRectangle((Brush) Brushes.Black, rect);
              rect.Width = image1.Width;
              rect.Height = position1.Bottom + 20;
              rect.Location = new Point(0, image1.Height - rect.Height + 1);
              graphics.FillRectangle((Brush) Brushes.Black, rect);
            }
            else
            {
              int width = image1.Width;
              int y = position2.Top + 20;
              Rectangle rect = new Rectangle(0, 0, width, y);
              graphics.FillRectangle((Brush) Brushes.Black, rect);
              rect.Width = image1.Width;
              rect.Height = position2.Bottom + 20;
              rect.Location = new Point(0, image1.Height - rect.Height + 1);
              graphics.FillRectangle((Brush) Brushes.Black, rect);
            }
          }
          // The editor shows the padded canvas, which stays alive inside this using block for the
          // save below.
          clipImagePopup.Image = image1;
          if (clipImagePopup.ShowDialog() == DialogResult.OK)
          {
            // The clip points are also stored on BackData with front and back reversed. After a
            // swap, the other object already holds the matching points for its sides.
            if (isFront)
            {
              nameCard.FrontImageClipPoints = clipImagePopup.Points;
              nameCard.BackData.BackImageClipPoints = clipImagePopup.Points;
            }
            else
            {
              nameCard.BackImageClipPoints = clipImagePopup.Points;
              nameCard.BackData.FrontImageClipPoints = clipImagePopup.Points;
            }
            // The padded canvas is written to a uniquely named temp file because ExecuteClip takes
            // file paths; the clipped result goes to the export path.
            string path = Path.GetRandomFileName() + ".jpg";
            string tempFile = Path.Combine(Path.GetTempPath(), path);
            File.WriteAllBytes(tempFile, ImageUtility.ToBinary(image1));
            try
            {
              // On failure a warning is shown and the method returns before the grid refresh
              // below. The clip points stored above are kept.
              if (!OcrModel.MsScanClip.ExecuteClip(tempFile, exportImagePath, clipImagePopup.Points))
              {
                MessagePopup.WarnClipImageFailed((IWin32Window) this);
                return;
              }
              else if (isFront)
              {
                // Clearing the cached thumbnail makes DrawNameCardImage reload the new export file
                // on the next paint.
                nameCard.CachedImage = null;
                List<NameCardData> selectedList = new List<NameCardData>();
                selectedList.Add(nameCard);
                List<string> imageFileList = new List<string>();
                imageFileList.Add(exportImagePath);
                // The card's own language is passed, so a card read earlier in a given mode is
                // re-read the same way. Default falls back to the model's language inside
                // ExecuteOcr.
                this.ExecuteOcr(selectedList, imageFileList, nameCard.OcrLanguage);
              }
              else
                nameCard.BackData.CachedImage = null;
            }
            finally
            {
              // The temp file is removed whether or not clipping succeeded. A failed delete is
              // ignored so it cannot hide the clip result.
              try
              {
                File.Delete(tempFile);
              }
              catch
              {
              }
            }
          }
        }
      }
      // Pushes the changed card to the grid and repaints its row.
      this.scanImageDataBindingSource.ResetCurrentItem();
      this.scanImageDataGridView.InvalidateRow(this.scanImageDataGridView.CurrentCellAddress.Y);
    }

    /// <summary>
    /// Runs OCR on imageFileList and copies the fields of each result onto the card at the same
    /// index in selectedList, so both lists must have the same length and order. If the engine is
    /// not activated, it returns without doing anything unless doActivate asks for the
    /// authentication flow first. A cancel or an error in the progress popup leaves every card
    /// unchanged.
    /// </summary>
    private void ExecuteOcr(
      List<NameCardData> selectedList,
      List<string> imageFileList,
      OcrLanguage language,
      bool doActivate = false)
    {
      // A fresh model is created per call; its IsActivated decides whether OCR can run.
      OcrModel ocrModel = new OcrModel();
      if (!ocrModel.IsActivated)
      {
        if (!doActivate)
          return;
        ImportController importController = new ImportController((IWin32Window) this);
        ProcessResult processResult;
        // Authentication uses the variant for the no-device mode when DeviceData is null.
        if (this.DeviceData == null)
          processResult = importController.OcrAuthenticatedForSDN(ocrModel);
        else
          processResult = importController.OcrAuthenticated(ocrModel);
        if (processResult != ProcessResult.Success)
          return;
      }
      // Default resolves to the model's configured language, and that resolved value is what gets
      // stored on each card.
      if (language == OcrLanguage.Default)
        language = ocrModel.GetLanguage();
      using (OcrProgressPopup ocrProgressPopup = new OcrProgressPopup())
      {
        // The worker receives the file list and the language as a two-element array, unpacked by
        // index in OcrProgressPopup_BackgroundWorker_DoWork.
        ocrProgressPopup.Argument = new object[2]
        {
          imageFileList,
          language
        };
        // The handler is attached to this popup's own worker, which is disposed with the popup.
        ocrProgressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.OcrProgressPopup_BackgroundWorker_DoWork);
        ocrProgressPopup.TopMost = true;
        ocrProgressPopup.ShowDialog();
        if (ocrProgressPopup.Cancelled)
          return;
        // A worker error is rethrown wrapped, so it reaches the caller's catch and its error
        // popup.
        if (ocrProgressPopup.Error != null)
          throw new Exception("", ocrProgressPopup.Error);
        // The worker returns one result per file, with an empty card in place of a failed read, so
        // result[index] lines up with selectedList[index].
        List<NameCardData> result = ocrProgressPopup.Result as List<NameCardData>;
        for (int index = 0; index < selectedList.Count; ++index)
        {
          NameCardData nameCardData = selectedList[index];
          NameCardData nameCard = result[index];
          nameCardData.CompanyName = nameCard.CompanyName;
          nameCardData.CompanyNameKana = nameCard.CompanyNameKana;
          nameCardData.Name = nameCard.Name;
          nameCardData.NameKana = nameCard.NameKana;
          nameCardData.Title = nameCard.Title;
          nameCardData.Department = nameCard.Department;
          nameCardData.ZipCode1 = nameCard.ZipCode1;
          nameCardData.ZipCode2 = nameCard.ZipCode2;
          nameCardData.Address1 = nameCard.Address1;
          nameCardData.Address2 = nameCard.Address2;
          nameCardData.Tel1 = nameCard.Tel1;
          nameCardData.Tel2 = nameCard.Tel2;
          nameCardData.Tel3 = nameCard.Tel3;
          nameCardData.Fax1 = nameCard.Fax1;
          nameCardData.Fax2 = nameCard.Fax2;
          nameCardData.Fax3 = nameCard.Fax3;
          nameCardData.Url1 = nameCard.Url1;
          nameCardData.Url2 = nameCard.Url2;
          nameCardData.Mail1 = nameCard.Mail1;
          nameCardData.Mail2 = nameCard.Mail2;
          // Marks the card so later swaps do not run OCR on it again.
          nameCardData.IsOcrProcessed = true;
          nameCardData.OcrLanguage = language;
          nameCardData.OcrResultLanguage = nameCard.OcrResultLanguage;
        }
        // Refreshes the panel for whichever card is current, which may not be one of the processed
        // cards.
        this.UpdateOcrResult();
      }
    }

    /// <summary>
    /// Runs on the worker thread. It reads each file in order with a fresh OcrModel and collects
    /// one NameCardData per file into e.Result. It touches no controls and reports progress through
    /// ReportProgress.
    /// </summary>
    private void OcrProgressPopup_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      List<string> filePathList = (e.Argument as object[])[0] as List<string>;
      OcrLanguage language = (OcrLanguage) ((e.Argument as object[])[1]);
      List<NameCardData> nameCardDataList = new List<NameCardData>();
      OcrModel ocrModel = new OcrModel();
      for (int index = 0; index < filePathList.Count; ++index)
      {
        // Progress is the share finished before this file: with four files it reports 0, 25, 50
        // and 75. The state pair gives the 1-based position and the total, e.g. {2, 4}. An empty
        // list skips the loop and yields an empty result.
        int percentProgress = index * 100 / filePathList.Count;
        int[] userState = new int[2]
        {
          index + 1,
          filePathList.Count
        };
        ((BackgroundWorker) sender).ReportProgress(percentProgress, userState);
        NameCardData result = ocrModel.Execute(filePathList[index], language, true);
        // A null result is replaced by an empty card, so the result list keeps one entry per input
        // file.
        if (result == null)
          result = ocrModel.MakeNameCardData(string.Empty, OcrLanguage.Default);
        nameCardDataList.Add(result);
        // Cancellation is checked after each file, so the file in progress always finishes. On
        // cancel no result is set, and ExecuteOcr returns without touching the cards.
        if (((BackgroundWorker) sender).CancellationPending)
        {
          e.Cancel = true;
          return;
        }
      }
      e.Result = nameCardDataList;
    }

    /// <summary>
    /// Custom-paints the swap and image cells, then draws a blue 2-pixel frame across the whole
    /// grid width around each cell of a selected row. Paint errors are logged rather than shown,
    /// since this runs on every repaint.
    /// </summary>
    private void scanImageDataGridView_CellPainting(
      object sender,
      DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        if (e.ColumnIndex == this.swapButtonColumn.Index)
          this.DrawSwapButtonCell(e);
        else if (e.ColumnIndex == this.frontImagePathDataGridViewTextBoxColumn.Index || e.ColumnIndex == this.backImagePathDataGridViewTextBoxColumn.Index)
          this.DrawNameCardImage(e);
        if (e.RowIndex >= 0 && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
        {
          using (Pen pen = new Pen(Color.FromArgb(40, 120, 176), 2f))
            e.Graphics.DrawRectangle(pen, 2, e.CellBounds.Y + 1, this.scanImageDataGridView.Width - 4, e.CellBounds.Height - 3);
          // Marking the event handled stops the grid's default painting from drawing over the
          // frame.
          e.Handled = true;
        }
      }
      catch (Exception ex)
      {
        Logger.Error("セル描画失敗", ex);
      }
    }

    /// <summary>
    /// Draws the card image for one side, scaled to fit and centred. It then adds either the skip
    /// overlay for a discarded side or, when a device is present, the clip icon.
    /// </summary>
    private void DrawNameCardImage(DataGridViewCellPaintingEventArgs e)
    {
      // Header cells of the image columns are left to the grid.
      if (e.RowIndex < 0)
        return;
      if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground)
        e.PaintBackground(e.CellBounds, true);
      else if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
        e.PaintBackground(e.CellBounds, false);
      if ((e.PaintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
      {
        NameCardData dataBoundItem = this.scanImageDataGridView.Rows[e.RowIndex].DataBoundItem as NameCardData;
        Image cachedImage = null;
        int angle = 0;
        if (dataBoundItem != null)
        {
          if (e.ColumnIndex == this.frontImagePathDataGridViewTextBoxColumn.Index)
          {
            // Thumbnails are decoded once per card side at 728 x 440 and kept in CachedImage until
            // a clip, an image-position change or form close clears them.
            if (dataBoundItem.CachedImage == null)
            {
              string imagePath = dataBoundItem.ExportFrontImagePath;
              using (Image image = ImageUtility.FromFile(imagePath))
                dataBoundItem.CachedImage = new Bitmap(image, new Size(728, 440));
            }
            cachedImage = dataBoundItem.CachedImage;
            angle = dataBoundItem.FrontImageAngle;
          }
          else
          {
            // In the no-device mode no back image is loaded, so the back cell stays empty.
            if (dataBoundItem.BackData.CachedImage == null && this.DeviceData != null)
            {
              string imagePath = dataBoundItem.ExportBackImagePath;
              using (Image image = ImageUtility.FromFile(imagePath))
                dataBoundItem.BackData.CachedImage = new Bitmap(image, new Size(728, 440));
            }
            cachedImage = dataBoundItem.BackData.CachedImage;
            angle = dataBoundItem.BackImageAngle;
          }
        }
        Rectangle destRect = Rectangle.Empty;
        if (cachedImage != null)
        {
          // Rotation works on a copy, so the cached thumbnail keeps its unrotated orientation.
          using (Image image = new Bitmap(cachedImage))
          {
            if (angle == 180)
              image.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // Fits the image inside a 10-pixel inset while keeping its ratio. A 400 x 250 cell
            // gives a 380 x 230 area with scales 0.522 and 0.523; the smaller, 0.522, yields 380 x
            // 229, centred in the cell.
            destRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 10, e.CellBounds.Width - 20, e.CellBounds.Height - 20);
            float widthScale = (float) destRect.Width / image.Width;
            float heightScale = (float) destRect.Height / image.Height;
            float scale = widthScale < heightScale ? widthScale : heightScale;
            int width = (int) (image.Width * scale);
            int height = (int) (image.Height * scale);
            destRect = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - width) / 2, e.CellBounds.Y + (e.CellBounds.Height - height) / 2, width, height);
            Rectangle srcRect = new Rectangle(0, 0, image.Width, image.Height);
            e.Graphics.DrawImage(image, destRect, srcRect, GraphicsUnit.Pixel);
          }
        }
        if (dataBoundItem != null)
        {
          bool flag = false;
          if (e.ColumnIndex == this.frontImagePathDataGridViewTextBoxColumn.Index)
            flag = dataBoundItem.DiscardFlag;
          else if (e.ColumnIndex == this.backImagePathDataGridViewTextBoxColumn.Index)
            flag = dataBoundItem.BackData.DiscardFlag;
          if (flag)
          {
            // The dimming covers only the drawn image; an empty side still gets the line and the
            // label.
            if (destRect != Rectangle.Empty)
            {
              using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(128, Color.Black)))
                e.Graphics.FillRectangle((Brush) solidBrush, destRect);
            }
            using (Pen pen = new Pen(Color.White, 1f))
            {
              e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
              // A diagonal line from the bottom-left to the top-right corner marks the side as
              // skipped.
              e.Graphics.DrawLine(pen, e.CellBounds.Left + 1, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Top + 1);
            }
            using (Font font = new Font(this.Font.FontFamily, 40f, FontStyle.Bold))
            {
              using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(64, Color.White)))
              {
                using (StringFormat stringFormat = new StringFormat())
                {
                  stringFormat.Alignment = StringAlignment.Center;
                  // The height of one line of the 40-point bold font sets the label band, which is
                  // centred vertically and moved down 5 pixels.
                  SizeF sizeF = e.Graphics.MeasureString("I", font);
                  Rectangle layoutRectangle = new Rectangle(e.CellBounds.X, (int) (e.CellBounds.Y + (e.CellBounds.Height - sizeF.Height) / 2f) + 5, e.CellBounds.Width, (int) sizeF.Height);
                  e.Graphics.DrawString("skip", font, (Brush) solidBrush, (RectangleF) layoutRectangle, stringFormat);
                }
              }
            }
          }
          else if (this.DeviceData != null)
          {
            // The mouse position is read directly, since paint events carry none. It decides how
            // the clip icon is drawn.
            Point client = this.scanImageDataGridView.PointToClient(Control.MousePosition);
            if (e.CellBounds.Contains(client))
            {
              Rectangle destRect1 = new Rectangle(e.CellBounds.X + e.CellBounds.Width - 72, e.CellBounds.Y + e.CellBounds.Height - 72, 64, 64);
              // The icon is drawn at full opacity when the mouse is over it, and at half opacity
              // elsewhere in the hovered cell.
              if (destRect1.Contains(client))
              {
                e.Graphics.DrawImage(Resources.sw_clip, destRect1);
              }
              else
              {
                // The colour matrix keeps RGB unchanged and scales alpha by 0.5, giving a
                // half-transparent icon.
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetColorMatrix(new ColorMatrix(new float[5][]
                {
                  new float[5]{ 1f, 0.0f, 0.0f, 0.0f, 0.0f },
                  new float[5]{ 0.0f, 1f, 0.0f, 0.0f, 0.0f },
                  new float[5]{ 0.0f, 0.0f, 1f, 0.0f, 0.0f },
                  new float[5]{ 0.0f, 0.0f, 0.0f, 0.5f, 0.0f },
                  new float[5]{ 0.0f, 0.0f, 0.0f, 0.0f, 1f }
                }));
                e.Graphics.DrawImage(Resources.sw_clip, destRect1, 0, 0, Resources.sw_clip.Width, Resources.sw_clip.Height, GraphicsUnit.Pixel, imageAttr);
              }
              // Requests another paint of the hovered cell, so the icon's state follows the mouse
              // while it stays inside the cell.
              this.scanImageDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
            }
            else
            {
              // Outside the cell, the icon is drawn at half opacity.
              Rectangle destRect2 = new Rectangle(e.CellBounds.X + e.CellBounds.Width - 72, e.CellBounds.Y + e.CellBounds.Height - 72, 64, 64);
              ImageAttributes imageAttr = new ImageAttributes();
              imageAttr.SetColorMatrix(new ColorMatrix(new float[5][]
              {
                new float[5]{ 1f, 0.0f, 0.0f, 0.0f, 0.0f },
                new float[5]{ 0.0f, 1f, 0.0f, 0.0f, 0.0f },
                new float[5]{ 0.0f, 0.0f, 1f, 0.0f, 0.0f },
                new float[5]{ 0.0f, 0.0f, 0.0f, 0.5f, 0.0f },
                new float[5]{ 0.0f, 0.0f, 0.0f, 0.0f, 1f }
              }));
              e.Graphics.DrawImage(Resources.sw_clip, destRect2, 0, 0, Resources.sw_clip.Width, Resources.sw_clip.Height, GraphicsUnit.Pixel, imageAttr);
            }
          }
        }
      }
      e.Handled = true;
    }

    /// <summary>
    /// Paints the swap column cell, header included, as a centred symbol in the Marlett font using
    /// the cell style's text colour.
    /// </summary>
    private void DrawSwapButtonCell(DataGridViewCellPaintingEventArgs e)
    {
      if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground)
        e.PaintBackground(e.CellBounds, true);
      else if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
        e.PaintBackground(e.CellBounds, false);
      Color color;
      if (e.State == DataGridViewElementStates.Selected)
        color = e.CellStyle.SelectionForeColor;
      else
        color = e.CellStyle.ForeColor;
      using (SolidBrush solidBrush = new SolidBrush(color))
      {
        using (Font font = new Font("Marlett", 11f))
        {
          using (StringFormat stringFormat = new StringFormat())
          {
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("w8", font, (Brush) solidBrush, (RectangleF) e.CellBounds, stringFormat);
          }
        }
      }
      e.Handled = true;
    }

    /// <summary>
    /// The empty handler keeps the grid from showing its default dialog for data errors.
    /// </summary>
    private void scanImageDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    /// <summary>
    /// Opens the card menu only for data rows. It makes the right-clicked cell current first,
    /// because every menu handler works from CurrentRow and CurrentCellAddress.
    /// </summary>
    private void scanImageDataGridView_CellContextMenuStripNeeded(
      object sender,
      DataGridViewCellContextMenuStripNeededEventArgs e)
    {
      try
      {
        if (e.RowIndex < 0 || this.scanImageDataGridView.RowCount <= e.RowIndex)
        {
          e.ContextMenuStrip = (ContextMenuStrip) null;
        }
        else
        {
          this.scanImageDataGridView.CurrentCell = this.scanImageDataGridView[e.ColumnIndex, e.RowIndex];
          e.ContextMenuStrip = this.nameCardDataContextMenuStrip;
        }
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Toggles the side under the current cell between 0 and 180 degrees; the painter rotates the
    /// thumbnail when the angle is 180.
    /// </summary>
    private void rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        NameCardData dataBoundItem = currentRow.DataBoundItem as NameCardData;
        if (this.scanImageDataGridView.CurrentCellAddress.X == this.frontImagePathDataGridViewTextBoxColumn.Index)
        {
          if (dataBoundItem.FrontImageAngle == 0)
            dataBoundItem.FrontImageAngle = 180;
          else
            dataBoundItem.FrontImageAngle = 0;
        }
        else if (this.scanImageDataGridView.CurrentCellAddress.X == this.backImagePathDataGridViewTextBoxColumn.Index)
        {
          if (dataBoundItem.BackImageAngle == 0)
            dataBoundItem.BackImageAngle = 180;
          else
            dataBoundItem.BackImageAngle = 0;
        }
        // Mirrors both angles onto BackData with the sides reversed, so after a later swap each
        // image keeps its rotation.
        dataBoundItem.BackData.FrontImageAngle = dataBoundItem.BackImageAngle;
        dataBoundItem.BackData.BackImageAngle = dataBoundItem.FrontImageAngle;
        this.scanImageDataGridView.InvalidateCell(this.scanImageDataGridView.CurrentCell);
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Swaps front and back of the current row, then runs OCR on the new front if it has not been
    /// read yet.
    /// </summary>
    private void swapToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        NameCardData dataBoundItem = currentRow.DataBoundItem as NameCardData;
        // A discarded back cannot become the front.
        if (dataBoundItem == null || dataBoundItem.BackData.DiscardFlag)
          return;
        this.SwapImage(currentRow.Index);
        this.scanImageDataBindingSource.ResetCurrentItem();
        this.scanImageDataGridView.InvalidateRow(currentRow.Index);
        // After SwapImage the list slot holds the former back object, so this reads the new front
        // card.
        NameCardData nameCard = this.nameCardList[currentRow.Index];
        if (!nameCard.IsOcrProcessed)
        {
          List<NameCardData> selectedList = new List<NameCardData>();
          selectedList.Add(nameCard);
          List<string> imageFileList = new List<string>();
          imageFileList.Add(nameCard.ExportFrontImagePath);
          this.ExecuteOcr(selectedList, imageFileList, OcrLanguage.Default);
        }
        this.UpdateOcrResult();
        this.UpdateOcrLanguageSelection();
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Makes the row's back object the row item. The old row object becomes its BackData and loses
    /// its own BackData, so only the object in the list holds a partner. The binding source is not
    /// notified here; callers reset the item or the bindings afterwards.
    /// </summary>
    private void SwapImage(int rowIndex)
    {
      NameCardData dataBoundItem = this.scanImageDataGridView.Rows[rowIndex].DataBoundItem as NameCardData;
      // Refuses to swap when the back side is discarded, keeping discarded images off the front.
      if (dataBoundItem.BackData != null && dataBoundItem.BackData.DiscardFlag)
        return;
      NameCardData backData = dataBoundItem.BackData;
      // The old row's link is cleared before it is hung under the new front, so the two objects
      // never point at each other.
      dataBoundItem.BackData = (NameCardData) null;
      backData.BackData = dataBoundItem;
      this.nameCardList[rowIndex] = backData;
    }

    /// <summary>
    /// Marks the side under the current cell as skipped. Skipping the front moves the back to the
    /// front, when the back is not skipped and a device is present, and runs OCR on it if needed.
    /// </summary>
    private void discardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        NameCardData dataBoundItem = currentRow.DataBoundItem as NameCardData;
        if (this.scanImageDataGridView.CurrentCellAddress.X == this.frontImagePathDataGridViewTextBoxColumn.Index)
        {
          dataBoundItem.DiscardFlag = true;
          // After this swap, the skipped image sits on the back and the kept one on the front.
          if (!dataBoundItem.BackData.DiscardFlag && this.DeviceData != null)
          {
            this.SwapImage(this.scanImageDataGridView.CurrentCellAddress.Y);
            NameCardData nameCard = this.nameCardList[currentRow.Index];
            if (!nameCard.IsOcrProcessed)
            {
              List<NameCardData> selectedList = new List<NameCardData>();
              selectedList.Add(nameCard);
              List<string> imageFileList = new List<string>();
              imageFileList.Add(nameCard.ExportFrontImagePath);
              this.ExecuteOcr(selectedList, imageFileList, OcrLanguage.Default);
            }
            this.UpdateOcrResult();
            this.UpdateOcrLanguageSelection();
          }
        }
        else if (this.scanImageDataGridView.CurrentCellAddress.X == this.backImagePathDataGridViewTextBoxColumn.Index)
          dataBoundItem.BackData.DiscardFlag = true;
        this.scanImageDataBindingSource.ResetCurrentItem();
        this.scanImageDataGridView.InvalidateRow(this.scanImageDataGridView.CurrentCellAddress.Y);
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Clears the skip flag on the side under the current cell. Restoring the back while the front
    /// is skipped swaps them, so the restored image becomes the front.
    /// </summary>
    private void cancelDiscardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        NameCardData dataBoundItem = currentRow.DataBoundItem as NameCardData;
        if (this.scanImageDataGridView.CurrentCellAddress.X == this.frontImagePathDataGridViewTextBoxColumn.Index)
        {
          dataBoundItem.DiscardFlag = false;
        }
        else if (this.scanImageDataGridView.CurrentCellAddress.X == this.backImagePathDataGridViewTextBoxColumn.Index)
        {
          dataBoundItem.BackData.DiscardFlag = false;
          if (dataBoundItem.DiscardFlag)
          {
            this.SwapImage(this.scanImageDataGridView.CurrentCellAddress.Y);
            NameCardData nameCard = this.nameCardList[currentRow.Index];
            if (!nameCard.IsOcrProcessed)
            {
              List<NameCardData> selectedList = new List<NameCardData>();
              selectedList.Add(nameCard);
              List<string> imageFileList = new List<string>();
              imageFileList.Add(nameCard.ExportFrontImagePath);
              this.ExecuteOcr(selectedList, imageFileList, OcrLanguage.Default);
            }
            this.UpdateOcrResult();
            this.UpdateOcrLanguageSelection();
          }
        }
        this.scanImageDataBindingSource.ResetCurrentItem();
        this.scanImageDataGridView.InvalidateRow(this.scanImageDataGridView.CurrentCellAddress.Y);
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Enables menu items to match the clicked side. A skipped side offers only cancel-skip, a kept
    /// side offers everything except cancel-skip, and the swap column offers only swap, and only
    /// when neither side is skipped.
    /// </summary>
    private void nameCardDataContextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        NameCardData dataBoundItem = currentRow.DataBoundItem as NameCardData;
        if (this.scanImageDataGridView.CurrentCellAddress.X == this.frontImagePathDataGridViewTextBoxColumn.Index)
        {
          if (dataBoundItem.DiscardFlag)
          {
            this.rotate180ToolStripMenuItem.Enabled = false;
            this.swapToolStripMenuItem.Enabled = false;
            this.discardToolStripMenuItem.Enabled = false;
            this.cancelDiscardToolStripMenuItem.Enabled = true;
            this.clipImageToolStripMenuItem.Enabled = false;
          }
          else
          {
            this.rotate180ToolStripMenuItem.Enabled = true;
            // From the front cell, swap needs a back that is not skipped, matching SwapImage's own
            // check.
            this.swapToolStripMenuItem.Enabled = !dataBoundItem.BackData.DiscardFlag;
            this.discardToolStripMenuItem.Enabled = true;
            this.cancelDiscardToolStripMenuItem.Enabled = false;
            this.clipImageToolStripMenuItem.Enabled = true;
          }
        }
        else if (this.scanImageDataGridView.CurrentCellAddress.X == this.backImagePathDataGridViewTextBoxColumn.Index)
        {
          if (dataBoundItem.BackData.DiscardFlag)
          {
            this.rotate180ToolStripMenuItem.Enabled = false;
            this.swapToolStripMenuItem.Enabled = false;
            this.discardToolStripMenuItem.Enabled = false;
            this.cancelDiscardToolStripMenuItem.Enabled = true;
            this.clipImageToolStripMenuItem.Enabled = false;
          }
          else
          {
            this.rotate180ToolStripMenuItem.Enabled = true;
            this.swapToolStripMenuItem.Enabled = true;
            this.discardToolStripMenuItem.Enabled = true;
            this.cancelDiscardToolStripMenuItem.Enabled = false;
            this.clipImageToolStripMenuItem.Enabled = true;
          }
        }
        else
        {
          this.rotate180ToolStripMenuItem.Enabled = false;
          this.swapToolStripMenuItem.Enabled = !dataBoundItem.DiscardFlag && !dataBoundItem.BackData.DiscardFlag;
          this.discardToolStripMenuItem.Enabled = false;
          this.cancelDiscardToolStripMenuItem.Enabled = false;
          this.clipImageToolStripMenuItem.Enabled = false;
        }
        // In the no-device mode, swap and clip are hidden whatever their enabled state.
        if (this.DeviceData == null)
        {
          this.swapToolStripMenuItem.Visible = false;
          this.clipImageToolStripMenuItem.Visible = false;
        }
        this.scanImageDataBindingSource.ResetCurrentItem();
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Disposes every cached thumbnail on both sides when the form closes; the cards themselves
    /// stay with the caller.
    /// </summary>
    private void ScanImageListPopup_FormClosed(object sender, FormClosedEventArgs e)
    {
      try
      {
        // With no cards there is nothing to release.
        if (this.nameCardList == null || this.nameCardList.Count == 0)
          return;
        foreach (NameCardData nameCard in this.nameCardList)
        {
          if (nameCard.CachedImage != null)
          {
            nameCard.CachedImage.Dispose();
            nameCard.CachedImage = null;
          }
          if (nameCard.BackData.CachedImage != null)
          {
            nameCard.BackData.CachedImage.Dispose();
            nameCard.BackData.CachedImage = null;
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error("リソース解放失敗", ex);
      }
    }

    /// <summary>
    /// Keeps each row's height proportional to the front column width at 55:91, plus a 10-pixel
    /// margin; 728 x 440 thumbnails have the same ratio.
    /// </summary>
    private void scanImageDataGridView_SizeChanged(object sender, EventArgs e)
    {
      try
      {
        int width = this.frontImagePathDataGridViewTextBoxColumn.Width;
        // The Decimal constructors give 91.0 and 55.0, so a 465-pixel column gives (455 / 91) × 55
        // + 10 = 285.
        int num = (int) ((Decimal) (width - 10) / new Decimal(910, 0, 0, false, (byte) 1) * new Decimal(550, 0, 0, false, (byte) 1)) + 10;
        foreach (DataGridViewRow row in (IEnumerable) this.scanImageDataGridView.Rows)
          row.Height = num;
      }
      catch (Exception ex)
      {
        Logger.Error("リソース解放失敗", ex);
      }
    }

    /// <summary>
    /// Opens the image-position editor on a left click of the border adjustment link.
    /// </summary>
    private void imagePositionLinkLabel_LinkClicked(
      object sender,
      LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (e.Button != MouseButtons.Left)
          return;
        this.ShowImagePositionForm();
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Opens the position editor with the current card's original images. If the positions change,
    /// it drops all thumbnails and, when the user agrees, re-clips every card.
    /// </summary>
    private void ShowImagePositionForm()
    {
      NameCardData current = this.scanImageDataBindingSource.Current as NameCardData;
      string frontPath = current.ExportFrontImagePathOrg;
      string backPath = current.ExportBackImagePathOrg;
      // A front path with the suffix is swapped with the back path, so the editor receives the two
      // images in a consistent order.
      if (frontPath.EndsWith("_back.jpg.jpeg"))
      {
        string str = frontPath;
        frontPath = backPath;
        backPath = str;
      }
      using (AdjustImagePositionPopup adjustImagePositionPopup = new AdjustImagePositionPopup())
      {
        using (Image frontImage = ImageUtility.FromFile(frontPath))
        {
          using (Image backImage = ImageUtility.FromFile(backPath))
          {
            adjustImagePositionPopup.DeviceData = this.DeviceData;
            adjustImagePositionPopup.FrontImage = frontImage;
            adjustImagePositionPopup.BackImage = backImage;
            // Cancelling, or leaving positions unchanged, keeps the current images and caches.
            if (adjustImagePositionPopup.ShowDialog() == DialogResult.OK && adjustImagePositionPopup.IsChanged)
            {
              foreach (NameCardData nameCard in this.nameCardList)
              {
                if (nameCard.CachedImage != null)
                {
                  nameCard.CachedImage.Dispose();
                  nameCard.CachedImage = null;
                }
                if (nameCard.BackData.CachedImage != null)
                {
                  nameCard.BackData.CachedImage.Dispose();
                  nameCard.BackData.CachedImage = null;
                }
              }
              if (MessagePopup.QuestionConfirmAutoClip((IWin32Window) this) == SDialogResult.OK)
                this.ClipAllImage();
              // The grid repaints either way, reloading thumbnails from the export files.
              this.scanImageDataGridView.Invalidate();
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs ClipAllImageInBackground under a progress popup and returns Cancel or Success. A worker
    /// error is rethrown wrapped.
    /// </summary>
    private ProcessResult ClipAllImage()
    {
      using (ProgressPopup progressPopup = new ProgressPopup())
      {
        progressPopup.SummaryMessage = "名刺画像の位置を認識中";
        progressPopup.DetailMessage = "";
        progressPopup.BackgroundWorker.DoWork += new DoWorkEventHandler(this.ClipAllImageInBackground);
        progressPopup.Argument = new object[0];
        progressPopup.TopMost = true;
        progressPopup.ShowDialog();
        if (progressPopup.Error != null)
          throw new Exception("名刺画像切り抜き失敗", progressPopup.Error);
        // The error check comes first, so a failed run never reports Cancel.
        return progressPopup.Cancelled ? ProcessResult.Cancel : ProcessResult.Success;
      }
    }

    /// <summary>
    /// Worker body. It first rewrites every export image with masked borders, then detects and
    /// clips each card's sides in place, storing the points used. It runs off the UI thread and
    /// touches only card data and files.
    /// </summary>
    private void ClipAllImageInBackground(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker backgroundWorker = sender as BackgroundWorker;
      int percentProgress = 0;
      backgroundWorker.ReportProgress(percentProgress, "名刺画像の背景を調整中．．．");
      // This step takes 0–20% of the bar and must come first, since the detection below reads the
      // export files it writes.
      this.HideImageBackgroundLightness(this.nameCardList);
      if (backgroundWorker.CancellationPending)
      {
        e.Cancel = true;
      }
      else
      {
        int num = 0;
        foreach (NameCardData nameCard in this.nameCardList)
        {
          // Card progress covers 20–100%; with four cards it reports 20, 40, 60 and 80.
          percentProgress = 20 + 80 * num / this.nameCardList.Count;
          backgroundWorker.ReportProgress(percentProgress, string.Format("名刺画像の位置を認識中．．．{0}枚中{1}枚目)", this.nameCardList.Count, (num + 1)));
          ++num;
          bool flag = false;
          // Detection and clipping both work on the export file, overwriting it in place with the
          // cut-out.
          Point[] pointArray = OcrModel.MsScanClip.DetectClipPoints(nameCard.ExportFrontImagePath);
          if (pointArray != null)
            flag = OcrModel.MsScanClip.ExecuteClip(nameCard.ExportFrontImagePath, nameCard.ExportFrontImagePath, pointArray);
          // When detection finds nothing or clipping fails, the points fall back to the four
          // corners of the original, unrotated image, clockwise from the top-left.
          if (!flag)
          {
            using (Image image = ImageUtility.FromFileNoRotate(nameCard.ExportFrontImagePathOrg))
              pointArray = new Point[4]
              {
                new Point(0, 0),
                new Point(image.Width - 1, 0),
                new Point(image.Width - 1, image.Height - 1),
                new Point(0, image.Height - 1)
              };
          }
          // The front's points are also stored as BackData's back points, so they stay right after
          // a swap.
          nameCard.FrontImageClipPoints = pointArray;
          nameCard.BackData.BackImageClipPoints = pointArray;
          bool clipped = false;
          // The back goes through the same detect, clip and fallback steps.
          Point[] points = OcrModel.MsScanClip.DetectClipPoints(nameCard.ExportBackImagePath);
          if (points != null)
            clipped = OcrModel.MsScanClip.ExecuteClip(nameCard.ExportBackImagePath, nameCard.ExportBackImagePath, points);
          if (!clipped)
          {
            using (Image image = ImageUtility.FromFileNoRotate(nameCard.ExportBackImagePathOrg))
              points = new Point[4]
              {
                new Point(0, 0),
                new Point(image.Width - 1, 0),
                new Point(image.Width - 1, image.Height - 1),
                new Point(0, image.Height - 1)
              };
          }
          // The back's points are mirrored onto BackData's front in the same way.
          nameCard.BackImageClipPoints = points;
          nameCard.BackData.FrontImageClipPoints = points;
          // Cancel is checked after each card, so cards already processed keep their new images
          // and points.
          if (backgroundWorker.CancellationPending)
          {
            e.Cancel = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds both export images of every card from its originals. A 20-pixel black border is
    /// added, and black bands are painted over the top and bottom using the device's stored
    /// padding. Each side is done in its own try, so a failure is logged and processing moves on.
    /// </summary>
    private void HideImageBackgroundLightness(List<NameCardData> nameCardList)
    {
      Padding position1 = CommonSettings.GetFrontImagePosition(this.DeviceData.SerialNumber);
      Padding position2 = CommonSettings.GetBackImagePosition(this.DeviceData.SerialNumber);
      foreach (NameCardData nameCard in nameCardList)
      {
        // As in ClipImage, the suffix swaps which padding each side gets.
        if (nameCard.ExportFrontImagePathOrg.EndsWith("_back.jpg.jpeg"))
        {
          try
          {
            byte[] data;
            using (Bitmap bitmap = new Bitmap(nameCard.ExportFrontImagePathOrg))
            {
              using (Bitmap image1 = new Bitmap(bitmap.Width + 40, bitmap.Height + 40))
              {
                using (Graphics graphics = Graphics.FromImage(image1))
                {
                  graphics.FillRectangle(Brushes.Black, new Rectangle(Point.Empty, image1.Size));
                  graphics.DrawImage(bitmap, 20, 20);
                  int width = image1.Width;
                  int y = position2.Top + 20;
                  Rectangle rect = new Rectangle(0, 0, width, y);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                  rect.Width = image1.Width;
                  rect.Height = position2.Bottom + 20;
                  rect.Location = new Point(0, image1.Height - rect.Height + 1);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                }
                // The canvas is encoded before the source bitmap is disposed, then written over
                // the export path, leaving the original file as it was.
                data = ImageUtility.ToBinary(image1);
              }
            }
            File.WriteAllBytes(nameCard.ExportFrontImagePath, data);
          }
          catch (Exception ex)
          {
            Logger.Error("", ex);
          }
          try
          {
            byte[] data;
            using (Bitmap bitmap = new Bitmap(nameCard.ExportBackImagePathOrg))
            {
              using (Bitmap image2 = new Bitmap(bitmap.Width + 40, bitmap.Height + 40))
              {
                using (Graphics graphics = Graphics.FromImage(image2))
                {
                  graphics.FillRectangle(Brushes.Black, new Rectangle(Point.Empty, image2.Size));
                  graphics.DrawImage(bitmap, 20, 20);
                  int width = image2.Width;
                  int y = position1.Top + 20;
                  Rectangle rect = new Rectangle(0, 0, width, y);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                  rect.Width = image2.Width;
                  rect.Height = position1.Bottom + 20;
                  rect.Location = new Point(0, image2.Height - rect.Height + 1);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                }
                data = ImageUtility.ToBinary(image2);
              }
            }
            File.WriteAllBytes(nameCard.ExportBackImagePath, data);
          }
          catch (Exception ex)
          {
            Logger.Error("", ex);
          }
        }
        else
        {
          // Without the suffix, the front uses the front padding and the back uses the back
          // padding.
          try
          {
            byte[] data;
            using (Bitmap bitmap = new Bitmap(nameCard.ExportFrontImagePathOrg))
            {
              using (Bitmap image = new Bitmap(bitmap.Width + 40, bitmap.Height + 40))
              {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                  graphics.FillRectangle(Brushes.Black, new Rectangle(Point.Empty, image.Size));
                  graphics.DrawImage(bitmap, 20, 20);
                  int width = image.Width;
                  int y = position1.Top + 20;
                  Rectangle rect = new Rectangle(0, 0, width, y);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                  rect.Width = image.Width;
                  rect.Height = position1.Bottom + 20;
                  rect.Location = new Point(0, image.Height - rect.Height + 1);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                }
                data = ImageUtility.ToBinary(image);
              }
            }
            File.WriteAllBytes(nameCard.ExportFrontImagePath, data);
          }
          catch (Exception ex)
          {
            Logger.Error("", ex);
          }
          try
          {
            byte[] data;
            using (Bitmap bitmap = new Bitmap(nameCard.ExportBackImagePathOrg))
            {
              using (Bitmap image = new Bitmap(bitmap.Width + 40, bitmap.Height + 40))
              {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                  graphics.FillRectangle(Brushes.Black, new Rectangle(Point.Empty, image.Size));
                  graphics.DrawImage(bitmap, 20, 20);
                  int width = image.Width;
                  int y = position2.Top + 20;
                  Rectangle rect = new Rectangle(0, 0, width, y);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                  rect.Width = image.Width;
                  rect.Height = position2.Bottom + 20;
                  rect.Location = new Point(0, image.Height - rect.Height + 1);
                  graphics.FillRectangle((Brush) Brushes.Black, rect);
                }
                data = ImageUtility.ToBinary(image);
              }
            }
            File.WriteAllBytes(nameCard.ExportBackImagePath, data);
          }
          catch (Exception ex)
          {
            Logger.Error("", ex);
          }
        }
      }
    }

    /// <summary>
    /// Brings the dialog forward. On a device's first scan, or when its white-band flag is set, it
    /// opens the image-position editor once.
    /// </summary>
    private void ScanImageListPopup_Shown(object sender, EventArgs e)
    {
      try
      {
        this.BringToFront();
        this.Update();
        if (this.DeviceData == null)
          return;
        if (CommonSettings.IsFirstScan(this.DeviceData.SerialNumber))
        {
          // The flag is cleared before the editor opens, so a cancel or an error there does not
          // reopen it on the next scan.
          CommonSettings.SetIsFirstScanFalse(this.DeviceData.SerialNumber);
          this.ShowImagePositionForm();
        }
        else
        {
          // Otherwise the editor opens only when the device's white-band flag is set.
          if (!CommonSettings.IsAdjustWhiteBand(this.DeviceData.SerialNumber))
            return;
          CommonSettings.SetIsAdjustWhiteBand(this.DeviceData.SerialNumber, false);
          this.ShowImagePositionForm();
        }
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Repaints the cell on entering and leaving, so the clip icon switches between its hover and
    /// normal states.
    /// </summary>
    private void scanImageDataGridView_CellMouseEnter(
      object sender,
      DataGridViewCellEventArgs e)
    {
      this.scanImageDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
    }

    private void scanImageDataGridView_CellMouseLeave(
      object sender,
      DataGridViewCellEventArgs e)
    {
      this.scanImageDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
    }

    /// <summary>
    /// Context-menu clip command; it acts only when the current cell is a front or back image cell.
    /// </summary>
    private void clipImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        DataGridViewRow currentRow = this.scanImageDataGridView.CurrentRow;
        if (currentRow == null)
          return;
        bool isFront;
        if (this.scanImageDataGridView.CurrentCellAddress.X == this.frontImagePathDataGridViewTextBoxColumn.Index)
        {
          isFront = true;
        }
        else
        {
          if (this.scanImageDataGridView.CurrentCellAddress.X != this.backImagePathDataGridViewTextBoxColumn.Index)
            return;
          isFront = false;
        }
        this.ClipImage(isFront);
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Every change of current card refreshes the OCR fields and the language combo.
    /// </summary>
    private void scanImageDataBindingSource_CurrentChanged(object sender, EventArgs e)
    {
      try
      {
        this.UpdateOcrResult();
        this.UpdateOcrLanguageSelection();
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Re-runs OCR on every selected row in the chosen language, asking for activation if needed.
    /// </summary>
    private void ocrReInvokeButton_Click(object sender, EventArgs e)
    {
      try
      {
        // Nothing runs without a chosen language.
        if (this.ocrLanguageComboBox.SelectedIndex < 0)
          return;
        OcrLanguage selectedValue = (OcrLanguage) this.ocrLanguageComboBox.SelectedValue;
        List<NameCardData> selectedList = new List<NameCardData>();
        List<string> imageFileList = new List<string>();
        foreach (DataGridViewRow selectedRow in this.scanImageDataGridView.SelectedRows)
        {
          if (selectedRow.DataBoundItem is NameCardData dataBoundItem)
          {
            selectedList.Add(dataBoundItem);
            imageFileList.Add(dataBoundItem.ExportFrontImagePath);
            // The language is saved on the card before OCR starts, so it stays even if OCR is
            // cancelled.
            dataBoundItem.OcrLanguage = selectedValue;
          }
        }
        // doActivate true means an engine that is not activated triggers authentication instead of
        // skipping OCR.
        this.ExecuteOcr(selectedList, imageFileList, selectedValue, true);
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Configures the text editor for the row being edited with that field's input rules and length
    /// limit. It also caps the editor's width at the Value column so it cannot grow past the grid.
    /// </summary>
    private void ocrResultDataGridView_EditingControlShowing(
      object sender,
      DataGridViewEditingControlShowingEventArgs e)
    {
      try
      {
        // Only the library's text editing control is configured; other editors are left as they
        // are.
        if (this.ocrResultDataBindingSource.Current is OcrResultData current && e.Control is STextBoxEditingControl control)
        {
          control.AcceptKeys = current.AcceptKeys;
          control.ShiftJisMaxLength = current.MaxLength;
          control.MaxLength = current.MaxLength;
          control.MaximumSize = new Size(this.valueDataGridViewTextBoxColumn.Width, control.Height);
        }
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Writes an edited field back to the current card by its key. Keys with no case, such as the
    /// detection row, are ignored.
    /// </summary>
    private void ocrResultDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (!(this.ocrResultDataBindingSource[e.RowIndex] is OcrResultData ocrResultData) || !(this.scanImageDataBindingSource.Current is NameCardData current))
          return;
        switch (ocrResultData.Key)
        {
          case "会社名":
            current.CompanyName = ocrResultData.Value;
            break;
          case "会社名読み":
            current.CompanyNameKana = ocrResultData.Value;
            break;
          case "部署":
            current.Department = ocrResultData.Value;
            break;
          case "肩書き":
            current.Title = ocrResultData.Value;
            break;
          case "氏名":
            current.Name = ocrResultData.Value;
            break;
          case "氏名読み":
            current.NameKana = ocrResultData.Value;
            break;
          case "郵便番号":
            current.ZipCode1 = ocrResultData.Value;
            break;
          case "住所":
            current.Address1 = ocrResultData.Value;
            break;
          case "郵便番号２":
            current.ZipCode2 = ocrResultData.Value;
            break;
          case "住所２":
            current.Address2 = ocrResultData.Value;
            break;
          case "電話番号":
            current.Tel1 = ocrResultData.Value;
            break;
          case "電話番号２":
            current.Tel2 = ocrResultData.Value;
            break;
          case "電話番号３":
            current.Tel3 = ocrResultData.Value;
            break;
          case "FAX番号":
            current.Fax1 = ocrResultData.Value;
            break;
          case "FAX番号２":
            current.Fax2 = ocrResultData.Value;
            break;
          case "FAX番号３":
            current.Fax3 = ocrResultData.Value;
            break;
          case "Eメール":
            current.Mail1 = ocrResultData.Value;
            break;
          case "Eメール２":
            current.Mail2 = ocrResultData.Value;
            break;
          case "URL":
            current.Url1 = ocrResultData.Value;
            break;
          case "URL２":
            current.Url2 = ocrResultData.Value;
            break;
        }
        // Re-fits the rows, since edited text may wrap onto more lines.
        this.ocrResultDataGridView.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        this.ocrResultDataGridViewScrollPanel.ResetScrollBar();
        this.ocrResultDataGridViewScrollPanel.Update();
      }
      catch (Exception ex)
      {
        MessagePopup.ErrorRaiseException((IWin32Window) this, ex);
      }
    }

    /// <summary>
    /// Paints cells normally, then frames selected rows in blue across the full grid width.
    /// </summary>
    private void ocrResultDataGridView_CellPainting(
      object sender,
      DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        // Lets the grid paint everything first, so the frame is drawn on top.
        e.Paint(e.CellBounds, e.PaintParts);
        if (e.RowIndex < 0 || (e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
          return;
        using (Pen pen = new Pen(Color.FromArgb(40, 120, 176), 1f))
        {
          if (e.RowIndex == 0)
            e.Graphics.DrawRectangle(pen, 1, e.CellBounds.Y + 1, this.ocrResultDataGridView.Width - 3, e.CellBounds.Height - 3);
          else
            e.Graphics.DrawRectangle(pen, 1, e.CellBounds.Y, this.ocrResultDataGridView.Width - 3, e.CellBounds.Height - 2);
        }
        e.Handled = true;
      }
      catch (Exception ex)
      {
        Logger.Error("セル描画失敗", ex);
      }
    }

    /// <summary>
    /// Shows the hand cursor over the swap column's clickable band, in both the header and the data
    /// rows, and the default cursor elsewhere. Errors are ignored.
    /// </summary>
    private void scanImageDataGridView_CellMouseMove(
      object sender,
      DataGridViewCellMouseEventArgs e)
    {
      try
      {
        if (e.ColumnIndex == this.swapButtonColumn.Index)
        {
          if (e.RowIndex < 0)
          {
            // The header band is centred on the header height; a 30-pixel header gives y 5 to 25.
            Rectangle rectangle = new Rectangle(0, this.scanImageDataGridView.ColumnHeadersHeight / 2 - 10, this.swapButtonColumn.Width, 20);
            if (rectangle.Contains(e.Location))
            {
              this.scanImageDataGridView.Cursor = Cursors.Hand;
              return;
            }
          }
          else
          {
            DataGridViewCell cell = this.scanImageDataGridView[e.ColumnIndex, e.RowIndex];
            Rectangle rectangle = new Rectangle(0, cell.Size.Height / 2 - 10, cell.Size.Width, 20);
            if (rectangle.Contains(e.Location))
            {
              this.scanImageDataGridView.Cursor = Cursors.Hand;
              return;
            }
          }
        }
        // Any position outside the band, or in any other column, resets the cursor.
        this.scanImageDataGridView.Cursor = Cursors.Default;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Disposes the components container, which holds the binding sources and the context menu,
    /// before the base dialog's cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The image grid has front, swap and back columns followed by hidden check
    /// and number columns; the OCR grid has a read-only key column and an editable Value column.
    /// Both grids have their scroll bars turned off in favour of their scroll panels. The register
    /// and cancel buttons close the dialog with OK and Cancel, and every handler above is wired
    /// here. The 125-pixel row template height is overridden by the size handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle8 = new DataGridViewCellStyle();
      this.scanImageDataGridView = new SDataGridView();
      this.frontImagePathDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.swapButtonColumn = new DataGridViewTextBoxColumn();
      this.backImagePathDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
      this.numberColumn = new DataGridViewTextBoxColumn();
      this.numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.scanImageDataBindingSource = new BindingSource(this.components);
      this.registerButton = new SButton();
      this.cancelButton = new SButton();
      this.scrollPanel = new SDataGridViewScrollPanel();
      this.nameCardDataContextMenuStrip = new ContextMenuStrip(this.components);
      this.rotate180ToolStripMenuItem = new ToolStripMenuItem();
      this.swapToolStripMenuItem = new ToolStripMenuItem();
      this.discardToolStripMenuItem = new ToolStripMenuItem();
      this.cancelDiscardToolStripMenuItem = new ToolStripMenuItem();
      this.clipImageToolStripMenuItem = new ToolStripMenuItem();
      this.borderAdjustPanel = new Panel();
      this.borderAdjustLinkLabel = new LinkLabel();
      this.ocrResultPanel = new Panel();
      this.ocrResultGroupBox = new SGroupBox();
      this.ocrResultDataGridViewScrollPanel = new SDataGridViewScrollPanel();
      this.ocrResultDataGridView = new SDataGridView();
      this.keyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
      this.valueDataGridViewTextBoxColumn = new STextBoxColumn();
      this.ocrResultDataBindingSource = new BindingSource(this.components);
      this.ocrReInvokePanel = new Panel();
      this.ocrReInvokeButton = new SButton();
      this.ocrLanguageComboBox = new SComboBox();
      this.ocrLanguageDataBindingSource = new BindingSource(this.components);
      this.ocrDescriptionPanel = new Panel();
      this.label1 = new Label();
      this.bottomPanel.SuspendLayout();
      this.centerPanel.SuspendLayout();
      this.ClientAreaPanel.SuspendLayout();
      ((ISupportInitialize) this.scanImageDataGridView).BeginInit();
      ((ISupportInitialize) this.scanImageDataBindingSource).BeginInit();
      this.scrollPanel.SuspendLayout();
      this.nameCardDataContextMenuStrip.SuspendLayout();
      this.borderAdjustPanel.SuspendLayout();
      this.ocrResultPanel.SuspendLayout();
      this.ocrResultGroupBox.SuspendLayout();
      this.ocrResultDataGridViewScrollPanel.SuspendLayout();
      ((ISupportInitialize) this.ocrResultDataGridView).BeginInit();
      ((ISupportInitialize) this.ocrResultDataBindingSource).BeginInit();
      this.ocrReInvokePanel.SuspendLayout();
      ((ISupportInitialize) this.ocrLanguageDataBindingSource).BeginInit();
      this.ocrDescriptionPanel.SuspendLayout();
      this.SuspendLayout();
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Controls.Add(this.registerButton);
      this.bottomPanel.Location = new Point(0, 600);
      this.bottomPanel.Size = new Size(898, 50);
      this.centerPanel.Controls.Add(this.scrollPanel);
      this.centerPanel.Controls.Add(this.ocrResultPanel);
      this.centerPanel.Controls.Add(this.borderAdjustPanel);
      this.centerPanel.Location = new Point(0, 30);
      this.centerPanel.Padding = new Padding(10, 5, 10, 5);
      this.centerPanel.Size = new Size(898, 570);
      this.topPanel.Padding = new Padding(20, 0, 20, 5);
      this.topPanel.Size = new Size(898, 30);
      this.topPanel.Visible = false;
      this.ClientAreaPanel.Size = new Size(898, 650);
      this.scanImageDataGridView.AllowUserToResizeColumns = false;
      this.scanImageDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.scanImageDataGridView.AutoGenerateColumns = false;
      this.scanImageDataGridView.BorderStyle = BorderStyle.None;
      gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle1.BackColor = Color.FromArgb(200, 200, 200);
      gridViewCellStyle1.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      gridViewCellStyle1.ForeColor = Color.FromArgb(40, 40, 40);
      gridViewCellStyle1.SelectionBackColor = Color.FromArgb(200, 200, 200);
      gridViewCellStyle1.SelectionForeColor = Color.FromArgb(40, 40, 40);
      gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.scanImageDataGridView.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
      this.scanImageDataGridView.Columns.AddRange((DataGridViewColumn) this.frontImagePathDataGridViewTextBoxColumn, (DataGridViewColumn) this.swapButtonColumn, (DataGridViewColumn) this.backImagePathDataGridViewTextBoxColumn, (DataGridViewColumn) this.dataGridViewCheckBoxColumn, (DataGridViewColumn) this.numberColumn, (DataGridViewColumn) this.numberDataGridViewTextBoxColumn);
      this.scanImageDataGridView.DataSource = this.scanImageDataBindingSource;
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle2.BackColor = Color.FromArgb(48, 48, 48);
      gridViewCellStyle2.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      gridViewCellStyle2.ForeColor = Color.White;
      gridViewCellStyle2.SelectionBackColor = Color.FromArgb(96, 96, 96);
      gridViewCellStyle2.SelectionForeColor = Color.White;
      gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.scanImageDataGridView.DefaultCellStyle = gridViewCellStyle2;
      this.scanImageDataGridView.DoubleBuffered = true;
      this.scanImageDataGridView.IsBusy = false;
      this.scanImageDataGridView.Location = new Point(0, 0);
      this.scanImageDataGridView.MultiSelect = true;
      this.scanImageDataGridView.Name = "scanImageDataGridView";
      this.scanImageDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      this.scanImageDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.scanImageDataGridView.RowTemplate.Height = 125;
      this.scanImageDataGridView.ScrollBars = ScrollBars.None;
      this.scanImageDataGridView.Size = new Size(576, 534);
      this.scanImageDataGridView.TabIndex = 0;
      this.scanImageDataGridView.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.scanImageDataGridView_CellContextMenuStripNeeded);
      this.scanImageDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.scanImageDataGridView_CellMouseClick);
      this.scanImageDataGridView.CellMouseEnter += new DataGridViewCellEventHandler(this.scanImageDataGridView_CellMouseEnter);
      this.scanImageDataGridView.CellMouseLeave += new DataGridViewCellEventHandler(this.scanImageDataGridView_CellMouseLeave);
      this.scanImageDataGridView.CellMouseMove += new DataGridViewCellMouseEventHandler(this.scanImageDataGridView_CellMouseMove);
      this.scanImageDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.scanImageDataGridView_CellPainting);
      this.scanImageDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.scanImageDataGridView_DataError);
      this.scanImageDataGridView.SizeChanged += new EventHandler(this.scanImageDataGridView_SizeChanged);
      this.frontImagePathDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.frontImagePathDataGridViewTextBoxColumn.HeaderText = "表面";
      this.frontImagePathDataGridViewTextBoxColumn.Name = "frontImagePathDataGridViewTextBoxColumn";
      this.frontImagePathDataGridViewTextBoxColumn.ReadOnly = true;
      this.frontImagePathDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
      this.frontImagePathDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      gridViewCellStyle3.Font = new Font("Marlett", 8.25f);
      this.swapButtonColumn.DefaultCellStyle = gridViewCellStyle3;
      this.swapButtonColumn.FillWeight = 20f;
      this.swapButtonColumn.HeaderText = "";
      this.swapButtonColumn.Name = "swapButtonColumn";
      this.swapButtonColumn.ReadOnly = true;
      this.swapButtonColumn.Resizable = DataGridViewTriState.False;
      this.swapButtonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.swapButtonColumn.Width = 41;
      this.backImagePathDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.backImagePathDataGridViewTextBoxColumn.HeaderText = "裏面";
      this.backImagePathDataGridViewTextBoxColumn.Name = "backImagePathDataGridViewTextBoxColumn";
      this.backImagePathDataGridViewTextBoxColumn.ReadOnly = true;
      this.backImagePathDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
      this.backImagePathDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.dataGridViewCheckBoxColumn.DataPropertyName = "Checked";
      this.dataGridViewCheckBoxColumn.HeaderText = "";
      this.dataGridViewCheckBoxColumn.Name = "dataGridViewCheckBoxColumn";
      this.dataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.False;
      this.dataGridViewCheckBoxColumn.Visible = false;
      this.dataGridViewCheckBoxColumn.Width = 26;
      this.numberColumn.DataPropertyName = "Number";
      gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.numberColumn.DefaultCellStyle = gridViewCellStyle4;
      this.numberColumn.HeaderText = "No.";
      this.numberColumn.Name = "numberColumn";
      this.numberColumn.ReadOnly = true;
      this.numberColumn.Visible = false;
      this.numberColumn.Width = 40;
      this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
      this.numberDataGridViewTextBoxColumn.HeaderText = "Number";
      this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
      this.numberDataGridViewTextBoxColumn.Visible = false;
      this.scanImageDataBindingSource.DataSource = typeof (NameCardData);
      this.scanImageDataBindingSource.CurrentChanged += new EventHandler(this.scanImageDataBindingSource_CurrentChanged);
      this.registerButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.registerButton.DialogResult = DialogResult.OK;
      this.registerButton.ImageIndex = 0;
      this.registerButton.Location = new Point(577, 5);
      this.registerButton.MouseDownImage = null;
      this.registerButton.MouseOverImage = null;
      this.registerButton.Name = "registerButton";
      this.registerButton.Size = new Size(150, 40);
      this.registerButton.TabIndex = 0;
      this.registerButton.Text = "登録";
      this.registerButton.UseVisualStyleBackColor = true;
      this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.ImageIndex = 0;
      this.cancelButton.Location = new Point(731, 5);
      this.cancelButton.MouseDownImage = null;
      this.cancelButton.MouseOverImage = null;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(150, 40);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "キャンセル";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.scrollPanel.BorderStyle = BorderStyle.FixedSingle;
      this.scrollPanel.Controls.Add(this.scanImageDataGridView);
      this.scrollPanel.DataGridView = this.scanImageDataGridView;
      this.scrollPanel.Dock = DockStyle.Fill;
      this.scrollPanel.Location = new Point(10, 5);
      this.scrollPanel.Margin = new Padding(0);
      this.scrollPanel.Name = "scrollPanel";
      this.scrollPanel.Size = new Size(578, 536);
      this.scrollPanel.TabIndex = 1;
      this.nameCardDataContextMenuStrip.Items.AddRange(new ToolStripItem[5]
      {
        (ToolStripItem) this.rotate180ToolStripMenuItem,
        (ToolStripItem) this.swapToolStripMenuItem,
        (ToolStripItem) this.discardToolStripMenuItem,
        (ToolStripItem) this.cancelDiscardToolStripMenuItem,
        (ToolStripItem) this.clipImageToolStripMenuItem
      });
      this.nameCardDataContextMenuStrip.Name = "nameCardDataContextMenuStrip";
      this.nameCardDataContextMenuStrip.Size = new Size(214, 114);
      this.nameCardDataContextMenuStrip.Opening += new CancelEventHandler(this.nameCardDataContextMenuStrip_Opening);
      this.rotate180ToolStripMenuItem.Name = "rotate180ToolStripMenuItem";
      this.rotate180ToolStripMenuItem.Size = new Size(213, 22);
      this.rotate180ToolStripMenuItem.Text = "180°回転(&R)";
      this.rotate180ToolStripMenuItem.Click += new EventHandler(this.rotate180ToolStripMenuItem_Click);
      this.swapToolStripMenuItem.Name = "swapToolStripMenuItem";
      this.swapToolStripMenuItem.Size = new Size(213, 22);
      this.swapToolStripMenuItem.Text = "表面と裏面を入れ替え(&S)";
      this.swapToolStripMenuItem.Click += new EventHandler(this.swapToolStripMenuItem_Click);
      this.discardToolStripMenuItem.Name = "discardToolStripMenuItem";
      this.discardToolStripMenuItem.Size = new Size(213, 22);
      this.discardToolStripMenuItem.Text = "この画像をスキップ(&D)";
      this.discardToolStripMenuItem.Click += new EventHandler(this.discardToolStripMenuItem_Click);
      this.cancelDiscardToolStripMenuItem.Name = "cancelDiscardToolStripMenuItem";
      this.cancelDiscardToolStripMenuItem.Size = new Size(213, 22);
      this.cancelDiscardToolStripMenuItem.Text = "スキップの取り消し(&C)";
      this.cancelDiscardToolStripMenuItem.Click += new EventHandler(this.cancelDiscardToolStripMenuItem_Click);
      this.clipImageToolStripMenuItem.Name = "clipImageToolStripMenuItem";
      this.clipImageToolStripMenuItem.Size = new Size(213, 22);
      this.clipImageToolStripMenuItem.Text = "画像切り抜き位置の調整(&A)";
      this.clipImageToolStripMenuItem.Click += new EventHandler(this.clipImageToolStripMenuItem_Click);
      this.borderAdjustPanel.Controls.Add(this.borderAdjustLinkLabel);
      this.borderAdjustPanel.Dock = DockStyle.Bottom;
      this.borderAdjustPanel.Location = new Point(10, 541);
      this.borderAdjustPanel.Name = "borderAdjustPanel";
      this.borderAdjustPanel.Padding = new Padding(0, 0, 10, 0);
      this.borderAdjustPanel.Size = new Size(878, 24);
      this.borderAdjustPanel.TabIndex = 2;
      this.borderAdjustLinkLabel.ActiveLinkColor = Color.White;
      this.borderAdjustLinkLabel.Dock = DockStyle.Right;
      this.borderAdjustLinkLabel.LinkColor = Color.White;
      this.borderAdjustLinkLabel.Location = new Point(742, 0);
      this.borderAdjustLinkLabel.Name = "borderAdjustLinkLabel";
      this.borderAdjustLinkLabel.Size = new Size(126, 24);
      this.borderAdjustLinkLabel.TabIndex = 0;
      this.borderAdjustLinkLabel.TabStop = true;
      this.borderAdjustLinkLabel.Text = "ボーダー値の調整";
      this.borderAdjustLinkLabel.TextAlign = ContentAlignment.MiddleRight;
      this.borderAdjustLinkLabel.VisitedLinkColor = Color.White;
      this.borderAdjustLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.imagePositionLinkLabel_LinkClicked);
      this.ocrResultPanel.Controls.Add(this.ocrResultGroupBox);
      this.ocrResultPanel.Dock = DockStyle.Right;
      this.ocrResultPanel.Location = new Point(588, 5);
      this.ocrResultPanel.Name = "ocrResultPanel";
      this.ocrResultPanel.Padding = new Padding(10, 5, 5, 5);
      this.ocrResultPanel.Size = new Size(300, 536);
      this.ocrResultPanel.TabIndex = 1;
      this.ocrResultGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.ocrResultGroupBox.Controls.Add(this.ocrResultDataGridViewScrollPanel);
      this.ocrResultGroupBox.Controls.Add(this.ocrReInvokePanel);
      this.ocrResultGroupBox.Controls.Add(this.ocrDescriptionPanel);
      this.ocrResultGroupBox.Location = new Point(10, 0);
      this.ocrResultGroupBox.Name = "ocrResultGroupBox";
      this.ocrResultGroupBox.Padding = new Padding(10, 5, 10, 10);
      this.ocrResultGroupBox.Size = new Size(290, 536);
      this.ocrResultGroupBox.TabIndex = 0;
      this.ocrResultGroupBox.TabStop = false;
      this.ocrResultGroupBox.Text = "OCR結果";
      this.ocrResultDataGridViewScrollPanel.BorderStyle = BorderStyle.FixedSingle;
      this.ocrResultDataGridViewScrollPanel.Controls.Add(this.ocrResultDataGridView);
      this.ocrResultDataGridViewScrollPanel.DataGridView = this.ocrResultDataGridView;
      this.ocrResultDataGridViewScrollPanel.Dock = DockStyle.Fill;
      this.ocrResultDataGridViewScrollPanel.Location = new Point(10, 103);
      this.ocrResultDataGridViewScrollPanel.Margin = new Padding(0);
      this.ocrResultDataGridViewScrollPanel.Name = "ocrResultDataGridViewScrollPanel";
      this.ocrResultDataGridViewScrollPanel.Size = new Size(270, 423);
      this.ocrResultDataGridViewScrollPanel.TabIndex = 3;
      this.ocrResultDataGridView.AllowUserToResizeColumns = false;
      this.ocrResultDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.ocrResultDataGridView.AutoGenerateColumns = false;
      this.ocrResultDataGridView.BorderStyle = BorderStyle.None;
      this.ocrResultDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
      gridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle5.BackColor = Color.FromArgb(200, 200, 200);
      gridViewCellStyle5.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      gridViewCellStyle5.ForeColor = Color.FromArgb(40, 40, 40);
      gridViewCellStyle5.SelectionBackColor = Color.FromArgb(200, 200, 200);
      gridViewCellStyle5.SelectionForeColor = Color.FromArgb(40, 40, 40);
      gridViewCellStyle5.WrapMode = DataGridViewTriState.True;
      this.ocrResultDataGridView.ColumnHeadersDefaultCellStyle = gridViewCellStyle5;
      this.ocrResultDataGridView.ColumnHeadersVisible = false;
      this.ocrResultDataGridView.Columns.AddRange((DataGridViewColumn) this.keyDataGridViewTextBoxColumn, (DataGridViewColumn) this.valueDataGridViewTextBoxColumn);
      this.ocrResultDataGridView.DataSource = this.ocrResultDataBindingSource;
      gridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle6.BackColor = Color.FromArgb(48, 48, 48);
      gridViewCellStyle6.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      gridViewCellStyle6.ForeColor = Color.White;
      gridViewCellStyle6.SelectionBackColor = Color.FromArgb(96, 96, 96);
      gridViewCellStyle6.SelectionForeColor = Color.White;
      gridViewCellStyle6.WrapMode = DataGridViewTriState.False;
      this.ocrResultDataGridView.DefaultCellStyle = gridViewCellStyle6;
      this.ocrResultDataGridView.DoubleBuffered = true;
      this.ocrResultDataGridView.IsBusy = false;
      this.ocrResultDataGridView.Location = new Point(0, 0);
      this.ocrResultDataGridView.Name = "ocrResultDataGridView";
      this.ocrResultDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      this.ocrResultDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.ocrResultDataGridView.ScrollBars = ScrollBars.None;
      this.ocrResultDataGridView.Size = new Size(269, 423);
      this.ocrResultDataGridView.TabIndex = 0;
      this.ocrResultDataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.ocrResultDataGridView_CellEndEdit);
      this.ocrResultDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.ocrResultDataGridView_CellPainting);
      this.ocrResultDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.ocrResultDataGridView_EditingControlShowing);
      this.keyDataGridViewTextBoxColumn.DataPropertyName = "Key";
      gridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopRight;
      gridViewCellStyle7.BackColor = Color.FromArgb(96, 96, 96);
      gridViewCellStyle7.ForeColor = Color.White;
      gridViewCellStyle7.SelectionBackColor = Color.Gray;
      gridViewCellStyle7.SelectionForeColor = Color.White;
      this.keyDataGridViewTextBoxColumn.DefaultCellStyle = gridViewCellStyle7;
      this.keyDataGridViewTextBoxColumn.HeaderText = "Key";
      this.keyDataGridViewTextBoxColumn.Name = "keyDataGridViewTextBoxColumn";
      this.keyDataGridViewTextBoxColumn.ReadOnly = true;
      this.keyDataGridViewTextBoxColumn.Width = 90;
      this.valueDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
      gridViewCellStyle8.WrapMode = DataGridViewTriState.True;
      this.valueDataGridViewTextBoxColumn.DefaultCellStyle = gridViewCellStyle8;
      this.valueDataGridViewTextBoxColumn.HeaderText = "Value";
      this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
      this.valueDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
      this.valueDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      this.ocrResultDataBindingSource.DataSource = typeof (OcrResultData);
      this.ocrReInvokePanel.Controls.Add(this.ocrReInvokeButton);
      this.ocrReInvokePanel.Controls.Add(this.ocrLanguageComboBox);
      this.ocrReInvokePanel.Dock = DockStyle.Top;
      this.ocrReInvokePanel.Location = new Point(10, 61);
      this.ocrReInvokePanel.Name = "ocrReInvokePanel";
      this.ocrReInvokePanel.Size = new Size(270, 42);
      this.ocrReInvokePanel.TabIndex = 0;
      this.ocrReInvokeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.ocrReInvokeButton.ImageIndex = 0;
      this.ocrReInvokeButton.Location = new Point(196, 0);
      this.ocrReInvokeButton.MouseDownImage = null;
      this.ocrReInvokeButton.MouseOverImage = null;
      this.ocrReInvokeButton.Name = "ocrReInvokeButton";
      this.ocrReInvokeButton.Size = new Size(75, 40);
      this.ocrReInvokeButton.TabIndex = 1;
      this.ocrReInvokeButton.Text = "再認識";
      this.ocrReInvokeButton.UseVisualStyleBackColor = true;
      this.ocrReInvokeButton.Click += new EventHandler(this.ocrReInvokeButton_Click);
      this.ocrLanguageComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.ocrLanguageComboBox.BackColor = Color.FromArgb(48, 48, 48);
      this.ocrLanguageComboBox.DataSource = this.ocrLanguageDataBindingSource;
      this.ocrLanguageComboBox.DisplayMember = "DisplayName";
      this.ocrLanguageComboBox.DrawMode = DrawMode.OwnerDrawFixed;
      this.ocrLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ocrLanguageComboBox.ForeColor = Color.White;
      this.ocrLanguageComboBox.FormattingEnabled = true;
      this.ocrLanguageComboBox.IntegralHeight = false;
      this.ocrLanguageComboBox.ItemHeight = 34;
      this.ocrLanguageComboBox.Location = new Point(3, 0);
      this.ocrLanguageComboBox.Name = "ocrLanguageComboBox";
      this.ocrLanguageComboBox.Size = new Size(160, 40);
      this.ocrLanguageComboBox.TabIndex = 0;
      this.ocrLanguageComboBox.ValueMember = "Language";
      this.ocrLanguageDataBindingSource.DataSource = typeof (OcrLanguageData);
      this.ocrDescriptionPanel.Controls.Add(this.label1);
      this.ocrDescriptionPanel.Dock = DockStyle.Top;
      this.ocrDescriptionPanel.Location = new Point(10, 23);
      this.ocrDescriptionPanel.Name = "ocrDescriptionPanel";
      this.ocrDescriptionPanel.Size = new Size(270, 38);
      this.ocrDescriptionPanel.TabIndex = 0;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(0, 0);
      this.label1.MaximumSize = new Size(265, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(249, 36);
      this.label1.TabIndex = 2;
      this.label1.Text = "表面のOCR結果を表示しています。裏面にはOCRを実行して保存することはできません。";
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(904, 679);
      this.FormBorderStyle = FormBorderStyle.Sizable;
      this.MinimumSize = new Size(600, 250);
      this.Name = nameof (ScanImageListPopup);
      this.Resizable = true;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "DA-1　取得画像の確認";
      this.TopMost = true;
      this.FormClosed += new FormClosedEventHandler(this.ScanImageListPopup_FormClosed);
      this.Load += new EventHandler(this.ScanImageListPopup_Load);
      this.Shown += new EventHandler(this.ScanImageListPopup_Shown);
      this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
      this.bottomPanel.ResumeLayout(false);
      this.centerPanel.ResumeLayout(false);
      this.ClientAreaPanel.ResumeLayout(false);
      ((ISupportInitialize) this.scanImageDataGridView).EndInit();
      ((ISupportInitialize) this.scanImageDataBindingSource).EndInit();
      this.scrollPanel.ResumeLayout(false);
      this.nameCardDataContextMenuStrip.ResumeLayout(false);
      this.borderAdjustPanel.ResumeLayout(false);
      this.ocrResultPanel.ResumeLayout(false);
      this.ocrResultGroupBox.ResumeLayout(false);
      this.ocrResultDataGridViewScrollPanel.ResumeLayout(false);
      ((ISupportInitialize) this.ocrResultDataGridView).EndInit();
      ((ISupportInitialize) this.ocrResultDataBindingSource).EndInit();
      this.ocrReInvokePanel.ResumeLayout(false);
      ((ISupportInitialize) this.ocrLanguageDataBindingSource).EndInit();
      this.ocrDescriptionPanel.ResumeLayout(false);
      this.ocrDescriptionPanel.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
