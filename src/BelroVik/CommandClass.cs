using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;     //for COM port access
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;

namespace BelroVik
{
    /*
     * CommandClass contains all of the methods to 
     * send and retrieve information from the instrument
     */
    public class CommandClass
    {

        // **** VARIABLE DECLARATION ****
        public Boolean Connected
        {
            get { return comPort.IsOpen; }
            // The setter discards its value, so lines such as "Connected = false" change nothing;
            // the property always reports comPort.IsOpen.
            set { ;}
        }

        // setport is used to set the serial port
        public string setport;

        // variables used for PROFISLOT_Query
        public string profibus_slotcount;
        public string profibus_channel;
        public string profibus_units;

        public string SetInputLabel;
        public string SetSlotNum;
        public string SetProfibusChannel;
        public string SetProfibusUnits;

        // these are not returned, just being used internally
        public int StartIndex;
        /// <summary>
        /// ParseReturnedReading leaves EndIndex at the delimiter position, so StartIndex = EndIndex
        /// + 1 steps over it to the next field.
        /// </summary>
        public int EndIndex;

        // for getting the response from the instrument
        public string strReading;

        // for returning success of the query
        public Boolean return_success;

        // for use with SetupComPort
        public SerialPort comPort;

        // bring in the micro character
        public char micro = Convert.ToChar(0x00B5);
        public char ohm = Convert.ToChar(0x03A9);

        // sensor types
        public int NoSensor = 0;
        public int Diode = 1;
        public int PTC = 2;
        public int NTC = 3;

        // quote constant used in concatenation for commands
        public char quote = '\u0022';

        // carriage return constant used in concatenation for commands
        public char cr = '\r';

        /*
         * Constructor for CommandClass, creates the serial port
         */
        public CommandClass()
        {
            // The port is only created here; Connect_Port sets its name and settings and opens it.
            comPort = new SerialPort();
        }

        /* Connect_Port()
         * This opens a Serial Port with fixed settings
         * for this instrument. 
         */
        public Boolean Connect_Port()
        {
            try
            {
                // here we set the comPort object with the settings frm the instrument
                // we close it first of course

                if (comPort.IsOpen)
                {
                    // Closing first lets a repeated call reapply the settings.
                    comPort.Close();
                }

                // setport must name the port before this call. An invalid or unavailable port
                // lands in the catch, shows the message box and returns false.
                comPort.PortName = setport;
                comPort.BaudRate = 115200;
                comPort.Parity = System.IO.Ports.Parity.None;
                comPort.StopBits = StopBits.One;
                comPort.DataBits = 8;
                comPort.Handshake = System.IO.Ports.Handshake.None;
                comPort.RtsEnable = true;

                // Port opens with default settings
                comPort.Open();

                // wait a half second after opening to let the port open, otherwise
                //  that first command after opening the port usually fails
                Thread.Sleep(500);
            }
            catch
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Cannot connect. Check connection or try another port.", "Connection Error", MessageBoxButtons.OK);
            }
            // Returns the port's state, so the result is false after any failure caught above.
            return Connected;
        }

        // Disconnect the port and set the connected label back
        public Boolean Disconnect()
        {
            // Every branch disposes comPort, and the result is comPort.IsOpen afterwards.
            if (Connected == true)
            {
                if (comPort.IsOpen)
                {
                    comPort.Close(); // causes exception if already closed
                    comPort.Dispose();
                    Connected = false; // label update in GUI
                }
                else
                {
                    comPort.Dispose();
                    Connected = false; // label update in GUI
                }
            }
            else
            {
                comPort.Dispose();
            }

            return Connected;
        }



        /*********** UPDATE PORTS ************/
        /* Call UpdatePorts once per second to set both main screen text boxes
         * CommandClass simply gathers the information
         * 
         */
        public void UpdatePorts(BackgroundWorker worker, DoWorkEventArgs e, string modelType)
        {
            // poll values are set here so we know which ports to get
            Poll_Values Poll_Values1 = new Poll_Values();
            Poll_Values Poll_Values2 = new Poll_Values();

            List<Poll_Values> Poll_Values_List = new List<Poll_Values>();
            Poll_Values1.inputNum = "1";
            Poll_Values2.inputNum = "2";
            Poll_Values_List.Add(Poll_Values1);
            Poll_Values_List.Add(Poll_Values2);

            // 8P model has eight inputs, so we need to add six more
            
            if (modelType == "MODEL240-8P")
            {
                Poll_Values Poll_Values3 = new Poll_Values();
                Poll_Values Poll_Values4 = new Poll_Values();
                Poll_Values Poll_Values5 = new Poll_Values();
                Poll_Values Poll_Values6 = new Poll_Values();
                Poll_Values Poll_Values7 = new Poll_Values();
                Poll_Values Poll_Values8 = new Poll_Values();
                // we're already set as 1 and 2 on inputNum        
                          
                Poll_Values3.inputNum = "3";
                Poll_Values4.inputNum = "4";
                Poll_Values5.inputNum = "5";
                Poll_Values6.inputNum = "6";
                Poll_Values7.inputNum = "7";
                Poll_Values8.inputNum = "8";

                Poll_Values_List.Add(Poll_Values3);
                Poll_Values_List.Add(Poll_Values4);
                Poll_Values_List.Add(Poll_Values5);
                Poll_Values_List.Add(Poll_Values6);
                Poll_Values_List.Add(Poll_Values7);
                Poll_Values_List.Add(Poll_Values8);
            }

            // The loop ends only through the return below, on cancellation or a lost connection.
            // loop doubles as the progress value and stays non-negative for 2^31 passes, at least
            // 0.5 s each.
            for (int loop = 0; loop >= 0; loop++)
            {
                for (int count = 0; count <= Poll_Values_List.Count - 1; count++)
                {
                    // New objects for each input and pass, so a reading that fails to parse leaves
                    // sensorDecimal at 0 rather than carrying over the previous input's value.
                    var Intype_Values = new Intype_Values();
                    var Poll_Reading = new Poll_Reading();
                    var PollErrorMsg = new PollErrorMsg();
                    var PollPower = new PollPower();

                    /*
                     * Some of the data must be retrieved from various instrument places
                     * so Intype_Values provides a few key pieces of info
                     * and we pass Poll_Values.InputNum to select the input
                     */

                    // Get the current input from Poll_Values
                    Intype_Values.inputNum = Poll_Values_List[count].inputNum;

                    // get INTYPE? with this input
                    Intype_Values = INTYPE_Query(Intype_Values);

                    // get the range with this input
                    Intype_Values = Get_Range(Intype_Values);

                    // Get the Profibus Module Status
                    Profistat_Values profiStat = new Profistat_Values();
                    // PROFISTAT? is sent once per input on every pass, so each entry holds the
                    // status read just before its own readings.
                    profiStat = Profistat_Query();
                    Poll_Values_List[count].profiStatus = profiStat.status;

                    // INTYPE_Query sets inputEnabled to "0" when its query fails, so a failed
                    // query blanks the entry like a disabled input.
                    if (Intype_Values.inputEnabled == "1") // Only get data if input is enabled
                    {
                        // Now get the rest with Poll_Reading and set it
                        Poll_Reading.inputNum = Poll_Values_List[count].inputNum;
                        Poll_Reading = Query_Poll_Values(Poll_Reading, Intype_Values);
                        PollErrorMsg = Get_ErrorMsg(Poll_Reading, PollErrorMsg);

                        Poll_Values_List[count].inputName = Poll_Reading.inputName;
                        Poll_Values_List[count].tempDisplay = Poll_Reading.tempDisplay;
                        Poll_Values_List[count].tempUOM = Poll_Reading.tempUOM;
                        Poll_Values_List[count].sensorDisplay = Poll_Reading.sensorValue;
                        Poll_Values_List[count].sensorUOM = Poll_Reading.sensorUOM;
                        Poll_Values_List[count].excitationRange = Intype_Values.rangeValue;
                        Poll_Values_List[count].excitationUOM = Intype_Values.rangeUOM;
                        Poll_Values_List[count].sensorErrorMsg = PollErrorMsg.sensorError;
                        Poll_Values_List[count].tempErrorMsg = PollErrorMsg.tempError;

                        // calculate raw power and send it with Poll_Values
                        Calc_Power(Intype_Values, Poll_Reading, PollPower);
                        Poll_Values_List[count].power = PollPower.powerValue;
                        Poll_Values_List[count].powerUOM = PollPower.powerUnits;
                    }
                    else
                    {
                        // Clearing every field keeps a disabled input from showing values left
                        // from an earlier pass; profiStatus is still filled.
                        Poll_Values_List[count].inputName = "";
                        Poll_Values_List[count].tempDisplay = "";
                        Poll_Values_List[count].tempUOM = "";
                        Poll_Values_List[count].sensorDisplay = "";
                        Poll_Values_List[count].sensorUOM = "";
                        Poll_Values_List[count].excitationRange = "";
                        Poll_Values_List[count].excitationUOM = "";
                        Poll_Values_List[count].sensorErrorMsg = "";
                        Poll_Values_List[count].tempErrorMsg = "";
                        Poll_Values_List[count].power = "";
                        Poll_Values_List[count].powerUOM = "";
                    }

                }

                /*
                 * UPDATE TO SCREEN
                 */
                if (worker.CancellationPending || !Connected)
                {
                    e.Cancel = true;
                    return;
                }

                // The same list and entry objects are reported on every pass and overwritten in
                // place by the next one.
                worker.ReportProgress(loop, Poll_Values_List);

                // sleep a half second
                Thread.Sleep(500);
            }

        }


        /* Clear_Buffer()
         * The buffer is where returned responses go before they are read
         */
        public void Clear_Buffer()
        {
            if (Connected == false)
            {
                return;
            }
            try
            {
                // Discards anything already received so a stray character is not read as the next
                // reply; a read error shows a message box and disconnects.
                comPort.ReadExisting();
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                Disconnect();
            }
        }


        /* Send_SetCommand
         * Send Commands which don't require returned data
         */
        public void Send_SetCommand(string _command)
        {
            if (comPort.IsOpen == false)
            {
                Disconnect();
                return;
            }
            else
            {
                // clear the buffer before each command, because often a random character will appear there from the ether
                Clear_Buffer();
                // Clear_Buffer can disconnect on a read error, so the port is checked again before
                // writing.
                if (comPort.IsOpen == false)
                {
                    Disconnect();
                    return;
                }

                try
                {
                    // WriteLine appends SerialPort.NewLine, which is "\n" unless changed; this
                    // class never sets it.
                    comPort.WriteLine(_command);
                }
                catch 
                {
                    Disconnect();
                    return;
                }
                // No reply is read for a set command; the 200 ms pause spaces it from the next
                // command.
                Thread.Sleep(200);
            }
        }


        /*  Send Query
         *  Sends a command that has a query response, and returns
         *  with status, timesout after 10 attempts
         */
        public void Send_Query(string _command)
        {

            // Each attempt clears the buffer, rewrites the command, waits 100 ms and reads what
            // has arrived, so one call makes at most ten writes.
            int attempts = 0;
            // Reset so callers see only this call's outcome; strReading keeps the text of the last
            // read, even an empty one.
            return_success = false;

            // we try 10 times to get th response
            for (attempts = 1; attempts <= 10; attempts++)
            {
                if (Connected == false || return_success == true)
                {
                    break;
                }

                if (comPort.IsOpen == false)
                {
                    Disconnect();
                    return;
                }

                // reset the buffer before proceeding
                Clear_Buffer();

                // Clear_Buffer can disconnect on a read error, so the port is checked again before
                // writing.
                if (comPort.IsOpen == false)
                {
                    Disconnect();
                    return;
                }

                try
                {
                    comPort.WriteLine(_command);
                }
                catch 
                {
                    Disconnect();
                    return;
                }

                // the serial query is much faster than the usb so I can make this shorter
                Thread.Sleep(100);

                if (comPort.IsOpen == false)
                {
                    Disconnect();
                    return;
                }
                try
                {
                    strReading = comPort.ReadExisting();
                }
                catch 
                {
                    Disconnect();
                    return;
                }

                // Any non-empty text counts as a reply, even part of one. Bytes arriving after the
                // read stay in the buffer until the next Clear_Buffer discards them.
                if (strReading != "")
                {
                    return_success = true;
                }
            }
            // if we can't get a response after 10 attempts, we disconnect
            if (return_success == false)
            {
                // Ten empty reads close the port, after which later queries return at once with
                // return_success false.
                Disconnect();
            }
        }

        /* Returned Data Parsing
         * Returns the part of the string from StartIndex up to the next delimiter,
         * or up to the end of the string when there is no delimiter
         */
        public string ParseReturnedReading(string strSource, string strDelimiter)
        {

            // StartIndex and EndIndex act as a cursor shared by every parser in this class.
            // Callers set StartIndex = 0 first, then StartIndex = EndIndex + 1 for each following
            // field. For "a,b,c": "a" leaves EndIndex at 1, StartIndex 2 gives "b" and EndIndex 3,
            // and StartIndex 4 with "" gives "c".
            if (strDelimiter == "") // if there's no delimiter at all
            {
                return strSource.Substring(StartIndex);
            }
            else // if there is a delimiter
            {
                // Contains looks at the whole string, not only from StartIndex. If the delimiter
                // occurs only before StartIndex, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException, which callers with a try block turn into a
                // disconnect.
                if (strSource.Contains(strDelimiter))
                {
                    EndIndex = strSource.IndexOf(strDelimiter, StartIndex);
                    return strSource.Substring(StartIndex, EndIndex - StartIndex);
                }
                else
                {
                    // A missing delimiter disconnects and returns "" without moving EndIndex, so a
                    // following StartIndex = EndIndex + 1 reuses the old position.
                    Disconnect();
                    return "";
                }

            }
        }


        /* Calc_Power()
         * this one gives raw power
         */
        public void Calc_Power(Intype_Values _poll_intype, Poll_Reading _poll_reading, PollPower _poll_power)
        {
            string tempString = "";
            string powerUnits = "";

            decimal powerCalc;

            // The switch is on sensorTypeName, so the names set in Get_RawUnits and Get_SensorText
            // must match these labels exactly; "No Sensor" and unknown types fall to default.
            switch (_poll_intype.sensorTypeName)
            {
                case "Diode":
                    // P = I * V
                    powerCalc = _poll_intype.powerExcite * _poll_reading.sensorDecimal;
                    // P = I·V, with powerExcite in amperes and sensorDecimal in volts: 10 µA × 1.2
                    // V = 0.000012 W, shown as 12.00 µW.
                    Get_PowerUOM(powerCalc, out tempString, out powerUnits);
                    _poll_power.powerValue = tempString;
                    _poll_power.powerUnits = powerUnits;
                    break;

                case "Platinum RTD":
                    // P = I * I * R
                    powerCalc = _poll_intype.powerExcite * _poll_intype.powerExcite * _poll_reading.sensorDecimal;
                    // P = I²·R: 1 mA through 100 Ω gives 0.001 × 0.001 × 100 = 0.0001 W, shown as
                    // 0.10 mW.
                    Get_PowerUOM(powerCalc, out tempString, out powerUnits);

                    _poll_power.powerValue = tempString;
                    _poll_power.powerUnits = powerUnits;
                    break;

                case "NTC RTD":
                    // P = I * I * R
                    powerCalc = _poll_intype.powerExcite * _poll_intype.powerExcite * _poll_reading.sensorDecimal;
                    Get_PowerUOM(powerCalc, out tempString, out powerUnits);
                    
                    _poll_power.powerValue = tempString;
                    _poll_power.powerUnits = powerUnits;
                    break;
                default:
                    // Reports zero watts, written with the current culture's separator.
                    tempString = (0.0M).ToString();
                    powerUnits = "W";
                    _poll_power.powerValue = tempString;
                    _poll_power.powerUnits = powerUnits;
                    break;
            }
        }


        /* 
         * This takes a decimal value of power as a parameter
         * and outputs the decimal value in apropriate power units
         */
        public void Get_PowerUOM(decimal _powercalc, out string _pv, out string powerunit)
        {
            powerunit = "";
            _pv = "";

            // The unit is chosen on the magnitude, so a negative value keeps its sign and gets the
            // same unit as its positive counterpart. Scaled values are rounded to two places and
            // formatted in the current culture, so the separator may be a comma.
            decimal absPowerCalc = Math.Abs(_powercalc);
            
            if (absPowerCalc >= 1.0M)
            {
                _powercalc = Math.Round(_powercalc, 2);
                _pv = _powercalc.ToString();
                powerunit = "W";
            }
            else if (absPowerCalc >= 0.001M && absPowerCalc < 1.0M)
            {
                _powercalc = Math.Round(_powercalc * 1000, 2);
                _pv = _powercalc.ToString();
                powerunit = "mW";
            }
            else if (absPowerCalc >= 0.000001M && absPowerCalc < 0.001M)
            {
                _powercalc = Math.Round(_powercalc * 1000000, 2);
                _pv = _powercalc.ToString();
                powerunit = micro + "W"; // muW
            }
            else if (absPowerCalc >= 0.000000001M && absPowerCalc < 0.000001M)
            {
                _powercalc = Math.Round(_powercalc * 1000000000, 2);
                _pv = _powercalc.ToString();
                powerunit = "nW";
            }
            else if (absPowerCalc < 0.000000001M)
            {
                // Everything below 1 nW, zero included, is shown in pW.
                _powercalc = Math.Round(_powercalc * 1000000000000, 2);
                _pv = _powercalc.ToString();
                powerunit = "pW";
            }
            else
            {
                _pv = _powercalc.ToString();
                powerunit = "pW";
            }
        }



        /* Get_TempUnits()
         * Converts numeric tempunit return to a text output
         */
        public Intype_Values Get_TempUnits(Intype_Values getIntypeValues)
        {
            // GoodData is set first and replaced by BadData only for a code other than 1 to 4, in
            // which case displayUnits is left as it was. Each unit text carries a trailing space.
            getIntypeValues.dataStatus = "GoodData";

            if (getIntypeValues.tempUnits == "1")// "Kelvin;
                getIntypeValues.displayUnits = "K ";
            else if (getIntypeValues.tempUnits == "2") // "Celsius";
                getIntypeValues.displayUnits = "C ";
            else if (getIntypeValues.tempUnits == "4") // "Fahrenheit";
                getIntypeValues.displayUnits = "F ";
            else if (getIntypeValues.tempUnits == "3")//Sensor;
                getIntypeValues.displayUnits = "S ";
            else
                getIntypeValues.dataStatus = "BadData";

            return getIntypeValues;
        }

        /* Get_ErrorMsg
         * Error values must be bitmasked
         * I've switched to using if statements instead in case the 16-bit types of the bitmask have to be changed
         * to something else
         */
        public PollErrorMsg Get_ErrorMsg(Poll_Reading _poll_reading, PollErrorMsg _pollErrorMsg)
        {
            _pollErrorMsg.tempError = "";
            _pollErrorMsg.sensorError = "";
            int RDGST_STATUS;
            // A status that does not parse as an integer becomes 0 and so shows no error.
            Int32.TryParse(_poll_reading.RDGSTstatus, out RDGST_STATUS);

            // input is valid data
            if (RDGST_STATUS == 0)
            {
                _pollErrorMsg.tempError = "";
                _pollErrorMsg.sensorError = "";
            }

            // SensorOver
            if (RDGST_STATUS >= 128)
            {
                _pollErrorMsg.sensorError = "S. OVER";
                RDGST_STATUS = RDGST_STATUS - 128;
            }

            // SensorUnder
            if (RDGST_STATUS >= 64)
            {
                _pollErrorMsg.sensorError = "S. UNDER";
                RDGST_STATUS = RDGST_STATUS - 64;
            }
            // TempOver
            if (RDGST_STATUS >= 32)
            {
                _pollErrorMsg.tempError = "T. OVER";
                RDGST_STATUS = RDGST_STATUS - 32;
            }

            // TempUnder
            if (RDGST_STATUS >= 16)
            {
                _pollErrorMsg.tempError = "T. UNDER";
                RDGST_STATUS = RDGST_STATUS - 16;
            }
            // lowest bit
            if (RDGST_STATUS >= 1)
            {
                // Bit value 1 blanks any temperature text set above, so 17 shows no temperature
                // error. Bit values 2 to 8 stay in RDGST_STATUS and are not reported.
                _pollErrorMsg.tempError = "";
                RDGST_STATUS = RDGST_STATUS - 1;
            }

            return _pollErrorMsg;

        }


        public Intype_Values Get_SensorText(Intype_Values getIntypeValues)
        {
            // The same texts as Get_RawUnits, plus "No Sensor" for code 0; Calc_Power matches on
            // them.
            if (getIntypeValues.sensorType == "0") // No Sensor
                getIntypeValues.sensorTypeName = "No Sensor";
            else if (getIntypeValues.sensorType == "1") // Silicon Diode
                getIntypeValues.sensorTypeName = "Diode";
            else if (getIntypeValues.sensorType == "2") // Platinum RTD
                getIntypeValues.sensorTypeName = "Platinum RTD";
            else if (getIntypeValues.sensorType == "3") // NTC RTD 
                getIntypeValues.sensorTypeName = "NTC RTD";
            else
                getIntypeValues.sensorTypeName = "";

            return getIntypeValues;
        }


        /* ======================================================*/
        /* ================Query Commands=======================*/
        /* ======================================================*/

        /* IDN? Query Read ID string from instrument
         * Returns manufacturer, model, serial number and firmware version
         * separated by commas
         */
        public IDN_Values IDN_Query(IDN_Values getIdnValues)
        {
            string strCommand = "*IDN?";
            Send_Query(strCommand);

            // if we didn't get it the first round, try a few more times
            int count = 1;
            // Up to ten more *IDN? queries go out while the reply names neither model. Each
            // Send_Query may itself write ten times, so this is at most 110 writes. The loop stops
            // early once a call fails, because return_success is then false.
            while ((count <= 10) && Connected && return_success && (!strReading.Contains("240-8P")) && (!strReading.Contains("240-2P")))
            {
                strCommand = "*IDN?";
                Send_Query(strCommand);
                count++;
            }

            try
            {
                // Only replies containing "240-8P" or "240-2P" are accepted. The fields are
                // comma-separated as manufacturer, model, serial number and firmware, and the
                // firmware takes the rest of the line.
                if (return_success && ((strReading.Contains("240-8P")) || (strReading.Contains("240-2P"))))
                {
                    StartIndex = 0; EndIndex = 0;
                    getIdnValues.manufacturer = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getIdnValues.model = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getIdnValues.instrumentSN = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getIdnValues.firmwareVersion = ParseReturnedReading(strReading, "").Trim();
                    getIdnValues.dataStatus = "GoodData";

                    return getIdnValues;
                }
                else if (return_success && !strReading.Contains("240-8P") && !strReading.Contains("240-2P"))
                {
                    Disconnect(); // don't connect to anything that isn't one of the two model240s
                    getIdnValues.dataStatus = "Disconnected"; //  used for no response
                    return getIdnValues;
                }
                else
                {
                    Disconnect(); // don't connect to anything else or unresponsive connection
                    getIdnValues.dataStatus = "Disconnected"; //  used for no response
                    return getIdnValues;
                }
            }
            catch
            {
                Disconnect();
                getIdnValues.dataStatus = "Disconnected";
                return getIdnValues;
            }

        } // end of IDN_Query


        /*
         * BRIGT?
         */
        public BRIGT_Values BRIGT_Query(BRIGT_Values getBrigtValues)
        {
            getBrigtValues.brightness = "";
            string _query = "BRIGT?";
            Send_Query(_query);

            if (return_success)
            {
                // The cursor is reset because it is shared with every other parser; a failed query
                // leaves brightness at "".
                StartIndex = 0; EndIndex = 0;
                getBrigtValues.brightness = ParseReturnedReading(strReading, "").Trim();
            }
            return getBrigtValues;
        }

        /*
         * PROFISTAT?
         */
        public Profistat_Values Profistat_Query()
        {
            // A new object on each call, so status is "" whenever no reply arrived.
            Profistat_Values getProfistatValues = new Profistat_Values();
            getProfistatValues.status = "";

            string _query = "PROFISTAT?";
            Send_Query(_query);

            if (return_success)
            {
                StartIndex = 0; EndIndex = 0;
                getProfistatValues.status = ParseReturnedReading(strReading, "").Trim();
            }
            return getProfistatValues;
        }



        /*
         * ADDR?
         */
        public ADDR_Values ADDR_Query(ADDR_Values getAddrValues)
        {
            getAddrValues.profibusAddress = "";

            string _query = "ADDR?";
            Send_Query(_query);

            if (return_success)
            {
                StartIndex = 0; EndIndex = 0;
                getAddrValues.profibusAddress = ParseReturnedReading(strReading, "").Trim();
            }
            return getAddrValues;


        }






        /*
         * PROFINUM?
         */
        public Profinum_Values PROFINUM_Query(Profinum_Values getProfinumValues)
        {
            getProfinumValues.slotCount = "";

            string _query = "PROFINUM?";
            Send_Query(_query);

            if (return_success)
            {
                StartIndex = 0; EndIndex = 0;
                getProfinumValues.slotCount = ParseReturnedReading(strReading, "").Trim();
            }
            return getProfinumValues;
        }


        /*
         * PROFISLOT?
         */
        public void PROFISLOT_Query()
        {
            string _units = "";
            // SetSlotNum must be set first. The results land in profibus_channel and
            // profibus_units rather than a return value, and both are cleared when the query
            // fails.
            string _query = "PROFISLOT? " + SetSlotNum;
            Send_Query(_query);

            if (return_success)
            {
                StartIndex = 0; EndIndex = 0;
                profibus_channel = ParseReturnedReading(strReading, ",").Trim();

                StartIndex = EndIndex + 1;
                _units = ParseReturnedReading(strReading, "").Trim();
                // Units codes 1 to 4 become their names; any other code leaves profibus_units
                // empty.
                ConvertUnitstoText(_units);
            }
            else
            {
                profibus_channel = "";
                profibus_units = "";
            }
        }


        public void ConvertUnitstoText(string UnitVal)
        {
            if (UnitVal == "1") // Kelvin
            {
                profibus_units = "Kelvin";
            }
            else if (UnitVal == "2") // Celsius
            {
                profibus_units = "Celsius";
            }
            else if (UnitVal == "3") // Sensor
            {
                profibus_units = "Sensor";
            }
            else if (UnitVal == "4") // Fahrenheit
            {
                profibus_units = "Fahrenheit";
            }
            else
            {
                profibus_units = "";
            }
        }



        /*
         * MODNAME?
         */
        public Modname_Values MODNAME_Query(Modname_Values getModnameValues)
        {
            getModnameValues.moduleName = "";

            string _query = "MODNAME?";
            Send_Query(_query);

            if (return_success)
            {
                StartIndex = 0; EndIndex = 0;
                getModnameValues.moduleName = ParseReturnedReading(strReading, "").Trim();
            }
            return getModnameValues;
        }



        /* Get_RawUnits()
         * Sets the raw sensor units and sensor type name from the sensor type
         */
        public Intype_Values Get_RawUnits(Intype_Values _intype_values)
        {
            if (_intype_values.sensorType == "1") // Silicon Diode
            {
                _intype_values.rawUnits = "V";
                _intype_values.sensorTypeName = "Diode";
            }
            else if (_intype_values.sensorType == "2") // Platinum RTD
            {
                _intype_values.rawUnits = ohm.ToString();
                _intype_values.sensorTypeName = "Platinum RTD";
            }
            else if (_intype_values.sensorType == "3") // NTC RTD 
            {
                _intype_values.rawUnits = ohm.ToString();
                _intype_values.sensorTypeName = "NTC RTD";
            }
            else
            {
                _intype_values.rawUnits = "";
                _intype_values.sensorTypeName = "";
            }
            return _intype_values;
        }

        /* Get_Range returns range information from INTYPE?
         * The excitation current is also used in the power calculations.
         */

        public Intype_Values Get_Range(Intype_Values _intype_values)
        {

            // powerExcite is the excitation current in amperes and must agree with rangeValue and
            // rangeUOM, since Calc_Power uses only the number. NTC range "3" shows 30 µA and
            // stores 0.00003. Diode and platinum RTD accept only range "0". Any unlisted range or
            // sensor type gives empty text and 0 A, which makes the computed power zero.
            if (_intype_values.sensorType == "1") // Silicon Diode
            {
                if (_intype_values.range == "0")
                {
                    _intype_values.rangeValue = "10";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.00001M; // 10 *micro +"A" 
                }
                else
                {
                    _intype_values.rangeValue = "";
                    _intype_values.rangeUOM = "";
                    _intype_values.powerExcite = 0.0M;
                }
            }
            else if (_intype_values.sensorType == "2") // Platinum RTD
            {
                if (_intype_values.range == "0")
                {
                    _intype_values.rangeValue = "1";
                    _intype_values.rangeUOM = "mA";
                    _intype_values.powerExcite = 0.001M; //"1mA" 
                }
                else
                {
                    _intype_values.rangeValue = "";
                    _intype_values.rangeUOM = "";
                    _intype_values.powerExcite = 0.0M;
                }
            }
            else if (_intype_values.sensorType == "3") // NTC RTD 
            {
                if (_intype_values.range == "0")
                {
                    _intype_values.rangeValue = "1";
                    _intype_values.rangeUOM = "mA";
                    _intype_values.powerExcite = 0.001M; //"1mA" 
                }
                else if (_intype_values.range == "1")
                {
                    _intype_values.rangeValue = "300";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.0003M; //"300*micro + "A" 
                }
                else if (_intype_values.range == "2")
                {
                    _intype_values.rangeValue = "100";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.0001M; //"100*micro + "A" 
                }
                else if (_intype_values.range == "3")
                {
                    _intype_values.rangeValue = "30";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.00003M; //"30*micro + "A" 
                }
                else if (_intype_values.range == "4")
                {
                    _intype_values.rangeValue = "10";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.00001M; //"10*micro + "A"
                }
                else if (_intype_values.range == "5")
                {
                    _intype_values.rangeValue = "3";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.000003M; // "3*micro + "A"
                }
                else if (_intype_values.range == "6")
                {
                    _intype_values.rangeValue = "1";
                    _intype_values.rangeUOM = micro + "A";
                    _intype_values.powerExcite = 0.000001M; // "1*micro + "A" 
                }
                else if (_intype_values.range == "7")
                {
                    _intype_values.rangeValue = "300";
                    _intype_values.rangeUOM = "nA";
                    _intype_values.powerExcite = 0.0000003M; //"300*nA"
                }
                else if (_intype_values.range == "8")
                {
                    _intype_values.rangeValue = "100";
                    _intype_values.rangeUOM = "nA";
                    _intype_values.powerExcite = 0.0000001M; // "100*nA"
                }
                else
                {
                    _intype_values.rangeValue = "";
                    _intype_values.rangeUOM = "";
                    _intype_values.powerExcite = 0.0M;
                }
            }
            else // No Sensor
            {
                _intype_values.rangeValue = "";
                _intype_values.rangeUOM = "";
                _intype_values.powerExcite = 0.0M;
            }

            return _intype_values;
        }





        /* Query_Poll_Values
         * 
         *  The return value depends on the sensor type, so 
         * first determine what the tempUnits are, then send 
         * the appropriate KRDG/CRDG/FRDG deal
         * 
         * We also need to convert whatever the response is to decimal
         * For values like nanoAmps, these can be quite small so they need to be 
         * parsed with the right local setting
         */
        public Poll_Reading Query_Poll_Values(Poll_Reading _poll_reading, Intype_Values _poll_intype)
        {
            string thisReading = "";
            string thisTemp = "";
            string strCommand = "";
            // This ensures that decimal parsing uses "." as the decimal separator
            CultureInfo EnUsCulture = CultureInfo.CreateSpecificCulture("en-US");


            /*
             * Temperature on the common core is fixed to the temp units used by the input so
             * We also need to determine what the temp unit we are using is
             * then set the query to determine temp and the corresponding sensorUOM
             * and also get the input name and the RDGST? for input, all fancy-like
             */

            if (_poll_intype.tempUnits == "1") //Temp = Kelvin
                strCommand = "KRDG? " + _poll_reading.inputNum + ";SRDG? " + _poll_reading.inputNum + ";RDGST? " + _poll_reading.inputNum + ";INNAME? " + _poll_intype.inputNum;
            else if (_poll_intype.tempUnits == "2") //Temp = Celsius
                strCommand = "CRDG? " + _poll_reading.inputNum + ";SRDG? " + _poll_reading.inputNum  + ";RDGST? " + _poll_reading.inputNum + ";INNAME? " + _poll_reading.inputNum;
            else if (_poll_intype.tempUnits == "3") //Sensor = no TempUOM, but we need the Input Name and RDGST? still,so do it
                strCommand = "SRDG? " + _poll_reading.inputNum + ";RDGST? " + _poll_reading.inputNum + ";INNAME? " + _poll_intype.inputNum;
            else if (_poll_intype.tempUnits == "4") //Temperature = Fahrenheit
                strCommand = "FRDG? " + _poll_reading.inputNum + ";SRDG? " + _poll_reading.inputNum + ";RDGST? " + _poll_reading.inputNum + ";INNAME? " + _poll_intype.inputNum;
                            
            // The command chains queries with ';', and the reply fields follow the same order:
            // temperature, sensor reading, RDGST? status, input name, with no temperature for
            // units "3". A tempUnits value outside 1 to 4 leaves the command empty. Called from
            // UpdatePorts, both inputNum fields hold the same input, so mixing them sends one
            // input number.
            Send_Query(strCommand);

            // The outer catch also takes exceptions from ParseReturnedReading, such as a reply
            // with too few fields; it disconnects and returns whatever was filled so far.
            try
            {
                if (return_success)
                {
                    // Temperature = data + configured Temp UOM
                    if (_poll_intype.tempUnits != "3")
                    {
                        StartIndex = 0; EndIndex = 0;

                        // first value returned is Temperature
                        thisTemp = ParseReturnedReading(strReading, ";").Trim();

                        // next is sensor
                        StartIndex = EndIndex + 1;
                        thisReading = ParseReturnedReading(strReading, ";").Trim();

                        // next is RDGST? error
                        StartIndex = EndIndex + 1;
                        _poll_reading.RDGSTstatus = ParseReturnedReading(strReading, ";").Trim();

                        // next is Input Name
                        StartIndex = EndIndex + 1;
                        // The input name takes the rest of the reply, so a name containing ';'
                        // stays whole.
                        _poll_reading.inputName = ParseReturnedReading(strReading, "").Trim();

                        //convert Temp value to decimal - use EnUSCulture to ensure that decimals have "." instead of "," in the conversion
                        try
                        {
                            // tempDisplay is the parsed decimal reformatted in the current
                            // culture, not the instrument's text.
                            _poll_reading.tempDecimal = Convert.ToDecimal(thisTemp, EnUsCulture);
                            _poll_reading.tempDisplay = _poll_reading.tempDecimal.ToString();
                            _poll_reading.tempUOM = _poll_intype.displayUnits;
                        }
                        catch  // this shouldn't normally happen
                        {
                            _poll_reading.tempDisplay = "";
                            _poll_reading.tempUOM = "";
                        }

                    }
                    // When Sensor type is configured for + Sensor, we just need the reading
                    else
                    {
                        // these haven't been retrieved because they aren't necessary with .tempUnits = 3
                        _poll_reading.tempDisplay = "";
                        _poll_reading.tempUOM = "";

                        StartIndex = 0; EndIndex = 0;

                        // first value returned is sensor
                        thisReading = ParseReturnedReading(strReading, ";").Trim();

                        // next is RDGST? error
                        StartIndex = EndIndex + 1;
                        _poll_reading.RDGSTstatus = ParseReturnedReading(strReading, ";").Trim();

                        // next is Input Name
                        StartIndex = EndIndex + 1;
                        _poll_reading.inputName = ParseReturnedReading(strReading, "").Trim();
                    }


                    // all forms of this have the Sensor UOM, so this is consistent
                    //convert sensor value to decimal - use EnUsCulture to ensure that decimals have "." instead of "," in the conversion
                    try
                    {
                        // If the reading does not parse, sensorDecimal keeps its earlier value, 0
                        // for a new Poll_Reading, so the power computed from it is zero.
                        _poll_reading.sensorDecimal = Convert.ToDecimal(thisReading, EnUsCulture);
                        _poll_reading.sensorValue = _poll_reading.sensorDecimal.ToString();
                        _poll_reading.sensorUOM = _poll_intype.rawUnits;
                    }
                    catch  // this can actually happen
                    {
                        _poll_reading.sensorValue = "";
                        _poll_reading.sensorUOM = "";
                    }
                }
                else
                {
                    // this shouldn't normally happen
                    Disconnect();
                    return _poll_reading;
                }
            }
            catch  // this can happen from time to time
            {
                Disconnect();
                return _poll_reading;
            }
            return _poll_reading;
        }

        /*
         * INTYPE?
         */
        public Intype_Values INTYPE_Query(Intype_Values _getIntypeValues)
        {
            string strCommand = "INTYPE? " + _getIntypeValues.inputNum;
            Send_Query(strCommand);
            try
            {
                if (return_success)
                {
                    // The reply has six comma-separated fields: sensor type, autorange, range,
                    // current reversal, temperature units and enabled. Set_Intype writes them back
                    // in the same order.
                    StartIndex = 0; EndIndex = 0;
                    _getIntypeValues.sensorType = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    _getIntypeValues.autorange = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    _getIntypeValues.range = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    _getIntypeValues.current_reversal = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    _getIntypeValues.tempUnits = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    _getIntypeValues.inputEnabled = ParseReturnedReading(strReading, "").Trim();
                }
                else
                {
                    Disconnect();
                    // "0" makes UpdatePorts treat the input as disabled.
                    _getIntypeValues.inputEnabled = "0"; // used for no data
                    return _getIntypeValues;
                }
            }
            catch
            {
                Disconnect();
                _getIntypeValues.inputEnabled = "0";
                return _getIntypeValues;
            }
            // Derived fields are filled only after a full parse. Get_SensorText runs last and
            // decides sensorTypeName, adding "No Sensor" for code 0.
            _getIntypeValues = Get_TempUnits(_getIntypeValues);
            _getIntypeValues = Get_RawUnits(_getIntypeValues);
            _getIntypeValues = Get_Range(_getIntypeValues);
            _getIntypeValues = Get_SensorText(_getIntypeValues);

            return _getIntypeValues;
        }



        /* Filter?
         * 
         */
        public Filter_Values Filter_Query(Filter_Values _getFilterValues)
        {
            string strCommand = "FILTER? " + _getFilterValues.inputNum;
            Send_Query(strCommand);
            try
            {
                if (return_success)
                {
                    StartIndex = 0; EndIndex = 0;
                    // On failure updateInterval keeps whatever the caller passed in.
                    _getFilterValues.updateInterval = ParseReturnedReading(strReading, "").Trim();
                }
                else
                {
                    Disconnect();
                    return _getFilterValues;
                }
            }
            catch
            {
                Disconnect();
                return _getFilterValues;
            }
            return _getFilterValues;
        }



        /*
         * INNAME?
         */
        public INNAME_Values INNAME_Query(INNAME_Values getINNAMEValues)
        {
            string strCommand = "INNAME? " + getINNAMEValues.inputNum;
            Send_Query(strCommand);

            try
            {
                if (return_success)
                {
                    StartIndex = 0; EndIndex = 0;
                    // The name is taken whole, commas included.
                    getINNAMEValues.inputName = ParseReturnedReading(strReading, "").Trim();
                }
                else
                {
                    Disconnect();
                    getINNAMEValues.inputName = "";
                    return getINNAMEValues;
                }
            }
            catch
            {
                Disconnect();
                getINNAMEValues.inputName = "";
                return getINNAMEValues;
            }
            return getINNAMEValues;
        }


        /* CRVHDR?
         * 
         */
        public CRVHDR_Values CRVHDR_Query(CRVHDR_Values getCRVHDRvalues)
        {

            string strCommand = "CRVHDR? " + getCRVHDRvalues.inputNum;
            Send_Query(strCommand);
            try
            {
                if (return_success)
                {
                    StartIndex = 0; EndIndex = 0;
                    // Five comma-separated fields; the coefficient takes the rest of the reply.
                    getCRVHDRvalues.inputModel = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getCRVHDRvalues.inputSN = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getCRVHDRvalues.inputFormat = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getCRVHDRvalues.inputLimit = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getCRVHDRvalues.inputCoefficient = ParseReturnedReading(strReading, "").Trim();
                }
                else
                {
                    Disconnect();
                    return getCRVHDRvalues;
                }
            }
            catch 
            {
                Disconnect();
                return getCRVHDRvalues;
            }
            return getCRVHDRvalues;
        }


        /* CURVE PT QUERY
         * 
         */
        public CRVPT_Values CRVPT_Query(CRVPT_Values getCrvptValues)
        {
            CultureInfo EnUsCulture = CultureInfo.CreateSpecificCulture("en-US");

            // Sends "CRVPT? input,index"; the reply is the units value, then the temperature.
            string strCommand = "CRVPT? " + getCrvptValues.inputNum + "," + getCrvptValues.crvptIndex;
            Send_Query(strCommand);
            try
            {
                if (return_success)
                {
                    StartIndex = 0; EndIndex = 0;
                    getCrvptValues.crvptUnits = ParseReturnedReading(strReading, ",").Trim();
                    StartIndex = EndIndex + 1;
                    getCrvptValues.crvptTemp = ParseReturnedReading(strReading, "").Trim();
                    // The conversion runs after both strings are stored, so a non-numeric units
                    // value keeps them but disconnects through the catch.
                    getCrvptValues.crvptUnitsDec = Convert.ToDecimal(getCrvptValues.crvptUnits, EnUsCulture);
                }
                else
                {
                    Disconnect();
                    return getCrvptValues;
                }
            }
            catch 
            {
                Disconnect();
                return getCrvptValues;
            }
            return getCrvptValues;
        }


        /* ======================================================
         * ================Set Commands==========================
         * ======================================================*/

        /* Restore Defaults to 99
         * Setting 99 is all except COM Port and Module Name
         * 
         */
        public void Restore_Defaults()
        {
            string strCommand = "DFLT 99";

            Send_SetCommand(strCommand);
        }


        /*
         * DISBRIGT brigt
         */
        public void Set_Bright(BRIGT_Values setBrightValues)
        {
            string strCommand = "brigt " + setBrightValues.brightness;

            Send_SetCommand(strCommand);
        }

        /*
         * MODNAME
         */
        public void Set_ModuleName(Modname_Values setModnameValues)
        {
            string strCommand = "MODNAME  " + setModnameValues.moduleName;
            Send_SetCommand(strCommand);
        }

        /*
         * ADDR
         */
        public void Set_ProfibusAddress(ADDR_Values setAddrValues)
        {
            string strCommand = "ADDR  " + setAddrValues.profibusAddress;

            Send_SetCommand(strCommand);
        }



        /*
         * PROFINUM
         */
        public void Set_PROFINUM(Profinum_Values setProfinumValues)
        {
            string strCommand = "PROFINUM " + setProfinumValues.slotCount;

            Send_SetCommand(strCommand);
        }


        /*
         * PROFISLOT
         */
        public void Set_PROFISLOT()
        {
            // Uses the public fields SetSlotNum, SetProfibusChannel and SetProfibusUnits, which
            // must be set before the call.
            string strCommand = "PROFISLOT " + SetSlotNum + "," + SetProfibusChannel + "," + SetProfibusUnits;

            Send_SetCommand(strCommand);
        }


        /*
         * PROFISTOP 0/1
         */
        public void Set_PROFISTOP(Profistop_Values setProfistopValues)
        {
            string strCommand = "PROFISTOP " + setProfistopValues.setting;

            Send_SetCommand(strCommand);
        }









        /*
         * CALPGM
         */
        public void Send_CALPGM()
        {
            string strCommand = "CALPGM";

            Send_SetCommand(strCommand);
            // Adds 1 s to the 200 ms already spent in Send_SetCommand before anything else is
            // sent.
            Thread.Sleep(1000);
        }


        /*
         * INNAME X, name
         */
        public void Set_InputName(INNAME_Values setInnameValues)
        {
            // The name is sent between double quotes, so it must not itself contain a quote.
            string strCommand = "INNAME " + setInnameValues.inputNum + "," + quote
                + setInnameValues.inputName + quote;

            Send_SetCommand(strCommand);
        }

        /*
         * INTYPE X,
         */
        public void Set_Intype(Intype_Values _intypeValues)
        {
            // Fields go out in the order INTYPE? returns them; each must be non-null because Trim
            // is called on it.
            string strCommand = "INTYPE " + _intypeValues.inputNum + ","
                + _intypeValues.sensorType.Trim() + ","
                + _intypeValues.autorange.Trim() + ","
                + _intypeValues.range.Trim() + ","
                + _intypeValues.current_reversal.Trim() + ","
                + _intypeValues.tempUnits.Trim() + ","
                + _intypeValues.inputEnabled.Trim();

            Send_SetCommand(strCommand);
        }

        /*
         * FILTER x
         */
        public void Set_Filter(Filter_Values filterValues)
        {
            string strCommand = "FILTER " + filterValues.inputNum + "," + filterValues.updateInterval;

            Send_SetCommand(strCommand);
        }

        /*
         * CRVDEL
         */
        public void Set_CRVDEL(string inputNum)
        {
            string strCommand = "CRVDEL " + inputNum;

            Send_SetCommand(strCommand);
        }

        /*
         * CRVHDR x
         */
        public void Set_CRVHDR(CRVHDR_Values _setCrvhdrValues)
        {
            // Model and serial number are quoted, while format, limit and coefficient are sent as
            // given, in CRVHDR? order.
            string strCommand = "CRVHDR " + _setCrvhdrValues.inputNum + ","
                + quote + _setCrvhdrValues.inputModel + quote + ","
                + quote + _setCrvhdrValues.inputSN + quote + "," + _setCrvhdrValues.inputFormat + ","
                + _setCrvhdrValues.inputLimit + "," + _setCrvhdrValues.inputCoefficient;

            Send_SetCommand(strCommand);
        }

        /*
         * CRVPT x,y
         */
        public void Set_CRVPT(CRVPT_Values _setCrvptValues)
        {
            string strCommand = "CRVPT " + _setCrvptValues.inputNum + "," + _setCrvptValues.crvptIndex
                + "," + _setCrvptValues.crvptUnits + "," + _setCrvptValues.crvptTemp;

            Send_SetCommand(strCommand);
        }



        /* =============================================
         * ================ALL THE CLASSES==============
         * =============================================*/

        /* These Classes are basically lists of text that names a variable
         * and the variable type, though C# keeps the variables in line with 
         * whatever names are there.
         * 
         * This makes them some of the biggest blocks of text in this program.
         * 
         * For each command, we create a list like get/setCommandValues, which
         * tells the program all the query items that will be sent back 
         * as a list.
         */
        public class Poll_Values
        {
            public string inputNum;
            public string inputName;

            public string tempDisplay;
            public string tempUOM;

            public string sensorDisplay;
            public string sensorUOM;

            public string excitationRange;
            public string excitationUOM;

            public string power;
            public string powerUOM;

            public string sensorErrorMsg;
            public string tempErrorMsg;

            public string profiStatus;
        }

        public class PollPower
        {
            public string powerValue;
            public string powerUnits;
        }
        public class Poll_Reading
        {
            public string inputNum;
            public string tempDisplay;  // for display
            public decimal tempDecimal; // the temperature as a decimal

            public string tempUOM;      // Kelvin, Celsius, Fahrenheit or Sensor

            public string sensorValue;              // the sensor value for display
            public decimal sensorDecimal;           // the sensor value as a decimal, used for calculating power

            public string sensorUOM;                // the units of the sensor value
            public string RDGSTstatus;              // status of the RDGST? query

            public string inputName;                // input name from INNAME?
        }

        public class PollErrorMsg
        {
            public string sensorError;
            public string tempError;
        }

        public class Intype_Values
        {
            public string inputNum;             // The listening input number
            public string sensorType;
            public string autorange;
            public string range;
            public string current_reversal;
            public string tempUnits;
            public string inputEnabled;

            public string displayUnits;     // for returning Kelvin, Celsius, Fahrenheit or Sensor
            public string rawUnits;         // voltage (for diode) or Ohms (RTD)

            public string sensorTypeName;   // text equivalent of the numerical value from query

            public string rangeValue;       // excitation range value
            public string rangeUOM;         //  uOM

            public decimal powerExcite;         // excitation current in amps, used for power calculations

            public string dataStatus;       // used for no response/disconnect
        }


        public class IDN_Values
        {
            public string manufacturer;
            public string model;
            public string instrumentSN;
            public string firmwareVersion;

            public string dataStatus;
        }

        public class Profistop_Values
        {
            public string setting;
        }

        public class Profistat_Values
        {
            public string status;
        }

        public class ADDR_Values
        {
            public string profibusAddress;
        }
        public class Profinum_Values
        {
            public string slotCount;
        }

        public class Profislot_Values
        {
            public string slotNum;
            public string channelValue;
            public string unitsValue;
        }

        public class Filter_Values //For FILTER?
        {
            public string inputNum;
            public string updateInterval;
        }

        public class INNAME_Values //For INNAME?
        {
            public string inputNum;
            public string inputName;
        }

        public class CRVHDR_Values // CRVHDR?
        {
            public string inputNum;
            public string inputModel;
            public string inputSN;
            public string inputFormat;
            public string inputLimit;
            public string inputCoefficient;
        }

        public class CRVPT_Values // CRVPT?
        {
            public string inputNum;
            public string crvptIndex;
            public string crvptUnits;
            public string crvptTemp;
            public decimal crvptUnitsDec;
        }

        public class BRIGT_Values //For BRIGT?
        {
            public string brightness;
        }

        public class Modname_Values //For MODNAME?
        {
            public string moduleName;
        }




    }
}
