/*
 * Runs quotes through BaseOrcamento using real folders: XML quotes are written into a fresh
 * temporary folder, and the Orcamento parameters are pointed at it. Quotes are then listed, sold,
 * or imported into an ntNFe. ParametrosGuardados records the "ORCAMENTO." settings before they
 * change, and its Dispose in each finally puts them back before the folder is deleted. The
 * message-box auto-answer is also saved and restored around the import test.
 */
using System;
using System.IO;
using System.Linq;
using JetLojaDAL;
using JetLojaDAL.Orcamento;
using Xunit;

namespace FennoTra.Tests
{
    /// <summary>
    /// Troca de orçamentos pelas pastas (BaseOrcamento). As pastas dos Parâmetros apontam para uma
    /// pasta temporária durante o teste e voltam ao que eram no fim.
    /// </summary>
    public class OrcamentoTests
    {
        /// <summary>
        /// Two items, 10 × 2.50 = 25.00 and 2 × 24.90 = 49.80, add up to 74.80, the single
        /// payment's ValorPago. Only the first item carries an ICMS rate and CST; only the second
        /// names a seller.
        /// </summary>
        private const string Exemplo =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><dadosOrcamento><Codigo>T1</Codigo>" +
            "<Cliente><Codigo>1</Codigo><CpfCnpj>39478512609</CpfCnpj><Nome>MARIA APARECIDA DOS SANTOS</Nome><UF>SP</UF><Tipo>pf</Tipo></Cliente>" +
            "<ListaItens>" +
            "<itensOrc><CodBar>7896543200013</CodBar><Descricao>CANETA ESFEROGRAFICA AZUL</Descricao><Qtd>10</Qtd><ValorUnitario>2.50</ValorUnitario><SiglaUnidade>UN</SiglaUnidade><Aliquota>18.00</Aliquota><CstIcms>00</CstIcms></itensOrc>" +
            "<itensOrc><CodBar>7896543200020</CodBar><Descricao>CADERNO UNIVERSITARIO 10 MATERIAS</Descricao><Qtd>2</Qtd><ValorUnitario>24.90</ValorUnitario><Cod_Vendedor>1</Cod_Vendedor></itensOrc>" +
            "</ListaItens>" +
            "<ListaPagamento><pagOrc><Codigo>1</Codigo><CodigoInterno>1</CodigoInterno><Descricao>DINHEIRO</Descricao><ValorPago>74.80</ValorPago><TipoPagamento>1</TipoPagamento></pagOrc></ListaPagamento>" +
            "</dadosOrcamento>";

        [Fact]
        public void Orcamento_vencido_nao_e_listado_e_o_vendido_sai_da_importacao()
        {
            var parametros = new ParametrosGuardados();
            parametros.Guardar("ORCAMENTO.");
            string pastaImp = Path.Combine(Path.GetTempPath(), "orcamento-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pastaImp);
            try
            {
                ParametrosSQL.Orcamento.DiretorioImportacao.Valor = pastaImp;
                // With a limit of 10 days and T0 dated 11 days back, T0 lies past the limit, while
                // T1 is fresh.
                ParametrosSQL.Orcamento.DaysToDead.Valor = 10;
                File.WriteAllText(Path.Combine(pastaImp, "T1.xml"), Exemplo);
                string velho = Path.Combine(pastaImp, "T0.xml");
                File.WriteAllText(velho, Exemplo.Replace(">T1<", ">T0<"));
                File.SetLastWriteTime(velho, DateTime.Now.AddDays(-11));

                // "arquivo morto": o de 11 dias fica na pasta, fora da lista
                BaseOrcamento orc = ParametrosSQL.Orcamento.FabricaOrcamento();
                // Assert.Single both checks that only T1 is listed and returns it as the active
                // quote.
                orc.OrcamentoAtivo = Assert.Single(orc.ListarOrcamentos());
                Assert.Equal("T1", orc.OrcamentoAtivo.Codigo);
                // A quote past the limit is left in the folder; it is only kept out of the list.
                Assert.True(File.Exists(velho));

                // vendido: sai da pasta de importação para Vendidos, e outra venda não o oferece mais
                orc.EmitirOrcamento();
                orc.VendaFinalizada(false, new BaseOrcamento.dadosCupom());
                Assert.False(File.Exists(Path.Combine(pastaImp, "T1.xml")));
                // A new instance from the factory shows the sold state is read back from the
                // folders, not from the first object's memory.
                BaseOrcamento outro = ParametrosSQL.Orcamento.FabricaOrcamento();
                Assert.Equal(new[] { "T1" }, outro.ListarOrcamentosVendidos().Select(o => o.Codigo));
                Assert.Empty(outro.ListarOrcamentos());
            }
            finally
            {
                parametros.Dispose();
                Directory.Delete(pastaImp, true);
            }
        }

        [Fact]
        public void Orcamento_importado_para_a_nota_pelo_ntNFe()
        {
            var parametros = new ParametrosGuardados();
            parametros.Guardar("ORCAMENTO.");
            string pasta = Path.Combine(Path.GetTempPath(), "orcamento-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            // The current auto-answer is kept here so the finally block can put it back.
            var resposta = ntClass.Forms.Message_Box.RespostaAutomatica;
            try
            {
                ntClass.Forms.Message_Box.RespostaAutomatica = m => true;
                ParametrosSQL.Orcamento.DiretorioImportacao.Valor = pasta;
                // T2 adds a 4.80 discount to the same items.
                File.WriteAllText(Path.Combine(pasta, "T2.xml"), Exemplo.Replace(">T1<", ">T2<").Replace("</ListaPagamento>", "</ListaPagamento><Desconto>4.80</Desconto>"));
                var nfe = new FennoTra.Class.ntNFe();
                // Single holds because the fresh folder contains only T2.
                nfe.orc.OrcamentoAtivo = nfe.orc.ListarOrcamentos().Single();

                Assert.True(nfe.ImportarOrcamento());
                Assert.Equal(new object[] { "MARIA APARECIDA DOS SANTOS", "SP" }, new object[] { nfe.Destinatario.NomeRazao.Value, nfe.Destinatario.Endereco.UF.Value });
                Assert.Equal(new[] { "7896543200013", "7896543200020" }, nfe.Itens.Select(i => i.codigo.Value));
                Assert.Equal(new object[] { 10m, 2.50m, 18m }, new object[] { nfe.Itens[0].QtdComercial, nfe.Itens[0].ValorComercial, nfe.Itens[0].Imposto.IcmsNormal.AliquotaIcms.Value });
                // itens do orçamento com cálculo automático e preenchimento fiscal, como os digitados (base já com o desconto rateado)
                Assert.Equal(new object[] { "5102", 23.40m, 4.21m, 23.40m }, new object[] { nfe.Itens[0].CFOP, nfe.Itens[0].BcICMS, nfe.Itens[0].Imposto.IcmsNormal.Icms.Value, nfe.Itens[0].Imposto.Pis.BaseCalculo.Value });
                // The payments still add up to the gross 74.80; the discount is checked apart, on
                // Cobranca.Desconto.
                Assert.Equal(74.80m, nfe.Cobranca.Pagamentos.Sum(p => p.Valor));
                // TrimStart('0') lets the seller code match "1" even if it comes padded with
                // zeros.
                Assert.Equal(new object[] { "1", "JOSE CARLOS VENDEDOR" }, new object[] { nfe.CodVendedor.Value.TrimStart('0'), nfe.NomeVendedor.Value });
                Assert.Equal(4.80m, nfe.Cobranca.Desconto.Value);
                // Importing into the note is enough for T2 to be listed as sold.
                Assert.Equal(new[] { "T2" }, nfe.orc.ListarOrcamentosVendidos().Select(o => o.Codigo));
            }
            finally
            {
                ntClass.Forms.Message_Box.RespostaAutomatica = resposta;
                parametros.Dispose();
                Directory.Delete(pasta, true);
            }
        }
    }
}
