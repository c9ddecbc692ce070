/*
 * Drives a shared NFeIntegrator for electronic invoice (NF-e) work: authorizing notes, re-checking
 * their status, cancelling, sending correction letters, voiding numbers and updating the
 * certificate chain. Start creates the integrator on a separate thread. Every NF-e operation first
 * calls Checkup, which retries a failed creation or, after asking the user, recreates the
 * integrator, and gives up with false when there is still none. Each operation then reconfigures
 * the same static instance (system key, environment, output folder, parameters), calls it, shows
 * any XSD validation errors and copies the returned status, protocol and XML onto the ntNFe passed
 * in. Exceptions during authorization and cancellation fall back to VerificarStatus_NFeEmitida to
 * learn the note's real state.
 */
using FennoTra.Class;
using WelroRelDAL;
using System;
using Vinco.iContNFe.NFeIntegratorInterOp;
using Vinco.iContNFe.NFeIntegratorInterOp.Interface;
using System.Globalization;
using System.IO;
using NtClass.Code;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Linq;
using ntClass.Forms;

namespace FennoTra
{
    public class Vinco
    {
        /// <summary>
        /// The one integrator every operation uses. It stays null until InstanciarVinco finishes
        /// without an exception, and InstanciarVinco sets it back to null when it starts, so
        /// callers see either no integrator or a fully started one.
        /// </summary>
        private static NFeIntegrator oNFe = null;
        /// <summary>
        /// Thread created by Start. It is only assigned there, so Start must have run before
        /// Checkup reaches the branch that tests IsAlive.
        /// </summary>
        private static Thread ThreadVinco;
        /// <summary>
        /// Set when the last InstanciarVinco threw, so that the next Checkup retries the creation
        /// at once on the calling thread.
        /// </summary>
        private static bool ThreadFalhou = false;

        /// <summary>
        /// Returns whether the shared integrator is usable, trying to get one if it is not. A
        /// failed earlier creation is retried synchronously. If the integrator is still null, as
        /// happens while the start-up thread is still working, the user is asked whether to
        /// restart. On yes, the start-up thread is aborted if it is alive and creation runs on the
        /// caller's thread. Answering no just returns false.
        /// </summary>
        public static bool Checkup()
        {
            if (ThreadFalhou)
                InstanciarVinco();
            if (oNFe == null)
            {
                if (ntClass.Forms.Message_Box.SN("Integrador Vinco ainda não está pronto. Tentar reiniciar o processo", "Vinco.NFeIntegrator", System.Windows.Forms.MessageBoxDefaultButton.Button2))
                {
                    // Checked again because the start-up thread may have finished while the
                    // question was on screen; in that case nothing is restarted.
                    if (oNFe == null)
                    {
                        if (ThreadVinco.IsAlive)
                            ThreadVinco.Abort();
                        InstanciarVinco();
                    }
                }
            }
            return (oNFe != null);
        }

        /// <summary>
        /// Runs creation on its own thread so the caller does not wait for the integrator's Start.
        /// Operations called in the meantime find oNFe null and go through Checkup's prompt.
        /// </summary>
        public static void Start()
        {
            ThreadVinco = new Thread(() => InstanciarVinco());
            ThreadVinco.Start();
        }
        /// <summary>
        /// Builds and starts a new integrator and publishes it in oNFe only on success. It runs on
        /// the start-up thread or, when called from Checkup, on the caller's thread.
        /// </summary>
        private static void InstanciarVinco()
        {
            ThreadFalhou = false;
            oNFe = null;
            // The emitter CNPJ is passed through ChrTran with the listed punctuation characters.
            // When non-blank, it gets a trailing backslash so it becomes its own subfolder of the
            // cache path, giving each emitter a separate cache. A blank CNPJ puts CacheFolderNFe
            // directly under the base folder.
            var cnpj = NtClass.Code.Util.ChrTran(WelroRelDAL.ParametrosSQL.Emitente.Cnpj.Valor, " .,/\\-", "");
            if (!string.IsNullOrWhiteSpace(cnpj))
                cnpj += "\\";

            string Vinco_CacheFolderNFe = $@"C:\NtDir\Vinco\{cnpj}CacheFolderNFe";

            if (!Directory.Exists(Vinco_CacheFolderNFe))
                Directory.CreateDirectory(Vinco_CacheFolderNFe);

            // The company config is looked for first in ..\Comum and then in the current
            // directory. Both are relative paths, so the result depends on the process's current
            // directory. If neither file exists, nothing is copied.
            string Empresa_config = "";
            if (File.Exists(@"..\Comum\Empresa.config"))
                Empresa_config = @"..\Comum\Empresa.config";
            else if (File.Exists("Empresa.config"))
                Empresa_config = "Empresa.config";

            if (!string.IsNullOrWhiteSpace(Empresa_config))
            {
                try
                {
                    // Any old copy is deleted first because File.Copy without overwrite fails when
                    // the target exists. Any exception from the delete or the copy is swallowed,
                    // and creation goes on without a fresh copy.
                    if (File.Exists(Vinco_CacheFolderNFe + "\\Empresa.config"))
                        File.Delete(Vinco_CacheFolderNFe + "\\Empresa.config");
                    File.Copy(Empresa_config, Vinco_CacheFolderNFe + "\\Empresa.config");
                }
                catch (Exception)
                {
                }
            }

            DefinirHeranca();
            NFeIntegrator NF;
            try
            {
                // Instancia o Integrador - Declaração e criação do objeto é feita assim mesmo, com as instancias separadas.
                NF = new NFeIntegrator();
                NF.CacheFolder = Vinco_CacheFolderNFe;
                NF.DebugLog = Configuracoes.Vinco_LOG;
                NF.Contingencia = false;
                NF.Throwable = true;
                NF.WebServiceRes = "preprod{0}.vinco.com.br";
                NF.SalvarXmlSemUTF8 = true;
                NF.Start();
                // Only now is the integrator made visible, after its Start returned; an exception
                // anywhere in this try leaves oNFe null.
                oNFe = NF;
            }
            catch (Exception erro)
            {
                // Marks the failure for Checkup's next call, logs the whole exception and shows a
                // short notice instead of rethrowing.
                ThreadFalhou = true;
                NtClass.Login.Log(erro.ToString(), "InstanciarVinco");
                ntClass.Forms.WaitWindow.NoWait("Falha ao instanciar Vinco.NFeIntegrator()", 5);
            }       
        }

        /// <summary>
        /// Environment passed as the first SetEnvironment argument. A note whose Modelo is "HO"
        /// runs as Homologacao (2); anything else runs as Producao (1).
        /// </summary>
        public enum Ambiente { Producao = 1, Homologacao = 2 }
        /// <summary>
        /// Sends the note identified by nfe.ID for authorization and copies the outcome onto nfe.
        /// Returns true only when the returned status is 100, with pdfPath set if a PDF is found in
        /// the day folder. Any other status returns false after showing the authority's message. An
        /// exception makes it re-query the note's status and return that result instead, so a note
        /// authorized despite the error still counts.
        /// </summary>
        public static bool Emitir_NFe(ntNFe nfe, out string pdfPath)
        {
            Vinco.Ambiente eAmbiente = Vinco.Ambiente.Producao;
            if (nfe.Modelo == "HO")
                eAmbiente = Vinco.Ambiente.Homologacao;

            // Cleared up front so every false return leaves an empty path.
            pdfPath = "";
            try
            {
                if (!Checkup()) return false;
                
                // The shared instance is reconfigured on every call, since any other operation may
                // have changed its connection, key, environment and folders in between.
                oNFe.AlterarStringDeConexaoDaFonteDeDados("Retaguarda", WelroRelSQL.OdbcStringConnection());
                oNFe.SetIdKeySistema("VINCO_SYSTEM_KEY_NFE");
                oNFe.SetEnvironment((int)eAmbiente, 1, (int)nfe.Finalidade.Value, 1);
                oNFe.SetTipoNota((int)nfe.Tipo.Value);
                string sAno, sDia;
                IRetornoAutorizar oRetorno;
                IErroXSD[] oRetornoError;

                // Output goes into a month folder and then a day folder. The month folder is the
                // year and month as six digits, and the day is padded to two digits, so day 5
                // gives "05". Homologation output goes to one fixed tree without the Autorizada
                // level, and the cancel, correction and void operations use that same tree.
                sAno = DateTime.Now.Date.ToString("yyyyMM");
                sDia = DateTime.Now.Day.ToString("00");
                if (eAmbiente == Vinco.Ambiente.Homologacao)
                    oNFe.EnderecoAutorizada = Path.Combine(@"C:\NtDir\NFe_Homologacao\", sAno, sDia);
                else
                    oNFe.EnderecoAutorizada = Path.Combine(Configuracoes.DiretorioXML.Valor, "Autorizada", sAno, sDia);
                // The PDF path below is looked up in this folder, so it has to exist before the
                // call.
                if (!Directory.Exists(oNFe.EnderecoAutorizada)) Directory.CreateDirectory(oNFe.EnderecoAutorizada);

                oNFe.SetNumeroCopias(1);
                oNFe.PrintToDefaultPrinter = false;

                // Parameters are cleared before the note's ID is added, so nothing left on the
                // shared instance by an earlier operation goes along with this one.
                oNFe.ClearParams();
                /// Adiciona a chave da Nota Fiscal, onde se pode obter todo o restante das informações. 
                oNFe.AddParams(nfe.ID.Value.ToString());
                /// Autorização de NFe na SEFAZ
                oRetorno = oNFe.Autorizar();
                /// retorna os erros apresentados na validação do xsd
                oRetornoError = oNFe.GetErroXSD();
                /// Caso haja erros apresentados no retorno do nosso metodo de validação é obrigatorio exibilos?
                if (oRetornoError != null && oRetornoError.Length > 0)
                {
                    // Each XSD error gets its own modal box. Processing continues afterwards, so
                    // the status below is read whatever the validation said.
                    for (int i = 0; i < oRetornoError.Length; ++i)
                    {
                        MessageBox.Show(oRetornoError[i].Descricao, oRetornoError[i].Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Stored before branching, so a rejected or pending note also keeps the status the
                // authority returned.
                nfe.cod_sit.Value = oRetorno.cStat;
                if (oRetorno.cStat == 100)
                {
                    nfe.ChaveAcesso.Value = oRetorno.ChaveNFe;
                    DateTime dtData;
                    // If DataRecebimento does not match this exact format, the authorization
                    // date is now.
                    if (!DateTime.TryParseExact(oRetorno.DataRecebimento, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData))
                        dtData = DateTime.Now;
                    nfe.DataAutorizacao.Value = dtData;
                    nfe.ProtocoloAutorizacao.Value = oRetorno.Protocolo;
                    nfe.XML = oRetorno.XMLProc;
                    // The PDF is expected as <access key>-procNFe.pdf in the day folder. pdfPath
                    // is set only if that file exists; otherwise it stays empty while the method
                    // still returns true.
                    string pathPDF = oNFe.EnderecoAutorizada.Trim();
                    if (!pathPDF.EndsWith("\\"))
                        pathPDF += "\\";
                    pathPDF += oRetorno.ChaveNFe + "-procNFe.pdf";
                    if (File.Exists(pathPDF))
                        pdfPath = pathPDF;
                    // Takes eight characters from zero-based index 35 of the access key, that is
                    // positions 36 through 43 of a 44-character key. A key shorter than 43
                    // characters makes Substring throw, which lands in the generic catch and
                    // triggers the status re-check.
                    nfe.cNF.Value = oRetorno.ChaveNFe.Substring(35, 8);
                    // An e-mail error is only reported; it does not change the true result.
                    if (!string.IsNullOrEmpty(oRetorno.ErrorEnvioEmail))
                    {
                        MessageBox.Show("Erro no email: " + oRetorno.ErrorEnvioEmail);
                    }
                    return true;
                }
                else
                {
                    // For 103, 104 and 105, only the pending warning is shown and the method ends
                    // with false. The note's later outcome has to be read with
                    // VerificarStatus_NFeEmitida.
                    if (ntClass.Extensions.IntExtensions.InList(oRetorno.cStat, new int[] { 103, 104, 105 }))
                    {
                        ntClass.Forms.Message_Box.Aviso("Mensagem da SEFAZ: " + oRetorno.xMotivo + "\n\nA Sefaz recebeu o XML, mas ainda não processou. \n Verifique mais tarde o status desta nota para saber se foi Autorizada ou Rejeitada", "Alerta");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(oRetorno.xMotivo))
                            MessageBox.Show("Mensagem: " + oRetorno.xMotivo);

                        // For 539, the access key is taken from the upper-cased message between
                        // "[CHNFE:" and "]". Only a 44-character result is used: it opens the
                        // national NF-e portal's summary query for that key, on the production or
                        // homologation site matching the note.
                        if (oRetorno.cStat == 539) // Erro: 539 no semaforizador
                        {
                            var text = NtClass.Code.Util.StrExtract(oRetorno.xMotivo.ToUpper(), "[CHNFE:", "]", 1, false, false).Trim();
                            if (text.Length == 44)
                            {
                                if (eAmbiente == Vinco.Ambiente.Producao)
                                    NtClass.Code.Util.Abrir("https://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=resumo&nfe=" + text);
                                else
                                    NtClass.Code.Util.Abrir("https://hom.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=resumo&nfe=" + text);
                            }
                        }
                    }
                }
            }
            catch (ApplicationException ex)
            {
                // Both catches log the error, show it and then ask for the note's current status,
                // returning that result and pdfPath. The ApplicationException box shows only the
                // message; the other box shows the whole exception.
                NtClass.Login.Log(ex.Message, "vinco.NFe.Emitir_NFe - ApplicationException");
                MessageBox.Show(ex.Message, "ApplicationException", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return VerificarStatus_NFeEmitida(nfe, out pdfPath);
            }
            catch (Exception ex)
            {
                NtClass.Login.Log(ex.Message, "vinco.NFe.Emitir_NFe - Exception");
                MessageBox.Show(string.Format("{0}", ex), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return VerificarStatus_NFeEmitida(nfe, out pdfPath);
            }
            return false;
        }

        /// <summary>
        /// Asks the integrator for the current state of the note identified by nfe.ID and copies it
        /// onto nfe, with the same setup and status-100 handling as Emitir_NFe. Returns true only
        /// for status 100. With consultarProtocolo, it also queries the protocol by access key and
        /// CNPJ, which can turn the note into a cancelled one and record the cancellation data.
        /// Exceptions are shown but not logged, and give false.
        /// </summary>
        public static bool VerificarStatus_NFeEmitida(ntNFe nfe, out string pdfPath, bool consultarProtocolo = false)
        {
            Vinco.Ambiente eAmbiente = Vinco.Ambiente.Producao;
            if (nfe.Modelo == "HO")
                eAmbiente = Vinco.Ambiente.Homologacao;

            pdfPath = "";
            try
            {
                if (!Checkup()) return false;

                oNFe.AlterarStringDeConexaoDaFonteDeDados("Retaguarda", WelroRelSQL.OdbcStringConnection());
                oNFe.SetIdKeySistema("VINCO_SYSTEM_KEY_NFE");
                oNFe.SetEnvironment((int)eAmbiente, 1, (int)nfe.Finalidade.Value, 1);
                oNFe.SetTipoNota((int)nfe.Tipo.Value);
                string sAno, sDia;
                IRetornoAutorizar oRetorno;
                IErroXSD[] oRetornoError;

                sAno = DateTime.Now.Date.ToString("yyyyMM");
                sDia = DateTime.Now.Day.ToString("00");
                if (eAmbiente == Vinco.Ambiente.Homologacao)
                    oNFe.EnderecoAutorizada = Path.Combine(@"C:\NtDir\NFe_Homologacao\", sAno, sDia);
                else
                    oNFe.EnderecoAutorizada = Path.Combine(Configuracoes.DiretorioXML.Valor, "Autorizada", sAno, sDia);
                if (!Directory.Exists(oNFe.EnderecoAutorizada)) Directory.CreateDirectory(oNFe.EnderecoAutorizada);


                oNFe.SetNumeroCopias(1);
                oNFe.PrintToDefaultPrinter = false;
                // Expect100Continue is only ever switched on here; once set, it stays on for later
                // calls on the shared instance.
                if (Configuracoes.Expect100Continue.Valor)
                    oNFe.Expect100Continue = true;
                oNFe.ClearParams();
                /// Adiciona a chave da Nota Fiscal, onde se pode obter todo o restante das informações. 
                oNFe.AddParams(nfe.ID.Value.ToString());
                
                oRetorno = oNFe.Verificar();
                /// retorna os erros apresentados na validação do xsd
                oRetornoError = oNFe.GetErroXSD();
                /// Caso haja erros apresentados no retorno do nosso metodo de validação é obrigatorio exibilos?
                if (oRetornoError != null && oRetornoError.Length > 0)
                {
                    for (Int32 i = 0; i < oRetornoError.Length; ++i)
                    {
                        MessageBox.Show(oRetornoError[i].Descricao, oRetornoError[i].Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Kept so that statuses 656 and 217 can put back what the note had before this
                // lookup.
                int old_cod_sit = nfe.cod_sit.Value;
                nfe.cod_sit.Value = oRetorno.cStat;
                if (oRetorno.cStat == 100)
                {
                    nfe.ChaveAcesso.Value = oRetorno.ChaveNFe;
                    DateTime dtData;
                    // Same as in the authorization: a failed parse leaves Now.
                    if (!DateTime.TryParseExact(oRetorno.DataRecebimento, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData))
                        dtData = DateTime.Now;
                    nfe.DataAutorizacao.Value = dtData;
                    nfe.ProtocoloAutorizacao.Value = oRetorno.Protocolo;
                    nfe.XML = oRetorno.XMLProc;
                    string pathPDF = oNFe.EnderecoAutorizada.Trim();
                    if (!pathPDF.EndsWith("\\"))
                        pathPDF += "\\";
                    pathPDF += oRetorno.ChaveNFe + "-procNFe.pdf";
                    if (File.Exists(pathPDF))
                        pdfPath = pathPDF;
                    nfe.cNF.Value = oRetorno.ChaveNFe.Substring(35, 8);

                    if (consultarProtocolo)
                    {
                        // The protocol query runs only for a note already reported with status
                        // 100, since it needs the access key just stored. Its status replaces the
                        // one from Verificar.
                        IRecebida consulta = oNFe.ConsultaProtocolo(nfe.ChaveAcesso.Value, nfe.Emitente.Cnpj.Value);
                        nfe.cod_sit.Value = consulta.CStat;
                        // Statuses 101, 128, 135, 136, 151 and 155 are all handled as a
                        // cancellation. Any other answer leaves cod_sit at the query's status and
                        // skips the event handling and the file write.
                        if (consulta.CStat == 101 || consulta.CStat == 128 || consulta.CStat == 135 || consulta.CStat == 136 || consulta.CStat == 151 || consulta.CStat == 155)
                        {
                            // 101 = Cancelado
                            // 135 = Cancelado fora do prazo de 24h - acima de 24hrs com autoriz. da SEFAZ
                            // 151 = Cancelada na SEFAZ - Especial
                            // 155 = Cancelada na SEFAZ - acima de 24hrs com autoriz. da SEFAZ

                            string cancelamento = NtClass.Code.Util.StrExtract(consulta.Mensagem, "<infEvento Id=\"ID110111", "</infEvento>", 1, false, false);
                            // The cancellation event is the infEvento element whose Id starts with
                            // ID110111 in the query's message. It is wrapped back in its start and
                            // end markers so the Id attribute can be extracted up to its closing
                            // quote. If no such element is found, only cod_sit and the saved query
                            // file are updated.
                            if (cancelamento.Length > 0)
                            {
                                cancelamento = "<infEvento Id=\"ID110111" + cancelamento + "</infEvento>";
                                if (nfe.Cancelamento == null)
                                    nfe.Cancelamento = new nfeCancelamento();
                                nfe.Cancelamento.IdCancelamento.Value = NtClass.Code.Util.StrExtract(cancelamento, "<infEvento Id=\"", "\">", 1, false, false);
                                nfe.Cancelamento.Protocolo.Value = NtClass.Code.Util.StrExtract(cancelamento, "<nProt>", "</nProt>", 1, false, false);
                                nfe.Cancelamento.Justificativa.Value = NtClass.Code.Util.StrExtract(cancelamento, "<xJust>", "</xJust>", 1, false, false);
                                // An event XML the note already holds is kept; the whole query
                                // message is stored only when none is set.
                                if (string.IsNullOrWhiteSpace(nfe.Cancelamento.XmlEvento.Value))
                                    nfe.Cancelamento.XmlEvento.Value = consulta.Mensagem;
                                string text = NtClass.Code.Util.StrExtract(cancelamento, "<dhEvento>", "</dhEvento>", 1, false, false);
                                // The event time is stored only when present and in exact
                                // dd/MM/yyyy HH:mm:ss form; otherwise the previous value stays.
                                if (!string.IsNullOrWhiteSpace(text))
                                {
                                    DateTime dhEvento;
                                    if (DateTime.TryParseExact(text, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dhEvento))
                                        nfe.Cancelamento.DataHoraEmissaoCancelamento.Value = dhEvento;
                                }
                            }
                            // 135 is stored as 101 and 155 as 151, while the other cancellation
                            // codes stay as returned. For example, a query status of 135 leaves
                            // cod_sit at 101.
                            if (consulta.CStat == 135)
                                nfe.cod_sit.Value = 101;
                            else if (consulta.CStat == 155)
                                nfe.cod_sit.Value = 151;
                            else
                                nfe.cod_sit.Value = consulta.CStat;

                            // The raw query message is written as <access key>-procNFeConsulta.xml
                            // in the authorized day folder. FileMode.Create replaces an earlier
                            // file of that name.
                            string path = oNFe.EnderecoAutorizada.Trim();
                            if (!path.EndsWith("\\"))
                                path += "\\";
                            path += nfe.ChaveAcesso.Value + "-procNFeConsulta.xml";
                            using (StreamWriter writer = new StreamWriter(File.Open(path, FileMode.Create)))
                                writer.Write(consulta.Mensagem);
                        }

                    }

                    if (!string.IsNullOrEmpty(oRetorno.ErrorEnvioEmail))
                    {
                        MessageBox.Show("Erro no email: " + oRetorno.ErrorEnvioEmail);
                    }
                    return true;
                }
                else
                {
                    // Returns at once, without showing xMotivo; cod_sit goes back to the status
                    // recorded before the lookup, as on 217.
                    if (oRetorno.cStat == 656) // Erro: 656 no semaforizador
                    {
                        nfe.cod_sit.Value = old_cod_sit;
                        MessageBox.Show("Mensagem: 656 - Consumo Indevido. Aguarde 10 minutos até a próxima consulta");
                        return false;
                    }

                    if (!string.IsNullOrEmpty(oRetorno.xMotivo))
                        MessageBox.Show("Mensagem: " + oRetorno.xMotivo);

                    // For 217, the note keeps its previous status after the message is shown, and
                    // false is returned.
                    if (oRetorno.cStat == 217)
                    {
                        nfe.cod_sit.Value = old_cod_sit;
                    }
                }
            }
            catch (ApplicationException ex)
            {
                // Unlike Emitir_NFe, nothing is logged here and no re-check follows; both catches
                // end in false.
                MessageBox.Show(ex.Message, "ApplicationException", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Requests cancellation of the note by event, using nfe.Cancelamento's id and
        /// justification, and records the event data on nfe. Returns true when the event status is
        /// one of the six cancellation codes or 573. Other statuses show the message and return
        /// false. An exception leads to a status check with the protocol query, and true is
        /// returned only if that finds the note cancelled.
        /// </summary>
        public static bool Cancelar_NFe(ntNFe nfe)
        {
            Vinco.Ambiente eAmbiente = Vinco.Ambiente.Producao;
            if (nfe.Modelo == "HO")
                eAmbiente = Vinco.Ambiente.Homologacao;

            try
            {
                if (!Checkup()) return false;
                
                oNFe.AlterarStringDeConexaoDaFonteDeDados("Retaguarda", WelroRelSQL.OdbcStringConnection());
                // Events use their own system key and their own folder, which is also set as the
                // general event folder.
                oNFe.SetIdKeySistema("VINCO_SYSTEM_KEY_EVENTO");
                oNFe.SetEnvironment((int)eAmbiente, 1, (int)nfe.Finalidade.Value, 1);
                string sAno, sDia;
                IRetornoEvento oRetorno;
                IErroXSD[] oRetornoError;

                sAno = DateTime.Now.Date.ToString("yyyyMM");
                sDia = DateTime.Now.Day.ToString("00");
                if (eAmbiente == Vinco.Ambiente.Homologacao)
                    oNFe.EnderecoCancelada = Path.Combine(@"C:\NtDir\NFe_Homologacao\", sAno, sDia);
                else
                    oNFe.EnderecoCancelada = Path.Combine(Configuracoes.DiretorioXML.Valor, "Cancelada", sAno, sDia);
                oNFe.EnderecoEvento = oNFe.EnderecoCancelada;
                if (!Directory.Exists(oNFe.EnderecoCancelada)) Directory.CreateDirectory(oNFe.EnderecoCancelada);

                oNFe.SetNumeroCopias(1);
                oNFe.PrintToDefaultPrinter = false;

                oNFe.ClearParams();
                // The parameter is the cancellation record's id_cancelamento, not the note's ID as
                // in authorization.
                oNFe.AddParams(nfe.Cancelamento.id_cancelamento.ToString());
                oRetorno = oNFe.CancelarPorEvento(nfe.Cancelamento.Justificativa.Value);
                /// retorna os erros apresentados na validação do xsd
                oRetornoError = oNFe.GetErroXSD();
                /// Caso haja erros apresentados no retorno do nosso metodo de validação é obrigatorio exibilos?
                if (oRetornoError != null && oRetornoError.Length > 0)
                {
                    for (Int32 i = 0; i < oRetornoError.Length; ++i)
                    {
                        MessageBox.Show(oRetornoError[i].Descricao, oRetornoError[i].Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                int iStat;
                // cStat comes back as text here. The leading "0" lets an empty or blank value
                // parse as 0, which matches no case and ends in false; for example, " 135" becomes
                // "0135" and then 135. A non-numeric value makes int.Parse throw, and a null one
                // makes Trim throw; both go to the catch blocks.
                iStat = int.Parse("0" + oRetorno.cStat.Trim());
                switch (iStat)
                {
                    // All six cancellation codes store the event id, protocol, event XML and, when
                    // it parses, the registration time. cod_sit then follows the same 135→101 and
                    // 155→151 mapping as the status check.
                    case 101:  // NF-e Cancelada
                    case 128:  // Lote de evento processado
                    case 135:  // Cancelamento de NF-e homologado fora do prazo
                    case 136:  // Cancelamento de NF-e, mas sem vinculo com o NFe 
                    case 151:  // NF-e Cancelada na SEFAZ via Especial 
                    case 155:  // NF-e Cancelada na SEFAZ fora de prazo 
                        nfe.Cancelamento.IdCancelamento.Value = oRetorno.Id;
                        nfe.Cancelamento.Protocolo.Value = oRetorno.nProt;
                        nfe.Cancelamento.XmlEvento.Value = oRetorno.ProcEventoNFe;
                        DateTime dtData;
                        if (DateTime.TryParseExact(oRetorno.dhRegEvento, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData))
                            nfe.Cancelamento.DataHoraEmissaoCancelamento.Value = dtData;
                        if (iStat == 135)
                            nfe.cod_sit.Value = 101;
                        else if (iStat == 155)
                            nfe.cod_sit.Value = 151;
                        else
                            nfe.cod_sit.Value = iStat;
                        return true;
                    // A duplicate event is taken as already cancelled: cod_sit becomes 101 and the
                    // id is set to the literal "Duplicidade", while protocol, XML and time are
                    // left as they were.
                    case 573: //Duplicidade de evento
                        nfe.cod_sit.Value = 101;
                        nfe.Cancelamento.IdCancelamento.Value = "Duplicidade";
                        return true;
                }

                // Reached for every status not handled by the switch; the method then returns
                // false.
                if (!string.IsNullOrEmpty(oRetorno.xMotivo))
                    MessageBox.Show("Mensagem: " + oRetorno.xMotivo);
            }
            catch (ApplicationException ex)
            {
                NtClass.Login.Log(ex.Message, "vinco.NFe.Cancelar_NFe - ApplicationException");
                MessageBox.Show(ex.Message, "ApplicationException", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                string pdfPath;
                // A failed cancellation call is followed by a status check with the protocol
                // query, which can detect a cancellation the authority did record; only a note
                // found cancelled counts as cancelled.
                return VerificarStatus_NFeEmitida(nfe, out pdfPath, true) && nfe.Status.Cancelada;
            }
            catch (Exception ex)
            {
                // Same logging and protocol-query fallback as for ApplicationException, with the
                // whole exception shown.
                NtClass.Login.Log(ex.Message, "vinco.NFe.Cancelar_NFe - Exception");
                MessageBox.Show(string.Format("{0}", ex), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                string pdfPath;
                return VerificarStatus_NFeEmitida(nfe, out pdfPath, true) && nfe.Status.Cancelada;
            }
            return false;
        }

        /// <summary>
        /// Sends the correction letter carta for nfe. When the letter is accepted, stores its id,
        /// protocol and event XML on carta and saves XML and PDF files in the correction folder;
        /// nfe itself is not changed. pdfPath is set only when the integrator returned PDF bytes.
        /// Exceptions and unaccepted statuses show a message and return false.
        /// </summary>
        public static bool CartaCorrecao_NFe(ntNFe nfe, nfeCartaCorrecao carta, out string pdfPath)
        {
            Vinco.Ambiente eAmbiente = Vinco.Ambiente.Producao;
            if (nfe.Modelo == "HO")
                eAmbiente = Vinco.Ambiente.Homologacao;

            pdfPath = "";
            try
            {
                if (!Checkup()) return false;

                oNFe.AlterarStringDeConexaoDaFonteDeDados("Retaguarda", WelroRelSQL.OdbcStringConnection());
                oNFe.SetIdKeySistema("VINCO_SYSTEM_KEY_CCE");
                oNFe.SetEnvironment((int)eAmbiente, 1, (int)nfe.Finalidade.Value, 1);
                string sAno, sDia;
                IRetornoCCe oRetorno;
                IErroXSD[] oRetornoError;

                sAno = DateTime.Now.Date.ToString("yyyyMM");
                sDia = DateTime.Now.Day.ToString("00");
                if (eAmbiente == Vinco.Ambiente.Homologacao)
                    oNFe.EnderecoCCe = Path.Combine(@"C:\NtDir\NFe_Homologacao\", sAno, sDia);
                else
                    oNFe.EnderecoCCe = Path.Combine(Configuracoes.DiretorioXML.Valor, "CartaCorrecao", sAno, sDia);
                oNFe.EnderecoEvento = oNFe.EnderecoCCe;
                if (!Directory.Exists(oNFe.EnderecoCCe)) Directory.CreateDirectory(oNFe.EnderecoCCe);

                oNFe.SetNumeroCopias(1);
                oNFe.PrintToDefaultPrinter = false;

                oNFe.ClearParams();
                // The letter is identified by its own id_carta.
                oNFe.AddParams(carta.id_carta.ToString());
                oRetorno = oNFe.CartaDeCorrecao();
                /// retorna os erros apresentados na validação do xsd
                oRetornoError = oNFe.GetErroXSD();
                /// Caso haja erros apresentados no retorno do nosso metodo de validação é obrigatorio exibilos?
                if (oRetornoError != null && oRetornoError.Length > 0)
                {
                    for (Int32 i = 0; i < oRetornoError.Length; ++i)
                    {
                        MessageBox.Show(oRetornoError[i].Descricao, oRetornoError[i].Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                int iStat;
                // Same "0"-prefixed parse as in Cancelar_NFe: a blank status gives 0 and ends in
                // false.
                iStat = int.Parse("0" + oRetorno.cStat.Trim());
                switch (iStat)
                {
                    case 128:  // Lote de evento processado
                    case 135:  // Envio de Evento Aceito
                    case 136:  // Envio de Evento com alerta
                        carta.id_CCe = oRetorno.Id;
                        carta.Protocolo = oRetorno.nProt;
                        carta.XmlCarta = oRetorno.ProcEventoNFe;
                        // Files are named <access key>-CartaNN-procNFe with the letter's sequence
                        // in two digits, so sequence 3 gives ...-Carta03-procNFe.xml and .pdf in
                        // the correction day folder.
                        string pathPDF = oNFe.EnderecoCCe.Trim();
                        if (!pathPDF.EndsWith("\\"))
                            pathPDF += "\\";
                        pathPDF += nfe.ChaveAcesso.Value + "-Carta" + carta.Seq_Carta.ToString("00") + "-procNFe";
                        // Existing XML and PDF files are left untouched. pdfPath still points at
                        // the PDF whenever PDF bytes came back, even if the file on disk was
                        // written earlier.
                        if (!File.Exists(pathPDF + ".xml"))
                        {
                            File.WriteAllText(pathPDF + ".xml", oRetorno.ProcEventoNFe);
                        }
                        if (oRetorno.PDF != null && oRetorno.PDF.Count() > 0)
                        {
                            if (!File.Exists(pathPDF + ".pdf"))
                            {
                                using (BinaryWriter writer = new BinaryWriter(File.Open(pathPDF + ".pdf", FileMode.Create)))
                                {
                                    writer.Write(oRetorno.PDF);
                                }
                            }
                            pdfPath = pathPDF + ".pdf";
                        }
                        return true;
                }

                if (!string.IsNullOrEmpty(oRetorno.xMotivo))
                    MessageBox.Show("Mensagem: " + oRetorno.xMotivo);
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "ApplicationException", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Voids the note's number with the authority, sending the range from nfe.Numero to itself
        /// in nfe.Serie for the year of nfe.DataHora. Status 102, or 563 with the protocol read
        /// from the message, marks the note as 102 and returns true. Anything else shows the
        /// message and returns false.
        /// </summary>
        public static bool Inutilizar_NFe(ntNFe nfe, string justificativa)
        {
            Vinco.Ambiente eAmbiente = Vinco.Ambiente.Producao;
            if (nfe.Modelo == "HO")
                eAmbiente = Vinco.Ambiente.Homologacao;

            try
            {
                if (!Checkup()) return false;

                // Unlike the other operations, no data source connection is set. The environment
                // and note type use fixed Normal and Saída values instead of the note's own.
                oNFe.SetIdKeySistema("VINCO_SYSTEM_KEY_NFE");
                oNFe.SetEnvironment((int)eAmbiente, 1, (int)nfeFinalidade.Normal, 1);
                oNFe.SetTipoNota((int)nfeTipoDoc.Saída);
                string sAno, sDia;
                IRetornoInutilizar oRetorno;
                IErroXSD[] oRetornoError;

                sAno = DateTime.Now.Date.ToString("yyyyMM");
                sDia = DateTime.Now.Day.ToString("00");
                if (eAmbiente == Vinco.Ambiente.Homologacao)
                    oNFe.EnderecoInutilizada = Path.Combine(@"C:\NtDir\NFe_Homologacao\", sAno, sDia);
                else
                    oNFe.EnderecoInutilizada = Path.Combine(Configuracoes.DiretorioXML.Valor, "Inutilizada", sAno, sDia);
                if (!Directory.Exists(oNFe.EnderecoInutilizada)) Directory.CreateDirectory(oNFe.EnderecoInutilizada);

                oNFe.SetNumeroCopias(1);
                oNFe.PrintToDefaultPrinter = false;

                // Parameters are cleared but none are added; all input goes as arguments of the
                // call below.
                oNFe.ClearParams();
                // Arguments are the justification, the emitter CNPJ passed through ChrTran with a
                // punctuation set, the first two characters of the municipality code, the year,
                // the series, and the note number twice as first and last. So number 150 voids
                // just 150 to 150. A municipality code shorter than two characters makes Substring
                // throw.
                oRetorno = oNFe.InutilizarSemIntegracao(justificativa, NtClass.Code.Util.ChrTran(nfe.Emitente.Cnpj.Value, ".-/\\, ", ""), nfe.Emitente.Endereco.cMunicipio.Value.ToString().Substring(0, 2), nfe.DataHora.Value.Year, nfe.Serie.Value, nfe.Numero.Value, nfe.Numero.Value);
                /// retorna os erros apresentados na validação do xsd
                oRetornoError = oNFe.GetErroXSD();
                /// Caso haja erros apresentados no retorno do nosso metodo de validação é obrigatorio exibilos?
                if (oRetornoError != null && oRetornoError.Length > 0)
                {
                    for (Int32 i = 0; i < oRetornoError.Length; ++i)
                    {
                        MessageBox.Show(oRetornoError[i].Descricao, oRetornoError[i].Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // On 102, the justification goes into InformacaoFisco, replacing what was there,
                // together with the protocol and the returned XML.
                if (oRetorno.cStat == 102)
                {
                    nfe.cod_sit.Value = 102;
                    nfe.ProtocoloAutorizacao.Value = oRetorno.Protocolo;
                    nfe.XML = oRetorno.XMLRetorno;
                    nfe.Informacoes.InformacaoFisco.Value = justificativa;
                    DateTime dtData = DateTime.Now;
                    DateTime.TryParseExact(oRetorno.DataRecebimento, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData);
                    nfe.DataAutorizacao.Value = dtData;
                    return true;
                }
                else if (oRetorno.cStat == 563)
                {
                    // For 563, the note is also marked 102, with the protocol taken from the
                    // message between "[nProt:" and "]". The justification is only filled in when
                    // InformacaoFisco is blank, and the message is shown as a timed notice rather
                    // than a box.
                    nfe.cod_sit.Value = 102;
                    nfe.ProtocoloAutorizacao.Value = NtClass.Code.Util.StrExtract(oRetorno.xMotivo, "[nProt:", "]", 1, false, false);
                    if (string.IsNullOrWhiteSpace(nfe.Informacoes.InformacaoFisco.Value))
                        nfe.Informacoes.InformacaoFisco.Value = justificativa;
                    ntClass.Forms.WaitWindow.NoWait(oRetorno.xMotivo, 5);
                    return true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(oRetorno.xMotivo))
                        MessageBox.Show("Mensagem: " + oRetorno.xMotivo);
                }
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "ApplicationException", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Lets the user pick the certificate chain archive and hands it to the integrator. It
        /// first opens the public certificate repository page, then asks for a zip file; cancelling
        /// the dialog returns false. Any exception shows an error box and returns false.
        /// </summary>
        public static bool AtualizarCadeiaCertificados()
        {
            try
            {
                NtClass.Code.Util.Abrir("https://www.gov.br/iti/pt-br/assuntos/repositorio/certificados-das-acs-da-icp-brasil-arquivo-unico-compactado");
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Filter = @"zip|*.zip";
                dlg.FileName = @"ACcompactado.zip";
                dlg.Title = "Arquivo Único - Cadeia Vigente";
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;

                // Uses the shared integrator if it exists. Otherwise, a separate one is created
                // and started just for this call and is never stored in oNFe.
                NFeIntegrator Vinco = oNFe;
                    if (Vinco == null)
                    {
                        Vinco = new NFeIntegrator();
                        Vinco.Throwable = true;
                        Vinco.Contingencia = false;
                        Vinco.IdKeyEmpresa = "VINCO_COMPANY_KEY";
                        Vinco.Start();
                    }
                    // This leaves the installer key on the shared instance; every NF-e operation
                    // sets its own key before use.
                    Vinco.SetIdKeySistema("VINCO_SYSTEM_KEY_INSTALADOR");
                    Vinco.AtualizaCadeiaDeCertificados(dlg.FileName);
            }
            catch (Exception ex)
            {
                Message_Box.Error(ex.ToString(), "Erro", true);
                return false;
            }
            return true;
        }

        public static void DefinirHeranca(bool forcado = false) { }
    }

}
