namespace BelroVik
{
    partial class SensorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.line2 = new DevComponents.DotNetBar.Controls.Line();
            this.line3 = new DevComponents.DotNetBar.Controls.Line();
            this.line4 = new DevComponents.DotNetBar.Controls.Line();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.ddlbStdCurve = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlSelectItem = new DevComponents.Editors.ComboItem();
            this.ddlDT400 = new DevComponents.Editors.ComboItem();
            this.ddlDT600 = new DevComponents.Editors.ComboItem();
            this.ddlPT100 = new DevComponents.Editors.ComboItem();
            this.ddlPT100Plat = new DevComponents.Editors.ComboItem();
            this.ddlPT1000 = new DevComponents.Editors.ComboItem();
            this.ddlNTC = new DevComponents.Editors.ComboItem();
            this.lblCurveFileName = new System.Windows.Forms.Label();
            this.ddlbSensor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ddlSelect = new DevComponents.Editors.ComboItem();
            this.ddlDiode = new DevComponents.Editors.ComboItem();
            this.ddlPlatRTD = new DevComponents.Editors.ComboItem();
            this.ddlNTC_RTD = new DevComponents.Editors.ComboItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblCurvePathFile = new System.Windows.Forms.Label();
            this.lblInputNum = new System.Windows.Forms.Label();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.lblStdCurve = new DevComponents.DotNetBar.LabelX();
            this.lblNoCurve = new DevComponents.DotNetBar.LabelX();
            this.lblCustomCurve = new DevComponents.DotNetBar.LabelX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.backgroundWorkerCurve = new System.ComponentModel.BackgroundWorker();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line1.ForeColor = System.Drawing.Color.Black;
            this.line1.Location = new System.Drawing.Point(-8, 30);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(645, 10);
            this.line1.TabIndex = 113;
            this.line1.Text = "line1";
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.Transparent;
            this.line2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line2.ForeColor = System.Drawing.Color.Black;
            this.line2.Location = new System.Drawing.Point(-8, 345);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(645, 10);
            this.line2.TabIndex = 114;
            this.line2.Text = "line2";
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.line3.ForeColor = System.Drawing.Color.Black;
            this.line3.Location = new System.Drawing.Point(171, 36);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(57, 314);
            this.line3.TabIndex = 117;
            this.line3.Text = "line3";
            this.line3.VerticalLine = true;
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.line4.ForeColor = System.Drawing.Color.Black;
            this.line4.Location = new System.Drawing.Point(379, 36);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(57, 314);
            this.line4.TabIndex = 118;
            this.line4.Text = "line4";
            this.line4.VerticalLine = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(12, 116);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4);
            this.btnBrowse.Size = new System.Drawing.Size(171, 21);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 122;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.TextColor = System.Drawing.Color.White;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ddlbStdCurve
            // 
            this.ddlbStdCurve.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ddlbStdCurve.DisplayMember = "Text";
            this.ddlbStdCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlbStdCurve.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlbStdCurve.ForeColor = System.Drawing.Color.Black;
            this.ddlbStdCurve.FormattingEnabled = true;
            this.ddlbStdCurve.ItemHeight = 19;
            this.ddlbStdCurve.Items.AddRange(new object[] {
            this.ddlSelectItem,
            this.ddlDT400,
            this.ddlDT600,
            this.ddlPT100,
            this.ddlPT100Plat,
            this.ddlPT1000,
            this.ddlNTC});
            this.ddlbStdCurve.Location = new System.Drawing.Point(234, 116);
            this.ddlbStdCurve.Name = "ddlbStdCurve";
            this.ddlbStdCurve.Size = new System.Drawing.Size(142, 25);
            this.ddlbStdCurve.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ddlbStdCurve.TabIndex = 123;
            this.ddlbStdCurve.SelectedValueChanged += new System.EventHandler(this.ddlbStdCurve_SelectedValueChanged);
            // 
            // ddlSelectItem
            // 
            this.ddlSelectItem.Text = "Select curve";
            // 
            // ddlDT400
            // 
            this.ddlDT400.Text = "GALLEVEL DT-400";
            // 
            // ddlDT600
            // 
            this.ddlDT600.Text = "GALLEVEL DT-600";
            // 
            // ddlPT100
            // 
            this.ddlPT100.Text = "GALLEVEL PT-100";
            // 
            // ddlPT100Plat
            // 
            this.ddlPT100Plat.Text = "IEC PT100 RTD";
            // 
            // ddlPT1000
            // 
            this.ddlPT1000.Text = "IEC PT1000 RTD";
            // 
            // ddlNTC
            // 
            this.ddlNTC.Text = "Simulated Sensor - NTC";
            // 
            // lblCurveFileName
            // 
            this.lblCurveFileName.AutoSize = true;
            this.lblCurveFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.lblCurveFileName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurveFileName.ForeColor = System.Drawing.Color.Black;
            this.lblCurveFileName.Location = new System.Drawing.Point(12, 160);
            this.lblCurveFileName.Name = "lblCurveFileName";
            this.lblCurveFileName.Size = new System.Drawing.Size(96, 17);
            this.lblCurveFileName.TabIndex = 124;
            this.lblCurveFileName.Text = "curve file name";
            this.lblCurveFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCurveFileName.Visible = false;
            // 
            // ddlbSensor
            // 
            this.ddlbSensor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlbSensor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ddlbSensor.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ddlbSensor.DisplayMember = "Text";
            this.ddlbSensor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlbSensor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlbSensor.ForeColor = System.Drawing.Color.Black;
            this.ddlbSensor.FormattingEnabled = true;
            this.ddlbSensor.ItemHeight = 19;
            this.ddlbSensor.Items.AddRange(new object[] {
            this.ddlSelect,
            this.ddlDiode,
            this.ddlPlatRTD,
            this.ddlNTC_RTD});
            this.ddlbSensor.Location = new System.Drawing.Point(442, 116);
            this.ddlbSensor.Name = "ddlbSensor";
            this.ddlbSensor.Size = new System.Drawing.Size(142, 25);
            this.ddlbSensor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ddlbSensor.TabIndex = 125;
            this.ddlbSensor.SelectedValueChanged += new System.EventHandler(this.ddlbSensor_SelectedValueChanged);
            // 
            // ddlSelect
            // 
            this.ddlSelect.Text = "Select sensor";
            // 
            // ddlDiode
            // 
            this.ddlDiode.Text = "Diode";
            this.ddlDiode.Value = "1";
            // 
            // ddlPlatRTD
            // 
            this.ddlPlatRTD.Text = "Platinum RTD";
            this.ddlPlatRTD.Value = "2";
            // 
            // ddlNTC_RTD
            // 
            this.ddlNTC_RTD.Text = "NTC RTD";
            this.ddlNTC_RTD.Value = "3";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblCurvePathFile
            // 
            this.lblCurvePathFile.AutoSize = true;
            this.lblCurvePathFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.lblCurvePathFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurvePathFile.ForeColor = System.Drawing.Color.Black;
            this.lblCurvePathFile.Location = new System.Drawing.Point(12, 196);
            this.lblCurvePathFile.Name = "lblCurvePathFile";
            this.lblCurvePathFile.Size = new System.Drawing.Size(69, 17);
            this.lblCurvePathFile.TabIndex = 129;
            this.lblCurvePathFile.Text = "curve path";
            this.lblCurvePathFile.Visible = false;
            // 
            // lblInputNum
            // 
            this.lblInputNum.AutoSize = true;
            this.lblInputNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.lblInputNum.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputNum.ForeColor = System.Drawing.Color.Black;
            this.lblInputNum.Location = new System.Drawing.Point(12, 226);
            this.lblInputNum.Name = "lblInputNum";
            this.lblInputNum.Size = new System.Drawing.Size(86, 17);
            this.lblInputNum.TabIndex = 130;
            this.lblInputNum.Text = "input number";
            this.lblInputNum.Visible = false;
            // 
            // styleManagerAmbient1
            // 
            this.styleManagerAmbient1.ManagedControl = this;
            // 
            // lblStdCurve
            // 
            this.lblStdCurve.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lblStdCurve, DevComponents.DotNetBar.eAmbientSettings.None);
            this.lblStdCurve.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStdCurve.ForeColor = System.Drawing.Color.Black;
            this.lblStdCurve.Location = new System.Drawing.Point(234, 55);
            this.lblStdCurve.Name = "lblStdCurve";
            this.lblStdCurve.Size = new System.Drawing.Size(142, 23);
            this.lblStdCurve.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblStdCurve.TabIndex = 132;
            this.lblStdCurve.Text = "Standard Curve";
            this.lblStdCurve.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblNoCurve
            // 
            this.lblNoCurve.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lblNoCurve, DevComponents.DotNetBar.eAmbientSettings.None);
            this.lblNoCurve.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoCurve.ForeColor = System.Drawing.Color.Black;
            this.lblNoCurve.Location = new System.Drawing.Point(460, 55);
            this.lblNoCurve.Name = "lblNoCurve";
            this.lblNoCurve.Size = new System.Drawing.Size(104, 23);
            this.lblNoCurve.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblNoCurve.TabIndex = 134;
            this.lblNoCurve.Text = "No Curve";
            this.lblNoCurve.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblCustomCurve
            // 
            this.lblCustomCurve.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lblCustomCurve, DevComponents.DotNetBar.eAmbientSettings.None);
            this.lblCustomCurve.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomCurve.ForeColor = System.Drawing.Color.Black;
            this.lblCustomCurve.Location = new System.Drawing.Point(39, 55);
            this.lblCustomCurve.Name = "lblCustomCurve";
            this.lblCustomCurve.Size = new System.Drawing.Size(126, 23);
            this.lblCustomCurve.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCustomCurve.TabIndex = 135;
            this.lblCustomCurve.Text = "Custom Curve";
            this.lblCustomCurve.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTitle
            // 
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lblTitle, DevComponents.DotNetBar.eAmbientSettings.None);
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(174, 18);
            this.lblTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTitle.TabIndex = 138;
            this.lblTitle.Text = "Add/Replace Sensor";
            // 
            // backgroundWorkerCurve
            // 
            this.backgroundWorkerCurve.WorkerReportsProgress = true;
            this.backgroundWorkerCurve.WorkerSupportsCancellation = true;
            this.backgroundWorkerCurve.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCurve_DoWork);
            this.backgroundWorkerCurve.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCurve_RunWorkerCompleted);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(429, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4);
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.TabIndex = 139;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(529, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4);
            this.btnOK.Size = new System.Drawing.Size(75, 29);
            this.btnOK.TabIndex = 140;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.CaptionFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(625, 396);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblCustomCurve);
            this.Controls.Add(this.lblNoCurve);
            this.Controls.Add(this.lblStdCurve);
            this.Controls.Add(this.lblInputNum);
            this.Controls.Add(this.lblCurvePathFile);
            this.Controls.Add(this.ddlbSensor);
            this.Controls.Add(this.lblCurveFileName);
            this.Controls.Add(this.ddlbStdCurve);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.DoubleBuffered = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this, DevComponents.DotNetBar.eAmbientSettings.None);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SensorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Replace Sensor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal DevComponents.DotNetBar.Controls.Line line1;
        internal DevComponents.DotNetBar.Controls.Line line2;
        private DevComponents.DotNetBar.Controls.Line line3;
        private DevComponents.DotNetBar.Controls.Line line4;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbStdCurve;
        private DevComponents.Editors.ComboItem ddlDT600;
        private DevComponents.Editors.ComboItem ddlPT100;
        private DevComponents.Editors.ComboItem ddlPT100Plat;
        private DevComponents.Editors.ComboItem ddlPT1000;
        private System.Windows.Forms.Label lblCurveFileName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlbSensor;
        private DevComponents.Editors.ComboItem ddlDiode;
        private DevComponents.Editors.ComboItem ddlPlatRTD;
        private DevComponents.Editors.ComboItem ddlNTC_RTD;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblCurvePathFile;
        private System.Windows.Forms.Label lblInputNum;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.LabelX lblStdCurve;
        private DevComponents.DotNetBar.LabelX lblNoCurve;
        private DevComponents.DotNetBar.LabelX lblCustomCurve;
        private DevComponents.Editors.ComboItem ddlSelectItem;
        private DevComponents.Editors.ComboItem ddlSelect;
        private DevComponents.DotNetBar.LabelX lblTitle;
        public System.ComponentModel.BackgroundWorker backgroundWorkerCurve;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.Editors.ComboItem ddlDT400;
        private DevComponents.Editors.ComboItem ddlNTC;

    }
}
