/*
 * Windows Forms dialog that adds or edits one line item of an NFe invoice (ntNFe). The constructor
 * either creates a fresh nfeItem tied to the invoice or takes an existing one. The Load handler
 * then binds every item field to the form's controls, so edits go straight into that item object.
 * The item fields include ICMS, ICMS-ST, FCP, IPI, PIS, COFINS and DIFAL taxes. Entering a product
 * code, by typing it or through the F11 search, fills the item from stored product data and, for
 * new items, applies the invoice's auto-fill. The OK handler checks code, quantity and unit value
 * before it adds a new item to the invoice or hands a combo to ItensAddCombo.
 */
using System;
using System.Windows.Forms;

using FennoTra.Class;
using ntClass;
using ntClass.Forms;
using WelroRelDAL;
using FennoTra.Class.DAL;

namespace FennoTra.Forms
{
    public partial class frmProduto : NtClass.Forms.ntFormBase
    {
        /// <summary>
        /// True only when the constructor created the item itself. It decides whether Load hides
        /// Cancel, whether a code lookup runs the invoice's auto-fill, and whether OK adds the item
        /// to nfe.Itens.
        /// </summary>
        private bool NovoItem = false;

        /// <summary>
        /// Invoice the form works for. OK reads its Finalidade for the zero-quantity rule and adds
        /// new items to its Itens list, and the code lookup uses its autoPreenchimento on new
        /// items.
        /// </summary>
        public ntNFe nfe;
        /// <summary>
        /// Item being edited. Every binding set in Load writes into this object, so for an existing
        /// item the changes land in the caller's instance with no separate copy or save step here.
        /// </summary>
        public nfeItem item;

        private NtClass.Controls.ntFrame ntFrame1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private NtClass.Controls.ntTextNumber txtSubTotal;
        private NtClass.Controls.ntTextNumber txtDesconto;
        private NtClass.Controls.ntTextNumber txtValUnitario;
        private NtClass.Controls.ntText txtUnidade;
        private NtClass.Controls.ntTextNumber txtQtd;
        private NtClass.Controls.ntText txtCfop;
        private NtClass.Controls.ntLabel ntLabel12;
        private NtClass.Controls.ntLabel ntLabel11;
        private NtClass.Controls.ntLabel ntLabel10;
        private NtClass.Controls.ntLabel ntLabel9;
        private NtClass.Controls.ntLabel ntLabel8;
        private NtClass.Controls.ntLabel ntLabel7;
        private NtClass.Controls.ntText txtCest;
        private NtClass.Controls.ntLabel ntLabel5;
        private NtClass.Controls.ntText txtNcmEx;
        private NtClass.Controls.ntLabel ntLabel4;
        private NtClass.Controls.ntText txtNcm;
        private NtClass.Controls.ntLabel ntLabel3;
        private NtClass.Controls.ntText txtCodMerFornec;
        private System.Windows.Forms.ToolTip toolTip1;
        private NtClass.Controls.ntLabel ntLabel2;
        private NtClass.Controls.ntButton cmdOk;
        private NtClass.Controls.ntButton cmdCancel;
        private NtClass.Controls.ntFrame ntFrame2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private NtClass.Controls.ntText txtCST_CSOSN;
        private NtClass.Controls.ntText txtOrigem;
        private NtClass.Controls.ntLabel ntLabel14;
        private NtClass.Controls.ntLabel ntLabel13;
        private NtClass.Controls.ntLabel ntLabel19;
        private NtClass.Controls.ntTextNumber txtValorICMS;
        private NtClass.Controls.ntTextNumber txtAliquotaICMS;
        private NtClass.Controls.ntTextNumber txtBC_ICMS;
        private NtClass.Controls.ntTextNumber txtReducao_BC;
        private NtClass.Controls.ntLabel ntLabel18;
        private NtClass.Controls.ntLabel ntLabel17;
        private NtClass.Controls.ntLabel ntLabel16;
        private NtClass.Controls.ntLabel ntLabel15;
        private NtClass.Controls.ntShape ntShape1;
        private NtClass.Controls.ntTextNumber txtValorCredito;
        private NtClass.Controls.ntTextNumber txtAliquotaCredito;
        private NtClass.Controls.ntLabel ntLabel22;
        private NtClass.Controls.ntLabel ntLabel21;
        private NtClass.Controls.ntLabel ntLabel20;
        private NtClass.Controls.ntShape ntShape2;
        private NtClass.Controls.ntTextNumber txtIpi_Aliq;
        private NtClass.Controls.ntTextNumber txtIpi_BC;
        private NtClass.Controls.ntText txtIpi_CodEnq;
        private NtClass.Controls.ntText txtIpi_Cst;
        private NtClass.Controls.ntLabel ntLabel26;
        private NtClass.Controls.ntLabel ntLabel25;
        private NtClass.Controls.ntLabel ntLabel24;
        private NtClass.Controls.ntLabel ntLabel23;
        private NtClass.Controls.ntTextNumber txtPis_Aliq;
        private NtClass.Controls.ntTextNumber txtPis_BC;
        private NtClass.Controls.ntText txtPis_Cst;
        private NtClass.Controls.ntLabel ntLabel27;
        private NtClass.Controls.ntLabel ntLabel28;
        private NtClass.Controls.ntLabel ntLabel29;
        private NtClass.Controls.ntTextNumber txtCofins_Aliq;
        private NtClass.Controls.ntTextNumber txtCofins_BC;
        private NtClass.Controls.ntText txtCofins_Cst;
        private NtClass.Controls.ntLabel ntLabel30;
        private NtClass.Controls.ntLabel ntLabel31;
        private NtClass.Controls.ntLabel ntLabel32;
        private NtClass.Controls.ntText txtCodBar;
        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntLabel ntLabel6;
        private NtClass.Controls.ntText txtDescricao;
        private System.Windows.Forms.TabPage tabPage7;
        private NtClass.Controls.ntText txtInfAdicional;
        private NtClass.Controls.ntCheckBox chkAutomatico;
        private NtClass.Controls.ntTextNumber txtIpiDevolvido;
        private NtClass.Controls.ntLabel ntLabel33;
        private NtClass.Controls.ntTextNumber txtIpi_Valor;
        private NtClass.Controls.ntLabel ntLabel34;
        private NtClass.Controls.ntTextNumber txtFcpValor;
        private NtClass.Controls.ntLabel ntLabel38;
        private NtClass.Controls.ntTextNumber txtFcpBC;
        private NtClass.Controls.ntTextNumber txtFcpAliquota;
        private NtClass.Controls.ntLabel ntLabel35;
        private NtClass.Controls.ntLabel ntLabel36;
        private NtClass.Controls.ntLabel ntLabel37;
        private NtClass.Controls.ntShape ntShape3;
        private System.Windows.Forms.TabPage tabPage8;
        private NtClass.Controls.ntTextNumber txtDifal_vIcmsUfRemet;
        private NtClass.Controls.ntLabel ntLabel47;
        private NtClass.Controls.ntTextNumber txtDifal_vIcmsUfDest;
        private NtClass.Controls.ntLabel ntLabel46;
        private NtClass.Controls.ntTextNumber txtDifal_vFcpUfDest;
        private NtClass.Controls.ntLabel ntLabel45;
        private NtClass.Controls.ntTextNumber txtDifal_pIcmsInterPart;
        private NtClass.Controls.ntTextNumber txtDifal_pIcmsInter;
        private NtClass.Controls.ntTextNumber txtDifal_pIcmsUfDest;
        private NtClass.Controls.ntTextNumber txtDifal_pFcpUfDest;
        private NtClass.Controls.ntTextNumber txtDifal_vBcFcpUfDest;
        private NtClass.Controls.ntTextNumber txtDifal_vBcUfDest;
        private NtClass.Controls.ntLabel ntLabel44;
        private NtClass.Controls.ntLabel ntLabel43;
        private NtClass.Controls.ntLabel ntLabel42;
        private NtClass.Controls.ntLabel ntLabel41;
        private NtClass.Controls.ntLabel ntLabel40;
        private NtClass.Controls.ntLabel ntLabel39;
        private NtClass.Controls.ntTextNumber txtPis_Valor;
        private NtClass.Controls.ntLabel ntLabel48;
        private NtClass.Controls.ntTextNumber txtCofins_Valor;
        private NtClass.Controls.ntLabel ntLabel49;
        private NtClass.Controls.ntButton cmdHelp_BcIcms;
        private System.Windows.Forms.TabPage tabPage9;
        private NtClass.Controls.ntTextNumber txtBcSt;
        private NtClass.Controls.ntLabel ntLabel54;
        private NtClass.Controls.ntTextNumber txtAliqIcmsST;
        private NtClass.Controls.ntLabel ntLabel53;
        private NtClass.Controls.ntTextNumber txtReducaoBcSt;
        private NtClass.Controls.ntLabel ntLabel52;
        private NtClass.Controls.ntTextNumber txtMvaAjustada;
        private NtClass.Controls.ntLabel ntLabel51;
        private NtClass.Controls.ntComboBox cmbModalidadeBC;
        private NtClass.Controls.ntLabel ntLabel50;
        private NtClass.Controls.ntTextNumber txtValorStDestino;
        private NtClass.Controls.ntLabel lblValorStDestino;
        private NtClass.Controls.ntTextNumber txtBcStDestino;
        private NtClass.Controls.ntLabel lblBcStDestino;
        private NtClass.Controls.ntTextNumber txtValorStOrigem;
        private NtClass.Controls.ntLabel lblValorStOrigem;
        private NtClass.Controls.ntTextNumber txtBcStOrigem;
        private NtClass.Controls.ntLabel lblBcStOrigem;
        private NtClass.Controls.ntTextNumber txtFcp_ValorRetidoAnteriormenteSt;
        private NtClass.Controls.ntTextNumber txtFcp_AliqRetidoAnteriormenteSt;
        private NtClass.Controls.ntTextNumber txtFcp_BcRetidoAnteriormenteSt;
        private NtClass.Controls.ntTextNumber txtFcp_AliqSuportada;
        private NtClass.Controls.ntTextNumber txtFcp_ValorSt;
        private NtClass.Controls.ntTextNumber txtFcp_AliqSt;
        private NtClass.Controls.ntTextNumber txtFcp_BcSt;
        private NtClass.Controls.ntLabel ntLabel65;
        private NtClass.Controls.ntLabel ntLabel64;
        private NtClass.Controls.ntLabel ntLabel63;
        private NtClass.Controls.ntLabel ntLabel62;
        private NtClass.Controls.ntLabel ntLabel61;
        private NtClass.Controls.ntLabel ntLabel60;
        private NtClass.Controls.ntLabel ntLabel59;
        private NtClass.Controls.ntButton ntButton1;
        private NtClass.Controls.ntTextNumber txtValorSt;
        private NtClass.Controls.ntLabel ntLabel66;
        private NtClass.Controls.ntButton ntButton2;
        private NtClass.Controls.ntCheckBox chkIsGtin;
        /// <summary>
        /// Spinners for the number of decimal places. Load binds DecimaisQuantidade to the item,
        /// but it only copies the item's value into DecimaisValor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown DecimaisValor;
        private System.Windows.Forms.NumericUpDown DecimaisQuantidade;
        private NtClass.Controls.ntTextNumber txt_pMercadoriaDevolvida;
        private NtClass.Controls.ntLabel ntLabel55;
        private NtClass.Controls.ntText txt_nItemPed;
        private NtClass.Controls.ntLabel ntLabel58;
        private NtClass.Controls.ntText txt_xPed;
        private NtClass.Controls.ntLabel ntLabel57;
        private NtClass.Controls.ntLabel ntLabel56;
        private NtClass.Controls.ntShape ntShape4;
        private NtClass.Controls.ntTextNumber txtIcmsEfet_Aliquota;
        private NtClass.Controls.ntLabel lblIcmsEfet_Aliquota;
        private NtClass.Controls.ntTextNumber txtICMS_Substituto;
        private NtClass.Controls.ntLabel ntLabel70;
        private NtClass.Controls.ntTextNumber txtIcmsEfet_ValorICMS;
        private NtClass.Controls.ntLabel ntLabel69;
        private NtClass.Controls.ntTextNumber txtIcmsEfet_BC;
        private NtClass.Controls.ntLabel ntLabel68;
        private NtClass.Controls.ntTextNumber txtIcmsEfet_porcentagemReducao;
        private NtClass.Controls.ntLabel ntLabel67;
        private NtClass.Controls.ntCheckBox chkMovimentaEstoque;
        private NtClass.Controls.ntButton cmdHelp_CodigoNaNFe;
        private NtClass.Controls.ntButton cmdHelp_NCM;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Item may be omitted. For example, new frmProduto(nfe) builds a blank nfeItem for nfe
        /// with automatic calculation on and marks the form as new. new frmProduto(nfe, existing)
        /// edits that object and disables the code box; Load also clears item.codigo.Habilitado.
        /// </summary>
        public frmProduto(ntNFe NFe, nfeItem Item = null)
        {
            // Must run before anything else, since the lines below touch controls such as
            // txtCodBar that exist only after it.
            InitializeComponent();
            this.nfe = NFe;

            if (Item == null)
            {
                // The new item is given nfe, and Load later reads item.nfe for Status,
                // DestinoOperacao and the state codes in the ST labels.
                item = new nfeItem(nfe);
                item.CalculoAutomatico.Value = true;
                NovoItem = true;
            }
            else
            {
                item = Item;
                txtCodBar.Enabled = false;
            }
        }

        private void frmProduto_Load(object sender, EventArgs e)
        {
            // New items keep the Cancel button, and closing without OK discards them because only
            // OK adds them to the invoice. Existing items lose it.
            if (NovoItem)
            {
            }
            else
            {
                cmdCancel.Visible = false;
            }


            // Editing is allowed only while the invoice is neither Emitida, Cancelada nor
            // Inutilizada. For example, an emitted invoice opens its item read-only.
            // SempreEditando takes the same flag.
            EditMode = !item.nfe.Status.Emitida && !item.nfe.Status.Cancelada && !item.nfe.Status.Inutilizada;
            SempreEditando = EditMode;

            /*Informações Basicas*/
            item.cEST.SetBindingControl(txtCest, DataSourceUpdateMode.OnValidation);
            // The mode argument is a WinForms DataSourceUpdateMode. With OnValidation a value is
            // written to the item only when the control is validated, typically on leaving it, not
            // on every keystroke.
            item.cFOP.SetBindingControl(txtCfop, DataSourceUpdateMode.OnValidation);
            item.codigo.SetBindingControl(txtCodBar, DataSourceUpdateMode.OnValidation);
            item.isGtin.SetBindingControl(chkIsGtin);
            item.codigoNaNFe.SetBindingControl(txtCodMerFornec, DataSourceUpdateMode.OnValidation);
            item.desconto.SetBindingControl(txtDesconto, DataSourceUpdateMode.OnValidation);
            item.descricao.SetBindingControl(txtDescricao, DataSourceUpdateMode.OnValidation);
            item.nCM.SetBindingControl(txtNcm, DataSourceUpdateMode.OnValidation);
            item.nCMEX.SetBindingControl(txtNcmEx, DataSourceUpdateMode.OnValidation);

            // The precision is set from the item before qtdComercial is bound, so the box already
            // has the item's decimal places when the bound value arrives. txtValUnitario follows
            // the same order below.
            txtQtd.QuantidadeCasasDecimais = item.decimaisQuantidade.Value;
            item.decimaisQuantidade.SetBindingControl(DecimaisQuantidade);
            item.qtdComercial.SetBindingControl(txtQtd, DataSourceUpdateMode.OnValidation);
            item.MovimentaEstoque.SetBindingControl(chkMovimentaEstoque);
            item.total.SetBindingControl(txtSubTotal, DataSourceUpdateMode.OnValidation);
            item.unidadeComercial.SetBindingControl(txtUnidade, DataSourceUpdateMode.OnValidation);
            txtValUnitario.QuantidadeCasasDecimais = item.decimaisValor.Value;
            item.valorComercial.SetBindingControl(txtValUnitario, DataSourceUpdateMode.OnValidation);
            // DecimaisValor gets the item's value once here, with no binding, unlike
            // DecimaisQuantidade above.
            DecimaisValor.Value = item.decimaisValor.Value;
            item.CalculoAutomatico.SetBindingControl(chkAutomatico);

            // For an existing item the code is also disabled on the item side, matching
            // txtCodBar.Enabled = false from the constructor.
            if (!NovoItem)
                item.codigo.Habilitado = false;

            // Runs once the basic fields are bound. txtCodBar_Validated calls it again after a
            // lookup has changed the item.
            atualizarNcm(sender, e);

            /*Impostos*/
            item.Imposto.Origem.SetBindingControl(txtOrigem, DataSourceUpdateMode.OnValidation);
            // Tax bindings go through item.Imposto, one group per tax: simple-regime credit,
            // normal ICMS with FCP, ICMS-ST with its FCP and effective-ICMS fields, then IPI, PIS,
            // COFINS and DIFAL.
            item.Imposto.Cst_Csons_ICMS.SetBindingControl(txtCST_CSOSN, DataSourceUpdateMode.OnValidation);

            item.Imposto.IcmsSimples.AliquotaCreditoSimples.SetBindingControl(txtAliquotaCredito, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsSimples.ValorCreditoSimples.SetBindingControl(txtValorCredito, DataSourceUpdateMode.OnValidation);

            item.Imposto.IcmsNormal.AliquotaIcms.SetBindingControl(txtAliquotaICMS, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsNormal.BcIcms.SetBindingControl(txtBC_ICMS, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsNormal.PorcentagemReducaoBcIcms.SetBindingControl(txtReducao_BC, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsNormal.Icms.SetBindingControl(txtValorICMS, DataSourceUpdateMode.OnValidation);

            item.Imposto.IcmsNormal.FcpAliquota.SetBindingControl(txtFcpAliquota, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsNormal.FcpBc.SetBindingControl(txtFcpBC, DataSourceUpdateMode.OnValidation);
            item.Imposto.IcmsNormal.FcpValor.SetBindingControl(txtFcpValor, DataSourceUpdateMode.OnValidation);

            item.Imposto.Icms_ST.ModalidadeBC.SetBindingControl(cmbModalidadeBC);
            item.Imposto.Icms_ST.AliqIcms_ST.SetBindingControl(txtAliqIcmsST, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.MvaAjustada.SetBindingControl(txtMvaAjustada, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.PorcentagemReducaoBcIcms_ST.SetBindingControl(txtReducaoBcSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.BcIcms_ST.SetBindingControl(txtBcSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Icms_ST.SetBindingControl(txtValorSt, DataSourceUpdateMode.OnValidation);

            item.Imposto.Icms_ST.BcIcms_ST_UfOrigem.SetBindingControl(txtBcStOrigem, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.ValorIcms_ST_UfOrigem.SetBindingControl(txtValorStOrigem, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.BcIcms_ST_UfDestino.SetBindingControl(txtBcStDestino, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.ValorIcms_ST_UfDestino.SetBindingControl(txtValorStDestino, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.vIcmsSubstituto.SetBindingControl(txtICMS_Substituto, DataSourceUpdateMode.OnValidation);

            item.Imposto.Icms_ST.Fcp_BcSt.SetBindingControl(txtFcp_BcSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Fcp_AliqSt.SetBindingControl(txtFcp_AliqSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Fcp_ValorSt.SetBindingControl(txtFcp_ValorSt, DataSourceUpdateMode.OnValidation);

            item.Imposto.Icms_ST.Fcp_AliqSuportadaConsumidor.SetBindingControl(txtFcp_AliqSuportada, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Fcp_BcRetidoAnteriormenteSt.SetBindingControl(txtFcp_BcRetidoAnteriormenteSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Fcp_AliqRetidoAnteriormenteSt.SetBindingControl(txtFcp_AliqRetidoAnteriormenteSt, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.Fcp_ValorRetidoAnteriormenteSt.SetBindingControl(txtFcp_ValorRetidoAnteriormenteSt, DataSourceUpdateMode.OnValidation);

            item.Imposto.Icms_ST.IcmsEfetivo_PorcentoReducao.SetBindingControl(txtIcmsEfet_porcentagemReducao, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.IcmsEfetivo_BC.SetBindingControl(txtIcmsEfet_BC, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.IcmsEfetivo_Aliquota.SetBindingControl(txtIcmsEfet_Aliquota, DataSourceUpdateMode.OnValidation);
            item.Imposto.Icms_ST.IcmsEfetivo_Valor.SetBindingControl(txtIcmsEfet_ValorICMS, DataSourceUpdateMode.OnValidation);

            // For an internal operation the four ST labels use fixed wording. Otherwise they name
            // the states: with the issuer in SP and the recipient in RJ, lblBcStOrigem reads
            // "BC-ST retido em SP" and lblBcStDestino reads "BC-ST para RJ". The labels are set
            // only here, on load.
            if(item.nfe.DestinoOperacao.Value == nfeDestino.Interna)
            {
                lblBcStOrigem.Text = "BC-ST UF origem";
                lblValorStOrigem.Text = "ICMS-ST UF origem";
                lblBcStDestino.Text = "BC-ST UF destino";
                lblValorStDestino.Text = "ICMS-ST UF destino";
            }
            else
            {
                lblBcStOrigem.Text = "BC-ST retido em " + item.nfe.Emitente.Endereco.UF.Value;
                lblValorStOrigem.Text = "ICMS-ST retido " + item.nfe.Emitente.Endereco.UF.Value;
                lblBcStDestino.Text = "BC-ST para " + item.nfe.Destinatario.Endereco.UF.Value;
                lblValorStDestino.Text = "ICMS-ST para " + item.nfe.Destinatario.Endereco.UF.Value;
            }


            /*IPI*/
            item.Imposto.Ipi.Aliquota.SetBindingControl(txtIpi_Aliq, DataSourceUpdateMode.OnValidation);
            item.Imposto.Ipi.BaseCalculo.SetBindingControl(txtIpi_BC, DataSourceUpdateMode.OnValidation);
            // The IPI Cst and CodEnquad boxes use OnPropertyChanged, so each change reaches the
            // item at once instead of waiting for the box to be validated like the other fields.
            item.Imposto.Ipi.Cst.SetBindingControl(txtIpi_Cst, DataSourceUpdateMode.OnPropertyChanged);
            item.Imposto.Ipi.CodEnquad.SetBindingControl(txtIpi_CodEnq, DataSourceUpdateMode.OnPropertyChanged);
            item.Imposto.Ipi.Valor.SetBindingControl(txtIpi_Valor, DataSourceUpdateMode.OnValidation);
            item.Imposto.Ipi.IpiDevolvido.SetBindingControl(txtIpiDevolvido, DataSourceUpdateMode.OnValidation);
            item.Imposto.Ipi.pMercadoriaDevolvida.SetBindingControl(txt_pMercadoriaDevolvida, DataSourceUpdateMode.OnValidation);

            /*PIS*/
            item.Imposto.Pis.AliquotaPercentual.SetBindingControl(txtPis_Aliq, DataSourceUpdateMode.OnValidation);
            item.Imposto.Pis.BaseCalculo.SetBindingControl(txtPis_BC, DataSourceUpdateMode.OnValidation);
            item.Imposto.Pis.Cst.SetBindingControl(txtPis_Cst, DataSourceUpdateMode.OnValidation);
            item.Imposto.Pis.Valor.SetBindingControl(txtPis_Valor, DataSourceUpdateMode.OnValidation);

            /*COFINS*/
            item.Imposto.Cofins.AliquotaPercentual.SetBindingControl(txtCofins_Aliq, DataSourceUpdateMode.OnValidation);
            item.Imposto.Cofins.BaseCalculo.SetBindingControl(txtCofins_BC, DataSourceUpdateMode.OnValidation);
            item.Imposto.Cofins.Cst.SetBindingControl(txtCofins_Cst, DataSourceUpdateMode.OnValidation);
            item.Imposto.Cofins.Valor.SetBindingControl(txtCofins_Valor, DataSourceUpdateMode.OnValidation);

            item.Imposto.Difal.pFcpUfDest.SetBindingControl(txtDifal_pFcpUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.pIcmsInter.SetBindingControl(txtDifal_pIcmsInter, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.pIcmsInterPart.SetBindingControl(txtDifal_pIcmsInterPart, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.pIcmsUfDest.SetBindingControl(txtDifal_pIcmsUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.vBcFcpUfDest.SetBindingControl(txtDifal_vBcFcpUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.vBcUfDest.SetBindingControl(txtDifal_vBcUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.vFcpUfDest.SetBindingControl(txtDifal_vFcpUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.vIcmsUfDest.SetBindingControl(txtDifal_vIcmsUfDest, DataSourceUpdateMode.OnValidation);
            item.Imposto.Difal.vIcmsUfRemet.SetBindingControl(txtDifal_vIcmsUfRemet, DataSourceUpdateMode.OnValidation);

            /*Outros*/
            item.informacoesAdicionais.SetBindingControl(txtInfAdicional, DataSourceUpdateMode.OnValidation);
            item.xPed.SetBindingControl(txt_xPed, DataSourceUpdateMode.OnValidation);
            item.nItemPed.SetBindingControl(txt_nItemPed, DataSourceUpdateMode.OnValidation);

            // Focus starts on the code box, so the usual flow is code first, after which
            // txtCodBar_Validated fills the rest of the item.
            txtCodBar.Focus();
        }

        /// <summary>
        /// Runs the lookup only when the trimmed text differs from the box's previous text, with
        /// null treated as empty. For example, validating "123 " after "123" does nothing, so
        /// leaving an unchanged code never refills the item.
        /// </summary>
        private void txtCodBar_Validated(object sender, EventArgs e)
        {
            if (txtCodBar.Text.Trim() != (txtCodBar.TextAnterior ?? "").Trim())
            {
                // The typed code is kept before the lookup. The check below treats a blank
                // item.codigo after preencherItem as not found, and this saved text restores the
                // code if the user chooses to register the product.
                string codigoAntigo = txtCodBar.Text;
                daoItensNFe.preencherItem(txtCodBar.Text, item);
                // Quantity is the default next field. Both outcomes of the not-found prompt move
                // the focus again.
                txtQtd.Focus();

                if (string.IsNullOrWhiteSpace(item.codigo.Value))
                {
                    // The second button is the default. Declining puts the user back on the code
                    // with the text selected and returns, so the precision sync, auto-fill and
                    // atualizarNcm below are all skipped.
                    if (!Message_Box.SN("Código não cadastrado\nDeseja cadastrar essa mercadoria agora ?", "Mercadorias", MessageBoxDefaultButton.Button2))
                    {
                        txtCodBar.Focus();
                        txtCodBar.SelectAll();
                        return;
                    }

                    // Accepting keeps the typed code on the item, sends the user to the
                    // description to describe the new product, and fixes the unit-value precision
                    // at 2 decimals.
                    item.codigo.Value = codigoAntigo;
                    txtDescricao.Focus();
                    item.decimaisValor.Value = 2;
                }

                // The decimal places are read again because the lookup, or the branch above, may
                // have changed them. For example, a product with decimaisQuantidade 3 makes txtQtd
                // show three decimals.
                txtQtd.QuantidadeCasasDecimais = item.decimaisQuantidade.Value;
                txtValUnitario.QuantidadeCasasDecimais = item.decimaisValor.Value;

                // The invoice's auto-fill applies only to new items, and it runs after the lookup
                // so it sees the product data just loaded.
                if (NovoItem)
                    nfe.autoPreenchimento.Preencher(item);

                atualizarNcm(sender, e);

                // A combo only gets a warning here. Its component items are handled when OK is
                // pressed.
                if (item.isCombo)
                    Message_Box.Aviso("Esta mercadoria é um COMBO. Preencha o campo de Quantidade. \n\nAo dar OK os itens que compõem o combo serão inseridos na NFe");
            }
        }

        /// <summary>
        /// F11 opens the product search modally. If a code comes back, it is written into the box
        /// and the validation handler is called directly, because setting Text from code does not
        /// raise Validated. A blank codbar leaves the box as it was, and the dialog is disposed in
        /// both cases.
        /// </summary>
        private void txtCodBar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                WelroRelDAL.Forms.BuscaMercadoria frmBusca = new WelroRelDAL.Forms.BuscaMercadoria(false);
                frmBusca.ShowDialog();
                if (!string.IsNullOrWhiteSpace(frmBusca.codbar))
                {
                    txtCodBar.Text = frmBusca.codbar;
                    txtCodBar_Validated(sender, e);
                }
                frmBusca.Dispose();
            }
        }

        /// <summary>
        /// Closes without touching nfe.Itens. Changes already pushed into an existing item through
        /// the bindings stay on it.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The checks run in this order: code, then quantity, then unit value. The first that fails
        /// refocuses its field and returns, leaving the form open.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(item.codigo.Value))
            {
                Message_Box.Error("Código não permitido", "Erro", false);
                txtCodBar.Focus();
                return;
            }

            // Zero quantity is rejected outright unless the invoice's Finalidade is Complementar
            // or Ajuste, and for those two it needs a confirmation. For example, a normal sale
            // with quantity 0 gets "Quantidade não permitida".
            if (item.qtdComercial.Value == 0)
            {
                if (nfe.Finalidade.Value != nfeFinalidade.Complementar && nfe.Finalidade.Value != nfeFinalidade.Ajuste)
                {
                    Message_Box.Error("Quantidade não permitida", "Erro", false);
                    txtQtd.Focus();
                    return;
                }
                else if (!Message_Box.SN("Quantidade igual a zero. Tem certeza", "Quantidade ZERO", MessageBoxDefaultButton.Button2))
                {
                    txtQtd.Focus();
                    return;
                }
            }

            // A zero unit value is accepted for any invoice, but only after the user confirms; the
            // second button is the default.
            if (item.valorComercial.Value == 0)
            {
                if (!Message_Box.SN("Valor unitário zerado. Tem certeza", "Responda", MessageBoxDefaultButton.Button2))
                {
                    txtValUnitario.Focus();
                    return;
                }
            }

            // Only new items are added here. An existing item was edited in place through the
            // bindings, so OK just closes the form.
            if (NovoItem)
            {
                if (!item.isCombo)
                    nfe.Itens.Add(item);
                else
                {
                    // A combo is not added as itself; ItensAddCombo receives it instead. A false
                    // result returns before Close, so the form stays open.
                    if (!ItensAddCombo(item))
                        return;
                }
            }

            // Reached only after all checks passed and, for a new item, after it was added or its
            // combo was handled.
            Close();
        }
    }
}
