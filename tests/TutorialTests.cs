using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Tutorial;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Remoting;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>A10: ヘルプメニューの 3 つのチュートリアルを TutorialPopup で最後のページまで進み、最初まで戻る。初期設定のチュートリアルはスキャナーの代わりで最後まで進む</summary>
    [Collection("Daemon")]
    public class TutorialTests : IClassFixture<DeviceJobTests.Daemon>
    {
        private readonly DeviceJobTests.Daemon daemon;

        /// <summary>
        /// The daemon fixture is shared, and the "Daemon" collection keeps these tests from running
        /// in parallel with other tests that use it.
        /// </summary>
        public TutorialTests(DeviceJobTests.Daemon daemon)
        {
            this.daemon = daemon;
        }

        [Theory]
        [InlineData(TutorialStep.CaracalUsageStart, TutorialStep.CaracalUsageWhenErrorLedLighting)]
        [InlineData(TutorialStep.BriterelUsageStart, TutorialStep.BriterelUsageAboutAutoSaveFunction)]
        [InlineData(TutorialStep.LanConnectUsageStart, TutorialStep.LanConnectUsageConfirmWithNetwork)]
        public void WalksPagesForwardAndBack(TutorialStep start, TutorialStep end)
        {
            var popup = new TutorialPopup(start, end);
            popup.Show();
            Button next = TestUtil.Field<Button>(popup, "nextButton");
            Button prev = TestUtil.Field<Button>(popup, "prevButton");
            System.Func<TutorialStep> page = () => TestUtil.Field<BaseTutorialContainer>(popup, "currentContainer").TutorialStep;

            var forward = new List<TutorialStep> { page() };
            Assert.False(prev.Enabled);
            // The cap of 10 ends the loop if Next never reaches the end page; the count assert
            // then fails instead of the test hanging.
            while (page() != end && forward.Count <= 10)
            {
                next.PerformClick();
                forward.Add(page());
                Assert.Equal(TestUtil.Field<BaseTutorialContainer>(popup, "currentContainer").Title, popup.Text);
            }
            // Steps are consecutive enum values, so a walk from start to end visits end − start +
            // 1 pages; values 3 through 7, for example, give 5 pages.
            Assert.Equal((int)end - (int)start + 1, forward.Count);
            Assert.Equal("おわり", next.Text);

            var back = new List<TutorialStep> { page() };
            while (page() != start && back.Count <= 10)
            {
                prev.PerformClick();
                back.Add(page());
            }
            // The backward walk, reversed, must equal the forward one, so each Prev click goes
            // back exactly one page.
            back.Reverse();
            Assert.Equal(forward, back);
            Assert.False(prev.Enabled);

            // Next on the last page ends the tutorial, and the popup may be disposed or only
            // hidden.
            for (int i = 0; i < forward.Count; i++) next.PerformClick();
            Assert.True(popup.IsDisposed || !popup.Visible);
        }

        /// <summary>
        /// A10: 初期設定のチュートリアル（DA-1.exe /Tdnx100、ようこそ！から）を新しいユーザー（ライブラリなし）が最後まで進むと、
        /// 本体の表示名・時刻・パスワード・ネットワークの設定が変わり、作ったストックが自動保存の設定の保存先になる
        /// </summary>
        [Fact]
        public void CaracalSettingWalksToTheEndAndSetsTheDevice()
        {
            const string serial = "DNX100A9";
            Assert.Equal(ProcessResult.Success, new ApplicationController(null).InitializeApplication(new string[0]));
            SystemDatabaseModel system = SystemDatabaseModel.Instance;
            // Every library is removed so the tutorial runs as a new user; the Single() call
            // further down relies on the tutorial's library being the only one.
            foreach (LibraryManagementData old in system.SelectAllLibrary())
            {
                system.DeleteStockDataByLibraryId(old.LibraryId);
                system.DeleteLibraryManagementData(old);
            }
            // The device is registered against the test daemon's scanner port.
            system.InsertDeviceManagementData(new DeviceManagementData { SerialNumber = serial, DeviceId = (int)DeviceIds.Caracal, DeviceName = serial,
                StaticIp = "127.0.0.1", StaticPortNumber = this.daemon.Scanner.TcpPort });
            DeviceManagementData device = null;
            // This waits until the device is known and authenticated. device keeps the last value
            // read, and the time and network checks use it.
            Assert.True(DaemonTests.WaitFor(() => (device = BriterelIpcClient.GetDeviceData(serial)) != null && device.Authenticated));

            var popup = new TutorialPopup(TutorialStep.TutorialStart, TutorialStep.TutorialEnd);
            popup.Show();
            Button next = TestUtil.Field<Button>(popup, "nextButton");
            System.Func<BaseTutorialContainer> page = () => TestUtil.Field<BaseTutorialContainer>(popup, "currentContainer");
            // The fields are read from whichever container is current when the call is made.
            T Field<T>(string name) { return TestUtil.Field<T>(page(), name); }
            var seen = new List<string>();
            // The two handlers answer, in order, the dialogs opened during the walk; seen records
            // their type names and is checked after the walk.
            using (ImportExportTests.Drive(seen, f =>
            {
                TestUtil.Field<TextBox>(f, "subnet2TextBox").Text = "255";
                TestUtil.Field<TextBox>(f, "subnet3TextBox").Text = "255";
                TestUtil.Field<Button>(f, "okButton").PerformClick();
            }, f => f.Close()))
            {
                while (page().TutorialStep != TutorialStep.CaracalSettingDetectedConnection) next.PerformClick();
                // The serial entered must match the device registered above.
                Field<TextBox>("serialNumberTextBox").Text = serial;
                next.PerformClick();
                Assert.Equal(TutorialStep.CaracalSettingInitializeDisplayNameAndSystemTime, page().TutorialStep);
                Field<TextBox>("deviceNameTextBox").Text = "Reception";
                Field<TextBox>("yearTextBox").Text = "2030";
                next.PerformClick();
                Field<RadioButton>("passwordOnRadioButton").Checked = true;
                Field<TextBox>("inputPasswordTextBox").Text = "abcd";
                Field<TextBox>("inputConfirmPasswordTextBox").Text = "abcd";
                // This button opens the network settings popup that the first handler answers.
                Field<Button>("lanSettingButton").PerformClick();
                next.PerformClick();
                Assert.Equal(TutorialStep.CaracalSettingSelectSaveTarget, page().TutorialStep);
                // Up to 30 clicks finish the remaining pages; the loop stops as soon as the popup
                // closes.
                for (int i = 0; i < 30 && !popup.IsDisposed && popup.Visible; i++) next.PerformClick();
            }
            Assert.True(popup.IsDisposed || !popup.Visible);
            Assert.Equal(new[] { "CaracalNetworkSettingsPopup", "SMessageBox" }, seen);

            Assert.Equal("Reception", this.daemon.Scanner.DeviceName);
            Assert.Equal("abcd", this.daemon.Scanner.AccessPass);
            var controller = new CaracalDeviceController(null);
            Assert.Equal(2030, controller.GetTimeSettings(device).Year);
            Assert.Equal("255.255.255.0", controller.GetNetworkSettings(device).SubnetMask);
            // The stock the tutorial creates is named after the serial number.
            StockManagementData stock = system.SelectByStockName(serial, system.SelectAllLibrary().Single().LibraryId);
            Assert.Equal(stock.StockId, BriterelIpcClient.GetCaracalAutoSaveSettings(serial).SaveTargetID);
        }
    }
}
