/*
 * Data classes for fiscal rules and location lookups. An OperacoesFiscais row owns a list of
 * OperacoesFiscaisGrupos, each tying the operation to one fiscal group and carrying the CFOP and
 * the ICMS, ST, IPI, PIS and COFINS settings for it, with a reference to GruposFiscais for the
 * group's name. TabelaCEP and MunicipiosIBGE are standalone tables keyed by strings.
 */
using System.Collections.Generic;

namespace JetLojaDAL
{
    /// <summary>Operação fiscal (natureza da operação). Destino -1 = qualquer destino.</summary>
    public partial class OperacoesFiscais
    {
        public OperacoesFiscais()
        {
            // Starts the group list empty so rows can be added to a new operation without a null
            // check.
            OperacoesFiscaisGrupos = new List<OperacoesFiscaisGrupos>();
        }

        public int id_OperacaoFiscal { get; set; }
        public string OperacaoFiscal { get; set; }
        public int Tipo { get; set; }
        public int Finalidade { get; set; }
        /// <summary>
        /// A new instance has Destino 0, not -1, so it does not mean any destination until set.
        /// </summary>
        public int Destino { get; set; }

        public virtual ICollection<OperacoesFiscaisGrupos> OperacoesFiscaisGrupos { get; set; }
    }

    /// <summary>Tributação de um grupo fiscal dentro de uma operação; valores &lt; 0 = não informado.</summary>
    public partial class OperacoesFiscaisGrupos
    {
        public int id_OperacaoGrupo { get; set; }
        public int id_OperacaoFiscal { get; set; }
        public int id_GrupoFiscal { get; set; }
        public string CFOP { get; set; }
        public string ICMS_CST { get; set; }
        /// <summary>
        /// These decimals are not nullable, so "not informed" can only be written as a negative
        /// value; a freshly built row has 0 in each, which by that rule counts as informed.
        /// </summary>
        public decimal ICMS_Aliq { get; set; }
        public decimal ICMS_ReduBC { get; set; }
        public string Simples_CSOSN { get; set; }
        public decimal Simples_Aliq_Cred { get; set; }
        public decimal ICMS_ST_Aliq { get; set; }
        public decimal ICMS_ST_IVA { get; set; }
        public decimal ICMS_ST_ReduBC { get; set; }
        public string IPI_CST { get; set; }
        public decimal IPI_Aliq { get; set; }
        public string IPI_Enquad { get; set; }
        public string PIS_CST { get; set; }
        public decimal PIS_Aliq { get; set; }
        public string COFINS_CST { get; set; }
        public decimal COFINS_Aliq { get; set; }
        public string InformacaoAd { get; set; }

        /// <summary>
        /// Single reference to the group named by id_GrupoFiscal; null on a newly built row.
        /// </summary>
        public virtual GruposFiscais GruposFiscais { get; set; }
    }

    /// <summary>Nome do grupo fiscal (a classe não pode se chamar GrupoFiscal, o nome da sua propriedade).</summary>
    public partial class GruposFiscais
    {
        public int id_GrupoFiscal { get; set; }
        public string GrupoFiscal { get; set; }
    }

    public partial class TabelaCEP
    {
        public string CEP { get; set; }
        public string Logradouro { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        /// <summary>
        /// Pairs with MunicipiosIBGE.CodigoIBGE and Cliente.CodMunicIBGE, all strings, so leading
        /// zeros survive.
        /// </summary>
        public string CodigoMunicipioIBGE { get; set; }
    }

    public partial class MunicipiosIBGE
    {
        public string CodigoIBGE { get; set; }
        public string NomeMunicipio { get; set; }
        public string UF { get; set; }
    }
}
