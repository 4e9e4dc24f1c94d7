namespace PrisaDex.Atmel.SamBaDriver
{
    public interface IEmbeddedInterface
    {
        string Name { get; }
        bool IsOpen { get; }

        void Open();
        void Close();
        void Flush();
        bool IsDataAvailable();
        int Read(byte[] buffer, int offset, int len);
        void Write(byte[] buffer, int offset, int len);
    }
}
