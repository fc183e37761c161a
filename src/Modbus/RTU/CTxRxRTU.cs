/*
 * Sends one Modbus query over a serial port and reads the reply, either as binary RTU frames
 * checked by CRC-16 or as ASCII frames checked by LRC. TxRx is the entry point: it applies the
 * evaluation time limit, spaces out calls that come close together, checks that the port is open
 * and then hands off to TxRxRTU or TxRxAscii by Mode. Both paths drop stale port data, write the
 * framed query, may read back its echo, read a short header to spot an exception reply and then
 * read the rest. The last frames sent and received stay in _TxBuf and _RxBuf, and GetTxBuffer and
 * GetRxBuffer copy them out after a call.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Modbus.RTU
{
	internal class CTxRxRTU
	{
		private ModeRTU _Mode;

		private bool _RemoveEcho;

		private SerialPort port;

		/// <summary>
		/// Masked tick count taken when the last TxRx finished, used for the 20 ms spacing check.
		/// </summary>
		private int lastTransferTime;

		private bool _License;

		/// <summary>
		/// Tick count of the first unlicensed call; later unlicensed calls more than 1,800,000 ms
		/// after it return DEMO_TIMEOUT.
		/// </summary>
		private int timeStamp;

		private int _TxBufSize;

		private int _RxBufSize;

		/// <summary>
		/// Holds the message of the last caught port exception; nothing resets it after a
		/// successful call, so it may describe an earlier failure.
		/// </summary>
		private string Error = "";

		private bool firstTime = true;

		public Boolean License
		{
			get { return _License; }
			set { _License = value; }
		}

		/// <summary>
		/// Copies of the last frame sent and received: raw bytes in RTU mode, ASCII characters in
		/// ASCII mode. Their lengths are in _TxBufSize and _RxBufSize.
		/// </summary>
		private byte[] _TxBuf = new byte[600];

		private byte[] _RxBuf = new byte[600];

		public CTxRxRTU(SerialPort _port)
		{
			port = _port;
		}

		public bool RemoveEcho
		{
			get{return _RemoveEcho;}
			set{_RemoveEcho = value;}
		}
		public ModeRTU Mode
		{
			get { return _Mode; }
			set { _Mode = value; }
		}

		public string GetErrorMessage()
		{
			return Error;
		}

		public int GetTxBuffer(byte[] byteArray)
		{
			// Returns 0 and copies nothing when the caller's array is shorter than the stored
			// frame; the size is also 0 before anything is sent, since TxRx resets both sizes.
			if (byteArray.GetLength(0) < _TxBufSize)
				return 0;

			Array.Copy(_TxBuf, byteArray,_TxBufSize);

			return _TxBufSize;
		}

		public int GetRxBuffer(byte[] byteArray)
		{
			if (byteArray.GetLength(0) < _RxBufSize)
				return 0;

			Array.Copy(_RxBuf, byteArray, _RxBufSize);

			return _RxBufSize;
		}

		public ResultRTU TxRx(byte[] TXBuf, int QueryLength, byte[] RXBuf, int ResponseLength)
		{
			ResultRTU result;
			// Masking with Int32.MaxValue keeps the tick count non-negative after the counter
			// wraps, matching how timeStamp and lastTransferTime are stored.
			int tickCount = System.Environment.TickCount & Int32.MaxValue;
			_TxBufSize = 0;
			_RxBufSize = 0;

			if (!_License)
			{
				if (firstTime)
				{
					timeStamp = tickCount;
					firstTime = false;
					MessageBox.Show("WSMBS is running in evaluation mode and will run for 30 minutes.", "WSMBS Modbus Master RTU/ASCII Component");
				}
				else if ((tickCount - timeStamp) > 1800000)
				{
					return ResultRTU.DEMO_TIMEOUT;
				}
			}
			// lastTransferTime is stored masked in the same way at the end of each call. A call within
			// 20 ms of the previous one waits 4 ms first, which adds a short gap between frames.
			if ((tickCount - lastTransferTime) < 20)
			{
				Thread.Sleep(4);
			}

			if (!port.IsOpen)
			{
				return ResultRTU.ISCLOSED;
			}

			switch (_Mode)
			{
				case ModeRTU.RTU:
					result = TxRxRTU(TXBuf, QueryLength, RXBuf, ResponseLength);
					break;

				case ModeRTU.ASCII:
					result = TxRxAscii(TXBuf, QueryLength, RXBuf, ResponseLength);
					break;

				// Any other Mode sends nothing and reports SUCCESS.
				default:
					result = ResultRTU.SUCCESS;
					break;
			}

			lastTransferTime = System.Environment.TickCount & Int32.MaxValue;

			return result;
		}

		/// <summary>
		/// TXBuf must have two spare bytes after QueryLength, because the CRC is written there
		/// before sending.
		/// </summary>
		private ResultRTU TxRxRTU(byte[] TXBuf, int QueryLength, byte[] RXBuf, int ResponseLength)
		{
			int nRead = 0;

			byte[] crc = CCRC16.CRC16(TXBuf, QueryLength);
			TXBuf[QueryLength] = crc[0];
			TXBuf[QueryLength + 1] = crc[1];

			// Discarding both port buffers first keeps bytes from an earlier exchange out of this
			// reply.
			port.DiscardInBuffer();
			port.DiscardOutBuffer();
			try
			{
				port.Write(TXBuf, 0, QueryLength + 2);
				
			}
			catch (Exception e)
			{
				Error = e.Message;
				return ResultRTU.WRITE;
			}

			_TxBufSize = QueryLength + 2;
			Array.Copy(TXBuf, _TxBuf, _TxBufSize);

			if (_RemoveEcho)
			{
				try
				{
					do
					{
						// With echo removal the port returns the sent frame first, so exactly
						// _TxBufSize bytes are read and dropped; nRead is then reset so the reply
						// starts at RXBuf[0].
						nRead += port.Read(RXBuf, 0, _TxBufSize - nRead);
					}
					while (_TxBufSize - nRead > 0);
				}
				catch (TimeoutException te)
				{
					Error = te.Message;
					return ResultRTU.RESPONSE_TIMEOUT;
				}
				catch (Exception e)
				{
					Error = e.Message;
					return ResultRTU.READ;
				}

				nRead = 0;
			}
			//No response
			if (TXBuf[0] == 0)
			{
				return ResultRTU.SUCCESS;
			}

			try
			{
				do
				{
					// Five bytes hold a whole exception reply (address, function, code and two CRC
					// bytes), so this header is read first to decide how much more to read.
					nRead += port.Read(RXBuf, nRead, 5 - nRead);
				}
				while (5 - nRead > 0);
				
			}
			catch (TimeoutException te)
			{
				Error = te.Message;
				return ResultRTU.RESPONSE_TIMEOUT;
			}
			catch (Exception e)
			{
				Error = e.Message;
				return ResultRTU.READ;
			}
			finally
			{
				// Runs on timeout too, so GetRxBuffer shows whatever part of the reply arrived.
				_RxBufSize = nRead;
				Array.Copy(RXBuf, _RxBuf, _RxBufSize);
			}
				
			//Exception Response
			if (RXBuf[1] > 128)
			{
				// CRC-16 over a frame that includes its own correct CRC gives zero, so two 0x00
				// bytes mean the frame is intact.
				byte[] exceptionCrc = CCRC16.CRC16(RXBuf, 5);
				if (exceptionCrc[0] == 0x00 && exceptionCrc[1] == 0x00)
				{
					// The device's exception code becomes the returned ResultRTU value.
					return (ResultRTU)RXBuf[2];
				}
				else
				{
					return ResultRTU.CRC;
				}
			}

			//Normal Response
			if (ResponseLength == Int32.MaxValue)
			{
				// Int32.MaxValue marks a reply of unknown length. It is accepted only for function
				// byte 0x11, and the length is then the count at RXBuf[2] plus the address,
				// function and count bytes.
				if (RXBuf[1] != 0x11)
				{
					return ResultRTU.RESPONSE;
				}
				else
				{
					ResponseLength = RXBuf[2] + 3;
				}
			}

			try
			{
				// Reading resumes after the 5 bytes already held. For example, ResponseLength 7
				// gives Length 9, so four more bytes are read.
				int Length = ResponseLength + 2;
				do
				{
					nRead += port.Read(RXBuf, nRead, Length - nRead);
				}
				while (Length - nRead > 0);
				
			}
			catch (TimeoutException te)
			{
				Error = te.Message;
				return ResultRTU.RESPONSE_TIMEOUT;
			}
			catch (Exception e)
			{
				Error = e.Message;
				return ResultRTU.READ;
			}
			finally
			{
				_RxBufSize = nRead;
				Array.Copy(RXBuf, _RxBuf, _RxBufSize);
			}

			
			byte[] responseCrc = CCRC16.CRC16(RXBuf, ResponseLength + 2);

			if ((responseCrc[0] == 0x00) && (responseCrc[1] == 0x00))
			{
				return ResultRTU.SUCCESS;
			}
			else
			{
				return ResultRTU.CRC;
			}

		}

		private ResultRTU TxRxAscii(byte[] TXBuf, int QueryLength, byte[] RXBuf, int ResponseLength)
		{
			int ascLength;
			int index;
			int nRead = 0;
			// An ASCII frame takes ':' plus two characters per byte, two LRC characters and CR LF,
			// so 2n+5 characters; QueryLength 6 gives 17.
			byte[] asciiTxBuf = new byte[531];
			byte[] asciiRxBuf = new byte[523];

			CAscii.RTU2ASCII(TXBuf, QueryLength, asciiTxBuf);
			byte lrc = CAscii.LRC(TXBuf, QueryLength);
			// The start character goes before the 2*QueryLength hex characters, and the LRC and CR
			// LF go after them.
			asciiTxBuf[0] = 0x3a;
			asciiTxBuf[QueryLength * 2 + 1] = CAscii.Num2Ascii(ByteAccess.HI4BITS(lrc));
			asciiTxBuf[QueryLength * 2 + 2] = CAscii.Num2Ascii(ByteAccess.LO4BITS(lrc));
			asciiTxBuf[QueryLength * 2 + 3] = 0x0d;
			asciiTxBuf[QueryLength * 2 + 4] = 0x0a;
			port.DiscardInBuffer();
			port.DiscardOutBuffer();
			try
			{
				port.Write(asciiTxBuf, 0, QueryLength * 2 + 5);
				

			}
			catch (Exception e)
			{
				Error = e.Message;
				return ResultRTU.WRITE;
			}

			_TxBufSize = QueryLength * 2 + 5;
			Array.Copy(asciiTxBuf, _TxBuf, _TxBufSize);

			// Unlike the RTU path, a zero address returns here before any echo is read.
			if (TXBuf[0] == 0)
			{
				return ResultRTU.SUCCESS;
			}
			else
			{
				if (_RemoveEcho)
				{
					try
					{
						do
						{
							nRead += port.Read(RXBuf, 0, _TxBufSize - nRead);
						}
						while (_TxBufSize - nRead > 0);
					}
					catch (TimeoutException te)
					{
						Error = te.Message;
						return ResultRTU.RESPONSE_TIMEOUT;
					}
					catch (Exception e)
					{
						Error = e.Message;
						return ResultRTU.READ;
					}
					nRead = 0;
				}

				try
				{
					do
					{
						// Eleven characters hold a whole ASCII exception reply: ':', then address,
						// function, code and LRC as two characters each, then CR LF.
						nRead += port.Read(asciiRxBuf, nRead, 11 - nRead);
					}
					while (11 - nRead > 0);
					
				}
				catch (TimeoutException te)
				{
					Error = te.Message;
					return ResultRTU.RESPONSE_TIMEOUT;
				}
				catch (Exception e)
				{
					Error = e.Message;
					return ResultRTU.READ;
				}
				finally
				{
					_RxBufSize = nRead;
					Array.Copy(asciiRxBuf, _RxBuf, _RxBufSize);
				}

				//Exception Response
				if (CAscii.HiLo4BitsToByte(CAscii.Ascii2Num(asciiRxBuf[3]), CAscii.Ascii2Num(asciiRxBuf[4])) > 128)
				{
					
					// The function byte is decoded from characters 3 and 4, and a value above 128
					// marks an exception. The code decoded from characters 5 and 6 is then
					// returned as the result.
					if (CAscii.VerifyRespLRC(asciiRxBuf, 11))
					{
						return (ResultRTU)CAscii.HiLo4BitsToByte(CAscii.Ascii2Num(asciiRxBuf[5]), CAscii.Ascii2Num(asciiRxBuf[6]));
					}
					else
					{
						return ResultRTU.CRC;
					}
				}

				//Normal Response
				if (ResponseLength == Int32.MaxValue)
				{
					if (CAscii.HiLo4BitsToByte(CAscii.Ascii2Num(asciiRxBuf[3]), CAscii.Ascii2Num(asciiRxBuf[4])) != 0x11)
					{
						return ResultRTU.RESPONSE;
					}
					else
					{
						ResponseLength = CAscii.HiLo4BitsToByte(CAscii.Ascii2Num(asciiRxBuf[5]), CAscii.Ascii2Num(asciiRxBuf[6])) + 3;
					}
				}

				try
				{
					// Length counts the full ASCII frame, and reading continues after the 11
					// characters already held; ResponseLength 7 gives 19 characters.
					int Length = ResponseLength * 2 + 5;
					do
					{
						nRead += port.Read(asciiRxBuf, nRead, Length - nRead);
					}
					while (Length - nRead > 0);
					
				}
				catch (TimeoutException te)
				{
					Error = te.Message;
					return ResultRTU.RESPONSE_TIMEOUT;
				}
				catch (Exception e)
				{
					Error = e.Message;
					return ResultRTU.READ;
				}
				finally
				{
					_RxBufSize = nRead;
					Array.Copy(asciiRxBuf, _RxBuf, _RxBufSize);
				}

				if (!CAscii.VerifyRespLRC(asciiRxBuf, nRead))
				{
					return ResultRTU.CRC;
				}

				// Even with a valid LRC, the frame must end with CR LF or the reply is rejected.
				if ((asciiRxBuf[nRead - 2] != 0x0d) || (asciiRxBuf[nRead - 1] != 0x0a))
				{
					return ResultRTU.RESPONSE;
				}

				index = 0;
				// (nRead - 5) / 2 equals ResponseLength, so only the data bytes are decoded. The
				// LRC and the framing characters are left out. For example, 19 characters give 7
				// bytes.
				ascLength = ((nRead - 5) / 2);
				while (index < ascLength)
				{
					RXBuf[index] = CAscii.HiLo4BitsToByte(CAscii.Ascii2Num(asciiRxBuf[1 + index * 2]), CAscii.Ascii2Num(asciiRxBuf[2 + index * 2]));
					index++;
				}

				return ResultRTU.SUCCESS;
			}

			
		}

	}
}
