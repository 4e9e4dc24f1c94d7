// Stand-in for Windows' WMI (System.Management), which Mono lacks: it answers the one query the program
// sends, "select * from Win32_SerialPort", from the serial ports that SerialPort.GetPortNames() lists. It holds
// no handles, so its Dispose methods have nothing to release.
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObject : Dictionary<string, object>, IDisposable
    {
        public void Dispose() { }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection ports = new ManagementObjectCollection();
            if (query.IndexOf("Win32_SerialPort", StringComparison.OrdinalIgnoreCase) < 0)
                return ports;
            foreach (string port in SerialPort.GetPortNames())
                ports.Add(new ManagementObject { { "DeviceID", port }, { "Name", "Serial Port (" + port + ")" } });
            return ports;
        }

        public void Dispose() { }
    }
}
