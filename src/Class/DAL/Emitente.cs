/*
 * Keeps the establishment's registration, tax and address settings as static parameter objects,
 * each bound to an ESTABELECIMENTO key, and copies the address part to and from an nfeEndereco.
 * LerEnderecoEmitente reads each stored address value into a new nfeEndereco, and
 * SalvarEnderecoEmitente writes an nfeEndereco's values back through the same objects, so both
 * methods cover the same nine keys. The identity and tax fields are public for other code to use
 * directly, while the address fields are private and reached only through these two methods.
 */
using System;
using JetLojaDAL;
using Vinco.iContNFe.ComponentesNFeIntegrator;

namespace FennoTra.Class.DAL
{
    public class Emitente
    {
        public static ParametrosSQL.ParametroSQL_string Cnpj = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.CNPJ", false);
        public static ParametrosSQL.ParametroSQL_string Razao = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.RAZAOSOCIAL", false);
        public static ParametrosSQL.ParametroSQL_string Fantasia = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.NOMEFANTASIA", false);
        public static ParametrosSQL.ParametroSQL_string IE = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.IE", false);
        public static ParametrosSQL.ParametroSQL_string IM = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.IM", false);
        /// <summary>
        /// CRT is the only integer parameter and, with IE_SUBST, one of two declarations that pass
        /// a third constructor argument.
        /// </summary>
        public static ParametrosSQL.ParametroSQL_int CRT = new ParametrosSQL.ParametroSQL_int("ESTABELECIMENTO.REGIME_TRIBUT", false, 3);
        /// <summary>
        /// These private address fields are used only by the two methods below; a field added here
        /// must be mapped in both, or a saved address will not read back whole.
        /// </summary>
        private static ParametrosSQL.ParametroSQL_string CEP = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.CEP", false);
        private static ParametrosSQL.ParametroSQL_string Endereco = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.ENDERECO", false);
        private static ParametrosSQL.ParametroSQL_string Numero = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.NUMERO", false);
        private static ParametrosSQL.ParametroSQL_string Complemento = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.COMPLEMENTO", false);
        private static ParametrosSQL.ParametroSQL_string Bairro = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.BAIRRO", false);
        private static ParametrosSQL.ParametroSQL_string UF = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.ESTADO", false);
        private static ParametrosSQL.ParametroSQL_string Cod_IBGE = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.COD_MUNIC_IBGE", false);
        private static ParametrosSQL.ParametroSQL_string Municipio = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.MUNICIPIO", false);
        private static ParametrosSQL.ParametroSQL_string Telefone = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.FONE", false);
        public static ParametrosSQL.ParametroSQL_string CNAE = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.CNAE", false);
        public static ParametrosSQL.ParametroSQL_string IE_SUBST = new ParametrosSQL.ParametroSQL_string("ESTABELECIMENTO.IE_SUBST", false, "");

        public static nfeEndereco LerEnderecoEmitente()
        {
            // A new nfeEndereco is built on each call, so callers can change the result without
            // touching the stored values.
            nfeEndereco End = new nfeEndereco();
            End.Bairro.Value = Emitente.Bairro.Valor;
            End.CEP.Value = Emitente.CEP.Valor;
            // The municipality code is the only value trimmed on read; the others are copied as
            // they are.
            End.cMunicipio.Value = Emitente.Cod_IBGE.Valor.Trim();
            End.Complemento.Value = Emitente.Complemento.Valor;
            End.Logradouro.Value = Emitente.Endereco.Valor;
            End.Numero.Value = Emitente.Numero.Valor;
            End.Telefone.Value = Emitente.Telefone.Valor;
            End.UF.Value = Emitente.UF.Valor;
            End.xMunicipio.Value = Emitente.Municipio.Valor;
            return End;
        }

        /// <summary>
        /// The parameter end and each of its nine members are dereferenced, so none may be null.
        /// </summary>
        public static void SalvarEnderecoEmitente(nfeEndereco end)
        {
            Emitente.Bairro.Valor = end.Bairro.Value;
            Emitente.CEP.Valor = end.CEP.Value;
            // The municipality code is written back as it stands, under the same key that
            // LerEnderecoEmitente trims when reading.
            Emitente.Cod_IBGE.Valor = end.cMunicipio.Value;
            Emitente.Complemento.Valor = end.Complemento.Value;
            Emitente.Endereco.Valor = end.Logradouro.Value;
            Emitente.Numero.Valor = end.Numero.Value;
            Emitente.Telefone.Valor = end.Telefone.Value;
            Emitente.UF.Valor = end.UF.Value;
            Emitente.Municipio.Valor = end.xMunicipio.Value;
        }
    }
}
