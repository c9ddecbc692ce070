/*
 * Data classes for the product catalog. M_Item rows hold the codes, each pointing by id_merc to a
 * Mercadoria with description, price and per-product tax settings, which in turn references its
 * Unidade and Aliquota. Combos are M_Item rows with sub_item 2 whose components are listed in
 * M_SubItem. ANP is a standalone code/description table.
 */
using System.Collections.Generic;

namespace JetLojaDAL
{
    /// <summary>Código de barras / código interno de uma mercadoria.</summary>
    public partial class M_Item
    {
        /// <summary>
        /// Same kind of value that SAT_Item, IteVend, VendaItens and AcertoItem store in their
        /// codbar fields.
        /// </summary>
        public string codbar { get; set; }
        public int id_merc { get; set; }
        public bool isGTIN { get; set; }
        public string referencia { get; set; }
        /// <summary>2 = combo (componentes em M_SubItem).</summary>
        public int sub_item { get; set; }

        /// <summary>
        /// Reference to the product named by id_merc; Mercadoria keeps no list back to its codes.
        /// </summary>
        public virtual Mercadoria Mercadoria { get; set; }
    }

    public partial class Mercadoria
    {
        public int id_merc { get; set; }
        public string descricao { get; set; }
        /// <summary>"M" mercadoria, "S"/"9" serviço, "4" produção própria.</summary>
        public string tipo { get; set; }
        public string sigla_unidade { get; set; }
        /// <summary>
        /// Not nullable, so a product without a price reads 0.
        /// </summary>
        public decimal venda { get; set; }
        public int p_decimal { get; set; }
        public string clas_fisc { get; set; }
        public string clas_fisc_ex { get; set; }
        public string cest { get; set; }
        public string origem { get; set; }
        /// <summary>
        /// Nullable link to Aliquota.id_aliq; the Aliquota property is the matching reference.
        /// </summary>
        public int? id_aliq { get; set; }
        public int? id_GrupoFiscal { get; set; }
        public string pis_cst { get; set; }
        public decimal? pis_aliq { get; set; }
        public string cofins_cst { get; set; }
        /// <summary>
        /// The PIS and COFINS rates are nullable here, so null stays distinct from a 0 rate, unlike
        /// OperacoesFiscaisGrupos where they are plain decimals.
        /// </summary>
        public decimal? cofins_aliq { get; set; }
        public decimal? IcmsSTAliq { get; set; }
        public decimal? mva_original { get; set; }
        public decimal? pFCP { get; set; }
        public decimal? IcmsSTRetido { get; set; }
        public string Cod_ANP_SIMP { get; set; }
        public string ANP_Descricao { get; set; }
        /// <summary>"P" produção própria, "T" terceiros.</summary>
        public string propria_terceiros { get; set; }

        public virtual Unidade Unidade { get; set; }
        public virtual Aliquota Aliquota { get; set; }
    }

    public partial class Unidade
    {
        public string sigla_unidade { get; set; }
        public int q_decimal { get; set; }
    }

    /// <summary>Alíquota de ICMS (CST/CSOSN e percentual).</summary>
    public partial class Aliquota
    {
        public int id_aliq { get; set; }
        public string tipo { get; set; }
        public string cst { get; set; }
        public decimal Valor { get; set; }
        public decimal AliqOriginal { get; set; }
        public decimal? reducao { get; set; }
        public decimal? AliqCreditoSimples { get; set; }
        public bool inativa { get; set; }
    }

    /// <summary>Componente de um combo (id_merc do combo).</summary>
    public partial class M_SubItem
    {
        public int id_SubItem { get; set; }
        public int id_merc { get; set; }
        /// <summary>
        /// Holds a code as text, not an int id like id_merc.
        /// </summary>
        public string codbarsub { get; set; }
        /// <summary>
        /// A decimal, so fractional component quantities can be stored per combo.
        /// </summary>
        public decimal quant { get; set; }
    }

    /// <summary>Tabela de produtos da ANP (combustíveis).</summary>
    public partial class ANP
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
