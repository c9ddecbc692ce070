using JetLojaDAL.Forms;
using Npgsql;

namespace JetLojaDAL.NotaCertaAfrac
{
    /// <summary>
    /// Pesquisa de NCM por código ou descrição na tabela do IBPT ("DeOlhoNoImposto", a mesma de
    /// WelroRelDAL.DeOlhoNoImposto). Começa filtrada pelo NCM do produto ou, sem ele, pela descrição.
    /// </summary>
    public class TelaBuscaNotaCertaAfrac : BuscaBase
    {
        /// <summary>NCM escolhido (só dígitos); vazio se a tela foi fechada sem escolha.</summary>
        public string NcmSelecionado;

        public TelaBuscaNotaCertaAfrac(string descricao, string ncm) : base("Pesquisa de NCM", "NCM", "EX", "Descrição")
        {
            Pesos(90, 40, 500);
            txtFiltro.Text = string.IsNullOrWhiteSpace(ncm) ? descricao : ncm;
        }

        protected override void Pesquisar(string filtro)
        {
            using (NpgsqlConnection cn = new NpgsqlConnection(JetLojaSQL.StringConnection()))
            using (NpgsqlCommand cmd = new NpgsqlCommand(
                "SELECT \"Ncm\", \"Ex\", \"Descricao\" FROM \"DeOlhoNoImposto\" " +
                "WHERE strpos(\"Ncm\", @ncm) > 0 OR strpos(upper(\"Descricao\"), @descricao) > 0 " +
                "ORDER BY \"Ncm\", \"Ex\" LIMIT @limite", cn))
            {
                cmd.Parameters.AddWithValue("ncm", filtro.Replace(".", ""));
                cmd.Parameters.AddWithValue("descricao", filtro);
                cmd.Parameters.AddWithValue("limite", Limite);
                cn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        Adicionar(dr.GetString(0), dr.GetString(0), dr.GetString(1), dr.IsDBNull(2) ? "" : dr.GetString(2));
            }
        }

        protected override void Escolher(object item)
        {
            NcmSelecionado = (string)item;
        }
    }
}
