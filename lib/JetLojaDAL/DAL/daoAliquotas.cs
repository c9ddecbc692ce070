using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    public static class daoAliquotas
    {
        /// <summary>
        /// Null when no row has this id. The row is untracked, and its context is already disposed.
        /// </summary>
        public static Aliquota BuscaAliquota(int idAliq)
        {
            using (Entities db = new Entities())
                return db.Aliquota.AsNoTracking().Where(a => a.id_aliq == idAliq).FirstOrDefault();
        }

        public static IEnumerable<Aliquota> ListaAliquotas()
        {
            using (Entities db = new Entities())
                return db.Aliquota.AsNoTracking().OrderBy(a => a.id_aliq).ToList();
        }
    }
}
