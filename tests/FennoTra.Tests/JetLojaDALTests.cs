using System;
using System.Linq;
using JetLojaDAL;
using JetLojaDAL.DAL;
using Xunit;

namespace FennoTra.Tests
{
    /// <summary>
    /// Regras do JetLojaDAL contra o banco "fennotra". Cada teste usa sua própria série (97x) e
    /// apaga antes o que uma execução anterior deixou. Pré-NF-e levam data antiga, para não
    /// aparecerem no diálogo de importação do programa.
    /// </summary>
    public class JetLojaDALTests
    {
        private static readonly DateTime Antiga = new DateTime(2001, 1, 1);

        private static void LimparSerie(string serie)
        {
            using (var db = new Entities())
            {
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Serie == serie));
                db.SaveChanges();
            }
        }

        private static Vendas NovaNota(string modelo, string serie, int numero, int codSit, DateTime emissao)
        {
            var v = new Vendas { Modelo = modelo, Serie = serie, Numero = numero, cod_sit = codSit, dt_recebimento = emissao, Emitente = 1 };
            using (var db = new Entities())
            {
                db.Vendas.Add(v);
                db.SaveChanges();
            }
            return v;
        }

        [Fact]
        public void Numeracao_PorModeloESerie()
        {
            LimparSerie("971");
            LimparSerie("972");
            NovaNota("55", "971", 5, 100, DateTime.Now);
            NovaNota("55", "971", 9, 0, DateTime.Now);
            NovaNota("HO", "971", 12, 100, DateTime.Now);
            NovaNota("55", "971", -1, -1, Antiga);

            Assert.Equal(9, daoVendas.UltimaNota("55", "971"));
            Assert.Equal(12, daoVendas.UltimaNota("HO", "971"));
            Assert.Equal(0, daoVendas.UltimaNota("55", "972"));
            Assert.True(daoVendas.NotaJaExiste("55", "971", 5));
            Assert.True(daoVendas.NotaJaExiste("55", "0971", 9));
            Assert.False(daoVendas.NotaJaExiste("65", "971", 5));
            Assert.False(daoVendas.NotaJaExiste("55", "971", 6));
        }
    }
}
