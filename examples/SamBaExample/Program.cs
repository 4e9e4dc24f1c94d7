/*
 * Opens the serial port named by the first argument and picks an M4 or M7 updater. It then either
 * resets the board or, once the monitor answers, sends the two applets and the firmware while
 * printing progress. Exit codes: 2 for bad usage, 1 if no monitor answers, 0 otherwise.
 */
using System;
using System.IO;
using System.IO.Ports;
using BelroVik;
using PrisaDex.Atmel.SamBaDriver;

namespace SamBaExample
{
    // Updates a board's firmware through its SAM-BA monitor:
    //   SamBaExample PORT m4|m7 LOWLEVELINIT_APPLET FLASH_APPLET FIRMWARE
    //   SamBaExample PORT m4|m7 reset
    static class Program
    {
        static int Main(string[] args)
        {
            // Three arguments are accepted only when the third is "reset": "COM3 m4 reset" passes,
            // "COM3 m4 x" prints usage.
            if (args.Length != 5 && !(args.Length == 3 && args[2] == "reset"))
            {
                Console.WriteLine("usage: SamBaExample PORT m4|m7 LOWLEVELINIT_APPLET FLASH_APPLET FIRMWARE | SamBaExample PORT m4|m7 reset");
                return 2;
            }

            using (SerialPort port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One))
            {
                port.Open();
                IEmbeddedInterface embeddedInterface = new SerialEmbeddedInterface(port);
                // Any value other than "m7", including a typo, selects the M4 updater.
                FirmwareUpdaterBase updater = args[1] == "m7"
                    ? (FirmwareUpdaterBase)new M7FirmwareUpdater(embeddedInterface, new DebugLogger())
                    : new M4FirmwareUpdater(embeddedInterface, new DebugLogger());

                if (args[2] == "reset")
                {
                    // Reset does not check whether the monitor answers first.
                    updater.ResetBoard();
                    return 0;
                }

                if (!updater.AssertBootloaderResponse())
                {
                    Console.WriteLine("No SAM-BA monitor answers on " + args[0]);
                    return 1;
                }

                // The firmware's byte count is taken from the file's size and passed beside its
                // stream.
                updater.UpdateFirmware(File.OpenRead(args[2]), File.OpenRead(args[3]), File.OpenRead(args[4]),
                    new FileInfo(args[4]).Length, (percent, step) => Console.WriteLine(percent + "% " + step));
                return 0;
            }
        }
    }
}
