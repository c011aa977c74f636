// 置き換え（stubs/）: Caracal スキャナー（DNX100）の代わりを手で起動するコンソールプログラム。
// mono bin/Debug/CaracalScanner.exe [--tcp-port 8449] [--udp-port 50001] [--serial S] [--name NAME] [--pass P]
//      [--cards N] [--front F.jpg] [--back B.jpg] [--silent NN] [--bad NN]
// Enter キーで名刺を 1 枚読み取り、q で終わる。
using System;
using System.IO;
using System.Threading;

namespace LansaNo.Briterel.Stubs.CaracalScanner
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Scanner scanner = new Scanner();
            int cards = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--tcp-port": scanner.TcpPort = int.Parse(value); break;
                    case "--udp-port": scanner.UdpPort = int.Parse(value); break;
                    case "--serial": scanner.SerialNumber = value; break;
                    case "--name": scanner.DeviceName = value; break;
                    case "--pass": scanner.AccessPass = value; break;
                    case "--cards": cards = int.Parse(value); break;
                    case "--front": scanner.FrontImage = File.ReadAllBytes(value); break;
                    case "--back": scanner.BackImage = File.ReadAllBytes(value); break;
                    case "--silent": scanner.Silent = value; break;
                    case "--bad": scanner.Bad = value; break;
                    default:
                        Console.Error.WriteLine("不明な引数: " + args[i]);
                        return 1;
                }
            }

            scanner.Start();
            for (int i = 0; i < cards; i++) scanner.Scan();
            Console.WriteLine("Caracal スキャナーの代わり {0}「{1}」: TCP 127.0.0.1:{2}, UDP {3}",
                              scanner.SerialNumber, scanner.DeviceName, scanner.TcpPort,
                              scanner.UdpPort == 0 ? "なし" : "127.0.0.1:" + scanner.UdpPort);
            Console.WriteLine("Enter: 名刺を 1 枚読み取る  q: 終わる");

            string line;
            while ((line = Console.ReadLine()) != "q")
            {
                if (line == null)
                {
                    // 標準入力がない（バックグラウンドで起動した）ときは止められるまで動く
                    Thread.Sleep(Timeout.Infinite);
                }
                scanner.Scan();
            }
            scanner.Stop();
            return 0;
        }
    }
}
