/*
 * Edits one electronic invoice held in nfeAtual. On load it creates a new note from the configured
 * series and additional info if none was supplied, and binds the item, duplicate, payment,
 * referenced-note and error lists to grids. It then calls Atualizar and the Load_* methods, which
 * tie each field of the note to its control. Atualizar derives the title, colour, edit mode and
 * button state from the note's status and situation code. Item actions open frmProduto modally
 * against the same nfeAtual and then repaint the grid. To edit an existing note, a caller must
 * assign nfeAtual before the form loads.
 */
using JetLojaDAL.DAL;
using FennoTra.Class;
using NtClass;
using NtClass.Controls;
using NtClass.Data;
using NtClass.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class EditorNFe : ntFormBase
    {
        /// <summary>
        /// The note being edited; every grid and binding in this form reads from or writes to this
        /// single object. If it is still null when the Load handler runs, a fresh note is created
        /// there, so callers that open an existing note must assign it first.
        /// </summary>
        public ntNFe nfeAtual;

        /// <summary>
        /// The grid column fields further down (SeqItem, Codigo, NumeroDuplicata, FormaPgto,
        /// NotaRef, DescricaoErro and the rest) are looked up again by string name in the Load
        /// handler. Each column's Name must therefore match those strings, or the
        /// DataGridViewColumnCollection indexer returns null and the assignment that follows
        /// throws.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabNotasRef;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage3;
        private ntText txtDestEmail;
        private ntText txtDestSuframa;
        private ntText txtDestInscricaoMunicipal;
        private ntText txtDestInscricaoEstadual;
        private ntLabel ntLabel24;
        private ntLabel ntLabel23;
        private ntLabel ntLabel21;
        private ntLabel ntLabel22;
        private ntComboBox cmbDestTipoContribuinte;
        private ntLabel ntLabel20;
        private System.Windows.Forms.TabPage tabPage2;
        private ntText txtEmitenteIESubst;
        private ntText txtEmitenteCNAE;
        private ntText txtEmitenteIM;
        private ntText txtEmitenteIE;
        private ntText txtEmitenteFantasia;
        private ntText txtEmitenteRazao;
        private ntLabel ntLabel18;
        private ntLabel ntLabel17;
        private ntMaskedTextBox txtEmitenteCRT;
        private ntLabel ntLabel16;
        private ntLabel ntLabel15;
        private ntLabel ntLabel14;
        private ntLabel ntLabel13;
        private ntLabel ntLabel12;
        private ntMaskedTextBox txtEmitenteCNPJ;
        private ntLabel ntLabel11;
        private System.Windows.Forms.TabPage tabPage1;
        private ntGrid grdProdutos;
        private ntText txtNaturezaOperacao;
        private ntText txtSerie;
        private ntLabel ntLabel9;
        private ntComboBox cmbFinalidadeEmissao;
        private ntLabel ntLabel8;
        private ntComboBox cmbAtendimento;
        private ntLabel ntLabel4;
        private ntTextDateTime txtDataEmissao;
        private ntLabel ntLabel3;
        private ntMaskedTextBox txtNumero;
        private ntLabel ntLabel2;
        private ntLabel ntLabel1;
        private ntFrame abas;
        private ntText txtTranspMunicipio;
        private ntLabel ntLabel29;
        private ntText txtTranspUF;
        private ntLabel ntLabel28;
        private ntText txtTranspLogradouro;
        private ntLabel ntLabel27;
        private ntText txtTranspIE;
        private ntText txtTranspNomeRazao;
        private ntLabel ntLabel25;
        private ntLabel ntLabel26;
        private ntMaskedTextBox txtTranspCpfCnpj;
        private ntMaskedTextBox txtVeiculoPlaca;
        private ntText txtVeiculoRNTC;
        private ntLabel ntLabel32;
        private ntText txtVeiculoUF;
        private ntLabel ntLabel31;
        private ntLabel ntLabel30;
        private ntComboBox cmbTranspModalidadeFrete;
        private ntLabel ntLabel38;
        private ntLabel ntLabel37;
        private ntShape ntShape1;
        private ntLabel ntLabel39;
        private ntTextNumber txtTranspValorFrete;
        private ntTextNumber txtTranspPesoLiquido;
        private ntLabel ntLabel45;
        private ntTextNumber txtTranspPesoBruto;
        private ntLabel ntLabel44;
        private ntText txtTranspNumeracao;
        private ntLabel ntLabel43;
        private ntText txtTranspMarca;
        private ntLabel ntLabel42;
        private ntText txtTranspEspecie;
        private ntLabel ntLabel41;
        private ntTextNumber txtTranspQuantidade;
        private ntLabel ntLabel40;
        private ntLabel ntLabel48;
        private ntTextNumber txtTranspDespesas;
        private ntLabel ntLabel46;
        private ntTextNumber txtTranspSeguro;
        private ntLabel ntLabel47;
        private ntShape ntShape3;
        private ntGrid grdDuplicatas;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDuplicata;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private ntLabel ntLabel53;
        private ntShape ntShape4;
        private ntTextNumber txtCobranca_ValorLiqFatura;
        private ntLabel ntLabel52;
        private ntTextNumber txtCobrancaDesconto;
        private ntLabel ntLabel51;
        private ntTextNumber txtCobranca_ValorOrigFatura;
        private ntLabel ntLabel50;
        private ntText txtCobrancaFatura;
        private ntLabel ntLabel49;
        private ntText txtInformacaoContribuinte;
        private ntLabel ntLabel55;
        private ntText txtInformacaoFisco;
        private ntLabel ntLabel54;
        private ucEndereco ucEnderecoEmitente;
        private ucEndereco ucEnderecoDestinatario;
        private ntLabel ntLabel56;
        private ntGrid grdPagamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormaPgto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValorPgto;
        private ntButton cmdAddItem;
        private ntShape ntShape2;
        private ntLabel ntLabel10;
        private ntComboBox cmbFormaPgto;
        private ntLabel ntLabel7;
        private ntComboBox cmbDestino;
        private ntLabel ntLabel6;
        private ntComboBox cmbConsumidorFinal;
        private ntLabel ntLabel5;
        private ntComboBox cmbTipoDocumento;
        private ntMaskedTextBox txtDestCpfCnpj;
        private ntLabel lblDestinatario;
        private ntText txtDestNomeRazao;
        private ntLabel ntLabel19;
        private ntButton cmdSalvar;
        private ntButton cmdDeleteItem;
        private ntLabel ntLabel34;
        private ntGrid grdNotaRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotaRef;
        private ntTextNumber txtEcfCOO;
        private ntLabel ntLabel35;
        private ntTextNumber txtEcfSeq;
        private ntLabel ntLabel36;
        private ntLabel ntLabel57;
        private ntText txtChaveNFeRef;
        private ntLabel ntLabel58;
        private ntLabel ntLabel59;
        private ntButton cmdDeleteNotaRef;
        private ntButton cmdAddEcfRef;
        private ntButton cmdAddChaveNFe;
        private ntButton cmdDeletePagamento;
        private ntButton cmdAddPagamento;
        private ntButton cmdDeleteDuplicata;
        private ntButton cmdAddDuplicata;
        private ntTextNumber txtTotalIpiDevolvido;
        private ntLabel ntLabel71;
        private ntTextNumber txtTotalFcp;
        private ntLabel ntLabel67;
        private ntTextNumber txtTotalCofins;
        private ntLabel ntLabel68;
        private ntTextNumber txtTotalPis;
        private ntLabel ntLabel69;
        private ntTextNumber txtTotalIpi;
        private ntLabel ntLabel70;
        private ntTextNumber txtTotalDespesas;
        private ntLabel ntLabel66;
        private ntTextNumber txtTotalDescontos;
        private ntLabel ntLabel63;
        private ntTextNumber txtTotalSeguro;
        private ntLabel ntLabel64;
        private ntTextNumber txtTotalFrete;
        private ntLabel ntLabel65;
        private ntTextNumber txtTotalFcpST;
        private ntLabel ntLabel62;
        private ntTextNumber txtTotalIcmsST;
        private ntLabel ntLabel61;
        private ntTextNumber txtTotalBcIcmsST;
        private ntLabel ntLabel60;
        private ntTextNumber txtTotalNota;
        private ntLabel ntLabel72;
        private ntShape ntShape5;
        private ntTextNumber txtCobranca_Troco;
        private ntLabel ntLabel73;
        private ntTextNumber txtCobranca_TotalPago;
        private ntLabel ntLabel74;
        private ntButton cmdHomologar;
        private ntTextNumber txtCobranca_DescontoFatura;
        private ntLabel ntLabel75;
        private ntButton cmdEmitir;
        private System.Windows.Forms.TabPage tabDetalhes;
        private ntButton cmdAddCartaCorrecao;
        private ntGrid grdCartaCorrecao;
        private ntLabel ntLabel80;
        private ntText txtMotivoCancelamento;
        private ntLabel ntLabel79;
        private ntText txtChaveCancelamento;
        private ntLabel ntLabel78;
        private ntLabel ntLabel77;
        private ntText txtChaveNFe;
        private ntLabel ntLabel76;
        private ntButton cmdCancelarNFe;
        private ntText txtDataHoraAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Texto;
        private ntTextNumber txtTotalProdutos;
        private ntLabel ntLabel81;
        private ntTextNumber txtTotalIcms;
        private ntLabel ntLabel82;
        private ntTextNumber txtTotalBcIcms;
        private ntLabel ntLabel83;
        private ntLabel ntLabel84;
        private ntGrid grdErros;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescricaoErro;
        private ntButton cmdImport;
        private ntButton cmdArquivos;
        private ntButton cmdBuscaOperacaoFiscal;
        private ntLabel ntLabel85;
        private ntText txtOperacaoFiscal;
        private ntButton cmdVerificarStatus;
        private ntText txtNomeVendedor;
        private ntText txtCodVendedor;
        private ntLabel lblCodVendedor;
        private ntButton cmdOrcamento;
        private ntText txtInformacaoContribuinteAUTO;
        private ntText txtNomeIntermediador;
        private ntText txtIdIntermediador;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeqItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NCM;
        private System.Windows.Forms.DataGridViewTextBoxColumn CEST;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qtd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn AliqICMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BcICMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn AliqIPI;
        private ntFrame ntFrame2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private ucEndereco ucLocalEntrega;
        private ntLabel ntLabel33;
        private ntText txtEntregaNomeRazao;
        private ntMaskedTextBox txtEntregaCpfCnpj;
        private ntText txtEntregaEmail;
        private ntLabel ntLabel87;
        private ntText txtEntregaInscricaoEstadual;
        private ntLabel ntLabel86;
        private ntLabel ntLabel88;
        /// <summary>
        /// Component container used by the designer; stays null unless InitializeComponent assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before anything touches the control fields; every grid and
        /// text box used in the Load handler is null until then.
        /// </summary>
        public EditorNFe()
        {
            InitializeComponent();
        }

        private void EditorNFe_Load(object sender, EventArgs e)
        {
            // The defaults are applied only when no note was supplied. An existing note keeps its
            // own series, text and date.
            if (nfeAtual == null)
            {
                nfeAtual = new ntNFe();
                // The series and the contributor text come from the normal configuration first.
                // They are then overwritten below when homologation is switched on.
                nfeAtual.Serie.Value = Configuracoes.Serie.Valor;
                nfeAtual.Informacoes.InformacaoContribuinte.Value = Configuracoes.InformacaoAdicional.Valor;
                // Modelo "HO" marks the note as homologation. Atualizar later checks that marker
                // to hide the Emitir button and paint the form yellow.
                if (Configuracoes.Vinco_Homologacao.Valor == true)
                {
                    nfeAtual.Modelo = "HO";
                    nfeAtual.Serie.Value = Configuracoes.HomologacaoSerie.Valor;
                }
                // A new note starts dated five hours ahead of the local clock.
                nfeAtual.DataHora.Value = DateTime.Now.AddHours(5);
            }
            // The series is locked for both new and loaded notes.
            nfeAtual.Serie.Habilitado = false;
            #region Grid Produtos
            // Each DataPropertyName names a property of the bound item, which is not always the
            // column's own name. For example, the Unitario column shows ValorComercial and Qtd
            // shows QtdComercial.
            grdProdutos.Columns["SeqItem"].DataPropertyName = "Seq";
            grdProdutos.Columns["Codigo"].DataPropertyName = "Codigo";
            grdProdutos.Columns["Descricao"].DataPropertyName = "Descricao";
            grdProdutos.Columns["NCM"].DataPropertyName = "NCM";
            grdProdutos.Columns["CEST"].DataPropertyName = "CEST";
            grdProdutos.Columns["CFOP"].DataPropertyName = "CFOP";
            grdProdutos.Columns["Unid"].DataPropertyName = "UnidadeComercial";
            grdProdutos.Columns["Qtd"].DataPropertyName = "QtdComercial";
            grdProdutos.Columns["Unitario"].DataPropertyName = "ValorComercial";
            grdProdutos.Columns["Total"].DataPropertyName = "Total";
            grdProdutos.Columns["AliqICMS"].DataPropertyName = "AliqICMS";
            grdProdutos.Columns["BcICMS"].DataPropertyName = "BcICMS";
            grdProdutos.Columns["AliqIPI"].DataPropertyName = "AliqIPI";

            grdProdutos.EnableHeadersVisualStyles = false;
            // AutoGenerateColumns is turned off before DataSource is assigned. If the order were
            // reversed, the grid would already have added one column per public property of the
            // items.
            grdProdutos.AutoGenerateColumns = false;
            // The grid is bound straight to the note's item list, so removing from that list in
            // cmdDeleteItem_Click changes what the grid shows.
            grdProdutos.DataSource = nfeAtual.Itens;
            #endregion

            #region Grid Cobranca Duplicatas
            grdDuplicatas.Columns["NumeroDuplicata"].DataPropertyName = "NumeroDuplicata";
            grdDuplicatas.Columns["DataVencimento"].DataPropertyName = "DataVencimento";
            grdDuplicatas.Columns["Valor"].DataPropertyName = "ValorDuplicata";

            grdDuplicatas.EnableHeadersVisualStyles = false;
            grdDuplicatas.AutoGenerateColumns = false;
            // Duplicates and payments both hang off nfeAtual.Cobranca, so these two grids share
            // that object with the billing fields.
            grdDuplicatas.DataSource = nfeAtual.Cobranca.Duplicatas;
            #endregion

            #region Grid Pagamentos
            grdPagamentos.Columns["FormaPgto"].DataPropertyName = "Descricao";
            grdPagamentos.Columns["ValorPgto"].DataPropertyName = "Valor";

            grdPagamentos.EnableHeadersVisualStyles = false;
            grdPagamentos.AutoGenerateColumns = false;
            grdPagamentos.DataSource = nfeAtual.Cobranca.Pagamentos;
            #endregion

            #region Grid Nota Referencia
            grdNotaRef.Columns["NotaRef"].DataPropertyName = "Descricao";

            grdNotaRef.EnableHeadersVisualStyles = false;
            // Referenced notes cannot be edited in the grid itself.
            grdNotaRef.ReadOnly = true;
            grdNotaRef.AutoGenerateColumns = false;
            grdNotaRef.DataSource = nfeAtual.NotaRef;
            #endregion

            #region Grid Erros
            // A new DefaultCellStyle replaces the grid's default one, giving every error row an
            // orange-red background.
            grdErros.DefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = System.Drawing.Color.OrangeRed,
            };

            grdErros.Columns["DescricaoErro"].DataPropertyName = "DescricaoErro";

            grdErros.EnableHeadersVisualStyles = false;
            grdErros.ReadOnly = true;
            grdErros.AutoGenerateColumns = false;
            // The error grid is bound to the note's error listing.
            grdErros.DataSource = nfeAtual.Erros.ListagemErros;
            #endregion

            // Atualizar runs before the field bindings, so EditMode and the button states are
            // already decided when the controls get their values.
            Atualizar();
            Load_DadosNFe();
            Load_Emitente();
            Load_Destinatario();
            Load_Transporte();
            Load_Cobranca();
            Load_Informações();
            Load_Totais();
            Load_Detalhes();

            // If the batch was received, or the situation code is 204 or 539, the form runs the
            // same handler as the status-check button as soon as it loads. It passes along the
            // Load event's own sender and arguments.
            if (nfeAtual.Status.LoteRecebido)
                cmdVerificarStatus_Click(sender, e);
            else if (new int[] { 204, 539 }.Contains(nfeAtual.cod_sit.Value))
            {
                cmdVerificarStatus_Click(sender, e);
            }
            // After all bindings are in place, focus lands on the recipient CPF/CNPJ with its text
            // selected, ready to be typed over.
            txtDestCpfCnpj.Focus();
            txtDestCpfCnpj.SelectAll();
        }

        /// <summary>
        /// Recomputes the title, colour, edit mode and button state from nfeAtual. Later checks
        /// overwrite earlier ones, so a cancelled or voided note always ends up red with its own
        /// title. For example, an emitted homologation note gets a yellow background and the
        /// homologation title, but EditMode stays false from the emitted check.
        /// </summary>
        public void Atualizar()
        {
            // The note's ID goes into the title suffix. An ID of 42 gives "Nota Fiscal idVenda:
            // 42".
            string sufixoTitulo = " idVenda: " + nfeAtual.ID.ToString();
            this.Text = "Nota Fiscal" + sufixoTitulo;
            // Editing is enabled by default and only switched off by the status checks below.
            base.EditMode = true;
            if (nfeAtual.Status.Emitida)
            {
                base.EditMode = false;
                this.BackColor = System.Drawing.Color.LightBlue;
                this.Text = "Nota Fiscal EMITIDA" + sufixoTitulo;
            }

            if (nfeAtual.Modelo == "HO")
            {
                // Only the Emitir button is hidden for homologation. EditMode is not touched here,
                // so a homologation note that has not been emitted stays editable.
                cmdEmitir.Visible = false;
                this.BackColor = System.Drawing.Color.Yellow;
                this.Text = "Ambiente de Homologação" + sufixoTitulo;
            }

            if (nfeAtual.Status.LoteRecebido)
            {
                base.EditMode = false;
                this.BackColor = System.Drawing.Color.Yellow;
                this.Text = "Nota Fiscal LOTE RECEBIDO" + sufixoTitulo;
            }

            if (nfeAtual.Status.Cancelada)
            {
                base.EditMode = false;
                this.BackColor = System.Drawing.Color.Red;
                this.Text = "Nota Fiscal CANCELADA" + sufixoTitulo;
            }

            if (nfeAtual.Status.Inutilizada)
            {
                base.EditMode = false;
                this.BackColor = System.Drawing.Color.Red;
                this.Text = "Nota Fiscal INUTILIZADA" + sufixoTitulo;
            }

            // SempreEditando copies the final EditMode, after every status check has had its say.
            base.SempreEditando = base.EditMode;

            // Situation codes from 100 to 199 disable saving, homologation, emission and
            // fiscal-operation lookup. For example, 150 disables all four, while 99 or 200 enables
            // them again. Every other code re-enables these buttons, even if the status checks
            // above turned EditMode off.
            if (nfeAtual.cod_sit.Value >= 100 && nfeAtual.cod_sit.Value < 200)
            {
                cmdSalvar.Enabled = false;
                cmdHomologar.Enabled = false;
                cmdEmitir.Enabled = false;
                cmdBuscaOperacaoFiscal.Enabled = false;
            }
            else
            {
                cmdSalvar.Enabled = true;
                cmdHomologar.Enabled = true;
                cmdEmitir.Enabled = true;
                cmdBuscaOperacaoFiscal.Enabled = true;
            }

        }

        /// <summary>
        /// Ties the header fields of the note to their controls. Some bindings are given
        /// DataSourceUpdateMode.OnValidation and others use the method's default mode.
        /// </summary>
        private void Load_DadosNFe()
        {
            nfeAtual.Serie.SetBindingControl(txtSerie, DataSourceUpdateMode.OnValidation);
            nfeAtual.Numero.SetBindingControl(txtNumero);
            nfeAtual.DataHora.SetBindingControl(txtDataEmissao);
            // The fiscal operation text is copied once rather than bound. It is written only when
            // the auto-fill data holds an operation; otherwise the box keeps whatever text it had.
            if (nfeAtual.autoPreenchimento.OperacaoFiscal != null)
                txtOperacaoFiscal.Text = nfeAtual.autoPreenchimento.OperacaoFiscal.OperacaoFiscal;
            nfeAtual.NaturezaOperacao.SetBindingControl(txtNaturezaOperacao, DataSourceUpdateMode.OnValidation);
            nfeAtual.CodVendedor.SetBindingControl(txtCodVendedor, DataSourceUpdateMode.OnValidation);
            nfeAtual.NomeVendedor.SetBindingControl(txtNomeVendedor, DataSourceUpdateMode.OnValidation);
            nfeAtual.Tipo.SetBindingControl(cmbTipoDocumento);
            nfeAtual.TipoAtendimento.SetBindingControl(cmbAtendimento);
            nfeAtual.Intermediador.Id_Intermediador.SetBindingControl(txtIdIntermediador, DataSourceUpdateMode.OnValidation);
            nfeAtual.Intermediador.Nome_Intermediador.SetBindingControl(txtNomeIntermediador, DataSourceUpdateMode.OnValidation);
            nfeAtual.ConsumidorFinal.SetBindingControl(cmbConsumidorFinal);
            nfeAtual.DestinoOperacao.SetBindingControl(cmbDestino);
            nfeAtual.Finalidade.SetBindingControl(cmbFinalidadeEmissao);
        }

        /// <summary>
        /// Opens the product editor modally with no item, for the same note, then repaints the grid
        /// so rows the editor added to nfeAtual.Itens become visible.
        /// </summary>
        private void cmdAddItem_Click(object sender, EventArgs e)
        {
            frmProduto frm = new frmProduto(nfeAtual, null);
            frm.ShowDialog();
            grdProdutos.Refresh();
        }

        /// <summary>
        /// Nothing happens without a selected row. Otherwise the first selected row's bound nfeItem
        /// is reopened in the product editor, and after the dialog closes the note's totals are
        /// recalculated before the grid repaints.
        /// </summary>
        private void grdProdutos_DoubleClick(object sender, EventArgs e)
        {
            if (grdProdutos.SelectedRows.Count == 0)
                return;
            // The cast relies on the grid's DataSource being nfeAtual.Itens, set in the Load
            // handler.
            nfeItem item = (nfeItem)grdProdutos.SelectedRows[0].DataBoundItem;
            frmProduto frm = new frmProduto(nfeAtual, item);
            frm.ShowDialog();
            nfeAtual.Totais.Atualizar();
            grdProdutos.Refresh();
        }

        /// <summary>
        /// Nothing happens without a selected row. Otherwise the selected item is removed from the
        /// note's item list that the grid is bound to, and the grid repaints.
        /// </summary>
        private void cmdDeleteItem_Click(object sender, EventArgs e)
        {
            if (grdProdutos.SelectedRows.Count == 0)
                return;
            nfeItem item = (nfeItem)grdProdutos.SelectedRows[0].DataBoundItem;
            nfeAtual.Itens.Remove(item);
            grdProdutos.Refresh();
        }

        /// <summary>
        /// Binds the issuer's identity fields and hands the issuer's address object to the address
        /// control.
        /// </summary>
        private void Load_Emitente()
        {
            nfeAtual.Emitente.CNAE.SetBindingControl(txtEmitenteCNAE, DataSourceUpdateMode.OnValidation);
            nfeAtual.Emitente.Cnpj.SetBindingControl(txtEmitenteCNPJ);
            nfeAtual.Emitente.RegimeTributario.SetBindingControl(txtEmitenteCRT);
            nfeAtual.Emitente.NomeFantasia.SetBindingControl(txtEmitenteFantasia, DataSourceUpdateMode.OnValidation);
            nfeAtual.Emitente.InscricaoEstadual.SetBindingControl(txtEmitenteIE, DataSourceUpdateMode.OnValidation);
            nfeAtual.Emitente.IESubstTributario.SetBindingControl(txtEmitenteIESubst, DataSourceUpdateMode.OnValidation);
            nfeAtual.Emitente.InscricaoMunicipal.SetBindingControl(txtEmitenteIM, DataSourceUpdateMode.OnValidation);
            nfeAtual.Emitente.RazaoSocial.SetBindingControl(txtEmitenteRazao, DataSourceUpdateMode.OnValidation);

            // The address control receives the Endereco object itself, so it works on the note's
            // own issuer address.
            ucEnderecoEmitente.Endereco = nfeAtual.Emitente.Endereco;
        }

        /// <summary>
        /// Sets up the recipient and delivery-location sections. The CPF/CNPJ fields are not bound:
        /// their value is copied into the masked boxes once, and each mask is taken from the
        /// field's Mascara.
        /// </summary>
        private void Load_Destinatario()
        {
            nfeAtual.Destinatario.TipoContribuinte.SetBindingControl(cmbDestTipoContribuinte);
            // The text is assigned before the mask, so the value is laid into whatever mask is
            // then applied from the field.
            txtDestCpfCnpj.Text = nfeAtual.Destinatario.CpfCnpj.Value;
            txtDestCpfCnpj.Mask = nfeAtual.Destinatario.CpfCnpj.Mascara;
            nfeAtual.Destinatario.Email.SetBindingControl(txtDestEmail, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.InscricaoEstadual.SetBindingControl(txtDestInscricaoEstadual, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.InscricaoMunicipal.SetBindingControl(txtDestInscricaoMunicipal, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.NomeRazao.SetBindingControl(txtDestNomeRazao, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.Suframa.SetBindingControl(txtDestSuframa, DataSourceUpdateMode.OnValidation);

            ucEnderecoDestinatario.Endereco = nfeAtual.Destinatario.Endereco;

            // Local de Entrega
            txtEntregaCpfCnpj.Text = nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value;
            txtEntregaCpfCnpj.Mask = nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Mascara;
            nfeAtual.Destinatario.LocalEntrega.NomeRazao.SetBindingControl(txtEntregaNomeRazao, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.LocalEntrega.IE.SetBindingControl(txtEntregaInscricaoEstadual, DataSourceUpdateMode.OnValidation);
            nfeAtual.Destinatario.LocalEntrega.Email.SetBindingControl(txtEntregaEmail, DataSourceUpdateMode.OnValidation);
            // The LocalEntrega object itself is given to the delivery address control as its
            // Endereco, so that control edits the delivery location of the note directly.
            ucLocalEntrega.Endereco = nfeAtual.Destinatario.LocalEntrega;
        }

        /// <summary>
        /// Pressing F11 in the delivery CPF/CNPJ box opens the client search.
        /// </summary>
        private void txtEntregaCpfCnpj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                // The search form is shown modally; its cliente stays null if nothing was picked.
                JetLojaDAL.Forms.BuscaClientes frm = new JetLojaDAL.Forms.BuscaClientes("JetLoja NFe: Pesquisa");
                frm.ShowDialog();
                if (frm.cliente != null)
                {
                    // The box receives the chosen client's Id_Cliente, not a CPF/CNPJ. The
                    // Validated handler is then called directly, so the same processing runs as
                    // when the user leaves the field, with the KeyEventArgs passed on as its
                    // EventArgs.
                    txtEntregaCpfCnpj.Text = frm.cliente.Id_Cliente.ToString();
                    txtEntregaCpfCnpj_Validated(sender, e);
                    txtEntregaNomeRazao.Focus();
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whether or not a client was chosen.
                frm.Dispose();
            }
        }
    }
}
