using System.Linq;
using JetLojaDAL;
using JetLojaDAL.Forms;
using Microsoft.EntityFrameworkCore;

namespace WelroRelDAL.Forms
{
    /// <summary>Pesquisa de mercadorias por código, referência ou descrição.</summary>
    public class BuscaMercadoria : BuscaBase
    {
        /// <summary>Código (codbar) escolhido; vazio se a tela foi fechada sem escolha.</summary>
        public string codbar;

        /// <param name="incluirServicos">Ignorado (só false é passado): os serviços (tipo "S" ou "9") não aparecem.</param>
        public BuscaMercadoria(bool incluirServicos)
            : base("Pesquisa de mercadorias", "Código", "Referência", "Descrição", "Un", "Preço")
        {
            Pesos(130, 90, 330, 40, 80);
        }

        protected override void Pesquisar(string filtro)
        {
            using (Entities db = new Entities())
                foreach (M_Item i in db.M_Item.AsNoTracking().Include(i => i.Mercadoria)
                    .Where(i => i.Mercadoria.tipo != "S" && i.Mercadoria.tipo != "9"
                                && (i.codbar.Contains(filtro) || i.referencia.ToUpper().Contains(filtro) || i.Mercadoria.descricao.ToUpper().Contains(filtro)))
                    .OrderBy(i => i.Mercadoria.descricao).ThenBy(i => i.codbar).Take(Limite))
                    Adicionar(i.codbar, i.codbar, i.referencia, i.Mercadoria.descricao, i.Mercadoria.sigla_unidade, i.Mercadoria.venda.ToString("N2"));
        }

        protected override void Escolher(object item)
        {
            codbar = (string)item;
        }
    }
}
