namespace ApexDBMS
{
    partial class ImportProgress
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
            this.lProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lProgress
            // 
            this.lProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lProgress.Name = "lProgress";
            this.lProgress.Text = "Извлечение данных...";
            this.lProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ImportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 81);
            this.ControlBox = false;
            this.Controls.Add(this.lProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ImportProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Импорт";
            this.Shown += new System.EventHandler(this.ImportProgress_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lProgress;
    }
}
