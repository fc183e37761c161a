// Stand-in for the measuring device that PeldaTia and CyleTo configure: a plain Modbus slave
// holding the register tables of a text file, answering Modbus TCP on 127.0.0.1 and RTU or ASCII
// frames on a serial device (the device side of a socat pseudo-terminal pair).
//
//   mono ModbusDevice.exe REGISTER_FILE [--unit N] [--tcp PORT] [--rtu PATH | --ascii PATH]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModbusDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Slave slave = new Slave();
            slave.Load(args[0]);
            var threads = new List<Thread>();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--unit": slave.UnitId = byte.Parse(value); break;
                    case "--tcp":
                        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(value));
                        listener.Start();
                        threads.Add(Start(() => ServeTcp(slave, listener)));
                        break;
                    case "--rtu":
                    case "--ascii":
                        // Unbuffered: Mono's buffer for reading and writing one stream sends read
                        // bytes back out.
                        FileStream device = new FileStream(value, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                        bool ascii = args[i] == "--ascii";
                        threads.Add(Start(() => ServeSerial(slave, device, ascii)));
                        break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Console.WriteLine("ready");
            foreach (Thread thread in threads) thread.Join();
            return 0;
        }

        private static Thread Start(ThreadStart body)
        {
            Thread thread = new Thread(body);
            thread.Start();
            return thread;
        }

        // Modbus TCP: MBAP header (transaction id, protocol id, length, unit id) and the PDU. A
        // request for another unit gets exception 0x0B, as from a gateway whose target is silent.
        private static void ServeTcp(Slave slave, TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Start(() =>
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] header = new byte[7];
                        while (ReadExactly(stream, header, 7))
                        {
                            byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
                            if (!ReadExactly(stream, pdu, pdu.Length)) break;
                            byte[] reply = header[6] == slave.UnitId ? slave.Process(pdu) : new byte[] { (byte)(pdu[0] | 0x80), 0x0B };
                            byte[] frame = new byte[7 + reply.Length];
                            Array.Copy(header, frame, 4);
                            frame[4] = (byte)((reply.Length + 1) >> 8);
                            frame[5] = (byte)(reply.Length + 1);
                            frame[6] = header[6];
                            Array.Copy(reply, 0, frame, 7, reply.Length);
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                });
            }
        }

        private static bool ReadExactly(Stream stream, byte[] buffer, int length)
        {
            for (int read = 0; read < length; )
            {
                int n;
                try { n = stream.Read(buffer, read, length - read); }
                catch (IOException) { return false; }
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        // Serial: an RTU frame ends where its CRC checks, an ASCII frame with CR LF. A frame with a
        // wrong CRC or LRC, or for another unit, is not answered; a broadcast (unit 0) is carried
        // out without a reply.
        private static void ServeSerial(Slave slave, FileStream device, bool ascii)
        {
            var chunks = new BlockingCollection<byte[]>();
            Start(() =>
            {
                byte[] buffer = new byte[1024];
                int n;
                try
                {
                    while ((n = device.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        byte[] chunk = new byte[n];
                        Array.Copy(buffer, chunk, n);
                        chunks.Add(chunk);
                    }
                }
                catch (IOException)
                {
                    // The line is gone (socat ended).
                }
                chunks.CompleteAdding();
            });
            var frame = new List<byte>();
            while (!chunks.IsCompleted)
            {
                byte[] chunk;
                bool more = chunks.TryTake(out chunk, frame.Count == 0 ? Timeout.Infinite : 20);
                if (more) frame.AddRange(chunk);
                byte[] adu;
                if (ascii)
                {
                    int end = frame.IndexOf((byte)'\n');
                    if (end < 0) continue;
                    int start = frame.IndexOf((byte)':');
                    adu = start >= 0 && start < end ? FromAscii(frame.GetRange(start + 1, end - start - 2)) : null;
                    frame.RemoveRange(0, end + 1);
                }
                else
                {
                    // The shortest start of the bytes whose CRC checks is the frame; bytes that
                    // form none by the time the line falls silent are dropped.
                    int length = 4;
                    while (length <= frame.Count && Crc(frame.ToArray(), length) != 0) length++;
                    if (length > frame.Count)
                    {
                        if (!more) frame.Clear();
                        continue;
                    }
                    adu = frame.GetRange(0, length - 2).ToArray();
                    frame.RemoveRange(0, length);
                }
                if (adu == null || adu.Length < 2 || (adu[0] != slave.UnitId && adu[0] != 0)) continue;
                byte[] pdu = new byte[adu.Length - 1];
                Array.Copy(adu, 1, pdu, 0, pdu.Length);
                byte[] reply = slave.Process(pdu);
                if (adu[0] == 0) continue;
                byte[] answer = new byte[reply.Length + 1];
                answer[0] = adu[0];
                Array.Copy(reply, 0, answer, 1, reply.Length);
                byte[] output = ascii ? ToAscii(answer) : AppendCrc(answer);
                device.Write(output, 0, output.Length);
                device.Flush();
            }
        }

        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }

        private static byte[] AppendCrc(byte[] adu)
        {
            ushort crc = Crc(adu, adu.Length);
            byte[] frame = new byte[adu.Length + 2];
            Array.Copy(adu, frame, adu.Length);
            frame[adu.Length] = (byte)crc;
            frame[adu.Length + 1] = (byte)(crc >> 8);
            return frame;
        }

        // Hexadecimal characters (data and LRC) to the data bytes, or null where the LRC is wrong.
        private static byte[] FromAscii(List<byte> hex)
        {
            if (hex.Count < 4 || hex.Count % 2 != 0) return null;
            byte[] bytes = new byte[hex.Count / 2];
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(new string(new[] { (char)hex[i * 2], (char)hex[i * 2 + 1] }), 16);
                sum += bytes[i];
            }
            if (sum != 0) return null;
            Array.Resize(ref bytes, bytes.Length - 1);
            return bytes;
        }

        private static byte[] ToAscii(byte[] adu)
        {
            byte lrc = 0;
            foreach (byte b in adu) lrc -= b;
            string text = ":" + BitConverter.ToString(adu).Replace("-", "") + lrc.ToString("X2") + "\r\n";
            return System.Text.Encoding.ASCII.GetBytes(text);
        }
    }
}
