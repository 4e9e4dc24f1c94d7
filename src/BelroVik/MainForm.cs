/*
 * Polls a temperature input module in the background and shows each input's temperature, sensor
 * units, excitation and power in a grid, along with PROFIBUS and MeasureLINK connection controls.
 * StopPolling either cancels a running backgroundWorker1 or, when the worker is idle, runs
 * Execute_Selected_Queries_Updates and starts it. DoWork passes the static CommandClass and the
 * trimmed model text to CommandClass.UpdatePorts. ProgressChanged redraws the grid from each batch
 * of poll values. RunWorkerCompleted runs pending updates, restarts the worker after a short pause
 * and re-enables the panels, unless an error or the disconnecting flag sends it to
 * Disconnecting_Module or upgradefirmware stops the cycle. The public bool flags and the static
 * CommandClass are the state these handlers share.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using JCS;
using System.IO.Compression;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Rendering;
using PrisaDex.Atmel.SamBaDriver;

namespace BelroVik
{
    public partial class MainForm : MetroForm
    {
        /// <summary>
        /// Go and stop codes are kept as strings rather than numbers, like the PROFIBUS status text
        /// that backgroundWorker1_ProgressChanged trims from each poll result.
        /// </summary>
        const string ProfiGo = "0";
        const string ProfiStop = "1";

        /// <summary>
        /// Four PROFIBUS state codes, "0" through "3", are also held as strings so they can be
        /// matched against the trimmed status text without parsing.
        /// </summary>
        const string ProfiOff = "0";
        const string ProfiWaitParam = "1";
        const string ProfiWaitConfig = "2";
        const string ProfiOn = "3";

        /// <summary>
        /// Paired captions for btnConnectProfibus, one for each connection state.
        /// </summary>
        const string ProfiButtonConnect = "Connect module to PROFIBUS";
        const string ProfiButtonDisconnect = "Disconnect module from PROFIBUS";

        /// <summary>
        /// Paired captions for btnConnectML; the constructor starts the button on
        /// MeasureLinkConnect with the status label set to Disconnected.
        /// </summary>
        const string MeasureLinkConnect = "Connect MeasureLINK";
        const string MeasureLinkDisconnect = "Disconnect MeasureLINK";

        /// <summary>
        /// Sensor type names are public constants, so other classes can compare against the same
        /// strings.
        /// </summary>
        public const string NoSensor = "No Sensor";
        public const string DiodeSensor = "Diode";
        public const string PlatRTDsensor = "Platinum RTD";
        public const string NTCsensor = "NTC RTD";
        public const Char bulletPoint = '•';

        //CommandClass variable
        public static CommandClass CommandClass { get; set; }

        ///XmodemClass
        public static XModem XModem { get; set; }

        //FWUpdateHelper
        public static FWUpdateHelper FWUpdateHelper { get; set; }

        //progress form
        public static ProgressForm progressForm { get; set; }

        //sensor form
        public static SensorForm sensorForm { get; set; }

        //Reset default message box
        public static ResetDefaultMsgBox resetDefaultMsgBox { get; set; }


        /// <summary>
        /// When true, RunWorkerCompleted leaves snpInputs or snpModel disabled after each poll
        /// cycle, so input and module settings cannot be edited while this flag is set.
        /// </summary>
        public bool profibusConnected;

        public string changecurve;

        public string slotnum;
        public int counter;

        public bool model8P;

        public bool updateIntype;

        /// <summary>
        /// RunWorkerCompleted sets this when the worker ends with an error. While it is true, each
        /// completion calls Disconnecting_Module instead of restarting the poll, and any later
        /// error is not shown again.
        /// </summary>
        public bool disconnecting;

        public bool populatesensor;

        public bool parsefile;

        public bool chg_sensordescr;

        public bool populateIntype;

        public bool changeExcite;

        public bool changefilter;

        public bool populatemodule;

        public bool restoredefaults;

        /// <summary>
        /// RunWorkerCompleted clears this when it re-enables snpModel; the branch there is chosen
        /// by inputpanel, not by this flag.
        /// </summary>
        public bool modulepanel;

        /// <summary>
        /// Picks which settings panel RunWorkerCompleted re-enables after a restart: true means
        /// snpInputs and false means snpModel. The flag is cleared once it has been used.
        /// </summary>
        public bool inputpanel;

        public bool updatemodname;

        public bool updateprofibusaddress;

        public bool updatebright;

        public bool deletecurve;

        /// <summary>
        /// While true, RunWorkerCompleted still runs the pending updates, but it does not restart
        /// backgroundWorker1 and it leaves every panel disabled.
        /// </summary>
        public bool upgradefirmware;

        public bool changesensor;

        public bool changemode;

        public bool updateSlotCount;

        public bool updateSlotConfig;

        public bool updateProfibusConnection;

        public string inputModel;

        public string selected_inputname;

        public bool firmware_success;

        public bool file_good;

        public string zipFile;

        public string zipPath;

        public string extractPath;

        /// <summary>
        /// Polling worker. StopPolling and RunWorkerCompleted start it, and each passes the static
        /// CommandClass as the argument that DoWork unpacks.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem1;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem2;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem3;
        private DevComponents.DotNetBar.Separator separator2;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem4;
        private DevComponents.DotNetBar.Separator separator3;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem5;
        private DevComponents.DotNetBar.Controls.SideNavPanel snpModel;
        private DevComponents.DotNetBar.Controls.SideNavPanel snpInputs;
        private DevComponents.DotNetBar.Controls.SideNavItem sniModel;
        private DevComponents.DotNetBar.Separator separator4;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput1;
        private DevComponents.DotNetBar.Controls.TextBoxX txSensorDescr;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX lblSensorType;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX6;
        internal DevComponents.DotNetBar.Controls.Line line2;
        internal DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.LabelX lblModuleSN;
        private DevComponents.DotNetBar.LabelX lblFirmware;
        internal DevComponents.DotNetBar.Controls.Line line5;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.ButtonX btnRestoreDefaults;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX12;
        internal DevComponents.DotNetBar.Controls.TextBoxX txModDescription;
        public DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        public DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.Separator separator5;
        private DevComponents.DotNetBar.Separator separator6;
        private DevComponents.DotNetBar.Separator separator7;
        private DevComponents.DotNetBar.Controls.TextBoxX txProfibusAddress;
        private DevComponents.DotNetBar.LabelX lblProfibusAddress;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSerialDevices;
        private System.Windows.Forms.LinkLabel libLink;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel1;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput2;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel2;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput3;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel3;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput4;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel4;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput5;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput6;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel6;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel5;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput7;
        private DevComponents.DotNetBar.Controls.SideNavItem sniInput8;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbProfibusSlots;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel1;
        private DevComponents.DotNetBar.LabelX lblSlot1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits8;
        private DevComponents.Editors.ComboItem comboItem140;
        private DevComponents.Editors.ComboItem comboItem141;
        private DevComponents.Editors.ComboItem comboItem142;
        private DevComponents.Editors.ComboItem comboItem143;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel8;
        private DevComponents.DotNetBar.LabelX lblSlot8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits7;
        private DevComponents.Editors.ComboItem comboItem117;
        private DevComponents.Editors.ComboItem comboItem118;
        private DevComponents.Editors.ComboItem comboItem119;
        private DevComponents.Editors.ComboItem comboItem120;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel7;
        private DevComponents.Editors.ComboItem comboItem129;
        private DevComponents.DotNetBar.LabelX lblSlot7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits6;
        private DevComponents.Editors.ComboItem comboItem94;
        private DevComponents.Editors.ComboItem comboItem95;
        private DevComponents.Editors.ComboItem comboItem96;
        private DevComponents.Editors.ComboItem comboItem97;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel6;
        private DevComponents.DotNetBar.LabelX lblSlot6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits5;
        private DevComponents.Editors.ComboItem comboItem71;
        private DevComponents.Editors.ComboItem comboItem72;
        private DevComponents.Editors.ComboItem comboItem73;
        private DevComponents.Editors.ComboItem comboItem74;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel5;
        private DevComponents.DotNetBar.LabelX lblSlot5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits4;
        private DevComponents.Editors.ComboItem comboItem48;
        private DevComponents.Editors.ComboItem comboItem49;
        private DevComponents.Editors.ComboItem comboItem50;
        private DevComponents.Editors.ComboItem comboItem51;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel4;
        private DevComponents.DotNetBar.LabelX lblSlot4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel3;
        private DevComponents.DotNetBar.LabelX lblSlot3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbUnits2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbChannel2;
        private DevComponents.DotNetBar.LabelX lblSlot2;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.ButtonX btnUpgradeFirmware;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.ComponentModel.BackgroundWorker backgroundWorkerFW;
        private DevComponents.DotNetBar.Ribbon.RibbonClientPanel ribbonClientPanel1;
        internal DevComponents.DotNetBar.Controls.Line line4;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX lblAutorange;
        private DevComponents.DotNetBar.LabelX lblRange;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbRange;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        internal DevComponents.DotNetBar.Controls.Line line6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.ButtonX btnAddReplaceSensor;
        private DevComponents.DotNetBar.ButtonX btnDeleteCurve;
        private DevComponents.DotNetBar.Controls.TextBoxX txInputNum;
        private DevComponents.DotNetBar.LabelX lblSensor;
        private DevComponents.DotNetBar.LabelX lblSN;
        private DevComponents.DotNetBar.LabelX lblModelname;
        private DevComponents.DotNetBar.LabelX lblSensorSN;
        private DevComponents.DotNetBar.LabelX lblSensorModel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX lblCurrent;
        private DevComponents.DotNetBar.Controls.TextBoxX txUpdateInterval;
        private DevComponents.DotNetBar.LabelX lblUpdateInterval;
        private DevComponents.DotNetBar.LabelX lblErrorMsg;
        private DevComponents.DotNetBar.LabelX lblMS;
        internal DevComponents.DotNetBar.Controls.Line line7;
        private DevComponents.DotNetBar.LabelX labelX20;
        internal DevComponents.DotNetBar.Controls.TextBoxX txModel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbBright;
        private DevComponents.Editors.ComboItem ddlSelectItem;
        private DevComponents.Editors.ComboItem ddlOff;
        private DevComponents.Editors.ComboItem ddlLow;
        private DevComponents.Editors.ComboItem ddlMedium;
        private DevComponents.Editors.ComboItem ddlHigh;
        private System.Windows.Forms.Label lblSoftwareVersion;
        private System.Windows.Forms.Label lblMeasureLinkStatus;
        private System.Windows.Forms.Label lblMeasureLinkLabel;
        private System.Windows.Forms.Label lblProfibusLabel;
        private System.Windows.Forms.Label lblProfibusStatus;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX lblProfibusAddrError;
        private DevComponents.DotNetBar.Ribbon.RibbonClientPanel ribbonClientPanel2;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.ButtonX btnConnectProfibus;
        private DevComponents.DotNetBar.ButtonX btnConnectML;
        private DevComponents.DotNetBar.PanelEx pnlTitle;
        private DevComponents.DotNetBar.PanelEx pnlReadings;
        /// <summary>
        /// Holds the single heading row built in the constructor: a blank bold first cell, then
        /// Temperature, Sensor Units, Excitation and Power.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;
        /// <summary>
        /// Live readings grid. It is emptied and refilled from the poll values on every progress
        /// report.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn1;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn3;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn5;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn6;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn7;
        /// <summary>
        /// These ten column names follow the order of the values that
        /// backgroundWorker1_ProgressChanged writes into cells 0 to 9 of each row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn input_number;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn input_name;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn temperature;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn tempUOM;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn sensor_units;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn sensorUOM;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn excitation;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn exciteUOM;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn power;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn powerUOM;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX11;
        internal DevComponents.DotNetBar.Controls.Line line3;
        private System.Windows.Forms.RadioButton rbFahr;
        private System.Windows.Forms.RadioButton rbCelsius;
        private System.Windows.Forms.RadioButton rbKelvin;
        private System.Windows.Forms.RadioButton rbSensorUnits;
        private System.Windows.Forms.RadioButton rbHighSpeed;
        private System.Windows.Forms.RadioButton rbNormalMode;
        private JCS.ToggleSwitch tsAutorange;
        private JCS.ToggleSwitch tsExcitation;
        private JCS.ToggleSwitch tsCurrent;
        private DevComponents.DotNetBar.Controls.TextBoxX txForceCurrRevOnModeChange;
        private DevComponents.DotNetBar.Controls.SideNav sideNav1;
        private DevComponents.DotNetBar.Separator separator8;

        private IContainer components = null;
        /// <summary>
        /// Builds the form in a disconnected state. Styles are applied, the editing panels and
        /// navigation stay disabled until a completed poll cycle re-enables them, serial devices
        /// are listed, and the MeasureLINK controls show their connect state.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // The static CommandClass created here is the object later passed to RunWorkerAsync,
            // so it has to exist before polling starts.
            CommandClass = new CommandClass();
            SetPropertiesForCustomizationsTabSwitches();
            FormatColorSettings();
            Module2402P_Settings();
            // The model item starts selected while its panel, the side navigation and panelEx1
            // stay disabled; RunWorkerCompleted enables them after the worker has been restarted.
            sniModel.Checked = true;
            inputpanel = false;
            snpModel.Enabled = false;
            panelEx1.Enabled = false;
            sideNav1.Enabled = false;
            snpInputs.Enabled = false;
            LoadSerialDevices();
            btnConnectML.Text = MeasureLinkConnect;
            lblMeasureLinkStatus.Text = "Disconnected";

            // dataGridView2 gets one row that serves as column headings; Rows.Add returns the
            // index of the new row, which the following lines use to style its cells.
            int indx = dataGridView2.Rows.Add();
            dataGridView2.Rows[indx].Cells[0].Value = "";
            dataGridView2.Rows[indx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView2.Rows[indx].Cells[0].Style.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            dataGridView2.Rows[indx].Cells[1].Value = "Temperature";
            dataGridView2.Rows[indx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.Rows[indx].Cells[2].Value = "Sensor Units";
            dataGridView2.Rows[indx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.Rows[indx].Cells[3].Value = "Excitation";
            dataGridView2.Rows[indx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.Rows[indx].Cells[4].Value = "Power";
            dataGridView2.Rows[indx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // All flags start cleared. The first RunWorkerCompleted therefore does not route to
            // Disconnecting_Module, and with inputpanel false it re-enables the module panel
            // rather than the inputs panel.
            modulepanel = false;
            inputpanel = false;
            updateIntype = false;
            populatesensor = false;
            disconnecting = false;
            parsefile = false;
            chg_sensordescr = false;
            populateIntype = false;
            changefilter = false;
            populatemodule = false;
            restoredefaults = false;
            updatemodname = false;
            updatebright = false;
            deletecurve = false;
            upgradefirmware = false;
            changemode = false;
            updateprofibusaddress = false;
            updateSlotCount = false;
            updateSlotConfig = false;
            changesensor = false;
            updateProfibusConnection = false;
            lblSensor.Text = "";
            lblSensorModel.Text = "";
            lblSensorSN.Text = "";
            dataGridView2.Rows[0].Cells[0].Value = "";
        }
        /// <summary>
        /// Points the input navigation items at one shared panel and restyles the side navigation
        /// and disabled text boxes in two shades of gray.
        /// </summary>
        public void FormatColorSettings()
        {
            // Items for inputs 2 to 8 all show snpInputs, so one panel serves every one of those
            // inputs.
            sniInput2.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput3.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput4.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput5.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput6.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput7.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sniInput8.Panel = snpInputs; snpInputs.Dock = DockStyle.Fill;
            sideNav1.Dock = DockStyle.Left;
            // The title bar is looked up by control name in sideNav1.Controls and hidden, which
            // leaves only the items and panels visible.
            sideNav1.Controls["titleBar"].Visible = false;

            // Colors are set on the color table of the global renderer rather than on sideNav1
            // itself, so they apply wherever that renderer draws a SideNav.
            var renderer = DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as Office2007Renderer;
            var colorTable = renderer.ColorTable;
            var sideNavColors = colorTable.SideNav;

            sideNavColors.ItemsBackColor = System.Drawing.Color.DarkGray;
            // Selected and hovered items use #EAEAEA, the same color as the panel background set
            // below, and unselected items use the darker #BCBCBC.
            sideNavColors.SideNavItem.Selected.BackColors = new Color[] { ColorTranslator.FromHtml("#EAEAEA") };
            sideNavColors.SideNavItem.Selected.TextColor = System.Drawing.Color.Black;
            sideNavColors.SideNavItem.Default.BackColors = new Color[] { ColorTranslator.FromHtml("#BCBCBC") };
            sideNavColors.TitleBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            // Empty color arrays give the title, and further down the hovered items, no border
            // colors.
            sideNavColors.TitleBorderColors = new Color[0];

            sideNavColors.SideNavItem.MouseOver.BackColors = new Color[] { ColorTranslator.FromHtml("#EAEAEA") };
            sideNavColors.SideNavItem.MouseOver.BorderColors = new Color[0];
            sideNavColors.BorderColors = new Color[] { ColorTranslator.FromHtml("#EAEAEA") };
            sideNavColors.PanelBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            sideNav1.BackColor = System.Drawing.ColorTranslator.FromHtml("#BCBCBC");
            snpModel.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            snpInputs.BackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            // Disabled text boxes take the panel color, so they blend in while the panels are
            // disabled between poll cycles.
            txModDescription.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            txProfibusAddress.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            txSensorDescr.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
            txUpdateInterval.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#EAEAEA");
        }
        //background worker do work. Handles the polling so UI is not blocked
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The sender is the worker that raised the event, and it is
            // handed on to UpdatePorts.
            BackgroundWorker worker = (BackgroundWorker)sender;
            // This local CommandClass shadows the static property. It comes from the
            // RunWorkerAsync argument, and both callers pass the static instance.
            CommandClass CommandClass = (CommandClass)e.Argument;

            // Controls belong to the UI thread, so the model text is read through Invoke, which
            // blocks this worker thread until the UI thread returns the trimmed value.
            string model = (string)Invoke(new Func<string>(() => txModel.Text.Trim()));

            // UpdatePorts receives the worker and the event args, which are the objects a
            // BackgroundWorker uses to report progress, observe CancelAsync and set its result.
            CommandClass.UpdatePorts(worker, e, model);
        }
        //check if background worker is running and if it is cancel it
        public void StopPolling()
        {
            if (this.backgroundWorker1.IsBusy)
            {
                // CancelAsync only raises a request. RunWorkerCompleted still fires once DoWork
                // returns, and that handler carries on with the updates and the restart.
                this.backgroundWorker1.CancelAsync();
            }
            else
            {
                try
                {

                    // Pending updates run before the worker starts, so they never overlap a poll
                    // cycle.
                    Execute_Selected_Queries_Updates();
                    this.backgroundWorker1.RunWorkerAsync(CommandClass);
                }
                catch (Exception ex)
                {
                    // RunWorkerAsync throws if the worker is already busy; any exception here is
                    // shown in a message box and polling stays stopped.
                    MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread after every poll cycle ends, whether by cancel, error or normal
        /// return, and decides between disconnecting and restarting the poll.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Everything is disabled first, so nothing can be edited until the branches below
            // decide which panels come back.
            snpInputs.Enabled = false;
            snpModel.Enabled = false;
            pnlReadings.Enabled = false;
            dataGridView1.Enabled = false;
            panelEx1.Enabled = false;
            sideNav1.Enabled = false;

            Check_Connected();

            // A worker error is shown once and turns into a disconnect; if disconnecting is
            // already set, the error is not shown.
            if (e.Error != null && disconnecting == false)
            {
                MessageBoxEx.Show("Error: " + e.Error.ToString(), "Error", MessageBoxButtons.OK);
                disconnecting = true;
            }

            if (disconnecting == true)
            {
                Disconnecting_Module();
            }
            else
            {
                // Pending updates run here, between cycles, before polling restarts.
                Execute_Selected_Queries_Updates();
                if (upgradefirmware == false)
                {
                    if (!backgroundWorker1.IsBusy)
                    {
                        if (upgradefirmware == false)
                        {
                            try
                            {
                                // The 200 ms pause sleeps on the UI thread, so the window does not
                                // respond during it, and the next poll cycle starts afterwards.
                                System.Threading.Thread.Sleep(200);
                                this.backgroundWorker1.RunWorkerAsync(CommandClass);
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK);
                            }
                        }

                    }
                    // IsBusy turns true as soon as RunWorkerAsync returns, so after a successful
                    // restart the body of this loop does not run.
                    while (backgroundWorker1.IsBusy != true)
                    {
                        snpInputs.Enabled = false;
                        snpModel.Enabled = false;
                        panelEx1.Enabled = false;
                        sideNav1.Enabled = false;
                        pnlReadings.Enabled = false;
                        dataGridView1.Enabled = false;
                    }
                    // Example: with inputpanel true and profibusConnected false, the readings
                    // panel, grid, navigation, panelEx1 and snpInputs come back enabled and
                    // inputpanel is cleared. With profibusConnected true, snpInputs stays
                    // disabled.
                    if (inputpanel == true)
                    {
                        pnlReadings.Enabled = true;
                        dataGridView1.Enabled = true;
                        sideNav1.Enabled = true;
                        panelEx1.Enabled = true;
                        inputpanel = false;
                        if (profibusConnected) snpInputs.Enabled = false;
                        else snpInputs.Enabled = true;
                    }
                    else
                    {
                        // Otherwise the module panel is restored under the same PROFIBUS rule, and
                        // modulepanel is cleared.
                        pnlReadings.Enabled = true;
                        dataGridView1.Enabled = true;
                        sideNav1.Enabled = true;
                        panelEx1.Enabled = true;
                        modulepanel = false;
                        if (profibusConnected) snpModel.Enabled = false;
                        else snpModel.Enabled = true;
                    }
                }
            }
        }

        //updates UI
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the list of poll values reported by the worker, one entry per
            // input, read at indexes 0 to 7 below. An 8P module therefore needs eight entries and
            // a 2P module at least two.
            List<CommandClass.Poll_Values> inputpoll = (List<CommandClass.Poll_Values>)e.UserState;

            // The PROFIBUS status comes from the second entry, index 1, and is passed to
            // SetProfibusControls before the grid is redrawn.
            var profistatus = inputpoll[1].profiStatus.Trim();

            SetProfibusControls(profistatus);


            // Rows are removed by iterating over a copy, because removing from the live collection
            // while enumerating it would throw. Failed removals are ignored, and the outer loop
            // repeats until the grid is empty.
            while (dataGridView1.Rows.Count > 0) //remove data from grid view list
            {
                foreach (DataGridViewRow row in new System.Collections.ArrayList(dataGridView1.Rows))
                {
                    try
                    {
                        dataGridView1.Rows.Remove(row);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // Example: MODEL240-8P adds rows for j = 0 to 7, MODEL240-2P adds rows only for j = 0
            // and 1, and any other model text adds no rows at all.
            for (int j = 0; j < 8; j++)
            {
                if ((txModel.Text.Trim() == "MODEL240-8P") || ((txModel.Text.Trim() == "MODEL240-2P") && (j < 2)))
                {
                    int i = dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = inputpoll[j].inputNum.Trim();
                    dataGridView1.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridView1.Rows[i].Cells[1].Value = inputpoll[j].inputName.Trim();
                    dataGridView1.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridView1.Rows[i].Cells[2].Value = inputpoll[j].tempDisplay;
                    dataGridView1.Rows[i].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridView1.Rows[i].Cells[3].Value = inputpoll[j].tempUOM;
                    dataGridView1.Rows[i].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridView1.Rows[i].Cells[4].Value = inputpoll[j].sensorDisplay;
                    dataGridView1.Rows[i].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridView1.Rows[i].Cells[5].Value = inputpoll[j].sensorUOM;
                    dataGridView1.Rows[i].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridView1.Rows[i].Cells[6].Value = inputpoll[j].excitationRange;
                    dataGridView1.Rows[i].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridView1.Rows[i].Cells[7].Value = inputpoll[j].excitationUOM;
                    dataGridView1.Rows[i].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridView1.Rows[i].Cells[8].Value = inputpoll[j].power;
                    dataGridView1.Rows[i].Cells[8].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridView1.Rows[i].Cells[9].Value = inputpoll[j].powerUOM;
                    dataGridView1.Rows[i].Cells[9].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // A non-empty temperature error message replaces the temperature value and
                    // blanks its unit cell; the sensor error check below follows the same rule for
                    // cells 4 and 5.
                    if (inputpoll[j].tempErrorMsg != "")
                    {
                        dataGridView1.Rows[i].Cells[2].Value = inputpoll[j].tempErrorMsg;
                        dataGridView1.Rows[i].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Rows[i].Cells[3].Value = "";
                    }
                    if (inputpoll[j].sensorErrorMsg != "")
                    {
                        dataGridView1.Rows[i].Cells[4].Value = inputpoll[j].sensorErrorMsg;
                        dataGridView1.Rows[i].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Rows[i].Cells[5].Value = "";
                    }
                }
            }
            dataGridView1.RowTemplate.DefaultCellStyle.Padding = new Padding(0, 0, 0, 0);
            dataGridView1.Refresh();
        }

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
