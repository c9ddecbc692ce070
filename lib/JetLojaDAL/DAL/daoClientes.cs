using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>
    /// Cadastro de clientes. Os clientes devolvidos vêm desanexados e com os telefones.
    /// <c>origem</c> identifica quem chamou e vai para o log quando há erro.
    /// </summary>
    public static class daoClientes
    {
        public static Cliente BuscaPorCodigo(int idCliente, string origem)
        {
            try
            {
                using (Entities db = new Entities())
                    return db.Cliente.AsNoTracking().Include(c => c.Fone_Cliente).Where(c => c.Id_Cliente == idCliente).FirstOrDefault();
            }
            catch (Exception ex)
            {
                NtClass.Login.Log("Erro ao buscar o cliente " + idCliente + ": " + ex.Message, origem);
                return null;
            }
        }

        /// <summary>
        /// Clientes com o CPF/CNPJ (comparado só pelos dígitos). Um valor com menos de 7 dígitos
        /// também é procurado como código do cliente. Ativos primeiro.
        /// </summary>
        public static IEnumerable<Cliente> BuscaPorCpfCnpj(string cpfCnpj, string origem)
        {
            string digitos = daoUtil.Digitos(cpfCnpj);
            if (digitos.Length == 0) return new List<Cliente>();
            int codigo;
            if (digitos.Length >= 7 || !int.TryParse(digitos, out codigo)) codigo = -1;
            try
            {
                using (Entities db = new Entities())
                    return db.Cliente.AsNoTracking().Include(c => c.Fone_Cliente)
                        .Where(c => c.Cpf_Cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Replace(" ", "") == digitos
                                    || c.Id_Cliente == codigo)
                        .OrderBy(c => c.inativa).ThenBy(c => c.Id_Cliente)
                        .ToList();
            }
            catch (Exception ex)
            {
                NtClass.Login.Log("Erro ao buscar o cliente " + cpfCnpj + ": " + ex.Message, origem);
                return new List<Cliente>();
            }
        }

        /// <summary>
        /// Inclui (Id_Cliente 0) ou altera o cliente e preenche c.Id_Cliente. Um telefone não
        /// vazio que o cliente ainda não tem passa a ser o principal (substitui o de menor
        /// Tipo_Telefone, ou é incluído com tipo 1).
        /// </summary>
        public static void CadastrarClienteVenda(Cliente c, string telefone, string origem)
        {
            try
            {
                using (Entities db = new Entities())
                {
                    Cliente reg = c.Id_Cliente == 0 ? null :
                        db.Cliente.Include(x => x.Fone_Cliente).Where(x => x.Id_Cliente == c.Id_Cliente).FirstOrDefault();
                    if (reg == null)
                    {
                        // cliente novo: o próprio objeto é incluído e recebe o Id gerado
                        c.Id_Cliente = 0;
                        reg = c;
                        db.Cliente.Add(reg);
                    }
                    else
                        db.Entry(reg).CurrentValues.SetValues(c);

                    telefone = (telefone ?? "").Trim();
                    if (telefone.Length > 0 && !reg.Fone_Cliente.Any(f => f.Fone_Cliente1 == telefone))
                    {
                        Fone_Cliente principal = reg.Fone_Cliente.OrderBy(f => f.Tipo_Telefone).FirstOrDefault();
                        if (principal != null)
                            principal.Fone_Cliente1 = telefone;
                        else
                            reg.Fone_Cliente.Add(new Fone_Cliente() { Tipo_Telefone = 1, Fone_Cliente1 = telefone });
                    }
                    db.SaveChanges();
                    c.Id_Cliente = reg.Id_Cliente;
                }
            }
            catch (Exception ex)
            {
                NtClass.Login.Log("Erro ao gravar o cliente " + c.Cpf_Cnpj + ": " + ex.Message, origem);
                throw;
            }
        }
    }
}
