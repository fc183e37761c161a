// Stand-in for the measuring device's Modbus slave: coil, discrete-input, holding- and
// input-register tables, and the answers to function codes 1-6, 15, 16, 17, 22 and 23.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ModbusDevice
{
    public class Slave
    {
        private readonly Dictionary<string, Dictionary<int, ushort>> tables = new Dictionary<string, Dictionary<int, ushort>>
        {
            { "coil", new Dictionary<int, ushort>() }, { "di", new Dictionary<int, ushort>() },
            { "hr", new Dictionary<int, ushort>() }, { "ir", new Dictionary<int, ushort>() },
        };

        public byte UnitId = 1;

        /// <summary>
        /// Reads a register file. Each line is "table address values...", the table being coil,
        /// di, hr or ir; the values fill consecutive addresses from address and only addresses
        /// named in the file exist. A value is a number (decimal, 0x hexadecimal or negative),
        /// N*V for N copies of V, or "text" packed two characters to a register, high byte first,
        /// padded with 0. Lines starting with # are comments.
        /// </summary>
        public void Load(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] head = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                Dictionary<int, ushort> table = tables[head[0]];
                int address = ParseNumber(head[1]);
                foreach (ushort value in ParseValues(head.Length > 2 ? head[2] : ""))
                {
                    table[address++] = value;
                }
            }
        }

        private static IEnumerable<ushort> ParseValues(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i])) { i++; continue; }
                if (text[i] == '"')
                {
                    int end = text.IndexOf('"', i + 1);
                    byte[] chars = Encoding.ASCII.GetBytes(text.Substring(i + 1, end - i - 1));
                    for (int c = 0; c < chars.Length; c += 2)
                        yield return (ushort)((chars[c] << 8) | (c + 1 < chars.Length ? chars[c + 1] : 0));
                    i = end + 1;
                    continue;
                }
                int stop = i;
                while (stop < text.Length && !char.IsWhiteSpace(text[stop])) stop++;
                string token = text.Substring(i, stop - i);
                int star = token.IndexOf('*');
                int count = star < 0 ? 1 : ParseNumber(token.Substring(0, star));
                ushort value = (ushort)ParseNumber(token.Substring(star + 1));
                for (int n = 0; n < count; n++) yield return value;
                i = stop;
            }
        }

        private static int ParseNumber(string token)
        {
            return token.StartsWith("0x") ? Convert.ToInt32(token.Substring(2), 16) : int.Parse(token);
        }

        /// <summary>
        /// Answers one request PDU (function code and data) with the reply PDU: the data read or
        /// the write's acknowledgement, or function | 0x80 and an exception code.
        /// </summary>
        public byte[] Process(byte[] pdu)
        {
            lock (tables)
            {
                byte function = pdu[0];
                try
                {
                    switch (function)
                    {
                        case 1: return ReadBits(pdu, "coil");
                        case 2: return ReadBits(pdu, "di");
                        case 3: return ReadWords(pdu, "hr", Word(pdu, 1), Word(pdu, 3), 125);
                        case 4: return ReadWords(pdu, "ir", Word(pdu, 1), Word(pdu, 3), 125);
                        case 5:
                            if (Word(pdu, 3) != 0xFF00 && Word(pdu, 3) != 0) return Exception(function, 3);
                            Write("coil", Word(pdu, 1), (ushort)(Word(pdu, 3) == 0 ? 0 : 1));
                            return Echo(pdu, 5);
                        case 6:
                            Write("hr", Word(pdu, 1), Word(pdu, 3));
                            return Echo(pdu, 5);
                        case 15:
                            Check("coil", Word(pdu, 1), Word(pdu, 3), 1968);
                            // The byte count at pdu[5] is never compared with the quantity here,
                            // unlike a server keeping to the Modbus application protocol, which
                            // answers exception 3 when it is not the quantity divided by 8 rounded
                            // up; in this stub a request with too few data bytes still gets
                            // exception 3, through the IndexOutOfRangeException catch.
                            for (int i = 0; i < Word(pdu, 3); i++)
                                Write("coil", Word(pdu, 1) + i, (ushort)((pdu[6 + i / 8] >> (i % 8)) & 1));
                            return Echo(pdu, 5);
                        case 16:
                            WriteWords(pdu, Word(pdu, 1), Word(pdu, 3), 6, 123);
                            return Echo(pdu, 5);
                        case 17:
                            byte[] id = Encoding.ASCII.GetBytes("Modbus device stand-in");
                            byte[] reply = new byte[4 + id.Length];
                            reply[0] = 17;
                            reply[1] = (byte)(2 + id.Length);
                            reply[2] = UnitId;
                            reply[3] = 0xFF;
                            Array.Copy(id, 0, reply, 4, id.Length);
                            return reply;
                        case 22:
                            ushort current = Read("hr", Word(pdu, 1));
                            Write("hr", Word(pdu, 1), (ushort)((current & Word(pdu, 3)) | (Word(pdu, 5) & ~Word(pdu, 3))));
                            return Echo(pdu, 7);
                        case 23:
                            Check("hr", Word(pdu, 1), Word(pdu, 3), 125);
                            WriteWords(pdu, Word(pdu, 5), Word(pdu, 7), 10, 121);
                            return ReadWords(pdu, "hr", Word(pdu, 1), Word(pdu, 3), 125);
                        default:
                            return Exception(function, 1);
                    }
                }
                catch (ModbusException e)
                {
                    return Exception(function, e.Code);
                }
                catch (IndexOutOfRangeException)
                {
                    // A request shorter than its quantity or byte count says.
                    return Exception(function, 3);
                }
            }
        }

        private class ModbusException : System.Exception
        {
            public readonly byte Code;
            public ModbusException(byte code) { Code = code; }
        }

        private static ushort Word(byte[] pdu, int index)
        {
            if (index + 1 >= pdu.Length) throw new ModbusException(3);
            return (ushort)((pdu[index] << 8) | pdu[index + 1]);
        }

        private static byte[] Exception(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }

        private static byte[] Echo(byte[] pdu, int length)
        {
            byte[] reply = new byte[length];
            Array.Copy(pdu, reply, length);
            return reply;
        }

        // Quantity 1..max (else exception 3) and every address in the table (else exception 2).
        private void Check(string table, int address, int quantity, int max)
        {
            if (quantity < 1 || quantity > max) throw new ModbusException(3);
            for (int i = 0; i < quantity; i++)
                if (!tables[table].ContainsKey(address + i)) throw new ModbusException(2);
        }

        private ushort Read(string table, int address)
        {
            Check(table, address, 1, 1);
            return tables[table][address];
        }

        private void Write(string table, int address, ushort value)
        {
            Check(table, address, 1, 1);
            tables[table][address] = value;
        }

        private byte[] ReadBits(byte[] pdu, string table)
        {
            int address = Word(pdu, 1), quantity = Word(pdu, 3);
            Check(table, address, quantity, 2000);
            byte[] reply = new byte[2 + (quantity + 7) / 8];
            reply[0] = pdu[0];
            reply[1] = (byte)(reply.Length - 2);
            for (int i = 0; i < quantity; i++)
                if (tables[table][address + i] != 0) reply[2 + i / 8] |= (byte)(1 << (i % 8));
            return reply;
        }

        private byte[] ReadWords(byte[] pdu, string table, int address, int quantity, int max)
        {
            Check(table, address, quantity, max);
            byte[] reply = new byte[2 + quantity * 2];
            reply[0] = pdu[0];
            reply[1] = (byte)(quantity * 2);
            for (int i = 0; i < quantity; i++)
            {
                reply[2 + i * 2] = (byte)(tables[table][address + i] >> 8);
                reply[3 + i * 2] = (byte)tables[table][address + i];
            }
            return reply;
        }

        private void WriteWords(byte[] pdu, int address, int quantity, int index, int max)
        {
            Check("hr", address, quantity, max);
            if (pdu[index - 1] != quantity * 2) throw new ModbusException(3);
            for (int i = 0; i < quantity; i++)
                tables["hr"][address + i] = Word(pdu, index + i * 2);
        }
    }
}
