namespace ApexDBMS
{
    partial class BankList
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
            this.dgBanks = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.bConnect = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgBanks)).BeginInit();
            this.SuspendLayout();
            // 
            // dgBanks
            // 
            this.dgBanks.AllowUserToAddRows = false;
            this.dgBanks.AllowUserToDeleteRows = false;
            this.dgBanks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgBanks.Location = new System.Drawing.Point(12, 12);
            this.dgBanks.MultiSelect = false;
            this.dgBanks.Name = "dgBanks";
            this.dgBanks.ReadOnly = true;
            this.dgBanks.RowHeadersVisible = false;
            this.dgBanks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBanks.Size = new System.Drawing.Size(460, 200);
            this.dgBanks.TabIndex = 0;
            this.dgBanks.SelectionChanged += new System.EventHandler(this.dg_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 225);
            this.label1.Name = "label1";
            this.label1.Text = "Имя банка:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(100, 222);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(372, 20);
            this.tbName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 251);
            this.label2.Name = "label2";
            this.label2.Text = "Адрес банка:";
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(100, 248);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(338, 20);
            this.tbPath.TabIndex = 2;
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(444, 246);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(28, 23);
            this.bBrowse.TabIndex = 3;
            this.bBrowse.Text = "...";
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(12, 280);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(100, 23);
            this.bAdd.TabIndex = 4;
            this.bAdd.Text = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bConnect
            // 
            this.bConnect.Location = new System.Drawing.Point(118, 280);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(100, 23);
            this.bConnect.TabIndex = 5;
            this.bConnect.Text = "Подключить";
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(224, 280);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(100, 23);
            this.bDelete.TabIndex = 6;
            this.bDelete.Text = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // BankList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 315);
            this.Controls.Add(this.dgBanks);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.bConnect);
            this.Controls.Add(this.bDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BankList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Список банков";
            this.Load += new System.EventHandler(this.BankList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgBanks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgBanks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Button bAdd;
        public System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Button bDelete;
    }
}
