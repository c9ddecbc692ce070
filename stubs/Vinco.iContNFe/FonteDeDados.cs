// Stand-in for the Vinco NF-e integrator (Vinco.iContNFe) and the SEFAZ authority behind it.
// Reading side: turns the ODBC-style connection string the program hands over into an Npgsql
// one and reads the invoice, event and letter rows and the issuer settings. Tables and columns
// follow the program's entity names, double-quoted. It only reads; the program saves the
// results itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace Vinco.iContNFe.NFeIntegratorInterOp
{
    /// <summary>Uma linha lida do banco, com as colunas pelo nome (sem diferença de caixa).</summary>
    internal class Linha
    {
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Linha(NpgsqlDataReader leitor)
        {
            for (int i = 0; i < leitor.FieldCount; i++)
                valores[leitor.GetName(i)] = leitor.IsDBNull(i) ? null : leitor.GetValue(i);
        }

        private object Valor(string coluna)
        {
            object v;
            return valores.TryGetValue(coluna, out v) ? v : null;
        }

        /// <summary>Texto aparado; "" quando nulo ou ausente.</summary>
        public string Txt(string coluna)
        {
            var v = Valor(coluna);
            return v == null ? "" : Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        }

        public int? Int(string coluna)
        {
            var v = Valor(coluna);
            if (v == null) return null;
            if (v is string s)
            {
                int r;
                return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : (int?)null;
            }
            if (v is bool b) return b ? 1 : 0;
            return Convert.ToInt32(v, CultureInfo.InvariantCulture);
        }

        public decimal Dec(string coluna)
        {
            var v = Valor(coluna);
            if (v == null) return 0m;
            if (v is string s)
            {
                decimal r;
                return decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out r) ? r : 0m;
            }
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        public bool Bool(string coluna)
        {
            var v = Valor(coluna);
            if (v == null) return false;
            if (v is bool b) return b;
            if (v is string s) return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToInt32(v, CultureInfo.InvariantCulture) != 0;
        }

        public DateTime? Data(string coluna)
        {
            var v = Valor(coluna);
            if (v == null) return null;
            if (v is DateTime d) return d;
            if (v is DateTimeOffset o) return o.LocalDateTime;
            DateTime r;
            return DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out r) ? r : (DateTime?)null;
        }
    }

    /// <summary>Acesso de leitura à fonte de dados "Retaguarda".</summary>
    internal class FonteDeDados
    {
        private readonly string stringNpgsql;

        public FonteDeDados(string stringNpgsql) { this.stringNpgsql = stringNpgsql; }

        /// <summary>
        /// Converte "Driver={PostgreSQL Unicode};Server=…;Port=…;Database=…;Uid=…;Pwd=…;" numa
        /// string do Npgsql. Valores entre chaves podem conter ';'. O Driver e chaves desconhecidas
        /// são ignorados.
        /// </summary>
        public static string ConverterStringOdbc(string odbc)
        {
            var b = new NpgsqlConnectionStringBuilder();
            foreach (var par in SepararPares(odbc ?? ""))
            {
                string chave = par.Key.Trim().ToLowerInvariant();
                string valor = par.Value;
                switch (chave)
                {
                    case "server":
                        b.Host = valor; break;
                    case "port":
                        int porta;
                        if (int.TryParse(valor, out porta)) b.Port = porta;
                        break;
                    case "database":
                        b.Database = valor; break;
                    case "uid":
                        b.Username = valor; break;
                    case "pwd":
                        b.Password = valor; break;
                }
            }
            if (string.IsNullOrWhiteSpace(b.Host) || string.IsNullOrWhiteSpace(b.Database))
                throw new ApplicationException("String de conexão da fonte de dados incompleta (Server/Database): " + odbc);
            return b.ConnectionString;
        }

        private static IEnumerable<KeyValuePair<string, string>> SepararPares(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                int igual = s.IndexOf('=', i);
                if (igual < 0) yield break;
                string chave = s.Substring(i, igual - i).Trim(' ', ';');
                i = igual + 1;
                var valor = new StringBuilder();
                if (i < s.Length && s[i] == '{')
                {
                    int fecha = s.IndexOf('}', i + 1);
                    if (fecha < 0) fecha = s.Length;
                    valor.Append(s.Substring(i + 1, fecha - i - 1));
                    i = fecha + 1;
                    int pv = s.IndexOf(';', Math.Min(i, s.Length));
                    i = pv < 0 ? s.Length : pv + 1;
                }
                else
                {
                    int pv = s.IndexOf(';', i);
                    if (pv < 0) pv = s.Length;
                    valor.Append(s.Substring(i, pv - i));
                    i = pv + 1;
                }
                if (chave.Length > 0)
                    yield return new KeyValuePair<string, string>(chave, valor.ToString().Trim());
            }
        }

        public List<Linha> Consultar(string sql, params NpgsqlParameter[] parametros)
        {
            var lista = new List<Linha>();
            using (var con = new NpgsqlConnection(stringNpgsql))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con))
                {
                    cmd.Parameters.AddRange(parametros);
                    using (var leitor = cmd.ExecuteReader())
                        while (leitor.Read())
                            lista.Add(new Linha(leitor));
                }
            }
            return lista;
        }

        public Linha Primeira(string sql, params NpgsqlParameter[] parametros)
        {
            return Consultar(sql, parametros).FirstOrDefault();
        }

        public static NpgsqlParameter P(string nome, object valor)
        {
            return new NpgsqlParameter(nome, valor ?? DBNull.Value);
        }

        /// <summary>Dados do emitente, das chaves "ESTABELECIMENTO.*" de "Parametros".</summary>
        public Dictionary<string, string> LerEmitente()
        {
            var sufixos = new[] { "CNPJ", "RAZAOSOCIAL", "NOMEFANTASIA", "IE", "IM", "REGIME_TRIBUT", "CEP", "ENDERECO",
                "NUMERO", "COMPLEMENTO", "BAIRRO", "ESTADO", "COD_MUNIC_IBGE", "MUNICIPIO", "FONE", "CNAE", "IE_SUBST" };
            var chaves = sufixos.Select(s => "ESTABELECIMENTO." + s).ToArray();
            var emitente = sufixos.ToDictionary(s => s, s => "");
            foreach (var l in Consultar("SELECT \"Chave\", \"Valor\" FROM \"Parametros\" WHERE \"Chave\" = ANY(@chaves)", P("chaves", chaves)))
                emitente[l.Txt("Chave").Substring("ESTABELECIMENTO.".Length)] = l.Txt("Valor");
            return emitente;
        }

        /// <summary>A venda (NF-e) pelo id, ou null.</summary>
        public Linha LerVenda(int idVenda)
        {
            return Primeira("SELECT * FROM \"Vendas\" WHERE \"id_Venda\" = @id", P("id", idVenda));
        }

        /// <summary>Itens da venda, cada um com a linha da mercadoria (NCM, origem) ou null.</summary>
        public List<KeyValuePair<Linha, Linha>> LerItens(int idVenda)
        {
            var itens = new List<KeyValuePair<Linha, Linha>>();
            foreach (var item in Consultar("SELECT * FROM \"VendaItens\" WHERE \"id_Venda\" = @id ORDER BY \"seq_item\"", P("id", idVenda)))
            {
                Linha merc = null;
                if (item.Txt("codbar").Length > 0)
                    merc = Primeira("SELECT m.* FROM \"M_Item\" i JOIN \"Mercadoria\" m ON m.\"id_merc\" = i.\"id_merc\" WHERE i.\"codbar\" = @codbar LIMIT 1",
                        P("codbar", item.Txt("codbar")));
                itens.Add(new KeyValuePair<Linha, Linha>(item, merc));
            }
            return itens;
        }

        public Linha LerVendaCliente(int idVenda)
        {
            return Primeira("SELECT * FROM \"VendaCliente\" WHERE \"id_Venda\" = @id", P("id", idVenda));
        }

        public Linha LerCliente(int idCliente)
        {
            return Primeira("SELECT * FROM \"Cliente\" WHERE \"Id_Cliente\" = @id", P("id", idCliente));
        }

        public Linha LerTransporte(int idVenda)
        {
            return Primeira("SELECT * FROM \"VendaTransp\" WHERE \"id_Venda\" = @id", P("id", idVenda));
        }

        public List<Linha> LerPagamentos(int idVenda)
        {
            return Consultar("SELECT * FROM \"VendaPag\" WHERE \"id_Venda\" = @id", P("id", idVenda));
        }

        public Linha LerCancelamento(int id)
        {
            return Primeira("SELECT * FROM \"VendasCancelamento\" WHERE \"ID\" = @id", P("id", id));
        }

        public Linha LerCartaCorrecao(int idCarta)
        {
            return Primeira("SELECT * FROM \"VendaCartaCorrecao\" WHERE \"id_carta\" = @id", P("id", idCarta));
        }
    }
}
