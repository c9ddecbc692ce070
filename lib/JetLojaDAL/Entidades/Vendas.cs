/*
 * Data classes for a sale and the NF-e built from it. A Vendas header owns lists of items,
 * payments, referenced documents, cancellations and correction letters, plus single references to
 * its destination customer (VendaCliente) and carrier (VendaTransp). The constructor starts every
 * list empty, while the two single references stay null until assigned. Many tax and money figures
 * are nullable, so null stays distinct from 0, while some header amounts are plain decimals. Every
 * child except VendasCancelamento carries the header's id as id_Venda or id_venda.
 */
using System;
using System.Collections.Generic;

namespace JetLojaDAL
{
    /// <summary>Venda / cabeçalho da NF-e (tabela "Vendas"). Numero -1 com cod_sit -1 = pré-NF-e.</summary>
    public partial class Vendas
    {
        public Vendas()
        {
            VendaItens = new List<VendaItens>();
            VendaPag = new List<VendaPag>();
            VendaRef = new List<VendaRef>();
            VendasCancelamento = new List<VendasCancelamento>();
            VendaCartaCorrecao = new List<VendaCartaCorrecao>();
        }

        public int id_Venda { get; set; }
        public int Numero { get; set; }
        public string Serie { get; set; }
        public string Modelo { get; set; }
        public int? cNF { get; set; }
        public string CHV_NFE { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        /// <summary>
        /// Nullable, so null is a state separate from the -1 used with Numero -1; a test cod_sit ==
        /// -1 is false when it is null.
        /// </summary>
        public int? cod_sit { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads DateTime.MinValue, while dt_nota, DtRef and
        /// dtModify can be null.
        /// </summary>
        public DateTime dt_recebimento { get; set; }
        public DateTime? dt_nota { get; set; }
        public DateTime? DtRef { get; set; }
        public DateTime? dtModify { get; set; }
        public string NFe_XML { get; set; }
        /// <summary>
        /// Desconto and Acrescimo are nullable while Despesas, Frete and Seguro are not; with Frete
        /// 10 and Desconto null, 100 + Frete - Desconto gives null in C#, and only 100 + Frete -
        /// (Desconto ?? 0) gives 110.
        /// </summary>
        public decimal? Desconto { get; set; }
        public decimal? Acrescimo { get; set; }
        public decimal Despesas { get; set; }
        public decimal Frete { get; set; }
        public decimal Seguro { get; set; }
        /// <summary>
        /// Nullable as well; nothing in this class computes it from the other amounts.
        /// </summary>
        public decimal? TotalLiquido { get; set; }
        public int? ind_frt { get; set; }
        public int? ind_pgto { get; set; }
        public int Emitente { get; set; }
        public int finNFe_B25 { get; set; }
        public int indPres_B25b { get; set; }
        public int idDest_B11a { get; set; }
        /// <summary>
        /// A bool, false on a new header.
        /// </summary>
        public bool indFinal_B25a { get; set; }
        public string NaturezaOp_B04 { get; set; }
        /// <summary>
        /// Nullable link to Intermediador.Id_Intermed; null means no intermediary is named.
        /// </summary>
        public int? Id_Intermed { get; set; }
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
        public string Obs { get; set; }
        public string Operator { get; set; }
        public string Fatura_Numero { get; set; }
        /// <summary>
        /// Both invoice amounts are nullable, and Fatura_Numero is a string, so all three can be
        /// left null.
        /// </summary>
        public decimal? Fatura_ValorOrig { get; set; }
        public decimal? Fatura_Desconto { get; set; }

        public virtual VendaCliente VendaCliente { get; set; }
        public virtual VendaTransp VendaTransp { get; set; }
        public virtual ICollection<VendaItens> VendaItens { get; set; }
        public virtual ICollection<VendaPag> VendaPag { get; set; }
        public virtual ICollection<VendaRef> VendaRef { get; set; }
        public virtual ICollection<VendasCancelamento> VendasCancelamento { get; set; }
        public virtual ICollection<VendaCartaCorrecao> VendaCartaCorrecao { get; set; }
    }

    public partial class VendaItens
    {
        public int id_VendaItem { get; set; }
        public int id_Venda { get; set; }
        public int seq_item { get; set; }
        /// <summary>
        /// CodmerNFe and Descricao are kept on the item row beside codbar, so reading them needs no
        /// join to the catalog.
        /// </summary>
        public string codbar { get; set; }
        public string CodmerNFe { get; set; }
        public string Descricao { get; set; }
        public string CFOP { get; set; }
        /// <summary>
        /// A string, while Mercadoria.id_aliq and Aliquota.id_aliq are ints.
        /// </summary>
        public string cod_aliq { get; set; }
        public int cod_vendedor { get; set; }
        public string sigla_unid { get; set; }
        public decimal quantidade { get; set; }
        /// <summary>
        /// Nullable while quantidade and SubTotal are plain decimals; quantidade times a null
        /// ValorUnitario is null, e.g. 2 * null is null, not 0.
        /// </summary>
        public decimal? ValorUnitario { get; set; }
        public decimal SubTotal { get; set; }
        public int decimal_qtd { get; set; }
        /// <summary>
        /// Nullable while decimal_qtd is not, so code using decimal_unit needs a fallback when it
        /// is null.
        /// </summary>
        public int? decimal_unit { get; set; }
        public decimal Desconto { get; set; }
        /// <summary>
        /// Kept apart from Desconto; the despesas, frete and seguro counterparts below are
        /// nullable, unlike the header's Despesas, Frete and Seguro.
        /// </summary>
        public decimal DescontoRateio { get; set; }
        public decimal? DespesasRateio { get; set; }
        public decimal? FreteRateio { get; set; }
        public decimal? SeguroRateio { get; set; }
        public bool ind_mov { get; set; }
        public string infAdProd { get; set; }
        public string Obs { get; set; }
        /// <summary>
        /// A bool, whereas IteVend uses the string cancelamento with "N" for not cancelled; copying
        /// between them must map "N" to false.
        /// </summary>
        public bool CanceladoItem { get; set; }
        public int Kit { get; set; }
        /// <summary>
        /// From here on each tax block pairs a string CST or code with nullable rate, base and
        /// value fields; null keeps a field never filled apart from one worth 0.
        /// </summary>
        public string ICMS_CST { get; set; }
        public decimal? ICMS_ALIQ { get; set; }
        public decimal? ICMS_VL { get; set; }
        public decimal? ICMS_VL_BC { get; set; }
        public decimal? pFcp { get; set; }
        public decimal? vBcFcp { get; set; }
        public decimal? vFcp { get; set; }
        public int? ICMS_ST_ModBC { get; set; }
        public decimal? ICMS_ST_Mva { get; set; }
        public decimal? ICMS_ALIQ_ST { get; set; }
        public decimal? ICMS_VL_BC_ST { get; set; }
        public decimal? ICMS_VL_ST { get; set; }
        public decimal? ICMS_ST_Redu { get; set; }
        public decimal? ICMS_ST_BcOrig { get; set; }
        public decimal? ICMS_ST_ValorOrig { get; set; }
        public decimal? ICMS_ST_BcDest { get; set; }
        public decimal? ICMS_ST_ValorDest { get; set; }
        public decimal? Fcp_ST_Bc { get; set; }
        public decimal? Fcp_ST_Aliq { get; set; }
        public decimal? Fcp_ST_Valor { get; set; }
        public decimal? Fcp_ST_AliqSuport { get; set; }
        public decimal? Fcp_ST_BcRetido { get; set; }
        public decimal? Fcp_ST_AliqRetido { get; set; }
        public decimal? Fcp_ST_ValorRetido { get; set; }
        public decimal? vICMSSubstituto { get; set; }
        public decimal? IcmsEfet_pRed { get; set; }
        public decimal? IcmsEfet_BC { get; set; }
        public decimal? IcmsEfet_Aliq { get; set; }
        public decimal? IcmsEfet_Valor { get; set; }
        public decimal? pCredSN { get; set; }
        public decimal? vCredIcmsSN { get; set; }
        /// <summary>
        /// Strings, like IPI_CST and IPI_Enquad on OperacoesFiscaisGrupos.
        /// </summary>
        public string IPI_CST { get; set; }
        public string IPI_COD_ENQ { get; set; }
        public decimal? IPI_ALIQ { get; set; }
        public decimal? IPI_VL_BC { get; set; }
        public decimal? IPI_VL { get; set; }
        public decimal? vIpiDevol { get; set; }
        public decimal? pIpiDevol { get; set; }
        /// <summary>
        /// Same shape as on OperacoesFiscaisGrupos, a string CST plus a rate, but here the rates
        /// are nullable.
        /// </summary>
        public string PIS_CST { get; set; }
        public decimal? PIS_ALIQ { get; set; }
        public decimal? PIS_VL { get; set; }
        public decimal? PIS_VL_BC { get; set; }
        public string COFINS_CST { get; set; }
        public decimal? COFINS_ALIQ { get; set; }
        public decimal? COFINS_VL { get; set; }
        public decimal? COFINS_VL_BC { get; set; }
        /// <summary>
        /// The whole block to the end of the class is nullable, so a sale that does not use it can
        /// leave every field null.
        /// </summary>
        public decimal? vBcUfDest { get; set; }
        public decimal? pFcpUfDest { get; set; }
        public decimal? pIcmsUfDest { get; set; }
        public decimal? pIcmsInter { get; set; }
        public decimal? pIcmsInterPart { get; set; }
        public decimal? vFcpUfDest { get; set; }
        public decimal? vIcmsUfDest { get; set; }
        public decimal? vIcmsUfRemet { get; set; }
        public decimal? vBcFcpUfDest { get; set; }
    }

    /// <summary>Pagamento, duplicata (CodForma "81") ou troco (Valor negativo) da venda.</summary>
    public partial class VendaPag
    {
        public int id_VendaPag { get; set; }
        public int id_Venda { get; set; }
        /// <summary>
        /// Text, while FormasPgto.CodForma is an int, so compare after converting.
        /// </summary>
        public string CodForma { get; set; }
        public int TipoFormaPagamento { get; set; }
        /// <summary>
        /// Summing Valor over all rows nets out change: payments of 100 and a troco row of -20 give
        /// 80.
        /// </summary>
        public decimal Valor { get; set; }
        /// <summary>
        /// Nullable; only rows that carry a due date fill it.
        /// </summary>
        public DateTime? Vencimento { get; set; }
        public string AutorizacaoNSU { get; set; }
        public string BandeiraCartao { get; set; }
        /// <summary>
        /// Same nullable code as FormasPgto.CodAdmCDC.
        /// </summary>
        public int? CodAdmCDC { get; set; }
        public int TEF { get; set; }
        public bool Divida { get; set; }
        public bool Troca { get; set; }
        public string obs { get; set; }
        public bool CadastrarCheque { get; set; }
        public bool ConsultarCheque { get; set; }
        public bool ContraVale { get; set; }
    }

    public partial class VendaRef
    {
        public int id_VendaRef { get; set; }
        public int id_Venda { get; set; }
        public string ChaveNFeRef { get; set; }
        /// <summary>
        /// The ECF fields are nullable, so a row holding only ChaveNFeRef leaves them null.
        /// </summary>
        public int? EcfCOO { get; set; }
        public int? EcfSeq { get; set; }
        public string EcfModelo { get; set; }
    }

    /// <summary>Destinatário da venda (0..1, chave = id_Venda).</summary>
    public partial class VendaCliente
    {
        public int id_Venda { get; set; }
        public int? id_cliente { get; set; }
        public string cpf_cnpj { get; set; }
        public string nome_razao { get; set; }
        public string email { get; set; }
        public string Endereco { get; set; }
        /// <summary>
        /// The Entrega_ fields hold a separate delivery party and address, all strings, kept apart
        /// from the buyer's own fields above.
        /// </summary>
        public string Entrega_CpfCnpj { get; set; }
        public string Entrega_NomeRazao { get; set; }
        public string Entrega_Email { get; set; }
        public string Entrega_IE { get; set; }
        public string Entrega_CEP { get; set; }
        public string Entrega_Bairro { get; set; }
        public string Entrega_CodMunic { get; set; }
        public string Entrega_Complemen { get; set; }
        public string Entrega_Logradouro { get; set; }
        public string Entrega_Numero { get; set; }
        public string Entrega_UF { get; set; }
        public string Entrega_Cidade { get; set; }
        public string Entrega_Telefone { get; set; }
    }

    /// <summary>Transportador da venda (0..1, chave = id_Venda).</summary>
    public partial class VendaTransp
    {
        /// <summary>
        /// Shares the header id; Vendas holds a single reference to this row.
        /// </summary>
        public int id_Venda { get; set; }
        public string Cpf_Cnpj { get; set; }
        public string Nome { get; set; }
        public string IE { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public string UF { get; set; }
        public string veicPlaca { get; set; }
        public string veicRNTC { get; set; }
        public string veicUF { get; set; }
        /// <summary>
        /// qVol is a nullable int and pesoL and pesoB nullable decimals, so a carrier row can exist
        /// without volume data.
        /// </summary>
        public int? qVol { get; set; }
        public string esp { get; set; }
        public string marca { get; set; }
        public string nVol { get; set; }
        public decimal? pesoL { get; set; }
        public decimal? pesoB { get; set; }
    }

    public partial class VendasCancelamento
    {
        /// <summary>
        /// Unlike the other children of Vendas this class has no id_Venda field; IdNotaCancelada is
        /// its only int field besides ID.
        /// </summary>
        public int ID { get; set; }
        public int IdNotaCancelada { get; set; }
        public string IdCancelamento { get; set; }
        public string Justificativa { get; set; }
        public string Protocolo { get; set; }
        public string XmlCancelamento { get; set; }
        public string XmlProtocolo { get; set; }
        public string Modelo { get; set; }
        public DateTime? DataHora { get; set; }
        /// <summary>
        /// Defaults to false on a new row.
        /// </summary>
        public bool PDC_Sync { get; set; }
    }

    public partial class VendaCartaCorrecao
    {
        public int id_carta { get; set; }
        public int id_venda { get; set; }
        /// <summary>
        /// An int counter kept apart from id_carta; Vendas holds a list of letters, so one sale can
        /// have several.
        /// </summary>
        public int seq_Carta { get; set; }
        public string Id_CCe { get; set; }
        public string Texto { get; set; }
        public string XmlCarta { get; set; }
        public string Protocolo { get; set; }
        /// <summary>
        /// Not nullable here, unlike VendasCancelamento.DataHora, so an unset value reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DataHora { get; set; }
    }
}
