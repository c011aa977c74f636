using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller.Daemon;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Stubs.CaracalScanner;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>常駐プログラム：機器の監視、スキャンの受信と登録、OCR の認証</summary>
    [Collection("Daemon")]
    public class DaemonTests
    {
        /// <summary>
        /// The timeout is shortened once for the class. These tests share the "Daemon" collection
        /// with DeviceJobTests, so xUnit runs them one at a time.
        /// </summary>
        static DaemonTests()
        {
            TestUtil.ShortenCaracalTimeout();
        }

        /// <summary>条件が満たされるまで（最長 20 秒）メッセージを処理しながら待つ</summary>
        internal static bool WaitFor(Func<bool> condition)
        {
            // The limit is 20 seconds. The condition is checked once more after the loop, so it
            // still counts if it turns true just at the limit.
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < limit)
            {
                // Timers, forms and handlers of the daemon run on this thread, so they only make
                // progress while messages are pumped here.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>スキャナーの代わりを起動し、システムデータベースに静的 IP（このマシン）で登録する</summary>
        private static Scanner StartScanner(string serialNumber)
        {
            Scanner scanner = new Scanner { TcpPort = 0, UdpPort = 0, SerialNumber = serialNumber, Log = TextWriter.Null };
            scanner.Start();
            // Initialize runs before the device row is written, so the insert goes into a ready
            // system database.
            SystemDatabaseModel.Instance.Initialize();
            var data = new DeviceManagementData { SerialNumber = serialNumber, DeviceId = (int)DeviceIds.Caracal, DeviceName = serialNumber,
                StaticIp = "127.0.0.1", StaticPortNumber = scanner.TcpPort };
            // Any row left by an earlier run is removed first, so the registered port is always
            // this scanner's new port.
            SystemDatabaseModel.Instance.DeleteDeviceData(data);
            SystemDatabaseModel.Instance.InsertDeviceManagementData(data);
            return scanner;
        }

        /// <summary>D1: 常駐のフォームが機器の監視を始め、登録済みのスキャナーに接続して認証し、終了で切断する</summary>
        [Fact]
        public void DaemonFindsScannerAndStops()
        {
            // Each test uses its own serial number, so controllers and rows from other tests are
            // never mistaken for this one.
            Scanner scanner = StartScanner("DNX100D1");
            try
            {
                using (DummyForm form = new DummyForm())
                {
                    form.Show();
                    Assert.True(WaitFor(() => DeviceManager.Instance.GetCaracalController("DNX100D1") != null
                        && DeviceManager.Instance.GetCaracalController("DNX100D1").Authenticated));
                    DeviceManager.Instance.Terminate();
                    // Terminate must drop the controller, not just disconnect it.
                    Assert.Null(DeviceManager.Instance.GetCaracalController("DNX100D1"));
                }
            }
            finally
            {
                scanner.Stop();
            }
        }

        /// <summary>D2: 自動取り込み（確認する・文字認識する）で受信した 2 枚は、文字認識が OCR の認証で拒まれたあと、
        /// 登録の前に取得画像の確認（ScanImageListPopup）に出て、「登録」でストックに入る</summary>
        [Fact]
        public void ScannedCardIsRegisteredIntoStock()
        {
            Scanner scanner = StartScanner("DNX100D2");
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            var library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = "受信", Path = TestUtil.NewTempDir(), DisplayOrder = model.GetLibraryMaxDisplayOrder() + 1 };
            model.InsertLibraryManagementData(library);
            var stock = new StockManagementData { StockId = GuidFactory.CreateNewId(), StockName = "DNX100", LibraryId = library.LibraryId, Path = library.Path, DeviceId = (int)DeviceIds.Caracal, SerialNumber = "DNX100D2", DisplayOrder = 1 };
            // The stock's own database is created before the stock is registered in the system
            // database.
            using (NameCardDatabaseModel m = NameCardDatabaseModel.Initialize(stock)) m.CreateDatabase();
            model.InsertStockManagementData(stock);
            CommonSettings.IsShowCaracalNotify = false;   // 未取得画像の通知のバルーン（Mono では画面）を後のテストの画面に混ぜない
            CommonSettings.SetIsFirstScanFalse("DNX100D2");   // 初回の画像位置の調整（AdjustImagePositionPopup）は出さない
            DaemonIpcServer.Instance.SetCaracalAutoSaveSettings("DNX100D2", new CaracalAutoSaveSettingsData {
                SerialNumber = "DNX100D2", Edited = true, IsExecuteAutoSave = true, IsAutoStart = true, IsConfirmImage = true, IsExecuteOcr = true,
                SaveTargetDataKind = DataKind.Stock, SaveTargetID = stock.StockId });
            string logPath = Path.Combine(TestUtil.NewTempDir(), "daemon.log");
            // The log goes to its own file, so the tick handler can read exactly what was logged
            // before the list appeared.
            Logger.Initialize(logPath);
            Func<int> count = () => { using (NameCardDatabaseModel m = NameCardDatabaseModel.Initialize(stock)) return m.NameCardCount; };
            // The -1 and null values mean the confirmation popup was never seen.
            int listed = -1, countWhenListed = -1;
            string logWhenListed = null;
            // This Windows Forms timer ticks on the UI thread during WaitFor's DoEvents, so it can
            // press a button on the popup while the test is waiting.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // 取得画像の確認が開いたら、その時の枚数・登録数・ログを見て「登録」
                ScanImageListPopup popup = Application.OpenForms.OfType<ScanImageListPopup>().FirstOrDefault(f => f.Visible);
                if (popup == null) return;
                // The timer is stopped first, so a later tick cannot handle the same popup a
                // second time.
                timer.Stop();
                listed = popup.NameCardeList.Count;
                // The count is 0 at this point, which shows that nothing is registered before the
                // user confirms.
                countWhenListed = count();
                logWhenListed = File.ReadAllText(logPath);
                TestUtil.Field<Button>(popup, "registerButton").PerformClick();
            };
            try
            {
                scanner.Scan();
                System.Threading.Thread.Sleep(1100);   // 受信画像のファイル名は読み取り時刻（秒）
                scanner.Scan();
                // The timer is started before the form, so it is already running when the daemon
                // opens the popup.
                timer.Start();
                using (DummyForm form = new DummyForm())
                {
                    form.Show();
                    Assert.True(WaitFor(() => count() == 2));
                    DeviceManager.Instance.Terminate();
                }
                Assert.Equal(2, listed);
                Assert.Equal(0, countWhenListed);
                // The log shows that OCR was tried and refused before the list was shown.
                Assert.Contains("OCR が認証されていないため", logWhenListed);
            }
            finally
            {
                timer.Dispose();
                scanner.Stop();
            }
        }

        /// <summary>D2: 自動取り込みをしない設定で名刺を読むと、未取得の画像をタスクトレイのバルーンで知らせる</summary>
        [Fact]
        public void ScannedCardWithoutAutoSaveIsNotified()
        {
            Scanner scanner = StartScanner("DNX100D3");
            CommonSettings.IsShowCaracalNotify = true;
            // With only the serial number set, auto save stays off, which leads to the notify
            // path.
            DaemonIpcServer.Instance.SetCaracalAutoSaveSettings("DNX100D3", new CaracalAutoSaveSettingsData { SerialNumber = "DNX100D3" });
            try
            {
                using (DummyForm form = new DummyForm())
                {
                    bool shown = false;
                    // The handler is attached before Show and Scan, so a balloon raised early is
                    // not missed.
                    TestUtil.Field<NotifyIcon>(form, "notifyIcon").BalloonTipShown += (s, e) => shown = true;
                    form.Show();
                    scanner.Scan();
                    Assert.True(WaitFor(() => shown));
                    DeviceManager.Instance.Terminate();
                }
            }
            finally
            {
                // Mono のバルーンは DummyForm を閉じても開いたままの画面（BalloonWindow）なので、ここで閉じる
                foreach (Form balloon in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").ToList()) balloon.Close();
                // Notifications are turned off again, so later tests do not get balloons.
                CommonSettings.IsShowCaracalNotify = false;
                scanner.Stop();
            }
        }

        /// <summary>D2: 取得画像の確認で名刺の表面を右クリックするとメニューが開き、180°回転で表面の向きが変わる</summary>
        [Fact]
        public void ScannedImageIsRotatedFromTheRightClickMenu()
        {
            string front = Path.Combine(TestUtil.NewTempDir(), "front.jpg");
            using (Bitmap image = new Bitmap(910, 550)) image.Save(front, System.Drawing.Imaging.ImageFormat.Jpeg);
            var card = new NameCardData { Number = 1, ExportFrontImagePath = front, ExportFrontImagePathOrg = front, BackData = new NameCardData() };
            using (var popup = new ScanImageListPopup { NameCardeList = new List<NameCardData> { card } })
            {
                popup.Show();
                Application.DoEvents();
                var grid = TestUtil.Field<DataGridView>(popup, "scanImageDataGridView");
                int column = TestUtil.Field<DataGridViewColumn>(popup, "frontImagePathDataGridViewTextBoxColumn").Index;
                // The 5 px offset puts the click inside the cell rather than on its border.
                TestUtil.RightClick(grid, grid.GetCellDisplayRectangle(column, 0, false).Location + new Size(5, 5));
                Assert.True(TestUtil.Field<ContextMenuStrip>(popup, "nameCardDataContextMenuStrip").Visible);
                TestUtil.Field<ToolStripMenuItem>(popup, "rotate180ToolStripMenuItem").PerformClick();
                Assert.Equal(180, card.FrontImageAngle);
            }
        }

        /// <summary>D2: OCR の認証（製品シリアル番号）はライセンスがないため拒まれ、文字認識は行われない</summary>
        [Fact]
        public void OcrActivationIsRefused()
        {
            SystemDatabaseModel.Instance.Initialize();
            OcrModel model = new OcrModel();
            // The stub engine always refuses activation, so IsActivated is false and Execute gives
            // null.
            model.AddSerialNumber("1234-5678-9012");
            Assert.False(model.IsActivated);
            using (Bitmap image = new Bitmap(8, 8))
            {
                Assert.Null(model.Execute(image, OcrLanguage.Default, true));
            }
        }
    }
}
