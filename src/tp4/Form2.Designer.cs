using System;
using System.Windows.Forms;

namespace tp4
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;
        public DataGridView FxDGrid;
        public Button FxCommit;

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
            this.FxDGrid = new System.Windows.Forms.DataGridView();
            this._DGrid = new System.Windows.Forms.DataGridView();
            this.FxCommit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FxDGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FxDGrid
            // 
            this.FxDGrid.AllowUserToAddRows = false;
            this.FxDGrid.AllowUserToDeleteRows = false;
            this.FxDGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FxDGrid.Location = new System.Drawing.Point(12, 12);
            this.FxDGrid.Name = "FxDGrid";
            this.FxDGrid.Size = new System.Drawing.Size(426, 329);
            this.FxDGrid.TabIndex = 1;
            this.FxDGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.FxDGrid_CellValidating);
            this.FxDGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FxDGrid_CellValueChanged);
            // 
            // _DGrid
            // 
            this._DGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._DGrid.Location = new System.Drawing.Point(12, 370);
            this._DGrid.Name = "_DGrid";
            this._DGrid.Size = new System.Drawing.Size(10, 10);
            this._DGrid.TabIndex = 5;
            this._DGrid.Visible = false;
            // 
            // FxCommit
            // 
            this.FxCommit.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FxCommit.Location = new System.Drawing.Point(182, 347);
            this.FxCommit.Name = "FxCommit";
            this.FxCommit.Size = new System.Drawing.Size(82, 33);
            this.FxCommit.TabIndex = 2;
            this.FxCommit.Text = "Apply";
            this.FxCommit.UseVisualStyleBackColor = true;
            this.FxCommit.Click += new System.EventHandler(this.FxCommit_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(450, 392);
            this.Controls.Add(this.FxCommit);
            this.Controls.Add(this._DGrid);
            this.Controls.Add(this.FxDGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Location = new System.Drawing.Point(720, 40);
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.FxDGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
