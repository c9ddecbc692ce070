/*
 * Produces a note's automatic information text. While the note is still editable, the text is
 * rebuilt on each read from configured message templates filled with sums over the items. Once the
 * note is emitted, cancelled, voided or its lot is received, the value stored through the setter
 * is returned unchanged instead.
 */
using System;
using System.Linq;

namespace FennoTra.Class
{
    public class nfeInformacoes
    {
        private ntNFe nfe;

        private string informacaoAutomatica;
        public string InformacaoAutomatica 
        {
            get 
            {
                // Any of these statuses freezes the text to whatever the setter last stored.
                if (nfe.Status.Emitida || nfe.Status.Cancelada || nfe.Status.Inutilizada || nfe.Status.LoteRecebido)
                    return informacaoAutomatica;
                else
                {
                    string informacao = "";

                    decimal VlrCreditoSimples = nfe.Itens.Sum(it => it.Imposto.IcmsSimples.ValorCreditoSimples.Value);
                    // The message is added only when the credit sum is nonzero and a template is
                    // configured.
                    if (VlrCreditoSimples != 0 && !string.IsNullOrWhiteSpace(Configuracoes.SimplesNacional_Mensagem.Valor))
                    {
                        decimal AliquotaCredito = Configuracoes.SimplesNacional_AliquotaCredito.Valor;
                        // A zero configured rate falls back to the highest item rate. A nonzero
                        // sum implies at least one item, so Max has an element.
                        if (AliquotaCredito == 0) AliquotaCredito = nfe.Itens.Max(it => it.Imposto.IcmsSimples.AliquotaCreditoSimples.Value);
                        // Example: a template "Credit <<ValorCredito>> at <<AliquotaCredito>>"
                        // with 12.5 and 2.56 yields "Credit 12.50 at 2.56;". "0.00" formats with
                        // the current culture's separator.
                        informacao += Configuracoes.SimplesNacional_Mensagem.Valor
                                             .Replace("<<ValorCredito>>", VlrCreditoSimples.ToString("0.00"))
                                             .Replace("<<AliquotaCredito>>", AliquotaCredito.ToString("0.00")) + ";";
                    }


                    decimal VlrIpiDevolvido = nfe.Itens.Sum(it => it.Imposto.Ipi.IpiDevolvido.Value);
                    if (VlrIpiDevolvido != 0 && !string.IsNullOrWhiteSpace(Configuracoes.IpiDevolvido_Mensagem.Valor))
                    {
                        informacao += Configuracoes.IpiDevolvido_Mensagem.Valor
                                             .Replace("<<ValorIpiDevolvido>>", VlrIpiDevolvido.ToString("0.00")) + ";";
                    }

                    return informacao;
                }
            }
            // The value stored here is read back only once a frozen status is reached.
            set => informacaoAutomatica = value; 
        }
        public ntCampo<string> InformacaoFisco = new ntCampo<string>("");
        public ntCampo<string> InformacaoContribuinte = new ntCampo<string>("");

        public nfeInformacoes(ntNFe Nfe)
        {
            nfe = Nfe;
        }
    }
}
