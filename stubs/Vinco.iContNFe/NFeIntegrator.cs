// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// The real component is closed; this one is written from what src/Vinco.cs calls and reads
// back, and does the work itself: it reads the invoice, event or letter by the id given to
// AddParams from the "Retaguarda" database, checks it, builds the XML and the access key, and
// answers as the tax authority would, keeping what it authorised, cancelled and voided in
// <CacheFolder>/RegistroSefaz.xml (see RegistroSefaz.cs). It never calls a network address and
// draws no DANFE PDF. Only the members the program uses exist.

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Vinco.iContNFe.NFeIntegratorInterOp.Interface;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    public class NFeIntegrator
    {
        private readonly List<string> parametros = new List<string>();
        private readonly List<IErroXSD> errosXsd = new List<IErroXSD>();
        private readonly Dictionary<string, string> fontes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly ParametrosEnvio envio = new ParametrosEnvio();
        private bool throwable, debugLog, contingencia, salvarXmlSemUTF8, printToDefaultPrinter, expect100Continue, iniciado;
        private string webServiceRes, idKeyEmpresa, idKeySistema, enderecoEvento;
        private int numeroCopias = 1;

        public NFeIntegrator() { }

        #region Configuração (só guarda o que recebe)

        /// <summary>Pasta do integrador; o registro da SEFAZ e os certificados ficam nela.</summary>
        public string CacheFolder { get; set; }
        public bool DebugLog { set { debugLog = value; } }
        public bool Contingencia { set { contingencia = value; } }
        /// <summary>true: erros (banco fora do ar, linha inexistente…) saem como exceções.</summary>
        public bool Throwable { set { throwable = value; } }
        /// <summary>true: o XML devolvido e gravado sai sem a declaração &lt;?xml … encoding="UTF-8"?&gt;.</summary>
        public bool SalvarXmlSemUTF8 { set { salvarXmlSemUTF8 = value; } }
        public bool PrintToDefaultPrinter { set { printToDefaultPrinter = value; } }
        public bool Expect100Continue { set { expect100Continue = value; } }
        /// <summary>Guardado e nunca usado: o substituto não chama endereço de rede.</summary>
        public string WebServiceRes { set { webServiceRes = value; } }
        public string IdKeyEmpresa { set { idKeyEmpresa = value; } }

        public string EnderecoAutorizada { get; set; } = "";
        public string EnderecoCancelada { get; set; } = "";
        public string EnderecoCCe { get; set; } = "";
        public string EnderecoInutilizada { get; set; } = "";
        /// <summary>Pasta onde os eventos (cancelamento, carta de correção) são gravados.</summary>
        public string EnderecoEvento { set { enderecoEvento = value; } }

        /// <summary>Cria a pasta do integrador; sem CacheFolder usa "CacheFolderNFe" ao lado do programa.</summary>
        public void Start()
        {
            Directory.CreateDirectory(PastaCache);
            iniciado = true;
        }

        /// <summary>Guarda a string de conexão (ODBC) da fonte; é convertida para o Npgsql quando usada.</summary>
        public void AlterarStringDeConexaoDaFonteDeDados(string fonte, string stringDeConexao)
        {
            fontes[fonte ?? ""] = stringDeConexao;
        }

        public void SetIdKeySistema(string idKey) { idKeySistema = idKey; }

        /// <summary>ambiente 1 produção / 2 homologação (tpAmb), impressão (tpImp), finalidade (finNFe), tipo de emissão (tpEmis).</summary>
        public void SetEnvironment(int ambiente, int impressao, int finalidade, int tipoEmissao)
        {
            envio.TpAmb = ambiente == 1 ? 1 : 2;
            envio.TpImp = impressao;
            envio.FinNFe = finalidade;
            envio.TpEmis = tipoEmissao < 1 || tipoEmissao > 9 ? 1 : tipoEmissao;
        }

        /// <summary>0 entrada / 1 saída (tpNF).</summary>
        public void SetTipoNota(int tipo) { envio.TpNF = tipo == 0 ? 0 : 1; }

        public void SetNumeroCopias(int copias) { numeroCopias = copias; }

        public void ClearParams() { parametros.Clear(); }

        /// <summary>O id da linha a enviar: Vendas.id_Venda, VendasCancelamento.ID ou VendaCartaCorrecao.id_carta.</summary>
        public void AddParams(string parametro) { parametros.Add(parametro ?? ""); }

        /// <summary>Erros de validação da última chamada (vazio quando não houve).</summary>
        public IErroXSD[] GetErroXSD() { return errosXsd.ToArray(); }

        #endregion

        #region Autorização e consulta

        /// <summary>
        /// Autoriza a venda do parâmetro: 100 (com chave, protocolo, data e XMLProc, gravado em
        /// EnderecoAutorizada como &lt;chave&gt;-procNFe.xml), 225 com GetErroXSD quando falta campo
        /// obrigatório, 204 para a mesma chave já autorizada, 218 se essa chave foi cancelada,
        /// 539 para o mesmo número com outra chave, 206 para número inutilizado.
        /// </summary>
        public IRetornoAutorizar Autorizar()
        {
            return Executar<IRetornoAutorizar>(() =>
            {
                var nota = NotaLida.Ler(Fonte(), IdDoParametro(), true);
                var erros = nota.Validar();
                if (erros.Count > 0)
                {
                    errosXsd.AddRange(erros);
                    return new RetornoAutorizar { cStat = 225, xMotivo = "Rejeição: Falha no Schema XML da NFe (" + erros.Count + " erro(s) de validação)" };
                }
                int cNF = (nota.Venda.Int("cNF") ?? 0) > 0 ? nota.Venda.Int("cNF").Value % 100000000 : ChaveAcesso.SortearCNF(nota.Numero);
                string chave = ChaveAcesso.Montar(nota.cUF, nota.Emissao, nota.CnpjEmitente, nota.Serie, nota.Numero, envio.TpEmis, cNF);

                lock (RegistroSefaz.Trava)
                {
                    var reg = RegistroSefaz.Abrir(PastaCache);
                    var mesma = reg.NFePorChave(envio.TpAmb, chave);
                    if (mesma != null)
                    {
                        if (mesma.Element("Cancelamento") != null)
                            return new RetornoAutorizar { cStat = 218, ChaveNFe = chave, xMotivo = "Rejeição: NF-e já está cancelada na base de dados da SEFAZ [nProt:" + (string)mesma.Element("Cancelamento").Attribute("nProt") + "]" };
                        return new RetornoAutorizar { cStat = 204, ChaveNFe = chave, xMotivo = "Rejeição: Duplicidade de NF-e [nProt:" + (string)mesma.Attribute("nProt") + "]" };
                    }
                    var outra = reg.NFePorNumero(envio.TpAmb, nota.CnpjEmitente, nota.Serie, nota.Numero);
                    if (outra != null)
                        return new RetornoAutorizar { cStat = 539, xMotivo = "Rejeição: Duplicidade de NF-e com diferença na Chave de Acesso [chNFe:" + (string)outra.Attribute("chNFe") + "][nProt:" + (string)outra.Attribute("nProt") + "]" };
                    if (reg.InutilizacaoNaFaixa(envio.TpAmb, nota.CnpjEmitente, nota.Serie, nota.Numero, nota.Numero) != null)
                        return new RetornoAutorizar { cStat = 206, xMotivo = "Rejeição: NF-e já está inutilizada na Base de dados da SEFAZ" };

                    DateTime agora = Agora();
                    string nProt = reg.NovoProtocolo(nota.cUF, agora);
                    var proc = MontagemXml.NfeProc(MontagemXml.NFe(nota, chave, cNF, envio), MontagemXml.ProtNFe(envio.TpAmb, chave, agora, nProt));
                    string xml = MontagemXml.Texto(proc, !salvarXmlSemUTF8);
                    reg.AdicionarNFe(envio.TpAmb, nota.CnpjEmitente, nota.Serie, nota.Numero, chave, nota.IdVenda, nProt, agora, xml);
                    reg.Salvar();
                    EscreverArquivo(EnderecoAutorizada, chave + "-procNFe.xml", xml);
                    return new RetornoAutorizar
                    {
                        cStat = 100, xMotivo = "Autorizado o uso da NF-e", ChaveNFe = chave, Protocolo = nProt,
                        DataRecebimento = Formato.DataPrograma(agora), XMLProc = xml
                    };
                }
            });
        }

        /// <summary>
        /// Situação da venda do parâmetro no registro (pela chave gravada na venda, ou por
        /// ambiente/CNPJ/série/número quando foi esta venda que a enviou): 100 com os dados da
        /// autorização (e o XML gravado de novo em EnderecoAutorizada; uma nota cancelada também dá
        /// 100 aqui, o cancelamento aparece em ConsultaProtocolo), 217 se não consta.
        /// </summary>
        public IRetornoAutorizar Verificar()
        {
            return Executar<IRetornoAutorizar>(() =>
            {
                var nota = NotaLida.Ler(Fonte(), IdDoParametro(), false);
                string chaveGravada = Formato.Digitos(nota.Venda.Txt("CHV_NFE"));
                lock (RegistroSefaz.Trava)
                {
                    var reg = RegistroSefaz.Abrir(PastaCache);
                    var e = chaveGravada.Length == 44 ? reg.NFePorChave(envio.TpAmb, chaveGravada) : null;
                    if (e == null)
                        e = reg.NFePorNumero(envio.TpAmb, nota.CnpjEmitente, nota.Serie, nota.Numero);
                    // Pelo número, só conta a nota que esta mesma venda enviou (a de outra venda é a 539).
                    if (e != null && (string)e.Attribute("chNFe") != chaveGravada && (int)e.Attribute("idVenda") != nota.IdVenda)
                        e = null;
                    if (e == null)
                        return new RetornoAutorizar { cStat = 217, xMotivo = "Rejeição: NF-e não consta na base de dados da SEFAZ" };
                    string chave = (string)e.Attribute("chNFe");
                    string xml = (string)e.Element("XMLProc") ?? "";
                    // Como na autorização, o XML autorizado recuperado é (re)gravado em EnderecoAutorizada.
                    EscreverArquivo(EnderecoAutorizada, chave + "-procNFe.xml", xml);
                    return new RetornoAutorizar
                    {
                        cStat = 100, xMotivo = "Autorizado o uso da NF-e", ChaveNFe = chave,
                        Protocolo = (string)e.Attribute("nProt"), DataRecebimento = Formato.DataPrograma(RegistroSefaz.Data(e, "dhRecbto")),
                        XMLProc = xml
                    };
                }
            });
        }

        /// <summary>
        /// Consulta pela chave: 100 (retConsSitNFe com protNFe), 101 quando cancelada (com o
        /// procEventoNFe do cancelamento; aqui dhEvento/dhRegEvento saem em "dd/MM/yyyy HH:mm:ss"),
        /// 217 se não consta, 236 para chave inválida. O CNPJ não é conferido.
        /// </summary>
        public IRecebida ConsultaProtocolo(string chave, string cnpjEmitente)
        {
            return Executar<IRecebida>(() =>
            {
                string ch = Formato.Digitos(chave);
                if (!ChaveAcesso.Valida(ch))
                    return Recebida(236, "Rejeição: Chave de Acesso inválida", ch, null, null);
                lock (RegistroSefaz.Trava)
                {
                    var e = RegistroSefaz.Abrir(PastaCache).NFePorChave(envio.TpAmb, ch);
                    if (e == null)
                        return Recebida(217, "Rejeição: NF-e não consta na base de dados da SEFAZ", ch, null, null);
                    string nProtAut = (string)e.Attribute("nProt");
                    var prot = MontagemXml.ProtNFe(envio.TpAmb, ch, RegistroSefaz.Data(e, "dhRecbto"), nProtAut);
                    var canc = e.Element("Cancelamento");
                    if (canc == null)
                        return Recebida(100, "Autorizado o uso da NF-e", ch, prot, null);
                    var evento = MontagemXml.ProcEvento("110111", ch, envio.TpAmb, 1, RegistroSefaz.Data(canc, "dhEvento"),
                        MontagemXml.DetCancelamento(nProtAut, (string)canc.Attribute("xJust")), (string)canc.Attribute("nProt"),
                        RegistroSefaz.Data(canc, "dhRegEvento"), "Cancelamento registrado", Formato.DataPrograma);
                    return Recebida(101, "Cancelamento de NF-e homologado", ch, prot, evento);
                }
            });
        }

        private Recebida Recebida(int cStat, string xMotivo, string chave, XElement prot, XElement evento)
        {
            return new Recebida { CStat = cStat, Mensagem = MontagemXml.Texto(MontagemXml.RetConsSit(envio.TpAmb, cStat, xMotivo, chave, prot, evento), !salvarXmlSemUTF8) };
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Cancela a NF-e do cancelamento (VendasCancelamento.ID) do parâmetro: 135 com Id, nProt,
        /// dhRegEvento e ProcEventoNFe (gravado em EnderecoEvento); 573 se já cancelada; 217 se a
        /// nota não consta como autorizada; 215 para justificativa fora de 15..255 caracteres.
        /// </summary>
        public IRetornoEvento CancelarPorEvento(string justificativa)
        {
            return Executar<IRetornoEvento>(() =>
            {
                var fonte = Fonte();
                int id = IdDoParametro();
                var cancelamento = fonte.LerCancelamento(id);
                if (cancelamento == null)
                    throw new ApplicationException("Cancelamento ID " + id + " não encontrado em VendasCancelamento.");
                var venda = LerVendaDoEvento(fonte, cancelamento.Int("IdNotaCancelada"));
                string xJust = string.IsNullOrWhiteSpace(justificativa) ? cancelamento.Txt("Justificativa") : justificativa.Trim();
                if (xJust.Length < 15 || xJust.Length > 255)
                {
                    errosXsd.Add(new ErroXSD("Cancelamento", "A justificativa (xJust) deve ter de 15 a 255 caracteres; tem " + xJust.Length + "."));
                    return new RetornoEvento { cStat = "215", xMotivo = "Rejeição: Falha no schema XML (xJust)" };
                }
                string chave = Formato.Digitos(venda.Txt("CHV_NFE"));
                if (!ChaveAcesso.Valida(chave))
                    return new RetornoEvento { cStat = chave.Length == 0 ? "217" : "236", xMotivo = chave.Length == 0 ? "Rejeição: NF-e não consta na base de dados da SEFAZ (nota sem chave de acesso)" : "Rejeição: Chave de Acesso inválida" };

                lock (RegistroSefaz.Trava)
                {
                    var reg = RegistroSefaz.Abrir(PastaCache);
                    var e = reg.NFePorChave(envio.TpAmb, chave);
                    if (e == null)
                        return new RetornoEvento { cStat = "217", xMotivo = "Rejeição: NF-e não consta na base de dados da SEFAZ" };
                    if (e.Element("Cancelamento") != null)
                        return new RetornoEvento { cStat = "573", xMotivo = "Rejeição: Duplicidade de evento" };

                    DateTime agora = Agora();
                    string nProt = reg.NovoProtocolo(chave.Substring(0, 2), agora);
                    string idEvento = MontagemXml.IdEvento("110111", chave, 1);
                    e.Add(new XElement("Cancelamento", new XAttribute("Id", idEvento), new XAttribute("nProt", nProt),
                        new XAttribute("dhEvento", RegistroSefaz.Data(agora)), new XAttribute("dhRegEvento", RegistroSefaz.Data(agora)),
                        new XAttribute("xJust", xJust)));
                    var proc = MontagemXml.ProcEvento("110111", chave, envio.TpAmb, 1, agora,
                        MontagemXml.DetCancelamento((string)e.Attribute("nProt"), xJust), nProt, agora, "Cancelamento registrado", Formato.DataXml);
                    string xml = MontagemXml.Texto(proc, !salvarXmlSemUTF8);
                    reg.Salvar();
                    EscreverArquivo(string.IsNullOrWhiteSpace(enderecoEvento) ? EnderecoCancelada : enderecoEvento, idEvento.Substring(2) + "-procEventoNFe.xml", xml);
                    return new RetornoEvento
                    {
                        cStat = "135", xMotivo = "Evento registrado e vinculado a NF-e", Id = idEvento, nProt = nProt,
                        ProcEventoNFe = xml, dhRegEvento = Formato.DataPrograma(agora)
                    };
                }
            });
        }

        /// <summary>
        /// Carta de correção da linha VendaCartaCorrecao (id_carta) do parâmetro: 135 com Id
        /// ("ID110110&lt;chave&gt;&lt;seq&gt;"), nProt e ProcEventoNFe (gravado em EnderecoEvento); PDF
        /// sempre null; 573 para a mesma sequência; 217 não autorizada; 218 cancelada; 215 texto
        /// fora de 15..1000 caracteres ou sequência fora de 1..20.
        /// </summary>
        public IRetornoCCe CartaDeCorrecao()
        {
            return Executar<IRetornoCCe>(() =>
            {
                var fonte = Fonte();
                int id = IdDoParametro();
                var carta = fonte.LerCartaCorrecao(id);
                if (carta == null)
                    throw new ApplicationException("Carta de correção id_carta " + id + " não encontrada em VendaCartaCorrecao.");
                var venda = LerVendaDoEvento(fonte, carta.Int("id_venda"));
                string texto = carta.Txt("Texto");
                int seq = carta.Int("seq_Carta") ?? 0;
                if (texto.Length < 15 || texto.Length > 1000)
                    errosXsd.Add(new ErroXSD("Carta de Correção", "O texto da correção (xCorrecao) deve ter de 15 a 1000 caracteres; tem " + texto.Length + "."));
                if (seq < 1 || seq > 20)
                    errosXsd.Add(new ErroXSD("Carta de Correção", "A sequência da carta (nSeqEvento) deve ser de 1 a 20; é " + seq + "."));
                if (errosXsd.Count > 0)
                    return new RetornoCCe { cStat = "215", xMotivo = "Rejeição: Falha no schema XML (carta de correção)" };
                string chave = Formato.Digitos(venda.Txt("CHV_NFE"));
                if (!ChaveAcesso.Valida(chave))
                    return new RetornoCCe { cStat = chave.Length == 0 ? "217" : "236", xMotivo = chave.Length == 0 ? "Rejeição: NF-e não consta na base de dados da SEFAZ (nota sem chave de acesso)" : "Rejeição: Chave de Acesso inválida" };

                lock (RegistroSefaz.Trava)
                {
                    var reg = RegistroSefaz.Abrir(PastaCache);
                    var e = reg.NFePorChave(envio.TpAmb, chave);
                    if (e == null)
                        return new RetornoCCe { cStat = "217", xMotivo = "Rejeição: NF-e não consta na base de dados da SEFAZ" };
                    if (e.Element("Cancelamento") != null)
                        return new RetornoCCe { cStat = "218", xMotivo = "Rejeição: NF-e já está cancelada na base de dados da SEFAZ" };
                    if (e.Elements("CCe").Any(c => (int)c.Attribute("nSeqEvento") == seq))
                        return new RetornoCCe { cStat = "573", xMotivo = "Rejeição: Duplicidade de evento" };

                    DateTime agora = Agora();
                    string nProt = reg.NovoProtocolo(chave.Substring(0, 2), agora);
                    string idEvento = MontagemXml.IdEvento("110110", chave, seq);
                    e.Add(new XElement("CCe", new XAttribute("Id", idEvento), new XAttribute("nSeqEvento", seq), new XAttribute("nProt", nProt),
                        new XAttribute("dhEvento", RegistroSefaz.Data(agora)), new XAttribute("dhRegEvento", RegistroSefaz.Data(agora)),
                        new XAttribute("xCorrecao", texto)));
                    var proc = MontagemXml.ProcEvento("110110", chave, envio.TpAmb, seq, agora, MontagemXml.DetCartaCorrecao(texto),
                        nProt, agora, "Carta de Correção registrada", Formato.DataXml);
                    string xml = MontagemXml.Texto(proc, !salvarXmlSemUTF8);
                    reg.Salvar();
                    EscreverArquivo(string.IsNullOrWhiteSpace(enderecoEvento) ? EnderecoCCe : enderecoEvento, idEvento.Substring(2) + "-procEventoNFe.xml", xml);
                    return new RetornoCCe { cStat = "135", xMotivo = "Evento registrado e vinculado a NF-e", Id = idEvento, nProt = nProt, ProcEventoNFe = xml, PDF = null };
                }
            });
        }

        private static Linha LerVendaDoEvento(FonteDeDados fonte, int? idVenda)
        {
            var venda = idVenda.HasValue ? fonte.LerVenda(idVenda.Value) : null;
            if (venda == null)
                throw new ApplicationException("Venda id " + idVenda + " do evento não encontrada na fonte de dados Retaguarda.");
            return venda;
        }

        #endregion

        #region Inutilização

        /// <summary>
        /// Inutiliza a faixa nIni..nFim (sem banco de dados): 102 com Protocolo, XMLRetorno
        /// (procInutNFe, gravado em EnderecoInutilizada) e DataRecebimento; 563 com [nProt:…] se a
        /// mesma faixa já foi inutilizada; 256 se parte dela já foi; 241 se um número foi
        /// autorizado; 215 com GetErroXSD para dados inválidos (justificativa de 15..255).
        /// </summary>
        public IRetornoInutilizar InutilizarSemIntegracao(string justificativa, string cnpj, string cUF, int ano, int serie, int nIni, int nFim)
        {
            return Executar<IRetornoInutilizar>(() =>
            {
                string xJust = (justificativa ?? "").Trim();
                string cnpjD = Formato.Digitos(cnpj);
                string uf = Formato.Digitos(cUF);
                if (xJust.Length < 15 || xJust.Length > 255)
                    errosXsd.Add(new ErroXSD("Inutilização", "A justificativa (xJust) deve ter de 15 a 255 caracteres; tem " + xJust.Length + "."));
                if (cnpjD.Length != 14) errosXsd.Add(new ErroXSD("Inutilização", "CNPJ do emitente inválido."));
                if (uf.Length != 2) errosXsd.Add(new ErroXSD("Inutilização", "Código da UF (cUF) inválido."));
                if (serie < 0 || serie > 999) errosXsd.Add(new ErroXSD("Inutilização", "Série inválida (0 a 999)."));
                if (nIni < 1 || nFim > 999999999 || nFim < nIni) errosXsd.Add(new ErroXSD("Inutilização", "Faixa de números inválida (" + nIni + " a " + nFim + ")."));
                if (errosXsd.Count > 0)
                    return new RetornoInutilizar { cStat = 215, xMotivo = "Rejeição: Falha no schema XML (inutilização)" };

                lock (RegistroSefaz.Trava)
                {
                    var reg = RegistroSefaz.Abrir(PastaCache);
                    var inut = reg.InutilizacaoNaFaixa(envio.TpAmb, cnpjD, serie, nIni, nFim);
                    if (inut != null)
                    {
                        if ((int)inut.Attribute("nNFIni") == nIni && (int)inut.Attribute("nNFFin") == nFim)
                            return new RetornoInutilizar { cStat = 563, xMotivo = "Rejeição: Já existe pedido de Inutilização com a mesma faixa de inutilização [nProt:" + (string)inut.Attribute("nProt") + "]" };
                        return new RetornoInutilizar { cStat = 256, xMotivo = "Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ" };
                    }
                    var usada = reg.NFeNaFaixa(envio.TpAmb, cnpjD, serie, nIni, nFim);
                    if (usada != null)
                        return new RetornoInutilizar { cStat = 241, xMotivo = "Rejeição: Um número da faixa já foi utilizado [chNFe:" + (string)usada.Attribute("chNFe") + "]" };

                    DateTime agora = Agora();
                    string nProt = reg.NovoProtocolo(uf, agora);
                    string id = MontagemXml.IdInutilizacao(uf, ano, cnpjD, serie, nIni, nFim);
                    var proc = MontagemXml.ProcInut(id, envio.TpAmb, uf, ano, cnpjD, serie, nIni, nFim, xJust, agora, nProt);
                    string xml = MontagemXml.Texto(proc, !salvarXmlSemUTF8);
                    reg.AdicionarInutilizacao(id, envio.TpAmb, uf, ano % 100, cnpjD, serie, nIni, nFim, nProt, agora, xJust);
                    reg.Salvar();
                    EscreverArquivo(EnderecoInutilizada, id.Substring(2) + "-procInutNFe.xml", xml);
                    return new RetornoInutilizar
                    {
                        cStat = 102, xMotivo = "Inutilização de número homologado", Protocolo = nProt, XMLRetorno = xml,
                        DataRecebimento = Formato.DataPrograma(agora)
                    };
                }
            });
        }

        #endregion

        #region Certificados

        private static readonly string[] extensoesCertificado = { ".cer", ".crt", ".pem", ".der", ".p7b", ".p7c" };

        /// <summary>
        /// Abre o zip da cadeia de certificados e guarda seus certificados em
        /// &lt;CacheFolder&gt;/Certificados. Um arquivo que não é zip, ou um zip sem certificado, lança.
        /// </summary>
        public void AtualizaCadeiaDeCertificados(string arquivoZip)
        {
            Executar<object>(() =>
            {
                string pasta = Path.Combine(PastaCache, "Certificados");
                int gravados = 0;
                using (var zip = ZipFile.OpenRead(CaminhoLocal(arquivoZip)))
                {
                    foreach (var entrada in zip.Entries)
                    {
                        string nome = Path.GetFileName(entrada.FullName.Replace('\\', '/'));
                        if (string.IsNullOrEmpty(nome) || !extensoesCertificado.Contains(Path.GetExtension(nome).ToLowerInvariant()))
                            continue;
                        Directory.CreateDirectory(pasta);
                        entrada.ExtractToFile(Path.Combine(pasta, nome), true);
                        gravados++;
                    }
                }
                if (gravados == 0)
                    throw new ApplicationException("O arquivo " + arquivoZip + " não contém certificados (" + string.Join(", ", extensoesCertificado) + ").");
                return null;
            });
        }

        #endregion

        #region Apoio

        private string PastaCache => string.IsNullOrWhiteSpace(CacheFolder)
            ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CacheFolderNFe")
            : CaminhoLocal(CacheFolder);

        /// <summary>
        /// O caminho como o sistema de arquivos o usa. Os caminhos do programa chegam com '\'
        /// (C:\NtDir\…). No Mono 6.8 o MONO_IOMAP=all só traduz '\' ao abrir arquivos (FileStream),
        /// não em Directory.*, File.Exists ou File.Move; por isso, fora do Windows, a mesma troca
        /// é feita aqui, só na hora de usar o caminho (as propriedades guardam o texto recebido).
        /// </summary>
        internal static string CaminhoLocal(string caminho)
        {
            caminho = (caminho ?? "").Trim();
            return Path.DirectorySeparatorChar == '/' ? caminho.Replace('\\', '/') : caminho;
        }

        /// <summary>
        /// Roda a operação com a lista de erros limpa; as exceções seguem para quem chamou (o
        /// programa sempre liga Throwable).
        /// </summary>
        private T Executar<T>(Func<T> operacao)
        {
            errosXsd.Clear();
            return operacao();
        }

        private FonteDeDados Fonte()
        {
            string s;
            fontes.TryGetValue("Retaguarda", out s);
            if (string.IsNullOrWhiteSpace(s))
                throw new ApplicationException("Fonte de dados \"Retaguarda\" não definida (AlterarStringDeConexaoDaFonteDeDados).");
            return new FonteDeDados(FonteDeDados.ConverterStringOdbc(s));
        }

        private int IdDoParametro()
        {
            int id;
            if (parametros.Count == 0 || !int.TryParse(parametros[0].Trim(), out id))
                throw new ApplicationException("Parâmetro inválido ou ausente (AddParams): '" + parametros.FirstOrDefault() + "'.");
            return id;
        }

        private static DateTime Agora()
        {
            var d = DateTime.Now;
            return new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerSecond, d.Kind);
        }

        private static void EscreverArquivo(string pasta, string nome, string conteudo)
        {
            if (string.IsNullOrWhiteSpace(pasta)) return;
            pasta = CaminhoLocal(pasta);
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, nome), conteudo, new UTF8Encoding(false));
        }

        #endregion
    }
}
