using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tp4
{
    partial class Form3
    {
        private System.ComponentModel.IContainer components = null;
	    private Label CutNameLabel;
        private Button OKButton;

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
            this.AllDGrid = new System.Windows.Forms.DataGridView();
            this.CutNameLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AllDGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // AllDGrid
            // 
            this.AllDGrid.AllowUserToAddRows = false;
            this.AllDGrid.AllowUserToDeleteRows = false;
            this.AllDGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            this.AllDGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AllDGrid.Location = new System.Drawing.Point(50, 54);
            this.AllDGrid.Name = "AllDGrid";
            this.AllDGrid.ReadOnly = true;
            this.AllDGrid.Size = new System.Drawing.Size(840, 491);
            this.AllDGrid.TabIndex = 0;
            // 
            // CutNameLabel
            // 
            this.CutNameLabel.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutNameLabel.Location = new System.Drawing.Point(45, 10);
            this.CutNameLabel.Name = "CutNameLabel";
            this.CutNameLabel.Size = new System.Drawing.Size(845, 41);
            this.CutNameLabel.TabIndex = 1;
            this.CutNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CutNameLabel.Click += new System.EventHandler(this.CutNameLabel_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(430, 551);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 27);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(936, 558);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CutNameLabel);
            this.Controls.Add(this.AllDGrid);
            this.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.Text = "Form3";
            ((System.ComponentModel.ISupportInitialize)(this.AllDGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
