/*
 * Lets the user set up one sensor input in one of three ways: load a custom curve file, load a
 * curve file embedded in the assembly, or use no curve and just pick a sensor type. Each selection
 * handler records its choice in SelectionType, greys out the other two groups and enables OK.
 * btnOK_Click first asks CheckCurrentCurve whether an existing curve may be replaced. Curve loads
 * then run on backgroundWorkerCurve, where Read_File turns the file line by line into CRVDEL,
 * CRVHDR, INTYPE and CRVPT commands through MainForm.CommandClass. The no-curve choice sends
 * CRVDEL and INTYPE directly. The hidden labels lblInputNum and lblCurvePathFile carry the input
 * number and curve location between the handlers.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using System.Reflection;
using System.IO;

namespace BelroVik
{
    public partial class SensorForm : MetroForm
    {
        /// <summary>
        /// Set only by Parse_Standard; textReader holds the embedded resource stream there and is
        /// disposed by its using block.
        /// </summary>
        private System.Reflection.Assembly _assembly;
        private System.IO.StreamReader textReader;
        /// <summary>
        /// Holds one of the four constants below. The selection handlers and ResetFields write it;
        /// btnOK_Click and the worker's DoWork read it to choose a path.
        /// </summary>
        public int SelectionType;
        public const int NoSelection = 0;
        public const int NoCurve = 1;
        public const int StandardCurve = 2;
        public const int CustomCurve = 3;
        /// <summary>
        /// Static, so the completion handler can reach the window that btnOK_Click created and
        /// close it.
        /// </summary>
        public static ProgressForm progressForm { get; set; }

        /// <summary>
        /// The input number is kept in a hidden label and trimmed before every command that is
        /// sent. OK stays disabled until one of the selection handlers enables it.
        /// </summary>
        public SensorForm(string inputNum)
        {
            InitializeComponent();
            lblInputNum.Text = inputNum;
            btnOK.Enabled = false;
            ddlbStdCurve.SelectedIndex = 0;
            ddlbSensor.SelectedIndex = 0;
            this.SelectionType = NoSelection; 
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hides the chosen file name and blocks Browse. Used when a standard curve or a sensor
        /// type is chosen.
        /// </summary>
        public void DisableCustomCurveFields()
        {
            lblCurveFileName.Visible = false;
            lblCustomCurve.Enabled = false;
            btnBrowse.Enabled = false;
        }

        private void DisableStdCurveFields()
        {
            lblStdCurve.Enabled = false;
            ddlbStdCurve.Enabled = false;
        }

        private void DisableNoCurveFields()
        {
            lblNoCurve.Enabled = false;
            ddlbSensor.Enabled = false;
        }

        /// <summary>
        /// Re-enables all three groups, disables OK and returns to NoSelection. Combo selections
        /// and label texts are left as they are, so callers clear the labels themselves.
        /// </summary>
        public void ResetFields()
        {
            lblCurveFileName.Visible = true;
            lblCustomCurve.Enabled = true;
            btnBrowse.Enabled = true;
            lblStdCurve.Enabled = true;
            ddlbStdCurve.Enabled = true;
            lblNoCurve.Enabled = true;
            ddlbSensor.Enabled = true;
            btnOK.Enabled = false;
            this.SelectionType = NoSelection;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // False only when a curve exists and the user answers No; then nothing is sent and the
            // form stays open.
            bool confirmReplacement = CheckCurrentCurve();
            if (confirmReplacement == false) { } // User selected No to replacement
            // See what type of load curve selected
            // Standard or custom curve
            else if (SelectionType == CustomCurve || SelectionType == StandardCurve)
            {
                // For a standard curve the argument is a manifest resource name, for a custom one
                // a file path. The form stays disabled until RunWorkerCompleted enables it again.
                backgroundWorkerCurve.RunWorkerAsync(lblCurvePathFile.Text.Trim());
                progressForm = new ProgressForm();
                progressForm.Text = "Loading Curve";
                progressForm.Show();
                this.Enabled = false;
            }
            // No curve is being used
            else if (SelectionType == NoCurve)
            {
                // The curve for this input is deleted first. INTYPE is then filled by combo index,
                // where 1, 2 and 3 match the Diode, Platinum RTD and NTC RTD items.
                CommandClass.Intype_Values _intypeValues = new CommandClass.Intype_Values();
                _intypeValues.inputNum = lblInputNum.Text.Trim();
                MainForm.CommandClass.Set_CRVDEL(_intypeValues.inputNum);
                // Select sensor type from dropdown box
                // Diode
                if (ddlbSensor.SelectedIndex == 1)
                {
                    _intypeValues = DiodeSettings(_intypeValues);
                }
                // Platinum RTD
                else if (ddlbSensor.SelectedIndex == 2)
                {
                    _intypeValues = PlatRTDSettings(_intypeValues);
                }
                // NTC RTD - operational amplifier curve type
                else if (ddlbSensor.SelectedIndex == 3)
                {
                    _intypeValues = NTCSettings(_intypeValues);
                }
                // Default
                else
                {
                    MessageBoxEx.Show("Invalid sensor selection. Select a sensor.",
                            "Add/Replace Sensor", MessageBoxButtons.OK);
                }
                MainForm.CommandClass.Set_Intype(_intypeValues);
                this.Close(); 
            }
            // No user selection
            else
            {
                MessageBoxEx.Show("Invalid sensor selection. Select a sensor or click Cancel to exit.",
                    "Add/Replace Sensor", MessageBoxButtons.OK);
                this.Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Anything thrown here, such as the InvalidDataException from
        /// Read_File or a file-open error in Parse_Custom, comes back as e.Error.
        /// </summary>
        private void backgroundWorkerCurve_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string curveFile = (string)e.Argument;
            
            if (SelectionType == CustomCurve)
            { Parse_Custom(curveFile); }
            else if (SelectionType == StandardCurve)
            { Parse_Standard(curveFile); }
        }

        /// <summary>
        /// Runs back on the UI thread. It closes the progress window, shows any error and then
        /// closes this form whether or not the load succeeded.
        /// </summary>
        private void backgroundWorkerCurve_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressForm.progressBar1.Visible = false;
            progressForm.Close();
            this.Enabled = true;
            if (e.Error != null)
                MessageBoxEx.Show(e.Error.Message, "Loading Curve", MessageBoxButtons.OK);
            this.Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // On OK the short file name is shown and the full path goes into the hidden label that
            // btnOK_Click passes to the worker. On cancel both are cleared and every group is
            // enabled again.
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Set curvefile location label
                lblCurvePathFile.Text = ""; 
                lblCurveFileName.Text = ""; 
                lblCurveFileName.Text = openFileDialog1.SafeFileName;
                lblCurvePathFile.Text = openFileDialog1.FileName; 
                lblCurveFileName.Visible = true;
                // Disable user selection comboboxes and labels
                DisableStdCurveFields();
                DisableNoCurveFields();
                btnOK.Enabled = true;
                this.SelectionType = CustomCurve;
            }
            else
            {
                lblCurvePathFile.Text = ""; 
                lblCurveFileName.Text = "";
                ResetFields();
            }
        }

        /// <summary>
        /// Index 0 ("Select curve") resets the form. Indexes 1 to 6 map to embedded resource names
        /// in the same order as the combo items. Both labels are cleared first, so a path from an
        /// earlier pick cannot remain.
        /// </summary>
        private void ddlbStdCurve_SelectedValueChanged(object sender, EventArgs e)
        {
            // Set user selection path
            lblCurvePathFile.Text = ""; 
            lblCurveFileName.Text = "";
            if (ddlbStdCurve.SelectedIndex == 0)
            {
                ResetFields();
            }
            else
            {
                if (ddlbStdCurve.SelectedIndex == 1)
                    lblCurvePathFile.Text = "BelroVik.Resources.PrisaDex - DT-400 Series Diode.340";
                if (ddlbStdCurve.SelectedIndex == 2)
                    lblCurvePathFile.Text = "BelroVik.Resources.PrisaDex - DT-600 Series Diode.340";
                else if (ddlbStdCurve.SelectedIndex == 3)
                    lblCurvePathFile.Text = "BelroVik.Resources.PrisaDex - PT-100 Series RTD.340";
                else if (ddlbStdCurve.SelectedIndex == 4)
                    lblCurvePathFile.Text = "BelroVik.Resources.IEC 60751 - PT100 Platinum RTD.340";
                else if (ddlbStdCurve.SelectedIndex == 5)
                    lblCurvePathFile.Text = "BelroVik.Resources.IEC 60751 - PT1000  Platinum RTD .340";
                else if (ddlbStdCurve.SelectedIndex == 6)
                    lblCurvePathFile.Text = "BelroVik.Resources.PrisaDex - Simulated Sensor - NTC.340";
                //Disable user selection comboboxes and labels for custom seleciton boxes
                DisableCustomCurveFields();
                DisableNoCurveFields();
                btnOK.Enabled = true; 
                this.SelectionType = StandardCurve;
            }
        }

        /// <summary>
        /// Index 0 ("Select sensor") resets the form; 1 to 3 switch to no-curve mode. The items'
        /// Value strings are not read here, and btnOK_Click goes by SelectedIndex.
        /// </summary>
        private void ddlbSensor_SelectedValueChanged(object sender, EventArgs e)
        {
            // If default is selected
            if (ddlbSensor.SelectedIndex == 0)
            {
                ResetFields();
            }
            //Disable users selection program filed labels
            else
            {
                DisableCustomCurveFields();
                DisableStdCurveFields();
                btnOK.Enabled = true; 
                this.SelectionType = NoCurve;
            }
        }

        /// <summary>
        /// Reads point 1 of the curve on this input. A positive crvptUnitsDec is taken to mean a
        /// curve is present, and only then is the user asked. It returns true when there is no
        /// curve or the user answers Yes.
        /// </summary>
        public bool CheckCurrentCurve()
        {
            CommandClass.CRVPT_Values _crvptValues = new CommandClass.CRVPT_Values();
            _crvptValues.inputNum = lblInputNum.Text.Trim();
            _crvptValues.crvptIndex = "1";         
            _crvptValues = MainForm.CommandClass.CRVPT_Query(_crvptValues);
            // Determine if curve exists, prompt user with a replacement warning
            if (_crvptValues.crvptUnitsDec > 0)
            {
                DialogResult _replaceMsgBox = MessageBoxEx.Show("   Replacing  existing  curve. \r\n\r\n   Would you like to continue?",
                    "Replace Curve?", MessageBoxButtons.YesNo);
                if (_replaceMsgBox == DialogResult.No)
                {
                    return false; 
                }
                else return true;  
            }
            else return true;
        }

        /// <summary>
        /// If the resource name is unknown, GetManifestResourceStream returns null and the
        /// StreamReader constructor throws. The catch shows the message and returns before any
        /// command is sent.
        /// </summary>
        public void Parse_Standard(string _curveFile)
        {
            try
            {
                // Find curve file in resources
                _assembly = Assembly.GetExecutingAssembly();
                textReader = new StreamReader(_assembly.GetManifestResourceStream(_curveFile));

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Error: " + ex.ToString(), "Error", MessageBoxButtons.OK); 
                return;
            }
            // CRVHDR values
            CommandClass.CRVHDR_Values _setCrvhdrValues = new CommandClass.CRVHDR_Values();
            _setCrvhdrValues.inputNum = lblInputNum.Text.Trim();
            
            using (textReader)
             {
                string line = "";
                // Lines are numbered from 1 because Read_File picks header fields by line
                // position.
                int counter = 1; 
                    while ((line = textReader.ReadLine()) != null)
                    {                        
                        Read_File(_setCrvhdrValues, counter, line );
                        counter ++; 
                    }
                    textReader.ReadToEnd(); 
                }
        }

        /// <summary>
        /// Same loop as Parse_Standard but reads a file path. A file that cannot be opened is not
        /// caught here and reaches the completion handler as e.Error.
        /// </summary>
        public void Parse_Custom(string _curveFile)
        {
            // CRVHDR values
            CommandClass.CRVHDR_Values _setCrvhdrValues = new CommandClass.CRVHDR_Values();
            _setCrvhdrValues.inputNum = lblInputNum.Text.Trim();

            using (StreamReader sw = new StreamReader(_curveFile))
            {
                string line = "";
                int counter = 1;
                while ((line = sw.ReadLine()) != null)
                {
                    Read_File(_setCrvhdrValues, counter, line);
                    counter ++; 
                }
                sw.ReadToEnd(); 
            }
        }

        public void Read_File(CommandClass.CRVHDR_Values _setCrvhdrValues, int _counter, string _line)
        {
                    // Input name line 1
                    if (_counter == 1)
                    { _setCrvhdrValues.inputModel = _line.Substring(16).Trim(); } 
                    // Input serial line 2 
                    if (_counter == 2)
                    { _setCrvhdrValues.inputSN = _line.Substring(16).Trim(); }
                    // Format line 3
                    if (_counter == 3)
                    { _setCrvhdrValues.inputFormat = _line.Substring(16, 1).Trim(); }
                    // Limit value line 4
                    if (_counter == 4)
                    { _setCrvhdrValues.inputLimit = _line.Substring(16, 7).Trim(); }
                    // Coeff line 5
                    if (_counter == 5)
                    { _setCrvhdrValues.inputCoefficient = _line.Substring(26, 2).Trim(); }
                    // Line 6 is the header metadata - Set the CRVHDR & commit. 
                    // Change sensor settings to curve type
                    if (_counter == 6)
                    {
                        // The old curve is deleted and the new header sent before INTYPE. So if
                        // the format check below throws, CRVDEL and CRVHDR have already gone out,
                        // but no points have.
                        MainForm.CommandClass.Set_CRVDEL(_setCrvhdrValues.inputNum);
                        MainForm.CommandClass.Set_CRVHDR(_setCrvhdrValues);
                        // Setup INTYPE for curve
                        CommandClass.Intype_Values _intypeValues = new CommandClass.Intype_Values();
                        _intypeValues.inputNum = lblInputNum.Text.Trim();
                        // Diode curve type
                        if (_setCrvhdrValues.inputFormat == "2")
                            _intypeValues = DiodeSettings(_intypeValues);
                        else if (_setCrvhdrValues.inputFormat == "3")
                            _intypeValues = PlatRTDSettings(_intypeValues);
                        else if (_setCrvhdrValues.inputFormat == "4")
                            _intypeValues = NTCSettings(_intypeValues);
                        else
                            throw new InvalidDataException("Invalid curve file. Select a different curve file and try again.");
                        MainForm.CommandClass.Set_Intype(_intypeValues);
                    }

                    // CRVPT curve values from line 10 onward
                    if (_counter > 9 && _line.Trim() != "")
                    {
                        // Padding to 26 characters keeps Substring(19, 7) inside the string on
                        // short lines. For example, a 20-character line gets six spaces, which
                        // Trim then removes from the temperature field.
                        _line = _line.PadRight(26);
                        // Intialize values
                        CommandClass.CRVPT_Values _setCrvptvalues = new CommandClass.CRVPT_Values();
                        _setCrvptvalues.inputNum = lblInputNum.Text.Trim();
                        // Columns 0–2 hold the point index, 5–17 the sensor units and 19–25 the
                        // temperature.
                        _setCrvptvalues.crvptIndex = _line.Substring(0, 3).Trim();
                        _setCrvptvalues.crvptUnits = _line.Substring(5, 13).Trim();
                        _setCrvptvalues.crvptTemp = _line.Substring(19, 7).Trim();

                        MainForm.CommandClass.Set_CRVPT(_setCrvptvalues);
                    }
        }


        /// <summary>
        /// Configures the diode sensor settings
        /// </summary>
        /// <param name="_intypeValues"></param>
        /// <returns></returns>
        public CommandClass.Intype_Values DiodeSettings(CommandClass.Intype_Values _intypeValues)
        {
            // The diode is the only type here with current_reversal "0"; platinum RTD and NTC both
            // set it to "1".
            _intypeValues.sensorType = "1";
            _intypeValues.autorange = "0";
            _intypeValues.range = "0";
            _intypeValues.current_reversal = "0";
            _intypeValues.tempUnits = "1";
            _intypeValues.inputEnabled = "1";
            return _intypeValues;
        }

        /// <summary>
        /// Configures the platinum RTD sensor settings
        /// </summary>
        /// <param name="_intypeValues"></param>
        /// <returns></returns>
        public CommandClass.Intype_Values PlatRTDSettings(CommandClass.Intype_Values _intypeValues)
        {
            _intypeValues.sensorType = "2";
            _intypeValues.autorange = "0";
            _intypeValues.range = "0";
            _intypeValues.current_reversal = "1";
            _intypeValues.tempUnits = "1";
            _intypeValues.inputEnabled = "1";
            return _intypeValues;
        }

        /// <summary>
        /// Configures the NTC sensor settings
        /// </summary>
        /// <param name="_intypeValues"></param>
        /// <returns></returns>
        public CommandClass.Intype_Values NTCSettings(CommandClass.Intype_Values _intypeValues)
        {
            _intypeValues.sensorType = "3";
            // NTC is the only type that turns autorange on; the other two leave it at "0".
            _intypeValues.autorange = "1";
            _intypeValues.range = "0";
            _intypeValues.current_reversal = "1";
            _intypeValues.tempUnits = "1";
            _intypeValues.inputEnabled = "1";
            return _intypeValues;
        }
    }
}
