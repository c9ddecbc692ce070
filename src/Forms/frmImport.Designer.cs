namespace FennoTra.Forms
{
    partial class frmImport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grdImport = new NtClass.Controls.ntGrid();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Movimentacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Destinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtData = new NtClass.Controls.ntTextDate();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.txtDataFinal = new NtClass.Controls.ntTextDate();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.cmdImportar = new NtClass.Controls.ntButton();
            this.txtCpfCnpj = new NtClass.Controls.ntText();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // grdImport
            // 
            this.grdImport.AllowUserToAddRows = false;
            this.grdImport.AllowUserToDeleteRows = false;
            this.grdImport.AllowUserToOrderColumns = true;
            this.grdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdImport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdImport.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdImport.BackgroundColor = System.Drawing.Color.White;
            this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data,
            this.Movimentacao,
            this.Valor,
            this.Destinatario});
            this.grdImport.Location = new System.Drawing.Point(12, 40);
            this.grdImport.MultiSelect = false;
            this.grdImport.Name = "grdImport";
            this.grdImport.ReadOnly = true;
            this.grdImport.RowHeadersWidth = 25;
            this.grdImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdImport.Size = new System.Drawing.Size(558, 317);
            this.grdImport.TabIndex = 0;
            this.grdImport.DoubleClick += new System.EventHandler(this.grdImport_DoubleClick);
            // 
            // Data
            // 
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 61;
            // 
            // Movimentacao
            // 
            this.Movimentacao.HeaderText = "Movimentação";
            this.Movimentacao.Name = "Movimentacao";
            this.Movimentacao.ReadOnly = true;
            this.Movimentacao.Width = 121;
            // 
            // Valor
            // 
            this.Valor.HeaderText = "Valor";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 63;
            // 
            // Destinatario
            // 
            this.Destinatario.HeaderText = "Destinatário";
            this.Destinatario.Name = "Destinatario";
            this.Destinatario.ReadOnly = true;
            this.Destinatario.Width = 107;
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.CustomFormat = "dd-MM-yyyy";
            this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtData.Location = new System.Drawing.Point(305, 12);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(113, 22);
            this.txtData.TabIndex = 4;
            this.txtData.TextAnterior = null;
            this.txtData.ValueChanged += new System.EventHandler(this.txtData_ValueChanged);
            // 
            // ntLabel1
            // 
            this.ntLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(222, 16);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(77, 14);
            this.ntLabel1.TabIndex = 3;
            this.ntLabel1.Text = "Período de ";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataFinal.CustomFormat = "dd-MM-yyyy";
            this.txtDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDataFinal.Location = new System.Drawing.Point(457, 12);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new System.Drawing.Size(113, 22);
            this.txtDataFinal.TabIndex = 6;
            this.txtDataFinal.TextAnterior = null;
            this.txtDataFinal.ValueChanged += new System.EventHandler(this.txtData_ValueChanged);
            // 
            // ntLabel2
            // 
            this.ntLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(424, 16);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(27, 14);
            this.ntLabel2.TabIndex = 5;
            this.ntLabel2.Text = "até";
            // 
            // cmdImportar
            // 
            this.cmdImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImportar.Location = new System.Drawing.Point(494, 363);
            this.cmdImportar.Name = "cmdImportar";
            this.cmdImportar.Size = new System.Drawing.Size(76, 25);
            this.cmdImportar.TabIndex = 7;
            this.cmdImportar.Text = "Importar";
            this.cmdImportar.UseVisualStyleBackColor = true;
            this.cmdImportar.Click += new System.EventHandler(this.cmdImportar_Click);
            // 
            // txtCpfCnpj
            // 
            this.txtCpfCnpj.Location = new System.Drawing.Point(88, 12);
            this.txtCpfCnpj.Name = "txtCpfCnpj";
            this.txtCpfCnpj.Size = new System.Drawing.Size(130, 22);
            this.txtCpfCnpj.TabIndex = 2;
            this.txtCpfCnpj.TextAnterior = null;
            this.txtCpfCnpj.Enter += new System.EventHandler(this.txtCpfCnpj_Enter);
            this.txtCpfCnpj.Validated += new System.EventHandler(this.txtData_ValueChanged);
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(12, 16);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(70, 14);
            this.ntLabel3.TabIndex = 1;
            this.ntLabel3.Text = "CPF/CNPJ:";
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 390);
            this.Controls.Add(this.ntLabel3);
            this.Controls.Add(this.txtCpfCnpj);
            this.Controls.Add(this.cmdImportar);
            this.Controls.Add(this.ntLabel2);
            this.Controls.Add(this.txtDataFinal);
            this.Controls.Add(this.ntLabel1);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.grdImport);
            this.EnterProximoCampo = true;
            this.MinimumSize = new System.Drawing.Size(598, 429);
            this.Name = "frmImport";
            this.SempreEditando = true;
            this.Text = "Importar Movimento";
            this.Load += new System.EventHandler(this.frmImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NtClass.Controls.ntGrid grdImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Movimentacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Destinatario;
        private NtClass.Controls.ntTextDate txtData;
        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntTextDate txtDataFinal;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntButton cmdImportar;
        private NtClass.Controls.ntText txtCpfCnpj;
        private NtClass.Controls.ntLabel ntLabel3;
    }
}
