/*
 * Tests the SAM-BA driver library against a simulated module and an in-memory receiver. The
 * firmware tests build an M4 or M7 updater on a 115200-baud serial port to a Device started with
 * --bootloader. They feed it seeded random images through a stream that can return short reads,
 * then compare the device's flash file with the image. The XModem tests swap the port for
 * ScriptedReceiver, which records each written packet and answers it from a byte script. That lets
 * block numbering, padding, resends and cancelling be checked packet by packet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using PrisaDex.Atmel.SamBaDriver;
using Xunit;

namespace BelroVik.Tests
{
    public class DriverLibraryTests
    {
        /// <summary>
        /// Random is seeded with the count, so a given count always yields the same bytes; the two
        /// helper streams and the image differ because their lengths differ.
        /// </summary>
        private static byte[] Bytes(int count)
        {
            byte[] bytes = new byte[count];
            new Random(count).NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Only "m7" selects the M7 updater; any other processor string gets the M4 one.
        /// </summary>
        private static FirmwareUpdaterBase Updater(string processor, string port)
        {
            SerialEmbeddedInterface embeddedInterface = new SerialEmbeddedInterface(new SerialPort(port, 115200));
            if (processor == "m7")
                return new M7FirmwareUpdater(embeddedInterface, new DebugLogger());
            return new M4FirmwareUpdater(embeddedInterface, new DebugLogger());
        }

        // a stream whose Read hands out at most so many bytes, as streams may
        private class ShortReads : MemoryStream
        {
            private readonly int most;

            public ShortReads(byte[] bytes, int most) : base(bytes)
            {
                this.most = most;
            }

            /// <summary>
            /// Caps each request at most bytes, so with most 40000 a caller asking for 65536 gets
            /// 40000 back and must keep reading until all 150000 bytes have arrived.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                return base.Read(buffer, offset, Math.Min(count, most));
            }
        }

        [Theory]
        [InlineData("m4", 65536)]
        [InlineData("m7", 65536)]
        [InlineData("m4", 40000)]
        public void UpdateFirmwareWritesTheImageToFlash(string processor, int mostBytesARead)
        {
            using (Device device = new Device("--bootloader"))
            {
                byte[] firmware = Bytes(150000);
                List<string> steps = new List<string>();
                Updater(processor, device.Port).UpdateFirmware(new MemoryStream(Bytes(0xC4C)), new MemoryStream(Bytes(0x16F4)),
                    new ShortReads(firmware, mostBytesARead), firmware.Length, (percent, step) => steps.Add(step));

                // The progress callback only records step names, so reaching "Finalizing update"
                // shows the update ran to its last stage.
                Assert.Contains("Finalizing update", steps);
                // Waits up to Device.Wait's 20 seconds for the device to create the flash file,
                // then compares all 150000 bytes.
                Device.Wait(() => File.Exists(device.FlashFile));
                Assert.Equal(firmware, File.ReadAllBytes(device.FlashFile));
            }
        }

        [Fact]
        public void AssertBootloaderResponseTellsTheMonitorFromNormalMode()
        {
            using (Device monitor = new Device("--bootloader"))
            using (Device normal = new Device())
            {
                Assert.True(Updater("m4", monitor.Port).AssertBootloaderResponse());
                Assert.False(Updater("m4", normal.Port).AssertBootloaderResponse());
            }
        }

        // answers each packet XModem writes from a script, then with ACK
        private class ScriptedReceiver : IEmbeddedInterface
        {
            private readonly Queue<byte> script;
            /// <summary>
            /// Replies waiting for Read; every access takes the lock, because Write fills the queue
            /// while Read and IsDataAvailable drain it.
            /// </summary>
            private readonly Queue<byte> pending = new Queue<byte>();
            public readonly List<byte[]> Packets = new List<byte[]>();
            /// <summary>
            /// Gets the 1-based count of packets written so far, before that packet's reply is
            /// queued.
            /// </summary>
            public Action<int> OnPacket;

            public ScriptedReceiver(params byte[] script)
            {
                this.script = new Queue<byte>(script);
            }

            public string Name { get { return "receiver"; } }
            public bool IsOpen { get { return true; } }
            public void Open() { }
            public void Close() { }
            public void Flush() { }

            public bool IsDataAvailable()
            {
                lock (pending)
                    return pending.Count > 0;
            }

            /// <summary>
            /// Hands out one reply byte per call, whatever len asks for; Dequeue throws if nothing
            /// is pending.
            /// </summary>
            public int Read(byte[] buffer, int offset, int len)
            {
                lock (pending)
                    buffer[offset] = pending.Dequeue();
                return 1;
            }

            public void Write(byte[] buffer, int offset, int len)
            {
                byte[] packet = new byte[len];
                Array.Copy(buffer, offset, packet, 0, len);
                Packets.Add(packet);
                OnPacket?.Invoke(Packets.Count);
                // Once the script runs out, every packet is answered with 0x06 (ACK).
                lock (pending)
                    pending.Enqueue(script.Count > 0 ? script.Dequeue() : (byte)0x06);
            }
        }

        private static XModem XModemTo(ScriptedReceiver receiver)
        {
            return new XModem(receiver, "test", new DebugLogger(), XModem.Variants.XModemCRC, 26, 4);
        }

        [Fact]
        public void XModemSendsANakdBlockAgain()
        {
            // The single scripted 0x15 (NAK) rejects the first block, and every later packet gets
            // ACK.
            ScriptedReceiver receiver = new ScriptedReceiver(0x15);
            byte[] data = Bytes(200);

            // 200 bytes go out as a full 128-byte block and a second block with 72 data bytes. The
            // four packets are therefore block 1, its resend, block 2 and the closing 0x04 (EOT).
            Assert.Equal(200, XModemTo(receiver).Send(data));

            Assert.Equal(4, receiver.Packets.Count);
            Assert.Equal(receiver.Packets[0], receiver.Packets[1]);
            // Each block starts with 0x01 (SOH), the block number and its complement to 255, so
            // block 1 carries 254 and block 2 carries 253.
            Assert.Equal(new byte[] { 0x01, 1, 254 }, receiver.Packets[0].Take(3));
            Assert.Equal(new byte[] { 0x01, 2, 253 }, receiver.Packets[2].Take(3));
            // Data starts after three header bytes, so index 3 + 72 is the first byte past block
            // 2's 72 data bytes, and it must be the 0x1A pad.
            Assert.Equal(0x1A, receiver.Packets[2][3 + 72]);
            Assert.Equal(new byte[] { 0x04 }, receiver.Packets[3]);
        }

        [Fact]
        public void XModemStopsWhenTheReceiverCancels()
        {
            // Block 1 is acknowledged and block 2 is answered with 0x18 (CAN), so Send reports
            // only block 1's 128 bytes and writes nothing after block 2.
            ScriptedReceiver receiver = new ScriptedReceiver(0x06, 0x18);

            Assert.Equal(128, XModemTo(receiver).Send(Bytes(300)));
            Assert.Equal(2, receiver.Packets.Count);
        }

        [Fact]
        public void XModemStopsAndTellsTheReceiverWhenCancelled()
        {
            ScriptedReceiver receiver = new ScriptedReceiver();
            XModem xmodem = XModemTo(receiver);
            // The cancel is requested while the second packet is being written, before its ACK is
            // queued; Send still counts only block 1, and its last write is a pair of CAN bytes.
            receiver.OnPacket = n => { if (n == 2) xmodem.CancelFileTransfer(); };

            Assert.Equal(128, xmodem.Send(Bytes(300)));
            Assert.Equal(new byte[] { 0x18, 0x18 }, receiver.Packets[receiver.Packets.Count - 1]);
        }
    }
}
