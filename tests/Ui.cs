using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// Runs test code on one UI thread (the launcher's single-instance mutex belongs to the thread
    /// that took it) and hands every form that opens meanwhile to the test, recording what it said.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(delegate () { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs body on the UI thread; each form that becomes visible is recorded as
        /// "caption: text" and passed once to handle, which closes or answers it.
        /// </summary>
        public static List<string> Run(Action body, Action<Form> handle)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(delegate
            {
                HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Visible && known.Add(form))
                        {
                            seen.Add(Describe(form));
                            Form shown = form;
                            // Handled after the tick, so the timer keeps ticking while a handler
                            // waits in a dialog of its own.
                            form.BeginInvoke((Action)delegate { handle(shown); });
                        }
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception e) { error = e; }
                finally { timer.Dispose(); done.Set(); }
            });
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "the UI thread did not finish");
            if (null != error)
            {
                throw new Exception("failed on the UI thread", error);
            }
            return seen;
        }

        /// <summary>
        /// Answers message boxes with OK and closes any other form.
        /// </summary>
        public static void Dismiss(Form form)
        {
            Answer(form, DialogResult.OK);
        }

        public static void Answer(Form form, DialogResult result)
        {
            if (form.Modal)
            {
                form.DialogResult = result;
            }
            else
            {
                form.Close();
            }
        }

        /// <summary>
        /// "caption: text" of a message box (Mono keeps the text in a private field), or
        /// "caption: " for other forms.
        /// </summary>
        public static string Describe(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return form.Text + ": " + (null == field ? "" : (string)field.GetValue(form));
        }
    }
}
