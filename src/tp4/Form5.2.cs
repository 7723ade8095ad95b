using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace tp4
{
    public partial class Form5 : Form
    {
        /*      Initiates the AP Selector Tool */
        /*      Displays list of available EIDs and 
                on slection loads the corresponding cuts and all other
                details under respective headers */

        public void removeComments()
        {
            int lineCount = 0;
            string line;
            string[] ts;
            bool flagTs = false;
            StreamReader sw = new StreamReader(FilePath);
            // This creates or overwrites Temporary.tmp in DirPath on every call.
            StreamWriter sw1 = new StreamWriter(DirPath + "/Temporary.tmp");
            while ((line = sw.ReadLine()) != null)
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
                    flagTs = true;
                    continue;
                }
                else if(ts[0] == "*/")
                {
                    flagTs = false;
                    continue;
                }
                else if (flagTs == false)
                {
                    sw1.WriteLine(line);
                    lineCount++;
                }
            }
            sw.Close();
            sw1.Close();
            // From here on the program reads and writes the stripped copy, not the file first
            // chosen.
            FilePath = DirPath + "/Temporary.tmp";          
        }

        public Form5()
        {
            // InitializeComponent runs removeComments first, so FilePath already names the
            // stripped copy when the controls are built.
            InitializeComponent();                          // Standard Form Initialization
        }

        /* Function to handle events on Form Load */
        private void Form5_Load(object sender, EventArgs e)
        {
            handleHeader(); /* Handle the Header details on valid selection */
        }


        /*      This function should display a tooltip for 
                selected header portion from the above FIG    */
        private void Form5_MouseMove(object sender, MouseEventArgs e)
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
            if ((e.Y <= 92 && e.Y >= 72) && (e.X <= 670 && e.X >= 480))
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

        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
