/*
 * Tests the NF-e editor's items, fiscal operations, import of earlier sales, error list and save,
 * together with the model rules behind them: automatic CFOP choice, splitting note-level values
 * over items, combos, and note status. The constructor deletes this class's own rows (series 781,
 * movements dated `Dia`, the test CPF, operations starting with "781 ", product `CodNovo`). It
 * then creates a two-group fiscal operation and one ECF emitter and switches a setting off, which
 * `Dispose` puts back. Most tests build a note with `Nota` and `Item`, drive a form's private
 * handlers through `Chamar`, and then assert item and total values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FennoTra.Class;
using FennoTra.Class.DAL;
using FennoTra.Forms;
using JetLojaDAL;
using JetLojaDAL.DAL;
using NtClass.Controls;
using Xunit;
using static FennoTra.Tests.Tela;
using dao = JetLojaDAL.DAL.daoVendas;
using fdao = FennoTra.Class.DAL.daoVendas;

namespace FennoTra.Tests
{
    /// <summary>
    /// The editor's items, fiscal operation, import, error list and save through the forms' own
    /// handlers, and the rules under them. Own rows: series 781, movements of 04/03/2002, product
    /// 781NOVO, operation "781 …"; homologation is held off and put back in Dispose.
    /// </summary>
    public class EditorItensTests : IDisposable
    {
        /// <summary>
        /// Series 781 is emptied of sales in the constructor, so the first save in the series gets
        /// number 1.
        /// </summary>
        private const int Serie = 781;
        private const string Cpf = "78100000000", CodNovo = "781NOVO", Operacao = "781 VENDA INTERESTADUAL";
        /// <summary>
        /// Referenced as a SAT document key in the import and exchange tests. The import test
        /// stores it with a "CFe" prefix and expects the key back without it.
        /// </summary>
        private const string ChaveSat = "35020241827365000171590007810000781000000017";
        /// <summary>
        /// All imported movements (pre-invoice, SAT, ECF, exchange) are dated here. The import
        /// lists are filtered to this single day, so other data in the database stays out of them.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2002, 3, 4, 10, 0, 0);
        private readonly List<string> mensagens = new List<string>();
        private readonly ParametrosGuardados parametros = new ParametrosGuardados();

        public EditorItensTests()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            NtClass.Login.Operador = "EditorItensTests";
            NtClass.Login.IniciouSistema = DateTime.Now;
            ntClass.Forms.Message_Box.RespostaAutomatica = m => { mensagens.Add(m); return true; };
            using (var db = new Entities())
            {
                // Earlier runs leave saved notes, imported movements and a registered product
                // behind. They are removed first, so counts such as the three import rows and the
                // series number start clean.
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Serie == "781"));
                db.SAT_Pedido.RemoveRange(db.SAT_Pedido.Where(s => s.DT_DOC == Dia));
                db.PedVend.RemoveRange(db.PedVend.Where(p => p.Data_Inicio == Dia));
                db.Acertos.RemoveRange(db.Acertos.Where(a => a.Data == Dia));
                db.Cliente.RemoveRange(db.Cliente.Where(c => c.Cpf_Cnpj == Cpf));
                db.OperacoesFiscais.RemoveRange(db.OperacoesFiscais.Where(o => o.OperacaoFiscal.StartsWith("781 ")));
                // The product's item rows are loaded with their `Mercadoria`, so both can be
                // removed.
                var novo = db.M_Item.Include("Mercadoria").Where(i => i.codbar == CodNovo).ToList();
                db.Mercadoria.RemoveRange(novo.Select(i => i.Mercadoria));
                db.M_Item.RemoveRange(novo);
                // The emitter is added only once and keeps sequence 7. The import test expects the
                // ECF reference to carry `EcfSeq` 7.
                if (!db.EmissorFiscal.Any(e => e.id_emissor == "ECF00781"))
                    db.EmissorFiscal.Add(new EmissorFiscal { id_emissor = "ECF00781", NumeroSeqDoECF = 7 });
                // Recreated on every run. Group 1 carries full tax data, with CFOP 6108, CST 20,
                // 7% rate, 10% base reduction and PIS/COFINS "02". Group 2 carries CFOP 6404 and
                // CST 60.
                var op = new OperacoesFiscais { OperacaoFiscal = Operacao, Tipo = 1, Finalidade = 1, Destino = 2 };
                op.OperacoesFiscaisGrupos.Add(Grupo(1, "6108", "20", 7, 10, "02", 1.1m, "02", 3.3m, "781 INF"));
                op.OperacoesFiscaisGrupos.Add(Grupo(2, "6404", "60", -1, -1, "", -1, "", -1, null));
                db.OperacoesFiscais.Add(op);
                db.SaveChanges();
            }
            parametros.Guardar("NFE.VINCO_HOMOLOGACAO");
            // Set after `Guardar` has recorded the stored value, so `Dispose` can put that value
            // back.
            Configuracoes.Vinco_Homologacao.Valor = false;
        }

        public void Dispose() => parametros.Dispose();

        /// <summary>
        /// Maps its arguments one-to-one onto a fiscal operation group. The fields not passed in
        /// are set to -1.
        /// </summary>
        private static OperacoesFiscaisGrupos Grupo(int grupo, string cfop, string cst, decimal aliq, decimal reducao, string pis, decimal pisAliq, string cofins, decimal cofinsAliq, string inf) =>
            new OperacoesFiscaisGrupos
            {
                id_GrupoFiscal = grupo, CFOP = cfop, ICMS_CST = cst, ICMS_Aliq = aliq, ICMS_ReduBC = reducao, Simples_Aliq_Cred = -1,
                ICMS_ST_Aliq = -1, ICMS_ST_IVA = -1, ICMS_ST_ReduBC = -1, IPI_Aliq = -1, PIS_CST = pis, PIS_Aliq = pisAliq,
                COFINS_CST = cofins, COFINS_Aliq = cofinsAliq, InformacaoAd = inf
            };

        /// <summary>
        /// Clears the selection first, so the handler sees only the chosen row.
        /// </summary>
        private static void Selecionar(ntGrid grade, int linha) { grade.ClearSelection(); grade.Rows[linha].Selected = true; }

        /// <summary>
        /// The recipient's state decides between the in-state (5xxx) and out-of-state (6xxx) CFOPs:
        /// SP gives 5102 and RJ gives 6102 in the CFOP theory.
        /// </summary>
        private static ntNFe Nota(string uf)
        {
            var nfe = new ntNFe();
            nfe.Serie.Value = Serie;
            nfe.Destinatario.CpfCnpj.Value = Cpf;
            nfe.Destinatario.NomeRazao.Value = "781 CLIENTE";
            nfe.Destinatario.Endereco.UF.Value = uf;
            return nfe;
        }

        /// <summary>An item as the item dialog makes it: automatic taxes, product data, auto-fill.</summary>
        private static nfeItem Item(ntNFe nfe, string codigo, decimal qtd)
        {
            var item = new nfeItem(nfe);
            // Automatic calculation is turned on before the product data is filled in, so that
            // filling and auto-fill work out the taxes. The quantity is set last, and the totals
            // follow from it.
            item.CalculoAutomatico.Value = true;
            daoItensNFe.preencherItem(codigo, item);
            // Auto-fill picks the item's CFOP from the note and the product. Without it, the item
            // would carry no CFOP.
            nfe.autoPreenchimento.Preencher(item);
            item.QtdComercial = qtd;
            nfe.Itens.Add(item);
            return item;
        }

        private static EditorNFe Editor(ntNFe nfe)
        {
            var e = new EditorNFe { nfeAtual = nfe };
            e.Show();
            Application.DoEvents();
            return e;
        }

        private static frmProduto Produto(ntNFe nfe, string codigo)
        {
            // Opens the item dialog as a new item (null). Typing a code and running `Validated`
            // fills `f.item` from the product, as the editor's code box does.
            var f = new frmProduto(nfe, null);
            f.Show();
            Application.DoEvents();
            Campo<ntText>(f, "txtCodBar").Text = codigo;
            Chamar(f, "txtCodBar_Validated");
            return f;
        }

        /// <summary>
        /// Choosing the operation asks whether to change the items already added, and the automatic
        /// yes applies each item's group. The first product gets group 1: 2 × 24.90 = 49.80,
        /// reduced 10% to a 44.82 base, with 7% ICMS = 3.1374, shown as 3.14. The second product
        /// gets group 2, with CFOP 6404 and no ICMS base.
        /// </summary>
        [Fact]
        public void Operacao_fiscal_aplica_CFOP_e_impostos_dos_grupos_aos_itens()
        {
            var nfe = Nota("RJ");
            var caderno = Item(nfe, "7896543200020", 2);
            var refrigerante = Item(nfe, "7896543200037", 1);
            using (var e = Editor(nfe))
            using (AoAbrir<JetLojaDAL.Forms.BuscaOperacoesFiscais>(b => Escolher<daoOperacoesFiscais.Operacao>(b, o => o.OperacaoFiscal == Operacao)))
                Chamar(e, "cmdBuscaOperacaoFiscal_Click");

            Assert.Contains("Deseja alterar os itens já lançados", mensagens);
            Assert.Equal(Operacao, nfe.NaturezaOperacao.Value);
            var c = caderno.Imposto;
            Assert.Equal("6108 20 7 10 44.82 3.14 02 1.1 02 3.3 781 INF", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.##} {3:0.##} {4:0.00} {5:0.00} {6} {7:0.##} {8} {9:0.##} {10}",
                caderno.CFOP, c.Cst_Csons_ICMS.Value, c.IcmsNormal.AliquotaIcms.Value, c.IcmsNormal.PorcentagemReducaoBcIcms.Value, c.IcmsNormal.BcIcms.Value,
                c.IcmsNormal.Icms.Value, c.Pis.Cst.Value, c.Pis.AliquotaPercentual.Value, c.Cofins.Cst.Value, c.Cofins.AliquotaPercentual.Value, caderno.InformacoesAdicionais));
            Assert.Equal("6404", refrigerante.CFOP);
            Assert.Equal(0m, refrigerante.Imposto.IcmsNormal.BcIcms.Value);
        }

        /// <summary>
        /// Adds items three ways: by typed code (3 × 24.90 = 74.70), by F11 search (8.99) and by an
        /// unknown code that the dialog offers to register (5 × 3.00 = 15.00). The total is 98.69.
        /// After saving, the new product exists with the description, price and NCM typed into the
        /// item.
        /// </summary>
        [Fact]
        public void Item_por_codigo_por_F11_e_mercadoria_nova_cadastrada_ao_salvar()
        {
            var nfe = Nota("SP");
            using (var f = Produto(nfe, "7896543200020"))
            {
                f.item.qtdComercial.Value = 3;
                Chamar(f, "cmdOk_Click");
            }
            using (var f = new frmProduto(nfe, null))
            {
                f.Show();
                using (AoAbrir<WelroRelDAL.Forms.BuscaMercadoria>(b => Escolher<string>(b, c => c == "7896543200037")))
                    Chamar(f, "txtCodBar_KeyDown", new KeyEventArgs(Keys.F11));
                f.item.qtdComercial.Value = 1;
                Chamar(f, "cmdOk_Click");
            }
            using (var f = Produto(nfe, CodNovo))
            {
                // The dialog asks to register the unknown code, and the automatic yes lets it go
                // on as a new product.
                Assert.Contains("Código não cadastrado\nDeseja cadastrar essa mercadoria agora ?", mensagens);
                f.item.Descricao = "781 MARCADOR";
                f.item.UnidadeComercial = "UN";
                f.item.NCM = "96081000";
                f.item.ValorComercial = 3m;
                f.item.QtdComercial = 5m;
                Chamar(f, "cmdOk_Click");
            }

            Assert.Equal(new[] { "7896543200020 5102 74.70", "7896543200037 5405 8.99", CodNovo + " 5102 15.00" },
                nfe.Itens.Select(i => i.codigo.Value + " " + i.CFOP + " " + i.Total.ToString("0.00", CultureInfo.InvariantCulture)));
            Assert.Equal(98.69m, nfe.Totais.TotalNota.Value);
            // The product is only looked up after the save, because it is the save that registers
            // it.
            Assert.True(fdao.salvarNFeSQL(nfe));
            var novo = daoMercadorias.BuscaCodigoSQL(CodNovo, false);
            Assert.Equal(new object[] { "781 MARCADOR", 3m, "96081000" }, new object[] { novo.Mercadoria.descricao, novo.Mercadoria.venda, novo.Mercadoria.clas_fisc });
        }

        /// <summary>
        /// Editing the quantity from 3 to 4 gives 4 × 24.90 = 99.60 for the item and the note. ICMS
        /// becomes 17.93, which is 18% of 99.60 = 17.928 rounded.
        /// </summary>
        [Fact]
        public void Duplo_clique_edita_o_item_e_os_totais_seguem()
        {
            var nfe = Nota("SP");
            Item(nfe, "7896543200020", 3);
            using (var e = Editor(nfe))
            {
                Selecionar(Campo<ntGrid>(e, "grdProdutos"), 0);
                using (AoAbrir<frmProduto>(f => { f.item.qtdComercial.Value = 4; Chamar(f, "cmdOk_Click"); }))
                    Chamar(e, "grdProdutos_DoubleClick");
            }
            Assert.Equal(99.60m, nfe.Itens.Single().Total);
            Assert.Equal(99.60m, nfe.Totais.TotalNota.Value);
            Assert.Equal(17.93m, nfe.Totais.Icms.Value);
        }

        /// <summary>
        /// With consumer-final set to "Não", the base stays at 74.70 and ICMS is 13.45 (18%:
        /// 13.446). Setting the item rate to 12% recalculates 74.70 × 12% = 8.964, which gives
        /// 8.96.
        /// </summary>
        [Fact]
        public void Consumidor_final_trocado_e_aliquota_posta_no_item_refazem_o_ICMS()
        {
            var nfe = Nota("SP");
            var item = Item(nfe, "7896543200020", 3);
            nfe.ConsumidorFinal.Value = nfeConsumidorFinal.Não;
            Assert.Equal(new object[] { 74.70m, 13.45m }, new object[] { item.BcICMS, item.Imposto.IcmsNormal.Icms.Value });
            item.AliqICMS = 12m;
            Assert.Equal(8.96m, item.Imposto.IcmsNormal.Icms.Value);
        }

        /// <summary>
        /// Removes row 1, the second item. The totals drop back to the first item's 74.70 and ICMS
        /// of 13.45.
        /// </summary>
        [Fact]
        public void Menos_remove_o_item_selecionado_e_os_totais_seguem()
        {
            var nfe = Nota("SP");
            Item(nfe, "7896543200020", 3);
            Item(nfe, "7896543200013", 2);
            using (var e = Editor(nfe))
            {
                Selecionar(Campo<ntGrid>(e, "grdProdutos"), 1);
                Chamar(e, "cmdDeleteItem_Click");
            }
            Assert.Equal("7896543200020", nfe.Itens.Single().codigo.Value);
            Assert.Equal(74.70m, nfe.Totais.TotalNota.Value);
            Assert.Equal(13.45m, nfe.Totais.Icms.Value);
        }

        /// <summary>
        /// Saves a pre-invoice (49.80), a SAT sale (2 × 2.50 = 5.00) and an ECF sale (8.99) on
        /// `Dia`, then imports all three rows. The SAT and ECF items come in with CFOP 5929. Their
        /// payments merge into one of 58.79. The SAT key and the ECF COO/sequence become
        /// references. The pre-invoice gets a cancellation note and is listed as cancelled
        /// afterwards.
        /// </summary>
        [Fact]
        public void Importa_preNFe_SAT_e_ECF_e_a_preNFe_fica_usada()
        {
            int idPre;
            using (var db = new Entities())
            {
                // Number -1 and status -1 are the values this test gives the pre-invoice, so it
                // lists as importable. Only `Numero`, `cod_sit` and the totals differ from what a
                // saved note asserts.
                var pre = new Vendas { Modelo = "55", Serie = "781", Numero = -1, cod_sit = -1, dt_recebimento = Dia, DtRef = Dia, Emitente = 1, finNFe_B25 = 1, indPres_B25b = 1, idDest_B11a = 1, TotalLiquido = 49.80m, ind_frt = 9 };
                pre.VendaCliente = new VendaCliente { cpf_cnpj = Cpf, nome_razao = "781 PRE" };
                pre.VendaItens.Add(new VendaItens { seq_item = 1, codbar = "7896543200020", Descricao = "CADERNO", CFOP = "5102", cod_vendedor = 1, sigla_unid = "UN", quantidade = 2, ValorUnitario = 24.90m, SubTotal = 49.80m, decimal_unit = 2, ind_mov = true });
                pre.VendaPag.Add(new VendaPag { CodForma = "01", TipoFormaPagamento = 1, Valor = 49.80m });
                db.Vendas.Add(pre);
                var sat = new SAT_Pedido { DT_DOC = Dia, COD_SIT = 0, NUM_CFE = "781001", CHV_SAT = "CFe" + ChaveSat, Total_Liquido = 5m };
                sat.SAT_Item.Add(new SAT_Item { codbar = "7896543200013", cod_vendedor = 1, quantidade = 2, ValorUnitario = 2.50m });
                db.SAT_Pedido.Add(sat);
                var ecf = new PedVend { id_emissor = "ECF00781", coo = 781, cro = 1, Data_Inicio = Dia, total_liquido = 8.99m, cancelado = "N" };
                ecf.IteVend.Add(new IteVend { codbar = "7896543200037", cod_vendedor = 1, qtd = 1, valorunitario = 8.99m, cancelamento = "N" });
                ecf.FrmVend.Add(new FrmVend { codforma = "01", descforma = "DINHEIRO", valor = 8.99m });
                db.PedVend.Add(ecf);
                db.SaveChanges();
                idPre = pre.id_Venda;
            }
            var nfe = Nota("SP");
            using (var f = new frmImport(nfe))
            {
                f.Show();
                Application.DoEvents();
                // Both date filters are set to `Dia`, which keeps the grid to exactly the three
                // rows saved above.
                Campo<NtClass.Controls.ntTextDate>(f, "txtData").Value = Dia.Date;
                Campo<NtClass.Controls.ntTextDate>(f, "txtDataFinal").Value = Dia.Date;
                var grade = Campo<ntGrid>(f, "grdImport");
                Assert.Equal(3, grade.Rows.Count);
                foreach (DataGridViewRow r in grade.Rows) r.Selected = true;
                Chamar(f, "cmdImportar_Click");
            }

            Assert.Equal(new[] { "7896543200013 5929 5.00", "7896543200020 5102 49.80", "7896543200037 5929 8.99" },
                nfe.Itens.Select(i => i.codigo.Value + " " + i.CFOP + " " + i.Total.ToString("0.00", CultureInfo.InvariantCulture)).OrderBy(s => s));
            Assert.Equal(58.79m, nfe.Cobranca.Pagamentos.Single().Valor);
            Assert.Contains(nfe.NotaRef, r => r.ChaveNFe.Value == ChaveSat);
            Assert.Contains(nfe.NotaRef, r => r.EcfCOO.Value == 781 && r.EcfSeq.Value == 7);
            Assert.Equal("pré-NF importada para a Emissão de NF-e", dao.BuscarNFe(idPre).VendasCancelamento.Single().Justificativa);
            // The list is rebuilt from the database, so the cancelled flag shows what the import
            // stored, not the form's state.
            Import.Listar(nfe, Dia, Dia);
            Assert.True(Import.Lista.Single(l => l.Origem == Import.origem.preNFe).Cancelado);
        }

        /// <summary>
        /// Saving through the editor assigns number 1 in the emptied series 781. It stores model
        /// 55, status 0 and total 74.70, and the note lists as "Digitação".
        /// </summary>
        [Fact]
        public void Salvar_grava_o_rascunho_com_o_proximo_numero_da_serie()
        {
            var nfe = Nota("SP");
            Item(nfe, "7896543200020", 3);
            using (var e = Editor(nfe))
                Chamar(e, "cmdSalvar_Click");

            // A save failure would show up as a "Falha…" message, not as an exception.
            Assert.DoesNotContain(mensagens, m => m.StartsWith("Falha"));
            Assert.Equal(1, nfe.Numero.Value);
            var v = dao.BuscarNFe(nfe.ID.Value);
            Assert.Equal(new object[] { "55", "781", 1, 0, 74.70m }, new object[] { v.Modelo, v.Serie, v.Numero, v.cod_sit, v.TotalLiquido });
            Assert.Equal("7896543200020", v.VendaItens.Single().codbar);
            Assert.Equal("Digitação", dao.ListarNFes("55", "781", 0).Single().Situacao);
        }

        /// <summary>
        /// A valid note without a nature of operation and without payments lists exactly these two
        /// errors, in that order, with the first painted OrangeRed. Double-clicking the nature
        /// error goes to its field. Double-clicking the payment error opens the payment dialog,
        /// whose code "1" saves 24.90, the one item's total.
        /// </summary>
        [Fact]
        public void Detalhes_lista_os_erros_e_o_duplo_clique_leva_ao_campo_ou_ao_pagamento()
        {
            var nfe = NotaValida();
            nfe.NaturezaOperacao.Value = "";
            nfe.Cobranca.Pagamentos.Clear();
            using (var e = Editor(nfe))
            {
                // The error grid is filled when the details tab is entered, so the handler is
                // called before the grid is read.
                Chamar(e, "tabDetalhes_Enter");
                var grade = Campo<ntGrid>(e, "grdErros");
                Assert.Equal(new[] { eTipoErro.NaturezaDaOperacao, eTipoErro.FaltaPagamento }, grade.Rows.Cast<DataGridViewRow>().Select(r => ((nfeErro)r.DataBoundItem).TipoErro).ToArray());
                Assert.Equal(System.Drawing.Color.OrangeRed, grade.Rows[0].Cells[0].InheritedStyle.BackColor);

                Selecionar(grade, 0);
                Chamar(e, "grdErros_DoubleClick");
                Assert.Equal("Venda de Mercadorias", Campo<ntText>(e, "txtNaturezaOperacao").Text);

                Selecionar(grade, 1);
                using (AoAbrir<frmPagamento>(f => { Campo<ntMaskedTextBox>(f, "txtCodFormaPgto").Text = "1"; Chamar(f, "txtCodFormaPgto_Validated"); Chamar(f, "cmdSalvar_Click"); }))
                    Chamar(e, "grdErros_DoubleClick");
            }
            var p = nfe.Cobranca.Pagamentos.Single();
            Assert.Equal(new object[] { "01", 1, 24.90m }, new object[] { p.CodForma, p.TipoPagamento, p.Valor });
        }

        /// <summary>
        /// Only status 0 leaves payment editable. Status 100 with a cancellation ID reads
        /// "Cancelada" just as status 101 does.
        /// </summary>
        [Theory]
        [InlineData(0, "", "Digitação", true)]
        [InlineData(100, "", "Emitida", false)]
        [InlineData(100, "ID1101113526", "Cancelada", false)]
        [InlineData(101, "", "Cancelada", false)]
        [InlineData(102, "", "Inutilizada", false)]
        [InlineData(103, "", "Lote Recebido", false)]
        public void Status_pela_situacao_e_pelo_id_de_cancelamento(int codSit, string idCancelamento, string texto, bool pagamentoEditavel)
        {
            var nfe = new ntNFe();
            nfe.cod_sit.Value = codSit;
            nfe.Cancelamento.IdCancelamento.Value = idCancelamento;
            Assert.Equal(texto, nfe.StatusToString());
            Assert.Equal(pagamentoEditavel, nfe.Pagamento.Habilitado);
        }

        /// <summary>
        /// Each row checks one choice: in-state 5102, ST 5405, own production 5101, ANP code 5656,
        /// out-of-state 6102/6404, return 5202/6411, entry return 1202. With the operation set,
        /// group 1 takes 6108 from the operation. Group 9 is not in the operation, so it falls back
        /// to 6404 for CST "500" and 6102 for "00".
        /// </summary>
        [Theory]
        [InlineData("SP", 1, 1, "00", false, "", 0, false, "5102")]
        [InlineData("SP", 1, 1, "60", false, "", 0, false, "5405")]
        [InlineData("SP", 1, 1, "00", true, "", 0, false, "5101")]
        [InlineData("SP", 1, 1, "00", false, "320102001", 0, false, "5656")]
        [InlineData("RJ", 1, 1, "00", false, "", 0, false, "6102")]
        [InlineData("RJ", 1, 1, "60", false, "", 0, false, "6404")]
        [InlineData("SP", 1, 4, "00", false, "", 0, false, "5202")]
        [InlineData("RJ", 1, 4, "60", false, "", 0, false, "6411")]
        [InlineData("SP", 0, 4, "00", false, "", 0, false, "1202")]
        [InlineData("RJ", 1, 1, "00", false, "", 1, true, "6108")]
        [InlineData("RJ", 1, 1, "500", false, "", 9, true, "6404")]
        [InlineData("RJ", 1, 1, "00", false, "", 9, true, "6102")]
        public void AutoPreenchimento_escolhe_o_CFOP(string uf, int tipo, int finalidade, string cst, bool propria, string anp, int grupo, bool comOperacao, string cfop)
        {
            var nfe = Nota(uf);
            nfe.Tipo.Value = (nfeTipoDoc)tipo;
            nfe.Finalidade.Value = (nfeFinalidade)finalidade;
            if (comOperacao) nfe.autoPreenchimento.OperacaoFiscal = daoOperacoesFiscais.ListarOperacoesFiscais().Single(o => o.OperacaoFiscal == Operacao);
            var item = new nfeItem(nfe) { ProducaoPropria = propria, Codigo_ANP = anp, id_GrupoFiscal = grupo };
            item.Imposto.Cst_Csons_ICMS.Value = cst;
            nfe.autoPreenchimento.Preencher(item);
            Assert.Equal(cfop, item.CFOP);
        }

        /// <summary>
        /// Values are split by item total when the totals differ from zero: a 1.00 discount over
        /// totals 2 and 1 gives 0.67/0.33. With zero totals the split goes by quantity (3 and 1
        /// give 7.50/2.50), and with zero quantities in equal parts. Rounding cents go to the
        /// largest item, or to the first when tied: 0.10 three ways gives 0.04/0.03/0.03, and 0.10
        /// over 1/1/2 gives 0.02/0.02/0.06.
        /// </summary>
        [Theory]
        [InlineData("Desconto", "2x1;1x1", "1.00", "0.67;0.33")]
        [InlineData("Frete", "1x1;1x1;1x1", "0.10", "0.04;0.03;0.03")]
        [InlineData("Seguro", "1x1;1x1;1x2", "0.10", "0.02;0.02;0.06")]
        [InlineData("Frete", "3x0;1x0", "10.00", "7.50;2.50")]
        [InlineData("OutrasDespesas", "0x0;0x0;0x0", "10.00", "3.34;3.33;3.33")]
        public void Rateio_por_total_por_quantidade_ou_igual_e_a_sobra_no_maior_item(string campo, string itens, string valor, string partes)
        {
            var nfe = new ntNFe();
            foreach (var qp in itens.Split(';').Select(s => s.Split('x')))
            {
                var i = new nfeItem(nfe);
                nfe.Itens.Add(i);
                // Quantity and price are set directly on the item, without auto-fill, so only
                // these numbers decide the split.
                i.QtdComercial = decimal.Parse(qp[0]);
                i.ValorComercial = decimal.Parse(qp[1]);
            }
            decimal v = decimal.Parse(valor, CultureInfo.InvariantCulture);
            if (campo == "Desconto") nfe.Cobranca.Desconto.Value = v;
            if (campo == "Frete") nfe.Transporte.ValorFrete.Value = v;
            if (campo == "Seguro") nfe.Transporte.Seguro.Value = v;
            if (campo == "OutrasDespesas") nfe.Transporte.Despesas.Value = v;
            Func<nfeItem, decimal> parte = i => campo == "Desconto" ? i.DescontoRateio : campo == "Frete" ? i.FreteRateio : campo == "Seguro" ? i.SeguroRateio : i.OutrasDespesasRateio;
            Assert.Equal(partes, string.Join(";", nfe.Itens.Select(i => parte(i).ToString("0.00", CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// A note that passes `VerificarNFe`: recipient 1 from the database, a nature, one 24.90
        /// item paid in full, and a date and time five hours ahead. The error theory breaks one
        /// thing at a time.
        /// </summary>
        private static ntNFe NotaValida()
        {
            var nfe = Nota("SP");
            fdao.preencherDestinatarioFromSQL(1, nfe.Destinatario);
            nfe.NaturezaOperacao.Value = "Venda de Mercadorias";
            Item(nfe, "7896543200020", 1);
            nfe.Cobranca.Pagamentos.Add(new nfePagamento { CodForma = "01", TipoPagamento = 1, Valor = 24.90m });
            nfe.DataHora.Value = DateTime.Now.AddHours(5);
            return nfe;
        }

        /// <summary>
        /// Each defect must make verification fail and list its error type with the given text. The
        /// NCM error must point at the item. The valid case lists nothing. Mixing 5929 with another
        /// CFOP is the only row marked as not worth sending.
        /// </summary>
        [Theory]
        [InlineData("", null, "", true)]
        [InlineData("destinatario", eTipoErro.EnderecoDestino, "Código do Município inválido", true)]
        [InlineData("ncm", eTipoErro.SemNcm, "", true)]
        [InlineData("cfop", eTipoErro.CfopIncompatível, "CFOP de Saídas para fora do Estado é incompatível com esta NFe: 6102", true)]
        [InlineData("st", eTipoErro.CfopIncompatível, "de mercadoria TRIBUTADA com CST/CSOSN: 60", true)]
        [InlineData("pagamento", eTipoErro.FaltaPagamento, "Obrigatório informar os meios de Pagamento", true)]
        [InlineData("fatura", eTipoErro.Duplicatas, "Soma das parcelar difere do Valor Líquido da Fatura", true)]
        [InlineData("natureza", eTipoErro.NaturezaDaOperacao, "Natureza da Operação", true)]
        [InlineData("saida", eTipoErro.DataSaída, "Data e Hora de Saída", true)]
        [InlineData("5929", eTipoErro.CfopIncompatível, "CFOPs 5.929 / 6.929 não podem estar na mesma nota", false)]
        public void Erros_que_barram_a_emissao(string defeito, eTipoErro? tipo, string trecho, bool podeTentar)
        {
            var nfe = NotaValida();
            var item = nfe.Itens[0];
            switch (defeito)
            {
                case "destinatario": nfe.Destinatario.Clear(); break;
                case "ncm": item.NCM = "12345678"; break;
                case "cfop": item.CFOP = "6102"; break;
                case "st": item.Imposto.Cst_Csons_ICMS.Value = "60"; break;
                case "pagamento": nfe.Cobranca.Pagamentos.Clear(); break;
                case "fatura": nfe.Cobranca.FaturaNumero.Value = "F1"; nfe.Cobranca.FaturaValorOriginal.Value = 24.90m; break;
                case "natureza": nfe.NaturezaOperacao.Value = ""; break;
                // One hour in the past triggers the exit date/time error; `NotaValida`'s five
                // hours ahead does not.
                case "saida": nfe.DataHora.Value = DateTime.Now.AddHours(-1); break;
                case "5929": Item(nfe, "7896543200013", 1).CFOP = "5929"; break;
            }
            Assert.Equal(tipo == null, nfe.Erros.VerificarNFe());
            if (tipo == null) Assert.Empty(nfe.Erros.ListagemErros);
            else Assert.Contains(nfe.Erros.ListagemErros, e => e.TipoErro == tipo && e.DescricaoErro.Contains(trecho) && (defeito != "ncm" || e.ItemComErro == item));
            Assert.Equal(podeTentar, nfe.Erros.PodeTentarNaSefaz);
        }

        /// <summary>
        /// The combo product enters as its two components. The price typed for the combo is spread
        /// over them: 2 × 27.00 = 54.00 becomes 9.03 + 44.97, and 31.00 becomes 5.18 + 25.82. Each
        /// component's ICMS base equals its own total.
        /// </summary>
        [Theory]
        [InlineData(2, "27.00", "9.03;44.97")]
        [InlineData(1, "31.00", "5.18;25.82")]
        [InlineData(1, "0.00", "0.02;0.02")]
        public void Combo_entra_pelos_componentes_com_a_diferenca_rateada(int qtd, string preco, string totais)
        {
            var nfe = Nota("SP");
            using (var f = Produto(nfe, "7896543200044"))
            {
                f.item.qtdComercial.Value = qtd;
                f.item.valorComercial.Value = decimal.Parse(preco, CultureInfo.InvariantCulture);
                Chamar(f, "cmdOk_Click");
            }
            Assert.Contains(mensagens, m => m.StartsWith("Esta mercadoria é um COMBO"));
            Assert.Equal(new[] { "7896543200013", "7896543200020" }, nfe.Itens.Select(i => i.codigo.Value));
            Assert.Equal(totais, string.Join(";", nfe.Itens.Select(i => i.Total.ToString("0.00", CultureInfo.InvariantCulture))));
            Assert.All(nfe.Itens, i => Assert.Equal(i.Total, i.Imposto.IcmsNormal.BcIcms.Value));
        }

        /// <summary>
        /// An exchange with a devolution key is listed for import only when the note is an entry
        /// return. Importing it adds 2 units at 2.50 with CFOP 1202, references the key and saves
        /// the note so it has an ID. After that the exchange lists as cancelled, so it can't be
        /// imported twice.
        /// </summary>
        [Fact]
        public void Troca_entra_so_em_devolucao_de_entrada_e_uma_vez()
        {
            int id;
            using (var db = new Entities())
            {
                var troca = new Acertos { Data = Dia, Tipo = "Troca", Cpf_Cnpj = Cpf, CHV_NFE_Devolve = ChaveSat };
                troca.AcertoItem.Add(new AcertoItem { codbar = "7896543200013", qtd = 2, ValorUnitario = 2.50m });
                db.Acertos.Add(troca);
                db.SaveChanges();
                id = troca.id_Acertos;
            }
            var nfe = Nota("SP");
            Import.Listar(nfe, Dia, Dia);
            Assert.DoesNotContain(Import.Lista, l => l.Origem == Import.origem.Acerto);
            nfe.Tipo.Value = nfeTipoDoc.Entrada;
            nfe.Finalidade.Value = nfeFinalidade.Devolução;
            Import.Listar(nfe, Dia, Dia);
            var linha = Import.Lista.Single(l => l.Origem == Import.origem.Acerto && l.Id == id);
            Assert.Equal(new object[] { 5.00m, false }, new object[] { linha.Valor, linha.Cancelado });

            Import.Importar(linha, nfe);
            var item = nfe.Itens.Single();
            Assert.Equal(new object[] { "1202", 2m, 5.00m }, new object[] { item.CFOP, item.QtdComercial, item.Total });
            Assert.Equal(ChaveSat, nfe.NotaRef.Single().ChaveNFe.Value);
            Assert.NotEqual(0, nfe.ID.Value);
            Import.Listar(nfe, Dia, Dia);
            Assert.True(Import.Lista.Single(l => l.Id == id && l.Origem == Import.origem.Acerto).Cancelado);
        }
    }
}
