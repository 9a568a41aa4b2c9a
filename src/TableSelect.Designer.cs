namespace ApexDBMS
{
    partial class TableSelect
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
            this.lbTables = new System.Windows.Forms.ListBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTables
            // 
            this.lbTables.Location = new System.Drawing.Point(12, 12);
            this.lbTables.Name = "lbTables";
            this.lbTables.Size = new System.Drawing.Size(260, 160);
            this.lbTables.TabIndex = 0;
            this.lbTables.DoubleClick += new System.EventHandler(this.bOK_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(116, 180);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "Выбрать";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(197, 180);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Отказ";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // TableSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 215);
            this.Controls.Add(this.lbTables);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TableSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор таблицы";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lbTables;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
