using System;
using System.Drawing;
using System.Windows.Forms;

namespace tp4
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip HeaderToolTip;
        private ComboBox AP_Select, CutListComboBox;
        private Button QualButton, CutFixButton, SaveButton, FixButton, DisButton, RefreshDGrid, CalcMaster;
        private DataGridView QualView, DGrid;
        private Label Header, HeaderValues, CutNameLabel;
        private PictureBox MainFig;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //Temporary Handle to remove comment lines temporarily.
            removeComments();
            this.AP_Select = new System.Windows.Forms.ComboBox();
            this.QualButton = new System.Windows.Forms.Button();
            this.CutFixButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.FixButton = new System.Windows.Forms.Button();
            this.DisButton = new System.Windows.Forms.Button();
            this.QualView = new System.Windows.Forms.DataGridView();
            this.DGrid = new System.Windows.Forms.DataGridView();
            this.Header = new System.Windows.Forms.Label();
            this.HeaderValues = new System.Windows.Forms.Label();
            this.RefreshDGrid = new System.Windows.Forms.Button();
            this.CutListComboBox = new System.Windows.Forms.ComboBox();
            this.CutNameLabel = new System.Windows.Forms.Label();
            this.CalcMaster = new System.Windows.Forms.Button();
            this.MainFig = new System.Windows.Forms.PictureBox();
            this.components = new System.ComponentModel.Container();
            this.HeaderToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.QualView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainFig)).BeginInit();
            this.SuspendLayout();
            // 
            // AP_Select
            // 
            this.AP_Select.FormattingEnabled = true;
            this.AP_Select.Location = new System.Drawing.Point(100, 140);
            this.AP_Select.Name = "AP_Select";
            this.AP_Select.Size = new System.Drawing.Size(140, 24);
            this.AP_Select.TabIndex = 1;
            this.AP_Select.Text = "Select EID";
            this.AP_Select.SelectedValueChanged += new System.EventHandler(this.AP_Select_SelectedValueChanged);
            // 
            // QualButton
            // 
            this.QualButton.Font = new System.Drawing.Font("Consolas", 10F);
            this.QualButton.Location = new System.Drawing.Point(290, 340);
            this.QualButton.Name = "QualButton";
            this.QualButton.Size = new System.Drawing.Size(110, 33);
            this.QualButton.TabIndex = 2;
            this.QualButton.Text = "SHOW QUALITY";
            this.QualButton.UseVisualStyleBackColor = true;
            this.QualButton.Click += new System.EventHandler(this.QualButton_Click);
            this.QualButton.CausesValidationChanged += new System.EventHandler(this.QualButton_CausesValidationChanged);
            // 
            // CutFixButton
            // 
            this.CutFixButton.Font = new System.Drawing.Font("Consolas", 10F);
            this.CutFixButton.Location = new System.Drawing.Point(415, 340);
            this.CutFixButton.Name = "CutFixButton";
            this.CutFixButton.Size = new System.Drawing.Size(110, 33);
            this.CutFixButton.TabIndex = 3;
            this.CutFixButton.Text = "CUT FIX";
            this.CutFixButton.UseVisualStyleBackColor = true;
            this.CutFixButton.Visible = false;
            this.CutFixButton.Click += new System.EventHandler(this.ToggleAllTicks_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Font = new System.Drawing.Font("Consolas", 10F);
            this.SaveButton.Location = new System.Drawing.Point(670, 260);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(110, 33);
            this.SaveButton.TabIndex = 5;
            this.SaveButton.Text = "SAVE";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // FixButton
            // 
            this.FixButton.Font = new System.Drawing.Font("Consolas", 10F);
            this.FixButton.Location = new System.Drawing.Point(670, 220);
            this.FixButton.Name = "FixButton";
            this.FixButton.Size = new System.Drawing.Size(110, 33);
            this.FixButton.TabIndex = 6;
            this.FixButton.Text = "FIX";
            this.FixButton.UseVisualStyleBackColor = true;
            this.FixButton.Visible = false;
            this.FixButton.Click += new System.EventHandler(this.FixButton_Click);
            // 
            // DisButton
            // 
            this.DisButton.Font = new System.Drawing.Font("Consolas", 10F);
            this.DisButton.Location = new System.Drawing.Point(585, 340);
            this.DisButton.Name = "DisButton";
            this.DisButton.Size = new System.Drawing.Size(110, 33);
            this.DisButton.TabIndex = 7;
            this.DisButton.Text = "DIS/ENABLE";
            this.DisButton.UseVisualStyleBackColor = true;
            this.DisButton.Click += new System.EventHandler(this.ToggleAllTicks_Click);
            // 
            // QualView
            // 
            this.QualView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.QualView.Location = new System.Drawing.Point(1417, 476);
            this.QualView.Name = "QualView";
            this.QualView.Size = new System.Drawing.Size(10, 10);
            this.QualView.TabIndex = 12;
            this.QualView.Visible = false;
            // 
            // DGrid
            // 
            this.DGrid.AllowUserToAddRows = false;
            this.DGrid.AllowUserToDeleteRows = false;
            this.DGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGrid.Location = new System.Drawing.Point(201, 390);
            this.DGrid.Name = "DGrid";
            this.DGrid.Size = new System.Drawing.Size(515, 210);
            this.DGrid.TabIndex = 14;
            this.DGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGrid_CellValueChanged);
            this.DGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGrid_CellMouseClick);
            // 
            // Header
            // 
            this.Header.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Header.Location = new System.Drawing.Point(262, 140);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(953, 47);
            this.Header.TabIndex = 15;
            this.Header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Header.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Header_MouseMove);
            // 
            // HeaderValues
            // 
            this.HeaderValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderValues.Font = new System.Drawing.Font("Consolas", 9F);
            this.HeaderValues.Location = new System.Drawing.Point(255, 165);
            this.HeaderValues.Name = "HeaderValues";
            this.HeaderValues.Size = new System.Drawing.Size(958, 23);
            this.HeaderValues.TabIndex = 16;
            this.HeaderValues.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RefreshDGrid
            // 
            this.RefreshDGrid.Location = new System.Drawing.Point(740, 340);
            this.RefreshDGrid.Name = "RefreshDGrid";
            this.RefreshDGrid.Size = new System.Drawing.Size(200, 33);
            this.RefreshDGrid.TabIndex = 17;
            this.RefreshDGrid.Text = "Reset Values";
            this.RefreshDGrid.UseVisualStyleBackColor = true;
            this.RefreshDGrid.Click += new System.EventHandler(this.RefreshDGrid_Click);
            // 
            // CutListComboBox
            // 
            this.CutListComboBox.FormattingEnabled = true;
            this.CutListComboBox.Location = new System.Drawing.Point(100, 198);
            this.CutListComboBox.Name = "CutListComboBox";
            this.CutListComboBox.Size = new System.Drawing.Size(1110, 24);
            this.CutListComboBox.TabIndex = 18;
            this.CutListComboBox.Text = "Select Cut";
            this.CutListComboBox.SelectedValueChanged += new System.EventHandler(this.CutListComboBox_SelectChange);
            // 
            // CutNameLabel
            // 
            this.CutNameLabel.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutNameLabel.Location = new System.Drawing.Point(110, 226);
            this.CutNameLabel.Name = "CutNameLabel";
            this.CutNameLabel.Size = new System.Drawing.Size(670, 23);
            this.CutNameLabel.TabIndex = 19;
            this.CutNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CalcMaster
            // 
            this.CalcMaster.Font = new System.Drawing.Font("Consolas", 10F);
            this.CalcMaster.Location = new System.Drawing.Point(150, 340);
            this.CalcMaster.Name = "CalcMaster";
            this.CalcMaster.Size = new System.Drawing.Size(110, 33);
            this.CalcMaster.TabIndex = 20;
            this.CalcMaster.Text = "CAL MASTER";
            this.CalcMaster.UseVisualStyleBackColor = true;
            this.CalcMaster.Visible = false;
            this.CalcMaster.Click += new System.EventHandler(this.CalcMaster_Click);
            // 
            // MainFig
            // 
            this.MainFig.Image = global::AP_Editor.Properties.Resources.Ixlaria_249_X_147;
            this.MainFig.Location = new System.Drawing.Point(100, 83);
            this.MainFig.Name = "MainFig";
            this.MainFig.Padding = new System.Windows.Forms.Padding(5);
            this.MainFig.Size = new System.Drawing.Size(1133, 106);
            this.MainFig.TabIndex = 0;
            this.MainFig.TabStop = false;
            this.MainFig.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1338, 616);
            this.Controls.Add(this.CalcMaster);
            this.Controls.Add(this.CutNameLabel);
            this.Controls.Add(this.CutListComboBox);
            this.Controls.Add(this.RefreshDGrid);
            this.Controls.Add(this.HeaderValues);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.DGrid);
            this.Controls.Add(this.QualView);
            this.Controls.Add(this.DisButton);
            this.Controls.Add(this.FixButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CutFixButton);
            this.Controls.Add(this.QualButton);
            this.Controls.Add(this.AP_Select);
            this.Controls.Add(this.MainFig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(1356, 663);
            this.MinimumSize = new System.Drawing.Size(1356, 633);
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "APSelector-TOOL by Calteto";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.QualView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainFig)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
