/*
 * Holds the shared test fixtures. Device runs the Model 240 program behind socat on a
 * pseudo-terminal in its own temporary folder. UiForm runs forms on a dedicated STA message-loop
 * thread and reaches their private fields and methods by reflection. Tests create a Device,
 * connect through it, drive forms with Do, Get, Call and Click, and poll with Device.Wait.
 * Parallel runs are disabled for the assembly because tests share the static
 * MainForm.CommandClass, the UI threads and MainFormTests' port counter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelroVik.Tests
{
    // The Model 240 stand-in on a pseudo-terminal, as stubs/Model240/start.sh makes it
    public sealed class Device : IDisposable
    {
        /// <summary>
        /// A new GUID per Device keeps each device's folder, port link, flash file and readings
        /// file apart.
        /// </summary>
        private readonly Process socat;
        public readonly string Port;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "m240test" + Guid.NewGuid().ToString("N"));

        public Device(string options = "", string port = null)
        {
            Directory.CreateDirectory(Folder);
            // Without a given port, the link lives in the folder as "tty"; MainFormTests pass
            // /dev/ttyUSB paths instead.
            Port = port ?? Path.Combine(Folder, "tty");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model240Standin.exe");
            // socat creates a raw, non-echoing pseudo-terminal linked at Port and runs the module
            // program under mono on its other end, passing the flash file, readings file and any
            // options.
            ProcessStartInfo start = new ProcessStartInfo("socat",
                $"PTY,link={Port},raw,echo=0 \"EXEC:mono {exe} --flash {FlashFile} --readings {ReadingsFile} {options}\"") { UseShellExecute = false };
            // LD_PRELOAD is removed from the environment that socat and the module program
            // inherit.
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            socat = Process.Start(start);
            // Process.Start returns before socat has made the link, so the constructor waits for
            // Port to exist.
            Wait(() => File.Exists(Port));
            Thread.Sleep(1000);
        }

        public string FlashFile { get { return Path.Combine(Folder, "flash.bin"); } }
        public string ReadingsFile { get { return Path.Combine(Folder, "readings.txt"); } }

        private readonly List<CommandClass> connections = new List<CommandClass>();

        public CommandClass Connect()
        {
            CommandClass commands = new CommandClass { setport = Port };
            Assert.True(commands.Connect_Port());
            // Each connection is kept so Dispose can disconnect it before the process is killed.
            connections.Add(commands);
            return commands;
        }

        public void Dispose()
        {
            foreach (CommandClass commands in connections)
                commands.Disconnect();
            // socat is stopped with the kill command by process id and then reaped, and the folder
            // with everything the test wrote is deleted.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// The condition is checked every 50 ms for up to 20 seconds by default, and before the
        /// deadline on each pass; an Assert thrown inside the condition fails the test at once.
        /// </summary>
        public static void Wait(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Thread.Sleep(50);
            }
        }
    }

    // Forms on one UI thread (under Xvfb) for the whole run, as in the program, reached through Invoke
    public sealed class UiForm<T> : IDisposable where T : Form
    {
        /// <summary>
        /// Static fields belong to each closed generic type, so each T gets its own UI thread,
        /// shared by every form of that type.
        /// </summary>
        private static readonly Control uiThread = StartUiThread();
        public T Form;

        private static Control StartUiThread()
        {
            Control marshal = null;
            ManualResetEventSlim started = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                // not the test runner's context, which the thread inherits
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                marshal = new Control();
                // Reading Handle creates the control's window on this thread, which Invoke needs
                // in order to marshal calls here.
                IntPtr handle = marshal.Handle;
                // The caller blocks on started, so marshal is assigned before StartUiThread
                // returns it.
                started.Set();
                // Application.Run without a form keeps the message loop going, and the thread is a
                // background thread so it does not keep the process alive.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            started.Wait();
            return marshal;
        }

        public UiForm(Func<T> create)
        {
            Do(() => { Form = create(); Form.Show(); Form.Activate(); });
        }

        public R Do<R>(Func<R> action)
        {
            // Invoke blocks until the action has run on the UI thread, and its object result is
            // cast back to R.
            return (R)uiThread.Invoke(action);
        }

        public void Do(Action action)
        {
            uiThread.Invoke(action);
        }

        public C Get<C>(string name)
        {
            // Looks up a field by name, public or not; only the reference is read, so this runs
            // off the UI thread, and a wrong name makes GetField return null and the call throw.
            return (C)typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Call(string method, params object[] args)
        {
            Do(() => typeof(T).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args));
        }

        public void Click(string control)
        {
            Control target = Get<Control>(control);
            // Calls Control's protected OnClick on the UI thread, raising Click as a mouse click
            // would.
            Do(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { EventArgs.Empty }));
        }

        public void Dispose()
        {
            // Forms that already closed themselves are disposed and are left alone.
            Do(() => { if (!Form.IsDisposed) Form.Close(); });
        }
    }
}
