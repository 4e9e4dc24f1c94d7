/*
 * Drives a firmware upgrade of a serial-connected target. It unpacks a zip to a temp folder and
 * checks an XML manifest for the instrument and firmware file name. It then talks to the target's
 * monitor over one SerialPort. updateFirmware runs the steps in a fixed order: a CALPGM line, a
 * prompt check, two embedded applets each sent by XModem and then started by command lists, unlock
 * and erase lists, the firmware in 64 KB chunks, and a final boot list. executeListOfCommands and
 * the XModem sender share mPort, so every step blocks and runs in sequence.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using PrisaDex.Atmel.SamBaDriver;

namespace BelroVik
{
    public class FWUpdateHelper
    {
        /// <summary>
        /// Manifest name that extractFirmware joins to the extract folder; changing it before
        /// updateFirmware changes which file parseFirmwareXML loads.
        /// </summary>
        public string xmlfilename = "structure.xml";
        private XModem mXModem;
        private System.IO.Ports.SerialPort mPort;

        /// <summary>
        /// Each pair is sent as written and then waited on for its response character. Most lists
        /// end with a G command answered by the '&gt;' prompt.
        /// </summary>
        static readonly CommandResponsePair[] SamBaMonitorAssert = { new CommandResponsePair("#", '>')};
        static readonly CommandResponsePair[] EraseFlashCommands = { new CommandResponsePair("W20000840,00000001#", '>'),
                                                    new CommandResponsePair("W20000848,00000000#", '>'),
                                                    new CommandResponsePair("G20000800#", '>')};
        /// <summary>
        /// The 'C' reply is the XModem CRC receiver's start request, so the XModem send that
        /// follows begins only once the target is ready to receive.
        /// </summary>
        static readonly CommandResponsePair[] LowLevelInitBeforeXModem = { new CommandResponsePair("S20000800,00000C4C#", 'C') };
        static readonly CommandResponsePair[] LowLevelInitAfterXModem = { new CommandResponsePair("W20000840,00000000#", '>'),
                                                    new CommandResponsePair("W20000848,00000001#", '>'),
                                                    new CommandResponsePair("W2000084C,00000001#", '>'),
                                                    new CommandResponsePair("W20000850,00000000#", '>'),
                                                    new CommandResponsePair("W20000854,00000000#", '>'),
                                                    new CommandResponsePair("W20000858,00000000#", '>'),
                                                    new CommandResponsePair("G20000800#", '>') };

        static readonly CommandResponsePair[] FlashSam4EBeforeXModem = { new CommandResponsePair("S20000800,000016F4#", 'C') };
        static readonly CommandResponsePair[] FlashSam4EAfterXModem = { new CommandResponsePair("W20000840,00000000#", '>'),
                                                    new CommandResponsePair("W20000848,00000001#", '>'),
                                                    new CommandResponsePair("W2000084C,00000001#", '>'),
                                                    new CommandResponsePair("W20000850,00000000#", '>'),
                                                    new CommandResponsePair("G20000800#", '>') };

        static readonly CommandResponsePair[] UnlockFlashCommands = { new CommandResponsePair("W20000840,00000005#", '>'),
                                                    new CommandResponsePair("W20000848,00000000#", '>'),
                                                    new CommandResponsePair("G20000800#", '>') };

        /// <summary>
        /// The final pair expects '\0', which executeListOfCommands treats as "write and do not
        /// read", so this last command never waits for a reply.
        /// </summary>
        static readonly CommandResponsePair[] BootFromFlashCommands = { new CommandResponsePair("W20000840,00000006#", '>'),
                                                    new CommandResponsePair("W20000848,00000001#", '>'),
                                                    new CommandResponsePair("W2000084C,00000001#", '>'),
                                                    new CommandResponsePair("G20000800#", '>'),
                                                    new CommandResponsePair("W400E1800,A5000005#", '\0')};

        /// <summary>
        /// fwGoodFile is false when extraction or manifest checks fail; fwSuccess is then left
        /// true, so callers must check fwGoodFile first. fwSuccess turns false when CALPGM fails or
        /// any step throws.
        /// </summary>
        public class UpgradeStatus
        {
            public bool fwSuccess;
            public bool fwGoodFile;
            public UpgradeStatus() { }
        }

        public FWUpdateHelper(System.IO.Ports.SerialPort _comPort)
        {
            mPort = _comPort;
            // The XModem sender writes through the same mPort that executeListOfCommands uses, so
            // the two must never run at once.
            mXModem = new XModem(new SerialEmbeddedInterface(mPort), "FWUpdateHelper", new DebugLogger(), XModem.Variants.XModemCRC, 26, 4);
        }
        
        /// <summary>
        /// Runs as a BackgroundWorker DoWork handler. The status is returned through e.Result
        /// rather than thrown, since every exception in the device sequence is caught.
        /// </summary>
        public void updateFirmware(BackgroundWorker workerFW, DoWorkEventArgs e, string _zipFile, string _zipPath)
        {
            FWUpdateHelper.UpgradeStatus fwUpgradeStatus = new FWUpdateHelper.UpgradeStatus();
            fwUpgradeStatus.fwSuccess = true;
            fwUpgradeStatus.fwGoodFile = true;

            string xmlFilePath, fwFilePath, zipExtractPath;

            #region Extract and parse the firmware
            // extractFirmware sets zipExtractPath even when it returns false, so the finally block
            // can remove a half-made folder.
            fwUpgradeStatus.fwGoodFile = extractFirmware(_zipFile, _zipPath, out xmlFilePath, out zipExtractPath, out zipExtractPath);
            try
            {
                if (fwUpgradeStatus.fwGoodFile)
                {

                    fwUpgradeStatus.fwGoodFile = parseFirmwareXML(xmlFilePath, zipExtractPath, out fwFilePath);
                    if (fwUpgradeStatus.fwGoodFile)
                    {
                        // If the CALPGM write fails, the rest of the sequence is skipped, but the
                        // folder is still deleted.
                        fwUpgradeStatus.fwSuccess = executeCALPGM();
                        if (fwUpgradeStatus.fwSuccess)
                        {
                            executeListOfCommands(SamBaMonitorAssert);

                            executeListOfCommands(LowLevelInitBeforeXModem);
                            byte[] data = Properties.Resources.applet_lowlevelinit_sam4e16;
                            transferDataWithXModem(data);
                            executeListOfCommands(LowLevelInitAfterXModem);

                            executeListOfCommands(FlashSam4EBeforeXModem);
                            data = Properties.Resources.applet_flash_sam4e16;
                            transferDataWithXModem(data);

                            executeListOfCommands(FlashSam4EAfterXModem);
                            executeListOfCommands(UnlockFlashCommands);
                            executeListOfCommands(EraseFlashCommands);
                        
                            // The erase list above must finish before any chunk is written.
                            transferFirmwareFile(fwFilePath);
                            executeListOfCommands(BootFromFlashCommands);

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception here stops the sequence at that step, whether a port failure, a
                // missing file or a timeout from ReadChar.
                fwUpgradeStatus.fwSuccess = false;
            }
            finally
            {
                deleteExtractFolder(zipExtractPath);
            }
            
            #endregion

            e.Result = fwUpgradeStatus;
        }

        /// <summary>
        /// Writes each command and blocks until its response character arrives, discarding any
        /// other characters read before it. With the port's default infinite read timeout, a lost
        /// reply blocks forever.
        /// </summary>
        public void executeListOfCommands(CommandResponsePair[] _crps)
        {
            foreach (CommandResponsePair crp in _crps)
            {
                // Pairs with a null command are skipped entirely, including their response.
                if (crp.command != null)
                {
                      mPort.Write(crp.command);
                    if (crp.response != '\0')
                    {
                        char ch;
                        do
                        {
                            ch = (char)mPort.ReadChar();
                        }
                        while (ch != crp.response);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the file in chunks of up to 64 KB. For each chunk it announces the byte count,
        /// sends the bytes by XModem, then sends a list carrying the count and the chunk's offset.
        /// Example: a 150000-byte file gives chunks of 65536, 65536 and 18928 bytes at offsets
        /// 00000000, 00010000 and 00020000, with the last count sent as 000049F0.
        /// </summary>
        public void transferFirmwareFile(string _fwFilePath)
        {
            int pos = 0, rb;
            byte[] buffer = new byte[64 * 1024];
            using (System.IO.FileStream bf = new System.IO.FileStream(_fwFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {

                long filesize = bf.Length;

                int rbl = 0;
                while (filesize > 0)
                {

                    // Reads no more than what is left, so the last read never asks past the end of
                    // the file.
                    if (filesize < (64 * 1024)) rbl = Convert.ToInt32(filesize);
                    else rbl = 64 * 1024;
                    rb = bf.Read(buffer, 0, rbl);
                    filesize = filesize - rb;
                    // A zero read ends the loop before any command is sent for an empty chunk.
                    if (rb == 0)
                        break;


                    // rb is formatted as eight upper-case hex digits, the width the monitor
                    // commands use throughout.
                    CommandResponsePair[] FirmwarePageBytesBeforeBlockLoad = { new CommandResponsePair("S20002128," + rb.ToString("X8") + "#", 'C') };
                    executeListOfCommands(FirmwarePageBytesBeforeBlockLoad);
                    CommandResponsePair[] FirmwarePageBytesAfterBlockLoad;

                    byte[] fwChunk = buffer;
                    // XModem sends the whole array, so a short final chunk is copied to an array
                    // of exactly rb bytes to avoid sending stale data left in the reused buffer.
                    if (rb < (64 * 1024))
                    { //If the block is less than 64k, shrink the byte array to match it
                        byte[] smallFWChunk = new byte[rb];
                        System.Buffer.BlockCopy(buffer, 0, smallFWChunk, 0, rb);
                        fwChunk = smallFWChunk;
                    }

                    transferDataWithXModem(fwChunk);


                    // Built per chunk because rb and pos change. pos is the byte offset of this
                    // chunk within the file.
                    FirmwarePageBytesAfterBlockLoad = new CommandResponsePair[]{
    								new CommandResponsePair("W20000840,00000002#",'>'),
    								new CommandResponsePair("W20000848,20002128#",'>'),
    								new CommandResponsePair("W2000084C," + rb.ToString("X8") + "#",'>'),
    								new CommandResponsePair("W20000850," + pos.ToString("X8") + "#",'>'),
    								new CommandResponsePair("G20000800#",'>')
    						};
                    executeListOfCommands(FirmwarePageBytesAfterBlockLoad);

                    // Advanced only after the chunk's commands finish, so the next chunk's offset
                    // follows directly after this one.
                    pos = pos + rb;
                    if (filesize == 0)
                        break;
                }

                bf.Close();
            }
        }

        /// <summary>
        /// Unpacks the zip into a new temp folder whose name carries the current tick count, so
        /// repeated runs get separate folders. Returns false when the folder cannot be made or the
        /// zip cannot be extracted; extractPath is set in every case.
        /// </summary>
        private bool extractFirmware(string _zipFileName, string _zipPath, out string _xmlFile, out string _fwPath, out string extractPath)
        {
            _xmlFile = null;
            _fwPath = null;
            string strTicks = System.DateTime.Now.Ticks.ToString();
            extractPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xyz" + strTicks);

            try
            {
                if (System.IO.Directory.Exists(extractPath))
                    System.IO.Directory.Delete(extractPath, true);
                System.IO.Directory.CreateDirectory(extractPath); //create the folder/directory
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(_zipPath, extractPath);             
            }
            catch (Exception)
            {
                return false;
            }

            // Only the path is built here; parseFirmwareXML finds out whether the manifest exists
            // when it loads it.
            _xmlFile = System.IO.Path.Combine(extractPath, xmlfilename);

            return true;
        }

        /// <summary>
        /// Clears pending input, so later reply waits do not match stale characters, then sends the
        /// CALPGM line. It sleeps 1.2 s before the monitor commands start. Returns false if either
        /// port call throws.
        /// </summary>
        private bool executeCALPGM()
        {
            try
            {
                mPort.ReadExisting();
            }
            catch
            {
                return false;
            }

            try
            {
                mPort.WriteLine("CALPGM");
                System.Threading.Thread.Sleep(1200);
            }
            catch
            {
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// Failure to delete is only logged, so cleanup never changes the upgrade result.
        /// </summary>
        private void deleteExtractFolder(string extractPath)
        {
            if (System.IO.Directory.Exists(extractPath))
            {
                try
                {
                    System.IO.Directory.Delete(extractPath, true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Delete folder failed" + ex);
                }
            }
            
        }

        /// <summary>
        /// The manifest must have Instrument, Version and MainProcessor/Filename elements. A
        /// missing one raises NullReferenceException, which is caught and returns false. The named
        /// file must exist and be non-empty, and Instrument must equal "MODEL240" exactly,
        /// case-sensitive.
        /// </summary>
        private bool parseFirmwareXML(string _xmlfilePath, string _extractPath, out string _fwFilePath)
        {
            string instrument = "";
            string fw_version = "";
            string fw_name = "";
            _fwFilePath = "";

            try
            {
                XDocument doc = XDocument.Load(_xmlfilePath);
                XElement root = doc.Root;
 
                instrument = root.Element("Instrument").Value;
                fw_version = root.Element("Version").Value;

                fw_name = root.Element("MainProcessor").Element("Filename").Value;
            }
            catch (Exception)
            {
                return false;
            }

            // fw_name comes from the manifest and is joined to the extract folder to give the
            // firmware path.
            _fwFilePath = System.IO.Path.Combine(_extractPath, fw_name);

            if (System.IO.File.Exists(_fwFilePath) == true && instrument.Equals("MODEL240"))
            {
                System.IO.FileStream myFile = new System.IO.FileStream(_fwFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                long filesize = myFile.Length;
                myFile.Close();
                if (filesize > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;

        }

        /// <summary>
        /// Blocks until XModem.Send finishes, so the next command list sees the target after the
        /// whole transfer.
        /// </summary>
        private void transferDataWithXModem(byte[] _data)
        {

            mXModem.Send(_data);
        }
    }
}
