/*
 * Tests issuing a note and its events (rejection, cancellation, correction letters, voiding and
 * homologation copies) through ntNFe, Vinco and the EditorNFe form, against the database and the
 * integrator. xUnit builds a new instance for each test, so the constructor runs before each one:
 * it sets the culture, sends every message box through an automatic answer that records its text,
 * deletes this class's rows and starts Vinco. Tests build saved drafts with Nota or issued notes
 * with Emitida, act on them, then check the in-memory note, the stored row read back through dao,
 * and the XML files written on disk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FennoTra.Class;
using FennoTra.Forms;
using JetLojaDAL;
using Xunit;
using static FennoTra.Tests.Tela;
using dao = JetLojaDAL.DAL.daoVendas;
using salvar = FennoTra.Class.DAL.daoVendas;

namespace FennoTra.Tests
{
    /// <summary>
    /// Issuing and the events, through ntNFe, FennoTra.Vinco and the editor as the program joins
    /// them, with the stand-in integrator. Series 861 (model 55) and 862 (homologation) are this
    /// class's own; numbers are new on every run, since the stand-in authority remembers them.
    /// Every setting a test changes goes back in Dispose.
    /// </summary>
    public class EmissaoTests : IDisposable
    {
        private const int Serie = 861, SerieHO = 862;
        /// <summary>
        /// Seeds the numbering from the clock. For example, if the seconds count modulo 9000000 is
        /// 1234567, the seed is 123456700 and the first Numero() returns 123456701. The largest
        /// seed, 899999900, fits in an int.
        /// </summary>
        private static int ultimo = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 9000000) * 100;
        private readonly ParametrosGuardados parametros = new ParametrosGuardados();
        /// <summary>
        /// Every text the message box hook receives, in order; tests assert on it with Contains.
        /// </summary>
        private readonly List<string> mensagens = new List<string>();
        private readonly Func<string, bool> respostaAnterior = ntClass.Forms.Message_Box.RespostaAutomatica;
        private readonly string browserAnterior = Environment.GetEnvironmentVariable("BROWSER");
        private Func<string, bool> resposta = m => false;

        public EmissaoTests()
        {
            // Both the formatting and UI cultures are set for the test thread, so the code under
            // test formats and parses as pt-BR.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            NtClass.Login.IniciouSistema = DateTime.Now;
            ntClass.Forms.Message_Box.RespostaAutomatica = m => { mensagens.Add(m); return resposta(m); };
            // The portals and folders go to xdg-open; here it hands them to a program that does nothing.
            Environment.SetEnvironmentVariable("BROWSER", "true");
            using (var db = new Entities())
            {
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Serie == "861" || v.Serie == "862"));
                db.SaveChanges();
            }
            Iniciar();
        }

        public void Dispose()
        {
            // Restores the parameters first, then the message box hook and BROWSER, undoing the
            // constructor's changes.
            parametros.Dispose();
            ntClass.Forms.Message_Box.RespostaAutomatica = respostaAnterior;
            Environment.SetEnvironmentVariable("BROWSER", browserAnterior);
        }

        /// <summary>As the program starts: Vinco.Start(), then waits for the background start.</summary>
        internal static void Iniciar()
        {
            // The background thread is read from a private static field; Join waits at most 30 s,
            // and if that time runs out the test goes on without an error.
            Vinco.Start();
            ((Thread)typeof(Vinco).GetField("ThreadVinco", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Join(30000);
        }

        /// <summary>
        /// Atomic increment that returns the new value, so each call yields a number not used
        /// before in this process.
        /// </summary>
        private static int Numero() => Interlocked.Increment(ref ultimo);

        /// <summary>A saved draft as the editor leaves it: recipient from the register, one product.</summary>
        internal static ntNFe Nota(int serie, int numero, string modelo = "55")
        {
            var nfe = new ntNFe { Modelo = modelo };
            nfe.Serie.Value = serie;
            nfe.Numero.Value = numero;
            nfe.NaturezaOperacao.Value = "VENDA DE MERCADORIA";
            // CpfCnpj_Atualizar is called after the document is set, and the recipient is
            // completed from that value.
            nfe.Destinatario.CpfCnpj.Value = "39478512609";
            nfe.Destinatario.CpfCnpj_Atualizar();
            // The item is created for this note and added to Itens before preencherItem fills it
            // from the product code; the CFOP and quantity set after that apply on top of the
            // filled values.
            var item = new nfeItem(nfe);
            nfe.Itens.Add(item);
            FennoTra.Class.DAL.daoItensNFe.preencherItem("7896543200020", item);
            item.CalculoAutomatico.Value = true;
            item.CFOP = "5102";
            item.QtdComercial = 2;
            // A failed save fails the test here; callers then use nfe.ID.Value, relying on this
            // save.
            Assert.True(salvar.salvarNFeSQL(nfe));
            return nfe;
        }

        private static ntNFe Emitida(int numero)
        {
            // The PDF path from EmitirNFe is ignored; only success is asserted.
            var nfe = Nota(Serie, numero);
            string pdf;
            Assert.True(nfe.EmitirNFe(out pdf));
            return nfe;
        }

        /// <summary>
        /// Builds a fresh ntNFe from the stored row, so asserts see what was saved and not the
        /// object in memory.
        /// </summary>
        private static ntNFe Carregar(int id) => salvar.preencherNFe(dao.BuscarNFe(id));

        /// <summary>
        /// Single throws unless exactly one listed row of that model and series has the number, so
        /// the lookup also checks that no duplicate row exists.
        /// </summary>
        private static string Situacao(int serie, int numero, string modelo = "55") =>
            dao.ListarNFes(modelo, serie.ToString(), 0).Single(p => p.Numero == numero).Situacao;

        /// <summary>
        /// Gives raiz, then a six-digit year-and-month folder, then a two-digit day folder, both
        /// taken from the current date.
        /// </summary>
        private static string Dia(string raiz) => Path.Combine(raiz, DateTime.Now.ToString("yyyyMM"), DateTime.Now.ToString("dd"));

        private static EditorNFe Editor(int id)
        {
            // nfeAtual is set before Show, and DoEvents handles pending messages so the form is
            // showing before the caller acts on it.
            var f = new EditorNFe { nfeAtual = Carregar(id) };
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Closes the plain MessageBox windows src/Vinco.cs shows, keeping their text.</summary>
        private sealed class Caixas : IDisposable
        {
            public readonly List<string> Textos = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, and only while a message loop runs
            /// (DoEvents, ShowDialog or a modal box's own loop); that is when the closing happens.
            /// </summary>
            private readonly System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer { Interval = 100 };

            public Caixas(Func<Form, bool> outra = null)
            {
                relogio.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList because Close changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The box's text is read from its private field msgbox_text before the
                            // window is closed.
                            Textos.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                        }
                        else if (outra != null && f.Modal && outra(f))
                            return;
                };
                relogio.Start();
            }

            /// <summary>
            /// Disposing the timer stops the ticks; the texts already collected stay in Textos.
            /// </summary>
            public void Dispose() => relogio.Dispose();
        }

        [Fact]
        public void Emitir_grava_chave_protocolo_xml_do_dia_e_baixa_o_orcamento()
        {
            int numero = Numero();
            var nfe = Nota(Serie, numero);
            nfe.orc.OrcamentoAtivo = new JetLojaDAL.Orcamento.BaseOrcamento.dadosOrcamento { Codigo = numero.ToString() };
            nfe.orc.EmitirOrcamento();
            // Every question asked during the issue is answered yes.
            resposta = m => true;
            // "Emitir" in the editor; with no DANFE the editor stays open, with Emitir off.
            using (new Caixas())
            using (var f = new EditorNFe { nfeAtual = nfe })
            {
                f.Show();
                Application.DoEvents();
                Chamar(f, "cmdEmitir_Click");
                Assert.False(Campo<Control>(f, "cmdEmitir").Enabled);
                f.Close();
            }

            Assert.Equal("Emitida", nfe.StatusToString());
            Assert.Matches("^35[0-9]{42}$", nfe.ChaveAcesso.Value);
            Assert.NotEmpty(nfe.ProtocoloAutorizacao.Value);
            // The authorized XML is named after the access key and sits in today's folder under
            // XML/Autorizada, relative to the working directory.
            Assert.True(File.Exists(Path.Combine(Dia(Path.Combine("XML", "Autorizada")), nfe.ChaveAcesso.Value + "-procNFe.xml")));
            Vendas venda = dao.BuscarNFe(nfe.ID.Value);
            // The stored row keeps the state 100, the key and the protocol that the in-memory note
            // holds.
            Assert.Equal(100, venda.cod_sit);
            Assert.Equal(nfe.ChaveAcesso.Value, venda.CHV_NFE);
            Assert.Equal(nfe.ProtocoloAutorizacao.Value, venda.ProtocoloAutorizacao);
            Assert.Equal("Emitida", Situacao(Serie, numero));
            // BaixarOrcamento: the sale's coupon, with the key, goes to the quotes' export folder.
            string cupom = Path.Combine("Orcamentos", "Exportar", "NFE_serie" + Serie + "_" + numero + ".xml");
            Assert.Contains(nfe.ChaveAcesso.Value, File.ReadAllText(cupom));
            Assert.Null(nfe.orc.OrcamentoAtivo);
        }

        [Fact]
        public void Mesmo_numero_em_outra_venda_e_rejeitado_539()
        {
            int numero = Numero();
            var primeira = Emitida(numero);
            // A second row with the same series and number (saving by number would reach the first).
            var segunda = Nota(Serie, Numero());
            using (var db = new Entities())
            {
                // Only the stored number is changed directly in the database, so the second row
                // collides with the first without EmitirNFe ever saving by number.
                db.Vendas.Single(v => v.id_Venda == segunda.ID.Value).Numero = numero;
                db.SaveChanges();
            }
            // The in-memory note is given the same number, so the issue sends the repeated number.
            segunda.Numero.Value = numero;
            string pdf;
            using (var caixas = new Caixas())
            {
                Assert.False(segunda.EmitirNFe(out pdf));
                Assert.Equal(539, segunda.cod_sit.Value);
                // The message box text carries the first note's key as "[chNFe:...]".
                Assert.Contains(caixas.Textos, t => t.Contains("[chNFe:" + primeira.ChaveAcesso.Value + "]"));
            }
            // The rejection state is written to the row, not only set in memory.
            Assert.Equal(539, dao.BuscarNFe(segunda.ID.Value).cod_sit);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Homologar_copia_HO_com_a_proxima_numeracao_ou_a_propria_nota(bool modoHomologacao)
        {
            int numeroHO = Numero();
            // With homologation off, a production note in series 861 is copied as an HO note in
            // series 862 under numeroHO. With it on, the HO note itself is issued with its own
            // number.
            parametros.Ajustar("NFE.VINCO_HOMOLOGACAO", modoHomologacao.ToString());
            parametros.Ajustar("NFE.HOMOLOGACAO_SERIE", SerieHO.ToString());
            parametros.Ajustar("NFE.HOMOLOGACAO_NUMERO", numeroHO.ToString());
            int numero = Numero();
            var nfe = modoHomologacao ? Nota(SerieHO, numero, "HO") : Nota(Serie, numero);
            string pdf;
            Assert.True(nfe.HomologarNFe(out pdf));

            // Exactly one HO row in series 862 is expected in both cases.
            var ho = dao.ListarNFes("HO", SerieHO.ToString(), 0).Single();
            Assert.Equal(modoHomologacao ? numero : numeroHO, ho.Numero);
            Assert.Equal("Emitida", ho.Situacao);
            // Path.Combine joins with the platform separator, so on Linux "C:" is an ordinary
            // folder name under the working directory.
            Assert.True(File.Exists(Path.Combine(Dia(Path.Combine("C:", "NtDir", "NFe_Homologacao")), ho.ChaveAcesso + "-procNFe.xml")));
            if (modoHomologacao)
                Assert.Equal(nfe.ID.Value, ho.id);
            else
            {
                // The copy used numeroHO, and the setting moves on to the next number; the
                // production note is left in typing.
                Assert.Equal(numeroHO + 1, Configuracoes.HomologacaoNumero.Valor);
                Assert.Equal("Digitação", Situacao(Serie, numero));
            }
        }

        [Fact]
        public void Abrir_nota_reenviada_204_verifica_volta_a_emitida_e_Emitir_fica_desligado()
        {
            var nfe = Emitida(Numero());
            string pdf;
            // Issuing it again is the duplicate 204, stored as the note's state.
            using (new Caixas())
                Assert.False(nfe.EmitirNFe(out pdf));
            // The failed second issue stores 204 on the row.
            Assert.Equal(204, dao.BuscarNFe(nfe.ID.Value).cod_sit);

            using (new Caixas())
            using (var f = Editor(nfe.ID.Value))
            {
                // Opening the note in the editor alone brings it back to 100, with the same key,
                // without any issue call in the test.
                Assert.Equal(100, f.nfeAtual.cod_sit.Value);
                Assert.Equal(nfe.ChaveAcesso.Value, f.nfeAtual.ChaveAcesso.Value);
                Assert.False(Campo<Control>(f, "cmdEmitir").Enabled);
                f.Close();
            }
            // The restored state reaches the row too, not only the editor's copy.
            Assert.Equal(100, dao.BuscarNFe(nfe.ID.Value).cod_sit);
        }

        [Fact]
        public void Cancelar_deixa_a_nota_cancelada_na_lista()
        {
            int numero = Numero();
            var nfe = Emitida(numero);
            // A call that fails (no such cancellation row) on a note still authorized is no cancellation.
            nfe.Cancelamento.id_cancelamento = -1;
            using (new Caixas())
                Assert.False(Vinco.Cancelar_NFe(nfe));
            // After that failure the note still reads as issued, and the real cancellation that
            // follows succeeds.
            Assert.Equal("Emitida", nfe.StatusToString());
            Assert.True(nfe.CancelarNFe("Erro na digitacao da quantidade vendida"));

            Assert.Equal("Cancelada", nfe.StatusToString());
            Assert.Contains("NFe cancelada com Sucesso", mensagens);
            Assert.Equal("Cancelada", Situacao(Serie, numero));
            var lida = Carregar(nfe.ID.Value);
            // The cancellation identifier saved on the note survives a reload from the database.
            Assert.Equal(nfe.Cancelamento.IdCancelamento.Value, lida.Cancelamento.IdCancelamento.Value);
            // The stored identifier is "ID110111" followed by the note's key.
            Assert.StartsWith("ID110111" + nfe.ChaveAcesso.Value, lida.Cancelamento.IdCancelamento.Value);
            Assert.True(lida.Status.Cancelada);
        }

        [Fact]
        public void Cartas_de_correcao_numeradas_no_grid_e_em_arquivo()
        {
            var nfe = Emitida(Numero());
            string pdf;
            Assert.True(nfe.CartaCorrecaoNFe("Correcao do endereco do destinatario: apto 52", out pdf));
            Assert.True(nfe.CartaCorrecaoNFe("Correcao da quantidade do item 1 para duas unidades", out pdf));

            // Letters are read back from the stored note and ordered by sequence; two calls give
            // sequences 1 and 2.
            var cartas = Carregar(nfe.ID.Value).CartaCorrecao.OrderBy(c => c.Seq_Carta).ToList();
            Assert.Equal(new[] { 1, 2 }, cartas.Select(c => c.Seq_Carta));
            Assert.All(cartas, c => Assert.NotEmpty(c.Protocolo));
            foreach (string seq in new[] { "01", "02" })
                Assert.True(File.Exists(Path.Combine(Dia(Path.Combine("XML", "CartaCorrecao")), nfe.ChaveAcesso.Value + "-Carta" + seq + "-procNFe.xml")));
        }

        [Fact]
        public void Inutilizar_pela_tela_e_de_novo_ja_estava_inutilizada()
        {
            // The number is typed in the form but the series is not; the row checked afterwards is
            // in series 861, set here.
            parametros.Ajustar("NFE.SERIE", Serie.ToString());
            int numero = Numero();
            using (var f = new frmInutilizar())
            {
                f.Show();
                Application.DoEvents();
                f.txtNumero.Text = numero.ToString();
                Campo<Control>(f, "txtJustificativa").Text = "Numero pulado por falha no sistema";
                Chamar(f, "cmdOK_Click");
                // The question is answered false, the default of resposta, and the form is then
                // hidden.
                Assert.Contains("Nota Inutilizada\n\nDeseja Inutilizar outra ?", mensagens);
                Assert.False(f.Visible);
            }
            // No draft was saved under this number, yet a row exists now: voiding creates it.
            Assert.Equal("Inutilizada", Situacao(Serie, numero));

            // Voiding the same number again still returns true, shows a message and adds no second
            // row.
            Assert.True(ntNFe.InutilizarNFe(numero, Serie, "Numero pulado por falha no sistema"));
            Assert.Contains("Essa nota já estava inutilizada", mensagens);
            Assert.Single(dao.ListarNFes("55", Serie.ToString(), 0), p => p.Numero == numero);
        }

        [Fact]
        public void Inutilizar_em_homologacao_marca_a_nota_HO_e_nao_a_de_producao()
        {
            parametros.Ajustar("NFE.VINCO_HOMOLOGACAO", "True");
            int numero = Numero();
            // Two rows share series 862 and one number: a production model 55 note and an HO note.
            var producao = Nota(SerieHO, numero);
            var teste = Nota(SerieHO, numero, "HO");
            Assert.True(ntNFe.InutilizarNFe(numero, SerieHO, "Numero pulado nos testes de homologacao"));

            // With homologation on, only the HO row gets 102; the production row keeps 0.
            Assert.Equal(102, dao.BuscarNFe(teste.ID.Value).cod_sit);
            Assert.Equal(0, dao.BuscarNFe(producao.ID.Value).cod_sit);
        }

        [Fact]
        public void Inutilizar_recusa_nota_emitida()
        {
            int numero = Numero();
            Emitida(numero);
            Assert.False(ntNFe.InutilizarNFe(numero, Serie, "Numero pulado por falha no sistema"));
            // A voiding refused for an issued note shows this message and leaves the row issued.
            Assert.Contains("Só é permitido inutilizar notas EM DIGITAÇÃO ou notas REJEITADAS", mensagens);
            Assert.Equal("Emitida", Situacao(Serie, numero));
        }

        [Fact]
        public void Arquivos_junta_os_arquivos_da_chave_na_pasta_da_nota()
        {
            int numero = Numero();
            var nfe = Emitida(numero);
            string pdf;
            Assert.True(nfe.CartaCorrecaoNFe("Correcao do endereco do destinatario: apto 52", out pdf));
            // The note's folder is C:/NtDir/Nfe/Serie_861/Numero_ followed by the number.
            string pasta = Path.Combine("C:", "NtDir", "Nfe", "Serie_" + Serie, "Numero_" + numero);
            using (var f = Editor(nfe.ID.Value))
            {
                Chamar(f, "cmdArquivos_Click");
                f.Close();
            }
            string k = nfe.ChaveAcesso.Value;
            // Ordinal order puts the event file first ('1' before the key's '3'); after the key,
            // "-Carta" comes before "-procNFe" because 'C' sorts before 'p'. The folder must hold
            // exactly these three files.
            Assert.Equal(new[] { "110110" + k + "01-procEventoNFe.xml", k + "-Carta01-procNFe.xml", k + "-procNFe.xml" },
                Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void Clique_na_chave_copia_para_a_area_de_transferencia()
        {
            var nfe = Emitida(Numero());
            // Starts empty so the polling loop below runs at least once.
            string copiado = "";
            bool avisoAberto = false, avisoFechado = false;
            // The notice counts as open while a visible frmEspera form exists.
            Func<bool> aviso = () => Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "frmEspera" && x.Visible);
            // Modal, as frmPrincipal opens it: the 5 s notice "Chave copiada" must still go.
            using (var f = new EditorNFe { nfeAtual = Carregar(nfe.ID.Value) })
            using (AoAbrir<EditorNFe>(e =>
            {
                // The focus on the editor, as the user's click gives it; under xvfb-run no window
                // manager does, and Mono's X11 driver takes the active form from it.
                var x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                var foco = x11.GetMethod("XSetInputFocus", BindingFlags.NonPublic | BindingFlags.Static);
                // Calls Xlib's XSetInputFocus with the display, the editor's window, revert to
                // parent and time zero.
                foco.Invoke(null, new[] { x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), e.Handle, Enum.Parse(foco.GetParameters()[2].ParameterType, "Parent"), IntPtr.Zero });
                Chamar(e, "txtChaveNFe_Click");
                avisoAberto = aviso();
                // X11's clipboard answers through the event loop: read it while the editor is open.
                for (int i = 0; i < 20 && copiado != nfe.ChaveAcesso.Value; i++)
                {
                    Application.DoEvents();
                    copiado = Clipboard.GetText();
                }
                // Polls every 50 ms for up to 8 s, enough for the 5 s notice to close on its own.
                for (DateTime fim = DateTime.Now.AddSeconds(8); aviso() && DateTime.Now < fim; Thread.Sleep(50))
                    Application.DoEvents();
                avisoFechado = !aviso();
                // Closing the editor ends the ShowDialog below.
                e.Close();
            }))
                f.ShowDialog();
            Assert.Equal(nfe.ChaveAcesso.Value, copiado);
            Assert.True(avisoAberto);
            Assert.True(avisoFechado);
        }

        [Fact]
        public void Atualizar_cadeia_de_certificados_recusa_o_que_nao_e_zip()
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "cadeia-" + Guid.NewGuid().ToString("N") + ".zip");
            // The file has a .zip name but plain text content.
            File.WriteAllText(arquivo, "isto nao e um zip");
            // The file dialog: the name is typed and accepted, as the user does.
            Func<Form, bool> escolher = f =>
            {
                // The file dialog is recognized by its name box holding "ACcompactado.zip"; any
                // other modal window returns false and Caixas keeps scanning.
                var caixa = Descendentes(f).OfType<ComboBox>().FirstOrDefault(c => c.Text == "ACcompactado.zip");
                if (caixa == null) return false;
                caixa.Text = arquivo;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            };
            using (new Caixas(escolher))
                Assert.False(Vinco.AtualizarCadeiaCertificados());
            // The refusal is reported through a message box whose text names InvalidDataException.
            Assert.Contains(mensagens, m => m.Contains("InvalidDataException"));
        }

        /// <summary>
        /// Flattens the control tree depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> Descendentes(Control c) =>
            c.Controls.Cast<Control>().SelectMany(f => new[] { f }.Concat(Descendentes(f)));

        [Fact]
        public void Checkup_com_integrador_que_nao_subiu_reinicia_quando_o_usuario_responde_sim()
        {
            string cache = Path.Combine("C:", "NtDir", "Vinco", "41827365000171", "CacheFolderNFe");
            string guardada = cache + ".guardada-" + Guid.NewGuid().ToString("N");
            // The integrator's real cache folder is moved aside under a unique name so it can be
            // restored afterwards.
            Directory.Move(cache, guardada);
            try
            {
                // A file where the integrator's folder should be: the start fails.
                File.WriteAllText(cache, "");
                Iniciar();
                string pergunta = null;
                // When the question comes, the folder is put back before answering yes, so the
                // restart that Checkup performs finds it in place.
                resposta = m =>
                {
                    pergunta = m;
                    File.Delete(cache);
                    Directory.Move(guardada, cache);
                    return true;
                };
                Assert.True(Vinco.Checkup());
                Assert.Equal("Integrador Vinco ainda não está pronto. Tentar reiniciar o processo", pergunta);
            }
            finally
            {
                // The file is removed before moving the folder back, because a file at that path
                // would block Directory.Move.
                if (File.Exists(cache)) File.Delete(cache);
                if (Directory.Exists(guardada)) Directory.Move(guardada, cache);
                // Vinco is started again so later tests find the integrator running.
                Iniciar();
            }
        }
    }
}
