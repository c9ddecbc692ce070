namespace FennoTra.Forms
{
    partial class Cad_Intermediador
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Intermediador));
            this.abas = new NtClass.Controls.ntFrame();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtIdentificador = new NtClass.Controls.ntText();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.txtCnpj = new NtClass.Controls.ntText();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtNome = new NtClass.Controls.ntText();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.txtCodigo = new NtClass.Controls.ntText();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdIntermediadores = new NtClass.Controls.ntGrid();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdExit = new NtClass.Controls.ntButton();
            this.cmdUndo = new NtClass.Controls.ntButton();
            this.cmdSave = new NtClass.Controls.ntButton();
            this.cmdSelect = new NtClass.Controls.ntButton();
            this.cmdDelete = new NtClass.Controls.ntButton();
            this.cmdEdit = new NtClass.Controls.ntButton();
            this.cmdNew = new NtClass.Controls.ntButton();
            this.chkResponsavelPgto = new NtClass.Controls.ntCheckBox();
            this.abas.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIntermediadores)).BeginInit();
            this.SuspendLayout();
            // 
            // abas
            // 
            this.abas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.abas.Controls.Add(this.tabPage1);
            this.abas.Controls.Add(this.tabPage2);
            this.abas.Location = new System.Drawing.Point(12, 43);
            this.abas.Name = "abas";
            this.abas.SelectedIndex = 0;
            this.abas.Size = new System.Drawing.Size(422, 305);
            this.abas.TabIndex = 7;
            this.abas.Selected += new System.Windows.Forms.TabControlEventHandler(this.abas_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkResponsavelPgto);
            this.tabPage1.Controls.Add(this.txtIdentificador);
            this.tabPage1.Controls.Add(this.ntLabel4);
            this.tabPage1.Controls.Add(this.txtCnpj);
            this.tabPage1.Controls.Add(this.ntLabel3);
            this.tabPage1.Controls.Add(this.txtNome);
            this.tabPage1.Controls.Add(this.ntLabel2);
            this.tabPage1.Controls.Add(this.txtCodigo);
            this.tabPage1.Controls.Add(this.ntLabel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(414, 278);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Manutenção";
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIdentificador.Location = new System.Drawing.Point(102, 118);
            this.txtIdentificador.MaxLength = 60;
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.Size = new System.Drawing.Size(306, 22);
            this.txtIdentificador.TabIndex = 7;
            this.txtIdentificador.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtIdentificador, "Nome do usuário ou identificação do perfil do vendedor no site do intermediador (agenciador, plataforma de delivery, marketplace e similar) de serviços e de negócios. ");
            // 
            // ntLabel4
            // 
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.Location = new System.Drawing.Point(6, 121);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(90, 14);
            this.ntLabel4.TabIndex = 6;
            this.ntLabel4.Text = "Identificador:";
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(66, 90);
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(175, 22);
            this.txtCnpj.TabIndex = 5;
            this.txtCnpj.TextAnterior = null;
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(6, 93);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(41, 14);
            this.ntLabel3.TabIndex = 4;
            this.ntLabel3.Text = "CNPJ:";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNome.Location = new System.Drawing.Point(66, 62);
            this.txtNome.MaxLength = 70;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(342, 22);
            this.txtNome.TabIndex = 3;
            this.txtNome.TextAnterior = null;
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(6, 65);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(45, 14);
            this.ntLabel2.TabIndex = 2;
            this.ntLabel2.Text = "Nome:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Location = new System.Drawing.Point(66, 34);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(100, 22);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TextAnterior = null;
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(6, 37);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(54, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Código:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdIntermediadores);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(414, 278);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Pesquisa";
            // 
            // grdIntermediadores
            // 
            this.grdIntermediadores.AllowUserToAddRows = false;
            this.grdIntermediadores.AllowUserToDeleteRows = false;
            this.grdIntermediadores.AllowUserToOrderColumns = true;
            this.grdIntermediadores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdIntermediadores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdIntermediadores.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdIntermediadores.BackgroundColor = System.Drawing.Color.White;
            this.grdIntermediadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdIntermediadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Nome});
            this.grdIntermediadores.Location = new System.Drawing.Point(6, 6);
            this.grdIntermediadores.MultiSelect = false;
            this.grdIntermediadores.Name = "grdIntermediadores";
            this.grdIntermediadores.ReadOnly = true;
            this.grdIntermediadores.RowHeadersWidth = 25;
            this.grdIntermediadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdIntermediadores.Size = new System.Drawing.Size(402, 282);
            this.grdIntermediadores.TabIndex = 0;
            this.grdIntermediadores.DoubleClick += new System.EventHandler(this.grdIntermediadores_DoubleClick);
            this.grdIntermediadores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdIntermediadores_KeyDown);
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 75;
            // 
            // Nome
            // 
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.Width = 66;
            // 
            // cmdExit
            // 
            this.cmdExit.Image = global::FennoTra.Properties.Resources.close;
            this.cmdExit.Location = new System.Drawing.Point(409, 12);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(25, 25);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdUndo
            // 
            this.cmdUndo.Image = global::FennoTra.Properties.Resources.UNDO;
            this.cmdUndo.Location = new System.Drawing.Point(275, 12);
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Size = new System.Drawing.Size(25, 25);
            this.cmdUndo.TabIndex = 5;
            this.cmdUndo.UseVisualStyleBackColor = true;
            this.cmdUndo.Click += new System.EventHandler(this.cmdUndo_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::FennoTra.Properties.Resources.SAVE;
            this.cmdSave.Location = new System.Drawing.Point(244, 12);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(25, 25);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdSelect
            // 
            this.cmdSelect.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelect.Image")));
            this.cmdSelect.Location = new System.Drawing.Point(149, 12);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(25, 25);
            this.cmdSelect.TabIndex = 3;
            this.cmdSelect.UseVisualStyleBackColor = true;
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Image = global::FennoTra.Properties.Resources.DELETE;
            this.cmdDelete.Location = new System.Drawing.Point(74, 12);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(25, 25);
            this.cmdDelete.TabIndex = 2;
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("cmdEdit.Image")));
            this.cmdEdit.Location = new System.Drawing.Point(43, 12);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(25, 25);
            this.cmdEdit.TabIndex = 1;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Image = global::FennoTra.Properties.Resources.NEW;
            this.cmdNew.Location = new System.Drawing.Point(12, 12);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(25, 25);
            this.cmdNew.TabIndex = 0;
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // chkResponsavelPgto
            // 
            this.chkResponsavelPgto.AutoSize = true;
            this.chkResponsavelPgto.Location = new System.Drawing.Point(9, 146);
            this.chkResponsavelPgto.Name = "chkResponsavelPgto";
            this.chkResponsavelPgto.Size = new System.Drawing.Size(206, 18);
            this.chkResponsavelPgto.TabIndex = 8;
            this.chkResponsavelPgto.Text = "Responsável pelo pagamento";
            this.chkResponsavelPgto.UseVisualStyleBackColor = true;
            // 
            // Cad_Intermediador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 360);
            this.ControlBox = false;
            this.Controls.Add(this.abas);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdUndo);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdSelect);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdNew);
            this.EnterProximoCampo = true;
            this.MinimumSize = new System.Drawing.Size(462, 300);
            this.Name = "Cad_Intermediador";
            this.ShowInTaskbar = false;
            this.Text = "Intermediador";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Cad_Intermediador_Load);
            this.abas.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIntermediadores)).EndInit();
            this.ResumeLayout(false);

        }

        private NtClass.Controls.ntButton cmdNew;
        private NtClass.Controls.ntButton cmdEdit;
        private NtClass.Controls.ntButton cmdDelete;
        private NtClass.Controls.ntButton cmdSelect;
        private NtClass.Controls.ntButton cmdSave;
        private NtClass.Controls.ntButton cmdUndo;
        private NtClass.Controls.ntButton cmdExit;
        private NtClass.Controls.ntFrame abas;
        private System.Windows.Forms.TabPage tabPage1;
        private NtClass.Controls.ntText txtIdentificador;
        private System.Windows.Forms.ToolTip toolTip1;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntText txtCnpj;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntText txtNome;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntText txtCodigo;
        private NtClass.Controls.ntLabel ntLabel1;
        private System.Windows.Forms.TabPage tabPage2;
        private NtClass.Controls.ntGrid grdIntermediadores;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private NtClass.Controls.ntCheckBox chkResponsavelPgto;
    }
}
