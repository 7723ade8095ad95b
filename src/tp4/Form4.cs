/*
 * Builds a new cut from an existing cut in the text file fname and writes it back into that file,
 * directly after the cut it was fetched from. The caller passes all quality names, the cut names
 * with their starting line indexes, and the file path. Go must come first: it reads the picked cut
 * through Cut, fills one grid row per parameter, and enables the quality and parameter inputs.
 * Each added quality appends a Lower and an Upper column filled from Mass. Create Cut turns the
 * checked rows into [cut] and [fixedcut] text and rewrites the file in code page 1252.
 */
namespace tp4 {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// This window is used for creation of new cut file
	/// </summary>
	public partial class Form4 : Form {
		/// <summary>
		/// Contents of new cut as string builder object
		/// </summary>
		public static StringBuilder NewCut = new StringBuilder();

		/// <summary>
		/// Quality name which are selected by the used while creating a new cut.
		/// </summary>
		/// <remarks>
		/// Selected quality are added as columns to Data Grid View.
		/// </remarks>
		public static string[] SelQual = new string[141];

		public bool[] QualSelFlag = new bool[141];

		/// <summary>
		/// Number of Qualities selected by the user
		/// </summary>
		public static int SelQualCount = 0;

		/// <summary>
		/// Contains 0-9 as string
		/// </summary>
		public string R_num = "0123456789";

		/// <summary>
		/// Contains Upper case A-Z as string
		/// </summary>
		public string R_upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ_";

		/// <summary>
		/// Contains lower case a-z as string
		/// </summary>
		public string R_lower = "abcdefghijklmnopqrstuvwxyz_";

		/// <summary>
		/// Names of Quality
		/// </summary>
		private string[] Quality = new string[1141];

		/// <summary>
		/// Names of Parameters
		/// </summary>
		public string[] Parameters = new string[1141];

		/// <summary>
		/// Unit of the corresponding parameter
		/// </summary>
		/// <remarks>
		/// paraUnit[i] is unit of Parameters[i]
		/// </remarks>
		public string[] ParaUnit = new string[1141];

		/// <summary>
		/// Quality Names
		/// </summary>
		public string[] AllQual = new string[141];

		/// <summary>
		/// 3D-array to store Parameters, Qualities and their mass limits.
		/// </summary>
		public double[,,] Mass = new double[1141, 1141, 2];

		/// <summary>
		/// Entries of the optimization section, three values each
		/// </summary>
		public static string[,] OP = new string[1141, 3];

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// i is the loop counter in the constructor, Go and the later loops of Create Cut;
		/// QualAddBtn_Click and the first loop of Create Cut declare their own locals instead.
		/// </summary>
		public int i, j, k;
		/// <summary>
		/// Zero-based line index in fname where each cut begins, in the order of the cut combo box;
		/// Create Cut passes it to Skip to read that cut line by line.
		/// </summary>
		private int[] CutStartPtr;
		/// <summary>
		/// Next free slot in ParaUnit. Go sets it to the fetched parameter count, and each added
		/// parameter advances it, so ParaUnit stays aligned with the grid rows.
		/// </summary>
		public int paraUnitCount;
		/// <summary>
		/// Number of parameters in the fetched cut. QualAddBtn_Click fills only these rows, so rows
		/// added by ParaAddBtn_Click get no limits and must be typed in.
		/// </summary>
		public int paraCount;
		public int paraStart;
		public string fname;
		public int cutCount;
		/// <summary>
		/// Number of qualities in the fetched cut; it bounds the search of Quality in
		/// QualAddBtn_Click.
		/// </summary>
		public int qualCount;

		/// <summary>
		/// Count of Qualities in the QUALITY.TXT file
		/// </summary>
		public int AllQualCount;

		private TextBox NameBox;
		private Label NameLabel;
		private ComboBox QualCB;
		private DataGridView NewCutDGrid;
		private Button QualAddBtn;
		private Label QualityLabel;
		private Label FetchLabel;
		private ComboBox CutComboBox;
		private Button GoBtn;
		private Button CreateCutBtn;
		private Label ParaLabel;
		private TextBox ParaTB;
		private Button ParaAddBtn;
		private TextBox UnitTB;
		private Label UnitLabel;

		/// <summary>
		/// OP_count is the number of OP rows that Create Cut scans for Optimize entries.
		/// </summary>
		public static int OP_start, OP_count;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// QualCB, QualAddBtn and CreateCutBtn start disabled and the parameter inputs start
		/// hidden, so Go and then Add must enable them in turn.
		/// </summary>
		private void InitializeComponent() {
			this.NameBox = new System.Windows.Forms.TextBox();
			this.NameLabel = new System.Windows.Forms.Label();
			this.QualCB = new System.Windows.Forms.ComboBox();
			this.NewCutDGrid = new System.Windows.Forms.DataGridView();
			this.QualAddBtn = new System.Windows.Forms.Button();
			this.QualityLabel = new System.Windows.Forms.Label();
			this.FetchLabel = new System.Windows.Forms.Label();
			this.CutComboBox = new System.Windows.Forms.ComboBox();
			this.GoBtn = new System.Windows.Forms.Button();
			this.CreateCutBtn = new System.Windows.Forms.Button();
			this.ParaLabel = new System.Windows.Forms.Label();
			this.ParaTB = new System.Windows.Forms.TextBox();
			this.ParaAddBtn = new System.Windows.Forms.Button();
			this.UnitTB = new System.Windows.Forms.TextBox();
			this.UnitLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.NewCutDGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// NameBox
			// 
			this.NameBox.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameBox.Location = new System.Drawing.Point(136, 12);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(234, 26);
			this.NameBox.TabIndex = 1;
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameLabel.Location = new System.Drawing.Point(-1, 12);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(131, 23);
			this.NameLabel.TabIndex = 1;
			this.NameLabel.Text = "Name of Cut";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// QualCB
			// 
			this.QualCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.QualCB.Enabled = false;
			this.QualCB.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QualCB.FormattingEnabled = true;
			this.QualCB.Location = new System.Drawing.Point(136, 110);
			this.QualCB.Name = "QualCB";
			this.QualCB.Size = new System.Drawing.Size(234, 23);
			this.QualCB.TabIndex = 4;
			this.QualCB.SelectedIndexChanged += new System.EventHandler(this.QualCB_SelectedIndexChanged);
			// 
			// NewCutDGrid
			// 
			this.NewCutDGrid.AllowUserToResizeRows = false;
			this.NewCutDGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.NewCutDGrid.Location = new System.Drawing.Point(12, 154);
			this.NewCutDGrid.Name = "NewCutDGrid";
			this.NewCutDGrid.Size = new System.Drawing.Size(691, 458);
			this.NewCutDGrid.TabIndex = 6;
			this.NewCutDGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.NewCutDGrid_CellValidating);
			this.NewCutDGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.NewCutDGrid_CellValueChanged);
			this.NewCutDGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewCutDGrid_KeyDown);
			// 
			// QualAddBtn
			// 
			this.QualAddBtn.Enabled = false;
			this.QualAddBtn.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QualAddBtn.Location = new System.Drawing.Point(381, 110);
			this.QualAddBtn.Name = "QualAddBtn";
			this.QualAddBtn.Size = new System.Drawing.Size(83, 24);
			this.QualAddBtn.TabIndex = 5;
			this.QualAddBtn.Text = "Add";
			this.QualAddBtn.UseVisualStyleBackColor = true;
			this.QualAddBtn.Click += new System.EventHandler(this.QualAddBtn_Click);
			// 
			// QualityLabel
			// 
			this.QualityLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QualityLabel.Location = new System.Drawing.Point(16, 110);
			this.QualityLabel.Name = "QualityLabel";
			this.QualityLabel.Size = new System.Drawing.Size(114, 22);
			this.QualityLabel.TabIndex = 5;
			this.QualityLabel.Text = "Quality";
			this.QualityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FetchLabel
			// 
			this.FetchLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FetchLabel.Location = new System.Drawing.Point(-1, 45);
			this.FetchLabel.Name = "FetchLabel";
			this.FetchLabel.Size = new System.Drawing.Size(131, 54);
			this.FetchLabel.TabIndex = 9;
			this.FetchLabel.Text = "Fetch from existing Cut";
			this.FetchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CutComboBox
			// 
			this.CutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CutComboBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CutComboBox.FormattingEnabled = true;
			this.CutComboBox.Location = new System.Drawing.Point(136, 64);
			this.CutComboBox.Name = "CutComboBox";
			this.CutComboBox.Size = new System.Drawing.Size(234, 23);
			this.CutComboBox.TabIndex = 2;
			this.CutComboBox.SelectedIndexChanged += new System.EventHandler(this.CutComboBox_SelectedIndexChanged);
			// 
			// GoBtn
			// 
			this.GoBtn.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GoBtn.Location = new System.Drawing.Point(381, 64);
			this.GoBtn.Name = "GoBtn";
			this.GoBtn.Size = new System.Drawing.Size(83, 24);
			this.GoBtn.TabIndex = 3;
			this.GoBtn.Text = "Go";
			this.GoBtn.UseVisualStyleBackColor = true;
			this.GoBtn.Click += new System.EventHandler(this.GoCutBtn_Click);
			// 
			// CreateCutBtn
			// 
			this.CreateCutBtn.Enabled = false;
			this.CreateCutBtn.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CreateCutBtn.Location = new System.Drawing.Point(381, 12);
			this.CreateCutBtn.Name = "CreateCutBtn";
			this.CreateCutBtn.Size = new System.Drawing.Size(83, 26);
			this.CreateCutBtn.TabIndex = 9;
			this.CreateCutBtn.Text = "Create Cut";
			this.CreateCutBtn.UseVisualStyleBackColor = true;
			this.CreateCutBtn.Click += new System.EventHandler(this.CreateCutBtn_Click);
			// 
			// ParaLabel
			// 
			this.ParaLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ParaLabel.Location = new System.Drawing.Point(1, 152);
			this.ParaLabel.Name = "ParaLabel";
			this.ParaLabel.Size = new System.Drawing.Size(129, 22);
			this.ParaLabel.TabIndex = 10;
			this.ParaLabel.Text = "New Parameter";
			this.ParaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ParaLabel.Visible = false;
			// 
			// ParaTB
			// 
			this.ParaTB.Enabled = false;
			this.ParaTB.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ParaTB.Location = new System.Drawing.Point(136, 151);
			this.ParaTB.Name = "ParaTB";
			this.ParaTB.Size = new System.Drawing.Size(136, 26);
			this.ParaTB.TabIndex = 6;
			this.ParaTB.Visible = false;
			// 
			// ParaAddBtn
			// 
			this.ParaAddBtn.Enabled = false;
			this.ParaAddBtn.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ParaAddBtn.Location = new System.Drawing.Point(381, 154);
			this.ParaAddBtn.Name = "ParaAddBtn";
			this.ParaAddBtn.Size = new System.Drawing.Size(83, 24);
			this.ParaAddBtn.TabIndex = 8;
			this.ParaAddBtn.Text = "Add";
			this.ParaAddBtn.UseVisualStyleBackColor = true;
			this.ParaAddBtn.Visible = false;
			this.ParaAddBtn.Click += new System.EventHandler(this.ParaAddBtn_Click);
			// 
			// UnitTB
			// 
			this.UnitTB.Enabled = false;
			this.UnitTB.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UnitTB.Location = new System.Drawing.Point(323, 152);
			this.UnitTB.Name = "UnitTB";
			this.UnitTB.Size = new System.Drawing.Size(47, 26);
			this.UnitTB.TabIndex = 7;
			this.UnitTB.Visible = false;
			// 
			// UnitLabel
			// 
			this.UnitLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UnitLabel.Location = new System.Drawing.Point(278, 152);
			this.UnitLabel.Name = "UnitLabel";
			this.UnitLabel.Size = new System.Drawing.Size(46, 22);
			this.UnitLabel.TabIndex = 14;
			this.UnitLabel.Text = "Unit";
			this.UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.UnitLabel.Visible = false;
			// 
			// Form4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(715, 624);
			this.Controls.Add(this.UnitLabel);
			this.Controls.Add(this.UnitTB);
			this.Controls.Add(this.ParaAddBtn);
			this.Controls.Add(this.ParaTB);
			this.Controls.Add(this.ParaLabel);
			this.Controls.Add(this.CreateCutBtn);
			this.Controls.Add(this.GoBtn);
			this.Controls.Add(this.CutComboBox);
			this.Controls.Add(this.FetchLabel);
			this.Controls.Add(this.QualityLabel);
			this.Controls.Add(this.QualAddBtn);
			this.Controls.Add(this.NewCutDGrid);
			this.Controls.Add(this.QualCB);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.NameBox);
			this.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Location = new System.Drawing.Point(40, 40);
			this.MaximizeBox = false;
			this.Name = "Form4";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "New Cut";
			this.Load += new System.EventHandler(this.Form4_Load);
			((System.ComponentModel.ISupportInitialize)(this.NewCutDGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// _Mass is kept only until Go, which replaces Mass with the fetched cut's limits. AllCuts
		/// and _CutStartPtr must share the same order.
		/// </summary>
		public Form4(string[] _AllQual, int _AllQualCount, string[] AllCuts, int AllCutsCount, int[] _CutStartPtr, string _fname, double[,,] _Mass) {
			InitializeComponent();
			fname = _fname;
			CutStartPtr = _CutStartPtr;
			AllQualCount = _AllQualCount;
			AllQual = _AllQual;
			Mass = _Mass;
			// A new cut starts with no quality selected.
			SelQual = new string[_AllQualCount];
			SelQualCount = 0;
			for(i = 0; i < _AllQualCount; i++) {
				QualCB.Items.Add(_AllQual[i]);
			}

			for(i = 0; i < AllCutsCount; i++) {
				CutComboBox.Items.Add(AllCuts[i]);
			}

			// The grid starts disabled; Go enables it.
			NewCutDGrid.Enabled = false;

			NewCutDGrid.AllowUserToDeleteRows = false;
			NewCutDGrid.AllowUserToOrderColumns = false;
			NewCutDGrid.AllowUserToResizeRows = false;
			// Column 0 marks rows that go into the new cut, and column 1 marks rows also written
			// to [fixedcut]. Go adds the Parameter column as column 2, and each quality adds two
			// more, so quality i sits at columns 2*i+3 and 2*i+4.
			DataGridViewCheckBoxColumn CheckCol = new DataGridViewCheckBoxColumn();
			CheckCol.TrueValue = true;
			CheckCol.FalseValue = false;
			CheckCol.Name = "Select";
			CheckCol.Width = 60;
			NewCutDGrid.Columns.Add(CheckCol);

			CheckCol = new DataGridViewCheckBoxColumn();
			CheckCol.TrueValue = true;
			CheckCol.FalseValue = false;
			CheckCol.Name = "FixedCut";
			CheckCol.Width = 60;
			NewCutDGrid.Columns.Add(CheckCol);

			NewCutDGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		private void QualAddBtn_Click(object sender, EventArgs e) {
			// New columns go at the current end. For the first quality after Go, CurCol is 3, so
			// its Lower and Upper limits land in columns 3 and 4.
			int CurCol = NewCutDGrid.ColumnCount;
			// Create Cut is enabled only from here, so at least one quality exists when it runs;
			// its Start values read columns 3 and 4.
			CreateCutBtn.Enabled = true;
			NewCutDGrid.ColumnCount += 2;

			NewCutDGrid.Columns[CurCol].Name = QualCB.SelectedItem.ToString() + " [Lower]";
			NewCutDGrid.Columns[CurCol].SortMode = DataGridViewColumnSortMode.NotSortable;
			NewCutDGrid.Columns[CurCol + 1].Name = QualCB.SelectedItem.ToString() + " [Upper]";
			NewCutDGrid.Columns[CurCol + 1].SortMode = DataGridViewColumnSortMode.NotSortable;

			string SelQualTemp = QualCB.SelectedItem.ToString();
			// SelQual and SelQualCount are static; the constructor resets them for each new cut.
			// SelQual holds every quality of QUALITY.TXT, each of which can be added once.
			SelQual[SelQualCount++] = SelQualTemp;
			int k = 0;
			int j = 0;

			// Finds the quality's index in the fetched cut. Mass is indexed as [quality,
			// parameter, 0 for lower or 1 for upper].
			for(k = 0; k < qualCount; k++) {
				if(Quality[k] == SelQualTemp) {
					break;
				}
			}

			for(j = 0; j < paraCount; j++) {
				NewCutDGrid.Rows[j].Cells[CurCol + 0].Value = Mass[k, j, 0];
				NewCutDGrid.Rows[j].Cells[CurCol + 1].Value = Mass[k, j, 1];
			}
			// Removing the item stops the same quality from being added twice. Disabling Add
			// afterwards matters, because removing the selected item can raise
			// SelectedIndexChanged, which would enable it again.
			QualCB.Items.Remove(QualCB.SelectedItem);
			NewCutDGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			QualAddBtn.Enabled = false;
		}

		private void QualCB_SelectedIndexChanged(object sender, EventArgs e) {
			QualAddBtn.Enabled = true;
		}

		private void NewCutDGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
		}

		private void NewCutDGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			// The Select and FixedCut check box columns, the Parameter name column, and blank cells,
			// are always accepted. Any other cell must parse as a double.
			if(e.ColumnIndex == 0 || string.IsNullOrWhiteSpace(e.FormattedValue.ToString()) || e.ColumnIndex == 1 || e.ColumnIndex == 2) {
				e.Cancel = false;
				return;
			}

			double dummy;
			// TryParse uses the current culture, so the decimal separator follows the user's
			// locale. Cancelling keeps the cell in edit mode until a number or a blank is entered.
			if(!Double.TryParse(e.FormattedValue.ToString(), out dummy)) {
				e.Cancel = true;
				MessageBox.Show("The value must be integral or fractional number", "Invalid input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void ParaAddBtn_Click(object sender, EventArgs e) {
			if(string.IsNullOrWhiteSpace(ParaTB.Text)) {   // Check for empty parameter name
				MessageBox.Show("Name of Parameter can not be empty.", "Empty String", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if(string.IsNullOrWhiteSpace(UnitTB.Text)) { // Check for empty unit
				MessageBox.Show("Unit can not be empty.", "Empty String", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if(UnitTB.Text.Length != 3) {   // Unit must be written as three characters, e.g. (%)
				MessageBox.Show("Unit not in proper format.", "Incorrect Unit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Only the brackets are checked, and the middle character may be anything, so (%) and
			// (x) both pass.
			if((UnitTB.Text[0] != '(') || (UnitTB.Text[2] != ')')) {
				MessageBox.Show("Unit not in proper format.", "Incorrect Unit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// The clone takes row 0's cell types, so columns 0 and 1 stay check boxes.
			DataGridViewRow newRow = (DataGridViewRow)NewCutDGrid.Rows[0].Clone();
			// Mono's Clone copies the values too, so they are cleared as on Windows.
			foreach(DataGridViewCell cell in newRow.Cells) {
				cell.Value = null;
			}
			newRow.Cells[2].Value = ParaTB.Text;
			NewCutDGrid.Rows.Add(newRow);
			// Go sets paraUnitCount to the fetched cut's parameter count, so the unit lands at the
			// new row's index.
			ParaUnit[paraUnitCount++] = UnitTB.Text;
		}

		private void CreateCutBtn_Click(object sender, EventArgs e) {
			int Rows = NewCutDGrid.RowCount;
			int Cols = NewCutDGrid.ColumnCount;
			bool boolErr = false;
			int OneOrMoreParaSelected = 0;
			// Clears the current cell's highlight so it is not mistaken for one of the empty cells
			// flagged below.
			NewCutDGrid.CurrentCell.Selected = false;

			for(int i = 0; i < Rows; i++) {
				DataGridViewCheckBoxCell chkCell1 = (DataGridViewCheckBoxCell)NewCutDGrid.Rows[i].Cells[0];
				// The text "True" is compared, as in the later loops: the grid may store a fresh
				// boxed bool rather than the TrueValue object.
				if(Convert.ToString(chkCell1.Value) == "True") {
					OneOrMoreParaSelected++;
					// Starts at column 2, so a checked row needs its parameter name and every
					// quality limit filled. Blank cells pass validation and are caught here.
					for(int j = 2; j < Cols; j++) {
						if(String.IsNullOrEmpty(NewCutDGrid.Rows[i].Cells[j].FormattedValue.ToString())) {
							boolErr = true;
							NewCutDGrid.Rows[i].Cells[j].Selected = true;
						} else if(string.IsNullOrWhiteSpace(NewCutDGrid.Rows[i].Cells[j].FormattedValue.ToString())) {
							boolErr = true;
							NewCutDGrid.Rows[i].Cells[j].Selected = true;
						}
					}
				}
			}
			if(boolErr) {
				MessageBox.Show("Atleast one of the parameter limits is not specified.", "Value not specified", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if(OneOrMoreParaSelected == 0) {
				MessageBox.Show("No parameter has been selected.", "Parameters not specified", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// NewCut is static and shared by every instance, so it is cleared before each build.
			NewCut.Clear();
			// The [cut] block holds the Name, the selected quality names separated by spaces, then
			// each checked parameter padded to 30 characters and followed by its unit.
			NewCut.AppendLine();
			NewCut.AppendLine("    [cut]");

			NewCut.Append("        Name:       ");

			NewCut.AppendLine(NameBox.Text);
			NewCut.Append("        Quality:    ");
			for(i = 0; i < SelQualCount; i++) {
				NewCut.Append(SelQual[i]);
				NewCut.Append(" ");
			}

			NewCut.AppendLine();
			NewCut.Append("        Parameters: ");

			// Collects the checked parameter names for the Optimize filter below.
			string[] ParaAdded = new string[1141];
			int paraAddc = 0;
			int CountParaAdd = 0;

			for(i = 0; i < NewCutDGrid.RowCount; i++) {
				DataGridViewCheckBoxCell chkCell = NewCutDGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
				string str = Convert.ToString(chkCell.Value);
				if(str == "True") {
					CountParaAdd++;
				}
			}
			// The count is one less than the number of checked rows, so every parameter line but
			// the last ends with a continuation. With three checked rows, the first two get \\ and
			// the third does not.
			CountParaAdd--;
			for(i = 0; i < NewCutDGrid.RowCount; i++) {
				DataGridViewCheckBoxCell chkCell = NewCutDGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
				string str = Convert.ToString(chkCell.Value);
				if(str == "True") {
					string temp = string.Format("{0,-30}", NewCutDGrid[2, i].Value.ToString());
					ParaAdded[paraAddc++] = NewCutDGrid[2, i].Value.ToString();
					NewCut.Append(temp);
					// Units are looked up by row index, which matches ParaUnit as filled by Go and
					// ParaAddBtn_Click.
					NewCut.Append(ParaUnit[i]);
					if(CountParaAdd != 0) {
						NewCut.AppendLine(" \\");
					}
					NewCut.Append("                    ");
					CountParaAdd--;
				}
			}
			NewCut.AppendLine();
			NewCut.AppendLine();
			NewCut.AppendLine("     Optimize:  Table Table Table \\");
			for(i = 0; i < OP_count; i++) {
				// Only Optimize entries whose two parameter names are both among the checked
				// parameters are copied.
				if(ParaAdded.Contains(OP[i, 1]) && ParaAdded.Contains(OP[i, 2])) {
					NewCut.Append("                    ");
					NewCut.Append(OP[i, 0]);
					NewCut.Append(" ");
					NewCut.Append(OP[i, 1]);
					NewCut.Append(" ");
					NewCut.Append(OP[i, 2]);
					NewCut.Append(" ");
					NewCut.Append("\\ ");
					NewCut.AppendLine();
				}
			}
			// Removes the last continuation and its line break: after a written Optimize entry the
			// "\\ ", else the " \\" of the Optimize header line.
			int l = NewCut.Length - (2 + Environment.NewLine.Length);
			NewCut.Remove(l, 2 + Environment.NewLine.Length);
			NewCut.AppendLine();
			NewCut.AppendLine();
			NewCut.AppendLine("     Mass:   0.00  100000 \\");
			// Writes one line per added quality, listing each checked row's lower and then upper
			// limit. Every line but the last ends with a continuation.
			for(i = 0; i < SelQualCount; i++) {
				NewCut.Append("            ");
				for(int j = 0; j < NewCutDGrid.RowCount; j++) {
					DataGridViewCheckBoxCell chkCell = NewCutDGrid.Rows[j].Cells[0] as DataGridViewCheckBoxCell;
					string str = Convert.ToString(chkCell.Value);
					if(str == "True") {
						NewCut.Append(NewCutDGrid.Rows[j].Cells[2 * i + 3].Value + " ");
						NewCut.Append(NewCutDGrid.Rows[j].Cells[2 * i + 4].Value + " ");
					}
				}
				if(i != SelQualCount - 1) {
					NewCut.Append("\\");
				}
				NewCut.AppendLine();
			}
			NewCut.AppendLine();
			NewCut.AppendLine("    [end]");

			NewCut.AppendLine();
			// The [fixedcut] block lists only rows checked in both Select and FixedCut, each with
			// its name and unit, then their start values in the same order.
			NewCut.AppendLine("    [fixedcut]");
			NewCut.Append("        Name: ");
			NewCut.AppendLine(NameBox.Text);
			NewCut.Append("         Parameters: ");
			for(i = 0; i < NewCutDGrid.RowCount; i++) {
				DataGridViewCheckBoxCell chkCell0 = NewCutDGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
				DataGridViewCheckBoxCell chkCell1 = NewCutDGrid.Rows[i].Cells[1] as DataGridViewCheckBoxCell;
				string str1 = Convert.ToString(chkCell1.Value);
				string str0 = Convert.ToString(chkCell0.Value);
				if(str0 == "True" && str1 == "True") {
					NewCut.Append(NewCutDGrid.Rows[i].Cells[2].Value + " " + ParaUnit[i] + " ");
				}
			}
			NewCut.AppendLine();
			NewCut.Append("        Start: [cutname]     ");
			for(i = 0; i < NewCutDGrid.RowCount; i++) {
				DataGridViewCheckBoxCell chkCell0 = NewCutDGrid.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
				DataGridViewCheckBoxCell chkCell1 = NewCutDGrid.Rows[i].Cells[1] as DataGridViewCheckBoxCell;
				string str1 = Convert.ToString(chkCell1.Value);
				string str0 = Convert.ToString(chkCell0.Value);
				if(str0 == "True" && str1 == "True") {
					// The start value is the midpoint of the first quality's limits in columns 3
					// and 4; lower 2 and upper 5 give 3.5.
					NewCut.Append(Convert.ToString((Convert.ToDouble(NewCutDGrid.Rows[i].Cells[4].Value) + Convert.ToDouble(NewCutDGrid.Rows[i].Cells[3].Value)) / 2.0) + " ");
				}
			}
			NewCut.AppendLine();
			NewCut.Append("    [end]");

			NewCut.AppendLine();
			// Reads the picked cut one line at a time, from its first line up to and including the
			// first line holding [end]. Each pass reopens the file through ReadLines, and First
			// throws if the file ends before such a line.
			int Index = CutStartPtr[CutComboBox.SelectedIndex];
			StringBuilder Selectedcut = new StringBuilder();
			string line;
			do {

				line = File.ReadLines(fname, Encoding.GetEncoding(1252))
					  .Skip(Index)
					  .Take(1)
					  .First();
				Selectedcut.AppendLine(line);
				Index++;
			} while(!line.Contains("[end]"));
			NewCut.AppendLine();
			string ContentsOfFileToWrite = NewCut.ToString();
			string ContentFromFile = Selectedcut.ToString();
			// The text to write is the picked cut followed by the new cut, so replacing the picked
			// cut's text with it puts the new cut right after the picked one.
			ContentsOfFileToWrite = ContentFromFile + ContentsOfFileToWrite;

			string contents = File.ReadAllText(fname, Encoding.GetEncoding(1252));
			// The new cut is placed by replacing the exact text of the chosen cut with that text
			// followed by the new cut. The text is looked for from the chosen cut's first line on,
			// so a copy of that block elsewhere, e.g. in another appraiser, is left alone.
			int At = contents.IndexOf(ContentFromFile, Cut.LineOffset(fname, CutStartPtr[CutComboBox.SelectedIndex]), StringComparison.Ordinal);
			contents = contents.Remove(At, ContentFromFile.Length).Insert(At, ContentsOfFileToWrite);
			// The whole file is rewritten in code page 1252, the same encoding it was read with.
			File.WriteAllText(fname, contents, Encoding.GetEncoding(1252));
			MessageBox.Show("Done!");
			this.Close();
		}

		private void NewCutDGrid_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Delete) {
				// Sets the cell to an empty string, which validation accepts; Create Cut then
				// reports it as a missing limit if the row is checked.
				NewCutDGrid.CurrentCell.Value = "";
			}
		}

		private void Form4_Load(object sender, EventArgs e) {
		}

		private void CutComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Go: fetches the picked cut, one grid row per parameter, to build the new cut on.
		/// </summary>
		private void GoCutBtn_Click(object sender, EventArgs e) {
			if(CutComboBox.SelectedIndex < 0) {
				return;
			}
			// Go disables itself and the picker at the end, so this runs once per form and the
			// Parameter column is added only once.
			Cut cut = new Cut(fname, CutStartPtr[CutComboBox.SelectedIndex]);
			Quality = cut.Quality;
			qualCount = cut.qualCount;
			Parameters = cut.Parameters;
			ParaUnit = cut.ParaUnit;
			paraCount = paraUnitCount = cut.paraCount;
			Mass = cut.Mass;
			OP = cut.OP;
			OP_count = cut.OP_count;

			NewCutDGrid.Columns.Add("Parameter", "Parameter");
			for(i = 0; i < paraCount; i++) {
				// Each row starts unchecked in both check box columns, with the parameter name in
				// column 2.
				NewCutDGrid.Rows.Add(false, false, Parameters[i]);
			}
			NewCutDGrid.Enabled = true;
			QualCB.Enabled = true;
			ParaLabel.Visible = ParaTB.Visible = ParaAddBtn.Visible = UnitTB.Visible = UnitLabel.Visible = true;
			ParaTB.Enabled = ParaAddBtn.Enabled = UnitTB.Enabled = true;
			// Moves the grid's top to just below the new parameter inputs and shrinks it by the
			// same amount, so its bottom edge stays fixed.
			int top = ParaTB.Bottom + 6;
			NewCutDGrid.Height -= top - NewCutDGrid.Top;
			NewCutDGrid.Top = top;
			// Create Cut inserts the new cut after the fetched one, so the pick stays.
			GoBtn.Enabled = false;
			CutComboBox.Enabled = false;
		}
	}
}
