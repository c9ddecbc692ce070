namespace FennoTra.Forms
{
    partial class frmDuplicata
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
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtVencimento = new NtClass.Controls.ntTextDate();
            this.txtValor = new NtClass.Controls.ntTextNumber();
            this.cmdSalvar = new NtClass.Controls.ntButton();
            this.grdDuplicatas = new NtClass.Controls.ntGrid();
            this.NumeroDuplicata = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.txtParcelas = new NtClass.Controls.ntText();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.ntShape1 = new NtClass.Controls.ntShape();
            this.cmdAddDuplicata = new NtClass.Controls.ntButton();
            this.cmdAddParcelas = new NtClass.Controls.ntButton();
            this.cmdDelete = new NtClass.Controls.ntButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdDuplicatas)).BeginInit();
            this.SuspendLayout();
            // 
            // ntLabel2
            // 
            this.ntLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(230, 166);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(131, 14);
            this.ntLabel2.TabIndex = 4;
            this.ntLabel2.Text = "Data de Vencimento";
            // 
            // ntLabel3
            // 
            this.ntLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(124, 166);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(38, 14);
            this.ntLabel3.TabIndex = 2;
            this.ntLabel3.Text = "Valor";
            // 
            // txtVencimento
            // 
            this.txtVencimento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtVencimento.CustomFormat = "dd-MM-yyyy";
            this.txtVencimento.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtVencimento.Location = new System.Drawing.Point(233, 183);
            this.txtVencimento.Name = "txtVencimento";
            this.txtVencimento.Size = new System.Drawing.Size(128, 22);
            this.txtVencimento.TabIndex = 5;
            this.txtVencimento.TextAnterior = null;
            // 
            // txtValor
            // 
            this.txtValor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtValor.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValor.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValor.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValor.HabilitarValorNegativo = false;
            this.txtValor.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValor.Location = new System.Drawing.Point(127, 183);
            this.txtValor.Mask = "999999999.99";
            this.txtValor.Name = "txtValor";
            this.txtValor.PromptChar = ' ';
            this.txtValor.QuantidadeCasasDecimais = 2;
            this.txtValor.Size = new System.Drawing.Size(100, 22);
            this.txtValor.TabIndex = 3;
            this.txtValor.Text = "        000";
            this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValor.TextAnterior = null;
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSalvar.Location = new System.Drawing.Point(292, 307);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(100, 25);
            this.cmdSalvar.TabIndex = 12;
            this.cmdSalvar.Text = "Fechar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // grdDuplicatas
            // 
            this.grdDuplicatas.AllowUserToAddRows = false;
            this.grdDuplicatas.AllowUserToDeleteRows = false;
            this.grdDuplicatas.AllowUserToOrderColumns = true;
            this.grdDuplicatas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.grdDuplicatas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdDuplicatas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDuplicatas.BackgroundColor = System.Drawing.Color.White;
            this.grdDuplicatas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDuplicatas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumeroDuplicata,
            this.Valor,
            this.DataVencimento});
            this.grdDuplicatas.Location = new System.Drawing.Point(12, 12);
            this.grdDuplicatas.MultiSelect = false;
            this.grdDuplicatas.Name = "grdDuplicatas";
            this.grdDuplicatas.ReadOnly = true;
            this.grdDuplicatas.RowHeadersWidth = 25;
            this.grdDuplicatas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDuplicatas.Size = new System.Drawing.Size(349, 150);
            this.grdDuplicatas.TabIndex = 0;
            this.grdDuplicatas.DoubleClick += new System.EventHandler(this.grdDuplicatas_DoubleClick);
            // 
            // NumeroDuplicata
            // 
            this.NumeroDuplicata.HeaderText = "Nº da Duplicata";
            this.NumeroDuplicata.Name = "NumeroDuplicata";
            this.NumeroDuplicata.ReadOnly = true;
            this.NumeroDuplicata.Width = 115;
            // 
            // Valor
            // 
            this.Valor.HeaderText = "Valor";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 63;
            // 
            // DataVencimento
            // 
            this.DataVencimento.HeaderText = "Data Vencimento";
            this.DataVencimento.Name = "DataVencimento";
            this.DataVencimento.ReadOnly = true;
            this.DataVencimento.Width = 125;
            // 
            // ntLabel1
            // 
            this.ntLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(12, 251);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(56, 14);
            this.ntLabel1.TabIndex = 8;
            this.ntLabel1.Text = "Parcelas";
            // 
            // txtParcelas
            // 
            this.txtParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtParcelas.Location = new System.Drawing.Point(74, 248);
            this.txtParcelas.Name = "txtParcelas";
            this.txtParcelas.Size = new System.Drawing.Size(287, 22);
            this.txtParcelas.TabIndex = 9;
            this.txtParcelas.TextAnterior = null;
            // 
            // ntLabel4
            // 
            this.ntLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.ForeColor = System.Drawing.Color.Maroon;
            this.ntLabel4.Location = new System.Drawing.Point(71, 273);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(123, 28);
            this.ntLabel4.TabIndex = 11;
            this.ntLabel4.Text = "Exemplo: 3x\r\n         ou: 10 30 60";
            // 
            // ntShape1
            // 
            this.ntShape1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntShape1.BackColor = System.Drawing.Color.Transparent;
            this.ntShape1.CausesValidation = false;
            this.ntShape1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ntShape1.Location = new System.Drawing.Point(12, 225);
            this.ntShape1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ntShape1.Name = "ntShape1";
            this.ntShape1.Size = new System.Drawing.Size(380, 3);
            this.ntShape1.TabIndex = 7;
            this.ntShape1.TabStop = false;
            // 
            // cmdAddDuplicata
            // 
            this.cmdAddDuplicata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddDuplicata.Location = new System.Drawing.Point(367, 180);
            this.cmdAddDuplicata.Name = "cmdAddDuplicata";
            this.cmdAddDuplicata.Size = new System.Drawing.Size(25, 25);
            this.cmdAddDuplicata.TabIndex = 6;
            this.cmdAddDuplicata.Text = "+";
            this.cmdAddDuplicata.UseVisualStyleBackColor = true;
            this.cmdAddDuplicata.Click += new System.EventHandler(this.cmdAddDuplicata_Click);
            // 
            // cmdAddParcelas
            // 
            this.cmdAddParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddParcelas.Location = new System.Drawing.Point(367, 246);
            this.cmdAddParcelas.Name = "cmdAddParcelas";
            this.cmdAddParcelas.Size = new System.Drawing.Size(25, 25);
            this.cmdAddParcelas.TabIndex = 10;
            this.cmdAddParcelas.Text = "x";
            this.cmdAddParcelas.UseVisualStyleBackColor = true;
            this.cmdAddParcelas.Click += new System.EventHandler(this.cmdAddParcelas_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(367, 12);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(25, 25);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.Text = "-";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // frmDuplicata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 347);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAddParcelas);
            this.Controls.Add(this.cmdAddDuplicata);
            this.Controls.Add(this.ntShape1);
            this.Controls.Add(this.ntLabel4);
            this.Controls.Add(this.txtParcelas);
            this.Controls.Add(this.ntLabel1);
            this.Controls.Add(this.grdDuplicatas);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.txtVencimento);
            this.Controls.Add(this.ntLabel3);
            this.Controls.Add(this.ntLabel2);
            this.EnterProximoCampo = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(421, 386);
            this.Name = "frmDuplicata";
            this.SempreEditando = true;
            this.Text = "Duplicata";
            this.Load += new System.EventHandler(this.frmDuplicata_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDuplicatas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntTextDate txtVencimento;
        private NtClass.Controls.ntTextNumber txtValor;
        private NtClass.Controls.ntButton cmdSalvar;
        private NtClass.Controls.ntGrid grdDuplicatas;
        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntText txtParcelas;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntShape ntShape1;
        private NtClass.Controls.ntButton cmdAddDuplicata;
        private NtClass.Controls.ntButton cmdAddParcelas;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDuplicata;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataVencimento;
        private NtClass.Controls.ntButton cmdDelete;
    }
}
