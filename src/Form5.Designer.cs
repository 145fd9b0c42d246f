namespace iReefer
{
    partial class Form5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCtnr;
        private System.Windows.Forms.TextBox txtCtnr;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckedListBox clbVoyage;
        private System.Windows.Forms.Label lblVoyage;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label lblPOD;
        private System.Windows.Forms.CheckedListBox clbPOD;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.CheckedListBox clbRound;
        private System.Windows.Forms.Label lblInspector;
        private System.Windows.Forms.CheckedListBox clbInspector;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            this.lblCtnr = new System.Windows.Forms.Label();
            this.txtCtnr = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.clbVoyage = new System.Windows.Forms.CheckedListBox();
            this.lblVoyage = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblPOD = new System.Windows.Forms.Label();
            this.clbPOD = new System.Windows.Forms.CheckedListBox();
            this.lblRound = new System.Windows.Forms.Label();
            this.clbRound = new System.Windows.Forms.CheckedListBox();
            this.lblInspector = new System.Windows.Forms.Label();
            this.clbInspector = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCtnr
            // 
            this.lblCtnr.AutoSize = true;
            this.lblCtnr.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblCtnr.Location = new System.Drawing.Point(12, 9);
            this.lblCtnr.Name = "lblCtnr";
            this.lblCtnr.Size = new System.Drawing.Size(98, 19);
            this.lblCtnr.TabIndex = 0;
            this.lblCtnr.Text = "Container No.";
            // 
            // txtCtnr
            // 
            this.txtCtnr.Location = new System.Drawing.Point(116, 9);
            this.txtCtnr.Name = "txtCtnr";
            this.txtCtnr.Size = new System.Drawing.Size(165, 22);
            this.txtCtnr.TabIndex = 1;
            this.txtCtnr.TextChanged += new System.EventHandler(this.txtCtnr_TextChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(287, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(995, 424);
            this.dataGridView1.TabIndex = 13;
            // 
            // clbVoyage
            // 
            this.clbVoyage.CheckOnClick = true;
            this.clbVoyage.FormattingEnabled = true;
            this.clbVoyage.Location = new System.Drawing.Point(117, 188);
            this.clbVoyage.Name = "clbVoyage";
            this.clbVoyage.Size = new System.Drawing.Size(163, 89);
            this.clbVoyage.TabIndex = 14;
            this.clbVoyage.SelectedIndexChanged += new System.EventHandler(this.clbVoyage_SelectedIndexChanged);
            // 
            // lblVoyage
            // 
            this.lblVoyage.AutoSize = true;
            this.lblVoyage.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblVoyage.Location = new System.Drawing.Point(13, 188);
            this.lblVoyage.Name = "lblVoyage";
            this.lblVoyage.Size = new System.Drawing.Size(56, 19);
            this.lblVoyage.TabIndex = 15;
            this.lblVoyage.Text = "Voyage";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblTo.Location = new System.Drawing.Point(13, 60);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 19);
            this.lblTo.TabIndex = 19;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblFrom.Location = new System.Drawing.Point(13, 37);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(41, 19);
            this.lblFrom.TabIndex = 18;
            this.lblFrom.Text = "From";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(157, 65);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(123, 22);
            this.dateTimePicker2.TabIndex = 17;
            this.dateTimePicker2.Value = new System.DateTime(2018, 9, 28, 0, 0, 0, 0);
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(157, 37);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(124, 22);
            this.dateTimePicker1.TabIndex = 16;
            this.dateTimePicker1.Value = new System.DateTime(2018, 8, 20, 23, 29, 33, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lblPOD
            // 
            this.lblPOD.AutoSize = true;
            this.lblPOD.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPOD.Location = new System.Drawing.Point(13, 93);
            this.lblPOD.Name = "lblPOD";
            this.lblPOD.Size = new System.Drawing.Size(104, 19);
            this.lblPOD.TabIndex = 22;
            this.lblPOD.Text = "Discharge Port";
            // 
            // clbPOD
            // 
            this.clbPOD.CheckOnClick = true;
            this.clbPOD.FormattingEnabled = true;
            this.clbPOD.Location = new System.Drawing.Point(118, 93);
            this.clbPOD.Name = "clbPOD";
            this.clbPOD.Size = new System.Drawing.Size(163, 89);
            this.clbPOD.TabIndex = 21;
            this.clbPOD.SelectedIndexChanged += new System.EventHandler(this.clbPOD_SelectedIndexChanged);
            // 
            // lblRound
            // 
            this.lblRound.AutoSize = true;
            this.lblRound.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblRound.Location = new System.Drawing.Point(13, 377);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(50, 19);
            this.lblRound.TabIndex = 24;
            this.lblRound.Text = "Round";
            // 
            // clbRound
            // 
            this.clbRound.CheckOnClick = true;
            this.clbRound.FormattingEnabled = true;
            this.clbRound.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.clbRound.Location = new System.Drawing.Point(118, 377);
            this.clbRound.Name = "clbRound";
            this.clbRound.Size = new System.Drawing.Size(163, 55);
            this.clbRound.TabIndex = 23;
            this.clbRound.SelectedIndexChanged += new System.EventHandler(this.clbRound_SelectedIndexChanged);
            // 
            // lblInspector
            // 
            this.lblInspector.AutoSize = true;
            this.lblInspector.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblInspector.Location = new System.Drawing.Point(13, 283);
            this.lblInspector.Name = "lblInspector";
            this.lblInspector.Size = new System.Drawing.Size(69, 19);
            this.lblInspector.TabIndex = 26;
            this.lblInspector.Text = "Inspector";
            // 
            // clbInspector
            // 
            this.clbInspector.CheckOnClick = true;
            this.clbInspector.FormattingEnabled = true;
            this.clbInspector.Items.AddRange(new object[] {
            "",
            "C/O",
            "2/O",
            "3/O-1",
            "3/O-2",
            "3/E",
            "E/E"});
            this.clbInspector.Location = new System.Drawing.Point(117, 283);
            this.clbInspector.Name = "clbInspector";
            this.clbInspector.Size = new System.Drawing.Size(163, 89);
            this.clbInspector.TabIndex = 25;
            this.clbInspector.SelectedIndexChanged += new System.EventHandler(this.clbInspector_SelectedIndexChanged);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 440);
            this.Controls.Add(this.lblInspector);
            this.Controls.Add(this.clbInspector);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.clbRound);
            this.Controls.Add(this.lblPOD);
            this.Controls.Add(this.clbPOD);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.lblVoyage);
            this.Controls.Add(this.clbVoyage);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtCtnr);
            this.Controls.Add(this.lblCtnr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form5";
            this.Text = "Database Viewer";
            this.Load += new System.EventHandler(this.Form5_Load);
            this.Resize += new System.EventHandler(this.Form5_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
