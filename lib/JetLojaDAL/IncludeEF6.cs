using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL
{
    /// <summary>
    /// Include(string) como no EF6, onde era método do DbSet: o programa o chama sem importar
    /// Microsoft.EntityFrameworkCore (ex.: db.Vendas.Include("VendaCliente")).
    /// </summary>
    public static class IncludeEF6
    {
        public static IQueryable<T> Include<T>(this IQueryable<T> consulta, string caminho) where T : class
        {
            return EntityFrameworkQueryableExtensions.Include(consulta, caminho);
        }
    }
}
