using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Operações fiscais (OperacoesFiscais) com a tributação por grupo fiscal.</summary>
    public static class daoOperacoesFiscais
    {
        /// <summary>
        /// Copy of an operation and its groups, built from loaded entities so it can be used after
        /// the context is disposed.
        /// </summary>
        public class Operacao
        {
            public int id_OperacaoFiscal { get; set; }
            /// <summary>Natureza da operação.</summary>
            public string OperacaoFiscal { get; set; }
            public int Tipo { get; set; }
            public int Finalidade { get; set; }
            /// <summary>-1 = qualquer destino.</summary>
            public int Destino { get; set; }
            /// <summary>
            /// Sorted by id_OperacaoGrupo. Empty, not null, for an operation without groups.
            /// </summary>
            public IEnumerable<OperacaoGrupo> Grupos { get; set; }
        }

        /// <summary>Tributação de um grupo fiscal na operação; valores &lt; 0 = não informado.</summary>
        public class OperacaoGrupo
        {
            public int id_GrupoFiscal { get; set; }
            /// <summary>
            /// Loaded by ThenInclude, so GrupoFiscal.GrupoFiscal gives the group name without
            /// another query.
            /// </summary>
            public GruposFiscais GrupoFiscal { get; set; }
            public string CFOP { get; set; }
            public string ICMS_CST { get; set; }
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
        }

        /// <summary>
        /// Loads every operation with its groups and group names in one call, then maps them in
        /// memory.
        /// </summary>
        public static IEnumerable<Operacao> ListarOperacoesFiscais()
        {
            using (Entities db = new Entities())
            {
                List<OperacoesFiscais> ops = db.OperacoesFiscais.AsNoTracking()
                    .Include(o => o.OperacoesFiscaisGrupos).ThenInclude(g => g.GruposFiscais)
                    .OrderBy(o => o.id_OperacaoFiscal).ToList();
                // Mapping runs on the loaded entities, and Include gives no child order, so groups
                // are sorted here. A field added to OperacoesFiscaisGrupos must also be copied
                // below, or callers see its default value.
                return ops.Select(o => new Operacao()
                {
                    id_OperacaoFiscal = o.id_OperacaoFiscal,
                    OperacaoFiscal = o.OperacaoFiscal,
                    Tipo = o.Tipo,
                    Finalidade = o.Finalidade,
                    Destino = o.Destino,
                    Grupos = o.OperacoesFiscaisGrupos.OrderBy(g => g.id_OperacaoGrupo).Select(g => new OperacaoGrupo()
                    {
                        id_GrupoFiscal = g.id_GrupoFiscal,
                        GrupoFiscal = g.GruposFiscais,
                        CFOP = g.CFOP,
                        ICMS_CST = g.ICMS_CST,
                        ICMS_Aliq = g.ICMS_Aliq,
                        ICMS_ReduBC = g.ICMS_ReduBC,
                        Simples_CSOSN = g.Simples_CSOSN,
                        Simples_Aliq_Cred = g.Simples_Aliq_Cred,
                        ICMS_ST_Aliq = g.ICMS_ST_Aliq,
                        ICMS_ST_IVA = g.ICMS_ST_IVA,
                        ICMS_ST_ReduBC = g.ICMS_ST_ReduBC,
                        IPI_CST = g.IPI_CST,
                        IPI_Aliq = g.IPI_Aliq,
                        IPI_Enquad = g.IPI_Enquad,
                        PIS_CST = g.PIS_CST,
                        PIS_Aliq = g.PIS_Aliq,
                        COFINS_CST = g.COFINS_CST,
                        COFINS_Aliq = g.COFINS_Aliq,
                        InformacaoAd = g.InformacaoAd
                    }).ToList()
                }).ToList();
            }
        }
    }
}
