namespace FennoTra.Boleto
{
    partial class frmCfgBoleto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCfgBoleto));
            this.ntFrame1 = new NtClass.Controls.ntFrame();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtBaixaDevolucaoDias = new NtClass.Controls.ntTextNumber();
            this.ntLabel33 = new NtClass.Controls.ntLabel();
            this.txtBaixaDevolucaoCod = new NtClass.Controls.ntText();
            this.ntLabel34 = new NtClass.Controls.ntLabel();
            this.txtProtestoDias = new NtClass.Controls.ntTextNumber();
            this.ntLabel32 = new NtClass.Controls.ntLabel();
            this.txtProtestoCodigo = new NtClass.Controls.ntText();
            this.ntLabel31 = new NtClass.Controls.ntLabel();
            this.txtInstrucaoCod2 = new NtClass.Controls.ntText();
            this.ntLabel30 = new NtClass.Controls.ntLabel();
            this.txtInstrucaoCod1 = new NtClass.Controls.ntText();
            this.ntLabel29 = new NtClass.Controls.ntLabel();
            this.txtMensagemArquivo = new NtClass.Controls.ntText();
            this.ntLabel27 = new NtClass.Controls.ntLabel();
            this.txtJurosValorFixo = new NtClass.Controls.ntTextNumber();
            this.ntLabel26 = new NtClass.Controls.ntLabel();
            this.txtJurosDias = new NtClass.Controls.ntTextNumber();
            this.ntLabel28 = new NtClass.Controls.ntLabel();
            this.txtMultaValorFixo = new NtClass.Controls.ntTextNumber();
            this.ntLabel23 = new NtClass.Controls.ntLabel();
            this.txtMultaPorcentagem = new NtClass.Controls.ntTextNumber();
            this.ntLabel24 = new NtClass.Controls.ntLabel();
            this.txtMultaDias = new NtClass.Controls.ntTextNumber();
            this.ntLabel25 = new NtClass.Controls.ntLabel();
            this.ntLabel22 = new NtClass.Controls.ntLabel();
            this.txtDescontoPorcentagem = new NtClass.Controls.ntTextNumber();
            this.ntLabel21 = new NtClass.Controls.ntLabel();
            this.txtDescontoDias = new NtClass.Controls.ntTextNumber();
            this.ntLabel20 = new NtClass.Controls.ntLabel();
            this.ntLabel19 = new NtClass.Controls.ntLabel();
            this.cmbEspecie = new NtClass.Controls.ntComboBox();
            this.txtAceite = new NtClass.Controls.ntText();
            this.ntLabel18 = new NtClass.Controls.ntLabel();
            this.txtObs = new NtClass.Controls.ntText();
            this.ntLabel17 = new NtClass.Controls.ntLabel();
            this.txtCedenteDV = new NtClass.Controls.ntText();
            this.ntLabel15 = new NtClass.Controls.ntLabel();
            this.txtCedente = new NtClass.Controls.ntText();
            this.ntLabel16 = new NtClass.Controls.ntLabel();
            this.txtCodigoTransmissao = new NtClass.Controls.ntText();
            this.ntLabel14 = new NtClass.Controls.ntLabel();
            this.ntLabel13 = new NtClass.Controls.ntLabel();
            this.cmbDocumento = new NtClass.Controls.ntComboBox();
            this.ntLabel12 = new NtClass.Controls.ntLabel();
            this.cmbImpressao = new NtClass.Controls.ntComboBox();
            this.ntLabel11 = new NtClass.Controls.ntLabel();
            this.cmbCadastro = new NtClass.Controls.ntComboBox();
            this.txtCarteiraVariacao = new NtClass.Controls.ntText();
            this.ntLabel10 = new NtClass.Controls.ntLabel();
            this.ntLabel9 = new NtClass.Controls.ntLabel();
            this.cmbCNAB = new NtClass.Controls.ntComboBox();
            this.ntLabel8 = new NtClass.Controls.ntLabel();
            this.cmbCarteiraTipo = new NtClass.Controls.ntComboBox();
            this.txtCarteira = new NtClass.Controls.ntText();
            this.ntLabel7 = new NtClass.Controls.ntLabel();
            this.txtContaDV = new NtClass.Controls.ntText();
            this.ntLabel5 = new NtClass.Controls.ntLabel();
            this.txtConta = new NtClass.Controls.ntText();
            this.ntLabel6 = new NtClass.Controls.ntLabel();
            this.txtAgenciaDV = new NtClass.Controls.ntText();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.txtAgencia = new NtClass.Controls.ntText();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtBanco = new NtClass.Controls.ntTextNumber();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.txtDescricao = new NtClass.Controls.ntText();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmdNew = new NtClass.Controls.ntButton();
            this.cmdEdit = new NtClass.Controls.ntButton();
            this.cmdDelete = new NtClass.Controls.ntButton();
            this.cmdSave = new NtClass.Controls.ntButton();
            this.cmdUndo = new NtClass.Controls.ntButton();
            this.grdConfiguracoes = new NtClass.Controls.ntGrid();
            this.ntFrame1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConfiguracoes)).BeginInit();
            this.SuspendLayout();
            // 
            // ntFrame1
            // 
            this.ntFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrame1.Controls.Add(this.tabPage1);
            this.ntFrame1.Controls.Add(this.tabPage2);
            this.ntFrame1.Location = new System.Drawing.Point(12, 35);
            this.ntFrame1.Name = "ntFrame1";
            this.ntFrame1.SelectedIndex = 0;
            this.ntFrame1.Size = new System.Drawing.Size(674, 451);
            this.ntFrame1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtBaixaDevolucaoDias);
            this.tabPage1.Controls.Add(this.ntLabel33);
            this.tabPage1.Controls.Add(this.txtBaixaDevolucaoCod);
            this.tabPage1.Controls.Add(this.ntLabel34);
            this.tabPage1.Controls.Add(this.txtProtestoDias);
            this.tabPage1.Controls.Add(this.ntLabel32);
            this.tabPage1.Controls.Add(this.txtProtestoCodigo);
            this.tabPage1.Controls.Add(this.ntLabel31);
            this.tabPage1.Controls.Add(this.txtInstrucaoCod2);
            this.tabPage1.Controls.Add(this.ntLabel30);
            this.tabPage1.Controls.Add(this.txtInstrucaoCod1);
            this.tabPage1.Controls.Add(this.ntLabel29);
            this.tabPage1.Controls.Add(this.txtMensagemArquivo);
            this.tabPage1.Controls.Add(this.ntLabel27);
            this.tabPage1.Controls.Add(this.txtJurosValorFixo);
            this.tabPage1.Controls.Add(this.ntLabel26);
            this.tabPage1.Controls.Add(this.txtJurosDias);
            this.tabPage1.Controls.Add(this.ntLabel28);
            this.tabPage1.Controls.Add(this.txtMultaValorFixo);
            this.tabPage1.Controls.Add(this.ntLabel23);
            this.tabPage1.Controls.Add(this.txtMultaPorcentagem);
            this.tabPage1.Controls.Add(this.ntLabel24);
            this.tabPage1.Controls.Add(this.txtMultaDias);
            this.tabPage1.Controls.Add(this.ntLabel25);
            this.tabPage1.Controls.Add(this.ntLabel22);
            this.tabPage1.Controls.Add(this.txtDescontoPorcentagem);
            this.tabPage1.Controls.Add(this.ntLabel21);
            this.tabPage1.Controls.Add(this.txtDescontoDias);
            this.tabPage1.Controls.Add(this.ntLabel20);
            this.tabPage1.Controls.Add(this.ntLabel19);
            this.tabPage1.Controls.Add(this.cmbEspecie);
            this.tabPage1.Controls.Add(this.txtAceite);
            this.tabPage1.Controls.Add(this.ntLabel18);
            this.tabPage1.Controls.Add(this.txtObs);
            this.tabPage1.Controls.Add(this.ntLabel17);
            this.tabPage1.Controls.Add(this.txtCedenteDV);
            this.tabPage1.Controls.Add(this.ntLabel15);
            this.tabPage1.Controls.Add(this.txtCedente);
            this.tabPage1.Controls.Add(this.ntLabel16);
            this.tabPage1.Controls.Add(this.txtCodigoTransmissao);
            this.tabPage1.Controls.Add(this.ntLabel14);
            this.tabPage1.Controls.Add(this.ntLabel13);
            this.tabPage1.Controls.Add(this.cmbDocumento);
            this.tabPage1.Controls.Add(this.ntLabel12);
            this.tabPage1.Controls.Add(this.cmbImpressao);
            this.tabPage1.Controls.Add(this.ntLabel11);
            this.tabPage1.Controls.Add(this.cmbCadastro);
            this.tabPage1.Controls.Add(this.txtCarteiraVariacao);
            this.tabPage1.Controls.Add(this.ntLabel10);
            this.tabPage1.Controls.Add(this.ntLabel9);
            this.tabPage1.Controls.Add(this.cmbCNAB);
            this.tabPage1.Controls.Add(this.ntLabel8);
            this.tabPage1.Controls.Add(this.cmbCarteiraTipo);
            this.tabPage1.Controls.Add(this.txtCarteira);
            this.tabPage1.Controls.Add(this.ntLabel7);
            this.tabPage1.Controls.Add(this.txtContaDV);
            this.tabPage1.Controls.Add(this.ntLabel5);
            this.tabPage1.Controls.Add(this.txtConta);
            this.tabPage1.Controls.Add(this.ntLabel6);
            this.tabPage1.Controls.Add(this.txtAgenciaDV);
            this.tabPage1.Controls.Add(this.ntLabel4);
            this.tabPage1.Controls.Add(this.txtAgencia);
            this.tabPage1.Controls.Add(this.ntLabel3);
            this.tabPage1.Controls.Add(this.txtBanco);
            this.tabPage1.Controls.Add(this.ntLabel2);
            this.tabPage1.Controls.Add(this.txtDescricao);
            this.tabPage1.Controls.Add(this.ntLabel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(666, 424);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Manutenção";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtBaixaDevolucaoDias
            // 
            this.txtBaixaDevolucaoDias.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBaixaDevolucaoDias.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBaixaDevolucaoDias.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBaixaDevolucaoDias.HabilitarValorNegativo = false;
            this.txtBaixaDevolucaoDias.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBaixaDevolucaoDias.Location = new System.Drawing.Point(457, 297);
            this.txtBaixaDevolucaoDias.Mask = "999999999";
            this.txtBaixaDevolucaoDias.Name = "txtBaixaDevolucaoDias";
            this.txtBaixaDevolucaoDias.PromptChar = ' ';
            this.txtBaixaDevolucaoDias.QuantidadeCasasDecimais = 0;
            this.txtBaixaDevolucaoDias.Size = new System.Drawing.Size(29, 22);
            this.txtBaixaDevolucaoDias.TabIndex = 68;
            this.txtBaixaDevolucaoDias.Text = "        0";
            this.txtBaixaDevolucaoDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBaixaDevolucaoDias.TextAnterior = null;
            // 
            // ntLabel33
            // 
            this.ntLabel33.AutoSize = true;
            this.ntLabel33.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel33.Location = new System.Drawing.Point(279, 300);
            this.ntLabel33.Name = "ntLabel33";
            this.ntLabel33.Size = new System.Drawing.Size(172, 14);
            this.ntLabel33.TabIndex = 67;
            this.ntLabel33.Text = "Dias para baixa/devolução:";
            // 
            // txtBaixaDevolucaoCod
            // 
            this.txtBaixaDevolucaoCod.Location = new System.Drawing.Point(230, 297);
            this.txtBaixaDevolucaoCod.MaxLength = 2;
            this.txtBaixaDevolucaoCod.Name = "txtBaixaDevolucaoCod";
            this.txtBaixaDevolucaoCod.Size = new System.Drawing.Size(30, 22);
            this.txtBaixaDevolucaoCod.TabIndex = 66;
            this.txtBaixaDevolucaoCod.TextAnterior = null;
            // 
            // ntLabel34
            // 
            this.ntLabel34.AutoSize = true;
            this.ntLabel34.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel34.Location = new System.Drawing.Point(37, 300);
            this.ntLabel34.Name = "ntLabel34";
            this.ntLabel34.Size = new System.Drawing.Size(187, 14);
            this.ntLabel34.TabIndex = 65;
            this.ntLabel34.Text = "BAIXA/DEVOLUÇÃO - Código:";
            // 
            // txtProtestoDias
            // 
            this.txtProtestoDias.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtProtestoDias.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtProtestoDias.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtProtestoDias.HabilitarValorNegativo = false;
            this.txtProtestoDias.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtProtestoDias.Location = new System.Drawing.Point(457, 269);
            this.txtProtestoDias.Mask = "999999999";
            this.txtProtestoDias.Name = "txtProtestoDias";
            this.txtProtestoDias.PromptChar = ' ';
            this.txtProtestoDias.QuantidadeCasasDecimais = 0;
            this.txtProtestoDias.Size = new System.Drawing.Size(29, 22);
            this.txtProtestoDias.TabIndex = 64;
            this.txtProtestoDias.Text = "        0";
            this.txtProtestoDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProtestoDias.TextAnterior = null;
            // 
            // ntLabel32
            // 
            this.ntLabel32.AutoSize = true;
            this.ntLabel32.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel32.Location = new System.Drawing.Point(328, 272);
            this.ntLabel32.Name = "ntLabel32";
            this.ntLabel32.Size = new System.Drawing.Size(125, 14);
            this.ntLabel32.TabIndex = 63;
            this.ntLabel32.Text = "Dias para protesto:";
            // 
            // txtProtestoCodigo
            // 
            this.txtProtestoCodigo.Location = new System.Drawing.Point(230, 269);
            this.txtProtestoCodigo.MaxLength = 2;
            this.txtProtestoCodigo.Name = "txtProtestoCodigo";
            this.txtProtestoCodigo.Size = new System.Drawing.Size(30, 22);
            this.txtProtestoCodigo.TabIndex = 62;
            this.txtProtestoCodigo.TextAnterior = null;
            // 
            // ntLabel31
            // 
            this.ntLabel31.AutoSize = true;
            this.ntLabel31.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel31.Location = new System.Drawing.Point(93, 272);
            this.ntLabel31.Name = "ntLabel31";
            this.ntLabel31.Size = new System.Drawing.Size(131, 14);
            this.ntLabel31.TabIndex = 61;
            this.ntLabel31.Text = "PROTESTO - Código:";
            // 
            // txtInstrucaoCod2
            // 
            this.txtInstrucaoCod2.Location = new System.Drawing.Point(293, 352);
            this.txtInstrucaoCod2.MaxLength = 2;
            this.txtInstrucaoCod2.Name = "txtInstrucaoCod2";
            this.txtInstrucaoCod2.Size = new System.Drawing.Size(30, 22);
            this.txtInstrucaoCod2.TabIndex = 60;
            this.txtInstrucaoCod2.TextAnterior = null;
            // 
            // ntLabel30
            // 
            this.ntLabel30.AutoSize = true;
            this.ntLabel30.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel30.Location = new System.Drawing.Point(173, 355);
            this.ntLabel30.Name = "ntLabel30";
            this.ntLabel30.Size = new System.Drawing.Size(114, 14);
            this.ntLabel30.TabIndex = 59;
            this.ntLabel30.Text = "Cód. Instrução 2:";
            // 
            // txtInstrucaoCod1
            // 
            this.txtInstrucaoCod1.Location = new System.Drawing.Point(130, 352);
            this.txtInstrucaoCod1.MaxLength = 2;
            this.txtInstrucaoCod1.Name = "txtInstrucaoCod1";
            this.txtInstrucaoCod1.Size = new System.Drawing.Size(30, 22);
            this.txtInstrucaoCod1.TabIndex = 58;
            this.txtInstrucaoCod1.TextAnterior = null;
            // 
            // ntLabel29
            // 
            this.ntLabel29.AutoSize = true;
            this.ntLabel29.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel29.Location = new System.Drawing.Point(10, 355);
            this.ntLabel29.Name = "ntLabel29";
            this.ntLabel29.Size = new System.Drawing.Size(114, 14);
            this.ntLabel29.TabIndex = 57;
            this.ntLabel29.Text = "Cód. Instrução 1:";
            // 
            // txtMensagemArquivo
            // 
            this.txtMensagemArquivo.Location = new System.Drawing.Point(200, 324);
            this.txtMensagemArquivo.MaxLength = 500;
            this.txtMensagemArquivo.Name = "txtMensagemArquivo";
            this.txtMensagemArquivo.Size = new System.Drawing.Size(460, 22);
            this.txtMensagemArquivo.TabIndex = 56;
            this.txtMensagemArquivo.TextAnterior = null;
            // 
            // ntLabel27
            // 
            this.ntLabel27.AutoSize = true;
            this.ntLabel27.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel27.Location = new System.Drawing.Point(9, 327);
            this.ntLabel27.Name = "ntLabel27";
            this.ntLabel27.Size = new System.Drawing.Size(185, 14);
            this.ntLabel27.TabIndex = 55;
            this.ntLabel27.Text = "Mensagem Arquivo Remessa:";
            // 
            // txtJurosValorFixo
            // 
            this.txtJurosValorFixo.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtJurosValorFixo.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtJurosValorFixo.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtJurosValorFixo.HabilitarValorNegativo = false;
            this.txtJurosValorFixo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtJurosValorFixo.Location = new System.Drawing.Point(369, 240);
            this.txtJurosValorFixo.Mask = "999999999.99";
            this.txtJurosValorFixo.Name = "txtJurosValorFixo";
            this.txtJurosValorFixo.PromptChar = ' ';
            this.txtJurosValorFixo.QuantidadeCasasDecimais = 2;
            this.txtJurosValorFixo.Size = new System.Drawing.Size(68, 22);
            this.txtJurosValorFixo.TabIndex = 54;
            this.txtJurosValorFixo.Text = "        000";
            this.txtJurosValorFixo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJurosValorFixo.TextAnterior = null;
            // 
            // ntLabel26
            // 
            this.ntLabel26.AutoSize = true;
            this.ntLabel26.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel26.Location = new System.Drawing.Point(280, 243);
            this.ntLabel26.Name = "ntLabel26";
            this.ntLabel26.Size = new System.Drawing.Size(83, 14);
            this.ntLabel26.TabIndex = 53;
            this.ntLabel26.Text = "Valor ao dia:";
            // 
            // txtJurosDias
            // 
            this.txtJurosDias.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtJurosDias.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtJurosDias.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtJurosDias.HabilitarValorNegativo = false;
            this.txtJurosDias.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtJurosDias.Location = new System.Drawing.Point(231, 240);
            this.txtJurosDias.Mask = "999999999";
            this.txtJurosDias.Name = "txtJurosDias";
            this.txtJurosDias.PromptChar = ' ';
            this.txtJurosDias.QuantidadeCasasDecimais = 0;
            this.txtJurosDias.Size = new System.Drawing.Size(29, 22);
            this.txtJurosDias.TabIndex = 50;
            this.txtJurosDias.Text = "        0";
            this.txtJurosDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJurosDias.TextAnterior = null;
            // 
            // ntLabel28
            // 
            this.ntLabel28.AutoSize = true;
            this.ntLabel28.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel28.Location = new System.Drawing.Point(26, 244);
            this.ntLabel28.Name = "ntLabel28";
            this.ntLabel28.Size = new System.Drawing.Size(197, 14);
            this.ntLabel28.TabIndex = 49;
            this.ntLabel28.Text = "JUROS - Dias após vencimento:";
            // 
            // txtMultaValorFixo
            // 
            this.txtMultaValorFixo.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtMultaValorFixo.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtMultaValorFixo.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtMultaValorFixo.HabilitarValorNegativo = false;
            this.txtMultaValorFixo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtMultaValorFixo.Location = new System.Drawing.Point(561, 211);
            this.txtMultaValorFixo.Mask = "999999999.99";
            this.txtMultaValorFixo.Name = "txtMultaValorFixo";
            this.txtMultaValorFixo.PromptChar = ' ';
            this.txtMultaValorFixo.QuantidadeCasasDecimais = 2;
            this.txtMultaValorFixo.Size = new System.Drawing.Size(68, 22);
            this.txtMultaValorFixo.TabIndex = 48;
            this.txtMultaValorFixo.Text = "        000";
            this.txtMultaValorFixo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMultaValorFixo.TextAnterior = null;
            // 
            // ntLabel23
            // 
            this.ntLabel23.AutoSize = true;
            this.ntLabel23.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel23.Location = new System.Drawing.Point(443, 215);
            this.ntLabel23.Name = "ntLabel23";
            this.ntLabel23.Size = new System.Drawing.Size(112, 14);
            this.ntLabel23.TabIndex = 47;
            this.ntLabel23.Text = "%  ou Valor Fixo:";
            // 
            // txtMultaPorcentagem
            // 
            this.txtMultaPorcentagem.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtMultaPorcentagem.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtMultaPorcentagem.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtMultaPorcentagem.HabilitarValorNegativo = false;
            this.txtMultaPorcentagem.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtMultaPorcentagem.Location = new System.Drawing.Point(369, 212);
            this.txtMultaPorcentagem.Mask = "999999999.99";
            this.txtMultaPorcentagem.Name = "txtMultaPorcentagem";
            this.txtMultaPorcentagem.PromptChar = ' ';
            this.txtMultaPorcentagem.QuantidadeCasasDecimais = 2;
            this.txtMultaPorcentagem.Size = new System.Drawing.Size(68, 22);
            this.txtMultaPorcentagem.TabIndex = 46;
            this.txtMultaPorcentagem.Text = "        000";
            this.txtMultaPorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMultaPorcentagem.TextAnterior = null;
            // 
            // ntLabel24
            // 
            this.ntLabel24.AutoSize = true;
            this.ntLabel24.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel24.Location = new System.Drawing.Point(271, 215);
            this.ntLabel24.Name = "ntLabel24";
            this.ntLabel24.Size = new System.Drawing.Size(92, 14);
            this.ntLabel24.TabIndex = 45;
            this.ntLabel24.Text = "porcentagem:";
            // 
            // txtMultaDias
            // 
            this.txtMultaDias.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtMultaDias.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtMultaDias.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtMultaDias.HabilitarValorNegativo = false;
            this.txtMultaDias.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtMultaDias.Location = new System.Drawing.Point(231, 212);
            this.txtMultaDias.Mask = "999999999";
            this.txtMultaDias.Name = "txtMultaDias";
            this.txtMultaDias.PromptChar = ' ';
            this.txtMultaDias.QuantidadeCasasDecimais = 0;
            this.txtMultaDias.Size = new System.Drawing.Size(29, 22);
            this.txtMultaDias.TabIndex = 44;
            this.txtMultaDias.Text = "        0";
            this.txtMultaDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMultaDias.TextAnterior = null;
            // 
            // ntLabel25
            // 
            this.ntLabel25.AutoSize = true;
            this.ntLabel25.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel25.Location = new System.Drawing.Point(26, 216);
            this.ntLabel25.Name = "ntLabel25";
            this.ntLabel25.Size = new System.Drawing.Size(199, 14);
            this.ntLabel25.TabIndex = 43;
            this.ntLabel25.Text = "MULTA - Dias após vencimento:";
            // 
            // ntLabel22
            // 
            this.ntLabel22.AutoSize = true;
            this.ntLabel22.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel22.Location = new System.Drawing.Point(443, 187);
            this.ntLabel22.Name = "ntLabel22";
            this.ntLabel22.Size = new System.Drawing.Size(21, 14);
            this.ntLabel22.TabIndex = 42;
            this.ntLabel22.Text = "%";
            // 
            // txtDescontoPorcentagem
            // 
            this.txtDescontoPorcentagem.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDescontoPorcentagem.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDescontoPorcentagem.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDescontoPorcentagem.HabilitarValorNegativo = false;
            this.txtDescontoPorcentagem.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDescontoPorcentagem.Location = new System.Drawing.Point(369, 184);
            this.txtDescontoPorcentagem.Mask = "999999999.99";
            this.txtDescontoPorcentagem.Name = "txtDescontoPorcentagem";
            this.txtDescontoPorcentagem.PromptChar = ' ';
            this.txtDescontoPorcentagem.QuantidadeCasasDecimais = 2;
            this.txtDescontoPorcentagem.Size = new System.Drawing.Size(68, 22);
            this.txtDescontoPorcentagem.TabIndex = 41;
            this.txtDescontoPorcentagem.Text = "        000";
            this.txtDescontoPorcentagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDescontoPorcentagem.TextAnterior = null;
            // 
            // ntLabel21
            // 
            this.ntLabel21.AutoSize = true;
            this.ntLabel21.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel21.Location = new System.Drawing.Point(271, 187);
            this.ntLabel21.Name = "ntLabel21";
            this.ntLabel21.Size = new System.Drawing.Size(92, 14);
            this.ntLabel21.TabIndex = 40;
            this.ntLabel21.Text = "porcentagem:";
            // 
            // txtDescontoDias
            // 
            this.txtDescontoDias.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDescontoDias.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDescontoDias.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDescontoDias.HabilitarValorNegativo = false;
            this.txtDescontoDias.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDescontoDias.Location = new System.Drawing.Point(231, 183);
            this.txtDescontoDias.Mask = "999999999";
            this.txtDescontoDias.Name = "txtDescontoDias";
            this.txtDescontoDias.PromptChar = ' ';
            this.txtDescontoDias.QuantidadeCasasDecimais = 0;
            this.txtDescontoDias.Size = new System.Drawing.Size(29, 22);
            this.txtDescontoDias.TabIndex = 39;
            this.txtDescontoDias.Text = "        0";
            this.txtDescontoDias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDescontoDias.TextAnterior = null;
            // 
            // ntLabel20
            // 
            this.ntLabel20.AutoSize = true;
            this.ntLabel20.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel20.Location = new System.Drawing.Point(8, 187);
            this.ntLabel20.Name = "ntLabel20";
            this.ntLabel20.Size = new System.Drawing.Size(217, 14);
            this.ntLabel20.TabIndex = 38;
            this.ntLabel20.Text = "DESCONTO - Dias de antecedência:";
            // 
            // ntLabel19
            // 
            this.ntLabel19.AutoSize = true;
            this.ntLabel19.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel19.Location = new System.Drawing.Point(144, 74);
            this.ntLabel19.Name = "ntLabel19";
            this.ntLabel19.Size = new System.Drawing.Size(55, 14);
            this.ntLabel19.TabIndex = 37;
            this.ntLabel19.Text = "Espécie:";
            // 
            // cmbEspecie
            // 
            this.cmbEspecie.FormattingEnabled = true;
            this.cmbEspecie.Location = new System.Drawing.Point(205, 71);
            this.cmbEspecie.Name = "cmbEspecie";
            this.cmbEspecie.Size = new System.Drawing.Size(55, 22);
            this.cmbEspecie.TabIndex = 36;
            // 
            // txtAceite
            // 
            this.txtAceite.Location = new System.Drawing.Point(81, 71);
            this.txtAceite.MaxLength = 1;
            this.txtAceite.Name = "txtAceite";
            this.txtAceite.Size = new System.Drawing.Size(20, 22);
            this.txtAceite.TabIndex = 35;
            this.txtAceite.TextAnterior = null;
            // 
            // ntLabel18
            // 
            this.ntLabel18.AutoSize = true;
            this.ntLabel18.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel18.Location = new System.Drawing.Point(26, 74);
            this.ntLabel18.Name = "ntLabel18";
            this.ntLabel18.Size = new System.Drawing.Size(49, 14);
            this.ntLabel18.TabIndex = 34;
            this.ntLabel18.Text = "Aceite:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(387, 155);
            this.txtObs.MaxLength = 20;
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(273, 22);
            this.txtObs.TabIndex = 33;
            this.txtObs.TextAnterior = null;
            // 
            // ntLabel17
            // 
            this.ntLabel17.AutoSize = true;
            this.ntLabel17.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel17.Location = new System.Drawing.Point(345, 159);
            this.ntLabel17.Name = "ntLabel17";
            this.ntLabel17.Size = new System.Drawing.Size(36, 14);
            this.ntLabel17.TabIndex = 32;
            this.ntLabel17.Text = "OBS:";
            // 
            // txtCedenteDV
            // 
            this.txtCedenteDV.Location = new System.Drawing.Point(629, 71);
            this.txtCedenteDV.MaxLength = 3;
            this.txtCedenteDV.Name = "txtCedenteDV";
            this.txtCedenteDV.Size = new System.Drawing.Size(31, 22);
            this.txtCedenteDV.TabIndex = 31;
            this.txtCedenteDV.TextAnterior = null;
            // 
            // ntLabel15
            // 
            this.ntLabel15.AutoSize = true;
            this.ntLabel15.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel15.Location = new System.Drawing.Point(611, 74);
            this.ntLabel15.Name = "ntLabel15";
            this.ntLabel15.Size = new System.Drawing.Size(12, 14);
            this.ntLabel15.TabIndex = 30;
            this.ntLabel15.Text = "-";
            // 
            // txtCedente
            // 
            this.txtCedente.Location = new System.Drawing.Point(432, 71);
            this.txtCedente.MaxLength = 20;
            this.txtCedente.Name = "txtCedente";
            this.txtCedente.Size = new System.Drawing.Size(173, 22);
            this.txtCedente.TabIndex = 29;
            this.txtCedente.TextAnterior = null;
            // 
            // ntLabel16
            // 
            this.ntLabel16.AutoSize = true;
            this.ntLabel16.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel16.Location = new System.Drawing.Point(345, 74);
            this.ntLabel16.Name = "ntLabel16";
            this.ntLabel16.Size = new System.Drawing.Size(81, 14);
            this.ntLabel16.TabIndex = 28;
            this.ntLabel16.Text = "Beneficiário:";
            // 
            // txtCodigoTransmissao
            // 
            this.txtCodigoTransmissao.Location = new System.Drawing.Point(166, 155);
            this.txtCodigoTransmissao.MaxLength = 15;
            this.txtCodigoTransmissao.Name = "txtCodigoTransmissao";
            this.txtCodigoTransmissao.Size = new System.Drawing.Size(173, 22);
            this.txtCodigoTransmissao.TabIndex = 27;
            this.txtCodigoTransmissao.TextAnterior = null;
            // 
            // ntLabel14
            // 
            this.ntLabel14.AutoSize = true;
            this.ntLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel14.Location = new System.Drawing.Point(9, 159);
            this.ntLabel14.Name = "ntLabel14";
            this.ntLabel14.Size = new System.Drawing.Size(151, 14);
            this.ntLabel14.TabIndex = 26;
            this.ntLabel14.Text = "Código de Transmissão:";
            // 
            // ntLabel13
            // 
            this.ntLabel13.AutoSize = true;
            this.ntLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel13.Location = new System.Drawing.Point(441, 130);
            this.ntLabel13.Name = "ntLabel13";
            this.ntLabel13.Size = new System.Drawing.Size(82, 14);
            this.ntLabel13.TabIndex = 25;
            this.ntLabel13.Text = "Documento:";
            // 
            // cmbDocumento
            // 
            this.cmbDocumento.FormattingEnabled = true;
            this.cmbDocumento.Location = new System.Drawing.Point(529, 127);
            this.cmbDocumento.Name = "cmbDocumento";
            this.cmbDocumento.Size = new System.Drawing.Size(131, 22);
            this.cmbDocumento.TabIndex = 24;
            // 
            // ntLabel12
            // 
            this.ntLabel12.AutoSize = true;
            this.ntLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel12.Location = new System.Drawing.Point(213, 130);
            this.ntLabel12.Name = "ntLabel12";
            this.ntLabel12.Size = new System.Drawing.Size(74, 14);
            this.ntLabel12.TabIndex = 23;
            this.ntLabel12.Text = "Impressão:";
            // 
            // cmbImpressao
            // 
            this.cmbImpressao.FormattingEnabled = true;
            this.cmbImpressao.Location = new System.Drawing.Point(293, 127);
            this.cmbImpressao.Name = "cmbImpressao";
            this.cmbImpressao.Size = new System.Drawing.Size(126, 22);
            this.cmbImpressao.TabIndex = 22;
            // 
            // ntLabel11
            // 
            this.ntLabel11.AutoSize = true;
            this.ntLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel11.Location = new System.Drawing.Point(9, 130);
            this.ntLabel11.Name = "ntLabel11";
            this.ntLabel11.Size = new System.Drawing.Size(66, 14);
            this.ntLabel11.TabIndex = 21;
            this.ntLabel11.Text = "Cadastro:";
            // 
            // cmbCadastro
            // 
            this.cmbCadastro.FormattingEnabled = true;
            this.cmbCadastro.Location = new System.Drawing.Point(81, 127);
            this.cmbCadastro.Name = "cmbCadastro";
            this.cmbCadastro.Size = new System.Drawing.Size(126, 22);
            this.cmbCadastro.TabIndex = 20;
            // 
            // txtCarteiraVariacao
            // 
            this.txtCarteiraVariacao.Location = new System.Drawing.Point(529, 99);
            this.txtCarteiraVariacao.MaxLength = 3;
            this.txtCarteiraVariacao.Name = "txtCarteiraVariacao";
            this.txtCarteiraVariacao.Size = new System.Drawing.Size(76, 22);
            this.txtCarteiraVariacao.TabIndex = 19;
            this.txtCarteiraVariacao.TextAnterior = null;
            // 
            // ntLabel10
            // 
            this.ntLabel10.AutoSize = true;
            this.ntLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel10.Location = new System.Drawing.Point(390, 102);
            this.ntLabel10.Name = "ntLabel10";
            this.ntLabel10.Size = new System.Drawing.Size(133, 14);
            this.ntLabel10.TabIndex = 18;
            this.ntLabel10.Text = "Variação da Carteira:";
            // 
            // ntLabel9
            // 
            this.ntLabel9.AutoSize = true;
            this.ntLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel9.Location = new System.Drawing.Point(31, 18);
            this.ntLabel9.Name = "ntLabel9";
            this.ntLabel9.Size = new System.Drawing.Size(44, 14);
            this.ntLabel9.TabIndex = 17;
            this.ntLabel9.Text = "CNAB:";
            // 
            // cmbCNAB
            // 
            this.cmbCNAB.FormattingEnabled = true;
            this.cmbCNAB.Location = new System.Drawing.Point(81, 15);
            this.cmbCNAB.Name = "cmbCNAB";
            this.cmbCNAB.Size = new System.Drawing.Size(115, 22);
            this.cmbCNAB.TabIndex = 16;
            // 
            // ntLabel8
            // 
            this.ntLabel8.AutoSize = true;
            this.ntLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel8.Location = new System.Drawing.Point(192, 102);
            this.ntLabel8.Name = "ntLabel8";
            this.ntLabel8.Size = new System.Drawing.Size(37, 14);
            this.ntLabel8.TabIndex = 15;
            this.ntLabel8.Text = "Tipo:";
            // 
            // cmbCarteiraTipo
            // 
            this.cmbCarteiraTipo.FormattingEnabled = true;
            this.cmbCarteiraTipo.Location = new System.Drawing.Point(234, 99);
            this.cmbCarteiraTipo.Name = "cmbCarteiraTipo";
            this.cmbCarteiraTipo.Size = new System.Drawing.Size(126, 22);
            this.cmbCarteiraTipo.TabIndex = 14;
            // 
            // txtCarteira
            // 
            this.txtCarteira.Location = new System.Drawing.Point(81, 99);
            this.txtCarteira.MaxLength = 5;
            this.txtCarteira.Name = "txtCarteira";
            this.txtCarteira.Size = new System.Drawing.Size(76, 22);
            this.txtCarteira.TabIndex = 13;
            this.txtCarteira.TextAnterior = null;
            // 
            // ntLabel7
            // 
            this.ntLabel7.AutoSize = true;
            this.ntLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel7.Location = new System.Drawing.Point(16, 102);
            this.ntLabel7.Name = "ntLabel7";
            this.ntLabel7.Size = new System.Drawing.Size(59, 14);
            this.ntLabel7.TabIndex = 12;
            this.ntLabel7.Text = "Carteira:";
            // 
            // txtContaDV
            // 
            this.txtContaDV.Location = new System.Drawing.Point(629, 43);
            this.txtContaDV.MaxLength = 3;
            this.txtContaDV.Name = "txtContaDV";
            this.txtContaDV.Size = new System.Drawing.Size(31, 22);
            this.txtContaDV.TabIndex = 11;
            this.txtContaDV.TextAnterior = null;
            // 
            // ntLabel5
            // 
            this.ntLabel5.AutoSize = true;
            this.ntLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel5.Location = new System.Drawing.Point(611, 46);
            this.ntLabel5.Name = "ntLabel5";
            this.ntLabel5.Size = new System.Drawing.Size(12, 14);
            this.ntLabel5.TabIndex = 10;
            this.ntLabel5.Text = "-";
            // 
            // txtConta
            // 
            this.txtConta.Location = new System.Drawing.Point(432, 43);
            this.txtConta.MaxLength = 20;
            this.txtConta.Name = "txtConta";
            this.txtConta.Size = new System.Drawing.Size(173, 22);
            this.txtConta.TabIndex = 9;
            this.txtConta.TextAnterior = null;
            // 
            // ntLabel6
            // 
            this.ntLabel6.AutoSize = true;
            this.ntLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel6.Location = new System.Drawing.Point(378, 46);
            this.ntLabel6.Name = "ntLabel6";
            this.ntLabel6.Size = new System.Drawing.Size(48, 14);
            this.ntLabel6.TabIndex = 8;
            this.ntLabel6.Text = "Conta:";
            // 
            // txtAgenciaDV
            // 
            this.txtAgenciaDV.Location = new System.Drawing.Point(329, 43);
            this.txtAgenciaDV.MaxLength = 2;
            this.txtAgenciaDV.Name = "txtAgenciaDV";
            this.txtAgenciaDV.Size = new System.Drawing.Size(31, 22);
            this.txtAgenciaDV.TabIndex = 7;
            this.txtAgenciaDV.TextAnterior = null;
            // 
            // ntLabel4
            // 
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.Location = new System.Drawing.Point(311, 46);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(12, 14);
            this.ntLabel4.TabIndex = 6;
            this.ntLabel4.Text = "-";
            // 
            // txtAgencia
            // 
            this.txtAgencia.Location = new System.Drawing.Point(205, 43);
            this.txtAgencia.MaxLength = 10;
            this.txtAgencia.Name = "txtAgencia";
            this.txtAgencia.Size = new System.Drawing.Size(100, 22);
            this.txtAgencia.TabIndex = 5;
            this.txtAgencia.TextAnterior = null;
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(140, 46);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(59, 14);
            this.ntLabel3.TabIndex = 4;
            this.ntLabel3.Text = "Agência:";
            // 
            // txtBanco
            // 
            this.txtBanco.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBanco.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBanco.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBanco.HabilitarValorNegativo = false;
            this.txtBanco.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBanco.Location = new System.Drawing.Point(81, 43);
            this.txtBanco.Mask = "999999999";
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.PromptChar = ' ';
            this.txtBanco.QuantidadeCasasDecimais = 0;
            this.txtBanco.Size = new System.Drawing.Size(38, 22);
            this.txtBanco.TabIndex = 3;
            this.txtBanco.Text = "        0";
            this.txtBanco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBanco.TextAnterior = null;
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(27, 46);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(48, 14);
            this.ntLabel2.TabIndex = 2;
            this.ntLabel2.Text = "Banco:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(276, 15);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(384, 22);
            this.txtDescricao.TabIndex = 1;
            this.txtDescricao.TextAnterior = null;
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(202, 18);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(68, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Descrição:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdConfiguracoes);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(666, 424);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Pesquisa";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmdNew
            // 
            this.cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("cmdNew.Image")));
            this.cmdNew.Location = new System.Drawing.Point(16, 4);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(25, 25);
            this.cmdNew.TabIndex = 1;
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("cmdEdit.Image")));
            this.cmdEdit.Location = new System.Drawing.Point(56, 4);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(25, 25);
            this.cmdEdit.TabIndex = 2;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
            this.cmdDelete.Location = new System.Drawing.Point(97, 4);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(25, 25);
            this.cmdDelete.TabIndex = 3;
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::FennoTra.Properties.Resources.SAVE;
            this.cmdSave.Location = new System.Drawing.Point(138, 4);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(25, 25);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // cmdUndo
            // 
            this.cmdUndo.Image = global::FennoTra.Properties.Resources.UNDO;
            this.cmdUndo.Location = new System.Drawing.Point(179, 4);
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Size = new System.Drawing.Size(25, 25);
            this.cmdUndo.TabIndex = 5;
            this.cmdUndo.UseVisualStyleBackColor = true;
            this.cmdUndo.Click += new System.EventHandler(this.CmdUndo_Click);
            // 
            // grdConfiguracoes
            // 
            this.grdConfiguracoes.AllowUserToAddRows = false;
            this.grdConfiguracoes.AllowUserToDeleteRows = false;
            this.grdConfiguracoes.AllowUserToOrderColumns = true;
            this.grdConfiguracoes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdConfiguracoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdConfiguracoes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdConfiguracoes.BackgroundColor = System.Drawing.Color.White;
            this.grdConfiguracoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdConfiguracoes.Location = new System.Drawing.Point(6, 6);
            this.grdConfiguracoes.MultiSelect = false;
            this.grdConfiguracoes.Name = "grdConfiguracoes";
            this.grdConfiguracoes.ReadOnly = true;
            this.grdConfiguracoes.RowHeadersWidth = 25;
            this.grdConfiguracoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdConfiguracoes.Size = new System.Drawing.Size(654, 364);
            this.grdConfiguracoes.TabIndex = 0;
            this.grdConfiguracoes.SelectionChanged += new System.EventHandler(this.GrdConfiguracoes_SelectionChanged);
            // 
            // frmCfgBoleto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 498);
            this.Controls.Add(this.cmdUndo);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.ntFrame1);
            this.Name = "frmCfgBoleto";
            this.Text = "Configuração de Boletos";
            this.Load += new System.EventHandler(this.FrmCfgBoleto_Load);
            this.ntFrame1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdConfiguracoes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private NtClass.Controls.ntFrame ntFrame1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private NtClass.Controls.ntLabel ntLabel9;
        private NtClass.Controls.ntComboBox cmbCNAB;
        private NtClass.Controls.ntLabel ntLabel8;
        private NtClass.Controls.ntComboBox cmbCarteiraTipo;
        private NtClass.Controls.ntText txtCarteira;
        private NtClass.Controls.ntLabel ntLabel7;
        private NtClass.Controls.ntText txtContaDV;
        private NtClass.Controls.ntLabel ntLabel5;
        private NtClass.Controls.ntText txtConta;
        private NtClass.Controls.ntLabel ntLabel6;
        private NtClass.Controls.ntText txtAgenciaDV;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntText txtAgencia;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntTextNumber txtBanco;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntText txtDescricao;
        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntText txtCedenteDV;
        private NtClass.Controls.ntLabel ntLabel15;
        private NtClass.Controls.ntText txtCedente;
        private NtClass.Controls.ntLabel ntLabel16;
        private NtClass.Controls.ntText txtCodigoTransmissao;
        private NtClass.Controls.ntLabel ntLabel14;
        private NtClass.Controls.ntLabel ntLabel13;
        private NtClass.Controls.ntComboBox cmbDocumento;
        private NtClass.Controls.ntLabel ntLabel12;
        private NtClass.Controls.ntComboBox cmbImpressao;
        private NtClass.Controls.ntLabel ntLabel11;
        private NtClass.Controls.ntComboBox cmbCadastro;
        private NtClass.Controls.ntText txtCarteiraVariacao;
        private NtClass.Controls.ntLabel ntLabel10;
        private NtClass.Controls.ntText txtObs;
        private NtClass.Controls.ntLabel ntLabel17;
        private NtClass.Controls.ntText txtAceite;
        private NtClass.Controls.ntLabel ntLabel18;
        private NtClass.Controls.ntLabel ntLabel19;
        private NtClass.Controls.ntComboBox cmbEspecie;
        private NtClass.Controls.ntLabel ntLabel22;
        private NtClass.Controls.ntTextNumber txtDescontoPorcentagem;
        private NtClass.Controls.ntLabel ntLabel21;
        private NtClass.Controls.ntTextNumber txtDescontoDias;
        private NtClass.Controls.ntLabel ntLabel20;
        private NtClass.Controls.ntTextNumber txtJurosValorFixo;
        private NtClass.Controls.ntLabel ntLabel26;
        private NtClass.Controls.ntTextNumber txtJurosDias;
        private NtClass.Controls.ntLabel ntLabel28;
        private NtClass.Controls.ntTextNumber txtMultaValorFixo;
        private NtClass.Controls.ntLabel ntLabel23;
        private NtClass.Controls.ntTextNumber txtMultaPorcentagem;
        private NtClass.Controls.ntLabel ntLabel24;
        private NtClass.Controls.ntTextNumber txtMultaDias;
        private NtClass.Controls.ntLabel ntLabel25;
        private NtClass.Controls.ntText txtMensagemArquivo;
        private NtClass.Controls.ntLabel ntLabel27;
        private NtClass.Controls.ntTextNumber txtProtestoDias;
        private NtClass.Controls.ntLabel ntLabel32;
        private NtClass.Controls.ntText txtProtestoCodigo;
        private NtClass.Controls.ntLabel ntLabel31;
        private NtClass.Controls.ntText txtInstrucaoCod2;
        private NtClass.Controls.ntLabel ntLabel30;
        private NtClass.Controls.ntText txtInstrucaoCod1;
        private NtClass.Controls.ntLabel ntLabel29;
        private NtClass.Controls.ntTextNumber txtBaixaDevolucaoDias;
        private NtClass.Controls.ntLabel ntLabel33;
        private NtClass.Controls.ntText txtBaixaDevolucaoCod;
        private NtClass.Controls.ntLabel ntLabel34;
        private NtClass.Controls.ntButton cmdNew;
        private NtClass.Controls.ntButton cmdEdit;
        private NtClass.Controls.ntButton cmdDelete;
        private NtClass.Controls.ntButton cmdSave;
        private NtClass.Controls.ntButton cmdUndo;
        private NtClass.Controls.ntGrid grdConfiguracoes;
    }
}
