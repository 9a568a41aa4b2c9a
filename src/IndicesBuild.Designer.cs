namespace ApexDBMS
{
    partial class IndicesBuild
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbTables = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbHeaders = new System.Windows.Forms.ComboBox();
            this.bBuild = new System.Windows.Forms.Button();
            this.lProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Таблица:";
            // 
            // cbTables
            // 
            this.cbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTables.Location = new System.Drawing.Point(80, 12);
            this.cbTables.Name = "cbTables";
            this.cbTables.Size = new System.Drawing.Size(232, 21);
            this.cbTables.TabIndex = 0;
            this.cbTables.SelectedIndexChanged += new System.EventHandler(this.cbTables_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Поле:";
            // 
            // cbHeaders
            // 
            this.cbHeaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaders.Location = new System.Drawing.Point(80, 39);
            this.cbHeaders.Name = "cbHeaders";
            this.cbHeaders.Size = new System.Drawing.Size(232, 21);
            this.cbHeaders.TabIndex = 1;
            // 
            // bBuild
            // 
            this.bBuild.Location = new System.Drawing.Point(212, 66);
            this.bBuild.Name = "bBuild";
            this.bBuild.Size = new System.Drawing.Size(100, 23);
            this.bBuild.TabIndex = 2;
            this.bBuild.Text = "Построить";
            this.bBuild.Click += new System.EventHandler(this.bBuild_Click);
            // 
            // lProgress
            // 
            this.lProgress.Location = new System.Drawing.Point(12, 95);
            this.lProgress.Name = "lProgress";
            this.lProgress.Size = new System.Drawing.Size(300, 30);
            // 
            // IndicesBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbTables);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbHeaders);
            this.Controls.Add(this.bBuild);
            this.Controls.Add(this.lProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "IndicesBuild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Индексные массивы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTables;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbHeaders;
        private System.Windows.Forms.Button bBuild;
        private System.Windows.Forms.Label lProgress;
    }
}
