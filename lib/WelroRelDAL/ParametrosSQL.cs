namespace WelroRelDAL
{
    /// <summary>Configurações (tabela "Parametros", as mesmas chaves do programa).</summary>
    public class ParametrosSQL
    {
        public static class Emitente
        {
            /// <summary>CNPJ do emitente: a mesma chave dos dados do emitente do programa.</summary>
            public static JetLojaDAL.ParametrosSQL.ParametroSQL_string Cnpj =
                new JetLojaDAL.ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.CNPJ", false);
            /// <summary>Excluir o ICMS da base de cálculo de PIS/COFINS.</summary>
            public static JetLojaDAL.ParametrosSQL.ParametroSQL_bool ExcluirIcmsBasePisCofins =
                new JetLojaDAL.ParametrosSQL.ParametroSQL_bool("ESTABELECIMENTO.EXCLUIR_ICMS_BASE_PIS_COFINS", false);
        }
    }
}
