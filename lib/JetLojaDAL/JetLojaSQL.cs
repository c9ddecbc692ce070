using System.Configuration;
using Npgsql;

namespace JetLojaDAL
{
    /// <summary>
    /// Conexão com o banco da loja. A string vem do arquivo de configuração do programa
    /// (connectionStrings, nome "JetLoja"), no formato do Npgsql.
    /// </summary>
    public static class JetLojaSQL
    {
        private const string NomeConexao = "JetLoja";

        public static string StringConnection()
        {
            ConnectionStringSettings cfg = ConfigurationManager.ConnectionStrings[NomeConexao];
            if (cfg == null || string.IsNullOrWhiteSpace(cfg.ConnectionString))
                throw new ConfigurationErrorsException("String de conexão \"" + NomeConexao + "\" não encontrada no arquivo de configuração.");
            return cfg.ConnectionString;
        }

        /// <summary>Os mesmos dados em formato ODBC (driver psqlODBC "PostgreSQL Unicode").</summary>
        public static string OdbcStringConnection()
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(StringConnection());
            return "Driver={PostgreSQL Unicode};Server=" + b.Host + ";Port=" + b.Port + ";Database=" + b.Database +
                   ";Uid=" + b.Username + ";Pwd=" + b.Password + ";";
        }

        /// <summary>Servidor do banco (Host da string de conexão).</summary>
        public static string Servidor
        {
            get { return new NpgsqlConnectionStringBuilder(StringConnection()).Host; }
        }

        /// <summary>Parâmetros da conexão atual.</summary>
        public static class Parconex
        {
            public static string BaseDados
            {
                get { return new NpgsqlConnectionStringBuilder(StringConnection()).Database; }
            }
        }
    }
}
