/*
 * Saves and reloads full NF-e sales and compares both the stored Vendas rows, with their marker
 * strings, and the rebuilt ntNFe. The constructor runs before each test, clears series 782 and the
 * test customer, and fixes culture and operator, so numbering restarts at 1 and ListarNFes for the
 * series returns only this test's note. NotaCompleta builds one fixed note whose values are chosen
 * so totals, change and duplicates can be traced by hand. The second test follows a cancellation
 * and a correction letter from a pending record, to one completed with event data, to removal.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using FennoTra.Class;
using JetLojaDAL;
using JetLojaDAL.DAL;
using Xunit;
using dao = JetLojaDAL.DAL.daoVendas;
using fdao = FennoTra.Class.DAL.daoVendas;

namespace FennoTra.Tests
{
    /// <summary>
    /// Save and load of the sale (FennoTra.Class.DAL.daoVendas with JetLojaDAL's daoVendas): a full
    /// note and its text markers, and the cancellation and correction-letter records. Notes
    /// of series 782 and the customer 78200000000 are this class's own.
    /// </summary>
    public class DaoVendasTests
    {
        /// <summary>
        /// Serie stays a string because Vendas.Serie is compared as text; NotaCompleta parses it
        /// for ntNFe.Serie.
        /// </summary>
        private const string Serie = "782", Cpf = "78200000000";
        /// <summary>
        /// Used both as the referenced note's key and inside the event Ids built in the
        /// cancellation and correction-letter test.
        /// </summary>
        private const string ChaveRef = "35261241827365000171559810327621991212451254";

        public DaoVendasTests()
        {
            // Decimal and date parsing and formatting inside the DAL then follow pt-BR, whatever
            // the machine's culture is.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            NtClass.Login.Operador = "DaoVendasTests";
            // Any message raised while saving gets true as its answer, so no dialog waits for a
            // user.
            ntClass.Forms.Message_Box.RespostaAutomatica = m => true;
            using (var db = new Entities())
            {
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Serie == Serie));
                // The customer is removed too, so each save inserts it again and idClienteSQL must
                // come back non-zero.
                db.Cliente.RemoveRange(db.Cliente.Where(c => c.Cpf_Cnpj == Cpf));
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Totals trace as follows: 2 × 24.90 + 4 × 2.50 = 59.80 in goods, plus freight 10,
        /// insurance 1 and other expenses 2, minus discount 1, gives 71.80. The unit prices come
        /// from preencherItem's product lookup by barcode.
        /// </summary>
        private static ntNFe NotaCompleta()
        {
            var nfe = new ntNFe();
            nfe.Serie.Value = int.Parse(Serie);
            nfe.NaturezaOperacao.Value = "VENDA 782";
            nfe.CodVendedor.Value = "01";
            var d = nfe.Destinatario;
            d.TipoContribuinte.Value = destTipoContribuinte.NaoContribuinte;
            d.CpfCnpj.Value = Cpf;
            d.NomeRazao.Value = "782 CLIENTE";
            d.Endereco.Logradouro.Value = "AVENIDA RIO BRANCO";
            d.Endereco.Numero.Value = "782";
            d.Endereco.Bairro.Value = "CENTRO";
            d.Endereco.CEP.Value = "20040002";
            d.Endereco.cMunicipio.Value = "3304557";
            // With the recipient in RJ and CFOP 6102 on both items, the reloaded note reports
            // DestinoOperacao Interestadual.
            d.Endereco.UF.Value = "RJ";
            d.LocalEntrega.CpfCnpj.Value = Cpf;
            d.LocalEntrega.xMunicipio.Value = "RIO DE JANEIRO";
            // The chosen fiscal operation's id is what ends up in Vendas.Obs between <OF> and
            // <\OF>.
            nfe.autoPreenchimento.OperacaoFiscal = daoOperacoesFiscais.ListarOperacoesFiscais().First();

            var caderno = new nfeItem(nfe);
            caderno.CalculoAutomatico.Value = true;
            FennoTra.Class.DAL.daoItensNFe.preencherItem("7896543200020", caderno);
            caderno.CFOP = "6102";
            caderno.QtdComercial = 2;
            caderno.xPed.Value = "PED782";
            caderno.nItemPed.Value = "7";
            caderno.InformacoesAdicionais = "INF ITEM";
            nfe.Itens.Add(caderno);
            var caneta = new nfeItem(nfe);
            FennoTra.Class.DAL.daoItensNFe.preencherItem("7896543200013", caneta);
            caneta.CFOP = "6102";
            caneta.QtdComercial = 4;
            caneta.CalculoAutomatico.Value = true;
            // The second item uses CSOSN 101 with a 1.25% simples credit rate; the reload must
            // still show 101.
            caneta.Imposto.Cst_Csons_ICMS.Value = "101";
            caneta.Imposto.IcmsSimples.AliquotaCreditoSimples.Value = 1.25m;
            nfe.Itens.Add(caneta);

            var t = nfe.Transporte;
            t.ModalidadeFrete.Value = nfeFrete.Remetente_CIF;
            t.Cnpj.Value = "78230566000198";
            t.Nome.Value = "782 TRANSPORTES";
            t.InscricaoEstadual.Value = "110042490114";
            t.UF.Value = "SP";
            t.VeiculoPlaca.Value = "ABC1D23";
            t.QtdVolumes.Value = 2;
            t.ValorFrete.Value = 10m;
            t.Seguro.Value = 1m;
            t.Despesas.Value = 2m;
            nfe.Cobranca.Desconto.Value = 1m;

            nfe.Cobranca.FaturaNumero.Value = "F782";
            nfe.Cobranca.FaturaValorOriginal.Value = 71.80m;
            // Due dates are added out of order (February first); the reload returns them as 001
            // for January and 002 for February, so loading sorts by due date and numbers them.
            nfe.Cobranca.Duplicatas.Add(new nfeDuplicata { DataVencimento = new DateTime(2030, 2, 10), ValorDuplicata = 35.90m });
            nfe.Cobranca.Duplicatas.Add(new nfeDuplicata { DataVencimento = new DateTime(2030, 1, 10), ValorDuplicata = 35.90m });
            // 76.80 paid against 71.80 due leaves 5.00 in change, which is both asserted in Troco
            // and stored as a negative payment row.
            nfe.Cobranca.Pagamentos.Add(new nfePagamento { CodForma = "01", TipoPagamento = 1, Valor = 76.80m, Obs = "A VISTA" });

            nfe.Informacoes.InformacaoContribuinte.Value = "782 CONTRIBUINTE";
            nfe.Informacoes.InformacaoFisco.Value = "782 FISCO";
            nfe.NotaRef.Add(new nfeNotaRef());
            nfe.NotaRef[0].ChaveNFe.Value = ChaveRef;
            return nfe;
        }

        [Fact]
        public void Nota_completa_salva_carregada_igual_e_salva_de_novo_como_alteracao()
        {
            var nfe = NotaCompleta();
            Assert.Equal(71.80m, nfe.Totais.TotalNota.Value);
            Assert.Equal(5m, nfe.Cobranca.Troco.Value);
            // The automatic text is saved inside infCpl between markers, next to the contributor's
            // text.
            string auto = nfe.Informacoes.InformacaoAutomatica;
            Assert.False(string.IsNullOrWhiteSpace(auto));

            // um movimento pré-NF-e (número -1) da série não conta na numeração
            using (var db = new Entities())
            {
                db.Vendas.Add(new Vendas { Numero = -1, cod_sit = -1, Serie = Serie, Modelo = "55", dt_recebimento = DateTime.Now });
                db.SaveChanges();
            }
            // The series was emptied in the constructor and the -1 row does not count, so this
            // first save must receive number 1.
            Assert.True(fdao.salvarNFeSQL(nfe));
            Assert.Equal(1, nfe.Numero.Value);
            var v = dao.BuscarNFe("55", 1, Serie);
            Assert.Equal(nfe.ID.Value, v.id_Venda);
            // infCpl layout: contributor text, then ";<infAuto:", the automatic text and
            // ":infAuto>"; NotaLida.InformacaoComplementar strips these markers when reading.
            Assert.Equal("782 CONTRIBUINTE;<infAuto:" + auto + ":infAuto>", v.infCpl);
            Assert.Equal("<OF>" + nfe.autoPreenchimento.OperacaoFiscal.id_OperacaoFiscal + @"<\OF>", v.Obs);
            // Item Obs keeps xPed and nItemPed between <xP> and <nI> tags, then <AT>; the second
            // item has no order data, so only "<AT>" remains.
            Assert.Equal(new[] { "<xP>PED782</xP><nI>7</nI><AT>", "<AT>" }, v.VendaItens.Select(i => i.Obs));
            // Four rows in save order: the cash payment 01 of 76.80, each duplicate as 81 of
            // 35.90, and the change as 01 of -5.00.
            Assert.Equal(new[] { "01 76.80", "81 35.90", "81 35.90", "01 -5.00" }, v.VendaPag.Select(x => x.CodForma + " " + x.Valor.ToString("0.00", CultureInfo.InvariantCulture)));

            var c = fdao.preencherNFe(v);
            Assert.Equal(new object[] { nfe.ID.Value, 782, 1, "VENDA 782", "01", "JOSE CARLOS VENDEDOR", nfeDestino.Interestadual, 71.80m, 1m },
                new object[] { c.ID.Value, c.Serie.Value, c.Numero.Value, c.NaturezaOperacao.Value, c.CodVendedor.Value, c.NomeVendedor.Value, c.DestinoOperacao.Value, c.Totais.TotalNota.Value, c.Cobranca.Desconto.Value });
            Assert.Equal("782 CONTRIBUINTE", c.Informacoes.InformacaoContribuinte.Value);
            Assert.Equal("782 FISCO", c.Informacoes.InformacaoFisco.Value);
            Assert.Equal(nfe.autoPreenchimento.OperacaoFiscal.id_OperacaoFiscal, c.autoPreenchimento.OperacaoFiscal.id_OperacaoFiscal);
            var cd = c.Destinatario;
            Assert.NotEqual(0, cd.idClienteSQL);
            Assert.Equal(new object[] { Cpf, "782 CLIENTE", destTipoContribuinte.NaoContribuinte, "AVENIDA RIO BRANCO", "782", "CENTRO", "20040002", "3304557", "RJ" },
                new object[] { cd.CpfCnpj.Value, cd.NomeRazao.Value, cd.TipoContribuinte.Value, cd.Endereco.Logradouro.Value, cd.Endereco.Numero.Value, cd.Endereco.Bairro.Value, cd.Endereco.CEP.Value, cd.Endereco.cMunicipio.Value, cd.Endereco.UF.Value });
            // Item totals include the discount share: 1.00 split by 49.80/59.80 gives about 0.83,
            // so 49.80 − 0.83 = 48.97 and 10.00 − 0.17 = 9.83. The second item's empty xPed,
            // nItemPed and extra text leave the double spaces and the trailing space.
            Assert.Equal(new[] { "7896543200020 2 24.90 48.97 6102 00 PED782 7 True INF ITEM", "7896543200013 4 2.50 9.83 6102 101   True " },
                c.Itens.Select(i => string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.00} {3:0.00} {4} {5} {6} {7} {8} {9}", i.codigo.Value, i.QtdComercial, i.ValorComercial,
                    i.Total, i.CFOP, i.Imposto.Cst_Csons_ICMS.Value, i.xPed.Value, i.nItemPed.Value, i.CalculoAutomatico.Value, i.InformacoesAdicionais)));
            // Discount, freight, insurance and expense shares per item must add up the same after
            // the reload.
            Assert.Equal(nfe.Itens.Select(i => i.DescontoRateio + i.FreteRateio + i.SeguroRateio + i.OutrasDespesasRateio), c.Itens.Select(i => i.DescontoRateio + i.FreteRateio + i.SeguroRateio + i.OutrasDespesasRateio));
            var t = c.Transporte;
            Assert.Equal(new object[] { nfeFrete.Remetente_CIF, "78230566000198", "782 TRANSPORTES", "110042490114", "SP", "ABC1D23", 2, 10m, 1m, 2m },
                new object[] { t.ModalidadeFrete.Value, t.Cnpj.Value, t.Nome.Value, t.InscricaoEstadual.Value, t.UF.Value, t.VeiculoPlaca.Value, t.QtdVolumes.Value, t.ValorFrete.Value, t.Seguro.Value, t.Despesas.Value });
            var p = c.Cobranca.Pagamentos.Single();
            Assert.Equal(new object[] { "01", 1, 76.80m, "A VISTA", 5m }, new object[] { p.CodForma, p.TipoPagamento, p.Valor, p.Obs, c.Cobranca.Troco.Value });
            Assert.Equal(new[] { "001 2030-01-10 35.90", "002 2030-02-10 35.90" },
                c.Cobranca.Duplicatas.Select(x => x.NumeroDuplicata + " " + x.DataVencimento.ToString("yyyy-MM-dd") + " " + x.ValorDuplicata.ToString("0.00", CultureInfo.InvariantCulture)));
            Assert.Equal("F782", c.Cobranca.FaturaNumero.Value);
            Assert.Equal(ChaveRef, c.NotaRef.Single().ChaveNFe.Value);
            Assert.Equal("RIO DE JANEIRO", cd.LocalEntrega.xMunicipio.Value);

            // Saving the reloaded note updates the same row; the equal infCpl and Obs show the
            // markers are not doubled on re-save.
            Assert.True(fdao.salvarNFeSQL(c));
            Assert.Equal(nfe.ID.Value, c.ID.Value);
            var v2 = dao.BuscarNFe(c.ID.Value);
            Assert.Equal(v.infCpl, v2.infCpl);
            Assert.Equal(v.Obs, v2.Obs);
            Assert.Equal(new[] { "<xP>PED782</xP><nI>7</nI><AT>", "<AT>" }, v2.VendaItens.Select(i => i.Obs));
            Assert.Equal(v.VendaPag.Select(x => x.CodForma + x.Valor), v2.VendaPag.Select(x => x.CodForma + x.Valor));
            // The referenced note stays a single VendaRef row, not one more per save.
            Assert.Single(v2.VendaRef);
            var linha = dao.ListarNFes("55", Serie, 0).Single();
            // The note was never sent, so its list row shows the situation Digitação.
            Assert.Equal(new object[] { 1, "Saída", "782 CLIENTE", 71.80m, "RJ", "Digitação" }, new object[] { linha.Numero, linha.Tipo, linha.Destinatario, linha.ValorNota, linha.UF, linha.Situacao });
        }

        [Fact]
        public void Cancelamento_e_carta_de_correcao_gravados_e_lidos_de_volta()
        {
            var nfe = NotaCompleta();
            // Status 100 is set before saving so the reload reads as Emitida and the cancellation
            // can be followed.
            nfe.cod_sit.Value = 100;
            Assert.True(fdao.salvarNFeSQL(nfe));
            int id = nfe.ID.Value;

            // Called with a justification only, a pending cancellation is recorded: its event Id
            // is empty and the note still reads as Emitida.
            int idCanc = fdao.cancelarNFe(id, "ERRO DE DIGITACAO");
            var lida = fdao.preencherNFe(dao.BuscarNFe(id));
            Assert.Equal(new object[] { idCanc, "", "ERRO DE DIGITACAO", "Emitida" },
                new object[] { lida.Cancelamento.id_cancelamento, lida.Cancelamento.IdCancelamento.Value, lida.Cancelamento.Justificativa.Value, lida.StatusToString() });
            // Calling again with event Id, protocol and event XML completes the same record (same
            // id returned) and turns the status to Cancelada, in both preencherNFe and ListarNFes.
            Assert.Equal(idCanc, fdao.cancelarNFe(id, "ERRO DE DIGITACAO", "ID110111" + ChaveRef + "01", "135260000000782", "<procEventoNFe/>"));
            lida = fdao.preencherNFe(dao.BuscarNFe(id));
            Assert.Equal(new object[] { "ID110111" + ChaveRef + "01", "<procEventoNFe/>", "Cancelada" },
                new object[] { lida.Cancelamento.IdCancelamento.Value, lida.Cancelamento.XmlEvento.Value, lida.StatusToString() });
            Assert.NotNull(lida.Cancelamento.DataHoraEmissaoCancelamento.Value);
            Assert.Equal("135260000000782", dao.BuscarNFe(id).VendasCancelamento.Single().Protocolo);
            Assert.Equal("Cancelada", dao.ListarNFes("55", Serie, 0).Single().Situacao);

            var quando = new DateTime(2030, 5, 6, 7, 8, 9);
            // A letter saved without event data gets an id but is not listed by preencherNFe.
            int idCarta = fdao.CartaCorrecaoNFe(id, 1, "CORRIGE O ENDERECO", quando);
            Assert.Empty(fdao.preencherNFe(dao.BuscarNFe(id)).CartaCorrecao);
            // The second call with event data returns the same id; the stored Data stays at the
            // first call's 2030-05-06 07:08:09 even though DateTime.Now is passed.
            Assert.Equal(idCarta, fdao.CartaCorrecaoNFe(id, 1, "CORRIGE O ENDERECO", DateTime.Now, "ID110110" + ChaveRef + "01", "135260000000783", "<procEventoNFe/>"));
            var carta = fdao.preencherNFe(dao.BuscarNFe(id)).CartaCorrecao.Single();
            Assert.Equal(new object[] { idCarta, 1, "CORRIGE O ENDERECO", "ID110110" + ChaveRef + "01", "135260000000783", "<procEventoNFe/>", quando },
                new object[] { carta.id_carta, carta.Seq_Carta, carta.Texto, carta.id_CCe, carta.Protocolo, carta.XmlCarta, carta.Data });

            // An empty correction text and a blank justification remove the letter and the
            // cancellation: cancelarNFe then returns -1 and both collections on the sale come back
            // empty.
            fdao.CartaCorrecaoNFe(id, 1, "", quando);
            Assert.Equal(-1, fdao.cancelarNFe(id, " "));
            var v = dao.BuscarNFe(id);
            Assert.Empty(v.VendaCartaCorrecao);
            Assert.Empty(v.VendasCancelamento);
        }
    }
}
