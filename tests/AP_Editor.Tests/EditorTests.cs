/*
 * Opens the editor (Form1) on a sample appraiser file and drives its selections, grid ticks and
 * the modal windows it launches (Form2, Form3, Form4 and the save dialog). Each test checks both
 * the controls and the text of the working copy named by the static Form5.FilePath. Ui.OpenEditor
 * returns the editor and Ui.Select picks an EID and optionally a cut, returning the grid. Windows
 * opened with ShowDialog block the click, so each one is scripted with Ui.When before the click
 * that opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using tp4;
using Xunit;

namespace AP_Editor.Tests
{
    public class EditorTests
    {
        static readonly Encoding Win1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Reads one column as strings so that numbers compare by their printed form; a double 2.5
        /// reads as "2.5".
        /// </summary>
        static string[] Column(DataGridView grid, int col)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        [Fact]
        public void OpeningWritesTheCommentFreeCopyAndListsTheEids()
        {
            string file = Ui.Sample();
            Form1 editor = Ui.OpenEditor(file);
            string copy = Path.Combine(Path.GetDirectoryName(file), "Temporary.tmp");
            Assert.Equal(copy, Form5.FilePath);
            string text = File.ReadAllText(copy, Win1252);
            Assert.DoesNotContain("//", text);
            Assert.DoesNotContain("CutOld", text);
            Assert.Contains("Temperature                   (°)", text);
            Assert.Equal(new[] { "Q1", "Q2", "Q3" }, Ui.Find<ComboBox>(editor, "AP_Select").Items.Cast<string>());
            Assert.StartsWith("AP No Other Product list ID", Ui.Find<Label>(editor, "Header").Text);
            Assert.True(Ui.Find<Button>(editor, "CalcMaster").Visible);
            editor.Dispose();
        }

        [Fact]
        public void SelectEidShowsItsValuesAndListsTheCutsCarryingIt()
        {
            Form1 editor = Ui.OpenEditor(Ui.Sample());
            // Passing null picks the EID alone; of this appraiser's cuts, only CutB's Quality line
            // names Q3.
            Ui.Select(editor, "Q3", null);
            Assert.Contains("Alloy grade 3", Ui.Find<Label>(editor, "HeaderValues").Text);
            Assert.Equal(new[] { "CutB" }, Ui.Find<ComboBox>(editor, "CutListComboBox").Items.Cast<string>());
            editor.Dispose();
        }

        [Fact]
        public void SecondAppraiserIsFoundInTheCopyAfterTheCommentBlock()
        {
            // The second appraiser is found through its Title in the copy by readCuts, because the
            // chooser's line numbers still count the comment lines that were removed.
            Form1 editor = Ui.OpenEditor(Ui.Sample(), 1);
            Ui.Select(editor, "Q1", null);
            Assert.Equal(new[] { "CutC", "CutD" }, Ui.Find<ComboBox>(editor, "CutListComboBox").Items.Cast<string>());
            DataGridView grid = Ui.Select(editor, "Q3", "CutC");
            // 6 and 2 are the lower limits from the Q3 slice of CutC's Mass, chosen by QualIdx.
            Assert.Equal(new[] { "6", "2" }, Column(grid, 1));
            editor.Dispose();
        }

        [Fact]
        public void HeaderTooltipNamesTheColumnUnderThePointer()
        {
            Form1 editor = Ui.OpenEditor(Ui.Sample());
            Label header = Ui.Find<Label>(editor, "Header");
            PictureBox figure = Ui.Find<PictureBox>(editor, "MainFig");
            // The figure's point (500, 80) lies under the Header label.
            Ui.Call(editor, "Header_MouseMove", header, new MouseEventArgs(MouseButtons.None, 0, 500 + figure.Left - header.Left, 80 + figure.Top - header.Top, 0));
            var tip = (ToolTip)typeof(Form1).GetField("HeaderToolTip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
            Assert.Equal("MATNR", tip.GetToolTip(header));
            // X 700 is past 695 but within 765, which gives headColList[7], NUM_CHAR.
            Ui.Call(editor, "Header_MouseMove", header, new MouseEventArgs(MouseButtons.None, 0, 700 + figure.Left - header.Left, 80 + figure.Top - header.Top, 0));
            Assert.Equal("NUM_CHAR", tip.GetToolTip(header));
            editor.Dispose();
        }

        [Fact]
        public void SelectCutShowsTheLimitsOfTheChosenQuality()
        {
            Form1 editor = Ui.OpenEditor(Ui.Sample());
            DataGridView grid = Ui.Select(editor, "Q3", "CutB");
            // Rows follow the cut's Parameters order; columns 1 and 2 hold Q3's lower and upper
            // limits.
            Assert.Equal(new[] { "Nickel", "Chrome", "Temperature" }, Column(grid, 0));
            Assert.Equal(new[] { "2", "14", "30" }, Column(grid, 1));
            Assert.Equal(new[] { "3", "16", "60" }, Column(grid, 2));
            Assert.Equal("CutB", Ui.Find<Label>(editor, "CutNameLabel").Text);
            Assert.True(Ui.Find<Button>(editor, "FixButton").Visible);
            editor.Dispose();
        }

        [Fact]
        public void TicksToggleToTheColumnsObjectsAndResetClearsThem()
        {
            Form1 editor = Ui.OpenEditor(Ui.Sample());
            DataGridView grid = Ui.Select(editor, "Q2", "CutB");
            // The cell is taken before any toggle. Assert.Same checks identity because toggleTick
            // and Form2 compare Value with TrueValue by reference.
            var tick = (DataGridViewCheckBoxCell)grid.Rows[0].Cells[3];
            Ui.Tick(editor, 0);
            Assert.Same(tick.TrueValue, tick.Value);
            Ui.Tick(editor, 0);
            Assert.Same(tick.FalseValue, tick.Value);
            // Every row starts unticked, so one toggle of all rows ticks each of them.
            Ui.Click(editor, "DisButton");
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Same(tick.TrueValue, r.Cells[3].Value));
            Ui.Click(editor, "RefreshDGrid");
            // Reset builds a new column, so the earlier cell's objects no longer apply, and the
            // only check is that no Value equals true.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.NotEqual(true, r.Cells[3].Value));
            editor.Dispose();
        }

        [Fact]
        public void ShowQualityListsEveryQualityOfTheCutAndOkClosesIt()
        {
            Form1 editor = Ui.OpenEditor(Ui.Sample());
            Ui.Select(editor, "Q2", "CutA");
            string[] columns = null;
            string[] firstRow = null;
            Ui.When("Form3", f =>
            {
                DataGridView all = Ui.Find<DataGridView>(f, "AllDGrid");
                columns = all.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
                firstRow = all.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                Ui.Click(f, "OKButton");
            });
            Ui.Click(editor, "QualButton");
            // The cut's Quality order is Q2 Q1, and the expected header order is the lowers of Q2
            // and Q1, then the uppers of Q1 and Q2, with Carbon's 1, 2, 5, 6 beneath them.
            Assert.Equal(new[] { "", "Q2 [Lower]", "Q1 [Lower]", "Q1 [Upper]", "Q2 [Upper]" }, columns);
            Assert.Equal(new[] { "Carbon", "1", "2", "5", "6" }, firstRow);
            editor.Dispose();
        }

        [Fact]
        public void FixRewritesTheFixedCutBlockWithValuesWithinTheLimits()
        {
            string file = Ui.Sample();
            Form1 editor = Ui.OpenEditor(file);
            Ui.Select(editor, "Q2", "CutB");
            // Ticking rows 0 and 1 makes Nickel and Chrome the parameters Form2 offers, starting
            // at 2.5 and 15.
            Ui.Tick(editor, 0);
            Ui.Tick(editor, 1);
            string refused = null;
            Ui.When("Form2", f =>
            {
                DataGridView fx = Ui.Find<DataGridView>(f, "FxDGrid");
                Assert.Equal(new[] { "2.5", "15" }, Column(fx, 1));
                fx.CurrentCell = fx[1, 1];
                fx.BeginEdit(true);
                // 19 is outside Chrome's limits for Q2, so ending the edit raises the "Invalid
                // Value" box and the same editing control then takes 12.
                fx.EditingControl.Text = "19";
                Ui.When("MessageBoxForm", box =>
                {
                    refused = box.Text;
                    box.Close();
                });
                fx.EndEdit();
                fx.EditingControl.Text = "12";
                fx.EndEdit();
                fx.CurrentCell = fx[1, 0];
                // Nickel's value is set on the cell directly, with no edit.
                fx.CurrentCell.Value = "3";
                Ui.When("MessageBoxForm", box => box.Close());
                Ui.Click(f, "FxCommit");
            });
            Ui.Click(editor, "FixButton");
            Assert.Equal("Invalid Value", refused);
            string copy = File.ReadAllText(Form5.FilePath, Win1252);
            // The rewritten [fixedcut] block lists the ticked parameters with their units and the
            // values 3 and 12 after [cutname].
            Assert.Contains("Name: CutB" + Environment.NewLine + "         Parameters: Nickel (%) Chrome (%) " + Environment.NewLine + "        Start: [cutname]     3 12 ", copy);
            // FixButton_Click reads the cuts again and clears the flag that Form2 raised.
            Assert.False(Form2.apFlag);
            editor.Dispose();
        }

        [Fact]
        public void SaveWritesTheWorkingCopyToTheNamedFileAndCancelWritesNothing()
        {
            string file = Ui.Sample(), target = Path.Combine(Path.GetDirectoryName(file), "saved.txt");
            Form1 editor = Ui.OpenEditor(file);
            Ui.When("DialogForm", d => d.Close());
            Ui.Click(editor, "SaveButton");
            Assert.False(File.Exists(target));
            // Choosing a name copies the working copy byte for byte through File.Copy.
            Ui.When("DialogForm", d => Ui.Choose(d, target));
            Ui.Click(editor, "SaveButton");
            Assert.Equal(File.ReadAllBytes(Form5.FilePath), File.ReadAllBytes(target));
            editor.Dispose();
        }

        [Fact]
        public void CalMasterCreatesCutsAfterTheFetchedOneAndTheEditorListsThem()
        {
            string file = Ui.Sample();
            Form1 editor = Ui.OpenEditor(file);
            string before = null, unitRefused = null, blankRefused = null;
            Ui.When("Form4", f =>
            {
                Ui.Find<TextBox>(f, "NameBox").Text = "CutN";
                // CutA is fetched as the base, then Q2 and Q1 are added in that order, so the new
                // Quality line reads Q2 Q1.
                Ui.Find<ComboBox>(f, "CutComboBox").SelectedItem = "CutA";
                Ui.Click(f, "GoBtn");
                foreach (string quality in new[] { "Q2", "Q1" })
                {
                    Ui.Find<ComboBox>(f, "QualCB").SelectedItem = quality;
                    Ui.Click(f, "QualAddBtn");
                }
                Ui.Find<TextBox>(f, "ParaTB").Text = "Manganese";
                // A unit without parentheses is refused; Cut.readLine ends a parameter's name only
                // at a token starting with "(".
                Ui.Find<TextBox>(f, "UnitTB").Text = "%";
                Ui.When("Incorrect Unit", box => { unitRefused = box.Text; box.Close(); });
                Ui.Click(f, "ParaAddBtn");
                Ui.Find<TextBox>(f, "UnitTB").Text = "(%)";
                Ui.Click(f, "ParaAddBtn");
                DataGridView grid = Ui.Find<DataGridView>(f, "NewCutDGrid");
                // Row 2 is the added Manganese row. Leaving columns 5 and 6 of a ticked row blank
                // must refuse creation and leave the file as it was.
                grid[0, 0].Value = grid[0, 2].Value = grid[1, 2].Value = true;
                grid[3, 2].Value = 1;
                grid[4, 2].Value = 2;
                before = File.ReadAllText(Form5.FilePath);
                Ui.When("Value not specified", box => { blankRefused = box.Text; box.Close(); });
                Ui.Click(f, "CreateCutBtn");
                Assert.Equal(before, File.ReadAllText(Form5.FilePath));
                grid[5, 2].Value = 0.5;
                grid[6, 2].Value = 1.5;
                Ui.When("MessageBoxForm", box => box.Close());
                Ui.Click(f, "CreateCutBtn");
            });
            Ui.Click(editor, "CalcMaster");
            Assert.Equal("Incorrect Unit", unitRefused);
            Assert.Equal("Value not specified", blankRefused);
            string nl = Environment.NewLine, copy = File.ReadAllText(Form5.FilePath);
            // The new [cut] block follows the fetched cut's [end], after one blank line.
            Assert.Contains("    [end]" + nl + nl + "    [cut]" + nl + "        Name:       CutN" + nl + "        Quality:    Q2 Q1 " + nl, copy);
            // With two parameters, Cut.readLine puts the n-th pair after "0.00 100000" in Mass[n /
            // 2, n % 2]: 1 6 is Q2 Carbon, 1 2 is Q2 Manganese, 2 5 is Q1 Carbon, and 0.5 1.5 is
            // Q1 Manganese.
            Assert.Contains("     Optimize:  Table Table Table" + nl + nl + "     Mass:   0.00  100000 \\" + nl + "            1 6 1 2 \\" + nl + "            2 5 0.5 1.5 " + nl, copy);
            // The new [fixedcut] block ends with its [end] and comes directly before CutA's fixed
            // block.
            Assert.Contains("        Name: CutN" + nl + "         Parameters: Manganese (%) " + nl + "        Start: [cutname]     1.5 " + nl + "    [end]" + nl + nl + nl + "    [fixedcut]" + nl + "        Name: CutA", copy);
            // Q1 is index 1 in Q2 Q1, so the trace above gives Carbon an upper limit of 5 and
            // Manganese 1.5.
            DataGridView shown = Ui.Select(editor, "Q1", "CutN");
            Assert.Equal(new[] { "Carbon", "Manganese" }, Column(shown, 0));
            Assert.Equal(new[] { "5", "1.5" }, Column(shown, 2));

            Ui.When("Form4", f =>
            {
                Ui.Find<TextBox>(f, "NameBox").Text = "CutM";
                Ui.Find<ComboBox>(f, "CutComboBox").SelectedItem = "CutA";
                Ui.Click(f, "GoBtn");
                Ui.Find<ComboBox>(f, "QualCB").SelectedItem = "Q1";
                Ui.Click(f, "QualAddBtn");
                DataGridView grid = Ui.Find<DataGridView>(f, "NewCutDGrid");
                grid[0, 1].Value = true;
                string nameRefused = null;
                Ui.When("MessageBoxForm", box => { nameRefused = box.Text; box.Close(); });
                // A parameter's name is typed into its cell.
                grid.CurrentCell = grid[2, 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Ferrite";
                grid.EndEdit();
                // Typing a parameter's name must raise no message box.
                Assert.Null(nameRefused);
                Ui.Click(f, "CreateCutBtn");
            });
            Ui.Click(editor, "CalcMaster");
            // CutM's Parameters line starts with the typed name Ferrite.
            Assert.Contains("        Name:       CutM" + nl + "        Quality:    Q1 " + nl + "        Parameters: Ferrite ", File.ReadAllText(Form5.FilePath));
            editor.Dispose();
        }

        [Fact]
        public void FixAndCalMasterTakeMoreThan141ParametersAndQualities()
        {
            string file = Ui.Sample();
            var numbers = Enumerable.Range(0, 142);
            // The file has 142 parameters, each carried to the next line by a trailing "\", and
            // 142 lower and upper pairs on a single Mass line.
            File.WriteAllText(file, "[Appraiser]\n    Title: Big\n    [cut]\n        Name:       CutBig\n        Quality:    Q1\n        Parameters: "
                + string.Join(" \\\n", numbers.Select(n => "P" + n + " (%)")) + "\n     Mass:   0.00  100000 \\\n            "
                + string.Join(" ", numbers.Select(n => n + " " + (n + 10))) + "\n    [end]\n    [fixedcut]\n        Name: CutBig\n    [end]\n");
            // Appends Q4 to Q142, so that together with Q1 to Q3 the EID list holds 142 entries.
            File.AppendAllLines(Path.Combine(Path.GetDirectoryName(file), "QUALITY.TXT"), numbers.Skip(3).Select(n => "Q" + (n + 1)));
            Form1 editor = Ui.OpenEditor(file);
            Ui.Select(editor, "Q1", "CutBig");
            // Ticking every row makes Form2 show all 142 parameters.
            Ui.Click(editor, "DisButton");
            int rows = 0, columns = 0;
            Ui.When("Form2", f => { rows = Ui.Find<DataGridView>(f, "FxDGrid").RowCount; f.Close(); });
            Ui.Click(editor, "FixButton");
            Assert.Equal(142, rows);
            Ui.When("Form4", f =>
            {
                Ui.Find<ComboBox>(f, "CutComboBox").SelectedItem = "CutBig";
                Ui.Click(f, "GoBtn");
                // Adds the first remaining quality until the list is empty, so the new cut carries
                // every quality.
                for (ComboBox qualities = Ui.Find<ComboBox>(f, "QualCB"); qualities.Items.Count > 0; Ui.Click(f, "QualAddBtn"))
                    qualities.SelectedIndex = 0;
                columns = Ui.Find<DataGridView>(f, "NewCutDGrid").ColumnCount;
                f.Close();
            });
            Ui.Click(editor, "CalcMaster");
            // 3 + 2 × 142 gives 287 columns.
            Assert.Equal(3 + 2 * 142, columns);
            editor.Dispose();
        }

        [Fact]
        public void ClosingTheEditorEndsTheProgram()
        {
            // Application.Exit ends every later message loop, so this runs in a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("close", null, AppDomain.CurrentDomain.SetupInformation);
            // The callback is static so that it can run in the new domain, and the count of open
            // forms comes back through SetData.
            domain.DoCallBack(CloseEditor);
            Assert.Equal(0, domain.GetData("open"));
            AppDomain.Unload(domain);
        }

        static void CloseEditor()
        {
            Ui.OpenEditor(Ui.Sample()).Close();
            // Once Close has run, the Application.Exit in FormClosed must leave no form open.
            AppDomain.CurrentDomain.SetData("open", Application.OpenForms.Count);
        }
    }
}
