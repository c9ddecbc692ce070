// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// The authority's memory: one plain XML file, <CacheFolder>/RegistroSefaz.xml, holding every
// note it authorised (with its cancellation and correction letters) and every number range it
// voided, per environment (tpAmb). Status checks, duplicates (204, 539, 573) and re-voiding
// (563) answer from it. Layout:
//   <RegistroSefaz ultimoProtocolo="n">
//     <NFe tpAmb CNPJ serie nNF chNFe idVenda nProt dhRecbto>
//       <XMLProc>…nfeProc…</XMLProc>
//       <Cancelamento Id nProt dhEvento dhRegEvento xJust/>
//       <CCe Id nSeqEvento nProt dhEvento dhRegEvento xCorrecao/>
//     </NFe>
//     <Inutilizacao Id tpAmb cUF ano CNPJ serie nNFIni nNFFin nProt dhRecbto xJust/>
//   </RegistroSefaz>
// Dates are stored as "yyyy-MM-ddTHH:mm:ss" (local time).

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    internal class RegistroSefaz
    {
        public const string NomeArquivo = "RegistroSefaz.xml";
        private const string FormatoData = "yyyy-MM-ddTHH:mm:ss";
        /// <summary>Um só processo usa o arquivo; o lock protege leitura-alteração-gravação.</summary>
        public static readonly object Trava = new object();

        private readonly string caminho;
        private readonly XDocument doc;

        private RegistroSefaz(string caminho, XDocument doc) { this.caminho = caminho; this.doc = doc; }

        private XElement Raiz => doc.Root;

        /// <summary>Abre o registro da pasta (ou um vazio). Chamar dentro de lock (Trava).</summary>
        public static RegistroSefaz Abrir(string pasta)
        {
            Directory.CreateDirectory(pasta);
            string caminho = Path.Combine(pasta, NomeArquivo);
            XDocument doc = File.Exists(caminho)
                ? XDocument.Load(caminho)
                : new XDocument(new XElement("RegistroSefaz", new XAttribute("ultimoProtocolo", "0")));
            return new RegistroSefaz(caminho, doc);
        }

        public void Salvar()
        {
            string temp = caminho + ".tmp";
            using (var w = new StreamWriter(temp, false, new UTF8Encoding(false)))
                doc.Save(w);
            if (File.Exists(caminho)) File.Delete(caminho);
            File.Move(temp, caminho);
        }

        /// <summary>
        /// Próximo protocolo de 15 dígitos: 1 (autorizador) + cUF + ano (2) + sequência (10).
        /// </summary>
        public string NovoProtocolo(string cUF, DateTime quando)
        {
            long seq = long.Parse((string)Raiz.Attribute("ultimoProtocolo") ?? "0") + 1;
            Raiz.SetAttributeValue("ultimoProtocolo", seq.ToString(CultureInfo.InvariantCulture));
            return "1" + (cUF ?? "").PadLeft(2, '0').Substring(0, 2) + quando.ToString("yy") + seq.ToString("0000000000");
        }

        public static string Data(DateTime d) => d.ToString(FormatoData, CultureInfo.InvariantCulture);

        public static DateTime Data(XElement e, string atributo)
        {
            DateTime d;
            DateTime.TryParseExact((string)e.Attribute(atributo) ?? "", FormatoData, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
            return d;
        }

        public XElement NFePorChave(int tpAmb, string chave)
        {
            return Raiz.Elements("NFe").FirstOrDefault(e => (int)e.Attribute("tpAmb") == tpAmb && (string)e.Attribute("chNFe") == chave);
        }

        public XElement NFePorNumero(int tpAmb, string cnpj, int serie, int nNF)
        {
            return Raiz.Elements("NFe").FirstOrDefault(e => (int)e.Attribute("tpAmb") == tpAmb && (string)e.Attribute("CNPJ") == cnpj
                && (int)e.Attribute("serie") == serie && (int)e.Attribute("nNF") == nNF);
        }

        public XElement NFeNaFaixa(int tpAmb, string cnpj, int serie, int nIni, int nFim)
        {
            return Raiz.Elements("NFe").FirstOrDefault(e => (int)e.Attribute("tpAmb") == tpAmb && (string)e.Attribute("CNPJ") == cnpj
                && (int)e.Attribute("serie") == serie && (int)e.Attribute("nNF") >= nIni && (int)e.Attribute("nNF") <= nFim);
        }

        /// <summary>Primeira inutilização da mesma série que cruza a faixa dada.</summary>
        public XElement InutilizacaoNaFaixa(int tpAmb, string cnpj, int serie, int nIni, int nFim)
        {
            return Raiz.Elements("Inutilizacao").FirstOrDefault(e => (int)e.Attribute("tpAmb") == tpAmb && (string)e.Attribute("CNPJ") == cnpj
                && (int)e.Attribute("serie") == serie && (int)e.Attribute("nNFIni") <= nFim && (int)e.Attribute("nNFFin") >= nIni);
        }

        public XElement AdicionarNFe(int tpAmb, string cnpj, int serie, int nNF, string chave, int idVenda, string nProt, DateTime dhRecbto, string xmlProc)
        {
            var e = new XElement("NFe",
                new XAttribute("tpAmb", tpAmb), new XAttribute("CNPJ", cnpj), new XAttribute("serie", serie), new XAttribute("nNF", nNF),
                new XAttribute("chNFe", chave), new XAttribute("idVenda", idVenda), new XAttribute("nProt", nProt),
                new XAttribute("dhRecbto", Data(dhRecbto)),
                new XElement("XMLProc", xmlProc));
            Raiz.Add(e);
            return e;
        }

        public XElement AdicionarInutilizacao(string id, int tpAmb, string cUF, int ano, string cnpj, int serie, int nIni, int nFim, string nProt, DateTime dhRecbto, string xJust)
        {
            var e = new XElement("Inutilizacao",
                new XAttribute("Id", id), new XAttribute("tpAmb", tpAmb), new XAttribute("cUF", cUF), new XAttribute("ano", ano),
                new XAttribute("CNPJ", cnpj), new XAttribute("serie", serie), new XAttribute("nNFIni", nIni), new XAttribute("nNFFin", nFim),
                new XAttribute("nProt", nProt), new XAttribute("dhRecbto", Data(dhRecbto)), new XAttribute("xJust", xJust));
            Raiz.Add(e);
            return e;
        }
    }
}
