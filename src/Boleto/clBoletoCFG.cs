/*
 * Holds the bank-slip settings and converts part of them to and from JSON text. Because the class
 * has [DataContract], DataContractJsonSerializer writes and reads only the [DataMember]
 * properties, so the account fields from Id_Boleto to CnabTipo never appear in the JSON.
 * ToStringJSON produces that JSON, the one-argument LoadCfgJSON reverses it, and the longer
 * overload builds a complete object by parsing the JSON and then copying in the account fields
 * passed separately.
 */
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace FennoTra.Boleto
{
    [DataContract]
    public class clBoletoCFG
    {
        /// <summary>
        /// Id_Boleto through CnabTipo lack [DataMember], so they are left out of the JSON and stay
        /// at 0 or null after the one-argument LoadCfgJSON.
        /// </summary>
        public int Id_Boleto { get; set; }
        public string DescricaoCFG { get; set; }
        public string PastaArqRemessa { get; set; }
        public string PastaArqRetorno { get; set; }
        public int Banco { get; set; }
        public string Agencia { get; set; }
        public string AgenciaDV { get; set; }
        public string Conta { get; set; }
        public string ContaDV { get; set; }
        public string Carteira { get; set; }
        public int CarteiraTipo { get; set; }
        public int CnabTipo { get; set; }
        /// <summary>
        /// From here down, every property is [DataMember] and goes through ToStringJSON and
        /// LoadCfgJSON with its property name as the JSON key.
        /// </summary>
        [DataMember]
        public string CarteiraVariacao { get; set; }
        [DataMember]
        public int TipoCadastramento { get; set; }
        [DataMember]
        public int TipoImpressao { get; set; }
        [DataMember]
        public int TipoDocumento { get; set; }
        [DataMember]
        public string Cedente { get; set; }
        [DataMember]
        public string CedenteDV { get; set; }
        [DataMember]
        public string CodigoTransmissao { get; set; }
        [DataMember]
        public string Aceite { get; set; }
        [DataMember]
        public int EspecieDocumento { get; set; }
        [DataMember]
        public int DescontoDias { get; set; }
        [DataMember]
        public decimal DescontoPorcentagem { get; set; }
        [DataMember]
        public int MultaDias { get; set; }
        [DataMember]
        public decimal MultaPorcentagem { get; set; }
        [DataMember]
        public decimal MultaValorFixo { get; set; }
        [DataMember]
        public int JurosDias { get; set; }
        [DataMember]
        public decimal JurosPorcentagem { get; set; }
        [DataMember]
        public decimal JurosValorFixo { get; set; }
        [DataMember]
        public int ProtestoCodigoTipo { get; set; }
        [DataMember]
        public int ProtestoDias { get; set; }
        [DataMember]
        public bool ImprimirValoresAux { get; set; }
        [DataMember]
        public string InstrucaoCod1 { get; set; }
        [DataMember]
        public string InstrucaoCod2 { get; set; }
        [DataMember]
        public string MensagemRemessa { get; set; }
        [DataMember]
        public int BaixaDevolucaoCod { get; set; }
        [DataMember]
        public int BaixaDevolucaoDias { get; set; }
        [DataMember]
        public string Observacoes { get; set; }

        /// <summary>
        /// Serializes only the [DataMember] properties. For example, a config with Aceite "N" and
        /// ProtestoDias 5 yields JSON containing "Aceite":"N" and "ProtestoDias":5, but no Banco or
        /// Conta key. The serializer writes UTF-8 bytes, which is why the buffer is decoded with
        /// Encoding.UTF8.
        /// </summary>
        public string ToStringJSON()
        {
            MemoryStream MS = new MemoryStream();
            DataContractJsonSerializer DS = new DataContractJsonSerializer(GetType());
            DS.WriteObject(MS, this);

            byte[] data = MS.ToArray();
            MS.Close();
            return Encoding.UTF8.GetString(data, 0, data.Length);
        }

        /// <summary>
        /// Cria objeto de configuração com dados de uma string no formato JSON.
        /// </summary>
        public static clBoletoCFG LoadCfgJSON(string stringJSON)
        {
            // This instance is replaced by what ReadObject returns and only supplies the type to
            // the serializer.
            clBoletoCFG cfg = new clBoletoCFG();
            MemoryStream MS = new MemoryStream(Encoding.UTF8.GetBytes(stringJSON));
            DataContractJsonSerializer DS = new DataContractJsonSerializer(cfg.GetType());
            // Keys missing from the JSON leave their properties at default values. The text is
            // encoded as UTF-8 to match what ToStringJSON produces.
            cfg = DS.ReadObject(MS) as clBoletoCFG;
            MS.Close();
            return cfg;
        }

        /// <summary>
        /// Cria objeto de configuração com dados de uma string no formato JSON e dos campos informados separadamente.
        /// </summary>
        public static clBoletoCFG LoadCfgJSON(int id_Boleto, string descricaoCFG, string pastaArqRemessa, string pastaArqRetorno, int banco, string agencia, string agenciaDV, string conta, string contaDV, string carteira, int carteiraTipo, int cnabTipo, string stringJSON)
        {
            // The JSON is parsed first so that the account fields, which the JSON never holds, can
            // then be set on the resulting object.
            clBoletoCFG cfg = LoadCfgJSON(stringJSON);
            cfg.Id_Boleto = id_Boleto;
            cfg.DescricaoCFG = descricaoCFG;
            cfg.PastaArqRemessa = pastaArqRemessa;
            cfg.PastaArqRetorno = pastaArqRetorno;
            cfg.Banco = banco;
            cfg.Agencia = agencia;
            cfg.AgenciaDV = agenciaDV;
            cfg.Conta = conta;
            cfg.ContaDV = contaDV;
            cfg.Carteira = carteira;
            cfg.CarteiraTipo = carteiraTipo;
            cfg.CnabTipo = cnabTipo;

            return cfg;
        }
    }
}
