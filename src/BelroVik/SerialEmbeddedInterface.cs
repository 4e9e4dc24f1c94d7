/*
 * Adapts a caller-supplied SerialPort to IEmbeddedInterface by passing each call straight to it,
 * so port settings are chosen before construction and Open must come before Read or Write.
 */
using PrisaDex.Atmel.SamBaDriver;
using System.IO.Ports;

namespace BelroVik
{
    public sealed class SerialEmbeddedInterface : IEmbeddedInterface
    {
        private SerialPort serialPort;

        public SerialEmbeddedInterface(SerialPort serialPort)
        {
            this.serialPort = serialPort;
        }

        public string Name
        {
            get
            {
                return "SerialEmbeddedInterface";
            }
        }

        public bool IsOpen
        {
            get
            {
                return serialPort.IsOpen;
            }
        }

        public void Close()
        {
            serialPort.Close();
        }

        public void Flush()
        {
            // Both buffers are emptied, so unread received bytes and unsent queued bytes are
            // dropped.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();
        }

        public bool IsDataAvailable()
        {
            // Only looks at bytes already received, so it never waits.
            return serialPort.BytesToRead > 0;
        }

        public void Open()
        {
            serialPort.Open();
        }

        public int Read(byte[] buffer, int offset, int len)
        {
            // Can return fewer than len bytes, so callers must loop for an exact count.
            return serialPort.Read(buffer, offset, len);
        }

        public void Write(byte[] buffer, int offset, int len)
        {
            serialPort.Write(buffer, offset, len);
        }
    }
}
