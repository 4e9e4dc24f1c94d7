/*
 * Handles the main form's events that turn edits into device commands, and runs the firmware
 * upgrade flow. Edit handlers send nothing themselves. They raise request flags
 * (updateprofibusaddress, chg_sensordescr, changefilter, updatemodname, updateSlotCount,
 * updateSlotConfig), set inputpanel, and call StopPolling or Check_Commands_Requested, which are
 * defined in other parts of the form. UpdateSlotCount and UpdateProfibusConfig turn the Profibus
 * slot dropdowns into CommandClass calls, reading the slotnum that the dropdown handler stored. An
 * upgrade runs from UpdateUnit through backgroundWorkerFW and FWUpdateHelper.updateFirmware (which
 * get zipFile and zipPath) to the completed handler. That handler reports the UpgradeStatus,
 * refreshes the module panel and restarts backgroundWorker1 with CommandClass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;
using System.Threading;
using System.IO.Ports;
using JCS;
using System.IO.Compression;

namespace BelroVik
{
    public partial class MainForm : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Enter in the Profibus address box requests an address update and stops polling. Only
        /// Keys.Return reacts; other keys are ignored. inputpanel is set false, the same value the
        /// Profibus slot handlers use, so the firmware-completion handler will re-enable snpModel
        /// rather than snpInputs.
        /// </summary>
        private void txProfibusAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.updateprofibusaddress = true;
                this.inputpanel = false;
                // The flags are raised before StopPolling is called, so they are already set by
                // the time polling is asked to stop.
                StopPolling();
            }
        }

        /// <summary>
        /// Leaving the box raises the same request as Enter but neither stops polling nor changes
        /// inputpanel. The flag stays set until some other path acts on it.
        /// </summary>
        private void txProfibusAddress_Leave(object sender, EventArgs e)
        {
            this.updateprofibusaddress = true;
        }

        /// <summary>
        /// Enter in the sensor description box requests a description change. Unlike the Profibus
        /// handlers, it sets inputpanel true, so snpInputs is the panel re-enabled after a firmware
        /// upgrade completes.
        /// </summary>
        private void txSensorDescr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.chg_sensordescr = true;
                this.inputpanel = true;
                StopPolling();
            }
        }

        /// <summary>
        /// Like the address Leave handler, this only raises the flag; polling keeps running and
        /// inputpanel is untouched.
        /// </summary>
        private void txSensorDescr_Leave(object sender, EventArgs e)
        {
            this.chg_sensordescr = true;
        }

        /// <summary>
        /// Enter in the update-interval box raises changefilter, the flag the click handlers also
        /// use for this box. It marks the input panel and stops polling.
        /// </summary>
        private void txUpdateInterval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.changefilter = true;
                this.inputpanel = true;
                StopPolling();
            }
        }

        /// <summary>
        /// Leaving the interval box flags the change without stopping polling.
        /// </summary>
        private void txUpdateInterval_Leave(object sender, EventArgs e)
        {
            this.changefilter = true;
        }

        /// <summary>
        /// Shared Enter handler: whenever a wired text box gains focus, any flags already raised by
        /// earlier edits are handed to Check_Commands_Requested.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            Check_Commands_Requested();
        }

        /// <summary>
        /// A click on the empty panelEx1 area counts as finishing whichever of the four edit boxes
        /// currently has focus inside sideNav1. Controls are matched by Name, not by reference, so
        /// renaming a box in the designer changes nothing here.
        /// </summary>
        private void panelEx1_Click(object sender, EventArgs e)
        {
            // With no active control there is nothing to commit, and Check_Commands_Requested is
            // skipped as well.
            if (sideNav1.ActiveControl == null)
                return;

            if (sideNav1.ActiveControl.Name == this.txModDescription.Name)
            {
                this.updatemodname = true;
            }

            if (sideNav1.ActiveControl.Name == this.txProfibusAddress.Name)
                this.updateprofibusaddress = true;

            if (this.sideNav1.ActiveControl.Name == this.txSensorDescr.Name)
                this.chg_sensordescr = true;

            if (this.sideNav1.ActiveControl.Name == this.txUpdateInterval.Name)
                this.changefilter = true;

            // Runs even when the active control is none of the four boxes, so flags raised earlier
            // by Leave handlers are still checked.
            Check_Commands_Requested();
        }

        /// <summary>
        /// Clicking the inputs page commits only the boxes handled with inputpanel true, the sensor
        /// description and update interval.
        /// </summary>
        private void snpInputs_Click(object sender, EventArgs e)
        {
            if (sideNav1.ActiveControl == null)
                return;

            if (this.sideNav1.ActiveControl.Name == this.txSensorDescr.Name)
                this.chg_sensordescr = true;

            if (this.sideNav1.ActiveControl.Name == this.txUpdateInterval.Name)
                this.changefilter = true;

            Check_Commands_Requested();
        }

        /// <summary>
        /// Clicking the model page commits only the module description and Profibus address boxes.
        /// The input-page boxes are left to their own handlers.
        /// </summary>
        private void snpModel_Click(object sender, EventArgs e)
        {
            if (sideNav1.ActiveControl == null)
                return;

            if (this.sideNav1.ActiveControl.Name == this.txModDescription.Name)
            {
                this.updatemodname = true;
            }

            if (this.sideNav1.ActiveControl.Name == this.txProfibusAddress.Name)
            {
                this.updateprofibusaddress = true;
            }
            Check_Commands_Requested();
        }
        
        /// <summary>
        /// Same commit logic as snpInputs_Click, for clicks on a group panel.
        /// </summary>
        private void groupPanel_Click(object sender, EventArgs e)
        {
            if (sideNav1.ActiveControl == null)
                return;

            if (this.sideNav1.ActiveControl.Name == this.txSensorDescr.Name)
                this.chg_sensordescr = true;

            if (this.sideNav1.ActiveControl.Name == this.txUpdateInterval.Name)
                this.changefilter = true;

            Check_Commands_Requested();
        }

        /// <summary>
        /// Clicking the module serial label commits the same two model-page boxes as
        /// snpModel_Click.
        /// </summary>
        private void lblModuleSN_Click(object sender, EventArgs e)
        {
            if (sideNav1.ActiveControl == null)
                return;

            if (sideNav1.ActiveControl.Name == this.txModDescription.Name)
            {
                this.updatemodname = true;
            }

            if (sideNav1.ActiveControl.Name == this.txProfibusAddress.Name)
                this.updateprofibusaddress = true;

            Check_Commands_Requested();
        }

        /// <summary>
        /// Sends the Profibus slot count as the trimmed dropdown text, still a string. Only
        /// slotCount is filled in the Profinum_Values passed to Set_PROFINUM.
        /// </summary>
        public void UpdateSlotCount()
        {
            CommandClass.Profinum_Values values = new CommandClass.Profinum_Values();
            values.slotCount = ddlbProfibusSlots.Text.Trim();
            CommandClass.Set_PROFINUM(values);
        }

        /// <summary>
        /// Sends one slot's channel and units. It depends on slotnum already set by
        /// ddlbUnitsChannels_SelectionChangeCommitted. Controls.Find with true searches all of
        /// snpModel's descendants. Indexing [0] throws IndexOutOfRangeException if no control named
        /// ddlbChannelN or ddlbUnitsN exists.
        /// </summary>
        public void UpdateProfibusConfig()
        {
            CommandClass.SetSlotNum = this.slotnum;
            CommandClass.SetProfibusChannel = this.snpModel.Controls.Find("ddlbChannel" + this.slotnum, true)[0].Text;
            string temp_units = this.snpModel.Controls.Find("ddlbUnits" + this.slotnum, true)[0].Text;
            // Units text maps to a code: Kelvin "1", Celsius "2", Sensor "3", Fahrenheit "4". For
            // example, slotnum "3" with ddlbUnits3 showing "Celsius" sets SetProfibusUnits to "2".
            // For any other text, no units value is assigned.
            if (temp_units == "Kelvin")
                CommandClass.SetProfibusUnits = "1";
            else if (temp_units == "Celsius")
                CommandClass.SetProfibusUnits = "2";
            else if (temp_units == "Sensor")
                CommandClass.SetProfibusUnits = "3";
            else if (temp_units == "Fahrenheit")
                CommandClass.SetProfibusUnits = "4";

            // Set_PROFISLOT is called only after slot number, channel and units are all assigned
            // on CommandClass.
            CommandClass.Set_PROFISLOT();
        }

        /// <summary>
        /// Choosing a slot count requests UpdateSlotCount's work, marks the model panel (inputpanel
        /// false) and stops polling.
        /// </summary>
        private void ddlbProfibusSlots_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.updateSlotCount = false;
            this.updateSlotCount = true;
            this.inputpanel = false;
            StopPolling();
        }

        /// <summary>
        /// A single handler is shared by every ddlbUnitsN and ddlbChannelN combo box. It records
        /// which slot was edited so UpdateProfibusConfig can find that slot's pair of dropdowns.
        /// The cast throws InvalidCastException if the sender is not a ComboBox.
        /// </summary>
        public void ddlbUnitsChannels_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmbox = (ComboBox)sender;
            string cmbox_name = cmbox.Name;

            // The slot number is taken from the control name, for slots 1 to 8. For example,
            // ddlbChannel5 gives "5", and UpdateProfibusConfig then reads ddlbChannel5 and
            // ddlbUnits5. A name outside this set leaves slotnum at its previous value.
            if (cmbox_name == "ddlbUnits1" || cmbox_name == "ddlbChannel1")
                this.slotnum = "1";
            else if (cmbox_name == "ddlbUnits2" || cmbox_name == "ddlbChannel2")
                this.slotnum = "2";
            else if (cmbox_name == "ddlbUnits3" || cmbox_name == "ddlbChannel3")
                this.slotnum = "3";
            else if (cmbox_name == "ddlbUnits4" || cmbox_name == "ddlbChannel4")
                this.slotnum = "4";
            else if (cmbox_name == "ddlbUnits5" || cmbox_name == "ddlbChannel5")
                this.slotnum = "5";
            else if (cmbox_name == "ddlbUnits6" || cmbox_name == "ddlbChannel6")
                this.slotnum = "6";
            else if (cmbox_name == "ddlbUnits7" || cmbox_name == "ddlbChannel7")
                this.slotnum = "7";
            else if (cmbox_name == "ddlbUnits8" || cmbox_name == "ddlbChannel8")
                this.slotnum = "8";

            // updateSlotConfig is raised whether or not the name matched, so the previously stored
            // slotnum is sent in that case.
            this.updateSlotConfig = true;
            this.inputpanel = false;
            StopPolling();
        }

        /// <summary>
        /// Starts a firmware upgrade request. The flag is cleared first, so returning on a
        /// disconnect leaves no upgrade pending.
        /// </summary>
        private void btnUpgradeFirmware_Click(object sender, EventArgs e)
        {
            this.upgradefirmware = false;
            Check_Connected();
            // disconnecting is read right after Check_Connected; when it is true, nothing further
            // happens.
            if (this.disconnecting == true)
                return;

            // The flag is set before the polling worker is cancelled or commands are run, so any
            // code reached from there already sees the request.
            this.upgradefirmware = true;
            // While the polling worker is running, it is only asked to cancel, with inputpanel
            // cleared. Otherwise Execute_Selected_Queries_Updates runs now on the UI thread.
            if (this.backgroundWorker1.IsBusy)
            {
                this.inputpanel = false;
                this.backgroundWorker1.CancelAsync();
            }
            else
            {
                try
                {
                    Execute_Selected_Queries_Updates();
                }
                catch (Exception ex)
                {
                    // Any exception is shown with its full ToString text, including the stack
                    // trace, instead of propagating out of the click handler.
                    DevComponents.DotNetBar.MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                }
            }
            return;             
        }

        /// <summary>
        /// Removes the extraction folder before reporting a failure. The second argument to
        /// Directory.Delete removes all files and subfolders too. Nothing is deleted when the
        /// folder is missing.
        /// </summary>
        public void FirmwareFailure(string msg)
        {
            if (System.IO.Directory.Exists(extractPath))
            {
                System.IO.Directory.Delete(extractPath, true);
            }

            string caption = "Upgrade Firmware";
            DevComponents.DotNetBar.MessageBoxEx.Show(msg, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Confirms the upgrade, lets the user pick the firmware archive, confirms again and then
        /// starts backgroundWorkerFW. The port argument appears only in the prompt text; the helper
        /// is built on CommandClass.comPort.
        /// </summary>
        private void UpdateUnit(System.IO.Ports.SerialPort port)
        {
            string message = "";
            string caption = "";

            // Both result flags are reset to true before any prompt is shown, including when the
            // user then cancels.
            this.firmware_success = true;
            this.file_good = true;
            message = "Are you sure you would like to update the firmware for the device on " + port.PortName + "?\r\n\r\nThis should take about 60 seconds.";
            caption = "Upgrade Firmware?";
            DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(message, caption, MessageBoxButtons.YesNo);
            
            if (result != DialogResult.Yes)
                return;

            // Cancelling the file dialog shows a message and ends the upgrade. A dialog result
            // other than OK never reaches the second confirmation.
            result = this.openFileDialog2.ShowDialog();
            if (result != DialogResult.OK)
            {
                message = "No firmware file selected.      " + "\r\n\r\n" + "Upgrade cancelled.";
                caption = "Upgrade Firmware";
                DevComponents.DotNetBar.MessageBoxEx.Show(message, caption, MessageBoxButtons.OK);
                return;
            }
            else
            {
                // SafeFileName is the file name alone and FileName the full path. Both are stored
                // in fields because DoWork reads them from the worker thread, so they must be set
                // before RunWorkerAsync.
                zipFile = openFileDialog2.SafeFileName;
                zipPath = openFileDialog2.FileName;
                message = "Do you want to continue?";
                caption = "Upgrade Firmware";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                result = DevComponents.DotNetBar.MessageBoxEx.Show(message, caption, buttons);
            }

            if (result == DialogResult.Yes)
            {
                FWUpdateHelper = new FWUpdateHelper(CommandClass.comPort);

                // The helper is passed as the worker argument, and DoWork reads it back from
                // e.Argument. RunWorkerAsync throws InvalidOperationException if
                // backgroundWorkerFW is still busy.
                backgroundWorkerFW.RunWorkerAsync(FWUpdateHelper);

                // The progress form is shown only after the worker has started. It is the same
                // form the completed handler later updates with the result.
                progressForm = new ProgressForm();
                progressForm.Show();
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. The helper gets the worker and
        /// the event args, which lets it report through them, along with the archive name and path
        /// saved by UpdateUnit.
        /// </summary>
        private void backgroundWorkerFW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // as yields null if the argument is not an FWUpdateHelper, and the call below would
            // then throw.
            FWUpdateHelper helper = e.Argument as FWUpdateHelper;
            helper.updateFirmware(worker, e, this.zipFile, this.zipPath);
        }

        /// <summary>
        /// Runs on the UI thread once the upgrade worker finishes. The cast requires e.Result to be
        /// an UpgradeStatus. If DoWork threw, reading e.Result rethrows that error wrapped in
        /// TargetInvocationException.
        /// </summary>
        private void backgroundWorkerFW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FWUpdateHelper.UpgradeStatus status = (FWUpdateHelper.UpgradeStatus)e.Result;
            progressForm.progressBar1.Visible = false;
            // A bad file is checked before a failed upgrade. For example, fwGoodFile true and
            // fwSuccess false shows "Firmware upgrade failed.", and both true shows the success
            // text. Every branch shows the result label and the OK button.
            if (!status.fwGoodFile)
            {
                progressForm.Text = "Upgrade Failed";
                progressForm.lblResult.Text = "Invalid firmware file." + "         " + "\r\n\r\n" + "Upgrade cancelled.";
                progressForm.lblResult.Visible = true;
                progressForm.btnOK.Visible = true;
            }
            else if (!status.fwSuccess)
            {
                progressForm.Text = "Upgrade Failed";
                progressForm.lblResult.Text = "Firmware upgrade failed.";
                progressForm.lblResult.Visible = true;
                progressForm.btnOK.Visible = true;
            }
            else
            {
                progressForm.Text = "Upgrade Successful";
                progressForm.lblResult.Text = "Firmware upgrade completed successfully.";
                progressForm.lblResult.Visible = true;
                progressForm.btnOK.Visible = true;
            }

            // This blocks the UI thread for one second, so neither window repaints until
            // Populate_ModulePanel runs.
            Thread.Sleep(1000);

            Populate_ModulePanel();

            // On a disconnect, the handler returns here. Worker disposal, the polling restart and
            // the reset of upgradefirmware are all skipped.
            if (this.disconnecting == true)
            {
                return;
            }

            backgroundWorkerFW.Dispose();

            // Polling restarts only if backgroundWorker1 is idle, with CommandClass as its
            // argument.
            if (!this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.RunWorkerAsync(CommandClass);
                // inputpanel decides which page is re-enabled: true re-enables snpInputs and
                // clears inputpanel, false re-enables snpModel and clears modulepanel. sideNav1
                // and panelEx1 are re-enabled either way.
                if (this.inputpanel)
                {
                    this.snpInputs.Enabled = true;
                    this.sideNav1.Enabled = true;
                    this.panelEx1.Enabled = true;
                    this.inputpanel = false;

                }
                else
                {
                    this.snpModel.Enabled = true;
                    this.sideNav1.Enabled = true;
                    this.panelEx1.Enabled = true;
                    this.modulepanel = false;
                }
            }

            this.upgradefirmware = false;
        }

        /// <summary>
        /// Gives three toggle switches each their own renderer instance with the same gray palette.
        /// FromArgb takes alpha first, so the border colors with alpha 150 are partly transparent
        /// and the surfaces with 255 are opaque.
        /// </summary>
        public void SetPropertiesForCustomizationsTabSwitches()
        {
            JCS.ToggleSwitchIOS5Renderer tsr = new JCS.ToggleSwitchIOS5Renderer();
            tsr.LeftSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr.LeftSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr.LeftSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr.LeftSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr.LeftSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr.LeftSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr.RightSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr.RightSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr.RightSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr.RightSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr.RightSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr.RightSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr.ButtonShadowColor = Color.Transparent;
            tsr.ButtonNormalOuterBorderColor = System.Drawing.Color.FromArgb(255, 149, 172, 194);
            tsr.ButtonNormalInnerBorderColor = System.Drawing.Color.FromArgb(255, 235, 235, 235);
            tsr.ButtonNormalSurfaceColor1 = System.Drawing.Color.FromArgb(255, 216, 215, 216);
            tsr.ButtonNormalSurfaceColor2 = System.Drawing.Color.FromArgb(255, 251, 250, 251);
            tsr.ButtonHoverOuterBorderColor = System.Drawing.Color.FromArgb(255, 141, 163, 184);
            tsr.ButtonHoverInnerBorderColor = System.Drawing.Color.FromArgb(255, 223, 223, 223);
            tsr.ButtonHoverSurfaceColor1 = System.Drawing.Color.FromArgb(255, 205, 204, 205);
            tsr.ButtonHoverSurfaceColor2 = System.Drawing.Color.FromArgb(255, 239, 238, 239);
            tsr.ButtonPressedOuterBorderColor = System.Drawing.Color.FromArgb(255, 111, 128, 145);
            tsr.ButtonPressedInnerBorderColor = System.Drawing.Color.FromArgb(255, 176, 176, 176);
            tsr.ButtonPressedSurfaceColor1 = System.Drawing.Color.FromArgb(255, 162, 161, 162);
            tsr.ButtonPressedSurfaceColor2 = System.Drawing.Color.FromArgb(255, 187, 187, 187);
            // Each renderer is handed to exactly one switch, so changing a color on tsr later
            // affects only tsAutorange.
            this.tsAutorange.SetRenderer(tsr);

            JCS.ToggleSwitchIOS5Renderer tsr1 = new JCS.ToggleSwitchIOS5Renderer();
            tsr1.LeftSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr1.LeftSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr1.LeftSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr1.LeftSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr1.LeftSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr1.LeftSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr1.RightSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr1.RightSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr1.RightSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr1.RightSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr1.RightSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr1.RightSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr1.ButtonShadowColor = Color.Transparent;
            tsr1.ButtonNormalOuterBorderColor = System.Drawing.Color.FromArgb(255, 149, 172, 194);
            tsr1.ButtonNormalInnerBorderColor = System.Drawing.Color.FromArgb(255, 235, 235, 235);
            tsr1.ButtonNormalSurfaceColor1 = System.Drawing.Color.FromArgb(255, 216, 215, 216);
            tsr1.ButtonNormalSurfaceColor2 = System.Drawing.Color.FromArgb(255, 251, 250, 251);
            tsr1.ButtonHoverOuterBorderColor = System.Drawing.Color.FromArgb(255, 141, 163, 184);
            tsr1.ButtonHoverInnerBorderColor = System.Drawing.Color.FromArgb(255, 223, 223, 223);
            tsr1.ButtonHoverSurfaceColor1 = System.Drawing.Color.FromArgb(255, 205, 204, 205);
            tsr1.ButtonHoverSurfaceColor2 = System.Drawing.Color.FromArgb(255, 239, 238, 239);
            tsr1.ButtonPressedOuterBorderColor = System.Drawing.Color.FromArgb(255, 111, 128, 145);
            tsr1.ButtonPressedInnerBorderColor = System.Drawing.Color.FromArgb(255, 176, 176, 176);
            tsr1.ButtonPressedSurfaceColor1 = System.Drawing.Color.FromArgb(255, 162, 161, 162);
            tsr1.ButtonPressedSurfaceColor2 = System.Drawing.Color.FromArgb(255, 187, 187, 187);
            // tsExcitation gets tsr1, a separate instance with the same values as tsr.
            this.tsExcitation.SetRenderer(tsr1);

            JCS.ToggleSwitchIOS5Renderer tsr2 = new JCS.ToggleSwitchIOS5Renderer();
            tsr2.LeftSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr2.LeftSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr2.LeftSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr2.LeftSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr2.LeftSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr2.LeftSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr2.RightSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr2.RightSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr2.RightSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr2.RightSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr2.RightSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr2.RightSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr2.ButtonShadowColor = Color.Transparent;
            tsr2.ButtonNormalOuterBorderColor = System.Drawing.Color.FromArgb(255, 149, 172, 194);
            tsr2.ButtonNormalInnerBorderColor = System.Drawing.Color.FromArgb(255, 235, 235, 235);
            tsr2.ButtonNormalSurfaceColor1 = System.Drawing.Color.FromArgb(255, 216, 215, 216);
            tsr2.ButtonNormalSurfaceColor2 = System.Drawing.Color.FromArgb(255, 251, 250, 251);
            tsr2.ButtonHoverOuterBorderColor = System.Drawing.Color.FromArgb(255, 141, 163, 184);
            tsr2.ButtonHoverInnerBorderColor = System.Drawing.Color.FromArgb(255, 223, 223, 223);
            tsr2.ButtonHoverSurfaceColor1 = System.Drawing.Color.FromArgb(255, 205, 204, 205);
            tsr2.ButtonHoverSurfaceColor2 = System.Drawing.Color.FromArgb(255, 239, 238, 239);
            tsr2.ButtonPressedOuterBorderColor = System.Drawing.Color.FromArgb(255, 111, 128, 145);
            tsr2.ButtonPressedInnerBorderColor = System.Drawing.Color.FromArgb(255, 176, 176, 176);
            tsr2.ButtonPressedSurfaceColor1 = System.Drawing.Color.FromArgb(255, 162, 161, 162);
            tsr2.ButtonPressedSurfaceColor2 = System.Drawing.Color.FromArgb(255, 187, 187, 187);
            // tsCurrent gets tsr2, again a separate instance with the same values.
            this.tsCurrent.SetRenderer(tsr2);

            JCS.ToggleSwitchIOS5Renderer tsr3 = new JCS.ToggleSwitchIOS5Renderer();
            tsr3.LeftSideUpperColor1 = System.Drawing.Color.DarkGray;
            tsr3.LeftSideUpperColor2 = System.Drawing.Color.DarkGray;
            tsr3.LeftSideLowerColor1 = System.Drawing.Color.DarkGray;
            tsr3.LeftSideLowerColor2 = System.Drawing.Color.DarkGray;
            tsr3.LeftSideUpperBorderColor = System.Drawing.Color.DarkGray;
            tsr3.LeftSideLowerBorderColor = System.Drawing.Color.DarkGray;
            tsr3.RightSideUpperColor1 = System.Drawing.Color.DarkGray;
            tsr3.RightSideUpperColor2 = System.Drawing.Color.DarkGray;
            tsr3.RightSideLowerColor1 = System.Drawing.Color.DarkGray;
            tsr3.RightSideLowerColor2 = System.Drawing.Color.DarkGray;
            tsr3.RightSideUpperBorderColor = System.Drawing.Color.DarkGray;
            tsr3.RightSideLowerBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonShadowColor = Color.Transparent;
            tsr3.ButtonNormalOuterBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonNormalInnerBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonNormalSurfaceColor1 = System.Drawing.Color.DarkGray;
            tsr3.ButtonNormalSurfaceColor2 = System.Drawing.Color.DarkGray;
            tsr3.ButtonHoverOuterBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonHoverInnerBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonHoverSurfaceColor1 = System.Drawing.Color.DarkGray;
            tsr3.ButtonHoverSurfaceColor2 = System.Drawing.Color.DarkGray;
            tsr3.ButtonPressedOuterBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonPressedInnerBorderColor = System.Drawing.Color.DarkGray;
            tsr3.ButtonPressedSurfaceColor1 = System.Drawing.Color.DarkGray;
            tsr3.ButtonPressedSurfaceColor2 = System.Drawing.Color.DarkGray;

            // Blue Renderer
            JCS.ToggleSwitchIOS5Renderer tsr4 = new JCS.ToggleSwitchIOS5Renderer();
            tsr4.LeftSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr4.LeftSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr4.LeftSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr4.LeftSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr4.LeftSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr4.LeftSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr4.RightSideUpperColor1 = System.Drawing.Color.FromArgb(255, 191, 191, 191);
            tsr4.RightSideUpperColor2 = System.Drawing.Color.FromArgb(255, 229, 229, 229);
            tsr4.RightSideLowerColor1 = System.Drawing.Color.FromArgb(255, 232, 232, 232);
            tsr4.RightSideLowerColor2 = System.Drawing.Color.FromArgb(255, 251, 251, 251);
            tsr4.RightSideUpperBorderColor = System.Drawing.Color.FromArgb(150, 175, 175, 175);
            tsr4.RightSideLowerBorderColor = System.Drawing.Color.FromArgb(150, 229, 230, 233);
            tsr4.ButtonShadowColor = Color.Blue;
            tsr4.ButtonNormalOuterBorderColor = System.Drawing.Color.FromArgb(255, 149, 172, 194);
            tsr4.ButtonNormalInnerBorderColor = System.Drawing.Color.FromArgb(255, 235, 235, 235);
            tsr4.ButtonNormalSurfaceColor1 = System.Drawing.Color.FromArgb(255, 216, 215, 216);
            tsr4.ButtonNormalSurfaceColor2 = System.Drawing.Color.FromArgb(255, 251, 250, 251);
            tsr4.ButtonHoverOuterBorderColor = System.Drawing.Color.FromArgb(255, 141, 163, 184);
            tsr4.ButtonHoverInnerBorderColor = System.Drawing.Color.FromArgb(255, 223, 223, 223);
            tsr4.ButtonHoverSurfaceColor1 = System.Drawing.Color.FromArgb(255, 205, 204, 205);
            tsr4.ButtonHoverSurfaceColor2 = System.Drawing.Color.FromArgb(255, 239, 238, 239);
            tsr4.ButtonPressedOuterBorderColor = System.Drawing.Color.FromArgb(255, 111, 128, 145);
            tsr4.ButtonPressedInnerBorderColor = System.Drawing.Color.FromArgb(255, 176, 176, 176);
            tsr4.ButtonPressedSurfaceColor1 = System.Drawing.Color.FromArgb(255, 162, 161, 162);
            tsr4.ButtonPressedSurfaceColor2 = System.Drawing.Color.FromArgb(255, 187, 187, 187);
        }
    
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cbSerialDevices_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void lblProfibusStatus_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlTitle_Click(object sender, EventArgs e)
        {

        }

        private void sideNav1_Click(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void ribbonClientPanel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard form disposal: the designer's components container is disposed only for an
        /// explicit Dispose call, not during finalization, and base.Dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
