namespace ApexDBMS
{
    partial class ImportTableStructure
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvSource = new System.Windows.Forms.TreeView();
            this.dgSource = new System.Windows.Forms.DataGridView();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tvMain = new System.Windows.Forms.TreeView();
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bCopyStructure = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bCreateTable = new System.Windows.Forms.Button();
            this.bPropsTable = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.bFormulaHeader = new System.Windows.Forms.Button();
            this.bCreateHeader = new System.Windows.Forms.Button();
            this.bPropsHeader = new System.Windows.Forms.Button();
            this.bExtract = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 426);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Структура внешнего файла";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvSource);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgSource);
            this.splitContainer1.Size = new System.Drawing.Size(232, 407);
            this.splitContainer1.SplitterDistance = 290;
            this.splitContainer1.TabIndex = 1;
            // 
            // tvSource
            // 
            this.tvSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvSource.FullRowSelect = true;
            this.tvSource.HideSelection = false;
            this.tvSource.Location = new System.Drawing.Point(0, 0);
            this.tvSource.Name = "tvSource";
            this.tvSource.ShowLines = false;
            this.tvSource.Size = new System.Drawing.Size(232, 290);
            this.tvSource.TabIndex = 0;
            this.tvSource.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSource_AfterSelect);
            // 
            // dgSource
            // 
            this.dgSource.AllowUserToAddRows = false;
            this.dgSource.AllowUserToDeleteRows = false;
            this.dgSource.AllowUserToResizeRows = false;
            this.dgSource.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgSource.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column1,
            this.column2});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSource.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSource.Location = new System.Drawing.Point(0, 0);
            this.dgSource.MultiSelect = false;
            this.dgSource.Name = "dgSource";
            this.dgSource.ReadOnly = true;
            this.dgSource.RowHeadersVisible = false;
            this.dgSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSource.Size = new System.Drawing.Size(232, 113);
            this.dgSource.TabIndex = 0;
            // 
            // column1
            // 
            this.column1.HeaderText = "Свойства поля";
            this.column1.Name = "column1";
            this.column1.ReadOnly = true;
            this.column1.Width = 77;
            // 
            // column2
            // 
            this.column2.HeaderText = "Значение";
            this.column2.Name = "column2";
            this.column2.ReadOnly = true;
            this.column2.Width = 58;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitContainer2);
            this.groupBox2.Location = new System.Drawing.Point(256, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(238, 426);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Структура таблицы";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 16);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tvMain);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgMain);
            this.splitContainer2.Size = new System.Drawing.Size(232, 407);
            this.splitContainer2.SplitterDistance = 290;
            this.splitContainer2.TabIndex = 1;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.FullRowSelect = true;
            this.tvMain.HideSelection = false;
            this.tvMain.Location = new System.Drawing.Point(0, 0);
            this.tvMain.Name = "tvMain";
            this.tvMain.ShowLines = false;
            this.tvMain.Size = new System.Drawing.Size(232, 290);
            this.tvMain.TabIndex = 0;
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            this.tvMain.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvMain_NodeMouseDoubleClick);
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            this.dgMain.AllowUserToResizeRows = false;
            this.dgMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgMain.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMain.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.MultiSelect = false;
            this.dgMain.Name = "dgMain";
            this.dgMain.ReadOnly = true;
            this.dgMain.RowHeadersVisible = false;
            this.dgMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMain.Size = new System.Drawing.Size(232, 113);
            this.dgMain.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Свойства поля";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 77;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Значение";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 58;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bCopyStructure);
            this.groupBox3.Location = new System.Drawing.Point(500, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(156, 54);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Копировать структуру";
            // 
            // bCopyStructure
            // 
            this.bCopyStructure.Location = new System.Drawing.Point(15, 19);
            this.bCopyStructure.Name = "bCopyStructure";
            this.bCopyStructure.Size = new System.Drawing.Size(126, 23);
            this.bCopyStructure.TabIndex = 0;
            this.bCopyStructure.Text = "Целиком";
            this.bCopyStructure.UseVisualStyleBackColor = true;
            this.bCopyStructure.Click += new System.EventHandler(this.bCopyStructure_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bCreateTable);
            this.groupBox4.Controls.Add(this.bPropsTable);
            this.groupBox4.Location = new System.Drawing.Point(500, 72);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(156, 82);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Таблица";
            // 
            // bCreateTable
            // 
            this.bCreateTable.Location = new System.Drawing.Point(15, 19);
            this.bCreateTable.Name = "bCreateTable";
            this.bCreateTable.Size = new System.Drawing.Size(126, 23);
            this.bCreateTable.TabIndex = 1;
            this.bCreateTable.Text = "Создать";
            this.bCreateTable.UseVisualStyleBackColor = true;
            this.bCreateTable.Click += new System.EventHandler(this.bCreateTable_Click);
            // 
            // bPropsTable
            // 
            this.bPropsTable.Location = new System.Drawing.Point(15, 48);
            this.bPropsTable.Name = "bPropsTable";
            this.bPropsTable.Size = new System.Drawing.Size(126, 23);
            this.bPropsTable.TabIndex = 0;
            this.bPropsTable.Text = "Свойства";
            this.bPropsTable.UseVisualStyleBackColor = true;
            this.bPropsTable.Click += new System.EventHandler(this.bPropsTable_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.bFormulaHeader);
            this.groupBox5.Controls.Add(this.bCreateHeader);
            this.groupBox5.Controls.Add(this.bPropsHeader);
            this.groupBox5.Location = new System.Drawing.Point(500, 160);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(156, 113);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Поля";
            // 
            // bFormulaHeader
            // 
            this.bFormulaHeader.Location = new System.Drawing.Point(15, 77);
            this.bFormulaHeader.Name = "bFormulaHeader";
            this.bFormulaHeader.Size = new System.Drawing.Size(126, 23);
            this.bFormulaHeader.TabIndex = 2;
            this.bFormulaHeader.Text = "Задать формулу";
            this.bFormulaHeader.UseVisualStyleBackColor = true;
            this.bFormulaHeader.Click += new System.EventHandler(this.bFormulaHeader_Click);
            // 
            // bCreateHeader
            // 
            this.bCreateHeader.Location = new System.Drawing.Point(15, 19);
            this.bCreateHeader.Name = "bCreateHeader";
            this.bCreateHeader.Size = new System.Drawing.Size(126, 23);
            this.bCreateHeader.TabIndex = 1;
            this.bCreateHeader.Text = "Создать";
            this.bCreateHeader.UseVisualStyleBackColor = true;
            this.bCreateHeader.Click += new System.EventHandler(this.bCreateHeader_Click);
            // 
            // bPropsHeader
            // 
            this.bPropsHeader.Location = new System.Drawing.Point(15, 48);
            this.bPropsHeader.Name = "bPropsHeader";
            this.bPropsHeader.Size = new System.Drawing.Size(126, 23);
            this.bPropsHeader.TabIndex = 0;
            this.bPropsHeader.Text = "Свойства";
            this.bPropsHeader.UseVisualStyleBackColor = true;
            this.bPropsHeader.Click += new System.EventHandler(this.bPropsHeader_Click);
            // 
            // bExtract
            // 
            this.bExtract.Location = new System.Drawing.Point(515, 341);
            this.bExtract.Name = "bExtract";
            this.bExtract.Size = new System.Drawing.Size(126, 23);
            this.bExtract.TabIndex = 2;
            this.bExtract.Text = "Извлечь данные";
            this.bExtract.UseVisualStyleBackColor = true;
            this.bExtract.Click += new System.EventHandler(this.bExtract_Click);
            // 
            // ImportTableStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 450);
            this.Controls.Add(this.bExtract);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ImportTableStructure";
            this.Text = "Импорт";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportTableStructure_FormClosed);
            this.Load += new System.EventHandler(this.ImportTableStructure_Load);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvSource;
        private System.Windows.Forms.DataGridView dgSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button bCopyStructure;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button bPropsTable;
        private System.Windows.Forms.Button bCreateTable;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button bCreateHeader;
        private System.Windows.Forms.Button bPropsHeader;
        public UploadParams up;
        private System.Windows.Forms.Button bExtract;
        private System.Windows.Forms.Button bFormulaHeader;
    }
}
