namespace iReefer
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_Viewer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Export
            // 
            this.btn_Export.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Export.Location = new System.Drawing.Point(12, 160);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(190, 80);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export InfoPath";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Viewer
            // 
            this.btn_Viewer.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Viewer.Location = new System.Drawing.Point(210, 160);
            this.btn_Viewer.Name = "btn_Viewer";
            this.btn_Viewer.Size = new System.Drawing.Size(190, 80);
            this.btn_Viewer.TabIndex = 5;
            this.btn_Viewer.Text = "Database Viewer";
            this.btn_Viewer.UseVisualStyleBackColor = true;
            this.btn_Viewer.Click += new System.EventHandler(this.btn_Viewer_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 252);
            this.Controls.Add(this.btn_Viewer);
            this.Controls.Add(this.btn_Export);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "iReefer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Button btn_Viewer;
    }
}
