using System;
using System.IO;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Stubs.CaracalScanner;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>Caracal の電文の決まりと異常系（CaracalTcpIF と stubs/CaracalScanner の間で）</summary>
    public class CaracalProtocolTests
    {
        static CaracalProtocolTests()
        {
            // The static constructor runs once before any test here, so the no-answer test waits
            // only for the shortened timeout.
            TestUtil.ShortenCaracalTimeout();
        }

        private static CaracalTcpIF Connect(Scanner scanner)
        {
            // Port 0 lets the system pick free ports; the port actually bound is read back from
            // scanner.TcpPort after Start.
            scanner.TcpPort = 0;
            scanner.UdpPort = 0;
            scanner.Log = TextWriter.Null;
            scanner.Start();
            CaracalTcpIF caracal = new CaracalTcpIF(string.Empty, "127.0.0.1", scanner.TcpPort);
            // Every test starts from a successful connect (response code 0), before any other
            // telegram is sent.
            Assert.Equal(0, caracal.Connect().ResponseCode);
            return caracal;
        }

        [Fact]
        public void TelegramsRoundTrip()
        {
            Scanner scanner = new Scanner();
            CaracalTcpIF caracal = Connect(scanner);
            try
            {
                Assert.Equal("DNX100TEST1", caracal.SerialNumber);
                Assert.Equal(CC04AuthAccessPassResponseTelegram.RESULT_SUCCESS, caracal.AuthAccessPass("").AuthResult);
                Assert.Equal(0, caracal.ChangeDeviceName("受付の名刺読取機").Result);
                Assert.Equal("受付の名刺読取機", caracal.GetDeviceSettings().DeviceName);

                scanner.Scan();
                Assert.True(caracal.GetStatus().HasTransferImage);
                CC18GetNameCardImageResponseTelegram image = caracal.GetNameCardImage(0, 0);
                Assert.Equal(scanner.FrontImage, image.FrontImageData);
                Assert.Equal(scanner.BackImage, image.BackImageData);
                // Once the image has been fetched, the transfer flag must be cleared, so the same
                // scan is handed over only once.
                Assert.False(caracal.GetStatus().HasTransferImage);

                caracal.Disconnect();
                Assert.False(caracal.Connected);
            }
            finally
            {
                scanner.Stop();
            }
        }

        [Fact]
        public void WrongAccessPassIsRefused()
        {
            Scanner scanner = new Scanner { AccessPass = "secret" };
            CaracalTcpIF caracal = Connect(scanner);
            try
            {
                Assert.NotEqual(CC04AuthAccessPassResponseTelegram.RESULT_SUCCESS, caracal.AuthAccessPass("wrong").AuthResult);
                // After a refused access pass, a status request answers 103; after the right pass,
                // it answers 0.
                Assert.Equal(103, caracal.GetStatus().Result);
                Assert.Equal(CC04AuthAccessPassResponseTelegram.RESULT_SUCCESS, caracal.AuthAccessPass("secret").AuthResult);
                Assert.Equal(0, caracal.GetStatus().Result);
            }
            finally
            {
                caracal.Disconnect();
                scanner.Stop();
            }
        }

        [Fact]
        public void NoAnswerTimesOutAndDisconnects()
        {
            // The scanner stays silent on one telegram kind. GetStatus must give null and drop the
            // link rather than wait forever.
            Scanner scanner = new Scanner { Silent = "13" };
            CaracalTcpIF caracal = Connect(scanner);
            try
            {
                Assert.Null(caracal.GetStatus());
                Assert.False(caracal.Connected);
            }
            finally
            {
                scanner.Stop();
            }
        }

        [Fact]
        public void BadTelegramThrowsAndDisconnects()
        {
            Scanner scanner = new Scanner { Bad = "03" };
            CaracalTcpIF caracal = Connect(scanner);
            try
            {
                // A malformed reply must surface as an exception and must also leave the link
                // disconnected.
                Assert.ThrowsAny<Exception>(() => caracal.AuthAccessPass(""));
                Assert.False(caracal.Connected);
            }
            finally
            {
                scanner.Stop();
            }
        }
    }
}
