// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// Builds the XML documents it hands back and writes: nfeProc (NFe + protNFe), procEventoNFe
// (cancellation 110111 and correction letter 110110), retConsSitNFe (protocol query) and
// procInutNFe (voiding). Plain and well-formed with the standard element names; not
// schema-perfect and not signed.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    /// <summary>O que SetEnvironment e SetTipoNota deixaram guardado para o envio.</summary>
    internal class ParametrosEnvio
    {
        public int TpAmb = 2;
        public int TpImp = 1;
        public int FinNFe = 1;
        public int TpEmis = 1;
        public int TpNF = 1;
    }

    internal static class MontagemXml
    {
        public static readonly XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
        /// <summary>
        /// A fixed application version that every reply built here reports, unlike SEFAZ, whose
        /// replies carry the version of the authority's own application that processed the request.
        /// </summary>
        public const string VerAplic = "SEFAZ-SUBSTITUTO-1.0";
        public const string VerProc = "iContNFe-substituto 1.0";

        private static XElement E(string nome, params object[] conteudo) => new XElement(ns + nome, conteudo);
        private static XElement Opc(string nome, string valor) => string.IsNullOrWhiteSpace(valor) ? null : E(nome, valor.Trim());
        private static XElement OpcV(string nome, decimal valor) => valor == 0 ? null : E(nome, Formato.V2(valor));
        private static XAttribute Versao(string v) => new XAttribute("versao", v);

        /// <summary>Texto do XML, compacto, com ou sem a declaração &lt;?xml?&gt;.</summary>
        public static string Texto(XElement e, bool comDeclaracao)
        {
            return (comDeclaracao ? "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" : "") + e.ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Documento(string doc)
        {
            string d = Formato.Digitos(doc);
            return d.Length == 11 ? E("CPF", d) : E("CNPJ", d);
        }

        #region NF-e

        public static XElement NFe(NotaLida n, string chave, int cNF, ParametrosEnvio env)
        {
            var v = n.Venda;
            var emit = n.Emitente;
            var det = new List<XElement>();
            decimal vBC = 0, vICMS = 0, vBCST = 0, vST = 0, vFCP = 0, vFCPST = 0, vProdT = 0, vDescT = 0, vIPI = 0, vIPIDevol = 0, vPIS = 0, vCOFINS = 0;
            int nItem = 0;
            foreach (var par in n.Itens)
            {
                nItem++;
                var it = par.Key;
                var merc = par.Value;
                decimal q = Math.Abs(it.Dec("quantidade"));
                decimal desc = it.Dec("Desconto") + it.Dec("DescontoRateio");
                decimal vProd = it.Dec("SubTotal") + desc;
                decimal vUn = it.Dec("ValorUnitario");
                if (vUn == 0 && q != 0) vUn = Math.Round(vProd / q, 10);
                string un = it.Txt("sigla_unid").Length > 0 ? it.Txt("sigla_unid") : "UN";
                string orig = merc != null && merc.Txt("origem").Length > 0 ? merc.Txt("origem").Substring(0, 1) : "0";

                vProdT += vProd; vDescT += desc;
                vBC += it.Dec("ICMS_VL_BC"); vICMS += it.Dec("ICMS_VL"); vBCST += it.Dec("ICMS_VL_BC_ST"); vST += it.Dec("ICMS_VL_ST");
                vFCP += it.Dec("vFcp"); vFCPST += it.Dec("Fcp_ST_Valor"); vIPI += it.Dec("IPI_VL"); vIPIDevol += it.Dec("vIpiDevol");
                vPIS += it.Dec("PIS_VL"); vCOFINS += it.Dec("COFINS_VL");

                var prod = E("prod",
                    E("cProd", it.Txt("codbar")), E("cEAN", "SEM GTIN"), E("xProd", it.Txt("Descricao")),
                    E("NCM", Formato.Digitos(merc?.Txt("clas_fisc"))),
                    Opc("CEST", Formato.Digitos(merc?.Txt("cest"))),
                    E("CFOP", Formato.Digitos(it.Txt("CFOP"))), E("uCom", un), E("qCom", Formato.V4(q)),
                    E("vUnCom", Formato.V10(vUn)), E("vProd", Formato.V2(vProd)), E("cEANTrib", "SEM GTIN"),
                    E("uTrib", un), E("qTrib", Formato.V4(q)), E("vUnTrib", Formato.V10(vUn)),
                    OpcV("vFrete", it.Dec("FreteRateio")), OpcV("vSeg", it.Dec("SeguroRateio")), OpcV("vDesc", desc),
                    OpcV("vOutro", it.Dec("DespesasRateio")), E("indTot", "1"));

                var imposto = E("imposto",
                    E("ICMS", Icms(it, orig, n.CRT)),
                    Ipi(it),
                    PisCofins("PIS", it.Txt("PIS_CST"), it.Dec("PIS_VL_BC"), it.Dec("PIS_ALIQ"), it.Dec("PIS_VL")),
                    PisCofins("COFINS", it.Txt("COFINS_CST"), it.Dec("COFINS_VL_BC"), it.Dec("COFINS_ALIQ"), it.Dec("COFINS_VL")));

                det.Add(E("det", new XAttribute("nItem", nItem), prod, imposto, Opc("infAdProd", it.Txt("infAdProd"))));
            }

            decimal vFrete = v.Dec("Frete"), vSeg = v.Dec("Seguro"), vOutro = v.Dec("Despesas");
            decimal vNF = vProdT - vDescT + vFrete + vSeg + vOutro + vIPI + vST + vFCPST + vIPIDevol;

            var ide = E("ide",
                E("cUF", n.cUF), E("cNF", cNF.ToString("00000000")), E("natOp", v.Txt("NaturezaOp_B04")), E("mod", "55"),
                E("serie", n.Serie), E("nNF", n.Numero), E("dhEmi", Formato.DataXml(n.Emissao)), E("dhSaiEnt", Formato.DataXml(n.Saida)), E("tpNF", env.TpNF),
                E("idDest", v.Int("idDest_B11a") ?? 1), E("cMunFG", n.CodigoIbge), E("tpImp", env.TpImp), E("tpEmis", env.TpEmis),
                E("cDV", chave.Substring(43, 1)), E("tpAmb", env.TpAmb), E("finNFe", env.FinNFe),
                E("indFinal", v.Bool("indFinal_B25a") ? 1 : 0), E("indPres", v.Int("indPres_B25b") ?? 0),
                E("procEmi", 0), E("verProc", VerProc));

            var emitente = E("emit",
                E("CNPJ", n.CnpjEmitente), E("xNome", emit["RAZAOSOCIAL"]), Opc("xFant", emit["NOMEFANTASIA"]),
                E("enderEmit",
                    E("xLgr", emit["ENDERECO"]), E("nro", emit["NUMERO"].Length > 0 ? emit["NUMERO"] : "S/N"), Opc("xCpl", emit["COMPLEMENTO"]),
                    E("xBairro", emit["BAIRRO"]), E("cMun", n.CodigoIbge), E("xMun", emit["MUNICIPIO"]), E("UF", emit["ESTADO"].ToUpperInvariant()),
                    Opc("CEP", Formato.Digitos(emit["CEP"])), E("cPais", "1058"), E("xPais", "BRASIL"), Opc("fone", Formato.Digitos(emit["FONE"]))),
                E("IE", Formato.Digitos(emit["IE"]).Length > 0 ? Formato.Digitos(emit["IE"]) : emit["IE"].ToUpperInvariant()),
                Opc("IEST", Formato.Digitos(emit["IE_SUBST"])),
                E("CRT", n.CRT));

            var infNFe = E("infNFe", Versao("4.00"), new XAttribute("Id", "NFe" + chave),
                ide, emitente, Destinatario(n, env), det,
                E("total", E("ICMSTot",
                    E("vBC", Formato.V2(vBC)), E("vICMS", Formato.V2(vICMS)), E("vICMSDeson", "0.00"), E("vFCP", Formato.V2(vFCP)),
                    E("vBCST", Formato.V2(vBCST)), E("vST", Formato.V2(vST)), E("vFCPST", Formato.V2(vFCPST)), E("vFCPSTRet", "0.00"),
                    E("vProd", Formato.V2(vProdT)), E("vFrete", Formato.V2(vFrete)), E("vSeg", Formato.V2(vSeg)), E("vDesc", Formato.V2(vDescT)),
                    E("vII", "0.00"), E("vIPI", Formato.V2(vIPI)), E("vIPIDevol", Formato.V2(vIPIDevol)), E("vPIS", Formato.V2(vPIS)),
                    E("vCOFINS", Formato.V2(vCOFINS)), E("vOutro", Formato.V2(vOutro)), E("vNF", Formato.V2(vNF)))),
                Transporte(n),
                Pagamento(n),
                InfAdic(n));
            return E("NFe", infNFe);
        }

        private static XElement Destinatario(NotaLida n, ParametrosEnvio env)
        {
            var d = n.Destinatario;
            var c = n.Cadastro;
            string doc = Formato.Digitos(d.Txt("cpf_cnpj"));
            // Em homologação a SEFAZ exige este nome no destinatário.
            string nome = env.TpAmb == 2 ? "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL" : d.Txt("nome_razao");
            string ie = c == null ? "" : Formato.Digitos(c.Txt("Rg_Inscricao"));
            int tipoIE = c?.Int("TipoIE") ?? 0;
            int indIEDest = tipoIE == 1 || tipoIE == 2 || tipoIE == 9 ? tipoIE : (doc.Length == 14 && ie.Length >= 9 ? 1 : 9);
            if (doc.Length == 11) indIEDest = 9;
            XElement ender = null;
            if (c != null && c.Txt("Endereco").Length > 0)
                ender = E("enderDest",
                    E("xLgr", c.Txt("Endereco")), E("nro", c.Txt("Num_Endereco").Length > 0 ? c.Txt("Num_Endereco") : "S/N"),
                    Opc("xCpl", c.Txt("Comp_Endereco")), E("xBairro", c.Txt("Bairro")), E("cMun", Formato.Digitos(c.Txt("CodMunicIBGE"))),
                    E("xMun", c.Txt("Cidade")), E("UF", c.Txt("Estado").ToUpperInvariant()), Opc("CEP", Formato.Digitos(c.Txt("Cep"))),
                    E("cPais", "1058"), E("xPais", "BRASIL"));
            else if (d.Txt("Endereco").Length > 0)
                ender = E("enderDest", E("xLgr", d.Txt("Endereco")));
            return E("dest", Documento(doc), E("xNome", nome), ender, E("indIEDest", indIEDest),
                indIEDest == 1 ? Opc("IE", ie) : null, Opc("email", d.Txt("email")));
        }

        private static XElement Icms(Linha it, string orig, int crt)
        {
            string cst = Formato.Digitos(it.Txt("ICMS_CST"));
            var bc = new object[] { E("modBC", "3"), E("vBC", Formato.V2(it.Dec("ICMS_VL_BC"))), E("pICMS", Formato.V4(it.Dec("ICMS_ALIQ"))), E("vICMS", Formato.V2(it.Dec("ICMS_VL"))) };
            var st = new object[] { E("modBCST", it.Int("ICMS_ST_ModBC") ?? 4), E("vBCST", Formato.V2(it.Dec("ICMS_VL_BC_ST"))),
                E("pICMSST", Formato.V4(it.Dec("ICMS_ALIQ_ST"))), E("vICMSST", Formato.V2(it.Dec("ICMS_VL_ST"))) };
            if (crt == 1 || crt == 4)
            {
                string csosn = cst.Length > 3 ? cst.Substring(cst.Length - 3) : cst;
                string grupo;
                switch (csosn)
                {
                    case "101": grupo = "101"; break;
                    case "201": grupo = "201"; break;
                    case "202": case "203": grupo = "202"; break;
                    case "500": grupo = "500"; break;
                    case "900": grupo = "900"; break;
                    default: grupo = "102"; break;
                }
                var cred = new object[] { E("pCredSN", Formato.V4(it.Dec("pCredSN"))), E("vCredICMSSN", Formato.V2(it.Dec("vCredIcmsSN"))) };
                return E("ICMSSN" + grupo, E("orig", orig), E("CSOSN", csosn),
                    grupo == "900" ? bc : null,
                    grupo == "201" || grupo == "202" || grupo == "900" ? st : null,
                    grupo == "101" || grupo == "201" || grupo == "900" ? cred : null);
            }
            string c2 = cst.Length > 2 ? cst.Substring(cst.Length - 2) : cst.PadLeft(2, '0');
            string g;
            switch (c2)
            {
                case "00": case "10": case "20": case "30": case "51": case "60": case "70": case "90": g = c2; break;
                case "41": case "50": g = "40"; break;
                default: g = c2 == "40" ? "40" : "90"; break;
            }
            bool temBc = g == "00" || g == "10" || g == "20" || g == "51" || g == "70" || g == "90";
            bool temSt = g == "10" || g == "30" || g == "70" || g == "90";
            return E("ICMS" + g, E("orig", orig), E("CST", c2), temBc ? bc : null, temSt ? st : null);
        }

        private static XElement Ipi(Linha it)
        {
            string cst = Formato.Digitos(it.Txt("IPI_CST"));
            if (cst.Length == 0) return null;
            string enq = Formato.Digitos(it.Txt("IPI_COD_ENQ"));
            bool tributado = cst == "00" || cst == "49" || cst == "50" || cst == "99";
            return E("IPI", E("cEnq", enq.Length > 0 ? enq : "999"),
                tributado
                    ? E("IPITrib", E("CST", cst), E("vBC", Formato.V2(it.Dec("IPI_VL_BC"))), E("pIPI", Formato.V4(it.Dec("IPI_ALIQ"))), E("vIPI", Formato.V2(it.Dec("IPI_VL"))))
                    : E("IPINT", E("CST", cst)));
        }

        private static XElement PisCofins(string tributo, string cst, decimal bc, decimal aliq, decimal valor)
        {
            cst = Formato.Digitos(cst).PadLeft(2, '0');
            int c;
            int.TryParse(cst, out c);
            if (c >= 4 && c <= 9)
                return E(tributo, E(tributo + "NT", E("CST", cst)));
            var campos = new object[] { E("CST", cst), E("vBC", Formato.V2(bc)), E("p" + tributo, Formato.V4(aliq)), E("v" + tributo, Formato.V2(valor)) };
            return E(tributo, E(tributo + (c == 1 || c == 2 ? "Aliq" : "Outr"), campos));
        }

        private static XElement Transporte(NotaLida n)
        {
            var t = n.Transporte;
            var transp = E("transp", E("modFrete", n.Venda.Int("ind_frt") ?? 9));
            if (t == null) return transp;
            if (Formato.Digitos(t.Txt("Cpf_Cnpj")).Length > 0 || t.Txt("Nome").Length > 0)
                transp.Add(E("transporta",
                    Formato.Digitos(t.Txt("Cpf_Cnpj")).Length > 0 ? Documento(t.Txt("Cpf_Cnpj")) : null,
                    Opc("xNome", t.Txt("Nome")), Opc("IE", Formato.Digitos(t.Txt("IE"))), Opc("xEnder", t.Txt("Endereco")),
                    Opc("xMun", t.Txt("Municipio")), Opc("UF", t.Txt("UF"))));
            if (t.Txt("veicPlaca").Length > 0)
                transp.Add(E("veicTransp", E("placa", t.Txt("veicPlaca").ToUpperInvariant()), Opc("UF", t.Txt("veicUF")), Opc("RNTC", t.Txt("veicRNTC"))));
            if ((t.Int("qVol") ?? 0) > 0 || t.Txt("esp").Length > 0 || t.Dec("pesoL") > 0 || t.Dec("pesoB") > 0)
                transp.Add(E("vol", (t.Int("qVol") ?? 0) > 0 ? E("qVol", t.Int("qVol")) : null, Opc("esp", t.Txt("esp")), Opc("marca", t.Txt("marca")),
                    Opc("nVol", t.Txt("nVol")), t.Dec("pesoL") > 0 ? E("pesoL", t.Dec("pesoL").ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)) : null,
                    t.Dec("pesoB") > 0 ? E("pesoB", t.Dec("pesoB").ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)) : null));
            return transp;
        }

        private static XElement Pagamento(NotaLida n)
        {
            var pag = E("pag");
            decimal troco = 0;
            foreach (var p in n.Pagamentos)
            {
                // "81" são as duplicatas (cobrança), valores negativos são o troco.
                if (p.Txt("CodForma") == "81") continue;
                if (p.Dec("Valor") < 0) { troco -= p.Dec("Valor"); continue; }
                int tPag = p.Int("TipoFormaPagamento") ?? 0;
                pag.Add(E("detPag", E("tPag", (tPag == 0 ? 99 : tPag).ToString("00")), E("vPag", Formato.V2(p.Dec("Valor")))));
            }
            if (!pag.HasElements)
                pag.Add(E("detPag", E("tPag", "90"), E("vPag", "0.00")));
            if (troco > 0) pag.Add(E("vTroco", Formato.V2(troco)));
            return pag;
        }

        private static XElement InfAdic(NotaLida n)
        {
            string fisco = n.Venda.Txt("infAdFisco"), cpl = n.InformacaoComplementar();
            if (fisco.Length == 0 && cpl.Length == 0) return null;
            return E("infAdic", Opc("infAdFisco", fisco), Opc("infCpl", cpl));
        }

        /// <summary>
        /// The authorization protocol always reports cStat 100 with its fixed reason text, so every
        /// note sent through here comes back authorized. SEFAZ instead answers with a rejection
        /// code and reason when the note fails its checks.
        /// </summary>
        public static XElement ProtNFe(int tpAmb, string chave, DateTime dhRecbto, string nProt)
        {
            return E("protNFe", Versao("4.00"), E("infProt",
                E("tpAmb", tpAmb), E("verAplic", VerAplic), E("chNFe", chave), E("dhRecbto", Formato.DataXml(dhRecbto)),
                E("nProt", nProt), E("cStat", 100), E("xMotivo", "Autorizado o uso da NF-e")));
        }

        public static XElement NfeProc(XElement nfe, XElement protNFe)
        {
            return E("nfeProc", Versao("4.00"), nfe, protNFe);
        }

        #endregion

        #region Eventos

        public static string IdEvento(string tpEvento, string chave, int nSeq) => "ID" + tpEvento + chave + nSeq.ToString("00");

        /// <summary>
        /// procEventoNFe: o evento enviado (infEvento Id="ID&lt;tpEvento&gt;&lt;chave&gt;&lt;seq&gt;" com
        /// detEvento) e o retorno da SEFAZ (cStat 135, dhRegEvento, nProt do evento). As datas
        /// saem pelo formatador dado.
        /// </summary>
        public static XElement ProcEvento(string tpEvento, string chave, int tpAmb, int nSeq, DateTime dhEvento, XElement detEvento,
            string nProtEvento, DateTime dhRegEvento, string xEvento, Func<DateTime, string> data)
        {
            string cOrgao = chave.Substring(0, 2);
            string cnpj = chave.Substring(6, 14);
            var evento = E("evento", Versao("1.00"), E("infEvento", new XAttribute("Id", IdEvento(tpEvento, chave, nSeq)),
                E("cOrgao", cOrgao), E("tpAmb", tpAmb), E("CNPJ", cnpj), E("chNFe", chave), E("dhEvento", data(dhEvento)),
                E("tpEvento", tpEvento), E("nSeqEvento", nSeq), E("verEvento", "1.00"), detEvento));
            // The event reply always reports cStat 135, registered and linked, for both
            // cancellation and correction letter. SEFAZ can also answer 136 (registered but not
            // linked to the NF-e) or reject the event with another code.
            var ret = E("retEvento", Versao("1.00"), E("infEvento",
                E("tpAmb", tpAmb), E("verAplic", VerAplic), E("cOrgao", cOrgao), E("cStat", 135),
                E("xMotivo", "Evento registrado e vinculado a NF-e"), E("chNFe", chave), E("tpEvento", tpEvento),
                E("xEvento", xEvento), E("nSeqEvento", nSeq), E("dhRegEvento", data(dhRegEvento)), E("nProt", nProtEvento)));
            return E("procEventoNFe", Versao("1.00"), evento, ret);
        }

        /// <summary>detEvento do cancelamento: nProt é o protocolo de autorização da NF-e cancelada.</summary>
        public static XElement DetCancelamento(string nProtAutorizacao, string xJust)
        {
            return E("detEvento", Versao("1.00"), E("descEvento", "Cancelamento"), E("nProt", nProtAutorizacao), E("xJust", xJust));
        }

        public static XElement DetCartaCorrecao(string xCorrecao)
        {
            return E("detEvento", Versao("1.00"), E("descEvento", "Carta de Correcao"), E("xCorrecao", xCorrecao),
                E("xCondUso", "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 "
                    + "e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja "
                    + "relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de "
                    + "preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do "
                    + "remetente ou do destinatario; III - a data de emissao ou de saida."));
        }

        /// <summary>retConsSitNFe: situação da NF-e, com o protocolo e, se houver, o evento de cancelamento.</summary>
        public static XElement RetConsSit(int tpAmb, int cStat, string xMotivo, string chave, XElement protNFe, XElement procEventoCancelamento)
        {
            // dhRecbto is the local clock at the moment this XML is built. A real retConsSitNFe
            // carries the time taken by the authority.
            return E("retConsSitNFe", Versao("4.00"),
                E("tpAmb", tpAmb), E("verAplic", VerAplic), E("cStat", cStat), E("xMotivo", xMotivo),
                E("cUF", chave.Length >= 2 ? chave.Substring(0, 2) : ""), E("dhRecbto", Formato.DataXml(DateTime.Now)), E("chNFe", chave),
                protNFe, procEventoCancelamento);
        }

        #endregion

        #region Inutilização

        /// <summary>ID + cUF(2) + ano(2) + CNPJ(14) + mod(2) + série(3) + nNFIni(9) + nNFFin(9).</summary>
        public static string IdInutilizacao(string cUF, int ano, string cnpj, int serie, int nIni, int nFim)
        {
            return "ID" + cUF.PadLeft(2, '0') + (ano % 100).ToString("00") + cnpj.PadLeft(14, '0') + "55" + serie.ToString("000")
                + nIni.ToString("000000000") + nFim.ToString("000000000");
        }

        public static XElement ProcInut(string id, int tpAmb, string cUF, int ano, string cnpj, int serie, int nIni, int nFim,
            string xJust, DateTime dhRecbto, string nProt)
        {
            string aa = (ano % 100).ToString("00");
            var inut = E("inutNFe", Versao("4.00"), E("infInut", new XAttribute("Id", id),
                E("tpAmb", tpAmb), E("xServ", "INUTILIZAR"), E("cUF", cUF), E("ano", aa), E("CNPJ", cnpj), E("mod", "55"),
                E("serie", serie), E("nNFIni", nIni), E("nNFFin", nFim), E("xJust", xJust)));
            // The voiding reply always reports cStat 102, so every requested range counts as
            // voided. SEFAZ can reject the request, for example when a number in the range has
            // already been used.
            var ret = E("retInutNFe", Versao("4.00"), E("infInut",
                E("tpAmb", tpAmb), E("verAplic", VerAplic), E("cStat", 102), E("xMotivo", "Inutilização de número homologado"),
                E("cUF", cUF), E("ano", aa), E("CNPJ", cnpj), E("mod", "55"), E("serie", serie), E("nNFIni", nIni), E("nNFFin", nFim),
                E("dhRecbto", Formato.DataXml(dhRecbto)), E("nProt", nProt)));
            return E("procInutNFe", Versao("4.00"), inut, ret);
        }

        #endregion
    }
}
