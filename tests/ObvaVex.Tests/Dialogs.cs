/*
 * Runs the tests' window work on one thread of its own, as the program has one UI thread, and
 * answers the modal windows that the forms open under Mono: a WinForms timer on that thread closes
 * every message box with its first button (OK or Yes), keeping its text in Messages, and gives every
 * file dialog the next path of Files and accepts it. The tests run one at a time, since the forms
 * and the database are shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObvaVex.Tests
{
    public static class Dialogs
    {
        public static List<string> Messages = new List<string>();
        public static Queue<string> Files = new Queue<string>();
        private static System.Windows.Forms.Timer _timer;
        private static BlockingCollection<Action> _work;
        private static HashSet<Form> _answered = new HashSet<Form>();

        /// <summary>
        /// Runs `action` on the UI thread and waits for it; its exception is thrown here.
        /// </summary>
        public static void Run(Action action)
        {
            lock (Files)
            {
                if (_work == null)
                {
                    _work = new BlockingCollection<Action>();
                    Thread ui = new Thread(delegate () { foreach (Action a in _work.GetConsumingEnumerable()) a(); });
                    ui.IsBackground = true;
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                }
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _work.Add(delegate
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            });
            done.WaitOne();
            if (error != null)
            {
                throw new Exception("UI thread", error);
            }
        }

        public static void Start()
        {
            Stop();
            Messages.Clear();
            Files.Clear();
            _timer = new System.Windows.Forms.Timer { Interval = 100 };
            _timer.Tick += delegate { Answer(); };
            _timer.Start();
        }

        public static void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// Runs the handler `name` of `target`, as a click would.
        /// </summary>
        public static void Click(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the message loop until done() holds, for at most `seconds`.
        /// </summary>
        public static bool Wait(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// The private field `name` of `obj`, such as a form's control.
        /// </summary>
        public static T Get<T>(object obj, string name)
        {
            for (Type type = obj.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(obj);
                }
            }
        }

        private static void Answer()
        {
            foreach (Form form in ToList())
            {
                string kind = form.GetType().Name;
                Button[] buttons = kind == "MessageBoxForm" ? Get<Button[]>(form, "buttons") : null;
                if (buttons != null && buttons[0] != null && form.Visible && _answered.Add(form))
                {
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    form.BeginInvoke(new MethodInvoker(buttons[0].PerformClick));
                }
                else if (kind == "DialogForm" && form.Visible && Files.Count > 0)
                {
                    FileDialog dialog = Get<FileDialog>(form, "owner");
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = Files.Dequeue();
                    // Posted, not run inside this tick, so that a message box it opens (such as
                    // the question before overwriting a file) is answered by later ticks.
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }));
                }
            }
        }

        private static List<Form> ToList()
        {
            List<Form> list = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                list.Add(form);
            }
            return list;
        }
    }
}
