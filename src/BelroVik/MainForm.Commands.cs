/*
 * Connects the form to a serial-attached module, fills its model, Profibus and input panels from
 * device queries, and runs the device commands that UI handlers request. Click handlers set
 * boolean request flags and call StopPolling; Execute_Selected_Queries_Updates then services those
 * flags in a fixed order, clearing each one it handles. The shared flag disconnecting is set by
 * Check_Connected or the Disconnect button, and nearly every step re-checks it and stops early.
 * Teardown happens in Disconnecting_Module, either directly when backgroundWorker1 is idle or
 * later, when the pending-flag pass sees disconnecting set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using StructCollection;

using System.IO.Ports;
using System.Management;

using System.Xml.Linq;
using System.Resources; 

namespace BelroVik
{
    public partial class MainForm : DevComponents.DotNetBar.Metro.MetroForm
    {
        
        /// <summary>
        /// Services every pending request flag in a fixed order, for example a name change before a
        /// slot-count change before a repopulate, so later reads see earlier writes. Each serviced
        /// flag is cleared right after its work, and most steps then call Check_Connected and
        /// return at once if the link dropped. The remaining flags stay set for a later pass.
        /// </summary>
        public void Execute_Selected_Queries_Updates()
        {
            // A disconnect requested by the button or by Check_Connected (with the worker busy) is
            // finished here, before any device command is sent.
            if (disconnecting)
            {
                Disconnecting_Module();
                return;
            }

            if (chg_sensordescr == true)
            {
                Update_InputLabel();
                chg_sensordescr = false;

                Check_Connected();
                if (disconnecting) { return; }
            }
            

            if (changesensor == true)
            {
                ChangeSensor();
                changesensor = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            if (updatemodname == true)
            {
                Update_ModName();
                updatemodname = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            // Unlike its neighbours, this step and the mode change below do not call
            // Check_Connected afterwards.
            if (updateProfibusConnection == true)
            {
                ProfibusConnection();
                updateProfibusConnection = false;

            }

            if (updateprofibusaddress == true)
            {
                Update_ProfibusAddress();
                updateprofibusaddress = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            if (updateSlotCount == true)
            {
                // The slot count is written first, and then the whole module panel is re-read so
                // the slot rows match the new count.
                UpdateSlotCount();
                Populate_ModulePanel();
                updateSlotCount = false;
                
                Check_Connected();
                if (disconnecting) { return; }
            }


            if (updateSlotConfig == true)
            {
                UpdateProfibusConfig();
                updateSlotConfig = false;

                Check_Connected();
                if (disconnecting) { return; }
                
            }

            if (updateIntype == true)
            {
                UpdateIntype();
                updateIntype = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            if (populatesensor == true)
            {
                Setup_Input_Panel();
                populatesensor = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            if (changemode == true)
            {
                ChangeMode();
                changemode = false;
            }

            if (changefilter == true)
            {
                Update_Filter();
                changefilter = false;

                Check_Connected();
                if (disconnecting)
                    return;
           
            }

            if (populateIntype == true)
            {
                Populate_Intype_Data();
                populateIntype = false;

                Check_Connected();
                if (disconnecting)
                    return;
            }

            if (populatemodule == true)
            {
                Populate_ModulePanel();
                populatemodule = false;

                Check_Connected();
                if (disconnecting)
                    return;
            }

            if (updatebright == true)
            {
                Update_Brightness();
                updatebright = false;

                Check_Connected();
                if (disconnecting)
                    return;
            }

            if (deletecurve == true)
            {
                Set_CurveDelete();
                deletecurve = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            if (restoredefaults == true)
            {
                Restore_Update();
                restoredefaults = false;

                Check_Connected();
                if (disconnecting) { return; }
            }

            // This step calls UpdateUnit with the port CommandClass currently uses.
            if (upgradefirmware == true)
            {
                 UpdateUnit(CommandClass.comPort);
            }
        }



        /// <summary>
        /// Tears the session down and resets the UI to its idle state. backgroundWorker1 is
        /// disposed before the port is closed, and DoEvents lets queued UI messages run in between.
        /// The module and input panel flags are cleared so that no pending pass repopulates them.
        /// Reinitialize_Fields then blanks every field and re-applies the 2P or 8P layout chosen by
        /// the current txModel text.
        /// </summary>
        public void Disconnecting_Module()
        {
            backgroundWorker1.Dispose();
            System.Windows.Forms.Application.DoEvents();
            CommandClass.Disconnect();
            modulepanel = false;
            inputpanel = false;

            // Selects the Model tab so that the next connection starts on the module view.
            sniModel.Checked = true;
           
            Reinitialize_Fields();

            btnConnectML.Text = MeasureLinkConnect.Trim();
            lblMeasureLinkStatus.Text = "Disconnected";
            btnConnectML.Text = MeasureLinkConnect.Trim();
            snpModel.Enabled = false;
            sideNav1.Enabled = false;
            panelEx1.Enabled = false;
            
        }

        /// <summary>
        /// Clears any earlier disconnect request first; otherwise the checks inside ConnectUnit
        /// would abort the new connection at once.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            disconnecting = false;
            ConnectUnit();
        }

        /// <summary>
        /// Acts as a toggle. When the port is closed, it connects, fills the module panel and
        /// starts backgroundWorker1 with CommandClass as its argument. When the port is open, it
        /// only sets disconnecting and asks the worker to cancel. The actual teardown is left to
        /// Disconnecting_Module, which runs later through the pending-flag pass.
        /// </summary>
        private void ConnectUnit()
        {
            if  (!CommandClass.Connected)
            {
                try
                {
                    // With no selection, the as-cast yields null and reading Port throws. The
                    // catch below turns that into the "Select a comport" prompt and returns
                    // without connecting.
                    var selectedItem = cbSerialDevices.SelectedItem as SerialDevice;
                    string comPortName = selectedItem.Port;
                    if (comPortName != null)
                    {
                        CommandClass.setport = comPortName;
                    }
                }
                catch
                {
                    MessageBoxEx.Show("Select a comport from the drop down list.", "Select Port", MessageBoxButtons.OK);
                    return;
                }
               
                try
                {

                    Complete_Connection();

                    // Complete_Connection may have found the port dead and run the teardown, so
                    // nothing further may be filled in.
                    if (disconnecting) { return; }

                    Populate_ModulePanel();

                    if (disconnecting) { return; }

                    btnConnectML.Text = MeasureLinkDisconnect.Trim();
                    lblMeasureLinkStatus.Text = "Connected";
                    
                    // The worker is started only if it is not already running, because
                    // RunWorkerAsync throws when the worker is busy.
                    if (!backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.RunWorkerAsync(CommandClass);
                    }
                }
                catch (Exception ex)
                {

                    MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                }
            }
            else
            {
                try
                {
                    // Only flags the disconnect and cancels the worker; the port stays open until
                    // the flag is serviced.
                    disconnecting = true;
                    
                    btnConnectML.Text = MeasureLinkConnect;
                    lblMeasureLinkStatus.Text = "Disconnected";
                    backgroundWorker1.CancelAsync();
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                }
            }

        }

        //gets initial connection values
        public void Complete_Connection()
        {
            // Opens the port chosen in ConnectUnit, then verifies the link before the model and
            // navigation panels are enabled.
            CommandClass.Connect_Port();
            Check_Connected();

            if (disconnecting)
            {
                return;
            }

            btnConnectML.Text = MeasureLinkDisconnect.Trim();
            lblMeasureLinkStatus.Text = "Connected";
            snpModel.Enabled = true;
            panelEx1.Enabled = true;
            snpModel.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            sideNav1.Enabled = true;
        }


        /// <summary>
        /// Disabling the side navigation stops the user from switching tabs while the module data
        /// is unusable.
        /// </summary>
        public void ModulePanelBadData()
        {
            sideNav1.Enabled = false;
        }

        /// <summary>
        /// Fills the Model tab from the IDN reply and from four more device queries: brightness,
        /// module name, Profibus address and Profibus slot count. It first sets up the input and
        /// channel lists for a 2P or 8P unit. Other model strings skip that setup, but the
        /// remaining fields are still filled.
        /// </summary>
        public void Populate_ModuleFields(CommandClass.IDN_Values _idnValues)
        {
            //disables/enables/shows/ presets channels on Model's tab depending on which unit - 2P or 8P
            //populates same slots with channel/units assignments dependent on unit
            if (_idnValues.model == "MODEL240-2P")
            {
                Module2402P_Settings();
                sideNav1.Refresh();

            }
            else if (_idnValues.model == "MODEL240-8P")
            {
                Module2408P_Settings();
                sideNav1.Refresh();
            }

            txModel.Text = _idnValues.model;
            CommandClass.BRIGT_Values getBrightness = new CommandClass.BRIGT_Values();
            getBrightness = CommandClass.BRIGT_Query(getBrightness);

            CommandClass.Modname_Values getModName = new CommandClass.Modname_Values();
            getModName = CommandClass.MODNAME_Query(getModName);

            CommandClass.ADDR_Values getDevAddr = new CommandClass.ADDR_Values();
            getDevAddr = CommandClass.ADDR_Query(getDevAddr);

            CommandClass.Profinum_Values getProfibusSlots = new CommandClass.Profinum_Values();
            getProfibusSlots = CommandClass.PROFINUM_Query(getProfibusSlots);

            //set values of variables that model tab fields pull from
            if (getBrightness.brightness == "0")
                ddlbBright.SelectedIndex = 1;
            else if (getBrightness.brightness == "1")
                ddlbBright.SelectedIndex = 2;
            else if (getBrightness.brightness == "2")
                ddlbBright.SelectedIndex = 3;
            else if ((getBrightness.brightness == "3") || (getBrightness.brightness == "4"))
                ddlbBright.SelectedIndex = 4;


            txModDescription.Text = getModName.moduleName;

            // Adds exactly one leading space, so "Oven" is shown as " Oven". The grid cell below
            // gets the trimmed name instead.
            txModDescription.Text = txModDescription.Text.PadLeft(txModDescription.Text.Length + 1);
            dataGridView2.Rows[0].Cells[0].Value = getModName.moduleName.Trim();
            
            lblModuleSN.Text = _idnValues.instrumentSN;
            lblFirmware.Text = _idnValues.firmwareVersion;
            txProfibusAddress.Text = getDevAddr.profibusAddress;
            txProfibusAddress.Text = txProfibusAddress.Text.PadLeft(txProfibusAddress.Text.Length + 1);
            ddlbProfibusSlots.Text = getProfibusSlots.slotCount;
            // Per-slot queries run only for a real, non-zero count. An empty or "0" reply leaves
            // all eight slot rows enabled and blank, as Populate_ModulePanel left them.
            if ((getProfibusSlots.slotCount != "") && (getProfibusSlots.slotCount != "0"))
            {
                int slotcount = Convert.ToInt32(getProfibusSlots.slotCount);
                Populate_ProfibusChannelUnits(slotcount);
            }
            
        }

        //populates model tab values of channel/units fields
        public void Populate_ProfibusChannelUnits(int _slotcnt)
        {
            // counter is a form field reused by the other slot loops in this file, so it is reset
            // before each loop.
            counter = 1;

            while (counter <= _slotcnt)
            {
                // PROFISLOT_Query reads the slot number from SetSlotNum and returns its answer
                // through profibus_channel and profibus_units, so the set must come before the
                // query.
                CommandClass.SetSlotNum = counter.ToString();
                CommandClass.PROFISLOT_Query();
              
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Text = CommandClass.profibus_channel;
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Text = CommandClass.profibus_units;

                snpModel.Controls.Find("lblSlot" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Enabled = true;
                counter++;
            }
            counter = _slotcnt + 1;
            while (counter <= 8)
            {
                snpModel.Controls.Find("lblSlot" + counter, true)[0].Enabled = false;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Enabled = false;
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Enabled = false;

                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Text = "";
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Text = "";
                counter++;
            }


        }

        /// <summary>
        /// Sets up the 2-input layout. It hides inputs 3–8, shows the update-interval and
        /// normal/high-speed controls, and offers channels 1 and 2 in every ddlbChannel list. Items
        /// are appended, not replaced; Populate_ModulePanel clears the channel lists before it
        /// reaches this method.
        /// </summary>
        public void Module2402P_Settings()
        {
            sniInput3.Visible = false; 
            sniInput4.Visible = false; 
            sniInput5.Visible = false; 
            sniInput6.Visible = false; 
            sniInput7.Visible = false; 
            sniInput8.Visible = false;

            lblUpdateInterval.Visible = true;
            txUpdateInterval.Visible = true;
            rbNormalMode.Visible = true;
            rbHighSpeed.Visible = true;
            lblMS.Visible = true;
            
     
            foreach (Control c in snpModel.Controls)
            {   
                if (c is DevComponents.DotNetBar.Controls.ComboBoxEx )
                {
                    ComboBoxEx d = (ComboBoxEx)c;
                    
                    if (d.Name.StartsWith("ddlbChannel"))
                    {
                        d.Items.Add("1");
                        d.Items.Add("2");
                    }
                }    
            }

        }

        /// <summary>
        /// Sets up the 8-input layout. It shows inputs 3–8 and offers channels 1–8. It hides the
        /// update-interval and speed controls and forces normal mode, so a high-speed choice made
        /// for a 2P unit does not carry over. As with the 2P version, items are appended to
        /// whatever the lists already hold.
        /// </summary>
        public void Module2408P_Settings()
        {
            sniInput3.Visible = true; 
            sniInput4.Visible = true; 
            sniInput5.Visible = true; 
            sniInput6.Visible = true; 
            sniInput7.Visible = true; 
            sniInput8.Visible = true;
            lblUpdateInterval.Visible = false; 
            txUpdateInterval.Visible = false;
            rbNormalMode.Checked = true; 
            rbNormalMode.Visible = false; 
            rbHighSpeed.Visible = false; 
            rbHighSpeed.Checked = false; 
            lblMS.Visible = false; 
            lblErrorMsg.Visible = false;
            foreach (Control c in snpModel.Controls)
            {
                if (c is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ComboBoxEx d = (ComboBoxEx) c;
                    
                    if ((d.Name.StartsWith("ddlbChannel")))
                    {
                        d.Items.Add("1");
                        d.Items.Add("2");
                        d.Items.Add("3");
                        d.Items.Add("4");
                        d.Items.Add("5");
                        d.Items.Add("6");
                        d.Items.Add("7");
                        d.Items.Add("8");
                    }
                }
            }

        }

        /// <summary>
        /// Checks the link and reacts to its loss: it updates the status, sets disconnecting and
        /// warns the user. Callers must test disconnecting right after calling it. If the worker is
        /// running, it is only cancelled and teardown waits for the pending-flag pass. If the
        /// worker is idle, Disconnecting_Module runs immediately, because nothing else would
        /// service the flag.
        /// </summary>
        public void Check_Connected()
        {
            if (!CommandClass.Connected)
            {
                btnConnectML.Text = MeasureLinkConnect;
                lblMeasureLinkStatus.Text = "Disconnected";

                disconnecting = true;
                MessageBoxEx.Show("Device is disconnected. \r\n\r\n Please reconnect and try again.", "Disconnected", MessageBoxButtons.OK);

                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }
                else
                {
                    Disconnecting_Module();
                   
                }
            }
            
        }

        /// <summary>
        /// populatemodule is cleared before the check so that a dead link leaves no repopulate
        /// request behind. It is set only after the link is confirmed, and polling is then stopped
        /// so the request can be serviced.
        /// </summary>
        private void sniModel_Click(object sender, EventArgs e)
        {
            populatemodule = false;
            snpModel.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            Check_Connected();
            if (disconnecting) { return; }
            
            populatemodule = true;
            inputpanel = false;

            StopPolling();
            
            
        }

        /// <summary>
        /// Returns every module and input field to a blank state. It re-enables all eight slot
        /// rows, rebuilds dataGridView1 with 8 or 2 empty six-cell rows according to txModel, and
        /// re-applies the matching layout. If the model text is neither known string, the grid is
        /// left with no rows and the 2P layout is used.
        /// </summary>
        public void Reinitialize_Fields()
        {
            dataGridView2.Rows[0].Cells[0].Value = "";
            txModDescription.Text = "";
            lblModuleSN.Text = "";
            lblFirmware.Text = "";
            ddlbBright.SelectedIndex = 0;
            txProfibusAddress.Text = "";
            ddlbProfibusSlots.Text = "";
            ddlbProfibusSlots.Refresh();
           
            counter = 1;
            while (counter <= 8)
            {
                snpModel.Controls.Find("lblSlot" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Text = "";
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Text = "";
                counter++;
            }
            
            lblSensor.Text = "";
            lblSensorModel.Text = "";
            lblSensorSN.Text = "";

            // The rows are copied into an ArrayList so that removing them does not change the
            // collection being enumerated. A row whose removal throws is skipped on this pass, and
            // the outer loop tries again until the grid is empty.
            while (dataGridView1.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgvRow in new System.Collections.ArrayList(dataGridView1.Rows))
                {
                    try
                    {
                        dataGridView1.Rows.Remove(dgvRow); 
                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
            int j = 0;
            // Trace: "MODEL240-8P" adds rows while j is 0–7, giving 8 rows; "MODEL240-2P" adds
            // rows while j is 0–1, giving 2 rows.
            while ((j < 8 && this.txModel.Text.Trim() == "MODEL240-8P") || (j < 2 && this.txModel.Text.Trim() == "MODEL240-2P"))
            {
                int rowcount = dataGridView1.Rows.Add();

                dataGridView1.Rows[rowcount].Cells[0].Value = "";
                dataGridView1.Rows[rowcount].Cells[1].Value = "";
                dataGridView1.Rows[rowcount].Cells[2].Value = "";
                dataGridView1.Rows[rowcount].Cells[3].Value = "";
                dataGridView1.Rows[rowcount].Cells[4].Value = "";
                dataGridView1.Rows[rowcount].Cells[5].Value = "";
 
                j++;
            
            }
            dataGridView1.Refresh();

            if (this.txModel.Text.Trim() == "MODEL240-8P")
            {
                Module2408P_Settings();
            }
            else
            {
                Module2402P_Settings();
            }

            
        }

        /// <summary>
        /// Rebuilds the Model tab from the device. It blanks the fields, empties the channel lists
        /// and refills the units lists, and re-enables all slot rows. It then reads IDN and passes
        /// the result to Populate_ModuleFields, which adds the channel items for the detected model
        /// and disables unused slots. If the link is lost after the IDN query, the fields stay
        /// blank.
        /// </summary>
        public void Populate_ModulePanel()
        {
            //first reset values that might behave incorrectly (profibus configuration)
            lblModuleSN.Text = "";
            txModDescription.Text = "";
            txProfibusAddress.Text = "";
            ddlbProfibusSlots.Text = "";
            ddlbUnits1.Text = "";
            lblProfibusAddrError.Visible = false;
            // The channel lists must be emptied here, because the 2P/8P settings methods only
            // append items.
            foreach (Control c in snpModel.Controls)
            {
                if (c is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ComboBoxEx d = (ComboBoxEx)c;
                    if (d.Name.StartsWith("ddlbChannel"))
                    {
                        d.Items.Clear();
                    }
                }
            }
            
            SetUpUnitsDropDowns();
            counter = 1;
            
            while (counter <= 8)
            {
                snpModel.Controls.Find("lblSlot" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbChannel" + counter, true)[0].Text = "";
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Enabled = true;
                snpModel.Controls.Find("ddlbUnits" + counter, true)[0].Text = "";
                counter++;
            }

            CommandClass.IDN_Values getModuleInfo = new CommandClass.IDN_Values();
            getModuleInfo = CommandClass.IDN_Query(getModuleInfo);
            Check_Connected();
            if (disconnecting)
            { 
                return; 
            }
            
            Populate_ModuleFields(getModuleInfo);
        }

        /// <summary>
        /// Gives every ddlbUnits list the same four choices: Kelvin, Celsius, Sensor and
        /// Fahrenheit, in that order. The first pass empties all the lists and the second fills
        /// them, so calling this again does not duplicate entries.
        /// </summary>
        public void SetUpUnitsDropDowns()
        {
            foreach (Control c in snpModel.Controls)
            {
                if (c is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ComboBoxEx d = (ComboBoxEx)c;
                    if (d.Name.StartsWith("ddlbUnits"))
                    {
                        d.Items.Clear();
                    }
                }
            }

            foreach (Control c in snpModel.Controls) 
            {
                if (c is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ComboBoxEx d = (ComboBoxEx)c;
                    if (d.Name.StartsWith("ddlbUnits"))
                    {
                        d.Items.Add("Kelvin");
                        d.Items.Add("Celsius");
                        d.Items.Add("Sensor");
                        d.Items.Add("Fahrenheit");
                    }
                }
            }
        }

        /// <summary>
        /// Reads the live Profibus state from the device and applies it to the controls. The new
        /// Profistat_Values object is replaced by the query result.
        /// </summary>
        public void CheckProfibusConnection()
        {
            CommandClass.Profistat_Values getProfistatus = new CommandClass.Profistat_Values();
            getProfistatus = CommandClass.Profistat_Query();
            SetProfibusControls(getProfistatus.status);
        }

        /// <summary>
        /// Maps a Profibus status to the UI. Off means Disconnected, with the button active and
        /// both panels editable. Waiting for parameters or config means Connecting, with the button
        /// disabled so it is not toggled mid-handshake. On means Connected, with the Model and
        /// Inputs panels locked so the configuration cannot change while the bus is live. An
        /// unknown status changes nothing, including profibusConnected.
        /// </summary>
        public void SetProfibusControls(string _pstatus)
        {
            if (_pstatus == ProfiOff)
            {
                profibusConnected = false;
                lblProfibusStatus.Text = "Disconnected";
                btnConnectProfibus.Text = ProfiButtonConnect.Trim();
                btnConnectProfibus.Enabled = true;
                snpModel.Enabled = true;
                snpInputs.Enabled = true;
                
            }
            else if ((_pstatus == ProfiWaitParam) || (_pstatus == ProfiWaitConfig))
            {
                profibusConnected = false;
                lblProfibusStatus.Text = "Connecting";
                btnConnectProfibus.Text = ProfiButtonConnect.Trim();
                btnConnectProfibus.Enabled = false;
                snpModel.Enabled = true;
                snpInputs.Enabled = true;
            }
            else if (_pstatus == ProfiOn)
            {
                profibusConnected = true;
                lblProfibusStatus.Text = "Connected";
                btnConnectProfibus.Text = ProfiButtonDisconnect.Trim();
                btnConnectProfibus.Enabled = true;
                snpModel.Enabled = false;
                snpInputs.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the selected input's details into the Inputs panel. It sends INTYPE, filter,
        /// input-name and curve-header queries for the input number taken from selected_inputname.
        /// The INTYPE query runs first because the filter fields need its sensor type name. Any
        /// exception from these calls is shown in a message box, and the panel keeps whatever was
        /// filled before the failure.
        /// </summary>
        public void Setup_Input_Panel()
        {
            txInputNum.Text = selected_inputname;
            lblSensor.Text = "";
            lblSensorModel.Text = "";
            lblSensorSN.Text = "";
            snpInputs.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            groupPanel3.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            groupPanel2.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");

            try
            {
                snpInputs.Visible = true;
                
                CommandClass.Intype_Values getIntypeValues = new CommandClass.Intype_Values();
                getIntypeValues.inputNum = txInputNum.Text.Trim();
            
                getIntypeValues = CommandClass.INTYPE_Query(getIntypeValues);
                CommandClass.Filter_Values getFilterValues = new CommandClass.Filter_Values();
                getFilterValues.inputNum = txInputNum.Text.Trim();
                
                getFilterValues = CommandClass.Filter_Query(getFilterValues);
                Populate_FilterFields(getFilterValues, getIntypeValues.sensorTypeName);
                
                CommandClass.INNAME_Values getInputName = new CommandClass.INNAME_Values();
                getInputName.inputNum = txInputNum.Text.Trim();
                getInputName = CommandClass.INNAME_Query(getInputName);
                txSensorDescr.Text = getInputName.inputName;
                // Adds one leading space, the same display padding used for the module
                // description.
                txSensorDescr.Text = txSensorDescr.Text.PadLeft(txSensorDescr.Text.Length + 1);
                CommandClass.CRVHDR_Values getCrvhdrValues = new CommandClass.CRVHDR_Values();
                getCrvhdrValues.inputNum = txInputNum.Text;
                getCrvhdrValues = CommandClass.CRVHDR_Query(getCrvhdrValues);
                Populate_Sensor_Data(getCrvhdrValues);

                Populate_IntypeFields(getIntypeValues);
            }
            catch ( Exception ex )
            {
                MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
            }
            
        }

        /// <summary>
        /// Only shows the panel and queues a load; the device is read later, when the pending-flag
        /// pass sees populatesensor and calls Setup_Input_Panel.
        /// </summary>
        public void InputPanelSettings()
        {
            snpInputs.Visible = true;
            snpInputs.BringToFront();
            inputpanel = true;
            populatesensor = true;
            
        }

        /// <summary>
        /// Turns the clicked navigation item's name into an input number, so "sniInput5" becomes
        /// "5". A name outside sniInput1–sniInput8 keeps the previous selection, which is then
        /// reloaded.
        /// </summary>
        private void sniInput_Click(object sender, EventArgs e)
        {
            SideNavItem btn = (SideNavItem)sender;
            if (btn.Name == "sniInput1")
            {
                selected_inputname = "1";
            }
            else if (btn.Name == "sniInput2")
            {
                selected_inputname = "2";
            }
            else if (btn.Name == "sniInput3")
            {
                selected_inputname = "3";
            }
            else if (btn.Name == "sniInput4")
            {
                selected_inputname = "4";
            }
            else if (btn.Name == "sniInput5")
            {
                selected_inputname = "5";
            }
            else if (btn.Name == "sniInput6")
            {
                selected_inputname = "6";
            }
            else if (btn.Name == "sniInput7")
            {
                selected_inputname = "7";
            }
            else if (btn.Name == "sniInput8")
            {
                selected_inputname = "8";
            }
         
            InputPanelSettings();
            StopPolling();
            
        }

        /// <summary>
        /// The button is disabled at once so repeated clicks cannot queue a second toggle.
        /// SetProfibusControls re-enables it once the new status has been read.
        /// </summary>
        private void btnConnectProfibus_Click(object sender, EventArgs e)
        {
            btnConnectProfibus.Enabled = false;
            updateProfibusConnection = true;

            // inputpanel follows whether the Inputs panel is currently editable.
            if (snpInputs.Enabled)
                inputpanel = true;
            else
                inputpanel = false;
            StopPolling();
        }

        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            
            restoredefaults = true;
            inputpanel = false;
            StopPolling();
        }

        /// <summary>
        /// Asks for confirmation in a modal dialog. Only Cancel aborts; any other result restores
        /// the device defaults and re-reads IDN to refresh the Model tab. The dialog is disposed
        /// before the result is checked, which works because the result has already been copied.
        /// </summary>
        public void Restore_Update()
        {
            resetDefaultMsgBox = new ResetDefaultMsgBox();
            DialogResult result = resetDefaultMsgBox.ShowDialog();
            resetDefaultMsgBox.Dispose();
            if (result == System.Windows.Forms.DialogResult.Cancel)
                return;

            CommandClass.Restore_Defaults();

            CommandClass.IDN_Values getModuleInfo = new CommandClass.IDN_Values();
            getModuleInfo = CommandClass.IDN_Query(getModuleInfo);
            Check_Connected();

            if (disconnecting)
            {
                return;
            }


            Populate_ModuleFields(getModuleInfo);
        }
        
        private void btnAddReplaceSensor_Click(object sender, EventArgs e)
        {
            changesensor = true;
            inputpanel = true;
            StopPolling();
            
        }

        private void btnDeleteCurve_Click(object sender, EventArgs e)
        {
            deletecurve = true;
            inputpanel = true;
            StopPolling();
        }

        /// <summary>
        /// Toggles the bus according to the cached profibusConnected flag: a connected bus is sent
        /// ProfiStop and any other state is sent ProfiGo. The status is then re-read, so the flag
        /// and the controls reflect what the device reports, not what was requested.
        /// </summary>
        public void ProfibusConnection()
        {
            CommandClass.Profistop_Values ProfibusValues = new CommandClass.Profistop_Values();

            if (profibusConnected)
            {
                ProfibusValues.setting = ProfiStop;
                CommandClass.Set_PROFISTOP(ProfibusValues);
            }
            else
            {
                ProfibusValues.setting = ProfiGo;
                CommandClass.Set_PROFISTOP(ProfibusValues);
            }
            CheckProfibusConnection();
        }

        /// <summary>
        /// Opens the sensor dialog for the current input and blocks until it closes. It then
        /// re-reads the curve header and input type so the panel shows the new sensor. Finally it
        /// writes a filter whose update interval is "100", with only inputNum and updateInterval
        /// set on that object, and shows those same values.
        /// </summary>
        public void ChangeSensor()
        {
            sensorForm = new SensorForm(txInputNum.Text.Trim());
            sensorForm.ShowDialog();
            sensorForm.Dispose();

            CommandClass.CRVHDR_Values getCrvhdrValues = new CommandClass.CRVHDR_Values();
            getCrvhdrValues.inputNum = txInputNum.Text;
            getCrvhdrValues = CommandClass.CRVHDR_Query(getCrvhdrValues);
            Populate_Sensor_Data(getCrvhdrValues);

            Populate_Intype_Data();

            CommandClass.Filter_Values setFilterValues = new CommandClass.Filter_Values();
            setFilterValues.inputNum = txInputNum.Text;
            setFilterValues.updateInterval = "100";
            CommandClass.Set_Filter(setFilterValues);
            // Uses the label text, not a fresh INTYPE reply, as the sensor type name.
            Populate_FilterFields(setFilterValues, lblSensor.Text.Trim());
        }

        /// <summary>
        /// Shows the sensor's model and serial number. Curves whose serial field contains
        /// "Standard" or "STANDARD" show only the model. For other curves, curve point 1 is read
        /// and both labels are filled only when its crvptUnitsDec is above 0; otherwise both stay
        /// blank. A null inputSN throws on Trim, and the catch shows the error.
        /// </summary>
        public void Populate_Sensor_Data(CommandClass.CRVHDR_Values getCrvhdrValues)
        {
            try
            {
                lblSensorModel.Text = "";
                lblSensorSN.Text = "";

                string teststring = getCrvhdrValues.inputSN.Trim();
                if (teststring.Contains("Standard") || teststring.Contains("STANDARD"))
                {
                    lblSensorModel.Text = getCrvhdrValues.inputModel;
                }
                else
                {
                    CommandClass.CRVPT_Values getCrvptValues = new CommandClass.CRVPT_Values();
                    getCrvptValues.inputNum = txInputNum.Text.Trim();
                    getCrvptValues.crvptIndex = "1";
                    getCrvptValues = CommandClass.CRVPT_Query(getCrvptValues);
                    if (getCrvptValues.crvptUnitsDec > 0)
                    {
                        lblSensorModel.Text = getCrvhdrValues.inputModel.Trim();
                        lblSensorSN.Text = getCrvhdrValues.inputSN.Trim();
                    }
                }

            }
            catch(Exception ex)
            {
                MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
            }
           
        }
    }
}
