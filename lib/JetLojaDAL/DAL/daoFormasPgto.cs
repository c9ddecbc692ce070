using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    public static class daoFormasPgto
    {
        /// <summary>Todas as formas de pagamento, por código.</summary>
        public static IEnumerable<FormasPgto> BuscaFormaPagamento()
        {
            using (Entities db = new Entities())
                return db.FormasPgto.AsNoTracking().OrderBy(f => f.CodForma).ToList();
        }

        /// <summary>Forma com essa descrição (sem diferenciar maiúsculas); null se não houver.</summary>
        public static FormasPgto BuscaFormaPagamento(string descricao)
        {
            // Null or blank text returns null without a query.
            if (string.IsNullOrWhiteSpace(descricao)) return null;
            // Both sides are trimmed and uppercased. When descriptions repeat, the lowest CodForma
            // wins.
            string d = descricao.Trim().ToUpper();
            using (Entities db = new Entities())
                return db.FormasPgto.AsNoTracking().Where(f => f.DescForma.Trim().ToUpper() == d).OrderBy(f => f.CodForma).FirstOrDefault();
        }

        /// <summary>
        /// Null when the code does not exist.
        /// </summary>
        public static FormasPgto BuscaFormaPagamento(int codForma)
        {
            using (Entities db = new Entities())
                return db.FormasPgto.AsNoTracking().Where(f => f.CodForma == codForma).FirstOrDefault();
        }

        public static AdministradoraCDC BuscaAdministradoraCDC(int? codAdmCDC)
        {
            // A form with no administrator (CodAdmCDC null) yields null here, so
            // FormasPgto.CodAdmCDC can be passed as it is.
            if (codAdmCDC == null) return null;
            using (Entities db = new Entities())
                return db.AdministradoraCDC.AsNoTracking().Where(a => a.CodAdmCDC == codAdmCDC.Value).FirstOrDefault();
        }
    }
}
