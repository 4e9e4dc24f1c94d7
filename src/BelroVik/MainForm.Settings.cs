/*
 * Moves settings between the controls of one sensor input and the module, and sends them through
 * CommandClass. Click and key handlers mostly set request flags such as updateIntype, changemode,
 * updatebright or updatemodname, choose inputpanel, and call StopPolling, rather than sending
 * commands themselves. The Update_, ChangeMode and Set_ methods read the controls, send the
 * matching command, and often query the module again. The Populate_ methods then turn the query
 * results back into checked, enabled and text states. Set_Intype_Values and ChangeMode pass a
 * current-reversal override through the text of txForceCurrRevOnModeChange, where "NA" means no
 * override.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using DevComponents.DotNetBar;
using StructCollection;

namespace BelroVik
{
    // This program permits the user to communicate with PrisaDex Model 240
    // temperature sensor modules.

    public partial class MainForm : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Shows the module's update interval and sets the normal or high-speed mode controls from
        /// it. An interval of exactly "100" means normal mode, and any other text means high speed.
        /// For example, "50" checks rbHighSpeed, enables the interval box and disables current
        /// reversal.
        /// </summary>
        public void Populate_FilterFields(CommandClass.Filter_Values getFilterValues, string _sensorTypeName)
        {
            txUpdateInterval.Text = getFilterValues.updateInterval;
            short x;
            // If parsing fails, x stays 0, so lessthan1 is also true. The error label ends up
            // visible for empty text or for anything outside 1–100: "250" or "" shows it, while
            // "40" hides it.
            bool isNumeric = Int16.TryParse(txUpdateInterval.Text, out x);
            bool lessthan1 = (x < 1) ? true : false;
            bool greaterthan100 = (x > 100) ? true : false;
            if ((!isNumeric || lessthan1 || greaterthan100) && (txUpdateInterval.TextLength > 0))
                lblErrorMsg.Visible = true;
            else
                if (txUpdateInterval.TextLength == 0) lblErrorMsg.Visible = true; else lblErrorMsg.Visible = false;


            // This is an exact string compare, so an interval with padding such as " 100" is
            // treated as high speed.
            if (getFilterValues.updateInterval == "100")
            {
                rbNormalMode.Checked = true; rbHighSpeed.Checked = false;
                lblUpdateInterval.Enabled = false; txUpdateInterval.Enabled = false;
                // In normal mode, current reversal is offered for every sensor name except the
                // diode.
                if (_sensorTypeName == DiodeSensor)
                {
                    lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                }
                else
                {
                    lblCurrent.Enabled = true; tsCurrent.Enabled = true;
                }
            }
            else
            {
                rbHighSpeed.Checked = true; rbNormalMode.Checked = false;
                lblUpdateInterval.Enabled = true; txUpdateInterval.Enabled = true;
                lblCurrent.Enabled = false; tsCurrent.Enabled = false;
            }
        }
        /// <summary>
        /// Fills the input panel from an INTYPE query result. Order matters: tsAutorange is set
        /// before the NTC block reads it to decide whether the range list is enabled. The RTD/NTC
        /// block reads the mode radio buttons, which Populate_FilterFields sets. Any exception,
        /// including a non-numeric range, is shown in a message box instead of being thrown.
        /// </summary>
        public void Populate_IntypeFields(CommandClass.Intype_Values getIntypeValues)
        {
            try
            {
                lblSensor.Text = getIntypeValues.sensorTypeName;
                // Only "1" turns autorange on, and any other value turns it off.
                if (getIntypeValues.autorange == "1") tsAutorange.Checked = true; else tsAutorange.Checked = false;
                if (getIntypeValues.current_reversal == "1")
                {
                    tsCurrent.Checked = true;
                }
                else
                {
                    tsCurrent.Checked = false;
                }
                // Sensor type "0" empties the model and serial labels and the range list, and
                // disables current, autorange and range.
                if (getIntypeValues.sensorType == "0")
                {
                    lblSensorModel.Text = ""; lblSensorSN.Text = "";
                    lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                    lblAutorange.Enabled = false; tsAutorange.Enabled = false;
                    lblRange.Enabled = false; ddlbRange.Items.Clear(); ddlbRange.Enabled = false;
                }
                if (getIntypeValues.sensorTypeName == DiodeSensor)
                {
                    lblSensorSN.Text = "";
                    lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                    lblAutorange.Enabled = false; tsAutorange.Enabled = false;
                    lblRange.Enabled = false;
                    ddlbRange.Items.Clear();
                    // A diode has one fixed range, so the list holds a single selected entry and
                    // stays disabled.
                    ddlbRange.Items.Add("7.5 V (10 " + CommandClass.micro.ToString() + "A)");
                    ddlbRange.SelectedIndex = 0;
                    ddlbRange.Enabled = false;
                    // Refresh invalidates the form and redraws it at once, so the changed range
                    // list shows immediately.
                    Refresh();
                }
                if (getIntypeValues.sensorTypeName == PlatRTDsensor || getIntypeValues.sensorTypeName == NTCsensor)
                {
                    // When the mode radio buttons are hidden, current reversal is enabled whatever
                    // the mode state is.
                    if (rbNormalMode.Visible)
                    {
                        if (rbNormalMode.Checked)
                        {
                            lblCurrent.Enabled = true; tsCurrent.Enabled = true;
                        }
                        else
                        {
                            lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                        }
                    }
                    else
                    {
                        lblCurrent.Enabled = true; tsCurrent.Enabled = true;
                    }
                }
                if (getIntypeValues.sensorTypeName == PlatRTDsensor)
                {
                    lblAutorange.Enabled = false; tsAutorange.Enabled = false;
                    lblRange.Enabled = false;
                    ddlbRange.Items.Clear();
                    // A platinum RTD also has one fixed, disabled range entry.
                    ddlbRange.Items.Add("1 k" + CommandClass.ohm.ToString() + " (1 mA)");
                    ddlbRange.SelectedIndex = 0;
                    ddlbRange.Enabled = false;
                }
                if (getIntypeValues.sensorTypeName == NTCsensor)
                {
                    string ohm = CommandClass.ohm.ToString();
                    string micro = CommandClass.micro.ToString();
                    ddlbRange.Items.Clear();
                    ddlbRange.Items.Add("10 " + ohm + " (1 mA)");
                    ddlbRange.Items.Add("30 " + ohm + " (300 " + micro + "A)");
                    ddlbRange.Items.Add("100 " + ohm + " (100 " + micro + "A)");
                    ddlbRange.Items.Add("300 " + ohm + " (30 " + micro + "A)");
                    ddlbRange.Items.Add("1 k" + ohm + " (10 " + micro + "A)");
                    ddlbRange.Items.Add("3 k" + ohm + " (3 " + micro + "A)");
                    ddlbRange.Items.Add("10 k" + ohm + " (1 " + micro + "A)");
                    ddlbRange.Items.Add("30 k" + ohm + " (300 nA)");
                    ddlbRange.Items.Add("100 k" + ohm + " (100 nA)");

                    // Convert.ToInt32 throws on non-numeric text, and the catch below reports it.
                    // Codes outside 0–8 select the last entry, index 8. For example, "12" gives 8
                    // and "3" selects the fourth entry.
                    if (Convert.ToInt32(getIntypeValues.range) < 0 || Convert.ToInt32(getIntypeValues.range) > 8) ddlbRange.SelectedIndex = 8; else ddlbRange.SelectedIndex = Convert.ToInt32(getIntypeValues.range);
                    lblAutorange.Enabled = true; tsAutorange.Enabled = true;
                    // While autorange is on, the manual range list and its label are locked.
                    if (tsAutorange.Checked)
                    {
                        ddlbRange.Enabled = false;
                        lblRange.Enabled = false;
                    }
                    else
                    {
                        ddlbRange.Enabled = true;
                        lblRange.Enabled = true;
                    }
                }
                // temperature unit conversions
                rbKelvin.Checked = false;
                rbCelsius.Checked = false;
                rbFahr.Checked = false;
                rbSensorUnits.Checked = false;
                // Codes are 1 Kelvin, 2 Celsius, 4 Fahrenheit and 3 sensor units. All four buttons
                // are cleared first, so an unknown code leaves none checked.
                if (getIntypeValues.tempUnits == "1") rbKelvin.Checked = true;
                else if (getIntypeValues.tempUnits == "2") rbCelsius.Checked = true;
                else if (getIntypeValues.tempUnits == "4") rbFahr.Checked = true;
                else if (getIntypeValues.tempUnits == "3") rbSensorUnits.Checked = true;

                // Any raw unit other than "V" or the ohm character gives the combined
                // volts-or-ohms label.
                if (getIntypeValues.rawUnits == "V")
                {
                    rbSensorUnits.Text = "V (Volts)";
                }
                else if (getIntypeValues.rawUnits == CommandClass.ohm.ToString())
                {
                    rbSensorUnits.Text = CommandClass.ohm.ToString() + " (Ohms) ";
                }
                else
                {
                    rbSensorUnits.Text = "V or " + CommandClass.ohm.ToString() + " (Volts or Ohms)";
                }

                // A disabled input greys out the whole panel. Otherwise Enable_Buttons decides the
                // current and autorange states again from sensorType, overriding those set above.
                // It leaves ddlbRange as set above.
                if (getIntypeValues.inputEnabled == "0")
                {
                    tsExcitation.Checked = false; Disable_Buttons();
                }
                else
                {
                    tsExcitation.Checked = true; Enable_Buttons(getIntypeValues.sensorType);
                }
            }
            catch (Exception ME)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Error: " + ME.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Queries INTYPE for the input number in txInputNum and fills the panel from the result.
        /// Check_Connected runs afterwards.
        /// </summary>
        public void Populate_Intype_Data()
        {
            try
            {
                CommandClass.Intype_Values getIntypeValues = new CommandClass.Intype_Values();
                getIntypeValues.inputNum = txInputNum.Text;
                // The query returns the filled record, so the returned instance replaces the
                // request object.
                getIntypeValues = CommandClass.INTYPE_Query(getIntypeValues);
                Populate_IntypeFields(getIntypeValues);
                Check_Connected();
            }
            catch (Exception ME)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Error: " + ME.ToString(), "Error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Sends the trimmed description wrapped in CommandClass.quote characters, so "Lab A" goes
        /// out as quote, Lab A, quote. It then queries the name back, so the first cell of
        /// dataGridView2 shows what the module stored rather than what was typed.
        /// </summary>
        public void Update_ModName()
        {
            CommandClass.Modname_Values _modname = new CommandClass.Modname_Values();
            _modname.moduleName = CommandClass.quote.ToString() + txModDescription.Text.Trim() + CommandClass.quote.ToString();
            CommandClass.Set_ModuleName(_modname);
            CommandClass.Modname_Values modname_ = new CommandClass.Modname_Values();
            modname_ = CommandClass.MODNAME_Query(modname_);
            dataGridView2.Rows[0].Cells[0].Value = modname_.moduleName.Trim();
        }
        /// <summary>
        /// Accepts a Profibus address from 1 to 126. For text that is invalid or empty, it clears
        /// the populatemodule, restoredefaults and upgradefirmware flags and reloads the module's
        /// current address. It then pads that address, refocuses the box and shows the error label.
        /// For example, "127", "0" and "abc" (which parses to 0) are all restored, while "12" is
        /// sent.
        /// </summary>
        public void Update_ProfibusAddress()
        {
            short x;
            bool isNumeric = Int16.TryParse(txProfibusAddress.Text, out x);
            bool lessthan1 = (x < 1) ? true : false;
            bool greaterthan126 = (x > 126) ? true : false;
            if ((!isNumeric || lessthan1 || greaterthan126) && (txProfibusAddress.TextLength > 0))
            {
                populatemodule = false; restoredefaults = false; upgradefirmware = false;
                CommandClass.ADDR_Values _profibusAddress = new CommandClass.ADDR_Values();
                _profibusAddress = CommandClass.ADDR_Query(_profibusAddress);
                txProfibusAddress.Text = _profibusAddress.profibusAddress;
                // PadLeft(Length + 1) adds exactly one leading space, so "5" becomes " 5".
                // Int16.TryParse allows surrounding white space and the valid path trims, so the
                // restored value can be resubmitted unchanged.
                txProfibusAddress.Text = txProfibusAddress.Text.PadLeft(txProfibusAddress.Text.Length + 1);
                txProfibusAddress.Focus();
                lblProfibusAddrError.Visible = true;
            }
            else if (txProfibusAddress.TextLength == 0)
            {
                populatemodule = false; restoredefaults = false; upgradefirmware = false;
                CommandClass.ADDR_Values _profibusAddress = new CommandClass.ADDR_Values();
                _profibusAddress = CommandClass.ADDR_Query(_profibusAddress);
                txProfibusAddress.Text = _profibusAddress.profibusAddress;
                txProfibusAddress.Text = txProfibusAddress.Text.PadLeft(txProfibusAddress.Text.Length + 1);
                txProfibusAddress.Focus();
                lblProfibusAddrError.Visible = true;
            }
            else
            {
                lblProfibusAddrError.Visible = false;
                CommandClass.ADDR_Values _profibusAddress = new CommandClass.ADDR_Values();
                _profibusAddress.profibusAddress = txProfibusAddress.Text.Trim();
                CommandClass.Set_ProfibusAddress(_profibusAddress);
            }
        }

        /// <summary>
        /// Commits are ignored unless the brightness list has focus. A commit requests a brightness
        /// write with inputpanel false.
        /// </summary>
        private void ddlbBright_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!ddlbBright.Focused) return;
            updatebright = true; inputpanel = false;
            StopPolling();
        }
        /// <summary>
        /// Maps list positions to brightness codes: 1→"0", 2→"1", 3→"2", 4→"4". Index 0 or any
        /// other index leaves brightness unset on the new record, and Set_Bright is still called.
        /// </summary>
        public void Update_Brightness()
        {
            CommandClass.BRIGT_Values _brightness = new CommandClass.BRIGT_Values();
            if (ddlbBright.SelectedIndex == 1) _brightness.brightness = "0";
            else if (ddlbBright.SelectedIndex == 2) _brightness.brightness = "1";
            else if (ddlbBright.SelectedIndex == 3) _brightness.brightness = "2";
            else if (ddlbBright.SelectedIndex == 4) _brightness.brightness = "4";
            CommandClass.Set_Bright(_brightness);
        }
        /// <summary>
        /// Requests an INTYPE write for the input panel.
        /// </summary>
        private void InputSwitchbuttons_Click(object sender, EventArgs e)
        {
            updateIntype = true; inputpanel = true;
            StopPolling();
        }

        /// <summary>
        /// The three toggle handlers each request an INTYPE write for the input panel. The Console
        /// lines trace each switch's checked state around the request.
        /// </summary>
        private void tsAutorange_Click(object sender, EventArgs e)
        {
            Console.WriteLine(" auto=" + tsAutorange.Checked.ToString());
            updateIntype = true; inputpanel = true;
            StopPolling();
            Console.WriteLine(" auto2=" + tsAutorange.Checked.ToString());
        }
        private void tsExcitation_Click(object sender, EventArgs e)
        {
            Console.WriteLine(" excite=" + tsExcitation.Checked.ToString());
            updateIntype = true; inputpanel = true;
            StopPolling();
        }
        private void tsCurrent_Click(object sender, EventArgs e)
        {
            Console.WriteLine("current=" + tsCurrent.Checked.ToString());
            updateIntype = true; inputpanel = true;
            StopPolling();
        }
        /// <summary>
        /// Greys out every input-panel control except tsExcitation, so the input can still be
        /// switched back on.
        /// </summary>
        private void Disable_Buttons()
        {
            lblModelname.Enabled = false; lblSensorType.Enabled = false;
            lblSensor.Enabled = false; lblSensorModel.Enabled = false; lblSensorSN.Enabled = false;
            lblSN.Enabled = false; txSensorDescr.ReadOnly = true; txSensorDescr.Enabled = false;
            rbNormalMode.Enabled = false; rbHighSpeed.Enabled = false; lblCurrent.Enabled = false;
            tsCurrent.Enabled = false; btnAddReplaceSensor.Enabled = false; btnDeleteCurve.Enabled = false;
            txUpdateInterval.Enabled = false; lblMS.Enabled = false; lblUpdateInterval.Enabled = false;
            tsAutorange.Enabled = false; lblAutorange.Enabled = false; ddlbRange.Enabled = false; lblRange.Enabled = false;
            rbSensorUnits.Enabled = false; rbKelvin.Enabled = false; rbCelsius.Enabled = false; rbFahr.Enabled = false;
        }

        /// <summary>
        /// Enables the panel for a sensor code from GetSensorType: "0" none, "1" diode, "2"
        /// platinum RTD, "3" NTC. For codes 2 and 3, current reversal is offered only in normal
        /// mode, and high speed enables the interval box and its labels. Only code 3 enables
        /// autorange. An unknown code enables just the common controls and leaves the mode-specific
        /// ones as they were.
        /// </summary>
        public void Enable_Buttons(string sensortype)
        {
            txSensorDescr.ReadOnly = false;
            txSensorDescr.Enabled = true; lblSensorType.Enabled = true;
            lblSensor.Enabled = true; lblModelname.Enabled = true;
            lblSensorModel.Enabled = true; lblSensorSN.Enabled = true; lblSN.Enabled = true;
            btnDeleteCurve.Enabled = true; btnAddReplaceSensor.Enabled = true;
            rbNormalMode.Enabled = true; rbHighSpeed.Enabled = true;
            if (sensortype == "1" || sensortype == "0")
            {
                lblCurrent.Enabled = false; tsCurrent.Enabled = false; tsAutorange.Enabled = false;
            }
            else if (sensortype == "2")
            {
                tsAutorange.Enabled = false;
                if (rbNormalMode.Checked) { lblCurrent.Enabled = true; tsCurrent.Enabled = true; }
                else {
                    lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                    lblUpdateInterval.Enabled = true; txUpdateInterval.Enabled = true; lblMS.Enabled = true;
                }
            }
            else if (sensortype == "3")
            {
                tsAutorange.Enabled = true; lblAutorange.Enabled = true;
                if (rbNormalMode.Checked) { lblCurrent.Enabled = true; tsCurrent.Enabled = true; }
                else
                {
                    lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                    lblUpdateInterval.Enabled = true; txUpdateInterval.Enabled = true; lblMS.Enabled = true;
                }
            }

            rbSensorUnits.Enabled = true; rbKelvin.Enabled = true;
            rbCelsius.Enabled = true; rbFahr.Enabled = true;
        }
        /// <summary>
        /// Both mode buttons are cleared, and the one matching the sender's name is checked. Any
        /// sender not named rbHighSpeed selects normal mode. A mode change is then requested.
        /// </summary>
        private void OperatingMode_Click(object sender, EventArgs e)
        {
            RadioButton selected_radiobutton = (RadioButton)sender;
            string current_Radiobutton = selected_radiobutton.Name;

            rbHighSpeed.Checked = false; rbNormalMode.Checked = false;

            if (current_Radiobutton == "rbHighSpeed") rbHighSpeed.Checked = true; else rbNormalMode.Checked = true;
            changemode = true; inputpanel = true;
            StopPolling();
        }

        /// <summary>
        /// Applies a mode switch. Normal mode writes a "100" interval and re-reads INTYPE to learn
        /// whether the sensor is a diode. It forces current reversal off for a diode and on
        /// otherwise, by setting txForceCurrRevOnModeChange before each UpdateIntype. High speed
        /// forces reversal off. For example, an RTD switched to normal mode is written with
        /// current_reversal "1", whatever tsCurrent showed before.
        /// </summary>
        public void ChangeMode()
        {
            Console.WriteLine("CHANGEMODE auto=" + tsAutorange.Checked.ToString() + " current=" + tsCurrent.Checked.ToString() + " excite=" + tsExcitation.Checked.ToString());
            // The mode has been switched from high speed mode to normal mode.
            if (rbNormalMode.Checked == true)
            {
                CommandClass.Filter_Values setFilter = new CommandClass.Filter_Values();
                setFilter.inputNum = txInputNum.Text;
                setFilter.updateInterval = "100";
                // Writing "100" is what Populate_FilterFields later reads as normal mode.
                CommandClass.Set_Filter(setFilter);
                txUpdateInterval.Text = "100";
                txUpdateInterval.Enabled = false;

                CommandClass.Intype_Values getIntypeValues = new CommandClass.Intype_Values();
                getIntypeValues.inputNum = txInputNum.Text;
                getIntypeValues = CommandClass.INTYPE_Query(getIntypeValues);
                if (getIntypeValues.sensorTypeName == DiodeSensor)
                {
                    tsCurrent.Enabled = false; lblCurrent.Enabled = false;
                    tsCurrent.Checked = false;
                    txForceCurrRevOnModeChange.Text = "CurrRevOff";
                    UpdateIntype();
                }
                else
                {
                    tsCurrent.Enabled = true; lblCurrent.Enabled = true;
                    tsCurrent.Checked = true;
                    txForceCurrRevOnModeChange.Text = "CurrRevOn";
                    UpdateIntype();
                }
            }
            // The mode has been switched from normal mode to high speed mode.
            if (rbHighSpeed.Checked == true)
            {
                // High speed writes no interval here. It only opens the interval box, so
                // Update_Filter sends the user's value later.
                txUpdateInterval.Enabled = true; lblUpdateInterval.Enabled = true;
                tsCurrent.Checked = false;
                txForceCurrRevOnModeChange.Text = "CurrRevOff";
                tsCurrent.Enabled = false; lblCurrent.Enabled = false;
                UpdateIntype();
            }
            // Resetting to "NA" ends the override, so later INTYPE writes take current reversal
            // from tsCurrent again.
            txForceCurrRevOnModeChange.Text = "NA";
            Console.WriteLine("END CHANGEMODE auto=" + tsAutorange.Checked.ToString() + " current=" + tsCurrent.Checked.ToString() + " excite=" + tsExcitation.Checked.ToString());
        }

        /// <summary>
        /// Uses the same 1–100 rule as Populate_FilterFields. For text that is invalid or empty, it
        /// reloads the module's interval, pads it with one space, refocuses the box and shows the
        /// error. Valid text is sent trimmed: "45" is written, while "0" or "abc" restores the
        /// module's value.
        /// </summary>
        public void Update_Filter()
        {

            lblErrorMsg.Visible = false;
            short x;
            bool isNumeric = Int16.TryParse(txUpdateInterval.Text, out x);
            bool lessthan1 = (x < 1) ? true : false;
            bool greaterthan100 = (x > 100) ? true : false;
            if ((!isNumeric || lessthan1 || greaterthan100) && (txUpdateInterval.TextLength > 0))
            {
                CommandClass.Filter_Values getFilterValues = new CommandClass.Filter_Values();
                getFilterValues.inputNum = txInputNum.Text;
                getFilterValues = CommandClass.Filter_Query(getFilterValues);
                txUpdateInterval.Text = getFilterValues.updateInterval.Trim();
                txUpdateInterval.Text = txUpdateInterval.Text.PadLeft(txUpdateInterval.Text.Length + 1);
                txUpdateInterval.Focus();
                lblErrorMsg.Visible = true;
            }
            else if (txUpdateInterval.TextLength == 0)
            {
                CommandClass.Filter_Values getFilterValues = new CommandClass.Filter_Values();
                getFilterValues.inputNum = txInputNum.Text;
                getFilterValues = CommandClass.Filter_Query(getFilterValues);
                txUpdateInterval.Text = getFilterValues.updateInterval.Trim();
                txUpdateInterval.Text = txUpdateInterval.Text.PadLeft(txUpdateInterval.Text.Length + 1);
                txUpdateInterval.Focus();
                lblErrorMsg.Visible = true;
            }
            else
            {
                CommandClass.Filter_Values setFilter = new CommandClass.Filter_Values();
                setFilter.inputNum = txInputNum.Text;
                setFilter.updateInterval = txUpdateInterval.Text.Trim();
                CommandClass.Set_Filter(setFilter);
            }
        }
        // Intype_Values returned
        public CommandClass.Intype_Values Set_Intype_Values(CommandClass.Intype_Values _intypeValues)
        {
            _intypeValues.inputNum = txInputNum.Text;
            Console.WriteLine("Set INTYPE auto=" + tsAutorange.Checked.ToString() + " current=" + tsCurrent.Checked.ToString() + " excite=" + tsExcitation.Checked.ToString());
            if (tsExcitation.Checked) _intypeValues.inputEnabled = "1"; else _intypeValues.inputEnabled = "0";
            _intypeValues.sensorType = GetSensorType();
            // No sensor
            if (_intypeValues.sensorType == "0")
            {
                _intypeValues.autorange = "0"; _intypeValues.range = "0";
                lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                tsCurrent.Checked = false; _intypeValues.current_reversal = "0";
            }
            // Diode
            else if (_intypeValues.sensorType == "1")
            {
                _intypeValues.autorange = "0"; _intypeValues.range = "0";
                lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                tsCurrent.Checked = false; _intypeValues.current_reversal = "0";
            }
            // Platinum RTD
            else if (_intypeValues.sensorType == "2")
            {
                _intypeValues.autorange = "0"; _intypeValues.range = "0";
                // Any override text other than "NA" wins over the switch: "CurrRevOn" sends "1",
                // and any other text sends "0".
                if (txForceCurrRevOnModeChange.Text != "NA")
                {
                    if (txForceCurrRevOnModeChange.Text == "CurrRevOn") _intypeValues.current_reversal = "1"; else _intypeValues.current_reversal = "0";
                }
                else {
                    if (tsCurrent.Checked) _intypeValues.current_reversal = "1"; else _intypeValues.current_reversal = "0";
                }
            }
            else if (_intypeValues.sensorType == "3")
            {
                if (tsAutorange.Checked) _intypeValues.autorange = "1"; else _intypeValues.autorange = "0";
                // If nothing is selected, SelectedIndex is -1, so "-1" is sent as the range.
                _intypeValues.range = ddlbRange.SelectedIndex.ToString();
                // The range list is locked here. Populate_IntypeFields turns it back on after the
                // read-back in UpdateIntype when autorange is off.
                ddlbRange.Enabled = false; lblRange.Enabled = false;
                if (txForceCurrRevOnModeChange.Text != "NA")
                {
                    if (txForceCurrRevOnModeChange.Text == "CurrRevOn") _intypeValues.current_reversal = "1"; else _intypeValues.current_reversal = "0";
                }
                else {
                    if (tsCurrent.Checked) _intypeValues.current_reversal = "1"; else _intypeValues.current_reversal = "0";
                }
            }
            else
            {
                _intypeValues.inputEnabled = "1"; _intypeValues.sensorType = "0";
                _intypeValues.autorange = "0"; _intypeValues.range = "0";
                lblCurrent.Enabled = false; tsCurrent.Enabled = false;
                tsCurrent.Checked = false; _intypeValues.current_reversal = "0";
                // Kelvin is only a default here; the unit checks below overwrite it if any unit
                // button is checked.
                _intypeValues.tempUnits = "1";
            }
            // Celsius is tested first. The click handler keeps at most one unit checked, so the
            // order matters only if several were set in code.
            if (rbCelsius.Checked) _intypeValues.tempUnits = "2";
            else if (rbFahr.Checked) _intypeValues.tempUnits = "4";
            else if (rbKelvin.Checked) _intypeValues.tempUnits = "1";
            else if (rbSensorUnits.Checked) _intypeValues.tempUnits = "3";
            Console.WriteLine("END auto=" + tsAutorange.Checked.ToString() + " current=" + tsCurrent.Checked.ToString() + " excite=" + tsExcitation.Checked.ToString());
            return _intypeValues;
        }
        /// <summary>
        /// Maps the trimmed lblSensor text to a sensor code. A name that matches none of the four
        /// gives "", which Set_Intype_Values handles in its final branch.
        /// </summary>
        public string GetSensorType()
        {
            string _sensorType = "";
            string _sensorTypeName = lblSensor.Text.Trim();
            // Set the sensor type based upon the sensor name assignment.
            if (_sensorTypeName == NoSensor) _sensorType = "0";
            else if (_sensorTypeName == DiodeSensor) _sensorType = "1";
            else if (_sensorTypeName == PlatRTDsensor) _sensorType = "2";
            else if (_sensorTypeName == NTCsensor) _sensorType = "3";
            return _sensorType;
        }
        /// <summary>
        /// Sends the trimmed sensor description for the input number in txInputNum.
        /// </summary>
        public void Update_InputLabel()
        {
            CommandClass.INNAME_Values _inputName = new CommandClass.INNAME_Values();
            _inputName.inputName = txSensorDescr.Text.Trim();
            _inputName.inputNum = txInputNum.Text.Trim();
            CommandClass.Set_InputName(_inputName);
        }
        /// <summary>
        /// Writes INTYPE from the controls, then queries it back, so the panel shows what the
        /// module accepted. Populate_Intype_Data already calls Check_Connected, so it runs twice on
        /// this path.
        /// </summary>
        private void UpdateIntype()
        {

            CommandClass.Intype_Values setIntypeValues = new CommandClass.Intype_Values();
            setIntypeValues = Set_Intype_Values(setIntypeValues);
            CommandClass.Set_Intype(setIntypeValues);

            Populate_Intype_Data();
            Check_Connected();
        }

        /// <summary>
        /// Keeps the four unit buttons exclusive by hand: all are cleared, then the sender is
        /// checked by name. An unrecognised sender name leaves none checked.
        /// </summary>
        private void cbTempUnits_Click(object sender, EventArgs e)
        {
            RadioButton selected_radiobutton = (RadioButton)sender;
            string current_Radiobutton = selected_radiobutton.Name;

            rbKelvin.Checked = false; rbCelsius.Checked = false; rbSensorUnits.Checked = false; rbFahr.Checked = false;

            if (current_Radiobutton == "rbKelvin") rbKelvin.Checked = true;
            else if (current_Radiobutton == "rbCelsius") rbCelsius.Checked = true;
            else if (current_Radiobutton == "rbSensorUnits") rbSensorUnits.Checked = true;
            else if (current_Radiobutton == "rbFahr") rbFahr.Checked = true;

            updateIntype = true; inputpanel = true;
            StopPolling();
        }

        /// <summary>
        /// If any pending request flag is set, polling is stopped. inputpanel is true only for
        /// sensor-description or filter changes; module-name and Profibus-address requests set it
        /// false. The flags themselves are not cleared here.
        /// </summary>
        public void Check_Commands_Requested()
        {
            if (chg_sensordescr == true || changefilter == true || updatemodname == true || updateprofibusaddress == true)
            {
                if (chg_sensordescr == true || changefilter == true) inputpanel = true; else inputpanel = false;
                StopPolling();
            }
        }

        /// <summary>
        /// Deletes the custom curve for this input, then writes a fixed INTYPE: type "3", autorange
        /// and range "0", reversal off, units "3", input disabled. It re-reads the panel and
        /// empties the model and serial labels afterwards, because the read-back for type 3 does
        /// not clear them.
        /// </summary>
        public void Set_CurveDelete()
        {
            // Remove the custom curve.
            string n = txInputNum.Text.Trim();
            CommandClass.Set_CRVDEL(n);
            CommandClass.Intype_Values _intypeValues = new CommandClass.Intype_Values();
            _intypeValues.inputNum = n;
            _intypeValues.sensorType = "3"; _intypeValues.autorange = "0"; _intypeValues.range = "0";
            _intypeValues.current_reversal = "0"; _intypeValues.tempUnits = "3"; _intypeValues.inputEnabled = "0";
            CommandClass.Set_Intype(_intypeValues);
            Populate_Intype_Data();
            lblSensorModel.Text = "";
            lblSensorSN.Text = "";
        }

        /// <summary>
        /// Lists the COM ports that WMI reports in Win32_SerialPort and disposes each result object
        /// after copying its DeviceID and Name. DataSource is set to null before Items.Clear,
        /// because a ComboBox does not allow its Items to be changed while it is bound.
        /// </summary>
        private void LoadSerialDevices()
        {
            List<SerialDevice> newList = new List<SerialDevice>();
            using (ManagementObjectSearcher searcher = new
                ManagementObjectSearcher("select * from Win32_SerialPort"))
            using (ManagementObjectCollection coll = searcher.Get())
                foreach (ManagementObject obj in coll)
                {
                    using (obj)
                        newList.Add(new SerialDevice() { Port = obj["DeviceID"].ToString(), Name = obj["Name"].ToString() });
                }
            cbSerialDevices.DataSource = null;
            cbSerialDevices.Items.Clear();
            cbSerialDevices.DataSource = newList;
            cbSerialDevices.DisplayMember = "Name";
        }

        /// <summary>
        /// Replaces the label's first link with one that spans the whole label text.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            libLink.Links.Remove(libLink.Links[0]);
            libLink.Links.Add(0, libLink.Text.Length, "http://www.prisadex.example/service");
        }

        /// <summary>
        /// The port list is rebuilt on every click, so ports attached since the last click appear.
        /// </summary>
        private void cbSerialDevices_Click(object sender, EventArgs e)
        {
            LoadSerialDevices();
        }

        /// <summary>
        /// Enter requests the module-name write at once and stops polling with inputpanel false.
        /// </summary>
        private void txModDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                updatemodname = true;
                inputpanel = false; StopPolling();
            }
        }

        private void txModDescription_Leave(object sender, EventArgs e)
        {
            // Leaving the box only sets the flag and leaves the request for
            // Check_Commands_Requested to act on.
            updatemodname = true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the link's target through a new process started with the link data.
            System.Diagnostics.ProcessStartInfo linkInfo = new System.Diagnostics.ProcessStartInfo(e.Link.LinkData.ToString());
            System.Diagnostics.Process.Start(linkInfo);
        }
    }
}
