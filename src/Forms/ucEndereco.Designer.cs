namespace FennoTra.Forms
{
    partial class ucEndereco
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
            this.txtCodigoMunicipio = new NtClass.Controls.ntMaskedTextBox();
            this.txtCep = new NtClass.Controls.ntMaskedTextBox();
            this.ntLabel5 = new NtClass.Controls.ntLabel();
            this.txtTelefone = new NtClass.Controls.ntText();
            this.ntLabel8 = new NtClass.Controls.ntLabel();
            this.txtMunicipio = new NtClass.Controls.ntText();
            this.ntLabel7 = new NtClass.Controls.ntLabel();
            this.txtUF = new NtClass.Controls.ntText();
            this.ntLabel6 = new NtClass.Controls.ntLabel();
            this.txtBairro = new NtClass.Controls.ntText();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.txtComplemento = new NtClass.Controls.ntText();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtNumero = new NtClass.Controls.ntText();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.txtLogradouro = new NtClass.Controls.ntText();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.SuspendLayout();
            // 
            // txtCodigoMunicipio
            // 
            this.txtCodigoMunicipio.Location = new System.Drawing.Point(140, 59);
            this.txtCodigoMunicipio.Mask = "0000000";
            this.txtCodigoMunicipio.Name = "txtCodigoMunicipio";
            this.txtCodigoMunicipio.Size = new System.Drawing.Size(91, 22);
            this.txtCodigoMunicipio.TabIndex = 13;
            this.txtCodigoMunicipio.TextAnterior = null;
            this.txtCodigoMunicipio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoMunicipio_KeyDown);
            this.txtCodigoMunicipio.Validated += new System.EventHandler(this.txtCodigoMunicipio_Validated);
            // 
            // txtCep
            // 
            this.txtCep.Location = new System.Drawing.Point(43, 3);
            this.txtCep.Mask = "00000-000";
            this.txtCep.Name = "txtCep";
            this.txtCep.Size = new System.Drawing.Size(81, 22);
            this.txtCep.TabIndex = 1;
            this.txtCep.Text = "00000000";
            this.txtCep.TextAnterior = null;
            this.txtCep.Validated += new System.EventHandler(this.txtCep_Validated);
            // 
            // ntLabel5
            // 
            this.ntLabel5.AutoSize = true;
            this.ntLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel5.Location = new System.Drawing.Point(3, 6);
            this.ntLabel5.Name = "ntLabel5";
            this.ntLabel5.Size = new System.Drawing.Size(30, 14);
            this.ntLabel5.TabIndex = 0;
            this.ntLabel5.Text = "CEP";
            // 
            // txtTelefone
            // 
            this.txtTelefone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelefone.Location = new System.Drawing.Point(583, 59);
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Size = new System.Drawing.Size(151, 22);
            this.txtTelefone.TabIndex = 16;
            this.txtTelefone.TextAnterior = null;
            this.txtTelefone.Validated += new System.EventHandler(this.txtTelefone_Validated);
            // 
            // ntLabel8
            // 
            this.ntLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntLabel8.AutoSize = true;
            this.ntLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel8.Location = new System.Drawing.Point(519, 62);
            this.ntLabel8.Name = "ntLabel8";
            this.ntLabel8.Size = new System.Drawing.Size(59, 14);
            this.ntLabel8.TabIndex = 15;
            this.ntLabel8.Text = "Telefone";
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMunicipio.Location = new System.Drawing.Point(236, 59);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(276, 22);
            this.txtMunicipio.TabIndex = 14;
            this.txtMunicipio.TextAnterior = null;
            this.txtMunicipio.Validated += new System.EventHandler(this.txtMunicipio_Validated);
            // 
            // ntLabel7
            // 
            this.ntLabel7.AutoSize = true;
            this.ntLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel7.Location = new System.Drawing.Point(69, 62);
            this.ntLabel7.Name = "ntLabel7";
            this.ntLabel7.Size = new System.Drawing.Size(65, 14);
            this.ntLabel7.TabIndex = 12;
            this.ntLabel7.Text = "Municipio";
            // 
            // txtUF
            // 
            this.txtUF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUF.Location = new System.Drawing.Point(35, 59);
            this.txtUF.MaxLength = 2;
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(26, 22);
            this.txtUF.TabIndex = 11;
            this.txtUF.TextAnterior = null;
            this.txtUF.Validated += new System.EventHandler(this.txtUF_Validated);
            // 
            // ntLabel6
            // 
            this.ntLabel6.AutoSize = true;
            this.ntLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel6.Location = new System.Drawing.Point(3, 62);
            this.ntLabel6.Name = "ntLabel6";
            this.ntLabel6.Size = new System.Drawing.Size(21, 14);
            this.ntLabel6.TabIndex = 10;
            this.ntLabel6.Text = "UF";
            // 
            // txtBairro
            // 
            this.txtBairro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBairro.Location = new System.Drawing.Point(514, 31);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(220, 22);
            this.txtBairro.TabIndex = 9;
            this.txtBairro.TextAnterior = null;
            this.txtBairro.Validated += new System.EventHandler(this.txtBairro_Validated);
            // 
            // ntLabel4
            // 
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.Location = new System.Drawing.Point(468, 34);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(43, 14);
            this.ntLabel4.TabIndex = 8;
            this.ntLabel4.Text = "Bairro";
            // 
            // txtComplemento
            // 
            this.txtComplemento.Location = new System.Drawing.Point(244, 31);
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(213, 22);
            this.txtComplemento.TabIndex = 7;
            this.txtComplemento.TextAnterior = null;
            this.txtComplemento.Validated += new System.EventHandler(this.txtComplemento_Validated);
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(146, 34);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(92, 14);
            this.ntLabel3.TabIndex = 6;
            this.ntLabel3.Text = "Complemento";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(62, 31);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(76, 22);
            this.txtNumero.TabIndex = 5;
            this.txtNumero.TextAnterior = null;
            this.txtNumero.Validated += new System.EventHandler(this.txtNumero_Validated);
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(3, 34);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(54, 14);
            this.ntLabel2.TabIndex = 4;
            this.ntLabel2.Text = "Número";
            // 
            // txtLogradouro
            // 
            this.txtLogradouro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogradouro.Location = new System.Drawing.Point(215, 3);
            this.txtLogradouro.Name = "txtLogradouro";
            this.txtLogradouro.Size = new System.Drawing.Size(519, 22);
            this.txtLogradouro.TabIndex = 3;
            this.txtLogradouro.TextAnterior = null;
            this.txtLogradouro.Validated += new System.EventHandler(this.txtLogradouro_Validated);
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(130, 6);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(79, 14);
            this.ntLabel1.TabIndex = 2;
            this.ntLabel1.Text = "Logradouro";
            // 
            // ucEndereco
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtCodigoMunicipio);
            this.Controls.Add(this.txtCep);
            this.Controls.Add(this.ntLabel5);
            this.Controls.Add(this.txtTelefone);
            this.Controls.Add(this.ntLabel8);
            this.Controls.Add(this.txtMunicipio);
            this.Controls.Add(this.ntLabel7);
            this.Controls.Add(this.txtUF);
            this.Controls.Add(this.ntLabel6);
            this.Controls.Add(this.txtBairro);
            this.Controls.Add(this.ntLabel4);
            this.Controls.Add(this.txtComplemento);
            this.Controls.Add(this.ntLabel3);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.ntLabel2);
            this.Controls.Add(this.txtLogradouro);
            this.Controls.Add(this.ntLabel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Name = "ucEndereco";
            this.Size = new System.Drawing.Size(738, 89);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucEndereco_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntText txtLogradouro;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntText txtNumero;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntText txtComplemento;
        private NtClass.Controls.ntText txtBairro;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntText txtUF;
        private NtClass.Controls.ntLabel ntLabel6;
        private NtClass.Controls.ntText txtMunicipio;
        private NtClass.Controls.ntLabel ntLabel7;
        private NtClass.Controls.ntText txtTelefone;
        private NtClass.Controls.ntLabel ntLabel8;
        private NtClass.Controls.ntMaskedTextBox txtCep;
        private NtClass.Controls.ntLabel ntLabel5;
        public NtClass.Controls.ntMaskedTextBox txtCodigoMunicipio;
    }
}
