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

        private static Vendas NovaNota(string modelo, string serie, int numero, int codSit, DateTime emissao, DateTime? autorizacao = null)
        {
            var v = new Vendas { Modelo = modelo, Serie = serie, Numero = numero, cod_sit = codSit, dt_recebimento = emissao, dt_nota = autorizacao, Emitente = 1 };
            using (var db = new Entities())
            {
                db.Vendas.Add(v);
                db.SaveChanges();
            }
            return v;
        }

        [Fact]
        public void Parametro_LeOPadraoSemRegistro_EGravaNoBanco()
        {
            string chave = "TESTE.JETLOJADAL." + Guid.NewGuid().ToString("N");
            try
            {
                Assert.Equal("", new ParametrosSQL.ParametroSQL_string(chave + ".S", false).Valor);
                var texto = new ParametrosSQL.ParametroSQL_string(chave + ".S", false, "padrão");
                Assert.Equal("padrão", texto.Valor);
                texto.Valor = "primeiro";
                texto.Valor = "segundo";
                Assert.Equal("segundo", new ParametrosSQL.ParametroSQL_string(chave + ".S", false, "padrão").Valor);

                var numero = new ParametrosSQL.ParametroSQL_int(chave + ".I", false, 31);
                Assert.Equal(31, numero.Valor);
                numero.Valor++;
                Assert.Equal(32, new ParametrosSQL.ParametroSQL_int(chave + ".I", false, 31).Valor);

                var valor = new ParametrosSQL.ParametroSQL_decimal(chave + ".D", false, 1.5m);
                Assert.Equal(1.5m, valor.Valor);
                valor.Valor = 0.65m;
                Assert.Equal(0.65m, valor.Valor);

                var flag = new ParametrosSQL.ParametroSQL_bool(chave + ".B", false, true);
                Assert.True(flag.Valor);
                flag.Valor = false;
                Assert.False(flag.Valor);
            }
            finally
            {
                using (var db = new Entities())
                {
                    db.Parametros.RemoveRange(db.Parametros.Where(p => p.Chave.StartsWith(chave)));
                    db.SaveChanges();
                }
            }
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

        [Fact]
        public void ListarNFes_FiltraDiasESituacao()
        {
            LimparSerie("973");
            DateTime hoje = DateTime.Today.AddHours(10);
            NovaNota("55", "973", 1, 100, hoje.AddDays(-5), hoje.AddDays(-5));
            NovaNota("55", "973", 2, 0, hoje.AddDays(-40));
            NovaNota("55", "973", 3, 102, hoje.AddDays(-200), hoje.AddDays(-200));
            NovaNota("55", "973", 4, 539, hoje);
            int cancelada = NovaNota("55", "973", 5, 100, hoje.AddDays(-1), hoje.AddDays(-1)).id_Venda;
            NovaNota("55", "973", -1, -1, Antiga);
            using (var db = new Entities())
            {
                db.VendasCancelamento.Add(new VendasCancelamento { IdNotaCancelada = cancelada, IdCancelamento = "ID1101113525", Justificativa = "teste", DataHora = hoje });
                db.SaveChanges();
            }

            var ultimos = daoVendas.ListarNFes("55", "973", 31);
            Assert.Equal(new[] { 5, 4, 1 }, ultimos.Select(n => n.Numero));
            Assert.Equal(new[] { "Cancelada", "Rejeitada", "Emitida" }, ultimos.Select(n => n.Situacao));

            var todas = daoVendas.ListarNFes("55", "973", 0);
            Assert.Equal(new[] { 5, 4, 3, 2, 1 }, todas.Select(n => n.Numero));
            Assert.Equal("Inutilizada", todas.Single(n => n.Numero == 3).Situacao);
            Assert.Equal("Digitação", todas.Single(n => n.Numero == 2).Situacao);
        }

        [Fact]
        public void BuscarNFe_Desanexada_EmOrdem_SalvaDeVoltaComoOPrograma()
        {
            LimparSerie("974");
            int id;
            using (var db = new Entities())
            {
                var v = new Vendas { Modelo = "55", Serie = "974", Numero = 1, cod_sit = 0, dt_recebimento = DateTime.Now };
                foreach (int seq in new[] { 3, 1, 2 })
                    v.VendaItens.Add(new VendaItens { seq_item = seq, codbar = "C" + seq, quantidade = 1, SubTotal = seq });
                foreach (string forma in new[] { "01", "03", "04" })
                    v.VendaPag.Add(new VendaPag { CodForma = forma, Valor = 1 });
                db.Vendas.Add(v);
                db.SaveChanges();
                id = v.id_Venda;
            }

            Vendas nota = daoVendas.BuscarNFe("55", 1, "974");
            Assert.Equal(id, nota.id_Venda);
            Assert.Equal(new[] { 1, 2, 3 }, nota.VendaItens.Select(i => i.seq_item));
            Assert.Equal(new[] { "01", "03", "04" }, nota.VendaPag.Select(p => p.CodForma));
            Assert.Null(nota.VendaCliente);

            // como FennoTra.Class.DAL.daoVendas._salvarNFeSQL: Attach, alterar, incluir e remover filhos
            using (var db = new Entities())
            {
                db.Vendas.Attach(nota);
                nota.NaturezaOp_B04 = "VENDA";
                nota.VendaItens.First(i => i.seq_item == 1).Descricao = "ALTERADO";
                nota.VendaItens.Add(new VendaItens { seq_item = 4, codbar = "C4", quantidade = 1, SubTotal = 4 });
                db.VendaItens.Remove(nota.VendaItens.First(i => i.seq_item == 3));
                int fica = 1;
                while (nota.VendaPag.Count > fica)
                {
                    db.VendaPag.Remove(nota.VendaPag.ElementAt(fica));
                    fica++;
                }
                nota.VendaCliente = new VendaCliente { cpf_cnpj = "39478512609" };
                db.SaveChanges();
            }

            Vendas salva = daoVendas.BuscarNFe(id);
            Assert.Equal("VENDA", salva.NaturezaOp_B04);
            Assert.Equal(new[] { "1:ALTERADO", "2:", "4:" }, salva.VendaItens.Select(i => i.seq_item + ":" + i.Descricao));
            Assert.Equal(new[] { "01" }, salva.VendaPag.Select(p => p.CodForma));
            Assert.Equal("39478512609", salva.VendaCliente.cpf_cnpj);
        }

        [Fact]
        public void ExcluirNFe_SoDigitacaoOuRejeitada_EInserirCancelamento()
        {
            LimparSerie("975");
            var rascunho = NovaNota("55", "975", 1, 0, DateTime.Now);
            var emitida = NovaNota("55", "975", 2, 100, DateTime.Now, DateTime.Now);
            var preNFe = NovaNota("55", "975", -1, -1, Antiga);
            using (var db = new Entities())
            {
                db.VendaItens.Add(new VendaItens { id_Venda = rascunho.id_Venda, seq_item = 1, quantidade = 1, SubTotal = 1 });
                db.SaveChanges();
            }

            Assert.True(daoVendas.ExcluirNFe(rascunho.id_Venda));
            Assert.Null(daoVendas.BuscarNFe(rascunho.id_Venda));
            using (var db = new Entities())
                Assert.False(db.VendaItens.Any(i => i.id_Venda == rascunho.id_Venda));
            Assert.False(daoVendas.ExcluirNFe(emitida.id_Venda));
            Assert.NotNull(daoVendas.BuscarNFe(emitida.id_Venda));

            int idCanc = daoVendas.InserirCancelamento(preNFe.id_Venda, "pré-NF importada", false);
            var c = daoVendas.BuscarNFe(preNFe.id_Venda).VendasCancelamento.Single();
            Assert.Equal(idCanc, c.ID);
            Assert.Equal("pré-NF importada", c.Justificativa);
            Assert.Equal("55", c.Modelo);
            Assert.False(c.PDC_Sync);
            Assert.True(string.IsNullOrEmpty(c.IdCancelamento));
        }
    }
}
