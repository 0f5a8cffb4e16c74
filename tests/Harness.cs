/*
 * Supplies the test plumbing. Ui runs each test body on a single STA thread and rethrows its
 * failure. App builds Form1 in a throwaway working folder with an edited init.txt, and answers its
 * message boxes from a timer. App reaches the form's private fields, controls and methods by
 * reflection, pumps WinForms messages while waiting, and reads the device simulators' logs from
 * byte offsets. Dispose closes the serial ports before the form, so the next test can open the
 * same devices. Tests run one at a time, because they share that thread, the process working
 * directory and the devices.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace demo_form.Tests
{
    /// <summary>
    /// Runs each test body on one STA thread that owns every form, as Program's Main thread does.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// The queue of bodies; the single consumer thread runs them in order, one at a time.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // The thread loops forever over the queue; being a background thread, it does not keep
            // the test process alive.
            Thread t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        public static void Run(Action body)
        {
            // The body's exception is captured here and rethrown on the caller's thread after done
            // is set.
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            // A test stuck in the UI thread is reported by name instead of stalling the run.
            if (!done.WaitOne(TimeSpan.FromMinutes(3))) throw new TimeoutException("the UI thread did not finish the test");
            // ExceptionDispatchInfo keeps the original stack trace, so an assertion failure points
            // into the test body.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// The real Form1, built in a fresh working folder holding the files the build ships (init.txt,
    /// KEPS, motor profiles). Message boxes are answered by Answer and their texts kept in Boxes.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        /// The test assembly's folder, where the build places init.txt, KEPS and the other shipped
        /// files.
        /// </summary>
        public static readonly string Shipped = Path.GetDirectoryName(typeof(App).Assembly.Location) + Path.DirectorySeparatorChar;
        /// <summary>Where stubs/devices/start.sh puts the device stand-ins' ports and logs.</summary>
        public static readonly string Sims = Environment.GetEnvironmentVariable("EME_SIM_DIR") ?? "/tmp/eme";
        public readonly string Dir;
        public readonly Form1 Form;
        /// <summary>
        /// Every message box text, in the order shown; tests search it for prompts.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Chooses each box's reply from its text. It is swapped during construction and Dispose.
        /// </summary>
        public Func<string, DialogResult> Answer;
        /// <summary>
        /// A WinForms timer, so its ticks also run inside a modal MessageBox loop on the same
        /// thread; that is how boxes get answered.
        /// </summary>
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Each box is answered once, even if it is seen on several ticks before it closes.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly string oldDir = Environment.CurrentDirectory;

        /// <param name="connect">the answer to both startup questions</param>
        /// <param name="init">init.txt lines to replace, by key</param>
        public App(bool connect = false, params string[] init)
        {
            // A fresh GUID folder per App, so tests never share config files.
            Dir = Path.Combine(Path.GetTempPath(), "eme-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            foreach (string f in Directory.GetFiles(Shipped, "*.txt"))
                File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
            foreach (string f in Directory.GetFiles(Path.Combine(Shipped, "KEPS"), "*", SearchOption.AllDirectories))
            {
                // Keeps the path under KEPS relative to Shipped, so the tree is rebuilt the same
                // way in Dir.
                string to = Path.Combine(Dir, f.Substring(Shipped.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // Edits init.txt by its Dir path before the working directory changes.
            SetInit(init);
            Environment.CurrentDirectory = Dir;
            // Both startup questions get the same reply: Yes connects, No leaves the ports closed.
            Answer = text => connect ? DialogResult.Yes : DialogResult.No;
            answerer.Interval = 50;
            answerer.Tick += AnswerBoxes;
            answerer.Start();
            // Form1's constructor shows its startup boxes; the answerer, started just before,
            // replies from inside their modal loops.
            Form = new Form1();
            // After startup, every later box is confirmed.
            Answer = text => DialogResult.Yes;
            // 300 ms of pumping lets the form finish what it queued while starting.
            Pump(300);
        }

        /// <summary>Where a device stand-in's log ends now.</summary>
        public static long Mark(string device)
        {
            // The current log length in bytes, used as a starting offset for Sim.
            return new FileInfo(Path.Combine(Sims, device + ".log")).Length;
        }

        /// <summary>What the device stand-in logged since the mark.</summary>
        public static string Sim(string device, long mark)
        {
            // FileShare.ReadWrite lets the file open while the simulator process still has it open
            // for writing.
            using (FileStream f = new FileStream(Path.Combine(Sims, device + ".log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(mark, SeekOrigin.Begin);
                return new StreamReader(f).ReadToEnd();
            }
        }

        /// <summary>
        /// Each line replaces the existing line with the same key, so every key passed in must
        /// already be in init.txt.
        /// </summary>
        public void SetInit(params string[] lines)
        {
            string path = Path.Combine(Dir, "init.txt");
            List<string> all = new List<string>(File.ReadAllLines(path));
            foreach (string line in lines)
            {
                // The key keeps its trailing space, so "AzOffset " only matches that exact key.
                string key = line.Substring(0, line.IndexOf(' ') + 1);
                int i = all.FindIndex(l => l.StartsWith(key));
                all[i] = line;
            }
            File.WriteAllLines(path, all.ToArray());
        }

        void AnswerBoxes(object sender, EventArgs e)
        {
            // Boxes are collected first, because answering them closes forms and changes
            // Application.OpenForms.
            List<Form> boxes = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == "MessageBoxForm" && !answered.Contains(f)) boxes.Add(f);
            foreach (Form f in boxes)
            {
                answered.Add(f);
                // The box text comes from the private field msgbox_text by reflection.
                string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Boxes.Add(text);
                // Setting DialogResult ends the modal loop with that reply.
                f.DialogResult = Answer(text);
            }
        }

        public T Get<T>(string field)
        {
            // Looks up a Form1 field of any visibility by name, so tests can use controls and
            // timers by their designer names.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
        }

        public string Text(string control) { return Get<Control>(control).Text; }

        public void Type(string control, string text) { Get<Control>(control).Text = text; }

        /// <summary>
        /// textBox27 is the form's log box, which tests search for messages.
        /// </summary>
        public string Log { get { return Text("textBox27"); } }

        /// <summary>Makes a button or radio button reachable (a setup page is opened as the user would) and clicks it.</summary>
        public void Click(string button)
        {
            Control c = Get<Control>(button);
            Show(c);
            // Anything that is not a RadioButton is cast to Button.
            if (c is RadioButton) ((RadioButton)c).PerformClick(); else ((Button)c).PerformClick();
            // Pumps 100 ms so handlers queued by the click run before the test checks anything.
            Pump(100);
        }

        public void Show(Control c)
        {
            // Walks every ancestor, so each nested tab page above the control is selected,
            // outermost last.
            for (Control p = c.Parent; p != null; p = p.Parent)
            {
                TabPage page = p as TabPage;
                if (page != null)
                {
                    TabControl tabs = (TabControl)page.Parent;
                    // The tab control is enabled first, as a page cannot be selected while it is
                    // disabled.
                    tabs.Enabled = true;
                    tabs.SelectedTab = page;
                    Pump(50);
                }
            }
        }

        public void Pump(int ms)
        {
            // DoEvents runs at least once even for ms 0, then every 10 ms until the deadline.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public bool WaitFor(Func<bool> condition, int ms)
        {
            // The condition is checked before the deadline, so one already true returns true even
            // with ms 0.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                // Pumps between checks so timers and serial handlers keep running while the test
                // waits.
                Pump(50);
            }
            return true;
        }

        public void Dispose()
        {
            // Boxes raised while shutting down are refused.
            Answer = text => DialogResult.No;
            // StopCapture runs first, before the ports are closed.
            Call("StopCapture");
            // Closes every open SerialPort field of Form1, so the simulated devices' ports are
            // free for the next App.
            foreach (FieldInfo f in typeof(Form1).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.FieldType == typeof(SerialPort))
                {
                    SerialPort p = (SerialPort)f.GetValue(Form);
                    if (p.IsOpen) p.Close();
                }
            Form.Close();
            Pump(200);
            answerer.Stop();
            // Copies the open forms first, because Close removes them from Application.OpenForms.
            foreach (Form f in new List<Form>(OpenForms())) f.Close();
            // The working directory is restored before Dir is deleted.
            Environment.CurrentDirectory = oldDir;
            // The temp folder is deleted on a best-effort basis; an IOException leaves it in
            // place.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        static IEnumerable<Form> OpenForms()
        {
            // Wraps Application.OpenForms as an IEnumerable so it can be copied into a List.
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
