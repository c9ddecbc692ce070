/*
 * Drives the main window, the parameters form, the intermediary register and the note editor
 * through their own handlers, against notes of series 811. Campo reads a control or field by name,
 * and Chamar calls a handler by name. AoAbrir sets an action to run on a form that a handler
 * opens, and is set before the click that opens it. The constructor fixes the pt-BR culture and
 * the operator, and installs an auto-answer that accepts every message and records it in
 * mensagens. It also deletes series 811 notes and "PRINCIPALTESTS" intermediaries left by earlier
 * runs, then points NFE.SERIE at 811. xUnit builds a new instance per test, so mensagens starts
 * empty each time, and Dispose undoes every setting stored in parametros.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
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
using dao = JetLojaDAL.DAL.daoVendas;
using Parametros = FennoTra.Forms.Parametros;

namespace FennoTra.Tests
{
    /// <summary>
    /// Main window, parameters, intermediaries and the editor's header and issuer, driven through the
    /// forms' own handlers. Notes of series 811 are this class's own; every setting a test changes
    /// goes back in Dispose.
    /// </summary>
    public class PrincipalTests : IDisposable
    {
        private const string Serie = "811";
        /// <summary>
        /// Each Ajustar or Guardar on it is undone in Dispose.
        /// </summary>
        private readonly ParametrosGuardados parametros = new ParametrosGuardados();
        /// <summary>
        /// Filled by the auto-answer, so a test can assert that no message appeared, or exactly
        /// which one did.
        /// </summary>
        private readonly List<string> mensagens = new List<string>();

        public PrincipalTests()
        {
            // pt-BR matters below: "1,25" typed into the parameters form is read with a comma as
            // the decimal separator.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            NtClass.Login.Operador = "PrincipalTests";
            NtClass.Login.IniciouSistema = DateTime.Now;
            ntClass.Forms.Message_Box.RespostaAutomatica = m => { mensagens.Add(m); return true; };
            using (var db = new Entities())
            {
                // Clearing the series first makes numbering start again, which is why a new note
                // at 473 gets number 1.
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Serie == Serie));
                db.Intermediador.RemoveRange(db.Intermediador.Where(i => i.Nome.StartsWith("PRINCIPALTESTS")));
                db.SaveChanges();
            }
            parametros.Ajustar("NFE.SERIE", Serie);
        }

        public void Dispose() => parametros.Dispose();

        /// <summary>
        /// Inserts one note of series 811. dias sets the receipt date that many days back; dt_nota
        /// is set only when diasNota is given, so drafts leave it empty. The id returned is the one
        /// the database assigned on SaveChanges.
        /// </summary>
        private static int Nota(string modelo, int numero, int codSit, int dias, int? diasNota = null, decimal total = 0)
        {
            var v = new Vendas { Modelo = modelo, Serie = Serie, Numero = numero, cod_sit = codSit, dt_recebimento = DateTime.Now.AddDays(-dias), TotalLiquido = total, Emitente = 1 };
            if (diasNota != null) v.dt_nota = DateTime.Now.AddDays(-diasNota.Value);
            using (var db = new Entities()) { db.Vendas.Add(v); db.SaveChanges(); }
            return v.id_Venda;
        }

        private static frmPrincipal Principal()
        {
            var f = new frmPrincipal();
            f.Show();
            // Lets the messages queued by Show be handled before the test reads the list.
            Application.DoEvents();
            return f;
        }

        private static List<dao.pocoNFe> Lista(frmPrincipal f) => Campo<List<dao.pocoNFe>>(f, "listaFiltrada");

        /// <summary>
        /// ClearSelection comes first so only the wanted row ends up selected. Single fails if the
        /// number is missing or repeated.
        /// </summary>
        private static void Selecionar(frmPrincipal f, int numero)
        {
            var grid = Campo<ntGrid>(f, "ntGrid1");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => ((dao.pocoNFe)r.DataBoundItem).Numero == numero).Selected = true;
        }

        /// <summary>
        /// With receipt ages of 150, 100, 20, 5 and 400 days, filter index 1 keeps only the 5- and
        /// 20-day notes, while index 3 keeps all five. Both lists come in descending number. Note 3
        /// is a draft without dt_nota.
        /// </summary>
        [Theory]
        [InlineData(1, new[] { 4, 3 })]
        [InlineData(3, new[] { 5, 4, 3, 2, 1 })]
        public void Lista_pelo_periodo_com_valor_de_duas_casas(int filtro, int[] numeros)
        {
            Nota("55", 1, 102, 150, 150);
            Nota("55", 2, 100, 100, 100);
            Nota("55", 3, 0, 20);
            Nota("55", 4, 100, 5, 5, 10.5m);
            Nota("55", 5, 100, 400, 400);
            using (var f = Principal())
            {
                Campo<ComboBox>(f, "cmbFiltro").SelectedIndex = filtro;
                Assert.Equal(numeros, Lista(f).Select(n => n.Numero));
                // InvariantCulture keeps the comparison free of the pt-BR culture; the stored 10.5
                // must come back with two decimal places.
                Assert.Equal("10.50", Lista(f).Single(n => n.Numero == 4).ValorNota.ToString(CultureInfo.InvariantCulture));
                // Outside homologation the MDI background is DarkGray, against the Yellow at 461.
                Assert.Equal(Color.DarkGray, f.Controls.OfType<MdiClient>().Single().BackColor);
            }
        }

        [Fact]
        public void Homologacao_lista_modelo_HO_em_fundo_amarelo()
        {
            // With Vinco homologation on for this series, only the "HO" note is listed and the
            // "55" note is hidden.
            parametros.Ajustar("NFE.VINCO_HOMOLOGACAO", "True");
            parametros.Ajustar("NFE.HOMOLOGACAO_SERIE", Serie);
            Nota("HO", 7, 100, 1, 1);
            Nota("55", 8, 100, 1, 1);
            using (var f = Principal())
            {
                Assert.Equal("HO:7", string.Join(",", Lista(f).Select(n => n.Modelo + ":" + n.Numero)));
                Assert.Equal(Color.Yellow, f.Controls.OfType<MdiClient>().Single().BackColor);
            }
        }

        [Fact]
        public void Nova_nota_salva_ganha_id_e_entra_na_lista()
        {
            using (var f = Principal())
            {
                // The editor's action names the recipient, saves and closes, so cmdNew_Click can
                // return and the list can be checked.
                AoAbrir<EditorNFe>(e => { e.nfeAtual.Destinatario.NomeRazao.Value = "NOVA"; Chamar(e, "cmdSalvar_Click"); e.Close(); });
                Chamar(f, "cmdNew_Click");
                dao.pocoNFe linha = Assert.Single(Lista(f));
                Assert.Equal(1, linha.Numero);
                Assert.Equal("NOVA", linha.Destinatario);
                Assert.Equal("NOVA", dao.BuscarNFe(linha.id).VendaCliente.nome_razao);
                Assert.Empty(mensagens);
            }
        }

        [Fact]
        public void Editar_corrige_a_linha_ao_fechar()
        {
            int id = Nota("55", 1, 0, 1);
            using (var f = Principal())
            {
                dao.pocoNFe linha = Lista(f).Single();
                Selecionar(f, 1);
                AoAbrir<EditorNFe>(e => { e.nfeAtual.Destinatario.NomeRazao.Value = "EDITADA"; Chamar(e, "cmdSalvar_Click"); e.Close(); });
                Chamar(f, "cmdEdit_Click");
                // Assert.Same shows the existing row object was updated in place, not replaced.
                Assert.Same(linha, Lista(f).Single());
                Assert.Equal("EDITADA", linha.Destinatario);
                Assert.Equal("EDITADA", dao.BuscarNFe(id).VendaCliente.nome_razao);
                Assert.Empty(mensagens);
            }
        }

        [Fact]
        public void Copia_de_nota_cancelada_e_nova_e_nao_emitida()
        {
            int id = Nota("55", 1, 135, 2, 2);
            using (var db = new Entities())
            {
                db.VendasCancelamento.Add(new VendasCancelamento { IdNotaCancelada = id, IdCancelamento = "ID110111", Justificativa = "teste", DataHora = DateTime.Now.AddDays(-1) });
                db.SaveChanges();
            }
            using (var f = Principal())
            {
                Selecionar(f, 1);
                ntNFe copia = null;
                // It starts at MinValue, so the Null assertion proves the callback really read a
                // null cancellation date.
                DateTime? dataCancelamento = DateTime.MinValue;
                AoAbrir<EditorNFe>(e =>
                {
                    copia = e.nfeAtual;
                    dataCancelamento = copia.Cancelamento.DataHoraEmissaoCancelamento.Value;
                    Chamar(e, "cmdSalvar_Click");
                    e.Close();
                });
                Chamar(f, "cmdDuplicarNfe_Click");
                Assert.Null(dataCancelamento);
                Assert.False(copia.Status.Cancelada);
                // The copy is the first row of the list and takes the next number, 2.
                dao.pocoNFe nova = Lista(f).First();
                Assert.Equal(copia.ID.Value, nova.id);
                Assert.NotEqual(id, nova.id);
                Assert.Equal(2, nova.Numero);
                Assert.Equal("Digitação", nova.Situacao);
                Assert.Empty(dao.BuscarNFe(nova.id).VendasCancelamento);
            }
        }

        [Theory]
        [InlineData(0, true, null)]
        [InlineData(100, false, "Não é permitido apagar uma NFe aceita pela SEFAZ")]
        public void Apaga_so_rascunho(int codSit, bool apaga, string mensagem)
        {
            // Drafts (cod_sit 0) get no dt_nota; the accepted note gets one a day back.
            int id = Nota("55", 1, codSit, 1, codSit == 0 ? (int?)null : 1);
            using (var f = Principal())
            {
                Selecionar(f, 1);
                Chamar(f, "cmdDelete_Click");
                Assert.Equal(apaga, dao.BuscarNFe(id) == null);
                Assert.Equal(apaga ? 0 : 1, Lista(f).Count);
                // SingleOrDefault gives null when no message was shown, as expected for the draft.
                Assert.Equal(mensagem, mensagens.SingleOrDefault());
            }
        }

        [Fact]
        public void Sair_guarda_filtro_e_colunas_e_grava_o_backup()
        {
            // The start is taken one second early so the backup's write time compares safely
            // against it.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            var f = Principal();
            // Moving to the next index, wrapping at 4, and giving the column a width tied to it
            // make each run store values that differ from the saved ones.
            int filtro = (Campo<ComboBox>(f, "cmbFiltro").SelectedIndex + 1) % 4;
            Campo<ComboBox>(f, "cmbFiltro").SelectedIndex = filtro;
            Campo<ntGrid>(f, "ntGrid1").Columns["Destinatario"].Width = 200 + filtro;
            // Closing the window is what stores the filter and widths and writes the day's backup.
            f.Close();
            string backup = Path.Combine("C:", "NtDir", "Backup", "fennotra_" + DateTime.Now.ToString("yyyyMMdd") + ".backup");
            Assert.True(File.Exists(backup) && File.GetLastWriteTime(backup) >= inicio);
            using (var g = Principal())
            {
                Assert.Equal(filtro, Campo<ComboBox>(g, "cmbFiltro").SelectedIndex);
                Assert.Equal(200 + filtro, Campo<ntGrid>(g, "ntGrid1").Columns["Destinatario"].Width);
            }
        }

        [Fact]
        public void Parametro_volta_do_banco_com_padrao_quando_ausente()
        {
            parametros.Guardar("NFE.");
            parametros.Guardar("ORCAMENTO.");
            using (var db = new Entities())
            {
                // Removing both rows forces the defaults, 0 for the credit rate and 31 for the
                // dead-file days.
                db.Parametros.RemoveRange(db.Parametros.Where(p => p.Chave == "NFE.SIMPLES_ALIQUOTA_CREDITO" || p.Chave == "ORCAMENTO.DAYS_TO_DEAD"));
                db.SaveChanges();
            }
            using (var p = new Parametros())
            {
                p.Show();
                Assert.Equal(0m, Campo<ntTextNumber>(p, "txtAliquotaCreditoSN").getValor());
                Assert.Equal("31", Campo<ntText>(p, "txtDaysToDeadFile").Text);
                Campo<ntTextNumber>(p, "txtAliquotaCreditoSN").Text = "1,25";
                Campo<ntText>(p, "txtDaysToDeadFile").Text = "45";
                Chamar(p, "cmdSalvar_Click");
            }
            // The saved rate reaches Configuracoes at once.
            Assert.Equal(1.25m, Configuracoes.SimplesNacional_AliquotaCredito.Valor);
            using (var p = new Parametros())
            {
                p.Show();
                Campo<ntText>(p, "txtDaysToDeadFile").Text = "7";
                // Cancel brings the screen back to the stored values: the 7 typed reverts to 45.
                Chamar(p, "cmdCancelar_Click");
                Assert.Equal(1.25m, Campo<ntTextNumber>(p, "txtAliquotaCreditoSN").getValor());
                Assert.Equal("45", Campo<ntText>(p, "txtDaysToDeadFile").Text);
            }
        }

        /// <summary>
        /// Typed values are clamped: 12000 becomes 9999 and 0 becomes 1, and text that is not a
        /// number becomes 31, the default seen at 578.
        /// </summary>
        [Theory]
        [InlineData("12000", "9999")]
        [InlineData("0", "1")]
        [InlineData("trinta", "31")]
        [InlineData("45", "45")]
        public void Dias_do_arquivo_morto_ficam_entre_1_e_9999(string digitado, string fica)
        {
            using (var p = new Parametros())
            {
                p.Show();
                var txt = Campo<ntText>(p, "txtDaysToDeadFile");
                txt.Text = digitado;
                // Any form opened during validation, such as a warning, is closed at once. The
                // using limits this to the one call.
                using (AoAbrir<Form>(m => m.Close()))
                    Chamar(p, "txtDaysToDeadFile_Validating", new CancelEventArgs());
                Assert.Equal(fica, txt.Text);
            }
        }

        [Theory]
        [InlineData("N&T", true)]
        [InlineData("caixa", false)]
        public void Heranca_so_para_o_operador_NT(string operador, bool habilitado)
        {
            NtClass.Login.Operador = operador;
            using (var p = new Parametros())
            {
                p.Show();
                Assert.Equal(habilitado, Campo<Button>(p, "cmdHeranca").Enabled);
                Assert.Equal(habilitado, Campo<CheckBox>(p, "chkExpect100Continue").Enabled);
            }
        }

        [Fact]
        public void Cadastro_de_intermediador()
        {
            // Ticks make the name unique; the PRINCIPALTESTS prefix lets the constructor remove it
            // on the next run.
            string nome = "PRINCIPALTESTS " + DateTime.Now.Ticks;
            using (var c = new Cad_Intermediador())
            {
                c.Show();
                Chamar(c, "cmdNew_Click");
                // A new intermediary starts with ResponsavelPgto checked.
                Assert.True(Campo<CheckBox>(c, "chkResponsavelPgto").Checked);
                Campo<ntText>(c, "txtNome").Text = nome;
                Campo<ntText>(c, "txtCnpj").Text = "11222333000181";
                Chamar(c, "cmdSave_Click");
                int id = c.intermediador.Id_Intermed;
                // Reads the row from the database afresh on each call, so every assertion sees
                // what was really saved.
                Func<Intermediador> doBanco = () => JetLojaDAL.DAL.daoIntermediador.Listar().SingleOrDefault(i => i.Id_Intermed == id);
                Assert.True(doBanco().ResponsavelPgto);

                Chamar(c, "cmdEdit_Click");
                Campo<CheckBox>(c, "chkResponsavelPgto").Checked = false;
                Chamar(c, "cmdSave_Click");
                Assert.False(doBanco().ResponsavelPgto);

                Chamar(c, "cmdEdit_Click");
                Campo<ntText>(c, "txtNome").Text = "DESFEITO";
                // Undo puts back the screen value, and the database keeps the saved name.
                Chamar(c, "cmdUndo_Click");
                Assert.Equal(nome, Campo<ntText>(c, "txtNome").Text);
                Assert.Equal(nome, doBanco().Nome);

                Chamar(c, "cmdDelete_Click");
                Assert.Null(doBanco());
                Assert.DoesNotContain(Campo<ntGrid>(c, "grdIntermediadores").Rows.Cast<DataGridViewRow>(), r => ((Intermediador)r.DataBoundItem).Id_Intermed == id);

                // Novo com a aba de pesquisa à vista e uma linha escolhida: um intermediador vazio, salvo como outra linha
                Campo<ntGrid>(c, "grdIntermediadores").Rows.Cast<DataGridViewRow>().Single(r => ((Intermediador)r.DataBoundItem).Id_Intermed == 1).Selected = true;
                Chamar(c, "cmdNew_Click");
                Application.DoEvents();
                Assert.Equal("", Campo<ntText>(c, "txtNome").Text);
                Campo<ntText>(c, "txtNome").Text = nome;
                Chamar(c, "cmdSave_Click");
                Assert.NotEqual(1, c.intermediador.Id_Intermed);
                Assert.Equal("MARKETPLACE EXEMPLO LTDA", JetLojaDAL.DAL.daoIntermediador.Listar().Single(i => i.Id_Intermed == 1).Nome);
                // Leaving the form clears the chosen intermediary.
                Chamar(c, "cmdExit_Click");
                Assert.Null(c.intermediador);
            }
        }

        [Theory]
        [InlineData(nfeAtendimento.Presencial, false)]
        [InlineData(nfeAtendimento.Internet, true)]
        public void Intermediador_escolhido_no_editor_so_fora_do_presencial(nfeAtendimento atendimento, bool escolhe)
        {
            // A null id creates a new intermediary for the lookup to pick.
            var inter = JetLojaDAL.DAL.daoIntermediador.Salvar(null, "PRINCIPALTESTS", "11222333000181", "principaltests");
            Nota("55", 1, 0, 1);
            using (var e = new EditorNFe())
            {
                e.nfeAtual = FennoTra.Class.DAL.daoVendas.preencherNFe(dao.BuscarNFe("55", 1, Serie));
                e.Show();
                // The intermediary field is enabled only when the service type is not Presencial.
                e.nfeAtual.TipoAtendimento.Value = atendimento;
                Assert.Equal(escolhe, e.nfeAtual.Intermediador.Id_Intermediador.Habilitado);
                AoAbrir<Cad_Intermediador>(c =>
                {
                    var grid = Campo<ntGrid>(c, "grdIntermediadores");
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().Single(r => ((Intermediador)r.DataBoundItem).Id_Intermed == inter.Id_Intermed).Selected = true;
                    Chamar(c, "cmdSelect_Click");
                });
                // F11 opens the lookup, whose action picks the new row. In Presencial the choice
                // does not reach the note: id 0 and an empty name.
                Chamar(e, "txtIdIntermediador_KeyDown", new KeyEventArgs(Keys.F11));
                Assert.Equal(escolhe ? inter.Id_Intermed : 0, e.nfeAtual.Intermediador.Id_Intermediador.Value);
                Assert.Equal(escolhe ? inter.Nome : "", e.nfeAtual.Intermediador.Nome_Intermediador.Value);
                if (!escolhe) return;
                // int.MaxValue is an id not registered, so validation warns and resets it to 0.
                e.nfeAtual.Intermediador.Id_Intermediador.Value = int.MaxValue;
                Chamar(e, "txtIdIntermediador_Validated");
                Assert.Equal("Intermediador não cadastrado", mensagens.Single());
                Assert.Equal(0, e.nfeAtual.Intermediador.Id_Intermediador.Value);
            }
        }

        [Theory]
        [InlineData(2, 1, "Número de Nota e Série já existe")]
        [InlineData(3, 3, null)]
        // Leaving Nome/Razão for Número makes Mono validate Número before its Enter: before any
        // edit, and again after 3 is typed and saved.
        [InlineData(null, 3, null)]
        public void Numero_repetido_volta_ao_anterior_e_livre_salva(int? digitado, int fica, string mensagem)
        {
            int id = Nota("55", 1, 0, 1);
            Nota("55", 2, 0, 1);
            using (var e = new EditorNFe())
            {
                e.nfeAtual = FennoTra.Class.DAL.daoVendas.preencherNFe(dao.BuscarNFe(id));
                e.Show();
                var txt = Campo<ntMaskedTextBox>(e, "txtNumero");
                if (digitado == null)
                {
                    var nome = Campo<Control>(e, "txtDestNomeRazao");
                    nome.Focus();
                    txt.Focus();
                    // Nome/Razão's handler has moved the focus on; Número is entered for the edit.
                    txt.Focus();
                    txt.Text = "3";
                    nome.Focus();
                    txt.Focus();
                }
                else
                {
                    // TextAnterior holds the number before the edit, which a repeated number falls
                    // back to.
                    txt.TextAnterior = "1";
                    txt.Text = digitado.ToString();
                    // WriteValue pushes the text into the bound note before Validated, as leaving
                    // the field would. 2 is taken and reverts to 1 with a message, while 3 is free
                    // and saved.
                    txt.DataBindings["Text"].WriteValue();
                    Chamar(e, "txtNumero_Validated");
                }
                Assert.Equal(mensagem, mensagens.SingleOrDefault());
                Assert.Equal(fica.ToString(), txt.Text);
                Assert.Equal(fica, e.nfeAtual.Numero.Value);
                // The number is checked in the database too, not only on screen.
                Assert.Equal(fica, dao.BuscarNFe(id).Numero);
            }
        }

        [Fact]
        public void Emitente_digitado_e_salvo_vem_na_proxima_nota()
        {
            // Guardar keeps the issuer settings so the test's changes to them are undone in
            // Dispose.
            parametros.Guardar("ESTABELECIMENTO.");
            string fantasia = "FANTASIA " + DateTime.Now.Ticks;
            using (var e = new EditorNFe())
            {
                e.Show();
                // The issuer tab is brought up before its fantasy-name field is filled.
                Campo<TabControl>(e, "abas").SelectedTab = Campo<TabPage>(e, "tabPage2");
                var txt = Campo<ntText>(e, "txtEmitenteFantasia");
                txt.Text = fantasia;
                txt.DataBindings["Text"].WriteValue();
                e.nfeAtual.Emitente.Endereco.Complemento.Value = "SALA 101";
                Chamar(e, "cmdSalvar_Click");
                Assert.Empty(mensagens);
            }
            // Saving the note also stores the issuer's fantasy name as a parameter, which the next
            // editor loads.
            Assert.Equal(fantasia, FennoTra.Class.DAL.Emitente.Fantasia.Valor);
            using (var e = new EditorNFe())
            {
                e.Show();
                Assert.Equal(fantasia, Campo<ntText>(e, "txtEmitenteFantasia").Text);
                Assert.Equal("SALA 101", e.nfeAtual.Emitente.Endereco.Complemento.Value);
            }
        }
    }
}
