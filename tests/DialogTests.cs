using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Backup;
using LansaNo.Briterel.Common.Forms.Common;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>ジョブの結果を左右するダイアログを、呼び出し元と同じように開いて操作する</summary>
    public class DialogTests
    {
        /// <summary>ダイアログが表示されたら操作を行い、ShowDialog の結果を返す</summary>
        private static DialogResult ShowAndDo(Form form, System.Action action)
        {
            // The handler runs once the form is on screen, inside ShowDialog's own message loop.
            // So the action can click buttons, and the call below returns the result those clicks
            // set.
            form.Shown += (s, e) => action();
            return form.ShowDialog();
        }

        [Fact]
        public void A8_BackupExpandMethodIsTheChosenOne()
        {
            using (var form = new SelectCatseye2BackupExpandMethodPopup { StockName = "会社", BoxName = "ボックス1" })
            {
                var ok = TestUtil.Field<Button>(form, "okButton");
                // Starts true so the assert fails if the Shown handler never ran. OK must stay
                // disabled until an expand method is chosen.
                bool enabledBeforeChoice = true;
                DialogResult result = ShowAndDo(form, () =>
                {
                    enabledBeforeChoice = ok.Enabled;
                    TestUtil.Field<RadioButton>(form, "overwriteToFolderRadioButton").Checked = true;
                    ok.PerformClick();
                });
                Assert.False(enabledBeforeChoice);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(Catseye2BackupExpandMethod.OverwriteToFolder, form.BackupExpandMethod);
            }
            // With no box name the add-to-box option is hidden. Closing without OK leaves the
            // method Unknown.
            using (var form = new SelectCatseye2BackupExpandMethodPopup { StockName = "会社", BoxName = null })
            {
                bool boxChoiceShown = true;
                ShowAndDo(form, () =>
                {
                    boxChoiceShown = TestUtil.Field<RadioButton>(form, "addToBoxRadioButton").Visible;
                    form.Close();
                });
                Assert.False(boxChoiceShown);
                Assert.Equal(Catseye2BackupExpandMethod.Unknown, form.BackupExpandMethod);
            }
        }

        [Fact]
        public void A8_PasswordPopupRefusesEmptyAndReturnsTheInput()
        {
            using (var form = new ConfirmPasswordPopup())
            {
                var ok = TestUtil.Field<Button>(form, "okButton");
                // Starts true for the same reason: an untouched popup must not allow OK with an
                // empty password.
                bool enabledWhenEmpty = true;
                DialogResult result = ShowAndDo(form, () =>
                {
                    enabledWhenEmpty = ok.Enabled;
                    TestUtil.Field<TextBox>(form, "passwordTextBox").Text = "pass1234";
                    ok.PerformClick();
                });
                Assert.False(enabledWhenEmpty);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("pass1234", form.InputPassword);
            }
        }
    }
}
