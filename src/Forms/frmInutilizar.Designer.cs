namespace FennoTra.Forms
{
    partial class frmInutilizar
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
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtSerie = new NtClass.Controls.ntText();
            this.txtNumero = new NtClass.Controls.ntTextNumber();
            this.txtJustificativa = new NtClass.Controls.ntText();
            this.cmdOK = new NtClass.Controls.ntButton();
            this.cmdCancela = new NtClass.Controls.ntButton();
            this.SuspendLayout();
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(9, 25);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(37, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Série";
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(195, 25);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(36, 14);
            this.ntLabel2.TabIndex = 2;
            this.ntLabel2.Text = "Nota";
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(9, 72);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(80, 14);
            this.ntLabel3.TabIndex = 4;
            this.ntLabel3.Text = "Justificativa";
            // 
            // txtSerie
            // 
            this.txtSerie.Enabled = false;
            this.txtSerie.Location = new System.Drawing.Point(52, 22);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(39, 22);
            this.txtSerie.TabIndex = 1;
            this.txtSerie.TextAnterior = null;
            // 
            // txtNumero
            // 
            this.txtNumero.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtNumero.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtNumero.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtNumero.HabilitarValorNegativo = false;
            this.txtNumero.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtNumero.Location = new System.Drawing.Point(237, 22);
            this.txtNumero.Mask = "999999999";
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.PromptChar = ' ';
            this.txtNumero.QuantidadeCasasDecimais = 0;
            this.txtNumero.Size = new System.Drawing.Size(100, 22);
            this.txtNumero.TabIndex = 3;
            this.txtNumero.Text = "        0";
            this.txtNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumero.TextAnterior = null;
            // 
            // txtJustificativa
            // 
            this.txtJustificativa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJustificativa.Location = new System.Drawing.Point(12, 89);
            this.txtJustificativa.MaxLength = 1000;
            this.txtJustificativa.Multiline = true;
            this.txtJustificativa.Name = "txtJustificativa";
            this.txtJustificativa.Size = new System.Drawing.Size(524, 201);
            this.txtJustificativa.TabIndex = 5;
            this.txtJustificativa.TextAnterior = null;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Location = new System.Drawing.Point(454, 296);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(82, 25);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancela
            // 
            this.cmdCancela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancela.Location = new System.Drawing.Point(317, 296);
            this.cmdCancela.Name = "cmdCancela";
            this.cmdCancela.Size = new System.Drawing.Size(82, 25);
            this.cmdCancela.TabIndex = 6;
            this.cmdCancela.Text = "Desistir";
            this.cmdCancela.UseVisualStyleBackColor = true;
            this.cmdCancela.Click += new System.EventHandler(this.cmdCancela_Click);
            // 
            // frmInutilizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 333);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancela);
            this.Controls.Add(this.txtJustificativa);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.ntLabel3);
            this.Controls.Add(this.ntLabel2);
            this.Controls.Add(this.ntLabel1);
            this.EnterProximoCampo = true;
            this.Name = "frmInutilizar";
            this.SempreEditando = true;
            this.Text = "Inutilizar Nota";
            this.Load += new System.EventHandler(this.frmInutilizar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntText txtSerie;
        private NtClass.Controls.ntText txtJustificativa;
        private NtClass.Controls.ntButton cmdOK;
        private NtClass.Controls.ntButton cmdCancela;
        public NtClass.Controls.ntTextNumber txtNumero;
    }
}
