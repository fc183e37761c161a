using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Shared
{
    /// <summary>
    /// A socat pseudo-terminal pair: the programs' side is linked as /dev/ttyUSB&lt;number&gt;, so
    /// that it shows in their port lists, and the device side as DeviceSide.
    /// </summary>
    public class SerialLine : IDisposable
    {
        public readonly string PortName;
        public readonly string DeviceSide;
        private readonly Process socat;

        public SerialLine(int number)
        {
            PortName = "/dev/ttyUSB" + number;
            DeviceSide = Path.Combine(Path.GetTempPath(), "modbus-device-" + number);
            RemoveLinks();
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + DeviceSide);
            for (int i = 0; i < 100 && !(File.Exists(PortName) && File.Exists(DeviceSide)); i++) Thread.Sleep(50);
        }

        public virtual void Dispose()
        {
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
            RemoveLinks();
        }

        // A killed socat leaves its links behind.
        private void RemoveLinks()
        {
            File.Delete(PortName);
            File.Delete(DeviceSide);
        }
    }

    /// <summary>
    /// The device stand-in (stubs/ModbusDevice) holding a register file, answering RTU or ASCII
    /// frames on a SerialLine and Modbus TCP on 127.0.0.1:TcpPort.
    /// </summary>
    public sealed class DeviceStandIn : SerialLine
    {
        public readonly int TcpPort;
        private readonly Process device;

        public DeviceStandIn(string registerFile, int number = 90, string serialMode = "--rtu", int unit = 1) : base(number)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" --unit {2} --tcp {3} {4} {5}",
                Path.Combine(directory, "ModbusDevice.exe"), Path.Combine(directory, registerFile), unit, TcpPort, serialMode, DeviceSide))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            device = Process.Start(start);
            if (device.StandardOutput.ReadLine() != "ready") throw new InvalidOperationException("device stand-in did not start");
        }

        public override void Dispose()
        {
            if (!device.HasExited) device.Kill();
            device.WaitForExit();
            base.Dispose();
        }
    }
}
