/*
 * Declares the program's settings as static fields, each binding one "NFE." key to a typed
 * parameter object (int, string, bool or decimal) from JetLojaDAL. The objects are created once,
 * when the class is first touched, and other code reads or writes a setting through the field
 * rather than through the key text. Renaming a key string here changes which stored setting every
 * caller sees. All fields are public except the log flag, which is reached only through a plain
 * bool property.
 */
using JetLojaDAL;

namespace FennoTra
{
    /// <summary>
    /// The program's settings, kept in the database's settings table under the "NFE." keys.
    /// </summary>
    public static class Configuracoes
    {
        public static ParametrosSQL.ParametroSQL_int Serie = new ParametrosSQL.ParametroSQL_int("NFE.SERIE", false, 1);
        /// <summary>Relative to the program's folder, or absolute.</summary>
        public static ParametrosSQL.ParametroSQL_string DiretorioXML = new ParametrosSQL.ParametroSQL_string("NFE.DIRETORIO_XML", false, "XML");
        /// <summary>
        /// HomologacaoSerie and HomologacaoNumero use their own keys, apart from NFE.SERIE, so
        /// changing the test-environment series or number never changes the production series.
        /// </summary>
        public static ParametrosSQL.ParametroSQL_int HomologacaoSerie = new ParametrosSQL.ParametroSQL_int("NFE.HOMOLOGACAO_SERIE", false, 1);
        public static ParametrosSQL.ParametroSQL_int HomologacaoNumero = new ParametrosSQL.ParametroSQL_int("NFE.HOMOLOGACAO_NUMERO", false, 1);
        public static ParametrosSQL.ParametroSQL_string InformacaoAdicional = new ParametrosSQL.ParametroSQL_string("NFE.INFORMACAO_ADICIONAL", false, "");
        public static ParametrosSQL.ParametroSQL_bool Vinco_Homologacao = new ParametrosSQL.ParametroSQL_bool("NFE.VINCO_HOMOLOGACAO", false, false);
        public static ParametrosSQL.ParametroSQL_bool Expect100Continue = new ParametrosSQL.ParametroSQL_bool("NFE.EXPECT100CONTINUE", false, false);

        private static ParametrosSQL.ParametroSQL_bool vincoLog = new ParametrosSQL.ParametroSQL_bool("NFE.VINCO_LOG", false, false);
        /// <summary>
        /// Exposes vincoLog as a plain bool. Each get and set goes straight to the parameter
        /// object's Valor, and this class keeps no copy of its own.
        /// </summary>
        public static bool Vinco_LOG
        {
            get { return vincoLog.Valor; }
            set { vincoLog.Valor = value; }
        }

        public static ParametrosSQL.ParametroSQL_decimal SimplesNacional_AliquotaCredito = new ParametrosSQL.ParametroSQL_decimal("NFE.SIMPLES_ALIQUOTA_CREDITO", false, 0);
        /// <summary>Template: &lt;&lt;ValorCredito&gt;&gt; and &lt;&lt;AliquotaCredito&gt;&gt; are replaced.</summary>
        public static ParametrosSQL.ParametroSQL_string SimplesNacional_Mensagem = new ParametrosSQL.ParametroSQL_string("NFE.SIMPLES_MENSAGEM", false,
            "PERMITE O APROVEITAMENTO DO CREDITO DE ICMS NO VALOR DE R$ <<ValorCredito>>, CORRESPONDENTE A ALIQUOTA DE <<AliquotaCredito>>%, NOS TERMOS DO ART. 23 DA LC 123/2006");
        public static ParametrosSQL.ParametroSQL_bool IpiCompoeBaseIcms = new ParametrosSQL.ParametroSQL_bool("NFE.IPI_COMPOE_BASE_ICMS", false, false);
        /// <summary>Template: &lt;&lt;ValorIpiDevolvido&gt;&gt; is replaced.</summary>
        public static ParametrosSQL.ParametroSQL_string IpiDevolvido_Mensagem = new ParametrosSQL.ParametroSQL_string("NFE.IPI_DEVOLVIDO_MENSAGEM", false,
            "VALOR DO IPI DEVOLVIDO: R$ <<ValorIpiDevolvido>>");

        /// <summary>Defaults for a product without its own PIS/COFINS.</summary>
        public static ParametrosSQL.ParametroSQL_string PIS_CST = new ParametrosSQL.ParametroSQL_string("NFE.PIS_CST", false, "49");
        /// <summary>
        /// The rates pair with the CSTs beside them: PIS_CST with PIS_Aliq and COFINS_CST with
        /// COFINS_Aliq. Each uses its own key, so PIS and COFINS can be set apart.
        /// </summary>
        public static ParametrosSQL.ParametroSQL_decimal PIS_Aliq = new ParametrosSQL.ParametroSQL_decimal("NFE.PIS_ALIQ", false, 0);
        public static ParametrosSQL.ParametroSQL_string COFINS_CST = new ParametrosSQL.ParametroSQL_string("NFE.COFINS_CST", false, "49");
        public static ParametrosSQL.ParametroSQL_decimal COFINS_Aliq = new ParametrosSQL.ParametroSQL_decimal("NFE.COFINS_ALIQ", false, 0);
        /// <summary>Id of the ICMS rate (Aliquota) for a product without one; 0 = none.</summary>
        public static ParametrosSQL.ParametroSQL_int IcmsAliqPadrao = new ParametrosSQL.ParametroSQL_int("NFE.ICMS_ALIQ_PADRAO", false, 0);
    }
}
