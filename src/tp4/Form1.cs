using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace tp4
{
    public partial class Form1 : Form
    {
        /*      Initiates the AP Selector Tool */
        /*      Displays list of available EIDs and 
                on slection loads the corresponding cuts and all other
                details under respective headers */

        public void removeComments()
        {
            string line;
            string[] ts;
            bool inCommentBlock = false;
            StreamReader reader = new StreamReader(Form5.FilePath, Encoding.GetEncoding(1252));
            // This creates or overwrites Temporary.tmp in DirPath on every call.
            StreamWriter writer = new StreamWriter(DirPath + "/Temporary.tmp", false, Encoding.GetEncoding(1252));
            while ((line = reader.ReadLine()) != null)
            {
                // Split() splits on whitespace, so an indented marker gives an empty first token.
                // Only markers at column 0 that stand as a whole token are recognised, so "// x"
                // is dropped but "//x" is kept.
                ts = line.Split();
                if (ts[0] == "//")
                {
                    continue;
                } 
                else if(ts[0] == "/*")
                {
                    // The opening and closing marker lines are dropped too, as is every line
                    // between them.
                    inCommentBlock = true;
                    continue;
                }
                else if(ts[0] == "*/")
                {
                    inCommentBlock = false;
                    continue;
                }
                else if (inCommentBlock == false)
                {
                    writer.WriteLine(line);
                }
            }
            reader.Close();
            writer.Close();
            // From here on the program reads and writes the stripped copy, not the file first
            // chosen.
            Form5.FilePath = DirPath + "/Temporary.tmp";          
        }

        public Form1()
        {
            DirPath = Path.GetDirectoryName(Path.GetFullPath(Form5.FilePath));
            // InitializeComponent runs removeComments first, so FilePath already names the
            // stripped copy when the controls are built.
            InitializeComponent();                          // Standard Form Initialization
        }

        /* Function to handle events on Form Load */
        private void Form1_Load(object sender, EventArgs e)
        {
            handleHeader(); /* Handle the Header details on valid selection */
        }


        /*      This function should display a tooltip for 
                selected header portion from the above FIG    */
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
          // An empty tip clears the tooltip when the pointer is outside the header band.
          string ttip="";
       /*  0.AP No Other Product list ID
            1.Description  
            2.MATNR  
            3.INSPERCENT
            4.SAMP_NO
            5.SAMP_COUNT_PLAN
            6.INSPTYPE
            7.NUM_CHAR
            8.NUM_MEAN
            9.NUM_USL 
            10.NUM_OSL
            11.NUM_NSL
            12.NUM_LSL
            13.NUM_LOSL
            14.VALID_DATE_FROM
         */
            if ((e.Y <= 92 && e.Y >= 72) && (e.X <= 1080 && e.X >= 480))
            {
                if (e.X <= 625 && e.X >= 545)
                {
                    ttip = headColList[1];
                }
                else if (e.X <= 695)
                {
                    ttip = headColList[2];
                }
                else if (e.X <= 765)
                {
                    ttip = headColList[7];
                }
                else if (e.X <= 838)
                {
                    ttip = headColList[3];
                }
                else if (e.X <= 920)
                {
                    ttip = headColList[4];
                }
                else if (e.X <= 1030)
                {
                    ttip = headColList[5];
                }
                else if (e.X <= 1080)
                {
                    ttip = headColList[6];
                }
            }
            HeaderToolTip.SetToolTip(this.MainFig, ttip);
        }

        /* The Header label lies over the figure's header band, so a move over it
           counts as one over the figure, and the label shows the same tip */
        private void Header_MouseMove(object sender, MouseEventArgs e)
        {
            Form1_MouseMove(sender, new MouseEventArgs(e.Button, e.Clicks, e.X + Header.Left - MainFig.Left, e.Y + Header.Top - MainFig.Top, e.Delta));
            HeaderToolTip.SetToolTip(Header, HeaderToolTip.GetToolTip(MainFig));
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        // The chooser is hidden while the editor is open, so closing the editor ends the program.
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        //Folder of the chosen file; Temporary.tmp is written there
        public string DirPath;

        //Column names of the header line of QUALITY.TXT
        public string[] headColList;

        //EIDs (qualities) listed in QUALITY.TXT
        public string[] AllQual = new string[1141];
        public int AllQualCount;

        //Cuts and fixed cuts of the chosen appraiser with their line index in the working copy
        public string[] AllCuts, CutQual, allFixCuts;
        public int[] CutStartPtr, fixcutStartPtr;
        public int cutCount, fixCutCount;

        //The cut shown in the grid, null while none is selected
        public Cut SelCut;
        public int QualIdx;

        /* Lists the EIDs of QUALITY.TXT and records the chosen appraiser's cuts */
        public void handleHeader()
        {
            string[] lines = File.ReadAllLines(DirPath + "/QUALITY.TXT", Encoding.GetEncoding(1252));
            headColList = lines[0].Split('\t');
            Header.Text = string.Join("  |  ", headColList);
            QualView.ColumnCount = headColList.Length;
            for (AllQualCount = 0; AllQualCount < lines.Length - 1; AllQualCount++)
            {
                string[] values = lines[AllQualCount + 1].Split('\t');
                QualView.Rows.Add(values);
                AllQual[AllQualCount] = values[0];
                AP_Select.Items.Add(values[0]);
            }
            readCuts();
            CalcMaster.Visible = true;
        }

        /* The chooser's line numbers count comment lines too, so the chosen
           appraiser is found in the working copy by its title */
        public void readCuts()
        {
            string title = Form5.Appraisers[Array.IndexOf(Form5.ApStartPtr, Form5.ApStart)];
            string[] lines = File.ReadAllLines(Form5.FilePath, Encoding.GetEncoding(1252));
            string[] names = null;
            bool inAp = false;
            int idx = 0;
            AllCuts = new string[1141];
            CutQual = new string[1141];
            allFixCuts = new string[1141];
            CutStartPtr = new int[1141];
            fixcutStartPtr = new int[1141];
            cutCount = fixCutCount = 0;
            for (int n = 0; n < lines.Length; n++)
            {
                if (lines[n].Contains("[Appraiser]"))
                    inAp = false;
                else if (lines[n].Contains("Title:"))
                    inAp = lines[n].Substring(lines[n].IndexOf("Title:") + 6).Replace(" ", "").Replace("\t", "") == title;
                else if (inAp && lines[n].Contains("[cut]"))
                {
                    names = AllCuts;
                    idx = cutCount;
                    CutStartPtr[cutCount++] = n;
                }
                else if (inAp && lines[n].Contains("[fixedcut]"))
                {
                    names = allFixCuts;
                    idx = fixCutCount;
                    fixcutStartPtr[fixCutCount++] = n;
                }
                else if (inAp && names != null && lines[n].Contains("Name:"))
                    names[idx] = lines[n].Substring(lines[n].IndexOf("Name:") + 5).Trim();
                else if (inAp && lines[n].Contains("Quality:"))
                    CutQual[idx] = lines[n];
            }
        }

        /* Select EID: shows its values and lists the appraiser's cuts that carry it */
        private void AP_Select_SelectedValueChanged(object sender, EventArgs e)
        {
            if (AP_Select.SelectedIndex < 0)
                return;
            HeaderValues.Text = string.Join("  |  ", QualView.Rows[AP_Select.SelectedIndex].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            listCuts();
        }

        private void listCuts()
        {
            SelCut = null;
            DGrid.Columns.Clear();
            FixButton.Visible = false;
            CutNameLabel.Text = "";
            CutListComboBox.Items.Clear();
            CutListComboBox.Text = "Select Cut";
            for (int c = 0; c < cutCount; c++)
                if (CutQual[c] != null && CutQual[c].Split().Contains((string)AP_Select.SelectedItem))
                    CutListComboBox.Items.Add(AllCuts[c]);
        }

        /* Select Cut: reads the cut and shows its limits under the chosen EID */
        private void CutListComboBox_SelectChange(object sender, EventArgs e)
        {
            if (CutListComboBox.SelectedIndex < 0)
                return;
            CutNameLabel.Text = (string)CutListComboBox.SelectedItem;
            SelCut = new Cut(Form5.FilePath, CutStartPtr[Array.IndexOf(AllCuts, CutNameLabel.Text)]);
            QualIdx = Array.IndexOf(SelCut.Quality, (string)AP_Select.SelectedItem);
            fillGrid();
            FixButton.Visible = true;
            // CutNameLabel overlaps the button
            FixButton.BringToFront();
        }

        /* One row per parameter with an unticked box; the box's column is read-only
           and the tick is set by toggleTick */
        private void fillGrid()
        {
            DGrid.Columns.Clear();
            DGrid.ColumnCount = 3;
            DGrid.Columns[0].Name = "Parameter";
            DGrid.Columns[1].Name = "Lower";
            DGrid.Columns[2].Name = "Upper";
            DataGridViewCheckBoxColumn CheckCol = new DataGridViewCheckBoxColumn();
            CheckCol.TrueValue = true;
            CheckCol.FalseValue = false;
            CheckCol.Name = "Fix";
            CheckCol.ReadOnly = true;
            DGrid.Columns.Add(CheckCol);
            for (int p = 0; p < SelCut.paraCount; p++)
                DGrid.Rows.Add(SelCut.Parameters[p], SelCut.Mass[QualIdx, p, 0], SelCut.Mass[QualIdx, p, 1], CheckCol.FalseValue);
        }

        /* Form2 compares the tick's Value with TrueValue by reference, so the
           tick holds the column's own TrueValue and FalseValue objects */
        private void toggleTick(DataGridViewRow row)
        {
            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[3];
            cell.Value = cell.Value == cell.TrueValue ? cell.FalseValue : cell.TrueValue;
        }

        private void DGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                toggleTick(DGrid.Rows[e.RowIndex]);
        }

        //DIS/ENABLE and CUT FIX: toggle every row's tick
        private void ToggleAllTicks_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in DGrid.Rows)
                toggleTick(row);
        }

        private void DGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void QualButton_CausesValidationChanged(object sender, EventArgs e)
        {
        }

        //Reset Values
        private void RefreshDGrid_Click(object sender, EventArgs e)
        {
            if (SelCut != null)
                fillGrid();
        }

        //SHOW QUALITY: the limits of every quality of the selected cut
        private void QualButton_Click(object sender, EventArgs e)
        {
            if (SelCut != null)
                using (Form3 QualForm = new Form3(SelCut.Mass, SelCut.Quality, SelCut.Parameters, CutNameLabel.Text, SelCut.paraCount))
                    QualForm.ShowDialog();
        }

        /* FIX: Form2 rewrites the cut's [fixedcut] block and sets apFlag, so the
           line indexes are read again */
        private void FixButton_Click(object sender, EventArgs e)
        {
            using (Form2 FixForm = new Form2(SelCut.Quality, SelCut.Parameters, SelCut.Mass, CutStartPtr[Array.IndexOf(AllCuts, CutNameLabel.Text)],
                DGrid, QualIdx, CutNameLabel.Text, SelCut.ParaUnit, fixcutStartPtr, allFixCuts))
                FixForm.ShowDialog();
            if (Form2.apFlag)
            {
                readCuts();
                Form2.apFlag = false;
            }
        }

        //SAVE: writes the working copy to a file that the user names
        private void SaveButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog SaveDialog = new SaveFileDialog())
            {
                SaveDialog.Filter = "Text|*.txt";
                SaveDialog.InitialDirectory = DirPath;
                if (SaveDialog.ShowDialog() == DialogResult.OK)
                    File.Copy(Form5.FilePath, SaveDialog.FileName, true);
            }
        }

        /* CAL MASTER: Form4 inserts a new cut into the working copy, which is then read again */
        private void CalcMaster_Click(object sender, EventArgs e)
        {
            using (Form4 NewCutForm = new Form4(AllQual, AllQualCount, AllCuts, cutCount, CutStartPtr, Form5.FilePath, SelCut?.Mass))
                NewCutForm.ShowDialog();
            readCuts();
            listCuts();
        }
    }
}
