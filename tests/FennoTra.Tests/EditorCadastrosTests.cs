/*
 * Tests the NF-e editor's registration-backed fields (salesperson, recipient, address, delivery
 * place, carrier, payments, invoice installments and referenced documents) by calling the forms'
 * private event handlers directly and checking the note model behind them. The constructor runs
 * before every test: it sets a pt-BR culture, routes message boxes into the `mensagens` list and
 * upserts the fixed clients, suppliers and employee that the tests look up. Dialogs opened from
 * inside a handler are answered by callbacks registered with `AoAbrir` before the call that opens
 * them. The last few tests use the note model or a dialog alone, without the editor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FennoTra.Class;
using FennoTra.Forms;
using JetLojaDAL;
using NtClass.Controls;
using Xunit;
using static FennoTra.Tests.Tela;

namespace FennoTra.Tests
{
    /// <summary>
    /// The editor's salesperson, recipient, address, delivery place, carrier, payments,
    /// installments and referenced documents, driven through the forms' own handlers. Its rows
    /// (documents 871…/872…/873…, employee 871) are this class's own; no note is saved and no
    /// setting is changed.
    /// </summary>
    public class EditorCadastrosTests
    {
        /// <summary>
        /// The four documents give two clients (one CPF, one CNPJ), one carrier and one supplier
        /// that is not a carrier. The carrier test relies on the last two being told apart by the
        /// `Transportadora` flag.
        /// </summary>
        private const string CpfPF = "87120455354", CnpjPJ = "87120455000129", CnpjTransp = "87230566000198", CnpjOutro = "87340677000157";
        /// <summary>
        /// A valid 44-digit key for the referenced-document tests. The rejected keys in the
        /// key-error theory are built by changing it.
        /// </summary>
        private const string Chave = "35261241827365000171559810327621991212451254";
        /// <summary>
        /// Filled by the automatic message-box answer. xUnit builds a new instance for every test,
        /// so each test starts with an empty list, and `mensagens.Single()` asserts that exactly
        /// one message was shown.
        /// </summary>
        private readonly List<string> mensagens = new List<string>();

        public EditorCadastrosTests()
        {
            // pt-BR makes values show and parse with a decimal comma. That is why the payment box
            // reads "49,80" and the installment value is typed as "40,00".
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            NtClass.Login.Operador = "EditorCadastrosTests";
            NtClass.Login.IniciouSistema = DateTime.Now;
            // Every message box returns true, so confirmations proceed, and its text is recorded
            // for the assertions.
            ntClass.Forms.Message_Box.RespostaAutomatica = m => { mensagens.Add(m); return true; };
            // The portal goes to xdg-open; here it hands it to a program that does nothing.
            Environment.SetEnvironmentVariable("BROWSER", "true");
            // The rows are upserted rather than deleted and recreated, so repeated runs find the
            // same records. One `SaveChanges` at the end commits every helper's changes together.
            using (var db = new Entities())
            {
                Cliente(db, CpfPF, "CLIENTE PF", 9, "");
                Cliente(db, CnpjPJ, "CLIENTE PJ", 0, "123456789012");
                Fornecedor(db, CnpjTransp, "TRANSPORTADORA", true);
                Fornecedor(db, CnpjOutro, "FORNECEDOR", false);
                // Employee 871 is only inserted when missing. Nothing changes its name afterwards,
                // so the salesperson test expects "VENDEDOR" only as long as no other code renames
                // it.
                if (!db.Funcionario.Any(f => f.Id_Funcionario == 871))
                    db.Funcionario.Add(new Funcionario { Id_Funcionario = 871, Nome_Funcionario = "VENDEDOR" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Finds the client by document, or adds a new one, and then overwrites every field the
        /// tests assert. A row left over from an earlier run is reset to the same values. The
        /// helper does not save; the caller does.
        /// </summary>
        private static void Cliente(Entities db, string doc, string nome, int tipoIE, string ie)
        {
            var c = db.Cliente.FirstOrDefault(x => x.Cpf_Cnpj == doc);
            if (c == null) db.Cliente.Add(c = new Cliente { Cpf_Cnpj = doc });
            c.Nome_Razao = nome; c.TipoIE = tipoIE; c.Rg_Inscricao = ie; c.inativa = false;
            // Documents longer than 11 digits are treated as CNPJ (value 2), the rest as CPF
            // (value 1). For example, `CnpjPJ` has 14 digits and gets 2.
            c.Fisica_Juridica = doc.Length > 11 ? 2 : 1; c.Email = "cliente@exemplo.com.br";
            // Both clients share this address. The recipient, delivery and CEP-lookup tests all
            // expect these same values back.
            c.Cep = "20040002"; c.Endereco = "AVENIDA RIO BRANCO"; c.Num_Endereco = "156"; c.Bairro = "CENTRO";
            c.CodMunicIBGE = "3304557"; c.Cidade = "Rio de Janeiro"; c.Estado = "RJ";
        }

        /// <summary>
        /// Upserts a supplier the same way `Cliente` does. `transportadora` decides whether the row
        /// can appear in the carrier search.
        /// </summary>
        private static void Fornecedor(Entities db, string doc, string nome, bool transportadora)
        {
            var f = db.Fornecedor.FirstOrDefault(x => x.Cpf_Cnpj == doc);
            if (f == null) db.Fornecedor.Add(f = new JetLojaDAL.Fornecedor { Cpf_Cnpj = doc });
            f.Nome_Fornecedor = nome; f.Transportadora = transportadora; f.Rg_Inscricao = "110042490114";
            f.Endereco = "RUA DAS FLORES, 10"; f.Cidade = "São Paulo"; f.Estado = "SP";
        }

        /// <summary>The text Mono's text box paints, read from its document.</summary>
        private static string Mostrado(TextBoxBase caixa)
        {
            // Reads the private `document` field of `TextBoxBase` through reflection. The painted
            // text, not `Text`, shows whether a masked box rendered its mask, as "20040-002" does.
            object doc = typeof(TextBoxBase).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
            // Lines in this document are numbered from 1, so `GetLine(1)` is the first and only
            // line of a single-line box.
            object linha = doc.GetType().GetMethod("GetLine", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(doc, new object[] { 1 });
            return (string)linha.GetType().GetMethod("TextWithoutEnding", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(linha, null);
        }

        /// <summary>
        /// Builds a note with one item filled from product code "7896543200020" and then
        /// recalculates the totals. The tests show the unit price is 24.90: a quantity of 2 gives
        /// 49.80 and a quantity of 4 gives 99.60.
        /// </summary>
        private static ntNFe NotaComItem(decimal quantidade)
        {
            var nfe = new ntNFe();
            var item = new nfeItem(nfe);
            nfe.Itens.Add(item);
            FennoTra.Class.DAL.daoItensNFe.preencherItem("7896543200020", item);
            item.QtdComercial = quantidade;
            // Without `Atualizar` the note total would not include the new item. The payment tests
            // read the remaining amount from this total.
            nfe.Totais.Atualizar();
            return nfe;
        }

        /// <summary>
        /// With no note given, `nfeAtual` is set to null. The tests then use `e.nfeAtual` as the
        /// note the editor works on.
        /// </summary>
        private static EditorNFe Editor(ntNFe nfe = null)
        {
            var e = new EditorNFe { nfeAtual = nfe };
            e.Show();
            // Lets pending form messages run so that the controls and bindings are in place before
            // any handler is called.
            Application.DoEvents();
            return e;
        }

        /// <summary>
        /// F11 opens the salesperson search, and the callback picks employee 871. The box receives
        /// only the code, so `WriteValue` pushes it into the bound note field before `Validated`
        /// looks up the name. Next, an unknown code raises the not-found warning and clears both
        /// the code and the name.
        /// </summary>
        [Fact]
        public void Vendedor_por_F11_e_codigo_desconhecido_avisado()
        {
            using (var e = Editor())
            {
                AoAbrir<JetLojaDAL.Forms.BuscaVendedor>(b => Escolher<Funcionario>(b, f => f.Id_Funcionario == 871));
                Chamar(e, "txtCodVendedor_KeyDown", new KeyEventArgs(Keys.F11));
                var txt = Campo<ntText>(e, "txtCodVendedor");
                Assert.Equal("871", txt.Text);
                txt.DataBindings["Text"].WriteValue();
                Chamar(e, "txtCodVendedor_Validated");
                Assert.Equal("VENDEDOR", e.nfeAtual.NomeVendedor.Value);

                string aviso = null;
                // This warning arrives as a real message form, not through `RespostaAutomatica`.
                // Its text is read from the form's field, and the form is closed so the call can
                // return.
                AoAbrir(f => f.GetType().Name == "MessageBoxForm", f => { aviso = Campo<string>(f, "msgbox_text"); f.Close(); });
                e.nfeAtual.CodVendedor.Value = "99871";
                Chamar(e, "txtCodVendedor_Validated");
                Assert.Equal("Código de vendedor não encontrado", aviso);
                Assert.Equal("", e.nfeAtual.CodVendedor.Value);
                Assert.Equal("", e.nfeAtual.NomeVendedor.Value);
            }
        }

        /// <summary>
        /// Typing the PJ client's CNPJ fills the recipient from the client row. An invalid CPF then
        /// clears the name and shows one message. Finally, F11 picks the PF client from the search.
        /// </summary>
        [Fact]
        public void Destinatario_pelo_cnpj_pelo_F11_e_documento_errado()
        {
            using (var e = Editor())
            {
                var txt = Campo<ntMaskedTextBox>(e, "txtDestCpfCnpj");
                txt.Text = CnpjPJ;
                Chamar(e, "txtDestCpfCnpj_Validated");
                var d = e.nfeAtual.Destinatario;
                Assert.Equal(new[] { "CLIENTE PJ", "123456789012", "cliente@exemplo.com.br", "AVENIDA RIO BRANCO", "3304557", "RJ" },
                    new[] { d.NomeRazao.Value, d.InscricaoEstadual.Value, d.Email.Value, d.Endereco.Logradouro.Value, d.Endereco.cMunicipio.Value, d.Endereco.UF.Value });
                // Filled while its tab was hidden, the address shows its masked boxes once the tab opens.
                Campo<TabControl>(e, "abas").SelectedTab = Campo<TabPage>(e, "tabPage3");
                // Opening the tab lets its controls be laid out, so the address boxes filled while
                // hidden repaint. `Mostrado` then sees the masked CEP "20040-002" built from the
                // stored "20040002".
                Application.DoEvents();
                var uc = Campo<ucEndereco>(e, "ucEnderecoDestinatario");
                Assert.Equal("20040-002", Mostrado(Campo<ntMaskedTextBox>(uc, "txtCep")));
                Assert.Equal("3304557", Mostrado(uc.txtCodigoMunicipio));

                // Eleven digits that fail the CPF check. Only the message and the cleared name are
                // asserted; the earlier CNPJ text is overwritten first.
                txt.Text = "12345678901";
                Chamar(e, "txtDestCpfCnpj_Validated");
                Assert.Equal("Cpf / Cnpj incorreto", mensagens.Single());
                Assert.Equal("", d.NomeRazao.Value);

                AoAbrir<JetLojaDAL.Forms.BuscaClientes>(b => Escolher<Cliente>(b, c => c.Cpf_Cnpj == CpfPF));
                Chamar(e, "txtDestCpfCnpj_KeyDown", new KeyEventArgs(Keys.F11));
                Assert.Equal(CpfPF, d.CpfCnpj.Value);
                Assert.Equal("CLIENTE PF", d.NomeRazao.Value);
            }
        }

        /// <summary>
        /// Runs the address control in a plain form. A CEP typed with a hyphen is stored as 8
        /// digits and fills the street, district, city, state and IBGE code. Typing an IBGE code
        /// fills the city name. A phone number is kept only when it passes the numbers-only check.
        /// </summary>
        [Fact]
        public void Endereco_por_cep_codigo_do_municipio_e_telefone()
        {
            using (var f = new Form())
            {
                var uc = new ucEndereco();
                f.Controls.Add(uc);
                f.Show();
                var end = new nfeEndereco();
                uc.Endereco = end;
                end.CEP.Value = "20040-002";
                Chamar(uc, "txtCep_Validated");
                Assert.Equal(new[] { "20040002", "AVENIDA RIO BRANCO", "CENTRO", "Rio de Janeiro", "RJ", "3304557" },
                    new[] { end.CEP.Value, end.Logradouro.Value, end.Bairro.Value, end.xMunicipio.Value, end.UF.Value, end.cMunicipio.Value });

                // The city box is emptied first, so "São Paulo" can only come from the code
                // lookup, not from the earlier CEP.
                var municipio = Campo<ntText>(uc, "txtMunicipio");
                municipio.Text = "";
                uc.txtCodigoMunicipio.Text = "3550308";
                Chamar(uc, "txtCodigoMunicipio_Validated");
                Assert.Equal("São Paulo", municipio.Text);

                // The binding has already taken what was typed when Validated rejects it.
                var telefone = Campo<ntText>(uc, "txtTelefone");
                telefone.Text = "(21) 2222-3333";
                telefone.DataBindings["Text"].WriteValue();
                Chamar(uc, "txtTelefone_Validated");
                Assert.Equal("(21) 2222-3333", end.Telefone.Value);
                // "21 abc" has letters, so `Validated` shows the warning and clears both the box
                // and the bound value that `WriteValue` had already set.
                telefone.Text = "21 abc";
                telefone.DataBindings["Text"].WriteValue();
                Chamar(uc, "txtTelefone_Validated");
                Assert.Equal("Só é permitido números no campo de telefone", mensagens.Single());
                Assert.Equal("", telefone.Text);
                Assert.Equal("", end.Telefone.Value);
            }
        }

        /// <summary>
        /// A delivery CNPJ fills only the delivery place and enables its CEP. A blank document
        /// clears and disables it again, while the PF recipient set just before stays as it was.
        /// </summary>
        [Fact]
        public void Local_de_entrega_pelo_cnpj_e_em_branco_limpa_so_a_entrega()
        {
            using (var e = Editor())
            {
                e.nfeAtual.Destinatario.CpfCnpj.Value = CpfPF;
                // Setting the CPF alone does not load the client; `CpfCnpj_Atualizar` fills the
                // recipient from it.
                e.nfeAtual.Destinatario.CpfCnpj_Atualizar();
                var txt = Campo<ntMaskedTextBox>(e, "txtEntregaCpfCnpj");
                var entrega = e.nfeAtual.Destinatario.LocalEntrega;
                txt.Text = CnpjPJ;
                Chamar(e, "txtEntregaCpfCnpj_Validated");
                Assert.Equal("CLIENTE PJ", entrega.NomeRazao.Value);
                Assert.Equal("AVENIDA RIO BRANCO", entrega.Logradouro.Value);
                Assert.True(entrega.CEP.Habilitado);

                txt.Text = "";
                Chamar(e, "txtEntregaCpfCnpj_Validated");
                Assert.Equal("", entrega.NomeRazao.Value);
                Assert.Equal("", entrega.Logradouro.Value);
                Assert.False(entrega.CEP.Habilitado);
                Assert.Equal("CLIENTE PF", e.nfeAtual.Destinatario.NomeRazao.Value);
                Assert.Equal(CpfPF, e.nfeAtual.Destinatario.CpfCnpj.Value);
            }
        }

        /// <summary>
        /// Two items of the 24.90 product, with quantities 4 and 1, give 99.60 + 24.90 = 124.50.
        /// The carrier search must list only carriers. Typing a non-carrier CNPJ leaves the name
        /// empty. Freight, insurance and expenses are then split over the items and added to the
        /// note total.
        /// </summary>
        [Fact]
        public void Transportadora_so_entre_transportadoras_e_frete_seguro_despesas_nos_totais()
        {
            var nfe = NotaComItem(4);
            var item2 = new nfeItem(nfe);
            nfe.Itens.Add(item2);
            FennoTra.Class.DAL.daoItensNFe.preencherItem("7896543200020", item2);
            item2.QtdComercial = 1;
            nfe.Totais.Atualizar();
            Assert.Equal(124.50m, nfe.Totais.TotalNota.Value);
            using (var e = Editor(nfe))
            {
                var t = nfe.Transporte;
                t.ModalidadeFrete.Value = nfeFrete.Remetente_CIF;
                List<string> listados = null;
                AoAbrir<JetLojaDAL.Forms.BuscaFornecedor>(b =>
                {
                    // The listed documents are captured from the grid rows' `Tag` before the
                    // choice closes the search. They are used to check that the non-carrier
                    // supplier was left out.
                    listados = Campo<ntGrid>(b, "grdBusca").Rows.Cast<DataGridViewRow>().Select(r => ((JetLojaDAL.Fornecedor)r.Tag).Cpf_Cnpj).ToList();
                    Escolher<JetLojaDAL.Fornecedor>(b, f => f.Cpf_Cnpj == CnpjTransp);
                });
                Chamar(e, "txtTranspCpfCnpj_KeyDown", new KeyEventArgs(Keys.F11));
                Assert.DoesNotContain(CnpjOutro, listados);
                Assert.Equal(new[] { "TRANSPORTADORA", "110042490114", "SP" }, new[] { t.Nome.Value, t.InscricaoEstadual.Value, t.UF.Value });

                t.Nome.Value = "";
                t.Cnpj.Value = CnpjOutro;
                Chamar(e, "txtTranspCpfCnpj_Validated");
                Assert.Equal("", t.Nome.Value);

                t.ValorFrete.Value = 10m;
                t.Seguro.Value = 5m;
                t.Despesas.Value = 2.01m;
                Assert.Equal(10m, nfe.Itens.Sum(i => i.FreteRateio));
                // Freight is split by item total: 10 × 99.60 / 124.50 = 8.00 for the first item,
                // which leaves 2.00 for the second.
                Assert.Equal(8m, nfe.Itens[0].FreteRateio);
                Assert.Equal(2.01m, nfe.Itens.Sum(i => i.OutrasDespesasRateio));
                // 124.50 + 10 freight + 5 insurance + 2.01 expenses = 141.51.
                Assert.Equal(141.51m, nfe.Totais.TotalNota.Value);
            }
        }

        /// <summary>
        /// Two units at 24.90 leave 49.80 unpaid, and the payment dialog suggests that amount. Form
        /// code "1" is stored as "01" "Dinheiro". Editing the payment to 60.00 gives 10.20 change.
        /// Removing it sets the paid total and the change back to zero.
        /// </summary>
        [Fact]
        public void Pagamento_com_o_que_falta_editado_e_removido()
        {
            using (var e = Editor(NotaComItem(2)))
            {
                string sugerido = null;
                AoAbrir<frmPagamento>(f =>
                {
                    sugerido = Campo<ntTextNumber>(f, "txtValorPgto").Text;
                    Campo<ntMaskedTextBox>(f, "txtCodFormaPgto").Text = "1";
                    Chamar(f, "txtCodFormaPgto_Validated");
                    Chamar(f, "cmdSalvar_Click");
                });
                Chamar(e, "cmdAddPagamento_Click");
                var c = e.nfeAtual.Cobranca;
                Assert.Equal("49,80", sugerido);
                var p = c.Pagamentos.Single();
                Assert.Equal(new object[] { "01", "Dinheiro", 49.80m }, new object[] { p.CodForma, p.Descricao, p.Valor });

                // Both the edit and the delete act on the selected grid row, so the row is
                // selected before each handler call.
                Campo<ntGrid>(e, "grdPagamentos").Rows[0].Selected = true;
                AoAbrir<frmPagamento>(f =>
                {
                    Campo<ntTextNumber>(f, "txtValorPgto").Text = "60,00";
                    Chamar(f, "txtValorPgto_Validated");
                    Chamar(f, "cmdSalvar_Click");
                });
                Chamar(e, "grdPagamentos_DoubleClick");
                Assert.Equal(60m, c.Pagamentos.Single().Valor);
                Assert.Equal(60m, c.TotalPagamentos.Value);
                Assert.Equal(10.20m, c.Troco.Value);

                Campo<ntGrid>(e, "grdPagamentos").Rows[0].Selected = true;
                Chamar(e, "cmdDeletePagamento_Click");
                Assert.Empty(c.Pagamentos);
                Assert.Equal(0m, c.TotalPagamentos.Value);
                Assert.Equal(0m, c.Troco.Value);
            }
        }

        /// <summary>
        /// With no invoice number, adding installments does not open the dialog. After the invoice
        /// is set to 100.01, the dialog adds one 40.00 installment at five days and splits the
        /// remaining 60.01 into three monthly parts (20.01, 20.00, 20.00), with the cent in the
        /// first. Deleting the second installment renumbers the rest.
        /// </summary>
        [Fact]
        public void Fatura_e_duplicatas_acrescentadas_parceladas_editadas_e_removidas()
        {
            using (var e = Editor())
            {
                bool abriu = false;
                // The `using` scope ends this callback with the call. Otherwise it could also
                // answer the dialog that is opened later in this test.
                using (AoAbrir<frmDuplicata>(f => { abriu = true; f.Close(); }))
                    Chamar(e, "cmdAddDuplicata_Click");
                Assert.False(abriu);

                var c = e.nfeAtual.Cobranca;
                c.FaturaNumero.Value = "FAT";
                c.FaturaValorOriginal.Value = 100.01m;
                // With no discount set, the net invoice value equals the original 100.01.
                Assert.Equal(100.01m, c.FaturaValorLiquido.Value);
                DateTime hoje = DateTime.Now.Date;
                AoAbrir<frmDuplicata>(f =>
                {
                    Campo<ntTextNumber>(f, "txtValor").Text = "40,00";
                    Campo<DateTimePicker>(f, "txtVencimento").Value = hoje.AddDays(5);
                    Chamar(f, "cmdAddDuplicata_Click");
                    // "3x" means three monthly installments counted from today. It splits what is
                    // left of the invoice after the 40.00 already added.
                    Campo<ntText>(f, "txtParcelas").Text = "3x";
                    Chamar(f, "cmdAddParcelas_Click");
                    // The 40.00 one is taken out for editing and goes back with its own date.
                    var grade = Campo<ntGrid>(f, "grdDuplicatas");
                    Assert.Equal(4, grade.Rows.Count);
                    grade.ClearSelection();
                    grade.Rows[0].Selected = true;
                    // Double-clicking takes the row out of the grid and back into the editing
                    // boxes, which drops the count to 3. Adding again returns it with the five-day
                    // due date still in the picker.
                    Chamar(f, "grdDuplicatas_DoubleClick");
                    Assert.Equal(3, grade.Rows.Count);
                    Chamar(f, "cmdAddDuplicata_Click");
                    Assert.Equal(4, grade.Rows.Count);
                    Chamar(f, "cmdSalvar_Click");
                });
                Chamar(e, "cmdAddDuplicata_Click");
                Assert.Equal(new[] { "001 " + hoje.AddDays(5) + " 40,00", "002 " + hoje.AddMonths(1) + " 20,01", "003 " + hoje.AddMonths(2) + " 20,00", "004 " + hoje.AddMonths(3) + " 20,00" },
                    c.Duplicatas.Select(d => d.NumeroDuplicata + " " + d.DataVencimento + " " + d.ValorDuplicata.ToString("N2")));

                var grid = Campo<ntGrid>(e, "grdDuplicatas");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // Row 1 is the 20.01 installment. The remaining ones are renumbered 001–003 and
                // keep their values 40, 20 and 20.
                Chamar(e, "cmdDeleteDuplicata_Click");
                Assert.Equal(new[] { "001", "002", "003" }, c.Duplicatas.Select(d => d.NumeroDuplicata));
                Assert.Equal(new[] { 40m, 20m, 20m }, c.Duplicatas.Select(d => d.ValorDuplicata));
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        /// <summary>
        /// A key typed with a space inside is stored without it. An ECF reference is described with
        /// its sequence padded to 3 digits and its COO to 7: 5 and 123 become "005 - 0000123".
        /// Double-clicking a key row copies the key, and deleting the ECF row leaves only the NF-e
        /// reference.
        /// </summary>
        [Fact]
        public void Notas_referenciadas_chave_ecf_copia_e_remocao()
        {
            using (var e = Editor())
            {
                Campo<ntText>(e, "txtChaveNFeRef").Text = Chave.Substring(0, 22) + " " + Chave.Substring(22);
                Chamar(e, "cmdAddChaveNFe_Click");
                Campo<ntTextNumber>(e, "txtEcfSeq").Text = "5";
                Campo<ntTextNumber>(e, "txtEcfCOO").Text = "123";
                Chamar(e, "cmdAddEcfRef_Click");
                Assert.Equal(new[] { "NFe - " + Chave, "ECF - 005 - 0000123" }, e.nfeAtual.NotaRef.Select(n => n.Descricao));

                var grid = Campo<ntGrid>(e, "grdNotaRef");
                Campo<TabControl>(e, "abas").SelectedTab = Campo<TabPage>(e, "tabNotasRef");
                Application.DoEvents();
                // The clipboard is set to other text first, so the assertion can only pass if the
                // double-click copied the key.
                Clipboard.SetText("vazio");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Chamar(e, "grdNotaRef_DoubleClick");
                Assert.Equal(Chave, Clipboard.GetText());

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Chamar(e, "cmdDeleteNotaRef_Click");
                Assert.Equal("NFe - " + Chave, e.nfeAtual.NotaRef.Single().Descricao);
            }
        }

        /// <summary>
        /// One key differs from `Chave` only in its last digit and fails the check digit. The other
        /// has 43 digits and fails the length check. Either way exactly one message is shown and no
        /// reference is added.
        /// </summary>
        [Theory]
        [InlineData("35261241827365000171559810327621991212451255", "Dígito verificador da chave incorreto")]
        [InlineData("3526124182736500017155981032762199121245125", "Número de chave incorreto")]
        public void Chave_referenciada_com_digito_ou_tamanho_errado_e_recusada(string chave, string mensagem)
        {
            using (var e = Editor())
            {
                Campo<ntText>(e, "txtChaveNFeRef").Text = chave;
                Chamar(e, "cmdAddChaveNFe_Click");
                Assert.Equal(mensagem, mensagens.Single());
                Assert.Empty(e.nfeAtual.NotaRef);
            }
        }

        /// <summary>
        /// Each row loads a client into a note whose consumer-final flag starts as "Não". A CPF
        /// makes the note non-contributor and consumer-final, and drops the registration. For a
        /// CNPJ with type 0, the registration is kept, or "ISENTO" makes it exempt with an empty
        /// registration. Type 9 is non-contributor, and type 2 is exempt while keeping "12345".
        /// </summary>
        [Theory]
        [InlineData(CpfPF, 0, "123456789", destTipoContribuinte.NaoContribuinte, "", nfeConsumidorFinal.Sim)]
        [InlineData(CnpjPJ, 0, "123.456.789-01", destTipoContribuinte.ContribuinteICMS, "123.456.789-01", nfeConsumidorFinal.Não)]
        [InlineData(CnpjPJ, 0, "ISENTO", destTipoContribuinte.Isento, "", nfeConsumidorFinal.Não)]
        [InlineData(CnpjPJ, 9, "", destTipoContribuinte.NaoContribuinte, "", nfeConsumidorFinal.Não)]
        [InlineData(CnpjPJ, 2, "12345", destTipoContribuinte.Isento, "12345", nfeConsumidorFinal.Não)]
        public void Destinatario_pf_pj_contribuinte_e_ie(string doc, int tipoIE, string ie, destTipoContribuinte tipo, string ieNota, nfeConsumidorFinal consumidor)
        {
            var nfe = new ntNFe();
            nfe.ConsumidorFinal.Value = nfeConsumidorFinal.Não;
            nfe.Destinatario.LoadCliente(new Cliente { Id_Cliente = 1, Cpf_Cnpj = doc, Nome_Razao = "X", TipoIE = tipoIE, Rg_Inscricao = ie });
            // `LoadCliente` alone is not asserted. The contributor type and registration are read
            // after `Atualizar("CpfCnpj")` has run.
            nfe.Destinatario.Atualizar("CpfCnpj");
            Assert.Equal(tipo, nfe.Destinatario.TipoContribuinte.Value);
            Assert.Equal(ieNota, nfe.Destinatario.InscricaoEstadual.Value);
            Assert.Equal(consumidor, nfe.ConsumidorFinal.Value);
        }

        /// <summary>
        /// The note totals 4 × 24.90 = 99.60. Paying 120 gives 20.40 change. Paying 50 + 30 = 80
        /// leaves no change, because the total is not reached.
        /// </summary>
        [Theory]
        [InlineData("120", 20.40, 120)]
        [InlineData("50;30", 0, 80)]
        public void Pago_e_troco_sobre_o_total(string valores, double troco, double pago)
        {
            var nfe = NotaComItem(4);
            foreach (string v in valores.Split(';'))
                nfe.Cobranca.Pagamentos.Add(new nfePagamento { CodForma = "01", TipoPagamento = 1, Valor = decimal.Parse(v) });
            Assert.Equal((decimal)pago, nfe.Cobranca.TotalPagamentos.Value);
            Assert.Equal((decimal)troco, nfe.Cobranca.Troco.Value);
        }

        /// <summary>
        /// Opens the payment dialog on an existing card-admin payment and saves it unchanged. The
        /// admin code, debt and exchange flags, note and value must all come back from `Salvou`.
        /// </summary>
        [Fact]
        public void Pagamento_editado_guarda_administradora_divida_troca_e_obs()
        {
            var p = new nfePagamento { CodForma = "15", TipoPagamento = 15, Valor = 10m, CodAdmCDC = 1, CnpjAdmCDC = "62308159000125", Divida = true, Troca = true, Obs = "ENTRADA" };
            using (var f = new frmPagamento(p))
            {
                f.Show();
                Chamar(f, "cmdSalvar_Click");
                var editado = f.Salvou();
                Assert.Equal(new object[] { 1, true, true, "ENTRADA", 10m }, new object[] { editado.CodAdmCDC, editado.Divida, editado.Troca, editado.Obs, editado.Valor });
            }
        }

        /// <summary>
        /// "10 30 60" are due-date offsets in days. Splitting 100.00 three ways gives 33.33 each,
        /// and the remaining cent goes to the first installment (33.34).
        /// </summary>
        [Fact]
        public void Parcelas_por_prazos_com_resto_na_primeira()
        {
            var nfe = new ntNFe();
            nfe.Cobranca.FaturaNumero.Value = "FAT";
            nfe.Cobranca.FaturaValorOriginal.Value = 100m;
            DateTime hoje = DateTime.Now.Date;
            using (var f = new frmDuplicata(nfe))
            {
                f.Show();
                Campo<ntText>(f, "txtParcelas").Text = "10 30 60";
                Chamar(f, "cmdAddParcelas_Click");
            }
            Assert.Equal(new[] { "001 " + hoje.AddDays(10) + " 33,34", "002 " + hoje.AddDays(30) + " 33,33", "003 " + hoje.AddDays(60) + " 33,33" },
                nfe.Cobranca.Duplicatas.Select(d => d.NumeroDuplicata + " " + d.DataVencimento + " " + d.ValorDuplicata.ToString("N2")));
        }
    }
}
