using System.IO.Ports;

namespace BelroVik
{
    public class SerialController
    {
        // Serial port attributes
        private const int BaudRate = 115200;
        private const Parity DeviceParity = Parity.None;
        private const StopBits DeviceStopBits = StopBits.One;
        private const int DeviceDataBits = 8;
        private const Handshake DeviceHandshake = Handshake.None;
        private const bool DeviceRtsEnable = true;
        private const int DeviceReadTimeout = 2000;                 // ms a read waits for the device

        SerialPort mPort;                                           // Serial port for communication with device


        // ==================================================

        // Gets the list of available ports
        public static string[] AvailablePorts { get { return SerialPort.GetPortNames(); } }
        // Determines if the port is connected
        private bool portConnected { get { return mPort != null && mPort.IsOpen; } }


        // ==================================================

        // Create a new serial port connection
        public SerialController()
        {
            mPort = null;
        }

        // Connect the serial port to _portName
        public bool connect(string _portName)
        {
            if (portConnected)
                mPort.Close();                                      // Close the existing serial port connection

            // Create a port instance with the device's communication settings

            mPort = new SerialPort(_portName, BaudRate, DeviceParity, DeviceDataBits, DeviceStopBits);
            mPort.Handshake = DeviceHandshake;
            mPort.RtsEnable = DeviceRtsEnable;
            mPort.ReadTimeout = DeviceReadTimeout;
            mPort.Open();                                           // Begin communications
            return mPort.IsOpen;
        }

        // Sends a command to serial port
        public bool sendCommand(string _command)
        {
            if (!portConnected)
                return false;
            mPort.Write(_command);
            return true;
        }

        // Returns all of the data in the read buffer
        public string receiveResponse()
        {
            if (!portConnected)
                return null;
            return mPort.ReadExisting();
        }

        // Waits to read of response matching _c
        public void waitForResponseMatching(char _c)
        {
            if (!portConnected)
                return;

            char c;
            do
            {
                c = (char)mPort.ReadChar();
            }
            while (c != _c);
        }
    }
}
