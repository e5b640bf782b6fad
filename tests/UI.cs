/*
 * Runs every test body on one background STA thread fed by a BlockingCollection, so all forms
 * share one thread and one WindowsFormsSynchronizationContext. Parallel tests are off for the
 * assembly. While a body waits, Until and Pump call Application.DoEvents so form events and
 * BackgroundWorker completions still arrive. Answering and OnForm use WinForms timers, which tick
 * during that pumping or inside a modal dialog's own loop, to act on the forms a body opens.
 * Start, Idle and Stop poll Form1's fields through Get, and Call invokes private methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace オークション.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread that owns every form, pumping its messages while a test
    /// waits, and answers the dialogs that the program opens.
    /// </summary>
    static class UI
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static UI()
        {
            Thread t = new Thread(() =>
            {
                // Set before any form exists, so BackgroundWorkers started on this thread post
                // their completions back to it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            });
            // A background thread does not keep the test process alive once the tests end.
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action body)
        {
            Exception err = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The exception is kept and done is set in finally, so Run returns even when the body
            // throws.
            queue.Add(() => { try { body(); } catch (Exception e) { err = e; } finally { done.Set(); } });
            done.Wait();
            // Rethrown on the caller's thread, with the type name in the message and the original
            // as InnerException.
            if (err != null) throw new Exception(err.GetType().Name + ": " + err.Message, err);
        }

        public static void Until(Func<bool> cond, int seconds = 90)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // cond is checked before the deadline, so a condition that is already true returns
            // without pumping. Otherwise each round pumps, then sleeps 20 ms.
            while (!cond())
            {
                if (DateTime.Now > end) throw new TimeoutException("waited " + seconds + "s");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Reuses Until with a time condition, so messages keep flowing for about ms
            // milliseconds.
            Until(() => DateTime.Now > end);
        }

        /// <summary>Runs body, answering every message box it opens with answer; returns their texts.</summary>
        public static List<string> Answering(DialogResult answer, Action body)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // A snapshot is taken because clicking a box closes it and changes OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    seen.Add(string.Join("|", Texts(f)));
                    // Mono's Yes button carries no DialogResult, only its text.
                    Button b = Controls(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == answer || x.Text.Replace("&", "") == answer.ToString());
                    // If no button matches the answer, the box is closed instead.
                    if (b != null) b.PerformClick(); else f.Close();
                }
            };
            t.Start();
            // Ticks arrive only while the body pumps messages; a modal message box runs its own
            // loop, in which they do.
            try { body(); }
            finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// <summary>Runs body, typing text into each input box (a plain Form under Mono) that it opens.</summary>
        public static void Typing(string text, Action body)
        {
            OnForm<Form>(f =>
            {
                Controls(f).OfType<TextBox>().Single().Text = text;
                Controls(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }, body, f => f.GetType() == typeof(Form));
        }

        /// <summary>Runs body; when it opens a form of type T, act is given it once.</summary>
        public static void OnForm<T>(Action<T> act, Action body, Func<T, bool> which = null) where T : Form
        {
            bool done = false;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (which == null || which(x)));
                // done is set before act runs, so ticks arriving while act pumps messages do not
                // start it again.
                if (f == null || done) return;
                done = true;
                act(f);
            };
            t.Start();
            try { body(); }
            finally { t.Stop(); t.Dispose(); }
            // Fails the test if no matching form became visible before the body returned.
            Assert.True(done, typeof(T).Name + " was not shown");
        }

        static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                // Depth first, each control before its children, so controls nested in panels are
                // found too.
                foreach (Control y in Controls(x)) yield return y;
            }
        }

        static IEnumerable<string> Texts(Form f)
        {
            yield return f.Text;
            // When the form type has no msgbox_text field, the lookup yields null and only the
            // title is returned.
            object msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
            if (msg != null) yield return msg.ToString();
        }

        public static string SettingsFile
        {
            get { return (string)Get(typeof(Settings), "FilePath"); }
        }

        /// <summary>Removes the saved settings, so the next Form1 starts as on a new machine.</summary>
        public static void Fresh()
        {
            if (File.Exists(SettingsFile)) File.Delete(SettingsFile);
        }

        /// <summary>Starts Form1 as Program does and waits until its start-up worker is done.</summary>
        public static Form1 Start(bool fresh = true)
        {
            if (fresh) Fresh();
            Form1 f = new Form1();
            f.Show();
            // Polls syokai until it turns false, then waits for the workers to go idle.
            Until(() => !(bool)Get(f, "syokai"));
            Idle(f);
            return f;
        }

        /// <summary>Waits until the full update and the rating refresh have finished.</summary>
        public static void Idle(Form1 f)
        {
            Pump(100);
            // Both workers must be idle. The 100 ms pumps before and after let work queued around
            // them be taken up.
            Until(() => !Get<BackgroundWorker>(f, "backgroundWorker1").IsBusy && !Get<BackgroundWorker>(f, "syuppinsya_kousin").IsBusy);
            Pump(100);
        }

        public static void Stop(Form1 f)
        {
            Idle(f);
            f.Close();
            // Waits for disposal so the next Form1 does not overlap this one.
            Until(() => f.IsDisposed);
        }

        const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static object Get(object o, string name)
        {
            // A Type argument reads a static member, and any other object reads an instance member
            // of its runtime type. A field wins over a property of the same name. If neither
            // exists, GetProperty returns null and the call throws NullReferenceException.
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            FieldInfo fi = t.GetField(name, all);
            if (fi != null) return fi.GetValue(target);
            return t.GetProperty(name, all).GetValue(target);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Get(o, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                // GetMethod by name alone throws AmbiguousMatchException when the name is
                // overloaded.
                return o.GetType().GetMethod(name, all).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper, so tests see the method's own exception type.
                throw e.InnerException;
            }
        }
    }
}
