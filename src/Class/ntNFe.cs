/*
 * Holds an NF-e document in memory and drives its life cycle from a sales budget to the fiscal
 * system. Header values sit in ntCampo wrappers, and each child section gets a reference to this
 * object so it can read the shared header. ImportarOrcamento fills the destinatário, the items and
 * the payments from the active budget, using the factory methods and AutoPreenchimento. The Ratear
 * methods spread note-level amounts over the items, and changes to the item list recalculate
 * Totais. Emission, cancellation, correction letters and number voiding each save to the database,
 * call Vinco, and save again on success. BaixarOrcamento then reports the emitted note back to the
 * budget module.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using JetLojaDAL.DAL;
using JetLojaDAL.FiscalParametro;
using FennoTra.Class.DAL;
using NtClass;
using NtClass.Code;
using NtClass.Controls;
using ntClass.Forms;
using JetLojaDAL.Orcamento;
using NtClass.Controls.ntInput;
using ntClass.Extensions;
using NtClass.Controls.ntPanel;
using JetLojaDAL;
using static JetLojaDAL.Orcamento.BaseOrcamento;
using daoVendas = FennoTra.Class.DAL.daoVendas;


namespace FennoTra.Class
{
    /// <summary>
    /// Most members are public fields and properties that the DAO fill and save routines and the
    /// Vinco calls read and write directly, so the document has no separate data-transfer type.
    /// </summary>
    public class ntNFe
    { 

        public ntCampo<int> ID = new ntCampo<int>(0);
        /// <summary>
        /// Holds a plain string rather than an ntCampo, with "55" as the default. It becomes "HO"
        /// for homologation copies and is passed as the model key to BuscarNFe and NotaJaExiste.
        /// </summary>
        public String Modelo = "55";
        public ntCampo<nfeTipoDoc> Tipo = new ntCampo<nfeTipoDoc>(nfeTipoDoc.Saída);
        public ntCampo<int> Serie = new ntCampo<int>(0);
        public ntCampo<int> Numero { get; set; } = new ntCampo<int>(0);
        public ntCampo<String> cNF = new ntCampo<string>("");
        public ntCampo<String> ProtocoloAutorizacao = new ntCampo<string>("");
        /// <summary>
        /// The constructor assigns DateTime.Now to this field, replacing the value set here.
        /// </summary>
        public ntCampo<DateTime> DataHora = new ntCampo<DateTime>(DateTime.Now.AddHours(5));
        public ntCampo<DateTime?> DataAutorizacao = new ntCampo<DateTime?>(null);
        public ntCampo<nfePgto> Pagamento = new ntCampo<nfePgto>(nfePgto.Outros);
        public ntCampo<nfeFinalidade> Finalidade = new ntCampo<nfeFinalidade>(nfeFinalidade.Normal);
        public ntCampo<nfeConsumidorFinal> ConsumidorFinal = new ntCampo<nfeConsumidorFinal>(nfeConsumidorFinal.Sim);
        public ntCampo<nfeDestino> DestinoOperacao = new ntCampo<nfeDestino>(nfeDestino.Interna);
        public ntCampo<nfeAtendimento> TipoAtendimento = new ntCampo<nfeAtendimento>(nfeAtendimento.Indifere);
        public ntCampo<String> NaturezaOperacao = new ntCampo<string>("") { MaxLength = 60 };
        /// <summary>
        /// Holds the status code that the Status getter turns into flags. It is 0 on a new note,
        /// and InutilizarNFe also tests it directly against 102 and against the 200 boundary.
        /// </summary>
        public ntCampo<int> cod_sit = new ntCampo<int>(0);

        public ntCampo<string> ChaveAcesso = new ntCampo<string>("");

        /// <summary>
        /// Holds at most two characters. ImportarOrcamento fills it from the first budget item with
        /// a non-zero seller, and BaixarOrcamento parses it as an int, ignoring values that do not
        /// parse.
        /// </summary>
        public ntCampo<String> CodVendedor = new ntCampo<string>("") { MaxLength=2 };
        public ntCampo<String> NomeVendedor = new ntCampo<string>("") { Habilitado = false };
        /// <summary>
        /// Holds the justification, event ids, protocol and event XML written by CancelarNFe.
        /// BaixarOrcamento copies these into the sale record.
        /// </summary>
        public nfeCancelamento Cancelamento = new nfeCancelamento();

        /// <summary>
        /// A single nfeStatus instance is reused. Every read of Status overwrites its flags, so a
        /// reference kept by a caller also sees later recalculations.
        /// </summary>
        private nfeStatus status = new nfeStatus();
        public nfeStatus Status
        {
            get
            {
                // Emitida needs code 100 or 150 and an empty cancellation id. Any non-blank
                // IdCancelamento sets Cancelada whatever the code is: with cod_sit=100 and
                // IdCancelamento="X", Emitida is false and Cancelada is true.
                status.Emitida = (cod_sit.Value == 100 || cod_sit.Value == 150) && String.IsNullOrWhiteSpace(Cancelamento.IdCancelamento.Value);
                status.Cancelada = ((cod_sit.Value == 101 || cod_sit.Value == 110 || cod_sit.Value == 151) || !String.IsNullOrWhiteSpace(Cancelamento.IdCancelamento.Value));
                // The four flags are computed independently. Code 0 or any code not listed here
                // leaves them all false, which StatusToString reports as Digitação.
                status.Inutilizada = (cod_sit.Value == 102);
                status.LoteRecebido = (cod_sit.Value == 103 || cod_sit.Value == 104 || cod_sit.Value == 105);
                // Reading Status has a side effect: the Pagamento field stays editable only while
                // the note is in none of the four states, so every StatusToString call also
                // refreshes this flag.
                Pagamento.Habilitado = !status.Emitida && !status.Cancelada && !status.Inutilizada && !status.LoteRecebido;
                return status;
            }
        }
        /// <summary>
        /// Checks the states in a fixed order: Inutilizada, then Cancelada, then Emitida, then Lote
        /// Recebido. For example, a note with code 100 and a cancellation id reports "Cancelada".
        /// Each Status access recomputes the flags.
        /// </summary>
        public string StatusToString()
        {
            if (Status.Inutilizada) return "Inutilizada"; else
            if (Status.Cancelada) return "Cancelada"; else
            if (Status.Emitida) return "Emitida"; else
            if (Status.LoteRecebido) return "Lote Recebido";
            else return "Digitação";
        }

        
        public nfeIntermediador Intermediador { get; set; }
        public nfeEmitente Emitente { get; set; }
        public nfeDestinatario Destinatario { get; set; }
        /// <summary>
        /// Itens is subscribed to ListChanged in the constructor, so adding, removing or changing
        /// an item recalculates Totais.
        /// </summary>
        public SortableBindingList<nfeItem> Itens;
        public nfeTransporte Transporte { get; set; }
        public nfeCobranca Cobranca { get; set; }
        public nfeInformacoes Informacoes { get; set; }
        public SortableBindingList<nfeNotaRef> NotaRef;
        public List<nfeCartaCorrecao> CartaCorrecao { get; set; }

        public nfeTotais Totais;
        public clNFe_Erros Erros;
        public String XML { get; set; }

        /// <summary>
        /// Applies CFOP and tax defaults to items. Its OperacaoFiscal member is optional for
        /// Preencher but is read without a check by AutoPreenchimento.Atualizar.
        /// </summary>
        public AutoPreenchimento autoPreenchimento;

        /// <summary>
        /// Each note gets its own budget handler from the configured factory when it is
        /// constructed. ImportarOrcamento reads the active budget through it, and BaixarOrcamento
        /// closes the sale through it.
        /// </summary>
        public BaseOrcamento orc = JetLojaDAL.ParametrosSQL.Orcamento.FabricaOrcamento();

        #region Funções

        /// <summary>
        /// Builds every section before any change handler is attached. The callbacks assigned below
        /// use Cobranca, Itens and Intermediador, which already exist when they are wired.
        /// </summary>
        public ntNFe()
        {
            DataHora.Value = DateTime.Now;
            Tipo.Value = nfeTipoDoc.Saída;
            Emitente = new nfeEmitente();
            // These sections are built with a reference to this note, so they can read its header
            // fields.
            Destinatario = new nfeDestinatario(this);
            Itens = new SortableBindingList<nfeItem>();
            Transporte = new nfeTransporte(this);
            Cobranca = new nfeCobranca(this);
            Informacoes = new nfeInformacoes(this);
            NotaRef = new SortableBindingList<nfeNotaRef>();
            CartaCorrecao = new List<nfeCartaCorrecao>();
            Intermediador = new nfeIntermediador(this);
            Totais = new nfeTotais(this);


            autoPreenchimento = new AutoPreenchimento(this);
            Erros = new clNFe_Erros(this);

            // The series number is not editable in the form. HomologarNFe and InutilizarNFe set it
            // in code.
            Serie.Habilitado = false;

            // Finalidade, DestinoOperacao and ConsumidorFinal are routed through Atualizar, which
            // updates Cobranca and each item's taxes. TipoAtendimento only updates the
            // Intermediador section.
            Finalidade.valueChanged = () => Atualizar("Finalidade");
            DestinoOperacao.valueChanged = () => Atualizar("DestinoOperacao");
            ConsumidorFinal.valueChanged = () => Atualizar("ConsumidorFinal");
            TipoAtendimento.valueChanged = () => Intermediador.Atualizar("");

            // Attached last, after Totais exists, because the handler calls Totais.Atualizar.
            Itens.ListChanged += Itens_ListChanged;

        }

        /// <summary>
        /// Does not check the change type: any list change, including an item property change that
        /// the binding list reports, recalculates the totals.
        /// </summary>
        private void Itens_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Totais.Atualizar();

        }


        /// <summary>
        /// Cancela a NFe.
        /// OBS: A NFe precisa ter sido emitida com sucesso para ser cancelada
        /// </summary>
        /// <param name="justificativa"></param>
        /// <returns></returns>
        public bool CancelarNFe(String justificativa)
        {

            // The justification is stored on the note first, because the DAO call below reads it
            // from Cancelamento rather than from the parameter.
            Cancelamento.Justificativa.Value = justificativa;

            //Apenas atualiza o status da NFe para pre-cancelado e salva no sistema a justificativa
            Cancelamento.id_cancelamento = daoVendas.cancelarNFe(ID.Value, Cancelamento.Justificativa.Value);
            // A blank justification stops here and returns true. Only the local pre-cancel save
            // has happened, and Vinco is never called.
            if (String.IsNullOrWhiteSpace(justificativa)) return true;

            // If Vinco fails, the method returns false and the database keeps the pre-cancelled
            // state written above.
            if (!Vinco.Cancelar_NFe(this)) return false;
            else
            {
                //Atualiza os dados de cancelamento da NFe do sistema
                daoVendas.cancelarNFe(ID.Value, Cancelamento.Justificativa.Value, Cancelamento.IdCancelamento.Value, Cancelamento.Protocolo.Value, Cancelamento.XmlEvento.Value);
                Message_Box.Aviso("NFe cancelada com Sucesso", "Alerta", 0);
                return true;
            }

        }

        /// <summary>
        /// Gera uma CartaCorrecaoNFe em memória, salvando no sistema e emitindo
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="pdfPath"></param>
        /// <returns></returns>
        public bool CartaCorrecaoNFe(String texto, out String pdfPath)
        {
            // pdfPath is empty on every path unless Vinco assigns it.
            pdfPath = "";
            // The next sequence is the highest Seq_Carta in memory plus one. With letters numbered
            // 1 and 3 the new letter gets 4, and an empty list gives 1.
            nfeCartaCorrecao ccn = CartaCorrecao.OrderByDescending(c => c.Seq_Carta).FirstOrDefault();
            int SeqCarta = (ccn == null ? 1 : ccn.Seq_Carta + 1);
            ccn = new nfeCartaCorrecao();
            ccn.Seq_Carta = SeqCarta;
            ccn.Texto = texto;
            ccn.Data = DateTime.Now;

            //Salvar o item de carta de correção
            ccn.id_carta = daoVendas.CartaCorrecaoNFe(ID.Value, ccn.Seq_Carta, ccn.Texto, ccn.Data);

            // Blank text returns true after the save, without transmitting and without adding the
            // letter to CartaCorrecao. The next call therefore computes the same sequence number
            // again.
            if (String.IsNullOrWhiteSpace(texto)) return true;

            if (!Vinco.CartaCorrecao_NFe(this, ccn, out pdfPath)) return false;
            else
            {
                //Atualiza os dados da carta de correção no sistema
                daoVendas.CartaCorrecaoNFe(ID.Value, ccn.Seq_Carta, ccn.Texto, ccn.Data, ccn.id_CCe, ccn.Protocolo, ccn.XmlCarta);
                // The letter joins the in-memory list only after Vinco succeeds. A failed attempt
                // leaves the list unchanged, so the retry reuses the same sequence.
                CartaCorrecao.Add(ccn);
                Message_Box.Aviso("Carta de Correção emitida com Sucesso", "Alerta", 0);
                return true;
            }
        }


        /// <summary>
        /// Completa os dados obrigatórios, salva e emite a NFe.
        /// Se a emissão for bem sucedida, baixa o orçamento.
        /// </summary>
        /// <returns></returns>
        public bool EmitirNFe(out String pdfPath)
        {
            pdfPath = "";
            // CorrigirDetalhesAntesDeEmitir also saves the note. When it fails, nothing is
            // transmitted and pdfPath stays empty.
            if (!CorrigirDetalhesAntesDeEmitir()) return false;

            // The note is saved whatever the emission outcome, so a rejected emission is also
            // stored. A save failure only shows a warning and does not change the returned value.
            var emitida = Vinco.Emitir_NFe(this, out pdfPath);
            if (!daoVendas.salvarNFeSQL(this))
            {
                Message_Box.Aviso("Falha ao salvar os dados da NFe no banco de dados", "Alerta", 0);
            }
            // The budget is closed only after a successful emission.
            if (emitida) BaixarOrcamento();

            return emitida;
        }


        /// <summary>
        /// Salva no sistema e emite a NFe na homologação
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <returns></returns>
        public bool HomologarNFe(out String pdfPath)
        {
            pdfPath = "";

            try
            {
                ntNFe nfe;
                // In homologation mode this note is sent as it is. Otherwise a separate copy is
                // loaded from the database and renumbered under the "HO" model, so the production
                // numbering is not consumed.
                if (Configuracoes.Vinco_Homologacao.Valor)
                {
                    //Uma única nota para emitir em homologação
                    nfe = this;
                }
                else
                {
                    //Tenta pegar nota do banco de dados

                    if (!daoVendas.salvarNFeSQL(this))
                    {
                        Message_Box.Error("Falha ao salvar os dados no Banco de Dados.\nVerificar o log para mais detalhes", "Erro", false);
                        return false;
                    }
                    var venda = JetLojaDAL.DAL.daoVendas.BuscarNFe(this.Modelo, this.Numero.Value, this.Serie.Value.ToString());
                    // preencherNFe builds a separate ntNFe instance, and the renumbering below is
                    // applied to that copy.
                    nfe = daoVendas.preencherNFe(venda);

                    nfe.Modelo = "HO"; //Número de Homologação não bate com o número de PRDUÇÃO

                    //Faz loop para pegar a proxima numeração de homologação, que não tenha sido usada
                    int serie, numero;
                    // Reserves the next unused homologation series/number pair. Each pass takes
                    // the configured values, then advances the counter; after 999999999 the series
                    // goes up and the number restarts at 1. For example, series 1 and number
                    // 999999999 are taken, and the configuration becomes series 2, number 1. Pairs
                    // that already exist are skipped, but the counter still advances past them.
                    do
                    {
                        serie = Configuracoes.HomologacaoSerie.Valor;
                        numero = Configuracoes.HomologacaoNumero.Valor;

                        Configuracoes.HomologacaoNumero.Valor++;
                        if (Configuracoes.HomologacaoNumero.Valor > 999999999)
                        {
                            Configuracoes.HomologacaoSerie.Valor++;
                            Configuracoes.HomologacaoNumero.Valor = 1;
                        }
                    } while (JetLojaDAL.DAL.daoVendas.NotaJaExiste("HO", serie.ToString(), numero));

                    //atualizar series e números com os numeros ACHADOS
                    nfe.Serie.Value = serie;
                    nfe.Numero.Value = numero;
                    // The ID is cleared so the homologation copy does not carry the ID of the
                    // production note it was loaded from.
                    nfe.ID.Value = 0;
                }

                // Runs the same pre-emission step on the chosen note, which may be this note or
                // the copy.
                if (!nfe.CorrigirDetalhesAntesDeEmitir()) return false;

                var emitida = Vinco.Emitir_NFe(nfe, out pdfPath);

                // Unlike EmitirNFe, a failed save here returns false even when the emission
                // succeeded.
                if (!daoVendas.salvarNFeSQL(nfe))
                {
                    Message_Box.Error("Falha ao salvar os dados da NFe de homologação no Banco de Dados.\nVerificar o log para mais detalhes", "Erro", false);
                    return false;
                }
                // Here the budget is closed only when the note was emitted and the machine name
                // equals the literal in the condition.
                if (emitida && Environment.MachineName == "DEV1")
                {
                    nfe.BaixarOrcamento();
                }

                return emitida;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }

        }


        /// <summary>
        /// Devido ao NFe ser montado diretamente do XML, qualquer atualização realizada nele, não é refletida anteriormente. Então essa é a função resonsável por atualizar os campos de acordo com os dados do XML
        /// </summary>
        /// <param name="campo"></param>
        public void Atualizar(string campo)
        {
            if (campo.InList("Finalidade"))
            {
                Cobranca.Atualizar("Finalidade");
            }
            if (campo.InList("Finalidade", "DestinoOperacao", "ConsumidorFinal"))
            {
                foreach (var item in Itens)
                {
                    item.Imposto.Atualizar(campo);
                }
            }

        }


        /// <summary>
        /// Cria uma nova NFe para inutilizar os números
        /// </summary>
        /// <param name="numeroNFe"></param>
        /// <param name="serie"></param>
        /// <param name="justificativa"></param>
        /// <returns></returns>
        public static bool InutilizarNFe(int numeroNFe, int serie, string justificativa)
        {
            // The model used for the lookup follows the homologation setting. An existing note is
            // loaded with its status. Otherwise a blank note is built with the given number and
            // series, and its cod_sit is 0.
            var venda = JetLojaDAL.DAL.daoVendas.BuscarNFe(Configuracoes.Vinco_Homologacao.Valor ? "HO" : "55", numeroNFe, serie.ToString());
            ntNFe NFe = null;
            if (venda != null)
            {
                NFe = daoVendas.preencherNFe(venda);
            }
            else
            {
                NFe = new ntNFe();
                NFe.Numero.Value = numeroNFe;
                NFe.Serie.Value = serie;
                if (Configuracoes.Vinco_Homologacao.Valor) NFe.Modelo = "HO";
            }

            // A note that is already voided returns true after a notice, without calling Vinco.
            if (NFe.cod_sit.Value == 102)
            {
                Message_Box.Aviso("Essa nota já estava inutilizada", "Alerta", 0);
                return true;
            }

            // Only code 0 (never transmitted) or codes of 200 and above, which the message treats
            // as rejections, may be voided. For example, 100 is refused and 204 is allowed.
            if (NFe.cod_sit.Value != 0 && NFe.cod_sit.Value < 200)
            {
                Message_Box.Error("Só é permitido inutilizar notas EM DIGITAÇÃO ou notas REJEITADAS", "Erro", false);
                return false;
            }

            // The note is saved only after Vinco succeeds, and the result of that save does not
            // change the returned true.
            if (Vinco.Inutilizar_NFe(NFe, justificativa))
            {
                //Finaliza com sucesso, salvando no banco de dados
                daoVendas.salvarNFeSQL(NFe);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Completa os dados obrigatórios e salva a NFe antes de emitir.
        /// </summary>
        private bool CorrigirDetalhesAntesDeEmitir()
        {
            // DataAutorizacao is set here. BaixarOrcamento reads DataAutorizacao.Value.Value, so
            // on the emission paths this assignment is what gives it a value.
            DataAutorizacao.Value = DateTime.Now;

            //Colocar a tag de pagamento caso não exista nenhum pagamento
            if (Cobranca.Pagamentos.Count == 0)
            {
                var p = new nfePagamento();
                var forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(f => f.DescForma.ToUpper().Contains("DINH")).FirstOrDefault();
                if (forma == null) forma = JetLojaDAL.DAL.daoFormasPgto.BuscaFormaPagamento().Where(f => f.TipoFormaPagamento == (int)nvGlobal.formaPgto.dinheiro).FirstOrDefault();
                // The code is formatted with two digits, so form 3 becomes "03".
                p.CodForma = forma.CodForma.ToString("00");
                p.TipoPagamento = 90; //Notas com vl=0.00 tem que ter a tag de pagamento
                p.Valor = 0.00M;
                Cobranca.Pagamentos.Add(p);

            }


            // The save happens here, so EmitirNFe and HomologarNFe always transmit data that has
            // already been persisted, and they abort when the save fails.
            if (!daoVendas.salvarNFeSQL(this))
            {
                Message_Box.Error("Falha ao salvar os dados no Banco de Dados.\nVerificar o log para mais detalhes", "Erro", false);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Preenche a NF com os dados do orçamento atual
        /// </summary>
        /// <returns></returns>
        public bool ImportarOrcamento()
        {
            if (orc.OrcamentoAtivo == null || String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Codigo))
            {
                System.Windows.Forms.MessageBox.Show("Nenhum orçamento ativo", "Erro no orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Refuses a budget whose code is already among the sold budgets, so the same budget
            // cannot be imported twice.
            var orcVendido = orc.ListarOrcamentosVendidos().Where(o => o.Codigo == orc.OrcamentoAtivo.Codigo).FirstOrDefault();
            if (orcVendido != null)
            {
                System.Windows.Forms.MessageBox.Show("Este orçamento já foi incluído nesta venda", "Erro no orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            #region CLIENTE

            // Client data is copied only when the destinatário has no CPF/CNPJ yet. Inside the
            // block each field is copied only if the budget value is non-blank, so existing values
            // survive blanks.
            if (String.IsNullOrWhiteSpace(Destinatario.CpfCnpj.Value))
            {
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.CpfCnpj))
                {
                    Destinatario.CpfCnpj.Value = orc.OrcamentoAtivo.Cliente.CpfCnpj;
                    // CpfCnpj_Atualizar runs before the remaining fields are copied, so any
                    // non-blank budget field below takes precedence over anything it may set.
                    Destinatario.CpfCnpj_Atualizar();
                }

                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.RgIe)) Destinatario.InscricaoEstadual.Value = orc.OrcamentoAtivo.Cliente.RgIe;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Nome)) Destinatario.NomeRazao.Value = orc.OrcamentoAtivo.Cliente.Nome;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Endereco)) Destinatario.Endereco.Logradouro.Value = orc.OrcamentoAtivo.Cliente.Endereco;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Email)) Destinatario.Email.Value = orc.OrcamentoAtivo.Cliente.Email;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Numero)) Destinatario.Endereco.Numero.Value = orc.OrcamentoAtivo.Cliente.Numero;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Bairro)) Destinatario.Endereco.Bairro.Value = orc.OrcamentoAtivo.Cliente.Bairro;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.CEP)) Destinatario.Endereco.CEP.Value = orc.OrcamentoAtivo.Cliente.CEP;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Complemento)) Destinatario.Endereco.Complemento.Value = orc.OrcamentoAtivo.Cliente.Complemento;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Municipio)) Destinatario.Endereco.xMunicipio.Value = orc.OrcamentoAtivo.Cliente.Municipio;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Telefone)) Destinatario.Endereco.Telefone.Value = orc.OrcamentoAtivo.Cliente.Telefone;
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.UF)) Destinatario.Endereco.UF.Value = orc.OrcamentoAtivo.Cliente.UF;

                // The IBGE municipality code is looked up only when both the municipality and the
                // UF are present, and the first match is used. With no match, cMunicipio is left
                // as it was.
                if (!String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.Municipio) && !String.IsNullOrWhiteSpace(orc.OrcamentoAtivo.Cliente.UF))
                {
                    var mun = daoCEP.buscarMunicipioIBGE(orc.OrcamentoAtivo.Cliente.UF, orc.OrcamentoAtivo.Cliente.Municipio);
                    if (mun.Count > 0) Destinatario.Endereco.cMunicipio.Value = mun.First().CodigoIBGE;
                }

            }

            #endregion


            #region ITENS
            // Items with zero quantity are skipped. An item the factory cannot build is reported
            // and skipped. A quantity or price difference aborts the import with false, leaving
            // the items already added in Itens and the budget not marked as emitted.
            foreach (var i in orc.OrcamentoAtivo.ListaItens)
            {

                if (i.Qtd == 0.00M) continue;

                nfeItem it = FabricaItemVenda(i); //Busca informações do item na base de dados de produtos e financeiro
                if (it == null)
                {
                    MessageBox.Show("Não foi possível incluir o item \n" + i.ToString() + "\n", "Erro ao emitir o orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                // The comparison is exact on decimals, so any rounding applied while the item was
                // filled counts as a mismatch.
                if (it.QtdComercial != i.Qtd)
                {
                    MessageBox.Show("Diferença na Quantidade informada do item \n" + i.ToString() + "\n devido a problemas de arredondamento", "Erro ao emitir o orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (it.ValorComercial != i.ValorUnitario)
                {
                    MessageBox.Show("Diferença no Valor Unitário informado do item \n" + i.ToString() + "\n devido a problemas de arredondamento", "Erro ao emitir o orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Autofill runs before Add, so the recalculation triggered by ListChanged already
                // sees the final CFOP and taxes.
                autoPreenchimento.Preencher(it);
                Itens.Add(it);
            }
            #endregion

            #region PAGAMENTOS

            // The returned value is discarded. FabricaFormaPagamento itself adds the payment to
            // Cobranca.Pagamentos or merges it into an existing one.
            foreach (var p in orc.OrcamentoAtivo.ListaPagamento)
            {
                FabricaFormaPagamento(p); //Busca informações das formas de pagamento do financeiro
            }
            #endregion

            Cobranca.Atualizar("Pagamentos");
            //Vendedores
            if (String.IsNullOrWhiteSpace(CodVendedor.Value))
            {
                // The seller is taken from the first budget item with a non-zero seller code, and
                // only when the note has none yet.
                var item = orc.OrcamentoAtivo.ListaItens.Where(i => i.Cod_Vendedor != 0).FirstOrDefault();
                if (item != null)
                {
                    CodVendedor.Value = item.Cod_Vendedor.ToString();
                    daoVendas.preencherVendedor(this);
                }
            }


            //Desconto
            Cobranca.Desconto.Value += orc.OrcamentoAtivo.Desconto;


            // The budget is marked as emitted only after every section was imported. The earlier
            // returns skip this call.
            orc.EmitirOrcamento();
            return true;
        }



        /// <summary>
        /// Builds the sale record from the current note and closes it through orc.VendaFinalizada.
        /// It expects DataAutorizacao to have a value, which CorrigirDetalhesAntesDeEmitir provides
        /// before emission.
        /// </summary>
        public void BaixarOrcamento()
        {
            // IdentificacaoCupom joins the series and number: series 1 and number 123 give
            // "NFE_serie1_123".
            var dadosCupom = new dadosCupom()
            {
                ChaveDeAcesso = this.ChaveAcesso.Value,
                DataHoraEmissao = this.DataAutorizacao.Value.Value,
                Desconto = this.Cobranca.Desconto.Value,
                Total = this.Totais.TotalNota.Value,
                IdentificacaoCupom = "NFE_serie" + this.Serie.Value.ToString() + "_" + this.Numero.Value.ToString(),
                Id_VendaSQL = this.ID.Value,
                XmlVenda = this.XML,
                XmlCancelamento = this.Cancelamento.XmlEvento.Value,
                DataHoraEmissaoCancelamento = this.Cancelamento.DataHoraEmissaoCancelamento.Value,
                JustificativaCancelamento = this.Cancelamento.Justificativa.Value
            };

            // Strips spaces, dots, commas, hyphens and both kinds of slash, so "123.456.789-01"
            // becomes "12345678901".
            var cpfCnpj = Util.ChrTran(this.Destinatario.CpfCnpj.Value, " .,-/\\", "");
            if (!String.IsNullOrWhiteSpace(cpfCnpj))
            {

                // A client with the same document found among sold budgets is reused. Otherwise
                // one is built from the destinatário.
                var cliente = orc.ListarOrcamentosVendidos().Where(o => o.Cliente.CpfCnpj == cpfCnpj).Select(o => o.Cliente).FirstOrDefault();
                if (cliente == null)
                {
                    cliente = new clienteOrc()
                    {
                        Codigo = this.Destinatario.idClienteSQL.ToString(),
                        CpfCnpj = cpfCnpj,
                        Nome = this.Destinatario.NomeRazao.Value,
                        Email = this.Destinatario.Email.Value,
                        Endereco = this.Destinatario.Endereco.Logradouro.Value.Trim(),
                        Numero = this.Destinatario.Endereco.Numero.Value,
                        Complemento = this.Destinatario.Endereco.Complemento.Value,
                        Municipio = this.Destinatario.Endereco.xMunicipio.Value,
                        Bairro = this.Destinatario.Endereco.Bairro.Value,
                        UF = this.Destinatario.Endereco.UF.Value,
                        CEP = this.Destinatario.Endereco.CEP.Value,
                        Telefone = this.Destinatario.Endereco.Telefone.Value
                    };
                    // The type follows the digit count: 11 digits give "pf", and 14 give "pj".
                    if (cliente.CpfCnpj.Length > 11) cliente.Tipo = "pj"; else cliente.Tipo = "pf";
                }

                dadosCupom.Cliente = cliente;
            }

            foreach (var i in this.Itens)
            {
                var ic = new itensCupom()
                {
                    CodBar = i.codigo.Value,
                    Descricao = i.Descricao,
                    Qtd = i.QtdComercial,
                    ValorUnitario = i.ValorComercial,
                    SiglaUnidade = i.UnidadeComercial,
                    Ncm = i.NCM,
                    NcmEx = i.NCMEX,
                    Cest = i.CEST,
                    Aliquota = i.Imposto.IcmsNormal.AliquotaIcms.Value.ToString("00.00"),
                    CstIcms = i.Imposto.Cst_Csons_ICMS.Value,
                    AliquotaPis = i.Imposto.Pis.AliquotaPercentual.Value.ToString("00.00"),
                    CstPis = i.Imposto.Pis.Cst.Value,
                    AliquotaCofins = i.Imposto.Cofins.AliquotaPercentual.Value.ToString("00.00"),
                    CstCofins = i.Imposto.Cofins.Cst.Value,
                    SubTotal = i.Total,
                    Tipo = "M"
                };
                ic.Referencia = i.Referencia; //adicionar a referência nos orçamentos emitidos

                // The seller is attached to each item only when CodVendedor parses as an int.
                if (!String.IsNullOrWhiteSpace(CodVendedor.Value))
                {
                    int nVendedor = 0;
                    if (int.TryParse(CodVendedor.Value, out nVendedor))
                    {
                        ic.Cod_Vendedor = nVendedor;
                        ic.Vendedor_Nome = NomeVendedor.Value;
                    }
                }

                // Text found between the ID markers is removed from the note item's own Obs, which
                // changes the item, and is stored in CampoLivre with the marker tags stripped.
                if (i.Obs != null && i.Obs.Contains("<ID>"))
                {
                    var CampoLivre = Util.StrExtract(i.Obs, "<ID>", "</ID>");
                    if (!String.IsNullOrWhiteSpace(CampoLivre))
                    {
                        i.Obs = i.Obs.Replace(CampoLivre, "");
                        ic.CampoLivre =  CampoLivre.Replace("<ID>", "").Replace("</ID>", "");
                    }

                }

                ic.Obs = i.Obs;

                dadosCupom.ListaItens.Add(ic);
            }

            foreach (var item in this.Cobranca.Pagamentos)
            {
                int nIdFormaPagto = 0;
                // Payments whose CodForma does not parse as an int are left out of the record. A
                // code such as "03" parses to 3.
                if (!int.TryParse(item.CodForma, out nIdFormaPagto)) continue;

                var pag = new pagOrc()
                {
                    Codigo = nIdFormaPagto,
                    CodigoInterno = nIdFormaPagto,
                    Descricao = item.Descricao,
                    ValorPago = item.Valor,
                    Obs = item.Obs,
                    TipoPagamento = item.TipoPagamento
                };

                dadosCupom.ListaPagamento.Add(pag);
            }

            orc.VendaFinalizada(true, dadosCupom);
        }

        /// <summary>
        /// Fabrica o produto da nota a partir dos dados do aplicativo de vendas
        /// </summary>
        /// <param name="io"></param>
        /// <returns></returns>
        private nfeItem FabricaItemVenda(itensOrc io)
        {
            // The product is registered from the budget data before the item is filled. The rate
            // is prefixed with "0" and parsed with the invariant culture, so "18.00" becomes 18,
            // and a parse failure gives 0.
            if (!String.IsNullOrWhiteSpace(io.Aliquota))
            {
                decimal aliquota = 0;
                decimal.TryParse("0" + io.Aliquota, NumberStyles.Any, CultureInfo.InvariantCulture, out aliquota);

                daoMercadorias.CadastrarNovaMercadoria(io.CodBar, io.Descricao, io.ValorUnitario, io.Tipo, io.SiglaUnidade, aliquota, io.CstIcms, io.Ncm);
            }
            else
            {
                daoMercadorias.CadastrarNovaMercadoria(io.CodBar, io.Descricao, io.ValorUnitario, io.Tipo, io.SiglaUnidade, null, io.CstIcms, io.Ncm);
            }
            var nItem = new nfeItem(this);
            nItem.CalculoAutomatico.Value = true;
            // The product data is loaded first. Then the budget's quantity, unit price and, when
            // present, description replace the loaded values.
            daoItensNFe.preencherItem(io.CodBar, nItem);
            nItem.QtdComercial = io.Qtd;
            nItem.ValorComercial = io.ValorUnitario;
            if (!String.IsNullOrEmpty(io.Descricao)) nItem.Descricao = io.Descricao;


            //ICMS
            if (!String.IsNullOrEmpty(io.Aliquota) || !String.IsNullOrEmpty(io.CstIcms))
            {
                if (io.Tipo.ToUpper() == "S" || io.Tipo == "9")
                {
                    ntClass.Forms.Message_Box.Error("Não é permitido informar um serviço em uma NF-e: " + io.CodBar.Trim() + " - " + io.Descricao.Trim(), "Erro", false);
                    return null;
                }

                var icmsValor = 0.00M;
                decimal.TryParse("0" + io.Aliquota, NumberStyles.Any, CultureInfo.InvariantCulture, out icmsValor);
                String icmsCst = io.CstIcms ?? "";
                // Looks for an active ICMS rate with the same value and the same CST, both sides
                // zero-padded to three characters, so "60" matches "060".
                var aliq = daoAliquotas.ListaAliquotas().Where(p => p.Valor == icmsValor && p.cst.Trim().PadLeft(3, '0') == icmsCst.Trim().PadLeft(3, '0') && p.tipo.EndsWith("ICMS") && !p.inativa).FirstOrDefault();
                if (aliq == null)
                {
                    //Busca uma alíquota com CST equivalente
                    String cstEquivalente = "";
                    // Maps to a substitute CST: endings 60 go to 500, blank or "000" go to 102,
                    // and endings 40 or 41 go to 300. Any other CST leaves the substitute empty,
                    // which can never equal a padded three-character CST, so the lookup returns
                    // null. For example, CST "060" at 18 with no match is retried as "500" at 18.
                    if (icmsCst.EndsWith("60")) cstEquivalente = "500"; // ST
                    else if (string.IsNullOrWhiteSpace(icmsCst) || icmsCst.Equals("000")) cstEquivalente = "102"; // sem imposto
                    else if (icmsCst.EndsWith("40") || icmsCst.EndsWith("41")) cstEquivalente = "300"; //Imunidade

                    aliq = daoAliquotas.ListaAliquotas().Where(p => p.Valor == icmsValor && p.cst.Trim().PadLeft(3, '0') == cstEquivalente && p.tipo.EndsWith("ICMS") && !p.inativa).FirstOrDefault();
                }

                if (aliq == null || aliq.inativa)
                {
                    // When no rate is found, the item keeps the taxes loaded by preencherItem
                    // after the message.
                    MessageBox.Show("Alíquota de " + icmsValor.ToString() + " % de ICMS, CST " + icmsCst + " não cadastrada. Será usada a alíquota padrão", "Importação de orçamento", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    nItem.Imposto.Cst_Csons_ICMS.Value = aliq.cst;
                    // The CST is always taken from the rate found, but the ICMS rate is copied
                    // only for regimes 2 or 3.
                    if (Emitente.RegimeTributario.Value.InList(2, 3)) nItem.Imposto.IcmsNormal.AliquotaIcms.Value = icmsValor;
                }


            }

            //PIS
            if (!String.IsNullOrEmpty(io.CstPis))
            {
                // The PIS rate is replaced only when it parses. An unparsable rate keeps the value
                // already on the item, while the CST is still set.
                nItem.Imposto.Pis.Cst.Value = io.CstPis;
                decimal result = 0;
                if (decimal.TryParse(io.AliquotaPis, NumberStyles.Any, CultureInfo.InvariantCulture, out result)) nItem.Imposto.Pis.AliquotaPercentual.Value = result;

            }
            //Cofins
            if (!String.IsNullOrEmpty(io.CstCofins))
            {
                nItem.Imposto.Cofins.Cst.Value = io.CstCofins;
                decimal result = 0;
                if (decimal.TryParse(io.AliquotaCofins, NumberStyles.Any, CultureInfo.InvariantCulture, out result)) nItem.Imposto.Cofins.AliquotaPercentual.Value = result;
            }
            nItem.Desconto = io.Desconto;

            // A budget type of "4" marks own production. A non-numeric type parses to 0 and leaves
            // the flag as it was.
            int tipo = 0;
            int.TryParse(io.Tipo, out tipo);
            if (tipo == 4) nItem.ProducaoPropria = true;
            if (!String.IsNullOrEmpty(io.Ncm))
            {
                nItem.NCM = io.Ncm;
                if (!String.IsNullOrEmpty(io.NcmEx)) nItem.NCMEX = io.NcmEx;
            }
            if (!String.IsNullOrEmpty(io.Cest))
            {
                nItem.CEST = io.Cest;
            }

            // The budget note is appended to the existing note text directly, with no separator.
            nItem.Obs = (nItem.Obs ?? "").Trim() + io.Obs.Trim();
            return nItem;
        }



        /// <summary>
        /// Fabrica a forma de pagamento da nota a partir dos dados do aplicativo de vendas
        /// </summary>
        /// <param name="pg"></param>
        /// <returns></returns>
        private nfePagamento FabricaFormaPagamento(pagOrc pg)
        {
            // Resolves the form code first from the description, which overrides CodigoInterno
            // when found, then from the budget's own code. A result of zero or less returns null,
            // and no payment is created.
            nfePagamento fp = null;

            int CodigoInterno = pg.CodigoInterno;
            if (!String.IsNullOrWhiteSpace(pg.Descricao))
            {
                var forma = daoFormasPgto.BuscaFormaPagamento(pg.Descricao.Trim());
                //A descrição no orçamento é a mesma descrição usada no BD de Venda
                if (forma != null) CodigoInterno = forma.CodForma;
            }


            if (!(CodigoInterno > 0)) return null;


            // Matches an existing payment by code, ignoring leading zeros: "03" trims to "3" and
            // matches code 3.
            fp = Cobranca.Pagamentos.Where(p => p.CodForma.Trim().TrimStart(new char[] { '0' }) == CodigoInterno.ToString()).FirstOrDefault();
            if (fp == null) //Não achou a forma de pagamento na lista de pagamento
            {
                // An unknown code returns null. Otherwise a new payment is built from the form's
                // settings and added to the note.
                var fpg = daoFormasPgto.BuscaFormaPagamento(CodigoInterno);
                if (fpg == null) return null;
                fp = new nfePagamento();
                fp.CodForma = fpg.CodForma.ToString();
                fp.TipoPagamento = fpg.TipoFormaPagamento;
                fp.Bandeira = "";
                fp.BuscaAdmCDC(fpg.CodAdmCDC);
                fp.Tef = fpg.tef;
                fp.Divida = fpg.divida;
                fp.Troca = fpg.troca;
                Cobranca.Pagamentos.Add(fp);

            }
            // Values accumulate, so two budget payments of 50 and 30 with the same form become one
            // payment of 80.
            fp.Valor += pg.ValorPago;

            fp.Obs = (fp.Obs ?? "").Trim() + pg.Obs.Trim();
            return fp;
        }

        /// <summary>
        /// Rateia o valor do Desconto informado entre os itens
        /// </summary>
        public void RatearDesconto()
        {
            // Each item's share is its total over the sum of totals. When that sum is zero, the
            // share is its quantity over the sum of quantities, and when that is zero too, every
            // item gets an equal share. Each share is rounded to two places with decimal.Round's
            // default to-even rule.
            var tDesconto = Cobranca.Desconto.Value;
            var tTotal = Itens.Sum(t => t.total.Value);
            var tQtd = Itens.Sum(t => t.qtdComercial.Value);
            var tI = Itens.Count;
            decimal percInc = 0;
            foreach (var i in Itens)
            {
                if (tTotal > 0) percInc = i.total.Value / tTotal;
                else if (tQtd > 0) percInc = i.qtdComercial.Value / tQtd;
                else if (tI > 0) percInc = 1m / tI;

                // Every share is computed from the full discount, while tDesconto tracks what is
                // still left to assign.
                var nValorRateio = decimal.Round(Cobranca.Desconto.Value * percInc, 2);
                i.descontoRateio.Value = nValorRateio;
                tDesconto -= nValorRateio;
            }
            //Se estiver faltando alguma fração de arredondamento, completa o valor no produto de maior valor
            if (tDesconto != 0.00M)
            {
                var it = Itens.OrderByDescending(t => t.total.Value).FirstOrDefault();
                if (it != null) it.descontoRateio.Value += tDesconto;
            }

            Totais.Atualizar();
        }

        /// <summary>
        /// Rateia o Valor total do frete entre os itens
        /// </summary>
        public void RatearFrete()
        {
            // Uses the same share and rounding scheme as RatearDesconto, applied to the freight
            // value.
            var tFrete = Transporte.ValorFrete.Value;
            var tTotal = Itens.Sum(t => t.total.Value);
            var tQtd = Itens.Sum(t => t.qtdComercial.Value);
            var tI = Itens.Count;
            decimal percInc = 0;
            foreach (var i in Itens)
            {
                if (tTotal > 0) percInc = i.total.Value / tTotal;
                else if (tQtd > 0) percInc = i.qtdComercial.Value / tQtd;
                else if (tI > 0) percInc = 1m / tI;

                var nValorRateio = decimal.Round(Transporte.ValorFrete.Value * percInc, 2);
                // When the rounded share already equals the item's freight, the item's
                // Atualizar("Rateio") is called instead of assigning the same value again.
                if (i.freteRateio.Value != nValorRateio)
                    i.freteRateio.Value = nValorRateio;
                else
                    i.Atualizar("Rateio");
                tFrete -= nValorRateio;
            }
            //Se estiver faltando alguma fração de arredondamento, completa o valor no produto de maior valor
            if (tFrete != 0.00M)
            {
                var it = Itens.OrderByDescending(t => t.total.Value).FirstOrDefault();
                if (it != null) it.freteRateio.Value += tFrete;
            }

            Totais.Atualizar();
        }

        /// <summary>
        /// Rateia o Valor total do seguro entre os itens
        /// </summary>
        public void RatearSeguro()
        {
            // Uses the same share, rounding and remainder scheme as RatearDesconto, applied to the
            // insurance value.
            var tSeguro = Transporte.Seguro.Value;
            var tTotal = Itens.Sum(t => t.total.Value);
            var tQtd = Itens.Sum(t => t.qtdComercial.Value);
            var tI = Itens.Count;
            decimal percInc = 0;
            foreach (var i in Itens)
            {
                if (tTotal > 0) percInc = i.total.Value / tTotal;
                else if (tQtd > 0) percInc = i.qtdComercial.Value / tQtd;
                else if (tI > 0) percInc = 1m / tI;

                var nValorRateio = decimal.Round(Transporte.Seguro.Value * percInc, 2);
                i.seguroRateio.Value = nValorRateio;
                tSeguro -= nValorRateio;
            }
            //Se estiver faltando alguma fração de arredondamento, completa o valor no produto de maior valor
            if (tSeguro != 0.00M)
            {
                var it = Itens.OrderByDescending(t => t.total.Value).FirstOrDefault();
                if (it != null) it.seguroRateio.Value += tSeguro;
            }

            Totais.Atualizar();
        }

        /// <summary>
        /// Rateia o Valor total de Outras Despesas entre os itens
        /// </summary>
        public void RatearOutrasDespesas()
        {
            // Uses the same share, rounding and remainder scheme as RatearDesconto, applied to the
            // other-expenses value.
            var tDespesas = Transporte.Despesas.Value;
            var tTotal = Itens.Sum(t => t.total.Value);
            var tQtd = Itens.Sum(t => t.qtdComercial.Value);
            var tI = Itens.Count;
            decimal percInc = 0;
            foreach (var i in Itens)
            {
                if (tTotal > 0) percInc = i.total.Value / tTotal;
                else if (tQtd > 0) percInc = i.qtdComercial.Value / tQtd;
                else if (tI > 0) percInc = 1m / tI;

                var nValorRateio = decimal.Round(Transporte.Despesas.Value * percInc, 2);
                i.outrasDespesasRateio.Value = nValorRateio;
                tDespesas -= nValorRateio;
            }
            //Se estiver faltando alguma fração de arredondamento, completa o valor no produto de maior valor
            if (tDespesas != 0.00M)
            {
                var it = Itens.OrderByDescending(t => t.total.Value).FirstOrDefault();
                if (it != null) it.outrasDespesasRateio.Value += tDespesas;
            }

            Totais.Atualizar();
        }

        #region PreenchimentoAutomatico
        /// <summary>
        /// Classe que faz e gerencia o autopreenchimento dos campos do nfeItens
        /// </summary>
        public class AutoPreenchimento
        {
            /// <summary>
            /// Holds the parent note so that the defaults can read its UFs, type, purpose and tax
            /// regime. It is created in the ntNFe constructor.
            /// </summary>
            private ntNFe nfe;
            /// <summary>
            /// Stays null until the caller picks a fiscal operation. Preencher works without it,
            /// but Atualizar(bool) reads its members directly, so it must be set before that call.
            /// </summary>
            public JetLojaDAL.DAL.daoOperacoesFiscais.Operacao OperacaoFiscal = null;
            public AutoPreenchimento(ntNFe Nfe)
            {
                nfe = Nfe;
            }

            public void Preencher(nfeItem item)
            {
                // Both UFs are required, because the default rules depend on comparing them. When
                // one is missing, a short notice is shown and the item is left untouched.
                if (String.IsNullOrWhiteSpace(nfe.Emitente.Endereco.UF.Value))
                {
                    WaitWindow.NoWait("Preencher UF do Emitente", 5);
                    return;
                }
                if (String.IsNullOrWhiteSpace(nfe.Destinatario.Endereco.UF.Value))
                {
                    WaitWindow.NoWait("Preencher UF do Destinatário", 5);
                    return;
                }


                // Items whose CFOP ends in 929 are returned unchanged, with no group and no
                // default rules applied.
                if (item.CFOP.EndsWith("929")) return;  //a condição de CFOP 929 é especial e é baixa estoque mesmo que pareça uma venda
                JetLojaDAL.DAL.daoOperacoesFiscais.OperacaoGrupo grupoFiscal = null;

                if (OperacaoFiscal != null)
                {
                    // The operation's group is matched by the item's fiscal group id. A non-fuel
                    // item (blank ANP code) with an ST CST of "60", "060" or "500" falls back to
                    // the group whose name contains "com ST".
                    grupoFiscal = OperacaoFiscal.Grupos.Where(g => g.id_GrupoFiscal == item.id_GrupoFiscal).FirstOrDefault();

                    if (grupoFiscal == null && String.IsNullOrWhiteSpace(item.Codigo_ANP))
                    {
                        //Itens com ST usam o grupo fiscal "com ST"
                        if (item.Imposto.Cst_Csons_ICMS.Value.InList("60", "060", "500")) grupoFiscal = OperacaoFiscal.Grupos.Where(g => g.GrupoFiscal.GrupoFiscal.Contains("com ST")).FirstOrDefault();
                    }


                    if (grupoFiscal != null) PreencherGrupoFiscal(item, grupoFiscal);
                }


                #region PADRAO

                // The default rules run when there is no operation or no matching group.
                // Same-state and interstate notes use separate rule sets.
                if (grupoFiscal == null)
                {
                    if (nfe.Emitente.Endereco.UF.Value == nfe.Destinatario.Endereco.UF.Value)
                        ItemPadrao_DentroDoEstado(item);
                    else
                        ItemPadrao_ForaDoEstado(item);
                }

                #endregion
            }

            /// <summary>
            /// Each group value is applied only when it is present: non-blank strings, and numbers
            /// of zero or more. A negative number therefore keeps the item's current value.
            /// </summary>
            private void PreencherGrupoFiscal(nfeItem item, JetLojaDAL.DAL.daoOperacoesFiscais.OperacaoGrupo grupoFiscal)
            {
                if (grupoFiscal == null) return;
                if (!String.IsNullOrWhiteSpace(grupoFiscal.CFOP))
                {
                    if (item.cFOP.Value == "5929" || item.cFOP.Value == "6929")
                        if (grupoFiscal.CFOP != "5929" || grupoFiscal.CFOP != "6929")
                            item.MovimentaEstoque.Value = false;
                    item.cFOP.Value = grupoFiscal.CFOP;
                }
                // Regimes 2 or 3 take the group's ICMS CST, rate and base reduction. Regimes 1 or
                // 4 take the CSOSN and credit rate. The ST, IPI, PIS and COFINS values below apply
                // whatever the regime.
                if (nfe.Emitente.RegimeTributario.Value.InList(2, 3))
                {
                    if (!String.IsNullOrWhiteSpace(grupoFiscal.ICMS_CST))
                    {
                        item.Imposto.Cst_Csons_ICMS.Value = grupoFiscal.ICMS_CST;
                        if (grupoFiscal.ICMS_Aliq >= 0) item.Imposto.IcmsNormal.AliquotaIcms.Value = grupoFiscal.ICMS_Aliq;
                        if (grupoFiscal.ICMS_ReduBC >= 0) item.Imposto.IcmsNormal.PorcentagemReducaoBcIcms.Value = grupoFiscal.ICMS_ReduBC;
                    }
                }
                if (nfe.Emitente.RegimeTributario.Value.InList(1, 4))
                {
                    if (!String.IsNullOrWhiteSpace(grupoFiscal.Simples_CSOSN))
                    {
                        item.Imposto.Cst_Csons_ICMS.Value = grupoFiscal.Simples_CSOSN;
                        if (grupoFiscal.Simples_Aliq_Cred >= 0) item.Imposto.IcmsSimples.AliquotaCreditoSimples.Value = grupoFiscal.Simples_Aliq_Cred;
                    }
                }

                if (grupoFiscal.ICMS_ST_Aliq >= 0) item.Imposto.Icms_ST.AliqIcms_ST.Value = grupoFiscal.ICMS_ST_Aliq;
                if (grupoFiscal.ICMS_ST_IVA >= 0) item.Imposto.Icms_ST.MvaAjustada.Value = grupoFiscal.ICMS_ST_IVA;
                if (grupoFiscal.ICMS_ST_ReduBC >= 0) item.Imposto.Icms_ST.PorcentagemReducaoBcIcms_ST.Value = grupoFiscal.ICMS_ST_ReduBC;

                if (!string.IsNullOrWhiteSpace(grupoFiscal.IPI_CST))
                {
                    item.Imposto.Ipi.Cst.Value = grupoFiscal.IPI_CST;
                    if (grupoFiscal.IPI_Aliq >= 0) item.Imposto.Ipi.Aliquota.Value = grupoFiscal.IPI_Aliq;
                    if (!String.IsNullOrWhiteSpace(grupoFiscal.IPI_Enquad)) item.Imposto.Ipi.CodEnquad.Value = grupoFiscal.IPI_Enquad;
                }

                if (!string.IsNullOrWhiteSpace(grupoFiscal.PIS_CST))
                {
                    item.Imposto.Pis.Cst.Value = grupoFiscal.PIS_CST;
                    if (grupoFiscal.PIS_Aliq >= 0) item.Imposto.Pis.AliquotaPercentual.Value = grupoFiscal.PIS_Aliq;
                }

                if (!string.IsNullOrWhiteSpace(grupoFiscal.COFINS_CST))
                {
                    item.Imposto.Cofins.Cst.Value = grupoFiscal.COFINS_CST;
                    if (grupoFiscal.COFINS_Aliq >= 0) item.Imposto.Cofins.AliquotaPercentual.Value = grupoFiscal.COFINS_Aliq;
                }

                if (!String.IsNullOrWhiteSpace(grupoFiscal.InformacaoAd))
                {
                    // Group information is appended after a ";" when the item already has text:
                    // "A" plus "B" gives "A;B".
                    if (!String.IsNullOrWhiteSpace(item.informacoesAdicionais.Value)) item.informacoesAdicionais.Value += ";";
                    item.informacoesAdicionais.Value += grupoFiscal.InformacaoAd;
                }

            }


            /// <summary>
            /// For outgoing normal notes, a nine-character ANP code selects the fuel CFOP.
            /// Otherwise own production and the ICMS CST choose the CFOP. The return rules that
            /// follow are a separate check, and only one of them can match a given note.
            /// </summary>
            private void ItemPadrao_DentroDoEstado(nfeItem item)
            {
                #region VENDA DENTRO DO ESTADO

                //Venda, Normal
                if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Finalidade.Value == nfeFinalidade.Normal)
                {
                    if (item.Codigo_ANP.Length == 9) //COMBUSTIVEIS
                        item.cFOP.Value = "5656";
                    else
                    {
                        //Material próprio
                        if (item.ProducaoPropria)
                        {
                            if (item.Imposto.Cst_Csons_ICMS.Value.InList("10", "201", "202"))
                                item.cFOP.Value = "5401";
                            else
                                item.cFOP.Value = "5101";
                        }
                        //Material de Terceiros
                        else
                        {
                            if (item.Imposto.Cst_Csons_ICMS.Value.InList("60", "500"))
                                item.cFOP.Value = "5405";
                            else if (item.Imposto.Cst_Csons_ICMS.Value.InList("10", "201", "202"))
                                item.cFOP.Value = "5403";
                            else
                                item.cFOP.Value = "5102";
                        }
                    }
                }

                #endregion

                #region DEVOLUÇÃO - EMITIDA

                // For outgoing returns, the CFOP depends on whether the item carries ST. Under
                // regimes 1 or 4 the CSOSN is also replaced.
                if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Finalidade.Value == nfeFinalidade.Devolução)
                {
                    //Com ST
                    if (item.Imposto.Cst_Csons_ICMS.Value.InList("60", "500"))
                    {
                        item.cFOP.Value = "5411";
                        //Simples Nacional
                        if (nfe.Emitente.RegimeTributario.Value.InList(1, 4)) item.Imposto.Cst_Csons_ICMS.Value = "400";
                    }

                    //Sem ST
                    else
                    {
                        item.cFOP.Value = "5202";
                        //Simples Nacional
                        if (nfe.Emitente.RegimeTributario.Value.InList(1, 4)) item.Imposto.Cst_Csons_ICMS.Value = "900";
                    }
                }

                #endregion
                #region DEVOLUÇÃO - RECEBIDA
                //Material Próprio
                else if (nfe.Tipo.Value == nfeTipoDoc.Entrada && nfe.Finalidade.Value == nfeFinalidade.Devolução)
                {
                    if (item.ProducaoPropria)
                    {
                        item.cFOP.Value = "1201";
                    }
                    //Material de Terceiros
                    else
                    {
                        item.cFOP.Value = "1202";
                    }


                }

                #endregion
                else if (nfe.Tipo.Value == nfeTipoDoc.Entrada)
                {
                    //Entradas
                }

            }

            /// <summary>
            /// Mirrors the same-state rules for interstate notes, without the fuel branch. Only
            /// outgoing notes get a CFOP here, and incoming notes are left unchanged.
            /// </summary>
            private void ItemPadrao_ForaDoEstado(nfeItem item)
            {

                #region VENDA FORA DO ESTADO

                //Venda, Normal
                if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Finalidade.Value == nfeFinalidade.Normal)
                {
                    //Material próprio
                    if (item.ProducaoPropria)
                    {
                        if (item.Imposto.Cst_Csons_ICMS.Value.InList("10", "201", "202"))
                            item.cFOP.Value = "6401";
                        else
                            item.cFOP.Value = "6101";
                    }
                    //Material de Terceiros
                    else
                    {
                        if (item.Imposto.Cst_Csons_ICMS.Value.InList("60", "500"))
                            item.cFOP.Value = "6404";
                        else if (item.Imposto.Cst_Csons_ICMS.Value.InList("10", "201", "202"))
                            item.cFOP.Value = "6403";
                        else
                            item.cFOP.Value = "6102";
                    }
                }

                #endregion

                #region DEVOLUÇÃO - EMITIDA

                if (nfe.Tipo.Value == nfeTipoDoc.Saída && nfe.Finalidade.Value == nfeFinalidade.Devolução)
                {
                    //Com ST
                    if (item.Imposto.Cst_Csons_ICMS.Value.InList("60", "500"))
                    {
                        item.cFOP.Value = "6411";
                        //Simples Nacional
                        if (nfe.Emitente.RegimeTributario.Value.InList(1, 4)) item.Imposto.Cst_Csons_ICMS.Value = "400";
                    }

                    //Sem ST
                    else
                    {
                        item.cFOP.Value = "6202";
                        //Simples Nacional
                        if (nfe.Emitente.RegimeTributario.Value.InList(1, 4)) item.Imposto.Cst_Csons_ICMS.Value = "900";
                    }
                }
                #endregion
                else
                if (nfe.Tipo.Value == nfeTipoDoc.Entrada)
                {
                    //Entradas

                }
            }



            /// <summary>
            /// Atualiza os campos da NFe com base na Operação Fiscal (se houver)
            /// </summary>
            /// <param name="AlterarItens">True: Realiza as alterações de Autopreenchimento nos CFOPs, CSTs, Alq de cada item da NF. False: Realiza apenas nos campos do Tipo de documento, Finalidade, Destino da Operação e Natureza da Operação</param>
            public void Atualizar(bool AlterarItens)
            {
                if (OperacaoFiscal.Tipo != -1) nfe.Tipo.Value = (nfeTipoDoc)OperacaoFiscal.Tipo;
                if (OperacaoFiscal.Finalidade != -1) nfe.Finalidade.Value = (nfeFinalidade)OperacaoFiscal.Finalidade;
                if (OperacaoFiscal.Destino != -1) nfe.DestinoOperacao.Value = (nfeDestino)OperacaoFiscal.Destino;
                nfe.NaturezaOperacao.Value = OperacaoFiscal.OperacaoFiscal;

                // When asked, Preencher runs again for every item. This can replace CFOPs and
                // taxes that were edited by hand.
                if (AlterarItens)
                {
                    foreach (var i in nfe.Itens)
                    {
                        Preencher(i);
                    }
                }
            }
        }
        #endregion
    }
}
