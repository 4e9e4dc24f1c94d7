// Stand-in for Windows' WMI (System.Management), which Mono lacks: it answers the one query the program
// sends, "select * from Win32_SerialPort", from the serial ports that SerialPort.GetPortNames() lists.
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObject : Dictionary<string, object>
    {
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObjectSearcher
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
    }
}
