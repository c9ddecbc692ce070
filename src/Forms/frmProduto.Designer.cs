namespace FennoTra.Forms
{
    partial class frmProduto
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto));
            this.ntFrame1 = new NtClass.Controls.ntFrame();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmdHelp_NCM = new NtClass.Controls.ntButton();
            this.cmdHelp_CodigoNaNFe = new NtClass.Controls.ntButton();
            this.chkMovimentaEstoque = new NtClass.Controls.ntCheckBox();
            this.DecimaisQuantidade = new System.Windows.Forms.NumericUpDown();
            this.DecimaisValor = new System.Windows.Forms.NumericUpDown();
            this.txtSubTotal = new NtClass.Controls.ntTextNumber();
            this.txtDesconto = new NtClass.Controls.ntTextNumber();
            this.txtValUnitario = new NtClass.Controls.ntTextNumber();
            this.txtUnidade = new NtClass.Controls.ntText();
            this.txtQtd = new NtClass.Controls.ntTextNumber();
            this.ntLabel12 = new NtClass.Controls.ntLabel();
            this.ntLabel11 = new NtClass.Controls.ntLabel();
            this.ntLabel10 = new NtClass.Controls.ntLabel();
            this.ntLabel9 = new NtClass.Controls.ntLabel();
            this.ntLabel8 = new NtClass.Controls.ntLabel();
            this.txtCest = new NtClass.Controls.ntText();
            this.ntLabel5 = new NtClass.Controls.ntLabel();
            this.txtNcmEx = new NtClass.Controls.ntText();
            this.ntLabel4 = new NtClass.Controls.ntLabel();
            this.txtNcm = new NtClass.Controls.ntText();
            this.ntLabel3 = new NtClass.Controls.ntLabel();
            this.txtCodMerFornec = new NtClass.Controls.ntText();
            this.ntLabel2 = new NtClass.Controls.ntLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ntFrame2 = new NtClass.Controls.ntFrame();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmdHelp_BcIcms = new NtClass.Controls.ntButton();
            this.txtFcpValor = new NtClass.Controls.ntTextNumber();
            this.ntLabel38 = new NtClass.Controls.ntLabel();
            this.txtFcpBC = new NtClass.Controls.ntTextNumber();
            this.txtFcpAliquota = new NtClass.Controls.ntTextNumber();
            this.ntLabel35 = new NtClass.Controls.ntLabel();
            this.ntLabel36 = new NtClass.Controls.ntLabel();
            this.ntLabel37 = new NtClass.Controls.ntLabel();
            this.ntShape3 = new NtClass.Controls.ntShape();
            this.txtValorCredito = new NtClass.Controls.ntTextNumber();
            this.txtAliquotaCredito = new NtClass.Controls.ntTextNumber();
            this.ntLabel22 = new NtClass.Controls.ntLabel();
            this.ntLabel21 = new NtClass.Controls.ntLabel();
            this.ntLabel20 = new NtClass.Controls.ntLabel();
            this.ntShape2 = new NtClass.Controls.ntShape();
            this.ntLabel19 = new NtClass.Controls.ntLabel();
            this.txtValorICMS = new NtClass.Controls.ntTextNumber();
            this.txtAliquotaICMS = new NtClass.Controls.ntTextNumber();
            this.txtBC_ICMS = new NtClass.Controls.ntTextNumber();
            this.txtReducao_BC = new NtClass.Controls.ntTextNumber();
            this.ntLabel18 = new NtClass.Controls.ntLabel();
            this.ntLabel17 = new NtClass.Controls.ntLabel();
            this.ntLabel16 = new NtClass.Controls.ntLabel();
            this.ntLabel15 = new NtClass.Controls.ntLabel();
            this.ntShape1 = new NtClass.Controls.ntShape();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.txtICMS_Substituto = new NtClass.Controls.ntTextNumber();
            this.ntLabel70 = new NtClass.Controls.ntLabel();
            this.txtIcmsEfet_ValorICMS = new NtClass.Controls.ntTextNumber();
            this.ntLabel69 = new NtClass.Controls.ntLabel();
            this.txtIcmsEfet_BC = new NtClass.Controls.ntTextNumber();
            this.ntLabel68 = new NtClass.Controls.ntLabel();
            this.txtIcmsEfet_porcentagemReducao = new NtClass.Controls.ntTextNumber();
            this.ntLabel67 = new NtClass.Controls.ntLabel();
            this.txtIcmsEfet_Aliquota = new NtClass.Controls.ntTextNumber();
            this.lblIcmsEfet_Aliquota = new NtClass.Controls.ntLabel();
            this.ntButton2 = new NtClass.Controls.ntButton();
            this.txtValorSt = new NtClass.Controls.ntTextNumber();
            this.ntLabel66 = new NtClass.Controls.ntLabel();
            this.txtFcp_ValorRetidoAnteriormenteSt = new NtClass.Controls.ntTextNumber();
            this.txtFcp_AliqRetidoAnteriormenteSt = new NtClass.Controls.ntTextNumber();
            this.txtFcp_BcRetidoAnteriormenteSt = new NtClass.Controls.ntTextNumber();
            this.txtFcp_AliqSuportada = new NtClass.Controls.ntTextNumber();
            this.txtFcp_ValorSt = new NtClass.Controls.ntTextNumber();
            this.txtFcp_AliqSt = new NtClass.Controls.ntTextNumber();
            this.txtFcp_BcSt = new NtClass.Controls.ntTextNumber();
            this.ntLabel65 = new NtClass.Controls.ntLabel();
            this.ntLabel64 = new NtClass.Controls.ntLabel();
            this.ntLabel63 = new NtClass.Controls.ntLabel();
            this.ntLabel62 = new NtClass.Controls.ntLabel();
            this.ntLabel61 = new NtClass.Controls.ntLabel();
            this.ntLabel60 = new NtClass.Controls.ntLabel();
            this.ntLabel59 = new NtClass.Controls.ntLabel();
            this.ntButton1 = new NtClass.Controls.ntButton();
            this.txtValorStDestino = new NtClass.Controls.ntTextNumber();
            this.lblValorStDestino = new NtClass.Controls.ntLabel();
            this.txtBcStDestino = new NtClass.Controls.ntTextNumber();
            this.lblBcStDestino = new NtClass.Controls.ntLabel();
            this.txtValorStOrigem = new NtClass.Controls.ntTextNumber();
            this.lblValorStOrigem = new NtClass.Controls.ntLabel();
            this.txtBcStOrigem = new NtClass.Controls.ntTextNumber();
            this.lblBcStOrigem = new NtClass.Controls.ntLabel();
            this.txtBcSt = new NtClass.Controls.ntTextNumber();
            this.ntLabel54 = new NtClass.Controls.ntLabel();
            this.txtAliqIcmsST = new NtClass.Controls.ntTextNumber();
            this.ntLabel53 = new NtClass.Controls.ntLabel();
            this.txtReducaoBcSt = new NtClass.Controls.ntTextNumber();
            this.ntLabel52 = new NtClass.Controls.ntLabel();
            this.txtMvaAjustada = new NtClass.Controls.ntTextNumber();
            this.ntLabel51 = new NtClass.Controls.ntLabel();
            this.cmbModalidadeBC = new NtClass.Controls.ntComboBox();
            this.ntLabel50 = new NtClass.Controls.ntLabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txt_pMercadoriaDevolvida = new NtClass.Controls.ntTextNumber();
            this.ntLabel55 = new NtClass.Controls.ntLabel();
            this.txtIpi_Valor = new NtClass.Controls.ntTextNumber();
            this.ntLabel34 = new NtClass.Controls.ntLabel();
            this.txtIpiDevolvido = new NtClass.Controls.ntTextNumber();
            this.ntLabel33 = new NtClass.Controls.ntLabel();
            this.txtIpi_Aliq = new NtClass.Controls.ntTextNumber();
            this.txtIpi_BC = new NtClass.Controls.ntTextNumber();
            this.txtIpi_CodEnq = new NtClass.Controls.ntText();
            this.txtIpi_Cst = new NtClass.Controls.ntText();
            this.ntLabel26 = new NtClass.Controls.ntLabel();
            this.ntLabel25 = new NtClass.Controls.ntLabel();
            this.ntLabel24 = new NtClass.Controls.ntLabel();
            this.ntLabel23 = new NtClass.Controls.ntLabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtPis_Valor = new NtClass.Controls.ntTextNumber();
            this.ntLabel48 = new NtClass.Controls.ntLabel();
            this.txtPis_Aliq = new NtClass.Controls.ntTextNumber();
            this.txtPis_BC = new NtClass.Controls.ntTextNumber();
            this.txtPis_Cst = new NtClass.Controls.ntText();
            this.ntLabel27 = new NtClass.Controls.ntLabel();
            this.ntLabel28 = new NtClass.Controls.ntLabel();
            this.ntLabel29 = new NtClass.Controls.ntLabel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtCofins_Valor = new NtClass.Controls.ntTextNumber();
            this.ntLabel49 = new NtClass.Controls.ntLabel();
            this.txtCofins_Aliq = new NtClass.Controls.ntTextNumber();
            this.txtCofins_BC = new NtClass.Controls.ntTextNumber();
            this.txtCofins_Cst = new NtClass.Controls.ntText();
            this.ntLabel30 = new NtClass.Controls.ntLabel();
            this.ntLabel31 = new NtClass.Controls.ntLabel();
            this.ntLabel32 = new NtClass.Controls.ntLabel();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.txtDifal_vIcmsUfRemet = new NtClass.Controls.ntTextNumber();
            this.ntLabel47 = new NtClass.Controls.ntLabel();
            this.txtDifal_vIcmsUfDest = new NtClass.Controls.ntTextNumber();
            this.ntLabel46 = new NtClass.Controls.ntLabel();
            this.txtDifal_vFcpUfDest = new NtClass.Controls.ntTextNumber();
            this.ntLabel45 = new NtClass.Controls.ntLabel();
            this.txtDifal_pIcmsInterPart = new NtClass.Controls.ntTextNumber();
            this.txtDifal_pIcmsInter = new NtClass.Controls.ntTextNumber();
            this.txtDifal_pIcmsUfDest = new NtClass.Controls.ntTextNumber();
            this.txtDifal_pFcpUfDest = new NtClass.Controls.ntTextNumber();
            this.txtDifal_vBcFcpUfDest = new NtClass.Controls.ntTextNumber();
            this.txtDifal_vBcUfDest = new NtClass.Controls.ntTextNumber();
            this.ntLabel44 = new NtClass.Controls.ntLabel();
            this.ntLabel43 = new NtClass.Controls.ntLabel();
            this.ntLabel42 = new NtClass.Controls.ntLabel();
            this.ntLabel41 = new NtClass.Controls.ntLabel();
            this.ntLabel40 = new NtClass.Controls.ntLabel();
            this.ntLabel39 = new NtClass.Controls.ntLabel();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txt_nItemPed = new NtClass.Controls.ntText();
            this.ntLabel58 = new NtClass.Controls.ntLabel();
            this.txt_xPed = new NtClass.Controls.ntText();
            this.ntLabel57 = new NtClass.Controls.ntLabel();
            this.ntLabel56 = new NtClass.Controls.ntLabel();
            this.ntShape4 = new NtClass.Controls.ntShape();
            this.txtInfAdicional = new NtClass.Controls.ntText();
            this.txtOrigem = new NtClass.Controls.ntText();
            this.ntLabel13 = new NtClass.Controls.ntLabel();
            this.txtCfop = new NtClass.Controls.ntText();
            this.ntLabel7 = new NtClass.Controls.ntLabel();
            this.txtCST_CSOSN = new NtClass.Controls.ntText();
            this.ntLabel14 = new NtClass.Controls.ntLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOk = new NtClass.Controls.ntButton();
            this.cmdCancel = new NtClass.Controls.ntButton();
            this.txtCodBar = new NtClass.Controls.ntText();
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.ntLabel6 = new NtClass.Controls.ntLabel();
            this.txtDescricao = new NtClass.Controls.ntText();
            this.chkAutomatico = new NtClass.Controls.ntCheckBox();
            this.chkIsGtin = new NtClass.Controls.ntCheckBox();
            this.ntFrame1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DecimaisQuantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DecimaisValor)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.ntFrame2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // ntFrame1
            // 
            this.ntFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrame1.Controls.Add(this.tabPage1);
            this.ntFrame1.Controls.Add(this.tabPage2);
            this.ntFrame1.Controls.Add(this.tabPage7);
            this.ntFrame1.Location = new System.Drawing.Point(12, 78);
            this.ntFrame1.Name = "ntFrame1";
            this.ntFrame1.SelectedIndex = 0;
            this.ntFrame1.Size = new System.Drawing.Size(697, 445);
            this.ntFrame1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmdHelp_NCM);
            this.tabPage1.Controls.Add(this.cmdHelp_CodigoNaNFe);
            this.tabPage1.Controls.Add(this.chkMovimentaEstoque);
            this.tabPage1.Controls.Add(this.DecimaisQuantidade);
            this.tabPage1.Controls.Add(this.DecimaisValor);
            this.tabPage1.Controls.Add(this.txtSubTotal);
            this.tabPage1.Controls.Add(this.txtDesconto);
            this.tabPage1.Controls.Add(this.txtValUnitario);
            this.tabPage1.Controls.Add(this.txtUnidade);
            this.tabPage1.Controls.Add(this.txtQtd);
            this.tabPage1.Controls.Add(this.ntLabel12);
            this.tabPage1.Controls.Add(this.ntLabel11);
            this.tabPage1.Controls.Add(this.ntLabel10);
            this.tabPage1.Controls.Add(this.ntLabel9);
            this.tabPage1.Controls.Add(this.ntLabel8);
            this.tabPage1.Controls.Add(this.txtCest);
            this.tabPage1.Controls.Add(this.ntLabel5);
            this.tabPage1.Controls.Add(this.txtNcmEx);
            this.tabPage1.Controls.Add(this.ntLabel4);
            this.tabPage1.Controls.Add(this.txtNcm);
            this.tabPage1.Controls.Add(this.ntLabel3);
            this.tabPage1.Controls.Add(this.txtCodMerFornec);
            this.tabPage1.Controls.Add(this.ntLabel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(689, 418);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dados";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmdHelp_NCM
            // 
            this.cmdHelp_NCM.BackColor = System.Drawing.Color.Transparent;
            this.cmdHelp_NCM.Location = new System.Drawing.Point(293, 47);
            this.cmdHelp_NCM.Name = "cmdHelp_NCM";
            this.cmdHelp_NCM.Size = new System.Drawing.Size(25, 25);
            this.cmdHelp_NCM.TabIndex = 30;
            this.cmdHelp_NCM.TabStop = false;
            this.cmdHelp_NCM.Text = "?";
            this.cmdHelp_NCM.UseVisualStyleBackColor = false;
            this.cmdHelp_NCM.Click += new System.EventHandler(this.cmdHelp_NCM_Click);
            // 
            // cmdHelp_CodigoNaNFe
            // 
            this.cmdHelp_CodigoNaNFe.Location = new System.Drawing.Point(229, 19);
            this.cmdHelp_CodigoNaNFe.Name = "cmdHelp_CodigoNaNFe";
            this.cmdHelp_CodigoNaNFe.Size = new System.Drawing.Size(25, 25);
            this.cmdHelp_CodigoNaNFe.TabIndex = 29;
            this.cmdHelp_CodigoNaNFe.TabStop = false;
            this.cmdHelp_CodigoNaNFe.Text = "?";
            this.toolTip1.SetToolTip(this.cmdHelp_CodigoNaNFe, resources.GetString("cmdHelp_CodigoNaNFe.ToolTip"));
            this.cmdHelp_CodigoNaNFe.UseVisualStyleBackColor = true;
            // 
            // chkMovimentaEstoque
            // 
            this.chkMovimentaEstoque.AutoSize = true;
            this.chkMovimentaEstoque.Location = new System.Drawing.Point(118, 133);
            this.chkMovimentaEstoque.Name = "chkMovimentaEstoque";
            this.chkMovimentaEstoque.Size = new System.Drawing.Size(148, 18);
            this.chkMovimentaEstoque.TabIndex = 20;
            this.chkMovimentaEstoque.TabStop = false;
            this.chkMovimentaEstoque.Text = "Movimenta Estoque";
            this.toolTip1.SetToolTip(this.chkMovimentaEstoque, "Desmarque essa opção quando o estoque já foi baixado em outra NF-e ou Cupom Fisca" +
        "l");
            this.chkMovimentaEstoque.UseVisualStyleBackColor = true;
            this.chkMovimentaEstoque.EnabledChanged += new System.EventHandler(this.chkMovimentaEstoque_EnabledChanged);
            // 
            // DecimaisQuantidade
            // 
            this.DecimaisQuantidade.Location = new System.Drawing.Point(223, 105);
            this.DecimaisQuantidade.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.DecimaisQuantidade.Name = "DecimaisQuantidade";
            this.DecimaisQuantidade.Size = new System.Drawing.Size(18, 22);
            this.DecimaisQuantidade.TabIndex = 10;
            this.DecimaisQuantidade.TabStop = false;
            this.DecimaisQuantidade.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.DecimaisQuantidade.ValueChanged += new System.EventHandler(this.DecimaisQuantidade_ValueChanged);
            // 
            // DecimaisValor
            // 
            this.DecimaisValor.Location = new System.Drawing.Point(547, 105);
            this.DecimaisValor.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.DecimaisValor.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.DecimaisValor.Name = "DecimaisValor";
            this.DecimaisValor.Size = new System.Drawing.Size(18, 22);
            this.DecimaisValor.TabIndex = 15;
            this.DecimaisValor.TabStop = false;
            this.DecimaisValor.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.DecimaisValor.ValueChanged += new System.EventHandler(this.DecimaisValor_ValueChanged);
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtSubTotal.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtSubTotal.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtSubTotal.HabilitarValorNegativo = false;
            this.txtSubTotal.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtSubTotal.Location = new System.Drawing.Point(441, 179);
            this.txtSubTotal.Mask = "999999999.99";
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.PromptChar = ' ';
            this.txtSubTotal.QuantidadeCasasDecimais = 2;
            this.txtSubTotal.Size = new System.Drawing.Size(100, 22);
            this.txtSubTotal.TabIndex = 19;
            this.txtSubTotal.Text = "        000";
            this.txtSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubTotal.TextAnterior = null;
            // 
            // txtDesconto
            // 
            this.txtDesconto.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDesconto.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDesconto.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDesconto.HabilitarValorNegativo = false;
            this.txtDesconto.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDesconto.Location = new System.Drawing.Point(441, 151);
            this.txtDesconto.Mask = "999999999.99";
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.PromptChar = ' ';
            this.txtDesconto.QuantidadeCasasDecimais = 2;
            this.txtDesconto.Size = new System.Drawing.Size(100, 22);
            this.txtDesconto.TabIndex = 17;
            this.txtDesconto.Text = "        000";
            this.txtDesconto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesconto.TextAnterior = null;
            // 
            // txtValUnitario
            // 
            this.txtValUnitario.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValUnitario.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValUnitario.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValUnitario.HabilitarValorNegativo = false;
            this.txtValUnitario.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValUnitario.Location = new System.Drawing.Point(441, 105);
            this.txtValUnitario.Mask = "999999999.99";
            this.txtValUnitario.Name = "txtValUnitario";
            this.txtValUnitario.PromptChar = ' ';
            this.txtValUnitario.QuantidadeCasasDecimais = 2;
            this.txtValUnitario.Size = new System.Drawing.Size(100, 22);
            this.txtValUnitario.TabIndex = 14;
            this.txtValUnitario.Text = "        000";
            this.txtValUnitario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValUnitario.TextAnterior = null;
            // 
            // txtUnidade
            // 
            this.txtUnidade.Location = new System.Drawing.Point(297, 106);
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.Size = new System.Drawing.Size(46, 22);
            this.txtUnidade.TabIndex = 12;
            this.txtUnidade.TextAnterior = null;
            // 
            // txtQtd
            // 
            this.txtQtd.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtQtd.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtQtd.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtQtd.HabilitarValorNegativo = false;
            this.txtQtd.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtQtd.Location = new System.Drawing.Point(118, 105);
            this.txtQtd.Mask = "999999999.99";
            this.txtQtd.Name = "txtQtd";
            this.txtQtd.PromptChar = ' ';
            this.txtQtd.QuantidadeCasasDecimais = 2;
            this.txtQtd.Size = new System.Drawing.Size(100, 22);
            this.txtQtd.TabIndex = 9;
            this.txtQtd.Text = "        000";
            this.txtQtd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtd.TextAnterior = null;
            // 
            // ntLabel12
            // 
            this.ntLabel12.AutoSize = true;
            this.ntLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel12.Location = new System.Drawing.Point(373, 183);
            this.ntLabel12.Name = "ntLabel12";
            this.ntLabel12.Size = new System.Drawing.Size(62, 14);
            this.ntLabel12.TabIndex = 18;
            this.ntLabel12.Text = "SubTotal";
            // 
            // ntLabel11
            // 
            this.ntLabel11.AutoSize = true;
            this.ntLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel11.Location = new System.Drawing.Point(370, 155);
            this.ntLabel11.Name = "ntLabel11";
            this.ntLabel11.Size = new System.Drawing.Size(65, 14);
            this.ntLabel11.TabIndex = 16;
            this.ntLabel11.Text = "Desconto";
            // 
            // ntLabel10
            // 
            this.ntLabel10.AutoSize = true;
            this.ntLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel10.Location = new System.Drawing.Point(354, 109);
            this.ntLabel10.Name = "ntLabel10";
            this.ntLabel10.Size = new System.Drawing.Size(81, 14);
            this.ntLabel10.TabIndex = 13;
            this.ntLabel10.Text = "Val. Unitário";
            // 
            // ntLabel9
            // 
            this.ntLabel9.AutoSize = true;
            this.ntLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel9.Location = new System.Drawing.Point(253, 109);
            this.ntLabel9.Name = "ntLabel9";
            this.ntLabel9.Size = new System.Drawing.Size(38, 14);
            this.ntLabel9.TabIndex = 11;
            this.ntLabel9.Text = "Unid.";
            // 
            // ntLabel8
            // 
            this.ntLabel8.AutoSize = true;
            this.ntLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel8.Location = new System.Drawing.Point(78, 109);
            this.ntLabel8.Name = "ntLabel8";
            this.ntLabel8.Size = new System.Drawing.Size(34, 14);
            this.ntLabel8.TabIndex = 8;
            this.ntLabel8.Text = "Qtd.";
            // 
            // txtCest
            // 
            this.txtCest.Location = new System.Drawing.Point(441, 50);
            this.txtCest.Name = "txtCest";
            this.txtCest.Size = new System.Drawing.Size(100, 22);
            this.txtCest.TabIndex = 7;
            this.txtCest.TextAnterior = null;
            // 
            // ntLabel5
            // 
            this.ntLabel5.AutoSize = true;
            this.ntLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel5.Location = new System.Drawing.Point(398, 53);
            this.ntLabel5.Name = "ntLabel5";
            this.ntLabel5.Size = new System.Drawing.Size(37, 14);
            this.ntLabel5.TabIndex = 6;
            this.ntLabel5.Text = "CEST";
            // 
            // txtNcmEx
            // 
            this.txtNcmEx.Location = new System.Drawing.Point(260, 49);
            this.txtNcmEx.Name = "txtNcmEx";
            this.txtNcmEx.Size = new System.Drawing.Size(27, 22);
            this.txtNcmEx.TabIndex = 5;
            this.txtNcmEx.TextAnterior = null;
            this.txtNcmEx.Validated += new System.EventHandler(this.atualizarNcm);
            // 
            // ntLabel4
            // 
            this.ntLabel4.AutoSize = true;
            this.ntLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel4.Location = new System.Drawing.Point(233, 53);
            this.ntLabel4.Name = "ntLabel4";
            this.ntLabel4.Size = new System.Drawing.Size(21, 14);
            this.ntLabel4.TabIndex = 4;
            this.ntLabel4.Text = "Ex";
            // 
            // txtNcm
            // 
            this.txtNcm.Location = new System.Drawing.Point(118, 49);
            this.txtNcm.Name = "txtNcm";
            this.txtNcm.Size = new System.Drawing.Size(100, 22);
            this.txtNcm.TabIndex = 3;
            this.txtNcm.TextAnterior = null;
            this.txtNcm.Validated += new System.EventHandler(this.atualizarNcm);
            // 
            // ntLabel3
            // 
            this.ntLabel3.AutoSize = true;
            this.ntLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel3.Location = new System.Drawing.Point(79, 53);
            this.ntLabel3.Name = "ntLabel3";
            this.ntLabel3.Size = new System.Drawing.Size(34, 14);
            this.ntLabel3.TabIndex = 2;
            this.ntLabel3.Text = "NCM";
            // 
            // txtCodMerFornec
            // 
            this.txtCodMerFornec.Location = new System.Drawing.Point(118, 21);
            this.txtCodMerFornec.Name = "txtCodMerFornec";
            this.txtCodMerFornec.Size = new System.Drawing.Size(105, 22);
            this.txtCodMerFornec.TabIndex = 1;
            this.txtCodMerFornec.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtCodMerFornec, "Código de Mercadoria que será informado na NFe");
            // 
            // ntLabel2
            // 
            this.ntLabel2.AutoSize = true;
            this.ntLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel2.Location = new System.Drawing.Point(33, 25);
            this.ntLabel2.Name = "ntLabel2";
            this.ntLabel2.Size = new System.Drawing.Size(79, 14);
            this.ntLabel2.TabIndex = 0;
            this.ntLabel2.Text = "Cód. na NFe";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ntFrame2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(689, 418);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tributos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ntFrame2
            // 
            this.ntFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntFrame2.Controls.Add(this.tabPage3);
            this.ntFrame2.Controls.Add(this.tabPage9);
            this.ntFrame2.Controls.Add(this.tabPage4);
            this.ntFrame2.Controls.Add(this.tabPage5);
            this.ntFrame2.Controls.Add(this.tabPage6);
            this.ntFrame2.Controls.Add(this.tabPage8);
            this.ntFrame2.Location = new System.Drawing.Point(6, 6);
            this.ntFrame2.Name = "ntFrame2";
            this.ntFrame2.SelectedIndex = 0;
            this.ntFrame2.Size = new System.Drawing.Size(677, 406);
            this.ntFrame2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmdHelp_BcIcms);
            this.tabPage3.Controls.Add(this.txtFcpValor);
            this.tabPage3.Controls.Add(this.ntLabel38);
            this.tabPage3.Controls.Add(this.txtFcpBC);
            this.tabPage3.Controls.Add(this.txtFcpAliquota);
            this.tabPage3.Controls.Add(this.ntLabel35);
            this.tabPage3.Controls.Add(this.ntLabel36);
            this.tabPage3.Controls.Add(this.ntLabel37);
            this.tabPage3.Controls.Add(this.ntShape3);
            this.tabPage3.Controls.Add(this.txtValorCredito);
            this.tabPage3.Controls.Add(this.txtAliquotaCredito);
            this.tabPage3.Controls.Add(this.ntLabel22);
            this.tabPage3.Controls.Add(this.ntLabel21);
            this.tabPage3.Controls.Add(this.ntLabel20);
            this.tabPage3.Controls.Add(this.ntShape2);
            this.tabPage3.Controls.Add(this.ntLabel19);
            this.tabPage3.Controls.Add(this.txtValorICMS);
            this.tabPage3.Controls.Add(this.txtAliquotaICMS);
            this.tabPage3.Controls.Add(this.txtBC_ICMS);
            this.tabPage3.Controls.Add(this.txtReducao_BC);
            this.tabPage3.Controls.Add(this.ntLabel18);
            this.tabPage3.Controls.Add(this.ntLabel17);
            this.tabPage3.Controls.Add(this.ntLabel16);
            this.tabPage3.Controls.Add(this.ntLabel15);
            this.tabPage3.Controls.Add(this.ntShape1);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(669, 379);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "ICMS";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cmdHelp_BcIcms
            // 
            this.cmdHelp_BcIcms.Location = new System.Drawing.Point(232, 79);
            this.cmdHelp_BcIcms.Name = "cmdHelp_BcIcms";
            this.cmdHelp_BcIcms.Size = new System.Drawing.Size(25, 25);
            this.cmdHelp_BcIcms.TabIndex = 28;
            this.cmdHelp_BcIcms.TabStop = false;
            this.cmdHelp_BcIcms.Text = "?";
            this.cmdHelp_BcIcms.UseVisualStyleBackColor = true;
            this.cmdHelp_BcIcms.MouseHover += new System.EventHandler(this.cmdHelp_BcIcms_MouseHover);
            // 
            // txtFcpValor
            // 
            this.txtFcpValor.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcpValor.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcpValor.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcpValor.HabilitarValorNegativo = false;
            this.txtFcpValor.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcpValor.Location = new System.Drawing.Point(516, 204);
            this.txtFcpValor.Mask = "999999999.99";
            this.txtFcpValor.Name = "txtFcpValor";
            this.txtFcpValor.PromptChar = ' ';
            this.txtFcpValor.QuantidadeCasasDecimais = 2;
            this.txtFcpValor.Size = new System.Drawing.Size(100, 22);
            this.txtFcpValor.TabIndex = 27;
            this.txtFcpValor.Text = "        000";
            this.txtFcpValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcpValor.TextAnterior = null;
            // 
            // ntLabel38
            // 
            this.ntLabel38.AutoSize = true;
            this.ntLabel38.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel38.Location = new System.Drawing.Point(446, 207);
            this.ntLabel38.Name = "ntLabel38";
            this.ntLabel38.Size = new System.Drawing.Size(64, 14);
            this.ntLabel38.TabIndex = 26;
            this.ntLabel38.Text = "Valor FCP";
            // 
            // txtFcpBC
            // 
            this.txtFcpBC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcpBC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcpBC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcpBC.HabilitarValorNegativo = false;
            this.txtFcpBC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcpBC.Location = new System.Drawing.Point(516, 176);
            this.txtFcpBC.Mask = "999999999.99";
            this.txtFcpBC.Name = "txtFcpBC";
            this.txtFcpBC.PromptChar = ' ';
            this.txtFcpBC.QuantidadeCasasDecimais = 2;
            this.txtFcpBC.Size = new System.Drawing.Size(100, 22);
            this.txtFcpBC.TabIndex = 25;
            this.txtFcpBC.Text = "        000";
            this.txtFcpBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcpBC.TextAnterior = null;
            // 
            // txtFcpAliquota
            // 
            this.txtFcpAliquota.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcpAliquota.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcpAliquota.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcpAliquota.HabilitarValorNegativo = false;
            this.txtFcpAliquota.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcpAliquota.Location = new System.Drawing.Point(516, 148);
            this.txtFcpAliquota.Mask = "999999999.99";
            this.txtFcpAliquota.Name = "txtFcpAliquota";
            this.txtFcpAliquota.PromptChar = ' ';
            this.txtFcpAliquota.QuantidadeCasasDecimais = 2;
            this.txtFcpAliquota.Size = new System.Drawing.Size(100, 22);
            this.txtFcpAliquota.TabIndex = 23;
            this.txtFcpAliquota.Text = "        000";
            this.txtFcpAliquota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcpAliquota.TextAnterior = null;
            // 
            // ntLabel35
            // 
            this.ntLabel35.AutoSize = true;
            this.ntLabel35.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel35.Location = new System.Drawing.Point(461, 179);
            this.ntLabel35.Name = "ntLabel35";
            this.ntLabel35.Size = new System.Drawing.Size(49, 14);
            this.ntLabel35.TabIndex = 24;
            this.ntLabel35.Text = "BC FCP";
            // 
            // ntLabel36
            // 
            this.ntLabel36.AutoSize = true;
            this.ntLabel36.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel36.Location = new System.Drawing.Point(412, 151);
            this.ntLabel36.Name = "ntLabel36";
            this.ntLabel36.Size = new System.Drawing.Size(98, 14);
            this.ntLabel36.TabIndex = 22;
            this.ntLabel36.Text = "Percentual FCP";
            // 
            // ntLabel37
            // 
            this.ntLabel37.AutoSize = true;
            this.ntLabel37.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel37.Location = new System.Drawing.Point(328, 116);
            this.ntLabel37.Name = "ntLabel37";
            this.ntLabel37.Size = new System.Drawing.Size(195, 14);
            this.ntLabel37.TabIndex = 20;
            this.ntLabel37.Text = " Fundo de Combate à Pobreza ";
            // 
            // ntShape3
            // 
            this.ntShape3.BackColor = System.Drawing.Color.Transparent;
            this.ntShape3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ntShape3.CausesValidation = false;
            this.ntShape3.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
            this.ntShape3.Location = new System.Drawing.Point(311, 123);
            this.ntShape3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ntShape3.Name = "ntShape3";
            this.ntShape3.Size = new System.Drawing.Size(344, 130);
            this.ntShape3.TabIndex = 21;
            this.ntShape3.TabStop = false;
            // 
            // txtValorCredito
            // 
            this.txtValorCredito.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorCredito.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorCredito.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorCredito.HabilitarValorNegativo = false;
            this.txtValorCredito.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorCredito.Location = new System.Drawing.Point(516, 69);
            this.txtValorCredito.Mask = "999999999.99";
            this.txtValorCredito.Name = "txtValorCredito";
            this.txtValorCredito.PromptChar = ' ';
            this.txtValorCredito.QuantidadeCasasDecimais = 2;
            this.txtValorCredito.Size = new System.Drawing.Size(100, 22);
            this.txtValorCredito.TabIndex = 19;
            this.txtValorCredito.Text = "        000";
            this.txtValorCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorCredito.TextAnterior = null;
            // 
            // txtAliquotaCredito
            // 
            this.txtAliquotaCredito.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtAliquotaCredito.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtAliquotaCredito.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtAliquotaCredito.HabilitarValorNegativo = false;
            this.txtAliquotaCredito.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAliquotaCredito.Location = new System.Drawing.Point(516, 41);
            this.txtAliquotaCredito.Mask = "999999999.99";
            this.txtAliquotaCredito.Name = "txtAliquotaCredito";
            this.txtAliquotaCredito.PromptChar = ' ';
            this.txtAliquotaCredito.QuantidadeCasasDecimais = 2;
            this.txtAliquotaCredito.Size = new System.Drawing.Size(100, 22);
            this.txtAliquotaCredito.TabIndex = 17;
            this.txtAliquotaCredito.Text = "        000";
            this.txtAliquotaCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAliquotaCredito.TextAnterior = null;
            // 
            // ntLabel22
            // 
            this.ntLabel22.AutoSize = true;
            this.ntLabel22.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel22.Location = new System.Drawing.Point(349, 72);
            this.ntLabel22.Name = "ntLabel22";
            this.ntLabel22.Size = new System.Drawing.Size(161, 14);
            this.ntLabel22.TabIndex = 18;
            this.ntLabel22.Text = "Valor de Crédito de ICMS";
            // 
            // ntLabel21
            // 
            this.ntLabel21.AutoSize = true;
            this.ntLabel21.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel21.Location = new System.Drawing.Point(328, 44);
            this.ntLabel21.Name = "ntLabel21";
            this.ntLabel21.Size = new System.Drawing.Size(182, 14);
            this.ntLabel21.TabIndex = 16;
            this.ntLabel21.Text = "Alíquota de Crédito de ICMS";
            // 
            // ntLabel20
            // 
            this.ntLabel20.AutoSize = true;
            this.ntLabel20.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel20.Location = new System.Drawing.Point(328, 12);
            this.ntLabel20.Name = "ntLabel20";
            this.ntLabel20.Size = new System.Drawing.Size(115, 14);
            this.ntLabel20.TabIndex = 14;
            this.ntLabel20.Text = " Simples Nacional ";
            // 
            // ntShape2
            // 
            this.ntShape2.BackColor = System.Drawing.Color.Transparent;
            this.ntShape2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ntShape2.CausesValidation = false;
            this.ntShape2.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
            this.ntShape2.Location = new System.Drawing.Point(311, 19);
            this.ntShape2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ntShape2.Name = "ntShape2";
            this.ntShape2.Size = new System.Drawing.Size(344, 83);
            this.ntShape2.TabIndex = 15;
            this.ntShape2.TabStop = false;
            // 
            // ntLabel19
            // 
            this.ntLabel19.AutoSize = true;
            this.ntLabel19.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel19.Location = new System.Drawing.Point(22, 12);
            this.ntLabel19.Name = "ntLabel19";
            this.ntLabel19.Size = new System.Drawing.Size(106, 14);
            this.ntLabel19.TabIndex = 4;
            this.ntLabel19.Text = " Regime Normal ";
            // 
            // txtValorICMS
            // 
            this.txtValorICMS.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorICMS.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorICMS.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorICMS.HabilitarValorNegativo = false;
            this.txtValorICMS.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorICMS.Location = new System.Drawing.Point(126, 137);
            this.txtValorICMS.Mask = "999999999.99";
            this.txtValorICMS.Name = "txtValorICMS";
            this.txtValorICMS.PromptChar = ' ';
            this.txtValorICMS.QuantidadeCasasDecimais = 2;
            this.txtValorICMS.Size = new System.Drawing.Size(100, 22);
            this.txtValorICMS.TabIndex = 13;
            this.txtValorICMS.Text = "        000";
            this.txtValorICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorICMS.TextAnterior = null;
            // 
            // txtAliquotaICMS
            // 
            this.txtAliquotaICMS.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtAliquotaICMS.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtAliquotaICMS.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtAliquotaICMS.HabilitarValorNegativo = false;
            this.txtAliquotaICMS.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAliquotaICMS.Location = new System.Drawing.Point(126, 109);
            this.txtAliquotaICMS.Mask = "999999999.99";
            this.txtAliquotaICMS.Name = "txtAliquotaICMS";
            this.txtAliquotaICMS.PromptChar = ' ';
            this.txtAliquotaICMS.QuantidadeCasasDecimais = 2;
            this.txtAliquotaICMS.Size = new System.Drawing.Size(100, 22);
            this.txtAliquotaICMS.TabIndex = 11;
            this.txtAliquotaICMS.Text = "        000";
            this.txtAliquotaICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAliquotaICMS.TextAnterior = null;
            // 
            // txtBC_ICMS
            // 
            this.txtBC_ICMS.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBC_ICMS.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBC_ICMS.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBC_ICMS.HabilitarValorNegativo = false;
            this.txtBC_ICMS.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBC_ICMS.Location = new System.Drawing.Point(126, 81);
            this.txtBC_ICMS.Mask = "999999999.99";
            this.txtBC_ICMS.Name = "txtBC_ICMS";
            this.txtBC_ICMS.PromptChar = ' ';
            this.txtBC_ICMS.QuantidadeCasasDecimais = 2;
            this.txtBC_ICMS.Size = new System.Drawing.Size(100, 22);
            this.txtBC_ICMS.TabIndex = 9;
            this.txtBC_ICMS.Text = "        000";
            this.txtBC_ICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBC_ICMS.TextAnterior = null;
            // 
            // txtReducao_BC
            // 
            this.txtReducao_BC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtReducao_BC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtReducao_BC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtReducao_BC.HabilitarValorNegativo = false;
            this.txtReducao_BC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtReducao_BC.Location = new System.Drawing.Point(126, 53);
            this.txtReducao_BC.Mask = "999999999.99";
            this.txtReducao_BC.Name = "txtReducao_BC";
            this.txtReducao_BC.PromptChar = ' ';
            this.txtReducao_BC.QuantidadeCasasDecimais = 2;
            this.txtReducao_BC.Size = new System.Drawing.Size(100, 22);
            this.txtReducao_BC.TabIndex = 7;
            this.txtReducao_BC.Text = "        000";
            this.txtReducao_BC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReducao_BC.TextAnterior = null;
            // 
            // ntLabel18
            // 
            this.ntLabel18.AutoSize = true;
            this.ntLabel18.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel18.Location = new System.Drawing.Point(46, 140);
            this.ntLabel18.Name = "ntLabel18";
            this.ntLabel18.Size = new System.Drawing.Size(74, 14);
            this.ntLabel18.TabIndex = 12;
            this.ntLabel18.Text = "Valor ICMS";
            // 
            // ntLabel17
            // 
            this.ntLabel17.AutoSize = true;
            this.ntLabel17.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel17.Location = new System.Drawing.Point(25, 112);
            this.ntLabel17.Name = "ntLabel17";
            this.ntLabel17.Size = new System.Drawing.Size(95, 14);
            this.ntLabel17.TabIndex = 10;
            this.ntLabel17.Text = "Alíquota ICMS";
            // 
            // ntLabel16
            // 
            this.ntLabel16.AutoSize = true;
            this.ntLabel16.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel16.Location = new System.Drawing.Point(61, 84);
            this.ntLabel16.Name = "ntLabel16";
            this.ntLabel16.Size = new System.Drawing.Size(59, 14);
            this.ntLabel16.TabIndex = 8;
            this.ntLabel16.Text = "BC ICMS";
            // 
            // ntLabel15
            // 
            this.ntLabel15.AutoSize = true;
            this.ntLabel15.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel15.Location = new System.Drawing.Point(22, 56);
            this.ntLabel15.Name = "ntLabel15";
            this.ntLabel15.Size = new System.Drawing.Size(98, 14);
            this.ntLabel15.TabIndex = 6;
            this.ntLabel15.Text = "% Redução BC";
            // 
            // ntShape1
            // 
            this.ntShape1.BackColor = System.Drawing.Color.Transparent;
            this.ntShape1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ntShape1.CausesValidation = false;
            this.ntShape1.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
            this.ntShape1.Location = new System.Drawing.Point(5, 19);
            this.ntShape1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ntShape1.Name = "ntShape1";
            this.ntShape1.Size = new System.Drawing.Size(282, 183);
            this.ntShape1.TabIndex = 5;
            this.ntShape1.TabStop = false;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.txtICMS_Substituto);
            this.tabPage9.Controls.Add(this.ntLabel70);
            this.tabPage9.Controls.Add(this.txtIcmsEfet_ValorICMS);
            this.tabPage9.Controls.Add(this.ntLabel69);
            this.tabPage9.Controls.Add(this.txtIcmsEfet_BC);
            this.tabPage9.Controls.Add(this.ntLabel68);
            this.tabPage9.Controls.Add(this.txtIcmsEfet_porcentagemReducao);
            this.tabPage9.Controls.Add(this.ntLabel67);
            this.tabPage9.Controls.Add(this.txtIcmsEfet_Aliquota);
            this.tabPage9.Controls.Add(this.lblIcmsEfet_Aliquota);
            this.tabPage9.Controls.Add(this.ntButton2);
            this.tabPage9.Controls.Add(this.txtValorSt);
            this.tabPage9.Controls.Add(this.ntLabel66);
            this.tabPage9.Controls.Add(this.txtFcp_ValorRetidoAnteriormenteSt);
            this.tabPage9.Controls.Add(this.txtFcp_AliqRetidoAnteriormenteSt);
            this.tabPage9.Controls.Add(this.txtFcp_BcRetidoAnteriormenteSt);
            this.tabPage9.Controls.Add(this.txtFcp_AliqSuportada);
            this.tabPage9.Controls.Add(this.txtFcp_ValorSt);
            this.tabPage9.Controls.Add(this.txtFcp_AliqSt);
            this.tabPage9.Controls.Add(this.txtFcp_BcSt);
            this.tabPage9.Controls.Add(this.ntLabel65);
            this.tabPage9.Controls.Add(this.ntLabel64);
            this.tabPage9.Controls.Add(this.ntLabel63);
            this.tabPage9.Controls.Add(this.ntLabel62);
            this.tabPage9.Controls.Add(this.ntLabel61);
            this.tabPage9.Controls.Add(this.ntLabel60);
            this.tabPage9.Controls.Add(this.ntLabel59);
            this.tabPage9.Controls.Add(this.ntButton1);
            this.tabPage9.Controls.Add(this.txtValorStDestino);
            this.tabPage9.Controls.Add(this.lblValorStDestino);
            this.tabPage9.Controls.Add(this.txtBcStDestino);
            this.tabPage9.Controls.Add(this.lblBcStDestino);
            this.tabPage9.Controls.Add(this.txtValorStOrigem);
            this.tabPage9.Controls.Add(this.lblValorStOrigem);
            this.tabPage9.Controls.Add(this.txtBcStOrigem);
            this.tabPage9.Controls.Add(this.lblBcStOrigem);
            this.tabPage9.Controls.Add(this.txtBcSt);
            this.tabPage9.Controls.Add(this.ntLabel54);
            this.tabPage9.Controls.Add(this.txtAliqIcmsST);
            this.tabPage9.Controls.Add(this.ntLabel53);
            this.tabPage9.Controls.Add(this.txtReducaoBcSt);
            this.tabPage9.Controls.Add(this.ntLabel52);
            this.tabPage9.Controls.Add(this.txtMvaAjustada);
            this.tabPage9.Controls.Add(this.ntLabel51);
            this.tabPage9.Controls.Add(this.cmbModalidadeBC);
            this.tabPage9.Controls.Add(this.ntLabel50);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(669, 379);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "ICMS-ST";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // txtICMS_Substituto
            // 
            this.txtICMS_Substituto.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtICMS_Substituto.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtICMS_Substituto.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtICMS_Substituto.HabilitarValorNegativo = false;
            this.txtICMS_Substituto.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtICMS_Substituto.Location = new System.Drawing.Point(210, 344);
            this.txtICMS_Substituto.Mask = "999999999.99";
            this.txtICMS_Substituto.Name = "txtICMS_Substituto";
            this.txtICMS_Substituto.PromptChar = ' ';
            this.txtICMS_Substituto.QuantidadeCasasDecimais = 2;
            this.txtICMS_Substituto.Size = new System.Drawing.Size(100, 22);
            this.txtICMS_Substituto.TabIndex = 22;
            this.txtICMS_Substituto.Text = "        000";
            this.txtICMS_Substituto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtICMS_Substituto.TextAnterior = null;
            // 
            // ntLabel70
            // 
            this.ntLabel70.AutoSize = true;
            this.ntLabel70.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel70.Location = new System.Drawing.Point(17, 347);
            this.ntLabel70.Name = "ntLabel70";
            this.ntLabel70.Size = new System.Drawing.Size(187, 14);
            this.ntLabel70.TabIndex = 21;
            this.ntLabel70.Text = "ICMS próprio do SUBSTITUTO";
            // 
            // txtIcmsEfet_ValorICMS
            // 
            this.txtIcmsEfet_ValorICMS.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIcmsEfet_ValorICMS.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_ValorICMS.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_ValorICMS.HabilitarValorNegativo = false;
            this.txtIcmsEfet_ValorICMS.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIcmsEfet_ValorICMS.Location = new System.Drawing.Point(528, 344);
            this.txtIcmsEfet_ValorICMS.Mask = "999999999.99";
            this.txtIcmsEfet_ValorICMS.Name = "txtIcmsEfet_ValorICMS";
            this.txtIcmsEfet_ValorICMS.PromptChar = ' ';
            this.txtIcmsEfet_ValorICMS.QuantidadeCasasDecimais = 2;
            this.txtIcmsEfet_ValorICMS.Size = new System.Drawing.Size(100, 22);
            this.txtIcmsEfet_ValorICMS.TabIndex = 45;
            this.txtIcmsEfet_ValorICMS.Text = "        000";
            this.txtIcmsEfet_ValorICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIcmsEfet_ValorICMS.TextAnterior = null;
            // 
            // ntLabel69
            // 
            this.ntLabel69.AutoSize = true;
            this.ntLabel69.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel69.Location = new System.Drawing.Point(401, 347);
            this.ntLabel69.Name = "ntLabel69";
            this.ntLabel69.Size = new System.Drawing.Size(121, 14);
            this.ntLabel69.TabIndex = 44;
            this.ntLabel69.Text = "Valor ICMS Efetivo";
            // 
            // txtIcmsEfet_BC
            // 
            this.txtIcmsEfet_BC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIcmsEfet_BC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_BC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_BC.HabilitarValorNegativo = false;
            this.txtIcmsEfet_BC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIcmsEfet_BC.Location = new System.Drawing.Point(528, 288);
            this.txtIcmsEfet_BC.Mask = "999999999.99";
            this.txtIcmsEfet_BC.Name = "txtIcmsEfet_BC";
            this.txtIcmsEfet_BC.PromptChar = ' ';
            this.txtIcmsEfet_BC.QuantidadeCasasDecimais = 2;
            this.txtIcmsEfet_BC.Size = new System.Drawing.Size(100, 22);
            this.txtIcmsEfet_BC.TabIndex = 41;
            this.txtIcmsEfet_BC.Text = "        000";
            this.txtIcmsEfet_BC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIcmsEfet_BC.TextAnterior = null;
            // 
            // ntLabel68
            // 
            this.ntLabel68.AutoSize = true;
            this.ntLabel68.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel68.Location = new System.Drawing.Point(416, 291);
            this.ntLabel68.Name = "ntLabel68";
            this.ntLabel68.Size = new System.Drawing.Size(106, 14);
            this.ntLabel68.TabIndex = 40;
            this.ntLabel68.Text = "BC ICMS Efetivo";
            // 
            // txtIcmsEfet_porcentagemReducao
            // 
            this.txtIcmsEfet_porcentagemReducao.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIcmsEfet_porcentagemReducao.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_porcentagemReducao.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_porcentagemReducao.HabilitarValorNegativo = false;
            this.txtIcmsEfet_porcentagemReducao.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIcmsEfet_porcentagemReducao.Location = new System.Drawing.Point(528, 260);
            this.txtIcmsEfet_porcentagemReducao.Mask = "999999999.99";
            this.txtIcmsEfet_porcentagemReducao.Name = "txtIcmsEfet_porcentagemReducao";
            this.txtIcmsEfet_porcentagemReducao.PromptChar = ' ';
            this.txtIcmsEfet_porcentagemReducao.QuantidadeCasasDecimais = 2;
            this.txtIcmsEfet_porcentagemReducao.Size = new System.Drawing.Size(100, 22);
            this.txtIcmsEfet_porcentagemReducao.TabIndex = 39;
            this.txtIcmsEfet_porcentagemReducao.Text = "        000";
            this.txtIcmsEfet_porcentagemReducao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIcmsEfet_porcentagemReducao.TextAnterior = null;
            // 
            // ntLabel67
            // 
            this.ntLabel67.AutoSize = true;
            this.ntLabel67.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel67.Location = new System.Drawing.Point(377, 263);
            this.ntLabel67.Name = "ntLabel67";
            this.ntLabel67.Size = new System.Drawing.Size(145, 14);
            this.ntLabel67.TabIndex = 38;
            this.ntLabel67.Text = "% Redução BC Efetivo";
            // 
            // txtIcmsEfet_Aliquota
            // 
            this.txtIcmsEfet_Aliquota.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIcmsEfet_Aliquota.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_Aliquota.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIcmsEfet_Aliquota.HabilitarValorNegativo = false;
            this.txtIcmsEfet_Aliquota.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIcmsEfet_Aliquota.Location = new System.Drawing.Point(528, 316);
            this.txtIcmsEfet_Aliquota.Mask = "999999999.99";
            this.txtIcmsEfet_Aliquota.Name = "txtIcmsEfet_Aliquota";
            this.txtIcmsEfet_Aliquota.PromptChar = ' ';
            this.txtIcmsEfet_Aliquota.QuantidadeCasasDecimais = 2;
            this.txtIcmsEfet_Aliquota.Size = new System.Drawing.Size(100, 22);
            this.txtIcmsEfet_Aliquota.TabIndex = 43;
            this.txtIcmsEfet_Aliquota.Text = "        000";
            this.txtIcmsEfet_Aliquota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIcmsEfet_Aliquota.TextAnterior = null;
            // 
            // lblIcmsEfet_Aliquota
            // 
            this.lblIcmsEfet_Aliquota.AutoSize = true;
            this.lblIcmsEfet_Aliquota.BackColor = System.Drawing.Color.Transparent;
            this.lblIcmsEfet_Aliquota.Location = new System.Drawing.Point(380, 319);
            this.lblIcmsEfet_Aliquota.Name = "lblIcmsEfet_Aliquota";
            this.lblIcmsEfet_Aliquota.Size = new System.Drawing.Size(142, 14);
            this.lblIcmsEfet_Aliquota.TabIndex = 42;
            this.lblIcmsEfet_Aliquota.Text = "Alíquota ICMS Efetivo";
            // 
            // ntButton2
            // 
            this.ntButton2.Location = new System.Drawing.Point(634, 119);
            this.ntButton2.Name = "ntButton2";
            this.ntButton2.Size = new System.Drawing.Size(25, 24);
            this.ntButton2.TabIndex = 31;
            this.ntButton2.TabStop = false;
            this.ntButton2.Text = "?";
            this.toolTip1.SetToolTip(this.ntButton2, resources.GetString("ntButton2.ToolTip"));
            this.ntButton2.UseVisualStyleBackColor = true;
            // 
            // txtValorSt
            // 
            this.txtValorSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorSt.HabilitarValorNegativo = false;
            this.txtValorSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorSt.Location = new System.Drawing.Point(118, 148);
            this.txtValorSt.Mask = "999999999.99";
            this.txtValorSt.Name = "txtValorSt";
            this.txtValorSt.PromptChar = ' ';
            this.txtValorSt.QuantidadeCasasDecimais = 2;
            this.txtValorSt.Size = new System.Drawing.Size(100, 22);
            this.txtValorSt.TabIndex = 12;
            this.txtValorSt.Text = "        000";
            this.txtValorSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorSt.TextAnterior = null;
            // 
            // ntLabel66
            // 
            this.ntLabel66.AutoSize = true;
            this.ntLabel66.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel66.Location = new System.Drawing.Point(14, 151);
            this.ntLabel66.Name = "ntLabel66";
            this.ntLabel66.Size = new System.Drawing.Size(94, 14);
            this.ntLabel66.TabIndex = 11;
            this.ntLabel66.Text = "Valor ICMS-ST";
            // 
            // txtFcp_ValorRetidoAnteriormenteSt
            // 
            this.txtFcp_ValorRetidoAnteriormenteSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_ValorRetidoAnteriormenteSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_ValorRetidoAnteriormenteSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_ValorRetidoAnteriormenteSt.HabilitarValorNegativo = false;
            this.txtFcp_ValorRetidoAnteriormenteSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_ValorRetidoAnteriormenteSt.Location = new System.Drawing.Point(528, 204);
            this.txtFcp_ValorRetidoAnteriormenteSt.Mask = "999999999.99";
            this.txtFcp_ValorRetidoAnteriormenteSt.Name = "txtFcp_ValorRetidoAnteriormenteSt";
            this.txtFcp_ValorRetidoAnteriormenteSt.PromptChar = ' ';
            this.txtFcp_ValorRetidoAnteriormenteSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_ValorRetidoAnteriormenteSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_ValorRetidoAnteriormenteSt.TabIndex = 37;
            this.txtFcp_ValorRetidoAnteriormenteSt.Text = "        000";
            this.txtFcp_ValorRetidoAnteriormenteSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_ValorRetidoAnteriormenteSt.TextAnterior = null;
            // 
            // txtFcp_AliqRetidoAnteriormenteSt
            // 
            this.txtFcp_AliqRetidoAnteriormenteSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_AliqRetidoAnteriormenteSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_AliqRetidoAnteriormenteSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_AliqRetidoAnteriormenteSt.HabilitarValorNegativo = false;
            this.txtFcp_AliqRetidoAnteriormenteSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_AliqRetidoAnteriormenteSt.Location = new System.Drawing.Point(528, 176);
            this.txtFcp_AliqRetidoAnteriormenteSt.Mask = "999999999.99";
            this.txtFcp_AliqRetidoAnteriormenteSt.Name = "txtFcp_AliqRetidoAnteriormenteSt";
            this.txtFcp_AliqRetidoAnteriormenteSt.PromptChar = ' ';
            this.txtFcp_AliqRetidoAnteriormenteSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_AliqRetidoAnteriormenteSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_AliqRetidoAnteriormenteSt.TabIndex = 35;
            this.txtFcp_AliqRetidoAnteriormenteSt.Text = "        000";
            this.txtFcp_AliqRetidoAnteriormenteSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_AliqRetidoAnteriormenteSt.TextAnterior = null;
            // 
            // txtFcp_BcRetidoAnteriormenteSt
            // 
            this.txtFcp_BcRetidoAnteriormenteSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_BcRetidoAnteriormenteSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_BcRetidoAnteriormenteSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_BcRetidoAnteriormenteSt.HabilitarValorNegativo = false;
            this.txtFcp_BcRetidoAnteriormenteSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_BcRetidoAnteriormenteSt.Location = new System.Drawing.Point(528, 148);
            this.txtFcp_BcRetidoAnteriormenteSt.Mask = "999999999.99";
            this.txtFcp_BcRetidoAnteriormenteSt.Name = "txtFcp_BcRetidoAnteriormenteSt";
            this.txtFcp_BcRetidoAnteriormenteSt.PromptChar = ' ';
            this.txtFcp_BcRetidoAnteriormenteSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_BcRetidoAnteriormenteSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_BcRetidoAnteriormenteSt.TabIndex = 33;
            this.txtFcp_BcRetidoAnteriormenteSt.Text = "        000";
            this.txtFcp_BcRetidoAnteriormenteSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_BcRetidoAnteriormenteSt.TextAnterior = null;
            // 
            // txtFcp_AliqSuportada
            // 
            this.txtFcp_AliqSuportada.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_AliqSuportada.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_AliqSuportada.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_AliqSuportada.HabilitarValorNegativo = false;
            this.txtFcp_AliqSuportada.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_AliqSuportada.Location = new System.Drawing.Point(528, 120);
            this.txtFcp_AliqSuportada.Mask = "999999999.99";
            this.txtFcp_AliqSuportada.Name = "txtFcp_AliqSuportada";
            this.txtFcp_AliqSuportada.PromptChar = ' ';
            this.txtFcp_AliqSuportada.QuantidadeCasasDecimais = 2;
            this.txtFcp_AliqSuportada.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_AliqSuportada.TabIndex = 30;
            this.txtFcp_AliqSuportada.Text = "        000";
            this.txtFcp_AliqSuportada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_AliqSuportada.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtFcp_AliqSuportada, "pST");
            // 
            // txtFcp_ValorSt
            // 
            this.txtFcp_ValorSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_ValorSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_ValorSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_ValorSt.HabilitarValorNegativo = false;
            this.txtFcp_ValorSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_ValorSt.Location = new System.Drawing.Point(528, 64);
            this.txtFcp_ValorSt.Mask = "999999999.99";
            this.txtFcp_ValorSt.Name = "txtFcp_ValorSt";
            this.txtFcp_ValorSt.PromptChar = ' ';
            this.txtFcp_ValorSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_ValorSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_ValorSt.TabIndex = 28;
            this.txtFcp_ValorSt.Text = "        000";
            this.txtFcp_ValorSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_ValorSt.TextAnterior = null;
            // 
            // txtFcp_AliqSt
            // 
            this.txtFcp_AliqSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_AliqSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_AliqSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_AliqSt.HabilitarValorNegativo = false;
            this.txtFcp_AliqSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_AliqSt.Location = new System.Drawing.Point(528, 36);
            this.txtFcp_AliqSt.Mask = "999999999.99";
            this.txtFcp_AliqSt.Name = "txtFcp_AliqSt";
            this.txtFcp_AliqSt.PromptChar = ' ';
            this.txtFcp_AliqSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_AliqSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_AliqSt.TabIndex = 26;
            this.txtFcp_AliqSt.Text = "        000";
            this.txtFcp_AliqSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_AliqSt.TextAnterior = null;
            // 
            // txtFcp_BcSt
            // 
            this.txtFcp_BcSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtFcp_BcSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtFcp_BcSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtFcp_BcSt.HabilitarValorNegativo = false;
            this.txtFcp_BcSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtFcp_BcSt.Location = new System.Drawing.Point(528, 8);
            this.txtFcp_BcSt.Mask = "999999999.99";
            this.txtFcp_BcSt.Name = "txtFcp_BcSt";
            this.txtFcp_BcSt.PromptChar = ' ';
            this.txtFcp_BcSt.QuantidadeCasasDecimais = 2;
            this.txtFcp_BcSt.Size = new System.Drawing.Size(100, 22);
            this.txtFcp_BcSt.TabIndex = 24;
            this.txtFcp_BcSt.Text = "        000";
            this.txtFcp_BcSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFcp_BcSt.TextAnterior = null;
            // 
            // ntLabel65
            // 
            this.ntLabel65.AutoSize = true;
            this.ntLabel65.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel65.Location = new System.Drawing.Point(373, 207);
            this.ntLabel65.Name = "ntLabel65";
            this.ntLabel65.Size = new System.Drawing.Size(149, 14);
            this.ntLabel65.TabIndex = 36;
            this.ntLabel65.Text = "Valor FCP retido por ST";
            // 
            // ntLabel64
            // 
            this.ntLabel64.AutoSize = true;
            this.ntLabel64.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel64.Location = new System.Drawing.Point(298, 179);
            this.ntLabel64.Name = "ntLabel64";
            this.ntLabel64.Size = new System.Drawing.Size(224, 14);
            this.ntLabel64.TabIndex = 34;
            this.ntLabel64.Text = "% FCP retido anteriormente por ST";
            // 
            // ntLabel63
            // 
            this.ntLabel63.AutoSize = true;
            this.ntLabel63.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel63.Location = new System.Drawing.Point(296, 151);
            this.ntLabel63.Name = "ntLabel63";
            this.ntLabel63.Size = new System.Drawing.Size(226, 14);
            this.ntLabel63.TabIndex = 32;
            this.ntLabel63.Text = "BC FCP retido anteriormente por ST";
            // 
            // ntLabel62
            // 
            this.ntLabel62.AutoSize = true;
            this.ntLabel62.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel62.Location = new System.Drawing.Point(316, 123);
            this.ntLabel62.Name = "ntLabel62";
            this.ntLabel62.Size = new System.Drawing.Size(206, 14);
            this.ntLabel62.TabIndex = 29;
            this.ntLabel62.Text = "Aliq. suportada pelo consumidor";
            // 
            // ntLabel61
            // 
            this.ntLabel61.AutoSize = true;
            this.ntLabel61.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel61.Location = new System.Drawing.Point(438, 67);
            this.ntLabel61.Name = "ntLabel61";
            this.ntLabel61.Size = new System.Drawing.Size(84, 14);
            this.ntLabel61.TabIndex = 27;
            this.ntLabel61.Text = "Valor FCP-ST";
            // 
            // ntLabel60
            // 
            this.ntLabel60.AutoSize = true;
            this.ntLabel60.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel60.Location = new System.Drawing.Point(455, 39);
            this.ntLabel60.Name = "ntLabel60";
            this.ntLabel60.Size = new System.Drawing.Size(67, 14);
            this.ntLabel60.TabIndex = 25;
            this.ntLabel60.Text = "% FCP-ST";
            // 
            // ntLabel59
            // 
            this.ntLabel59.AutoSize = true;
            this.ntLabel59.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel59.Location = new System.Drawing.Point(453, 11);
            this.ntLabel59.Name = "ntLabel59";
            this.ntLabel59.Size = new System.Drawing.Size(69, 14);
            this.ntLabel59.TabIndex = 23;
            this.ntLabel59.Text = "BC FCP-ST";
            // 
            // ntButton1
            // 
            this.ntButton1.Location = new System.Drawing.Point(224, 63);
            this.ntButton1.Name = "ntButton1";
            this.ntButton1.Size = new System.Drawing.Size(25, 24);
            this.ntButton1.TabIndex = 6;
            this.ntButton1.TabStop = false;
            this.ntButton1.Text = "?";
            this.toolTip1.SetToolTip(this.ntButton1, "MVA ou IVA-ST Original para vendas intraestaduais\r\nou\r\nMVA ou IVA-ST Ajustada pa" +
        "ra vendas interestatuais\r\n");
            this.ntButton1.UseVisualStyleBackColor = true;
            // 
            // txtValorStDestino
            // 
            this.txtValorStDestino.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorStDestino.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorStDestino.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorStDestino.HabilitarValorNegativo = false;
            this.txtValorStDestino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorStDestino.Location = new System.Drawing.Point(149, 288);
            this.txtValorStDestino.Mask = "999999999.99";
            this.txtValorStDestino.Name = "txtValorStDestino";
            this.txtValorStDestino.PromptChar = ' ';
            this.txtValorStDestino.QuantidadeCasasDecimais = 2;
            this.txtValorStDestino.Size = new System.Drawing.Size(100, 22);
            this.txtValorStDestino.TabIndex = 20;
            this.txtValorStDestino.Text = "        000";
            this.txtValorStDestino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorStDestino.TextAnterior = null;
            // 
            // lblValorStDestino
            // 
            this.lblValorStDestino.AutoSize = true;
            this.lblValorStDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblValorStDestino.Location = new System.Drawing.Point(17, 291);
            this.lblValorStDestino.Name = "lblValorStDestino";
            this.lblValorStDestino.Size = new System.Drawing.Size(113, 14);
            this.lblValorStDestino.TabIndex = 19;
            this.lblValorStDestino.Text = "ICMS-ST para MG";
            // 
            // txtBcStDestino
            // 
            this.txtBcStDestino.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBcStDestino.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBcStDestino.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBcStDestino.HabilitarValorNegativo = false;
            this.txtBcStDestino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBcStDestino.Location = new System.Drawing.Point(149, 260);
            this.txtBcStDestino.Mask = "999999999.99";
            this.txtBcStDestino.Name = "txtBcStDestino";
            this.txtBcStDestino.PromptChar = ' ';
            this.txtBcStDestino.QuantidadeCasasDecimais = 2;
            this.txtBcStDestino.Size = new System.Drawing.Size(100, 22);
            this.txtBcStDestino.TabIndex = 18;
            this.txtBcStDestino.Text = "        000";
            this.txtBcStDestino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBcStDestino.TextAnterior = null;
            // 
            // lblBcStDestino
            // 
            this.lblBcStDestino.AutoSize = true;
            this.lblBcStDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblBcStDestino.Location = new System.Drawing.Point(17, 263);
            this.lblBcStDestino.Name = "lblBcStDestino";
            this.lblBcStDestino.Size = new System.Drawing.Size(97, 14);
            this.lblBcStDestino.TabIndex = 17;
            this.lblBcStDestino.Text = "BC-ST para MG";
            // 
            // txtValorStOrigem
            // 
            this.txtValorStOrigem.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtValorStOrigem.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtValorStOrigem.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtValorStOrigem.HabilitarValorNegativo = false;
            this.txtValorStOrigem.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtValorStOrigem.Location = new System.Drawing.Point(149, 232);
            this.txtValorStOrigem.Mask = "999999999.99";
            this.txtValorStOrigem.Name = "txtValorStOrigem";
            this.txtValorStOrigem.PromptChar = ' ';
            this.txtValorStOrigem.QuantidadeCasasDecimais = 2;
            this.txtValorStOrigem.Size = new System.Drawing.Size(100, 22);
            this.txtValorStOrigem.TabIndex = 16;
            this.txtValorStOrigem.Text = "        000";
            this.txtValorStOrigem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorStOrigem.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtValorStOrigem, "vICMSSTRet");
            // 
            // lblValorStOrigem
            // 
            this.lblValorStOrigem.AutoSize = true;
            this.lblValorStOrigem.BackColor = System.Drawing.Color.Transparent;
            this.lblValorStOrigem.Location = new System.Drawing.Point(17, 235);
            this.lblValorStOrigem.Name = "lblValorStOrigem";
            this.lblValorStOrigem.Size = new System.Drawing.Size(120, 14);
            this.lblValorStOrigem.TabIndex = 15;
            this.lblValorStOrigem.Text = "ICMS-ST retido SP";
            // 
            // txtBcStOrigem
            // 
            this.txtBcStOrigem.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBcStOrigem.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBcStOrigem.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBcStOrigem.HabilitarValorNegativo = false;
            this.txtBcStOrigem.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBcStOrigem.Location = new System.Drawing.Point(149, 204);
            this.txtBcStOrigem.Mask = "999999999.99";
            this.txtBcStOrigem.Name = "txtBcStOrigem";
            this.txtBcStOrigem.PromptChar = ' ';
            this.txtBcStOrigem.QuantidadeCasasDecimais = 2;
            this.txtBcStOrigem.Size = new System.Drawing.Size(100, 22);
            this.txtBcStOrigem.TabIndex = 14;
            this.txtBcStOrigem.Text = "        000";
            this.txtBcStOrigem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBcStOrigem.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtBcStOrigem, "vBCSTRet");
            // 
            // lblBcStOrigem
            // 
            this.lblBcStOrigem.AutoSize = true;
            this.lblBcStOrigem.BackColor = System.Drawing.Color.Transparent;
            this.lblBcStOrigem.Location = new System.Drawing.Point(17, 207);
            this.lblBcStOrigem.Name = "lblBcStOrigem";
            this.lblBcStOrigem.Size = new System.Drawing.Size(126, 14);
            this.lblBcStOrigem.TabIndex = 13;
            this.lblBcStOrigem.Text = "BC-ST retido em SP";
            // 
            // txtBcSt
            // 
            this.txtBcSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtBcSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtBcSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtBcSt.HabilitarValorNegativo = false;
            this.txtBcSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtBcSt.Location = new System.Drawing.Point(118, 120);
            this.txtBcSt.Mask = "999999999.99";
            this.txtBcSt.Name = "txtBcSt";
            this.txtBcSt.PromptChar = ' ';
            this.txtBcSt.QuantidadeCasasDecimais = 2;
            this.txtBcSt.Size = new System.Drawing.Size(100, 22);
            this.txtBcSt.TabIndex = 10;
            this.txtBcSt.Text = "        000";
            this.txtBcSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBcSt.TextAnterior = null;
            // 
            // ntLabel54
            // 
            this.ntLabel54.AutoSize = true;
            this.ntLabel54.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel54.Location = new System.Drawing.Point(14, 123);
            this.ntLabel54.Name = "ntLabel54";
            this.ntLabel54.Size = new System.Drawing.Size(75, 14);
            this.ntLabel54.TabIndex = 9;
            this.ntLabel54.Text = "BC Icms-ST";
            // 
            // txtAliqIcmsST
            // 
            this.txtAliqIcmsST.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtAliqIcmsST.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtAliqIcmsST.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtAliqIcmsST.HabilitarValorNegativo = false;
            this.txtAliqIcmsST.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAliqIcmsST.Location = new System.Drawing.Point(118, 36);
            this.txtAliqIcmsST.Mask = "999999999.99";
            this.txtAliqIcmsST.Name = "txtAliqIcmsST";
            this.txtAliqIcmsST.PromptChar = ' ';
            this.txtAliqIcmsST.QuantidadeCasasDecimais = 2;
            this.txtAliqIcmsST.Size = new System.Drawing.Size(100, 22);
            this.txtAliqIcmsST.TabIndex = 3;
            this.txtAliqIcmsST.Text = "        000";
            this.txtAliqIcmsST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAliqIcmsST.TextAnterior = null;
            // 
            // ntLabel53
            // 
            this.ntLabel53.AutoSize = true;
            this.ntLabel53.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel53.Location = new System.Drawing.Point(14, 39);
            this.ntLabel53.Name = "ntLabel53";
            this.ntLabel53.Size = new System.Drawing.Size(90, 14);
            this.ntLabel53.TabIndex = 2;
            this.ntLabel53.Text = "Alíq. ICMS-ST";
            // 
            // txtReducaoBcSt
            // 
            this.txtReducaoBcSt.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtReducaoBcSt.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtReducaoBcSt.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtReducaoBcSt.HabilitarValorNegativo = false;
            this.txtReducaoBcSt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtReducaoBcSt.Location = new System.Drawing.Point(118, 92);
            this.txtReducaoBcSt.Mask = "999999999.99";
            this.txtReducaoBcSt.Name = "txtReducaoBcSt";
            this.txtReducaoBcSt.PromptChar = ' ';
            this.txtReducaoBcSt.QuantidadeCasasDecimais = 2;
            this.txtReducaoBcSt.Size = new System.Drawing.Size(100, 22);
            this.txtReducaoBcSt.TabIndex = 8;
            this.txtReducaoBcSt.Text = "        000";
            this.txtReducaoBcSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReducaoBcSt.TextAnterior = null;
            // 
            // ntLabel52
            // 
            this.ntLabel52.AutoSize = true;
            this.ntLabel52.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel52.Location = new System.Drawing.Point(14, 95);
            this.ntLabel52.Name = "ntLabel52";
            this.ntLabel52.Size = new System.Drawing.Size(100, 14);
            this.ntLabel52.TabIndex = 7;
            this.ntLabel52.Text = "Redução BC-ST";
            // 
            // txtMvaAjustada
            // 
            this.txtMvaAjustada.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtMvaAjustada.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtMvaAjustada.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtMvaAjustada.HabilitarValorNegativo = false;
            this.txtMvaAjustada.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtMvaAjustada.Location = new System.Drawing.Point(118, 64);
            this.txtMvaAjustada.Mask = "999999999.99";
            this.txtMvaAjustada.Name = "txtMvaAjustada";
            this.txtMvaAjustada.PromptChar = ' ';
            this.txtMvaAjustada.QuantidadeCasasDecimais = 2;
            this.txtMvaAjustada.Size = new System.Drawing.Size(100, 22);
            this.txtMvaAjustada.TabIndex = 5;
            this.txtMvaAjustada.Text = "        000";
            this.txtMvaAjustada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMvaAjustada.TextAnterior = null;
            // 
            // ntLabel51
            // 
            this.ntLabel51.AutoSize = true;
            this.ntLabel51.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel51.Location = new System.Drawing.Point(14, 67);
            this.ntLabel51.Name = "ntLabel51";
            this.ntLabel51.Size = new System.Drawing.Size(94, 14);
            this.ntLabel51.TabIndex = 4;
            this.ntLabel51.Text = "MVA Ajustada";
            // 
            // cmbModalidadeBC
            // 
            this.cmbModalidadeBC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModalidadeBC.FormattingEnabled = true;
            this.cmbModalidadeBC.Location = new System.Drawing.Point(97, 8);
            this.cmbModalidadeBC.Name = "cmbModalidadeBC";
            this.cmbModalidadeBC.Size = new System.Drawing.Size(121, 22);
            this.cmbModalidadeBC.TabIndex = 1;
            // 
            // ntLabel50
            // 
            this.ntLabel50.AutoSize = true;
            this.ntLabel50.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel50.Location = new System.Drawing.Point(14, 11);
            this.ntLabel50.Name = "ntLabel50";
            this.ntLabel50.Size = new System.Drawing.Size(77, 14);
            this.ntLabel50.TabIndex = 0;
            this.ntLabel50.Text = "Modalidade";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txt_pMercadoriaDevolvida);
            this.tabPage4.Controls.Add(this.ntLabel55);
            this.tabPage4.Controls.Add(this.txtIpi_Valor);
            this.tabPage4.Controls.Add(this.ntLabel34);
            this.tabPage4.Controls.Add(this.txtIpiDevolvido);
            this.tabPage4.Controls.Add(this.ntLabel33);
            this.tabPage4.Controls.Add(this.txtIpi_Aliq);
            this.tabPage4.Controls.Add(this.txtIpi_BC);
            this.tabPage4.Controls.Add(this.txtIpi_CodEnq);
            this.tabPage4.Controls.Add(this.txtIpi_Cst);
            this.tabPage4.Controls.Add(this.ntLabel26);
            this.tabPage4.Controls.Add(this.ntLabel25);
            this.tabPage4.Controls.Add(this.ntLabel24);
            this.tabPage4.Controls.Add(this.ntLabel23);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(669, 379);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "IPI";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txt_pMercadoriaDevolvida
            // 
            this.txt_pMercadoriaDevolvida.ColorOnFocus = System.Drawing.Color.Empty;
            this.txt_pMercadoriaDevolvida.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txt_pMercadoriaDevolvida.CorFontePositivo = System.Drawing.Color.Empty;
            this.txt_pMercadoriaDevolvida.HabilitarValorNegativo = false;
            this.txt_pMercadoriaDevolvida.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txt_pMercadoriaDevolvida.Location = new System.Drawing.Point(503, 104);
            this.txt_pMercadoriaDevolvida.Mask = "999999999.99";
            this.txt_pMercadoriaDevolvida.Name = "txt_pMercadoriaDevolvida";
            this.txt_pMercadoriaDevolvida.PromptChar = ' ';
            this.txt_pMercadoriaDevolvida.QuantidadeCasasDecimais = 2;
            this.txt_pMercadoriaDevolvida.Size = new System.Drawing.Size(73, 22);
            this.txt_pMercadoriaDevolvida.TabIndex = 13;
            this.txt_pMercadoriaDevolvida.Text = "        000";
            this.txt_pMercadoriaDevolvida.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_pMercadoriaDevolvida.TextAnterior = null;
            // 
            // ntLabel55
            // 
            this.ntLabel55.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel55.Location = new System.Drawing.Point(357, 94);
            this.ntLabel55.Name = "ntLabel55";
            this.ntLabel55.Size = new System.Drawing.Size(140, 32);
            this.ntLabel55.TabIndex = 12;
            this.ntLabel55.Text = "Percentual de Mercadoria Devolvida";
            // 
            // txtIpi_Valor
            // 
            this.txtIpi_Valor.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIpi_Valor.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIpi_Valor.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIpi_Valor.HabilitarValorNegativo = false;
            this.txtIpi_Valor.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIpi_Valor.Location = new System.Drawing.Point(207, 137);
            this.txtIpi_Valor.Mask = "999999999.99";
            this.txtIpi_Valor.Name = "txtIpi_Valor";
            this.txtIpi_Valor.PromptChar = ' ';
            this.txtIpi_Valor.QuantidadeCasasDecimais = 2;
            this.txtIpi_Valor.Size = new System.Drawing.Size(100, 22);
            this.txtIpi_Valor.TabIndex = 9;
            this.txtIpi_Valor.Text = "        000";
            this.txtIpi_Valor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIpi_Valor.TextAnterior = null;
            // 
            // ntLabel34
            // 
            this.ntLabel34.AutoSize = true;
            this.ntLabel34.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel34.Location = new System.Drawing.Point(141, 140);
            this.ntLabel34.Name = "ntLabel34";
            this.ntLabel34.Size = new System.Drawing.Size(60, 14);
            this.ntLabel34.TabIndex = 8;
            this.ntLabel34.Text = "Valor IPI";
            // 
            // txtIpiDevolvido
            // 
            this.txtIpiDevolvido.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIpiDevolvido.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIpiDevolvido.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIpiDevolvido.HabilitarValorNegativo = false;
            this.txtIpiDevolvido.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIpiDevolvido.Location = new System.Drawing.Point(476, 51);
            this.txtIpiDevolvido.Mask = "999999999.99";
            this.txtIpiDevolvido.Name = "txtIpiDevolvido";
            this.txtIpiDevolvido.PromptChar = ' ';
            this.txtIpiDevolvido.QuantidadeCasasDecimais = 2;
            this.txtIpiDevolvido.Size = new System.Drawing.Size(100, 22);
            this.txtIpiDevolvido.TabIndex = 11;
            this.txtIpiDevolvido.Text = "        000";
            this.txtIpiDevolvido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIpiDevolvido.TextAnterior = null;
            // 
            // ntLabel33
            // 
            this.ntLabel33.AutoSize = true;
            this.ntLabel33.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel33.Location = new System.Drawing.Point(381, 54);
            this.ntLabel33.Name = "ntLabel33";
            this.ntLabel33.Size = new System.Drawing.Size(89, 14);
            this.ntLabel33.TabIndex = 10;
            this.ntLabel33.Text = "IPI Devolvido";
            // 
            // txtIpi_Aliq
            // 
            this.txtIpi_Aliq.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIpi_Aliq.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIpi_Aliq.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIpi_Aliq.HabilitarValorNegativo = false;
            this.txtIpi_Aliq.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIpi_Aliq.Location = new System.Drawing.Point(207, 109);
            this.txtIpi_Aliq.Mask = "999999999.99";
            this.txtIpi_Aliq.Name = "txtIpi_Aliq";
            this.txtIpi_Aliq.PromptChar = ' ';
            this.txtIpi_Aliq.QuantidadeCasasDecimais = 2;
            this.txtIpi_Aliq.Size = new System.Drawing.Size(100, 22);
            this.txtIpi_Aliq.TabIndex = 7;
            this.txtIpi_Aliq.Text = "        000";
            this.txtIpi_Aliq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIpi_Aliq.TextAnterior = null;
            // 
            // txtIpi_BC
            // 
            this.txtIpi_BC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtIpi_BC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtIpi_BC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtIpi_BC.HabilitarValorNegativo = false;
            this.txtIpi_BC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtIpi_BC.Location = new System.Drawing.Point(207, 80);
            this.txtIpi_BC.Mask = "999999999.99";
            this.txtIpi_BC.Name = "txtIpi_BC";
            this.txtIpi_BC.PromptChar = ' ';
            this.txtIpi_BC.QuantidadeCasasDecimais = 2;
            this.txtIpi_BC.Size = new System.Drawing.Size(100, 22);
            this.txtIpi_BC.TabIndex = 5;
            this.txtIpi_BC.Text = "        000";
            this.txtIpi_BC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIpi_BC.TextAnterior = null;
            // 
            // txtIpi_CodEnq
            // 
            this.txtIpi_CodEnq.Location = new System.Drawing.Point(207, 51);
            this.txtIpi_CodEnq.Name = "txtIpi_CodEnq";
            this.txtIpi_CodEnq.Size = new System.Drawing.Size(100, 22);
            this.txtIpi_CodEnq.TabIndex = 3;
            this.txtIpi_CodEnq.TextAnterior = null;
            // 
            // txtIpi_Cst
            // 
            this.txtIpi_Cst.Location = new System.Drawing.Point(207, 22);
            this.txtIpi_Cst.MaxLength = 2;
            this.txtIpi_Cst.Name = "txtIpi_Cst";
            this.txtIpi_Cst.Size = new System.Drawing.Size(33, 22);
            this.txtIpi_Cst.TabIndex = 1;
            this.txtIpi_Cst.TextAnterior = null;
            // 
            // ntLabel26
            // 
            this.ntLabel26.AutoSize = true;
            this.ntLabel26.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel26.Location = new System.Drawing.Point(120, 112);
            this.ntLabel26.Name = "ntLabel26";
            this.ntLabel26.Size = new System.Drawing.Size(81, 14);
            this.ntLabel26.TabIndex = 6;
            this.ntLabel26.Text = "Alíquota IPI";
            // 
            // ntLabel25
            // 
            this.ntLabel25.AutoSize = true;
            this.ntLabel25.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel25.Location = new System.Drawing.Point(156, 83);
            this.ntLabel25.Name = "ntLabel25";
            this.ntLabel25.Size = new System.Drawing.Size(45, 14);
            this.ntLabel25.TabIndex = 4;
            this.ntLabel25.Text = "BC IPI";
            // 
            // ntLabel24
            // 
            this.ntLabel24.AutoSize = true;
            this.ntLabel24.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel24.Location = new System.Drawing.Point(30, 54);
            this.ntLabel24.Name = "ntLabel24";
            this.ntLabel24.Size = new System.Drawing.Size(171, 14);
            this.ntLabel24.TabIndex = 2;
            this.ntLabel24.Text = "Código de Enquadramento";
            // 
            // ntLabel23
            // 
            this.ntLabel23.AutoSize = true;
            this.ntLabel23.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel23.Location = new System.Drawing.Point(149, 25);
            this.ntLabel23.Name = "ntLabel23";
            this.ntLabel23.Size = new System.Drawing.Size(52, 14);
            this.ntLabel23.TabIndex = 0;
            this.ntLabel23.Text = "CST IPI";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.txtPis_Valor);
            this.tabPage5.Controls.Add(this.ntLabel48);
            this.tabPage5.Controls.Add(this.txtPis_Aliq);
            this.tabPage5.Controls.Add(this.txtPis_BC);
            this.tabPage5.Controls.Add(this.txtPis_Cst);
            this.tabPage5.Controls.Add(this.ntLabel27);
            this.tabPage5.Controls.Add(this.ntLabel28);
            this.tabPage5.Controls.Add(this.ntLabel29);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(669, 379);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "PIS";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // txtPis_Valor
            // 
            this.txtPis_Valor.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtPis_Valor.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtPis_Valor.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtPis_Valor.HabilitarValorNegativo = false;
            this.txtPis_Valor.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtPis_Valor.Location = new System.Drawing.Point(136, 140);
            this.txtPis_Valor.Mask = "999999999.99";
            this.txtPis_Valor.Name = "txtPis_Valor";
            this.txtPis_Valor.PromptChar = ' ';
            this.txtPis_Valor.QuantidadeCasasDecimais = 2;
            this.txtPis_Valor.Size = new System.Drawing.Size(100, 22);
            this.txtPis_Valor.TabIndex = 7;
            this.txtPis_Valor.Text = "        000";
            this.txtPis_Valor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPis_Valor.TextAnterior = null;
            // 
            // ntLabel48
            // 
            this.ntLabel48.AutoSize = true;
            this.ntLabel48.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel48.Location = new System.Drawing.Point(70, 143);
            this.ntLabel48.Name = "ntLabel48";
            this.ntLabel48.Size = new System.Drawing.Size(63, 14);
            this.ntLabel48.TabIndex = 6;
            this.ntLabel48.Text = "Valor PIS";
            // 
            // txtPis_Aliq
            // 
            this.txtPis_Aliq.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtPis_Aliq.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtPis_Aliq.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtPis_Aliq.HabilitarValorNegativo = false;
            this.txtPis_Aliq.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtPis_Aliq.Location = new System.Drawing.Point(136, 112);
            this.txtPis_Aliq.Mask = "999999999.99";
            this.txtPis_Aliq.Name = "txtPis_Aliq";
            this.txtPis_Aliq.PromptChar = ' ';
            this.txtPis_Aliq.QuantidadeCasasDecimais = 2;
            this.txtPis_Aliq.Size = new System.Drawing.Size(100, 22);
            this.txtPis_Aliq.TabIndex = 5;
            this.txtPis_Aliq.Text = "        000";
            this.txtPis_Aliq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPis_Aliq.TextAnterior = null;
            // 
            // txtPis_BC
            // 
            this.txtPis_BC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtPis_BC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtPis_BC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtPis_BC.HabilitarValorNegativo = false;
            this.txtPis_BC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtPis_BC.Location = new System.Drawing.Point(136, 83);
            this.txtPis_BC.Mask = "999999999.99";
            this.txtPis_BC.Name = "txtPis_BC";
            this.txtPis_BC.PromptChar = ' ';
            this.txtPis_BC.QuantidadeCasasDecimais = 2;
            this.txtPis_BC.Size = new System.Drawing.Size(100, 22);
            this.txtPis_BC.TabIndex = 3;
            this.txtPis_BC.Text = "        000";
            this.txtPis_BC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPis_BC.TextAnterior = null;
            // 
            // txtPis_Cst
            // 
            this.txtPis_Cst.Location = new System.Drawing.Point(136, 25);
            this.txtPis_Cst.MaxLength = 2;
            this.txtPis_Cst.Name = "txtPis_Cst";
            this.txtPis_Cst.Size = new System.Drawing.Size(33, 22);
            this.txtPis_Cst.TabIndex = 1;
            this.txtPis_Cst.TextAnterior = null;
            // 
            // ntLabel27
            // 
            this.ntLabel27.AutoSize = true;
            this.ntLabel27.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel27.Location = new System.Drawing.Point(49, 115);
            this.ntLabel27.Name = "ntLabel27";
            this.ntLabel27.Size = new System.Drawing.Size(84, 14);
            this.ntLabel27.TabIndex = 4;
            this.ntLabel27.Text = "Alíquota PIS";
            // 
            // ntLabel28
            // 
            this.ntLabel28.AutoSize = true;
            this.ntLabel28.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel28.Location = new System.Drawing.Point(85, 86);
            this.ntLabel28.Name = "ntLabel28";
            this.ntLabel28.Size = new System.Drawing.Size(48, 14);
            this.ntLabel28.TabIndex = 2;
            this.ntLabel28.Text = "BC PIS";
            // 
            // ntLabel29
            // 
            this.ntLabel29.AutoSize = true;
            this.ntLabel29.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel29.Location = new System.Drawing.Point(78, 28);
            this.ntLabel29.Name = "ntLabel29";
            this.ntLabel29.Size = new System.Drawing.Size(55, 14);
            this.ntLabel29.TabIndex = 0;
            this.ntLabel29.Text = "CST PIS";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.txtCofins_Valor);
            this.tabPage6.Controls.Add(this.ntLabel49);
            this.tabPage6.Controls.Add(this.txtCofins_Aliq);
            this.tabPage6.Controls.Add(this.txtCofins_BC);
            this.tabPage6.Controls.Add(this.txtCofins_Cst);
            this.tabPage6.Controls.Add(this.ntLabel30);
            this.tabPage6.Controls.Add(this.ntLabel31);
            this.tabPage6.Controls.Add(this.ntLabel32);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(669, 379);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "COFINS";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // txtCofins_Valor
            // 
            this.txtCofins_Valor.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtCofins_Valor.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtCofins_Valor.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtCofins_Valor.HabilitarValorNegativo = false;
            this.txtCofins_Valor.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtCofins_Valor.Location = new System.Drawing.Point(136, 140);
            this.txtCofins_Valor.Mask = "999999999.99";
            this.txtCofins_Valor.Name = "txtCofins_Valor";
            this.txtCofins_Valor.PromptChar = ' ';
            this.txtCofins_Valor.QuantidadeCasasDecimais = 2;
            this.txtCofins_Valor.Size = new System.Drawing.Size(100, 22);
            this.txtCofins_Valor.TabIndex = 21;
            this.txtCofins_Valor.Text = "        000";
            this.txtCofins_Valor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCofins_Valor.TextAnterior = null;
            // 
            // ntLabel49
            // 
            this.ntLabel49.AutoSize = true;
            this.ntLabel49.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel49.Location = new System.Drawing.Point(44, 143);
            this.ntLabel49.Name = "ntLabel49";
            this.ntLabel49.Size = new System.Drawing.Size(86, 14);
            this.ntLabel49.TabIndex = 20;
            this.ntLabel49.Text = "Valor COFINS";
            // 
            // txtCofins_Aliq
            // 
            this.txtCofins_Aliq.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtCofins_Aliq.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtCofins_Aliq.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtCofins_Aliq.HabilitarValorNegativo = false;
            this.txtCofins_Aliq.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtCofins_Aliq.Location = new System.Drawing.Point(136, 112);
            this.txtCofins_Aliq.Mask = "999999999.99";
            this.txtCofins_Aliq.Name = "txtCofins_Aliq";
            this.txtCofins_Aliq.PromptChar = ' ';
            this.txtCofins_Aliq.QuantidadeCasasDecimais = 2;
            this.txtCofins_Aliq.Size = new System.Drawing.Size(100, 22);
            this.txtCofins_Aliq.TabIndex = 19;
            this.txtCofins_Aliq.Text = "        000";
            this.txtCofins_Aliq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCofins_Aliq.TextAnterior = null;
            // 
            // txtCofins_BC
            // 
            this.txtCofins_BC.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtCofins_BC.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtCofins_BC.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtCofins_BC.HabilitarValorNegativo = false;
            this.txtCofins_BC.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtCofins_BC.Location = new System.Drawing.Point(136, 83);
            this.txtCofins_BC.Mask = "999999999.99";
            this.txtCofins_BC.Name = "txtCofins_BC";
            this.txtCofins_BC.PromptChar = ' ';
            this.txtCofins_BC.QuantidadeCasasDecimais = 2;
            this.txtCofins_BC.Size = new System.Drawing.Size(100, 22);
            this.txtCofins_BC.TabIndex = 18;
            this.txtCofins_BC.Text = "        000";
            this.txtCofins_BC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCofins_BC.TextAnterior = null;
            // 
            // txtCofins_Cst
            // 
            this.txtCofins_Cst.Location = new System.Drawing.Point(136, 25);
            this.txtCofins_Cst.MaxLength = 2;
            this.txtCofins_Cst.Name = "txtCofins_Cst";
            this.txtCofins_Cst.Size = new System.Drawing.Size(33, 22);
            this.txtCofins_Cst.TabIndex = 17;
            this.txtCofins_Cst.TextAnterior = null;
            // 
            // ntLabel30
            // 
            this.ntLabel30.AutoSize = true;
            this.ntLabel30.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel30.Location = new System.Drawing.Point(23, 115);
            this.ntLabel30.Name = "ntLabel30";
            this.ntLabel30.Size = new System.Drawing.Size(107, 14);
            this.ntLabel30.TabIndex = 16;
            this.ntLabel30.Text = "Alíquota COFINS";
            // 
            // ntLabel31
            // 
            this.ntLabel31.AutoSize = true;
            this.ntLabel31.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel31.Location = new System.Drawing.Point(59, 86);
            this.ntLabel31.Name = "ntLabel31";
            this.ntLabel31.Size = new System.Drawing.Size(71, 14);
            this.ntLabel31.TabIndex = 15;
            this.ntLabel31.Text = "BC COFINS";
            // 
            // ntLabel32
            // 
            this.ntLabel32.AutoSize = true;
            this.ntLabel32.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel32.Location = new System.Drawing.Point(52, 28);
            this.ntLabel32.Name = "ntLabel32";
            this.ntLabel32.Size = new System.Drawing.Size(78, 14);
            this.ntLabel32.TabIndex = 14;
            this.ntLabel32.Text = "CST COFINS";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.txtDifal_vIcmsUfRemet);
            this.tabPage8.Controls.Add(this.ntLabel47);
            this.tabPage8.Controls.Add(this.txtDifal_vIcmsUfDest);
            this.tabPage8.Controls.Add(this.ntLabel46);
            this.tabPage8.Controls.Add(this.txtDifal_vFcpUfDest);
            this.tabPage8.Controls.Add(this.ntLabel45);
            this.tabPage8.Controls.Add(this.txtDifal_pIcmsInterPart);
            this.tabPage8.Controls.Add(this.txtDifal_pIcmsInter);
            this.tabPage8.Controls.Add(this.txtDifal_pIcmsUfDest);
            this.tabPage8.Controls.Add(this.txtDifal_pFcpUfDest);
            this.tabPage8.Controls.Add(this.txtDifal_vBcFcpUfDest);
            this.tabPage8.Controls.Add(this.txtDifal_vBcUfDest);
            this.tabPage8.Controls.Add(this.ntLabel44);
            this.tabPage8.Controls.Add(this.ntLabel43);
            this.tabPage8.Controls.Add(this.ntLabel42);
            this.tabPage8.Controls.Add(this.ntLabel41);
            this.tabPage8.Controls.Add(this.ntLabel40);
            this.tabPage8.Controls.Add(this.ntLabel39);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(669, 379);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "ICMS para UF Destino";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // txtDifal_vIcmsUfRemet
            // 
            this.txtDifal_vIcmsUfRemet.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfRemet.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfRemet.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfRemet.HabilitarValorNegativo = false;
            this.txtDifal_vIcmsUfRemet.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_vIcmsUfRemet.Location = new System.Drawing.Point(554, 192);
            this.txtDifal_vIcmsUfRemet.Mask = "999999999.99";
            this.txtDifal_vIcmsUfRemet.Name = "txtDifal_vIcmsUfRemet";
            this.txtDifal_vIcmsUfRemet.PromptChar = ' ';
            this.txtDifal_vIcmsUfRemet.QuantidadeCasasDecimais = 2;
            this.txtDifal_vIcmsUfRemet.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_vIcmsUfRemet.TabIndex = 30;
            this.txtDifal_vIcmsUfRemet.Text = "        000";
            this.txtDifal_vIcmsUfRemet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_vIcmsUfRemet.TextAnterior = null;
            // 
            // ntLabel47
            // 
            this.ntLabel47.AutoSize = true;
            this.ntLabel47.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel47.Location = new System.Drawing.Point(378, 195);
            this.ntLabel47.Name = "ntLabel47";
            this.ntLabel47.Size = new System.Drawing.Size(170, 14);
            this.ntLabel47.TabIndex = 29;
            this.ntLabel47.Text = "Val. ICMS da UF remetente";
            // 
            // txtDifal_vIcmsUfDest
            // 
            this.txtDifal_vIcmsUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_vIcmsUfDest.HabilitarValorNegativo = false;
            this.txtDifal_vIcmsUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_vIcmsUfDest.Location = new System.Drawing.Point(554, 161);
            this.txtDifal_vIcmsUfDest.Mask = "999999999.99";
            this.txtDifal_vIcmsUfDest.Name = "txtDifal_vIcmsUfDest";
            this.txtDifal_vIcmsUfDest.PromptChar = ' ';
            this.txtDifal_vIcmsUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_vIcmsUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_vIcmsUfDest.TabIndex = 28;
            this.txtDifal_vIcmsUfDest.Text = "        000";
            this.txtDifal_vIcmsUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_vIcmsUfDest.TextAnterior = null;
            // 
            // ntLabel46
            // 
            this.ntLabel46.AutoSize = true;
            this.ntLabel46.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel46.Location = new System.Drawing.Point(396, 164);
            this.ntLabel46.Name = "ntLabel46";
            this.ntLabel46.Size = new System.Drawing.Size(152, 14);
            this.ntLabel46.TabIndex = 27;
            this.ntLabel46.Text = "Val. ICMS da UF destino";
            // 
            // txtDifal_vFcpUfDest
            // 
            this.txtDifal_vFcpUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_vFcpUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_vFcpUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_vFcpUfDest.HabilitarValorNegativo = false;
            this.txtDifal_vFcpUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_vFcpUfDest.Location = new System.Drawing.Point(554, 77);
            this.txtDifal_vFcpUfDest.Mask = "999999999.99";
            this.txtDifal_vFcpUfDest.Name = "txtDifal_vFcpUfDest";
            this.txtDifal_vFcpUfDest.PromptChar = ' ';
            this.txtDifal_vFcpUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_vFcpUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_vFcpUfDest.TabIndex = 26;
            this.txtDifal_vFcpUfDest.Text = "        000";
            this.txtDifal_vFcpUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_vFcpUfDest.TextAnterior = null;
            // 
            // ntLabel45
            // 
            this.ntLabel45.AutoSize = true;
            this.ntLabel45.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel45.Location = new System.Drawing.Point(437, 80);
            this.ntLabel45.Name = "ntLabel45";
            this.ntLabel45.Size = new System.Drawing.Size(111, 14);
            this.ntLabel45.TabIndex = 25;
            this.ntLabel45.Text = "Val. ICMS do FCP";
            // 
            // txtDifal_pIcmsInterPart
            // 
            this.txtDifal_pIcmsInterPart.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInterPart.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInterPart.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInterPart.HabilitarValorNegativo = false;
            this.txtDifal_pIcmsInterPart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_pIcmsInterPart.Location = new System.Drawing.Point(270, 161);
            this.txtDifal_pIcmsInterPart.Mask = "999999999.99";
            this.txtDifal_pIcmsInterPart.Name = "txtDifal_pIcmsInterPart";
            this.txtDifal_pIcmsInterPart.PromptChar = ' ';
            this.txtDifal_pIcmsInterPart.QuantidadeCasasDecimais = 2;
            this.txtDifal_pIcmsInterPart.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_pIcmsInterPart.TabIndex = 24;
            this.txtDifal_pIcmsInterPart.Text = "        000";
            this.txtDifal_pIcmsInterPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_pIcmsInterPart.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtDifal_pIcmsInterPart, "Percentual de ICMS Interestadual para a UF de destino:\t\r\n  - 40% em 2016;  \t\r\n " +
        " - 60% em 2017;\r\n  - 80% em 2018;\r\n  - 100% a partir de 2019.");
            // 
            // txtDifal_pIcmsInter
            // 
            this.txtDifal_pIcmsInter.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInter.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInter.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsInter.HabilitarValorNegativo = false;
            this.txtDifal_pIcmsInter.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_pIcmsInter.Location = new System.Drawing.Point(270, 133);
            this.txtDifal_pIcmsInter.Mask = "999999999.99";
            this.txtDifal_pIcmsInter.Name = "txtDifal_pIcmsInter";
            this.txtDifal_pIcmsInter.PromptChar = ' ';
            this.txtDifal_pIcmsInter.QuantidadeCasasDecimais = 2;
            this.txtDifal_pIcmsInter.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_pIcmsInter.TabIndex = 23;
            this.txtDifal_pIcmsInter.Text = "        000";
            this.txtDifal_pIcmsInter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_pIcmsInter.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtDifal_pIcmsInter, resources.GetString("txtDifal_pIcmsInter.ToolTip"));
            // 
            // txtDifal_pIcmsUfDest
            // 
            this.txtDifal_pIcmsUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_pIcmsUfDest.HabilitarValorNegativo = false;
            this.txtDifal_pIcmsUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_pIcmsUfDest.Location = new System.Drawing.Point(270, 105);
            this.txtDifal_pIcmsUfDest.Mask = "999999999.99";
            this.txtDifal_pIcmsUfDest.Name = "txtDifal_pIcmsUfDest";
            this.txtDifal_pIcmsUfDest.PromptChar = ' ';
            this.txtDifal_pIcmsUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_pIcmsUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_pIcmsUfDest.TabIndex = 22;
            this.txtDifal_pIcmsUfDest.Text = "        000";
            this.txtDifal_pIcmsUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_pIcmsUfDest.TextAnterior = null;
            // 
            // txtDifal_pFcpUfDest
            // 
            this.txtDifal_pFcpUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_pFcpUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_pFcpUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_pFcpUfDest.HabilitarValorNegativo = false;
            this.txtDifal_pFcpUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_pFcpUfDest.Location = new System.Drawing.Point(270, 77);
            this.txtDifal_pFcpUfDest.Mask = "999999999.99";
            this.txtDifal_pFcpUfDest.Name = "txtDifal_pFcpUfDest";
            this.txtDifal_pFcpUfDest.PromptChar = ' ';
            this.txtDifal_pFcpUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_pFcpUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_pFcpUfDest.TabIndex = 21;
            this.txtDifal_pFcpUfDest.Text = "        000";
            this.txtDifal_pFcpUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_pFcpUfDest.TextAnterior = null;
            this.toolTip1.SetToolTip(this.txtDifal_pFcpUfDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF. \t\r\nNota: Percentual máximo de 2%, " +
        "conforme a legislação. \t\r\n\r\n");
            // 
            // txtDifal_vBcFcpUfDest
            // 
            this.txtDifal_vBcFcpUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_vBcFcpUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_vBcFcpUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_vBcFcpUfDest.HabilitarValorNegativo = false;
            this.txtDifal_vBcFcpUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_vBcFcpUfDest.Location = new System.Drawing.Point(270, 49);
            this.txtDifal_vBcFcpUfDest.Mask = "999999999.99";
            this.txtDifal_vBcFcpUfDest.Name = "txtDifal_vBcFcpUfDest";
            this.txtDifal_vBcFcpUfDest.PromptChar = ' ';
            this.txtDifal_vBcFcpUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_vBcFcpUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_vBcFcpUfDest.TabIndex = 20;
            this.txtDifal_vBcFcpUfDest.Text = "        000";
            this.txtDifal_vBcFcpUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_vBcFcpUfDest.TextAnterior = null;
            // 
            // txtDifal_vBcUfDest
            // 
            this.txtDifal_vBcUfDest.ColorOnFocus = System.Drawing.Color.Empty;
            this.txtDifal_vBcUfDest.CorFonteNegativo = System.Drawing.Color.Empty;
            this.txtDifal_vBcUfDest.CorFontePositivo = System.Drawing.Color.Empty;
            this.txtDifal_vBcUfDest.HabilitarValorNegativo = false;
            this.txtDifal_vBcUfDest.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDifal_vBcUfDest.Location = new System.Drawing.Point(270, 21);
            this.txtDifal_vBcUfDest.Mask = "999999999.99";
            this.txtDifal_vBcUfDest.Name = "txtDifal_vBcUfDest";
            this.txtDifal_vBcUfDest.PromptChar = ' ';
            this.txtDifal_vBcUfDest.QuantidadeCasasDecimais = 2;
            this.txtDifal_vBcUfDest.Size = new System.Drawing.Size(100, 22);
            this.txtDifal_vBcUfDest.TabIndex = 19;
            this.txtDifal_vBcUfDest.Text = "        000";
            this.txtDifal_vBcUfDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifal_vBcUfDest.TextAnterior = null;
            // 
            // ntLabel44
            // 
            this.ntLabel44.AutoSize = true;
            this.ntLabel44.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel44.Location = new System.Drawing.Point(74, 164);
            this.ntLabel44.Name = "ntLabel44";
            this.ntLabel44.Size = new System.Drawing.Size(190, 14);
            this.ntLabel44.TabIndex = 5;
            this.ntLabel44.Text = "% de partilha para UF destino";
            // 
            // ntLabel43
            // 
            this.ntLabel43.AutoSize = true;
            this.ntLabel43.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel43.Location = new System.Drawing.Point(9, 136);
            this.ntLabel43.Name = "ntLabel43";
            this.ntLabel43.Size = new System.Drawing.Size(255, 14);
            this.ntLabel43.TabIndex = 4;
            this.ntLabel43.Text = "Alíquota interestadual das UF envolvidas";
            // 
            // ntLabel42
            // 
            this.ntLabel42.AutoSize = true;
            this.ntLabel42.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel42.Location = new System.Drawing.Point(70, 108);
            this.ntLabel42.Name = "ntLabel42";
            this.ntLabel42.Size = new System.Drawing.Size(194, 14);
            this.ntLabel42.TabIndex = 3;
            this.ntLabel42.Text = "Alíquota interna da UF destino";
            // 
            // ntLabel41
            // 
            this.ntLabel41.AutoSize = true;
            this.ntLabel41.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel41.Location = new System.Drawing.Point(92, 80);
            this.ntLabel41.Name = "ntLabel41";
            this.ntLabel41.Size = new System.Drawing.Size(172, 14);
            this.ntLabel41.TabIndex = 2;
            this.ntLabel41.Text = "% do ICMS relativo ao FCP";
            // 
            // ntLabel40
            // 
            this.ntLabel40.AutoSize = true;
            this.ntLabel40.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel40.Location = new System.Drawing.Point(128, 52);
            this.ntLabel40.Name = "ntLabel40";
            this.ntLabel40.Size = new System.Drawing.Size(136, 14);
            this.ntLabel40.TabIndex = 1;
            this.ntLabel40.Text = "BC FCP na UF destino";
            // 
            // ntLabel39
            // 
            this.ntLabel39.AutoSize = true;
            this.ntLabel39.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel39.Location = new System.Drawing.Point(137, 24);
            this.ntLabel39.Name = "ntLabel39";
            this.ntLabel39.Size = new System.Drawing.Size(127, 14);
            this.ntLabel39.TabIndex = 0;
            this.ntLabel39.Text = "BC ICMS UF destino";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.txt_nItemPed);
            this.tabPage7.Controls.Add(this.ntLabel58);
            this.tabPage7.Controls.Add(this.txt_xPed);
            this.tabPage7.Controls.Add(this.ntLabel57);
            this.tabPage7.Controls.Add(this.ntLabel56);
            this.tabPage7.Controls.Add(this.ntShape4);
            this.tabPage7.Controls.Add(this.txtInfAdicional);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(689, 418);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Inf. Adicional";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // txt_nItemPed
            // 
            this.txt_nItemPed.Location = new System.Drawing.Point(220, 228);
            this.txt_nItemPed.Name = "txt_nItemPed";
            this.txt_nItemPed.Size = new System.Drawing.Size(60, 22);
            this.txt_nItemPed.TabIndex = 6;
            this.txt_nItemPed.TextAnterior = null;
            // 
            // ntLabel58
            // 
            this.ntLabel58.AutoSize = true;
            this.ntLabel58.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel58.Location = new System.Drawing.Point(20, 231);
            this.ntLabel58.Name = "ntLabel58";
            this.ntLabel58.Size = new System.Drawing.Size(176, 14);
            this.ntLabel58.TabIndex = 5;
            this.ntLabel58.Text = "Item do Pedido de Compra:";
            // 
            // txt_xPed
            // 
            this.txt_xPed.Location = new System.Drawing.Point(220, 200);
            this.txt_xPed.Name = "txt_xPed";
            this.txt_xPed.Size = new System.Drawing.Size(217, 22);
            this.txt_xPed.TabIndex = 4;
            this.txt_xPed.TextAnterior = null;
            // 
            // ntLabel57
            // 
            this.ntLabel57.AutoSize = true;
            this.ntLabel57.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel57.Location = new System.Drawing.Point(20, 203);
            this.ntLabel57.Name = "ntLabel57";
            this.ntLabel57.Size = new System.Drawing.Size(194, 14);
            this.ntLabel57.TabIndex = 3;
            this.ntLabel57.Text = "Número do Pedido de Compra:";
            // 
            // ntLabel56
            // 
            this.ntLabel56.AutoSize = true;
            this.ntLabel56.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel56.Location = new System.Drawing.Point(20, 175);
            this.ntLabel56.Name = "ntLabel56";
            this.ntLabel56.Size = new System.Drawing.Size(133, 14);
            this.ntLabel56.TabIndex = 2;
            this.ntLabel56.Text = " Informação do B2B ";
            // 
            // ntShape4
            // 
            this.ntShape4.BackColor = System.Drawing.Color.Transparent;
            this.ntShape4.CausesValidation = false;
            this.ntShape4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ntShape4.Location = new System.Drawing.Point(6, 182);
            this.ntShape4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ntShape4.Name = "ntShape4";
            this.ntShape4.Size = new System.Drawing.Size(517, 95);
            this.ntShape4.TabIndex = 1;
            this.ntShape4.TabStop = false;
            // 
            // txtInfAdicional
            // 
            this.txtInfAdicional.Location = new System.Drawing.Point(6, 28);
            this.txtInfAdicional.MaxLength = 500;
            this.txtInfAdicional.Multiline = true;
            this.txtInfAdicional.Name = "txtInfAdicional";
            this.txtInfAdicional.Size = new System.Drawing.Size(677, 127);
            this.txtInfAdicional.TabIndex = 0;
            this.txtInfAdicional.TextAnterior = null;
            // 
            // txtOrigem
            // 
            this.txtOrigem.Location = new System.Drawing.Point(568, 52);
            this.txtOrigem.MaxLength = 1;
            this.txtOrigem.Name = "txtOrigem";
            this.txtOrigem.Size = new System.Drawing.Size(19, 22);
            this.txtOrigem.TabIndex = 9;
            this.txtOrigem.TextAnterior = null;
            this.txtOrigem.Validated += new System.EventHandler(this.txtOrigem_Validated);
            // 
            // ntLabel13
            // 
            this.ntLabel13.AutoSize = true;
            this.ntLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel13.Location = new System.Drawing.Point(512, 56);
            this.ntLabel13.Name = "ntLabel13";
            this.ntLabel13.Size = new System.Drawing.Size(50, 14);
            this.ntLabel13.TabIndex = 8;
            this.ntLabel13.Text = "Origem";
            // 
            // txtCfop
            // 
            this.txtCfop.Location = new System.Drawing.Point(448, 52);
            this.txtCfop.Name = "txtCfop";
            this.txtCfop.Size = new System.Drawing.Size(58, 22);
            this.txtCfop.TabIndex = 7;
            this.txtCfop.TextAnterior = null;
            // 
            // ntLabel7
            // 
            this.ntLabel7.AutoSize = true;
            this.ntLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel7.Location = new System.Drawing.Point(404, 56);
            this.ntLabel7.Name = "ntLabel7";
            this.ntLabel7.Size = new System.Drawing.Size(38, 14);
            this.ntLabel7.TabIndex = 6;
            this.ntLabel7.Text = "CFOP";
            // 
            // txtCST_CSOSN
            // 
            this.txtCST_CSOSN.Location = new System.Drawing.Point(677, 52);
            this.txtCST_CSOSN.MaxLength = 3;
            this.txtCST_CSOSN.Name = "txtCST_CSOSN";
            this.txtCST_CSOSN.Size = new System.Drawing.Size(31, 22);
            this.txtCST_CSOSN.TabIndex = 11;
            this.txtCST_CSOSN.TextAnterior = null;
            this.txtCST_CSOSN.Validated += new System.EventHandler(this.txtCST_CSOSN_Validated);
            // 
            // ntLabel14
            // 
            this.ntLabel14.AutoSize = true;
            this.ntLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel14.Location = new System.Drawing.Point(593, 56);
            this.ntLabel14.Name = "ntLabel14";
            this.ntLabel14.Size = new System.Drawing.Size(78, 14);
            this.ntLabel14.TabIndex = 10;
            this.ntLabel14.Text = "CST/CSOSN";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.Location = new System.Drawing.Point(654, 529);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(55, 25);
            this.cmdOk.TabIndex = 11;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.Location = new System.Drawing.Point(578, 529);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 25);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.TabStop = false;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtCodBar
            // 
            this.txtCodBar.Location = new System.Drawing.Point(12, 26);
            this.txtCodBar.Name = "txtCodBar";
            this.txtCodBar.Size = new System.Drawing.Size(116, 22);
            this.txtCodBar.TabIndex = 1;
            this.txtCodBar.TextAnterior = null;
            this.txtCodBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodBar_KeyDown);
            this.txtCodBar.Validated += new System.EventHandler(this.txtCodBar_Validated);
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(12, 9);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(50, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Código";
            // 
            // ntLabel6
            // 
            this.ntLabel6.AutoSize = true;
            this.ntLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel6.Location = new System.Drawing.Point(134, 9);
            this.ntLabel6.Name = "ntLabel6";
            this.ntLabel6.Size = new System.Drawing.Size(64, 14);
            this.ntLabel6.TabIndex = 2;
            this.ntLabel6.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescricao.Location = new System.Drawing.Point(137, 26);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(571, 22);
            this.txtDescricao.TabIndex = 3;
            this.txtDescricao.TextAnterior = null;
            // 
            // chkAutomatico
            // 
            this.chkAutomatico.AutoSize = true;
            this.chkAutomatico.Location = new System.Drawing.Point(137, 54);
            this.chkAutomatico.Name = "chkAutomatico";
            this.chkAutomatico.Size = new System.Drawing.Size(145, 18);
            this.chkAutomatico.TabIndex = 5;
            this.chkAutomatico.TabStop = false;
            this.chkAutomatico.Text = "Cálculo Automático";
            this.chkAutomatico.UseVisualStyleBackColor = true;
            // 
            // chkIsGtin
            // 
            this.chkIsGtin.AutoSize = true;
            this.chkIsGtin.Location = new System.Drawing.Point(12, 54);
            this.chkIsGtin.Name = "chkIsGtin";
            this.chkIsGtin.Size = new System.Drawing.Size(54, 18);
            this.chkIsGtin.TabIndex = 4;
            this.chkIsGtin.TabStop = false;
            this.chkIsGtin.Text = "GTIN";
            this.chkIsGtin.UseVisualStyleBackColor = true;
            // 
            // frmProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 562);
            this.Controls.Add(this.chkIsGtin);
            this.Controls.Add(this.chkAutomatico);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.ntLabel6);
            this.Controls.Add(this.txtCodBar);
            this.Controls.Add(this.ntLabel1);
            this.Controls.Add(this.txtCfop);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.ntFrame1);
            this.Controls.Add(this.ntLabel7);
            this.Controls.Add(this.ntLabel14);
            this.Controls.Add(this.txtCST_CSOSN);
            this.Controls.Add(this.ntLabel13);
            this.Controls.Add(this.txtOrigem);
            this.EnterProximoCampo = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(737, 510);
            this.Name = "frmProduto";
            this.SempreEditando = true;
            this.ShowInTaskbar = false;
            this.Text = "Produto / Serviço";
            this.Load += new System.EventHandler(this.frmProduto_Load);
            this.ntFrame1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DecimaisQuantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DecimaisValor)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ntFrame2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
