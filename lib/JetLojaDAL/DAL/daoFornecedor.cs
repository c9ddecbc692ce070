using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    public static class daoFornecedor
    {
        /// <summary>Fornecedor com o CPF/CNPJ (comparado só pelos dígitos), transportadoras primeiro; null se não houver.</summary>
        public static Fornecedor BuscaPorCpfCnpj(string cpfCnpj)
        {
            string digitos = daoUtil.Digitos(cpfCnpj);
            // Input with no digits returns null, so it cannot match stored documents that are
            // blank or all punctuation.
            if (digitos.Length == 0) return null;
            using (Entities db = new Entities())
                return db.Fornecedor.AsNoTracking()
                    .Where(f => f.Cpf_Cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Replace(" ", "") == digitos)
                    .OrderByDescending(f => f.Transportadora).ThenBy(f => f.Id_Fornecedor)
                    .FirstOrDefault();
        }
    }
}
