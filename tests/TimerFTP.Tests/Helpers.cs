/*
 * Shared test plumbing. Ui queues each test body onto one STA thread, and on that thread Dialogs
 * polls with a WinForms timer and answers the modal forms it knows, so a body that opens a dialog
 * blocks only until the scripted answer arrives. Priv reaches private fields, methods and event
 * handlers by reflection. AppFiles empties and fills the program's AppData folders. Exec opens the
 * run window without its constructor, and LocalServer starts Python FTP and SMTP servers on
 * loopback. Tests that use files call AppFiles.Reset first inside Ui.Run, which also clears the
 * queued dialog answers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its files under one AppData folder and its forms share Mono's one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimerFTP.Tests
{
    /// <summary>Runs test bodies on one STA thread, the program's UI thread.</summary>
    static class Ui
    {
        /// <summary>
        /// Bodies waiting for the UI thread, taken one at a time in the order they were added.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// Field initializers run before this body, so the queue exists when the thread starts. The
        /// thread creates the dialog timer first, so its ticks belong to this thread; they only
        /// arrive while a body pumps messages, as a modal ShowDialog or Application.DoEvents does.
        /// GetConsumingEnumerable then blocks between bodies and never ends. Because this is a
        /// background thread, it does not keep the test process alive.
        /// </summary>
        static Ui()
        {
            BlockingCollection<Action> queue = work;
            Thread t = new Thread(() =>
            {
                Dialogs.Start();
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            });
            // WinForms and its common dialogs need an STA thread.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Blocks the calling test thread until the body has run on the UI thread, then rethrows
        /// the body's exception here so xUnit reports it.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The wrapper sets done even when the body throws, so Wait also returns on failure.
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            // A body stuck in a dialog that nothing answers fails the test after ten minutes.
            if (!done.Wait(TimeSpan.FromMinutes(10))) throw new TimeoutException("UI thread did not finish");
            // Priv.Call goes through MethodInfo.Invoke, which wraps a handler's exception in
            // TargetInvocationException, so the inner one is rethrown. Capture keeps its original
            // stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program opens, as a user would: message boxes with their
    /// first button (OK / Yes), file dialogs with the queued paths, input boxes with the queued
    /// names, the licence key dialog with Cancel. A test may set its own answer for a form type.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Text of each message box answered, in order, so tests can assert what the program asked.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Paths handed to file dialogs, one per dialog; while this is empty a file dialog is
        /// cancelled.
        /// </summary>
        public static readonly Queue<string> Files = new Queue<string>();
        /// <summary>
        /// Texts typed into input boxes, one per box; an input box opened while this is empty makes
        /// Dequeue throw InvalidOperationException.
        /// </summary>
        public static readonly Queue<string> Inputs = new Queue<string>();
        /// <summary>
        /// Answers set by a test, keyed by exact form type; they take precedence over the built-in
        /// ones.
        /// </summary>
        public static readonly Dictionary<Type, Action<Form>> Custom = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Forms already answered while still visible, so later ticks do not answer a slow form
        /// twice.
        /// </summary>
        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>
        /// Must run on the UI thread; Ui's static constructor calls it there.
        /// </summary>
        public static void Start()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Polls five times a second.
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                answered.RemoveWhere(f => !f.Visible);  // a file dialog's form is shown again
                // Each tick answers at most one form: the first visible, unanswered form that has
                // an answer, in OpenForms order.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Action<Form> answer = AnswerFor(f);
                    // HashSet.Add returns false for a form already answered, which skips it.
                    if (!f.Visible || answer == null || !answered.Add(f)) continue;
                    // BeginInvoke queues the answer on the form's thread instead of running it
                    // inside the tick handler.
                    f.BeginInvoke(answer, f);
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Clears queued answers and custom handlers. The answered set is left alone because it
        /// empties itself as forms hide.
        /// </summary>
        public static void Reset()
        {
            Messages.Clear();
            Files.Clear();
            Inputs.Clear();
            Custom.Clear();
        }

        /// <summary>
        /// Custom answers are looked up by exact runtime type first, then built-in ones by type
        /// name alone, whatever the namespace. A null result leaves the form alone.
        /// </summary>
        static Action<Form> AnswerFor(Form f)
        {
            Action<Form> custom;
            if (Custom.TryGetValue(f.GetType(), out custom)) return custom;
            switch (f.GetType().Name)
            {
                case "MessageBoxForm":
                    // Records the private msgbox_text, then clicks the first Button in Controls
                    // order, taken as OK or Yes.
                    return m => { Messages.Add((string)Priv.Get(m, "msgbox_text")); m.Controls.OfType<Button>().First().PerformClick(); };
                case "DialogForm":
                    return d =>
                    {
                        // With no path queued, the dialog is cancelled.
                        if (Files.Count == 0) { d.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick(); return; }
                        // The first editable combo box (DropDown style) is taken as the file name
                        // field.
                        d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Files.Dequeue();
                        d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    };
                case "F_inputbox":
                    // Fills the private text box and clicks OK through its button, so the form's
                    // own OK handling runs.
                    return i => { ((TextBox)Priv.Get(i, "tb_input")).Text = Inputs.Dequeue(); ((Button)Priv.Get(i, "btnOK")).PerformClick(); };
                case "F_KeyCtrl":
                    // Setting DialogResult on a modal form closes it with that result.
                    return k => k.DialogResult = DialogResult.Cancel;
            }
            return null;
        }
    }

    /// <summary>Private members of the program's forms and classes.</summary>
    static class Priv
    {
        /// <summary>
        /// Instance members of any visibility; static members are not found.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField does not return
        /// a base class's private fields. The first match wins; no match throws
        /// MissingFieldException naming the runtime type.
        /// </summary>
        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// Looks on the runtime type only, so a field declared private in a base class is not found
        /// here.
        /// </summary>
        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        /// <summary>
        /// Arguments are passed to MethodInfo.Invoke in order, and exceptions from the method
        /// arrive wrapped in TargetInvocationException, which Ui.Run unwraps.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>
        /// Calls an event handler by name with a null sender and empty event arguments, matching
        /// the (sender, e) shape of WinForms handlers.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }
    }

    /// <summary>The program's folders under AppData, emptied before each test.</summary>
    static class AppFiles
    {
        /// <summary>
        /// The folders are read from the program's own objects, so the tests follow wherever the
        /// program puts its files.
        /// </summary>
        public static readonly string Tasks = (string)Priv.Get(new TaskControl(), "data_directory");
        public static readonly string Jive = new LogControl().timer_path;
        public static readonly string Logs = Jive + @"logs\";
        /// <summary>
        /// Fixed when the class is first used, not per test.
        /// </summary>
        public static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Deletes and recreates both folders, then the logs folder. Logs lies under Jive, so it
        /// must be created after Jive is recreated. Saved user settings and dialog answers are
        /// reset last.
        /// </summary>
        public static void Reset()
        {
            foreach (string dir in new[] { Tasks, Jive })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                Directory.CreateDirectory(dir);
            }
            Directory.CreateDirectory(Logs);
            Properties.Settings.Default.Reset();
            Dialogs.Reset();
        }

        /// <summary>Saves the three user FTP settings (slot 1 at the given server) and the shop account.</summary>
        public static string[] SaveServers(string ftp1, string shopAccount, string shopPass)
        {
            // Three lines, one per user FTP slot, written in Shift_JIS; slots 2 and 3 are left
            // empty.
            File.WriteAllLines(Jive + "ftp.txt", new[] { ftp1, "", "" }, Encoding.GetEncoding("Shift_JIS"));
            CommonSettings.CommonSetting set = new CommonSettings.CommonSetting();
            set.R_ftp_account = shopAccount;
            set.R_ftp_pass = shopPass;
            set.Save();
            // Returns the settings as F_set reads them back, so a test sees what the program
            // parsed.
            return new F_set().ReadTextFile();
        }

        /// <summary>A schedule file as the browsers write it: one ope per job (type, folder URL, field, value).</summary>
        public static void WriteSchedule(string name, string title, params string[][] jobs)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><list>");
            // A null title writes no doc element.
            if (title != null) sb.Append("<doc><title>" + title + "</title></doc>");
            foreach (string[] job in jobs)
            {
                // Values are inserted as they are, unescaped, so each must already be valid XML
                // text.
                sb.Append("<ope><type>" + job[0] + "</type><ser_dir>" + job[1] + "</ser_dir>");
                // After type and folder URL, the rest are name and value pairs, and an odd last
                // element is dropped. For example, {"173", url, "new_dir", "x"} gives an ope
                // holding type 173, that ser_dir and new_dir x.
                for (int i = 2; i + 1 < job.Length; i += 2) sb.Append("<" + job[i] + ">" + job[i + 1] + "</" + job[i] + ">");
                sb.Append("</ope>");
            }
            // name is appended directly to Tasks, for example today's date followed by
            // 093000_FTP1.xml.
            File.WriteAllText(Tasks + name, sb.Append("</list>").ToString());
        }

        /// <summary>Today's log details with the given result, oldest first.</summary>
        public static string[] LogDetails(string result)
        {
            // Filters on the result column, then reverses the order in which Read returns the
            // rows.
            return new LogControl().Read(Today).Rows.Cast<DataRow>()
                .Where(r => (string)r["結果"] == result).Select(r => (string)r["詳細"]).Reverse().ToArray();
        }
    }

    /// <summary>
    /// F_exec as F_main.RanExe opens it, but started behind the licence check: its constructor
    /// (which holds the check) is skipped and the licence date field is set by the test.
    /// </summary>
    static class Exec
    {
        public static void Run(string dateTime, string[] ftpInfo, DateTime licenceDate)
        {
            // Neither F_exec's constructor nor its field initializers run, so every field the
            // window uses is set below by hand.
            F_exec f = (F_exec)FormatterServices.GetUninitializedObject(typeof(F_exec));
            // Runs Form's own constructor on the blank object, so the Form base is ready before
            // InitializeComponent adds controls.
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(f, null);
            TaskControl taskctrl = new TaskControl();
            Priv.Set(f, "taskctrl", taskctrl);
            Priv.Set(f, "log", new LogControl());
            Priv.Set(f, "f_common", new ftp_common());
            Priv.Set(f, "set", new CommonSettings.CommonSetting());
            Priv.Set(f, "exec_datestring", dateTime);
            Priv.Set(f, "ftp_info", ftpInfo);
            Priv.Set(f, "dtLicense", licenceDate);
            Priv.Call(f, "InitializeComponent");
            // Jobs of the schedule whose file name starts with dateTime, e.g. today's date
            // followed by 093000.
            Priv.Set(f, "ftp_data_t", taskctrl.GetFTPData(dateTime));
            // Modal: returns when the window closes, while Dialogs answers whatever it opens in
            // the meantime.
            f.ShowDialog();
            f.Dispose();
        }
    }

    /// <summary>A Debian python3 server (pyftpdlib, aiosmtpd) on a free port of 127.0.0.1.</summary>
    sealed class LocalServer : IDisposable
    {
        public readonly int Port;
        public readonly string Root;
        readonly Process proc;
        readonly StringBuilder output = new StringBuilder();

        LocalServer(string args, string root)
        {
            Root = root;
            // Port 0 lets the system choose a free port; it is read back and released for the
            // server to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // {0} in args becomes the chosen port.
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", string.Format(args, Port))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            proc = Process.Start(psi);
            // These handlers run on other threads, hence the lock shared with Output.
            proc.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            proc.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
            // Tries to connect up to 100 times, 100 ms apart (about ten seconds), before giving up
            // with the server's output.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("server did not start: " + Output);
        }

        public static LocalServer Ftp(string user, string pass)
        {
            // A fresh temp folder per server, deleted in Dispose.
            string root = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // pyftpdlib flags: listen address, port, user, password, root folder, and -w for write
            // access.
            return new LocalServer("-m pyftpdlib -i 127.0.0.1 -p {0} -u " + user + " -P " + pass + " -d " + root + " -w", root);
        }

        public static LocalServer Smtp()
        {
            // -u keeps Python's output unbuffered, so each message the server prints reaches
            // Output at once; tests count its END MESSAGE lines.
            return new LocalServer("-u -m aiosmtpd -n -l 127.0.0.1:{0}", null);
        }

        public string Url { get { return "ftp://127.0.0.1:" + Port + "/"; } }

        public string Output { get { lock (output) return output.ToString(); } }

        public void Dispose()
        {
            // Kill throws InvalidOperationException if the process has already exited, and that
            // case is ignored.
            try { proc.Kill(); } catch (InvalidOperationException) { }
            proc.WaitForExit(5000);
            // An SMTP server has no Root.
            if (Root != null) Directory.Delete(Root, true);
        }
    }
}
