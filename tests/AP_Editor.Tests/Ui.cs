using System;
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
        /* A fresh copy of the sample folder; returns its appraiser file */
        public static string Sample()
        {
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
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /* Acts on the first visible form whose type name or title is name, once it is open */
        public static void When(string name, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && (x.GetType().Name == name || x.Text == name));
                if (f == null)
                    return;
                timer.Stop();
                act(f);
            };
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
