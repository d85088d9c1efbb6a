using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CineStripScanner.Tests
{
    /// <summary>
    /// The Arduino stand-in for all tests: it listens on Ui.Port and logs to Ui.ArduinoLog.
    /// </summary>
    public class Arduino : IDisposable
    {
        private readonly Process socat;

        public Arduino()
        {
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/arduino/arduino.sh"));
            File.Delete(Ui.Port);
            socat = Process.Start(new ProcessStartInfo("sh", script + " " + Ui.Port + " " + Ui.ArduinoLog) { UseShellExecute = false });
            Ui.Pump(() => File.Exists(Ui.Port) && File.Exists(Ui.ArduinoLog), 5000);
        }

        public void Dispose()
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
        }
    }

    [Xunit.CollectionDefinition("ui")]
    public class UiCollection : Xunit.ICollectionFixture<Arduino>
    {
    }

    /// <summary>
    /// Builds the main window as Program.Main does, with the projects in a new temporary folder,
    /// and drives its controls. The Arduino stand-in listens on Port and logs to ArduinoLog.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        public static readonly string ArduinoLog = Path.Combine(Path.GetTempPath(), "cinestrip-tests-arduino.log");
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "cinestrip-" + Guid.NewGuid().ToString("N"));
        protected CineStripScanner Main;
        protected int MessageBoxes;
        private System.Windows.Forms.Timer answering;

        static Ui()
        {
            CineStripScanner.installationDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        }

        protected Ui()
        {
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// The arguments as Program.Main passes them: with a project, missing ones become " ".
        /// </summary>
        protected CineStripScanner Start(params string[] args)
        {
            Func<int, string> arg = i => args.Length > i ? args[i] : (args.Length > 1 ? " " : "");
            Main = new CineStripScanner(args.Length > 0 ? args[0] : "EN", arg(1), arg(2), arg(3), arg(4));
            Main.Show();
            Pump(() => false, 100);
            return Main;
        }

        /// <summary>
        /// Writes a project's parmINI.txt with the given settings line.
        /// </summary>
        protected void Project(string id, string settings)
        {
            Directory.CreateDirectory(Path.Combine(Folder, id, "STRIPS"));
            File.WriteAllText(Path.Combine(Folder, id, "parmINI.txt"), settings + "\n");
        }

        protected static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static string Text(object form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        protected static void Click(object form, string name)
        {
            object item = Get<object>(form, name);
            if (item is Button) ((Button)item).PerformClick();
            else if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else item.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
            Pump(() => false, 50);
        }

        /// <summary>
        /// Types into a box and moves the focus on, so that its Leave handler runs.
        /// </summary>
        protected static void Enter(Form form, string name, string text)
        {
            Control box = Get<Control>(form, name);
            box.Focus();
            box.Text = text;
            form.SelectNextControl(box, true, true, true, true);
            Pump(() => false, 50);
        }

        public static bool Pump(Func<bool> until, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return until();
        }

        /// <summary>
        /// Runs anAction inside the modal loop of the dialog that the click opens.
        /// </summary>
        protected void ClickIntoDialog<T>(object form, string name, Action<T> anAction) where T : Form
        {
            Main.BeginInvoke(new MethodInvoker(delegate
            {
                Pump(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), 5000);
                anAction(Application.OpenForms.OfType<T>().First());
            }));
            Click(form, name);
        }

        /// <summary>
        /// Whether the progress list holds the message aMessage at least times times.
        /// </summary>
        protected bool Logged(int aMessage, int times = 1)
        {
            return Get<ListBox>(Main, "lBxProgress").Items.Cast<object>().Count(i => i.ToString().EndsWith(CineStripScanner.cM.getMessage(aMessage))) >= times;
        }

        /// <summary>
        /// Answers each message box that opens from now on with anAnswer, and counts them in MessageBoxes.
        /// </summary>
        protected void Answer(DialogResult anAnswer)
        {
            answering = new System.Windows.Forms.Timer { Interval = 20 };
            answering.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    MessageBoxes++;
                    box.DialogResult = anAnswer;
                }
            };
            answering.Start();
        }

        protected static string ReadArduinoLog()
        {
            return File.ReadAllText(ArduinoLog);
        }

        protected static string ArduinoLines(string before, int count)
        {
            Pump(() => File.ReadAllText(ArduinoLog).Substring(before.Length).Count(c => c == '\n') >= count, 5000);
            return File.ReadAllText(ArduinoLog).Substring(before.Length);
        }

        public void Dispose()
        {
            if (answering != null) answering.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            if (Main != null && Main.theParmFile != null) Main.theParmFile.CloseParmFile();
            CineStripScanner.theScannerSettingsWindow = null;
            CineStripScanner.theTransDefWindow = null;
            CineStripScanner.theAboutWindow = null;
            CineStripScanner.theHelpWindow = null;
            CineStripScanner.selectedScanner = "";
            ScannerSettings.aPosVerDialog = null;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
