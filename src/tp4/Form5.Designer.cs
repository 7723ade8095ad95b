namespace tp4
{
    partial class Form5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.P1 = new System.Windows.Forms.TabPage();
            this.PB = new System.Windows.Forms.ProgressBar();
            this.AppraiserCombobox = new System.Windows.Forms.ComboBox();
            this.ProceedBtn = new System.Windows.Forms.Button();
            this.FileLabel = new System.Windows.Forms.Label();
            this.B1 = new System.Windows.Forms.Button();
            this.FileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LinkLbl = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.P1);
            this.tabControl1.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(2, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(397, 163);
            this.tabControl1.TabIndex = 0;
            // 
            // P1
            // 
            this.P1.AutoScroll = true;
            this.P1.Controls.Add(this.PB);
            this.P1.Controls.Add(this.AppraiserCombobox);
            this.P1.Controls.Add(this.ProceedBtn);
            this.P1.Controls.Add(this.FileLabel);
            this.P1.Controls.Add(this.B1);
            this.P1.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P1.Location = new System.Drawing.Point(4, 27);
            this.P1.Name = "P1";
            this.P1.Padding = new System.Windows.Forms.Padding(3);
            this.P1.Size = new System.Drawing.Size(389, 132);
            this.P1.TabIndex = 0;
            this.P1.Text = "Edit Existing";
            this.P1.UseVisualStyleBackColor = true;
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(146, 21);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(127, 20);
            this.PB.TabIndex = 4;
            // 
            // AppraiserCombobox
            // 
            this.AppraiserCombobox.DropDownHeight = 150;
            this.AppraiserCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppraiserCombobox.Enabled = false;
            this.AppraiserCombobox.FormattingEnabled = true;
            this.AppraiserCombobox.IntegralHeight = false;
            this.AppraiserCombobox.Location = new System.Drawing.Point(6, 96);
            this.AppraiserCombobox.Name = "AppraiserCombobox";
            this.AppraiserCombobox.Size = new System.Drawing.Size(377, 26);
            this.AppraiserCombobox.TabIndex = 1;
            this.AppraiserCombobox.SelectedIndexChanged += new System.EventHandler(this.AppraiserCombobox_SelectedIndexChanged);
            // 
            // ProceedBtn
            // 
            this.ProceedBtn.Enabled = false;
            this.ProceedBtn.Location = new System.Drawing.Point(295, 16);
            this.ProceedBtn.Name = "ProceedBtn";
            this.ProceedBtn.Size = new System.Drawing.Size(88, 28);
            this.ProceedBtn.TabIndex = 2;
            this.ProceedBtn.Text = "Proceed";
            this.ProceedBtn.UseVisualStyleBackColor = true;
            this.ProceedBtn.Click += new System.EventHandler(this.ProceedBtn_Click);
            // 
            // FileLabel
            // 
            this.FileLabel.AutoSize = true;
            this.FileLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileLabel.Location = new System.Drawing.Point(6, 56);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.Size = new System.Drawing.Size(67, 13);
            this.FileLabel.TabIndex = 1;
            this.FileLabel.Text = "//FilePath";
            this.FileLabel.Visible = false;
            // 
            // B1
            // 
            this.B1.Location = new System.Drawing.Point(6, 16);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(119, 27);
            this.B1.TabIndex = 0;
            this.B1.Text = "Select File";
            this.B1.UseVisualStyleBackColor = true;
            this.B1.Click += new System.EventHandler(this.B1_Click);
            // 
            // FileDialog
            // 
            this.FileDialog.FileName = "FileDialog";
            this.FileDialog.Filter = "Text|*.txt";
            // 
            // LinkLbl
            // 
            this.LinkLbl.AutoSize = true;
            this.LinkLbl.Location = new System.Drawing.Point(359, 173);
            this.LinkLbl.Name = "LinkLbl";
            this.LinkLbl.Size = new System.Drawing.Size(29, 13);
            this.LinkLbl.TabIndex = 6;
            this.LinkLbl.TabStop = true;
            this.LinkLbl.Text = "Help";
            this.LinkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLbl_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(66, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 32);
            this.label1.TabIndex = 16;
            this.label1.Text = "©";
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.AutoSize = true;
            this.CopyrightLabel.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CopyrightLabel.Location = new System.Drawing.Point(96, 171);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(232, 18);
            this.CopyrightLabel.TabIndex = 15;
            this.CopyrightLabel.Text = "Copyright Contoso Works 2014";
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(401, 196);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.LinkLbl);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form5";
            this.Text = "Appraise Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form5_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form5_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage P1;
        private System.Windows.Forms.Label FileLabel;
        private System.Windows.Forms.Button B1;
        private System.Windows.Forms.OpenFileDialog FileDialog;
        private System.Windows.Forms.Button ProceedBtn;
        private System.Windows.Forms.ComboBox AppraiserCombobox;
        private System.Windows.Forms.ProgressBar PB;
        private System.Windows.Forms.LinkLabel LinkLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CopyrightLabel;


    }
}
