/*
 * Drives the file chooser (Form5) through its constructors and handlers and checks which
 * appraisers it lists and whether Proceed is enabled. Each window that a click will open is
 * scripted beforehand with Ui.When, and controls are reached by name with Ui.Find. Every test
 * disposes its chooser, so the next test starts from a new form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using tp4;
using Xunit;

namespace AP_Editor.Tests
{
    public class ChooserTests
    {
        [Fact]
        public void FileFromCommandLineListsItsAppraisers()
        {
            // A chooser built with a path lists that file's appraisers right away; the sample's
            // appraisers are titled North and South.
            Form5 chooser = new Form5(Ui.Sample(), false);
            Assert.Equal(new[] { "North", "South" }, Ui.Find<ComboBox>(chooser, "AppraiserCombobox").Items.Cast<string>());
            Assert.True(Ui.Find<Button>(chooser, "ProceedBtn").Enabled);
            chooser.Dispose();

            // A file without a title lists nothing and cannot be proceeded with.
            string untitled = Path.Combine(Path.GetDirectoryName(Ui.Sample()), "untitled.txt");
            File.WriteAllText(untitled, "[Appraiser]\n    [cut]\n    [end]\n");
            chooser = new Form5(untitled, false);
            Assert.Empty(Ui.Find<ComboBox>(chooser, "AppraiserCombobox").Items);
            Assert.False(Ui.Find<Button>(chooser, "ProceedBtn").Enabled);
            chooser.Dispose();
        }

        [Fact]
        public void SelectFileHandlesCancelAnImproperFileAndAGoodFile()
        {
            // The bad file has no [Appraiser] block at all, and the untitled one has a block but
            // no Title line; both must be refused with the same message.
            string good = Ui.Sample(), bad = Path.Combine(Path.GetDirectoryName(good), "plain.txt"), untitled = Path.Combine(Path.GetDirectoryName(good), "untitled.txt");
            File.WriteAllText(bad, "no appraiser here");
            File.WriteAllText(untitled, "[Appraiser]\n    [cut]\n    [end]\n");
            Form5 chooser = new Form5();
            chooser.Show();

            // Closing the Open dialog without choosing leaves the label at its no-file text and
            // Proceed disabled.
            Ui.When("Open", d => d.Close());
            Ui.Click(chooser, "B1");
            Assert.Equal("No File Selected !!", Ui.Find<Label>(chooser, "FileLabel").Text);
            Assert.False(Ui.Find<Button>(chooser, "ProceedBtn").Enabled);

            string title = null, untitledTitle = null;
            // Each handler registers the next window's handler from inside itself. The chooser
            // offers the Open dialog again after each refusal, so one click on B1 walks the whole
            // chain: the bad file, its box, the untitled file, its box, and finally the good file.
            Ui.When("Open", d =>
            {
                Ui.When("MessageBoxForm", box =>
                {
                    title = box.Text;
                    Ui.When("Open", d2 =>
                    {
                        Ui.When("MessageBoxForm", box2 =>
                        {
                            untitledTitle = box2.Text;
                            Ui.When("Open", d3 => Ui.Choose(d3, good));
                            box2.Close();
                        });
                        Ui.Choose(d2, untitled);
                    });
                    box.Close();
                });
                Ui.Choose(d, bad);
            });
            Ui.Click(chooser, "B1");
            Assert.Equal("Improper File Format", title);
            Assert.Equal("Improper File Format", untitledTitle);
            Assert.Equal(new[] { "North", "South" }, Ui.Find<ComboBox>(chooser, "AppraiserCombobox").Items.Cast<string>());
            chooser.Dispose();
        }

        [Fact]
        public void HelpOpensTheGuideBesideTheExecutable()
        {
            // A stand-in for the desktop's xdg-open records the file it is asked to open.
            string dir = Path.GetDirectoryName(Ui.Sample()), opened = Path.Combine(dir, "opened");
            // The script writes its first argument into the file opened, and dir is placed first
            // on PATH so that this script is the one that is run.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            Form5 chooser = new Form5();
            Ui.Call(chooser, "LinkLbl_LinkClicked", null, null);
            // The script runs in its own process, so the test polls up to 100 times at 50 ms,
            // about five seconds, for its output.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                System.Threading.Thread.Sleep(50);
            Assert.Equal(Path.Combine(Application.StartupPath, "Appraise Editor Utility.pdf"), File.ReadAllText(opened).Trim());
            // The build puts the guide beside the executable.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Appraise Editor Utility.pdf")));
            chooser.Dispose();
        }
    }
}
