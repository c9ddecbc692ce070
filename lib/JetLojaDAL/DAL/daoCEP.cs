using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace JetLojaDAL.DAL
{
    /// <summary>Tabelas de CEP (TabelaCEP) e de municípios do IBGE (MunicipiosIBGE).</summary>
    public static class daoCEP
    {
        /// <summary>
        /// Result of buscarEnderecoPorCep. Every text except CEP is "" rather than null when the
        /// table holds null.
        /// </summary>
        public class EnderecoCEP
        {
            public string CEP { get; set; }
            public string Logradouro { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string UF { get; set; }
            public string CodigoMunicipioIBGE { get; set; }
        }

        public class MunicipioIBGE
        {
            public string CodigoIBGE { get; set; }
            public string NomeMunicipio { get; set; }
        }

        /// <summary>Endereço do CEP (só os dígitos contam); textos nunca nulos; null se não houver.</summary>
        public static EnderecoCEP buscarEnderecoPorCep(string cep)
        {
            // For example, "12345-678" gives eight digits and is searched. Seven or nine digits
            // return null without opening the database.
            string digitos = daoUtil.Digitos(cep);
            if (digitos.Length != 8) return null;
            using (Entities db = new Entities())
                return db.TabelaCEP.Where(c => c.CEP == digitos).Select(c => new EnderecoCEP()
                {
                    CEP = c.CEP,
                    Logradouro = c.Logradouro ?? "",
                    Bairro = c.Bairro ?? "",
                    Cidade = c.Cidade ?? "",
                    UF = c.UF ?? "",
                    CodigoMunicipioIBGE = c.CodigoMunicipioIBGE ?? ""
                }).FirstOrDefault();
        }

        /// <summary>Município do código IBGE.</summary>
        public static IEnumerable<MunicipioIBGE> buscarMunicipioIBGE(string codigoIBGE)
        {
            // Null becomes "" and outer spaces are trimmed. Apart from that, the code is compared
            // exactly as given.
            string codigo = (codigoIBGE ?? "").Trim();
            using (Entities db = new Entities())
                return db.MunicipiosIBGE.Where(m => m.CodigoIBGE == codigo)
                    .Select(m => new MunicipioIBGE() { CodigoIBGE = m.CodigoIBGE, NomeMunicipio = m.NomeMunicipio }).ToList();
        }

        /// <summary>Municípios da UF com esse nome, sem diferenciar maiúsculas nem acentos.</summary>
        public static List<MunicipioIBGE> buscarMunicipioIBGE(string uf, string municipio)
        {
            string u = (uf ?? "").Trim().ToUpper();
            string nome = Normalizar(municipio);
            // UF is filtered in SQL. The name test must stay after ToList because Normalizar
            // cannot be translated to SQL.
            using (Entities db = new Entities())
                return db.MunicipiosIBGE.Where(m => m.UF == u).OrderBy(m => m.CodigoIBGE).ToList()
                    .Where(m => Normalizar(m.NomeMunicipio) == nome)
                    .Select(m => new MunicipioIBGE() { CodigoIBGE = m.CodigoIBGE, NomeMunicipio = m.NomeMunicipio }).ToList();
        }

        /// <summary>
        /// Trims, uppercases, decomposes to FormD and drops combining marks, so "São Paulo" and "
        /// sao paulo" both give "SAO PAULO". Null gives "".
        /// </summary>
        private static string Normalizar(string texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (texto ?? "").Trim().ToUpperInvariant().Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString();
        }
    }
}
