using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ImuLib;

namespace ImuLogger.Tests
{
    /// <summary>
    /// Runs the program's main window on a UI thread of its own, in a fresh working folder (where
    /// the COM links and the log folder are), with a settings copy behind the licence check and
    /// simulated IMUs from stubs/. Message boxes are answered OK and their texts kept.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        public static readonly string Repo = FindRepo();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "imu-test-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        /// <summary>Handles another dialog (Config, License) when it opens; true when done with it.</summary>
        public Func<Form, bool> OnDialog;
        public Main Main;
        private readonly List<Process> _sims = new List<Process>();
        private readonly string _iniName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);

        public Harness(Action<IniCtrl> settings = null)
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImuLogger.ini"), IniPath, true);
            IniCtrl ini = new IniCtrl();
            ini.Open(_iniName);
            IniCtrl._sectLog.Agree = 311;
            if (settings != null)
            {
                settings(ini);
            }
            ini.Save();
        }

        public string IniPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _iniName + ".ini"); } }
        public string LogFolder { get { return Path.Combine(Folder, "Log"); } }

        /// <summary>Starts a simulated IMU on COM port, its received frames logged to SentLog(port).</summary>
        public void Sim(int port, params string[] options)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", string.Join(" ", new[] { Path.Combine(Repo, "stubs", "imu_sim.py"),
                "--link", Path.Combine(Folder, "COM" + port), "--log", SentLog(port) }.Concat(options)));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process sim = Process.Start(info);
            _sims.Add(sim);
            if (sim.StandardOutput.ReadLine() != "ready")
            {
                throw new InvalidOperationException("the simulated IMU did not start");
            }
        }

        public string SentLog(int port)
        {
            return Path.Combine(Folder, "sent" + port + ".log");
        }

        /// <summary>The frames the simulated IMU on port has received, one "FE 01 00" line each.</summary>
        public string[] Sent(int port)
        {
            return File.Exists(SentLog(port)) ? File.ReadAllLines(SentLog(port)) : new string[0];
        }

        /// <summary>
        /// Runs body on the UI thread, which all tests share, with the dialog watcher; then closes
        /// the links and windows the program left open.
        /// </summary>
        public void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();
                watcher.Interval = 50;
                Stopwatch time = Stopwatch.StartNew();
                watcher.Tick += (s, e) => Watch(time.ElapsedMilliseconds > 60000);
                watcher.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    watcher.Dispose();
                    Close();
                    done.Set();
                }
            });
            if (!done.Wait(120000))
            {
                throw new TimeoutException("the UI thread did not finish");
            }
            if (error != null)
            {
                error.Throw();
            }
        }

        private void Close()
        {
            if (Main != null)
            {
                foreach (Serial serial in Get<Serial[]>("_serials").Where(serial => serial != null))
                {
                    serial.Close();
                }
                Pump(() => false, 200);
                foreach (string graph in new[] { "_g", "_ga", "_ge" })
                {
                    Get<Form>(graph)?.Dispose();
                }
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
        }

        private static readonly BlockingCollection<Action> Work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>Answers message boxes and hands dialogs to OnDialog; late in a test, a dialog
        /// still open is cancelled, so that the test ends and the UI thread is free again.</summary>
        private void Watch(bool late)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else if (form.Modal && OnDialog != null && OnDialog(form))
                {
                    OnDialog = null;
                }
                else if (form.Modal && late)
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>Creates and shows the main window; start-up identification begins.</summary>
        public Main Start()
        {
            Main = new Main();
            Main.Show();
            return Main;
        }

        /// <summary>Processes window messages until done holds or the time is up.</summary>
        public static bool Pump(Func<bool> done, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>Starts the main window and waits until start-up identification has ended.</summary>
        public void StartIdentified()
        {
            Start();
            Pump(() => Text("txDataOutputRate") != "" && !Get<System.Windows.Forms.Timer>("timImuSetting").Enabled, 20000);
        }

        /// <summary>Clicks the button of the window that shows text; true.</summary>
        public static bool Press(Control window, string text)
        {
            Controls(window).OfType<Button>().First(b => b.Text == text).PerformClick();
            return true;
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public T Get<T>(string field)
        {
            return Field<T>(Main, field);
        }

        /// <summary>A field of a window of the program, private ones included.</summary>
        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Dispose()
        {
            foreach (Process sim in _sims)
            {
                if (!sim.HasExited)
                {
                    sim.Kill();
                }
                sim.WaitForExit();
            }
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Folder, true);
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "imu_sim.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
