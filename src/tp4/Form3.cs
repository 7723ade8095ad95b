using System;
using System.Linq;
using System.Windows.Forms;

namespace tp4
{
    public partial class Form3 : Form
    {
        /* Data grid view to display complete information of each cut */
        /* Row and col entries are not changeable, but can be selected */
        public int i, j, k;
        public DataGridView AllDGrid;

        /*      Construct a window consisting of data grid view */
        /*      which shows the complete details of chosen cut */
        public Form3(double[,,] Mass, string[] Quality, string[] Parameters,
            string SelCutName, int paraCount)
        {
            InitializeComponent();  // Standard Form Initialization
            this.Text = SelCutName;
            CutNameLabel.Text = SelCutName;

	        /*	Initialize the display grid */
	        /*	Names of the parameter and lower and upper values are 
		        displayed in the first row	*/
            AllDGrid.AllowUserToAddRows = false;
            AllDGrid.AllowUserToDeleteRows = false;
            AllDGrid.AllowUserToOrderColumns = false;
            AllDGrid.AllowUserToResizeRows = false;
            AllDGrid.ColumnCount = 0;
            AllDGrid.DataSource = null;

            // Only non-null entries count, and Quality[0..count-1] is read below, so the grades
            // must sit at the front of the array.
            var quality_count = Quality.Count(s => s != null); //No.of Quality columns

            // One name column plus a Lower and an Upper column per grade, so 3 grades give 7
            // columns.
            AllDGrid.ColumnCount = 2 * quality_count + 1;
            
            /* No. of quality header only */
            AllDGrid.Columns[0].ReadOnly = true;

            // Lower columns run from the last grade back to the first, and upper columns then run
            // from first to last. With 3 grades, columns 1–3 hold the lower limits of grades 2, 1
            // and 0, and columns 4–6 hold the upper limits of grades 0, 1 and 2.
            for (i = quality_count-1, j = 1; i >= 0; i--, j++)
            {
                AllDGrid.Columns[j].Name = Quality[i];
                AllDGrid.Columns[j].Name = AllDGrid.Columns[j].Name + " [Lower]";
                AllDGrid.Columns[j].ReadOnly = true;
            }

            // j is not reset here, so the upper columns continue right after the lower ones.
            for (i = 0; i <= quality_count - 1; i++, j++)
            {
                AllDGrid.Columns[j].Name = Quality[i];
                AllDGrid.Columns[j].Name = AllDGrid.Columns[j].Name + " [Upper]";
                AllDGrid.Columns[j].ReadOnly = true;
            }

            AllDGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            var row = new string[2 * quality_count + 1];

            /*  Display complete information of the cut by reading out
                values corresponding to the parameters   */
            for (i = 0; i < paraCount; i++)
            {
                row[0] = Parameters[i];
                // Values must follow the header order above: Mass[grade, parameter, 0] is the
                // lower limit and index 1 is the upper.
                for (j = quality_count - 1, k = 1; j >= 0; j--, k++)
                    row[k] = Convert.ToString(Mass[j, i, 0]);
                for (j = 0; j < quality_count; j++, k++)
                    row[k] = Convert.ToString(Mass[j, i, 1]);
                AllDGrid.Rows.Add(row);
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CutNameLabel_Click(object sender, EventArgs e)
        {
        }  
    }
}
