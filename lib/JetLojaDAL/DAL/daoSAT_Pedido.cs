using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    public static class daoSAT_Pedido
    {
        /// <summary>Cupom SAT com cliente e itens (em ordem); null se não houver.</summary>
        public static SAT_Pedido Buscar_Id_SAT(int idSat)
        {
            using (Entities db = new Entities())
            {
                SAT_Pedido p = db.SAT_Pedido.AsNoTracking().Include(s => s.SAT_Cliente).Include(s => s.SAT_Item)
                    .Where(s => s.id_SAT == idSat).FirstOrDefault();
                // Include gives no child order, so items are sorted by id. p is null for an
                // unknown idSat.
                if (p != null) p.SAT_Item = p.SAT_Item.OrderBy(i => i.id_SAT_Item).ToList();
                return p;
            }
        }
    }
}
