using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Xunit;

namespace BelroVik.Tests
{
    public class CommandClassTests
    {
        [Fact]
        public void ConnectAndIdnQueryAcceptAModel240()
        {
            using (Device device = new Device())
            {
                CommandClass commands = device.Connect();
                CommandClass.IDN_Values idn = commands.IDN_Query(new CommandClass.IDN_Values());

                Assert.Equal("GoodData", idn.dataStatus);
                Assert.Equal("MODEL240-2P", idn.model);
                Assert.Equal("2400001", idn.instrumentSN);
                Assert.True(commands.Connected);
            }
        }

        [Fact]
        public void IdnQueryRefusesAModuleThatIsNotA240()
        {
            using (Device device = new Device("--model MODEL350"))
            {
                CommandClass commands = device.Connect();

                Assert.Equal("Disconnected", commands.IDN_Query(new CommandClass.IDN_Values()).dataStatus);
                Assert.False(commands.Connected);
            }
        }

        [Fact]
        public void SettingsAreSetAndReadBack()
        {
            using (Device device = new Device())
            {
                CommandClass c = device.Connect();

                c.Set_ModuleName(new CommandClass.Modname_Values { moduleName = "\"Lab 7\"" });
                Assert.Equal("Lab 7", c.MODNAME_Query(new CommandClass.Modname_Values()).moduleName);
                c.Set_Bright(new CommandClass.BRIGT_Values { brightness = "4" });
                Assert.Equal("4", c.BRIGT_Query(new CommandClass.BRIGT_Values()).brightness);
                c.Set_ProfibusAddress(new CommandClass.ADDR_Values { profibusAddress = "42" });
                Assert.Equal("42", c.ADDR_Query(new CommandClass.ADDR_Values()).profibusAddress);

                c.Set_PROFINUM(new CommandClass.Profinum_Values { slotCount = "3" });
                Assert.Equal("3", c.PROFINUM_Query(new CommandClass.Profinum_Values()).slotCount);
                c.SetSlotNum = "3"; c.SetProfibusChannel = "2"; c.SetProfibusUnits = "4";
                c.Set_PROFISLOT();
                c.PROFISLOT_Query();
                Assert.Equal(new[] { "2", "Fahrenheit" }, new[] { c.profibus_channel, c.profibus_units });

                c.Set_PROFISTOP(new CommandClass.Profistop_Values { setting = "0" });
                Assert.Equal("3", c.Profistat_Query().status);
                c.Set_PROFISTOP(new CommandClass.Profistop_Values { setting = "1" });
                Assert.Equal("0", c.Profistat_Query().status);

                c.Set_Intype(new CommandClass.Intype_Values { inputNum = "2", sensorType = "3", autorange = "0", range = "4", current_reversal = "0", tempUnits = "4", inputEnabled = "1" });
                CommandClass.Intype_Values intype = c.INTYPE_Query(new CommandClass.Intype_Values { inputNum = "2" });
                Assert.Equal(new[] { "NTC RTD", "4", "F ", "10" }, new[] { intype.sensorTypeName, intype.range, intype.displayUnits, intype.rangeValue });

                c.Set_Filter(new CommandClass.Filter_Values { inputNum = "2", updateInterval = "25" });
                Assert.Equal("25", c.Filter_Query(new CommandClass.Filter_Values { inputNum = "2" }).updateInterval);
                c.Set_InputName(new CommandClass.INNAME_Values { inputNum = "1", inputName = "Cold head" });
                Assert.Equal("Cold head", c.INNAME_Query(new CommandClass.INNAME_Values { inputNum = "1" }).inputName);

                c.Set_CRVHDR(new CommandClass.CRVHDR_Values { inputNum = "1", inputModel = "DT-670", inputSN = "D12345", inputFormat = "2", inputLimit = "475", inputCoefficient = "1" });
                c.Set_CRVPT(new CommandClass.CRVPT_Values { inputNum = "1", crvptIndex = "1", crvptUnits = "0.0900", crvptTemp = "475.0" });
                CommandClass.CRVHDR_Values header = c.CRVHDR_Query(new CommandClass.CRVHDR_Values { inputNum = "1" });
                Assert.Equal(new[] { "DT-670", "D12345", "2", "475", "1" }, new[] { header.inputModel, header.inputSN, header.inputFormat, header.inputLimit, header.inputCoefficient });
                Assert.Equal(0.09m, c.CRVPT_Query(new CommandClass.CRVPT_Values { inputNum = "1", crvptIndex = "1" }).crvptUnitsDec);

                c.Set_CRVDEL("1");
                Assert.Equal("", c.CRVHDR_Query(new CommandClass.CRVHDR_Values { inputNum = "1" }).inputModel);
                Assert.Equal(0m, c.CRVPT_Query(new CommandClass.CRVPT_Values { inputNum = "1", crvptIndex = "1" }).crvptUnitsDec);

                c.Restore_Defaults();
                Assert.Equal("Lab 7", c.MODNAME_Query(new CommandClass.Modname_Values()).moduleName);
                Assert.Equal("1", c.ADDR_Query(new CommandClass.ADDR_Values()).profibusAddress);
                Assert.Equal("Platinum RTD", c.INTYPE_Query(new CommandClass.Intype_Values { inputNum = "2" }).sensorTypeName);
                Assert.True(c.Connected);
            }
        }

        [Fact]
        public void UpdatePortsReportsReadingsErrorsAndPower()
        {
            using (Device device = new Device())
            {
                File.WriteAllLines(device.ReadingsFile, new[] { "1 0.5 500 32", "2 100.5 273.15 64" });
                CommandClass commands = device.Connect();
                BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                List<CommandClass.Poll_Values> report = null;
                ManualResetEventSlim reported = new ManualResetEventSlim();
                worker.DoWork += (s, e) => commands.UpdatePorts(worker, e, "MODEL240-2P");
                worker.ProgressChanged += (s, e) =>
                {
                    if (report != null) return;
                    report = (List<CommandClass.Poll_Values>)e.UserState;
                    worker.CancelAsync();
                    reported.Set();
                };
                worker.RunWorkerAsync();
                bool gotReport = reported.Wait(20000);
                worker.CancelAsync();
                Device.Wait(() => !worker.IsBusy);

                Assert.True(gotReport);
                Assert.Equal(new[] { "Input 1", "T. OVER", "", "0.500", "V", "10", "5.00", "\u00B5W" },
                    new[] { report[0].inputName, report[0].tempErrorMsg, report[0].sensorErrorMsg, report[0].sensorDisplay, report[0].sensorUOM, report[0].excitationRange, report[0].power, report[0].powerUOM });
                Assert.Equal(new[] { "0.000", "C ", "S. UNDER", "1", "mA", "100.50", "\u00B5W" },
                    new[] { report[1].tempDisplay, report[1].tempUOM, report[1].sensorErrorMsg, report[1].excitationRange, report[1].excitationUOM, report[1].power, report[1].powerUOM });
            }
        }
    }
}
