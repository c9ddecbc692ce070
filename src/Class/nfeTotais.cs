/*
 * Holds the invoice totals and recomputes them in Atualizar by summing every item's values plus
 * freight, insurance and other expenses from nfe.Transporte. All sums are built in locals and
 * assigned at the end, each field once per call. The charge section is then refreshed.
 * nfeTransporte calls Atualizar after redistributing freight, insurance or expenses.
 */
using ntClass;

namespace FennoTra.Class
{
    public class nfeTotais
    {
        private ntNFe nfe;
        public ntCampo<decimal> BcIcms = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Icms = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Produtos = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Frete = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Seguro = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Descontos = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Despesas = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Ipi = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Pis = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Cofins = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> FCP = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> IpiDevolvido = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> BcIcmsST = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> IcmsST = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> FcpST = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> TotalNota = new ntCampo<decimal>(decimal.Zero);

        /// <summary>
        /// All sixteen fields start disabled and are filled by Atualizar.
        /// </summary>
        public nfeTotais(ntNFe Nfe)
        {
            nfe = Nfe;
            BcIcms.Habilitado = false;
            Icms.Habilitado = false;
            Produtos.Habilitado = false;
            Frete.Habilitado = false;
            Seguro.Habilitado = false;
            Descontos.Habilitado = false;
            Despesas.Habilitado = false;
            Ipi.Habilitado = false;
            Pis.Habilitado = false;
            Cofins.Habilitado = false;
            FCP.Habilitado = false;
            IpiDevolvido.Habilitado = false;
            BcIcmsST.Habilitado = false;
            IcmsST.Habilitado = false;
            FcpST.Habilitado = false;
            TotalNota.Habilitado = false;
        }

        public void Atualizar()
        {
            decimal valorBC_ICMS = 0;
            decimal valorICMS = 0;
            decimal valorProdutos = 0;
            decimal valorFrete = 0;
            decimal valorSeguro = 0;
            decimal valorDesconto = 0;
            decimal valorDesp = 0;
            decimal valorIPI = 0;
            decimal valorPIS = 0;
            decimal valorCOFINS = 0;
            decimal valorFCP = 0;
            decimal valorIpiDevolvido = 0;
            decimal valorBC_ICMS_ST = 0;
            decimal valorICMS_ST = 0;
            decimal valorFcpST = 0;


            // An empty item list leaves the item sums at 0, so the total is just freight,
            // insurance and expenses.
            foreach (nfeItem item in nfe.Itens)
            {
                valorBC_ICMS += item.Imposto.IcmsNormal.BcIcms.Value;
                valorICMS += item.Imposto.IcmsNormal.Icms.Value;
                // Produtos is the gross amount: item total plus its own and prorated discount. An
                // item with total 90 and discount 10 adds 100 here and 10 to discounts.
                valorProdutos += item.total.Value + item.desconto.Value + item.descontoRateio.Value;
                valorDesconto += item.desconto.Value + item.descontoRateio.Value;
                valorIPI += item.Imposto.Ipi.Valor.Value;
                valorPIS += item.Imposto.Pis.Valor.Value;
                valorCOFINS += item.Imposto.Cofins.Valor.Value;
                valorFCP += item.Imposto.IcmsNormal.FcpValor.Value;
                valorIpiDevolvido += item.Imposto.Ipi.IpiDevolvido.Value;

                valorBC_ICMS_ST += item.Imposto.Icms_ST.BcIcms_ST.Value;
                valorICMS_ST += item.Imposto.Icms_ST.Icms_ST.Value;
                valorFcpST += item.Imposto.Icms_ST.Fcp_ValorSt.Value;
            }

            // Freight, insurance and expenses are read once from the transport section, not from
            // items.
            valorFrete += nfe.Transporte.ValorFrete.Value;
            valorSeguro += nfe.Transporte.Seguro.Value;
            valorDesp += nfe.Transporte.Despesas.Value;

            // The discount is subtracted back out. ICMS, PIS, COFINS and FCP are summed for
            // display but not added. Continuing the example with freight 5 and no taxes: 100 - 10
            // + 5 = 95.
            decimal valorTotalNota = valorProdutos - valorDesconto + valorFrete + valorSeguro + valorDesp + valorIPI + valorICMS_ST + valorFcpST + valorIpiDevolvido;

            BcIcms.Value = valorBC_ICMS;
            Icms.Value = valorICMS;
            Produtos.Value = valorProdutos;
            Frete.Value = valorFrete;
            Seguro.Value = valorSeguro;
            Descontos.Value = valorDesconto;
            Despesas.Value = valorDesp;
            Ipi.Value = valorIPI;
            Pis.Value = valorPIS;
            Cofins.Value = valorCOFINS;
            FCP.Value = valorFCP;
            IpiDevolvido.Value = valorIpiDevolvido;
            BcIcmsST.Value = valorBC_ICMS_ST;
            IcmsST.Value = valorICMS_ST;
            FcpST.Value = valorFcpST;
            TotalNota.Value = valorTotalNota;

            // Called with "Troco" only after every total is assigned, so it runs against the new
            // values.
            nfe.Cobranca.Atualizar("Troco");

        }
    }

}
