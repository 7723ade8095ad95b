using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;

namespace tp4
{
    public partial class Form5 : Form
    {
        //Pointer to access the file
        static public string FilePath;

        //To keep track of the no. of lines
        static public int FilePtr;

        //To keep track of the no. of appraisers under which the lines fall
        static public int ApCount;
        /// <summary>
        /// The three arrays are indexed by appraiser number, so a file with more than 1141 titles
        /// overflows them.
        /// </summary>
        static public string[] Appraisers = new string[1141];
        static public int[] ApStartPtr = new int[1141];
        static public int[] ApEndPtr = new int[1141];
        

        /// <summary>
        /// ApStart and ApEnd hand the chosen section's line range to Form1 through static fields,
        /// so they must be set before Form1 is created.
        /// </summary>
        static public int ApStart, ApEnd, i, j, k;

        public Form5()//First page, loads without a File Selected
        {
            InitializeComponent();
            PB.Value = 1;
            this.FileDialog.FileName = "";
        }
        public Form5(string fName, bool forceFlag)//Called on "New" appraiser, loads with the file selected
        {
            InitializeComponent();

            // The file is already chosen here, so the bar starts full; the line scan below resets
            // its range.
            PB.Value = PB.Maximum;

            //Assigning the path value of the file to the FileDialog and CurrentFileName
            FileDialog.FileName = fName;
            FileLabel.Visible = true;
            FileLabel.Text = "";
            FileLabel.Text += "Selected Path : \n";
            FileLabel.Text += FileDialog.FileName;
            FilePath = FileDialog.FileName;

            //Add the Appraisers present in the file in the ComboBox
            string tempString;
            int lineCount = 0;
            FilePtr = 0;
            ApCount = 0;

            //ProgressBar setup for the no. of lines in the file
            PB.Step = 1;
            StreamReader FileReader = new StreamReader(FilePath, Encoding.GetEncoding(1252));
            long LinesInFile = File.ReadLines(FilePath).Count();
            PB.Minimum = 1;
            PB.Maximum = Convert.ToInt32(LinesInFile);

            //Reading through the file and enlisting the Appraisers
            AppraiserCombobox.Items.Clear();
            // Same scan as in B1_Click; both must record pointers identically.
            while (lineCount < LinesInFile)//Till EOF
            {
                tempString = FileReader.ReadLine();
                if (string.IsNullOrEmpty(tempString))
                {
                    PB.PerformStep();
                    lineCount++;
                    continue;
                }
                else
                {
                    if (tempString.Contains("[Appraiser]"))
                    {
                        if (ApCount != 0)
                            ApEndPtr[ApCount - 1] = lineCount - 1;
                        ApStartPtr[ApCount] = lineCount;
                    }

                    if (tempString.Contains("Title:"))
                    {
                        StringBuilder TitleBuild = new StringBuilder();
                        k = tempString.IndexOf("Title:");
                        k = k + 6;
                        while (k < tempString.Length)
                        {
                            if (tempString[k] != ' ' && tempString[k] != '\t')
                            {
                                TitleBuild.Append(tempString[k]);
                            }
                            k++;
                        }
                        AppraiserCombobox.Items.Add(TitleBuild.ToString());
                        Appraisers[ApCount] = TitleBuild.ToString();
                        ApCount++;
                    }

                    PB.PerformStep();
                    lineCount++;
                }

            }//End of enlisting appraisers

            FileReader.Close();
            AppraiserCombobox.Enabled = true;
            // A file with no "Title:" line lists nothing, and Proceed stays off.
            if (ApCount == 0)
                return;
            // Closes the final appraiser's range at the last line count, as in B1_Click.
            ApEndPtr[ApCount - 1] = lineCount;

            AppraiserCombobox.SelectedIndex = 0;
            ProceedBtn.Enabled = true;

            // forceFlag skips the chooser and opens Form1 directly on the first listed appraiser.
            if (forceFlag)
            {
                ApStart = ApStartPtr[AppraiserCombobox.SelectedIndex];
                ApEnd = ApEndPtr[AppraiserCombobox.SelectedIndex];
                this.Hide();
                Form1 f = new Form1();
                f.Show();
            }
        }//End of constructor

        //Select File Click
        private void B1_Click(object sender, EventArgs e)
        {
            string concatString, tempString;
            int lineCount = 0;

            while (true)
            {
                //Resetting the ProgressBar
                PB.Value = 1;

                //Needed before ShowDialog otherwise it remembers the FIleName previously selected
                FileDialog.FileName = "";
                FileDialog.ShowDialog();

                //Giving the user a feedback on the File Selection
                FileLabel.Visible = true;
                FileLabel.Text = "";
                // A cancelled dialog leaves FileName empty, since it was cleared before
                // ShowDialog; a path without a directory separator is treated as no selection.
                if (!FileDialog.FileName.Contains(Path.DirectorySeparatorChar.ToString()))
                {
                    FileLabel.Text += "No File Selected !!";
                    ProceedBtn.Enabled = false;
                    return;
                }
                else
                {
                    //Assigning the path value of the file to the FileDialog and CurrentFileName
                    FileLabel.Text += "Selected Path : \n";
                    FileLabel.Text += FileDialog.FileName;
                    FilePath = FileDialog.FileName;
                
                //Add the Appraisers present in the file in the ComboBox
                
                lineCount = 0;
                concatString = System.IO.File.ReadAllText(FilePath, Encoding.GetEncoding(1252));

                //If the file doesn't contain the Keywords, then the appropriate MessageBox is shown
                if (!concatString.Contains("[Appraiser]") || !concatString.Contains("Title:"))
                {
                    MessageBox.Show("The file which you have selected is not according to the appropriate format of an Aprraiser file,\nPlease select the file with an appropriate format.", "Improper File Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // Leaves the retry loop once a file passes the format check.
                break;
            }
            //End of MessageBox; While loop


            }
            // The text is decoded as code page 1252 above and in the reader below, so titles with
            // non-ASCII characters match between both reads.
            FilePtr = 0;
            ApCount = 0;

            //ProgressBar setup for the no. of lines in the file
            PB.Step = 1;
            StreamReader FileReader = new StreamReader(FilePath, Encoding.GetEncoding(1252));
            long LinesInFile = File.ReadLines(FilePath).Count();
            // With Minimum set to 1, a file of N lines gives N steps from 1, and the bar fills
            // after the last line.
            PB.Minimum = 1;
            PB.Maximum = Convert.ToInt32(LinesInFile);

            //Reading through the file and enlisting the Appraisers
            AppraiserCombobox.Items.Clear();
            // LinesInFile comes from a separate File.ReadLines pass, and the loop runs exactly
            // that many times, so ReadLine returns null past the end only if the file changes in
            // between.
            while (lineCount < LinesInFile)//Till EOF
            {
                tempString = FileReader.ReadLine();
                // Blank lines still count toward lineCount and the progress bar, so the stored
                // pointers stay aligned with physical line numbers.
                if (string.IsNullOrEmpty(tempString))
                {
                    PB.PerformStep();
                    lineCount++;
                    continue;
                }
                else
                {
                    if (tempString.Contains("[Appraiser]"))
                    {
                        // Start is stored at ApCount, but ApCount only advances on a "Title:"
                        // line. The header must come before its title, otherwise the start lands
                        // in the next slot.
                        if (ApCount != 0)
                            ApEndPtr[ApCount - 1] = lineCount - 1;
                        ApStartPtr[ApCount] = lineCount;
                    }

                    // All spaces and tabs after "Title:" are dropped, including inner ones, so
                    // "Title: My Appraiser" is listed as "MyAppraiser". A second "Title:" line
                    // inside one section adds another entry and advances ApCount.
                    if (tempString.Contains("Title:"))
                    {
                        StringBuilder TitleBuild = new StringBuilder();
                        k = tempString.IndexOf("Title:");
                        k = k + 6;
                        while (k < tempString.Length)
                        {
                            if (tempString[k] != ' ' && tempString[k] != '\t')
                            {
                                TitleBuild.Append(tempString[k]);
                            }
                            k++;
                        }
                        AppraiserCombobox.Items.Add(TitleBuild.ToString());
                        Appraisers[ApCount] = TitleBuild.ToString();
                        ApCount++;
                    }

                    PB.PerformStep();
                    lineCount++;
                }

            }//End of enlisting appraisers

            FileReader.Close();
            // The last appraiser has no following header, so its end is the total line count. The
            // format check above lets only a file with a "Title:" line through, so ApCount is at
            // least 1 and a title is listed.
            AppraiserCombobox.Enabled = true;
            ApEndPtr[ApCount - 1] = lineCount;
            AppraiserCombobox.SelectedIndex = 0;
        }

        //Appraiser Changed - Keeps the "Go" button enabled for the user to click
        private void AppraiserCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProceedBtn.Enabled = true;
        }

        //Proceed click; Loads the next form for the interactive editing
        private void ProceedBtn_Click(object sender, EventArgs e)
        {
            // The combo box index equals the appraiser number, because titles are added to the box
            // and the arrays in the same order.
            ApStart = ApStartPtr[AppraiserCombobox.SelectedIndex];
            ApEnd = ApEndPtr[AppraiserCombobox.SelectedIndex];
            this.Hide();
            Form1 f = new Form1();
            f.Show();
        }

        //These events handle recursive exit functionality
        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        private void Form5_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application, including forms it has hidden or
            // opened.
            Application.Exit();
        }

        private void Go_Click(object sender, EventArgs e)
        {
        }

        //Help function- Opens the Document 
        private void LinkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help PDF is expected next to the executable and opens with the system's default
            // handler.
            string HelpPath = Application.StartupPath;
            HelpPath += Path.DirectorySeparatorChar + "Appraise Editor Utility.pdf";
            // Mono starts a document only if it is executable, so on Linux the desktop opens it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + HelpPath + "\"");
            else
                System.Diagnostics.Process.Start(HelpPath);
        }
    }//End of class Form5
}//End of namespace
