using System;
using System.ComponentModel;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Export;
using LansaNo.Briterel.Common.Dao.Export.Excel;
using LansaNo.Briterel.Common.Dao.Export.VCard;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Export;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// 名刺データの書き出しを行うコントローラ
    /// </summary>
    public class ExportController : BaseController
    {
        /// <summary>
        /// ExportControllerオブジェクトを生成する
        /// </summary>
        /// <param name="owner">親画面</param>
        public ExportController(IWin32Window owner) : base(owner)
        {
        }

        /// <summary>
        /// 書き出す形式とファイルを選び、名刺データを書き出す
        /// </summary>
        /// <param name="model">名刺データベースのモデル</param>
        /// <param name="name">既定のファイル名</param>
        /// <returns>処理結果</returns>
        public ProcessResult ExportFile(NameCardDatabaseModel model, string name)
        {
            try
            {
                using (SelectExportFileFormatPopup popup = new SelectExportFileFormatPopup(name))
                {
                    if (popup.ShowDialog(this.owner) != DialogResult.OK)
                    {
                        return ProcessResult.Cancel;
                    }

                    ExportFileWriter writer = this.CreateWriter(model, popup.ExportFileType, popup.ExportFilePath);
                    if (writer == null)
                    {
                        MessagePopup.WarnUnsupportedFileFormat(this.owner);
                        return ProcessResult.Fail;
                    }

                    using (writer)
                    using (ProgressPopup progressPopup = new ProgressPopup())
                    {
                        progressPopup.SummaryMessage = "名刺データを書き出し中．．．";
                        progressPopup.BackgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                        {
                            writer.Write(model.GetNameCardList());
                        };
                        progressPopup.ShowDialog(this.owner);
                        if (progressPopup.Error != null)
                        {
                            throw new Exception("名刺データの書き出しに失敗", progressPopup.Error);
                        }
                    }
                    MessagePopup.InfoCompleteDataExport(this.owner);
                    return ProcessResult.Success;
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// 形式と機種に合った書き出しクラスを生成する（対応していない形式はnull）
        /// </summary>
        private ExportFileWriter CreateWriter(NameCardDatabaseModel model, FileType fileType, string filePath)
        {
            if (fileType == FileType.VCard21)
            {
                return new ExportVCard21Writer(model, filePath);
            }
            if (fileType != FileType.Xls && fileType != FileType.Xlsx)
            {
                return null;
            }
            switch (model.DeviceId)
            {
                case DeviceIds.Catseye:
                    return new CatseyeExportExcelWriter(model, filePath);
                case DeviceIds.Catseye2:
                    return new Catseye2ExportExcelWriter(model, filePath);
                case DeviceIds.Catseye3:
                    return new Catseye3ExportExcelWriter(model, filePath);
                case DeviceIds.Coyote:
                    return new CoyoteExportExcelWriter(model, filePath);
                default:
                    return new CaracalExportExcelWriter(model, filePath);
            }
        }
    }
}
