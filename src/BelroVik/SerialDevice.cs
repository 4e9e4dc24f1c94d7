namespace StructCollection
{
    // A serial port as the port list shows it
    public class SerialDevice
    {
        public string Port { get; set; }
        public string Name { get; set; }
    }
}
