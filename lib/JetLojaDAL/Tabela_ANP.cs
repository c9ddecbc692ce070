using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL
{
    /// <summary>Tabela de produtos da ANP (tabela "ANP").</summary>
    public static class Tabela_ANP
    {
        /// <summary>Descrição do produto ANP do código, ou null se não houver.</summary>
        public static string BuscaDescricaoANP(string codAnp)
        {
            if (string.IsNullOrWhiteSpace(codAnp)) return null;
            string codigo = codAnp.Trim();
            using (Entities db = new Entities())
                return db.ANP.AsNoTracking().Where(a => a.Codigo == codigo).Select(a => a.Descricao).FirstOrDefault();
        }
    }
}
