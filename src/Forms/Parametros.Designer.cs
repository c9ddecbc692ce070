namespace FennoTra.Forms
{
    partial class Parametros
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
            this.txtSerieNFe = new NtClass.Controls.ntTextNumber();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.cmdBuscaDiretorio = new NtClass.Controls.ntButton();
            this.txtDiretorioXML = new NtClass.Controls.ntText();
            this.txtSerieHomologacao = new NtClass.Controls.ntTextNumber();
            this.ntLabel5 = new NtClass.Controls.ntLabel();
            this.txtNumeroHomologacao = new NtClass.Controls.ntTextNumber();
            this.ntLabel6 = new NtClass.Controls.ntLabel();
            this.cmdCancelar = new NtClass.Controls.ntButton();
            this.cmdSalvar = new NtClass.Controls.ntButton();
            this.chkLogVinco = new NtClass.Controls.ntCheckBox();
            this.chkHomologacao = new NtClass.Controls.ntCheckBox();
            this.ntFrame1 = new NtClass.Controls.ntFrame();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ntFrame2 = new NtClass.Controls.ntFrame();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtInformacaoContribuinte = new NtClass.Controls.ntText();
            this.ntLabel55 = new NtClass.Controls.ntLabel();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.ntLabel8 = new NtClass.Controls.ntLabel();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.ntLabel7 = new NtClass.Controls.ntLabel();
            this.txtAliquotaCreditoSN = new NtClass.Controls.ntTextNumber();
            this.ntLabel9 = new NtClass.Controls.ntLabel();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.txtMensagemCreditoSN = new NtClass.Controls.ntText();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.ntLabel12 = new NtClass.Controls.ntLabel();
            this.ntLabel13 = new NtClass.Controls.ntLabel();
            this.txtMensagemIpiDevolvido = new NtClass.Controls.ntText();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmdAtualizarCertificados = new NtClass.Controls.ntButton();
            this.ntLabel10 = new NtClass.Controls.ntLabel();
            this.txtServidorSQL = new NtClass.Controls.ntText();
            this.cmdStringConnection = new NtClass.Controls.ntButton();
            this.chkExpect100Continue = new NtClass.Controls.ntCheckBox();
            this.cmdHeranca = new NtClass.Controls.ntButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ntFrameOrcamento = new NtClass.Controls.ntFrame();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ntLabel19 = new NtClass.Controls.ntLabel();
            this.txtDirImport = new NtClass.Controls.ntText();
            this.txtDaysToDeadFile = new NtClass.Controls.ntText();
            this.txtDirExport = new NtClass.Controls.ntText();
            this.ntLabel11 = new NtClass.Controls.ntLabel();
            this.ntLabel20 = new NtClass.Controls.ntLabel();
            this.cmdDiretorioImportacao = new System.Windows.Forms.Button();
            this.cmdDiretorioExportacao = new System.Windows.Forms.Button();
            this.chkIpiCompoeBaseIcms = new NtClass.Controls.ntCheckBox();
            this.ntFrame1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.ntFrame2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.ntFrameOrcamento.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(6, 58);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(151, 14);
            this.ntLabel2.TabIndex = 2;
            this.ntLabel2.Text = "Número de Série da NFe";
            // 
            // txtSerieNFe
            // 
            this.txtSerieNFe.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtSerieNFe.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtSerieNFe.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtSerieNFe.HabilitarValorNegativo = false;
            this.txtSerieNFe.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtSerieNFe.Location = new System.Drawing.Point(166, 55);
            this.txtSerieNFe.Mask = "999999999";
            this.txtSerieNFe.Name = "txtSerieNFe";
            this.txtSerieNFe.PromptChar = ' ';
            this.txtSerieNFe.QuantidadeCasasDecimais = 0;
            this.txtSerieNFe.Size = new System.Drawing.Size(71, 22);
            this.txtSerieNFe.TabIndex = 3;
            this.txtSerieNFe.Text = "        0";
            this.txtSerieNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerieNFe.TextAnterior = null;
            // 
            // ntLabel4
            // 
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.Location = new System.Drawing.Point(6, 92);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(123, 14);
            this.ntLabel4.TabIndex = 4;
            this.ntLabel4.Text = "Diretório dos XMLs";
            // 
            // cmdBuscaDiretorio
            // 
            this.cmdBuscaDiretorio.BackgroundImage = global::FennoTra.Properties.Resources.lupa;
            this.cmdBuscaDiretorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdBuscaDiretorio.Location = new System.Drawing.Point(135, 87);
            this.cmdBuscaDiretorio.Name = "cmdBuscaDiretorio";
            this.cmdBuscaDiretorio.Size = new System.Drawing.Size(25, 25);
            this.cmdBuscaDiretorio.TabIndex = 5;
            this.cmdBuscaDiretorio.UseVisualStyleBackColor = true;
            this.cmdBuscaDiretorio.Click += new System.EventHandler(this.cmdBuscaDiretorio_Click);
            // 
            // txtDiretorioXML
            // 
            this.txtDiretorioXML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiretorioXML.Location = new System.Drawing.Point(166, 89);
            this.txtDiretorioXML.Name = "txtDiretorioXML";
            this.txtDiretorioXML.Size = new System.Drawing.Size(493, 22);
            this.txtDiretorioXML.TabIndex = 6;
            this.txtDiretorioXML.TextAnterior = null;
            // 
            // txtSerieHomologacao
            // 
            this.txtSerieHomologacao.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtSerieHomologacao.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtSerieHomologacao.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtSerieHomologacao.HabilitarValorNegativo = false;
            this.txtSerieHomologacao.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtSerieHomologacao.Location = new System.Drawing.Point(226, 45);
            this.txtSerieHomologacao.Mask = "999999999";
            this.txtSerieHomologacao.Name = "txtSerieHomologacao";
            this.txtSerieHomologacao.PromptChar = ' ';
            this.txtSerieHomologacao.QuantidadeCasasDecimais = 0;
            this.txtSerieHomologacao.Size = new System.Drawing.Size(71, 22);
            this.txtSerieHomologacao.TabIndex = 12;
            this.txtSerieHomologacao.Text = "        0";
            this.txtSerieHomologacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerieHomologacao.TextAnterior = null;
            // 
            // ntLabel5
            // 
            this.ntLabel5.AutoSize = true;
            this.ntLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel5.Location = new System.Drawing.Point(6, 49);
            this.ntLabel5.Name = "ntLabel5";
            this.ntLabel5.Size = new System.Drawing.Size(216, 14);
            this.ntLabel5.TabIndex = 11;
            this.ntLabel5.Text = "Número de Série em Homologação";
            // 
            // txtNumeroHomologacao
            // 
            this.txtNumeroHomologacao.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtNumeroHomologacao.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtNumeroHomologacao.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtNumeroHomologacao.HabilitarValorNegativo = false;
            this.txtNumeroHomologacao.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtNumeroHomologacao.Location = new System.Drawing.Point(226, 73);
            this.txtNumeroHomologacao.Mask = "999999999";
            this.txtNumeroHomologacao.Name = "txtNumeroHomologacao";
            this.txtNumeroHomologacao.PromptChar = ' ';
            this.txtNumeroHomologacao.QuantidadeCasasDecimais = 0;
            this.txtNumeroHomologacao.Size = new System.Drawing.Size(71, 22);
            this.txtNumeroHomologacao.TabIndex = 14;
            this.txtNumeroHomologacao.Text = "        0";
            this.txtNumeroHomologacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumeroHomologacao.TextAnterior = null;
            // 
            // ntLabel6
            // 
            this.ntLabel6.AutoSize = true;
            this.ntLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel6.Location = new System.Drawing.Point(6, 77);
            this.ntLabel6.Name = "ntLabel6";
            this.ntLabel6.Size = new System.Drawing.Size(215, 14);
            this.ntLabel6.TabIndex = 13;
            this.ntLabel6.Text = "Número da Nota em Homologação";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.Location = new System.Drawing.Point(526, 344);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(67, 25);
            this.cmdCancelar.TabIndex = 17;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalvar.Location = new System.Drawing.Point(608, 344);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(67, 25);
            this.cmdSalvar.TabIndex = 18;
            this.cmdSalvar.Text = "Salvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // chkLogVinco
            // 
            this.chkLogVinco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLogVinco.AutoSize = true;
            this.chkLogVinco.Location = new System.Drawing.Point(28, 348);
            this.chkLogVinco.Name = "chkLogVinco";
            this.chkLogVinco.Size = new System.Drawing.Size(139, 18);
            this.chkLogVinco.TabIndex = 15;
            this.chkLogVinco.TabStop = false;
            this.chkLogVinco.Text = "Log NFeIntegrator";
            this.chkLogVinco.UseVisualStyleBackColor = true;
            // 
            // chkHomologacao
            // 
            this.chkHomologacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHomologacao.AutoSize = true;
            this.chkHomologacao.Location = new System.Drawing.Point(185, 348);
            this.chkHomologacao.Name = "chkHomologacao";
            this.chkHomologacao.Size = new System.Drawing.Size(109, 18);
            this.chkHomologacao.TabIndex = 16;
            this.chkHomologacao.TabStop = false;
            this.chkHomologacao.Text = "Homologação";
            this.chkHomologacao.UseVisualStyleBackColor = true;
            // 
            // ntFrame1
            // 
            this.ntFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrame1.Controls.Add(this.tabPage1);
            this.ntFrame1.Controls.Add(this.tabPage2);
            this.ntFrame1.Controls.Add(this.tabPage3);
            this.ntFrame1.Controls.Add(this.tabPage4);
            this.ntFrame1.Controls.Add(this.tabPage5);
            this.ntFrame1.Location = new System.Drawing.Point(12, 12);
            this.ntFrame1.Name = "ntFrame1";
            this.ntFrame1.SelectedIndex = 0;
            this.ntFrame1.Size = new System.Drawing.Size(675, 326);
            this.ntFrame1.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkIpiCompoeBaseIcms);
            this.tabPage1.Controls.Add(this.ntLabel2);
            this.tabPage1.Controls.Add(this.txtSerieNFe);
            this.tabPage1.Controls.Add(this.ntLabel4);
            this.tabPage1.Controls.Add(this.cmdBuscaDiretorio);
            this.tabPage1.Controls.Add(this.txtDiretorioXML);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(667, 299);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "NF-e";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtSerieHomologacao);
            this.tabPage2.Controls.Add(this.ntLabel5);
            this.tabPage2.Controls.Add(this.ntLabel6);
            this.tabPage2.Controls.Add(this.txtNumeroHomologacao);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(667, 299);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Homologação";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ntFrame2);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(667, 299);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Informação Complementar";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ntFrame2
            // 
            this.ntFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrame2.Controls.Add(this.tabPage7);
            this.ntFrame2.Controls.Add(this.tabPage8);
            this.ntFrame2.Controls.Add(this.tabPage9);
            this.ntFrame2.Location = new System.Drawing.Point(6, 16);
            this.ntFrame2.Name = "ntFrame2";
            this.ntFrame2.SelectedIndex = 0;
            this.ntFrame2.Size = new System.Drawing.Size(655, 277);
            this.ntFrame2.TabIndex = 7;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.txtInformacaoContribuinte);
            this.tabPage7.Controls.Add(this.ntLabel55);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(647, 250);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Padrão";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // txtInformacaoContribuinte
            // 
            this.txtInformacaoContribuinte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInformacaoContribuinte.Location = new System.Drawing.Point(6, 53);
            this.txtInformacaoContribuinte.Multiline = true;
            this.txtInformacaoContribuinte.Name = "txtInformacaoContribuinte";
            this.txtInformacaoContribuinte.Size = new System.Drawing.Size(635, 113);
            this.txtInformacaoContribuinte.TabIndex = 10;
            this.txtInformacaoContribuinte.TextAnterior = null;
            // 
            // ntLabel55
            // 
            this.ntLabel55.AutoSize = true;
            this.ntLabel55.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel55.Location = new System.Drawing.Point(6, 36);
            this.ntLabel55.Name = "ntLabel55";
            this.ntLabel55.Size = new System.Drawing.Size(215, 14);
            this.ntLabel55.TabIndex = 9;
            this.ntLabel55.Text = "Informação complementar padrão";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.ntLabel8);
            this.tabPage8.Controls.Add(this.ntLabel3);
            this.tabPage8.Controls.Add(this.ntLabel7);
            this.tabPage8.Controls.Add(this.txtAliquotaCreditoSN);
            this.tabPage8.Controls.Add(this.ntLabel9);
            this.tabPage8.Controls.Add(this.ntLabel1);
            this.tabPage8.Controls.Add(this.txtMensagemCreditoSN);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(647, 250);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Simples Nacional";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // ntLabel8
            // 
            this.ntLabel8.AutoSize = true;
            this.ntLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel8.Location = new System.Drawing.Point(6, 153);
            this.ntLabel8.Name = "ntLabel8";
            this.ntLabel8.Size = new System.Drawing.Size(479, 14);
            this.ntLabel8.TabIndex = 5;
            this.ntLabel8.Text = "<<ValorCredito>>      = Valor em Reais do crédito que pode ser aproveitado";
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(217, 16);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(251, 14);
            this.ntLabel3.TabIndex = 2;
            this.ntLabel3.Text = "% ( apenas para os CSOSN: 101 e 201 )";
            // 
            // ntLabel7
            // 
            this.ntLabel7.AutoSize = true;
            this.ntLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel7.Location = new System.Drawing.Point(6, 55);
            this.ntLabel7.Name = "ntLabel7";
            this.ntLabel7.Size = new System.Drawing.Size(222, 14);
            this.ntLabel7.TabIndex = 4;
            this.ntLabel7.Text = "Mensagem de permissão de crédito";
            // 
            // txtAliquotaCreditoSN
            // 
            this.txtAliquotaCreditoSN.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtAliquotaCreditoSN.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtAliquotaCreditoSN.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtAliquotaCreditoSN.HabilitarValorNegativo = false;
            this.txtAliquotaCreditoSN.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAliquotaCreditoSN.Location = new System.Drawing.Point(143, 13);
            this.txtAliquotaCreditoSN.Mask = "999999999.99";
            this.txtAliquotaCreditoSN.Name = "txtAliquotaCreditoSN";
            this.txtAliquotaCreditoSN.PromptChar = ' ';
            this.txtAliquotaCreditoSN.QuantidadeCasasDecimais = 2;
            this.txtAliquotaCreditoSN.Size = new System.Drawing.Size(68, 22);
            this.txtAliquotaCreditoSN.TabIndex = 1;
            this.txtAliquotaCreditoSN.Text = "        000";
            this.txtAliquotaCreditoSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAliquotaCreditoSN.TextAnterior = null;
            // 
            // ntLabel9
            // 
            this.ntLabel9.AutoSize = true;
            this.ntLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel9.Location = new System.Drawing.Point(6, 172);
            this.ntLabel9.Name = "ntLabel9";
            this.ntLabel9.Size = new System.Drawing.Size(282, 14);
            this.ntLabel9.TabIndex = 6;
            this.ntLabel9.Text = "<<AliquotaCredito>> = Alíquota de Crédito";
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(6, 16);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(131, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Alíquota de Crédito:";
            // 
            // txtMensagemCreditoSN
            // 
            this.txtMensagemCreditoSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagemCreditoSN.Location = new System.Drawing.Point(6, 72);
            this.txtMensagemCreditoSN.Multiline = true;
            this.txtMensagemCreditoSN.Name = "txtMensagemCreditoSN";
            this.txtMensagemCreditoSN.Size = new System.Drawing.Size(639, 78);
            this.txtMensagemCreditoSN.TabIndex = 3;
            this.txtMensagemCreditoSN.TextAnterior = null;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.ntLabel12);
            this.tabPage9.Controls.Add(this.ntLabel13);
            this.tabPage9.Controls.Add(this.txtMensagemIpiDevolvido);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(647, 250);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "IPI Devolvido";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // ntLabel12
            // 
            this.ntLabel12.AutoSize = true;
            this.ntLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel12.Location = new System.Drawing.Point(4, 167);
            this.ntLabel12.Name = "ntLabel12";
            this.ntLabel12.Size = new System.Drawing.Size(515, 14);
            this.ntLabel12.TabIndex = 8;
            this.ntLabel12.Text = "<<ValorIpiDevolvido>> = Somatória do IPI Devolvido das mercadorias informadas";
            // 
            // ntLabel13
            // 
            this.ntLabel13.AutoSize = true;
            this.ntLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel13.Location = new System.Drawing.Point(4, 69);
            this.ntLabel13.Name = "ntLabel13";
            this.ntLabel13.Size = new System.Drawing.Size(177, 14);
            this.ntLabel13.TabIndex = 7;
            this.ntLabel13.Text = "Mensagem de IPI Devolvido";
            // 
            // txtMensagemIpiDevolvido
            // 
            this.txtMensagemIpiDevolvido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagemIpiDevolvido.Location = new System.Drawing.Point(4, 86);
            this.txtMensagemIpiDevolvido.Multiline = true;
            this.txtMensagemIpiDevolvido.Name = "txtMensagemIpiDevolvido";
            this.txtMensagemIpiDevolvido.Size = new System.Drawing.Size(639, 78);
            this.txtMensagemIpiDevolvido.TabIndex = 6;
            this.txtMensagemIpiDevolvido.TextAnterior = null;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.cmdAtualizarCertificados);
            this.tabPage4.Controls.Add(this.ntLabel10);
            this.tabPage4.Controls.Add(this.txtServidorSQL);
            this.tabPage4.Controls.Add(this.cmdStringConnection);
            this.tabPage4.Controls.Add(this.chkExpect100Continue);
            this.tabPage4.Controls.Add(this.cmdHeranca);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(667, 299);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Vinco";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cmdAtualizarCertificados
            // 
            this.cmdAtualizarCertificados.Location = new System.Drawing.Point(384, 197);
            this.cmdAtualizarCertificados.Name = "cmdAtualizarCertificados";
            this.cmdAtualizarCertificados.Size = new System.Drawing.Size(244, 25);
            this.cmdAtualizarCertificados.TabIndex = 14;
            this.cmdAtualizarCertificados.TabStop = false;
            this.cmdAtualizarCertificados.Text = "Atualizar Cadeia de Certificados";
            this.cmdAtualizarCertificados.UseVisualStyleBackColor = true;
            this.cmdAtualizarCertificados.Click += new System.EventHandler(this.cmdAtualizarCertificados_Click);
            // 
            // ntLabel10
            // 
            this.ntLabel10.AutoSize = true;
            this.ntLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel10.Location = new System.Drawing.Point(9, 40);
            this.ntLabel10.Name = "ntLabel10";
            this.ntLabel10.Size = new System.Drawing.Size(42, 14);
            this.ntLabel10.TabIndex = 4;
            this.ntLabel10.Text = "Fonte";
            // 
            // txtServidorSQL
            // 
            this.txtServidorSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServidorSQL.Location = new System.Drawing.Point(12, 57);
            this.txtServidorSQL.Name = "txtServidorSQL";
            this.txtServidorSQL.ReadOnly = true;
            this.txtServidorSQL.Size = new System.Drawing.Size(616, 22);
            this.txtServidorSQL.TabIndex = 3;
            this.txtServidorSQL.TextAnterior = null;
            // 
            // cmdStringConnection
            // 
            this.cmdStringConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStringConnection.Location = new System.Drawing.Point(634, 55);
            this.cmdStringConnection.Name = "cmdStringConnection";
            this.cmdStringConnection.Size = new System.Drawing.Size(25, 25);
            this.cmdStringConnection.TabIndex = 2;
            this.cmdStringConnection.Text = ".";
            this.cmdStringConnection.UseVisualStyleBackColor = true;
            this.cmdStringConnection.Click += new System.EventHandler(this.cmdStringConnection_Click);
            // 
            // chkExpect100Continue
            // 
            this.chkExpect100Continue.AutoSize = true;
            this.chkExpect100Continue.Location = new System.Drawing.Point(18, 141);
            this.chkExpect100Continue.Name = "chkExpect100Continue";
            this.chkExpect100Continue.Size = new System.Drawing.Size(147, 18);
            this.chkExpect100Continue.TabIndex = 1;
            this.chkExpect100Continue.Text = "Expect100Continue";
            this.chkExpect100Continue.UseVisualStyleBackColor = true;
            // 
            // cmdHeranca
            // 
            this.cmdHeranca.Location = new System.Drawing.Point(12, 197);
            this.cmdHeranca.Name = "cmdHeranca";
            this.cmdHeranca.Size = new System.Drawing.Size(164, 25);
            this.cmdHeranca.TabIndex = 0;
            this.cmdHeranca.Text = "Definir Herança";
            this.cmdHeranca.UseVisualStyleBackColor = true;
            this.cmdHeranca.Click += new System.EventHandler(this.cmdHeranca_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.ntFrameOrcamento);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(667, 299);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Orçamento";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // ntFrameOrcamento
            // 
            this.ntFrameOrcamento.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ntFrameOrcamento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrameOrcamento.Controls.Add(this.tabPage6);
            this.ntFrameOrcamento.Location = new System.Drawing.Point(12, 6);
            this.ntFrameOrcamento.Multiline = true;
            this.ntFrameOrcamento.Name = "ntFrameOrcamento";
            this.ntFrameOrcamento.SelectedIndex = 0;
            this.ntFrameOrcamento.Size = new System.Drawing.Size(647, 287);
            this.ntFrameOrcamento.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.ntLabel19);
            this.tabPage6.Controls.Add(this.txtDirImport);
            this.tabPage6.Controls.Add(this.txtDaysToDeadFile);
            this.tabPage6.Controls.Add(this.txtDirExport);
            this.tabPage6.Controls.Add(this.ntLabel11);
            this.tabPage6.Controls.Add(this.ntLabel20);
            this.tabPage6.Controls.Add(this.cmdDiretorioImportacao);
            this.tabPage6.Controls.Add(this.cmdDiretorioExportacao);
            this.tabPage6.Location = new System.Drawing.Point(25, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(618, 279);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Arquivo ORC";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // ntLabel19
            // 
            this.ntLabel19.AutoSize = true;
            this.ntLabel19.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel19.Location = new System.Drawing.Point(43, 29);
            this.ntLabel19.Name = "ntLabel19";
            this.ntLabel19.Size = new System.Drawing.Size(155, 14);
            this.ntLabel19.TabIndex = 8;
            this.ntLabel19.Text = "Diretório de Importação";
            // 
            // txtDirImport
            // 
            this.txtDirImport.Location = new System.Drawing.Point(43, 46);
            this.txtDirImport.Name = "txtDirImport";
            this.txtDirImport.Size = new System.Drawing.Size(429, 22);
            this.txtDirImport.TabIndex = 9;
            this.txtDirImport.TextAnterior = null;
            // 
            // txtDaysToDeadFile
            // 
            this.txtDaysToDeadFile.Location = new System.Drawing.Point(234, 148);
            this.txtDaysToDeadFile.MaxLength = 4;
            this.txtDaysToDeadFile.Name = "txtDaysToDeadFile";
            this.txtDaysToDeadFile.Size = new System.Drawing.Size(44, 22);
            this.txtDaysToDeadFile.TabIndex = 15;
            this.txtDaysToDeadFile.TextAnterior = null;
            this.txtDaysToDeadFile.Validating += new System.ComponentModel.CancelEventHandler(this.txtDaysToDeadFile_Validating);
            // 
            // txtDirExport
            // 
            this.txtDirExport.Location = new System.Drawing.Point(43, 104);
            this.txtDirExport.Name = "txtDirExport";
            this.txtDirExport.Size = new System.Drawing.Size(429, 22);
            this.txtDirExport.TabIndex = 12;
            this.txtDirExport.TextAnterior = null;
            // 
            // ntLabel11
            // 
            this.ntLabel11.AutoSize = true;
            this.ntLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel11.Location = new System.Drawing.Point(43, 151);
            this.ntLabel11.Name = "ntLabel11";
            this.ntLabel11.Size = new System.Drawing.Size(269, 14);
            this.ntLabel11.TabIndex = 14;
            this.ntLabel11.Text = "Enviar para arquivo morto em              dias";
            // 
            // ntLabel20
            // 
            this.ntLabel20.AutoSize = true;
            this.ntLabel20.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel20.Location = new System.Drawing.Point(43, 87);
            this.ntLabel20.Name = "ntLabel20";
            this.ntLabel20.Size = new System.Drawing.Size(153, 14);
            this.ntLabel20.TabIndex = 11;
            this.ntLabel20.Text = "Diretório de Exportação";
            // 
            // cmdDiretorioImportacao
            // 
            this.cmdDiretorioImportacao.Location = new System.Drawing.Point(476, 45);
            this.cmdDiretorioImportacao.Name = "cmdDiretorioImportacao";
            this.cmdDiretorioImportacao.Size = new System.Drawing.Size(34, 23);
            this.cmdDiretorioImportacao.TabIndex = 10;
            this.cmdDiretorioImportacao.Text = "...";
            this.cmdDiretorioImportacao.UseVisualStyleBackColor = true;
            this.cmdDiretorioImportacao.Click += new System.EventHandler(this.cmdDiretorioImportacao_Click);
            // 
            // cmdDiretorioExportacao
            // 
            this.cmdDiretorioExportacao.Location = new System.Drawing.Point(476, 103);
            this.cmdDiretorioExportacao.Name = "cmdDiretorioExportacao";
            this.cmdDiretorioExportacao.Size = new System.Drawing.Size(34, 23);
            this.cmdDiretorioExportacao.TabIndex = 13;
            this.cmdDiretorioExportacao.Text = "...";
            this.cmdDiretorioExportacao.UseVisualStyleBackColor = true;
            this.cmdDiretorioExportacao.Click += new System.EventHandler(this.cmdDiretorioExportacao_Click);
            // 
            // chkIpiCompoeBaseIcms
            // 
            this.chkIpiCompoeBaseIcms.AutoSize = true;
            this.chkIpiCompoeBaseIcms.Location = new System.Drawing.Point(9, 161);
            this.chkIpiCompoeBaseIcms.Name = "chkIpiCompoeBaseIcms";
            this.chkIpiCompoeBaseIcms.Size = new System.Drawing.Size(399, 18);
            this.chkIpiCompoeBaseIcms.TabIndex = 20;
            this.chkIpiCompoeBaseIcms.TabStop = false;
            this.chkIpiCompoeBaseIcms.Text = "Somar IPI na Base de Cálculo do ICMS para Consumidor Final";
            this.chkIpiCompoeBaseIcms.UseVisualStyleBackColor = true;
            // 
            // Parametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 377);
            this.Controls.Add(this.ntFrame1);
            this.Controls.Add(this.chkHomologacao);
            this.Controls.Add(this.chkLogVinco);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.cmdCancelar);
            this.EnterProximoCampo = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(708, 416);
            this.Name = "Parametros";
            this.SempreEditando = true;
            this.Text = "Parametros";
            this.Load += new System.EventHandler(this.Parametros_Load);
            this.ntFrame1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ntFrame2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.ntFrameOrcamento.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntTextNumber txtSerieNFe;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntButton cmdBuscaDiretorio;
        private NtClass.Controls.ntText txtDiretorioXML;
        private NtClass.Controls.ntTextNumber txtSerieHomologacao;
        private NtClass.Controls.ntLabel ntLabel5;
        private NtClass.Controls.ntTextNumber txtNumeroHomologacao;
        private NtClass.Controls.ntLabel ntLabel6;
        private NtClass.Controls.ntButton cmdCancelar;
        private NtClass.Controls.ntButton cmdSalvar;
        private NtClass.Controls.ntCheckBox chkLogVinco;
        private NtClass.Controls.ntCheckBox chkHomologacao;
        private NtClass.Controls.ntFrame ntFrame1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntTextNumber txtAliquotaCreditoSN;
        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntLabel ntLabel8;
        private NtClass.Controls.ntLabel ntLabel7;
        private NtClass.Controls.ntText txtMensagemCreditoSN;
        private NtClass.Controls.ntLabel ntLabel9;
        private System.Windows.Forms.TabPage tabPage4;
        private NtClass.Controls.ntButton cmdHeranca;
        private NtClass.Controls.ntCheckBox chkExpect100Continue;
        private NtClass.Controls.ntButton cmdStringConnection;
        private NtClass.Controls.ntLabel ntLabel10;
        private NtClass.Controls.ntText txtServidorSQL;
        private NtClass.Controls.ntButton cmdAtualizarCertificados;
        private System.Windows.Forms.TabPage tabPage5;
        private NtClass.Controls.ntFrame ntFrameOrcamento;
        private System.Windows.Forms.TabPage tabPage6;
        private NtClass.Controls.ntLabel ntLabel19;
        private NtClass.Controls.ntText txtDirImport;
        private NtClass.Controls.ntText txtDaysToDeadFile;
        private NtClass.Controls.ntText txtDirExport;
        private NtClass.Controls.ntLabel ntLabel11;
        private NtClass.Controls.ntLabel ntLabel20;
        private System.Windows.Forms.Button cmdDiretorioImportacao;
        private System.Windows.Forms.Button cmdDiretorioExportacao;
        private NtClass.Controls.ntFrame ntFrame2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private NtClass.Controls.ntText txtInformacaoContribuinte;
        private NtClass.Controls.ntLabel ntLabel55;
        private System.Windows.Forms.TabPage tabPage9;
        private NtClass.Controls.ntLabel ntLabel12;
        private NtClass.Controls.ntLabel ntLabel13;
        private NtClass.Controls.ntText txtMensagemIpiDevolvido;
        private NtClass.Controls.ntCheckBox chkIpiCompoeBaseIcms;
    }
}
