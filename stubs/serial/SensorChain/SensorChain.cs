// Stand-in for the chain of tilt sensors on the serial line (a device, not rebuilt). It runs on
// the far end of a socat pseudo-terminal pair, reads each 8-byte poll 77 07 00 00 00 NN 04 CS,
// checks its checksum and answers a poll for an address it was given angles for with the 20-byte
// reply: 77 13 00 00 00 NN 84, X and Y (a sign nibble, 3 integer and 4 decimal BCD digits each),
// 4 unread bytes and CS, the low byte of the sum of bytes 1..18. Other addresses get no answer.
// Usage: SensorChain <far end> N:X,Y ...   for example: SensorChain /tmp/sensors 1:12.0345,-1.5 2:0.5,0.25
namespace SensorChain
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public static class Sensors
    {
        private static void Main(string[] args)
        {
            var angles = new Dictionary<int, double[]>();
            foreach (string arg in args.Skip(1))
            {
                string[] parts = arg.Split(':', ',');
                angles[int.Parse(parts[0])] = new[] { double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture) };
            }
            using (var line = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var answer = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                var received = new List<byte>();
                var buffer = new byte[64];
                int count;
                while ((count = line.Read(buffer, 0, buffer.Length)) > 0)
                {
                    received.AddRange(buffer.Take(count));
                    while (received.Count >= 8)
                    {
                        byte[] poll = received.Take(8).ToArray();
                        if (poll[0] != 0x77 || poll[1] != 0x07 || poll[6] != 0x04 || poll[7] != Checksum(poll, 7))
                        {
                            received.RemoveAt(0);
                            continue;
                        }
                        received.RemoveRange(0, 8);
                        double[] xy;
                        if (!angles.TryGetValue(poll[5], out xy)) continue;
                        byte[] reply = Reply(poll[5], xy[0], xy[1]);
                        answer.Write(reply, 0, reply.Length);
                        answer.Flush();
                        Console.WriteLine("poll " + poll[5] + ": X " + xy[0] + ", Y " + xy[1]);
                    }
                }
            }
        }

        /// <summary>
        /// The reply of sensor address with angles x and y, as the protocol lays it out.
        /// </summary>
        public static byte[] Reply(int address, double x, double y)
        {
            var reply = new byte[20];
            reply[0] = 0x77;
            reply[1] = 0x13;
            reply[5] = (byte)address;
            reply[6] = 0x84;
            Angle(x).CopyTo(reply, 7);
            Angle(y).CopyTo(reply, 11);
            reply[19] = Checksum(reply, 19);
            return reply;
        }

        /// <summary>
        /// Sign nibble (0 or 1), then 3 integer and 4 decimal BCD digits: -1.5 is 10 01 50 00.
        /// </summary>
        private static byte[] Angle(double value)
        {
            string digits = (value < 0 ? "1" : "0") + Math.Abs(value).ToString("000.0000", CultureInfo.InvariantCulture).Replace(".", "");
            return Enumerable.Range(0, 4).Select(i => Convert.ToByte(digits.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// Low byte of the sum of bytes 1 to end - 1: every byte before the checksum but 0x77.
        /// </summary>
        private static byte Checksum(byte[] frame, int end)
        {
            return (byte)frame.Skip(1).Take(end - 1).Sum(b => b);
        }
    }
}
