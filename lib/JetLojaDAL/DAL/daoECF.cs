using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Vendas de ECF (PedVend) e emissores.</summary>
    public static class daoECF
    {
        /// <summary>Vendas do emissor com esse COO e CRO, com cliente, itens e pagamentos (em ordem).</summary>
        public static IEnumerable<PedVend> Buscar(string idEmissor, int coo, int cro)
        {
            using (Entities db = new Entities())
            {
                // Several sales can share one emissor/COO/CRO triple, so all of them are returned,
                // lowest id first.
                List<PedVend> lista = db.PedVend.AsNoTracking().Include(p => p.CliVend).Include(p => p.IteVend).Include(p => p.FrmVend)
                    .Where(p => p.id_emissor == idEmissor && p.coo == coo && p.cro == cro).OrderBy(p => p.id_PedVend).ToList();
                foreach (PedVend p in lista)
                {
                    // Include gives no child order, so items and payments are re-sorted here. The
                    // entities are untracked, so this writes nothing back.
                    p.IteVend = p.IteVend.OrderBy(i => i.id_IteVend).ToList();
                    p.FrmVend = p.FrmVend.OrderBy(f => f.id_FrmVend).ToList();
                }
                return lista;
            }
        }

        /// <summary>
        /// Null when the emissor id is unknown.
        /// </summary>
        public static EmissorFiscal BuscarEmissor(string idEmissor)
        {
            using (Entities db = new Entities())
                return db.EmissorFiscal.AsNoTracking().Where(e => e.id_emissor == idEmissor).FirstOrDefault();
        }
    }
}
