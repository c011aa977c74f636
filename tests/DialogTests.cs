using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Backup;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>ジョブの結果を左右するダイアログを、呼び出し元と同じように開いて操作する</summary>
    public class DialogTests
    {
        /// <summary>ダイアログが表示されたら操作を行い、ShowDialog の結果を返す</summary>
        private static DialogResult ShowAndDo(Form form, System.Action action)
        {
            form.Shown += (s, e) => action();
            return form.ShowDialog();
        }

        [Fact]
        public void A8_BackupExpandMethodIsTheChosenOne()
        {
            using (var form = new SelectCatseye2BackupExpandMethodPopup { StockName = "会社", BoxName = "ボックス1" })
            {
                var ok = TestUtil.Field<Button>(form, "okButton");
                DialogResult result = ShowAndDo(form, () =>
                {
                    Assert.False(ok.Enabled);
                    TestUtil.Field<RadioButton>(form, "overwriteToFolderRadioButton").Checked = true;
                    ok.PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(Catseye2BackupExpandMethod.OverwriteToFolder, form.BackupExpandMethod);
            }
            using (var form = new SelectCatseye2BackupExpandMethodPopup { StockName = "会社", BoxName = null })
            {
                ShowAndDo(form, () =>
                {
                    Assert.False(TestUtil.Field<RadioButton>(form, "addToBoxRadioButton").Visible);
                    form.Close();
                });
                Assert.Equal(Catseye2BackupExpandMethod.Unknown, form.BackupExpandMethod);
            }
        }
    }
}
