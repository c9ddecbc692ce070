/*
 * Breaks a combo product into its sub-items on the note `nfe` and spreads the combo's total over
 * them. ItensAddCombo builds one item per sub-item and sums their prices. When that sum is above
 * the combo total it adds proportional discounts, and when it is below it raises unit prices. A
 * cent-by-cent loop then makes the change exact, and only after that are the items added to the
 * note. The remaining handlers keep the form's `item` field, tooltips, decimal places, focus and
 * the NCM indicator in step with the user's input.
 */
using FennoTra.Class;
using NtClass.Forms;
using System;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class frmProduto : ntFormBase
    {
        #region Procedures & Functions

        /// <summary>
        /// Returns false when the product has no sub-items or a sub-item cannot be filled. In both
        /// cases nothing is added to the note, because items are added only at the end.
        /// </summary>
        public bool ItensAddCombo(nfeItem ItemCombo)
        {
            var subitens = JetLojaDAL.DAL.daoMercadorias.BuscaSubItens(ItemCombo.idMerc);
            // An empty sub-item list means the product is not a combo, or it has no parts to
            // expand.
            if (subitens.Count == 0)
                return false; //Não localizou os Subitens
            else
            {
                bool Erro = false;

                var itensAdicionar = new System.Collections.Generic.List<nfeItem>();

                decimal valorTotalDosItensCalculado = 0m;

                foreach (JetLojaDAL.M_SubItem sub in subitens)
                {
                    nfeItem i = new nfeItem(nfe);
                    i.CalculoAutomatico.Value = ItemCombo.CalculoAutomatico.Value;
                    FennoTra.Class.DAL.daoItensNFe.preencherItem(sub.codbarsub, i);
                    // The per-combo quantity is scaled by the combo quantity; for example, a
                    // sub-item quantity of 2 in a combo of 3 gives 6.
                    i.QtdComercial = sub.quant * ItemCombo.QtdComercial;

                    // An empty code means the barcode lookup filled nothing. The whole combo is
                    // then rejected and items already built are dropped.
                    if (string.IsNullOrWhiteSpace(i.codigo.Value))
                    {
                        ntClass.Forms.Message_Box.Error("Falha no item do combo: " + (sub.codbarsub ?? "*") + " mercadoria: " + (i.Descricao ?? "*"),
                            "Erro no subItem do Combo", false);
                        Erro = true;
                        return false;
                    }

                    // A zero or negative price is forced to one cent so that every sub-item still
                    // has a positive value to share the combo total.
                    if (i.valorComercial.Value <= 0)
                        i.valorComercial.Value = 0.01m;

                    i.Obs = ItemCombo.Obs;
                    itensAdicionar.Add(i);

                    // This is the sum of the sub-items at their own prices, which is then compared
                    // with the combo's actual total.
                    valorTotalDosItensCalculado += i.Total;
                }

                if (!Erro)
                {
                    // A positive value means the parts cost more than the combo, so they get
                    // discounts. A negative value means they cost less, so they get surcharges.
                    // Zero leaves the items as they were filled.
                    decimal DiferencaValores = valorTotalDosItensCalculado - ItemCombo.Total;

                    if (DiferencaValores > 0)//Deve ser lançado desconto no itens
                    {
                        // Verifico o percentual do VlMerc calculado sobre o VLItem efetivo
                        decimal Proporcao = DiferencaValores / valorTotalDosItensCalculado;

                        //Soma de todos os descontos (inicialmente = 0)
                        decimal DescontoAtual = 0.00m;

                        //Coloco o rateio nos itens de Acordo com a proporção
                        for (int i = 0; i < itensAdicionar.Count; i++)
                        {
                            // For example, items of 60 and 40 give a sum of 100; with a combo of
                            // 90 the difference is 10, the proportion is 0.1, and the discounts
                            // are 6 and 4.
                            decimal DescontoItem = Math.Round((itensAdicionar[i].Total) * Proporcao, 2);

                            // No discount is given when it would bring the item to zero or below,
                            // so the cycle below has to make up that share.
                            if (itensAdicionar[i].Total - DescontoItem <= 0)
                            { /*NADA*/ }
                            else
                            {
                                itensAdicionar[i].Desconto += DescontoItem;
                                DescontoAtual += DescontoItem;
                            }
                        }

                        // Rounding leaves a few cents off; this walks the items in a cycle and
                        // moves one cent at a time until the discounts sum to the difference, or
                        // until no item is left above 0.02 to take a further cent.
                        int Inicio = -1;

                        while (DescontoAtual != DiferencaValores && (DescontoAtual > DiferencaValores || itensAdicionar.Exists(it => it.Total > 0.02m)))
                        {
                            // Inicio walks through the items as 0, 1, …, Count-1 and then wraps
                            // back to 0.
                            if (Inicio >= itensAdicionar.Count - 1)
                                Inicio = 0;
                            else
                                Inicio++;

                            // When rounding overshot, a cent is taken back only from an item that
                            // has at least a cent of discount.
                            if (DescontoAtual > DiferencaValores)
                            {
                                if (itensAdicionar[Inicio].Desconto >= 0.01m)
                                {
                                    itensAdicionar[Inicio].Desconto = itensAdicionar[Inicio].Desconto - 0.01m;
                                    DescontoAtual -= 0.01m;
                                }
                            }
                            else if (DescontoAtual < DiferencaValores)
                                if (itensAdicionar[Inicio].Total > 0.02m)
                                {
                                    itensAdicionar[Inicio].Desconto = itensAdicionar[Inicio].Desconto + 0.01m;
                                    DescontoAtual += 0.01m;
                                }
                        }
                    }

                    if (DiferencaValores < 0)
                    {
                        // Ao inves de lançar descontos lançar acrescimos nos itens

                        decimal DiferencaAcrescimo = DiferencaValores * -1;
                        // For example, a sum of 100 with a combo total of 110 gives a surcharge of
                        // 10 and a proportion of 0.1.
                        decimal ProporcaoAcrescimo = DiferencaAcrescimo / valorTotalDosItensCalculado;

                        decimal TotalAdicionado = 0.00m;

                        for (int i = 0; i < itensAdicionar.Count; i++)
                        {
                            decimal TotalAtualSemAcrescimo = itensAdicionar[i].Total;
                            // This is the target total for the item: its current total plus its
                            // share of the surcharge.
                            decimal PrecoAcrescimo = Math.Round(itensAdicionar[i].Total * ProporcaoAcrescimo, 2) + TotalAtualSemAcrescimo;

                            // Any discount is cleared so that the unit price alone carries the
                            // raised total.
                            itensAdicionar[i].Desconto = 0;
                            // The unit price is rounded to the item's own number of decimal
                            // places, so the resulting total can miss the target; the loop below
                            // corrects it.
                            itensAdicionar[i].ValorComercial = Math.Round(PrecoAcrescimo / itensAdicionar[i].QtdComercial, itensAdicionar[i].decimaisValor.Value);
                            // The amount added is measured from the item's total after the change,
                            // not from the target, so rounding is counted.
                            TotalAdicionado += itensAdicionar[i].Total - TotalAtualSemAcrescimo;
                        }

                        int Inicio = -1;

                        // Raising a unit price by one cent changes the total by about the quantity
                        // times 0.01, so the step can overshoot. An overshoot is taken back as a
                        // one-cent discount on the same item.
                        while (TotalAdicionado != DiferencaAcrescimo)
                        {
                            if (Inicio >= itensAdicionar.Count - 1)
                                Inicio = 0;
                            else
                                Inicio++;

                            if (TotalAdicionado < DiferencaAcrescimo)
                            {
                                decimal TotalSemAcrescimo = itensAdicionar[Inicio].Total;

                                itensAdicionar[Inicio].ValorComercial += 0.01m;

                                TotalAdicionado += itensAdicionar[Inicio].Total - TotalSemAcrescimo;

                            }

                            if (TotalAdicionado > DiferencaAcrescimo)
                            {
                                itensAdicionar[Inicio].Desconto += 0.01m;
                                TotalAdicionado -= 0.01m;
                            }
                        }
                    }
                }

                if (!Erro)
                {
                    // Items reach the note only after their values are final, and automatic
                    // filling runs on each item right after it is added.
                    foreach (var item in itensAdicionar)
                    {
                        nfe.Itens.Add(item);
                        nfe.autoPreenchimento.Preencher(item);
                    }
                    return true;
                }
                else
                    return false;
            }
        }

        private void cmdHelp_BcIcms_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is read at hover time, so it shows the current ICMS base
            // information.
            toolTip1.SetToolTip(cmdHelp_BcIcms, item.Imposto.IcmsNormal.InfoBaseCalculo);
        }

        private void txtCST_CSOSN_Validated(object sender, EventArgs e)
        {
            // After the CST is validated, focus goes to the current tab and then to the next
            // control in tab order.
            ntFrame1.SelectedTab.Focus();
            SelectNextControl(ntFrame1, true, true, true, true);
        }

        private void DecimaisValor_ValueChanged(object sender, EventArgs e)
        {
            item.decimaisValor.Value = (int)DecimaisValor.Value;
            // The text is saved before the number of decimal places changes and is then written
            // back, so the same value is shown again with the new precision.
            var Valor = txtValUnitario.Text;
            txtValUnitario.QuantidadeCasasDecimais = (int)DecimaisValor.Value;
            txtValUnitario.Text = Valor;
        }

        private void DecimaisQuantidade_ValueChanged(object sender, EventArgs e)
        {
            var Valor = txtQtd.Text;
            txtQtd.QuantidadeCasasDecimais = (int)DecimaisQuantidade.Value;
            txtQtd.Text = Valor;
        }

        private void chkMovimentaEstoque_EnabledChanged(object sender, EventArgs e)
        {
            // Visibility follows the enabled state only in edit mode.
            if (EditMode)
                chkMovimentaEstoque.Visible = chkMovimentaEstoque.Enabled;
        }

        private void txtOrigem_Validated(object sender, EventArgs e)
        {
            txtCST_CSOSN.Focus(); txtCST_CSOSN.SelectAll();
        }

        private void atualizarNcm(object sender, EventArgs e)
        {
            // Transparent marks a valid NCM, yellow one whose validity start date is still in the
            // future, and red any other case.
            if (item.deOlhoNoImposto.Ncm_IsValid())
            {
                cmdHelp_NCM.BackColor = System.Drawing.Color.Transparent;
            }
            else if (item.deOlhoNoImposto.DtInicio != null && item.deOlhoNoImposto.DtInicio.Value.Date > DateTime.Now.Date)
                cmdHelp_NCM.BackColor = System.Drawing.Color.Yellow;
            else
            {
                cmdHelp_NCM.BackColor = System.Drawing.Color.Red;
            }

            toolTip1.SetToolTip(cmdHelp_NCM, item.deOlhoNoImposto.Descricao + "\n\n" + item.deOlhoNoImposto.GetMensagemErro());
        }

        private void cmdHelp_NCM_Click(object sender, EventArgs e)
        {
            var f = new JetLojaDAL.NotaCertaAfrac.TelaBuscaNotaCertaAfrac(item.Descricao, item.NCM);
            f.ShowDialog();
            // The NCM is updated only when the search returned a selection; closing it without one
            // leaves the NCM unchanged.
            if (!string.IsNullOrWhiteSpace(f.NcmSelecionado))
            {
                this.item.nCM.Value = f.NcmSelecionado;
                atualizarNcm(sender, e);
            }
            // The form is disposed only after NcmSelecionado has been read.
            f.Dispose();
        }
        #endregion

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
