using Npgsql;

namespace WelroRelDAL
{
    /// <summary>Alíquotas de ICMS entre UFs (tabela "Tabela_AliquotaIterestadual"; origem = destino é a interna).</summary>
    public static class Tabela_AliquotaIterestadual
    {
        /// <summary>Alíquota interna de ICMS da UF; 0 se desconhecida.</summary>
        public static decimal BuscaAliquotaInterna(string uf)
        {
            string u = (uf ?? "").Trim().ToUpper();
            if (u.Length == 0) return 0;
            using (NpgsqlConnection cn = WelroRelSQL.AbrirConexao())
            using (NpgsqlCommand cmd = new NpgsqlCommand(
                "SELECT \"Aliquota\" FROM \"Tabela_AliquotaIterestadual\" WHERE \"UF_Origem\" = @uf AND \"UF_Destino\" = @uf", cn))
            {
                cmd.Parameters.AddWithValue("uf", u);
                object v = cmd.ExecuteScalar();
                return v == null || v is System.DBNull ? 0 : (decimal)v;
            }
        }
    }
}
