/*
 * Talks Modbus over a TCP socket that Connect opens and that Close or Dispose drops. The public
 * register calls build their request data as big-endian words. The shared Transfer then wraps that
 * data in an MBAP header with a fresh transaction id, writes it, reads back the header and the
 * PDU, and returns only the bytes after the function code. Each public call stores its outcome in
 * Res, and failing socket calls leave their message in Error; GetLastErrorString reads both. All
 * calls share one stream and one transaction counter, so they must not overlap.
 */
namespace Modbus.TCP
{
    using System;
    using System.IO;
    using System.Net.Sockets;

    // Component that gives access to Modbus devices over TCP/IP. Each request carries the MBAP
    // header: transaction id, protocol id 0, length of what follows, unit id.
    public class ModbusTCPControl : System.ComponentModel.Component
    {
        TcpClient client;
        NetworkStream stream;
        int _ResponseTimeout = 1000;
        ModeTCP _Mode = ModeTCP.TCP_IP;
        /// <summary>
        /// Incremented before each request; being a ushort, it wraps from 65535 to 0.
        /// </summary>
        ushort transactionId;
        /// <summary>
        /// Message of the last socket exception, kept until another one replaces it.
        /// </summary>
        string Error = "";
        /// <summary>
        /// Outcome of the last public call, read by GetLastErrorString.
        /// </summary>
        ResultTCP Res;

        // Only TCP_IP framing (MBAP header) is implemented.
        public ModeTCP Mode
        {
            get { return this._Mode; }
            set { this._Mode = value; }
        }

        // Max time to wait for a response, applied to the socket's send and receive timeouts.
        public int ResponseTimeout
        {
            get { return this._ResponseTimeout; }
            // The value reaches the socket only in Connect, so a change takes effect with the next
            // connection.
            set { this._ResponseTimeout = value; }
        }

        public ResultTCP Connect(string ipAddress, int port)
        {
            // Drops any earlier connection first, so calling Connect again reconnects.
            Close();
            try
            {
                client = new TcpClient();
                client.SendTimeout = client.ReceiveTimeout = _ResponseTimeout;
                client.Connect(ipAddress, port);
                stream = client.GetStream();
            }
            catch (Exception ex)
            {
                // Leaves client and stream null, so later requests return ISCLOSED.
                Close();
                Error = ex.Message;
                return Res = ResultTCP.NOT_AVAILABLE;
            }
            return Res = ResultTCP.SUCCESS;
        }

        public void Close()
        {
            if (client != null) client.Close();
            client = null;
            stream = null;
        }

        // A control disposed while connected closes its connection, as ModbusRTUControl closes its port.
        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public ResultTCP ReadHoldingRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
        {
            // Function 3; ReadInputRegisters differs only in using function 4.
            return Res = ReadRegisters(unitId, 3, address, quantity, registers);
        }

        public ResultTCP ReadInputRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
        {
            return Res = ReadRegisters(unitId, 4, address, quantity, registers);
        }

        public ResultTCP WriteMultipleRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
        {
            // 123 registers make 5 + 246 request data bytes.
            if (quantity < 1 || quantity > 123) return Res = ResultTCP.QUANTITY;
            byte[] data = new byte[5 + quantity * 2];
            PutWord(data, 0, address);
            PutWord(data, 2, quantity);
            data[4] = (byte)(quantity * 2);
            for (int i = 0; i < quantity; i++)
            {
                // Values are taken from registers[0] on; the cast keeps the bit pattern.
                PutWord(data, 5 + i * 2, (ushort)registers[i]);
            }
            byte[] reply;
            Res = Transfer(unitId, 16, data, out reply);
            // The reply must repeat the start address and the quantity.
            if (Res == ResultTCP.SUCCESS && (GetWord(reply, 0) != address || GetWord(reply, 2) != quantity))
                Res = ResultTCP.RESPONSE;
            return Res;
        }

        public string GetLastErrorString()
        {
            // Reports on the last public call only, since each of them overwrites Res.
            switch (Res)
            {
                case ResultTCP.SUCCESS:                  return "Success";
                case ResultTCP.ILLEGAL_FUNCTION:         return "Illegal function.";
                case ResultTCP.ILLEGAL_DATA_ADDRESS:     return "Illegal data address.";
                case ResultTCP.ILLEGAL_DATA_VALUE:       return "Illegal data value.";
                case ResultTCP.SLAVE_DEVICE_FAILURE:     return "Slave device failure.";
                case ResultTCP.ACKNOWLEDGE:              return "Acknowledge.";
                case ResultTCP.SLAVE_DEVICE_BUSY:        return "Slave device busy.";
                case ResultTCP.NEGATIVE_ACKNOWLEDGE:     return "Negative acknowledge.";
                case ResultTCP.MEMORY_PARITY_ERROR:      return "Memory parity error.";
                case ResultTCP.GATEWAY_PATH_UNAVAILABLE: return "Gateway path unavailable.";
                case ResultTCP.GATEWAY_TARGET_FAILED:    return "Gateway target device failed to respond.";
                case ResultTCP.RESPONSE_TIMEOUT:         return "Response timeout.";
                case ResultTCP.ISCLOSED:                 return "Connection not open.";
                case ResultTCP.RESPONSE:                 return "Not the expected response received.";
                case ResultTCP.BYTECOUNT:                return "Byte count error.";
                case ResultTCP.QUANTITY:                 return "Quantity is out of range.";
                // The exception message captured by Connect.
                case ResultTCP.NOT_AVAILABLE:            return Error;
                case ResultTCP.WRITE:                    return "Write error. " + Error;
                case ResultTCP.READ:                     return "Read error. " + Error;
            }
            return "Unknown Error - " + Res.ToString();
        }

        // Same word order as ModbusRTUControl: hiReg is the most significant word.
        public int RegistersToInt32(short hiReg, short loReg)
        {
            // The ushort casts keep the low word's sign from spreading: hiReg 1 and loReg -1 give
            // 0x0001FFFF = 131071, where a plain OR with the sign-extended -1 would give -1.
            return (int)(((uint)(ushort)hiReg << 16) | (ushort)loReg);
        }

        // Index 0 gets the high word and index 1 the low word.
        public short[] Int32ToRegisters(int value)
        {
            // Example: 131071 gives {1, -1}, the reverse of RegistersToInt32.
            return new short[] { (short)(value >> 16), (short)value };
        }

        private ResultTCP ReadRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers)
        {
            if (quantity < 1 || quantity > 125) return ResultTCP.QUANTITY;
            byte[] data = new byte[4];
            PutWord(data, 0, address);
            PutWord(data, 2, quantity);
            byte[] reply;
            ResultTCP result = Transfer(unitId, function, data, out reply);
            if (result != ResultTCP.SUCCESS) return result;
            // For quantity 2 the reply data must be a byte count of 4 followed by four data bytes,
            // 1 + 2 * 2 = 5 in all; any other size gives BYTECOUNT.
            if (reply.Length != 1 + quantity * 2 || reply[0] != quantity * 2) return ResultTCP.BYTECOUNT;
            for (int i = 0; i < quantity; i++)
            {
                registers[i] = (short)GetWord(reply, 1 + i * 2);
            }
            return ResultTCP.SUCCESS;
        }

        /// <summary>
        /// Sends one request and returns the data of its reply, after the function code. The reply
        /// must carry the request's transaction id, protocol id 0, the unit id and the function;
        /// an exception reply returns its exception code.
        /// </summary>
        private ResultTCP Transfer(byte unitId, byte function, byte[] data, out byte[] reply)
        {
            reply = null;
            if (stream == null || !client.Connected) return ResultTCP.ISCLOSED;
            ushort id = ++transactionId;
            byte[] request = new byte[8 + data.Length];
            PutWord(request, 0, id);
            // The MBAP length counts the unit id, the function and the data, which is 2 +
            // data.Length; bytes 2 and 3, the protocol id, stay 0.
            PutWord(request, 4, (ushort)(2 + data.Length));
            request[6] = unitId;
            request[7] = function;
            Array.Copy(data, 0, request, 8, data.Length);
            try
            {
                // Write failures are turned into WRITE; no reply is read after them.
                stream.Write(request, 0, request.Length);
            }
            catch (IOException ex)
            {
                Error = ex.Message;
                return ResultTCP.WRITE;
            }
            byte[] header = new byte[7];
            try
            {
                ReadExactly(header);
                // The header's length counts the unit id plus the PDU, so the PDU is length - 1
                // bytes long; a length below 2 leaves no room for a function code.
                int length = GetWord(header, 4);
                if (length < 2) return ResultTCP.RESPONSE;
                byte[] pdu = new byte[length - 1];
                ReadExactly(pdu);
                // The whole frame is read before any field is checked, so a rejected reply leaves
                // none of its bytes in the stream for the next request.
                if (GetWord(header, 0) != id || GetWord(header, 2) != 0 || header[6] != unitId) return ResultTCP.RESPONSE;
                // An exception reply has the function's high bit set; its code is cast straight to
                // ResultTCP, so the enum's exception values must equal the Modbus exception codes.
                if (pdu[0] == (function | 0x80)) return pdu.Length > 1 ? (ResultTCP)pdu[1] : ResultTCP.RESPONSE;
                if (pdu[0] != function) return ResultTCP.RESPONSE;
                reply = new byte[pdu.Length - 1];
                Array.Copy(pdu, 1, reply, 0, reply.Length);
            }
            catch (IOException ex)
            {
                Error = ex.Message;
                // A receive time-out is TimedOut on .NET and WouldBlock on Mono.
                SocketException socketError = ex.InnerException as SocketException;
                bool timedOut = socketError != null && (socketError.SocketErrorCode == SocketError.TimedOut || socketError.SocketErrorCode == SocketError.WouldBlock);
                return timedOut ? ResultTCP.RESPONSE_TIMEOUT : ResultTCP.READ;
            }
            return ResultTCP.SUCCESS;
        }

        private void ReadExactly(byte[] buffer)
        {
            // NetworkStream.Read may return fewer bytes than asked, so the loop runs until the
            // buffer is full; 0 means the peer has closed, which becomes an IOException that
            // Transfer reports as READ.
            for (int read = 0; read < buffer.Length; )
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0) throw new IOException("Connection closed by the device.");
                read += n;
            }
        }

        private static void PutWord(byte[] buffer, int index, ushort value)
        {
            // Big-endian: PutWord(b, 0, 0x1234) stores 0x12 and then 0x34, and GetWord reverses
            // it.
            buffer[index] = (byte)(value >> 8);
            buffer[index + 1] = (byte)value;
        }

        private static ushort GetWord(byte[] buffer, int index)
        {
            return (ushort)((buffer[index] << 8) | buffer[index + 1]);
        }
    }
}
