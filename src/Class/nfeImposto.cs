/*
 * Derives and enables or locks the per-item tax fields of a document item. nfeImpostoItem owns one
 * object per tax group, and each ntCampo field's valueChanged callback calls its group's Atualizar
 * with a string key naming what changed. nfeImpostoItem.Atualizar acts as the dispatcher: it sets
 * which fields are editable (Habilitado) from the ICMS CST/CSOSN code, zeroes fields that do not
 * apply, and forwards the key to the groups. In the dispatcher, normal ICMS is recalculated before
 * ST and PIS/COFINS, because ST builds its base from IcmsNormal.BcIcms and PIS/COFINS may subtract
 * IcmsNormal.Icms. With item.CalculoAutomatico on, several derived fields are disabled and filled
 * in; with it off, they stay editable.
 */
using ntClass.Extensions;
using System;

namespace FennoTra.Class
{
    /// <summary>
    /// Holds one object per tax group for a single item, plus the item-level origin and CST/CSOSN
    /// code; its Atualizar is the entry point the groups call back into.
    /// </summary>
    public class nfeImpostoItem
    {
        private nfeItem item;
        public ntIcmsSimples IcmsSimples;
        public ntIcmsNormal IcmsNormal;
        public ntIcms_ST Icms_ST;
        public ntPisCofins Pis;
        public ntPisCofins Cofins;
        public ntIpi Ipi;
        public ntDifal Difal;

        public ntCampo<string> Origem = new ntCampo<string>("");
        /// <summary>
        /// Stored as text; the numeric checks parse it, so an empty value counts as code 0 and
        /// leading zeros drop out, e.g. "060" becomes 60.
        /// </summary>
        public ntCampo<string> Cst_Csons_ICMS = new ntCampo<string>("");

        /// <summary>
        /// Every group gets the same item reference; Pis and Cofins are separate ntPisCofins
        /// instances, so their rates, bases and values are independent.
        /// </summary>
        public nfeImpostoItem(nfeItem ni)
        {
            item = ni;
            IcmsNormal = new ntIcmsNormal(ni);
            IcmsSimples = new ntIcmsSimples(ni);
            Icms_ST = new ntIcms_ST(ni);
            Ipi = new ntIpi(ni);
            Difal = new ntDifal(ni);
            Pis = new ntPisCofins(ni);
            Cofins = new ntPisCofins(ni);

            // Changing the code runs the Cst_Csons_ICMS branch of Atualizar, which re-enables or
            // clears most ICMS and ST fields.
            Cst_Csons_ICMS.valueChanged = new ntCampo<string>.atualizar(() => Atualizar("Cst_Csons_ICMS"));
        }

        /// <summary>
        /// Returns a tag only when RegimeTributario is 2 or 3; any other regime, an empty code or
        /// an unlisted code gives "". Codes are compared as exact text, so "060" or " 60" do not
        /// match.
        /// </summary>
        public string SiglaImposto()
        {
            if (item.nfe.Emitente.RegimeTributario.Value.InList(2, 3))
            {
                if (!string.IsNullOrWhiteSpace(Cst_Csons_ICMS.Value))
                {
                    if (Cst_Csons_ICMS.Value == "60") return "F1";
                    if (Cst_Csons_ICMS.Value == "40") return "I1";
                    if (Cst_Csons_ICMS.Value == "41") return "N1";
                    // The rate is formatted with two integer and two decimal digits and both
                    // separators are removed, so either decimal mark works: 18 gives "18.00" or
                    // "18,00", then "T1800"; 7 gives "T0700".
                    if (Cst_Csons_ICMS.Value.InList("00", "10", "20", "90")) return "T" + IcmsNormal.AliquotaIcms.Value.ToString("00.00").Replace(".", "").Replace(",", "");
                }
            }
            return "";
        }

        /// <summary>
        /// The branches are independent ifs, so a key such as CalculoAutomatico or ConsumidorFinal
        /// passes through several of them in sequence.
        /// </summary>
        public void Atualizar(string campo)
        {
            if (campo.InList("Finalidade", "CalculoAutomatico"))
            {
                // Returned IPI is editable only on a Devolução document; otherwise it is zeroed,
                // which also keeps it out of the ICMS base where a nonzero value would be added.
                // pMercadoriaDevolvida is only ever disabled here, not enabled.
                Ipi.IpiDevolvido.Habilitado = item.nfe.Finalidade.Value == nfeFinalidade.Devolução;
                if (!Ipi.IpiDevolvido.Habilitado)
                {
                    Ipi.IpiDevolvido.Value = 0;
                    Ipi.pMercadoriaDevolvida.Habilitado = false;
                    Ipi.pMercadoriaDevolvida.Value = 0;
                }
            }

            if (campo.InList("total", "CalculoAutomatico", "ConsumidorFinal"))
            {
                // IPI is updated first, then the document-level totals.
                Ipi.Atualizar(campo);
                item.nfe.Totais.Atualizar();
            }

            if (campo.InList("DestinoOperacao", "CalculoAutomatico"))
            {
                Difal.Atualizar(campo);
            }

            // A CFOP change reaches only the normal ICMS base, where CFOP 5929 forces a zero base.
            if (campo.InList("CFOP")) IcmsNormal.Atualizar("CFOP");

            if (campo.InList("Cst_Csons_ICMS", "CalculoAutomatico", "ConsumidorFinal", "AliquotaCreditoSimples"))
            {
                // Prefixing "0" makes an empty or blank code parse as 0 instead of throwing: ""
                // gives 0 and "101" gives 101. A non-numeric code still throws FormatException.
                int cstICMS = int.Parse("0" + Cst_Csons_ICMS.Value.Trim());
                // Credit rate and value apply only to codes 101, 201 and 900; for other codes they
                // are zeroed, so the rate check in the total branch below skips the credit.
                IcmsSimples.AliquotaCreditoSimples.Habilitado = cstICMS.InList(101, 201, 900);
                if (!IcmsSimples.AliquotaCreditoSimples.Habilitado) IcmsSimples.AliquotaCreditoSimples.Value = 0;
                IcmsSimples.ValorCreditoSimples.Habilitado = cstICMS.InList(101, 201, 900);
                if (!IcmsSimples.ValorCreditoSimples.Habilitado) IcmsSimples.ValorCreditoSimples.Value = 0;
                else if (item.CalculoAutomatico.Value) IcmsSimples.ValorCreditoSimples.Habilitado = false;

                if (cstICMS.InList(101, 201))
                {
                    // Only 101 and 201 (not 900) take the configured default rate, and only in
                    // automatic mode with a nonzero setting; otherwise the current rate is kept.
                    if (Configuracoes.SimplesNacional_AliquotaCredito.Valor != 0)
                        if (item.CalculoAutomatico.Value) IcmsSimples.AliquotaCreditoSimples.Value = Configuracoes.SimplesNacional_AliquotaCredito.Valor;
                }

                // Each field below is enabled when the code is in its list and zeroed otherwise;
                // 900 enables base, rate and reduction but not the FCP fields.
                IcmsNormal.AliquotaIcms.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90, 900);
                if (!IcmsNormal.AliquotaIcms.Habilitado) IcmsNormal.AliquotaIcms.Value = 0;

                // The base is editable only in manual mode. In automatic mode it is zeroed here
                // and rebuilt later in the same call, either by IcmsNormal.Atualizar below or by
                // the total branch.
                IcmsNormal.BcIcms.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90, 900) && !item.CalculoAutomatico.Value;
                if (!IcmsNormal.BcIcms.Habilitado) IcmsNormal.BcIcms.Value = 0;

                IcmsNormal.Icms.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90, 900);
                // Icms is derived: it is zeroed when the code does not apply and otherwise
                // disabled again at once, so it is never left editable.
                if (!IcmsNormal.Icms.Habilitado) IcmsNormal.Icms.Value = 0; else IcmsNormal.Icms.Habilitado = false;

                IcmsNormal.PorcentagemReducaoBcIcms.Habilitado = cstICMS.InList(20, 51, 70, 90, 900);
                if (!IcmsNormal.PorcentagemReducaoBcIcms.Habilitado) IcmsNormal.PorcentagemReducaoBcIcms.Value = 0;

                IcmsNormal.FcpAliquota.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90);
                if (!IcmsNormal.FcpAliquota.Habilitado) IcmsNormal.FcpAliquota.Value = 0;

                IcmsNormal.FcpBc.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90);
                if (!IcmsNormal.FcpBc.Habilitado) IcmsNormal.FcpBc.Value = 0;
                else if (item.CalculoAutomatico.Value)
                {
                    // At this point BcIcms may still hold the zero set above;
                    // ntIcmsNormal.Atualizar copies the base again once it is rebuilt, provided
                    // the FCP rate is nonzero.
                    IcmsNormal.FcpBc.Habilitado = false;
                    IcmsNormal.FcpBc.Value = IcmsNormal.BcIcms.Value;
                }

                IcmsNormal.FcpValor.Habilitado = cstICMS.InList(0, 10, 20, 51, 70, 90);
                if (!IcmsNormal.FcpValor.Habilitado) IcmsNormal.FcpValor.Value = 0;

                // Normal ICMS goes before ST because ST reads IcmsNormal.BcIcms.
                IcmsNormal.Atualizar(campo);
                Icms_ST.Atualizar(campo);
            }

            // Runs only in automatic mode. The order normal ICMS, ST, PIS, COFINS follows the data
            // flow: ST reads BcIcms, and PIS/COFINS may subtract Icms.
            if (campo.InList("total", "CalculoAutomatico", "AliquotaCreditoSimples") && item.CalculoAutomatico.Value)
            {
                IcmsNormal.Atualizar("total");
                Icms_ST.Atualizar("total");
                Pis.Atualizar("total");
                Cofins.Atualizar("total");

                // The credit is derived only when a rate is set and the value is locked, which
                // means automatic mode with code 101, 201 or 900. Example: base 1000.00 at 1.25%
                // gives 12.50.
                if (IcmsSimples.AliquotaCreditoSimples.Value != 0 && !IcmsSimples.ValorCreditoSimples.Habilitado)
                {
                    IcmsSimples.ValorCreditoSimples.Value = decimal.Round(IcmsNormal.BcIcms.Value * (IcmsSimples.AliquotaCreditoSimples.Value / 100), 2);
                }
            }
        }
    }

    /// <summary>
    /// Holds the credit rate and value; the credit value itself is calculated by
    /// nfeImpostoItem.Atualizar.
    /// </summary>
    public class ntIcmsSimples
    {
        private nfeItem item;

        public ntCampo<decimal> AliquotaCreditoSimples = new ntCampo<decimal>(0);
        public ntCampo<decimal> ValorCreditoSimples = new ntCampo<decimal>(0);

        public ntIcmsSimples(nfeItem Item)
        {
            item = Item;
            // The lambda looks up item.Imposto only when it runs, so it does not need that
            // reference while the constructors are still executing.
            AliquotaCreditoSimples.valueChanged = new ntCampo<decimal>.atualizar(() => item.Imposto.Atualizar("AliquotaCreditoSimples"));
        }

        public void Atualizar(string campo)
        {
            if (campo == "csosn")
            {

            }
        }
    }

    /// <summary>
    /// Builds the normal ICMS base for one item, together with a text breakdown in InfoBaseCalculo,
    /// then derives the ICMS and FCP amounts from it.
    /// </summary>
    public class ntIcmsNormal
    {
        private nfeItem item;

        public ntCampo<string> ModalidadeBaseCalculoIcms = new ntCampo<string>("3");
        public ntCampo<decimal> PorcentagemReducaoBcIcms = new ntCampo<decimal>(0);
        public ntCampo<decimal> BcIcms = new ntCampo<decimal>(0);
        public ntCampo<decimal> AliquotaIcms = new ntCampo<decimal>(0);
        /// <summary>
        /// Derived from base and rate, so it starts disabled.
        /// </summary>
        public ntCampo<decimal> Icms = new ntCampo<decimal>(0) { Habilitado = false };
        public ntCampo<decimal> FcpAliquota = new ntCampo<decimal>(0);
        public ntCampo<decimal> FcpBc = new ntCampo<decimal>(0);
        public ntCampo<decimal> FcpValor = new ntCampo<decimal>(0);

        public ntIcmsNormal(nfeItem Item)
        {
            item = Item;
            // Edits to base, rate or reduction re-enter Atualizar with the field name as key,
            // which selects the amount branches below.
            BcIcms.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("BcIcms"));
            AliquotaIcms.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("AliquotaIcms"));
            PorcentagemReducaoBcIcms.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("PorcentagemReducaoBcIcms"));

            FcpAliquota.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("FcpAliquota"));
            FcpBc.valueChanged = new ntCampo<decimal>.atualizar(() => Atualizar("FcpBc"));
            // The FCP value is only derived, so it is disabled from the start.
            FcpValor.Habilitado = false;
        }

        public decimal PorcentagemBcOperacaoPropria { get; set; }

        public string MotivoDesoneracaoIcms { get; set; }

        public decimal ValorIcmsDesonerado { get; set; }

        /// <summary>
        /// Portuguese text describing how the base was composed; it is rebuilt only by the
        /// automatic base branch.
        /// </summary>
        public string InfoBaseCalculo { get; set; }

        public void Atualizar(string campo)
        {
            int cstICMS = 0;
            // TryParse leaves 0 on empty or non-numeric text, so unlike the parent and ST classes
            // this method does not throw on a bad code. Surrounding spaces are accepted.
            int.TryParse(item.Imposto.Cst_Csons_ICMS.Value, out cstICMS);

            // In manual mode this branch is skipped, so BcIcms keeps the entered value and only
            // the amounts below are recomputed.
            if (campo.InList("total", "PorcentagemReducaoBcIcms", "CFOP", "Cst_Csons_ICMS", "ConsumidorFinal") && item.CalculoAutomatico.Value)
            {
                InfoBaseCalculo = "Composição da Base de Cálculo do ICMS \n\n";
                if (item.cFOP.Value.InList("5929"))
                {
                    InfoBaseCalculo += "Lançamento efetuado em decorrência de emissão de Cupom Fiscal";
                    BcIcms.Value = 0;
                }
                else if (cstICMS.InList(30, 40, 41, 50, 60, 300, 400, 500))
                {
                    InfoBaseCalculo += "Substituição Tributária, Isenta ou Não Tributada";
                    BcIcms.Value = 0;
                }
                else
                {
                    // The breakdown shows item.total plus both discounts as the product amount and
                    // then lists the discounts, so the lines add back up to the starting base.
                    BcIcms.Value = item.total.Value;
                    InfoBaseCalculo += "Produto: " + (item.total.Value + item.desconto.Value + item.descontoRateio.Value).ToString("0.00") + "\n";
                    InfoBaseCalculo += "Desconto: - " + item.desconto.Value.ToString("0.00") + "\n";
                    if (item.descontoRateio.Value != 0) InfoBaseCalculo += "Desconto Rateio: - " + item.descontoRateio.Value.ToString("0.00") + "\n";
                    // Freight is added only for Remetente_CIF, while insurance and other expenses
                    // are always added. Example: total 100.00, CIF freight 10.00, insurance 5.00
                    // and other 0 give 115.00.
                    if (item.nfe.Transporte.ModalidadeFrete.Value == nfeFrete.Remetente_CIF)
                    {
                        BcIcms.Value += item.freteRateio.Value;
                        InfoBaseCalculo += "Frete Rateio: " + item.freteRateio.Value.ToString("0.00") + "\n";
                    }
                    BcIcms.Value += item.seguroRateio.Value;
                    InfoBaseCalculo += "Seguro Rateio: " + item.seguroRateio.Value.ToString("0.00") + "\n";
                    BcIcms.Value += item.outrasDespesasRateio.Value;
                    InfoBaseCalculo += "Outras Despesas Rateio: " + item.outrasDespesasRateio.Value.ToString("0.00") + "\n";
                    // IPI joins the base only for a final consumer with the IpiCompoeBaseIcms
                    // setting on; returned IPI is added on top when nonzero.
                    if (item.nfe.ConsumidorFinal.Value == nfeConsumidorFinal.Sim)
                    {
                        if (Configuracoes.IpiCompoeBaseIcms.Valor)
                        {
                            BcIcms.Value += item.Imposto.Ipi.Valor.Value;
                            InfoBaseCalculo += "IPI: " + item.Imposto.Ipi.Valor.Value.ToString("0.00") + "\n";
                            if (item.Imposto.Ipi.IpiDevolvido.Value != 0)
                            {
                                BcIcms.Value += item.Imposto.Ipi.IpiDevolvido.Value;
                                InfoBaseCalculo += "IPI Devolvido: " + item.Imposto.Ipi.IpiDevolvido.Value.ToString("0.00") + "\n";
                            }
                        }
                    }
                    // The reduction is applied last, to everything accumulated including IPI, and
                    // the text records the base before the cut. The product is not rounded.
                    // Example: 115.00 with 20% becomes 115.00 * 80 / 100 = 92.00.
                    if (PorcentagemReducaoBcIcms.Value > 0)
                    {
                        InfoBaseCalculo += "RBC: " + PorcentagemReducaoBcIcms.Value.ToString("0.00") + "% * " + BcIcms.Value.ToString("0.00") + "\n";
                        BcIcms.Value *= (100 - PorcentagemReducaoBcIcms.Value) / 100;
                    }
                }
            }

            if (campo.InList("BcIcms", "AliquotaIcms", "PorcentagemReducaoBcIcms", "total"))
            {
                // decimal.Round defaults to banker's rounding, so an exact half cent goes to the
                // even cent (0.125 gives 0.12). Example: 92.00 at 18% gives 16.56.
                Icms.Value = decimal.Round(BcIcms.Value * (AliquotaIcms.Value / 100), 2);
            }

            if (campo.InList("BcIcms", "FcpAliquota", "PorcentagemReducaoBcIcms", "total"))
            {
                // A zero FCP rate forces a zero FCP base in either mode; otherwise the base
                // follows BcIcms only in automatic mode.
                if (FcpAliquota.Value == 0) FcpBc.Value = 0;
                else if (item.CalculoAutomatico.Value) FcpBc.Value = BcIcms.Value;
            }

            if (campo.InList("FcpBc", "FcpAliquota"))
            {
                // Rounded to cents, like the other computed amounts.
                FcpValor.Value = decimal.Round(FcpBc.Value * (FcpAliquota.Value / 100), 2);
            }
        }
    }

    /// <summary>
    /// Handles ICMS ST, FCP ST, values retained earlier and effective ICMS for one item. Most
    /// fields are enabled by code lists and cleared otherwise, and the ST base comes from the
    /// normal ICMS base.
    /// </summary>
    public class ntIcms_ST
    {
        private nfeItem item;

        public ntCampo<nfeModBcSt> ModalidadeBC = new ntCampo<nfeModBcSt>(nfeModBcSt.MVA);
        public ntCampo<decimal> AliqIcms_ST = new ntCampo<decimal>(0);
        public ntCampo<decimal> MvaAjustada = new ntCampo<decimal>(0);
        public ntCampo<decimal> PorcentagemReducaoBcIcms_ST = new ntCampo<decimal>(0);
        public ntCampo<decimal> BcIcms_ST = new ntCampo<decimal>(0);
        public ntCampo<decimal> Icms_ST = new ntCampo<decimal>(0);
        public ntCampo<decimal> BcIcms_ST_UfOrigem = new ntCampo<decimal>(0);
        public ntCampo<decimal> ValorIcms_ST_UfOrigem = new ntCampo<decimal>(0);
        public ntCampo<decimal> BcIcms_ST_UfDestino = new ntCampo<decimal>(0);
        public ntCampo<decimal> ValorIcms_ST_UfDestino = new ntCampo<decimal>(0);
        public ntCampo<decimal> BC_ST_RetidoValorUnitario = new ntCampo<decimal>(0);
        public ntCampo<decimal> vIcmsSubstituto = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_BcSt = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_AliqSt = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_ValorSt = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_AliqSuportadaConsumidor = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_BcRetidoAnteriormenteSt = new ntCampo<decimal>(0);
        public ntCampo<decimal> Fcp_AliqRetidoAnteriormenteSt = new ntCampo<decimal>(0);
        /// <summary>
        /// Derived from the retained base and rate at the end of every Atualizar call, so it starts
        /// disabled.
        /// </summary>
        public ntCampo<decimal> Fcp_ValorRetidoAnteriormenteSt = new ntCampo<decimal>(0) { Habilitado = false };

        public ntCampo<decimal> IcmsEfetivo_PorcentoReducao = new ntCampo<decimal>(0);
        /// <summary>
        /// The effective base and value are derived fields; the base is re-enabled only in manual
        /// mode.
        /// </summary>
        public ntCampo<decimal> IcmsEfetivo_BC = new ntCampo<decimal>(0) { Habilitado = false };
        public ntCampo<decimal> IcmsEfetivo_Aliquota = new ntCampo<decimal>(0);
        public ntCampo<decimal> IcmsEfetivo_Valor = new ntCampo<decimal>(0) { Habilitado = false };

        public ntIcms_ST(nfeItem Item)
        {
            item = Item;
            ModalidadeBC.valueChanged += new ntCampo<nfeModBcSt>.atualizar(() => Atualizar("ModalidadeBC"));
            // Rate, MVA and reduction share the key ICMS_ST, so a change to any of them recomputes
            // the ST base and amount.
            AliqIcms_ST.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("ICMS_ST"));
            MvaAjustada.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("ICMS_ST"));
            PorcentagemReducaoBcIcms_ST.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("ICMS_ST"));
            BcIcms_ST.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("BcIcms_ST"));
            BC_ST_RetidoValorUnitario.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("BC_ST_RetidoValorUnitario"));
            Fcp_BcRetidoAnteriormenteSt.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("Fcp_BcRetidoAnteriormenteSt"));
            Fcp_AliqRetidoAnteriormenteSt.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("Fcp_AliqRetidoAnteriormenteSt"));

            IcmsEfetivo_PorcentoReducao.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("IcmsEfetivo_PorcentoReducao"));
            IcmsEfetivo_Aliquota.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("IcmsEfetivo_Aliquota"));
        }

        public void Atualizar(string campo)
        {
            // Uses the same "0" prefix as the parent, so a blank code gives 0 and a non-numeric
            // code throws.
            int cstICMS = int.Parse("0" + item.Imposto.Cst_Csons_ICMS.Value.Trim());

            if (campo.InList("Cst_Csons_ICMS", "CalculoAutomatico", "BC_ST_RetidoValorUnitario", "ModalidadeBC"))
            {
                // The own-ST fields all use 10, 30, 70, 90, 201, 202, 203, 900; the origin-UF pair
                // uses 41, 60, 500 and the destination-UF pair uses 41, 60. Disabled fields are
                // zeroed.
                ModalidadeBC.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                AliqIcms_ST.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!AliqIcms_ST.Habilitado) AliqIcms_ST.Value = 0;
                MvaAjustada.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!MvaAjustada.Habilitado) MvaAjustada.Value = 0;
                PorcentagemReducaoBcIcms_ST.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!PorcentagemReducaoBcIcms_ST.Habilitado) PorcentagemReducaoBcIcms_ST.Value = 0;
                BcIcms_ST.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!BcIcms_ST.Habilitado) BcIcms_ST.Value = 0;
                Icms_ST.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!Icms_ST.Habilitado) Icms_ST.Value = 0;
                Fcp_BcSt.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!Fcp_BcSt.Habilitado) Fcp_BcSt.Value = 0;
                Fcp_AliqSt.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!Fcp_AliqSt.Habilitado) Fcp_AliqSt.Value = 0;
                Fcp_ValorSt.Habilitado = cstICMS.InList(10, 30, 70, 90, 201, 202, 203, 900);
                if (!Fcp_ValorSt.Habilitado) Fcp_ValorSt.Value = 0;
                BcIcms_ST_UfOrigem.Habilitado = cstICMS.InList(41, 60, 500);
                if (!BcIcms_ST_UfOrigem.Habilitado) BcIcms_ST_UfOrigem.Value = 0;
                ValorIcms_ST_UfOrigem.Habilitado = cstICMS.InList(41, 60, 500);
                if (!ValorIcms_ST_UfOrigem.Habilitado) ValorIcms_ST_UfOrigem.Value = 0;
                BcIcms_ST_UfDestino.Habilitado = cstICMS.InList(41, 60);
                if (!BcIcms_ST_UfDestino.Habilitado) BcIcms_ST_UfDestino.Value = 0;
                ValorIcms_ST_UfDestino.Habilitado = cstICMS.InList(41, 60);
                if (!ValorIcms_ST_UfDestino.Habilitado) ValorIcms_ST_UfDestino.Value = 0;

                Fcp_AliqSuportadaConsumidor.Habilitado = cstICMS.InList(60, 500);
                if (!Fcp_AliqSuportadaConsumidor.Habilitado) Fcp_AliqSuportadaConsumidor.Value = 0;
                if (cstICMS.InList(60, 500))
                {
                    // The retained FCP base is editable in manual mode or when there is no unit
                    // retained base; otherwise it is locked and filled from the unit base at the
                    // total step. For other codes it is disabled and zeroed.
                    if (!item.CalculoAutomatico.Value || BC_ST_RetidoValorUnitario.Value == 0) Fcp_BcRetidoAnteriormenteSt.Habilitado = true;
                    else Fcp_BcRetidoAnteriormenteSt.Habilitado = false;
                }
                else
                {
                    Fcp_BcRetidoAnteriormenteSt.Habilitado = false;
                    Fcp_BcRetidoAnteriormenteSt.Value = 0;
                }
                Fcp_AliqRetidoAnteriormenteSt.Habilitado = cstICMS.InList(60, 500);
                if (!Fcp_AliqRetidoAnteriormenteSt.Habilitado) Fcp_AliqRetidoAnteriormenteSt.Value = 0;
            }

            // AliqIcms_ST.Habilitado serves as the code check here and holds whatever the last
            // code-driven pass set. Under MVA in automatic mode, base and amount are locked even
            // for keys that do not recompute them.
            if (ModalidadeBC.Value == nfeModBcSt.MVA && AliqIcms_ST.Habilitado && item.CalculoAutomatico.Value)
            {
                BcIcms_ST.Habilitado = false;
                Icms_ST.Habilitado = false;
                if (campo.InList("total", "ICMS_ST", "Cst_Csons_ICMS", "CalculoAutomatico", "ModalidadeBC"))
                {
                    // Example: normal base 100.00 with MVA 40% gives 140.00; a 10% reduction gives
                    // 126.00; at 18% the amount is 22.68. A zero MVA or zero reduction skips its
                    // step.
                    decimal valor = item.Imposto.IcmsNormal.BcIcms.Value;
                    if (MvaAjustada.Value != 0) valor *= (100 + MvaAjustada.Value) / 100;
                    if (PorcentagemReducaoBcIcms_ST.Value != 0) valor *= (100 - PorcentagemReducaoBcIcms_ST.Value) / 100;
                    BcIcms_ST.Value = decimal.Round(valor, 2);
                    Icms_ST.Value = decimal.Round(BcIcms_ST.Value * (AliqIcms_ST.Value / 100), 2);
                }
            }

            if (campo.InList("Cst_Csons_ICMS", "CalculoAutomatico", "IcmsEfetivo_Aliquota", "IcmsEfetivo_PorcentoReducao", "ConsumidorFinal", "total"))
            {
                // Effective ICMS applies only to codes 60 and 500 for a final consumer; in every
                // other case all four fields are disabled and zeroed.
                if (cstICMS.InList(60, 500) && item.nfe.ConsumidorFinal.Value == nfeConsumidorFinal.Sim)
                {
                    IcmsEfetivo_PorcentoReducao.Habilitado = true;
                    IcmsEfetivo_Aliquota.Habilitado = true;
                    if (item.CalculoAutomatico.Value)
                    {
                        // With no reduction the rate is cleared but stays editable. With a
                        // reduction, the destination UF's rate from BuscaAliquotaInterna is used
                        // and locked; if that lookup returns 0, the rate stays editable and keeps
                        // its current value.
                        if (IcmsEfetivo_PorcentoReducao.Value == 0)
                        {
                            IcmsEfetivo_Aliquota.Value = 0;
                        }
                        else
                        {
                            IcmsEfetivo_Aliquota.Habilitado = false;
                            decimal aliquota = WelroRelDAL.Tabela_AliquotaIterestadual.BuscaAliquotaInterna(item.nfe.Destinatario.Endereco.UF.Value);
                            if (aliquota == 0) IcmsEfetivo_Aliquota.Habilitado = true;
                            else IcmsEfetivo_Aliquota.Value = aliquota;
                        }
                    }

                    if (item.CalculoAutomatico.Value)
                    {
                        IcmsEfetivo_BC.Habilitado = false;
                        // Based on item.Total, not on the ICMS base. Example: 200.00 with a 25%
                        // reduction gives 150.00, and at 18% the value below is 27.00.
                        IcmsEfetivo_BC.Value = decimal.Round((item.Total) * (1 - (IcmsEfetivo_PorcentoReducao.Value / 100)), 2);
                    }
                    else IcmsEfetivo_BC.Habilitado = true;

                    // Computed in both modes from the current base and rate.
                    IcmsEfetivo_Valor.Value = decimal.Round(IcmsEfetivo_BC.Value * (IcmsEfetivo_Aliquota.Value / 100), 2);
                }
                else
                {
                    IcmsEfetivo_PorcentoReducao.Habilitado = false;
                    IcmsEfetivo_PorcentoReducao.Value = 0;
                    IcmsEfetivo_BC.Habilitado = false;
                    IcmsEfetivo_BC.Value = 0;
                    IcmsEfetivo_Aliquota.Habilitado = false;
                    IcmsEfetivo_Aliquota.Value = 0;
                    IcmsEfetivo_Valor.Value = 0;
                }
            }

            if (campo.InList("total") && BC_ST_RetidoValorUnitario.Value != 0 && item.CalculoAutomatico.Value)
            {
                // Runs only on the total key in automatic mode with a nonzero unit base. Example:
                // 12.3456 * quantity 3 = 37.0368, rounded to 37.04.
                Fcp_BcRetidoAnteriormenteSt.Value = decimal.Round(BC_ST_RetidoValorUnitario.Value * item.qtdComercial.Value, 2);
            }

            // Recomputed on every call, whatever the key.
            Fcp_ValorRetidoAnteriormenteSt.Value = decimal.Round(Fcp_BcRetidoAnteriormenteSt.Value * (Fcp_AliqRetidoAnteriormenteSt.Value / 100), 2);

            // Also runs on every call: vIcmsSubstituto is editable only for codes 60 and 500 on a
            // document not for a final consumer, and is zeroed otherwise.
            if (cstICMS.InList(60, 500) && item.nfe.ConsumidorFinal.Value == nfeConsumidorFinal.Não)
            {
                vIcmsSubstituto.Habilitado = true;
            }
            else
            {
                vIcmsSubstituto.Habilitado = false;
                vIcmsSubstituto.Value = 0;
            }
        }
    }

    /// <summary>
    /// One shape serves both PIS and COFINS; each instance computes value = base * percent / 100,
    /// rounded to cents.
    /// </summary>
    public class ntPisCofins
    {
        private nfeItem item;
        public ntCampo<string> Cst = new ntCampo<string>("");
        public ntCampo<decimal> BaseCalculo = new ntCampo<decimal>(0);
        public ntCampo<decimal> AliquotaPercentual = new ntCampo<decimal>(0);
        public ntCampo<decimal> QuantidadeVendida = new ntCampo<decimal>(0);
        public ntCampo<decimal> AliquotaReais = new ntCampo<decimal>(0);
        public ntCampo<decimal> Valor = new ntCampo<decimal>(0);

        public ntPisCofins(nfeItem Item)
        {
            item = Item;
            Cst.valueChanged += new ntCampo<string>.atualizar(() => Atualizar("Cst"));
            BaseCalculo.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("BaseCalculo"));
            AliquotaPercentual.valueChanged += new ntCampo<decimal>.atualizar(() => Atualizar("AliquotaPercentual"));
        }


        public void Atualizar(string campo)
        {
            if (campo.InList("total") && item.CalculoAutomatico.Value)
            {
                // In automatic mode the base adds freight, insurance and other expenses to
                // item.total; freight is included whatever the freight mode, unlike in the ICMS
                // base.
                BaseCalculo.Value = item.total.Value + item.freteRateio.Value + item.seguroRateio.Value + item.outrasDespesasRateio.Value;
                // ICMS is subtracted only when the emitter parameter is on, the document is Saída
                // and the result stays above zero; otherwise the base is kept whole. Example:
                // 110.00 less ICMS 19.80 gives 90.20.
                if (WelroRelDAL.ParametrosSQL.Emitente.ExcluirIcmsBasePisCofins.Valor)
                {
                    if (item.nfe.Tipo.Value == nfeTipoDoc.Saída)
                    {
                        if (BaseCalculo.Value - item.Imposto.IcmsNormal.Icms.Value > 0) BaseCalculo.Value -= item.Imposto.IcmsNormal.Icms.Value;
                    }
                }
            }

            if (campo.InList("BaseCalculo", "AliquotaPercentual", "total"))
            {
                // Example: 90.20 at 1.65% is 1.4883, rounded to 1.49.
                Valor.Value = decimal.Round(BaseCalculo.Value * (AliquotaPercentual.Value / 100), 2);
            }

        }
    }
}
