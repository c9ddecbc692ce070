namespace FennoTra.Forms
{
    partial class frmPagamento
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
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.txtCodFormaPgto = new NtClass.Controls.ntMaskedTextBox();
            this.txtDescricaoPgto = new NtClass.Controls.ntText();
            this.txtValorPgto = new NtClass.Controls.ntTextNumber();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.cmdSalvar = new NtClass.Controls.ntButton();
            this.SuspendLayout();
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(14, 26);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(77, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Pagamento";
            // 
            // txtCodFormaPgto
            // 
            this.txtCodFormaPgto.Location = new System.Drawing.Point(17, 43);
            this.txtCodFormaPgto.Mask = "00";
            this.txtCodFormaPgto.Name = "txtCodFormaPgto";
            this.txtCodFormaPgto.Size = new System.Drawing.Size(26, 22);
            this.txtCodFormaPgto.TabIndex = 1;
            this.txtCodFormaPgto.TextAnterior = null;
            this.txtCodFormaPgto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodFormaPgto_KeyDown);
            this.txtCodFormaPgto.Validated += new System.EventHandler(this.txtCodFormaPgto_Validated);
            // 
            // txtDescricaoPgto
            // 
            this.txtDescricaoPgto.Enabled = false;
            this.txtDescricaoPgto.Location = new System.Drawing.Point(49, 43);
            this.txtDescricaoPgto.Name = "txtDescricaoPgto";
            this.txtDescricaoPgto.Size = new System.Drawing.Size(422, 22);
            this.txtDescricaoPgto.TabIndex = 2;
            this.txtDescricaoPgto.TextAnterior = null;
            // 
            // txtValorPgto
            // 
            this.txtValorPgto.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorPgto.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorPgto.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorPgto.HabilitarValorNegativo = false;
            this.txtValorPgto.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorPgto.Location = new System.Drawing.Point(371, 71);
            this.txtValorPgto.Mask = "999999999.99";
            this.txtValorPgto.Name = "txtValorPgto";
            this.txtValorPgto.PromptChar = ' ';
            this.txtValorPgto.QuantidadeCasasDecimais = 2;
            this.txtValorPgto.Size = new System.Drawing.Size(100, 22);
            this.txtValorPgto.TabIndex = 3;
            this.txtValorPgto.Text = "        000";
            this.txtValorPgto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorPgto.TextAnterior = null;
            this.txtValorPgto.Validated += new System.EventHandler(this.txtValorPgto_Validated);
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(327, 74);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(38, 14);
            this.ntLabel2.TabIndex = 4;
            this.ntLabel2.Text = "Valor";
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Location = new System.Drawing.Point(376, 110);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(95, 25);
            this.cmdSalvar.TabIndex = 5;
            this.cmdSalvar.Text = "Salvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // frmPagamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 145);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.ntLabel2);
            this.Controls.Add(this.txtValorPgto);
            this.Controls.Add(this.txtDescricaoPgto);
            this.Controls.Add(this.txtCodFormaPgto);
            this.Controls.Add(this.ntLabel1);
            this.EnterProximoCampo = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPagamento";
            this.SempreEditando = true;
            this.Text = "Pagamento";
            this.Load += new System.EventHandler(this.frmPagamento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntMaskedTextBox txtCodFormaPgto;
        private NtClass.Controls.ntText txtDescricaoPgto;
        private NtClass.Controls.ntTextNumber txtValorPgto;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntButton cmdSalvar;
    }
}
