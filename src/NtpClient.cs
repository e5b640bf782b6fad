/*
 * Asks one time server for the current time over SNTP and converts the reply's transmit timestamp
 * to local time. GetCurrentTime sends a 48-byte request with only the first byte set and waits up
 * to timeout for one reply. It overwrites the caller's ref value only when a full reply with a
 * non-zero seconds field arrives.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace オークション
{
    /// <summary>
    /// SNTP (RFC 4330) クライアント。UDP の 123 番ポートに問い合わせる。
    /// </summary>
    public class NtpClient
    {
        string server;
        // 応答を待つ時間 (ミリ秒)
        const int timeout = 3000;

        public NtpClient(string t_server)
        {
            server = t_server;
        }

        /// <summary>
        /// サーバーの時刻を現地時刻で ret に入れる。応答が無ければ ret はそのまま。
        /// </summary>
        public void GetCurrentTime(ref DateTime ret)
        {
            try
            {
                byte[] packet = new byte[48];
                // LI = 0, バージョン 4, モード 3 (クライアント)
                packet[0] = 0x23;
                using (UdpClient udp = new UdpClient())
                {
                    udp.Client.ReceiveTimeout = timeout;
                    udp.Connect(server, 123);
                    udp.Send(packet, packet.Length);
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    // On timeout Receive throws a SocketException; the empty catch below absorbs
                    // it, so ret stays as the caller passed it.
                    byte[] res = udp.Receive(ref remote);
                    if (res.Length < 48)
                    {
                        return;
                    }
                    // 送信タイムスタンプ (40 バイト目から、1900 年からの秒と小数部)
                    ulong sec = (ulong)res[40] << 24 | (ulong)res[41] << 16 | (ulong)res[42] << 8 | res[43];
                    ulong frac = (ulong)res[44] << 24 | (ulong)res[45] << 16 | (ulong)res[46] << 8 | res[47];
                    if (sec == 0)
                    {
                        return;
                    }
                    // frac counts 1/2^32 of a second, so frac 0x80000000 adds 500 ms; sec 2 with
                    // that frac gives 2500 ms past the 1900 epoch, in UTC.
                    double ms = sec * 1000.0 + frac * 1000.0 / 0x100000000L;
                    ret = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms).ToLocalTime();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
