using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Controller.Daemon;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Stubs.CaracalScanner;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>
    /// 機器の操作（A9）: メインプログラムの画面とコントローラが IPC で常駐プログラムに頼み、常駐プログラムがスキャナーの代わりと電文をやりとりする
    /// </summary>
    [Collection("Daemon")]
    public class DeviceJobTests : IClassFixture<DeviceJobTests.Daemon>
    {
        private const string Serial = "DNX100A9";

        /// <summary>
        /// 常駐プログラム（DummyForm）とスキャナーの代わりを動かし、メインプログラムの IPC クライアントをそれにつなぐ
        /// （このプロセスの中の常駐プログラムを、別のプロセスで動いている常駐プログラムとして使う）
        /// </summary>
        public sealed class Daemon : IDisposable
        {
            /// <summary>
            /// IClassFixture builds this once for the class, so every test here shares this scanner
            /// and daemon.
            /// </summary>
            public readonly Scanner Scanner = NewScanner(Serial, 0);
            private readonly DummyForm form = new DummyForm();

            public Daemon()
            {
                TestUtil.ShortenCaracalTimeout();
                SystemDatabaseModel.Instance.Initialize();
                // The registration is removed, so the daemon does not connect until Connected()
                // inserts it with this run's port.
                SystemDatabaseModel.Instance.DeleteDeviceData(new DeviceManagementData { SerialNumber = Serial });
                // Showing the form starts device monitoring in this process, as in DaemonTests.
                this.form.Show();
                IpcClientChannel channel = new IpcClientChannel("main program", new BinaryClientFormatterSinkProvider());
                ChannelServices.RegisterChannel(channel, false);
                // The client channel is put into BriterelIpcClient's private static field "icc".
                // If that field is renamed, GetField gives null and SetValue throws.
                typeof(BriterelIpcClient).GetField("icc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, channel);
            }

            public void Dispose()
            {
                // The daemon's devices are dropped first, then the IPC client, then the form; the
                // scanner is stopped last.
                DeviceManager.Instance.Terminate();
                BriterelIpcClient.Terminate();
                this.form.Dispose();
                this.Scanner.Stop();
            }
        }

        private readonly Daemon daemon;

        public DeviceJobTests(Daemon daemon)
        {
            this.daemon = daemon;
        }

        private static Scanner NewScanner(string serialNumber, int udpPort)
        {
            Scanner scanner = new Scanner { TcpPort = 0, UdpPort = udpPort, SerialNumber = serialNumber, Log = TextWriter.Null };
            scanner.Start();
            return scanner;
        }

        /// <summary>スキャナーを静的 IP（このマシン）で登録し、常駐プログラムが接続して認証したときの機器の情報（メインプログラムが受け取るもの）</summary>
        private DeviceManagementData Connected()
        {
            // The row is inserted only when it is absent, because earlier tests in the shared
            // fixture may have deleted the registration.
            if (SystemDatabaseModel.Instance.GetDeviceManagement(Serial) == null)
            {
                SystemDatabaseModel.Instance.InsertDeviceManagementData(new DeviceManagementData { SerialNumber = Serial, DeviceId = (int)DeviceIds.Caracal,
                    DeviceName = Serial, StaticIp = "127.0.0.1", StaticPortNumber = this.daemon.Scanner.TcpPort });
            }
            DeviceManagementData device = null;
            // This waits until the daemon has connected and authenticated, as seen through IPC.
            Assert.True(DaemonTests.WaitFor(() => (device = BriterelIpcClient.GetDeviceData(Serial)) != null && device.Authenticated));
            return device;
        }

        /// <summary>接続した機器でジョブを行い、その間に開いた画面を順に操作する（開いた画面の種類の名前を返す）</summary>
        private List<string> Run(Action<DeviceManagementData, CaracalDeviceController> job, params Action<Form>[] steps)
        {
            DeviceManagementData device = this.Connected();
            var seen = new List<string>();
            // Each step is run on a form that opens while the job runs, in order, and the type
            // name of each form opened is recorded in seen.
            using (ImportExportTests.Drive(seen, steps))
            {
                job(device, new CaracalDeviceController(null));
            }
            return seen;
        }

        private static void Click(Form form, string button)
        {
            TestUtil.Field<Button>(form, button).PerformClick();
        }

        /// <summary>A9: ネットワーク機器の追加。自動（検索の応答）と手動（アドレスとポートを入れて接続し、登録する）</summary>
        [Fact]
        public void A9_AddNetworkDeviceBySearchAndByAddress()
        {
            // 手動の追加は同じ IP アドレスの登録済みの機器を断るため、このマシン（127.0.0.1）の機器の登録を外してから行う
            SystemDatabaseModel.Instance.GetDeviceManagementList().ForEach(SystemDatabaseModel.Instance.DeleteDeviceData);
            int udpPort;
            // Binding port 0 gets a free UDP port, and disposing the client frees it so the
            // scanner can bind it.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udpPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            Scanner other = NewScanner("DNX100ADD", udpPort);
            TestUtil.Settings()["CaracalUdpPortNumber"] = udpPort;
            try
            {
                BriterelIpcClient.BroadcastSearchRequest();
                // The port must match as well, so the answer comes from this scanner and not from
                // the fixture's scanner.
                Assert.True(DaemonTests.WaitFor(() => BriterelIpcClient.GetUdpBroadcastResult().Exists(d => d.SerialNumber == "DNX100ADD" && d.StaticPortNumber == other.TcpPort)));

                using (ImportExportTests.Drive(new List<string>(), f =>
                {
                    TestUtil.Field<TextBox>(f, "ip1TextBox").Text = "127";
                    TestUtil.Field<TextBox>(f, "ip2TextBox").Text = "0";
                    TestUtil.Field<TextBox>(f, "ip3TextBox").Text = "0";
                    TestUtil.Field<TextBox>(f, "ip4TextBox").Text = "1";
                    TestUtil.Field<TextBox>(f, "portNumberTextBox").Text = other.TcpPort.ToString();
                    Click(f, "okButton");
                }))
                using (AddToNetworkDeviceManualPopup popup = new AddToNetworkDeviceManualPopup())
                {
                    // ShowDialog blocks; the step above fills in the address and port and presses
                    // OK.
                    Assert.Equal(DialogResult.OK, popup.ShowDialog());
                }
                Assert.Equal(other.TcpPort, SystemDatabaseModel.Instance.GetDeviceManagement("DNX100ADD").StaticPortNumber);
            }
            finally
            {
                SystemDatabaseModel.Instance.DeleteDeviceData(new DeviceManagementData { SerialNumber = "DNX100ADD" });
                other.Stop();
            }
        }

        /// <summary>A9: 機器のプロパティ（CaracalPropertyPopup）で名前を変え、エラーログの画面で本体のエラーログを見る</summary>
        [Fact]
        public void A9_PropertiesRenameTheDeviceAndShowItsErrorLog()
        {
            int errorCount = -1;
            Run((device, controller) =>
            {
                using (CaracalPropertyPopup popup = new CaracalPropertyPopup(device))
                {
                    popup.ShowDialog();
                }
            }, f =>
            {
                TestUtil.Field<TextBox>(f, "deviceNameTextBox").Text = "受付";
                TestUtil.Field<RadioButton>(f, "errorLogButton").Checked = true;
                // The count is read while the popup is open; the scanner stub supplies two
                // entries.
                errorCount = TestUtil.Field<ListView>(TestUtil.Field<Control>(f, "errorLogPanel"), "errorLogListView").Items.Count;
                Click(f, "okButton");
            });
            Assert.Equal(2, errorCount);
            Assert.Equal("受付", this.daemon.Scanner.DeviceName);
            Assert.Equal("受付", SystemDatabaseModel.Instance.GetDeviceManagement(Serial).DeviceName);
        }

        /// <summary>A9: アクセスパスを変えると、違うアクセスパスでは認証されず、新しいアクセスパスで認証される</summary>
        [Fact]
        public void A9_AccessPassIsChangedAndAWrongOneIsRefused()
        {
            Run((device, controller) =>
            {
                Assert.Equal(ProcessResult.Success, controller.EditPassword(device, "secret"));
                Assert.Equal("secret", this.daemon.Scanner.AccessPass);
                var other = new DeviceManagementData { SerialNumber = Serial, Password = "wrong" };
                Assert.Equal(ProcessResult.Fail, controller.AuthPassword(other, true));
                other.Password = "secret";
                Assert.Equal(ProcessResult.Success, controller.AuthPassword(other, true));
                // The empty access pass is restored, so later tests sharing the scanner still
                // authenticate.
                Assert.Equal(ProcessResult.Success, controller.EditPassword(device, ""));
            });
        }

        /// <summary>A9: 本体の時刻を設定すると、本体の状態の時刻がその時刻から進む</summary>
        [Fact]
        public void A9_SystemTimeIsSet()
        {
            Run((device, controller) =>
            {
                // A fixed time far from the machine clock shows the set time was really applied.
                // The one-minute window allows for time passing.
                DateTime time = new DateTime(2030, 1, 2, 3, 4, 5);
                Assert.Equal(ProcessResult.Success, controller.EditTimeSettings(device, time));
                Assert.InRange(controller.GetTimeSettings(device), time, time.AddMinutes(1));
            });
        }

        /// <summary>A9: ネットワークの設定（CaracalNetworkSettingsPopup）でサブネットマスクを変えると、本体の再起動の案内が出る</summary>
        [Fact]
        public void A9_NetworkSettingsAreChanged()
        {
            List<string> seen = Run((device, controller) =>
            {
                Assert.Equal(ProcessResult.Success, controller.EditNetworkSettings(device));
                Assert.Equal("255.255.255.0", controller.GetNetworkSettings(device).SubnetMask);
            }, f =>
            {
                TestUtil.Field<TextBox>(f, "subnet2TextBox").Text = "255";
                TestUtil.Field<TextBox>(f, "subnet3TextBox").Text = "255";
                Click(f, "okButton");
            }, f => f.Close());
            Assert.Equal(new[] { "CaracalNetworkSettingsPopup", "SMessageBox" }, seen);
        }

        /// <summary>A9: 本体の初期化は確認のあとで行い、本体の設定を戻して機器の登録を消す</summary>
        [Fact]
        public void A9_InitializeResetsTheDeviceAndForgetsIt()
        {
            // The name is changed first, so the reset back to "DNX100" can be seen.
            this.daemon.Scanner.DeviceName = "受付";
            Run((device, controller) => Assert.Equal(ProcessResult.Success, controller.InitializeDevice(device)),
                f => Click(f, "okButton"));
            Assert.Equal("DNX100", this.daemon.Scanner.DeviceName);
            // Because the registration is removed, the next call to Connected() registers the
            // device again.
            Assert.Null(SystemDatabaseModel.Instance.GetDeviceManagement(Serial));
        }
    }
}
