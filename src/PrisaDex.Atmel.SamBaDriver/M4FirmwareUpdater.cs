/*
 * Supplies the SAM-BA monitor command lists for the processor named "atmel-sam4e16" to
 * FirmwareUpdaterBase, which sends them in its fixed order. In these strings S<address>,<size>#
 * starts an XModem receive and awaits 'C', W<address>,<value># writes a word, and G<address># runs
 * code there, both of the latter awaiting the '>' prompt. Each property builds a new array on
 * every access. The two Generate methods fit each chunk's size and offset into the same scheme.
 */
using PrisaDex.Log;
using System.Threading.Tasks;

namespace PrisaDex.Atmel.SamBaDriver
{
    public class M4FirmwareUpdater : FirmwareUpdaterBase
    {
        public M4FirmwareUpdater(IEmbeddedInterface embeddedInterface, ILogger logger) : base(embeddedInterface, logger, "atmel-sam4e16")
        {
        }

        /// <summary>
        /// A bare '#' only asks for the prompt, which is how the base class and
        /// AssertBootloaderResponse check that the monitor answers.
        /// </summary>
        protected override CommandResponsePair[] SamBaMonitorAssert => new CommandResponsePair[]
        {
            new CommandResponsePair("#", '>'),
        };
        protected override CommandResponsePair[] LowLevelInitBeforeXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("S20000800,00000C4C#", 'C'),
        };
        /// <summary>
        /// Writes words next to the applet loaded at 20000800 and then runs it with G; each step
        /// must see '&gt;' before the next is sent.
        /// </summary>
        protected override CommandResponsePair[] LowLevelInitAfterXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("W20000840,00000000#", '>'),
            new CommandResponsePair("W20000848,00000001#", '>'),
            new CommandResponsePair("W2000084C,00000001#", '>'),
            new CommandResponsePair("W20000850,00000000#", '>'),
            new CommandResponsePair("W20000854,00000000#", '>'),
            new CommandResponsePair("W20000858,00000000#", '>'),
            new CommandResponsePair("G20000800#", '>'),
        };
        protected override CommandResponsePair[] FlashBeforeXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("S20000800,000016F4#", 'C'),
        };
        protected override CommandResponsePair[] FlashAfterXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("W20000840,00000000#", '>'),
            new CommandResponsePair("W20000848,00000001#", '>'),
            new CommandResponsePair("W2000084C,00000001#", '>'),
            new CommandResponsePair("W20000850,00000000#", '>'),
            new CommandResponsePair("G20000800#", '>'),
        };
        protected override CommandResponsePair[] UnlockFlashCommands => new CommandResponsePair[]
        {
            // For M4
            // poke 20000840 5  ** activate flash write option (SamBa init command)
            // go 20000800      ** SamBa init command

            new CommandResponsePair("W20000840,00000005#", '>'),
            new CommandResponsePair("W20000848,00000000#", '>'),
            new CommandResponsePair("G20000800#", '>'),
        };
        /// <summary>
        /// The final reset write expects no reply, so the base class sends it without reading.
        /// </summary>
        protected override CommandResponsePair[] BootFromFlashCommands => new CommandResponsePair[]
        {
            // poke 400E1800 A5000005 ** reset controller

            new CommandResponsePair("W20000840,00000006#", '>'),
            new CommandResponsePair("W20000848,00000001#", '>'),
            new CommandResponsePair("W2000084C,00000001#", '>'),
            new CommandResponsePair("G20000800#", '>'),
            new CommandResponsePair("W400E1800,A5000005#", '\0'),
        };
        protected override CommandResponsePair[] ResetBoardCommands => new CommandResponsePair[]
        {
            new CommandResponsePair("W400E1800,A5000005#", '\0'),
        };
        /// <summary>
        /// Expands to "M4FirmwareUpdater[atmel-sam4e16]".
        /// </summary>
        protected override string LogTag => $"{nameof(M4FirmwareUpdater)}[{ProcessorName}]";

        /// <summary>
        /// The chunk size goes in as eight hex digits, e.g. a full 65536-byte chunk gives
        /// "S20002128,00010000#"; the 'C' reply is the XModem-CRC receiver's ready signal.
        /// </summary>
        protected override CommandResponsePair[] GenerateInitializeFileTransferCommands(int numberOfBytesRead)
        {
            return new CommandResponsePair[]
            {
                new CommandResponsePair(
                    "S20002128," +
                    numberOfBytesRead.ToString("X8") +
                    "#", 'C'),
            };
        }

        /// <summary>
        /// Size and offset are both eight-digit hex, e.g. the second full chunk writes 00010000 to
        /// 2000084C and 00010000 to 20000850 before G runs the stored command.
        /// </summary>
        protected override CommandResponsePair[] GenerateFinalizeFileTransferCommands(int numberOfBytesRead, int bufferOffset)
        {
            CommandResponsePair[] r = new CommandResponsePair[]
            {
                // For M4
                // poke 20000840 2       ** XMODEM (to addr 20002128)
                // poke 20000848 20002128 ** Address of XMODEM buffer  20002128+10f4 = 200033C0
                // poke 2000084c 222   ** number of bytes to store
                // poke 20000850 e3C0  ** source offset of xmodem
                // go 20000800  ** execute the command

                new CommandResponsePair("W20000840,00000002#", '>'),
                new CommandResponsePair("W20000848,20002128#", '>'),
                new CommandResponsePair("W2000084C," + numberOfBytesRead.ToString("X8") + "#", '>'),
                new CommandResponsePair("W20000850," + bufferOffset.ToString("X8") + "#", '>'),
                new CommandResponsePair("G20000800#", '>'),
            };
            return r;
        }

        protected override void OnBeginFirmwareUpdate()
        {
        }

        protected override void OnFinishFirmwareUpdate()
        {
            // Blocks 100 ms after the boot commands; the base class closes the interface right
            // after this returns.
            Task.Delay(100).Wait();
        }
    }
}
