namespace BelroVik
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
            this.cbSerialDevices = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnConnectML = new DevComponents.DotNetBar.ButtonX();
            this.lblMeasureLinkLabel = new System.Windows.Forms.Label();
            this.lblMeasureLinkStatus = new System.Windows.Forms.Label();
            this.btnConnectProfibus = new DevComponents.DotNetBar.ButtonX();
            this.lblProfibusLabel = new System.Windows.Forms.Label();
            this.lblProfibusStatus = new System.Windows.Forms.Label();
            this.libLink = new System.Windows.Forms.LinkLabel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.sideNav1 = new DevComponents.DotNetBar.Controls.SideNav();
            this.snpModel = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.snpInputs = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.sniModel = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput1 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput2 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput3 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput4 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput5 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput6 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput7 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sniInput8 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txModDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblModuleSN = new DevComponents.DotNetBar.LabelX();
            this.lblFirmware = new DevComponents.DotNetBar.LabelX();
            this.ddlbBright = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txProfibusAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProfibusAddrError = new DevComponents.DotNetBar.LabelX();
            this.ddlbProfibusSlots = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lblSlot1 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot2 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot3 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot4 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot5 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot6 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot7 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSlot8 = new DevComponents.DotNetBar.LabelX();
            this.ddlbChannel8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlbUnits8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnRestoreDefaults = new DevComponents.DotNetBar.ButtonX();
            this.btnUpgradeFirmware = new DevComponents.DotNetBar.ButtonX();
            this.lblSensorType = new DevComponents.DotNetBar.LabelX();
            this.lblModelname = new DevComponents.DotNetBar.LabelX();
            this.lblSN = new DevComponents.DotNetBar.LabelX();
            this.lblSensor = new DevComponents.DotNetBar.LabelX();
            this.lblSensorModel = new DevComponents.DotNetBar.LabelX();
            this.lblSensorSN = new DevComponents.DotNetBar.LabelX();
            this.btnAddReplaceSensor = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteCurve = new DevComponents.DotNetBar.ButtonX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.txSensorDescr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbKelvin = new System.Windows.Forms.RadioButton();
            this.rbCelsius = new System.Windows.Forms.RadioButton();
            this.rbFahr = new System.Windows.Forms.RadioButton();
            this.rbSensorUnits = new System.Windows.Forms.RadioButton();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.lblCurrent = new DevComponents.DotNetBar.LabelX();
            this.lblAutorange = new DevComponents.DotNetBar.LabelX();
            this.lblRange = new DevComponents.DotNetBar.LabelX();
            this.tsExcitation = new JCS.ToggleSwitch();
            this.tsCurrent = new JCS.ToggleSwitch();
            this.tsAutorange = new JCS.ToggleSwitch();
            this.ddlbRange = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rbNormalMode = new System.Windows.Forms.RadioButton();
            this.rbHighSpeed = new System.Windows.Forms.RadioButton();
            this.lblUpdateInterval = new DevComponents.DotNetBar.LabelX();
            this.txUpdateInterval = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMS = new DevComponents.DotNetBar.LabelX();
            this.lblErrorMsg = new DevComponents.DotNetBar.LabelX();
            this.txInputNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnlReadings = new DevComponents.DotNetBar.PanelEx();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.txModel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txForceCurrRevOnModeChange = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_number = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.input_name = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.temperature = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.tempUOM = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.sensor_units = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.sensorUOM = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.excitation = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.exciteUOM = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.power = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.powerUOM = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewLabelXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewLabelXColumn3 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewLabelXColumn5 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewLabelXColumn6 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewLabelXColumn7 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ddlSelectItem = new DevComponents.Editors.ComboItem();
            this.ddlOff = new DevComponents.Editors.ComboItem();
            this.ddlLow = new DevComponents.Editors.ComboItem();
            this.ddlMedium = new DevComponents.Editors.ComboItem();
            this.ddlHigh = new DevComponents.Editors.ComboItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerFW = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.pnlTitle.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.sideNav1.SuspendLayout();
            this.snpModel.SuspendLayout();
            this.snpInputs.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.pnlReadings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.cbSerialDevices);
            this.pnlTitle.Controls.Add(this.btnConnectML);
            this.pnlTitle.Controls.Add(this.lblMeasureLinkLabel);
            this.pnlTitle.Controls.Add(this.lblMeasureLinkStatus);
            this.pnlTitle.Controls.Add(this.btnConnectProfibus);
            this.pnlTitle.Controls.Add(this.lblProfibusLabel);
            this.pnlTitle.Controls.Add(this.lblProfibusStatus);
            this.pnlTitle.Controls.Add(this.libLink);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Size = new System.Drawing.Size(1260, 50);
            this.pnlTitle.Click += new System.EventHandler(this.pnlTitle_Click);
            // 
            // cbSerialDevices
            // 
            this.cbSerialDevices.Location = new System.Drawing.Point(10, 13);
            this.cbSerialDevices.Name = "cbSerialDevices";
            this.cbSerialDevices.Size = new System.Drawing.Size(260, 25);
            this.cbSerialDevices.Click += new System.EventHandler(this.cbSerialDevices_Click);
            this.cbSerialDevices.SelectedIndexChanged += new System.EventHandler(this.cbSerialDevices_SelectedIndexChanged);
            // 
            // btnConnectML
            // 
            this.btnConnectML.Location = new System.Drawing.Point(280, 10);
            this.btnConnectML.Name = "btnConnectML";
            this.btnConnectML.Size = new System.Drawing.Size(210, 30);
            this.btnConnectML.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblMeasureLinkLabel
            // 
            this.lblMeasureLinkLabel.Location = new System.Drawing.Point(500, 16);
            this.lblMeasureLinkLabel.Name = "lblMeasureLinkLabel";
            this.lblMeasureLinkLabel.Size = new System.Drawing.Size(80, 20);
            this.lblMeasureLinkLabel.Text = "MeasureLINK:";
            // 
            // lblMeasureLinkStatus
            // 
            this.lblMeasureLinkStatus.Location = new System.Drawing.Point(580, 16);
            this.lblMeasureLinkStatus.Name = "lblMeasureLinkStatus";
            this.lblMeasureLinkStatus.Size = new System.Drawing.Size(100, 20);
            // 
            // btnConnectProfibus
            // 
            this.btnConnectProfibus.Location = new System.Drawing.Point(690, 10);
            this.btnConnectProfibus.Name = "btnConnectProfibus";
            this.btnConnectProfibus.Size = new System.Drawing.Size(250, 30);
            this.btnConnectProfibus.Text = "Connect module to PROFIBUS";
            this.btnConnectProfibus.Click += new System.EventHandler(this.btnConnectProfibus_Click);
            // 
            // lblProfibusLabel
            // 
            this.lblProfibusLabel.Location = new System.Drawing.Point(950, 16);
            this.lblProfibusLabel.Name = "lblProfibusLabel";
            this.lblProfibusLabel.Size = new System.Drawing.Size(70, 20);
            this.lblProfibusLabel.Text = "PROFIBUS:";
            // 
            // lblProfibusStatus
            // 
            this.lblProfibusStatus.Location = new System.Drawing.Point(1020, 16);
            this.lblProfibusStatus.Name = "lblProfibusStatus";
            this.lblProfibusStatus.Size = new System.Drawing.Size(100, 20);
            this.lblProfibusStatus.Text = "Disconnected";
            this.lblProfibusStatus.Click += new System.EventHandler(this.lblProfibusStatus_Click);
            // 
            // libLink
            // 
            this.libLink.Location = new System.Drawing.Point(1125, 16);
            this.libLink.Name = "libLink";
            this.libLink.Size = new System.Drawing.Size(130, 20);
            this.libLink.Text = "Service and support";
            this.libLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.sideNav1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Size = new System.Drawing.Size(580, 590);
            this.panelEx1.Click += new System.EventHandler(this.panelEx1_Click);
            // 
            // sideNav1
            // 
            this.sideNav1.Controls.Add(this.snpModel);
            this.sideNav1.Controls.Add(this.snpInputs);
            this.sideNav1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.sniModel,
            this.sniInput1,
            this.sniInput2,
            this.sniInput3,
            this.sniInput4,
            this.sniInput5,
            this.sniInput6,
            this.sniInput7,
            this.sniInput8});
            this.sideNav1.Name = "sideNav1";
            this.sideNav1.Size = new System.Drawing.Size(580, 590);
            this.sideNav1.Click += new System.EventHandler(this.sideNav1_Click);
            // 
            // snpModel
            // 
            this.snpModel.Controls.Add(this.labelX1);
            this.snpModel.Controls.Add(this.labelX2);
            this.snpModel.Controls.Add(this.labelX6);
            this.snpModel.Controls.Add(this.labelX5);
            this.snpModel.Controls.Add(this.labelX8);
            this.snpModel.Controls.Add(this.labelX4);
            this.snpModel.Controls.Add(this.txModDescription);
            this.snpModel.Controls.Add(this.lblModuleSN);
            this.snpModel.Controls.Add(this.lblFirmware);
            this.snpModel.Controls.Add(this.ddlbBright);
            this.snpModel.Controls.Add(this.txProfibusAddress);
            this.snpModel.Controls.Add(this.lblProfibusAddrError);
            this.snpModel.Controls.Add(this.ddlbProfibusSlots);
            this.snpModel.Controls.Add(this.labelX9);
            this.snpModel.Controls.Add(this.labelX10);
            this.snpModel.Controls.Add(this.lblSlot1);
            this.snpModel.Controls.Add(this.ddlbChannel1);
            this.snpModel.Controls.Add(this.ddlbUnits1);
            this.snpModel.Controls.Add(this.lblSlot2);
            this.snpModel.Controls.Add(this.ddlbChannel2);
            this.snpModel.Controls.Add(this.ddlbUnits2);
            this.snpModel.Controls.Add(this.lblSlot3);
            this.snpModel.Controls.Add(this.ddlbChannel3);
            this.snpModel.Controls.Add(this.ddlbUnits3);
            this.snpModel.Controls.Add(this.lblSlot4);
            this.snpModel.Controls.Add(this.ddlbChannel4);
            this.snpModel.Controls.Add(this.ddlbUnits4);
            this.snpModel.Controls.Add(this.lblSlot5);
            this.snpModel.Controls.Add(this.ddlbChannel5);
            this.snpModel.Controls.Add(this.ddlbUnits5);
            this.snpModel.Controls.Add(this.lblSlot6);
            this.snpModel.Controls.Add(this.ddlbChannel6);
            this.snpModel.Controls.Add(this.ddlbUnits6);
            this.snpModel.Controls.Add(this.lblSlot7);
            this.snpModel.Controls.Add(this.ddlbChannel7);
            this.snpModel.Controls.Add(this.ddlbUnits7);
            this.snpModel.Controls.Add(this.lblSlot8);
            this.snpModel.Controls.Add(this.ddlbChannel8);
            this.snpModel.Controls.Add(this.ddlbUnits8);
            this.snpModel.Controls.Add(this.btnRestoreDefaults);
            this.snpModel.Controls.Add(this.btnUpgradeFirmware);
            this.snpModel.Name = "snpModel";
            this.snpModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snpModel.Click += new System.EventHandler(this.snpModel_Click);
            // 
            // snpInputs
            // 
            this.snpInputs.Controls.Add(this.lblSensorType);
            this.snpInputs.Controls.Add(this.lblModelname);
            this.snpInputs.Controls.Add(this.lblSN);
            this.snpInputs.Controls.Add(this.lblSensor);
            this.snpInputs.Controls.Add(this.lblSensorModel);
            this.snpInputs.Controls.Add(this.lblSensorSN);
            this.snpInputs.Controls.Add(this.btnAddReplaceSensor);
            this.snpInputs.Controls.Add(this.btnDeleteCurve);
            this.snpInputs.Controls.Add(this.labelX16);
            this.snpInputs.Controls.Add(this.txSensorDescr);
            this.snpInputs.Controls.Add(this.groupPanel2);
            this.snpInputs.Controls.Add(this.groupPanel3);
            this.snpInputs.Controls.Add(this.txInputNum);
            this.snpInputs.Name = "snpInputs";
            this.snpInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snpInputs.Click += new System.EventHandler(this.snpInputs_Click);
            // 
            // sniModel
            // 
            this.sniModel.Name = "sniModel";
            this.sniModel.Text = "Module";
            this.sniModel.Panel = this.snpModel;
            this.sniModel.Click += new System.EventHandler(this.sniModel_Click);
            // 
            // sniInput1
            // 
            this.sniInput1.Name = "sniInput1";
            this.sniInput1.Text = "Input 1";
            this.sniInput1.Panel = this.snpInputs;
            this.sniInput1.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput2
            // 
            this.sniInput2.Name = "sniInput2";
            this.sniInput2.Text = "Input 2";
            this.sniInput2.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput3
            // 
            this.sniInput3.Name = "sniInput3";
            this.sniInput3.Text = "Input 3";
            this.sniInput3.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput4
            // 
            this.sniInput4.Name = "sniInput4";
            this.sniInput4.Text = "Input 4";
            this.sniInput4.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput5
            // 
            this.sniInput5.Name = "sniInput5";
            this.sniInput5.Text = "Input 5";
            this.sniInput5.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput6
            // 
            this.sniInput6.Name = "sniInput6";
            this.sniInput6.Text = "Input 6";
            this.sniInput6.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput7
            // 
            this.sniInput7.Name = "sniInput7";
            this.sniInput7.Text = "Input 7";
            this.sniInput7.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // sniInput8
            // 
            this.sniInput8.Name = "sniInput8";
            this.sniInput8.Text = "Input 8";
            this.sniInput8.Click += new System.EventHandler(this.sniInput_Click);
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(10, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(150, 23);
            this.labelX1.Text = "Module name";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(10, 40);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(150, 23);
            this.labelX2.Text = "Serial number";
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(10, 70);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(150, 23);
            this.labelX6.Text = "Firmware";
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(10, 100);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(150, 23);
            this.labelX5.Text = "Brightness";
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(10, 130);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(150, 23);
            this.labelX8.Text = "PROFIBUS address";
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(10, 160);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(150, 23);
            this.labelX4.Text = "PROFIBUS slots";
            // 
            // txModDescription
            // 
            this.txModDescription.Location = new System.Drawing.Point(170, 10);
            this.txModDescription.Name = "txModDescription";
            this.txModDescription.Size = new System.Drawing.Size(270, 23);
            this.txModDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txModDescription_KeyDown);
            this.txModDescription.Leave += new System.EventHandler(this.txModDescription_Leave);
            this.txModDescription.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // lblModuleSN
            // 
            this.lblModuleSN.Location = new System.Drawing.Point(170, 40);
            this.lblModuleSN.Name = "lblModuleSN";
            this.lblModuleSN.Size = new System.Drawing.Size(200, 23);
            this.lblModuleSN.Click += new System.EventHandler(this.lblModuleSN_Click);
            // 
            // lblFirmware
            // 
            this.lblFirmware.Location = new System.Drawing.Point(170, 70);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(200, 23);
            // 
            // ddlbBright
            // 
            this.ddlbBright.Location = new System.Drawing.Point(170, 100);
            this.ddlbBright.Name = "ddlbBright";
            this.ddlbBright.Size = new System.Drawing.Size(150, 25);
            this.ddlbBright.Items.AddRange(new object[] {
            this.ddlSelectItem,
            this.ddlOff,
            this.ddlLow,
            this.ddlMedium,
            this.ddlHigh});
            this.ddlbBright.SelectionChangeCommitted += new System.EventHandler(this.ddlbBright_SelectionChangeCommitted);
            // 
            // txProfibusAddress
            // 
            this.txProfibusAddress.Location = new System.Drawing.Point(170, 130);
            this.txProfibusAddress.Name = "txProfibusAddress";
            this.txProfibusAddress.Size = new System.Drawing.Size(60, 23);
            this.txProfibusAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txProfibusAddress_KeyDown);
            this.txProfibusAddress.Leave += new System.EventHandler(this.txProfibusAddress_Leave);
            this.txProfibusAddress.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // lblProfibusAddrError
            // 
            this.lblProfibusAddrError.Location = new System.Drawing.Point(240, 130);
            this.lblProfibusAddrError.Name = "lblProfibusAddrError";
            this.lblProfibusAddrError.Size = new System.Drawing.Size(200, 23);
            this.lblProfibusAddrError.Text = "Enter an address from 1 to 126";
            this.lblProfibusAddrError.ForeColor = System.Drawing.Color.Red;
            this.lblProfibusAddrError.Visible = false;
            // 
            // ddlbProfibusSlots
            // 
            this.ddlbProfibusSlots.Location = new System.Drawing.Point(170, 160);
            this.ddlbProfibusSlots.Name = "ddlbProfibusSlots";
            this.ddlbProfibusSlots.Size = new System.Drawing.Size(60, 25);
            this.ddlbProfibusSlots.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            this.ddlbProfibusSlots.SelectionChangeCommitted += new System.EventHandler(this.ddlbProfibusSlots_SelectionChangeCommitted);
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(80, 192);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(100, 23);
            this.labelX9.Text = "Channel";
            // 
            // labelX10
            // 
            this.labelX10.Location = new System.Drawing.Point(200, 192);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(100, 23);
            this.labelX10.Text = "Units";
            // 
            // lblSlot1
            // 
            this.lblSlot1.Location = new System.Drawing.Point(10, 215);
            this.lblSlot1.Name = "lblSlot1";
            this.lblSlot1.Size = new System.Drawing.Size(60, 23);
            this.lblSlot1.Text = "Slot 1";
            // 
            // ddlbChannel1
            // 
            this.ddlbChannel1.Location = new System.Drawing.Point(80, 215);
            this.ddlbChannel1.Name = "ddlbChannel1";
            this.ddlbChannel1.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel1.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits1
            // 
            this.ddlbUnits1.Location = new System.Drawing.Point(200, 215);
            this.ddlbUnits1.Name = "ddlbUnits1";
            this.ddlbUnits1.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits1.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot2
            // 
            this.lblSlot2.Location = new System.Drawing.Point(10, 243);
            this.lblSlot2.Name = "lblSlot2";
            this.lblSlot2.Size = new System.Drawing.Size(60, 23);
            this.lblSlot2.Text = "Slot 2";
            // 
            // ddlbChannel2
            // 
            this.ddlbChannel2.Location = new System.Drawing.Point(80, 243);
            this.ddlbChannel2.Name = "ddlbChannel2";
            this.ddlbChannel2.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel2.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits2
            // 
            this.ddlbUnits2.Location = new System.Drawing.Point(200, 243);
            this.ddlbUnits2.Name = "ddlbUnits2";
            this.ddlbUnits2.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits2.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot3
            // 
            this.lblSlot3.Location = new System.Drawing.Point(10, 271);
            this.lblSlot3.Name = "lblSlot3";
            this.lblSlot3.Size = new System.Drawing.Size(60, 23);
            this.lblSlot3.Text = "Slot 3";
            // 
            // ddlbChannel3
            // 
            this.ddlbChannel3.Location = new System.Drawing.Point(80, 271);
            this.ddlbChannel3.Name = "ddlbChannel3";
            this.ddlbChannel3.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel3.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits3
            // 
            this.ddlbUnits3.Location = new System.Drawing.Point(200, 271);
            this.ddlbUnits3.Name = "ddlbUnits3";
            this.ddlbUnits3.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits3.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot4
            // 
            this.lblSlot4.Location = new System.Drawing.Point(10, 299);
            this.lblSlot4.Name = "lblSlot4";
            this.lblSlot4.Size = new System.Drawing.Size(60, 23);
            this.lblSlot4.Text = "Slot 4";
            // 
            // ddlbChannel4
            // 
            this.ddlbChannel4.Location = new System.Drawing.Point(80, 299);
            this.ddlbChannel4.Name = "ddlbChannel4";
            this.ddlbChannel4.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel4.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits4
            // 
            this.ddlbUnits4.Location = new System.Drawing.Point(200, 299);
            this.ddlbUnits4.Name = "ddlbUnits4";
            this.ddlbUnits4.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits4.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot5
            // 
            this.lblSlot5.Location = new System.Drawing.Point(10, 327);
            this.lblSlot5.Name = "lblSlot5";
            this.lblSlot5.Size = new System.Drawing.Size(60, 23);
            this.lblSlot5.Text = "Slot 5";
            // 
            // ddlbChannel5
            // 
            this.ddlbChannel5.Location = new System.Drawing.Point(80, 327);
            this.ddlbChannel5.Name = "ddlbChannel5";
            this.ddlbChannel5.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel5.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits5
            // 
            this.ddlbUnits5.Location = new System.Drawing.Point(200, 327);
            this.ddlbUnits5.Name = "ddlbUnits5";
            this.ddlbUnits5.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits5.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot6
            // 
            this.lblSlot6.Location = new System.Drawing.Point(10, 355);
            this.lblSlot6.Name = "lblSlot6";
            this.lblSlot6.Size = new System.Drawing.Size(60, 23);
            this.lblSlot6.Text = "Slot 6";
            // 
            // ddlbChannel6
            // 
            this.ddlbChannel6.Location = new System.Drawing.Point(80, 355);
            this.ddlbChannel6.Name = "ddlbChannel6";
            this.ddlbChannel6.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel6.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits6
            // 
            this.ddlbUnits6.Location = new System.Drawing.Point(200, 355);
            this.ddlbUnits6.Name = "ddlbUnits6";
            this.ddlbUnits6.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits6.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot7
            // 
            this.lblSlot7.Location = new System.Drawing.Point(10, 383);
            this.lblSlot7.Name = "lblSlot7";
            this.lblSlot7.Size = new System.Drawing.Size(60, 23);
            this.lblSlot7.Text = "Slot 7";
            // 
            // ddlbChannel7
            // 
            this.ddlbChannel7.Location = new System.Drawing.Point(80, 383);
            this.ddlbChannel7.Name = "ddlbChannel7";
            this.ddlbChannel7.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel7.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits7
            // 
            this.ddlbUnits7.Location = new System.Drawing.Point(200, 383);
            this.ddlbUnits7.Name = "ddlbUnits7";
            this.ddlbUnits7.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits7.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // lblSlot8
            // 
            this.lblSlot8.Location = new System.Drawing.Point(10, 411);
            this.lblSlot8.Name = "lblSlot8";
            this.lblSlot8.Size = new System.Drawing.Size(60, 23);
            this.lblSlot8.Text = "Slot 8";
            // 
            // ddlbChannel8
            // 
            this.ddlbChannel8.Location = new System.Drawing.Point(80, 411);
            this.ddlbChannel8.Name = "ddlbChannel8";
            this.ddlbChannel8.Size = new System.Drawing.Size(100, 25);
            this.ddlbChannel8.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // ddlbUnits8
            // 
            this.ddlbUnits8.Location = new System.Drawing.Point(200, 411);
            this.ddlbUnits8.Name = "ddlbUnits8";
            this.ddlbUnits8.Size = new System.Drawing.Size(130, 25);
            this.ddlbUnits8.SelectionChangeCommitted += new System.EventHandler(this.ddlbUnitsChannels_SelectionChangeCommitted);
            // 
            // btnRestoreDefaults
            // 
            this.btnRestoreDefaults.Location = new System.Drawing.Point(10, 450);
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.Size = new System.Drawing.Size(200, 30);
            this.btnRestoreDefaults.Text = "Restore factory defaults";
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // btnUpgradeFirmware
            // 
            this.btnUpgradeFirmware.Location = new System.Drawing.Point(220, 450);
            this.btnUpgradeFirmware.Name = "btnUpgradeFirmware";
            this.btnUpgradeFirmware.Size = new System.Drawing.Size(200, 30);
            this.btnUpgradeFirmware.Text = "Upgrade firmware";
            this.btnUpgradeFirmware.Click += new System.EventHandler(this.btnUpgradeFirmware_Click);
            // 
            // lblSensorType
            // 
            this.lblSensorType.Location = new System.Drawing.Point(10, 10);
            this.lblSensorType.Name = "lblSensorType";
            this.lblSensorType.Size = new System.Drawing.Size(150, 23);
            this.lblSensorType.Text = "Sensor type";
            // 
            // lblModelname
            // 
            this.lblModelname.Location = new System.Drawing.Point(10, 38);
            this.lblModelname.Name = "lblModelname";
            this.lblModelname.Size = new System.Drawing.Size(150, 23);
            this.lblModelname.Text = "Curve model";
            // 
            // lblSN
            // 
            this.lblSN.Location = new System.Drawing.Point(10, 66);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(150, 23);
            this.lblSN.Text = "Curve serial";
            // 
            // lblSensor
            // 
            this.lblSensor.Location = new System.Drawing.Point(170, 10);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(270, 23);
            // 
            // lblSensorModel
            // 
            this.lblSensorModel.Location = new System.Drawing.Point(170, 38);
            this.lblSensorModel.Name = "lblSensorModel";
            this.lblSensorModel.Size = new System.Drawing.Size(270, 23);
            // 
            // lblSensorSN
            // 
            this.lblSensorSN.Location = new System.Drawing.Point(170, 66);
            this.lblSensorSN.Name = "lblSensorSN";
            this.lblSensorSN.Size = new System.Drawing.Size(270, 23);
            // 
            // btnAddReplaceSensor
            // 
            this.btnAddReplaceSensor.Location = new System.Drawing.Point(10, 94);
            this.btnAddReplaceSensor.Name = "btnAddReplaceSensor";
            this.btnAddReplaceSensor.Size = new System.Drawing.Size(200, 28);
            this.btnAddReplaceSensor.Text = "Add/Replace sensor";
            this.btnAddReplaceSensor.Click += new System.EventHandler(this.btnAddReplaceSensor_Click);
            // 
            // btnDeleteCurve
            // 
            this.btnDeleteCurve.Location = new System.Drawing.Point(220, 94);
            this.btnDeleteCurve.Name = "btnDeleteCurve";
            this.btnDeleteCurve.Size = new System.Drawing.Size(150, 28);
            this.btnDeleteCurve.Text = "Delete curve";
            this.btnDeleteCurve.Click += new System.EventHandler(this.btnDeleteCurve_Click);
            // 
            // labelX16
            // 
            this.labelX16.Location = new System.Drawing.Point(10, 130);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(150, 23);
            this.labelX16.Text = "Input name";
            // 
            // txSensorDescr
            // 
            this.txSensorDescr.Location = new System.Drawing.Point(170, 130);
            this.txSensorDescr.Name = "txSensorDescr";
            this.txSensorDescr.Size = new System.Drawing.Size(270, 23);
            this.txSensorDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txSensorDescr_KeyDown);
            this.txSensorDescr.Leave += new System.EventHandler(this.txSensorDescr_Leave);
            this.txSensorDescr.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.rbKelvin);
            this.groupPanel2.Controls.Add(this.rbCelsius);
            this.groupPanel2.Controls.Add(this.rbFahr);
            this.groupPanel2.Controls.Add(this.rbSensorUnits);
            this.groupPanel2.Location = new System.Drawing.Point(10, 162);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(430, 40);
            this.groupPanel2.Click += new System.EventHandler(this.groupPanel_Click);
            // 
            // rbKelvin
            // 
            this.rbKelvin.Location = new System.Drawing.Point(10, 8);
            this.rbKelvin.Name = "rbKelvin";
            this.rbKelvin.Size = new System.Drawing.Size(50, 24);
            this.rbKelvin.Text = "K";
            this.rbKelvin.Click += new System.EventHandler(this.cbTempUnits_Click);
            // 
            // rbCelsius
            // 
            this.rbCelsius.Location = new System.Drawing.Point(70, 8);
            this.rbCelsius.Name = "rbCelsius";
            this.rbCelsius.Size = new System.Drawing.Size(50, 24);
            this.rbCelsius.Text = "C";
            this.rbCelsius.Click += new System.EventHandler(this.cbTempUnits_Click);
            // 
            // rbFahr
            // 
            this.rbFahr.Location = new System.Drawing.Point(130, 8);
            this.rbFahr.Name = "rbFahr";
            this.rbFahr.Size = new System.Drawing.Size(50, 24);
            this.rbFahr.Text = "F";
            this.rbFahr.Click += new System.EventHandler(this.cbTempUnits_Click);
            // 
            // rbSensorUnits
            // 
            this.rbSensorUnits.Location = new System.Drawing.Point(190, 8);
            this.rbSensorUnits.Name = "rbSensorUnits";
            this.rbSensorUnits.Size = new System.Drawing.Size(200, 24);
            this.rbSensorUnits.Text = "Sensor units";
            this.rbSensorUnits.Click += new System.EventHandler(this.cbTempUnits_Click);
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.labelX7);
            this.groupPanel3.Controls.Add(this.lblCurrent);
            this.groupPanel3.Controls.Add(this.lblAutorange);
            this.groupPanel3.Controls.Add(this.lblRange);
            this.groupPanel3.Controls.Add(this.tsExcitation);
            this.groupPanel3.Controls.Add(this.tsCurrent);
            this.groupPanel3.Controls.Add(this.tsAutorange);
            this.groupPanel3.Controls.Add(this.ddlbRange);
            this.groupPanel3.Controls.Add(this.rbNormalMode);
            this.groupPanel3.Controls.Add(this.rbHighSpeed);
            this.groupPanel3.Controls.Add(this.lblUpdateInterval);
            this.groupPanel3.Controls.Add(this.txUpdateInterval);
            this.groupPanel3.Controls.Add(this.lblMS);
            this.groupPanel3.Controls.Add(this.lblErrorMsg);
            this.groupPanel3.Location = new System.Drawing.Point(10, 210);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(430, 230);
            this.groupPanel3.Click += new System.EventHandler(this.groupPanel_Click);
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(10, 10);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(150, 23);
            this.labelX7.Text = "Excitation";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(10, 40);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(150, 23);
            this.lblCurrent.Text = "Current reversal";
            // 
            // lblAutorange
            // 
            this.lblAutorange.Location = new System.Drawing.Point(10, 70);
            this.lblAutorange.Name = "lblAutorange";
            this.lblAutorange.Size = new System.Drawing.Size(150, 23);
            this.lblAutorange.Text = "Autorange";
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(10, 100);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(150, 23);
            this.lblRange.Text = "Range";
            // 
            // tsExcitation
            // 
            this.tsExcitation.Location = new System.Drawing.Point(170, 12);
            this.tsExcitation.Name = "tsExcitation";
            this.tsExcitation.Size = new System.Drawing.Size(50, 19);
            this.tsExcitation.Click += new System.EventHandler(this.tsExcitation_Click);
            // 
            // tsCurrent
            // 
            this.tsCurrent.Location = new System.Drawing.Point(170, 42);
            this.tsCurrent.Name = "tsCurrent";
            this.tsCurrent.Size = new System.Drawing.Size(50, 19);
            this.tsCurrent.Click += new System.EventHandler(this.tsCurrent_Click);
            // 
            // tsAutorange
            // 
            this.tsAutorange.Location = new System.Drawing.Point(170, 72);
            this.tsAutorange.Name = "tsAutorange";
            this.tsAutorange.Size = new System.Drawing.Size(50, 19);
            this.tsAutorange.Click += new System.EventHandler(this.tsAutorange_Click);
            // 
            // ddlbRange
            // 
            this.ddlbRange.Location = new System.Drawing.Point(170, 100);
            this.ddlbRange.Name = "ddlbRange";
            this.ddlbRange.Size = new System.Drawing.Size(200, 25);
            this.ddlbRange.SelectionChangeCommitted += new System.EventHandler(this.InputSwitchbuttons_Click);
            // 
            // rbNormalMode
            // 
            this.rbNormalMode.Location = new System.Drawing.Point(10, 135);
            this.rbNormalMode.Name = "rbNormalMode";
            this.rbNormalMode.Size = new System.Drawing.Size(150, 24);
            this.rbNormalMode.Text = "Normal mode";
            this.rbNormalMode.Click += new System.EventHandler(this.OperatingMode_Click);
            // 
            // rbHighSpeed
            // 
            this.rbHighSpeed.Location = new System.Drawing.Point(170, 135);
            this.rbHighSpeed.Name = "rbHighSpeed";
            this.rbHighSpeed.Size = new System.Drawing.Size(180, 24);
            this.rbHighSpeed.Text = "High-speed mode";
            this.rbHighSpeed.Click += new System.EventHandler(this.OperatingMode_Click);
            // 
            // lblUpdateInterval
            // 
            this.lblUpdateInterval.Location = new System.Drawing.Point(10, 165);
            this.lblUpdateInterval.Name = "lblUpdateInterval";
            this.lblUpdateInterval.Size = new System.Drawing.Size(150, 23);
            this.lblUpdateInterval.Text = "Update interval";
            // 
            // txUpdateInterval
            // 
            this.txUpdateInterval.Location = new System.Drawing.Point(170, 165);
            this.txUpdateInterval.Name = "txUpdateInterval";
            this.txUpdateInterval.Size = new System.Drawing.Size(60, 23);
            this.txUpdateInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txUpdateInterval_KeyDown);
            this.txUpdateInterval.Leave += new System.EventHandler(this.txUpdateInterval_Leave);
            this.txUpdateInterval.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // lblMS
            // 
            this.lblMS.Location = new System.Drawing.Point(240, 165);
            this.lblMS.Name = "lblMS";
            this.lblMS.Size = new System.Drawing.Size(40, 23);
            this.lblMS.Text = "ms";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Location = new System.Drawing.Point(10, 195);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(300, 23);
            this.lblErrorMsg.Text = "Enter an interval from 1 to 100";
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Visible = false;
            // 
            // txInputNum
            // 
            this.txInputNum.Name = "txInputNum";
            this.txInputNum.Visible = false;
            // 
            // pnlReadings
            // 
            this.pnlReadings.Controls.Add(this.dataGridView1);
            this.pnlReadings.Controls.Add(this.dataGridView2);
            this.pnlReadings.Name = "pnlReadings";
            this.pnlReadings.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.input_number,
            this.input_name,
            this.temperature,
            this.tempUOM,
            this.sensor_units,
            this.sensorUOM,
            this.excitation,
            this.exciteUOM,
            this.power,
            this.powerUOM});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersVisible = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLabelXColumn1,
            this.dataGridViewLabelXColumn3,
            this.dataGridViewLabelXColumn5,
            this.dataGridViewLabelXColumn6,
            this.dataGridViewLabelXColumn7});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView2.Size = new System.Drawing.Size(680, 40);
            this.dataGridView2.RowTemplate.Height = 36;
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // txModel
            // 
            this.txModel.Name = "txModel";
            this.txModel.Visible = false;
            // 
            // txForceCurrRevOnModeChange
            // 
            this.txForceCurrRevOnModeChange.Name = "txForceCurrRevOnModeChange";
            this.txForceCurrRevOnModeChange.Text = "NA";
            this.txForceCurrRevOnModeChange.Visible = false;
            // 
            // input_number
            // 
            this.input_number.HeaderText = "Input";
            this.input_number.Name = "input_number";
            this.input_number.Width = 50;
            // 
            // input_name
            // 
            this.input_name.HeaderText = "Name";
            this.input_name.Name = "input_name";
            this.input_name.Width = 150;
            // 
            // temperature
            // 
            this.temperature.HeaderText = "Temperature";
            this.temperature.Name = "temperature";
            this.temperature.Width = 90;
            // 
            // tempUOM
            // 
            this.tempUOM.HeaderText = "";
            this.tempUOM.Name = "tempUOM";
            this.tempUOM.Width = 40;
            // 
            // sensor_units
            // 
            this.sensor_units.HeaderText = "Sensor";
            this.sensor_units.Name = "sensor_units";
            this.sensor_units.Width = 90;
            // 
            // sensorUOM
            // 
            this.sensorUOM.HeaderText = "";
            this.sensorUOM.Name = "sensorUOM";
            this.sensorUOM.Width = 40;
            // 
            // excitation
            // 
            this.excitation.HeaderText = "Excitation";
            this.excitation.Name = "excitation";
            this.excitation.Width = 60;
            // 
            // exciteUOM
            // 
            this.exciteUOM.HeaderText = "";
            this.exciteUOM.Name = "exciteUOM";
            this.exciteUOM.Width = 40;
            // 
            // power
            // 
            this.power.HeaderText = "Power";
            this.power.Name = "power";
            this.power.Width = 70;
            // 
            // powerUOM
            // 
            this.powerUOM.HeaderText = "";
            this.powerUOM.Name = "powerUOM";
            this.powerUOM.Width = 50;
            // 
            // dataGridViewLabelXColumn1
            // 
            this.dataGridViewLabelXColumn1.Name = "dataGridViewLabelXColumn1";
            this.dataGridViewLabelXColumn1.Width = 200;
            // 
            // dataGridViewLabelXColumn3
            // 
            this.dataGridViewLabelXColumn3.Name = "dataGridViewLabelXColumn3";
            this.dataGridViewLabelXColumn3.Width = 130;
            // 
            // dataGridViewLabelXColumn5
            // 
            this.dataGridViewLabelXColumn5.Name = "dataGridViewLabelXColumn5";
            this.dataGridViewLabelXColumn5.Width = 130;
            // 
            // dataGridViewLabelXColumn6
            // 
            this.dataGridViewLabelXColumn6.Name = "dataGridViewLabelXColumn6";
            this.dataGridViewLabelXColumn6.Width = 100;
            // 
            // dataGridViewLabelXColumn7
            // 
            this.dataGridViewLabelXColumn7.Name = "dataGridViewLabelXColumn7";
            this.dataGridViewLabelXColumn7.Width = 120;
            // 
            // ddlSelectItem
            // 
            this.ddlSelectItem.Text = "Select";
            // 
            // ddlOff
            // 
            this.ddlOff.Text = "Off";
            // 
            // ddlLow
            // 
            this.ddlLow.Text = "Low";
            // 
            // ddlMedium
            // 
            this.ddlMedium.Text = "Medium";
            // 
            // ddlHigh
            // 
            this.ddlHigh.Text = "High";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorkerFW
            // 
            this.backgroundWorkerFW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerFW_DoWork);
            this.backgroundWorkerFW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerFW_RunWorkerCompleted);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "Firmware files (*.zip)|*.zip";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1260, 640);
            this.Controls.Add(this.txForceCurrRevOnModeChange);
            this.Controls.Add(this.txModel);
            this.Controls.Add(this.pnlReadings);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlTitle);
            this.Name = "MainForm";
            this.Text = "BelroVik MeasureLINK";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlReadings.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.snpInputs.ResumeLayout(false);
            this.snpModel.ResumeLayout(false);
            this.sideNav1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
