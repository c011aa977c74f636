// 置き換え（stubs/）: Caracal スキャナー（DNX100）の代わり。
// 本物の機器の代わりに、このマシン（127.0.0.1）で DA-1 の検索（UDP）、接続、アクセスパス認証、状態、
// 本体設定、ネットワーク設定、時刻設定、エラーログ、名刺画像、初期化、ファームウェア、接続解除の電文に答える。
// 電文の形は 002_da1common の BaseCaracalIF と CC 電文クラスが送るもの・読むものに合わせてある
// （ヘッダ: "CC" 2 バイト、コマンド番号 2 バイト、データサイズ 4 バイト、数値はリトルエンディアン）。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LansaNo.Briterel.Stubs.CaracalScanner
{
    /// <summary>
    /// Caracal スキャナーの代わり（TCP と UDP で電文に答える）
    /// </summary>
    public class Scanner
    {
        /// <summary>シリアル番号</summary>
        public string SerialNumber = "DNX100TEST1";
        /// <summary>デバイス名</summary>
        public string DeviceName = "DNX100";
        /// <summary>アクセスパス（空ならパスなし）</summary>
        public string AccessPass = "";
        /// <summary>TCP ポート番号（0 なら空いているポート。Start 後は実際の番号）</summary>
        public int TcpPort = 8449;
        /// <summary>検索要求を受ける UDP ポート番号（設定 CaracalUdpPortNumber の既定値。0 なら受けない）</summary>
        public int UdpPort = 50001;
        /// <summary>答えないコマンド番号（無応答の確認用）</summary>
        public string Silent;
        /// <summary>壊れた電文で答えるコマンド番号（不正電文の確認用）</summary>
        public string Bad;
        /// <summary>名刺画像の表面・裏面（JPEG。null なら作った画像）</summary>
        public byte[] FrontImage, BackImage;
        /// <summary>電文のログ出力先</summary>
        public TextWriter Log = Console.Out;

        private int dataCount = 10, feedCounter, networkEnabled = 1, nextTcpPort;
        private string ipv4 = "127.0.0.1", subnetMask = "255.0.0.0", gateway = "0.0.0.0";
        private TimeSpan clockOffset;
        private int pendingCount;
        private readonly List<DateTime> scannedTimes = new List<DateTime>();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private UdpClient udp;
        private volatile bool running;

        /// <summary>
        /// 待ち受けを始める
        /// </summary>
        public void Start()
        {
            if (this.FrontImage == null) this.FrontImage = MakeCardImage("FRONT", RotateFlipType.Rotate270FlipNone);
            if (this.BackImage == null) this.BackImage = MakeCardImage("BACK", RotateFlipType.Rotate90FlipNone);
            this.running = true;
            this.listener = new TcpListener(IPAddress.Loopback, this.TcpPort);
            this.listener.Start();
            this.TcpPort = ((IPEndPoint)this.listener.LocalEndpoint).Port;
            this.nextTcpPort = this.TcpPort;
            StartThread(this.AcceptLoop);
            if (this.UdpPort != 0)
            {
                this.udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, this.UdpPort));
                StartThread(this.UdpLoop);
            }
        }

        /// <summary>
        /// 待ち受けを止め、接続を切る
        /// </summary>
        public void Stop()
        {
            this.running = false;
            this.listener.Stop();
            if (this.udp != null) this.udp.Close();
            lock (this.clients)
            {
                foreach (TcpClient c in this.clients) c.Close();
            }
        }

        /// <summary>
        /// 名刺を 1 枚読み取る（取得待ちの名刺が増える）
        /// </summary>
        public void Scan()
        {
            lock (this)
            {
                DateTime t = DateTime.Now + this.clockOffset;
                if (this.scannedTimes.Count > 0 && t <= this.scannedTimes[this.scannedTimes.Count - 1])
                {
                    t = this.scannedTimes[this.scannedTimes.Count - 1].AddMilliseconds(1);
                }
                this.scannedTimes.Add(t);
                this.pendingCount++;
                this.feedCounter++;
            }
            this.Log.WriteLine("名刺を読み取りました（取得待ち {0} 枚）", this.pendingCount);
        }

        private static void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }

        private void AcceptLoop()
        {
            while (this.running)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (this.clients) this.clients.Add(client);
                StartThread(() => this.Serve(client));
            }
        }

        private void UdpLoop()
        {
            while (this.running)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] bin = this.udp.Receive(ref from);
                    if (bin.Length < 8 || Encoding.ASCII.GetString(bin, 0, 4) != "CC99") continue;
                    this.Log.WriteLine("UDP 受信 CC99 検索要求 ({0})", from);
                    Writer w = new Writer();
                    w.Int(0, 4).Str(this.SerialNumber, 20).Ip("127.0.0.1").Int(this.TcpPort, 2).Int(0, 2);
                    byte[] res = w.ToTelegram("00");
                    this.udp.Send(res, res.Length, from);
                }
                catch (Exception)
                {
                    if (!this.running) return;
                }
            }
        }

        /// <summary>
        /// 1 つの接続の電文に答える
        /// </summary>
        private void Serve(TcpClient client)
        {
            bool authenticated = string.IsNullOrEmpty(this.AccessPass);
            try
            {
                NetworkStream stream = client.GetStream();
                while (this.running)
                {
                    byte[] header = ReadFully(stream, 8);
                    if (header == null) break;
                    string commandNumber = Encoding.ASCII.GetString(header, 2, 2);
                    byte[] data = ReadFully(stream, BitConverter.ToInt32(header, 4));
                    if (data == null) break;
                    this.Log.WriteLine("受信 {0}{1} ({2} バイト)", Encoding.ASCII.GetString(header, 0, 2), commandNumber, data.Length);

                    if (commandNumber == this.Silent)
                    {
                        this.Log.WriteLine("  答えません（--silent）");
                        continue;
                    }
                    byte[] res;
                    lock (this)
                    {
                        res = this.Answer(commandNumber, data, ref authenticated);
                    }
                    if (res == null) continue;
                    if (commandNumber == this.Bad)
                    {
                        // データサイズ 2 の途中で切れた電文
                        Array.Resize(ref res, 10);
                        BitConverter.GetBytes(2).CopyTo(res, 4);
                        this.Log.WriteLine("  壊れた電文で答えます（--bad）");
                    }
                    stream.Write(res, 0, res.Length);
                    this.Log.WriteLine("送信 CC{0} ({1} バイト)", Encoding.ASCII.GetString(res, 2, 2), res.Length - 8);
                    if (commandNumber == "30") break;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
                lock (this.clients) this.clients.Remove(client);
            }
        }

        /// <summary>
        /// 要求電文に対する応答電文を作る
        /// </summary>
        private byte[] Answer(string commandNumber, byte[] data, ref bool authenticated)
        {
            Writer w = new Writer();
            switch (commandNumber)
            {
                case "01": // 接続要求 → 接続応答
                    w.Int(0, 4).Str(this.SerialNumber, 20).Str(this.DeviceName, 48).Bytes(1, 2, 0, 0).Int(5, 2).Int(5, 2);
                    return w.ToTelegram("02");

                case "03": // アクセスパス認証要求
                    authenticated = string.IsNullOrEmpty(this.AccessPass) || ReadString(data, 0, 32) == this.AccessPass;
                    return w.Int(authenticated ? 0 : 103, 4).ToTelegram("04");

                case "30": // 接続解除要求
                    return w.Int(0, 4).ToTelegram("31");
            }

            // 認証前の要求は 103 で断る（応答の決まった長さまで 0 で埋める）
            string responseNumber = (int.Parse(commandNumber) + 1).ToString("00");
            if (!authenticated)
            {
                int[] sizes = { 4, 4, 60, 28, 56, 8 }; // 06 08 10 12 14 16
                int index = (int.Parse(commandNumber) - 5) / 2;
                w.Int(103, 4);
                w.Zero((index >= 0 && index < sizes.Length ? sizes[index] : 4) - 4);
                return w.ToTelegram(responseNumber);
            }

            switch (commandNumber)
            {
                case "05": // アクセスパス変更
                    this.AccessPass = ReadString(data, 0, 32);
                    return w.Int(0, 4).ToTelegram(responseNumber);

                case "07": // 時刻設定変更
                    try
                    {
                        DateTime t = new DateTime(ReadInt(data, 0, 2), ReadInt(data, 2, 2), ReadInt(data, 4, 2),
                                                  ReadInt(data, 6, 2), ReadInt(data, 8, 2), ReadInt(data, 10, 2));
                        this.clockOffset = t - DateTime.Now;
                        w.Int(0, 4);
                    }
                    catch (ArgumentException)
                    {
                        w.Int(1, 4);
                    }
                    return w.ToTelegram(responseNumber);

                case "09": // 本体設定変更（項目 0 は照会のみ）
                    int item = ReadInt(data, 0, 4);
                    int result = 0;
                    if (item == 1) this.DeviceName = ReadString(data, 4, 48);
                    else if (item == 2 && ReadInt(data, 52, 4) >= 8 && ReadInt(data, 52, 4) <= 12) this.dataCount = ReadInt(data, 52, 4);
                    else if (item == 3) this.feedCounter = ReadInt(data, 56, 4);
                    else if (item != 0) result = 1;
                    return w.Int(result, 4).Str(this.DeviceName, 48).Int(this.dataCount, 4).Int(this.feedCounter, 4).ToTelegram(responseNumber);

                case "11": // ネットワーク設定変更（項目は 1:有効/無効 2:ポート 8:IP 16:マスク・ゲートウェイ の和）
                    int items = ReadInt(data, 0, 4);
                    if ((items & 1) != 0) this.networkEnabled = ReadInt(data, 4, 4);
                    if ((items & 2) != 0 && ReadInt(data, 8, 4) != 0) this.nextTcpPort = ReadInt(data, 8, 4);
                    if ((items & 8) != 0) this.ipv4 = ReadIp(data, 12);
                    if ((items & 16) != 0) { this.subnetMask = ReadIp(data, 16); this.gateway = ReadIp(data, 20); }
                    w.Int(0, 4).Int(this.networkEnabled, 4).Int(this.nextTcpPort, 4);
                    return w.Ip(this.ipv4).Ip(this.subnetMask).Ip(this.gateway).Ip("127.0.0.1").ToTelegram(responseNumber);

                case "13": // 状態要求
                    int status = 4 | (this.pendingCount > 0 ? 16 | 64 : 0) | (this.scannedTimes.Count > 0 ? 32 : 0);
                    w.Int(0, 4).Int(status, 4).Int(0, 4).Int(0, 4).Int(2, 4).Int(this.feedCounter, 4);
                    w.Int(this.pendingCount, 4).Int(this.scannedTimes.Count, 4).Int(1000, 4).Zero(8);
                    return w.Time(DateTime.Now + this.clockOffset, false).ToTelegram(responseNumber);

                case "15": // エラーログ取得（カバー開封、紙詰まり）
                    w.Int(0, 4).Int(2, 4);
                    w.Time(DateTime.Now.AddDays(-2), false).Int(1, 4).Int(0, 4);
                    w.Time(DateTime.Now.AddDays(-1), false).Int(2, 4).Int(1, 4);
                    return w.ToTelegram(responseNumber);

                case "17": // 名刺画像取得（方法 0: 取得待ちの次の名刺、方法 1: 保存画像の番号）
                    int method = ReadInt(data, 0, 2), number = ReadInt(data, 2, 2);
                    int cardIndex = method == 0 ? this.scannedTimes.Count - this.pendingCount : number - 1;
                    if ((method == 0 && this.pendingCount == 0) || cardIndex < 0 || cardIndex >= this.scannedTimes.Count)
                    {
                        return w.Int(1, 4).ToTelegram(responseNumber);
                    }
                    if (method == 0) this.pendingCount--;
                    w.Int(0, 4).Time(this.scannedTimes[cardIndex], true).Zero(2);
                    w.Int(this.FrontImage.Length, 4).Int(this.BackImage.Length, 4);
                    return w.Bytes(this.FrontImage).Bytes(this.BackImage).ToTelegram(responseNumber);

                case "24": // 本体初期化
                    this.AccessPass = "";
                    this.DeviceName = "DNX100";
                    this.dataCount = 10;
                    this.pendingCount = 0;
                    this.scannedTimes.Clear();
                    return w.Int(0, 4).ToTelegram(responseNumber);

                case "26": // ファームウェア更新開始
                case "28": // ファームウェアファイル送信
                    return w.Int(0, 4).ToTelegram(responseNumber);
            }
            return null;
        }

        private static byte[] ReadFully(Stream stream, int length)
        {
            byte[] buf = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(buf, read, length - read);
                if (n <= 0) return null;
                read += n;
            }
            return buf;
        }

        private static int ReadInt(byte[] data, int offset, int length)
        {
            int value = 0;
            for (int i = offset + length - 1; i >= offset; i--) value = value * 256 + data[i];
            return value;
        }

        private static string ReadString(byte[] data, int offset, int length)
        {
            int end = Array.IndexOf(data, (byte)0, offset, length);
            return Encoding.UTF8.GetString(data, offset, (end < 0 ? offset + length : end) - offset);
        }

        private static string ReadIp(byte[] data, int offset)
        {
            return string.Format("{0}.{1}.{2}.{3}", data[offset], data[offset + 1], data[offset + 2], data[offset + 3]);
        }

        /// <summary>
        /// 名刺の画像を作る（本体は横向きの名刺を縦に読むので回して保存する）
        /// </summary>
        private static byte[] MakeCardImage(string side, RotateFlipType rotate)
        {
            using (Bitmap bmp = new Bitmap(910, 550))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font large = new Font(FontFamily.GenericSansSerif, 40))
            using (Font small = new Font(FontFamily.GenericSansSerif, 22))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.SteelBlue, 20, 20, 870, 510);
                g.DrawString("DA-1 Trading Co., Ltd.", small, Brushes.SteelBlue, 60, 60);
                g.DrawString("Taro Meishi", large, Brushes.Black, 60, 200);
                g.DrawString("Sales Dept. / " + side, small, Brushes.Black, 60, 300);
                g.DrawString("TEL 03-0000-0000  taro@example.com", small, Brushes.Black, 60, 440);
                bmp.RotateFlip(rotate);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 応答電文のデータ部を書く
        /// </summary>
        private class Writer
        {
            private readonly List<byte> bytes = new List<byte>();

            public Writer Int(int value, int length)
            {
                for (int i = 0; i < length; i++, value >>= 8) this.bytes.Add((byte)(value & 0xFF));
                return this;
            }

            public Writer Str(string value, int length)
            {
                byte[] b = Encoding.UTF8.GetBytes(value ?? "");
                for (int i = 0; i < length; i++) this.bytes.Add(i < b.Length ? b[i] : (byte)0);
                return this;
            }

            public Writer Ip(string value)
            {
                foreach (string token in value.Split('.')) this.bytes.Add(byte.Parse(token));
                return this;
            }

            public Writer Time(DateTime t, bool milliseconds)
            {
                this.Int(t.Year, 2).Int(t.Month, 2).Int(t.Day, 2).Int(t.Hour, 2).Int(t.Minute, 2).Int(t.Second, 2);
                return milliseconds ? this.Int(t.Millisecond, 2) : this;
            }

            public Writer Zero(int length)
            {
                return this.Int(0, length);
            }

            public Writer Bytes(params byte[] value)
            {
                this.bytes.AddRange(value);
                return this;
            }

            public byte[] ToTelegram(string commandNumber)
            {
                List<byte> telegram = new List<byte>(Encoding.ASCII.GetBytes("CC" + commandNumber));
                telegram.AddRange(BitConverter.GetBytes(this.bytes.Count));
                telegram.AddRange(this.bytes);
                return telegram.ToArray();
            }
        }
    }
}
