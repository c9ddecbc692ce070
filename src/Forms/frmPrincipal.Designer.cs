namespace FennoTra.Forms
{
    partial class frmPrincipal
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aplicativoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parâmetrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CadastroIntermediadorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ntGrid1 = new NtClass.Controls.ntGrid();
            this.Serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Destinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChaveAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdNew = new NtClass.Controls.ntButton();
            this.cmdEdit = new NtClass.Controls.ntButton();
            this.cmdInutilizar = new NtClass.Controls.ntButton();
            this.cmdDuplicarNfe = new NtClass.Controls.ntButton();
            this.cmbFiltro = new NtClass.Controls.ntComboBox();
            this.cmdDelete = new NtClass.Controls.ntButton();
            this.importarXMLVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boletosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aplicativoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(913, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aplicativoToolStripMenuItem
            // 
            this.aplicativoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parâmetrosToolStripMenuItem,
            this.CadastroIntermediadorToolStripMenuItem,
            this.importarXMLVendaToolStripMenuItem,
            this.boletosToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.aplicativoToolStripMenuItem.Name = "aplicativoToolStripMenuItem";
            this.aplicativoToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.aplicativoToolStripMenuItem.Text = "Aplicativo";
            // 
            // parâmetrosToolStripMenuItem
            // 
            this.parâmetrosToolStripMenuItem.Name = "parâmetrosToolStripMenuItem";
            this.parâmetrosToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.parâmetrosToolStripMenuItem.Text = "Parâmetros da NFe";
            this.parâmetrosToolStripMenuItem.Click += new System.EventHandler(this.parâmetrosToolStripMenuItem_Click);
            // 
            // CadastroIntermediadorToolStripMenuItem
            // 
            this.CadastroIntermediadorToolStripMenuItem.Name = "CadastroIntermediadorToolStripMenuItem";
            this.CadastroIntermediadorToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.CadastroIntermediadorToolStripMenuItem.Text = "Intermediador";
            this.CadastroIntermediadorToolStripMenuItem.Click += new System.EventHandler(this.CadastroIntermediadorToolStripMenuItem_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.sairToolStripMenuItem.Text = "Sair";
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.sairToolStripMenuItem_Click);
            // 
            // ntGrid1
            // 
            this.ntGrid1.AllowUserToAddRows = false;
            this.ntGrid1.AllowUserToDeleteRows = false;
            this.ntGrid1.AllowUserToOrderColumns = true;
            this.ntGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ntGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ntGrid1.BackgroundColor = System.Drawing.Color.White;
            this.ntGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ntGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Serie,
            this.Numero,
            this.Tipo,
            this.DataAutorizacao,
            this.Destinatario,
            this.Valor,
            this.UF,
            this.Situacao,
            this.ChaveAcesso});
            this.ntGrid1.Location = new System.Drawing.Point(1, 53);
            this.ntGrid1.MultiSelect = false;
            this.ntGrid1.Name = "ntGrid1";
            this.ntGrid1.ReadOnly = true;
            this.ntGrid1.RowHeadersWidth = 25;
            this.ntGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ntGrid1.Size = new System.Drawing.Size(910, 488);
            this.ntGrid1.TabIndex = 1;
            this.ntGrid1.DoubleClick += new System.EventHandler(this.ntGrid1_DoubleClick);
            this.ntGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ntGrid1_KeyDown);
            // 
            // Serie
            // 
            this.Serie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Serie.HeaderText = "Série";
            this.Serie.Name = "Serie";
            this.Serie.ReadOnly = true;
            this.Serie.Width = 62;
            // 
            // Numero
            // 
            this.Numero.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Numero.HeaderText = "Número";
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            this.Numero.Width = 79;
            // 
            // Tipo
            // 
            this.Tipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.Width = 58;
            // 
            // DataAutorizacao
            // 
            this.DataAutorizacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataAutorizacao.HeaderText = "Dt. Autoriza.";
            this.DataAutorizacao.Name = "DataAutorizacao";
            this.DataAutorizacao.ReadOnly = true;
            this.DataAutorizacao.Width = 102;
            // 
            // Destinatario
            // 
            this.Destinatario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Destinatario.HeaderText = "Destinatário";
            this.Destinatario.Name = "Destinatario";
            this.Destinatario.ReadOnly = true;
            this.Destinatario.Width = 315;
            // 
            // Valor
            // 
            this.Valor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Valor.HeaderText = "Valor da Nota";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 105;
            // 
            // UF
            // 
            this.UF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.UF.HeaderText = "UF";
            this.UF.Name = "UF";
            this.UF.ReadOnly = true;
            this.UF.Width = 46;
            // 
            // Situacao
            // 
            this.Situacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Situacao.HeaderText = "Situação";
            this.Situacao.Name = "Situacao";
            this.Situacao.ReadOnly = true;
            this.Situacao.Width = 95;
            // 
            // ChaveAcesso
            // 
            this.ChaveAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ChaveAcesso.HeaderText = "Chave NF-e";
            this.ChaveAcesso.Name = "ChaveAcesso";
            this.ChaveAcesso.ReadOnly = true;
            this.ChaveAcesso.Width = 360;
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(0, 27);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(85, 25);
            this.cmdNew.TabIndex = 3;
            this.cmdNew.Text = "Nova NF-e";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Location = new System.Drawing.Point(91, 27);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(73, 25);
            this.cmdEdit.TabIndex = 4;
            this.cmdEdit.Text = "Editar";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdInutilizar
            // 
            this.cmdInutilizar.Location = new System.Drawing.Point(170, 27);
            this.cmdInutilizar.Name = "cmdInutilizar";
            this.cmdInutilizar.Size = new System.Drawing.Size(79, 25);
            this.cmdInutilizar.TabIndex = 5;
            this.cmdInutilizar.Text = "Inutilizar";
            this.cmdInutilizar.UseVisualStyleBackColor = true;
            this.cmdInutilizar.Click += new System.EventHandler(this.cmdInutilizar_Click);
            // 
            // cmdDuplicarNfe
            // 
            this.cmdDuplicarNfe.Location = new System.Drawing.Point(255, 27);
            this.cmdDuplicarNfe.Name = "cmdDuplicarNfe";
            this.cmdDuplicarNfe.Size = new System.Drawing.Size(79, 25);
            this.cmdDuplicarNfe.TabIndex = 6;
            this.cmdDuplicarNfe.Text = "Duplicar";
            this.cmdDuplicarNfe.UseVisualStyleBackColor = true;
            this.cmdDuplicarNfe.Click += new System.EventHandler(this.cmdDuplicarNfe_Click);
            // 
            // cmbFiltro
            // 
            this.cmbFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiltro.FormattingEnabled = true;
            this.cmbFiltro.Items.AddRange(new object[] {
            "Últimos 15 dias",
            "Últimos 30 dias",
            "Últimos 6 meses",
            "Todos"});
            this.cmbFiltro.Location = new System.Drawing.Point(739, 29);
            this.cmbFiltro.Name = "cmbFiltro";
            this.cmbFiltro.Size = new System.Drawing.Size(172, 22);
            this.cmbFiltro.TabIndex = 7;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(340, 27);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(79, 25);
            this.cmdDelete.TabIndex = 8;
            this.cmdDelete.TabStop = false;
            this.cmdDelete.Text = "Apagar";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // importarXMLVendaToolStripMenuItem
            // 
            this.importarXMLVendaToolStripMenuItem.Name = "importarXMLVendaToolStripMenuItem";
            this.importarXMLVendaToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.importarXMLVendaToolStripMenuItem.Text = "Importar XML Venda";
            this.importarXMLVendaToolStripMenuItem.Click += new System.EventHandler(this.importarXMLVendaToolStripMenuItem_Click);
            // 
            // boletosToolStripMenuItem
            // 
            this.boletosToolStripMenuItem.Name = "boletosToolStripMenuItem";
            this.boletosToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.boletosToolStripMenuItem.Text = "Configuração de Boletos";
            this.boletosToolStripMenuItem.Click += new System.EventHandler(this.boletosToolStripMenuItem_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 584);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmbFiltro);
            this.Controls.Add(this.cmdDuplicarNfe);
            this.Controls.Add(this.cmdInutilizar);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.ntGrid1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPrincipal";
            this.SempreEditando = true;
            this.Text = "JetLoja NF-e";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aplicativoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private NtClass.Controls.ntGrid ntGrid1;
        private NtClass.Controls.ntButton cmdNew;
        private NtClass.Controls.ntButton cmdEdit;
        private System.Windows.Forms.ToolStripMenuItem parâmetrosToolStripMenuItem;
        private NtClass.Controls.ntButton cmdInutilizar;
        private NtClass.Controls.ntButton cmdDuplicarNfe;
        private NtClass.Controls.ntComboBox cmbFiltro;
        private System.Windows.Forms.ToolStripMenuItem CadastroIntermediadorToolStripMenuItem;
        private NtClass.Controls.ntButton cmdDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Destinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn UF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Situacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChaveAcesso;
        private System.Windows.Forms.ToolStripMenuItem importarXMLVendaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boletosToolStripMenuItem;
    }
}
