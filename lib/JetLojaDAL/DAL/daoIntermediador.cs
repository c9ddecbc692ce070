using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Intermediadores da transação (marketplaces).</summary>
    public static class daoIntermediador
    {
        public static List<Intermediador> Listar()
        {
            using (Entities db = new Entities())
                return db.Intermediador.AsNoTracking().OrderBy(i => i.Id_Intermed).ToList();
        }

        /// <summary>
        /// Inclui (id null) ou altera o intermediador e devolve o registro gravado; null em caso de
        /// falha (id inexistente ou erro do banco, registrado no log).
        /// </summary>
        public static Intermediador Salvar(int? id, string nome, string cnpj, string idCadIntTran, bool responsavelPgto = true)
        {
            try
            {
                using (Entities db = new Entities())
                {
                    Intermediador i;
                    if (id == null)
                    {
                        i = new Intermediador();
                        db.Intermediador.Add(i);
                    }
                    else
                    {
                        i = db.Intermediador.Where(x => x.Id_Intermed == id.Value).FirstOrDefault();
                        if (i == null) return null;
                    }
                    i.Nome = (nome ?? "").Trim();
                    i.CNPJ_Intermed = (cnpj ?? "").Trim();
                    i.Id_CadIntTran = (idCadIntTran ?? "").Trim();
                    i.ResponsavelPgto = responsavelPgto;
                    db.SaveChanges();
                    return i;
                }
            }
            catch (Exception ex)
            {
                NtClass.Login.Log("Erro ao salvar o intermediador: " + ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "daoIntermediador");
                return null;
            }
        }

        /// <summary>
        /// Apaga o intermediador. Devolve false se ele não existir ou não puder ser apagado (por
        /// exemplo, por estar em alguma nota; o erro vai para o log).
        /// </summary>
        public static bool Excluir(int id)
        {
            try
            {
                using (Entities db = new Entities())
                {
                    Intermediador i = db.Intermediador.Where(x => x.Id_Intermed == id).FirstOrDefault();
                    if (i == null) return false;
                    db.Intermediador.Remove(i);
                    db.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                NtClass.Login.Log("Erro ao excluir o intermediador " + id + ": " + ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "daoIntermediador");
                return false;
            }
        }
    }
}
