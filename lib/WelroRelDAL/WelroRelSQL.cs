using JetLojaDAL;
using Npgsql;

namespace WelroRelDAL
{
    /// <summary>Conexão com o banco de relatórios, o mesmo banco da loja.</summary>
    public static class WelroRelSQL
    {
        /// <summary>String ODBC do banco; a mesma de JetLojaSQL.OdbcStringConnection().</summary>
        public static string OdbcStringConnection()
        {
            return JetLojaSQL.OdbcStringConnection();
        }

        internal static NpgsqlConnection AbrirConexao()
        {
            NpgsqlConnection cn = new NpgsqlConnection(JetLojaSQL.StringConnection());
            cn.Open();
            return cn;
        }
    }
}
