/*
 * Drives a firmware update over an embedded interface by sending text commands to a SAM-BA style
 * monitor and pushing binary data with XModem-CRC. Subclasses supply every command list and hook,
 * and UpdateFirmware runs them in a fixed order: monitor check, OnBeginFirmwareUpdate, low-level
 * init applet, flash applet, unlock, firmware in chunks of up to 65536 bytes, boot commands, then
 * OnFinishFirmwareUpdate. ExecuteListOfCommands is the one path for commands: it writes each one
 * and, unless the expected reply is '\0', reads bytes until that reply arrives or a timeout hits.
 * The public entry points open the interface if needed and close it in a finally block.
 */
using PrisaDex.Log;
using System.IO;
using System.Threading;
using System.Text;
using System.Linq;
using System;
using System.Collections.Generic;

namespace PrisaDex.Atmel.SamBaDriver
{

    /// <summary>
    /// Pairs a command string with the single character the device should answer; a Response of
    /// '\0' means the command is sent without waiting, and a null Command is skipped by
    /// ExecuteListOfCommands.
    /// </summary>
    public struct CommandResponsePair
    {
        internal string Command;
        internal Char Response;

        internal CommandResponsePair(string command, Char response)
        {
            Command = command;
            Response = response;
        }
    }

    public abstract class FirmwareUpdaterBase
    {
        protected abstract string LogTag { get; }
        protected abstract CommandResponsePair[] SamBaMonitorAssert { get; }
        protected abstract CommandResponsePair[] LowLevelInitBeforeXModem { get; }
        protected abstract CommandResponsePair[] LowLevelInitAfterXModem { get; }
        protected abstract CommandResponsePair[] FlashBeforeXModem { get; }
        protected abstract CommandResponsePair[] FlashAfterXModem { get; }
        protected abstract CommandResponsePair[] UnlockFlashCommands { get; }
        protected abstract CommandResponsePair[] BootFromFlashCommands { get; }
        protected abstract CommandResponsePair[] ResetBoardCommands { get; }

        /// <summary>
        /// Builds the command that readies the device for one XModem chunk of numberOfBytesRead
        /// bytes; it is called on every send attempt, so up to three times per chunk.
        /// </summary>
        protected abstract CommandResponsePair[] GenerateInitializeFileTransferCommands(int numberOfBytesRead);
        /// <summary>
        /// Builds the commands run after a chunk is sent; bufferOffset is the byte count sent
        /// before this chunk, e.g. 0, 65536, 131072 for successive full chunks.
        /// </summary>
        protected abstract CommandResponsePair[] GenerateFinalizeFileTransferCommands(int numberOfBytesRead, int bufferOffset);
        protected abstract void OnBeginFirmwareUpdate();
        protected abstract void OnFinishFirmwareUpdate();

        protected FirmwareUpdaterBase(IEmbeddedInterface embeddedInterface, ILogger logger, string processorName)
        {
            Interface = embeddedInterface;
            Logger = logger;
            ProcessorName = processorName;
        }

        public string ProcessorName { get; }

        protected IEmbeddedInterface Interface { get; }
        protected ILogger Logger { get; }

        /// <summary>
        /// Sends the commands in order and waits for each reply; timeout is in milliseconds per
        /// command, and a missing reply throws TimeoutException so later commands are never sent.
        /// </summary>
        protected void ExecuteListOfCommands(CommandResponsePair[] crps, int timeout = 1000)
        {
            byte[] recvBuff = new byte[1];
            // One token source serves every command; CancelAfter restarts its timer for each
            // command that awaits a reply.
            using (var t = new CancellationTokenSource())
            {
                foreach (var crp in crps.Where(crp => crp.Command != null))
                {
                    using (MemoryStream transaction = new MemoryStream())
                    {
                        byte[] sendBuf = Encoding.UTF8.GetBytes(crp.Command);

                        Logger.Log(LoggingLevel.Debug, LogTag, $"Sending command {crp.Command}");
                        Interface.Write(sendBuf, 0, sendBuf.Length);

                        // A command with no expected reply moves on straight after the write,
                        // which suits reset writes after which the board may not answer.
                        if (crp.Response == default(Char))
                            continue;

                        t.CancelAfter(timeout);

                        Char response = '\0';
                        // Reads one byte at a time; when no data is available, continue jumps to
                        // the loop condition, so polling goes on until the reply or the timeout.
                        // CR and LF are not logged, while other bytes before the reply are logged
                        // and skipped.
                        do
                        {
                            if (!Interface.IsDataAvailable())
                                continue;

                            Interface.Read(recvBuff, 0, recvBuff.Length);
                            // Every received byte is kept so a timeout message can show what did
                            // arrive.
                            transaction.WriteByte(recvBuff[0]);
                            response = (Char)recvBuff[0];
                            if (recvBuff[0] != 0x0a && recvBuff[0] != 0x0D && recvBuff[0] != crp.Response)
                                Logger.Log(LoggingLevel.Debug, LogTag, $"Unexpected response: 0x{recvBuff[0].ToString("X")}");
                        }
                        while (response != crp.Response && !t.IsCancellationRequested);

                        if (t.IsCancellationRequested)
                            throw new TimeoutException($"No response for command {crp.Command} in {timeout} ms (RecvBuffer: [{ String.Join(",", transaction.ToArray())}])");

                        Logger.Log(LoggingLevel.Debug, LogTag, $"Verified response: {response} (0x{recvBuff[0].ToString("X")})");
                    }
                }
            }
        }

        /// <summary>
        /// Progress runs 0 to 100: 10 after setup, 20 to 50 for applets, 50 to 90 for firmware, 90
        /// for finalizing. Cancellation is checked between stages and also aborts a running XModem
        /// send through the registration. All three streams end up disposed by the transfer
        /// helpers.
        /// </summary>
        public void UpdateFirmware(Stream lowLevelInitAppletData, Stream flashAppletData, Stream firmwareFileData, long firmwareFileSize, Action<int, string> progressCallback = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger.Log(LoggingLevel.Info, LogTag, $"Starting firmware update for {ProcessorName}");

            if (!Interface.IsOpen)
                Interface.Open();

            // Declared before try so finally can dispose it whichever step fails.
            CancellationTokenRegistration cancelRegistration = default(CancellationTokenRegistration);
            try
            {
                XModem xmodem = new XModem(Interface, Interface.Name, Logger, XModem.Variants.XModemCRC, 26, 4);

                // register callback to cancel XModem transfer
                cancelRegistration = cancellationToken.Register(() => xmodem.CancelFileTransfer());

                progressCallback?.Invoke(10, "Preparing to update firmware");
                ExecuteListOfCommands(SamBaMonitorAssert);
                OnBeginFirmwareUpdate();

                cancellationToken.ThrowIfCancellationRequested();

                TransferApplets(xmodem, lowLevelInitAppletData, flashAppletData, (p, s) =>
                {
                    // Maps the applet stage's 0 to 100 onto 20 to 50, e.g. 50 becomes 20 + 0.5 ×
                    // 30 = 35.
                    progressCallback?.Invoke((int)(20 + (p / 100.0D * 30.0D)), s);
                });

                cancellationToken.ThrowIfCancellationRequested();

                TransferFirmware(xmodem, firmwareFileData, firmwareFileSize, (p, s) =>
                {
                    // Maps firmware progress onto 50 to 90, e.g. 100 becomes 90.
                    progressCallback?.Invoke((int)(50 + (p / 100.0D * 40.0D)), s);
                }, cancellationToken);

                cancellationToken.ThrowIfCancellationRequested();

                Logger.Log(LoggingLevel.Info, LogTag, "Finalizing update...");
                progressCallback?.Invoke(90, "Finalizing update");
                ExecuteListOfCommands(BootFromFlashCommands);

                cancellationToken.ThrowIfCancellationRequested();

                OnFinishFirmwareUpdate();
            }
            finally
            {
                // Runs on success, failure and cancellation, so the interface is closed after
                // every attempt.
                cancelRegistration.Dispose();
                Interface.Close();
            }
        }

        /// <summary>
        /// Probes for the monitor prompt; only a timeout yields false, and any other exception
        /// propagates.
        /// </summary>
        public bool AssertBootloaderResponse()
        {
            if (!Interface.IsOpen)
                Interface.Open();

            try
            {
                ExecuteListOfCommands(SamBaMonitorAssert);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            finally
            {
                Interface.Close();
            }
        }

        public void ResetBoard()
        {
            if (!Interface.IsOpen)
                Interface.Open();

            try
            {
                ExecuteListOfCommands(ResetBoardCommands);
            }
            finally
            {
                Interface.Close();
            }
        }

        /// <summary>
        /// Each applet is announced by a command that awaits the XModem 'C', sent whole via XModem,
        /// then started by the After commands; a short transfer throws.
        /// </summary>
        private void TransferApplets(XModem xmodem, Stream lowLevelInitAppletData, Stream flashAppletData, Action<int, string> progressCallback = null)
        {
            /* Initialization and flash applets */
            progressCallback?.Invoke(10, "Preparing to transfer initialization applet");
            ExecuteListOfCommands(LowLevelInitBeforeXModem);

            Logger.Log(LoggingLevel.Info, LogTag, "Sending firmware file for low level init applet");

            progressCallback?.Invoke(30, "Transferring initialization applet");
            if (!TransferDataWithXModem(xmodem, lowLevelInitAppletData))
                throw new Exception("Transfer failed for low level init applet");

            progressCallback?.Invoke(30, "Executing initialization applet");
            ExecuteListOfCommands(LowLevelInitAfterXModem);

            progressCallback?.Invoke(50, "Preparing to transfer flash applet");
            ExecuteListOfCommands(FlashBeforeXModem);

            Logger.Log(LoggingLevel.Info, LogTag, "Sending file for flash applet");

            progressCallback?.Invoke(70, "Transferring flash applet");
            if (!TransferDataWithXModem(xmodem, flashAppletData))
                throw new Exception("Transfer failed for flash applet");

            progressCallback?.Invoke(80, "Executing flash applet");
            ExecuteListOfCommands(FlashAfterXModem);

            progressCallback?.Invoke(95, "Unlocking flash");
            ExecuteListOfCommands(UnlockFlashCommands);

            progressCallback?.Invoke(100, "");
        }

        /// <summary>
        /// Splits the firmware into chunks of at most 65536 bytes, e.g. 150000 bytes go as 65536,
        /// 65536 and 18928. Each chunk gets the initialize commands, an XModem send tried up to
        /// three times, then the finalize commands with the running offset.
        /// </summary>
        private void TransferFirmware(XModem xmodem, Stream firmwareData, long firmwareFileSize, Action<int, string> progressCallback = null, CancellationToken cancellation = default(CancellationToken))
        {
            using (firmwareData)
            {
                Logger.Log(LoggingLevel.Info, LogTag, $"Initializing transfer for firmware file ({firmwareFileSize} bytes)");
                progressCallback?.Invoke(0, $"Preparing to transfer firmware file ({firmwareFileSize} bytes)");

                int totalSent = 0;
                
                byte[] buffer = new byte[65536];
                long bytesRemaining = firmwareFileSize;

                while (bytesRemaining > 0 && !cancellation.IsCancellationRequested)
                {
                    int byteCount = 0;
                    int sentBytes = 0;
                    int txAttempt = 0;
                    // Below 65536 the remainder fits in int, so Convert.ToInt32 cannot overflow.
                    int toRead = (bytesRemaining >= 65536) ? 65536 : Convert.ToInt32(bytesRemaining);

                    // Reported before the chunk is sent, so it counts completed bytes: after two
                    // chunks of a 150000-byte file it shows 131072 / 150000 → 87.
                    progressCallback?.Invoke((int)((float)totalSent / firmwareFileSize * 100), "Transferring firmware file");

                    byteCount = firmwareData.Read(buffer, 0, toRead);
                    bytesRemaining -= byteCount;
                    // A stream shorter than firmwareFileSize ends here, and the size check below
                    // then throws.
                    if (byteCount == 0)
                        break;

                    while (txAttempt < 3)
                    {
                        CommandResponsePair[] commands = GenerateInitializeFileTransferCommands(byteCount);

                        ExecuteListOfCommands(commands);

                        byte[] transmitBuffer = buffer;
                        // XModem sends the whole array, so a partial last chunk is copied into an
                        // array of exactly byteCount bytes.
                        if (byteCount < 65536)
                        {
                            byte[] shorterTransmitBuffer = new byte[byteCount];
                            Buffer.BlockCopy(buffer, 0, shorterTransmitBuffer, 0, byteCount);
                            transmitBuffer = shorterTransmitBuffer;
                        }

                        sentBytes = TransferDataWithXModem(xmodem, transmitBuffer);

                        if (sentBytes == byteCount)
                            break;

                        Logger.Log(LoggingLevel.Warn, LogTag, $"TX error for segment at {firmwareFileSize - bytesRemaining} ({sentBytes}/{byteCount} bytes sent; attempt {txAttempt + 1}/3)");
                        txAttempt++;
                    }

                    // After three failed attempts the loop stops and the size check below throws.
                    if (sentBytes != byteCount)
                        break;

                    var finalizeCommands = GenerateFinalizeFileTransferCommands(byteCount, totalSent);
                    ExecuteListOfCommands(finalizeCommands);

                    totalSent += byteCount;
                    Logger.Log(LoggingLevel.Info, LogTag, $"Sent {totalSent}/{firmwareFileSize} bytes");

                    if (bytesRemaining == 0)
                        break;
                }

                // A zero-size file skips the loop and passes this check without sending anything.
                if (totalSent != firmwareFileSize || cancellation.IsCancellationRequested)
                    throw new Exception($"Firmware file transfer failed ({totalSent}/{firmwareFileSize} sent, Cancelled = {cancellation.IsCancellationRequested })");
            }
        }

        private static bool TransferDataWithXModem(XModem xmodem, Stream data)
        {
            // Disposes data and buffers all of it in memory, so its length can be compared with
            // the count XModem reports sent.
            using (MemoryStream s = new MemoryStream())
            using (data)
            {
                data.CopyTo(s);

                return TransferDataWithXModem(xmodem, s.ToArray()) == s.Length;
            }
        }

        private static int TransferDataWithXModem(XModem xmodem, byte[] data)
        {
            return xmodem.Send(data);
        }
    }
}
