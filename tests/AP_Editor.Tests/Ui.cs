using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using tp4;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AP_Editor.Tests
{
    /* Drives the program's windows as a user would: buttons by name, and the modal
       dialogs and message boxes from a timer that runs inside their loops */
    static class Ui
    {
        static readonly List<Timer> pending = new List<Timer>();
        static Exception failure;

        static Ui()
        {
            // An exception in a handler fails its test instead of opening Mono's error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        /* A fresh copy of the sample folder; returns its appraiser file */
        public static string Sample()
        {
            // A failed test leaves no action waiting for the next one.
            pending.ForEach(t => t.Stop());
            pending.Clear();
            failure = null;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            return Path.Combine(dir, "Appraisers.txt");
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
            if (failure != null)
            {
                Exception e = failure;
                failure = null;
                throw new InvalidOperationException("An action on a dialog failed", e);
            }
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /* Acts on the first visible form whose type name or title is name, once it is open.
           Every action closes its form: if the action fails, or the form does not open or is
           still open five seconds later, the form in the way is closed and the Click that
           opened it throws */
        public static void When(string name, Action<Form> act)
        {
            Form acted = null;
            bool busy = false, done = false;
            int ticks = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (busy)
                    return;
                acted = acted ?? Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && (x.GetType().Name == name || x.Text == name));
                if (acted != null && !done)
                {
                    busy = done = true;
                    ticks = 0;
                    try
                    {
                        act(acted);
                    }
                    catch (Exception error)
                    {
                        failure = failure ?? error;
                        acted.Close();
                    }
                    busy = false;
                }
                else if (done && !acted.Visible)
                    timer.Stop();
                else if (++ticks == 100)
                {
                    timer.Stop();
                    failure = failure ?? new TimeoutException(name + (done ? " stayed open" : " did not open"));
                    (acted ?? Application.OpenForms.Cast<Form>().Last(x => x.Visible)).Close();
                }
            };
            pending.Add(timer);
            timer.Start();
        }

        /* Types a path into Mono's file dialog and presses Open or Save */
        public static void Choose(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text != "Text").Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /* The chooser on file, then Proceed on its appraiser number ap */
        public static Form1 OpenEditor(string file, int ap = 0)
        {
            Form5 chooser = new Form5(file, false);
            chooser.Show();
            Find<ComboBox>(chooser, "AppraiserCombobox").SelectedIndex = ap;
            Click(chooser, "ProceedBtn");
            return Application.OpenForms.OfType<Form1>().Last();
        }

        /* Select EID and Select Cut as a user picks them */
        public static DataGridView Select(Form1 editor, string eid, string cut)
        {
            Find<ComboBox>(editor, "AP_Select").SelectedItem = eid;
            if (cut != null)
                Find<ComboBox>(editor, "CutListComboBox").SelectedItem = cut;
            return Find<DataGridView>(editor, "DGrid");
        }

        public static void Tick(Form1 editor, int row)
        {
            Call(editor, "DGrid_CellMouseClick", null, new DataGridViewCellMouseEventArgs(3, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }
    }
}
