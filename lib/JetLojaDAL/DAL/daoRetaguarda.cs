using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Cadastros da retaguarda.</summary>
    public static class daoRetaguarda
    {
        public static class Funcionarios
        {
            /// <summary>Funcionário do código ("07" = 7); lista vazia se o código não for numérico ou não existir.</summary>
            public static IEnumerable<Funcionario> BuscaPorCodigo(string codigo)
            {
                int id;
                if (!int.TryParse((codigo ?? "").Trim(), out id)) return new List<Funcionario>();
                using (Entities db = new Entities())
                    return db.Funcionario.AsNoTracking().Where(f => f.Id_Funcionario == id).ToList();
            }
        }
    }
}
