using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace tp4
{
    public partial class Form2 : Form
    {
        /* Selecting parameters to manually fix/change values of parameters
        /* for a perticular cut within the limits based on selected requirement */
        public int _cutStart;   /* Index value of parameters for a perticular cut */
        private int FxDGridRowCount;
        public int i, j;

        public int _QualIdx;
        public string _SelCutName;
        public string _newStr, _oldStr, fname;

        public string[] _Parameters = new string[1141], _Quality = new string[1141];
        public string[] SelPara = new string[1141], SelMass = new string[1141];
        public string[] SelParaUnit = new string[1141];
        public string[] _ParaUnit = new string[1141];
        public double[,,] _Mass = new double[1141, 1141, 2];

        public int[] _fixcutStartPtr = new int[1141];
        public string[] _allFixCuts = new string[1141];

        public DataGridView _DGrid;
        /// <summary>
        /// Each Form2 has its own. Row j holds the lower and upper limit of the j-th ticked
        /// parameter under the chosen grade, matching FxDGrid row j.
        /// </summary>
        public double[,] Bnd = new double[1141, 2];
        /// <summary>
        /// It is set by FxCommit_Click, and nothing in this form clears it.
        /// </summary>
        public static bool apFlag = false;

        public Form2(string[] Quality, string[] Parameters, double[,,] Mass, int cutStart,
            DataGridView DGrid, int QualIdx, string SelCutName, string[] ParaUnit, int[] fixcutStartPtr, string[] allFixCuts)
        {
            InitializeComponent();      // Standard Form Initialization
            
            // The editor points Form5.FilePath at Temporary.tmp while it is being built, so this
            // form reads and rewrites that copy.
            fname = Form5.FilePath;
            
            // These are the caller's arrays, not copies, and they replace the arrays the fields
            // were initialised with.
            _fixcutStartPtr = fixcutStartPtr;
            _allFixCuts = allFixCuts;

            _SelCutName = SelCutName;
            this.Text = SelCutName;

            _QualIdx = QualIdx;
            _Parameters = Parameters;
            _Mass = Mass;
            _ParaUnit = ParaUnit;
            _Quality = Quality;
            _cutStart = cutStart;
            _DGrid = DGrid;

            /*      Initialize the display grid of SelPara & SelMass */
            FxDGrid.AllowUserToAddRows = false;
            FxDGrid.AllowUserToDeleteRows = false;
            FxDGrid.AllowUserToOrderColumns = false;
            FxDGrid.AllowUserToResizeRows = false;
            FxDGrid.ColumnCount = 0;
            FxDGrid.DataSource = null;

            FxDGrid.ColumnCount = 2;
            FxDGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            FxDGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            FxDGrid.Columns[0].Name = "Parameter";
            FxDGrid.Columns[1].Name = "Value [Average by default]";
            FxDGrid.Columns[0].ReadOnly = true;

            
            /*      Read the CheckBox states of already selected cut which
                    needs to be fixed with its Avg. values suggested as default  */
            string[] row = new string[2];
            i = 0;
            j = 0;
            foreach (DataGridViewRow gridRow in _DGrid.Rows)
            {
                // Column 3 of the caller's grid holds the tick box, and i walks every row, so the
                // rows must be in the same order as _Parameters.
                var checkCell = (DataGridViewCheckBoxCell)gridRow.Cells[3];
                if (checkCell.Value == checkCell.TrueValue)
                {
                    row[0] = _Parameters[i];
                    SelPara[j] = _Parameters[i];
                    SelParaUnit[j] = _ParaUnit[i];
                    // The default is the midpoint of the grade's limits, so limits 2 and 5 give
                    // 3.5.
                    row[1] = Convert.ToString((_Mass[_QualIdx, i, 0] +
                        _Mass[_QualIdx, i, 1]) / 2);
                    Bnd[j, 0] = _Mass[_QualIdx, i, 0];
                    Bnd[j, 1] = _Mass[_QualIdx, i, 1];
                    SelMass[j] = row[1];
                    // j counts only ticked rows while i counts every row, which keeps SelPara,
                    // SelParaUnit, SelMass and Bnd aligned with the FxDGrid rows.
                    j++;
                    FxDGrid.Rows.Add(row);
                }
                i++;
            }
            FxDGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            /* FxDGridRowCount is set here to reset the selected values to 0
                when ever FxDGrid is initiated. So, this should be initialized 
                before  the FxDGrid_CellValueChanged is called */
            FxDGridRowCount = j; 
        }

        /*      When the Fix Button is Clicked, the function initiates
            Saving all the chosen values into the Working File    */
        public StringBuilder newBlock = new StringBuilder();
        public StringBuilder oldBlock = new StringBuilder();

        private void FxCommit_Click(object sender, EventArgs e)
        {
            apFlag = true;
            _newStr = null;
            _oldStr = null;
            newBlock.Clear();
            oldBlock.Clear();

            // If the name is absent, i ends at Length and the lookup below throws.
            for (i = 0; i < _allFixCuts.Length; i++)
                if (_allFixCuts[i] == _SelCutName)
                    break;

            // This is the zero-based line index where this cut's block starts in the file.
            int lineNumber = _fixcutStartPtr[i];
            int blockStart = lineNumber;
            string line;
            do
            {
                // Lines are collected up to and including the first one containing "[end]"; if
                // there is none, First throws at the end of the file.
                line = File.ReadLines(fname, Encoding.GetEncoding(1252)).Skip(lineNumber++).Take(1).First();
                oldBlock.AppendLine(line);
            }
            while (line.Contains("[end]") == false);
            // AppendLine adds Environment.NewLine, as the working copy does at every line end.
            _oldStr = oldBlock.ToString();

            newBlock.AppendLine("    [fixedcut]");
            newBlock.Append("        Name: ");
            newBlock.AppendLine(_SelCutName);
            newBlock.Append("         Parameters: ");
            for (i = 0; i < FxDGridRowCount; i++)
                newBlock.Append(SelPara[i] + " " + SelParaUnit[i] + " ");
            newBlock.AppendLine();
            newBlock.Append("        Start: [cutname]     ");
            // Values are written in the same order as the names on the Parameters line.
            for (i = 0; i < FxDGridRowCount; i++)
                newBlock.Append(SelMass[i] + " ");
            newBlock.AppendLine();
            newBlock.Append("    [end]");
            newBlock.AppendLine();

            _newStr = newBlock.ToString();
            // Reading and writing both use code page 1252, so characters outside ASCII come back
            // unchanged.
            string text = File.ReadAllText(fname, Encoding.GetEncoding(1252));
            // Only the chosen cut's block is replaced, looked for from its first line on; an
            // identical block elsewhere, e.g. in another appraiser, is left alone.
            int at = text.IndexOf(_oldStr, Cut.LineOffset(fname, blockStart), StringComparison.Ordinal);
            text = text.Remove(at, _oldStr.Length).Insert(at, _newStr);
            File.WriteAllText(fname, text, Encoding.GetEncoding(1252));
            
            MessageBox.Show("Done !");
            this.Close();

        }

        /*  CellValueChanged event of the Data Grid is used to update the
         *  values in the Data Grid every time it is changed */
        private void FxDGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This keeps SelMass in step with edits, and the row index matches SelPara and Bnd.
            // The changed cell is read, not the current one: Mono also raises this while the
            // constructor adds the rows, when there may be no current cell.
            SelMass[e.RowIndex] = FxDGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

        }

        /*  CellValidating event of Data Grid validates the entered value
         *  if it is not integral/fractional, or NULL, and prompt for correct 
         *  entry and update the value in Data Grid */
        private void FxDGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The name column and empty input skip the checks.
            if (e.ColumnIndex == 0 || string.IsNullOrEmpty(e.FormattedValue.ToString()))
                e.Cancel = false;
           
            else
            {
                double d; /* value must be convertible to double */

                if (!double.TryParse(e.FormattedValue.ToString(), out d))
                {
                    // Cancelling keeps the cursor in the cell until a valid number is entered.
                    e.Cancel = true;
                    MessageBox.Show("The value must be integral or fractional number",
                        "Invalid input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Bounds are inclusive: with limits 2 and 5, a value of 5 is accepted and 5.01 is
                // rejected.
                if (d < Bnd[e.RowIndex, 0])
                {
                    e.Cancel = true;
                    MessageBox.Show("Entered value is below the lower limit.",
                        "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (d > Bnd[e.RowIndex, 1])
                {
                    e.Cancel = true;
                    MessageBox.Show("Entered value is above the upper limit.",
                        "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
