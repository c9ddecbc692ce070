using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Trocas e devoluções (Acertos).</summary>
    public static class daoAcertos
    {
        /// <summary>Acerto com os itens (em ordem); null se não houver.</summary>
        public static Acertos BuscarAcerto(int id)
        {
            using (Entities db = new Entities())
            {
                Acertos a = db.Acertos.AsNoTracking().Include(x => x.AcertoItem).Where(x => x.id_Acertos == id).FirstOrDefault();
                if (a != null) a.AcertoItem = a.AcertoItem.OrderBy(i => i.id_AcertoItem).ToList();
                return a;
            }
        }

        /// <summary>Encerra a troca (Cancelado = true) depois de ela virar NF-e de devolução.</summary>
        public static void CancelarTroca(int id)
        {
            using (Entities db = new Entities())
            {
                Acertos a = db.Acertos.Where(x => x.id_Acertos == id).FirstOrDefault();
                if (a == null) return;
                a.Cancelado = true;
                db.SaveChanges();
            }
        }
    }
}
