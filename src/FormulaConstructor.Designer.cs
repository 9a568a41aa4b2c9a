namespace ApexDBMS
{
    partial class FormulaConstructor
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
            this.tbFormula = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSource = new System.Windows.Forms.ListBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Формула: 'поле источника' и \"текст\", соединённые знаком +";
            // 
            // tbFormula
            // 
            this.tbFormula.Location = new System.Drawing.Point(12, 28);
            this.tbFormula.Name = "tbFormula";
            this.tbFormula.Size = new System.Drawing.Size(360, 20);
            this.tbFormula.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Поля источника (двойной щелчок вставляет поле):";
            // 
            // lbSource
            // 
            this.lbSource.Location = new System.Drawing.Point(12, 77);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new System.Drawing.Size(360, 120);
            this.lbSource.TabIndex = 1;
            this.lbSource.DoubleClick += new System.EventHandler(this.lbSource_DoubleClick);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(216, 206);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "Сохранить";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(297, 206);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Отказ";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // FormulaConstructor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 241);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFormula);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbSource);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormulaConstructor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Конструктор формулы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFormula;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lbSource;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
