using FennoTra.Class;
using NtClass.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class EditorNFe
    {
        #region "Windows Form Designer generated code "

        private void InitializeComponent()
        {
            nfeEndereco enderecoDestinatario = new nfeEndereco();
            nfeEndereco enderecoLocalEntrega = new nfeEndereco();
            nfeEndereco enderecoEmitente = new nfeEndereco();
            tabPage8 = new TabPage();
            txtTotalProdutos = new ntTextNumber();
            ntLabel81 = new ntLabel();
            txtTotalIcms = new ntTextNumber();
            ntLabel82 = new ntLabel();
            txtTotalBcIcms = new ntTextNumber();
            ntLabel83 = new ntLabel();
            txtTotalIpiDevolvido = new ntTextNumber();
            ntLabel71 = new ntLabel();
            txtTotalFcp = new ntTextNumber();
            ntLabel67 = new ntLabel();
            txtTotalCofins = new ntTextNumber();
            ntLabel68 = new ntLabel();
            txtTotalPis = new ntTextNumber();
            ntLabel69 = new ntLabel();
            txtTotalIpi = new ntTextNumber();
            ntLabel70 = new ntLabel();
            txtTotalDespesas = new ntTextNumber();
            ntLabel66 = new ntLabel();
            txtTotalDescontos = new ntTextNumber();
            ntLabel63 = new ntLabel();
            txtTotalSeguro = new ntTextNumber();
            ntLabel64 = new ntLabel();
            txtTotalFrete = new ntTextNumber();
            ntLabel65 = new ntLabel();
            txtTotalFcpST = new ntTextNumber();
            ntLabel62 = new ntLabel();
            txtTotalIcmsST = new ntTextNumber();
            ntLabel61 = new ntLabel();
            txtTotalBcIcmsST = new ntTextNumber();
            ntLabel60 = new ntLabel();
            txtTotalNota = new ntTextNumber();
            ntLabel72 = new ntLabel();
            tabNotasRef = new TabPage();
            cmdDeleteNotaRef = new ntButton();
            cmdAddEcfRef = new ntButton();
            cmdAddChaveNFe = new ntButton();
            txtEcfCOO = new ntTextNumber();
            ntLabel35 = new ntLabel();
            txtEcfSeq = new ntTextNumber();
            ntLabel36 = new ntLabel();
            ntLabel57 = new ntLabel();
            txtChaveNFeRef = new ntText();
            ntLabel58 = new ntLabel();
            ntLabel59 = new ntLabel();
            grdNotaRef = new ntGrid();
            NotaRef = new DataGridViewTextBoxColumn();
            tabPage7 = new TabPage();
            txtInformacaoContribuinteAUTO = new ntText();
            txtInformacaoContribuinte = new ntText();
            ntLabel55 = new ntLabel();
            txtInformacaoFisco = new ntText();
            ntLabel54 = new ntLabel();
            tabPage6 = new TabPage();
            txtCobranca_DescontoFatura = new ntTextNumber();
            ntLabel75 = new ntLabel();
            txtCobranca_TotalPago = new ntTextNumber();
            ntLabel74 = new ntLabel();
            txtCobranca_Troco = new ntTextNumber();
            ntLabel73 = new ntLabel();
            cmdDeletePagamento = new ntButton();
            cmdAddPagamento = new ntButton();
            cmdDeleteDuplicata = new ntButton();
            cmdAddDuplicata = new ntButton();
            ntLabel34 = new ntLabel();
            ntLabel10 = new ntLabel();
            cmbFormaPgto = new ntComboBox();
            ntLabel56 = new ntLabel();
            grdPagamentos = new ntGrid();
            FormaPgto = new DataGridViewTextBoxColumn();
            ValorPgto = new DataGridViewTextBoxColumn();
            grdDuplicatas = new ntGrid();
            NumeroDuplicata = new DataGridViewTextBoxColumn();
            DataVencimento = new DataGridViewTextBoxColumn();
            Valor = new DataGridViewTextBoxColumn();
            ntLabel53 = new ntLabel();
            ntShape4 = new ntShape();
            txtCobranca_ValorLiqFatura = new ntTextNumber();
            ntLabel52 = new ntLabel();
            txtCobrancaDesconto = new ntTextNumber();
            ntLabel51 = new ntLabel();
            txtCobranca_ValorOrigFatura = new ntTextNumber();
            ntLabel50 = new ntLabel();
            txtCobrancaFatura = new ntText();
            ntLabel49 = new ntLabel();
            ntShape5 = new ntShape();
            ntShape2 = new ntShape();
            tabPage5 = new TabPage();
            ntLabel84 = new ntLabel();
            ntLabel48 = new ntLabel();
            txtTranspDespesas = new ntTextNumber();
            ntLabel46 = new ntLabel();
            txtTranspSeguro = new ntTextNumber();
            ntLabel47 = new ntLabel();
            txtTranspPesoLiquido = new ntTextNumber();
            ntLabel45 = new ntLabel();
            txtTranspPesoBruto = new ntTextNumber();
            ntLabel44 = new ntLabel();
            txtTranspNumeracao = new ntText();
            ntLabel43 = new ntLabel();
            txtTranspMarca = new ntText();
            ntLabel42 = new ntLabel();
            txtTranspEspecie = new ntText();
            ntLabel41 = new ntLabel();
            txtTranspQuantidade = new ntTextNumber();
            ntLabel40 = new ntLabel();
            ntLabel39 = new ntLabel();
            txtTranspValorFrete = new ntTextNumber();
            cmbTranspModalidadeFrete = new ntComboBox();
            ntLabel38 = new ntLabel();
            ntLabel37 = new ntLabel();
            txtVeiculoPlaca = new ntMaskedTextBox();
            txtVeiculoRNTC = new ntText();
            ntLabel32 = new ntLabel();
            txtVeiculoUF = new ntText();
            ntLabel31 = new ntLabel();
            ntLabel30 = new ntLabel();
            txtTranspMunicipio = new ntText();
            ntLabel29 = new ntLabel();
            txtTranspUF = new ntText();
            ntLabel28 = new ntLabel();
            txtTranspLogradouro = new ntText();
            ntLabel27 = new ntLabel();
            txtTranspIE = new ntText();
            txtTranspNomeRazao = new ntText();
            ntLabel25 = new ntLabel();
            ntLabel26 = new ntLabel();
            txtTranspCpfCnpj = new ntMaskedTextBox();
            ntShape1 = new ntShape();
            ntShape3 = new ntShape();
            tabPage3 = new TabPage();
            ntFrame2 = new ntFrame();
            tabPage10 = new System.Windows.Forms.TabPage();
            ucEnderecoDestinatario = new ucEndereco();
            tabPage11 = new System.Windows.Forms.TabPage();
            ntLabel88 = new ntLabel();
            txtEntregaEmail = new ntText();
            ntLabel87 = new ntLabel();
            txtEntregaInscricaoEstadual = new ntText();
            ntLabel86 = new ntLabel();
            ntLabel33 = new ntLabel();
            txtEntregaNomeRazao = new ntText();
            txtEntregaCpfCnpj = new ntMaskedTextBox();
            ucLocalEntrega = new ucEndereco();
            ntLabel6 = new ntLabel();
            cmbConsumidorFinal = new ntComboBox();
            txtDestEmail = new ntText();
            txtDestSuframa = new ntText();
            txtDestInscricaoMunicipal = new ntText();
            txtDestInscricaoEstadual = new ntText();
            ntLabel24 = new ntLabel();
            ntLabel23 = new ntLabel();
            ntLabel21 = new ntLabel();
            ntLabel22 = new ntLabel();
            cmbDestTipoContribuinte = new ntComboBox();
            ntLabel20 = new ntLabel();
            tabPage2 = new TabPage();
            ucEnderecoEmitente = new ucEndereco();
            txtEmitenteIESubst = new ntText();
            txtEmitenteCNAE = new ntText();
            txtEmitenteIM = new ntText();
            txtEmitenteIE = new ntText();
            txtEmitenteFantasia = new ntText();
            txtEmitenteRazao = new ntText();
            ntLabel18 = new ntLabel();
            ntLabel17 = new ntLabel();
            txtEmitenteCRT = new ntMaskedTextBox();
            ntLabel16 = new ntLabel();
            ntLabel15 = new ntLabel();
            ntLabel14 = new ntLabel();
            ntLabel13 = new ntLabel();
            ntLabel12 = new ntLabel();
            txtEmitenteCNPJ = new ntMaskedTextBox();
            ntLabel11 = new ntLabel();
            tabPage1 = new TabPage();
            txtNomeIntermediador = new ntText();
            txtIdIntermediador = new ntText();
            label1 = new Label();
            cmdOrcamento = new ntButton();
            txtNomeVendedor = new ntText();
            txtCodVendedor = new ntText();
            lblCodVendedor = new ntLabel();
            ntLabel85 = new ntLabel();
            txtOperacaoFiscal = new ntText();
            cmdBuscaOperacaoFiscal = new ntButton();
            cmdImport = new ntButton();
            cmdDeleteItem = new ntButton();
            cmdAddItem = new ntButton();
            grdProdutos = new ntGrid();
            SeqItem = new DataGridViewTextBoxColumn();
            Codigo = new DataGridViewTextBoxColumn();
            Descricao = new DataGridViewTextBoxColumn();
            NCM = new DataGridViewTextBoxColumn();
            CEST = new DataGridViewTextBoxColumn();
            CFOP = new DataGridViewTextBoxColumn();
            Unid = new DataGridViewTextBoxColumn();
            Qtd = new DataGridViewTextBoxColumn();
            Unitario = new DataGridViewTextBoxColumn();
            Total = new DataGridViewTextBoxColumn();
            AliqICMS = new DataGridViewTextBoxColumn();
            BcICMS = new DataGridViewTextBoxColumn();
            AliqIPI = new DataGridViewTextBoxColumn();
            txtNaturezaOperacao = new ntText();
            txtSerie = new ntText();
            ntLabel9 = new ntLabel();
            cmbFinalidadeEmissao = new ntComboBox();
            ntLabel8 = new ntLabel();
            cmbAtendimento = new ntComboBox();
            ntLabel4 = new ntLabel();
            txtDataEmissao = new ntTextDateTime();
            ntLabel3 = new ntLabel();
            txtNumero = new ntMaskedTextBox();
            ntLabel2 = new ntLabel();
            ntLabel1 = new ntLabel();
            abas = new ntFrame();
            tabDetalhes = new TabPage();
            cmdVerificarStatus = new ntButton();
            grdErros = new ntGrid();
            DescricaoErro = new DataGridViewTextBoxColumn();
            txtDataHoraAutorizacao = new ntText();
            cmdCancelarNFe = new ntButton();
            cmdAddCartaCorrecao = new ntButton();
            grdCartaCorrecao = new ntGrid();
            Seq = new DataGridViewTextBoxColumn();
            Texto = new DataGridViewTextBoxColumn();
            ntLabel80 = new ntLabel();
            txtMotivoCancelamento = new ntText();
            ntLabel79 = new ntLabel();
            txtChaveCancelamento = new ntText();
            ntLabel78 = new ntLabel();
            ntLabel77 = new ntLabel();
            txtChaveNFe = new ntText();
            ntLabel76 = new ntLabel();
            ntLabel5 = new ntLabel();
            cmbTipoDocumento = new ntComboBox();
            txtDestCpfCnpj = new ntMaskedTextBox();
            lblDestinatario = new ntLabel();
            txtDestNomeRazao = new ntText();
            ntLabel19 = new ntLabel();
            ntLabel7 = new ntLabel();
            cmbDestino = new ntComboBox();
            cmdSalvar = new ntButton();
            cmdHomologar = new ntButton();
            cmdEmitir = new ntButton();
            cmdArquivos = new ntButton();
            tabPage8.SuspendLayout();
            tabNotasRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdNotaRef).BeginInit();
            tabPage7.SuspendLayout();
            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdPagamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdDuplicatas).BeginInit();
            tabPage5.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.Windows.Forms.Control)ntFrame2).SuspendLayout();
            tabPage10.SuspendLayout();
            tabPage11.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdProdutos).BeginInit();
            ((System.Windows.Forms.Control)abas).SuspendLayout();
            tabDetalhes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdErros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdCartaCorrecao).BeginInit();
            SuspendLayout();
            // 
            // tabPage8
            // 
            tabPage8.BackColor = SystemColors.Control;
            tabPage8.Controls.Add(txtTotalProdutos);
            tabPage8.Controls.Add(ntLabel81);
            tabPage8.Controls.Add(txtTotalIcms);
            tabPage8.Controls.Add(ntLabel82);
            tabPage8.Controls.Add(txtTotalBcIcms);
            tabPage8.Controls.Add(ntLabel83);
            tabPage8.Controls.Add(txtTotalIpiDevolvido);
            tabPage8.Controls.Add(ntLabel71);
            tabPage8.Controls.Add(txtTotalFcp);
            tabPage8.Controls.Add(ntLabel67);
            tabPage8.Controls.Add(txtTotalCofins);
            tabPage8.Controls.Add(ntLabel68);
            tabPage8.Controls.Add(txtTotalPis);
            tabPage8.Controls.Add(ntLabel69);
            tabPage8.Controls.Add(txtTotalIpi);
            tabPage8.Controls.Add(ntLabel70);
            tabPage8.Controls.Add(txtTotalDespesas);
            tabPage8.Controls.Add(ntLabel66);
            tabPage8.Controls.Add(txtTotalDescontos);
            tabPage8.Controls.Add(ntLabel63);
            tabPage8.Controls.Add(txtTotalSeguro);
            tabPage8.Controls.Add(ntLabel64);
            tabPage8.Controls.Add(txtTotalFrete);
            tabPage8.Controls.Add(ntLabel65);
            tabPage8.Controls.Add(txtTotalFcpST);
            tabPage8.Controls.Add(ntLabel62);
            tabPage8.Controls.Add(txtTotalIcmsST);
            tabPage8.Controls.Add(ntLabel61);
            tabPage8.Controls.Add(txtTotalBcIcmsST);
            tabPage8.Controls.Add(ntLabel60);
            tabPage8.Location = new Point(4, 23);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new Padding(3);
            tabPage8.Size = new Size(802, 335);
            tabPage8.TabIndex = 7;
            tabPage8.Text = "Totais";
            // 
            // txtTotalProdutos
            // 
            txtTotalProdutos.ColorOnFocus = Color.Empty;
            txtTotalProdutos.CorFonteNegativo = Color.Empty;
            txtTotalProdutos.CorFontePositivo = Color.Empty;
            txtTotalProdutos.HabilitarValorNegativo = false;
            txtTotalProdutos.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalProdutos.Location = new Point(318, 58);
            txtTotalProdutos.Mask = "999999999.99";
            txtTotalProdutos.Name = "txtTotalProdutos";
            txtTotalProdutos.PromptChar = ' ';
            txtTotalProdutos.QuantidadeCasasDecimais = 2;
            txtTotalProdutos.Size = new Size(100, 22);
            txtTotalProdutos.TabIndex = 29;
            txtTotalProdutos.Text = "        000";
            txtTotalProdutos.TextAlign = HorizontalAlignment.Right;
            txtTotalProdutos.TextAnterior = null;
            // 
            // ntLabel81
            // 
            ntLabel81.AutoSize = true;
            ntLabel81.BackColor = Color.Transparent;
            ntLabel81.Location = new Point(315, 41);
            ntLabel81.Name = "ntLabel81";
            ntLabel81.Size = new Size(125, 14);
            ntLabel81.TabIndex = 28;
            ntLabel81.Text = "Total dos Produtos";
            // 
            // txtTotalIcms
            // 
            txtTotalIcms.ColorOnFocus = Color.Empty;
            txtTotalIcms.CorFonteNegativo = Color.Empty;
            txtTotalIcms.CorFontePositivo = Color.Empty;
            txtTotalIcms.HabilitarValorNegativo = false;
            txtTotalIcms.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalIcms.Location = new Point(172, 58);
            txtTotalIcms.Mask = "999999999.99";
            txtTotalIcms.Name = "txtTotalIcms";
            txtTotalIcms.PromptChar = ' ';
            txtTotalIcms.QuantidadeCasasDecimais = 2;
            txtTotalIcms.Size = new Size(100, 22);
            txtTotalIcms.TabIndex = 27;
            txtTotalIcms.Text = "        000";
            txtTotalIcms.TextAlign = HorizontalAlignment.Right;
            txtTotalIcms.TextAnterior = null;
            // 
            // ntLabel82
            // 
            ntLabel82.AutoSize = true;
            ntLabel82.BackColor = Color.Transparent;
            ntLabel82.Location = new Point(169, 41);
            ntLabel82.Name = "ntLabel82";
            ntLabel82.Size = new Size(94, 14);
            ntLabel82.TabIndex = 26;
            ntLabel82.Text = "Total do ICMS";
            // 
            // txtTotalBcIcms
            // 
            txtTotalBcIcms.ColorOnFocus = Color.Empty;
            txtTotalBcIcms.CorFonteNegativo = Color.Empty;
            txtTotalBcIcms.CorFontePositivo = Color.Empty;
            txtTotalBcIcms.HabilitarValorNegativo = false;
            txtTotalBcIcms.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalBcIcms.Location = new Point(26, 58);
            txtTotalBcIcms.Mask = "999999999.99";
            txtTotalBcIcms.Name = "txtTotalBcIcms";
            txtTotalBcIcms.PromptChar = ' ';
            txtTotalBcIcms.QuantidadeCasasDecimais = 2;
            txtTotalBcIcms.Size = new Size(100, 22);
            txtTotalBcIcms.TabIndex = 25;
            txtTotalBcIcms.Text = "        000";
            txtTotalBcIcms.TextAlign = HorizontalAlignment.Right;
            txtTotalBcIcms.TextAnterior = null;
            // 
            // ntLabel83
            // 
            ntLabel83.AutoSize = true;
            ntLabel83.BackColor = Color.Transparent;
            ntLabel83.Location = new Point(23, 41);
            ntLabel83.Name = "ntLabel83";
            ntLabel83.Size = new Size(114, 14);
            ntLabel83.TabIndex = 24;
            ntLabel83.Text = "Total BC do ICMS";
            // 
            // txtTotalIpiDevolvido
            // 
            txtTotalIpiDevolvido.ColorOnFocus = Color.Empty;
            txtTotalIpiDevolvido.CorFonteNegativo = Color.Empty;
            txtTotalIpiDevolvido.CorFontePositivo = Color.Empty;
            txtTotalIpiDevolvido.HabilitarValorNegativo = false;
            txtTotalIpiDevolvido.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalIpiDevolvido.Location = new Point(610, 223);
            txtTotalIpiDevolvido.Mask = "999999999.99";
            txtTotalIpiDevolvido.Name = "txtTotalIpiDevolvido";
            txtTotalIpiDevolvido.PromptChar = ' ';
            txtTotalIpiDevolvido.QuantidadeCasasDecimais = 2;
            txtTotalIpiDevolvido.Size = new Size(100, 22);
            txtTotalIpiDevolvido.TabIndex = 23;
            txtTotalIpiDevolvido.Text = "        000";
            txtTotalIpiDevolvido.TextAlign = HorizontalAlignment.Right;
            txtTotalIpiDevolvido.TextAnterior = null;
            // 
            // ntLabel71
            // 
            ntLabel71.AutoSize = true;
            ntLabel71.BackColor = Color.Transparent;
            ntLabel71.Location = new Point(607, 206);
            ntLabel71.Name = "ntLabel71";
            ntLabel71.Size = new Size(123, 14);
            ntLabel71.TabIndex = 22;
            ntLabel71.Text = "Total IPI devolvido";
            // 
            // txtTotalFcp
            // 
            txtTotalFcp.ColorOnFocus = Color.Empty;
            txtTotalFcp.CorFonteNegativo = Color.Empty;
            txtTotalFcp.CorFontePositivo = Color.Empty;
            txtTotalFcp.HabilitarValorNegativo = false;
            txtTotalFcp.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalFcp.Location = new Point(464, 223);
            txtTotalFcp.Mask = "999999999.99";
            txtTotalFcp.Name = "txtTotalFcp";
            txtTotalFcp.PromptChar = ' ';
            txtTotalFcp.QuantidadeCasasDecimais = 2;
            txtTotalFcp.Size = new Size(100, 22);
            txtTotalFcp.TabIndex = 21;
            txtTotalFcp.Text = "        000";
            txtTotalFcp.TextAlign = HorizontalAlignment.Right;
            txtTotalFcp.TextAnterior = null;
            // 
            // ntLabel67
            // 
            ntLabel67.AutoSize = true;
            ntLabel67.BackColor = Color.Transparent;
            ntLabel67.Location = new Point(461, 206);
            ntLabel67.Name = "ntLabel67";
            ntLabel67.Size = new Size(84, 14);
            ntLabel67.TabIndex = 20;
            ntLabel67.Text = "Total do FCP";
            // 
            // txtTotalCofins
            // 
            txtTotalCofins.ColorOnFocus = Color.Empty;
            txtTotalCofins.CorFonteNegativo = Color.Empty;
            txtTotalCofins.CorFontePositivo = Color.Empty;
            txtTotalCofins.HabilitarValorNegativo = false;
            txtTotalCofins.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalCofins.Location = new Point(318, 223);
            txtTotalCofins.Mask = "999999999.99";
            txtTotalCofins.Name = "txtTotalCofins";
            txtTotalCofins.PromptChar = ' ';
            txtTotalCofins.QuantidadeCasasDecimais = 2;
            txtTotalCofins.Size = new Size(100, 22);
            txtTotalCofins.TabIndex = 19;
            txtTotalCofins.Text = "        000";
            txtTotalCofins.TextAlign = HorizontalAlignment.Right;
            txtTotalCofins.TextAnterior = null;
            // 
            // ntLabel68
            // 
            ntLabel68.AutoSize = true;
            ntLabel68.BackColor = Color.Transparent;
            ntLabel68.Location = new Point(315, 206);
            ntLabel68.Name = "ntLabel68";
            ntLabel68.Size = new Size(106, 14);
            ntLabel68.TabIndex = 18;
            ntLabel68.Text = "Total do COFINS";
            // 
            // txtTotalPis
            // 
            txtTotalPis.ColorOnFocus = Color.Empty;
            txtTotalPis.CorFonteNegativo = Color.Empty;
            txtTotalPis.CorFontePositivo = Color.Empty;
            txtTotalPis.HabilitarValorNegativo = false;
            txtTotalPis.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalPis.Location = new Point(172, 223);
            txtTotalPis.Mask = "999999999.99";
            txtTotalPis.Name = "txtTotalPis";
            txtTotalPis.PromptChar = ' ';
            txtTotalPis.QuantidadeCasasDecimais = 2;
            txtTotalPis.Size = new Size(100, 22);
            txtTotalPis.TabIndex = 17;
            txtTotalPis.Text = "        000";
            txtTotalPis.TextAlign = HorizontalAlignment.Right;
            txtTotalPis.TextAnterior = null;
            // 
            // ntLabel69
            // 
            ntLabel69.AutoSize = true;
            ntLabel69.BackColor = Color.Transparent;
            ntLabel69.Location = new Point(169, 206);
            ntLabel69.Name = "ntLabel69";
            ntLabel69.Size = new Size(83, 14);
            ntLabel69.TabIndex = 16;
            ntLabel69.Text = "Total do PIS";
            // 
            // txtTotalIpi
            // 
            txtTotalIpi.ColorOnFocus = Color.Empty;
            txtTotalIpi.CorFonteNegativo = Color.Empty;
            txtTotalIpi.CorFontePositivo = Color.Empty;
            txtTotalIpi.HabilitarValorNegativo = false;
            txtTotalIpi.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalIpi.Location = new Point(26, 223);
            txtTotalIpi.Mask = "999999999.99";
            txtTotalIpi.Name = "txtTotalIpi";
            txtTotalIpi.PromptChar = ' ';
            txtTotalIpi.QuantidadeCasasDecimais = 2;
            txtTotalIpi.Size = new Size(100, 22);
            txtTotalIpi.TabIndex = 15;
            txtTotalIpi.Text = "        000";
            txtTotalIpi.TextAlign = HorizontalAlignment.Right;
            txtTotalIpi.TextAnterior = null;
            // 
            // ntLabel70
            // 
            ntLabel70.AutoSize = true;
            ntLabel70.BackColor = Color.Transparent;
            ntLabel70.Location = new Point(23, 206);
            ntLabel70.Name = "ntLabel70";
            ntLabel70.Size = new Size(80, 14);
            ntLabel70.TabIndex = 14;
            ntLabel70.Text = "Total do IPI";
            // 
            // txtTotalDespesas
            // 
            txtTotalDespesas.ColorOnFocus = Color.Empty;
            txtTotalDespesas.CorFonteNegativo = Color.Empty;
            txtTotalDespesas.CorFontePositivo = Color.Empty;
            txtTotalDespesas.HabilitarValorNegativo = false;
            txtTotalDespesas.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalDespesas.Location = new Point(464, 168);
            txtTotalDespesas.Mask = "999999999.99";
            txtTotalDespesas.Name = "txtTotalDespesas";
            txtTotalDespesas.PromptChar = ' ';
            txtTotalDespesas.QuantidadeCasasDecimais = 2;
            txtTotalDespesas.Size = new Size(100, 22);
            txtTotalDespesas.TabIndex = 13;
            txtTotalDespesas.Text = "        000";
            txtTotalDespesas.TextAlign = HorizontalAlignment.Right;
            txtTotalDespesas.TextAnterior = null;
            // 
            // ntLabel66
            // 
            ntLabel66.AutoSize = true;
            ntLabel66.BackColor = Color.Transparent;
            ntLabel66.Location = new Point(461, 151);
            ntLabel66.Name = "ntLabel66";
            ntLabel66.Size = new Size(123, 14);
            ntLabel66.TabIndex = 12;
            ntLabel66.Text = "Total das Despesas";
            // 
            // txtTotalDescontos
            // 
            txtTotalDescontos.ColorOnFocus = Color.Empty;
            txtTotalDescontos.CorFonteNegativo = Color.Empty;
            txtTotalDescontos.CorFontePositivo = Color.Empty;
            txtTotalDescontos.HabilitarValorNegativo = false;
            txtTotalDescontos.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalDescontos.Location = new Point(318, 168);
            txtTotalDescontos.Mask = "999999999.99";
            txtTotalDescontos.Name = "txtTotalDescontos";
            txtTotalDescontos.PromptChar = ' ';
            txtTotalDescontos.QuantidadeCasasDecimais = 2;
            txtTotalDescontos.Size = new Size(100, 22);
            txtTotalDescontos.TabIndex = 11;
            txtTotalDescontos.Text = "        000";
            txtTotalDescontos.TextAlign = HorizontalAlignment.Right;
            txtTotalDescontos.TextAnterior = null;
            // 
            // ntLabel63
            // 
            ntLabel63.AutoSize = true;
            ntLabel63.BackColor = Color.Transparent;
            ntLabel63.Location = new Point(315, 151);
            ntLabel63.Name = "ntLabel63";
            ntLabel63.Size = new Size(106, 14);
            ntLabel63.TabIndex = 10;
            ntLabel63.Text = "Total Descontos";
            // 
            // txtTotalSeguro
            // 
            txtTotalSeguro.ColorOnFocus = Color.Empty;
            txtTotalSeguro.CorFonteNegativo = Color.Empty;
            txtTotalSeguro.CorFontePositivo = Color.Empty;
            txtTotalSeguro.HabilitarValorNegativo = false;
            txtTotalSeguro.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalSeguro.Location = new Point(172, 168);
            txtTotalSeguro.Mask = "999999999.99";
            txtTotalSeguro.Name = "txtTotalSeguro";
            txtTotalSeguro.PromptChar = ' ';
            txtTotalSeguro.QuantidadeCasasDecimais = 2;
            txtTotalSeguro.Size = new Size(100, 22);
            txtTotalSeguro.TabIndex = 9;
            txtTotalSeguro.Text = "        000";
            txtTotalSeguro.TextAlign = HorizontalAlignment.Right;
            txtTotalSeguro.TextAnterior = null;
            // 
            // ntLabel64
            // 
            ntLabel64.AutoSize = true;
            ntLabel64.BackColor = Color.Transparent;
            ntLabel64.Location = new Point(169, 151);
            ntLabel64.Name = "ntLabel64";
            ntLabel64.Size = new Size(106, 14);
            ntLabel64.TabIndex = 8;
            ntLabel64.Text = "Total do Seguro";
            // 
            // txtTotalFrete
            // 
            txtTotalFrete.ColorOnFocus = Color.Empty;
            txtTotalFrete.CorFonteNegativo = Color.Empty;
            txtTotalFrete.CorFontePositivo = Color.Empty;
            txtTotalFrete.HabilitarValorNegativo = false;
            txtTotalFrete.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalFrete.Location = new Point(26, 168);
            txtTotalFrete.Mask = "999999999.99";
            txtTotalFrete.Name = "txtTotalFrete";
            txtTotalFrete.PromptChar = ' ';
            txtTotalFrete.QuantidadeCasasDecimais = 2;
            txtTotalFrete.Size = new Size(100, 22);
            txtTotalFrete.TabIndex = 7;
            txtTotalFrete.Text = "        000";
            txtTotalFrete.TextAlign = HorizontalAlignment.Right;
            txtTotalFrete.TextAnterior = null;
            // 
            // ntLabel65
            // 
            ntLabel65.AutoSize = true;
            ntLabel65.BackColor = Color.Transparent;
            ntLabel65.Location = new Point(23, 151);
            ntLabel65.Name = "ntLabel65";
            ntLabel65.Size = new Size(93, 14);
            ntLabel65.TabIndex = 6;
            ntLabel65.Text = "Total do Frete";
            // 
            // txtTotalFcpST
            // 
            txtTotalFcpST.ColorOnFocus = Color.Empty;
            txtTotalFcpST.CorFonteNegativo = Color.Empty;
            txtTotalFcpST.CorFontePositivo = Color.Empty;
            txtTotalFcpST.HabilitarValorNegativo = false;
            txtTotalFcpST.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalFcpST.Location = new Point(318, 113);
            txtTotalFcpST.Mask = "999999999.99";
            txtTotalFcpST.Name = "txtTotalFcpST";
            txtTotalFcpST.PromptChar = ' ';
            txtTotalFcpST.QuantidadeCasasDecimais = 2;
            txtTotalFcpST.Size = new Size(100, 22);
            txtTotalFcpST.TabIndex = 5;
            txtTotalFcpST.Text = "        000";
            txtTotalFcpST.TextAlign = HorizontalAlignment.Right;
            txtTotalFcpST.TextAnterior = null;
            // 
            // ntLabel62
            // 
            ntLabel62.AutoSize = true;
            ntLabel62.BackColor = Color.Transparent;
            ntLabel62.Location = new Point(315, 96);
            ntLabel62.Name = "ntLabel62";
            ntLabel62.Size = new Size(84, 14);
            ntLabel62.TabIndex = 4;
            ntLabel62.Text = "Total FCP-ST";
            // 
            // txtTotalIcmsST
            // 
            txtTotalIcmsST.ColorOnFocus = Color.Empty;
            txtTotalIcmsST.CorFonteNegativo = Color.Empty;
            txtTotalIcmsST.CorFontePositivo = Color.Empty;
            txtTotalIcmsST.HabilitarValorNegativo = false;
            txtTotalIcmsST.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalIcmsST.Location = new Point(172, 113);
            txtTotalIcmsST.Mask = "999999999.99";
            txtTotalIcmsST.Name = "txtTotalIcmsST";
            txtTotalIcmsST.PromptChar = ' ';
            txtTotalIcmsST.QuantidadeCasasDecimais = 2;
            txtTotalIcmsST.Size = new Size(100, 22);
            txtTotalIcmsST.TabIndex = 3;
            txtTotalIcmsST.Text = "        000";
            txtTotalIcmsST.TextAlign = HorizontalAlignment.Right;
            txtTotalIcmsST.TextAnterior = null;
            // 
            // ntLabel61
            // 
            ntLabel61.AutoSize = true;
            ntLabel61.BackColor = Color.Transparent;
            ntLabel61.Location = new Point(169, 96);
            ntLabel61.Name = "ntLabel61";
            ntLabel61.Size = new Size(114, 14);
            ntLabel61.TabIndex = 2;
            ntLabel61.Text = "Total do ICMS-ST";
            // 
            // txtTotalBcIcmsST
            // 
            txtTotalBcIcmsST.ColorOnFocus = Color.Empty;
            txtTotalBcIcmsST.CorFonteNegativo = Color.Empty;
            txtTotalBcIcmsST.CorFontePositivo = Color.Empty;
            txtTotalBcIcmsST.HabilitarValorNegativo = false;
            txtTotalBcIcmsST.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalBcIcmsST.Location = new Point(26, 113);
            txtTotalBcIcmsST.Mask = "999999999.99";
            txtTotalBcIcmsST.Name = "txtTotalBcIcmsST";
            txtTotalBcIcmsST.PromptChar = ' ';
            txtTotalBcIcmsST.QuantidadeCasasDecimais = 2;
            txtTotalBcIcmsST.Size = new Size(100, 22);
            txtTotalBcIcmsST.TabIndex = 1;
            txtTotalBcIcmsST.Text = "        000";
            txtTotalBcIcmsST.TextAlign = HorizontalAlignment.Right;
            txtTotalBcIcmsST.TextAnterior = null;
            // 
            // ntLabel60
            // 
            ntLabel60.AutoSize = true;
            ntLabel60.BackColor = Color.Transparent;
            ntLabel60.Location = new Point(23, 96);
            ntLabel60.Name = "ntLabel60";
            ntLabel60.Size = new Size(134, 14);
            ntLabel60.TabIndex = 0;
            ntLabel60.Text = "Total BC do ICMS-ST";
            // 
            // txtTotalNota
            // 
            txtTotalNota.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotalNota.ColorOnFocus = Color.Empty;
            txtTotalNota.CorFonteNegativo = Color.Empty;
            txtTotalNota.CorFontePositivo = Color.Empty;
            txtTotalNota.HabilitarValorNegativo = false;
            txtTotalNota.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTotalNota.Location = new Point(708, 441);
            txtTotalNota.Mask = "999999999.99";
            txtTotalNota.Name = "txtTotalNota";
            txtTotalNota.PromptChar = ' ';
            txtTotalNota.QuantidadeCasasDecimais = 2;
            txtTotalNota.Size = new Size(100, 22);
            txtTotalNota.TabIndex = 11;
            txtTotalNota.Text = "        000";
            txtTotalNota.TextAlign = HorizontalAlignment.Right;
            txtTotalNota.TextAnterior = null;
            // 
            // ntLabel72
            // 
            ntLabel72.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ntLabel72.AutoSize = true;
            ntLabel72.BackColor = Color.Transparent;
            ntLabel72.Location = new Point(597, 444);
            ntLabel72.Name = "ntLabel72";
            ntLabel72.Size = new Size(105, 14);
            ntLabel72.TabIndex = 10;
            ntLabel72.Text = "TOTAL DA NOTA";
            // 
            // tabNotasRef
            // 
            tabNotasRef.BackColor = SystemColors.Control;
            tabNotasRef.Controls.Add(cmdDeleteNotaRef);
            tabNotasRef.Controls.Add(cmdAddEcfRef);
            tabNotasRef.Controls.Add(cmdAddChaveNFe);
            tabNotasRef.Controls.Add(txtEcfCOO);
            tabNotasRef.Controls.Add(ntLabel35);
            tabNotasRef.Controls.Add(txtEcfSeq);
            tabNotasRef.Controls.Add(ntLabel36);
            tabNotasRef.Controls.Add(ntLabel57);
            tabNotasRef.Controls.Add(txtChaveNFeRef);
            tabNotasRef.Controls.Add(ntLabel58);
            tabNotasRef.Controls.Add(ntLabel59);
            tabNotasRef.Controls.Add(grdNotaRef);
            tabNotasRef.Location = new Point(4, 23);
            tabNotasRef.Name = "tabNotasRef";
            tabNotasRef.Padding = new Padding(3);
            tabNotasRef.Size = new Size(802, 335);
            tabNotasRef.TabIndex = 8;
            tabNotasRef.Text = "Notas Ref.";
            tabNotasRef.Enter += new EventHandler(tabNotasRef_Enter);
            // 
            // cmdDeleteNotaRef
            // 
            cmdDeleteNotaRef.Location = new Point(551, 16);
            cmdDeleteNotaRef.Name = "cmdDeleteNotaRef";
            cmdDeleteNotaRef.Size = new Size(25, 25);
            cmdDeleteNotaRef.TabIndex = 1;
            cmdDeleteNotaRef.Text = "-";
            cmdDeleteNotaRef.UseVisualStyleBackColor = true;
            cmdDeleteNotaRef.Click += new EventHandler(cmdDeleteNotaRef_Click);
            // 
            // cmdAddEcfRef
            // 
            cmdAddEcfRef.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdAddEcfRef.Location = new Point(240, 274);
            cmdAddEcfRef.Name = "cmdAddEcfRef";
            cmdAddEcfRef.Size = new Size(25, 25);
            cmdAddEcfRef.TabIndex = 11;
            cmdAddEcfRef.Text = "+";
            cmdAddEcfRef.UseVisualStyleBackColor = true;
            cmdAddEcfRef.Click += new EventHandler(cmdAddEcfRef_Click);
            // 
            // cmdAddChaveNFe
            // 
            cmdAddChaveNFe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdAddChaveNFe.Location = new Point(551, 204);
            cmdAddChaveNFe.Name = "cmdAddChaveNFe";
            cmdAddChaveNFe.Size = new Size(25, 25);
            cmdAddChaveNFe.TabIndex = 5;
            cmdAddChaveNFe.Text = "+";
            cmdAddChaveNFe.UseVisualStyleBackColor = true;
            cmdAddChaveNFe.Click += new EventHandler(cmdAddChaveNFe_Click);
            // 
            // txtEcfCOO
            // 
            txtEcfCOO.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtEcfCOO.ColorOnFocus = Color.Empty;
            txtEcfCOO.CorFonteNegativo = Color.Empty;
            txtEcfCOO.CorFontePositivo = Color.Empty;
            txtEcfCOO.HabilitarValorNegativo = false;
            txtEcfCOO.InsertKeyMode = InsertKeyMode.Overwrite;
            txtEcfCOO.Location = new Point(152, 276);
            txtEcfCOO.Mask = "999999999";
            txtEcfCOO.Name = "txtEcfCOO";
            txtEcfCOO.PromptChar = ' ';
            txtEcfCOO.QuantidadeCasasDecimais = 0;
            txtEcfCOO.Size = new Size(82, 22);
            txtEcfCOO.TabIndex = 10;
            txtEcfCOO.Text = "        0";
            txtEcfCOO.TextAlign = HorizontalAlignment.Right;
            txtEcfCOO.TextAnterior = null;
            // 
            // ntLabel35
            // 
            ntLabel35.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel35.AutoSize = true;
            ntLabel35.BackColor = Color.Transparent;
            ntLabel35.Location = new Point(113, 279);
            ntLabel35.Name = "ntLabel35";
            ntLabel35.Size = new Size(33, 14);
            ntLabel35.TabIndex = 9;
            ntLabel35.Text = "COO";
            // 
            // txtEcfSeq
            // 
            txtEcfSeq.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtEcfSeq.ColorOnFocus = Color.Empty;
            txtEcfSeq.CorFonteNegativo = Color.Empty;
            txtEcfSeq.CorFontePositivo = Color.Empty;
            txtEcfSeq.HabilitarValorNegativo = false;
            txtEcfSeq.InsertKeyMode = InsertKeyMode.Overwrite;
            txtEcfSeq.Location = new Point(72, 276);
            txtEcfSeq.Mask = "999999999";
            txtEcfSeq.Name = "txtEcfSeq";
            txtEcfSeq.PromptChar = ' ';
            txtEcfSeq.QuantidadeCasasDecimais = 0;
            txtEcfSeq.Size = new Size(35, 22);
            txtEcfSeq.TabIndex = 8;
            txtEcfSeq.Text = "        0";
            txtEcfSeq.TextAlign = HorizontalAlignment.Right;
            txtEcfSeq.TextAnterior = null;
            // 
            // ntLabel36
            // 
            ntLabel36.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel36.AutoSize = true;
            ntLabel36.BackColor = Color.Transparent;
            ntLabel36.Location = new Point(7, 279);
            ntLabel36.Name = "ntLabel36";
            ntLabel36.Size = new Size(59, 14);
            ntLabel36.TabIndex = 7;
            ntLabel36.Text = "Seq. ECF";
            // 
            // ntLabel57
            // 
            ntLabel57.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel57.AutoSize = true;
            ntLabel57.BackColor = Color.Transparent;
            ntLabel57.Location = new Point(6, 253);
            ntLabel57.Name = "ntLabel57";
            ntLabel57.Size = new Size(110, 14);
            ntLabel57.TabIndex = 6;
            ntLabel57.Text = "Cupom Fiscal ECF";
            // 
            // txtChaveNFeRef
            // 
            txtChaveNFeRef.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtChaveNFeRef.Location = new Point(56, 206);
            txtChaveNFeRef.Name = "txtChaveNFeRef";
            txtChaveNFeRef.Size = new Size(489, 22);
            txtChaveNFeRef.TabIndex = 4;
            txtChaveNFeRef.TextAnterior = null;
            // 
            // ntLabel58
            // 
            ntLabel58.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel58.AutoSize = true;
            ntLabel58.BackColor = Color.Transparent;
            ntLabel58.Location = new Point(6, 209);
            ntLabel58.Name = "ntLabel58";
            ntLabel58.Size = new Size(44, 14);
            ntLabel58.TabIndex = 3;
            ntLabel58.Text = "Chave";
            // 
            // ntLabel59
            // 
            ntLabel59.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel59.AutoSize = true;
            ntLabel59.BackColor = Color.Transparent;
            ntLabel59.Location = new Point(6, 179);
            ntLabel59.Name = "ntLabel59";
            ntLabel59.Size = new Size(135, 14);
            ntLabel59.TabIndex = 2;
            ntLabel59.Text = "Nota Fiscal Eletrônica";
            // 
            // grdNotaRef
            // 
            grdNotaRef.AllowUserToAddRows = false;
            grdNotaRef.AllowUserToDeleteRows = false;
            grdNotaRef.AllowUserToOrderColumns = true;
            grdNotaRef.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grdNotaRef.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdNotaRef.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdNotaRef.BackgroundColor = Color.White;
            grdNotaRef.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdNotaRef.Columns.AddRange(new DataGridViewColumn[] { NotaRef });
            grdNotaRef.Location = new Point(6, 16);
            grdNotaRef.MultiSelect = false;
            grdNotaRef.Name = "grdNotaRef";
            grdNotaRef.ReadOnly = true;
            grdNotaRef.RowHeadersWidth = 25;
            grdNotaRef.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdNotaRef.Size = new Size(539, 150);
            grdNotaRef.TabIndex = 0;
            grdNotaRef.DoubleClick += new EventHandler(grdNotaRef_DoubleClick);
            // 
            // NotaRef
            // 
            NotaRef.HeaderText = "Nota Ref.";
            NotaRef.Name = "NotaRef";
            NotaRef.ReadOnly = true;
            NotaRef.Width = 90;
            // 
            // tabPage7
            // 
            tabPage7.BackColor = SystemColors.Control;
            tabPage7.Controls.Add(txtInformacaoContribuinteAUTO);
            tabPage7.Controls.Add(txtInformacaoContribuinte);
            tabPage7.Controls.Add(ntLabel55);
            tabPage7.Controls.Add(txtInformacaoFisco);
            tabPage7.Controls.Add(ntLabel54);
            tabPage7.Location = new Point(4, 23);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(802, 335);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "Informações";
            // 
            // txtInformacaoContribuinteAUTO
            // 
            txtInformacaoContribuinteAUTO.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtInformacaoContribuinteAUTO.Location = new Point(6, 260);
            txtInformacaoContribuinteAUTO.Multiline = true;
            txtInformacaoContribuinteAUTO.Name = "txtInformacaoContribuinteAUTO";
            txtInformacaoContribuinteAUTO.ReadOnly = true;
            txtInformacaoContribuinteAUTO.Size = new Size(732, 52);
            txtInformacaoContribuinteAUTO.TabIndex = 4;
            txtInformacaoContribuinteAUTO.TextAnterior = null;
            // 
            // txtInformacaoContribuinte
            // 
            txtInformacaoContribuinte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtInformacaoContribuinte.Location = new Point(6, 144);
            txtInformacaoContribuinte.Multiline = true;
            txtInformacaoContribuinte.Name = "txtInformacaoContribuinte";
            txtInformacaoContribuinte.Size = new Size(732, 110);
            txtInformacaoContribuinte.TabIndex = 3;
            txtInformacaoContribuinte.TextAnterior = null;
            // 
            // ntLabel55
            // 
            ntLabel55.AutoSize = true;
            ntLabel55.BackColor = Color.Transparent;
            ntLabel55.Location = new Point(6, 127);
            ntLabel55.Name = "ntLabel55";
            ntLabel55.Size = new Size(365, 14);
            ntLabel55.TabIndex = 2;
            ntLabel55.Text = "Informações complementares de interesse do contribuinte";
            // 
            // txtInformacaoFisco
            // 
            txtInformacaoFisco.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtInformacaoFisco.Location = new Point(6, 42);
            txtInformacaoFisco.Multiline = true;
            txtInformacaoFisco.Name = "txtInformacaoFisco";
            txtInformacaoFisco.Size = new Size(732, 68);
            txtInformacaoFisco.TabIndex = 1;
            txtInformacaoFisco.TextAnterior = null;
            // 
            // ntLabel54
            // 
            ntLabel54.AutoSize = true;
            ntLabel54.BackColor = Color.Transparent;
            ntLabel54.Location = new Point(6, 25);
            ntLabel54.Name = "ntLabel54";
            ntLabel54.Size = new Size(276, 14);
            ntLabel54.TabIndex = 0;
            ntLabel54.Text = "Informações adicionais de interesse do fisco";
            // 
            // tabPage6
            // 
            tabPage6.BackColor = SystemColors.Control;
            tabPage6.Controls.Add(txtCobranca_DescontoFatura);
            tabPage6.Controls.Add(ntLabel75);
            tabPage6.Controls.Add(txtCobranca_TotalPago);
            tabPage6.Controls.Add(ntLabel74);
            tabPage6.Controls.Add(txtCobranca_Troco);
            tabPage6.Controls.Add(ntLabel73);
            tabPage6.Controls.Add(cmdDeletePagamento);
            tabPage6.Controls.Add(cmdAddPagamento);
            tabPage6.Controls.Add(cmdDeleteDuplicata);
            tabPage6.Controls.Add(cmdAddDuplicata);
            tabPage6.Controls.Add(ntLabel34);
            tabPage6.Controls.Add(ntLabel10);
            tabPage6.Controls.Add(cmbFormaPgto);
            tabPage6.Controls.Add(ntLabel56);
            tabPage6.Controls.Add(grdPagamentos);
            tabPage6.Controls.Add(grdDuplicatas);
            tabPage6.Controls.Add(ntLabel53);
            tabPage6.Controls.Add(ntShape4);
            tabPage6.Controls.Add(txtCobranca_ValorLiqFatura);
            tabPage6.Controls.Add(ntLabel52);
            tabPage6.Controls.Add(txtCobrancaDesconto);
            tabPage6.Controls.Add(ntLabel51);
            tabPage6.Controls.Add(txtCobranca_ValorOrigFatura);
            tabPage6.Controls.Add(ntLabel50);
            tabPage6.Controls.Add(txtCobrancaFatura);
            tabPage6.Controls.Add(ntLabel49);
            tabPage6.Controls.Add(ntShape5);
            tabPage6.Controls.Add(ntShape2);
            tabPage6.Location = new Point(4, 23);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(802, 335);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Cobrança";
            // 
            // txtCobranca_DescontoFatura
            // 
            txtCobranca_DescontoFatura.ColorOnFocus = Color.Empty;
            txtCobranca_DescontoFatura.CorFonteNegativo = Color.Empty;
            txtCobranca_DescontoFatura.CorFontePositivo = Color.Empty;
            txtCobranca_DescontoFatura.HabilitarValorNegativo = false;
            txtCobranca_DescontoFatura.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobranca_DescontoFatura.Location = new Point(558, 86);
            txtCobranca_DescontoFatura.Mask = "999999999.99";
            txtCobranca_DescontoFatura.Name = "txtCobranca_DescontoFatura";
            txtCobranca_DescontoFatura.PromptChar = ' ';
            txtCobranca_DescontoFatura.QuantidadeCasasDecimais = 2;
            txtCobranca_DescontoFatura.Size = new Size(100, 22);
            txtCobranca_DescontoFatura.TabIndex = 20;
            txtCobranca_DescontoFatura.Text = "        000";
            txtCobranca_DescontoFatura.TextAlign = HorizontalAlignment.Right;
            txtCobranca_DescontoFatura.TextAnterior = null;
            // 
            // ntLabel75
            // 
            ntLabel75.AutoSize = true;
            ntLabel75.BackColor = Color.Transparent;
            ntLabel75.Location = new Point(9, 42);
            ntLabel75.Name = "ntLabel75";
            ntLabel75.Size = new Size(65, 14);
            ntLabel75.TabIndex = 2;
            ntLabel75.Text = "Desconto";
            // 
            // txtCobranca_TotalPago
            // 
            txtCobranca_TotalPago.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtCobranca_TotalPago.ColorOnFocus = Color.Empty;
            txtCobranca_TotalPago.CorFonteNegativo = Color.Empty;
            txtCobranca_TotalPago.CorFontePositivo = Color.Empty;
            txtCobranca_TotalPago.HabilitarValorNegativo = false;
            txtCobranca_TotalPago.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobranca_TotalPago.Location = new Point(258, 253);
            txtCobranca_TotalPago.Mask = "999999999.99";
            txtCobranca_TotalPago.Name = "txtCobranca_TotalPago";
            txtCobranca_TotalPago.PromptChar = ' ';
            txtCobranca_TotalPago.QuantidadeCasasDecimais = 2;
            txtCobranca_TotalPago.Size = new Size(100, 22);
            txtCobranca_TotalPago.TabIndex = 10;
            txtCobranca_TotalPago.Text = "        000";
            txtCobranca_TotalPago.TextAlign = HorizontalAlignment.Right;
            txtCobranca_TotalPago.TextAnterior = null;
            // 
            // ntLabel74
            // 
            ntLabel74.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel74.AutoSize = true;
            ntLabel74.BackColor = Color.Transparent;
            ntLabel74.Location = new Point(255, 236);
            ntLabel74.Name = "ntLabel74";
            ntLabel74.Size = new Size(73, 14);
            ntLabel74.TabIndex = 9;
            ntLabel74.Text = "Total Pago";
            // 
            // txtCobranca_Troco
            // 
            txtCobranca_Troco.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtCobranca_Troco.ColorOnFocus = Color.Empty;
            txtCobranca_Troco.CorFonteNegativo = Color.Empty;
            txtCobranca_Troco.CorFontePositivo = Color.Empty;
            txtCobranca_Troco.HabilitarValorNegativo = false;
            txtCobranca_Troco.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobranca_Troco.Location = new Point(258, 295);
            txtCobranca_Troco.Mask = "999999999.99";
            txtCobranca_Troco.Name = "txtCobranca_Troco";
            txtCobranca_Troco.PromptChar = ' ';
            txtCobranca_Troco.QuantidadeCasasDecimais = 2;
            txtCobranca_Troco.Size = new Size(100, 22);
            txtCobranca_Troco.TabIndex = 12;
            txtCobranca_Troco.Text = "        000";
            txtCobranca_Troco.TextAlign = HorizontalAlignment.Right;
            txtCobranca_Troco.TextAnterior = null;
            // 
            // ntLabel73
            // 
            ntLabel73.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ntLabel73.AutoSize = true;
            ntLabel73.BackColor = Color.Transparent;
            ntLabel73.Location = new Point(265, 278);
            ntLabel73.Name = "ntLabel73";
            ntLabel73.Size = new Size(41, 14);
            ntLabel73.TabIndex = 11;
            ntLabel73.Text = "Troco";
            // 
            // cmdDeletePagamento
            // 
            cmdDeletePagamento.Location = new Point(258, 198);
            cmdDeletePagamento.Name = "cmdDeletePagamento";
            cmdDeletePagamento.Size = new Size(25, 25);
            cmdDeletePagamento.TabIndex = 8;
            cmdDeletePagamento.Text = "-";
            cmdDeletePagamento.UseVisualStyleBackColor = true;
            cmdDeletePagamento.Click += new EventHandler(cmdDeletePagamento_Click);
            // 
            // cmdAddPagamento
            // 
            cmdAddPagamento.Location = new Point(258, 167);
            cmdAddPagamento.Name = "cmdAddPagamento";
            cmdAddPagamento.Size = new Size(25, 25);
            cmdAddPagamento.TabIndex = 7;
            cmdAddPagamento.Text = "+";
            cmdAddPagamento.UseVisualStyleBackColor = true;
            cmdAddPagamento.Click += new EventHandler(cmdAddPagamento_Click);
            // 
            // cmdDeleteDuplicata
            // 
            cmdDeleteDuplicata.Location = new Point(740, 198);
            cmdDeleteDuplicata.Name = "cmdDeleteDuplicata";
            cmdDeleteDuplicata.Size = new Size(25, 25);
            cmdDeleteDuplicata.TabIndex = 27;
            cmdDeleteDuplicata.Text = "-";
            cmdDeleteDuplicata.UseVisualStyleBackColor = true;
            cmdDeleteDuplicata.Click += new EventHandler(cmdDeleteDuplicata_Click);
            // 
            // cmdAddDuplicata
            // 
            cmdAddDuplicata.Location = new Point(740, 167);
            cmdAddDuplicata.Name = "cmdAddDuplicata";
            cmdAddDuplicata.Size = new Size(25, 25);
            cmdAddDuplicata.TabIndex = 26;
            cmdAddDuplicata.Text = "+";
            cmdAddDuplicata.UseVisualStyleBackColor = true;
            cmdAddDuplicata.Click += new EventHandler(cmdAddDuplicata_Click);
            // 
            // ntLabel34
            // 
            ntLabel34.AutoSize = true;
            ntLabel34.BackColor = Color.Transparent;
            ntLabel34.Location = new Point(398, 3);
            ntLabel34.Name = "ntLabel34";
            ntLabel34.Size = new Size(63, 14);
            ntLabel34.TabIndex = 13;
            ntLabel34.Text = " FATURA ";
            // 
            // ntLabel10
            // 
            ntLabel10.AutoSize = true;
            ntLabel10.BackColor = Color.Transparent;
            ntLabel10.Location = new Point(9, 14);
            ntLabel10.Name = "ntLabel10";
            ntLabel10.Size = new Size(82, 14);
            ntLabel10.TabIndex = 0;
            ntLabel10.Text = "Forma Pgto.";
            // 
            // cmbFormaPgto
            // 
            cmbFormaPgto.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFormaPgto.FormattingEnabled = true;
            cmbFormaPgto.Location = new Point(97, 11);
            cmbFormaPgto.Name = "cmbFormaPgto";
            cmbFormaPgto.Size = new Size(125, 22);
            cmbFormaPgto.TabIndex = 1;
            // 
            // ntLabel56
            // 
            ntLabel56.AutoSize = true;
            ntLabel56.BackColor = Color.Transparent;
            ntLabel56.Location = new Point(19, 141);
            ntLabel56.Name = "ntLabel56";
            ntLabel56.Size = new Size(91, 14);
            ntLabel56.TabIndex = 4;
            ntLabel56.Text = " PAGAMENTO ";
            // 
            // grdPagamentos
            // 
            grdPagamentos.AllowUserToAddRows = false;
            grdPagamentos.AllowUserToDeleteRows = false;
            grdPagamentos.AllowUserToOrderColumns = true;
            grdPagamentos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grdPagamentos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdPagamentos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdPagamentos.BackgroundColor = Color.White;
            grdPagamentos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdPagamentos.Columns.AddRange(new DataGridViewColumn[] { FormaPgto, ValorPgto });
            grdPagamentos.Location = new Point(12, 167);
            grdPagamentos.MultiSelect = false;
            grdPagamentos.Name = "grdPagamentos";
            grdPagamentos.ReadOnly = true;
            grdPagamentos.RowHeadersWidth = 25;
            grdPagamentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdPagamentos.Size = new Size(240, 150);
            grdPagamentos.TabIndex = 6;
            grdPagamentos.DoubleClick += new EventHandler(grdPagamentos_DoubleClick);
            // 
            // FormaPgto
            // 
            FormaPgto.HeaderText = "Forma Pgto.";
            FormaPgto.Name = "FormaPgto";
            FormaPgto.ReadOnly = true;
            FormaPgto.Width = 107;
            // 
            // ValorPgto
            // 
            ValorPgto.HeaderText = "Valor";
            ValorPgto.Name = "ValorPgto";
            ValorPgto.ReadOnly = true;
            ValorPgto.Width = 63;
            // 
            // grdDuplicatas
            // 
            grdDuplicatas.AllowUserToAddRows = false;
            grdDuplicatas.AllowUserToDeleteRows = false;
            grdDuplicatas.AllowUserToOrderColumns = true;
            grdDuplicatas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grdDuplicatas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdDuplicatas.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdDuplicatas.BackgroundColor = Color.White;
            grdDuplicatas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdDuplicatas.Columns.AddRange(new DataGridViewColumn[] { NumeroDuplicata, DataVencimento, Valor });
            grdDuplicatas.Location = new Point(385, 167);
            grdDuplicatas.MultiSelect = false;
            grdDuplicatas.Name = "grdDuplicatas";
            grdDuplicatas.ReadOnly = true;
            grdDuplicatas.RowHeadersWidth = 25;
            grdDuplicatas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdDuplicatas.Size = new Size(349, 150);
            grdDuplicatas.TabIndex = 25;
            grdDuplicatas.DoubleClick += new EventHandler(grdDuplicatas_DoubleClick);
            // 
            // NumeroDuplicata
            // 
            NumeroDuplicata.HeaderText = "Nº da Duplicata";
            NumeroDuplicata.Name = "NumeroDuplicata";
            NumeroDuplicata.ReadOnly = true;
            NumeroDuplicata.Width = 115;
            // 
            // DataVencimento
            // 
            DataVencimento.HeaderText = "Data Vencimento";
            DataVencimento.Name = "DataVencimento";
            DataVencimento.ReadOnly = true;
            DataVencimento.Width = 125;
            // 
            // Valor
            // 
            Valor.HeaderText = "Valor";
            Valor.Name = "Valor";
            Valor.ReadOnly = true;
            Valor.Width = 63;
            // 
            // ntLabel53
            // 
            ntLabel53.AutoSize = true;
            ntLabel53.BackColor = Color.Transparent;
            ntLabel53.Location = new Point(398, 141);
            ntLabel53.Name = "ntLabel53";
            ntLabel53.Size = new Size(93, 14);
            ntLabel53.TabIndex = 23;
            ntLabel53.Text = " DUPLICATAS ";
            // 
            // ntShape4
            // 
            ntShape4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ntShape4.BackColor = Color.Transparent;
            ntShape4.CausesValidation = false;
            ntShape4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntShape4.Location = new Point(385, 147);
            ntShape4.Margin = new Padding(2, 3, 2, 3);
            ntShape4.Name = "ntShape4";
            ntShape4.Size = new Size(407, 3);
            ntShape4.TabIndex = 24;
            ntShape4.TabStop = false;
            // 
            // txtCobranca_ValorLiqFatura
            // 
            txtCobranca_ValorLiqFatura.ColorOnFocus = Color.Empty;
            txtCobranca_ValorLiqFatura.CorFonteNegativo = Color.Empty;
            txtCobranca_ValorLiqFatura.CorFontePositivo = Color.Empty;
            txtCobranca_ValorLiqFatura.HabilitarValorNegativo = false;
            txtCobranca_ValorLiqFatura.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobranca_ValorLiqFatura.Location = new Point(665, 86);
            txtCobranca_ValorLiqFatura.Mask = "999999999.99";
            txtCobranca_ValorLiqFatura.Name = "txtCobranca_ValorLiqFatura";
            txtCobranca_ValorLiqFatura.PromptChar = ' ';
            txtCobranca_ValorLiqFatura.QuantidadeCasasDecimais = 2;
            txtCobranca_ValorLiqFatura.Size = new Size(100, 22);
            txtCobranca_ValorLiqFatura.TabIndex = 22;
            txtCobranca_ValorLiqFatura.Text = "        000";
            txtCobranca_ValorLiqFatura.TextAlign = HorizontalAlignment.Right;
            txtCobranca_ValorLiqFatura.TextAnterior = null;
            // 
            // ntLabel52
            // 
            ntLabel52.AutoSize = true;
            ntLabel52.BackColor = Color.Transparent;
            ntLabel52.Location = new Point(665, 69);
            ntLabel52.Name = "ntLabel52";
            ntLabel52.Size = new Size(87, 14);
            ntLabel52.TabIndex = 21;
            ntLabel52.Text = "Valor Líquido";
            // 
            // txtCobrancaDesconto
            // 
            txtCobrancaDesconto.ColorOnFocus = Color.Empty;
            txtCobrancaDesconto.CorFonteNegativo = Color.Empty;
            txtCobrancaDesconto.CorFontePositivo = Color.Empty;
            txtCobrancaDesconto.HabilitarValorNegativo = false;
            txtCobrancaDesconto.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobrancaDesconto.Location = new Point(97, 39);
            txtCobrancaDesconto.Mask = "999999999.99";
            txtCobrancaDesconto.Name = "txtCobrancaDesconto";
            txtCobrancaDesconto.PromptChar = ' ';
            txtCobrancaDesconto.QuantidadeCasasDecimais = 2;
            txtCobrancaDesconto.Size = new Size(100, 22);
            txtCobrancaDesconto.TabIndex = 3;
            txtCobrancaDesconto.Text = "        000";
            txtCobrancaDesconto.TextAlign = HorizontalAlignment.Right;
            txtCobrancaDesconto.TextAnterior = null;
            // 
            // ntLabel51
            // 
            ntLabel51.AutoSize = true;
            ntLabel51.BackColor = Color.Transparent;
            ntLabel51.Location = new Point(556, 69);
            ntLabel51.Name = "ntLabel51";
            ntLabel51.Size = new Size(65, 14);
            ntLabel51.TabIndex = 19;
            ntLabel51.Text = "Desconto";
            // 
            // txtCobranca_ValorOrigFatura
            // 
            txtCobranca_ValorOrigFatura.ColorOnFocus = Color.Empty;
            txtCobranca_ValorOrigFatura.CorFonteNegativo = Color.Empty;
            txtCobranca_ValorOrigFatura.CorFontePositivo = Color.Empty;
            txtCobranca_ValorOrigFatura.HabilitarValorNegativo = false;
            txtCobranca_ValorOrigFatura.InsertKeyMode = InsertKeyMode.Overwrite;
            txtCobranca_ValorOrigFatura.Location = new Point(452, 86);
            txtCobranca_ValorOrigFatura.Mask = "999999999.99";
            txtCobranca_ValorOrigFatura.Name = "txtCobranca_ValorOrigFatura";
            txtCobranca_ValorOrigFatura.PromptChar = ' ';
            txtCobranca_ValorOrigFatura.QuantidadeCasasDecimais = 2;
            txtCobranca_ValorOrigFatura.Size = new Size(100, 22);
            txtCobranca_ValorOrigFatura.TabIndex = 18;
            txtCobranca_ValorOrigFatura.Text = "        000";
            txtCobranca_ValorOrigFatura.TextAlign = HorizontalAlignment.Right;
            txtCobranca_ValorOrigFatura.TextAnterior = null;
            // 
            // ntLabel50
            // 
            ntLabel50.AutoSize = true;
            ntLabel50.BackColor = Color.Transparent;
            ntLabel50.Location = new Point(449, 69);
            ntLabel50.Name = "ntLabel50";
            ntLabel50.Size = new Size(88, 14);
            ntLabel50.TabIndex = 17;
            ntLabel50.Text = "Valor Original";
            // 
            // txtCobrancaFatura
            // 
            txtCobrancaFatura.Location = new Point(487, 28);
            txtCobrancaFatura.Name = "txtCobrancaFatura";
            txtCobrancaFatura.Size = new Size(278, 22);
            txtCobrancaFatura.TabIndex = 16;
            txtCobrancaFatura.TextAnterior = null;
            // 
            // ntLabel49
            // 
            ntLabel49.AutoSize = true;
            ntLabel49.BackColor = Color.Transparent;
            ntLabel49.Location = new Point(398, 31);
            ntLabel49.Name = "ntLabel49";
            ntLabel49.Size = new Size(83, 14);
            ntLabel49.TabIndex = 15;
            ntLabel49.Text = "Nº da Fatura";
            // 
            // ntShape5
            // 
            ntShape5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ntShape5.BackColor = Color.Transparent;
            ntShape5.CausesValidation = false;
            ntShape5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntShape5.Location = new Point(370, 11);
            ntShape5.Margin = new Padding(2, 3, 2, 3);
            ntShape5.Name = "ntShape5";
            ntShape5.Size = new Size(436, 327);
            ntShape5.TabIndex = 14;
            ntShape5.TabStop = false;
            // 
            // ntShape2
            // 
            ntShape2.BackColor = Color.Transparent;
            ntShape2.CausesValidation = false;
            ntShape2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntShape2.Location = new Point(12, 147);
            ntShape2.Margin = new Padding(2, 3, 2, 3);
            ntShape2.Name = "ntShape2";
            ntShape2.Size = new Size(345, 3);
            ntShape2.TabIndex = 5;
            ntShape2.TabStop = false;
            // 
            // tabPage5
            // 
            tabPage5.AutoScroll = true;
            tabPage5.BackColor = SystemColors.Control;
            tabPage5.Controls.Add(ntLabel84);
            tabPage5.Controls.Add(ntLabel48);
            tabPage5.Controls.Add(txtTranspDespesas);
            tabPage5.Controls.Add(ntLabel46);
            tabPage5.Controls.Add(txtTranspSeguro);
            tabPage5.Controls.Add(ntLabel47);
            tabPage5.Controls.Add(txtTranspPesoLiquido);
            tabPage5.Controls.Add(ntLabel45);
            tabPage5.Controls.Add(txtTranspPesoBruto);
            tabPage5.Controls.Add(ntLabel44);
            tabPage5.Controls.Add(txtTranspNumeracao);
            tabPage5.Controls.Add(ntLabel43);
            tabPage5.Controls.Add(txtTranspMarca);
            tabPage5.Controls.Add(ntLabel42);
            tabPage5.Controls.Add(txtTranspEspecie);
            tabPage5.Controls.Add(ntLabel41);
            tabPage5.Controls.Add(txtTranspQuantidade);
            tabPage5.Controls.Add(ntLabel40);
            tabPage5.Controls.Add(ntLabel39);
            tabPage5.Controls.Add(txtTranspValorFrete);
            tabPage5.Controls.Add(cmbTranspModalidadeFrete);
            tabPage5.Controls.Add(ntLabel38);
            tabPage5.Controls.Add(ntLabel37);
            tabPage5.Controls.Add(txtVeiculoPlaca);
            tabPage5.Controls.Add(txtVeiculoRNTC);
            tabPage5.Controls.Add(ntLabel32);
            tabPage5.Controls.Add(txtVeiculoUF);
            tabPage5.Controls.Add(ntLabel31);
            tabPage5.Controls.Add(ntLabel30);
            tabPage5.Controls.Add(txtTranspMunicipio);
            tabPage5.Controls.Add(ntLabel29);
            tabPage5.Controls.Add(txtTranspUF);
            tabPage5.Controls.Add(ntLabel28);
            tabPage5.Controls.Add(txtTranspLogradouro);
            tabPage5.Controls.Add(ntLabel27);
            tabPage5.Controls.Add(txtTranspIE);
            tabPage5.Controls.Add(txtTranspNomeRazao);
            tabPage5.Controls.Add(ntLabel25);
            tabPage5.Controls.Add(ntLabel26);
            tabPage5.Controls.Add(txtTranspCpfCnpj);
            tabPage5.Controls.Add(ntShape1);
            tabPage5.Controls.Add(ntShape3);
            tabPage5.Location = new Point(4, 23);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(802, 335);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Transporte";
            // 
            // ntLabel84
            // 
            ntLabel84.AutoSize = true;
            ntLabel84.BackColor = Color.Transparent;
            ntLabel84.Location = new Point(6, 69);
            ntLabel84.Name = "ntLabel84";
            ntLabel84.Size = new Size(63, 14);
            ntLabel84.TabIndex = 4;
            ntLabel84.Text = "Cpf/Cnpj";
            // 
            // ntLabel48
            // 
            ntLabel48.AutoSize = true;
            ntLabel48.BackColor = Color.Transparent;
            ntLabel48.Location = new Point(591, 225);
            ntLabel48.Name = "ntLabel48";
            ntLabel48.Size = new Size(108, 14);
            ntLabel48.TabIndex = 36;
            ntLabel48.Text = "Outras Despesas";
            // 
            // txtTranspDespesas
            // 
            txtTranspDespesas.ColorOnFocus = Color.Empty;
            txtTranspDespesas.CorFonteNegativo = Color.Empty;
            txtTranspDespesas.CorFontePositivo = Color.Empty;
            txtTranspDespesas.HabilitarValorNegativo = false;
            txtTranspDespesas.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspDespesas.Location = new Point(681, 262);
            txtTranspDespesas.Mask = "999999999.99";
            txtTranspDespesas.Name = "txtTranspDespesas";
            txtTranspDespesas.PromptChar = ' ';
            txtTranspDespesas.QuantidadeCasasDecimais = 2;
            txtTranspDespesas.Size = new Size(80, 22);
            txtTranspDespesas.TabIndex = 41;
            txtTranspDespesas.Text = "        000";
            txtTranspDespesas.TextAlign = HorizontalAlignment.Right;
            txtTranspDespesas.TextAnterior = null;
            // 
            // ntLabel46
            // 
            ntLabel46.AutoSize = true;
            ntLabel46.BackColor = Color.Transparent;
            ntLabel46.Location = new Point(678, 245);
            ntLabel46.Name = "ntLabel46";
            ntLabel46.Size = new Size(63, 14);
            ntLabel46.TabIndex = 40;
            ntLabel46.Text = "Despesas";
            // 
            // txtTranspSeguro
            // 
            txtTranspSeguro.ColorOnFocus = Color.Empty;
            txtTranspSeguro.CorFonteNegativo = Color.Empty;
            txtTranspSeguro.CorFontePositivo = Color.Empty;
            txtTranspSeguro.HabilitarValorNegativo = false;
            txtTranspSeguro.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspSeguro.Location = new Point(594, 262);
            txtTranspSeguro.Mask = "999999999.99";
            txtTranspSeguro.Name = "txtTranspSeguro";
            txtTranspSeguro.PromptChar = ' ';
            txtTranspSeguro.QuantidadeCasasDecimais = 2;
            txtTranspSeguro.Size = new Size(80, 22);
            txtTranspSeguro.TabIndex = 39;
            txtTranspSeguro.Text = "        000";
            txtTranspSeguro.TextAlign = HorizontalAlignment.Right;
            txtTranspSeguro.TextAnterior = null;
            // 
            // ntLabel47
            // 
            ntLabel47.AutoSize = true;
            ntLabel47.BackColor = Color.Transparent;
            ntLabel47.Location = new Point(591, 245);
            ntLabel47.Name = "ntLabel47";
            ntLabel47.Size = new Size(51, 14);
            ntLabel47.TabIndex = 38;
            ntLabel47.Text = "Seguro";
            // 
            // txtTranspPesoLiquido
            // 
            txtTranspPesoLiquido.ColorOnFocus = Color.Empty;
            txtTranspPesoLiquido.CorFonteNegativo = Color.Empty;
            txtTranspPesoLiquido.CorFontePositivo = Color.Empty;
            txtTranspPesoLiquido.HabilitarValorNegativo = false;
            txtTranspPesoLiquido.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspPesoLiquido.Location = new Point(489, 262);
            txtTranspPesoLiquido.Mask = "999999999.999";
            txtTranspPesoLiquido.Name = "txtTranspPesoLiquido";
            txtTranspPesoLiquido.PromptChar = ' ';
            txtTranspPesoLiquido.QuantidadeCasasDecimais = 3;
            txtTranspPesoLiquido.Size = new Size(75, 22);
            txtTranspPesoLiquido.TabIndex = 35;
            txtTranspPesoLiquido.Text = "        0000";
            txtTranspPesoLiquido.TextAlign = HorizontalAlignment.Right;
            txtTranspPesoLiquido.TextAnterior = null;
            // 
            // ntLabel45
            // 
            ntLabel45.AutoSize = true;
            ntLabel45.BackColor = Color.Transparent;
            ntLabel45.Location = new Point(486, 245);
            ntLabel45.Name = "ntLabel45";
            ntLabel45.Size = new Size(81, 14);
            ntLabel45.TabIndex = 34;
            ntLabel45.Text = "Peso líquido";
            // 
            // txtTranspPesoBruto
            // 
            txtTranspPesoBruto.ColorOnFocus = Color.Empty;
            txtTranspPesoBruto.CorFonteNegativo = Color.Empty;
            txtTranspPesoBruto.CorFontePositivo = Color.Empty;
            txtTranspPesoBruto.HabilitarValorNegativo = false;
            txtTranspPesoBruto.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspPesoBruto.Location = new Point(408, 262);
            txtTranspPesoBruto.Mask = "999999999.999";
            txtTranspPesoBruto.Name = "txtTranspPesoBruto";
            txtTranspPesoBruto.PromptChar = ' ';
            txtTranspPesoBruto.QuantidadeCasasDecimais = 3;
            txtTranspPesoBruto.Size = new Size(75, 22);
            txtTranspPesoBruto.TabIndex = 33;
            txtTranspPesoBruto.Text = "        0000";
            txtTranspPesoBruto.TextAlign = HorizontalAlignment.Right;
            txtTranspPesoBruto.TextAnterior = null;
            // 
            // ntLabel44
            // 
            ntLabel44.AutoSize = true;
            ntLabel44.BackColor = Color.Transparent;
            ntLabel44.Location = new Point(405, 245);
            ntLabel44.Name = "ntLabel44";
            ntLabel44.Size = new Size(75, 14);
            ntLabel44.TabIndex = 32;
            ntLabel44.Text = "Peso bruto";
            // 
            // txtTranspNumeracao
            // 
            txtTranspNumeracao.Location = new Point(302, 262);
            txtTranspNumeracao.Name = "txtTranspNumeracao";
            txtTranspNumeracao.Size = new Size(100, 22);
            txtTranspNumeracao.TabIndex = 31;
            txtTranspNumeracao.TextAnterior = null;
            // 
            // ntLabel43
            // 
            ntLabel43.AutoSize = true;
            ntLabel43.BackColor = Color.Transparent;
            ntLabel43.Location = new Point(302, 245);
            ntLabel43.Name = "ntLabel43";
            ntLabel43.Size = new Size(74, 14);
            ntLabel43.TabIndex = 30;
            ntLabel43.Text = "Numeração";
            // 
            // txtTranspMarca
            // 
            txtTranspMarca.Location = new Point(196, 262);
            txtTranspMarca.Name = "txtTranspMarca";
            txtTranspMarca.Size = new Size(100, 22);
            txtTranspMarca.TabIndex = 29;
            txtTranspMarca.TextAnterior = null;
            // 
            // ntLabel42
            // 
            ntLabel42.AutoSize = true;
            ntLabel42.BackColor = Color.Transparent;
            ntLabel42.Location = new Point(196, 245);
            ntLabel42.Name = "ntLabel42";
            ntLabel42.Size = new Size(43, 14);
            ntLabel42.TabIndex = 28;
            ntLabel42.Text = "Marca";
            // 
            // txtTranspEspecie
            // 
            txtTranspEspecie.Location = new Point(90, 262);
            txtTranspEspecie.Name = "txtTranspEspecie";
            txtTranspEspecie.Size = new Size(100, 22);
            txtTranspEspecie.TabIndex = 27;
            txtTranspEspecie.TextAnterior = null;
            // 
            // ntLabel41
            // 
            ntLabel41.AutoSize = true;
            ntLabel41.BackColor = Color.Transparent;
            ntLabel41.Location = new Point(90, 245);
            ntLabel41.Name = "ntLabel41";
            ntLabel41.Size = new Size(51, 14);
            ntLabel41.TabIndex = 26;
            ntLabel41.Text = "Espécie";
            // 
            // txtTranspQuantidade
            // 
            txtTranspQuantidade.ColorOnFocus = Color.Empty;
            txtTranspQuantidade.CorFonteNegativo = Color.Empty;
            txtTranspQuantidade.CorFontePositivo = Color.Empty;
            txtTranspQuantidade.HabilitarValorNegativo = false;
            txtTranspQuantidade.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspQuantidade.Location = new Point(9, 262);
            txtTranspQuantidade.Mask = "999999999";
            txtTranspQuantidade.Name = "txtTranspQuantidade";
            txtTranspQuantidade.PromptChar = ' ';
            txtTranspQuantidade.QuantidadeCasasDecimais = 0;
            txtTranspQuantidade.Size = new Size(75, 22);
            txtTranspQuantidade.TabIndex = 25;
            txtTranspQuantidade.Text = "        0";
            txtTranspQuantidade.TextAlign = HorizontalAlignment.Right;
            txtTranspQuantidade.TextAnterior = null;
            // 
            // ntLabel40
            // 
            ntLabel40.AutoSize = true;
            ntLabel40.BackColor = Color.Transparent;
            ntLabel40.Location = new Point(6, 245);
            ntLabel40.Name = "ntLabel40";
            ntLabel40.Size = new Size(78, 14);
            ntLabel40.TabIndex = 24;
            ntLabel40.Text = "Quantidade";
            // 
            // ntLabel39
            // 
            ntLabel39.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ntLabel39.AutoSize = true;
            ntLabel39.BackColor = Color.Transparent;
            ntLabel39.Location = new Point(266, 24);
            ntLabel39.Name = "ntLabel39";
            ntLabel39.Size = new Size(38, 14);
            ntLabel39.TabIndex = 2;
            ntLabel39.Text = "Valor";
            // 
            // txtTranspValorFrete
            // 
            txtTranspValorFrete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtTranspValorFrete.ColorOnFocus = Color.Empty;
            txtTranspValorFrete.CorFonteNegativo = Color.Empty;
            txtTranspValorFrete.CorFontePositivo = Color.Empty;
            txtTranspValorFrete.HabilitarValorNegativo = false;
            txtTranspValorFrete.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTranspValorFrete.Location = new Point(313, 20);
            txtTranspValorFrete.Mask = "999999999.99";
            txtTranspValorFrete.Name = "txtTranspValorFrete";
            txtTranspValorFrete.PromptChar = ' ';
            txtTranspValorFrete.QuantidadeCasasDecimais = 2;
            txtTranspValorFrete.Size = new Size(100, 22);
            txtTranspValorFrete.TabIndex = 3;
            txtTranspValorFrete.Text = "        000";
            txtTranspValorFrete.TextAlign = HorizontalAlignment.Right;
            txtTranspValorFrete.TextAnterior = null;
            // 
            // cmbTranspModalidadeFrete
            // 
            cmbTranspModalidadeFrete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTranspModalidadeFrete.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTranspModalidadeFrete.FormattingEnabled = true;
            cmbTranspModalidadeFrete.Location = new Point(50, 20);
            cmbTranspModalidadeFrete.Name = "cmbTranspModalidadeFrete";
            cmbTranspModalidadeFrete.Size = new Size(170, 22);
            cmbTranspModalidadeFrete.TabIndex = 1;
            // 
            // ntLabel38
            // 
            ntLabel38.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ntLabel38.AutoSize = true;
            ntLabel38.BackColor = Color.Transparent;
            ntLabel38.Location = new Point(6, 24);
            ntLabel38.Name = "ntLabel38";
            ntLabel38.Size = new Size(38, 14);
            ntLabel38.TabIndex = 0;
            ntLabel38.Text = "Frete";
            // 
            // ntLabel37
            // 
            ntLabel37.AutoSize = true;
            ntLabel37.BackColor = Color.Transparent;
            ntLabel37.Location = new Point(438, 126);
            ntLabel37.Name = "ntLabel37";
            ntLabel37.Size = new Size(50, 14);
            ntLabel37.TabIndex = 16;
            ntLabel37.Text = "Veículo";
            // 
            // txtVeiculoPlaca
            // 
            txtVeiculoPlaca.AsciiOnly = true;
            txtVeiculoPlaca.Location = new Point(482, 152);
            txtVeiculoPlaca.Mask = ">AAA-0A00";
            txtVeiculoPlaca.Name = "txtVeiculoPlaca";
            txtVeiculoPlaca.Size = new Size(68, 22);
            txtVeiculoPlaca.TabIndex = 19;
            txtVeiculoPlaca.TextAnterior = null;
            txtVeiculoPlaca.Validated += new EventHandler(txtVeiculoPlaca_Validated);
            // 
            // txtVeiculoRNTC
            // 
            txtVeiculoRNTC.Location = new Point(672, 152);
            txtVeiculoRNTC.Name = "txtVeiculoRNTC";
            txtVeiculoRNTC.Size = new Size(90, 22);
            txtVeiculoRNTC.TabIndex = 23;
            txtVeiculoRNTC.TextAnterior = null;
            // 
            // ntLabel32
            // 
            ntLabel32.AutoSize = true;
            ntLabel32.BackColor = Color.Transparent;
            ntLabel32.Location = new Point(627, 156);
            ntLabel32.Name = "ntLabel32";
            ntLabel32.Size = new Size(39, 14);
            ntLabel32.TabIndex = 22;
            ntLabel32.Text = "RNTC";
            // 
            // txtVeiculoUF
            // 
            txtVeiculoUF.CharacterCasing = CharacterCasing.Upper;
            txtVeiculoUF.Location = new Point(580, 152);
            txtVeiculoUF.Name = "txtVeiculoUF";
            txtVeiculoUF.Size = new Size(32, 22);
            txtVeiculoUF.TabIndex = 21;
            txtVeiculoUF.TextAnterior = null;
            // 
            // ntLabel31
            // 
            ntLabel31.AutoSize = true;
            ntLabel31.BackColor = Color.Transparent;
            ntLabel31.Location = new Point(556, 156);
            ntLabel31.Name = "ntLabel31";
            ntLabel31.Size = new Size(21, 14);
            ntLabel31.TabIndex = 20;
            ntLabel31.Text = "UF";
            // 
            // ntLabel30
            // 
            ntLabel30.AutoSize = true;
            ntLabel30.BackColor = Color.Transparent;
            ntLabel30.Location = new Point(438, 155);
            ntLabel30.Name = "ntLabel30";
            ntLabel30.Size = new Size(38, 14);
            ntLabel30.TabIndex = 18;
            ntLabel30.Text = "Placa";
            // 
            // txtTranspMunicipio
            // 
            txtTranspMunicipio.Location = new Point(148, 122);
            txtTranspMunicipio.Name = "txtTranspMunicipio";
            txtTranspMunicipio.Size = new Size(278, 22);
            txtTranspMunicipio.TabIndex = 15;
            txtTranspMunicipio.TextAnterior = null;
            // 
            // ntLabel29
            // 
            ntLabel29.AutoSize = true;
            ntLabel29.BackColor = Color.Transparent;
            ntLabel29.Location = new Point(77, 126);
            ntLabel29.Name = "ntLabel29";
            ntLabel29.Size = new Size(65, 14);
            ntLabel29.TabIndex = 14;
            ntLabel29.Text = "Municipio";
            // 
            // txtTranspUF
            // 
            txtTranspUF.CharacterCasing = CharacterCasing.Upper;
            txtTranspUF.Location = new Point(30, 122);
            txtTranspUF.Name = "txtTranspUF";
            txtTranspUF.Size = new Size(32, 22);
            txtTranspUF.TabIndex = 13;
            txtTranspUF.TextAnterior = null;
            // 
            // ntLabel28
            // 
            ntLabel28.AutoSize = true;
            ntLabel28.BackColor = Color.Transparent;
            ntLabel28.Location = new Point(6, 126);
            ntLabel28.Name = "ntLabel28";
            ntLabel28.Size = new Size(21, 14);
            ntLabel28.TabIndex = 12;
            ntLabel28.Text = "UF";
            // 
            // txtTranspLogradouro
            // 
            txtTranspLogradouro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTranspLogradouro.Location = new Point(313, 95);
            txtTranspLogradouro.Name = "txtTranspLogradouro";
            txtTranspLogradouro.Size = new Size(463, 22);
            txtTranspLogradouro.TabIndex = 11;
            txtTranspLogradouro.TextAnterior = null;
            // 
            // ntLabel27
            // 
            ntLabel27.AutoSize = true;
            ntLabel27.BackColor = Color.Transparent;
            ntLabel27.Location = new Point(228, 98);
            ntLabel27.Name = "ntLabel27";
            ntLabel27.Size = new Size(79, 14);
            ntLabel27.TabIndex = 10;
            ntLabel27.Text = "Logradouro";
            // 
            // txtTranspIE
            // 
            txtTranspIE.Location = new Point(30, 94);
            txtTranspIE.Name = "txtTranspIE";
            txtTranspIE.Size = new Size(165, 22);
            txtTranspIE.TabIndex = 9;
            txtTranspIE.TextAnterior = null;
            // 
            // txtTranspNomeRazao
            // 
            txtTranspNomeRazao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTranspNomeRazao.Location = new Point(313, 66);
            txtTranspNomeRazao.Name = "txtTranspNomeRazao";
            txtTranspNomeRazao.Size = new Size(463, 22);
            txtTranspNomeRazao.TabIndex = 7;
            txtTranspNomeRazao.TextAnterior = null;
            // 
            // ntLabel25
            // 
            ntLabel25.AutoSize = true;
            ntLabel25.BackColor = Color.Transparent;
            ntLabel25.Location = new Point(6, 98);
            ntLabel25.Name = "ntLabel25";
            ntLabel25.Size = new Size(19, 14);
            ntLabel25.TabIndex = 8;
            ntLabel25.Text = "IE";
            // 
            // ntLabel26
            // 
            ntLabel26.AutoSize = true;
            ntLabel26.BackColor = Color.Transparent;
            ntLabel26.Location = new Point(222, 70);
            ntLabel26.Name = "ntLabel26";
            ntLabel26.Size = new Size(85, 14);
            ntLabel26.TabIndex = 6;
            ntLabel26.Text = "Nome/Razão";
            // 
            // txtTranspCpfCnpj
            // 
            txtTranspCpfCnpj.Location = new Point(75, 66);
            txtTranspCpfCnpj.Mask = "00\\.000\\.000/0000-00";
            txtTranspCpfCnpj.Name = "txtTranspCpfCnpj";
            txtTranspCpfCnpj.Size = new Size(145, 22);
            txtTranspCpfCnpj.TabIndex = 5;
            txtTranspCpfCnpj.TextAnterior = null;
            txtTranspCpfCnpj.KeyDown += new KeyEventHandler(txtTranspCpfCnpj_KeyDown);
            txtTranspCpfCnpj.Validated += new EventHandler(txtTranspCpfCnpj_Validated);
            // 
            // ntShape1
            // 
            ntShape1.BackColor = Color.Transparent;
            ntShape1.CausesValidation = false;
            ntShape1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntShape1.Location = new Point(434, 135);
            ntShape1.Margin = new Padding(2, 3, 2, 3);
            ntShape1.Name = "ntShape1";
            ntShape1.Size = new Size(343, 57);
            ntShape1.TabIndex = 17;
            ntShape1.TabStop = false;
            // 
            // ntShape3
            // 
            ntShape3.BackColor = Color.Transparent;
            ntShape3.CausesValidation = false;
            ntShape3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntShape3.Location = new Point(579, 234);
            ntShape3.Margin = new Padding(2, 3, 2, 3);
            ntShape3.Name = "ntShape3";
            ntShape3.Size = new Size(199, 71);
            ntShape3.TabIndex = 37;
            ntShape3.TabStop = false;
            // 
            // tabPage3
            // 
            tabPage3.AutoScroll = true;
            tabPage3.BackColor = SystemColors.Control;
            tabPage3.Controls.Add(ntFrame2);
            tabPage3.Controls.Add(ntLabel6);
            tabPage3.Controls.Add(cmbConsumidorFinal);
            tabPage3.Controls.Add(txtDestEmail);
            tabPage3.Controls.Add(txtDestSuframa);
            tabPage3.Controls.Add(txtDestInscricaoMunicipal);
            tabPage3.Controls.Add(txtDestInscricaoEstadual);
            tabPage3.Controls.Add(ntLabel24);
            tabPage3.Controls.Add(ntLabel23);
            tabPage3.Controls.Add(ntLabel21);
            tabPage3.Controls.Add(ntLabel22);
            tabPage3.Controls.Add(cmbDestTipoContribuinte);
            tabPage3.Controls.Add(ntLabel20);
            tabPage3.Location = new Point(4, 23);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(802, 335);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Destinatário";
            // 
            // ntFrame2
            // 
            ntFrame2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ntFrame2.Controls.Add(tabPage10);
            ntFrame2.Controls.Add(tabPage11);
            ntFrame2.Location = new Point(0, 115);
            ntFrame2.Name = "ntFrame2";
            ntFrame2.SelectedIndex = 0;
            ntFrame2.Size = new Size(798, 214);
            ntFrame2.TabIndex = 13;
            // 
            // tabPage10
            // 
            tabPage10.Controls.Add(ucEnderecoDestinatario);
            tabPage10.Location = new System.Drawing.Point(4, 23);
            tabPage10.Name = "tabPage10";
            tabPage10.Padding = new System.Windows.Forms.Padding(3);
            tabPage10.Size = new System.Drawing.Size(790, 187);
            tabPage10.TabIndex = 0;
            tabPage10.Text = "Endereço";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // ucEnderecoDestinatario
            // 
            ucEnderecoDestinatario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ucEnderecoDestinatario.Endereco = enderecoDestinatario;
            ucEnderecoDestinatario.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            ucEnderecoDestinatario.Location = new System.Drawing.Point(2, 42);
            ucEnderecoDestinatario.Name = "ucEnderecoDestinatario";
            ucEnderecoDestinatario.Size = new System.Drawing.Size(784, 89);
            ucEnderecoDestinatario.TabIndex = 12;
            // 
            // tabPage11
            // 
            tabPage11.BackColor = Color.Linen;
            tabPage11.Controls.Add(ntLabel88);
            tabPage11.Controls.Add(txtEntregaEmail);
            tabPage11.Controls.Add(ntLabel87);
            tabPage11.Controls.Add(txtEntregaInscricaoEstadual);
            tabPage11.Controls.Add(ntLabel86);
            tabPage11.Controls.Add(ntLabel33);
            tabPage11.Controls.Add(txtEntregaNomeRazao);
            tabPage11.Controls.Add(txtEntregaCpfCnpj);
            tabPage11.Controls.Add(ucLocalEntrega);
            tabPage11.Location = new Point(4, 23);
            tabPage11.Name = "tabPage11";
            tabPage11.Padding = new Padding(3);
            tabPage11.Size = new Size(790, 187);
            tabPage11.TabIndex = 1;
            tabPage11.Text = "Local Entrega";
            // 
            // ntLabel88
            // 
            ntLabel88.AutoSize = true;
            ntLabel88.BackColor = Color.Transparent;
            ntLabel88.Location = new Point(238, 26);
            ntLabel88.Name = "ntLabel88";
            ntLabel88.Size = new Size(85, 14);
            ntLabel88.TabIndex = 2;
            ntLabel88.Text = "Nome/Razão";
            // 
            // txtEntregaEmail
            // 
            txtEntregaEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEntregaEmail.Location = new Point(329, 52);
            txtEntregaEmail.Name = "txtEntregaEmail";
            txtEntregaEmail.Size = new Size(455, 22);
            txtEntregaEmail.TabIndex = 7;
            txtEntregaEmail.TextAnterior = null;
            // 
            // ntLabel87
            // 
            ntLabel87.AutoSize = true;
            ntLabel87.BackColor = Color.Transparent;
            ntLabel87.Location = new Point(280, 55);
            ntLabel87.Name = "ntLabel87";
            ntLabel87.Size = new Size(43, 14);
            ntLabel87.TabIndex = 6;
            ntLabel87.Text = "e-mail";
            // 
            // txtEntregaInscricaoEstadual
            // 
            txtEntregaInscricaoEstadual.Location = new Point(78, 51);
            txtEntregaInscricaoEstadual.Name = "txtEntregaInscricaoEstadual";
            txtEntregaInscricaoEstadual.Size = new Size(165, 22);
            txtEntregaInscricaoEstadual.TabIndex = 5;
            txtEntregaInscricaoEstadual.TextAnterior = null;
            // 
            // ntLabel86
            // 
            ntLabel86.AutoSize = true;
            ntLabel86.BackColor = Color.Transparent;
            ntLabel86.Location = new Point(53, 55);
            ntLabel86.Name = "ntLabel86";
            ntLabel86.Size = new Size(19, 14);
            ntLabel86.TabIndex = 4;
            ntLabel86.Text = "IE";
            // 
            // ntLabel33
            // 
            ntLabel33.AutoSize = true;
            ntLabel33.BackColor = Color.Transparent;
            ntLabel33.Location = new Point(6, 26);
            ntLabel33.Name = "ntLabel33";
            ntLabel33.Size = new Size(66, 14);
            ntLabel33.TabIndex = 0;
            ntLabel33.Text = "CPF/CNPJ";
            // 
            // txtEntregaNomeRazao
            // 
            txtEntregaNomeRazao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEntregaNomeRazao.Location = new Point(329, 23);
            txtEntregaNomeRazao.Name = "txtEntregaNomeRazao";
            txtEntregaNomeRazao.Size = new Size(455, 22);
            txtEntregaNomeRazao.TabIndex = 3;
            txtEntregaNomeRazao.TextAnterior = null;
            // 
            // txtEntregaCpfCnpj
            // 
            txtEntregaCpfCnpj.Location = new Point(78, 23);
            txtEntregaCpfCnpj.Mask = "00\\.000\\.000/0000-00";
            txtEntregaCpfCnpj.Name = "txtEntregaCpfCnpj";
            txtEntregaCpfCnpj.Size = new Size(145, 22);
            txtEntregaCpfCnpj.TabIndex = 1;
            txtEntregaCpfCnpj.TextAnterior = null;
            txtEntregaCpfCnpj.KeyDown += new KeyEventHandler(txtEntregaCpfCnpj_KeyDown);
            txtEntregaCpfCnpj.Validated += new EventHandler(txtEntregaCpfCnpj_Validated);
            // 
            // ucLocalEntrega
            // 
            ucLocalEntrega.Endereco = enderecoLocalEntrega;
            ucLocalEntrega.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            ucLocalEntrega.Location = new Point(7, 92);
            ucLocalEntrega.Name = "ucLocalEntrega";
            ucLocalEntrega.Size = new Size(777, 89);
            ucLocalEntrega.TabIndex = 8;
            // 
            // ntLabel6
            // 
            ntLabel6.AutoSize = true;
            ntLabel6.BackColor = Color.Transparent;
            ntLabel6.Location = new Point(6, 20);
            ntLabel6.Name = "ntLabel6";
            ntLabel6.Size = new Size(111, 14);
            ntLabel6.TabIndex = 0;
            ntLabel6.Text = "Consumidor Final";
            // 
            // cmbConsumidorFinal
            // 
            cmbConsumidorFinal.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbConsumidorFinal.FormattingEnabled = true;
            cmbConsumidorFinal.Location = new Point(123, 17);
            cmbConsumidorFinal.Name = "cmbConsumidorFinal";
            cmbConsumidorFinal.Size = new Size(106, 22);
            cmbConsumidorFinal.TabIndex = 1;
            // 
            // txtDestEmail
            // 
            txtDestEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDestEmail.Location = new Point(303, 73);
            txtDestEmail.Name = "txtDestEmail";
            txtDestEmail.Size = new Size(494, 22);
            txtDestEmail.TabIndex = 11;
            txtDestEmail.TextAnterior = null;
            // 
            // txtDestSuframa
            // 
            txtDestSuframa.Location = new Point(83, 73);
            txtDestSuframa.Name = "txtDestSuframa";
            txtDestSuframa.Size = new Size(146, 22);
            txtDestSuframa.TabIndex = 9;
            txtDestSuframa.TextAnterior = null;
            // 
            // txtDestInscricaoMunicipal
            // 
            txtDestInscricaoMunicipal.Location = new Point(654, 45);
            txtDestInscricaoMunicipal.Name = "txtDestInscricaoMunicipal";
            txtDestInscricaoMunicipal.Size = new Size(143, 22);
            txtDestInscricaoMunicipal.TabIndex = 7;
            txtDestInscricaoMunicipal.TextAnterior = null;
            // 
            // txtDestInscricaoEstadual
            // 
            txtDestInscricaoEstadual.Location = new Point(455, 45);
            txtDestInscricaoEstadual.Name = "txtDestInscricaoEstadual";
            txtDestInscricaoEstadual.Size = new Size(165, 22);
            txtDestInscricaoEstadual.TabIndex = 5;
            txtDestInscricaoEstadual.TextAnterior = null;
            // 
            // ntLabel24
            // 
            ntLabel24.AutoSize = true;
            ntLabel24.BackColor = Color.Transparent;
            ntLabel24.Location = new Point(254, 77);
            ntLabel24.Name = "ntLabel24";
            ntLabel24.Size = new Size(43, 14);
            ntLabel24.TabIndex = 10;
            ntLabel24.Text = "e-mail";
            // 
            // ntLabel23
            // 
            ntLabel23.AutoSize = true;
            ntLabel23.BackColor = Color.Transparent;
            ntLabel23.Location = new Point(4, 77);
            ntLabel23.Name = "ntLabel23";
            ntLabel23.Size = new Size(67, 14);
            ntLabel23.TabIndex = 8;
            ntLabel23.Text = "SUFRAMA";
            // 
            // ntLabel21
            // 
            ntLabel21.AutoSize = true;
            ntLabel21.BackColor = Color.Transparent;
            ntLabel21.Location = new Point(625, 49);
            ntLabel21.Name = "ntLabel21";
            ntLabel21.Size = new Size(23, 14);
            ntLabel21.TabIndex = 6;
            ntLabel21.Text = "IM";
            // 
            // ntLabel22
            // 
            ntLabel22.AutoSize = true;
            ntLabel22.BackColor = Color.Transparent;
            ntLabel22.Location = new Point(430, 49);
            ntLabel22.Name = "ntLabel22";
            ntLabel22.Size = new Size(19, 14);
            ntLabel22.TabIndex = 4;
            ntLabel22.Text = "IE";
            // 
            // cmbDestTipoContribuinte
            // 
            cmbDestTipoContribuinte.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDestTipoContribuinte.FormattingEnabled = true;
            cmbDestTipoContribuinte.Location = new Point(147, 45);
            cmbDestTipoContribuinte.Name = "cmbDestTipoContribuinte";
            cmbDestTipoContribuinte.Size = new Size(121, 22);
            cmbDestTipoContribuinte.TabIndex = 3;
            // 
            // ntLabel20
            // 
            ntLabel20.AutoSize = true;
            ntLabel20.BackColor = Color.Transparent;
            ntLabel20.Location = new Point(4, 49);
            ntLabel20.Name = "ntLabel20";
            ntLabel20.Size = new Size(134, 14);
            ntLabel20.TabIndex = 2;
            ntLabel20.Text = "Tipo de Contribuinte";
            // 
            // tabPage2
            // 
            tabPage2.AutoScroll = true;
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(ucEnderecoEmitente);
            tabPage2.Controls.Add(txtEmitenteIESubst);
            tabPage2.Controls.Add(txtEmitenteCNAE);
            tabPage2.Controls.Add(txtEmitenteIM);
            tabPage2.Controls.Add(txtEmitenteIE);
            tabPage2.Controls.Add(txtEmitenteFantasia);
            tabPage2.Controls.Add(txtEmitenteRazao);
            tabPage2.Controls.Add(ntLabel18);
            tabPage2.Controls.Add(ntLabel17);
            tabPage2.Controls.Add(txtEmitenteCRT);
            tabPage2.Controls.Add(ntLabel16);
            tabPage2.Controls.Add(ntLabel15);
            tabPage2.Controls.Add(ntLabel14);
            tabPage2.Controls.Add(ntLabel13);
            tabPage2.Controls.Add(ntLabel12);
            tabPage2.Controls.Add(txtEmitenteCNPJ);
            tabPage2.Controls.Add(ntLabel11);
            tabPage2.Location = new Point(4, 23);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(802, 335);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Emitente";
            // 
            // ucEnderecoEmitente
            // 
            ucEnderecoEmitente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ucEnderecoEmitente.Endereco = enderecoEmitente;
            ucEnderecoEmitente.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            ucEnderecoEmitente.Location = new Point(1, 162);
            ucEnderecoEmitente.Name = "ucEnderecoEmitente";
            ucEnderecoEmitente.Size = new Size(795, 89);
            ucEnderecoEmitente.TabIndex = 16;
            // 
            // txtEmitenteIESubst
            // 
            txtEmitenteIESubst.BackColor = Color.Red;
            txtEmitenteIESubst.Location = new Point(627, 103);
            txtEmitenteIESubst.Name = "txtEmitenteIESubst";
            txtEmitenteIESubst.Size = new Size(165, 22);
            txtEmitenteIESubst.TabIndex = 15;
            txtEmitenteIESubst.TextAnterior = null;
            txtEmitenteIESubst.Visible = false;
            // 
            // txtEmitenteCNAE
            // 
            txtEmitenteCNAE.Location = new Point(295, 103);
            txtEmitenteCNAE.Name = "txtEmitenteCNAE";
            txtEmitenteCNAE.Size = new Size(100, 22);
            txtEmitenteCNAE.TabIndex = 13;
            txtEmitenteCNAE.TextAnterior = null;
            // 
            // txtEmitenteIM
            // 
            txtEmitenteIM.Location = new Point(649, 75);
            txtEmitenteIM.Name = "txtEmitenteIM";
            txtEmitenteIM.Size = new Size(143, 22);
            txtEmitenteIM.TabIndex = 9;
            txtEmitenteIM.TextAnterior = null;
            // 
            // txtEmitenteIE
            // 
            txtEmitenteIE.Location = new Point(450, 74);
            txtEmitenteIE.Name = "txtEmitenteIE";
            txtEmitenteIE.Size = new Size(165, 22);
            txtEmitenteIE.TabIndex = 7;
            txtEmitenteIE.TextAnterior = null;
            // 
            // txtEmitenteFantasia
            // 
            txtEmitenteFantasia.Location = new Point(67, 75);
            txtEmitenteFantasia.Name = "txtEmitenteFantasia";
            txtEmitenteFantasia.Size = new Size(353, 22);
            txtEmitenteFantasia.TabIndex = 5;
            txtEmitenteFantasia.TextAnterior = null;
            // 
            // txtEmitenteRazao
            // 
            txtEmitenteRazao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmitenteRazao.Location = new Point(250, 46);
            txtEmitenteRazao.Name = "txtEmitenteRazao";
            txtEmitenteRazao.Size = new Size(542, 22);
            txtEmitenteRazao.TabIndex = 3;
            txtEmitenteRazao.TextAnterior = null;
            // 
            // ntLabel18
            // 
            ntLabel18.AutoSize = true;
            ntLabel18.BackColor = Color.Red;
            ntLabel18.Location = new Point(474, 108);
            ntLabel18.Name = "ntLabel18";
            ntLabel18.Size = new Size(147, 14);
            ntLabel18.TabIndex = 14;
            ntLabel18.Text = "IE do Subst. Tributário";
            ntLabel18.Visible = false;
            // 
            // ntLabel17
            // 
            ntLabel17.AutoSize = true;
            ntLabel17.BackColor = Color.Transparent;
            ntLabel17.Location = new Point(250, 107);
            ntLabel17.Name = "ntLabel17";
            ntLabel17.Size = new Size(39, 14);
            ntLabel17.TabIndex = 12;
            ntLabel17.Text = "CNAE";
            // 
            // txtEmitenteCRT
            // 
            txtEmitenteCRT.Location = new Point(158, 104);
            txtEmitenteCRT.Mask = "0";
            txtEmitenteCRT.Name = "txtEmitenteCRT";
            txtEmitenteCRT.Size = new Size(16, 22);
            txtEmitenteCRT.TabIndex = 11;
            txtEmitenteCRT.TextAnterior = null;
            // 
            // ntLabel16
            // 
            ntLabel16.AutoSize = true;
            ntLabel16.BackColor = Color.Transparent;
            ntLabel16.Location = new Point(4, 108);
            ntLabel16.Name = "ntLabel16";
            ntLabel16.Size = new Size(148, 14);
            ntLabel16.TabIndex = 10;
            ntLabel16.Text = "Cód. Regime Tributário";
            // 
            // ntLabel15
            // 
            ntLabel15.AutoSize = true;
            ntLabel15.BackColor = Color.Transparent;
            ntLabel15.Location = new Point(620, 77);
            ntLabel15.Name = "ntLabel15";
            ntLabel15.Size = new Size(23, 14);
            ntLabel15.TabIndex = 8;
            ntLabel15.Text = "IM";
            // 
            // ntLabel14
            // 
            ntLabel14.AutoSize = true;
            ntLabel14.BackColor = Color.Transparent;
            ntLabel14.Location = new Point(425, 77);
            ntLabel14.Name = "ntLabel14";
            ntLabel14.Size = new Size(19, 14);
            ntLabel14.TabIndex = 6;
            ntLabel14.Text = "IE";
            // 
            // ntLabel13
            // 
            ntLabel13.AutoSize = true;
            ntLabel13.BackColor = Color.Transparent;
            ntLabel13.Location = new Point(4, 78);
            ntLabel13.Name = "ntLabel13";
            ntLabel13.Size = new Size(57, 14);
            ntLabel13.TabIndex = 4;
            ntLabel13.Text = "Fantasia";
            // 
            // ntLabel12
            // 
            ntLabel12.AutoSize = true;
            ntLabel12.BackColor = Color.Transparent;
            ntLabel12.Location = new Point(200, 50);
            ntLabel12.Name = "ntLabel12";
            ntLabel12.Size = new Size(44, 14);
            ntLabel12.TabIndex = 2;
            ntLabel12.Text = "Razão";
            // 
            // txtEmitenteCNPJ
            // 
            txtEmitenteCNPJ.Location = new Point(50, 46);
            txtEmitenteCNPJ.Mask = "00\\.000\\.000/0000-00";
            txtEmitenteCNPJ.Name = "txtEmitenteCNPJ";
            txtEmitenteCNPJ.Size = new Size(144, 22);
            txtEmitenteCNPJ.TabIndex = 1;
            txtEmitenteCNPJ.TextAnterior = null;
            txtEmitenteCNPJ.Validated += new EventHandler(txtEmitenteCNPJ_Validated);
            // 
            // ntLabel11
            // 
            ntLabel11.AutoSize = true;
            ntLabel11.BackColor = Color.Transparent;
            ntLabel11.Location = new Point(4, 50);
            ntLabel11.Name = "ntLabel11";
            ntLabel11.Size = new Size(37, 14);
            ntLabel11.TabIndex = 0;
            ntLabel11.Text = "CNPJ";
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.Controls.Add(txtNomeIntermediador);
            tabPage1.Controls.Add(txtIdIntermediador);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(cmdOrcamento);
            tabPage1.Controls.Add(txtNomeVendedor);
            tabPage1.Controls.Add(txtCodVendedor);
            tabPage1.Controls.Add(lblCodVendedor);
            tabPage1.Controls.Add(ntLabel85);
            tabPage1.Controls.Add(txtOperacaoFiscal);
            tabPage1.Controls.Add(cmdBuscaOperacaoFiscal);
            tabPage1.Controls.Add(cmdImport);
            tabPage1.Controls.Add(cmdDeleteItem);
            tabPage1.Controls.Add(cmdAddItem);
            tabPage1.Controls.Add(grdProdutos);
            tabPage1.Controls.Add(txtNaturezaOperacao);
            tabPage1.Controls.Add(txtSerie);
            tabPage1.Controls.Add(ntLabel9);
            tabPage1.Controls.Add(cmbFinalidadeEmissao);
            tabPage1.Controls.Add(ntLabel8);
            tabPage1.Controls.Add(cmbAtendimento);
            tabPage1.Controls.Add(ntLabel4);
            tabPage1.Controls.Add(txtDataEmissao);
            tabPage1.Controls.Add(ntLabel3);
            tabPage1.Controls.Add(txtNumero);
            tabPage1.Controls.Add(ntLabel2);
            tabPage1.Controls.Add(ntLabel1);
            tabPage1.Location = new Point(4, 23);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(802, 335);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Dados da NF-e";
            // 
            // txtNomeIntermediador
            // 
            txtNomeIntermediador.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNomeIntermediador.Location = new Point(218, 95);
            txtNomeIntermediador.Name = "txtNomeIntermediador";
            txtNomeIntermediador.Size = new Size(378, 22);
            txtNomeIntermediador.TabIndex = 18;
            txtNomeIntermediador.TextAnterior = null;
            // 
            // txtIdIntermediador
            // 
            txtIdIntermediador.Location = new Point(161, 95);
            txtIdIntermediador.Name = "txtIdIntermediador";
            txtIdIntermediador.Size = new Size(51, 22);
            txtIdIntermediador.TabIndex = 17;
            txtIdIntermediador.TextAnterior = null;
            txtIdIntermediador.KeyDown += new KeyEventHandler(txtIdIntermediador_KeyDown);
            txtIdIntermediador.MouseDown += new MouseEventHandler(txtIdIntermediador_MouseDown);
            txtIdIntermediador.Validated += new EventHandler(txtIdIntermediador_Validated);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(158, 78);
            label1.Name = "label1";
            label1.Size = new Size(95, 14);
            label1.TabIndex = 16;
            label1.Text = "Intermediador";
            // 
            // cmdOrcamento
            // 
            cmdOrcamento.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdOrcamento.Location = new Point(768, 252);
            cmdOrcamento.Name = "cmdOrcamento";
            cmdOrcamento.Size = new Size(25, 25);
            cmdOrcamento.TabIndex = 24;
            cmdOrcamento.TabStop = false;
            cmdOrcamento.Text = "o";
            cmdOrcamento.UseVisualStyleBackColor = true;
            cmdOrcamento.Click += new EventHandler(cmdOrcamento_Click);
            // 
            // txtNomeVendedor
            // 
            txtNomeVendedor.Enabled = false;
            txtNomeVendedor.Location = new Point(602, 53);
            txtNomeVendedor.Name = "txtNomeVendedor";
            txtNomeVendedor.Size = new Size(191, 22);
            txtNomeVendedor.TabIndex = 13;
            txtNomeVendedor.TextAnterior = null;
            // 
            // txtCodVendedor
            // 
            txtCodVendedor.Location = new Point(569, 53);
            txtCodVendedor.Name = "txtCodVendedor";
            txtCodVendedor.Size = new Size(27, 22);
            txtCodVendedor.TabIndex = 12;
            txtCodVendedor.TextAnterior = null;
            txtCodVendedor.KeyDown += new KeyEventHandler(txtCodVendedor_KeyDown);
            txtCodVendedor.Validated += new EventHandler(txtCodVendedor_Validated);
            // 
            // lblCodVendedor
            // 
            lblCodVendedor.AutoSize = true;
            lblCodVendedor.BackColor = Color.Transparent;
            lblCodVendedor.Location = new Point(493, 57);
            lblCodVendedor.Name = "lblCodVendedor";
            lblCodVendedor.Size = new Size(70, 14);
            lblCodVendedor.TabIndex = 11;
            lblCodVendedor.Text = "Vendedor:";
            // 
            // ntLabel85
            // 
            ntLabel85.AutoSize = true;
            ntLabel85.BackColor = Color.Transparent;
            ntLabel85.Location = new Point(196, 8);
            ntLabel85.Name = "ntLabel85";
            ntLabel85.Size = new Size(99, 14);
            ntLabel85.TabIndex = 3;
            ntLabel85.Text = "Operação Fiscal";
            // 
            // txtOperacaoFiscal
            // 
            txtOperacaoFiscal.Enabled = false;
            txtOperacaoFiscal.Location = new Point(196, 25);
            txtOperacaoFiscal.Name = "txtOperacaoFiscal";
            txtOperacaoFiscal.ReadOnly = true;
            txtOperacaoFiscal.Size = new Size(496, 22);
            txtOperacaoFiscal.TabIndex = 4;
            txtOperacaoFiscal.TextAnterior = null;
            // 
            // cmdBuscaOperacaoFiscal
            // 
            cmdBuscaOperacaoFiscal.Location = new Point(165, 23);
            cmdBuscaOperacaoFiscal.Name = "cmdBuscaOperacaoFiscal";
            cmdBuscaOperacaoFiscal.Size = new Size(25, 25);
            cmdBuscaOperacaoFiscal.TabIndex = 2;
            cmdBuscaOperacaoFiscal.Text = "?";
            cmdBuscaOperacaoFiscal.UseVisualStyleBackColor = true;
            cmdBuscaOperacaoFiscal.Click += new EventHandler(cmdBuscaOperacaoFiscal_Click);
            // 
            // cmdImport
            // 
            cmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdImport.Location = new Point(768, 283);
            cmdImport.Name = "cmdImport";
            cmdImport.Size = new Size(25, 25);
            cmdImport.TabIndex = 25;
            cmdImport.Text = "i";
            cmdImport.UseVisualStyleBackColor = true;
            cmdImport.Click += new EventHandler(cmdImport_Click);
            // 
            // cmdDeleteItem
            // 
            cmdDeleteItem.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdDeleteItem.Location = new Point(768, 178);
            cmdDeleteItem.Name = "cmdDeleteItem";
            cmdDeleteItem.Size = new Size(25, 25);
            cmdDeleteItem.TabIndex = 23;
            cmdDeleteItem.Text = "-";
            cmdDeleteItem.UseVisualStyleBackColor = true;
            cmdDeleteItem.Click += new EventHandler(cmdDeleteItem_Click);
            // 
            // cmdAddItem
            // 
            cmdAddItem.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAddItem.Location = new Point(768, 147);
            cmdAddItem.Name = "cmdAddItem";
            cmdAddItem.Size = new Size(25, 25);
            cmdAddItem.TabIndex = 22;
            cmdAddItem.Text = "+";
            cmdAddItem.UseVisualStyleBackColor = true;
            cmdAddItem.Click += new EventHandler(cmdAddItem_Click);
            // 
            // grdProdutos
            // 
            grdProdutos.AllowUserToAddRows = false;
            grdProdutos.AllowUserToDeleteRows = false;
            grdProdutos.AllowUserToOrderColumns = true;
            grdProdutos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdProdutos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdProdutos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdProdutos.BackgroundColor = Color.White;
            grdProdutos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdProdutos.Columns.AddRange(new DataGridViewColumn[] { SeqItem, Codigo, Descricao, NCM, CEST, CFOP, Unid, Qtd, Unitario, Total, AliqICMS, BcICMS, AliqIPI });
            grdProdutos.Location = new Point(6, 147);
            grdProdutos.MultiSelect = false;
            grdProdutos.Name = "grdProdutos";
            grdProdutos.ReadOnly = true;
            grdProdutos.RowHeadersWidth = 25;
            grdProdutos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdProdutos.Size = new Size(756, 161);
            grdProdutos.TabIndex = 21;
            grdProdutos.TabStop = false;
            grdProdutos.DoubleClick += new EventHandler(grdProdutos_DoubleClick);
            // 
            // SeqItem
            // 
            SeqItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            SeqItem.HeaderText = "";
            SeqItem.Name = "SeqItem";
            SeqItem.ReadOnly = true;
            SeqItem.Width = 30;
            // 
            // Codigo
            // 
            Codigo.HeaderText = "Código";
            Codigo.Name = "Codigo";
            Codigo.ReadOnly = true;
            Codigo.Width = 75;
            // 
            // Descricao
            // 
            Descricao.HeaderText = "Descrição";
            Descricao.Name = "Descricao";
            Descricao.ReadOnly = true;
            Descricao.Width = 89;
            // 
            // NCM
            // 
            NCM.HeaderText = "NCM";
            NCM.Name = "NCM";
            NCM.ReadOnly = true;
            NCM.Width = 59;
            // 
            // CEST
            // 
            CEST.HeaderText = "CEST";
            CEST.Name = "CEST";
            CEST.ReadOnly = true;
            CEST.Width = 62;
            // 
            // CFOP
            // 
            CFOP.HeaderText = "CFOP";
            CFOP.Name = "CFOP";
            CFOP.ReadOnly = true;
            CFOP.Width = 63;
            // 
            // Unid
            // 
            Unid.HeaderText = "Unid.";
            Unid.Name = "Unid";
            Unid.ReadOnly = true;
            Unid.Width = 63;
            // 
            // Qtd
            // 
            Qtd.HeaderText = "Qtd.";
            Qtd.Name = "Qtd";
            Qtd.ReadOnly = true;
            Qtd.Width = 59;
            // 
            // Unitario
            // 
            Unitario.HeaderText = "Unitário";
            Unitario.Name = "Unitario";
            Unitario.ReadOnly = true;
            Unitario.Width = 80;
            // 
            // Total
            // 
            Total.HeaderText = "Total";
            Total.Name = "Total";
            Total.ReadOnly = true;
            Total.Width = 63;
            // 
            // AliqICMS
            // 
            AliqICMS.HeaderText = "Aliq.ICMS";
            AliqICMS.Name = "AliqICMS";
            AliqICMS.ReadOnly = true;
            AliqICMS.Width = 91;
            // 
            // BcICMS
            // 
            BcICMS.HeaderText = "Bc.ICMS";
            BcICMS.Name = "BcICMS";
            BcICMS.ReadOnly = true;
            BcICMS.Width = 82;
            // 
            // AliqIPI
            // 
            AliqIPI.HeaderText = "Aliq.IPI";
            AliqIPI.Name = "AliqIPI";
            AliqIPI.ReadOnly = true;
            AliqIPI.Width = 77;
            // 
            // txtNaturezaOperacao
            // 
            txtNaturezaOperacao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNaturezaOperacao.Location = new Point(161, 123);
            txtNaturezaOperacao.Name = "txtNaturezaOperacao";
            txtNaturezaOperacao.Size = new Size(601, 22);
            txtNaturezaOperacao.TabIndex = 20;
            txtNaturezaOperacao.TextAnterior = null;
            // 
            // txtSerie
            // 
            txtSerie.Location = new Point(53, 53);
            txtSerie.Name = "txtSerie";
            txtSerie.Size = new Size(33, 22);
            txtSerie.TabIndex = 6;
            txtSerie.TextAnterior = null;
            txtSerie.Validated += new EventHandler(txtSerie_Validated);
            // 
            // ntLabel9
            // 
            ntLabel9.AutoSize = true;
            ntLabel9.BackColor = Color.Transparent;
            ntLabel9.Location = new Point(6, 8);
            ntLabel9.Name = "ntLabel9";
            ntLabel9.Size = new Size(138, 14);
            ntLabel9.TabIndex = 0;
            ntLabel9.Text = "Finalidade da Emissão";
            // 
            // cmbFinalidadeEmissao
            // 
            cmbFinalidadeEmissao.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFinalidadeEmissao.FormattingEnabled = true;
            cmbFinalidadeEmissao.Location = new Point(9, 25);
            cmbFinalidadeEmissao.Name = "cmbFinalidadeEmissao";
            cmbFinalidadeEmissao.Size = new Size(139, 22);
            cmbFinalidadeEmissao.TabIndex = 1;
            // 
            // ntLabel8
            // 
            ntLabel8.AutoSize = true;
            ntLabel8.BackColor = Color.Transparent;
            ntLabel8.Location = new Point(6, 78);
            ntLabel8.Name = "ntLabel8";
            ntLabel8.Size = new Size(88, 14);
            ntLabel8.TabIndex = 14;
            ntLabel8.Text = "Atendimento";
            // 
            // cmbAtendimento
            // 
            cmbAtendimento.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAtendimento.FormattingEnabled = true;
            cmbAtendimento.Location = new Point(9, 95);
            cmbAtendimento.Name = "cmbAtendimento";
            cmbAtendimento.Size = new Size(146, 22);
            cmbAtendimento.TabIndex = 15;
            // 
            // ntLabel4
            // 
            ntLabel4.AutoSize = true;
            ntLabel4.BackColor = Color.Transparent;
            ntLabel4.Location = new Point(6, 126);
            ntLabel4.Name = "ntLabel4";
            ntLabel4.Size = new Size(141, 14);
            ntLabel4.TabIndex = 19;
            ntLabel4.Text = "Natureza da Operação";
            // 
            // txtDataEmissao
            // 
            txtDataEmissao.CustomFormat = "dd-MM-yyyy HH:mm";
            txtDataEmissao.Format = DateTimePickerFormat.Custom;
            txtDataEmissao.Location = new Point(330, 53);
            txtDataEmissao.Name = "txtDataEmissao";
            txtDataEmissao.Size = new Size(156, 22);
            txtDataEmissao.TabIndex = 10;
            txtDataEmissao.TextAnterior = null;
            // 
            // ntLabel3
            // 
            ntLabel3.AutoSize = true;
            ntLabel3.BackColor = Color.Transparent;
            ntLabel3.Location = new Point(265, 57);
            ntLabel3.Name = "ntLabel3";
            ntLabel3.Size = new Size(67, 14);
            ntLabel3.TabIndex = 9;
            ntLabel3.Text = "Dt. Saída:";
            // 
            // txtNumero
            // 
            txtNumero.InsertKeyMode = InsertKeyMode.Overwrite;
            txtNumero.Location = new Point(161, 53);
            txtNumero.Mask = "000000000";
            txtNumero.Name = "txtNumero";
            txtNumero.PromptChar = ' ';
            txtNumero.Size = new Size(90, 22);
            txtNumero.TabIndex = 8;
            txtNumero.TabStop = false;
            txtNumero.Text = "000000000";
            txtNumero.TextAnterior = null;
            txtNumero.Validated += new EventHandler(txtNumero_Validated);
            // 
            // ntLabel2
            // 
            ntLabel2.AutoSize = true;
            ntLabel2.BackColor = Color.Transparent;
            ntLabel2.Location = new Point(97, 57);
            ntLabel2.Name = "ntLabel2";
            ntLabel2.Size = new Size(58, 14);
            ntLabel2.TabIndex = 7;
            ntLabel2.Text = "Número:";
            // 
            // ntLabel1
            // 
            ntLabel1.AutoSize = true;
            ntLabel1.BackColor = Color.Transparent;
            ntLabel1.Location = new Point(6, 57);
            ntLabel1.Name = "ntLabel1";
            ntLabel1.Size = new Size(41, 14);
            ntLabel1.TabIndex = 5;
            ntLabel1.Text = "Série:";
            // 
            // abas
            // 
            abas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            abas.Controls.Add(tabPage1);
            abas.Controls.Add(tabPage2);
            abas.Controls.Add(tabPage3);
            abas.Controls.Add(tabPage5);
            abas.Controls.Add(tabPage6);
            abas.Controls.Add(tabPage7);
            abas.Controls.Add(tabNotasRef);
            abas.Controls.Add(tabPage8);
            abas.Controls.Add(tabDetalhes);
            abas.Location = new Point(2, 70);
            abas.Name = "abas";
            abas.SelectedIndex = 0;
            abas.Size = new Size(810, 362);
            abas.TabIndex = 6;
            abas.Selected += new TabControlEventHandler(abas_Selected);
            // 
            // tabDetalhes
            // 
            tabDetalhes.Controls.Add(cmdVerificarStatus);
            tabDetalhes.Controls.Add(grdErros);
            tabDetalhes.Controls.Add(txtDataHoraAutorizacao);
            tabDetalhes.Controls.Add(cmdCancelarNFe);
            tabDetalhes.Controls.Add(cmdAddCartaCorrecao);
            tabDetalhes.Controls.Add(grdCartaCorrecao);
            tabDetalhes.Controls.Add(ntLabel80);
            tabDetalhes.Controls.Add(txtMotivoCancelamento);
            tabDetalhes.Controls.Add(ntLabel79);
            tabDetalhes.Controls.Add(txtChaveCancelamento);
            tabDetalhes.Controls.Add(ntLabel78);
            tabDetalhes.Controls.Add(ntLabel77);
            tabDetalhes.Controls.Add(txtChaveNFe);
            tabDetalhes.Controls.Add(ntLabel76);
            tabDetalhes.Location = new Point(4, 23);
            tabDetalhes.Name = "tabDetalhes";
            tabDetalhes.Padding = new System.Windows.Forms.Padding(3);
            tabDetalhes.Size = new Size(802, 335);
            tabDetalhes.TabIndex = 9;
            tabDetalhes.Text = "Detalhes";
            tabDetalhes.UseVisualStyleBackColor = true;
            tabDetalhes.Enter += new EventHandler(tabDetalhes_Enter);
            // 
            // cmdVerificarStatus
            // 
            cmdVerificarStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdVerificarStatus.Location = new Point(680, 304);
            cmdVerificarStatus.Name = "cmdVerificarStatus";
            cmdVerificarStatus.Size = new Size(114, 25);
            cmdVerificarStatus.TabIndex = 25;
            cmdVerificarStatus.Text = "Verificar Status";
            cmdVerificarStatus.UseVisualStyleBackColor = true;
            cmdVerificarStatus.Click += new EventHandler(cmdVerificarStatus_Click);
            // 
            // grdErros
            // 
            grdErros.AllowUserToAddRows = false;
            grdErros.AllowUserToDeleteRows = false;
            grdErros.AllowUserToOrderColumns = true;
            grdErros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdErros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdErros.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdErros.BackgroundColor = Color.White;
            grdErros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdErros.ColumnHeadersVisible = false;
            grdErros.Columns.AddRange(new DataGridViewColumn[] { DescricaoErro });
            grdErros.Location = new Point(9, 220);
            grdErros.MultiSelect = false;
            grdErros.Name = "grdErros";
            grdErros.ReadOnly = true;
            grdErros.RowHeadersWidth = 25;
            grdErros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdErros.Size = new Size(652, 109);
            grdErros.TabIndex = 24;
            grdErros.DoubleClick += new EventHandler(grdErros_DoubleClick);
            // 
            // DescricaoErro
            // 
            DescricaoErro.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DescricaoErro.HeaderText = "Erro";
            DescricaoErro.Name = "DescricaoErro";
            DescricaoErro.ReadOnly = true;
            DescricaoErro.Width = 900;
            // 
            // txtDataHoraAutorizacao
            // 
            txtDataHoraAutorizacao.Location = new Point(594, 21);
            txtDataHoraAutorizacao.Name = "txtDataHoraAutorizacao";
            txtDataHoraAutorizacao.ReadOnly = true;
            txtDataHoraAutorizacao.Size = new Size(200, 22);
            txtDataHoraAutorizacao.TabIndex = 12;
            txtDataHoraAutorizacao.TextAnterior = null;
            // 
            // cmdCancelarNFe
            // 
            cmdCancelarNFe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdCancelarNFe.Location = new Point(680, 220);
            cmdCancelarNFe.Name = "cmdCancelarNFe";
            cmdCancelarNFe.Size = new Size(114, 25);
            cmdCancelarNFe.TabIndex = 11;
            cmdCancelarNFe.Text = "Cancelar NFe";
            cmdCancelarNFe.UseVisualStyleBackColor = true;
            cmdCancelarNFe.Click += new EventHandler(cmdCancelarNFe_Click);
            // 
            // cmdAddCartaCorrecao
            // 
            cmdAddCartaCorrecao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAddCartaCorrecao.Location = new Point(353, 81);
            cmdAddCartaCorrecao.Name = "cmdAddCartaCorrecao";
            cmdAddCartaCorrecao.Size = new Size(25, 25);
            cmdAddCartaCorrecao.TabIndex = 10;
            cmdAddCartaCorrecao.Text = "+";
            cmdAddCartaCorrecao.UseVisualStyleBackColor = true;
            cmdAddCartaCorrecao.Click += new EventHandler(cmdAddCartaCorrecao_Click);
            // 
            // grdCartaCorrecao
            // 
            grdCartaCorrecao.AllowUserToAddRows = false;
            grdCartaCorrecao.AllowUserToDeleteRows = false;
            grdCartaCorrecao.AllowUserToOrderColumns = true;
            grdCartaCorrecao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grdCartaCorrecao.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grdCartaCorrecao.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grdCartaCorrecao.BackgroundColor = Color.White;
            grdCartaCorrecao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdCartaCorrecao.Columns.AddRange(new DataGridViewColumn[] { Seq, Texto });
            grdCartaCorrecao.Location = new Point(9, 81);
            grdCartaCorrecao.MultiSelect = false;
            grdCartaCorrecao.Name = "grdCartaCorrecao";
            grdCartaCorrecao.ReadOnly = true;
            grdCartaCorrecao.RowHeadersWidth = 25;
            grdCartaCorrecao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdCartaCorrecao.Size = new Size(338, 133);
            grdCartaCorrecao.TabIndex = 9;
            // 
            // Seq
            // 
            Seq.DataPropertyName = "Seq_Carta";
            Seq.HeaderText = "Seq";
            Seq.Name = "Seq";
            Seq.ReadOnly = true;
            Seq.Width = 55;
            // 
            // Texto
            // 
            Texto.DataPropertyName = "Texto";
            Texto.HeaderText = "Texto";
            Texto.Name = "Texto";
            Texto.ReadOnly = true;
            Texto.Width = 67;
            // 
            // ntLabel80
            // 
            ntLabel80.AutoSize = true;
            ntLabel80.BackColor = Color.Transparent;
            ntLabel80.Location = new Point(6, 64);
            ntLabel80.Name = "ntLabel80";
            ntLabel80.Size = new Size(117, 14);
            ntLabel80.TabIndex = 8;
            ntLabel80.Text = "Carta de Correção";
            // 
            // txtMotivoCancelamento
            // 
            txtMotivoCancelamento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtMotivoCancelamento.Location = new Point(433, 138);
            txtMotivoCancelamento.Multiline = true;
            txtMotivoCancelamento.Name = "txtMotivoCancelamento";
            txtMotivoCancelamento.ReadOnly = true;
            txtMotivoCancelamento.Size = new Size(361, 76);
            txtMotivoCancelamento.TabIndex = 7;
            txtMotivoCancelamento.TextAnterior = null;
            // 
            // ntLabel79
            // 
            ntLabel79.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ntLabel79.AutoSize = true;
            ntLabel79.BackColor = Color.Transparent;
            ntLabel79.Location = new Point(430, 121);
            ntLabel79.Name = "ntLabel79";
            ntLabel79.Size = new Size(140, 14);
            ntLabel79.TabIndex = 6;
            ntLabel79.Text = "Motivo Cancelamento";
            // 
            // txtChaveCancelamento
            // 
            txtChaveCancelamento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtChaveCancelamento.Location = new Point(433, 81);
            txtChaveCancelamento.Name = "txtChaveCancelamento";
            txtChaveCancelamento.ReadOnly = true;
            txtChaveCancelamento.Size = new Size(361, 22);
            txtChaveCancelamento.TabIndex = 5;
            txtChaveCancelamento.TextAnterior = null;
            // 
            // ntLabel78
            // 
            ntLabel78.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ntLabel78.AutoSize = true;
            ntLabel78.BackColor = Color.Transparent;
            ntLabel78.Location = new Point(430, 64);
            ntLabel78.Name = "ntLabel78";
            ntLabel78.Size = new Size(69, 14);
            ntLabel78.TabIndex = 4;
            ntLabel78.Text = "Cancelado";
            // 
            // ntLabel77
            // 
            ntLabel77.AutoSize = true;
            ntLabel77.BackColor = Color.Transparent;
            ntLabel77.Location = new Point(490, 24);
            ntLabel77.Name = "ntLabel77";
            ntLabel77.Size = new Size(98, 14);
            ntLabel77.TabIndex = 2;
            ntLabel77.Text = "Dt. Autorizado";
            // 
            // txtChaveNFe
            // 
            txtChaveNFe.Location = new Point(86, 21);
            txtChaveNFe.Name = "txtChaveNFe";
            txtChaveNFe.ReadOnly = true;
            txtChaveNFe.Size = new Size(361, 22);
            txtChaveNFe.TabIndex = 1;
            txtChaveNFe.TextAnterior = null;
            txtChaveNFe.Click += new EventHandler(txtChaveNFe_Click);
            txtChaveNFe.EnabledChanged += new EventHandler(txtChaveNFe_EnabledChanged);
            txtChaveNFe.Enter += new EventHandler(txtChaveNFe_Enter);
            // 
            // ntLabel76
            // 
            ntLabel76.AutoSize = true;
            ntLabel76.BackColor = Color.Transparent;
            ntLabel76.Location = new Point(6, 24);
            ntLabel76.Name = "ntLabel76";
            ntLabel76.Size = new Size(74, 14);
            ntLabel76.TabIndex = 0;
            ntLabel76.Text = "Chave NF-e";
            // 
            // ntLabel5
            // 
            ntLabel5.AutoSize = true;
            ntLabel5.BackColor = Color.Transparent;
            ntLabel5.Location = new Point(9, 9);
            ntLabel5.Name = "ntLabel5";
            ntLabel5.Size = new Size(33, 14);
            ntLabel5.TabIndex = 12;
            ntLabel5.Text = "Tipo";
            // 
            // cmbTipoDocumento
            // 
            cmbTipoDocumento.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipoDocumento.FormattingEnabled = true;
            cmbTipoDocumento.Location = new Point(12, 26);
            cmbTipoDocumento.Name = "cmbTipoDocumento";
            cmbTipoDocumento.Size = new Size(82, 22);
            cmbTipoDocumento.TabIndex = 13;
            cmbTipoDocumento.SelectedValueChanged += new EventHandler(cmbTipoDocumento_SelectedValueChanged);
            // 
            // txtDestCpfCnpj
            // 
            txtDestCpfCnpj.Location = new Point(100, 26);
            txtDestCpfCnpj.Mask = "00\\.000\\.000/0000-00";
            txtDestCpfCnpj.Name = "txtDestCpfCnpj";
            txtDestCpfCnpj.Size = new Size(145, 22);
            txtDestCpfCnpj.TabIndex = 1;
            txtDestCpfCnpj.TextAnterior = null;
            txtDestCpfCnpj.KeyDown += new KeyEventHandler(txtDestCpfCnpj_KeyDown);
            txtDestCpfCnpj.Validated += new EventHandler(txtDestCpfCnpj_Validated);
            // 
            // lblDestinatario
            // 
            lblDestinatario.AutoSize = true;
            lblDestinatario.BackColor = Color.Transparent;
            lblDestinatario.Location = new Point(97, 9);
            lblDestinatario.Name = "lblDestinatario";
            lblDestinatario.Size = new Size(82, 14);
            lblDestinatario.TabIndex = 0;
            lblDestinatario.Text = "Destinatario";
            // 
            // txtDestNomeRazao
            // 
            txtDestNomeRazao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDestNomeRazao.Location = new Point(251, 26);
            txtDestNomeRazao.Name = "txtDestNomeRazao";
            txtDestNomeRazao.Size = new Size(447, 22);
            txtDestNomeRazao.TabIndex = 3;
            txtDestNomeRazao.TextAnterior = null;
            txtDestNomeRazao.Validated += new EventHandler(txtDestNomeRazao_Validated);
            // 
            // ntLabel19
            // 
            ntLabel19.AutoSize = true;
            ntLabel19.BackColor = Color.Transparent;
            ntLabel19.Location = new Point(248, 9);
            ntLabel19.Name = "ntLabel19";
            ntLabel19.Size = new Size(85, 14);
            ntLabel19.TabIndex = 2;
            ntLabel19.Text = "Nome/Razão";
            // 
            // ntLabel7
            // 
            ntLabel7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ntLabel7.AutoSize = true;
            ntLabel7.BackColor = Color.Transparent;
            ntLabel7.Location = new Point(701, 9);
            ntLabel7.Name = "ntLabel7";
            ntLabel7.Size = new Size(54, 14);
            ntLabel7.TabIndex = 4;
            ntLabel7.Text = "Destino";
            // 
            // cmbDestino
            // 
            cmbDestino.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbDestino.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDestino.FormattingEnabled = true;
            cmbDestino.Location = new Point(704, 26);
            cmbDestino.Name = "cmbDestino";
            cmbDestino.Size = new Size(108, 22);
            cmbDestino.TabIndex = 5;
            // 
            // cmdSalvar
            // 
            cmdSalvar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdSalvar.Location = new Point(6, 438);
            cmdSalvar.Name = "cmdSalvar";
            cmdSalvar.Size = new Size(68, 25);
            cmdSalvar.TabIndex = 7;
            cmdSalvar.Text = "Salvar";
            cmdSalvar.UseVisualStyleBackColor = true;
            cmdSalvar.Click += new EventHandler(cmdSalvar_Click);
            // 
            // cmdHomologar
            // 
            cmdHomologar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdHomologar.Location = new Point(80, 438);
            cmdHomologar.Name = "cmdHomologar";
            cmdHomologar.Size = new Size(85, 25);
            cmdHomologar.TabIndex = 8;
            cmdHomologar.Text = "Homologar";
            cmdHomologar.UseVisualStyleBackColor = true;
            cmdHomologar.Click += new EventHandler(cmdHomologar_Click);
            // 
            // cmdEmitir
            // 
            cmdEmitir.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdEmitir.Location = new Point(171, 438);
            cmdEmitir.Name = "cmdEmitir";
            cmdEmitir.Size = new Size(85, 25);
            cmdEmitir.TabIndex = 9;
            cmdEmitir.Text = "Emitir";
            cmdEmitir.UseVisualStyleBackColor = true;
            cmdEmitir.Click += new EventHandler(cmdEmitir_Click);
            // 
            // cmdArquivos
            // 
            cmdArquivos.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdArquivos.Location = new Point(499, 438);
            cmdArquivos.Name = "cmdArquivos";
            cmdArquivos.Size = new Size(69, 25);
            cmdArquivos.TabIndex = 14;
            cmdArquivos.TabStop = false;
            cmdArquivos.Text = "Arquivos";
            cmdArquivos.UseVisualStyleBackColor = true;
            cmdArquivos.Click += new EventHandler(cmdArquivos_Click);
            // 
            // EditorNFe
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            ClientSize = new Size(815, 475);
            Controls.Add(cmdEmitir);
            Controls.Add(cmdHomologar);
            Controls.Add(txtTotalNota);
            Controls.Add(ntLabel72);
            Controls.Add(cmdSalvar);
            Controls.Add(ntLabel7);
            Controls.Add(ntLabel19);
            Controls.Add(cmbDestino);
            Controls.Add(txtDestNomeRazao);
            Controls.Add(lblDestinatario);
            Controls.Add(txtDestCpfCnpj);
            Controls.Add(cmbTipoDocumento);
            Controls.Add(ntLabel5);
            Controls.Add(abas);
            Controls.Add(cmdArquivos);
            EditMode = true;
            EnterProximoCampo = true;
            MinimizeBox = false;
            MinimumSize = new Size(831, 514);
            Name = "EditorNFe";
            ShowInTaskbar = false;
            Text = "Nota Fiscal";
            FormClosed += new FormClosedEventHandler(EditorNFe_FormClosed);
            Load += new EventHandler(EditorNFe_Load);
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            tabNotasRef.ResumeLayout(false);
            tabNotasRef.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdNotaRef).EndInit();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdPagamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdDuplicatas).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.Windows.Forms.Control)ntFrame2).ResumeLayout(false);
            tabPage10.ResumeLayout(false);
            tabPage11.ResumeLayout(false);
            tabPage11.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdProdutos).EndInit();
            ((System.Windows.Forms.Control)abas).ResumeLayout(false);
            tabDetalhes.ResumeLayout(false);
            tabDetalhes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdErros).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdCartaCorrecao).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
