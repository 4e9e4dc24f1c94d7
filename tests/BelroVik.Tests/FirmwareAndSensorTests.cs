/*
 * Tests firmware upgrades from zip packages and the Add/Replace Sensor dialog, each against a
 * fresh Device. Firmware packages are built on disk from a structure.xml and an image and passed
 * to FWUpdateHelper.updateFirmware on the test thread. The status it leaves in the work arguments
 * is checked, along with the device's flash file. The sensor tests point the static
 * MainForm.CommandClass at the device, open SensorForm on its UI thread through UiForm and press
 * OK by reflection. They then read the curve header, points and sensor type back over that same
 * connection. A short serial controller test sends an identification query and a command sequence
 * over a raw connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace BelroVik.Tests
{
    public class FirmwareUpgradeTests
    {
        /// <summary>
        /// Writes name/structure.xml naming the instrument, version 1.01 and the main processor's
        /// image file, but always stores the image as m240.bin, so any other filename points at an
        /// image the package lacks. The folder is zipped to a sibling name.zip inside the device
        /// folder, which Device.Dispose deletes.
        /// </summary>
        private static string Zip(Device device, string name, string instrument, string filename, byte[] image)
        {
            string folder = Path.Combine(device.Folder, name);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "structure.xml"), "<Firmware><Instrument>" + instrument + "</Instrument><Version>1.01</Version>"
                + "<MainProcessor><Filename>" + filename + "</Filename></MainProcessor></Firmware>");
            File.WriteAllBytes(Path.Combine(folder, "m240.bin"), image);
            ZipFile.CreateFromDirectory(folder, folder + ".zip");
            return folder + ".zip";
        }

        // as MainForm's backgroundWorkerFW runs it
        private static FWUpdateHelper.UpgradeStatus Upgrade(CommandClass commands, string zip)
        {
            // updateFirmware gets a new worker, the zip's bare file name and its full path, runs
            // on the test thread and leaves its UpgradeStatus in e.Result, which the cast unwraps.
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            new FWUpdateHelper(commands.comPort).updateFirmware(new BackgroundWorker(), e, Path.GetFileName(zip), zip);
            return (FWUpdateHelper.UpgradeStatus)e.Result;
        }

        [Fact]
        public void AValidZipIsFlashedAndTheModuleRestarts()
        {
            using (Device device = new Device())
            {
                byte[] image = new byte[70000];
                new Random(1).NextBytes(image);
                CommandClass commands = device.Connect();

                FWUpdateHelper.UpgradeStatus status = Upgrade(commands, Zip(device, "good", "MODEL240", "m240.bin", image));

                // A good package must pass its checks and finish flashing, and the flash file must
                // then hold exactly the 70000-byte image.
                Assert.True(status.fwGoodFile);
                Assert.True(status.fwSuccess);
                Device.Wait(() => File.Exists(device.FlashFile));
                Assert.Equal(image, File.ReadAllBytes(device.FlashFile));
                // After the module restarts, the same CommandClass must still get a GoodData
                // identification answer, so the connection survives the upgrade.
                Assert.Equal("GoodData", commands.IDN_Query(new CommandClass.IDN_Values()).dataStatus);
            }
        }

        [Fact]
        public void AZipForAnotherInstrumentOrWithoutItsImageIsRefused()
        {
            using (Device device = new Device())
            {
                CommandClass commands = device.Connect();

                // MODEL350 does not match the device's MODEL240, and m241.bin names an image the
                // zip lacks. Both must be refused before anything is flashed, so no flash file
                // appears and the connection still answers.
                Assert.False(Upgrade(commands, Zip(device, "other", "MODEL350", "m240.bin", new byte[10])).fwGoodFile);
                Assert.False(Upgrade(commands, Zip(device, "missing", "MODEL240", "m241.bin", new byte[10])).fwGoodFile);
                Assert.Equal("GoodData", commands.IDN_Query(new CommandClass.IDN_Values()).dataStatus);
                Assert.False(File.Exists(device.FlashFile));
            }
        }
    }

    // SensorForm (Add/Replace Sensor) on the UI thread, loading into the stand-in through MainForm.CommandClass
    public class SensorFormTests
    {
        /// <summary>
        /// These helpers use the static MainForm.CommandClass, the same connection the dialog uses,
        /// so each test sets it first.
        /// </summary>
        private static CommandClass.CRVHDR_Values Header(string input)
        {
            return MainForm.CommandClass.CRVHDR_Query(new CommandClass.CRVHDR_Values { inputNum = input });
        }

        private static string Point(string input, int index)
        {
            CommandClass.CRVPT_Values point = MainForm.CommandClass.CRVPT_Query(new CommandClass.CRVPT_Values { inputNum = input, crvptIndex = index.ToString() });
            // Joins units and temperature with a comma, e.g. "20.0000,40.000" for breakpoint 1 of
            // the custom curve.
            return point.crvptUnits + "," + point.crvptTemp;
        }

        private static string SensorType(string input)
        {
            return MainForm.CommandClass.INTYPE_Query(new CommandClass.Intype_Values { inputNum = input }).sensorType;
        }

        // a custom curve file, with the given data format line, chosen as Browse chooses it
        private static UiForm<SensorForm> CustomCurve(Device device, string formatLine)
        {
            // The file has a header of model, serial number, the given format line, setpoint
            // limit, coefficient and breakpoint count, followed by three breakpoints; only the
            // format line varies between tests.
            string file = Path.Combine(device.Folder, "custom.340");
            File.WriteAllLines(file, new[]
            {
                "Sensor Model:   PT-103", "Serial Number:  P0001", formatLine,
                "SetPoint Limit: 800.0      (Kelvin)", "Temperature coefficient:  2 (Positive)", "Number of Breakpoints:   3",
                "", "No.   Units      Temperature (K)", "",
                "  1  20.0000        40.000", "  2  100.000       273.150", "  3  300.000       800.000",
            });
            UiForm<SensorForm> ui = new UiForm<SensorForm>(() => new SensorForm("1"));
            // Setting the path label and SelectionType on the UI thread leaves the form as Browse
            // leaves it, without opening a file dialog.
            ui.Do(() => { ui.Get<Label>("lblCurvePathFile").Text = file; ui.Form.SelectionType = SensorForm.CustomCurve; });
            return ui;
        }

        // OK loads the curve on the dialog's background worker, which closes the dialog when done
        private static void ClickOK(UiForm<SensorForm> ui)
        {
            ui.Call("btnOK_Click", null, EventArgs.Empty);
            // Disposal is polled on the UI thread because the background worker closes the dialog
            // some time after the click handler returns.
            Device.Wait(() => ui.Do(() => ui.Form.IsDisposed));
        }

        [Fact]
        public void ACustomCurveFileIsLoaded()
        {
            using (Device device = new Device())
            {
                MainForm.CommandClass = device.Connect();
                ClickOK(CustomCurve(device, "Data Format:    3      (Ohms/Kelvin)"));

                CommandClass.CRVHDR_Values header = Header("1");
                // Each header field comes straight from the file: model, serial number, format 3,
                // limit 800.0 and coefficient 2.
                Assert.Equal(new[] { "PT-103", "P0001", "3", "800.0", "2" }, new[] { header.inputModel, header.inputSN, header.inputFormat, header.inputLimit, header.inputCoefficient });
                // Loading the curve also leaves input 1's sensor type at "2", and all three
                // breakpoints are stored in order.
                Assert.Equal("2", SensorType("1"));
                Assert.Equal(new[] { "20.0000,40.000", "100.000,273.150", "300.000,800.000" }, new[] { Point("1", 1), Point("1", 2), Point("1", 3) });
            }
        }

        [Fact]
        public void EachStandardCurveIsEmbeddedAndOneLoads()
        {
            using (Device device = new Device())
            {
                MainForm.CommandClass = device.Connect();
                UiForm<SensorForm> ui = new UiForm<SensorForm>(() => new SensorForm("2"));
                ComboBoxEx curves = ui.Get<ComboBoxEx>("ddlbStdCurve");
                // Selecting indices 1 to 6 in turn makes the dialog show each standard curve's
                // resource name in the path label; the last one, index 6, stays selected for OK.
                string[] names = Enumerable.Range(1, 6).Select(i => ui.Do(() =>
                {
                    curves.SelectedIndex = i;
                    return ui.Get<System.Windows.Forms.Label>("lblCurvePathFile").Text;
                })).ToArray();
                // Every shown name must open as a manifest resource of the program's assembly.
                Assert.All(names, name => Assert.NotNull(typeof(MainForm).Assembly.GetManifestResourceStream(name)));

                ClickOK(ui);

                // The loaded standard curve's serial number contains "Standard", input 2's type
                // becomes "3", and breakpoint 10 reads 6.82362 at 200.000.
                Assert.Contains("Standard", Header("2").inputSN);
                Assert.Equal("3", SensorType("2"));
                Assert.Equal("6.82362,200.000", Point("2", 10));
            }
        }

        [Theory]
        [InlineData("Data Format:    7      (Unknown)")]
        [InlineData("Data Format:")]
        public void ABadCurveFileIsReportedAndNothingIsLoaded(string formatLine)
        {
            using (Device device = new Device())
            {
                MainForm.CommandClass = device.Connect();
                UiForm<SensorForm> ui = CustomCurve(device, formatLine);
                ui.Call("btnOK_Click", null, EventArgs.Empty);

                // the dialog reports the error once the progress form has closed, then closes
                Form box = null;
                // The error box is found among the open forms by its "Loading Curve" title,
                // skipping the ProgressForm that has the same title; the lookup runs on the UI
                // thread, where those forms live.
                Device.Wait(() => (box = ui.Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Loading Curve" && !(f is ProgressForm)))) != null);
                ui.Do(() => box.Close());
                Device.Wait(() => ui.Do(() => ui.Form.IsDisposed));

                // Input 1 keeps sensor type "1" and its first point still reads "0,0", so a
                // refused file writes nothing.
                Assert.Equal("1", SensorType("1"));
                Assert.Equal("0,0", Point("1", 1));
            }
        }

        [Fact]
        public void NoCurveSetsTheSensorType()
        {
            using (Device device = new Device())
            {
                MainForm.CommandClass = device.Connect();
                UiForm<SensorForm> ui = new UiForm<SensorForm>(() => new SensorForm("1"));
                // With index 2 chosen and no curve, the dialog is already disposed when the click
                // handler returns, so this path waits on no background load; the type becomes "2".
                ui.Do(() => ui.Get<ComboBoxEx>("ddlbSensor").SelectedIndex = 2);
                ui.Call("btnOK_Click", null, EventArgs.Empty);
                Assert.True(ui.Do(() => ui.Form.IsDisposed));

                Assert.Equal("2", SensorType("1"));
            }
        }
    }

    public class SerialControllerTests
    {
        [Fact]
        public void SerialControllerSendsReadsAndWaits()
        {
            using (Device device = new Device())
            {
                SerialController controller = new SerialController();
                Assert.True(controller.connect(device.Port));
                Assert.True(controller.sendCommand("*IDN?\n"));
                // Polls receiveResponse until a reply begins with the device's identification,
                // failing after 20 seconds.
                Device.Wait(() => controller.receiveResponse().StartsWith("PRISADEX,MODEL240-2P"));

                controller.sendCommand("CALPGM\n");
                controller.sendCommand("#");
                // The test passes once waitForResponseMatching returns after '>' arrives.
                controller.waitForResponseMatching('>');
            }
        }
    }
}
