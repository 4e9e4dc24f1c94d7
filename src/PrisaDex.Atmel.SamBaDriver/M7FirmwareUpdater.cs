using PrisaDex.Log;
using System.Threading.Tasks;

namespace PrisaDex.Atmel.SamBaDriver
{
    /// <summary>
    /// Drives the SAM-BA monitor for the atmel-same70q21 target. Mailbox addresses are 0x204010xx
    /// and G runs 0x20401000, the load address of the S commands, so these addresses change
    /// together.
    /// </summary>
    public class M7FirmwareUpdater : FirmwareUpdaterBase
    {
        /// <summary>
        /// Milliseconds, as Task.Delay takes them. Used both after the reset in
        /// OnBeginFirmwareUpdate and at finish.
        /// </summary>
        private const int ProcessorRebootDelay = 200;

        public M7FirmwareUpdater(IEmbeddedInterface embeddedInterface, ILogger logger) : base(embeddedInterface, logger, "atmel-same70q21")
        {
        }

        protected override CommandResponsePair[] SamBaMonitorAssert => new CommandResponsePair[]
        {
            new CommandResponsePair("#", '>'),
        };
        /// <summary>
        /// The S command waits for 'C', the XModem start request, not for the '&gt;' prompt.
        /// </summary>
        protected override CommandResponsePair[] LowLevelInitBeforeXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("S20401000,00000A30#", 'C'),
        };
        /// <summary>
        /// Unlike M4's low-level init, offset 0x50 is written with 2 here rather than 0.
        /// </summary>
        protected override CommandResponsePair[] LowLevelInitAfterXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("W20401040,00000000#", '>'),
            new CommandResponsePair("W20401048,00000001#", '>'),
            new CommandResponsePair("W2040104C,00000001#", '>'),
            new CommandResponsePair("W20401050,00000002#", '>'),
            new CommandResponsePair("W20401054,00000000#", '>'),
            new CommandResponsePair("W20401058,00000000#", '>'),
            new CommandResponsePair("G20401000#", '>'),
        };
        protected override CommandResponsePair[] FlashBeforeXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("S20401000,000016F0#", 'C'),
        };
        protected override CommandResponsePair[] FlashAfterXModem => new CommandResponsePair[]
        {
            new CommandResponsePair("W20401040,00000000#", '>'),
            new CommandResponsePair("W20401048,00000001#", '>'),
            new CommandResponsePair("W2040104C,00000001#", '>'),
            new CommandResponsePair("W20401050,00000000#", '>'),
            new CommandResponsePair("G20401000#", '>'),
        };
        protected override CommandResponsePair[] UnlockFlashCommands => new CommandResponsePair[]
        {
            // For M7
            // poke 20401040 5  ** activate flash write option (SamBa init command)
            // go 20401000      ** SamBa init command

            new CommandResponsePair("W20401040,00000005#", '>'),
            new CommandResponsePair("W20401048,00000000#", '>'),
            new CommandResponsePair("G20401000#", '>'),
        };
        /// <summary>
        /// The reset write must come last, after G has run the boot-mode command. It is paired with
        /// '\0' because no prompt is expected once the board resets.
        /// </summary>
        protected override CommandResponsePair[] BootFromFlashCommands => new CommandResponsePair[]
        {
            // For M7
            // poke 20401040 6   ** activate flash GPNVM(bootmode) option
            // poke 20401048 1   ** select GPNVM1 (CPU boot from flash)
            // poke 2040104c 1   ** select settings action (0: clear, 1:set)
            // go 20401000      ** execute the command

            new CommandResponsePair("W20401040,00000006#", '>'),
            new CommandResponsePair("W20401048,00000001#", '>'),
            new CommandResponsePair("W2040104C,00000001#", '>'),
            new CommandResponsePair("G20401000#", '>'),
            new CommandResponsePair("W400E1800,A5000001#", '\0'),
        };
        protected override CommandResponsePair[] ResetBoardCommands => new CommandResponsePair[]
        {
            new CommandResponsePair("W400E1800,A5000001#", '\0'),
        };

        protected override string LogTag => $"{nameof(M7FirmwareUpdater)}[{ProcessorName}]";

        /// <summary>
        /// "X8" gives eight zero-padded upper-case hex digits, e.g. 546 becomes "00000222". The
        /// address 20402924 must stay equal to the buffer address written in
        /// GenerateFinalizeFileTransferCommands.
        /// </summary>
        protected override CommandResponsePair[] GenerateInitializeFileTransferCommands(int numberOfBytesRead)
        {
            return new CommandResponsePair[]
            {
                // For M7
                // S20402924,222
                // Send a SamBa command (Monitor) "S" (DO_XMODEM_RECEIVE) with a 32-bit address of 0x20402924 and a 32-bit size of 0x222
                // then an XModem C packet

                new CommandResponsePair("S20402924," + numberOfBytesRead.ToString("X8") + "#", 'C'),
            };
        }

        /// <summary>
        /// All parameter writes must precede G, since G runs the applet with the mailbox contents
        /// as they stand.
        /// </summary>
        protected override CommandResponsePair[] GenerateFinalizeFileTransferCommands(int numberOfBytesRead, int bufferOffset)
        {
            CommandResponsePair[] r = new CommandResponsePair[]
            {
                // For M7
                // poke 20401040 2       ** XMODEM (to addr 20402924)
                // poke 20401048 20402924 ** Address of XMODEM buffer  20402924+10f4 = 20403A18
                // poke 2040104c 222   ** number of bytes to store
                // poke 20401050 e3C0  ** source offset of xmodem
                // go 20401000  ** execute the command

                new CommandResponsePair("W20401040,00000002#", '>'),
                new CommandResponsePair("W20401048,20402924#", '>'),
                new CommandResponsePair("W2040104C," + numberOfBytesRead.ToString("X8") + "#", '>'),
                new CommandResponsePair("W20401050," + bufferOffset.ToString("X8") + "#", '>'),
                new CommandResponsePair("G20401000#", '>'),
            };
            return r;
        }

        /// <summary>
        /// Runs before any applet upload. Both W400E0C04 writes must precede the W400E1800 write,
        /// which resets the processor, so that step expects '\0' rather than '&gt;'.
        /// </summary>
        private CommandResponsePair[] InitGpNovramBits => new CommandResponsePair[]
        {
            new CommandResponsePair("W400E0C04,5A00080C#", '>'),
            new CommandResponsePair("W400E0C04,5A00070C#", '>'),
            new CommandResponsePair("W400E1800,A5000001#", '\0'),
        };

        /// <summary>
        /// Blocks the calling thread for ProcessorRebootDelay (200 ms) right after the reset issued
        /// by InitGpNovramBits, before the base class sends further commands.
        /// </summary>
        protected override void OnBeginFirmwareUpdate()
        {
            /* must enable tamper detection GPNVM bit prior to flash operations */
            ExecuteListOfCommands(InitGpNovramBits);

            /* wait for processor reset to take effect */
            Task.Delay(ProcessorRebootDelay).Wait();
        }

        protected override void OnFinishFirmwareUpdate()
        {
            /* allow time for bootloader to finish loading */
            Task.Delay(ProcessorRebootDelay).Wait();
        }
    }
}
