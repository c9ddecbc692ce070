/*
 * Copies a product record into an NF-e item. The string overload looks the product up by code and
 * passes the record to the second overload. That overload fills identity, unit, price, PIS,
 * COFINS, ICMS, ST and FCP fields. Tax values come from the product when it has them, and
 * otherwise from Configuracoes defaults or the default ICMS rate record. The ST and FCP blocks
 * read the ICMS CST assigned earlier, so the order of the blocks matters.
 */
using JetLojaDAL;
using JetLojaDAL.DAL;
using ntClass.Extensions;
using ntClass.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FennoTra.Class.DAL
{
    public class daoItensNFe
    {
        /// <summary>
        /// Null items are ignored before any lookup. The lookup result, null included, goes to the
        /// overload below.
        /// </summary>
        public static void preencherItem(string codigoProduto, nfeItem item)
        {
            if (item == null) return;
            preencherItem(daoMercadorias.BuscaCodigoSQL(codigoProduto, false), item);
        }
        public static void preencherItem(M_Item prodSQL, nfeItem item)
        {
            if (item == null) return;
            // With no product only the code is cleared; every other item field keeps whatever it
            // held before.
            if (prodSQL == null)
            {
                item.codigo.Value = "";
            }
            else
            {
                item.cEST.Value = prodSQL.Mercadoria.cest;
                item.codigo.Value = prodSQL.codbar;
                item.descricao.Value = prodSQL.Mercadoria.descricao;
                item.idMerc = prodSQL.id_merc;

                // The barcode is used as EAN only when flagged as GTIN; otherwise EAN is blanked
                // so an earlier value does not remain.
                if (prodSQL.isGTIN) item.eAN.Value = prodSQL.codbar;
                else item.eAN.Value = "";

                item.Referencia = prodSQL.referencia ?? "";
                item.isGtin.Value = prodSQL.isGTIN;
                item.isCombo = prodSQL.sub_item == 2;

                item.nCM.Value = prodSQL.Mercadoria.clas_fisc;
                item.nCMEX.Value = prodSQL.Mercadoria.clas_fisc_ex;
                item.unidadeComercial.Value = prodSQL.Mercadoria.sigla_unidade;
                // Price precision is 3 when p_decimal is 3 and 2 for any other value, so a sale
                // price of 12.3456 becomes 12.346 or 12.35.
                item.decimaisValor.Value = prodSQL.Mercadoria.p_decimal == 3 ? 3 : 2;
                item.valorComercial.Value = decimal.Round(prodSQL.Mercadoria.venda, item.decimaisValor.Value);
                item.decimaisQuantidade.Value = prodSQL.Mercadoria.Unidade.q_decimal;
                // A blank product CST sends both rate and CST to the Configuracoes defaults. A
                // product CST with a null rate gives rate 0.
                if (!string.IsNullOrWhiteSpace(prodSQL.Mercadoria.pis_cst))
                {
                    item.Imposto.Pis.AliquotaPercentual.Value = prodSQL.Mercadoria.pis_aliq ?? 0;
                    item.Imposto.Pis.Cst.Value = prodSQL.Mercadoria.pis_cst;
                }
                else
                {
                    item.Imposto.Pis.AliquotaPercentual.Value = Configuracoes.PIS_Aliq.Valor;
                    item.Imposto.Pis.Cst.Value = Configuracoes.PIS_CST.Valor;
                }

                // Same fallback rule as PIS, applied to COFINS.
                if (!string.IsNullOrWhiteSpace(prodSQL.Mercadoria.cofins_cst))
                {
                    item.Imposto.Cofins.AliquotaPercentual.Value = prodSQL.Mercadoria.cofins_aliq ?? 0;
                    item.Imposto.Cofins.Cst.Value = prodSQL.Mercadoria.cofins_cst;
                }
                else
                {
                    item.Imposto.Cofins.AliquotaPercentual.Value = Configuracoes.COFINS_Aliq.Valor;
                    item.Imposto.Cofins.Cst.Value = Configuracoes.COFINS_CST.Valor;
                }

                item.Imposto.Origem.Value = prodSQL.Mercadoria.origem;

                item.id_GrupoFiscal = prodSQL.Mercadoria.id_GrupoFiscal ?? 0;

                // A nonzero id_aliq uses the product's own rate record. For a CST ending in 20
                // with a nonzero original rate, the original rate and base reduction are used.
                // Otherwise the record's Valor is used and the reduction is left as it was.
                if ((prodSQL.Mercadoria.id_aliq ?? 0) != 0)
                {
                    if (prodSQL.Mercadoria.Aliquota.cst.EndsWith("20") &&
                        prodSQL.Mercadoria.Aliquota.AliqOriginal != 0M)
                    {
                        item.Imposto.IcmsNormal.AliquotaIcms.Value = prodSQL.Mercadoria.Aliquota.AliqOriginal;
                        item.Imposto.IcmsNormal.PorcentagemReducaoBcIcms.Value = prodSQL.Mercadoria.Aliquota.reducao ?? 0M;
                    } 
                    else item.Imposto.IcmsNormal.AliquotaIcms.Value = prodSQL.Mercadoria.Aliquota.Valor;
                    
                    item.Imposto.Cst_Csons_ICMS.Value = prodSQL.Mercadoria.Aliquota.cst;
                    item.Imposto.IcmsSimples.AliquotaCreditoSimples.Value = prodSQL.Mercadoria.Aliquota.AliqCreditoSimples ?? 0M;
                }
                else
                {
                    // Without a product rate, the configured default rate id is looked up. If it
                    // is 0 or not found, the ICMS rate, reduction and CST are left unchanged.
                    if (Configuracoes.IcmsAliqPadrao.Valor != 0)
                    {
                        var aliq = daoAliquotas.BuscaAliquota(Configuracoes.IcmsAliqPadrao.Valor);

                        if (aliq != null)
                        {
                            item.Imposto.IcmsNormal.AliquotaIcms.Value = aliq.Valor;
                            item.Imposto.IcmsNormal.PorcentagemReducaoBcIcms.Value = aliq.reducao ?? 0;

                            item.Imposto.Cst_Csons_ICMS.Value = aliq.cst;
                            item.Imposto.IcmsSimples.AliquotaCreditoSimples.Value = aliq.AliqCreditoSimples ?? 0M;
                        }
                    }
                }

                // Reads the CST assigned just above, so this must follow the ICMS block. CSTs 10,
                // 201 and 202 take the product's ST rate and MVA, with null read as 0.
                if ((new[] { "10", "201", "202" }).Contains(item.Imposto.Cst_Csons_ICMS.Value))
                {
                    item.Imposto.Icms_ST.AliqIcms_ST.Value = prodSQL.Mercadoria.IcmsSTAliq ?? 0;
                    item.Imposto.Icms_ST.MvaAjustada.Value = prodSQL.Mercadoria.mva_original ?? 0;
                }

                if (prodSQL.Mercadoria.pFCP.GetValueOrDefault() != 0)
                {
                    int cstICMS = 0;
                    // A blank or non-numeric CST leaves cstICMS at 0, which is in the first list
                    // below, so it still gets the FCP rate.
                    int.TryParse(item.Imposto.Cst_Csons_ICMS.Value, out cstICMS);
                    
                    if (cstICMS.InList(0, 10, 20, 51, 70, 90)) //Situacoes que achei no fim do manual que permitiria o FCP
                    {
                        item.Imposto.IcmsNormal.FcpAliquota.Value = prodSQL.Mercadoria.pFCP ?? 0;
                    }
                    if (cstICMS.InList(60, 500)) //Situacoes que achei no manual que precisam de FCP na ST retida no passado
                    {
                        if (prodSQL.Mercadoria.IcmsSTRetido.GetValueOrDefault() != 0)
                        {
                            item.Imposto.Icms_ST.BC_ST_RetidoValorUnitario.Value = prodSQL.Mercadoria.IcmsSTRetido ?? 0;
                            item.Imposto.Icms_ST.Fcp_AliqRetidoAnteriormenteSt.Value = prodSQL.Mercadoria.pFCP ?? 0;
                        }
                    }

                }

                item.Codigo_ANP = (prodSQL.Mercadoria.Cod_ANP_SIMP ?? "").Trim();
                // A null flag counts as T; only P, in either case, marks own production.
                item.ProducaoPropria = (prodSQL.Mercadoria.propria_terceiros ?? "T").ToUpper() == "P";
            }
        }
    }
}
