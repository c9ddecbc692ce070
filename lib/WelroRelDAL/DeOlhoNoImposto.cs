using System;
using Npgsql;

namespace WelroRelDAL
{
    /// <summary>Tabela do IBPT ("De Olho no Imposto") por NCM: tabela "DeOlhoNoImposto".</summary>
    public static class DeOlhoNoImposto
    {
        public class Registro_Ncm_Nbs
        {
            internal bool Encontrado;
            internal DateTime? DtFim;
            public string Descricao { get; set; }
            public DateTime? DtInicio { get; set; }

            /// <summary>NCM encontrado e vigente hoje (um registro novo, sem busca, não é válido).</summary>
            public bool Ncm_IsValid()
            {
                return Encontrado && (DtInicio == null || DtInicio.Value.Date <= DateTime.Today)
                                  && (DtFim == null || DtFim.Value.Date >= DateTime.Today);
            }

            /// <summary>Motivo de o NCM não ser válido ("" quando é).</summary>
            public string GetMensagemErro()
            {
                if (!Encontrado) return "NCM não encontrado na tabela do IBPT";
                if (DtInicio != null && DtInicio.Value.Date > DateTime.Today) return "NCM vigente somente a partir de " + DtInicio.Value.ToString("dd/MM/yyyy");
                if (DtFim != null && DtFim.Value.Date < DateTime.Today) return "NCM com vigência encerrada em " + DtFim.Value.ToString("dd/MM/yyyy");
                return "";
            }
        }

        /// <summary>
        /// Registro do NCM (pontos e espaços ignorados) com a exceção <paramref name="ncmEx"/>.
        /// Com <paramref name="usarNcmSemEx"/> true, uma exceção sem registro usa o do NCM sem
        /// exceção. Sem registro, devolve um Registro_Ncm_Nbs não encontrado (nunca null).
        /// </summary>
        public static Registro_Ncm_Nbs BuscarNCM_SQL(string ncm, string ncmEx, bool usarNcmSemEx)
        {
            Registro_Ncm_Nbs r = new Registro_Ncm_Nbs();
            string n = (ncm ?? "").Replace(".", "").Replace(" ", "");
            string ex = (ncmEx ?? "").Trim();
            if (n.Length == 0) return r;
            using (NpgsqlConnection cn = WelroRelSQL.AbrirConexao())
            {
                if (!Ler(cn, r, n, ex) && usarNcmSemEx && ex.Length > 0)
                    Ler(cn, r, n, "");
            }
            return r;
        }

        private static bool Ler(NpgsqlConnection cn, Registro_Ncm_Nbs r, string ncm, string ex)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(
                "SELECT \"Descricao\", \"DtInicio\", \"DtFim\" FROM \"DeOlhoNoImposto\" WHERE \"Ncm\" = @ncm AND \"Ex\" = @ex", cn))
            {
                cmd.Parameters.AddWithValue("ncm", ncm);
                cmd.Parameters.AddWithValue("ex", ex);
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read()) return false;
                    r.Encontrado = true;
                    r.Descricao = dr.IsDBNull(0) ? "" : dr.GetString(0);
                    r.DtInicio = dr.IsDBNull(1) ? (DateTime?)null : dr.GetDateTime(1);
                    r.DtFim = dr.IsDBNull(2) ? (DateTime?)null : dr.GetDateTime(2);
                    return true;
                }
            }
        }
    }
}
