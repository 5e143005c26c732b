using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreRen.Tests
{
    /// <summary>
    /// Runs test code on one thread with a message loop, as the program runs its forms, and
    /// answers the modal windows that open meanwhile so that no test waits on one.
    /// </summary>
    public static class Ui
    {
        static Form host;
        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Texts of the message boxes closed since the last Reset.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Called for each modal window other than a message box; it fills and closes it. While
        /// it is null such windows are closed as cancelled.
        /// </summary>
        public static Action<Form> Answer;

        static readonly object gate = new object();

        // Started on first use, not in a static constructor: the UI thread reads this class's
        // fields, which would wait for a static constructor still running on the test thread.
        static void Start()
        {
            var ready = new ManualResetEvent(false);
            Form form = null;
            var thread = new Thread(() =>
            {
                OpenDisplay();
                form = new Form { ShowInTaskbar = false, Opacity = 0 };
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerModals();
                timer.Start();
                // Shown, not Load: under Mono, Load comes before the handle is done, while
                // InvokeRequired is still false, so a first Run would run on the test thread.
                form.Shown += (s, e) => ready.Set();
                // An exception that a handler lets out is named among the messages, and the thread
                // goes on: a test then fails on it instead of waiting forever.
                Application.ThreadException += (s, e) => Messages.Add(e.Exception.GetType().Name);
                for (bool done = false; !done; )
                {
                    try { Application.Run(form); done = true; }
                    catch (Exception ex) { Messages.Add(ex.GetType().Name); }   // a timer's, under Mono
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = form;
        }

        /// <summary>
        /// Under Mono a signal (its collector's) can make XOpenDisplay fail; met inside the
        /// WinForms type initializers, that failure is for good and the UI thread dies, so the
        /// test run would wait forever. Opened first through Mono's X11 driver, it can be tried again.
        /// </summary>
        static void OpenDisplay()
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            if (x11 == null)
                return;
            for (int i = 0; ; i++)
            {
                try { x11.GetMethod("GetInstance").Invoke(null, null); return; }
                catch (TargetInvocationException) when (i < 10) { Thread.Sleep(100); }
            }
        }

        public static void Reset()
        {
            Run(() => { Messages.Clear(); Answer = null; });
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        public static T Run<T>(Func<T> func)
        {
            lock (gate)
                if (host == null)
                    Start();
            Exception error = null;
            T result = default(T);
            host.Invoke(new MethodInvoker(() =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null)
                throw new TargetInvocationException(error);
            return result;
        }

        /// <summary>The control of that name on form, at any depth.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Lets the UI thread handle its events (timers, workers' results) for a while.</summary>
        public static void Pump(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            Run(() => Application.DoEvents());
        }

        /// <summary>Waits until cond is true on the UI thread, or fails after the timeout.</summary>
        public static void WaitFor(Func<bool> cond, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Run(cond))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in time");
                Thread.Sleep(50);
            }
        }

        static void AnswerModals()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == host || !f.Visible || !f.Modal || answered.Contains(f))
                    continue;
                answered.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.Close();
                }
                else if (Answer != null)
                    Answer(f);
                else
                    f.Close();
            }
        }
    }
}
