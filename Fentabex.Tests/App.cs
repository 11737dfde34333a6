using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using WebStandIn;
using Xunit;
using CommonSettings = Common.Properties.Settings;
using Settings = Fentabex.Properties.Settings;

namespace Fentabex.Tests
{
    /// <summary>
    /// Starts the program once, as a user does: Program.Main runs on its own GUI thread (single
    /// instance mutex, initialization, the hidden main form that opens the calendar) on a fresh data
    /// folder; test.sh gives the run a new HOME, so the roaming folder starts empty. The first-start
    /// dialogs are answered with OK. No test reaches an outside host: the browser stand-in is first
    /// on the PATH, and the program is pointed at the web stand-in through its own proxy setting,
    /// as a user sets it in the settings.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private Thread gui;
        private readonly IWebProxy originalProxy = WebRequest.DefaultWebProxy;

        public AppFixture()
        {
            Browser.Install();
            // The daily check is not due while the tests point the program at a newer version;
            // the tests that want it make it due.
            CommonSettings.Default.LastVersionCheck = DateTime.Now;
            StartupDialogs = Dialogs.Answer(() =>
            {
                gui = new Thread(() => Program.Main());
                gui.SetApartmentState(ApartmentState.STA);
                gui.IsBackground = true;
                gui.Start();
                if (!Wait.Until(() => Forms.MainDummyForm.Instance != null && Forms.MainDummyForm.Instance.Loaded, 60))
                {
                    throw new TimeoutException("Fentabex did not start.");
                }
            }, "OK", true); // only the modal first-start dialogs: the calendar shows meanwhile

            Requests = new RequestLog();
            Server = new WebStandInServer(WebData, 0) { Log = Requests }.Start();
            UseStandIn();
        }

        /// <summary>Texts of the dialogs the first start showed.</summary>
        public List<string> StartupDialogs { get; private set; }

        /// <summary>The web stand-in's documents (Fentabex.Tests/Data/web).</summary>
        public static string WebData
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(AppFixture).Assembly.Location), "..", "Fentabex.Tests", "Data", "web"); }
        }

        public WebStandInServer Server { get; private set; }

        public RequestLog Requests { get; private set; }

        /// <summary>Sets the proxy settings to the web stand-in and applies them as the program's start does.</summary>
        public void UseStandIn()
        {
            Ui.Run(() =>
            {
                Settings.Default.UseProxyServer = true;
                Settings.Default.ProxyServer = "127.0.0.1";
                Settings.Default.ProxyPort = Server.Port;
                Program.SetProxyServer();
            });
        }

        public void Dispose()
        {
            Ui.Run(() => Forms.MainDummyForm.Instance.Close());
            gui.Join(10000);
            Server.Stop();
            WebRequest.DefaultWebProxy = originalProxy;
            Browser.Remove();
        }
    }

    /// <summary>
    /// The browser stand-in of the whole run: an xdg-open first on the PATH (HttpUtil.Browse and
    /// Mono's shell start hand URLs to xdg-open) that notes each URL it is given.
    /// </summary>
    public static class Browser
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "FentabexBrowser." + Process.GetCurrentProcess().Id);
        private static readonly string Opened = Path.Combine(Folder, "opened.txt");
        private static string originalPath;

        public static void Install()
        {
            Directory.CreateDirectory(Folder);
            string opener = Path.Combine(Folder, "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$@\" >> '" + Opened + "'\n");
            Process.Start("chmod", "+x \"" + opener + "\"").WaitForExit();
            originalPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Folder + Path.PathSeparator + originalPath);
        }

        public static void Remove()
        {
            Environment.SetEnvironmentVariable("PATH", originalPath);
            Directory.Delete(Folder, true);
        }

        /// <summary>How many times the browser was started so far.</summary>
        public static int Count
        {
            get { return File.Exists(Opened) ? File.ReadAllLines(Opened).Length : 0; }
        }

        /// <summary>Waits until the browser was asked to open the URL (alone).</summary>
        public static bool WaitFor(string url)
        {
            return Wait.Until(() => File.Exists(Opened) && File.ReadAllLines(Opened).Contains(url), 20);
        }
    }

    /// <summary>Runs code on the program's GUI thread, where its forms live.</summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Forms.MainDummyForm.Instance.Invoke(action);
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)Forms.MainDummyForm.Instance.Invoke(func);
        }

        /// <summary>Calls a non-public method of an object (an event handler a click would call).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        /// <summary>Reads a non-public field of an object (a control of a form).</summary>
        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>Polling without fixed sleeps.</summary>
    public static class Wait
    {
        public static bool Until(Func<bool> condition, int seconds = 30)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > limit)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }
    }

    /// <summary>Answers the dialogs that the code under test opens, as a user would.</summary>
    public static class Dialogs
    {
        /// <summary>
        /// Runs the action; every window that opens meanwhile (only the modal ones with
        /// <paramref name="modalOnly"/>) is answered by clicking the button whose text contains
        /// <paramref name="button"/>, or one of its texts separated by "|" (or closed when there is
        /// none, or left alone with <paramref name="leaveOthers"/>). With <paramref name="awaited"/>,
        /// it goes on answering after the action until a dialog showing that text has been answered
        /// (dialogs that open later, from worker threads). Returns the texts each answered dialog showed.
        /// </summary>
        public static List<string> Answer(Action action, string button = null, bool modalOnly = false, bool leaveOthers = false, string awaited = null)
        {
            var seen = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var done = new ManualResetEvent(false);
            var answered = new HashSet<Form>();
            var watcher = new Thread(() =>
            {
                while (!done.WaitOne(100))
                {
                    Form[] forms;
                    try
                    {
                        forms = Application.OpenForms.Cast<Form>().ToArray();
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                    foreach (Form form in forms.Where(f => !before.Contains(f) && !answered.Contains(f) && f.Visible && f.IsHandleCreated && (f.Modal || !modalOnly)))
                    {
                        answered.Add(form);
                        Form target = form;
                        target.BeginInvoke(new Action(() =>
                        {
                            Button choice = button == null ? null : Controls(target).OfType<Button>()
                                .FirstOrDefault(b => button.Split('|').Any(t => b.Text.Replace("&", "").Contains(t)));
                            if (choice == null && leaveOthers)
                            {
                                return;
                            }
                            lock (seen)
                            {
                                seen.Add(string.Join("\n", new[] { target.Text }.Concat(Texts(target))));
                            }
                            if (choice != null)
                            {
                                choice.PerformClick();
                            }
                            else
                            {
                                target.Close();
                            }
                        }));
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            try
            {
                action();
                if (awaited != null)
                {
                    Assert.True(Wait.Until(() =>
                    {
                        lock (seen)
                        {
                            return seen.Any(t => t.Contains(awaited));
                        }
                    }, 20), "No dialog showed " + awaited);
                }
            }
            finally
            {
                done.Set();
                watcher.Join();
            }
            lock (seen)
            {
                return seen.ToList();
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c))
                {
                    yield return child;
                }
            }
        }

        private static IEnumerable<string> Texts(Control parent)
        {
            // Mono's MessageBox paints its text itself.
            FieldInfo message = parent.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return (message == null ? new string[0] : new[] { (string)message.GetValue(parent) })
                .Concat(Controls(parent).Where(c => !(c is Button) && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text));
        }
    }
}
