namespace Modbus.RTU
{
	using System;
	using System.ComponentModel;
	using System.IO.Ports;
	using System.Linq;

	// Component that gives access to Modbus devices over a serial port in RTU or ASCII mode
	public  class ModbusRTUControl : System.ComponentModel.Component
	{
        // Create serial port object
        SerialPort port = new SerialPort();

        // Define variables 
        int _ResponseTimeout = 1000;
        /// <summary>
        /// These defaults match the settings the constructors apply to the port.
        /// </summary>
        int _BaudRate = 9600;
        int _StopBits = 1;
        int _DataBits = 8;
        string _PortName = "COM1";
        ParityRTU _Parity;
        ModeRTU _Mode;
        bool _RemoveEcho;
        bool _RTSEnable;
        bool _DTREnable;
        string Error = "";
        /// <summary>
        /// Every public operation stores its result here, so GetLastErrorString always describes
        /// the most recent call.
        /// </summary>
        ResultRTU Res;
        bool _DataBitsSet = false;

        // Constructors
        public  ModbusRTUControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Init serial port
			port.BaudRate = 9600;
			port.Parity   = System.IO.Ports.Parity.None;
			port.StopBits = System.IO.Ports.StopBits.One;
			port.DataBits = 8;
			port.PortName = "COM1";
            port.ReadTimeout = 1000;
            port.WriteTimeout = 1000;
			port.DtrEnable = false;
			port.RtsEnable = false;

			// Start in RTU mode
			this.Modbus = new CModbusRTU(this.TxRx = new CTxRxRTU(port));
			// Open replaces this mode with the Mode property, so this only matters for calls made
			// before Open.
			TxRx.Mode = ModeRTU.RTU;
		}
		/// <summary>
		/// This constructor is for designer use. Adding the component to the container ties its
		/// disposal to the container.
		/// </summary>
		public ModbusRTUControl(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

            // Init serial port
            port.BaudRate = 9600;
            port.Parity = System.IO.Ports.Parity.None;
            port.StopBits = System.IO.Ports.StopBits.One;
            port.DataBits = 8;
            port.PortName = "COM1";
            port.ReadTimeout = 1000;
            port.WriteTimeout = 1000;
            port.DtrEnable = false;
            port.RtsEnable = false;

            // Start in RTU mode
            this.Modbus = new CModbusRTU(this.TxRx = new CTxRxRTU(port));
			TxRx.Mode = ModeRTU.RTU;
		}

        // Properties
        [
        Category("Port settings"),
        Description("Indicating whether the Request to Send (RTS) signal is enabled during serial communication.")
        ]
        public bool RTSEnable
        {
            get { return this._RTSEnable; }
            set { this._RTSEnable = value; }
        }
        [
        Description("Enables the Data Terminal Ready (DTR) signal during serial communication."),
        Category("Port settings")
        ]
        public bool DTREnable
        {
			get { return this._DTREnable; }
			set { this._DTREnable = value; }
		}
        [
        Description("Select which protocol mode to use."),
        Category("Modbus")
        ]
        public ModeRTU Mode
        {
            get { return this._Mode; }
            set { this._Mode = value; }
        }
        [
        Category("Port settings"),
        Description("True if request is echoed back")
        ]
        public bool RemoveEcho
        {
            get { return this._RemoveEcho; }
            set { this._RemoveEcho = value; }
        }
        [
        Description("The baud rate at which the communications device operates."),
        Category("Port settings")
        ]
        public int BaudRate
        {
            get { return this._BaudRate; }
            set { this._BaudRate = value; }
        }
        [
        Description("The number of stop bits to be used. 7 or 8"),
        Category("Port settings")
        ]
        public int DataBits
        {
            get { return this._DataBits; } 
            // Any assignment marks the value as chosen, which is what lets ASCII mode use it
            // instead of its default of 7.
            set { this._DataBitsSet = true; this._DataBits = value; }       
        }

        [
        Description("The parity scheme to be used."),
        Category("Port settings")
        ]
        public ParityRTU Parity
        {
            get { return this._Parity; }
            set { this._Parity = value; }
        }
        [
        Description("The number of stop bits to be used. 1 or 2"),
        Category("Port settings")
        ]
        public int StopBits
        {
            get { return this._StopBits; } 
            set 
            {
                // Any value other than 1 or 2 is ignored and the previous setting is kept.
                switch (value)
                {
                    case 1: _StopBits = 1; break;
                    case 2: _StopBits = 2; break;
                    default: break;
                }
            }        
        }
        [
        Description("Max time to wait for response 100 - 30000ms."),
        Category("Port settings")
        ]
        public int ResponseTimeout
        {
            get { return this._ResponseTimeout; } 
             // A value outside 100 to 30000 is dropped silently and the previous timeout stays in
             // effect.
             set { if (value < 100 || value > 30000) return; else _ResponseTimeout = value; }             
        }
        [
        Category("Port settings"),
        Description("The communications port. The default is \"COM1\"")
        ]
        public string PortName
        {
            get { return this._PortName; }
            set { this._PortName = value; }
        }

        // Get available serial ports
        public string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }
        // Read the coil values of a Modbus slave device
        public ResultRTU ReadCoils(byte unitId, ushort address, ushort quantity, bool[] coils)
		{
			// Modbus function code 1 reads coils. Code 2 reads discrete inputs, 3 reads holding
			// registers and 4 reads input registers.
			return Res = this.Modbus.ReadFlags(unitId, 1, address, quantity, coils, 0); 
		}
		public ResultRTU ReadCoils(byte unitId, ushort address, ushort quantity, bool[] coils, int offset)
		{
            return Res = this.Modbus.ReadFlags(unitId, 1, address, quantity, coils, offset);
		}
		// Read the discrete input values of a Modbus slave device
		public ResultRTU ReadDiscreteInputs(byte unitId, ushort address, ushort quantity, bool[] discreteInputs)
		{
			return Res = this.Modbus.ReadFlags(unitId, 2, address, quantity, discreteInputs, 0); 
		}
		public ResultRTU ReadDiscreteInputs(byte unitId, ushort address, ushort quantity, bool[] discreteInputs, int offset)
		{
			return Res = this.Modbus.ReadFlags(unitId, 2, address, quantity, discreteInputs, offset);
		}
		// Read the holding register values of a Modbus slave device
		public ResultRTU ReadHoldingRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
		{
			return Res = this.Modbus.ReadRegisters(unitId, 3, address, quantity, registers, 0); 
		}
		public ResultRTU ReadHoldingRegisters(byte unitId, ushort address, ushort quantity, short[] registers, int offset)
		{
			return Res = this.Modbus.ReadRegisters(unitId, 3, address, quantity, registers, offset);
		} 
		// Read the input register values of a Modbus slave device
		public ResultRTU ReadInputRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
		{
			return Res = this.Modbus.ReadRegisters(unitId, 4, address, quantity, registers, 0);
		}
		public ResultRTU ReadInputRegisters(byte unitId, ushort address, ushort quantity, short[] registers, int offset)
		{
			return Res = this.Modbus.ReadRegisters(unitId, 4, address, quantity, registers, offset); 
		}
		// Force a single coil
		public ResultRTU WriteSingleCoil(byte unitId, ushort address, bool coil)
		{
			return Res = this.Modbus.WriteSingleCoil(unitId, address, coil); 
		}
		// Preset a single holding register
		public ResultRTU WriteSingleRegister(byte unitId, ushort address, short register)
		{
			return Res = this.Modbus.WriteSingleRegister(unitId, address, register);
		}
		// Force coils in a single write
		public ResultRTU WriteMultipleCoils(byte unitId, ushort address, ushort quantity, bool[] coils)
		{
			// Modbus function code 15 writes multiple coils. Code 16 writes multiple registers.
			return Res =  this.Modbus.WriteFlags(unitId, 15, address, quantity, coils, 0); 
		}
		public ResultRTU WriteMultipleCoils(byte unitId, ushort address, ushort quantity, bool[] coils, int offset)
		{
			return Res = this.Modbus.WriteFlags(unitId, 15, address, quantity, coils, offset);  
		}
		// Preset multiple holding registers
		public ResultRTU WriteMultipleRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
		{
			return Res = this.Modbus.WriteRegisters(unitId, 16, address, quantity, registers, 0); 
		}
		public ResultRTU WriteMultipleRegisters(byte unitId, ushort address, ushort quantity, short[] registers, int offset)
		{
			return Res = this.Modbus.WriteRegisters(unitId, 16, address, quantity, registers, offset);
		}
		public ResultRTU ReadWriteMultipleRegisters(byte unitId, ushort readAddress, ushort readQuantity, short[] readRegisters, ushort writeAddress, ushort writeQuantity, short[] writeRegisters)
		{
			return Res = this.Modbus.ReadWriteMultipleRegisters(unitId, readAddress, readQuantity, readRegisters, writeAddress, writeQuantity, writeRegisters); 
		}
		// Read or write values with a user defined function code
		public ResultRTU ReadUserDefinedCoils(byte unitId, byte function, ushort address, ushort quantity, bool[] coils)
		{
			// The caller picks the function code here. The FUNCTION result text gives the accepted
			// range as 1 to 127.
			return Res = this.Modbus.ReadFlags(unitId, function, address, quantity, coils, 0);
		}
		public ResultRTU ReadUserDefinedCoils(byte unitId, byte function, ushort address, ushort quantity, bool[] coils, int offset)
		{
			return Res = this.Modbus.ReadFlags(unitId, function, address, quantity, coils, offset);
		}
		public ResultRTU ReadUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers)
		{
			return Res = this.Modbus.ReadRegisters(unitId, function, address, quantity, registers, 0);
		}
		public ResultRTU ReadUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers, int offset)
		{
			return Res = this.Modbus.ReadRegisters(unitId, function, address, quantity, registers, offset); 
		}
		public ResultRTU WriteUserDefinedCoils(byte unitId, byte function, ushort address, ushort quantity, bool[] coils)
		{
            return Res = this.Modbus.WriteFlags(unitId, function, address, quantity, coils, 0); 
		}
		public ResultRTU WriteUserDefinedCoils(byte unitId, byte function, ushort address, ushort quantity, bool[] coils, int offset)
		{
			return Res = this.Modbus.WriteFlags(unitId, function, address, quantity, coils, offset); 
		}
		public ResultRTU WriteUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers)
		{
			return Res = this.Modbus.WriteRegisters(unitId, function, address, quantity, registers, 0);
		}
		public ResultRTU WriteUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers, int offset)
		{
			return Res = this.Modbus.WriteRegisters(unitId, function, address, quantity, registers, offset);
		}
		public ResultRTU ReportSlaveID(byte unitId, out byte byteCount, byte[] deviceSpecific)
		{ 
			return Res = this.Modbus.ReportSlaveID(unitId, out byteCount, deviceSpecific);
		}

		public ResultRTU MaskWriteRegister(byte unitId, ushort address, ushort andMask, ushort orMask)
		{
			// Under Modbus, the device sets the register to (current AND andMask) OR (orMask AND
			// NOT andMask).
			return Res = this.Modbus.MaskWriteRegister(unitId, address, andMask, orMask); 
		}
		public ResultRTU Open()
		{
			// Property values reach the port and transport only here. Changing a property on an
			// open port has no effect until Close and Open again.
			TxRx.Mode = this._Mode;		
			TxRx.RemoveEcho = this._RemoveEcho;

			try 
			{
                // The response timeout sets only the read timeout. The write timeout keeps the
                // 1000 ms set in the constructor.
                port.ReadTimeout = _ResponseTimeout;
				port.BaudRate = _BaudRate;
				// Only 1 or 2 can be stored, and these cast straight to StopBits.One and
				// StopBits.Two.
				port.StopBits = (System.IO.Ports.StopBits)_StopBits;
				// This is a cast by numeric value, so each ParityRTU member must have the same
				// number as its System.IO.Ports.Parity counterpart.
				port.Parity = (System.IO.Ports.Parity)_Parity;
				port.PortName = _PortName;
				port.RtsEnable = _RTSEnable;
				// RTU frames are binary and may contain 0x00 bytes. DiscardNull keeps its default,
				// false, so no null is dropped; it is not set, as Mono's setter always throws.
				port.DtrEnable = _DTREnable;
				// No hardware handshake is used, so RTS and DTR follow only the RTSEnable and
				// DTREnable properties.
				port.Handshake = System.IO.Ports.Handshake.None;

				// ASCII defaults to 7 data bits unless DataBits was ever assigned, even to 8. RTU
				// always forces 8 and writes it back, so the DataBits property reads 8 after an
				// RTU Open.
				if (TxRx.Mode == ModeRTU.ASCII)	
				{
					port.DataBits = (_DataBitsSet == false) ? 7 : this._DataBits;
				}
				else
				{
					_DataBits = 8;
					port.DataBits = _DataBits;
				}
				// Calling Open on a port that is already open throws InvalidOperationException,
				// which is reported as NOT_AVAILABLE below.
				port.Open();
			}
			catch(InvalidOperationException ex)
			{
				// GetLastErrorString returns this text for NOT_AVAILABLE, so it must be set before
				// Res changes.
				Error = ex.Message;
				return Res = ResultRTU.NOT_AVAILABLE;
			}
			catch(Exception ex)
			{
				Error = ex.Message;
				return Res = ResultRTU.NOT_AVAILABLE;
			}
			return Res = ResultRTU.SUCCESS;
		}
		public void  Close()
		{
            port.Close();		
		}

		public string GetLastErrorString()
		{
			switch(Res)
			{	
				case ResultRTU.SUCCESS:              	return "Success";
				case ResultRTU.ILLEGAL_FUNCTION:     	return "Illegal function.";
				case ResultRTU.ILLEGAL_DATA_ADDRESS: 	return "Illegal data address.";
				case ResultRTU.ILLEGAL_DATA_VALUE:      return "Illegal data value.";
				case ResultRTU.SLAVE_DEVICE_FAILURE: 	return "Slave device failure.";
				case ResultRTU.ACKNOWLEDGE:          	return "Acknowledge.";
				case ResultRTU.SLAVE_DEVICE_BUSY:    	return "Slave device busy.";
				case ResultRTU.NEGATIVE_ACKNOWLEDGE: 	return "Negative acknowledge.";
				case ResultRTU.MEMORY_PARITY_ERROR:  	return "Memory parity error.";
				case ResultRTU.RESPONSE_TIMEOUT:     	return "Response timeout.";
				case ResultRTU.ISCLOSED:             	return "Port not open.";
				case ResultRTU.CRC:                  	return "CRC Error.";
				case ResultRTU.RESPONSE:             	return "Not the expected response received.";
				case ResultRTU.BYTECOUNT:            	return "Byte count error.";
				case ResultRTU.QUANTITY:             	return "Quantity is out of range.";
				case ResultRTU.FUNCTION:             	return "Modbus function code out of range. 1 - 127.";
				// This is the exception message captured by Open, not a fixed text.
				case ResultRTU.NOT_AVAILABLE:        	return Error;
				case ResultRTU.WRITE:                	return "Write error. " + TxRx.GetErrorMessage();
				case ResultRTU.READ:                 	return "Read error. " + TxRx.GetErrorMessage();
				case ResultRTU.DEMO_TIMEOUT:         	return "Demo mode expired. Restart your application to continue.";
			}
			return "Unknown Error - " + Res.ToString();
		}

		/// <summary>
		/// Converts 2 registers read into a hiREG and a loREG into a float.
		/// </summary>
		/// <param name="hiReg">The high register.</param>
		/// <param name="loReg">The low register.</param>
		/// <returns>The proper floating point value.</returns>
		public float RegistersToFloat(short hiReg, short loReg)
		{
			// The word order matches RegistersToInt32. hiReg 0x3F80 with loReg 0x0000 gives 1.0f.
			byte[] floatBytes = BitConverter.GetBytes(loReg).Concat(BitConverter.GetBytes(hiReg)).ToArray();
			return BitConverter.ToSingle(floatBytes, 0);
		}

		/// <summary>
		/// Converts 1 register into UInt16.
		/// </summary>
		/// <param name="reg">register that will be converted.</param>
		/// <returns>The proper UInt16 value of register.</returns>
		public ushort RegisterToUInt16(short reg)
		{
			// The 16 bits are reinterpreted, so -1 becomes 65535.
			return BitConverter.ToUInt16(BitConverter.GetBytes(reg), 0);
		}

		/// <summary>
		/// Converts 2 registers read into a hiREG and a loREG into an Int32.
		/// </summary>
		/// <param name="hiReg">The high register.</param>
		/// <param name="loReg">The low register.</param>
		/// <returns>The proper Int32 value.</returns>
		public int RegistersToInt32(short hiReg, short loReg)
		{
            // hiReg is the most significant word. On a little-endian machine, hiReg 0x1234 and
            // loReg 0x5678 give 0x12345678.
            byte[] int32Bytes = BitConverter.GetBytes(loReg).Concat(BitConverter.GetBytes(hiReg)).ToArray();
			return BitConverter.ToInt32(int32Bytes, 0);
		}

		/// <summary>
		/// Converts 2 registers read into a hiREG and a loREG into an UInt32.
		/// </summary>
		/// <param name="hiReg">The high register.</param>
		/// <param name="loReg">The low register.</param>
		/// <returns>The proper UInt32 value.</returns>
		public uint RegistersToUInt32(short hiReg, short loReg)
		{
            // The bits are reinterpreted, not range-checked. hiReg -1 and loReg -1 give
            // 4294967295.
            byte[] uint32Bytes = BitConverter.GetBytes(loReg).Concat(BitConverter.GetBytes(hiReg)).ToArray();            
			return BitConverter.ToUInt32(uint32Bytes, 0);
		}

		/// <summary>
		/// Converts a floating point value into 2 registers.
		/// </summary>
		/// <param name="value">float value that will be converted.</param>
		/// <returns>The 2 register array.</returns>
		public short[] FloatToRegisters(float value)
		{
			short[] shortArray = new short[2];
			byte[] intBytes = BitConverter.GetBytes(value);
			// This uses the same word order as Int32ToRegisters. 1.0f becomes { 0x3F80, 0x0000 }.
			shortArray[1] = BitConverter.ToInt16(intBytes, 0);
			shortArray[0] = BitConverter.ToInt16(intBytes, 2);
			return shortArray;
		}

		/// <summary>
		/// Converts Uint16 into 1 registers.
		/// </summary>
		/// <param name="value">Uint16 value that will be converted.</param>
		/// <returns>The register.</returns>
		public short UInt16ToRegister(ushort value)
		{
			// This is the reverse of RegisterToUInt16, so 65535 becomes -1.
			return BitConverter.ToInt16(BitConverter.GetBytes(value), 0);
		}

		/// <summary>
		/// Converts an int32 value into 2 registers.
		/// </summary>
		/// <param name="value">int32 value that will be converted.</param>
		/// <returns>The 2 register array.</returns>
		public short[] Int32ToRegisters(int value)
		{
			short[] shortArray = new short[2];
			byte[] intBytes = BitConverter.GetBytes(value);
			// Index 1 gets the low word and index 0 the high word. For example, 0x12345678 becomes
			// { 0x1234, 0x5678 }, the order the RegistersTo methods expect.
			shortArray[1] = BitConverter.ToInt16(intBytes, 0);
			shortArray[0] = BitConverter.ToInt16(intBytes, 2);            
			return shortArray;
		}

		/// <summary>
		/// Converts an Uint32 value into 2 registers.
		/// </summary>
		/// <param name="value">Uint32 value that will be converted.</param>
		/// <returns>The 2 register array.</returns>
		public short[] UInt32ToRegisters(uint value)
		{
			short[] shortArray = new short[2];
			byte[] intBytes = BitConverter.GetBytes(value);
			// Values above 0x7FFFFFFF give a negative first register. For example, 0xFFFF0001
			// becomes { -1, 1 }.
			shortArray[1] = BitConverter.ToInt16(intBytes, 0);
			shortArray[0] = BitConverter.ToInt16(intBytes, 2);
			return shortArray;
		}

		public int GetTxBuffer(byte[] byteArray)
		{
			return TxRx.GetTxBuffer(byteArray); 
		}

        public int GetRxBuffer(byte[] byteArray)
		{
			return TxRx.GetRxBuffer(byteArray); 
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{			
					components.Dispose();
				}
				port.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
        private CModbusRTU Modbus;
        private CTxRxRTU TxRx;
        private System.ComponentModel.IContainer components;
    }
}
