using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Cadastro de mercadorias (M_Item = código, Mercadoria = produto).</summary>
    public static class daoMercadorias
    {
        /// <summary>
        /// Item pelo código de barras, desanexado, com Mercadoria, Unidade e Aliquota; null se não
        /// houver. <paramref name="buscarReferencia"/> (false em todas as chamadas) é ignorado.
        /// </summary>
        public static M_Item BuscaCodigoSQL(string codbar, bool buscarReferencia)
        {
            if (string.IsNullOrWhiteSpace(codbar)) return null;
            string codigo = codbar.Trim();
            using (Entities db = new Entities())
            {
                return db.M_Item.AsNoTracking()
                    .Include(i => i.Mercadoria).ThenInclude(m => m.Unidade)
                    .Include(i => i.Mercadoria).ThenInclude(m => m.Aliquota)
                    .Where(i => i.codbar == codigo).FirstOrDefault();
            }
        }

        /// <summary>
        /// Cadastra a mercadoria do código se ela não existir; se existir, atualiza descrição,
        /// preço, unidade, NCM e alíquota com os dados recebidos (não duplica). A alíquota é a
        /// ativa de ICMS com esse percentual e CST; sem uma, o produto fica sem alíquota.
        /// </summary>
        public static void CadastrarNovaMercadoria(string codbar, string descricao, decimal valorUnit, string tipo,
            string siglaUnidade, decimal? aliquotaIcms, string cstIcms, string ncm)
        {
            if (string.IsNullOrWhiteSpace(codbar)) return;
            string codigo = codbar.Trim();
            string unidade = string.IsNullOrWhiteSpace(siglaUnidade) ? "UN" : siglaUnidade.Trim().ToUpper();
            using (Entities db = new Entities())
            {
                if (!db.Unidade.Any(u => u.sigla_unidade == unidade))
                    db.Unidade.Add(new Unidade() { sigla_unidade = unidade, q_decimal = 0 });

                M_Item item = db.M_Item.Include(i => i.Mercadoria).Where(i => i.codbar == codigo).FirstOrDefault();
                if (item == null)
                {
                    item = new M_Item() { codbar = codigo, Mercadoria = new Mercadoria() { p_decimal = 2, origem = "0", propria_terceiros = "T" } };
                    db.M_Item.Add(item);
                }
                Mercadoria m = item.Mercadoria;
                m.descricao = descricao;
                m.tipo = tipo;
                m.venda = valorUnit;
                m.sigla_unidade = unidade;
                if (!string.IsNullOrWhiteSpace(ncm))
                    m.clas_fisc = ncm.Replace(".", "").Trim();
                if (aliquotaIcms.HasValue)
                {
                    string cst = (cstIcms ?? "").Trim().PadLeft(3, '0');
                    m.id_aliq = db.Aliquota.Where(a => a.Valor == aliquotaIcms.Value && !a.inativa && a.tipo.EndsWith("ICMS")).ToList()
                        .Where(a => a.cst.Trim().PadLeft(3, '0') == cst).Select(a => (int?)a.id_aliq).FirstOrDefault();
                }
                db.SaveChanges();
            }
        }

        /// <summary>Grava isGTIN do item e NCM, EX, CEST, origem e descrição ANP da mercadoria.</summary>
        public static void AlterarCadastro(M_Item item)
        {
            using (Entities db = new Entities())
            {
                M_Item reg = db.M_Item.Include(i => i.Mercadoria).Where(i => i.codbar == item.codbar).FirstOrDefault();
                if (reg == null) return;
                reg.isGTIN = item.isGTIN;
                if (item.Mercadoria != null)
                {
                    reg.Mercadoria.clas_fisc = item.Mercadoria.clas_fisc;
                    reg.Mercadoria.clas_fisc_ex = item.Mercadoria.clas_fisc_ex;
                    reg.Mercadoria.cest = item.Mercadoria.cest;
                    reg.Mercadoria.origem = item.Mercadoria.origem;
                    reg.Mercadoria.ANP_Descricao = item.Mercadoria.ANP_Descricao;
                }
                db.SaveChanges();
            }
        }

        /// <summary>Componentes do combo (id_merc do combo), na ordem de cadastro.</summary>
        public static List<M_SubItem> BuscaSubItens(int idMerc)
        {
            using (Entities db = new Entities())
                return db.M_SubItem.AsNoTracking().Where(s => s.id_merc == idMerc).OrderBy(s => s.id_SubItem).ToList();
        }
    }
}
