namespace ApexDBMS
{
    partial class SureDeleteBank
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
            this.lQuestion = new System.Windows.Forms.Label();
            this.bYes = new System.Windows.Forms.Button();
            this.bNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lQuestion
            // 
            this.lQuestion.Location = new System.Drawing.Point(12, 9);
            this.lQuestion.Name = "lQuestion";
            this.lQuestion.Size = new System.Drawing.Size(300, 45);
            // 
            // bYes
            // 
            this.bYes.Location = new System.Drawing.Point(156, 60);
            this.bYes.Name = "bYes";
            this.bYes.Size = new System.Drawing.Size(75, 23);
            this.bYes.TabIndex = 0;
            this.bYes.Text = "Да";
            this.bYes.Click += new System.EventHandler(this.bYes_Click);
            // 
            // bNo
            // 
            this.bNo.Location = new System.Drawing.Point(237, 60);
            this.bNo.Name = "bNo";
            this.bNo.Size = new System.Drawing.Size(75, 23);
            this.bNo.TabIndex = 1;
            this.bNo.Text = "Нет";
            this.bNo.Click += new System.EventHandler(this.bNo_Click);
            // 
            // SureDeleteBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.Controls.Add(this.lQuestion);
            this.Controls.Add(this.bYes);
            this.Controls.Add(this.bNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SureDeleteBank";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Удаление банка";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lQuestion;
        private System.Windows.Forms.Button bYes;
        private System.Windows.Forms.Button bNo;
    }
}
