using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace IPK.Tests
{
    // One UI thread with a message loop for every test, as the program has. Message boxes are
    // answered OK; a dialog that a test expects is handed to the test's action, then closed.
    public static class Ui
    {
        static Control marshal;
        static readonly Dictionary<Type, Action<Form>> dialogs = new Dictionary<Type, Action<Form>>();
        public static readonly List<string> Messages = new List<string>();
        // The answer given to message boxes (Yes for a Yes/No question)
        public static DialogResult Answer = DialogResult.OK;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = control;
        }

        static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(form.Text);
                    form.DialogResult = Answer;
                    return;
                }
                Action<Form> action;
                lock (dialogs)
                {
                    if (!dialogs.TryGetValue(form.GetType(), out action)) continue;
                    dialogs.Remove(form.GetType());
                }
                // Run after this tick: a timer does not tick inside its own handler, so message
                // boxes that the action opens would not be answered
                Form dialog = form;
                marshal.BeginInvoke(new Action(() => { action(dialog); if (dialog.Visible) dialog.Close(); }));
                return;
            }
        }

        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            lock (dialogs) dialogs[typeof(T)] = form => action((T)form);
        }

        public static T Run<T>(Func<T> f) { return (T)marshal.Invoke(f); }
        public static void Run(Action a) { marshal.Invoke(a); }

        // Waits, with the UI thread running, until the condition holds
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string name)
        {
            Run(() => Find<Button>(parent, name).PerformClick());
        }
    }
}
