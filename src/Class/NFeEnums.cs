/*
 * Defines the coded choices used when building an NF-e invoice and the error categories listed in
 * eTipoErro. Most enums give explicit values, so each member keeps its numeric code regardless of
 * declaration order.
 */
using System.ComponentModel;

namespace FennoTra.Class
{
    public enum nfeTipoDoc
    {
        /// <summary>
        /// Entrada is 0 and Saída is 1 only through declaration order, so inserting a member before
        /// Saída would change its value.
        /// </summary>
        Entrada, Saída
    }
    public enum destTipoContribuinte
    {
        /// <summary>
        /// Description attributes hold display text with spaces and accents that the member names
        /// cannot carry.
        /// </summary>
        [Description("Contribuinte do ICMS")]
        ContribuinteICMS = 1,
        Isento = 2,
        [Description("Não Contribuinte")]
        NaoContribuinte = 9
    }
    public enum nfeDestino
    {
        Interna = 1,
        Interestadual = 2,
        Exterior = 3
    }
    public enum nfeConsumidorFinal
    {
        Não = 0,
        Sim = 1
    }
    public enum nfeAtendimento
    {
        Indifere = 0,
        Presencial = 1,
        Internet = 2,
        TeleAtendimento = 3,
        Outros = 9
    }
    public enum nfeModBcSt
    {
        Tabelado = 0,
        ListaNegativa = 1,
        ListaPositiva = 2,
        ListaNeutra = 3,
        MVA = 4,
        Pauta = 5
    }
    public enum nfeFrete
    {
        [Description("Contratação do Frete por conta do Remetente (CIF)")]
        Remetente_CIF = 0,
        [Description("Contratação do Frete por conta do Destinatário (FOB)")]
        Destinatário_FOB = 1,
        [Description("Contratação do Frete por conta de Terceiros")]
        Terceiros = 2,
        [Description("Transporte Próprio por conta do Remetente")]
        Próprio_Remetente = 3,
        [Description("Transporte Próprio por conta do Destinatário")]
        Próprio_Destinatário = 4,
        [Description("Sem Ocorrência de Transporte")]
        Sem_Transporte = 9
    }
    public enum nfePgto
    {
        [Description("À vista")]
        aVista = 0,
        [Description("À prazo")]
        aPrazo = 1,
        Outros = 2
    }

    public enum nfeFinalidade { Normal = 1, Complementar = 2, Ajuste = 3, Devolução = 4 }

    /// <summary>
    /// Values run from 0 for NaturezaDaOperacao to 11 for Imposto in declared order, so reordering
    /// the members changes them.
    /// </summary>
    public enum eTipoErro { NaturezaDaOperacao, FaltaPagamento, SemNcm, SemCest, ConsumidorFinal, DataSaída, CfopIncompatível, EnderecoDestino, Duplicatas, NotaRef, PisCofins, Imposto }
}
