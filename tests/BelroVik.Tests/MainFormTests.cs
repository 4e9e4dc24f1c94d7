/*
 * Tests the main window, driven on its UI thread, against a device at a /dev/ttyUSB path. Connect
 * opens MainForm, selects the device's entry in the serial device list and clicks the connect
 * button. OnConnectedWindow runs a test's job, then clicks that button again to disconnect and
 * checks that the status labels and reading grid reset. Jobs type into boxes, call key and click
 * handlers by reflection, and poll with Device.Wait until labels, grid cells or the module's
 * stored settings change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using StructCollection;
using Xunit;

namespace BelroVik.Tests
{
    // The main window on its UI thread (Xvfb) against the stand-in on a port the port list shows
    public class MainFormTests
    {
        /// <summary>
        /// Each read of Port takes the next number, so successive devices get /dev/ttyUSB241,
        /// /dev/ttyUSB242 and so on, and no path is reused within a run.
        /// </summary>
        private static int port = 241;

        private static string Port
        {
            get { return "/dev/ttyUSB" + port++; }
        }

        private static UiForm<MainForm> Connect(Device device)
        {
            UiForm<MainForm> ui = new UiForm<MainForm>(() => new MainForm());
            ComboBoxEx ports = ui.Get<ComboBoxEx>("cbSerialDevices");
            // Single throws unless exactly one listed device has this port, so the device must
            // already be listed when the window is created.
            ui.Do(() => ports.SelectedItem = ((List<SerialDevice>)ports.DataSource).Single(d => d.Port == device.Port));
            ui.Click("btnConnectML");
            return ui;
        }

        // the job on a main window connected to the device, disconnected again after it
        private static void OnConnectedWindow(Device device, Action<UiForm<MainForm>> job)
        {
            UiForm<MainForm> ui = Connect(device);
            try
            {
                job(ui);
            }
            finally
            {
                // The connect button toggles, so a second click disconnects; the finally block
                // does this even when the job fails, and the window is then closed.
                ui.Click("btnConnectML");
                Device.Wait(() => !MainForm.CommandClass.Connected);
                Assert.Equal("Disconnected", Text(ui, "lblMeasureLinkStatus"));
                Assert.Equal("Connect MeasureLINK", Text(ui, "btnConnectML"));
                // Cell returns null for a missing row, so this expects the grid to keep a first
                // row whose column 1 is empty after disconnecting.
                Assert.Equal("", Cell(ui, "dataGridView1", 0, 1));
                ui.Dispose();
            }
        }

        // as a user types into a text box: it has the focus
        private static void Type(UiForm<MainForm> ui, string control, string text)
        {
            Control box = ui.Get<Control>(control);
            ui.Do(() => { box.Focus(); box.Text = text; });
        }

        private static string Text(UiForm<MainForm> ui, string control)
        {
            Control c = ui.Get<Control>(control);
            return ui.Do(() => c.Text);
        }

        private static object Cell(UiForm<MainForm> ui, string grid, int row, int column)
        {
            DataGridView g = ui.Get<DataGridView>(grid);
            // Yields null for a row that does not exist yet, so polls can wait for rows to appear
            // instead of throwing.
            return ui.Do(() => g.Rows.Count > row ? g.Rows[row].Cells[column].Value : null);
        }

        [Fact]
        public void ConnectFillsTheModulePanel()
        {
            using (Device device = new Device("", Port))
            {
                OnConnectedWindow(device, ui =>
                {
                    Assert.Equal("Connected", Text(ui, "lblMeasureLinkStatus"));
                    // These are the module panel values the default device reports, read trimmed:
                    // description, serial number, firmware, brightness, PROFIBUS address and
                    // slots, and the channel and unit settings.
                    Assert.Equal(new[] { "Model 240", "2400001", "1.00", "Medium", "1", "2", "1", "Kelvin", "2" },
                        new[] { "txModDescription", "lblModuleSN", "lblFirmware", "ddlbBright", "txProfibusAddress", "ddlbProfibusSlots", "ddlbChannel1", "ddlbUnits1", "ddlbChannel2" }.Select(c => Text(ui, c).Trim()));
                    Assert.False(ui.Do(() => ui.Get<Control>("ddlbChannel3").Enabled));
                    Assert.Equal("http://www.prisadex.example/service", ui.Do(() => ui.Get<LinkLabel>("libLink").Links[0].LinkData));
                });
            }
        }

        [Fact]
        public void PollsAreShownInTheGrid()
        {
            using (Device device = new Device("--model MODEL240-8P", Port))
            {
                // Each readings line gives the input number, a sensor reading and a temperature;
                // input 2's line has one extra field, and the grid is expected to show "T. OVER"
                // for it.
                System.IO.File.WriteAllLines(device.ReadingsFile, new[] { "1 1.0234 77.35", "2 108.2 293.15 32" });
                OnConnectedWindow(device, ui =>
                {
                    Device.Wait(() => "T. OVER".Equals(Cell(ui, "dataGridView1", 1, 2)));
                    // Row 1's columns follow from its reading: 77.35 K shown as "77.350", 1.0234 V
                    // at 10 µA, and 1.0234 × 10 = 10.234 µW, shown as "10.23".
                    Assert.Equal(new object[] { "1", "Input 1", "77.350", "K ", "1.0234", "V", "10", "\u00B5A", "10.23", "\u00B5W" },
                        Enumerable.Range(0, 10).Select(i => Cell(ui, "dataGridView1", 0, i)));

                    // every poll shows one row an input, and a reading changed in the module shows in its row
                    DataGridView grid = ui.Get<DataGridView>("dataGridView1");
                    // Without the extra field, input 2's row must change to "20.000", which equals
                    // 293.15 less 273.15. Every poll checked along the way must still have eight
                    // rows, one per input of the MODEL240-8P device.
                    System.IO.File.WriteAllLines(device.ReadingsFile, new[] { "1 1.0234 77.35", "2 108.2 293.15" });
                    Device.Wait(() =>
                    {
                        Assert.Equal(8, ui.Do(() => grid.Rows.Count));
                        return "20.000".Equals(Cell(ui, "dataGridView1", 1, 2));
                    });
                });
            }
        }

        [Fact]
        public void ModuleAndInputSettingsAreChanged()
        {
            using (Device device = new Device("", Port))
            {
                OnConnectedWindow(device, ui =>
                {
                    Type(ui, "txModDescription", "Lab 7");
                    // The Return key handler commits the typed description, which then appears in
                    // the first cell of dataGridView2.
                    ui.Call("txModDescription_KeyDown", null, new KeyEventArgs(Keys.Return));
                    Device.Wait(() => "Lab 7".Equals(Cell(ui, "dataGridView2", 0, 0)));

                    // Selecting input 1 loads its settings; switching it to Celsius changes its
                    // unit cell in the reading grid to "C " and leaves the radio button checked.
                    ui.Click("sniInput1");
                    Device.Wait(() => Text(ui, "lblSensor") == "Diode");
                    ui.Click("rbCelsius");
                    Device.Wait(() => "C ".Equals(Cell(ui, "dataGridView1", 0, 3)));
                    Assert.True(ui.Do(() => ui.Get<RadioButton>("rbCelsius").Checked));
                });
            }
        }

        [Fact]
        public void ModuleConnectsToProfibus()
        {
            using (Device device = new Device("", Port))
            {
                OnConnectedWindow(device, ui =>
                {
                    // The button toggles the module's PROFIBUS connection, and afterwards its text
                    // offers to disconnect.
                    ui.Click("btnConnectProfibus");
                    Device.Wait(() => Text(ui, "lblProfibusStatus") == "Connected");
                    Assert.Equal("Disconnect module from PROFIBUS", Text(ui, "btnConnectProfibus"));
                });
            }
        }

        [Fact]
        public void AnAddressOutOfRangeShowsItsError()
        {
            using (Device device = new Device("", Port))
            {
                OnConnectedWindow(device, ui =>
                {
                    // The window refuses 200: the error label shows and the box goes back to the
                    // module's address, 1.
                    Type(ui, "txProfibusAddress", "200");
                    ui.Call("txProfibusAddress_KeyDown", null, new KeyEventArgs(Keys.Return));
                    Device.Wait(() => ui.Do(() => ui.Get<Control>("lblProfibusAddrError").Visible));
                    Assert.Equal("1", Text(ui, "txProfibusAddress").Trim());
                });
            }
        }

        [Fact]
        public void AnIntervalOutOfRangeShowsItsError()
        {
            using (Device device = new Device("", Port))
            {
                OnConnectedWindow(device, ui =>
                {
                    ui.Click("sniInput2");
                    Device.Wait(() => Text(ui, "lblSensor") == "Platinum RTD");
                    // An interval of 0 is refused the same way: the error label shows and the box
                    // returns to 100.
                    Type(ui, "txUpdateInterval", "0");
                    ui.Call("txUpdateInterval_KeyDown", null, new KeyEventArgs(Keys.Return));
                    Device.Wait(() => ui.Do(() => ui.Get<Control>("lblErrorMsg").Visible));
                    Assert.Equal("100", Text(ui, "txUpdateInterval").Trim());
                });
            }
        }

        [Fact]
        public void DeleteCurveClearsTheInputsCurve()
        {
            using (Device device = new Device("", Port))
            {
                // The curve is written over a separate connection that is closed before the window
                // connects, so input 1 starts with a DT-670 header and one breakpoint.
                CommandClass commands = device.Connect();
                commands.Set_CRVHDR(new CommandClass.CRVHDR_Values { inputNum = "1", inputModel = "DT-670", inputSN = "D12345", inputFormat = "2", inputLimit = "475", inputCoefficient = "1" });
                commands.Set_CRVPT(new CommandClass.CRVPT_Values { inputNum = "1", crvptIndex = "1", crvptUnits = "0.0900", crvptTemp = "475.0" });
                commands.Disconnect();
                OnConnectedWindow(device, ui =>
                {
                    ui.Click("sniInput1");
                    Device.Wait(() => Text(ui, "lblSensorModel") == "DT-670");
                    // Deleting clears the model label and changes the sensor label to NTC RTD.
                    ui.Click("btnDeleteCurve");
                    Device.Wait(() => Text(ui, "lblSensor") == "NTC RTD");
                    Assert.Equal("", Text(ui, "lblSensorModel"));
                });
                // After the window disconnects, a fresh connection confirms the module itself no
                // longer holds the curve's model; Device.Dispose disconnects that connection.
                Assert.Equal("", device.Connect().CRVHDR_Query(new CommandClass.CRVHDR_Values { inputNum = "1" }).inputModel);
            }
        }
    }
}
