namespace ApexDBMS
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
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsBanks = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsBanksList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsProject = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsStructure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBanksList1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsAdmin = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBanks,
            this.tsProject,
            this.tsAdmin});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(800, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsBanks
            // 
            this.tsBanks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBanks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBanksList,
            this.tsNewQuery});
            this.tsBanks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBanks.Name = "tsBanks";
            this.tsBanks.Size = new System.Drawing.Size(46, 22);
            this.tsBanks.Text = "Банк";
            // 
            // tsBanksList
            // 
            this.tsBanksList.Image = global::ApexDBMS.Properties.Resources.databases;
            this.tsBanksList.Name = "tsBanksList";
            this.tsBanksList.Size = new System.Drawing.Size(180, 22);
            this.tsBanksList.Text = "Список банков";
            this.tsBanksList.Click += new System.EventHandler(this.tsBanksList_Click);
            this.tsBanksList.MouseEnter += new System.EventHandler(this.ChangeStatusBarIn);
            this.tsBanksList.MouseLeave += new System.EventHandler(this.ChangeStatusBarOut);
            // 
            // tsNewQuery
            // 
            this.tsNewQuery.Name = "tsNewQuery";
            this.tsNewQuery.Size = new System.Drawing.Size(180, 22);
            this.tsNewQuery.Text = "Новый запрос";
            this.tsNewQuery.Click += new System.EventHandler(this.tsNewQuery_Click);
            // 
            // tsProject
            // 
            this.tsProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStructure});
            this.tsProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsProject.Name = "tsProject";
            this.tsProject.Size = new System.Drawing.Size(113, 22);
            this.tsProject.Text = "Проектирование";
            // 
            // tsStructure
            // 
            this.tsStructure.Name = "tsStructure";
            this.tsStructure.Size = new System.Drawing.Size(212, 22);
            this.tsStructure.Text = "Структуры банка данных";
            this.tsStructure.Click += new System.EventHandler(this.tsStructure_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBanksList1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBanksList1
            // 
            this.tsBanksList1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBanksList1.Image = global::ApexDBMS.Properties.Resources.databases;
            this.tsBanksList1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBanksList1.Name = "tsBanksList1";
            this.tsBanksList1.Size = new System.Drawing.Size(23, 22);
            this.tsBanksList1.Text = "toolStripButton1";
            this.tsBanksList1.Click += new System.EventHandler(this.tsBanksList_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(74, 17);
            this.toolStripStatusLabel1.Text = "F1 - Помощь";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(711, 17);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // tsAdmin
            // 
            this.tsAdmin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsIndices});
            this.tsAdmin.Image = ((System.Drawing.Image)(resources.GetObject("tsAdmin.Image")));
            this.tsAdmin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAdmin.Name = "tsAdmin";
            this.tsAdmin.Size = new System.Drawing.Size(107, 22);
            this.tsAdmin.Text = "Администратор";
            // 
            // tsIndices
            // 
            this.tsIndices.Name = "tsIndices";
            this.tsIndices.Size = new System.Drawing.Size(188, 22);
            this.tsIndices.Text = "Индексные массивы";
            this.tsIndices.Click += new System.EventHandler(this.tsIndices_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Text = "Apex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripDropDownButton tsBanks;
        private System.Windows.Forms.ToolStripMenuItem tsBanksList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBanksList1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripDropDownButton tsProject;
        public System.Windows.Forms.ToolStripMenuItem tsStructure;
        private System.Windows.Forms.ToolStripMenuItem tsNewQuery;
        private System.Windows.Forms.ToolStripDropDownButton tsAdmin;
        private System.Windows.Forms.ToolStripMenuItem tsIndices;
    }
}
