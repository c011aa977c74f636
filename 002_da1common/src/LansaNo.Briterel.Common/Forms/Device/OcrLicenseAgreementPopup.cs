/*
 * Shows the OCR license text in a read-only text box and lets the user accept or decline it, print
 * it, or leave the dialog. The next button starts disabled and is enabled only while the agree
 * radio button is checked; it closes the dialog with OK, the back button with Retry, and the
 * cancel button with Cancel. Printing uses the printingLine field, which is shared across
 * PrintPage calls so that a long text continues onto further pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// スキャン用OCRライセンス付属の使用許諾契約ポップアップ
    /// </summary>
    public partial class OcrLicenseAgreementPopup : BaseDialog
    {
        /// <summary>
        /// Character offset (not a line count) into the line-ending-normalized license text where
        /// the next printed line starts; it is reset to 0 before printing and after the last page.
        /// </summary>
        private int printingLine;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OcrLicenseAgreementPopup()
        {
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// ラジオボタンに変化があった時の処理
        /// (使用許諾契約の条項に同意する、同意しない) 
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // If neither radio button is checked, the next button keeps its current state.
            try
            {
                //ボタンが有効、無効化を切り替えるだけ
                if (agreeRadioButton.Checked)
                {
                    //次へボタン
                    nextButton.Enabled = true;
                }
                else if (disagreeRadioButton.Checked)
                {
                    //次へボタン
                    nextButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LansaNo.Briterel.Common.Util.Logger.Error("想定外のエラー発生", ex);
            }
        }

        /// <summary>
        /// 印刷ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                //初期選択のプリンタ名を指定
                printDocument.PrinterSettings.PrinterName = "PDF Complete";

                //ダイアログボックスを出して訊く
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // Restart from the first character so a reprint does not continue from where
                    // an earlier job stopped.
                    this.printingLine = 0;

                    // Copy the settings chosen in the dialog back to the document so the selected
                    // printer is the one used.
                    printDocument.PrinterSettings = printDialog.PrinterSettings;

                    //印刷
                    printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                LansaNo.Briterel.Common.Util.Logger.Error("想定外のエラー発生", ex);
            }
        }

        /// <summary>
        /// 印刷を開始したときの処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">印刷ドキュメントイベントクラス</param>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                string text = this.licenseAgreementTextBox.Text;
                // Replace CRLF before lone CR; in the reverse order each CRLF would become two
                // breaks and print an extra blank line.
                text = text.Replace("\r\n", "\n");
                text = text.Replace("\r", "\n");

                // Each page starts at the top-left corner of the margin area.
                int x = e.MarginBounds.Left;
                int y = e.MarginBounds.Top;

                //印刷するフォント
                using (System.Drawing.Font font = new System.Drawing.Font(this.licenseAgreementTextBox.Font.FontFamily, 10.5f))
                {
                    //一行ずつ印刷する
                    while (y + font.Height < e.MarginBounds.Bottom && this.printingLine < text.Length)
                    {
                        string str = string.Empty;

                        //１行印刷文字未計算分ループ
                        while (this.printingLine < text.Length)
                        {
                            // A newline ends the current line and is consumed, so it is never
                            // drawn. For example, "ab\ncd" prints "ab" (offset moves from 0 to 3),
                            // then "cd" (offset 5, the end).
                            if (text[this.printingLine] == '\n')
                            {
                                this.printingLine++;
                                break;
                            }

                            // Characters are added one at a time and the line is re-measured after
                            // each one to find where it must wrap.
                            str += text[this.printingLine];

                            //印字文章幅を取得
                            if (e.Graphics.MeasureString(str, font).Width > e.MarginBounds.Width)
                            {
                                //印字枠オーバ時に最後に取得した１文字を削除して改行ループを中断する
                                str = str.Substring(0, str.Length - 1);
                                break;
                            }

                            // The offset advances only after a character fits; on overflow it
                            // stays put, so the removed character starts the next line.
                            this.printingLine++;
                        }

                        //印刷色
                        using (SolidBrush brush = new SolidBrush(this.BackColor))
                        {
                            //印刷枠内に改行した分出力
                            e.Graphics.DrawString(str, font, brush, x, y);
                        }

                        // Each line moves down by the font height plus 5 extra units of spacing.
                        y += ((int)(font.GetHeight(e.Graphics))) + 5;
                    }
                }

                //最終行印刷
                if (this.printingLine >= text.Length)
                {
                    // Once all the text is printed, stop the job and reset the offset for the next
                    // print.
                    e.HasMorePages = false;
                    this.printingLine = 0;
                }
                else
                {
                    // Text remains, so PrintPage runs again for a new page and resumes at
                    // printingLine.
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                LansaNo.Briterel.Common.Util.Logger.Error("想定外のエラー発生", ex);
            }
        }

        /// <summary>
        /// OCRライセンス付属の使用許諾契約ポップアップLoadイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OcrLicenseAgreementPopup_Load(object sender, EventArgs e)
        {
            // The text box is grown to the full wrapped height of its text, so the scroll panel
            // scrolls the whole box instead of the box scrolling itself. The measuring width is 6
            // less than the box width, and the height limit is 65535, the same as the box's
            // maximum height.
            try
            {
                // コンテンツ部分の高さを再計算し、テキストボックスの高さにする
                var textSize =
                    TextRenderer.MeasureText(this.licenseAgreementTextBox.Text
                        , this.licenseAgreementTextBox.Font
                        , new Size(
                            this.licenseAgreementTextBox.Width - 6
                                , UInt16.MaxValue)
                        , TextFormatFlags.WordBreak);
                this.licenseAgreementTextBox.Size
                    = new Size(this.licenseAgreementTextBox.Width, textSize.Height);
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                // Unlike the other handlers, a failure while loading is shown to the user as well
                // as logged.
                MessagePopup.ErrorRaiseException(null, ex);
            }
        }

        #endregion
    }
}
